using AC_MiddleTierPublic.Utilities;

namespace SolriFen.MenuComponents.Menus
{
    partial class MFGCSetupMenu
    {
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
            this.gainCompressionRefPE = new NumericRMenuItem();
            this.gainCompressRefPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.gainCompressionPtPE = new NumericRMenuItem();
            this.gainCompressPtPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.pSetGroupSeparator = new GroupSeparator();
            this.gainCompressionRfLabel = new MenuLabel();
            this.maxValueSel = new SubRMenuItem();
            this.gainCompressionRfLabelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.maxValueSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.pSetValueSel = new SubRMenuItem();
            this.pSetValueSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.gainCompressRefGroupSeparator = new GroupSeparator();
            this.selfNormalizeTO = new ToggleRMenuItem();
            this.selfNormalizeTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.gainCompressIndicatorTO = new ToggleRMenuItem();
            this.gainCompressIndicatorTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.measurementResponseSel = new SelectionRMenuItem();
            this.captureGCResultFunc = new SubRMenuItem();
            this.captureGCResultSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Gain Compress.";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selfNormalizeTO,
            this.selfNormalizeTOSeparator,
            this.gainCompressIndicatorTO,
            this.measurementResponseSel,
            this.gainCompressIndicatorTOSeparator,
            this.pSetGroupSeparator,
            this.gainCompressionRfLabel,
            this.gainCompressionRfLabelSeparator,
            this.maxValueSel,
            this.maxValueSelSeparator,
            this.pSetValueSel,
            this.pSetValueSelSeparator,
            this.gainCompressionRefPE,
            this.gainCompressRefPESeparator,
            this.gainCompressRefGroupSeparator,
            this.gainCompressionPtPE,
            this.gainCompressPtPESeparator,
            this.captureGCResultFunc,
            this.captureGCResultSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(166, 572);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            // 
            // gainCompressionRefPE
            // 
            this.gainCompressionRefPE.ActiveItem = false;
            this.gainCompressionRefPE.AutoSize = false;
            this.gainCompressionRefPE.DecimalPlaces = 14;
            this.gainCompressionRefPE.DecimalPlacesStr = "N14";
            this.gainCompressionRefPE.DielectricVal = 1.000649D;
            this.gainCompressionRefPE.DNumericVal = 0D;
            this.gainCompressionRefPE.HasAssociatedTable = false;
            this.gainCompressionRefPE.IsRadio = true;
            this.gainCompressionRefPE.LabelTrailingString = "";
            this.gainCompressionRefPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.gainCompressionRefPE.MaximumVal = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
            this.gainCompressionRefPE.MinimumVal = new decimal(new int[] {
            1215752192,
            23,
            0,
            -2147483648});
            this.gainCompressionRefPE.Name = "gainCompressionRefPE";
            this.gainCompressionRefPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.gainCompressionRefPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.gainCompressionRefPE.ParamLabel = "P in";
            this.gainCompressionRefPE.ParamLabelVal = "";
            this.gainCompressionRefPE.PreceedingString = "";
            this.gainCompressionRefPE.RadioGroupName = "gainCompressionRef";
            this.gainCompressionRefPE.RadioSelected = false;
            this.gainCompressionRefPE.Rollover = false;
            this.gainCompressionRefPE.ShowChecked = false;
            this.gainCompressionRefPE.ShowHasSubMenu = false;
            this.gainCompressionRefPE.Size = new System.Drawing.Size(198, 58);
            this.gainCompressionRefPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.gainCompressionRefPE.SubMenuName = null;
            this.gainCompressionRefPE.TableName = null;
            this.gainCompressionRefPE.TerminatorPrefix = Terminator.TerminatorPrefix.None;
            this.gainCompressionRefPE.TerminatorType = Terminator.TerminatorType.dBm;
            this.gainCompressionRefPE.Text = "P in";
            this.gainCompressionRefPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.gainCompressionRefPE.TrailingString = "";
            this.gainCompressionRefPE.NumericValueChanged += new System.EventHandler(this.gainCompressionRefPE_NumericValueChanged);
            this.gainCompressionRefPE.Click += new System.EventHandler(this.gainCompressionRefPE_Click);
            // 
            // gainCompressRefPESeparator
            // 
            this.gainCompressRefPESeparator.Name = "gainCompressRefPESeparator";
            this.gainCompressRefPESeparator.Size = new System.Drawing.Size(164, 6);
            // 
            // gainCompressionPtPE
            // 
            this.gainCompressionPtPE.ActiveItem = false;
            this.gainCompressionPtPE.AutoSize = false;
            this.gainCompressionPtPE.DecimalPlaces = 14;
            this.gainCompressionPtPE.DecimalPlacesStr = "N14";
            this.gainCompressionPtPE.DielectricVal = 1.000649D;
            this.gainCompressionPtPE.DNumericVal = 0D;
            this.gainCompressionPtPE.HasAssociatedTable = false;
            this.gainCompressionPtPE.LabelTrailingString = "";
            this.gainCompressionPtPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.gainCompressionPtPE.MaximumVal = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
            this.gainCompressionPtPE.MinimumVal = new decimal(new int[] {
            1215752192,
            23,
            0,
            -2147483648});
            this.gainCompressionPtPE.Name = "gainCompressionPtPE";
            this.gainCompressionPtPE.NeedRedraw = true;
            this.gainCompressionPtPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.gainCompressionPtPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.gainCompressionPtPE.ParamLabel = "Compression Point";
            this.gainCompressionPtPE.ParamLabelVal = "";
            this.gainCompressionPtPE.PreceedingString = "";
            this.gainCompressionPtPE.RadioGroupName = null;
            this.gainCompressionPtPE.RadioSelected = false;
            this.gainCompressionPtPE.Rollover = false;
            this.gainCompressionPtPE.ShowChecked = false;
            this.gainCompressionPtPE.ShowHasSubMenu = false;
            this.gainCompressionPtPE.Size = new System.Drawing.Size(198, 58);
            this.gainCompressionPtPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.gainCompressionPtPE.SubMenuName = null;
            this.gainCompressionPtPE.TableName = null;
            this.gainCompressionPtPE.TerminatorPrefix = Terminator.TerminatorPrefix.None;
            this.gainCompressionPtPE.TerminatorType = Terminator.TerminatorType.dB;
            this.gainCompressionPtPE.Text = "Compression Point";
            this.gainCompressionPtPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.gainCompressionPtPE.TrailingString = "";
            this.gainCompressionPtPE.NumericValueChanged += new System.EventHandler(this.gainCompressionPtPE_NumericValueChanged);
            // 
            // gainCompressPtPESeparator
            // 
            this.gainCompressPtPESeparator.Name = "gainCompressPtPESeparator";
            this.gainCompressPtPESeparator.Size = new System.Drawing.Size(164, 6);
            // 
            // pSetGroupSeparator
            // 
            this.pSetGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.pSetGroupSeparator.Name = "pSetGroupSeparator";
            this.pSetGroupSeparator.Size = new System.Drawing.Size(164, 6);
            // 
            // gainCompressionRfLabel
            // 
            this.gainCompressionRfLabel.AutoSize = false;
            this.gainCompressionRfLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gainCompressionRfLabel.ForeColor = System.Drawing.Color.Blue;
            this.gainCompressionRfLabel.Name = "gainCompressionRfLabel";
            this.gainCompressionRfLabel.ParamLabel = "Compression Ref";
            this.gainCompressionRfLabel.Size = new System.Drawing.Size(196, 19);
            this.gainCompressionRfLabel.Text = "Compression Ref";
            // 
            // maxValueSel
            // 
            this.maxValueSel.ActiveItem = false;
            this.maxValueSel.AutoSize = false;
            this.maxValueSel.HasAssociatedTable = false;
            this.maxValueSel.IsRadio = true;
            this.maxValueSel.Name = "maxValueSel";
            this.maxValueSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.maxValueSel.ParamLabel = "Max Gain";
            this.maxValueSel.RadioGroupName = "gainCompressionRef";
            this.maxValueSel.RadioSelected = true;
            this.maxValueSel.Rollover = false;
            this.maxValueSel.ShowChecked = false;
            this.maxValueSel.ShowHasSubMenu = false;
            this.maxValueSel.Size = new System.Drawing.Size(198, 58);
            this.maxValueSel.SubMenuName = null;
            this.maxValueSel.TableName = null;
            this.maxValueSel.Text = "Max Gain";
            this.maxValueSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // gainCompressionRfLabelSeparator
            // 
            this.gainCompressionRfLabelSeparator.Name = "gainCompressionRfLabelSeparator";
            this.gainCompressionRfLabelSeparator.Size = new System.Drawing.Size(164, 6);
            // 
            // maxValueSelSeparator
            // 
            this.maxValueSelSeparator.Name = "maxValueSelSeparator";
            this.maxValueSelSeparator.Size = new System.Drawing.Size(164, 6);
            // 
            // pSetValueSel
            // 
            this.pSetValueSel.ActiveItem = false;
            this.pSetValueSel.AutoSize = false;
            this.pSetValueSel.HasAssociatedTable = false;
            this.pSetValueSel.IsRadio = true;
            this.pSetValueSel.Name = "pSetValueSel";
            this.pSetValueSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.pSetValueSel.ParamLabel = "Hold Power";
            this.pSetValueSel.RadioGroupName = "gainCompressionRef";
            this.pSetValueSel.RadioSelected = false;
            this.pSetValueSel.Rollover = false;
            this.pSetValueSel.ShowChecked = false;
            this.pSetValueSel.ShowHasSubMenu = false;
            this.pSetValueSel.Size = new System.Drawing.Size(198, 58);
            this.pSetValueSel.SubMenuName = null;
            this.pSetValueSel.TableName = null;
            this.pSetValueSel.Text = "Hold Power";
            this.pSetValueSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // pSetValueSelSeparator
            // 
            this.pSetValueSelSeparator.Name = "pSetValueSelSeparator";
            this.pSetValueSelSeparator.Size = new System.Drawing.Size(164, 6);
            // 
            // gainCompressRefGroupSeparator
            // 
            this.gainCompressRefGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.gainCompressRefGroupSeparator.Name = "gainCompressRefGroupSeparator";
            this.gainCompressRefGroupSeparator.Size = new System.Drawing.Size(164, 6);
            // 
            // selfNormalizeTO
            // 
            this.selfNormalizeTO.ActiveItem = false;
            this.selfNormalizeTO.AutoSize = false;
            this.selfNormalizeTO.HasAssociatedTable = false;
            this.selfNormalizeTO.Name = "selfNormalizeTO";
            this.selfNormalizeTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.selfNormalizeTO.ParamLabel = "Self Normalization";
            this.selfNormalizeTO.RadioGroupName = null;
            this.selfNormalizeTO.RadioSelected = false;
            this.selfNormalizeTO.Rollover = false;
            this.selfNormalizeTO.ShowChecked = false;
            this.selfNormalizeTO.ShowHasSubMenu = false;
            this.selfNormalizeTO.Size = new System.Drawing.Size(198, 58);
            this.selfNormalizeTO.SubMenuName = null;
            this.selfNormalizeTO.TableName = null;
            this.selfNormalizeTO.Text = "Self Normalization";
            this.selfNormalizeTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.selfNormalizeTO.ToggleSel1 = "ON";
            this.selfNormalizeTO.ToggleSel2 = "OFF";
            this.selfNormalizeTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.selfNormalizeTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.selfNormalizeTO.Click += new System.EventHandler(this.selfNormalizeTO_Click);
            // 
            // selfNormalizeTOSeparator
            // 
            this.selfNormalizeTOSeparator.Name = "selfNormalizeTOSeparator";
            this.selfNormalizeTOSeparator.Size = new System.Drawing.Size(164, 6);
            // 
            // gainCompressIndicatorTO
            // 
            this.gainCompressIndicatorTO.ActiveItem = false;
            this.gainCompressIndicatorTO.AutoSize = false;
            this.gainCompressIndicatorTO.HasAssociatedTable = false;
            this.gainCompressIndicatorTO.Name = "gainCompressIndicatorTO";
            this.gainCompressIndicatorTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.gainCompressIndicatorTO.ParamLabel = "Compression Indicator";
            this.gainCompressIndicatorTO.RadioGroupName = null;
            this.gainCompressIndicatorTO.RadioSelected = false;
            this.gainCompressIndicatorTO.Rollover = false;
            this.gainCompressIndicatorTO.ShowChecked = false;
            this.gainCompressIndicatorTO.ShowHasSubMenu = false;
            this.gainCompressIndicatorTO.Size = new System.Drawing.Size(198, 58);
            this.gainCompressIndicatorTO.SubMenuName = null;
            this.gainCompressIndicatorTO.TableName = null;
            this.gainCompressIndicatorTO.Text = "Compression Indicator";
            this.gainCompressIndicatorTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.gainCompressIndicatorTO.ToggleSel1 = "OFF";
            this.gainCompressIndicatorTO.ToggleSel2 = "ON";
            this.gainCompressIndicatorTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.gainCompressIndicatorTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.gainCompressIndicatorTO.Click += new System.EventHandler(this.gainCompressIndicatorTO_Click);
            // 
            // gainCompressIndicatorTOSeparator
            // 
            this.gainCompressIndicatorTOSeparator.Name = "gainCompressIndicatorTOSeparator";
            this.gainCompressIndicatorTOSeparator.Size = new System.Drawing.Size(164, 6);
            // 
            // measurementResponseSel
            // 
            this.measurementResponseSel.ActiveItem = false;
            this.measurementResponseSel.AutoSize = false;
            this.measurementResponseSel.HasAssociatedTable = false;
            this.measurementResponseSel.Name = "measurementResponseSel";
            this.measurementResponseSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.measurementResponseSel.ParamLabel = "Compression Param";
            this.measurementResponseSel.RadioGroupName = null;
            this.measurementResponseSel.RadioSelected = false;
            this.measurementResponseSel.Rollover = false;
            this.measurementResponseSel.Selection = "S21";
            this.measurementResponseSel.ShowChecked = false;
            this.measurementResponseSel.ShowHasSubMenu = true;
            this.measurementResponseSel.Size = new System.Drawing.Size(198, 58);
            this.measurementResponseSel.SubMenuName = "ResponseSelMenu";
            this.measurementResponseSel.TableName = null;
            this.measurementResponseSel.Text = "Compression Param";
            this.measurementResponseSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // captureGCResultFunc
            // 
            this.captureGCResultFunc.ActiveItem = false;
            this.captureGCResultFunc.AutoSize = false;
            this.captureGCResultFunc.HasAssociatedTable = false;
            this.captureGCResultFunc.Name = "captureGCResultFunc";
            this.captureGCResultFunc.NeedRedraw = true;
            this.captureGCResultFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.captureGCResultFunc.ParamLabel = "View Result";
            this.captureGCResultFunc.RadioGroupName = null;
            this.captureGCResultFunc.RadioSelected = false;
            this.captureGCResultFunc.Rollover = false;
            this.captureGCResultFunc.ShowChecked = false;
            this.captureGCResultFunc.ShowHasSubMenu = false;
            this.captureGCResultFunc.Size = new System.Drawing.Size(198, 58);
            this.captureGCResultFunc.SubMenuName = null;
            this.captureGCResultFunc.TableName = null;
            this.captureGCResultFunc.Text = "View Result";
            this.captureGCResultFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.captureGCResultFunc.Click += new System.EventHandler(this.captureGCResultFunc_Click);
            // 
            // captureGCResultSeparator
            // 
            this.captureGCResultSeparator.Name = "captureGCResultSeparator";
            this.captureGCResultSeparator.Size = new System.Drawing.Size(164, 6);
            // 
            // MFGCSetupMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "MFGCSetupMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "Gain Compress.";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private NumericRMenuItem gainCompressionRefPE;
        private System.Windows.Forms.ToolStripSeparator gainCompressRefPESeparator;
        private NumericRMenuItem gainCompressionPtPE;
        private System.Windows.Forms.ToolStripSeparator gainCompressPtPESeparator;
        private GroupSeparator pSetGroupSeparator;
        private MenuLabel gainCompressionRfLabel;
        private System.Windows.Forms.ToolStripSeparator gainCompressionRfLabelSeparator;
        private SubRMenuItem maxValueSel;
        private System.Windows.Forms.ToolStripSeparator maxValueSelSeparator;
        private SubRMenuItem pSetValueSel;
        private System.Windows.Forms.ToolStripSeparator pSetValueSelSeparator;
        private GroupSeparator gainCompressRefGroupSeparator;
        private ToggleRMenuItem selfNormalizeTO;
        private System.Windows.Forms.ToolStripSeparator selfNormalizeTOSeparator;
        private ToggleRMenuItem gainCompressIndicatorTO;
        private System.Windows.Forms.ToolStripSeparator gainCompressIndicatorTOSeparator;
        private SelectionRMenuItem measurementResponseSel;
        private SubRMenuItem captureGCResultFunc;
        private System.Windows.Forms.ToolStripSeparator captureGCResultSeparator;
    }
}
