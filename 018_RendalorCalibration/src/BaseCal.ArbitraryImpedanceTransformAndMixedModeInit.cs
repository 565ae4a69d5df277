/*
 * Re-expresses calibrated S-parameters against a per-port complex termination impedance, and sets
 * up mixed-mode port-pair assignments for a trace. ArbitraryImpedancePortSetting stores one
 * complex impedance per port in m_ArbitraryImpedance, so it has to run before a transform for
 * those values to be used. The parameterless ArbitraryImpedanceTransform loads the calibrated
 * S-parameter buffers into the shared S11c…S44c fields and picks a start index and point count
 * from the channel mode. It then hands off to a worker that rewrites those fields point by point.
 * PerformMixedModeInit reads a trace's mixed-mode settings and routes them to helpers that all end
 * in setPairAssignments.
 */
using AC_MiddleTierPublic;
using CenterSpace.NMath.Core;
using System;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        /// <summary>
        /// Stores a port's termination as a complex number, with Impedance as the real part and
        /// Reactance as the imaginary part. A port enum value outside the four handled cases falls
        /// through the switch and leaves the stored impedances unchanged. Any exception raised
        /// while storing is replaced by a CalException, so the original exception detail is not
        /// passed to the caller.
        /// </summary>
        public void ArbitraryImpedancePortSetting(MTEnum.PortNumberEnum myPort, double Impedance, double Reactance)
        {
            try
            {
                // Each port is stored at index port number minus one. This matches the diagonal
                // position in the C and B matrices built by the transform workers, so port 3 lands
                // in C[2,2] and B[2,2].
                switch (myPort)
                {
                    case MTEnum.PortNumberEnum.PortNumber1:
                        m_ArbitraryImpedance[0] = new DoubleComplex(Impedance, Reactance);
                        break;
                    case MTEnum.PortNumberEnum.PortNumber2:
                        m_ArbitraryImpedance[1] = new DoubleComplex(Impedance, Reactance);
                        break;
                    case MTEnum.PortNumberEnum.PortNumber3:
                        m_ArbitraryImpedance[2] = new DoubleComplex(Impedance, Reactance);
                        break;
                    case MTEnum.PortNumberEnum.PortNumber4:
                        m_ArbitraryImpedance[3] = new DoubleComplex(Impedance, Reactance);
                        break;
                }
            }
            catch
            {
                // The bare catch discards the original exception and reports only this fixed
                // message.
                throw new CalException("BaseCal.ArbitraryImpedancePortSetting: Problem passing in Impedance/Reactance");
            }
        }

        /// <summary>
        /// Perform the arbitrary impedance transform on the calibrated data.
        /// </summary>
        public void ArbitraryImpedanceTransform()
        {
            // Every failure inside this block, including the CalException thrown below for too
            // many application points, ends up as the generic "Processing Error" CalException from
            // the catch.
            try
            {
                // These shared fields are what the worker methods read from and write into, so
                // they must be loaded here before the worker is called.
                S11c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CalibratedData_S11].DataBuffer;
                S12c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CalibratedData_S12].DataBuffer;
                S21c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CalibratedData_S21].DataBuffer;
                S22c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CalibratedData_S22].DataBuffer;
                // The cross terms involving ports 3 and 4 are loaded only for a 4-port channel. In
                // a 2-port run those fields keep whatever they held before, and the 2-port branch
                // of the workers never touches them.
                if (NPorts == 4)
                {
                    S13c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CalibratedData_S13].DataBuffer;
                    S14c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CalibratedData_S14].DataBuffer;
                    S23c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CalibratedData_S23].DataBuffer;
                    S24c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CalibratedData_S24].DataBuffer;
                    S31c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CalibratedData_S31].DataBuffer;
                    S32c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CalibratedData_S32].DataBuffer;
                    S33c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CalibratedData_S33].DataBuffer;
                    S34c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CalibratedData_S34].DataBuffer;
                    S41c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CalibratedData_S41].DataBuffer;
                    S42c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CalibratedData_S42].DataBuffer;
                    S43c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CalibratedData_S43].DataBuffer;
                    S44c = channelAccessPoint.SparamData[MTEnum.SparamTableEnum.CalibratedData_S44].DataBuffer;
                }

                int srtindex = channelAccessPoint.PostProcessingParam.StartIndex;
                int stopindex = channelAccessPoint.PostProcessingParam.StopIndex;
                int npoints;
                // Chooses the range to process. Digitizer mode uses the display point count from
                // StartIndex. CW mode uses the CW point count and forces the start to 0. Otherwise
                // the total point count from StartIndex is used, but only if GetAppPoints does not
                // exceed NPoints. Example: StartIndex 10 with CW on and 5 CW points processes
                // indices 0 to 4.
                if (channelAccessPoint.IsCProfileDigitizerMode)
                {
                    npoints = channelAccessPoint.PostProcessingParam.DisplayNumPoints;
                }
                else if (channelAccessPoint.CwMode.IsCwOn)
                {
                    npoints = channelAccessPoint.CwMode.NumPoints;
                    srtindex = 0;
                }
                else if (GetAppPoints <= NPoints)
                {
                    npoints = channelAccessPoint.PostProcessingParam.TotalNumPoints;
                }
                else
                {
                    // Because this throw is inside the try, the catch below replaces its specific
                    // message with the generic processing-error exception.
                    throw new CalException("BaseCal.ArbitraryImpedanceTransform: Problem in cal class - App Points > cal points");
                }
                
                


                // A port count other than 2 or 4 skips the transform without any error.
                if (NPorts == 2)
                {
                    // The (start, count) overload and the _q worker below run the same per-point
                    // calculation for both 2 and 4 ports. The choice between them here only
                    // follows NPorts.
                    ArbitraryImpedanceTransform(srtindex, npoints);
                }
                else if (NPorts == 4)
                {
                    ArbitraryImpedanceTransform_q(srtindex, npoints);
                }
            }
            catch
            {
                throw new CalException("BaseCal.ArbitraryImpedanceTransform: Processing Error");
            }
        }

        /// <summary>
        /// Uses the same range selection as the parameterless version, but checks
        /// ApplicationNumPoints rather than GetAppPoints. It does not load the S-parameter fields;
        /// instead it passes outputBuff with the chosen range to the buffer-taking overloads.
        /// </summary>
        public void ArbitraryImpedanceTransform(ISparamDataCollection outputBuff)
        {
            try
            {
                int srtindex = channelAccessPoint.PostProcessingParam.StartIndex;
                int stopindex = channelAccessPoint.PostProcessingParam.StopIndex;
                int npoints;
                if (channelAccessPoint.IsCProfileDigitizerMode)
                {
                    npoints = channelAccessPoint.PostProcessingParam.DisplayNumPoints;
                }
                else if (channelAccessPoint.CwMode.IsCwOn)
                {
                    npoints = channelAccessPoint.CwMode.NumPoints;
                    srtindex = 0;
                }
                else if (channelAccessPoint.PostProcessingParam.ApplicationNumPoints <= NPoints)
                {
                    npoints = channelAccessPoint.PostProcessingParam.TotalNumPoints;
                }
                else
                {
                    throw new CalException("BaseCal.ArbitraryImpedanceTransform: Problem in cal class - App Points > cal points");
                }




                // As in the parameterless version, any port count other than 2 or 4 leaves
                // outputBuff untouched.
                if (NPorts == 2)
                {
                    ArbitraryImpedanceTransform(outputBuff, srtindex, npoints);
                }
                else if (NPorts == 4)
                {
                    ArbitraryImpedanceTransform_q4(outputBuff, srtindex, npoints);
                }
            }
            catch
            {
                // Any failure from the range selection or the called overloads is reported with
                // this single message.
                throw new CalException("BaseCal.ArbitraryImpedanceTransform: Processing Error");
            }
        }

        /// <summary>
        /// Application method to perform the transform
        /// </summary>
        ///<param name="srtindex"> Start Index</param>
        ///<param name="npoints">Number of points to process</param>
        public void ArbitraryImpedanceTransform(Int32 srtindex, Int32 npoints)
        {
            // For each point i in the half-open range [srtindex, srtindex + npoints), this
            // renormalises the S matrix as S' = B⁻¹ (s − C) (I − C s)⁻¹ B. Here C holds each
            // port's reflection against Zref on its diagonal, and B holds each port's scaling
            // factor on its diagonal. The result overwrites the shared buffers in place, so a
            // second call transforms data that has already been transformed.
            try
            {
                // stopindex is exclusive. The caller must keep srtindex + npoints within the
                // length of every S-parameter buffer and of m_freqMap, because index i is used on
                // all of them.
                Int32 stopindex = srtindex + npoints;
                Int32 nports = NPorts;

                // The matrices are allocated once and reused for every point. Only the diagonals
                // of C and B are ever written, so their off-diagonal entries stay zero and both
                // remain diagonal.
                DoubleComplexMatrix I = new DoubleComplexMatrix(nports, nports);
                DoubleComplexMatrix s = new DoubleComplexMatrix(nports, nports);
                DoubleComplexMatrix C = new DoubleComplexMatrix(nports, nports);
                DoubleComplexMatrix B = new DoubleComplexMatrix(nports, nports);
                DoubleComplexMatrix S = new DoubleComplexMatrix(nports, nports);
                DoubleComplexMatrix A = new DoubleComplexMatrix(nports, nports);
                DoubleComplexMatrix tmp = new DoubleComplexMatrix(nports, nports);

                // Only the first two diagonal entries are set here because a 2-port matrix has no
                // index 2 or 3. The 4-port branch fills I[2,2] and I[3,3] inside the loop.
                I[0, 0] = 1;
                I[1, 1] = 1;

                // The complex Zref enters the reflection terms, but only its real part enters the
                // square-root scaling in B.
                DoubleComplex Zref = new DoubleComplex(RefImpedance, RefReactance);

                for (Int32 i = srtindex; i < stopindex; i++)
                {
                    Int32 freqIndex = m_freqMap[i];

                    if (nports == 2)
                    {
                        // Samples are widened from single to double precision for the matrix
                        // arithmetic. They are narrowed back to FloatComplex when written out.
                        s[0, 0] = (DoubleComplex)S11c[i];
                        s[0, 1] = (DoubleComplex)S12c[i];
                        s[1, 0] = (DoubleComplex)S21c[i];
                        s[1, 1] = (DoubleComplex)S22c[i];

                        // convert to values for source
                        C[0, 0] = (m_ArbitraryImpedance[0] - Zref) / (m_ArbitraryImpedance[0] + Zref);
                        // Each C diagonal entry is Γk = (Zk − Zref)/(Zk + Zref). For example, Zk =
                        // 100 and Zref = 50 gives 50/150 = 1/3. When Zk equals Zref, Γk is 0.
                        C[1, 1] = (m_ArbitraryImpedance[1] - Zref) / (m_ArbitraryImpedance[1] + Zref);
                        // Each B diagonal entry is sqrt(Re Zk / Re Zref) · 2·Zref/(Zk + Zref).
                        // With Zk = 100 and Zref = 50 this is sqrt(2)·100/150 ≈ 0.943. With Zk =
                        // Zref = 50 it is exactly 1, so C = 0 and B = I, and S' equals s
                        // unchanged.
                        B[0, 0] = NMathFunctions.Sqrt((m_ArbitraryImpedance[0].Real / Zref.Real)) * 2.0 * Zref / (m_ArbitraryImpedance[0] + Zref);
                        B[1, 1] = NMathFunctions.Sqrt((m_ArbitraryImpedance[1].Real / Zref.Real)) * 2.0 * Zref / (m_ArbitraryImpedance[1] + Zref);
                        // A port impedance with zero real part makes its B entry zero, so B has no
                        // inverse at that point.
                        S = myMatrixInverse(B); // invert matrix;
                        S = NMathFunctions.Product(S, (s - C));
                        // A is I − C·s. Its inverse is taken on the next line and multiplied on
                        // the right of (s − C), since these products depend on operand order.
                        A = (I - NMathFunctions.Product(C, s));
                        // tmp holds (I − C s)⁻¹ B. Multiplying B⁻¹(s − C) by it on the next line
                        // completes S'.
                        tmp = NMathFunctions.Product(myMatrixInverse(A), B);
                        S = NMathFunctions.Product(S, tmp);

                        // save back to the data buffer
                        S11c[i] = new FloatComplex(S[0, 0].Real, S[0, 0].Imag);
                        // The results overwrite the calibrated values at the same index, narrowed
                        // to single precision.
                        S12c[i] = new FloatComplex(S[0, 1].Real, S[0, 1].Imag);
                        S21c[i] = new FloatComplex(S[1, 0].Real, S[1, 0].Imag);
                        S22c[i] = new FloatComplex(S[1, 1].Real, S[1, 1].Imag);
                    }

                    else if (nports == 4)
                    {
                        // These extra identity entries exist only for a 4-port matrix, which is
                        // why they are set in this branch. Setting them again on every point gives
                        // the same values.
                        I[2, 2] = 1; I[3, 3] = 1;

                        s[0, 0] = (DoubleComplex)S11c[i];
                        s[0, 1] = (DoubleComplex)S12c[i]; 
                        s[0, 2] = (DoubleComplex)S13c[i]; 
                        s[0, 3] = (DoubleComplex)S14c[i];
                        s[1, 0] = (DoubleComplex)S21c[i]; 
                        s[1, 1] = (DoubleComplex)S22c[i]; 
                        s[1, 2] = (DoubleComplex)S23c[i]; 
                        s[1, 3] = (DoubleComplex)S24c[i];
                        s[2, 0] = (DoubleComplex)S31c[i]; 
                        s[2, 1] = (DoubleComplex)S32c[i]; 
                        s[2, 2] = (DoubleComplex)S33c[i]; 
                        s[2, 3] = (DoubleComplex)S34c[i];
                        s[3, 0] = (DoubleComplex)S41c[i]; 
                        s[3, 1] = (DoubleComplex)S42c[i]; 
                        s[3, 2] = (DoubleComplex)S43c[i]; 
                        s[3, 3] = (DoubleComplex)S44c[i];

                        // convert to values for source
                        C[0, 0] = (m_ArbitraryImpedance[0] - Zref) / (m_ArbitraryImpedance[0] + Zref);
                        // The same per-port reflection formula as in the 2-port branch, extended
                        // to ports 3 and 4 on the diagonal.
                        C[1, 1] = (m_ArbitraryImpedance[1] - Zref) / (m_ArbitraryImpedance[1] + Zref);
                        C[2, 2] = (m_ArbitraryImpedance[2] - Zref) / (m_ArbitraryImpedance[2] + Zref);
                        C[3, 3] = (m_ArbitraryImpedance[3] - Zref) / (m_ArbitraryImpedance[3] + Zref);
                        B[0, 0] = NMathFunctions.Sqrt((m_ArbitraryImpedance[0].Real / Zref.Real)) * 2.0 * Zref / (m_ArbitraryImpedance[0] + Zref);
                        // Each port gets its own scaling factor from its own impedance. Ports set
                        // to Zref contribute 1 on the diagonal and do not change their rows and
                        // columns through B.
                        B[1, 1] = NMathFunctions.Sqrt((m_ArbitraryImpedance[1].Real / Zref.Real)) * 2.0 * Zref / (m_ArbitraryImpedance[1] + Zref);
                        B[2, 2] = NMathFunctions.Sqrt((m_ArbitraryImpedance[2].Real / Zref.Real)) * 2.0 * Zref / (m_ArbitraryImpedance[2] + Zref);
                        B[3, 3] = NMathFunctions.Sqrt((m_ArbitraryImpedance[3].Real / Zref.Real)) * 2.0 * Zref / (m_ArbitraryImpedance[3] + Zref);
                        S = myMatrixInverse(B); // invert matrix;
                        // The 4-port chain follows the same operand order as the 2-port branch.
                        S = NMathFunctions.Product(S, s - C);
                        A = (I - NMathFunctions.Product(C, s));
                        tmp = NMathFunctions.Product(myMatrixInverse(A), B);
                        S = NMathFunctions.Product(S, tmp);

                        // save back to the data buffer
                        S11c[i] = new FloatComplex(S[0, 0].Real, S[0, 0].Imag);
                        // All sixteen entries are written back, including the cross terms between
                        // ports 1–2 and ports 3–4.
                        S12c[i] = new FloatComplex(S[0, 1].Real, S[0, 1].Imag);
                        S13c[i] = new FloatComplex(S[0, 2].Real, S[0, 2].Imag);
                        S14c[i] = new FloatComplex(S[0, 3].Real, S[0, 3].Imag);
                        S21c[i] = new FloatComplex(S[1, 0].Real, S[1, 0].Imag);
                        S22c[i] = new FloatComplex(S[1, 1].Real, S[1, 1].Imag);
                        S23c[i] = new FloatComplex(S[1, 2].Real, S[1, 2].Imag);
                        S24c[i] = new FloatComplex(S[1, 3].Real, S[1, 3].Imag);
                        S31c[i] = new FloatComplex(S[2, 0].Real, S[2, 0].Imag);
                        S32c[i] = new FloatComplex(S[2, 1].Real, S[2, 1].Imag);
                        S33c[i] = new FloatComplex(S[2, 2].Real, S[2, 2].Imag);
                        S34c[i] = new FloatComplex(S[2, 3].Real, S[2, 3].Imag);
                        S41c[i] = new FloatComplex(S[3, 0].Real, S[3, 0].Imag);
                        S42c[i] = new FloatComplex(S[3, 1].Real, S[3, 1].Imag);
                        S43c[i] = new FloatComplex(S[3, 2].Real, S[3, 2].Imag);
                        S44c[i] = new FloatComplex(S[3, 3].Real, S[3, 3].Imag);
                    }
                }
            }
            catch
            {
                // Any failure in the loop, such as an index past a buffer end or a singular
                // matrix, surfaces only as this message. Buffers may already be partly overwritten
                // for the points processed before the failure.
                throw new CalException("BaseCal.ArbitraryImpedanceTransform: Processing Error");
            }
        }

        /// <summary>
        /// Performs the same in-place renormalisation as the (start, count) overload, with
        /// identical 2-port and 4-port branches. The parameterless ArbitraryImpedanceTransform
        /// calls it when NPorts is 4.
        /// </summary>
        public void ArbitraryImpedanceTransform_q(Int32 srtindex, Int32 npoints)
        {
            try
            {
                // As in the other worker, the range is half-open and must fit every buffer and
                // m_freqMap.
                Int32 stopindex = srtindex + npoints;
                Int32 nports = NPorts; 

                DoubleComplexMatrix I = new DoubleComplexMatrix(nports, nports);
                DoubleComplexMatrix s = new DoubleComplexMatrix(nports, nports);
                DoubleComplexMatrix C = new DoubleComplexMatrix(nports, nports);
                DoubleComplexMatrix B = new DoubleComplexMatrix(nports, nports);
                DoubleComplexMatrix S = new DoubleComplexMatrix(nports, nports);
                DoubleComplexMatrix A = new DoubleComplexMatrix(nports, nports);
                DoubleComplexMatrix tmp = new DoubleComplexMatrix(nports, nports);

                // The 4-port identity entries are filled inside the loop, since index 2 or 3 does
                // not exist in a 2-port matrix.
                I[0, 0] = 1;
                I[1, 1] = 1;

                DoubleComplex Zref = new DoubleComplex(RefImpedance, RefReactance);

                for (Int32 i = srtindex; i < stopindex; i++)
                {
                    Int32 freqIndex = m_freqMap[i];

                    if (nports == 2)
                    {
                        s[0, 0] = (DoubleComplex)S11c[i];
                        s[0, 1] = (DoubleComplex)S12c[i];
                        s[1, 0] = (DoubleComplex)S21c[i];
                        s[1, 1] = (DoubleComplex)S22c[i];

                        // convert to values for source
                        C[0, 0] = (m_ArbitraryImpedance[0] - Zref) / (m_ArbitraryImpedance[0] + Zref);
                        // Same reflection terms as the other worker. Each point recomputes them
                        // from the stored impedances, even though they do not change inside the
                        // loop.
                        C[1, 1] = (m_ArbitraryImpedance[1] - Zref) / (m_ArbitraryImpedance[1] + Zref);
                        B[0, 0] = NMathFunctions.Sqrt((m_ArbitraryImpedance[0].Real / Zref.Real)) * 2.0 * Zref / (m_ArbitraryImpedance[0] + Zref);
                        B[1, 1] = NMathFunctions.Sqrt((m_ArbitraryImpedance[1].Real / Zref.Real)) * 2.0 * Zref / (m_ArbitraryImpedance[1] + Zref);
                        // The B⁻¹ (s − C) (I − C s)⁻¹ B chain, with the same operand order as the
                        // other worker.
                        S = myMatrixInverse(B); // invert matrix;
                        S = NMathFunctions.Product(S, s - C);
                        A = (I - NMathFunctions.Product(C, s));
                        tmp = NMathFunctions.Product(myMatrixInverse(A), B);
                        S = NMathFunctions.Product(S, tmp);

                        // save back to the data buffer
                        S11c[i] = new FloatComplex(S[0, 0].Real, S[0, 0].Imag);
                        // Overwrites the calibrated values in place with single-precision results.
                        S12c[i] = new FloatComplex(S[0, 1].Real, S[0, 1].Imag);
                        S21c[i] = new FloatComplex(S[1, 0].Real, S[1, 0].Imag);
                        S22c[i] = new FloatComplex(S[1, 1].Real, S[1, 1].Imag);
                    }

                    else if (nports == 4)
                    {
                        // These entries complete the identity only for the 4-port matrix.
                        I[2, 2] = 1; I[3, 3] = 1;

                        s[0, 0] = (DoubleComplex)S11c[i];
                        s[0, 1] = (DoubleComplex)S12c[i];
                        s[0, 2] = (DoubleComplex)S13c[i];
                        s[0, 3] = (DoubleComplex)S14c[i];
                        s[1, 0] = (DoubleComplex)S21c[i];
                        s[1, 1] = (DoubleComplex)S22c[i];
                        s[1, 2] = (DoubleComplex)S23c[i];
                        s[1, 3] = (DoubleComplex)S24c[i];
                        s[2, 0] = (DoubleComplex)S31c[i];
                        s[2, 1] = (DoubleComplex)S32c[i];
                        s[2, 2] = (DoubleComplex)S33c[i];
                        s[2, 3] = (DoubleComplex)S34c[i];
                        s[3, 0] = (DoubleComplex)S41c[i];
                        s[3, 1] = (DoubleComplex)S42c[i];
                        s[3, 2] = (DoubleComplex)S43c[i];
                        s[3, 3] = (DoubleComplex)S44c[i];

                        // convert to values for source
                        C[0, 0] = (m_ArbitraryImpedance[0] - Zref) / (m_ArbitraryImpedance[0] + Zref);
                        C[1, 1] = (m_ArbitraryImpedance[1] - Zref) / (m_ArbitraryImpedance[1] + Zref);
                        C[2, 2] = (m_ArbitraryImpedance[2] - Zref) / (m_ArbitraryImpedance[2] + Zref);
                        C[3, 3] = (m_ArbitraryImpedance[3] - Zref) / (m_ArbitraryImpedance[3] + Zref);
                        B[0, 0] = NMathFunctions.Sqrt((m_ArbitraryImpedance[0].Real / Zref.Real)) * 2.0 * Zref / (m_ArbitraryImpedance[0] + Zref);
                        B[1, 1] = NMathFunctions.Sqrt((m_ArbitraryImpedance[1].Real / Zref.Real)) * 2.0 * Zref / (m_ArbitraryImpedance[1] + Zref);
                        B[2, 2] = NMathFunctions.Sqrt((m_ArbitraryImpedance[2].Real / Zref.Real)) * 2.0 * Zref / (m_ArbitraryImpedance[2] + Zref);
                        B[3, 3] = NMathFunctions.Sqrt((m_ArbitraryImpedance[3].Real / Zref.Real)) * 2.0 * Zref / (m_ArbitraryImpedance[3] + Zref);
                        // A zero real part in any port impedance leaves B singular here as well.
                        S = myMatrixInverse(B); // invert matrix;
                        S = NMathFunctions.Product(S, s - C);
                        A = (I - NMathFunctions.Product(C, s));
                        tmp = NMathFunctions.Product(myMatrixInverse(A), B);
                        S = NMathFunctions.Product(S, tmp);

                        // save back to the data buffer
                        S11c[i] = new FloatComplex(S[0, 0].Real, S[0, 0].Imag);
                        // Writing all sixteen terms keeps the 4-port buffers consistent with one
                        // another for this point.
                        S12c[i] = new FloatComplex(S[0, 1].Real, S[0, 1].Imag);
                        S13c[i] = new FloatComplex(S[0, 2].Real, S[0, 2].Imag);
                        S14c[i] = new FloatComplex(S[0, 3].Real, S[0, 3].Imag);
                        S21c[i] = new FloatComplex(S[1, 0].Real, S[1, 0].Imag);
                        S22c[i] = new FloatComplex(S[1, 1].Real, S[1, 1].Imag);
                        S23c[i] = new FloatComplex(S[1, 2].Real, S[1, 2].Imag);
                        S24c[i] = new FloatComplex(S[1, 3].Real, S[1, 3].Imag);
                        S31c[i] = new FloatComplex(S[2, 0].Real, S[2, 0].Imag);
                        S32c[i] = new FloatComplex(S[2, 1].Real, S[2, 1].Imag);
                        S33c[i] = new FloatComplex(S[2, 2].Real, S[2, 2].Imag);
                        S34c[i] = new FloatComplex(S[2, 3].Real, S[2, 3].Imag);
                        S41c[i] = new FloatComplex(S[3, 0].Real, S[3, 0].Imag);
                        S42c[i] = new FloatComplex(S[3, 1].Real, S[3, 1].Imag);
                        S43c[i] = new FloatComplex(S[3, 2].Real, S[3, 2].Imag);
                        S44c[i] = new FloatComplex(S[3, 3].Real, S[3, 3].Imag);
                    }
                }
            }
            catch
            {
                throw new CalException("BaseCal.ArbitraryImpedanceTransform: Processing Error");
            }
        }

        /// <summary>
        /// Reads the trace's mixed-mode settings and picks an assignment path. DiffOut passes both
        /// configured pairs, Lbm passes Pair1 with a fixed second pair, and every other type builds
        /// a pair from the two single-ended ports. The trace index must be valid for
        /// TraceCollection; any failure becomes a CalException.
        /// </summary>
        public void PerformMixedModeInit(int trace)
        {
            try
            {
                // All five settings are read up front from the same trace entry, though each path
                // uses only some of them.
                MTEnum.MixedModeType type = channelAccessPoint.TraceCollection[trace].MixedMode.Type;
                MTEnum.MixedModePortPairEnum mmPair1 = channelAccessPoint.TraceCollection[trace].MixedMode.Pair1;
                MTEnum.MixedModePortPairEnum mmPair2 = channelAccessPoint.TraceCollection[trace].MixedMode.Pair2;
                MTEnum.MixedModeSingleEndedPortEnum mmSingle1 = channelAccessPoint.TraceCollection[trace].MixedMode.SingleEndedPort1;
                MTEnum.MixedModeSingleEndedPortEnum mmSingle2 = channelAccessPoint.TraceCollection[trace].MixedMode.SingleEndedPort2;

                if (type == MTEnum.MixedModeType.DiffOut)
                {
                    // Pair1 and Pair2 are passed in their configured order.
                    setPairAssignments(trace, mmPair1, mmPair2);
                }
                else if (type == MTEnum.MixedModeType.Lbm)
                {
                    // Only Pair1 is taken from the trace on this path.
                    set1PairAssignments(trace, mmPair1);
                }
                else
                {
                    // Every type that is neither DiffOut nor Lbm falls through to here.
                    setSingletonAssignments(trace, mmPair1, mmSingle1, mmSingle2);
                }
            }
            catch
            {
                // The catch also hides failures raised inside the assignment helpers.
                throw new CalException("BaseCal.PerformMixedModeInit: Processing Error");
            }
        }

        /// <summary>
        /// Builds an ordered port pair from the two single-ended ports. The first single port gives
        /// the pair's first number and the second single port its second. When the second port is
        /// No_Port, getNot(mm1, mmSingle1) supplies the pair instead. If mmSingle1 is not Port1 to
        /// Port4, or both single ports are the same, no branch matches and the default Ports_1_2 is
        /// used. Example: Port3 then Port1 gives Ports_3_1.
        /// </summary>
        protected void setSingletonAssignments(int trace, MTEnum.MixedModePortPairEnum mm1,
            MTEnum.MixedModeSingleEndedPortEnum mmSingle1, MTEnum.MixedModeSingleEndedPortEnum mmSingle2)
        {
            // The default holds whenever none of the branches below assigns a pair.
            MTEnum.MixedModePortPairEnum mm2 = MTEnum.MixedModePortPairEnum.Ports_1_2;
            if (mmSingle1 == MTEnum.MixedModeSingleEndedPortEnum.Port1)
            {
                // With no second single-ended port, the pair comes from getNot using the trace's
                // Pair1 and the first single port.
                if (mmSingle2 == MTEnum.MixedModeSingleEndedPortEnum.No_Port)
                    mm2 = getNot(mm1, mmSingle1);
                else if (mmSingle2 == MTEnum.MixedModeSingleEndedPortEnum.Port2)
                    mm2 = MTEnum.MixedModePortPairEnum.Ports_1_2;
                else if (mmSingle2 == MTEnum.MixedModeSingleEndedPortEnum.Port3)
                    mm2 = MTEnum.MixedModePortPairEnum.Ports_1_3;
                else if (mmSingle2 == MTEnum.MixedModeSingleEndedPortEnum.Port4)
                    mm2 = MTEnum.MixedModePortPairEnum.Ports_1_4;
            }
            else if (mmSingle1 == MTEnum.MixedModeSingleEndedPortEnum.Port2)
            {
                // Port 2 first: the second port decides between Ports_2_1, Ports_2_3 and
                // Ports_2_4.
                if (mmSingle2 == MTEnum.MixedModeSingleEndedPortEnum.No_Port)
                    mm2 = getNot(mm1, mmSingle1);
                else if (mmSingle2 == MTEnum.MixedModeSingleEndedPortEnum.Port1)
                    mm2 = MTEnum.MixedModePortPairEnum.Ports_2_1;
                else if (mmSingle2 == MTEnum.MixedModeSingleEndedPortEnum.Port3)
                    mm2 = MTEnum.MixedModePortPairEnum.Ports_2_3;
                else if (mmSingle2 == MTEnum.MixedModeSingleEndedPortEnum.Port4)
                    mm2 = MTEnum.MixedModePortPairEnum.Ports_2_4;
            }
            else if (mmSingle1 == MTEnum.MixedModeSingleEndedPortEnum.Port3)
            {
                // Port 3 first: the second port decides between Ports_3_1, Ports_3_2 and
                // Ports_3_4.
                if (mmSingle2 == MTEnum.MixedModeSingleEndedPortEnum.No_Port)
                    mm2 = getNot(mm1, mmSingle1);
                else if (mmSingle2 == MTEnum.MixedModeSingleEndedPortEnum.Port1)
                    mm2 = MTEnum.MixedModePortPairEnum.Ports_3_1;
                else if (mmSingle2 == MTEnum.MixedModeSingleEndedPortEnum.Port2)
                    mm2 = MTEnum.MixedModePortPairEnum.Ports_3_2;
                else if (mmSingle2 == MTEnum.MixedModeSingleEndedPortEnum.Port4)
                    mm2 = MTEnum.MixedModePortPairEnum.Ports_3_4;
            }
            else if (mmSingle1 == MTEnum.MixedModeSingleEndedPortEnum.Port4)
            {
                // Port 4 first: the second port decides between Ports_4_1, Ports_4_2 and
                // Ports_4_3.
                if (mmSingle2 == MTEnum.MixedModeSingleEndedPortEnum.No_Port)
                    mm2 = getNot(mm1, mmSingle1);
                else if (mmSingle2 == MTEnum.MixedModeSingleEndedPortEnum.Port1)
                    mm2 = MTEnum.MixedModePortPairEnum.Ports_4_1;
                else if (mmSingle2 == MTEnum.MixedModeSingleEndedPortEnum.Port2)
                    mm2 = MTEnum.MixedModePortPairEnum.Ports_4_2;
                else if (mmSingle2 == MTEnum.MixedModeSingleEndedPortEnum.Port3)
                    mm2 = MTEnum.MixedModePortPairEnum.Ports_4_3;
            }
            // The derived pair is passed first and the trace's Pair1 second, the reverse of the
            // DiffOut call, which passes Pair1 first.
            setPairAssignments(trace, mm2, mm1);
        }

        /// <summary>
        /// Pairs the trace's Pair1 with the fixed pair of ports 3 and 4.
        /// </summary>
        protected void set1PairAssignments(int trace, MTEnum.MixedModePortPairEnum mm1)
        {
            // Ports_3_4 is always the first pair on this path, whatever the trace configures. The
            // trace's Pair1 follows as the second argument.
            MTEnum.MixedModePortPairEnum mm2 = MTEnum.MixedModePortPairEnum.Ports_3_4;
            setPairAssignments(trace, mm2, mm1);
        }
    }
}
