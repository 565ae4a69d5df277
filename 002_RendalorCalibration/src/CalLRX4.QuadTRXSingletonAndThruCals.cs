/*
 * Computes CalLRX4's multiport calibration error terms for the quad, singleton-TRX and thru
 * stages, and writes each term per frequency point into OCX as FloatComplex values. Each flow
 * builds the list of terms to compute from CalPort.Mask. It then solves one or two port subsets
 * taken from the channel access point's LRX subset collections, or from fixed masks when there is
 * no access point. After each solve it moves the terms named by the enumxy and enumyx fields from
 * the pending list to the done list. PerformThruCals then solves the thrus and derives the
 * remaining terms as products of terms already done. Shared index fields link the steps:
 * initSingleton and init_Quad choose which OCX and sData slots the solvers read and write, so they
 * must run before the code that uses them.
 */
using System;
using System.Collections.Generic;

using CenterSpace.NMath.Core;
using CenterSpace.NMath.Matrix;
using CenterSpace.NMath.Analysis;

using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;

namespace Rendalor.Calibration
{
    internal partial class CalLRX4 : BaseCal
    {
        /// <summary>
        /// Runs the full quad flow in three steps. It solves the CAL_A subset first, then the CAL_B
        /// subset, or the CalBPortForThreePortTwoLRL port set when the error model is not
        /// THREE_PORT_TWO_LINES_THROUGH. Finally the thru pass handles whatever terms are still
        /// pending. Port selections go through ConvertTransmissionPortToCalPort before they are
        /// stored in CalPort.Mask, whereas the two variants below cast them directly.
        /// </summary>
        private void Perform_Quad_Cal()
        {
            // The term list is built from the mask as it stands on entry, before the mask is
            // overwritten below. CalTerms is the pending list that each solve trims and that
            // PerformThruCals finally works through.
            List<ErrorTerms> CalTerms = Load_Calc_Derive_Terms((CalPortBit) CalPort.Mask);
            List<ErrorTerms> DoneTermsxy = new List<ErrorTerms>();

            // Without a channel access point the subset port sets come from fixed masks instead of
            // from the LRX parameters.
            if (ChannelAccessPoint != null)
            {
                CalPort.Mask = (ushort) BaseCal.ConvertTransmissionPortToCalPort(ChannelAccessPoint.TrCalibrator.LRXParams.LRXSubSetCollections[CalNum.CAL_A].PortSelection);
            }
            else
            {
                CalPort.Mask = 9;
            }
            // The subset is passed as an argument, and CalPort.Mask keeps this selection until it
            // is overwritten for the second solve.
            Perform_Quad_Cal_2port((CalPortBit)CalPort.Mask); //Routine to Solve lower half of matrix

            // List.Remove drops only the first matching entry and returns false when the term is
            // absent, so removing a term that was never loaded does nothing.
            CalTerms.Remove(enumLMx);
            CalTerms.Remove(enumLMy);
            //
            // delete x,y
            //
            CalTerms.Remove(enumyx);
            DoneTermsxy.Add(enumyx);
            CalTerms.Remove(enumxy);
            DoneTermsxy.Add(enumxy);

            // Picks the second subset. The same removals follow the second solve, using whatever
            // values the enum fields hold after that call.
            if (ChannelAccessPoint != null)
            {
                // for three port two lines through, there are two ways to get matrix (each at subset)
                // use the short subset
                if (ErrorModel == MTEnum.CalType.THREE_PORT_TWO_LINES_THROUGH)
                {
                    CalPort.Mask = (ushort) BaseCal.ConvertTransmissionPortToCalPort(ChannelAccessPoint.TrCalibrator.LRXParams.LRXSubSetCollections[CalNum.CAL_B].PortSelection); // Cal B Port Selection
                }
                else
                {
                    // for two line through (two port cal with a 4 port AE), use either subset
                    CalPort.Mask = (ushort) BaseCal.ConvertTransmissionPortToCalPort(ChannelAccessPoint.TrCalibrator.LRXParams.LRXSubSetCollections.CalBPortForThreePortTwoLRL);
                }
            }
            else
            {
                CalPort.Mask = 6;
            }
            // The second solve uses the mask just chosen; the trailing empty statement has no
            // effect.
            Perform_Quad_Cal_2port((CalPortBit) CalPort.Mask); ; //Routine to Solve lower half of matrix

            CalTerms.Remove(enumLMx);
            CalTerms.Remove(enumLMy);
            //
            // delete x,y
            //
            CalTerms.Remove(enumyx);
            DoneTermsxy.Add(enumyx);
            CalTerms.Remove(enumxy);
            DoneTermsxy.Add(enumxy);

            // Whatever the two solves left in CalTerms is solved here, either from thru
            // measurements or as products of done terms.
            PerformThruCals(CalTerms, DoneTermsxy); // for Two Port Cal, this is a 2 port cal, ie four thrus
        }

