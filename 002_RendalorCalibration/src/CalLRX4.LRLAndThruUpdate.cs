/*
 * Computes and refreshes the error terms of a two-port LRL calibration and its thru-update step,
 * storing every result in the shared OCX term vectors. Perform_12TCal_LRL reads raw thru, line and
 * reflect measurements from sData, solves each frequency point for directivity, source match,
 * tracking and load match, and writes them into OCX by index. PerformThruUpdate first reloads
 * stored terms and frequency data, then sends control to a thru routine chosen by ErrorModel, and
 * finally calls copyOCXtoMTQuad. The thru routines fill OCX through init_Quad and the doXxxThru
 * helpers, and they track solved terms in a list D so that missing transmission terms can be
 * derived from solved ones.
 */
using AC_MiddleTierPublic;
using CenterSpace.NMath.Core;
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.Utilities;

namespace Rendalor.Calibration
{
    internal partial class CalLRX4 : BaseCal
	{
        /// <summary>
        /// Runs the LRL solution for points start to stop-1 only, so several calls can split the
        /// sweep. Band 2 switches every measurement index, both standard lengths, the reflect type
        /// and the reference-plane model to the second set. dL is the delay difference between the
        /// two standards; its sign later picks the propagation root.
        /// </summary>
        protected virtual void Perform_12TCal_LRL(int start, int stop, int band)
        {
            var p1 = xxport.ToString();
            var p2 = yyport.ToString();

            int tmpTxx = Txx;
            int tmpTxy = Txy;
            int tmpTyx = Tyx;
            int tmpTyy = Tyy;
            int tmpAxBx = AxBx;
            int tmpAyBy = AyBy;

            int tmpLxx = Lxx;
            int tmpLxy = Lxy;
            int tmpLyx = Lyx;
            int tmpLyy = Lyy;
            int tmpLAxBx = LAxBx;
            int tmpLAyBy = LAyBy;
            double L1, L2;
            L1 = GetCalStandardModelParam(strDevice1, "LENGTH");
            L2 = GetCalStandardModelParam(strDevice2, "LENGTH");
            var Gam = GetCalStandardModel(strDevice1);
            bool useShort1 = UseShort;

            if (band == 2)
            {
                tmpTxx = LLxx;
                tmpTxy = LLxy;
                tmpTyx = LLyx;
                tmpTyy = LLyy;
                tmpAxBx = LLAxBx;
                tmpAyBy = LLAyBy;
                tmpLxx = LLLxx;
                tmpLxy = LLLxy;
                tmpLyx = LLLyx;
                tmpLyy = LLLyy;
                tmpLAxBx = LLLAxBx;
                tmpLAyBy = LLLAyBy;
                L1 = GetCalStandardModelParam(strDevice3, "LENGTH");
                L2 = GetCalStandardModelParam(strDevice4, "LENGTH");
                useShort1 = UseShort2;
                Gam = GetCalStandardModel(strDevice3);
            }
            double dL = (L2 - L1) / Light_Speed;
            double RefF = 1;
            // RefF is 1 only for the Port1Flange plane; any other plane makes the loop shift the
            // results by the Gam model.
            if (RefPlane == MTEnum.LRXRefPlaneLocation.Port1Flange) RefF = 1; else RefF = 0;
            var cZero = (DoubleVector)new FloatVector(NPoints, 0);
            var dOne = new DoubleVector(NPoints, 1);
            var C = new DoubleComplexVector(cZero, cZero);
            // AT..DT (thru) and ATi..DTi (line) take out the AxBx/AyBy terms in the form (Sxx -
            // Sxy*Syx*AyBy)/(1 - Sxy*Syx*AxBx*AyBy); a measured product near 1 makes PMinus near
            // zero and the results blow up.
            var P2XY = (DoubleComplexVector)(sData[tmpTyx] * sData[tmpAyBy]);
            var B = (DoubleComplexVector)(sData[tmpTxy] * sData[tmpAxBx]);
            var tCZero = new DoubleComplexVector(dOne, cZero);
            var PMinus = tCZero - (DoubleComplexVector)(sData[tmpTyx] * sData[tmpTxy] * sData[tmpAyBy] * sData[tmpAxBx]);
            var AT = ((DoubleComplexVector)sData[tmpTxx] - (DoubleComplexVector)sData[tmpTxy] * P2XY) / PMinus;
            var BT = ((DoubleComplexVector)sData[tmpTxy] - (DoubleComplexVector)sData[tmpTxx] * B) / PMinus;
            var CT = ((DoubleComplexVector)sData[tmpTyx] - (DoubleComplexVector)sData[tmpTyy] * P2XY) / PMinus;
            var DT = ((DoubleComplexVector)sData[tmpTyy] - (DoubleComplexVector)sData[tmpTyx] * B) / PMinus;

            P2XY = (DoubleComplexVector)(sData[tmpLyx] * sData[tmpLAyBy]);
            B = (DoubleComplexVector)(sData[tmpLxy] * sData[tmpLAxBx]);
            PMinus = tCZero - (DoubleComplexVector)(sData[tmpLyx] * sData[tmpLxy] * sData[tmpLAyBy] * sData[tmpLAxBx]);
            var ATi = ((DoubleComplexVector)sData[tmpLxx] - (DoubleComplexVector)sData[tmpLxy] * P2XY) / PMinus;
            var BTi = ((DoubleComplexVector)sData[tmpLxy] - (DoubleComplexVector)sData[tmpLxx] * B) / PMinus;
            var CTi = ((DoubleComplexVector)sData[tmpLyx] - (DoubleComplexVector)sData[tmpLyy] * P2XY) / PMinus;
            var DTi = ((DoubleComplexVector)sData[tmpLyy] - (DoubleComplexVector)sData[tmpLyx] * B) / PMinus;
            DoubleComplexVector Sij, Sii, Sjj, Tij;
            DoubleVector tpp;
            // The reflect model, its beta model and the measured reflect at x and y come from
            // short data when useShort1 is set, otherwise from open data; the sign test in the
            // loop follows the same choice.
            if (useShort1)
            {
                Sii = (DoubleComplexVector)GetCalPhaseModel("S" + p1);
                Sjj = (DoubleComplexVector)GetCalPhaseModel("S" + p2);
                tpp = GetCalBetaModel("S" + p1);
                Sij = (DoubleComplexVector)sData[Sx];
                Tij = (DoubleComplexVector)sData[Sy];
            }
            else
            {
                Sii = (DoubleComplexVector)GetCalPhaseModel("O" + p1);
                Sjj = (DoubleComplexVector)GetCalPhaseModel("O" + p2);
                tpp = GetCalBetaModel("O" + p1);
                Sij = (DoubleComplexVector)sData[Ox];
                Tij = (DoubleComplexVector)sData[Oy];
            }
            DoubleComplex temp1, temp2, temp3, temp4, SQR, R2, R3, R4, GG, U, V;
            var GDAPP = new DoubleComplexVector(NPoints);
            var GGGAPP = new DoubleComplexVector(NPoints);
            var AUTemp = new DoubleVector(NPoints);
            var cOne = new DoubleComplex(1, 0);
            var cTwo = new DoubleComplex(2, 0);
            var cFour = new DoubleComplex(4, 0);
            var Trash = new DoubleComplex();
            var TESTM = new DoubleComplexMatrix(2, 2);
            var TESTTM = new DoubleComplexMatrix(2, 2);
            var X = new DoubleComplexMatrix(2, 2);
            var TESTPHASES = new DoubleComplexMatrix(2, 2);
            var TESTINVPHASE = new DoubleComplexMatrix(2, 2);
            var TESTTET = new DoubleComplexMatrix(2, 2);
            var TESTEET = new DoubleComplexMatrix(2, 2);
            var TESTINVM = new DoubleComplexMatrix(2, 2);
                                       
            // Each point is solved alone; no value carries from one index to the next, apart from
            // the reused scratch matrices, which are fully overwritten.
            for (int i = start; i < stop; i++)
            {
                // R3*g^2 + R4*g + R2 = 0 is the line/thru eigenvalue equation, and the '+'
                // square-root root is taken first.
                R3 = BT[i] * CTi[i];
                R4 = DTi[i] * ATi[i] - CTi[i] * BTi[i] + AT[i] * DT[i] - CT[i] * BT[i];
                R4 = R4 - DTi[i] * AT[i] - DT[i] * ATi[i];
                R2 = CT[i] * BTi[i];
                GDAPP[i] = (-R4 + NMathFunctions.Sqrt((R4 * R4) - (cFour * R3) * R2)) / (cTwo * R3);
                GGGAPP[i] = -NMathFunctions.Log(GDAPP[i]);
                AUTemp[i] = dL * 2.0 * Math.PI * this.FreqAdj[i];
                // The phase of the propagation term must share the sign of 2*pi*f*dL. For example,
                // dL > 0 and Imag(GGGAPP) < 0 gives a negative product, so GGGAPP is negated and
                // the Exp below turns g into 1/g, the reciprocal root.
                if (AUTemp[i] * NMathFunctions.Imag(GGGAPP[i]) < 0)
                {
                    GGGAPP[i] = -GGGAPP[i];
                }
                GDAPP[i] = NMathFunctions.Exp(-GGGAPP[i]);
                temp1 = (ATi[i] - AT[i]) / (GDAPP[i] * CTi[i] - CT[i]);
                temp2 = AT[i] - temp1 * CT[i];
                temp3 = -BT[i] + temp1 * DT[i];
                // U and V are ratios from the thru and the measured reflect Tij; a zero
                // denominator here, e.g. GDAPP*BTi equal to BT, gives non-finite terms for this
                // point.
                U = (temp1 * Tij[i] + BT[i] - temp1 * DT[i]) / (Tij[i] - DT[i] + BT[i] * (DTi[i] - DT[i]) / (GDAPP[i] * BTi[i] - BT[i]));
                V = (DTi[i] - DT[i]) / (GDAPP[i] * BTi[i] - BT[i]);
                R3 = U * (-CT[i] + (-Sij[i] + AT[i]) * V);
                R2 = Sij[i] - AT[i] + temp1 * CT[i];
                // The square root leaves a sign open. It is settled by comparing against the
                // reflect model moved by exp(-GG*L1), where GG has a fixed real part of .01 and
                // imaginary part tpp.
                SQR = NMathFunctions.Sqrt(-R2 / R3);
                GG = new DoubleComplex(.01, tpp[i]);
                if (useShort1)
                {
                    // A short's reflection is near -1, so its model is negated; if the phase of
                    // the product is more than pi/2 away from zero, the wrong root was taken and
                    // SQR is flipped.
                    R4 = -Sii[i] * NMathFunctions.Exp(-GG * L1) * SQR;
                    R4 = NMathFunctions.Arg(R4);
                    var absR4 = NMathFunctions.Abs(R4);
                    if (absR4 > 1.57079632679490)
                    {
                        SQR = -SQR;
                    }
                }
                else
                {
                    R4 = Sii[i] * NMathFunctions.Exp(-GG * L1) * SQR;
                    R4 = NMathFunctions.Arg(R4);
                    var absR4 = NMathFunctions.Abs(R4);
                    if (absR4 > 1.57079632679490)
                    {
                        SQR = -SQR;
                    }
                }
                R2 = SQR * U;
                R3 = V * R2;
                R4 = -R2 * CT[i] + R3 * AT[i];
                GG = R2 * DT[i] - R3 * BT[i];
                // Every 2x2 matrix here is set only on its diagonal, so the products and inverses
                // act entry by entry; only the diagonal entries are read below.
                TESTM[0, 0] = 1;
                TESTM[1, 1] = R2;
                TESTTM[0, 0] = R4;
                TESTTM[1, 1] = temp3;
                TESTPHASES[0, 0] = R3;
                TESTPHASES[1, 1] = temp1;
                TESTINVPHASE[0, 0] = temp2;
                TESTINVPHASE[1, 1] = GG;
                TESTINVM = myMatrixInverse(TESTM);
                TESTTET = NMathFunctions.Product(TESTPHASES, TESTINVM);
                X = NMathFunctions.Product(TESTINVM, TESTINVPHASE);
                // Inverting TESTINVM gives back TESTM, so TESTEET becomes TESTTET*TESTM*X -
                // TESTTM.
                TESTEET = myMatrixInverse(TESTINVM);
                TESTEET = NMathFunctions.Product(TESTTET, TESTEET);
                TESTEET = NMathFunctions.Product(TESTEET, X);
                TESTEET = TESTEET - TESTTM;
                DoubleComplex tp1, tp2, tp3;
                // For a non-flange plane the terms are shifted by exp(Gam), exp(2*Gam) and
                // exp(-2*Gam); at the flange all three factors are 1 and nothing moves.
                if (RefF == 1)
                {
                    tp1 = cOne;
                    tp2 = cOne;
                    tp3 = cOne;
                }
                else
                {
                    temp4 = (DoubleComplex)Gam[i];
                    tp1 = NMathFunctions.Exp(temp4);
                    tp2 = NMathFunctions.Exp(2.0 * temp4);
                    tp3 = NMathFunctions.Exp(-2.0 * temp4);
                }
                // OCX stores FloatComplex, so every term is rounded to single precision here, and
                // the load-match and transmission steps below read back these rounded values.
                OCX[EDx][i] = new FloatComplex(X[0, 0].Real, X[0, 0].Imag);
                OCX[EDy][i] = new FloatComplex(X[1, 1].Real, X[1, 1].Imag);
                Trash = TESTTET[0, 0] * tp1;
                OCX[EPxS][i] = new FloatComplex(Trash.Real, Trash.Imag);
                Trash = TESTTET[1, 1] * tp1;
                OCX[EPyS][i] = new FloatComplex(Trash.Real, Trash.Imag);
                Trash = TESTINVM[0, 0] * TESTEET[0, 0] * tp1;
                OCX[ETxx][i] = new FloatComplex(Trash.Real, Trash.Imag);
                Trash = TESTINVM[1, 1] * TESTEET[1, 1] * tp1;
                OCX[ETyy][i] = new FloatComplex(Trash.Real, Trash.Imag);

                // Load match and transmission use a separate measurement set (R*, or RR* in band
                // 2); rewriting the tmp indices inside the loop does not touch AT..DT, which were
                // already computed.
                tmpTxx = Rxx;
                tmpTxy = Rxy;
                tmpTyx = Ryx;
                tmpTyy = Ryy;

                if (band == 2)
                {
                    tmpTxx = RRxx;
                    tmpTxy = RRxy;
                    tmpTyx = RRyx;
                    tmpTyy = RRyy;
                }
                // Load match for y is solved from the xx reading as tp2*(Sxx - EDx)/(ETxx + (Sxx -
                // EDx)*EPxS), and the yy reading gives load match for x. Both must be written
                // before the transmission terms, which read them.
                Trash = tp2 * (DoubleComplex)(sData[tmpTxx][i] - OCX[EDx][i]) /
                    (DoubleComplex)(OCX[ETxx][i] + (sData[tmpTxx][i] - OCX[EDx][i]) * OCX[EPxS][i]);

                OCX[EPyL][i] = new FloatComplex(Trash.Real, Trash.Imag);
                Trash = tp2 * (DoubleComplex)(sData[tmpTyy][i] - OCX[EDy][i]) /
                    (DoubleComplex)(OCX[ETyy][i] + (sData[tmpTyy][i] - OCX[EDy][i]) * OCX[EPyS][i]);

                OCX[EPxL][i] = new FloatComplex(Trash.Real, Trash.Imag);
                // Transmission is the measured through value scaled by (1 - source match *
                // opposite load match * tp3) and by tp1.
                Trash = tp1 * (DoubleComplex)sData[tmpTyx][i] *
                     (tCZero[i] - (DoubleComplex)(OCX[EPxS][i] * OCX[EPyL][i]) * tp3);

                OCX[ETyx][i] = new FloatComplex(Trash.Real, Trash.Imag);
                Trash = tp1 * (DoubleComplex)sData[tmpTxy][i] *
                     (tCZero[i] - (DoubleComplex)(OCX[EPxL][i] * OCX[EPyS][i]) * tp3);

                OCX[ETxy][i] = new FloatComplex(Trash.Real, Trash.Imag);
            }

        }

