/*
 * Shows and edits the trigger-out settings held by SystemControl.TriggerOut: an on/off state
 * toggle, a radio group choosing the trigger type, and a polarity toggle and delay entry that the
 * constructor hides. When events are subscribed, the current values are first copied into the
 * local fields through the private properties, and then the TriggerOut change events keep them in
 * step. Each property setter stores the value and moves the matching menu item, so the fields and
 * the items change together. User clicks go the other way and write to SystemControl. Exceptions
 * from those writes go to the event log instead of propagating.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using AC_MiddleTierPublic.Utilities;

using GUIEvents = SolriFen.Events;
using MTUtilities = AC_MiddleTierPublic.Utilities;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace SolriFen.MenuComponents.Menus
{
    public class TriggerOutSetupMenu : BaseMenuControl
    {
        #region Menu Item Fields

        private SubRMenuItem triggerPerMeasurementSel;
        private ToolStripSeparator triggerPerMeasurementSelSeparator;

        private SubRMenuItem triggerPerChannelSel;
        private ToolStripSeparator triggerPerChannelSelSeparator;

        private SubRMenuItem triggerPerSweepSel;
        private ToolStripSeparator triggerPerSweepSelSeparator;

        private SubRMenuItem triggerPerPointSel;
        private ToolStripSeparator triggerPerPointSelSeparator;

        private ToggleRMenuItem triggerPolarityTO;
        
        private GroupSeparator triggerTypeGroupSeparator;

        private ToolStripSeparator triggerPolarityTOSeparator;

        private NumericRMenuItem triggerDelayPE;
        private ToolStripSeparator triggerDelayPESeparator;

        private ToggleRMenuItem triggerOutStateTO;
        private ToolStripSeparator triggerOutStateSeparator;

        #endregion

        #region Local Variables

        /// <summary>
        /// Starts as AllChannels, which matches the designer marking the per-measurement radio item
        /// as selected.
        /// </summary>
        private MTEnum.TriggerType triggerType = MTEnum.TriggerType.AllChannels;
        private bool triggerPosPolarity = true;
        private float triggerDelay = 0.0f;
        private bool triggerState = false;

        #endregion

        #region Local Property

        /// <summary>
        /// Stores the delay and copies it, converted to decimal, into the numeric item before
        /// refreshing its text.
        /// </summary>
        private float TriggerDelay
        {
            get { return triggerDelay; }
            set
            {
                triggerDelay = value;
                triggerDelayPE.NumericVal = (decimal)triggerDelay;
                UpdateTextBox();
            }
        }

        /// <summary>
        /// True maps to Selection2 and false to Selection1, because the designer gives the state
        /// toggle "OFF" as its first choice and "ON" as its second.
        /// </summary>
        private bool TriggerState
        {
            get { return triggerState; }
            set
            {
                triggerState = value;
                if (triggerState)
                triggerOutStateTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                else
                triggerOutStateTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
        }

        /// <summary>
        /// sets the selected trigger type
        /// </summary>
        private MTEnum.TriggerType TriggerType
        {
            get { return triggerType; }
            // The switch has no default case, so a trigger type outside these four is stored but
            // leaves the radio selection unchanged.
            set
            {
                triggerType = value;
                switch (triggerType)
                {
                    case MTEnum.TriggerType.AllChannels:
                        triggerPerMeasurementSel.RadioSelected = true;
                        break;
                    case MTEnum.TriggerType.OneChannel:
                        triggerPerChannelSel.RadioSelected = true;
                        break;
                    case MTEnum.TriggerType.OnePoint:
                        triggerPerPointSel.RadioSelected = true;
                        break;
                    // The names do not line up here: OnePort selects the item labelled "Trig. Per
                    // Sweep".
                    case MTEnum.TriggerType.OnePort:
                        triggerPerSweepSel.RadioSelected = true;
                        break;
                }
            }
        }

        /// <summary>
        /// True selects Selection1, the toggle's "Positive" choice, and false selects "Negative".
        /// </summary>
        private bool TriggerPositivePolarity
        {
            get { return triggerPosPolarity; }
            set
            {
                triggerPosPolarity = value;
                if (value)
                    triggerPolarityTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                else
                    triggerPolarityTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            }
        }

        #endregion

        /// <summary>
        /// Hides the delay, per-point, per-sweep and polarity items along with their separators, so
        /// only the state toggle and the per-measurement and per-channel radios show. The hidden
        /// items still exist, so the property setters can still update them.
        /// </summary>
        public TriggerOutSetupMenu()
        {
            InitializeComponent();
            triggerDelayPE.Visible = false;
            triggerDelayPESeparator.Visible = false;
            triggerPerPointSel.Visible = false;
            triggerPerPointSelSeparator.Visible = false;
            triggerPerSweepSel.Visible = false;
            triggerPerSweepSelSeparator.Visible = false;
            triggerPolarityTO.Visible = false;
            triggerPolarityTOSeparator.Visible = false;
        }

        /// <summary>
        /// Reads mode, polarity and state from SystemControl.TriggerOut and routes them through the
        /// properties so the menu items match the hardware settings.
        /// </summary>
        protected override void updateLocalVariables()
        {
            base.updateLocalVariables();
            TriggerType = SystemControl.TriggerOut.Mode;
            TriggerPositivePolarity = SystemControl.TriggerOut.Polarity == MTEnum.TriggerOutPolarity.Positive;
            TriggerState = SystemControl.TriggerOut.State;
        }
        
        /// <summary>
        /// On subscribe, the menu is refreshed before the handlers are attached, so it shows
        /// current values without waiting for a change event. On unsubscribe, the same three
        /// handlers are detached so a closed menu no longer reacts.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                updateLocalVariables();
                SystemControl.TriggerOut.TriggerOutTypeChangedEvent += Trigger_TriggerOutTypeChangedEvent;
                SystemControl.TriggerOut.TriggerOutPolarityChangedEvent += Trigger_TriggerOutPolarityChangedEvent;
                SystemControl.TriggerOut.TriggerOutStateChangedEvent += Trigger_TriggerOutStateChangedEvent;
            }
            else
            {
                SystemControl.TriggerOut.TriggerOutTypeChangedEvent -= Trigger_TriggerOutTypeChangedEvent;
                SystemControl.TriggerOut.TriggerOutPolarityChangedEvent -= Trigger_TriggerOutPolarityChangedEvent;
                SystemControl.TriggerOut.TriggerOutStateChangedEvent -= Trigger_TriggerOutStateChangedEvent;
            }
        }

        #region Update subscribed events methods

        /// <summary>
        /// Each handler below sets a property, so a change made anywhere in the system moves the
        /// matching menu item as well.
        /// </summary>
        private void Trigger_TriggerOutStateChangedEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<bool> e)
        {
            TriggerState = e.Arg1;
        }

        private void Trigger_TriggerDelayChangeEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<float> e)
        {
            TriggerDelay = e.Arg1;
        }

        private void Trigger_TriggerOutTypeChangedEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<MTEnum.TriggerType> e)
        {
            TriggerType = e.Arg1;
        }

        private void Trigger_TriggerOutPolarityChangedEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<MTEnum.TriggerOutPolarity> e)
        {
            TriggerPositivePolarity = e.Arg1 == MTEnum.TriggerOutPolarity.Positive;
        }

        #endregion

        #region Events

        /// <summary>
        /// Matches on the item's designer Name, not its field name. For example, a click on
        /// triggerPerSweepSel arrives as "triggerOnePortSel" and sets the mode to OnePort. Items
        /// not listed fall through without any change.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            base.HandleSubClick(item);
            try
            {
                switch (item.Name)
                {
                    case "triggerAllChannelsSel":
                        // The menu is not updated here; it follows when TriggerOut raises its
                        // type-changed event and Trigger_TriggerOutTypeChangedEvent sets
                        // TriggerType.
                        SystemControl.TriggerOut.Mode = MTEnum.TriggerType.AllChannels;
                        break;
                    case "triggerOneChannelSel":
                        SystemControl.TriggerOut.Mode = MTEnum.TriggerType.OneChannel;
                        break;
                    case "triggerOnePointSel":
                        SystemControl.TriggerOut.Mode = MTEnum.TriggerType.OnePoint;
                        break;
                    case "triggerOnePortSel":
                        SystemControl.TriggerOut.Mode = MTEnum.TriggerType.OnePort;
                        break;
                }
            }
            catch (Exception exc)
            {
                WriteErrorToEventLog(exc.Message);
            }
        }

        private void triggerPolarityTO_Click(object sender, EventArgs e)
        {
            try
            {
                // Reads the toggle's value as it stands after the click. Selection1 is the
                // "Positive" choice, and any other value sets Negative.
                GUIEnum.ToggleSel toggleVal = ((ToggleRMenuItem)sender).ToggleValue;
                if (toggleVal == GUIEnum.ToggleSel.Selection1)
                    SystemControl.TriggerOut.Polarity = MTEnum.TriggerOutPolarity.Positive;
                else
                    SystemControl.TriggerOut.Polarity = MTEnum.TriggerOutPolarity.Negative;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }
        }

        /// <summary>
        /// The event arguments are cast to NumericItemEvent to read the new value, which is
        /// converted from decimal to float.
        /// </summary>
        private void triggerDelayPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                GUIEvents.NumericItemEvent args = (GUIEvents.NumericItemEvent)e;
                SystemControl.Trigger.TriggerDelay = (float)args.NumericVal;
            }
            catch (Exception exc)
            {
                WriteErrorToEventLog(exc.Message);
            }
            finally
            {
                // Runs in finally, so SendCommit is set whether or not the write succeeded.
                SendCommit = true;
            }
        }

        private bool AnyChannelHasExtSrcFastTrigger()
        {
            bool ret = false;
            if (SystemControl.Trigger.TriggerMode == MTEnum.TriggerMode.ExternalEvent)
            {
                foreach (AC_MiddleTierPublic.IChannel channel in SystemControl.ChannelCollection)
                {
                    if (channel.ExternalSrcControl.IsFastTriggerMode)
                    {
                        ret = true;
                        break;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Like the polarity toggle, this reads the value after the click: Selection1 ("OFF") sets
        /// State to false, and any other value sets it to true.
        /// </summary>
        private void triggerStateTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel toggleVal = ((ToggleRMenuItem)sender).ToggleValue;
                if (toggleVal == GUIEnum.ToggleSel.Selection1)
                    SystemControl.TriggerOut.State = false;
                else
                    SystemControl.TriggerOut.State = true;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }
        }

        #endregion

        #region WindowForms generated code

        /// <summary>
        /// Holds the designer-created components. Dispose releases them only when it is called with
        /// disposing set to true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
			this.triggerPerMeasurementSel = new SolriFen.MenuComponents.SubRMenuItem();
			this.triggerPerMeasurementSelSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.triggerPerChannelSel = new SolriFen.MenuComponents.SubRMenuItem();
			this.triggerPerChannelSelSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.triggerPerSweepSel = new SolriFen.MenuComponents.SubRMenuItem();
			this.triggerPerSweepSelSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.triggerPerPointSel = new SolriFen.MenuComponents.SubRMenuItem();
			this.triggerPerPointSelSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.triggerPolarityTO = new SolriFen.MenuComponents.ToggleRMenuItem();
			this.triggerPolarityTOSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.triggerTypeGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
			this.triggerDelayPE = new SolriFen.MenuComponents.NumericRMenuItem();
			this.triggerDelayPESeparator = new System.Windows.Forms.ToolStripSeparator();
			this.triggerOutStateTO = new SolriFen.MenuComponents.ToggleRMenuItem();
			this.triggerOutStateSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.rMenuStrip.SuspendLayout();
			this.scrollablePanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuTitleStrip
			// 
			this.menuTitleStrip.MenuTitle = "Trigger Out";
			this.menuTitleStrip.Size = new System.Drawing.Size(194, 41);
			// 
			// rMenuStrip
			// 
			this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.triggerOutStateTO,
            this.triggerOutStateSeparator,
            this.triggerPerMeasurementSel,
            this.triggerPerMeasurementSelSeparator,
            this.triggerPerChannelSel,
            this.triggerPerChannelSelSeparator,
            this.triggerPerSweepSel,
            this.triggerPerSweepSelSeparator,
            this.triggerPerPointSel,
            this.triggerPerPointSelSeparator,
            this.triggerTypeGroupSeparator,
            this.triggerDelayPE,
            this.triggerDelayPESeparator,
            this.triggerPolarityTO,
            this.triggerPolarityTOSeparator});
			this.rMenuStrip.Size = new System.Drawing.Size(194, 477);
			// 
			// menuReturnStrip1
			// 
			this.menuReturnStrip1.Size = new System.Drawing.Size(194, 32);
			// 
			// scrollablePanel1
			// 
			this.scrollablePanel1.Size = new System.Drawing.Size(194, 602);
			// 
			// triggerPerMeasurementSel
			// 
			this.triggerPerMeasurementSel.ActiveItem = false;
			this.triggerPerMeasurementSel.AutoSize = false;
			this.triggerPerMeasurementSel.AutoToolTip = true;
			this.triggerPerMeasurementSel.HasAssociatedTable = false;
			this.triggerPerMeasurementSel.IsRadio = true;
			this.triggerPerMeasurementSel.Name = "triggerAllChannelsSel";
			this.triggerPerMeasurementSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.triggerPerMeasurementSel.ParamLabel = "Trig. Per Meas.";
			this.triggerPerMeasurementSel.RadioGroupName = "TriggerSetupSelection";
			this.triggerPerMeasurementSel.RadioSelected = true;
			this.triggerPerMeasurementSel.Rollover = false;
			this.triggerPerMeasurementSel.ShowChecked = false;
			this.triggerPerMeasurementSel.ShowHasSubMenu = false;
			this.triggerPerMeasurementSel.ShowRadio = true;
			this.triggerPerMeasurementSel.Size = new System.Drawing.Size(198, 58);
			this.triggerPerMeasurementSel.SubMenuName = null;
			this.triggerPerMeasurementSel.TableName = null;
			this.triggerPerMeasurementSel.Text = "Trig. Per Meas.";
			this.triggerPerMeasurementSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			// 
			// triggerPerMeasurementSelSeparator
			// 
			this.triggerPerMeasurementSelSeparator.Name = "triggerAllChannelsSelSeparator";
			this.triggerPerMeasurementSelSeparator.Size = new System.Drawing.Size(192, 6);
			// 
			// triggerPerChannelSel
			// 
			this.triggerPerChannelSel.ActiveItem = false;
			this.triggerPerChannelSel.AutoSize = false;
			this.triggerPerChannelSel.HasAssociatedTable = false;
			this.triggerPerChannelSel.IsRadio = true;
			this.triggerPerChannelSel.Name = "triggerOneChannelSel";
			this.triggerPerChannelSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.triggerPerChannelSel.ParamLabel = "Trig. Per Chan.";
			this.triggerPerChannelSel.RadioGroupName = "TriggerSetupSelection";
			this.triggerPerChannelSel.RadioSelected = false;
			this.triggerPerChannelSel.Rollover = false;
			this.triggerPerChannelSel.ShowChecked = false;
			this.triggerPerChannelSel.ShowHasSubMenu = false;
			this.triggerPerChannelSel.ShowRadio = true;
			this.triggerPerChannelSel.Size = new System.Drawing.Size(198, 58);
			this.triggerPerChannelSel.SubMenuName = null;
			this.triggerPerChannelSel.TableName = null;
			this.triggerPerChannelSel.Text = "Trig. Per Chan.";
			this.triggerPerChannelSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			// 
			// triggerPerChannelSelSeparator
			// 
			this.triggerPerChannelSelSeparator.Name = "triggerOneChannelSelSeparator";
			this.triggerPerChannelSelSeparator.Size = new System.Drawing.Size(192, 6);
			// 
			// triggerPerSweepSel
			// 
			this.triggerPerSweepSel.ActiveItem = false;
			this.triggerPerSweepSel.AutoSize = false;
			this.triggerPerSweepSel.HasAssociatedTable = false;
			this.triggerPerSweepSel.IsRadio = true;
			this.triggerPerSweepSel.Name = "triggerOnePortSel";
			this.triggerPerSweepSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.triggerPerSweepSel.ParamLabel = "Trig. Per Sweep";
			this.triggerPerSweepSel.RadioGroupName = "TriggerSetupSelection";
			this.triggerPerSweepSel.RadioSelected = false;
			this.triggerPerSweepSel.Rollover = false;
			this.triggerPerSweepSel.ShowChecked = false;
			this.triggerPerSweepSel.ShowHasSubMenu = false;
			this.triggerPerSweepSel.ShowRadio = true;
			this.triggerPerSweepSel.Size = new System.Drawing.Size(198, 58);
			this.triggerPerSweepSel.SubMenuName = null;
			this.triggerPerSweepSel.TableName = null;
			this.triggerPerSweepSel.Text = "Trig. Per Sweep";
			this.triggerPerSweepSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			// 
			// triggerPerSweepSelSeparator
			// 
			this.triggerPerSweepSelSeparator.Name = "triggerOnePortSelSeparator";
			this.triggerPerSweepSelSeparator.Size = new System.Drawing.Size(192, 6);
			// 
			// triggerPerPointSel
			// 
			this.triggerPerPointSel.ActiveItem = false;
			this.triggerPerPointSel.AutoSize = false;
			this.triggerPerPointSel.HasAssociatedTable = false;
			this.triggerPerPointSel.IsRadio = true;
			this.triggerPerPointSel.Name = "triggerOnePointSel";
			this.triggerPerPointSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.triggerPerPointSel.ParamLabel = "Trig. Per Point";
			this.triggerPerPointSel.RadioGroupName = "TriggerSetupSelection";
			this.triggerPerPointSel.RadioSelected = false;
			this.triggerPerPointSel.Rollover = false;
			this.triggerPerPointSel.ShowChecked = false;
			this.triggerPerPointSel.ShowHasSubMenu = false;
			this.triggerPerPointSel.ShowRadio = true;
			this.triggerPerPointSel.Size = new System.Drawing.Size(198, 58);
			this.triggerPerPointSel.SubMenuName = null;
			this.triggerPerPointSel.TableName = null;
			this.triggerPerPointSel.Text = "Trig. Per Point";
			this.triggerPerPointSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			// 
			// triggerPerPointSelSeparator
			// 
			this.triggerPerPointSelSeparator.Name = "triggerOnePointSelSeparator";
			this.triggerPerPointSelSeparator.Size = new System.Drawing.Size(192, 6);
			// 
			// triggerPolarityTO
			// 
			this.triggerPolarityTO.ActiveItem = false;
			this.triggerPolarityTO.AutoSize = false;
			this.triggerPolarityTO.HasAssociatedTable = false;
			this.triggerPolarityTO.Name = "triggerEdgeTO";
			this.triggerPolarityTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.triggerPolarityTO.ParamLabel = "Polarity";
			this.triggerPolarityTO.RadioGroupName = null;
			this.triggerPolarityTO.RadioSelected = false;
			this.triggerPolarityTO.Rollover = false;
			this.triggerPolarityTO.ShowChecked = false;
			this.triggerPolarityTO.ShowHasSubMenu = false;
			this.triggerPolarityTO.ShowRadio = true;
			this.triggerPolarityTO.Size = new System.Drawing.Size(198, 58);
			this.triggerPolarityTO.SubMenuName = null;
			this.triggerPolarityTO.TableName = null;
			this.triggerPolarityTO.Text = "Trigger On";
			this.triggerPolarityTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			this.triggerPolarityTO.ToggleSel1 = "Positive";
			this.triggerPolarityTO.ToggleSel2 = "Negative";
			this.triggerPolarityTO.ToggleType = SolriFen.GUIEnum.ToggleType.HighLow;
			this.triggerPolarityTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
			this.triggerPolarityTO.Click += new System.EventHandler(this.triggerPolarityTO_Click);
			// 
			// triggerPolarityTOSeparator
			// 
			this.triggerPolarityTOSeparator.Name = "triggerEdgeTOSeparator";
			this.triggerPolarityTOSeparator.Size = new System.Drawing.Size(192, 6);
			// 
			// triggerTypeGroupSeparator
			// 
			this.triggerTypeGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
			this.triggerTypeGroupSeparator.Name = "triggerTypeGroupSeparator";
			this.triggerTypeGroupSeparator.Size = new System.Drawing.Size(192, 6);
			// 
			// triggerDelayPE
			// 
			this.triggerDelayPE.ActiveItem = false;
			this.triggerDelayPE.AutoSize = false;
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
            1316134912,
            2328,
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
            0});
			this.triggerDelayPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.triggerDelayPE.ParamLabel = "Trigger Delay";
			this.triggerDelayPE.ParamLabelVal = null;
			this.triggerDelayPE.PreceedingString = "";
			this.triggerDelayPE.RadioGroupName = null;
			this.triggerDelayPE.RadioSelected = false;
			this.triggerDelayPE.Rollover = false;
			this.triggerDelayPE.ShowChecked = false;
			this.triggerDelayPE.ShowHasSubMenu = false;
			this.triggerDelayPE.ShowRadio = true;
			this.triggerDelayPE.Size = new System.Drawing.Size(198, 58);
			this.triggerDelayPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.triggerDelayPE.SubMenuName = null;
			this.triggerDelayPE.TableName = null;
			this.triggerDelayPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Micro;
			this.triggerDelayPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.TimeSpan;
			this.triggerDelayPE.Text = "Trigger Delay";
			this.triggerDelayPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			this.triggerDelayPE.TrailingString = "";
			this.triggerDelayPE.NumericValueChanged += new System.EventHandler(this.triggerDelayPE_NumericValueChanged);
			// 
			// triggerDelayPESeparator
			// 
			this.triggerDelayPESeparator.Name = "triggerDelayPESeparator";
			this.triggerDelayPESeparator.Size = new System.Drawing.Size(192, 6);
			// 
			// triggerOutStateTO
			// 
			this.triggerOutStateTO.ActiveItem = false;
			this.triggerOutStateTO.AutoSize = false;
			this.triggerOutStateTO.HasAssociatedTable = false;
			this.triggerOutStateTO.Name = "triggerOutStateTO";
			this.triggerOutStateTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.triggerOutStateTO.ParamLabel = "Trigger Out";
			this.triggerOutStateTO.RadioGroupName = null;
			this.triggerOutStateTO.RadioSelected = false;
			this.triggerOutStateTO.Rollover = false;
			this.triggerOutStateTO.ShowChecked = false;
			this.triggerOutStateTO.ShowHasSubMenu = false;
			this.triggerOutStateTO.ShowRadio = true;
			this.triggerOutStateTO.Size = new System.Drawing.Size(198, 58);
			this.triggerOutStateTO.SubMenuName = null;
			this.triggerOutStateTO.TableName = null;
			this.triggerOutStateTO.Text = "Trigger Out";
			this.triggerOutStateTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			this.triggerOutStateTO.ToggleSel1 = "OFF";
			this.triggerOutStateTO.ToggleSel2 = "ON";
			this.triggerOutStateTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
			this.triggerOutStateTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
			this.triggerOutStateTO.Click += new System.EventHandler(this.triggerStateTO_Click);
			// 
			// triggerOutStateSeparator
			// 
			this.triggerOutStateSeparator.Name = "triggerHandshakeSeparator";
			this.triggerOutStateSeparator.Size = new System.Drawing.Size(192, 6);
			// 
			// TriggerOutSetupMenu
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.MenuName = "TriggerOutSetupMenu";
			this.Name = "TriggerOutSetupMenu";
			this.Size = new System.Drawing.Size(196, 678);
			this.Title = "Trigger Out";
			this.rMenuStrip.ResumeLayout(false);
			this.scrollablePanel1.ResumeLayout(false);
			this.scrollablePanel1.PerformLayout();
			this.ResumeLayout(false);

        }

        #endregion
        #endregion

    }
}