        /// <summary>
        /// Performs the same two subset solves as Perform_Quad_Cal, but casts the PortSelection
        /// values straight to the mask without conversion. It ends after the second solve without a
        /// thru pass, so its pending and done lists stay local to the method.
        /// </summary>
        private void Perform_Quad_Cal_1()
        {
            List<ErrorTerms> CalTerms = Load_Calc_Derive_Terms((CalPortBit) CalPort.Mask);
            List<ErrorTerms> DoneTermsxy = new List<ErrorTerms>();

            if (ChannelAccessPoint != null)
            {
                CalPort.Mask =  (ushort) ChannelAccessPoint.TrCalibrator.LRXParams.LRXSubSetCollections[CalNum.CAL_A].PortSelection;
            }
            else
            {
                CalPort.Mask = 9;
            }
            Perform_Quad_Cal_2port((CalPortBit) CalPort.Mask); ; //Routine to Solve lower half of matrix

            CalTerms.Remove(enumLMx);
            CalTerms.Remove(enumLMy);
            //
            // delete x,y
            //
            CalTerms.Remove(enumyx);
            DoneTermsxy.Add(enumyx);
            CalTerms.Remove(enumxy);
            DoneTermsxy.Add(enumxy);

            if (ChannelAccessPoint != null)
            {
                // for three port two lines through, there are two ways to get matrix (each at subset)
                // use the short subset
                if (ErrorModel == MTEnum.CalType.THREE_PORT_TWO_LINES_THROUGH)
                {
                    CalPort.Mask = (ushort) ChannelAccessPoint.TrCalibrator.LRXParams.LRXSubSetCollections[CalNum.CAL_B].PortSelection; // Cal B Port Selection
                }
                else
                {
                    // for two line through (two port cal with a 4 port AE), use either subset
                    CalPort.Mask = (ushort) ChannelAccessPoint.TrCalibrator.LRXParams.LRXSubSetCollections.CalBPortForThreePortTwoLRL;
                }
            }
            else
            {
                CalPort.Mask = 6;
            }
            Perform_Quad_Cal_2port((CalPortBit) CalPort.Mask); ; //Routine to Solve lower half of matrix

            CalTerms.Remove(enumLMx);
            CalTerms.Remove(enumLMy);
            //
            // delete x,y
            //
            CalTerms.Remove(enumyx);
            DoneTermsxy.Add(enumyx);
            CalTerms.Remove(enumxy);
            DoneTermsxy.Add(enumxy);
        }

        /// <summary>
        /// Variant of the quad flow that uses Perform_Quad_Cal_2port_ALRM2 for both subset solves.
        /// It casts PortSelection directly, like Perform_Quad_Cal_1, and finishes with the thru
        /// pass, like Perform_Quad_Cal.
        /// </summary>
        private void Perform_Quad_Cal_2()
        {
            List<ErrorTerms> CalTerms = Load_Calc_Derive_Terms((CalPortBit) CalPort.Mask);
            List<ErrorTerms> DoneTermsxy = new List<ErrorTerms>();

            // we'll use mask a for forward error terms and B for reverse error terms

            if (ChannelAccessPoint != null)
            {
                CalPort.Mask =  (ushort) ChannelAccessPoint.TrCalibrator.LRXParams.LRXSubSetCollections[CalNum.CAL_A].PortSelection;
            }
            else
            {
                CalPort.Mask = 9;
            }

            Perform_Quad_Cal_2port_ALRM2((CalPortBit) CalPort.Mask); //Routine to Solve lower half of matrix

            CalTerms.Remove(enumLMx);
            CalTerms.Remove(enumLMy);
            //
            // delete x,y
            //
            CalTerms.Remove(enumyx);
            DoneTermsxy.Add(enumyx);
            CalTerms.Remove(enumxy);
            DoneTermsxy.Add(enumxy);


            if (ChannelAccessPoint != null)
            {
                // for three port two lines through, there are two ways to get matrix (each at subset]
                // use the short subset
                if (ErrorModel == MTEnum.CalType.THREE_PORT_TWO_LINES_THROUGH)
                {
                    CalPort.Mask =  (ushort) ChannelAccessPoint.TrCalibrator.LRXParams.LRXSubSetCollections[CalNum.CAL_B].PortSelection; // Cal B Port Selection
                }
                else
                {
                    // for two line through (two port cal with a 4 port AE), use either subset
                    CalPort.Mask = (ushort) ChannelAccessPoint.TrCalibrator.LRXParams.LRXSubSetCollections.CalBPortForThreePortTwoLRL;
                }
            }
            else
            {
                CalPort.Mask = 6;
            }

            Perform_Quad_Cal_2port_ALRM2((CalPortBit) CalPort.Mask); //Routine to Solve lower half of matrix

            CalTerms.Remove(enumLMx);
            CalTerms.Remove(enumLMy);
            //
            // delete x,y
            //
            CalTerms.Remove(enumyx);
            DoneTermsxy.Add(enumyx);
            CalTerms.Remove(enumxy);
            DoneTermsxy.Add(enumxy);


            PerformThruCals(CalTerms, DoneTermsxy); // for Two Port Cal, this is a 2 port cal, ie four thrus
        }

