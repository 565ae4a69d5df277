using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

using SolriFen.HelpSystem;
using SolriFen.MainFrame;
using SolriFen.MenuComponents;
using SolriFen.Options_Framework;
using SolriFen.TablesDialogsComponents;
using SolriFen.TablesDialogsComponents.Dialogs;
using SolriFen.Utilities;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using AC_DisplayControl;
using SolriFen.Options_Framework_NotUsed;


namespace SolriFen.MainFrame
{
    /// <summary>
    /// Top level form that displays the main GUI.
    /// </summary>
    public partial class MainForm : Form, IMessageFilter
    {
        private void SystemLimitController_LimitTestStateChanged(object sender, TwoParamEventArgs<bool, Object> e)
        {
            // Start and stop changes of the limit test only affect the sign while the controller
            // says the fail sign is meant to be showing.
            if (systemControl.SystemLimitController.IsFailSignShowing)
            {
                if (e.Arg1)
                {
                    // The event may arrive on a non-UI thread; BeginInvoke queues the work on the
                    // form's thread without waiting for it.
                    if (this.InvokeRequired)
                        this.BeginInvoke(new MethodInvoker(showLimitTestSign));
                    else
                        this.showLimitTestSign();
                }
                else
                {
                    if (this.InvokeRequired)
                        this.BeginInvoke(new MethodInvoker(hideLimitTestSign));
                    else
                        this.hideLimitTestSign();
                }
            }
        }

        private bool IsPeformingPreset()
        {
            bool isPerformingPreset = false;
            // Only PreSweep and Sweeping count as performing a preset; NotSweeping and any
            // unlisted state return false.
            switch (PresetState)
            {
                case MTEnum.PresetStateEnum.PreSweep:
                case MTEnum.PresetStateEnum.Sweeping:
                    {
                        isPerformingPreset = true;
                        break;
                    }
                case MTEnum.PresetStateEnum.NotSweeping:
                default:
                    {
                        break;
                    }
            }

            return isPerformingPreset;
        }

        // The channel reported by the instrument when the limit test fail.
        // We will try to show the channel on the GUI.
        public string FailChannel
        {
            get
            {
                return failChannel;
            }
            set
            {
                failChannel = value;
            }
        }

        private void SystemLimitController_ShowFailSignStateChanged(object sender, TwoParamEventArgs<bool, Object> e)
        {   
            //For preset LimitLine off, and TestLimit On, The TestLimit Result needs to be shown. 
            if (this.IsPeformingPreset())            
            {
               // During a preset sweep the sign follows the event even when no limit test is on,
               // so a preset that turns the limit line off still shows the test result.
               SwitchLimitResultSignOnOff(e);
            }
            else
            {
                if (systemControl.SystemLimitController.IsAnyLimitTestOn())
                {
                    SwitchLimitResultSignOnOff(e);
                }
                else
                {
                    // Outside a preset with no limit test on, the request is forced to "hide"
                    // whatever the event asked for, keeping the original second argument.
                    SwitchLimitResultSignOnOff(new TwoParamEventArgs<bool, Object>(false, e.Arg2));
                }
            }
        }

        private void SwitchLimitResultSignOnOff(TwoParamEventArgs<bool, Object> e)
        {
            if (e.Arg1)
            {
                if (this.InvokeRequired)
                    this.BeginInvoke(new MethodInvoker(showLimitTestSign));
                else
                    this.showLimitTestSign();
            }
            else
            {
                if (this.InvokeRequired)
                    this.BeginInvoke(new MethodInvoker(hideLimitTestSign));
                else
                    this.hideLimitTestSign();
            }
        }

        // The instrument reports the channels failing the limit test.

        // This method is called whenever the Limit Test fails or is passed.

        private void SystemLimitController_LimitTestResult(object sender, AC_MiddleTierPublic.TwoParamEventArgs<bool, List<AC_MiddleTierPublic.MTEnum.ChannelEnum>> e)
        {
            // If the Limit Test is Failed,
            //setting the failFlag on the GUI to True (displayed in red on the GUI).
            if (!e.Arg1)
            {
                // Only the flag and text are updated here; the sign itself is refreshed by the
                // timer tick, so the display lags the result by at most one timer interval.
                FailFlag = true;
                // This method is used to decode the channel value.
                FailChannel = "Ch: ";
                for (int i = 0; i < e.Arg2.Count; i++)
                {
                    // Repeated concatenation builds a new string per channel, which is fine for a
                    // short channel list.
                    FailChannel = FailChannel + decodeChannelEnum(e.Arg2[i]) + ".";
                }                
            } 
            else
            {
                FailFlag = false;
            }            
        }

