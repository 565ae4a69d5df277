namespace SolriFen.MenuComponents.Menus
{
    partial class NLTLModuleBandsMenu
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
            this.eBandSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.eBandSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.wBandSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.broadBandExtBandedSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.broadBandExtBandedSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.broadBand220ExtBandedSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.broadBand220ExtBandedSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.broadBand175ExtBandedSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.broadBand175ExtBandedSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "NLTL Module";
            this.menuTitleStrip.Size = new System.Drawing.Size(283, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.broadBand220ExtBandedSel,
            this.broadBand220ExtBandedSelSeparator,
            this.broadBand175ExtBandedSel,
            this.broadBand175ExtBandedSelSeparator,
            this.broadBandExtBandedSel,
            this.broadBandExtBandedSelSeparator,
            this.eBandSel,
            this.eBandSelSeparator,
            this.wBandSel});
            this.rMenuStrip.Size = new System.Drawing.Size(283, 331);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(283, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(283, 786);
            // 
            // eBandSel
            // 
            this.eBandSel.ActiveItem = false;
            this.eBandSel.AutoSize = false;
            this.eBandSel.DoubleClickEnabled = true;
            this.eBandSel.HasAssociatedTable = false;
            this.eBandSel.IsRadio = true;
            this.eBandSel.Name = "eBandSel";
            this.eBandSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.eBandSel.ParamLabel = "E-Band";
            this.eBandSel.RadioGroupName = "RcvrConfigGrp";
            this.eBandSel.RadioSelected = false;
            this.eBandSel.Rollover = false;
            this.eBandSel.ShowChecked = false;
            this.eBandSel.ShowHasSubMenu = false;
            this.eBandSel.ShowRadio = true;
            this.eBandSel.Size = new System.Drawing.Size(198, 58);
            this.eBandSel.SubMenuName = null;
            this.eBandSel.TableName = null;
            this.eBandSel.Text = "E-Band";
            this.eBandSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // eBandSelSeparator
            // 
            this.eBandSelSeparator.Name = "eBandSelSeparator";
            this.eBandSelSeparator.Size = new System.Drawing.Size(281, 6);
            // 
            // wBandSel
            // 
            this.wBandSel.ActiveItem = false;
            this.wBandSel.AutoSize = false;
            this.wBandSel.DoubleClickEnabled = true;
            this.wBandSel.HasAssociatedTable = false;
            this.wBandSel.IsRadio = true;
            this.wBandSel.Name = "wBandSel";
            this.wBandSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.wBandSel.ParamLabel = "W-Band";
            this.wBandSel.RadioGroupName = "RcvrConfigGrp";
            this.wBandSel.RadioSelected = false;
            this.wBandSel.Rollover = false;
            this.wBandSel.ShowChecked = false;
            this.wBandSel.ShowHasSubMenu = false;
            this.wBandSel.ShowRadio = true;
            this.wBandSel.Size = new System.Drawing.Size(198, 58);
            this.wBandSel.SubMenuName = null;
            this.wBandSel.TableName = null;
            this.wBandSel.Text = "W-Band";
            this.wBandSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // broadBandExtBandedSel
            // 
            this.broadBandExtBandedSel.ActiveItem = false;
            this.broadBandExtBandedSel.AutoSize = false;
            this.broadBandExtBandedSel.DoubleClickEnabled = true;
            this.broadBandExtBandedSel.HasAssociatedTable = false;
            this.broadBandExtBandedSel.IsRadio = true;
            this.broadBandExtBandedSel.Name = "broadBandExtBandedSel";
            this.broadBandExtBandedSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.broadBandExtBandedSel.ParamLabel = "54 GHz to 145 GHz";
            this.broadBandExtBandedSel.RadioGroupName = "RcvrConfigGrp";
            this.broadBandExtBandedSel.RadioSelected = false;
            this.broadBandExtBandedSel.Rollover = false;
            this.broadBandExtBandedSel.ShowChecked = false;
            this.broadBandExtBandedSel.ShowHasSubMenu = false;
            this.broadBandExtBandedSel.ShowRadio = true;
            this.broadBandExtBandedSel.Size = new System.Drawing.Size(198, 58);
            this.broadBandExtBandedSel.SubMenuName = null;
            this.broadBandExtBandedSel.TableName = null;
            this.broadBandExtBandedSel.Text = "54 GHz to 145 GHz";
            this.broadBandExtBandedSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // broadBandExtBandedSelSeparator
            // 
            this.broadBandExtBandedSelSeparator.Name = "broadBandExtBandedSelSeparator";
            this.broadBandExtBandedSelSeparator.Size = new System.Drawing.Size(281, 6);
            // 
            // broadBand220ExtBandedSel
            // 
            this.broadBand220ExtBandedSel.ActiveItem = false;
            this.broadBand220ExtBandedSel.AutoSize = false;
            this.broadBand220ExtBandedSel.DoubleClickEnabled = true;
            this.broadBand220ExtBandedSel.HasAssociatedTable = false;
            this.broadBand220ExtBandedSel.IsRadio = true;
            this.broadBand220ExtBandedSel.Name = "broadBand220ExtBandedSel";
            this.broadBand220ExtBandedSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.broadBand220ExtBandedSel.ParamLabel = "54 GHz to 220 GHz";
            this.broadBand220ExtBandedSel.RadioGroupName = "RcvrConfigGrp";
            this.broadBand220ExtBandedSel.RadioSelected = false;
            this.broadBand220ExtBandedSel.Rollover = false;
            this.broadBand220ExtBandedSel.ShowChecked = false;
            this.broadBand220ExtBandedSel.ShowHasSubMenu = false;
            this.broadBand220ExtBandedSel.ShowRadio = true;
            this.broadBand220ExtBandedSel.Size = new System.Drawing.Size(198, 58);
            this.broadBand220ExtBandedSel.SubMenuName = null;
            this.broadBand220ExtBandedSel.TableName = null;
            this.broadBand220ExtBandedSel.Text = "54 GHz to 220 GHz";
            this.broadBand220ExtBandedSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // broadBand220ExtBandedSelSeparator
            // 
            this.broadBand220ExtBandedSelSeparator.Name = "broadBand220ExtBandedSelSeparator";
            this.broadBand220ExtBandedSelSeparator.Size = new System.Drawing.Size(281, 6);
            // 
            // broadBand175ExtBandedSel
            // 
            this.broadBand175ExtBandedSel.ActiveItem = false;
            this.broadBand175ExtBandedSel.AutoSize = false;
            this.broadBand175ExtBandedSel.DoubleClickEnabled = true;
            this.broadBand175ExtBandedSel.HasAssociatedTable = false;
            this.broadBand175ExtBandedSel.IsRadio = true;
            this.broadBand175ExtBandedSel.Name = "broadBand175ExtBandedSel";
            this.broadBand175ExtBandedSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.broadBand175ExtBandedSel.ParamLabel = "54 GHz to 175 GHz";
            this.broadBand175ExtBandedSel.RadioGroupName = "RcvrConfigGrp";
            this.broadBand175ExtBandedSel.RadioSelected = false;
            this.broadBand175ExtBandedSel.Rollover = false;
            this.broadBand175ExtBandedSel.ShowChecked = false;
            this.broadBand175ExtBandedSel.ShowHasSubMenu = false;
            this.broadBand175ExtBandedSel.ShowRadio = true;
            this.broadBand175ExtBandedSel.Size = new System.Drawing.Size(198, 58);
            this.broadBand175ExtBandedSel.SubMenuName = null;
            this.broadBand175ExtBandedSel.TableName = null;
            this.broadBand175ExtBandedSel.Text = "54 GHz to 175 GHz";
            this.broadBand175ExtBandedSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // broadBand175ExtBandedSelSeparator
            // 
            this.broadBand175ExtBandedSelSeparator.Name = "broadBand175ExtBandedSelSeparator";
            this.broadBand175ExtBandedSelSeparator.Size = new System.Drawing.Size(281, 6);
            // 
            // NLTLModuleBandsMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.MenuName = "NLTLModuleBandsMenu";
            this.Name = "NLTLModuleBandsMenu";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.Size = new System.Drawing.Size(287, 862);
            this.Title = "NLTL Module";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private SubRMenuItem eBandSel;
        private System.Windows.Forms.ToolStripSeparator eBandSelSeparator;
        private SubRMenuItem wBandSel;
        private SubRMenuItem broadBandExtBandedSel;
        private System.Windows.Forms.ToolStripSeparator broadBandExtBandedSelSeparator;
        private SubRMenuItem broadBand220ExtBandedSel;
        private System.Windows.Forms.ToolStripSeparator broadBand220ExtBandedSelSeparator;
        private SubRMenuItem broadBand175ExtBandedSel;
        private System.Windows.Forms.ToolStripSeparator broadBand175ExtBandedSelSeparator;
    }
}
