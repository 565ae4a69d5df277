/*
 * Binds a side menu to the polar display settings of the active trace and the active channel. The
 * settings are the polar graph type (log/phase or real/imag), the chart mode, and the start and
 * stop angles. Changes flow both ways. Menu clicks and numeric edits write to ActiveTrace or
 * ActiveChannel.PolarSetup, and every user edit ends with SendCommit set to true. Change events
 * from those objects come back through the private properties, which update the radio items,
 * toggle and angle editors. SubscribeEvents attaches these handlers and then calls
 * updateLocalVariables, so the widgets start in step with the model.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolriFen.Events;
using AC_MiddleTier;
using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.Menus
{
    public class LogPolarMenu
        : BaseMenuControl
    {
        /// <summary>
        /// Written only through GraphType, so storing a new value also runs CheckForPolar to move
        /// the radio selection.
        /// </summary>
        private MTEnum.GraphTypeEnum graphType;
        private MTEnum.PolarChartMode chartMode;
        /// <summary>
        /// The LogPhase initializer is replaced by RealImag in the constructor; after that only
        /// CheckForPolar changes this, and HandleSubClick compares clicks against it.
        /// </summary>
        private GUIEnum.LogPolarType polarType = GUIEnum.LogPolarType.LogPhase;
        private double startAngle;
        private double stopAngle;

        public LogPolarMenu()
            : base()
        {
            InitializeComponent();

            // Overrides both the field initializer and the designer, which had marked Log/Phase as
            // selected, so a new menu shows Real/Imag until the trace reports otherwise.
            this.polarType = GUIEnum.LogPolarType.RealImag;
            this.polarRealImagSel.RadioSelected = true;

            // Replaces the designer text with a two-line label whose second line reads "[Per
            // Channel]".
            chartModeLO.Text = "----Chart Mode----" + System.Environment.NewLine + "[Per Channel]";
        }

        #region Local Parameters
        private MTEnum.GraphTypeEnum GraphType
        {
            get { return graphType; }
            set
            {
                graphType = value;
                CheckForPolar(graphType);
            }
        }

        private MTEnum.PolarChartMode ChartMode
        {
            get { return chartMode; }
            set
            {
                chartMode = value;
                // MagPhase maps to toggle Selection1 and disables both angle editors; every other
                // mode maps to Selection2 and enables them, the inverse of chartModeTO_Click.
                if (chartMode == MTEnum.PolarChartMode.MagPhase)
                {
                    this.chartModeTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                    startAnglePE.Enabled = false;
                    stopAnglePE.Enabled = false;
                }
                else
                {
                    this.chartModeTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                    startAnglePE.Enabled = true;
                    stopAnglePE.Enabled = true;
                }
            }
        }

        private double StopAngle
        {
            get { return stopAngle; }
            set
            {
                stopAngle = value;
                // Pushes the stored value into the editor, so a model change shows on screen.
                stopAnglePE.DNumericVal = stopAngle;
            }
        }

        private double StartAngle
        {
            get { return startAngle; }
            set
            {
                startAngle = value;
                startAnglePE.DNumericVal = startAngle;
            }
        }
        #endregion // Local Parameters
        /// <summary>
        /// Graph types other than the two polar ones fall through the switch and leave polarType
        /// and the radio items unchanged.
        /// </summary>
        private void CheckForPolar(MTEnum.GraphTypeEnum graph)
        {
            switch (graph)
            {
                case MTEnum.GraphTypeEnum.polarLogPhase:
                    polarType = GUIEnum.LogPolarType.LogPhase;
                    this.polarLogPhaseSel.RadioSelected = true;
                    break;
                case MTEnum.GraphTypeEnum.polarRealImag:
                    polarType = GUIEnum.LogPolarType.RealImag;
                    this.polarRealImagSel.RadioSelected = true;
                    break;
            }
        }

        /// <summary>
        /// Any value not listed, as well as RealImag, falls to the default and yields
        /// polarRealImag.
        /// </summary>
        private MTEnum.GraphTypeEnum ConvertPolarToGraph(GUIEnum.LogPolarType type)
        {
            switch (type)
            {
                case GUIEnum.LogPolarType.LogPhase: return MTEnum.GraphTypeEnum.polarLogPhase;
                default:
                case GUIEnum.LogPolarType.RealImag: return MTEnum.GraphTypeEnum.polarRealImag;
            }
        }


        #region RMenu Item Handling
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            // Only radio sub-items are handled here; everything else goes to the base menu.
            if ((item is SubRMenuItem) && (item.IsRadio))
            {
                try
                {
                    // Starts from the current type, so a radio item with an unmatched name leaves
                    // graphType equal to it and nothing is written.
                    MTEnum.GraphTypeEnum graphType = ConvertPolarToGraph(polarType);
                    string name = item.Name;
                    switch (name)
                    {
                        case "polarLogPhaseSel":
                            polarLogPhaseSel.RadioSelected = true;
                            graphType = MTEnum.GraphTypeEnum.polarLogPhase;
                            break;
                        case "polarRealImagSel":
                            polarRealImagSel.RadioSelected = true;
                            graphType = MTEnum.GraphTypeEnum.polarRealImag;
                            break;
                    }
                    // The trace is written only when the click picks the other type; clicking the
                    // already-selected item only reselects its radio.
                    if (graphType != ConvertPolarToGraph(this.polarType))
                        this.ActiveTrace.GraphType = graphType;
                }
                catch (Exception err)
                {
                    Console.WriteLine(err.Message);
                    // The error is logged and rethrown, but the finally block still sets
                    // SendCommit.
                    throw err;
                }
                finally
                {
                    SendCommit = true;
                }
            }
            else
            {
                base.HandleSubClick(item);
            }
        }

        protected override void updateLocalVariables()
        {
            // The order matters: each setter writes straight into its widget, and ChartMode also
            // enables or disables the angle editors before their values are filled in.
            GraphType = ActiveTrace.GraphType;
            ChartMode = ActiveChannel.PolarSetup.ChartType;
            StartAngle = ActiveChannel.PolarSetup.StartAngle;
            StopAngle = ActiveChannel.PolarSetup.StopAngle;

            base.updateLocalVariables();
        }
        #endregion

        #region Event Subscriptions

        protected override void SubscribeEvents(bool subscribe)
        {
            // The base subscriptions run first, for subscribing and unsubscribing alike.
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                // Only the graph-type event comes from the trace; the other three come from the
                // channel's PolarSetup.
                this.ActiveTrace.GraphTypeEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.GraphTypeEnum>>(ActiveTrace_GraphTypeEvent);

                this.ActiveChannel.PolarSetup.ChartTypeChangeEvent += new EventHandler(PolarSetup_ChartTypeChangeEvent);
                this.ActiveChannel.PolarSetup.StartAngleChangeEvent += new EventHandler(PolarSetup_StartAngleChangeEvent);
                this.ActiveChannel.PolarSetup.StopAngleChangeEvent += new EventHandler(PolarSetup_StopAngleChangeEvent);

                // Pulls current values once after subscribing, because events only report later
                // changes.
                updateLocalVariables();
            }
            else
            {
                // Removal with a new delegate works because delegates with the same target and
                // method compare equal.
                this.ActiveTrace.GraphTypeEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.GraphTypeEnum>>(ActiveTrace_GraphTypeEvent);

                this.ActiveChannel.PolarSetup.ChartTypeChangeEvent -= new EventHandler(PolarSetup_ChartTypeChangeEvent);
                this.ActiveChannel.PolarSetup.StartAngleChangeEvent -= new EventHandler(PolarSetup_StartAngleChangeEvent);
                this.ActiveChannel.PolarSetup.StopAngleChangeEvent -= new EventHandler(PolarSetup_StopAngleChangeEvent);
            }
        }

        #region Polar Request Events
        private void ActiveTrace_GraphTypeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.GraphTypeEnum> e)
        {
            GraphType = e.ParamValue;
        }

        #endregion

        #region Polar Pan Response Events
        void PolarSetup_StopAngleChangeEvent(object sender, EventArgs e)
        {
            // The event is declared with plain EventArgs, so the raiser must pass
            // ThreeParamEventArgs<double>; otherwise this cast throws.
            ThreeParamEventArgs<double> args = (ThreeParamEventArgs<double>)e;
            StopAngle = args.ParamValue;
        }

        void PolarSetup_StartAngleChangeEvent(object sender, EventArgs e)
        {
            ThreeParamEventArgs<double> args = (ThreeParamEventArgs<double>)e;
            StartAngle = args.ParamValue;
        }

        void PolarSetup_ChartTypeChangeEvent(object sender, EventArgs e)
        {
            // The args must be ThreeParamEventArgs<PolarChartMode>, or the cast throws.
            ThreeParamEventArgs<MTEnum.PolarChartMode> args = (ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.PolarChartMode>)e;
            ChartMode = args.ParamValue;
        }

        #endregion // Polar Pan Response Events


        #endregion // Event Subscriptions
        #region Event Handlers

        private void chartModeTO_Click(object sender, EventArgs e)
        {
            try
            {
                // Reads the toggle's value after the click: Selection1 writes MagPhase, and any
                // other value writes SwpPosition.
                GUIEnum.ToggleSel value = ((ToggleRMenuItem)sender).ToggleValue;
                if (value == GUIEnum.ToggleSel.Selection1)
                    ActiveChannel.PolarSetup.ChartType = MTEnum.PolarChartMode.MagPhase;
                else
                    ActiveChannel.PolarSetup.ChartType = MTEnum.PolarChartMode.SwpPosition;
            }
            catch (Exception err)
            {
                // Unlike HandleSubClick, errors here are only logged and not rethrown.
                Console.WriteLine(err.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void startAnglePE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent ea = (NumericItemEvent)e;
                // The model is updated here; this handler does not write the editor back, since
                // StartAngle is changed only by updateLocalVariables and the PolarSetup event.
                ActiveChannel.PolarSetup.StartAngle = Convert.ToDouble(ea.NumericVal);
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

        private void stopAnglePE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent ea = (NumericItemEvent)e;
                // Mirrors the start-angle handler: the value goes to the model, errors are only
                // logged, and SendCommit is set anyway.
                ActiveChannel.PolarSetup.StopAngle = Convert.ToDouble(ea.NumericVal);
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
        #endregion
        #region Component Designer generated code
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
            // Only the designer container is disposed here; the base class then releases its own
            // resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.polarLogPhaseSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.polarLogPhaseSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.polarRealImagSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.polarRealImagSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.polarSelGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.chartModeTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.chartModeTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.swpPositionBoundariesLO = new System.Windows.Forms.ToolStripLabel();
            this.swpPositionBoundariesLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.startAnglePE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.startAnglePESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.stopAnglePE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.stopAnglePESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.chartModeLO = new System.Windows.Forms.ToolStripLabel();
            this.chartModeLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Log Polar";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.polarLogPhaseSel,
            this.polarLogPhaseSelSeparator,
            this.polarRealImagSel,
            this.polarRealImagSelSeparator,
            this.polarSelGrpSeparator,
            this.chartModeLO,
            this.chartModeLOSeparator,
            this.chartModeTO,
            this.chartModeTOSeparator,
            this.swpPositionBoundariesLO,
            this.swpPositionBoundariesLOSeparator,
            this.startAnglePE,
            this.startAnglePESeparator,
            this.stopAnglePE,
            this.stopAnglePESeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 399);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 602);
            // 
            // polarLogPhaseSel
            // 
            this.polarLogPhaseSel.ActiveItem = false;
            this.polarLogPhaseSel.AutoSize = false;
            this.polarLogPhaseSel.HasAssociatedTable = false;
            this.polarLogPhaseSel.IsRadio = true;
            this.polarLogPhaseSel.Name = "polarLogPhaseSel";
            this.polarLogPhaseSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.polarLogPhaseSel.ParamLabel = "Log/Phase";
            this.polarLogPhaseSel.RadioGroupName = "PolarSelection";
            this.polarLogPhaseSel.RadioSelected = true;
            this.polarLogPhaseSel.Rollover = false;
            this.polarLogPhaseSel.ShowChecked = false;
            this.polarLogPhaseSel.ShowHasSubMenu = false;
            this.polarLogPhaseSel.Size = new System.Drawing.Size(198, 58);
            this.polarLogPhaseSel.SubMenuName = null;
            this.polarLogPhaseSel.TableName = null;
            this.polarLogPhaseSel.Text = "Log/Phase";
            this.polarLogPhaseSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // polarLogPhaseSelSeparator
            // 
            this.polarLogPhaseSelSeparator.Name = "polarLogPhaseSelSeparator";
            this.polarLogPhaseSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // polarRealImagSel
            // 
            this.polarRealImagSel.ActiveItem = false;
            this.polarRealImagSel.AutoSize = false;
            this.polarRealImagSel.HasAssociatedTable = false;
            this.polarRealImagSel.IsRadio = true;
            this.polarRealImagSel.Name = "polarRealImagSel";
            this.polarRealImagSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.polarRealImagSel.ParamLabel = "Real/Imag";
            this.polarRealImagSel.RadioGroupName = "PolarSelection";
            this.polarRealImagSel.RadioSelected = false;
            this.polarRealImagSel.Rollover = false;
            this.polarRealImagSel.ShowChecked = false;
            this.polarRealImagSel.ShowHasSubMenu = false;
            this.polarRealImagSel.Size = new System.Drawing.Size(198, 58);
            this.polarRealImagSel.SubMenuName = null;
            this.polarRealImagSel.TableName = null;
            this.polarRealImagSel.Text = "Real/Imag";
            this.polarRealImagSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // polarRealImagSelSeparator
            // 
            this.polarRealImagSelSeparator.Name = "polarRealImagSelSeparator";
            this.polarRealImagSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // polarSelGrpSeparator
            // 
            this.polarSelGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.polarSelGrpSeparator.Name = "polarSelGrpSeparator";
            this.polarSelGrpSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // chartModeTO
            // 
            this.chartModeTO.ActiveItem = false;
            this.chartModeTO.AutoSize = false;
            this.chartModeTO.HasAssociatedTable = false;
            this.chartModeTO.Name = "chartModeTO";
            this.chartModeTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.chartModeTO.ParamLabel = "Chart Mode ";
            this.chartModeTO.RadioGroupName = null;
            this.chartModeTO.RadioSelected = false;
            this.chartModeTO.Rollover = false;
            this.chartModeTO.ShowChecked = false;
            this.chartModeTO.ShowHasSubMenu = false;
            this.chartModeTO.Size = new System.Drawing.Size(198, 58);
            this.chartModeTO.SubMenuName = null;
            this.chartModeTO.TableName = "";
            this.chartModeTO.Text = "Chart Mode ";
            this.chartModeTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.chartModeTO.ToggleSel1 = "Mag/Phase";
            this.chartModeTO.ToggleSel2 = "Mag/Swp Position";
            this.chartModeTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.chartModeTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.chartModeTO.Click += new System.EventHandler(this.chartModeTO_Click);
            // 
            // chartModeTOSeparator
            // 
            this.chartModeTOSeparator.Name = "chartModeTOSeparator";
            this.chartModeTOSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // swpPositionBoundariesLO
            // 
            this.swpPositionBoundariesLO.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.swpPositionBoundariesLO.ForeColor = System.Drawing.Color.Blue;
            this.swpPositionBoundariesLO.Name = "swpPositionBoundariesLO";
            this.swpPositionBoundariesLO.Size = new System.Drawing.Size(196, 19);
            this.swpPositionBoundariesLO.Text = "----Boundaries----";
            // 
            // swpPositionBoundariesLOSeparator
            // 
            this.swpPositionBoundariesLOSeparator.Name = "swpPositionBoundariesLOSeparator";
            this.swpPositionBoundariesLOSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // startAnglePE
            // 
            this.startAnglePE.ActiveItem = false;
            this.startAnglePE.AutoSize = false;
            this.startAnglePE.DecimalPlaces = 3;
            this.startAnglePE.DecimalPlacesStr = "N3";
            this.startAnglePE.DielectricVal = 1.000649;
            this.startAnglePE.DNumericVal = 0;
            this.startAnglePE.HasAssociatedTable = false;
            this.startAnglePE.LabelTrailingString = "";
            this.startAnglePE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.startAnglePE.MaximumVal = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.startAnglePE.MinimumVal = new decimal(new int[] {
            360,
            0,
            0,
            -2147483648});
            this.startAnglePE.Name = "startAnglePE";
            this.startAnglePE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.startAnglePE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.startAnglePE.ParamLabel = "Start Angle";
            this.startAnglePE.ParamLabelVal = "";
            this.startAnglePE.PreceedingString = "";
            this.startAnglePE.RadioGroupName = null;
            this.startAnglePE.RadioSelected = false;
            this.startAnglePE.Rollover = false;
            this.startAnglePE.ShowChecked = false;
            this.startAnglePE.ShowHasSubMenu = false;
            this.startAnglePE.Size = new System.Drawing.Size(198, 58);
            this.startAnglePE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.startAnglePE.SubMenuName = null;
            this.startAnglePE.TableName = null;
            this.startAnglePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.u;
            this.startAnglePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.degrees;
            this.startAnglePE.Text = "Start Angle";
            this.startAnglePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.startAnglePE.TrailingString = "";
            this.startAnglePE.NumericValueChanged += new System.EventHandler(this.startAnglePE_NumericValueChanged);
            // 
            // startAnglePESeparator
            // 
            this.startAnglePESeparator.Name = "startAnglePESeparator";
            this.startAnglePESeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // stopAnglePE
            // 
            this.stopAnglePE.ActiveItem = false;
            this.stopAnglePE.AutoSize = false;
            this.stopAnglePE.DecimalPlaces = 3;
            this.stopAnglePE.DecimalPlacesStr = "N3";
            this.stopAnglePE.DielectricVal = 1.000649;
            this.stopAnglePE.DNumericVal = 0;
            this.stopAnglePE.HasAssociatedTable = false;
            this.stopAnglePE.LabelTrailingString = "";
            this.stopAnglePE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.stopAnglePE.MaximumVal = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.stopAnglePE.MinimumVal = new decimal(new int[] {
            360,
            0,
            0,
            -2147483648});
            this.stopAnglePE.Name = "stopAnglePE";
            this.stopAnglePE.NeedRedraw = true;
            this.stopAnglePE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.stopAnglePE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.stopAnglePE.ParamLabel = "Stop Angle";
            this.stopAnglePE.ParamLabelVal = "";
            this.stopAnglePE.PreceedingString = "";
            this.stopAnglePE.RadioGroupName = null;
            this.stopAnglePE.RadioSelected = false;
            this.stopAnglePE.Rollover = false;
            this.stopAnglePE.ShowChecked = false;
            this.stopAnglePE.ShowHasSubMenu = false;
            this.stopAnglePE.Size = new System.Drawing.Size(198, 58);
            this.stopAnglePE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.stopAnglePE.SubMenuName = null;
            this.stopAnglePE.TableName = null;
            this.stopAnglePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.u;
            this.stopAnglePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.degrees;
            this.stopAnglePE.Text = "Stop Angle";
            this.stopAnglePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.stopAnglePE.TrailingString = "";
            this.stopAnglePE.NumericValueChanged += new System.EventHandler(this.stopAnglePE_NumericValueChanged);
            // 
            // stopAnglePESeparator
            // 
            this.stopAnglePESeparator.Name = "stopAnglePESeparator";
            this.stopAnglePESeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // chartModeLO
            // 
            this.chartModeLO.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chartModeLO.ForeColor = System.Drawing.Color.Blue;
            this.chartModeLO.Name = "chartModeLO";
            this.chartModeLO.Size = new System.Drawing.Size(196, 19);
            this.chartModeLO.Text = "----Chart Mode----";
            // 
            // chartModeLOSeparator
            // 
            this.chartModeLOSeparator.Name = "chartModeLOSeparator";
            this.chartModeLOSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // LogPolarMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "LogPolarMenu";
            this.Name = "LogPolarMenu";
            this.Size = new System.Drawing.Size(200, 678);
            this.Title = "Log Polar";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private SubRMenuItem polarLogPhaseSel;
        private System.Windows.Forms.ToolStripSeparator polarLogPhaseSelSeparator;
        private SubRMenuItem polarRealImagSel;
        private System.Windows.Forms.ToolStripSeparator polarRealImagSelSeparator;
        private GroupSeparator polarSelGrpSeparator;
        private ToggleRMenuItem chartModeTO;
        private System.Windows.Forms.ToolStripSeparator chartModeTOSeparator;
        private System.Windows.Forms.ToolStripLabel swpPositionBoundariesLO;
        private System.Windows.Forms.ToolStripSeparator swpPositionBoundariesLOSeparator;
        /// <summary>
        /// Configured in the designer for degrees, three decimals, steps of 1 and 5, and a range of
        /// -360 to 360. The sign bit in the decimal flags word makes the minimum negative.
        /// </summary>
        private NumericRMenuItem startAnglePE;
        private System.Windows.Forms.ToolStripSeparator startAnglePESeparator;
        private NumericRMenuItem stopAnglePE;
        private System.Windows.Forms.ToolStripSeparator stopAnglePESeparator;
        private System.Windows.Forms.ToolStripLabel chartModeLO;
        private System.Windows.Forms.ToolStripSeparator chartModeLOSeparator;
    }
}
