using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.Menus
{
	public class TraceMathMenu : BaseMenuControl
	{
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
        private MTEnum.MathOperationEnum dataMemOpType = MTEnum.MathOperationEnum.ADD;
        private MTEnum.MathOperationEnum intraTraceOpType = MTEnum.MathOperationEnum.ADD;
        private bool conversionMode = false;
        private MTEnum.TraceEnum operand1 = MTEnum.TraceEnum.DATA;
        private MTEnum.TraceEnum operand2 = MTEnum.TraceEnum.DATA;
        private bool timeDomainMode = false;

        private bool TimeDomainMode
        {
            get { return timeDomainMode; }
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

        private MTEnum.TraceEnum Operand2
        {
            get
            { return operand2; }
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
            get
            { return operand1; }
            set
            {
                if (value != operand1)
                {
                    operand1 = value;
                    updateIntraTraceMathSelection();
                }
            }
        }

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

        private bool ConversionMode
        {
            get { return conversionMode; }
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

        private void updateIntraTraceMathSelection()
        {
            intraTraceMathSub.Selection = GetIntraTraceOpString();
        }


        private void updateDataMemSelection()
        {
            dataMemMathSub.Selection = GetDataMemOpString();
        }

        private string GetIntraTraceOpString()
        {
            string str = "";

            switch (IntraTraceOpType)
            {
                case MTEnum.MathOperationEnum.ADD:
                    str = "[" + Operand1 + "+" + Operand2 + "]";
                    break;
                case MTEnum.MathOperationEnum.DIVIDE:
                    str = "[" + Operand1 + "/" + Operand2 + "]";
                    break;
                case MTEnum.MathOperationEnum.MULTIPLY:
                    str = "[" + Operand1 + "*" + Operand2 + "]";
                    break;
                case MTEnum.MathOperationEnum.SUBTRACT:
                    str = "[" + Operand1 + "-" + Operand2 + "]";
                    break;
            }

            return str;
        }

        private string GetDataMemOpString()
        {
            string str = "";
            switch (DataMemOpType)
            {
                case MTEnum.MathOperationEnum.ADD:
                    str = "[Data+Mem.]";
                    break;
                case MTEnum.MathOperationEnum.DIVIDE:
                    str = "[Data/Mem.]";
                    break;
                case MTEnum.MathOperationEnum.MULTIPLY:
                    str = "[Data*Mem.]";
                    break;
                case MTEnum.MathOperationEnum.SUBTRACT:
                    str = "[Data-Mem.]";
                    break;
            }

            return str;
        }

        private void updateOperation()
        {
            operand1 = ActiveTrace.IntraTrace.Operand1;
            operand2 = ActiveTrace.IntraTrace.Operand2;
            intraTraceOpType = ActiveTrace.IntraTrace.IntraTraceOperationType;
            dataMemOpType = ActiveTrace.TraceMath.DataMemOperationType;
            updateIntraTraceMathSelection();
            updateDataMemSelection();
        }
        protected override void updateLocalVariables()
        {
            updateOperation();
            TimeDomainMode = ActiveTrace.TimeDomainIsApply;
            if (ActiveTrace.TraceConversion != null)
                ConversionMode = ActiveTrace.TraceConversion.ConversionMode;

            base.updateLocalVariables();
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                ActiveTrace.TraceMath.DataMemOperationTypeEvent += new EventHandler(TraceMath_DataMemOperationTypeEvent); ;
                ActiveTrace.IntraTrace.IntraTraceOperationTypeChangedEvent += IntraTrace_IntraTraceOperationTypeChangedEvent;
                ActiveTrace.IntraTrace.Operand1ChangedEvent += IntraTrace_Operand1ChangedEvent;
                ActiveTrace.IntraTrace.Operand2ChangedEvent += IntraTrace_Operand2ChangedEvent;
                if (ActiveTrace.TraceConversion != null)
                    ActiveTrace.TraceConversion.ConversionModeChangedEvent += new EventHandler(TraceConversion_ConversionModeChangedEvent);
                if (SystemControl.Configuration.OptionsAvailable.TimeDomain_002)
                    ActiveTrace.TimeDomain.TimeDomainIsOnChangedEvent += TimeDomain_TimeDomainIsOnChangedEvent;
                updateLocalVariables();
            }
            else
            {
                ActiveTrace.TraceMath.DataMemOperationTypeEvent -= new EventHandler(TraceMath_DataMemOperationTypeEvent); ;
                ActiveTrace.IntraTrace.IntraTraceOperationTypeChangedEvent -= IntraTrace_IntraTraceOperationTypeChangedEvent;
                ActiveTrace.IntraTrace.Operand1ChangedEvent -= IntraTrace_Operand1ChangedEvent;
                ActiveTrace.IntraTrace.Operand2ChangedEvent -= IntraTrace_Operand2ChangedEvent;
                if (ActiveTrace.TraceConversion != null)
                    ActiveTrace.TraceConversion.ConversionModeChangedEvent -= new EventHandler(TraceConversion_ConversionModeChangedEvent);
                if (SystemControl.Configuration.OptionsAvailable.TimeDomain_002)
                    ActiveTrace.TimeDomain.TimeDomainIsOnChangedEvent -= TimeDomain_TimeDomainIsOnChangedEvent;
            }
        }

        private void TimeDomain_TimeDomainIsOnChangedEvent(object sender, EventArgs e)
        {
            ThreeParamEventArgs<bool> args = (ThreeParamEventArgs<bool>)e;
            TimeDomainMode = args.ParamValue;
        }

        private void TraceConversion_ConversionModeChangedEvent(object sender, EventArgs e)
        {
            ThreeParamEventArgs<bool> args = (ThreeParamEventArgs<bool>)e;
            ConversionMode = args.ParamValue;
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

        private void TraceMath_DataMemOperationTypeEvent(object sender, EventArgs e)
        {
            ThreeParamEventArgs<MTEnum.MathOperationEnum> args = (ThreeParamEventArgs<MTEnum.MathOperationEnum>)e;
            DataMemOpType = args.ParamValue;
        }
        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            // TraceMathMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "TraceMathMenu";
            this.Name = "TraceMathMenu";
            this.Size = new System.Drawing.Size(200, 654);
            this.Title = "Trace Operation";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
		}
        #endregion
        #endregion
        public TraceMathMenu()
        {
            InitializeComponent();
            timeDomainSub.ParamLabel = "Domain" + Environment.NewLine + "Setup";
        }
    }
}
