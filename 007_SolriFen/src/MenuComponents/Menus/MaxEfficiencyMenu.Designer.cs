namespace SolriFen.MenuComponents.Menus
{
    partial class MaxEfficiencyMenu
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
            this.p12Sel = new SolriFen.MenuComponents.SubRMenuItem();
            this.p12SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.p13Sel = new SolriFen.MenuComponents.SubRMenuItem();
            this.p13SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.p23Sel = new SolriFen.MenuComponents.SubRMenuItem();
            this.p23SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.p14Sel = new SolriFen.MenuComponents.SubRMenuItem();
            this.p14SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.p24Sel = new SolriFen.MenuComponents.SubRMenuItem();
            this.p24SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.p34Sel = new SolriFen.MenuComponents.SubRMenuItem();
            this.p34SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Max Efficiency";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.p12Sel,
            this.p12SelSeparator,
            this.p13Sel,
            this.p13SelSeparator,
            this.p23Sel,
            this.p23SelSeparator,
            this.p14Sel,
            this.p14SelSeparator,
            this.p24Sel,
            this.p24SelSeparator,
            this.p34Sel,
            this.p34SelSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(165, 806);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            // 
            // p12Sel
            // 
            this.p12Sel.ActiveItem = false;
            this.p12Sel.AutoSize = false;
            this.p12Sel.HasAssociatedTable = false;
            this.p12Sel.IsRadio = true;
            this.p12Sel.Name = "p12Sel";
            this.p12Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.p12Sel.ParamLabel = "Ports 1-2";
            this.p12Sel.RadioGroupName = "pselGrp";
            this.p12Sel.RadioSelected = true;
            this.p12Sel.Rollover = false;
            this.p12Sel.ShowChecked = false;
            this.p12Sel.ShowHasSubMenu = false;
            this.p12Sel.ShowRadio = true;
            this.p12Sel.Size = new System.Drawing.Size(198, 58);
            this.p12Sel.SubMenuName = null;
            this.p12Sel.TableName = null;
            this.p12Sel.Text = "p12";
            this.p12Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // p12SelSeparator
            // 
            this.p12SelSeparator.Name = "p12SelSeparator";
            this.p12SelSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // p13Sel
            // 
            this.p13Sel.ActiveItem = false;
            this.p13Sel.AutoSize = false;
            this.p13Sel.HasAssociatedTable = false;
            this.p13Sel.IsRadio = true;
            this.p13Sel.Name = "p13Sel";
            this.p13Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.p13Sel.ParamLabel = "Ports 1-3";
            this.p13Sel.RadioGroupName = "pselGrp";
            this.p13Sel.RadioSelected = false;
            this.p13Sel.Rollover = false;
            this.p13Sel.ShowChecked = false;
            this.p13Sel.ShowHasSubMenu = false;
            this.p13Sel.ShowRadio = true;
            this.p13Sel.Size = new System.Drawing.Size(198, 58);
            this.p13Sel.SubMenuName = null;
            this.p13Sel.TableName = null;
            this.p13Sel.Text = "p13";
            this.p13Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // p13SelSeparator
            // 
            this.p13SelSeparator.Name = "p13SelSeparator";
            this.p13SelSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // p23Sel
            // 
            this.p23Sel.ActiveItem = false;
            this.p23Sel.AutoSize = false;
            this.p23Sel.HasAssociatedTable = false;
            this.p23Sel.IsRadio = true;
            this.p23Sel.Name = "p23Sel";
            this.p23Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.p23Sel.ParamLabel = "Ports 2-3";
            this.p23Sel.RadioGroupName = "pselGrp";
            this.p23Sel.RadioSelected = false;
            this.p23Sel.Rollover = false;
            this.p23Sel.ShowChecked = false;
            this.p23Sel.ShowHasSubMenu = false;
            this.p23Sel.ShowRadio = true;
            this.p23Sel.Size = new System.Drawing.Size(198, 58);
            this.p23Sel.SubMenuName = null;
            this.p23Sel.TableName = null;
            this.p23Sel.Text = "p23";
            this.p23Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // p23SelSeparator
            // 
            this.p23SelSeparator.Name = "p23SelSeparator";
            this.p23SelSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // p14Sel
            // 
            this.p14Sel.ActiveItem = false;
            this.p14Sel.AutoSize = false;
            this.p14Sel.HasAssociatedTable = false;
            this.p14Sel.IsRadio = true;
            this.p14Sel.Name = "p14Sel";
            this.p14Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.p14Sel.ParamLabel = "Ports 1-4";
            this.p14Sel.RadioGroupName = "pselGrp";
            this.p14Sel.RadioSelected = false;
            this.p14Sel.Rollover = false;
            this.p14Sel.ShowChecked = false;
            this.p14Sel.ShowHasSubMenu = false;
            this.p14Sel.ShowRadio = true;
            this.p14Sel.Size = new System.Drawing.Size(198, 58);
            this.p14Sel.SubMenuName = null;
            this.p14Sel.TableName = null;
            this.p14Sel.Text = "p14";
            this.p14Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // p14SelSeparator
            // 
            this.p14SelSeparator.Name = "p14SelSeparator";
            this.p14SelSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // p24Sel
            // 
            this.p24Sel.ActiveItem = false;
            this.p24Sel.AutoSize = false;
            this.p24Sel.HasAssociatedTable = false;
            this.p24Sel.IsRadio = true;
            this.p24Sel.Name = "p24Sel";
            this.p24Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.p24Sel.ParamLabel = "Ports 2-4";
            this.p24Sel.RadioGroupName = "pselGrp";
            this.p24Sel.RadioSelected = false;
            this.p24Sel.Rollover = false;
            this.p24Sel.ShowChecked = false;
            this.p24Sel.ShowHasSubMenu = false;
            this.p24Sel.ShowRadio = true;
            this.p24Sel.Size = new System.Drawing.Size(198, 58);
            this.p24Sel.SubMenuName = null;
            this.p24Sel.TableName = null;
            this.p24Sel.Text = "p24";
            this.p24Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // p24SelSeparator
            // 
            this.p24SelSeparator.Name = "p24SelSeparator";
            this.p24SelSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // p34Sel
            // 
            this.p34Sel.ActiveItem = false;
            this.p34Sel.AutoSize = false;
            this.p34Sel.HasAssociatedTable = false;
            this.p34Sel.IsRadio = true;
            this.p34Sel.Name = "p34Sel";
            this.p34Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.p34Sel.ParamLabel = "Ports 3-4";
            this.p34Sel.RadioGroupName = "pselGrp";
            this.p34Sel.RadioSelected = false;
            this.p34Sel.Rollover = false;
            this.p34Sel.ShowChecked = false;
            this.p34Sel.ShowHasSubMenu = false;
            this.p34Sel.ShowRadio = true;
            this.p34Sel.Size = new System.Drawing.Size(198, 58);
            this.p34Sel.SubMenuName = null;
            this.p34Sel.TableName = null;
            this.p34Sel.Text = "p34";
            this.p34Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // p34SelSeparator
            // 
            this.p34SelSeparator.Name = "p34SelSeparator";
            this.p34SelSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // MaxEfficiencyMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "MaxEfficiencyMenu";
            this.Name = "MaxEfficiencyMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "Max Efficiency";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SubRMenuItem p12Sel;
        private System.Windows.Forms.ToolStripSeparator p12SelSeparator;
        private SubRMenuItem p13Sel;
        private System.Windows.Forms.ToolStripSeparator p13SelSeparator;
        private SubRMenuItem p23Sel;
        private System.Windows.Forms.ToolStripSeparator p23SelSeparator;
        private SubRMenuItem p14Sel;
        private System.Windows.Forms.ToolStripSeparator p14SelSeparator;
        private SubRMenuItem p24Sel;
        private System.Windows.Forms.ToolStripSeparator p24SelSeparator;
        private SubRMenuItem p34Sel;
        private System.Windows.Forms.ToolStripSeparator p34SelSeparator;

    }
}
