namespace SolriFen.MenuComponents.Menus
{
    partial class MarkerSearchMultiPeakMenu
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
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.searchMultiPeakFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.searchMultiPeakFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.peakExcursionPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.peakExcursionPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.peakPolarityLO = new SolriFen.MenuComponents.MenuLabel();
            this.peakPolarityLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.positiveSelection = new SolriFen.MenuComponents.SubRMenuItem();
            this.positiveSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.negativeSelection = new SolriFen.MenuComponents.SubRMenuItem();
            this.negativeSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bothSelection = new SolriFen.MenuComponents.SubRMenuItem();
            this.bothSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.thresholdPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.thresholdPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.allMrksOff = new SolriFen.MenuComponents.SubRMenuItem();
            this.allMrksOffSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Multi Peak";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.allMrksOff,
            this.allMrksOffSeparator,
            this.searchMultiPeakFunc,
            this.searchMultiPeakFuncSeparator,
            this.peakExcursionPE,
            this.peakExcursionPESeparator,
            this.thresholdPE,
            this.thresholdPESeparator,
            this.peakPolarityLO,
            this.peakPolarityLOSeparator,
            this.positiveSelection,
            this.positiveSelectionSeparator,
            this.negativeSelection,
            this.negativeSelectionSeparator,
            this.bothSelection,
            this.bothSelectionSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 499);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            // 
            // searchMultiPeakFunc
            // 
            this.searchMultiPeakFunc.ActiveItem = false;
            this.searchMultiPeakFunc.AutoSize = false;
            this.searchMultiPeakFunc.HasAssociatedTable = false;
            this.searchMultiPeakFunc.Name = "searchMultiPeakFunc";
            this.searchMultiPeakFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.searchMultiPeakFunc.ParamLabel = "Search Multi Peak";
            this.searchMultiPeakFunc.RadioGroupName = null;
            this.searchMultiPeakFunc.RadioSelected = false;
            this.searchMultiPeakFunc.Rollover = false;
            this.searchMultiPeakFunc.ShowChecked = false;
            this.searchMultiPeakFunc.ShowHasSubMenu = false;
            this.searchMultiPeakFunc.Size = new System.Drawing.Size(198, 58);
            this.searchMultiPeakFunc.SubMenuName = null;
            this.searchMultiPeakFunc.TableName = null;
            this.searchMultiPeakFunc.Text = "Search Multi Peak";
            this.searchMultiPeakFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.searchMultiPeakFunc.Click += new System.EventHandler(this.searchMultiPeakFunc_Click);
            // 
            // searchMultiPeakFuncSeparator
            // 
            this.searchMultiPeakFuncSeparator.Name = "searchMultiPeakFuncSeparator";
            this.searchMultiPeakFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // peakExcursionPE
            // 
            this.peakExcursionPE.ActiveItem = false;
            this.peakExcursionPE.AutoSize = false;
            this.peakExcursionPE.DecimalPlaces = 4;
            this.peakExcursionPE.DecimalPlacesStr = "N4";
            this.peakExcursionPE.DielectricVal = 1.000649D;
            this.peakExcursionPE.DNumericVal = 0D;
            this.peakExcursionPE.HasAssociatedTable = false;
            this.peakExcursionPE.LabelTrailingString = "";
            this.peakExcursionPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.peakExcursionPE.MaximumVal = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.peakExcursionPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.peakExcursionPE.Name = "peakExcursionPE";
            this.peakExcursionPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.peakExcursionPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.peakExcursionPE.ParamLabel = "Peak Excursion";
            this.peakExcursionPE.ParamLabelVal = null;
            this.peakExcursionPE.PreceedingString = "";
            this.peakExcursionPE.RadioGroupName = null;
            this.peakExcursionPE.RadioSelected = false;
            this.peakExcursionPE.Rollover = false;
            this.peakExcursionPE.ShowChecked = false;
            this.peakExcursionPE.ShowHasSubMenu = false;
            this.peakExcursionPE.Size = new System.Drawing.Size(198, 58);
            this.peakExcursionPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.peakExcursionPE.SubMenuName = null;
            this.peakExcursionPE.TableName = null;
            this.peakExcursionPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NONE;
            this.peakExcursionPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.dBmHz;
            this.peakExcursionPE.Text = "Peak Excursion";
            this.peakExcursionPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.peakExcursionPE.TrailingString = "";
            this.peakExcursionPE.NumericValueChanged += new System.EventHandler(this.peakExcursionPE_NumericValueChanged);
            // 
            // peakExcursionPESeparator
            // 
            this.peakExcursionPESeparator.Name = "peakExcursionPESeparator";
            this.peakExcursionPESeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // peakPolarityLO
            // 
            this.peakPolarityLO.AutoSize = false;
            this.peakPolarityLO.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.peakPolarityLO.ForeColor = System.Drawing.Color.Blue;
            this.peakPolarityLO.Name = "peakPolarityLO";
            this.peakPolarityLO.ParamLabel = "----Peak Polarity----";
            this.peakPolarityLO.Size = new System.Drawing.Size(196, 19);
            this.peakPolarityLO.Text = "----Peak Polarity----";
            // 
            // peakPolarityLOSeparator
            // 
            this.peakPolarityLOSeparator.Name = "peakPolarityLOSeparator";
            this.peakPolarityLOSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // positiveSelection
            // 
            this.positiveSelection.ActiveItem = false;
            this.positiveSelection.AutoSize = false;
            this.positiveSelection.HasAssociatedTable = false;
            this.positiveSelection.IsRadio = true;
            this.positiveSelection.Name = "positiveSelection";
            this.positiveSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.positiveSelection.ParamLabel = "Positive";
            this.positiveSelection.RadioGroupName = "PolarityGrpName";
            this.positiveSelection.RadioSelected = true;
            this.positiveSelection.Rollover = false;
            this.positiveSelection.ShowChecked = false;
            this.positiveSelection.ShowHasSubMenu = false;
            this.positiveSelection.Size = new System.Drawing.Size(198, 58);
            this.positiveSelection.SubMenuName = null;
            this.positiveSelection.TableName = null;
            this.positiveSelection.Text = "Positive";
            this.positiveSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // positiveSelectionSeparator
            // 
            this.positiveSelectionSeparator.Name = "positiveSelectionSeparator";
            this.positiveSelectionSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // negativeSelection
            // 
            this.negativeSelection.ActiveItem = false;
            this.negativeSelection.AutoSize = false;
            this.negativeSelection.HasAssociatedTable = false;
            this.negativeSelection.IsRadio = true;
            this.negativeSelection.Name = "negativeSelection";
            this.negativeSelection.NeedRedraw = true;
            this.negativeSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.negativeSelection.ParamLabel = "Negative";
            this.negativeSelection.RadioGroupName = "PolarityGrpName";
            this.negativeSelection.RadioSelected = false;
            this.negativeSelection.Rollover = false;
            this.negativeSelection.ShowChecked = false;
            this.negativeSelection.ShowHasSubMenu = false;
            this.negativeSelection.Size = new System.Drawing.Size(198, 58);
            this.negativeSelection.SubMenuName = null;
            this.negativeSelection.TableName = null;
            this.negativeSelection.Text = "Negative";
            this.negativeSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // negativeSelectionSeparator
            // 
            this.negativeSelectionSeparator.Name = "negativeSelectionSeparator";
            this.negativeSelectionSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // bothSelection
            // 
            this.bothSelection.ActiveItem = false;
            this.bothSelection.AutoSize = false;
            this.bothSelection.HasAssociatedTable = false;
            this.bothSelection.IsRadio = true;
            this.bothSelection.Name = "bothSelection";
            this.bothSelection.NeedRedraw = true;
            this.bothSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bothSelection.ParamLabel = "Both";
            this.bothSelection.RadioGroupName = "PolarityGrpName";
            this.bothSelection.RadioSelected = false;
            this.bothSelection.Rollover = false;
            this.bothSelection.ShowChecked = false;
            this.bothSelection.ShowHasSubMenu = false;
            this.bothSelection.Size = new System.Drawing.Size(198, 58);
            this.bothSelection.SubMenuName = null;
            this.bothSelection.TableName = null;
            this.bothSelection.Text = "Both";
            this.bothSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // bothSelectionSeparator
            // 
            this.bothSelectionSeparator.Name = "bothSelectionSeparator";
            this.bothSelectionSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // thresholdPE
            // 
            this.thresholdPE.ActiveItem = false;
            this.thresholdPE.AutoSize = false;
            this.thresholdPE.DecimalPlaces = 4;
            this.thresholdPE.DecimalPlacesStr = "N4";
            this.thresholdPE.DielectricVal = 1.000649D;
            this.thresholdPE.DNumericVal = 0D;
            this.thresholdPE.HasAssociatedTable = false;
            this.thresholdPE.LabelTrailingString = "";
            this.thresholdPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.thresholdPE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.thresholdPE.MinimumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            -2147483648});
            this.thresholdPE.Name = "thresholdPE";
            this.thresholdPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.thresholdPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.thresholdPE.ParamLabel = "Threshold";
            this.thresholdPE.ParamLabelVal = "Threshold";
            this.thresholdPE.PreceedingString = "";
            this.thresholdPE.RadioGroupName = null;
            this.thresholdPE.RadioSelected = false;
            this.thresholdPE.Rollover = false;
            this.thresholdPE.ShowChecked = false;
            this.thresholdPE.ShowHasSubMenu = false;
            this.thresholdPE.Size = new System.Drawing.Size(198, 58);
            this.thresholdPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.thresholdPE.SubMenuName = null;
            this.thresholdPE.TableName = null;
            this.thresholdPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NONE;
            this.thresholdPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.dBmHz;
            this.thresholdPE.Text = "Threshold";
            this.thresholdPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.thresholdPE.TrailingString = "";
            this.thresholdPE.NumericValueChanged += new System.EventHandler(this.thresholdPE_NumericValueChanged);
            // 
            // thresholdPESeparator
            // 
            this.thresholdPESeparator.Name = "thresholdPESeparator";
            this.thresholdPESeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // allMrksOff
            // 
            this.allMrksOff.ActiveItem = false;
            this.allMrksOff.AutoSize = false;
            this.allMrksOff.HasAssociatedTable = false;
            this.allMrksOff.Name = "allMrksOff";
            this.allMrksOff.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.allMrksOff.ParamLabel = "All Markers Off";
            this.allMrksOff.RadioGroupName = null;
            this.allMrksOff.RadioSelected = false;
            this.allMrksOff.Rollover = false;
            this.allMrksOff.ShowChecked = false;
            this.allMrksOff.ShowHasSubMenu = false;
            this.allMrksOff.Size = new System.Drawing.Size(198, 58);
            this.allMrksOff.SubMenuName = null;
            this.allMrksOff.TableName = null;
            this.allMrksOff.Text = "All Markers Off";
            this.allMrksOff.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.allMrksOff.Click += new System.EventHandler(this.allMrksOff_Click);
            // 
            // allMrksOffSeparator
            // 
            this.allMrksOffSeparator.Name = "allMrksOffSeparator";
            this.allMrksOffSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // MarkerSearchMultiPeakMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "MarkerSearchMultiPeakMenu";
            this.Name = "MarkerSearchMultiPeakMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "Multi Peak";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SubRMenuItem searchMultiPeakFunc;
        private System.Windows.Forms.ToolStripSeparator searchMultiPeakFuncSeparator;
        private NumericRMenuItem peakExcursionPE;
        private System.Windows.Forms.ToolStripSeparator peakExcursionPESeparator;
        private MenuLabel peakPolarityLO;
        private System.Windows.Forms.ToolStripSeparator peakPolarityLOSeparator;
        private SubRMenuItem positiveSelection;
        private System.Windows.Forms.ToolStripSeparator positiveSelectionSeparator;
        private SubRMenuItem negativeSelection;
        private System.Windows.Forms.ToolStripSeparator negativeSelectionSeparator;
        private SubRMenuItem bothSelection;
        private System.Windows.Forms.ToolStripSeparator bothSelectionSeparator;
        private NumericRMenuItem thresholdPE;
        private System.Windows.Forms.ToolStripSeparator thresholdPESeparator;
        private SubRMenuItem allMrksOff;
        private System.Windows.Forms.ToolStripSeparator allMrksOffSeparator;
    }
}
