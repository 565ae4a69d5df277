/*
 * Applies calibration post-processing steps to measured S-parameter data for BaseCal.
 * RotationTransform multiplies buffered traces by per-point rotation factors.
 * ArbitraryImpedancePortSetting stores a complex impedance for each port, and the
 * ArbitraryImpedanceTransform methods later read those impedances. They renormalize every point's
 * S-matrix from the reference impedance RefImpedance + j·RefReactance to those per-port
 * impedances, so port impedances must be set before a transform is run. PerformMixedModeInit reads
 * a trace's mixed-mode settings and hands them to the matching pair-assignment method. Every
 * method catches any exception and rethrows it as a CalException carrying only a method-specific
 * message.
 */
using AC_MiddleTierPublic;

namespace Rendalor.Calibration {
    using System;
    using CenterSpace.NMath.Core;

    #region base class
    public partial class BaseCal {

        /// <summary>
        /// It is used to do the transform of rotation plane.
        /// </summary>
        /// <param name="outputBuff">The outputBuff parameter is used to pass in
        /// the data getting from hardware</param>
        /// <param name="srtindex">The srtindex parameter is used to pass out
        /// the srt start frequency index</param>
        /// <param name="npoints">The npoints parameter is used to pass out
        /// the PostProcessParam.Totalnum</param>
        public void RotationTransform(AC_MiddleTierPublic.ISparamDataCollection outputBuff, int srtindex, int npoints) {
            // The range is half-open: points srtindex through srtindex + npoints - 1 are scaled in
            // place, and points outside it are left untouched.
            try {
                int endpoint = srtindex + npoints;
                int pwr_position = 0;
                for (int i = srtindex; i < endpoint; i++) {
                    // In a power sweep every point in the range uses the same factor index,
                    // PwrSwpFreqIndex. Otherwise the factor index follows the buffer index i, so
                    // each rot array must have at least srtindex + npoints entries.
                    if (this.channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.PowerSweep) {
                        // Only rot1.Count is checked, so the other rot arrays must be at least as
                        // long as rot1. For example, with 201 factors and PwrSwpFreqIndex 250, the
                        // index falls back to 0.
                        if (this.channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex < rot1.Count) {
                            pwr_position = this.channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex;
                        }
                        else {
                            pwr_position = 0;
                        }
                    }
                    else {
                        pwr_position = i;
                    }

                    // A one-port setup scales only S11.
                    if (this.NPorts == 1) {
                        outputBuff[MTEnum.SparamTableEnum.tS11].DataBuffer[i] *= this.rot1[pwr_position];
                    }
                    else {
                        outputBuff[MTEnum.SparamTableEnum.tS11].DataBuffer[i] *= this.rot1[pwr_position];
                        outputBuff[MTEnum.SparamTableEnum.tS22].DataBuffer[i] *= this.rot2[pwr_position];
                        // S12 and S21 share one factor, rot12. Each reverse-direction pair below
                        // also shares a single factor.
                        outputBuff[MTEnum.SparamTableEnum.tS12].DataBuffer[i] *= this.rot12[pwr_position];
                        outputBuff[MTEnum.SparamTableEnum.tS21].DataBuffer[i] *= this.rot12[pwr_position];
                    }
                    // For four ports the remaining twelve terms are scaled. Each reverse pair uses
                    // the same factor, for example rot13 for both S13 and S31, while the diagonal
                    // terms use rot3 and rot4.
                    if (this.NPorts == 4) {
                        outputBuff[MTEnum.SparamTableEnum.tS13].DataBuffer[i] *= this.rot13[pwr_position];
                        outputBuff[MTEnum.SparamTableEnum.tS14].DataBuffer[i] *= this.rot14[pwr_position];
                        outputBuff[MTEnum.SparamTableEnum.tS23].DataBuffer[i] *= this.rot23[pwr_position];
                        outputBuff[MTEnum.SparamTableEnum.tS24].DataBuffer[i] *= this.rot24[pwr_position];
                        outputBuff[MTEnum.SparamTableEnum.tS31].DataBuffer[i] *= this.rot13[pwr_position];
                        outputBuff[MTEnum.SparamTableEnum.tS32].DataBuffer[i] *= this.rot23[pwr_position];
                        outputBuff[MTEnum.SparamTableEnum.tS33].DataBuffer[i] *= this.rot3[pwr_position];
                        outputBuff[MTEnum.SparamTableEnum.tS34].DataBuffer[i] *= this.rot34[pwr_position];
                        outputBuff[MTEnum.SparamTableEnum.tS41].DataBuffer[i] *= this.rot14[pwr_position];
                        outputBuff[MTEnum.SparamTableEnum.tS42].DataBuffer[i] *= this.rot24[pwr_position];
                        outputBuff[MTEnum.SparamTableEnum.tS43].DataBuffer[i] *= this.rot34[pwr_position];
                        outputBuff[MTEnum.SparamTableEnum.tS44].DataBuffer[i] *= this.rot4[pwr_position];
                    }
                }
            }
            catch {
                // Any failure, including an index past the end of a buffer or rot array, surfaces
                // only as this generic CalException, and the original exception is not attached.
                throw new CalException("BaseCal.RotationTransform: Processing Error");
            }
        }

