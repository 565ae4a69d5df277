/*
 * Holds one device's identity, PCI location, link, revision and BAR data as a plain mutable record
 * behind IDeviceInfo. Every property is a direct get/set pass-through to one private field, with
 * no validation, conversion or cross-checking, so whatever a caller writes is read back unchanged.
 * Until set, numeric values read as zero and Useable reads as false, while the two BAR arrays
 * start as six zeroed entries each. Several public names differ from their backing fields, so
 * trace a value by its field rather than by its property name.
 */
using System;
using AC_MiddleTierPublic;

namespace PAL {
    public class DeviceInfo : IDeviceInfo
    {
        private uint index;
        private uint uniqueId;
        private uint serialNumber;
        private uint serialNumberMolly;
        private uint geographicalAddress;
        private uint vendorId;
        private uint subsystemVendorId;
        private uint deviceId;
        private uint subsystemDeviceId;
        private uint pciVer;
        private uint pciBus;
        private uint pciSlot;
        private uint pciFunction;
        private uint interruptId;
        private uint maxTransferRate;
        private uint transferRate;
        private uint maxLinkWidth;
        private uint linkWidth;
        private uint firmwareRev;
        private uint firmwareOldestCompatibleRev;
        private uint fpgaRev;
        private uint fpgaOldestCompatibleRev;
        private uint hardwareRev;
        private uint hardwareOldestCompatibleRev;
        private uint hardwareCalRev;
        private uint hardwareCalOldestCompatibleRev;
        private uint pcRev;
        private uint pcOldestCompatibleRev;
        /// <summary>
        /// Both arrays are allocated with six entries when the object is built, one per BAR index 0
        /// to 5. The two arrays are independent of each other, so lining up PciBarAddr[i] with
        /// PciBarSize[i] by position is left to callers.
        /// </summary>
        private uint[] pciBarAddr = new uint[6];
        private uint[] pciBarSize = new uint[6];
        /// <summary>
        /// Defaults to false, so a newly built instance reads as not useable until a caller sets
        /// it.
        /// </summary>
        private bool useable;

        /// <summary>
        /// BusNum, Function and Slot expose pciBus, pciFunction and pciSlot under different names,
        /// and together they give the device's bus, slot and function position.
        /// </summary>
        public uint BusNum
        {
            get { return pciBus; }
            set { pciBus = value; }
        }

        public uint DeviceId
        {
            get { return deviceId; }
            set { deviceId = value; }
        }

        /// <summary>
        /// Each Rev and OldestCompatibleRev pair is stored as two unrelated values, and nothing in
        /// this class checks that the oldest compatible revision is at or below the current one.
        /// </summary>
        public uint FPGAOldestCompatibleRev
        {
            get { return fpgaOldestCompatibleRev; }
            set { fpgaOldestCompatibleRev = value; }
        }

        public uint FPGARev
        {
            get { return fpgaRev; }
            set { fpgaRev = value; }
        }

        public uint FirmwareOldestCompatibleRev
        {
            get { return firmwareOldestCompatibleRev; }
            set { firmwareOldestCompatibleRev = value; }
        }

        public uint FirmwareRev
        {
            get { return firmwareRev; }
            set { firmwareRev = value; }
        }

        public uint Function
        {
            get { return pciFunction; }
            set { pciFunction = value; }
        }

        public uint GeographicalAddress
        {
            get { return geographicalAddress; }
            set { geographicalAddress = value; }
        }

        public uint HardwareCalOldestCompatibleRev
        {
            get { return hardwareCalOldestCompatibleRev; }
            set { hardwareCalOldestCompatibleRev = value; }
        }

        /// <summary>
        /// The revision of hardware when the unit was calibrated.
        /// </summary>
        public uint HardwareCalRev
        {
            get { return hardwareCalRev; }
            set { hardwareCalRev = value; }
        }

        public uint HardwareRev
        {
            get { return hardwareRev; }
            set { hardwareRev = value; }
        }

        public uint HardwareOldestCompatibleRev
        {
            get { return hardwareOldestCompatibleRev; }
            set { hardwareOldestCompatibleRev = value; }
        }

        public uint Index
        {
            get { return index; }
            set { index = value; }
        }

        /// <summary>
        /// MSiId reads and writes the interruptId field, even though the two names differ.
        /// </summary>
        public uint MSiId
        {
            get { return interruptId; }
            set { interruptId = value; }
        }

        public uint MaxLinkWidth
        {
            get { return maxLinkWidth; }
            set { maxLinkWidth = value; }
        }

        public uint MaxTransferRate
        {
            get { return maxTransferRate; }
            set { maxTransferRate = value; }
        }

        public uint PciVer
        {
            get { return pciVer; }
            set { pciVer = value; }
        }

        public uint SerialNumber
        {
            get { return serialNumber; }
            set { serialNumber = value; }
        }

        public uint SerialNumberMolly
        {
            get { return serialNumberMolly; }
            set { serialNumberMolly = value; }
        }

        public uint Slot
        {
            get { return pciSlot; }
            set { pciSlot = value; }
        }

        public uint SubSystemDeviceId
        {
            get { return subsystemDeviceId; }
            set { subsystemDeviceId = value; }
        }

        public uint SubSystemVendorId
        {
            get { return subsystemVendorId; }
            set { subsystemVendorId = value; }
        }

        public uint UniqueId
        {
            get { return uniqueId; }
            set { uniqueId = value; }
        }

        public uint VendorId
        {
            get { return vendorId; }
            set { vendorId = value; }
        }

        public uint LinkWidth
        {
            get { return linkWidth; }
            set { linkWidth = value; }
        }

        /// <summary>
        /// PCFirmwareRev and PCIFirmwareOldestCompatibleRev both use the pc* fields despite their
        /// different prefixes, so they form one revision pair.
        /// </summary>
        public uint PCFirmwareRev
        {
            get { return pcRev; }
            set { pcRev = value; }
        }

        public uint PCIFirmwareOldestCompatibleRev
        {
            get { return pcOldestCompatibleRev; }
            set { pcOldestCompatibleRev = value; }
        }

        public uint TransferRate
        {
            get { return transferRate; }
            set { transferRate = value; }
        }

        /// <summary>
        /// The getter returns the stored array itself, not a copy, so writing PciBarAddr[i] changes
        /// this object's data. The setter swaps the whole reference and accepts an array of any
        /// length, or null, and later reads return that value as is.
        /// </summary>
        public uint[] PciBarAddr
        {
            get { return pciBarAddr; }
            set { pciBarAddr = value; }
        }

        /// <summary>
        /// Uses the same reference semantics as PciBarAddr, and replacing one array does not resize
        /// or clear the other.
        /// </summary>
        public uint[] PciBarSize
        {
            get { return pciBarSize; }
            set { pciBarSize = value; }
        }

        public bool Useable
        {
            get { return useable; }
            set { useable = value; }
        }
    }
}
