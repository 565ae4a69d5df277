/*
 * Runs a menu for AutoCal characterization: toggles for auto sense and module orientation, a
 * command that starts a characterization run, and loading and saving of characterization files.
 * When events are subscribed, it takes the application's RF calibrator and syncs both toggles from
 * its ACParams. It then listens for three events from it. The progress event stores its status
 * code in errorMessage, and updateDialogs, run on the UI thread, turns that code into a message
 * box or a dialog change. The skipNoModuleMessage flag is shared by the begin handler and
 * updateDialogs, so the no-module prompt is not repeated once a run has started or Retry has been
 * taken.
 */
using System;
using System.Windows.Forms;
using SolriFen.TablesDialogsComponents.Dialogs;
using SolriFen.TablesDialogsComponents.KrakatoaDialogs;

namespace SolriFen.MenuComponents.KrakatoaMenus {

    /// <summary> 
    /// Summary description for UtilityAutoCalCharacterization.
    /// </summary>
    public class UtilityAutoCalCharacterizationMenuKrakatoa : BaseMenuControl  {
        /// <summary>
        /// Calibrator whose ACParams every handler reads and writes; it is assigned in
        /// SubscribeEvents(true) or through MTCalibrator.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.IRFCalibrator   calibrator;
        /// <summary>
        /// Last status code from the progress event, kept in a field because the MethodInvoker that
        /// runs updateDialogs cannot pass arguments.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.ACEnum                  errorMessage;

        private SubRMenuItem              beginCharacterizationFunc;
        private ToolStripSeparator        beginCharacterizationFuncSeparator;
        private GroupSeparator            characterizationSeparator;
        private SubRMenuItem              loadFileFunc;
        private ToolStripSeparator        loadFileFuncSeparator;
        private SubRMenuItem              saveFileFunc;
        private ToolStripSeparator        saveFileFuncSeparator;
        private OpenFileDialog            openFileDialog1;
        private SaveFileDialog            saveFileDialog1;
        private ToggleRMenuItem           autoSenseTO;
        private ToolStripSeparator        autoSenseTOSeparator;
        private ToggleRMenuItem           moduleOrientationTO;
        private ToolStripSeparator        moduleOrientationSeparator;

        /// <summary>
        /// Reference to AutoCalData.
        /// </summary>
        public AC_MiddleTierPublic.PostProcessing.IRFCalibrator MTCalibrator {
            get { return calibrator; }
            set { calibrator = value; }
        }
        /// <summary>
        /// Set false when a run is begun and true once a run has started or Retry was chosen; while
        /// true, updateDialogs shows no NO_AC_MODULES prompt.
        /// </summary>
        private bool skipNoModuleMessage = false;

        // Define the Container and dispose.
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// AutoCal characterization menu constructor.
        /// </summary>
        public UtilityAutoCalCharacterizationMenuKrakatoa() {
            InitializeComponent();

            // Replaces the designer's single-line label with one split over two lines.
            this.beginCharacterizationFunc.ParamLabel = "Begin" + Environment.NewLine + "Characterization";

            // Hides the auto sense, orientation and begin items with their separators; nothing in
            // this class shows them again, so only load and save are visible.
            autoSenseTO.Visible                = false;
            autoSenseTOSeparator.Visible       = false;
            moduleOrientationTO.Visible        = false;
            moduleOrientationSeparator.Visible = false;
            beginCharacterizationFunc.Visible        = false;
            beginCharacterizationFuncSeparator.Visible = false;
          }


