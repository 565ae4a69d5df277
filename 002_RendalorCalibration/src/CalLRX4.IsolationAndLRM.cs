/*
 * Solves per-frequency-point calibration error terms and stores them as single-precision complex
 * values in the rows of OCX, indexed by integer fields such as EDx or ETyy. Perform_12TCal_LRM
 * works the twelve-term solution from raw measurement rows of sData. doComplexModelThru solves a
 * reduced set of terms from a thru model and records which terms it filled. The isolation methods
 * copy DataOut vectors into isolation rows. The two PerformCal drivers loop over the port pairs in
 * myCalTypes, select each pair with init_Quad, run band 1 over all points, and run band 2 from the
 * breakpoint index when BreakPoint is positive.
 */
using System;
using System.Collections.Generic;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;

namespace Rendalor.Calibration
{
    internal partial class CalLRX4 : BaseCal
    {
        /// <summary>
        /// Fills up to four terms from a thru model, and only the terms still listed in
        /// notDoneTerms. A filled term is removed from notDoneTerms, and the two transmission terms
        /// are also added to doneTerms. The first half reads the y-side terms (EDy, EPyS, ETyy) and
        /// the second half reads the x-side terms, so both sets must already be in OCX. All vector
        /// arithmetic is per point; each result is narrowed to FloatComplex when stored.
        /// </summary>
        private void doComplexModelThru (List<AC_MiddleTierPublic.MTEnum.ErrorTerms> notDoneTerms, List<AC_MiddleTierPublic.MTEnum.ErrorTerms> doneTerms)
        {
            DoubleComplexVector xTx = (DoubleComplexVector)GetCalStandardModel_S11(strPort);
            DoubleComplexVector yTy = (DoubleComplexVector)base.GetCalStandardModel(strPort);
            DoubleComplexVector xTy = (DoubleComplexVector)base.GetCalStandardModel(strPort);
            DoubleComplexVector yTx = (DoubleComplexVector)GetCalStandardModel_S11(strPort);
            DoubleComplexVector a1 = new DoubleComplexVector(NPoints);
            DoubleComplexVector a2 = new DoubleComplexVector(NPoints);
            DoubleComplexVector a3 = new DoubleComplexVector(NPoints);
            DoubleComplexVector a4 = new DoubleComplexVector(NPoints);
            DoubleComplexVector tp = new DoubleComplexVector(NPoints);
            DoubleVector ascale = new DoubleVector(NPoints);
            bool donethis = false;

            // tp is the per-point product difference of the four model vectors, and it is shared
            // by both halves below.
            tp = xTx * yTx - xTy * yTy;
            // a1 is the raw Tyy reading minus OCX[EDy]. For example, with OCX[EPyS]=0 and
            // OCX[ETyy]=1 at a point, a2 becomes yTx−a1 and a3 becomes tp−a1·xTx.
            a1 = (DoubleComplexVector)(sData[Tyy] - OCX[EDy]);
            a2 = a1 * (yTx * (DoubleComplexVector)OCX[EPyS] - 1.0) + yTx * (DoubleComplexVector)OCX[ETyy];
            a3 = a1 * (tp * (DoubleComplexVector)OCX[EPyS] - xTx) + tp * (DoubleComplexVector)OCX[ETyy];
            // a3 is reused below as the denominator for ETxy, so the ETxy result depends on the
            // y-side a3 computed here.
            a4 = a2 / a3;
            // Only the membership test gates the write, and a4 is computed even when the term is
            // skipped.
            donethis = notDoneTerms.Contains(enumLMx);
            if (donethis)
            {
                for (int i = 0; i < NPoints; i++)
                {
                    OCX[EPxL][i] = new FloatComplex(a4[i].Real, a4[i].Imag);
                }
                notDoneTerms.Remove(enumLMx);
            }

            a2 = -xTy * (DoubleComplexVector)sData[Txy] * (DoubleComplexVector)OCX[ETyy];
            a4 = a2 / a3;
            donethis = notDoneTerms.Contains(enumxy);
            if (donethis)
            {
                for (int i = 0; i < NPoints; i++)
                {
                    OCX[ETxy][i] = new FloatComplex(a4[i].Real, a4[i].Imag);
                }
                notDoneTerms.Remove(enumxy);
                doneTerms.Add(enumxy);
            }

            // The x-side half mirrors the y-side half: the Txx reading and the x terms, with xTx
            // and yTx swapped in the a2 and a3 expressions.
            a1 = (DoubleComplexVector)(sData[Txx] - OCX[EDx]);
            a2 = a1 * (xTx * (DoubleComplexVector)OCX[EPxS] - 1.0) + xTx * (DoubleComplexVector)OCX[ETxx];
            a3 = a1 * (tp * (DoubleComplexVector)OCX[EPxS] - yTx) + tp * (DoubleComplexVector)OCX[ETxx];
            a4 = a2 / a3;
            donethis = notDoneTerms.Contains(enumLMy);
            if (donethis)
            {
                for (int i = 0; i < NPoints; i++)
                {
                    OCX[EPyL][i] = new FloatComplex(a4[i].Real, a4[i].Imag);
                }
                notDoneTerms.Remove(enumLMy);
            }

            a2 = -yTy * (DoubleComplexVector)sData[Tyx] * (DoubleComplexVector)OCX[ETxx];
            a4 = a2 / a3;
            donethis = notDoneTerms.Contains(enumyx);
            if (donethis)
            {
                for (int i = 0; i < NPoints; i++)
                {
                    OCX[ETyx][i] = new FloatComplex(a4[i].Real, a4[i].Imag);
                }
                notDoneTerms.Remove(enumyx);
                doneTerms.Add(enumyx);
            }
        }

