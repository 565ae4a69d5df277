/*
 * Exposes the channel list, the active channel as an object and as a number, layout, displayed
 * channel count, the all-sweep flag and the single-sweep mask. It has change events for the active
 * channel, the layout, the displayed count and the all-sweep flag.
 */
using System;
using AC_MiddleTier.Impl.Validation;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;
using MTEnum = AC_MiddleTierPublic.MTEnum;
using VNAException = AC_MiddleTierPublic.VNAException;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The ChannelCollection members its callers use through this interface.
    /// </summary>
    internal interface IIChannelCollection
    {
        event EventHandler ActiveChannelChangeEvent;
        event EventHandler ChannelLayoutEvent;
        event EventHandler NumberOfChanDisplayEvent;
        event EventHandler<OneParamEventArg<bool>> ChannelsAllSweepChangeEvent;
        /// <summary>
        /// Clone returns Object, so callers must cast the copy.
        /// </summary>
        Object Clone();
        List<AC_MiddleTierPublic.IChannel> ChannelList { get; set; }
        IChannel ActiveChannel { get; }
        MTEnum.ChannelEnum ActiveChannelNumber { get; set; }
        bool ChannelsAllSweep { get; set; }
        ulong SingleSweepMask { get; set; }
        int Count { get; }
        MTEnum.ChannelSubChannelLayoutEnum ChannelLayout { get; set; }
        IEnumerator<IChannel> GetEnumerator();
        int NumOfDisplayChannels { get; set; }
        /// <summary>
        /// ActiveChannel is get-only here, so through this interface the active channel changes by
        /// ActiveChannelNumber or by these two steps.
        /// </summary>
        void NextChanActive();
        void PrevChanActive();
        void InformEndOfFinalData(MTEnum.ChannelEnum chanNum);
        void SetActiveChannelDivToAllChan();
    }
}
