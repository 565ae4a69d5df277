/*
 * Builds the Diagnostics menu, shows or hides its items by instrument type, and runs firmware and
 * FPGA upgrades plus Time Domain enable and disable. An upgrade click shows a warning and picks a
 * file; for FPGA it also checks the folder for three sibling files. It then sets updateRunning and
 * runs HandleRecall on a background delegate. HandleRecall starts ShowProgressBar on a second
 * background delegate, calls SystemControl.UpdateFirmware, waits on progressShown, closes the
 * progress dialog and reports the result. The fields pathName, fpgaFile, optionFile and
 * firmwareType carry the user's choice from the click handler to HandleRecall, and SubscribeEvents
 * keeps the items in step with troubleshooting, channel-state and sweep-delay events.
 */
using AC_MiddleTierPublic;
using VNAException = AC_MiddleTierPublic.VNAException;
namespace SolriFen.MenuComponents.Menus
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using SolriFen.MenuComponents;
    using AC_MiddleTierPublic;
    using Dialogs = SolriFen.TablesDialogsComponents.Dialogs;

    /// <summary>
    /// Menu for Front Panel Hard Key "Diagnostics"
    /// System Log
    /// Maintenance Log
    /// Peripheral Tests
    /// Troubleshooting
    /// Hardware Cal
    /// Factory Cal
    /// Sweep Delay Type
    /// Upgrade Firmware / Upgrade FPGA
    /// Enable / Disable Time Domain
    /// </summary>
    public class DiagnosticsMenu : BaseMenuControl
    {
        #region Events

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the DiagnosticsMenu class
        /// </summary>
        public DiagnosticsMenu()
        {
            // Must run first because every menu item is created there; the lines below then
            // override the visibility and labels the designer set.
            this.InitializeComponent();

            ////Adding maintenance log and peripheral tests as place holders
            this.peripheralTestsSub.ParamLabel = string.Empty;
            // The item stays in the strip with an empty label, but it cannot be clicked and shows
            // no submenu arrow.
            this.peripheralTestsSub.Enabled = false;
            this.peripheralTestsSub.ShowHasSubMenu = false;

            // Same placeholder treatment as the peripheral tests item, except the designer already
            // turned off its submenu arrow.
            this.maintenanceLogSub.ParamLabel = string.Empty;
            this.maintenanceLogSub.Enabled = false;

            ////The Factory Cal is not available for Vesuvius
            this.factoryCalSub.Visible = false;
            // Each item and its separator are always switched together so no stray separator lines
            // remain in the strip.
            this.factoryCalSubSeparator.Visible = false;

            // Replaces the designer's "HardwareCalibrationMenu", so a click on Hardware Cal opens
            // this submenu name instead.
            this.hardwareCalSub.SubMenuName = "HardwareCalibrationForVesuviusMenu";
            // Troubleshooting is hidden here for every instrument type and shown again only in the
            // branch below.
            this.troubleshootingSub.Visible = false;
            this.troubleshootingSubSeparator.Visible = false;

            this.sweepDelaySub.Visible = false;
            this.sweepDelaySubSeparator.Visible = false;

            // Hiding the System Log item means HandleSubClick's "systemLogFunc" case cannot be
            // reached from this strip while it stays hidden.
            this.systemLogFunc.Visible = false;
            this.systemLogFuncSeparator.Visible = false;

            this.upgradeFirmwareSel.Visible = true;
            this.upgradeFirmwareSelSeparator.Visible = true;
            this.upgradeFpgaSel.Visible = true;
            this.upgradeFpgaSelSeparator.Visible = true;
            // Created here rather than in InitializeComponent; GetPathName reuses this one dialog
            // for both firmware and FPGA upgrades.
            this.recallDialog = new System.Windows.Forms.OpenFileDialog();
            this.enabledTDOptions.Visible = true;
            this.enabledTDOptionsSeparator.Visible = true;
            // Overrides the designer's single-line label so the text wraps onto two lines.
            this.enabledTDOptions.ParamLabel = "Enable" + Environment.NewLine + "Time Domain";
            // For the instrument type tested here the Disable Time Domain item is offered beside
            // Enable, troubleshooting is shown, and peripheral tests and maintenance log are
            // hidden; SetEnabledTDOptions later toggles the Disable item only for this same type.
            if (this.InstrumentType == GUIEnum.InstrumentType.VesuviusT)
            {
                this.disabledTDOptions.Visible = true;
                this.troubleshootingSub.Visible = true;
                this.troubleshootingSubSeparator.Visible = true;
                this.peripheralTestsSub.Visible = false;
                this.peripheralTestsSubSeparator.Visible = false;
                this.maintenanceLogSub.Visible = false;
                this.maintenanceLogSubSeparator.Visible = false;
                this.disabledTDOptionsSeparator.Visible = true;
            }
            else
            {
                // On other types the Disable item stays hidden for the life of the menu, because
                // SetEnabledTDOptions never touches it for them.
                this.disabledTDOptions.Visible = false;
                this.disabledTDOptionsSeparator.Visible = false;
            }
        }

        #endregion

        #region Internal & Private Methods

        /// <summary>
        /// Display dialog to show unsuccessful firmware upgrade.
        /// </summary>
        /// <param name="infoStr">String that contains the infomation about the firmware.</param>
        private void ShowUnsuccesfullFirmwareUpgrade(string infoStr)
        {
            // Called from HandleRecall on a background thread, so the call is marshalled to the
            // control's UI thread before a MessageBox owned by this control is shown.
            if (this.InvokeRequired)
            {
                // Invoke blocks the worker until the user closes the box, so HandleRecall does not
                // reach its finally block and clear updateRunning before then.
                this.Invoke(new Action<string>(this.ShowUnsuccesfullFirmwareUpgrade), infoStr);
                return;
            }

            MessageBox.Show(this, infoStr, "Firmware Update Unsuccessful!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// Displays the successfully firmware upgrade.
        /// </summary>
        /// <param name="infoStr">Firmware upgrade message string.</param>
        private void ShowSuccesfullFirmwareUpgrade(string infoStr)
        {
            // Same UI-thread marshalling as the failure message, with a different caption and
            // icon.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(this.ShowSuccesfullFirmwareUpgrade), infoStr);
                return;
            }

            MessageBox.Show(this, infoStr, "Firmware Update Completed.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Displays the progress bar for Firmware Upgrade
        /// </summary>
        private void ShowProgressBar()
        {
            // Runs on a thread-pool thread started by HandleRecall, so ShowDialog runs its own
            // modal message loop on that thread, not on the UI thread.
            try
            {
                string title = "Updating Firmware";
                // The title follows firmwareType while the body text comes from recallMsg, which
                // HandleRecall sets before starting this method.
                if (this.firmwareType == MTEnum.FirmwareType.NiosUser)
                {
                    title = "Updating FPGA";
                }

                this.progressDlg = new MarqueProgress(this.recallMsg, title);
                // Signals CloseProgressDialog that the form now exists and has a window handle it
                // can post to.
                this.progressDlg.Shown += delegate { this.progressShown.Set(); };
                // Blocks this worker thread until CloseForm is invoked on it from
                // CloseProgressDialog.
                this.progressDlg.ShowDialog();
            }
            catch (Exception ex)
            {
                // Set on failure too, otherwise CloseProgressDialog would wait on progressShown
                // forever.
                this.progressShown.Set();
                this.WriteErrorToEventLog("Exception caught in SystemUtility() of upgrading firmware.", ex);
            }
        }

        /// <summary>
        /// Waits until the progress dialog is shown and closes it on its own thread.
        /// </summary>
        private void CloseProgressDialog()
        {
            // Blocks until the dialog's Shown event fires or ShowProgressBar fails, so a close is
            // never attempted before the form exists.
            this.progressShown.WaitOne();
            // Copied into a local so the delegate below still reaches the dialog after the field
            // is set to null.
            MarqueProgress dlg = this.progressDlg;
            if (dlg != null && dlg.IsHandleCreated)
            {
                // The form was created on the ShowProgressBar thread, so the close is posted
                // there; BeginInvoke returns without waiting for the form to close.
                dlg.BeginInvoke((MethodInvoker)delegate { dlg.CloseForm(); });
            }

            // Cleared so a later run starts with no reference to a closed dialog.
            this.progressDlg = null;
        }

        /// <summary>
        /// Handles displaying info message and actual firmware upgrade.
        /// </summary>
        private void HandleRecall()
        {
            // Runs on a thread-pool thread started by an upgrade click; every exit path closes the
            // progress dialog and the finally block clears updateRunning.
            try
            {
                MTEnum.UpdateFirmwareStatus status = MTEnum.UpdateFirmwareStatus.Waiting;

                ////Show about to take some time
                ShowProgressDelegateHandler showDelegate = new ShowProgressDelegateHandler(this.ShowProgressBar);
                // Any firmware type other than the one used by the firmware button gets the FPGA
                // message.
                if (this.firmwareType == MTEnum.FirmwareType.NiosLoader)
                {
                    this.recallMsg = "Updating Firmware...";
                }
                else
                {
                    this.recallMsg = "Updating FPGA...";
                }

                // Reset must come before the progress delegate starts, so CloseProgressDialog
                // waits for this run's dialog and not for a signal left from an earlier run.
                this.progressDlg = null;
                this.progressShown.Reset();
                // The progress dialog appears concurrently while the UpdateFirmware call below
                // blocks this thread.
                IAsyncResult r = showDelegate.BeginInvoke(null, null);
                if (this.firmwareType == MTEnum.FirmwareType.NiosLoader)
                {
                    // The firmware upgrade needs only the .bin path chosen in GetPathName.
                    SystemControl.UpdateFirmware(this.pathName, this.firmwareType);
                }
                else
                {
                    // The FPGA upgrade passes the .fpga, .fpga1 and .fpga2 paths that
                    // ValidateFilesNeededForFirmwareUpgrade stored.
                    SystemControl.UpdateFirmware(this.pathName, this.fpgaFile, this.optionFile, this.firmwareType);
                }

                this.SendCommit = true;
                // The outcome is read back after the call; only Abort counts as failure, and every
                // other status is reported as success.
                status = SystemControl.GetLastUpdateFirmwareStatus();

                // The progress dialog is closed before the result box is shown, so the two dialogs
                // never appear together.
                this.CloseProgressDialog();
                if (status == MTEnum.UpdateFirmwareStatus.Abort)
                {
                    if (this.firmwareType == MTEnum.FirmwareType.NiosLoader)
                    {
                        this.ShowUnsuccesfullFirmwareUpgrade("Updating Firmware Unsuccessful.");
                    }
                    else
                    {
                        this.ShowUnsuccesfullFirmwareUpgrade("Updating FPGA Unsuccessful.");
                    }
                }
                else
                {
                    if (this.firmwareType == MTEnum.FirmwareType.NiosLoader)
                    {
                        this.ShowSuccesfullFirmwareUpgrade("Updating Firmware Successful.  Please cycle the power.  Update will take affect after a power cycle.");
                    }
                    else
                    {
                        this.ShowSuccesfullFirmwareUpgrade("Updating FPGA Successful.  Please cycle the power. Update will take affect after a power cycle");
                    }
                }
            }
            catch (VNAException.VNASystemException systemException)
            {
                // Closes the progress dialog here too; otherwise its worker thread would stay
                // blocked in ShowDialog.
                this.CloseProgressDialog();
                // Exceptions are caught on the background thread, so the message is marshalled to
                // the UI thread when needed.
                if (this.InvokeRequired)
                {
                    this.Invoke((MethodInvoker)delegate { MessageBox.Show(this, systemException.Message); });
                }
                else
                {
                    MessageBox.Show(this, systemException.Message);
                }

                // Rethrown after the message; the finally block still clears updateRunning first.
                throw systemException;
            }
            catch (Exception ex)
            {
                this.CloseProgressDialog();

                // Any other failure is only logged, and the user sees no message.
                this.WriteErrorToEventLog("Error in HandleRecall of upgrading firmware.", ex);
            }
            finally
            {
                this.SendCommit = true;
                // Clearing this lets the upgrade buttons start a new run; the field is volatile
                // because the UI-thread click handlers read it.
                this.updateRunning = false;
            }
        }

        /// <summary>
        /// Gets default data path
        /// </summary>
        private string DataPath
        {
            // Appends a "\Data" folder to the system's default data path.
            get { return SystemControl.SystemPath.DefaultData + @"\Data"; }
        }

        /// <summary>
        /// Gets pathName from recallDialog
        /// </summary>
        /// <param name="title">title of dialog</param>
        /// <param name="filterStr">determines what type and extension of files to display</param>
        /// <param name="pathName">Absolute path to file selected</param>
        /// <returns>Returns true if dialog return "OK".</returns>
        private bool GetPathName(string title, string filterStr, ref string pathName)
        {
            //// Default true; false when the user hits cancel.
            bool result = true;

            try
            {
                // Resets the shared dialog each time, because it is reused by both upgrade
                // buttons.
                this.recallDialog.Title = title;
                this.recallDialog.InitialDirectory = @"C:\";
                this.recallDialog.FileName = string.Empty;
                this.recallDialog.Filter = filterStr;
                this.recallDialog.FilterIndex = 2;
                // RestoreDirectory puts the process's current directory back after the dialog
                // closes, so browsing does not change it.
                this.recallDialog.RestoreDirectory = true;

                // pathName is written only on OK; the callers have already set it to empty before
                // calling.
                if (this.recallDialog.ShowDialog() == DialogResult.OK)
                {
                    pathName = this.recallDialog.FileName;
                }
                else
                {
                    // Cancel or any other dialog result returns false, which stops the upgrade.
                    result = false;
                }
            }
            catch (Exception ex)
            {
                this.WriteErrorToEventLog("Error in recalling.", ex);
            }

            return result;            
        }

        /// <summary>
        /// makes sure that the fpga firmware update has a '.fpga' file extension
        /// </summary>
        /// <returns>
        /// returns true if onyl one file is '.fpga' and the two additional files
        /// have the extension '.fpga1' and '.fpga2', otherwise returns false
        /// </returns>
        private bool ValidateFilesNeededForFirmwareUpgrade()
        {
            bool validFiles = false;
            string fileNameWithPath;
            string extension;
            bool fpgaExists;
            bool fpga1Exists;
            bool fpga2Exists;

            // The whole folder of the chosen file is scanned, not just the selected file.
            string pathOfUpgradeFiles = Path.GetDirectoryName(this.pathName);
            string[] fileNames = Directory.GetFiles(pathOfUpgradeFiles);
            List<string> fpgaStrList = new List<string>();

            ////List only Files with "Fpga" in extension
            foreach (string fileNameWithPathTmp in fileNames)
            {
                fileNameWithPath = fileNameWithPathTmp;
                extension = Path.GetExtension(fileNameWithPath);
                // Contains matches any extension holding "fpga", so ".fpga", ".fpga1", ".fpga2"
                // and, for example, ".fpga3" are all counted.
                if (extension.Contains("fpga"))
                {
                    fpgaStrList.Add(fileNameWithPath);
                }
            }

            // Exactly three matches are required; a folder with x.fpga, x.fpga1, x.fpga2 and
            // x.fpga3 has four and is rejected at the next check.
            if (fpgaStrList.Count < 3)
            {
                MessageBox.Show(this, "Missing files.  Require three files with .fpga extensions.  Please try again.", "Missing Files", MessageBoxButtons.OK);
            }
            else if (fpgaStrList.Count > 3)
            {
                MessageBox.Show(this, "Too many files with .fpgaxxx extensions.  Require three .fpga extensions.  Please try again.", "Too Many Files", MessageBoxButtons.OK);
            }
            else
            {
                fpgaExists = false;
                fpga1Exists = false;
                fpga2Exists = false;
                // Each exact extension sets its flag and stores its path; three matches where one
                // is, say, ".fpga3" leave a flag false and fail below.
                foreach (string fpgaFileWithPath in fpgaStrList)
                {
                    fileNameWithPath = fpgaFileWithPath;
                    extension = Path.GetExtension(fileNameWithPath);
                    if (extension.CompareTo(".fpga") == 0)
                    {
                        fpgaExists = true;
                        // The stored path becomes the .fpga file found in the folder, which is
                        // then passed to UpdateFirmware.
                        this.pathName = fileNameWithPath;
                    }
                    else if (extension.CompareTo(".fpga1") == 0)
                    {
                        fpga1Exists = true;
                        this.fpgaFile = fileNameWithPath;
                    }
                    else if (extension.CompareTo(".fpga2") == 0)
                    {
                        fpga2Exists = true;
                        this.optionFile = fileNameWithPath;
                    }
                }

                // All three extensions must be present; two files ending ".fpga1" plus one ".fpga"
                // still fail, because the ".fpga2" flag is false.
                if (!fpgaExists || !fpga2Exists || !fpga1Exists)
                {
                    MessageBox.Show(this, "Invalid files found.  Please try again with the appropriate files.", "Invalid Files", MessageBoxButtons.OK);
                }
                else
                {
                    validFiles = true;
                }
            }

            return validFiles;
        }

        /// <summary>
        /// Displays message box based on loader to go by.
        /// </summary>
        /// <returns>System Dialog Info Upgrades based on firmware type.</returns>
        private DialogResult DisplayWarningMessage()
        {
            // Starts as Cancel, but both branches overwrite it with the user's answer.
            DialogResult result = DialogResult.Cancel;
            string infoMsg = string.Empty;
            if (this.firmwareType == MTEnum.FirmwareType.NiosLoader)
            {
                infoMsg = "Upgrading Firmware.  Please do not cycle the power " + Environment.NewLine + "or close this application during this process.";
                // Shown with no owner window; only OK lets the caller go on to file selection.
                result = MessageBox.Show(infoMsg, "Upgrading Firmware", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
            }
            else
            {
                infoMsg = "Upgrading FPGA.  Please ensure that the appropriate files are present and" + Environment.NewLine + "do not cycle the power or close the application during this process.";
                result = MessageBox.Show(infoMsg, "Upgrading FPGA", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
            }

            return result;
        }

        /// <summary>
        /// Calls method to update firmware.
        /// </summary>
        /// <param name="sender">System Object</param>
        /// <param name="e">Event Args</param>
        private void upgradeFirmwareSel_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Ignores clicks while a background upgrade is still running, so two
                // UpdateFirmware calls cannot overlap.
                if (this.updateRunning)
                {
                    return;
                }

                // Set before the warning, because DisplayWarningMessage, ShowProgressBar and
                // HandleRecall all branch on firmwareType.
                this.firmwareType = MTEnum.FirmwareType.NiosLoader;
                DialogResult result = this.DisplayWarningMessage();

                if (result == DialogResult.OK)
                {
                    this.pathName = string.Empty;
                    bool retVal = false;
                    // Passed by ref into the field, so HandleRecall later reads the chosen .bin
                    // path.
                    retVal = this.GetPathName("Updating Firmware", "(Firmware Files)(*.bin)|*.bin", ref this.pathName);
                    if (retVal)
                    {
                        HandleRecallDelegateHandler handleRecallDelegate = new HandleRecallDelegateHandler(this.HandleRecall);
                        // Set before the worker starts, so a second click that arrives before
                        // HandleRecall begins is still ignored.
                        this.updateRunning = true;
                        // Returns at once; the result and any failure are reported from
                        // HandleRecall on the worker thread.
                        IAsyncResult r = handleRecallDelegate.BeginInvoke(null, null);
                    }
                }
            }
            catch (VNAException.VNAArgumentException argEx)
            {
                // Only the troubleshooting-mode error produces a message; other argument
                // exceptions are caught with no feedback.
                if (argEx.ErrorCode == VNAException.ExceptionEnum.NotAllowedInTroubleShootingMode)
                {
                    MessageBox.Show(this, argEx.Message, "Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (VNAException.VNASystemException systemException)
            {
                MessageBox.Show(this, systemException.Message);
            }
            catch (Exception ex)
            {
                this.WriteErrorToEventLog("Exception caught in updateNiosFirmware_Click.", ex);
            }
            finally
            {
                // Sets SendCommit on every path, including early return and cancel.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Calls method to update FPGA
        /// </summary>
        /// <param name="sender">System Object</param>
        /// <param name="e">Event Args</param>
        private void upgradeFpgaSel_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (this.updateRunning)
                {
                    return;
                }

                // FPGA type; it also selects the FPGA titles, messages and the three-file overload
                // of UpdateFirmware.
                this.firmwareType = MTEnum.FirmwareType.NiosUser;
                DialogResult result = this.DisplayWarningMessage();

                if (result == DialogResult.OK)
                {
                    this.pathName = string.Empty;
                    bool retVal = false;
                    retVal = this.GetPathName("Updating FPGA", "(FPGA Files)(*.fpga)|*.fpga", ref this.pathName);
                    if (retVal)
                    {
                        // Validation runs only after a file was picked; it may replace pathName
                        // and also fills fpgaFile and optionFile.
                        retVal = this.ValidateFilesNeededForFirmwareUpgrade();
                    }

                    if (retVal)
                    {
                        HandleRecallDelegateHandler handleRecallDelegate = new HandleRecallDelegateHandler(this.HandleRecall);
                        // Same ordering as the firmware button: the flag is raised before the
                        // worker is started.
                        this.updateRunning = true;
                        IAsyncResult r = handleRecallDelegate.BeginInvoke(null, null);
                    }
                }
            }
            catch (VNAException.VNAArgumentException argEx)
            {
                if (argEx.ErrorCode == VNAException.ExceptionEnum.NotAllowedInTroubleShootingMode)
                {
                    MessageBox.Show(this, argEx.Message, "Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (VNAException.VNASystemException systemException)
            {
                MessageBox.Show(this, systemException.Message);
            }
            catch (Exception ex)
            {
                this.WriteErrorToEventLog("Exception caught in updateFPGAFirmware_Click.cs.", ex);
            }
            finally
            {
                this.SendCommit = true;
            }
        }

        /// <summary>
        /// Gets or sets Sweep Delay Type and updates the sweep delay SelectionRMenuItem
        /// </summary>
        private MTEnum.SweepDelayType SweepDelayType
        {
            get
            {
                return this.sweepDelayType;
            }

            set
            {
                // The field is set before the label changes, so SweepTime_SweepDelayTypeEvent's
                // comparison sees the new value.
                this.sweepDelayType = value;

                // Auto is shown as "OFF"; every other type is shown by its enum name.
                if (value == MTEnum.SweepDelayType.Auto)
                {
                    this.sweepDelaySub.Selection = "OFF";
                }
                else
                {
                    this.sweepDelaySub.Selection = value.ToString();
                }
            }
        }

        /// <summary>
        /// Gets or sets ChannelState, name collision in BaseMenuControl
        /// </summary>
        private MTEnum.ChannelStateEnum ChannelState
        {
            get
            {
                return this.channelState;
            }

            set
            {
                // Only stores the value; nothing else in the menu reacts to it.
                this.channelState = value;
            }
        }

        /// <summary>
        /// Passing true shows the Enable item; for the instrument type tested here the Disable item
        /// gets the opposite state, so exactly one of the two is visible, while other types only
        /// toggle Enable.
        /// </summary>
        private void SetEnabledTDOptions(bool visible)
        {
            this.enabledTDOptions.Visible = visible;
            this.enabledTDOptionsSeparator.Visible = visible;
            if (this.InstrumentType == GUIEnum.InstrumentType.VesuviusT)
            {
                this.disabledTDOptions.Visible = !visible;
                this.disabledTDOptionsSeparator.Visible = !visible;
            }
        }
        #endregion

        #region Destructors

        #endregion

        #region Internal & Private Data

        /// <summary>
        /// Used to hold local version of ChannelState
        /// </summary>
        private MTEnum.ChannelStateEnum channelState = MTEnum.ChannelStateEnum.ContinuousSweep;

        /// <summary>
        /// Holds updated firmware path in which to pulate recalldialog object.
        /// </summary>
        private string pathName = string.Empty;

        /// <summary>
        /// Holds message to display during update.
        /// </summary>
        private string recallMsg = string.Empty;

        /// <summary>
        /// Firmware Type - either Nios Loader or Nios User.
        /// default is Nios Loader.
        /// </summary>
        private MTEnum.FirmwareType firmwareType = MTEnum.FirmwareType.NiosLoader;

        /// <summary>
        /// fpga filename -string member
        /// path of the '.fpga1' file used for the FPGA update
        /// </summary>
        private string fpgaFile = string.Empty;

        /// <summary>
        /// option file pathname -string member
        /// </summary>
        private string optionFile = string.Empty;

        /// <summary>
        /// displays progress bar for update
        /// </summary>
        private MarqueProgress progressDlg = null;

        /// <summary>
        /// signalled once the progress dialog is shown, or could not be shown
        /// </summary>
        private System.Threading.ManualResetEvent progressShown = new System.Threading.ManualResetEvent(false);

        /// <summary>
        /// true while an update is in progress
        /// </summary>
        private volatile bool updateRunning = false;

        /// <summary>
        /// sweep delay type value
        /// </summary>
        private MTEnum.SweepDelayType sweepDelayType;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Used to validate file paths during firmware upgrade.
        /// </summary>
        private OpenFileDialog recallDialog;

        /// <summary>
        /// Each item has a separator beside it, and the code always sets the pair's visibility
        /// together.
        /// </summary>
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
        #endregion

        #region Delegates

        /// <summary>
        /// Matches HandleRecall's signature; its BeginInvoke runs HandleRecall on a thread-pool
        /// thread.
        /// </summary>
        internal delegate void HandleRecallDelegateHandler();

        /// <summary>
        /// Matches ShowProgressBar's signature; it is used to run the progress dialog off the
        /// calling thread.
        /// </summary>
        internal delegate void ShowProgressDelegateHandler();

        #endregion

        #region Public Methods

        /// <summary>
        /// Updates all local menu variable member variables
        /// used to update menu display
        /// </summary>
        protected override void updateLocalVariables()
        {
            // Only channel 0 is read, both here and in the event subscriptions.
            this.ChannelState = this.Channels[0].ChannelState;
            // Goes through the property setter, so the sweep delay item's label is refreshed too.
            this.SweepDelayType = this.CurrentApp.SweepTime.SweepDelayType;
            
            base.updateLocalVariables();

            // Refreshes the calibration items from the current troubleshooting state before any
            // event arrives.
            this.setTroubleshootingTestDisable();

            // When the option is not available, Enable is shown; once it is available, Enable is
            // hidden and, for the tested type, Disable is shown.
            if (!this.SystemControl.Configuration.OptionsAvailable.TimeDomain_002)
            {
                this.SetEnabledTDOptions(true);
            }
            else
            {
                this.SetEnabledTDOptions(false);
            }
        }

        /// <summary>
        /// Subscribe and unsubscribe all events handlers for this menu.
        /// </summary>
        /// <param name="subscribe">Flag to turn subscribe on/off,
        /// true = subscribe.</param>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                // Refreshes state before hooking the events, so the menu is current even if no
                // event fires.
                this.updateLocalVariables();
                this.SystemControl.Diagnostics.TroubleShooting.InTroubleShootingModeChange += new EventHandler<OneParamEventArg<bool>>(this.TroubleShooting_InTroubleShootingModeChange);
                this.Channels[0].ChannelStateChangeEvent += new EventHandler<ThreeParamEventArgs<MTEnum.ChannelStateEnum>>(this.DiagnosticsMenu_ChannelStateChangeEvent);
                this.CurrentApp.SweepTime.SweepDelayTypeEvent += new EventHandler<ThreeParamEventArgs<MTEnum.SweepDelayType>>(this.SweepTime_SweepDelayTypeEvent);
            }
            else
            {
                // Removing with a new delegate works because delegates compare equal when their
                // target and method match.
                this.SystemControl.Diagnostics.TroubleShooting.InTroubleShootingModeChange -= new EventHandler<OneParamEventArg<bool>>(this.TroubleShooting_InTroubleShootingModeChange);
                this.Channels[0].ChannelStateChangeEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.ChannelStateEnum>>(this.DiagnosticsMenu_ChannelStateChangeEvent);
                this.CurrentApp.SweepTime.SweepDelayTypeEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.SweepDelayType>>(this.SweepTime_SweepDelayTypeEvent);
            }
        }
        #endregion

        #region Event handlers

        /// <summary>
        /// Function to look for changes in the sweep delay type.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Event Args.</param>
        private void SweepTime_SweepDelayTypeEvent(object sender, ThreeParamEventArgs<MTEnum.SweepDelayType> e)
        {
            // Skips the setter when nothing changed, which avoids rewriting the item's label.
            if (this.SweepDelayType != e.ParamValue)
            {
                this.SweepDelayType = e.ParamValue;
            }
        }

        /// <summary>
        /// Function to look for state changes in the channel.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Event Args.</param>
        private void DiagnosticsMenu_ChannelStateChangeEvent(object sender, ThreeParamEventArgs<MTEnum.ChannelStateEnum> e)
        {
            // Only caches the state; HandleTroubleshootingClick reads the channel directly
            // instead.
            this.ChannelState = e.ParamValue;
        }

        /// <summary>
        /// Handles changes to troubleshooting mode
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Args</param>
        private void TroubleShooting_InTroubleShootingModeChange(object sender, OneParamEventArg<bool> e)
        {
            this.setTroubleshootingTestDisable();
        }

        /// <summary>
        /// set up the test sub menu enabled/disable
        /// when in trouble shooting mode, all tests are disallowed
        /// </summary>
        private void setTroubleshootingTestDisable()
        {
            // Only the hardware and factory cal items are toggled; the other items keep their
            // state.
            if (this.SystemControl.Diagnostics.TroubleShooting.InTroubleShootingMode)
            {
                this.hardwareCalSub.Enabled = false;
                this.factoryCalSub.Enabled = false;
            }
            else
            {
                this.hardwareCalSub.Enabled = true;
                this.factoryCalSub.Enabled = true;
            }
        }
        #endregion

        #region BaseMenuControl Member
        /// <summary>
        /// Override base class in order to intercept click on Troubleshooting Sub menu
        /// </summary>
        /// <param name="e">ToolStripItemClickedEventArgs that contains the event data.</param>
        /// <param name="item">BaseRMenuItem passed in.</param>
        protected override void HandleSubMenuOrText(ToolStripItemClickedEventArgs e, BaseRMenuItem item)
        {
            string itemName = item.Name;

            // Matched by the Name string set in InitializeComponent; renaming the item there would
            // send it to the base handler instead.
            if (itemName == "troubleshootingSub")
            {
                this.HandleTroubleshootingClick(e, item);
            }
            else
            {
                // Every other item, including the hardware cal submenu, gets the base class
                // behaviour.
                base.HandleSubMenuOrText(e, item);
            }
        }

        /// <summary>
        /// Perform action of clicking submenu.
        /// </summary>
        /// <param name="item">BaseMenuItem of the clicked item</param>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            string itemName = item.Name;
            // Only the two log items open dialogs here; every other name falls through and does
            // nothing.
            switch (itemName)
            {
                case "systemLogFunc":
                    // Shown modally; the menu waits until the dialog closes.
                    Dialogs.SystemLogDlg systemLogDlg = new Dialogs.SystemLogDlg();
                    systemLogDlg.ShowDialog();
                    break;

                case "maintenanceLogSub":
                    Dialogs.MaintenanceLogDlg maintenanceLogDlg = new Dialogs.MaintenanceLogDlg();
                    maintenanceLogDlg.ShowDialog();
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Handles clicking of troubleshootingSub
        /// </summary>
        /// <param name="e">ToolStripItemClickedEventArgs managed by ActiveItemMenuStrip as per parent</param>
        /// <param name="item">BaseRMenuItem related to event</param>
        private void HandleTroubleshootingClick(ToolStripItemClickedEventArgs e, BaseRMenuItem item)
        {
            try
            {
                DialogResult result;
                // A CW sweep asks to abort the calibration first, and a power sweep asks to accept
                // a switch to frequency sweep; Cancel on either leaves the menu where it is.
                if (this.Channels[0].ChannelState == MTEnum.ChannelStateEnum.CwSweep)
                {
                    result = DialogResult.None;
                    result = MessageBox.Show(this, "Abort current RF Calibration?", "Abort Cal", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (result == DialogResult.OK)
                    {
                        // Opening the troubleshooting submenu is delegated to the base handler
                        // only after OK.
                        base.HandleSubMenuOrText(e, item);
                    }
                }
                else if (this.Channels[0].CurrentApplication.SweepType == MTEnum.SweepTypeEnum.Power)
                {
                    result = DialogResult.None;
                    result = MessageBox.Show(this, "Power Sweep not allowed in troubleshooting, will revert to frequency Sweep. Continue?", "Change Sweep Type", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (result == DialogResult.OK)
                    {
                        base.HandleSubMenuOrText(e, item);
                    }
                }
                else
                {
                    // Any other sweep state opens the submenu without asking.
                    base.HandleSubMenuOrText(e, item);
                }
            }
            catch (Exception ex)
            {
                this.WriteErrorToEventLog("Exception in AbortCal in BaseRFCalPerform.", ex);
            }
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// Shows the key dialog with the on-screen keyboard around it; on an accepted key it hides
        /// Enable and, for the tested type, shows Disable.
        /// </summary>
        private void enabledTDOptions_Click(object sender, EventArgs e)
        {
            try
            {
                bool validKey = false;
                DialogResult result = DialogResult.None;                
                // The keyboard is opened before the dialog and closed right after it returns,
                // whatever its result.
                this.DisplayOnScreenKeyboard();
                result = this.TableDialogController.DisplayDlgAndGetResult("EnabledTDDlg");
                this.CloseOnScreenKeyboard();

                // Acceptance is read from the dialog's own last validation state, not from the
                // returned DialogResult; the cast through object is needed to reach EnabledTDDlg.
                validKey = ((Dialogs.EnabledTDDlg)(object)this.TableDialogController.DialogControl.DialogCollection["EnabledTDDlg"]).GetLastValidateState();

                if (validKey)
                {
                    MessageBox.Show(this, "Key has been accepted.  Time Domain options are now enabled.", "Key Accepted", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Passing false hides Enable, so the item cannot be used again until the
                    // option is disabled.
                    this.SetEnabledTDOptions(false);
                }
            }
            catch (Exception ex)
            {
                this.WriteErrorToEventLog("Exception caught in diagnosticsSub_Click of SystemMenu.cs.", ex);
            }
        }

        /// <summary>
        /// Turns the option off in SystemControl and then restores the Enable item.
        /// </summary>
        private void disabledTDOptions_Click(object sender, EventArgs e)
        {
            try
            {
                // If this throws, the menu is left unchanged and the error is only logged.
                this.SystemControl.DisableTimeDomainOption();
                this.SetEnabledTDOptions(true);

                // The message is shown only after the call and the menu update both succeed.
                MessageBox.Show(this, "Time Domain options are now disabled.", "Disabled Time Domain", MessageBoxButtons.OK, MessageBoxIcon.Information);                
            }
            catch (Exception ex)
            {
                this.WriteErrorToEventLog("Exception caught in diagnosticsSub_Click of SystemMenu.cs.", ex);
            }
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the rest is left to the base class.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The AddRange order below sets the display order of the items; the Name strings are what
        /// HandleSubMenuOrText and HandleSubClick match on, and Click handlers are wired only for
        /// the two upgrade items and the two Time Domain items.
        /// </summary>
        private void InitializeComponent()
        {
            this.troubleshootingSub = new SubRMenuItem();
            this.troubleshootingSubSeparator = new ToolStripSeparator();
            this.hardwareCalSub = new SubRMenuItem();
            this.hardwareCalSubSeparator = new ToolStripSeparator();
            this.peripheralTestsSubSeparator = new ToolStripSeparator();
            this.peripheralTestsSub = new SubRMenuItem();
            this.systemLogFunc = new SubRMenuItem();
            this.systemLogFuncSeparator = new ToolStripSeparator();
            this.maintenanceLogSub = new SubRMenuItem();
            this.maintenanceLogSubSeparator = new ToolStripSeparator();
            this.factoryCalSub = new SubRMenuItem();
            this.factoryCalSubSeparator = new ToolStripSeparator();
            this.sweepDelaySub = new SelectionRMenuItem();
            this.sweepDelaySubSeparator = new ToolStripSeparator();
            this.upgradeFirmwareSel = new SubRMenuItem();
            this.upgradeFirmwareSelSeparator = new ToolStripSeparator();
            this.upgradeFpgaSel = new SubRMenuItem();
            this.upgradeFpgaSelSeparator = new ToolStripSeparator();
            this.enabledTDOptions = new SubRMenuItem();
            this.enabledTDOptionsSeparator = new ToolStripSeparator();
            this.disabledTDOptions = new SubRMenuItem();
            this.disabledTDOptionsSeparator = new ToolStripSeparator();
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
            // DiagnosticsMenu
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "DiagnosticsMenu";
            this.Name = "DiagnosticsMenu";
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