        /// <summary>
        /// Singleton TRX flow. One two-port solve runs on the CAL_A subset, then initSingleton
        /// binds the index fields to the singleton port and its thru pair. performTRXCals then
        /// solves the singleton port's terms from one thru and one reflect, and the thru pass
        /// handles the rest. initSingleton must run before performTRXCals, which only reads the
        /// fields it sets.
        /// </summary>
        private void Perform_Plus_Singleton_TRX()
        {
            CalPortBit maskA = (CalPortBit) CalPort.Mask;
            CalPortBit maskB = (CalPortBit) CalPort.Mask;
            bool shortTRX = true;   // default.  we should been given the approp setup by now

            // Built from the entry mask, as in the quad flows, before CalPort.Mask is replaced
            // below.
            List<ErrorTerms> CalTerms = Load_Calc_Derive_Terms((CalPortBit) CalPort.Mask);
            List<ErrorTerms> DoneTermsxy = new List<ErrorTerms>();

            if (ChannelAccessPoint != null)
            {
                CalPort.Mask = (ushort) ChannelAccessPoint.TrCalibrator.LRXParams.LRXSubSetCollections[CalNum.CAL_A].PortSelection;
                // maskA is the single-ended port and maskB is the two-port set of the thru that
                // joins it to another port. initSingleton only matches a maskB that contains
                // maskA.
                maskA = (CalPortBit) ChannelAccessPoint.TrCalibrator.LRXParams.LRXSubSetCollections.ThreePortSingleEndedPort;
                maskB = (CalPortBit) ChannelAccessPoint.TrCalibrator.LRXParams.LRXSubSetCollections.ThreePortSingletonThruPort;

                // The reflect type selects which measured standard performTRXCals uses at the
                // singleton port: SHORT selects the short, and any other type selects the open.
                if (ChannelAccessPoint.TrCalibrator.LRXParams.LRXSubSetCollections.SingletonSetup.ReflectType == MTEnum.LRXSingletonReflectType.SHORT)
                {
                    shortTRX = true;
                }
                else
                {
                    shortTRX = false;
                }
            }
            else
            {
                // Fallback setup: the singleton is on PORT_2 with the PORT_1|PORT_2 thru, and the
                // short reflect comes from the initializer above.
                CalPort.Mask = 5;
                maskA = CalPortBit.PORT_2;
                maskB = CalPortBit.PORT_1 | CalPortBit.PORT_2;
            }
            Perform_Quad_Cal_2port((CalPortBit) CalPort.Mask); //Routine to Solve lower half of matrix

            CalTerms.Remove(enumLMx);
            CalTerms.Remove(enumLMy);
            //
            // delete x,y
            //
            CalTerms.Remove(enumyx);
            DoneTermsxy.Add(enumyx);
            CalTerms.Remove(enumxy);
            DoneTermsxy.Add(enumxy);

            // Order matters here: performTRXCals reads and writes through the index fields that
            // this call sets (EDZ, ETiZ, Tii and the rest).
            initSingleton(maskA, maskB);
            performTRXCals(maskA, maskB, shortTRX);

            // initSingleton set enumLMZ, enumiZ and enumZi. The two transmission terms become done
            // inputs for the thru pass, while the LMZ term is only dropped.
            CalTerms.Remove(enumLMZ);
            CalTerms.Remove(enumiZ);
            DoneTermsxy.Add(enumiZ);
            CalTerms.Remove(enumZi);
            DoneTermsxy.Add(enumZi);

            PerformThruCals(CalTerms, DoneTermsxy);	// 2 LRLs TRX - there is only one thru, but we need the covariance convention, so use
            // this to make sure all of the other vectors handle the covar conventions on all the remaining
            // (done) terms.
        }

