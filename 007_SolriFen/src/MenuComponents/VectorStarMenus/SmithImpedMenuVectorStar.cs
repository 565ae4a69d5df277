/*
 * Lets the user pick the Smith chart readout style for the active trace. When IsVesuvius is false,
 * it also lets the user edit the trace's resistive and reactive impedance terms. Radio clicks are
 * turned into graph types in HandleSubClick and written to ActiveTrace. The trace's change events
 * come back through the GraphType, TraceImpedance and TraceImpedanceReactive properties, which
 * update both the fields and the menu items. SubscribeEvents attaches or detaches those events
 * and, on attach, pulls current values through updateLocalVariables. Numeric item edits write
 * straight to the trace and set SendCommit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.VectorStarMenus
{
    public class SmithImpedMenuVectorStar : BaseMenuControl
    {
        /// <summary>
        /// Starts as Impedance, but the constructor sets RealImag and CheckForSmith overwrites it
        /// whenever GraphType is set to one of the four Smith graph types.
        /// </summary>
        GUIEnum.SmithType smithType = GUIEnum.SmithType.Impedance;
        MTEnum.GraphTypeEnum graphType;
        /// <summary>
        /// Default of 50 holds only until updateLocalVariables reads the trace, which happens only
        /// when IsVesuvius is false; the numeric item itself starts at DNumericVal 0 from the
        /// designer.
        /// </summary>
        float traceImpedance = 50;
        float traceImpedanceReactive = 0;

        #region Local GUI Variables

        /// <summary>
        /// Setting this also highlights the matching menu item through CheckForSmith, so both the
        /// trace event handler and updateLocalVariables keep the menu in step with the trace.
        /// </summary>
        private MTEnum.GraphTypeEnum GraphType
        {
            get { return graphType; }
            set
            {
                graphType = value;
                CheckForSmith(value);
            }
        }

        /// <summary>
        /// The setter pushes the value into traceImpedancePE so the menu shows the trace's value.
        /// It is fed from the trace, not from the item's own change handler, which writes to the
        /// trace instead.
        /// </summary>
        private float TraceImpedance
        {
            get { return traceImpedance; }
            set
            {
                traceImpedance = value;
                traceImpedancePE.DNumericVal = value;
            }
        }

        private float TraceImpedanceReactive
        {
            get { return traceImpedanceReactive; }
            set
            {
                traceImpedanceReactive = value;
                traceImpedanceReactivePE.DNumericVal = value;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Selecting RealImag here overrides the designer, which left smithImpedanceSel as the
        /// selected radio. When IsVesuvius is true, the impedance label, both numeric items and
        /// their separators are hidden, but smithImpedanceSel and its separator stay visible.
        /// </summary>
        public SmithImpedMenuVectorStar()
        {
            InitializeComponent();

            Title = "Smith Imped.";
            smithType = GUIEnum.SmithType.RealImag;
            smithRealImagSel.RadioSelected = true;

            if (IsVesuvius)
            {
                selectionGrpSeparator.Visible = false;
                traceImpedancePE.Visible = false;
                traceImpedancePESeparator.Visible = false;
                traceImpedanceLO.Visible = false;
                traceImpedanceLOSeparator.Visible = false;
                traceImpedanceReactivePE.Visible = false;
            }
        }

        #endregion

        #region Base Menu Functions

        /// <summary>
        /// Graph types other than the four Smith ones match no case, so smithType and the
        /// highlighted item keep their previous state. Only ActiveItem is set here, not
        /// RadioSelected.
        /// </summary>
        private void CheckForSmith(MTEnum.GraphTypeEnum graph)
        {
            // resets the drop down
            switch (graph)
            {
                case MTEnum.GraphTypeEnum.SmithLinPhase:
                    smithType = GUIEnum.SmithType.LinPhase;
                    smithLinPhaseSel.ActiveItem = true;
                    break;
                case MTEnum.GraphTypeEnum.SmithLogPhase:
                    smithType = GUIEnum.SmithType.LogPhase;
                    smithLogPhaseSel.ActiveItem = true;
                    break;
                case MTEnum.GraphTypeEnum.SmithRealImag:
                    smithType = GUIEnum.SmithType.RealImag;
                    smithRealImagSel.ActiveItem = true;
                    break;
                case MTEnum.GraphTypeEnum.SmithImpedance:
                    smithType = GUIEnum.SmithType.Impedance;
                    smithImpedanceSel.ActiveItem = true;
                    break;
            }
        }

        /// <summary>
        /// Any SmithType outside the three named cases falls to the default. For example, RealImag
        /// maps to SmithRealImag through that branch.
        /// </summary>
        private MTEnum.GraphTypeEnum ConvertSmithToGraph(GUIEnum.SmithType type)
        {
            MTEnum.GraphTypeEnum retType;

            switch (type)
            {
                case (GUIEnum.SmithType.LinPhase):
                    retType = MTEnum.GraphTypeEnum.SmithLinPhase;
                    break;
                case (GUIEnum.SmithType.LogPhase):
                    retType = MTEnum.GraphTypeEnum.SmithLogPhase;
                    break;
                case (GUIEnum.SmithType.Impedance):
                    retType = MTEnum.GraphTypeEnum.SmithImpedance;
                    break;
                default:
                    retType = MTEnum.GraphTypeEnum.SmithRealImag;
                    break;
            }

            return retType;
        }

        /// <summary>
        /// Only radio SubRMenuItems are handled here; other items go to the base class. graph
        /// starts as the trace's current type, so a name matching no case leaves it equal and
        /// nothing is written. The finally block sets SendCommit and returns to the previous menu
        /// even if reading or writing ActiveTrace throws.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            if ((item is SubRMenuItem) && (item.IsRadio))
            {
                try
                {
                    MTEnum.GraphTypeEnum graph = ActiveTrace.GraphType;

                    switch (item.Name)
                    {
                        case "smithLinPhaseSel":
                            graph = MTEnum.GraphTypeEnum.SmithLinPhase;
                            break;
                        case "smithLogPhaseSel":
                            graph = MTEnum.GraphTypeEnum.SmithLogPhase;
                            break;
                        case "smithRealImagSel":
                            graph = MTEnum.GraphTypeEnum.SmithRealImag;
                            break;
                        case "smithImpedanceSel":
                            graph = MTEnum.GraphTypeEnum.SmithImpedance;
                            break;
                    }
                    // Write to the trace only when the selection differs from the current readout,
                    // so re-picking the active item leaves the trace untouched.
                    if (graph != ActiveTrace.GraphType) ActiveTrace.GraphType = graph;
                }
                catch (Exception ce)
                {
                    Console.WriteLine(ce.Message);
                }
                finally
                {
                    SendCommit = true;
                    ReturnToPrevMenu();
                }
            }
            else
                base.HandleSubClick(item);
        }

        /// <summary>
        /// The impedance terms are read only when IsVesuvius is false, matching the items the
        /// constructor hides. Assigning GraphType runs CheckForSmith, and the base update runs
        /// last.
        /// </summary>
        protected override void updateLocalVariables()
        {
            if (!IsVesuvius)
            {
                TraceImpedance = ActiveTrace.TraceImpedance;
                TraceImpedanceReactive = ActiveTrace.TraceImpedanceReactiveTerm;
            }
            
            GraphType = ActiveTrace.GraphType;

            base.updateLocalVariables();
        }

        /// <summary>
        /// Attach and detach must use the same IsVesuvius conditions so each handler added is later
        /// removed. Removing with a new delegate works because delegates compare equal when target
        /// and method match. updateLocalVariables runs after attaching so the menu shows the
        /// trace's current state at once.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                ActiveTrace.GraphTypeEvent += new EventHandler<ThreeParamEventArgs<MTEnum.GraphTypeEnum>>(ActiveTrace_GraphTypeEvent);
                
                if (!IsVesuvius)
                {
                    ActiveTrace.TraceImpedanceChangeEvent += new EventHandler<ThreeParamEventArgs<float>>(ActiveTrace_TraceImpedanceChangeEvent);
                    ActiveTrace.TraceImpedanceReactiveChangeEvent += new EventHandler<ThreeParamEventArgs<float>>(ActiveTrace_TraceImpedanceReactiveChangeEvent);
                }

                updateLocalVariables();
            }
            else
            {
                ActiveTrace.GraphTypeEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.GraphTypeEnum>>(ActiveTrace_GraphTypeEvent);

                if (!IsVesuvius)
                {
                    ActiveTrace.TraceImpedanceChangeEvent -= new EventHandler<ThreeParamEventArgs<float>>(ActiveTrace_TraceImpedanceChangeEvent);
                    ActiveTrace.TraceImpedanceReactiveChangeEvent -= new EventHandler<ThreeParamEventArgs<float>>(ActiveTrace_TraceImpedanceReactiveChangeEvent);
                }
            }
        }

        #endregion

        #region Update trace event handlers

        /// <summary>
        /// Routes through the GraphType property so the highlighted readout item follows changes
        /// made elsewhere.
        /// </summary>
        private void ActiveTrace_GraphTypeEvent(object sender, ThreeParamEventArgs<MTEnum.GraphTypeEnum> e)
        {
            GraphType = e.ParamValue;
        }

        private void ActiveTrace_TraceImpedanceChangeEvent(object sender, ThreeParamEventArgs<float> e)
        {
            TraceImpedance = e.ParamValue;
        }

        private void ActiveTrace_TraceImpedanceReactiveChangeEvent(object sender, ThreeParamEventArgs<float> e)
        {
            TraceImpedanceReactive = e.ParamValue;
        }

        #endregion


        #region SubRMenuItem Event Handlers

        /// <summary>
        /// The EventArgs is cast to Events.NumericItemEvent and its value is narrowed to float
        /// before writing the trace. A failed cast or write is logged to the console, and
        /// SendCommit is set either way.
        /// </summary>
        private void traceImpedancePE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                Events.NumericItemEvent numericArg = (Events.NumericItemEvent)e;
                ActiveTrace.TraceImpedance = (float)numericArg.NumericVal;
            }
            catch (Exception ec)
            {
                Console.WriteLine(ec.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Same flow as the resistive handler, but it writes TraceImpedanceReactiveTerm.
        /// </summary>
        private void traceImpedanceReactivePE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                Events.NumericItemEvent numericArg = (Events.NumericItemEvent)e;
                ActiveTrace.TraceImpedanceReactiveTerm = (float)numericArg.NumericVal;
            }
            catch (Exception ec)
            {
                Console.WriteLine(ec.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        #endregion

        #region Component Designer generated code
        
        /// <summary>
        /// Disposes designer components only on an explicit dispose, then always defers to the base
        /// class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


        private IContainer components = null;

        //NOTE: The following procedure is required by the Component Designer
        //It can be modified using the Component Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.smithLinPhaseSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.smithLinPhaseSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.smithLogPhaseSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.smithLogPhaseSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.smithRealImagSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.smithRealImagSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.selectionGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.traceImpedancePE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.traceImpedancePESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.smithImpedanceSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.smithImpedanceSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.readoutLO = new SolriFen.MenuComponents.MenuLabel();
            this.readoutLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.traceImpedanceLO = new SolriFen.MenuComponents.MenuLabel();
            this.traceImpedanceLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.traceImpedanceReactivePE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Smith Imped.";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.readoutLO,
            this.readoutLOSeparator,
            this.smithLinPhaseSel,
            this.smithLinPhaseSelSeparator,
            this.smithLogPhaseSel,
            this.smithLogPhaseSelSeparator,
            this.smithRealImagSel,
            this.smithRealImagSelSeparator,
            this.smithImpedanceSel,
            this.smithImpedanceSelSeparator,
            this.selectionGrpSeparator,
            this.traceImpedanceLO,
            this.traceImpedanceLOSeparator,
            this.traceImpedancePE,
            this.traceImpedanceReactivePE,
            this.traceImpedancePESeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 460);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 602);
            // 
            // smithLinPhaseSel
            // 
            this.smithLinPhaseSel.ActiveItem = false;
            this.smithLinPhaseSel.AutoSize = false;
            this.smithLinPhaseSel.HasAssociatedTable = false;
            this.smithLinPhaseSel.IsRadio = true;
            this.smithLinPhaseSel.Name = "smithLinPhaseSel";
            this.smithLinPhaseSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.smithLinPhaseSel.ParamLabel = "Lin/Phase";
            this.smithLinPhaseSel.RadioGroupName = "SmithSelection";
            this.smithLinPhaseSel.RadioSelected = false;
            this.smithLinPhaseSel.Rollover = false;
            this.smithLinPhaseSel.ShowChecked = false;
            this.smithLinPhaseSel.ShowHasSubMenu = false;
            this.smithLinPhaseSel.ShowRadio = true;
            this.smithLinPhaseSel.Size = new System.Drawing.Size(198, 58);
            this.smithLinPhaseSel.SubMenuName = null;
            this.smithLinPhaseSel.TableName = null;
            this.smithLinPhaseSel.Text = "Lin/Phase";
            this.smithLinPhaseSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // smithLinPhaseSelSeparator
            // 
            this.smithLinPhaseSelSeparator.Name = "smithLinPhaseSelSeparator";
            this.smithLinPhaseSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // smithLogPhaseSel
            // 
            this.smithLogPhaseSel.ActiveItem = false;
            this.smithLogPhaseSel.AutoSize = false;
            this.smithLogPhaseSel.HasAssociatedTable = false;
            this.smithLogPhaseSel.IsRadio = true;
            this.smithLogPhaseSel.Name = "smithLogPhaseSel";
            this.smithLogPhaseSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.smithLogPhaseSel.ParamLabel = "Log/Phase";
            this.smithLogPhaseSel.RadioGroupName = "SmithSelection";
            this.smithLogPhaseSel.RadioSelected = false;
            this.smithLogPhaseSel.Rollover = false;
            this.smithLogPhaseSel.ShowChecked = false;
            this.smithLogPhaseSel.ShowHasSubMenu = false;
            this.smithLogPhaseSel.ShowRadio = true;
            this.smithLogPhaseSel.Size = new System.Drawing.Size(198, 58);
            this.smithLogPhaseSel.SubMenuName = null;
            this.smithLogPhaseSel.TableName = null;
            this.smithLogPhaseSel.Text = "Log/Phase";
            this.smithLogPhaseSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // smithLogPhaseSelSeparator
            // 
            this.smithLogPhaseSelSeparator.Name = "smithLogPhaseSelSeparator";
            this.smithLogPhaseSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // smithRealImagSel
            // 
            this.smithRealImagSel.ActiveItem = false;
            this.smithRealImagSel.AutoSize = false;
            this.smithRealImagSel.HasAssociatedTable = false;
            this.smithRealImagSel.IsRadio = true;
            this.smithRealImagSel.Name = "smithRealImagSel";
            this.smithRealImagSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.smithRealImagSel.ParamLabel = "Real/Imag";
            this.smithRealImagSel.RadioGroupName = "SmithSelection";
            this.smithRealImagSel.RadioSelected = false;
            this.smithRealImagSel.Rollover = false;
            this.smithRealImagSel.ShowChecked = false;
            this.smithRealImagSel.ShowHasSubMenu = false;
            this.smithRealImagSel.ShowRadio = true;
            this.smithRealImagSel.Size = new System.Drawing.Size(198, 58);
            this.smithRealImagSel.SubMenuName = null;
            this.smithRealImagSel.TableName = null;
            this.smithRealImagSel.Text = "Real/Imag";
            this.smithRealImagSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // smithRealImagSelSeparator
            // 
            this.smithRealImagSelSeparator.Name = "smithRealImagSelSeparator";
            this.smithRealImagSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // selectionGrpSeparator
            // 
            this.selectionGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.selectionGrpSeparator.Name = "selectionGrpSeparator";
            this.selectionGrpSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // traceImpedancePE
            // 
            this.traceImpedancePE.ActiveItem = false;
            this.traceImpedancePE.AutoSize = false;
            this.traceImpedancePE.DecimalPlaces = 3;
            this.traceImpedancePE.DecimalPlacesStr = "N3";
            this.traceImpedancePE.DielectricVal = 1.000649;
            this.traceImpedancePE.DNumericVal = 0;
            this.traceImpedancePE.HasAssociatedTable = false;
            this.traceImpedancePE.LabelTrailingString = "";
            this.traceImpedancePE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.traceImpedancePE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.traceImpedancePE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.traceImpedancePE.Name = "traceImpedancePE";
            this.traceImpedancePE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.traceImpedancePE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.traceImpedancePE.ParamLabel = "Resistive Term";
            this.traceImpedancePE.ParamLabelVal = "";
            this.traceImpedancePE.PreceedingString = "";
            this.traceImpedancePE.RadioGroupName = null;
            this.traceImpedancePE.RadioSelected = false;
            this.traceImpedancePE.Rollover = false;
            this.traceImpedancePE.ShowChecked = false;
            this.traceImpedancePE.ShowHasSubMenu = false;
            this.traceImpedancePE.ShowRadio = true;
            this.traceImpedancePE.Size = new System.Drawing.Size(198, 58);
            this.traceImpedancePE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.traceImpedancePE.SubMenuName = null;
            this.traceImpedancePE.TableName = null;
            this.traceImpedancePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.none;
            this.traceImpedancePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.ohm;
            this.traceImpedancePE.Text = "Resistive Term";
            this.traceImpedancePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.traceImpedancePE.TrailingString = "";
            this.traceImpedancePE.NumericValueChanged += new System.EventHandler(this.traceImpedancePE_NumericValueChanged);
            // 
            // traceImpedancePESeparator
            // 
            this.traceImpedancePESeparator.Name = "traceImpedancePESeparator";
            this.traceImpedancePESeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // smithImpedanceSel
            // 
            this.smithImpedanceSel.ActiveItem = false;
            this.smithImpedanceSel.AutoSize = false;
            this.smithImpedanceSel.HasAssociatedTable = false;
            this.smithImpedanceSel.IsRadio = true;
            this.smithImpedanceSel.Name = "smithImpedanceSel";
            this.smithImpedanceSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.smithImpedanceSel.ParamLabel = "Impedance";
            this.smithImpedanceSel.RadioGroupName = "SmithSelection";
            this.smithImpedanceSel.RadioSelected = true;
            this.smithImpedanceSel.Rollover = false;
            this.smithImpedanceSel.ShowChecked = false;
            this.smithImpedanceSel.ShowHasSubMenu = false;
            this.smithImpedanceSel.ShowRadio = true;
            this.smithImpedanceSel.Size = new System.Drawing.Size(198, 58);
            this.smithImpedanceSel.SubMenuName = null;
            this.smithImpedanceSel.TableName = null;
            this.smithImpedanceSel.Text = "Impedance";
            this.smithImpedanceSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // smithImpedanceSelSeparator
            // 
            this.smithImpedanceSelSeparator.Name = "smithImpedanceSelSeparator";
            this.smithImpedanceSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // readoutLO
            // 
            this.readoutLO.AutoSize = false;
            this.readoutLO.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.readoutLO.ForeColor = System.Drawing.Color.Blue;
            this.readoutLO.Name = "readoutLO";
            this.readoutLO.ParamLabel = "--Readout Style--";
            this.readoutLO.Size = new System.Drawing.Size(196, 19);
            this.readoutLO.Text = "--Readout Style--";
            // 
            // readoutLOSeparator
            // 
            this.readoutLOSeparator.Name = "readoutLOSeparator";
            this.readoutLOSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // traceImpedanceLO
            // 
            this.traceImpedanceLO.AutoSize = false;
            this.traceImpedanceLO.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.traceImpedanceLO.ForeColor = System.Drawing.Color.Blue;
            this.traceImpedanceLO.Name = "traceImpedanceLO";
            this.traceImpedanceLO.ParamLabel = "--Trace Impedance--";
            this.traceImpedanceLO.Size = new System.Drawing.Size(196, 19);
            this.traceImpedanceLO.Text = "--Trace Impedance--";
            // 
            // traceImpedanceLOSeparator
            // 
            this.traceImpedanceLOSeparator.Name = "traceImpedanceLOSeparator";
            this.traceImpedanceLOSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // traceImpedanceReactivePE
            // 
            this.traceImpedanceReactivePE.ActiveItem = false;
            this.traceImpedanceReactivePE.AutoSize = false;
            this.traceImpedanceReactivePE.DecimalPlaces = 3;
            this.traceImpedanceReactivePE.DecimalPlacesStr = "N3";
            this.traceImpedanceReactivePE.DielectricVal = 1.000649;
            this.traceImpedanceReactivePE.DNumericVal = 0;
            this.traceImpedanceReactivePE.HasAssociatedTable = false;
            this.traceImpedanceReactivePE.LabelTrailingString = "";
            this.traceImpedanceReactivePE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.traceImpedanceReactivePE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.traceImpedanceReactivePE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.traceImpedanceReactivePE.Name = "traceImpedanceReactivePE";
            this.traceImpedanceReactivePE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.traceImpedanceReactivePE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.traceImpedanceReactivePE.ParamLabel = "Reactive Term (j)";
            this.traceImpedanceReactivePE.ParamLabelVal = null;
            this.traceImpedanceReactivePE.PreceedingString = "";
            this.traceImpedanceReactivePE.RadioGroupName = null;
            this.traceImpedanceReactivePE.RadioSelected = false;
            this.traceImpedanceReactivePE.Rollover = false;
            this.traceImpedanceReactivePE.ShowChecked = false;
            this.traceImpedanceReactivePE.ShowHasSubMenu = false;
            this.traceImpedanceReactivePE.ShowRadio = true;
            this.traceImpedanceReactivePE.Size = new System.Drawing.Size(198, 58);
            this.traceImpedanceReactivePE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.traceImpedanceReactivePE.SubMenuName = null;
            this.traceImpedanceReactivePE.TableName = null;
            this.traceImpedanceReactivePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.none;
            this.traceImpedanceReactivePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.ohm;
            this.traceImpedanceReactivePE.Text = "Reactive Term (j)";
            this.traceImpedanceReactivePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.traceImpedanceReactivePE.TrailingString = "";
            this.traceImpedanceReactivePE.NumericValueChanged += new System.EventHandler(this.traceImpedanceReactivePE_NumericValueChanged);
            // 
            // SmithImpedMenuVectorStar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "SmithImpedMenuVectorStar";
            this.Name = "SmithImpedMenuVectorStar";
            this.Size = new System.Drawing.Size(200, 678);
            this.Title = "Smith Imped.";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// HandleSubClick matches these items by their Name strings, so renaming a radio item in
        /// the designer needs the case labels there updated too.
        /// </summary>
        private SubRMenuItem smithLinPhaseSel;
        private ToolStripSeparator smithLinPhaseSelSeparator;
        private SubRMenuItem smithLogPhaseSel;
        private ToolStripSeparator smithLogPhaseSelSeparator;
        private SubRMenuItem smithRealImagSel;
        private ToolStripSeparator smithRealImagSelSeparator;
        private GroupSeparator selectionGrpSeparator;
        private NumericRMenuItem traceImpedancePE;
        private ToolStripSeparator traceImpedancePESeparator;
        private SubRMenuItem smithImpedanceSel;
        private ToolStripSeparator smithImpedanceSelSeparator;
        private MenuLabel readoutLO;
        private ToolStripSeparator readoutLOSeparator;
        private MenuLabel traceImpedanceLO;
        private ToolStripSeparator traceImpedanceLOSeparator;
        private NumericRMenuItem traceImpedanceReactivePE;
    }
}
