namespace SolriFen.MenuComponents.VectorStarMenus
{
    public partial class ReferencePlaneMenuVectorStar
    {
        private ToggleRMenuItem portSelectionTO;
        private System.Windows.Forms.ToolStripSeparator portSelectionTOSeparator;
        private SubRMenuItem autoRefFunc;
        private System.Windows.Forms.ToolStripSeparator autoRefFuncSeparator;
        private NumericRMenuItem distancePE;
        private System.Windows.Forms.ToolStripSeparator distancePESeparator;
        private NumericRMenuItem timePE;
        private System.Windows.Forms.ToolStripSeparator timePESeparator;
        private SelectionRMenuItem dielectricSub;
        private System.Windows.Forms.ToolStripSeparator dielectricSubSeparator;
        private NumericRMenuItem lossPE;
        private System.Windows.Forms.ToolStripSeparator lossPESeparator;
        private NumericRMenuItem phaseOffsetPE;
        private System.Windows.Forms.ToolStripSeparator phaseOffsetPESeparator;
        private SelectionRMenuItem lineTypeSelection;
        private System.Windows.Forms.ToolStripSeparator lineTypeSelectionSeparator;
        private GroupSeparator systemRelatedGrpSeparator;
        private SelectionRMenuItem portSelectionSub;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.autoRefFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.autoRefFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.distancePE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.distancePESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.timePE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.timePESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.dielectricSub = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.dielectricSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.lossPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.lossPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.phaseOffsetPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.phaseOffsetPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.lineTypeSelection = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.lineTypeSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.systemRelatedGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.portSelectionSub = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Reference Plane";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);

            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.portSelectionTO,
            this.portSelectionSub,
            this.portSelectionTOSeparator,
            this.autoRefFunc,
            this.autoRefFuncSeparator,
            this.distancePE,
            this.distancePESeparator,
            this.timePE,
            this.timePESeparator,
            this.phaseOffsetPE,
            this.phaseOffsetPESeparator,
            this.lossPE,
            this.lossPESeparator,
            this.systemRelatedGrpSeparator,
            this.dielectricSub,
            this.dielectricSubSeparator,
            this.lineTypeSelection,
            this.lineTypeSelectionSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(181, 605);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 590);
            // 
            // portSelectionTO
            // 
            this.portSelectionTO.ActiveItem = false;
            this.portSelectionTO.AutoSize = false;
            this.portSelectionTO.HasAssociatedTable = false;
            this.portSelectionTO.Name = "portSelectionTO";
            this.portSelectionTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portSelectionTO.ParamLabel = "Select Port";
            this.portSelectionTO.RadioGroupName = null;
            this.portSelectionTO.RadioSelected = false;
            this.portSelectionTO.Rollover = false;
            this.portSelectionTO.ShowChecked = false;
            this.portSelectionTO.ShowHasSubMenu = false;
            this.portSelectionTO.ShowRadio = true;
            this.portSelectionTO.Size = new System.Drawing.Size(198, 58);
            this.portSelectionTO.SubMenuName = null;
            this.portSelectionTO.TableName = null;
            this.portSelectionTO.Text = "Select Port";
            this.portSelectionTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.portSelectionTO.ToggleSel1 = "Port 1";
            this.portSelectionTO.ToggleSel2 = "Port 2";
            this.portSelectionTO.ToggleType = SolriFen.GUIEnum.ToggleType.DrivingPort;
            this.portSelectionTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.portSelectionTO.ToolTipText = "Select the port.";
            this.portSelectionTO.Click += new System.EventHandler(this.portSelectionTO_Click);
            // 
            // portSelectionTOSeparator
            // 
            this.portSelectionTOSeparator.Name = "portSelectionTOSeparator";
            this.portSelectionTOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // autoRefFunc
            // 
            this.autoRefFunc.ActiveItem = false;
            this.autoRefFunc.AutoSize = false;
            this.autoRefFunc.HasAssociatedTable = false;
            this.autoRefFunc.Name = "autoRefFunc";
            this.autoRefFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.autoRefFunc.ParamLabel = "Auto";
            this.autoRefFunc.RadioGroupName = null;
            this.autoRefFunc.RadioSelected = false;
            this.autoRefFunc.Rollover = false;
            this.autoRefFunc.ShowChecked = false;
            this.autoRefFunc.ShowHasSubMenu = false;
            this.autoRefFunc.ShowRadio = true;
            this.autoRefFunc.Size = new System.Drawing.Size(198, 58);
            this.autoRefFunc.SubMenuName = null;
            this.autoRefFunc.TableName = null;
            this.autoRefFunc.Text = "Auto";
            this.autoRefFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.autoRefFunc.Click += new System.EventHandler(this.autoRefFunc_Click);
            // 
            // autoRefFuncSeparator
            // 
            this.autoRefFuncSeparator.Name = "autoRefFuncSeparator";
            this.autoRefFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // distancePE
            // 
            this.distancePE.ActiveItem = false;
            this.distancePE.AutoSize = false;
            this.distancePE.DecimalPlaces = 4;
            this.distancePE.DecimalPlacesStr = "N4";
            this.distancePE.DielectricVal = 1.000649D;
            this.distancePE.DNumericVal = 0D;
            this.distancePE.HasAssociatedTable = false;
            this.distancePE.LabelTrailingString = "";
            this.distancePE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.distancePE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.distancePE.MinimumVal = new decimal(new int[] {
            80000000,
            0,
            0,
            -2147483648});
            this.distancePE.Name = "distancePE";
            this.distancePE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.distancePE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.distancePE.ParamLabel = "Distance";
            this.distancePE.ParamLabelVal = "";
            this.distancePE.PreceedingString = "";
            this.distancePE.RadioGroupName = null;
            this.distancePE.RadioSelected = false;
            this.distancePE.Rollover = false;
            this.distancePE.ShowChecked = false;
            this.distancePE.ShowHasSubMenu = false;
            this.distancePE.ShowRadio = true;
            this.distancePE.Size = new System.Drawing.Size(198, 58);
            this.distancePE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.distancePE.SubMenuName = null;
            this.distancePE.TableName = null;
            this.distancePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Numeric;
            this.distancePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Meter;
            this.distancePE.Text = "Distance";
            this.distancePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.distancePE.TrailingString = "";
            this.distancePE.NumericValueChanged += new System.EventHandler(this.distancePE_NumericValueChanged);
            // 
            // distancePESeparator
            // 
            this.distancePESeparator.Name = "distancePESeparator";
            this.distancePESeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // timePE
            // 
            this.timePE.ActiveItem = false;
            this.timePE.AutoSize = false;
            this.timePE.DecimalPlaces = 4;
            this.timePE.DecimalPlacesStr = "N4";
            this.timePE.DielectricVal = 1.000649D;
            this.timePE.DNumericVal = 0D;
            this.timePE.HasAssociatedTable = false;
            this.timePE.LabelTrailingString = "";
            this.timePE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.timePE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.timePE.MinimumVal = new decimal(new int[] {
            80000000,
            0,
            0,
            -2147483648});
            this.timePE.Name = "timePE";
            this.timePE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.timePE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.timePE.ParamLabel = "Time";
            this.timePE.ParamLabelVal = "";
            this.timePE.PreceedingString = "";
            this.timePE.RadioGroupName = null;
            this.timePE.RadioSelected = false;
            this.timePE.Rollover = false;
            this.timePE.ShowChecked = false;
            this.timePE.ShowHasSubMenu = false;
            this.timePE.ShowRadio = true;
            this.timePE.Size = new System.Drawing.Size(198, 58);
            this.timePE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.timePE.SubMenuName = null;
            this.timePE.TableName = null;
            this.timePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Numeric;
            this.timePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Second;
            this.timePE.Text = "Time";
            this.timePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.timePE.TrailingString = "";
            this.timePE.NumericValueChanged += new System.EventHandler(this.timePE_NumericValueChanged);
            // 
            // timePESeparator
            // 
            this.timePESeparator.Name = "timePESeparator";
            this.timePESeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // dielectricSub
            // 
            this.dielectricSub.ActiveItem = false;
            this.dielectricSub.AutoSize = false;
            this.dielectricSub.HasAssociatedTable = false;
            this.dielectricSub.Name = "dielectricSub";
            this.dielectricSub.NeedRedraw = true;
            this.dielectricSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.dielectricSub.ParamLabel = "Dielectric";
            this.dielectricSub.RadioGroupName = null;
            this.dielectricSub.RadioSelected = false;
            this.dielectricSub.Rollover = false;
            this.dielectricSub.Selection = "Air";
            this.dielectricSub.ShowChecked = false;
            this.dielectricSub.ShowHasSubMenu = true;
            this.dielectricSub.ShowRadio = true;
            this.dielectricSub.Size = new System.Drawing.Size(198, 58);
            this.dielectricSub.SubMenuName = "RefPlaneDielectricMenu";
            this.dielectricSub.TableName = null;
            this.dielectricSub.Text = "Dielectric";
            this.dielectricSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // dielectricSubSeparator
            // 
            this.dielectricSubSeparator.Name = "dielectricSubSeparator";
            this.dielectricSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // lossPE
            // 
            this.lossPE.ActiveItem = false;
            this.lossPE.AutoSize = false;
            this.lossPE.DecimalPlaces = 2;
            this.lossPE.DecimalPlacesStr = "N2";
            this.lossPE.DielectricVal = 1.000649D;
            this.lossPE.DNumericVal = 0D;
            this.lossPE.HasAssociatedTable = false;
            this.lossPE.LabelTrailingString = "";
            this.lossPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.lossPE.MaximumVal = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.lossPE.MinimumVal = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.lossPE.Name = "lossPE";
            this.lossPE.NeedRedraw = true;
            this.lossPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.lossPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.lossPE.ParamLabel = "Loss";
            this.lossPE.ParamLabelVal = "";
            this.lossPE.PreceedingString = "";
            this.lossPE.RadioGroupName = null;
            this.lossPE.RadioSelected = false;
            this.lossPE.Rollover = false;
            this.lossPE.ShowChecked = false;
            this.lossPE.ShowHasSubMenu = false;
            this.lossPE.ShowRadio = true;
            this.lossPE.Size = new System.Drawing.Size(198, 58);
            this.lossPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.lossPE.SubMenuName = null;
            this.lossPE.TableName = null;
            this.lossPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Numeric;
            this.lossPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.dB;
            this.lossPE.Text = "Loss";
            this.lossPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.lossPE.TrailingString = "";
            this.lossPE.NumericValueChanged += new System.EventHandler(this.lossPE_NumericValueChanged);
            // 
            // lossPESeparator
            // 
            this.lossPESeparator.Name = "lossPESeparator";
            this.lossPESeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // phaseOffsetPE
            // 
            this.phaseOffsetPE.ActiveItem = false;
            this.phaseOffsetPE.AutoSize = false;
            this.phaseOffsetPE.DecimalPlaces = 3;
            this.phaseOffsetPE.DecimalPlacesStr = "N3";
            this.phaseOffsetPE.DielectricVal = 1.000649D;
            this.phaseOffsetPE.DNumericVal = 0D;
            this.phaseOffsetPE.HasAssociatedTable = false;
            this.phaseOffsetPE.LabelTrailingString = "";
            this.phaseOffsetPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.phaseOffsetPE.MaximumVal = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.phaseOffsetPE.MinimumVal = new decimal(new int[] {
            360,
            0,
            0,
            -2147483648});
            this.phaseOffsetPE.Name = "phaseOffsetPE";
            this.phaseOffsetPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.phaseOffsetPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.phaseOffsetPE.ParamLabel = "Phase Offset";
            this.phaseOffsetPE.ParamLabelVal = "";
            this.phaseOffsetPE.PreceedingString = "";
            this.phaseOffsetPE.RadioGroupName = null;
            this.phaseOffsetPE.RadioSelected = false;
            this.phaseOffsetPE.Rollover = false;
            this.phaseOffsetPE.ShowChecked = false;
            this.phaseOffsetPE.ShowHasSubMenu = false;
            this.phaseOffsetPE.ShowRadio = true;
            this.phaseOffsetPE.Size = new System.Drawing.Size(198, 58);
            this.phaseOffsetPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.phaseOffsetPE.SubMenuName = null;
            this.phaseOffsetPE.TableName = null;
            this.phaseOffsetPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Numeric;
            this.phaseOffsetPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.degree;
            this.phaseOffsetPE.Text = "Phase Offset";
            this.phaseOffsetPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.phaseOffsetPE.TrailingString = "";
            this.phaseOffsetPE.NumericValueChanged += new System.EventHandler(this.phaseOffsetPE_NumericValueChanged);
            // 
            // phaseOffsetPESeparator
            // 
            this.phaseOffsetPESeparator.Name = "phaseOffsetPESeparator";
            this.phaseOffsetPESeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // lineTypeSelection
            // 
            this.lineTypeSelection.ActiveItem = false;
            this.lineTypeSelection.AutoSize = false;
            this.lineTypeSelection.HasAssociatedTable = false;
            this.lineTypeSelection.Name = "lineTypeSelection";
            this.lineTypeSelection.NeedRedraw = true;
            this.lineTypeSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.lineTypeSelection.ParamLabel = "Line Type";
            this.lineTypeSelection.RadioGroupName = null;
            this.lineTypeSelection.RadioSelected = false;
            this.lineTypeSelection.Rollover = false;
            this.lineTypeSelection.Selection = "Coaxial";
            this.lineTypeSelection.ShowChecked = false;
            this.lineTypeSelection.ShowHasSubMenu = true;
            this.lineTypeSelection.ShowRadio = true;
            this.lineTypeSelection.Size = new System.Drawing.Size(198, 58);
            this.lineTypeSelection.SubMenuName = null;
            this.lineTypeSelection.TableName = null;
            this.lineTypeSelection.Text = "Line Type";
            this.lineTypeSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.lineTypeSelection.Click += new System.EventHandler(this.lineTypeSelection_Click);
            // 
            // lineTypeSelectionSeparator
            // 
            this.lineTypeSelectionSeparator.Name = "lineTypeSelectionSeparator";
            this.lineTypeSelectionSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // systemRelatedGrpSeparator
            // 
            this.systemRelatedGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.systemRelatedGrpSeparator.Name = "systemRelatedGrpSeparator";
            this.systemRelatedGrpSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // portSelectionSub
            // 
            this.portSelectionSub.ActiveItem = false;
            this.portSelectionSub.AutoSize = false;
            this.portSelectionSub.HasAssociatedTable = false;
            this.portSelectionSub.Name = "portSelectionSub";
            this.portSelectionSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portSelectionSub.ParamLabel = "Select Port";
            this.portSelectionSub.RadioGroupName = null;
            this.portSelectionSub.RadioSelected = false;
            this.portSelectionSub.Rollover = false;
            this.portSelectionSub.Selection = "Port 1";
            this.portSelectionSub.ShowChecked = false;
            this.portSelectionSub.ShowHasSubMenu = false;
            this.portSelectionSub.ShowRadio = true;
            this.portSelectionSub.Size = new System.Drawing.Size(198, 58);
            this.portSelectionSub.SubMenuName = null;
            this.portSelectionSub.TableName = null;
            this.portSelectionSub.Text = "Select Port";
            this.portSelectionSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.portSelectionSub.Click += new System.EventHandler(this.portSelectionSub_Click);
            // 
            // ReferencePlaneMenuVectorStar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "ReferencePlaneMenuVectorStar";
            this.Name = "ReferencePlaneMenuVectorStar";
            this.Size = new System.Drawing.Size(200, 666);
            this.Title = "Reference Plane";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion


    }
}
