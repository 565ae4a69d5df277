/*
 * Describes one menu: it is given channels, the active channel, a DisplayController and system
 * control, and exposes its visibility, its type, a help topic and the names of neighbouring menus.
 * Menus link to one another by name through PrevMenuName, NextMenuName and the MenuCollections
 * dictionary, and InvokeSubMenu takes a submenu name.
 */
using System.Collections.Generic;
using SolriFen.DisplayComponents;
using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents
{
    public interface IMenu
    {
        /// <summary>
        /// Channels, ActiveChanNum, DisplayController and SystemControl are write-only, so an
        /// implementer must keep its own copy to use them.
        /// </summary>
        IChannelCollection Channels { set; }
        MTEnum.ChannelEnum ActiveChanNum { set; }
        bool Visible { get; set; }
        string MenuName { get; set; }
        DisplayController DisplayController { set; }
        ISystemControl SystemControl { set; }
        bool FrequencyBlanking { get; set; }
        string PrevMenuName { get; set; }
        string NextMenuName { get; set; }
        string TopicString { get; set; }

        void RedrawOnIdle();

        IApplication CurrentApp { get; }
        IFrontPanelKeyBoardFilter FrontPanelFilter { get; set; }
        IDictionary<string, IMenu> MenuCollections { get; set; }

        void ServiceRemoteStateChange(bool val);

        GUIEnum.MenuType TypeOfMenu { get; set; }
        IMenuCollections MenuCtrl { get; }
        bool SwitchfromToolBar { get; set; }

        void InvokeSubMenu(string subManu);
    }
}
