/*
 * Describes one display notice about an external source on a channel: which source, what kind of
 * notice, its display info type and, optionally, a next frequency. Every property is get-only, so
 * whatever either constructor stores stays fixed for the life of the event.
 */
using System;

namespace AC_MiddleTierPublic
{
    /// <summary>
    /// Describes external source display information for a channel.
    /// </summary>
    public class ExtSrcDispInfoEventArg: EventArgs
    {
        MTEnum.ExtSrcEnum srcNum;
        MTEnum.ChannelEnum chanNum;
        MTEnum.ExtSrcInfoEnum typeEnum;
        /// <summary>
        /// Only the five-argument constructor sets this, so a reader cannot tell a deliberate 0
        /// from an unset value.
        /// </summary>
        double nextFreq;
        MTEnum.DisplayInfoType infoType;

        public MTEnum.DisplayInfoType InfoType
        {
            get { return infoType; }
        }
        public double NextFreq
        {
            get { return nextFreq; }
        }
        public MTEnum.ChannelEnum ChanNum
        {
            get { return chanNum; }
        }
        public MTEnum.ExtSrcInfoEnum TypeEnum
        {
            get { return typeEnum; }
        }
        public MTEnum.ExtSrcEnum SrcNum
        {
            get { return srcNum; }
        }
        /// <summary>
        /// NextFreq stays 0 with this overload.
        /// </summary>
        public ExtSrcDispInfoEventArg(MTEnum.ExtSrcEnum srcNum, MTEnum.ChannelEnum chanNum, MTEnum.ExtSrcInfoEnum type, MTEnum.DisplayInfoType infoType)
        {
            this.srcNum = srcNum;
            this.chanNum = chanNum;
            this.typeEnum = type;
            this.infoType = infoType;
        }
        /// <summary>
        /// This works like the four-argument overload, but it also stores nextFreq. The order of
        /// the field writes has no effect.
        /// </summary>
        public ExtSrcDispInfoEventArg(MTEnum.ExtSrcEnum srcNum, MTEnum.ChannelEnum chanNum, MTEnum.ExtSrcInfoEnum type, double nextFreq, MTEnum.DisplayInfoType infoType)
        {
            this.srcNum = srcNum;
            this.chanNum = chanNum;
            this.typeEnum = type;
            this.nextFreq = nextFreq;
            this.infoType = infoType;
        }
    }
}
