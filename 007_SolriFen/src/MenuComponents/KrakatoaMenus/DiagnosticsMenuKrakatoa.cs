/*
 * Builds the Diagnostics side menu and runs its firmware, FPGA and EEPROM upgrade flows. The
 * constructor shows or hides items based on m_ValleNor and InstrumentType. SubscribeEvents keeps
 * the menu in step with channel state, sweep delay type, troubleshooting mode and the Time Domain
 * option. An upgrade starts on the UI thread: a click handler sets firmwareType, shows a warning,
 * picks and checks files into pathName, fpgaFile and optionFile, then starts HandleRecall on a
 * pool thread. HandleRecall starts ShowProgressBar on a second pool thread, calls
 * SystemControl.UpdateFirmware, reads the last status and closes the progress dialog through
 * progressShown before reporting the result.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Management;
using System.Threading;

using AC_MiddleTierPublic;

using SolriFen.TablesDialogsComponents.Dialogs;
using SolriFen.TablesDialogsComponents.Tables;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace SolriFen.MenuComponents.KrakatoaMenus
{
    /// <summary>
    /// Diagnostics menu control; most behaviour comes from BaseMenuControl, and this class
    /// overrides the item handlers, local-variable refresh and event subscription.
    /// </summary>
    public class DiagnosticsMenuKrakatoa : BaseMenuControl
    {
        #region fields 
        /// <summary>
        /// Mirror of Channels[0] state, refreshed by updateLocalVariables and by
        /// ChannelStateChangeEvent.
        /// </summary>
        MTEnum.ChannelStateEnum channelState = MTEnum.ChannelStateEnum.NVALID;

        /// <summary>
        /// Backing value for SweepDelayType; the property setter also updates the text of
        /// sweepDelaySub.
        /// </summary>
        private MTEnum.SweepDelayType sweepDelayType;
        /// <summary>
        /// Path of the chosen upgrade file. It is shared between the UI-thread click handlers and
        /// HandleRecall on the worker thread. After the three-file FPGA check, it is replaced by
        /// the file ending in .fpga.
        /// </summary>
        private string pathName = "";
        /// <summary>
        /// Progress text. HandleRecall sets it before starting ShowProgressBar, which reads it on
        /// another thread.
        /// </summary>
        private string recallMsg = "";
 
        /// <summary>
        /// Upgrade kind for the current run. Each click handler sets it before
        /// DisplayWarningMessage, and HandleRecall, ShowProgressBar and the result messages branch
        /// on it.
        /// </summary>
        MTEnum.FirmwareType firmwareType = MTEnum.FirmwareType.FIRMWARE; 
        /// <summary>
        /// The .fpga1 file found by ValidateFilesNeededForFirmwareUpgrade. It keeps its last value
        /// between runs and starts as an empty string.
        /// </summary>
        string fpgaFile = "";
        /// <summary>
        /// The .fpga2 file found by ValidateFilesNeededForFirmwareUpgrade. It keeps its last value
        /// between runs.
        /// </summary>
        string optionFile = "";
 
        /// <summary>
        /// Model value passed to the constructor; it decides which items are visible and whether
        /// the EEPROM event is subscribed.
        /// </summary>
        private MTEnum.ValleNor m_ValleNor;
        /// <summary>
        /// Progress dialog of the current run. It is written on the ShowProgressBar thread and read
        /// by CloseProgressDialog on the HandleRecall thread.
        /// </summary>
        MarqueProgress progressDlg = null;
        /// <summary>
        /// Signalled once the progress dialog is shown, or once showing it fails.
        /// CloseProgressDialog waits on it so it never tries to close a form that has no handle
        /// yet.
        /// </summary>
        private ManualResetEvent progressShown = new ManualResetEvent(false);

        /// <summary>
        /// Created in the constructor and reused by every GetPathName call.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog recallDialog;
        private SubRMenuItem troubleshootingSub;
        private System.Windows.Forms.ToolStripSeparator troubleshootingSubSeparator;
        private SubRMenuItem hardwareCalSub;
        private System.Windows.Forms.ToolStripSeparator hardwareCalSubSeparator;
        private SubRMenuItem peripheralTestsSub;
        private System.Windows.Forms.ToolStripSeparator peripheralTestsSubSeparator;
        private SubRMenuItem systemLogFunc;
        private System.Windows.Forms.ToolStripSeparator systemLogFuncSeparator;
        private SubRMenuItem maintenanceLogSub;
        private System.Windows.Forms.ToolStripSeparator maintenanceLogSubSeparator;
        private SubRMenuItem factoryCalSub;
        private System.Windows.Forms.ToolStripSeparator factoryCalSubSeparator;
        private SelectionRMenuItem sweepDelaySub;
        private System.Windows.Forms.ToolStripSeparator sweepDelaySubSeparator;
        private SubRMenuItem upgradeFirmwareSel;
        private System.Windows.Forms.ToolStripSeparator upgradeFirmwareSelSeparator;
        private SubRMenuItem upgradeFpgaSel;
        private System.Windows.Forms.ToolStripSeparator upgradeFpgaSelSeparator;
        private SubRMenuItem upgradeEepromSel;
        private System.Windows.Forms.ToolStripSeparator upgradeEepromSelSeparator;
        private SubRMenuItem enabledTDOptions;
        private System.Windows.Forms.ToolStripSeparator enabledTDOptionsSeparator;
        private SubRMenuItem disabledTDOptions;
        private System.Windows.Forms.ToolStripSeparator disabledTDOptionsSeparator;
        private SubRMenuItem MonitorTemperature;
        private System.Windows.Forms.ToolStripSeparator MonitorTemperatureSeparator;
        private SubRMenuItem smartCalUtilSel;
        private System.Windows.Forms.ToolStripSeparator smartCalUtilSelSeparator;

        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// Used with BeginInvoke so HandleRecall runs on a thread-pool thread and the UI thread is
        /// not blocked during the update.
        /// </summary>
        internal delegate void HandleRecallDelegateHandler();
        /// <summary>
        /// Used with BeginInvoke so the modal progress dialog runs its own message loop on a pool
        /// thread while HandleRecall works.
        /// </summary>
        internal delegate void ShowProgressDelegateHandler();

        /// <summary>
        /// Sets item visibility by model and instrument type. For MODEL_N4247A it also hooks the
        /// EEPROM upgrade event of the given diagnostics object.
        /// </summary>
        public DiagnosticsMenuKrakatoa(IDiagnostics Diagnostics, MTEnum.ValleNor valleNor)
        {
            // Must run first, because every menu item touched below is created here.
            InitializeComponent();
            m_ValleNor = valleNor;

            // Remove PAN test for the moment.
            peripheralTestsSub.ParamLabel = "";
            // The peripheral tests item is blanked, disabled and hidden together with its
            // separator, whatever the model.
            peripheralTestsSub.Enabled = false;
            peripheralTestsSub.Visible = false;
            peripheralTestsSubSeparator.Visible = false;
            peripheralTestsSub.ShowHasSubMenu = false;

            //cfmends_2888; always disable the menu item Calibration for N4247Q factory cal  
            // -Vesuvius alc off selection
            if (m_ValleNor == MTEnum.ValleNor.MODEL_N4247Q)
            {
                // For MODEL_N4247Q, both the ALC toggle item and the factory cal item are hidden.
                maintenanceLogSub.Visible = false;
                maintenanceLogSubSeparator.Visible = false;

                factoryCalSub.Visible = false;
                factoryCalSubSeparator.Visible = false;

            }
            else
            {
                // For other models, maintenanceLogSub acts as an ALC switch; HandleSubClick flips
                // SystemControl.ALCOff and swaps this label between "ALC ON" and "ALC OFF".
                maintenanceLogSub.ParamLabel = "ALC ON";   // Vesuvius alc off selection
                maintenanceLogSub.Enabled = true;
                maintenanceLogSub.Visible = true;
                maintenanceLogSubSeparator.Visible = true;

                factoryCalSub.Visible = true;
                factoryCalSubSeparator.Visible = true;
            }
            // Replaces the submenu name set in InitializeComponent, so this item opens the
            // Krakatoa hardware calibration menu.
            hardwareCalSub.SubMenuName = "HardwareCalibrationForKrakatoaMenu";
            hardwareCalSub.Visible = true;
            hardwareCalSubSeparator.Visible = true;

            troubleshootingSub.Visible = true;
            troubleshootingSubSeparator.Visible = true;
            // The item is relabelled, and HandleSubMenuOrText opens the instrument settings dialog
            // when it is clicked.
            troubleshootingSub.ParamLabel = "Serial Number";
//cfmends_2888; remove sweep delay option from Diagnostics

                sweepDelaySub.Visible = false;
                // Sweep delay and system log stay in the strip but hidden. SweepDelayType still
                // writes the selection text of the hidden item.
                sweepDelaySubSeparator.Visible = false;
 

//cfmends_2888; remove system log option from Diagnostics
               systemLogFunc.Visible = false;
               systemLogFuncSeparator.Visible = false;
 
                // The firmware and FPGA upgrade items are hidden on all models, so their click
                // handlers are not reachable from this menu while they stay hidden.
                upgradeFirmwareSel.Visible = false;
                upgradeFirmwareSelSeparator.Visible = false;
                upgradeFpgaSel.Visible = false;
                upgradeFpgaSelSeparator.Visible = false;

            // The EEPROM upgrade item stays visible only for MODEL_N4247A, the same model that
            // subscribes to UpgradeEepromEvent.
            if (m_ValleNor != MTEnum.ValleNor.MODEL_N4247A)
            {
                upgradeEepromSel.Visible = false;
                upgradeEepromSelSeparator.Visible = false;
            }
 
            recallDialog = new OpenFileDialog( );
            
            // Time Domain Options
            enabledTDOptions.Visible = true;
            enabledTDOptionsSeparator.Visible = true;
            // The newline makes the label wrap over two lines on the item.
            enabledTDOptions.ParamLabel = "Enable" + System.Environment.NewLine + "Time Domain";
            // Only the VesuviusT instrument type gets the disable Time Domain item. Its
            // troubleshooting item stays visible, while peripheral tests and maintenance log are
            // hidden.
            if (InstrumentType == GUIEnum.InstrumentType.VesuviusT)
            {
                disabledTDOptions.Visible = true;
                disabledTDOptionsSeparator.Visible = true;

                //display troubleshooting - cfmends_2519
                // Peripheral test and maintenance log only needed in N5230A
                troubleshootingSub.Visible = true;
                troubleshootingSubSeparator.Visible = true;
                peripheralTestsSub.Visible = false;
                peripheralTestsSubSeparator.Visible = false;
                maintenanceLogSub.Visible = false;
                maintenanceLogSubSeparator.Visible = false;
            }
            else
            {
                // For other instrument types, the disable item stays hidden; SetEnabledTDOptions
                // also touches it only for VesuviusT.
                disabledTDOptions.Visible = false;
                disabledTDOptionsSeparator.Visible = false;

            }

            // Subscribe to the upgrade eeprom event.
            if (m_ValleNor == MTEnum.ValleNor.MODEL_N4247A)
            {
                // The click handler is reused as the event handler, so a raised event gets the
                // same warning and upgrade flow as a menu click. SubscribeEvents(false) removes
                // this handler, and SubscribeEvents(true) adds it back.
                Diagnostics.UpgradeEepromEvent += new EventHandler(upgradeEepromSel_Click);
            }

        }

        /// <summary>
        /// Error box for a failed upgrade. It is called from the HandleRecall worker thread, so no
        /// owner window is passed.
        /// </summary>
        void ShowUnsuccesfullFirmwareUpgrade(string infoStr)
        {
            // Show error stating unsuccessful firmware update.
            MessageBox.Show(infoStr, "Firmware Update Unsuccessful!",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Success box telling the user to cycle power. It is also shown from the worker thread
        /// without an owner.
        /// </summary>
        void ShowSuccesfullFirmwareUpgrade(string infoStr)
        {
            // Show message stating success OR re-connect power OR cycle power
            MessageBox.Show(infoStr,
                "Firmware Update Completed.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

        }
        /// <summary>
        /// This method will show the progress bar since the upgrade firmware may take up to several minutes.
        /// </summary>
        private void ShowProgressBar()
        {
            // Runs on a pool thread started by HandleRecall and blocks there until
            // CloseProgressDialog closes the form.
            try
            {
                string strCaption = "Updating Firmware";

                // The caption follows firmwareType; any type other than FPGA or EEPROM keeps the
                // firmware caption.
                if (firmwareType == MTEnum.FirmwareType.FPGA)
                {
                    strCaption = "Updating FPGA";
                }
                else if (firmwareType == MTEnum.FirmwareType.EEPROM)
                {
                    strCaption = "Updating EEPROM";
                }

                // The form is created on this pool thread, so it must later be closed by Invoke
                // onto this thread.
                progressDlg = new MarqueProgress(recallMsg, strCaption);
                // Setting the event only after Shown means the form handle exists when
                // CloseProgressDialog calls Invoke.
                progressDlg.Shown += delegate { progressShown.Set(); };
                // ShowDialog runs a message loop on this thread until the dialog closes.
                progressDlg.ShowDialog();
            }
            catch (Exception ex)
            {
                // Releases CloseProgressDialog even when the dialog could not be built or shown;
                // otherwise WaitOne would block the worker for good.
                progressShown.Set();
                WriteErrorToEventLog("Exception caught in SystemUtility() of upgrading firmware.", ex);
            }
        }

        /// <summary>
        /// Waits until the progress dialog of the current run is shown, then closes it on its own thread.
        /// </summary>
        private void CloseProgressDialog()
        {
            // Blocks the worker until ShowProgressBar signals. Because HandleRecall resets the
            // event first, this waits for this run's dialog and not a previous one.
            progressShown.WaitOne();
            // Local copy, so the checks and the Invoke all use the same instance.
            MarqueProgress dlg = progressDlg;
            // A null dialog means showing failed, and a missing handle or a disposed form cannot
            // take Invoke, so nothing is closed in those cases.
            if (dlg != null && dlg.IsHandleCreated && !dlg.IsDisposed)
            {
                // Marshals the close onto the thread that created the dialog and runs its message
                // loop, which lets ShowDialog return there.
                dlg.Invoke((MethodInvoker)delegate
                {
                    // Skips closing a form that is already hidden.
                    if (dlg.Visible)
                        dlg.CloseForm();
                });
            }
        }

        /// <summary>
        /// Validate that the file selected only contains Firmware related files.  
        /// </summary>
        /// <param name="strFileNamewithFullPath">Name of the file selected for firmware update.</param>
        /// <returns>True if file selected is valid, false otherwise.</returns>
        private bool ValidateFile(string strFileNamewithFullPath)
        {
            // The check is a case-insensitive substring search on the whole path. For example,
            // "D:\fw\KRAKATOA_CFI_FLASH.bin" passes, and "D:\fw\other.bin" fails.
            string strValidFirmwareKrakatoa = "krakatoa_cfi_flash.bin";
            string strValidFirmwareVesuvius = "Vesuvius_cfi_flash.bin";

            // IndexOf returns -1 when there is no match, so either name appearing anywhere in the
            // string is enough.
            if ((strFileNamewithFullPath.IndexOf(strValidFirmwareKrakatoa, StringComparison.OrdinalIgnoreCase) != -1) ||
                    (strFileNamewithFullPath.IndexOf(strValidFirmwareVesuvius, StringComparison.OrdinalIgnoreCase) != -1))
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// This method perform the update firmware by calling the proper method depending on 
        /// which type of firmware is requested.  There is an Firmware, Fpga, and Eeprom
        /// firmware type.
        /// </summary>
        private void HandleRecall()
        {
            // Execute update firmware.
            try
            {
                // Starts as SUCCESS and is overwritten from GetLastUpdateFirmwareStatus after each
                // update call.
                MTEnum.UpdateFirmwareStatus status = MTEnum.UpdateFirmwareStatus.SUCCESS;

                // Delegate handler to handle and show the progress bar.
                ShowProgressDelegateHandler handleShowProgress = new ShowProgressDelegateHandler(ShowProgressBar);
                IAsyncResult result;

                // Prepare the text to be shown for each different request type.
                 if (firmwareType == MTEnum.FirmwareType.FIRMWARE)
                {
                    // The text must be set before BeginInvoke below, because ShowProgressBar reads
                    // recallMsg on its own thread.
                    recallMsg = "Updating Firmware...";
                }
                 else if (firmwareType == MTEnum.FirmwareType.FPGA)
                {
                    recallMsg = "Updating FPGA...";
                }
                else if (firmwareType == MTEnum.FirmwareType.EEPROM)
                {
                    recallMsg = "Updating EEPROM...";
                }

                // Start the thread.
                progressDlg = null;
                // progressDlg is cleared and the event reset before the progress thread starts, so
                // CloseProgressDialog only acts on this run's dialog.
                progressShown.Reset();
                // Returns at once; the update below runs while the progress dialog appears in
                // parallel.
                result = handleShowProgress.BeginInvoke(null, null);

                // Update the firmware chosen.
   
                if (firmwareType == MTEnum.FirmwareType.FIRMWARE)
                {
                     // The plain firmware update takes only the path and the type.
                     SystemControl.UpdateFirmware(pathName, firmwareType); //cfmends;1907
                 }
                else if (firmwareType == MTEnum.FirmwareType.FPGA)
                {
                    // Without the external ports test set, FPGA is one call with the three files.
                    // With the test set, two calls are made (first argument 1, then 0), each
                    // followed by a status check.
                    if (!SystemControl.Configuration.IsExternalPortsTestSetOn) 
                    {
                        // Execute update firmware.
                         SystemControl.UpdateFirmware(pathName, fpgaFile, optionFile, firmwareType);
                    }
                    else
                    {
                        // Try updating FPGA with the external port test set will not work.
                        // Must check the status of the update and try again.

                        // Execute update firmware on FPGA.
                         SystemControl.UpdateFirmware(1,pathName, fpgaFile, optionFile, firmwareType); //cfmends;1907

                        // If successful, must call commit.
                        SendCommit = true;

                        // If this first status is FAILURE, the second call is skipped and the
                        // failure message is shown.
                        status = SystemControl.GetLastUpdateFirmwareStatus();  //cfmends;1907

                        // If successful, update fsbl1.
                        if (status != MTEnum.UpdateFirmwareStatus.FAILURE)
                        {
                            // Execute update firmware on fsbl1.
                            SystemControl.UpdateFirmware(0,pathName, fpgaFile, optionFile, firmwareType); //cfmends;1907

                            // If successful, must call commit.
                            SendCommit = true;


                            // The dialog is closed before the result box so the message is not
                            // left behind the progress form.
                            status = SystemControl.GetLastUpdateFirmwareStatus();  //cfmends;1907
                            // Runs only on the test-set path after both calls; the early return
                            // below skips the shared status check.
                            CloseProgressDialog();
                           

                            // If status success, show that FPGA success dialog box,
                            // other wise, show the ctracker dialog box.
                            if (status != MTEnum.UpdateFirmwareStatus.FAILURE)
                            {
                                // Both test-set calls returned a status other than FAILURE.
                                ShowSuccesfullFirmwareUpgrade("Updating FPGA Successful.  Please cycle the power. Update will take affect after a power cycle");

                            }
                            else
                            {
                                // The second test-set call failed after the first had succeeded.
                                ShowUnsuccesfullFirmwareUpgrade("Updating FPGA Unsuccessful.");
                            }
  
                        }
                        else
                        {
                            // Closed here because the return below skips the shared close.
                            CloseProgressDialog();
                            // The first test-set call failed, so the second was never attempted.
                            ShowUnsuccesfullFirmwareUpgrade("Updating FPGA Unsuccessful.");

                        }
                        
                        // Return since the firmware has already been commited.
                        return;
                    }
                }
                else if (firmwareType == MTEnum.FirmwareType.EEPROM)
                {
                    // The EEPROM handler opens no file dialog, so pathName, fpgaFile and
                    // optionFile are passed as the earlier runs left them.
                    SystemControl.UpdateFirmware(0,pathName, fpgaFile, optionFile, firmwareType); //cfmends;1907
 
                }

                // Call commit.
                SendCommit = true;

                // Check for status.
                status = SystemControl.GetLastUpdateFirmwareStatus(); //cfmends;1907
                // Shared close for the firmware, non-test-set FPGA and EEPROM paths, done after
                // the status is read.
                CloseProgressDialog();

                // Only FAILURE counts as failed; every other status value leads to the success
                // message.
                if (status == MTEnum.UpdateFirmwareStatus.FAILURE)
                {
                    if (firmwareType == MTEnum.FirmwareType.FIRMWARE)
                    {
                        // One failure text per type; a type outside the three branches shows
                        // nothing.
                        ShowUnsuccesfullFirmwareUpgrade("Updating Firmware Unsuccessful.");
                    }
                    else if (firmwareType == MTEnum.FirmwareType.FPGA)
                    {
                        ShowUnsuccesfullFirmwareUpgrade("Updating FPGA Unsuccessful.");
                    }
                    else if (firmwareType == MTEnum.FirmwareType.EEPROM)
                    {
                        ShowUnsuccesfullFirmwareUpgrade("Updating EEPROM Unsuccessful.");
                    }
                }
                else
                {
                    if (firmwareType == MTEnum.FirmwareType.FIRMWARE)
                    {
                        // Success texts differ only by type and all ask for a power cycle.
                        ShowSuccesfullFirmwareUpgrade("Updating Firmware Successful.  Please cycle the power.  Update will take affect after a power cycle.");
                    }
                    else if (firmwareType == MTEnum.FirmwareType.FPGA)
                    {
                        ShowSuccesfullFirmwareUpgrade("Updating FPGA Successful.  Please cycle the power. Update will take affect after a power cycle");
                    }
                    else if (firmwareType == MTEnum.FirmwareType.EEPROM)
                    {
                        ShowSuccesfullFirmwareUpgrade("Updating EEPROM Successful.  Please cycle the power. Update will take affect after a power cycle");
                    }
                }
            }
            catch (VNAException.VNASystemException ex)
            {
                // This runs on the BeginInvoke worker thread, so the dialog is closed, the
                // message has no owner window and the error is logged here.
                CloseProgressDialog();
                // Still closes the dialog so the worker is not left with an open progress form,
                // then shows the message.
                MessageBox.Show(ex.Message);
                WriteErrorToEventLog("Error in HandleRecall of upgrading firmware.", ex);
            }
            catch (Exception ex)
            {
                // Other exceptions close the dialog and are only logged; no message is shown.
                CloseProgressDialog();
                WriteErrorToEventLog("Error in HandleRecall of upgrading firmware.", ex);
            }
            finally
            {
                // Runs on every exit, including the early test-set return.
                SendCommit = true;
            }
        }

        #region File Name Dialog
        //
        // Name:     getPathName()
        // Parms:    None
        // Purpose:  Gets pathName from save dialog
        //
        // Opening dialog with tittle and filter string
        private bool GetPathName(string title, string filterStr, ref string pathName)
        {
            // Stays true unless the user cancels. When an exception is caught, true is still
            // returned and pathName keeps its caller's value.
            bool continueOperation = true;
            try
            {
                // Every property is reset on each call because the same dialog instance is reused
                // for different upgrade kinds.
                recallDialog.Title = title;
                recallDialog.InitialDirectory = "C:\\";
                recallDialog.FileName = "";
                recallDialog.Filter = filterStr;
                recallDialog.FilterIndex = 2;
                // RestoreDirectory puts the process's current directory back after the dialog
                // closes.
                recallDialog.RestoreDirectory = true;

                // The ref parameter is written only on OK.
                if (recallDialog.ShowDialog() == DialogResult.OK)
                {
                    pathName = recallDialog.FileName;
                }
                else
                {
                    // Cancel stops the calling handler without any message.
                    continueOperation = false;
                }
            }
            catch (Exception exc)
            {
                // The error is logged and the method still returns true, so the caller continues
                // with an unchanged pathName.
                WriteErrorToEventLog("Error in recalling.", exc);
            }

            return continueOperation;
        }

        /// <summary>
        /// Appends "\Data" to SystemControl.SystemPath.DefaultData.
        /// </summary>
        private string DataPath
        {
            get
            {
                return SystemControl.SystemPath.DefaultData + "\\Data";
            }
        }
        #endregion


        /// <summary>
        /// Requires exactly three files whose extension contains "fpga" in the chosen file's
        /// folder, one each ending in .fpga, .fpga1 and .fpga2. It then stores them in pathName,
        /// fpgaFile and optionFile. Each failure case shows its own message and returns false.
        /// </summary>
        private bool ValidateFilesNeededForFirmwareUpgrade()
        {
            // Set to true only in the final all-present branch.
            bool filesValid = false;

            // Only the folder is used; the file the user picked matters only through its
            // directory.
            string filepath = Path.GetDirectoryName(pathName);

            // get all files with fpga file extension from the selected directory.
            string[] allfiles = Directory.GetFiles(filepath);

            // Collects every file whose extension contains "fpga", including names such as
            // ".fpgaold".
            List<string> fpgafiles = new List<string>();

            string file;
            string ext;

            // look for fpga files in the selected directory. 
            foreach (string f in allfiles)
            {
                file = f;
                ext = System.IO.Path.GetExtension(file);

                // Contains is ordinal and case-sensitive, so ".FPGA" is not counted.
                if (ext.Contains("fpga"))
                {
                    fpgafiles.Add(file);
                }
            }

            //  if we did not find the expected 3 files, show a message.
            if (fpgafiles.Count < 3)
            {
                
                // For example, a folder with only a.fpga and a.fpga1 gives a count of 2 and ends
                // here.
                MessageBox.Show(this, "Missing files.  Require three files with .fpga extensions.  Please try again.",
                    "Missing Files", MessageBoxButtons.OK);
            }
                // if we find more than 3 files with fpga file extension, error message.
            else if (fpgafiles.Count > 3)
            {
                // Four or more matches end here, even if the three expected extensions are among
                // them.
                MessageBox.Show(this, "Too many files with .fpgaxxx extensions.  Require three .fpga extensions.  Please try again.",
                    "Too Many Files", MessageBoxButtons.OK);
            }
            else
            {
                // One flag per required extension; all three must be set for success.
                bool hasFpgaFile = false;
                bool hasFpgaFile1 = false;
                bool hasFpgaFile2 = false;

                // look for known file names that we are expecting.
                foreach (string f in fpgafiles)
                {
                    file = f;

                    ext = System.IO.Path.GetExtension(file);


                    // Exact comparison. For example, with a.fpga, a.fpga1 and a.fpgabak the count
                    // is 3, but no .fpga2 is found, so the result is "Invalid files".
                    if (ext.CompareTo(".fpga") == 0)
                    {
                        hasFpgaFile = true;
                        // pathName is replaced by the .fpga file found in the folder.
                        pathName = file;

                    }
                    else if (ext.CompareTo(".fpga1") == 0)
                    {
                        hasFpgaFile1 = true;
                        // The .fpga1 file becomes fpgaFile, which is passed as the second file to
                        // UpdateFirmware.
                        fpgaFile = file;
                    }
                    else if (ext.CompareTo(".fpga2") == 0)
                    {
                        hasFpgaFile2 = true;
                        // The .fpga2 file becomes optionFile. It and fpgaFile are set even when
                        // validation fails later.
                        optionFile = file;
                    }
                }

                //  if the files selected do not contain the expected files, show an error
                // message and allow the user to try again.
                if (!hasFpgaFile || !hasFpgaFile2 || !hasFpgaFile1)
                {
                    
                    // Reached when the three matches lack at least one of .fpga, .fpga1 or .fpga2,
                    // such as two .fpga1 files.
                    MessageBox.Show(this, "Invalid files found.  Please try again with the appropriate files.",
                        "Invalid Files", MessageBoxButtons.OK);
                }
                else
                {
                    // All three extensions were found once each among exactly three files.
                    filesValid = true;
                }
            }
            // The FPGA click handler starts HandleRecall only when this returns true.
            return filesValid;
        }

        /// <summary>
        /// Shows a dialog warning the user that the firmware update will occur once the OK button is clicked.  
        /// If the user click cancel, the firmware upgrade will not occur.
        /// </summary>
        /// <returns></returns>
        private DialogResult DisplayWarningMessage()
        {
            // Stays Cancel if firmwareType matches none of the branches, so no upgrade starts in
            // that case.
            DialogResult result = DialogResult.Cancel;

            // separate warning dialog for each type of firmware update chosen.
            string strDisplayString = "";

            // Each type shows OK/Cancel, and only OK lets the click handler continue.
            if (firmwareType == MTEnum.FirmwareType.FIRMWARE)  
            {
                strDisplayString = "Upgrading Firmware.  Please do not cycle the power " +
                    System.Environment.NewLine +
                    "or close this application during this process.";

                result = MessageBox.Show(strDisplayString, "Upgrading Firmware",
    MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
               
            }
            else if (firmwareType == MTEnum.FirmwareType.FPGA)  
            {
                // The text without the test set also asks the user to make sure the files are
                // present.
                if (!SystemControl.Configuration.IsExternalPortsTestSetOn)
                {
                    strDisplayString = "Upgrading FPGA.  Please ensure that the appropriate files are present and" +
                     System.Environment.NewLine +
                     "do not cycle the power or close the application during this process.";

                    result = MessageBox.Show(strDisplayString, "Upgrading FPGA",
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                }
                else
                {
                    strDisplayString = "Upgrading FPGA." +
                     System.Environment.NewLine +
                     "Do not cycle the power or close the application during this process.";

                    result = MessageBox.Show(strDisplayString, "Upgrading FPGA",
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                }
            }
            else if (firmwareType == MTEnum.FirmwareType.EEPROM) 
            {
                // EEPROM has one warning and, afterwards, no file dialog.
                strDisplayString = "Upgrading EEPROM." +
                    System.Environment.NewLine +
                    "Do not cycle the power or close the application during this process.";

                result = MessageBox.Show(strDisplayString, "Upgrading EEPROM",
MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
            }
            // The caller compares this result with OK.
            return result;
        }

        #region Recalling Firmware Upgrade
        /// <summary>
        /// Firmware upgrade: warning, .bin file dialog, name check with ValidateFile, then
        /// HandleRecall on a pool thread. Errors thrown before the thread starts are handled here.
        /// </summary>
        private void upgradeFirmwareSel_Click(System.Object sender, System.EventArgs e)
        {
            // Exceptions thrown inside HandleRecall are handled there on the worker thread, not in
            // this handler.
            try
            {
                //Set FirmwareType to Firmware
                firmwareType = MTEnum.FirmwareType.FIRMWARE;

                // Display a warning to let user know what is being executed and warn of power being lost
                // in the process.
                DialogResult result = DisplayWarningMessage();

                // if user hits ok, get the file from the user.
                if (result == DialogResult.OK)
                {                                        
                    // get file path name
                    pathName = "";

                    // bring up the file name dialog for the user to get the file path to upgrade
                    bool continueOperation = false;
                    // The filter offers only .bin files.
                    continueOperation = GetPathName("Updating Firmware", "(Firmware Files)(*.bin)|*.bin", ref pathName);
                  
                    // False here means the user cancelled the dialog.
                    if (continueOperation)
                    {
                        // Ensure that the correct file is selected.
                        continueOperation = ValidateFile(pathName);

                        // The name check failed; a message is shown and the user must start the
                        // upgrade again.
                        if (continueOperation)
                        {
                            // The valid file was selected.   Update firmware.
                            // Use pass-by-value delegate to perform the recall here
                            HandleRecallDelegateHandler handleRecall = new HandleRecallDelegateHandler(HandleRecall);
                            // Returns at once; the finally block below then sets SendCommit while
                            // HandleRecall may still be running. HandleRecall sets SendCommit
                            // itself.
                            IAsyncResult result2 = handleRecall.BeginInvoke(null, null);
                        }
                        else
                        {
                            //not a valid file, show message to let user know.  At this point, 
                            // the dialog box is closed and has to initiate the upgrade firmware again.
                            MessageBox.Show(this, "Invalid File. Valid files are 'krakatoa_cfi_flash.bin' or 'Vesuvius_cfi_flash.bin'",
                                "Invalid File", MessageBoxButtons.OK);
                        }
                    }
                }

            }
            catch (VNAException.VNAArgumentException ex)
            {
                // Only argument exceptions with this error code show a message; other codes end
                // here with nothing shown.
                if (ex.ErrorCode == VNAException.ExceptionEnum.NATrue_ErrorCode)
                {
                    MessageBox.Show(this, ex.Message, "Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (VNAException.VNASystemException ex)
            {
                // System exceptions show their message owned by this menu.
                MessageBox.Show(this,ex.Message);
            }
            catch (Exception ex)
            {
                // Any other exception is only logged.
                WriteErrorToEventLog("Exception caught in updateNiosFirmware_Click.", ex);
            }
            finally
            {
                //cfmends_2897; sycnhronized ends setting to the key SendCommit in registery. The value of true controls
                //              who has permission to access the methods provided by the MT
                // This flag will control which application has access to the update firmware method. 
                // Must restore back to true so that the GUI will regain control of the 
                // update methods.
                SendCommit = true;
            }
        }
        #endregion
        /// <summary>
        /// FPGA upgrade: warning, .fpga file dialog, the three-file check except on MODEL_N4247A,
        /// then HandleRecall on a pool thread.
        /// </summary>
        private void upgradeFpgaSel_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                //Set FirmwareType to FPGA
                firmwareType = MTEnum.FirmwareType.FPGA;
                // Display a warning to let user know what is being executed and warn of power being lost
                // in the process.
                DialogResult result = DisplayWarningMessage();

                // if user hits ok, get the file from the user.
                if (result == DialogResult.OK)
                {

                    // get file path name
                    pathName = "";

                    // bring up the file name dialog for the user to get the file path to upgrade
                    bool continueOperation = false;
                    // The filter offers only .fpga files; the companion .fpga1 and .fpga2 files
                    // are found by the folder scan.
                    continueOperation = GetPathName("Updating FPGA", "(FPGA Files)(*.fpga)|*.fpga", ref pathName);

                    // MODEL_N4247A skips the three-file check, so fpgaFile and optionFile keep
                    // their previous values for this run.
                    if (continueOperation && m_ValleNor != MTEnum.ValleNor.MODEL_N4247A)
                    {
                        // must validate that the 3 files selected are valid.
                        continueOperation = ValidateFilesNeededForFirmwareUpgrade();
                    }

                    // Reached after a valid selection, or directly after the dialog on
                    // MODEL_N4247A.
                    if (continueOperation)
                    {

                        // The valid file was selected.   Update firmware.
                        // Use pass-by-value delegate to perform the recall here
                        HandleRecallDelegateHandler handleRecall = new HandleRecallDelegateHandler(HandleRecall);
                        // Note: IAsyncronous result is not being used here.
                        IAsyncResult result2 = handleRecall.BeginInvoke(null, null);
                    }
                }

            }
            catch (VNAException.VNAArgumentException ex)
            {
                // Same error handling as the firmware handler.
                if (ex.ErrorCode == VNAException.ExceptionEnum.NATrue_ErrorCode)
                {
                    MessageBox.Show(this,ex.Message,"Not Allowed",MessageBoxButtons.OK,MessageBoxIcon.Error);
                }
            }
            catch (VNAException.VNASystemException ex)
            {
                MessageBox.Show(this,ex.Message);
            }
            catch (Exception ex)
            {
                // Any other exception is only logged.
                WriteErrorToEventLog("Exception caught in updateFPGAFirmware_Click.cs.", ex);
            }
            finally
            {
                //cfmends_2897; sycnhronized ends setting to the key SendCommit in registery. The value of true controls
                //              who has permission to access the methods provided by the MT
                // This flag will control which application has access to the update firmware method. 
                // Must restore back to true so that the GUI will regain control of the 
                // update methods.
                SendCommit = true;
            }
        }


        /// <summary>
        /// EEPROM upgrade: warning, then HandleRecall with no file dialog. It is wired to the menu
        /// item and, on MODEL_N4247A, to UpgradeEepromEvent, so the sender may be the item or the
        /// diagnostics object.
        /// </summary>
        private void upgradeEepromSel_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                //Set FirmwareType to EEPROM
                firmwareType = MTEnum.FirmwareType.EEPROM;
                // Display a warning to let user know what is being executed and warn of power being lost
                // in the process.
                DialogResult result = DisplayWarningMessage();

                // if user hits ok, get the file from the user.
                if (result == DialogResult.OK)
                {
                    // The valid file was selected.   Update firmware.
                    HandleRecallDelegateHandler handleRecall = new HandleRecallDelegateHandler(HandleRecall);
                    // Note: IAsyncronous result is not being used here.
                    IAsyncResult result2 = handleRecall.BeginInvoke(null, null);
                }

            }
            catch (VNAException.VNAArgumentException ex)
            {
                // Same error handling as the other upgrade handlers.
                if (ex.ErrorCode == VNAException.ExceptionEnum.NATrue_ErrorCode)
                {
                    MessageBox.Show(this, ex.Message, "Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (VNAException.VNASystemException ex)
            {
                // System exceptions show their message owned by this menu.
                MessageBox.Show(this, ex.Message);
            }
            catch (Exception ex)
            {
                // Any other exception is only logged.
                WriteErrorToEventLog("Exception caught in updateEepromSel_Click.", ex);
            }
            finally
            {
                //cfmends_2897; sycnhronized ends setting to the key SendCommit in registery. The value of true controls
                //              who has permission to access the methods provided by the MT
                // This flag will control which application has access to the update firmware method. 
                // Must restore back to true so that the GUI will regain control of the 
                // update methods.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Stores the value and refreshes the selection text on sweepDelaySub.
        /// </summary>
        MTEnum.SweepDelayType SweepDelayType
        {
            get
            {
                return sweepDelayType;
            }
            set
            {
                sweepDelayType = value;
                // OFF is shown as "OFF"; any other value shows its enum member name, produced by
                // ToString.
                if (value == MTEnum.SweepDelayType.OFF)
                    sweepDelaySub.Selection = "OFF";
                else
                {
                        // The enum member name becomes the text directly, with no lookup table.
                        sweepDelaySub.Selection = value.ToString();
                }
            }
        }

        /// <summary>
        /// Plain store; nothing else in this control reacts to the change.
        /// </summary>
        MTEnum.ChannelStateEnum ChannelState
        {
            get
            {
                return channelState;
            }
            set
            {
                channelState = value;
            }
        }

        // Enable Time Domain button
        private void SetEnabledTDOptions(bool visible)
        {
            // true shows the enable item. On VesuviusT the disable item gets the opposite
            // visibility, so only one of the two is visible.
            enabledTDOptions.Visible = visible;
            enabledTDOptionsSeparator.Visible = visible;

            // Other instrument types never get the disable item.
            if (InstrumentType == GUIEnum.InstrumentType.VesuviusT)
            {
                disabledTDOptions.Visible = !visible;
                disabledTDOptionsSeparator.Visible = !visible;
            }
        }

        /// <summary>
        /// Pulls current state from channel 0 and the current app, then updates the Time Domain and
        /// temperature items.
        /// </summary>
        protected override void  updateLocalVariables()
        {
 	        // Assumes Channels holds at least one channel.
 	        ChannelState = Channels[0].ChannelState; 
		      // Assigning through the property also updates the text of sweepDelaySub.
		      SweepDelayType = CurrentApp.SweepTime.SweepDelayType;
		    base.updateLocalVariables();

            // Time Domain Options
            if (!SystemControl.Configuration.OptionsAvailable.TimeDomain_002)
                SetEnabledTDOptions(true);
            else
                SetEnabledTDOptions(false);

            // Monitor Temperature is shown only in simulation mode.
            MonitorTemperature.Visible = SystemControl.IsSimulationMode;
            MonitorTemperatureSeparator.Visible = SystemControl.IsSimulationMode;

        }

         /// <summary>
         /// The subscribe branch refreshes state and adds four handlers; the unsubscribe branch
         /// removes them.
         /// </summary>
         protected override void SubscribeEvents(bool subscribe)
        {
            // The base class subscribes first, then this class adds its own handlers.
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                // Refreshes state before hooking events so the menu starts from current values.
                updateLocalVariables();

                // Troubleshooting mode changes enable or disable the two calibration items.
                SystemControl.Diagnostics.TroubleShooting.InTroubleShootingModeChange += new EventHandler<OneParamEventArg<bool>>(TroubleShooting_InTroubleShootingModeChange);
                if (m_ValleNor == MTEnum.ValleNor.MODEL_N4247A)
                {
                    // Removing before adding keeps repeated subscribe calls from stacking
                    // handlers, because a new delegate with the same target and method compares
                    // equal.
                    SystemControl.Diagnostics.UpgradeEepromEvent -= new EventHandler(upgradeEepromSel_Click);
                    SystemControl.Diagnostics.UpgradeEepromEvent += new EventHandler(upgradeEepromSel_Click);
                }
                // Channel and sweep-delay events keep ChannelState and SweepDelayType current
                // while the menu is subscribed.
                Channels[0].ChannelStateChangeEvent += new EventHandler<ThreeParamEventArgs<MTEnum.ChannelStateEnum>>(DiagnosticsMenuKrakatoa_ChannelStateChangeEvent);
                CurrentApp.SweepTime.SweepDelayTypeEvent += new EventHandler<ThreeParamEventArgs<MTEnum.SweepDelayType>>(SweepTime_SweepDelayTypeEvent);
            }
            else
            {
                SystemControl.Diagnostics.TroubleShooting.InTroubleShootingModeChange -= new EventHandler<OneParamEventArg<bool>>(TroubleShooting_InTroubleShootingModeChange);
                // Removed regardless of model; removing a handler that is not attached has no
                // effect.
                SystemControl.Diagnostics.UpgradeEepromEvent -= new EventHandler(upgradeEepromSel_Click);
                Channels[0].ChannelStateChangeEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.ChannelStateEnum>>(DiagnosticsMenuKrakatoa_ChannelStateChangeEvent);
                CurrentApp.SweepTime.SweepDelayTypeEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.SweepDelayType>>(SweepTime_SweepDelayTypeEvent);
            }
        }

        /// <summary>
        /// Updates only when the value differs, which avoids rewriting the item text for repeated
        /// values.
        /// </summary>
        private void SweepTime_SweepDelayTypeEvent(object sender, ThreeParamEventArgs<MTEnum.SweepDelayType> e)
        {
            if (SweepDelayType != e.ParamValue)
            {
                SweepDelayType = e.ParamValue;
            }
        }

        /// <summary>
        /// Stores the new channel state from the event.
        /// </summary>
        private void DiagnosticsMenuKrakatoa_ChannelStateChangeEvent(object sender, ThreeParamEventArgs<MTEnum.ChannelStateEnum> e)
        {
            ChannelState = e.ParamValue;
        }

        /// <summary>
        /// Re-reads the mode from SystemControl and does not use the event argument.
        /// </summary>
        private void TroubleShooting_InTroubleShootingModeChange(object sender, OneParamEventArg<bool> e)
        {
            setTroubleshootingTestDisable();
        }

        // Based on DiagnosticsMenu procedure for this.
        private void setTroubleshootingTestDisable()
        {
            // While troubleshooting mode is on, both calibration items are disabled; when it is
            // off, both are enabled again.
            if (SystemControl.Diagnostics.TroubleShooting.InTroubleShootingMode)
            {
                // If using some troubleshooting tests, must disable cal menu items.
                hardwareCalSub.Enabled = false;

                //factory cal mpend name change
                factoryCalSub.Enabled = false;
            }
            else
            {
                // Restore the visibility to the original values.              
                hardwareCalSub.Enabled = true;
                //factory cal menu name change
                factoryCalSub.Enabled = true;
            }
        }
        /// <summary>
        /// Intercepts clicks on the troubleshooting item and passes every other item to the base
        /// handler.
        /// </summary>
        protected override void HandleSubMenuOrText(ToolStripItemClickedEventArgs e, BaseRMenuItem item)
        {

            string itemName = item.Name;
            switch (itemName)
            {
                // The troubleshooting item opens the instrument settings dialog instead of its
                // designer submenu.
                case ("troubleshootingSub"):
                    {
                        // Open the instrument settings dialog.
                        Options_Framework.InstrumentSettings instrumentSetDlg = new Options_Framework.InstrumentSettings();
                        // Modal, so the menu waits until the dialog closes.
                        instrumentSetDlg.ShowDialog();
                        break;
                    }
                default:
                    // Every other item keeps the base behaviour, such as opening its SubMenuName.
                    base.HandleSubMenuOrText(e, item);
                    break;
            }
        }

        /// <summary>
        /// Asks for confirmation before passing a troubleshooting click to the base handler when a
        /// calibration is running or a power sweep is active.
        /// </summary>
        private void HandleTroubleshootingClick(ToolStripItemClickedEventArgs e, BaseRMenuItem item)
        {
            try
            {

                // The calibration check comes before the sweep-type check, so a running
                // calibration produces only the abort prompt.
                if (Channels[0].ChannelState == MTEnum.ChannelStateEnum.CAL)
                {
                    DialogResult result = DialogResult.None;

                    // On Cancel the click is dropped and the calibration continues.
                    result = MessageBox.Show(this, "Abort current RF Calibration?", "Abort Cal",
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

                    if (result == DialogResult.OK)
                    {
                        base.HandleSubMenuOrText(e, item);
                    }
                }
                else if (Channels[0].CurrentApplication.SweepType == MTEnum.SweepTypeEnum.POWER)
                {
                    DialogResult result = DialogResult.None;

                    // On OK the base handler runs; the message says the sweep will revert to a
                    // frequency sweep.
                    result = MessageBox.Show(this, "Power Sweep not allowed in troubleshooting, will revert to frequency Sweep. Continue?",
                        "Change Sweep Type", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

                    if (result == DialogResult.OK)
                    {
                        base.HandleSubMenuOrText(e, item);
                    }
                }
                else
                {
                    // No calibration and no power sweep, so the click passes through without a
                    // prompt.
                    base.HandleSubMenuOrText(e, item);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and the click is dropped.
                WriteErrorToEventLog("Exception in AbortCal in BaseRFCalPerform.", ex);
            }
        }


        /// <summary>
        /// Handles items without submenus: the system log dialog and the ALC toggle.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            string ItemName = item.Name;
            switch (ItemName)
            {
                // Opens the system log dialog modally; the constructor hides this item.
                case ("systemLogFunc"):
                    {
                        SystemLogDlg SL = new SystemLogDlg();
                        SL.ShowDialog();
                        break;
                    }

                // Each click flips ALC once, and the label is then set from the new state.
                case ("maintenanceLogSub"):
                    {                        
                        // For example, with ALCOff false, a click sets it to true and the label
                        // becomes "ALC OFF".
                        SystemControl.ALCOff = !SystemControl.ALCOff;
                        // this function act like a virtual switch. Only one of the labels below is displayed,
                        // depending on the ALC state. Normal operation is ALC on. 
                        if (SystemControl.ALCOff)
                        {
                            maintenanceLogSub.ParamLabel = "ALC OFF";
                        }
                        else
                        {
                            maintenanceLogSub.ParamLabel = "ALC ON";
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Shows the key-entry dialog with the on-screen keyboard. If the dialog reports a valid
        /// key, it confirms to the user and swaps the Time Domain items.
        /// </summary>
        private void enabledTDOptions_Click(object sender, EventArgs e)
        {
            try
            {
                // Read from the dialog instance after it closes; the dialog result itself is not
                // checked.
                bool lastValidate = false;
                DialogResult resultOfLastDialog = DialogResult.None;

                // Add on-screen keyboard
                DisplayOnScreenKeyboard();
                // process the dialog box (this blocks until the dialog closes)
                resultOfLastDialog = TableDialogController.DisplayDlgAndGetResult("EnabledTDDlg");

                // Closed only after the blocking dialog returns.
                CloseOnScreenKeyboard();

                // see if the validate method returned true after the dialog closed
                lastValidate = ((EnabledTDDlg)TableDialogController.DialogControl.DialogCollection["EnabledTDDlg"]).GetLastValidateState();
                // Only a validated key changes the menu; otherwise nothing else happens.
                if (lastValidate == true)
                {
                    MessageBox.Show(this,  "Key has been accepted.  Time Domain options are now enabled.",
                        "Key Accepted",MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // Hides the enable item and, on VesuviusT, shows the disable item.
                    SetEnabledTDOptions(false);
                }
            }
            catch (Exception exc)
            {
                // Exceptions are logged; the keyboard stays open if the exception came before it
                // was closed.
                WriteErrorToEventLog("Exception caught in diagnosticsSub_Click of SystemMenu.cs.",exc);
            }

        }

        /// <summary>
        /// Disables the option through SystemControl, then shows the enable item again and
        /// confirms.
        /// </summary>
        private void disabledTDOptions_Click(object sender, EventArgs e)
        {
            try
            {
                // If this call throws, the menu is left unchanged and the error is logged.
                SystemControl.DisableTimeDomainOption();
                // On VesuviusT this also hides the disable item.
                SetEnabledTDOptions(true);

                MessageBox.Show(this, "Time Domain options are now disabled.",
                    "Disabled Time Domain", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception exc)
            {
                // Exceptions are logged without a message to the user.
                WriteErrorToEventLog("Exception caught in diagnosticsSub_Click of SystemMenu.cs.", exc);
            }
        }
        //-----------------------------------------------------------------
        //
        // Name:        MonitorTemperature_Click
        // Parms:       sender object; system sends the object that invoked the handler.
        //              e (EventArgs); contains event data
        // Purpose:     Handle the click on the monitor temperature menu item. If this
        //              method is called, it is assumed to be in demo mode.
        private void MonitorTemperature_Click(object sender, EventArgs e)
        {
            // Shows the temperature monitor; the item is visible only in simulation mode.
            try
            {
                // The dialog comes from the shared DialogCollection, so repeated clicks reuse one
                // instance.
                TempMonitorDlg tempMonitor = (TempMonitorDlg)TableDialogController.DialogControl.DialogCollection["TempMonitorDlg"];
                // Modeless and owned by this menu, so the menu stays usable while the dialog is
                // open.
                tempMonitor.Show(this);
            }
            catch (Exception ex)
            {
                // Failures, such as a missing collection entry or a failed cast, are logged.
                WriteErrorToEventLog("Exception caught in selfTestFunc_Click.", ex);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null in InitializeComponent, so only the base disposal does work
            // here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always called, so the base control and its menu items are released.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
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
            this.upgradeEepromSel = new SubRMenuItem();
            this.upgradeEepromSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.enabledTDOptions = new SubRMenuItem();
            this.enabledTDOptionsSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.disabledTDOptions = new SubRMenuItem();
            this.disabledTDOptionsSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.MonitorTemperature = new SubRMenuItem();
            this.MonitorTemperatureSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.smartCalUtilSel = new SubRMenuItem();
            this.smartCalUtilSelSeparator = new System.Windows.Forms.ToolStripSeparator();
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
            this.upgradeEepromSel,
            this.upgradeEepromSelSeparator,
            this.enabledTDOptions,
            this.enabledTDOptionsSeparator,
            this.disabledTDOptions,
            this.disabledTDOptionsSeparator,
            this.MonitorTemperature,
            this.MonitorTemperatureSeparator,
            this.smartCalUtilSel,
            this.smartCalUtilSelSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(181, 934);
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
            this.troubleshootingSub.SubMenuName = "TroubleshootingMenuKrakatoa";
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
            // upgradeEepromSel
            // 
            this.upgradeEepromSel.ActiveItem = false;
            this.upgradeEepromSel.AutoSize = false;
            this.upgradeEepromSel.HasAssociatedTable = false;
            this.upgradeEepromSel.Name = "upgradeEepromSel";
            this.upgradeEepromSel.NeedRedraw = true;
            this.upgradeEepromSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.upgradeEepromSel.ParamLabel = "Upgrade EEPROM";
            this.upgradeEepromSel.RadioGroupName = null;
            this.upgradeEepromSel.RadioSelected = false;
            this.upgradeEepromSel.Rollover = false;
            this.upgradeEepromSel.ShowChecked = false;
            this.upgradeEepromSel.ShowHasSubMenu = false;
            this.upgradeEepromSel.ShowRadio = true;
            this.upgradeEepromSel.Size = new System.Drawing.Size(198, 58);
            this.upgradeEepromSel.SubMenuName = null;
            this.upgradeEepromSel.TableName = null;
            this.upgradeEepromSel.Text = "Upgrade FPGA";
            this.upgradeEepromSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.upgradeEepromSel.Click += new System.EventHandler(this.upgradeEepromSel_Click);
            // 
            // upgradeEepromSelSeparator
            // 
            this.upgradeEepromSelSeparator.Name = "upgradeEepromSelSeparator";
            this.upgradeEepromSelSeparator.Size = new System.Drawing.Size(179, 6);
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
            this.disabledTDOptions.NeedRedraw = true;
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
            // MonitorTemperature
            // 
            this.MonitorTemperature.ActiveItem = false;
            this.MonitorTemperature.AutoSize = false;
            this.MonitorTemperature.HasAssociatedTable = false;
            this.MonitorTemperature.Name = "MonitorTemperature";
            this.MonitorTemperature.NeedRedraw = true;
            this.MonitorTemperature.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.MonitorTemperature.ParamLabel = "Monitor Temperature";
            this.MonitorTemperature.RadioGroupName = null;
            this.MonitorTemperature.RadioSelected = false;
            this.MonitorTemperature.Rollover = false;
            this.MonitorTemperature.ShowChecked = false;
            this.MonitorTemperature.ShowHasSubMenu = false;
            this.MonitorTemperature.ShowRadio = true;
            this.MonitorTemperature.Size = new System.Drawing.Size(198, 58);
            this.MonitorTemperature.SubMenuName = null;
            this.MonitorTemperature.TableName = null;
            this.MonitorTemperature.Text = "Monitor Temperature";
            this.MonitorTemperature.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.MonitorTemperature.Click += new System.EventHandler(this.MonitorTemperature_Click);
            // 
            // MonitorTemperatureSeparator
            // 
            this.MonitorTemperatureSeparator.Name = "MonitorTemperatureSeparator";
            this.MonitorTemperatureSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // smartCalUtilSel
            // 
            this.smartCalUtilSel.ActiveItem = false;
            this.smartCalUtilSel.AutoSize = false;
            this.smartCalUtilSel.HasAssociatedTable = false;
            this.smartCalUtilSel.Name = "smartCalUtilSel";
            this.smartCalUtilSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.smartCalUtilSel.ParamLabel = "SmartCal";
            this.smartCalUtilSel.RadioGroupName = null;
            this.smartCalUtilSel.RadioSelected = false;
            this.smartCalUtilSel.Rollover = false;
            this.smartCalUtilSel.ShowChecked = false;
            this.smartCalUtilSel.ShowHasSubMenu = true;
            this.smartCalUtilSel.ShowRadio = true;
            this.smartCalUtilSel.Size = new System.Drawing.Size(198, 58);
            this.smartCalUtilSel.SubMenuName = "SmartCalUtilMenu";
            this.smartCalUtilSel.TableName = null;
            this.smartCalUtilSel.Text = "SmartCal";
            this.smartCalUtilSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // smartCalUtilSelSeparator
            // 
            this.smartCalUtilSelSeparator.Name = "smartCalUtilSelSeparator";
            this.smartCalUtilSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // DiagnosticsMenuKrakatoa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "DiagnosticsMenuKrakatoa";
            this.Name = "DiagnosticsMenuKrakatoa";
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
