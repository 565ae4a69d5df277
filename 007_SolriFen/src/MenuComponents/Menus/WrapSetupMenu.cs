/*
 * Lets the user set phase wrapping and a wrap phase offset for the active trace, and autoscale
 * traces. Values read from ActiveTrace.Scaling fill the toggle and the numeric item, and the two
 * items are enabled only for the graph types listed in GraphType. Events from the trace, its
 * scaling and SystemControl keep the cached fields in step after SubscribeEvents(true). User edits
 * write back to ActiveTrace.Scaling and set SendCommit.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using SolriFen.Events;
using System.Windows.Forms;

using SolriFen.Utilities;

namespace SolriFen.MenuComponents.Menus
{
    public class WrapSetupMenu : BaseMenuControl
    {
        private float phaseOffset = 0;
        private NumericRMenuItem phaseOffsetPE;
        private ToolStripSeparator phaseOffsetPESeparator;
        private ToggleRMenuItem wrappingTO;
        private ToolStripSeparator wrappingTOSeparator;
        private MTEnum.GraphTypeEnum graphType = MTEnum.GraphTypeEnum.LogMag;
        private MTEnum.SystemStateEnum systemStateEnum = MTEnum.SystemStateEnum.PowerOn;
        private bool phaseUnWrappingMode = false;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Maps unwrapping on to Selection1, whose label is "OFF", and off to Selection2, labelled
        /// "ON". For example, true makes the Wrapping toggle read OFF, meaning wrapping is off
        /// while unwrapping is on.
        /// </summary>
        private bool PhaseUnWrappingMode
        {
            get
            {
                return phaseUnWrappingMode;
            }
            set
            {
                phaseUnWrappingMode = value;
                if (phaseUnWrappingMode)
                {
                    wrappingTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
                else
                {
                    wrappingTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                }
            }
        }

        public WrapSetupMenu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Holds the last system state read in updateLocalVariables or reported by
        /// SystemStateChangeEvent.
        /// </summary>
        private MTEnum.SystemStateEnum SystemStateEnum
        {
            get
            {
                return systemStateEnum;
            }
            set
            {
                systemStateEnum = value;
            }
        }
        private void EnableSelection(bool enable)
        {
            wrappingTO.Enabled = enable;
            phaseOffsetPE.Enabled = enable;
        }
        /// <summary>
        /// GraphType is set first so both items are enabled or disabled before their values are
        /// filled in. The offset is cached and pushed to the numeric item before the toggle is set.
        /// </summary>
        protected override void updateLocalVariables()
        {
            this.GraphType = ActiveTrace.GraphType;
            phaseOffset = ActiveTrace.Scaling.PhaseOffset;
            phaseOffsetPE.DNumericVal = phaseOffset;
            PhaseUnWrappingMode = ActiveTrace.Scaling.PhaseUnWrappingMode;
            SystemStateEnum = SystemControl.SystemState;
            base.updateLocalVariables();
        }
        /// <summary>
        /// Attaches the four handlers and then pulls current values, since the events report only
        /// later changes. Detaching with new delegates works because delegates with the same target
        /// and method compare equal.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                ActiveTrace.Scaling.PhaseOffsetEvent += new EventHandler(Scaling_PhaseOffsetEvent);
                ActiveTrace.GraphTypeEvent += new EventHandler<ThreeParamEventArgs<MTEnum.GraphTypeEnum>>(ActiveTrace_GraphTypeEvent);
                ActiveTrace.Scaling.PhaseUnWrappingModeEvent += new EventHandler<ThreeParamEventArgs<bool>>(Scaling_PhaseUnWrappingModeEvent);
                SystemControl.SystemStateChangeEvent += new EventHandler<OneParamEventArg<MTEnum.SystemStateEnum>>(SystemControl_SystemStateChangeEvent);
                updateLocalVariables();
            }
            else
            {
                ActiveTrace.Scaling.PhaseOffsetEvent -= new EventHandler(Scaling_PhaseOffsetEvent);
                ActiveTrace.GraphTypeEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.GraphTypeEnum>>(ActiveTrace_GraphTypeEvent);
                ActiveTrace.Scaling.PhaseUnWrappingModeEvent -= new EventHandler<ThreeParamEventArgs<bool>>(Scaling_PhaseUnWrappingModeEvent);
                SystemControl.SystemStateChangeEvent -= new EventHandler<OneParamEventArg<MTEnum.SystemStateEnum>>(SystemControl_SystemStateChangeEvent);
            }
        }

        private void Scaling_PhaseUnWrappingModeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            PhaseUnWrappingMode = e.ParamValue;
        }
        private void ActiveTrace_GraphTypeEvent(object sender, ThreeParamEventArgs<MTEnum.GraphTypeEnum> e)
        {
            GraphType = e.ParamValue;           
        }
        private void SystemControl_SystemStateChangeEvent(object sender, OneParamEventArg<MTEnum.SystemStateEnum> e)
        {
            this.SystemStateEnum = e.Arg1;
        }
        /// <summary>
        /// The event args must be a ThreeParamEventArgs&lt;float&gt;, or the cast throws. The
        /// offset is cached, shown in the numeric item and the text box is redrawn.
        /// </summary>
        private void Scaling_PhaseOffsetEvent(object sender, EventArgs e)
        {
            ThreeParamEventArgs<float> eArg = (ThreeParamEventArgs<float>)e;
            this.phaseOffset = eArg.ParamValue;
            this.phaseOffsetPE.DNumericVal = this.phaseOffset;
            this.UpdateTextBox();
        }

        /// <summary>
        /// Reads the decimal NumericVal and narrows it to float for the scaling. Errors go to the
        /// console, and SendCommit is set either way.
        /// </summary>
        private void phaseOffsetPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent numItemEvent = (NumericItemEvent)e;
                ActiveTrace.Scaling.PhaseOffset = (float)numItemEvent.NumericVal;
            }
            catch (Exception except)
            {
                Console.WriteLine(except.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }
        /// <summary>
        /// Enables the toggle and offset for magnitude, phase, Smith and polar views and disables
        /// them for any other graph type. For example, LogMag enables both items, while a type
        /// outside the list disables them.
        /// </summary>
        internal MTEnum.GraphTypeEnum GraphType
        {
            get
            {
                return graphType;
            }
            set
            {
                graphType = value;
                bool enabled = false;
                switch (graphType)
                {
                    case MTEnum.GraphTypeEnum.LinearMag:
                    case MTEnum.GraphTypeEnum.LogMag:
                    case MTEnum.GraphTypeEnum.Phase:
                    case MTEnum.GraphTypeEnum.LinearPhase:
                    case MTEnum.GraphTypeEnum.SmithChart:
                    case MTEnum.GraphTypeEnum.SmithR:
                    case MTEnum.GraphTypeEnum.SmithX:
                    case MTEnum.GraphTypeEnum.PolarMag:
                    case MTEnum.GraphTypeEnum.PolarPhase:
                    case MTEnum.GraphTypeEnum.PolarR:
                    case MTEnum.GraphTypeEnum.PolarX:
                    case MTEnum.GraphTypeEnum.PolarG:
                    case MTEnum.GraphTypeEnum.PolarB:
                    case MTEnum.GraphTypeEnum.SmithGCircles:
                    case MTEnum.GraphTypeEnum.SmithBCircles:
                        enabled = true;
                        break;
                    default:
                        enabled = false;
                        break;
                }
                EnableSelection(enabled);
            }
        }


        /// <summary>
        /// Selection1 turns unwrapping on and any other value turns it off, matching the mapping in
        /// PhaseUnWrappingMode.
        /// </summary>
        private void wrappingTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel toggleSel = ((ToggleRMenuItem)sender).ToggleValue;
                if (toggleSel == GUIEnum.ToggleSel.Selection1)
                    ActiveTrace.Scaling.PhaseUnWrappingMode = true;
                else
                    ActiveTrace.Scaling.PhaseUnWrappingMode = false;
            }
            catch (Exception except)
            {
                Console.WriteLine(except.Message);
            }
            finally
            {
                SendCommit = true;
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sizes and layout come from the resource file through ComponentResourceManager. The
        /// toggle starts on Selection2, and the menu is bound to the Scale front-panel key.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WrapSetupMenu));
            this.phaseOffsetPE = new NumericRMenuItem();
            this.phaseOffsetPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.wrappingTO = new ToggleRMenuItem();
            this.wrappingTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Wrap Setup";
            resources.ApplyResources(this.menuTitleStrip, "menuTitleStrip");
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.wrappingTO,
            this.wrappingTOSeparator,
            this.phaseOffsetPE,
            this.phaseOffsetPESeparator});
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
            // phaseOffsetPE
            // 
            this.phaseOffsetPE.ActiveItem = false;
            resources.ApplyResources(this.phaseOffsetPE, "phaseOffsetPE");
            this.phaseOffsetPE.DecimalPlaces = 2;
            this.phaseOffsetPE.DecimalPlacesStr = "N2";
            this.phaseOffsetPE.DielectricVal = 1.000649;
            this.phaseOffsetPE.DNumericVal = 0;
            this.phaseOffsetPE.HasAssociatedTable = false;
            this.phaseOffsetPE.LabelTrailingString = "";
            this.phaseOffsetPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.phaseOffsetPE.MaximumVal = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.phaseOffsetPE.MinimumVal = new decimal(new int[] {
            360,
            0,
            0,
            -2147483648});
            this.phaseOffsetPE.Name = "phaseOffsetPE";
            this.phaseOffsetPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.phaseOffsetPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.phaseOffsetPE.ParamLabel = "Wrap Offset";
            this.phaseOffsetPE.ParamLabelVal = "";
            this.phaseOffsetPE.PreceedingString = "";
            this.phaseOffsetPE.RadioGroupName = null;
            this.phaseOffsetPE.RadioSelected = false;
            this.phaseOffsetPE.Rollover = false;
            this.phaseOffsetPE.ShowChecked = false;
            this.phaseOffsetPE.ShowHasSubMenu = false;
            this.phaseOffsetPE.ShowRadio = true;
            this.phaseOffsetPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.phaseOffsetPE.SubMenuName = null;
            this.phaseOffsetPE.TableName = null;
            this.phaseOffsetPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.phaseOffsetPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Degree;
            this.phaseOffsetPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.phaseOffsetPE.TrailingString = "";
            this.phaseOffsetPE.NumericValueChanged += new System.EventHandler(this.phaseOffsetPE_NumericValueChanged);
            // 
            // phaseOffsetPESeparator
            // 
            this.phaseOffsetPESeparator.Name = "phaseOffsetPESeparator";
            resources.ApplyResources(this.phaseOffsetPESeparator, "phaseOffsetPESeparator");
            // 
            // wrappingTO
            // 
            this.wrappingTO.ActiveItem = false;
            resources.ApplyResources(this.wrappingTO, "wrappingTO");
            this.wrappingTO.HasAssociatedTable = false;
            this.wrappingTO.Name = "wrappingTO";
            this.wrappingTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.wrappingTO.ParamLabel = "Wrapping";
            this.wrappingTO.RadioGroupName = null;
            this.wrappingTO.RadioSelected = false;
            this.wrappingTO.Rollover = false;
            this.wrappingTO.ShowChecked = false;
            this.wrappingTO.ShowHasSubMenu = false;
            this.wrappingTO.ShowRadio = true;
            this.wrappingTO.SubMenuName = null;
            this.wrappingTO.TableName = null;
            this.wrappingTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.wrappingTO.ToggleSel1 = "OFF";
            this.wrappingTO.ToggleSel2 = "ON";
            this.wrappingTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.wrappingTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            this.wrappingTO.Click += new System.EventHandler(this.wrappingTO_Click);
            // 
            // wrappingTOSeparator
            // 
            this.wrappingTOSeparator.Name = "wrappingTOSeparator";
            resources.ApplyResources(this.wrappingTOSeparator, "wrappingTOSeparator");
            // 
            // WrapSetupMenu
            // 
            resources.ApplyResources(this, "$this");
            this.KeyCode = GUIEnum.FrontPanelKeys.Scale;
            this.MenuName = "WrapSetupMenu";
            this.Name = "WrapSetupMenu";
            this.Title = "Wrap Setup";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Autoscales every displayed trace of the channel at activeChanNum.
        /// </summary>
        private void autoscaleActiveChanFunc_Click(object sender, EventArgs e)
        {
            IChannel activeChannel = Channels[activeChanNum];
            AutoScaleSingleChannel(activeChannel);
        }

        /// <summary>
        /// Walks the channel application's trace collection and autoscales only traces whose
        /// IsDisplay is true, skipping hidden ones.
        /// </summary>
        private static void AutoScaleSingleChannel(IChannel activeChannel)
        {
            foreach (ITrace trace in activeChannel.CurrentApplication.TraceCollection)
            {
                if (trace.IsDisplay)
                    trace.Autoscale();
            }
        }

        /// <summary>
        /// Autoscales only the active trace, leaving other traces in the channel as they are.
        /// </summary>
        private void autoscaleActiveTraceFunc_Click(object sender, EventArgs e)
        {
            ActiveTrace.Autoscale();
        }

    }
}
