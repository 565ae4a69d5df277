/*
 * Implements the View Trace menu: radio items choose how the active trace is displayed, two action
 * items store into memory, and a selection item shows the current data/memory math operation.
 * Clicks go through HandleSubClick, which writes to ActiveTrace. Change events raised by
 * ActiveTrace, its TraceMath and its IntraTrace are routed through private properties whose
 * setters enable, disable or highlight menu items. SubscribeEvents(true) hooks those events and
 * then pulls the current state through updateLocalVariables. SubscribeEvents(false) unhooks them
 * again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace SolriFen.MenuComponents.VectorStarMenus
{
    /// <summary>
    /// Menu control for the active trace's view mode. ActiveTrace, IsVesuvius, SendCommit and the
    /// menu strips come from BaseMenuControl.
    /// </summary>
    public class ViewTraceMenuVectorStar : BaseMenuControl
    {
        #region Private variables

        // This holds the current view selection that is active
        private MTEnum.ViewTraceEnum viewTraceType = MTEnum.ViewTraceEnum.Data;

        /// <summary>
        /// Cached copy of ActiveTrace.MemoryTraceAvailable. It is written only through the
        /// MemoryTraceAvailable property so that item enabling stays in step.
        /// </summary>
        private bool memoryTraceAvailable = false;
        /// <summary>
        /// Cached copy of ActiveTrace.TraceMathAvailable. The MemoryTraceAvailable setter reads it
        /// to decide whether the math view item may be enabled, so it must be current before that
        /// setter runs.
        /// </summary>
        private bool traceMathAvailable = false;

        #region Operation sub menu
        /// <summary>
        /// Local mirrors of the trace math settings. The defaults (Add, Data) hold only until
        /// updateOperation copies the real values from ActiveTrace.
        /// </summary>
        private MTEnum.MathOperationEnum dataMemOpType = MTEnum.MathOperationEnum.Add;
        private MTEnum.MathOperationEnum intraTraceOpType = MTEnum.MathOperationEnum.Add; 
        private MTEnum.TraceEnum operand1 = MTEnum.TraceEnum.Data;
        private MTEnum.TraceEnum operand2 = MTEnum.TraceEnum.Data;
        #endregion
        #endregion

        /// <summary>
        /// The designer sets single-line labels. These lines replace them with two-line labels
        /// split by Environment.NewLine.
        /// </summary>
        public ViewTraceMenuVectorStar()
            : base()
        {
            InitializeComponent();
            storeDataToMemoryFunc.ParamLabel = "Store Data" + Environment.NewLine + "to Memory";
            storeDataMemMathToMemoryFunc.ParamLabel = "Store DataMemMath" + Environment.NewLine + "to Memory";
            viewTraceDataAndMemSel.ParamLabel = "Data &&" + Environment.NewLine + "Memory";
            viewTraceMemMathSel.ParamLabel = "Data, Memory" + Environment.NewLine + "Math";

            // When IsVesuvius is true, the store-math action and its separator are hidden for the
            // life of the control. Later code only changes Enabled, so nothing makes them visible
            // again.
            if (IsVesuvius)
            {
                storeDataMemMathToMemoryFunc.Visible = false;
                storeDataMemMathToMemoryFuncSeparator.Visible = false;
            }

        }

        #region ViewTrace sub menu
        /// <summary>
        /// Setting this always reapplies SetViewTrace, even when the value is unchanged. That way
        /// the highlighted item and the store-math item state are refreshed on every event.
        /// </summary>
        private MTEnum.ViewTraceEnum ViewTraceType
        {
            get { return viewTraceType; }
            set 
            {
                viewTraceType = value;
                SetViewTrace(value);
            }

        }

        /// <summary>
        /// Highlights the radio item for the mode. Only DataMemoryMath enables the store-math
        /// action; every other listed mode disables it. A value outside these five cases changes
        /// nothing.
        /// </summary>
        private void SetViewTrace(MTEnum.ViewTraceEnum type)
        {
            switch (type)
            {
                case MTEnum.ViewTraceEnum.Data:
                    viewTraceDataSel.ActiveItem = true;
                    storeDataMemMathToMemoryFunc.Enabled = false;
                    break;
                case MTEnum.ViewTraceEnum.DataAndMemory:
                    viewTraceDataAndMemSel.ActiveItem = true;
                    storeDataMemMathToMemoryFunc.Enabled = false;
                    break;
                case MTEnum.ViewTraceEnum.DataMemoryMath:
                    viewTraceMemMathSel.ActiveItem = true;
                    storeDataMemMathToMemoryFunc.Enabled = true;
                    break;
                case MTEnum.ViewTraceEnum.Memory:
                    viewTraceMemorySel.ActiveItem = true;
                    storeDataMemMathToMemoryFunc.Enabled = false;
                    break;
                case MTEnum.ViewTraceEnum.Off:
                    viewTraceOffSel.ActiveItem = true;
                    storeDataMemMathToMemoryFunc.Enabled = false;
                    break;
            }
         
        }

        #endregion 


        #region Operation sub menu

        /// <summary>
        /// The operand and operation-type setters compare before storing. An event carrying the
        /// value already held causes no refresh.
        /// </summary>
        private MTEnum.TraceEnum Operand2
        {
            get { return operand2; }
            set 
            {
                if (value != operand2) 
                {
                    operand2 = value;
                    updateIntraTraceMathSelection();
                }
            }
        }

        private MTEnum.TraceEnum Operand1
        {
            get { return operand1; }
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
        /// Only this setter leads to a visible change: a new operation type rewrites the text shown
        /// on dataMemMathSub.
        /// </summary>
        private MTEnum.MathOperationEnum DataMemOpType
        {
            get { return dataMemOpType; }
            set
            {
                if (value != dataMemOpType)
                {
                    dataMemOpType = value;
                    updateDataMemSelection();
                }
            }
        }

        private MTEnum.MathOperationEnum IntraTraceOpType
        {
            get { return intraTraceOpType; }
            set
            {
                if (value != intraTraceOpType)
                {
                    intraTraceOpType = value;
                    updateIntraTraceMathSelection();
                }
            }
        }

        private void updateIntraTraceMathSelection()
        {
        }

        /// <summary>
        /// Copies the text for the current DataMemOpType into the selection item. For example,
        /// Multiply shows "[Data*Mem.]" in place of the designer's initial "None".
        /// </summary>
        private void updateDataMemSelection()
        {
            dataMemMathSub.Selection = GetDataMemOpString();
        }

        /// <summary>
        /// Builds a bracketed expression from the operand names and the operator. For example,
        /// Subtract with Data and Data gives "[Data-Data]". An operation type outside the four
        /// cases gives an empty string.
        /// </summary>
        private string GetIntraTraceOpString()
        {
            string retStr = "";
            switch (IntraTraceOpType)
            {
                case MTEnum.MathOperationEnum.Add:
                    retStr = "[" + Operand1.ToString() + "+" + Operand2.ToString() + "]";
                    break;
                case MTEnum.MathOperationEnum.Divide:
                    retStr = "[" + Operand1.ToString() + "/" + Operand2.ToString() + "]";
                    break;
                case MTEnum.MathOperationEnum.Multiply:
                    retStr = "[" + Operand1.ToString() + "*" + Operand2.ToString() + "]";
                    break;
                case MTEnum.MathOperationEnum.Subtract:
                    retStr = "[" + Operand1.ToString() + "-" + Operand2.ToString() + "]";
                    break;
            }

            return retStr;
        }

        /// <summary>
        /// Maps the data/memory operation to fixed display text, for example Divide to
        /// "[Data/Mem.]". Any other value gives an empty selection text.
        /// </summary>
        private string GetDataMemOpString()
        {
            string retStr = "";
            switch (DataMemOpType)
            {
                case MTEnum.MathOperationEnum.Add:
                    retStr = "[Data+Mem.]";
                    break;
                case MTEnum.MathOperationEnum.Divide:
                    retStr = "[Data/Mem.]";
                    break;
                case MTEnum.MathOperationEnum.Multiply:
                    retStr = "[Data*Mem.]";
                    break;
                case MTEnum.MathOperationEnum.Subtract:
                    retStr = "[Data-Mem.]";
                    break;
            }

            return retStr;
        }

        /// <summary>
        /// Writes the backing fields directly instead of going through the properties. This skips
        /// the per-field change checks and side effects; the display is then refreshed once at the
        /// end.
        /// </summary>
        private void updateOperation()
        {
            // Update the local variables
            this.operand1 = ActiveTrace.IntraTrace.Operand1;
            this.operand2 = ActiveTrace.IntraTrace.Operand2;
            this.intraTraceOpType = ActiveTrace.IntraTrace.IntraTraceOperationType;
            this.dataMemOpType = ActiveTrace.TraceMath.DataMemOperationType;

            // Update the selection
            updateIntraTraceMathSelection();
            updateDataMemSelection();
        }
        #endregion


        /// <summary>
        /// type starts as the current mode and is overwritten only by the five view cases. An item
        /// name that matches no case falls through with no effect other than the finally block.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            MTEnum.ViewTraceEnum type = ViewTraceType;
            String itemName = item.Name;
            try
            {
                switch (itemName)
                {
                    // Each view case highlights its item at once and then hands the mode to
                    // ActiveTrace. Any further update comes back through
                    // ActiveTrace_ViewTraceModeChangeEvent.
                    case "viewTraceDataSel":
                        type = MTEnum.ViewTraceEnum.Data;

                        viewTraceDataSel.ActiveItem = true;

                        ActiveTrace.ViewTraceMode = type;
                        break;
                    case "viewTraceDataAndMemSel":
                        type = MTEnum.ViewTraceEnum.DataAndMemory;
                        viewTraceDataAndMemSel.ActiveItem = true;
                        ActiveTrace.ViewTraceMode = type;
                        break;
                    case "viewTraceMemMathSel":
                        type = MTEnum.ViewTraceEnum.DataMemoryMath;
                        viewTraceMemMathSel.ActiveItem = true;
                        ActiveTrace.ViewTraceMode = type;
                        break;
                    case "viewTraceMemorySel":
                        type = MTEnum.ViewTraceEnum.Memory;
                        viewTraceMemorySel.ActiveItem = true;
                        ActiveTrace.ViewTraceMode = type;
                        break;
                    case "viewTraceOffSel":
                        type = MTEnum.ViewTraceEnum.Off;
                        viewTraceOffSel.ActiveItem = true;
                        ActiveTrace.ViewTraceMode=type;
                        break;
                    // VectorStarOperationIgnored means the store was not accepted yet, so the user
                    // is told to retry. Other VNAArgumentException codes from this call are caught
                    // here and go no further.
                    case "storeDataToMemoryFunc":
                        try
                        {
                            ActiveTrace.StoreTraceToMemory();
                        }
                        catch (VNAException.VNAArgumentException ex)
                        {
                            if (ex.ErrorCode == VNAException.ExceptionEnum.VectorStarOperationIgnored)
                            {
                                DialogResult result = MessageBox.Show(this, "Please try again.  Still in middle of storing memory.", "Not ready.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        break;

                    // Same retry prompt as the plain store. Here, other VNAArgumentException codes
                    // are rethrown and reach the outer catch, which writes them to the console
                    // only when the code is TraceMemoryMismatch.
                    case "storeDataMemMathToMemoryFunc":
                        try
                        {
                            ActiveTrace.StoreDataMemMathToMemory();
                        }
                        catch (VNAException.VNAArgumentException ex)
                        {
                            if (ex.ErrorCode == VNAException.ExceptionEnum.VectorStarOperationIgnored)
                            {
                                DialogResult result = MessageBox.Show(this, "Please try again.  Still in middle of storing memory.", "Not ready.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                                throw ex;
                        }
                        break;

                }   // end switch

            }
            catch (VNAException.VNAArgumentException ex)
            {
                if (ex.ErrorCode == VNAException.ExceptionEnum.TraceMemoryMismatch)
                    System.Console.WriteLine(ex.Message);
            }
            catch (Exception exc)
            {
                // Exceptions other than VNAArgumentException are written to the event log, not
                // shown to the user.
                WriteErrorToEventLog("Exception caught in HandleSubClick of ViewTraceMenuVectorStar.", exc);
            }
            finally
            {
                // Runs on every path, whether the click succeeded, failed or matched no item.
                SendCommit = true;
            }
 
        }

        #region IUpdateHmi Members

        /// <summary>
        /// The order matters. updateOperation fills the operation fields first, so the later
        /// DataMemOpType assignment finds an equal value and does nothing unless ActiveTrace
        /// changed in between. The view mode is applied before MemoryTraceAvailable, so an
        /// unavailable memory trace disables the store-math item after SetViewTrace may have
        /// enabled it.
        /// </summary>
        protected override void updateLocalVariables()
        {

            updateOperation();

            ViewTraceType = ActiveTrace.ViewTraceMode;
            // The field is written directly, not through TraceMathAvailable. Here the math view
            // item's Enabled state comes only from the MemoryTraceAvailable setter on the next
            // line, which reads this field.
            traceMathAvailable = ActiveTrace.TraceMathAvailable;
            MemoryTraceAvailable = ActiveTrace.MemoryTraceAvailable;
            DataMemOpType = ActiveTrace.TraceMath.DataMemOperationType;
            base.updateLocalVariables();
        }

        /// <summary>
        /// Sets the math view item's Enabled state straight from the flag, without checking memory
        /// availability. Only a TraceMathAvailableChangeEvent reaches this setter.
        /// </summary>
        private bool TraceMathAvailable
        {
            get { return traceMathAvailable; }
            set
            {
                traceMathAvailable = value;

                if (value)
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
        /// With memory available, the Data &amp; Memory and Memory items are enabled, and the math
        /// item is enabled only if trace math is also available. Without memory, all three are
        /// disabled along with the store-math action.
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

                if (value)
                {
                    viewTraceDataAndMemSel.Enabled = true;

                    // To implement data and memory math mode, intra trace math must be on AND memory trace must be on.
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
                    viewTraceMemorySel.Enabled = false;
                    storeDataMemMathToMemoryFunc.Enabled = false;
                }
            }
        }

        /// <summary>
        /// The base class subscribes or unsubscribes first, then this menu's handlers follow.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                // Subscribe to events to populate selections.
                ActiveTrace.ViewTraceModeChangeEvent += new EventHandler<ThreeParamEventArgs<MTEnum.ViewTraceEnum>>(ActiveTrace_ViewTraceModeChangeEvent);
                ActiveTrace.MemoryTraceAvailableChangeEvent += new EventHandler<ThreeParamEventArgs<bool>>(ActiveTrace_MemoryTraceAvailableChangeEvent);
                
                ActiveTrace.TraceMath.DataMemOperationTypeEvent += new EventHandler(TraceMath_DataMemOperationTypeEvent);
                ActiveTrace.IntraTrace.Operand1ChangedEvent += new EventHandler<ThreeParamEventArgs<MTEnum.TraceEnum>>(IntraTrace_Operand1ChangedEvent);
                ActiveTrace.IntraTrace.Operand2ChangedEvent += new EventHandler<ThreeParamEventArgs<MTEnum.TraceEnum>>(IntraTrace_Operand2ChangedEvent);
                ActiveTrace.IntraTrace.IntraTraceOperationTypeChangedEvent += new EventHandler<ThreeParamEventArgs<MTEnum.MathOperationEnum>>(IntraTrace_IntraTraceOperationTypeChangedEvent);

                ActiveTrace.TraceMathAvailableChangeEvent+=new EventHandler<ThreeParamEventArgs<bool>>(ActiveTrace_TraceMathAvailableChangeEvent);
                // After hooking the events, the current state is pulled once so the menu is
                // correct before any change event arrives.
                updateLocalVariables();

            }
            else
            {
                // Removing a newly created delegate works because C# delegates compare equal when
                // they share the same target and method.
                ActiveTrace.ViewTraceModeChangeEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.ViewTraceEnum>>(ActiveTrace_ViewTraceModeChangeEvent);
                ActiveTrace.MemoryTraceAvailableChangeEvent -= new EventHandler<ThreeParamEventArgs<bool>>(ActiveTrace_MemoryTraceAvailableChangeEvent);
   

                ActiveTrace.TraceMath.DataMemOperationTypeEvent -= new EventHandler(TraceMath_DataMemOperationTypeEvent);
                ActiveTrace.IntraTrace.Operand1ChangedEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.TraceEnum>>(IntraTrace_Operand1ChangedEvent);
                ActiveTrace.IntraTrace.Operand2ChangedEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.TraceEnum>>(IntraTrace_Operand2ChangedEvent);
                ActiveTrace.IntraTrace.IntraTraceOperationTypeChangedEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.MathOperationEnum>>(IntraTrace_IntraTraceOperationTypeChangedEvent);

                ActiveTrace.TraceMathAvailableChangeEvent-=new EventHandler<ThreeParamEventArgs<bool>>(ActiveTrace_TraceMathAvailableChangeEvent);
            }
        }


        /// <summary>
        /// The event handlers pass ParamValue into the private properties, so each event goes
        /// through the same setter logic as a local update.
        /// </summary>
        private void ActiveTrace_TraceMathAvailableChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            TraceMathAvailable = e.ParamValue;
        }

        private void ActiveTrace_MemoryTraceAvailableChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            MemoryTraceAvailable = e.ParamValue;
        }

        private void ActiveTrace_ViewTraceModeChangeEvent(object sender, ThreeParamEventArgs<MTEnum.ViewTraceEnum> e)
        {
            ViewTraceType = e.ParamValue;
        }


        private void IntraTrace_IntraTraceOperationTypeChangedEvent(object sender, ThreeParamEventArgs<MTEnum.MathOperationEnum> e)
        {
            IntraTraceOpType = e.ParamValue;
        }

        private void IntraTrace_Operand2ChangedEvent(object sender, ThreeParamEventArgs<MTEnum.TraceEnum> e)
        {
            Operand2 = e.ParamValue;
        }

        private void IntraTrace_Operand1ChangedEvent(object sender, ThreeParamEventArgs<MTEnum.TraceEnum> e)
        {
            Operand1 = e.ParamValue;
        }


        /// <summary>
        /// This event is declared with plain EventArgs. The handler casts them to
        /// ThreeParamEventArgs of MathOperationEnum, so any other argument type makes the cast
        /// throw.
        /// </summary>
        private void TraceMath_DataMemOperationTypeEvent(object sender, EventArgs e)
        {
            ThreeParamEventArgs<MTEnum.MathOperationEnum> tmpE = (ThreeParamEventArgs<MTEnum.MathOperationEnum>)e;
            DataMemOpType = tmpE.ParamValue;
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
            // components is set to null and never assigned in the code shown, so normally only
            // base.Dispose does the work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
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
            // ViewTraceMenuVectorStar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "ViewTraceMenuVectorStar";
            this.Name = "ViewTraceMenuVectorStar";
            this.Size = new System.Drawing.Size(200, 678);
            this.Title = "View Trace";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Designer-created items. The five view items share the radio group "ViewTraceSelection",
        /// so they display as one exclusive choice. Items are looked up by their Name in
        /// HandleSubClick, so renaming one breaks its click case.
        /// </summary>
        private SolriFen.MenuComponents.SubRMenuItem viewTraceDataSel;
        private System.Windows.Forms.ToolStripSeparator viewTraceDataSelSeparator;
        private SolriFen.MenuComponents.SubRMenuItem viewTraceMemorySel;
        private System.Windows.Forms.ToolStripSeparator viewTraceMemorySelSeparator;
        private SolriFen.MenuComponents.SubRMenuItem viewTraceDataAndMemSel;
        private System.Windows.Forms.ToolStripSeparator viewTraceDataAndMemorySelSeparator;
        private SolriFen.MenuComponents.SubRMenuItem viewTraceOffSel;
        private System.Windows.Forms.ToolStripSeparator viewTraceOffSelSeparator;
        private SolriFen.MenuComponents.SubRMenuItem storeDataToMemoryFunc;
        private System.Windows.Forms.ToolStripSeparator storeDataToMemoryFuncSepartor;
        private SolriFen.MenuComponents.GroupSeparator viewTraceSelectionGroupSeparator;
        private SolriFen.MenuComponents.SubRMenuItem viewTraceMemMathSel;
        private System.Windows.Forms.ToolStripSeparator viewTraceMemMathSelSeparator;
        /// <summary>
        /// Created with Visible set to false, as is its separator. Nothing shown here makes them
        /// visible.
        /// </summary>
        private SolriFen.MenuComponents.SubRMenuItem traceOperationSub;
        private System.Windows.Forms.ToolStripSeparator traceOperationSubSeparato;
        /// <summary>
        /// A selection item whose Selection text is rewritten by updateDataMemSelection.
        /// </summary>
        private SolriFen.MenuComponents.SelectionRMenuItem dataMemMathSub;
        private System.Windows.Forms.ToolStripSeparator dataMemMathSubSeparator;
        private SolriFen.MenuComponents.GroupSeparator operationGrpSeparator;
        /// <summary>
        /// Enabled only while the view mode is DataMemoryMath and memory is available. It is hidden
        /// entirely when IsVesuvius is true.
        /// </summary>
        private SolriFen.MenuComponents.SubRMenuItem storeDataMemMathToMemoryFunc;
        private System.Windows.Forms.ToolStripSeparator storeDataMemMathToMemoryFuncSeparator;
        #endregion
    }
}
