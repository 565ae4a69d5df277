/*
 * Holds the set of channel displays and which one is active, pairing the display library's
 * VnaDisplayControl with the AC_MiddleTierPublic channel collection. A display is reached by
 * channel enum through the indexer or by enumeration, and IsInInitialization is read-only.
 */
using System.Collections.Generic;
using AC_DisplayControl;
using AC_MiddleTierPublic;

namespace SolriFen.DisplayComponents
{
    public interface IDisplayController
    {
        VnaDisplayControl DisplayChannels { get; set; }
        IChannelCollection MTChannels { get; set; }
        MTEnum.ChannelEnum ActiveChanNum { get; set; }
        MTEnum.ChannelSubChannelLayoutEnum ChannelLayout { get; set; }
        IDisplayControl ActiveDisplay { get; set; }
        IDisplayControl this[MTEnum.ChannelEnum index] { get; }
        int Count { get; }

        IEnumerator<IDisplayControl> GetEnumerator();
        void ChannelMax();

        bool BlankFrequency { get; set; }
        bool IsDisplayFrequencyLabel { get; set; }
        ISystemControl SystemControl { get; set; }
        bool IsInInitialization { get; }
    }
}
