/*
 * Finds the measurement hardware attached over PCIe, records one description per device, and turns
 * numeric status codes into readable messages. The constructor reads a simulation flag from an XML
 * settings file, then runs EnumerateDevices. Unless simulation is on, EnumerateDevices asks each
 * of four driver families in a fixed order how many devices they see. Each family's Enumerate
 * method calls its Populate method to copy driver data into DeviceInfo objects, keyed by a running
 * index. Device counts are static, so all instances share them, while the device dictionary
 * belongs to each instance and is only ever added to.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;
using AC_MiddleTierPublic;
using DriverWrapper_Vesuvius;
using DriverWrapper_Krakatoa;
using DriverWrapper_KittyHawk;
using DriverWrapper_ONEPort;


namespace AC_BridgeLayer
{
    /// <summary>
    /// BridgeLayerClass implementation
    /// </summary>
    public partial class BridgeClass : IBridgeClass
    {

        /// <summary>
        /// Keyed by uint. In this part of the class it is only reached through the SessionList
        /// property.
        /// </summary>
        private IDictionary<uint, ISessionObj> sessionList = new Dictionary<uint, ISessionObj>();
        /// <summary>
        /// Key scheme: Vesuvius devices take keys 0..V-1, then Krakatoa V+i, then ONEPort V+K+i,
        /// then KittyHawk V+K+O+i, where V, K and O are the earlier families' counts. A device
        /// whose UniqueId is already present is not added again.
        /// </summary>
        private IDictionary<uint, IDeviceInfo> deviceInfoList = new Dictionary<uint, IDeviceInfo>();
        /// <summary>
        /// Running total of devices counted so far. EnumerateDevices uses it to decide whether
        /// ONEPort and KittyHawk are searched. It is static, so every instance reads and overwrites
        /// the same value.
        /// </summary>
        private static int numPCIDevices;
        /// <summary>
        /// Per-family counts. The driver enumerate calls write them directly through out
        /// parameters. Later families use them as key offsets, so their values at each step matter.
        /// </summary>
        private static int numVesuviusDevices;
        private static int numKrakatoaDevices;
        private static int numKittyHawkDevices;
        private static int numONEPortDevices;
        /// <summary>
        /// Static and overwritten by every constructor. A new instance therefore switches
        /// simulation mode for all instances.
        /// </summary>
        private static bool isSimulation;

        private Exception dummyExceptionBucket;
        /// <summary>
        /// EnumerateKrakatoaDevices sets this before it calls PopulateKrakatoaDeviceInfoList, and
        /// that method uses it to choose which driver index to query.
        /// </summary>
        private OperatingMode m_OperatingMode = OperatingMode.Unassigned;
        private MTEnum.ChannelEnum m_SweepCompleteChannel = MTEnum.ChannelEnum.Unassigned;
        /// <summary>
        /// The getter returns the same dictionary that the Populate methods fill through the field.
        /// Assigning a new one replaces what DoesDeviceExistInCollection scans and what later
        /// enumeration adds to.
        /// </summary>
        internal IDictionary<uint, IDeviceInfo> DeviceInfoList { get => deviceInfoList; set => deviceInfoList = value; }
        internal IDictionary<uint, ISessionObj> SessionList { get => sessionList; set => sessionList = value; }

        /// <summary>
        /// Constructor for BridgeClass
        /// </summary>
        public BridgeClass()
        {

            // The count filled in here is thrown away. The constructor needs only the side
            // effects: the static counts and the filled dictionary.
            uint numberOfDevices = 0;

            // Must run before EnumerateDevices, because that method checks isSimulation to decide
            // whether to touch the drivers at all. A malformed flag value makes this call throw
            // out of the constructor.
            isSimulation = ReadHamConfig();

            // The returned status code is discarded, so a failed enumeration still yields a
            // constructed object, with counts that may be zero.
            EnumerateDevices(ref numberOfDevices);
        }

        /// <summary>
        /// Runs only after EnumerateVesuviusDevices has set numVesuviusDevices. It queries each
        /// driver index and adds one DeviceInfo per device that answers OK. It returns the status
        /// of the last query only, so an earlier failure followed by a later success returns OK.
        /// </summary>
        private WD_Vesuvius_RetType PopulateVesuviusDeviceInfoList()
        {
            WD_Vesuvius_RetType rtnVal = WD_Vesuvius_RetType.WD_VESUVIUS_STATUS_OK;
            // This initial value is replaced on every iteration by the out argument.
            VesuviusDriverWrapper.WD_Vesuvius_Device_Info VesuviusDeviceInfo = new VesuviusDriverWrapper.WD_Vesuvius_Device_Info();

            // Here i is both the driver's device index and the dictionary key, because Vesuvius
            // devices come first and need no offset.
            for (uint i = 0; i < numVesuviusDevices; i++)
            {
                rtnVal = VesuviusDriverWrapper.WD_Vesuvius_GetDeviceInfo(i, out VesuviusDeviceInfo);

                // A failing device is skipped, but rtnVal keeps its failure code unless a later
                // device answers OK.
                if (rtnVal == WD_Vesuvius_RetType.WD_VESUVIUS_STATUS_OK)
                {
                    IDeviceInfo devInfo = new DeviceInfo();

                    // Index stores the driver-local index, not the dictionary key. For this family
                    // the two are equal.
                    devInfo.Index = i;
                    devInfo.UniqueId = VesuviusDeviceInfo.dwUniqueId;
                    devInfo.SerialNumber = VesuviusDeviceInfo.dwSerialNumber;
                    devInfo.GeographicalAddress = VesuviusDeviceInfo.dwGeographicalAddr;
                    devInfo.VendorId = VesuviusDeviceInfo.dwVendorId;
                    devInfo.SubSystemVendorId = VesuviusDeviceInfo.dwSubsystemVendorId;
                    devInfo.DeviceId = VesuviusDeviceInfo.dwDeviceId;
                    devInfo.SubSystemDeviceId = VesuviusDeviceInfo.dwSubsystemDeviceId;
                    devInfo.PciVer = VesuviusDeviceInfo.dw_PciVer;
                    devInfo.BusNum = VesuviusDeviceInfo.dwBus;
                    devInfo.Slot = VesuviusDeviceInfo.dwSlot;
                    devInfo.Function = VesuviusDeviceInfo.dwFunction;
                    devInfo.MSiId = VesuviusDeviceInfo.dwMsiID;
                    devInfo.MaxTransferRate = VesuviusDeviceInfo.dwMaxTransferRate;
                    devInfo.TransferRate = VesuviusDeviceInfo.dwTransferRate;
                    devInfo.MaxLinkWidth = VesuviusDeviceInfo.dwMaxLinkWidth;
                    devInfo.LinkWidth = VesuviusDeviceInfo.dwLinkWidth;
                    devInfo.FirmwareRev = VesuviusDeviceInfo.dwFirmwareRev;
                    devInfo.FirmwareOldestCompatibleRev = VesuviusDeviceInfo.dwOldestCompatibleFwRev;
                    devInfo.FPGARev = VesuviusDeviceInfo.dwFPGARev;
                    devInfo.FPGAOldestCompatibleRev = VesuviusDeviceInfo.dwOldestCompatibleFpgaRev;
                    devInfo.HardwareRev = VesuviusDeviceInfo.dwHardwareRev;
                    devInfo.HardwareOldestCompatibleRev = VesuviusDeviceInfo.dwOldestCompatibleHwRev;
                    devInfo.HardwareCalRev = VesuviusDeviceInfo.dwCalRev;
                    devInfo.HardwareCalOldestCompatibleRev = VesuviusDeviceInfo.dwOldestCompatibleCalRev;

                    // Copies six base-address entries, so the driver's address and size arrays
                    // must hold at least six elements.
                    for (int j = 0; j < 6; j++)
                    {
                        devInfo.PciBarAddr[j] = VesuviusDeviceInfo.dwPciBarAddr[j];
                        devInfo.PciBarSize[j] = VesuviusDeviceInfo.dwPciBarSize[j];
                    }

                    // Duplicates are detected by UniqueId, not by key. If the key i is already
                    // taken by a different UniqueId, for example from an earlier enumeration,
                    // Dictionary.Add throws ArgumentException. That exception reaches the catch in
                    // EnumerateVesuviusDevices.
                    if (DoesDeviceExistInCollection(devInfo) == false)
                    {
                        deviceInfoList.Add(i, devInfo);
                    }

                }
            }
            // Returns the last device's status, which the caller uses to decide whether to zero
            // the Vesuvius count.
            return rtnVal;
        }

        /// <summary>
        /// Scans every entry in the list, whatever its key, so gaps in the keys are allowed. On an
        /// empty list the loop does not run, and the method returns false.
        /// </summary>
        private bool DoesDeviceExistInCollection(IDeviceInfo devInfo)
        {
            bool deviceExists = false;

            // Linear scan with no early exit. The result is true if at least one entry shares the
            // UniqueId.
            foreach (IDeviceInfo existingInfo in DeviceInfoList.Values)
            {
                if (existingInfo.UniqueId == devInfo.UniqueId)
                {
                    deviceExists = true;
                }
            }
            return deviceExists;
        }

        /// <summary>
        /// Builds Krakatoa entries with keys placed after all Vesuvius keys. Only
        /// EnumerateKrakatoaDevices calls it, after it has set m_OperatingMode and possibly
        /// collapsed the count.
        /// </summary>
        private DriverConstants.WD_Driver_RetType PopulateKrakatoaDeviceInfoList()
        {
            DriverConstants.WD_Driver_RetType rtnVal = DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK;
            DriverConstants.WD_Driver_Device_Info KrakatoaDeviceInfo = new DriverConstants.WD_Driver_Device_Info();
            // Spot for the new devices discovered, no need to populate the structure for the existing ones.
            // This routine is called by the EnumerateDevices routine.

            uint devIndex = 0;
            // In four-port mode the count was already reduced from 2 to 1, so this loop runs once.
            for (uint i = 0; i < (uint)numKrakatoaDevices; i++)
            {
                // The driver index comes from the operating mode, not from i. Example: the driver
                // reports 2 devices, so the mode is FourPort, the count is 1, and one entry is
                // read from driver index 1. In two-port mode every iteration reads index 0.
                if (m_OperatingMode == OperatingMode.FourPort)
                {
                    rtnVal = KrakatoaDriverWrapper.WD_Driver_GetDeviceInfo(1, out KrakatoaDeviceInfo);
                }
                else if (m_OperatingMode == OperatingMode.TwoPort)
                {
                    // Because EnumerateKrakatoaDevices always sets one of these two modes first,
                    // one of the branches always runs in the shown flow.
                    rtnVal = KrakatoaDriverWrapper.WD_Driver_GetDeviceInfo(0, out KrakatoaDeviceInfo);
                }

                // A failed query is skipped, and its code is kept as the return value unless a
                // later iteration succeeds.
                if (rtnVal == DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                {

                    IDeviceInfo devInfo = new DeviceInfo();
                    // Index holds the loop counter, while the dictionary key below adds the
                    // Vesuvius offset.
                    devInfo.Index = i;
                    devInfo.UniqueId = KrakatoaDeviceInfo.dwUniqueId;
                    devInfo.SerialNumber = KrakatoaDeviceInfo.dwSerialNumber;
                    devInfo.GeographicalAddress = KrakatoaDeviceInfo.dwGeographicalAddr;
                    devInfo.VendorId = KrakatoaDeviceInfo.dwVendorId;
                    devInfo.SubSystemVendorId = KrakatoaDeviceInfo.dwSubsystemVendorId;
                    devInfo.DeviceId = KrakatoaDeviceInfo.dwDeviceId;
                    devInfo.SubSystemDeviceId = KrakatoaDeviceInfo.dwSubsystemDeviceId;
                    devInfo.PciVer = KrakatoaDeviceInfo.dw_PciVer;
                    devInfo.BusNum = KrakatoaDeviceInfo.dwBus;
                    devInfo.Slot = KrakatoaDeviceInfo.dwSlot;
                    devInfo.Function = KrakatoaDeviceInfo.dwFunction;
                    devInfo.MSiId = KrakatoaDeviceInfo.dwMsiID;
                    devInfo.MaxTransferRate = KrakatoaDeviceInfo.dwMaxTransferRate;
                    devInfo.TransferRate = KrakatoaDeviceInfo.dwTransferRate;
                    devInfo.MaxLinkWidth = KrakatoaDeviceInfo.dwMaxLinkWidth;
                    devInfo.LinkWidth = KrakatoaDeviceInfo.dwLinkWidth;
                    devInfo.FirmwareRev = KrakatoaDeviceInfo.dwFirmwareRev;
                    devInfo.FirmwareOldestCompatibleRev = KrakatoaDeviceInfo.dwOldestCompatibleFwRev;
                    devInfo.FPGARev = KrakatoaDeviceInfo.dwFPGARev;
                    devInfo.FPGAOldestCompatibleRev = KrakatoaDeviceInfo.dwOldestCompatibleFpgaRev;
                    devInfo.HardwareRev = KrakatoaDeviceInfo.dwHardwareRev;
                    devInfo.HardwareOldestCompatibleRev = KrakatoaDeviceInfo.dwOldestCompatibleHwRev;
                    devInfo.HardwareCalRev = KrakatoaDeviceInfo.dwCalRev;
                    devInfo.HardwareCalOldestCompatibleRev = KrakatoaDeviceInfo.dwOldestCompatibleCalRev;

                    // Six base-address entries are copied, so the driver arrays must hold at least
                    // six elements.
                    for (int j = 0; j < 6; j++)
                    {
                        devInfo.PciBarAddr[j] = KrakatoaDeviceInfo.dwPciBarAddr[j];
                        devInfo.PciBarSize[j] = KrakatoaDeviceInfo.dwPciBarSize[j];
                    }

                    // Offset by the Vesuvius count. Example: 2 Vesuvius devices found, so the
                    // first Krakatoa entry gets key 2.
                    devIndex = (uint)(numVesuviusDevices + i);
                    // Skips a UniqueId already present. A taken key with a different UniqueId
                    // makes Add throw, and the exception is caught by the calling Enumerate
                    // method.
                    if (DoesDeviceExistInCollection(devInfo) == false)
                    {
                        deviceInfoList.Add(devIndex, devInfo);
                    }

                }
            }
            return rtnVal;
        }

        /// <summary>
        /// Builds KittyHawk entries. Only UniqueId, SerialNumber, SerialNumberMolly and DeviceId
        /// come from the driver. The other fields, including the base-address table, are fixed
        /// constants written both to the entry and to the local driver struct.
        /// </summary>
        private DriverConstants.WD_Driver_RetType PopulateKittyHawkDeviceInfoList()
        {
            DriverConstants.WD_Driver_RetType rtnVal = DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK;
            DriverConstants.WD_Driver_Device_Info KittyHawkDeviceInfo = new DriverConstants.WD_Driver_Device_Info();
            // Spot for the new devices discovered, no need to populate the structure for the existing ones.
            // This routine is called by the EnumerateDevices routine.
            // Bus Id of 11 denotes KittyHawk device

            uint devIndex = 0;
            // The loop bound is the count that EnumerateKittyHawkDevices has just stored.
            for (uint i = 0; i < (uint)numKittyHawkDevices; i++)
            {                 
                // Unlike Krakatoa, each iteration queries its own driver index i.
                rtnVal = KittyHawkDriverWrapper.WD_Driver_GetDeviceInfo(i, out KittyHawkDeviceInfo);

                // Only records reporting PciVer 1 are used. A record that answers OK with any
                // other PciVer is skipped silently, and rtnVal stays OK.
                if ((rtnVal == DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK) && (KittyHawkDeviceInfo.dw_PciVer == 1))
                {

                    IDeviceInfo devInfo = new DeviceInfo();
                    devInfo.Index = i;
                    // PciVer, BusNum and GeographicalAddress are set to fixed values, whatever the
                    // driver returned.
                    devInfo.PciVer = 1;
                    devInfo.BusNum = 11;
                    devInfo.GeographicalAddress = 2;

                    devInfo.UniqueId = KittyHawkDeviceInfo.dwUniqueId;
                    devInfo.SerialNumber = KittyHawkDeviceInfo.dwSerialNumber;

                    //Hardcode because it isn't passing the information for some reason
                    devInfo.SerialNumberMolly = KittyHawkDeviceInfo.dwSerialNumberMolly;
                    devInfo.DeviceId = KittyHawkDeviceInfo.dwDeviceId;
                    // Each chained assignment first stores the constant into the local driver
                    // struct, then copies it into devInfo, so both hold the same fixed value.
                    devInfo.VendorId = KittyHawkDeviceInfo.dwVendorId = 0x4D2;
                    devInfo.SubSystemVendorId = KittyHawkDeviceInfo.dwSubsystemVendorId = 0x4D2;
                    devInfo.SubSystemDeviceId = KittyHawkDeviceInfo.dwSubsystemDeviceId = 0xB4DC;
                    devInfo.Slot = KittyHawkDeviceInfo.dwSlot = 0x1;
                    devInfo.Function = KittyHawkDeviceInfo.dwFunction = 0x0;
                    devInfo.MSiId = KittyHawkDeviceInfo.dwMsiID = 0x0;
                    devInfo.MaxTransferRate = KittyHawkDeviceInfo.dwMaxTransferRate = 0x1;
                    devInfo.TransferRate = KittyHawkDeviceInfo.dwTransferRate = 0x1;
                    devInfo.MaxLinkWidth = KittyHawkDeviceInfo.dwMaxLinkWidth = 0x4;
                    devInfo.LinkWidth = KittyHawkDeviceInfo.dwLinkWidth = 0x1;
                    devInfo.FirmwareRev = KittyHawkDeviceInfo.dwFirmwareRev = 0x101C001;
                    devInfo.FirmwareOldestCompatibleRev = KittyHawkDeviceInfo.dwOldestCompatibleFwRev = 0x100C000;
                    devInfo.FPGARev = KittyHawkDeviceInfo.dwFPGARev = 0x100C000;
                    devInfo.FPGAOldestCompatibleRev = KittyHawkDeviceInfo.dwOldestCompatibleFpgaRev = 0x100C000;
                    devInfo.HardwareRev = KittyHawkDeviceInfo.dwHardwareRev = 0x100C000;
                    devInfo.HardwareOldestCompatibleRev = KittyHawkDeviceInfo.dwOldestCompatibleHwRev = 0x100C000;
                    devInfo.HardwareCalRev = KittyHawkDeviceInfo.dwCalRev = 0x100C000;
                    devInfo.HardwareCalOldestCompatibleRev = KittyHawkDeviceInfo.dwOldestCompatibleCalRev = 0x100C000;

                    // The driver may return the struct without arrays. Allocating six slots lets
                    // the fixed writes below run without a null reference.
                    if (KittyHawkDeviceInfo.dwPciBarAddr == null)
                    {
                        KittyHawkDeviceInfo.dwPciBarAddr = new uint[6];
                        KittyHawkDeviceInfo.dwPciBarSize = new uint[6];
                    }

                    // Fixed base-address and size values replace whatever the driver supplied.
                    // They reach devInfo through the copy loop below.
                    KittyHawkDeviceInfo.dwPciBarAddr[0] = 0xF0000000;
                    KittyHawkDeviceInfo.dwPciBarAddr[1] = 0x0;
                    KittyHawkDeviceInfo.dwPciBarAddr[2] = 0xF6800000;
                    KittyHawkDeviceInfo.dwPciBarAddr[3] = 0xF6000000;
                    KittyHawkDeviceInfo.dwPciBarAddr[4] = 0xF7000000;
                    KittyHawkDeviceInfo.dwPciBarAddr[5] = 0x0;

                    KittyHawkDeviceInfo.dwPciBarSize[0] = 0x400000;
                    KittyHawkDeviceInfo.dwPciBarSize[1] = 0x0;
                    KittyHawkDeviceInfo.dwPciBarSize[2] = 0x800000;
                    KittyHawkDeviceInfo.dwPciBarSize[3] = 0x800000;
                    KittyHawkDeviceInfo.dwPciBarSize[4] = 0x2000;
                    KittyHawkDeviceInfo.dwPciBarSize[5] = 0x0;

                    // Copies the six fixed entries into the DeviceInfo arrays.
                    for (int j = 0; j < 6; j++)
                    {
                        devInfo.PciBarAddr[j] = KittyHawkDeviceInfo.dwPciBarAddr[j];
                        devInfo.PciBarSize[j] = KittyHawkDeviceInfo.dwPciBarSize[j];
                    }

                    // Key offset counts every earlier family. Example: ONEPort reported 1 device
                    // but failed to populate, so its count was reset to 0 and numPCIDevices became
                    // 0. With no Vesuvius or Krakatoa devices, the first KittyHawk entry then gets
                    // key 0.
                    devIndex = (uint)(numVesuviusDevices + numKrakatoaDevices + numONEPortDevices + i);
                    // Same UniqueId dedupe as the other families. A key collision with a different
                    // UniqueId throws from Add.
                    if (DoesDeviceExistInCollection(devInfo) == false)
                    {
                        deviceInfoList.Add(devIndex, devInfo);
                    }

                }
            }
            return rtnVal;
        }

        /// <summary>
        /// Builds ONEPort entries with the same steps as the KittyHawk method. The driver supplies
        /// the same four identifying fields, and the rest comes from a fixed table.
        /// </summary>
        private DriverConstants.WD_Driver_RetType PopulateONEPortDeviceInfoList()
        {
            DriverConstants.WD_Driver_RetType rtnVal = DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK;
            DriverConstants.WD_Driver_Device_Info oneportDeviceInfo = new DriverConstants.WD_Driver_Device_Info();
            // Spot for the new devices discovered, no need to populate the structure for the existing ones.
            // This routine is called by the EnumerateDevices routine.
            // Bus Id of 11 denotes ONEPort device

            uint devIndex = 0;
            // The loop bound is the count set by EnumerateONEPortDevices.
            for (uint i = 0; i < (uint)numONEPortDevices; i++)
            { 
                // Queries driver index i for each device.
                rtnVal = ONEPortDriverWrapper.WD_Driver_GetDeviceInfo(i, out oneportDeviceInfo);

                // Accepts only records with PciVer 1. Other records are skipped while rtnVal stays
                // OK.
                if ((rtnVal == DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK) && (oneportDeviceInfo.dw_PciVer == 1))
                {

                    IDeviceInfo devInfo = new DeviceInfo();
                    devInfo.Index = i;
                    // PciVer, BusNum and GeographicalAddress are fixed here too, not read from the
                    // driver.
                    devInfo.PciVer = 1;
                    devInfo.BusNum = 11;
                    devInfo.GeographicalAddress = 2;

                    devInfo.UniqueId = oneportDeviceInfo.dwUniqueId;
                    devInfo.SerialNumber = oneportDeviceInfo.dwSerialNumber;

                    //Hardcode because it isn't passing the information for some reason
                    devInfo.SerialNumberMolly = oneportDeviceInfo.dwSerialNumberMolly;
                    devInfo.DeviceId = oneportDeviceInfo.dwDeviceId;
                    // Chained assignments write each constant into the driver struct and the
                    // entry. Of these fixed fields, only SubSystemDeviceId differs from the
                    // KittyHawk table.
                    devInfo.VendorId = oneportDeviceInfo.dwVendorId = 0x4D2;
                    devInfo.SubSystemVendorId = oneportDeviceInfo.dwSubsystemVendorId = 0x4D2;
                    devInfo.SubSystemDeviceId = oneportDeviceInfo.dwSubsystemDeviceId = 0xB414;
                    devInfo.Slot = oneportDeviceInfo.dwSlot = 0x1;
                    devInfo.Function = oneportDeviceInfo.dwFunction = 0x0;
                    devInfo.MSiId = oneportDeviceInfo.dwMsiID = 0x0;
                    devInfo.MaxTransferRate = oneportDeviceInfo.dwMaxTransferRate = 0x1;
                    devInfo.TransferRate = oneportDeviceInfo.dwTransferRate = 0x1;
                    devInfo.MaxLinkWidth = oneportDeviceInfo.dwMaxLinkWidth = 0x4;
                    devInfo.LinkWidth = oneportDeviceInfo.dwLinkWidth = 0x1;
                    devInfo.FirmwareRev = oneportDeviceInfo.dwFirmwareRev = 0x101C001;
                    devInfo.FirmwareOldestCompatibleRev = oneportDeviceInfo.dwOldestCompatibleFwRev = 0x100C000;
                    devInfo.FPGARev = oneportDeviceInfo.dwFPGARev = 0x100C000;
                    devInfo.FPGAOldestCompatibleRev = oneportDeviceInfo.dwOldestCompatibleFpgaRev = 0x100C000;
                    devInfo.HardwareRev = oneportDeviceInfo.dwHardwareRev = 0x100C000;
                    devInfo.HardwareOldestCompatibleRev = oneportDeviceInfo.dwOldestCompatibleHwRev = 0x100C000;
                    devInfo.HardwareCalRev = oneportDeviceInfo.dwCalRev = 0x100C000;
                    devInfo.HardwareCalOldestCompatibleRev = oneportDeviceInfo.dwOldestCompatibleCalRev = 0x100C000;

                    // Allocates the arrays when the driver left them null, so the fixed writes
                    // below do not fail.
                    if (oneportDeviceInfo.dwPciBarAddr == null)
                    {
                        oneportDeviceInfo.dwPciBarAddr = new uint[6];
                        oneportDeviceInfo.dwPciBarSize = new uint[6];
                    }

                    // Fixed base-address and size table, the same values as in the KittyHawk
                    // method.
                    oneportDeviceInfo.dwPciBarAddr[0] = 0xF0000000;
                    oneportDeviceInfo.dwPciBarAddr[1] = 0x0;
                    oneportDeviceInfo.dwPciBarAddr[2] = 0xF6800000;
                    oneportDeviceInfo.dwPciBarAddr[3] = 0xF6000000;
                    oneportDeviceInfo.dwPciBarAddr[4] = 0xF7000000;
                    oneportDeviceInfo.dwPciBarAddr[5] = 0x0;

                    oneportDeviceInfo.dwPciBarSize[0] = 0x400000;
                    oneportDeviceInfo.dwPciBarSize[1] = 0x0;
                    oneportDeviceInfo.dwPciBarSize[2] = 0x800000;
                    oneportDeviceInfo.dwPciBarSize[3] = 0x800000;
                    oneportDeviceInfo.dwPciBarSize[4] = 0x2000;
                    oneportDeviceInfo.dwPciBarSize[5] = 0x0;

                    // Copies the fixed six-entry table into the DeviceInfo arrays.
                    for (int j = 0; j < 6; j++)
                    {
                        devInfo.PciBarAddr[j] = oneportDeviceInfo.dwPciBarAddr[j];
                        devInfo.PciBarSize[j] = oneportDeviceInfo.dwPciBarSize[j];
                    }

                    // Offset by Vesuvius and Krakatoa counts only, because ONEPort is enumerated
                    // before KittyHawk.
                    devIndex = (uint) (numVesuviusDevices + numKrakatoaDevices) + i;
                    // Dedupes on UniqueId. A different device already at this key makes Add throw.
                    if (DoesDeviceExistInCollection(devInfo) == false)
                    {
                        deviceInfoList.Add(devIndex, devInfo);
                    }
                }
            }
            return rtnVal;
        }

        private void PopulateDeviceInfoList()
        {
        }

        /// <summary>
        /// Returns true only if the settings file exists and its first useSimulatedData element
        /// parses as true. A missing file gives false.
        /// </summary>
        private static bool ReadHamConfig()
        {
            bool isSimulationMode = false;
            string hamConfigFilePath = "";
            // Builds the shared-data folder path under CommonApplicationData, with a trailing
            // backslash.
            string vnaSharedDataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + 
                                       "\\" + @"Rendalor Company\AC-VNA-Shockline\";
            // LastIndexOf finds that trailing backslash, so the Remove below strips exactly one
            // character.
            int subIndex = vnaSharedDataPath.LastIndexOf("\\");
            string ProgramData;

            if (subIndex != -1)
            {
                // Example: a folder path ending "...\Sub\" becomes "...\Sub", then the
                // Dependencies\Serialization\HamConfig.xml path is appended under it.
                ProgramData = vnaSharedDataPath.Remove(subIndex, vnaSharedDataPath.Length - subIndex);
                hamConfigFilePath = ProgramData + "\\Dependencies\\Serialization\\HamConfig.xml";
            }

            // If the path was never built, it stays the empty string, File.Exists returns false,
            // and simulation stays off.
            if (File.Exists(hamConfigFilePath))
                using (XmlTextReader xmlReader = new XmlTextReader(hamConfigFilePath))
                {
                    // With no resolver set, the reader does not fetch external DTDs or entities
                    // referenced by the file.
                    xmlReader.XmlResolver = null;
                    // Finds the first element with this name at any depth. The element must exist,
                    // or the read below fails because the reader is not on an element.
                    xmlReader.ReadToFollowing("useSimulatedData");
                    // Parses xsd:boolean content: "true" or "1" gives true, "false" or "0" gives
                    // false, and anything else throws out of this method.
                    isSimulationMode = xmlReader.ReadElementContentAsBoolean();
                }

            return isSimulationMode;
        }


        /// <summary>
        /// First family searched. It sets numVesuviusDevices, numPCIDevices and numDevices, and it
        /// starts the dictionary's key range at 0.
        /// </summary>
        private uint EnumerateVesuviusDevices(ref uint numDevices)
        {
            // Stays SYSTEM_ERROR if an exception is thrown before any branch assigns a result.
            uint statusCode = (uint)AC_StatusCodes_enum.STATUS_SYSTEM_ERROR;

            try
            {
                // The out argument writes the static count directly, so later families see the new
                // value at once.
                WD_Vesuvius_RetType rtnVal = VesuviusDriverWrapper.WD_Vesuvius_EnumerateDevices(out numVesuviusDevices);

                // An OK status with a count of 0 does not take this branch. It goes to the else,
                // where that status matches neither accepted code and becomes SYSTEM_ERROR.
                if (rtnVal == WD_Vesuvius_RetType.WD_VESUVIUS_STATUS_OK && numVesuviusDevices > 0)
                {
                    // Vesuvius is counted first, so the running total is simply its count.
                    numPCIDevices = numVesuviusDevices;
                    numDevices = (uint)numPCIDevices;

                    //  Populate the device info list with the PCI data for each 
                    //  Vesuvius PCIe device
                    rtnVal = PopulateVesuviusDeviceInfoList();

                    // Entries already added before the failing query stay in the dictionary, even
                    // though the count is zeroed.
                    if (rtnVal != WD_Vesuvius_RetType.WD_VESUVIUS_STATUS_OK)
                    {
                        numVesuviusDevices = 0;
                        numPCIDevices = numVesuviusDevices;
                        numDevices = (uint)numPCIDevices;
                    }

                    // Success is reported even when populating failed, and the zeroed count is
                    // what the caller sees.
                    statusCode = (uint)AC_StatusCodes_enum.STATUS_SUCCESS;
                }
                else
                {
                    numVesuviusDevices = 0;
                    // No cards, or a disabled driver, counts as success so that the other families
                    // can still be searched.
                    if (rtnVal == WD_Vesuvius_RetType.WD_VESUVIUS_FOUND_NO_CARDS
                        || rtnVal == WD_Vesuvius_RetType.WD_VESUVIUS_DEVICE_DRIVER_DISABLE)
                    {
                        //no vesuvius devices found, but this is acceptable, maybe we have other kinds devices, but they haven't been checked yet.
                        statusCode = (uint)AC_StatusCodes_enum.STATUS_SUCCESS;
                    }
                    else
                    {

                        // Any other driver code, including OK with zero devices, is treated as a
                        // system error.
                        statusCode = (uint)AC_StatusCodes_enum.STATUS_SYSTEM_ERROR;
                    }

                    // The total is zero here, because numVesuviusDevices was just reset.
                    numPCIDevices = numVesuviusDevices;
                    numDevices = (uint)numPCIDevices;
                }
            }
            catch (Exception e)
            {
                // After an exception the status stays SYSTEM_ERROR, and the counts keep whatever
                // was assigned before the throw.
                HandleException(e);
            }

            return statusCode;
        }

        /// <summary>
        /// Second family searched. It also sets m_OperatingMode, which
        /// PopulateKrakatoaDeviceInfoList depends on, and it adds its count to the Vesuvius count
        /// in the running total.
        /// </summary>
        private uint EnumerateKrakatoaDevices(ref uint numDevices)
        {
            uint statusCode = (uint)AC_StatusCodes_enum.STATUS_SYSTEM_ERROR;

            try
            {
                // Writes the static Krakatoa count directly through the out argument.
                DriverConstants.WD_Driver_RetType rtnVal = KrakatoaDriverWrapper.WD_Driver_EnumerateDevices(out numKrakatoaDevices);

                // A driver count of exactly 2 is treated as one four-port device. Any other count,
                // including 0 or a failed call, selects two-port mode.
                if (2 == numKrakatoaDevices)
                {
                    numKrakatoaDevices = 1;
                    m_OperatingMode = OperatingMode.FourPort;
                }
                else
                {

                    m_OperatingMode = OperatingMode.TwoPort;
                }

                // As with Vesuvius, OK with a zero count falls to the else and becomes
                // SYSTEM_ERROR.
                if (rtnVal == DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK && numKrakatoaDevices > 0)
                {
                    // Example: 1 Vesuvius and 1 Krakatoa device give a running total of 2.
                    numPCIDevices = numVesuviusDevices + numKrakatoaDevices;
                    numDevices = (uint)numPCIDevices;

                    //  Populate the device info list with the PCI data for each 
                    //  Krakatoa ADC PCIe device
                    rtnVal = PopulateKrakatoaDeviceInfoList();

                    // On a populate failure the Krakatoa count is removed from the total, while
                    // entries already added remain.
                    if (rtnVal != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                    {
                        numKrakatoaDevices = 0;
                        numPCIDevices = numVesuviusDevices + numKrakatoaDevices;
                        numDevices = (uint)numPCIDevices;
                    }

                    //also Vesuvius devices could have been found
                    statusCode = (uint)AC_StatusCodes_enum.STATUS_SUCCESS;
                }
                else
                {
                    // The count is reset so that later offsets and totals ignore this family.
                    numKrakatoaDevices = 0;

                    // No cards, or a disabled driver, is acceptable and reported as success.
                    if (rtnVal == DriverConstants.WD_Driver_RetType.WD_DRIVER_FOUND_NO_CARDS
                        || rtnVal == DriverConstants.WD_Driver_RetType.WD_DRIVER_DEVICE_DRIVER_DISABLE)
                    {
                        //no krakatoa devices found, but this is acceptable, maybe we have other kinds devices, but they haven't been checked yet.
                        statusCode = (uint)AC_StatusCodes_enum.STATUS_SUCCESS;
                    }
                    else
                    {
                        //we have device, but problems communicating with that device, exit
                        statusCode = (uint)AC_StatusCodes_enum.STATUS_SYSTEM_ERROR;
                    }

                    // The total falls back to the Vesuvius count alone.
                    numPCIDevices = numVesuviusDevices + numKrakatoaDevices;
                    numDevices = (uint)numPCIDevices;
                }
            }
            catch (Exception e)
            {
                // On exception the status remains SYSTEM_ERROR, and m_OperatingMode may already
                // have been changed.
                HandleException(e);
            }

            return statusCode;
        }

        /// <summary>
        /// Last family searched, and only when no device has been counted so far. Unlike Vesuvius
        /// and Krakatoa, it tests the driver count alone to decide success, not the returned
        /// status.
        /// </summary>
        private uint EnumerateKittyHawkDevices(ref uint numDevices)
        {
            uint statusCode = (uint)AC_StatusCodes_enum.STATUS_SYSTEM_ERROR;

            try
            {
                // Writes the static KittyHawk count through the out argument.
                DriverConstants.WD_Driver_RetType rtnVal = KittyHawkDriverWrapper.WD_Driver_EnumerateDevices(out numKittyHawkDevices);

                // A positive count is taken as found even if the driver's status was not OK.
                if (numKittyHawkDevices > 0)
                {
                    // All four family counts are summed, and KittyHawk is added last.
                    numPCIDevices = numVesuviusDevices + numKrakatoaDevices + numONEPortDevices + numKittyHawkDevices;
                    numDevices = (uint)numPCIDevices;

                    rtnVal = PopulateKittyHawkDeviceInfoList();

                    // Drops KittyHawk from the total when populating fails. Entries already added
                    // stay in the dictionary.
                    if (rtnVal != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                    {
                        numKittyHawkDevices = 0;
                        numPCIDevices = numVesuviusDevices + numKrakatoaDevices + numONEPortDevices;
                        numDevices = (uint)numPCIDevices;
                    }

                    //also Vesuvius and/or Krakatoa devices could have been found
                    statusCode = (uint)AC_StatusCodes_enum.STATUS_SUCCESS;
                }
                else
                {
                    // The count is reset so that the total below excludes this family.
                    numKittyHawkDevices = 0;

                    // A zero count with an OK status matches neither accepted code and ends up as
                    // SYSTEM_ERROR.
                    if (rtnVal == DriverConstants.WD_Driver_RetType.WD_DRIVER_FOUND_NO_CARDS
                        || rtnVal == DriverConstants.WD_Driver_RetType.WD_DRIVER_DEVICE_DRIVER_DISABLE)
                    {
                        //no kittyhawk devices found, but this is acceptable, maybe we have other kinds devices, but they haven't been checked yet.
                        statusCode = (uint)AC_StatusCodes_enum.STATUS_SUCCESS;
                    }
                    else
                    {
                        //we have device, but problems communicating with that device, exit
                        statusCode = (uint)AC_StatusCodes_enum.STATUS_SYSTEM_ERROR;
                    }

                    // The total reverts to the three earlier families.
                    numPCIDevices = numVesuviusDevices + numKrakatoaDevices + numONEPortDevices;
                    numDevices = (uint)numPCIDevices;
                }
            }
            catch (Exception e)
            {
                // The status remains SYSTEM_ERROR if the driver call or populate throws.
                HandleException(e);
            }

            return statusCode;
        }

        /// <summary>
        /// Third family searched, run only when Vesuvius and Krakatoa found nothing. Like
        /// KittyHawk, it judges success by the driver count rather than the status.
        /// </summary>
        private uint EnumerateONEPortDevices(ref uint numDevices)
        {
            uint statusCode = (uint)AC_StatusCodes_enum.STATUS_SYSTEM_ERROR;

            try
            {
                // Writes numONEPortDevices directly, and KittyHawk's key offset later reads it.
                DriverConstants.WD_Driver_RetType rtnVal = ONEPortDriverWrapper.WD_Driver_EnumerateDevices(out numONEPortDevices);

                // A positive count is taken as found whatever status the driver returned.
                if (numONEPortDevices > 0)
                {
                    // KittyHawk is left out because it has not been searched yet.
                    numPCIDevices = numVesuviusDevices + numKrakatoaDevices + numONEPortDevices;
                    numDevices = (uint)numPCIDevices;

                    rtnVal = PopulateONEPortDeviceInfoList();

                    // On a populate failure the ONEPort count is removed. numPCIDevices may return
                    // to 0, which lets KittyHawk be searched next.
                    if (rtnVal != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                    {
                        numONEPortDevices = 0;
                        numPCIDevices = numVesuviusDevices + numKrakatoaDevices;
                        numDevices = (uint)numPCIDevices;
                    }

                    //also Vesuvius and/or Krakatoa devices could have been found
                    statusCode = (uint)AC_StatusCodes_enum.STATUS_SUCCESS;
                }
                else
                {
                    // Resetting the count keeps KittyHawk's key offset correct.
                    numONEPortDevices = 0;

                    // No cards, or a disabled driver, is acceptable.
                    if (rtnVal == DriverConstants.WD_Driver_RetType.WD_DRIVER_FOUND_NO_CARDS
                        || rtnVal == DriverConstants.WD_Driver_RetType.WD_DRIVER_DEVICE_DRIVER_DISABLE)
                    {
                        //no oneport devices found, but this is acceptable, maybe we have other kinds devices, but they haven't been checked yet.
                        statusCode = (uint)AC_StatusCodes_enum.STATUS_SUCCESS;
                    }
                    else
                    {
                        //we have device, but problems communicating with that device, exit
                        statusCode = (uint)AC_StatusCodes_enum.STATUS_SYSTEM_ERROR;
                    }

                    // The total returns to Vesuvius plus Krakatoa, normally 0 on this path.
                    numPCIDevices = numVesuviusDevices + numKrakatoaDevices;
                    numDevices = (uint)numPCIDevices;
                }
            }
            catch (Exception e)
            {
                // The status stays SYSTEM_ERROR on exception.
                HandleException(e);
            }

            return statusCode;
        }


        /// <summary>
        /// EnumerateDevices implementation
        /// </summary>
        /// <param name="numDevices"></param>
        /// <returns></returns>
        public uint EnumerateDevices(ref uint numDevices)
        {
            // Each per-family status starts as SYSTEM_ERROR and is overwritten only by a call or
            // by the skip value.
            uint vesDeviceStatus = (uint)AC_StatusCodes_enum.STATUS_SYSTEM_ERROR;
            uint kraDeviceStatus = (uint)AC_StatusCodes_enum.STATUS_SYSTEM_ERROR;
            uint khDeviceStatus = (uint)AC_StatusCodes_enum.STATUS_SYSTEM_ERROR;
            uint onePortDeviceStatus = (uint)AC_StatusCodes_enum.STATUS_SYSTEM_ERROR;
            uint statusCode = (uint)AC_StatusCodes_enum.STATUS_SYSTEM_ERROR;

            // All counts are reset before searching, but deviceInfoList is not cleared. Entries
            // from an earlier call therefore remain and are kept by the UniqueId check.
            numDevices = 0;
            numPCIDevices = 0;
            numVesuviusDevices = 0;
            numKrakatoaDevices = 0;
            numKittyHawkDevices = 0;
            numONEPortDevices = 0;

            // In simulation no driver is called and the dictionary is left as it was.
            if (!isSimulation)
            {
                // The order matters. Vesuvius and Krakatoa always run. ONEPort runs only if the
                // total is still 0. KittyHawk runs only if it is still 0 after ONEPort, so finding
                // ONEPort devices skips KittyHawk. A skipped family counts as STATUS_SUCCESS.
                try
                {
                    //first look for Vesuvius devices and populate the device list
                    vesDeviceStatus = EnumerateVesuviusDevices(ref numDevices);

                    //next look for Krakatoa devices and populate the device list
                    kraDeviceStatus = EnumerateKrakatoaDevices(ref numDevices);

                    //next look for ONEPort devices and populate the device list
                    onePortDeviceStatus = (numPCIDevices == 0 ? EnumerateONEPortDevices(ref numDevices) : (uint)AC_StatusCodes_enum.STATUS_SUCCESS);

                    // next look for KittyHawk devices and populate the device list
                    khDeviceStatus = (numPCIDevices == 0 ? EnumerateKittyHawkDevices(ref numDevices) : (uint)AC_StatusCodes_enum.STATUS_SUCCESS);

                    //treat this as an xor - only one STATUS_INCOMPATIBLE can exist
                    if (vesDeviceStatus == (uint)AC_StatusCodes_enum.STATUS_INCOMPATIBLE
                         && kraDeviceStatus == (uint)AC_StatusCodes_enum.STATUS_NO_DEVICE
                         && khDeviceStatus == (uint)AC_StatusCodes_enum.STATUS_NO_DEVICE
                         && onePortDeviceStatus == (uint)AC_StatusCodes_enum.STATUS_NO_DEVICE)
                    {
                        // The four family methods shown return only STATUS_SUCCESS or
                        // STATUS_SYSTEM_ERROR, and skipped families use STATUS_SUCCESS. With them,
                        // the chain resolves to the success branch when none failed and to the
                        // final else otherwise.
                        statusCode = (uint)AC_StatusCodes_enum.STATUS_INCOMPATIBLE_VNA_WITH_CURRENT_FIRMWARE;
                    }
                    else if (vesDeviceStatus == (uint)AC_StatusCodes_enum.STATUS_INCOMPATIBLE
                         && kraDeviceStatus != (uint)AC_StatusCodes_enum.STATUS_NO_DEVICE
                         && khDeviceStatus != (uint)AC_StatusCodes_enum.STATUS_NO_DEVICE
                         && onePortDeviceStatus != (uint)AC_StatusCodes_enum.STATUS_NO_DEVICE)
                    {
                        // Reached only when Vesuvius reports incompatible and none of the other
                        // three reports no device.
                        statusCode = (uint)AC_StatusCodes_enum.STATUS_INCOMPATIBLE;
                    }
                    else if (vesDeviceStatus != (uint)AC_StatusCodes_enum.STATUS_INCOMPATIBLE
                        && kraDeviceStatus == (uint)AC_StatusCodes_enum.STATUS_NO_DEVICE
                        && khDeviceStatus != (uint)AC_StatusCodes_enum.STATUS_NO_DEVICE
                        && onePortDeviceStatus != (uint)AC_StatusCodes_enum.STATUS_NO_DEVICE)
                    {
                        // This and the next two branches return STATUS_NO_DEVICE when exactly one
                        // non-Vesuvius family reports no device and Vesuvius is not incompatible.
                        statusCode = (uint)AC_StatusCodes_enum.STATUS_NO_DEVICE;
                    }
                    else if (vesDeviceStatus != (uint)AC_StatusCodes_enum.STATUS_INCOMPATIBLE
                        && kraDeviceStatus != (uint)AC_StatusCodes_enum.STATUS_NO_DEVICE
                        && khDeviceStatus == (uint)AC_StatusCodes_enum.STATUS_NO_DEVICE
                        && onePortDeviceStatus != (uint)AC_StatusCodes_enum.STATUS_NO_DEVICE)
                    {
                        statusCode = (uint)AC_StatusCodes_enum.STATUS_NO_DEVICE;
                    }
                    else if (vesDeviceStatus != (uint)AC_StatusCodes_enum.STATUS_INCOMPATIBLE
                        && kraDeviceStatus != (uint)AC_StatusCodes_enum.STATUS_NO_DEVICE
                        && khDeviceStatus != (uint)AC_StatusCodes_enum.STATUS_NO_DEVICE
                        && onePortDeviceStatus == (uint)AC_StatusCodes_enum.STATUS_NO_DEVICE)
                    {
                        // The ONEPort no-device case. The checks run in order, so the first
                        // matching branch wins.
                        statusCode = (uint)AC_StatusCodes_enum.STATUS_NO_DEVICE;
                    }
                    else if (vesDeviceStatus != (uint)AC_StatusCodes_enum.STATUS_INCOMPATIBLE
                        && kraDeviceStatus != (uint)AC_StatusCodes_enum.STATUS_NO_DEVICE
                        && khDeviceStatus != (uint)AC_StatusCodes_enum.STATUS_NO_DEVICE
                        && onePortDeviceStatus != (uint)AC_StatusCodes_enum.STATUS_NO_DEVICE
                        && vesDeviceStatus != (uint)AC_StatusCodes_enum.STATUS_SYSTEM_ERROR
                        && kraDeviceStatus != (uint)AC_StatusCodes_enum.STATUS_SYSTEM_ERROR
                        && khDeviceStatus != (uint)AC_StatusCodes_enum.STATUS_SYSTEM_ERROR
                        && onePortDeviceStatus != (uint)AC_StatusCodes_enum.STATUS_SYSTEM_ERROR)
                    {
                        // Example: Vesuvius found no cards (success), Krakatoa found 1 device
                        // (success), and ONEPort and KittyHawk were skipped (success), so the
                        // result is STATUS_SUCCESS.
                        statusCode = (uint)AC_StatusCodes_enum.STATUS_SUCCESS;
                    }
                    else
                    {
                        // Example: Vesuvius found devices but the Krakatoa driver returned an
                        // unlisted error, so the whole result is SYSTEM_ERROR even though devices
                        // were counted.
                        statusCode = (uint)AC_StatusCodes_enum.STATUS_SYSTEM_ERROR;
                    }
                }
                catch (Exception e)
                {
                    // An exception escaping the family methods leaves statusCode at SYSTEM_ERROR,
                    // and numDevices keeps the total reached so far.
                    HandleException(e);
                }
            }
            else
            {
                // Simulation reports one device without adding anything to deviceInfoList.
                numDevices = 1;
                statusCode = (uint)AC_StatusCodes_enum.STATUS_SUCCESS;
            }

            // The caller receives the combined status, and the device count comes back through
            // numDevices.
            return statusCode;
        }

        /// <summary>
        /// Maps the return code from the drivers to what application is expecting.
        /// </summary>
        /// <param name="rtnVal"></param>
        /// <returns></returns>
        public string GetStatusCodeString(uint rtnVal)
        {
            // This starting value is overwritten on every path, including the default.
            string returnString = "SUCCESS";
            // Each case compares against an enum member cast to uint, so the caller must pass the
            // enum's numeric value.
            switch (rtnVal)
            {
                case (uint)AC_StatusCodes_enum.STATUS_SUCCESS:
                    returnString = "SUCCESS";
                    break;
                case (uint)AC_StatusCodes_enum.STATUS_NO_READY_BIT:
                    returnString = "Need Characterization";
                    break;
                case (uint)AC_StatusCodes_enum.STATUS_NOT_INITIALIZED:
                    returnString = "Operation not allowed in troubleshooting";
                    break;
                case (uint)AC_StatusCodes_enum.api_not_available_while_hw_present:
                    returnString = "Not available";
                    break;
                case (uint)AC_StatusCodes_enum.NO_CAL:
                    returnString = "No calibration";
                    break;
                case (uint)AC_StatusCodes_enum.STATUS_OUT_OF_MEMORY:
                    returnString = "System out of memory";
                    break;
                case (uint)AC_StatusCodes_enum.api_not_allowed_while_hw_present:
                    returnString = "Not allowed";
                    break;
                case (uint)AC_StatusCodes_enum.bad_filename:
                    returnString = "Invalid file name";
                    break;
                case (uint)AC_StatusCodes_enum.troubleshooting_mode_only:
                    returnString = "Only allowed in troubleshooting";
                    break;
                case (uint)AC_StatusCodes_enum.parameter_out_of_range:
                    returnString = "Parameter out of range";
                    break;
                case (uint)AC_StatusCodes_enum.STATUS_FILE_ERROR:
                    returnString = "Invalid file";
                    break;
                case (uint)AC_StatusCodes_enum.parameter_unavailable_options:
                    returnString = "Bad parameter";
                    break;
                case (uint)AC_StatusCodes_enum.missing_options:
                    returnString = "Options not installed";
                    break;
                case (uint)AC_StatusCodes_enum.internal_error_encountered:
                    returnString = "Internal error encountered";
                    break;
                case (uint)AC_StatusCodes_enum.version_not_compatible:
                    returnString = "Version not compatible with current version";
                    break;
                case (uint)AC_StatusCodes_enum.STATUS_SYSTEM_ERROR:
                    returnString = "Other exceptions";
                    break;
                case (uint)AC_StatusCodes_enum.STATUS_NOT_CONNECTED:
                    returnString = "Session not found";
                    break;
                case (uint)AC_StatusCodes_enum.STATUS_SESSION_IN_USE:
                    returnString = "Device in use";
                    break;
                case (uint)AC_StatusCodes_enum.autocal_characterization_not_present:
                    returnString = "Unable to obtain characterization information during AutoCal";
                    break;
                case (uint)AC_StatusCodes_enum.autocal_module_orientation_unknown:
                    returnString = "Unable to determine AutoCal Module Orientation";
                    break;
                case (uint)AC_StatusCodes_enum.autocal_module_type_unknown:
                    returnString = "Unable to determine AutoCal Module Type";
                    break;
                case (uint)AC_StatusCodes_enum.full_two_port_not_dectected:
                    returnString = "No 12 term cal detected for AutoCal";
                    break;
                case (uint)AC_StatusCodes_enum.unsupported_autocal_operation:
                    returnString = "Unsupported AutoCal operation";
                    break;
                case (uint)AC_StatusCodes_enum.incorrect_sweep_range:
                    returnString = "Incorrect Sweep Range";
                    break;
                case (uint)AC_StatusCodes_enum.bad_characterization_data:
                    returnString = "Bad characterization data";
                    break;
                case (uint)AC_StatusCodes_enum.timedomain_not_allowed_while_in_cw_mode:
                    returnString = "Time Domain is not allowed in the CW mode";
                    break;
                case (uint)AC_StatusCodes_enum.timedomain_not_allowed_while_in_power_mode:
                    returnString = "Time Domain is not allowed in the Power Sweep mode";
                    break;
                case (uint)AC_StatusCodes_enum.timedomain_low_pass_mode_requires_harmonic_sweep:
                    returnString = "Time Domain Low Pass mode requires the system be in the Harmonic Sweep mode";
                    break;
                case (uint)AC_StatusCodes_enum.timedomain_waveguide_or_microstrip_line_not_allowed_in_low_pass_mode:
                    returnString = "WaveGuide or MicroSrip Line type is not allowed in the Time Domain Low Pass mode";
                    break;
                case (uint)AC_StatusCodes_enum.timedomain_group_delay_not_allowed_in_timedomain:
                    returnString = "Group Delay graph type is not allowed in the Time Domain mode";
                    break;
                case (uint)AC_StatusCodes_enum.timedomain_set_graph_unknown_exception_caught:
                    returnString = "Undefined exception caught while setting the Time Domain type";
                    break;
                case (uint)AC_StatusCodes_enum.timedomain_option_not_installed:
                    returnString = "This feature requires Time Domain access. Please install the Time Domain option before trying again.";
                    break;
                case (uint)AC_StatusCodes_enum.timedomain_option_already_installed:
                    returnString = "Time Domain option is already installed on this VNA module!";
                    break;
                case (uint)AC_StatusCodes_enum.incorrect_optionkey_entered:
                    returnString = "Incorrect option key entered!";
                    break;
                case (uint)AC_StatusCodes_enum.timedomain_raw_data_available_only_in_bandpass_or_lowpass:
                    returnString = "Raw gate data is only available when the time domain type is set to BandPass or LowPass";
                    break;
                case (uint)AC_StatusCodes_enum.timedomain_gate_size_out_of_range:
                    returnString = "Gate size exceeds alias free range and errors may result.  Increase the points or reduce the step size to adjust alias free range.";
                    break;
                case (uint)AC_StatusCodes_enum.timedomain_gate_shape_changed_to_wide:
                    returnString = "Gate Shape is changed to Wide.";
                    break;
                case (uint)AC_StatusCodes_enum.timedomain_window_shape_changed_to_rectangular:
                    returnString = "Window shape changed to Rectangular";
                    break;
                case (uint)AC_StatusCodes_enum.timedomain_window_shape_parameter_invalid:
                    returnString = "Time Domain Window Shape input parameter invalid";
                    break;
                case (uint)AC_StatusCodes_enum.timedomain_gate_shape_parameter_invalid:
                    returnString = "Time Domain Gate Shape input parameter invalid";
                    break;
                case (uint)AC_StatusCodes_enum.timedomain_display_unit_parameter_invalid:
                    returnString = "Time Domain Display unit input parameter invalid";
                    break;
                case (uint)AC_StatusCodes_enum.timedomain_trip_defn_parameter_invalid:
                    returnString = "Time Domain Trip Definition input parameter invalid";
                    break;
                case (uint)AC_StatusCodes_enum.timedomain_response_parameter_invalid:
                    returnString = "Time Domain Response input parameter invalid";
                    break;
                case (uint)AC_StatusCodes_enum.timedomain_extrapolation_type_parameter_invalid:
                    returnString = "Time Domain Extrapolation Type input parameter invalid";
                    break;
                case (uint)AC_StatusCodes_enum.timedomain_extrapolation_method_parameter_invalid:
                    returnString = "Time Domain Extrapolation Method input parameter invalid";
                    break;
                case (uint)AC_StatusCodes_enum.timedomain_gate_func_parameter_invalid:
                    returnString = "Time Domain Gate Function input parameter invalid";
                    break;
                case (uint)AC_StatusCodes_enum.timedomain_trace_num_parameter_invalid:
                    returnString = "Time Domain Trace Number input parameter invalid";
                    break;
                case (uint)AC_StatusCodes_enum.timedomain_type_parameter_invalid:
                    returnString = "Time Domain Type input parameter invalid";
                    break;
                case (uint)AC_StatusCodes_enum.timedomain_raw_data_output_array_too_small:
                    returnString = "Time Domain Raw Data output buffer size is too small";
                    break;
                case (uint)AC_StatusCodes_enum.timedomain_set_gate_func_value_off:
                    returnString = "The Gate Function should be set to either On or Display before attempting to fetch raw gate data";
                    break;
                case (uint)AC_StatusCodes_enum.timedomain_time_unavailable:
                    returnString = "Time Domain Time list is not available.";
                    break;
                case (uint)AC_StatusCodes_enum.timedomain_raw_data_unavailable:
                    returnString = "Time Domain Raw Gate data is not ready.";
                    break;
                case (uint)AC_StatusCodes_enum.filename_doesnt_exist:
                    returnString = "The file specified in the parameter to the call does not exist.";
                    break;
                case (uint)AC_StatusCodes_enum.label_is_empty:
                    returnString = "The label for any user defined calkit cannot be blank.";
                    break;
                case (uint)AC_StatusCodes_enum.label_already_exists:
                    returnString = "The label used is already taken.";
                    break;
                case (uint)AC_StatusCodes_enum.firmware_upgrade_required_for_timedomain:
                    returnString = "The Time Domain option cannot be enabled for this version of the firmware. Please upgrade firmware version before trying again.";
                    break;
                case (uint)AC_StatusCodes_enum.invalid_file:
                    returnString = "The input file is invalid";
                    break;
                case (uint)AC_StatusCodes_enum.incorrect_cal_type:
                    returnString = "Incorrect caltype, the calibration must be full two port";
                    break;
                case (uint)AC_StatusCodes_enum.cal_does_not_exist:
                    returnString = "Cal does not exist";
                    break;
                case (uint)AC_StatusCodes_enum.frequencies_must_match_both_files:
                    returnString = "Frequencies must match in both files";
                    break;
                case (uint)AC_StatusCodes_enum.number_of_points_must_match_both_files:
                    returnString = "Number of points must be the same in both files";
                    break;
                case (uint)AC_StatusCodes_enum.cal_ports_must_match_both_files:
                    returnString = "Ports used must be the same in both files";
                    break;
                case (uint)AC_StatusCodes_enum.invalid_file_not_supported_ports:
                    returnString = "File is invalid. Possibly ports used in the file are not supported by the current system";
                    break;
                case (uint)AC_StatusCodes_enum.POWER_METER_COM_PORT_UNABLE_TO_CONNECT:
                    returnString = "Unable to connect with the Power meter. Ensure it is connectioned to the appropriate port and it is already is, power cycle the power meter";
                    break;
                case (uint)AC_StatusCodes_enum.NO_AUTOCAL_MODULE_DETECTED:
                    returnString = "No AutoCal Module detected";
                    break;
                case (uint)AC_StatusCodes_enum.AUTOCAL_OPERATING_FREQ_EXCEEDS_CHARACTERIZATION_BOUNDS:
                    returnString = "AutoCal Operating Frequency range is out of bounds of the characterized frequency range";
                    break;
                case (uint)AC_StatusCodes_enum.VNA_UNSUPPORTED_PRODUCT_ID:
                    returnString = "Unsupported RENROTIX product id";
                    break;
                // Any code not listed, including values from outside the enum, gets this fixed
                // message instead of an exception.
                default:
                    returnString = "Exception not found in list. Invalid exception passed in.";
                    break;
            }

            return returnString;
        }
    }
}