        /// <summary>
        /// Selects the calibration model; the setter accepts only the two T12 LRL models and the
        /// two TRM_T LRL models. The field is written before the check, and any other value then
        /// raises CalException.
        /// </summary>
        public override MTEnum.CalType ErrorModel
		{
			get
			{
				return m_errorModel;
			}
			set
			{
				m_errorModel = value;
				switch (value)
				{
					case MTEnum.CalType.T12_L_Quad_LRL:
			 		case MTEnum.CalType.T12_LL_Quad_LRL:
                        return;
			 		case MTEnum.CalType.TRM_T_Quad_LRL:
			 		case MTEnum.CalType.Bi_TRM_T_Quad_LRL:
                        return;
				}

				throw(new CalException("LRX does not support this Calibration Model"));
			}
		} // ErrorModel

        /// <summary>
        /// Loads the stored terms OC1..OC12 into their two-port error-term slots. With four ports,
        /// 28 further terms (OC13..OC40) are loaded in a fixed pairing that does not follow the
        /// numeric order.
        /// </summary>
        private void copyAllTermsIn()
        {
            copyTermIn("OC1", MTEnum.ErrorTerms.ExW1);
            copyTermIn("OC2", MTEnum.ErrorTerms.ExW2);
            copyTermIn("OC3", MTEnum.ErrorTerms.AxBx);
            copyTermIn("OC4", MTEnum.ErrorTerms.AyBy);
            copyTermIn("OC5", MTEnum.ErrorTerms.Lxx);
            copyTermIn("OC6", MTEnum.ErrorTerms.Lxy);
            copyTermIn("OC7", MTEnum.ErrorTerms.Lyx);
            copyTermIn("OC8", MTEnum.ErrorTerms.Lyy);
            copyTermIn("OC9", MTEnum.ErrorTerms.LAxBx);
            copyTermIn("OC10", MTEnum.ErrorTerms.LAyBy);

            copyTermIn("OC11", MTEnum.ErrorTerms.Sx);
            copyTermIn("OC12", MTEnum.ErrorTerms.Sy);

            // Get 16TERM terms
            if (NPorts == 4)
            {
                copyTermIn("OC13", MTEnum.ErrorTerms.Exz);
                copyTermIn("OC20", MTEnum.ErrorTerms.Ezx);
                copyTermIn("OC18", MTEnum.ErrorTerms.Exz2);
                copyTermIn("OC25", MTEnum.ErrorTerms.Ezx2);
                copyTermIn("OC34", MTEnum.ErrorTerms.Eyz2);
                copyTermIn("OC32", MTEnum.ErrorTerms.Eyz);
                copyTermIn("OC19", MTEnum.ErrorTerms.Ezy);
                copyTermIn("OC33", MTEnum.ErrorTerms.Ezy2);
                copyTermIn("OC16", MTEnum.ErrorTerms.Exy);
                copyTermIn("OC23", MTEnum.ErrorTerms.Eyx);
                copyTermIn("OC26", MTEnum.ErrorTerms.Eyx2);
                copyTermIn("OC35", MTEnum.ErrorTerms.Exy3);
                copyTermIn("OC17", MTEnum.ErrorTerms.Exx2);
                copyTermIn("OC24", MTEnum.ErrorTerms.Eyy2);
                copyTermIn("OC28", MTEnum.ErrorTerms.Exx3);
                copyTermIn("OC36", MTEnum.ErrorTerms.Eyy3);
                copyTermIn("OC14", MTEnum.ErrorTerms.Ezz);
                copyTermIn("OC21", MTEnum.ErrorTerms.Ezz2);
                copyTermIn("OC15", MTEnum.ErrorTerms.Exx);
                copyTermIn("OC22", MTEnum.ErrorTerms.Eyy);
                copyTermIn("OC30", MTEnum.ErrorTerms.Exx4);
                copyTermIn("OC37", MTEnum.ErrorTerms.Eyy4);
                copyTermIn("OC27", MTEnum.ErrorTerms.Exy2);
                copyTermIn("OC38", MTEnum.ErrorTerms.Exy4);
                copyTermIn("OC29", MTEnum.ErrorTerms.Eyx3);
                copyTermIn("OC39", MTEnum.ErrorTerms.Eyx4);
                copyTermIn("OC31", MTEnum.ErrorTerms.Sz);
                copyTermIn("OC40", MTEnum.ErrorTerms.Sz2);
            }
        }
        
