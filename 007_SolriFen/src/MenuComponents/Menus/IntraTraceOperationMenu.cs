/*
 * Keeps a menu in step with the active trace's intra-trace math settings: on/off state, two
 * operand trace numbers, a data type for each operand, and the operation. SubscribeEvents attaches
 * handlers to six change events on ActiveTrace.IntraTrace and then pulls the current values
 * through updateLocalVariables. Both paths write through private properties, which store the value
 * and update the matching menu item. User edits flow the other way: item handlers write to
 * ActiveTrace.IntraTrace, log any caught exception, and set SendCommit in a finally block. Operand
 * trace numbers are shown as the enum value plus one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using SolriFen.Events;
using SolriFen.MenuComponents;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;
using BrireZo;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace SolriFen.MenuComponents.Menus
{
    public class IntraTraceOperationMenu : BaseMenuControl
    {
        /// <summary>
        /// Cached copies of the active trace's settings. Only the properties below assign them, so
        /// each assignment also refreshes the matching menu item.
        /// </summary>
        private bool intraTraceMode = false;
        private TraceEnum operand1 ;
        private TraceEnum operand2 ;
        private IntraTraceDataUsageTypeEnum operand1DataType = IntraTraceDataUsageTypeEnum.Data;
        private IntraTraceDataUsageTypeEnum operand2DataType = IntraTraceDataUsageTypeEnum.Data;
        private MathOperationEnum operationType ;

        /// <summary>
        /// Numeric item for operand 1's trace number. InitializeComponent limits it to the range 1
        /// to 16 with a step of 1.
        /// </summary>
        private NumericRMenuItem operand1PE;
        private ToolStripSeparator operand1PESeparator; 
      
        private NumericRMenuItem operand2PE;
        private ToolStripSeparator operand2PESeparator;
        private GroupSeparator operand2GrpSeparator;
        /// <summary>
        /// On/off toggle for intra-trace math. Selection1 is labelled OFF and Selection2 is
        /// labelled ON.
        /// </summary>
        private ToggleRMenuItem intraTraceTO;
        private ToolStripSeparator intraTraceTOSeparator;
        private GroupSeparator intraTraceTOGrpSeparator;
        /// <summary>
        /// Data-type toggle for operand 1. Selection1 means Data and Selection2 means DataMemMath.
        /// </summary>
        private ToggleRMenuItem operand1TypeTO;
        private ToolStripSeparator operand1TypeTOSeparator;
        private GroupSeparator operand1GrpSeparator;
        private ToggleRMenuItem operand2TypeTO;
        private ToolStripSeparator operand2TypeTOSeparator;
        private MenuLabel operand1Label;
        private ToolStripSeparator toolStripSeparator1; 
        private MenuLabel operand2Label;
        /// <summary>
        /// Shows the current operation as text. Its submenu name is IntraTraceSelectOpMenu.
        /// </summary>
        private SelectionRMenuItem operationSub; 
        private ToolStripSeparator operationSubSeparator;  
        private ToolStripSeparator operand2LabelSeparator;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public IntraTraceOperationMenu()
        {
            InitializeComponent();
            // InitializeComponent also sets this same title.
            this.Title = "Inter-trace Math";
            
        }

        /// <summary>
        /// Copies all six settings from ActiveTrace.IntraTrace through the property setters, so
        /// every item is redrawn before the base class runs its own refresh.
        /// </summary>
        protected override void updateLocalVariables()
        {
            this.OperationType = ActiveTrace.IntraTrace.IntraTraceOperationType;
            this.Operand1 = ActiveTrace.IntraTrace.Operand1;
            this.Operand2 = ActiveTrace.IntraTrace.Operand2;
            this.Operand1DataType = ActiveTrace.IntraTrace.Operand1DataType;
            this.Operand2DataType = ActiveTrace.IntraTrace.Operand2DataType;
            this.IntraTraceMode = ActiveTrace.IntraTrace.IntraTraceIsOn;
            base.updateLocalVariables();

        }

        protected override void SubscribeEvents(bool subscribe)
        {
            // The base class subscribes or unsubscribes first, before this class touches the
            // IntraTrace events.
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                ActiveTrace.IntraTrace.Operand1ChangedEvent += new System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<TraceEnum>>(IntraTrace_Operand1ChangedEvent);
                ActiveTrace.IntraTrace.Operand2ChangedEvent += new System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<TraceEnum>>(IntraTrace_Operand2ChangedEvent);
                ActiveTrace.IntraTrace.IntraTraceOperationTypeChangedEvent += new System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.MathOperationEnum>>(IntraTrace_IntraTraceOperationTypeChangedEvent);
                ActiveTrace.IntraTrace.IntraTraceIsOnChangedEvent += new System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(IntraTrace_IntraTraceIsOnChangedEvent);
                ActiveTrace.IntraTrace.Operand1DataTypeChangedEvent += new System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.IntraTraceDataUsageTypeEnum>>(IntraTrace_Operand1DataTypeChangedEvent);
                ActiveTrace.IntraTrace.Operand2DataTypeChangedEvent += new System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.IntraTraceDataUsageTypeEnum>>(IntraTrace_Operand2DataTypeChangedEvent);
                // Reading the values right after subscribing means the menu does not show values
                // left over from before. Changes made after this point arrive through the
                // handlers.
                this.updateLocalVariables();
            }
            else
            {
                // Removing with a new delegate still works, because delegates compare equal when
                // they share the same target and method.
                ActiveTrace.IntraTrace.Operand1ChangedEvent -= new System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<TraceEnum>>(IntraTrace_Operand1ChangedEvent);
                ActiveTrace.IntraTrace.Operand2ChangedEvent -= new System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<TraceEnum>>(IntraTrace_Operand2ChangedEvent);
                ActiveTrace.IntraTrace.IntraTraceOperationTypeChangedEvent -= new System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.MathOperationEnum>>(IntraTrace_IntraTraceOperationTypeChangedEvent);
                ActiveTrace.IntraTrace.IntraTraceIsOnChangedEvent -= new System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(IntraTrace_IntraTraceIsOnChangedEvent);
                ActiveTrace.IntraTrace.Operand1DataTypeChangedEvent -= new System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.IntraTraceDataUsageTypeEnum>>(IntraTrace_Operand1DataTypeChangedEvent);
                ActiveTrace.IntraTrace.Operand2DataTypeChangedEvent -= new System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.IntraTraceDataUsageTypeEnum>>(IntraTrace_Operand2DataTypeChangedEvent);
            }
        }


        /// <summary>
        /// Each change handler passes ParamValue to the property, not the field, so the item
        /// display updates as well.
        /// </summary>
        void IntraTrace_Operand2DataTypeChangedEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.IntraTraceDataUsageTypeEnum> e)
        {
            Operand2DataType = e.ParamValue;
        }

        void IntraTrace_Operand1DataTypeChangedEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.IntraTraceDataUsageTypeEnum> e)
        {
           Operand1DataType = e.ParamValue;   
        }

        void IntraTrace_IntraTraceIsOnChangedEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e)
        {
           IntraTraceMode = e.ParamValue; 
        }
      
        void IntraTrace_IntraTraceOperationTypeChangedEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<MathOperationEnum> e)
        {
           OperationType = e.ParamValue;
        }

        void IntraTrace_Operand2ChangedEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<TraceEnum> e)
        {
           Operand2 = e.ParamValue;        
        }

        void IntraTrace_Operand1ChangedEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<TraceEnum> e)
        {
          Operand1 = e.ParamValue;  
        }

        #region Properties

        /// <summary>
        /// The setter adds one to the enum value for display. For example, an enum value of 2 shows
        /// as 3. This reverses the minus-one step in operand1PE_NumericValueChanged.
        /// </summary>
        private TraceEnum Operand1
        {
            get { return operand1; }
            set
            {
                this.operand1 = value;
                this.operand1PE.NumericVal = Convert.ToDecimal(operand1 + 1);

            }
        }

        /// <summary>
        /// Same one-based display rule as Operand1, applied to operand 2's numeric item.
        /// </summary>
        private TraceEnum Operand2
        {
            get { return operand2; }
            set
            {
                this.operand2 = value;
                this.operand2PE.NumericVal = Convert.ToDecimal(operand2 + 1);
            }
        }

        /// <summary>
        /// Data maps to Selection1. Every other enum value maps to Selection2.
        /// </summary>
        private IntraTraceDataUsageTypeEnum  Operand1DataType
        {
            get { return this.operand1DataType; }
            set
            {
                this.operand1DataType = value;

                if (value == IntraTraceDataUsageTypeEnum.Data)
                    this.operand1TypeTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                else
                    this.operand1TypeTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            }
        }

        /// <summary>
        /// Same mapping as Operand1DataType, applied to operand 2's toggle.
        /// </summary>
        private IntraTraceDataUsageTypeEnum  Operand2DataType
        {
            get { return this.operand2DataType; }
            set
            {
                this.operand2DataType = value;
                if (value == IntraTraceDataUsageTypeEnum.Data)
                    this.operand2TypeTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                else
                    this.operand2TypeTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            }
        }

        /// <summary>
        /// Stores the operation, then lets SetOperationType update the text on operationSub.
        /// </summary>
        private MathOperationEnum OperationType
        {
            get { return operationType; }
            set 
            {
                operationType = value;
                SetOperationType(value);
            }
        }

        /// <summary>
        /// True shows Selection2 (ON) and false shows Selection1 (OFF), matching the labels set in
        /// InitializeComponent.
        /// </summary>
        private bool IntraTraceMode
        {
            get { return this.intraTraceMode; }
            set
            {
                this.intraTraceMode = value;
                if (this.intraTraceMode == true)
                    this.intraTraceTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                else
                    this.intraTraceTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
        }
        #endregion Properties

        /// <summary>
        /// Maps four operations to their display strings. Any other value leaves operationSub's
        /// selection unchanged; its designer default is "Op1 / Op2".
        /// </summary>
        private void SetOperationType(MathOperationEnum type)
        {
            switch (type)
            {
                case MathOperationEnum.sum:
                    operationSub.Selection = "Op1 + Op2";
                    break;

                case MathOperationEnum.division:
                    operationSub.Selection = "Op1 / Op2";
                    break;

                case MathOperationEnum.multiplication:
                    operationSub.Selection = "Op1 * Op2";
                    break;

                case MathOperationEnum.subtract:
                    operationSub.Selection = "Op1 - Op2";
                    break;
            }
        }

        #region MenuMaintEventHandlers

        /// <summary>
        /// Turns the one-based number shown in the menu into the zero-based trace enum. For
        /// example, picking 3 yields (TraceEnum)2.
        /// </summary>
        private void operand1PE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                // If the event args are not a NumericItemEvent, the cast throws here. The catch
                // below writes the message to the console.
                NumericItemEvent ne = (NumericItemEvent)e;

                ActiveTrace.IntraTrace.Operand1 = (TraceEnum)Convert.ToInt16(ne.NumericVal - 1);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                // Runs whether or not the write succeeded, so a commit is always requested after
                // this edit.
                this.SendCommit = true;
            }
        }

        /// <summary>
        /// Mirror of operand1PE_NumericValueChanged for operand 2: it subtracts one, casts to
        /// TraceEnum, catches all exceptions to the console, and always sets SendCommit.
        /// </summary>
        private void operand2PE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent ne = (NumericItemEvent)e;
                ActiveTrace.IntraTrace.Operand2 = (TraceEnum)Convert.ToInt16(ne.NumericVal - 1);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                this.SendCommit = true;
            }
        }

     

        /// <summary>
        /// Reads the toggle's value when the click is handled. Selection1 turns intra-trace math
        /// off and any other value turns it on.
        /// </summary>
        private void intraTraceTO_Click(object sender, EventArgs e)
        {
            try
            {
                // Takes the toggle from sender. A sender that is not a ToggleRMenuItem throws
                // here, and the catch writes the message to the console.
                ToggleRMenuItem t = (ToggleRMenuItem)sender;
                GUIEnum.ToggleSel ts = t.ToggleValue;

                if (ts == GUIEnum.ToggleSel.Selection1)
                    ActiveTrace.IntraTrace.IntraTraceIsOn = false;
                else
                    ActiveTrace.IntraTrace.IntraTraceIsOn = true;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                this.SendCommit = true;
            }
        }

        

        /// <summary>
        /// Selection1 sets operand 2 to Data and any other value sets DataMemMath. Only
        /// VNAArgumentException is caught and sent to the event log. Any other exception leaves
        /// this method, after the finally block has set SendCommit.
        /// </summary>
        private void operand2TypeTO_Click(object sender, EventArgs e)
        {
            try
            {
                ToggleRMenuItem t = (ToggleRMenuItem)sender;
                GUIEnum.ToggleSel ts = t.ToggleValue;

                if (ts == GUIEnum.ToggleSel.Selection1)
                    ActiveTrace.IntraTrace.Operand2DataType = IntraTraceDataUsageTypeEnum.Data;
                else
                    ActiveTrace.IntraTrace.Operand2DataType = IntraTraceDataUsageTypeEnum.DataMemMath;

            }
            catch (VNAException.VNAArgumentException vException)
            {
                WriteInfoToEventLog("Error in setting operand2type", vException);

            }
            finally
            {
                this.SendCommit = true;
            }
        }

        
        /// <summary>
        /// Same toggle-to-type mapping as operand2TypeTO_Click. Here every exception is caught and
        /// written to the event log, and SendCommit is set either way.
        /// </summary>
        private void operand1TypeTO_Click(object sender, EventArgs e)
        {
            try
            {
                ToggleRMenuItem t = (ToggleRMenuItem)sender;
                GUIEnum.ToggleSel ts = t.ToggleValue;

                if (ts == GUIEnum.ToggleSel.Selection1)
                    ActiveTrace.IntraTrace.Operand1DataType = IntraTraceDataUsageTypeEnum.Data;
                else
                    ActiveTrace.IntraTrace.Operand1DataType = IntraTraceDataUsageTypeEnum.DataMemMath;
            }
            catch (Exception ex)
            {
                WriteInfoToEventLog("Error in setting operand1type", ex);
            }
            finally
            {
                this.SendCommit = true;
            }
        }

 
        #endregion MenuMaintEventHandlers

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer container only when disposing is true. The base class always runs
        /// afterward to release its own resources.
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.operand1PE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.operand1PESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.operand2PE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.operand2PESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.operand2GrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.intraTraceTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.intraTraceTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.intraTraceTOGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.operand1TypeTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.operand1TypeTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.operand1GrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.operand2TypeTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.operand2TypeTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.operationSub = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.operationSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.operand1Label = new SolriFen.MenuComponents.MenuLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.operand2Label = new SolriFen.MenuComponents.MenuLabel();
            this.operand2LabelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Inter-trace Math";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.intraTraceTO,
            this.intraTraceTOSeparator,
            this.intraTraceTOGrpSeparator,
            this.operand1Label,
            this.toolStripSeparator1,
            this.operand1PE,
            this.operand1PESeparator,
            this.operand1TypeTO,
            this.operand1TypeTOSeparator,
            this.operand1GrpSeparator,
            this.operand2Label,
            this.operand2LabelSeparator,
            this.operand2PE,
            this.operand2PESeparator,
            this.operand2TypeTO,
            this.operand2TypeTOSeparator,
            this.operand2GrpSeparator,
            this.operationSub,
            this.operationSubSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 478);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 724);
            // 
            // operand1PE
            // 
            this.operand1PE.ActiveItem = false;
            this.operand1PE.AutoSize = false;
            this.operand1PE.DecimalPlaces = 0;
            this.operand1PE.DecimalPlacesStr = "N0";
            this.operand1PE.DielectricVal = 1.000649D;
            this.operand1PE.DNumericVal = 1;
            this.operand1PE.HasAssociatedTable = false;
            this.operand1PE.LabelTrailingString = "";
            this.operand1PE.LargeIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.operand1PE.MaximumVal = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.operand1PE.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.operand1PE.Name = "operand1PE";
            this.operand1PE.NumericVal = new decimal(new int[] {
            1000,
            0,
            0,
            196608});
            this.operand1PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.operand1PE.ParamLabel = "Op. 1 Trace #";
            this.operand1PE.ParamLabelVal = "";
            this.operand1PE.PreceedingString = "";
            this.operand1PE.RadioGroupName = null;
            this.operand1PE.RadioSelected = false;
            this.operand1PE.Rollover = false;
            this.operand1PE.ShowChecked = false;
            this.operand1PE.ShowHasSubMenu = false;
            this.operand1PE.ShowRadio = true;
            this.operand1PE.Size = new System.Drawing.Size(198, 58);
            this.operand1PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.operand1PE.SubMenuName = null;
            this.operand1PE.TableName = null;
            this.operand1PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NegativeSign;
            this.operand1PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.NoEntryTerminator;
            this.operand1PE.Text = "Op. 1 Trace #";
            this.operand1PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.operand1PE.ToolTipText = "Trace use for operand1";
            this.operand1PE.TrailingString = "";
            this.operand1PE.NumericValueChanged += new System.EventHandler(this.operand1PE_NumericValueChanged);
            // 
            // operand1PESeparator
            // 
            this.operand1PESeparator.Name = "operand1PESeparator";
            this.operand1PESeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // operand2PE
            // 
            this.operand2PE.ActiveItem = false;
            this.operand2PE.AutoSize = false;
            this.operand2PE.DecimalPlaces = 0;
            this.operand2PE.DecimalPlacesStr = "N0";
            this.operand2PE.DielectricVal = 1.000649D;
            this.operand2PE.DNumericVal = 1;
            this.operand2PE.HasAssociatedTable = false;
            this.operand2PE.LabelTrailingString = "";
            this.operand2PE.LargeIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.operand2PE.MaximumVal = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.operand2PE.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.operand2PE.Name = "operand2PE";
            this.operand2PE.NumericVal = new decimal(new int[] {
            1000,
            0,
            0,
            196608});
            this.operand2PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.operand2PE.ParamLabel = "Op. 2 Trace #";
            this.operand2PE.ParamLabelVal = "";
            this.operand2PE.PreceedingString = "";
            this.operand2PE.RadioGroupName = null;
            this.operand2PE.RadioSelected = false;
            this.operand2PE.Rollover = false;
            this.operand2PE.ShowChecked = false;
            this.operand2PE.ShowHasSubMenu = false;
            this.operand2PE.ShowRadio = true;
            this.operand2PE.Size = new System.Drawing.Size(198, 58);
            this.operand2PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.operand2PE.SubMenuName = null;
            this.operand2PE.TableName = null;
            this.operand2PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NegativeSign;
            this.operand2PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.NoEntryTerminator;
            this.operand2PE.Text = "Op. 2 Trace #";
            this.operand2PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.operand2PE.ToolTipText = "Trace use for operand2";
            this.operand2PE.TrailingString = "";
            this.operand2PE.NumericValueChanged += new System.EventHandler(this.operand2PE_NumericValueChanged);
            // 
            // operand2PESeparator
            // 
            this.operand2PESeparator.Name = "operand2PESeparator";
            this.operand2PESeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // operand2GrpSeparator
            // 
            this.operand2GrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.operand2GrpSeparator.Name = "operand2GrpSeparator";
            this.operand2GrpSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // intraTraceTO
            // 
            this.intraTraceTO.ActiveItem = false;
            this.intraTraceTO.AutoSize = false;
            this.intraTraceTO.HasAssociatedTable = false;
            this.intraTraceTO.Name = "intraTraceTO";
            this.intraTraceTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.intraTraceTO.ParamLabel = "Inter-trace Math";
            this.intraTraceTO.RadioGroupName = null;
            this.intraTraceTO.RadioSelected = false;
            this.intraTraceTO.Rollover = false;
            this.intraTraceTO.ShowChecked = false;
            this.intraTraceTO.ShowHasSubMenu = false;
            this.intraTraceTO.ShowRadio = true;
            this.intraTraceTO.Size = new System.Drawing.Size(198, 58);
            this.intraTraceTO.SubMenuName = null;
            this.intraTraceTO.TableName = null;
            this.intraTraceTO.Text = "Inter-trace Math";
            this.intraTraceTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.intraTraceTO.ToggleSel1 = "OFF";
            this.intraTraceTO.ToggleSel2 = "ON";
            this.intraTraceTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.intraTraceTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.intraTraceTO.Click += new System.EventHandler(this.intraTraceTO_Click);
            // 
            // intraTraceTOSeparator
            // 
            this.intraTraceTOSeparator.Name = "intraTraceTOSeparator";
            this.intraTraceTOSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // intraTraceTOGrpSeparator
            // 
            this.intraTraceTOGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.intraTraceTOGrpSeparator.Name = "intraTraceTOGrpSeparator";
            this.intraTraceTOGrpSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // operand1TypeTO
            // 
            this.operand1TypeTO.ActiveItem = false;
            this.operand1TypeTO.AutoSize = false;
            this.operand1TypeTO.HasAssociatedTable = false;
            this.operand1TypeTO.Name = "operand1TypeTO";
            this.operand1TypeTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.operand1TypeTO.ParamLabel = "Type[Data/MemMath]";
            this.operand1TypeTO.RadioGroupName = null;
            this.operand1TypeTO.RadioSelected = false;
            this.operand1TypeTO.Rollover = false;
            this.operand1TypeTO.ShowChecked = false;
            this.operand1TypeTO.ShowHasSubMenu = false;
            this.operand1TypeTO.ShowRadio = true;
            this.operand1TypeTO.Size = new System.Drawing.Size(198, 58);
            this.operand1TypeTO.SubMenuName = null;
            this.operand1TypeTO.TableName = null;
            this.operand1TypeTO.Text = "Type[Data/MemMath]";
            this.operand1TypeTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.operand1TypeTO.ToggleSel1 = "Data";
            this.operand1TypeTO.ToggleSel2 = "DataMemMath";
            this.operand1TypeTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.operand1TypeTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.operand1TypeTO.ToolTipText = "Use Data or DataMemMath in operation";
            this.operand1TypeTO.Click += new System.EventHandler(this.operand1TypeTO_Click);
            // 
            // operand1TypeTOSeparator
            // 
            this.operand1TypeTOSeparator.Name = "operand1TypeTOSeparator";
            this.operand1TypeTOSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // operand1GrpSeparator
            // 
            this.operand1GrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.operand1GrpSeparator.Name = "operand1GrpSeparator";
            this.operand1GrpSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // operand2TypeTO
            // 
            this.operand2TypeTO.ActiveItem = false;
            this.operand2TypeTO.AutoSize = false;
            this.operand2TypeTO.HasAssociatedTable = false;
            this.operand2TypeTO.Name = "operand2TypeTO";
            this.operand2TypeTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.operand2TypeTO.ParamLabel = "Type[Data/MemMath]";
            this.operand2TypeTO.RadioGroupName = null;
            this.operand2TypeTO.RadioSelected = false;
            this.operand2TypeTO.Rollover = false;
            this.operand2TypeTO.ShowChecked = false;
            this.operand2TypeTO.ShowHasSubMenu = false;
            this.operand2TypeTO.ShowRadio = true;
            this.operand2TypeTO.Size = new System.Drawing.Size(198, 58);
            this.operand2TypeTO.SubMenuName = null;
            this.operand2TypeTO.TableName = null;
            this.operand2TypeTO.Text = "Type[Data/MemMath]";
            this.operand2TypeTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.operand2TypeTO.ToggleSel1 = "Data";
            this.operand2TypeTO.ToggleSel2 = "DataMemMath";
            this.operand2TypeTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.operand2TypeTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.operand2TypeTO.Click += new System.EventHandler(this.operand2TypeTO_Click);
            // 
            // operand2TypeTOSeparator
            // 
            this.operand2TypeTOSeparator.Name = "operand2TypeTOSeparator";
            this.operand2TypeTOSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // operationSub
            // 
            this.operationSub.ActiveItem = false;
            this.operationSub.AutoSize = false;
            this.operationSub.HasAssociatedTable = false;
            this.operationSub.Name = "operationSub";
            this.operationSub.NeedRedraw = true;
            this.operationSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.operationSub.ParamLabel = "Operation";
            this.operationSub.RadioGroupName = null;
            this.operationSub.RadioSelected = false;
            this.operationSub.Rollover = false;
            this.operationSub.Selection = "Op1 / Op2";
            this.operationSub.ShowChecked = false;
            this.operationSub.ShowHasSubMenu = true;
            this.operationSub.ShowRadio = true;
            this.operationSub.Size = new System.Drawing.Size(198, 58);
            this.operationSub.SubMenuName = "IntraTraceSelectOpMenu";
            this.operationSub.TableName = null;
            this.operationSub.Text = "Operation";
            this.operationSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // operationSubSeparator
            // 
            this.operationSubSeparator.Name = "operationSubSeparator";
            this.operationSubSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // operand1Label
            // 
            this.operand1Label.AutoSize = false;
            this.operand1Label.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.operand1Label.ForeColor = System.Drawing.Color.Blue;
            this.operand1Label.Name = "operand1Label";
            this.operand1Label.ParamLabel = "----Operand 1----";
            this.operand1Label.Size = new System.Drawing.Size(196, 19);
            this.operand1Label.Text = "----Operand 1----";
            // 
            // operand2Label
            // 
            this.operand2Label.AutoSize = false;
            this.operand2Label.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.operand2Label.ForeColor = System.Drawing.Color.Blue;
            this.operand2Label.Name = "operand2Label";
            this.operand2Label.ParamLabel = "----Operand 2----";
            this.operand2Label.Size = new System.Drawing.Size(196, 19);
            this.operand2Label.Text = "----Operand 2----";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(196, 6);
            // 
            // operand2LabelSeparator
            // 
            this.operand2LabelSeparator.Name = "operand2LabelSeparator";
            this.operand2LabelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // IntraTraceOperationMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "IntraTraceOperationMenu";
            this.Name = "IntraTraceOperationMenu";
            this.Size = new System.Drawing.Size(200, 800);
            this.Title = "Inter-trace Math";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
