/*
 * Event arguments that carry one value of any type together with the channel, application and
 * trace it concerns. The constructor fills all four fields.
 */
using System;

namespace AC_MiddleTierPublic
{
    public class TraceRelatedParamEventArgs<T> : EventArgs
    {
        private T paramValue;
        public T ParamValue
            {
            get { return paramValue; }
	        internal set { paramValue = value; }
	        }

        private MTEnum.ChannelEnum chanNum;
        public MTEnum.ChannelEnum ChanNum
        {
            get { return chanNum; }
            internal set { chanNum = value; }
        }
        private MTEnum.ApplicationEnum appName;
        public MTEnum.ApplicationEnum AppName
        {
            get { return appName; }
	        internal set { appName = value; }
        }
        private MTEnum.TraceEnum traceNumber;
        /// <summary>
        /// Unlike the other three properties, which only this assembly can set, TraceNumber has a
        /// public setter. Any holder of the arguments can therefore change it after construction.
        /// </summary>
        public MTEnum.TraceEnum TraceNumber
	    {
	        get { return traceNumber;}
	        set { traceNumber = value;}
	    }

        public TraceRelatedParamEventArgs(T arg1, MTEnum.ChannelEnum arg2, MTEnum.ApplicationEnum arg3, MTEnum.TraceEnum tr)
        {
            this.paramValue = arg1;
            this.chanNum = arg2;
            this.appName = arg3;
            this.traceNumber = tr;
        }
    }
}
