namespace SolriFen.MenuComponents.Menus.NoiseFigure
{
    public partial class NoiseFigureReceiverChannelMenu
    {
        private SolriFen.MenuComponents.SubRMenuItem B1Selection;
        private System.Windows.Forms.ToolStripSeparator B1Separator;
        private SolriFen.MenuComponents.SubRMenuItem B2Selection;
        private System.Windows.Forms.ToolStripSeparator B2Separator;
        private SolriFen.MenuComponents.SubRMenuItem B1AndB2Selection;
        private System.Windows.Forms.ToolStripSeparator B1AndB2Separator;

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
            this.B1Selection = new SolriFen.MenuComponents.SubRMenuItem();
            this.B1Separator = new System.Windows.Forms.ToolStripSeparator();
            this.B2Selection = new SolriFen.MenuComponents.SubRMenuItem();
            this.B2Separator = new System.Windows.Forms.ToolStripSeparator();
            this.B1AndB2Selection = new SolriFen.MenuComponents.SubRMenuItem();
            this.B1AndB2Separator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "NF Receiver";
            this.menuTitleStrip.Size = new System.Drawing.Size(210, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.B1Selection,
            this.B1Separator,
            this.B2Selection,
            this.B2Separator,
            this.B1AndB2Selection,
            this.B1AndB2Separator});
            this.rMenuStrip.Size = new System.Drawing.Size(210, 203);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(210, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(210, 558);
            // 
            // B1Selection
            // 
            this.B1Selection.ActiveItem = false;
            this.B1Selection.AutoSize = false;
            this.B1Selection.HasAssociatedTable = false;
            this.B1Selection.IsRadio = true;
            this.B1Selection.Name = "B1Selection";
            this.B1Selection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.B1Selection.ParamLabel = "B1";
            this.B1Selection.RadioGroupName = "NoiseFigureReceiverSelection";
            this.B1Selection.RadioSelected = false;
            this.B1Selection.Rollover = false;
            this.B1Selection.ShowChecked = false;
            this.B1Selection.ShowHasSubMenu = false;
            this.B1Selection.ShowRadio = true;
            this.B1Selection.Size = new System.Drawing.Size(198, 58);
            this.B1Selection.SubMenuName = null;
            this.B1Selection.TableName = null;
            this.B1Selection.Text = "B1";
            this.B1Selection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // B1Separator
            // 
            this.B1Separator.Name = "B1Separator";
            this.B1Separator.Size = new System.Drawing.Size(208, 6);
            // 
            // B2Selection
            // 
            this.B2Selection.ActiveItem = false;
            this.B2Selection.AutoSize = false;
            this.B2Selection.HasAssociatedTable = false;
            this.B2Selection.IsRadio = true;
            this.B2Selection.Name = "B2Selection";
            this.B2Selection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.B2Selection.ParamLabel = "B2";
            this.B2Selection.RadioGroupName = "NoiseFigureReceiverSelection";
            this.B2Selection.RadioSelected = true;
            this.B2Selection.Rollover = false;
            this.B2Selection.ShowChecked = false;
            this.B2Selection.ShowHasSubMenu = false;
            this.B2Selection.ShowRadio = true;
            this.B2Selection.Size = new System.Drawing.Size(198, 58);
            this.B2Selection.SubMenuName = null;
            this.B2Selection.TableName = null;
            this.B2Selection.Text = "B2";
            this.B2Selection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // B2Separator
            // 
            this.B2Separator.Name = "B2Separator";
            this.B2Separator.Size = new System.Drawing.Size(208, 6);
            // 
            // B1AndB2Selection
            // 
            this.B1AndB2Selection.ActiveItem = false;
            this.B1AndB2Selection.AutoSize = false;
            this.B1AndB2Selection.HasAssociatedTable = false;
            this.B1AndB2Selection.Name = "B1AndB2Selection";
            this.B1AndB2Selection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.B1AndB2Selection.ParamLabel = "B1 and B2";
            this.B1AndB2Selection.RadioGroupName = "NoiseFigureReceiverSelection";
            this.B1AndB2Selection.RadioSelected = false;
            this.B1AndB2Selection.Rollover = false;
            this.B1AndB2Selection.ShowChecked = false;
            this.B1AndB2Selection.ShowHasSubMenu = false;
            this.B1AndB2Selection.ShowRadio = true;
            this.B1AndB2Selection.Size = new System.Drawing.Size(198, 58);
            this.B1AndB2Selection.SubMenuName = null;
            this.B1AndB2Selection.TableName = null;
            this.B1AndB2Selection.Text = "B1 and B2";
            this.B1AndB2Selection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // B1AndB2Separator
            // 
            this.B1AndB2Separator.Name = "B1AndB2Separator";
            this.B1AndB2Separator.Size = new System.Drawing.Size(208, 6);
            // 
            // NoiseFigureReceiverChannelMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "NoiseFigureReceiverChannelMenu";
            this.Size = new System.Drawing.Size(212, 634);
            this.Title = "NF Receiver";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
