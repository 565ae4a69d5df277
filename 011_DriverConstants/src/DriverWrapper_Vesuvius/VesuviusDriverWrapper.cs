using System;

namespace DriverWrapper_Vesuvius
{
    using System.Runtime.InteropServices;

	/// <summary>
	/// WD_Vesuvius_XXX function return constants.
	/// </summary>
	public enum WD_Vesuvius_RetType
	{
		/// <summary>
		/// Counts up from zero in the same order as the shared return codes, so the two sets keep
		/// matching numbers only while both keep this order.
		/// </summary>
		WD_VESUVIUS_STATUS_OK = 0,							// NO ERROR occur - OK
		WD_VESUVIUS_NO_WD_HANDLE,							// No WD Handle...
		WD_VESUVIUS_NO_LICENSE,								// No License...
		WD_VESUVIUS_VERSION_ERR,							// WD Version Ubdate...
		WD_VESUVIUS_SCAN_CARDS_ERR,							// Scan card ERROR
		WD_VESUVIUS_FOUND_NO_CARDS,							// Found 0 card
		WD_VESUVIUS_NOT_ALLOCATE_MEM,						// Not allocate memory
		WD_VESUVIUS_NOT_REG_CARD,							// Card not Register yet
		WD_VESUVIUS_NOT_DETECT_CARD_ITEMS,					// Write or Read error
		WD_VESUVIUS_GET_DEV_INFO_ERR,						// get information ERROR
		WD_VESUVIUS_ACCESS_INTERRUPT_ERR,					// sub interrup accessed
		WD_VESUVIUS_READ_ERR,								// can't READ
		WD_VESUVIUS_WRITE_ERR,								// can't WRITE **
		WD_VESUVIUS_CARD_ALREADY_REGISTER,					// card was registered
		WD_VESUVIUS_DEVICE_DRIVER_DISABLE,					// device driver not been started (PCIe only) 
		/// <summary>
		/// Pinned at 200 so added members do not move it.
		/// </summary>
		VESUVIUS_STOP_MSG_RET_NUMBER = 200
	};

	/// <summary>
	/// WD_Vesuvius_XXX_Request_Mode
	/// </summary>
	public enum WD_Vesuvius_Request_Mode
	{
		/// <summary>
		/// Same numbers as the shared request modes; the native side receives only the integer
		/// value.
		/// </summary>
		REQUEST_REGISTER_RAM = 254,		// use for RAM
		REQUEST_ISR_MESSAGE = 253,		// use for ISR_POLLING or ISR_EVENT
		REQUEST_OTHER = 252				// use mail type of I/O
	}

	public static class VesuviusDriverWrapper
	{
		/// <summary>
		/// Fixes the length of both base-address arrays and thus the marshalled size of the record.
		/// </summary>
		public const int kMaxBaseAddreses = 6;

		/// <summary>
		/// WD_Vesuvius_XXX_Info structure.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 4)]
		public struct WD_Vesuvius_Device_Info
		{
			public uint dwUniqueId;					// Serial Number and contains the Index
			public uint dwSerialNumber;				// Manufacturers Serial Number and Version Number

			public uint dwGeographicalAddr;			// Geographical address, each 
			public uint dwVendorId;					// Vendor ID  
			public uint dwSubsystemVendorId;		// Subsystem Vendor ID  
			public uint dwDeviceId;					// Device (card) ID  
			public uint dwSubsystemDeviceId;		// Subsystem ID      
			public uint dw_PciVer;					// PCI version

