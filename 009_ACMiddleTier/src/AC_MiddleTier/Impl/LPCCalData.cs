using System;
using System.Collections.Generic;
namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// LPCCalData class which holds the Calibration data
    /// </summary>
    class LPCCalData : ILPCCalData
    {
        /// <summary>
        /// Plain data holder with no validation; channelNum and portNum are not range-checked
        /// against the 16 by 2 tables in LinearPowerCalControl.
        /// </summary>
        private UInt32 channelNum;
        private UInt32 portNum;
        private UInt32 lpc_ver;
        /// <summary>
        /// powerPoints and numFreqPts are separate counts, and nothing here ties them to the
        /// lengths of pwr_offset_tbl or dataFreq.
        /// </summary>
        private UInt32 powerPoints;
        private UInt32 numFreqPts;
        /// <summary>
        /// Stored only, never verified in this class.
        /// </summary>
        private Int32 checksum;

       
        /// <summary>
        /// The target start and stop powers are kept apart from startPower and stopPower below;
        /// nothing orders them or checks start against stop.
        /// </summary>
        private float targetStartPwr;
        private float targetStopPwr;

        private float startPower;
        private float stopPower;

        private float sourceAtten;
        private float powerOffset;
        /// <summary>
        /// Null until assigned, unlike the lists, which are created up front.
        /// </summary>
        private AC_MiddleTierPublic.ITimeStamp timeStamp;

        /// <summary>
        /// Starts empty, never null; per the property summary each offset pairs by index with
        /// dataFreq, but this class does not enforce equal lengths.
        /// </summary>
        private List<float> pwr_offset_tbl = new List<float>();
        
        private List<double> dataFreq = new List<double>();


        /// <summary>
        /// LPC_Header initializer
        /// </summary>
       
        public LPCCalData()
        {
        }
        #region LPC_Header attributes

        /// <summary>
        /// No summary in the source; it holds the header version number as read.
        /// </summary>
        public UInt32 Lpc_ver
        {
            get { return lpc_ver; }
            set { lpc_ver = value; }
        }

        /// <summary>
        /// Number of frequency points in the cal data file
        /// </summary>
        public UInt32 NumFreqPts
        {
            get { return numFreqPts; }
            set { numFreqPts = value; }
        }
        
        /// <summary>
        /// power points
        /// </summary>
        public UInt32 PowerPoints
        {
            get { return powerPoints; }
            set { powerPoints = value; }
        }

        /// <summary>
        /// The pwr_offset_tbl contains the power offset for corresponding frequency 
        /// present in the DataFreq list. The DataFreq values are located in frequency section and 
        /// the pwr_offset_tbl in 4th column (units:dBm)
        /// Chech Cal Data formate for details
        /// </summary>
        public List<float> Pwr_offset_tbl
        {
            get { return pwr_offset_tbl; }
            set { pwr_offset_tbl = value; }
        }

        /// <summary>
        /// DataFreq values found in 2nd column of frequency section
        ///  Please refere Cal data file format
        /// </summary>
        public List<double> DataFreq
        {
            get { return dataFreq; }
            set { dataFreq = value; }
        }

        /// <summary>
        /// Checksum value
        /// </summary>
        public Int32 CheckSum
        {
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
        /// TargetStartPwr
        /// </summary>
        public float TargetStartPwr
        {
            get { return targetStartPwr; }
            set { targetStartPwr = value; }
        }

        /// <summary>
        /// TargetStopPwr
        /// </summary>
        public float TargetStopPwr
        {
            get { return targetStopPwr; }
            set { targetStopPwr = value; }
        }

        /// <summary>
        /// StartPower
        /// </summary>
        public float StartPower
        {
            get { return startPower; }
            set { startPower = value; }
        }

        /// <summary>
        /// StopPower
        /// </summary>
        public float StopPower
        {
            get { return stopPower; }
            set { stopPower = value; }
        }

        /// <summary>
        /// SourceAtten
        /// </summary>
        public float SourceAtten
        {
            get { return sourceAtten; }
            set { sourceAtten = value; }
        }

        /// <summary>
        /// PowerOffset
        /// </summary>
        public float PowerOffset
        {
            get { return powerOffset; }
            set { powerOffset = value; }
        }

        /// <summary>
        /// TimeStamp
        /// </summary>
        public AC_MiddleTierPublic.ITimeStamp TimeStamp
        {
            get { return timeStamp; }
            set { timeStamp = value; }
        }
        #endregion
    }
}
