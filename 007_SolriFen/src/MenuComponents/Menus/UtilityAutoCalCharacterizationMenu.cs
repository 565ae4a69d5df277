/*
 * Drives the AutoCal characterization menu. It copies the calibrator's auto-sense and
 * module-orientation settings into two toggles and writes toggle clicks back to the calibrator. It
 * also starts characterization and loads or saves characterization files. SubscribeEvents(true)
 * must run before any handler, because it fetches the calibrator from TrApp and hooks three
 * calibrator events; SubscribeEvents(false) unhooks them from that same instance. Progress events
 * are checked with InvokeRequired, so the status code is stored in errorMessage and updateDialogs
 * runs on the UI thread to show the matching message or dialog. The skipNoModuleMessage flag links
 * updateDialogs and the begin handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolriFen.TablesDialogsComponents.Tables;
using GUIEnum = SolriFen.GUIEnum;
using SolriFen.TablesDialogsComponents.Dialogs;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;
using System.IO;
using System.ComponentModel;

namespace SolriFen.MenuComponents.Menus
{
    public class UtilityAutoCalCharacterizationMenu : BaseMenuControl
    {
        /// <summary>
        /// Calibrator whose ACParams back every toggle and start call here. It is null until
        /// SubscribeEvents(true) assigns it from TrApp, so every use below assumes that call has
        /// run.
        /// </summary>
        IRFCalibrator calibrator = null;
        /// <summary>
        /// Last status code taken from PercentCompleteChangeEvent; it is written on the event's
        /// thread and read by updateDialogs once that runs on the UI thread.
        /// </summary>
        ACEnum errorMessage;
        public IRFCalibrator MTCalibrator
        {
            get
            {
                return calibrator;
            }
            set
            {
                calibrator = value;
            }
        } 

        public UtilityAutoCalCharacterizationMenu()
        {
            InitializeComponent();
            // Replaces the one-line designer label with one split over two lines.
            beginCharacterizationFunc.ParamLabel = "Begin" + System.Environment.NewLine + "Characterization";
            // Hides the auto-sense and orientation toggles, the begin item and the group
            // separator, with their separators, so only the load and save items stay visible; the
            // handlers below still keep the hidden toggles in step with the calibrator.
            autoSenseTO.Visible = false;
            autoSenseTOSeparator.Visible = false;
            moduleOrientationTO.Visible = false;
            moduleOrientationSeparator.Visible = false;
            beginCharacterizationFunc.Visible = false;
            beginCharacterizationFuncSeparator.Visible = false;
            characterizationSeparator.Visible = false;
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                // The calibrator is fetched again on each subscribe, and both toggles are
                // refreshed from its ACParams before any event can arrive.
                MTCalibrator = this.TrApp.RFCalibrator;
                updateModuleOrientation();
                updateAutoSense();

                // Auto-sense is locked for STIQ sweeps; every other sweep type leaves it
                // clickable.
                if (Channels.ActiveChannel.CurrentApplication.SweepType == SweepTypeEnum.STIQ)
                {
                    autoSenseTO.Enabled = false;
                }
                else
                {
                    autoSenseTO.Enabled = true;
                }

                // These handlers keep the toggles in step when ACParams change outside this menu,
                // and report progress status codes.
                MTCalibrator.ACParams.useAutoSenseEvent += new EventHandler(ACParams_useAutoSenseEvent);
                MTCalibrator.ACParams.ACBoxBackwardsEvent += new EventHandler(ACParams_ACBoxBackwardsEvent);
                MTCalibrator.ACParams.PercentCompleteChangeEvent += new EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<AC_MiddleTierPublic.MTEnum.ACEnum, int>>(ACParams_PercentCompleteChangeEvent);
            }
            else
            {
                // A new delegate over the same instance method compares equal to the one added, so
                // -= removes the earlier subscription.
                MTCalibrator.ACParams.useAutoSenseEvent -= new EventHandler(ACParams_useAutoSenseEvent);
                MTCalibrator.ACParams.ACBoxBackwardsEvent -= new EventHandler(ACParams_ACBoxBackwardsEvent);
                MTCalibrator.ACParams.PercentCompleteChangeEvent -= new EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<AC_MiddleTierPublic.MTEnum.ACEnum, int>>(ACParams_PercentCompleteChangeEvent);
            }
        }

        private void ACParams_ACBoxBackwardsEvent(object sender, EventArgs e)
        {
            updateModuleOrientation();
        }

        private void ACParams_useAutoSenseEvent(object sender, EventArgs e)
        {
            updateAutoSense();
        }

        void ACParams_PercentCompleteChangeEvent(object sender, AC_MiddleTierPublic.TwoParamEventArgs<AC_MiddleTierPublic.MTEnum.ACEnum, int> e)
        {
            errorMessage = e.Arg1;
            // BeginInvoke queues updateDialogs on the UI thread without blocking the raising
            // thread; when already on the UI thread it runs directly.
            if (this.InvokeRequired)
                this.BeginInvoke((MethodInvoker)this.updateDialogs);
            else
                updateDialogs();
        }

        private void updateModuleOrientation()
        {
            // Backwards maps to Selection2 (Right=P1; Left=P2), otherwise Selection1 (Left=P1;
            // Right=P2).
            if (MTCalibrator.ACParams.ACBoxBackwards)
            {
                moduleOrientationTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            }
            else
            {
                moduleOrientationTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
        }

        private void updateAutoSense()
        {
            // Auto-sense on shows Selection1 and disables the orientation toggle; off shows
            // Selection2 and enables it again.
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

        //Update Dialogs
        private void updateDialogs()
        {
            // rval stays None unless the missing-module box is shown, so only a Retry chosen there
            // reaches the restart below.
            DialogResult rval = DialogResult.None;
            String dialogName = "";
            try
            {
                switch (errorMessage)
                {
                    case ACEnum.NO_MODULE:
                        // While skipNoModuleMessage is true, NO_MODULE codes are ignored until the
                        // begin handler clears the flag.
                        if (!skipNoModuleMessage)
                            rval = MessageBox.Show(this, "AutoCal Module was not detected.\n\nPlease check serial cable and power connection.  Press <Retry> to continue\nor press <Cancel> to abort.", "AutoCal Module Not Detected", MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning);
                        break;
                    case ACEnum.NO_12TERM_CAL:
                        rval = MessageBox.Show(this, "Please apply 12 term cal before starting characterization", "No 12 Term Cal Applied", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case ACEnum.NOT_ALLOWED:
                        rval = MessageBox.Show(this, "AutoSense is not allowed for this module.", "Operation Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    // This code opens the orientation dialog in characterization mode
                    // (IsCalibration false) instead of a message box.
                    case ACEnum.SET_MODULE_ORIENTATION:
                        dialogName = "AutoCalModuleOrientDialog";
                        ((AutoCalModuleOrientationDlg)TableDialogController.DialogControl.DialogCollection[dialogName]).IsCalibration = false;
                        TableDialogController.ChangeDialog(dialogName);
                        break;
                    case ACEnum.FREQ_RANGE_OVERFLOW:
                        MessageBox.Show(this, "Frequency range exceeded the module limits.", "Operation Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                }
                // Retry restarts characterization and, on success, opens the abort dialog in
                // characterization mode. The flag is set whether or not the restart worked, so a
                // later NO_MODULE shows nothing.
                if (rval == DialogResult.Retry)
                {
                    if (MTCalibrator.ACParams.StartCharacterization())
                    {
                        dialogName = "AutoCalAbortDialog";
                        ((AutoCalAbortDlg)TableDialogController.DialogControl.DialogCollection[dialogName]).IsCalibration = false;
                        TableDialogController.ChangeDialog(dialogName);
                    }
                    skipNoModuleMessage = true;
                }
            }
            catch (Exception e)
            {
                // Exceptions from the message boxes, casts or the start call are written to the
                // event log instead of leaving this UI-thread callback.
                WriteErrorToEventLog(e.Message);
            }
        }


        /// <summary>
        /// Folder for characterization files, made of DefaultData with \AutoCal appended; for
        /// example, Data becomes Data\AutoCal.
        /// </summary>
        private String DataPath
        {
            get { 
                return (SystemControl.SystemPath.DefaultData + "\\AutoCal"); 
            }
        }
        
        private void loadFileFunc_Click(object sender, EventArgs e)
        {
            // The folder is created on demand, so it exists before the dialog opens.
            if (!Directory.Exists(DataPath))
            {
                Directory.CreateDirectory(DataPath);
            }
            openFileDialog1.Filter = "AutoCalCharacterization Files (*.acd)|*.acd|All Files|*.*";
            // FilterIndex is 1-based, so 1 selects the .acd filter.
            openFileDialog1.FilterIndex = 1;
            if (openFileDialog1.ShowDialog() != DialogResult.Cancel)
            {
                // A false return from the loader is reported as a possibly corrupt file; a
                // cancelled dialog does nothing.
                if (!SystemControl.Characterization.LoadCharacterizationFile(openFileDialog1.FileName))
                {
                    MessageBox.Show(this, "Fail to read.  You may have a corrupted file.", "Read Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void beginCharacterizationFunc_Click(object sender, EventArgs e)
        {
            TriggerMode tMode = SystemControl.Trigger.TriggerMode;
            // In External or GPIB trigger mode the user is asked first. Yes switches to Internal
            // and sets SendCommit; No keeps the mode, and characterization still starts.
            if (tMode == TriggerMode.EXTERNAL || tMode == TriggerMode.GPIB)
            {
                string modeText;
                modeText = "External";
                if (tMode == TriggerMode.GPIB) modeText = "GPIB";
                DialogResult r = MessageBox.Show("The current trigger mode is set to "+modeText+" do you want to set it to Internal before continuing with the calibration?", "Change Trigger Mode before continuing?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (r == DialogResult.Yes)
                {
                    SystemControl.Trigger.TriggerMode = TriggerMode.INTERNAL;
                    SendCommit = true;
                }
            }
                

            // The flag is cleared before starting, so a NO_MODULE code raised by this start shows
            // its prompt.
            skipNoModuleMessage = false;
            // The abort dialog is set to characterization mode before the start call, so it is
            // ready if StartCharacterization succeeds.
            String dialogName = "AutoCalAbortDialog";
            ((AutoCalAbortDlg)TableDialogController.DialogControl.DialogCollection[dialogName]).IsCalibration = false;
            try
            {
                // Only a successful start opens the abort dialog and suppresses further
                // missing-module prompts; a false return is only logged.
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
                WriteErrorToEventLog(ex.Message);
            }
        }

        private void saveFileFunc_Click(object sender, EventArgs e)
        {
            try
            {
                // The on-screen keyboard stays up for the file dialog and is closed in finally on
                // every path, including an IOException.
                DisplayOnScreenKeyboard();

                if (!Directory.Exists(DataPath))
                {
                    Directory.CreateDirectory(DataPath);
                }
                saveFileDialog1.InitialDirectory = DataPath;
                saveFileDialog1.FileName = "Characterization.acd";
                saveFileDialog1.Filter = "AutoCalCharacterization Files (*.acd)|*.acd";
                saveFileDialog1.FilterIndex = 1;
                // With OverwritePrompt, the dialog asks before replacing an existing file.
                saveFileDialog1.OverwritePrompt = true;
                if (saveFileDialog1.ShowDialog() != DialogResult.Cancel)
                {
                    // Saving needs a non-empty Selected.acd; without one, a warning is shown and
                    // nothing is written.
                    if (CheckIfCharcFileExist())
                    {
                        if (!SystemControl.Characterization.WriteCharacterizationFile(saveFileDialog1.FileName))
                        {
                            MessageBox.Show(this, "System fails when save to file.", "Save Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, "Characterization file does not exist.", "Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        
                    }
                }
            }
            catch (IOException ex)
            {
                // Only IOException is caught here, and its message is shown with an empty caption.
                MessageBox.Show(this, ex.Message , "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                CloseOnScreenKeyboard();
            }
        }

        private bool CheckIfCharcFileExist()
        {
            bool rval = true;
            // The file name is appended directly to AutocalPath, so that path must already end
            // with a separator. The method returns true only when the file exists and its length
            // is above zero.
            string path = SystemControl.SystemPath.AutocalPath + "Selected.acd";
            if (!File.Exists(path)) rval = false;
            if (rval)
            {
                FileInfo finfo = new FileInfo(path);
                if (finfo.Length == 0) rval = false;
            }
            return rval;
            
        }

        private void autoSenseTO_Click(object sender, EventArgs e)
        {
            try
            {
                // Reads the sender's ToggleValue when Click fires. Selection1 is labelled On, so
                // it turns auto-sense on and disables the orientation toggle, matching
                // updateAutoSense.
                GUIEnum.ToggleSel current = ((ToggleRMenuItem)sender).ToggleValue;
                if (current == GUIEnum.ToggleSel.Selection1)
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
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
            }
            finally
            {
                // SendCommit is set even when the update throws, because the assignment sits in
                // finally.
                SendCommit = true;
            }
        }

        private void moduleOrientationTO_Click(object sender, EventArgs e)
        {
            try
            {
                // Selection1 (Left=P1; Right=P2) clears ACBoxBackwards and Selection2 sets it, the
                // same mapping updateModuleOrientation reads back.
                GUIEnum.ToggleSel current = ((ToggleRMenuItem)sender).ToggleValue;
                if (current == GUIEnum.ToggleSel.Selection1)
                {
                    MTCalibrator.ACParams.ACBoxBackwards = false;
                }
                else
                {
                    MTCalibrator.ACParams.ACBoxBackwards = true;
                }
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
            }
            finally
            {
                // As with auto-sense, the commit flag is set on every path.
                SendCommit = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only on Dispose(true), then lets the base control
            // release its own resources.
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
            // UtilityAutoCalCharacterizationMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "UtilityAutoCalCharacterizationMenu";
            this.Title = "AutoCal Charac.";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SubRMenuItem beginCharacterizationFunc;
        private ToolStripSeparator beginCharacterizationFuncSeparator;
        private GroupSeparator characterizationSeparator;
        private SubRMenuItem loadFileFunc;
        private ToolStripSeparator loadFileFuncSeparator;
        private SubRMenuItem saveFileFunc;
        private ToolStripSeparator saveFileFuncSeparator;
        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;
        private ToggleRMenuItem autoSenseTO;
        private ToolStripSeparator autoSenseTOSeparator;
        private ToggleRMenuItem moduleOrientationTO;
        private ToolStripSeparator moduleOrientationSeparator;
        /// <summary>
        /// Becomes true after a successful begin or any Retry in updateDialogs, and is cleared only
        /// at the start of beginCharacterizationFunc_Click.
        /// </summary>
        private bool skipNoModuleMessage = false;
        private System.ComponentModel.IContainer components = null;
    }
}
