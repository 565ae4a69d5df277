/*
 * Shows and edits the external trigger settings held by SystemControl.Trigger: the trigger type (a
 * group of four radio items), the edge polarity, the delay and the handshake switch. Data moves
 * both ways. Item handlers write the user's choice to SystemControl.Trigger and set SendCommit.
 * The Trigger change events come back through handlers into private properties, which keep a local
 * copy and push it into the matching control. SubscribeEvents(true) first pulls the current values
 * and then attaches the four handlers. Turning the handshake on asks for confirmation when a
 * channel is in ext. src fast trigger mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;

using SolriFen.Events;

namespace SolriFen.MenuComponents.Menus
{
    public class TriggerExternalSetupMenu : BaseMenuControl
    {
        /// <summary>
        /// Local copies of the trigger settings, filled by updateLocalVariables and the
        /// change-event handlers; the defaults apply only until the first subscribe.
        /// </summary>
        private MTEnum.TriggerType triggerType = MTEnum.TriggerType.OneChannel;
        private bool triggerPostiveEdge = true;
        private float triggerDelay = 0.0f;
        private bool isTriggerHandshakeOn = false;

        private SubRMenuItem triggerAllChannelsSel;
        private System.Windows.Forms.ToolStripSeparator triggerAllChannelsSelSeparator;
        private SubRMenuItem triggerOneChannelSel;
        private System.Windows.Forms.ToolStripSeparator triggerOneChannelSelSeparator;
        private SubRMenuItem triggerOnePortSel;
        private System.Windows.Forms.ToolStripSeparator triggerOnePortSelSeparator;
        private SubRMenuItem triggerOnePointSel;
        private System.Windows.Forms.ToolStripSeparator triggerOnePointSelSeparator;
        private ToggleRMenuItem triggerEdgeTO;
        private GroupSeparator triggerTypeGroupSeparator;
        private System.Windows.Forms.ToolStripSeparator triggerEdgeTOSeparator;
        private NumericRMenuItem triggerDelayPE;
        private System.Windows.Forms.ToolStripSeparator triggerDelayPESeparator;
        private ToggleRMenuItem triggerHandshakeTO;
        private System.Windows.Forms.ToolStripSeparator triggerHandshakeSeparator;

        /// <summary>
        /// The setter stores the delay, mirrors it into the numeric item as a decimal and then
        /// calls UpdateTextBox. It never writes back to SystemControl.Trigger.
        /// </summary>
        private float TriggerDelay
        {
            get
            {
                return triggerDelay;
            }
            set
            {
                triggerDelay = value;
                triggerDelayPE.NumericVal = (decimal)triggerDelay;
                UpdateTextBox();
            }
        }
        /// <summary>
        /// The setter maps on to Selection2 and off to Selection1, matching the "ON" and "OFF"
        /// labels given to triggerHandshakeTO in InitializeComponent.
        /// </summary>
        private bool IsTriggerHandshakeOn
        {
            get
            {
                return isTriggerHandshakeOn;
            }
            set
            {
                isTriggerHandshakeOn = value;
                if (isTriggerHandshakeOn)
                {
                    triggerHandshakeTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                }
                else
                {
                    triggerHandshakeTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
            }
        }

        /// <summary>
        /// The setter selects the radio item matching the new type. A value outside the four listed
        /// cases is still stored, but no radio item is selected.
        /// </summary>
        private MTEnum.TriggerType TriggerType
        {
            get
            {
                return triggerType;
            }
            set
            {
                triggerType = value;
                switch (triggerType)
                {
                    case MTEnum.TriggerType.AllChannels:
                        triggerAllChannelsSel.RadioSelected = true;
                        break;
                    case MTEnum.TriggerType.OneChannel:
                        triggerOneChannelSel.RadioSelected = true;
                        break;
                    case MTEnum.TriggerType.OnePoint:
                        triggerOnePointSel.RadioSelected = true;
                        break;
                    case MTEnum.TriggerType.OnePort:
                        triggerOnePortSel.RadioSelected = true;
                        break;
                }
            }
        }
        /// <summary>
        /// The setter maps true to Selection1, labelled "Positive Edge", and false to Selection2,
        /// labelled "Negative Edge".
        /// </summary>
        private bool TriggerPositiveEdge
        {
            get
            {
                return triggerPostiveEdge;
            }
            set
            {
                triggerPostiveEdge = value;
                if (value)
                {
                    triggerEdgeTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
                else
                {
                    triggerEdgeTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                }
            }
        }

        public TriggerExternalSetupMenu() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Copies the four current trigger settings from SystemControl.Trigger through the
        /// properties, so each control shows the live value.
        /// </summary>
        protected override void updateLocalVariables()
        {
            base.updateLocalVariables();

            TriggerType = SystemControl.Trigger.ExternalTriggerType;
            TriggerPositiveEdge = SystemControl.Trigger.TriggerPostiveEdge;
            TriggerDelay = SystemControl.Trigger.TriggerDelay;
            IsTriggerHandshakeOn = SystemControl.Trigger.IsTriggerHandshakeOn;
        }

        /// <summary>
        /// On subscribe, values are loaded before the handlers are attached, so the controls are
        /// current even if no change event follows. Unsubscribing with new delegate instances still
        /// removes the handlers, because C# delegates with the same target and method compare
        /// equal.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                updateLocalVariables();
                SystemControl.Trigger.ExternalTriggerTypeChangeEvent +=
                    new EventHandler<OneParamEventArg<MTEnum.TriggerType>>(Trigger_ExternalTriggerTypeChangeEvent);
                SystemControl.Trigger.TriggerPostiveEdgeChangeEvent +=
                    new EventHandler<OneParamEventArg<bool>>(Trigger_TriggerPostiveEdgeChangeEvent);
                SystemControl.Trigger.TriggerDelayChangeEvent +=
                    new EventHandler<OneParamEventArg<float>>(Trigger_TriggerDelayChangeEvent);
                SystemControl.Trigger.TriggerHandshakeChangeEvent +=
                    new EventHandler<OneParamEventArg<bool>>(Trigger_TriggerHandshakeChangeEvent);
            }
            else
            {
                SystemControl.Trigger.ExternalTriggerTypeChangeEvent -=
                    new EventHandler<OneParamEventArg<MTEnum.TriggerType>>(Trigger_ExternalTriggerTypeChangeEvent);
                SystemControl.Trigger.TriggerPostiveEdgeChangeEvent -=
                    new EventHandler<OneParamEventArg<bool>>(Trigger_TriggerPostiveEdgeChangeEvent);
                SystemControl.Trigger.TriggerDelayChangeEvent -=
                    new EventHandler<OneParamEventArg<float>>(Trigger_TriggerDelayChangeEvent);
                SystemControl.Trigger.TriggerHandshakeChangeEvent -=
                    new EventHandler<OneParamEventArg<bool>>(Trigger_TriggerHandshakeChangeEvent);
            }
        }
        /// <summary>
        /// Each of the four change handlers passes its argument into the matching property. That
        /// updates only the local copy and the control, so no change event is raised again.
        /// </summary>
        private void Trigger_TriggerHandshakeChangeEvent(object sender, OneParamEventArg<bool> e)
        {
            IsTriggerHandshakeOn = e.Arg1;
        }
        private void Trigger_TriggerDelayChangeEvent(object sender, OneParamEventArg<float> e)
        {
            TriggerDelay = e.Arg1;
        }
        private void Trigger_ExternalTriggerTypeChangeEvent(object sender, OneParamEventArg<MTEnum.TriggerType> e)
        {
            TriggerType = e.Arg1;
        }
        private void Trigger_TriggerPostiveEdgeChangeEvent(object sender, OneParamEventArg<bool> e)
        {
            TriggerPositiveEdge = e.Arg1;
        }

        /// <summary>
        /// Maps the clicked item's Name to a trigger type. The strings must match the Name values
        /// set in InitializeComponent; any other item sets nothing. Errors are logged, and
        /// SendCommit is set in every case.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            base.HandleSubClick(item);
            try
            {
                switch (item.Name)
                {
                    case "triggerAllChannelsSel":
                        SystemControl.Trigger.ExternalTriggerType = MTEnum.TriggerType.AllChannels;
                        break;
                    case "triggerOneChannelSel":
                        SystemControl.Trigger.ExternalTriggerType = MTEnum.TriggerType.OneChannel;
                        break;
                    case "triggerOnePointSel":
                        SystemControl.Trigger.ExternalTriggerType = MTEnum.TriggerType.OnePoint;
                        break;
                    case "triggerOnePortSel":
                        SystemControl.Trigger.ExternalTriggerType = MTEnum.TriggerType.OnePort;
                        break;
                }
            }
            catch(Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Reads the toggle state after the click: Selection1 means positive edge. If the sender is
        /// not a ToggleRMenuItem, the cast throws; the exception is caught and logged.
        /// </summary>
        private void triggerEdgeTO_Click(object sender, EventArgs e)
        {
            try
            {
                ToggleRMenuItem param = (ToggleRMenuItem)sender;
                GUIEnum.ToggleSel val = param.ToggleValue;
                if (val == GUIEnum.ToggleSel.Selection1)
                {
                    SystemControl.Trigger.TriggerPostiveEdge = true;
                }
                else
                {
                    SystemControl.Trigger.TriggerPostiveEdge = false;
                }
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

        /// <summary>
        /// The event args are cast through object to NumericItemEvent, so this handler works only
        /// when the item raises that type. The decimal value is narrowed to float before it is
        /// stored.
        /// </summary>
        private void triggerDelayPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent param = (NumericItemEvent)(object)e;
                SystemControl.Trigger.TriggerDelay = (float)param.NumericVal;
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

        /// <summary>
        /// Returns true only when the trigger mode is ExtSrcFast and at least one channel's
        /// ExternalSrcControl reports fast trigger mode. The loop stops at the first match. An
        /// empty channel collection gives false.
        /// </summary>
        private bool AnyChannelHasExtSrcFastTrigger()
        {
            bool retVal = false;
            if (SystemControl.Trigger.TriggerMode == MTEnum.TriggerMode.ExtSrcFast)
            {
                foreach(IChannel channel in SystemControl.ChannelCollection) 
                {
                    if(channel.ExternalSrcControl.IsFastTriggerMode) {
                        retVal = true;
                        break;
                    }
                }
            }

            return retVal;
        }
        /// <summary>
        /// Switching the handshake off never prompts. Switching it on prompts only when
        /// AnyChannelHasExtSrcFastTrigger returns true. On Cancel the toggle is put back to
        /// Selection1 ("OFF"), so the control does not show ON while the setting stays off.
        /// SendCommit is still set after a cancel.
        /// </summary>
        private void triggerHandshakeTO_Click(object sender, EventArgs e)
        {
            try
            {
                ToggleRMenuItem param = (ToggleRMenuItem)sender;
                GUIEnum.ToggleSel val = param.ToggleValue;
                if (val == GUIEnum.ToggleSel.Selection1)
                {
                    SystemControl.Trigger.IsTriggerHandshakeOn = false;
                }
                else
                {
                    if (AnyChannelHasExtSrcFastTrigger())
                    {
                        DialogResult result = MessageBox.Show(this,"Note: Enabling this will turn off ext. src fast trigger mode for all channels.","Proceed?", MessageBoxButtons.OKCancel,MessageBoxIcon.Question);
                        if (result == DialogResult.OK)
                        {
                            SystemControl.Trigger.IsTriggerHandshakeOn = true;
                        }
                        else
                        {
                            triggerHandshakeTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                        }
                    }
                    else
                    {
                        SystemControl.Trigger.IsTriggerHandshakeOn = true;
                    }
                }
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

        #region Windows Control Generated Code
        /// <summary>
        /// Disposes the designer container when one exists and then lets the base class release the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Stays null unless designer components are added; Dispose checks for that.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Builds the menu items. The AddRange order sets the display order: the four type radios,
        /// the group separator, then delay, edge and handshake. The four radios share
        /// RadioGroupName "TriggerSetupSelection". The designer marks All Channels as selected, but
        /// updateLocalVariables replaces that on subscribe. The OnePort item is labelled "Trig. One
        /// Sweep". The delay item shows four decimal places and uses the Nano prefix with a Seconds
        /// terminator.
        /// </summary>
        private void InitializeComponent() {
            this.triggerAllChannelsSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.triggerAllChannelsSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.triggerOneChannelSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.triggerOneChannelSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.triggerOnePortSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.triggerOnePortSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.triggerOnePointSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.triggerOnePointSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.triggerEdgeTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.triggerEdgeTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.triggerTypeGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.triggerDelayPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.triggerDelayPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.triggerHandshakeTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.triggerHandshakeSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Ext. Trigger ";
            this.menuTitleStrip.Size = new System.Drawing.Size(194, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.triggerAllChannelsSel,
            this.triggerAllChannelsSelSeparator,
            this.triggerOneChannelSel,
            this.triggerOneChannelSelSeparator,
            this.triggerOnePortSel,
            this.triggerOnePortSelSeparator,
            this.triggerOnePointSel,
            this.triggerOnePointSelSeparator,
            this.triggerTypeGroupSeparator,
            this.triggerDelayPE,
            this.triggerDelayPESeparator,
            this.triggerEdgeTO,
            this.triggerEdgeTOSeparator,
            this.triggerHandshakeTO,
            this.triggerHandshakeSeparator});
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
            // triggerAllChannelsSel
            // 
            this.triggerAllChannelsSel.ActiveItem = false;
            this.triggerAllChannelsSel.AutoSize = false;
            this.triggerAllChannelsSel.HasAssociatedTable = false;
            this.triggerAllChannelsSel.IsRadio = true;
            this.triggerAllChannelsSel.Name = "triggerAllChannelsSel";
            this.triggerAllChannelsSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.triggerAllChannelsSel.ParamLabel = "Trig. All Chan.";
            this.triggerAllChannelsSel.RadioGroupName = "TriggerSetupSelection";
            this.triggerAllChannelsSel.RadioSelected = true;
            this.triggerAllChannelsSel.Rollover = false;
            this.triggerAllChannelsSel.ShowChecked = false;
            this.triggerAllChannelsSel.ShowHasSubMenu = false;
            this.triggerAllChannelsSel.Size = new System.Drawing.Size(198, 58);
            this.triggerAllChannelsSel.SubMenuName = null;
            this.triggerAllChannelsSel.TableName = null;
            this.triggerAllChannelsSel.Text = "Trig. All Chan.";
            this.triggerAllChannelsSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // triggerAllChannelsSelSeparator
            // 
            this.triggerAllChannelsSelSeparator.Name = "triggerAllChannelsSelSeparator";
            this.triggerAllChannelsSelSeparator.Size = new System.Drawing.Size(192, 6);
            // 
            // triggerOneChannelSel
            // 
            this.triggerOneChannelSel.ActiveItem = false;
            this.triggerOneChannelSel.AutoSize = false;
            this.triggerOneChannelSel.HasAssociatedTable = false;
            this.triggerOneChannelSel.IsRadio = true;
            this.triggerOneChannelSel.Name = "triggerOneChannelSel";
            this.triggerOneChannelSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.triggerOneChannelSel.ParamLabel = "Trig. One Chan.";
            this.triggerOneChannelSel.RadioGroupName = "TriggerSetupSelection";
            this.triggerOneChannelSel.RadioSelected = false;
            this.triggerOneChannelSel.Rollover = false;
            this.triggerOneChannelSel.ShowChecked = false;
            this.triggerOneChannelSel.ShowHasSubMenu = false;
            this.triggerOneChannelSel.Size = new System.Drawing.Size(198, 58);
            this.triggerOneChannelSel.SubMenuName = null;
            this.triggerOneChannelSel.TableName = null;
            this.triggerOneChannelSel.Text = "Trig. One Chan.";
            this.triggerOneChannelSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // triggerOneChannelSelSeparator
            // 
            this.triggerOneChannelSelSeparator.Name = "triggerOneChannelSelSeparator";
            this.triggerOneChannelSelSeparator.Size = new System.Drawing.Size(192, 6);
            // 
            // triggerOnePortSel
            // 
            this.triggerOnePortSel.ActiveItem = false;
            this.triggerOnePortSel.AutoSize = false;
            this.triggerOnePortSel.HasAssociatedTable = false;
            this.triggerOnePortSel.IsRadio = true;
            this.triggerOnePortSel.Name = "triggerOnePortSel";
            this.triggerOnePortSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.triggerOnePortSel.ParamLabel = "Trig. One Sweep";
            this.triggerOnePortSel.RadioGroupName = "TriggerSetupSelection";
            this.triggerOnePortSel.RadioSelected = false;
            this.triggerOnePortSel.Rollover = false;
            this.triggerOnePortSel.ShowChecked = false;
            this.triggerOnePortSel.ShowHasSubMenu = false;
            this.triggerOnePortSel.Size = new System.Drawing.Size(198, 58);
            this.triggerOnePortSel.SubMenuName = null;
            this.triggerOnePortSel.TableName = null;
            this.triggerOnePortSel.Text = "Trig. One Sweep";
            this.triggerOnePortSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // triggerOnePortSelSeparator
            // 
            this.triggerOnePortSelSeparator.Name = "triggerOnePortSelSeparator";
            this.triggerOnePortSelSeparator.Size = new System.Drawing.Size(192, 6);
            // 
            // triggerOnePointSel
            // 
            this.triggerOnePointSel.ActiveItem = false;
            this.triggerOnePointSel.AutoSize = false;
            this.triggerOnePointSel.HasAssociatedTable = false;
            this.triggerOnePointSel.IsRadio = true;
            this.triggerOnePointSel.Name = "triggerOnePointSel";
            this.triggerOnePointSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.triggerOnePointSel.ParamLabel = "Trig. One Point";
            this.triggerOnePointSel.RadioGroupName = "TriggerSetupSelection";
            this.triggerOnePointSel.RadioSelected = false;
            this.triggerOnePointSel.Rollover = false;
            this.triggerOnePointSel.ShowChecked = false;
            this.triggerOnePointSel.ShowHasSubMenu = false;
            this.triggerOnePointSel.Size = new System.Drawing.Size(198, 58);
            this.triggerOnePointSel.SubMenuName = null;
            this.triggerOnePointSel.TableName = null;
            this.triggerOnePointSel.Text = "Trig. One Point";
            this.triggerOnePointSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // triggerOnePointSelSeparator
            // 
            this.triggerOnePointSelSeparator.Name = "triggerOnePointSelSeparator";
            this.triggerOnePointSelSeparator.Size = new System.Drawing.Size(192, 6);
            // 
            // triggerEdgeTO
            // 
            this.triggerEdgeTO.ActiveItem = false;
            this.triggerEdgeTO.AutoSize = false;
            this.triggerEdgeTO.HasAssociatedTable = false;
            this.triggerEdgeTO.Name = "triggerEdgeTO";
            this.triggerEdgeTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.triggerEdgeTO.ParamLabel = "Trigger On";
            this.triggerEdgeTO.RadioGroupName = null;
            this.triggerEdgeTO.RadioSelected = false;
            this.triggerEdgeTO.Rollover = false;
            this.triggerEdgeTO.ShowChecked = false;
            this.triggerEdgeTO.ShowHasSubMenu = false;
            this.triggerEdgeTO.Size = new System.Drawing.Size(198, 58);
            this.triggerEdgeTO.SubMenuName = null;
            this.triggerEdgeTO.TableName = null;
            this.triggerEdgeTO.Text = "Trigger On";
            this.triggerEdgeTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.triggerEdgeTO.ToggleSel1 = "Positive Edge";
            this.triggerEdgeTO.ToggleSel2 = "Negative Edge";
            this.triggerEdgeTO.ToggleType = SolriFen.GUIEnum.ToggleType.HighLow;
            this.triggerEdgeTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.triggerEdgeTO.Click += new System.EventHandler(this.triggerEdgeTO_Click);
            // 
            // triggerEdgeTOSeparator
            // 
            this.triggerEdgeTOSeparator.Name = "triggerEdgeTOSeparator";
            this.triggerEdgeTOSeparator.Size = new System.Drawing.Size(192, 6);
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
            this.triggerDelayPE.DielectricVal = 1.000649;
            this.triggerDelayPE.DNumericVal = 0;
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
            this.triggerDelayPE.Size = new System.Drawing.Size(198, 58);
            this.triggerDelayPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.triggerDelayPE.SubMenuName = null;
            this.triggerDelayPE.TableName = null;
            this.triggerDelayPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Nano;
            this.triggerDelayPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Seconds;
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
            // triggerHandshakeTO
            // 
            this.triggerHandshakeTO.ActiveItem = false;
            this.triggerHandshakeTO.AutoSize = false;
            this.triggerHandshakeTO.HasAssociatedTable = false;
            this.triggerHandshakeTO.Name = "triggerHandshakeTO";
            this.triggerHandshakeTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.triggerHandshakeTO.ParamLabel = "Trigger Handshake";
            this.triggerHandshakeTO.RadioGroupName = null;
            this.triggerHandshakeTO.RadioSelected = false;
            this.triggerHandshakeTO.Rollover = false;
            this.triggerHandshakeTO.ShowChecked = false;
            this.triggerHandshakeTO.ShowHasSubMenu = false;
            this.triggerHandshakeTO.Size = new System.Drawing.Size(198, 58);
            this.triggerHandshakeTO.SubMenuName = null;
            this.triggerHandshakeTO.TableName = null;
            this.triggerHandshakeTO.Text = "Trigger Handshake";
            this.triggerHandshakeTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.triggerHandshakeTO.ToggleSel1 = "OFF";
            this.triggerHandshakeTO.ToggleSel2 = "ON";
            this.triggerHandshakeTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.triggerHandshakeTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.triggerHandshakeTO.Click += new System.EventHandler(this.triggerHandshakeTO_Click);
            // 
            // triggerHandshakeSeparator
            // 
            this.triggerHandshakeSeparator.Name = "triggerHandshakeSeparator";
            this.triggerHandshakeSeparator.Size = new System.Drawing.Size(192, 6);
            // 
            // TriggerExternalSetupMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "TriggerExternalSetupMenu";
            this.Name = "TriggerExternalSetupMenu";
            this.Size = new System.Drawing.Size(196, 678);
            this.Title = "Ext. Trigger ";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
