namespace SolriFen.MenuComponents.Menus
{
    partial class TriggerBackPlaneSetupMenu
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.line0Sel = new SubRMenuItem();
            this.line0SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.line1Sel = new SubRMenuItem();
            this.line1SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.line2Sel = new SubRMenuItem();
            this.line2SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.line3Sel = new SubRMenuItem();
            this.line3SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.line4Sel = new SubRMenuItem();
            this.line4SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.line5Sel = new SubRMenuItem();
            this.line5SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.line6Sel = new SubRMenuItem();
            this.line6SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.line7Sel = new SubRMenuItem();
            this.line7SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Backplane Line";
            this.menuTitleStrip.Size = new System.Drawing.Size(194, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.line0Sel,
            this.line0SelSeparator,
            this.line1Sel,
            this.line1SelSeparator,
            this.line2Sel,
            this.line2SelSeparator,
            this.line3Sel,
            this.line3SelSeparator,
            this.line4Sel,
            this.line4SelSeparator,
            this.line5Sel,
            this.line5SelSeparator,
            this.line6Sel,
            this.line6SelSeparator,
            this.line7Sel,
            this.line7SelSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(194, 538);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(194, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(194, 602);
            // 
            // line0Sel
            // 
            this.line0Sel.ActiveItem = false;
            this.line0Sel.AutoSize = false;
            this.line0Sel.HasAssociatedTable = false;
            this.line0Sel.IsRadio = true;
            this.line0Sel.Name = "line0Sel";
            this.line0Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.line0Sel.ParamLabel = "Line 0";
            this.line0Sel.RadioGroupName = "TriggerLineSelection";
            this.line0Sel.RadioSelected = true;
            this.line0Sel.Rollover = false;
            this.line0Sel.ShowChecked = false;
            this.line0Sel.ShowHasSubMenu = false;
            this.line0Sel.ShowRadio = true;
            this.line0Sel.Size = new System.Drawing.Size(198, 58);
            this.line0Sel.SubMenuName = null;
            this.line0Sel.TableName = null;
            this.line0Sel.Text = "Line 0";
            this.line0Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // line0SelSeparator
            // 
            this.line0SelSeparator.Name = "line0SelSeparator";
            this.line0SelSeparator.Size = new System.Drawing.Size(192, 6);
            // 
            // line1Sel
            // 
            this.line1Sel.ActiveItem = false;
            this.line1Sel.AutoSize = false;
            this.line1Sel.HasAssociatedTable = false;
            this.line1Sel.IsRadio = true;
            this.line1Sel.Name = "line1Sel";
            this.line1Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.line1Sel.ParamLabel = "Line 1";
            this.line1Sel.RadioGroupName = "TriggerLineSelection";
            this.line1Sel.RadioSelected = false;
            this.line1Sel.Rollover = false;
            this.line1Sel.ShowChecked = false;
            this.line1Sel.ShowHasSubMenu = false;
            this.line1Sel.ShowRadio = true;
            this.line1Sel.Size = new System.Drawing.Size(198, 58);
            this.line1Sel.SubMenuName = null;
            this.line1Sel.TableName = null;
            this.line1Sel.Text = "Line 1";
            this.line1Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // line1SelSeparator
            // 
            this.line1SelSeparator.Name = "line1SelSeparator";
            this.line1SelSeparator.Size = new System.Drawing.Size(192, 6);
            // 
            // line2Sel
            // 
            this.line2Sel.ActiveItem = false;
            this.line2Sel.AutoSize = false;
            this.line2Sel.HasAssociatedTable = false;
            this.line2Sel.IsRadio = true;
            this.line2Sel.Name = "line2Sel";
            this.line2Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.line2Sel.ParamLabel = "Line 2";
            this.line2Sel.RadioGroupName = "TriggerLineSelection";
            this.line2Sel.RadioSelected = false;
            this.line2Sel.Rollover = false;
            this.line2Sel.ShowChecked = false;
            this.line2Sel.ShowHasSubMenu = false;
            this.line2Sel.ShowRadio = true;
            this.line2Sel.Size = new System.Drawing.Size(198, 58);
            this.line2Sel.SubMenuName = null;
            this.line2Sel.TableName = null;
            this.line2Sel.Text = "Line 2";
            this.line2Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // line2SelSeparator
            // 
            this.line2SelSeparator.Name = "line2SelSeparator";
            this.line2SelSeparator.Size = new System.Drawing.Size(192, 6);
            // 
            // line3Sel
            // 
            this.line3Sel.ActiveItem = false;
            this.line3Sel.AutoSize = false;
            this.line3Sel.HasAssociatedTable = false;
            this.line3Sel.IsRadio = true;
            this.line3Sel.Name = "line3Sel";
            this.line3Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.line3Sel.ParamLabel = "Line 3";
            this.line3Sel.RadioGroupName = "TriggerLineSelection";
            this.line3Sel.RadioSelected = false;
            this.line3Sel.Rollover = false;
            this.line3Sel.ShowChecked = false;
            this.line3Sel.ShowHasSubMenu = false;
            this.line3Sel.ShowRadio = true;
            this.line3Sel.Size = new System.Drawing.Size(198, 58);
            this.line3Sel.SubMenuName = null;
            this.line3Sel.TableName = null;
            this.line3Sel.Text = "Line 3";
            this.line3Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // line3SelSeparator
            // 
            this.line3SelSeparator.Name = "line3SelSeparator";
            this.line3SelSeparator.Size = new System.Drawing.Size(192, 6);
            // 
            // line4Sel
            // 
            this.line4Sel.ActiveItem = false;
            this.line4Sel.AutoSize = false;
            this.line4Sel.HasAssociatedTable = false;
            this.line4Sel.IsRadio = true;
            this.line4Sel.Name = "line4Sel";
            this.line4Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.line4Sel.ParamLabel = "Line 4";
            this.line4Sel.RadioGroupName = "TriggerLineSelection";
            this.line4Sel.RadioSelected = false;
            this.line4Sel.Rollover = false;
            this.line4Sel.ShowChecked = false;
            this.line4Sel.ShowHasSubMenu = false;
            this.line4Sel.ShowRadio = true;
            this.line4Sel.Size = new System.Drawing.Size(198, 58);
            this.line4Sel.SubMenuName = null;
            this.line4Sel.TableName = null;
            this.line4Sel.Text = "Line 4";
            this.line4Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // line4SelSeparator
            // 
            this.line4SelSeparator.Name = "line4SelSeparator";
            this.line4SelSeparator.Size = new System.Drawing.Size(192, 6);
            // 
            // line5Sel
            // 
            this.line5Sel.ActiveItem = false;
            this.line5Sel.AutoSize = false;
            this.line5Sel.HasAssociatedTable = false;
            this.line5Sel.IsRadio = true;
            this.line5Sel.Name = "line5Sel";
            this.line5Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.line5Sel.ParamLabel = "Line 5";
            this.line5Sel.RadioGroupName = "TriggerLineSelection";
            this.line5Sel.RadioSelected = false;
            this.line5Sel.Rollover = false;
            this.line5Sel.ShowChecked = false;
            this.line5Sel.ShowHasSubMenu = false;
            this.line5Sel.ShowRadio = true;
            this.line5Sel.Size = new System.Drawing.Size(198, 58);
            this.line5Sel.SubMenuName = null;
            this.line5Sel.TableName = null;
            this.line5Sel.Text = "Line 5";
            this.line5Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // line5SelSeparator
            // 
            this.line5SelSeparator.Name = "line5SelSeparator";
            this.line5SelSeparator.Size = new System.Drawing.Size(192, 6);
            // 
            // line6Sel
            // 
            this.line6Sel.ActiveItem = false;
            this.line6Sel.AutoSize = false;
            this.line6Sel.HasAssociatedTable = false;
            this.line6Sel.IsRadio = true;
            this.line6Sel.Name = "line6Sel";
            this.line6Sel.NeedRedraw = true;
            this.line6Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.line6Sel.ParamLabel = "Line 6";
            this.line6Sel.RadioGroupName = "TriggerLineSelection";
            this.line6Sel.RadioSelected = false;
            this.line6Sel.Rollover = false;
            this.line6Sel.ShowChecked = false;
            this.line6Sel.ShowHasSubMenu = false;
            this.line6Sel.ShowRadio = true;
            this.line6Sel.Size = new System.Drawing.Size(198, 58);
            this.line6Sel.SubMenuName = null;
            this.line6Sel.TableName = null;
            this.line6Sel.Text = "Line 6";
            this.line6Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // line6SelSeparator
            // 
            this.line6SelSeparator.Name = "line6SelSeparator";
            this.line6SelSeparator.Size = new System.Drawing.Size(192, 6);
            // 
            // line7Sel
            // 
            this.line7Sel.ActiveItem = false;
            this.line7Sel.AutoSize = false;
            this.line7Sel.HasAssociatedTable = false;
            this.line7Sel.IsRadio = true;
            this.line7Sel.Name = "line7Sel";
            this.line7Sel.NeedRedraw = true;
            this.line7Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.line7Sel.ParamLabel = "Line 7";
            this.line7Sel.RadioGroupName = "TriggerLineSelection";
            this.line7Sel.RadioSelected = false;
            this.line7Sel.Rollover = false;
            this.line7Sel.ShowChecked = false;
            this.line7Sel.ShowHasSubMenu = false;
            this.line7Sel.ShowRadio = true;
            this.line7Sel.Size = new System.Drawing.Size(198, 58);
            this.line7Sel.SubMenuName = null;
            this.line7Sel.TableName = null;
            this.line7Sel.Text = "Line 7";
            this.line7Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // line7SelSeparator
            // 
            this.line7SelSeparator.Name = "line7SelSeparator";
            this.line7SelSeparator.Size = new System.Drawing.Size(192, 6);
            // 
            // TriggerBackPlaneSetupMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "TriggerBackPlaneSetupMenu";
            this.Name = "TriggerBackPlaneSetupMenu";
            this.Size = new System.Drawing.Size(196, 678);
            this.Title = "Backplane Line";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SubRMenuItem line0Sel;
        private System.Windows.Forms.ToolStripSeparator line0SelSeparator;
        private SubRMenuItem line1Sel;
        private System.Windows.Forms.ToolStripSeparator line1SelSeparator;
        private SubRMenuItem line2Sel;
        private System.Windows.Forms.ToolStripSeparator line2SelSeparator;
        private SubRMenuItem line3Sel;
        private System.Windows.Forms.ToolStripSeparator line3SelSeparator;
        private SubRMenuItem line4Sel;
        private System.Windows.Forms.ToolStripSeparator line4SelSeparator;
        private SubRMenuItem line5Sel;
        private System.Windows.Forms.ToolStripSeparator line5SelSeparator;
        private SubRMenuItem line6Sel;
        private System.Windows.Forms.ToolStripSeparator line6SelSeparator;
        private SubRMenuItem line7Sel;
        private System.Windows.Forms.ToolStripSeparator line7SelSeparator;
    }
}
