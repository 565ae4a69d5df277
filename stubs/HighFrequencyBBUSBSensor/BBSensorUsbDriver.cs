// Stand-in for the USB driver of the high-frequency BB power sensors (a device that is not here).
// It answers as the driver does with no sensor attached: Find lists none, Open fails, nothing is
// read or written.
using System.Collections.Generic;
using CydaVex;

namespace HighFrequencyBBUSBSensor
{
    public class BBSensorUsbDriver : ISensorDriver
    {
        public BBSensorUsbDriver()
        {
        }

        public BBSensorUsbDriver(int numberOfTries)
        {
        }

        public bool Open(string devicePathName, uint timeoutMilliseconds) { return false; }
        public void Close() { }
        public string ReadLine() { return string.Empty; }
        public string ReadString() { return string.Empty; }
        public string ReadSystemError() { return string.Empty; }
        public bool ReadOnePacket(uint maxTransferBytes, ref byte[] data, ref uint bytesRead) { bytesRead = 0; return false; }
        public uint ReadPacket(ref string data) { data = string.Empty; return 0; }
        public bool Write(byte[] dataToSend) { return false; }
        public bool Write(string dataToSend) { return false; }
        public bool WriteLine(string dataToSend) { return false; }

        public bool Find(ref List<string> devicePathName) { return false; }
    }
}
