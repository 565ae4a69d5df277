using System;

namespace ONEPortHWLib
{
    /// <summary>
    /// Lock state the instrument reports with each point; anything but Locked_no_Lock is a lock
    /// failure.
    /// </summary>
    public enum LockStatusFlags : byte
    {
        Locked_no_Lock = 0
    }

    /// <summary>
    /// One measured point as the instrument returns it.
    /// </summary>
    public struct PointData
    {
        public uint PointNumber;
        public uint ChannelNumber;
        public int IncidentI;
        public int IncidentQ;
        public int ReflectedI;
        public int ReflectedQ;
        public LockStatusFlags LockStatus;
        public uint LockTimeuS;
        public ushort RFVTune;
        public ushort RFVCO;
        public ushort LOVTune;
        public ushort LOVCO;
        public double Temperature;
    }

    /// <summary>
    /// Identity data read from the instrument.
    /// </summary>
    public struct ConfigurationDataStruct
    {
        public uint SerialNumber;
    }

    /// <summary>
    /// Sweep control and point read-out of the ONEPort instrument.
    /// </summary>
    public interface IHWControl
    {
        ConfigurationDataStruct ConfigurationData { get; }
        bool StartSweep(uint ChannelIndex, bool SingleSweep, bool IFCal, bool FreqCal);
        bool StopSweep(uint ChannelIndex);
        bool GetDataPoint(ref PointData Point, uint ChannelIndex, bool Wait);
    }

    /// <summary>
    /// The USB gateway to the ONEPort instrument, shared through Instance. The USB device itself is
    /// not here: this class answers as the library does with no device attached, so enumeration
    /// finds none, the port does not connect and sweeps return no points.
    /// </summary>
    public class HWLib : IHWControl
    {
        private static HWLib _instance = null;
        private static readonly object instanceLock = new object();
        private ConfigurationDataStruct configurationData = new ConfigurationDataStruct();

        private HWLib()
        {
        }

        public static HWLib Instance
        {
            get
            {
                lock (instanceLock)
                {
                    if (_instance == null)
                    {
                        _instance = new HWLib();
                    }
                    return _instance;
                }
            }
        }

        public ConfigurationDataStruct ConfigurationData
        {
            get { return configurationData; }
        }

        public bool EnumerateDevices(ref int NumDevices)
        {
            NumDevices = 0;
            return false;
        }

        public bool ConnectToONEPort() { return false; }
        public bool DisconnectFromONEPort() { return false; }
        public bool GetDeviceInfo(ref uint UniqueId, ref uint SerialNumber) { return false; }
        public bool StartSweep(uint ChannelIndex, bool SingleSweep, bool IFCal, bool FreqCal) { return false; }
        public bool StopSweep(uint ChannelIndex) { return false; }
        public bool GetDataPoint(ref PointData Point, uint ChannelIndex, bool Wait) { return false; }
    }
}
