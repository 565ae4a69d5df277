/*
 * Lets the user choose how the active trace's impedance graph is shown (real, imaginary,
 * magnitude, real and imaginary, inductance or capacitance) and edit its resistive and reactive
 * impedance terms. Data moves both ways. Radio clicks and numeric edits write to ActiveTrace, and
 * ActiveTrace change events come back through the private properties, which update the cached
 * fields, the numeric editors and the highlighted radio item. SubscribeEvents(true) attaches the
 * three trace handlers and then pulls the current values, and SubscribeEvents(false) detaches
 * them. Every write path sets SendCommit, and a radio choice also returns to the previous menu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using SolriFen.MenuComponents;
using SolriFen.Events;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.MenuComponents.Menus
{
    public class ImpedanceGrphMenu : BaseMenuControl
    {
        /// <summary>
        /// Holds 50 only until the first sync from ActiveTrace replaces it.
        /// </summary>
        private float traceImpedance = 50.0F;
        private float traceImpedanceReactive = 0.0F;
        /// <summary>
        /// Cached display mode, used to tell whether a radio click changes anything. The Magnitude
        /// default matches magnitudeSelection being the one radio item created with RadioSelected =
        /// true.
        /// </summary>
        private GUIEnum.ImpedanceGraphType impedanceType = GUIEnum.ImpedanceGraphType.Magnitude;
        private MTEnum.GraphTypeEnum graphType;
        private SubRMenuItem realSelection;
        private ToolStripSeparator realSelectionSeparator;
        private SubRMenuItem imagSelection;
        private ToolStripSeparator imagSelectionSeparator;
        private SubRMenuItem magnitudeSelection;
        private ToolStripSeparator magnitudeSelectionSeparator;
        private SubRMenuItem realImagSelection;
        private ToolStripSeparator realImagSelectionSeparator;
        private GroupSeparator typeSelectionGrpSeparator;
        private NumericRMenuItem traceImpedancePE;
        private ToolStripSeparator traceImpedancePESeparator;
        private MenuLabel traceImpedanceLO;
        private ToolStripSeparator traceImpedanceSeparator;
        private NumericRMenuItem traceImpedanceReactivePE;
        private SubRMenuItem inductanceSelection;
        private SubRMenuItem capacitanceSelection;
        private ToolStripSeparator inductanceSelectionSeparator;
        private ToolStripSeparator capacitanceSelectionSeparator;



        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Impedance graph menu
        /// </summary>
        public ImpedanceGrphMenu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Mirrors the trace's resistive term. The setter keeps the field and the editor's
        /// DNumericVal in step before refreshing the text box. Trace events and
        /// updateLocalVariables assign it, and the editor's own change handler does not.
        /// </summary>
        private float TraceImpedance
        {
            get
            {
                return traceImpedance;
            }
            set
            {
                traceImpedance = value;
                traceImpedancePE.DNumericVal = value;
                UpdateTextBox();
            }
        }

        /// <summary>
        /// Same pattern as TraceImpedance, for the reactive term and its editor.
        /// </summary>
        private float TraceImpedanceReactive
        {
            get
            {
                return traceImpedanceReactive;
            }
            set
            {
                traceImpedanceReactive = value;
                traceImpedanceReactivePE.DNumericVal = value;
                UpdateTextBox();
            }
        }

        /// <summary>
        /// Setting this stores the raw trace graph type and then derives impedanceType and the
        /// active radio item from it.
        /// </summary>
        private MTEnum.GraphTypeEnum GraphType
        {
            get
            {
                return graphType;
            }
            set
            {
                graphType = value;
                CheckForImpedanceType(value);
            }
        }

        /// <summary>
        /// Maps a trace graph type to the menu's display mode and marks the matching radio item. A
        /// graph type outside these six cases leaves impedanceType and every radio item as they
        /// were.
        /// </summary>
        private void CheckForImpedanceType(MTEnum.GraphTypeEnum graph)
        {
            switch(graph)
            { 
                case MTEnum.GraphTypeEnum.GRAPH_IMAGINARY:
                    impedanceType = GUIEnum.ImpedanceGraphType.Imaginary;
                    imagSelection.ActiveItem = true;
                break;

                case MTEnum.GraphTypeEnum.GRAPH_MAGNITUDE:
                    impedanceType = GUIEnum.ImpedanceGraphType.Magnitude;
                    magnitudeSelection.ActiveItem = true;
                break;

                case MTEnum.GraphTypeEnum.GRAPH_REAL:
                    impedanceType = GUIEnum.ImpedanceGraphType.Real;
                    realSelection.ActiveItem = true;
                break;

                case MTEnum.GraphTypeEnum.GRAPH_REAL_IMAGINARY:
                    impedanceType = GUIEnum.ImpedanceGraphType.RealImaginary;
                    realImagSelection.ActiveItem = true;
                break;

                case MTEnum.GraphTypeEnum.GRAPH_INDUCTANCE:
                    impedanceType = GUIEnum.ImpedanceGraphType.Inductance;
                    inductanceSelection.ActiveItem = true;
                break;

                case MTEnum.GraphTypeEnum.GRAPH_CAPACITANCE:
                    impedanceType = GUIEnum.ImpedanceGraphType.Capacitance;
                    capacitanceSelection.ActiveItem = true;
                break;
            }
        }

        /// <summary>
        /// Reverse of CheckForImpedanceType for the six display modes. RealImaginary and any other
        /// value fall through to GRAPH_REAL_IMAGINARY.
        /// </summary>
        private MTEnum.GraphTypeEnum ConvertImpedanceToGraph(GUIEnum.ImpedanceGraphType type)
        {
            MTEnum.GraphTypeEnum bufferGraphType;
            switch (type)
            {
                case GUIEnum.ImpedanceGraphType.Imaginary:
                    bufferGraphType = MTEnum.GraphTypeEnum.GRAPH_IMAGINARY;
                break;
                case GUIEnum.ImpedanceGraphType.Magnitude:
                    bufferGraphType = MTEnum.GraphTypeEnum.GRAPH_MAGNITUDE;
                break;
                case GUIEnum.ImpedanceGraphType.Real:
                    bufferGraphType = MTEnum.GraphTypeEnum.GRAPH_REAL;
                break;
                case GUIEnum.ImpedanceGraphType.Inductance:
                    bufferGraphType = MTEnum.GraphTypeEnum.GRAPH_INDUCTANCE;
                break;
                case GUIEnum.ImpedanceGraphType.Capacitance:
                    bufferGraphType = MTEnum.GraphTypeEnum.GRAPH_CAPACITANCE;
                break;
                default:
                    bufferGraphType = MTEnum.GraphTypeEnum.GRAPH_REAL_IMAGINARY;
                break;
            }
            return bufferGraphType;
        }

        #region Overridden Functions
        /// <summary>
        /// Handles radio SubRMenuItems in the impedance group here. Any other item goes to the base
        /// menu handling.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {

            if (item is SubRMenuItem && item.IsRadio)
            {

                try
                {
                    // Starting from the current type means a radio item whose name is not listed
                    // below produces no change.
                    MTEnum.GraphTypeEnum type = ConvertImpedanceToGraph(impedanceType);

                    switch (item.Name)
                    {
                        case "imagSelection":
                            type = MTEnum.GraphTypeEnum.GRAPH_IMAGINARY;
                            break;
                        case "magnitudeSelection":
                            type = MTEnum.GraphTypeEnum.GRAPH_MAGNITUDE;
                            break;
                        case "realSelection":
                            type = MTEnum.GraphTypeEnum.GRAPH_REAL;
                            break;
                        case "realImagSelection":
                            type = MTEnum.GraphTypeEnum.GRAPH_REAL_IMAGINARY;
                            break;
                        case "inductanceSelection":
                            type = MTEnum.GraphTypeEnum.GRAPH_INDUCTANCE;
                            break;
                        case "capacitanceSelection":
                            type = MTEnum.GraphTypeEnum.GRAPH_CAPACITANCE;
                            break;
                    }
                    // Writes to the trace only when the choice differs. For example, with
                    // Magnitude cached, clicking magnitudeSelection yields GRAPH_MAGNITUDE, which
                    // equals the converted cache, so nothing is sent. impedanceType is not updated
                    // here; it changes when the trace raises GraphTypeEvent.
                    if (type != ConvertImpedanceToGraph(impedanceType))
                    {
                        ActiveTrace.GraphType = type;
                    }
                }

                catch (Exception ex)
                {
                    // A failure is printed to the console and swallowed, so the finally block
                    // still runs.
                    Console.WriteLine(ex.Message);
                }
                finally
                {
                    // Runs whether or not the type changed or the write threw, so the menu commits
                    // and closes after every radio click.
                    SendCommit = true;
                    ReturnToPrevMenu();
                }
            }
            else
            {
                base.HandleSubClick(item);
            }
        }

        /// <summary>
        /// Reads all three values from ActiveTrace through the property setters, so the editors and
        /// the radio state refresh together before the base class does its own update.
        /// </summary>
        protected override void updateLocalVariables()
        {
            TraceImpedance = ActiveTrace.TraceImpedance;
            TraceImpedanceReactive = ActiveTrace.TraceImpedanceReactiveTerm;
            GraphType = ActiveTrace.GraphType;
            base.updateLocalVariables();
        }

        /// <summary>
        /// The base subscription runs first, before this menu touches ActiveTrace.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                ActiveTrace.GraphTypeEvent += new EventHandler<ThreeParamEventArgs<MTEnum.GraphTypeEnum>>(ActiveTrace_GraphTypeEvent);
                ActiveTrace.TraceImpedanceChangeEvent += new EventHandler<ThreeParamEventArgs<float>>(ActiveTrace_TraceImpedanceChangeEvent);
                ActiveTrace.TraceImpedanceReactiveChangeEvent += new EventHandler<ThreeParamEventArgs<float>>(ActiveTrace_TraceImpedanceReactiveChangeEvent);
                // Syncing right after subscribing shows the trace's current state without waiting
                // for a change event.
                updateLocalVariables();
            }
            else
            {
                // Removing with a new delegate instance works because delegates compare equal by
                // target and method.
                ActiveTrace.GraphTypeEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.GraphTypeEnum>>(ActiveTrace_GraphTypeEvent);
                ActiveTrace.TraceImpedanceChangeEvent -= new EventHandler<ThreeParamEventArgs<float>>(ActiveTrace_TraceImpedanceChangeEvent);
                ActiveTrace.TraceImpedanceReactiveChangeEvent -= new EventHandler<ThreeParamEventArgs<float>>(ActiveTrace_TraceImpedanceReactiveChangeEvent);
            }
        }

        /// <summary>
        /// Each trace handler routes its value through the matching property, so the field, the
        /// editor and the display stay consistent.
        /// </summary>
        void ActiveTrace_TraceImpedanceReactiveChangeEvent(object sender, ThreeParamEventArgs<float> e)
        {
            TraceImpedanceReactive = e.ParamValue;
        }

        void ActiveTrace_TraceImpedanceChangeEvent(object sender, ThreeParamEventArgs<float> e)
        {
            TraceImpedance = e.ParamValue;
        }

        void ActiveTrace_GraphTypeEvent(object sender, ThreeParamEventArgs<MTEnum.GraphTypeEnum> e)
        {
            GraphType = e.ParamValue;
        }

        /// <summary>
        /// Pushes the resistive-term editor's value to the trace. The trace's change event then
        /// flows back into TraceImpedance.
        /// </summary>
        private void traceImpedancePE_NumericValueChanged(object sender, EventArgs e)
        {

            try
            {
                // An EventArgs that is not a NumericItemEvent throws InvalidCastException here,
                // which the catch below prints and ignores.
                NumericItemEvent itemEvent = (NumericItemEvent)e;

                ActiveTrace.TraceImpedance = (float)itemEvent.NumericVal;

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // Marks a commit even when the write failed. Unlike a radio click, it does not
                // leave the menu, so the user can keep adjusting values.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Same flow as the resistive editor, for the reactive term.
        /// </summary>
        private void traceImpedanceReactivePE_NumericValueChanged(object sender, EventArgs e)
        {

            try
            {
                NumericItemEvent itemEvent = (NumericItemEvent)e;

                ActiveTrace.TraceImpedanceReactiveTerm = (float)itemEvent.NumericVal;

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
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
            // components is only non-null if designer code created it. Managed children are
            // disposed only on an explicit Dispose, not from a finalizer.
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
            this.realSelection = new SolriFen.MenuComponents.SubRMenuItem();
            this.realSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.imagSelection = new SolriFen.MenuComponents.SubRMenuItem();
            this.imagSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.magnitudeSelection = new SolriFen.MenuComponents.SubRMenuItem();
            this.magnitudeSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.realImagSelection = new SolriFen.MenuComponents.SubRMenuItem();
            this.realImagSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.typeSelectionGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.traceImpedancePE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.traceImpedancePESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.traceImpedanceLO = new SolriFen.MenuComponents.MenuLabel();
            this.traceImpedanceSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.traceImpedanceReactivePE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.inductanceSelection = new SolriFen.MenuComponents.SubRMenuItem();
            this.capacitanceSelection = new SolriFen.MenuComponents.SubRMenuItem();
            this.inductanceSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.capacitanceSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Impedance";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.realSelection,
            this.realSelectionSeparator,
            this.imagSelection,
            this.imagSelectionSeparator,
            this.magnitudeSelection,
            this.magnitudeSelectionSeparator,
            this.realImagSelection,
            this.realImagSelectionSeparator,
            this.inductanceSelection,
            this.inductanceSelectionSeparator,
            this.capacitanceSelection,
            this.capacitanceSelectionSeparator,
            this.typeSelectionGrpSeparator,
            this.traceImpedanceLO,
            this.traceImpedanceSeparator,
            this.traceImpedancePE,
            this.traceImpedanceReactivePE,
            this.traceImpedancePESeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 432);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 562);
            // 
            // realSelection
            // 
            this.realSelection.ActiveItem = false;
            this.realSelection.AutoSize = false;
            this.realSelection.HasAssociatedTable = false;
            this.realSelection.IsRadio = true;
            this.realSelection.Name = "realSelection";
            this.realSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.realSelection.ParamLabel = "Real";
            this.realSelection.RadioGroupName = "impedGrpSelection";
            this.realSelection.RadioSelected = false;
            this.realSelection.Rollover = false;
            this.realSelection.ShowChecked = false;
            this.realSelection.ShowHasSubMenu = false;
            this.realSelection.ShowRadio = true;
            this.realSelection.Size = new System.Drawing.Size(198, 58);
            this.realSelection.SubMenuName = null;
            this.realSelection.TableName = null;
            this.realSelection.Text = "Real";
            this.realSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // realSelectionSeparator
            // 
            this.realSelectionSeparator.Name = "realSelectionSeparator";
            this.realSelectionSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // imagSelection
            // 
            this.imagSelection.ActiveItem = false;
            this.imagSelection.AutoSize = false;
            this.imagSelection.HasAssociatedTable = false;
            this.imagSelection.IsRadio = true;
            this.imagSelection.Name = "imagSelection";
            this.imagSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.imagSelection.ParamLabel = "Imaginary";
            this.imagSelection.RadioGroupName = "impedGrpSelection";
            this.imagSelection.RadioSelected = false;
            this.imagSelection.Rollover = false;
            this.imagSelection.ShowChecked = false;
            this.imagSelection.ShowHasSubMenu = false;
            this.imagSelection.ShowRadio = true;
            this.imagSelection.Size = new System.Drawing.Size(198, 58);
            this.imagSelection.SubMenuName = null;
            this.imagSelection.TableName = null;
            this.imagSelection.Text = "Imaginary";
            this.imagSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // imagSelectionSeparator
            // 
            this.imagSelectionSeparator.Name = "imagSelectionSeparator";
            this.imagSelectionSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // magnitudeSelection
            // 
            this.magnitudeSelection.ActiveItem = false;
            this.magnitudeSelection.AutoSize = false;
            this.magnitudeSelection.HasAssociatedTable = false;
            this.magnitudeSelection.IsRadio = true;
            this.magnitudeSelection.Name = "magnitudeSelection";
            this.magnitudeSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.magnitudeSelection.ParamLabel = "Magnitude";
            this.magnitudeSelection.RadioGroupName = "impedGrpSelection";
            this.magnitudeSelection.RadioSelected = true;
            this.magnitudeSelection.Rollover = false;
            this.magnitudeSelection.ShowChecked = false;
            this.magnitudeSelection.ShowHasSubMenu = false;
            this.magnitudeSelection.ShowRadio = true;
            this.magnitudeSelection.Size = new System.Drawing.Size(198, 58);
            this.magnitudeSelection.SubMenuName = null;
            this.magnitudeSelection.TableName = null;
            this.magnitudeSelection.Text = "Magnitude";
            this.magnitudeSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // magnitudeSelectionSeparator
            // 
            this.magnitudeSelectionSeparator.Name = "magnitudeSelectionSeparator";
            this.magnitudeSelectionSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // realImagSelection
            // 
            this.realImagSelection.ActiveItem = false;
            this.realImagSelection.AutoSize = false;
            this.realImagSelection.HasAssociatedTable = false;
            this.realImagSelection.IsRadio = true;
            this.realImagSelection.Name = "realImagSelection";
            this.realImagSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.realImagSelection.ParamLabel = "Real && Imaginary";
            this.realImagSelection.RadioGroupName = "impedGrpSelection";
            this.realImagSelection.RadioSelected = false;
            this.realImagSelection.Rollover = false;
            this.realImagSelection.ShowChecked = false;
            this.realImagSelection.ShowHasSubMenu = false;
            this.realImagSelection.ShowRadio = true;
            this.realImagSelection.Size = new System.Drawing.Size(198, 58);
            this.realImagSelection.SubMenuName = null;
            this.realImagSelection.TableName = null;
            this.realImagSelection.Text = "Real && Imaginary";
            this.realImagSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // realImagSelectionSeparator
            // 
            this.realImagSelectionSeparator.Name = "realImagSelectionSeparator";
            this.realImagSelectionSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // typeSelectionGrpSeparator
            // 
            this.typeSelectionGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.typeSelectionGrpSeparator.Name = "typeSelectionGrpSeparator";
            this.typeSelectionGrpSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // traceImpedancePE
            // 
            this.traceImpedancePE.ActiveItem = false;
            this.traceImpedancePE.AutoSize = false;
            this.traceImpedancePE.DecimalPlaces = ((int)(3u));
            this.traceImpedancePE.DecimalPlacesStr = "N3";
            this.traceImpedancePE.DielectricVal = 1.000649;
            this.traceImpedancePE.DNumericVal = 0D;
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
            this.traceImpedancePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.TERM_m;
            this.traceImpedancePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.TERM_OHM;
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
            // traceImpedanceLO
            // 
            this.traceImpedanceLO.AutoSize = false;
            this.traceImpedanceLO.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.traceImpedanceLO.ForeColor = System.Drawing.Color.Blue;
            this.traceImpedanceLO.Name = "traceImpedanceLO";
            this.traceImpedanceLO.ParamLabel = "--Trace Impedance--";
            this.traceImpedanceLO.Size = new System.Drawing.Size(196, 19);
            this.traceImpedanceLO.Text = "--Trace Impedance--";
            // 
            // traceImpedanceSeparator
            // 
            this.traceImpedanceSeparator.Name = "traceImpedanceSeparator";
            this.traceImpedanceSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // inductanceSelection
            // 
            this.inductanceSelection.ActiveItem = false;
            this.inductanceSelection.AutoSize = false;
            this.inductanceSelection.HasAssociatedTable = false;
            this.inductanceSelection.IsRadio = true;
            this.inductanceSelection.Name = "inductanceSelection";
            this.inductanceSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.inductanceSelection.ParamLabel = "Inductance";
            this.inductanceSelection.RadioGroupName = "impedGrpSelection";
            this.inductanceSelection.RadioSelected = false;
            this.inductanceSelection.Rollover = false;
            this.inductanceSelection.ShowChecked = false;
            this.inductanceSelection.ShowHasSubMenu = false;
            this.inductanceSelection.ShowRadio = true;
            this.inductanceSelection.Size = new System.Drawing.Size(198, 58);
            this.inductanceSelection.SubMenuName = null;
            this.inductanceSelection.TableName = null;
            this.inductanceSelection.Text = "inductanceSelection";
            this.inductanceSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // inductanceSelectionSeparator
            // 
            this.inductanceSelectionSeparator.Name = "InductanceSelectionSeparator";
            this.inductanceSelectionSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // capacitanceSelection
            // 
            this.capacitanceSelection.ActiveItem = false;
            this.capacitanceSelection.AutoSize = false;
            this.capacitanceSelection.HasAssociatedTable = false;
            this.capacitanceSelection.IsRadio = true;
            this.capacitanceSelection.Name = "capacitanceSelection";
            this.capacitanceSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.capacitanceSelection.ParamLabel = "Capacitance";
            this.capacitanceSelection.RadioGroupName = "impedGrpSelection";
            this.capacitanceSelection.RadioSelected = false;
            this.capacitanceSelection.Rollover = false;
            this.capacitanceSelection.ShowChecked = false;
            this.capacitanceSelection.ShowHasSubMenu = false;
            this.capacitanceSelection.ShowRadio = true;
            this.capacitanceSelection.Size = new System.Drawing.Size(198, 58);
            this.capacitanceSelection.SubMenuName = null;
            this.capacitanceSelection.TableName = null;
            this.capacitanceSelection.Text = "capacitanceSelection";
            this.capacitanceSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // capacitanceSelectionSeparator
            // 
            this.capacitanceSelectionSeparator.Name = "CapacitanceSelectionSeparator";
            this.capacitanceSelectionSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // traceImpedanceReactivePE
            // 
            this.traceImpedanceReactivePE.ActiveItem = false;
            this.traceImpedanceReactivePE.AutoSize = false;
            this.traceImpedanceReactivePE.DecimalPlaces = ((int)(3u));
            this.traceImpedanceReactivePE.DecimalPlacesStr = "N3";
            this.traceImpedanceReactivePE.DielectricVal = 1.000649;
            this.traceImpedanceReactivePE.DNumericVal = 0D;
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
            this.traceImpedanceReactivePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.TERM_m;
            this.traceImpedanceReactivePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.TERM_OHM;
            this.traceImpedanceReactivePE.Text = "Reactive Term (j)";
            this.traceImpedanceReactivePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.traceImpedanceReactivePE.TrailingString = "";
            this.traceImpedanceReactivePE.NumericValueChanged += new System.EventHandler(this.traceImpedanceReactivePE_NumericValueChanged);
            // 
            // ImpedanceGrphMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "ImpedanceGrphMenu";
            this.Name = "ImpedanceGrphMenu";
            this.Size = new System.Drawing.Size(200, 638);
            this.Title = "Impedance";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
