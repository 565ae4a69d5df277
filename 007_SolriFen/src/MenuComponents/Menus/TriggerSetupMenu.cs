/*
 * A menu panel that shows and edits two settings held by SystemControl.Trigger: a trigger delay
 * and an on/off handshake flag. It also has three entries that open the manual, external and GPIB
 * trigger sub-menus. When events are subscribed, it first copies the current values from
 * SystemControl.Trigger into private properties whose setters update the numeric and toggle items,
 * then listens for change events so outside changes keep showing. User edits flow the other way:
 * the item handlers write to SystemControl.Trigger, log any exception, and always set SendCommit.
 */
namespace SolriFen.MenuComponents.Menus
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using SolriFen.Events;
    using AC_MiddleTier;
    using AC_MiddleTierPublic;
    using AC_MiddleTierPublic.Utilities;
    
    public class TriggerSetupMenu : BaseMenuControl
    {
        /// <summary>
        /// Local copy of SystemControl.Trigger.TriggerDelay; it stays 0 until updateLocalVariables
        /// runs on subscribe.
        /// </summary>
        private float triggerDelay = 0.0f;
        private bool isTriggerHandshakeOn = false;

        //-----------------------------------------------------------------//
        #region Main Variables: (not functions)
        //-----------------------------------------------------------------//

        private float TriggerDelay
        {
            get
            {
                return triggerDelay;
            }

            set
            {
                triggerDelay = value;
                // Only the local copy and the numeric item change here; the value reaches
                // SystemControl.Trigger only through triggerDelayPE_NumericValueChanged.
                this.triggerDelayPE.DNumericVal = triggerDelay;

                this.UpdateTextBox();
            }
        }

        //-------------------------------------------------//
        private bool IsTriggerHandshakeOn
        {
            get
            {
                return this.isTriggerHandshakeOn;
            }

            set
            {
                
                this.isTriggerHandshakeOn = value;

                // True maps to Selection2 and false to Selection1, which InitializeComponent
                // labels "ON" and "OFF"; triggerHandshakeTO_Click applies the same mapping in
                // reverse.
                if (this.isTriggerHandshakeOn == true)
                {
                    this.triggerHandshakeTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                }
                else
                {
                    this.triggerHandshakeTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
                
            }
        }

        
        #endregion

        //-------------------------------------------------//

        //-----------------------------------------------------------------//
        #region Main Functions:
        //-----------------------------------------------------------------//

        public TriggerSetupMenu()
            : base()
        {
            this.InitializeComponent();




            // These two-line labels replace the single-line ParamLabel values set in
            // InitializeComponent. They must come after that call, because the items are created
            // there.
            this.externalTriggerSetupSub.ParamLabel = "External Trigger" + Environment.NewLine + "Setup";
            this.gpibTriggerSetupSub.ParamLabel = "GPIB Trigger" + Environment.NewLine + "Setup";
            this.manualTriggerSetupSub.ParamLabel = "Manual Trigger" + Environment.NewLine + "Setup";

        } // TriggerSetup


        /// <summary>
        /// Subscribes to relevant events if necessary.
        /// Unsubscribes if necessary.
        /// Generally called at onShow/Hide
        /// </summary>
        /// <param name="subscribe">Pass true to subscribe, false to unsubscribe</param>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            // Always be sure that you understand what is supposed to happen here!!
            if (subscribe == true)
            {
                // We want to initialize everything here (each time we start).
                // If you don't do this, then it may keep the value from the last
                // time this window was active.  This doesn't always happen though.
                // Be very careful.
                this.updateLocalVariables();

                
                // Subscribing after updateLocalVariables means the controls start from the current
                // values and then follow later changes.
                SystemControl.Trigger.TriggerDelayChangeEvent += new EventHandler<OneParamEventArg<float>>(this.Trigger_TriggerDelayChangeEvent);
                SystemControl.Trigger.TriggerHandshakeChangeEvent += new EventHandler<OneParamEventArg<bool>>(this.Trigger_TriggerHandshakeChangeEvent);
            }
            else // unsubscribe:
            {
                

                // A new delegate built on the same method and instance compares equal, so this
                // removes the handler added above. Without it, the Trigger object keeps a
                // reference to this menu and keeps updating its controls after it is hidden.
                SystemControl.Trigger.TriggerDelayChangeEvent -= new EventHandler<OneParamEventArg<float>>(this.Trigger_TriggerDelayChangeEvent);
                SystemControl.Trigger.TriggerHandshakeChangeEvent -= new EventHandler<OneParamEventArg<bool>>(this.Trigger_TriggerHandshakeChangeEvent);
            }

        } // SubscribeEvents

        //-------------------------------------------------//

        private void Trigger_TriggerHandshakeChangeEvent(object sender, OneParamEventArg<bool> e)
        {
            // Going through the property setter, not the field, makes the toggle item show the new
            // state as well.
            this.IsTriggerHandshakeOn = e.Arg1;
        } // Trigger_TriggerHandshakeChangeEvent

        private void Trigger_TriggerDelayChangeEvent(object sender, OneParamEventArg<float> e)
        {
            this.TriggerDelay = e.Arg1;
        } // Trigger_TriggerDelayChangeEvent


        protected override void updateLocalVariables()
        {
            base.updateLocalVariables();


            // Each assignment runs a setter, so the stored value and its control are refreshed
            // together.
            this.TriggerDelay = SystemControl.Trigger.TriggerDelay;
            this.IsTriggerHandshakeOn = SystemControl.Trigger.IsTriggerHandshakeOn;


        } // updateLocalVariables


        //-------------------------------------------------//

        private void triggerDelayPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                // If e is not a NumericItemEvent, the cast throws; the exception is caught below
                // and only its message is logged.
                NumericItemEvent ne = (NumericItemEvent)e;
                // The item works in decimal with 4 decimal places, and the value is narrowed to
                // float here. The item allows steps of 1 and 5, up to a maximum of 8000000.
                SystemControl.Trigger.TriggerDelay = (float)ne.NumericVal;
            }
            catch (Exception ex)
            {
                this.WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                // SendCommit is set in finally, so it is set even when the cast or the write
                // failed.
                this.SendCommit = true;
            }
        } // triggerDelayPE_NumericValueChanged


        private void triggerHandshakeTO_Click(object sender, EventArgs e)
        {
            try
            {
                // Selection1 turns the handshake off; any other toggle value turns it on.
                GUIEnum.ToggleSel state = ((ToggleRMenuItem)sender).ToggleValue;

                if (state == GUIEnum.ToggleSel.Selection1)
                {
                    SystemControl.Trigger.IsTriggerHandshakeOn = false;
                }
                else
                {
                    SystemControl.Trigger.IsTriggerHandshakeOn = true;
                }
            }
            catch (Exception ex)
            {
                this.WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                this.SendCommit = true;
            }
        }

        #endregion


        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the base class handles the rest.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        } // Dispose

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TriggerSetupMenu));
            this.triggerDelayPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.triggerDelayPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.triggerHandshakeTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.triggerHandShakeTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.externalTriggerSetupSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.externalTriggerSetupSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.gpibTriggerSetupSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.gpibTriggerSetupSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.triggerGeneralGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.manualTriggerSetupSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.manualTriggerSetupSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Trigger Setup";
            resources.ApplyResources(this.menuTitleStrip, "menuTitleStrip");
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.triggerDelayPE,
            this.triggerDelayPESeparator,
            this.triggerHandshakeTO,
            this.triggerHandShakeTOSeparator,
            this.triggerGeneralGroupSeparator,
            this.manualTriggerSetupSub,
            this.manualTriggerSetupSubSeparator,
            this.externalTriggerSetupSub,
            this.externalTriggerSetupSubSeparator,
            this.gpibTriggerSetupSub,
            this.gpibTriggerSetupSubSeparator});
            resources.ApplyResources(this.rMenuStrip, "rMenuStrip");
            // 
            // menuReturnStrip1
            // 
            resources.ApplyResources(this.menuReturnStrip1, "menuReturnStrip1");
            // 
            // scrollablePanel1
            // 
            resources.ApplyResources(this.scrollablePanel1, "scrollablePanel1");
            // 
            // triggerDelayPE
            // 
            this.triggerDelayPE.ActiveItem = false;
            resources.ApplyResources(this.triggerDelayPE, "triggerDelayPE");
            this.triggerDelayPE.DecimalPlaces = 4;
            this.triggerDelayPE.DecimalPlacesStr = "N4";
            this.triggerDelayPE.DielectricVal = 1.000649D;
            this.triggerDelayPE.DNumericVal = 0D;
            this.triggerDelayPE.HasAssociatedTable = false;
            this.triggerDelayPE.LabelTrailingString = "";
            this.triggerDelayPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.triggerDelayPE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.triggerDelayPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.triggerDelayPE.Name = "triggerDelayPE";
            this.triggerDelayPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            917504});
            this.triggerDelayPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.triggerDelayPE.ParamLabel = "Trigger Delay";
            this.triggerDelayPE.ParamLabelVal = "";
            this.triggerDelayPE.PreceedingString = "";
            this.triggerDelayPE.RadioGroupName = null;
            this.triggerDelayPE.RadioSelected = false;
            this.triggerDelayPE.Rollover = false;
            this.triggerDelayPE.ShowChecked = false;
            this.triggerDelayPE.ShowHasSubMenu = false;
            this.triggerDelayPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.triggerDelayPE.SubMenuName = null;
            this.triggerDelayPE.TableName = null;
            this.triggerDelayPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.CarriageReturnNewLine;
            this.triggerDelayPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Actual;
            this.triggerDelayPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.triggerDelayPE.TrailingString = "";
            this.triggerDelayPE.NumericValueChanged += new System.EventHandler(this.triggerDelayPE_NumericValueChanged);
            // 
            // triggerDelayPESeparator
            // 
            this.triggerDelayPESeparator.Name = "triggerDelayPESeparator";
            resources.ApplyResources(this.triggerDelayPESeparator, "triggerDelayPESeparator");
            // 
            // triggerHandshakeTO
            // 
            this.triggerHandshakeTO.ActiveItem = false;
            resources.ApplyResources(this.triggerHandshakeTO, "triggerHandshakeTO");
            this.triggerHandshakeTO.HasAssociatedTable = false;
            this.triggerHandshakeTO.Name = "triggerHandshakeTO";
            this.triggerHandshakeTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.triggerHandshakeTO.ParamLabel = "Trigger Handshake";
            this.triggerHandshakeTO.RadioGroupName = null;
            this.triggerHandshakeTO.RadioSelected = false;
            this.triggerHandshakeTO.Rollover = false;
            this.triggerHandshakeTO.ShowChecked = false;
            this.triggerHandshakeTO.ShowHasSubMenu = false;
            this.triggerHandshakeTO.SubMenuName = null;
            this.triggerHandshakeTO.TableName = null;
            this.triggerHandshakeTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.triggerHandshakeTO.ToggleSel1 = "OFF";
            this.triggerHandshakeTO.ToggleSel2 = "ON";
            this.triggerHandshakeTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.triggerHandshakeTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.triggerHandshakeTO.Click += new System.EventHandler(this.triggerHandshakeTO_Click);
            // 
            // triggerHandShakeTOSeparator
            // 
            this.triggerHandShakeTOSeparator.Name = "triggerHandShakeTOSeparator";
            resources.ApplyResources(this.triggerHandShakeTOSeparator, "triggerHandShakeTOSeparator");
            // 
            // externalTriggerSetupSub
            // 
            this.externalTriggerSetupSub.ActiveItem = false;
            resources.ApplyResources(this.externalTriggerSetupSub, "externalTriggerSetupSub");
            this.externalTriggerSetupSub.HasAssociatedTable = false;
            this.externalTriggerSetupSub.Name = "externalTriggerSetupSub";
            this.externalTriggerSetupSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.externalTriggerSetupSub.ParamLabel = "External Trigger Setup";
            this.externalTriggerSetupSub.RadioGroupName = null;
            this.externalTriggerSetupSub.RadioSelected = false;
            this.externalTriggerSetupSub.Rollover = false;
            this.externalTriggerSetupSub.ShowChecked = false;
            this.externalTriggerSetupSub.ShowHasSubMenu = true;
            this.externalTriggerSetupSub.SubMenuName = "TriggerExternalSetupMenu";
            this.externalTriggerSetupSub.TableName = null;
            this.externalTriggerSetupSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // externalTriggerSetupSubSeparator
            // 
            this.externalTriggerSetupSubSeparator.Name = "externalTriggerSetupSubSeparator";
            resources.ApplyResources(this.externalTriggerSetupSubSeparator, "externalTriggerSetupSubSeparator");
            // 
            // gpibTriggerSetupSub
            // 
            this.gpibTriggerSetupSub.ActiveItem = false;
            resources.ApplyResources(this.gpibTriggerSetupSub, "gpibTriggerSetupSub");
            this.gpibTriggerSetupSub.HasAssociatedTable = false;
            this.gpibTriggerSetupSub.Name = "gpibTriggerSetupSub";
            this.gpibTriggerSetupSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.gpibTriggerSetupSub.ParamLabel = "GPIB Trigger Setup";
            this.gpibTriggerSetupSub.RadioGroupName = null;
            this.gpibTriggerSetupSub.RadioSelected = false;
            this.gpibTriggerSetupSub.Rollover = false;
            this.gpibTriggerSetupSub.ShowChecked = false;
            this.gpibTriggerSetupSub.ShowHasSubMenu = true;
            this.gpibTriggerSetupSub.SubMenuName = "TriggerGPIBSetupMenu";
            this.gpibTriggerSetupSub.TableName = null;
            this.gpibTriggerSetupSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // gpibTriggerSetupSubSeparator
            // 
            this.gpibTriggerSetupSubSeparator.Name = "gpibTriggerSetupSubSeparator";
            resources.ApplyResources(this.gpibTriggerSetupSubSeparator, "gpibTriggerSetupSubSeparator");
            // 
            // triggerGeneralGroupSeparator
            // 
            this.triggerGeneralGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.triggerGeneralGroupSeparator.Name = "triggerGeneralGroupSeparator";
            resources.ApplyResources(this.triggerGeneralGroupSeparator, "triggerGeneralGroupSeparator");
            // 
            // manualTriggerSetupSub
            // 
            this.manualTriggerSetupSub.ActiveItem = false;
            resources.ApplyResources(this.manualTriggerSetupSub, "manualTriggerSetupSub");
            this.manualTriggerSetupSub.HasAssociatedTable = false;
            this.manualTriggerSetupSub.Name = "manualTriggerSetupSub";
            this.manualTriggerSetupSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.manualTriggerSetupSub.ParamLabel = "Manual Trigger Setup";
            this.manualTriggerSetupSub.RadioGroupName = null;
            this.manualTriggerSetupSub.RadioSelected = false;
            this.manualTriggerSetupSub.Rollover = false;
            this.manualTriggerSetupSub.ShowChecked = false;
            this.manualTriggerSetupSub.ShowHasSubMenu = true;
            this.manualTriggerSetupSub.SubMenuName = "TriggerManualSetupMenu";
            this.manualTriggerSetupSub.TableName = null;
            this.manualTriggerSetupSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // manualTriggerSetupSubSeparator
            // 
            this.manualTriggerSetupSubSeparator.Name = "manualTriggerSetupSubSeparator";
            resources.ApplyResources(this.manualTriggerSetupSubSeparator, "manualTriggerSetupSubSeparator");
            // 
            // TriggerSetupMenu
            // 
            resources.ApplyResources(this, "$this");
            this.MenuName = "TriggerSetupMenu";
            this.Name = "TriggerSetupMenu";
            this.Title = "Trigger Setup";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        } // InitializeComponent

        #endregion

        /// <summary>
        /// The order of these items in the AddRange call sets the menu order: delay, handshake,
        /// group separator, then the manual, external and GPIB sub-menu entries, each followed by
        /// its separator. Each entry's SubMenuName is the menu it opens.
        /// </summary>
        private SolriFen.MenuComponents.NumericRMenuItem triggerDelayPE;
        private System.Windows.Forms.ToolStripSeparator triggerDelayPESeparator;
        private SolriFen.MenuComponents.ToggleRMenuItem triggerHandshakeTO;
        private System.Windows.Forms.ToolStripSeparator triggerHandShakeTOSeparator;
        private SolriFen.MenuComponents.SubRMenuItem externalTriggerSetupSub;
        private System.Windows.Forms.ToolStripSeparator externalTriggerSetupSubSeparator;
        private SolriFen.MenuComponents.SubRMenuItem gpibTriggerSetupSub;
        private System.Windows.Forms.ToolStripSeparator gpibTriggerSetupSubSeparator;
        private SolriFen.MenuComponents.GroupSeparator triggerGeneralGroupSeparator;
        private SolriFen.MenuComponents.SubRMenuItem manualTriggerSetupSub;
        private System.Windows.Forms.ToolStripSeparator manualTriggerSetupSubSeparator;

    } // Class

} // Namespace
