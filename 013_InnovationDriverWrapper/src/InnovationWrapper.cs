#define WIN32


#if WIN32  

using System;
using System.Collections.Generic;

namespace InnovationDriverWrapper
{
      // <summary>  
      // Public structures   
      // </summary>  
    public static class InnovationWrapper
    {
        public const String SoftwareVersion = "5.0.0.0";

        public enum WD_ERROR_CODES : UInt32
        {
            WD_STATUS_SUCCESS = 0x0,
            WD_STATUS_INVALID_WD_HANDLE = 0xffffffff,
            WD_WINDRIVER_STATUS_ERROR = 0x20000000,
            WD_INVALID_HANDLE = 0x20000001,
            WD_INVALID_PIPE_NUMBER = 0x20000002,
            WD_READ_WRITE_CONFLICT = 0x20000003,
            WD_ZERO_PACKET_SIZE = 0x20000004,
            WD_INSUFFICIENT_RESOURCES = 0x20000005,
            WD_UNKNOWN_PIPE_TYPE = 0x20000006,
            WD_SYSTEM_INTERNAL_ERROR = 0x20000007,
            WD_DATA_MISMATCH = 0x20000008,
            WD_NO_LICENSE = 0x20000009,
            WD_NOT_IMPLEMENTED = 0x2000000a,
            WD_KERPLUG_FAILURE = 0x2000000b,
            WD_FAILED_ENABLING_INTERRUPT = 0x2000000c,
            WD_INTERRUPT_NOT_ENABLED = 0x2000000d,
            WD_RESOURCE_OVERLAP = 0x2000000e,
            WD_DEVICE_NOT_FOUND = 0x2000000f,
            WD_WRONG_UNIQUE_ID = 0x20000010,
            WD_OPERATION_ALREADY_DONE = 0x20000011,
            WD_USB_DESCRIPTOR_ERROR = 0x20000012,
            WD_SET_CONFIGURATION_FAILED = 0x20000013,
            WD_CANT_OBTAIN_PDO = 0x20000014,
            WD_TIME_OUT_EXPIRED = 0x20000015,
            WD_IRP_CANCELED = 0x20000016,
            WD_FAILED_USER_MAPPING = 0x20000017,
            WD_FAILED_KERNEL_MAPPING = 0x20000018,
            WD_NO_RESOURCES_ON_DEVICE = 0x20000019,
            WD_NO_EVENTS = 0x2000001a,
            WD_INVALID_PARAMETER = 0x2000001b,
            WD_INCORRECT_VERSION = 0x2000001c,
            WD_TRY_AGAIN = 0x2000001d,
            WD_WINDRIVER_NOT_FOUND = 0x2000001e,
            WD_INVALID_IOCTL = 0x2000001f,
            WD_OPERATION_FAILED = 0x20000020,
            WD_INVALID_32BIT_APP = 0x20000021,
            WD_TOO_MANY_HANDLES = 0x20000022,
            WD_NO_DEVICE_OBJECT =  0x20000023,
            WD_INNOVATION_DMA_RD_MISMATCH
        }

        public enum WD_INTERRUPT_WAIT_RESULT : uint
        {
            INTERRUPT_RECEIVED = 0,
            INTERRUPT_STOPPED = 1,
            INTERRUPT_INTERRUPTED = 2
        }

        public delegate void CallbackHandler();

        // <summary>  
        // Installed clock chip  
        // </summary>
        public enum CHIP_CLOCK : byte {CDCM7005 = 0, LMK04806};

        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
        public struct INNODRIVER_DEVICE_INFO
        {
            public UInt32 dwUniqueId;               // unique ID 
            public UInt32 dwSerialNumber;           // device serial number - Unsupported. To obtain the serial number use DMAAsynchronousReadDeviceID.
            public UInt32 dwGeographicalAddr;       // device geographical address.
            public UInt32 dwVendorId;
            public UInt32 dwSubsystemVendorId;
            public UInt32 dwDeviceId;
            public UInt32 dwSubsystemDeviceId;
            public UInt32 dw_PciVer;                // PCI version
            public UInt32 dwBus;                    // Bus number
            public UInt32 dwSlot;                   // Slot number
            public UInt32 dwFunction;               // Function number

