/*
 * Generic payload pairing a value of type T with a channel and an application. The source and
 * marker event types derive from it and add their own fields.
 */
using System;

namespace AC_MiddleTierPublic
{
    public class ThreeParamEventArgs<T> : EventArgs
    {
        T paramValue;
        MTEnum.ChannelEnum chanNum;
        MTEnum.ApplicationEnum appName;

        public T ParamValue
        { 
            get { return paramValue; }
            internal set { paramValue = value; }
        }
        public MTEnum.ChannelEnum ChanNum
        {
            get { return chanNum; }
            internal set { chanNum = value; }
        }
        public MTEnum.ApplicationEnum AppName
        { 
            get { return appName; }
            internal set { appName = value; }
        }        
        public ThreeParamEventArgs(T arg1, MTEnum.ChannelEnum arg2, MTEnum.ApplicationEnum arg3)
        {
            paramValue = arg1;
            chanNum = arg2;
            appName = arg3;
        }
        /// <summary>
        /// Channel and application are not set and keep their enum zero values, which a handler
        /// cannot tell apart from real members whose value is zero.
        /// </summary>
        public ThreeParamEventArgs(T arg1)
        {
            paramValue = arg1;
        }
    }
}
