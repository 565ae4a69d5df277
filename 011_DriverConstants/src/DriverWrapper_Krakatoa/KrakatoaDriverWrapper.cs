/*
 * Declares the native driver's P/Invoke entry points, each returning WD_Driver_RetType, plus
 * managed overloads that take a byte array and an offset. Those overloads pin the array with fixed
 * and pass a pointer to the element at offset into the private pointer-taking import. The struct
 * and enums come from DriverConstants, so their layout and values must match what the native side
 * expects.
 */
using System.Linq;
using System.Runtime.InteropServices;
using DriverWrapper_Krakatoa;

namespace DriverWrapper_Krakatoa
{
    public static class KrakatoaDriverWrapper
    {
        /// <summary>
        /// DEVICE_ONE is 1 and DEVICE_TWO is 0, so the numeric values run opposite to the order of
        /// the names.
        /// </summary>
        public enum DEVICE : uint
        {
            DEVICE_ONE = 1
            , DEVICE_TWO = 0
            , Unassigned = 9999
        }

        #region KrakatoaDriver Imports

        /// <summary>
        /// Native code receives a stdcall function pointer for the delegate; a delegate passed to
        /// WD_Driver_Set_IRQ_CallBack must stay referenced from managed code while it is
        /// registered, or the garbage collector may free it.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void HandleDataCallback(uint devIdx);

        [DllImport("Molly_DLL_Driver.dll", CallingConvention = CallingConvention.Winapi)]
        public static extern DriverConstants.WD_Driver_RetType WD_Driver_EnumerateDevices(
            out int NumDevices
        );

        [DllImport("Molly_DLL_Driver.dll", CallingConvention = CallingConvention.Winapi)]
        public static extern DriverConstants.WD_Driver_RetType WD_Driver_UnRegisterDevice(
            uint idx
        );

        [DllImport("Molly_DLL_Driver.dll", CallingConvention = CallingConvention.Winapi)]
        public static extern DriverConstants.WD_Driver_RetType WD_Driver_RegisterDevice(
            uint idx
        );

        /// <summary>
        /// The struct is marshaled by value with its two six-element BAR arrays inlined, so its
        /// field order and Pack = 4 must agree with the native structure.
        /// </summary>
        [DllImport("Molly_DLL_Driver.dll", CallingConvention = CallingConvention.Winapi)]
        public static extern DriverConstants.WD_Driver_RetType WD_Driver_GetDeviceInfo(
            uint idx,
            out DriverConstants.WD_Driver_Device_Info DeviceInfo
        );

        [DllImport("Molly_DLL_Driver.dll", CallingConvention = CallingConvention.Winapi)]
        public static extern DriverConstants.WD_Driver_RetType WD_Driver_Write_Byte
        (
            uint idx, DriverConstants.WD_Driver_Request_Mode requestMode, uint addr, ref byte data
        );

        [DllImport("Molly_DLL_Driver.dll", CallingConvention = CallingConvention.Winapi)]
        public static extern DriverConstants.WD_Driver_RetType WD_Driver_Read_Byte
        (
            uint idx, DriverConstants.WD_Driver_Request_Mode requestMode, uint addr, ref byte data
        );

        [DllImport("Molly_DLL_Driver.dll", CallingConvention = CallingConvention.Winapi)]
        private static extern unsafe DriverConstants.WD_Driver_RetType WD_Driver_Get_Data
        (
            uint idx, byte* data, ref int numBytes, uint isMeasuredData
        );

        public static unsafe DriverConstants.WD_Driver_RetType WD_Driver_Get_Data
        (
            uint idx, byte[] data, int offset, ref int numBytes, uint isMeasuredData
        )
        {
            // fixed pins the array so the collector cannot move it while native code writes into
            // it; &data[offset] throws IndexOutOfRangeException for an offset outside the array,
            // including any offset on an empty array, and numBytes must fit in data.Length -
            // offset, e.g. at most 412 bytes for a 512-byte array at offset 100.
            fixed (byte* localdataP = &data[offset])
            {
                return WD_Driver_Get_Data(idx, localdataP, ref numBytes, isMeasuredData);
            }
        }

        [DllImport("Molly_DLL_Driver.dll", CallingConvention = CallingConvention.Winapi)]
        public static extern DriverConstants.WD_Driver_RetType WD_Driver_Send_Msg
        (
            uint Command, uint MsgId, uint idx
        );

        // following signature is from the old driver code.
        public static DriverConstants.WD_Driver_RetType WD_Driver_Send_Msg
        (
            uint Command, uint MsgId, uint idx, uint junk
        )
        {
            return WD_Driver_Send_Msg(Command, MsgId, idx);
        }

        [DllImport("Molly_DLL_Driver.dll", CallingConvention = CallingConvention.Winapi)]
        private static extern unsafe DriverConstants.WD_Driver_RetType WD_Driver_Send_MsgData
        (
            uint Command
            , uint MsgId
            , uint idx
            , byte* data
            , uint numBytes
        );

        public static unsafe DriverConstants.WD_Driver_RetType WD_Driver_Send_MsgData
        (
            uint Command
            , uint MsgId
            , uint idx
            , byte[] data
            , int offset
            , uint numBytes
        )
        {
            // Pins the array the same way as WD_Driver_Get_Data, but numBytes goes by value here,
            // so the native call cannot report a byte count back.
            fixed (byte* localdataP = &data[offset])
            {
                return WD_Driver_Send_MsgData(Command, MsgId, idx, localdataP, numBytes);
            }
        }

        [DllImport("Molly_DLL_Driver.dll", CallingConvention = CallingConvention.Winapi)]
        public static extern DriverConstants.WD_Driver_RetType WD_Driver_FinishEnumerateDevices();

        [DllImport("Molly_DLL_Driver.dll", CallingConvention = CallingConvention.Winapi)]
        public static extern DriverConstants.WD_Driver_RetType WD_Driver_Set_IRQ_CallBack(
            uint idx, HandleDataCallback handler);

        /// <summary>
        /// Returns the native driver's version as a float rather than a status code.
        /// </summary>
        [DllImport("Molly_DLL_Driver.dll", CallingConvention = CallingConvention.Winapi)]
        public static extern float WD_Driver_Device_Driver_Version();
        #endregion KrakatoaDriver Imports

    }
}
