namespace SolriFen.MenuComponents.Menus
{
    partial class PulseLevelingModeMenu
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
            this.RealTimeCWModeSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.RealTimeCWModeSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.PerSweepModeSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.PerSweepModeSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.PerPointModeSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.PerPointModeSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Leveling Mode";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RealTimeCWModeSel,
            this.RealTimeCWModeSelSeparator,
            this.PerSweepModeSel,
            this.PerSweepModeSelSeparator,
            this.PerPointModeSel,
            this.PerPointModeSelSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 203);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            // 
            // RealTimeCWModeSel
            // 
            this.RealTimeCWModeSel.ActiveItem = false;
            this.RealTimeCWModeSel.AutoSize = false;
            this.RealTimeCWModeSel.HasAssociatedTable = false;
            this.RealTimeCWModeSel.IsRadio = true;
            this.RealTimeCWModeSel.Name = "RealTimeCWModeSel";
            this.RealTimeCWModeSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.RealTimeCWModeSel.ParamLabel = "Real-time CW";
            this.RealTimeCWModeSel.RadioGroupName = "pulseLevelingModeGrp";
            this.RealTimeCWModeSel.RadioSelected = true;
            this.RealTimeCWModeSel.Rollover = false;
            this.RealTimeCWModeSel.ShowChecked = false;
            this.RealTimeCWModeSel.ShowHasSubMenu = false;
            this.RealTimeCWModeSel.ShowRadio = true;
            this.RealTimeCWModeSel.Size = new System.Drawing.Size(198, 58);
            this.RealTimeCWModeSel.SubMenuName = null;
            this.RealTimeCWModeSel.TableName = null;
            this.RealTimeCWModeSel.Text = "Real-time CW";
            this.RealTimeCWModeSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // RealTimeCWModeSelSeparator
            // 
            this.RealTimeCWModeSelSeparator.Name = "RealTimeCWModeSelSeparator";
            this.RealTimeCWModeSelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // PerSweepModeSel
            // 
            this.PerSweepModeSel.ActiveItem = false;
            this.PerSweepModeSel.AutoSize = false;
            this.PerSweepModeSel.HasAssociatedTable = false;
            this.PerSweepModeSel.IsRadio = true;
            this.PerSweepModeSel.Name = "PerSweepModeSel";
            this.PerSweepModeSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.PerSweepModeSel.ParamLabel = "Per Sweep Pulsed";
            this.PerSweepModeSel.RadioGroupName = "pulseLevelingModeGrp";
            this.PerSweepModeSel.RadioSelected = false;
            this.PerSweepModeSel.Rollover = false;
            this.PerSweepModeSel.ShowChecked = false;
            this.PerSweepModeSel.ShowHasSubMenu = false;
            this.PerSweepModeSel.ShowRadio = true;
            this.PerSweepModeSel.Size = new System.Drawing.Size(198, 58);
            this.PerSweepModeSel.SubMenuName = null;
            this.PerSweepModeSel.TableName = null;
            this.PerSweepModeSel.Text = "Per Sweep Pulsed";
            this.PerSweepModeSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // PerSweepModeSelSeparator
            // 
            this.PerSweepModeSelSeparator.Name = "PerSweepModeSelSeparator";
            this.PerSweepModeSelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // PerPointModeSel
            // 
            this.PerPointModeSel.ActiveItem = false;
            this.PerPointModeSel.AutoSize = false;
            this.PerPointModeSel.HasAssociatedTable = false;
            this.PerPointModeSel.IsRadio = true;
            this.PerPointModeSel.Name = "PerPointModeSel";
            this.PerPointModeSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.PerPointModeSel.ParamLabel = "Per Point Pulsed";
            this.PerPointModeSel.RadioGroupName = "pulseLevelingModeGrp";
            this.PerPointModeSel.RadioSelected = false;
            this.PerPointModeSel.Rollover = false;
            this.PerPointModeSel.ShowChecked = false;
            this.PerPointModeSel.ShowHasSubMenu = false;
            this.PerPointModeSel.ShowRadio = true;
            this.PerPointModeSel.Size = new System.Drawing.Size(198, 58);
            this.PerPointModeSel.SubMenuName = null;
            this.PerPointModeSel.TableName = null;
            this.PerPointModeSel.Text = "Per Point Pulsed";
            this.PerPointModeSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // PerPointModeSelSeparator
            // 
            this.PerPointModeSelSeparator.Name = "PerPointModeSelSeparator";
            this.PerPointModeSelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // PulseLevelingModeMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "PulseLevelingModeMenu";
            this.Name = "PulseLevelingModeMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "Leveling Mode";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private SubRMenuItem RealTimeCWModeSel;
        private System.Windows.Forms.ToolStripSeparator RealTimeCWModeSelSeparator;
        private SubRMenuItem PerSweepModeSel;
        private System.Windows.Forms.ToolStripSeparator PerSweepModeSelSeparator;
        private SubRMenuItem PerPointModeSel;
        private System.Windows.Forms.ToolStripSeparator PerPointModeSelSeparator;
    }
}