        // This method is used to refrach the Limit test result every 30 milliseconds.
        private void timer_Tick(object sender, EventArgs e)
        {            
            configLimitFailSign();
        }

        // This method is used to show the Limit Fail sign, the Limit Channels failing, when the limit test is on.
        private void showLimitTestSign()
        {            
            //Set the Configuration of the Test Limit method.
            timer.Interval = 30;

            //Subscribing the Event.
            systemControl.SystemLimitController.LimitTestResult -= new EventHandler<TwoParamEventArgs<bool, List<MTEnum.ChannelEnum>>>(SystemLimitController_LimitTestResult);
            // Removing before adding keeps exactly one subscription of each handler even when the
            // sign is shown repeatedly; without the removal, each call would add another handler
            // and the tick and result work would run several times.
            timer.Tick -= new EventHandler(timer_Tick);
            systemControl.SystemLimitController.LimitTestResult += new EventHandler<TwoParamEventArgs<bool, List<MTEnum.ChannelEnum>>>(SystemLimitController_LimitTestResult);
            timer.Tick += new EventHandler(timer_Tick);
            
            // The sign starts hidden and is then shown owned by the parent; the first tick sets
            // the pass or fail labels, so no stale labels appear before the timer fires.
            timer.Start();
            failSign.Visible = false;
            failSign.Show(this.Parent);
        }

        // This method is used to hide the Limit Fail sign when the limit test is off.
        private void hideLimitTestSign()
        {
            // Stopping the timer first keeps a pending tick from reconfiguring the sign while it
            // is being hidden.
            timer.Stop();
            //Unsubscribing the Event.
            systemControl.SystemLimitController.LimitTestResult -= new EventHandler<TwoParamEventArgs<bool, List<MTEnum.ChannelEnum>>>(SystemLimitController_LimitTestResult);
            timer.Tick -= new EventHandler(timer_Tick);
            failSign.Hide();
        }

        //This method is used to decode the channel value.
        private string decodeChannelEnum(MTEnum.ChannelEnum chanNum)
        {
            // The Channel Num needs to convert to a int and increased by 1. Not 'com#' sent to the instrument. 
            string channum = Convert.ToString((int)chanNum + 1);
            return channum;
        }
        
        // configLimitFailSign() method changes the Limit Sign (LimitFailSignDlg).
        private void configLimitFailSign()
        {            
            // The timer is paused while the labels are updated so a tick cannot run again in the
            // middle of this update, and it is restarted at the end.
            timer.Stop();
            if (FailFlag)
            {
                //Limit Test Fail Configurations.
                failSign.failChannelLabel.Text = FailChannel;
                failSign.limitFailLabel.Visible = true;
                failSign.limitPassLabel.Visible = false;

                // On the four E5063BST variants the failing-channel list is never shown; only the
                // fail label appears.
                if (systemControl.ValleNor == MTEnum.ValleNor.E5063BST || systemControl.ValleNor == MTEnum.ValleNor.E5063BST_024 || systemControl.ValleNor == MTEnum.ValleNor.E5063BST_042 || systemControl.ValleNor == MTEnum.ValleNor.E5063BST_051)
                    failSign.failChannelLabel.Visible = false;
                else
                    failSign.failChannelLabel.Visible = true;
                
            }
            else
            {
                //Limit Test Pass Configurations.
                failSign.limitPassLabel.Visible = true;
                failSign.limitFailLabel.Visible = false;
                failSign.failChannelLabel.Visible = false;
            }

            timer.Start();
        }
        /// <summary>
        /// Event handler for the help system button and files
        /// </summary>
        private void OnHelpSystemEvent(object sender, HelpSystemEventArgs eventargs)
		{
			if (eventargs.HelpState == HELPSTATE.SHOW)
			{
				MessageBox.Show("GUI Event Sink: Help Shown");
			}
			else if (eventargs.HelpState == HELPSTATE.HIDE)
			{
				MessageBox.Show("GUI Event Sink: Help Hidden");
			}
		}

