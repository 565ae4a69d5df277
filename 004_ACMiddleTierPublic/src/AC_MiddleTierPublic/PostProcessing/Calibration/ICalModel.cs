/*
 * Describes one calibration standard: type, identity, length and display color. It also carries
 * fields for an S1P file, namely its path and names, its parsed data, its own model and serial
 * numbers, and the flags for loading and using it.
 */
using System;

using NMath = CenterSpace.NMath.Core;

using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ICalModel 
    {
        MTEnum.StdType Type { get;}
        string Label { get; set; }
        string SerialNumber { get; set; }
        double Length {get; set; }

        MTEnum.CalKitColor Color { get; set; }

        bool IsLoadS1P { get; set; }
        bool IsOldModel { get;set;}
        string S1PFilePath { get; set; }
        string S1PFileName { get;set;}
        bool UseS1PData { get; set; }
        IS1PData S1PData { get; }
        string S1PTempFileName { get; set; }
        string S1PModelNumber { get; set; }
        string S1PSerialNumber { get; set; }
    }
}
