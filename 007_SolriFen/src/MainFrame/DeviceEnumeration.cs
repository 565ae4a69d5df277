/*
 * Queries the PCI drivers board by board until they fail or the caller's count is reached, builds
 * one PAL.DeviceInfo per board, and shows them in a fixed dialog with only an OK button.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using DriverConstants;
using DriverWrapper_KittyHawk;
using DriverWrapper_Krakatoa;
using DriverWrapper_ONEPort;
using DriverWrapper_Vesuvius;

namespace SolriFen.MainFrame
{
    /// <summary>
    /// Lists the instrument boards the drivers report, in the order MainForm counts them:
    /// Vesuvius boards, then Krakatoa boards, and ONEPort or else KittyHawk boards only when
    /// neither of the first two has any. Entry i of the list is GetDeviceSelected(i); its Index is
    /// the board's index within its own driver. With more than one board the dialog lets the user
    /// pick one; DeviceSelected is the picked entry (the first when nothing else is picked).
    /// </summary>
    public class DeviceEnumeration : Form
    {
        /// <summary>
        /// The order here is the order of the list box lines, so list position i, DeviceSelected
        /// and GetDeviceSelected(i) all refer to the same board.
        /// </summary>
        private readonly List<IDeviceInfo> devices = new List<IDeviceInfo>();
        private readonly ListBox deviceList = new ListBox();
        /// <summary>
        /// Caps the total across all drivers. Every loop stops once devices.Count reaches it, so a
        /// later driver only fills the room left, and with 0 no driver is queried.
        /// </summary>
        private readonly int numDevices;

        public DeviceEnumeration(int numPCIDevices)
        {
            numDevices = numPCIDevices;
            AddVesuviusDevices();
            // Runs whenever Vesuvius left room. Example: numPCIDevices 3 and two Vesuvius boards,
            // so Krakatoa index 0 is asked for one more.
            AddDriverDevices(KrakatoaDriverWrapper.WD_Driver_GetDeviceInfo);
            if (devices.Count == 0)
                AddDriverDevices(ONEPortDriverWrapper.WD_Driver_GetDeviceInfo);
            if (devices.Count == 0)
                AddDriverDevices(KittyHawkDriverWrapper.WD_Driver_GetDeviceInfo);

            Text = "Select Instrument";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = false;
            // There is no Cancel button and no control box, so OK is the only button that closes
            // the dialog.
            ControlBox = false;
            ClientSize = new Size(360, 170);
            foreach (IDeviceInfo info in devices)
                deviceList.Items.Add(string.Format("Device {0}: ID {1}, S/N {2}, slot {3}",
                    deviceList.Items.Count, info.DeviceId, info.SerialNumber, info.GeographicalAddress));
            // With no boards nothing is selected; DeviceSelected then still returns 0, and
            // GetDeviceSelected(0) throws ArgumentOutOfRangeException on the empty list.
            if (deviceList.Items.Count > 0)
                deviceList.SelectedIndex = 0;
            deviceList.SetBounds(10, 10, 340, 110);
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            ok.SetBounds(275, 132, 75, 26);
            Controls.AddRange(new Control[] { deviceList, ok });
            AcceptButton = ok;
        }

        /// <summary>
        /// Number of boards whose details the drivers returned.
        /// </summary>
        public int NumAvailableDevice
        {
            get { return devices.Count; }
        }

        /// <summary>
        /// The list entry the user picked.
        /// </summary>
        public int DeviceSelected
        {
            // SelectedIndex is -1 when nothing is selected, and that is mapped to the first entry.
            get { return deviceList.SelectedIndex < 0 ? 0 : deviceList.SelectedIndex; }
        }

        /// <summary>
        /// The details of list entry i.
        /// </summary>
        public IDeviceInfo GetDeviceSelected(uint i)
        {
            // The uint is cast to int; any i at or past NumAvailableDevice throws
            // ArgumentOutOfRangeException.
            return devices[(int)i];
        }

        private void AddVesuviusDevices()
        {
            VesuviusDriverWrapper.WD_Vesuvius_Device_Info d;
            // i is the driver's own board index and grows independently of devices.Count; the loop
            // ends at the first non-OK status or when the cap is reached.
            for (uint i = 0; devices.Count < numDevices; i++)
            {
                if (VesuviusDriverWrapper.WD_Vesuvius_GetDeviceInfo(i, out d) != WD_Vesuvius_RetType.WD_VESUVIUS_STATUS_OK)
                    break;
                // The Vesuvius record has no second serial number, so SerialNumberMolly is 0 for
                // these boards.
                IDeviceInfo info = NewDevice(i, d.dwUniqueId, d.dwSerialNumber, 0, d.dwGeographicalAddr, d.dwDeviceId);
                info.VendorId = d.dwVendorId;
                info.SubSystemVendorId = d.dwSubsystemVendorId;
                info.SubSystemDeviceId = d.dwSubsystemDeviceId;
                info.PciVer = d.dw_PciVer;
                info.BusNum = d.dwBus;
                info.Slot = d.dwSlot;
                info.Function = d.dwFunction;
                info.MSiId = d.dwMsiID;
                info.FirmwareRev = d.dwFirmwareRev;
                info.FirmwareOldestCompatibleRev = d.dwOldestCompatibleFwRev;
                info.FPGARev = d.dwFPGARev;
                info.FPGAOldestCompatibleRev = d.dwOldestCompatibleFpgaRev;
                info.HardwareRev = d.dwHardwareRev;
                info.HardwareOldestCompatibleRev = d.dwOldestCompatibleHwRev;
                info.HardwareCalRev = d.dwCalRev;
                info.HardwareCalOldestCompatibleRev = d.dwOldestCompatibleCalRev;
                devices.Add(info);
            }
        }

        /// <summary>
        /// Matches the GetDeviceInfo methods of Krakatoa, ONEPort and KittyHawk, which share
        /// WD_Driver_Device_Info and WD_Driver_RetType, so one loop serves all three.
        /// </summary>
        private delegate WD_Driver_RetType GetDeviceInfoCall(uint idx, out WD_Driver_Device_Info info);

        private void AddDriverDevices(GetDeviceInfoCall getDeviceInfo)
        {
            WD_Driver_Device_Info d;
            for (uint i = 0; devices.Count < numDevices; i++)
            {
                if (getDeviceInfo(i, out d) != WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                    break;
                IDeviceInfo info = NewDevice(i, d.dwUniqueId, d.dwSerialNumber, d.dwSerialNumberMolly, d.dwGeographicalAddr, d.dwDeviceId);
                info.VendorId = d.dwVendorId;
                info.SubSystemVendorId = d.dwSubsystemVendorId;
                info.SubSystemDeviceId = d.dwSubsystemDeviceId;
                info.PciVer = d.dw_PciVer;
                info.BusNum = d.dwBus;
                info.Slot = d.dwSlot;
                info.Function = d.dwFunction;
                info.MSiId = d.dwMsiID;
                info.FirmwareRev = d.dwFirmwareRev;
                info.FirmwareOldestCompatibleRev = d.dwOldestCompatibleFwRev;
                info.FPGARev = d.dwFPGARev;
                info.FPGAOldestCompatibleRev = d.dwOldestCompatibleFpgaRev;
                info.HardwareRev = d.dwHardwareRev;
                info.HardwareOldestCompatibleRev = d.dwOldestCompatibleHwRev;
                info.HardwareCalRev = d.dwCalRev;
                info.HardwareCalOldestCompatibleRev = d.dwOldestCompatibleCalRev;
                devices.Add(info);
            }
        }

        private static IDeviceInfo NewDevice(uint index, uint uniqueId, uint serialNumber, uint serialNumberMolly, uint slot, uint deviceId)
        {
            // The geographical address arrives in the parameter named slot, while the PCI slot
            // goes separately into info.Slot. Every board is marked Useable here.
            IDeviceInfo info = new PAL.DeviceInfo();
            info.Index = index;
            info.UniqueId = uniqueId;
            info.SerialNumber = serialNumber;
            info.SerialNumberMolly = serialNumberMolly;
            info.GeographicalAddress = slot;
            info.DeviceId = deviceId;
            info.Useable = true;
            return info;
        }
    }
}