        /// <summary>
        /// Subscribes to the middle tier events.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe) {
            // Base subscription runs first, before this menu touches the calibrator.
            base.SubscribeEvents(subscribe);
            // Subscribe to MTs event.
            if (subscribe) {
                // Re-reads the calibrator on each subscribe, then syncs the toggles before hooking
                // events, so the menu opens showing the current parameters.
                this.MTCalibrator = TrApp.RFCalibrator;
                updateModuleOrientation();
                updateAutoSense();

                // Auto sense cannot be changed while the active channel runs a power sweep.
                if (Channels.ActiveChannel.CurrentApplication.SweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.POWER_SWEEP) { 
                  autoSenseTO.Enabled              = false;
                } else{
                  autoSenseTO.Enabled              = true;
                }

                MTCalibrator.ACParams.useAutoSenseEvent += new EventHandler(ACParams_useAutoSenseEvent);
                MTCalibrator.ACParams.ACBoxBackwardsEvent += new EventHandler(ACParams_ACBoxBackwardsEvent);
                MTCalibrator.ACParams.PercentCompleteChangeEvent += new EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<AC_MiddleTierPublic.MTEnum.ACEnum,int>>(ACParams_PercentCompleteChangeEvent);                
            } else { 
                // Removing a newly built delegate works because delegate equality compares target
                // and method.
                MTCalibrator.ACParams.useAutoSenseEvent -= new EventHandler(ACParams_useAutoSenseEvent);
                MTCalibrator.ACParams.ACBoxBackwardsEvent -= new EventHandler(ACParams_ACBoxBackwardsEvent);
                MTCalibrator.ACParams.PercentCompleteChangeEvent -= new EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<AC_MiddleTierPublic.MTEnum.ACEnum,int>>(ACParams_PercentCompleteChangeEvent);
            
            }
        }

        #region User Interface methods.
        private void ACParams_ACBoxBackwardsEvent(object sender, EventArgs e) {
            updateModuleOrientation();
        }

        private void ACParams_useAutoSenseEvent(object sender, EventArgs e) {
            updateAutoSense();
        }

        private void ACParams_PercentCompleteChangeEvent(Object sender, AC_MiddleTierPublic.TwoParamEventArgs<AC_MiddleTierPublic.MTEnum.ACEnum, int> e) {
            // The status is stored before marshalling, because the event may arrive off the UI
            // thread and updateDialogs reads the field when the queued call runs.
            errorMessage = e.Arg1;
            if (InvokeRequired) {
                this.BeginInvoke(new MethodInvoker(this.updateDialogs)); 
            } else updateDialogs();
        }

        /// <summary>
        /// Backwards maps to Selection2 ("Right=P1; Left=P2"), normal to Selection1;
        /// moduleOrientationTO_Click applies the inverse mapping.
        /// </summary>
        private void updateModuleOrientation() {
            if (MTCalibrator.ACParams.ACBoxBackwards) {
                moduleOrientationTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            } else {
                moduleOrientationTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }            
        }

        /// <summary>
        /// Orientation stays editable only while auto sense is off; autoSenseTO_Click keeps the
        /// same rule when the user clicks.
        /// </summary>
        private void updateAutoSense() {
            if (MTCalibrator.ACParams.useAutoSense) {
                autoSenseTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                moduleOrientationTO.Enabled = false;
            } else {
                autoSenseTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                moduleOrientationTO.Enabled = true;
            }
        
        }