        /// <summary>
        /// It is used to set the impedance values of the arbitrary port.
        /// </summary>
        /// <param name="myPort">Specify the port that needs to be converted</param>
        /// <param name="Impedance">Impedance value of port</param>
        /// <param name="Reactance">Reactance value of port</param>
        public void ArbitraryImpedancePortSetting(MTEnum.PortNumberEnum myPort, double Impedance, double Reactance) {
            try {
                // Ports P1 to P4 map to slots 0 to 3 of m_ArbitraryImpedance. Any other enum value
                // matches no case, so it changes nothing and raises no error.
                switch (myPort) {
                    case MTEnum.PortNumberEnum.P1: {
                            // Impedance becomes the real part and Reactance the imaginary part.
                            // For example, Impedance 75 and Reactance 0 give 75 + j0.
                            this.m_ArbitraryImpedance[0] = new DoubleComplex(Impedance, Reactance);
                            break;
                        }
                    case MTEnum.PortNumberEnum.P2: {
                            this.m_ArbitraryImpedance[1] = new DoubleComplex(Impedance, Reactance);
                            break;
                        }
                    case MTEnum.PortNumberEnum.P3: {
                            this.m_ArbitraryImpedance[2] = new DoubleComplex(Impedance, Reactance);
                            break;
                        }
                    case MTEnum.PortNumberEnum.P4: {
                            this.m_ArbitraryImpedance[3] = new DoubleComplex(Impedance, Reactance);
                            break;
                        }
                }
            }
            catch {
                // An exception here, such as m_ArbitraryImpedance being too short for the chosen
                // slot, is reported under this message.
                throw new CalException("BaseCal.ArbitraryImpedancePortSetting: Problem passing in Impedance/Reactance");
            }
        }