        /// <summary>
        /// Solves the six singleton-port terms OCX[EPZL], OCX[ETZi], OCX[EDZ], OCX[EPZS], OCX[ETiZ]
        /// and OCX[ETZZ] per point. It uses the other thru port's terms (EDx, EPxS, ETxx, EPxL),
        /// the four thru measurements and one reflect measurement, all reached through indices set
        /// by initSingleton. Each step stores its result in OCX before a later step reads it, so
        /// the order of steps is fixed.
        /// </summary>
        private void performTRXCals(CalPortBit portSingleton, CalPortBit portThru, bool shortTRX)
        {
            // Z_0 supplies zero real parts, so each complex vector built from Z_0 and a phase
            // vector below is purely imaginary, and Exp turns it into unit-magnitude phase
            // factors.
            DoubleVector Z_0 = new DoubleVector(NPoints, 0); //Z0 vect for dlayz
            DoubleComplexVector Ta = new DoubleComplexVector(NPoints);
            DoubleComplexVector Tb = new DoubleComplexVector(NPoints);
            DoubleComplexVector Tc = new DoubleComplexVector(NPoints);
            DoubleVector dlayz = new DoubleVector(NPoints);
            DoubleVector PlusMinusdlayz = new DoubleVector(NPoints);
            FloatComplexVector RefStandard = new FloatComplexVector(NPoints);
            DoubleComplexVector Cx = new DoubleComplexVector(NPoints);

            // Thru delay
            // dlayz is the port extension.  It is assumed the port extensions are the same in the
            // preceeding FRXs.  We need to correct that to get refZ correct.
            dlayz = TwoPidC * myThruLength[(CalPortBitField) portThru] * FreqAdj;
            DoubleComplexVector dlayz_C = new DoubleComplexVector(Z_0, dlayz);
            dlayz_C = NMathFunctions.Exp(dlayz_C);

            PlusMinusdlayz = -dlayz;
            DoubleComplexVector PlusMinusDlayzC = new DoubleComplexVector(Z_0, PlusMinusdlayz);
            PlusMinusDlayzC = NMathFunctions.Exp(PlusMinusDlayzC);

            // dlayz is doubled and then negated in place, so after the next few lines it holds -2θ
            // rather than θ.
            dlayz = 2.0 * dlayz;
            DoubleComplexVector dlayz_CC = new DoubleComplexVector(Z_0, dlayz);
            dlayz_CC = NMathFunctions.Exp(dlayz_CC);

            dlayz = -dlayz;
            DoubleComplexVector dlayzC_C = new DoubleComplexVector(Z_0, dlayz);
            dlayzC_C = NMathFunctions.Exp(dlayzC_C); // this is a vect of phase factors

            // calculate b1 from (b22 . a2) = b1_data {measurement}
            //   ok1
            Tb = (DoubleComplexVector) (sData[Tii] - OCX[EDx]);
            Tc = Tb / ((DoubleComplexVector) OCX[ETxx] + (DoubleComplexVector) OCX[EPxS] * Tb);

            // calculate e10e16_i  ok
            Tb = dlayz_CC * Tc;
            for (int i = 0; i < NPoints; i++)
                OCX[EPZL][i] = new FloatComplex(Tb[i].Real, Tb[i].Imag);

            //calculate e10e17_i  theory good
            Tb = (DoubleComplexVector) (OCX[EPxS] * OCX[EPZL]);
            // OCX[ETZi] = exp(jθ) sData[TZi] (1 - EPxS EPZL exp(-2jθ)). This uses the EPZL just
            // stored, so it must follow the step above.
            Tc = dlayz_C * (DoubleComplexVector) sData[TZi] * ((DoubleComplex) 1.0 - Tb * dlayzC_C);
            for (int i = 0; i < NPoints; i++)
                OCX[ETZi][i] = new FloatComplex(Tc[i].Real, Tc[i].Imag);

            // calculate e10e32  tested ok-theory
            Cx = (DoubleComplexVector) (OCX[ETZi] / OCX[ETxx]);

            // calculate e11e17  tested ok-theory
            Tb = Cx * (DoubleComplexVector) sData[TiZ] * (DoubleComplexVector) OCX[EPxL];
            // With Cx = ETZi / ETxx, this gives EDZ = sData[TZZ] - Cx sData[TiZ] EPxL exp(-jθ),
            // and Cx is reused in the EPZS step.
            Tb = Tb * PlusMinusDlayzC; //now Cx is G, term needed below for ETZZ
            Tc = (DoubleComplexVector) sData[TZZ] - Tb;
            for (int i = 0; i < NPoints; i++)
                OCX[EDZ][i] = new FloatComplex(Tc[i].Real, Tc[i].Imag);

            // calculate e10e10  tested ok
            if (shortTRX)
            {
                // ZPort from initSingleton picks the model name (ZPort 3 gives S3 or O3), and SZ
                // or OZ picks the matching measured reflect.
                RefStandard = GetCalStandardModel("S" + ZPort);
                Tb = (DoubleComplexVector) (OCX[EDZ] - sData[SZ]);
            }
            else
            {
                RefStandard = GetCalStandardModel("O" + ZPort);
                Tb = (DoubleComplexVector) (OCX[EDZ] - sData[OZ]);
            }

            // With d = EDZ - m for the measured reflect m and the model Γ, EPZS = (Cx sData[TiZ]
            // exp(jθ) - Γ d) / (d + Cx sData[TiZ] EPxL exp(-jθ)). It depends on the EDZ stored in
            // the previous step.
            Ta = Cx * (DoubleComplexVector) sData[TiZ] * dlayz_C - (DoubleComplexVector) RefStandard * Tb;
            Tc = Tb + Cx * (DoubleComplexVector) sData[TiZ] * (DoubleComplexVector) OCX[EPxL] * PlusMinusDlayzC;

            Tb = Ta / Tc;
            for (int i = 0; i < NPoints; i++)
                OCX[EPZS][i] = new FloatComplex(Tb[i].Real, Tb[i].Imag);

            // calculate e10e11   ok
            Tb = (DoubleComplexVector) (OCX[EPxL] * OCX[EPZS]);
            // Mirrors the ETZi step with the two ports swapped: ETiZ = exp(jθ) sData[TiZ] (1 -
            // EPxL EPZS exp(-2jθ)).
            Tc = dlayz_C * (DoubleComplexVector) sData[TiZ] * ((DoubleComplex) 1.0 - Tb * dlayzC_C);
            for (int i = 0; i < NPoints; i++)
                OCX[ETiZ][i] = new FloatComplex(Tc[i].Real, Tc[i].Imag);

            // calculate e11e33  ok
            Tb = (DoubleComplexVector) (OCX[ETZi] * OCX[ETiZ]);
            // OCX[ETZZ] = ETZi ETiZ / ETxx, so both transmission terms must be solved first. For
            // ETZi = 0.5, ETiZ = 0.4 and ETxx = 0.8, this gives 0.25.
            Tc = Tb / (DoubleComplexVector) OCX[ETxx];
            for (int i = 0; i < NPoints; i++)
                OCX[ETZZ][i] = new FloatComplex(Tc[i].Real, Tc[i].Imag);
        }

