/*
 * Computes four-port calibration error terms from thru, isolation and one-port measurements, and
 * stores each term as a per-frequency complex vector in the OCX table. For each thru port pair, a
 * setup call (init_Quad, init_Quad_Isol, init_Quad_T1 or init_Quad_T2) first sets the shared index
 * fields and standard names, such as Tyy, EDy, ETxy and strPort; the solver that runs next reads
 * those fields. Two term lists, notDoneTerms and doneTerms, are passed through the thru solvers,
 * which fill a term only while it is still pending. Any transmission term that no thru reached is
 * then built as a product of known terms through an intermediate port. The factory flow adjusts
 * frequencies, runs one-port cals on ports 1–4, runs the thru cals, and then copies OCX into the
 * factory and working stores before building splines.
 */
using System;
using System.Collections.Generic;
using AC_CommonInterfaces;
using AC_MiddleTierPublic.PostProcessing.Calibration;

using CenterSpace.NMath;
using CenterSpace.NMath.Core;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
namespace Rendalor.Calibration
{
    /// <summary>
    /// Marked serializable, so instance fields must be serializable types as well; the static
    /// fields below are not part of the serialized state.
    /// </summary>
    [Serializable]
    class CalSOLT4 : BaseCal
    {

        #region Member variables

        /// <summary>
        /// These are static, so a single set of values is shared by every CalSOLT4 instance and
        /// subclass instance instead of each calibration object holding its own.
        /// </summary>
        protected static int T12, X21, X12, X31, X13, X41, X14, X32, X23, X42, X24, X43, X34;

        #endregion

