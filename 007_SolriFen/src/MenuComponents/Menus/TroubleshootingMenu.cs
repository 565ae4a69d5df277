/*
 * Drives a WinForms troubleshooting menu. Each click handler changes the middle-tier
 * troubleshooting mode, the frequency table controller and gain ranging together, and keeps the
 * program-hardware table dialog in step. Subscribing through SubscribeEvents enters
 * troubleshooting mode: it saves the original start and CW frequencies and forces Default mode
 * with Normal gain ranging. The Exit item undoes this and returns to the diagnostics menu. Two
 * private helpers change the program-hardware and troubleshooting flags only when the new value
 * differs from the middle tier's current one, and both set SendCommit on every exit path.
 */
namespace SolriFen.MenuComponents.Menus
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using AC_MiddleTierPublic;

    /// <summary>
    /// Summary description for TroubleshootingMenu.
    /// </summary>
    public class TroubleshootingMenu : BaseMenuControl
    {
        /// <summary>
        /// Constructor for TroubleshootingMenu
        /// </summary>
        public TroubleshootingMenu()
        {
            // InitializeComponent must run first because it assigns single-line ParamLabel values.
            // The assignments below then replace four of them with two-line labels split by
            // Environment.NewLine; if they ran earlier, the designer values would win.
            InitializeComponent();
            this.ReferenceVCOTunningMode.ParamLabel = "Reference VCO" + Environment.NewLine + "Tunning Mode";
            this.LOVCOTunningMode.ParamLabel = "LO VCO" + Environment.NewLine + "Tunning Mode";
            this.SrcVCOTunningMode.ParamLabel = "Source VCO" + Environment.NewLine + "Tunning Mode";
            this.exitFunc.ParamLabel = "Exit" + Environment.NewLine + "Troubleshooting Mode";
        }

        /// <summary>
        /// Powermeter reference status
        /// </summary>
        protected MTEnum.PowerMeterError powerMeterError;

        #region Private Data Members

        /// <summary>
        /// Boolean to indicate if we are in Subscribe event
        /// We must guard against re-entrancy in this function
        /// </summary>
        private bool inSubscribe = false;

        #region UI Components

        /// <summary>
        ///   Menu items tags required to get ToolStrip objects into the Designer
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Exit item. It is the only item here with a null RadioGroupName, and its handler takes
        /// the instrument out of troubleshooting mode.
        /// </summary>
        private SubRMenuItem exitFunc;
        private System.Windows.Forms.ToolStripSeparator exitFuncSeparator;
        private SubRMenuItem programHardwareFunc;
        private System.Windows.Forms.ToolStripSeparator programHardwareFuncSeparator;
        private MenuLabel tsModeLabel;
        private System.Windows.Forms.ToolStripSeparator tsModeSeparator;
        /// <summary>
        /// Default troubleshooting mode item. It starts selected, and both
        /// SetInTroubleShootingMode(true) and exitFunc_Click select it again, so entering or
        /// leaving shows Default as the chosen mode.
        /// </summary>
        private SubRMenuItem DefaultMode;
        private System.Windows.Forms.ToolStripSeparator defaultSeparator;
        private SubRMenuItem SrcVCOTunningMode;
        private System.Windows.Forms.ToolStripSeparator SrcVCOTunningModeSeparator;
        private SubRMenuItem LOVCOTunningMode;
        private System.Windows.Forms.ToolStripSeparator LOVCOTunningModeSeparator;
        private SubRMenuItem ReferenceVCOTunningMode;
        private MenuLabel GaingRangingLabel;
        private System.Windows.Forms.ToolStripSeparator GaingRangingSeparator;
        /// <summary>
        /// Despite its name, this GroupSeparator sits after the Ref VCO item in rMenuStrip and
        /// divides the TS Mode items from the Gain Ranging label.
        /// </summary>
        private GroupSeparator ReferenceVCOTunningModeSeparator;
        /// <summary>
        /// Auto, Normal and Sensitive share the "-- Gain Ranging --" RadioGroupName; the Default,
        /// Program Hardware and VCO items share "-- TS Mode --".
        /// </summary>
        private SubRMenuItem Auto;
        private System.Windows.Forms.ToolStripSeparator AutoSeparator;
        private SubRMenuItem Normal;
        private System.Windows.Forms.ToolStripSeparator NormalSeparator;
        private SubRMenuItem Sensitive;
        private GroupSeparator SensitiveSeparator;

        #endregion

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the Frequency Table Controller for frequency table
        /// </summary>
        public ITSFreqTableControl FreqTableCtrl
        {
            // Resolved through SystemControl on every read rather than held in a field, so each
            // handler sees the controller held by the diagnostics troubleshooting object at that
            // moment.
            get { return SystemControl.Diagnostics.TroubleShooting.FreqTableControl; }

        }

        /// <summary>
        /// Data Path
        /// </summary>
        private string DataPath
        {
            get
            {
                // Appends a Data folder to the default data path; for example, a DefaultData of
                // C:\Inst yields C:\Inst\Data.
                string dataPath = SystemControl.SystemPath.DefaultData + @"\Data";
                return dataPath;
            }
        }

        /// <summary>
        /// Boolean to indicate if we are in Subscribe event
        /// We must guard against re-entrancy in this function
        /// </summary>
        private bool InSubscribe
        {
            get
            { return this.inSubscribe; }

            set
            { this.inSubscribe = value; }
        }

        /// <summary>
        /// Interface for calling TroubleShooting-Middle Tier functions
        /// </summary>
        public ITroubleShooting TroubleShooting
        {
            // Same middle-tier object whose FreqTableControl backs FreqTableCtrl. Several handlers
            // also reach it directly through SystemControl.Diagnostics.TroubleShooting.
            get { return SystemControl.Diagnostics.TroubleShooting; }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Sets the In-program trouble-shooting mode flag
        /// </summary>
        /// <param name="mode">IN_PROGRAM_HARDWARE_MODE, TROUBLESHOOT mode</param>
        private void SetInProgramHardwareMode(bool mode)
        {
            try
            {
                // Compares with the middle tier's current flag, so a repeated call with the same
                // value neither restarts nor holds the sweep again. Every mode handler calls this
                // with false, which does nothing unless program-hardware mode was on.
                if (mode != this.TroubleShooting.InProgramHardwareMode)
                {
                    this.TroubleShooting.InProgramHardwareMode = mode;
                    // Branches on the value read back from the middle tier after the write, not on
                    // the mode argument.
                    if (this.TroubleShooting.InProgramHardwareMode == false)
                    {
                        // Leaving program-hardware mode resumes the active channel's sweep;
                        // entering it holds the channel so the sweep stays stopped while the mode
                        // is on.
                        ActiveChannel.Hold.RestartSweep();
                    }
                    else
                    {
                        ActiveChannel.Hold.HoldChannel();
                    }
                }
            }
            catch (Exception e1)
            {
                // The message goes to the console and the exception is rethrown unchanged, so the
                // calling click handler's own catch decides how it is reported.
                Console.WriteLine(e1.Message);
                throw;
            }
            finally
            {
                // Runs on success, on no change and on failure alike.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Sets the In-program trouble-shooting mode flag
        /// </summary>
        /// <param name="mode">IN_PROGRAM_HARDWARE_MODE, TROUBLESHOOT mode</param>
        private void SetInTroubleShootingMode(bool mode)
        {
            try
            {
                // Nothing happens when the requested state equals the current one, so entering
                // twice does not overwrite the saved original frequencies.
                if (mode != this.TroubleShooting.InTroubleShootingMode)
                {
                    if (mode == false)
                    {
                        // Restores the start and CW frequencies saved on entry, before the menus
                        // switch.
                        this.FreqTableCtrl.StartFreq = this.FreqTableCtrl.SetGetOriginalStartFrequency;
                        this.FreqTableCtrl.CwFrequency = this.FreqTableCtrl.SetGetOriginalCWFrequency;

                        // Activates SystemMenu and then DiagnosticsMenu, the second call passing
                        // false; DiagnosticsMenu is the last menu activated.
                        sMenuCntrller.ChangeActiveMenu("SystemMenu");
                        sMenuCntrller.ChangeActiveMenu("DiagnosticsMenu", false);
                    }
                    else
                    {
                        // Snapshots the current CW and start frequencies before SetTSToDefaultMode
                        // runs, so that exiting can put them back.
                        this.FreqTableCtrl.SetGetOriginalCWFrequency = this.FreqTableCtrl.CwFrequency;
                        this.FreqTableCtrl.SetGetOriginalStartFrequency = this.FreqTableCtrl.StartFreq;

                        // Clears all three gain-ranging radios and selects the Default mode radio
                        // before the table is set to Default mode.
                        this.Normal.RadioSelected = false;
                        this.Auto.RadioSelected = false;
                        this.Sensitive.RadioSelected = false;
                        this.DefaultMode.RadioSelected = true;

                        this.FreqTableCtrl.SetTSToDefaultMode();

                        // Entry turns automatic gain ranging off and selects NORMAL;
                        // exitFunc_Click turns it back on with AUTOMATIC_GAIN_RANGING.
                        this.CurrentApp.GainRanging.AutoGainRangingEnabled = false;
                        this.CurrentApp.GainRanging.GainRangingMode = MTEnum.GainRangingModeEnum.NORMAL;
                    }

                    // The flag is written only after every step above succeeds. If one throws, the
                    // flag keeps its old value and a later call repeats the whole transition.
                    this.TroubleShooting.InTroubleShootingMode = mode;
                }
            }
            catch (Exception e1)
            {
                Console.WriteLine(e1.Message);
                throw;
            }
            finally
            {
                SendCommit = true;
            }
        }


        #endregion

        #region Event Handlers

        #region Subscribe to Events

        /// <summary>
        /// Override base class's function to subscribe/unsubscribe events
        /// </summary>
        /// <param name="subscribe">Whether to Subscribe or unsubscribe</param>
        protected override void SubscribeEvents(bool subscribe)
        {
            // A nested call made while SetInTroubleShootingMode(true) is running returns at once,
            // skipping even base.SubscribeEvents.
            if (this.InSubscribe)
            {
                return; // guard against re-entrancy
            }

            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                // Set before the mode change and cleared in finally, so an exception from
                // SetInTroubleShootingMode cannot leave the guard stuck on.
                this.InSubscribe = true;
                try
                {
                    //// This object is active, so we can start trouble-shooting modes
                    this.SetInTroubleShootingMode(true);
                }
                finally
                {
                    this.InSubscribe = false;
                }
            }
            else
            {
                // Unsubscribing only hides the table dialog. It does not leave troubleshooting
                // mode; in this class only exitFunc_Click does that.
                if (this.TableDialogController.TableVisible)
                    this.TableDialogController.TableVisible = false;
            }
        }

        #endregion

        #region Menu Items

        private void exitFunc_Click(object sender, EventArgs e)
        {
            // Exit order matters. First leave program-hardware mode so the sweep restarts, then
            // reset the mode, tuning and gain ranging, and call SetInTroubleShootingMode(false)
            // last to restore the saved frequencies and switch menus. There is no catch here, so
            // an exception rethrown by either helper propagates out of this handler.
            this.SetInProgramHardwareMode(false);

            this.DefaultMode.RadioSelected = true;
            SystemControl.Diagnostics.TroubleShooting.SetTroubleshootingMode(MTEnum.TroubleShootingMode.DEFAULT_MODE);
            this.FreqTableCtrl.SetTunningMode(false);
            this.CurrentApp.GainRanging.AutoGainRangingEnabled = true;
            this.CurrentApp.GainRanging.GainRangingMode = MTEnum.GainRangingModeEnum.AUTOMATIC_GAIN_RANGING;

            this.SetInTroubleShootingMode(false);
        }

        /// <summary>
        /// Manually fire programHardwareFunc
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event arguments</param>
        private void programHardwareFunc_Click(object sender, EventArgs e)
        {
            try
            {

                this.FreqTableCtrl.SetTunningMode(false);
                // Works as a toggle keyed on the table control's visibility. A hidden table is
                // shown as ProgramHardwareTable with the channel held; a visible one is hidden and
                // the sweep restarted.
                if (!this.TableDialogController.TableControl.TableVisible)
                {
                    this.SetInProgramHardwareMode(true);
                    // The table is chosen before visibility is set on the table control, on the
                    // controller and through ChangeTableVisible.
                    this.TableDialogController.ChangeTable("ProgramHardwareTable");
                    this.TableDialogController.TableControl.TableVisible = true;
                    this.TableDialogController.TableVisible = true;
                    this.TableDialogController.ChangeTableVisible(true);
                    // The middle-tier mode switches to PROGRAM_HARDWARE_MODE only when the table
                    // is shown; hiding it leaves the previous middle-tier mode in place.
                    SystemControl.Diagnostics.TroubleShooting.SetTroubleshootingMode(
                        MTEnum.TroubleShootingMode.PROGRAM_HARDWARE_MODE);
                }
                else
                {
                    this.SetInProgramHardwareMode(false);
                    this.TableDialogController.TableControl.TableVisible = false;
                    this.TableDialogController.TableVisible = false;
                    this.TableDialogController.ChangeTableVisible(false);
                }
            }
            catch (Exception e1)
            {
                // Any failure, including one rethrown by SetInProgramHardwareMode, is logged with
                // a prefix and no message box is shown. There is no finally here, so SendCommit is
                // set only if SetInProgramHardwareMode was reached.
                this.WriteErrorToEventLog("Problem when load programHardwareTable: " + e1.Message);
            }
        }

        /// <summary>
        /// Event handler for Changing to normal Troubleshooting mode
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event arguments</param>
        private void DefaultMode_Click(object sender, EventArgs e)
        {
            try
            {
                // Each mode handler follows the same order: set tuning mode, leave
                // program-hardware mode, hide the table dialog, set the middle-tier mode, then
                // configure the frequency table for that mode. Default turns tuning off.
                this.FreqTableCtrl.SetTunningMode(false);
                this.SetInProgramHardwareMode(false);
                this.TableDialogController.TableControl.TableVisible = false;
                this.TableDialogController.TableVisible = false;
                this.TableDialogController.ChangeTableVisible(false);
                SystemControl.Diagnostics.TroubleShooting.SetTroubleshootingMode(MTEnum.TroubleShootingMode.DEFAULT_MODE);
                this.FreqTableCtrl.SetTSToDefaultMode();
            }
            catch (IOException ex)
            {
                // An IOException is shown to the user in a message box; any other exception goes
                // only to the event log.
                MessageBox.Show(this, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex2)
            {
                this.WriteErrorToEventLog(ex2);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Event handler for changing to LO VCO Tunning mode
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event arguments</param>
        private void LOVCOTunningMode_Click(object sender, EventArgs e)
        {
            try
            {
                // The three VCO modes turn tuning mode on, unlike Default, Program Hardware and
                // the gain-ranging items.
                this.FreqTableCtrl.SetTunningMode(true);
                this.SetInProgramHardwareMode(false);
                this.TableDialogController.TableControl.TableVisible = false;
                this.TableDialogController.TableVisible = false;
                this.TableDialogController.ChangeTableVisible(false);

                SystemControl.Diagnostics.TroubleShooting.SetTroubleshootingMode(MTEnum.TroubleShootingMode.LO_VCO_TUNING_MODE);
                // Configures the table for LO VCO tuning only after the middle tier has switched
                // mode.
                this.FreqTableCtrl.SetTSToLOVCOTuningMode();
            }
            catch (IOException ex)
            {
                MessageBox.Show(this, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex2)
            {
                this.WriteErrorToEventLog(ex2);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Event handler for changing to Source VCO Tunning mode
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event arguments</param>
        private void SrcVCOTunningMode_Click(object sender, EventArgs e)
        {
            try
            {
                this.FreqTableCtrl.SetTunningMode(true);
                this.SetInProgramHardwareMode(false);

                this.TableDialogController.TableControl.TableVisible = false;
                this.TableDialogController.TableVisible = false;
                this.TableDialogController.ChangeTableVisible(false);

                SystemControl.Diagnostics.TroubleShooting.SetTroubleshootingMode(MTEnum.TroubleShootingMode.SRC_VCO_TUNING_MODE);
                // Same sequence as LOVCOTunningMode_Click, with the source VCO mode value and
                // table setup.
                this.FreqTableCtrl.SetTSToSrcVCOTuningMode();

            }
            catch (IOException ex)
            {
                MessageBox.Show(this, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex2)
            {
                this.WriteErrorToEventLog(ex2);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Event handler for changing to Reference VCO Tunning mode
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event arguments</param>
        private void ReferenceVCOTunningMode_Click(object sender, EventArgs e)
        {
            try
            {
                this.FreqTableCtrl.SetTunningMode(true);
                this.SetInProgramHardwareMode(false);
                this.TableDialogController.TableControl.TableVisible = false;
                this.TableDialogController.TableVisible = false;
                this.TableDialogController.ChangeTableVisible(false);

                SystemControl.Diagnostics.TroubleShooting.SetTroubleshootingMode(MTEnum.TroubleShootingMode.REFERENCE_VCO_TUNING_MODE);
                // Same sequence as the other VCO handlers, with the reference VCO mode value and
                // table setup.
                this.FreqTableCtrl.SetTSToRefVCOTuningMode();

            }
            catch (IOException ex)
            {
                MessageBox.Show(this, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex2)
            {
                this.WriteErrorToEventLog(ex2);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Event handler for Switching to Auto Gain Ranging Mode 
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event arguments</param>
        private void Auto_Click(object sender, EventArgs e)
        {
            try
            {
                // Gain-ranging items leave the middle-tier troubleshooting mode unchanged, but
                // they still turn tuning off, leave program-hardware mode and close the table
                // dialog.
                this.FreqTableCtrl.SetTunningMode(false);
                this.SetInProgramHardwareMode(false);
                this.TableDialogController.TableControl.TableVisible = false;
                this.TableDialogController.TableVisible = false;
                this.TableDialogController.ChangeTableVisible(false);
                // Auto is the only gain-ranging item that sets AutoGainRangingEnabled to true;
                // Normal and Sensitive set it to false.
                this.CurrentApp.GainRanging.AutoGainRangingEnabled = true;
                this.CurrentApp.GainRanging.GainRangingMode = MTEnum.GainRangingModeEnum.AUTOMATIC_GAIN_RANGING;

            }
            catch (IOException ex)
            {
                MessageBox.Show(this, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex2)
            {
                this.WriteErrorToEventLog(ex2);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Event handler for Switching to Normal Gain Ranging Mode
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event arguments</param>
        private void Normal_Click(object sender, EventArgs e)
        {
            try
            {
                this.FreqTableCtrl.SetTunningMode(false);
                this.SetInProgramHardwareMode(false);
                this.TableDialogController.TableControl.TableVisible = false;
                this.TableDialogController.TableVisible = false;
                this.TableDialogController.ChangeTableVisible(false);
                this.CurrentApp.GainRanging.AutoGainRangingEnabled = false;
                // NORMAL is also the mode forced when troubleshooting mode is entered.
                this.CurrentApp.GainRanging.GainRangingMode = MTEnum.GainRangingModeEnum.NORMAL;


            }
            catch (IOException ex)
            {
                MessageBox.Show(this, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex2)
            {
                this.WriteErrorToEventLog(ex2);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Event handler for Switching to Sensitive Gain Ranging Mode
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event arguments</param>
        private void Sensitive_Click(object sender, EventArgs e)
        {
            try
            {
                this.FreqTableCtrl.SetTunningMode(false);
                this.SetInProgramHardwareMode(false);
                this.TableDialogController.TableControl.TableVisible = false;
                this.TableDialogController.TableVisible = false;
                this.TableDialogController.ChangeTableVisible(false);
                this.CurrentApp.GainRanging.AutoGainRangingEnabled = false;
                // Identical to Normal_Click except for the SENSITIVE mode value.
                this.CurrentApp.GainRanging.GainRangingMode = MTEnum.GainRangingModeEnum.SENSITIVE;


            }
            catch (IOException ex)
            {
                MessageBox.Show(this, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex2)
            {
                this.WriteErrorToEventLog(ex2);
            }
            finally
            {
                SendCommit = true;
            }
        }


        #endregion

        #region Initialization

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose( bool disposing )
        {
            // Designer components are released only on an explicit Dispose; when disposing is
            // false, only the base class runs.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose( disposing );
        }


        /// <summary>
        /// Required method for Designer support
        /// Initializes menu structure
        /// </summary>
        private void InitializeComponent()
        {
            this.exitFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.exitFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.programHardwareFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.programHardwareFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.tsModeLabel = new SolriFen.MenuComponents.MenuLabel();
            this.tsModeSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.DefaultMode = new SolriFen.MenuComponents.SubRMenuItem();
            this.defaultSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.SrcVCOTunningMode = new SolriFen.MenuComponents.SubRMenuItem();
            this.SrcVCOTunningModeSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.LOVCOTunningMode = new SolriFen.MenuComponents.SubRMenuItem();
            this.LOVCOTunningModeSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.ReferenceVCOTunningMode = new SolriFen.MenuComponents.SubRMenuItem();
            this.GaingRangingSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.GaingRangingLabel = new SolriFen.MenuComponents.MenuLabel();
            this.ReferenceVCOTunningModeSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.Auto = new SolriFen.MenuComponents.SubRMenuItem();
            this.AutoSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.NormalSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.Normal = new SolriFen.MenuComponents.SubRMenuItem();
            this.Sensitive = new SolriFen.MenuComponents.SubRMenuItem();
            this.SensitiveSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();

            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuTitleStrip.MenuTitle = "Troubleshooting";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            this.menuTitleStrip.Text = "Troubleshooting";
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new ToolStripItem[]
                {
                    this.tsModeLabel,
                    this.tsModeSeparator,
                    this.DefaultMode,
                    this.defaultSeparator,
                    this.programHardwareFunc,
                    this.programHardwareFuncSeparator,
                    this.SrcVCOTunningMode,
                    this.SrcVCOTunningModeSeparator,
                    this.LOVCOTunningMode,
                    this.LOVCOTunningModeSeparator,
                    this.ReferenceVCOTunningMode,
                    this.ReferenceVCOTunningModeSeparator,
                    this.GaingRangingLabel,
                    this.GaingRangingSeparator,
                    this.Auto,
                    this.AutoSeparator,
                    this.Normal,
                    this.NormalSeparator,
                    this.Sensitive,
                    this.SensitiveSeparator,
                    this.exitFunc,
                    this.exitFuncSeparator
                });
            this.rMenuStrip.Size = new System.Drawing.Size(181, 661);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 578);
            // 
            // exitFunc
            // 
            this.exitFunc.ActiveItem = false;
            this.exitFunc.AutoSize = false;
            this.exitFunc.HasAssociatedTable = false;
            this.exitFunc.Name = "exitFunc";
            this.exitFunc.NeedRedraw = true;
            this.exitFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.exitFunc.ParamLabel = "Exit Troubleshooting Mode";
            this.exitFunc.RadioGroupName = null;
            this.exitFunc.RadioSelected = false;
            this.exitFunc.Rollover = false;
            this.exitFunc.ShowChecked = false;
            this.exitFunc.ShowHasSubMenu = false;
            this.exitFunc.ShowRadio = true;
            this.exitFunc.Size = new System.Drawing.Size(198, 58);
            this.exitFunc.SubMenuName = null;
            this.exitFunc.TableName = null;
            this.exitFunc.Text = "Exit Troubleshooting Mode";
            this.exitFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.exitFunc.Click += new System.EventHandler(this.exitFunc_Click);
            // 
            // exitFuncSeparator
            // 
            this.exitFuncSeparator.Name = "exitFuncSeparator";
            this.exitFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // programHardwareFunc
            // 
            this.programHardwareFunc.ActiveItem = false;
            this.programHardwareFunc.AutoSize = false;
            this.programHardwareFunc.HasAssociatedTable = false;
            this.programHardwareFunc.IsRadio = true;
            this.programHardwareFunc.Name = "programHardwareFunc";
            this.programHardwareFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.programHardwareFunc.ParamLabel = "Program Hardware";
            this.programHardwareFunc.RadioGroupName = "-- TS Mode --";
            this.programHardwareFunc.RadioSelected = false;
            this.programHardwareFunc.Rollover = false;
            this.programHardwareFunc.ShowChecked = false;
            this.programHardwareFunc.ShowHasSubMenu = false;
            this.programHardwareFunc.ShowRadio = true;
            this.programHardwareFunc.Size = new System.Drawing.Size(198, 58);
            this.programHardwareFunc.SubMenuName = null;
            this.programHardwareFunc.TableName = null;
            this.programHardwareFunc.Text = "Program Hardware";
            this.programHardwareFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.programHardwareFunc.Click += new System.EventHandler(this.programHardwareFunc_Click);
            // 
            // programHardwareFuncSeparator
            // 
            this.programHardwareFuncSeparator.Name = "programHardwareFuncSeparator";
            this.programHardwareFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // tsModeLabel
            // 
            this.tsModeLabel.AutoSize = false;
            this.tsModeLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsModeLabel.ForeColor = System.Drawing.Color.Blue;
            this.tsModeLabel.Name = "tsModeLabel";
            this.tsModeLabel.ParamLabel = "-- TS Mode --";
            this.tsModeLabel.Size = new System.Drawing.Size(196, 19);
            this.tsModeLabel.Text = "-- TS Mode --";
            // 
            // tsModeSeparator
            // 
            this.tsModeSeparator.Name = "tsModeSeparator";
            this.tsModeSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // DefaultMode
            // 
            this.DefaultMode.ActiveItem = false;
            this.DefaultMode.AutoSize = false;
            this.DefaultMode.HasAssociatedTable = false;
            this.DefaultMode.IsRadio = true;
            this.DefaultMode.Name = "DefaultMode";
            this.DefaultMode.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.DefaultMode.ParamLabel = "Default";
            this.DefaultMode.RadioGroupName = "-- TS Mode --";
            this.DefaultMode.RadioSelected = true;
            this.DefaultMode.Rollover = false;
            this.DefaultMode.ShowChecked = false;
            this.DefaultMode.ShowHasSubMenu = false;
            this.DefaultMode.ShowRadio = true;
            this.DefaultMode.Size = new System.Drawing.Size(198, 58);
            this.DefaultMode.SubMenuName = null;
            this.DefaultMode.TableName = null;
            this.DefaultMode.Text = "Default";
            this.DefaultMode.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.DefaultMode.Click += new System.EventHandler(this.DefaultMode_Click);
            // 
            // defaultSeparator
            // 
            this.defaultSeparator.Name = "defaultSeparator";
            this.defaultSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // SrcVCOTunningMode
            // 
            this.SrcVCOTunningMode.ActiveItem = false;
            this.SrcVCOTunningMode.AutoSize = false;
            this.SrcVCOTunningMode.HasAssociatedTable = false;
            this.SrcVCOTunningMode.IsRadio = true;
            this.SrcVCOTunningMode.Name = "SrcVCOTunningMode";
            this.SrcVCOTunningMode.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.SrcVCOTunningMode.ParamLabel = "Src VCO Tunning Mode";
            this.SrcVCOTunningMode.RadioGroupName = "-- TS Mode --";
            this.SrcVCOTunningMode.RadioSelected = false;
            this.SrcVCOTunningMode.Rollover = false;
            this.SrcVCOTunningMode.ShowChecked = false;
            this.SrcVCOTunningMode.ShowHasSubMenu = false;
            this.SrcVCOTunningMode.ShowRadio = true;
            this.SrcVCOTunningMode.Size = new System.Drawing.Size(198, 58);
            this.SrcVCOTunningMode.SubMenuName = null;
            this.SrcVCOTunningMode.TableName = null;
            this.SrcVCOTunningMode.Text = "Src VCO Tunning Mode";
            this.SrcVCOTunningMode.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.SrcVCOTunningMode.Click += new System.EventHandler(this.SrcVCOTunningMode_Click);
            // 
            // SrcVCOTunningModeSeparator
            // 
            this.SrcVCOTunningModeSeparator.Name = "SrcVCOTunningModeSeparator";
            this.SrcVCOTunningModeSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // LOVCOTunningMode
            // 
            this.LOVCOTunningMode.ActiveItem = false;
            this.LOVCOTunningMode.AutoSize = false;
            this.LOVCOTunningMode.HasAssociatedTable = false;
            this.LOVCOTunningMode.IsRadio = true;
            this.LOVCOTunningMode.Name = "LOVCOTunningMode";
            this.LOVCOTunningMode.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.LOVCOTunningMode.ParamLabel = "LO VCO Tunning Mode";
            this.LOVCOTunningMode.RadioGroupName = "-- TS Mode --";
            this.LOVCOTunningMode.RadioSelected = false;
            this.LOVCOTunningMode.Rollover = false;
            this.LOVCOTunningMode.ShowChecked = false;
            this.LOVCOTunningMode.ShowHasSubMenu = false;
            this.LOVCOTunningMode.ShowRadio = true;
            this.LOVCOTunningMode.Size = new System.Drawing.Size(198, 58);
            this.LOVCOTunningMode.SubMenuName = null;
            this.LOVCOTunningMode.TableName = null;
            this.LOVCOTunningMode.Text = "LO VCO Tunning Mode";
            this.LOVCOTunningMode.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.LOVCOTunningMode.Click += new System.EventHandler(this.LOVCOTunningMode_Click);
            //
            // LOVCOTunningModeSeparator
            //
            this.LOVCOTunningModeSeparator.Name = "LOVCOTunningModeSeparator";
            this.LOVCOTunningModeSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // ReferenceVCOTunningMode
            // 
            this.ReferenceVCOTunningMode.ActiveItem = false;
            this.ReferenceVCOTunningMode.AutoSize = false;
            this.ReferenceVCOTunningMode.HasAssociatedTable = false;
            this.ReferenceVCOTunningMode.IsRadio = true;
            this.ReferenceVCOTunningMode.Name = "ReferenceVCOTunningMode";
            this.ReferenceVCOTunningMode.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.ReferenceVCOTunningMode.ParamLabel = "Ref VCO Tunning Mode";
            this.ReferenceVCOTunningMode.RadioGroupName = "-- TS Mode --";
            this.ReferenceVCOTunningMode.RadioSelected = false;
            this.ReferenceVCOTunningMode.Rollover = false;
            this.ReferenceVCOTunningMode.ShowChecked = false;
            this.ReferenceVCOTunningMode.ShowHasSubMenu = false;
            this.ReferenceVCOTunningMode.ShowRadio = true;
            this.ReferenceVCOTunningMode.Size = new System.Drawing.Size(198, 58);
            this.ReferenceVCOTunningMode.SubMenuName = null;
            this.ReferenceVCOTunningMode.TableName = null;
            this.ReferenceVCOTunningMode.Text = "Ref VCO Tunning Mode";
            this.ReferenceVCOTunningMode.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.ReferenceVCOTunningMode.Click += new System.EventHandler(this.ReferenceVCOTunningMode_Click);
            // 
            // GaingRangingSeparator
            // 
            this.GaingRangingSeparator.Name = "GaingRangingSeparator";
            this.GaingRangingSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // GaingRangingLabel
            // 
            this.GaingRangingLabel.AutoSize = false;
            this.GaingRangingLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GaingRangingLabel.ForeColor = System.Drawing.Color.Blue;
            this.GaingRangingLabel.Name = "GaingRangingLabel";
            this.GaingRangingLabel.ParamLabel = "-- Gain Ranging --";
            this.GaingRangingLabel.Size = new System.Drawing.Size(196, 19);
            this.GaingRangingLabel.Text = "-- Gain Ranging --";
            // 
            // ReferenceVCOTunningModeSeparator
            // 
            this.ReferenceVCOTunningModeSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.ReferenceVCOTunningModeSeparator.Name = "ReferenceVCOTunningModeSeparator";
            this.ReferenceVCOTunningModeSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // Auto
            // 
            this.Auto.ActiveItem = false;
            this.Auto.AutoSize = false;
            this.Auto.HasAssociatedTable = false;
            this.Auto.IsRadio = true;
            this.Auto.Name = "Auto";
            this.Auto.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.Auto.ParamLabel = "Auto";
            this.Auto.RadioGroupName = "-- Gain Ranging --";
            this.Auto.RadioSelected = false;
            this.Auto.Rollover = false;
            this.Auto.ShowChecked = false;
            this.Auto.ShowHasSubMenu = false;
            this.Auto.ShowRadio = true;
            this.Auto.Size = new System.Drawing.Size(198, 58);
            this.Auto.SubMenuName = null;
            this.Auto.TableName = null;
            this.Auto.Text = "Auto";
            this.Auto.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.Auto.Click += new System.EventHandler(this.Auto_Click);
            // 
            // AutoSeparator
            // 
            this.AutoSeparator.Name = "AutoSeparator";
            this.AutoSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // NormalSeparator
            // 
            this.NormalSeparator.Name = "NormalSeparator";
            this.NormalSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // Normal
            // 
            this.Normal.ActiveItem = false;
            this.Normal.AutoSize = false;
            this.Normal.HasAssociatedTable = false;
            this.Normal.IsRadio = true;
            this.Normal.Name = "Normal";
            this.Normal.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.Normal.ParamLabel = "Normal";
            this.Normal.RadioGroupName = "-- Gain Ranging --";
            this.Normal.RadioSelected = false;
            this.Normal.Rollover = false;
            this.Normal.ShowChecked = false;
            this.Normal.ShowHasSubMenu = false;
            this.Normal.ShowRadio = true;
            this.Normal.Size = new System.Drawing.Size(198, 58);
            this.Normal.SubMenuName = null;
            this.Normal.TableName = null;
            this.Normal.Text = "Normal";
            this.Normal.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.Normal.Click += new System.EventHandler(this.Normal_Click);
            // 
            // Sensitive
            // 
            this.Sensitive.ActiveItem = false;
            this.Sensitive.AutoSize = false;
            this.Sensitive.HasAssociatedTable = false;
            this.Sensitive.IsRadio = true;
            this.Sensitive.Name = "Sensitive";
            this.Sensitive.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.Sensitive.ParamLabel = "Sensitive";
            this.Sensitive.RadioGroupName = "-- Gain Ranging --";
            this.Sensitive.RadioSelected = false;
            this.Sensitive.Rollover = false;
            this.Sensitive.ShowChecked = false;
            this.Sensitive.ShowHasSubMenu = false;
            this.Sensitive.ShowRadio = true;
            this.Sensitive.Size = new System.Drawing.Size(198, 58);
            this.Sensitive.SubMenuName = null;
            this.Sensitive.TableName = null;
            this.Sensitive.Text = "Sensitive";
            this.Sensitive.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.Sensitive.Click += new System.EventHandler(this.Sensitive_Click);
            // 
            // SensitiveSeparator
            // 
            this.SensitiveSeparator.LineColor = System.Drawing.SystemColors.WindowFrame;
            this.SensitiveSeparator.Name = "SensitiveSeparator";
            this.SensitiveSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // TroubleshootingMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "TroubleshootingMenu";
            this.Name = "TroubleshootingMenu";
            this.Size = new System.Drawing.Size(200, 654);
            this.Title = "Troubleshooting";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion


        #endregion
    }
}