        /// <summary>
        /// Binds the Z fields (EDZ, EPZS, ETZZ, EPZL, ZPort, SZ, OZ) to the singleton port, and the
        /// x fields (EDx, EPxS, ETxx, EPxL) to the thru's other port. It also binds Tii, TiZ, TZi
        /// and TZZ to that thru's measurement slots. The x indices for a thru equal the Z indices
        /// the other port gets as a singleton; for example, port 3 as a singleton uses 12, 19, 17
        /// and 18, which match EDx through EPxL for singleton 1 with thru 1|3. Swapping the
        /// singleton and the other port swaps ETiZ with ETZi and Tii with TZZ.
        /// </summary>
        private void initSingleton(CalPortBit portSingleton, CalPortBit portThru)
        {
            if (portSingleton == CalPortBit.PORT_1)
            {
                EDZ = 0;
                EPZS = 1;
                ETZZ = 2;
                EPZL = 10;
                ZPort = 1;
                SZ = S1;
                OZ = O1;
                enumLMZ = (ErrorTerms) EPZL;
                // Only thru pairs that contain the singleton port are matched. Any other portThru
                // leaves the thru-dependent fields with their previous values, and an unmatched
                // portSingleton changes nothing at all.
                if (portThru == (CalPortBit.PORT_1 | CalPortBit.PORT_2))
                {
                    ETiZ = 3;
                    ETZi = 9;
                    enumiZ = (ErrorTerms) ETiZ;
                    enumZi = (ErrorTerms) ETZi;
                    EDx = 6;
                    EPxS = 7;
                    ETxx = 8;
                    EPxL = 4;
                    Tii = T22;
                    TiZ = T21;
                    TZi = T12;
                    TZZ = T11;
                }
                else if (portThru == (CalPortBit.PORT_1 | CalPortBit.PORT_3))
                {
                    ETiZ = 13;
                    ETZi = 15;
                    enumiZ = (ErrorTerms) ETiZ;
                    enumZi = (ErrorTerms) ETZi;
                    EDx = 12;
                    EPxS = 19;
                    ETxx = 17;
                    EPxL = 18;
                    Tii = T1333;
                    TiZ = T31;
                    TZi = T13;
                    TZZ = T1311;
                }
                else if (portThru == (CalPortBit.PORT_1 | CalPortBit.PORT_4))
                {
                    ETiZ = 26;
                    ETZi = 25;
                    enumiZ = (ErrorTerms) ETiZ;
                    enumZi = (ErrorTerms) ETZi;
                    EDx = 24;
                    EPxS = 33;
                    ETxx = 31;
                    EPxL = 32;
                    Tii = T1444;
                    TiZ = T41;
                    TZi = T14;
                    TZZ = T1411;
                }
            }
            else if (portSingleton == CalPortBit.PORT_2)
            {
                EDZ = 6;
                EPZS = 7;
                ETZZ = 8;
                EPZL = 4;
                ZPort = 2;
                SZ = S2;
                OZ = O2;
                enumLMZ = (ErrorTerms) EPZL;
                if (portThru == (CalPortBit.PORT_1 | CalPortBit.PORT_2))
                {
                    ETiZ = 9;
                    ETZi = 3;
                    enumiZ = (ErrorTerms) ETiZ;
                    enumZi = (ErrorTerms) ETZi;
                    EDx = 0;
                    EPxS = 1;
                    ETxx = 2;
                    EPxL = 10;
                    Tii = T11;
                    TiZ = T12;
                    TZi = T21;
                    TZZ = T22;
                }
                else if (portThru == (CalPortBit.PORT_2 | CalPortBit.PORT_3))
                {
                    ETiZ = 14;
                    ETZi = 16;
                    enumiZ = (ErrorTerms) ETiZ;
                    enumZi = (ErrorTerms) ETZi;
                    EDx = 12;
                    EPxS = 19;
                    ETxx = 17;
                    EPxL = 18;
                    Tii = T2333;
                    TiZ = T32;
                    TZi = T23;
                    TZZ = T2322;
                }
                else if (portThru == (CalPortBit.PORT_2 | CalPortBit.PORT_4))
                {
                    ETiZ = 28;
                    ETZi = 27;
                    enumiZ = (ErrorTerms) ETiZ;
                    enumZi = (ErrorTerms) ETZi;
                    EDx = 24;
                    EPxS = 33;
                    ETxx = 31;
                    EPxL = 32;
                    Tii = T2444;
                    TiZ = T42;
                    TZi = T24;
                    TZZ = T2422;
                }
            }
            else if (portSingleton == CalPortBit.PORT_3)
            {
                EDZ = 12;
                EPZS = 19;
                ETZZ = 17;
                EPZL = 18;
                ZPort = 3;
                SZ = S3;
                OZ = O3;
                enumLMZ = (ErrorTerms) EPZL;
                if (portThru == (CalPortBit.PORT_1 | CalPortBit.PORT_3))
                {
                    ETiZ = 15;
                    ETZi = 13;
                    enumiZ = (ErrorTerms) ETiZ;
                    enumZi = (ErrorTerms) ETZi;
                    EDx = 0;
                    EPxS = 1;
                    ETxx = 2;
                    EPxL = 10;
                    Tii = T1311;
                    TiZ = T13;
                    TZi = T31;
                    TZZ = T1333;
                }
                else if (portThru == (CalPortBit.PORT_2 | CalPortBit.PORT_3))
                {
                    ETiZ = 16;
                    ETZi = 14;
                    enumiZ = (ErrorTerms) ETiZ;
                    enumZi = (ErrorTerms) ETZi;
                    EDx = 6;
                    EPxS = 7;
                    ETxx = 8;
                    EPxL = 4;
                    Tii = T2322;
                    TiZ = T23;
                    TZi = T32;
                    TZZ = T2333;
                }
                else if (portThru == (CalPortBit.PORT_3 | CalPortBit.PORT_4))
                {
                    ETiZ = 30;
                    ETZi = 29;
                    enumiZ = (ErrorTerms) ETiZ;
                    enumZi = (ErrorTerms) ETZi;
                    EDx = 24;
                    EPxS = 33;
                    ETxx = 31;
                    EPxL = 32;
                    Tii = T3444;
                    TiZ = T43;
                    TZi = T34;
                    TZZ = T3433;
                }
            }
            else if (portSingleton == CalPortBit.PORT_4)
            {
                EDZ = 24;
                EPZS = 33;
                ETZZ = 31;
                EPZL = 32;
                ZPort = 4;
                SZ = S4;
                OZ = O4;
                enumLMZ = (ErrorTerms) EPZL;
                if (portThru == (CalPortBit.PORT_1 | CalPortBit.PORT_4))
                {
                    ETiZ = 25;
                    ETZi = 26;
                    enumiZ = (ErrorTerms) ETiZ;
                    enumZi = (ErrorTerms) ETZi;
                    EDx = 0;
                    EPxS = 1;
                    ETxx = 2;
                    EPxL = 10;
                    Tii = T1411;
                    TiZ = T14;
                    TZi = T41;
                    TZZ = T1444;
                }
                else if (portThru == (CalPortBit.PORT_2 | CalPortBit.PORT_4))
                {
                    ETiZ = 27;
                    ETZi = 28;
                    enumiZ = (ErrorTerms) ETiZ;
                    enumZi = (ErrorTerms) ETZi;
                    EDx = 6;
                    EPxS = 7;
                    ETxx = 8;
                    EPxL = 4;
                    Tii = T2422;
                    TiZ = T24;
                    TZi = T42;
                    TZZ = T2444;
                }
                else if (portThru == (CalPortBit.PORT_3 | CalPortBit.PORT_4))
                {
                    ETiZ = 29;
                    ETZi = 30;
                    enumiZ = (ErrorTerms) ETiZ;
                    enumZi = (ErrorTerms) ETZi;
                    EDx = 12;
                    EPxS = 19;
                    ETxx = 17;
                    EPxL = 18;
                    Tii = T3433;
                    TiZ = T34;
                    TZi = T43;
                    TZZ = T3444;
                }
            }
        }

