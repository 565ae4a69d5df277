/*
 * Runs the System menu of the instrument's front-panel UI. It decides which submenu items are
 * shown, opens the Diagnostics submenu only in troubleshooting mode or after a password check, and
 * starts self-test, the event viewer, the IO handler dialog and disabling of the Time Domain
 * option. It also runs FPGA upgrades. upgradeFpgaSel_Click is reached by a menu click or by the
 * diagnostics UpgradeFpgaEvent. It warns the user, gathers file paths into the pathName, fpgaFile
 * and optionFile fields, then runs HandleRecall. HandleRecall starts a progress dialog on a worker
 * thread, waits on progressShown, calls SystemControl.UpdateFirmware, reads the last status,
 * closes the dialog and reports. firmwareType and these path fields are shared state written
 * before HandleRecall reads them, and SendCommit is set true after each step.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using System.IO;
using System.IO.Ports;
using System.Diagnostics;

using AC_MiddleTierPublic;
using SolriFen.TablesDialogsComponents.Tables;
using SolriFen.TablesDialogsComponents.Dialogs;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace SolriFen.MenuComponents.KrakatoaMenus
{
    /// <summary>
    /// Summary description for SystemMenu.
    /// </summary>
    public class SystemMenuKrakatoa : BaseMenuControl
    {
        /// <summary>
        /// Permission flag for the Diagnostics submenu: HandleSubClick sets it and
        /// HandleSubMenuOrText opens the submenu only when it is true. SubscribeEvents resets it to
        /// false on both subscribe and unsubscribe, so the password is asked again each time the
        /// menu is re-entered outside troubleshooting mode.
        /// </summary>
        private bool allowToGoToDiagnostics = false;
        private bool AllowToGoToDiagnostics
        {
            get { return allowToGoToDiagnostics; }
            set { allowToGoToDiagnostics = value; }
        }

        /// <summary>
        /// Created once in the constructor and reused by GetPathName, which resets title, filter
        /// and file name before each showing.
        /// </summary>
        private OpenFileDialog recallDialog;
        /// <summary>
        /// Selects the wording of the warning, progress title and result messages, and which
        /// UpdateFirmware overload HandleRecall calls; upgradeFpgaSel_Click sets it to FPGA before
        /// anything else reads it.
        /// </summary>
        private MTEnum.FirmwareType firmwareType = MTEnum.FirmwareType.Firmware;
        /// <summary>
        /// Path of the main upgrade file handed to UpdateFirmware; filled by GetPathName or
        /// GetFPGAVersionFile, then possibly replaced by ValidateFilesNeededForFirmwareUpgrade with
        /// the exact .fpga file of the chosen set.
        /// </summary>
        private string pathName = "";
        /// <summary>
        /// Message text for the progress dialog; HandleRecall sets it before starting the worker
        /// that builds the dialog, so ShowProgressBar reads the current value.
        /// </summary>
        private string recallMsg = "";
        

        /// <summary>
        /// progressDlg is created on the ShowProgressBar worker thread and closed from
        /// HandleRecall. progressShown is a manual-reset event that HandleRecall resets and then
        /// waits on, so it continues only once the dialog is on screen or its creation has failed.
        /// </summary>
        private MarqueProgress progressDlg = null;
        private System.Threading.ManualResetEvent progressShown = new System.Threading.ManualResetEvent(false);

        /// <summary>
        /// ShowProgressDelegateHandler is started with delegate BeginInvoke and so runs
        /// ShowProgressBar on a thread-pool thread; HandleRecallDelegateHandler is posted with
        /// Control.BeginInvoke so HandleRecall runs on this control's UI thread.
        /// </summary>
        internal delegate void ShowProgressDelegateHandler();
        internal delegate void HandleRecallDelegateHandler();

        private SubRMenuItem setupSub;
        private ToolStripSeparator setupSubSeparator;
        
        private SubRMenuItem utilitySub;
        private ToolStripSeparator utilitySubSeparator;

        private SubRMenuItem remoteInterfaceSub;
        private ToolStripSeparator remoteInterfaceSubSeparator;

        private SubRMenuItem networkInterfaceSub;
        private ToolStripSeparator networkInterfaceSubSeparator;

        private SubRMenuItem diagnosticsSub;
        private SubRMenuItem rearPanelSub;

        private System.Windows.Forms.ToolStripSeparator diagnosticsSubSeparator;
        private System.Windows.Forms.ToolStripSeparator rearPanelSubSeparator;

        private SubRMenuItem selfTestFunc;
        private System.Windows.Forms.ToolStripSeparator selfTestFuncSeparator;

        private SubRMenuItem eventLogFunc;
        private System.Windows.Forms.ToolStripSeparator eventLogFuncSeparator;

        private SubRMenuItem DisableTimeDomain;
        private System.Windows.Forms.ToolStripSeparator DisableTimeDomainSeparator;

        private SubRMenuItem IOHandlerSub;
        private System.Windows.Forms.ToolStripSeparator IOHandlerSeparator;

        private SubRMenuItem upgradeFpgaSel;
        private System.Windows.Forms.ToolStripSeparator upgradeFpgaSelSeparator;

        /// <summary>
        /// The .fpga1 and .fpga2 files found by ValidateFilesNeededForFirmwareUpgrade, passed next
        /// to pathName in the FPGA overloads of UpdateFirmware.
        /// </summary>
        private string fpgaFile = "";
        private string optionFile = "";

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the designer items, then overrides labels with two-line text and fixes the
        /// visibility of items that updateLocalVariables does not manage: remote interface and rear
        /// panel stay hidden, setup and network interface stay shown.
        /// </summary>
        public SystemMenuKrakatoa(IDiagnostics Diagnostics)
        {
            InitializeComponent();

            remoteInterfaceSub.ParamLabel = "Remote" + Environment.NewLine + "Interface";
            networkInterfaceSub.ParamLabel = "Network" + Environment.NewLine + "Interface";
            rearPanelSub.ParamLabel = "Rear Panel" + Environment.NewLine + "Output";

            this.setupSub.Enabled = true;

            this.networkInterfaceSub.Enabled = true;

            this.rearPanelSub.Enabled = true;

            this.setupSub.Visible = true;
            this.setupSubSeparator.Visible = true;

            this.remoteInterfaceSub.Visible = false;
            this.remoteInterfaceSubSeparator.Visible = false;

            this.networkInterfaceSub.Visible = true;
            this.networkInterfaceSubSeparator.Visible = true;

            this.rearPanelSub.Visible = false;
            this.rearPanelSubSeparator.Visible = false;

            recallDialog = new OpenFileDialog();

            // A raised UpgradeFpgaEvent runs the same upgrade as the menu item, with the raiser as
            // sender; upgradeFpgaSel_Click treats an IDiagnostics sender as a request to use the
            // installed FPGA file instead of asking the user for one.
            Diagnostics.UpgradeFpgaEvent += new EventHandler(upgradeFpgaSel_Click);
        }

        #region Update Local Variables
        /// <summary>
        /// Refreshes the items whose state depends on the instrument; SubscribeEvents calls it on
        /// every subscribe, so the values are re-read each time the menu becomes active.
        /// </summary>
        protected override void updateLocalVariables()
        {
            base.updateLocalVariables();

            setTroubleshootingTestDisable();

            // The Disable Time Domain item and its separator appear only while the option is
            // reported available, so after DisableTimeDomain_Click succeeds they stay hidden on
            // later refreshes if that flag has turned false.
            if (SystemControl.Configuration.OptionsAvailable.TimeDomain_002)
            {
                DisableTimeDomain.Visible = true;
                DisableTimeDomainSeparator.Visible = true;
            }
            else
            {
                DisableTimeDomain.Visible = false;
                DisableTimeDomainSeparator.Visible = false;
            }

            // The IO handler item is hidden only when no handler is present and the system is not
            // simulating; in every other case its visibility is left as it was.
            if (!SystemControl.IOHandler.HandlerAvailable && !SystemControl.IsSimulationMode)
            {
                IOHandlerSub.Visible = false;
                IOHandlerSeparator.Visible = false;
            }
        }

        /// <summary>
        /// Keeps the Self-Test item disabled while troubleshooting mode is on; called on each
        /// refresh and from the InTroubleShootingModeChange handler so the item follows the mode as
        /// it changes.
        /// </summary>
        private void setTroubleshootingTestDisable()
        {
            //disable the selt test function during troubleshooting
            if (SystemControl.Diagnostics.TroubleShooting.InTroubleShootingMode)
            {
                selfTestFunc.Enabled = false;
            }
            else
            {
                selfTestFunc.Enabled = true;
            }

        }

        #endregion

        #region Catch Submenu Events
        /// <summary>
        /// Filters only the Diagnostics item: when AllowToGoToDiagnostics is false the event is
        /// swallowed and the base never opens that submenu; every other item goes straight to the
        /// base handling.
        /// </summary>
        protected override void HandleSubMenuOrText(ToolStripItemClickedEventArgs e, BaseRMenuItem item)
        {
            string name = item.Name;

            switch (name)
            {
                //Non dialog calls that just execute.
                case "diagnosticsSub":
                    if (AllowToGoToDiagnostics) base.HandleSubMenuOrText(e, item);
                    break;

                default:
                    base.HandleSubMenuOrText(e, item);
                    break;

            }

        }
        #endregion

        #region Catch Function Events
        /// <summary>
        /// For the Diagnostics item this decides AllowToGoToDiagnostics. Troubleshooting mode
        /// grants it without a prompt. Otherwise the on-screen keyboard is opened around the modal
        /// password dialog, and the flag is taken from that dialog's last validation state rather
        /// than from its DialogResult. On an exception the error is logged and the flag keeps its
        /// previous value.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            string name = item.Name;

            switch (name)
            {
                case "diagnosticsSub":
                    try
                    {
                        if (SystemControl.Diagnostics.TroubleShooting.InTroubleShootingMode)
                        {
                            AllowToGoToDiagnostics = true;
                        }
                        else
                        {
                            DialogResult result = DialogResult.None;
                            this.DisplayOnScreenKeyboard();
                            result = this.TableDialogController.DisplayDlgAndGetResult("DiagnosticPasswordDlg");
                            this.CloseOnScreenKeyboard();
                            AllowToGoToDiagnostics =
                                ((DiagnosticPasswordDlg)this.TableDialogController.DialogControl.DialogCollection[
                                                            "DiagnosticPasswordDlg"])
                                .
                                GetLastValidateState();
                        }
                    }
                    catch (Exception excep)
                    {
                        WriteErrorToEventLog("Exception caught in diagnosticsSub_Click of " +
                            "SystemMenuKrakatoa.cs.", excep);
                    }
                    break;

                default:
                    base.HandleSubClick(item);
                    break;
            }
        }

        /// <summary>
        /// The permission reset comes before the base call, so either direction starts from a
        /// locked Diagnostics submenu. On subscribe the upgrade and troubleshooting handlers are
        /// attached and the local state is refreshed; on unsubscribe both handlers are detached.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            AllowToGoToDiagnostics = false;
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                // Removing before adding stops repeated subscribe calls from stacking copies of
                // this handler, because -= matches a delegate with the same target and method.
                SystemControl.Diagnostics.UpgradeFpgaEvent -= new EventHandler(upgradeFpgaSel_Click);
                SystemControl.Diagnostics.UpgradeFpgaEvent += new EventHandler(upgradeFpgaSel_Click);

                SystemControl.Diagnostics.TroubleShooting.InTroubleShootingModeChange += new
               EventHandler<OneParamEventArg<bool>>(TroubleShooting_InTroubleShootingModeChange);

                updateLocalVariables();
            }
            else
            {

                SystemControl.Diagnostics.UpgradeFpgaEvent -= new EventHandler(upgradeFpgaSel_Click);

                SystemControl.Diagnostics.TroubleShooting.InTroubleShootingModeChange -= new
              EventHandler<OneParamEventArg<bool>>(TroubleShooting_InTroubleShootingModeChange);

            }
        }

        /// <summary>
        /// Runs whenever troubleshooting mode flips, re-deriving the Self-Test item's enabled state
        /// from the current mode rather than from the event argument.
        /// </summary>
        void TroubleShooting_InTroubleShootingModeChange(object sender, OneParamEventArg<bool> e)
        {
            setTroubleshootingTestDisable();
        }


        /// <summary>
        /// Switches the table-dialog area to the dialog registered under this name; a failure is
        /// only logged.
        /// </summary>
        private void selfTestFunc_Click(object sender, System.EventArgs e)
        {
            try
            {
                TableDialogController.ChangeDialog("SelfTestDialog");
            }
            catch (Exception excep)
            {
                WriteErrorToEventLog("Exception caught in selfTestFunc_Click.", excep);
            }
        }

        /// <summary>
        /// Starts the event viewer from a fixed Windows path; if the file is missing, Process.Start
        /// throws and the error is logged.
        /// </summary>
        private void eventLogFunc_Click(object sender, System.EventArgs e)
        {
            try
            {
                Process.Start("C:\\WINDOWS\\system32\\eventvwr.exe");
            }
            catch (Exception excep)
            {
                WriteErrorToEventLog("Exception caught in eventLogFunc_Click.", excep);
            }
        }
        #endregion

        /// <summary>
        /// Each click creates a new modeless IOHandlerDlg owned by this control, so several
        /// instances can be open at once.
        /// </summary>
        private void IOHandler_Click(object sender, System.EventArgs e)
        {
            try
            {
                IOHandlerDlg slot = new IOHandlerDlg();

                slot.Show(this);

            }
            catch (Exception excep)
            {
                WriteErrorToEventLog("Exception caught in IOHandler_Click.", excep);
            }

        }

        /// <summary>
        /// Same password prompt and validation-state read as the diagnostics branch of
        /// HandleSubClick, without opening the on-screen keyboard.
        /// </summary>
        private void HandleDiagnostics()
        {
            try 
            {
                DialogResult result = DialogResult.None;
                result = this.TableDialogController.DisplayDlgAndGetResult("DiagnosticPasswordDlg");
                bool passwordIsValid =
                    ((DiagnosticPasswordDlg)this.TableDialogController.DialogControl.DialogCollection[
                                                "DiagnosticPasswordDlg"])
                    .
                    GetLastValidateState();
            }
            catch (Exception excep)
            {
                WriteErrorToEventLog("Exception caught in diagnosticsSub_Click of " +
                    "SystemMenuKrakatoa.cs.", excep);
            }
        }

        /// <summary>
        /// Asks for Yes/No confirmation; only Yes disables the option. The item and separator are
        /// hidden right away rather than waiting for updateLocalVariables. If
        /// DisableTimeDomainOption throws, the item stays visible and the error is logged.
        /// </summary>
        private void DisableTimeDomain_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult result = MessageBox.Show("Please confirm that you want to disable the Time Domain option on this instrument",
                    "Disable Time Domain", MessageBoxButtons.YesNo);

                if (result == DialogResult.Yes)
                {
                    SystemControl.DisableTimeDomainOption();

                    DisableTimeDomain.Visible = false;
                    DisableTimeDomainSeparator.Visible = false;

                    MessageBox.Show(this, "Time Domain options are now disabled.",
                        "Disabled Time Domain", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception excep)
            {
                WriteErrorToEventLog("Exception caught in diagnosticsSub_Click of " +
                    "SystemMenu.cs.", excep);
            }
        }

        /// <summary>
        /// Modal error box owned by this control, used by HandleRecall for every failed-status
        /// report.
        /// </summary>
        private void ShowUnsuccesfullFirmwareUpgrade(string infoStr)
        {
            MessageBox.Show(this, infoStr, "Firmware Update Unsuccessful!",
                MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// Modal information box owned by this control, used by HandleRecall for every non-failed
        /// status.
        /// </summary>
        private void ShowSuccesfullFirmwareUpgrade(string infoStr)
        {
            MessageBox.Show(this, infoStr, "Firmware Update Completed.",
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Runs on the worker thread started by HandleRecall. ShowDialog blocks that worker until
        /// HandleRecall calls CloseForm, which keeps the dialog's message loop alive while the UI
        /// thread is busy with the update.
        /// </summary>
        private void ShowProgressBar()
        {
            try
            {
                string titleStr = "Updating Firmware";

                if (firmwareType == MTEnum.FirmwareType.FPGA)
                {
                    titleStr = "Updating FPGA";
                }

                progressDlg = new MarqueProgress(recallMsg, titleStr);
                // progressDlg is assigned before Shown can fire, so once HandleRecall's wait
                // returns through this path the reference it later closes is set.
                progressDlg.Shown += delegate { progressShown.Set(); };

                progressDlg.ShowDialog();
            }
            catch (Exception excep)
            {
                // Signals even on failure so HandleRecall's WaitOne returns instead of blocking
                // its thread forever.
                progressShown.Set();
                WriteErrorToEventLog("Exception caught in SystemUtility() of " +
                    "upgrading firmware.", excep);
            }

        }

        /// <summary>
        /// Performs the update chosen by firmwareType and the path fields. The progress worker is
        /// started and awaited, then UpdateFirmware runs and SendCommit is set true before each
        /// status read. The dialog is closed before the result box appears. Only the Failed status
        /// counts as failure; any other status is reported as success. The finally block sets
        /// SendCommit true on every exit path, including early returns and caught exceptions.
        /// </summary>
        private void HandleRecall()
        {
            try
            {
                try
                {
                    MTEnum.UpdateFirmwareStatus status = MTEnum.UpdateFirmwareStatus.Successful;

                    ShowProgressDelegateHandler Recall3 = new ShowProgressDelegateHandler(ShowProgressBar);

                    if (firmwareType == MTEnum.FirmwareType.Firmware)
                    {
                        recallMsg = "Updating Firmware...";

                    }
                    else
                    {
                        recallMsg = "Updating FPGA...";
                    }

                    // Clearing the dialog and resetting the event before starting the worker stops
                    // a previous run's signal from letting WaitOne pass before the new dialog
                    // exists.
                    progressDlg = null;
                    progressShown.Reset();
                    IAsyncResult r = Recall3.BeginInvoke(null, null);
                    // Blocks the calling thread until the progress dialog's Shown event fires or
                    // ShowProgressBar's catch block sets the event.
                    progressShown.WaitOne();

                    if (firmwareType == MTEnum.FirmwareType.Firmware)
                    {
                        SystemControl.UpdateFirmware(pathName, firmwareType);

                    }
                    else
                    {
                        // The external-ports test-set case updates two ports in turn; otherwise
                        // one FPGA call covers the main, .fpga1 and .fpga2 files.
                        if (!SystemControl.Configuration.IsExternalPortsTestSetOn)
                        {
                            //It is a normal NiVNA system.
                            SystemControl.UpdateFirmware(pathName, fpgaFile, optionFile, firmwareType);

                        }
                        else
                        {
                            //It is a NiVNA internal system.
                            //**************************************************************************
                            //First do the update to the internal port
                            SystemControl.UpdateFirmware(1, pathName, fpgaFile, optionFile, firmwareType);

                            //**************************************************************************
                            //Now check to see if everything was OK
                            SendCommit = true;
                            status = SystemControl.GetLastUpdateFirmwareStatus();

                            //If Internal (First Operation) is OK, update the external port, otherwise we quit
                            if (status != MTEnum.UpdateFirmwareStatus.Failed)
                            {
                                //Now do the update to the external port
                                SystemControl.UpdateFirmware(0, pathName, fpgaFile, optionFile, firmwareType);
                                SendCommit = true;

                                status = SystemControl.GetLastUpdateFirmwareStatus();

                                // The dialog is closed before the result box so the message is not
                                // hidden behind the modal progress window.
                                progressDlg.CloseForm();

                                if (status != MTEnum.UpdateFirmwareStatus.Failed)
                                {
                                    ShowSuccesfullFirmwareUpgrade("Updating FPGA Successful.  Please cycle the power. " +
                                      "Update will take affect after a power cycle");
                                }
                                else
                                {
                                    ShowUnsuccesfullFirmwareUpgrade("Updating FPGA Unsuccessful.");
                                }
                                
                                // Returning here skips the shared status read and report below,
                                // which would otherwise show a second result for the same upgrade.
                                return;
                            }
                            else
                            {
                                progressDlg.CloseForm();
                                ShowUnsuccesfullFirmwareUpgrade("Updating FPGA Unsuccessful.");
                                return;
                            }
                        }
                    }

                    // Shared completion for firmware updates and single-call FPGA updates: commit,
                    // read the last status, close progress, then pick the message from the status
                    // and firmwareType.
                    SendCommit = true;
                    status = SystemControl.GetLastUpdateFirmwareStatus();

                    progressDlg.CloseForm();

                    if (status == MTEnum.UpdateFirmwareStatus.Failed)
                    {
                        if (firmwareType == MTEnum.FirmwareType.Firmware)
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
                        if (firmwareType == MTEnum.FirmwareType.Firmware)
                        {
                            ShowSuccesfullFirmwareUpgrade("Updating Firmware Successful.  Please cycle the power.  " +
                                "Update will take affect after a power cycle.");

                        }
                        else
                        {
                            ShowSuccesfullFirmwareUpgrade("Updating FPGA Successful.  Please cycle the power. " +
                                "Update will take affect after a power cycle");
                        }
                    }
                }
                catch (VNAException.VNASystemException e)
                {
                    // The dialog is closed only if it was created and is still visible, since the
                    // exception may come before or after it was shown or closed. System exceptions
                    // are shown to the user, while any other exception is only logged.
                    if (progressDlg != null && progressDlg.Visible) progressDlg.CloseForm();
                    // The message is shown here only.
                    MessageBox.Show(this, e.Message);
                }
                catch (Exception excep)
                {
                    if (progressDlg != null && progressDlg.Visible) progressDlg.CloseForm();
                    WriteErrorToEventLog("Error in HandleRecall of upgrading firmware.",
                        excep);
                }
            }
            finally
            {
                //Be sure the send Commit is set to true when done
                SendCommit = true;
            }
        }

        /// <summary>
        /// Shows the shared open-file dialog. On OK the selected file is written through the ref
        /// parameter (callers pass the pathName field) and true is returned. On cancel it returns
        /// false and leaves the path unchanged. If showing the dialog throws, the error is logged
        /// and the initial true is returned with the path unchanged.
        /// </summary>
        private bool GetPathName(string title, string filterStr, ref string pathName)
        {
            bool validFileFound = true;

            try
            {
                recallDialog.Title = title;
                recallDialog.InitialDirectory = @"C:\";
                // Clearing FileName stops the previous selection from being preselected in this
                // showing.
                recallDialog.FileName = ""; //initialize it to no filename.
                recallDialog.Filter = filterStr;
                recallDialog.FilterIndex = 2;
                // RestoreDirectory puts the process's current directory back after the dialog
                // closes, so browsing does not change relative-path resolution elsewhere.
                recallDialog.RestoreDirectory = true;

                if (recallDialog.ShowDialog() == DialogResult.OK)
                {
                    pathName = recallDialog.FileName;
                }
                else
                {
                    validFileFound = false;
                }

            }
            catch (Exception excep)
            {
                WriteErrorToEventLog("Error in recalling.", excep);
            }

            return validFileFound;
        }

        /// <summary>
        /// Locates the installed FPGA file for the running model without asking the user. The
        /// Firmware folder is looked up under Program Files, and if that folder is missing " (x86)"
        /// is appended to the Program Files path. Three ValleNor values each map to their own
        /// subfolder and file name, and one of them also chooses by IsExternalPortsTestSetOn. Any
        /// other value leaves the candidate empty, File.Exists("") is false, and the method returns
        /// false with Filename set to "".
        /// </summary>
        private bool GetFPGAVersionFile(out string Filename)
        {
            bool readFile = false;
            // This local hides the fpgaFile field, so the field holding the .fpga1 path is not
            // touched here.
            string fpgaFile = "";

            string fullSaveDirectoryPath = "";

            Filename = "";

            fullSaveDirectoryPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) +
                                 @"\Rendalor Company\Shockline\Application\Firmware\";

            if (!Directory.Exists(fullSaveDirectoryPath))
            {
                fullSaveDirectoryPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) +
                                 @" (x86)\Rendalor Company\Shockline\Application\Firmware\";
            }

            int index;
            // Both candidate paths end in a backslash, so LastIndexOf finds that final one and
            // Remove drops only it; for example "...\Firmware\" becomes "...\Firmware" before the
            // model subfolder is appended.
            index = fullSaveDirectoryPath.LastIndexOf(@"\");
            if (index != -1)
            {
                string tmpStr = fullSaveDirectoryPath.Remove(index, fullSaveDirectoryPath.Length - index);
                if (SystemControl.ValleNor == MTEnum.ValleNor.MS46522B)
                {
                    if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                    {
                        fpgaFile = tmpStr + @"\MS46524A\MVNA.fpga";
                    }
                    else
                    {
                        fpgaFile = tmpStr + @"\MS46522A\MVNA.fpga";
                    }
                }
                else if (SystemControl.ValleNor == MTEnum.ValleNor.MS46322AP_054)
                {
                    fpgaFile = tmpStr + @"\MS46322A\KH3_FPGA_FW.fpga";
                }
                else if (SystemControl.ValleNor == MTEnum.ValleNor.MS46121A)
                {
                    fpgaFile = tmpStr + @"\MS46121A\USBVNA.rbf";
                }
            }

            if (File.Exists(fpgaFile))
            {
                Filename = fpgaFile;
                readFile = true;
            }

            return readFile;

        }

        /// <summary>
        /// Checks the folder of pathName for a three-file set. Every file whose extension contains
        /// "fpga" (case-sensitive) is collected, and exactly three are required. Their extensions
        /// must then be exactly .fpga, .fpga1 and .fpga2. Matching files overwrite pathName,
        /// fpgaFile and optionFile as they are met, even when the set is later rejected. For
        /// example, a.fpga, a.fpga1 and a.fpga2 give pathName=a.fpga, fpgaFile=a.fpga1,
        /// optionFile=a.fpga2 and return true. Two .fpga files plus one .fpga1 also count three,
        /// but no .fpga2 is found, so the method reports Invalid Files and returns false.
        /// </summary>
        private bool ValidateFilesNeededForFirmwareUpgrade()
        {
            bool allFilesFound = false;

            string directory = "";
            string[] fileTypes;
            directory = Path.GetDirectoryName(pathName);
            fileTypes = Directory.GetFiles(directory);

            List<string> fpgaFiles = new List<string>();

            string fileName;
            string extension;

            foreach (string fileNameWithPath in fileTypes)
            {
                fileName = fileNameWithPath;
                extension = Path.GetExtension(fileName);

                //Need to select any file that has fpga in the name of the extension.  
                if (extension.Contains("fpga"))
                {
                    fpgaFiles.Add(fileName);
                }
            }

            // Counting is done before checking extensions, so a fourth file such as .fpgaold
            // rejects the set even when the three required extensions are all present.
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
                bool mainValid = false;
                bool fpgaValid = false;
                bool optionValid = false;

                foreach (string name in fpgaFiles)
                {
                    fileName = name;
                    extension = Path.GetExtension(fileName);

                    if (extension.CompareTo(".fpga") == 0)
                    {
                        mainValid = true;
                        pathName = fileName;
                    }
                    else if (extension.CompareTo(".fpga1") == 0)
                    {
                        fpgaValid = true;
                        fpgaFile = fileName;
                    }
                    else if (extension.CompareTo(".fpga2") == 0)
                    {
                        optionValid = true;
                        optionFile = fileName;
                    }

                }

                if (!mainValid || !optionValid || !fpgaValid)
                {
                    MessageBox.Show(this, "Invalid files found.  Please try again with the appropriate files.",
                        "Invalid Files", MessageBoxButtons.OK);
                }
                else
                {
                    allFilesFound = true;
                }
            }

            return allFilesFound;
        }

        /// <summary>
        /// Returns the OK/Cancel choice of a modal warning whose text depends on firmwareType; both
        /// FPGA branches show the same text and buttons. Only OK lets upgradeFpgaSel_Click
        /// continue.
        /// </summary>
        private DialogResult DisplayWarningMessage()
        {
            DialogResult result = DialogResult.Cancel;

            string warningStr = "";

            if (firmwareType == MTEnum.FirmwareType.Firmware)
            {
                warningStr = "Upgrading Firmware.  Please DO NOT CYCLE THE POWER " + Environment.NewLine +
                        "OR CLOSE THE APPLICATION during this process.";

                result = MessageBox.Show(warningStr, "Upgrading Firmware",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Hand);
            }
            else
            {
                //FPGA
                if (!SystemControl.Configuration.IsExternalPortsTestSetOn)
                {

                    //Normal NiVNA here
                    warningStr = "Upgrading Firmware! This process can take up to 10 minutes." + Environment.NewLine;
                    warningStr = warningStr + "Please be patient during the process." + Environment.NewLine;
                    warningStr = warningStr + "DO NOT CYCLE THE POWER OR CLOSE THE APPLICATION during this process." +
                        Environment.NewLine;

                    result = MessageBox.Show(warningStr, "Upgrading Firmware",
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Hand);
                }
                else
                {
                    //NiVNA internal system here
                    warningStr = "Upgrading Firmware! This process can take up to 10 minutes." + Environment.NewLine;
                    warningStr = warningStr + "Please be patient during the process." + Environment.NewLine;
                    warningStr = warningStr + "DO NOT CYCLE THE POWER OR CLOSE THE APPLICATION during this process." +
                        Environment.NewLine;

                    result = MessageBox.Show(warningStr, "Upgrading Firmware",
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Hand);
                }
            }

            return result;
        }

        /// <summary>
        /// Entry point for an FPGA upgrade, from the menu item or from UpgradeFpgaEvent. It sets
        /// firmwareType, warns, finds the file or files and, if they are valid, runs HandleRecall.
        /// Declining the warning still calls SendFirmwareUpdateCompleteEvent even though nothing
        /// ran. The finally block sets SendCommit true whether the run went ahead or not.
        /// </summary>
        private void upgradeFpgaSel_Click(object sender, System.EventArgs e)
        {
            try
            {
                firmwareType = MTEnum.FirmwareType.FPGA;

                //---------------------------------------------------------
                DialogResult result = DisplayWarningMessage();
                if (result == DialogResult.OK)
                {
                    //***  Find Files here ***
                    pathName = "";
                    // pathName is cleared just above, so a failed lookup or a cancelled picker
                    // leaves it empty instead of holding the previous run's path.
                    bool validFileFound = false;

                    //This tells us someone called from the diagnostic area.
                    if (sender is IDiagnostics)
                    {
                        validFileFound = GetFPGAVersionFile(out pathName);
                    }
                    else
                    {
                        //The MS46121A uses .rbf files, the others use .fpga files
                        if (SystemControl.ValleNor == MTEnum.ValleNor.MS46121A)
                        {
                            validFileFound = GetPathName("Updating Firmware", "(FPGA Files)(*.rbf)|*.rbf", ref pathName);
                        }
                        else
                        {
                            validFileFound = GetPathName("Updating Firmware", "(FPGA Files)(*.fpga)|*.fpga", ref pathName);
                        }
                    }

                    //If a KH3 then don't need to check to be sure things are correct.
                    if (validFileFound
                        && SystemControl.ValleNor != MTEnum.ValleNor.MS46322AP_054
                        && SystemControl.ValleNor != MTEnum.ValleNor.MS46121A)
                    {
                        // Only the models outside the two single-file cases go through the
                        // three-file check, which may also replace pathName and fill fpgaFile and
                        // optionFile.
                        validFileFound = ValidateFilesNeededForFirmwareUpgrade();
                    }

                    if (validFileFound)
                    {
                        // When called off the UI thread, HandleRecall is posted to the UI thread
                        // and this method returns at once, so its finally block runs before the
                        // upgrade starts; HandleRecall sets SendCommit again in its own finally.
                        if (this.InvokeRequired)
                        {
                            HandleRecallDelegateHandler handler = new HandleRecallDelegateHandler(this.HandleRecall);
                            IAsyncResult HandleRecallInvoked = this.BeginInvoke(handler);
                        }
                        else HandleRecall();

                    }
                }
                else
                {
                    SystemControl.SendFirmwareUpdateCompleteEvent();                
                }
            }
            catch (VNAException.VNAArgumentException ee)
            {
                // Only the USB-disconnect error code produces a message; any other
                // argument-exception code ends the click without feedback.
                if (ee.ErrorCode == VNAException.ExceptionEnum.VNAArgumentSSAUsbDisconnect)
                {
                    MessageBox.Show(this, ee.Message, "Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (VNAException.VNASystemException eee)
            {
                MessageBox.Show(this, eee.Message);
            }

            catch (Exception excep)
            {
                WriteErrorToEventLog("Exception caught in " +
                    "updateFPGAFirmware_Click.cs.", excep);
            }
            finally
            {
                //Be sure to send it 
                SendCommit = true;
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container's components only on explicit disposal, then lets
            // the base control release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.setupSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.setupSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.utilitySub = new SolriFen.MenuComponents.SubRMenuItem();
            this.utilitySubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.remoteInterfaceSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.remoteInterfaceSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.networkInterfaceSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.networkInterfaceSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.diagnosticsSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.rearPanelSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.diagnosticsSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rearPanelSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.selfTestFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.selfTestFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.eventLogFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.eventLogFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.DisableTimeDomain = new SolriFen.MenuComponents.SubRMenuItem();
            this.DisableTimeDomainSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.IOHandlerSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.IOHandlerSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.upgradeFpgaSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.upgradeFpgaSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "System";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setupSub,
            this.setupSubSeparator,
            this.utilitySub,
            this.utilitySubSeparator,
            this.remoteInterfaceSub,
            this.remoteInterfaceSubSeparator,
            this.networkInterfaceSub,
            this.networkInterfaceSubSeparator,
            this.selfTestFunc,
            this.selfTestFuncSeparator,
            this.eventLogFunc,
            this.eventLogFuncSeparator,
            this.rearPanelSub,
            this.rearPanelSubSeparator,
            this.diagnosticsSub,
            this.diagnosticsSubSeparator,
            this.IOHandlerSub,
            this.IOHandlerSeparator,
            this.DisableTimeDomain,
            this.DisableTimeDomainSeparator,
            this.upgradeFpgaSel,
            this.upgradeFpgaSelSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(181, 672);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 590);
            // 
            // setupSub
            // 
            this.setupSub.ActiveItem = false;
            this.setupSub.AutoSize = false;
            this.setupSub.HasAssociatedTable = false;
            this.setupSub.Name = "setupSub";
            this.setupSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.setupSub.ParamLabel = "Setup";
            this.setupSub.RadioGroupName = null;
            this.setupSub.RadioSelected = false;
            this.setupSub.Rollover = false;
            this.setupSub.ShowChecked = false;
            this.setupSub.ShowHasSubMenu = true;
            this.setupSub.ShowRadio = true;
            this.setupSub.Size = new System.Drawing.Size(198, 58);
            this.setupSub.SubMenuName = "SystemSetupMenu";
            this.setupSub.TableName = null;
            this.setupSub.Text = "Setup";
            this.setupSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // setupSubSeparator
            // 
            this.setupSubSeparator.Name = "setupSubSeparator";
            this.setupSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // utilitySub
            // 
            this.utilitySub.ActiveItem = false;
            this.utilitySub.AutoSize = false;
            this.utilitySub.HasAssociatedTable = false;
            this.utilitySub.Name = "utilitySub";
            this.utilitySub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.utilitySub.ParamLabel = "Utility";
            this.utilitySub.RadioGroupName = null;
            this.utilitySub.RadioSelected = false;
            this.utilitySub.Rollover = false;
            this.utilitySub.ShowChecked = false;
            this.utilitySub.ShowHasSubMenu = true;
            this.utilitySub.ShowRadio = true;
            this.utilitySub.Size = new System.Drawing.Size(198, 58);
            this.utilitySub.SubMenuName = "SystemUtilityMenu";
            this.utilitySub.TableName = null;
            this.utilitySub.Text = "Utility";
            this.utilitySub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // utilitySubSeparator
            // 
            this.utilitySubSeparator.Name = "utilitySubSeparator";
            this.utilitySubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // remoteInterfaceSub
            // 
            this.remoteInterfaceSub.ActiveItem = false;
            this.remoteInterfaceSub.AutoSize = false;
            this.remoteInterfaceSub.HasAssociatedTable = false;
            this.remoteInterfaceSub.Name = "remoteInterfaceSub";
            this.remoteInterfaceSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.remoteInterfaceSub.ParamLabel = "Remote Interface";
            this.remoteInterfaceSub.RadioGroupName = null;
            this.remoteInterfaceSub.RadioSelected = false;
            this.remoteInterfaceSub.Rollover = false;
            this.remoteInterfaceSub.ShowChecked = false;
            this.remoteInterfaceSub.ShowHasSubMenu = false;
            this.remoteInterfaceSub.ShowRadio = true;
            this.remoteInterfaceSub.Size = new System.Drawing.Size(198, 58);
            this.remoteInterfaceSub.SubMenuName = "SystemRemoteInterfaceMenu";
            this.remoteInterfaceSub.TableName = null;
            this.remoteInterfaceSub.Text = "Remote Interface";
            this.remoteInterfaceSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // remoteInterfaceSubSeparator
            // 
            this.remoteInterfaceSubSeparator.Name = "remoteInterfaceSubSeparator";
            this.remoteInterfaceSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // networkInterfaceSub
            // 
            this.networkInterfaceSub.ActiveItem = false;
            this.networkInterfaceSub.AutoSize = false;
            this.networkInterfaceSub.HasAssociatedTable = false;
            this.networkInterfaceSub.Name = "networkInterfaceSub";
            this.networkInterfaceSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.networkInterfaceSub.ParamLabel = "Ntwrk Interface";
            this.networkInterfaceSub.RadioGroupName = null;
            this.networkInterfaceSub.RadioSelected = false;
            this.networkInterfaceSub.Rollover = false;
            this.networkInterfaceSub.ShowChecked = false;
            this.networkInterfaceSub.ShowHasSubMenu = true;
            this.networkInterfaceSub.ShowRadio = true;
            this.networkInterfaceSub.Size = new System.Drawing.Size(198, 58);
            this.networkInterfaceSub.SubMenuName = "NetworkInterfaceMenu";
            this.networkInterfaceSub.TableName = null;
            this.networkInterfaceSub.Text = "Ntwrk Interface";
            this.networkInterfaceSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // networkInterfaceSubSeparator
            // 
            this.networkInterfaceSubSeparator.Name = "networkInterfaceSubSeparator";
            this.networkInterfaceSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // diagnosticsSub
            // 
            this.diagnosticsSub.ActiveItem = false;
            this.diagnosticsSub.AutoSize = false;
            this.diagnosticsSub.HasAssociatedTable = false;
            this.diagnosticsSub.Name = "diagnosticsSub";
            this.diagnosticsSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.diagnosticsSub.ParamLabel = "Diagnostics";
            this.diagnosticsSub.RadioGroupName = null;
            this.diagnosticsSub.RadioSelected = false;
            this.diagnosticsSub.Rollover = false;
            this.diagnosticsSub.ShowChecked = false;
            this.diagnosticsSub.ShowHasSubMenu = true;
            this.diagnosticsSub.ShowRadio = true;
            this.diagnosticsSub.Size = new System.Drawing.Size(198, 58);
            this.diagnosticsSub.SubMenuName = "DiagnosticsMenu";
            this.diagnosticsSub.TableName = null;
            this.diagnosticsSub.Text = "Diagnostics";
            this.diagnosticsSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // rearPanelSub
            // 
            this.rearPanelSub.ActiveItem = false;
            this.rearPanelSub.AutoSize = false;
            this.rearPanelSub.HasAssociatedTable = false;
            this.rearPanelSub.Name = "rearPanelSub";
            this.rearPanelSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.rearPanelSub.ParamLabel = "Rear Panel";
            this.rearPanelSub.RadioGroupName = null;
            this.rearPanelSub.RadioSelected = false;
            this.rearPanelSub.Rollover = false;
            this.rearPanelSub.ShowChecked = false;
            this.rearPanelSub.ShowHasSubMenu = true;
            this.rearPanelSub.ShowRadio = true;
            this.rearPanelSub.Size = new System.Drawing.Size(198, 58);
            this.rearPanelSub.SubMenuName = "SystemRearPanelMenu";
            this.rearPanelSub.TableName = null;
            this.rearPanelSub.Text = "Rear Panel";
            this.rearPanelSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // diagnosticsSubSeparator
            // 
            this.diagnosticsSubSeparator.Name = "diagnosticsSubSeparator";
            this.diagnosticsSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // rearPanelSubSeparator
            // 
            this.rearPanelSubSeparator.Name = "rearPanelSubSeparator";
            this.rearPanelSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // selfTestFunc
            // 
            this.selfTestFunc.ActiveItem = false;
            this.selfTestFunc.AutoSize = false;
            this.selfTestFunc.HasAssociatedTable = false;
            this.selfTestFunc.Name = "selfTestFunc";
            this.selfTestFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.selfTestFunc.ParamLabel = "Self-Test";
            this.selfTestFunc.RadioGroupName = null;
            this.selfTestFunc.RadioSelected = false;
            this.selfTestFunc.Rollover = false;
            this.selfTestFunc.ShowChecked = false;
            this.selfTestFunc.ShowHasSubMenu = false;
            this.selfTestFunc.ShowRadio = true;
            this.selfTestFunc.Size = new System.Drawing.Size(198, 58);
            this.selfTestFunc.SubMenuName = null;
            this.selfTestFunc.TableName = null;
            this.selfTestFunc.Text = "Self-Test";
            this.selfTestFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.selfTestFunc.Click += new System.EventHandler(this.selfTestFunc_Click);
            // 
            // selfTestFuncSeparator
            // 
            this.selfTestFuncSeparator.Name = "selfTestFuncSeparator";
            this.selfTestFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // eventLogFunc
            // 
            this.eventLogFunc.ActiveItem = false;
            this.eventLogFunc.AutoSize = false;
            this.eventLogFunc.HasAssociatedTable = false;
            this.eventLogFunc.Name = "eventLogFunc";
            this.eventLogFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.eventLogFunc.ParamLabel = "Event Log";
            this.eventLogFunc.RadioGroupName = null;
            this.eventLogFunc.RadioSelected = false;
            this.eventLogFunc.Rollover = false;
            this.eventLogFunc.ShowChecked = false;
            this.eventLogFunc.ShowHasSubMenu = false;
            this.eventLogFunc.ShowRadio = true;
            this.eventLogFunc.Size = new System.Drawing.Size(198, 58);
            this.eventLogFunc.SubMenuName = null;
            this.eventLogFunc.TableName = null;
            this.eventLogFunc.Text = "Event Log";
            this.eventLogFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.eventLogFunc.Click += new System.EventHandler(this.eventLogFunc_Click);
            // 
            // eventLogFuncSeparator
            // 
            this.eventLogFuncSeparator.Name = "eventLogFuncSeparator";
            this.eventLogFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // DisableTimeDomain
            // 
            this.DisableTimeDomain.ActiveItem = false;
            this.DisableTimeDomain.AutoSize = false;
            this.DisableTimeDomain.HasAssociatedTable = false;
            this.DisableTimeDomain.Name = "DisableTimeDomain";
            this.DisableTimeDomain.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.DisableTimeDomain.ParamLabel = "Disable Time Domain";
            this.DisableTimeDomain.RadioGroupName = null;
            this.DisableTimeDomain.RadioSelected = false;
            this.DisableTimeDomain.Rollover = false;
            this.DisableTimeDomain.ShowChecked = false;
            this.DisableTimeDomain.ShowHasSubMenu = false;
            this.DisableTimeDomain.ShowRadio = true;
            this.DisableTimeDomain.Size = new System.Drawing.Size(198, 58);
            this.DisableTimeDomain.SubMenuName = null;
            this.DisableTimeDomain.TableName = null;
            this.DisableTimeDomain.Text = "Disable Time Domain";
            this.DisableTimeDomain.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.DisableTimeDomain.Click += new System.EventHandler(this.DisableTimeDomain_Click);
            // 
            // DisableTimeDomainSeparator
            // 
            this.DisableTimeDomainSeparator.Name = "DisableTimeDomainSeparator";
            this.DisableTimeDomainSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // IOHandlerSub
            // 
            this.IOHandlerSub.ActiveItem = false;
            this.IOHandlerSub.AutoSize = false;
            this.IOHandlerSub.HasAssociatedTable = false;
            this.IOHandlerSub.Name = "IOHandlerSub";
            this.IOHandlerSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.IOHandlerSub.ParamLabel = "IO Handler";
            this.IOHandlerSub.RadioGroupName = null;
            this.IOHandlerSub.RadioSelected = false;
            this.IOHandlerSub.Rollover = false;
            this.IOHandlerSub.ShowChecked = false;
            this.IOHandlerSub.ShowHasSubMenu = false;
            this.IOHandlerSub.ShowRadio = true;
            this.IOHandlerSub.Size = new System.Drawing.Size(198, 58);
            this.IOHandlerSub.SubMenuName = null;
            this.IOHandlerSub.TableName = null;
            this.IOHandlerSub.Text = "IO Handler";
            this.IOHandlerSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.IOHandlerSub.Click += new System.EventHandler(this.IOHandler_Click);
            // 
            // IOHandlerSeparator
            // 
            this.IOHandlerSeparator.Name = "IOHandlerSeparator";
            this.IOHandlerSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // upgradeFpgaSel
            // 
            this.upgradeFpgaSel.ActiveItem = false;
            this.upgradeFpgaSel.AutoSize = false;
            this.upgradeFpgaSel.HasAssociatedTable = false;
            this.upgradeFpgaSel.Name = "upgradeFpgaSel";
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
            // SystemMenuKrakatoa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.KeyCode = SolriFen.GUIEnum.FrontPanelKeys.System;
            this.MenuName = "SystemMenuKrakatoa";
            this.Name = "SystemMenuKrakatoa";
            this.Size = new System.Drawing.Size(200, 666);
            this.Title = "System";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

    }
}
