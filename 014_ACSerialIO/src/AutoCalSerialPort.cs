using System;
using System.IO.Ports;

namespace AC_SerialIO
{
    /// <summary>
    /// The serial port of the AutoCal switch driver. The line settings are fixed: 4800 baud,
    /// 8 data bits, no parity, one stop bit, as the AutoCal USB detection uses for the same unit.
    /// Reads and writes time out, so that an unanswered byte fails the pass in AutoCalSwitches
    /// instead of blocking it.
    /// </summary>
    public class AutoCalSerialPort : SerialPort
    {
        public AutoCalSerialPort(string portName)
            : base(portName, 4800, Parity.None, 8, StopBits.One)
        {
            ReadTimeout = 500;
            WriteTimeout = 500;
        }
    }
}
