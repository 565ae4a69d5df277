namespace SolriFen.MenuComponents.Menus
{
    partial class TDBaseRangeSetupMenu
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
            this.startRangePE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.startPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.stopRangePE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.stopPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.centerRangePE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.centerPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.spanRangePE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.spanPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rangeGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.displayUnitTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.displayUnitTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rangeGroupSeparatorStart = new SolriFen.MenuComponents.GroupSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Gate Setup";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.displayUnitTO,
            this.displayUnitTOSeparator,
            this.rangeGroupSeparatorStart,
            this.startRangePE,
            this.startPESeparator,
            this.stopRangePE,
            this.stopPESeparator,
            this.centerRangePE,
            this.centerPESeparator,
            this.spanRangePE,
            this.spanPESeparator,
            this.rangeGroupSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 349);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 586);
            // 
            // startRangePE
            // 
            this.startRangePE.ActiveItem = false;
            this.startRangePE.AutoSize = false;
            this.startRangePE.DecimalPlaces = 4;
            this.startRangePE.DecimalPlacesStr = "N4";
            this.startRangePE.DNumericVal = 0D;
            this.startRangePE.HasAssociatedTable = false;
            this.startRangePE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.startRangePE.MinimumVal = new decimal(new int[] {
            80000000,
            0,
            0,
            -2147483648});
            this.startRangePE.Name = "startRangePE";
            this.startRangePE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.startRangePE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.startRangePE.ParamLabel = "Start";
            this.startRangePE.RadioGroupName = null;
            this.startRangePE.RadioSelected = false;
            this.startRangePE.ShowChecked = false;
            this.startRangePE.ShowHasSubMenu = false;
            this.startRangePE.Size = new System.Drawing.Size(198, 58);
            this.startRangePE.SubMenuName = null;
            this.startRangePE.TableName = null;
            this.startRangePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.startRangePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Length;
            this.startRangePE.Text = "Start";
            this.startRangePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.startRangePE.TrailingString = "";
            this.startRangePE.NumericValueChanged += new System.EventHandler(this.startRangePE_NumericValueChanged);
            // 
            // startPESeparator
            // 
            this.startPESeparator.Name = "startPESeparator";
            this.startPESeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // stopRangePE
            // 
            this.stopRangePE.ActiveItem = false;
            this.stopRangePE.AutoSize = false;
            this.stopRangePE.DecimalPlaces = 4;
            this.stopRangePE.DecimalPlacesStr = "N4";
            this.stopRangePE.DNumericVal = 0D;
            this.stopRangePE.HasAssociatedTable = false;
            this.stopRangePE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.stopRangePE.MinimumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            -2147483648});
            this.stopRangePE.Name = "stopRangePE";
            this.stopRangePE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.stopRangePE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.stopRangePE.ParamLabel = "Stop";
            this.stopRangePE.RadioGroupName = null;
            this.stopRangePE.RadioSelected = false;
            this.stopRangePE.ShowChecked = false;
            this.stopRangePE.ShowHasSubMenu = false;
            this.stopRangePE.Size = new System.Drawing.Size(198, 58);
            this.stopRangePE.SubMenuName = null;
            this.stopRangePE.TableName = null;
            this.stopRangePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.stopRangePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Length;
            this.stopRangePE.Text = "Stop";
            this.stopRangePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.stopRangePE.TrailingString = "";
            this.stopRangePE.NumericValueChanged += new System.EventHandler(this.stopRangePE_NumericValueChanged);
            // 
            // stopPESeparator
            // 
            this.stopPESeparator.Name = "stopPESeparator";
            this.stopPESeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // centerRangePE
            // 
            this.centerRangePE.ActiveItem = false;
            this.centerRangePE.AutoSize = false;
            this.centerRangePE.DecimalPlaces = 4;
            this.centerRangePE.DecimalPlacesStr = "N4";
            this.centerRangePE.DNumericVal = 0D;
            this.centerRangePE.HasAssociatedTable = false;
            this.centerRangePE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.centerRangePE.MinimumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            -2147483648});
            this.centerRangePE.Name = "centerRangePE";
            this.centerRangePE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.centerRangePE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.centerRangePE.ParamLabel = "Center";
            this.centerRangePE.RadioGroupName = null;
            this.centerRangePE.RadioSelected = false;
            this.centerRangePE.ShowChecked = false;
            this.centerRangePE.ShowHasSubMenu = false;
            this.centerRangePE.Size = new System.Drawing.Size(198, 58);
            this.centerRangePE.SubMenuName = null;
            this.centerRangePE.TableName = null;
            this.centerRangePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.centerRangePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Length;
            this.centerRangePE.Text = "Center";
            this.centerRangePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.centerRangePE.TrailingString = "";
            this.centerRangePE.NumericValueChanged += new System.EventHandler(this.centerRangePE_NumericValueChanged);
            // 
            // centerPESeparator
            // 
            this.centerPESeparator.Name = "centerPESeparator";
            this.centerPESeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // spanRangePE
            // 
            this.spanRangePE.ActiveItem = false;
            this.spanRangePE.AutoSize = false;
            this.spanRangePE.DecimalPlaces = 4;
            this.spanRangePE.DecimalPlacesStr = "N4";
            this.spanRangePE.DNumericVal = 0D;
            this.spanRangePE.HasAssociatedTable = false;
            this.spanRangePE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.spanRangePE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.spanRangePE.Name = "spanRangePE";
            this.spanRangePE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spanRangePE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.spanRangePE.ParamLabel = "Span";
            this.spanRangePE.RadioGroupName = null;
            this.spanRangePE.RadioSelected = false;
            this.spanRangePE.ShowChecked = false;
            this.spanRangePE.ShowHasSubMenu = false;
            this.spanRangePE.Size = new System.Drawing.Size(198, 58);
            this.spanRangePE.SubMenuName = null;
            this.spanRangePE.TableName = null;
            this.spanRangePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.spanRangePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Length;
            this.spanRangePE.Text = "Span";
            this.spanRangePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.spanRangePE.TrailingString = "";
            this.spanRangePE.NumericValueChanged += new System.EventHandler(this.spanRangePE_NumericValueChanged);
            // 
            // spanPESeparator
            // 
            this.spanPESeparator.Name = "spanPESeparator";
            this.spanPESeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // rangeGroupSeparator
            // 
            this.rangeGroupSeparator.LineColor = System.Drawing.Color.MediumPurple;
            this.rangeGroupSeparator.Name = "rangeGroupSeparator";
            this.rangeGroupSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // displayUnitTO
            // 
            this.displayUnitTO.ActiveItem = false;
            this.displayUnitTO.AutoSize = false;
            this.displayUnitTO.HasAssociatedTable = false;
            this.displayUnitTO.Name = "displayUnitTO";
            this.displayUnitTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.displayUnitTO.ParamLabel = "Display Unit";
            this.displayUnitTO.RadioGroupName = null;
            this.displayUnitTO.RadioSelected = false;
            this.displayUnitTO.ShowChecked = false;
            this.displayUnitTO.ShowHasSubMenu = false;
            this.displayUnitTO.Size = new System.Drawing.Size(198, 58);
            this.displayUnitTO.SubMenuName = null;
            this.displayUnitTO.TableName = null;
            this.displayUnitTO.Text = "Display Unit";
            this.displayUnitTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.displayUnitTO.ToggleSel1 = "Time";
            this.displayUnitTO.ToggleSel2 = "Distance";
            this.displayUnitTO.ToggleType = GUIEnum.ToggleType.DistanceTime;
            this.displayUnitTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.displayUnitTO.Click += new System.EventHandler(this.displayUnitTO_Click);
            // 
            // displayUnitTOSeparator
            // 
            this.displayUnitTOSeparator.Name = "displayUnitTOSeparator";
            this.displayUnitTOSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // rangeGroupSeparatorStart
            // 
            this.rangeGroupSeparatorStart.LineColor = System.Drawing.Color.MediumPurple;
            this.rangeGroupSeparatorStart.Name = "rangeGroupSeparatorStart";
            this.rangeGroupSeparatorStart.Size = new System.Drawing.Size(196, 6);
            // 
            // TDBaseRangeSetupMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "TDBaseRangeSetupMenu";
            this.Name = "TDBaseRangeSetupMenu";
            this.Size = new System.Drawing.Size(200, 662);
            this.Title = "Gate Setup";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        protected System.Windows.Forms.ToolStripSeparator startPESeparator;
        protected SolriFen.MenuComponents.NumericRMenuItem stopRangePE;
        protected System.Windows.Forms.ToolStripSeparator stopPESeparator;
        protected System.Windows.Forms.ToolStripSeparator centerPESeparator;
        protected System.Windows.Forms.ToolStripSeparator spanPESeparator;
        protected GroupSeparator rangeGroupSeparator;
        protected ToggleRMenuItem displayUnitTO;
        protected System.Windows.Forms.ToolStripSeparator displayUnitTOSeparator;
        protected GroupSeparator rangeGroupSeparatorStart;
        protected NumericRMenuItem startRangePE;
        protected NumericRMenuItem centerRangePE;
        protected NumericRMenuItem spanRangePE;
    }
}