			public uint dwBus;						// PCIe bus no
			public uint dwSlot;						// PCIe device no
			public uint dwFunction;					// PCIe function no
			public uint dwMsiID;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = kMaxBaseAddreses)]
			public uint[] dwPciBarAddr;				// Base Address Registers
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = kMaxBaseAddreses)]
			public uint[] dwPciBarSize;			

			public uint dwMaxTransferRate;
			public uint dwTransferRate;
			public uint dwMaxLinkWidth;
			public uint dwLinkWidth;

			public uint dwFirmwareRev;
			public uint dwOldestCompatibleFwRev;

			public uint dwFPGARev;
			public uint dwOldestCompatibleFpgaRev;

			public uint dwHardwareRev;
			public uint dwOldestCompatibleHwRev;

			public uint dwCalRev;
			public uint dwOldestCompatibleCalRev;
		};

		/// <summary>
		/// Stdcall as the native side expects; keep the delegate referenced while the driver may
		/// call it.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.StdCall)]
		public delegate void HandleDataCallback (uint devIdx);

		#region VesuviusDriver Imports
		[DllImport ("MollyOld_DLL_Driver.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern WD_Vesuvius_RetType WD_Vesuvius_EnumerateDevices
		(
			out int NumDevices
		);

		[DllImport ("MollyOld_DLL_Driver.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern WD_Vesuvius_RetType WD_Vesuvius_UnRegisterDevice
		(
			UInt32 idx
		);

		[DllImport ("MollyOld_DLL_Driver.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern WD_Vesuvius_RetType WD_Vesuvius_RegisterDevice
		(
			uint idx
		);

		[DllImport ("MollyOld_DLL_Driver.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern WD_Vesuvius_RetType WD_Vesuvius_GetDeviceInfo
		(
			uint idx,
			out WD_Vesuvius_Device_Info DeviceInfo
		);

		[DllImport ("MollyOld_DLL_Driver.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern WD_Vesuvius_RetType WD_Vesuvius_Write_Byte
		(
			uint idx, WD_Vesuvius_Request_Mode requestMode, uint addr, ref byte data
		);

		[DllImport ("MollyOld_DLL_Driver.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern WD_Vesuvius_RetType WD_Vesuvius_Read_Byte
		(
			uint idx, WD_Vesuvius_Request_Mode requestMode, uint addr, ref byte data
		);

		[DllImport ("MollyOld_DLL_Driver.dll", CallingConvention = CallingConvention.Winapi)]
		private static extern unsafe WD_Vesuvius_RetType WD_Vesuvius_Get_Data
		(
			uint idx, byte* data, ref int numBytes, uint isMeasuredData
		);
		/// <summary>
		/// Pins the array from offset onward for the native call; an out-of-range offset throws
		/// before the call.
		/// </summary>
		public static unsafe WD_Vesuvius_RetType WD_Vesuvius_Get_Data
		(
			uint idx, byte[] data, int offset, ref int numBytes, uint isMeasuredData
		)
		{
			fixed (byte* localdataP = &data[offset])
			{
				return WD_Vesuvius_Get_Data (idx, localdataP, ref numBytes, isMeasuredData);
			}
		}

		[DllImport ("MollyOld_DLL_Driver.dll", CallingConvention = CallingConvention.Winapi)]
		private static extern unsafe WD_Vesuvius_RetType WD_Vesuvius_Send_Data
		(
			uint idx, byte* data, uint numBytes
		);
		/// <summary>
		/// Pins the array from offset onward while the native side reads numBytes bytes; offset
		/// plus numBytes must stay within the array.
		/// </summary>
		public static unsafe WD_Vesuvius_RetType WD_Vesuvius_Send_Data
		(
			uint idx, byte[] data, int offset, uint numBytes
		)
		{
			fixed (byte* localdataP = &data[offset])
			{
				return WD_Vesuvius_Send_Data (idx, localdataP, numBytes);
			}
		}

		[DllImport ("MollyOld_DLL_Driver.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern WD_Vesuvius_RetType WD_Vesuvius_FinishEnumerateDevices ();

		[DllImport ("MollyOld_DLL_Driver.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern WD_Vesuvius_RetType WD_Vesuvius_Set_IRQ_CallBack
		(
			uint idx, HandleDataCallback handler
		);

		[DllImport ("MollyOld_DLL_Driver.dll", CallingConvention = CallingConvention.Winapi)]
		public static extern float WD_Vesuvius_Device_Driver_Version ();
		#endregion VesuviusDriver Imports


	}
}