        /// <summary>
        /// It is used to do the transform conversion of arbitrary impedance
        /// </summary>
        public void ArbitraryImpedanceTransform() {
            try {
                // These lines bind the working buffers S11c and the others to the channel's
                // S-parameter tables. The worker overload called below reads and overwrites these
                // buffers point by point, so this binding must happen before it runs.
                this.S11c = this.channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S11].DataBuffer;
                this.S12c = this.channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S12].DataBuffer;
                this.S21c = this.channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S21].DataBuffer;
                this.S22c = this.channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S22].DataBuffer;
                // The twelve extra buffers are bound only for four ports. A two-port channel
                // leaves them as they were, and the two-port path never touches them.
                if (this.NPorts == 4) {
                    this.S13c = this.channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S13].DataBuffer;
                    this.S14c = this.channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S14].DataBuffer;
                    this.S23c = this.channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S23].DataBuffer;
                    this.S24c = this.channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S24].DataBuffer;
                    this.S31c = this.channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S31].DataBuffer;
                    this.S32c = this.channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S32].DataBuffer;
                    this.S33c = this.channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S33].DataBuffer;
                    this.S34c = this.channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S34].DataBuffer;
                    this.S41c = this.channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S41].DataBuffer;
                    this.S42c = this.channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S42].DataBuffer;
                    this.S43c = this.channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S43].DataBuffer;
                    this.S44c = this.channelAccessPoint.SparamData[MTEnum.SparamTableEnum.S44].DataBuffer;

                }

                // The start index comes from the post-processing parameters, except in CW mode,
                // which always starts at 0.
                int srt_index = this.channelAccessPoint.PostProcessingParam.StartIndex;
                int totalpoints = this.channelAccessPoint.PostProcessingParam.StopIndex;
                int npoints;
                // In CW mode the point count is CwMode.NumPoints and processing starts at index 0,
                // whatever StartIndex says.
                if (this.channelAccessPoint.CwMode.IsCwOn) {
                    npoints = this.channelAccessPoint.CwMode.NumPoints;
                    srt_index = 0;
                }
                else if (this.channelAccessPoint.PostProcessingParam.ApplicationNumPoints <= this.NPoints) {
                    npoints = this.channelAccessPoint.PostProcessingParam.TotalNumPoints;
                }
                else {
                    // This throw sits inside the try, so the catch below replaces it. Callers
                    // receive the generic Processing Error message instead of this one.
                    throw new CalException("BaseCal.ArbitraryImpedanceTransform: Problem in cal class - App Points > cal points");
                }
                // Two ports go to the two-argument overload and four ports to the _q overload. Any
                // other port count leaves the data unchanged and returns normally.
                if (this.NPorts == 2) {
                    this.ArbitraryImpedanceTransform(srt_index, npoints);
                }
                else if (this.NPorts == 4) {
                    this.ArbitraryImpedanceTransform_q(srt_index, npoints);
                }
            }
            catch {
                // Every failure in binding, range selection or the worker call is reported here
                // with one message.
                throw new CalException("BaseCal.ArbitraryImpedanceTransform: Processing Error");
            }
        }

        /// <summary>
        /// It is used to do the transform conversion of arbitrary impedance.
        /// </summary>
        /// <param name="outputBuff">The outputBuff parameter is used to pass in
        /// the data getting from hardware</param>
        public void ArbitraryImpedanceTransform(AC_MiddleTierPublic.ISparamDataCollection outputBuff) {
            try {
                // The start index and point count are chosen by the same rules as in the
                // parameterless overload. This overload does not bind S11c and the other buffers;
                // instead it passes outputBuff on with the chosen range.
                int srt_index = this.channelAccessPoint.PostProcessingParam.StartIndex;

                int totalpoints = this.channelAccessPoint.PostProcessingParam.StopIndex;
                int npoints;
                if (this.channelAccessPoint.CwMode.IsCwOn) {
                    npoints = this.channelAccessPoint.CwMode.NumPoints;
                    srt_index = 0;
                }
                else if (this.channelAccessPoint.PostProcessingParam.ApplicationNumPoints <= this.NPoints) {
                    npoints = this.channelAccessPoint.PostProcessingParam.TotalNumPoints;
                }
                else {
                    throw new CalException("BaseCal.ArbitraryImpedanceTransform: Problem in cal class - App Points > cal points");
                }
                if (this.NPorts == 2) {
                    // The buffer-taking overloads receive outputBuff together with the computed
                    // start index and count. Port counts other than 2 and 4 fall through without
                    // any work.
                    this.ArbitraryImpedanceTransform(outputBuff, srt_index, npoints);
                }
                else if (this.NPorts == 4) {
                    this.ArbitraryImpedanceTransform_q(outputBuff, srt_index, npoints);
                }
            }
            catch {
                // As in the other overloads, a range or processing failure is reported only under
                // this generic message.
                throw new CalException("BaseCal.ArbitraryImpedanceTransform: Processing Error");
            }
        }

        /// <summary>
        /// It is used to do the transform conversion of arbitrary impedance.
        /// </summary>
        /// <param name="srtindex">The srtindex parameter is used to pass out
        /// the srt start frequency index</param>
        /// <param name="npoints">The npoints parameter is used to pass out
        /// the PostProcessParam.Totalnum</param>
        public void ArbitraryImpedanceTransform(int srtindex, int npoints) {
            try {
                // The points from srtindex up to, but not including, srtindex + npoints are
                // renormalized. Each point's result replaces its input in the S..c buffers.
                int endpoint = srtindex + npoints;
                int Ports = this.NPorts;
                // All matrices are Ports by Ports. The intermediates are overwritten at every
                // point, so nothing carries over between points except SourceMatrix and the
                // diagonal matrices.
                DoubleComplexMatrix SourceMatrix = new DoubleComplexMatrix(Ports, Ports);
                DoubleComplexMatrix SMatrix = new DoubleComplexMatrix(Ports, Ports);
                DoubleComplexMatrix GaMatrix = new DoubleComplexMatrix(Ports, Ports);
                DoubleComplexMatrix MRefImpedance = new DoubleComplexMatrix(Ports, Ports);
                DoubleComplexMatrix InverseMatrix = new DoubleComplexMatrix(Ports, Ports);
                DoubleComplexMatrix OkMatrix = new DoubleComplexMatrix(Ports, Ports);
                DoubleComplexMatrix SolutionMatrix = new DoubleComplexMatrix(Ports, Ports);
                SourceMatrix[0, 0] = new DoubleComplex(1, 0);
                SourceMatrix[1, 1] = new DoubleComplex(1, 0);
                // The reference impedance Zref is RefImpedance + j·RefReactance. Its real part
                // divides inside the square root below, so a zero real part does not yield a
                // finite result.
                DoubleComplex MParameterComplex = new DoubleComplex(this.RefImpedance, this.RefReactance);
                for (int i = srtindex; i < endpoint; i++) {
                    // m_freqMap is indexed at every point, so it must cover the whole range.
                    // Otherwise the call ends in CalException.
                    int freq_index = this.m_freqMap[i];
                    if (Ports == 2) {
                        SMatrix[0, 0] = (DoubleComplex)this.S11c[i];
                        SMatrix[0, 1] = (DoubleComplex)this.S12c[i];
                        SMatrix[1, 0] = (DoubleComplex)this.S21c[i];
                        SMatrix[1, 1] = (DoubleComplex)this.S22c[i];
                        // Γ is diagonal, and each entry is the reflection of the port impedance
                        // against the reference: (Zi - Zref)/(Zi + Zref). With Zref = 50 and Z1 =
                        // 75 this gives 25/125 = 0.2, and a port set equal to Zref gives 0.
                        GaMatrix[0, 0] = (this.m_ArbitraryImpedance[0] - MParameterComplex) / (this.m_ArbitraryImpedance[0] + MParameterComplex);
                        GaMatrix[1, 1] = (this.m_ArbitraryImpedance[1] - MParameterComplex) / (this.m_ArbitraryImpedance[1] + MParameterComplex);
                        // Each diagonal entry of A is sqrt(Re Zi / Re Zref) · 2·Zref / (Zi +
                        // Zref). For Zref = 50 and Z1 = 75 this is sqrt(1.5) · 0.8 ≈ 0.98. For Zi
                        // = Zref it is exactly 1, so A is the identity.
                        MRefImpedance[0, 0] = NMathFunctions.Sqrt(this.m_ArbitraryImpedance[0].Real / MParameterComplex.Real) * 2 * MParameterComplex / (this.m_ArbitraryImpedance[0] + MParameterComplex);
                        MRefImpedance[1, 1] = NMathFunctions.Sqrt(this.m_ArbitraryImpedance[1].Real / MParameterComplex.Real) * 2 * MParameterComplex / (this.m_ArbitraryImpedance[1] + MParameterComplex);
                        // These steps compute S' = A⁻¹(S - Γ)(I - ΓS)⁻¹A, reusing InverseMatrix
                        // for the intermediate and the final result. Example: with S11 = 0 and Γ11
                        // = 0.2, the diagonal factors cancel, giving S'11 = -0.2. When every port
                        // equals Zref, S' equals S.
                        InverseMatrix = this.myMatrixInverse(MRefImpedance);
                        InverseMatrix = NMathFunctions.Product(InverseMatrix, (SMatrix - GaMatrix));
                        OkMatrix = SourceMatrix - NMathFunctions.Product(GaMatrix, SMatrix);
                        SolutionMatrix = NMathFunctions.Product(this.myMatrixInverse(OkMatrix), MRefImpedance);
                        InverseMatrix = NMathFunctions.Product(InverseMatrix, SolutionMatrix);

                        // The result is computed in double precision but stored back as
                        // FloatComplex, so each value is narrowed to single precision.
                        this.S11c[i] = new FloatComplex(InverseMatrix[0, 0].Real, InverseMatrix[0, 0].Imag);
                        this.S12c[i] = new FloatComplex(InverseMatrix[0, 1].Real, InverseMatrix[0, 1].Imag);
                        this.S21c[i] = new FloatComplex(InverseMatrix[1, 0].Real, InverseMatrix[1, 0].Imag);
                        this.S22c[i] = new FloatComplex(InverseMatrix[1, 1].Real, InverseMatrix[1, 1].Imag);
                    }
                    else if (Ports == 4) {
                        SourceMatrix[2, 2] = new DoubleComplex(1, 0);
                        SourceMatrix[3, 3] = new DoubleComplex(1, 0);
                        // All sixteen measured terms are loaded in row-major order, so SMatrix[r,
                        // c] holds S(r+1)(c+1).
                        SMatrix[0, 0] = (DoubleComplex)this.S11c[i];
                        SMatrix[0, 1] = (DoubleComplex)this.S12c[i];
                        SMatrix[0, 2] = (DoubleComplex)this.S13c[i];
                        SMatrix[0, 3] = (DoubleComplex)this.S14c[i];

                        SMatrix[1, 0] = (DoubleComplex)this.S21c[i];
                        SMatrix[1, 1] = (DoubleComplex)this.S22c[i];
                        SMatrix[1, 2] = (DoubleComplex)this.S23c[i];
                        SMatrix[1, 3] = (DoubleComplex)this.S24c[i];

                        SMatrix[2, 0] = (DoubleComplex)this.S31c[i];
                        SMatrix[2, 1] = (DoubleComplex)this.S32c[i];
                        SMatrix[2, 2] = (DoubleComplex)this.S33c[i];
                        SMatrix[2, 3] = (DoubleComplex)this.S34c[i];

                        SMatrix[3, 0] = (DoubleComplex)this.S41c[i];
                        SMatrix[3, 1] = (DoubleComplex)this.S42c[i];
                        SMatrix[3, 2] = (DoubleComplex)this.S43c[i];
                        SMatrix[3, 3] = (DoubleComplex)this.S44c[i];

                        // The four reflection entries follow the same formula as the two-port
                        // case. They depend only on the port impedances and Zref, so they come out
                        // the same at every point.
                        GaMatrix[0, 0] = (this.m_ArbitraryImpedance[0] - MParameterComplex) / (this.m_ArbitraryImpedance[0] + MParameterComplex);
                        GaMatrix[1, 1] = (this.m_ArbitraryImpedance[1] - MParameterComplex) / (this.m_ArbitraryImpedance[1] + MParameterComplex);
                        GaMatrix[2, 2] = (this.m_ArbitraryImpedance[2] - MParameterComplex) / (this.m_ArbitraryImpedance[2] + MParameterComplex);
                        GaMatrix[3, 3] = (this.m_ArbitraryImpedance[3] - MParameterComplex) / (this.m_ArbitraryImpedance[3] + MParameterComplex);
                        
                        // The four scaling entries use the same square-root formula. A port whose
                        // impedance has a negative real part gives a negative ratio inside the
                        // root.
                        MRefImpedance[0, 0] = NMathFunctions.Sqrt(this.m_ArbitraryImpedance[0].Real / MParameterComplex.Real) * 2 * MParameterComplex / (this.m_ArbitraryImpedance[0] + MParameterComplex);
                        MRefImpedance[1, 1] = NMathFunctions.Sqrt(this.m_ArbitraryImpedance[1].Real / MParameterComplex.Real) * 2 * MParameterComplex / (this.m_ArbitraryImpedance[1] + MParameterComplex);
                        MRefImpedance[2, 2] = NMathFunctions.Sqrt(this.m_ArbitraryImpedance[2].Real / MParameterComplex.Real) * 2 * MParameterComplex / (this.m_ArbitraryImpedance[2] + MParameterComplex);
                        MRefImpedance[3, 3] = NMathFunctions.Sqrt(this.m_ArbitraryImpedance[3].Real / MParameterComplex.Real) * 2 * MParameterComplex / (this.m_ArbitraryImpedance[3] + MParameterComplex);
                        
                        // This product chain is the same as in the two-port branch, applied to 4×4
                        // matrices, and its result is again held in InverseMatrix.
                        InverseMatrix = this.myMatrixInverse(MRefImpedance);
                        InverseMatrix = NMathFunctions.Product(InverseMatrix, (SMatrix - GaMatrix));
                        OkMatrix = SourceMatrix - NMathFunctions.Product(GaMatrix, SMatrix);
                        SolutionMatrix = NMathFunctions.Product(this.myMatrixInverse(OkMatrix), MRefImpedance);
                        InverseMatrix = NMathFunctions.Product(InverseMatrix, SolutionMatrix);

                        // All sixteen results are written back in the same row-major layout they
                        // were read in, each narrowed to FloatComplex.
                        this.S11c[i] = new FloatComplex(InverseMatrix[0, 0].Real, InverseMatrix[0, 0].Imag);
                        this.S12c[i] = new FloatComplex(InverseMatrix[0, 1].Real, InverseMatrix[0, 1].Imag);
                        this.S13c[i] = new FloatComplex(InverseMatrix[0, 2].Real, InverseMatrix[0, 2].Imag);
                        this.S14c[i] = new FloatComplex(InverseMatrix[0, 3].Real, InverseMatrix[0, 3].Imag);

                        this.S21c[i] = new FloatComplex(InverseMatrix[1, 0].Real, InverseMatrix[1, 0].Imag);
                        this.S22c[i] = new FloatComplex(InverseMatrix[1, 1].Real, InverseMatrix[1, 1].Imag);
                        this.S23c[i] = new FloatComplex(InverseMatrix[1, 2].Real, InverseMatrix[1, 2].Imag);
                        this.S24c[i] = new FloatComplex(InverseMatrix[1, 3].Real, InverseMatrix[1, 3].Imag);

                        this.S31c[i] = new FloatComplex(InverseMatrix[2, 0].Real, InverseMatrix[2, 0].Imag);
                        this.S32c[i] = new FloatComplex(InverseMatrix[2, 1].Real, InverseMatrix[2, 1].Imag);
                        this.S33c[i] = new FloatComplex(InverseMatrix[2, 2].Real, InverseMatrix[2, 2].Imag);
                        this.S34c[i] = new FloatComplex(InverseMatrix[2, 3].Real, InverseMatrix[2, 3].Imag);

                        this.S41c[i] = new FloatComplex(InverseMatrix[3, 0].Real, InverseMatrix[3, 0].Imag);
                        this.S42c[i] = new FloatComplex(InverseMatrix[3, 1].Real, InverseMatrix[3, 1].Imag);
                        this.S43c[i] = new FloatComplex(InverseMatrix[3, 2].Real, InverseMatrix[3, 2].Imag);
                        this.S44c[i] = new FloatComplex(InverseMatrix[3, 3].Real, InverseMatrix[3, 3].Imag);
                    }
                }
            }
            catch {
                // Any failure, including one from the matrix inversion, is reported only as this
                // generic CalException.
                throw new CalException("BaseCal.ArbitraryImpedanceTransform: Processing Error");
            }
        }

        /// <summary>
        /// It is used to do the transform conversion of arbitrary impedance.
        /// </summary>
        /// <param name="srtindex">The srtindex parameter is used to pass out
        /// the srt start frequency index</param>
        /// <param name="npoints">The npoints parameter is used to pass out
        /// the PostProcessParam.Totalnum</param>
        public void ArbitraryImpedanceTransform_q(int srtindex, int npoints) {
            // This body runs the same steps as the two-argument ArbitraryImpedanceTransform. Which
            // branch executes depends on NPorts, not on which of the two methods was called.
            try {
                int endpoint = srtindex + npoints;
                int Ports = this.NPorts;
                DoubleComplexMatrix SourceMatrix = new DoubleComplexMatrix(Ports, Ports);
                DoubleComplexMatrix SMatrix = new DoubleComplexMatrix(Ports, Ports);
                DoubleComplexMatrix GaMatrix = new DoubleComplexMatrix(Ports, Ports);
                DoubleComplexMatrix MRefImpedance = new DoubleComplexMatrix(Ports, Ports);

                DoubleComplexMatrix InverseMatrix = new DoubleComplexMatrix(Ports, Ports);
                DoubleComplexMatrix OkMatrix = new DoubleComplexMatrix(Ports, Ports);
                DoubleComplexMatrix SolutionMatrix = new DoubleComplexMatrix(Ports, Ports);
                SourceMatrix[0, 0] = new DoubleComplex(1, 0);
                SourceMatrix[1, 1] = new DoubleComplex(1, 0);
                DoubleComplex MParameterComplex = new DoubleComplex(this.RefImpedance, this.RefReactance);
                // Each point is read from the S..c buffers, renormalized, and written back before
                // the next point is processed, so the buffers must be bound beforehand.
                for (int i = srtindex; i < endpoint; i++) {
                    int freq_index = this.m_freqMap[i];
                    if (Ports == 2) {
                        SMatrix[0, 0] = (DoubleComplex)this.S11c[i];
                        SMatrix[0, 1] = (DoubleComplex)this.S12c[i];
                        SMatrix[1, 0] = (DoubleComplex)this.S21c[i];
                        SMatrix[1, 1] = (DoubleComplex)this.S22c[i];
                        // Γ and A are built exactly as in the two-port branch of the other
                        // overload. For example, Z2 = 25 against Zref = 50 gives Γ22 = -25/75 ≈
                        // -0.333.
                        GaMatrix[0, 0] = (this.m_ArbitraryImpedance[0] - MParameterComplex) / (this.m_ArbitraryImpedance[0] + MParameterComplex);
                        GaMatrix[1, 1] = (this.m_ArbitraryImpedance[1] - MParameterComplex) / (this.m_ArbitraryImpedance[1] + MParameterComplex);
                        MRefImpedance[0, 0] = NMathFunctions.Sqrt(this.m_ArbitraryImpedance[0].Real / MParameterComplex.Real) * 2 * MParameterComplex / (this.m_ArbitraryImpedance[0] + MParameterComplex);
                        MRefImpedance[1, 1] = NMathFunctions.Sqrt(this.m_ArbitraryImpedance[1].Real / MParameterComplex.Real) * 2 * MParameterComplex / (this.m_ArbitraryImpedance[1] + MParameterComplex);
                        // The chain is the same: A⁻¹(S - Γ), then (I - ΓS)⁻¹A, then their product,
                        // stored in InverseMatrix.
                        InverseMatrix = this.myMatrixInverse(MRefImpedance);
                        InverseMatrix = NMathFunctions.Product(InverseMatrix, (SMatrix - GaMatrix));
                        OkMatrix = SourceMatrix - NMathFunctions.Product(GaMatrix, SMatrix);
                        SolutionMatrix = NMathFunctions.Product(this.myMatrixInverse(OkMatrix), MRefImpedance);
                        InverseMatrix = NMathFunctions.Product(InverseMatrix, SolutionMatrix);
                        this.S11c[i] = new FloatComplex(InverseMatrix[0, 0].Real, InverseMatrix[0, 0].Imag);
                        this.S12c[i] = new FloatComplex(InverseMatrix[0, 1].Real, InverseMatrix[0, 1].Imag);
                        this.S21c[i] = new FloatComplex(InverseMatrix[1, 0].Real, InverseMatrix[1, 0].Imag);
                        this.S22c[i] = new FloatComplex(InverseMatrix[1, 1].Real, InverseMatrix[1, 1].Imag);
                    }
                    else if (Ports == 4) {
                        // These lines complete the 4×4 identity before it is used in I - ΓS.
                        SourceMatrix[2, 2] = new DoubleComplex(1, 0);
                        SourceMatrix[3, 3] = new DoubleComplex(1, 0);
                        SMatrix[0, 0] = (DoubleComplex)this.S11c[i];
                        SMatrix[0, 1] = (DoubleComplex)this.S12c[i];
                        SMatrix[0, 2] = (DoubleComplex)this.S13c[i];
                        SMatrix[0, 3] = (DoubleComplex)this.S14c[i];

                        SMatrix[1, 0] = (DoubleComplex)this.S21c[i];
                        SMatrix[1, 1] = (DoubleComplex)this.S22c[i];
                        SMatrix[1, 2] = (DoubleComplex)this.S23c[i];
                        SMatrix[1, 3] = (DoubleComplex)this.S24c[i];

                        SMatrix[2, 0] = (DoubleComplex)this.S31c[i];
                        SMatrix[2, 1] = (DoubleComplex)this.S32c[i];
                        SMatrix[2, 2] = (DoubleComplex)this.S33c[i];
                        SMatrix[2, 3] = (DoubleComplex)this.S34c[i];

                        SMatrix[3, 0] = (DoubleComplex)this.S41c[i];
                        SMatrix[3, 1] = (DoubleComplex)this.S42c[i];
                        SMatrix[3, 2] = (DoubleComplex)this.S43c[i];
                        SMatrix[3, 3] = (DoubleComplex)this.S44c[i];

                        // The reflection and scaling entries for all four ports are set here using
                        // slots 0 to 3 of m_ArbitraryImpedance. Those slots are filled by
                        // ArbitraryImpedancePortSetting.
                        GaMatrix[0, 0] = (this.m_ArbitraryImpedance[0] - MParameterComplex) / (this.m_ArbitraryImpedance[0] + MParameterComplex);
                        GaMatrix[1, 1] = (this.m_ArbitraryImpedance[1] - MParameterComplex) / (this.m_ArbitraryImpedance[1] + MParameterComplex);
                        GaMatrix[2, 2] = (this.m_ArbitraryImpedance[2] - MParameterComplex) / (this.m_ArbitraryImpedance[2] + MParameterComplex);
                        GaMatrix[3, 3] = (this.m_ArbitraryImpedance[3] - MParameterComplex) / (this.m_ArbitraryImpedance[3] + MParameterComplex);

                        MRefImpedance[0, 0] = NMathFunctions.Sqrt(this.m_ArbitraryImpedance[0].Real / MParameterComplex.Real) * 2 * MParameterComplex / (this.m_ArbitraryImpedance[0] + MParameterComplex);
                        MRefImpedance[1, 1] = NMathFunctions.Sqrt(this.m_ArbitraryImpedance[1].Real / MParameterComplex.Real) * 2 * MParameterComplex / (this.m_ArbitraryImpedance[1] + MParameterComplex);
                        MRefImpedance[2, 2] = NMathFunctions.Sqrt(this.m_ArbitraryImpedance[2].Real / MParameterComplex.Real) * 2 * MParameterComplex / (this.m_ArbitraryImpedance[2] + MParameterComplex);
                        MRefImpedance[3, 3] = NMathFunctions.Sqrt(this.m_ArbitraryImpedance[3].Real / MParameterComplex.Real) * 2 * MParameterComplex / (this.m_ArbitraryImpedance[3] + MParameterComplex);

                        // This computes S' = A⁻¹(S - Γ)(I - ΓS)⁻¹A for the 4×4 case.
                        InverseMatrix = this.myMatrixInverse(MRefImpedance);
                        InverseMatrix = NMathFunctions.Product(InverseMatrix, (SMatrix - GaMatrix));
                        OkMatrix = SourceMatrix - NMathFunctions.Product(GaMatrix, SMatrix);
                        SolutionMatrix = NMathFunctions.Product(this.myMatrixInverse(OkMatrix), MRefImpedance);
                        InverseMatrix = NMathFunctions.Product(InverseMatrix, SolutionMatrix);

                        // The results are stored back row by row, narrowed to single precision.
                        this.S11c[i] = new FloatComplex(InverseMatrix[0, 0].Real, InverseMatrix[0, 0].Imag);
                        this.S12c[i] = new FloatComplex(InverseMatrix[0, 1].Real, InverseMatrix[0, 1].Imag);
                        this.S13c[i] = new FloatComplex(InverseMatrix[0, 2].Real, InverseMatrix[0, 2].Imag);
                        this.S14c[i] = new FloatComplex(InverseMatrix[0, 3].Real, InverseMatrix[0, 3].Imag);

                        this.S21c[i] = new FloatComplex(InverseMatrix[1, 0].Real, InverseMatrix[1, 0].Imag);
                        this.S22c[i] = new FloatComplex(InverseMatrix[1, 1].Real, InverseMatrix[1, 1].Imag);
                        this.S23c[i] = new FloatComplex(InverseMatrix[1, 2].Real, InverseMatrix[1, 2].Imag);
                        this.S24c[i] = new FloatComplex(InverseMatrix[1, 3].Real, InverseMatrix[1, 3].Imag);

                        this.S31c[i] = new FloatComplex(InverseMatrix[2, 0].Real, InverseMatrix[2, 0].Imag);
                        this.S32c[i] = new FloatComplex(InverseMatrix[2, 1].Real, InverseMatrix[2, 1].Imag);
                        this.S33c[i] = new FloatComplex(InverseMatrix[2, 2].Real, InverseMatrix[2, 2].Imag);
                        this.S34c[i] = new FloatComplex(InverseMatrix[2, 3].Real, InverseMatrix[2, 3].Imag);

                        this.S41c[i] = new FloatComplex(InverseMatrix[3, 0].Real, InverseMatrix[3, 0].Imag);
                        this.S42c[i] = new FloatComplex(InverseMatrix[3, 1].Real, InverseMatrix[3, 1].Imag);
                        this.S43c[i] = new FloatComplex(InverseMatrix[3, 2].Real, InverseMatrix[3, 2].Imag);
                        this.S44c[i] = new FloatComplex(InverseMatrix[3, 3].Real, InverseMatrix[3, 3].Imag);
                    }
                }
            }
            catch {
                // The message names ArbitraryImpedanceTransform even though it is raised from the
                // _q method.
                throw new CalException("BaseCal.ArbitraryImpedanceTransform: Processing Error");
            }
        }

        /// <summary>
        /// It is used to do the transform of perform Mixed Mode
        /// </summary>
        /// <param name="trace">The trace parameter is used to pass in the index of
        /// the trace collection</param>
        public void PerformMixedModeInit(Int32 trace) {
            try {
                // All five mixed-mode settings are read from the trace selected by index. An
                // out-of-range trace index fails here and is reported as CalException.
                MTEnum.MixedModeType mixedmodetype = this.channelAccessPoint.TraceCollection[trace].MixedMode.Type;
                MTEnum.MixedModePortPairEnum pair1 = this.channelAccessPoint.TraceCollection[trace].MixedMode.Pair1;
                MTEnum.MixedModePortPairEnum pair2 = this.channelAccessPoint.TraceCollection[trace].MixedMode.Pair2;
                MTEnum.MixedModeSingleEndedPortEnum sePort1 = this.channelAccessPoint.TraceCollection[trace].MixedMode.SingleEndedPort1;
                MTEnum.MixedModeSingleEndedPortEnum sePort2 = this.channelAccessPoint.TraceCollection[trace].MixedMode.SingleEndedPort2;

                // Two port pairs pass both pairs to setPairAssignments, and the single-ended ports
                // are not used.
                if (mixedmodetype == MTEnum.MixedModeType.TwoMixedModePortPairs) {
                    this.setPairAssignments(trace, pair1, pair2);
                }
                else if (mixedmodetype == MTEnum.MixedModeType.OneMixedModePortPair) {
                    // With one port pair, only pair1 is passed on, and pair2 and the single-ended
                    // ports are ignored.
                    this.set1PairAssignments(trace, pair1);
                }
                else {
                    // Any other mixed-mode type takes this path, passing pair1 and both
                    // single-ended ports to setSingletonAssignments.
                    this.setSingletonAssignments(trace, pair1, sePort1, sePort2);
                }
            }
            catch {
                // Failures from reading the settings or from any assignment method are reported
                // under this one message.
                throw new CalException("BaseCal.PerformMixedModeInit: Processing Error");
            }
        }
    }
    #endregion
}
