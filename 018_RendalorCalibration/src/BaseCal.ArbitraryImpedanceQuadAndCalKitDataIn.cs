/*
 * Corrects measured S-parameters for ports terminated in arbitrary complex impedances, and takes
 * in cal kit, line type and connector settings for the calibration standard models. Each transform
 * visits every frequency index from srtindex up to srtindex + npoints and builds a reflection
 * matrix and a diagonal error matrix from the per-port impedances and the reference impedance. It
 * then rewrites each point in place as inv(E)·(S − Γ)·inv(I − Γ·S)·E. The three-port version reads
 * and writes the Sxxp…Szzp arrays, and the four-port version reads and writes sixteen outputBuff
 * tables. The data-entry methods switch on an enum and forward the value to a model parameter
 * setter or a line-type field, so each call changes one named setting.
 */
using System;
using System.Collections.Generic;

using CenterSpace.NMath.Core;
using CenterSpace.NMath.Analysis;
using CenterSpace.NMath.Matrix;

using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace Rendalor.Calibration {
    public partial class BaseCal {
        //#####################################
        //
        // Arbitrary Impedance Bits
        //
        //#####################################

        public void ArbitraryImpedanceTransform_q3(ISparamDataCollection outputBuff, int srtindex, int npoints) {
            // Any failure inside the try, such as an empty key list, an index out of range or an
            // inverse that cannot be formed, is replaced by a CalException with a fixed message,
            // so the original exception type and stack are not passed to the caller.
            try {
                // Copies the keys so the first one can be picked by index. If myCalTypes is empty,
                // CalPorts[0] throws and the caller sees the CalException below.
                List<CalPort> CalPorts = new List<CalPort>(myCalTypes.Keys);
                CalPort = CalPorts[0];              // assumes the calibration type is for 3 ports
                // Runs once per call, before the frequency loop, and after CalPort has been
                // assigned, so it works on the port chosen on the previous line.
                init_Quad_ArbImp(CalPort);

                // The end index is exclusive. With srtindex = 10 and npoints = 5, the loop handles
                // indices 10 to 14. With npoints = 0 nothing is changed.
                int s1 = srtindex + npoints;
                int Nports = NPorts;                // most likely 3

                // The matrices are allocated once and reused for every frequency. Only their
                // diagonals, or every entry, are written per point, so gammaMatrix and errorMatrix
                // keep their constructed off-diagonal values for the whole run.
                DoubleComplexMatrix x_unknown = new DoubleComplexMatrix(3, 3);
                DoubleComplexMatrix errorMatrix = new DoubleComplexMatrix(3, 3);
                DoubleComplexMatrix gammaMatrix = new DoubleComplexMatrix(3, 3);
                DoubleComplexMatrix parethesis_3 = new DoubleComplexMatrix(3, 3);
                DoubleComplexMatrix parethesis_2Prime = new DoubleComplexMatrix(3, 3);
                DoubleComplexMatrix parethesis_3Temp = new DoubleComplexMatrix(3, 3);
                DoubleComplexMatrix identity = new DoubleComplexMatrix(3, 3);
                DoubleComplex calZ = new DoubleComplex(RefImpedance, RefReactance);

                identity[0, 0] = 1;
                identity[1, 1] = 1;
                identity[2, 2] = 1;

                // Each pass is independent of the others: it reads the nine values at index i,
                // transforms them and writes the results back to the same index.
                for (int i = srtindex; i < s1; i++) {                           // this is the frequency loop start
                    int k = m_freqMap[i];

                    // The measured point is loaded in row-major order, so row r and column c of
                    // x_unknown hold S(r+1, c+1). The write-back below uses the same mapping, so
                    // the arrays are overwritten in place.
                    x_unknown[0, 0] = Sxxp[i];          // S(1,1)
                    x_unknown[0, 1] = Sxyp[i];          // S(1,2)
                    x_unknown[0, 2] = Sxzp[i];          // S(1,3)
                    x_unknown[1, 0] = Syxp[i];          // S(2,1)
                    x_unknown[1, 1] = Syyp[i];          // S(2,2)
                    x_unknown[1, 2] = Syzp[i];          // S(2,3)
                    x_unknown[2, 0] = Szxp[i];          // S(3,1)
                    x_unknown[2, 1] = Szyp[i];          // S(3,2)
                    x_unknown[2, 2] = Szzp[i];          // S(3,3)

                    //Calculate the gamma matrix from input arb impedance and Z0.
                    gammaMatrix[0, 0] = (m_ArbitraryImpedance[arb1] - calZ) / (m_ArbitraryImpedance[arb1] + calZ);
                    // The diagonal reflection coefficients are (Zarb − Z0) / (Zarb + Z0). For
                    // example, Zarb = 75 and Z0 = 50 give 25 / 125 = 0.2, and Zarb = Z0 gives 0.
                    gammaMatrix[1, 1] = (m_ArbitraryImpedance[arb2] - calZ) / (m_ArbitraryImpedance[arb2] + calZ);
                    gammaMatrix[2, 2] = (m_ArbitraryImpedance[arb3] - calZ) / (m_ArbitraryImpedance[arb3] + calZ);

                    // Each diagonal term is sqrt(Re Z0 / Re Zarb) · |Zarb / Z0| · 2·Z0 / (Zarb +
                    // Z0). For Zarb = 75 and Z0 = 50 this is 0.8165 · 1.5 · 0.8 ≈ 0.980. For Zarb
                    // = Z0 it is exactly 1, so with Γ = 0 the whole transform returns the measured
                    // matrix unchanged.
                    errorMatrix[0, 0] = NMathFunctions.Sqrt(calZ.Real / m_ArbitraryImpedance[arb1].Real) * NMathFunctions.Abs(m_ArbitraryImpedance[arb1] / calZ) * 2 * calZ / (m_ArbitraryImpedance[arb1] + calZ);
                    errorMatrix[1, 1] = NMathFunctions.Sqrt(calZ.Real / m_ArbitraryImpedance[arb2].Real) * NMathFunctions.Abs(m_ArbitraryImpedance[arb2] / calZ) * 2 * calZ / (m_ArbitraryImpedance[arb2] + calZ);
                    errorMatrix[2, 2] = NMathFunctions.Sqrt(calZ.Real / m_ArbitraryImpedance[arb3].Real) * NMathFunctions.Abs(m_ArbitraryImpedance[arb3] / calZ) * 2 * calZ / (m_ArbitraryImpedance[arb3] + calZ);

                    //Calculate the correct S11' from SOLT mm using New S-Parameter Equations and Complete Assessment of All Uncertainties in VNA Calibrations, Wittwer C. R. 1996.
                    parethesis_2Prime = myMatrixInverse(errorMatrix);
                    // Forms inv(E)·(S − Γ). Matrix products do not commute, so the left factor
                    // must stay on the left.
                    parethesis_2Prime = NMathFunctions.Product(parethesis_2Prime, (x_unknown - gammaMatrix));
                    // Forms (I − Γ·S) with Γ on the left. Swapping it to S·Γ would give a
                    // different matrix whenever the port impedances differ.
                    parethesis_3 = (identity - NMathFunctions.Product(gammaMatrix, x_unknown));
                    // Forms inv(I − Γ·S)·E. This is the right-hand half of the full product, kept
                    // separate so the final step is a single multiply.
                    parethesis_3Temp = NMathFunctions.Product(myMatrixInverse(parethesis_3), errorMatrix);
                    // Completes inv(E)·(S − Γ)·inv(I − Γ·S)·E. The result replaces the measured
                    // point.
                    parethesis_2Prime = NMathFunctions.Product(parethesis_2Prime, parethesis_3Temp);

                    // The double-precision result is narrowed to FloatComplex, because the stored
                    // arrays hold single precision. Each written value loses precision compared
                    // with the matrix entry.
                    Sxxp[i] = new FloatComplex(parethesis_2Prime[0, 0].Real, parethesis_2Prime[0, 0].Imag);
                    Sxyp[i] = new FloatComplex(parethesis_2Prime[0, 1].Real, parethesis_2Prime[0, 1].Imag);
                    Sxzp[i] = new FloatComplex(parethesis_2Prime[0, 2].Real, parethesis_2Prime[0, 2].Imag);
                    Syxp[i] = new FloatComplex(parethesis_2Prime[1, 0].Real, parethesis_2Prime[1, 0].Imag);
                    Syyp[i] = new FloatComplex(parethesis_2Prime[1, 1].Real, parethesis_2Prime[1, 1].Imag);
                    Syzp[i] = new FloatComplex(parethesis_2Prime[1, 2].Real, parethesis_2Prime[1, 2].Imag);
                    Szxp[i] = new FloatComplex(parethesis_2Prime[2, 0].Real, parethesis_2Prime[2, 0].Imag);
                    Szyp[i] = new FloatComplex(parethesis_2Prime[2, 1].Real, parethesis_2Prime[2, 1].Imag);
                    Szzp[i] = new FloatComplex(parethesis_2Prime[2, 2].Real, parethesis_2Prime[2, 2].Imag);
                }
            } catch {
                // The message names ArbitraryImpedanceTransform without a suffix, so the three-
                // and four-port versions report the same text.
                throw new CalException("BaseCal.ArbitraryImpedanceTransform: Processing Error");
            }
        }

        /// <summary>
        /// Applies the same arbitrary-impedance correction to a four-port measurement whose sixteen
        /// S-parameters live in outputBuff tables keyed by SparamTableEnum. Unlike the three-port
        /// version it does not pick a CalPort or call init_Quad_ArbImp, and it uses arb1 to arb4 as
        /// they stand when the call is made. Each frequency point in the half-open range from
        /// srtindex is read from the tables, transformed as inv(E)·(S − Γ)·inv(I − Γ·S)·E, and
        /// written back to the same table entries at that index.
        /// </summary>
        public void ArbitraryImpedanceTransform_q4(ISparamDataCollection outputBuff, int srtindex, int npoints) {
            try {
                // Fixes every matrix at 4×4, so the table layout below must supply exactly sixteen
                // entries, one per row and column position.
                int Nsoltstep = 4;                  // always 4
                int s1 = srtindex + npoints;
                int Nports = NPorts;                // most likely 4
                DoubleComplexMatrix x_unknown = new DoubleComplexMatrix(Nsoltstep, Nsoltstep);
                DoubleComplexMatrix errorMatrix = new DoubleComplexMatrix(Nsoltstep, Nsoltstep);
                DoubleComplexMatrix gammaMatrix = new DoubleComplexMatrix(Nsoltstep, Nsoltstep);
                DoubleComplexMatrix parethesis_3 = new DoubleComplexMatrix(Nsoltstep, Nsoltstep);
                DoubleComplexMatrix parethesis_2Prime = new DoubleComplexMatrix(Nsoltstep, Nsoltstep);
                DoubleComplexMatrix parethesis_3Temp = new DoubleComplexMatrix(Nsoltstep, Nsoltstep);
                DoubleComplexMatrix identity = new DoubleComplexMatrix(Nsoltstep, Nsoltstep);
                DoubleComplex calZ = new DoubleComplex(RefImpedance, RefReactance);

                // All four diagonal entries are set to make the identity used in (I − Γ·S).
                identity[0, 0] = 1;
                identity[1, 1] = 1;
                identity[2, 2] = 1;
                identity[3, 3] = 1;

                // The end index is exclusive: srtindex = 0 and npoints = 3 give indices 0, 1 and
                // 2. Each index is transformed on its own, with no carry-over between points.
                for (int i = srtindex; i < s1; i++) {           // this is the frequency loop start
                    int k = m_freqMap[i];

                    //
                    //      EX12   ED3     ET14  44
                    //      ET31   ET32    ET41  45
                    //      ET24   ET42    ET34  46
                    //      47     48      49    50
                    //

                    x_unknown[0, 0] = outputBuff[SparamTableEnum.EX12].DataBuffer[i];
                    // Row and column positions follow the table grid drawn above. The same grid is
                    // used for the write-back, so each table entry is replaced by the transformed
                    // value at its own matrix position.
                    x_unknown[0, 1] = outputBuff[SparamTableEnum.ED3].DataBuffer[i];
                    x_unknown[0, 2] = outputBuff[SparamTableEnum.ET14].DataBuffer[i];
                    x_unknown[0, 3] = outputBuff[SparamTableEnum._44].DataBuffer[i];
                    x_unknown[1, 0] = outputBuff[SparamTableEnum.ET31].DataBuffer[i];
                    x_unknown[1, 1] = outputBuff[SparamTableEnum.ET32].DataBuffer[i];
                    x_unknown[1, 2] = outputBuff[SparamTableEnum.ET41].DataBuffer[i];
                    x_unknown[1, 3] = outputBuff[SparamTableEnum._45].DataBuffer[i];
                    x_unknown[2, 0] = outputBuff[SparamTableEnum.ET24].DataBuffer[i];
                    x_unknown[2, 1] = outputBuff[SparamTableEnum.ET42].DataBuffer[i];
                    x_unknown[2, 2] = outputBuff[SparamTableEnum.ET34].DataBuffer[i];
                    x_unknown[2, 3] = outputBuff[SparamTableEnum._46].DataBuffer[i];
                    x_unknown[3, 0] = outputBuff[SparamTableEnum._47].DataBuffer[i];
                    x_unknown[3, 1] = outputBuff[SparamTableEnum._48].DataBuffer[i];
                    x_unknown[3, 2] = outputBuff[SparamTableEnum._49].DataBuffer[i];
                    x_unknown[3, 3] = outputBuff[SparamTableEnum._50].DataBuffer[i];

                    //Calculate the gamma matrix from input arb impedance and Z0.
                    gammaMatrix[0, 0] = (m_ArbitraryImpedance[arb1] - calZ) / (m_ArbitraryImpedance[arb1] + calZ);
                    // The reflection coefficient for each port is (Zarb − Z0) / (Zarb + Z0),
                    // placed on the diagonal only. A port whose impedance equals the reference
                    // contributes 0 and leaves its row and column of S uncorrected by Γ.
                    gammaMatrix[1, 1] = (m_ArbitraryImpedance[arb2] - calZ) / (m_ArbitraryImpedance[arb2] + calZ);
                    gammaMatrix[2, 2] = (m_ArbitraryImpedance[arb3] - calZ) / (m_ArbitraryImpedance[arb3] + calZ);
                    gammaMatrix[3, 3] = (m_ArbitraryImpedance[arb4] - calZ) / (m_ArbitraryImpedance[arb4] + calZ);

                    // Diagonal error terms use the same expression as the three-port case. For
                    // Zarb = 75 and Z0 = 50 each term is about 0.980, and for Zarb = Z0 it is 1.
                    errorMatrix[0, 0] = NMathFunctions.Sqrt(calZ.Real / m_ArbitraryImpedance[arb1].Real) * NMathFunctions.Abs(m_ArbitraryImpedance[arb1] / calZ) * 2 * calZ / (m_ArbitraryImpedance[arb1] + calZ);
                    errorMatrix[1, 1] = NMathFunctions.Sqrt(calZ.Real / m_ArbitraryImpedance[arb2].Real) * NMathFunctions.Abs(m_ArbitraryImpedance[arb2] / calZ) * 2 * calZ / (m_ArbitraryImpedance[arb2] + calZ);
                    errorMatrix[2, 2] = NMathFunctions.Sqrt(calZ.Real / m_ArbitraryImpedance[arb3].Real) * NMathFunctions.Abs(m_ArbitraryImpedance[arb3] / calZ) * 2 * calZ / (m_ArbitraryImpedance[arb3] + calZ);
                    errorMatrix[3, 3] = NMathFunctions.Sqrt(calZ.Real / m_ArbitraryImpedance[arb4].Real) * NMathFunctions.Abs(m_ArbitraryImpedance[arb4] / calZ) * 2 * calZ / (m_ArbitraryImpedance[arb4] + calZ);

                    //Calculate the correct S11' from SOLT mm using New S-Parameter Equations and Complete Assessment of All Uncertainties in VNA Calibrations, Wittwer C. R. 1996.
                    parethesis_2Prime = myMatrixInverse(errorMatrix);
                    // The left factor inv(E)·(S − Γ) must be computed before the right factor is
                    // applied. The same order as the three-port version gives the same result
                    // structure.
                    parethesis_2Prime = NMathFunctions.Product(parethesis_2Prime, (x_unknown - gammaMatrix));
                    parethesis_3 = (identity - NMathFunctions.Product(gammaMatrix, x_unknown));
                    parethesis_3Temp = NMathFunctions.Product(myMatrixInverse(parethesis_3), errorMatrix);
                    parethesis_2Prime = NMathFunctions.Product(parethesis_2Prime, parethesis_3Temp);

                    //
                    //      EX12   ED3     ET14  44
                    //      ET31   ET32    ET41  45
                    //      ET24   ET42    ET34  46
                    //      47     48      49    50
                    //

                    outputBuff[SparamTableEnum.EX12].DataBuffer[i] = new FloatComplex(parethesis_2Prime[0, 0].Real, parethesis_2Prime[0, 0].Imag);
                    // Results are narrowed to single precision as they are stored back into the
                    // same DataBuffer index they were read from.
                    outputBuff[SparamTableEnum.ED3].DataBuffer[i] = new FloatComplex(parethesis_2Prime[0, 1].Real, parethesis_2Prime[0, 1].Imag);
                    outputBuff[SparamTableEnum.ET14].DataBuffer[i] = new FloatComplex(parethesis_2Prime[0, 2].Real, parethesis_2Prime[0, 2].Imag);
                    outputBuff[SparamTableEnum._44].DataBuffer[i] = new FloatComplex(parethesis_2Prime[0, 3].Real, parethesis_2Prime[0, 3].Imag);
                    outputBuff[SparamTableEnum.ET31].DataBuffer[i] = new FloatComplex(parethesis_2Prime[1, 0].Real, parethesis_2Prime[1, 0].Imag);
                    outputBuff[SparamTableEnum.ET32].DataBuffer[i] = new FloatComplex(parethesis_2Prime[1, 1].Real, parethesis_2Prime[1, 1].Imag);
                    outputBuff[SparamTableEnum.ET41].DataBuffer[i] = new FloatComplex(parethesis_2Prime[1, 2].Real, parethesis_2Prime[1, 2].Imag);
                    outputBuff[SparamTableEnum._45].DataBuffer[i] = new FloatComplex(parethesis_2Prime[1, 3].Real, parethesis_2Prime[1, 3].Imag);
                    outputBuff[SparamTableEnum.ET24].DataBuffer[i] = new FloatComplex(parethesis_2Prime[2, 0].Real, parethesis_2Prime[2, 0].Imag);
                    outputBuff[SparamTableEnum.ET42].DataBuffer[i] = new FloatComplex(parethesis_2Prime[2, 1].Real, parethesis_2Prime[2, 1].Imag);
                    outputBuff[SparamTableEnum.ET34].DataBuffer[i] = new FloatComplex(parethesis_2Prime[2, 2].Real, parethesis_2Prime[2, 2].Imag);
                    outputBuff[SparamTableEnum._46].DataBuffer[i] = new FloatComplex(parethesis_2Prime[2, 3].Real, parethesis_2Prime[2, 3].Imag);
                    outputBuff[SparamTableEnum._47].DataBuffer[i] = new FloatComplex(parethesis_2Prime[3, 0].Real, parethesis_2Prime[3, 0].Imag);
                    outputBuff[SparamTableEnum._48].DataBuffer[i] = new FloatComplex(parethesis_2Prime[3, 1].Real, parethesis_2Prime[3, 1].Imag);
                    outputBuff[SparamTableEnum._49].DataBuffer[i] = new FloatComplex(parethesis_2Prime[3, 2].Real, parethesis_2Prime[3, 2].Imag);
                    outputBuff[SparamTableEnum._50].DataBuffer[i] = new FloatComplex(parethesis_2Prime[3, 3].Real, parethesis_2Prime[3, 3].Imag);
                }
            } catch {
                // Any failure inside the loop, including an inverse that cannot be formed at one
                // frequency, aborts the whole call. Points already written before the failure keep
                // their new values.
                throw new CalException("BaseCal.ArbitraryImpedanceTransform: Processing Error");
            }
        }

        //##################################
        //
        // Cal Kit Data Generator
        //
        //#####################################


        public void CalKitDataIn(LineType myLineType, LineTypeParameters myParam, double myVal) {

            // Exceptions from the forwarded helpers are replaced by a CalException. The switch
            // itself only routes the call.
            try {
                // Only Waveguide and Microstrip forward the value to a helper. Any LineType not
                // handled by a case leaves all settings as they were.
                switch (myLineType) {
                    case LineType.Coax:
                        {
                            break;
                        }
                    case LineType.Waveguide:
                        {
                            WaveGuideDataIn(myParam, myVal);
                            break;
                        }
                    case LineType.Microstrip:
                        {
                            MicroStripDataIn(myParam, myVal);
                            break;
                        }
                    case LineType.Single:
                        {
                            break;
                        }
                    case LineType.Multiport:
                        {
                            break;
                        }
                }
            } catch {
                throw new CalException("BaseCal.CalKitDataIn: Problem passing in LineType data");
            }
        }

        public void AssurParamIn(AssuranceEnum myAssurParam, CalPort myPort, double myVal) {

            try {
                switch (myAssurParam) {
                    case AssuranceEnum.VectorGeneratorPorts:
                        {
                            break;
                        }
                    case AssuranceEnum.VectorReceiverPorts:
                        {
                            break;
                        }
                    case AssuranceEnum.VectorMeasurementPorts:
                        {
                            break;
                        }
                    case AssuranceEnum.BandUnknownPorts:
                        {
                            break;
                        }
                    case AssuranceEnum.BandKnownPorts:
                        {
                            break;
                        }
                }
            } catch {
                throw new CalException("BaseCal.CalKitDataIn: Problem passing in Assurance data");
            }
        }

        /// <summary>
        /// Sets the same "CoaxTwoPointFourV" flag on every model in m_ModelHashTable: 1 when dj is
        /// S4_ON_3_4 and 0 for any other connector id. Each call overwrites the flag for all models
        /// at once, so the last call decides the value for every standard, and an empty model table
        /// leaves nothing set.
        /// </summary>
        public void CalKitConnectorIn(CalPort calPort, CalKitConst.SOLXConnectorId dj) {
            try {
                if (dj == CalKitConst.SOLXConnectorId.S4_ON_3_4) {
                    foreach (string tTemp in m_ModelHashTable.Keys) {
                        SetCalStandardModelParam(tTemp, "CoaxTwoPointFourV", 1);
                    }
                } else {
                    foreach (string tTemp in m_ModelHashTable.Keys) {
                        SetCalStandardModelParam(tTemp, "CoaxTwoPointFourV", 0);
                    }
                }
            } catch {
                throw new CalException("BaseCal.CalKitConnectorIn: Problem passing in data");
            }
        }

        public void CalKitDataIn(StdType myStandard, StdParam myParam, CalPort myPort, double myVal) {

            try {
                // Runs on every call before the value is routed, including calls whose standard
                // matches no case below.
                setupData_2();
                // Load, Open, the three shorts and the reciprocal thru have their own handlers.
                // The line-like standards go to DeviceLineDataIn, the match-like standards to
                // DeviceMatchDataIn, and the offset shorts to DeviceShortDataIn; each of these
                // receives myStandard so it can tell the standards apart.
                switch (myStandard) {
                    case StdType.Load:
                        {
                            LoadDataIn(myParam, myPort, myVal);
                            break;
                        }
                    case StdType.Open:
                        {
                            OpenDataIn(myParam, myPort, myVal);
                            break;
                        }
                    case StdType.Short1:
                        {
                            Short1DataIn(myParam, myPort, myVal);
                            break;
                        }
                    case StdType.Short2:
                        {
                            Short2DataIn(myParam, myPort, myVal);
                            break;
                        }
                    case StdType.Short3:
                        {
                            Short3DataIn(myParam, myPort, myVal);
                            break;
                        }
                    case StdType.Thrurecip:
                        {
                            ThruRecipDataIn(myParam, myPort, myVal);
                            break;
                        }
                    // Lrs, Leftright, LeftrightClassical, SM1 to SM3, ThruTag, Lrlr, the
                    // Thrutag_Line entries, ThruMu, M_Dot_1 and M_Dot_2 all take the same line
                    // path, and the separate case blocks behave identically.
                    case StdType.Lrs:
                        {
                            DeviceLineDataIn(myStandard, myParam, myPort, myVal);
                            break;
                        }
                    case StdType.Leftright:
                    case StdType.LeftrightClassical:
                        {
                            DeviceLineDataIn(myStandard, myParam, myPort, myVal);
                            break;
                        }
                    case StdType.SM1:
                    case StdType.SM2:
                    case StdType.SM3:
                        {
                            DeviceLineDataIn(myStandard, myParam, myPort, myVal);
                            break;
                        }
                    case StdType.ThruTag:
                    case StdType.Lrlr:
                        {
                            DeviceLineDataIn(myStandard, myParam, myPort, myVal);
                            break;
                        }
                    // Lrm1 to Lrm3, MM1 to MM4 and M_Dot_3 all go to DeviceMatchDataIn. M_Dot_3
                    // differs from M_Dot_1 and M_Dot_2, which take the line path.
                    case StdType.Lrm1:
                    case StdType.Lrm2:
                    case StdType.Lrm3:
                        {
                            DeviceMatchDataIn(myStandard, myParam, myPort, myVal);
                            break;
                        }
                    case StdType.MM1:
                    case StdType.MM2:
                    case StdType.MM3:
                        {
                            DeviceMatchDataIn(myStandard, myParam, myPort, myVal);
                            break;
                        }
                    case StdType.Thrutag_Line1:
                    case StdType.Thrutag_Line2:
                    case StdType.Thrutag_Line3:
                    case StdType.Thrutag_Line4:
                    case StdType.ThruMu:
                        {
                            DeviceLineDataIn(myStandard, myParam, myPort, myVal);
                            break;
                        }
                    case StdType.M_Dot_1:
                        {
                            DeviceLineDataIn(myStandard, myParam, myPort, myVal);
                            break;
                        }
                    case StdType.M_Dot_2:
                        {
                            DeviceLineDataIn(myStandard, myParam, myPort, myVal);
                            break;
                        }
                    case StdType.M_Dot_3:
                        {
                            DeviceMatchDataIn(myStandard, myParam, myPort, myVal);
                            break;
                        }
                    // All eleven offset-short ids share one handler, which receives the specific
                    // id in myStandard.
                    case StdType.Offshort11:
                    case StdType.Offshort12:
                    case StdType.Offshort13:
                    case StdType.Offshort14:
                    case StdType.Offshort21:
                    case StdType.Offshort22:
                    case StdType.Offshort23:
                    case StdType.Offshort24:
                    case StdType.Offshort31:
                    case StdType.Offshort32:
                    case StdType.Offshort33:
                        {
                            DeviceShortDataIn(myStandard, myParam, myPort, myVal);
                            break;
                        }
                    case StdType.MM4:
                        {
                            DeviceMatchDataIn(myStandard, myParam, myPort, myVal);
                            break;
                        }
                }
            } catch {
                throw new CalException("BaseCal.CalKitDataIn: Problem passing in data");
            }
        }

        //
        // WaveGuide Params
        //

        protected void WaveGuideDataIn(LineTypeParameters myParam, double myVal) {
            // Only Cutoff and Dielectric store a value. Any other parameter is ignored without an
            // error, and nothing checks the range of myVal.
            switch (myParam) {
                case LineTypeParameters.Cutoff:
                    {
                        WaveguideCutoff = myVal;
                        break;
                    }
                case LineTypeParameters.Dielectric:
                    {
                        WaveguideDielectric = myVal;
                        break;
                    }
            }
        }

        protected void MicroStripDataIn(LineTypeParameters myParam, double myVal) {
            // Each handled parameter overwrites one microstrip field with myVal, unchecked.
            // Parameters not listed leave every field unchanged.
            switch (myParam) {
                case LineTypeParameters.EffectiveDielectric:        // Micro Strip
                    {
                        MStripEffDielectric = myVal;
                        break;
                    }
                case LineTypeParameters.Impedance:                  // Micro Strip
                    {
                        MStripImpedance = myVal;
                        break;
                    }
                case LineTypeParameters.SubstrateThickness:         // Micro Strip
                    {
                        MStripStripWidth = myVal;
                        break;
                    }
                case LineTypeParameters.SubThickness:               // Micro Strip
                    {
                        MStripSubDielectric = myVal;
                        break;
                    }
                case LineTypeParameters.SubDielectric:              // Micro Strip
                    {
                        MStripSubThickness = myVal;
                        break;
                    }
            }
        }


        public double ALRM_LoadInductance(CalPort myPort) {
            return 0;
        }

        //
        // LOAD
        //

        private void LoadDataIn(StdParam myParam, CalPort myPort, double myVal) {
            // Every load setting is written to the model keyed by "L" followed by the port string,
            // so each port keeps its own set of load parameters. Parameters not listed here are
            // ignored without an error.
            switch (myParam) {
                case StdParam.Resistance:
                    {
                        SetCalStandardModelParam("L" + strPortConvert(myPort), "LOADRES", myVal);
                        break;
                    }
                case StdParam.Impedance:
                    {
                        SetCalStandardModelParam("L" + strPortConvert(myPort), "LINEIMP", myVal);
                        break;
                    }
                case StdParam.Cz:
                    {
                        SetCalStandardModelParam("L" + strPortConvert(myPort), "CZ", myVal);
                        break;
                    }
                case StdParam._c1:
                    {
                        SetCalStandardModelParam("L" + strPortConvert(myPort), "C1", myVal);
                        break;
                    }
                case StdParam._c2:
                    {
                        SetCalStandardModelParam("L" + strPortConvert(myPort), "C2", myVal);
                        break;
                    }
                case StdParam.C3:
                    {
                        SetCalStandardModelParam("L" + strPortConvert(myPort), "C3", myVal);
                        break;
                    }
                case StdParam.Inductance:
                    {
                        // A single inductance value is written to three model parameters at once.
                        // A later SLX call changes only SLX, while a later Inductance call
                        // overwrites an SLX value set earlier, so the call order decides which
                        // value SLX ends up with.
                        SetCalStandardModelParam("L" + strPortConvert(myPort), "LOADIND", myVal);
                        SetCalStandardModelParam("L" + strPortConvert(myPort), "LZ", myVal);
                        SetCalStandardModelParam("L" + strPortConvert(myPort), "SLX", myVal);
                        break;
                    }
                case StdParam.SLX:
                    {
                        SetCalStandardModelParam("L" + strPortConvert(myPort), "SLX", myVal);
                        break;
                    }
                case StdParam.L1:
                    {
                        SetCalStandardModelParam("L" + strPortConvert(myPort), "L1", myVal);
                        break;
                    }
                case StdParam.L2:
                    {
                        SetCalStandardModelParam("L" + strPortConvert(myPort), "L2", myVal);
                        break;
                    }
                case StdParam.L3:
                    {
                        SetCalStandardModelParam("L" + strPortConvert(myPort), "L3", myVal);
                        break;
                    }
                case StdParam.L:
                    {
                        // The line length is written to both LINEL and LINELZ, so the two stay
                        // equal unless one of them is set separately afterwards.
                        SetCalStandardModelParam("L" + strPortConvert(myPort), "LINEL", myVal);
                        SetCalStandardModelParam("L" + strPortConvert(myPort), "LINELZ", myVal);
                        break;
                    }
                case StdParam.L1Line:
                    {
                        SetCalStandardModelParam("L" + strPortConvert(myPort), "LINEL1", myVal);
                        break;
                    }
                case StdParam.L2Line:
                    {
                        SetCalStandardModelParam("L" + strPortConvert(myPort), "LINEL2", myVal);
                        break;
                    }
                case StdParam.L3Line:
                    {
                        SetCalStandardModelParam("L" + strPortConvert(myPort), "LINEL3", myVal);
                        break;
                    }
                case StdParam.L3Cutoff:
                    {
                        SetCalStandardModelParam("L" + strPortConvert(myPort), "CUTOFF", myVal);
                        break;
                    }
            }
        }

        //
        // OPEN
        //

        private void OpenDataIn(StdParam myParam, CalPort myPort, double myVal) {
            // Open settings go to the model keyed by "O" followed by the port string. Parameters
            // the open does not use, such as Resistance, match no case and change nothing.
            switch (myParam) {
                case StdParam.Cz:
                    {
                        SetCalStandardModelParam("O" + strPortConvert(myPort), "CZ", myVal);
                        break;
                    }
                case StdParam._c1:
                    {
                        SetCalStandardModelParam("O" + strPortConvert(myPort), "C1", myVal);
                        break;
                    }
                case StdParam._c2:
                    {
                        SetCalStandardModelParam("O" + strPortConvert(myPort), "C2", myVal);
                        break;
                    }
                case StdParam.C3:
                    {
                        SetCalStandardModelParam("O" + strPortConvert(myPort), "C3", myVal);
                        break;
                    }
                case StdParam.LO:
                    {
                        SetCalStandardModelParam("O" + strPortConvert(myPort), "LO", myVal);
                        break;
                    }
                case StdParam.LineLoss:
                    {
                        SetCalStandardModelParam("O" + strPortConvert(myPort), "LINELOSS", myVal);
                        break;
                    }
                case StdParam.Ridge:
                    {
                        // The Ridge parameter is stored under the model name "ATFREQ" rather than
                        // a name matching the enum, so code that reads the model must look up
                        // "ATFREQ".
                        SetCalStandardModelParam("O" + strPortConvert(myPort), "ATFREQ", myVal);
                        break;
                    }
            }
        }



    }
}
