/*
 * Defines packed memory layouts for ALC calibration tables passed to native code, along with the
 * frequency band codes. With Pack = 1 and fixed ByValArray sizes, each struct has a fixed byte
 * size that marshaling copies inline.
 */
using System;

using System.Runtime.InteropServices;

namespace Mobius_USB_Interface
{
    /// <summary>
    /// Packed size is 7×191×8 (10696) plus 4×191×4 (3056) plus 20 bytes of user data, for 13772
    /// bytes in all.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TethALCCalStruct
    {
        //cal data
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 191)]
        public Int64[] Frequency;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 191)]
        public Int64[] a0;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 191)]
        public Int64[] a1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 191)]
        public Int64[] a2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 191)]
        public Int64[] a3;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 191)]
        public Int64[] a4;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 191)]
        public Int64[] a5;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 191)]
        public Int32[] Power;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 191)]
        public Int32[] DAC;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 191)]
        public Int32[] rfFreqDac;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 191)]
        public Int32[] ampDac;

        //user data
        public Int16 portNumber;
        /// <summary>
        /// With Pack = 1, the two bytes here follow the Int16 port number directly, with no
        /// padding.
        /// </summary>
        public byte isALCAvailable;
        public byte reserved2;
        public Int64 reserved3;
        public Int64 reserved4;
    };

    /// <summary>
    /// Packed size is 2×178×8 (2848) plus 3×178×4 (2136) plus 4 bytes, for 4988 bytes in all.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct uWALCCalStruct
    {
        //cal data
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 178)]
        public Int64[] Frequency;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 178)]
        public Int32[] Power;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 178)]
        public Int32[] DAC;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 178)]
        public Int64[] Slope;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 178)]
        public Int32[] rfFreqDac;

        //user data
        public Int16 portNumber;
        public byte isALCAvailable;
        public byte reserved2;
    };

    /// <summary>
    /// The Int16 backing type keeps the band two bytes wide, matching portNumber's width. Values
    /// skip 2, so they are codes rather than dense indexes.
    /// </summary>
    public enum uWFrequencyBand : Int16
    {
        Band1 = 0, //Calibrated from 40Mhz..20000Mhz
        Band2 = 1, //Calibrated from 20Mhz..26500Mhz
        Band3 = 3, //Calibrated from 26Mhz..50000Mhz
        Unassigned = 9999 //index is not initialized, 9999 indicates an error
    }
}
