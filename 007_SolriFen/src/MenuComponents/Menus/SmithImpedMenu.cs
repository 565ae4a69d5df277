/*
 * Lets the user pick how the active trace's Smith chart readout is shown, using a radio group of
 * four styles, and holds two hidden numeric items for the trace's resistive and reactive impedance
 * terms. A radio click maps the item's name to a graph type, writes it to the active trace if it
 * differs, commits and returns to the previous menu. In the other direction, subscribing hooks the
 * trace's graph-type event and polls once. Both of those paths go through the GraphType property,
 * which marks the matching radio item active. Edits to the numeric items are written straight to
 * the active trace and committed.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using AC_MiddleTierPublic;
using MTEnum = AC_MiddleTierPublic.MTEnum;

using SolriFen.Events;
namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// Summary description for SmithImpedMenu.
    /// </summary>
    public class SmithImpedMenu : BaseMenuControl
    {
        #region private members

        /// <summary>
        /// Backing value for GraphType. Write through the property instead of here so the radio
        /// items are kept in step.
        /// </summary>
        MTEnum.GraphTypeEnum graphType;

        /// <summary>
        /// Starts as Impedance, but the constructor replaces it with RealImag, and CheckForSmith
        /// updates it whenever one of the four known graph types arrives.
        /// </summary>
        private GUIEnum.SmithType smithType = GUIEnum.SmithType.Impedance;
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

        /// <summary>
        /// Default shown before any trace value arrives. The properties below keep this field and
        /// its numeric item's displayed value together.
        /// </summary>
        private float traceImpedance = 50.0f;
        private float traceImpedanceReactive = 0.0f;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        public SmithImpedMenu()
            : base()
        {
            // Must run first, because every item used below is created in InitializeComponent and
            // touching them earlier would throw a NullReferenceException.
            InitializeComponent();

            this.Title = "Smith Imped.";

            smithType = GUIEnum.SmithType.RealImag;
            // Marks Real/Imag as the starting selection, to match the smithType set just above.
            smithRealImagSel.RadioSelected = true;

            // Hides the trace impedance group and its separators so the menu shows only the
            // readout style choices. The numeric items keep their change handlers.
            selectionGrpSeparator.Visible = false;
            traceImpedancePE.Visible = false;
            traceImpedancePESeparator.Visible = false;
            traceImpedanceLO.Visible = false;
            traceImpedanceLOSeparator.Visible = false;
            traceImpedanceReactivePE.Visible = false;
        }
    #region local properties

        private MTEnum.GraphTypeEnum GraphType
        {
            get
            {
                return this.graphType;
            }
            set
            {
                this.graphType = value;
                // Setting the value also updates smithType and marks the matching radio item, so
                // both the event handler and the polling path refresh the menu through here.
                CheckForSmith(value);
            }
        }

        float TraceImpedance
        {
            get { return this.traceImpedance; }
            set
            {
                traceImpedance = value;
                traceImpedancePE.DNumericVal = value;
            }
        }
        float TraceImpedanceReactive
        {
            get { return this.traceImpedanceReactive; }
            set
                {
                    this.traceImpedanceReactive = value;
                    this.traceImpedanceReactivePE.DNumericVal = value;
                }
        }


    #endregion

    #region local methods

        /// <summary>
        /// Maps a graph type to its Smith style and marks that style's item active; any graph type
        /// outside these four cases changes nothing. For example, LogPhase sets smithType to
        /// LogPhase and activates smithLogPhaseSel. Only the matching item is touched here.
        /// </summary>
        private void CheckForSmith( MTEnum.GraphTypeEnum graph )
        {
            switch(  graph )
            {
                case MTEnum.GraphTypeEnum.LinearPhase:
                    smithType = GUIEnum.SmithType.LinPhase;
                    smithLinPhaseSel.ActiveItem = true;
                    break;
                case MTEnum.GraphTypeEnum.LogPhase:
                    smithType = GUIEnum.SmithType.LogPhase;
                    smithLogPhaseSel.ActiveItem = true;
                    break;
                case MTEnum.GraphTypeEnum.RealImag:
                    smithType = GUIEnum.SmithType.RealImag;
                    smithRealImagSel.ActiveItem = true;
                    break;
                case MTEnum.GraphTypeEnum.Impedance:
                    smithType = GUIEnum.SmithType.Impedance;
                    smithImpedanceSel.ActiveItem = true;
                    break;
            }
        }

        /// <summary>
        /// Reverse of CheckForSmith's mapping. Anything that is not LinPhase, LogPhase or Impedance
        /// falls through to RealImag, so SmithType.RealImag and any unlisted value both give
        /// GraphTypeEnum.RealImag.
        /// </summary>
        private MTEnum.GraphTypeEnum ConvertSmithToGraph( GUIEnum.SmithType type )
        {
            MTEnum.GraphTypeEnum returnType;
            switch(type )
            {
                case GUIEnum.SmithType.LinPhase:
                    returnType = MTEnum.GraphTypeEnum.LinearPhase;
                    break;
                case GUIEnum.SmithType.LogPhase:
                    returnType = MTEnum.GraphTypeEnum.LogPhase;
                    break;
                case GUIEnum.SmithType.Impedance:
                    returnType = MTEnum.GraphTypeEnum.Impedance;
                    break;
                default:    //RealImag
                    returnType = MTEnum.GraphTypeEnum.RealImag;
                    break;
            }
            return returnType;
        }


        #endregion
    #region dll call back methods

        /// <summary>
        /// Only radio sub-items are handled here; other clicks go to the base class.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            if (item is SubRMenuItem && item.IsRadio)
            {
                try
                {
                    // Starting from the trace's current type means an item name missing from the
                    // switch leaves graph equal to it, so nothing is written.
                    MTEnum.GraphTypeEnum graph = this.ActiveTrace.GraphType;

                    string itemName = item.Name;
                    switch (itemName)
                    {
                        case "smithLinPhaseSel":
                            graph = MTEnum.GraphTypeEnum.LinearPhase;
                            break;
                        case "smithLogPhaseSel":
                            graph = MTEnum.GraphTypeEnum.LogPhase;
                            break;
                        case "smithRealImagSel":
                            graph = MTEnum.GraphTypeEnum.RealImag;
                            break;
                        case "smithImpedanceSel":
                            graph = MTEnum.GraphTypeEnum.Impedance;
                            break;
                    }

                    // Writes only on a change, so the trace is never set to the value it already
                    // holds.
                    if (graph != this.ActiveTrace.GraphType)
                        this.ActiveTrace.GraphType = graph;
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                }
                finally
                {
                    // Runs even when reading or writing the trace throws, so a failed selection
                    // still commits and leaves the menu.
                    SendCommit = true;
                    ReturnToPrevMenu();
                }

            }
            else base.HandleSubClick(item);
        }

        // Polls the graph type of the active trace and sets it for the menu
        protected override void updateLocalVariables()
        {
            this.GraphType = ActiveTrace.GraphType;

            base.updateLocalVariables();
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                this.ActiveTrace.GraphTypeEvent += new EventHandler<ThreeParamEventArgs<MTEnum.GraphTypeEnum>>(ActiveTrace_GraphTypeEvent);
                // Polls once right after subscribing, so the radio selection reflects the current
                // trace without waiting for the next event.
                updateLocalVariables();
            }
            else
            {
                // A new delegate still removes the earlier one, because delegates compare equal
                // when they share target and method.
                this.ActiveTrace.GraphTypeEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.GraphTypeEnum>>(ActiveTrace_GraphTypeEvent);
            }
        }

        private void ActiveTrace_GraphTypeEvent(object sender, ThreeParamEventArgs<MTEnum.GraphTypeEnum> e)
        {
            GraphType = e.ParamValue;
        }

        /// <summary>
        /// Stores the value and mirrors it into the resistive item through TraceImpedance.
        /// </summary>
        private void ActiveTrace_TraceImpedanceChangeEvent(object sender, ThreeParamEventArgs<float> e)
        {
            TraceImpedance = e.ParamValue;
        }

        private void ActiveTrace_TraceImpedanceReactiveChangeEvent(object sender, ThreeParamEventArgs<float> e)
        {
            TraceImpedanceReactive = e.ParamValue;
        }

        private void traceImpedancePE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                // If e is not a NumericItemEvent this cast throws. The catch only prints the
                // message, and the commit flag is still set in finally.
                NumericItemEvent numEvent = (NumericItemEvent)e;
                this.ActiveTrace.TraceImpedance = (float)numEvent.NumericVal;
            }
            catch (Exception ee)
            {
                Console.WriteLine(ee.Message);
            }
            finally
            {
                this.SendCommit = true;
            }
        }

        private void traceImpedanceReactivePE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent numEvent = (NumericItemEvent)e;
                // Same pattern as the resistive handler, but this one writes the reactive term.
                this.ActiveTrace.TraceImpedanceReactiveTerm = (float)numEvent.NumericVal;
            }
            catch (Exception ee)
            {
                Console.WriteLine(ee.Message);
            }
            finally
            {
                this.SendCommit = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components stays null unless a container is created for it, so the null check is
            // needed before disposing it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #endregion
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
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
            this.traceImpedancePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Units;
            this.traceImpedancePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.OHMS;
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
            this.traceImpedanceReactivePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Units;
            this.traceImpedanceReactivePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.OHMS;
            this.traceImpedanceReactivePE.Text = "Reactive Term (j)";
            this.traceImpedanceReactivePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.traceImpedanceReactivePE.TrailingString = "";
            this.traceImpedanceReactivePE.NumericValueChanged += new System.EventHandler(this.traceImpedanceReactivePE_NumericValueChanged);
            // 
            // SmithImpedMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "SmithImpedMenu";
            this.Name = "SmithImpedMenu";
            this.Size = new System.Drawing.Size(200, 678);
            this.Title = "Smith Imped.";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
