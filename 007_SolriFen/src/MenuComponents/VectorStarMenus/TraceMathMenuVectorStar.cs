/*
 * Shows the active trace's math settings as selection text on four menu rows: the data/memory
 * operation, the intra-trace operation, conversion ON/OFF and domain ON/OFF. Subscribing hooks
 * change events on ActiveTrace and then pulls the current values through updateLocalVariables.
 * Each event handler passes its new value to a private property whose setter rewrites the row text
 * only when the value differs. When IsVesuvius is true, only the data/memory event is hooked and
 * the conversion and domain values are not read, though updateOperation still reads the
 * intra-trace values.
 */
using System;
using SolriFen;

namespace SolriFen.MenuComponents.VectorStarMenus
{
    public class TraceMathMenuVectorStar : BaseMenuControl
    {
        private SelectionRMenuItem	dataMemMathSub;
        private System.Windows.Forms.ToolStripSeparator dataMemMathSubSeparator;
        private SelectionRMenuItem	intraTraceMathSub;
        private System.Windows.Forms.ToolStripSeparator intraTraceMathSubSeparator;
        private SelectionRMenuItem	conversionSub;
        private System.Windows.Forms.ToolStripSeparator conversionSubSeparator;
        private System.Windows.Forms.ToolStripSeparator timeDomainSubSeparator;
        private GroupSeparator timeDomainGrpSeparator;
        private GroupSeparator conversionGrpSeparator;
        private SelectionRMenuItem timeDomainSub;

        /// <summary>
        /// These defaults apply only until updateOperation first copies the trace's values; until
        /// then the two operation rows keep the designer text "None".
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.MathOperationEnum dataMemOpType = AC_MiddleTierPublic.MTEnum.MathOperationEnum.Plus;
        private AC_MiddleTierPublic.MTEnum.MathOperationEnum intraTraceOpType = AC_MiddleTierPublic.MTEnum.MathOperationEnum.Plus;
        /// <summary>
        /// The false default matches the designer's "OFF" text for conversionSub. The setter skips
        /// equal values, so a mismatch here would leave the wrong text showing.
        /// </summary>
        private bool conversionMode = false;
        private AC_MiddleTierPublic.MTEnum.TraceEnum operand1 = AC_MiddleTierPublic.MTEnum.TraceEnum.Trace1;
        private AC_MiddleTierPublic.MTEnum.TraceEnum operand2 = AC_MiddleTierPublic.MTEnum.TraceEnum.Trace1;
        /// <summary>
        /// Like conversionMode, false matches timeDomainSub's designer "OFF", so the first real
        /// value of false needs no redraw.
        /// </summary>
        private bool timeDomainMode = false;

