namespace SolriFen.MenuComponents.Menus
{
    partial class SMCSetupTypeMenu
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
            this.NormalSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.NormalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.ElectricallyLongSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.ElectricallyLongSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.DirectTestPortSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.DirectTestPortSelSeparator = new System.Windows.Forms.ToolStripSeparator();

            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();

            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "SMC Setup Type";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NormalSel,
            this.NormalSelSeparator,
            this.DirectTestPortSel,
            this.DirectTestPortSelSeparator,
            this.ElectricallyLongSel,
            this.ElectricallyLongSelSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 203);
            // 
            // menuReturnStrip1
            // 

            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 

            this.scrollablePanel1.Size = new System.Drawing.Size(198, 602);
            // 
            // NormalSel
            // 
            this.NormalSel.ActiveItem = false;
            this.NormalSel.AutoSize = false;
            this.NormalSel.DoubleClickEnabled = true;
            this.NormalSel.HasAssociatedTable = false;
            this.NormalSel.IsRadio = true;
            this.NormalSel.Name = "NormalSel";
            this.NormalSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.NormalSel.ParamLabel = "Normal";
            this.NormalSel.RadioGroupName = "smcSetupType";
            this.NormalSel.RadioSelected = true;
            this.NormalSel.Rollover = false;
            this.NormalSel.ShowChecked = false;
            this.NormalSel.ShowHasSubMenu = false;
            this.NormalSel.ShowRadio = true;
            this.NormalSel.Size = new System.Drawing.Size(198, 58);
            this.NormalSel.SubMenuName = null;
            this.NormalSel.TableName = null;
            this.NormalSel.Text = "Normal";
            this.NormalSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // NormalSelSeparator
            // 
            this.NormalSelSeparator.Name = "NormalSelSeparator";
            this.NormalSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // ElectricallyLongSel
            // 
            this.ElectricallyLongSel.ActiveItem = false;
            this.ElectricallyLongSel.AutoSize = false;
            this.ElectricallyLongSel.DoubleClickEnabled = true;
            this.ElectricallyLongSel.HasAssociatedTable = false;
            this.ElectricallyLongSel.IsRadio = true;
            this.ElectricallyLongSel.Name = "ElectricallyLongSel";
            this.ElectricallyLongSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.ElectricallyLongSel.ParamLabel = "Electrically Long";
            this.ElectricallyLongSel.RadioGroupName = "smcSetupType";
            this.ElectricallyLongSel.RadioSelected = false;
            this.ElectricallyLongSel.Rollover = false;
            this.ElectricallyLongSel.ShowChecked = false;
            this.ElectricallyLongSel.ShowHasSubMenu = false;
            this.ElectricallyLongSel.ShowRadio = true;
            this.ElectricallyLongSel.Size = new System.Drawing.Size(198, 58);
            this.ElectricallyLongSel.SubMenuName = null;
            this.ElectricallyLongSel.TableName = null;
            this.ElectricallyLongSel.Text = "Electrically Long";
            this.ElectricallyLongSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // ElectricallyLongSelSeparator
            // 
            this.ElectricallyLongSelSeparator.Name = "ElectricallyLongSelSeparator";
            this.ElectricallyLongSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // DirectTestPortSel
            // 
            this.DirectTestPortSel.ActiveItem = false;
            this.DirectTestPortSel.AutoSize = false;
            this.DirectTestPortSel.DoubleClickEnabled = true;
            this.DirectTestPortSel.HasAssociatedTable = false;
            this.DirectTestPortSel.IsRadio = true;
            this.DirectTestPortSel.Name = "DirectTestPortSel";
            this.DirectTestPortSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.DirectTestPortSel.ParamLabel = "Direct Test Port ";
            this.DirectTestPortSel.RadioGroupName = "smcSetupType";
            this.DirectTestPortSel.RadioSelected = false;
            this.DirectTestPortSel.Rollover = false;
            this.DirectTestPortSel.ShowChecked = false;
            this.DirectTestPortSel.ShowHasSubMenu = false;
            this.DirectTestPortSel.ShowRadio = true;
            this.DirectTestPortSel.Size = new System.Drawing.Size(198, 58);
            this.DirectTestPortSel.SubMenuName = null;
            this.DirectTestPortSel.TableName = null;
            this.DirectTestPortSel.Text = "Direct Test Port ";
            this.DirectTestPortSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // DirectTestPortSelSeparator
            // 
            this.DirectTestPortSelSeparator.Name = "DirectTestPortSelSeparator";
            this.DirectTestPortSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // SMCSetupTypeMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);

            this.MenuName = "SMCSetupTypeMenu";
            this.Name = "SMCSetupTypeMenu";
            this.Size = new System.Drawing.Size(200, 678);
            this.Title = "SMC Setup Type";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();

            this.ResumeLayout(false);

        }

        #endregion

        private SubRMenuItem NormalSel;
        private System.Windows.Forms.ToolStripSeparator NormalSelSeparator;
        private SubRMenuItem ElectricallyLongSel;
        private System.Windows.Forms.ToolStripSeparator ElectricallyLongSelSeparator;
        private SubRMenuItem DirectTestPortSel;
        private System.Windows.Forms.ToolStripSeparator DirectTestPortSelSeparator;
    }
}