		/// <summary>
		/// Handles the display and control of the help system panel
		/// </summary>
		/// <param name="eHelpState"></param>
		public void HandleHelpSystemPanelControl(HELPSTATE eHelpState)
		{
			try
			{
				if (eHelpState == HELPSTATE.SHOW)
				{
                    // When the menu panel is collapsed its width is added, so the help panel also
                    // covers the space the menu would take; its height spans both dialog panels.
                    if (displayMenuSplitContainer.Panel2Collapsed)
                    {
                        pnlHelp.Width = displayDialogSplitContainer.Panel1.Width + displayDialogSplitContainer.Panel2.Width + displayMenuSplitContainer.Panel2.Width;
                    }
                    else
                    {
                        pnlHelp.Width = displayDialogSplitContainer.Panel1.Width + displayDialogSplitContainer.Panel2.Width;
                    }
                    pnlHelp.Height = displayDialogSplitContainer.Panel1.Height + displayDialogSplitContainer.Panel2.Height;
        			this.pnlHelp.Visible = true;
				}
				else
				{
					this.pnlHelp.Visible = false;
				}
			}
            catch (Exception)
            {
            }
		}

        /// <summary>
        /// Handles the mouse click for any of the help tool strip menu item
        /// </summary>
        /// <param name="sender"></param>
        private void HandleHelpToolStripClick(object sender)
        {
            if (null == sender)
            {
                return;
            }

            SetBackLight(GUIEnum.FrontPanelKeys.Help);

            // Retrieve the control that was clicked
            string name = ((ToolStripMenuItem)sender).Name;

            // Toggle on or off that menu item option.
            LOOKUPMODE lookupMode = LOOKUPMODE.NOTASSIGNED;
            string topicUrlString = null;

            switch (name)
            {
                case "browseHelpMenuItem": // browse/Lookup mode
                case "indexToolStripMenuItem":
                // Every item name other than the context-sensitive one, including names not
                // listed, toggles browse mode.
                default:
                    // toggle Browse/Lookup mode
                    this.browseHelpMenuItem.Checked = !this.browseHelpMenuItem.Checked;

                    // Vesuvius and VesuviusT use the BROWSE state; other instruments use SHOW so
                    // that F1 help keeps working.
                    if (this.InstrumentType == GUIEnum.InstrumentType.Vesuvius || this.InstrumentType == GUIEnum.InstrumentType.VesuviusT)
                    {
                        this.HelpState = (this.browseHelpMenuItem.Checked) ? HELPSTATE.BROWSE : HELPSTATE.HIDE;
                    }
                    else
                    {
                        // so as to continue supporting ?f1. HelpState is the state the help controller
                        // toggles from (as the Help key sets it): HIDE shows the help panel.
                        this.HelpState = (this.browseHelpMenuItem.Checked) ? HELPSTATE.HIDE : HELPSTATE.SHOW;
                    }
                    

                    // Remove checkmarks from other menu items
                    this.contentsToolStripMenuItem.Checked = false;
                    this.searchToolStripMenuItem.Checked = false;
                    this.favoritesToolStripMenuItem.Checked = false;
                    this.contextSensitiveHelpMenuItem.Checked = false;

                    lookupMode = (this.browseHelpMenuItem.Checked) ? LOOKUPMODE.BROWSE : LOOKUPMODE.NONE;
                    break;

                case "contextSensitiveHelpMenuItem": // in case, the behavior is like F1 mode.

                    // toggle the context sensitive help item
                    this.contextSensitiveHelpMenuItem.Checked = !this.contextSensitiveHelpMenuItem.Checked;

                    this.HelpState = (this.contextSensitiveHelpMenuItem.Checked) ? HELPSTATE.SHOW : HELPSTATE.HIDE;

                    if (HelpState == HELPSTATE.HIDE)
                    {
                        CloseOnScreenKeyboard();
                    }

                    // Remove checkmarks from other menu items
                    this.indexToolStripMenuItem.Checked = false;
                    this.searchToolStripMenuItem.Checked = false;
                    this.favoritesToolStripMenuItem.Checked = false;
                    this.browseHelpMenuItem.Checked = false;
                    // Only context-sensitive mode passes a topic to the help controller; browse
                    // mode passes null.
                    topicUrlString = this.menuController.TopicString;

                    lookupMode = (this.contextSensitiveHelpMenuItem.Checked) ? LOOKUPMODE.F1 : LOOKUPMODE.NONE;
                    break;
            }

            // Pass the lookup mode along with the topic pagename
            // execute the option based on user selection
            this.m_HelpSystemController.HandleHelpInvoke(lookupMode, this.HelpState, topicUrlString);
        }

