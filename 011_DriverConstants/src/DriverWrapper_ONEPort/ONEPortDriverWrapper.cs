/*
 * Presents a connection-based hardware library under the WD_Driver_* names and WD_Driver_RetType
 * codes that the other wrappers use. Register and UnRegister map to ConnectToONEPort and
 * DisconnectFromONEPort. GetDeviceInfo opens its own connection, reads identifiers straight into
 * the out struct and disconnects again.
 */
using System;
using DriverWrapper_ONEPort;
using ONEPortHWLib;

namespace DriverWrapper_ONEPort
{
    public static class ONEPortDriverWrapper
    {
		public static DriverConstants.WD_Driver_RetType WD_Driver_EnumerateDevices (out int NumDevices)
		{
			int NumDev = 0;
			DriverConstants.WD_Driver_RetType _rect = DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK;

			HWLib _HWLib = HWLib.Instance;

			// A successful enumeration reports exactly one device whatever count the library
			// returned, so a library count of 3 still yields NumDevices = 1.
			bool status = _HWLib.EnumerateDevices (ref NumDev);

			if (!status)
			{
				NumDevices = 0;
				_rect = DriverConstants.WD_Driver_RetType.WD_DRIVER_FOUND_NO_CARDS;
			}
			else NumDevices = 1;

			return _rect;
		}

		public static DriverConstants.WD_Driver_RetType WD_Driver_UnRegisterDevice (uint idx)
		{
			DriverConstants.WD_Driver_RetType _rect = DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK;

			HWLib _HWLib = HWLib.Instance;

			bool status = _HWLib.DisconnectFromONEPort();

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

			bool status = _HWLib.ConnectToONEPort();
			if (!status)
			{
				_rect = DriverConstants.WD_Driver_RetType.WD_DRIVER_NOT_REG_CARD;
			}

			return _rect;
		}

		public static DriverConstants.WD_Driver_RetType WD_Driver_GetDeviceInfo  (uint idx, out DriverConstants.WD_Driver_Device_Info DeviceInfo)
		{
			DriverConstants.WD_Driver_RetType _rect;
			_rect = DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK;

			// All fields are set first because the out struct must be fully assigned before
			// return, and dwUniqueId and dwSerialNumber must hold a value before they can be
			// passed by ref below.
			DeviceInfo.dwUniqueId = 0x0B000000; 
			DeviceInfo.dwSerialNumber = 12345678; 
			DeviceInfo.dwGeographicalAddr = 0; 
			DeviceInfo.dwVendorId = 0; 
			DeviceInfo.dwSubsystemVendorId = 0; 
			DeviceInfo.dwDeviceId = 0xB414; 
			DeviceInfo.dwSubsystemDeviceId	= 0; 
			// Unlike the KittyHawk wrapper, dw_PciVer defaults to 0 here and becomes 1 only when
			// the library's GetDeviceInfo call returns true.
			DeviceInfo.dw_PciVer = 0; 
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
				HWLib _HWLib = HWLib.Instance;

				//before doign anything with this driver, make sure we are connected to it
				if (_HWLib.ConnectToONEPort())
				{
					// The library writes the identifiers into the struct fields through ref; if
					// connecting fails, the method still returns STATUS_OK with the defaults and
					// dw_PciVer at 0.
					if (_HWLib.GetDeviceInfo(ref DeviceInfo.dwUniqueId, ref DeviceInfo.dwSerialNumber))
					{
						DeviceInfo.dw_PciVer = 1;
					}

					_HWLib.DisconnectFromONEPort();					
				}
			}
			catch (Exception)
			{
				//set the rtnvalue to error
				_rect = DriverConstants.WD_Driver_RetType.WD_DRIVER_GET_DEV_INFO_ERR;
			}

			return _rect;
		}
    }
}
