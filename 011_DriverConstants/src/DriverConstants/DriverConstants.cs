using System;
using System.Runtime.InteropServices;

namespace DriverConstants
{
	/// <summary>
	/// Sets the fixed length of the two base-address arrays in the device-information record, so
	/// changing it changes the marshalled layout.
	/// </summary>
	public enum MaxBaseAddresses : int
	{
		kMaxBaseAddreses = 6
	};

	/// <summary>
	/// WD_Driver_XXX_Info structure.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct WD_Driver_Device_Info
	{
		/// <summary>
		/// Layout is sequential with 4-byte packing and every field is a uint, so field order and
		/// count must match the native record exactly.
		/// </summary>
		public uint dwUniqueId;					// Serial Number and contains the Index
		public uint dwSerialNumber;				// Manufacturers Serial Number and Version Number

		public uint dwGeographicalAddr;			// Geographical address
		public uint dwVendorId;					// Vendor ID
		public uint dwSubsystemVendorId;		// Subsystem Vendor ID
		public uint dwDeviceId;					// Device (card) ID
		public uint dwSubsystemDeviceId;		// Subsystem ID
		public uint dw_PciVer;					// PCI version

		public uint dwBus;						// PCIe bus no
		public uint dwSlot;						// PCIe device no
		public uint dwFunction;					// PCIe function no
		public uint dwMsiID;

		/// <summary>
		/// Marshalled inline as exactly six uints; an array of any other length fails when the
		/// record crosses the native boundary.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)MaxBaseAddresses.kMaxBaseAddreses)]
		public uint[] dwPciBarAddr;				// Base Address Registers
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)MaxBaseAddresses.kMaxBaseAddreses)]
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

		public uint dwSerialNumberMolly;
	};

	/// <summary>
	/// WD_Driver_XXX_Request_Mode
	/// </summary>
	public enum WD_Driver_Request_Mode : int
	{
		REQUEST_REGISTER_RAM = 254,		// use for RAM
		REQUEST_ISR_MESSAGE = 253,		// use for ISR_POLLING or ISR_EVENT
		REQUEST_OTHER = 252				// use mail type of I/O
	}

	/// <summary>
	/// WD_Driver_XXX function return constants.
	/// </summary>
	public enum WD_Driver_RetType : int
	{
		/// <summary>
		/// Values count up from zero in declaration order, so inserting a member shifts every later
		/// code the native driver returns.
		/// </summary>
		WD_DRIVER_STATUS_OK = 0,							// NO ERROR occur - OK
		WD_DRIVER_NO_WD_HANDLE,								// No WD Handle...
		WD_DRIVER_NO_LICENSE,								// No License...
		WD_DRIVER_VERSION_ERR,								// WD Version Ubdate...
		WD_DRIVER_SCAN_CARDS_ERR,							// Scan card ERROR
		WD_DRIVER_FOUND_NO_CARDS,							// Found 0 card
		WD_DRIVER_NOT_ALLOCATE_MEM,							// Not allocate memory
		WD_DRIVER_NOT_REG_CARD,								// Card not Register yet
		WD_DRIVER_NOT_DETECT_CARD_ITEMS,					// Write or Read error
		WD_DRIVER_GET_DEV_INFO_ERR,							// get information ERROR
		WD_DRIVER_ACCESS_INTERRUPT_ERR,						// sub interrup accessed
		WD_DRIVER_READ_ERR,									// can't READ
		WD_DRIVER_WRITE_ERR,								// can't WRITE
		WD_DRIVER_CARD_ALREADY_REGISTER,					// card was registered
		WD_DRIVER_DEVICE_DRIVER_DISABLE,					// device driver not been started (PCIe only)
		WD_DRIVER_NULL_FUNCTION_POINTER,					// function pointer is null
		/// <summary>
		/// Pinned at 200 explicitly, so it stays put when members are added above it.
		/// </summary>
		WD_DRIVER_STOP_MSG_RET_NUMBER = 200
	};
}
