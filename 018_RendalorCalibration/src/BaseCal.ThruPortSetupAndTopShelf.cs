/*
 * Holds the thru-pair, per-port method and error-term selection state for a four-port calibration,
 * plus the top-shelf repair of corrected S-parameters. init_Quad_T1 and init_Quad_T2 load seven
 * shared fields (ETcc, ETxc, ETcy, ETxy, EDcom, EPcomL, EPcomS) from a transmission term and a
 * third port chosen from outside its pair, for readers elsewhere in the class. getThrusTS re-syncs
 * myThruPorts with the transmission-complete flags of six port pairs, and the other thru accessors
 * read that list or myThruLength. addPortType and addPortMethod record per-port settings, and
 * addPortMethod can also change the class-wide calMethod. checkTopShelf splits a frequency list
 * into fit indices and indices to replace, in the form interp_TopShelf takes to overwrite the
 * replaced entries of four S-parameter lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;

using AC_MiddleTierPublic.PostProcessing.Calibration;

using CenterSpace.NMath.Core;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        /// <summary>
        /// For a term ETij, takes k as the lowest-numbered port outside the pair and sets ETcc to
        /// ETkk, ETxc to ETik, ETcy to ETkj, ETxy to ETij, and EDcom, EPcomL, EPcomS to port k's ED
        /// and EP terms. Example: ET24 gives k=1, so ETcc=ET11, ETxc=ET21, ETcy=ET14, ETxy=ET24,
        /// with ED1, EP1L and EP1S.
        /// </summary>
        protected void init_Quad_T1(ErrorTerms termTemp)
        {
            // All seven fields are cleared first, so a term with no case below leaves them at zero
            // instead of keeping the previous call's selection.
            ETcc = 0;
            ETxc = 0;
            ETcy = 0;
            ETxy = 0;
            EDcom = 0;
            EPcomL = 0;
            EPcomS = 0;

            switch (termTemp)
            {
                case ErrorTerms.ET12:
                    ETcc = (int)ErrorTerms.ET33;
                    ETxc = (int)ErrorTerms.ET13;
                    ETcy = ET32;
                    ETxy = (int)ErrorTerms.ET12;

                    EDcom = ED3;
                    EPcomL = EP3L;
                    EPcomS = EP3S;
                    break;

                case ErrorTerms.ET13:
                    ETcc = (int)ErrorTerms.ET22;
                    ETxc = (int)ErrorTerms.ET12;
                    ETcy = ET23;
                    ETxy = (int)ErrorTerms.ET13;

                    EDcom = (int)ErrorTerms.ED2;
                    EPcomL = (int)ErrorTerms.EP2L;
                    EPcomS = (int)ErrorTerms.EP2S;
                    break;

                case ErrorTerms.ET14:
                    ETcc = (int)ErrorTerms.ET22;
                    ETxc = (int)ErrorTerms.ET12;
                    ETcy = ET24;
                    ETxy = ET14;

                    EDcom = (int)ErrorTerms.ED2;
                    EPcomL = (int)ErrorTerms.EP2L;
                    EPcomS = (int)ErrorTerms.EP2S;
                    break;

                case ErrorTerms.ET21:
                    ETcc = (int)ErrorTerms.ET33;
                    ETxc = ET23;
                    ETcy = ET31;
                    ETxy = (int)ErrorTerms.ET21;

                    EDcom = ED3;
                    EPcomL = EP3L;
                    EPcomS = EP3S;
                    break;

                case ErrorTerms.ET23:
                    ETcc = (int)ErrorTerms.ET11;
                    ETxc = (int)ErrorTerms.ET21;
                    ETcy = (int)ErrorTerms.ET13;
                    ETxy = ET23;

                    EDcom = (int)ErrorTerms.ED1;
                    EPcomL = EP1L;
                    EPcomS = (int)ErrorTerms.EP1S;
                    break;

                case ErrorTerms.ET24:
                    ETcc = (int)ErrorTerms.ET11;
                    ETxc = (int)ErrorTerms.ET21;
                    ETcy = ET14;
                    ETxy = ET24;

                    EDcom = (int)ErrorTerms.ED1;
                    EPcomL = EP1L;
                    EPcomS = (int)ErrorTerms.EP1S;
                    break;

                case ErrorTerms.ET31:
                    ETcc = (int)ErrorTerms.ET22;
                    ETxc = ET32;
                    ETcy = (int)ErrorTerms.ET21;
                    ETxy = ET31;

                    EDcom = (int)ErrorTerms.ED2;
                    EPcomL = (int)ErrorTerms.EP2L;
                    EPcomS = (int)ErrorTerms.EP2S;
                    break;

                case ErrorTerms.ET32:
                    ETcc = (int)ErrorTerms.ET11;
                    ETxc = ET31;
                    ETcy = (int)ErrorTerms.ET12;
                    ETxy = ET32;

                    EDcom = (int)ErrorTerms.ED1;
                    EPcomL = EP1L;
                    EPcomS = (int)ErrorTerms.EP1S;
                    break;

                case ErrorTerms.ET34:
                    ETcc = (int)ErrorTerms.ET11;
                    ETxc = ET31;
                    ETcy = ET14;
                    ETxy = ET34;

                    EDcom = (int)ErrorTerms.ED1;
                    EPcomL = EP1L;
                    EPcomS = (int)ErrorTerms.EP1S;
                    break;

                case ErrorTerms.ET41:
                    ETcc = (int)ErrorTerms.ET22;
                    ETxc = ET42;
                    ETcy = (int)ErrorTerms.ET21;
                    ETxy = ET41;

                    EDcom = (int)ErrorTerms.ED2;
                    EPcomL = (int)ErrorTerms.EP2L;
                    EPcomS = (int)ErrorTerms.EP2S;
                    break;

                case ErrorTerms.ET42:
                    ETcc = (int)ErrorTerms.ET11;
                    ETxc = ET41;
                    ETcy = (int)ErrorTerms.ET12;
                    ETxy = ET42;

                    EDcom = (int)ErrorTerms.ED1;
                    EPcomL = EP1L;
                    EPcomS = (int)ErrorTerms.EP1S;
                    break;

                case ErrorTerms.ET43:
                    ETcc = (int)ErrorTerms.ET11;
                    ETxc = ET41;
                    ETcy = (int)ErrorTerms.ET13;
                    ETxy = ET43;
                    EDcom = (int)ErrorTerms.ED1;
                    EPcomL = EP1L;
                    EPcomS = (int)ErrorTerms.EP1S;
                    break;

                // ET11, ET22, ET33, ET44 and any other term without a case end here and keep the
                // zeros set above.
                default:
                    break;
            } 
        }

        /// <summary>
        /// Same mapping as init_Quad_T1, except that k is the highest-numbered port outside the
        /// pair. Each pair leaves two other ports, so the two methods always pick different third
        /// ports. Example: ET12 gives k=4 here (ET44, ET14, ET42, ED4, EP4L, EP4S) but k=3 in
        /// init_Quad_T1.
        /// </summary>
        protected void init_Quad_T2(ErrorTerms termTemp)
        {
            // Cleared for the same reason as in init_Quad_T1: a term with no case leaves all seven
            // at zero.
            ETcc = 0;
            ETxc = 0;
            ETcy = 0;
            ETxy = 0;
            EDcom = 0;
            EPcomL = 0;
            EPcomS = 0;

            switch (termTemp)
            {
                case ErrorTerms.ET12:
                    ETcc = ET44;
                    ETxc = ET14;
                    ETcy = ET42;
                    ETxy = (int)ErrorTerms.ET12;

                    EDcom = ED4;
                    EPcomL = EP4L;
                    EPcomS = EP4S;
                    break;

                case ErrorTerms.ET13:
                    ETcc = ET44;
                    ETxc = ET14;
                    ETcy = ET43;
                    ETxy = (int)ErrorTerms.ET13;

                    EDcom = ED4;
                    EPcomL = EP4L;
                    EPcomS = EP4S;
                    break;

                case ErrorTerms.ET14:
                    ETcc = (int)ErrorTerms.ET33;
                    ETxc = (int)ErrorTerms.ET13;
                    ETcy = ET34;
                    ETxy = ET14;

                    EDcom = ED3;
                    EPcomL = EP3L;
                    EPcomS = EP3S;
                    break;

                case ErrorTerms.ET21:
                    ETcc = ET44;
                    ETxc = ET24;
                    ETcy = ET41;
                    ETxy = (int)ErrorTerms.ET21;

                    EDcom = ED4;
                    EPcomL = EP4L;
                    EPcomS = EP4S;
                    break;

                case ErrorTerms.ET23:
                    ETcc = ET44;
                    ETxc = ET24;
                    ETcy = ET43;
                    ETxy = ET23;

                    EDcom = ED4;
                    EPcomL = EP4L;
                    EPcomS = EP4S;
                    break;

                case ErrorTerms.ET24:
                    ETcc = (int)ErrorTerms.ET33;
                    ETxc = ET23;
                    ETcy = ET34;
                    ETxy = ET24;

                    EDcom = ED3;
                    EPcomL = EP3L;
                    EPcomS = EP3S;
                    break;

                case ErrorTerms.ET31:
                    ETcc = ET44;
                    ETxc = ET34;
                    ETcy = ET41;
                    ETxy = ET31;

                    EDcom = ED4;
                    EPcomL = EP4L;
                    EPcomS = EP4S;
                    break;

                case ErrorTerms.ET32:
                    ETcc = ET44;
                    ETxc = ET34;
                    ETcy = ET42;
                    ETxy = ET32;

                    EDcom = ED4;
                    EPcomL = EP4L;
                    EPcomS = EP4S;
                    break;

                case ErrorTerms.ET34:
                    ETcc = (int)ErrorTerms.ET22;
                    ETxc = ET32;
                    ETcy = ET24;
                    ETxy = ET34;

                    EDcom = (int)ErrorTerms.ED2;
                    EPcomL = (int)ErrorTerms.EP2L;
                    EPcomS = (int)ErrorTerms.EP2S;
                    break;

                case ErrorTerms.ET41:
                    ETcc = (int)ErrorTerms.ET33;   
                    ETxc = ET43;
                    ETcy = ET31;
                    ETxy = ET41;

                    EDcom = ED3;
                    EPcomL = EP3L;
                    EPcomS = EP3S;
                    break;

                case ErrorTerms.ET42:
                    ETcc = (int)ErrorTerms.ET33;
                    ETxc = ET43;
                    ETcy = ET32;
                    ETxy = ET42;

                    EDcom = ED3;
                    EPcomL = EP3L;
                    EPcomS = EP3S;
                    break;

                case ErrorTerms.ET43:
                    ETcc = (int)ErrorTerms.ET22;
                    ETxc = ET42;
                    ETcy = ET23;
                    ETxy = ET43;

                    EDcom = (int)ErrorTerms.ED2;
                    EPcomL = (int)ErrorTerms.EP2L;
                    EPcomS = (int)ErrorTerms.EP2S;
                    break;

                // As in init_Quad_T1, the diagonal terms and any other term without a case fall
                // through with every field still zero.
                default:
                    break;
            } 
        }

        /// <summary>
        /// Counts the entries in myThruLength, which addThru does not fill, so this can differ from
        /// the myThruPorts count that getThrus returns.
        /// </summary>
        protected int getThruLength()
        {
            return myThruLength.Count;
        }

        /// <summary>
        /// The pair must already have an entry in myThruLength; addThru does not create one.
        /// </summary>
        protected double getThrus(CalPort myPort)
        {
            return myThruLength[myPort];
        }

        /// <summary>
        /// Each of the pairs 12, 13, 14, 23, 24 and 34 is added to myThruPorts when its
        /// transmission measurement is complete and removed otherwise. The local counter thrus is
        /// not returned. The result is the list count, so any other entries already in the list are
        /// counted too.
        /// </summary>
        protected int getThrusTS()
        {
            int thrus = 0;
            // With no ChannelAccessPoint the list is left unchanged and its current count is
            // returned.
            if (ChannelAccessPoint != null)
            {
                if (ChannelAccessPoint.TrCalibrator.CheckIfTransmissionMeasurementComplete(CalPort.PORT_12))
                {
                    addThru(CalPort.PORT_12);
                    thrus++;
                }
                else
                {
                    // Removal here drops a pair that was recorded on an earlier call but whose
                    // measurement no longer reports complete.
                    clearThrus(CalPort.PORT_12);
                }

                if (ChannelAccessPoint.TrCalibrator.CheckIfTransmissionMeasurementComplete(CalPort.PORT_13))
                {
                    addThru(CalPort.PORT_13);
                    thrus++;
                }
                else
                {
                    clearThrus(CalPort.PORT_13);
                }

                if (ChannelAccessPoint.TrCalibrator.CheckIfTransmissionMeasurementComplete(CalPort.PORT_14))
                {
                    addThru(CalPort.PORT_14);
                    thrus++;
                }
                else
                {
                    clearThrus(CalPort.PORT_14);
                }

                if (ChannelAccessPoint.TrCalibrator.CheckIfTransmissionMeasurementComplete(CalPort.PORT_23))
                {
                    addThru(CalPort.PORT_23);
                    thrus++;
                }
                else
                {
                    clearThrus(CalPort.PORT_23);
                }

                if (ChannelAccessPoint.TrCalibrator.CheckIfTransmissionMeasurementComplete(CalPort.PORT_24))
                {
                    addThru(CalPort.PORT_24);
                    thrus++;
                }
                else
                {
                    clearThrus(CalPort.PORT_24);
                }

                if (ChannelAccessPoint.TrCalibrator.CheckIfTransmissionMeasurementComplete(CalPort.PORT_34))
                {
                    addThru(CalPort.PORT_34);
                    thrus++;
                }
                else
                {
                    clearThrus(CalPort.PORT_34);
                }
            }
            return myThruPorts.Count;
        }

        /// <summary>
        /// Thin wrapper: every call re-checks all six pairs and may add entries to myThruPorts or
        /// remove them.
        /// </summary>
        protected int getThrus()
        {
            return getThrusTS();
        }

        /// <summary>
        /// Position i follows the order in which pairs entered myThruPorts. A pair that getThrusTS
        /// removes and later adds again is appended, so the same index can name a different pair
        /// after a refresh.
        /// </summary>
        protected CalPort getThrus(int i)
        {
            return myThruPorts[i];
        }
        public void addThru(CalPort myPort)
        {
            // Duplicate adds are ignored, so repeated getThrusTS calls keep a single entry for
            // each pair.
            if (myThruPorts.Contains(myPort))
                return;
            myThruPorts.Add(myPort);
            // do not add the thru length here
            // let the 2_portcal class do that - we were hitting problems with a "dirty" port
            // getting recorded here and the then  add being blocked because it had already
            // been added.
        }

        /// <summary>
        /// Empties only the list of thru pairs; stored lengths in myThruLength stay as they are.
        /// </summary>
        public void clearThrus()
        {
            myThruPorts.Clear();
        }
        public void clearThrus(CalPort myPort)
        {
            // Removing a pair that is not in the list does nothing.
            if (myThruPorts.Contains(myPort))
                myThruPorts.Remove(myPort);
        }

        /// <summary>
        /// Overwrites any earlier type for the port, so the last call for a port wins.
        /// </summary>
        public void addPortType(CalPort myPort, CalType myType)
        {
            if (myCalTypes.ContainsKey(myPort))
            {
                myCalTypes[myPort] = myType;
            }
            else
            {
                myCalTypes.Add(myPort, myType);
            }
        }
        /// <summary>
        /// This function sets the cal method for each port
        /// It also sets the Cal Method for the whole cal, as shortest snake will
        /// upset the error terms, and shortest snake ports are more likely
        /// to be skipped
        /// </summary>
        /// <param name="myPort"></param>
        /// <param name="myMethod"></param>
        public void addPortMethod(CalPort myPort, CalMethod myMethod)
        {
            /// never overwrite a DirectThrough Setting
            if (calMethod != CalMethod.DirectThrough)
            {
                /// the T1P Direct Through does not affect the cal method
                if (myPort != CalPort.PORT_12)
                {
                    // calMethod is replaced only while it holds some method other than
                    // SHORTEST_SNAKE, Custom or FourResponseSplit, and DirectThrough is already
                    // excluded above. Once it reaches one of these four it stays. Example:
                    // starting from another method, a call for PORT_13 with SHORTEST_SNAKE and
                    // then a call for PORT_14 with another method leave calMethod as
                    // SHORTEST_SNAKE.
                    if (calMethod != CalMethod.SHORTEST_SNAKE &&
                        calMethod != CalMethod.Custom &&
                        calMethod != CalMethod.FourResponseSplit )
                    {
                        calMethod = myMethod;
                    }
                }
            }

            /// now record the method against the port
            if (PortCalMethod.ContainsKey(myPort))
            {
                /// we must decide which port to keep as the "dominant" shortest snake so we don not confuse the fitter
                /// Port has already been found, that we will consider if we need to overwrite it
                if (calMethod == CalMethod.SHORTEST_SNAKE)
                {
                    ///Now we check if we need to set the selection status

                    int one = (int)ChannelAccessPoint.TrCalibrator.TwoPortCalSubSet[CalNum.SUB_SET1].PortSelection;
                    // Reads the port selection of both two-port sub-sets, so this path needs
                    // ChannelAccessPoint and its TrCalibrator to be set.
                    int two = (int)ChannelAccessPoint.TrCalibrator.TwoPortCalSubSet[CalNum.SUB_SET2].PortSelection;
                    int port = (int)myPort;

                    // The port is compared with the selections by underlying integer value, so a
                    // match relies on CalPort and the PortSelection type using the same numbers. A
                    // matching port is pinned to SHORTEST_SNAKE whatever myMethod was passed, and
                    // any other port gets myMethod.
                    if ((port == one) | ( port == two))
                    {
                        PortCalMethod[myPort] = CalMethod.SHORTEST_SNAKE;
                    }
                    else
                    {
                        PortCalMethod[myPort] = myMethod;
                    }
                }
                else
                {
                    PortCalMethod[myPort] = myMethod;
                }
            }
            else
            {
                // Applies the same selection rule as the branch above when the port has no entry
                // yet. Both branches leave exactly one entry per port.
                if (calMethod == CalMethod.SHORTEST_SNAKE)
                {
                    ///Now we check if we need to set the selection status

                    int one = (int)ChannelAccessPoint.TrCalibrator.TwoPortCalSubSet[CalNum.SUB_SET1].PortSelection;
                    int two = (int)ChannelAccessPoint.TrCalibrator.TwoPortCalSubSet[CalNum.SUB_SET2].PortSelection;
                    int port = (int)myPort;

                    if ((port == one) | (port == two))
                    {
                        PortCalMethod.Add(myPort, CalMethod.SHORTEST_SNAKE);
                    }
                    else
                    {
                        PortCalMethod.Add(myPort, myMethod);
                    }
                }
                else
                {
                    PortCalMethod.Add(myPort, myMethod);
                }
            }
        }

        /// <summary>
        /// The A, B and C variants of an LRX band all map to the same band number. Any other
        /// measurement type falls back to BAND_NUM_1, which is also the starting value.
        /// </summary>
        private BandNum GetLRXBandNumBasedOnCalMeasType(CalMeasurementType LRXCalMeasStandard)
        {
            BandNum tempBandNum = BandNum.BAND_NUM_1;
            switch (LRXCalMeasStandard)
            {
                case CalMeasurementType.LRX_BAND1_A:
                case CalMeasurementType.LRX_BAND1_B:
                case CalMeasurementType.LRX_BAND1_C:
                    {
                        tempBandNum = BandNum.BAND_NUM_1;
                        break;
                    }
                case CalMeasurementType.LRX_BAND2_A:
                case CalMeasurementType.LRX_BAND2_B:
                case CalMeasurementType.LRX_BAND2_C:
                    {
                        tempBandNum = BandNum.BAND_NUM_2;
                        break;
                    }
                case CalMeasurementType.LRX_BAND3_A:
                case CalMeasurementType.LRX_BAND3_B:
                case CalMeasurementType.LRX_BAND3_C:
                    {
                        tempBandNum = BandNum.BAND_NUM_3;
                        break;
                    }
                case CalMeasurementType.LRX_BAND4_A:
                case CalMeasurementType.LRX_BAND4_B:
                case CalMeasurementType.LRX_BAND4_C:
                    {
                        tempBandNum = BandNum.BAND_NUM_4;
                        break;
                    }
                case CalMeasurementType.LRX_BAND5_A:
                case CalMeasurementType.LRX_BAND5_B:
                case CalMeasurementType.LRX_BAND5_C:
                    {
                        tempBandNum = BandNum.BAND_NUM_5;
                        break;
                    }
                default:
                    {
                        tempBandNum = BandNum.BAND_NUM_1;
                        break;
                    }
            }
            return tempBandNum;
        }

        /// <summary>
        /// Step 6.0 Support code.
        /// This Code interpolates (using a linear function) the S-Parameters with valid data, if they are
        /// invalid.
        /// </summary>
        /// <param name="freqTS"></param>
        /// <param name="fitter"></param>
        /// <param name="fitList"></param>
        /// <param name="S11r"></param>
        /// <param name="S12r"></param>
        /// <param name="S21r"></param>
        /// <param name="S22r"></param>
        private void interp_TopShelf(List<double> freqTS,List<int> fitter, List<int> fitList,
            List<FloatComplex> S11r, List<FloatComplex> S12r, List<FloatComplex> S21r, List<FloatComplex> S22r)
        {
            // Repairs the lists in the order S11r, S22r, S12r, S21r. Each pass copies the samples
            // at the fitter indices into a new vector pair, then lets interp_TopShelf_SP overwrite
            // the fitList entries of that list in place. Every index in fitter and fitList must be
            // valid for freqTS and for all four S lists.
            int numFits = fitter.Count;

            /// S11r 

            DoubleComplexVector tmpComplex = new DoubleComplexVector(numFits);
            DoubleVector freqList = new DoubleVector(numFits);
            int index;

            for (int i = 0; i < numFits; i++)
            {
                index = fitter[i];
                // The single-precision sample is widened to DoubleComplex for the NMath routines.
                // interp_TopShelf_SP narrows its results back to single precision when writing
                // them.
                tmpComplex[i] = (DoubleComplex)S11r[index];
                freqList[i] = (double)freqTS[index];
            }

            // Only the entries of S11r named in fitList are rewritten; the fit samples themselves
            // are left unchanged.
            interp_TopShelf_SP(freqTS, fitter, fitList, S11r, tmpComplex, freqList);

            /// S22r 
            tmpComplex = new DoubleComplexVector(numFits);
            freqList = new DoubleVector(numFits);

            for (int i = 0; i < numFits; i++)
            {
                index = fitter[i];
                tmpComplex[i] = (DoubleComplex)S22r[index];
                freqList[i] = (double)freqTS[index];
            }

            interp_TopShelf_SP(freqTS, fitter, fitList, S22r, tmpComplex, freqList);

            /// S12r
            tmpComplex = new DoubleComplexVector(numFits);
            freqList = new DoubleVector(numFits);

            for (int i = 0; i < numFits; i++)
            {
                index = fitter[i];
                tmpComplex[i] = (DoubleComplex)S12r[index];
                freqList[i] = (double)freqTS[index];
            }
            interp_TopShelf_SP(freqTS, fitter, fitList, S12r, tmpComplex, freqList);

            /// S21r
            tmpComplex = new DoubleComplexVector(numFits);
            freqList = new DoubleVector(numFits);

            for (int i = 0; i < numFits; i++)
            {
                index = fitter[i];
                tmpComplex[i] = (DoubleComplex)S21r[index];
                freqList[i] = (double)freqTS[index];
            }

            interp_TopShelf_SP(freqTS, fitter, fitList, S21r, tmpComplex, freqList);
        }

        /// <summary>
        /// Spline variant of interp_TopShelf_SP. It fits natural cubic splines through magnitude
        /// and processed phase across all fit samples, instead of a straight line between two
        /// neighbours, and evaluates them at each fitList frequency. Both frequency sets are scaled
        /// to MHz (for example 2.5E6 becomes 2.5). freqTS here is a DoubleVector, not the List that
        /// interp_TopShelf passes.
        /// </summary>
        private void interp_TopShelf_SP_spline(DoubleVector freqTS, List<int> fitter, List<int> fitList,
            List<FloatComplex> Sxxr, DoubleComplexVector fromDCV, DoubleVector freqList)
        {
            double maxDeltaStep = (double)0.1;
            int numList = fitList.Count;
            double tmpMag, tmpPhase, tmpFreq;
            /// convert 2 MHZ
            freqList = freqList / 1E6;
            
            /// get the Magnitude Vector and the Phase Vector
            DoubleVector fromDV = NMathFunctions.Abs(fromDCV);
            // Magnitude and phase are fitted separately and recombined with FromPolar, and the
            // phase from Arg passes through unwrap_dj before fitting.
            DoubleVector tmpDV = NMathFunctions.Arg(fromDCV);
            DoubleVector fromPhaseDV;
            unwrap_dj(tmpDV, out fromPhaseDV, maxDeltaStep);

            //Now we can do the interpolation
            NaturalCubicSpline spMag = new NaturalCubicSpline(freqList, fromDV);
            NaturalCubicSpline spPhase = new NaturalCubicSpline(freqList, fromPhaseDV);

            for( int i = 0; i < numList; i++){
                /// get the frequency we want to interpolate at - in MHZ
                tmpFreq = freqTS[fitList[i]]/1E6;
                /// get the magnitude at the frequency we want to fit
                tmpMag = spMag.Evaluate(tmpFreq);
                /// get the phase at the frequency we want to fit
                tmpPhase = spPhase.Evaluate(tmpFreq);

                /// calculate a complex number
                Sxxr[fitList[i]] = FloatComplex.FromPolar( Convert.ToSingle(tmpMag), 
                    Convert.ToSingle(tmpPhase));
            }

        }

        /// <summary>
        /// This function does a linear interpolation of magnitude and unwrapped phase
        /// for the s.xxr vectors
        /// </summary>
        /// <param name="freqTS">all ts frequencies</param>
        /// <param name="fitter">The frequency indices to use to fit</param>
        /// <param name="fitList">the frequency indices NOT to use to fit, these are replaced</param>
        /// <param name="Sxxr">output array from this function</param>
        /// <param name="fromDCV">fromDCV is the array we want to interpolate</param>
        /// <param name="freqList">the frequency of the fromDC array</param>
        private void interp_TopShelf_SP(List<double> freqTS,List<int> fitter, List<int> fitList,
            List<FloatComplex> Sxxr, DoubleComplexVector fromDCV, DoubleVector freqList)
        {
            // Any exception in the block is rethrown as a CalException with a fixed message, and
            // the original exception is not attached. One example is an index past the end when
            // fitter2 + 1 reaches beyond the fit samples.
            try
            {
                double maxDeltaStep = (double)0.1;
                int numList = fitList.Count;

                // freq holds the fit frequencies in Hz as a plain array for findFreq. Its out
                // value fitter2 is used as the index of the first of two adjacent fit samples for
                // each target.
                double[] freq = freqList.ToArray();

                double tmpMag, tmpPhase, tmpFreq;

                // First we need to unwrap it
                DoubleVector fromDV = NMathFunctions.Abs(fromDCV);
                DoubleVector tmpDV = NMathFunctions.Arg(fromDCV);
                DoubleVector fromPhaseDV;
                unwrap_dj(tmpDV, out fromPhaseDV, maxDeltaStep);

                // make a new matrix 2 x 1 a vector to hold in the two frequencies
                DoubleMatrix A = new DoubleMatrix(2, 1);
                DoubleVector b = new DoubleVector(2);

                int fitter2;
                // give it the frequency list

                for (int i = 0; i < numList; i++)
                {
                    tmpFreq = freqTS[fitList[i]];
                    findFreq(tmpFreq, freq, out fitter2);

                    A[0, 0] = freqList[fitter2];
                    A[1, 0] = freqList[fitter2 + 1];
                    b[0] = fromDV[fitter2];
                    b[1] = fromDV[fitter2 + 1];
                    DoubleLeastSquares l = new DoubleLeastSquares(A, b, true);

                    double temp = l.X[0];
                    double temp2 = l.X[1];
                    // Example: samples of 0.9 at 2E6 Hz and 0.5 at 4E6 Hz give a slope of -2E-7
                    // per Hz and an intercept of 1.3, so a target at 3E6 Hz gets magnitude 0.7. A
                    // target outside the pair is extrapolated along the same line.
                    tmpMag = temp2 * tmpFreq + temp;

                    // The same A is reused with the phase samples, so the phase is fitted against
                    // the same two frequencies as the magnitude.
                    b[0] = fromPhaseDV[fitter2];
                    b[1] = fromPhaseDV[fitter2 + 1];
                    l = new DoubleLeastSquares(A, b, true);

                    temp = l.X[0];
                    temp2 = l.X[1];
                    tmpPhase = temp2 * tmpFreq + temp;

                    // The result is narrowed to single precision and written back at the target's
                    // own index in Sxxr.
                    Sxxr[fitList[i]] = FloatComplex.FromPolar(Convert.ToSingle(tmpMag),
                        Convert.ToSingle(tmpPhase));
                }
            }
            catch
            {
                throw new CalException("Autocal Interpolation Failed (PR214 fix)");
            }
        }

        /// <summary>
        /// Appends to the caller's lists without clearing them. Indices with frequency in
        /// [AC_Fudge_Low, AC_Fudge_Hi] go to fitList, those in [1E6, AC_Fudge_Low) or (AC_Fudge_Hi,
        /// 10E6] go to fitter, and anything below 1E6 or above 10E6 goes to neither. Returns true
        /// only when all three bands hold at least one point. Example: with bounds 2.4E6 and 4E6
        /// and frequencies 1, 2, 3, 5, 8 MHz, fitList gets {2}, fitter gets {0, 1, 3, 4}, and the
        /// result is true.
        /// </summary>
        private bool checkTopShelf(List<double> myFreqx, List<int> fitter, List<int> fitList)
        {
            // High frequency Counter
            int numHi = 0; 
            int numLo = 0;
            int numMid = 0;

            bool topShelf = false;
            for (int i = 0; i < myFreqx.Count; i++)
            {
                // 0-20MHz Low Frequency Spec >2.4MHz
                // 2-4 MHz requires "stel" correction
                if (myFreqx[i] >= AC_Fudge_Low && myFreqx[i] <= AC_Fudge_Hi)
                {
                    // The middle band never overlaps either fit band, so no index lands in both
                    // fitList and fitter. The interpolation therefore never overwrites a sample it
                    // fits from.
                    fitList.Add(i);
                    numMid++;
                }

                if (myFreqx[i] >= 1E6 && myFreqx[i] < AC_Fudge_Low)
                {
                    numLo++;
                    // fitter fills in ascending index order, and interp_TopShelf copies the fit
                    // samples in that same order.
                    fitter.Add(i);
                }
                if (myFreqx[i] > AC_Fudge_Hi && myFreqx[i] <= 10E6)
                {
                    numHi++;
                    fitter.Add(i);
                }
            }

            if ((numMid > 0) && (numLo > 0) && (numHi > 0))
                topShelf = true;

            return topShelf;
        }

    }
}
