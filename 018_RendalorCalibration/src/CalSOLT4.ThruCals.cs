/*
 * Computes the thru-related error terms of a two-port calibration and writes them, point by point,
 * into the OCX vectors. For each thru port, the port's cal method picks one handler: the
 * complex-model thru, the SOLT thru, the SOLR thru or the characterized thru. Two lists,
 * notDoneTerms and doneTerms, record which error terms are still missing and which are already
 * set. After the direct thru work, two derivation passes fill in the remaining transmission terms
 * from pairs of terms that are already done. Each port's init_Quad call must come before its
 * handler, because the handlers read OCX and sData through the index fields that call sets.
 */
using System.Collections.Generic;
using System;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace Rendalor.Calibration
{
    /// <summary>
    /// A Two-Port TwoPortCalibration Technique based upon COSLT Techniques
    /// We don't have cal kit specific data at this point...
    /// </summary>
    internal partial class CalSOLT4 : BaseCal
    {
            #region Virtual functions

            /// <summary>
            /// Perform the thru calibrations based upon the cal method for the thru
            /// </summary>
            protected virtual void PerformThruCals()
            {
                // The starting list of terms still to be found comes from Load_Calc_Derive_Terms
                // for the whole CalPort; the handlers and the derivation passes remove entries
                // from it as they fill them.
                List<AC_MiddleTierPublic.MTEnum.ErrorTerms> notDoneTerms = Load_Calc_Derive_Terms(this.CalPort);
                List<AC_MiddleTierPublic.MTEnum.ErrorTerms> doneTerms = new List<AC_MiddleTierPublic.MTEnum.ErrorTerms>();
                AC_MiddleTierPublic.MTEnum.ErrorTerms term;
                AC_MiddleTierPublic.MTEnum.CalMethod thruCalType = AC_MiddleTierPublic.MTEnum.CalMethod.None;
                // The overload with no argument runs once before the port loop; each port then
                // runs its own init_Quad(thisPort).
                init_Quad();

                int thrus = getThrus();
                for (int j = 0; j < thrus; j++)
                {
                    // getThrus(j) maps the loop index to a thru port, while getThrus() without an
                    // argument gives the loop count.
                    AC_MiddleTierPublic.MTEnum.CalPort thisPort = getThrus(j);
                    init_Quad(thisPort);
                    // init_Quad(thisPort) runs first, and strPort is read afterwards, so this
                    // check applies to the current thru port.
                    bool isBothTypeModels = GetCalStandardModelComplexThru(this.strPort);
                    thruCalType = this.PortCalMethod[thisPort];
                    // A complex (linear) thru model takes priority over the cal method unless the
                    // method is SOLR; turning on the S2P thru for this port forces the complex
                    // path even for SOLR.
                    if ((isBothTypeModels && thruCalType != AC_MiddleTierPublic.MTEnum.CalMethod.SOLR) || (UseS2PThruOn(thisPort)))
                    {
                        //LinearModel found for Thru
                        DoComplexModelThru(notDoneTerms, doneTerms, thisPort);
                        // Skips the method dispatch below, so each port is handled by only one
                        // method.
                        continue;
                    }
                    // When UseTrueThru is set, every port that reaches this point uses the SOLT
                    // thru, whatever its method. A port whose method matches none of these
                    // branches gets no direct thru terms from this loop.
                    if (thruCalType == AC_MiddleTierPublic.MTEnum.CalMethod.SOLT
                        || thruCalType == AC_MiddleTierPublic.MTEnum.CalMethod.TRL
                        || thruCalType == AC_MiddleTierPublic.MTEnum.CalMethod.SSLT
                        || UseTrueThru)
                    {
                        //SOLT Thru
                        doSOLTThru(notDoneTerms, doneTerms, thisPort);
                    }
                    else if (thruCalType == AC_MiddleTierPublic.MTEnum.CalMethod.SOLR)
                    {
                        //SOLR Thru
                        doSOLRThru(notDoneTerms, doneTerms, thisPort);
                    }
                    else if (thruCalType == AC_MiddleTierPublic.MTEnum.CalMethod.Characterized)
                    {
                        //Characterized Thru
                        doCharacterizedThru(notDoneTerms, doneTerms);
                    }
                }
                // Derive the dependant Thru Terms...
                // Make copies so I can delete the dependant terms
                List<AC_MiddleTierPublic.MTEnum.ErrorTerms> DerivedTerms = new List<AC_MiddleTierPublic.MTEnum.ErrorTerms>(notDoneTerms);
                // DerDoneTerms is a snapshot, so the first pass only builds on terms from the
                // direct thru work, not on terms it derives itself.
                List<AC_MiddleTierPublic.MTEnum.ErrorTerms> DerDoneTerms = new List<AC_MiddleTierPublic.MTEnum.ErrorTerms>(doneTerms);

                // The loop walks the DerivedTerms copy, so removing the term from notDoneTerms
                // inside the loop does not shift the indices being walked.
                for (int i = 0; i < DerivedTerms.Count; i++)
                {
                    DoubleComplexVector tempc = new DoubleComplexVector(this.NPoints);
                    term = DerivedTerms[i];
                    // init_Quad_T1 sets the ETxc, ETcy, ETcc, EDcom, EPcomL, EPcomS and ETxy index
                    // fields for this term; if its two inputs are not both done, init_Quad_T2
                    // tries a second set of inputs.
                    init_Quad_T1(term);
                    if (DerDoneTerms.Contains(get_T_Term(ETxc)) && DerDoneTerms.Contains(get_T_Term(ETcy)))
                    {
                        // ETxy = ETxc·ETcy / (ETcc + EDcom·(EPcomL − EPcomS)) at every point. With
                        // ETxc = 0.9, ETcy = 0.8, ETcc = 0.7, EDcom = 0.1, EPcomL = 0.5 and EPcomS
                        // = 0.3, this gives 0.72 / 0.72 = 1.0.
                        tempc = (DoubleComplexVector)(this.OCX[ETxc] * this.OCX[ETcy] / (this.OCX[ETcc] + this.OCX[EDcom] * (this.OCX[EPcomL] - this.OCX[EPcomS])));
                        for (int j = 0; j < NPoints; j++)
                        {
                            // The double-precision result is narrowed to FloatComplex, one element
                            // at a time, into the stored term vector.
                            OCX[ETxy][j] = new FloatComplex(tempc[j].Real, tempc[j].Imag);
                        }
                        notDoneTerms.Remove(term);
                        doneTerms.Add(term);
                    }
                    else
                    {
                        // Runs only when the first choice of inputs is not available.
                        init_Quad_T2(term);
                        if (DerDoneTerms.Contains(get_T_Term(ETxc)) && DerDoneTerms.Contains(get_T_Term(ETcy)))
                        {
                            tempc = (DoubleComplexVector)(this.OCX[ETxc] * this.OCX[ETcy] / (this.OCX[ETcc] + this.OCX[EDcom] * (this.OCX[EPcomL] - this.OCX[EPcomS])));
                            for (int j = 0; j < NPoints; j++)
                            {
                                OCX[ETxy][j] = new FloatComplex(tempc[j].Real, tempc[j].Imag);
                            }
                            notDoneTerms.Remove(term);
                            doneTerms.Add(term);
                        }
                    }
                }

                // A second pass over what is still missing, now checked against the live
                // doneTerms. A term can therefore use terms derived in the first pass. Terms still
                // not derivable after this pass stay in notDoneTerms.
                DerivedTerms = new List<AC_MiddleTierPublic.MTEnum.ErrorTerms>(notDoneTerms);
                for (int i = 0; i < DerivedTerms.Count; i++)
                {
                    DoubleComplexVector tempc = new DoubleComplexVector(this.NPoints);
                    term = DerivedTerms[i];
                    init_Quad_T1(term);
                    // Unlike the first pass, this checks the live list, so terms added earlier in
                    // this same loop also count.
                    if (doneTerms.Contains(get_T_Term(ETxc)) && doneTerms.Contains(get_T_Term(ETcy)))
                    {
                        tempc = (DoubleComplexVector)(this.OCX[ETxc] * this.OCX[ETcy] / (this.OCX[ETcc] + this.OCX[EDcom] * (this.OCX[EPcomL] - this.OCX[EPcomS])));
                        for (int j = 0; j < NPoints; j++)
                        {
                            OCX[ETxy][j] = new FloatComplex(tempc[j].Real, tempc[j].Imag);
                        }
                        notDoneTerms.Remove(term);
                        doneTerms.Add(term);
                    }
                    else
                    {
                        init_Quad_T2(term);
                        if (doneTerms.Contains(get_T_Term(ETxc)) && doneTerms.Contains(get_T_Term(ETcy)))
                        {
                            tempc = (DoubleComplexVector)(this.OCX[ETxc] * this.OCX[ETcy] / (this.OCX[ETcc] + this.OCX[EDcom] * (this.OCX[EPcomL] - this.OCX[EPcomS])));
                            for (int j = 0; j < NPoints; j++)
                            {
                                OCX[ETxy][j] = new FloatComplex(tempc[j].Real, tempc[j].Imag);
                            }
                            notDoneTerms.Remove(term);
                            doneTerms.Add(term);
                        }
                    }
                }
            }

            /// <summary>
            ///  Perform the Transmission Standards Thru Cals based upon the CalMethod for the transmission Standards.
            ///  All Transmission Standards must be done in a set, so call this function with a set to be done after the first one,
            ///  on the second pass.
            /// </summary>
            /// <param name="notDoneTerms"></param>
            /// <param name="doneTerms"></param>
            protected virtual void PerformTSThruCals(List<AC_MiddleTierPublic.MTEnum.ErrorTerms> notDoneTerms, List<AC_MiddleTierPublic.MTEnum.ErrorTerms> doneTerms)
            {
                // Works on the caller's lists, so direct and derived terms build on the caller's
                // existing progress and are left there for the caller.
                AC_MiddleTierPublic.MTEnum.ErrorTerms term;
                AC_MiddleTierPublic.MTEnum.CalMethod thruCalType = AC_MiddleTierPublic.MTEnum.CalMethod.None;

                // getThrusTS sets the count, but the port for each index still comes from
                // getThrus(j).
                int thrusTS = getThrusTS();

                for (int j = 0; j < thrusTS; j++)
                {
                    AC_MiddleTierPublic.MTEnum.CalPort thisPort = getThrus(j);
                    // Skips the ports chosen as the port selections of the first and second
                    // two-port cal subsets; only the other thru ports are handled here.
                    if (thisPort != (AC_MiddleTierPublic.MTEnum.CalPort)ChannelAccessPoint.TrCalibrator.TwoPortCalSubSet[AC_MiddleTierPublic.MTEnum.CalNum.CalNumOne].PortSelection
                       && thisPort != (AC_MiddleTierPublic.MTEnum.CalPort)ChannelAccessPoint.TrCalibrator.TwoPortCalSubSet[AC_MiddleTierPublic.MTEnum.CalNum.CalNumTwo].PortSelection)// It contains the other thru
                    {
                        init_Quad(thisPort);
                        bool isBothTypeModels = GetCalStandardModelComplexThru(this.strPort);
                        thruCalType = this.PortCalMethod[thisPort];
                        // Uses the same complex-model rule as the main loop.
                        if ((isBothTypeModels && thruCalType != AC_MiddleTierPublic.MTEnum.CalMethod.SOLR) || (UseS2PThruOn(thisPort)))
                        {
                            //LinearModel found for Thru
                            DoComplexModelThru(notDoneTerms, doneTerms, thisPort);
                        }
                        else if (thruCalType == AC_MiddleTierPublic.MTEnum.CalMethod.SOLR)
                        {
                            // Here any method other than SOLR uses the SOLT thru below, with no
                            // Characterized branch and no UseTrueThru check.
                            doSOLRThru(notDoneTerms, doneTerms, thisPort);
                        }
                        else
                        {
                            doSOLTThru(notDoneTerms, doneTerms, thisPort);
                        }
                    }
                }
                // Derive the dependant Thru Terms...
                List<AC_MiddleTierPublic.MTEnum.ErrorTerms> DerivedTerms = new List<AC_MiddleTierPublic.MTEnum.ErrorTerms>(notDoneTerms);
                // Same snapshot rule as in the main thru pass: the first derivation pass only uses
                // terms done before it starts.
                List<AC_MiddleTierPublic.MTEnum.ErrorTerms> DerDoneTerms = new List<AC_MiddleTierPublic.MTEnum.ErrorTerms>(doneTerms);

                for (int i = 0; i < DerivedTerms.Count; i++)
                {
                    DoubleComplexVector tempc = new DoubleComplexVector(this.NPoints);
                    term = DerivedTerms[i];
                    init_Quad_T1(term);
                    // If the first choice of inputs is not done, the second choice below is tried.
                    if (DerDoneTerms.Contains(get_T_Term(ETxc)) && DerDoneTerms.Contains(get_T_Term(ETcy)))
                    {
                        // Same derived-term formula as in PerformThruCals, applied to the index
                        // fields set for this term.
                        tempc = (DoubleComplexVector)(this.OCX[ETxc] * this.OCX[ETcy] / (this.OCX[ETcc] + this.OCX[EDcom] * (this.OCX[EPcomL] - this.OCX[EPcomS])));
                        for (int j = 0; j < NPoints; j++)
                        {
                            OCX[ETxy][j] = new FloatComplex(tempc[j].Real, tempc[j].Imag);
                        }
                        notDoneTerms.Remove(term);
                        doneTerms.Add(term);
                    }
                    else
                    {
                        init_Quad_T2(term);
                        if (DerDoneTerms.Contains(get_T_Term(ETxc)) && DerDoneTerms.Contains(get_T_Term(ETcy)))
                        {
                            tempc = (DoubleComplexVector)(this.OCX[ETxc] * this.OCX[ETcy] / (this.OCX[ETcc] + this.OCX[EDcom] * (this.OCX[EPcomL] - this.OCX[EPcomS])));
                            for (int j = 0; j < NPoints; j++)
                            {
                                OCX[ETxy][j] = new FloatComplex(tempc[j].Real, tempc[j].Imag);
                            }
                            notDoneTerms.Remove(term);
                            doneTerms.Add(term);
                        }
                    }
                }

                // The second pass checks the live doneTerms, so terms derived in the first pass
                // can feed the remaining ones.
                DerivedTerms = new List<AC_MiddleTierPublic.MTEnum.ErrorTerms>(notDoneTerms);
                for (int i = 0; i < DerivedTerms.Count; i++)
                {
                    DoubleComplexVector tempc = new DoubleComplexVector(this.NPoints);
                    term = DerivedTerms[i];
                    init_Quad_T1(term);
                    // Terms added earlier in this loop count as available too.
                    if (doneTerms.Contains(get_T_Term(ETxc)) && doneTerms.Contains(get_T_Term(ETcy)))
                    {
                        tempc = (DoubleComplexVector)(this.OCX[ETxc] * this.OCX[ETcy] / (this.OCX[ETcc] + this.OCX[EDcom] * (this.OCX[EPcomL] - this.OCX[EPcomS])));
                        for (int j = 0; j < NPoints; j++)
                        {
                            OCX[ETxy][j] = new FloatComplex(tempc[j].Real, tempc[j].Imag);
                        }
                        notDoneTerms.Remove(term);
                        doneTerms.Add(term);
                    }
                    else
                    {
                        init_Quad_T2(term);
                        if (doneTerms.Contains(get_T_Term(ETxc)) && doneTerms.Contains(get_T_Term(ETcy)))
                        {
                            tempc = (DoubleComplexVector)(this.OCX[ETxc] * this.OCX[ETcy] / (this.OCX[ETcc] + this.OCX[EDcom] * (this.OCX[EPcomL] - this.OCX[EPcomS])));
                            for (int j = 0; j < NPoints; j++)
                            {
                                OCX[ETxy][j] = new FloatComplex(tempc[j].Real, tempc[j].Imag);
                            }
                            notDoneTerms.Remove(term);
                            doneTerms.Add(term);
                        }
                    }
                }
            }

            /// <summary>
            ///  Perform the Transmission Standards Thru Cals based upon the CalMethod for the transmission Standards after the cal has been been made.
            ///  This occurs when all cals are applied to if there is a change in the transmission standards calibration.  Then this allows the calibration
            ///  to be applied without redoing the main through cals.
            /// </summary>
            /// <param name="thisPort">active tranmission port thru to be redone if this port is not the first port in number then only the base calibration 
            ///  will be used to end calibration</param>
            protected virtual void PerformThruCals(AC_MiddleTierPublic.MTEnum.CalPort thisPort)
            {
                // Fresh lists are used, so this redo does not depend on the terms from the earlier
                // full pass.
                List<AC_MiddleTierPublic.MTEnum.ErrorTerms> notDoneTerms = Load_Calc_Derive_Terms(this.CalPort);
                List<AC_MiddleTierPublic.MTEnum.ErrorTerms> doneTerms = new List<AC_MiddleTierPublic.MTEnum.ErrorTerms>();
                AC_MiddleTierPublic.MTEnum.CalMethod thruCalType = AC_MiddleTierPublic.MTEnum.CalMethod.None;
                // Only the given port is prepared; the no-argument init_Quad and the port loop are
                // not run.
                init_Quad(thisPort);
                bool isBothTypeModels = GetCalStandardModelComplexThru(this.strPort);
                thruCalType = this.PortCalMethod[thisPort];
                // Same complex-model priority as the main loop; if it applies, nothing else runs
                // for this port.
                if ((isBothTypeModels && thruCalType != AC_MiddleTierPublic.MTEnum.CalMethod.SOLR) || (UseS2PThruOn(thisPort)))
                {
                    //LinearModel found for Thru
                    DoComplexModelThru(notDoneTerms, doneTerms, thisPort);
                    return;
                }

                // No derivation passes follow, so only the terms written by the chosen handler are
                // updated.
                if (thruCalType == AC_MiddleTierPublic.MTEnum.CalMethod.SOLT
                    || thruCalType == AC_MiddleTierPublic.MTEnum.CalMethod.TRL
                    || thruCalType == AC_MiddleTierPublic.MTEnum.CalMethod.SSLT
                    || UseTrueThru)
                {
                    //SOLT Thru
                    doSOLTThru(notDoneTerms, doneTerms, thisPort);
                }
                else if (thruCalType == AC_MiddleTierPublic.MTEnum.CalMethod.SOLR)
                {
                    //SOLR Thru
                    doSOLRThru(notDoneTerms, doneTerms, thisPort);
                }
                else if (thruCalType == AC_MiddleTierPublic.MTEnum.CalMethod.Characterized)
                {
                    //Characterized Thru
                    doCharacterizedThru(notDoneTerms, doneTerms);
                }
            }
            #endregion Virtual functions
            #region Private functions
            /// <summary>
            /// Do Characterized thru
            /// </summary>
            /// <param name="notDoneTerms"></param>
            /// <param name="doneTerms"></param>
            private void doCharacterizedThru(List<AC_MiddleTierPublic.MTEnum.ErrorTerms> notDoneTerms, List<AC_MiddleTierPublic.MTEnum.ErrorTerms> doneTerms)
            {
                DoubleComplexVector a_PortDataSOLR;
                DoubleComplexVector b_PortDataSOLR;
                DoubleComplexVector c_PortDataSOLR;
                DoubleComplexVector d_PortDataSOLR;

                DoubleComplexVector DataMatrix = new DoubleComplexVector(this.NPoints);
                DoubleComplexVector ALPHA = new DoubleComplexVector(this.NPoints);
                DoubleComplexVector MtxDet = new DoubleComplexVector(this.NPoints);
                DoubleComplexVector temp1 = new DoubleComplexVector(this.NPoints);
                bool FcnDone = false;

                // The four model vectors read for strPort11, strPort12, strPort21 and strPort22
                // act as the elements a, b, c and d of a 2×2 matrix.
                a_PortDataSOLR = (DoubleComplexVector)GetCalStandardModel(strPort11);
                b_PortDataSOLR = (DoubleComplexVector)GetCalStandardModel(strPort12);
                c_PortDataSOLR = (DoubleComplexVector)GetCalStandardModel(strPort21);
                d_PortDataSOLR = (DoubleComplexVector)GetCalStandardModel(strPort22);

                // ALPHA is the determinant a·d − c·b at each point. For example, with a = d = 0
                // and b = c = 1, ALPHA = −1.
                ALPHA = a_PortDataSOLR * d_PortDataSOLR - c_PortDataSOLR * b_PortDataSOLR;

                // The raw data at Tyy minus the y-side directivity term gives the corrected
                // reading used by both formulas below.
                DataMatrix = (DoubleComplexVector)(this.sData[this.Tyy] - this.OCX[EDy]);

                // Numerator for EPxL: DataMatrix·(d·EPyS − 1) + d·ETyy. With a = d = 0 and b = c =
                // 1, this is −DataMatrix.
                temp1 = DataMatrix * (d_PortDataSOLR * (DoubleComplexVector)this.OCX[EPyS] - 1.0) + d_PortDataSOLR * (DoubleComplexVector)OCX[ETyy];

                // MtxDet is the shared denominator for EPxL and ETxy. In the same example it is
                // −(DataMatrix·EPyS + ETyy), so EPxL = DataMatrix / (DataMatrix·EPyS + ETyy).
                MtxDet = DataMatrix * (ALPHA * (DoubleComplexVector)this.OCX[EPyS] - a_PortDataSOLR) + ALPHA * (DoubleComplexVector)OCX[ETyy];

                temp1 = temp1 / MtxDet;
                // The value is computed either way, but it is stored only if enumLMx is still
                // missing.
                FcnDone = notDoneTerms.Contains(enumLMx);
                if (FcnDone)
                {
                    for (int i = 0; i < this.NPoints; i++)
                    {
                        this.OCX[EPxL][i] = new FloatComplex(temp1[i].Real, temp1[i].Imag);
                    }
                    // enumLMx is removed from notDoneTerms but not added to doneTerms, so the
                    // derivation passes never see it as done.
                    notDoneTerms.Remove(enumLMx);
                }

                // ETxy = −c·data(Txy)·ETyy / MtxDet. It must come before MtxDet is rebuilt for the
                // x side below.
                temp1 = -c_PortDataSOLR * (DoubleComplexVector)sData[this.Txy] * (DoubleComplexVector)OCX[ETyy];
                temp1 = temp1 / MtxDet;
                FcnDone = notDoneTerms.Contains(enumxy);
                if (FcnDone)
                {
                    for (int i = 0; i < NPoints; i++)
                    {
                        OCX[ETxy][i] = new FloatComplex(temp1[i].Real, temp1[i].Imag);
                    }
                    notDoneTerms.Remove(enumxy);
                    // Only the two transmission terms, enumxy and enumyx, are added to doneTerms,
                    // where the derivation passes can use them.
                    doneTerms.Add(enumxy);
                }


                // The x-side form of the same steps: raw data at Txx minus the x-side directivity
                // term.
                DataMatrix = (DoubleComplexVector)(sData[Txx] - OCX[EDx]);

                // Numerator for EPyL: DataMatrix·(a·EPxS − 1) + a·ETxx. This mirrors the y side
                // with a and d swapped.
                temp1 = DataMatrix * (a_PortDataSOLR * (DoubleComplexVector)OCX[EPxS] - 1.0) + a_PortDataSOLR * (DoubleComplexVector)OCX[ETxx];

                // This replaces the y-side MtxDet; from here on it is the denominator for EPyL and
                // ETyx.
                MtxDet = DataMatrix * (ALPHA * (DoubleComplexVector)OCX[EPxS] - d_PortDataSOLR) + ALPHA * (DoubleComplexVector)OCX[ETxx];

                temp1 = temp1 / MtxDet;
                FcnDone = notDoneTerms.Contains(enumLMy);
                if (FcnDone)
                {
                    for (int i = 0; i < NPoints; i++)
                    {
                        OCX[EPyL][i] = new FloatComplex(temp1[i].Real, temp1[i].Imag);
                    }
                    // As with enumLMx, this term leaves notDoneTerms without being added to
                    // doneTerms.
                    notDoneTerms.Remove(enumLMy);
                }

                // ETyx = −b·data(Tyx)·ETxx / MtxDet, using the x-side denominator.
                temp1 = -b_PortDataSOLR * (DoubleComplexVector)sData[this.Tyx] * (DoubleComplexVector)OCX[ETxx];
                temp1 = temp1 / MtxDet;
                FcnDone = notDoneTerms.Contains(enumyx);
                if (FcnDone)
                {
                    for (int i = 0; i < NPoints; i++)
                    {
                        OCX[ETyx][i] = new FloatComplex(temp1[i].Real, temp1[i].Imag);
                    }
                    notDoneTerms.Remove(enumyx);
                    doneTerms.Add(enumyx);
                }
            }
            #endregion Private functions
    }
}
