namespace SolriFen.MenuComponents.Menus
{
    partial class ExtSrcAddressSetupMenu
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
            this.extSrc1PE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.extSrc1PESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.extSrc2PE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.extSrc2PESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.extSrc3PE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.extSrc3PESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.extSrc4PE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.extSrc4PESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Ext. Src Addr.";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.extSrc1PE,
            this.extSrc1PESeparator,
            this.extSrc2PE,
            this.extSrc2PESeparator,
            this.extSrc3PE,
            this.extSrc3PESeparator,
            this.extSrc4PE,
            this.extSrc4PESeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 270);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 562);
            // 
            // extSrc1PE
            // 
            this.extSrc1PE.ActiveItem = false;
            this.extSrc1PE.AutoSize = false;
            this.extSrc1PE.DecimalPlaces = 0;
            this.extSrc1PE.DecimalPlacesStr = "N0";
            this.extSrc1PE.DNumericVal = 4D;
            this.extSrc1PE.HasAssociatedTable = false;
            this.extSrc1PE.LargeIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.extSrc1PE.MaximumVal = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.extSrc1PE.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.extSrc1PE.Name = "extSrc1PE";
            this.extSrc1PE.NumericVal = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.extSrc1PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.extSrc1PE.ParamLabel = "Ext. Source 1";
            this.extSrc1PE.PreceedingString = "";
            this.extSrc1PE.RadioGroupName = null;
            this.extSrc1PE.RadioSelected = false;
            this.extSrc1PE.ShowChecked = false;
            this.extSrc1PE.ShowHasSubMenu = false;
            this.extSrc1PE.Size = new System.Drawing.Size(198, 58);
            this.extSrc1PE.SubMenuName = null;
            this.extSrc1PE.TableName = null;
            this.extSrc1PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.extSrc1PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.New_Line;
            this.extSrc1PE.Text = "Ext. Source 1";
            this.extSrc1PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.extSrc1PE.TrailingString = "";
            this.extSrc1PE.NumericValueChanged += new System.EventHandler(this.extSrc1PE_NumericValueChanged);
            // 
            // extSrc1PESeparator
            // 
            this.extSrc1PESeparator.Name = "extSrc1PESeparator";
            this.extSrc1PESeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // extSrc2PE
            // 
            this.extSrc2PE.ActiveItem = false;
            this.extSrc2PE.AutoSize = false;
            this.extSrc2PE.DecimalPlaces = 0;
            this.extSrc2PE.DecimalPlacesStr = "N0";
            this.extSrc2PE.DNumericVal = 5D;
            this.extSrc2PE.HasAssociatedTable = false;
            this.extSrc2PE.LargeIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.extSrc2PE.MaximumVal = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.extSrc2PE.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.extSrc2PE.Name = "extSrc2PE";
            this.extSrc2PE.NumericVal = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.extSrc2PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.extSrc2PE.ParamLabel = "Ext. Source 2";
            this.extSrc2PE.PreceedingString = "";
            this.extSrc2PE.RadioGroupName = null;
            this.extSrc2PE.RadioSelected = false;
            this.extSrc2PE.ShowChecked = false;
            this.extSrc2PE.ShowHasSubMenu = false;
            this.extSrc2PE.Size = new System.Drawing.Size(198, 58);
            this.extSrc2PE.SubMenuName = null;
            this.extSrc2PE.TableName = null;
            this.extSrc2PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.extSrc2PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.New_Line;
            this.extSrc2PE.Text = "Ext. Source 2";
            this.extSrc2PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.extSrc2PE.TrailingString = "";
            this.extSrc2PE.NumericValueChanged += new System.EventHandler(this.extSrc2PE_NumericValueChanged);
            // 
            // extSrc2PESeparator
            // 
            this.extSrc2PESeparator.Name = "extSrc2PESeparator";
            this.extSrc2PESeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // extSrc3PE
            // 
            this.extSrc3PE.ActiveItem = false;
            this.extSrc3PE.AutoSize = false;
            this.extSrc3PE.DecimalPlaces = 0;
            this.extSrc3PE.DecimalPlacesStr = "N0";
            this.extSrc3PE.DNumericVal = 9D;
            this.extSrc3PE.HasAssociatedTable = false;
            this.extSrc3PE.LargeIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.extSrc3PE.MaximumVal = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.extSrc3PE.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.extSrc3PE.Name = "extSrc3PE";
            this.extSrc3PE.NumericVal = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.extSrc3PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.extSrc3PE.ParamLabel = "Ext. Source 3";
            this.extSrc3PE.PreceedingString = "";
            this.extSrc3PE.RadioGroupName = null;
            this.extSrc3PE.RadioSelected = false;
            this.extSrc3PE.ShowChecked = false;
            this.extSrc3PE.ShowHasSubMenu = false;
            this.extSrc3PE.Size = new System.Drawing.Size(198, 58);
            this.extSrc3PE.SubMenuName = null;
            this.extSrc3PE.TableName = null;
            this.extSrc3PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.extSrc3PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.New_Line;
            this.extSrc3PE.Text = "Ext. Source 3";
            this.extSrc3PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.extSrc3PE.TrailingString = "";
            this.extSrc3PE.NumericValueChanged += new System.EventHandler(this.extSrc3PE_NumericValueChanged);
            // 
            // extSrc3PESeparator
            // 
            this.extSrc3PESeparator.Name = "extSrc3PESeparator";
            this.extSrc3PESeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // extSrc4PE
            // 
            this.extSrc4PE.ActiveItem = false;
            this.extSrc4PE.AutoSize = false;
            this.extSrc4PE.DecimalPlaces = 0;
            this.extSrc4PE.DecimalPlacesStr = "N0";
            this.extSrc4PE.DNumericVal = 10D;
            this.extSrc4PE.HasAssociatedTable = false;
            this.extSrc4PE.LargeIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.extSrc4PE.MaximumVal = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.extSrc4PE.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.extSrc4PE.Name = "extSrc4PE";
            this.extSrc4PE.NumericVal = new decimal(new int[] {
            1000,
            0,
            0,
            131072});
            this.extSrc4PE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.extSrc4PE.ParamLabel = "Ext. Source 4";
            this.extSrc4PE.PreceedingString = "";
            this.extSrc4PE.RadioGroupName = null;
            this.extSrc4PE.RadioSelected = false;
            this.extSrc4PE.ShowChecked = false;
            this.extSrc4PE.ShowHasSubMenu = false;
            this.extSrc4PE.Size = new System.Drawing.Size(198, 58);
            this.extSrc4PE.SubMenuName = null;
            this.extSrc4PE.TableName = null;
            this.extSrc4PE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.extSrc4PE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.New_Line;
            this.extSrc4PE.Text = "Ext. Source 4";
            this.extSrc4PE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.extSrc4PE.TrailingString = "";
            this.extSrc4PE.NumericValueChanged += new System.EventHandler(this.extSrc4PE_NumericValueChanged);
            // 
            // extSrc4PESeparator
            // 
            this.extSrc4PESeparator.Name = "extSrc4PESeparator";
            this.extSrc4PESeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // ExtSrcAddressSetupMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "ExtSrcAddressSetupMenu";
            this.Name = "ExtSrcAddressSetupMenu";
            this.Size = new System.Drawing.Size(200, 638);
            this.Title = "Ext. Src Addr.";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private NumericRMenuItem extSrc1PE;
        private System.Windows.Forms.ToolStripSeparator extSrc1PESeparator;
        private NumericRMenuItem extSrc2PE;
        private System.Windows.Forms.ToolStripSeparator extSrc2PESeparator;
        private NumericRMenuItem extSrc3PE;
        private System.Windows.Forms.ToolStripSeparator extSrc3PESeparator;
        private NumericRMenuItem extSrc4PE;
        private System.Windows.Forms.ToolStripSeparator extSrc4PESeparator;
    }
}
