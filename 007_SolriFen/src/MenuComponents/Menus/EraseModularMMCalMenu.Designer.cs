namespace SolriFen.MenuComponents.Menus
{
    partial class EraseModularMMCalMenu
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
            this.mmWavePort1Func = new SolriFen.MenuComponents.SubRMenuItem();
            this.mmWavePort1lFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mmWavePort2Func = new SolriFen.MenuComponents.SubRMenuItem();
            this.mmWavePort2lFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mmWavePort3Func = new SolriFen.MenuComponents.SubRMenuItem();
            this.mmWavePort4Func = new SolriFen.MenuComponents.SubRMenuItem();
            this.mmWavePort3lFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mmWavePort4lFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Erase IF Level";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmWavePort1Func,
            this.mmWavePort1lFuncSeparator,
            this.mmWavePort2Func,
            this.mmWavePort2lFuncSeparator,
            this.mmWavePort3Func,
            this.mmWavePort3lFuncSeparator,
            this.mmWavePort4Func,
            this.mmWavePort4lFuncSeparator});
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
            // mmWavePort1Func
            // 
            this.mmWavePort1Func.ActiveItem = false;
            this.mmWavePort1Func.AutoSize = false;
            this.mmWavePort1Func.DoubleClickEnabled = true;
            this.mmWavePort1Func.HasAssociatedTable = false;
            this.mmWavePort1Func.Name = "mmWavePort1Func";
            this.mmWavePort1Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mmWavePort1Func.ParamLabel = "Port 1";
            this.mmWavePort1Func.RadioGroupName = null;
            this.mmWavePort1Func.RadioSelected = false;
            this.mmWavePort1Func.Rollover = false;
            this.mmWavePort1Func.ShowChecked = false;
            this.mmWavePort1Func.ShowHasSubMenu = false;
            this.mmWavePort1Func.ShowRadio = true;
            this.mmWavePort1Func.Size = new System.Drawing.Size(198, 58);
            this.mmWavePort1Func.SubMenuName = "";
            this.mmWavePort1Func.TableName = null;
            this.mmWavePort1Func.Text = "Port 1";
            this.mmWavePort1Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // mmWavePort1lFuncSeparator
            // 
            this.mmWavePort1lFuncSeparator.Name = "mmWavePort1lFuncSeparator";
            this.mmWavePort1lFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // mmWavePort2Func
            // 
            this.mmWavePort2Func.ActiveItem = false;
            this.mmWavePort2Func.AutoSize = false;
            this.mmWavePort2Func.DoubleClickEnabled = true;
            this.mmWavePort2Func.HasAssociatedTable = false;
            this.mmWavePort2Func.Name = "mmWavePort2Func";
            this.mmWavePort2Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mmWavePort2Func.ParamLabel = "Port 2";
            this.mmWavePort2Func.RadioGroupName = null;
            this.mmWavePort2Func.RadioSelected = false;
            this.mmWavePort2Func.Rollover = false;
            this.mmWavePort2Func.ShowChecked = false;
            this.mmWavePort2Func.ShowHasSubMenu = false;
            this.mmWavePort2Func.ShowRadio = true;
            this.mmWavePort2Func.Size = new System.Drawing.Size(198, 58);
            this.mmWavePort2Func.SubMenuName = "";
            this.mmWavePort2Func.TableName = null;
            this.mmWavePort2Func.Text = "Port 2";
            this.mmWavePort2Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // mmWavePort2lFuncSeparator
            // 
            this.mmWavePort2lFuncSeparator.Name = "mmWavePort2lFuncSeparator";
            this.mmWavePort2lFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // mmWavePort3Func
            // 
            this.mmWavePort3Func.ActiveItem = false;
            this.mmWavePort3Func.AutoSize = false;
            this.mmWavePort3Func.DoubleClickEnabled = true;
            this.mmWavePort3Func.HasAssociatedTable = false;
            this.mmWavePort3Func.Name = "mmWavePort3Func";
            this.mmWavePort3Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mmWavePort3Func.ParamLabel = "Port 3";
            this.mmWavePort3Func.RadioGroupName = null;
            this.mmWavePort3Func.RadioSelected = false;
            this.mmWavePort3Func.Rollover = false;
            this.mmWavePort3Func.ShowChecked = false;
            this.mmWavePort3Func.ShowHasSubMenu = false;
            this.mmWavePort3Func.ShowRadio = true;
            this.mmWavePort3Func.Size = new System.Drawing.Size(198, 58);
            this.mmWavePort3Func.SubMenuName = null;
            this.mmWavePort3Func.TableName = null;
            this.mmWavePort3Func.Text = "Port 3";
            this.mmWavePort3Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // mmWavePort4Func
            // 
            this.mmWavePort4Func.ActiveItem = false;
            this.mmWavePort4Func.AutoSize = false;
            this.mmWavePort4Func.DoubleClickEnabled = true;
            this.mmWavePort4Func.HasAssociatedTable = false;
            this.mmWavePort4Func.Name = "mmWavePort4Func";
            this.mmWavePort4Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mmWavePort4Func.ParamLabel = "Port 4";
            this.mmWavePort4Func.RadioGroupName = null;
            this.mmWavePort4Func.RadioSelected = false;
            this.mmWavePort4Func.Rollover = false;
            this.mmWavePort4Func.ShowChecked = false;
            this.mmWavePort4Func.ShowHasSubMenu = false;
            this.mmWavePort4Func.ShowRadio = true;
            this.mmWavePort4Func.Size = new System.Drawing.Size(198, 58);
            this.mmWavePort4Func.SubMenuName = null;
            this.mmWavePort4Func.TableName = null;
            this.mmWavePort4Func.Text = "Port 4";
            this.mmWavePort4Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // mmWavePort3lFuncSeparator
            // 
            this.mmWavePort3lFuncSeparator.Name = "mmWavePort3lFuncSeparator";
            this.mmWavePort3lFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // mmWavePort4lFuncSeparator
            // 
            this.mmWavePort4lFuncSeparator.Name = "mmWavePort4lFuncSeparator";
            this.mmWavePort4lFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // EraseModularMMCalMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "EraseModularMMCalMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "Erase IF Level";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public SubRMenuItem mmWavePort1Func;
        private System.Windows.Forms.ToolStripSeparator mmWavePort1lFuncSeparator;
        private SubRMenuItem mmWavePort2Func;
        private System.Windows.Forms.ToolStripSeparator mmWavePort2lFuncSeparator;
        private SubRMenuItem mmWavePort3Func;
        private System.Windows.Forms.ToolStripSeparator mmWavePort3lFuncSeparator;
        private SubRMenuItem mmWavePort4Func;
        private System.Windows.Forms.ToolStripSeparator mmWavePort4lFuncSeparator;

    }
}