        /// <summary>
        /// DisplayMessage - to display message
        /// </summary>
        /// <param name="strMessage">- the message to display</param>
        /// <param name="drResult">- the result of the message display</param>
        private void DisplayMessage(string strMessage, out DialogResult drResult)
        {
            drResult = MessageBox.Show(strMessage);
        }

        /// <summary>
        /// Displays the option information
        /// </summary>
        private void HandleOptionQuery()
        {
            try
            {
                OptionStatusDisplay optionDisplay = new OptionStatusDisplay(
                        Constants.UserType.Engineer,
                        "Installed Options");
                optionDisplay.ShowDialog();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Handles the user selection for "Instrument Option".  This will display the
        /// instrument's installed options.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InstrumentOptionsMenuItem_Click(object sender, EventArgs e)
        {
            // Handle the option display
            HandleOptionQuery();
        }

        /// <summary>
        /// Initial the color feature, make the display color by either normal or invert.
        /// </summary>
        private void InitializeColorFeature()
        {
            try
            {
                // The invert toggle handler is attached once here; the per-element handlers for
                // the active colour set are then attached to match the current setting.
                systemControl.ColorConfig.IsInvertColorChangeEvent += new EventHandler<OneParamEventArg<bool>>(ColorConfig_IsInvertColorChangeEvent);

                if (systemControl.ColorConfig.IsInvertColor)
                {
                    this.SubscribeInvertChangeEvents(true);
                    // The dialog may not be registered yet at start-up, so the initial colours are
                    // only applied when it exists.
                    if (this.tableDialogControl.DialogControl.DialogCollection.ContainsKey("ColorSetupDialog"))
                    {
                        //Update on GUI copy only
                        ((ColorSetupDlg)this.tableDialogControl.DialogControl.DialogCollection["ColorSetupDialog"]).applyColor(true, this.vnaDisplayControl);
                    }
                }
                else
                {
                    this.SubscribeNormalChangeEvents(true);
                    if (this.tableDialogControl.DialogControl.DialogCollection.ContainsKey("ColorSetupDialog"))
                    {
                        //Update on GUI copy only
                        ((ColorSetupDlg)this.tableDialogControl.DialogControl.DialogCollection["ColorSetupDialog"]).applyColor(false, this.vnaDisplayControl);
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// The per-element handlers below index the dialog without checking for it, so they assume
        /// ColorSetupDialog is registered by the time any colour change is raised.
        /// </summary>
        private void ColorConfig_MemTraceNormalChangeEvent(object sender, AC_MiddleTierPublic.TwoParamEventArgs<Color, int> e)
        {
            ((ColorSetupDlg)this.tableDialogControl.DialogControl.DialogCollection["ColorSetupDialog"]).updateMemTrace(false, e.Arg2);
        }

        private void ColorConfig_TraceNormalChangeEvent(object sender, AC_MiddleTierPublic.TwoParamEventArgs<Color, int> e)
        {
            ((ColorSetupDlg)this.tableDialogControl.DialogControl.DialogCollection["ColorSetupDialog"]).updateTrace(false, e.Arg2);
        }

        private void ColorConfig_LimitLineNormalChangeEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<Color> e)
        {
            ((ColorSetupDlg)this.tableDialogControl.DialogControl.DialogCollection["ColorSetupDialog"]).updateLimitLine(false);
        }

        private void ColorConfig_GraticuleNormalChangeEvent(object sender, AC_MiddleTierPublic.TwoParamEventArgs<Color, Color> e)
        {
            ((ColorSetupDlg)this.tableDialogControl.DialogControl.DialogCollection["ColorSetupDialog"]).updateGraticule(false);
        }

        private void ColorConfig_BackgroundNormalChangeEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<Color> e)
        {
            ((ColorSetupDlg)this.tableDialogControl.DialogControl.DialogCollection["ColorSetupDialog"]).updateBackGround(false, this.vnaDisplayControl);
        }

        private void ColorConfig_MemTraceInvertChangeEvent(object sender, AC_MiddleTierPublic.TwoParamEventArgs<Color, int> e)
        {
            ((ColorSetupDlg)this.tableDialogControl.DialogControl.DialogCollection["ColorSetupDialog"]).updateMemTrace(true, e.Arg2);
        }

        private void ColorConfig_TraceInvertChangeEvent(object sender, AC_MiddleTierPublic.TwoParamEventArgs<Color, int> e)
        {
            ((ColorSetupDlg)this.tableDialogControl.DialogControl.DialogCollection["ColorSetupDialog"]).updateTrace(true, e.Arg2);
        }

        private void ColorConfig_LimitLineInvertChangeEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<Color> e)
        {
            ((ColorSetupDlg)this.tableDialogControl.DialogControl.DialogCollection["ColorSetupDialog"]).updateLimitLine(true);
        }

        private void ColorConfig_GraticuleInvertChangeEvent(object sender, AC_MiddleTierPublic.TwoParamEventArgs<Color, Color> e)
        {
            ((ColorSetupDlg)this.tableDialogControl.DialogControl.DialogCollection["ColorSetupDialog"]).updateGraticule(true);
        }

        private void ColorConfig_BackgroundInvertChangeEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<Color> e)
        {
            ((ColorSetupDlg)this.tableDialogControl.DialogControl.DialogCollection["ColorSetupDialog"]).updateBackGround(true, this.vnaDisplayControl);
        }

        private void ColorConfig_IsInvertColorChangeEvent(object sender, OneParamEventArg<bool> e)
        {
            if (e.Arg1)
            {
                //Subscribing the invert change events and unsubscribing the normal change events
                //  also updating the GUI copy ColorSetupDlg members  
                this.SubscribeNormalChangeEvents(false);
                this.SubscribeInvertChangeEvents(true);
                ((ColorSetupDlg)this.tableDialogControl.DialogControl.DialogCollection["ColorSetupDialog"]).applyColor(true, this.vnaDisplayControl);
            }
            else
            {
                //Subscribing the normal change events and unsubscribing the invert change events
                //  also updating the GUI copy ColorSetupDlg members
                this.SubscribeInvertChangeEvents(false);
                this.SubscribeNormalChangeEvents(true);
                ((ColorSetupDlg)this.tableDialogControl.DialogControl.DialogCollection["ColorSetupDialog"]).applyColor(false, this.vnaDisplayControl);
            }
        }

        private void SubscribeNormalChangeEvents(bool subscribe)
        {
            if (subscribe)
            {
                systemControl.ColorConfig.BackgroundNormalChangeEvent += new EventHandler<OneParamEventArg<Color>>(ColorConfig_BackgroundNormalChangeEvent);
                systemControl.ColorConfig.GraticuleNormalChangeEvent += new EventHandler<TwoParamEventArgs<Color, Color>>(ColorConfig_GraticuleNormalChangeEvent);
                systemControl.ColorConfig.LimitLineNormalChangeEvent += new EventHandler<OneParamEventArg<Color>>(ColorConfig_LimitLineNormalChangeEvent);
                systemControl.ColorConfig.TraceNormalChangeEvent += new EventHandler<TwoParamEventArgs<Color, int>>(ColorConfig_TraceNormalChangeEvent);
                systemControl.ColorConfig.MemTraceNormalChangeEvent += new EventHandler<TwoParamEventArgs<Color, int>>(ColorConfig_MemTraceNormalChangeEvent);
                systemControl.ColorConfig.MarkerNormalChangeEvent += new EventHandler<OneParamEventArg<Color>>(ColorConfig_MarkerNormalChangeEvent);
                systemControl.ColorConfig.GCIndicatorNormalChangeEvent += new EventHandler<OneParamEventArg<Color>>(ColorConfig_GCIndicatorNormalChangeEvent);
            }
            else
            {
                systemControl.ColorConfig.BackgroundNormalChangeEvent -= new EventHandler<OneParamEventArg<Color>>(ColorConfig_BackgroundNormalChangeEvent);
                systemControl.ColorConfig.GraticuleNormalChangeEvent -= new EventHandler<TwoParamEventArgs<Color, Color>>(ColorConfig_GraticuleNormalChangeEvent);
                systemControl.ColorConfig.LimitLineNormalChangeEvent -= new EventHandler<OneParamEventArg<Color>>(ColorConfig_LimitLineNormalChangeEvent);
                systemControl.ColorConfig.TraceNormalChangeEvent -= new EventHandler<TwoParamEventArgs<Color, int>>(ColorConfig_TraceNormalChangeEvent);
                systemControl.ColorConfig.MemTraceNormalChangeEvent -= new EventHandler<TwoParamEventArgs<Color, int>>(ColorConfig_MemTraceNormalChangeEvent);
                systemControl.ColorConfig.MarkerNormalChangeEvent -= new EventHandler<OneParamEventArg<Color>>(ColorConfig_MarkerNormalChangeEvent);
                systemControl.ColorConfig.GCIndicatorNormalChangeEvent -= new EventHandler<OneParamEventArg<Color>>(ColorConfig_GCIndicatorNormalChangeEvent);
            }
        }

        private void ColorConfig_GCIndicatorNormalChangeEvent(object sender, OneParamEventArg<Color> e)
        {
            ((ColorSetupDlg)this.tableDialogControl.DialogControl.DialogCollection["ColorSetupDialog"]).updateGCIndicator(false);
        }

        private void ColorConfig_MarkerNormalChangeEvent(object sender, OneParamEventArg<Color> e)
        {
            ((ColorSetupDlg)this.tableDialogControl.DialogControl.DialogCollection["ColorSetupDialog"]).updateMarker(false);
        }

        private void SubscribeInvertChangeEvents(bool subscribe)
        {
            if (subscribe)
            {
                systemControl.ColorConfig.BackgroundInvertChangeEvent += new EventHandler<OneParamEventArg<Color>>(ColorConfig_BackgroundInvertChangeEvent);
                systemControl.ColorConfig.GraticuleInvertChangeEvent += new EventHandler<TwoParamEventArgs<Color, Color>>(ColorConfig_GraticuleInvertChangeEvent);
                systemControl.ColorConfig.LimitLineInvertChangeEvent += new EventHandler<OneParamEventArg<Color>>(ColorConfig_LimitLineInvertChangeEvent);
                systemControl.ColorConfig.TraceInvertChangeEvent += new EventHandler<TwoParamEventArgs<Color, int>>(ColorConfig_TraceInvertChangeEvent);
                systemControl.ColorConfig.MemTraceInvertChangeEvent += new EventHandler<TwoParamEventArgs<Color, int>>(ColorConfig_MemTraceInvertChangeEvent);
                systemControl.ColorConfig.MarkerInvertChangeEvent += new EventHandler<OneParamEventArg<Color>>(ColorConfig_MarkerInvertChangeEvent);
                systemControl.ColorConfig.GCIndicatorInvertChangeEvent += new EventHandler<OneParamEventArg<Color>>(ColorConfig_GCIndicatorInvertChangeEvent);
            }
            else
            {
                systemControl.ColorConfig.BackgroundInvertChangeEvent -= new EventHandler<OneParamEventArg<Color>>(ColorConfig_BackgroundInvertChangeEvent);
                systemControl.ColorConfig.GraticuleInvertChangeEvent -= new EventHandler<TwoParamEventArgs<Color, Color>>(ColorConfig_GraticuleInvertChangeEvent);
                systemControl.ColorConfig.LimitLineInvertChangeEvent -= new EventHandler<OneParamEventArg<Color>>(ColorConfig_LimitLineInvertChangeEvent);
                systemControl.ColorConfig.TraceInvertChangeEvent -= new EventHandler<TwoParamEventArgs<Color, int>>(ColorConfig_TraceInvertChangeEvent);
                systemControl.ColorConfig.MemTraceInvertChangeEvent -= new EventHandler<TwoParamEventArgs<Color, int>>(ColorConfig_MemTraceInvertChangeEvent);
                systemControl.ColorConfig.MarkerInvertChangeEvent -= new EventHandler<OneParamEventArg<Color>>(ColorConfig_MarkerInvertChangeEvent);
                systemControl.ColorConfig.GCIndicatorInvertChangeEvent -= new EventHandler<OneParamEventArg<Color>>(ColorConfig_GCIndicatorInvertChangeEvent);
            }
        }

        private void ColorConfig_GCIndicatorInvertChangeEvent(object sender, OneParamEventArg<Color> e)
        {
            ((ColorSetupDlg)this.tableDialogControl.DialogControl.DialogCollection["ColorSetupDialog"]).updateGCIndicator(true);
        }

        private void ColorConfig_MarkerInvertChangeEvent(object sender, OneParamEventArg<Color> e)
        {
            ((ColorSetupDlg)this.tableDialogControl.DialogControl.DialogCollection["ColorSetupDialog"]).updateMarker(true);
        }

        /// <summary>
        /// Checks to see if the instrument is a 100K.
        /// </summary>
        private void CheckFor100K()
        {
            // The E5063BST variants keep the channel menu items in their current state; the check
            // below runs only for other models.
            if (this.SystemControl.ValleNor != MTEnum.ValleNor.E5063BST && this.SystemControl.ValleNor != MTEnum.ValleNor.E5063BST_024 && this.SystemControl.ValleNor != MTEnum.ValleNor.E5063BST_042 && this.SystemControl.ValleNor != MTEnum.ValleNor.E5063BST_051)
            {
                try
                {
                    // On a 100K setup the channel navigation items and their separator are hidden,
                    // otherwise all shown.
                    bool showChannelMenu = !this.systemControl.Configuration.Is100KSetup;

                    // do not display the Channels > items for the 100K
                    this.channelMaxTopMenuItem.Visible = showChannelMenu;
                    this.channelMenuTopMenuItem.Visible = showChannelMenu;
                    this.channelNextTopMenuItem.Visible = showChannelMenu;
                    this.channelPrevTopMenuItem.Visible = showChannelMenu;
                    this.channelRelatedTopMenuItemSeparator.Visible = showChannelMenu;
                    
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }

        // The firmware version info is displayed incorrectly in 
        //  the GUI overview and is not displayed in the GUI in the Master.
        // 
        // parse dspVersion to NiosVal and FpgaVal
        private bool ParseDspVersion(MTEnum.ChannelEnum ch, out long NiosVal, out long FpgaVal)
        {
            bool success = false;
            char[] splitter = new char[1] { '/' };
            string versionstring = this.systemControl.Configuration.DSPVersionNumber;
            // Split on '/' returns the whole string as a single element when no '/' is present, so
            // versions always has at least one entry here. A null DSPVersionNumber would throw at
            // this call, before any output is assigned.
            string[] versions = versionstring.Split(splitter);
            // (Neptune 5065B 1port):
            // Each channel can have DSP version. But DspVesion (getting from systemControl.Configuration.DspVesion) returns FVA-FVA version string taken from firmware file (of last SW restart). 
            // For other models (7,8,9 ports), Dsp version returned in form of  "FVA"-"FVA" or "FPGA"-"DSP. 
            if (this.systemControl.ValleNor == MTEnum.ValleNor.E5063BST_051)
            {
                // systemControl.Configuration.GetDSPVersionNumber(ch) returns string in form of  "FPGA"-"DSP"
                versions[0] = this.systemControl.Configuration.GetDSPVersionNumber(ch);//update version with DSP version w/ the channel
                // Add united (for all channels) FPGA version (present there as versions[1])
                Array.Resize(ref versions, versions.Length + 1);
                // The appended entry becomes versions[2] after the resize, so only versions[0] and
                // versions[1] feed the conversion below. For a "A/B" string, versions[0] is
                // replaced with the per-channel value and versions[1] stays the second field taken
                // from the configuration string.
                versions[versions.Length - 1] = "V2.0.00";
            }
            // Fewer than two fields means no '/' was present in the configuration string; both
            // outputs are then zero and the method returns false. The resize above means the
            // E5063BST_051 path always reaches this branch with at least two entries.
            if ( versions.Length >= 2 )
            {
                try 
                {
                    // Both conversions must succeed before success is set; if the second throws,
                    // both outputs are reset to zero rather than leaving the first value in place.
                    NiosVal = this.systemControl.ConvertVersionStringToValue(versions[0]);
                    FpgaVal = this.systemControl.ConvertVersionStringToValue(versions[1]);
                    success = true;
                }
                catch (Exception e)
                {
                    NiosVal = 0;
                    FpgaVal = 0;
                    this.WriteErrorToEventLog("Exception caught converting Version to Value.", e);
                }
            }
            else
            {
                NiosVal = 0;
                FpgaVal = 0;
            } 
            return success;
        }

        /// <summary>
        /// The firmware version info is displayed incorrectly in 
        ///   the GUI overview and is not displayed in the GUI in the Master.
        /// Returns true if the file was found to exist and was read correctly.
        ///     Outputs NiosVal and FpgaVal
        /// </summary>
        private bool ReadFPGAVersionFile(out long NiosVal, out long FpgaVal)
        {
            bool success = false;
            string filePath = "";
            string appDir = "";
            // The folder is first looked up under the Program Files path reported for this
            // process, and only if it is absent is " (x86)" appended to that path.
            appDir = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) +
                        "\\Rendalor Company\\Shockline\\Application\\Firmware\\";
            if (!Directory.Exists(appDir))
            {
                // the 32 bit version of the GUI was installed on a 64 bit system
                appDir = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + " (x86)" +
                        "\\Rendalor Company\\Shockline\\Application\\Firmware\\";
            }
            // The path always ends in a separator, so LastIndexOf finds that trailing separator
            // and the Remove below strips only it, leaving the firmware folder without a final
            // '\'.
            int index = appDir.LastIndexOf("\\");
            if (index != -1)
            {
                // Remove the trailing separator from directory name
                string fwPath = appDir.Remove(index, appDir.Length - index);
                // Only three models get a file path; for any other model filePath stays empty,
                // File.Exists returns false for it, and the method reports failure with zero
                // outputs.
                if (systemControl.ValleNor == MTEnum.ValleNor.E5063BST)
                {
                    // The plain E5063BST reads a different subfolder depending on whether the
                    // external ports test set is on.
                    if (systemControl.Configuration.IsExternalPortsTestSetOn)
                    {
                        filePath = fwPath + "\\MS46524A\\FPGAVersion.xml";
                    }
                    else
                    {
                        filePath = fwPath + "\\MS46522A\\FPGAVersion.xml";
                    }
                }
                else if (systemControl.ValleNor == MTEnum.ValleNor.E5063BST_042)
                {
                    filePath = fwPath + "\\MS46322A\\FPGAVersion.xml";
                }
                else if (systemControl.ValleNor == MTEnum.ValleNor.E5063BST_051)
                {
                    filePath = fwPath + "\\MS46121A\\FPGAVersion.xml";//*New structure type and file name*
                }
                // E5063b 100khz file path same with E5063a plus 10Mhz is not install
            }
            // A missing file is not an error: both outputs are zero and the result is false.
            if (File.Exists(filePath))
            {
                string NiosVal_Str = "";
                string FpgaVal_Str = "";
                //Read Nios information from file
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    // If the element is missing, ReadToFollowing leaves the reader at end of file
                    // and ReadElementContentAsString then throws; that exception is outside the
                    // try block and propagates to the caller.
                    reader.ReadToFollowing("NiosVal");
                    NiosVal_Str = reader.ReadElementContentAsString();
                }

                //Read FPGA information from file
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    reader.ReadToFollowing("FpgaVal");
                    FpgaVal_Str = reader.ReadElementContentAsString();
                }

                // Conversion failures are logged and turn into a false result with both outputs
                // zero, so callers can rely on the outputs being assigned on every path that
                // returns.
                try
                {
                    NiosVal = this.systemControl.ConvertVersionStringToValue(NiosVal_Str);
                    FpgaVal = this.systemControl.ConvertVersionStringToValue(FpgaVal_Str);
                    success = true;
                }
                catch (Exception e)
                {
                    NiosVal = 0;
                    FpgaVal = 0;
                    this.WriteErrorToEventLog("Exception caught converting Version to Value.",  e);
                }
            }
            else
            {
                NiosVal = 0;
                FpgaVal = 0;
            }
            return success;
        }
    }
}
