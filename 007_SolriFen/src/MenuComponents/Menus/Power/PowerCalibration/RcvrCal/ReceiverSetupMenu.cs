/*
 * Drives a menu of on/off toggles that mirror, per port, whether the test and reference receiver
 * calibrations held by CurrentApp.RcvrCalModule are applied, plus commands to save and recall
 * those calibrations as .rcvr files. When the menu subscribes, it refreshes the toggles from the
 * module and listens for the module's apply-change event and the troubleshooting-mode event;
 * unsubscribing detaches both. UpdateRcvrCalApplyFlag is the single path that copies module state
 * into the toggles, through the PortN...RcvrApplied properties, while the toggle click handlers
 * write the user's choice back to the module's IsApply flags. Ports 3 and 4 are shown and
 * refreshed only while the external-ports test set is configured on. Save and recall go through
 * the file-dialog helpers, which root the dialogs in the default data folder.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Soap;

using GUIEnum = SolriFen.GUIEnum;
using MTEnum = AC_MiddleTierPublic.MTEnum;
using VNAException = AC_MiddleTierPublic.VNAException;


namespace SolriFen.MenuComponents.Menus.Power.PowerCalibration.RcvrCal
{
    public partial class ReceiverSetupMenu : BaseMenuControl
    {
        #region Private Member Variables
            /// <summary>
            /// Module reference cached by SubscribeEvents through the RcvrCal property; the other
            /// methods here reach the module through CurrentApp.RcvrCalModule instead.
            /// </summary>
            private AC_MiddleTierPublic.IRcvrCalModule rcvrCal = null;

            /// <summary>
            /// Local copies of each port's applied state; each is written through its matching
            /// property so the toggle display changes with it.
            /// </summary>
            private bool port1testRcvrApplied = false;
            private bool port1refRcvrApplied = false;
            private bool port2testRcvrApplied = false;
            private bool port2refRcvrApplied = false;
            private bool port3testRcvrApplied = false;
            private bool port3refRcvrApplied = false;
            private bool port4testRcvrApplied = false;
            private bool port4refRcvrApplied = false;

            /// <summary>
            /// Backing field for InTroubleshooting, which also gates the Perform Receiver Cal item.
            /// </summary>
            private bool inTroubleshooting = false;

        #endregion

        public ReceiverSetupMenu()
        {
            // InitializeComponent must run first, because the label overrides below write to items
            // it creates.
            InitializeComponent();

            // Replaces the designer's one-line label with a two-line one; the text is kept as it
            // stands.
            rcvrCalUtilitiesSub.ParamLabel = "Receiver Cal" + Environment.NewLine + "Utilites";

            performRcvrCalSub.ParamLabel = "Perform" + Environment.NewLine + "Receiver Cal";

            // The designer declares the two dialog fields but never creates them, so both are
            // built here before any save or recall handler can use them.
            saveDialog = new SaveFileDialog();
            recallDialog = new OpenFileDialog();
        }

        #region Private Properties

            /// <summary>
            /// While troubleshooting mode is on, Perform Receiver Cal is disabled; turning it off
            /// enables the item again.
            /// </summary>
            private bool InTroubleshooting
            {
                get { return inTroubleshooting; }
                set
                {
                    inTroubleshooting = value;
                    if (value)
                    {
                        performRcvrCalSub.Enabled = false;
                    }
                    else
                    {
                        performRcvrCalSub.Enabled = true;
                    }
                }
            }

            /// <summary>
            /// Maps the flag onto the toggle: true selects Selection2, which the designer labels
            /// "ON", and false selects Selection1, labelled "OFF". The other seven port properties
            /// follow the same rule for their own toggle.
            /// </summary>
            private bool Port1RefRcvrApplied
            {
                get { return port1refRcvrApplied; }
                set
                {
                    port1refRcvrApplied = value;
                    if (value)
                        port1RefTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                    else
                        port1RefTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
            }

            private bool Port1TestRcvrApplied
            {
                get { return port1testRcvrApplied; }
                set
                {
                    port1testRcvrApplied = value;
                    if (value)
                        port1TestTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                    else
                        port1TestTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
            }

            private bool Port2RefRcvrApplied
            {
                get { return port2refRcvrApplied; }
                set
                {
                    port2refRcvrApplied = value;
                    if (value)
                        port2RefTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                    else
                        port2RefTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
            }

            private bool Port2TestRcvrApplied
            {
                get { return port2testRcvrApplied; }
                set
                {
                    port2testRcvrApplied = value;
                    if (value)
                        port2TestTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                    else
                        port2TestTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
            }

            private bool Port3RefRcvrApplied
            {
                get { return port3refRcvrApplied; }
                set
                {
                    port3refRcvrApplied = value;
                    if (value)
                        port3RefTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                    else
                        port3RefTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
            }

            private bool Port3TestRcvrApplied
            {
                get { return port3testRcvrApplied; }
                set
                {
                    port3testRcvrApplied = value;
                    if (value)
                        port3TestTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                    else
                        port3TestTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
            }

            private bool Port4RefRcvrApplied
            {
                get { return port4refRcvrApplied; }
                set
                {
                    port4refRcvrApplied = value;
                    if (value)
                        port4RefTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                    else
                        port4RefTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
            }

            private bool Port4TestRcvrApplied
            {
                get { return port4testRcvrApplied; }
                set
                {
                    port4testRcvrApplied = value;
                    if (value)
                        port4TestTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                    else
                        port4TestTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
            }
        #endregion

        #region Private Methods

            /// <summary>
            /// Shows the port 3 and port 4 toggles together with their separators only while the
            /// external-ports test set is on; the designer starts all eight hidden.
            /// </summary>
            private void SetVisibleItems()
            {
                if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                {
                    port3TestTO.Visible = true;
                    port3TestTOSeparator.Visible = true;
                    port3RefTO.Visible = true;
                    port3RefTOSeparator.Visible = true;
                    port4TestTO.Visible = true;
                    port4TestTOSeparator.Visible = true;
                    port4RefTO.Visible = true;
                    port4RefTOSeparator.Visible = true;
                }
                else
                {
                    port3TestTO.Visible = false;
                    port3TestTOSeparator.Visible = false;
                    port3RefTO.Visible = false;
                    port3RefTOSeparator.Visible = false;
                    port4TestTO.Visible = false;
                    port4TestTOSeparator.Visible = false;
                    port4RefTO.Visible = false;
                    port4RefTOSeparator.Visible = false;
                }
            }

            /// <summary>
            /// Resyncs the toggle states before visibility, so any port 3 and 4 items that become
            /// visible already show current values.
            /// </summary>
            protected override void updateLocalVariables()
            {
                UpdateRcvrCalApplyFlag();
                SetVisibleItems();
            }

            /// <summary>
            /// Called with true when the menu starts listening and with false when it stops; each
            /// branch must mirror the other so no handler stays attached after the menu is torn
            /// down.
            /// </summary>
            protected override void SubscribeEvents(bool subscribe)
            {
                base.SubscribeEvents(subscribe);
                // Cached on both calls, so RcvrCal follows whatever module CurrentApp exposes at
                // that time.
                RcvrCal = CurrentApp.RcvrCalModule;

                if (subscribe)
                {
                    // Refreshes before attaching handlers, so the menu shows current state even if
                    // no event has fired yet.
                    updateLocalVariables();
                    CurrentApp.RcvrCalModule.UpdateRcvrCalApplyEvent += new EventHandler(RcvrCalModule_UpdateRcvrCalApplyEvent);
                    SystemControl.Diagnostics.TroubleShooting.InTroubleShootingModeChange += new EventHandler<AC_MiddleTierPublic.OneParamEventArg<bool>>(TroubleShooting_InTroubleShootingModeChange);
                }
                else
                {
                    // Removing with a newly built delegate works because delegates compare equal
                    // when target and method match.
                    CurrentApp.RcvrCalModule.UpdateRcvrCalApplyEvent -= new EventHandler(RcvrCalModule_UpdateRcvrCalApplyEvent);
                    SystemControl.Diagnostics.TroubleShooting.InTroubleShootingModeChange -= new EventHandler<AC_MiddleTierPublic.OneParamEventArg<bool>>(TroubleShooting_InTroubleShootingModeChange);
                }
            }

            /// <summary>
            /// Pushes the troubleshooting flag from the event argument into InTroubleshooting,
            /// which enables or disables Perform Receiver Cal.
            /// </summary>
            void TroubleShooting_InTroubleShootingModeChange(object sender, AC_MiddleTierPublic.OneParamEventArg<bool> e)
            {
                InTroubleshooting = e.Arg1;
            }
        
            /// <summary>
            /// For each port side, the toggle shows the module's IsApply flag and is enabled only
            /// when IsCalExist is true. For example, a port 1 test cal that exists but is not
            /// applied gives an enabled toggle showing OFF, and one with no cal gives a disabled
            /// toggle.
            /// </summary>
            private void UpdateRcvrCalApplyFlag()
            {
                // Assigning through the property rather than the field keeps the stored flag and
                // the toggle display in step.
                Port1TestRcvrApplied = CurrentApp.RcvrCalModule.RcvrCalCoeffPorts[MTEnum.PortNumberEnum.Port1].TestRcvrCal.IsApply;
                if (CurrentApp.RcvrCalModule.RcvrCalCoeffPorts[MTEnum.PortNumberEnum.Port1].TestRcvrCal.IsCalExist)
                {
                        port1TestTO.Enabled = true;
                }
                else
                {
                        port1TestTO.Enabled = false;
                }

                Port1RefRcvrApplied = CurrentApp.RcvrCalModule.RcvrCalCoeffPorts[MTEnum.PortNumberEnum.Port1].RefRcvrCal.IsApply;
                if (CurrentApp.RcvrCalModule.RcvrCalCoeffPorts[MTEnum.PortNumberEnum.Port1].RefRcvrCal.IsCalExist)
                {
                        port1RefTO.Enabled = true;
                }
                else
                {
                        port1RefTO.Enabled = false;
                }

                Port2TestRcvrApplied = CurrentApp.RcvrCalModule.RcvrCalCoeffPorts[MTEnum.PortNumberEnum.Port2].TestRcvrCal.IsApply;
                if (CurrentApp.RcvrCalModule.RcvrCalCoeffPorts[MTEnum.PortNumberEnum.Port2].TestRcvrCal.IsCalExist)
                {
                        port2TestTO.Enabled = true;
                }
                else
                {
                        port2TestTO.Enabled = false;
                }

                Port2RefRcvrApplied = CurrentApp.RcvrCalModule.RcvrCalCoeffPorts[MTEnum.PortNumberEnum.Port2].RefRcvrCal.IsApply;
                if (CurrentApp.RcvrCalModule.RcvrCalCoeffPorts[MTEnum.PortNumberEnum.Port2].RefRcvrCal.IsCalExist)
                {
                        port2RefTO.Enabled = true;
                }
                else
                {
                        port2RefTO.Enabled = false;
                }

                // Ports 3 and 4 are read only in this mode; otherwise their flags and toggles keep
                // their last values, while SetVisibleItems keeps those items hidden.
                if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                {
                    Port3TestRcvrApplied = CurrentApp.RcvrCalModule.RcvrCalCoeffPorts[MTEnum.PortNumberEnum.Port3].TestRcvrCal.IsApply;
                    if (CurrentApp.RcvrCalModule.RcvrCalCoeffPorts[MTEnum.PortNumberEnum.Port3].TestRcvrCal.IsCalExist)
                    {
                        port3TestTO.Enabled = true;
                    }
                    else
                    {
                        port3TestTO.Enabled = false;
                    }

                    Port3RefRcvrApplied = CurrentApp.RcvrCalModule.RcvrCalCoeffPorts[MTEnum.PortNumberEnum.Port3].RefRcvrCal.IsApply;
                    if (CurrentApp.RcvrCalModule.RcvrCalCoeffPorts[MTEnum.PortNumberEnum.Port3].RefRcvrCal.IsCalExist)
                    {
                        port3RefTO.Enabled = true;
                    }
                    else
                    {
                        port3RefTO.Enabled = false;
                    }

                    Port4TestRcvrApplied = CurrentApp.RcvrCalModule.RcvrCalCoeffPorts[MTEnum.PortNumberEnum.Port4].TestRcvrCal.IsApply;
                    if (CurrentApp.RcvrCalModule.RcvrCalCoeffPorts[MTEnum.PortNumberEnum.Port4].TestRcvrCal.IsCalExist)
                    {
                        port4TestTO.Enabled = true;
                    }
                    else
                    {
                        port4TestTO.Enabled = false;
                    }

                    Port4RefRcvrApplied = CurrentApp.RcvrCalModule.RcvrCalCoeffPorts[MTEnum.PortNumberEnum.Port4].RefRcvrCal.IsApply;
                    if (CurrentApp.RcvrCalModule.RcvrCalCoeffPorts[MTEnum.PortNumberEnum.Port4].RefRcvrCal.IsCalExist)
                    {
                        port4RefTO.Enabled = true;
                    }
                    else
                    {
                        port4RefTO.Enabled = false;
                    }
                } //if (SystemControl.Configuration.IsExternalPortsTestSetOn)

            }

            /// <summary>
            /// Raised by the calibration module; rereads every port so the toggles match module
            /// state, whatever changed it.
            /// </summary>
            void RcvrCalModule_UpdateRcvrCalApplyEvent(object sender, EventArgs e)
            {
                UpdateRcvrCalApplyFlag();
            }

            /// <summary>
            /// Holds the module reference that SubscribeEvents caches.
            /// </summary>
            private AC_MiddleTierPublic.IRcvrCalModule RcvrCal
            {
                get { return rcvrCal; }
                set
                {
                    rcvrCal = value;
                }
            }
        #endregion

        #region General Message Boxes
            /// <summary>
            /// These helpers show a modal box owned by this menu, each with its own caption and
            /// icon; the caller supplies the body text.
            /// </summary>
            private void ShowCalNotExist(string infoStr)
            {
                MessageBox.Show(this, infoStr,
                        "Cal does not exist.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            private void ShowUnsuccesfullSave(string infoStr)
            {
                MessageBox.Show(this, infoStr,
                        "File may be invalid", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            private void ShowSuccesfullSave(string infoStr)
            {
                MessageBox.Show(this, infoStr,
                        "File saved successfully.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            private void ShowUnsuccesfullRecall(string infoStr)
            {
                MessageBox.Show(this, infoStr,
                        "Recalled Unsuccessful!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            private void ShowSuccesfullRecall(string infoStr)
            {
                MessageBox.Show(this, infoStr,
                        "Recalled Success.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            /// <summary>
            /// Built from the default data path each time it is read, so any change to
            /// SystemPath.DefaultData shows up on the next dialog.
            /// </summary>
            private string DataPath
            {
                get
                {
                    return SystemControl.SystemPath.DefaultData + "\\Data";
                }
            }

            /// <summary>
            /// Returns false when the user cancels, leaving pathName untouched; on OK it writes the
            /// chosen file into pathName and returns true.
            /// </summary>
            private bool GetRecallPathName(string title, string filterStr, ref string pathName)
            {
                bool result = true;
                try
                {
                    recallDialog.Title = title;
                    // Gets the DEFAULT (not the current) data directory.
                    if (!Directory.Exists(this.DataPath))
                    {
                        // Creates the folder first, so the dialog opens in an existing directory.
                        Directory.CreateDirectory(this.DataPath);
                    }
                    recallDialog.InitialDirectory = this.DataPath;
                    recallDialog.Filter = filterStr;
                    // Selects filter index 2 of the filter string the caller passes in.
                    recallDialog.FilterIndex = 2;
                    // With RestoreDirectory set, the dialog restores the process's working
                    // directory after it closes.
                    recallDialog.RestoreDirectory = true;

                    if (recallDialog.ShowDialog() == DialogResult.OK)
                    {
                        pathName = recallDialog.FileName;
                    }
                    else
                    {
                        result = false;
                    }
                }
                catch (Exception ex)
                {
                    // The exception is logged rather than rethrown, so the caller receives
                    // whatever result held when it was thrown.
                    WriteErrorToEventLog("Error in recalling.", ex);
                }
                return result;
            }

            /// <summary>
            /// Works like GetRecallPathName, but also presets the file name and brings up the
            /// on-screen keyboard so a name can be typed.
            /// </summary>
            private bool GetSavePathName(string title, string filterStr, ref string pathName, string initialFileName)
            {
                bool result = true;
                try
                {
                    DisplayOnScreenKeyboard();
                    saveDialog.Title = title;
                    // Gets the DEFAULT (not the current) data directory.
                    if (!Directory.Exists(this.DataPath))
                    {
                        Directory.CreateDirectory(this.DataPath);
                    }
                    saveDialog.InitialDirectory = this.DataPath;
                    saveDialog.Filter = filterStr;
                    // Seeds the name box; saveFunc_Click passes "RcvrCal.rcvr".
                    saveDialog.FileName = initialFileName;
                    saveDialog.FilterIndex = 2;
                    saveDialog.RestoreDirectory = true;

                    if (saveDialog.ShowDialog() == DialogResult.OK)
                    {
                        pathName = saveDialog.FileName;
                    }
                    else
                    {
                        result = false;
                    }
                }
                catch (Exception ex)
                {
                    WriteErrorToEventLog("Error in saving.", ex);
                }
                finally
                {
                    // In finally, so the keyboard closes on OK, on cancel and when an exception is
                    // logged.
                    CloseOnScreenKeyboard();
                }
                return result;
            }

        #endregion

        #region Handle Save/Recall Event Handlers

            /// <summary>
            /// Saving goes ahead only if at least one port holds a test or reference receiver cal;
            /// otherwise the user gets an error box and no dialog is shown.
            /// </summary>
            private void saveFunc_Click(object sender, EventArgs e)
            {
                bool calExist = false;
                
                // Stops at the first port holding either cal, so one existing cal on any port is
                // enough to allow a save.
                foreach (AC_MiddleTierPublic.IRcvrCalPort port in CurrentApp.RcvrCalModule.RcvrCalCoeffPorts)
                {
                    if (port.RefRcvrCal.IsCalExist || port.TestRcvrCal.IsCalExist)
                    {
                        calExist = true;
                        break;
                    }
                }

                try
                {
                    if (calExist)
                    {
                        bool result = false;
                        string pathName = "";
                        // A false result means the user cancelled the dialog, and the method then
                        // ends quietly.
                        result = this.GetSavePathName("Save Rcvr. Cal", "(Rcvr Cal Files)(*.rcvr)|*.rcvr", ref pathName, "RcvrCal.rcvr");
                        if (result)
                        {
                            // A false return from SaveCal is reported to the user; on a true
                            // return no message is shown.
                            result = CurrentApp.RcvrCalModule.SaveCal(pathName);
                            if (!result)
                            {
                                this.ShowUnsuccesfullSave("Rcvr Cal was not saved successfully.");
                            }
                        }
                    }
                    else
                    {
                        this.ShowCalNotExist("Rcvr cal does not exist. No cal is saved.");
                    }
                }
                catch (IOException ex)
                {
                    // Only IOException is caught here, and its message is shown in a box with an
                    // empty caption.
                    MessageBox.Show(this, ex.Message,
                        "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            /// <summary>
            /// Any exception raised while choosing the file or loading it is reported to the user
            /// and also written to the event log.
            /// </summary>
            private void recallFunc_Click(object sender, EventArgs e)
            {
                try
                {
                    string pathName = "";
                    bool result = false;
                    result = this.GetRecallPathName("Recall Rcvr. Cal", "(Rcvr Cal Files)(*.rcvr)|*.rcvr", ref pathName);
                    if (result)
                    {
                        // The loaded state reaches the toggles only when UpdateRcvrCalApplyFlag
                        // next runs, for example through the module's update event.
                        CurrentApp.RcvrCalModule.LoadCal(pathName);
                    }
                }
                catch (Exception ex)
                {
                    this.ShowUnsuccesfullRecall("Recall Unsuccessful.");
                    WriteErrorToEventLog("Error in Recalling Rcvr Calibration.", ex);
                }
        }
        #endregion


        #region Toggle Button Event Handlers

            /// <summary>
            /// Writes the toggle's choice to port 1's reference IsApply flag. The three other
            /// handlers follow the same pattern for their own port and side, and only the
            /// designer's port 1 and port 2 items are wired to them.
            /// </summary>
            private void port1RefTO_Click(object sender, EventArgs e)
            {
                try
                {
                    // Uses whatever value the clicked item reports when Click fires: Selection1
                    // ("OFF") clears IsApply, and any other value sets it.
                    GUIEnum.ToggleSel sel = ((ToggleRMenuItem)sender).ToggleValue;
                    if (sel == GUIEnum.ToggleSel.Selection1)
                        CurrentApp.RcvrCalModule.RcvrCalCoeffPorts[MTEnum.PortNumberEnum.Port1].RefRcvrCal.IsApply = false;
                    else
                        CurrentApp.RcvrCalModule.RcvrCalCoeffPorts[MTEnum.PortNumberEnum.Port1].RefRcvrCal.IsApply = true;
                }
                catch (VNAException.VNAArgumentException argEx)
                {
                    // Argument errors from the module go to the service log; every other exception
                    // is logged to the event log as information, and neither is shown to the user.
                    this.WriteErrorToServiceLog(argEx);
                }
                catch (Exception ex)
                {
                    this.WriteInfoToEventLog("Exception caught when attempting to apply ref port 1 rcvr calibration.", ex);
                }
                finally
                {
                // Set in finally, so a commit is requested whether or not the module accepted the
                // change.
                this.SendCommit = true;
                }
            }

            /// <summary>
            /// Same flow as port1RefTO_Click, but writes port 1's test-receiver IsApply flag.
            /// </summary>
            private void port1TestTO_Click(object sender, EventArgs e)
            {
                try
                {
                    GUIEnum.ToggleSel sel = ((ToggleRMenuItem)sender).ToggleValue;
                    if (sel == GUIEnum.ToggleSel.Selection1)
                        CurrentApp.RcvrCalModule.RcvrCalCoeffPorts[MTEnum.PortNumberEnum.Port1].TestRcvrCal.IsApply = false;
                    else
                        CurrentApp.RcvrCalModule.RcvrCalCoeffPorts[MTEnum.PortNumberEnum.Port1].TestRcvrCal.IsApply = true;
                }
                catch (VNAException.VNAArgumentException argEx)
                {
                    this.WriteErrorToServiceLog(argEx);
                }
                catch (Exception ex)
                {
                    this.WriteInfoToEventLog("Exception caught when attempting to apply test port 1 rcvr calibration.", ex);
                }
                finally
                {
                    this.SendCommit = true;
                }
            }

            /// <summary>
            /// Same flow as port1RefTO_Click, but writes port 2's reference-receiver IsApply flag.
            /// </summary>
            private void port2RefTO_Click(object sender, EventArgs e)
            {
                try
                {
                    GUIEnum.ToggleSel sel = ((ToggleRMenuItem)sender).ToggleValue;
                    if (sel == GUIEnum.ToggleSel.Selection1)
                        CurrentApp.RcvrCalModule.RcvrCalCoeffPorts[MTEnum.PortNumberEnum.Port2].RefRcvrCal.IsApply = false;
                    else
                        CurrentApp.RcvrCalModule.RcvrCalCoeffPorts[MTEnum.PortNumberEnum.Port2].RefRcvrCal.IsApply = true;
                }
                catch (VNAException.VNAArgumentException argEx)
                {
                    this.WriteErrorToServiceLog(argEx);
                }
                catch (Exception ex)
                {
                    this.WriteInfoToEventLog("Exception caught when attempting to apply ref port 2 rcvr calibration.", ex);
                }
                finally
                {
                    this.SendCommit = true;
                }
            }

            /// <summary>
            /// Same flow as port1RefTO_Click, but writes port 2's test-receiver IsApply flag.
            /// </summary>
            private void port2TestTO_Click(object sender, EventArgs e)
            {
                try
                {
                    GUIEnum.ToggleSel sel = ((ToggleRMenuItem)sender).ToggleValue;
                    if (sel == GUIEnum.ToggleSel.Selection1)
                        CurrentApp.RcvrCalModule.RcvrCalCoeffPorts[MTEnum.PortNumberEnum.Port2].TestRcvrCal.IsApply = false;
                    else
                        CurrentApp.RcvrCalModule.RcvrCalCoeffPorts[MTEnum.PortNumberEnum.Port2].TestRcvrCal.IsApply = true;
                }
                catch (VNAException.VNAArgumentException argEx)
                {
                    this.WriteErrorToServiceLog(argEx);
                }
                catch (Exception ex)
                {
                    this.WriteInfoToEventLog("Exception caught when attempting to apply test port 2 rcvr calibration.", ex);
                }
                finally
                {
                    this.SendCommit = true;
                }
            }    
        #endregion

    }
}
