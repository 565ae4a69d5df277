/*
 * Provides a menu of four radio items (add, subtract, multiply, divide) that chooses the math
 * operation used within the active trace. A click on a radio item maps the item's Name to an
 * operation, marks that item active and writes the operation to ActiveTrace.IntraTrace. The
 * trace's operation-changed event comes back through the OperationType setter, which highlights
 * the matching item. SubscribeEvents attaches that handler and then calls updateLocalVariables, so
 * the menu shows the trace's current value as soon as it subscribes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using SolriFen;
using SolriFen.MenuComponents;
using AC_MiddleTierPublic;



namespace SolriFen.MenuComponents.Menus
{
    public class IntraTraceSelectOpMenu : BaseMenuControl
    {
        /// <summary>
        /// Cached copy of the trace's operation; assign it through OperationType so the highlighted
        /// item stays in step.
        /// </summary>
        private MTEnum.MathOperationEnum operationType;
        private MenuLabel operationLabel;
        private ToolStripSeparator operationLabelSeparator;
        private SubRMenuItem addOperationSelection;
        private ToolStripSeparator addOperationSelectionSeparator;
        private SubRMenuItem subtractOperationSelection;
        private ToolStripSeparator subtractOperationSelectionSeparator;
        private SubRMenuItem multiplyOperationSelection;
        private ToolStripSeparator multiplyOperationSelectionSeparator;
        private SubRMenuItem divideOperationSelection;
        private ToolStripSeparator divideOperationSelectionSeparator;

        private MTEnum.MathOperationEnum OperationType
        {
            get { return operationType; }
            set
            {
                operationType = value;
                SetOperationType(value);
            }
        }

        /// <summary>
        /// Only sets the matching item's ActiveItem to true; a value outside the four cases changes
        /// nothing.
        /// </summary>
        private void SetOperationType(MTEnum.MathOperationEnum type)
        {
            switch (type)
            {
                case MTEnum.MathOperationEnum.ADD:
                    addOperationSelection.ActiveItem = true;
                    break;
                case MTEnum.MathOperationEnum.DIVIDE:
                    divideOperationSelection.ActiveItem = true;
                    break;
                case MTEnum.MathOperationEnum.MULTIPLY:
                    multiplyOperationSelection.ActiveItem = true;
                    break;
                case MTEnum.MathOperationEnum.SUBTRACT:
                    subtractOperationSelection.ActiveItem = true;
                    break;
            }
        }

        protected override void HandleSubClick(BaseRMenuItem item)
        {
            if (item.IsRadio)
            {
                // Starts from the cached value, so an item Name that matches no case writes the
                // current operation back unchanged.
                MTEnum.MathOperationEnum opType = operationType;

                try
                {
                    switch (item.Name)
                    {
                        case "addOperationSelection":
                            opType = MTEnum.MathOperationEnum.ADD;
                            addOperationSelection.ActiveItem = true;
                            break;
                        case "divideOperationSelection":
                            opType = MTEnum.MathOperationEnum.DIVIDE;
                            divideOperationSelection.ActiveItem = true;
                            break;
                        case "multiplyOperationSelection":
                            opType = MTEnum.MathOperationEnum.MULTIPLY;
                            multiplyOperationSelection.ActiveItem = true;
                            break;
                        case "subtractOperationSelection":
                            opType = MTEnum.MathOperationEnum.SUBTRACT;
                            subtractOperationSelection.ActiveItem = true;
                            break;
                    }
                    // This assignment may throw. When it succeeds, the trace's change event can
                    // call back into OperationType through the handler below.
                    ActiveTrace.IntraTrace.IntraTraceOperationType = opType;
                }
                catch (AC_MiddleTierPublic.VNAException.VNAArgumentException ae)
                {
                    // Only the invalid-operand code prints a message; other codes of this
                    // exception type are caught with no output.
                    if (ae.ErrorCode == AC_MiddleTierPublic.VNAException.ExceptionEnum.TRACE_MATH_INVALID_OPERAND)
                    {
                        Console.WriteLine(ae.Message);
                    }
                }
                catch (Exception e)
                {
                    Console.Write(e.Message);
                    // Writes the message without a newline, then lets the exception propagate; the
                    // finally block still runs first.
                    throw e;
                }
                finally
                {
                    // Runs on success and on both exception paths, so SendCommit is set after
                    // every radio click.
                    SendCommit = true;
                }
            }
        }

        protected override void updateLocalVariables()
        {
            // Reads the trace's value before the base class refreshes.
            OperationType = ActiveTrace.IntraTrace.IntraTraceOperationType;
            base.updateLocalVariables();
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                // Subscribing before the refresh below means a change raised by the trace
                // afterwards also reaches the menu.
                ActiveTrace.IntraTrace.IntraTraceOperationTypeChangedEvent += new EventHandler<ThreeParamEventArgs<MTEnum.MathOperationEnum>>(IntraTrace_IntraTraceOperationTypeChangedEvent);
                updateLocalVariables();
            }
            else
            {
                // Removal works with a new delegate instance because delegates compare equal when
                // they share the same target and method.
                ActiveTrace.IntraTrace.IntraTraceOperationTypeChangedEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.MathOperationEnum>>(IntraTrace_IntraTraceOperationTypeChangedEvent);
            }
        }

        /// <summary>
        /// Carries the new operation in ParamValue and re-highlights the matching item.
        /// </summary>
        private void IntraTrace_IntraTraceOperationTypeChangedEvent(object sender, ThreeParamEventArgs<MTEnum.MathOperationEnum> e)
        {
            OperationType = e.ParamValue;
        }

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.operationLabel = new SolriFen.MenuComponents.MenuLabel();
            this.operationLabelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.addOperationSelection = new SolriFen.MenuComponents.SubRMenuItem();
            this.addOperationSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.subtractOperationSelection = new SolriFen.MenuComponents.SubRMenuItem();
            this.subtractOperationSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.multiplyOperationSelection = new SolriFen.MenuComponents.SubRMenuItem();
            this.multiplyOperationSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.divideOperationSelection = new SolriFen.MenuComponents.SubRMenuItem();
            this.divideOperationSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "IntraTrace Op.";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.operationLabel,
            this.operationLabelSeparator,
            this.addOperationSelection,
            this.addOperationSelectionSeparator,
            this.subtractOperationSelection,
            this.subtractOperationSelectionSeparator,
            this.multiplyOperationSelection,
            this.multiplyOperationSelectionSeparator,
            this.divideOperationSelection,
            this.divideOperationSelectionSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 298);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 562);
            // 
            // operationLabel
            // 
            this.operationLabel.AutoSize = false;
            this.operationLabel.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.operationLabel.ForeColor = System.Drawing.Color.Blue;
            this.operationLabel.Name = "operationLabel";
            this.operationLabel.ParamLabel = "----Operation----";
            this.operationLabel.Size = new System.Drawing.Size(196, 19);
            this.operationLabel.Text = "----Operation----";
            // 
            // operationLabelSeparator
            // 
            this.operationLabelSeparator.Name = "operationLabelSeparator";
            this.operationLabelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // addOperationSelection
            // 
            this.addOperationSelection.ActiveItem = false;
            this.addOperationSelection.AutoSize = false;
            this.addOperationSelection.HasAssociatedTable = false;
            this.addOperationSelection.IsRadio = true;
            this.addOperationSelection.Name = "addOperationSelection";
            this.addOperationSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.addOperationSelection.ParamLabel = "Op1 + Op2";
            this.addOperationSelection.RadioGroupName = "operationRadioGroup";
            this.addOperationSelection.RadioSelected = false;
            this.addOperationSelection.Rollover = false;
            this.addOperationSelection.ShowChecked = false;
            this.addOperationSelection.ShowHasSubMenu = false;
            this.addOperationSelection.Size = new System.Drawing.Size(198, 58);
            this.addOperationSelection.SubMenuName = null;
            this.addOperationSelection.TableName = null;
            this.addOperationSelection.Text = "Op1 + Op2";
            this.addOperationSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // addOperationSelectionSeparator
            // 
            this.addOperationSelectionSeparator.Name = "addOperationSelectionSeparator";
            this.addOperationSelectionSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // subtractOperationSelection
            // 
            this.subtractOperationSelection.ActiveItem = false;
            this.subtractOperationSelection.AutoSize = false;
            this.subtractOperationSelection.HasAssociatedTable = false;
            this.subtractOperationSelection.IsRadio = true;
            this.subtractOperationSelection.Name = "subtractOperationSelection";
            this.subtractOperationSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.subtractOperationSelection.ParamLabel = "Op1 - Op2";
            this.subtractOperationSelection.RadioGroupName = "operationRadioGroup";
            this.subtractOperationSelection.RadioSelected = false;
            this.subtractOperationSelection.Rollover = false;
            this.subtractOperationSelection.ShowChecked = false;
            this.subtractOperationSelection.ShowHasSubMenu = false;
            this.subtractOperationSelection.Size = new System.Drawing.Size(198, 58);
            this.subtractOperationSelection.SubMenuName = null;
            this.subtractOperationSelection.TableName = null;
            this.subtractOperationSelection.Text = "Op1 - Op2";
            this.subtractOperationSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // subtractOperationSelectionSeparator
            // 
            this.subtractOperationSelectionSeparator.Name = "subtractOperationSelectionSeparator";
            this.subtractOperationSelectionSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // multiplyOperationSelection
            // 
            this.multiplyOperationSelection.ActiveItem = false;
            this.multiplyOperationSelection.AutoSize = false;
            this.multiplyOperationSelection.HasAssociatedTable = false;
            this.multiplyOperationSelection.IsRadio = true;
            this.multiplyOperationSelection.Name = "multiplyOperationSelection";
            this.multiplyOperationSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.multiplyOperationSelection.ParamLabel = "Op1 * Op2";
            this.multiplyOperationSelection.RadioGroupName = "operationRadioGroup";
            this.multiplyOperationSelection.RadioSelected = false;
            this.multiplyOperationSelection.Rollover = false;
            this.multiplyOperationSelection.ShowChecked = false;
            this.multiplyOperationSelection.ShowHasSubMenu = false;
            this.multiplyOperationSelection.Size = new System.Drawing.Size(198, 58);
            this.multiplyOperationSelection.SubMenuName = null;
            this.multiplyOperationSelection.TableName = null;
            this.multiplyOperationSelection.Text = "Op1 * Op2";
            this.multiplyOperationSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // multiplyOperationSelectionSeparator
            // 
            this.multiplyOperationSelectionSeparator.Name = "multiplyOperationSelectionSeparator";
            this.multiplyOperationSelectionSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // divideOperationSelection
            // 
            this.divideOperationSelection.ActiveItem = false;
            this.divideOperationSelection.AutoSize = false;
            this.divideOperationSelection.HasAssociatedTable = false;
            this.divideOperationSelection.IsRadio = true;
            this.divideOperationSelection.Name = "divideOperationSelection";
            this.divideOperationSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.divideOperationSelection.ParamLabel = "Op1 / Op2";
            this.divideOperationSelection.RadioGroupName = "operationRadioGroup";
            this.divideOperationSelection.RadioSelected = true;
            this.divideOperationSelection.Rollover = false;
            this.divideOperationSelection.ShowChecked = false;
            this.divideOperationSelection.ShowHasSubMenu = false;
            this.divideOperationSelection.Size = new System.Drawing.Size(198, 58);
            this.divideOperationSelection.SubMenuName = null;
            this.divideOperationSelection.TableName = null;
            this.divideOperationSelection.Text = "Op1 / Op2";
            this.divideOperationSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // divideOperationSelectionSeparator
            // 
            this.divideOperationSelectionSeparator.Name = "divideOperationSelectionSeparator";
            this.divideOperationSelectionSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // IntraTraceSelectOpMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "IntraTraceSelectOpMenu";
            this.Name = "IntraTraceSelectOpMenu";
            this.Size = new System.Drawing.Size(200, 638);
            this.Title = "IntraTrace Op.";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Builds the items and layout; the trace is read only later, when SubscribeEvents(true) is
        /// called.
        /// </summary>
        public IntraTraceSelectOpMenu()
        {
            InitializeComponent();
        }
    }
}
