/*
 * Mirrors the active trace's math settings as four labelled rows: the data/memory operation, the
 * intra-trace operation, conversion on/off and time domain on/off. SubscribeEvents attaches
 * handlers to the trace objects and then pulls their current values through updateLocalVariables.
 * Each handler writes one private property, whose setter rewrites the matching row's Selection
 * text only when the value really changes. The intra-trace row is built from three cached values
 * (operation type and both operands), so a change to any one of them rebuilds that whole label.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.KrakatoaMenus
{
    public class TraceMathMenuKrakatoa : BaseMenuControl
    {
        /// <summary>
        /// The rows are created in InitializeComponent, and the rMenuStrip.AddRange call there
        /// fixes their on-screen order.
        /// </summary>
        private SelectionRMenuItem dataMemMathSub;
        private ToolStripSeparator dataMemMathSubSeparator;
        private SelectionRMenuItem intraTraceMathSub;
        private ToolStripSeparator intraTraceMathSubSeparator;
        private SelectionRMenuItem conversionSub;
        private ToolStripSeparator conversionSubSeparator;
        private ToolStripSeparator timeDomainSubSeparator;
        private GroupSeparator timeDomainGrpSeparator;
        private GroupSeparator conversionGrpSeparator;
        private SelectionRMenuItem timeDomainSub;

        #region Menu and Panel Specific Items
        /// <summary>
        /// Contains operation data
        /// </summary>
        private MTEnum.MathOperationEnum dataMemOpType = MTEnum.MathOperationEnum.Add;
        /// <summary>
        /// These cached values start as Add/None/false. The designer's row text ("None" for the
        /// operation rows, "OFF" for the mode rows) is shown until updateLocalVariables first runs,
        /// which happens when subscribing.
        /// </summary>
        private MTEnum.MathOperationEnum intraTraceOpType = MTEnum.MathOperationEnum.Add;
        private bool conversionMode = false;
        private MTEnum.TraceEnum operand1 = MTEnum.TraceEnum.None;
        private MTEnum.TraceEnum operand2 = MTEnum.TraceEnum.None;
        private bool timeDomainMode = false;
        /// <summary>
        /// Checks for Time Domain mode to be active or not
        /// </summary>
        private bool TimeDomainMode
        {
            get
            {
                return timeDomainMode;
            }
            set
            {
                // Comparing with the cached value first means a repeated event with the same state
                // does no label write. Because the field starts false, a trace whose time domain
                // is off on the first refresh leaves the designer's "OFF" untouched.
                if (timeDomainMode != value)
                {
                    timeDomainMode = value;
                    if (timeDomainMode)
                        timeDomainSub.Selection = "ON";
                    else
                        timeDomainSub.Selection = "OFF";
                }
            }
        }
        /// <summary>
        /// Checks for operand
        /// </summary>
        private MTEnum.TraceEnum Operand2
        {
            get
            {
                return operand2;
            }
            set
            {
                // Operand1, Operand2 and IntraTraceOpType all call the same update, because the
                // intra-trace label shows all three at once.
                if (value != operand2)
                {
                    operand2 = value;
                    updateIntraTraceMathSelection();
                }
            }
        }
        /// <summary>
        /// Checks for operand
        /// </summary>
        private MTEnum.TraceEnum Operand1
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
        /// Checks for operation type
        /// </summary>
        private MTEnum.MathOperationEnum DataMemOpType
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
        /// <summary>
        /// Checks if the Operation is changed.If so then sets new operation type
        /// </summary>
        private MTEnum.MathOperationEnum IntraTraceOpType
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
        /// <summary>
        /// Checks for ConversionMode to be active or not
        /// </summary>
        private bool ConversionMode
        {
            get
            {
                return conversionMode;
            }
            set
            {
                // Only a real change rewrites the label. The field starts false to match the
                // designer's "OFF". updateLocalVariables and the conversion event handler set it.
                if (conversionMode != value)
                {
                    conversionMode = value;
                    if (conversionMode)
                        conversionSub.Selection = "ON";
                    else
                        conversionSub.Selection = "OFF";
                }
            }
        }
        #endregion

        /// <summary>
        /// Trace Operation Constructor
        /// </summary>
        public TraceMathMenuKrakatoa()
        {
            InitializeComponent();
            // This must run after InitializeComponent, which sets ParamLabel to the single-line
            // "Domain". Placed earlier, the designer value would overwrite this two-line label.
            timeDomainSub.ParamLabel = "Domain" + Environment.NewLine + "Setup";
        }

        /// <summary>
        /// Updates the Intra Trace ops menu item
        /// </summary>
        private void updateIntraTraceMathSelection()
        {
            // GetIntraTraceOpString reads through the properties, so it reflects whatever has
            // already been stored in the backing fields.
            intraTraceMathSub.Selection = GetIntraTraceOpString();
        }

        /// <summary>
        /// Updates the Data Memory ops menu item
        /// </summary>
        private void updateDataMemSelection()
        {
            dataMemMathSub.Selection = GetDataMemOpString();
        }
        /// <summary>
        /// Gets the intra trace operation string
        /// </summary>
        /// <returns>Operation string</returns>
        private string GetIntraTraceOpString()
        {
            string opStr = "";
            // Enum values are concatenated by name. For example, Subtract with both operands None
            // yields "[None-None]". An operation type outside these four cases leaves the label as
            // an empty string.
            switch (IntraTraceOpType)
            {
                case MTEnum.MathOperationEnum.Add:
                    opStr = "[" + Operand1 + "+" + Operand2 + "]";
                    break;
                case MTEnum.MathOperationEnum.Divide:
                    opStr = "[" + Operand1 + "/" + Operand2 + "]";
                    break;
                case MTEnum.MathOperationEnum.Multiply:
                    opStr = "[" + Operand1 + "*" + Operand2 + "]";
                    break;
                case MTEnum.MathOperationEnum.Subtract:
                    opStr = "[" + Operand1 + "-" + Operand2 + "]";
                    break;
            }
            return opStr;
        }
        /// <summary>
        /// Gets the data memory operation string
        /// </summary>
        /// <returns>Operation string</returns>
        private string GetDataMemOpString()
        {
            string opStr = "";
            // Only the operation type varies here, because the operands are fixed as Data and Mem.
            // As with the intra-trace label, any other operation value produces an empty string.
            switch (DataMemOpType)
            {
                case MTEnum.MathOperationEnum.Add:
                    opStr = "[Data+Mem.]";
                    break;
                case MTEnum.MathOperationEnum.Divide:
                    opStr = "[Data/Mem.]";
                    break;
                case MTEnum.MathOperationEnum.Multiply:
                    opStr = "[Data*Mem.]";
                    break;
                case MTEnum.MathOperationEnum.Subtract:
                    opStr = "[Data-Mem.]";
                    break;
            }
            return opStr;
        }
        /// <summary>
        /// updates the output values form the middletier
        /// </summary>
        private void updateOperation()
        {
            // The backing fields are assigned directly, bypassing the setters, so the two labels
            // are rebuilt exactly once below. Going through the setters could rebuild the
            // intra-trace label up to three times, with partly stale operands.
            operand1 = ActiveTrace.IntraTrace.Operand1;
            operand2 = ActiveTrace.IntraTrace.Operand2;
            intraTraceOpType = ActiveTrace.IntraTrace.IntraTraceOperationType;
            dataMemOpType = ActiveTrace.TraceMath.DataMemOperationType;
            // These calls run unconditionally, so the labels are refreshed even when the cached
            // values already match the trace.
            updateIntraTraceMathSelection();
            updateDataMemSelection();
        }
        /// <summary>
        /// Updates local variables in the menu
        /// </summary>
        protected override void updateLocalVariables()
        {
            updateOperation();
            // Unlike updateOperation, the two modes go through their properties, so their labels
            // change only when the trace's value differs from the cache.
            TimeDomainMode = ActiveTrace.TimeDomainIsApply;
            ConversionMode = ActiveTrace.TraceConversion.ConversionMode;
            // The base class is refreshed after this menu's own state has been loaded.
            base.updateLocalVariables();
        }
        /// <summary>
        /// Subscribe to events
        /// </summary>
        /// <param name="subscribe">If true, subscribe. If false, unsubscribe</param>
        protected override void SubscribeEvents(bool subscribe)
        {
            // The base class handles its own events before this menu attaches or detaches the
            // trace-specific ones.
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                // Some handlers use an explicit EventHandler wrapper and others a method group.
                // Removal below still matches, because delegates compare equal when their target
                // and method are the same.
                ActiveTrace.TraceMath.DataMemOperationTypeEvent += new EventHandler(TraceMath_DataMemOperationTypeEvent);
                ActiveTrace.IntraTrace.IntraTraceOperationTypeChangedEvent += IntraTrace_IntraTraceOperationTypeChangedEvent;
                ActiveTrace.IntraTrace.Operand1ChangedEvent += IntraTrace_Operand1ChangedEvent;
                ActiveTrace.IntraTrace.Operand2ChangedEvent += IntraTrace_Operand2ChangedEvent;
                ActiveTrace.TraceConversion.ConversionModeChangedEvent += new EventHandler(TraceConversion_ConversionModeChangedEvent);
                // The same option check guards both the subscribe and the unsubscribe branch, so
                // the time-domain handler is added and removed under identical conditions.
                if (SystemControl.Configuration.OptionsAvailable.TimeDomain_002)
                    ActiveTrace.TimeDomain.TimeDomainIsOnChangedEvent += TimeDomain_TimeDomainIsOnChangedEvent;
                // Pulling current values right after subscribing makes the menu reflect changes
                // that happened while it was not listening.
                updateLocalVariables();
            }
            else
            {
                ActiveTrace.TraceMath.DataMemOperationTypeEvent -= new EventHandler(TraceMath_DataMemOperationTypeEvent);
                ActiveTrace.IntraTrace.IntraTraceOperationTypeChangedEvent -= IntraTrace_IntraTraceOperationTypeChangedEvent;
                ActiveTrace.IntraTrace.Operand1ChangedEvent -= IntraTrace_Operand1ChangedEvent;
                ActiveTrace.IntraTrace.Operand2ChangedEvent -= IntraTrace_Operand2ChangedEvent;
                ActiveTrace.TraceConversion.ConversionModeChangedEvent -= new EventHandler(TraceConversion_ConversionModeChangedEvent);
                if (SystemControl.Configuration.OptionsAvailable.TimeDomain_002)
                    ActiveTrace.TimeDomain.TimeDomainIsOnChangedEvent -= TimeDomain_TimeDomainIsOnChangedEvent;
            }
        }

        /// <summary>
        /// Time domain event
        /// Time domain is on or off
        /// </summary>
        /// <param name="sender">Object that causes the event</param>
        /// <param name="e">Event containing the time domain state</param>
        private void TimeDomain_TimeDomainIsOnChangedEvent(object sender, EventArgs e)
        {
            // The event is declared with plain EventArgs, so the payload is cast through object to
            // the generic args type. If a different args type arrives, this throws
            // InvalidCastException.
            ThreeParamEventArgs<bool> args = (ThreeParamEventArgs<bool>)(object)e;
            TimeDomainMode = args.ParamValue;
        }

        /// <summary>
        /// Trace Conversion Event
        /// conversion mode has changed
        /// </summary>
        /// <param name="sender">Object that causes the event</param>
        /// <param name="e">Event containing the conversion mode</param>       
        private void TraceConversion_ConversionModeChangedEvent(object sender, EventArgs e)
        {
            // The same cast pattern as the time-domain handler; the bool payload drives the
            // "ON"/"OFF" text through the ConversionMode setter.
            ThreeParamEventArgs<bool> args = (ThreeParamEventArgs<bool>)(object)e;
            ConversionMode = args.ParamValue;
        }

        /// <summary>
        /// Intratrace event
        /// Math operation has changed
        /// </summary>
        /// <param name="sender">Object that causes the event</param>
        /// <param name="e">Event containing the Math operation type</param>
        private void IntraTrace_IntraTraceOperationTypeChangedEvent(object sender, ThreeParamEventArgs<MTEnum.MathOperationEnum> e)
        {
            // This handler is typed, so no cast is needed. The setter skips the label rebuild when
            // the operation type is unchanged.
            IntraTraceOpType = e.ParamValue;
        }

        /// <summary>
        /// Intratrace event
        /// Operand 2 has changed
        /// </summary>
        /// <param name="sender">Object that causes the event</param>
        /// <param name="e">Event containing the trace for Operand 2</param>
        private void IntraTrace_Operand2ChangedEvent(object sender, ThreeParamEventArgs<MTEnum.TraceEnum> e)
        {
            Operand2 = e.ParamValue;
        }

        /// <summary>
        /// Intratrace event
        /// Operand 1 has changed
        /// </summary>
        /// <param name="sender">Object that causes the event</param>
        /// <param name="e">Event containing the trace for Operand 1</param>
        private void IntraTrace_Operand1ChangedEvent(object sender, ThreeParamEventArgs<MTEnum.TraceEnum> e)
        {
            Operand1 = e.ParamValue;
        }

        /// <summary>
        /// Tracemath event
        /// Math Operations have changed
        /// </summary>
        /// <param name="sender">Object that causes the event</param>
        /// <param name="e">Event containing the new math operations</param>
        private void TraceMath_DataMemOperationTypeEvent(object sender, EventArgs e)
        {
            // DataMemOperationTypeEvent is declared as EventHandler, so the operation type has to
            // be unwrapped by casting, as in the boolean handlers.
            ThreeParamEventArgs<MTEnum.MathOperationEnum> args = (ThreeParamEventArgs<MTEnum.MathOperationEnum>)(object)e;
            DataMemOpType = args.ParamValue;
        }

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
            // Designer-created components are disposed only on an explicit Dispose, not during
            // finalization, and only when the container exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataMemMathSub = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.dataMemMathSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.intraTraceMathSub = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.intraTraceMathSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.conversionSub = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.conversionSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.timeDomainSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.timeDomainGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.conversionGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.timeDomainSub = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Trace Operation";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dataMemMathSub,
            this.dataMemMathSubSeparator,
            this.intraTraceMathSub,
            this.intraTraceMathSubSeparator,
            this.conversionGrpSeparator,
            this.conversionSub,
            this.conversionSubSeparator,
            this.timeDomainGrpSeparator,
            this.timeDomainSub,
            this.timeDomainSubSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 282);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 578);
            // 
            // dataMemMathSub
            // 
            this.dataMemMathSub.ActiveItem = false;
            this.dataMemMathSub.AutoSize = false;
            this.dataMemMathSub.HasAssociatedTable = false;
            this.dataMemMathSub.Name = "dataMemMathSub";
            this.dataMemMathSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.dataMemMathSub.ParamLabel = "Data Mem. Op.";
            this.dataMemMathSub.RadioGroupName = null;
            this.dataMemMathSub.RadioSelected = false;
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
            this.dataMemMathSubSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // intraTraceMathSub
            // 
            this.intraTraceMathSub.ActiveItem = false;
            this.intraTraceMathSub.AutoSize = false;
            this.intraTraceMathSub.HasAssociatedTable = false;
            this.intraTraceMathSub.Name = "intraTraceMathSub";
            this.intraTraceMathSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.intraTraceMathSub.ParamLabel = "Intra Trace Op.";
            this.intraTraceMathSub.RadioGroupName = null;
            this.intraTraceMathSub.RadioSelected = false;
            this.intraTraceMathSub.Selection = "None";
            this.intraTraceMathSub.ShowChecked = false;
            this.intraTraceMathSub.ShowHasSubMenu = true;
            this.intraTraceMathSub.Size = new System.Drawing.Size(198, 58);
            this.intraTraceMathSub.SubMenuName = "IntraTraceOperationMenu";
            this.intraTraceMathSub.TableName = null;
            this.intraTraceMathSub.Text = "Intra Trace Op.";
            this.intraTraceMathSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // intraTraceMathSubSeparator
            // 
            this.intraTraceMathSubSeparator.Name = "intraTraceMathSubSeparator";
            this.intraTraceMathSubSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // conversionSub
            // 
            this.conversionSub.ActiveItem = false;
            this.conversionSub.AutoSize = false;
            this.conversionSub.HasAssociatedTable = false;
            this.conversionSub.Name = "conversionSub";
            this.conversionSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.conversionSub.ParamLabel = "Conversion";
            this.conversionSub.RadioGroupName = null;
            this.conversionSub.RadioSelected = false;
            this.conversionSub.Selection = "OFF";
            this.conversionSub.ShowChecked = false;
            this.conversionSub.ShowHasSubMenu = true;
            this.conversionSub.Size = new System.Drawing.Size(198, 58);
            this.conversionSub.SubMenuName = "ConversionMenu";
            this.conversionSub.TableName = null;
            this.conversionSub.Text = "Conversion";
            this.conversionSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // conversionSubSeparator
            // 
            this.conversionSubSeparator.Name = "conversionSubSeparator";
            this.conversionSubSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // timeDomainSubSeparator
            // 
            this.timeDomainSubSeparator.Name = "timeDomainSubSeparator";
            this.timeDomainSubSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // timeDomainGrpSeparator
            // 
            this.timeDomainGrpSeparator.LineColor = System.Drawing.Color.MediumPurple;
            this.timeDomainGrpSeparator.Name = "timeDomainGrpSeparator";
            this.timeDomainGrpSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // conversionGrpSeparator
            // 
            this.conversionGrpSeparator.LineColor = System.Drawing.Color.MediumPurple;
            this.conversionGrpSeparator.Name = "conversionGrpSeparator";
            this.conversionGrpSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // timeDomainSub
            // 
            this.timeDomainSub.ActiveItem = false;
            this.timeDomainSub.AutoSize = false;
            this.timeDomainSub.HasAssociatedTable = false;
            this.timeDomainSub.Name = "timeDomainSub";
            this.timeDomainSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.timeDomainSub.ParamLabel = "Domain";
            this.timeDomainSub.RadioGroupName = null;
            this.timeDomainSub.RadioSelected = false;
            this.timeDomainSub.Selection = "OFF";
            this.timeDomainSub.ShowChecked = false;
            this.timeDomainSub.ShowHasSubMenu = true;
            this.timeDomainSub.Size = new System.Drawing.Size(198, 58);
            this.timeDomainSub.SubMenuName = "TimeDomainMenu";
            this.timeDomainSub.TableName = null;
            this.timeDomainSub.Text = "Domain";
            this.timeDomainSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // TraceMathMenuKrakatoa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "TraceMathMenuKrakatoa";
            this.Name = "TraceMathMenuKrakatoa";
            this.Size = new System.Drawing.Size(200, 654);
            this.Title = "Trace Operation";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