        /// <summary>
        /// Runs the full thru update: stored terms and thru count are loaded first, the frequency
        /// axis is rebuilt if a channel is attached, then the routine for ErrorModel runs, and the
        /// results are copied out last.
        /// </summary>
        public override void PerformThruUpdate()
        {
            copyAllTermsIn();
            getThrus();
            if (this.ChannelAccessPoint != null)
            {
                // Builds the point frequencies by mapping each of the NPoints indexes into the
                // channel's frequency list, so FrequencyIndexes must hold at least NPoints
                // entries.
                var tpp2 = new List<double>(this.NPoints);
                for (int i = 0; i < this.NPoints; i++)
                {
                    tpp2.Add(this.ChannelAccessPoint.FrequencyList[this.ChannelAccessPoint.FrequencyIndexes[i]]);
                }
                // myCalTypes is refreshed only when a channel is attached; the per-port branches
                // below read its keys and otherwise use whatever it held before.
                myCalTypes = ChannelAccessPoint.TrCalibrator.CalLists;

                // This local reference plane comes from the channel and describes line geometry;
                // it is not the RefPlane member that Perform_12TCal_LRL tests.
                var RefPlane = this.ChannelAccessPoint.ReferencePlane;

                switch (RefPlane.LineType)
                {
                    case MTEnum.LineType.Microstrip:
                        MicroStripDataIn(MTEnum.LineTypeParameters.Dielectric, RefPlane.MicroStripParams.EffectiveDielectric);
                        MicroStripDataIn(MTEnum.LineTypeParameters.StripWidth, RefPlane.MicroStripParams.StripWidth);
                        MicroStripDataIn(MTEnum.LineTypeParameters.SubstrateDielectric, RefPlane.MicroStripParams.SubstrateDielectric);
                        MicroStripDataIn(MTEnum.LineTypeParameters.SubstrateThickness, RefPlane.MicroStripParams.SubstrateThickness);
                        MicroStripDataIn(MTEnum.LineTypeParameters.Impedance, RefPlane.MicroStripParams.Impedance);
                        // For microstrip and waveguide, the line parameters must be loaded before
                        // the adjust call, which rewrites tpp2 in place; the adjusted values then
                        // replace m_FreqAdjusted. Any other line type leaves the frequencies
                        // unchanged.
                        adjustMSFreq(tpp2);
                        for (int i = 0; i < this.NPoints; i++)
                            this.m_FreqAdjusted[i] = tpp2[i];
                        break;
                    case MTEnum.LineType.WaveGuide:
                        WaveGuideDataIn(MTEnum.LineTypeParameters.Dielectric, RefPlane.WaveGuideParams.Dielectric);
                        WaveGuideDataIn(MTEnum.LineTypeParameters.CutoffFrequency, RefPlane.WaveGuideParams.CutOffFrequency);
                        adjustWGFreq(tpp2);
                        for (int i = 0; i < this.NPoints; i++)
                            this.m_FreqAdjusted[i] = tpp2[i];
                        break;
                    default:
                        break;
                }
            }
            // ThruLength comes from the model of the "T12" standard and is set before any thru
            // routine runs.
            ThruLength= GetCalStandardModelParam("T12","LENGTH");
            if((ErrorModel == MTEnum.CalType.TRM_T_Quad_LRL)||(ErrorModel == MTEnum.CalType.Bi_TRM_T_Quad_LRL))
                Perform_12T_Quad_ThruUpdate();
            else if(ErrorModel == MTEnum.CalType.T12_LL_Quad_LRL)
            {
                // For the LL model each calibrated port set in myCalTypes is loaded into
                // CalPort.Mask and updated on its own; the routine called reads that mask.
                myCalPorts = new List<CalPortBitField>(myCalTypes.Keys);
                for(int i = 0; i < myCalPorts.Count; i++)
                {
                    CalPort.Mask = (ushort)myCalPorts[i];
                    Perform_12T_Quad_ThruUpdate_2port((MTEnum.CalPortBit)CalPort.Mask);
                }
            }
            else if(ErrorModel == MTEnum.CalType.TmFQ_LRL)
            {
                // For TmFQ_LRL each port set is handled by its own type: TmF or TmQ runs once, and
                // TmFQ_LRL runs both, TmF first.
                myCalPorts = new List<CalPortBitField>(myCalTypes.Keys);
                for(int i = 0; i < myCalPorts.Count; i++)
                {
                    CalPort.Mask = (ushort)myCalPorts[i];
					var calType = myCalTypes[myCalPorts[i]];
					if (calType == MTEnum.CalType.TmF)
						PerformTransFreqQuadThruUpdate(MTEnum.CalType.TmF);
					else if (calType == MTEnum.CalType.TmQ)
						PerformTransFreqQuadThruUpdate(MTEnum.CalType.TmQ);
					else if (calType == MTEnum.CalType.TmFQ_LRL)
					{
						PerformTransFreqQuadThruUpdate(MTEnum.CalType.TmF);
						PerformTransFreqQuadThruUpdate(MTEnum.CalType.TmQ);
					}
				}
			}
            else if (ErrorModel == MTEnum.CalType.T1P2P_SDL_LRL)
            {
                Perform1P2PThruUpdate(MTEnum.CalType.T1P2P_SDL_LRL);
            }
            else if (ErrorModel == MTEnum.CalType.T1P2P_SD_LRL)
            {
                Perform1P2PThruUpdate(MTEnum.CalType.T1P2P_SD_LRL);
            }
            else
                Perform_12T_Quad_ThruUpdate();

            // Runs after every branch, so OCX results always reach the quad term store.
            copyOCXtoMTQuad();
        }


