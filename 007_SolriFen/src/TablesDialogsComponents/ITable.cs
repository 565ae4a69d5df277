/*
 * A table view that takes channels, the active channel, a DisplayController and a key filter
 * through write-only setters, and exposes visibility, name, frequency blanking, redraw and system
 * control.
 */
using SolriFen.DisplayComponents;
using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents
{
    public interface ITable
    {
        IChannelCollection Channels { set; }
        MTEnum.ChannelEnum ActiveChanNum { set; }
        bool Visible { get; set; }
        string TableName { get; set; }
        DisplayController DisplayController { set; }
        bool FrequencyBlanking { get; set; }
        IFrontPanelKeyBoardFilter KeyBoardFilter { set; }

        void RedrawOnIdle();

        IApplication CurrentApp { get; }
        ISystemControl SystemControl { get; set; }
    }
}
