/*
 * A side-menu control that mirrors the middle tier's trigger source and automatic IF calibration
 * settings and lets the user change or act on them. When the base class asks it to subscribe, it
 * hooks two change events on SystemControl and then reads the current values through
 * updateLocalVariables. Each event routes its new value into a private property whose setter both
 * caches the value and updates the matching menu item. Clicks flow the other way: the toggle
 * writes the automatic IF cal flag back, the trigger item starts a trigger, and the IF cal item
 * switches to a calibration dialog. After the designer builds the items, the constructor hides all
 * but the trigger source selection and its separators.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using SolriFen.TablesDialogsComponents.Dialogs;
using AC_MiddleTierPublic;

#endregion

namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// Menu for the trigger source and IF calibration settings.
    /// </summary>
    public class TriggerMenu : BaseMenuControl
    {
        /// <summary>
        /// Its Selection text is rewritten by the TriggerMode setter; the designer points it at the
        /// submenu named "TriggerSourceMenu".
        /// </summary>
        private SelectionRMenuItem triggerSourceSubSel;
        private ToolStripSeparator triggerSourceSubSelSeparator;
        /// <summary>
        /// The designer sets Selection1 to show "ON" and Selection2 to show "OFF", so Selection1
        /// stands for automatic IF cal enabled.
        /// </summary>
        private ToggleRMenuItem automaticIFCalTO;
        private ToolStripSeparator automaticIFCalTOSeparator;
        private SubRMenuItem triggerIFCalFunc;
        private ToolStripSeparator triggerIFCalFuncSeparator;
        private GroupSeparator triggerRelatedGroupSeparator;
        private GroupSeparator ifCalGroupSeparator;
        private MenuLabel ifCalLabel;
        private ToolStripSeparator ifCalLabelSeparator;
        private SubRMenuItem triggerFunc;
        private ToolStripSeparator triggerFuncSeparator;
        private SubRMenuItem manualTriggerSetupSub;
        private ToolStripSeparator maualTriggerSetupSubSeparator;
        private SubRMenuItem externalTriggerSetupSub;
        private ToolStripSeparator externalTriggerSetupSubSeparator;
        private SubRMenuItem GPIBTriggerSetupSub;
        private ToolStripSeparator GPIBTriggerSetupSubSeparator;

        #region Menu local copy of variables

        /// <summary>
        /// InTroubleShootingMode property for this menu
        /// </summary>
        /// <value>The in trouble shooting mode.</value>
        private bool InTroubleShootingMode
        {
            get { return inTroubleShootingMode; }
            set
            {
                inTroubleShootingMode = value;
                // Troubleshooting disables the IF cal toggle, the IF cal action and the trigger
                // source selection, and leaving it re-enables all three. triggerFunc is left alone
                // here because the TriggerMode setter owns its Enabled state.
                if (inTroubleShootingMode)
                {
                    automaticIFCalTO.Enabled = false;
                    triggerIFCalFunc.Enabled = false;
                    triggerSourceSubSel.Enabled = false;
                }
                else
                {
                    automaticIFCalTO.Enabled = true;
                    triggerIFCalFunc.Enabled = true;
                    triggerSourceSubSel.Enabled = true;
                }
            }
        }

        /// <summary>
        /// AutomaticIFCal property for this menu
        /// </summary>
        /// <value><c>true</c> if [automatic IF cal]; otherwise, <c>false</c>.</value>
        private bool AutomaticIFCal
        {
            get { return automaticIFCal; }
            set
            {
                automaticIFCal = value;
                // This is the display side only: true shows ON (Selection1) and false shows OFF
                // (Selection2). The value is written back to SystemControl only in
                // automaticIFCalTO_Click.
                if (value)
                    automaticIFCalTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                else
                    automaticIFCalTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            }
        }

        /// <summary>
        /// TriggerMode property for this menu
        /// </summary>
        /// <value>The trigger mode.</value>
        private MTEnum.TriggerMode TriggerMode
        {
            get { return triggerMode; }
            set
            {
                triggerMode = value;

                // Each listed mode sets the matching selection text, and only Manual enables
                // triggerFunc. A mode not listed here leaves the selection text and triggerFunc
                // unchanged, although the cached field still takes the new value.
                switch (triggerMode)
                {
                    case MTEnum.TriggerMode.Internal:
                        triggerSourceSubSel.Selection = "Internal";
                        triggerFunc.Enabled = false;
                        break;
                    case MTEnum.TriggerMode.Manual:
                        triggerSourceSubSel.Selection = "Manual";
                        triggerFunc.Enabled = true;
                        break;
                    case MTEnum.TriggerMode.External:
                        triggerSourceSubSel.Selection = "External";
                        triggerFunc.Enabled = false;
                        break;
                    case MTEnum.TriggerMode.GPIB:
                        triggerSourceSubSel.Selection = "GPIB";
                        triggerFunc.Enabled = false;
                        break;
                    case MTEnum.TriggerMode.Backplane:
                        triggerSourceSubSel.Selection = "Backplane";
                        triggerFunc.Enabled = false;
                        break;
                }
            }
        }

        /// <summary>
        /// These defaults match the designer's starting state (toggle ON, selection "Internal"), so
        /// the cache and the display agree before the first updateLocalVariables call.
        /// </summary>
        private bool automaticIFCal = true;
        private bool inTroubleShootingMode;
        private MTEnum.TriggerMode triggerMode = MTEnum.TriggerMode.Internal;

        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        #region Class Methods

        /// <summary>
        /// Initializes a new instance of the <see cref="TriggerMenu"/> class.
        /// </summary>
        public TriggerMenu()
        {
            // This must run first, because every line below dereferences items that
            // InitializeComponent creates.
            InitializeComponent();

            // These replace the designer's one-line labels with two-line labels split by
            // Environment.NewLine.
            triggerIFCalFunc.ParamLabel = "Trigger" + Environment.NewLine + "IF Cal";
            manualTriggerSetupSub.ParamLabel = "Manual Trigger" + Environment.NewLine + "Setup";
            externalTriggerSetupSub.ParamLabel = "External Trigger" + Environment.NewLine + "Setup";
            GPIBTriggerSetupSub.ParamLabel = "GPIB Trigger" + Environment.NewLine + "Setup";

            //temporary hide these two item
            triggerFunc.Visible = false;
            triggerFuncSeparator.Visible = false;

            //hide the setup menu items
            manualTriggerSetupSub.Visible = false;
            maualTriggerSetupSubSeparator.Visible = false;
            externalTriggerSetupSub.Visible = false;
            externalTriggerSetupSubSeparator.Visible = false;
            GPIBTriggerSetupSub.Visible = false;
            GPIBTriggerSetupSubSeparator.Visible = false;

            //hide the IF Cal items
            ifCalGroupSeparator.Visible = false;
            ifCalLabel.Visible = false;
            ifCalLabelSeparator.Visible = false;

            // Hidden items are still kept current by the property setters and event handlers, so
            // they show correct values if they are made visible again.
            triggerIFCalFunc.Visible = false;
            triggerIFCalFuncSeparator.Visible = false;
            automaticIFCalTO.Visible = false;
            automaticIFCalTOSeparator.Visible = false;
        }

        /// <summary>
        /// Updates the local variables.
        /// </summary>
        protected override void updateLocalVariables()
        {
            // Each value goes through its property setter, so the cached field and the menu item
            // are updated together. InTroubleShooting comes from the base class, and the base
            // update runs after these.
            InTroubleShootingMode = InTroubleShooting;
            AutomaticIFCal = SystemControl.Diagnostics.HardwareCal.IFCal.EnableAutomaticIFCal;
            TriggerMode = SystemControl.Trigger.TriggerMode;
            base.updateLocalVariables();
        }

        /// <summary>
        /// Subscribes the events.
        /// </summary>
        /// <param name="subscribe">if set to <c>true</c> [subscribe].</param>        
        protected override void SubscribeEvents(bool subscribe)
        {
            // Handlers are attached before updateLocalVariables reads the current values, so a
            // change raised after the read is still delivered and nothing is missed in between.
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                SystemControl.Diagnostics.HardwareCal.IFCal.AutomaticIFCalEnableChangeEvent += IFCal_AutomaticIFCalEnableChangeEvent;
                SystemControl.Trigger.TriggerModeChangeEvent += Trigger_TriggerModeChangeEvent;
                updateLocalVariables();
            }
            else
            {
                // This removes the same method groups added above, so the SystemControl objects
                // stop calling into this menu once it is unsubscribed.
                SystemControl.Diagnostics.HardwareCal.IFCal.AutomaticIFCalEnableChangeEvent -= IFCal_AutomaticIFCalEnableChangeEvent;
                SystemControl.Trigger.TriggerModeChangeEvent -= Trigger_TriggerModeChangeEvent;
            }
        }

        /// <summary>
        /// Handles the TriggerModeChangeEvent event of the Trigger control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="AC_MiddleTierPublic.OneParamEventArg&lt;AC_MiddleTierPublic.MTEnum.TriggerMode&gt;"/> instance containing the event data.</param>
        private void Trigger_TriggerModeChangeEvent(object sender, OneParamEventArg<MTEnum.TriggerMode> e)
        {
            // The value goes through the setter so that the selection text and triggerFunc's
            // Enabled state follow the new mode.
            TriggerMode = e.Arg1;
        }

        /// <summary>
        /// Handles the AutomaticIFCalEnableChangeEvent event of the IFCal control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="AC_MiddleTierPublic.OneParamEventArg&lt;System.Boolean&gt;"/> instance containing the event data.</param>
        private void IFCal_AutomaticIFCalEnableChangeEvent(object sender, OneParamEventArg<bool> e)
        {
            AutomaticIFCal = e.Arg1;
        }

        /// <summary>
        /// Handles the Click event of the triggerIFCalFunc control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void triggerIFCalFunc_Click(object sender, EventArgs e)
        {
            // In simulation mode the only effect is an error box; no dialog is changed.
            if (SystemControl.IsSimulationMode)
            {
                MessageBox.Show(this, "IFCal not allowed in simulation mode.",
                                              "Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // The shared dialog instance, stored under "BaseHardwareCalDialogControl", is cast
                // and told to run IFCal before ChangeDialog switches to "SourceCalDialog". The
                // cast throws if that entry is missing or is another type.
                string dialog = "SourceCalDialog";
                ((BaseHardwareCalDialogControl)TableDialogController.DialogControl.DialogCollection["BaseHardwareCalDialogControl"]).HardwareCalType = MTEnum.HardwareCalEnum.IFCal;
                TableDialogController.ChangeDialog(dialog);
            }           
        }

        /// <summary>
        /// Handles the Click event of the automaticIFCalTO control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void automaticIFCalTO_Click(object sender, EventArgs e)
        {
            try
            {
                // The cast relies on the designer wiring this handler only to automaticIFCalTO.
                // Selection1 (ON) enables automatic IF cal and any other value disables it.
                GUIEnum.ToggleSel toggle = ((ToggleRMenuItem) sender).ToggleValue;
                if (toggle == GUIEnum.ToggleSel.Selection1)
                    SystemControl.Diagnostics.HardwareCal.IFCal.EnableAutomaticIFCal = true;
                else
                    SystemControl.Diagnostics.HardwareCal.IFCal.EnableAutomaticIFCal = false;
            }
            catch (Exception ex)
            {
                // Failures here are only written to the console, unlike triggerFunc_Click, which
                // logs to the event log.
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // Because this sits in finally, SendCommit is set whether the write succeeded or
                // threw.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Handles the Click event of the triggerFunc control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void triggerFunc_Click(object sender, EventArgs e)
        {
            try
            {
                // A failure to start the trigger is caught and written to the event log; the
                // exception does not reach the menu.
                SystemControl.Trigger.StartTrigger();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose and when the container
            // exists, while base.Dispose always runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every item, and the AddRange order fixes their on-screen order: the trigger
        /// items come first, then the IF cal group. The layout of the strip, the panel and the
        /// control is suspended while properties are set and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.triggerSourceSubSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.triggerSourceSubSel = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.automaticIFCalTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.automaticIFCalTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.triggerIFCalFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.triggerIFCalFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.triggerRelatedGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.ifCalGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.ifCalLabel = new SolriFen.MenuComponents.MenuLabel();
            this.ifCalLabelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.triggerFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.triggerFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.manualTriggerSetupSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.maualTriggerSetupSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.externalTriggerSetupSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.externalTriggerSetupSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.GPIBTriggerSetupSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.GPIBTriggerSetupSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Trigger ";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.triggerSourceSubSel,
            this.triggerSourceSubSelSeparator,
            this.triggerFunc,
            this.triggerFuncSeparator,
            this.manualTriggerSetupSub,
            this.maualTriggerSetupSubSeparator,
            this.externalTriggerSetupSub,
            this.externalTriggerSetupSubSeparator,
            this.GPIBTriggerSetupSub,
            this.GPIBTriggerSetupSubSeparator,
            this.triggerRelatedGroupSeparator,
            this.ifCalLabel,
            this.ifCalLabelSeparator,
            this.automaticIFCalTO,
            this.automaticIFCalTOSeparator,
            this.triggerIFCalFunc,
            this.triggerIFCalFuncSeparator,
            this.ifCalGroupSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 511);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 610);
            // 
            // triggerSourceSubSelSeparator
            // 
            this.triggerSourceSubSelSeparator.Name = "triggerSourceSubSelSeparator";
            this.triggerSourceSubSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // triggerSourceSubSel
            // 
            this.triggerSourceSubSel.ActiveItem = false;
            this.triggerSourceSubSel.AutoSize = false;
            this.triggerSourceSubSel.HasAssociatedTable = false;
            this.triggerSourceSubSel.Name = "triggerSourceSubSel";
            this.triggerSourceSubSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.triggerSourceSubSel.ParamLabel = "Trigger Source";
            this.triggerSourceSubSel.RadioGroupName = null;
            this.triggerSourceSubSel.RadioSelected = false;
            this.triggerSourceSubSel.Rollover = false;
            this.triggerSourceSubSel.Selection = "Internal";
            this.triggerSourceSubSel.ShowChecked = false;
            this.triggerSourceSubSel.ShowHasSubMenu = true;
            this.triggerSourceSubSel.Size = new System.Drawing.Size(198, 58);
            this.triggerSourceSubSel.SubMenuName = "TriggerSourceMenu";
            this.triggerSourceSubSel.TableName = null;
            this.triggerSourceSubSel.Text = "Trigger Source";
            this.triggerSourceSubSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // automaticIFCalTO
            // 
            this.automaticIFCalTO.ActiveItem = false;
            this.automaticIFCalTO.AutoSize = false;
            this.automaticIFCalTO.HasAssociatedTable = false;
            this.automaticIFCalTO.Name = "automaticIFCalTO";
            this.automaticIFCalTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.automaticIFCalTO.ParamLabel = "Automatic IF Cal";
            this.automaticIFCalTO.RadioGroupName = null;
            this.automaticIFCalTO.RadioSelected = false;
            this.automaticIFCalTO.Rollover = false;
            this.automaticIFCalTO.ShowChecked = false;
            this.automaticIFCalTO.ShowHasSubMenu = false;
            this.automaticIFCalTO.Size = new System.Drawing.Size(198, 58);
            this.automaticIFCalTO.SubMenuName = null;
            this.automaticIFCalTO.TableName = null;
            this.automaticIFCalTO.Text = "Automatic IF Cal";
            this.automaticIFCalTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.automaticIFCalTO.ToggleSel1 = "ON";
            this.automaticIFCalTO.ToggleSel2 = "OFF";
            this.automaticIFCalTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.automaticIFCalTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.automaticIFCalTO.Click += new System.EventHandler(this.automaticIFCalTO_Click);
            // 
            // automaticIFCalTOSeparator
            // 
            this.automaticIFCalTOSeparator.Name = "automaticIFCalTOSeparator";
            this.automaticIFCalTOSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // triggerIFCalFunc
            // 
            this.triggerIFCalFunc.ActiveItem = false;
            this.triggerIFCalFunc.AutoSize = false;
            this.triggerIFCalFunc.HasAssociatedTable = false;
            this.triggerIFCalFunc.Name = "triggerIFCalFunc";
            this.triggerIFCalFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.triggerIFCalFunc.ParamLabel = "Trigger IF Cal";
            this.triggerIFCalFunc.RadioGroupName = null;
            this.triggerIFCalFunc.RadioSelected = false;
            this.triggerIFCalFunc.Rollover = false;
            this.triggerIFCalFunc.ShowChecked = false;
            this.triggerIFCalFunc.ShowHasSubMenu = false;
            this.triggerIFCalFunc.Size = new System.Drawing.Size(198, 58);
            this.triggerIFCalFunc.SubMenuName = null;
            this.triggerIFCalFunc.TableName = null;
            this.triggerIFCalFunc.Text = "Trigger IF Cal";
            this.triggerIFCalFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.triggerIFCalFunc.Click += new System.EventHandler(this.triggerIFCalFunc_Click);
            // 
            // triggerIFCalFuncSeparator
            // 
            this.triggerIFCalFuncSeparator.Name = "triggerIFCalFuncSeparator";
            this.triggerIFCalFuncSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // triggerRelatedGroupSeparator
            // 
            this.triggerRelatedGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.triggerRelatedGroupSeparator.Name = "triggerRelatedGroupSeparator";
            this.triggerRelatedGroupSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // ifCalGroupSeparator
            // 
            this.ifCalGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.ifCalGroupSeparator.Name = "ifCalGroupSeparator";
            this.ifCalGroupSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // ifCalLabel
            // 
            this.ifCalLabel.AutoSize = false;
            this.ifCalLabel.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifCalLabel.ForeColor = System.Drawing.Color.Blue;
            this.ifCalLabel.Name = "ifCalLabel";
            this.ifCalLabel.ParamLabel = "----IF Calibration----";
            this.ifCalLabel.Size = new System.Drawing.Size(196, 19);
            this.ifCalLabel.Text = "----IF Calibration----";
            // 
            // ifCalLabelSeparator
            // 
            this.ifCalLabelSeparator.Name = "ifCalLabelSeparator";
            this.ifCalLabelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // triggerFunc
            // 
            this.triggerFunc.ActiveItem = false;
            this.triggerFunc.AutoSize = false;
            this.triggerFunc.HasAssociatedTable = false;
            this.triggerFunc.Name = "triggerFunc";
            this.triggerFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.triggerFunc.ParamLabel = "Trigger!";
            this.triggerFunc.RadioGroupName = null;
            this.triggerFunc.RadioSelected = false;
            this.triggerFunc.Rollover = false;
            this.triggerFunc.ShowChecked = false;
            this.triggerFunc.ShowHasSubMenu = false;
            this.triggerFunc.Size = new System.Drawing.Size(198, 58);
            this.triggerFunc.SubMenuName = null;
            this.triggerFunc.TableName = null;
            this.triggerFunc.Text = "Trigger!";
            this.triggerFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.triggerFunc.Click += new System.EventHandler(this.triggerFunc_Click);
            // 
            // triggerFuncSeparator
            // 
            this.triggerFuncSeparator.Name = "triggerFuncSeparator";
            this.triggerFuncSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // manualTriggerSetupSub
            // 
            this.manualTriggerSetupSub.ActiveItem = false;
            this.manualTriggerSetupSub.AutoSize = false;
            this.manualTriggerSetupSub.HasAssociatedTable = false;
            this.manualTriggerSetupSub.Name = "manualTriggerSetupSub";
            this.manualTriggerSetupSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.manualTriggerSetupSub.ParamLabel = "Manual Trigger Setup";
            this.manualTriggerSetupSub.RadioGroupName = null;
            this.manualTriggerSetupSub.RadioSelected = false;
            this.manualTriggerSetupSub.Rollover = false;
            this.manualTriggerSetupSub.ShowChecked = false;
            this.manualTriggerSetupSub.ShowHasSubMenu = true;
            this.manualTriggerSetupSub.Size = new System.Drawing.Size(198, 58);
            this.manualTriggerSetupSub.SubMenuName = "TriggerManualSetupMenu";
            this.manualTriggerSetupSub.TableName = null;
            this.manualTriggerSetupSub.Text = "Manual Trigger Setup";
            this.manualTriggerSetupSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // maualTriggerSetupSubSeparator
            // 
            this.maualTriggerSetupSubSeparator.Name = "maualTriggerSetupSubSeparator";
            this.maualTriggerSetupSubSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // externalTriggerSetupSub
            // 
            this.externalTriggerSetupSub.ActiveItem = false;
            this.externalTriggerSetupSub.AutoSize = false;
            this.externalTriggerSetupSub.HasAssociatedTable = false;
            this.externalTriggerSetupSub.Name = "externalTriggerSetupSub";
            this.externalTriggerSetupSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.externalTriggerSetupSub.ParamLabel = "External Trigger Setup";
            this.externalTriggerSetupSub.RadioGroupName = null;
            this.externalTriggerSetupSub.RadioSelected = false;
            this.externalTriggerSetupSub.Rollover = false;
            this.externalTriggerSetupSub.ShowChecked = false;
            this.externalTriggerSetupSub.ShowHasSubMenu = true;
            this.externalTriggerSetupSub.Size = new System.Drawing.Size(198, 58);
            this.externalTriggerSetupSub.SubMenuName = "TriggerExternalSetupMenu";
            this.externalTriggerSetupSub.TableName = null;
            this.externalTriggerSetupSub.Text = "External Trigger Setup";
            this.externalTriggerSetupSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // externalTriggerSetupSubSeparator
            // 
            this.externalTriggerSetupSubSeparator.Name = "externalTriggerSetupSubSeparator";
            this.externalTriggerSetupSubSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // GPIBTriggerSetupSub
            // 
            this.GPIBTriggerSetupSub.ActiveItem = false;
            this.GPIBTriggerSetupSub.AutoSize = false;
            this.GPIBTriggerSetupSub.HasAssociatedTable = false;
            this.GPIBTriggerSetupSub.Name = "GPIBTriggerSetupSub";
            this.GPIBTriggerSetupSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.GPIBTriggerSetupSub.ParamLabel = "GPIB Trigger Setup";
            this.GPIBTriggerSetupSub.RadioGroupName = null;
            this.GPIBTriggerSetupSub.RadioSelected = false;
            this.GPIBTriggerSetupSub.Rollover = false;
            this.GPIBTriggerSetupSub.ShowChecked = false;
            this.GPIBTriggerSetupSub.ShowHasSubMenu = true;
            this.GPIBTriggerSetupSub.Size = new System.Drawing.Size(198, 58);
            this.GPIBTriggerSetupSub.SubMenuName = "TriggerGPIBSetupMenu";
            this.GPIBTriggerSetupSub.TableName = null;
            this.GPIBTriggerSetupSub.Text = "GPIB Trigger Setup";
            this.GPIBTriggerSetupSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // GPIBTriggerSetupSubSeparator
            // 
            this.GPIBTriggerSetupSubSeparator.Name = "GPIBTriggerSetupSubSeparator";
            this.GPIBTriggerSetupSubSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // TriggerMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "TriggerMenu";
            this.Name = "TriggerMenu";
            this.Size = new System.Drawing.Size(200, 686);
            this.Title = "Trigger ";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
