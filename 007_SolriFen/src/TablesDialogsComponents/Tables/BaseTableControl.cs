using System;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using SolriFen.DisplayComponents;
using SolriFen.TextBoxComponents;

namespace SolriFen.TablesDialogsComponents.Tables
{
    /// <summary>
    /// Base of the tables that TableController shows (segmented sweep, ripple limit, program
    /// hardware). A table follows the middle tier only while it is shown: showing it subscribes its
    /// events and hiding it unsubscribes them, as the soft-key menus do.
    /// </summary>
    public class BaseTableControl : UserControl, ITable
    {
        /// <summary>
        /// The text a frequency cell shows while frequencies are blanked.
        /// </summary>
        protected const string BLANKED_FREQUENCY = "XXXXXX";

        private static IChannelCollection channels;
        private static ISystemControl systemControl;
        private IApplication currentApp;
        private IChannel activeChannel;
        private MTEnum.ChannelEnum activeChanNum;
        private DisplayController displayController;
        private IFrontPanelKeyBoardFilter keyBoardFilter;
        private bool frequencyBlanking;

        public BaseTableControl()
        {
            VisibleChanged += BaseTableControl_VisibleChanged;
        }

        public IChannelCollection Channels
        {
            get { return channels; }
            set { channels = value; }
        }

        public MTEnum.ChannelEnum ActiveChanNum
        {
            get { return activeChanNum; }
            set { activeChanNum = value; }
        }

        public string TableName
        {
            get { return Name; }
            set { Name = value; }
        }

        public DisplayController DisplayController
        {
            get { return displayController; }
            set { displayController = value; }
        }

        public virtual bool FrequencyBlanking
        {
            get { return frequencyBlanking; }
            set { frequencyBlanking = value; }
        }

        public IFrontPanelKeyBoardFilter KeyBoardFilter
        {
            get { return keyBoardFilter; }
            set { keyBoardFilter = value; }
        }

        public ISystemControl SystemControl
        {
            get { return systemControl; }
            set
            {
                if (systemControl != null)
                    systemControl.PresetStateChangeEvent -= SystemControl_PresetStateChangeEvent;
                systemControl = value;
                if (systemControl != null)
                    systemControl.PresetStateChangeEvent += SystemControl_PresetStateChangeEvent;
            }
        }

        /// <summary>
        /// Set by a preset (and at start), so that the next time the table is shown it lays its
        /// columns out afresh; the table clears it when it has.
        /// </summary>
        protected bool mIsPresetDone = true;

        private void SystemControl_PresetStateChangeEvent(object sender, OneParamEventArg<MTEnum.PresetStateEnum> e)
        {
            mIsPresetDone = true;
        }

        public IApplication CurrentApp
        {
            get { return currentApp; }
            set { currentApp = value; }
        }

        /// <summary>
        /// The active channel as the table took it when it subscribed (the collection's active
        /// channel until then).
        /// </summary>
        public IChannel ActiveChannel
        {
            get { return activeChannel ?? (Channels == null ? null : Channels.ActiveChannel); }
            set { activeChannel = value; }
        }

        public void RedrawOnIdle()
        {
            Invalidate(true);
        }

        /// <summary>
        /// Setting true commits the current application.
        /// </summary>
        protected bool SendCommit
        {
            get { return false; }
            set
            {
                if (value && CurrentApp != null)
                    CurrentApp.Commit();
            }
        }

        /// <summary>
        /// Attaches (true) or detaches (false) the table's middle-tier handlers; the base keeps the
        /// current application of the active channel.
        /// </summary>
        protected virtual void SubscribeEvents(bool subscribe)
        {
            if (subscribe)
            {
                ActiveChannel = Channels.ActiveChannel;
                CurrentApp = ActiveChannel.CurrentApplication;
            }
        }

        private void BaseTableControl_VisibleChanged(object sender, EventArgs e)
        {
            if (Channels != null)
                SubscribeEvents(Visible);
        }

        /// <summary>
        /// A frequency as a cell shows it: blanked while frequencies are blanked.
        /// </summary>
        protected string GetFreqValWithFreqBlankingCheck(double dVal)
        {
            return FrequencyBlanking ? BLANKED_FREQUENCY : dVal.ToString();
        }

        /// <summary>
        /// Enables or disables the numeric entry strips of the table.
        /// </summary>
        protected void EnableTextToolStrip(bool bEnable)
        {
            EnableTextToolStrip(Controls, bEnable);
        }

        private static void EnableTextToolStrip(Control.ControlCollection controls, bool bEnable)
        {
            foreach (Control control in controls)
            {
                if (control is TextBoxToolStrip)
                    control.Enabled = bEnable;
                else
                    EnableTextToolStrip(control.Controls, bEnable);
            }
        }

        protected void WriteInfoToEventLog(string s)
        {
            ELWrapper.WriteInfoToEventLog(s);
        }

        protected void WriteErrorToEventLog(string s)
        {
            ELWrapper.WriteErrorToEventLog(s);
        }

        protected void WriteErrorToEventLog(Exception ex)
        {
            ELWrapper.WriteErrorToEventLog(ex);
        }

        protected void WriteErrorToEventLog(string s, Exception ex)
        {
            ELWrapper.WriteErrorToEventLog(s, ex);
        }
    }
}
