using System;
using RalleRa;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl.HardwareAbstraction
{

    /// <summary>
    /// External Source data
    /// </summary>
    internal class DspExtSrcDisplayInfo
    {
        /// <summary>
        /// channel number
        /// </summary>
        public UInt32 channelNum;
        /// <summary>
        /// EX1/EX2 connector
        /// </summary>
        public DspConst.EXTERNAL_SRCS srcNum;
        
        /// <summary>
        /// General status info
        /// </summary>
        public DspConst.GENERAL_INFO generalInfo;

        /// <summary>
        /// Sub status info
        /// </summary>
        public DspConst.SUB_STATUS_TYPE subStatus;
    }

    /// <summary>
    /// Sweep Time info
    /// </summary>
    internal class DspSweepTimeInfo
    {
        /// <summary>
        /// channel number
        /// </summary>
        public UInt32 channelNum;

        /// <summary>
        /// General status info
        /// </summary>
        public DspConst.GENERAL_INFO generalInfo;

        /// <summary>
        /// Sub status info
        /// </summary>
        public DspConst.SUB_STATUS_TYPE subStatus = DspConst.SUB_STATUS_TYPE.SET_VOLTAGE_FOR_PLLNA;
    }

    /// <summary>
    /// T: either single int,double
    ///    or an array of type int,double
    /// </summary>
    /// <typeparam name="T">DSP Data</typeparam>
    internal class DspDisplayInfoArgs<T> : EventArgs
    {
        /// <summary>
        /// Channel number
        /// </summary>
        public UInt32 channelNum;
        /// <summary>
        /// management code identifying the data type
        /// </summary>
        public DspConst.DIF_INFO_DISPLAY_ID m_Id;
        /// <summary>
        /// General status info
        /// </summary>
        public DspConst.STATUS_TYPE m_Status;
        /// <summary>
        /// Sub status info
        /// </summary>
        public DspConst.SUB_STATUS_TYPE m_SubStatus;
        /// <summary>
        /// Sub status info2
        /// use when sub status = SUB_STATUS_TYPE.AF_PLLMULT.
        /// </summary>
        public UInt32 m_SubStatus2;
        /// <summary>
        /// Display info - int,double single data or an int,double array 
        /// </summary>
        public T m_Value;
    }
}
