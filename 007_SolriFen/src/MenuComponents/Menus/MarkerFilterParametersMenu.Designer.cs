namespace SolriFen.MenuComponents.Menus
{
    partial class MarkerFilterParametersMenu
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
            this.bandwidthTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.bandwidthTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bandwidthValuePE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.bandwidthValuePESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bwParamGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.shapeFactorLO = new SolriFen.MenuComponents.MenuLabel();
            this.shapeFactorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.shapeFactorHighPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.shapeFactorHighSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.shapeFactorLowPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.shapeFactorLowPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.includeShapeFactorTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.includeShapeFactorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Bandwidth";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bandwidthTO,
            this.bandwidthTOSeparator,
            this.bandwidthValuePE,
            this.bandwidthValuePESeparator,
            this.bwParamGrpSeparator,
            this.shapeFactorLO,
            this.shapeFactorSeparator,
            this.includeShapeFactorTO,
            this.includeShapeFactorSeparator,
            this.shapeFactorHighPE,
            this.shapeFactorHighSeparator,
            this.shapeFactorLowPE,
            this.shapeFactorLowPESeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 371);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 562);
            // 
            // bandwidthTO
            // 
            this.bandwidthTO.ActiveItem = false;
            this.bandwidthTO.AutoSize = false;
            this.bandwidthTO.HasAssociatedTable = false;
            this.bandwidthTO.Name = "bandwidthTO";
            this.bandwidthTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bandwidthTO.ParamLabel = "Bandwidth";
            this.bandwidthTO.RadioGroupName = null;
            this.bandwidthTO.RadioSelected = false;
            this.bandwidthTO.Rollover = false;
            this.bandwidthTO.ShowChecked = false;
            this.bandwidthTO.ShowHasSubMenu = false;
            this.bandwidthTO.Size = new System.Drawing.Size(198, 58);
            this.bandwidthTO.SubMenuName = null;
            this.bandwidthTO.TableName = null;
            this.bandwidthTO.Text = "Bandwidth";
            this.bandwidthTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.bandwidthTO.ToggleSel1 = "OFF";
            this.bandwidthTO.ToggleSel2 = "ON";
            this.bandwidthTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.bandwidthTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.bandwidthTO.ToolTipText = "Search for the Bandwidth and display BW info -- per Trace";
            this.bandwidthTO.Click += new System.EventHandler(this.bandwidthTO_Click);
            // 
            // bandwidthTOSeparator
            // 
            this.bandwidthTOSeparator.Name = "bandwidthTOSeparator";
            this.bandwidthTOSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // bandwidthValuePE
            // 
            this.bandwidthValuePE.ActiveItem = false;
            this.bandwidthValuePE.AutoSize = false;
            this.bandwidthValuePE.DecimalPlaces = 4;
            this.bandwidthValuePE.DecimalPlacesStr = "N4";
            this.bandwidthValuePE.DielectricVal = 1.000649;
            this.bandwidthValuePE.DNumericVal = 3D;
            this.bandwidthValuePE.HasAssociatedTable = false;
            this.bandwidthValuePE.LabelTrailingString = "";
            this.bandwidthValuePE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.bandwidthValuePE.MaximumVal = new decimal(new int[] {
            -1604378624,
            18,
            0,
            0});
            this.bandwidthValuePE.MinimumVal = new decimal(new int[] {
            -1604378624,
            18,
            0,
            -2147483648});
            this.bandwidthValuePE.Name = "bandwidthValuePE";
            this.bandwidthValuePE.NumericVal = new decimal(new int[] {
            3000,
            0,
            0,
            196608});
            this.bandwidthValuePE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bandwidthValuePE.ParamLabel = "Bandwidth Loss Value";
            this.bandwidthValuePE.ParamLabelVal = "";
            this.bandwidthValuePE.PreceedingString = "";
            this.bandwidthValuePE.RadioGroupName = null;
            this.bandwidthValuePE.RadioSelected = false;
            this.bandwidthValuePE.Rollover = false;
            this.bandwidthValuePE.ShowChecked = false;
            this.bandwidthValuePE.ShowHasSubMenu = false;
            this.bandwidthValuePE.Size = new System.Drawing.Size(198, 58);
            this.bandwidthValuePE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.bandwidthValuePE.SubMenuName = null;
            this.bandwidthValuePE.TableName = null;
            this.bandwidthValuePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.pStarting;
            this.bandwidthValuePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.pdB;
            this.bandwidthValuePE.Text = "Bandwidth Loss Value";
            this.bandwidthValuePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.bandwidthValuePE.ToolTipText = "Set the bandwidth for the active marker";
            this.bandwidthValuePE.TrailingString = "";
            this.bandwidthValuePE.NumericValueChanged += new System.EventHandler(this.bandwidthValuePE_NumericValueChanged);
            // 
            // bandwidthValuePESeparator
            // 
            this.bandwidthValuePESeparator.Name = "bandwidthValuePESeparator";
            this.bandwidthValuePESeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // bwParamGrpSeparator
            // 
            this.bwParamGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.bwParamGrpSeparator.Name = "bwParamGrpSeparator";
            this.bwParamGrpSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // shapeFactorLO
            // 
            this.shapeFactorLO.AutoSize = false;
            this.shapeFactorLO.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.shapeFactorLO.ForeColor = System.Drawing.Color.Blue;
            this.shapeFactorLO.Name = "shapeFactorLO";
            this.shapeFactorLO.ParamLabel = "----Shape Factor----";
            this.shapeFactorLO.Size = new System.Drawing.Size(196, 19);
            this.shapeFactorLO.Text = "----Shape Factor----";
            // 
            // shapeFactorSeparator
            // 
            this.shapeFactorSeparator.Name = "shapeFactorSeparator";
            this.shapeFactorSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // shapeFactorHighPE
            // 
            this.shapeFactorHighPE.ActiveItem = false;
            this.shapeFactorHighPE.AutoSize = false;
            this.shapeFactorHighPE.DecimalPlaces = 4;
            this.shapeFactorHighPE.DecimalPlacesStr = "N4";
            this.shapeFactorHighPE.DielectricVal = 1.000649;
            this.shapeFactorHighPE.DNumericVal = 6D;
            this.shapeFactorHighPE.HasAssociatedTable = false;
            this.shapeFactorHighPE.LabelTrailingString = "";
            this.shapeFactorHighPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.shapeFactorHighPE.MaximumVal = new decimal(new int[] {
            -1604378624,
            18,
            0,
            0});
            this.shapeFactorHighPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.shapeFactorHighPE.Name = "shapeFactorHighPE";
            this.shapeFactorHighPE.NumericVal = new decimal(new int[] {
            6000,
            0,
            0,
            196608});
            this.shapeFactorHighPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.shapeFactorHighPE.ParamLabel = "High(Rel. To Loss)";
            this.shapeFactorHighPE.ParamLabelVal = "";
            this.shapeFactorHighPE.PreceedingString = "";
            this.shapeFactorHighPE.RadioGroupName = null;
            this.shapeFactorHighPE.RadioSelected = false;
            this.shapeFactorHighPE.Rollover = false;
            this.shapeFactorHighPE.ShowChecked = false;
            this.shapeFactorHighPE.ShowHasSubMenu = false;
            this.shapeFactorHighPE.Size = new System.Drawing.Size(198, 58);
            this.shapeFactorHighPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.shapeFactorHighPE.SubMenuName = null;
            this.shapeFactorHighPE.TableName = null;
            this.shapeFactorHighPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.pStarting;
            this.shapeFactorHighPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.pdB;
            this.shapeFactorHighPE.Text = "High(Rel. To Loss)";
            this.shapeFactorHighPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.shapeFactorHighPE.ToolTipText = "Set the high shape factor for the active marker";
            this.shapeFactorHighPE.TrailingString = "";
            this.shapeFactorHighPE.NumericValueChanged += new System.EventHandler(this.shapeFactorHighPE_NumericValueChanged);
            // 
            // shapeFactorHighSeparator
            // 
            this.shapeFactorHighSeparator.Name = "shapeFactorHighSeparator";
            this.shapeFactorHighSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // shapeFactorLowPE
            // 
            this.shapeFactorLowPE.ActiveItem = false;
            this.shapeFactorLowPE.AutoSize = false;
            this.shapeFactorLowPE.DecimalPlaces = 4;
            this.shapeFactorLowPE.DecimalPlacesStr = "N4";
            this.shapeFactorLowPE.DielectricVal = 1.000649;
            this.shapeFactorLowPE.DNumericVal = 60D;
            this.shapeFactorLowPE.HasAssociatedTable = false;
            this.shapeFactorLowPE.LabelTrailingString = "";
            this.shapeFactorLowPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.shapeFactorLowPE.MaximumVal = new decimal(new int[] {
            -1604378624,
            18,
            0,
            0});
            this.shapeFactorLowPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.shapeFactorLowPE.Name = "shapeFactorLowPE";
            this.shapeFactorLowPE.NumericVal = new decimal(new int[] {
            6000,
            0,
            0,
            131072});
            this.shapeFactorLowPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.shapeFactorLowPE.ParamLabel = "Low(Rel. To Loss)";
            this.shapeFactorLowPE.ParamLabelVal = "";
            this.shapeFactorLowPE.PreceedingString = "";
            this.shapeFactorLowPE.RadioGroupName = null;
            this.shapeFactorLowPE.RadioSelected = false;
            this.shapeFactorLowPE.Rollover = false;
            this.shapeFactorLowPE.ShowChecked = false;
            this.shapeFactorLowPE.ShowHasSubMenu = false;
            this.shapeFactorLowPE.Size = new System.Drawing.Size(198, 58);
            this.shapeFactorLowPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.shapeFactorLowPE.SubMenuName = null;
            this.shapeFactorLowPE.TableName = null;
            this.shapeFactorLowPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.pStarting;
            this.shapeFactorLowPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.pdB;
            this.shapeFactorLowPE.Text = "Low(Rel. To Loss)";
            this.shapeFactorLowPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.shapeFactorLowPE.ToolTipText = "Set the low shape factor for the active marker";
            this.shapeFactorLowPE.TrailingString = "";
            this.shapeFactorLowPE.NumericValueChanged += new System.EventHandler(this.shapeFactorLowPE_NumericValueChanged);
            // 
            // shapeFactorLowPESeparator
            // 
            this.shapeFactorLowPESeparator.Name = "shapeFactorLowPESeparator";
            this.shapeFactorLowPESeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // includeShapeFactorTO
            // 
            this.includeShapeFactorTO.ActiveItem = false;
            this.includeShapeFactorTO.AutoSize = false;
            this.includeShapeFactorTO.HasAssociatedTable = false;
            this.includeShapeFactorTO.Name = "includeShapeFactorTO";
            this.includeShapeFactorTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.includeShapeFactorTO.ParamLabel = "Include In Search?";
            this.includeShapeFactorTO.RadioGroupName = null;
            this.includeShapeFactorTO.RadioSelected = false;
            this.includeShapeFactorTO.Rollover = false;
            this.includeShapeFactorTO.ShowChecked = false;
            this.includeShapeFactorTO.ShowHasSubMenu = false;
            this.includeShapeFactorTO.Size = new System.Drawing.Size(198, 58);
            this.includeShapeFactorTO.SubMenuName = null;
            this.includeShapeFactorTO.TableName = null;
            this.includeShapeFactorTO.Text = "Include In Search?";
            this.includeShapeFactorTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.includeShapeFactorTO.ToggleSel1 = "YES";
            this.includeShapeFactorTO.ToggleSel2 = "NO";
            this.includeShapeFactorTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.includeShapeFactorTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.includeShapeFactorTO.Click += new System.EventHandler(this.includeShapeFactorTO_Click);
            // 
            // includeShapeFactorSeparator
            // 
            this.includeShapeFactorSeparator.Name = "includeShapeFactorSeparator";
            this.includeShapeFactorSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // MarkerFilterParametersMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "MarkerFilterParametersMenu";
            this.Name = "MarkerFilterParametersMenu";
            this.Size = new System.Drawing.Size(200, 638);
            this.Title = "Bandwidth";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
