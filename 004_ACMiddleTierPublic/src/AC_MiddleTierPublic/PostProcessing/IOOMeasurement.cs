/*
 * Optical measurement that extends IOpticalMeasurement with EO and OE S2P paths and swap flags,
 * each with a change event, plus a characterization type. CalculateErrorTerm takes no arguments,
 * and ValidateCHXFile checks a CHX path against a single EO port.
 */
using System;

namespace AC_MiddleTierPublic.PostProcessing
{
    public interface IOOMeasurement : IOpticalMeasurement
    {
        string EOS2PFilePath { get; set; }
        bool IsEOSwapPort { get; set; }
        string OES2PFilePath { get; set; }
        bool IsOESwapPort { get; set; }
        event EventHandler EOS2PFilePathChangeEvent;
        event EventHandler OES2PFilePathChangeEvent;
        event EventHandler EOSwapPortSettingChangeEvent;
        event EventHandler OESwapPortSettingChangeEvent;
        event EventHandler CharacterizationTypeChangeEvent;
        MTEnum.OOCharacterizationType CharacterizationType { get; set; }
        IEOOEMeasurementMsg CalculateErrorTerm();
        IEOOEMeasurementMsg ValidateCHXFile(string chxFilePath, MTEnum.CalPortBit eoPort);
    }
}
