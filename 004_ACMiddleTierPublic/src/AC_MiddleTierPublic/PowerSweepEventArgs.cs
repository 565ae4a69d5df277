/*
 * Bundles a power sweep's settings for one port, channel and application: the requested start and
 * stop powers, the effective start and stop powers, and the step between points. One constructor
 * sets every value. After that, every property except StepSize has a public setter, so handlers
 * can change the object they receive.
 */
using System;

namespace AC_MiddleTierPublic
{
    /// <summary>
    /// Carries power sweep settings: requested start and stop powers beside the effective ones,
    /// plus a step size.
    /// </summary>
    public class PowerSweepEventArgs : EventArgs
    {
        float startPower;
        /// <summary>
        /// Each effective power is kept next to its requested counterpart, and nothing here relates
        /// the two, so they may differ freely.
        /// </summary>
        float effStartPower;

        float stopPower;
        float effStopPower;

        float stepSize;

        MTEnum.ChannelEnum chanNum;
        MTEnum.ApplicationEnum appName;
        MTEnum.PortNumberEnum portNum;

        public MTEnum.PortNumberEnum PortNumber
        {
            get { return portNum; }
            set { portNum = value; }
        }
        /// <summary>
        /// StepSize has no setter and can only be set through the constructor.
        /// </summary>
        public float StepSize
        {
            get { return stepSize; }
        }

        /// <summary>
        /// The powers are taken in the order start, stop, effStart, effStop. All four are float, so
        /// swapping requested and effective arguments still compiles.
        /// </summary>
        public PowerSweepEventArgs(MTEnum.PortNumberEnum portNum, float start, float stop, float effStart, float effStop, float stepSize, MTEnum.ChannelEnum chanNum, MTEnum.ApplicationEnum appName)
        {
            this.startPower = start;
            this.stopPower = stop;
            this.effStartPower = effStart;
            this.effStopPower = effStop;           
            this.stepSize = stepSize;
            this.chanNum = chanNum;
            this.appName = appName;
            this.portNum = portNum;
        }
   
        public float StopPower
        {
            get { return stopPower; }
            set { stopPower = value; }
        }
        public float EffStartPower
        {
            get { return effStartPower; }
            set { effStartPower = value; }
        }
        public float EffStopPower
        {
            get { return effStopPower; }
            set { effStopPower = value; }
        }
        public float StartPower
        {
            get { return startPower; }
            set { startPower = value; }
        }
        public MTEnum.ChannelEnum ChanNum
        {
            get { return chanNum; }
            set { chanNum = value; }
        }
        public MTEnum.ApplicationEnum AppName
        {
            get { return appName; }
            set { appName = value; }
        }
    }
}