        private void updateDialogs() {
            // Stays None unless the NO_AC_MODULES prompt runs, since the other boxes offer only
            // OK; codes not listed fall through and show nothing.
            DialogResult rslt = DialogResult.None;
            string dialogName = "";            
            try {                
                switch (errorMessage) {
                    case AC_MiddleTierPublic.MTEnum.ACEnum.NO_AC_MODULES: { // Display Error Message
                            // When suppressed, rslt stays None, so no retry follows either.
                            if (!skipNoModuleMessage) {
                                rslt = MessageBox.Show(this,
                                    "AutoCal Module was not detected.\n\n"
                                    + "Please check serial cable and power connection.  Press <Retry> to continue\nor press <Cancel> to abort.",
                                    "AutoCal Module Not Detected", MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning);
                            }
                        } break;
                    case AC_MiddleTierPublic.MTEnum.ACEnum.NO_12_TERM:
                        rslt = MessageBox.Show(this, "Please apply 12 term cal before starting characterization", "No 12 Term Cal Applied", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        break;
                    case AC_MiddleTierPublic.MTEnum.ACEnum.USE_AUTOSENSE_NOT_ALLOWED:
                        rslt = MessageBox.Show(this, "AutoSense is not allowed for this module.", "Operation Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        break;
                case AC_MiddleTierPublic.MTEnum.ACEnum.NO_ERROR: {                        
                        // A clean start moves to the orientation dialog, with IsCalibration
                        // cleared as on the other characterization paths.
                        dialogName = "AutoCalModuleOrientDialog";
                        ((AutoCalModuleOrientationDlg)(TableDialogController.DialogControl.DialogCollection[dialogName])).IsCalibration = false;
                        TableDialogController.ChangeDialog(dialogName);
                    } break;

                    case AC_MiddleTierPublic.MTEnum.ACEnum.FREQ_RANGE_OUT_OF_MODULE_RANGE: {
                            MessageBox.Show(this, "Frequency range exceeded the module limits.", "Operation Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        } break;
                }
                // Check for Retry
                if (rslt == DialogResult.Retry) {
                    if (MTCalibrator.ACParams.StartCharacterization()) {
                        dialogName = "AutoCalAbortDialogKrakatoa";
                        ((AutoCalAbortDlgKrakatoa)(TableDialogController.DialogControl.DialogCollection[dialogName])).IsCalibration = false;
                        TableDialogController.ChangeDialog(dialogName);
                    }
                    skipNoModuleMessage = true;
                }
            } catch (Exception e) {
                // Failures such as a missing dialog name or a failed cast are logged, not
                // rethrown, so the event path keeps running.
                WriteErrorToEventLog(e.Message);
            }
        
        }        

        #endregion

        #region Menu Function Handlers
        /// <summary>
        /// Retrieves the Characterization File path. 
        /// </summary>
        private string DataPath {
            // Plain concatenation; for example, a DefaultData of "D:\Data" gives
            // "D:\Data\AutoCal".
            get { return SystemControl.SystemPath.DefaultData + "\\AutoCal"; }
        }
        
        /// <summary>
        /// Handles the click event of the LoadFileFunc.
        /// </summary>
        private void loadFileFunc_Click(object sender, EventArgs e) {
            // Ensures the AutoCal folder exists before the user browses for a file.
            if (!System.IO.Directory.Exists(DataPath)) {
                System.IO.Directory.CreateDirectory(DataPath);
            }
            this.openFileDialog1.Filter = "AutoCalCharacterization Files (*.acd)|*.acd|All Files|*.*";
            this.openFileDialog1.FilterIndex = 1;
            // Any result other than Cancel counts as confirmation; a false return from the loader
            // is shown as a read error.
            if (openFileDialog1.ShowDialog() != DialogResult.Cancel) {
                if (!SystemControl.Characterization.LoadCharacterizationFile(openFileDialog1.FileName)) {
                    MessageBox.Show(this, "Fail to read.  You may have a corrupted file.", "Read Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }

        }

        /// <summary>
        /// Handles the Click event of the beginCharacterizationFunc.
        /// </summary>
        private void beginCharacterizationFunc_Click(object sender, EventArgs e) {
            // An external or GPIB trigger prompts a switch to internal before starting. Choosing
            // No continues with the current trigger, and SendCommit is set only when the trigger
            // was changed.
            AC_MiddleTierPublic.MTEnum.TriggerMode triggerMode = SystemControl.Trigger.TriggerMode;
            string externalOrGPIB;
            DialogResult rslt;
            if (triggerMode == AC_MiddleTierPublic.MTEnum.TriggerMode.EXTERNAL_TRIGGER ||
                triggerMode == AC_MiddleTierPublic.MTEnum.TriggerMode.GPIB_TRIGGER) {

                externalOrGPIB = "External";
                if (triggerMode == AC_MiddleTierPublic.MTEnum.TriggerMode.GPIB_TRIGGER) {
                    externalOrGPIB = "GPIB";
                }

                rslt = MessageBox.Show("The current trigger mode is set to " + externalOrGPIB + " do you want to set it to Internal before continuing with the calibration?", "Change Trigger Mode before continuing?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (rslt == DialogResult.Yes) { 
                    SystemControl.Trigger.TriggerMode = AC_MiddleTierPublic.MTEnum.TriggerMode.INTERNAL_TRIGGER; 
                    this.SendCommit = true;
                }
                
            }

            // Cleared so that a NO_AC_MODULES report during this run prompts once.
            skipNoModuleMessage = false;
            string dialogName = "AutoCalAbortDialogKrakatoa";
            ((AutoCalAbortDlgKrakatoa)(TableDialogController.DialogControl.DialogCollection[dialogName])).IsCalibration = false;
            try { 
              // On success, switches to the abort dialog and suppresses further no-module prompts;
              // a failed start is only logged, with no message to the user.
              if (MTCalibrator.ACParams.StartCharacterization()) {                  
                  TableDialogController.ChangeDialog(dialogName);                
                  skipNoModuleMessage = true;
              }else{
                  WriteErrorToEventLog("System fails to initialize characterization");
              }
            }
            catch(Exception ex){
              WriteErrorToEventLog(ex.Message);              
            }
        }

        /// <summary>
        /// Handle the SaveFile button click event.
        /// </summary>
        private void saveFileFunc_Click(object sender, EventArgs e) {
            // The outer finally closes the on-screen keyboard even when an exception other than
            // IOException leaves the inner block.
            try {
                try {
                    DisplayOnScreenKeyboard();
                    if (!System.IO.Directory.Exists(DataPath)) {
                        System.IO.Directory.CreateDirectory(DataPath);
                    }
                    saveFileDialog1.InitialDirectory = DataPath;

                    // Proposes a default name in the AutoCal folder; OverwritePrompt asks before
                    // an existing file is replaced.
                    saveFileDialog1.FileName = "Characterization.acd";
                    saveFileDialog1.Filter = "AutoCalCharacterization Files (*.acd)|*.acd";
                    saveFileDialog1.FilterIndex = 1;
                    saveFileDialog1.OverwritePrompt = true;
                    if (saveFileDialog1.ShowDialog() != DialogResult.Cancel) {
                        // Writing needs an existing, non-empty Selected.acd; the check is made on
                        // that source file, not on the chosen target.
                        if (CheckIfCharcFileExist()) {
                            if (!SystemControl.Characterization.WriteCharacterizationFile(saveFileDialog1.FileName)) {
                                MessageBox.Show(this, "System fails when save to file.", "Save Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }
                        } else {
                            MessageBox.Show(this, "Characterization file does not exist.", "Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                } catch (System.IO.IOException ioe) {
                    MessageBox.Show(this, ioe.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            finally {
                CloseOnScreenKeyboard();
            }
        }
        /// <summary>
        /// Checks if autocal Characterization file exist.
        /// </summary>
        private bool CheckIfCharcFileExist() {
            // Returns false when Selected.acd is missing or has zero length, and true otherwise.
            // The path is built by plain concatenation, with no separator added after AutocalPath.
            bool retVal = true;
            // Check if charac. file exist and and it is not empty.
            string path = SystemControl.SystemPath.AutocalPath + "Selected.acd";
            if (!System.IO.File.Exists(path)) retVal = false;
            if (retVal) {
                System.IO.FileInfo fInfo = new System.IO.FileInfo(path);
                if (fInfo.Length == 0) retVal = false;
            }
            return retVal;       
        }
        /// <summary>
        /// Handles the click of the Autosense function.
        /// </summary>
        private void autoSenseTO_Click(object sender, EventArgs e) {
            try{
                // Reads the sender's ToggleValue; Selection1 ("On") turns auto sense on and locks
                // orientation, matching updateAutoSense.
                GUIEnum.ToggleSel selection = ((ToggleRMenuItem)sender).ToggleValue;
                if (selection == GUIEnum.ToggleSel.Selection1) {
                    MTCalibrator.ACParams.useAutoSense = true;
                    moduleOrientationTO.Enabled = false;
                } else {
                    MTCalibrator.ACParams.useAutoSense = false;
                    moduleOrientationTO.Enabled = true;
                }
            }
            catch (Exception ex){
              System.Console.WriteLine(ex.Message);
            }finally{
              // SendCommit is set even when the update threw; the exception only goes to the
              // console.
              this.SendCommit = true;        
            }
        }

        /// <summary>
        /// Handles the click of the Module Orientation Toggle.
        /// </summary>
        private void moduleOrientationTO_Click(object sender, EventArgs e) {
            try{
                // Selection1 ("Left=P1; Right=P2") means not backwards, the inverse of
                // updateModuleOrientation.
                GUIEnum.ToggleSel selection = ((ToggleRMenuItem)sender).ToggleValue;
                if (selection == GUIEnum.ToggleSel.Selection1) {                    
                    MTCalibrator.ACParams.ACBoxBackwards = false;                    
                } else {            
                    MTCalibrator.ACParams.ACBoxBackwards = true;                                
                }
            }
            catch (Exception ex){
              System.Console.WriteLine(ex.Message);
            }finally{
              // As with auto sense, the commit is flagged whether or not the parameter write
              // succeeded.
              this.SendCommit = true;        
            }
          
        }
        #endregion


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Releases designer components only on explicit disposal, then lets the base class
            // clean up.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the items. The AddRange order fixes the menu order: auto sense, orientation,
        /// begin, group separator, load, save. Both toggles default to Selection1 until
        /// SubscribeEvents syncs them from ACParams.
        /// </summary>
        private void InitializeComponent() {
            this.beginCharacterizationFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.beginCharacterizationFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.loadFileFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.characterizationSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.loadFileFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.saveFileFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.saveFileFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.autoSenseTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.autoSenseTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.moduleOrientationTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.moduleOrientationSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "AutoCal Charac.";
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.autoSenseTO,
            this.autoSenseTOSeparator,
            this.moduleOrientationTO,
            this.moduleOrientationSeparator,
            this.beginCharacterizationFunc,
            this.beginCharacterizationFuncSeparator,
            this.characterizationSeparator,
            this.loadFileFunc,
            this.loadFileFuncSeparator,
            this.saveFileFunc,
            this.saveFileFuncSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(186, 343);
            // 
            // beginCharacterizationFunc
            // 
            this.beginCharacterizationFunc.ActiveItem = false;
            this.beginCharacterizationFunc.AutoSize = false;
            this.beginCharacterizationFunc.HasAssociatedTable = false;
            this.beginCharacterizationFunc.Name = "beginCharacterizationFunc";
            this.beginCharacterizationFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.beginCharacterizationFunc.ParamLabel = "Begin Characterization";
            this.beginCharacterizationFunc.RadioGroupName = null;
            this.beginCharacterizationFunc.RadioSelected = false;
            this.beginCharacterizationFunc.Rollover = false;
            this.beginCharacterizationFunc.ShowChecked = false;
            this.beginCharacterizationFunc.ShowHasSubMenu = false;
            this.beginCharacterizationFunc.Size = new System.Drawing.Size(198, 58);
            this.beginCharacterizationFunc.SubMenuName = null;
            this.beginCharacterizationFunc.TableName = null;
            this.beginCharacterizationFunc.Text = "Begin Characterization";
            this.beginCharacterizationFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.beginCharacterizationFunc.Click += new System.EventHandler(this.beginCharacterizationFunc_Click);
            // 
            // beginCharacterizationFuncSeparator
            // 
            this.beginCharacterizationFuncSeparator.Name = "beginCharacterizationFuncSeparator";
            this.beginCharacterizationFuncSeparator.Size = new System.Drawing.Size(184, 6);
            // 
            // loadFileFunc
            // 
            this.loadFileFunc.ActiveItem = false;
            this.loadFileFunc.AutoSize = false;
            this.loadFileFunc.HasAssociatedTable = false;
            this.loadFileFunc.Name = "loadFileFunc";
            this.loadFileFunc.NeedRedraw = true;
            this.loadFileFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.loadFileFunc.ParamLabel = "Load Charac. File";
            this.loadFileFunc.RadioGroupName = null;
            this.loadFileFunc.RadioSelected = false;
            this.loadFileFunc.Rollover = false;
            this.loadFileFunc.ShowChecked = false;
            this.loadFileFunc.ShowHasSubMenu = false;
            this.loadFileFunc.Size = new System.Drawing.Size(198, 58);
            this.loadFileFunc.SubMenuName = null;
            this.loadFileFunc.TableName = null;
            this.loadFileFunc.Text = "Load Charac. File";
            this.loadFileFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.loadFileFunc.Click += new System.EventHandler(this.loadFileFunc_Click);
            // 
            // characterizationSeparator
            // 
            this.characterizationSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.characterizationSeparator.Name = "characterizationSeparator";
            this.characterizationSeparator.Size = new System.Drawing.Size(184, 6);
            // 
            // loadFileFuncSeparator
            // 
            this.loadFileFuncSeparator.Name = "loadFileFuncSeparator";
            this.loadFileFuncSeparator.Size = new System.Drawing.Size(184, 6);
            // 
            // saveFileFunc
            // 
            this.saveFileFunc.ActiveItem = false;
            this.saveFileFunc.AutoSize = false;
            this.saveFileFunc.HasAssociatedTable = false;
            this.saveFileFunc.Name = "saveFileFunc";
            this.saveFileFunc.NeedRedraw = true;
            this.saveFileFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.saveFileFunc.ParamLabel = "Save Charac. File";
            this.saveFileFunc.RadioGroupName = null;
            this.saveFileFunc.RadioSelected = false;
            this.saveFileFunc.Rollover = false;
            this.saveFileFunc.ShowChecked = false;
            this.saveFileFunc.ShowHasSubMenu = false;
            this.saveFileFunc.Size = new System.Drawing.Size(198, 58);
            this.saveFileFunc.SubMenuName = null;
            this.saveFileFunc.TableName = null;
            this.saveFileFunc.Text = "Save Charac. File";
            this.saveFileFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.saveFileFunc.Click += new System.EventHandler(this.saveFileFunc_Click);
            // 
            // saveFileFuncSeparator
            // 
            this.saveFileFuncSeparator.Name = "saveFileFuncSeparator";
            this.saveFileFuncSeparator.Size = new System.Drawing.Size(184, 6);
            // 
            // autoSenseTO
            // 
            this.autoSenseTO.ActiveItem = false;
            this.autoSenseTO.AutoSize = false;
            this.autoSenseTO.HasAssociatedTable = false;
            this.autoSenseTO.Name = "autoSenseTO";
            this.autoSenseTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.autoSenseTO.ParamLabel = "Auto Sense";
            this.autoSenseTO.RadioGroupName = null;
            this.autoSenseTO.RadioSelected = false;
            this.autoSenseTO.Rollover = false;
            this.autoSenseTO.ShowChecked = false;
            this.autoSenseTO.ShowHasSubMenu = false;
            this.autoSenseTO.Size = new System.Drawing.Size(198, 58);
            this.autoSenseTO.SubMenuName = null;
            this.autoSenseTO.TableName = null;
            this.autoSenseTO.Text = "Auto Sense";
            this.autoSenseTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.autoSenseTO.ToggleSel1 = "On";
            this.autoSenseTO.ToggleSel2 = "Off";
            this.autoSenseTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.autoSenseTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.autoSenseTO.Click += new System.EventHandler(this.autoSenseTO_Click);
            // 
            // autoSenseTOSeparator
            // 
            this.autoSenseTOSeparator.Name = "autoSenseTOSeparator";
            this.autoSenseTOSeparator.Size = new System.Drawing.Size(184, 6);
            // 
            // moduleOrientationTO
            // 
            this.moduleOrientationTO.ActiveItem = false;
            this.moduleOrientationTO.AutoSize = false;
            this.moduleOrientationTO.HasAssociatedTable = false;
            this.moduleOrientationTO.Name = "moduleOrientationTO";
            this.moduleOrientationTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.moduleOrientationTO.ParamLabel = "Module Orientation";
            this.moduleOrientationTO.RadioGroupName = null;
            this.moduleOrientationTO.RadioSelected = false;
            this.moduleOrientationTO.Rollover = false;
            this.moduleOrientationTO.ShowChecked = false;
            this.moduleOrientationTO.ShowHasSubMenu = false;
            this.moduleOrientationTO.Size = new System.Drawing.Size(198, 58);
            this.moduleOrientationTO.SubMenuName = null;
            this.moduleOrientationTO.TableName = null;
            this.moduleOrientationTO.Text = "Module Orientation";
            this.moduleOrientationTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.moduleOrientationTO.ToggleSel1 = "Left=P1; Right=P2";
            this.moduleOrientationTO.ToggleSel2 = "Right=P1; Left=P2";
            this.moduleOrientationTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.moduleOrientationTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.moduleOrientationTO.Click += new System.EventHandler(this.moduleOrientationTO_Click);
            // 
            // moduleOrientationSeparator
            // 
            this.moduleOrientationSeparator.Name = "moduleOrientationSeparator";
            this.moduleOrientationSeparator.Size = new System.Drawing.Size(184, 6);
            // 
            // UtilityAutoCalCharacterizationMenuKrakatoa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "UtilityAutoCalCharacterizationMenuKrakatoa";
            this.Title = "AutoCal Charac.";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        
    }
}
