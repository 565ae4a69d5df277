/*
 * Per frequency point, builds a 4x4 complex linear system from the already-known S11, S22, S31 and
 * S42 and the two lines' gamma values, then solves it by LU factorization against the two lines'
 * measured Left5 and Left3 ratios. The solution fills S43, S23, S41 and S21, and S12 is set equal
 * to S21. Every list and buffer is read at the same index, so each must hold at least
 * freqList.Count entries.
 */
using System.Collections.Generic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;
using System.Collections;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        /// <summary>
        /// Expects output.S11, S22, S31 and S42 to be filled already, since every coefficient is
        /// built from them.
        /// </summary>
        private void DoCrosstalkTermsRight(IS4PData output, List<double> freqList, IDictionary<SparamTableEnum, IRatioData> line2MeasuredData, IDictionary<SparamTableEnum, IRatioData> line1MeasuredData, List<FloatComplex> gamma_line1, List<FloatComplex> gamma_line2)
        {
            for (int i = 0; i < freqList.Count; i++)
            {
                FloatComplex g1 = gamma_line1[i];
                FloatComplex g2 = gamma_line2[i];
                // Each factor is 1/(1 - (S*g)^2). For example, S11 = 0.5 and g1 = 1 gives 1/(1 -
                // 0.25) = 4/3.
                FloatComplex DtimesGamma1As2Inv = (FloatComplex)1.0f / (1f - NMathFunctions.Pow(output.S11[i] * g1, 2));
                FloatComplex DtimesGamma1Bs2Inv = (FloatComplex)1.0f / (1f - NMathFunctions.Pow(output.S11[i] * g2, 2));
                FloatComplex rtimesGamma1As2Inv = (FloatComplex)1.0f / (1f - NMathFunctions.Pow(output.S22[i] * g1, 2));
                FloatComplex rtimesGamma1Bs2Inv = (FloatComplex)1.0f / (1f - NMathFunctions.Pow(output.S22[i] * g2, 2));
                
                FloatComplex c1 = output.S31[i] * output.S11[i] * g1 * g1 * DtimesGamma1As2Inv;
                FloatComplex d1 = output.S22[i] * output.S42[i] * g1 * g1 * rtimesGamma1As2Inv;
                FloatComplex f1 = output.S31[i] * g1 * (1 + output.S11[i] * output.S22[i] * g1 * g1) *
                    DtimesGamma1As2Inv *
                    rtimesGamma1As2Inv;
                
                FloatComplex c2 = output.S31[i] * output.S11[i] * g2 * g2 * DtimesGamma1Bs2Inv;
                FloatComplex d2 = output.S22[i] * output.S42[i] * g2 * g2 * rtimesGamma1Bs2Inv;
                FloatComplex f2 = output.S31[i] * g2 * (1.0f + output.S11[i] * output.S22[i] * g2 * g2) *
                    DtimesGamma1Bs2Inv *
                    rtimesGamma1Bs2Inv;
                
                // Rows 3 and 4 model the Left3 measurements and have 0 in the first column, so S43
                // is fixed only by the Left5 rows.
                FloatComplex c3 = output.S31[i] * g1 * DtimesGamma1As2Inv;
                FloatComplex d3 = output.S42[i] * g1 * rtimesGamma1As2Inv;
                FloatComplex f3 = output.S31[i] * g1 * g1 * g1 * (output.S11[i] + output.S22[i]) *
                    DtimesGamma1As2Inv *
                    rtimesGamma1As2Inv;
                
                FloatComplex c4 = output.S31[i] * g2 * DtimesGamma1Bs2Inv;
                FloatComplex d4 = output.S42[i] * g2 * rtimesGamma1Bs2Inv;
                FloatComplex f4 = output.S31[i] * g2 * g2 * g2 * (output.S11[i] + output.S22[i]) *
                    DtimesGamma1Bs2Inv *
                    rtimesGamma1Bs2Inv;

                int m = 4;
                int n = 4;
                FloatComplex[] B = new FloatComplex[16] {
                    1f, c1, d1, f1, 
                    1f, c2, d2, f2, 
                    0f, c3, d3, f3, 
                    0f, c4, d4, f4 };
                // RowMajor makes each group of four entries in B one row, and the row order
                // matches the order of reflResult below.
                FloatComplexMatrix A = new FloatComplexMatrix(m, n, B, StorageType.RowMajor);
                FloatComplexLUFact factor_result = new FloatComplexLUFact(A);
                FloatComplex[] reflResult = new FloatComplex[4] {
                    line1MeasuredData[SparamTableEnum.Left5].DataBuffer[i],
                    line2MeasuredData[SparamTableEnum.Left5].DataBuffer[i],
                    line1MeasuredData[SparamTableEnum.Left3].DataBuffer[i],
                    line2MeasuredData[SparamTableEnum.Left3].DataBuffer[i]};
                FloatComplexVector y = new FloatComplexVector(reflResult);
                // The solution follows the column order of A: column 0 goes to S43, 1 to S23, 2 to
                // S41 and 3 to S21.
                FloatComplexVector x = factor_result.Solve(y);
                output.S43[i] = x[0];
                output.S23[i] = x[1];
                output.S41[i] = x[2];
                output.S21[i] = x[3];
                // S12 is not solved for separately; it takes the value of S21.
                output.S12[i] = output.S21[i];
            }
        }
    }
}
