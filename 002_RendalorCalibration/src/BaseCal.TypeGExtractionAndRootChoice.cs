/*
 * Converts one input S-parameter data set into two output sets for a selected port. For every
 * frequency point it builds two 2x2 matrices from the input, a forward one and a reverse one,
 * passes each to eigSQRT or eigSQRT_1, and writes the resulting root into both outputs at the same
 * keys. NetworkExtractionP_TypeG_0 stores the root it gets back. NetworkExtractionP_TypeG first
 * unwraps the phase of a diagonal term across all points, then lets rootChoice_typeG pick among
 * four sign and phase variants of the root at each point. Both methods then copy four more terms
 * into each output, taking them from different input keys per output, and zero them afterwards
 * when the channel's network extraction settings ask for it; any exception is replaced by a
 * CalException with a fixed message.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows;
using ACMat = Rendalor.AC_Secretary.Matrix<float>;
using Rendalor.AC_Secretary;
using Rendalor.AC_Secretary.AC_Exception;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

using CenterSpace.NMath.Core;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        /// <summary>
        /// This version does no root selection: each point's forward and reverse matrix goes
        /// straight through eigSQRT, so whichever root it returns is stored, with no check of phase
        /// continuity between neighbouring points. The loop count comes from myS4P_in1 alone, so
        /// out1 and out2 must hold at least as many points, or the indexing throws and surfaces as
        /// the CalException below.
        /// </summary>
        private void NetworkExtractionP_TypeG_0(IS4PData myS4P_in1, IS4PData myS4P_out1, IS4PData myS4P_out2)
        {
            try
            {
                // Port5 is kept only when there is no channelAccessPoint; otherwise the configured
                // port replaces it.
                MTEnum.CalPortBit selectedPort = MTEnum.CalPortBit.Port5;     //used for NetworkExtractionP_TypeG only         

                if (channelAccessPoint != null)
                {
                    // The configured value is cast straight to CalPortBit here, while
                    // NetworkExtractionP_TypeG passes the same setting through
                    // ConvertTransmissionPortToCalPort first; keep this in mind when switching
                    // callers between the two methods.
                    selectedPort = (MTEnum.CalPortBit)channelAccessPoint.TrCalibrator.NtwkExtraction.SelectedPort;
                }

                List<FloatComplex> CompList2_alpha = new List<FloatComplex>();

                // for scratch variables T1, T2 and T3 =0
                setZero(GMap(selectedPort, myS4P_out2, MTEnum.SparamSXPEnum.Sparam65));
                setZero(GMap(selectedPort, myS4P_out2, MTEnum.SparamSXPEnum.Sparam78));
                setZero(GMap(selectedPort, myS4P_out2, MTEnum.SparamSXPEnum.Sparam77));
                setZero(GMap(selectedPort, myS4P_out2, MTEnum.SparamSXPEnum.Sparam84));
                // In both outputs, keys 65, 78, 77 and 84 are cleared here and never written again
                // below, so the outputs leave the method with them still cleared.
                setZero(GMap(selectedPort, myS4P_out1, MTEnum.SparamSXPEnum.Sparam65));
                setZero(GMap(selectedPort, myS4P_out1, MTEnum.SparamSXPEnum.Sparam78));
                setZero(GMap(selectedPort, myS4P_out1, MTEnum.SparamSXPEnum.Sparam77));
                setZero(GMap(selectedPort, myS4P_out1, MTEnum.SparamSXPEnum.Sparam84));

                int numPoints = myS4P_in1.NumPoints;

                // extract alpha1 and beta1 for forward and reverse direction
                // -- square into diagnal to make B1 diagnal matrix. 
                // So that Eq 1 and Eq 2 in Technical Support Documentation 
                // [Substrate Higher Frequency (SHF) Correction] has diagnalized B1.

                FloatComplexMatrix temp_mat_f = new FloatComplexMatrix(2, 2);
                // The allocation only satisfies the declaration; eigSQRT must assign its out
                // parameter, so every call replaces this matrix.
                FloatComplexMatrix currentEigenData = new FloatComplexMatrix(2, 2);
                for (int i = 0; i < numPoints; i++)
                {
                    // Forward matrix with rows [75 76; 85 86]; its root entries go back to the
                    // same four keys in both outputs.
                    temp_mat_f[0, 0] = GMap(selectedPort, myS4P_in1, MTEnum.SparamSXPEnum.Sparam75)[i];
                    temp_mat_f[0, 1] = GMap(selectedPort, myS4P_in1, MTEnum.SparamSXPEnum.Sparam76)[i];
                    temp_mat_f[1, 0] = GMap(selectedPort, myS4P_in1, MTEnum.SparamSXPEnum.Sparam85)[i];
                    temp_mat_f[1, 1] = GMap(selectedPort, myS4P_in1, MTEnum.SparamSXPEnum.Sparam86)[i];

                    eigSQRT(temp_mat_f, out currentEigenData);

                    GMap(selectedPort, myS4P_out1, MTEnum.SparamSXPEnum.Sparam75)[i] = currentEigenData[0, 0];
                    GMap(selectedPort, myS4P_out2, MTEnum.SparamSXPEnum.Sparam75)[i] = currentEigenData[0, 0];

                    GMap(selectedPort, myS4P_out1, MTEnum.SparamSXPEnum.Sparam76)[i] = currentEigenData[0, 1];
                    GMap(selectedPort, myS4P_out2, MTEnum.SparamSXPEnum.Sparam76)[i] = currentEigenData[0, 1];

                    GMap(selectedPort, myS4P_out1, MTEnum.SparamSXPEnum.Sparam85)[i] = currentEigenData[1, 0];
                    GMap(selectedPort, myS4P_out2, MTEnum.SparamSXPEnum.Sparam85)[i] = currentEigenData[1, 0];

                    GMap(selectedPort, myS4P_out1, MTEnum.SparamSXPEnum.Sparam86)[i] = currentEigenData[1, 1];
                    GMap(selectedPort, myS4P_out2, MTEnum.SparamSXPEnum.Sparam86)[i] = currentEigenData[1, 1];

                    // temp_mat_f is reused for the reverse matrix [74 79; 67 80], so the forward
                    // results must be written out before these assignments overwrite it.
                    temp_mat_f[0, 0] = GMap(selectedPort, myS4P_in1, MTEnum.SparamSXPEnum.Sparam74)[i];
                    temp_mat_f[0, 1] = GMap(selectedPort, myS4P_in1, MTEnum.SparamSXPEnum.Sparam79)[i];
                    temp_mat_f[1, 0] = GMap(selectedPort, myS4P_in1, MTEnum.SparamSXPEnum.Sparam67)[i];
                    temp_mat_f[1, 1] = GMap(selectedPort, myS4P_in1, MTEnum.SparamSXPEnum.Sparam80)[i];

                    eigSQRT(temp_mat_f, out currentEigenData);

                    GMap(selectedPort, myS4P_out1, MTEnum.SparamSXPEnum.Sparam74)[i] = currentEigenData[0, 0];
                    GMap(selectedPort, myS4P_out2, MTEnum.SparamSXPEnum.Sparam74)[i] = currentEigenData[0, 0];

                    GMap(selectedPort, myS4P_out1, MTEnum.SparamSXPEnum.Sparam79)[i] = currentEigenData[0, 1];
                    GMap(selectedPort, myS4P_out2, MTEnum.SparamSXPEnum.Sparam79)[i] = currentEigenData[0, 1];

                    GMap(selectedPort, myS4P_out1, MTEnum.SparamSXPEnum.Sparam67)[i] = currentEigenData[1, 0];
                    GMap(selectedPort, myS4P_out2, MTEnum.SparamSXPEnum.Sparam67)[i] = currentEigenData[1, 0];

                    GMap(selectedPort, myS4P_out1, MTEnum.SparamSXPEnum.Sparam80)[i] = currentEigenData[1, 1];
                    GMap(selectedPort, myS4P_out2, MTEnum.SparamSXPEnum.Sparam80)[i] = currentEigenData[1, 1];

                    // out1 receives the input's own values at 71, 72, 81 and 82, unchanged.
                    GMap(selectedPort, myS4P_out1, MTEnum.SparamSXPEnum.Sparam71)[i] = GMap(selectedPort, myS4P_in1, MTEnum.SparamSXPEnum.Sparam71)[i];
                    GMap(selectedPort, myS4P_out1, MTEnum.SparamSXPEnum.Sparam72)[i] = GMap(selectedPort, myS4P_in1, MTEnum.SparamSXPEnum.Sparam72)[i];
                    GMap(selectedPort, myS4P_out1, MTEnum.SparamSXPEnum.Sparam81)[i] = GMap(selectedPort, myS4P_in1, MTEnum.SparamSXPEnum.Sparam81)[i];
                    GMap(selectedPort, myS4P_out1, MTEnum.SparamSXPEnum.Sparam82)[i] = GMap(selectedPort, myS4P_in1, MTEnum.SparamSXPEnum.Sparam82)[i];

                    // out2 receives, at those same four keys, the input values from 65, 78, 77 and
                    // 84, which are the keys cleared in the outputs before the loop.
                    GMap(selectedPort, myS4P_out2, MTEnum.SparamSXPEnum.Sparam71)[i] = GMap(selectedPort, myS4P_in1, MTEnum.SparamSXPEnum.Sparam65)[i];
                    GMap(selectedPort, myS4P_out2, MTEnum.SparamSXPEnum.Sparam72)[i] = GMap(selectedPort, myS4P_in1, MTEnum.SparamSXPEnum.Sparam78)[i];
                    GMap(selectedPort, myS4P_out2, MTEnum.SparamSXPEnum.Sparam81)[i] = GMap(selectedPort, myS4P_in1, MTEnum.SparamSXPEnum.Sparam77)[i];
                    GMap(selectedPort, myS4P_out2, MTEnum.SparamSXPEnum.Sparam82)[i] = GMap(selectedPort, myS4P_in1, MTEnum.SparamSXPEnum.Sparam84)[i];
                }

                // Without a channelAccessPoint the copied terms are kept.
                if (channelAccessPoint != null)
                {
                    bool zeroMatchTarget = channelAccessPoint.TrCalibrator.NtwkExtraction.ZeroMatchTerms;

                    // This runs after the loop, so the copies just made are discarded and the four
                    // keys end up cleared in both outputs.
                    if (zeroMatchTarget)
                    {
                        // now nullify S11, S12, S21, S22 of the measured S-param files
                        setZero(GMap(selectedPort, myS4P_out1, MTEnum.SparamSXPEnum.Sparam71));
                        setZero(GMap(selectedPort, myS4P_out1, MTEnum.SparamSXPEnum.Sparam72));
                        setZero(GMap(selectedPort, myS4P_out1, MTEnum.SparamSXPEnum.Sparam81));
                        setZero(GMap(selectedPort, myS4P_out1, MTEnum.SparamSXPEnum.Sparam82));

                        setZero(GMap(selectedPort, myS4P_out2, MTEnum.SparamSXPEnum.Sparam71));
                        setZero(GMap(selectedPort, myS4P_out2, MTEnum.SparamSXPEnum.Sparam72));
                        setZero(GMap(selectedPort, myS4P_out2, MTEnum.SparamSXPEnum.Sparam81));
                        setZero(GMap(selectedPort, myS4P_out2, MTEnum.SparamSXPEnum.Sparam82));
                    }
                }
            }
            catch
            {
                // The original exception and its stack trace are dropped; the caller sees only
                // this message.
                throw new CalException("BaseCal.NE Type G Exception");
            }
        }

        /// <summary>
        /// The data flow matches NetworkExtractionP_TypeG_0, but each root is chosen so that its
        /// phase follows the input: the phases of the diagonal terms are collected over all points
        /// and unwrapped first. Then each point's forward and reverse matrix gets two root
        /// candidates, and rootChoice_typeG picks one of four sign variants.
        /// </summary>
        private void NetworkExtractionP_TypeG(IS4PData myS4P_in1, IS4PData myS4P_out1, IS4PData myS4P_out2)
        {
            try
            {
                MTEnum.CalPortBit selectedPort = MTEnum.CalPortBit.Port5;     //used for NetworkExtractionP_TypeG only         

                // Port5 stays in effect only when no channelAccessPoint is set.
                if (channelAccessPoint != null)
                {
                    // change the "Selected Port" if it came from middle tier so that
                    // it will match */port names.

                    selectedPort = ConvertTransmissionPortToCalPort(channelAccessPoint.TrCalibrator.NtwkExtraction.SelectedPort);
                }

                List<FloatComplex> CompList2_alpha = new List<FloatComplex>();

                // for scratch variables T1, T2 and T3 =0
                setZero(GMap(selectedPort, myS4P_out2, MTEnum.SparamSXPEnum.Sparam65));
                // As in NetworkExtractionP_TypeG_0, these keys in both outputs are cleared and
                // never written again.
                setZero(GMap(selectedPort, myS4P_out2, MTEnum.SparamSXPEnum.Sparam78));
                setZero(GMap(selectedPort, myS4P_out2, MTEnum.SparamSXPEnum.Sparam77));
                setZero(GMap(selectedPort, myS4P_out2, MTEnum.SparamSXPEnum.Sparam84));
                setZero(GMap(selectedPort, myS4P_out1, MTEnum.SparamSXPEnum.Sparam65));
                setZero(GMap(selectedPort, myS4P_out1, MTEnum.SparamSXPEnum.Sparam78));
                setZero(GMap(selectedPort, myS4P_out1, MTEnum.SparamSXPEnum.Sparam77));
                setZero(GMap(selectedPort, myS4P_out1, MTEnum.SparamSXPEnum.Sparam84));

                int numPoints = myS4P_in1.NumPoints;

                // extract alpha1 and beta1 for forward and reverse direction
                // -- square into diagnal to make B1 diagnal matrix. 
                // So that Eq 1 and Eq 2 in Technical Support Documentation 
                // [Substrate Higher Frequency (SHF) Correction] has diagnalized B1.

                FloatComplex j = new FloatComplex(0, 1);
                // j is the imaginary unit, used below to rotate the root of the negated matrix
                // into a second candidate root.
                FloatComplexMatrix temp_mat_f = new FloatComplexMatrix(2, 2);
                FloatComplexMatrix currentEigenData = new FloatComplexMatrix(2, 2);
                FloatComplexMatrix M2g = new FloatComplexMatrix(2, 2);
                FloatComplexMatrix current_root = new FloatComplexMatrix(2, 2);
                // unwrap replaces these four vectors through its out parameter. Temp_Angle and
                // Temp_Angle2 are scratch buffers, filled once per direction.
                DoubleVector Tempangle_f = new DoubleVector(numPoints);
                DoubleVector Tempangle_f2 = new DoubleVector(numPoints);
                DoubleVector Tempangle_r = new DoubleVector(numPoints);
                DoubleVector Tempangle_r2 = new DoubleVector(numPoints);
                DoubleVector Temp_Angle = new DoubleVector(numPoints);
                DoubleVector Temp_Angle2 = new DoubleVector(numPoints);

                // The forward diagonal phases (keys 75 and 86) are gathered for every point before
                // the main loop, because unwrap is called once on the whole sequence.
                for (int i = 0; i < numPoints; i++)
                {
                    Temp_Angle[i] = (double)NMathFunctions.Arg(GMap(selectedPort, myS4P_in1, MTEnum.SparamSXPEnum.Sparam75)[i]);
                    Temp_Angle2[i] = (double)NMathFunctions.Arg(GMap(selectedPort, myS4P_in1, MTEnum.SparamSXPEnum.Sparam86)[i]);
                }

                // unwrap the phases of the forward direction diagonal terms
                unwrap(Temp_Angle, out Tempangle_f);
                unwrap(Temp_Angle2, out Tempangle_f2);

                // The same is done for the reverse diagonal terms (74 and 80), reusing the scratch
                // buffers after the forward phases have gone through unwrap.
                for (int i = 0; i < numPoints; i++)
                {               
                    Temp_Angle[i] = (double)NMathFunctions.Arg(GMap(selectedPort, myS4P_in1, MTEnum.SparamSXPEnum.Sparam74)[i]);
                    Temp_Angle2[i] = (double)NMathFunctions.Arg(GMap(selectedPort, myS4P_in1, MTEnum.SparamSXPEnum.Sparam80)[i]);
                }
                // unwrap the phases of the reverse direction diagonal terms
                unwrap(Temp_Angle, out Tempangle_r);
                unwrap(Temp_Angle2, out Tempangle_r2);

                for (int i = 0; i < numPoints; i++)
                {
                    // Forward direction extraction
                    temp_mat_f[0, 0] = GMap(selectedPort, myS4P_in1, MTEnum.SparamSXPEnum.Sparam75)[i];
                    temp_mat_f[0, 1] = GMap(selectedPort, myS4P_in1, MTEnum.SparamSXPEnum.Sparam76)[i];
                    temp_mat_f[1, 0] = GMap(selectedPort, myS4P_in1, MTEnum.SparamSXPEnum.Sparam85)[i];
                    temp_mat_f[1, 1] = GMap(selectedPort, myS4P_in1, MTEnum.SparamSXPEnum.Sparam86)[i];

                    // currentEigenData is one candidate built from A, and M2g is built from -A and
                    // then multiplied by j. If X·X equals -A, then (jX)(jX) equals A, so M2g
                    // becomes a second candidate that rootChoice_typeG can weigh against the
                    // first.
                    eigSQRT_1(temp_mat_f, out currentEigenData);
                    eigSQRT_1(-temp_mat_f, out M2g);
                    M2g = j * M2g;
                    double new_ref_angle_f = 0;
                    // This is the same test as case_flag1 in rootChoice_typeG: the reference must
                    // come from the diagonal term with the larger magnitude (index 0 on a tie),
                    // because that is the entry rootChoice_typeG compares. Changing one test
                    // without the other pairs the angle with the wrong entry.
                    if (NMathFunctions.Abs(temp_mat_f[0, 0]) >= NMathFunctions.Abs(temp_mat_f[1, 1]))
                    {
                        // Half the unwrapped phase of the input term serves as the reference phase
                        // for the root's matching diagonal entry.
                        new_ref_angle_f = Tempangle_f[i] / 2;
                    }
                    else
                    {
                        new_ref_angle_f = Tempangle_f2[i] / 2;
                    }

                    // This wraps the halved angle back into the range Arg returns, -π to π. For
                    // example, an unwrapped phase of 5π halves to 2.5π, and exp(j·2.5π) has Arg
                    // 0.5π. The angle passes through float on the way.
                    FloatComplex ccc = new FloatComplex((float)0, (float)new_ref_angle_f);
                    FloatComplex ccc2 = NMathFunctions.Exp(ccc);
                    double ref_angle = NMathFunctions.Arg(ccc2);

                    // current_root receives currentEigenData, its negation, M2g or its negation.
                    rootChoice_typeG(temp_mat_f, currentEigenData, M2g, ref_angle, out current_root);

                    // Both outputs get the same forward root at keys 75, 76, 85 and 86.
                    GMap(selectedPort, myS4P_out1, MTEnum.SparamSXPEnum.Sparam75)[i] = current_root[0, 0];
                    GMap(selectedPort, myS4P_out2, MTEnum.SparamSXPEnum.Sparam75)[i] = current_root[0, 0];

                    GMap(selectedPort, myS4P_out1, MTEnum.SparamSXPEnum.Sparam76)[i] = current_root[0, 1];
                    GMap(selectedPort, myS4P_out2, MTEnum.SparamSXPEnum.Sparam76)[i] = current_root[0, 1];

                    GMap(selectedPort, myS4P_out1, MTEnum.SparamSXPEnum.Sparam85)[i] = current_root[1, 0];
                    GMap(selectedPort, myS4P_out2, MTEnum.SparamSXPEnum.Sparam85)[i] = current_root[1, 0];

                    GMap(selectedPort, myS4P_out1, MTEnum.SparamSXPEnum.Sparam86)[i] = current_root[1, 1];
                    GMap(selectedPort, myS4P_out2, MTEnum.SparamSXPEnum.Sparam86)[i] = current_root[1, 1];

                    // Reverse direction extraction                 
                    temp_mat_f[0, 0] = GMap(selectedPort, myS4P_in1, MTEnum.SparamSXPEnum.Sparam74)[i];
                    temp_mat_f[0, 1] = GMap(selectedPort, myS4P_in1, MTEnum.SparamSXPEnum.Sparam79)[i];
                    temp_mat_f[1, 0] = GMap(selectedPort, myS4P_in1, MTEnum.SparamSXPEnum.Sparam67)[i];
                    temp_mat_f[1, 1] = GMap(selectedPort, myS4P_in1, MTEnum.SparamSXPEnum.Sparam80)[i];

                    // The reverse direction repeats the forward steps, using the matrix from keys
                    // 74, 79, 67 and 80 and the reverse unwrapped phases.
                    eigSQRT_1(temp_mat_f, out currentEigenData);                   
                    eigSQRT_1(-temp_mat_f, out M2g);
                    M2g = j * M2g;

                    // new_ref_angle_f is reused here, taking half of Tempangle_r or Tempangle_r2
                    // by the same magnitude test.
                    if (NMathFunctions.Abs(temp_mat_f[0, 0]) >= NMathFunctions.Abs(temp_mat_f[1, 1]))
                    {
                        new_ref_angle_f = Tempangle_r[i] / 2;
                    }
                    else
                    {
                        new_ref_angle_f = Tempangle_r2[i] / 2;
                    }

                    ccc = new FloatComplex((float)0, (float)new_ref_angle_f);
                    ccc2 = NMathFunctions.Exp(ccc);
                    ref_angle = NMathFunctions.Arg(ccc2);

                    rootChoice_typeG(temp_mat_f, currentEigenData, M2g, ref_angle, out current_root);

                    GMap(selectedPort, myS4P_out1, MTEnum.SparamSXPEnum.Sparam74)[i] = current_root[0, 0];
                    GMap(selectedPort, myS4P_out2, MTEnum.SparamSXPEnum.Sparam74)[i] = current_root[0, 0];

                    GMap(selectedPort, myS4P_out1, MTEnum.SparamSXPEnum.Sparam79)[i] = current_root[0, 1];
                    GMap(selectedPort, myS4P_out2, MTEnum.SparamSXPEnum.Sparam79)[i] = current_root[0, 1];

                    GMap(selectedPort, myS4P_out1, MTEnum.SparamSXPEnum.Sparam67)[i] = current_root[1, 0];
                    GMap(selectedPort, myS4P_out2, MTEnum.SparamSXPEnum.Sparam67)[i] = current_root[1, 0];

                    GMap(selectedPort, myS4P_out1, MTEnum.SparamSXPEnum.Sparam80)[i] = current_root[1, 1];
                    GMap(selectedPort, myS4P_out2, MTEnum.SparamSXPEnum.Sparam80)[i] = current_root[1, 1];

                    // As in NetworkExtractionP_TypeG_0, out1 keeps the input's own 71, 72, 81 and
                    // 82, while out2 takes the input's 65, 78, 77 and 84 at those keys.
                    GMap(selectedPort, myS4P_out1, MTEnum.SparamSXPEnum.Sparam71)[i] = GMap(selectedPort, myS4P_in1, MTEnum.SparamSXPEnum.Sparam71)[i];
                    GMap(selectedPort, myS4P_out1, MTEnum.SparamSXPEnum.Sparam72)[i] = GMap(selectedPort, myS4P_in1, MTEnum.SparamSXPEnum.Sparam72)[i];
                    GMap(selectedPort, myS4P_out1, MTEnum.SparamSXPEnum.Sparam81)[i] = GMap(selectedPort, myS4P_in1, MTEnum.SparamSXPEnum.Sparam81)[i];
                    GMap(selectedPort, myS4P_out1, MTEnum.SparamSXPEnum.Sparam82)[i] = GMap(selectedPort, myS4P_in1, MTEnum.SparamSXPEnum.Sparam82)[i];

                    GMap(selectedPort, myS4P_out2, MTEnum.SparamSXPEnum.Sparam71)[i] = GMap(selectedPort, myS4P_in1, MTEnum.SparamSXPEnum.Sparam65)[i];
                    GMap(selectedPort, myS4P_out2, MTEnum.SparamSXPEnum.Sparam72)[i] = GMap(selectedPort, myS4P_in1, MTEnum.SparamSXPEnum.Sparam78)[i];
                    GMap(selectedPort, myS4P_out2, MTEnum.SparamSXPEnum.Sparam81)[i] = GMap(selectedPort, myS4P_in1, MTEnum.SparamSXPEnum.Sparam77)[i];
                    GMap(selectedPort, myS4P_out2, MTEnum.SparamSXPEnum.Sparam82)[i] = GMap(selectedPort, myS4P_in1, MTEnum.SparamSXPEnum.Sparam84)[i];
                }

                // After the loop, ZeroMatchTerms clears these copied terms in both outputs.
                if (channelAccessPoint != null)
                {
                    bool zeroMatchTarget = channelAccessPoint.TrCalibrator.NtwkExtraction.ZeroMatchTerms;

                    if (zeroMatchTarget)
                    {
                        // now nullify S11, S12, S21, S22 of the measured S-param files
                        setZero(GMap(selectedPort, myS4P_out1, MTEnum.SparamSXPEnum.Sparam71));
                        setZero(GMap(selectedPort, myS4P_out1, MTEnum.SparamSXPEnum.Sparam72));
                        setZero(GMap(selectedPort, myS4P_out1, MTEnum.SparamSXPEnum.Sparam81));
                        setZero(GMap(selectedPort, myS4P_out1, MTEnum.SparamSXPEnum.Sparam82));

                        setZero(GMap(selectedPort, myS4P_out2, MTEnum.SparamSXPEnum.Sparam71));
                        setZero(GMap(selectedPort, myS4P_out2, MTEnum.SparamSXPEnum.Sparam72));
                        setZero(GMap(selectedPort, myS4P_out2, MTEnum.SparamSXPEnum.Sparam81));
                        setZero(GMap(selectedPort, myS4P_out2, MTEnum.SparamSXPEnum.Sparam82));
                    }
                }
            }
            catch
            {
                // Only this fixed message reaches the caller; the inner exception is lost.
                throw new CalException("BaseCal.NE Type G Exception");
            }
        }

        // Find out the suitable root
        private void rootChoice_typeG(FloatComplexMatrix AA, FloatComplexMatrix BB, FloatComplexMatrix xBB, double new_ref_angle, out FloatComplexMatrix ROOT)
        {
            // For one point, picks whichever of BB, -BB, xBB and -xBB has its selected diagonal
            // entry closest in phase to new_ref_angle; when two candidates are nearly equally
            // close, a squaring residual decides. ROOT starts as BB, but every return path below
            // assigns it again.
            ROOT = BB;
            int case_flag1 = 0;
            DoubleVector d00 = new DoubleVector(8);
            DoubleVector t = new DoubleVector(8);
            DoubleVector sorted_d00 = new DoubleVector(8);
            double dd = 0;  // variable for difference in phase angle 
            double min_val = 0;
            double d_diff = 0.1;

            // case_flag1 selects the diagonal entry with the larger magnitude, index 0 on a tie,
            // matching the test the callers use to derive the reference angle.
            if (NMathFunctions.Abs(AA[0, 0]) >= NMathFunctions.Abs(AA[1, 1]))
            {
                case_flag1 = 0;
            }
            else
            {
                case_flag1 = 1;
            }

            dd = new_ref_angle;

            // d00[0..3] hold the phase distances from the reference to the selected diagonal entry
            // of BB, -BB, xBB and -xBB, in that order. When new_ref_angle is itself an Arg result,
            // as both callers pass, each distance lies between 0 and 2π.
            d00[0] = NMathFunctions.Abs(dd - NMathFunctions.Arg(BB[case_flag1, case_flag1]));
            d00[1] = NMathFunctions.Abs(dd - NMathFunctions.Arg(-BB[case_flag1, case_flag1]));
            d00[2] = NMathFunctions.Abs(dd - NMathFunctions.Arg(xBB[case_flag1, case_flag1]));
            d00[3] = NMathFunctions.Abs(dd - NMathFunctions.Arg(-xBB[case_flag1, case_flag1]));

            // d00[4..7] measure the same gaps the other way round the circle, and entry k+4
            // belongs to the same candidate as entry k. For example, with a reference of 3.0 and a
            // candidate phase of -3.0, d00[0] is 6.0 but d00[4] is about |6.0 - 6.283| = 0.28, so
            // the candidate still counts as close.
            d00[4] = NMathFunctions.Abs(d00[0] - 2 * NMathFunctions.PI);
            d00[5] = NMathFunctions.Abs(d00[1] - 2 * NMathFunctions.PI);
            d00[6] = NMathFunctions.Abs(d00[2] - 2 * NMathFunctions.PI);
            d00[7] = NMathFunctions.Abs(d00[3] - 2 * NMathFunctions.PI);

            // min_val is taken from d00 itself, which is why the exact equality tests below can
            // find it.
            min_val = NMathFunctions.MinValue(d00);
            // Sorting a clone leaves d00 in place, because its positions are what map back to
            // candidates.
            sorted_d00 = (DoubleVector)d00.Clone();
            sorted_d00 = NMathFunctions.Sort(sorted_d00);

            // create an index to find min values
            List<int> I = new List<int>(8);
            // The code below treats I[0] and I[1] as the d00 positions of the smallest and
            // second-smallest sorted distances.
            IndexSort(d00, sorted_d00, I);
            int check_point1 = 0;
            int check_point2 = 0;
            double result1 = 0;
            double result2 = 0;

            // When the two smallest distances are within 0.1 rad of each other, phase alone is
            // treated as too close to call, and the choice is made by how well each root squares
            // back to AA.
            if (NMathFunctions.Abs(sorted_d00[1] - sorted_d00[0]) < d_diff)
            {
                // check_point1 takes I[0] if it points to a BB or -BB entry (0, 1, 4 or 5),
                // otherwise I[1]; check_point2 takes the other index.
                if ((I[0] == 0) || (I[0] == 1) || (I[0] == 4) || (I[0] == 5))
                {
                    check_point1 = I[0];
                    check_point2 = I[1];
                }
                else
                {
                    check_point1 = I[1];
                    check_point2 = I[0];
                }

                // These residuals measure how far AA's selected entry is from the square of BB's
                // entry and from the square of xBB's entry; each sign variant shares its family's
                // residual, since (-x)² equals x².
                result1 = NMathFunctions.Abs(AA[case_flag1, case_flag1] - BB[case_flag1, case_flag1] * BB[case_flag1, case_flag1]);
                result2 = NMathFunctions.Abs(AA[case_flag1, case_flag1] - xBB[case_flag1, case_flag1] * xBB[case_flag1, case_flag1]);

                // The candidate with the smaller residual is set to min_val, and the other is
                // pushed 0.2 above it so it no longer matches the minimum; when the residuals are
                // equal, check_point2 wins.
                if (result1 >= result2)
                {
                    d00[check_point2] = min_val;
                    d00[check_point1] = min_val + 2 * d_diff;
                }
                else
                {
                    d00[check_point1] = min_val;
                    d00[check_point2] = min_val + 2 * d_diff;
                }
            }

            // Candidates are checked in the order BB, -BB, xBB, -xBB, so when several share the
            // minimum the earlier one wins. Each candidate's wrap-around entry counts the same as
            // its direct one.
            if (d00[0] == min_val || d00[4] == min_val)
            {
                ROOT = BB;
                return;
            }
            if (d00[1] == min_val || d00[5] == min_val)
            {
                ROOT = -BB;
                return;
            }
            if (d00[2] == min_val || d00[6] == min_val)
            {
                ROOT = xBB;
                return;
            }

            // Reached only when the minimum sits at d00[3] or d00[7], the -xBB entries.
            ROOT = -xBB;
        }
    }
}