        /// <summary>
        /// Updates the thru terms of every thru path, then derives the transmission terms no thru
        /// path measured. Caltermslist holds the terms still to find for CalPort.Mask, and D
        /// collects those already solved.
        /// </summary>
        protected void Perform_12T_Quad_ThruUpdate()
        {
            var cZero = new DoubleVector(NPoints, 0);

            var cOne = new DoubleVector(NPoints, 1);

            var CalMethod = MTEnum.CalMethod.Interpolative;
            List<MTEnum.ErrorTerms> Caltermslist = Load_Calc_Derive_Terms((MTEnum.CalPortBit)CalPort.Mask);
			List<MTEnum.ErrorTerms> D = new List<MTEnum.ErrorTerms>();


			int Nthrus = getThrus();
            for (int i = 0; i < Nthrus; i++)
            {
                MTEnum.CalPortBit j = getThrus(i);
                // Each thru has its own method. A complex thru model overrides every method except
                // SOL_R, and SOLT is the fallback for any method not named.
                CalMethod = myCalMethods[(CalPortBitField)j];
                init_Quad(j);
                bool bComplexModelThru = GetCalStandardModelComplexThru(strPort);
                if (bComplexModelThru && CalMethod != MTEnum.CalMethod.SOL_R)
                {
                    doComplexModelThru(Caltermslist, D);
                    continue;
                }
                
                switch (CalMethod)
                {
                    case MTEnum.CalMethod.SOL_R:
						doSOLRThru(Caltermslist, D, j);
						break;
                    case MTEnum.CalMethod.SOLT:
                        doSOLTThru(Caltermslist, D, j);
                        break;
                    default:
                        doSOLTThru(Caltermslist, D, j);
                        break;
                }
            }
            // The loops iterate over copies because solved terms are removed from Caltermslist
            // during the pass.
            var tCaltermslist = new List<MTEnum.ErrorTerms>(Caltermslist);
            var tD = new List<MTEnum.ErrorTerms>(D);
            for (int ia = 0; ia < tCaltermslist.Count; ia++)
            {
                var Trash = new DoubleComplexVector(NPoints);
                var thisterm = tCaltermslist[ia];
                init_Quad_T1(thisterm);
                // A missing x-y transmission is derived as ETxc*ETcy/ETcc once both partial terms
                // are solved. init_Quad_T1 is tried first and init_Quad_T2 gives a second index
                // mapping when the first fails.
                if ((tD.Contains(get_T_Term(ETxc))) && (tD.Contains(get_T_Term(ETcy))))
                {
                    Trash = (DoubleComplexVector)(OCX[ETxc] * OCX[ETcy] / OCX[ETcc]);
                    for (int i = 0; i < NPoints; i++)
                        OCX[ETxy][i] = new FloatComplex(Trash[i].Real, Trash[i].Imag);
                    Caltermslist.Remove(thisterm);
                    D.Add(thisterm);
                    continue;
                }
                else
                {
                    init_Quad_T2(thisterm);
                    // This first pass checks tD, the set solved before the pass, so a term derived
                    // here cannot yet feed another term in the same pass.
                    if ((tD.Contains(get_T_Term(ETxc))) && (tD.Contains(get_T_Term(ETcy))))
                    {
                        Trash = (DoubleComplexVector)(OCX[ETxc] * OCX[ETcy] / OCX[ETcc]);
                        for (int i = 0; i < NPoints; i++)
                            OCX[ETxy][i] = new FloatComplex(Trash[i].Real, Trash[i].Imag);
                        Caltermslist.Remove(thisterm);
                        D.Add(thisterm);
                    }
                }
            }
            // The second pass checks the live D, so terms derived in the first pass, and earlier
            // in this pass, can complete chains the first pass could not.
            tCaltermslist = new List<MTEnum.ErrorTerms>(Caltermslist);
            for (int ia = 0; ia < tCaltermslist.Count; ia++)
            {
                var Trash = new DoubleComplexVector(NPoints);
                var thisterm = tCaltermslist[ia];
                init_Quad_T1(thisterm);
                if ((D.Contains(get_T_Term(ETxc))) && (D.Contains(get_T_Term(ETcy))))
                {
                    Trash = (DoubleComplexVector)(OCX[ETxc] * OCX[ETcy] / OCX[ETcc]);
                    for (int i = 0; i < NPoints; i++)
                        OCX[ETxy][i] = new FloatComplex(Trash[i].Real, Trash[i].Imag);
                    Caltermslist.Remove(thisterm);
                    D.Add(thisterm);
                    continue;
                }
                else
                {
                    init_Quad_T2(thisterm);
                    if ((D.Contains(get_T_Term(ETxc))) && (D.Contains(get_T_Term(ETcy))))
                    {
                        Trash = (DoubleComplexVector)(OCX[ETxc] * OCX[ETcy] / OCX[ETcc]);
                        for (int i = 0; i < NPoints; i++)
                            OCX[ETxy][i] = new FloatComplex(Trash[i].Real, Trash[i].Imag);
                        Caltermslist.Remove(thisterm);
                        D.Add(thisterm);
                    }
                }
            }
        }

        /// <summary>
        /// Updates a single port pair: terms to find come from CalPort.Mask, the complex thru model
        /// returns early, and otherwise SOLT is used; no derivation passes follow.
        /// </summary>
        private void Perform_12T_Quad_ThruUpdate_2port(MTEnum.CalPortBit thisPort)
        {
            var cZero = new DoubleVector(NPoints, 0);

            var cOne = new DoubleVector(NPoints, 1);
            List<MTEnum.ErrorTerms> Caltermslist = Load_Calc_Derive_Terms((MTEnum.CalPortBit)CalPort.Mask);
            List<MTEnum.ErrorTerms> D = new List<MTEnum.ErrorTerms>();

            init_Quad(thisPort);
            bool bComplexModelThru = GetCalStandardModelComplexThru(strPort);

            if (bComplexModelThru)
            {
                doComplexModelThru(Caltermslist, D);
                return;
            }
            doSOLTThru(Caltermslist, D, thisPort);
        }
    }
}
