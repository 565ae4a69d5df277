using System;

namespace AC_MiddleTierPublic
{
	/// <summary>
	/// IPCIDeviceInformation  of PCIDeviceInformation.h
	/// object should be get from NetworkNode<PCIDeviceInformation>
	///PCIe information read from BAR and EEPROM
	/// </summary>
	public interface IDeviceInfo
	{
		#region public Property

		/// <summary>
		/// Index in to PCIe device Array(PCIeDeviceArray::pciDeviceArrayPtr)
		/// </summary>
		uint Index  { get ; set ; }
		/// <summary>
		/// Firmware Generated Unique ID
		/// </summary>
		uint UniqueId  { get ; set ; }
		/// <summary>
		/// EEPROM Serial Number
		/// </summary>
		uint SerialNumber  { get ; set ; }
		/// <summary>
		/// New Serial Number
		/// </summary>
		uint SerialNumberMolly  { get ; set ; }
		/// <summary>
		/// Physical Slot Number
		/// </summary>
		uint GeographicalAddress  { get ; set ; }

		/// <summary>
		/// Device Vendor Id 
		/// </summary>
		uint VendorId  { get ; set ; }
		/// <summary>
		/// Subsystem Vendor ID
		/// </summary>
		uint SubSystemVendorId  { get ; set ; }

		/// <summary>
		/// Device Device Id Number
		/// 0x3002 for BUC Based system
		/// 0x3300 for PCS Based system
		/// </summary>
		uint DeviceId  { get ; set ; }
		/// <summary>
		/// Subsystem Device Id
		/// </summary>
		uint SubSystemDeviceId  { get ; set ; }
		/// <summary>
		/// PCI Device Revision
		/// PCIe 1.0 = 0 , PCIe 2.0 = 1 must be PCIe 2.0
		/// </summary>
		uint PciVer  { get ; set ; }
		/// <summary>
		/// Value of Bus Number read from PCIe config
		/// </summary>
		uint BusNum  { get ; set ; }
		/// <summary>
		/// Slot Number read from PCIe config
		/// </summary>
		uint Slot  { get ; set ; }
		/// <summary>
		/// Function read from PCIe config (should be zero)
		/// </summary>
		uint Function  { get ; set ; }
		/// <summary>
		/// PCie Message signaled interrupt calculated assignment 
		/// </summary>
		uint MSiId  { get ; set ; }

		/// <summary>
		/// Physical address of PCI device mapped into PCI space
		/// </summary>
		uint [] PciBarAddr  { get ; set ; }
		/// <summary>
		/// Size in bytes of the PCI BARs
		/// </summary>
		uint [] PciBarSize  { get ; set ; }

		/// <summary>
		/// Link speed and lane width reported by the PCIe capability; the Max values are what the
		/// device supports, the others what was negotiated.
		/// </summary>
		uint MaxTransferRate  { get ; set ; }
		uint TransferRate  { get ; set ; }
		uint MaxLinkWidth  { get ; set ; }
		uint LinkWidth  { get ; set ; }
		
		/// <summary>
		/// PC firmware revision, paired with the oldest revision it stays compatible with.
		/// </summary>
		uint PCFirmwareRev  { get ; set ; }
		uint PCIFirmwareOldestCompatibleRev  { get ; set ; }

		/// <summary>
		/// Each revision below has a matching oldest compatible revision, so a check can compare
		/// one against the other.
		/// </summary>
		uint FirmwareRev  { get ; set ; }
		uint FirmwareOldestCompatibleRev  { get ; set ; }
		uint FPGARev  { get ; set ; }
		uint FPGAOldestCompatibleRev  { get ; set ; }
		uint HardwareRev  { get ; set ; }
		uint HardwareOldestCompatibleRev  { get ; set ; }
		uint HardwareCalRev  { get ; set ; }
		uint HardwareCalOldestCompatibleRev  { get ; set ; }

		/// <summary>
		/// Is the Device Present and working
		/// </summary>
		bool Useable  { get ; set ; }

		#endregion
	}
}
