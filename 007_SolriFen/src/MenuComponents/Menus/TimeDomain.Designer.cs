namespace SolriFen.MenuComponents.Menus
{
    partial class TimeDomain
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
            this.hCalMenuItem = new SolriFen.MenuComponents.SubRMenuItem();
            this.hCalSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.measSetupMenuItem = new SolriFen.MenuComponents.SubRMenuItem();
            this.measSetupSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "TDomain";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hCalMenuItem,
            this.hCalSeparator,
            this.measSetupMenuItem,
            this.measSetupSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 136);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            // 
            // hCalMenuItem
            // 
            this.hCalMenuItem.ActiveItem = false;
            this.hCalMenuItem.AutoSize = false;
            this.hCalMenuItem.HasAssociatedTable = false;
            this.hCalMenuItem.Name = "hCalMenuItem";
            this.hCalMenuItem.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.hCalMenuItem.ParamLabel = "Low Pass \n Time Domain Cal";
            this.hCalMenuItem.RadioGroupName = null;
            this.hCalMenuItem.RadioSelected = false;
            this.hCalMenuItem.Rollover = false;
            this.hCalMenuItem.ShowChecked = false;
            this.hCalMenuItem.ShowHasSubMenu = false;
            this.hCalMenuItem.ShowRadio = true;
            this.hCalMenuItem.Size = new System.Drawing.Size(198, 58);
            this.hCalMenuItem.SubMenuName = null;
            this.hCalMenuItem.TableName = null;
            this.hCalMenuItem.Text = "Low Pass \n Time Domain Cal";
            this.hCalMenuItem.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.hCalMenuItem.Click += new System.EventHandler(this.hCalMenuItem_Click);
            // 
            // hCalSeparator
            // 
            this.hCalSeparator.Name = "hCalSeparator";
            this.hCalSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // measSetupMenuItem
            // 
            this.measSetupMenuItem.ActiveItem = false;
            this.measSetupMenuItem.AutoSize = false;
            this.measSetupMenuItem.HasAssociatedTable = false;
            this.measSetupMenuItem.Name = "measSetupMenuItem";
            this.measSetupMenuItem.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.measSetupMenuItem.ParamLabel = "Measurement Setup";
            this.measSetupMenuItem.RadioGroupName = null;
            this.measSetupMenuItem.RadioSelected = false;
            this.measSetupMenuItem.Rollover = false;
            this.measSetupMenuItem.ShowChecked = false;
            this.measSetupMenuItem.ShowHasSubMenu = false;
            this.measSetupMenuItem.ShowRadio = true;
            this.measSetupMenuItem.Size = new System.Drawing.Size(198, 58);
            this.measSetupMenuItem.SubMenuName = null;
            this.measSetupMenuItem.TableName = null;
            this.measSetupMenuItem.Text = "Measurement Setup";
            this.measSetupMenuItem.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.measSetupMenuItem.Click += new System.EventHandler(this.measSetupMenuItem_Click);
            // 
            // measSetupSeparator
            // 
            this.measSetupSeparator.Name = "measSetupSeparator";
            this.measSetupSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // TimeDomain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "TimeDomain";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "TDomain";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private SolriFen.MenuComponents.SubRMenuItem hCalMenuItem;
        private System.Windows.Forms.ToolStripSeparator hCalSeparator;
        private SolriFen.MenuComponents.SubRMenuItem measSetupMenuItem;
        private System.Windows.Forms.ToolStripSeparator measSetupSeparator;
    }
}
