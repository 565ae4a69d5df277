using System;
using System.Text;

namespace Mobius_USB_Interface
{
    /// <summary>
    /// The meter's command and reply over its VISA session. Both return false on success (as
    /// their callers read them): a command is written whole, a reply is read asynchronously and
    /// waited for until the I/O completes.
    /// </summary>
    abstract partial class GPIBPowerMeter
    {
        private const uint VISA_TIMEOUT_MS = 2000;

        protected unsafe bool WriteCommand(string command)
        {
            byte[] data = Encoding.ASCII.GetBytes(command);
            uint written = 0;
            fixed (byte* p = data)
            {
                return viWrite(m_viPMSesn, p, (uint)data.Length, ref written) != 0 || written != data.Length;
            }
        }

        protected unsafe bool ReadData(ref byte[] reply)
        {
            uint jobId = 0, eventType = 0, context = 0;
            fixed (byte* p = reply)
            {
                if (viReadAsync(m_viPMSesn, p, (uint)reply.Length, ref jobId) < 0)
                {
                    return true;
                }
                return viWaitOnEvent(m_viPMSesn, VI_EVENT_IO_COMPLETION, VISA_TIMEOUT_MS, ref eventType, ref context) < 0;
            }
        }
    }
}