        /// <summary>
        /// Writes the two isolation rows for one port pair from the DataOut vectors named for that
        /// pair, narrowing each point to FloatComplex.
        /// </summary>
        protected void PerformIsolationQuad(MTEnum.CalPortBit mPort)
        {
            // Must run before the reads below, because it sets the row indices EXxy and EXyx and
            // the DataOut names strX12 and strX21 that they use.
            init_Quad_Isol(mPort);

            DoubleComplexVector defcv1, defcv2;
            defcv1 = (DoubleComplexVector)DataOut(strX21);
            defcv2 = (DoubleComplexVector)DataOut(strX12);
            // Assumes both DataOut vectors hold at least NPoints entries.
            for (int i = 0; i < NPoints; i++)
            {
                OCX[EXyx][i] = new FloatComplex(defcv1[i].Real, defcv1[i].Imag);
                OCX[EXxy][i] = new FloatComplex(defcv2[i].Real, defcv2[i].Imag);
            }
        }

        /// <summary>
        /// Maps one port-pair bit to the isolation row indices and DataOut names. For example,
        /// portFive makes the X31 data go to row 20 and the X13 data go to row 22. Any other port
        /// value leaves the four fields as the last call set them.
        /// </summary>
        private void init_Quad_Isol(MTEnum.CalPortBit thisPort)
        {
            if (thisPort == MTEnum.CalPortBit.portThree)
            {
                EXxy = 11;
                EXyx = 5;
                strX12 = "X12";
                strX21 = "X21";
            }
            else if (thisPort == MTEnum.CalPortBit.portFive)
            {
                EXxy = 22;
                EXyx = 20;
                strX12 = "X13";
                strX21 = "X31";
            }
            else if (thisPort == MTEnum.CalPortBit.portNine)
            {
                EXxy = 34;
                EXyx = 37;
                strX12 = "X14";
                strX21 = "X41";
            }
            else if (thisPort == MTEnum.CalPortBit.portSix)
            {
                EXxy = 23;
                EXyx = 21;
                strX12 = "X23";
                strX21 = "X32";
            }
            else if (thisPort == MTEnum.CalPortBit.portTen)
            {
                EXxy = 35;
                EXyx = 38;
                strX12 = "X24";
                strX21 = "X42";
            }
            else if (thisPort == MTEnum.CalPortBit.portTwelve)
            {
                EXxy = 36;
                EXyx = 39;
                strX12 = "X34";
                strX21 = "X43";
            }

        }

