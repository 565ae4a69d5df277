namespace SolriFen.MenuComponents.Menus
{
    partial class TriggerManualSetupMenu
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
            this.triggerAllChannelsSel = new SubRMenuItem();
            this.triggerAllChannelsSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.triggerOneChannelSel = new SubRMenuItem();
            this.triggerOneChannelSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.triggerOnePortSel = new SubRMenuItem();
            this.triggerOnePortSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.triggerOnePointSel = new SubRMenuItem();
            this.triggerOnePointSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Manual Trigger ";
            this.menuTitleStrip.Size = new System.Drawing.Size(194, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.triggerAllChannelsSel,
            this.triggerAllChannelsSelSeparator,
            this.triggerOneChannelSel,
            this.triggerOneChannelSelSeparator,
            this.triggerOnePortSel,
            this.triggerOnePortSelSeparator,
            this.triggerOnePointSel,
            this.triggerOnePointSelSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(194, 270);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(194, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(194, 602);
            // 
            // triggerAllChannelsSel
            // 
            this.triggerAllChannelsSel.ActiveItem = false;
            this.triggerAllChannelsSel.AutoSize = false;
            this.triggerAllChannelsSel.HasAssociatedTable = false;
            this.triggerAllChannelsSel.IsRadio = true;
            this.triggerAllChannelsSel.Name = "triggerAllChannelsSel";
            this.triggerAllChannelsSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.triggerAllChannelsSel.ParamLabel = "Trig. All Chan.";
            this.triggerAllChannelsSel.RadioGroupName = "TriggerSetupSelection";
            this.triggerAllChannelsSel.RadioSelected = true;
            this.triggerAllChannelsSel.Rollover = false;
            this.triggerAllChannelsSel.ShowChecked = false;
            this.triggerAllChannelsSel.ShowHasSubMenu = false;
            this.triggerAllChannelsSel.Size = new System.Drawing.Size(198, 58);
            this.triggerAllChannelsSel.SubMenuName = null;
            this.triggerAllChannelsSel.TableName = null;
            this.triggerAllChannelsSel.Text = "Trig. All Chan.";
            this.triggerAllChannelsSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // triggerAllChannelsSelSeparator
            // 
            this.triggerAllChannelsSelSeparator.Name = "triggerAllChannelsSelSeparator";
            this.triggerAllChannelsSelSeparator.Size = new System.Drawing.Size(192, 6);
            // 
            // triggerOneChannelSel
            // 
            this.triggerOneChannelSel.ActiveItem = false;
            this.triggerOneChannelSel.AutoSize = false;
            this.triggerOneChannelSel.HasAssociatedTable = false;
            this.triggerOneChannelSel.IsRadio = true;
            this.triggerOneChannelSel.Name = "triggerOneChannelSel";
            this.triggerOneChannelSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.triggerOneChannelSel.ParamLabel = "Trig. One Chan.";
            this.triggerOneChannelSel.RadioGroupName = "TriggerSetupSelection";
            this.triggerOneChannelSel.RadioSelected = false;
            this.triggerOneChannelSel.Rollover = false;
            this.triggerOneChannelSel.ShowChecked = false;
            this.triggerOneChannelSel.ShowHasSubMenu = false;
            this.triggerOneChannelSel.Size = new System.Drawing.Size(198, 58);
            this.triggerOneChannelSel.SubMenuName = null;
            this.triggerOneChannelSel.TableName = null;
            this.triggerOneChannelSel.Text = "Trig. One Chan.";
            this.triggerOneChannelSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // triggerOneChannelSelSeparator
            // 
            this.triggerOneChannelSelSeparator.Name = "triggerOneChannelSelSeparator";
            this.triggerOneChannelSelSeparator.Size = new System.Drawing.Size(192, 6);
            // 
            // triggerOnePortSel
            // 
            this.triggerOnePortSel.ActiveItem = false;
            this.triggerOnePortSel.AutoSize = false;
            this.triggerOnePortSel.HasAssociatedTable = false;
            this.triggerOnePortSel.IsRadio = true;
            this.triggerOnePortSel.Name = "triggerOnePortSel";
            this.triggerOnePortSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.triggerOnePortSel.ParamLabel = "Trig. One Sweep";
            this.triggerOnePortSel.RadioGroupName = "TriggerSetupSelection";
            this.triggerOnePortSel.RadioSelected = false;
            this.triggerOnePortSel.Rollover = false;
            this.triggerOnePortSel.ShowChecked = false;
            this.triggerOnePortSel.ShowHasSubMenu = false;
            this.triggerOnePortSel.Size = new System.Drawing.Size(198, 58);
            this.triggerOnePortSel.SubMenuName = null;
            this.triggerOnePortSel.TableName = null;
            this.triggerOnePortSel.Text = "Trig. One Sweep";
            this.triggerOnePortSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // triggerOnePortSelSeparator
            // 
            this.triggerOnePortSelSeparator.Name = "triggerOnePortSelSeparator";
            this.triggerOnePortSelSeparator.Size = new System.Drawing.Size(192, 6);
            // 
            // triggerOnePointSel
            // 
            this.triggerOnePointSel.ActiveItem = false;
            this.triggerOnePointSel.AutoSize = false;
            this.triggerOnePointSel.HasAssociatedTable = false;
            this.triggerOnePointSel.IsRadio = true;
            this.triggerOnePointSel.Name = "triggerOnePointSel";
            this.triggerOnePointSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.triggerOnePointSel.ParamLabel = "Trig. One Point";
            this.triggerOnePointSel.RadioGroupName = "TriggerSetupSelection";
            this.triggerOnePointSel.RadioSelected = false;
            this.triggerOnePointSel.Rollover = false;
            this.triggerOnePointSel.ShowChecked = false;
            this.triggerOnePointSel.ShowHasSubMenu = false;
            this.triggerOnePointSel.Size = new System.Drawing.Size(198, 58);
            this.triggerOnePointSel.SubMenuName = null;
            this.triggerOnePointSel.TableName = null;
            this.triggerOnePointSel.Text = "Trig. One Point";
            this.triggerOnePointSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // triggerOnePointSelSeparator
            // 
            this.triggerOnePointSelSeparator.Name = "triggerOnePointSelSeparator";
            this.triggerOnePointSelSeparator.Size = new System.Drawing.Size(192, 6);
            // 
            // TriggerManualSetupMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "GPIBTriggerSetupMenu";
            this.Name = "TriggerGPIBSetupMenu";
            this.Size = new System.Drawing.Size(196, 678);
            this.Title = "Manual Trigger ";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SubRMenuItem triggerAllChannelsSel;
        private System.Windows.Forms.ToolStripSeparator triggerAllChannelsSelSeparator;
        private SubRMenuItem triggerOneChannelSel;
        private System.Windows.Forms.ToolStripSeparator triggerOneChannelSelSeparator;
        private SubRMenuItem triggerOnePortSel;
        private System.Windows.Forms.ToolStripSeparator triggerOnePortSelSeparator;
        private SubRMenuItem triggerOnePointSel;
        private System.Windows.Forms.ToolStripSeparator triggerOnePointSelSeparator;
    }
}