        /// <summary>
        /// Solves every thru that getThrus returns, then derives the remaining transmission terms
        /// as ETxy = ETxc ETcy / ETcc from terms already solved. Both lists are updated in place:
        /// each derived term is removed from notDoneTerms and appended to doneTerms, so the caller
        /// sees the final split.
        /// </summary>
        protected virtual void PerformThruCals(List<ErrorTerms> notDoneTerms, List<ErrorTerms> doneTerms)
        {
            ErrorTerms enumT;
            int i, ii;
            CalPortBit thruI;
            bool modelByAnalysis = false;   // use by Complex Model Cal

            // getThrus() gives the number of thrus and getThrus(i) gives the i-th thru's port set.
            // init_Quad sets the per-thru index fields that the assignments below and the thru
            // solvers read.
            ii = getThrus();
            for (i = 0; i < ii; i++)
            {
                thruI = this.getThrus(i);
                init_Quad(thruI);
                // The T index fields take the R values from init_Quad before either thru solver
                // runs.
                Txx = Rxx;
                Txy = Rxy;
                Tyx = Ryx;
                Tyy = Ryy;
                // The thru's cal standard decides the solver: a complex-model thru goes to
                // doComplexModelThru, and any other thru goes to doSOLTThru with its port set.
                modelByAnalysis = GetCalStandardModelComplexThru(strPort);
                string strMethod = myCalMethods[(CalPortBitField) thruI];
                if (modelByAnalysis)
                {
                    doComplexModelThru(notDoneTerms, doneTerms);
                }
                else
                {
                    doSOLTThru(notDoneTerms, doneTerms, thruI);
                }
            }

            // we handle only the remaining terms that derive from f-,x-,and y-terms
            // now.
            List<ErrorTerms> notDone = new List<ErrorTerms>(notDoneTerms);
            // Both loops iterate over copies, so removing items from notDoneTerms inside them does
            // not shift the indices being walked.
            List<ErrorTerms> done = new List<ErrorTerms>(doneTerms);
            int i3, ii3;

            // >>>>> Outer Loop
            ii3 = notDone.Count;
            // First pass: availability is tested against the done snapshot taken before the loop,
            // so a term derived here cannot supply a factor for another term in the same pass.
            for (i3 = 0; i3 < ii3; i3++)
            {
                DoubleComplexVector Term_test = new DoubleComplexVector(NPoints);
                enumT = notDone[i3];
                init_Quad_T1(enumT);
                // init_Quad_T1 maps enumT to one set of indices (ETxc, ETcy, ETcc) and an output
                // slot ETxy. The term is derived when both factors are already done; otherwise
                // init_Quad_T2 offers a second mapping.
                if ((done.Contains(this.get_T_Term(ETxc)) && done.Contains(this.get_T_Term(ETcy))))
                {
                    // At a point where ETxc = 0.6, ETcy = 0.5 and ETcc = 0.75, the result is 0.4.
                    // The double result is narrowed back to FloatComplex when stored.
                    Term_test = (DoubleComplexVector) (OCX[ETxc] * OCX[ETcy] / OCX[ETcc]);
                    for (int n = 0; n < NPoints; n++)
                        OCX[ETxy][n] = new FloatComplex(Term_test[n].Real, Term_test[n].Imag);
                    notDoneTerms.Remove(enumT);
                    doneTerms.Add(enumT);
                    continue;
                }

                init_Quad_T2(enumT);
                if ((done.Contains(this.get_T_Term(ETxc)) && done.Contains(this.get_T_Term(ETcy))))
                {
                    Term_test = (DoubleComplexVector) (OCX[ETxc] * OCX[ETcy] / OCX[ETcc]);
                    for (int n = 0; n < NPoints; n++)
                        OCX[ETxy][n] = new FloatComplex(Term_test[n].Real, Term_test[n].Imag);
                    notDoneTerms.Remove(enumT);
                    doneTerms.Add(enumT);
                    continue;
                }
            }

            // >>>>> Change sense of test within outer loop for these terms
            notDone = new List<ErrorTerms>(notDoneTerms);
            // Second pass: terms are tested against the live doneTerms, so terms derived in the
            // first pass, or earlier in this pass, can supply factors for those still left.
            ii3 = notDone.Count;
            for (i3 = 0; i3 < ii3; i3++)
            {
                DoubleComplexVector Term_test = new DoubleComplexVector(NPoints);
                enumT = notDone[i3];
                init_Quad_T1(enumT);
                if (doneTerms.Contains(this.get_T_Term(ETxc)) && doneTerms.Contains(this.get_T_Term(ETcy)))
                {
                    Term_test = (DoubleComplexVector) (OCX[ETxc] * OCX[ETcy] / OCX[ETcc]);
                    for (int n = 0; n < NPoints; n++)
                        OCX[ETxy][n] = new FloatComplex(Term_test[n].Real, Term_test[n].Imag);
                    notDoneTerms.Remove(enumT);
                    doneTerms.Add(enumT);
                    continue;
                }

                init_Quad_T2(enumT);
                if (doneTerms.Contains(this.get_T_Term(ETxc)) && doneTerms.Contains(this.get_T_Term(ETcy)))
                {
                    Term_test = (DoubleComplexVector) (OCX[ETxc] * OCX[ETcy] / OCX[ETcc]);
                    for (int n = 0; n < NPoints; n++)
                        OCX[ETxy][n] = new FloatComplex(Term_test[n].Real, Term_test[n].Imag);
                    notDoneTerms.Remove(enumT);
                    doneTerms.Add(enumT);
                    continue;
                }
            }
        }

