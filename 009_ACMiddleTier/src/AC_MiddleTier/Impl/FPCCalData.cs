/*
 * Holds one channel and port's flat port power calibration values as plain fields behind get/set
 * properties. No property validates, converts or derives anything, so keeping the header values
 * consistent with the two lists is up to whoever fills an instance.
 */
using System;
using System.Collections.Generic;
namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// FPCCalData class which holds the Calibration data
    /// </summary>
    class FPCCalData : IFPCCalData
    {
        /// <summary>
        /// The numeric fields start at zero until a setter runs, and no setter checks a range.
        /// </summary>
        private UInt32 channelNum;
        private UInt32 portNum;
        private UInt32 fpc_ver;
        private UInt32 dataPoint;
        private Int32 checksum;

       
        private float targetPwr;

        private float segmentedSweepPowerOffset;

        private float sourcePwr;
        private float sourceAtten;
        /// <summary>
        /// Stays null until TimeStamp is assigned, so readers must allow for a missing value.
        /// </summary>
        private AC_MiddleTierPublic.ITimeStamp timeStamp;

        /// <summary>
        /// Both lists start empty rather than null, so a new instance can be read or appended to at
        /// once. They become null only if null is passed to a setter.
        /// </summary>
        private List<float> pwr_offset_tbl = new List<float>();
        
        private List<double> freq = new List<double>();


        /// <summary>
        /// FPCCalData initializer
        /// </summary>
       
        public FPCCalData()
        {
        }

        #region FPC_Header attributes

        public UInt32 Fpc_ver
        {
            get { return fpc_ver; }
            set { fpc_ver = value; }
        }

        /// <summary>
        /// flat port power offset data point
        /// </summary>
        public UInt32 DataPoint
        {
            // Stored on its own; nothing here checks it against, or updates it from, the counts of
            // Freq or Pwr_offset_tbl.
            get { return dataPoint; }
            set { dataPoint = value; }
        }

        /// <summary>
        /// flat port power offset table
        /// </summary>
        public List<float> Pwr_offset_tbl
        {
            // Returns the live list, so a caller's Add or Clear changes this instance. The setter
            // keeps the caller's list reference rather than a copy, and Freq works the same way.
            get { return pwr_offset_tbl; }
            set { pwr_offset_tbl = value; }
        }

        

        /// <summary>
        /// flat port's frequencies
        /// </summary>
        public List<double> Freq
        {
            get { return freq; }
            set { freq = value; }
        }

        /// <summary>
        /// Checksum value
        /// </summary>
        public Int32 CheckSum
        {
            // Signed, unlike the other header integers. The class only stores it and never
            // computes or verifies it.
            get { return checksum; }
            set { checksum = value; }
        }

        /// <summary>
        /// channel number
        /// </summary>
        public UInt32 ChannelNum
        {
            get { return channelNum; }
            set { channelNum = value; }
        }

        /// <summary>
        /// port number
        /// </summary>
        public UInt32 PortNum
        {
            get { return portNum; }
            set { portNum = value; }
        }


        
        /// <summary>
        /// targetPwr
        /// </summary>
        public float TargetPwr
        {
            get { return targetPwr; }
            set { targetPwr = value; }
        }

        /// <summary>
        /// segmentedSweepPowerOffset
        /// </summary>
        public float SegmentedSweepPowerOffset
        {
            get { return segmentedSweepPowerOffset; }
            set { segmentedSweepPowerOffset = value; }
        }

        /// <summary>
        /// sourcePwr
        /// </summary>
        public float SourcePwr
        {
            get { return sourcePwr; }
            set { sourcePwr = value; }
        }

        /// <summary>
        /// sourceAtten
        /// </summary>
        public float SourceAtten
        {
            get { return sourceAtten; }
            set { sourceAtten = value; }
        }

        /// <summary>
        /// timestamp
        /// </summary>
        public AC_MiddleTierPublic.ITimeStamp TimeStamp
        {
            get { return timeStamp; }
            set { timeStamp = value; }
        }
        #endregion
    }
}
