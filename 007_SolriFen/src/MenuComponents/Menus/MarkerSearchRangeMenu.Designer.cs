namespace SolriFen.MenuComponents.Menus
{
    partial class MarkerSearchRangeMenu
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
            this.searchRangeTO = new ToggleRMenuItem();
            this.searchRangeTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rangeGrpSeparator = new GroupSeparator();
            this.startRangePE = new NumericRMenuItem();
            this.startRangePESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.stopRangePE = new NumericRMenuItem();
            this.stopRangePESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rangeGrpEndSeparator = new GroupSeparator();
            this.coupleSearchRangeTO = new ToggleRMenuItem();
            this.coupleMarkerTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Search Range";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.searchRangeTO,
            this.searchRangeTOSeparator,
            this.rangeGrpSeparator,
            this.startRangePE,
            this.startRangePESeparator,
            this.stopRangePE,
            this.stopRangePESeparator,
            this.rangeGrpEndSeparator,
            this.coupleSearchRangeTO,
            this.coupleMarkerTOSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 282);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 562);
            // 
            // searchRangeTO
            // 
            this.searchRangeTO.ActiveItem = false;
            this.searchRangeTO.AutoSize = false;
            this.searchRangeTO.HasAssociatedTable = false;
            this.searchRangeTO.Name = "searchRangeTO";
            this.searchRangeTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.searchRangeTO.ParamLabel = "Search Range";
            this.searchRangeTO.RadioGroupName = null;
            this.searchRangeTO.RadioSelected = false;
            this.searchRangeTO.Rollover = false;
            this.searchRangeTO.ShowChecked = false;
            this.searchRangeTO.ShowHasSubMenu = false;
            this.searchRangeTO.Size = new System.Drawing.Size(198, 58);
            this.searchRangeTO.SubMenuName = null;
            this.searchRangeTO.TableName = null;
            this.searchRangeTO.Text = "Search Range";
            this.searchRangeTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.searchRangeTO.ToggleSel1 = "OFF";
            this.searchRangeTO.ToggleSel2 = "ON";
            this.searchRangeTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.searchRangeTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.searchRangeTO.ToolTipText = "Set Search within range -- per trace";
            this.searchRangeTO.Click += new System.EventHandler(this.searchRangeTO_Click);
            // 
            // searchRangeTOSeparator
            // 
            this.searchRangeTOSeparator.Name = "searchRangeTOSeparator";
            this.searchRangeTOSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // rangeGrpSeparator
            // 
            this.rangeGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.rangeGrpSeparator.Name = "rangeGrpSeparator";
            this.rangeGrpSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // startRangePE
            // 
            this.startRangePE.ActiveItem = false;
            this.startRangePE.AutoSize = false;
            this.startRangePE.DecimalPlaces = 9;
            this.startRangePE.DecimalPlacesStr = "N9";
            this.startRangePE.DielectricVal = 1.000649;
            this.startRangePE.DNumericVal = 1;
            this.startRangePE.HasAssociatedTable = false;
            this.startRangePE.LabelTrailingString = "";
            this.startRangePE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.startRangePE.MaximumVal = new decimal(new int[] {
            -1604378624,
            18,
            0,
            0});
            this.startRangePE.MinimumVal = new decimal(new int[] {
            -589934592,
            1,
            0,
            -2147483648});
            this.startRangePE.Name = "startRangePE";
            this.startRangePE.NumericVal = new decimal(new int[] {
            1000,
            0,
            0,
            196608});
            this.startRangePE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.startRangePE.ParamLabel = "Start Range";
            this.startRangePE.ParamLabelVal = "";
            this.startRangePE.PreceedingString = "";
            this.startRangePE.RadioGroupName = null;
            this.startRangePE.RadioSelected = false;
            this.startRangePE.Rollover = false;
            this.startRangePE.ShowChecked = false;
            this.startRangePE.ShowHasSubMenu = false;
            this.startRangePE.Size = new System.Drawing.Size(198, 58);
            this.startRangePE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.startRangePE.SubMenuName = null;
            this.startRangePE.TableName = null;
            this.startRangePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.none;
            this.startRangePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.none;
            this.startRangePE.Text = "Start Range";
            this.startRangePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.startRangePE.ToolTipText = "Set the Start Range for Mrkr Search";
            this.startRangePE.TrailingString = "";
            this.startRangePE.NumericValueChanged += new System.EventHandler(this.startRangePE_NumericValueChanged);
            // 
            // startRangePESeparator
            // 
            this.startRangePESeparator.Name = "startRangePESeparator";
            this.startRangePESeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // stopRangePE
            // 
            this.stopRangePE.ActiveItem = false;
            this.stopRangePE.AutoSize = false;
            this.stopRangePE.DecimalPlaces = 9;
            this.stopRangePE.DecimalPlacesStr = "N9";
            this.stopRangePE.DielectricVal = 1.000649;
            this.stopRangePE.DNumericVal = 70;
            this.stopRangePE.HasAssociatedTable = false;
            this.stopRangePE.LabelTrailingString = "";
            this.stopRangePE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.stopRangePE.MaximumVal = new decimal(new int[] {
            -1604378624,
            18,
            0,
            0});
            this.stopRangePE.MinimumVal = new decimal(new int[] {
            -589934592,
            1,
            0,
            -2147483648});
            this.stopRangePE.Name = "stopRangePE";
            this.stopRangePE.NumericVal = new decimal(new int[] {
            7000,
            0,
            0,
            131072});
            this.stopRangePE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.stopRangePE.ParamLabel = "Stop Range";
            this.stopRangePE.ParamLabelVal = "";
            this.stopRangePE.PreceedingString = "";
            this.stopRangePE.RadioGroupName = null;
            this.stopRangePE.RadioSelected = false;
            this.stopRangePE.Rollover = false;
            this.stopRangePE.ShowChecked = false;
            this.stopRangePE.ShowHasSubMenu = false;
            this.stopRangePE.Size = new System.Drawing.Size(198, 58);
            this.stopRangePE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.stopRangePE.SubMenuName = null;
            this.stopRangePE.TableName = null;
            this.stopRangePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.centi;
            this.stopRangePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.none;
            this.stopRangePE.Text = "Stop Range";
            this.stopRangePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.stopRangePE.ToolTipText = "Set the Stop Range for Mrkr Search";
            this.stopRangePE.TrailingString = "";
            this.stopRangePE.NumericValueChanged += new System.EventHandler(this.stopRangePE_NumericValueChanged);
            // 
            // stopRangePESeparator
            // 
            this.stopRangePESeparator.Name = "stopRangePESeparator";
            this.stopRangePESeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // rangeGrpEndSeparator
            // 
            this.rangeGrpEndSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.rangeGrpEndSeparator.Name = "rangeGrpEndSeparator";
            this.rangeGrpEndSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // coupleSearchRangeTO
            // 
            this.coupleSearchRangeTO.ActiveItem = false;
            this.coupleSearchRangeTO.AutoSize = false;
            this.coupleSearchRangeTO.HasAssociatedTable = false;
            this.coupleSearchRangeTO.Name = "coupleSearchRangeTO";
            this.coupleSearchRangeTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.coupleSearchRangeTO.ParamLabel = "Apply to All Traces?";
            this.coupleSearchRangeTO.RadioGroupName = null;
            this.coupleSearchRangeTO.RadioSelected = false;
            this.coupleSearchRangeTO.Rollover = false;
            this.coupleSearchRangeTO.ShowChecked = false;
            this.coupleSearchRangeTO.ShowHasSubMenu = false;
            this.coupleSearchRangeTO.Size = new System.Drawing.Size(198, 58);
            this.coupleSearchRangeTO.SubMenuName = null;
            this.coupleSearchRangeTO.TableName = null;
            this.coupleSearchRangeTO.Text = "Apply to All Traces?";
            this.coupleSearchRangeTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.coupleSearchRangeTO.ToggleSel1 = "NO";
            this.coupleSearchRangeTO.ToggleSel2 = "YES";
            this.coupleSearchRangeTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.coupleSearchRangeTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.coupleSearchRangeTO.ToolTipText = "Apply search range to all traces.";
            this.coupleSearchRangeTO.Click += new System.EventHandler(this.coupleMarkerTO_Click);
            // 
            // coupleMarkerTOSeparator
            // 
            this.coupleMarkerTOSeparator.Name = "coupleMarkerTOSeparator";
            this.coupleMarkerTOSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // MarkerSearchRangeMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "MarkerSearchRangeMenu";
            this.Name = "MarkerSearchRangeMenu";
            this.Size = new System.Drawing.Size(200, 638);
            this.Title = "Search Range";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ToggleRMenuItem searchRangeTO;
        private System.Windows.Forms.ToolStripSeparator searchRangeTOSeparator;
        private GroupSeparator rangeGrpSeparator;
        private NumericRMenuItem startRangePE;
        private System.Windows.Forms.ToolStripSeparator startRangePESeparator;
        private NumericRMenuItem stopRangePE;
        private System.Windows.Forms.ToolStripSeparator stopRangePESeparator;
        private GroupSeparator rangeGrpEndSeparator;
        private ToggleRMenuItem coupleSearchRangeTO;
        private System.Windows.Forms.ToolStripSeparator coupleMarkerTOSeparator;
    }
}
