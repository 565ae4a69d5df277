using System;

namespace AC_BridgeLayer
{
    /// <summary>
    /// Implements the IDeviceInfo interface
    /// </summary>
    class DeviceInfo : IDeviceInfo
    {
        /// <summary>
        /// Plain fields with no validation; any uint is accepted, and an instance never filled in
        /// reports zero for all four values.
        /// </summary>
        private uint pciver, index, busNum, uniqueId;

        public uint PciVer
        {
            get { return pciver; }
            set { pciver = value; }
        }

        public uint UniqueId
        {
            get { return uniqueId; }
            set { uniqueId = value; }
        }

        /// <summary>
        /// Position in the device list used to pick a device.
        /// </summary>
        public uint Index
        {
            get { return index; }
            set { index = value; }
        }

        public uint BusNum
        {
            get { return busNum; }
            set { busNum = value; }
        }
    }
}
