namespace SolriFen.MenuComponents.Menus
{
    partial class ResponseMenuTrIMD
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.IMDResponseConfigSel = new SelectionRMenuItem();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.IMDResponseConfigSel});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 63);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            // 
            // IMDResponseConfigSel
            // 
            this.IMDResponseConfigSel.ActiveItem = false;
            this.IMDResponseConfigSel.AutoSize = false;
            this.IMDResponseConfigSel.HasAssociatedTable = false;
            this.IMDResponseConfigSel.Name = "IMDResponseConfigSel";
            this.IMDResponseConfigSel.NeedRedraw = true;
            this.IMDResponseConfigSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.IMDResponseConfigSel.ParamLabel = "IMD Config";
            this.IMDResponseConfigSel.RadioGroupName = null;
            this.IMDResponseConfigSel.RadioSelected = false;
            this.IMDResponseConfigSel.Rollover = false;
            this.IMDResponseConfigSel.Selection = "";
            this.IMDResponseConfigSel.ShowChecked = false;
            this.IMDResponseConfigSel.ShowHasSubMenu = true;
            this.IMDResponseConfigSel.ShowRadio = true;
            this.IMDResponseConfigSel.Size = new System.Drawing.Size(198, 58);
            this.IMDResponseConfigSel.SubMenuName = null;
            this.IMDResponseConfigSel.TableName = null;
            this.IMDResponseConfigSel.Tag = "IMD";
            this.IMDResponseConfigSel.Text = "IMD Config";
            this.IMDResponseConfigSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.IMDResponseConfigSel.Click += new System.EventHandler(this.IMDResponseConfig_Click);
            // 
            // ResponseMenuTrIMD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ResponseMenuTrIMD";
            this.Size = new System.Drawing.Size(184, 634);
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private SelectionRMenuItem IMDResponseConfigSel;
    }
}