        /// <summary>
        /// Forces calMethod to LRM, so the LRM test inside the TRL case always passes here. It then
        /// calibrates every pair key in myCalTypes and finishes with the fixed-index isolation
        /// copy. Any other ErrorModel does nothing after init_Quad and AdjustFreqNow.
        /// </summary>
        public void PerformCal_Part_1_old()
        {
            if (ChannelAccessPoint != null)
                myCalTypes = (Dictionary<CalPortBitField, MTEnum.CalType>)ChannelAccessPoint.TrCalibrator.CalLists;
            this.calMethod = MTEnum.CalMethod.LRM;

            int bpIndex = 0;
            // Runs on the current CalPort.Mask before the loop; each iteration then calls it again
            // for its own pair.
            init_Quad((MTEnum.CalPortBit)CalPort.Mask);
            this.AdjustFreqNow();
            // A BreakPoint of zero or below disables the second band for every pair.
            double bPoint2 = this.BreakPoint;
            switch (this.ErrorModel)
            {
                case MTEnum.CalType.TRL:
                case MTEnum.CalType.TRLQ:
                    // Without braces, this test guards only the reassignment of myCalPorts; the
                    // loop runs with whatever list myCalPorts already holds.
                    if (calMethod == MTEnum.CalMethod.LRM)
                        myCalPorts = new List<CalPortBitField>(myCalTypes.Keys);
                    // Each configured pair is calibrated for both bands with its isolation terms
                    // and is then removed from myThruPorts.
                    for (int i = 0; i < myCalPorts.Count; i++)
                    {
                        CalPort.Mask = (UInt16)myCalPorts[i];
                        init_Quad((MTEnum.CalPortBit)CalPort.Mask);
                        this.Perform_12TCal_ALRM_1(0, NPoints, 1);
                        PerformIsolationQuad((MTEnum.CalPortBit)CalPort.Mask);
                        // Here band 2 runs for each pair, from the breakpoint index to NPoints.
                        if (bPoint2 > 0)
                        {
                            // The index is found again for each pair, but bPoint2 is fixed, so
                            // each pair gets the same bpIndex.
                            bpIndex = findFreqIndex(bPoint2);

                            if (calMethod2 == MTEnum.CalMethod.LRM)
                                this.Perform_12TCal_ALRM_1(bpIndex, NPoints, 2);
                        }
                        myThruPorts.Remove((CalPortBitField)(MTEnum.CalPortBit)(int)CalPort.Mask);
                    }
                    // Runs after the loop and writes rows 5 and 11 from X21 and X12, which is the
                    // same mapping init_Quad_Isol uses for portThree.
                    PerformIsolation();
                    break;
            }
        }

        /// <summary>
        /// Runs the second ALRM stage for each configured pair with the same band split as part 1.
        /// It does not set calMethod, so the loop runs only if calMethod is already LRM. It does
        /// not touch myThruPorts.
        /// </summary>
        public void PerformCal_Part_2_old()
        {
            if (ChannelAccessPoint != null)
                myCalTypes = (Dictionary<CalPortBitField, MTEnum.CalType>)ChannelAccessPoint.TrCalibrator.CalLists;
            int bpIndex = 0;
            this.AdjustFreqNow();
            double bPoint2 = this.BreakPoint;
            switch (this.ErrorModel)
            {
                case MTEnum.CalType.TRL:
                case MTEnum.CalType.TRLQ:
                    // The braces put the whole loop under this test, unlike part 1.
                    if (calMethod == MTEnum.CalMethod.LRM)
                    {
                        myCalPorts = new List<CalPortBitField>(myCalTypes.Keys);
                        for (int i = 0; i < myCalPorts.Count; i++)
                        {
                            CalPort.Mask = (UInt16)myCalPorts[i];
                            init_Quad((MTEnum.CalPortBit)CalPort.Mask);
                            this.Perform_12TCal_ALRM_2(0, NPoints, 1);
                            PerformIsolationQuad((MTEnum.CalPortBit)CalPort.Mask);

                            // Band 2 starts at the breakpoint index and runs to NPoints, so it
                            // covers the top points that band 1 already processed.
                            if (bPoint2 > 0)
                            {
                                bpIndex = findFreqIndex(bPoint2);
                                if (calMethod2 == MTEnum.CalMethod.LRM)
                                    this.Perform_12TCal_ALRM_2(bpIndex, NPoints, 2);
                            }
                        }
                    }
                    break;
            }
            // Runs after the switch, so OCX is copied even when ErrorModel is neither TRL nor TRLQ
            // or no pair was calibrated.
            copyOCXtoMT();
        }

