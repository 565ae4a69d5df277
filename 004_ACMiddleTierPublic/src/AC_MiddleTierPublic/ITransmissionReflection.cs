/*
 * Extends IApplication with the sweep kinds, post-processing stages, calibrator, S-parameter
 * buffer and measurement setups of a transmission/reflection application, together with entry
 * points that take raw forward and reverse data arrays.
 */
using System;
using AC_MiddleTierPublic.Sweep;
using AC_MiddleTierPublic.PostProcessing;

namespace AC_MiddleTierPublic
{
    public interface ITransmissionReflection : IApplication
    {
        ILinearPowerSweep LinearPowerSweep { get; }
        ILogFrequencySweep LogFrequencySweep { get; }
        IEmbeddingDeembedding EmbeddingDeembedding { get; }
        ITrueBalancedDifferential TrueBalancedDifferentialMeasurement { get; }
        ILinearSegmentedSweep LinearSegmentedSweep { get; }
        IImpedanceTransformation ImpedanceTransformation { get; }
        IRFCalibrator RFCalibrator { get; }

        ISparamDataCollection SparamBuffer { get; }

        /// <summary>
        /// Takes the forward arrays A1, B1 and B2 with a point count; the reverse method below
        /// takes A2 in place of A1 and keeps B1 and B2 in the same order.
        /// </summary>
        void InputForwardData(float[] A1, float[] B1, float[] B2, int numPoints);
        void InputReverseData(float[] A2, float[] B1, float[] B2, int numPoints);

        /// <summary>
        /// Settable, with RegenerateWholeSweepChangeEvent reporting changes through bool
        /// ThreeParamEventArgs.
        /// </summary>
        bool RegenerateWholeSweep { set; get; }
        event EventHandler<ThreeParamEventArgs<bool>> RegenerateWholeSweepChangeEvent;

        INoiseFigureCollection NoiseFigureCollection { get; }
        ITrueModeStimulus TrueModeStimulus { get; }
        IOpticalMeasurements OpticalMeasurements { get; }
        IIMDView IMDViewSetup { get; }
        IPulse PulseSetup { get; }
        bool SpectrumAnalysisIsOn { get; }
        IEOOEMeasurement OE2PortMeasurement { get; }
        IEOOEMeasurement EO2PortMeasurement { get; }
        IFourPortEOOEMeasurement EO4PortMeasurement { get; }
        IFourPortEOOEMeasurement OE4PortMeasurement { get; }
    }
}
