/*
 * Base optical measurement settings inherited by the S2P and SNP variants: EO port, CHX file path,
 * use-current-cal flag, a MeasureEO object and SetToDefault.
 */
using System;

namespace AC_MiddleTierPublic.PostProcessing
{
    public interface IOpticalMeasurement
    {
        event EventHandler EOPortSelectionChangeEvent;
        event EventHandler CHXFilePathChangeEvent;
        event EventHandler SwapPortSettingChangeEvent;
        event EventHandler UseCurrentCalValueChangeEvent;

        MTEnum.CalPortBit EOPortSelection { get; set; }
        string CHXFilePath { get; set; }
        bool UseCurrentCal { get; set; }
        IMeasureEO MeasureEO { get; set; }

        void SetToDefault();
    }
}
