namespace SolriFen.MenuComponents.Menus
{
    partial class PerformPowerCalMenu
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
            this.portSelectionTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.portSelectionTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.beginCalFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.beginCalFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.LinearCalGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.saveCalFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.saveCalFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.targetPowerPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.targetStartPowerPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.targetStartPowerPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.targetStopPowerPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.targetStopPowerPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Power Cal";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.portSelectionTO,
            this.portSelectionTOSeparator,
            this.targetPowerPE,
            this.targetStartPowerPE,
            this.targetStartPowerPESeparator,
            this.targetStopPowerPE,
            this.targetStopPowerPESeparator,
            this.beginCalFunc,
            this.beginCalFuncSeparator,
            this.LinearCalGroupSeparator,
            this.saveCalFunc,
            this.saveCalFuncSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 404);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 570);
            // 
            // portSelectionTO
            // 
            this.portSelectionTO.ActiveItem = false;
            this.portSelectionTO.AutoSize = false;
            this.portSelectionTO.HasAssociatedTable = false;
            this.portSelectionTO.Name = "portSelectionTO";
            this.portSelectionTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portSelectionTO.ParamLabel = "Port Selection";
            this.portSelectionTO.RadioGroupName = null;
            this.portSelectionTO.RadioSelected = false;
            this.portSelectionTO.Rollover = false;
            this.portSelectionTO.ShowChecked = false;
            this.portSelectionTO.ShowHasSubMenu = false;
            this.portSelectionTO.Size = new System.Drawing.Size(198, 58);
            this.portSelectionTO.SubMenuName = null;
            this.portSelectionTO.TableName = null;
            this.portSelectionTO.Text = "Port Selection";
            this.portSelectionTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.portSelectionTO.ToggleSel1 = "Port 1";
            this.portSelectionTO.ToggleSel2 = "Port 2";
            this.portSelectionTO.ToggleType = SolriFen.GUIEnum.ToggleType.DrivingPort;
            this.portSelectionTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.portSelectionTO.Click += new System.EventHandler(this.portSelectionTO_Click);
            // 
            // portSelectionTOSeparator
            // 
            this.portSelectionTOSeparator.Name = "portSelectionTOSeparator";
            this.portSelectionTOSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // beginCalFunc
            // 
            this.beginCalFunc.ActiveItem = false;
            this.beginCalFunc.AutoSize = false;
            this.beginCalFunc.HasAssociatedTable = false;
            this.beginCalFunc.Name = "beginCalFunc";
            this.beginCalFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.beginCalFunc.ParamLabel = "Begin Cal";
            this.beginCalFunc.RadioGroupName = null;
            this.beginCalFunc.RadioSelected = false;
            this.beginCalFunc.Rollover = false;
            this.beginCalFunc.ShowChecked = false;
            this.beginCalFunc.ShowHasSubMenu = false;
            this.beginCalFunc.Size = new System.Drawing.Size(198, 58);
            this.beginCalFunc.SubMenuName = null;
            this.beginCalFunc.TableName = null;
            this.beginCalFunc.Text = "Begin Cal";
            this.beginCalFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.beginCalFunc.Click += new System.EventHandler(this.beginCalFunc_Click);
            // 
            // beginCalFuncSeparator
            // 
            this.beginCalFuncSeparator.Name = "beginCalFuncSeparator";
            this.beginCalFuncSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // LinearCalGroupSeparator
            // 
            this.LinearCalGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.LinearCalGroupSeparator.Name = "LinearCalGroupSeparator";
            this.LinearCalGroupSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // saveCalFunc
            // 
            this.saveCalFunc.ActiveItem = false;
            this.saveCalFunc.AutoSize = false;
            this.saveCalFunc.HasAssociatedTable = false;
            this.saveCalFunc.Name = "saveCalFunc";
            this.saveCalFunc.NeedRedraw = true;
            this.saveCalFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.saveCalFunc.ParamLabel = "Save Cal";
            this.saveCalFunc.RadioGroupName = null;
            this.saveCalFunc.RadioSelected = false;
            this.saveCalFunc.Rollover = false;
            this.saveCalFunc.ShowChecked = false;
            this.saveCalFunc.ShowHasSubMenu = false;
            this.saveCalFunc.Size = new System.Drawing.Size(198, 58);
            this.saveCalFunc.SubMenuName = null;
            this.saveCalFunc.TableName = null;
            this.saveCalFunc.Text = "Save Cal";
            this.saveCalFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.saveCalFunc.Click += new System.EventHandler(this.saveCalFunc_Click);
            // 
            // saveCalFuncSeparator
            // 
            this.saveCalFuncSeparator.Name = "saveCalFuncSeparator";
            this.saveCalFuncSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // targetPowerPE
            // 
            this.targetPowerPE.ActiveItem = false;
            this.targetPowerPE.AutoSize = false;
            this.targetPowerPE.DecimalPlaces = ((byte)(14));
            this.targetPowerPE.DecimalPlacesStr = "N14";
            this.targetPowerPE.DielectricVal = 1.000649D;
            this.targetPowerPE.DNumericVal = 0D;
            this.targetPowerPE.HasAssociatedTable = false;
            this.targetPowerPE.LabelTrailingString = "";
            this.targetPowerPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.targetPowerPE.MaximumVal = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
            this.targetPowerPE.MinimumVal = new decimal(new int[] {
            1215752192,
            23,
            0,
            -2147483648});
            this.targetPowerPE.Name = "targetPowerPE";
            this.targetPowerPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.targetPowerPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.targetPowerPE.ParamLabel = "Target Power";
            this.targetPowerPE.ParamLabelVal = "";
            this.targetPowerPE.PreceedingString = "";
            this.targetPowerPE.RadioGroupName = null;
            this.targetPowerPE.RadioSelected = false;
            this.targetPowerPE.Rollover = false;
            this.targetPowerPE.ShowChecked = false;
            this.targetPowerPE.ShowHasSubMenu = false;
            this.targetPowerPE.Size = new System.Drawing.Size(198, 58);
            this.targetPowerPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.targetPowerPE.SubMenuName = null;
            this.targetPowerPE.TableName = null;
            this.targetPowerPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.dBm;
            this.targetPowerPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Power;
            this.targetPowerPE.Text = "Target Power";
            this.targetPowerPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.targetPowerPE.TrailingString = "";
            this.targetPowerPE.NumericValueChanged += new System.EventHandler(this.targetPowerPE_NumericValueChanged);
            // 
            // targetStartPowerPE
            // 
            this.targetStartPowerPE.ActiveItem = false;
            this.targetStartPowerPE.AutoSize = false;
            this.targetStartPowerPE.DecimalPlaces = ((byte)(14));
            this.targetStartPowerPE.DecimalPlacesStr = "N14";
            this.targetStartPowerPE.DielectricVal = 1.000649D;
            this.targetStartPowerPE.DNumericVal = 0D;
            this.targetStartPowerPE.Enabled = false;
            this.targetStartPowerPE.HasAssociatedTable = false;
            this.targetStartPowerPE.LabelTrailingString = "";
            this.targetStartPowerPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.targetStartPowerPE.MaximumVal = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
            this.targetStartPowerPE.MinimumVal = new decimal(new int[] {
            1215752192,
            23,
            0,
            -2147483648});
            this.targetStartPowerPE.Name = "targetStartPowerPE";
            this.targetStartPowerPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.targetStartPowerPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.targetStartPowerPE.ParamLabel = "Effective Start Power";
            this.targetStartPowerPE.ParamLabelVal = null;
            this.targetStartPowerPE.PreceedingString = "";
            this.targetStartPowerPE.RadioGroupName = null;
            this.targetStartPowerPE.RadioSelected = false;
            this.targetStartPowerPE.Rollover = false;
            this.targetStartPowerPE.ShowChecked = false;
            this.targetStartPowerPE.ShowHasSubMenu = false;
            this.targetStartPowerPE.Size = new System.Drawing.Size(198, 58);
            this.targetStartPowerPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.targetStartPowerPE.SubMenuName = null;
            this.targetStartPowerPE.TableName = null;
            this.targetStartPowerPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.dBm;
            this.targetStartPowerPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Frequency;
            this.targetStartPowerPE.Text = "Effective Start Power";
            this.targetStartPowerPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.targetStartPowerPE.TrailingString = "";
            this.targetStartPowerPE.NumericValueChanged += new System.EventHandler(this.targetStartPowerPE_NumericValueChanged);
            // 
            // targetStartPowerPESeparator
            // 
            this.targetStartPowerPESeparator.Name = "targetStartPowerPESeparator";
            this.targetStartPowerPESeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // targetStopPowerPE
            // 
            this.targetStopPowerPE.ActiveItem = false;
            this.targetStopPowerPE.AutoSize = false;
            this.targetStopPowerPE.DecimalPlaces = ((byte)(14));
            this.targetStopPowerPE.DecimalPlacesStr = "N14";
            this.targetStopPowerPE.DielectricVal = 1.000649D;
            this.targetStopPowerPE.DNumericVal = 0D;
            this.targetStopPowerPE.Enabled = false;
            this.targetStopPowerPE.HasAssociatedTable = false;
            this.targetStopPowerPE.LabelTrailingString = "";
            this.targetStopPowerPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.targetStopPowerPE.MaximumVal = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
            this.targetStopPowerPE.MinimumVal = new decimal(new int[] {
            1215752192,
            23,
            0,
            -2147483648});
            this.targetStopPowerPE.Name = "targetStopPowerPE";
            this.targetStopPowerPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.targetStopPowerPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.targetStopPowerPE.ParamLabel = "Effective Stop Power";
            this.targetStopPowerPE.ParamLabelVal = null;
            this.targetStopPowerPE.PreceedingString = "";
            this.targetStopPowerPE.RadioGroupName = null;
            this.targetStopPowerPE.RadioSelected = false;
            this.targetStopPowerPE.Rollover = false;
            this.targetStopPowerPE.ShowChecked = false;
            this.targetStopPowerPE.ShowHasSubMenu = false;
            this.targetStopPowerPE.Size = new System.Drawing.Size(198, 58);
            this.targetStopPowerPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.targetStopPowerPE.SubMenuName = null;
            this.targetStopPowerPE.TableName = null;
            this.targetStopPowerPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.dBm;
            this.targetStopPowerPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Frequency;
            this.targetStopPowerPE.Text = "Effective Stop Power";
            this.targetStopPowerPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.targetStopPowerPE.TrailingString = "";
            // 
            // targetStopPowerPESeparator
            // 
            this.targetStopPowerPESeparator.Name = "targetStopPowerPESeparator";
            this.targetStopPowerPESeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // PerformPowerCalMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "PerformLinearCalMenu";
            this.Name = "PerformPowerCalMenu";
            this.Size = new System.Drawing.Size(200, 646);
            this.Title = "Power Cal";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ToggleRMenuItem portSelectionTO;
        private System.Windows.Forms.ToolStripSeparator portSelectionTOSeparator;
        private SubRMenuItem beginCalFunc;
        private System.Windows.Forms.ToolStripSeparator beginCalFuncSeparator;
        private GroupSeparator LinearCalGroupSeparator;
        private SubRMenuItem saveCalFunc;
        private System.Windows.Forms.ToolStripSeparator saveCalFuncSeparator;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private NumericRMenuItem targetPowerPE;
        private NumericRMenuItem targetStartPowerPE;
        private System.Windows.Forms.ToolStripSeparator targetStartPowerPESeparator;
        private NumericRMenuItem targetStopPowerPE;
        private System.Windows.Forms.ToolStripSeparator targetStopPowerPESeparator;
    }
}
