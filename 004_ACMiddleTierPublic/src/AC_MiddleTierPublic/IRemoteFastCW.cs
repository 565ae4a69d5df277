using System;

namespace AC_MiddleTierPublic
{
    public interface IRemoteFastCW
    {
        event EventHandler<OneParamEventArg<MTEnum.ChannelEnum>> IsOnEvent;
        MTEnum.RemoteFastCWMode FastCWMode { get; set; } // long or short linked with IsOn
        /// <summary>
        /// FastCWMode only matters while IsOn is true.
        /// </summary>
        bool IsOn { get; set; }// only IsOn | FastCWMode can be used for remote cw
        IInternalDataBufferCollection InternalDataBufferStorage { get; }
        /// <summary>
        /// The last value inserted is read back through LastMarkerValue.
        /// </summary>
        void InsertMarker(byte mrkVal);
        byte LastMarkerValue { get; }
        bool IsInitialization { get; }
    }
}
