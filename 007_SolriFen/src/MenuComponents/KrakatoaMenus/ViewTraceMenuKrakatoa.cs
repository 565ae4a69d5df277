/*
 * A side menu that lets the user choose how the active trace is displayed (data, memory, both,
 * data-memory math or off), store data or data-memory math into memory, and see the current
 * data/memory math operation. Clicks enter through HandleSubClick, which marks the radio item and
 * writes the chosen mode or store command to ActiveTrace. Changes made elsewhere come back through
 * the ActiveTrace, TraceMath and IntraTrace events hooked in SubscribeEvents, and each one is
 * routed into a private property whose setter updates item enabled states or labels. On
 * subscribing, updateLocalVariables pulls the full state once. The two availability flags are
 * shared between setters, so the order in which they are assigned decides which items end up
 * enabled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;
using System.Drawing.Drawing2D;
using System.Diagnostics;
using System.Windows.Forms.VisualStyles;

namespace SolriFen.MenuComponents.KrakatoaMenus
{
    /// <summary>
    /// Menu for selecting how the active trace is viewed.
    /// </summary>
    public  class ViewTraceMenuKrakatoa : BaseMenuControl
    {
        #region م<variables>
        /// <summary>
        /// SelectionRMenuItem to select the View Trace Data selection.
        /// </summary>
        private SubRMenuItem viewTraceDataSel;

        private ToolStripSeparator viewTraceDataSelSeparator;

        /// <summary>
        /// SelectionRMenuItem to select the View Trace Memory selection.
        /// </summary>
        private SubRMenuItem viewTraceMemorySel;

        private ToolStripSeparator viewTraceMemorySelSeparator;

        /// <summary>
        /// SelectionRMenuItem to select the View Trace Data & Memory selection.
        /// </summary>
        private SubRMenuItem viewTraceDataAndMemSel;

        private ToolStripSeparator viewTraceDataAndMemorySelSeparator;

        /// <summary>
        /// SelectionRMenuItem to select the View Trace Off selection.
        /// </summary>
        private SubRMenuItem viewTraceOffSel;

        private ToolStripSeparator viewTraceOffSelSeparator;

        /// <summary>
        /// SelectionRMenuItem to select the Store Data to Memory function.
        /// </summary>
        private SubRMenuItem storeDataToMemoryFunc;

        private ToolStripSeparator storeDataToMemoryFuncSepartor;

        private GroupSeparator viewTraceSelectionGroupSeparator;
        
        /// <summary>
        /// Radio item for the DataMemoryMath mode; its Enabled state is driven by both the
        /// TraceMathAvailable and MemoryTraceAvailable setters.
        /// </summary>
        private SubRMenuItem viewTraceMemMathSel;
        private ToolStripSeparator viewTraceMemMathSelSeparator;

        /// <summary>
        /// Opens the submenu named "TraceMathMenu"; InitializeComponent hides it and its separator.
        /// </summary>
        private SubRMenuItem traceOperationSub;
        private ToolStripSeparator traceOperationSubSeparato;

        /// <summary>
        /// Its Selection text is rewritten by updateDataMemSelection to show the current
        /// data/memory operation, for example "[Data-Mem.]".
        /// </summary>
        private SelectionRMenuItem dataMemMathSub;
        private ToolStripSeparator dataMemMathSubSeparator;

        private GroupSeparator operationGrpSeparator;

        /// <summary>
        /// Hidden by the constructor; SetViewTrace enables it only in DataMemoryMath mode, and
        /// MemoryTraceAvailable disables it when memory becomes unavailable.
        /// </summary>
        private SubRMenuItem storeDataMemMathToMemoryFunc;
        private ToolStripSeparator storeDataMemMathToMemoryFuncSeparator;        

        #endregion

        #region م<properties>
        /// <summary>
        /// The setter enables or disables the memory-math item from this flag alone; it does not
        /// look at memoryTraceAvailable.
        /// </summary>
        private bool TraceMathAvailable
        {
            get
            {
                return traceMathAvailable;
            }
            set
            {
                traceMathAvailable = value;
                if (value == true)
                {
                    viewTraceMemMathSel.Enabled = true;
                }
                else
                {
                    viewTraceMemMathSel.Enabled = false;
                }
            }
        }


        /// <summary>
        /// When true, enables the Memory and Data &amp; Memory items and enables the memory-math
        /// item only if traceMathAvailable is already true. When false, disables all three plus the
        /// store-math item. Because it reads traceMathAvailable, that field must be current before
        /// this setter runs.
        /// </summary>
        private bool MemoryTraceAvailable
        {
            get
            {
                return memoryTraceAvailable;
            }
            set
            {
                memoryTraceAvailable = value;
                if (value == true)
                {
                    viewTraceDataAndMemSel.Enabled = true;
                    if (traceMathAvailable)
                    {
                        viewTraceMemMathSel.Enabled = true;
                    }
                    else
                    {
                        viewTraceMemMathSel.Enabled = false;
                    }
                    viewTraceMemorySel.Enabled = true;
                }
                else
                {
                    viewTraceDataAndMemSel.Enabled = false;
                    viewTraceMemMathSel.Enabled = false;
                    storeDataMemMathToMemoryFunc.Enabled = false;
                    viewTraceMemorySel.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Defaults to Data, matching viewTraceDataSel being the radio item marked selected in
        /// InitializeComponent.
        /// </summary>
        private ViewTraceEnum viewTraceType = ViewTraceEnum.Data;
        bool memoryTraceAvailable = false;
        bool traceMathAvailable = false;

        /// <summary>
        /// Backing fields for the operation labels; updateOperation writes them directly so the
        /// change checks in the property setters are bypassed.
        /// </summary>
        MathOperationEnum dataMemOpType = MathOperationEnum.Add;
        MathOperationEnum intraTraceOpType = MathOperationEnum.Add;
        TraceEnum operand1 = TraceEnum.Trace_1;
        TraceEnum operand2 = TraceEnum.Trace_1;

        /// <summary>
        /// Designer container; Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Unlike the operand and operation properties, the setter calls SetViewTrace even when the
        /// value is unchanged, so re-assigning the same mode still re-marks the radio item.
        /// </summary>
        private ViewTraceEnum ViewTraceType
        {
            get
            {
                return viewTraceType;
            }
            set
            {
                viewTraceType = value;
                SetViewTrace(value);
            }
        }

        /// <summary>
        /// The store-math item is enabled only for DataMemoryMath. An enum value not listed
        /// here leaves every item unchanged.
        /// </summary>
        private void SetViewTrace(ViewTraceEnum type)
        {
            switch (type)
            {
                case (ViewTraceEnum.Data):
                    viewTraceDataSel.ActiveItem = true;
                    storeDataMemMathToMemoryFunc.Enabled = false;
                    break;
                case (ViewTraceEnum.DataAndMemory):
                    viewTraceDataAndMemSel.ActiveItem = true;
                    storeDataMemMathToMemoryFunc.Enabled = false;
                    break;
                case (ViewTraceEnum.DataMemoryMath):
                    viewTraceMemMathSel.ActiveItem = true;
                    storeDataMemMathToMemoryFunc.Enabled = true;
                    break;
                case (ViewTraceEnum.Memory):
                    viewTraceMemorySel.ActiveItem = true;
                    storeDataMemMathToMemoryFunc.Enabled = false;
                    break;
                case (ViewTraceEnum.Off):
                    viewTraceOffSel.ActiveItem = true;
                    storeDataMemMathToMemoryFunc.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Assignments equal to the current value are ignored; a real change stores it and
        /// refreshes the intra-trace selection.
        /// </summary>
        private TraceEnum Operand2
        {
            get
            {
                return operand2;
            }
            set
            {
                if (value != operand2)
                {
                    operand2 = value;
                    updateIntraTraceMathSelection();
                }
            }
        }

        private TraceEnum Operand1
        {
            get
            {
                return operand1;
            }
            set
            {
                if (value != operand1)
                {
                    operand1 = value;
                    updateIntraTraceMathSelection();
                }
            }
        }

        /// <summary>
        /// Only a real change refreshes the label: going from Add to Divide calls
        /// updateDataMemSelection, which sets dataMemMathSub.Selection to "[Data/Mem.]".
        /// </summary>
        private MathOperationEnum DataMemOpType
        {
            get
            {
                return dataMemOpType;
            }
            set
            {
                if (value != dataMemOpType)
                {
                    dataMemOpType = value;
                    updateDataMemSelection();
                }
            }
        }
        private MathOperationEnum IntraTraceOpType
        {
            get
            {
                return intraTraceOpType;
            }
            set
            {
                if (value != intraTraceOpType)
                {
                    intraTraceOpType = value;
                    updateIntraTraceMathSelection();
                }
            }
        }
        #endregion

        /// <summary>
        /// The designer labels are replaced with two-line labels. "&amp;&amp;" stays doubled
        /// because WinForms treats a single &amp; as a mnemonic prefix, so "&amp;&amp;" displays as
        /// one ampersand.
        /// </summary>
        public ViewTraceMenuKrakatoa()
        {
            InitializeComponent();

            storeDataToMemoryFunc.ParamLabel = "Store Data" + Environment.NewLine + "to Memory";
            storeDataMemMathToMemoryFunc.ParamLabel = "Store DataMemMath" + Environment.NewLine + "to Memory";
            viewTraceDataAndMemSel.ParamLabel = "Data &&" + Environment.NewLine + "Memory";
            viewTraceMemMathSel.ParamLabel = "Data, Memory" + Environment.NewLine + "Math";
            storeDataMemMathToMemoryFunc.Visible = false;
            storeDataMemMathToMemoryFuncSeparator.Visible = false;
        }

        #region م<functions>
        private void updateIntraTraceMathSelection()
        {
        }

        private void updateDataMemSelection()
        {
            dataMemMathSub.Selection = GetDataMemOpString();
        }

        /// <summary>
        /// Builds the label from the enum names of both operands: Operand1 Trace_1, Operand2
        /// Trace_2 and Subtract give "[Trace_1-Trace_2]". An operation not listed returns an empty
        /// string.
        /// </summary>
        private string GetIntraTraceOpString()
        {
            string returnString = "";
            switch (IntraTraceOpType)
            {
                case (MathOperationEnum.Add):
                    returnString = "[" + Operand1.ToString() + "+" + Operand2.ToString() + "]";
                    break;
                case (MathOperationEnum.Divide):
                    returnString = "[" + Operand1.ToString() + "/" + Operand2.ToString() + "]";
                    break;
                case (MathOperationEnum.Multiply):
                    returnString = "[" + Operand1.ToString() + "*" + Operand2.ToString() + "]";
                    break;
                case (MathOperationEnum.Subtract):
                    returnString = "[" + Operand1.ToString() + "-" + Operand2.ToString() + "]";
                    break;
                default:
                    break;
            }
            return returnString;
        }

        /// <summary>
        /// Maps the data/memory operation to a fixed label; any operation not listed yields an
        /// empty string, which then becomes the item's Selection text.
        /// </summary>
        private string GetDataMemOpString()
        {
            string returnString = "";
            switch (DataMemOpType)
            {
                case (MathOperationEnum.Add):
                    returnString = "[Data+Mem.]";
                    break;
                case (MathOperationEnum.Divide):
                    returnString = "[Data/Mem.]";
                    break;
                case (MathOperationEnum.Multiply):
                    returnString = "[Data*Mem.]";
                    break;
                case (MathOperationEnum.Subtract):
                    returnString = "[Data-Mem.]";
                    break;
                default:
                    break;
            }
            return returnString;
        }

        /// <summary>
        /// Copies all four values from ActiveTrace before refreshing either label, so each label is
        /// built once from a consistent state rather than once per field.
        /// </summary>
        private void updateOperation()
        {
            operand1 = ActiveTrace.IntraTrace.Operand1;
            operand2 = ActiveTrace.IntraTrace.Operand2;
            intraTraceOpType = ActiveTrace.IntraTrace.IntraTraceOperationType;
            dataMemOpType = ActiveTrace.TraceMath.DataMemOperationType;

            updateIntraTraceMathSelection();
            updateDataMemSelection();
        }

        /// <summary>
        /// Dispatch is by item.Name, so each case string must match the Name set in
        /// InitializeComponent. The radio cases mark their item and write the mode to ActiveTrace,
        /// but do not assign viewTraceType; that field changes only when
        /// ActiveTrace_ViewTraceModeChangeEvent fires.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            ViewTraceEnum type = ViewTraceType;
            String name = item.Name;
            try
            {
                switch (name)
                {
                    case "viewTraceDataSel":
                        type = ViewTraceEnum.Data;
                        
                        viewTraceDataSel.ActiveItem = true;
                        ActiveTrace.ViewTraceMode = type;
                        break;
                    case "viewTraceDataAndMemSel":
                        type = ViewTraceEnum.DataAndMemory;
                        
                        viewTraceDataAndMemSel.ActiveItem = true;
                        ActiveTrace.ViewTraceMode = type;
                        break;
                    case "viewTraceMemMathSel":
                        type = ViewTraceEnum.DataMemoryMath;
                        
                        viewTraceMemMathSel.ActiveItem = true;
                        ActiveTrace.ViewTraceMode = type;
                        break;
                    case "viewTraceMemorySel":
                        type = ViewTraceEnum.Memory;
                        
                        viewTraceMemorySel.ActiveItem = true;
                        ActiveTrace.ViewTraceMode = type;
                        break;
                    case "viewTraceOffSel":
                        type = ViewTraceEnum.Off;
                        
                        viewTraceOffSel.ActiveItem = true;
                        ActiveTrace.ViewTraceMode = type;
                        break;
                    case "storeDataToMemoryFunc":
                        // A store still in progress shows a retry message; any other
                        // VNAArgumentException from this call is caught here and dropped.
                        try
                        {
                            ActiveTrace.StoreTraceToMemory();
                        }
                        catch (VNAArgumentException e)
                        {
                            if (e.ErrorCode == ExceptionEnum.Trace_Already_Storing)
                            {
                                DialogResult resp = MessageBox.Show(this, "Please try again.  Still in middle of storing memory.", "Not ready.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        break;
                    case "storeDataMemMathToMemoryFunc":
                        // Unlike the plain store, codes other than Trace_Already_Storing are
                        // rethrown to the outer catch below.
                        try
                        {
                            ActiveTrace.StoreDataMemMathToMemory();    
                        }
                        catch (VNAArgumentException e)
                        {
                            if (e.ErrorCode == ExceptionEnum.Trace_Already_Storing)
                            {
                                DialogResult resp = MessageBox.Show(this, "Please try again.  Still in middle of storing memory.", "Not ready.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                throw e;
                            }
                        }
                        break;
                    default:
                        break;
                }

            }
            catch (VNAArgumentException e1)
            {
                // Only Value_Out_of_Range is written to the console; other VNAArgumentException
                // codes are ignored, and any other exception is logged by the next catch.
                if (e1.ErrorCode == ExceptionEnum.Value_Out_of_Range)
                    Console.WriteLine(e1.Message);
            }
            catch (Exception e2)
            {
                WriteErrorToEventLog("Exception caught in HandleSubClick of ViewTraceMenuKrakatoa.", e2);
            }
            finally
            {
                // Runs whether the click succeeded, failed or matched no item.
                SendCommit = true;
            }
        }
        #endregion

        #region م<base_menu_control_methods>
        /// <summary>
        /// The order matters. updateOperation sets the operation fields first, so the later
        /// DataMemOpType assignment finds an equal value and does nothing. traceMathAvailable is
        /// set as a field, not through its property, so it is current before the
        /// MemoryTraceAvailable setter reads it. ViewTraceType runs before MemoryTraceAvailable: in
        /// DataMemoryMath mode with memory unavailable, SetViewTrace first enables the store-math
        /// item and the memory setter then disables it again.
        /// </summary>
        protected override void updateLocalVariables()
        {
            updateOperation();

            ViewTraceType = ActiveTrace.ViewTraceMode;
            traceMathAvailable = ActiveTrace.TraceMathAvailable;
            MemoryTraceAvailable = ActiveTrace.MemoryTraceAvailable;
            DataMemOpType = ActiveTrace.TraceMath.DataMemOperationType;
            base.updateLocalVariables();
        }

        /// <summary>
        /// Handlers are attached before updateLocalVariables pulls the state, so the menu starts in
        /// step with ActiveTrace. Unsubscribing removes the same set of handlers.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                ActiveTrace.ViewTraceModeChangeEvent += ActiveTrace_ViewTraceModeChangeEvent;
                ActiveTrace.MemoryTraceAvailableChangeEvent += ActiveTrace_MemoryTraceAvailableChangeEvent;

                ActiveTrace.TraceMath.DataMemOperationTypeEvent += TraceMath_DataMemOperationTypeEvent;

                ActiveTrace.IntraTrace.Operand1ChangedEvent += IntraTrace_Operand1ChangedEvent;
                ActiveTrace.IntraTrace.Operand2ChangedEvent += IntraTrace_Operand2ChangedEvent;
                ActiveTrace.IntraTrace.IntraTraceOperationTypeChangedEvent += IntraTrace_IntraTraceOperationTypeChangedEvent;
                ActiveTrace.TraceMathAvailableChangeEvent += new EventHandler<ThreeParamEventArgs<bool>>(ActiveTrace_TraceMathAvailableChangeEvent);
                updateLocalVariables();
            }
            else
            {
                ActiveTrace.ViewTraceModeChangeEvent -= ActiveTrace_ViewTraceModeChangeEvent;
                ActiveTrace.MemoryTraceAvailableChangeEvent -= ActiveTrace_MemoryTraceAvailableChangeEvent;

                ActiveTrace.TraceMath.DataMemOperationTypeEvent -= TraceMath_DataMemOperationTypeEvent;

                ActiveTrace.IntraTrace.Operand1ChangedEvent -= IntraTrace_Operand1ChangedEvent;
                ActiveTrace.IntraTrace.Operand2ChangedEvent -= IntraTrace_Operand2ChangedEvent;
                ActiveTrace.IntraTrace.IntraTraceOperationTypeChangedEvent -= IntraTrace_IntraTraceOperationTypeChangedEvent;
                // Removing a newly created delegate works because .NET delegates compare equal
                // when they share the same target and method.
                ActiveTrace.TraceMathAvailableChangeEvent -= new EventHandler<ThreeParamEventArgs<bool>>(ActiveTrace_TraceMathAvailableChangeEvent);

            }
        }


        /// <summary>
        /// Goes through the property so the memory-math item's Enabled state follows the event.
        /// </summary>
        private void ActiveTrace_TraceMathAvailableChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            TraceMathAvailable = e.ParamValue;
        }
        #endregion

        #region م<event_handlers>

        private void ActiveTrace_MemoryTraceAvailableChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e)
        {

            // Goes through the setter, so the Memory, Data & Memory, memory-math and store-math
            // items are re-enabled or disabled together.
            MemoryTraceAvailable = e.ParamValue;
        }

        private void ActiveTrace_ViewTraceModeChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<ViewTraceEnum> e)
        {

            // The setter always calls SetViewTrace, so this event is how viewTraceType follows
            // modes set by clicks in HandleSubClick.
            ViewTraceType = e.ParamValue;
        }

        private void IntraTrace_IntraTraceOperationTypeChangedEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<MathOperationEnum> e)
        {
            // Uses the property, so a repeated value is ignored.
            IntraTraceOpType = e.ParamValue;
        }

        private void IntraTrace_Operand2ChangedEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.TraceEnum> e)
        {
            Operand2 = e.ParamValue;
        }

        private void IntraTrace_Operand1ChangedEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.TraceEnum> e)
        {
            Operand1 = e.ParamValue;
        }

        private void TraceMath_DataMemOperationTypeEvent(object sender, EventArgs e)
        {
            // The event is declared with plain EventArgs, so the payload is cast directly;
            // arguments of any other type throw InvalidCastException here.
            ThreeParamEventArgs<MathOperationEnum> be = (ThreeParamEventArgs<MathOperationEnum>)e;
            DataMemOpType = be.ParamValue;
        }
        #endregion

        #region م<windows_generated>
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components is disposed only on an explicit Dispose call, not during finalization,
            // and the base class is always given the chance to release its own resources.
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.viewTraceDataSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.viewTraceDataSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.viewTraceMemorySel = new SolriFen.MenuComponents.SubRMenuItem();
            this.viewTraceMemorySelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.viewTraceDataAndMemSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.viewTraceDataAndMemorySelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.viewTraceOffSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.viewTraceOffSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.storeDataToMemoryFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.storeDataToMemoryFuncSepartor = new System.Windows.Forms.ToolStripSeparator();
            this.viewTraceSelectionGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.viewTraceMemMathSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.viewTraceMemMathSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.traceOperationSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.traceOperationSubSeparato = new System.Windows.Forms.ToolStripSeparator();
            this.dataMemMathSub = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.dataMemMathSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.operationGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.storeDataMemMathToMemoryFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.storeDataMemMathToMemoryFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "View Trace";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewTraceDataSel,
            this.viewTraceDataSelSeparator,
            this.viewTraceMemorySel,
            this.viewTraceMemorySelSeparator,
            this.viewTraceDataAndMemSel,
            this.viewTraceDataAndMemorySelSeparator,
            this.viewTraceMemMathSel,
            this.viewTraceMemMathSelSeparator,
            this.viewTraceOffSel,
            this.viewTraceOffSelSeparator,
            this.viewTraceSelectionGroupSeparator,
            this.storeDataToMemoryFunc,
            this.storeDataToMemoryFuncSepartor,
            this.storeDataMemMathToMemoryFunc,
            this.storeDataMemMathToMemoryFuncSeparator,
            this.operationGrpSeparator,
            this.traceOperationSub,
            this.traceOperationSubSeparato,
            this.dataMemMathSub,
            this.dataMemMathSubSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 617);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 602);
            // 
            // viewTraceDataSel
            // 
            this.viewTraceDataSel.ActiveItem = false;
            this.viewTraceDataSel.AutoSize = false;
            this.viewTraceDataSel.HasAssociatedTable = false;
            this.viewTraceDataSel.IsRadio = true;
            this.viewTraceDataSel.Name = "viewTraceDataSel";
            this.viewTraceDataSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.viewTraceDataSel.ParamLabel = "Data";
            this.viewTraceDataSel.RadioGroupName = "ViewTraceSelection";
            this.viewTraceDataSel.RadioSelected = true;
            this.viewTraceDataSel.Rollover = false;
            this.viewTraceDataSel.ShowChecked = false;
            this.viewTraceDataSel.ShowHasSubMenu = false;
            this.viewTraceDataSel.Size = new System.Drawing.Size(198, 58);
            this.viewTraceDataSel.SubMenuName = null;
            this.viewTraceDataSel.TableName = null;
            this.viewTraceDataSel.Text = "Data";
            this.viewTraceDataSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // viewTraceDataSelSeparator
            // 
            this.viewTraceDataSelSeparator.Name = "viewTraceDataSelSeparator";
            this.viewTraceDataSelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // viewTraceMemorySel
            // 
            this.viewTraceMemorySel.ActiveItem = false;
            this.viewTraceMemorySel.AutoSize = false;
            this.viewTraceMemorySel.HasAssociatedTable = false;
            this.viewTraceMemorySel.IsRadio = true;
            this.viewTraceMemorySel.Name = "viewTraceMemorySel";
            this.viewTraceMemorySel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.viewTraceMemorySel.ParamLabel = "Memory";
            this.viewTraceMemorySel.RadioGroupName = "ViewTraceSelection";
            this.viewTraceMemorySel.RadioSelected = false;
            this.viewTraceMemorySel.Rollover = false;
            this.viewTraceMemorySel.ShowChecked = false;
            this.viewTraceMemorySel.ShowHasSubMenu = false;
            this.viewTraceMemorySel.Size = new System.Drawing.Size(198, 58);
            this.viewTraceMemorySel.SubMenuName = null;
            this.viewTraceMemorySel.TableName = null;
            this.viewTraceMemorySel.Text = "Memory";
            this.viewTraceMemorySel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // viewTraceMemorySelSeparator
            // 
            this.viewTraceMemorySelSeparator.Name = "viewTraceMemorySelSeparator";
            this.viewTraceMemorySelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // viewTraceDataAndMemSel
            // 
            this.viewTraceDataAndMemSel.ActiveItem = false;
            this.viewTraceDataAndMemSel.AutoSize = false;
            this.viewTraceDataAndMemSel.HasAssociatedTable = false;
            this.viewTraceDataAndMemSel.IsRadio = true;
            this.viewTraceDataAndMemSel.Name = "viewTraceDataAndMemSel";
            this.viewTraceDataAndMemSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.viewTraceDataAndMemSel.ParamLabel = "Data && Memory";
            this.viewTraceDataAndMemSel.RadioGroupName = "ViewTraceSelection";
            this.viewTraceDataAndMemSel.RadioSelected = false;
            this.viewTraceDataAndMemSel.Rollover = false;
            this.viewTraceDataAndMemSel.ShowChecked = false;
            this.viewTraceDataAndMemSel.ShowHasSubMenu = false;
            this.viewTraceDataAndMemSel.Size = new System.Drawing.Size(198, 58);
            this.viewTraceDataAndMemSel.SubMenuName = null;
            this.viewTraceDataAndMemSel.TableName = null;
            this.viewTraceDataAndMemSel.Text = "Data && Memory";
            this.viewTraceDataAndMemSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // viewTraceDataAndMemorySelSeparator
            // 
            this.viewTraceDataAndMemorySelSeparator.Name = "viewTraceDataAndMemorySelSeparator";
            this.viewTraceDataAndMemorySelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // viewTraceOffSel
            // 
            this.viewTraceOffSel.ActiveItem = false;
            this.viewTraceOffSel.AutoSize = false;
            this.viewTraceOffSel.HasAssociatedTable = false;
            this.viewTraceOffSel.IsRadio = true;
            this.viewTraceOffSel.Name = "viewTraceOffSel";
            this.viewTraceOffSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.viewTraceOffSel.ParamLabel = "OFF";
            this.viewTraceOffSel.RadioGroupName = "ViewTraceSelection";
            this.viewTraceOffSel.RadioSelected = false;
            this.viewTraceOffSel.Rollover = false;
            this.viewTraceOffSel.ShowChecked = false;
            this.viewTraceOffSel.ShowHasSubMenu = false;
            this.viewTraceOffSel.Size = new System.Drawing.Size(198, 58);
            this.viewTraceOffSel.SubMenuName = null;
            this.viewTraceOffSel.TableName = null;
            this.viewTraceOffSel.Text = "OFF";
            this.viewTraceOffSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // viewTraceOffSelSeparator
            // 
            this.viewTraceOffSelSeparator.Name = "viewTraceOffSelSeparator";
            this.viewTraceOffSelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // storeDataToMemoryFunc
            // 
            this.storeDataToMemoryFunc.ActiveItem = false;
            this.storeDataToMemoryFunc.AutoSize = false;
            this.storeDataToMemoryFunc.HasAssociatedTable = false;
            this.storeDataToMemoryFunc.Name = "storeDataToMemoryFunc";
            this.storeDataToMemoryFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.storeDataToMemoryFunc.ParamLabel = "Store Data To Memory";
            this.storeDataToMemoryFunc.RadioGroupName = null;
            this.storeDataToMemoryFunc.RadioSelected = false;
            this.storeDataToMemoryFunc.Rollover = false;
            this.storeDataToMemoryFunc.ShowChecked = false;
            this.storeDataToMemoryFunc.ShowHasSubMenu = false;
            this.storeDataToMemoryFunc.Size = new System.Drawing.Size(198, 58);
            this.storeDataToMemoryFunc.SubMenuName = null;
            this.storeDataToMemoryFunc.TableName = null;
            this.storeDataToMemoryFunc.Text = "Store Data To Memory";
            this.storeDataToMemoryFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // storeDataToMemoryFuncSepartor
            // 
            this.storeDataToMemoryFuncSepartor.Name = "storeDataToMemoryFuncSepartor";
            this.storeDataToMemoryFuncSepartor.Size = new System.Drawing.Size(180, 6);
            // 
            // viewTraceSelectionGroupSeparator
            // 
            this.viewTraceSelectionGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.viewTraceSelectionGroupSeparator.Name = "viewTraceSelectionGroupSeparator";
            this.viewTraceSelectionGroupSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // viewTraceMemMathSel
            // 
            this.viewTraceMemMathSel.ActiveItem = false;
            this.viewTraceMemMathSel.AutoSize = false;
            this.viewTraceMemMathSel.HasAssociatedTable = false;
            this.viewTraceMemMathSel.IsRadio = true;
            this.viewTraceMemMathSel.Name = "viewTraceMemMathSel";
            this.viewTraceMemMathSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.viewTraceMemMathSel.ParamLabel = "Data, Memory Math";
            this.viewTraceMemMathSel.RadioGroupName = "ViewTraceSelection";
            this.viewTraceMemMathSel.RadioSelected = false;
            this.viewTraceMemMathSel.Rollover = false;
            this.viewTraceMemMathSel.ShowChecked = false;
            this.viewTraceMemMathSel.ShowHasSubMenu = false;
            this.viewTraceMemMathSel.Size = new System.Drawing.Size(198, 58);
            this.viewTraceMemMathSel.SubMenuName = null;
            this.viewTraceMemMathSel.TableName = null;
            this.viewTraceMemMathSel.Text = "Data, Memory Math";
            this.viewTraceMemMathSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // viewTraceMemMathSelSeparator
            // 
            this.viewTraceMemMathSelSeparator.Name = "viewTraceMemMathSelSeparator";
            this.viewTraceMemMathSelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // traceOperationSub
            // 
            this.traceOperationSub.ActiveItem = false;
            this.traceOperationSub.AutoSize = false;
            this.traceOperationSub.HasAssociatedTable = false;
            this.traceOperationSub.Name = "traceOperationSub";
            this.traceOperationSub.NeedRedraw = true;
            this.traceOperationSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.traceOperationSub.ParamLabel = "Trace Operation";
            this.traceOperationSub.RadioGroupName = null;
            this.traceOperationSub.RadioSelected = false;
            this.traceOperationSub.Rollover = false;
            this.traceOperationSub.ShowChecked = false;
            this.traceOperationSub.ShowHasSubMenu = true;
            this.traceOperationSub.Size = new System.Drawing.Size(198, 58);
            this.traceOperationSub.SubMenuName = "TraceMathMenu";
            this.traceOperationSub.TableName = null;
            this.traceOperationSub.Text = "Trace Operation";
            this.traceOperationSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.traceOperationSub.Visible = false;
            // 
            // traceOperationSubSeparato
            // 
            this.traceOperationSubSeparato.Name = "traceOperationSubSeparato";
            this.traceOperationSubSeparato.Size = new System.Drawing.Size(180, 6);
            this.traceOperationSubSeparato.Visible = false;
            // 
            // dataMemMathSub
            // 
            this.dataMemMathSub.ActiveItem = false;
            this.dataMemMathSub.AutoSize = false;
            this.dataMemMathSub.HasAssociatedTable = false;
            this.dataMemMathSub.Name = "dataMemMathSub";
            this.dataMemMathSub.NeedRedraw = true;
            this.dataMemMathSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.dataMemMathSub.ParamLabel = "Data Mem. Op.";
            this.dataMemMathSub.RadioGroupName = null;
            this.dataMemMathSub.RadioSelected = false;
            this.dataMemMathSub.Rollover = false;
            this.dataMemMathSub.Selection = "None";
            this.dataMemMathSub.ShowChecked = false;
            this.dataMemMathSub.ShowHasSubMenu = true;
            this.dataMemMathSub.Size = new System.Drawing.Size(198, 58);
            this.dataMemMathSub.SubMenuName = "DataTraceOperationMenu";
            this.dataMemMathSub.TableName = null;
            this.dataMemMathSub.Text = "Data Mem. Op.";
            this.dataMemMathSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // dataMemMathSubSeparator
            // 
            this.dataMemMathSubSeparator.Name = "dataMemMathSubSeparator";
            this.dataMemMathSubSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // operationGrpSeparator
            // 
            this.operationGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.operationGrpSeparator.Name = "operationGrpSeparator";
            this.operationGrpSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // storeDataMemMathToMemoryFunc
            // 
            this.storeDataMemMathToMemoryFunc.ActiveItem = false;
            this.storeDataMemMathToMemoryFunc.AutoSize = false;
            this.storeDataMemMathToMemoryFunc.HasAssociatedTable = false;
            this.storeDataMemMathToMemoryFunc.Name = "storeDataMemMathToMemoryFunc";
            this.storeDataMemMathToMemoryFunc.NeedRedraw = true;
            this.storeDataMemMathToMemoryFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.storeDataMemMathToMemoryFunc.ParamLabel = "Store DataMemMath to Memory";
            this.storeDataMemMathToMemoryFunc.RadioGroupName = null;
            this.storeDataMemMathToMemoryFunc.RadioSelected = false;
            this.storeDataMemMathToMemoryFunc.Rollover = false;
            this.storeDataMemMathToMemoryFunc.ShowChecked = false;
            this.storeDataMemMathToMemoryFunc.ShowHasSubMenu = false;
            this.storeDataMemMathToMemoryFunc.Size = new System.Drawing.Size(198, 58);
            this.storeDataMemMathToMemoryFunc.SubMenuName = null;
            this.storeDataMemMathToMemoryFunc.TableName = null;
            this.storeDataMemMathToMemoryFunc.Text = "Store DataMemMath to Memory";
            this.storeDataMemMathToMemoryFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // storeDataMemMathToMemoryFuncSeparator
            // 
            this.storeDataMemMathToMemoryFuncSeparator.Name = "storeDataMemMathToMemoryFuncSeparator";
            this.storeDataMemMathToMemoryFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // ViewTraceMenuKrakatoa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "ViewTraceMenuKrakatoa";
            this.Name = "ViewTraceMenuKrakatoa";
            this.Size = new System.Drawing.Size(200, 678);
            this.Title = "View Trace";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion            
    }
}
