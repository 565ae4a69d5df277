/*
 * Event payload for one band: band number, start and stop frequencies, an equation (CW flag,
 * divisor, multiplier, offset, source), the equation source it belongs to, and what raised the
 * event. The constructors copy values from an IMultipleSrcBand and/or an IMSEqnInfo. Because the
 * class itself implements IMSEqnInfo, an instance can be passed as the eqnInfo of another. Each
 * constructor fills a different subset, and fields it skips keep their C# defaults. No constructor
 * checks for null, so a null srcBand or eqnInfo throws NullReferenceException at the first member
 * read.
 */
using System;

namespace AC_MiddleTierPublic
{
    public class MultipleSrcEventArgs : EventArgs, IMSEqnInfo
    {
        private int bandNum;
        private MTEnum.MSEqnSrc eqnSrc;
        private double startFreq, stopFreq;

        bool cwFlag;
        int divisor;
        double multiplier;
        double offset;
        MTEnum.SrcEnum srcNum;

        MTEnum.MSEventSrc eventSrc;

        public MTEnum.MSEventSrc EventSrc
        {
            get { return eventSrc; }
            internal set { eventSrc = value; }
        }
        public double StartFreq
        {
            get { return startFreq; }
            internal set { startFreq = value; }
        }
        public double StopFreq
        {
            get { return stopFreq; }
            internal set { stopFreq = value; }
        }
        public int BandNum
        {
            get { return bandNum; }
            internal set { bandNum = value; }
        }
        
        public MTEnum.MSEqnSrc EqnSrc
        {
            get { return eqnSrc; }
            internal set { eqnSrc = value; }
        }
        public MTEnum.SrcEnum SrcNum
        {
            get { return srcNum; }
            internal set { srcNum = value; }
        }

        /// <summary>
        /// The four equation properties have public setters while the others are internal, so any
        /// holder of the payload can rewrite the equation but not the band, frequencies or sources.
        /// </summary>
        public bool CwFlag
        {
            get { return cwFlag; }
            set { cwFlag = value;}
        }
        public int Divisor
        {
            get { return divisor; }
            set { divisor = value; }
        }
        public double Multiplier
        {
            get { return multiplier; }
            set { multiplier = value; }
        }
        public double Offset
        {
            get { return offset; }
            set { offset = value; }
        }
        
        /// <summary>
        /// Copies both band and equation, takes SrcNum from eqnInfo and sets EventSrc to Others.
        /// </summary>
        public MultipleSrcEventArgs(IMultipleSrcBand srcBand, MTEnum.MSEqnSrc src, IMSEqnInfo eqnInfo)
        {
            this.BandNum = srcBand.BandNum;
            this.StartFreq = srcBand.StartFreq;
            this.StopFreq = srcBand.StopFreq;

            this.CwFlag = eqnInfo.CwFlag;
            this.Divisor = eqnInfo.Divisor;
            this.Multiplier = eqnInfo.Multiplier;
            this.Offset = eqnInfo.Offset;
            this.SrcNum = eqnInfo.SrcNum;
            this.EqnSrc = src;
            this.EventSrc = MTEnum.MSEventSrc.Others;
        }
        /// <summary>
        /// Copies only the band. The equation stays at its defaults (CwFlag false, Divisor 0,
        /// Multiplier and Offset 0.0), and EqnSrc and SrcNum keep their enum zero values.
        /// </summary>
        public MultipleSrcEventArgs(IMultipleSrcBand srcBand, MTEnum.MSEventSrc evtSrc)
        {
            this.BandNum = srcBand.BandNum;
            this.StartFreq = srcBand.StartFreq;
            this.StopFreq = srcBand.StopFreq;
            this.EventSrc = evtSrc;
        }
        public MultipleSrcEventArgs(MTEnum.MSEventSrc evtSrc)
        {
           this.EventSrc = evtSrc;
        }
        /// <summary>
        /// Copies the equation and frequencies but not eqnInfo.SrcNum. BandNum stays 0, and
        /// EventSrc keeps its zero value instead of being set to Others as in the first and last
        /// constructors.
        /// </summary>
        public MultipleSrcEventArgs(IMSEqnInfo eqnInfo, double strtFreq, double stpFreq)
        {
            this.StartFreq = strtFreq;
            this.StopFreq = stpFreq;
            this.CwFlag = eqnInfo.CwFlag;
            this.Divisor = eqnInfo.Divisor;
            this.Multiplier = eqnInfo.Multiplier;
            this.Offset = eqnInfo.Offset;
        }       
        public MultipleSrcEventArgs(IMSEqnInfo eqnInfo, MTEnum.MSEqnSrc eqnSrc, double strtFreq, double stpFreq)
        {            
            this.StartFreq = strtFreq;
            this.StopFreq = stpFreq;
            this.CwFlag = eqnInfo.CwFlag;
            this.Divisor = eqnInfo.Divisor;
            this.Multiplier = eqnInfo.Multiplier;
            this.Offset = eqnInfo.Offset;
            this.EqnSrc = eqnSrc;
            this.SrcNum = eqnInfo.SrcNum;
        }       
        /// <summary>
        /// SrcNum comes from the srcNum argument, not from eqnInfo.SrcNum, so the two can differ;
        /// nothing checks that start is below stop.
        /// </summary>
        public MultipleSrcEventArgs(int band, MTEnum.MSEqnSrc eqnSrc, MTEnum.SrcEnum srcNum, IMSEqnInfo eqnInfo, double start, double stop)
        {
            this.BandNum = band;
            this.StartFreq = start;
            this.StopFreq = stop;
            this.CwFlag = eqnInfo.CwFlag;
            this.Divisor = eqnInfo.Divisor;
            this.Multiplier = eqnInfo.Multiplier;
            this.Offset = eqnInfo.Offset;
            this.SrcNum = srcNum;
            this.EqnSrc = eqnSrc;
            this.EventSrc = MTEnum.MSEventSrc.Others;
        }
    }
}
