/*
 * Describes a dialog that takes channels, the active channel and a DisplayController through
 * write-only setters. It shows modally through ShowDialog, which returns a WinForms DialogResult,
 * and is closed with CloseForm.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolriFen.DisplayComponents;
using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents
{
    public interface IDialog
    {
        /// <summary>
        /// The event carries plain EventArgs; SubDialogName and DialogCollections together name a
        /// further dialog by key.
        /// </summary>
        event EventHandler ChangeDialogEvent;

        IChannelCollection Channels { set; }
        MTEnum.ChannelEnum ActiveChanNum { set; }
        bool Visible { get; set; }
        string DialogName { get; set; }
        DisplayController DisplayController { set; }
        bool FrequencyBlanking { get; set; }

        void RedrawOnIdle();

        IApplication CurrentApp { get; }

        DialogResult ShowDialog();

        string SubDialogName { get; set; }
        Dictionary<string, IDialog> DialogCollections { get; set; }

        void CloseForm();
    }
}
