/*
 * Drives a SmartCal characterization module from a menu panel through the calibrator that TrApp
 * supplies. SubscribeEvents(true) fetches that calibrator, refreshes the auto-sense toggle and the
 * port-orientation text, and attaches three calibrator parameter events; SubscribeEvents(false)
 * detaches them again. Progress events store an error code and hand off to the UI thread, where
 * updateDialogs shows a message, opens a dialog or retries characterization. The load and save
 * clicks move a characterization file between disk and the module over an Autobot connection, and
 * loading shows a marquee progress dialog that runs asynchronously through delegate BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using SolriFen;
using SolriFen.MenuComponents;
using SolriFen.TablesDialogsComponents;
using SolriFen.TablesDialogsComponents.Dialogs;
using SolriFen.TablesDialogsComponents.Tables;
using SolriFen.TablesDialogsComponents.KrakatoaTables;
using SolriFen.TablesDialogsComponents.KrakatoaDialogs;
using SolriFen.TablesDialogsComponents.Dialogs.Utilities;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;

using GEnum = AC_MiddleTierPublic.MTEnum;
using GUIEnum = SolriFen.GUIEnum;

using System.Reflection;

namespace SolriFen.MenuComponents.KrakatoaMenus
{
    public partial class SmartCalUtilMenuKrakatoa : BaseMenuControl
    {
        /// <summary>
        /// Last code received from a percent-complete event. It is written just before
        /// updateDialogs runs, which may be on another thread, and is read by that method's switch.
        /// </summary>
        GEnum.ACEnum errorMessage;
        /// <summary>
        /// Backing field for MTCalibrator. It holds whatever SubscribeEvents(true) or the property
        /// setter last assigned.
        /// </summary>
        IRFCalibrator calibrator;

        ToggleRMenuItem autoSenseTO;
        ToolStripSeparator autoSenseTOSeparator;
        SelectionRMenuItem moduleOrientationSub;
        ToolStripSeparator moduleOrientationSeparator;
        SubRMenuItem beginCharacterizationFunc;
        ToolStripSeparator beginCharacterizationFuncSeparator;
        SubRMenuItem loadFileFunc;
        ToolStripSeparator loadFileFuncSeparator;
        SubRMenuItem saveFileFunc;
        ToolStripSeparator saveFileFuncSeparator;

        /// <summary>
        /// Both dialogs are reused across clicks. Loading resets only the filter, so the last
        /// chosen folder and file carry over; saving resets the initial directory and file name
        /// every time.
        /// </summary>
        OpenFileDialog openFileDialog1;
        SaveFileDialog saveFileDialog1;

        SubRMenuItem smartCalUtilFunc;
        ToolStripSeparator smartCalUtilFuncSeparator;
        SubRMenuItem selfTestFunc;
        ToolStripSeparator selfTestFuncSeparator;

        /// <summary>
        /// Replaced with TrApp.RFCalibrator on every subscribe. The click handlers and update
        /// methods use it directly, so they rely on it having been assigned before any of them run.
        /// </summary>
        public IRFCalibrator MTCalibrator
        {
            get { return calibrator; }
            set { calibrator = value; }
        }

        public SmartCalUtilMenuKrakatoa()
        {
            InitializeComponent();
            
            // Must come after InitializeComponent, which sets the single-line label; this
            // overrides it so the label splits across two lines.
            beginCharacterizationFunc.ParamLabel = "Begin" + System.Environment.NewLine + "Characterization";
        }

        // ****************************************************************************************
        override protected void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                // Assigned first because the two update calls and the event hookups below all read
                // MTCalibrator.
                MTCalibrator = TrApp.RFCalibrator;

                updateModuleOrientation();
                updateAutoSense();
                // The auto-sense toggle is disabled when the active channel sweeps a range and
                // enabled for any other sweep type. This is checked only when the menu subscribes,
                // so a later change of sweep type is not reflected until the next subscribe.
                if (Channels.ActiveChannel.CurrentApplication.SweepType == GEnum.SweepTypeEnum.Range)
                    autoSenseTO.Enabled = false;
                else
                    autoSenseTO.Enabled = true;

                MTCalibrator.ACParams.useAutoSenseEvent += new EventHandler(ACParams_useAutoSenseEvent);
                MTCalibrator.ACParams.ACBoxBackwardsEvent += new EventHandler(ACParams_ACBoxBackwardsEvent);
                MTCalibrator.ACParams.PercentCompleteChangeEvent += new EventHandler<TwoParamEventArgs<AC_MiddleTierPublic.MTEnum.ACEnum, int>>(ACParams_PercentCompleteChangeEvent);
            }
            else
            {
                // Fresh delegate instances still remove the handlers added above, because
                // delegates compare equal by target and method. They are removed from whatever
                // MTCalibrator holds at this moment.
                MTCalibrator.ACParams.useAutoSenseEvent -= new EventHandler(ACParams_useAutoSenseEvent);
                MTCalibrator.ACParams.ACBoxBackwardsEvent -= new EventHandler(ACParams_ACBoxBackwardsEvent);
                MTCalibrator.ACParams.PercentCompleteChangeEvent -= new EventHandler<TwoParamEventArgs<AC_MiddleTierPublic.MTEnum.ACEnum, int>>(ACParams_PercentCompleteChangeEvent);
            }
        }

        private void SmartCalUtilMenuKrakatoa_Load(object sender, EventArgs e)
        {
            // character and cal table must be present to enable characterization
            if (SystemControl.ValleNor != GEnum.ValleNor.NIANA && SystemControl.ValleNor != GEnum.ValleNor.VNA)
            {                
                // Unless ValleNor is NIANA or VNA, the characterization, auto-sense and
                // orientation items and their separators are hidden. The load, save, utility and
                // self-test items stay visible.
                beginCharacterizationFunc.Visible = false;
                beginCharacterizationFuncSeparator.Visible = false;
                autoSenseTO.Visible = false;
                autoSenseTOSeparator.Visible = false;
                moduleOrientationSub.Visible = false;
                moduleOrientationSeparator.Visible = false;
            }
        }

        private void ACParams_ACBoxBackwardsEvent(object sender, EventArgs e)
        {
            // Re-reads the port mapping so the orientation text follows changes made on the
            // calibrator side.
            updateModuleOrientation();
        }

        private void ACParams_useAutoSenseEvent(object sender, EventArgs e)
        {
           updateAutoSense();
        }

        private void ACParams_PercentCompleteChangeEvent(object sender, TwoParamEventArgs<GEnum.ACEnum, int> e)
        {
            // Only Arg1, the code, is kept; the int percentage is ignored here. Off the UI thread,
            // BeginInvoke queues updateDialogs and returns without waiting.
            errorMessage = e.Arg1;
            if (this.InvokeRequired)
                this.BeginInvoke(new MethodInvoker(updateDialogs));
            else
                updateDialogs();
        }
        
        // ****************************************************************************************
        private void updateAutoSense()
        {
            // Selection1 is the "On" state and Selection2 the "Off" state, as set in the designer.
            // Orientation editing is enabled only while auto sense is off, the same rule that
            // autoSenseTO_Click applies.
            if (MTCalibrator.ACParams.useAutoSense)
            {
                autoSenseTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                moduleOrientationSub.Enabled = false;
            }
            else
            {
                autoSenseTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                moduleOrientationSub.Enabled = true;
            }
        }

        /// <summary>
        /// Turns the stored code into UI: a message box, or a switch to the orientation dialog for
        /// ASK_BOX_BACKWARD. Codes not listed in the switch do nothing. Only the no-module case can
        /// offer Retry. Any exception is written to the event log rather than propagated.
        /// </summary>
        private void updateDialogs()
        {
            DialogResult msgBoxDlgResult = DialogResult.None;
            string dlgName = "";
            try
            {
                switch (errorMessage)
                {
                    case GEnum.ACEnum.ERROR_NO_MODULES:
                        // Once characterization has started or a retry has happened,
                        // skipNoModuleMessage suppresses repeated no-module boxes until the next
                        // Begin click resets it.
                        if (!skipNoModuleMessage) 
                        {
                            // Visibility of the abort dialog decides the buttons. When it is
                            // visible the box offers Retry/Cancel with the extra prompt; otherwise
                            // it shows only OK, so no retry can follow.
                            bool abortVisible = ((AutoCalAbortDlgKrakatoa)TableDialogController.DialogControl.DialogCollection["AutoCalAbortDialogKrakatoa"]).Visible;
                            msgBoxDlgResult = MessageBox.Show(this, "SmartCal was not detected.\n\nPlease check USB cable. Press " + (abortVisible?"<Retry> to continue\nor press " :"") + "<Cancel> to abort.",
                                "SmartCal Not Detected", (abortVisible?MessageBoxButtons.RetryCancel : MessageBoxButtons.OK),
                                MessageBoxIcon.Exclamation);
                        }
                        break;
                    case GEnum.ACEnum.No12TCalError:
                        msgBoxDlgResult = MessageBox.Show(this, "Please apply 12 term cal before starting characterization",
                            "No 12 Term Cal Applied", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    case GEnum.ACEnum.NOT_ALLOW_AUTOSENSE_MODULE:
                        msgBoxDlgResult = MessageBox.Show(this, "AutoSense is not allowed for this module.", "Operation Not Allowed",
                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    case GEnum.ACEnum.ASK_BOX_BACKWARD: 
                        // Switches to the shared orientation dialog with IsCalibration false, the
                        // same flag this menu sets on the abort dialog.
                        dlgName = "AutoCalModuleOrientDialog";
                        ((SolriFen.TablesDialogsComponents.Dialogs.AutoCalModuleOrientationDlg)TableDialogController.DialogControl.DialogCollection[dlgName]).IsCalibration = false;
                        TableDialogController.ChangeDialog(dlgName);
                        break;
                    case GEnum.ACEnum.FREQ_RANGE_EXCEEDED:
                        MessageBox.Show(this, "Frequency range exceeded the module limits.", "Operation Not Allowed",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                }
                // Reached after the switch. Only a Retry answer from the no-module box gets here
                // with Retry.
                if (msgBoxDlgResult == DialogResult.Retry)
                {
                    // If the restart succeeds, the abort dialog is shown again. The skip flag
                    // below is set whether or not the restart succeeded.
                    if (MTCalibrator.ACParams.StartCharacterization())
                    {
                        dlgName = "AutoCalAbortDialogKrakatoa";
                        ((AutoCalAbortDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dlgName]).IsCalibration = false;
                        TableDialogController.ChangeDialog(dlgName);
                    }
                    skipNoModuleMessage = true;
                }
            }
            catch (Exception e)
            {
                WriteErrorToEventLog(e.Message);
            }
        }
  
        // ****************************************************************************************
        private string DataPath
        {            
            // The default data folder with "\AutoCal" appended. The load and save clicks create it
            // if it is absent.
            get { return SystemControl.SystemPath.DefaultData + "\\AutoCal";}
        }
        
        /// <summary>
        /// Reset to false on each Begin click. It is set true once characterization starts or a
        /// retry is attempted.
        /// </summary>
        bool skipNoModuleMessage = false;
        /// <summary>
        /// Written by ShowProgressBar on the worker thread and read by CloseProgressBar on the UI
        /// thread. It is cleared before each load so the wait loop never sees an earlier dialog.
        /// </summary>
        MarqueProgress progressDlg = null;

        /// <summary>
        /// Signature of ShowProgressBar, so that method can be started with BeginInvoke.
        /// </summary>
        internal delegate void ShowProgressDelegateHandler();

        // ****************************************************************************************
        private void beginCharacterizationFunc_Click(object sender, EventArgs e)
        {
            GEnum.TriggerMode currentTrigger = SystemControl.Trigger.TriggerMode;
            // Only ExtChan1 and GPIB prompt the user. Answering No keeps the trigger as it is, and
            // characterization still continues.
            if (currentTrigger == GEnum.TriggerMode.ExtChan1 || currentTrigger == GEnum.TriggerMode.GPIB)
            {
                string triggerName = "External";
                if (currentTrigger == GEnum.TriggerMode.GPIB)
                    triggerName = "GPIB";

                DialogResult response = MessageBox.Show("The current trigger mode is set to " + triggerName + " do you want to set it to Internal before continuing with the calibration?",
                    "Change Trigger Mode before continuing?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (response == DialogResult.Yes)
                {
                    SystemControl.Trigger.TriggerMode = GEnum.TriggerMode.Int;
                    SendCommit = true;
                }
            }

            skipNoModuleMessage = false;
            // The method and the abort dialog flag are set before starting, so the dialog is
            // already configured when ChangeDialog shows it.
            MTCalibrator.CalMethod = GEnum.CalMethod.AutoCalStandard;
            string dlgName = "AutoCalAbortDialogKrakatoa";
            ((AutoCalAbortDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dlgName]).IsCalibration = false;
            try
            {
                // On success the abort dialog is shown and no-module boxes are suppressed. On
                // false only an event-log entry is made, and the user sees no message.
                if ( MTCalibrator.ACParams.StartCharacterization() )
                {
                    
                    TableDialogController.ChangeDialog(dlgName);
                    skipNoModuleMessage = true;
                }
                else
                {
                    WriteErrorToEventLog("System fails to initialize characterization");
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }

        }

        private void autoSenseTO_Click(object sender, EventArgs e)
        {
            try
            {
                // Reads the toggle state as it stands when Click is raised; Selection1 means on.
                // SendCommit in the finally block is set even if an exception is caught.
                GUIEnum.ToggleSel togState = ((ToggleRMenuItem)sender).ToggleValue;
                if (togState == GUIEnum.ToggleSel.Selection1)
                {
                    MTCalibrator.ACParams.useAutoSense = true;
                    moduleOrientationSub.Enabled = false;
                }
                else
                {
                    MTCalibrator.ACParams.useAutoSense = false;
                    moduleOrientationSub.Enabled = true;
                }
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }
        // ****************************************************************************************
        private void updateModuleOrientation()
        {
            // Builds "P<n>=<letter>" pairs joined by ';' for 2 ports, or 4 when the external test
            // set is on. n is the port enum value plus one, and the letter is 'A' plus the mapped
            // port's value. If Port1 and A are 0, the mapping A,B,C,D on four ports gives
            // "P1=A;P2=B;P3=C;P4=D". For a 2-port SmartCal, ports mapped to A or D are skipped, B
            // is shown as A and C as B, so the same mapping gives "P2=A;P3=B".
            IAutoCalParams aparams = MTCalibrator.AutoCalConfigColl[GEnum.CalXConfig.FwdRev12TCalAuto];
            StringBuilder str = new StringBuilder();
            GEnum.PortNumberEnum startPort = GEnum.PortNumberEnum.Port1;

            int maxPortCnt = 
                SystemControl.Configuration.IsExternalPortsTestSetOn == true ?
                4 : //4-port cal switch
                2;  //2-port cal switch
            
            for (int i = 0; i < maxPortCnt; i++) //only get upto 4 for now since SmartCal A/B/C/D currently supports 4 ports max
            {                
                GEnum.AUTO_CAL_PORT acPort = aparams.GetACPortMapping(startPort);
                ISmartCal iSmartCalParams = (ISmartCal)MTCalibrator.ACParams ;
                if( iSmartCalParams.Is2PortSmartCal )
                {
                    if ( acPort == GEnum.AUTO_CAL_PORT.A || acPort == GEnum.AUTO_CAL_PORT.D )
                    {
                        // A skipped port still advances startPort, so the numbers stay tied to the
                        // real ports.
                        startPort = (GEnum.PortNumberEnum)((int)startPort + 1);
                        continue;
                    }

                    if ( acPort == GEnum.AUTO_CAL_PORT.B )
                        acPort = GEnum.AUTO_CAL_PORT.A ;
                    if(acPort == GEnum.AUTO_CAL_PORT.C)
                        acPort = GEnum.AUTO_CAL_PORT.B;

               }
                //SmartCal port indices are 0 based, Athena port indices are 1 based, convert string to be consistent with Autobot utility
                str.Append(String.Format("P{0}={1}", (int)startPort + 1, (char)('A'+(int)acPort)) );
                str.Append(";");
                startPort = (GEnum.PortNumberEnum)((int)startPort + 1);
            }
            // Drops the trailing ';' left by the last appended pair.
            str.Remove(str.Length - 1, 1);
            moduleOrientationSub.Selection = str.ToString();
        }
        // ****************************************************************************************
        private void moduleOrientationSub_Click(object sender, EventArgs e)
        {
            // All four mappings are read and, on OK, all four are written back, even when
            // portCount is 2. That relies on dlg.CalPorts holding at least four entries. The text
            // is refreshed on OK or cancel, and SendCommit is set in every case.
            IAutoCalParams aparams = MTCalibrator.AutoCalConfigColl[GEnum.CalXConfig.FwdRev12TCalAuto];

            List<GEnum.AUTO_CAL_PORT> calPorts = new List<GEnum.AUTO_CAL_PORT>();
            calPorts.Add(aparams.GetACPortMapping(GEnum.PortNumberEnum.Port1));
            calPorts.Add(aparams.GetACPortMapping(GEnum.PortNumberEnum.Port2));
            calPorts.Add(aparams.GetACPortMapping(GEnum.PortNumberEnum.Port3));
            calPorts.Add(aparams.GetACPortMapping(GEnum.PortNumberEnum.Port4));

            int portCount = 
                SystemControl.Configuration.IsExternalPortsTestSetOn == true ? 
                4 : //4-port cal switch
                2; //2-port cal switch

            ISmartCal iSmartCal = (ISmartCal)MTCalibrator.ACParams ;
            // A new dialog is built on each click, sized by the port count and told whether the
            // SmartCal is a 2-port model.
            SmartCalPortMappingDlg dlg = new SmartCalPortMappingDlg(portCount, iSmartCal.Is2PortSmartCal);
            dlg.CalPorts = calPorts;

            try
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    calPorts = dlg.CalPorts;
                    aparams.SetACPortMapping(GEnum.PortNumberEnum.Port1, calPorts[0]);
                    aparams.SetACPortMapping(GEnum.PortNumberEnum.Port2, calPorts[1]);
                    aparams.SetACPortMapping(GEnum.PortNumberEnum.Port3, calPorts[2]);
                    aparams.SetACPortMapping(GEnum.PortNumberEnum.Port4, calPorts[3]);
                }

                updateModuleOrientation();
            }
            catch (Exception err)
            {
                WriteErrorToEventLog(err.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void smartCalUtilFunc_Click(object sender, EventArgs e)
        {
          try
          {
            // Uses the shared dialog from the collection and shows it modeless, owned by this
            // menu.
            SmartCalUtilDlg dlg = (SmartCalUtilDlg)TableDialogController.DialogControl.DialogCollection["SmartCalUtilDlg"];
            //pass the Calibrator to Dialog, it's the only one control over calibrator module
            dlg.MTCalibrator = MTCalibrator;
            //SmartCal requirements - when port mapping changed in Utility Dlg, reflect it in Menu
            dlg.OnPortMappingChanged += new System.EventHandler(smartCalUtilDlg_OnPortMappingChanged);
            dlg.Show(this);
            // Attached after Show, so the transition to visible does not reach the handler; only a
            // later change, such as hiding, does.
            dlg.VisibleChanged += new System.EventHandler(smartCalUtilDlg_VisibleChanged);
            } 
            catch( Exception e1)
            {
                 WriteErrorToEventLog("Exception caught in smartCalUtilFunc_Click.",e1);
            }
        }
        private void smartCalUtilDlg_OnPortMappingChanged( object sender, EventArgs e)
        { //SmartCal Requirement, keep menu in sync with Utility Dlg settings
            // Keeps the orientation text in step with mapping changes made inside the utility
            // dialog.
            updateModuleOrientation();
        }

        private void smartCalUtilDlg_VisibleChanged(object sender, EventArgs e)
        {            
            SmartCalUtilDlg dlg = (SmartCalUtilDlg)TableDialogController.DialogControl.DialogCollection["SmartCalUtilDlg"];
            // Both handlers are detached when the dialog hides. Each open attaches them once, so
            // reopening does not stack duplicate handlers.
            if (!dlg.Visible)
            {
                dlg.VisibleChanged -= new System.EventHandler(smartCalUtilDlg_VisibleChanged);
                dlg.OnPortMappingChanged -= new System.EventHandler(smartCalUtilDlg_OnPortMappingChanged);
            }
        }

        private void selfTestFunc_Click(object sender, EventArgs e)
        {
            // Each click builds a fresh modal self-test dialog and hands it the current
            // calibrator.
            SmartCalSeflTestDlg dlg = new SmartCalSeflTestDlg();
            dlg.MTCalibrator = this.MTCalibrator;

            dlg.ShowDialog(this);
        }

        // ****************************************************************************************
        
        private void ShowProgressBar()
        {
          try
          {
            // Runs on the worker thread started by BeginInvoke. ShowDialog blocks that thread
            // until CloseForm ends the dialog, and exceptions are logged here on the worker
            // thread.
            progressDlg = new MarqueProgress("Loading characterization file...", "Loading");
            progressDlg.ShowDialog();
          } 
          catch(Exception e)
          {
              WriteErrorToEventLog("Exception caught in ShowProgressBar() of SmartCalUtilMenuKrakatoa.",e);
          }
        }

        /// <summary>
        /// Called on the UI thread with the IAsyncResult from BeginInvoke. If the worker finished
        /// without assigning a dialog, nothing is closed.
        /// </summary>
        private void CloseProgressBar(IAsyncResult result)
        {
            // Waits until the progress thread has created the dialog's window, or has ended without one.
            while ((progressDlg == null || !progressDlg.IsHandleCreated) && !result.IsCompleted)
                System.Threading.Thread.Sleep(10);
            if (progressDlg != null)
                progressDlg.CloseForm();
        }

        private void loadFileFunc_Click(object sender, EventArgs e)
        {
         // The folder is created even though the open dialog is not pointed at it.
         if (!System.IO.Directory.Exists(DataPath))
            {
                System.IO.Directory.CreateDirectory(DataPath);
            }
            openFileDialog1.Filter = "AutoCalCharacterization Files (*.acd)|*.acd|All Files|*.*";
            openFileDialog1.FilterIndex = 1;

            if (openFileDialog1.ShowDialog() != DialogResult.Cancel)
            {
                ISmartCal sCal = (ISmartCal)MTCalibrator.ACParams ;
                string connectionSuccess = string.Empty;
                string port = string.Empty;

                // If the Autobot connection cannot be opened, the click ends silently: no progress
                // dialog, no message.
                if( !sCal.InitAutobotCommunication( out connectionSuccess, out port) )
                    return ;

                // The front panel stays disabled from here until one of the two branches below
                // re-enables it.
                SystemControl.DisableFrontPanel(true);
                ShowProgressDelegateHandler pgbarDel = new ShowProgressDelegateHandler(ShowProgressBar);                
                // Cleared before the worker starts so that CloseProgressBar waits for this load's
                // dialog.
                progressDlg = null;
                IAsyncResult result = pgbarDel.BeginInvoke(null, null);
                // The file is parsed locally first. On failure the progress dialog is closed, the
                // panel is re-enabled and the connection is closed, all before the error box
                // appears.
                if (!SystemControl.Characterization.LoadCharacterizationFile(openFileDialog1.FileName))
                {
                    CloseProgressBar(result);
                    SystemControl.DisableFrontPanel(false);
                    sCal.AutobotCloseConnections();
                    MessageBox.Show(this, "Fail to read. You may have a corrupted file.", "Read Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    bool uploadSuccess = true;
                    if (uploadSuccess)
                        uploadSuccess = sCal.UploadCharFile(openFileDialog1.FileName) ;
                    
                    CloseProgressBar(result);

                    SystemControl.DisableFrontPanel(false);
                    sCal.AutobotCloseConnections();

                    if (!uploadSuccess)
                    {
                        MessageBox.Show(this, "Unable to load characterization file.", "Load Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }

        private void saveFileFunc_Click(object sender, EventArgs e)
        {
            try
            {
                // The on-screen keyboard is closed in the finally block, whether the save
                // succeeds, is cancelled or throws.
                this.DisplayOnScreenKeyboard();
                if (!System.IO.Directory.Exists(DataPath))
                {
                    System.IO.Directory.CreateDirectory(DataPath);
                }

                saveFileDialog1.InitialDirectory = DataPath;
                saveFileDialog1.FileName = "Characterization.acd";
                saveFileDialog1.Filter = "AutoCalCharacterization Files (*.acd)|*.acd";
                saveFileDialog1.FilterIndex = 1;
                saveFileDialog1.OverwritePrompt = true;

                if (saveFileDialog1.ShowDialog() != DialogResult.Cancel)
                {
                    bool retVal = true;
                    ISmartCal sCal = (ISmartCal)MTCalibrator.ACParams;
                    string connectionSuccess = string.Empty;
                    string port = string.Empty;

                    // When the connection fails, the download is skipped and the connection is not
                    // closed. A successful download still has to be confirmed on disk below.
                    if ( !sCal.InitAutobotCommunication( out  connectionSuccess, out port) )
                        retVal = false;

                    if (retVal)
                    {
                        retVal = sCal.DownloadCharFile() ;
                        sCal.AutobotCloseConnections();
                    }

                    // A failed download, or a missing or empty Selected.acd, gives the same
                    // "Unable to retrieve" warning.
                    if (retVal && CheckIfCharcFileExist())
                    {
                        if (!SystemControl.Characterization.WriteCharacterizationFile(saveFileDialog1.FileName))
                        {
                            MessageBox.Show(this, "System fails when save to file.", "Save Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, "Unable to retrieve characterization file.", "Save Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch( System.IO.IOException ex)
            {
                // Only IOException is caught and shown; any other exception leaves this method
                // after the keyboard is closed.
                MessageBox.Show(this,ex.Message,"",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
            finally
            {
                this.CloseOnScreenKeyboard();
            }
        }
        private bool CheckIfCharcFileExist()
        {
            bool retVal = true;
            // AutocalPath is joined directly to the file name, so that path has to end with a
            // separator.
            string fName = SystemControl.SystemPath.AutocalPath + "Selected.acd";

            // Returns true only if the file exists and its length is above zero.
            if (!System.IO.File.Exists(fName))
                retVal = false;

            if (retVal)
            {
             System.IO.FileInfo fInfo = new System.IO.FileInfo(fName);
             if (fInfo.Length == 0)
                retVal = false;
            }

            return retVal;
        }
    }
}
