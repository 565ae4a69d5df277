/*
 * Provides a menu panel for characterizing an AutoCal module and for loading and saving
 * characterization files. On subscribe it takes the application's RF calibrator, sets the Auto
 * Sense and Module Orientation toggles from the calibrator's parameters, and listens to three
 * calibrator events; on unsubscribe it removes those listeners. Each progress event stores its
 * status code in errorMessage, and updateDialogs then runs on the UI thread to show a message box
 * or switch dialogs for that code. Both the Begin button and a Retry answer call
 * StartCharacterization and open the abort dialog when it succeeds. The skipNoModuleMessage flag
 * decides whether a no-module event prompts the user.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using SolriFen.TablesDialogsComponents.Dialogs;
using SolriFen.TablesDialogsComponents.VectorStarDialogs;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;


namespace SolriFen.MenuComponents.VectorStarMenus
{
    /// <summary>
    /// Menu for the AutoCal module characterization.
    /// </summary>
    public class UtilityAutoCalCharacterizationMenuVectorStar : BaseMenuControl
    {
        /// <summary>
        /// Assigned from TrApp.RFCalibrator on every subscribe; handlers reading
        /// MTCalibrator.ACParams rely on that assignment having happened first.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.IRFCalibrator calibrator;
        /// <summary>
        /// Last status code from PercentCompleteChangeEvent; it is written on the event's thread
        /// and read by updateDialogs on the UI thread.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.ACEnum errorMessage;
    
        private SubRMenuItem beginCharacterizationFunc;
        private System.Windows.Forms.ToolStripSeparator beginCharacterizationFuncSeparator;

        private SolriFen.MenuComponents.GroupSeparator characterizationSeparator;
        
        private SubRMenuItem loadFileFunc;
        private System.Windows.Forms.ToolStripSeparator loadFileFuncSeparator;
        private SubRMenuItem saveFileFunc;
        private System.Windows.Forms.ToolStripSeparator saveFileFuncSeparator;

        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;

        private ToggleRMenuItem autoSenseTO;
        private System.Windows.Forms.ToolStripSeparator autoSenseTOSeparator;

        private ToggleRMenuItem moduleOrientationTO;
        private System.Windows.Forms.ToolStripSeparator moduleOrientationSeparator;
        
        public AC_MiddleTierPublic.PostProcessing.IRFCalibrator MTCalibrator
        {
            get { return calibrator; }
            set { calibrator = value; }
        }

        /// <summary>
        /// Cleared when Begin is clicked, and set after Begin starts successfully or after any
        /// Retry; while true, NO_MODULE_FOUND shows no prompt, so dlgResult stays None and no retry
        /// follows.
        /// </summary>
        private bool skipNoModuleMessage = false;

        private System.ComponentModel.IContainer components = null;

        public UtilityAutoCalCharacterizationMenuVectorStar()
        {
            InitializeComponent();
            // Replaces the single-line label set by InitializeComponent with a two-line one, so it
            // must run after that call.
            beginCharacterizationFunc.ParamLabel = "Begin" + Environment.NewLine + "Characterization";

            // On IsVesuvius only Load and Save remain visible; the toggles, Begin, and their
            // separators are hidden along with the group separator.
            if (IsVesuvius)
            {
                autoSenseTO.Visible = false;
                autoSenseTOSeparator.Visible = false;
                moduleOrientationTO.Visible = false;
                moduleOrientationSeparator.Visible = false;
                beginCharacterizationFunc.Visible = false;
                beginCharacterizationFuncSeparator.Visible = false;
                characterizationSeparator.Visible = false;
            }
        }


        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                // The reference is refreshed before the toggles are synced, so they show the
                // current calibrator's parameters.
                MTCalibrator = this.TrApp.RFCalibrator;

                updateModuleOrientation();
                updateAutoSense();
                // A Fixed sweep disables the Auto Sense toggle; any other sweep type enables it
                // again.
                if (Channels.ActiveChannel.CurrentApplication.SweepType == SweepTypeEnum.Fixed)
                    autoSenseTO.Enabled = false;
                else
                    autoSenseTO.Enabled = true;

                // Each handler is added once per subscribe; the matching removal below uses new
                // delegate instances, which still match because delegate equality compares target
                // and method.
                MTCalibrator.ACParams.useAutoSenseEvent += new EventHandler(ACParams_useAutoSenseEvent);
                MTCalibrator.ACParams.ACBoxBackwardsEvent += new EventHandler(ACParams_ACBoxBackwardsEvent);
                MTCalibrator.ACParams.PercentCompleteChangeEvent += new EventHandler<TwoParamEventArgs<AC_MiddleTierPublic.MTEnum.ACEnum, int>>(ACParams_PercentCompleteChangeEvent);
            }
            else
            {
                // Removal goes through the calibrator stored at the last subscribe, not a freshly
                // fetched one.
                MTCalibrator.ACParams.useAutoSenseEvent -= new EventHandler(ACParams_useAutoSenseEvent);
                MTCalibrator.ACParams.ACBoxBackwardsEvent -= new EventHandler(ACParams_ACBoxBackwardsEvent);
                MTCalibrator.ACParams.PercentCompleteChangeEvent -= new EventHandler<TwoParamEventArgs<AC_MiddleTierPublic.MTEnum.ACEnum, int>>(ACParams_PercentCompleteChangeEvent);
            }
        }

        private void ACParams_ACBoxBackwardsEvent(object sender, EventArgs e)
        {
            this.updateModuleOrientation();
        }

        private void ACParams_useAutoSenseEvent(object sender, EventArgs e)
        {
            this.updateAutoSense();
        }

        private void ACParams_PercentCompleteChangeEvent(object sender, TwoParamEventArgs<AC_MiddleTierPublic.MTEnum.ACEnum, int> e)
        {
            // The code is stored before marshalling because updateDialogs takes no arguments and
            // reads the field.
            errorMessage = e.Arg1;

            // The event may arrive off the UI thread; Invoke is synchronous, so the raising thread
            // waits until updateDialogs and any modal message box it opens have finished.
            if (InvokeRequired)
            {
                this.Invoke(new MethodInvoker(updateDialogs));
            }
            else
                updateDialogs();

        }

        private void updateModuleOrientation()
        {
            // Backwards maps to Selection2 ("Right=P1; Left=P2"); otherwise Selection1 ("Left=P1;
            // Right=P2").
            if (MTCalibrator.ACParams.ACBoxBackwards)
                moduleOrientationTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            else
                moduleOrientationTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
        }

        private void updateAutoSense()
        {
            // The orientation toggle is enabled only while auto sense is off, the same rule
            // autoSenseTO_Click applies when the user changes it.
            if (MTCalibrator.ACParams.useAutoSense)
            {
                autoSenseTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                moduleOrientationTO.Enabled = false;
            }
            else
            {
                autoSenseTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                moduleOrientationTO.Enabled = true;
            }
        }

        private void updateDialogs()
        {
            DialogResult dlgResult = DialogResult.None;
            String dialogName = "";

            try
            {
                // Codes not listed here do nothing, and dlgResult stays None.
                switch (errorMessage)
                {
                    // When skipNoModuleMessage is true, this case shows nothing and leaves
                    // dlgResult as None.
                    case ACEnum.NO_MODULE_FOUND:
                        if (!skipNoModuleMessage)
                        {
                            dlgResult = MessageBox.Show(this, "AutoCal Module was not detected.\n\nPlease check serial cable and power connection.  Press <Retry> to continue\nor press <Cancel> to abort.",
                            "AutoCal Module Not Detected", MessageBoxButtons.RetryCancel,
                            MessageBoxIcon.Exclamation);
                        }
                        break;
                    case ACEnum.NO_12_TERM:
                        dlgResult = MessageBox.Show(this, "Please apply 12 term cal before starting characterization",
                            "No 12 Term Cal Applied", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        break;
                    case ACEnum.AUTOSENSING_NOT_ALLOWED:
                        dlgResult = MessageBox.Show(this, "AutoSense is not allowed for this module.",
                            "Operation Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        break;
                    // Opens the orientation dialog in characterization mode; if the collection
                    // entry is not an AutoCalModuleOrientationDlg, the cast throws and the catch
                    // below logs it.
                    case ACEnum.MODULE_NOT_DETECTED:
                        dialogName = "AutoCalModuleOrientDialog";
                        ((AutoCalModuleOrientationDlg)TableDialogController.DialogControl.DialogCollection[dialogName]).IsCalibration = false;
                        TableDialogController.ChangeDialog(dialogName);
                        break;
                    // The result is discarded, so this warning never leads to a retry.
                    case ACEnum.FREQUENCY_EXCEED_MODULE_RANGE:
                        MessageBox.Show(this, "Frequency range exceeded the module limits.",
                            "Operation Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                }

                // Only the NO_MODULE_FOUND prompt offers Retry, so only that case can reach here.
                // The abort dialog opens only if the restart returns true, but the flag is set
                // either way, so later no-module events stay silent.
                if (dlgResult == DialogResult.Retry)
                {
                    if (MTCalibrator.ACParams.StartCharacterization())
                    {
                        dialogName = "AutoCalAbortDialogVectorStar";
                        ((AutoCalAbortDlgVectorStar)TableDialogController.DialogControl.DialogCollection[dialogName]).IsCalibration = false;
                        TableDialogController.ChangeDialog(dialogName);
                    }
                    skipNoModuleMessage = true;
                }
            }
            catch (Exception ex)
            {
                // Any failure while showing dialogs or restarting is logged and not rethrown to
                // the event source.
                this.WriteErrorToEventLog(ex.Message);
            }
            
        }


        private string DataPath
        {
            // For example, a DefaultData of D:\Data gives D:\Data\AutoCal.
            get { return this.SystemControl.SystemPath.DefaultData + "\\AutoCal"; }
        }

        private void loadFileFunc_Click(object sender, EventArgs e)
        {
            // set up the folder path for open and save dialog
            if (!Directory.Exists(this.DataPath))
                Directory.CreateDirectory(this.DataPath);

            openFileDialog1.Filter = "AutoCalCharacterization Files (*.acd)|*.acd|All Files|*.*";
            openFileDialog1.FilterIndex = 1;

            // Any result other than Cancel counts as a chosen file; a false return from
            // LoadCharacterizationFile shows the read error, and exceptions are not caught here.
            if (openFileDialog1.ShowDialog() != DialogResult.Cancel)
            {
                if (!SystemControl.Characterization.LoadCharacterizationFile(openFileDialog1.FileName))
                {
                    MessageBox.Show(this, "Fail to read.  You may have a corrupted file.", "Read Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }

        private void beginCharacterizationFunc_Click(object sender, EventArgs e)
        {
            TriggerMode triggerMode = this.SystemControl.Trigger.TriggerMode;
            
            // Only External and GPIB triggering prompt the user; answering Yes switches to
            // CONTINUOUS and requests a commit, and answering No leaves the trigger as it is. In
            // both cases characterization continues.
            if ((triggerMode == TriggerMode.EXTERNAL) || (triggerMode == TriggerMode.GPIB))
            {
                String mode = null;

                if (triggerMode == TriggerMode.EXTERNAL)
                    mode = "External";
                else
                    mode = "GPIB";


                DialogResult dlg = MessageBox.Show("The current trigger mode is set to " + mode + " do you want to set it to Internal before continuing with the calibration?",
                    "Change Trigger Mode before continuing?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (dlg == DialogResult.Yes)
                {
                    this.SystemControl.Trigger.TriggerMode = TriggerMode.CONTINUOUS;
                    this.SendCommit = true;

                }
            }

            // Cleared before starting, so a no-module event caused by this attempt shows its
            // prompt.
            skipNoModuleMessage = false;
            String dialogName = "AutoCalAbortDialogVectorStar";
            ((AutoCalAbortDlgVectorStar)TableDialogController.DialogControl.DialogCollection[dialogName]).IsCalibration = false;

            try
            {
                // On true the abort dialog is shown and later no-module prompts are suppressed; on
                // false the failure is only logged, and no dialog appears.
                if (MTCalibrator.ACParams.StartCharacterization())
                {
                    TableDialogController.ChangeDialog(dialogName);
                    skipNoModuleMessage = true;
                }
                else
                {
                    WriteErrorToEventLog("System fails to initialize characterization");
                }
            }
            catch (Exception ex)
            {
                this.WriteErrorToEventLog(ex.Message);
            }
        }

        private void saveFileFunc_Click(object sender, EventArgs e)
        {
            try
            {
                // The on-screen keyboard is shown for typing the file name, and the finally block
                // closes it on every path.
                DisplayOnScreenKeyboard();

                // set up the folder path for open and save dialog
                if (!Directory.Exists(this.DataPath))
                    Directory.CreateDirectory(this.DataPath);

                saveFileDialog1.InitialDirectory = this.DataPath;
                saveFileDialog1.FileName = "Characterization.acd";
                saveFileDialog1.Filter = "AutoCalCharacterization Files (*.acd)|*.acd";
                saveFileDialog1.FilterIndex = 1;
                // The default name is Characterization.acd in DataPath; choosing an existing file
                // asks for confirmation before overwriting.
                saveFileDialog1.OverwritePrompt = true;

                if (saveFileDialog1.ShowDialog() != DialogResult.Cancel)
                {
                    // Saving goes ahead only if Selected.acd exists and is not empty; this is
                    // checked after the user has already picked a name.
                    if (CheckIfCharcFileExist())
                    {
                        if (!SystemControl.Characterization.WriteCharacterizationFile(saveFileDialog1.FileName))
                        {
                            MessageBox.Show(this, "System fails when save to file.",
                                "Save Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, "Characterization file does not exist.",
                            "Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                         
                }
            }
            catch (IOException ioex)
            {
                MessageBox.Show(this, ioex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            finally
            {
                this.CloseOnScreenKeyboard();
            }
        }

        /// <summary>
        /// Check if Selected.acd in the AutoCal path exists and is not zero bytes;
        /// </summary>
        /// <returns></returns>
        private Boolean CheckIfCharcFileExist()
        {
            Boolean charFileExists = true;
            // AutocalPath is used as a prefix with no separator added, so the result depends on it
            // already ending in one.
            String selectedCharFilePath = this.SystemControl.SystemPath.AutocalPath + "Selected.acd";
            
            if (!File.Exists(selectedCharFilePath))
                charFileExists = false;

            if (charFileExists)
            {
                FileInfo file = new FileInfo(selectedCharFilePath);
                // A zero-length file counts as missing, so a file that exists but is empty still
                // blocks saving.
                if (file.Length == 0)
                    charFileExists = false;
            }

            return charFileExists;
        }

        private void autoSenseTO_Click(object sender, EventArgs e)
        {
            try
            {
                // Reads the sender's ToggleValue as the new state, so the toggle must already show
                // its changed value when Click fires.
                GUIEnum.ToggleSel state = ((ToggleRMenuItem)sender).ToggleValue;

                // Selection1 means On: auto sense is enabled and manual orientation is locked,
                // matching updateAutoSense.
                if (state == GUIEnum.ToggleSel.Selection1)
                {
                    MTCalibrator.ACParams.useAutoSense = true;
                    moduleOrientationTO.Enabled = false;
                }
                else
                {
                    MTCalibrator.ACParams.useAutoSense = false;
                    moduleOrientationTO.Enabled = true;
                }

            }
            catch (Exception ex)
            {
                // Failures are only written to the console, and the toggle keeps whatever value it
                // displays.
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // A commit is requested even when setting the parameter failed.
                this.SendCommit = true;
            }

        }

        private void moduleOrientationTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel state = ((ToggleRMenuItem)sender).ToggleValue;

                // Selection1 ("Left=P1; Right=P2") means not backwards, the reverse of the mapping
                // used by updateModuleOrientation.
                if (state == GUIEnum.ToggleSel.Selection1)
                    MTCalibrator.ACParams.ACBoxBackwards = false;
                else
                    MTCalibrator.ACParams.ACBoxBackwards = true;

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // As with Auto Sense, a commit is requested whether or not the assignment
                // succeeded.
                this.SendCommit = true;
            }
        }


        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal always runs, whether or not components was created.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.beginCharacterizationFunc = new SubRMenuItem();
            this.beginCharacterizationFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            
            this.loadFileFunc = new SubRMenuItem();
            this.characterizationSeparator = new GroupSeparator();
            this.loadFileFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.saveFileFunc = new SubRMenuItem();
            this.saveFileFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.autoSenseTO = new ToggleRMenuItem();
            this.autoSenseTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.moduleOrientationTO = new ToggleRMenuItem();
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
            this.autoSenseTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.autoSenseTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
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
            this.moduleOrientationTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.moduleOrientationTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.moduleOrientationTO.Click += new System.EventHandler(this.moduleOrientationTO_Click);
            // 
            // moduleOrientationSeparator
            // 
            this.moduleOrientationSeparator.Name = "moduleOrientationSeparator";
            this.moduleOrientationSeparator.Size = new System.Drawing.Size(184, 6);
            // 
            // UtilityAutoCalCharacterizationMenuVectorStar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "UtilityAutoCalCharacterizationMenuVectorStar";
            this.Title = "AutoCal Charac.";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