        /// <summary>
        /// Shortens the stored thru length for thisPort by half of the CAL_A subset's thru length
        /// and half of the CAL_B subset's thru length. Each half is subtracted only when that
        /// subset's reference plane is AT_CONNECTOR. For A = 10 and B = 6, with only A at the
        /// connector and a stored length of 14, the new length is 14 - 5 - 0 = 9. The entry is
        /// overwritten, so every call subtracts again.
        /// </summary>
        private void modifyThruLength(CalPortBit thisPort)
        {
            // note: '1' represents port 1, '2' represents port 2, etc... within this context (two lines through)

            // - Length 1-2 = thruLengthMeasured 1-2 - ProbeLength 1/2 - ProbeLength 2/2
            // - Length 1-3 = thruLengthMeasured 1-3
            // - Length 1-4 = thruLengthMeasured 1-4
            // - Length 2-3 = thruLengthMeasured 2-3 - ProbeLength 1/2
            // - Length 2-4 = thruLengthMeasured 2-4 - ProbeLength 1/2
            // - Length 3-4 = thruLengthMeasured 3-4 - 0

            // Port 3 and port 4 probes are moved to port extensions.  thruLengthMeasured - 0 = thruLength

            // else thruLengthMeasured - ProbeLength 1/2 - ProbeLength 2/2 = thruLength

             double [] probeDelay = { 0.0, 0.0 };
            

            // Defaults used without a channel access point; otherwise the CAL_A and CAL_B port
            // selections replace them.
            CalPortBit calPort1 = CalPortBit.PORT_1 | CalPortBit.PORT_3;
            CalPortBit calPort2 = CalPortBit.PORT_2 | CalPortBit.PORT_4;
            
            if (ChannelAccessPoint != null)
            {
                calPort1 = (CalPortBit) ChannelAccessPoint.TrCalibrator.LRXParams.LRXSubSetCollections[CalNum.CAL_A].PortSelection;
            }
            
            if (ChannelAccessPoint != null)
            {
                calPort2 = (CalPortBit) ChannelAccessPoint.TrCalibrator.LRXParams.LRXSubSetCollections[CalNum.CAL_B].PortSelection;
            }

            if (myRefPlane[calPort1] == MTEnum.LRXRefPlaneLocation.AT_CONNECTOR)
            {
                // Both delays are read before thisPort's entry is written, so the result is the
                // same even when thisPort is one of the two subset port sets.
                probeDelay[0] = myThruLength[(CalPortBitField) calPort1] / 2.0;
            }

            if (myRefPlane[calPort2] == MTEnum.LRXRefPlaneLocation.AT_CONNECTOR)
            {
                probeDelay[1] = myThruLength[(CalPortBitField) calPort2] / 2.0;
            }

            myThruLength[(CalPortBitField) thisPort] = myThruLength[(CalPortBitField) thisPort] - probeDelay[0] - probeDelay[1];      
        }
    }
}
