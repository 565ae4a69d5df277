using System;
using System.Collections.Generic;
using CenterSpace.NMath.Core;

namespace AC_MiddleTierPublic.PostProcessing
{
    /// <summary>
    /// Phase-localized extraction; IsNeededMeasurementMade must hold for Measurement1ToMake and
    /// Measurement2ToMake.
    /// </summary>
    public interface IPhaseLocalizedType
    {
        event EventHandler ChangeParamStatusEvent;
        event EventHandler<ThreeParamEventArgs<MTEnum.PhaseLocalizedStandard>> MeasurementStatusEvent;
        /// <summary>
        /// Records the result in MeasuredData and raises MeasurementStatusEvent.
        /// </summary>
        MTEnum.NtwkExtractionStatus Measure(MTEnum.PhaseLocalizedStandard measurementType);
        void ClearMeasurementFlags();
        bool IsNeededMeasurementMade();
        bool IsMeasured(MTEnum.PhaseLocalizedStandard measurementType);
        /// <summary>
        /// Results keyed by standard and then by S-parameter.
        /// </summary>
        IDictionary<MTEnum.PhaseLocalizedStandard, IDictionary<MTEnum.SparamSXPEnum, List<FloatComplex>>> MeasuredData { get; }
        MTEnum.PhaseLocalizedMeasurementType MeasurementType { get; set; }
        MTEnum.PhaseLocalizedStandard Measurement1ToMake { get; }
        MTEnum.PhaseLocalizedStandard Measurement2ToMake { get; }
        /// <summary>
        /// Per-port fixture delays; EstimatedFixtureDelay holds the single value.
        /// </summary>
        IDictionary<uint, double> EstimatedFixtureDelayCol { get; }
        double EstimatedFixtureDelay { get; set; }
        // For Cascaded only.
        double EstimatedFixtureDelaySide2 { get; set; }
        IPhaseLocalizedThruMeasurement Thru { get; }
        IPhaseLocalizedReflectMeasurement Reflect { get; }
        /// <summary>
        /// Comes from the reference impedance or from the manual entry, depending on
        /// UseRefImpedanceforInnerPlane.
        /// </summary>
        double InnerPlaneImpedance { get; }
        // Value to use for inner plane, Zio if UseRefImpedanceforInnerPlane is false.
        double InnerPlaneImpedanceManualEntry { get; set; }
        bool UseRefImpedanceforInnerPlane { get; set; }
        // Match zeroing. Sets S11 and S22 to 0.
        bool ZeroMatchTerms { get; set; }
        // Coupling Zeroing. Sets C11, C22, MS12 and MS21 to 0.
        bool ZeroCouplingTerms { get; set; }

        // Transfer thru and Reflect.
        // Index 1 = Thru(Reflect) file path.
        // Index 2 = Reflect Port 2 (Port 3) file path.
        // Index 3 = Reflect Port 4.
        List<string> SnPFilePaths { get; }
        // Quick extract.
        bool QuickExtract { get; set; }
        IPhaseLocalizedMixedMode MixedModeSetup { get; set; }
        // Use for 2 reflect only.
        // Problem reported. When user loads in reference of different lengths this formula does not work. S11 has to be the longer reflect response.
        // 2-Reflect parameters deviation warning
        bool TwoReflectDeviationWarning { get; set; }

    }
}