        #region Properties
        /// <summary>
        /// Set by PerformFactoryCal from the LENGTH parameter of the T12 standard model.
        /// </summary>
        public double ThruLength
        {
            get;
            set;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Solves EPxL, ETxy, EPyL and ETyx from one thru measurement whose S-parameters come from
        /// the complex standard model. Each term is written only while it is still in notDoneTerms,
        /// and is then removed from that list. Transmission terms are also added to doneTerms, so
        /// the derivation step in Perform_12T_Quad_ThruUpdate can use them; the EPxL and EPyL match
        /// terms are not added. All index fields must already be set by init_Quad for this port
        /// pair.
        /// </summary>
        protected void doComplexModelThru(List<MTEnum.ErrorTerms> notDoneTerms, List<MTEnum.ErrorTerms> doneTerms)
        {
            DoubleComplexVector strComplexS11, M;
            DoubleComplexVector strComplexS21, N;

            // Set the devices
            strComplexS11 = (DoubleComplexVector)GetCalStandardModel_S11(strPort);
            // M takes the S12 role of the standard in the determinant and in the ETyx formula,
            // while strComplexS21 takes the S21 role; both are read from the same strPort model.
            M = (DoubleComplexVector)base.GetCalStandardModel(strPort);
            strComplexS21 = (DoubleComplexVector)base.GetCalStandardModel(strPort);
            // N takes the S22 role in every formula below, read the same way as strComplexS11.
            N = (DoubleComplexVector)GetCalStandardModel_S11(strPort);

            // auto vectors
            DoubleComplexVector EnnX = new DoubleComplexVector(NPoints);
            DoubleComplexVector newMn = new DoubleComplexVector(NPoints);
            DoubleComplexVector EnnAlt = new DoubleComplexVector(NPoints);
            DoubleComplexVector newVec = new DoubleComplexVector(NPoints);
            DoubleComplexVector w = new DoubleComplexVector(NPoints);
            DoubleVector Y = new DoubleVector(NPoints);

            // Dynamic termination and/or 3-term logic
            bool bret = false;

            // w is the standard's determinant S11·S22 − S21·S12, computed point by point.
            w = strComplexS11 * N - strComplexS21 * M;

            // Measured reflection at port y with the directivity removed; this serves as D in the
            // port-y formulas.
            EnnX = (DoubleComplexVector)(sData[Tyy] - OCX[EDy]);
            // Numerator for EPxL: D·(S22·EPyS − 1) + S22·ETyy.
            newMn = EnnX * (N * (DoubleComplexVector)OCX[EPyS] - 1d) + N * (DoubleComplexVector)OCX[ETyy];
            EnnAlt = EnnX * (w * (DoubleComplexVector)OCX[EPyS] - strComplexS11) + w * (DoubleComplexVector)OCX[ETyy];

            // Complex division is done point by point; for example (1+1j)/(1−1j) gives 1j at that
            // frequency.
            newVec = newMn / EnnAlt;
            // A term already solved by an earlier thru in the loop keeps its value, so the order
            // of the thrus decides which measurement wins.
            bret = notDoneTerms.Contains(enumLMx);
            if (bret)
            {
                for (int i1 = 0; i1 < NPoints; i1++)
                {
                    // Each point is narrowed to single-precision FloatComplex when it is stored in
                    // OCX.
                    OCX[EPxL][i1] = new FloatComplex(newVec[i1].Real, newVec[i1].Imag);
                }
                notDoneTerms.Remove(enumLMx);
            }

            // ETxy numerator −S21·Sxy_meas·ETyy, placed over the same port-y denominator.
            newMn = -strComplexS21 * (DoubleComplexVector)sData[Txy] * (DoubleComplexVector)OCX[ETyy];

            newVec = newMn / EnnAlt;
            bret = notDoneTerms.Contains(enumxy);
            if (bret)
            {
                for (int i1 = 0; i1 < NPoints; i1++)
                {
                    OCX[ETxy][i1] = new FloatComplex(newVec[i1].Real, newVec[i1].Imag);
                }
                notDoneTerms.Remove(enumxy);
                // Marked done so that the derivation passes can chain through this transmission
                // term.
                doneTerms.Add(enumxy);
            }

            // The port-x solution mirrors the port-y one, with S11 and S22 (N) swapping roles in
            // the numerator and the denominator.
            EnnX = (DoubleComplexVector)(sData[Txx] - OCX[EDx]);
            newMn = EnnX * (strComplexS11 * (DoubleComplexVector)OCX[EPxS] - 1d) + strComplexS11 * (DoubleComplexVector)OCX[ETxx];
            EnnAlt = EnnX * (w * (DoubleComplexVector)OCX[EPxS] - N) + w * (DoubleComplexVector)OCX[ETxx];

            newVec = newMn / EnnAlt;
            bret = notDoneTerms.Contains(enumLMy);
            if (bret)
            {
                for (int i1 = 0; i1 < NPoints; i1++)
                {
                    OCX[EPyL][i1] = new FloatComplex(newVec[i1].Real, newVec[i1].Imag);
                }
                notDoneTerms.Remove(enumLMy);
            }

            newMn = -M * (DoubleComplexVector)sData[Tyx] * (DoubleComplexVector)OCX[ETxx];

            newVec = newMn / EnnAlt;
            bret = notDoneTerms.Contains(enumyx);
            if (bret)
            {
                for (int i1 = 0; i1 < NPoints; i1++)
                {
                    OCX[ETyx][i1] = new FloatComplex(newVec[i1].Real, newVec[i1].Imag);
                }
                notDoneTerms.Remove(enumyx);
                doneTerms.Add(enumyx);
            }
        }
        /// <summary>
        /// Maps a CalPortBit value to the one-port cals it needs and runs them in ascending port
        /// order; Mask runs all four. A value with no case runs nothing.
        /// </summary>
        private void Perform1PortCals(MTEnum.CalPortBit calPort)
        {
            switch (calPort)
            {
                case CalPortBit.Mask:
                    Perform1PCal(1);
                    Perform1PCal(2);
                    Perform1PCal(3);
                    Perform1PCal(4);
                    break;
                case CalPortBit.cp123:
                    Perform1PCal(1);
                    Perform1PCal(2);
                    Perform1PCal(3);
                    break;
                case CalPortBit.cp124:
                    Perform1PCal(1);
                    Perform1PCal(2);
                    Perform1PCal(4);
                    break;
                case CalPortBit.cp234:
                    Perform1PCal(2);
                    Perform1PCal(3);
                    Perform1PCal(4);
                    break;
                case CalPortBit.cp134:
                    Perform1PCal(1);
                    Perform1PCal(3);
                    Perform1PCal(4);
                    break;
                case CalPortBit.cp12:
                    Perform1PCal(1);
                    Perform1PCal(2);
                    break;
                case CalPortBit.cp13:
                    Perform1PCal(1);
                    Perform1PCal(3);
                    break;
                case CalPortBit.cp14:
                    Perform1PCal(1);
                    Perform1PCal(4);
                    break;
                case CalPortBit.cp23:
                    Perform1PCal(2);
                    Perform1PCal(3);
                    break;
                case CalPortBit.cp24:
                    Perform1PCal(2);
                    Perform1PCal(4);
                    break;
                case CalPortBit.cp34:
                    Perform1PCal(3);
                    Perform1PCal(4);
                    break;
                case CalPortBit.cp1:
                    Perform1PCal(1);
                    break;
                case CalPortBit.cp2:
                    Perform1PCal(2);
                    break;
                case CalPortBit.cp3:
                    Perform1PCal(3);
                    break;
                case CalPortBit.cp4:
                    Perform1PCal(4);
                    break;
            }
        }
        /// <summary>
        /// Solves the transmission and load terms for every thru, and then derives any term still
        /// missing from already known terms through an intermediate port. Any exception in the
        /// process is replaced by a CalException.
        /// </summary>
        protected void Perform_12T_Quad_ThruUpdate()
        {
            try
            {
                // auto vectors
                DoubleVector w, X;
                X = new DoubleVector(NPoints, 0);
                w = new DoubleVector(NPoints, 1);

                // Dynamic termination and/or 3-term logic
                bool bret = false;

                MTEnum.CalMethod nCalMethod = CalMethod.Normal;
                // Pending terms start from the derive list for the full port mask, and doneTerms
                // starts empty.
                List<MTEnum.ErrorTerms> notDoneTerms = Load_Calc_Derive_Terms((MTEnum.CalPortBit)(int)CalPort.Mask);
                List<MTEnum.ErrorTerms> doneTerms = new List<ErrorTerms>();

                // iterate for all thru channels.
                int nThruCount, i;
                // The count overload of getThrus gives the loop bound; the indexed overload
                // returns the port pair for each thru.
                nThruCount = getThrus();
                for (i = 0; i < nThruCount; i++)
                {
                    MTEnum.CalPortBit thePort = getThrus(i);
                    // but don't do it for thrus that are part of four isolation cals
                    if ((this.calMethod == (MTEnum.CalMethod)MTEnum.CalMethod.FourPortQuad || calMethod == MTEnum.CalMethod.FourPortQuadLimit)
                        && (thePort == BaseCal.ConvertTransmissionPortToCalPort(ChannelAccessPoint.TrCalibrator.TwoPortCalSubSet[MTEnum.CalNum.A].PortSelection)
                        || thePort == BaseCal.ConvertTransmissionPortToCalPort(ChannelAccessPoint.TrCalibrator.TwoPortCalSubSet[MTEnum.CalNum.B].PortSelection)))
                    {
                        // Under the FourPortQuad methods, a thru whose pair equals two-port subset
                        // A or B is not solved in this loop, so its terms stay pending here.
                        continue;
                    }
                    if (calMethod == MTEnum.CalMethod.FourPortPowerMatch
                        && (thePort == BaseCal.ConvertTransmissionPortToCalPort(ChannelAccessPoint.TrCalibrator.TwoPortCalSubSet[MTEnum.CalNum.A].PortSelection)
                        || thePort == BaseCal.ConvertTransmissionPortToCalPort(ChannelAccessPoint.TrCalibrator.TwoPortCalSubSet[MTEnum.CalNum.B].PortSelection)))
                    {
                        // Thrus of subsets A and B are skipped under FourPortPowerMatch in the
                        // same way.
                        continue;
                    }

                    // topShelf is non-null only when this instance is a CalTopShelf4, and it only
                    // gates the branch choice below.
                    CalTopShelf4 topShelf = null;
                    if (this is CalTopShelf4)
                    {
                        topShelf = this as CalTopShelf4;
                    }

                    // Must come before the model lookup, because it sets strPort and the index
                    // fields that every solver reads.
                    init_Quad(thePort);
                    bool gamma = GetCalStandardModelComplexThru(strPort);
                    // The complex-model path is turned off for both quad methods, even when a
                    // complex model exists.
                    gamma = (gamma && (calMethod != (MTEnum.CalMethod)MTEnum.CalMethod.FourPortQuad) && (calMethod != (MTEnum.CalMethod)MTEnum.CalMethod.FourPortQuadLimit));
                    // The method is looked up per port pair, so different thrus within one cal can
                    // use different solvers.
                    nCalMethod = myCalMethods[(CalPortBitField)thePort];
                    // Priority order: a complex model (unless TRL), then TRL, then characterized,
                    // then SOLT. Because && binds tighter than ||, any CalAutobot4 instance takes
                    // the characterized branch whatever its setup.
                    if (gamma && nCalMethod != MTEnum.CalMethod.TRL)
                    {
                        doComplexModelThru(notDoneTerms, doneTerms);
                    }
                    else if (nCalMethod == MTEnum.CalMethod.TRL)
                    {
                        doSOLRThru(notDoneTerms, doneTerms, thePort);
                    }
                    else if (topShelf != null && ChannelAccessPoint.TrCalibrator.AutoCalConfigColl.AdditionalThruSetup == MTEnum.TrueReciprocal.Characterized
                               || this is CalAutobot4)
                    {
                        doCharacterizedThru(notDoneTerms, doneTerms, thePort);
                    }
                    else if (topShelf != null && ChannelAccessPoint.TrCalibrator.AutoCalConfigColl.AdditionalThruSetup == MTEnum.TrueReciprocal.True)
                    {
                        doSOLTThru(notDoneTerms, doneTerms, thePort);
                    }
                    else
                    {
                        doSOLTThru(notDoneTerms, doneTerms, thePort);
                    }
                }
                // Terms listed in the doneTermsTS field are moved from pending to done, but only
                // if they are still pending, which prevents duplicate entries in doneTerms.
                if (doneTermsTS.Count > 0)
                {
                    for (i = 0; i < doneTermsTS.Count; i++)
                    {
                        MTEnum.ErrorTerms eTermCompare = doneTermsTS[i];
                        if (notDoneTerms.Contains(eTermCompare))
                        {
                            notDoneTerms.Remove(eTermCompare);
                            doneTerms.Add(eTermCompare);
                        }
                    }
                }
                // doneTerms2 is a snapshot of the pending terms and notDoneTerms2 is a snapshot of
                // the done terms; the live lists change inside the loop, so iteration runs over
                // these copies.
                List<MTEnum.ErrorTerms> doneTerms2 = new List<MTEnum.ErrorTerms>(notDoneTerms);
                List<MTEnum.ErrorTerms> notDoneTerms2 = new List<MTEnum.ErrorTerms>(doneTerms);
                for (int i1 = 0; i1 < doneTerms2.Count; i1++)
                {
                    DoubleComplexVector strSOLTMathX = new DoubleComplexVector(NPoints);
                    MTEnum.ErrorTerms thisTerm = doneTerms2[i1];
                    // Sets the ETxc, ETcy, ETcc and ETxy indices for the first intermediate-port
                    // route to thisTerm, and get_T_Term maps each index back to its term.
                    init_Quad_T1(thisTerm);
                    // This first pass checks the done set only as it stood before the pass, so a
                    // term derived in this loop cannot feed another term in the same loop.
                    bret = notDoneTerms2.Contains(get_T_Term(ETxc));
                    bool m = notDoneTerms2.Contains(get_T_Term(ETcy));
                    if (bret && m)
                    {
                        // Derived transmission ETxc·ETcy/ETcc per point; for example, 0.5·0.4/0.8
                        // gives 0.25.
                        strSOLTMathX = (DoubleComplexVector)(OCX[ETxc] * OCX[ETcy] / OCX[ETcc]);
                        for (int i2 = 0; i2 < NPoints; i2++)
                        {
                            OCX[ETxy][i2] = new FloatComplex(strSOLTMathX[i2].Real, strSOLTMathX[i2].Imag);
                        }
                        notDoneTerms.Remove(thisTerm);
                        doneTerms.Add(thisTerm);
                    }
                    else
                    {
                        // Second try
                        init_Quad_T2(thisTerm);
                        // The alternate route comes from init_Quad_T2 and is tried only when the
                        // first route lacks a known term.
                        bret = notDoneTerms2.Contains(get_T_Term(ETxc));
                        m = notDoneTerms2.Contains(get_T_Term(ETcy));
                        if (bret && m)
                        {
                            strSOLTMathX = (DoubleComplexVector)(OCX[ETxc] * OCX[ETcy] / OCX[ETcc]);
                            for (int i3 = 0; i3 < NPoints; i3++)
                            {
                                OCX[ETxy][i3] = new FloatComplex(strSOLTMathX[i3].Real, strSOLTMathX[i3].Imag);
                            }
                            notDoneTerms.Remove(thisTerm);
                            doneTerms.Add(thisTerm);
                        }
                    }
                }
                // A second pass over the terms that are still pending. It checks the live
                // doneTerms, so terms derived in the first pass, or earlier in this pass, can now
                // be used. Terms that fail both routes stay in notDoneTerms.
                doneTerms2 = new List<MTEnum.ErrorTerms>(notDoneTerms);
                for (int i1 = 0; i1 < doneTerms2.Count; i1++)
                {
                    DoubleComplexVector strSOLTMathY = new DoubleComplexVector(NPoints);
                    MTEnum.ErrorTerms thisTerm = doneTerms2[i1];
                    init_Quad_T1(thisTerm);
                    bret = doneTerms.Contains(get_T_Term(ETxc));
                    bool m = doneTerms.Contains(get_T_Term(ETcy));
                    if (bret && m)
                    {
                        strSOLTMathY = (DoubleComplexVector)(OCX[ETxc] * OCX[ETcy] / OCX[ETcc]);
                        for (int i2 = 0; i2 < NPoints; i2++)
                        {
                            OCX[ETxy][i2] = new FloatComplex(strSOLTMathY[i2].Real, strSOLTMathY[i2].Imag);
                        }
                        notDoneTerms.Remove(thisTerm);
                        doneTerms.Add(thisTerm);
                    }
                    else
                    {
                        // Second try
                        init_Quad_T2(thisTerm);
                        bret = doneTerms.Contains(get_T_Term(ETxc));
                        m = doneTerms.Contains(get_T_Term(ETcy));
                        if (bret && m)
                        {
                            strSOLTMathY = (DoubleComplexVector)(OCX[ETxc] * OCX[ETcy] / OCX[ETcc]);
                            for (int i3 = 0; i3 < NPoints; i3++)
                            {
                                OCX[ETxy][i3] = new FloatComplex(strSOLTMathY[i3].Real, strSOLTMathY[i3].Imag);
                            }
                            notDoneTerms.Remove(thisTerm);
                            doneTerms.Add(thisTerm);
                        }
                    }
                }
            }

            catch
            {
                // The original exception and its stack trace are not carried into the
                // CalException.
                throw new CalException("CalSOLT: Problem in 12T_Quad_ThruUpdate");
            }
        }

        /// <summary>
        /// Solves the same four terms as doComplexModelThru and follows the same pending/done
        /// rules, but takes S11, S12, S21 and S22 separately from the characterized model, so the
        /// standard need not be symmetric or reciprocal.
        /// </summary>
        protected void doCharacterizedThru(List<MTEnum.ErrorTerms> notDoneTerms, List<MTEnum.ErrorTerms> doneTerms, MTEnum.CalPortBit thisPort)
        {
            DoubleComplexVector strCharMathS11 = null;
            DoubleComplexVector strCharMathS12 = null;
            DoubleComplexVector strCharMathS21 = null;
            DoubleComplexVector strCharMathS22 = null;          // Inverse
            DoubleComplexVector strCharMathX = new DoubleComplexVector(NPoints);
            DoubleComplexVector newVec = new DoubleComplexVector(NPoints);
            DoubleComplexVector Term = new DoubleComplexVector(NPoints);

            // auto vectors
            DoubleVector w, X, Y;
            X = new DoubleVector(NPoints, 0);
            w = new DoubleVector(NPoints, 1);
            Y = new DoubleVector(NPoints);

            // local vars
            bool bret = false;


            init_Quad(thisPort);

            ISmartCal rfCommon = (ISmartCal)ChannelAccessPoint.TrCalibrator.ACParams;
            // For a CalTopShelf4, or when ACParams is a non-AutoBot ISmartCal, every pair except
            // cp12 reads the generic "Txx"/"Txy"/"Tyx"/"Tyy" model names, overriding the names set
            // by init_Quad.
            if (this is CalTopShelf4 || (rfCommon != null && rfCommon.Is4PortAutoBot == false))
            {
                if (thisPort != MTEnum.CalPortBit.cp12)
                {
                    strPort = "Txy";
                    strPort11 = "Txx";
                    strPort12 = "Txy";
                    strPort21 = "Tyx";
                    strPort22 = "Tyy";
                }
            }

            strCharMathS11 = (DoubleComplexVector)base.GetCalStandardModel(strPort11);
            strCharMathS12 = (DoubleComplexVector)base.GetCalStandardModel(strPort12);
            strCharMathS21 = (DoubleComplexVector)base.GetCalStandardModel(strPort21);
            strCharMathS22 = (DoubleComplexVector)base.GetCalStandardModel(strPort22);    // Inverse
            // Determinant of the characterized standard, S11·S22 − S21·S12.
            strCharMathX = strCharMathS11 * strCharMathS22 - strCharMathS21 * strCharMathS12;

            newVec = (DoubleComplexVector)(sData[Tyy] - OCX[EDy]);
            // Numerator D·(S22·EPyS − 1) + S22·ETyy, where D is the corrected port-y reflection.
            Term = newVec * ((DoubleComplexVector)strCharMathS22 * (DoubleComplexVector)OCX[EPyS] - 1d) + (DoubleComplexVector)strCharMathS22 * (DoubleComplexVector)OCX[ETyy];
            // The shared port-y denominator D·(Δ·EPyS − S11) + Δ·ETyy is used for both EPxL and
            // ETxy.
            DoubleComplexVector newMn = newVec * ((DoubleComplexVector)strCharMathX * (DoubleComplexVector)OCX[EPyS] - strCharMathS11) + (DoubleComplexVector)strCharMathX * (DoubleComplexVector)OCX[ETyy];
            newVec = Term / newMn;
            bret = notDoneTerms.Contains(enumLMx);
            if (bret)
            {
                for (int i1 = 0; i1 < NPoints; i1++)
                {
                    OCX[EPxL][i1] = new FloatComplex(newVec[i1].Real, newVec[i1].Imag);
                }
                notDoneTerms.Remove(enumLMx);
            }

            // ETxy uses the S21 of the standard, with the measured Sxy and ETyy.
            Term = -strCharMathS21 * (DoubleComplexVector)sData[Txy] * (DoubleComplexVector)OCX[ETyy];
            newVec = Term / newMn;
            bret = notDoneTerms.Contains(enumxy);

            if (bret)
            {
                for (int i1 = 0; i1 < NPoints; i1++)
                {
                    OCX[ETxy][i1] = new FloatComplex(newVec[i1].Real, newVec[i1].Imag);
                }
                notDoneTerms.Remove(enumxy);
                doneTerms.Add(enumxy);
            }

            // Port 1
            newVec = (DoubleComplexVector)(sData[Txx] - OCX[EDx]);
            // The port-x numerator uses S11 in the place where the port-y one used S22.
            Term = newVec * ((DoubleComplexVector)strCharMathS11 * (DoubleComplexVector)OCX[EPxS] - 1d) + (DoubleComplexVector)strCharMathS11 * (DoubleComplexVector)OCX[ETxx];
            newMn = newVec * ((DoubleComplexVector)strCharMathX * (DoubleComplexVector)OCX[EPxS] - strCharMathS22) + (DoubleComplexVector)strCharMathX * (DoubleComplexVector)OCX[ETxx];
            newVec = Term / newMn;
            bret = notDoneTerms.Contains(enumLMy);
            if (bret)
            {
                for (int i1 = 0; i1 < NPoints; i1++)
                {
                    OCX[EPyL][i1] = new FloatComplex(newVec[i1].Real, newVec[i1].Imag);
                }
                notDoneTerms.Remove(enumLMy);
            }

            // ETyx uses the S12 of the standard over the port-x denominator.
            Term = -strCharMathS12 * (DoubleComplexVector)sData[Tyx] * (DoubleComplexVector)OCX[ETxx];
            newVec = Term / newMn;

            bret = notDoneTerms.Contains(enumyx);
            if (bret)
            {
                for (int i1 = 0; i1 < NPoints; i1++)
                {
                    OCX[ETyx][i1] = new FloatComplex(newVec[i1].Real, newVec[i1].Imag);
                }
                notDoneTerms.Remove(enumyx);
                doneTerms.Add(enumyx);
            }
        }

        /// <summary>
        /// True reciprocal approach - 1 channel with other channels and internal paths
        /// </summary>
        /// <param name="thisPort">port being redone to be true reciprocal instead of 1P cals being used</param>
        protected void PerformThruCal(MTEnum.CalPortBit thisPort)
        {
            DoubleVector w, X;
            DoubleVector Y;
            X = new DoubleVector(NPoints, 0);
            w = new DoubleVector(NPoints, 1); ;

            DoubleComplexVector strCharMathS11 = null, strCharMathS12 = null;
            DoubleComplexVector strCharMathS21 = null, strCharMathS22 = null;          // Inverse
            DoubleComplexVector strCharMathX = new DoubleComplexVector(NPoints);
            DoubleComplexVector newVec = new DoubleComplexVector(NPoints);
            DoubleComplexVector Term = new DoubleComplexVector(NPoints);
            Y = new DoubleVector(NPoints);

            init_Quad(thisPort);

            ISmartCal rfCommon = (ISmartCal)ChannelAccessPoint.TrCalibrator.ACParams;
            // Same generic-name override as in doCharacterizedThru, but here it depends only on
            // ACParams and not on the instance type.
            if (rfCommon != null && rfCommon.Is4PortAutoBot == false)
            {
                if (thisPort != MTEnum.CalPortBit.cp12)
                {
                    strPort = "Txy";
                    strPort11 = "Txx";
                    strPort12 = "Txy";
                    strPort21 = "Tyx";
                    strPort22 = "Tyy";
                }
            }

            bool gamma = GetCalStandardModelComplexThru(strPort);
            // The ideal-line path runs only for a pair flagged as true thru that has no complex
            // model; otherwise the model-based solution below runs. This method takes no term
            // lists, so it always overwrites EPxL, EPyL, ETxy and ETyx.
            if (myTrueThru[thisPort] && gamma == false)
            {
                DoubleComplexVector DermC = new DoubleComplexVector(NPoints);
                // Y is the per-point phase of the line: TwoPidC times this pair's thru length
                // times FreqAdj.
                Y = TwoPidC * myThruLength[(CalPortBitField)thisPort] * FreqAdj;
                // GC = EXP(j * EL x w/c) term
                DoubleComplexVector EThru = new DoubleComplexVector(X, Y);
                // EThru = exp(jY); exponentiating the complex vector (0 + jY) gives a
                // unit-magnitude phase term.
                EThru = NMathFunctions.Exp(EThru);
                // G2L term two way trip
                Y = Y * 2;
                DoubleComplexVector LThru = new DoubleComplexVector(X, Y);
                // LThru = exp(j2Y), the round-trip phase. For example, with Y = π/2 at some point,
                // EThru is j and LThru is −1.
                LThru = NMathFunctions.Exp(LThru);
                // 2D term
                Y = -Y;
                DoubleComplexVector D2X = new DoubleComplexVector(X, Y);
                // D2X = exp(−j2Y), the inverse of LThru.
                D2X = NMathFunctions.Exp(D2X);

                // Only do true-thru for both reflects, other errors are orthogonal
                Term = (DoubleComplexVector)(sData[Tyy] - OCX[EDy]);
                // Converts the port-y reading to the load seen through port y's one-port terms:
                // D/(ETyy + EPyS·D).
                newVec = Term / ((DoubleComplexVector)OCX[ETyy] + (DoubleComplexVector)OCX[EPyS] * Term);
                // Multiplying by LThru removes the round-trip phase of the line to give EPxL.
                DermC = LThru * newVec;
                for (int i1 = 0; i1 < NPoints; i1++)
                {
                    OCX[EPxL][i1] = new FloatComplex(DermC[i1].Real, DermC[i1].Imag);
                }
                Term = (DoubleComplexVector)(sData[Txx] - OCX[EDx]);
                newVec = Term / ((DoubleComplexVector)OCX[ETxx] + (DoubleComplexVector)OCX[EPxS] * (DoubleComplexVector)Term);
                DermC = LThru * newVec;
                for (int i1 = 0; i1 < NPoints; i1++)
                {
                    OCX[EPyL][i1] = new FloatComplex(DermC[i1].Real, DermC[i1].Imag);
                }

                // xy, yx assume dot products m.n ~ 0
                Term = (DoubleComplexVector)(OCX[EPxS] * OCX[EPyL]);
                // ETyx = EThru·Syx_meas·(1 − EPxS·EPyL·D2X); this needs EPyL from the step above,
                // so the order of the steps matters.
                DermC = EThru * (DoubleComplexVector)sData[Tyx] * (1 - Term * D2X);
                for (int i1 = 0; i1 < NPoints; i1++)
                {
                    OCX[ETyx][i1] = new FloatComplex(DermC[i1].Real, DermC[i1].Imag);
                }

                Term = (DoubleComplexVector)(OCX[EPxL] * OCX[EPyS]);
                // ETxy mirrors ETyx and uses EPxL·EPyS, so it also depends on the match terms
                // written first.
                DermC = EThru * (DoubleComplexVector)sData[Txy] * (1 - Term * D2X);
                for (int i1 = 0; i1 < NPoints; i1++)
                {
                    OCX[ETxy][i1] = new FloatComplex(DermC[i1].Real, DermC[i1].Imag);
                }
            }
            else
            {
                if (gamma)
                {
                    // With a complex model, S11 and S22 both come from the _S11OR lookup, and S12
                    // and S21 both come from the OR lookup.
                    strCharMathS11 = (DoubleComplexVector)GetCalStandardModel_S11OR(strPort);
                    strCharMathS12 = (DoubleComplexVector)GetCalStandardModelOR(strPort);
                    strCharMathS21 = (DoubleComplexVector)GetCalStandardModelOR(strPort);
                    strCharMathS22 = (DoubleComplexVector)GetCalStandardModel_S11OR(strPort);          // Inverse
                }
                else
                {
                    // Without a complex model, the four S-parameters are read by the separate
                    // model names set above or by init_Quad.
                    strCharMathS11 = (DoubleComplexVector)base.GetCalStandardModel(strPort11);
                    strCharMathS12 = (DoubleComplexVector)base.GetCalStandardModel(strPort12);
                    strCharMathS21 = (DoubleComplexVector)base.GetCalStandardModel(strPort21);
                    strCharMathS22 = (DoubleComplexVector)base.GetCalStandardModel(strPort22);          // Inverse
                }
                strCharMathX = strCharMathS11 * strCharMathS22 - strCharMathS21 * strCharMathS12;

                newVec = (DoubleComplexVector)(sData[Tyy] - OCX[EDy]);
                // From here on the formulas are those of doCharacterizedThru, but each result is
                // stored without any pending-list check.
                Term = newVec * ((DoubleComplexVector)strCharMathS22 * (DoubleComplexVector)OCX[EPyS] - 1d) + (DoubleComplexVector)strCharMathS22 * (DoubleComplexVector)OCX[ETyy];
                DoubleComplexVector newMn = newVec * ((DoubleComplexVector)strCharMathX * (DoubleComplexVector)OCX[EPyS] - strCharMathS11) + (DoubleComplexVector)strCharMathX * (DoubleComplexVector)OCX[ETyy];
                newVec = Term / newMn;
                for (int i1 = 0; i1 < NPoints; i1++)
                {
                    OCX[EPxL][i1] = new FloatComplex(newVec[i1].Real, newVec[i1].Imag);
                }

                Term = -strCharMathS21 * (DoubleComplexVector)sData[Txy] * (DoubleComplexVector)OCX[ETyy];
                newVec = Term / newMn;
                for (int i1 = 0; i1 < NPoints; i1++)
                {
                    OCX[ETxy][i1] = new FloatComplex(newVec[i1].Real, newVec[i1].Imag);
                }

                // Port 1
                newVec = (DoubleComplexVector)(sData[Txx] - OCX[EDx]);
                // Port-x numerator, with S11 taking the place of S22.
                Term = newVec * ((DoubleComplexVector)strCharMathS11 * (DoubleComplexVector)OCX[EPxS] - 1d) + (DoubleComplexVector)strCharMathS11 * (DoubleComplexVector)OCX[ETxx];
                newMn = newVec * ((DoubleComplexVector)strCharMathX * (DoubleComplexVector)OCX[EPxS] - strCharMathS22) + (DoubleComplexVector)strCharMathX * (DoubleComplexVector)OCX[ETxx];
                newVec = Term / newMn;
                for (int i1 = 0; i1 < NPoints; i1++)
                {
                    OCX[EPyL][i1] = new FloatComplex(newVec[i1].Real, newVec[i1].Imag);
                }

                Term = -strCharMathS12 * (DoubleComplexVector)sData[Tyx] * (DoubleComplexVector)OCX[ETxx];
                newVec = Term / newMn;
                for (int i1 = 0; i1 < NPoints; i1++)
                {
                    OCX[ETyx][i1] = new FloatComplex(newVec[i1].Real, newVec[i1].Imag);
                }
            }
        }

        /// <summary>
        /// Stores the two isolation vectors for a port pair after init_Quad_Isol has set their OCX
        /// indices and data names; subclasses may override it.
        /// </summary>
        virtual protected void PerformIsolationQuad(MTEnum.CalPortBit mPort)
        {
            init_Quad_Isol(mPort);

            // intuitively, we could get the isolations directly, instead of the residuals, but because of fixturing, the residuals are subtracted from the measured data.
            DoubleComplexVector X2112 = (DoubleComplexVector)DataOut(strX21);
            DoubleComplexVector X1222 = (DoubleComplexVector)DataOut(strX12);

            // and copying it into ocx(x).
            for (int i = 0; i < NPoints; i++)
            {
                OCX[EXyx][i] = new FloatComplex(X2112[i].Real, X2112[i].Imag);
                OCX[EXxy][i] = new FloatComplex(X1222[i].Real, X1222[i].Imag);
            }
        }

        /// <summary>
        /// Sets the OCX isolation indices and the X data names for a two-port pair. Any other
        /// CalPortBit value leaves the previous settings in place, so the caller would then write
        /// to the last pair that was set.
        /// </summary>
        protected void init_Quad_Isol(MTEnum.CalPortBit thisPort)
        {
            if (thisPort == MTEnum.CalPortBit.cp12)
            {
                // The numbers are OCX slots for this pair, and strX12/strX21 name the stored
                // measurement for each direction.
                EXxy = 11;
                EXyx = 5;
                strX12 = "X12";
                strX21 = "X21";
            }
            else if (thisPort == MTEnum.CalPortBit.cp13)
            {
                EXxy = 22;
                EXyx = 20;
                strX12 = "X13";
                strX21 = "X31";
            }
            else if (thisPort == MTEnum.CalPortBit.cp14)
            {
                EXxy = 34;
                EXyx = 37;
                strX12 = "X14";
                strX21 = "X41";
            }
            else if (thisPort == MTEnum.CalPortBit.cp23)
            {
                EXxy = 23;
                EXyx = 21;
                strX12 = "X23";
                strX21 = "X32";
            }
            else if (thisPort == MTEnum.CalPortBit.cp24)
            {
                EXxy = 35;
                EXyx = 38;
                strX12 = "X24";
                strX21 = "X42";
            }
            else if (thisPort == MTEnum.CalPortBit.cp34)
            {
                EXxy = 36;
                EXyx = 39;
                strX12 = "X34";
                strX21 = "X43";
            }
        }

        /// <summary>
        /// Factory flow: the frequency setup comes first so that NPoints and the frequency scaling
        /// are current before any vector is sized.
        /// </summary>
        public override void PerformFactoryCal()
        {
            // just in case
            // Read the freqs and N Points and adjust
            AdjustFreqNow();
            // Get the thru length - an attribute with SMC devices
            ThruLength = GetCalStandardModelParam("T12", "LENGTH");

            // 2, lets get begin collecting raw data from the instrument.
            Perform1PCal(1);
            // One-port cals run for all four ports in ascending order, whatever CalPort holds, and
            // they finish before the thru step.
            Perform1PCal(2);
            Perform1PCal(3);
            Perform1PCal(4);

            // The thru step runs after the one-port cals, since the thru formulas read the EDx,
            // EPxS and ETxx terms and their port-y counterparts.
            PerformThruCals();


            // The factory copy is made first, then the working copy; splines are built last, from
            // the terms that were just copied.
            copyOCXtoMTFactory4p();
            copyOCXtoMT4p();
            setupSplineFunctions4p();
        }

        #endregion
    }
}
