/*
 * Four-port optical measurement contract that extends IOpticalMeasurement with separate EO and OE
 * SNP file paths and swap-port flags, a configuration choice, an OE port selection and two
 * port-to-port assignment maps. Change events cover the paths, swap flags, characterization type,
 * configuration and OE port. CalculateErrorTerm takes a four-port measurement type.
 * ValidatePortandCHXFile checks a CHX path against a chosen EO port, OE port and configuration.
 * Both report through IEOOEMeasurementMsg.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTierPublic.PostProcessing
{
    public interface IFourPortOOMeasurement : IOpticalMeasurement
    {
        string EOSNPFilePath { get; set; }
        bool IsEOSwapPort { get; set; }
        string OESNPFilePath { get; set; }
        bool IsOESwapPort { get; set; }

        event EventHandler EOSNPFilePathChangeEvent;
        event EventHandler OESNPFilePathChangeEvent;
        event EventHandler EOSwapPortSettingChangeEvent;
        event EventHandler OESwapPortSettingChangeEvent;
        event EventHandler CharacterizationTypeChangeEvent;

        MTEnum.OOCharacterizationType CharacterizationType { get; set; }
        MTEnum.FourPortEOOEConfig ConfigSelection { get; set; }
        MTEnum.CalPortBit OEPortSelection { get; set; }
        IDictionary<MTEnum.PortNumberEnum, MTEnum.PortNumberEnum> EOS4PPortsAssignment { get; set; }
        IDictionary<MTEnum.PortNumberEnum, MTEnum.PortNumberEnum> OES4PPortsAssignment { get; set; }
        event EventHandler ConfigSelectionChangeEvent;
        event EventHandler OEPortSelectionChangeEvent;
        IEOOEMeasurementMsg CalculateErrorTerm(MTEnum.FourPortMeasurementType measType);
        IEOOEMeasurementMsg ValidatePortandCHXFile(string chxFilePath, MTEnum.CalPortBit eoPort, MTEnum.CalPortBit oePort, MTEnum.FourPortEOOEConfig selectedConfig);
    }
}
