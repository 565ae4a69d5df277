/*
 * A menu panel that lets the user pick how the active trace shows its Smith chart readout, enter
 * trace impedance terms and switch the inductance/capacitance marker display. Choices flow out
 * through HandleSubClick, the numeric handlers and the toggle click, each writing to ActiveTrace.
 * State flows back in through the GraphType setter, which both updateLocalVariables and the
 * trace's GraphTypeEvent use, and CheckForSmith then marks the matching readout item.
 * SubscribeEvents attaches that event and then pulls the current trace state once, so the menu
 * starts in step with the trace.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using SolriFen.MenuComponents; 

namespace SolriFen.MenuComponents.KrakatoaMenus
{
	/// <summary>
	/// Summary description for SmithImpedMenuKrakatoa.
	/// </summary>
	public class SmithImpedMenuKrakatoa : SolriFen.MenuComponents.BaseMenuControl
    {
        /// <summary>
        /// Cached copy of the trace's graph type. It is written only through the GraphType
        /// property, so every change also updates the highlighted readout item.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.GraphTypeEnum graphType;

        /// <summary>
        /// The four readout items share the radio group "SmithSelection". HandleSubClick matches
        /// their Name strings, so renaming one in the designer breaks its mapping.
        /// </summary>
        private SolriFen.MenuComponents.SubRMenuItem smithLinPhaseSel;
        private System.Windows.Forms.ToolStripSeparator smithLinPhaseSelSeparator;
        private SolriFen.MenuComponents.SubRMenuItem smithLogPhaseSel;
        private System.Windows.Forms.ToolStripSeparator smithLogPhaseSelSeparator;
        private SolriFen.MenuComponents.SubRMenuItem smithRealImagSel;
        private System.Windows.Forms.ToolStripSeparator smithRealImagSelSeparator;

        private SolriFen.MenuComponents.GroupSeparator selectionGrpSeparator;

        /// <summary>
        /// Numeric edit item for the resistive term. Its NumericValueChanged handler writes the
        /// edited value to ActiveTrace.TraceImpedance.
        /// </summary>
        private SolriFen.MenuComponents.NumericRMenuItem traceImpedancePE;
        private System.Windows.Forms.ToolStripSeparator traceImpedancePESeparator;
        private SolriFen.MenuComponents.SubRMenuItem smithImpedanceSel;
        private System.Windows.Forms.ToolStripSeparator smithImpedanceSelSeparator;

        private SolriFen.MenuComponents.MenuLabel readoutLO;
        private System.Windows.Forms.ToolStripSeparator readoutLOSeparator;

        private SolriFen.MenuComponents.MenuLabel traceImpedanceLO;
        private System.Windows.Forms.ToolStripSeparator traceImpedanceLOSeparator;
        private SolriFen.MenuComponents.NumericRMenuItem traceImpedanceReactivePE;
        private SolriFen.MenuComponents.GroupSeparator traceImpedanceGrpSeparator;

        /// <summary>
        /// Off/On toggle whose Selection1 ("OFF") stands for DisplayLCValue false and any other
        /// selection for true, in both directions.
        /// </summary>
        private SolriFen.MenuComponents.ToggleRMenuItem InductCapacitMrkTO;
        private System.Windows.Forms.ToolStripSeparator InductCapacitMrkTOSeparator;

        /// <summary>
        /// This tracks the last readout seen on the trace and drives the highlighted radio item.
        /// </summary>
        private GUIEnum.SmithType smithType = GUIEnum.SmithType.Impedance;

        /// <summary>
        /// Starting cached values. Setting them through TraceImpedance or TraceImpedanceReactive
        /// also pushes them to the matching numeric items.
        /// </summary>
        private float traceImpedance = 50f;
        private float traceImpedanceReactive = 0.0f;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The constructor starts with Real/Imag highlighted, overriding the designer's Impedance
        /// selection until updateLocalVariables reads the trace's actual type. It also hides the
        /// trace impedance header and both numeric items.
        /// </summary>
        public SmithImpedMenuKrakatoa()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            // update title
            this.Title = "Smith Imped.";

            smithType = GUIEnum.SmithType.RealImag;
            smithRealImagSel.RadioSelected = true;

            // not visible yet
            this.selectionGrpSeparator.Visible = false;
            this.traceImpedancePE.Visible = false;
            this.traceImpedancePESeparator.Visible = false;
            this.traceImpedanceLO.Visible = false;
            this.traceImpedanceLOSeparator.Visible = false;
            this.traceImpedanceReactivePE.Visible = false;
		}

        /// <summary>
        /// Funnel for incoming graph types. Storing the value and then calling CheckForSmith keeps
        /// the cached type, smithType and the active item consistent.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.GraphTypeEnum GraphType
        {
            get
            {
                return this.graphType;
            }
            set
            {
                this.graphType = value;

                CheckForSmith(value);
            }
        }

        private float TraceImpedance
        {
            get
            {
                return this.traceImpedance;
            }
            set
            {
                this.traceImpedance = value;
                // The numeric item shows the same value that is cached here, so the displayed
                // number tracks trace updates.
                this.traceImpedancePE.DNumericVal = value;
            }
        }

        private float TraceImpedanceReactive
        {
            get
            {
                return this.traceImpedanceReactive;
            }
            set
            {
                this.traceImpedanceReactive = value;
                this.traceImpedanceReactivePE.DNumericVal = value;
            }
        }

        /// <summary>
        /// Maps a Smith graph type to smithType and marks its item active. For example,
        /// SmithLogPhase sets LogPhase and activates smithLogPhaseSel. A non-Smith graph type
        /// matches no case and leaves both unchanged.
        /// </summary>
        private void CheckForSmith(AC_MiddleTierPublic.MTEnum.GraphTypeEnum graph)
        {
            switch (graph)
            {
                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithLinPhase:
                    this.smithType = GUIEnum.SmithType.LinPhase;
                    this.smithLinPhaseSel.ActiveItem = true;
                    break;

                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithLogPhase:
                    this.smithType = GUIEnum.SmithType.LogPhase;
                    this.smithLogPhaseSel.ActiveItem = true;
                    break;

                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithRealImag:
                    this.smithType = GUIEnum.SmithType.RealImag;
                    this.smithRealImagSel.ActiveItem = true;
                    break;

                case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithImpedance:
                    this.smithType = GUIEnum.SmithType.Impedance;
                    this.smithImpedanceSel.ActiveItem = true;
                    break;

            }
        }

        /// <summary>
        /// Inverse of CheckForSmith's mapping. RealImag, and any SmithType not listed, falls to the
        /// default SmithRealImag.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.GraphTypeEnum ConvertSmithToGraph(GUIEnum.SmithType type)
        {
            AC_MiddleTierPublic.MTEnum.GraphTypeEnum transformType;
            switch (type)
            {
                case GUIEnum.SmithType.LinPhase:
                    transformType = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithLinPhase;
                    break;
                case GUIEnum.SmithType.LogPhase:
                    transformType = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithLogPhase;
                    break;
                case GUIEnum.SmithType.Impedance:
                    transformType = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithImpedance;
                    break;
                default:
                    transformType = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithRealImag;
                    break;
            }
            return transformType;
        }

        /// <summary>
        /// Only radio SubRMenuItems are handled here. Every other item goes to the base class.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            if (item is SubRMenuItem &&
                item.IsRadio)
            {
                try
                {
                    // Starting from the trace's current type means a Name that matches no case
                    // leaves curType equal to it, so the trace is not written.
                    AC_MiddleTierPublic.MTEnum.GraphTypeEnum curType = this.ActiveTrace.GraphType;
                    switch (((SubRMenuItem)item).Name)
                    {
                        case "smithLinPhaseSel":
                            curType = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithLinPhase;
                            break;
                        case "smithLogPhaseSel":
                            curType = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithLogPhase;
                            break;
                        case "smithRealImagSel":
                            curType = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithRealImag;
                            break;
                        case "smithImpedanceSel":
                            curType = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithImpedance;
                            break;
                        default:
                            break;
                    }
                    // The trace is written only when the choice differs from the trace's graph type.
                    // Picking the already selected readout just commits and closes the menu.
                    if (curType != this.ActiveTrace.GraphType)
                    {
                        this.ActiveTrace.GraphType = curType;
                    }
                }
                catch (Exception ex)
                {
                    // A failure here, such as a throwing GraphType setter, is only written to the
                    // console.
                    Console.WriteLine(ex.Message);
                }
                finally
                {
                    // Because this runs in finally, the commit flag is set and the menu returns
                    // even when the write failed.
                    this.SendCommit = true;
                    ReturnToPrevMenu();
                }
            }
            else
            {
                base.HandleSubClick (item);
            }
        }

        /// <summary>
        /// Pulls the trace's state into the menu. GraphType is assigned first because the enable
        /// check below reads it back.
        /// </summary>
        protected override void updateLocalVariables()
		{
            this.GraphType = this.ActiveTrace.GraphType;
            
            // inductance capacitance marker label state update
            if (ActiveTrace.MarkerCollection.DisplayLCValue == false)
                InductCapacitMrkTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            else
                InductCapacitMrkTO.ToggleValue = GUIEnum.ToggleSel.Selection2;

            // only enable when the smith impedance readout is selected
            if (GraphType == AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithImpedance)
                InductCapacitMrkTO.Enabled = true;
            else
                InductCapacitMrkTO.Enabled = false;

            // The base update runs after this menu's own items are refreshed.
            base.updateLocalVariables();
		}

        /// <summary>
        /// The base subscriptions are handled first. A subscribe call then refreshes everything, so
        /// the menu is correct even if no event arrives.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                // subscribe the events
                this.ActiveTrace.GraphTypeEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.GraphTypeEnum>>(ActiveTrace_GraphTypeEvent);

                // update everything so that even if we don't get unsolicited updates we're still ok.
                updateLocalVariables();
            }
            else
            {
                // Removing a freshly created delegate works because delegate equality compares the
                // target and the method, not the instance.
                this.ActiveTrace.GraphTypeEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.GraphTypeEnum>>(ActiveTrace_GraphTypeEvent);
            }
        }

        private void ActiveTrace_GraphTypeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.GraphTypeEnum> e)
        {
            // The trace pushes its new type in through the same setter, so the highlight follows
            // changes made elsewhere.
            this.GraphType = e.ParamValue;
        }

        private void ActiveTrace_TraceImpedanceChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<float> e)
        {
            // Updates both the cached impedance and the numeric item's display.
            this.TraceImpedance = e.ParamValue;
        }

        private void ActiveTrace_TraceImpedanceReactiveChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<float> e)
        {
            this.TraceImpedanceReactive = e.ParamValue;
        }

        private void traceImpedancePE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The cast throws InvalidCastException for any other EventArgs type. The catch
                // logs it, and the trace keeps its old value.
                SolriFen.Events.NumericItemEvent CurEvent = (SolriFen.Events.NumericItemEvent)e;
                // NumericVal is narrowed to float before it is stored on the trace.
                this.ActiveTrace.TraceImpedance = (float)CurEvent.NumericVal;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // SendCommit is set whether or not the write succeeded.
                this.SendCommit = true;
            }
        }

        private void traceImpedanceReactivePE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                SolriFen.Events.NumericItemEvent CurEvent = (SolriFen.Events.NumericItemEvent)e;
                // Same pattern as the resistive term, but it writes TraceImpedanceReactiveTerm.
                this.ActiveTrace.TraceImpedanceReactiveTerm = (float)CurEvent.NumericVal;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                this.SendCommit = true;
            }
        }

        private void InductCapacitMrkTO_Click(object sender, System.EventArgs e)
        {
            // set new toggle selection
            GUIEnum.ToggleSel selection = ((ToggleRMenuItem)sender).ToggleValue;
            // Reads the toggle's new state from sender, which must be a ToggleRMenuItem or the
            // cast throws.
            if (selection == GUIEnum.ToggleSel.Selection1)
                ActiveTrace.MarkerCollection.DisplayLCValue = false;
            else
                ActiveTrace.MarkerCollection.DisplayLCValue = true;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Owned components are released only on an explicit dispose. A finalizer call
            // (disposing false) passes straight to the base.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

		#region Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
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
            this.traceImpedanceGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.InductCapacitMrkTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.InductCapacitMrkTOSeparator = new System.Windows.Forms.ToolStripSeparator();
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
            this.traceImpedancePESeparator,
            this.traceImpedanceGrpSeparator,
            this.InductCapacitMrkTO,
            this.InductCapacitMrkTOSeparator});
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
            this.traceImpedancePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NONE;
            this.traceImpedancePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.NONE;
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
            this.readoutLO.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.traceImpedanceLO.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.traceImpedanceReactivePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NONE;
            this.traceImpedanceReactivePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.NONE;
            this.traceImpedanceReactivePE.Text = "Reactive Term (j)";
            this.traceImpedanceReactivePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.traceImpedanceReactivePE.TrailingString = "";
            this.traceImpedanceReactivePE.NumericValueChanged += new System.EventHandler(this.traceImpedanceReactivePE_NumericValueChanged);
            // 
            // traceImpedanceGrpSeparator
            // 
            this.traceImpedanceGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.traceImpedanceGrpSeparator.Name = "traceImpedanceGrpSeparator";
            this.traceImpedanceGrpSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // InductCapacitMrkTO
            // 
            this.InductCapacitMrkTO.ActiveItem = false;
            this.InductCapacitMrkTO.AutoSize = false;
            this.InductCapacitMrkTO.HasAssociatedTable = false;
            this.InductCapacitMrkTO.Name = "InductCapacitMrkTO";
            this.InductCapacitMrkTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.InductCapacitMrkTO.ParamLabel = "R, L/C Marker";
            this.InductCapacitMrkTO.RadioGroupName = null;
            this.InductCapacitMrkTO.RadioSelected = false;
            this.InductCapacitMrkTO.Rollover = false;
            this.InductCapacitMrkTO.ShowChecked = false;
            this.InductCapacitMrkTO.ShowHasSubMenu = false;
            this.InductCapacitMrkTO.Size = new System.Drawing.Size(198, 58);
            this.InductCapacitMrkTO.SubMenuName = null;
            this.InductCapacitMrkTO.TableName = null;
            this.InductCapacitMrkTO.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.InductCapacitMrkTO.Text = "R, L/C Marker";
            this.InductCapacitMrkTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.InductCapacitMrkTO.ToggleSel1 = "OFF";
            this.InductCapacitMrkTO.ToggleSel2 = "ON";
            this.InductCapacitMrkTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.InductCapacitMrkTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.InductCapacitMrkTO.ToolTipText = "Show Inductance/Capacitance with marker";
            this.InductCapacitMrkTO.Click += new System.EventHandler(this.InductCapacitMrkTO_Click);
            // 
            // InductCapacitMrkTOSeparator
            // 
            this.InductCapacitMrkTOSeparator.Name = "InductCapacitMrkTOSeparator";
            this.InductCapacitMrkTOSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // SmithImpedMenuKrakatoa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "SmithImpedMenuKrakatoa";
            this.Name = "SmithImpedMenuKrakatoa";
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