        /// <summary>
        /// Copies X21 into row 5 and X12 into row 11 with fixed indices, ignoring the EXxy and EXyx
        /// fields.
        /// </summary>
        protected void PerformIsolation()
        {
            int ii;
            DoubleComplexVector defcv1, defcv2;
            defcv1 = (DoubleComplexVector)this.DataOut("X21");
            defcv2 = (DoubleComplexVector)this.DataOut("X12");
            for (ii = 0; ii < this.NPoints; ii++)
            {
                OCX[5][ii] = new FloatComplex(defcv1[ii].Real, defcv1[ii].Imag);
                OCX[11][ii] = new FloatComplex(defcv2[ii].Real, defcv2[ii].Imag);
            }
        }

        /// <summary>
        /// Solves the twelve-term model point by point over [start, stop) and writes every term
        /// into OCX. Band 2 swaps in the LL* and RR* measurement indices, strDevice3 for the length
        /// and gamma model, and UseShort2. The x-side terms are written first because the
        /// load-match and transmission terms later in each iteration read them back from OCX.
        /// </summary>
        protected virtual void Perform_12TCal_LRM(int start, int stop, int band)
        {
            int ii;
            DoubleComplex GL, OG, alphaLength;
            string xxPortStr, yyPortStr;
            xxPortStr = xxport.ToString();
            yyPortStr = yyport.ToString();

            int Lz;
            int Lw;
            int Txx, Txy, Tyx, Tyy;
            int Axx, Ayy;
            double length;
            bool fUseShort;
            FloatComplexVector gammaCal;
            Lz = this.Lx;
            Lw = this.Ly;
            Txx = this.Txx;
            Txy = this.Txy;
            Tyx = this.Tyx;
            Tyy = this.Tyy;
            Axx = this.AxBx;
            Ayy = this.AyBy;
            length = this.GetCalStandardModelParam(this.strDevice1, "LENGTH");
            fUseShort = this.UseShort;
            gammaCal = base.GetCalStandardModel(this.strDevice1);
            // For band 2, every index and model source is replaced together; mixing band 1 and
            // band 2 indices would pair measurements from different standards.
            if (band == 2)
            {
                Lz = this.LLx;
                Lw = this.LLy;
                Txx = this.LLxx;
                Txy = this.LLxy;
                Tyx = this.LLyx;
                Tyy = this.LLyy;
                Axx = this.LLAxBx;
                Ayy = this.LLAyBy;
                length = this.GetCalStandardModelParam(this.strDevice3, "LENGTH");

                fUseShort = this.UseShort2;
                gammaCal = base.GetCalStandardModel(this.strDevice3);
            }
            // At the port-socket reference plane, K, OG and alphaLength are all set to one below;
            // otherwise they come from exponentials of gammaCal.
            double rFlag = 1.0;
            if (this.RefPlane == MTEnum.LRXRefPlaneLocation.portSocket)
            {
                rFlag = 1.0;
            }
            else
            {
                rFlag = 0.0;
            }
            // ATY stays all zeros, so every matrix entry built from ATY below is zero.
            DoubleVector zero = new DoubleVector((DoubleVector)new FloatVector(NPoints, 0));
            DoubleVector ones = new DoubleVector(NPoints, 1);
            DoubleComplexVector ATY = new DoubleComplexVector(zero, zero);
            DoubleComplexVector ATX = (DoubleComplexVector)(sData[Tyx] * sData[Ayy]);
            DoubleComplexVector BTY = (DoubleComplexVector)(sData[Txy] * sData[Axx]);
            DoubleComplexVector oneC = new DoubleComplexVector(ones, zero);
            DoubleComplexVector detAB = oneC - (DoubleComplexVector)(sData[Tyx] * sData[Txy] * sData[Ayy] * sData[Axx]);
            DoubleComplexVector AXX = ((DoubleComplexVector)sData[Txx] - (DoubleComplexVector)sData[Txy] * ATX) / detAB;
            DoubleComplexVector AYY = ((DoubleComplexVector)sData[Txy] - (DoubleComplexVector)sData[Txx] * BTY) / detAB;
            DoubleComplexVector BXX = ((DoubleComplexVector)sData[Tyx] - (DoubleComplexVector)sData[Tyy] * ATX) / detAB;
            DoubleComplexVector BYY = ((DoubleComplexVector)sData[Tyy] - (DoubleComplexVector)sData[Tyx] * BTY) / detAB;
            DoubleComplexVector xTx, yTy, gamma, TX;
            DoubleVector Beta;
            // The reflect standard is taken as a short or an open. This choice sets the model
            // names (S or O plus the port string), the Beta model, and the measured rows used as
            // gamma and TX.
            if (fUseShort == true)
            {
                xTx = (DoubleComplexVector)this.GetCalPhaseModel("S" + xxPortStr);
                yTy = (DoubleComplexVector)this.GetCalPhaseModel("S" + yyPortStr);
                Beta = this.GetCalBetaModel("S" + xxPortStr);
                gamma = (DoubleComplexVector)sData[this.Sx];
                TX = (DoubleComplexVector)sData[this.Sy];
            }
            else
            {
                xTx = (DoubleComplexVector)this.GetCalPhaseModel("O" + xxPortStr);
                yTy = (DoubleComplexVector)this.GetCalPhaseModel("O" + yyPortStr);
                Beta = this.GetCalBetaModel("O" + xxPortStr);
                gamma = (DoubleComplexVector)sData[this.Ox];
                TX = (DoubleComplexVector)sData[this.Oy];
            }
            DoubleComplex ktemp, expTemp, trlS11, trlS21, expTemp2;
            DoubleComplexMatrix T = new DoubleComplexMatrix(2, 2);
            DoubleComplexMatrix TA = new DoubleComplexMatrix(2, 2);
            DoubleComplexMatrix A = new DoubleComplexMatrix(2, 2);
            DoubleComplexMatrix MDet = new DoubleComplexMatrix(3, 3);
            DoubleComplexMatrix MDet2 = new DoubleComplexMatrix(3, 3);
            DoubleComplex K, E1X, E1Y, E2X, E2Y, E3X, E3Y, ktemp2;
            DoubleComplex one = new DoubleComplex(1, 0);
            // Each point is solved on its own; nothing carries between iterations except the
            // scratch matrices, whose entries are all overwritten.
            for (ii = start; ii < stop; ii++)
            {
                // A is built from the corrected vectors, with every entry divided by BXX, so a
                // zero BXX at a point gives a non-finite A.
                A[1, 0] = one / BXX[ii];
                A[0, 1] = AYY[ii] - AXX[ii] * BYY[ii] / BXX[ii];
                A[0, 0] = AXX[ii] / BXX[ii];
                A[1, 1] = -BYY[ii] / BXX[ii];
                E3X = A[1, 1] + A[1, 0] * (DoubleComplex)sData[Lw][ii];
                E3Y = A[0, 1] + A[0, 0] * (DoubleComplex)sData[Lw][ii];
                E1X = A[1, 1] + A[1, 0] * TX[ii];
                E1Y = A[0, 1] + A[0, 0] * TX[ii];
                // E3 values come from the line reading Lw and E1 values from the reflect reading
                // TX. These combine with the Lz reading and gamma into the ratio whose square root
                // is the reflect estimate.
                E2X = (E3X * E1Y - E3Y * E1X) * ((DoubleComplex)sData[Lz][ii] - gamma[ii]);
                E2Y = (E3Y - E3X * gamma[ii]) * (E1Y - E1X * (DoubleComplex)sData[Lz][ii]);
                // The square root leaves a sign ambiguity, which the test below settles against
                // the phase model.
                trlS11 = NMathFunctions.Sqrt(E2X / E2Y);
                // The propagation constant has a fixed real part of 0.01 and an imaginary part of
                // Beta at this point, and it scales with the LENGTH parameter.
                trlS21 = new DoubleComplex(0.01, Beta[ii]);
                // The estimate is rotated by the model phase (negated for a short) and by the line
                // delay. If the resulting angle is beyond ±π/2, the sign is flipped. For example,
                // an Arg of 2.0 rad exceeds 1.5708, so trlS11 becomes −trlS11.
                if (fUseShort == true)
                {
                    expTemp2 = -xTx[ii] * NMathFunctions.Exp(-trlS21 * length) * trlS11;
                    expTemp2 = NMathFunctions.Arg(expTemp2);
                    double expTemp3 = NMathFunctions.Abs(expTemp2);
                    if (expTemp3 > (Math.PI / 2))
                        trlS11 = -trlS11;
                }
                else
                {
                    expTemp2 = xTx[ii] * NMathFunctions.Exp(-trlS21 * length) * trlS11;
                    expTemp2 = NMathFunctions.Arg(expTemp2);
                    double expTemp3 = NMathFunctions.Abs(expTemp2);
                    if (expTemp3 > (Math.PI / 2))
                        trlS11 = -trlS11;
                }
                // T is normalised with T[0,0] set to 1. The other three entries are solved by
                // Cramer's rule: each is a determinant with one column replaced, divided by the
                // determinant of MDet.
                T[0, 0] = one;
                // expTemp here is the common denominator, and a zero value makes all three T
                // entries non-finite.
                MDet[0, 0] = one;
                MDet[0, 1] = -gamma[ii] * trlS11;
                MDet[0, 2] = -gamma[ii];
                MDet[1, 0] = E3X * ATY[ii];
                MDet[1, 1] = -E3Y;
                MDet[1, 2] = -E3Y * ATY[ii];
                MDet[2, 0] = E1X * trlS11;
                MDet[2, 1] = -E1Y;
                MDet[2, 2] = -E1Y * trlS11;
                expTemp = NMathFunctions.Determinant(MDet);
                MDet2[0, 0] = -trlS11;
                MDet2[0, 1] = -gamma[ii] * trlS11;
                MDet2[0, 2] = -gamma[ii];
                MDet2[1, 0] = -E3X;
                MDet2[1, 1] = -E3Y;
                MDet2[1, 2] = -E3Y * ATY[ii];
                MDet2[2, 0] = -E1X;
                MDet2[2, 1] = -E1Y;
                MDet2[2, 2] = -E1Y * trlS11;
                // MDet2 is partly overwritten between the three solves, so the order of the column
                // assignments matters.
                T[0, 1] = (NMathFunctions.Determinant(MDet2)) / expTemp;

                MDet2[0, 0] = one;
                MDet2[1, 0] = E3X * ATY[ii];
                MDet2[2, 0] = E1X * trlS11;
                MDet2[0, 1] = -trlS11;
                MDet2[1, 1] = -E3X;
                MDet2[2, 1] = -E1X;
                T[1, 0] = (NMathFunctions.Determinant(MDet2)) / expTemp;

                MDet2[0, 1] = -gamma[ii] * trlS11;
                MDet2[1, 1] = -E3Y;
                MDet2[2, 1] = -E1Y;
                MDet2[0, 2] = -trlS11;
                MDet2[1, 2] = -E3X;
                MDet2[2, 2] = -E1X;
                T[1, 1] = (NMathFunctions.Determinant(MDet2)) / expTemp;

                // rFlag is compared exactly, and it only ever holds 1.0 or 0.0.
                if (rFlag == 1.0)
                {
                    K = one;
                    OG = one;
                    alphaLength = one;
                }
                else
                {
                    GL = (DoubleComplex)gammaCal[ii];
                    K = NMathFunctions.Exp(GL);
                    OG = NMathFunctions.Exp(2 * GL);
                    alphaLength = NMathFunctions.Exp(-2 * GL);
                }
                // The x-side directivity, source match and tracking come from T alone. Source
                // match and tracking are scaled by K, which is 1 at the socket plane.
                ktemp = one / T[1, 1];
                expTemp = T[0, 0] - T[1, 0] * T[0, 1] / T[1, 1];
                E2X = T[0, 1] / T[1, 1];
                OCX[EDx][ii] = new FloatComplex(E2X.Real, E2X.Imag);
                E2X = -T[1, 0] / T[1, 1];
                E2X *= K;
                OCX[EPxS][ii] = new FloatComplex(E2X.Real, E2X.Imag);
                E2X = ktemp * expTemp;
                E2X *= K;
                OCX[ETxx][ii] = new FloatComplex(E2X.Real, E2X.Imag);


                // The y-side terms come from the product of A's inverse and T, normalised by
                // TA[1,0] instead of T[1,1].
                TA = this.myMatrixInverse(A);
                TA = NMathFunctions.Product(TA, T);
                ktemp2 = one / TA[1, 0];

                expTemp = TA[0, 1] - TA[0, 0] * TA[1, 1] / TA[1, 0];
                E2X = TA[0, 0] / TA[1, 0];
                OCX[EDy][ii] = new FloatComplex(E2X.Real, E2X.Imag);
                E2X = -TA[1, 1] / TA[1, 0];
                E2X *= K;
                OCX[EPyS][ii] = new FloatComplex(E2X.Real, E2X.Imag);
                E2X = expTemp * ktemp2;
                E2X *= K;
                OCX[ETyy][ii] = new FloatComplex(E2X.Real, E2X.Imag);

                // These pick the reflection and transmission readings used for the load-match and
                // transmission terms, with the RR* set used for band 2.
                int L = Rxx;
                int M = Rxy;
                int N = Ryx;
                int S = Ryy;
                if (band == 2)
                {
                    L = RRxx;
                    M = RRxy;
                    N = RRyx;
                    S = RRyy;
                }

                // The load-match terms are computed from the OCX values written just above, so
                // they use the single-precision copies. OCX[EPyL] uses the L reading with the
                // x-side terms, and OCX[EPxL] uses the S reading with the y-side terms.
                E2X = OG * (DoubleComplex)(sData[L][ii] - OCX[EDx][ii]) / (DoubleComplex)(OCX[ETxx][ii] + (sData[L][ii] - OCX[EDx][ii]) * OCX[EPxS][ii]);
                OCX[EPyL][ii] = new FloatComplex(E2X.Real, E2X.Imag);

                E2X = OG * (DoubleComplex)(sData[S][ii] - OCX[EDy][ii]) / (DoubleComplex)(OCX[ETyy][ii] + (sData[S][ii] - OCX[EDy][ii]) * OCX[EPyS][ii]);
                OCX[EPxL][ii] = new FloatComplex(E2X.Real, E2X.Imag);

                E2X = K * (DoubleComplex)sData[N][ii] * (oneC[ii] - (DoubleComplex)(OCX[EPxS][ii] * OCX[EPyL][ii]) * alphaLength);
                OCX[ETyx][ii] = new FloatComplex(E2X.Real, E2X.Imag);
                E2X = K * (DoubleComplex)sData[M][ii] * (oneC[ii] - (DoubleComplex)(OCX[EPxL][ii] * OCX[EPyS][ii]) * alphaLength);
                OCX[ETxy][ii] = new FloatComplex(E2X.Real, E2X.Imag);

            }
        }

        /// <summary>
        /// Runs stage 1 and then stage 2 of the ALRM solution over the same point range and band.
        /// </summary>
        protected virtual void Perform_12TCal_ALRM_2Stage(int start, int stop, int band)
        {
            this.Perform_12TCal_ALRM_1(start, stop, band);
            this.Perform_12TCal_ALRM_2(start, stop, band);
        }

    }
}
