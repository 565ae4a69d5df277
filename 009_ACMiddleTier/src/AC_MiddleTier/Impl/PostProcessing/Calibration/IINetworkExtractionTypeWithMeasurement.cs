/*
 * Declares what a network extraction type that takes measurements must provide: preparing,
 * buffering, completing and clearing measurement data, plus its extraction type and quick-extract
 * flag.
 */
using System;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    interface IINetworkExtractionTypeWithMeasurement
    {
        void PrepareForMeasurement(IINetworkExtractionTypeWithMeasurement self);
        void SetMeasurementComplete();
        void CreateMeasureData();
        void InitializeBuffer();
        bool QuickExtract { get;  }
        MTEnum.NtwkExtractionType Type { get;  }
        void ClearMeasurements();
    }
}
