/*
 * Drives a "View Trace" side menu that picks how the active trace is displayed (data, memory,
 * both, data/memory math, or off), stores trace data to memory, and shows the current data-memory
 * math operation. Control flows two ways. Clicks arrive in HandleSubClick, which writes the chosen
 * mode to ActiveTrace or calls its store methods. Change events from ActiveTrace and its TraceMath
 * and IntraTrace objects come back through the handlers into private properties, whose setters
 * update item enabling and the active radio item. SubscribeEvents(true) attaches the handlers and
 * then pulls current values through updateLocalVariables, so the cached fields start in step with
 * ActiveTrace.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// Menu page whose cached fields mirror ActiveTrace state, so the items can be enabled and
    /// highlighted without querying the trace on every redraw.
    /// </summary>
    public class ViewTraceMenu : BaseMenuControl
    {
        #region Private Variables

        /// <summary>
        /// The DATA default matches the designer, which marks viewTraceDataSel as the initially
        /// selected radio item.
        /// </summary>
        private MTEnum.ViewTraceEnum viewTraceType = MTEnum.ViewTraceEnum.DATA;

        /// <summary>
        /// Read by the MemoryTraceAvailable setter; its value gates the three memory-dependent view
        /// items.
        /// </summary>
        private bool memoryTraceAvailable = false;

        /// <summary>
        /// Also read by the MemoryTraceAvailable setter to decide whether the math view item may be
        /// enabled along with the memory items.
        /// </summary>
        private bool traceMathAvailable = false;
        /// <summary>
        /// Decides the text shown on dataMemMathSub through GetDataMemOpString.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.MathOperationEnum dataMemOpType =
                   AC_MiddleTierPublic.MTEnum.MathOperationEnum.ADD;

        private AC_MiddleTierPublic.MTEnum.MathOperationEnum intraTraceOpType =
                   AC_MiddleTierPublic.MTEnum.MathOperationEnum.ADD;

        private AC_MiddleTierPublic.MTEnum.TraceEnum operand1 =
                             AC_MiddleTierPublic.MTEnum.TraceEnum.CH1DATA;

        private AC_MiddleTierPublic.MTEnum.TraceEnum operand2 =
                             AC_MiddleTierPublic.MTEnum.TraceEnum.CH1DATA;

        #region: Implementation Items
        // Required designer variable.
        private System.ComponentModel.IContainer components = null;
        #endregion: Implementation Items.

        #endregion

        #region Constructors & Init
        /// <summary>
        /// InitializeComponent must run first, because it assigns single-line ParamLabel values
        /// that the lines below replace with two-line versions.
        /// </summary>
        public ViewTraceMenu()
        {
            InitializeComponent();

            this.storeDataToMemoryFunc.ParamLabel =
                                           "Store Data" + Environment.NewLine + "to Memory";

            this.storeDataMemMathToMemoryFunc.ParamLabel =
                           "Store DataMemMath" + Environment.NewLine + "to Memory";

            this.viewTraceDataAndMemSel.ParamLabel = "Data &&" + Environment.NewLine + "Memory";
            this.viewTraceMemMathSel.ParamLabel = "Data, Memory"
                                                  + Environment.NewLine + "Math";

            // The item and its separator are hidden here even though the designer adds them to the
            // strip. Later Enabled changes still apply to the item but do not make it visible.
            storeDataMemMathToMemoryFunc.Visible = false;
            storeDataMemMathToMemoryFuncSeparator.Visible = false;
        }
        #endregion

        #region Properties
        /// <summary>
        /// The setter has no equality check, unlike the other properties, so assigning the same
        /// mode still re-marks the matching radio item through SetViewTrace.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.ViewTraceEnum ViewTraceType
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
        /// Enables or disables the math view item from this flag alone; the memory flag is combined
        /// with it only inside the MemoryTraceAvailable setter.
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
        /// When memory is available, the Data &amp; Memory and Memory items are enabled and the
        /// math item follows traceMathAvailable. For example, memory true with math false leaves
        /// the math item disabled. When memory is unavailable, all three view items and the
        /// store-math item are disabled.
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
                    if (traceMathAvailable == true)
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
                    this.storeDataMemMathToMemoryFunc.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Refreshes the displayed operation only when the value actually changes, so repeated
        /// events carrying the same operation cause no redraw of dataMemMathSub.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.MathOperationEnum DataMemOpType
        {
            get
            {
                return dataMemOpType; ;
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

        /// <summary>
        /// Same change-only rule as DataMemOpType; a new operation type triggers the intra-trace
        /// refresh.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.MathOperationEnum IntraTraceOpType
        {
            get
            {
                return intraTraceOpType; ;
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
        /// <summary>
        /// Change-only setter; each new operand triggers the intra-trace refresh.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.TraceEnum Operand1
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
        /// Change-only setter, mirroring Operand1.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.TraceEnum Operand2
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
        #endregion

        #region Methods
        /// <summary>
        /// Marks the radio item that matches the mode. The store-DataMemMath item is enabled only
        /// for DATA_MEMORYMATH; every other listed mode disables it. A value not listed in the
        /// switch changes nothing.
        /// </summary>
        private void SetViewTrace(AC_MiddleTierPublic.MTEnum.ViewTraceEnum type)
        {
            switch (type)
            {
                case MTEnum.ViewTraceEnum.DATA:
                    this.viewTraceDataSel.ActiveItem = true;
                    this.storeDataMemMathToMemoryFunc.Enabled = false;
                    break;
                case MTEnum.ViewTraceEnum.DATA_AND_MEMORY:
                    this.viewTraceDataAndMemSel.ActiveItem = true;
                    this.storeDataMemMathToMemoryFunc.Enabled = false;
                    break;

                case MTEnum.ViewTraceEnum.DATA_MEMORYMATH:
                    this.viewTraceMemMathSel.ActiveItem = true;
                    this.storeDataMemMathToMemoryFunc.Enabled = true;
                    break;
                case MTEnum.ViewTraceEnum.MEMORY:
                    this.viewTraceMemorySel.ActiveItem = true;
                    this.storeDataMemMathToMemoryFunc.Enabled = false;
                    break;
                case MTEnum.ViewTraceEnum.OFF:
                    this.viewTraceOffSel.ActiveItem = true;
                    this.storeDataMemMathToMemoryFunc.Enabled = false;
                    break;
            }
        }


        /// <summary>
        /// Writes the fields directly rather than through the properties, so the change checks
        /// cannot skip the refresh. The two update calls then redraw unconditionally.
        /// </summary>
        private void updateOperation()
        {
            this.operand1 = ActiveTrace.IntraTrace.Operand1;
            this.operand2 = ActiveTrace.IntraTrace.Operand2;
            this.intraTraceOpType = ActiveTrace.IntraTrace.IntraTraceOperationType;
            // Because the field now already holds this value, the later DataMemOpType assignment
            // in updateLocalVariables sees no change and does not refresh again.
            this.dataMemOpType = ActiveTrace.TraceMath.DataMemOperationType;

            updateIntraTraceMathSelection();
            updateDataMemSelection();
        }

        private void updateIntraTraceMathSelection()
        {
        }

        /// <summary>
        /// Pushes the formatted operation into the selection item; the designer's initial "None"
        /// text stays until this first runs.
        /// </summary>
        private void updateDataMemSelection()
        {
            this.dataMemMathSub.Selection = GetDataMemOpString();
        }

        private string GetIntraTraceOpString()
        {
            string retStr = "";

            switch (IntraTraceOpType)
            {
                case MTEnum.MathOperationEnum.ADD:
                    retStr = "[" + Operand1 + "+" + Operand2 + "]";
                    break;

                case MTEnum.MathOperationEnum.DIVIDE:
                    retStr = "[" + Operand1 + "/" + Operand2 + "]";
                    break;

                case MTEnum.MathOperationEnum.MULTIPLY:
                    retStr = "[" + Operand1 + "*" + Operand2 + "]";
                    break;

                case MTEnum.MathOperationEnum.SUBTRACT:
                    retStr = "[" + Operand1 + "-" + Operand2 + "]";
                    break;
            }
            return retStr;
        }

        /// <summary>
        /// Maps the operation to a fixed label, e.g. SUBTRACT gives "[Data-Mem.]". An operation
        /// outside the four cases yields an empty string.
        /// </summary>
        private string GetDataMemOpString()
        {
            string retStr = "";

            switch (DataMemOpType)
            {
                case MTEnum.MathOperationEnum.ADD:
                    retStr = "[Data+Mem.]";
                    break;

                case MTEnum.MathOperationEnum.DIVIDE:
                    retStr = "[Data/Mem.]";
                    break;

                case MTEnum.MathOperationEnum.MULTIPLY:
                    retStr = "[Data*Mem.]";
                    break;

                case MTEnum.MathOperationEnum.SUBTRACT:
                    retStr = "[Data-Mem.]";
                    break;
            }
            return retStr;
        }

        /// <summary>
        /// Dispatches on the clicked item's Name, so the case strings must match the Name values
        /// set in InitializeComponent. The local viewTraceType shadows the field. The cached field
        /// itself changes only through ActiveTrace_ViewTraceModeChangeEvent or
        /// updateLocalVariables, not here.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {

            MTEnum.ViewTraceEnum viewTraceType = ViewTraceType;

            string tag = item.Name;
            try
            {
                switch (tag)
                {
                    case "viewTraceDataSel":
                        viewTraceType = MTEnum.ViewTraceEnum.DATA;
                        this.viewTraceDataSel.ActiveItem = true;
                        // Marking the item active gives immediate feedback; the actual mode change
                        // happens on ActiveTrace.
                        ActiveTrace.ViewTraceMode = viewTraceType;
                        break;
                    case "viewTraceDataAndMemSel":
                        viewTraceType = MTEnum.ViewTraceEnum.DATA_AND_MEMORY;
                        this.viewTraceDataAndMemSel.ActiveItem = true;
                        ActiveTrace.ViewTraceMode = viewTraceType;
                        break;
                    case "viewTraceMemMathSel":
                        viewTraceType = MTEnum.ViewTraceEnum.DATA_MEMORYMATH;
                        this.viewTraceMemMathSel.ActiveItem = true;
                        ActiveTrace.ViewTraceMode = viewTraceType;
                        break;
                    case "viewTraceMemorySel":
                        viewTraceType = MTEnum.ViewTraceEnum.MEMORY;
                        this.viewTraceMemorySel.ActiveItem = true;
                        ActiveTrace.ViewTraceMode = viewTraceType;
                        break;
                    case "viewTraceOffSel":
                        viewTraceType = MTEnum.ViewTraceEnum.OFF;
                        this.viewTraceOffSel.ActiveItem = true;
                        ActiveTrace.ViewTraceMode = viewTraceType;
                        break;
                    case "storeDataToMemoryFunc":
                        // A busy store reports STILL_DOING_PREVIOUS_ACTION and gets a retry
                        // prompt. Any other error code of this exception type ends inside this
                        // catch without further action.
                        try
                        {
                            ActiveTrace.StoreTraceToMemory();
                        }
                        catch (VNAException.VNAArgumentException e)
                        {
                            if (e.ErrorCode == VNAException.ExceptionEnum.STILL_DOING_PREVIOUS_ACTION)
                            {
                                DialogResult ret =
                                    MessageBox.Show(this,
                                                    "Please try again.  Still in middle of storing memory.",
                                                    "Not ready.",
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Asterisk);
                            }
                        }
                        break;
                    case "storeDataMemMathToMemoryFunc":
                        // Unlike the plain store above, any error code other than the busy code is
                        // rethrown here and reaches the outer handlers below.
                        try
                        {
                            ActiveTrace.StoreDataMemMathToMemory();
                        }
                        catch (VNAException.VNAArgumentException e)
                        {
                            if (e.ErrorCode == VNAException.ExceptionEnum.STILL_DOING_PREVIOUS_ACTION)
                            {
                                DialogResult ret =
                                    MessageBox.Show(this,
                                                    "Please try again.  Still in middle of storing memory.",
                                                    "Not ready.",
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                throw e;
                            }
                        }

                        break;
                }

            }
            catch (VNAException.VNAArgumentException e)
            {
                // Only TRACE_MATH_NOT_SETUP is written to the console; other argument-exception
                // codes end here silently.
                if (e.ErrorCode == VNAException.ExceptionEnum.TRACE_MATH_NOT_SETUP)
                    Console.WriteLine(e.Message);

            }
            catch (Exception e)
            {
                // Any other exception type is logged through the base class's event-log helper
                // instead of escaping the click handler.
                WriteErrorToEventLog("Exception caught in HandleSubClick of ViewTraceMenu.", e);
            }
            finally
            {
                // Runs on every path, including exceptions and names that match no case, so a
                // commit is always requested after a click.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Order matters here. updateOperation loads the operands and operations first. The
        /// traceMathAvailable field is then set directly, before the MemoryTraceAvailable property,
        /// because that property's setter reads the field to decide the math item's state.
        /// </summary>
        protected override void updateLocalVariables()
        {
            this.updateOperation();


            // Goes through the property so SetViewTrace re-marks the radio item even if the mode
            // is unchanged.
            this.ViewTraceType =
                ActiveTrace.ViewTraceMode;
            this.traceMathAvailable =
                       ActiveTrace.TraceMathAvailable;
            this.MemoryTraceAvailable =
                         ActiveTrace.MemoryTraceAvailable;
            this.DataMemOpType =
                       ActiveTrace.TraceMath.DataMemOperationType;

            base.updateLocalVariables();
        }


        /// <summary>
        /// The base subscription runs first in both directions. On subscribe, the seven handlers
        /// are attached and the current state is pulled, so the menu is correct even if no event
        /// fires. On unsubscribe, the same seven method-group handlers are removed, reading
        /// TraceMath and IntraTrace from ActiveTrace as it is at that moment.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                ActiveTrace.ViewTraceModeChangeEvent +=
                                       ActiveTrace_ViewTraceModeChangeEvent;
                ActiveTrace.MemoryTraceAvailableChangeEvent +=
                                           ActiveTrace_MemoryTraceAvailableChangeEvent;
                ActiveTrace.TraceMath.DataMemOperationTypeEvent +=
                                           TraceMath_DataMemOperationTypeEvent;
                ActiveTrace.IntraTrace.Operand1ChangedEvent +=
                            IntraTrace_Operand1ChangedEvent;
                ActiveTrace.IntraTrace.Operand2ChangedEvent +=
                            IntraTrace_Operand2ChangedEvent;
                ActiveTrace.IntraTrace.IntraTraceOperationTypeChangedEvent +=
                          IntraTrace_IntraTraceOperationTypeChangedEvent;
                ActiveTrace.TraceMathAvailableChangeEvent +=
                          ActiveTrace_TraceMathAvailableChangeEvent;
                updateLocalVariables();
            }
            else
            {
                ActiveTrace.ViewTraceModeChangeEvent -=
                          ActiveTrace_ViewTraceModeChangeEvent;
                ActiveTrace.MemoryTraceAvailableChangeEvent -=
                          ActiveTrace_MemoryTraceAvailableChangeEvent;
                ActiveTrace.TraceMath.DataMemOperationTypeEvent -=
                          TraceMath_DataMemOperationTypeEvent;
                ActiveTrace.IntraTrace.Operand1ChangedEvent -=
            IntraTrace_Operand1ChangedEvent;
                ActiveTrace.IntraTrace.Operand2ChangedEvent -=
            IntraTrace_Operand2ChangedEvent;
                ActiveTrace.IntraTrace.IntraTraceOperationTypeChangedEvent -=
          IntraTrace_IntraTraceOperationTypeChangedEvent;
                ActiveTrace.TraceMathAvailableChangeEvent -=
          ActiveTrace_TraceMathAvailableChangeEvent;
            }
        }



        #endregion

        #region Event/Delegate Methods

        /// <summary>
        /// Routes through the property so the math view item's enabled state follows.
        /// </summary>
        private void ActiveTrace_TraceMathAvailableChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            TraceMathAvailable = e.ParamValue;
        }
        /// <summary>
        /// Routes through the property so all memory-dependent items are re-enabled or disabled
        /// together.
        /// </summary>
        private void ActiveTrace_MemoryTraceAvailableChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            MemoryTraceAvailable = e.ParamValue;
        }
        /// <summary>
        /// Updates the cache and re-marks the radio item; this is how a mode set in HandleSubClick
        /// reaches the field.
        /// </summary>
        private void ActiveTrace_ViewTraceModeChangeEvent(object sender, ThreeParamEventArgs<MTEnum.ViewTraceEnum> e)
        {
            ViewTraceType = e.ParamValue;
        }

        /// <summary>
        /// The handlers from here down go through the change-only properties, so an event repeating
        /// the current value does nothing.
        /// </summary>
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
        /// The event uses plain EventArgs, so the payload is cast. Arguments of any other type
        /// raise InvalidCastException here.
        /// </summary>
        private void TraceMath_DataMemOperationTypeEvent(object sender, EventArgs e)
        {
            ThreeParamEventArgs<MTEnum.MathOperationEnum> myArgs =
                                                          (ThreeParamEventArgs<MTEnum.MathOperationEnum>)e;
            DataMemOpType = myArgs.ParamValue;
        }

        #endregion

        #region Dispose & Other
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Standard designer disposal: the components container is released only on explicit
            // disposal, then the base class cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region This region contains the items created by the designer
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

            // menuTitleStrip

            this.menuTitleStrip.MenuTitle = "View Trace";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);

            // 
            // rMenuStrip
            // 

            this.rMenuStrip.Items.AddRange(
                        new System.Windows.Forms.ToolStripItem[] {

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

            // menuReturnStrip

            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);

            // scrollablePanel1

            this.scrollablePanel1.Size = new System.Drawing.Size(198, 602);

            // viewTraceDataSel
            //
            this.viewTraceDataSel.ActiveItem = false;
            this.viewTraceDataSel.AutoSize = false;
            this.viewTraceDataSel.HasAssociatedTable = false;
            this.viewTraceDataSel.IsRadio = true;
            this.viewTraceDataSel.Name = "viewTraceDataSel";
            this.viewTraceDataSel.Overflow =
                       System.Windows.Forms.ToolStripItemOverflow.Never;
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
            this.viewTraceDataSel.TextDirection =
                      System.Windows.Forms.ToolStripTextDirection.Horizontal;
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
            this.viewTraceMemorySel.Overflow =
                     System.Windows.Forms.ToolStripItemOverflow.Never;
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
            this.viewTraceMemorySel.TextDirection =
                    System.Windows.Forms.ToolStripTextDirection.Horizontal;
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
            this.viewTraceDataAndMemSel.Overflow =
                     System.Windows.Forms.ToolStripItemOverflow.Never;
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
            this.viewTraceDataAndMemSel.TextDirection =
                    System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // viewTraceDataAndMemorySelSeparator
            // 
            this.viewTraceDataAndMemorySelSeparator.Name =
                         "viewTraceDataAndMemorySelSeparator";
            this.viewTraceDataAndMemorySelSeparator.Size =
                         new System.Drawing.Size(180, 6);
            // 
            // viewTraceOffSel
            // 
            this.viewTraceOffSel.ActiveItem = false;
            this.viewTraceOffSel.AutoSize = false;
            this.viewTraceOffSel.HasAssociatedTable = false;
            this.viewTraceOffSel.IsRadio = true;
            this.viewTraceOffSel.Name = "viewTraceOffSel";
            this.viewTraceOffSel.Overflow =
                 System.Windows.Forms.ToolStripItemOverflow.Never;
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
            this.viewTraceOffSel.TextDirection =
                  System.Windows.Forms.ToolStripTextDirection.Horizontal;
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
            this.storeDataToMemoryFunc.Overflow =
                     System.Windows.Forms.ToolStripItemOverflow.Never;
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
            this.storeDataToMemoryFunc.TextDirection =
                        System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // storeDataToMemoryFuncSepartor
            // 
            this.storeDataToMemoryFuncSepartor.Name =
                        "storeDataToMemoryFuncSepartor";
            this.storeDataToMemoryFuncSepartor.Size =
                        new System.Drawing.Size(180, 6);
            // 

            // viewTraceSelectionGroupSeparator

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
            this.viewTraceMemMathSel.Overflow =
                     System.Windows.Forms.ToolStripItemOverflow.Never;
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
            this.viewTraceMemMathSel.TextDirection =
                    System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // viewTraceMemMathSelSeparator
            // 
            this.viewTraceMemMathSelSeparator.Name =
                         "viewTraceMemMathSelSeparator";
            this.viewTraceMemMathSelSeparator.Size =
                         new System.Drawing.Size(180, 6);





            // 
            // traceOperationSub
            // 
            this.traceOperationSub.ActiveItem = false;
            this.traceOperationSub.AutoSize = false;
            this.traceOperationSub.HasAssociatedTable = false;
            this.traceOperationSub.Name = "traceOperationSub";
            this.traceOperationSub.NeedRedraw = true;
            this.traceOperationSub.Overflow =
                     System.Windows.Forms.ToolStripItemOverflow.Never;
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
            this.traceOperationSub.TextDirection =
                    System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.traceOperationSub.Visible = false;
            // 
            // traceOperationSubSeparato
            // 
            this.traceOperationSubSeparato.Name =
                         "traceOperationSubSeparato";
            this.traceOperationSubSeparato.Size =
                         new System.Drawing.Size(180, 6);
            this.traceOperationSubSeparato.Visible = false;
            //
            // dataMemMathSub
            // 
            this.dataMemMathSub.ActiveItem = false;
            this.dataMemMathSub.AutoSize = false;
            this.dataMemMathSub.HasAssociatedTable = false;
            this.dataMemMathSub.Name = "dataMemMathSub";
            this.dataMemMathSub.NeedRedraw = true;
            this.dataMemMathSub.Overflow =
                     System.Windows.Forms.ToolStripItemOverflow.Never;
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
            this.dataMemMathSub.TextDirection =
                    System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // dataMemMathSubSeparator
            // 
            this.dataMemMathSubSeparator.Name =
                         "dataMemMathSubSeparator";
            this.dataMemMathSubSeparator.Size =
                         new System.Drawing.Size(180, 6);

            // operationGrpSeparator

            this.operationGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.operationGrpSeparator.Name = "operationGrpSeparator";
            this.operationGrpSeparator.Size = new System.Drawing.Size(180, 6);

            // storeDataMemMathToMemoryFunc

            this.storeDataMemMathToMemoryFunc.ActiveItem = false;
            this.storeDataMemMathToMemoryFunc.AutoSize = false;
            this.storeDataMemMathToMemoryFunc.HasAssociatedTable = false;
            this.storeDataMemMathToMemoryFunc.Name = "storeDataMemMathToMemoryFunc";
            this.storeDataMemMathToMemoryFunc.NeedRedraw = true;
            this.storeDataMemMathToMemoryFunc.Overflow =
                     System.Windows.Forms.ToolStripItemOverflow.Never;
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
            this.storeDataMemMathToMemoryFunc.TextDirection =
                  System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // storeDataMemMathToMemoryFuncSeparator
            // 
            this.storeDataMemMathToMemoryFuncSeparator.Name =
                          "storeDataMemMathToMemoryFuncSeparator";
            this.storeDataMemMathToMemoryFuncSeparator.Size =
                          new System.Drawing.Size(180, 6);
            // 
            // ViewTraceMenu
            // 

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            
            this.MenuName = "ViewTraceMenu";
            this.Name = "ViewTraceMenu";
            this.Size = new System.Drawing.Size(200, 678);
            this.Title = "View Trace";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Designer-created items. Each Name assigned in InitializeComponent doubles as the key
        /// HandleSubClick switches on.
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
        /// Kept hidden by the designer together with its separator; it names a TraceMathMenu
        /// submenu for navigation.
        /// </summary>
        private SolriFen.MenuComponents.SubRMenuItem traceOperationSub;
        private System.Windows.Forms.ToolStripSeparator traceOperationSubSeparato;
        /// <summary>
        /// Selection item whose Selection text is rewritten by updateDataMemSelection; it opens the
        /// DataTraceOperationMenu submenu.
        /// </summary>
        private SolriFen.MenuComponents.SelectionRMenuItem dataMemMathSub;
        private System.Windows.Forms.ToolStripSeparator dataMemMathSubSeparator;
        private SolriFen.MenuComponents.GroupSeparator operationGrpSeparator;
        /// <summary>
        /// Hidden by the constructor. Its Enabled flag is still driven by SetViewTrace and
        /// MemoryTraceAvailable, and HandleSubClick handles its clicks.
        /// </summary>
        private SolriFen.MenuComponents.SubRMenuItem storeDataMemMathToMemoryFunc;
        private System.Windows.Forms.ToolStripSeparator storeDataMemMathToMemoryFuncSeparator;
        #endregion
    }
}
