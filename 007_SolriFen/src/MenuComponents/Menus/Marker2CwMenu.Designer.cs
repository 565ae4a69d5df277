namespace SolriFen.MenuComponents.Menus
{
    partial class Marker2CwMenu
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
            this.mrkr5PESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mrkr6PESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mrkr7PESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mrkr8PESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mrkr9PESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mrkr10PESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mrkr11PESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mrkr12PESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.allMrkrOffFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.allMrkrOffFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.allMrkrOnFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.allMrkrOnFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mrkr5PE = new SolriFen.MenuComponents.MarkerRMenuItem();
            this.mrkr6PE = new SolriFen.MenuComponents.MarkerRMenuItem();
            this.mrkr7PE = new SolriFen.MenuComponents.MarkerRMenuItem();
            this.mrkr8PE = new SolriFen.MenuComponents.MarkerRMenuItem();
            this.mrkr9PE = new SolriFen.MenuComponents.MarkerRMenuItem();
            this.mrkr10PE = new SolriFen.MenuComponents.MarkerRMenuItem();
            this.mrkr11PE = new SolriFen.MenuComponents.MarkerRMenuItem();
            this.mrkr12PE = new SolriFen.MenuComponents.MarkerRMenuItem();
            this.refMrkr5PE = new SolriFen.MenuComponents.MarkerRMenuItem();
            this.refMrkr6PE = new SolriFen.MenuComponents.MarkerRMenuItem();
            this.refMrkr7PE = new SolriFen.MenuComponents.MarkerRMenuItem();
            this.refMrkr8PE = new SolriFen.MenuComponents.MarkerRMenuItem();
            this.refMrkr9PE = new SolriFen.MenuComponents.MarkerRMenuItem();
            this.refMrkr10PE = new SolriFen.MenuComponents.MarkerRMenuItem();
            this.refMrkr11PE = new SolriFen.MenuComponents.MarkerRMenuItem();
            this.refMrkr12PE = new SolriFen.MenuComponents.MarkerRMenuItem();
            this.mrkrSelectionStartGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Markers [CW-2]";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.allMrkrOffFunc,
            this.allMrkrOffFuncSeparator,
            this.allMrkrOnFunc,
            this.allMrkrOnFuncSeparator,
            this.mrkrSelectionStartGrpSeparator,
            this.mrkr5PE,
            this.refMrkr5PE,
            this.mrkr5PESeparator,
            this.mrkr6PE,
            this.refMrkr6PE,
            this.mrkr6PESeparator,
            this.mrkr7PE,
            this.refMrkr7PE,
            this.mrkr7PESeparator,
            this.mrkr8PE,
            this.refMrkr8PE,
            this.mrkr8PESeparator,
            this.mrkr9PE,
            this.refMrkr9PE,
            this.mrkr9PESeparator,
            this.mrkr10PE,
            this.refMrkr10PE,
            this.mrkr10PESeparator,
            this.mrkr11PE,
            this.refMrkr11PE,
            this.mrkr11PESeparator,
            this.mrkr12PE,
            this.refMrkr12PE,
            this.mrkr12PESeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 1166);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 574);
            // 
            // mrkr5PESeparator
            // 
            this.mrkr5PESeparator.Name = "mrkr5PESeparator";
            this.mrkr5PESeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // mrkr6PESeparator
            // 
            this.mrkr6PESeparator.Name = "mrkr6PESeparator";
            this.mrkr6PESeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // mrkr7PESeparator
            // 
            this.mrkr7PESeparator.Name = "mrkr7PESeparator";
            this.mrkr7PESeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // mrkr8PESeparator
            // 
            this.mrkr8PESeparator.Name = "mrkr8PESeparator";
            this.mrkr8PESeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // mrkr9PESeparator
            // 
            this.mrkr9PESeparator.Name = "mrkr9PESeparator";
            this.mrkr9PESeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // mrkr10PESeparator
            // 
            this.mrkr10PESeparator.Name = "mrkr10PESeparator";
            this.mrkr10PESeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // mrkr11PESeparator
            // 
            this.mrkr11PESeparator.Name = "mrkr11PESeparator";
            this.mrkr11PESeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // mrkr12PESeparator
            // 
            this.mrkr12PESeparator.Name = "mrkr12PESeparator";
            this.mrkr12PESeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // allMrkrOffFunc
            // 
            this.allMrkrOffFunc.ActiveItem = false;
            this.allMrkrOffFunc.AutoSize = false;
            this.allMrkrOffFunc.HasAssociatedTable = false;
            this.allMrkrOffFunc.Name = "allMrkrOffFunc";
            this.allMrkrOffFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.allMrkrOffFunc.ParamLabel = "All Markers Off";
            this.allMrkrOffFunc.RadioGroupName = null;
            this.allMrkrOffFunc.RadioSelected = false;
            this.allMrkrOffFunc.Rollover = false;
            this.allMrkrOffFunc.ShowChecked = false;
            this.allMrkrOffFunc.ShowHasSubMenu = false;
            this.allMrkrOffFunc.Size = new System.Drawing.Size(198, 58);
            this.allMrkrOffFunc.SubMenuName = null;
            this.allMrkrOffFunc.TableName = null;
            this.allMrkrOffFunc.Text = "All Markers Off";
            this.allMrkrOffFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.allMrkrOffFunc.Click += new System.EventHandler(this.allMrkrOffFunc_Click);
            // 
            // allMrkrOffFuncSeparator
            // 
            this.allMrkrOffFuncSeparator.Name = "allMrkrOffFuncSeparator";
            this.allMrkrOffFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // allMrkrOnFunc
            // 
            this.allMrkrOnFunc.ActiveItem = false;
            this.allMrkrOnFunc.AutoSize = false;
            this.allMrkrOnFunc.HasAssociatedTable = false;
            this.allMrkrOnFunc.Name = "allMrkrOnFunc";
            this.allMrkrOnFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.allMrkrOnFunc.ParamLabel = "All Markers On";
            this.allMrkrOnFunc.RadioGroupName = null;
            this.allMrkrOnFunc.RadioSelected = false;
            this.allMrkrOnFunc.Rollover = false;
            this.allMrkrOnFunc.ShowChecked = false;
            this.allMrkrOnFunc.ShowHasSubMenu = false;
            this.allMrkrOnFunc.Size = new System.Drawing.Size(198, 58);
            this.allMrkrOnFunc.SubMenuName = null;
            this.allMrkrOnFunc.TableName = null;
            this.allMrkrOnFunc.Text = "All Markers On";
            this.allMrkrOnFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.allMrkrOnFunc.Click += new System.EventHandler(this.allMrkrOnFunc_Click);
            // 
            // allMrkrOnFuncSeparator
            // 
            this.allMrkrOnFuncSeparator.Name = "allMrkrOnFuncSeparator";
            this.allMrkrOnFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // mrkr5PE
            // 
            this.mrkr5PE.ActiveItem = false;
            this.mrkr5PE.AutoSize = false;
            this.mrkr5PE.DecimalPlaces = 2;
            this.mrkr5PE.DecimalPlacesStr = "N2";
            this.mrkr5PE.DielectricVal = 1.000649D;
            this.mrkr5PE.DNumericVal = 0D;
            this.mrkr5PE.ForeColor = System.Drawing.Color.Black;
            this.mrkr5PE.HasAssociatedTable = false;
            this.mrkr5PE.IsActive = false;
            this.mrkr5PE.IsOn = false;
            this.mrkr5PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.mrkr5PE.MaximumVal = new decimal(new int[] {
            25000,
            0,
            0,
            0});
            this.mrkr5PE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkr5PE.Name = "mrkr5PE";
            this.mrkr5PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkr5PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr5PE.ParamLabel = "Mkr 5 [OFF]";
            this.mrkr5PE.ParamLabelVal = "Mkr 5 [OFF]";
            this.mrkr5PE.Position = 0D;
            this.mrkr5PE.PreceedingString = "Point ";
            this.mrkr5PE.RadioGroupName = null;
            this.mrkr5PE.RadioSelected = false;
            this.mrkr5PE.Rollover = false;
            this.mrkr5PE.ShowChecked = false;
            this.mrkr5PE.ShowHasSubMenu = false;
            this.mrkr5PE.Size = new System.Drawing.Size(198, 58);
            this.mrkr5PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mrkr5PE.SubMenuName = null;
            this.mrkr5PE.TableName = null;
            this.mrkr5PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.mrkr5PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.GHZ_ENTRY;
            this.mrkr5PE.Text = "Mkr 5 [OFF]";
            this.mrkr5PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mrkr5PE.TrailingString = "";
            this.mrkr5PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // mrkr6PE
            // 
            this.mrkr6PE.ActiveItem = false;
            this.mrkr6PE.AutoSize = false;
            this.mrkr6PE.DecimalPlaces = 2;
            this.mrkr6PE.DecimalPlacesStr = "N2";
            this.mrkr6PE.DielectricVal = 1.000649D;
            this.mrkr6PE.DNumericVal = 0D;
            this.mrkr6PE.ForeColor = System.Drawing.Color.Black;
            this.mrkr6PE.HasAssociatedTable = false;
            this.mrkr6PE.IsActive = false;
            this.mrkr6PE.IsOn = false;
            this.mrkr6PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.mrkr6PE.MaximumVal = new decimal(new int[] {
            25000,
            0,
            0,
            0});
            this.mrkr6PE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkr6PE.Name = "mrkr6PE";
            this.mrkr6PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkr6PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr6PE.ParamLabel = "Mkr 6 [OFF]";
            this.mrkr6PE.ParamLabelVal = "Mkr 6 [OFF]";
            this.mrkr6PE.Position = 0D;
            this.mrkr6PE.PreceedingString = "Point ";
            this.mrkr6PE.RadioGroupName = null;
            this.mrkr6PE.RadioSelected = false;
            this.mrkr6PE.Rollover = false;
            this.mrkr6PE.ShowChecked = false;
            this.mrkr6PE.ShowHasSubMenu = false;
            this.mrkr6PE.Size = new System.Drawing.Size(198, 58);
            this.mrkr6PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mrkr6PE.SubMenuName = null;
            this.mrkr6PE.TableName = null;
            this.mrkr6PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.mrkr6PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.GHZ_ENTRY;
            this.mrkr6PE.Text = "Mkr 6 [OFF]";
            this.mrkr6PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mrkr6PE.TrailingString = "";
            this.mrkr6PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // mrkr7PE
            // 
            this.mrkr7PE.ActiveItem = false;
            this.mrkr7PE.AutoSize = false;
            this.mrkr7PE.DecimalPlaces = 2;
            this.mrkr7PE.DecimalPlacesStr = "N2";
            this.mrkr7PE.DielectricVal = 1.000649D;
            this.mrkr7PE.DNumericVal = 0D;
            this.mrkr7PE.ForeColor = System.Drawing.Color.Black;
            this.mrkr7PE.HasAssociatedTable = false;
            this.mrkr7PE.IsActive = false;
            this.mrkr7PE.IsOn = false;
            this.mrkr7PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.mrkr7PE.MaximumVal = new decimal(new int[] {
            25000,
            0,
            0,
            0});
            this.mrkr7PE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkr7PE.Name = "mrkr7PE";
            this.mrkr7PE.NeedRedraw = true;
            this.mrkr7PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkr7PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr7PE.ParamLabel = "Mkr 7 [OFF]";
            this.mrkr7PE.ParamLabelVal = "Mkr 7 [OFF]";
            this.mrkr7PE.Position = 0D;
            this.mrkr7PE.PreceedingString = "Point ";
            this.mrkr7PE.RadioGroupName = null;
            this.mrkr7PE.RadioSelected = false;
            this.mrkr7PE.Rollover = false;
            this.mrkr7PE.ShowChecked = false;
            this.mrkr7PE.ShowHasSubMenu = false;
            this.mrkr7PE.Size = new System.Drawing.Size(198, 58);
            this.mrkr7PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mrkr7PE.SubMenuName = null;
            this.mrkr7PE.TableName = null;
            this.mrkr7PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.mrkr7PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.GHZ_ENTRY;
            this.mrkr7PE.Text = "Mkr 7 [OFF]";
            this.mrkr7PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mrkr7PE.TrailingString = "";
            this.mrkr7PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // mrkr8PE
            // 
            this.mrkr8PE.ActiveItem = false;
            this.mrkr8PE.AutoSize = false;
            this.mrkr8PE.DecimalPlaces = 2;
            this.mrkr8PE.DecimalPlacesStr = "N2";
            this.mrkr8PE.DielectricVal = 1.000649D;
            this.mrkr8PE.DNumericVal = 0D;
            this.mrkr8PE.ForeColor = System.Drawing.Color.Black;
            this.mrkr8PE.HasAssociatedTable = false;
            this.mrkr8PE.IsActive = false;
            this.mrkr8PE.IsOn = false;
            this.mrkr8PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.mrkr8PE.MaximumVal = new decimal(new int[] {
            25000,
            0,
            0,
            0});
            this.mrkr8PE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkr8PE.Name = "mrkr8PE";
            this.mrkr8PE.NeedRedraw = true;
            this.mrkr8PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkr8PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr8PE.ParamLabel = "Mkr 8 [OFF]";
            this.mrkr8PE.ParamLabelVal = "Mkr 8 [OFF]";
            this.mrkr8PE.Position = 0D;
            this.mrkr8PE.PreceedingString = "Point ";
            this.mrkr8PE.RadioGroupName = null;
            this.mrkr8PE.RadioSelected = false;
            this.mrkr8PE.Rollover = false;
            this.mrkr8PE.ShowChecked = false;
            this.mrkr8PE.ShowHasSubMenu = false;
            this.mrkr8PE.Size = new System.Drawing.Size(198, 58);
            this.mrkr8PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mrkr8PE.SubMenuName = null;
            this.mrkr8PE.TableName = null;
            this.mrkr8PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.mrkr8PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.GHZ_ENTRY;
            this.mrkr8PE.Text = "Mkr 8 [OFF]";
            this.mrkr8PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mrkr8PE.TrailingString = "";
            this.mrkr8PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // mrkr9PE
            // 
            this.mrkr9PE.ActiveItem = false;
            this.mrkr9PE.AutoSize = false;
            this.mrkr9PE.DecimalPlaces = 2;
            this.mrkr9PE.DecimalPlacesStr = "N2";
            this.mrkr9PE.DielectricVal = 1.000649D;
            this.mrkr9PE.DNumericVal = 0D;
            this.mrkr9PE.ForeColor = System.Drawing.Color.Black;
            this.mrkr9PE.HasAssociatedTable = false;
            this.mrkr9PE.IsActive = false;
            this.mrkr9PE.IsOn = false;
            this.mrkr9PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.mrkr9PE.MaximumVal = new decimal(new int[] {
            25000,
            0,
            0,
            0});
            this.mrkr9PE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkr9PE.Name = "mrkr9PE";
            this.mrkr9PE.NeedRedraw = true;
            this.mrkr9PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkr9PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr9PE.ParamLabel = "Mkr 9 [OFF]";
            this.mrkr9PE.ParamLabelVal = "Mkr 9 [OFF]";
            this.mrkr9PE.Position = 0D;
            this.mrkr9PE.PreceedingString = "Point ";
            this.mrkr9PE.RadioGroupName = null;
            this.mrkr9PE.RadioSelected = false;
            this.mrkr9PE.Rollover = false;
            this.mrkr9PE.ShowChecked = false;
            this.mrkr9PE.ShowHasSubMenu = false;
            this.mrkr9PE.Size = new System.Drawing.Size(198, 58);
            this.mrkr9PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mrkr9PE.SubMenuName = null;
            this.mrkr9PE.TableName = null;
            this.mrkr9PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.mrkr9PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.GHZ_ENTRY;
            this.mrkr9PE.Text = "Mkr 9 [OFF]";
            this.mrkr9PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mrkr9PE.TrailingString = "";
            this.mrkr9PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // mrkr10PE
            // 
            this.mrkr10PE.ActiveItem = false;
            this.mrkr10PE.AutoSize = false;
            this.mrkr10PE.DecimalPlaces = 2;
            this.mrkr10PE.DecimalPlacesStr = "N2";
            this.mrkr10PE.DielectricVal = 1.000649D;
            this.mrkr10PE.DNumericVal = 0D;
            this.mrkr10PE.ForeColor = System.Drawing.Color.Black;
            this.mrkr10PE.HasAssociatedTable = false;
            this.mrkr10PE.IsActive = false;
            this.mrkr10PE.IsOn = false;
            this.mrkr10PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.mrkr10PE.MaximumVal = new decimal(new int[] {
            25000,
            0,
            0,
            0});
            this.mrkr10PE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkr10PE.Name = "mrkr10PE";
            this.mrkr10PE.NeedRedraw = true;
            this.mrkr10PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkr10PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr10PE.ParamLabel = "Mkr 10 [OFF]";
            this.mrkr10PE.ParamLabelVal = "Mkr 10 [OFF]";
            this.mrkr10PE.Position = 0D;
            this.mrkr10PE.PreceedingString = "Point ";
            this.mrkr10PE.RadioGroupName = null;
            this.mrkr10PE.RadioSelected = false;
            this.mrkr10PE.Rollover = false;
            this.mrkr10PE.ShowChecked = false;
            this.mrkr10PE.ShowHasSubMenu = false;
            this.mrkr10PE.Size = new System.Drawing.Size(198, 58);
            this.mrkr10PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mrkr10PE.SubMenuName = null;
            this.mrkr10PE.TableName = null;
            this.mrkr10PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.mrkr10PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.GHZ_ENTRY;
            this.mrkr10PE.Text = "Mkr 10 [OFF]";
            this.mrkr10PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mrkr10PE.TrailingString = "";
            this.mrkr10PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // mrkr11PE
            // 
            this.mrkr11PE.ActiveItem = false;
            this.mrkr11PE.AutoSize = false;
            this.mrkr11PE.DecimalPlaces = 2;
            this.mrkr11PE.DecimalPlacesStr = "N2";
            this.mrkr11PE.DielectricVal = 1.000649D;
            this.mrkr11PE.DNumericVal = 0D;
            this.mrkr11PE.ForeColor = System.Drawing.Color.Black;
            this.mrkr11PE.HasAssociatedTable = false;
            this.mrkr11PE.IsActive = false;
            this.mrkr11PE.IsOn = false;
            this.mrkr11PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.mrkr11PE.MaximumVal = new decimal(new int[] {
            25000,
            0,
            0,
            0});
            this.mrkr11PE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkr11PE.Name = "mrkr11PE";
            this.mrkr11PE.NeedRedraw = true;
            this.mrkr11PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkr11PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr11PE.ParamLabel = "Mkr 11 [OFF]";
            this.mrkr11PE.ParamLabelVal = "Mkr 11 [OFF]";
            this.mrkr11PE.Position = 0D;
            this.mrkr11PE.PreceedingString = "Point ";
            this.mrkr11PE.RadioGroupName = null;
            this.mrkr11PE.RadioSelected = false;
            this.mrkr11PE.Rollover = false;
            this.mrkr11PE.ShowChecked = false;
            this.mrkr11PE.ShowHasSubMenu = false;
            this.mrkr11PE.Size = new System.Drawing.Size(198, 58);
            this.mrkr11PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mrkr11PE.SubMenuName = null;
            this.mrkr11PE.TableName = null;
            this.mrkr11PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.mrkr11PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.GHZ_ENTRY;
            this.mrkr11PE.Text = "Mkr 11 [OFF]";
            this.mrkr11PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mrkr11PE.TrailingString = "";
            this.mrkr11PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // mrkr12PE
            // 
            this.mrkr12PE.ActiveItem = false;
            this.mrkr12PE.AutoSize = false;
            this.mrkr12PE.DecimalPlaces = 2;
            this.mrkr12PE.DecimalPlacesStr = "N2";
            this.mrkr12PE.DielectricVal = 1.000649D;
            this.mrkr12PE.DNumericVal = 0D;
            this.mrkr12PE.ForeColor = System.Drawing.Color.Black;
            this.mrkr12PE.HasAssociatedTable = false;
            this.mrkr12PE.IsActive = false;
            this.mrkr12PE.IsOn = false;
            this.mrkr12PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.mrkr12PE.MaximumVal = new decimal(new int[] {
            25000,
            0,
            0,
            0});
            this.mrkr12PE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkr12PE.Name = "mrkr12PE";
            this.mrkr12PE.NeedRedraw = true;
            this.mrkr12PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mrkr12PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mrkr12PE.ParamLabel = "Mkr 12 [OFF]";
            this.mrkr12PE.ParamLabelVal = "Mkr 12 [OFF]";
            this.mrkr12PE.Position = 0D;
            this.mrkr12PE.PreceedingString = "Point ";
            this.mrkr12PE.RadioGroupName = null;
            this.mrkr12PE.RadioSelected = false;
            this.mrkr12PE.Rollover = false;
            this.mrkr12PE.ShowChecked = false;
            this.mrkr12PE.ShowHasSubMenu = false;
            this.mrkr12PE.Size = new System.Drawing.Size(198, 58);
            this.mrkr12PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mrkr12PE.SubMenuName = null;
            this.mrkr12PE.TableName = null;
            this.mrkr12PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.mrkr12PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.GHZ_ENTRY;
            this.mrkr12PE.Text = "Mrkr 12 [OFF]";
            this.mrkr12PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mrkr12PE.TrailingString = "";
            this.mrkr12PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // refMrkr5PE
            // 
            this.refMrkr5PE.ActiveItem = false;
            this.refMrkr5PE.AutoSize = false;
            this.refMrkr5PE.DecimalPlaces = 2;
            this.refMrkr5PE.DecimalPlacesStr = "N2";
            this.refMrkr5PE.DielectricVal = 1.000649D;
            this.refMrkr5PE.DNumericVal = 0D;
            this.refMrkr5PE.ForeColor = System.Drawing.Color.Black;
            this.refMrkr5PE.HasAssociatedTable = false;
            this.refMrkr5PE.IsActive = false;
            this.refMrkr5PE.IsOn = false;
            this.refMrkr5PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.refMrkr5PE.MaximumVal = new decimal(new int[] {
            25000,
            0,
            0,
            0});
            this.refMrkr5PE.MinimumVal = new decimal(new int[] {
            25000,
            0,
            0,
            -2147483648});
            this.refMrkr5PE.Name = "refMrkr5PE";
            this.refMrkr5PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.refMrkr5PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refMrkr5PE.ParamLabel = "Mkr5-Ref [OFF]";
            this.refMrkr5PE.ParamLabelVal = "Mkr5-Ref [OFF]";
            this.refMrkr5PE.Position = 0D;
            this.refMrkr5PE.PreceedingString = "Point ";
            this.refMrkr5PE.RadioGroupName = null;
            this.refMrkr5PE.RadioSelected = false;
            this.refMrkr5PE.Rollover = false;
            this.refMrkr5PE.ShowChecked = false;
            this.refMrkr5PE.ShowHasSubMenu = false;
            this.refMrkr5PE.Size = new System.Drawing.Size(198, 58);
            this.refMrkr5PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.refMrkr5PE.SubMenuName = null;
            this.refMrkr5PE.TableName = null;
            this.refMrkr5PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.refMrkr5PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.GHZ_ENTRY;
            this.refMrkr5PE.Text = "Mkr5-Ref [OFF]";
            this.refMrkr5PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.refMrkr5PE.TrailingString = "";
            this.refMrkr5PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // refMrkr6PE
            // 
            this.refMrkr6PE.ActiveItem = false;
            this.refMrkr6PE.AutoSize = false;
            this.refMrkr6PE.DecimalPlaces = 2;
            this.refMrkr6PE.DecimalPlacesStr = "N2";
            this.refMrkr6PE.DielectricVal = 1.000649D;
            this.refMrkr6PE.DNumericVal = 0D;
            this.refMrkr6PE.ForeColor = System.Drawing.Color.Black;
            this.refMrkr6PE.HasAssociatedTable = false;
            this.refMrkr6PE.IsActive = false;
            this.refMrkr6PE.IsOn = false;
            this.refMrkr6PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.refMrkr6PE.MaximumVal = new decimal(new int[] {
            25000,
            0,
            0,
            0});
            this.refMrkr6PE.MinimumVal = new decimal(new int[] {
            25000,
            0,
            0,
            -2147483648});
            this.refMrkr6PE.Name = "refMrkr6PE";
            this.refMrkr6PE.NeedRedraw = true;
            this.refMrkr6PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.refMrkr6PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refMrkr6PE.ParamLabel = "Mkr6-Ref [OFF]";
            this.refMrkr6PE.ParamLabelVal = "Mkr6-Ref [OFF]";
            this.refMrkr6PE.Position = 0D;
            this.refMrkr6PE.PreceedingString = "Point ";
            this.refMrkr6PE.RadioGroupName = null;
            this.refMrkr6PE.RadioSelected = false;
            this.refMrkr6PE.Rollover = false;
            this.refMrkr6PE.ShowChecked = false;
            this.refMrkr6PE.ShowHasSubMenu = false;
            this.refMrkr6PE.Size = new System.Drawing.Size(198, 58);
            this.refMrkr6PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.refMrkr6PE.SubMenuName = null;
            this.refMrkr6PE.TableName = null;
            this.refMrkr6PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.refMrkr6PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.GHZ_ENTRY;
            this.refMrkr6PE.Text = "Mkr6-Ref [OFF]";
            this.refMrkr6PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.refMrkr6PE.TrailingString = "";
            this.refMrkr6PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // refMrkr7PE
            // 
            this.refMrkr7PE.ActiveItem = false;
            this.refMrkr7PE.AutoSize = false;
            this.refMrkr7PE.DecimalPlaces = 2;
            this.refMrkr7PE.DecimalPlacesStr = "N2";
            this.refMrkr7PE.DielectricVal = 1.000649D;
            this.refMrkr7PE.DNumericVal = 0D;
            this.refMrkr7PE.ForeColor = System.Drawing.Color.Black;
            this.refMrkr7PE.HasAssociatedTable = false;
            this.refMrkr7PE.IsActive = false;
            this.refMrkr7PE.IsOn = false;
            this.refMrkr7PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.refMrkr7PE.MaximumVal = new decimal(new int[] {
            25000,
            0,
            0,
            0});
            this.refMrkr7PE.MinimumVal = new decimal(new int[] {
            25000,
            0,
            0,
            -2147483648});
            this.refMrkr7PE.Name = "refMrkr7PE";
            this.refMrkr7PE.NeedRedraw = true;
            this.refMrkr7PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.refMrkr7PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refMrkr7PE.ParamLabel = "Mkr7-Ref [OFF]";
            this.refMrkr7PE.ParamLabelVal = "Mkr7-Ref [OFF]";
            this.refMrkr7PE.Position = 0D;
            this.refMrkr7PE.PreceedingString = "Point ";
            this.refMrkr7PE.RadioGroupName = null;
            this.refMrkr7PE.RadioSelected = false;
            this.refMrkr7PE.Rollover = false;
            this.refMrkr7PE.ShowChecked = false;
            this.refMrkr7PE.ShowHasSubMenu = false;
            this.refMrkr7PE.Size = new System.Drawing.Size(198, 58);
            this.refMrkr7PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.refMrkr7PE.SubMenuName = null;
            this.refMrkr7PE.TableName = null;
            this.refMrkr7PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.refMrkr7PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.GHZ_ENTRY;
            this.refMrkr7PE.Text = "Mkr7-Ref [OFF]";
            this.refMrkr7PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.refMrkr7PE.TrailingString = "";
            this.refMrkr7PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // refMrkr8PE
            // 
            this.refMrkr8PE.ActiveItem = false;
            this.refMrkr8PE.AutoSize = false;
            this.refMrkr8PE.DecimalPlaces = 2;
            this.refMrkr8PE.DecimalPlacesStr = "N2";
            this.refMrkr8PE.DielectricVal = 1.000649D;
            this.refMrkr8PE.DNumericVal = 0D;
            this.refMrkr8PE.ForeColor = System.Drawing.Color.Black;
            this.refMrkr8PE.HasAssociatedTable = false;
            this.refMrkr8PE.IsActive = false;
            this.refMrkr8PE.IsOn = false;
            this.refMrkr8PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.refMrkr8PE.MaximumVal = new decimal(new int[] {
            25000,
            0,
            0,
            0});
            this.refMrkr8PE.MinimumVal = new decimal(new int[] {
            25000,
            0,
            0,
            -2147483648});
            this.refMrkr8PE.Name = "refMrkr8PE";
            this.refMrkr8PE.NeedRedraw = true;
            this.refMrkr8PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.refMrkr8PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refMrkr8PE.ParamLabel = "Mkr8-Ref [OFF]";
            this.refMrkr8PE.ParamLabelVal = "Mkr8-Ref [OFF]";
            this.refMrkr8PE.Position = 0D;
            this.refMrkr8PE.PreceedingString = "Point ";
            this.refMrkr8PE.RadioGroupName = null;
            this.refMrkr8PE.RadioSelected = false;
            this.refMrkr8PE.Rollover = false;
            this.refMrkr8PE.ShowChecked = false;
            this.refMrkr8PE.ShowHasSubMenu = false;
            this.refMrkr8PE.Size = new System.Drawing.Size(198, 58);
            this.refMrkr8PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.refMrkr8PE.SubMenuName = null;
            this.refMrkr8PE.TableName = null;
            this.refMrkr8PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.refMrkr8PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.GHZ_ENTRY;
            this.refMrkr8PE.Text = "Mkr8-Ref [OFF]";
            this.refMrkr8PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.refMrkr8PE.TrailingString = "";
            this.refMrkr8PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // refMrkr9PE
            // 
            this.refMrkr9PE.ActiveItem = false;
            this.refMrkr9PE.AutoSize = false;
            this.refMrkr9PE.DecimalPlaces = 2;
            this.refMrkr9PE.DecimalPlacesStr = "N2";
            this.refMrkr9PE.DielectricVal = 1.000649D;
            this.refMrkr9PE.DNumericVal = 0D;
            this.refMrkr9PE.ForeColor = System.Drawing.Color.Black;
            this.refMrkr9PE.HasAssociatedTable = false;
            this.refMrkr9PE.IsActive = false;
            this.refMrkr9PE.IsOn = false;
            this.refMrkr9PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.refMrkr9PE.MaximumVal = new decimal(new int[] {
            25000,
            0,
            0,
            0});
            this.refMrkr9PE.MinimumVal = new decimal(new int[] {
            25000,
            0,
            0,
            -2147483648});
            this.refMrkr9PE.Name = "refMrkr9PE";
            this.refMrkr9PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.refMrkr9PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refMrkr9PE.ParamLabel = "Mkr9-Ref [OFF]";
            this.refMrkr9PE.ParamLabelVal = "Mkr9-Ref [OFF]";
            this.refMrkr9PE.Position = 0D;
            this.refMrkr9PE.PreceedingString = "Point ";
            this.refMrkr9PE.RadioGroupName = null;
            this.refMrkr9PE.RadioSelected = false;
            this.refMrkr9PE.Rollover = false;
            this.refMrkr9PE.ShowChecked = false;
            this.refMrkr9PE.ShowHasSubMenu = false;
            this.refMrkr9PE.Size = new System.Drawing.Size(198, 58);
            this.refMrkr9PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.refMrkr9PE.SubMenuName = null;
            this.refMrkr9PE.TableName = null;
            this.refMrkr9PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.refMrkr9PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.GHZ_ENTRY;
            this.refMrkr9PE.Text = "markerRMenuItem1";
            this.refMrkr9PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.refMrkr9PE.TrailingString = "";
            this.refMrkr9PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // refMrkr10PE
            // 
            this.refMrkr10PE.ActiveItem = false;
            this.refMrkr10PE.AutoSize = false;
            this.refMrkr10PE.DecimalPlaces = 2;
            this.refMrkr10PE.DecimalPlacesStr = "N2";
            this.refMrkr10PE.DielectricVal = 1.000649D;
            this.refMrkr10PE.DNumericVal = 0D;
            this.refMrkr10PE.ForeColor = System.Drawing.Color.Black;
            this.refMrkr10PE.HasAssociatedTable = false;
            this.refMrkr10PE.IsActive = false;
            this.refMrkr10PE.IsOn = false;
            this.refMrkr10PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.refMrkr10PE.MaximumVal = new decimal(new int[] {
            25000,
            0,
            0,
            0});
            this.refMrkr10PE.MinimumVal = new decimal(new int[] {
            25000,
            0,
            0,
            -2147483648});
            this.refMrkr10PE.Name = "refMrkr10PE";
            this.refMrkr10PE.NeedRedraw = true;
            this.refMrkr10PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.refMrkr10PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refMrkr10PE.ParamLabel = "Mkr10-Ref [OFF]";
            this.refMrkr10PE.ParamLabelVal = "Mkr10-Ref [OFF]";
            this.refMrkr10PE.Position = 0D;
            this.refMrkr10PE.PreceedingString = "Point ";
            this.refMrkr10PE.RadioGroupName = null;
            this.refMrkr10PE.RadioSelected = false;
            this.refMrkr10PE.Rollover = false;
            this.refMrkr10PE.ShowChecked = false;
            this.refMrkr10PE.ShowHasSubMenu = false;
            this.refMrkr10PE.Size = new System.Drawing.Size(198, 58);
            this.refMrkr10PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.refMrkr10PE.SubMenuName = null;
            this.refMrkr10PE.TableName = null;
            this.refMrkr10PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.refMrkr10PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.GHZ_ENTRY;
            this.refMrkr10PE.Text = "markerRMenuItem1";
            this.refMrkr10PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.refMrkr10PE.TrailingString = "";
            this.refMrkr10PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // refMrkr11PE
            // 
            this.refMrkr11PE.ActiveItem = false;
            this.refMrkr11PE.AutoSize = false;
            this.refMrkr11PE.DecimalPlaces = 2;
            this.refMrkr11PE.DecimalPlacesStr = "N2";
            this.refMrkr11PE.DielectricVal = 1.000649D;
            this.refMrkr11PE.DNumericVal = 0D;
            this.refMrkr11PE.ForeColor = System.Drawing.Color.Black;
            this.refMrkr11PE.HasAssociatedTable = false;
            this.refMrkr11PE.IsActive = false;
            this.refMrkr11PE.IsOn = false;
            this.refMrkr11PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.refMrkr11PE.MaximumVal = new decimal(new int[] {
            25000,
            0,
            0,
            0});
            this.refMrkr11PE.MinimumVal = new decimal(new int[] {
            25000,
            0,
            0,
            -2147483648});
            this.refMrkr11PE.Name = "refMrkr11PE";
            this.refMrkr11PE.NeedRedraw = true;
            this.refMrkr11PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.refMrkr11PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refMrkr11PE.ParamLabel = "Mkr11-Ref [OFF]";
            this.refMrkr11PE.ParamLabelVal = "Mkr11-Ref [OFF]";
            this.refMrkr11PE.Position = 0D;
            this.refMrkr11PE.PreceedingString = "Point ";
            this.refMrkr11PE.RadioGroupName = null;
            this.refMrkr11PE.RadioSelected = false;
            this.refMrkr11PE.Rollover = false;
            this.refMrkr11PE.ShowChecked = false;
            this.refMrkr11PE.ShowHasSubMenu = false;
            this.refMrkr11PE.Size = new System.Drawing.Size(198, 58);
            this.refMrkr11PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.refMrkr11PE.SubMenuName = null;
            this.refMrkr11PE.TableName = null;
            this.refMrkr11PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.refMrkr11PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.GHZ_ENTRY;
            this.refMrkr11PE.Text = "markerRMenuItem1";
            this.refMrkr11PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.refMrkr11PE.TrailingString = "";
            this.refMrkr11PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // refMrkr12PE
            // 
            this.refMrkr12PE.ActiveItem = false;
            this.refMrkr12PE.AutoSize = false;
            this.refMrkr12PE.DecimalPlaces = 2;
            this.refMrkr12PE.DecimalPlacesStr = "N2";
            this.refMrkr12PE.DielectricVal = 1.000649D;
            this.refMrkr12PE.DNumericVal = 0D;
            this.refMrkr12PE.ForeColor = System.Drawing.Color.Black;
            this.refMrkr12PE.HasAssociatedTable = false;
            this.refMrkr12PE.IsActive = false;
            this.refMrkr12PE.IsOn = false;
            this.refMrkr12PE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.refMrkr12PE.MaximumVal = new decimal(new int[] {
            25000,
            0,
            0,
            0});
            this.refMrkr12PE.MinimumVal = new decimal(new int[] {
            25000,
            0,
            0,
            -2147483648});
            this.refMrkr12PE.Name = "refMrkr12PE";
            this.refMrkr12PE.NeedRedraw = true;
            this.refMrkr12PE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.refMrkr12PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refMrkr12PE.ParamLabel = "Mkr12-Ref [OFF]";
            this.refMrkr12PE.ParamLabelVal = "Mkr12-Ref [OFF]";
            this.refMrkr12PE.Position = 0D;
            this.refMrkr12PE.PreceedingString = "Point ";
            this.refMrkr12PE.RadioGroupName = null;
            this.refMrkr12PE.RadioSelected = false;
            this.refMrkr12PE.Rollover = false;
            this.refMrkr12PE.ShowChecked = false;
            this.refMrkr12PE.ShowHasSubMenu = false;
            this.refMrkr12PE.Size = new System.Drawing.Size(198, 58);
            this.refMrkr12PE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.refMrkr12PE.SubMenuName = null;
            this.refMrkr12PE.TableName = null;
            this.refMrkr12PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.refMrkr12PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.GHZ_ENTRY;
            this.refMrkr12PE.Text = "markerRMenuItem1";
            this.refMrkr12PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.refMrkr12PE.TrailingString = "";
            this.refMrkr12PE.NumericValueChanged += new System.EventHandler(this.mrkr_NumericValueChanged);
            // 
            // mrkrSelectionStartGrpSeparator
            // 
            this.mrkrSelectionStartGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.mrkrSelectionStartGrpSeparator.Name = "mrkrSelectionStartGrpSeparator";
            this.mrkrSelectionStartGrpSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // Marker2CwMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "Marker2CwMenu";
            this.Name = "Marker2CwMenu";
            this.Size = new System.Drawing.Size(200, 650);
            this.Title = "Markers [CW-2]";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStripSeparator mrkr5PESeparator;
        private System.Windows.Forms.ToolStripSeparator mrkr6PESeparator;
        private System.Windows.Forms.ToolStripSeparator mrkr7PESeparator;
        private System.Windows.Forms.ToolStripSeparator mrkr8PESeparator;
        private System.Windows.Forms.ToolStripSeparator mrkr9PESeparator;
        private System.Windows.Forms.ToolStripSeparator mrkr10PESeparator;
        private System.Windows.Forms.ToolStripSeparator mrkr11PESeparator;
        private System.Windows.Forms.ToolStripSeparator mrkr12PESeparator;
        private SubRMenuItem allMrkrOffFunc;
        private System.Windows.Forms.ToolStripSeparator allMrkrOffFuncSeparator;
        private SubRMenuItem allMrkrOnFunc;
        private System.Windows.Forms.ToolStripSeparator allMrkrOnFuncSeparator;
        private MarkerRMenuItem mrkr5PE;
        private MarkerRMenuItem mrkr6PE;
        private MarkerRMenuItem mrkr7PE;
        private MarkerRMenuItem mrkr8PE;
        private MarkerRMenuItem mrkr9PE;
        private MarkerRMenuItem mrkr10PE;
        private MarkerRMenuItem mrkr11PE;
        private MarkerRMenuItem mrkr12PE;
        private MarkerRMenuItem refMrkr5PE;
        private MarkerRMenuItem refMrkr6PE;
        private MarkerRMenuItem refMrkr7PE;
        private MarkerRMenuItem refMrkr8PE;
        private MarkerRMenuItem refMrkr9PE;
        private MarkerRMenuItem refMrkr10PE;
        private MarkerRMenuItem refMrkr11PE;
        private MarkerRMenuItem refMrkr12PE;
        private GroupSeparator mrkrSelectionStartGrpSeparator;
    }
}
