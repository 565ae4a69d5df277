/*
 * Exposes a hardware library through the same WD_Driver_* names, signatures and WD_Driver_RetType
 * codes that KrakatoaDriverWrapper imports from the native driver. Each method fetches
 * HWLib.Instance, makes one or a few library calls and turns a false result into a fixed error
 * code. Register maps to DownloadUSBFirmware, UnRegister to UnloadUSBFirmware, and GetDeviceInfo
 * runs its own download, config read and unload.
 */
using System;
using KittyHawkHWLib;

namespace DriverWrapper_KittyHawk
{
	public static class KittyHawkDriverWrapper
	{
		public static DriverConstants.WD_Driver_RetType WD_Driver_EnumerateDevices (out int NumDevices)
		{
			int NumDev = 0;
			DriverConstants.WD_Driver_RetType _rect = DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK;

			HWLib _HWLib = HWLib.Instance;

			// On success the library's count passes through unchanged, so a reported 0 still
			// returns STATUS_OK; a false result is reported as FOUND_NO_CARDS with a count of 0.
			bool status = _HWLib.EnumerateDevices (ref NumDev);

			if (!status)
			{
				NumDevices = 0;
				_rect = DriverConstants.WD_Driver_RetType.WD_DRIVER_FOUND_NO_CARDS;
			}
			else NumDevices = NumDev;

			return _rect;
		}

		public static DriverConstants.WD_Driver_RetType WD_Driver_UnRegisterDevice (uint idx)
		{
			DriverConstants.WD_Driver_RetType _rect = DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK;

			HWLib _HWLib = HWLib.Instance;

			bool status = _HWLib.UnloadUSBFirmware (idx);

			if (!status)
			{
				_rect = DriverConstants.WD_Driver_RetType.WD_DRIVER_GET_DEV_INFO_ERR;
			}

			return _rect;
		}

		public static DriverConstants.WD_Driver_RetType WD_Driver_RegisterDevice (uint idx)
		{
			DriverConstants.WD_Driver_RetType _rect = DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK;
			HWLib _HWLib = HWLib.Instance;

			bool status = _HWLib.DownloadUSBFirmware (idx);

			if (!status)
			{
				_rect = DriverConstants.WD_Driver_RetType.WD_DRIVER_NOT_REG_CARD;
			}

			return _rect;
		}

		public static DriverConstants.WD_Driver_RetType WD_Driver_GetDeviceInfo (uint idx, out DriverConstants.WD_Driver_Device_Info DeviceInfo)
		{
			DriverConstants.WD_Driver_RetType _rect;
			_rect = DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK;

			HWLib _HWLib = HWLib.Instance;

			// Every field is assigned before the try block because C# requires an out struct to be
			// fully assigned before any return, including the one after the catch; the BAR arrays
			// stay null, so callers must not index them.
			DeviceInfo.dwUniqueId = 0x0B000000; 
			DeviceInfo.dwSerialNumber = 12345678; 
			DeviceInfo.dwGeographicalAddr = 0; 
			DeviceInfo.dwVendorId = 0; 
			DeviceInfo.dwSubsystemVendorId = 0; 
			DeviceInfo.dwDeviceId = 0xB4DC; 
			DeviceInfo.dwSubsystemDeviceId	= 0; 
			DeviceInfo.dw_PciVer = 0x1; 
			DeviceInfo.dwBus = 0; 
			DeviceInfo.dwSlot = 0; 
			DeviceInfo.dwFunction = 0; 
			DeviceInfo.dwMsiID = 0; 
			DeviceInfo.dwPciBarAddr = null; 
			DeviceInfo.dwPciBarSize = null; 
			DeviceInfo.dwMaxTransferRate = 0; 
			DeviceInfo.dwTransferRate = 0; 
			DeviceInfo.dwMaxLinkWidth = 0; 
			DeviceInfo.dwLinkWidth = 0; 
			DeviceInfo.dwFirmwareRev = 0; 
			DeviceInfo.dwOldestCompatibleFwRev = 0; 
			DeviceInfo.dwFPGARev = 0;  
			DeviceInfo.dwOldestCompatibleFpgaRev = 0;  
			DeviceInfo.dwHardwareRev = 0; 
			DeviceInfo.dwOldestCompatibleHwRev = 0; 
			DeviceInfo.dwCalRev = 0; 
			DeviceInfo.dwOldestCompatibleCalRev = 0;  
			DeviceInfo.dwSerialNumberMolly = 0; 

			try
			{
				// Only the two serial fields come from the device; dw_PciVer keeps its default of
				// 1 after a successful download and drops to 0 otherwise, so a caller can tell the
				// two cases apart when the status is OK.
				if (_HWLib.DownloadUSBFirmware (idx))
				{
					var info = _HWLib.ReadConfigInfo ();
					DeviceInfo.dwUniqueId = info.ExternalSerialNumber; 
					DeviceInfo.dwSerialNumber = info.SerialNumber; 
					_HWLib.UnloadUSBFirmware (idx);
				}
				else
				{
					DeviceInfo.dw_PciVer = 0;
				}
			}
			catch (Exception)
			{
				_rect = DriverConstants.WD_Driver_RetType.WD_DRIVER_GET_DEV_INFO_ERR;
			}

			return _rect;
		}
	}
}