            public UInt32 dwMsiID;

            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = InnovationWrapper.kMaxBaseAddreses)]
            public UInt32[] dwPciBarAddr;    		 // PCI Base Address Regs - translated
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = InnovationWrapper.kMaxBaseAddreses)]
            public UInt32[] dwPciBarSize;            // PCI Base Address Regs - translated  
             
            public UInt32 dwMaxTransferRate;          // PCIe Card Link Speed
            public UInt32 dwTransferRate;             // PCle Slot Link Speed
            public UInt32 dwMaxLinkWidth;             // PCle Card Link Width
            public UInt32 dwLinkWidth;                // PCle Slot Link Width

            public UInt32 dwFirmwareRev;
            public UInt32 dwOldestCompatibleFwRev;
            public UInt32 dwFPGARev;
            public UInt32 dwOldestCompatibleFpgaRev;
            public UInt32 dwHardwareRev;
            public UInt32 dwOldestCompatibleHwRev;
            public UInt32 dwCalRev;
            public UInt32 dwOldestCompatibleCalRev;
        }

        public enum MEM_MODULE : byte { MEM_2_GB = 2, MEM_8_GB = 8, MEM_MODULE_1024MB = 1, MEM_MODULE_2048MB = MEM_2_GB, MEM_32DDR2 = 9, MEM_32DDR2_SLSD, MEM_Module_4x2x052 };

        // <summary>  
        // Interrupt result info structure.  
        // </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 7 * sizeof(UInt32))]
        public struct INNODRIVER_INT_RESULT
        {
            [System.Runtime.InteropServices.FieldOffset(0 * 4)] public UInt32 dwCounter;
            [System.Runtime.InteropServices.FieldOffset(1 * 4)]public UInt32 dwLost;
            [System.Runtime.InteropServices.FieldOffset(2 * 4)]public WD_INTERRUPT_WAIT_RESULT waitResult;
            [System.Runtime.InteropServices.FieldOffset(3 * 4)]public UInt32 dwEnabledIntType;
            [System.Runtime.InteropServices.FieldOffset(4 * 4)]public UInt32 dwLastMessage;
            [System.Runtime.InteropServices.FieldOffset(5 * 4)]public UInt32 dwBufNum;
            [System.Runtime.InteropServices.FieldOffset(6 * 4)]public UInt32 dwSizeInBytes;
        }


        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
        public struct TIMESTAMP_DATE
        {
            public UInt16 Year;
            public byte Month;
            public byte Day;
        }

        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
        public struct TIMESTAMP_TIME
        {
            public byte Hour;
            public byte Minute;
            public byte Second;
            public byte Spare;
        }

        public const int kMaxBaseAddreses = 6;

        // <summary>
        //  Gets  best known version of external API.  
        // </summary>
        [System.Runtime.InteropServices.DllImport("Innovation_DLL_Driver.dll")]
        public static extern float WD_Inno_GetVersion();

        // <summary>
        //  Open handle to KP driver and handle to WD Driver.  
        // </summary>
        [System.Runtime.InteropServices.DllImport("Innovation_DLL_Driver.dll")]
        public static extern WD_ERROR_CODES WD_Inno_LibInit();

        // <summary>
        //  Close handle to KP driver and handle to WD Driver.  
        // </summary>
        [System.Runtime.InteropServices.DllImport("Innovation_DLL_Driver.dll")]
        public static extern WD_ERROR_CODES WD_Inno_LibUninit();

        // <summary>
        //  Open device handle.  
        // </summary>
        [System.Runtime.InteropServices.DllImport("Innovation_DLL_Driver.dll")]
        public static extern WD_ERROR_CODES WD_Inno_DeviceOpen();

        // <summary>
        //  Close device.  
        // </summary>
        [System.Runtime.InteropServices.DllImport("Innovation_DLL_Driver.dll")]
        public static extern WD_ERROR_CODES WD_Inno_DeviceClose();

        // <summary>
        //  Get all opened device info.  
        // </summary>
        [System.Runtime.InteropServices.DllImport("Innovation_DLL_Driver.dll")]
        public static extern WD_ERROR_CODES WD_Inno_GetDeviceInfo(out INNODRIVER_DEVICE_INFO deviceInfo);

        // <summary>
        // Set the call back function.  
        // </summary>
        [System.Runtime.InteropServices.DllImport("Innovation_DLL_Driver.dll")]
        public static extern WD_ERROR_CODES WD_Inno_SetUserCallBack(CallbackHandler funcIntHandler1, CallbackHandler funcIntHandler2);

        // <summary>
        // Read bytes from PCI address  
        // </summary>
        [System.Runtime.InteropServices.DllImport("Innovation_DLL_Driver.dll")]
        public static extern unsafe WD_ERROR_CODES WD_Inno_ReadAddr8(UInt32 dwAddrSpace, UInt32 dwOffset, Byte* pData);

        // <summary>
        // Write bytes to PCI address  
        // </summary>
        [System.Runtime.InteropServices.DllImport("Innovation_DLL_Driver.dll")]
        public static extern WD_ERROR_CODES WD_Inno_WriteAddr8(UInt32 dwAddrSpace, UInt32 dwOffset, Byte Data);

        // <summary>
        // Read words from PCI address  
        // </summary>
        [System.Runtime.InteropServices.DllImport("Innovation_DLL_Driver.dll")]
        public static extern unsafe WD_ERROR_CODES WD_Inno_ReadAddr16(UInt32 dwAddrSpace, UInt32 dwOffset, UInt16* pData);

        // <summary>
        // Write words to PCI address  
        // </summary>
        [System.Runtime.InteropServices.DllImport("Innovation_DLL_Driver.dll")]
        public static extern WD_ERROR_CODES WD_Inno_WriteAddr16(UInt32 dwAddrSpace, UInt32 dwOffset, UInt16 Data);

        // <summary>
        // Read double words from PCI address  
        // </summary>
        [System.Runtime.InteropServices.DllImport("Innovation_DLL_Driver.dll")]
        public static extern WD_ERROR_CODES WD_Inno_ReadAddr32(UInt32 dwAddrSpace, UInt32 dwOffset, ref UInt32 pData);

        // <summary>
        // Write double words to PCI address  
        // </summary>
        [System.Runtime.InteropServices.DllImport("Innovation_DLL_Driver.dll")]
        public static extern WD_ERROR_CODES WD_Inno_WriteAddr32(UInt32 dwAddrSpace, UInt32 dwOffset, UInt32 Data);

        // <summary>
        // Read quad words from PCI address  
        // </summary>
        [System.Runtime.InteropServices.DllImport("Innovation_DLL_Driver.dll")]
        public static extern unsafe WD_ERROR_CODES WD_Inno_ReadAddr64(UInt32 dwAddrSpace, UInt32 dwOffset, UInt64* pData);

        // <summary>
        // Write quad words to PCI address  
        // </summary>
        [System.Runtime.InteropServices.DllImport("Innovation_DLL_Driver.dll")]
        public static extern WD_ERROR_CODES WD_Inno_WriteAddr64(UInt32 dwAddrSpace, UInt32 dwOffset, UInt64 Data);

        // <summary>
        // Enables ADC ready to apear for pc and users api. 
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Innovation_DLL_Driver.dll")]
        public static extern WD_ERROR_CODES WD_Inno_SetADCInterruptEnable(bool enable);

        // <summary>
        // Enables Loss Of 10 MHz Clock ready to apear for pc and users api. 
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Innovation_DLL_Driver.dll")]
        public static extern WD_ERROR_CODES WD_Inno_SetLoss10MHzClockInterruptEnable(bool enable);

        // <summary>
        // Enables WDMA about ADC passing to controller memory from ADC. 
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Innovation_DLL_Driver.dll")]
        public static extern WD_ERROR_CODES WD_Inno_SetDMAEnable(bool enable);

        // <summary>
        // Sets dw_DataSize to counting ADC pass data to controlleer memory. 
        // </summary>
        [System.Runtime.InteropServices.DllImport("Innovation_DLL_Driver.dll")]
        public static extern void WD_Inno_SetDataSize(Int64 size);

        // <summary>
        //  Controller sends irq interrupte. 
        // </summary>
        [System.Runtime.InteropServices.DllImport("Innovation_DLL_Driver.dll")]
        public static extern WD_ERROR_CODES WD_Inno_GenerateDataIsReadyInterrupt();

        // <summary>
        //  Sets start flag enable to start to write ADC data  to controllee memory. 
        // </summary>
        [System.Runtime.InteropServices.DllImport("Innovation_DLL_Driver.dll")]
        public static extern WD_ERROR_CODES WD_Inno_SetDspADCStart(bool enable);


        // <summary>
        //  Sets start flag in APD DSP settings.
        ///  In this function we check that if start parameter is false then we check that ADC write  flag  if is true we wait until it's false and then we set false.
        ///   if start parametere is true we set dma flag true and then if we have ADC ready and  ADC away bits and start flah is true then its set false 
        /// and then if resync bit enable is true we execute resync flag enable function .
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Innovation_DLL_Driver.dll")]
        public static extern WD_ERROR_CODES WD_Inno_SetHostADCStart(bool enable);

        // <summary>
        //  Checks if WDMA writing operation was performed. 
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Innovation_DLL_Driver.dll")]
        public static extern bool WD_Inno_IsDataAcquisitionDone();

        // <summary>
        //  Check if WDMA writing is performing. 
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Innovation_DLL_Driver.dll")]
        public static extern bool WD_Inno_IsDataAcquisitionBusy();

        // <summary>
        // Sets start address of  ADC by desired data size , ADC write timer period and trigger counter0 ,counter1 .   
        // </summary>
        [System.Runtime.InteropServices.DllImport("Innovation_DLL_Driver.dll")]
        public static extern WD_ERROR_CODES WD_Inno_SetADPRegisters(UInt32 size, UInt32 period, UInt32 counter0, UInt32 counter1);


        // <summary>
        // Sets the data size.   
        // </summary>
        [System.Runtime.InteropServices.DllImport("Innovation_DLL_Driver.dll")]
        public static extern WD_ERROR_CODES WD_Inno_SetADPTraceLength(UInt32 size);

        // <summary>
        //  Sets t0 sync period.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Innovation_DLL_Driver.dll")]
        public static extern WD_ERROR_CODES WD_Inno_SetADPT0SyncPeriod(UInt32 period);

        // <summary>
        //  Sets t0 sync counter0
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Innovation_DLL_Driver.dll")]
        public static extern WD_ERROR_CODES WD_Inno_SetADPT0SyncCounter0(UInt32 counter);

        // <summary>
        //  Sets t0 sync counter1
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Innovation_DLL_Driver.dll")]
        public static extern WD_ERROR_CODES WD_Inno_SetADPT0SyncCounter1(UInt32 counter);

        // <summary>
        // Return delta-time between acquisition completed interrupts. 
        // </summary>
        [System.Runtime.InteropServices.DllImport("Innovation_DLL_Driver.dll")]
        public static extern double WD_Inno_GetAverageTimeBetweenDataIsReadyInt();

        // <summary>
        // Return delta-time between acquisition completed interrupts. 
        // </summary>
        [System.Runtime.InteropServices.DllImport("Innovation_DLL_Driver.dll")]
        public static extern double WD_Inno_GetAverageTimeBetweenDataIsReadyIntToUserCallback();

        // <summary>
        // Last error description string. 
        // </summary>
        [System.Runtime.InteropServices.DllImport("Innovation_DLL_Driver.dll")]
        public static extern unsafe char* WD_Inno_GetLastErr();

        // <summary>
        // Return data of selected buffer start address. 
        // </summary>
        [System.Runtime.InteropServices.DllImport("Innovation_DLL_Driver.dll")]
        public static extern unsafe Byte* WD_Inno_GetAddrData(UInt32 numBuff);

        // <summary>
        // Sets debug messages state. 
        // </summary>
        [System.Runtime.InteropServices.DllImport("Innovation_DLL_Driver.dll")]
        public static extern WD_ERROR_CODES WD_Inno_SetDebugPrintFlag(bool state);

        [System.Runtime.InteropServices.DllImport("Innovation_DLL_Driver.dll")]
        public static extern unsafe WD_ERROR_CODES WD_Inno_GetBufferNumberAndSize(UInt32* number, UInt32* size);

        [System.Runtime.InteropServices.DllImport("Innovation_DLL_Driver.dll")]
        public static extern unsafe WD_ERROR_CODES WD_Inno_GetPulseSpecialIRQRegisterValue(UInt32* value);

        // <summary>
        // WDMA  of bytes to DDR2. 
        // </summary>
        [System.Runtime.InteropServices.DllImport("Innovation_DLL_Driver.dll")]
        public static extern unsafe WD_ERROR_CODES WD_Inno_DMAPatternGen(UInt32 DDR2Offset, UInt32 size, Byte* data, UInt32 ab_cd);

        // <summary>
        // WDMA  of bytes to DDR2. 
        // </summary>
        public static unsafe WD_ERROR_CODES WD_Inno_DMAPatternGen(UInt32 DDR2Offset, UInt32 size, Byte[] data, UInt32 ab_cd)
        {
            fixed (Byte* ptrData = &data[0])
            {
                return WD_Inno_DMAPatternGen(DDR2Offset, size, ptrData, ab_cd);
            }
        }

        // <summary>
        // Gets all ADC byte .
        // </summary>
        [System.Runtime.InteropServices.DllImport("Innovation_DLL_Driver.dll")]
        public static extern unsafe WD_ERROR_CODES WD_Inno_GetData(Byte* data, UInt32 numBytes, UInt32 numBuff);
        public static unsafe WD_ERROR_CODES WD_Inno_GetData(Byte[] data, UInt32 numberBytes, UInt32 numBuff)
        {
            fixed (Byte* ptrData = &data[0])
            {
                return WD_Inno_GetData(ptrData, numberBytes, numBuff);
            }
        }

        // <summary>
        // Sets bool state in sequence buffering to acceptance. 
        // </summary>
        [System.Runtime.InteropServices.DllImport("Innovation_DLL_Driver.dll")]
        public static extern void WD_Inno_SetAcceptCallback(bool state);

        // <summary>
        // Writes byte to controller memory.
        // </summary>
        [System.Runtime.InteropServices.DllImport("Innovation_DLL_Driver.dll")]
        public static extern UInt32 WD_Inno_WriteDDR2(UInt32 DDR2Offset, UInt32 size, Byte data);

        // <summary>
        // Sets TraceMeAdresses to specified pointer. 
        // </summary>
        [System.Runtime.InteropServices.DllImport("Innovation_DLL_Driver.dll")]
        public static extern unsafe void WD_Inno_SetDataAddress(Byte* address, UInt32 numBuff, UInt32 size);

        private static readonly Dictionary<UInt32, System.Runtime.InteropServices.GCHandle> pinnedDataBuffers = new Dictionary<UInt32, System.Runtime.InteropServices.GCHandle>();

        // <summary>
        // Sets TraceMeAdresses to specified array. 
        // </summary>
        public static unsafe void WD_Inno_SetDataAddress(Byte[] address, UInt32 numBuff, UInt32 size)
        {
            System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.Alloc(address, System.Runtime.InteropServices.GCHandleType.Pinned);
            WD_Inno_SetDataAddress((Byte*)handle.AddrOfPinnedObject(), numBuff, size);
            System.Runtime.InteropServices.GCHandle previous;
            if (pinnedDataBuffers.TryGetValue(numBuff, out previous))
            {
                previous.Free();
            }
            pinnedDataBuffers[numBuff] = handle;
        }

        // <summary>
        // Gets memory module size.
        // </summary>
        [System.Runtime.InteropServices.DllImport("Innovation_DLL_Driver.dll")]
        public static extern WD_ERROR_CODES WD_Inno_GetMemoryConfiguration(out MEM_MODULE memSize);

        // <summary>
        // Gets installed clock chip type.
        // </summary>
        [System.Runtime.InteropServices.DllImport("Innovation_DLL_Driver.dll")]
        public static extern WD_ERROR_CODES WD_Inno_GetADCClockFanoutType(out CHIP_CLOCK type);

        [System.Runtime.InteropServices.DllImport("Innovation_DLL_Driver.dll")]
        public static extern WD_ERROR_CODES WD_Inno_GetTimestampDate(out TIMESTAMP_DATE timestamp);

        [System.Runtime.InteropServices.DllImport("Innovation_DLL_Driver.dll")]
        public static extern WD_ERROR_CODES WD_Inno_GetTimestampTime(out TIMESTAMP_TIME timestamp);
    }
}

#endif
