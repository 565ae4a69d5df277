/*
 * Splits one four-port input set into two output sets, point by point, by passing two 2x2 blocks
 * of the input (ports 2/3, then ports 1/4) through eigSQRT_1 and letting rootChoice_typeG pick the
 * result using a phase reference. The phase reference is half the unwrapped phase of one diagonal
 * term. Both outputs receive identical block values. Output one copies the input Ed terms, output
 * two receives the input Ex terms in its Ed slots, and the Ex terms of both outputs start at zero.
 * Flags on channelAccessPoint can then zero the Ed terms or zero the coupling terms, and any
 * failure surfaces as a CalException.
 */
using System;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using CenterSpace.NMath.Core;
namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        private void NetworkExtractionP_TypeG(IS4PData myS4P_in1, IS4PData myS4P_out1, IS4PData myS4P_out2)
        {
            try
            {
                // S41 is used whenever channelAccessPoint is null, so GMap resolves every term
                // below with the same dominant path for input and outputs alike.
                MTEnum.MultiStandardDominantPath dominantPath = MTEnum.MultiStandardDominantPath.S41;
                if (channelAccessPoint != null)
                    dominantPath = channelAccessPoint.TrCalibrator.NtwkExtraction.MultiStandardTypeG.DominantPathV2;
                // The Ex terms of both outputs are cleared first, because the point loop below
                // never writes them.
                setZero(GMap(dominantPath, myS4P_out2, MTEnum.SparamSXPEnum.Ex1));
                setZero(GMap(dominantPath, myS4P_out2, MTEnum.SparamSXPEnum.Ex2));
                setZero(GMap(dominantPath, myS4P_out2, MTEnum.SparamSXPEnum.Ex3));
                setZero(GMap(dominantPath, myS4P_out2, MTEnum.SparamSXPEnum.Ex4));
                setZero(GMap(dominantPath, myS4P_out1, MTEnum.SparamSXPEnum.Ex1));
                setZero(GMap(dominantPath, myS4P_out1, MTEnum.SparamSXPEnum.Ex2));
                setZero(GMap(dominantPath, myS4P_out1, MTEnum.SparamSXPEnum.Ex3));
                setZero(GMap(dominantPath, myS4P_out1, MTEnum.SparamSXPEnum.Ex4));
                // The point count comes from the input only, so both outputs must hold at least
                // this many points for the indexed writes to succeed.
                int length = myS4P_in1.NumPoints;
                FloatComplex rootm1 = new FloatComplex(0, 1);
                FloatComplexMatrix M = new FloatComplexMatrix(2, 2);
                FloatComplexMatrix sqrtM = new FloatComplexMatrix(2, 2);
                FloatComplexMatrix rootm1M = new FloatComplexMatrix(2, 2);
                FloatComplexMatrix S_out = new FloatComplexMatrix(2, 2);
                DoubleVector Sball11m11 = new DoubleVector(length);
                DoubleVector Sball22m11 = new DoubleVector(length);
                DoubleVector Sball33m22 = new DoubleVector(length);
                DoubleVector Sball44m22 = new DoubleVector(length);
                DoubleVector anglem11 = new DoubleVector(length);
                DoubleVector anglem22 = new DoubleVector(length);
                // Phases are gathered for the whole sweep before the main loop, because unwrap
                // needs every point to remove the 2π jumps.
                for (int i = 0; i < length; i++)
                {
                    anglem11[i] = (double)NMathFunctions.Arg(GMap(dominantPath, myS4P_in1, MTEnum.SparamSXPEnum.S22)[i]);
                    anglem22[i] = (double)NMathFunctions.Arg(GMap(dominantPath, myS4P_in1, MTEnum.SparamSXPEnum.S33)[i]);
                }
                unwrap(anglem11, out Sball22m11);
                unwrap(anglem22, out Sball33m22);
                // anglem11 and anglem22 are reused here as scratch buffers for the S11 and S44
                // phases. This is possible because the unwrapped S22 and S33 results already sit
                // in their own vectors.
                for (int i = 0; i < length; i++)
                {
                    anglem11[i] = (double)NMathFunctions.Arg(GMap(dominantPath, myS4P_in1, MTEnum.SparamSXPEnum.S11)[i]);
                    anglem22[i] = (double)NMathFunctions.Arg(GMap(dominantPath, myS4P_in1, MTEnum.SparamSXPEnum.S44)[i]);
                }
                unwrap(anglem11, out Sball11m11);
                unwrap(anglem22, out Sball44m22);

                for (int i = 0; i < length; i++)
                {
                    M[0, 0] = GMap(dominantPath, myS4P_in1, MTEnum.SparamSXPEnum.S22)[i];
                    M[0, 1] = GMap(dominantPath, myS4P_in1, MTEnum.SparamSXPEnum.S23)[i];
                    M[1, 0] = GMap(dominantPath, myS4P_in1, MTEnum.SparamSXPEnum.S32)[i];
                    M[1, 1] = GMap(dominantPath, myS4P_in1, MTEnum.SparamSXPEnum.S33)[i];
                    // The -M result is multiplied by i on the next line. This gives
                    // rootChoice_typeG a second candidate alongside the result for M itself.
                    eigSQRT_1(M, out sqrtM);
                    eigSQRT_1(-M, out rootm1M);
                    rootm1M = rootm1 * rootm1M;
                    double b;
                    // The phase reference comes from whichever diagonal term has the larger
                    // magnitude, with ties going to the first. For example, |S22| = 0.8 and |S33|
                    // = 0.3 selects the S22 phase.
                    if (NMathFunctions.Abs(M[0, 0]) >= NMathFunctions.Abs(M[1, 1]))
                        b = Sball22m11[i] / 2.0;
                    else
                        b = Sball33m22[i] / 2.0;
                    // Half the unwrapped phase is taken, since a square root halves a complex
                    // angle. Passing it through Exp and Arg wraps it back into (-π, π]: an
                    // unwrapped 5π gives b = 2.5π, which comes back as rb = 0.5π.
                    FloatComplex Rb = new FloatComplex(0.0, b);
                    FloatComplex angleSball = NMathFunctions.Exp(Rb);
                    double rb = NMathFunctions.Arg(angleSball);
                    rootChoice_typeG(M, sqrtM, rootm1M, rb, out S_out);

                    // The same chosen block is stored in both outputs, so they differ only in
                    // their Ed and Ex terms.
                    GMap(dominantPath, myS4P_out1, MTEnum.SparamSXPEnum.S22)[i] = S_out[0, 0];
                    GMap(dominantPath, myS4P_out2, MTEnum.SparamSXPEnum.S22)[i] = S_out[0, 0];

                    GMap(dominantPath, myS4P_out1, MTEnum.SparamSXPEnum.S23)[i] = S_out[0, 1];
                    GMap(dominantPath, myS4P_out2, MTEnum.SparamSXPEnum.S23)[i] = S_out[0, 1];
                    GMap(dominantPath, myS4P_out1, MTEnum.SparamSXPEnum.S32)[i] = S_out[1, 0];
                    GMap(dominantPath, myS4P_out2, MTEnum.SparamSXPEnum.S32)[i] = S_out[1, 0];
                    GMap(dominantPath, myS4P_out1, MTEnum.SparamSXPEnum.S33)[i] = S_out[1, 1];
                    GMap(dominantPath, myS4P_out2, MTEnum.SparamSXPEnum.S33)[i] = S_out[1, 1];
                    // M is overwritten with the port 1/4 block, and the same root-and-choice steps
                    // are repeated using the S11/S44 phase references.
                    M[0, 0] = GMap(dominantPath, myS4P_in1, MTEnum.SparamSXPEnum.S11)[i];
                    M[0, 1] = GMap(dominantPath, myS4P_in1, MTEnum.SparamSXPEnum.S14)[i];
                    M[1, 0] = GMap(dominantPath, myS4P_in1, MTEnum.SparamSXPEnum.S41)[i];
                    M[1, 1] = GMap(dominantPath, myS4P_in1, MTEnum.SparamSXPEnum.S44)[i];
                    eigSQRT_1(M, out sqrtM);
                    eigSQRT_1(-M, out rootm1M);
                    rootm1M = rootm1 * rootm1M;
                    if (NMathFunctions.Abs(M[0, 0]) >= NMathFunctions.Abs(M[1, 1]))
                        b = Sball11m11[i] / 2.0;
                    else
                        b = Sball44m22[i] / 2.0;
                    Rb = new FloatComplex(0.0, b);
                    angleSball = NMathFunctions.Exp(Rb);
                    rb = NMathFunctions.Arg(angleSball);
                    rootChoice_typeG(M, sqrtM, rootm1M, rb, out S_out);

                    GMap(dominantPath, myS4P_out1, MTEnum.SparamSXPEnum.S11)[i] = S_out[0, 0];
                    GMap(dominantPath, myS4P_out2, MTEnum.SparamSXPEnum.S11)[i] = S_out[0, 0];

                    GMap(dominantPath, myS4P_out1, MTEnum.SparamSXPEnum.S14)[i] = S_out[0, 1];
                    GMap(dominantPath, myS4P_out2, MTEnum.SparamSXPEnum.S14)[i] = S_out[0, 1];
                    GMap(dominantPath, myS4P_out1, MTEnum.SparamSXPEnum.S41)[i] = S_out[1, 0];
                    GMap(dominantPath, myS4P_out2, MTEnum.SparamSXPEnum.S41)[i] = S_out[1, 0];
                    GMap(dominantPath, myS4P_out1, MTEnum.SparamSXPEnum.S44)[i] = S_out[1, 1];
                    GMap(dominantPath, myS4P_out2, MTEnum.SparamSXPEnum.S44)[i] = S_out[1, 1];

                    // Output one keeps the input Ed terms unchanged.
                    GMap(dominantPath, myS4P_out1, MTEnum.SparamSXPEnum.Ed1)[i] = GMap(dominantPath, myS4P_in1, MTEnum.SparamSXPEnum.Ed1)[i];
                    GMap(dominantPath, myS4P_out1, MTEnum.SparamSXPEnum.Ed2)[i] = GMap(dominantPath, myS4P_in1, MTEnum.SparamSXPEnum.Ed2)[i];
                    GMap(dominantPath, myS4P_out1, MTEnum.SparamSXPEnum.Ed3)[i] = GMap(dominantPath, myS4P_in1, MTEnum.SparamSXPEnum.Ed3)[i];
                    GMap(dominantPath, myS4P_out1, MTEnum.SparamSXPEnum.Ed4)[i] = GMap(dominantPath, myS4P_in1, MTEnum.SparamSXPEnum.Ed4)[i];

                    // Output two takes the input Ex terms into its Ed slots, so the input's Ex
                    // data reappears there while its own Ex terms stay zero.
                    GMap(dominantPath, myS4P_out2, MTEnum.SparamSXPEnum.Ed1)[i] = GMap(dominantPath, myS4P_in1, MTEnum.SparamSXPEnum.Ex1)[i];
                    GMap(dominantPath, myS4P_out2, MTEnum.SparamSXPEnum.Ed2)[i] = GMap(dominantPath, myS4P_in1, MTEnum.SparamSXPEnum.Ex2)[i];
                    GMap(dominantPath, myS4P_out2, MTEnum.SparamSXPEnum.Ed3)[i] = GMap(dominantPath, myS4P_in1, MTEnum.SparamSXPEnum.Ex3)[i];
                    GMap(dominantPath, myS4P_out2, MTEnum.SparamSXPEnum.Ed4)[i] = GMap(dominantPath, myS4P_in1, MTEnum.SparamSXPEnum.Ex4)[i];
                }
                // This runs after the loop, so when ZeroMatchTerms is set it overrides the Ed
                // values just copied into both outputs.
                if (channelAccessPoint != null
                    && channelAccessPoint.TrCalibrator.NtwkExtraction.ZeroMatchTerms)
                {
                    setZero(GMap(dominantPath, myS4P_out1, MTEnum.SparamSXPEnum.Ed1));
                    setZero(GMap(dominantPath, myS4P_out1, MTEnum.SparamSXPEnum.Ed2));
                    setZero(GMap(dominantPath, myS4P_out1, MTEnum.SparamSXPEnum.Ed3));
                    setZero(GMap(dominantPath, myS4P_out1, MTEnum.SparamSXPEnum.Ed4));
                    setZero(GMap(dominantPath, myS4P_out2, MTEnum.SparamSXPEnum.Ed1));
                    setZero(GMap(dominantPath, myS4P_out2, MTEnum.SparamSXPEnum.Ed2));
                    setZero(GMap(dominantPath, myS4P_out2, MTEnum.SparamSXPEnum.Ed3));
                    setZero(GMap(dominantPath, myS4P_out2, MTEnum.SparamSXPEnum.Ed4));
                }
                if (channelAccessPoint != null
                    && channelAccessPoint.TrCalibrator.NtwkExtraction.ZeroCouplingTerms)
                {
                    // This call receives the finished outputs and the same dominant path, so it
                    // acts on the values written above.
                    NetworkExtraction_TypeGZeroCouplingTerms(dominantPath, myS4P_out1, myS4P_out2);
                }
            }
            catch
            {
                // Any exception from the steps above is replaced by this CalException, and only
                // its fixed message reaches the caller.
                throw new CalException("BaseCal.NE Type G Exception");
            }
        }


    }
}
