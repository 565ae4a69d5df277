/*
 * Menu panel with two radio-style items that switch X-axis labels on or off for every channel at
 * once by calling Channels.SetAllXAxisLabelDisplay. Each click handler catches any exception from
 * that call and writes it to the event log, so a failure never reaches the UI.
 */
using System;

namespace SolriFen.MenuComponents.Menus.Display
{
    public partial class AllChanXAxisLabelsSetupMenu : BaseMenuControl
    {
        public AllChanXAxisLabelsSetupMenu()
        {
            InitializeComponent();

            // This runs after InitializeComponent so these two-line labels replace the single-line
            // ParamLabel text the designer assigns; moving it earlier would let the designer text
            // win.
            allXAxisLabelOffFunc.ParamLabel = "Turn Off All" + Environment.NewLine + " X-Axis Labels";
            allXAxisLabelOnFunc.ParamLabel = "Turn On All" + Environment.NewLine + " X-Axis Labels";
        }

        protected override void updateLocalVariables()
        {
            base.updateLocalVariables();
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            // Local state is refreshed only when subscribing, not when unsubscribing.
            if (subscribe)
            {
                updateLocalVariables();
            }
        }

        private void allXAxisLabelOn_Click(object sender, EventArgs e)
        {
            try
            {
                Channels.SetAllXAxisLabelDisplay(true);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in trying to SetAllXAxisLabelDisplay to ON", ex);
            }
        }

        private void allXAxisLabelOff_Click(object sender, EventArgs e)
        {
            try
            {
                Channels.SetAllXAxisLabelDisplay(false);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in trying to SetAllXAxisLabelDisplay to OFF", ex);
            }
        }
    }
}
