/*
 * Setup for multi-standard network extraction. It holds an extraction type, file names and lines
 * keyed by UInt32, an optional reflect setup with a use flag, and line-2, quick-extract and
 * zeroing flags. Measured ratio data is keyed first by measurement type, then by S-parameter.
 * Measure runs one measurement type and returns a status, while ClearMeasurements,
 * ClearMeasureFlag, IsNeededMeasurementMade and SetMeasurementComplete manage completion state.
 */
using System;
using System.Collections.Generic;

namespace AC_MiddleTierPublic.PostProcessing
{
    public interface IMultiStandardNetworkExtractionSetup
    {
        event EventHandler<ThreeParamEventArgs<MTEnum.MultiStandardMeasureType>> MeasurementStatusEvent;
        event EventHandler ChangeParamStatusEvent;
        MTEnum.MultiStandardNtwkExtractionType ExtractionType { get; set; }
        IDictionary<UInt32, string> PortFileName { get; set; }
        IGeneralizedBStandards ReflectSetup { get; }
        bool UseReflectSetup { get; set; }
        IDictionary<UInt32, IMultiStandardLineInfo> Line { get; }
        // Use line 2
        bool UseLine2 { get; set; }
        // quick extract.
        bool QuickExtract { get; set; }
        bool ZeroMatchTerms { get; set; }
        bool ZeroCouplingTerms { get; set; }
        // The dictionary object with a key is the Port number.
        IDictionary<MTEnum.MultiStandardMeasureType, IDictionary<MTEnum.SparamTableEnum, IRatioData>> MeasuredData { get; }

        MTEnum.NtwkExtractionStatus Measure(MTEnum.MultiStandardMeasureType MeasureType);
        void ClearMeasurements();
        void ClearMeasureFlag(MTEnum.MultiStandardMeasureType MeasureType);
        bool IsNeededMeasurementMade();
        void SetMeasurementComplete();
    }

}