        /// <summary>
        /// The setter writes "ON" or "OFF" only on an actual change, so repeated events carrying
        /// the same state leave the menu untouched.
        /// </summary>
        private bool TimeDomainMode
        {
            get
            {
                return timeDomainMode;
            }
            set
            {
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
        /// The intra-trace row text combines both operands and the operation type. A change to any
        /// one of the three rebuilds the whole string from the current values of all three.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.TraceEnum Operand2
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

        private AC_MiddleTierPublic.MTEnum.TraceEnum Operand1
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
        /// The data/memory row depends only on this value, so its setter refreshes that row alone.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.MathOperationEnum DataMemOpType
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

        private AC_MiddleTierPublic.MTEnum.MathOperationEnum IntraTraceOpType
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

        private bool ConversionMode
        {
            get
            {
                return conversionMode;
            }
            set
            {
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


        /// <summary>
        /// The ParamLabel is set after InitializeComponent, which assigns the single-word "Domain".
        /// Moving it earlier would let the designer value overwrite the two-line "Domain" / "Setup"
        /// label.
        /// </summary>
        public TraceMathMenuVectorStar():base()
        {
            InitializeComponent();

            timeDomainSub.ParamLabel = "Domain" + System.Environment.NewLine + "Setup";
        }

        private void updateIntraTraceMathSelection()
        {
            intraTraceMathSub.Selection = GetIntraTraceOpString();
        }

        private void updateDataMemSelection()
        {
            dataMemMathSub.Selection = GetDataMemOpString();
        }

        /// <summary>
        /// Builds "[operand op operand]" from the enum names of the operands. For example, Operand1
        /// = Trace1, Operand2 = Trace1 and Division give "[Trace1/Trace1]". Any operation other
        /// than the four listed falls to default and returns "", which blanks the row.
        /// </summary>
        private string GetIntraTraceOpString()
        {
            string op = "";
            switch (IntraTraceOpType)
            {
                case AC_MiddleTierPublic.MTEnum.MathOperationEnum.Plus:
                    op = "[" + Operand1.ToString() + "+" + Operand2.ToString() + "]";
                    break;
                case AC_MiddleTierPublic.MTEnum.MathOperationEnum.Division:
                    op = "[" + Operand1.ToString() + "/" + Operand2.ToString() + "]";
                    break;
                case AC_MiddleTierPublic.MTEnum.MathOperationEnum.Multiplication:
                    op = "[" + Operand1.ToString() + "*" + Operand2.ToString() + "]";
                    break;
                case AC_MiddleTierPublic.MTEnum.MathOperationEnum.Subtraction:
                    op = "[" + Operand1.ToString() + "-" + Operand2.ToString() + "]";
                    break;
                default:
                    break;
            }
            return op;
        }

        /// <summary>
        /// Maps the operation to fixed text, such as Subtraction to "[Data-Mem.]". Operations not
        /// listed return "", just as in GetIntraTraceOpString.
        /// </summary>
        private string GetDataMemOpString()
        {
            string op = "";
            switch (DataMemOpType)
            {
                case AC_MiddleTierPublic.MTEnum.MathOperationEnum.Plus:
                    op = "[Data+Mem.]";
                    break;
                case AC_MiddleTierPublic.MTEnum.MathOperationEnum.Division:
                    op = "[Data/Mem.]";
                    break;
                case AC_MiddleTierPublic.MTEnum.MathOperationEnum.Multiplication:
                    op = "[Data*Mem.]";
                    break;
                case AC_MiddleTierPublic.MTEnum.MathOperationEnum.Subtraction:
                    op = "[Data-Mem.]";
                    break;
                default:
                    break;
            }
            return op;
        }

        /// <summary>
        /// Writes the backing fields directly rather than through the properties. This avoids three
        /// separate intra-trace refreshes and still refreshes both rows when nothing changed, which
        /// is needed the first time to replace the designer's "None".
        /// </summary>
        private void updateOperation()
        {// update the screen
            operand1 = ActiveTrace.IntraTrace.Operand1;
            operand2 = ActiveTrace.IntraTrace.Operand2;
            intraTraceOpType = ActiveTrace.IntraTrace.IntraTraceOperationType;
            dataMemOpType = ActiveTrace.TraceMath.DataMemOperationType;

            updateIntraTraceMathSelection();
            updateDataMemSelection();
        }

        /// <summary>
        /// The conversion and domain values go through their properties, so their text changes only
        /// when the trace disagrees with the cached value. The base implementation runs after the
        /// local state is current.
        /// </summary>
        protected override void updateLocalVariables()
        {
            updateOperation();
            if (!IsVesuvius)
            {
                TimeDomainMode = ActiveTrace.TimeDomainIsApply;
                ConversionMode = ActiveTrace.TraceConversion.ConversionMode;
            }

            base.updateLocalVariables();
        }

        /// <summary>
        /// The base class is handled first. On subscribe, the handlers are attached before
        /// updateLocalVariables reads the trace, so a change after hooking arrives as an event. On
        /// unsubscribe, freshly created delegates still detach the originals, because C# removal
        /// matches by target and method. The same IsVesuvius and TimeDomain_002 checks guard both
        /// branches, so attach and detach stay paired only while those values match what they were
        /// at subscribe time.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                ActiveTrace.TraceMath.DataMemOperationTypeEvent +=
                                             new EventHandler(TraceMath_DataMemOperationTypeEvent);
                if (!IsVesuvius)
                {
                    ActiveTrace.IntraTrace.Operand1ChangedEvent +=
                                                 new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.TraceEnum>>
                                                                                                  (IntraTrace_Operand1ChangedEvent);
                    ActiveTrace.IntraTrace.Operand2ChangedEvent +=
                                                 new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.TraceEnum>>
                                                                                                  (IntraTrace_Operand2ChangedEvent);
                    ActiveTrace.TraceConversion.ConversionModeChangedEvent +=
                                                 new EventHandler(TraceConversion_ConversionModeChangedEvent);
                    if (SystemControl.Configuration.OptionsAvailable.TimeDomain_002)
                        ActiveTrace.TimeDomain.TimeDomainIsOnChangedEvent +=
                                                 new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(TimeDomain_TimeDomainIsOnChangedEvent);
                    ActiveTrace.IntraTrace.IntraTraceOperationTypeChangedEvent +=
                                                    new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.MathOperationEnum>>
                                                                                          (IntraTrace_IntraTraceOperationTypeChangedEvent);
                }

                updateLocalVariables();
            }
            else
            {
                ActiveTrace.TraceMath.DataMemOperationTypeEvent -=
                                             new EventHandler(TraceMath_DataMemOperationTypeEvent);
                if (!IsVesuvius)
                {
                    ActiveTrace.IntraTrace.Operand1ChangedEvent -=
                                                 new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.TraceEnum>>
                                                                                                  (IntraTrace_Operand1ChangedEvent);
                    ActiveTrace.IntraTrace.Operand2ChangedEvent -=
                                                 new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.TraceEnum>>
                                                                                                  (IntraTrace_Operand2ChangedEvent);
                    ActiveTrace.IntraTrace.IntraTraceOperationTypeChangedEvent -=
                                                    new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.MathOperationEnum>>
                                                                                          (IntraTrace_IntraTraceOperationTypeChangedEvent);
                    ActiveTrace.TraceConversion.ConversionModeChangedEvent -=
                                                 new EventHandler(TraceConversion_ConversionModeChangedEvent);
                    if (SystemControl.Configuration.OptionsAvailable.TimeDomain_002)
                        ActiveTrace.TimeDomain.TimeDomainIsOnChangedEvent -=
                                                 new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(TimeDomain_TimeDomainIsOnChangedEvent);
                }
            }
        }

        /// <summary>
        /// The event is declared with the generic args type, so the cast is just to read
        /// ParamValue. It would throw InvalidCastException if the event were raised with another
        /// args type.
        /// </summary>
        private void TimeDomain_TimeDomainIsOnChangedEvent(object sender, EventArgs e)
        {
            AC_MiddleTierPublic.ThreeParamEventArgs<bool> args = (AC_MiddleTierPublic.ThreeParamEventArgs<bool>)e;
            TimeDomainMode = args.ParamValue;
        }

        /// <summary>
        /// The conversion event is a plain EventHandler, so its args are cast to the bool variant
        /// before ParamValue goes to ConversionMode.
        /// </summary>
        private void TraceConversion_ConversionModeChangedEvent(object sender, EventArgs e)
        {
            AC_MiddleTierPublic.ThreeParamEventArgs<bool> args = (AC_MiddleTierPublic.ThreeParamEventArgs<bool>)e;
            ConversionMode = args.ParamValue;
        }

        /// <summary>
        /// This handler and the two operand handlers get typed args. Each sets one property, and
        /// that property rebuilds the intra-trace string.
        /// </summary>
        private void IntraTrace_IntraTraceOperationTypeChangedEvent(object sender,
                           AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.MathOperationEnum> e)
        {
            IntraTraceOpType = e.ParamValue;
        }

        private void IntraTrace_Operand2ChangedEvent(object sender,
                            AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.TraceEnum> e)
        {
            Operand2 = e.ParamValue;
        }

        private void IntraTrace_Operand1ChangedEvent(object sender,
                             AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.TraceEnum> e)
        {
            Operand1 = e.ParamValue;
        }

        /// <summary>
        /// The data/memory event is declared as a plain EventHandler, so the args are cast to the
        /// MathOperationEnum variant before the value is applied.
        /// </summary>
        private void TraceMath_DataMemOperationTypeEvent(object sender, EventArgs e)
        {
            AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.MathOperationEnum> args =
                           (AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.MathOperationEnum>)e;

            DataMemOpType = args.ParamValue;
        }

        /// <summary>
        /// The component container is disposed only on an explicit dispose and only when one
        /// exists, then the base class releases its own resources.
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
        /// Designer-style setup: layout is suspended while the items are built and sized, then
        /// resumed. The AddRange order fixes the on-screen order: data/memory, intra-trace, a
        /// MediumPurple group line, conversion, another group line, then domain. Each row's
        /// SubMenuName names the menu it opens.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataMemMathSub = new SelectionRMenuItem();
            this.dataMemMathSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.intraTraceMathSub = new SelectionRMenuItem();
            this.intraTraceMathSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.conversionSub = new SelectionRMenuItem();
            this.conversionSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.timeDomainSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.timeDomainGrpSeparator = new GroupSeparator();
            this.conversionGrpSeparator = new GroupSeparator();
            this.timeDomainSub = new SelectionRMenuItem();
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
            // TraceMathMenuVectorStar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "TraceMathMenuVectorStar";
            this.Name = "TraceMathMenuVectorStar";
            this.Size = new System.Drawing.Size(200, 654);
            this.Title = "Trace Operation";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// This field is null at declaration and InitializeComponent does not assign it, so Dispose
        /// checks it before use.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}
