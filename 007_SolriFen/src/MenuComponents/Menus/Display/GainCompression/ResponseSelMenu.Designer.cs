namespace SolriFen.MenuComponents.Menus.Display.GainCompression
{
    partial class ResponseSelMenu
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
            this.s11Sel = new SolriFen.MenuComponents.SubRMenuItem();
            this.s11SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.s12Sel = new SolriFen.MenuComponents.SubRMenuItem();
            this.s12SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.s21Sel = new SolriFen.MenuComponents.SubRMenuItem();
            this.s21SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.s22Sel = new SolriFen.MenuComponents.SubRMenuItem();
            this.s22SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "GC Param";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.s11Sel,
            this.s11SelSeparator,
            this.s12Sel,
            this.s12SelSeparator,
            this.s21Sel,
            this.s21SelSeparator,
            this.s22Sel,
            this.s22SelSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 270);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            // 
            // s11Sel
            // 
            this.s11Sel.ActiveItem = false;
            this.s11Sel.AutoSize = false;
            this.s11Sel.HasAssociatedTable = false;
            this.s11Sel.IsRadio = true;
            this.s11Sel.Name = "s11Sel";
            this.s11Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.s11Sel.ParamLabel = "S11";
            this.s11Sel.RadioGroupName = "responseGroup";
            this.s11Sel.RadioSelected = false;
            this.s11Sel.Rollover = false;
            this.s11Sel.ShowChecked = false;
            this.s11Sel.ShowHasSubMenu = false;
            this.s11Sel.Size = new System.Drawing.Size(198, 58);
            this.s11Sel.SubMenuName = null;
            this.s11Sel.TableName = null;
            this.s11Sel.Text = "S11";
            this.s11Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // s11SelSeparator
            // 
            this.s11SelSeparator.Name = "s11SelSeparator";
            this.s11SelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // s12Sel
            // 
            this.s12Sel.ActiveItem = false;
            this.s12Sel.AutoSize = false;
            this.s12Sel.HasAssociatedTable = false;
            this.s12Sel.IsRadio = true;
            this.s12Sel.Name = "s12Sel";
            this.s12Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.s12Sel.ParamLabel = "S12";
            this.s12Sel.RadioGroupName = "responseGroup";
            this.s12Sel.RadioSelected = false;
            this.s12Sel.Rollover = false;
            this.s12Sel.ShowChecked = false;
            this.s12Sel.ShowHasSubMenu = false;
            this.s12Sel.Size = new System.Drawing.Size(198, 58);
            this.s12Sel.SubMenuName = null;
            this.s12Sel.TableName = null;
            this.s12Sel.Text = "S12";
            this.s12Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // s12SelSeparator
            // 
            this.s12SelSeparator.Name = "s12SelSeparator";
            this.s12SelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // s21Sel
            // 
            this.s21Sel.ActiveItem = false;
            this.s21Sel.AutoSize = false;
            this.s21Sel.HasAssociatedTable = false;
            this.s21Sel.IsRadio = true;
            this.s21Sel.Name = "s21Sel";
            this.s21Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.s21Sel.ParamLabel = "S21";
            this.s21Sel.RadioGroupName = "responseGroup";
            this.s21Sel.RadioSelected = true;
            this.s21Sel.Rollover = false;
            this.s21Sel.ShowChecked = false;
            this.s21Sel.ShowHasSubMenu = false;
            this.s21Sel.Size = new System.Drawing.Size(198, 58);
            this.s21Sel.SubMenuName = null;
            this.s21Sel.TableName = null;
            this.s21Sel.Text = "S21";
            this.s21Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // s21SelSeparator
            // 
            this.s21SelSeparator.Name = "s21SelSeparator";
            this.s21SelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // s22Sel
            // 
            this.s22Sel.ActiveItem = false;
            this.s22Sel.AutoSize = false;
            this.s22Sel.HasAssociatedTable = false;
            this.s22Sel.IsRadio = true;
            this.s22Sel.Name = "s22Sel";
            this.s22Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.s22Sel.ParamLabel = "S22";
            this.s22Sel.RadioGroupName = "responseGroup";
            this.s22Sel.RadioSelected = false;
            this.s22Sel.Rollover = false;
            this.s22Sel.ShowChecked = false;
            this.s22Sel.ShowHasSubMenu = false;
            this.s22Sel.Size = new System.Drawing.Size(198, 58);
            this.s22Sel.SubMenuName = null;
            this.s22Sel.TableName = null;
            this.s22Sel.Text = "S22";
            this.s22Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // s22SelSeparator
            // 
            this.s22SelSeparator.Name = "s22SelSeparator";
            this.s22SelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // ResponseSelMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "ResponseSelMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "Comp. Param";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SubRMenuItem s11Sel;
        private SubRMenuItem s12Sel;
        private SubRMenuItem s21Sel;
        private SubRMenuItem s22Sel;
        private System.Windows.Forms.ToolStripSeparator s11SelSeparator;
        private System.Windows.Forms.ToolStripSeparator s12SelSeparator;
        private System.Windows.Forms.ToolStripSeparator s21SelSeparator;
        private System.Windows.Forms.ToolStripSeparator s22SelSeparator;
    }
}
