/*
 * Reports one channel's sweep time together with a flag telling the manual display whether to
 * refresh. All three values are set once in the constructor and exposed read-only.
 */
using System;

namespace AC_MiddleTierPublic
{
    /// <summary>
    /// Carries a channel's sweep time and whether the manual display should refresh.
    /// </summary>
    public class SweepTimeDisplayInfoEventArg : EventArgs
    {
        MTEnum.ChannelEnum chanNum;
        bool updateForManualDisplay;
        float sweepTimeVal;

        public MTEnum.ChannelEnum ChanNum
        {
            get { return chanNum; }
        }
        public bool UpdateForManualDisplay
        {
            get { return updateForManualDisplay; }
        }
        public float SweepTimeVal
        {
            get { return sweepTimeVal; }
        }

        public SweepTimeDisplayInfoEventArg(MTEnum.ChannelEnum chanNum,bool update, float swpTime)
        {
            this.chanNum = chanNum;
            // The assignment order differs from the parameter order, but each field still receives
            // its own parameter.
            this.sweepTimeVal = swpTime;
            this.updateForManualDisplay = update;
        }
  

    }
}
