namespace SolriFen.MenuComponents.KrakatoaMenus
{
    partial class SweepConfigMenu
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
            this.linearFreqSweepSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.linearFreqSweepSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.linearFreqBasedSegmentedSweepSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.linearFreqBasedSegmentedSweepSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.linearPowerSweepSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.linearPowerSweepSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.logFreqSweepSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.logFreqSweepSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.freqSweepTypeGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.linearIndexBasedSegmentedSweepSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.linearIndexBasedSegmentedSweepSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.sfPowerSweepSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.sfPowerSweepSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.sequentialSweepSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.sequentialSweepSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.simultaneousSweepSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.SimultaneousSweepSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Configuration";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sequentialSweepSel,
            this.sequentialSweepSeparator,
            this.simultaneousSweepSel,
            this.SimultaneousSweepSeparator,
            this.linearFreqSweepSel,
            this.linearFreqSweepSelSeparator,
            this.logFreqSweepSel,
            this.logFreqSweepSelSeparator,
            this.linearFreqBasedSegmentedSweepSel,
            this.linearFreqBasedSegmentedSweepSeparator,
            this.linearIndexBasedSegmentedSweepSel,
            this.linearIndexBasedSegmentedSweepSelSeparator,
            this.freqSweepTypeGroupSeparator,
            this.linearPowerSweepSel,
            this.linearPowerSweepSelSeparator,
            this.sfPowerSweepSel,
            this.sfPowerSweepSelSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 544);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 610);
            // 
            // linearFreqSweepSel
            // 
            this.linearFreqSweepSel.ActiveItem = false;
            this.linearFreqSweepSel.AutoSize = false;
            this.linearFreqSweepSel.HasAssociatedTable = false;
            this.linearFreqSweepSel.IsRadio = true;
            this.linearFreqSweepSel.Name = "linearFreqSweepSel";
            this.linearFreqSweepSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.linearFreqSweepSel.ParamLabel = "Linear Frequency Sweep";
            this.linearFreqSweepSel.RadioGroupName = "SweepTypesSelection";
            this.linearFreqSweepSel.RadioSelected = false;
            this.linearFreqSweepSel.Rollover = false;
            this.linearFreqSweepSel.ShowChecked = false;
            this.linearFreqSweepSel.ShowHasSubMenu = false;
            this.linearFreqSweepSel.ShowRadio = true;
            this.linearFreqSweepSel.Size = new System.Drawing.Size(198, 58);
            this.linearFreqSweepSel.SubMenuName = null;
            this.linearFreqSweepSel.TableName = null;
            this.linearFreqSweepSel.Text = "Linear Frequency Sweep";
            this.linearFreqSweepSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // linearFreqSweepSelSeparator
            // 
            this.linearFreqSweepSelSeparator.Name = "linearFreqSweepSelSeparator";
            this.linearFreqSweepSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // linearFreqBasedSegmentedSweepSel
            // 
            this.linearFreqBasedSegmentedSweepSel.ActiveItem = false;
            this.linearFreqBasedSegmentedSweepSel.AutoSize = false;
            this.linearFreqBasedSegmentedSweepSel.HasAssociatedTable = false;
            this.linearFreqBasedSegmentedSweepSel.IsRadio = true;
            this.linearFreqBasedSegmentedSweepSel.Name = "linearFreqBasedSegmentedSweepSel";
            this.linearFreqBasedSegmentedSweepSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.linearFreqBasedSegmentedSweepSel.ParamLabel = "Freq BasedSegmented Sweep";
            this.linearFreqBasedSegmentedSweepSel.RadioGroupName = "SweepTypesSelection";
            this.linearFreqBasedSegmentedSweepSel.RadioSelected = false;
            this.linearFreqBasedSegmentedSweepSel.Rollover = false;
            this.linearFreqBasedSegmentedSweepSel.ShowChecked = false;
            this.linearFreqBasedSegmentedSweepSel.ShowHasSubMenu = false;
            this.linearFreqBasedSegmentedSweepSel.ShowRadio = true;
            this.linearFreqBasedSegmentedSweepSel.Size = new System.Drawing.Size(198, 58);
            this.linearFreqBasedSegmentedSweepSel.SubMenuName = null;
            this.linearFreqBasedSegmentedSweepSel.TableName = null;
            this.linearFreqBasedSegmentedSweepSel.Text = "Freq BasedSegmented Sweep";
            this.linearFreqBasedSegmentedSweepSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // linearFreqBasedSegmentedSweepSeparator
            // 
            this.linearFreqBasedSegmentedSweepSeparator.Name = "linearFreqBasedSegmentedSweepSeparator";
            this.linearFreqBasedSegmentedSweepSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // linearPowerSweepSel
            // 
            this.linearPowerSweepSel.ActiveItem = false;
            this.linearPowerSweepSel.AutoSize = false;
            this.linearPowerSweepSel.HasAssociatedTable = false;
            this.linearPowerSweepSel.IsRadio = true;
            this.linearPowerSweepSel.Name = "linearPowerSweepSel";
            this.linearPowerSweepSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.linearPowerSweepSel.ParamLabel = "Power Sweep";
            this.linearPowerSweepSel.RadioGroupName = "SweepTypesSelection";
            this.linearPowerSweepSel.RadioSelected = false;
            this.linearPowerSweepSel.Rollover = false;
            this.linearPowerSweepSel.ShowChecked = false;
            this.linearPowerSweepSel.ShowHasSubMenu = false;
            this.linearPowerSweepSel.ShowRadio = true;
            this.linearPowerSweepSel.Size = new System.Drawing.Size(198, 58);
            this.linearPowerSweepSel.SubMenuName = null;
            this.linearPowerSweepSel.TableName = null;
            this.linearPowerSweepSel.Text = "Power Sweep";
            this.linearPowerSweepSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // linearPowerSweepSelSeparator
            // 
            this.linearPowerSweepSelSeparator.Name = "linearPowerSweepSelSeparator";
            this.linearPowerSweepSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // logFreqSweepSel
            // 
            this.logFreqSweepSel.ActiveItem = false;
            this.logFreqSweepSel.AutoSize = false;
            this.logFreqSweepSel.HasAssociatedTable = false;
            this.logFreqSweepSel.IsRadio = true;
            this.logFreqSweepSel.Name = "logFreqSweepSel";
            this.logFreqSweepSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.logFreqSweepSel.ParamLabel = "Log Frequency Sweep";
            this.logFreqSweepSel.RadioGroupName = "SweepTypesSelection";
            this.logFreqSweepSel.RadioSelected = false;
            this.logFreqSweepSel.Rollover = false;
            this.logFreqSweepSel.ShowChecked = false;
            this.logFreqSweepSel.ShowHasSubMenu = false;
            this.logFreqSweepSel.ShowRadio = true;
            this.logFreqSweepSel.Size = new System.Drawing.Size(198, 58);
            this.logFreqSweepSel.SubMenuName = null;
            this.logFreqSweepSel.TableName = null;
            this.logFreqSweepSel.Text = "Log Frequency Sweep";
            this.logFreqSweepSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // logFreqSweepSelSeparator
            // 
            this.logFreqSweepSelSeparator.Name = "logFreqSweepSelSeparator";
            this.logFreqSweepSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // freqSweepTypeGroupSeparator
            // 
            this.freqSweepTypeGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.freqSweepTypeGroupSeparator.Name = "freqSweepTypeGroupSeparator";
            this.freqSweepTypeGroupSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // linearIndexBasedSegmentedSweepSel
            // 
            this.linearIndexBasedSegmentedSweepSel.ActiveItem = false;
            this.linearIndexBasedSegmentedSweepSel.AutoSize = false;
            this.linearIndexBasedSegmentedSweepSel.HasAssociatedTable = false;
            this.linearIndexBasedSegmentedSweepSel.IsRadio = true;
            this.linearIndexBasedSegmentedSweepSel.Name = "linearIndexBasedSegmentedSweepSel";
            this.linearIndexBasedSegmentedSweepSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.linearIndexBasedSegmentedSweepSel.ParamLabel = "Index Based Segmented Sweep";
            this.linearIndexBasedSegmentedSweepSel.RadioGroupName = "SweepTypesSelection";
            this.linearIndexBasedSegmentedSweepSel.RadioSelected = false;
            this.linearIndexBasedSegmentedSweepSel.Rollover = false;
            this.linearIndexBasedSegmentedSweepSel.ShowChecked = false;
            this.linearIndexBasedSegmentedSweepSel.ShowHasSubMenu = false;
            this.linearIndexBasedSegmentedSweepSel.ShowRadio = true;
            this.linearIndexBasedSegmentedSweepSel.Size = new System.Drawing.Size(198, 58);
            this.linearIndexBasedSegmentedSweepSel.SubMenuName = null;
            this.linearIndexBasedSegmentedSweepSel.TableName = null;
            this.linearIndexBasedSegmentedSweepSel.Text = "Index Based Segmented Sweep";
            this.linearIndexBasedSegmentedSweepSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // linearIndexBasedSegmentedSweepSelSeparator
            // 
            this.linearIndexBasedSegmentedSweepSelSeparator.Name = "linearIndexBasedSegmentedSweepSelSeparator";
            this.linearIndexBasedSegmentedSweepSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // sfPowerSweepSel
            // 
            this.sfPowerSweepSel.ActiveItem = false;
            this.sfPowerSweepSel.AutoSize = false;
            this.sfPowerSweepSel.HasAssociatedTable = false;
            this.sfPowerSweepSel.IsRadio = true;
            this.sfPowerSweepSel.Name = "sfPowerSweepSel";
            this.sfPowerSweepSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.sfPowerSweepSel.ParamLabel = "Sweep Power Gain Compression";
            this.sfPowerSweepSel.RadioGroupName = "SweepTypesSelection";
            this.sfPowerSweepSel.RadioSelected = false;
            this.sfPowerSweepSel.Rollover = false;
            this.sfPowerSweepSel.ShowChecked = false;
            this.sfPowerSweepSel.ShowHasSubMenu = false;
            this.sfPowerSweepSel.ShowRadio = true;
            this.sfPowerSweepSel.Size = new System.Drawing.Size(198, 58);
            this.sfPowerSweepSel.SubMenuName = null;
            this.sfPowerSweepSel.TableName = null;
            this.sfPowerSweepSel.Text = "Sweep Power Gain Compression";
            this.sfPowerSweepSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // sfPowerSweepSelSeparator
            // 
            this.sfPowerSweepSelSeparator.Name = "sfPowerSweepSelSeparator";
            this.sfPowerSweepSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // sequentialSweepSel
            // 
            this.sequentialSweepSel.ActiveItem = false;
            this.sequentialSweepSel.AutoSize = false;
            this.sequentialSweepSel.HasAssociatedTable = false;
            this.sequentialSweepSel.IsRadio = true;
            this.sequentialSweepSel.Name = "sequentialSweepSel";
            this.sequentialSweepSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.sequentialSweepSel.ParamLabel = "Standard Sweep";
            this.sequentialSweepSel.RadioGroupName = "SweepConfigSelection";
            this.sequentialSweepSel.RadioSelected = false;
            this.sequentialSweepSel.Rollover = false;
            this.sequentialSweepSel.ShowChecked = false;
            this.sequentialSweepSel.ShowHasSubMenu = false;
            this.sequentialSweepSel.ShowRadio = true;
            this.sequentialSweepSel.Size = new System.Drawing.Size(198, 58);
            this.sequentialSweepSel.SubMenuName = null;
            this.sequentialSweepSel.TableName = null;
            this.sequentialSweepSel.Text = "Standard";
            this.sequentialSweepSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // sequentialSweepSeparator
            // 
            this.sequentialSweepSeparator.Name = "sequentialSweepSeparator";
            this.sequentialSweepSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // simultaneousSweepSel
            // 
            this.simultaneousSweepSel.ActiveItem = false;
            this.simultaneousSweepSel.AutoSize = false;
            this.simultaneousSweepSel.HasAssociatedTable = false;
            this.simultaneousSweepSel.IsRadio = true;
            this.simultaneousSweepSel.Name = "simultaneousSweepSel";
            this.simultaneousSweepSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.simultaneousSweepSel.ParamLabel = "Simultaneous Sweep";
            this.simultaneousSweepSel.RadioGroupName = "SweepConfigSelection";
            this.simultaneousSweepSel.RadioSelected = false;
            this.simultaneousSweepSel.Rollover = false;
            this.simultaneousSweepSel.ShowChecked = false;
            this.simultaneousSweepSel.ShowHasSubMenu = false;
            this.simultaneousSweepSel.ShowRadio = true;
            this.simultaneousSweepSel.Size = new System.Drawing.Size(198, 58);
            this.simultaneousSweepSel.SubMenuName = null;
            this.simultaneousSweepSel.TableName = null;
            this.simultaneousSweepSel.Text = "Simultaneous";
            this.simultaneousSweepSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // SimultaneousSweepSeparator
            // 
            this.SimultaneousSweepSeparator.Name = "SimultaneousSweepSeparator";
            this.SimultaneousSweepSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // SweepConfigMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "SweepConfigMenu";
            this.Name = "SweepConfigMenu";
            this.Size = new System.Drawing.Size(200, 686);
            this.Title = "Configuration";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SubRMenuItem linearFreqSweepSel;
		private System.Windows.Forms.ToolStripSeparator linearFreqSweepSelSeparator;
		private SubRMenuItem linearFreqBasedSegmentedSweepSel;
		private System.Windows.Forms.ToolStripSeparator linearFreqBasedSegmentedSweepSeparator;
		private SubRMenuItem linearPowerSweepSel;
		private System.Windows.Forms.ToolStripSeparator linearPowerSweepSelSeparator;
		private SubRMenuItem logFreqSweepSel;
		private System.Windows.Forms.ToolStripSeparator logFreqSweepSelSeparator;
		private GroupSeparator freqSweepTypeGroupSeparator;
		private SubRMenuItem linearIndexBasedSegmentedSweepSel;
		private System.Windows.Forms.ToolStripSeparator linearIndexBasedSegmentedSweepSelSeparator;
		private SubRMenuItem sfPowerSweepSel;
		private System.Windows.Forms.ToolStripSeparator sfPowerSweepSelSeparator;
        private SubRMenuItem sequentialSweepSel;
        private System.Windows.Forms.ToolStripSeparator sequentialSweepSeparator;
        private SubRMenuItem simultaneousSweepSel;
        private System.Windows.Forms.ToolStripSeparator SimultaneousSweepSeparator;
	}
}
