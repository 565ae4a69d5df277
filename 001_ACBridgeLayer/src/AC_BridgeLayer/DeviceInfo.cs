/*
 * Holds one device's identity, PCI location, link and revision values as a plain IDeviceInfo data
 * object; every property is freely settable with no checks.
 */
using System;
using AC_MiddleTierPublic;

namespace AC_BridgeLayer
{
    /// <summary>
    /// Implements the IDeviceInfo interface
    /// </summary>
    class DeviceInfo : IDeviceInfo
    {
        /// <summary>
        /// These back the four hand-written properties below and, like every numeric property here,
        /// start at zero.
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

        // The rest of AC_MiddleTierPublic.IDeviceInfo: what enumeration reads from the device.
        public uint SerialNumber { get; set; }
        public uint SerialNumberMolly { get; set; }
        public uint GeographicalAddress { get; set; }
        public uint VendorId { get; set; }
        public uint SubSystemVendorId { get; set; }
        public uint DeviceId { get; set; }
        public uint SubSystemDeviceId { get; set; }
        public uint Slot { get; set; }
        public uint Function { get; set; }
        public uint MSiId { get; set; }
        /// <summary>
        /// Neither array is allocated here, so both stay null until assigned, and nothing keeps
        /// their lengths equal when an address is paired with a size by index.
        /// </summary>
        public uint[] PciBarAddr { get; set; }
        public uint[] PciBarSize { get; set; }
        public uint MaxTransferRate { get; set; }
        public uint TransferRate { get; set; }
        public uint MaxLinkWidth { get; set; }
        public uint LinkWidth { get; set; }
        /// <summary>
        /// Each revision is stored beside its oldest compatible revision without comparing the two.
        /// </summary>
        public uint PCFirmwareRev { get; set; }
        public uint PCIFirmwareOldestCompatibleRev { get; set; }
        public uint FirmwareRev { get; set; }
        public uint FirmwareOldestCompatibleRev { get; set; }
        public uint FPGARev { get; set; }
        public uint FPGAOldestCompatibleRev { get; set; }
        public uint HardwareRev { get; set; }
        public uint HardwareOldestCompatibleRev { get; set; }
        public uint HardwareCalRev { get; set; }
        public uint HardwareCalOldestCompatibleRev { get; set; }
        /// <summary>
        /// This defaults to false, so a device is not useable until this is set.
        /// </summary>
        public bool Useable { get; set; }
    }
}
