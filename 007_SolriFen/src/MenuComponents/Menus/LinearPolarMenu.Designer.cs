namespace SolriFen.MenuComponents.Menus
{
    partial class LinearPolarMenu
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
            this.polarLinPhaseSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.polarLinPhaseSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.polarRealImagSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.polarRealImagSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.polarSelGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.chartModeTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.chartModeTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.swpPositionBoundariesLO = new System.Windows.Forms.ToolStripLabel();
            this.swpPositionBoundariesLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.startAnglePE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.startAnglePESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.stopAnglePE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.stopAnglePESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.chartModeLO = new System.Windows.Forms.ToolStripLabel();
            this.chartModeLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Linear Polar";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.polarLinPhaseSel,
            this.polarLinPhaseSelSeparator,
            this.polarRealImagSel,
            this.polarRealImagSelSeparator,
            this.polarSelGrpSeparator,
            this.chartModeLO,
            this.chartModeLOSeparator,
            this.chartModeTO,
            this.chartModeTOSeparator,
            this.swpPositionBoundariesLO,
            this.swpPositionBoundariesLOSeparator,
            this.startAnglePE,
            this.startAnglePESeparator,
            this.stopAnglePE,
            this.stopAnglePESeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 399);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 602);
            // 
            // polarLinPhaseSel
            // 
            this.polarLinPhaseSel.ActiveItem = false;
            this.polarLinPhaseSel.AutoSize = false;
            this.polarLinPhaseSel.HasAssociatedTable = false;
            this.polarLinPhaseSel.IsRadio = true;
            this.polarLinPhaseSel.Name = "polarLinPhaseSel";
            this.polarLinPhaseSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.polarLinPhaseSel.ParamLabel = "Lin/Phase";
            this.polarLinPhaseSel.RadioGroupName = "PolarSelection";
            this.polarLinPhaseSel.RadioSelected = true;
            this.polarLinPhaseSel.Rollover = false;
            this.polarLinPhaseSel.ShowChecked = false;
            this.polarLinPhaseSel.ShowHasSubMenu = false;
            this.polarLinPhaseSel.Size = new System.Drawing.Size(198, 58);
            this.polarLinPhaseSel.SubMenuName = null;
            this.polarLinPhaseSel.TableName = null;
            this.polarLinPhaseSel.Text = "Lin/Phase";
            this.polarLinPhaseSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // polarLinPhaseSelSeparator
            // 
            this.polarLinPhaseSelSeparator.Name = "polarLinPhaseSelSeparator";
            this.polarLinPhaseSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // polarRealImagSel
            // 
            this.polarRealImagSel.ActiveItem = false;
            this.polarRealImagSel.AutoSize = false;
            this.polarRealImagSel.HasAssociatedTable = false;
            this.polarRealImagSel.IsRadio = true;
            this.polarRealImagSel.Name = "polarRealImagSel";
            this.polarRealImagSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.polarRealImagSel.ParamLabel = "Real/Imag";
            this.polarRealImagSel.RadioGroupName = "PolarSelection";
            this.polarRealImagSel.RadioSelected = false;
            this.polarRealImagSel.Rollover = false;
            this.polarRealImagSel.ShowChecked = false;
            this.polarRealImagSel.ShowHasSubMenu = false;
            this.polarRealImagSel.Size = new System.Drawing.Size(198, 58);
            this.polarRealImagSel.SubMenuName = null;
            this.polarRealImagSel.TableName = null;
            this.polarRealImagSel.Text = "Real/Imag";
            this.polarRealImagSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // polarRealImagSelSeparator
            // 
            this.polarRealImagSelSeparator.Name = "polarRealImagSelSeparator";
            this.polarRealImagSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // polarSelGrpSeparator
            // 
            this.polarSelGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.polarSelGrpSeparator.Name = "polarSelGrpSeparator";
            this.polarSelGrpSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // chartModeTO
            // 
            this.chartModeTO.ActiveItem = false;
            this.chartModeTO.AutoSize = false;
            this.chartModeTO.HasAssociatedTable = false;
            this.chartModeTO.Name = "chartModeTO";
            this.chartModeTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.chartModeTO.ParamLabel = "Chart Mode ";
            this.chartModeTO.RadioGroupName = null;
            this.chartModeTO.RadioSelected = false;
            this.chartModeTO.Rollover = false;
            this.chartModeTO.ShowChecked = false;
            this.chartModeTO.ShowHasSubMenu = false;
            this.chartModeTO.Size = new System.Drawing.Size(198, 58);
            this.chartModeTO.SubMenuName = null;
            this.chartModeTO.TableName = "";
            this.chartModeTO.Text = "Chart Mode ";
            this.chartModeTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.chartModeTO.ToggleSel1 = "Mag/Phase";
            this.chartModeTO.ToggleSel2 = "Mag/Swp Position";
            this.chartModeTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.chartModeTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.chartModeTO.Click += new System.EventHandler(this.chartModeTO_Click);
            // 
            // chartModeTOSeparator
            // 
            this.chartModeTOSeparator.Name = "chartModeTOSeparator";
            this.chartModeTOSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // swpPositionBoundariesLO
            // 
            this.swpPositionBoundariesLO.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.swpPositionBoundariesLO.ForeColor = System.Drawing.Color.Blue;
            this.swpPositionBoundariesLO.Name = "swpPositionBoundariesLO";
            this.swpPositionBoundariesLO.Size = new System.Drawing.Size(196, 19);
            this.swpPositionBoundariesLO.Text = "----Boundaries----";
            // 
            // swpPositionBoundariesLOSeparator
            // 
            this.swpPositionBoundariesLOSeparator.Name = "swpPositionBoundariesLOSeparator";
            this.swpPositionBoundariesLOSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // startAnglePE
            // 
            this.startAnglePE.ActiveItem = false;
            this.startAnglePE.AutoSize = false;
            this.startAnglePE.DecimalPlaces = 3;
            this.startAnglePE.DecimalPlacesStr = "N3";
            this.startAnglePE.DielectricVal = 1.000649D;
            this.startAnglePE.DNumericVal = 0D;
            this.startAnglePE.HasAssociatedTable = false;
            this.startAnglePE.LabelTrailingString = "";
            this.startAnglePE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.startAnglePE.MaximumVal = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.startAnglePE.MinimumVal = new decimal(new int[] {
            360,
            0,
            0,
            -2147483648});
            this.startAnglePE.Name = "startAnglePE";
            this.startAnglePE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.startAnglePE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.startAnglePE.ParamLabel = "Start Angle";
            this.startAnglePE.ParamLabelVal = "";
            this.startAnglePE.PreceedingString = "";
            this.startAnglePE.RadioGroupName = null;
            this.startAnglePE.RadioSelected = false;
            this.startAnglePE.Rollover = false;
            this.startAnglePE.ShowChecked = false;
            this.startAnglePE.ShowHasSubMenu = false;
            this.startAnglePE.Size = new System.Drawing.Size(198, 58);
            this.startAnglePE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.startAnglePE.SubMenuName = null;
            this.startAnglePE.TableName = null;
            this.startAnglePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Deg;
            this.startAnglePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.NumberandPrefix;
            this.startAnglePE.Text = "Start Angle";
            this.startAnglePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.startAnglePE.TrailingString = "";
            this.startAnglePE.NumericValueChanged += new System.EventHandler(this.startAnglePE_NumericValueChanged);
            // 
            // startAnglePESeparator
            // 
            this.startAnglePESeparator.Name = "startAnglePESeparator";
            this.startAnglePESeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // stopAnglePE
            // 
            this.stopAnglePE.ActiveItem = false;
            this.stopAnglePE.AutoSize = false;
            this.stopAnglePE.DecimalPlaces = 3;
            this.stopAnglePE.DecimalPlacesStr = "N3";
            this.stopAnglePE.DielectricVal = 1.000649D;
            this.stopAnglePE.DNumericVal = 0D;
            this.stopAnglePE.HasAssociatedTable = false;
            this.stopAnglePE.LabelTrailingString = "";
            this.stopAnglePE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.stopAnglePE.MaximumVal = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.stopAnglePE.MinimumVal = new decimal(new int[] {
            360,
            0,
            0,
            -2147483648});
            this.stopAnglePE.Name = "stopAnglePE";
            this.stopAnglePE.NeedRedraw = true;
            this.stopAnglePE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.stopAnglePE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.stopAnglePE.ParamLabel = "Stop Angle";
            this.stopAnglePE.ParamLabelVal = "";
            this.stopAnglePE.PreceedingString = "";
            this.stopAnglePE.RadioGroupName = null;
            this.stopAnglePE.RadioSelected = false;
            this.stopAnglePE.Rollover = false;
            this.stopAnglePE.ShowChecked = false;
            this.stopAnglePE.ShowHasSubMenu = false;
            this.stopAnglePE.Size = new System.Drawing.Size(198, 58);
            this.stopAnglePE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.stopAnglePE.SubMenuName = null;
            this.stopAnglePE.TableName = null;
            this.stopAnglePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Deg;
            this.stopAnglePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.NumberandPrefix;
            this.stopAnglePE.Text = "Stop Angle";
            this.stopAnglePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.stopAnglePE.TrailingString = "";
            this.stopAnglePE.NumericValueChanged += new System.EventHandler(this.stopAnglePE_NumericValueChanged);
            // 
            // stopAnglePESeparator
            // 
            this.stopAnglePESeparator.Name = "stopAnglePESeparator";
            this.stopAnglePESeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // chartModeLO
            // 
            this.chartModeLO.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chartModeLO.ForeColor = System.Drawing.Color.Blue;
            this.chartModeLO.Name = "chartModeLO";
            this.chartModeLO.Size = new System.Drawing.Size(196, 19);
            this.chartModeLO.Text = "----Chart Mode----";
            // 
            // chartModeLOSeparator
            // 
            this.chartModeLOSeparator.Name = "chartModeLOSeparator";
            this.chartModeLOSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // LinearPolarMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "LinearPolarMenu";
            this.Name = "LinearPolarMenu";
            this.Size = new System.Drawing.Size(200, 678);
            this.Title = "Linear Polar";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private SubRMenuItem polarLinPhaseSel;
        private System.Windows.Forms.ToolStripSeparator polarLinPhaseSelSeparator;
        private SubRMenuItem polarRealImagSel;
        private System.Windows.Forms.ToolStripSeparator polarRealImagSelSeparator;
        private GroupSeparator polarSelGrpSeparator;
        private ToggleRMenuItem chartModeTO;
        private System.Windows.Forms.ToolStripSeparator chartModeTOSeparator;
        private System.Windows.Forms.ToolStripLabel swpPositionBoundariesLO;
        private System.Windows.Forms.ToolStripSeparator swpPositionBoundariesLOSeparator;
        private NumericRMenuItem startAnglePE;
        private System.Windows.Forms.ToolStripSeparator startAnglePESeparator;
        private NumericRMenuItem stopAnglePE;
        private System.Windows.Forms.ToolStripSeparator stopAnglePESeparator;
        private System.Windows.Forms.ToolStripLabel chartModeLO;
        private System.Windows.Forms.ToolStripSeparator chartModeLOSeparator;
    }
}
