/*
 * Builds the Diagnostics side menu and keeps its items in step with the instrument and its middle
 * tier. The constructor decides which items show for the instrument type. SubscribeEvents ties the
 * channel-state, sweep-delay and troubleshooting-mode events to handlers that refresh the menu.
 * Clicks either open log dialogs, ask for confirmation before entering the troubleshooting
 * submenu, toggle the Time Domain option, or start a firmware or FPGA update. An update runs on a
 * thread-pool thread while a marquee dialog runs on a second one. The two threads coordinate
 * through progressDlg, the progressShown event and the volatile updateRunning flag.
 */
using System;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using System.IO;
using System.Collections.Generic;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace SolriFen.MenuComponents.VectorStarMenus
{
    public class DiagnosticsMenuVectorStar : BaseMenuControl
    {
        #region Member Variables
        /// <summary>
        /// Written by updateLocalVariables and the channel-state event handler through the
        /// ChannelState property; only the first channel is tracked.
        /// </summary>
        MTEnum.ChannelStateEnum channelState = MTEnum.ChannelStateEnum.UNDETERMINED;
        // Member Variables for firmware upgrade
        string pathName = "";
        /// <summary>
        /// Message text for the progress dialog. HandleRecall sets it before starting
        /// ShowProgressBar, so the dialog always reads the text for the current update type.
        /// </summary>
        string recallMsg = "";
        /// <summary>
        /// Set by the two upgrade click handlers before anything else runs. It is read later on
        /// other threads by DisplayWarningMessage, HandleRecall and ShowProgressBar to choose
        /// messages and the UpdateFirmware overload.
        /// </summary>
        MTEnum.FirmwareType firmwareType = MTEnum.FirmwareType.NIOS;
        // only used when doing Fpga upgrade
        string fpgaFile = "";
        /// <summary>
        /// Path of the .fpga2 file found by ValidateFilesNeededForFirmwareUpgrade. It is passed as
        /// the third argument of the FPGA UpdateFirmware call.
        /// </summary>
        string optionFile = "";
        /// <summary>
        /// Created and shown on the progress thread. The update thread reads it only after
        /// progressShown is signalled, then clears it.
        /// </summary>
        MarqueProgress progressDlg = null;
        // signalled once the progress dialog is shown, or could not be shown
        System.Threading.ManualResetEvent progressShown = new System.Threading.ManualResetEvent(false);
        // true while an update is in progress
        volatile bool updateRunning = false;

        /// <summary>
        /// Only created in the Vesuvius branch of the constructor. Only that branch makes the
        /// upgrade items visible, and those items are the only route to GetPathName.
        /// </summary>
        private OpenFileDialog recallDialog;
        private SubRMenuItem troubleshootingSub;
        private ToolStripSeparator troubleshootingSubSeparator;
        private SubRMenuItem hardwareCalSub;
        private ToolStripSeparator hardwareCalSubSeparator;
        private SubRMenuItem peripheralTestsSub;
        private ToolStripSeparator peripheralTestsSubSeparator;
        private SubRMenuItem systemLogFunc;
        private ToolStripSeparator systemLogFuncSeparator;
        private SubRMenuItem maintenanceLogSub;
        private ToolStripSeparator maintenanceLogSubSeparator;
        private SubRMenuItem factoryCalSub;
        private ToolStripSeparator factoryCalSubSeparator;
        private SelectionRMenuItem sweepDelaySub;
        private ToolStripSeparator sweepDelaySubSeparator;
        private SubRMenuItem upgradeFirmwareSel;
        private ToolStripSeparator upgradeFirmwareSelSeparator;
        private SubRMenuItem upgradeFpgaSel;
        private ToolStripSeparator upgradeFpgaSelSeparator;
        private SubRMenuItem enabledTDOptions;
        private ToolStripSeparator enabledTDOptionsSeparator;
        private SubRMenuItem disabledTDOptions;
        private ToolStripSeparator disabledTDOptionsSeparator;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructor
        /// <summary>
        /// Visibility is set in two passes. The first pass branches on IsVesuvius. The second pass,
        /// for VesuviusT only, runs after it, so its settings override anything the first pass set
        /// for the same items.
        /// </summary>
        public DiagnosticsMenuVectorStar()
        {
            InitializeComponent();

            // Peripheral Tests stays in the strip with an empty label, disabled and without a
            // submenu arrow. Maintenance Log is also disabled.
            peripheralTestsSub.ParamLabel = "";
            peripheralTestsSub.Enabled = false;
            peripheralTestsSub.ShowHasSubMenu = false;
            maintenanceLogSub.ParamLabel = "";
            maintenanceLogSub.Enabled = false;

            if (IsVesuvius) // if vesuvius system hide vesuvius specific menus
            {
                factoryCalSub.Visible = false;
                factoryCalSubSeparator.Visible = false;
                // Vesuvius systems open a different hardware calibration submenu than the designer
                // default; the VectorStar branch below sets it back to the designer value.
                hardwareCalSub.SubMenuName = "HardwareCalibrationForVesuviusMenu";

                troubleshootingSub.Visible = false;
                troubleshootingSubSeparator.Visible = false;
                sweepDelaySub.Visible = false;
                sweepDelaySubSeparator.Visible = false;
                systemLogFunc.Visible = false;
                systemLogFuncSeparator.Visible = false;
                upgradeFirmwareSel.Visible = true;
                upgradeFirmwareSelSeparator.Visible = true;
                upgradeFpgaSel.Visible = true;
                upgradeFpgaSelSeparator.Visible = true;
                // The file picker used by GetPathName for both firmware and FPGA updates.
                recallDialog = new OpenFileDialog();

                enabledTDOptions.Visible = true;
                enabledTDOptionsSeparator.Visible = true;
                // The label is split over two lines so it fits the 198-pixel-wide item.
                enabledTDOptions.ParamLabel = "Enable" + Environment.NewLine + "Time Domain";
                // Only VesuviusT shows the Disable item at construction. updateLocalVariables
                // later sets the pair according to whether the option is already installed.
                if (InstrumentType == GUIEnum.InstrumentType.VesuviusT)
                {
                    disabledTDOptions.Visible = true;
                    disabledTDOptionsSeparator.Visible = true;
                }
                else
                {
                    disabledTDOptions.Visible = false;
                    disabledTDOptionsSeparator.Visible = false;
                }
            }
            else // VectorStar
            {
                hardwareCalSub.SubMenuName = "HardwareCalibrationMenu";

                upgradeFirmwareSel.Visible = false;
                upgradeFirmwareSelSeparator.Visible = false;
                upgradeFpgaSel.Visible = false;
                upgradeFpgaSelSeparator.Visible = false;
                enabledTDOptions.Visible = false;
                enabledTDOptionsSeparator.Visible = false;
                disabledTDOptions.Visible = false;
                disabledTDOptionsSeparator.Visible = false;
            }
            // Troubleshooting is shown again here for VesuviusT, even if the Vesuvius branch above
            // hid it. Peripheral Tests and Maintenance Log are hidden instead.
            if (InstrumentType == GUIEnum.InstrumentType.VesuviusT)
            {
                troubleshootingSub.Visible = true;
                troubleshootingSubSeparator.Visible = true;
                peripheralTestsSub.Visible = false;
                peripheralTestsSubSeparator.Visible = false;
                maintenanceLogSub.Visible = false;
                maintenanceLogSubSeparator.Visible = false;
            }
        }
        #endregion

        #region subMenu checked and unchecked
        /// <summary>
        /// Pulls current state from the middle tier into the menu: channel state of channel 0,
        /// sweep delay type, and the calibration items' enabled state. On Vesuvius it also sets
        /// Time Domain item visibility. If TimeDomain_002 is not yet available, Enable is shown; on
        /// VesuviusT, Disable is hidden. Otherwise the reverse applies.
        /// </summary>
        protected override void updateLocalVariables()
        {
            //<note>
            //  One channel state will be enough to set the dynamic menu options.
            //</note>
            ChannelState = Channels[0].ChannelState;

            // Assigning through the property also updates the Sweep Delay item's displayed
            // selection.
            SweepDelayType = CurrentApp.SweepTime.SweepDelayType;
            base.updateLocalVariables();
            setTroubleshootingTestDisable();
            if( IsVesuvius )
            {
                if (!SystemControl.Configuration.OptionsAvailable.TimeDomain_002)
                {
                    SetEnabledTDOptions(true);
                }
                else
                {
                    SetEnabledTDOptions(false);
                }
            }
        }

        /// <summary>
        /// On subscribe, state is refreshed first so the menu is current before any change events
        /// arrive. Unsubscribing with a freshly created delegate still removes the handler, because
        /// delegate equality compares target and method.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                updateLocalVariables();
                SystemControl.Diagnostics.TroubleShooting.InTroubleShootingModeChange += new EventHandler<OneParamEventArg<bool>>(TroubleShooting_InTroubleShootingModeChange);
                Channels[0].ChannelStateChangeEvent += new EventHandler<ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.ChannelStateEnum>>(DiagnosticsMenuVectorStar_ChannelStateChangeEvent);

                CurrentApp.SweepTime.SweepDelayTypeEvent += new EventHandler<ThreeParamEventArgs<MTEnum.SweepDelayType>>(SweepTime_SweepDelayTypeEvent);
            }
            else
            {
                SystemControl.Diagnostics.TroubleShooting.InTroubleShootingModeChange -= new EventHandler<OneParamEventArg<bool>>(TroubleShooting_InTroubleShootingModeChange);
                Channels[0].ChannelStateChangeEvent -= new EventHandler<ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.ChannelStateEnum>>(DiagnosticsMenuVectorStar_ChannelStateChangeEvent);

                CurrentApp.SweepTime.SweepDelayTypeEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.SweepDelayType>>(SweepTime_SweepDelayTypeEvent);
            }
        }

        /// <summary>
        /// Skips the assignment when the value is unchanged, so the menu item's Selection is only
        /// rewritten on a real change.
        /// </summary>
        private void SweepTime_SweepDelayTypeEvent(object sender, ThreeParamEventArgs<MTEnum.SweepDelayType> e)
        {
            if (SweepDelayType != e.ParamValue)
            {
                SweepDelayType = e.ParamValue;
            }
        }

        void DiagnosticsMenuVectorStar_ChannelStateChangeEvent(object sender, ThreeParamEventArgs<MTEnum.ChannelStateEnum> e)
        {
            ChannelState = e.ParamValue;
        }

        void TroubleShooting_InTroubleShootingModeChange(object sender, OneParamEventArg<bool> e)
        {
            setTroubleshootingTestDisable();
        }

        /// <summary>
        /// Hardware Cal and Factory Cal are disabled while the middle tier reports troubleshooting
        /// mode, and re-enabled when it leaves. It runs on every refresh and on every mode-change
        /// event.
        /// </summary>
        private void setTroubleshootingTestDisable()
        {
            if (SystemControl.Diagnostics.TroubleShooting.InTroubleShootingMode == true)
            {
                hardwareCalSub.Enabled = false;
                factoryCalSub.Enabled = false;
            }
            else
            {
                hardwareCalSub.Enabled = true;
                factoryCalSub.Enabled = true;
            }
        }
        #endregion

        #region Override methods
        /// <summary>
        /// Only the Troubleshooting item is intercepted, so it can ask for confirmation first.
        /// Every other item goes straight to the base class navigation.
        /// </summary>
        protected override void HandleSubMenuOrText(ToolStripItemClickedEventArgs e, BaseRMenuItem item)
        {
            string name = item.Name;
            if (name == "troubleshootingSub")
            {
                HandleTroubleshootingClick(e, item);
            }
            else
            {
                base.HandleSubMenuOrText(e, item);
            }
        }

        /// <summary>
        /// Opens the System Log or Maintenance Log as a modal dialog. Item names not listed fall
        /// through and do nothing.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            string btnName = item.Name;
            switch (btnName)
            {
                case "systemLogFunc":
                {
                    TablesDialogsComponents.Dialogs.SystemLogDlg dlg = new TablesDialogsComponents.Dialogs.SystemLogDlg();
                    dlg.ShowDialog();
                    break;
                }
                case "maintenanceLogSub":
                {
                    TablesDialogsComponents.Dialogs.MaintenanceLogDlg dlg = new TablesDialogsComponents.Dialogs.MaintenanceLogDlg();
                    dlg.ShowDialog();
                    break;
                }
            }
        }

        /// <summary>
        /// The base navigation into the troubleshooting submenu runs only after confirmation when
        /// the first channel is RF calibrating or power sweeping. The checks run in that order. A
        /// channel that is calibrating during a power sweep gets only the abort question. Cancel on
        /// either prompt leaves the menu where it is. Any exception is only logged.
        /// </summary>
        private void HandleTroubleshootingClick(ToolStripItemClickedEventArgs e, BaseRMenuItem item)
        {
            try
            {
                DialogResult result;

                if (Channels[0].ChannelState == MTEnum.ChannelStateEnum.RF_CALIBRATING)
                {
                    result = DialogResult.None;
                    result = MessageBox.Show(this,
                            "Abort current RF Calibration?",
                            "Abort Cal", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (result == DialogResult.OK)
                    {
                        base.HandleSubMenuOrText(e, item);
                    }
                }
                else if (Channels[0].CurrentApplication.SweepType == MTEnum.SweepTypeEnum.POWER)
                {
                    result = DialogResult.None;
                    result = MessageBox.Show(this,
                            "Power Sweep not allowed in troubleshooting, will revert to frequency Sweep. Continue?",
                            "Change Sweep Type", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (result == DialogResult.OK)
                    {
                        base.HandleSubMenuOrText(e, item);
                    }
                }
                else
                {
                    base.HandleSubMenuOrText(e, item);
                }

            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception in AbortCal in BaseRFCalPerform.", ex);
            }
        }

        #endregion


        #region upgradeFirmware/upgradeFpga_Click
        internal delegate void HandleRecallDelegateHandler();
        internal delegate void ShowProgressDelegateHandler();

        /// <summary>
        /// May be called from the update thread. When off the UI thread it re-invokes itself
        /// synchronously through Invoke, so the message box is always owned by and shown on the UI
        /// thread.
        /// </summary>
        private void ShowUnsuccesfullFirmwareUpgrade(string infoStr)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string>(ShowUnsuccesfullFirmwareUpgrade), infoStr);
                return;
            }
            MessageBox.Show(this, infoStr, "Firmware Update Unsuccessful!", MessageBoxButtons.OK,MessageBoxIcon.Hand);
        }

        /// <summary>
        /// Same marshalling as the unsuccessful variant, with an information icon instead of a stop
        /// icon.
        /// </summary>
        private void ShowSuccesfullFirmwareUpgrade(string infoStr)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string>(ShowSuccesfullFirmwareUpgrade), infoStr);
                return;
            }
            MessageBox.Show(this, infoStr, "Firmware Update Completed.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Runs on its own thread-pool thread. ShowDialog blocks here with its own message loop
        /// until CloseProgressDialog asks the form to close. The Shown handler signals
        /// progressShown once the window is up. The catch also signals it, so a dialog that fails
        /// to construct or show cannot leave the update thread waiting forever.
        /// </summary>
        private void ShowProgressBar()
        {
            try
            {
                string label = "Updating Firmware";
                if (firmwareType == MTEnum.FirmwareType.FPGA)
                {
                    label = "Updating FPGA";
                }
                progressDlg = new MarqueProgress(recallMsg, label);
                progressDlg.Shown += delegate { progressShown.Set(); };
                progressDlg.ShowDialog();
            }
            catch (Exception ex)
            {
                progressShown.Set();
                WriteErrorToEventLog("Exception caught in SystemUtility() of upgrading firmware.", ex);
            }
        }

        /// <summary>
        /// Waits until the progress dialog is shown and closes it on its own thread.
        /// </summary>
        private void CloseProgressDialog()
        {
            // Blocks until ShowProgressBar has either shown the dialog or failed. The form belongs
            // to the progress thread, so it is closed there through BeginInvoke. The handle check
            // skips closing when the dialog never got a window.
            progressShown.WaitOne();
            MarqueProgress dlg = progressDlg;
            if (dlg != null && dlg.IsHandleCreated)
            {
                dlg.BeginInvoke((MethodInvoker)delegate { dlg.CloseForm(); });
            }
            progressDlg = null;
        }

        /// <summary>
        /// Runs on a thread-pool thread started by an upgrade click. Steps: set the message, reset
        /// progressShown, and start the progress dialog asynchronously. Then call UpdateFirmware
        /// synchronously on this thread and read the last status. Finally close the dialog and
        /// report. The event must be reset before the dialog thread starts, or a Set left over from
        /// the previous run would let CloseProgressDialog proceed before the new dialog exists.
        /// </summary>
        private void HandleRecall()
        {
            try
            {
                MTEnum.UpdateFirmwareStatus status = 0;

                // Specifying the callback methods
                ShowProgressDelegateHandler showProgDel = new ShowProgressDelegateHandler(ShowProgressBar);

                if (firmwareType == MTEnum.FirmwareType.NIOS)
                {
                    recallMsg = "Updating Firmware...";
                }
                else
                {
                    recallMsg = "Updating FPGA...";
                }
                progressDlg = null;
                progressShown.Reset();
                System.IAsyncResult result = showProgDel.BeginInvoke(null, null);

                // NIOS updates pass only the chosen .bin path. FPGA updates pass the three files
                // set by ValidateFilesNeededForFirmwareUpgrade: .fpga, .fpga1 and .fpga2.
                if (firmwareType == MTEnum.FirmwareType.NIOS)
                {
                    SystemControl.UpdateFirmware(pathName, firmwareType);
                }
                else
                {
                    SystemControl.UpdateFirmware(pathName, fpgaFile, optionFile, firmwareType);
                }

                SendCommit = true;
                status = SystemControl.GetLastUpdateFirmwareStatus();

                CloseProgressDialog();

                // Only an explicit Failed status is reported as unsuccessful. Any other value
                // returned by GetLastUpdateFirmwareStatus shows the success message asking for a
                // power cycle.
                if (status == MTEnum.UpdateFirmwareStatus.Failed)
                {
                    if (firmwareType == MTEnum.FirmwareType.NIOS)
                    {
                        ShowUnsuccesfullFirmwareUpgrade("Updating Firmware Unsuccessful.");
                    }
                    else
                    {
                        ShowUnsuccesfullFirmwareUpgrade("Updating FPGA Unsuccessful.");
                    }
                }
                else
                {
                    if (firmwareType == MTEnum.FirmwareType.NIOS)
                    {
                        ShowSuccesfullFirmwareUpgrade("Updating Firmware Successful.  Please cycle the power.  Update will take affect after a power cycle.");
                    }
                    else
                    {
                        ShowSuccesfullFirmwareUpgrade("Updating FPGA Successful.  Please cycle the power. Update will take affect after a power cycle");
                    }
                }
            }
            catch (AC_MiddleTierPublic.VNAException.VNASystemException ex)
            {
                // System exceptions are shown to the user and then logged; other exceptions are
                // only logged. Both close the progress dialog first.
                CloseProgressDialog();
                // This catch runs on the update thread, so the message box has to be marshalled to
                // the UI thread.
                if (InvokeRequired)
                {
                    Invoke((MethodInvoker)delegate { MessageBox.Show(this, ex.Message); });
                }
                else
                {
                    MessageBox.Show(this, ex.Message);
                }
                WriteErrorToEventLog("Error in HandleRecall of upgrading firmware.", ex);
            }
            catch (Exception ex)
            {
                CloseProgressDialog();

                WriteErrorToEventLog("Error in HandleRecall of upgrading firmware.", ex);
            }
            finally
            {
                SendCommit = true;
                // Clearing the flag in finally lets the upgrade items start a new update after
                // success, failure or any exception.
                updateRunning = false;
            }
        }

        private string DataPath
        {
            // Appends a Data subfolder to the middle tier's default data path.
            get { return SystemControl.SystemPath.DefaultData + @"\Data"; }
        }

        // Get the pathName using the Recall dialog
        bool GetPathName(string title, string filterStr, ref string pathName)
        {
            // Configures the shared OpenFileDialog each time, starting at the C: root and
            // restoring the current directory afterwards. The chosen file is written through the
            // ref parameter, which the click handlers bind to the pathName field. The method
            // returns false when the user cancels.
            bool success = true;
            try
            {
                recallDialog.Title = title;
                recallDialog.InitialDirectory = @"C:\";
                recallDialog.FileName = "";
                recallDialog.Filter = filterStr;
                recallDialog.FilterIndex = 2; // by default show second option
                recallDialog.RestoreDirectory = true;

                if (recallDialog.ShowDialog() == DialogResult.OK)
                {
                    pathName = recallDialog.FileName;
                }
                else
                {
                    success = false;
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in recalling.", ex);
            }
            return success;
        }


        /// <summary>
        /// Works from the folder of the file chosen in the dialog, not from the file itself. It
        /// first collects every file whose extension contains "fpga", then requires exactly three
        /// of them. Anything else gets a missing-files or too-many-files message and returns false.
        /// </summary>
        bool ValidateFilesNeededForFirmwareUpgrade()
        {
            bool validated = false;

            string dirPath = Path.GetDirectoryName(pathName);
            string[] files = Directory.GetFiles(dirPath);

            List<string> fpgaFiles = new List<string>();
            string tmpStr;
            string extStr;
            // find files with fpga extension.
            foreach (string file in files)
            {
                tmpStr = file;
                extStr = Path.GetExtension(tmpStr);
                // This is a substring test, so extensions such as .fpga3 or .fpgaold also count
                // toward the three. They will then fail the exact-extension check below.
                if (extStr.Contains("fpga"))
                {
                    fpgaFiles.Add(tmpStr);
                }

            }
            // check if there are three files with fpga extension
            if (fpgaFiles.Count < 3)
            {
                MessageBox.Show(this, "Missing files.  Require three files with .fpga extensions.  Please try again.",
                    "Missing Files", MessageBoxButtons.OK);
            }
            else if (fpgaFiles.Count > 3)
            {
                MessageBox.Show(this, "Too many files with .fpgaxxx extensions.  Require three .fpga extensions.  Please try again.",
                    "Too Many Files", MessageBoxButtons.OK);
            }
            else
            {
                // make sure these files are the correct files.
                bool fpga = false;
                bool fpga1 = false;
                bool fpga2 = false;
                // With exactly three candidates, success needs one each of .fpga, .fpga1 and
                // .fpga2. For example, a.fpga, a.fpga1 and a.fpga2 set pathName to a.fpga,
                // fpgaFile to a.fpga1 and optionFile to a.fpga2, and the method returns true. If
                // the set is a.fpga, a.fpga1 and a.fpgax, fpga2 stays false and the invalid-files
                // message is shown.
                foreach (string file in fpgaFiles)
                {
                    tmpStr = file;
                    extStr = Path.GetExtension(tmpStr);
                    if (extStr.CompareTo(".fpga") == 0)
                    {
                        fpga = true;
                        // Replaces the file the user picked with the .fpga file found in the same
                        // folder.
                        pathName = tmpStr;
                    }
                    else if (extStr.CompareTo(".fpga1") == 0)
                    {
                        fpga1 = true;
                        fpgaFile = tmpStr;
                    }
                    else if (extStr.CompareTo(".fpga2") == 0)
                    {
                        fpga2 = true;
                        optionFile = tmpStr;
                    }
                }
                if (!fpga || !fpga2 || !fpga1)
                {
                    MessageBox.Show(this, "Invalid files found.  Please try again with the appropriate files.",
                        "Invalid Files", MessageBoxButtons.OK);
                }
                else
                {
                    validated = true;
                }
            }
            return validated;
        }


        /// <summary>
        /// Returns the user's OK or Cancel. The message box has no owner window, and the text
        /// differs for NIOS and FPGA updates.
        /// </summary>
        DialogResult DisplayWarningMessage()
        {

            DialogResult result = DialogResult.Cancel;
            string message = "";
            if (firmwareType == MTEnum.FirmwareType.NIOS)
            {
                message = "Upgrading Firmware.  Please do not cycle the power "+Environment.NewLine+"or close this application during this process.";
                result =  MessageBox.Show(message, "Upgrading Firmware", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
            }
            else
            {
                message = "Upgrading FPGA.  Please ensure that the appropriate files are present and" + Environment.NewLine;
                message += "do not cycle the power or close the application during this process.";
                result = MessageBox.Show(message, "Upgrading FPGA", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
            }
            return result;
        }



        /// <summary>
        /// updateRunning makes repeated clicks do nothing while an update thread is alive. The flag
        /// is set just before the thread starts and cleared only in HandleRecall's finally.
        /// Exceptions thrown inside HandleRecall are handled on its own thread, so these catch
        /// blocks only see failures raised before the handoff.
        /// </summary>
        private void upgradeFirmwareSel_Click(object sender, EventArgs e)
        {
            try
            {
                if (updateRunning)
                {
                    return;
                }

                firmwareType = MTEnum.FirmwareType.NIOS;

                DialogResult result = DisplayWarningMessage();

                if (result == DialogResult.OK)
                {
                    pathName = "";
                    bool success = false;
                    // Only .bin files are offered. Cancelling the dialog leaves success false, and
                    // no thread starts.
                    success = GetPathName("Updating Firmware", "(Firmware Files)(*.bin)|*.bin", ref pathName);
                    // Delegate to update the firmware on a seperate thread
                    if (success)
                    {
                      HandleRecallDelegateHandler recDel = new HandleRecallDelegateHandler(this.HandleRecall);
                      updateRunning = true;
                      System.IAsyncResult result1 = recDel.BeginInvoke(null, null);
                    }
                }
            }
            catch (VNAException.VNAArgumentException vaex)
            {
                if (vaex.ErrorCode == VNAException.ExceptionEnum.VNA_ERROR)
                {
                    MessageBox.Show(this, vaex.Message, "Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (AC_MiddleTierPublic.VNAException.VNASystemException vvex)
            {
                MessageBox.Show(this, vvex.Message);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in updateNiosFirmware_Click.", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Follows the same guard, warning and hand-off sequence as the firmware handler. The one
        /// addition is the three-file check before the update thread starts.
        /// </summary>
        private void upgradeFpgaSel_Click(object sender, EventArgs e)
        {
            try
            {
                if (updateRunning)
                {
                    return;
                }

                firmwareType = MTEnum.FirmwareType.FPGA;

                DialogResult result = DisplayWarningMessage();

                if (result == DialogResult.OK)
                {
                    pathName = "";
                    // Get the filenames of the Fpga files
                    bool success = false;
                    success = GetPathName("Updating FPGA", "(FPGA Files)(*.fpga)|*.fpga", ref pathName);
                    // Short-circuits, so the folder is only scanned after the user actually chose
                    // a file.
                    success = success && ValidateFilesNeededForFirmwareUpgrade();
                    // Delegate to update the firmware on a seperate thread
                    if (success)
                    {
                        HandleRecallDelegateHandler recDel = new HandleRecallDelegateHandler(this.HandleRecall);
                        updateRunning = true;
                        System.IAsyncResult result1 = recDel.BeginInvoke(null, null);
                    }
                }
            }
            catch (VNAException.VNAArgumentException vaex)
            {
                if (vaex.ErrorCode == VNAException.ExceptionEnum.VNA_ERROR)
                {
                    MessageBox.Show(this, vaex.Message, "Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (AC_MiddleTierPublic.VNAException.VNASystemException vvex)
            {
                MessageBox.Show(this, vvex.Message);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in updateFPGAFirmware_Click.cs.", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }
        #endregion  // upgradeFirmware/upgradeFpga_Click

        private MTEnum.SweepDelayType sweepDelayType;
        /// <summary>
        /// The setter also updates the Sweep Delay menu item. OFF is shown as the literal "OFF";
        /// any other value is shown using its enum name from ToString.
        /// </summary>
        private MTEnum.SweepDelayType SweepDelayType
        {
            get { return sweepDelayType; }
            set
            {
                sweepDelayType = value;

                if (value == MTEnum.SweepDelayType.OFF)
                    sweepDelaySub.Selection = "OFF";
                else
                    sweepDelaySub.Selection = value.ToString();
            }
        }

        /// <summary>
        /// Stores the value only; nothing else in the menu reacts to a change.
        /// </summary>
        private MTEnum.ChannelStateEnum ChannelState
        {
            get { return channelState; }
            set
            {
                channelState = value;
            }
        }

        /// <summary>
        /// visible controls the Enable item and its separator. On VesuviusT only, the Disable item
        /// gets the opposite visibility, so exactly one of the two shows there. On other Vesuvius
        /// types the Disable item keeps the hidden state the constructor gave it.
        /// </summary>
        private void SetEnabledTDOptions( bool visible )
        {
            enabledTDOptions.Visible = visible;
            enabledTDOptionsSeparator.Visible = visible;
            if (InstrumentType == GUIEnum.InstrumentType.VesuviusT)
            {
                disabledTDOptions.Visible = !visible;
                disabledTDOptionsSeparator.Visible = !visible;
            }
        }

        /// <summary>
        /// The on-screen keyboard is shown for key entry and closed after the dialog returns.
        /// Acceptance is read from the dialog's last validation state, not from the dialog result.
        /// When the key is accepted, the Enable item is hidden and, on VesuviusT, the Disable item
        /// is shown.
        /// </summary>
        private void enabledTDOptions_Click(object sender, EventArgs e)
        {
            try
            {
                bool keyAccepted = false;
                DialogResult result = DialogResult.None;

                DisplayOnScreenKeyboard();
                result = TableDialogController.DisplayDlgAndGetResult("EnabledTDDlg");
                CloseOnScreenKeyboard();

                keyAccepted = ((TablesDialogsComponents.Dialogs.EnabledTDDlg)TableDialogController.DialogControl.DialogCollection["EnabledTDDlg"]).GetLastValidateState();
                if( keyAccepted )
                {
                    MessageBox.Show(this, "Key has been accepted.  Time Domain options are now enabled.",
                    "Key Accepted", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    SetEnabledTDOptions(false);
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in diagnosticsSub_Click of SystemMenu.cs.", ex);
            }
        }

        /// <summary>
        /// The items are flipped back to show Enable only after the middle-tier call returns. If it
        /// throws, the menu keeps its current state and the error is logged.
        /// </summary>
        private void disabledTDOptions_Click(object sender, EventArgs e)
        {
            try
            {
                SystemControl.DisableTimeDomainOption();
                SetEnabledTDOptions(true);
                MessageBox.Show(this, "Time Domain options are now disabled.",
                    "Disabled Time Domain", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in diagnosticsSub_Click of SystemMenu.cs.", ex);
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Standard designer disposal: the components container is disposed only when disposing is
        /// true and it exists, then the base control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of the AddRange array fixes the top-to-bottom order of the menu items.
        /// Troubleshooting and its separator start hidden until the constructor decides otherwise,
        /// and the upgrade and Time Domain items get their Click handlers here.
        /// </summary>
        private void InitializeComponent()
        {
            this.troubleshootingSub = new SubRMenuItem();
            this.troubleshootingSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.hardwareCalSub = new SubRMenuItem();
            this.hardwareCalSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.peripheralTestsSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.peripheralTestsSub = new SubRMenuItem();
            this.systemLogFunc = new SubRMenuItem();
            this.systemLogFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.maintenanceLogSub = new SubRMenuItem();
            this.maintenanceLogSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.factoryCalSub = new SubRMenuItem();
            this.factoryCalSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.sweepDelaySub = new SelectionRMenuItem();
            this.sweepDelaySubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.upgradeFirmwareSel = new SubRMenuItem();
            this.upgradeFirmwareSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.upgradeFpgaSel = new SubRMenuItem();
            this.upgradeFpgaSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.enabledTDOptions = new SubRMenuItem();
            this.enabledTDOptionsSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.disabledTDOptions = new SubRMenuItem();
            this.disabledTDOptionsSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Diagnostics";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.systemLogFunc,
            this.systemLogFuncSeparator,
            this.maintenanceLogSub,
            this.maintenanceLogSubSeparator,
            this.peripheralTestsSub,
            this.peripheralTestsSubSeparator,
            this.troubleshootingSub,
            this.troubleshootingSubSeparator,
            this.hardwareCalSub,
            this.hardwareCalSubSeparator,
            this.factoryCalSub,
            this.factoryCalSubSeparator,
            this.sweepDelaySub,
            this.sweepDelaySubSeparator,
            this.upgradeFirmwareSel,
            this.upgradeFirmwareSelSeparator,
            this.upgradeFpgaSel,
            this.upgradeFpgaSelSeparator,
            this.enabledTDOptions,
            this.enabledTDOptionsSeparator,
            this.disabledTDOptions,
            this.disabledTDOptionsSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(181, 739);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 578);
            // 
            // troubleshootingSub
            // 
            this.troubleshootingSub.ActiveItem = false;
            this.troubleshootingSub.AutoSize = false;
            this.troubleshootingSub.HasAssociatedTable = false;
            this.troubleshootingSub.Name = "troubleshootingSub";
            this.troubleshootingSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.troubleshootingSub.ParamLabel = "Troubleshooting";
            this.troubleshootingSub.RadioGroupName = null;
            this.troubleshootingSub.RadioSelected = false;
            this.troubleshootingSub.Rollover = false;
            this.troubleshootingSub.ShowChecked = false;
            this.troubleshootingSub.ShowHasSubMenu = true;
            this.troubleshootingSub.ShowRadio = true;
            this.troubleshootingSub.Size = new System.Drawing.Size(198, 58);
            this.troubleshootingSub.SubMenuName = "TroubleshootingMenu";
            this.troubleshootingSub.TableName = null;
            this.troubleshootingSub.Text = "Troubleshooting";
            this.troubleshootingSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.troubleshootingSub.Visible = false;
            // 
            // troubleshootingSubSeparator
            // 
            this.troubleshootingSubSeparator.Name = "troubleshootingSubSeparator";
            this.troubleshootingSubSeparator.Size = new System.Drawing.Size(179, 6);
            this.troubleshootingSubSeparator.Visible = false;
            // 
            // hardwareCalSub
            // 
            this.hardwareCalSub.ActiveItem = false;
            this.hardwareCalSub.AutoSize = false;
            this.hardwareCalSub.HasAssociatedTable = false;
            this.hardwareCalSub.Name = "hardwareCalSub";
            this.hardwareCalSub.NeedRedraw = true;
            this.hardwareCalSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.hardwareCalSub.ParamLabel = "Hardware Cal";
            this.hardwareCalSub.RadioGroupName = null;
            this.hardwareCalSub.RadioSelected = false;
            this.hardwareCalSub.Rollover = false;
            this.hardwareCalSub.ShowChecked = false;
            this.hardwareCalSub.ShowHasSubMenu = true;
            this.hardwareCalSub.ShowRadio = true;
            this.hardwareCalSub.Size = new System.Drawing.Size(198, 58);
            this.hardwareCalSub.SubMenuName = "HardwareCalibrationMenu";
            this.hardwareCalSub.TableName = null;
            this.hardwareCalSub.Text = "Hardware Cal";
            this.hardwareCalSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // hardwareCalSubSeparator
            // 
            this.hardwareCalSubSeparator.Name = "hardwareCalSubSeparator";
            this.hardwareCalSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // peripheralTestsSubSeparator
            // 
            this.peripheralTestsSubSeparator.Name = "peripheralTestsSubSeparator";
            this.peripheralTestsSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // peripheralTestsSub
            // 
            this.peripheralTestsSub.ActiveItem = false;
            this.peripheralTestsSub.AutoSize = false;
            this.peripheralTestsSub.HasAssociatedTable = false;
            this.peripheralTestsSub.Name = "peripheralTestsSub";
            this.peripheralTestsSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.peripheralTestsSub.ParamLabel = "Peripheral Tests";
            this.peripheralTestsSub.RadioGroupName = null;
            this.peripheralTestsSub.RadioSelected = false;
            this.peripheralTestsSub.Rollover = false;
            this.peripheralTestsSub.ShowChecked = false;
            this.peripheralTestsSub.ShowHasSubMenu = true;
            this.peripheralTestsSub.ShowRadio = true;
            this.peripheralTestsSub.Size = new System.Drawing.Size(198, 58);
            this.peripheralTestsSub.SubMenuName = "PeripheralTestMenu";
            this.peripheralTestsSub.TableName = null;
            this.peripheralTestsSub.Text = "Peripheral Tests";
            this.peripheralTestsSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // systemLogFunc
            // 
            this.systemLogFunc.ActiveItem = false;
            this.systemLogFunc.AutoSize = false;
            this.systemLogFunc.HasAssociatedTable = false;
            this.systemLogFunc.Name = "systemLogFunc";
            this.systemLogFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.systemLogFunc.ParamLabel = "System Log";
            this.systemLogFunc.RadioGroupName = null;
            this.systemLogFunc.RadioSelected = false;
            this.systemLogFunc.Rollover = false;
            this.systemLogFunc.ShowChecked = false;
            this.systemLogFunc.ShowHasSubMenu = false;
            this.systemLogFunc.ShowRadio = true;
            this.systemLogFunc.Size = new System.Drawing.Size(198, 58);
            this.systemLogFunc.SubMenuName = null;
            this.systemLogFunc.TableName = null;
            this.systemLogFunc.Text = "System Log";
            this.systemLogFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // systemLogFuncSeparator
            // 
            this.systemLogFuncSeparator.Name = "systemLogFuncSeparator";
            this.systemLogFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // maintenanceLogSub
            // 
            this.maintenanceLogSub.ActiveItem = false;
            this.maintenanceLogSub.AutoSize = false;
            this.maintenanceLogSub.HasAssociatedTable = false;
            this.maintenanceLogSub.Name = "maintenanceLogSub";
            this.maintenanceLogSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.maintenanceLogSub.ParamLabel = "Maintenance Log";
            this.maintenanceLogSub.RadioGroupName = null;
            this.maintenanceLogSub.RadioSelected = false;
            this.maintenanceLogSub.Rollover = false;
            this.maintenanceLogSub.ShowChecked = false;
            this.maintenanceLogSub.ShowHasSubMenu = false;
            this.maintenanceLogSub.ShowRadio = true;
            this.maintenanceLogSub.Size = new System.Drawing.Size(198, 58);
            this.maintenanceLogSub.SubMenuName = "";
            this.maintenanceLogSub.TableName = null;
            this.maintenanceLogSub.Text = "Maintenance Log";
            this.maintenanceLogSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // maintenanceLogSubSeparator
            // 
            this.maintenanceLogSubSeparator.Name = "maintenanceLogSubSeparator";
            this.maintenanceLogSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // factoryCalSub
            // 
            this.factoryCalSub.ActiveItem = false;
            this.factoryCalSub.AutoSize = false;
            this.factoryCalSub.HasAssociatedTable = false;
            this.factoryCalSub.Name = "factoryCalSub";
            this.factoryCalSub.NeedRedraw = true;
            this.factoryCalSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.factoryCalSub.ParamLabel = "Factory Cal";
            this.factoryCalSub.RadioGroupName = null;
            this.factoryCalSub.RadioSelected = false;
            this.factoryCalSub.Rollover = false;
            this.factoryCalSub.ShowChecked = false;
            this.factoryCalSub.ShowHasSubMenu = true;
            this.factoryCalSub.ShowRadio = true;
            this.factoryCalSub.Size = new System.Drawing.Size(198, 58);
            this.factoryCalSub.SubMenuName = "FactoryCalMenu";
            this.factoryCalSub.TableName = null;
            this.factoryCalSub.Text = "Factory Cal";
            this.factoryCalSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // factoryCalSubSeparator
            // 
            this.factoryCalSubSeparator.Name = "factoryCalSubSeparator";
            this.factoryCalSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // sweepDelaySub
            // 
            this.sweepDelaySub.ActiveItem = false;
            this.sweepDelaySub.AutoSize = false;
            this.sweepDelaySub.HasAssociatedTable = false;
            this.sweepDelaySub.Name = "sweepDelaySub";
            this.sweepDelaySub.NeedRedraw = true;
            this.sweepDelaySub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.sweepDelaySub.ParamLabel = "Sweep Delay Type";
            this.sweepDelaySub.RadioGroupName = null;
            this.sweepDelaySub.RadioSelected = false;
            this.sweepDelaySub.Rollover = false;
            this.sweepDelaySub.Selection = "Beginning Swp";
            this.sweepDelaySub.ShowChecked = false;
            this.sweepDelaySub.ShowHasSubMenu = true;
            this.sweepDelaySub.ShowRadio = true;
            this.sweepDelaySub.Size = new System.Drawing.Size(198, 58);
            this.sweepDelaySub.SubMenuName = "SweepDelayTypeMenu";
            this.sweepDelaySub.TableName = null;
            this.sweepDelaySub.Text = "Sweep Delay Type";
            this.sweepDelaySub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // sweepDelaySubSeparator
            // 
            this.sweepDelaySubSeparator.Name = "sweepDelaySubSeparator";
            this.sweepDelaySubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // upgradeFirmwareSel
            // 
            this.upgradeFirmwareSel.ActiveItem = false;
            this.upgradeFirmwareSel.AutoSize = false;
            this.upgradeFirmwareSel.HasAssociatedTable = false;
            this.upgradeFirmwareSel.Name = "upgradeFirmwareSel";
            this.upgradeFirmwareSel.NeedRedraw = true;
            this.upgradeFirmwareSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.upgradeFirmwareSel.ParamLabel = "Upgrade Firmware";
            this.upgradeFirmwareSel.RadioGroupName = null;
            this.upgradeFirmwareSel.RadioSelected = false;
            this.upgradeFirmwareSel.Rollover = false;
            this.upgradeFirmwareSel.ShowChecked = false;
            this.upgradeFirmwareSel.ShowHasSubMenu = false;
            this.upgradeFirmwareSel.ShowRadio = true;
            this.upgradeFirmwareSel.Size = new System.Drawing.Size(198, 58);
            this.upgradeFirmwareSel.SubMenuName = null;
            this.upgradeFirmwareSel.TableName = null;
            this.upgradeFirmwareSel.Text = "Upgrade Firmware";
            this.upgradeFirmwareSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.upgradeFirmwareSel.Click += new System.EventHandler(this.upgradeFirmwareSel_Click);
            // 
            // upgradeFirmwareSelSeparator
            // 
            this.upgradeFirmwareSelSeparator.Name = "upgradeFirmwareSelSeparator";
            this.upgradeFirmwareSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // upgradeFpgaSel
            // 
            this.upgradeFpgaSel.ActiveItem = false;
            this.upgradeFpgaSel.AutoSize = false;
            this.upgradeFpgaSel.HasAssociatedTable = false;
            this.upgradeFpgaSel.Name = "upgradeFpgaSel";
            this.upgradeFpgaSel.NeedRedraw = true;
            this.upgradeFpgaSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.upgradeFpgaSel.ParamLabel = "Upgrade FPGA";
            this.upgradeFpgaSel.RadioGroupName = null;
            this.upgradeFpgaSel.RadioSelected = false;
            this.upgradeFpgaSel.Rollover = false;
            this.upgradeFpgaSel.ShowChecked = false;
            this.upgradeFpgaSel.ShowHasSubMenu = false;
            this.upgradeFpgaSel.ShowRadio = true;
            this.upgradeFpgaSel.Size = new System.Drawing.Size(198, 58);
            this.upgradeFpgaSel.SubMenuName = null;
            this.upgradeFpgaSel.TableName = null;
            this.upgradeFpgaSel.Text = "Upgrade FPGA";
            this.upgradeFpgaSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.upgradeFpgaSel.Click += new System.EventHandler(this.upgradeFpgaSel_Click);
            // 
            // upgradeFpgaSelSeparator
            // 
            this.upgradeFpgaSelSeparator.Name = "upgradeFpgaSelSeparator";
            this.upgradeFpgaSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // enabledTDOptions
            // 
            this.enabledTDOptions.ActiveItem = false;
            this.enabledTDOptions.AutoSize = false;
            this.enabledTDOptions.HasAssociatedTable = false;
            this.enabledTDOptions.Name = "enabledTDOptions";
            this.enabledTDOptions.NeedRedraw = true;
            this.enabledTDOptions.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.enabledTDOptions.ParamLabel = "Enable Time Domain";
            this.enabledTDOptions.RadioGroupName = null;
            this.enabledTDOptions.RadioSelected = false;
            this.enabledTDOptions.Rollover = false;
            this.enabledTDOptions.ShowChecked = false;
            this.enabledTDOptions.ShowHasSubMenu = false;
            this.enabledTDOptions.ShowRadio = true;
            this.enabledTDOptions.Size = new System.Drawing.Size(198, 58);
            this.enabledTDOptions.SubMenuName = null;
            this.enabledTDOptions.TableName = null;
            this.enabledTDOptions.Text = "subRMenuItem1";
            this.enabledTDOptions.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.enabledTDOptions.ToolTipText = "Enable Time Domain Options";
            this.enabledTDOptions.Click += new System.EventHandler(this.enabledTDOptions_Click);
            // 
            // enabledTDOptionsSeparator
            // 
            this.enabledTDOptionsSeparator.Name = "enabledTDOptionsSeparator";
            this.enabledTDOptionsSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // disabledTDOptions
            // 
            this.disabledTDOptions.ActiveItem = false;
            this.disabledTDOptions.AutoSize = false;
            this.disabledTDOptions.HasAssociatedTable = false;
            this.disabledTDOptions.Name = "disabledTDOptions";
            this.disabledTDOptions.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.disabledTDOptions.ParamLabel = "Disable Time Domain";
            this.disabledTDOptions.RadioGroupName = null;
            this.disabledTDOptions.RadioSelected = false;
            this.disabledTDOptions.Rollover = false;
            this.disabledTDOptions.ShowChecked = false;
            this.disabledTDOptions.ShowHasSubMenu = false;
            this.disabledTDOptions.ShowRadio = true;
            this.disabledTDOptions.Size = new System.Drawing.Size(198, 58);
            this.disabledTDOptions.SubMenuName = null;
            this.disabledTDOptions.TableName = null;
            this.disabledTDOptions.Text = "subRMenuItem1";
            this.disabledTDOptions.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.disabledTDOptions.Click += new System.EventHandler(this.disabledTDOptions_Click);
            // 
            // disabledTDOptionsSeparator
            // 
            this.disabledTDOptionsSeparator.Name = "disabledTDOptionsSeparator";
            this.disabledTDOptionsSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // DiagnosticsMenuVectorStar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "DiagnosticsMenuVectorStar";
            this.Name = "DiagnosticsMenuVectorStar";
            this.Size = new System.Drawing.Size(200, 654);
            this.Title = "Diagnostics";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
