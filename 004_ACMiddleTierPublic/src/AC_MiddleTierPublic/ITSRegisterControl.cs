/*
 * Keeps separate bar, address and data properties for register reads and writes. DataRd and
 * Temperature are get-only, each has a change event carrying an int, and they sit alongside
 * ReadRegister and ReadTemperature.
 */
using System;

namespace AC_MiddleTierPublic
{
    public interface ITSRegisterControl
    {
        event EventHandler<OneParamEventArg<int>> DataRdChangeEvent;
        event EventHandler<OneParamEventArg<int>> TemperatureChangeEvent;
        int BarRd { get; set; }
        int BarWr { get; set; }
        int AddressRd { get; set; }
        int AddressWr { get; set; }
        int DataRd { get; } 
        int DataWr { get; set; }
        int Temperature { get; }

        void ReadRegister();
        void WriteRegister();
        void SetToDefault();
        void ReadTemperature();
    }
}
