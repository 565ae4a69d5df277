/*
 * Keeps the sweep-only-active-channels toggle in step with the shared Channels.SweepOnlyActChannel
 * setting, and opens the channel configuration dialog. Clicking the toggle writes the new value to
 * Channels. The menu's own display changes only through SweepActiveCh, which is set from the
 * change event and from updateLocalVariables once events are subscribed. While only active
 * channels are swept, the channel configuration entry is disabled.
 */
using System;
using System.Windows.Forms;
using SolriFen.Globals;
using AC_MiddleTierPublic;


namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// Can be used to select various Channel Configuration.
    /// </summary>
    public partial class ChannelSweepConfigMenu : BaseMenuControl
    {
        /// <summary>
        /// This is the one place where the toggle face and the config entry's enabled state change
        /// together: true shows Selection2 (ON) and disables ChannelConfigSelection, false shows
        /// Selection1 (OFF) and enables it.
        /// </summary>
        public bool SweepActiveCh
        {
            get
            {
                return sweepActiveCh;

            }
            set
            {
                sweepActiveCh = value;
                if (sweepActiveCh)
                {
                    SweepActiveChannelSelectionTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                    ChannelConfigSelection.Enabled = false;
                }
                else
                {
                    SweepActiveChannelSelectionTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                    ChannelConfigSelection.Enabled = true;
                }
            }
        }

        private bool sweepActiveCh = false;

        /// <summary>
        /// Initializes a new instance of the ChannelSweepConfigMenu class.
        /// </summary>
        public ChannelSweepConfigMenu()
            : base()
        {
            InitializeComponent();
            // Replaces the designer's one-line label with a two-line version.
            ChannelConfigSelection.ParamLabel = "Channel" + Environment.NewLine + "Sweep Config.";
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                Channels.SweepOnlyActChannelValueChangeEvent +=
                           new EventHandler<OneParamEventArg<bool>>(Channels_SweepOnlyActChannelValueChangeEvent);
                // Pulls the current value right after subscribing, so changes made while the menu
                // was unsubscribed are shown.
                updateLocalVariables();
            }
            else
            {
                // A new delegate for the same instance method compares equal to the one added
                // above, so this removes that handler.
                Channels.SweepOnlyActChannelValueChangeEvent -=
                          new EventHandler<OneParamEventArg<bool>>(Channels_SweepOnlyActChannelValueChangeEvent);
            }
        }

        /// <summary>
        /// Echoes the shared setting back into the toggle and the enabled state of the config
        /// entry.
        /// </summary>
        private void Channels_SweepOnlyActChannelValueChangeEvent(object sender, OneParamEventArg<bool> e)
        {
            SweepActiveCh = e.Arg1;
        }

        protected override void updateLocalVariables()
        {
            // Update necessary flags
            SweepActiveCh = Channels.SweepOnlyActChannel;

        }

        /// <summary>
        /// Shows the channel configuration dialog.
        /// </summary>
        private void ChannelConfigSelection_Click(object sender, EventArgs e)
        {
            TableDialogController.ChangeDialog("MeasureChannelConfigDlg");
        }

        private void SweepActiveChannelSelectionTO_Click(object sender, EventArgs e)
        {
            // The value the toggle holds when Click fires decides the setting; Selection2 means ON
            // and anything else means OFF.
            GUIEnum.ToggleSel toggleValue = ((ToggleRMenuItem)sender).ToggleValue;
            try
            {
                if (toggleValue == GUIEnum.ToggleSel.Selection2)
                    Channels.SweepOnlyActChannel = true;
                else
                    Channels.SweepOnlyActChannel = false;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }
        }
    }
}
