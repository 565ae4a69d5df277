/*
 * Carries a generic value tagged with channel, application and port. It is laid out like the
 * three-value event plus a port, but it does not derive from it. The single constructor requires
 * all four values.
 */
using System;

namespace AC_MiddleTierPublic
{
    /// <summary>
    /// Carries one value for a specific channel, application and port.
    /// </summary>
    public class PortRelatedParamEventArgs<T> : EventArgs
    {
        T paramValue;
        MTEnum.ChannelEnum chanNum;
        MTEnum.ApplicationEnum appName;
        MTEnum.PortNumberEnum portNumber;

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
        /// <summary>
        /// Unlike the other properties, PortNumber has a public setter.
        /// </summary>
        public MTEnum.PortNumberEnum PortNumber
        {
            get { return portNumber; }
            // Because this setter is public, a handler can change the port on the instance it
            // receives, and any later handler of the same event sees the changed value.
            set { portNumber = value;}
        }
        public PortRelatedParamEventArgs(T arg1, MTEnum.ChannelEnum arg2, MTEnum.ApplicationEnum arg3, MTEnum.PortNumberEnum port)
        {
            paramValue = arg1;
            chanNum = arg2;
            appName = arg3;
            portNumber = port;
        }
    }
}
