namespace SolriFen.MenuComponents.KrakatoaMenus
{
    partial class TriggerMenuKrakatoa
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

        private void InitializeComponent()
        {
            this.triggerSourceSubSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.triggerSourceSubSel = new SelectionRMenuItem();
            this.triggerFunc = new SubRMenuItem();
            this.triggerFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.manualTriggerSetupSub = new SubRMenuItem();
            this.maualTriggerSetupSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.externalTriggerSetupSub = new SubRMenuItem();
            this.externalTriggerSetupSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.triggerOutSetupSub = new SubRMenuItem();
            this.triggerOutSetupSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Trigger ";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.triggerSourceSubSel,
            this.triggerSourceSubSelSeparator,
            this.triggerFunc,
            this.triggerFuncSeparator,
            this.manualTriggerSetupSub,
            this.maualTriggerSetupSubSeparator,
            this.externalTriggerSetupSub,
            this.externalTriggerSetupSubSeparator,
            this.triggerOutSetupSub,
            this.triggerOutSetupSubSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 270);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 610);
            // 
            // triggerSourceSubSelSeparator
            // 
            this.triggerSourceSubSelSeparator.Name = "triggerSourceSubSelSeparator";
            this.triggerSourceSubSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // triggerSourceSubSel
            // 
            this.triggerSourceSubSel.ActiveItem = false;
            this.triggerSourceSubSel.AutoSize = false;
            this.triggerSourceSubSel.HasAssociatedTable = false;
            this.triggerSourceSubSel.Name = "triggerSourceSubSel";
            this.triggerSourceSubSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.triggerSourceSubSel.ParamLabel = "Trigger Source";
            this.triggerSourceSubSel.RadioGroupName = null;
            this.triggerSourceSubSel.RadioSelected = false;
            this.triggerSourceSubSel.Rollover = true;
            this.triggerSourceSubSel.Selection = "";
            this.triggerSourceSubSel.ShowChecked = false;
            this.triggerSourceSubSel.ShowHasSubMenu = true;
            this.triggerSourceSubSel.ShowRadio = true;
            this.triggerSourceSubSel.Size = new System.Drawing.Size(198, 58);
            this.triggerSourceSubSel.SubMenuName = "TriggerSourceMenu";
            this.triggerSourceSubSel.TableName = null;
            this.triggerSourceSubSel.Text = "Trigger Source";
            this.triggerSourceSubSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // triggerFunc
            // 
            this.triggerFunc.ActiveItem = false;
            this.triggerFunc.AutoSize = false;
            this.triggerFunc.HasAssociatedTable = false;
            this.triggerFunc.Name = "triggerFunc";
            this.triggerFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.triggerFunc.ParamLabel = "Trigger!";
            this.triggerFunc.RadioGroupName = null;
            this.triggerFunc.RadioSelected = false;
            this.triggerFunc.Rollover = false;
            this.triggerFunc.ShowChecked = false;
            this.triggerFunc.ShowHasSubMenu = false;
            this.triggerFunc.ShowRadio = true;
            this.triggerFunc.Size = new System.Drawing.Size(198, 58);
            this.triggerFunc.SubMenuName = null;
            this.triggerFunc.TableName = null;
            this.triggerFunc.Text = "Trigger!";
            this.triggerFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.triggerFunc.Click += new System.EventHandler(this.triggerFunc_Click);
            // 
            // triggerFuncSeparator
            // 
            this.triggerFuncSeparator.Name = "triggerFuncSeparator";
            this.triggerFuncSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // manualTriggerSetupSub
            // 
            this.manualTriggerSetupSub.ActiveItem = false;
            this.manualTriggerSetupSub.AutoSize = false;
            this.manualTriggerSetupSub.HasAssociatedTable = false;
            this.manualTriggerSetupSub.Name = "manualTriggerSetupSub";
            this.manualTriggerSetupSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.manualTriggerSetupSub.ParamLabel = "Manual Trigger Setup";
            this.manualTriggerSetupSub.RadioGroupName = null;
            this.manualTriggerSetupSub.RadioSelected = false;
            this.manualTriggerSetupSub.Rollover = false;
            this.manualTriggerSetupSub.ShowChecked = false;
            this.manualTriggerSetupSub.ShowHasSubMenu = true;
            this.manualTriggerSetupSub.ShowRadio = true;
            this.manualTriggerSetupSub.Size = new System.Drawing.Size(198, 58);
            this.manualTriggerSetupSub.SubMenuName = "TriggerManualSetupMenu";
            this.manualTriggerSetupSub.TableName = null;
            this.manualTriggerSetupSub.Text = "Manual Trigger Setup";
            this.manualTriggerSetupSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // maualTriggerSetupSubSeparator
            // 
            this.maualTriggerSetupSubSeparator.Name = "maualTriggerSetupSubSeparator";
            this.maualTriggerSetupSubSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // externalTriggerSetupSub
            // 
            this.externalTriggerSetupSub.ActiveItem = false;
            this.externalTriggerSetupSub.AutoSize = false;
            this.externalTriggerSetupSub.HasAssociatedTable = false;
            this.externalTriggerSetupSub.Name = "externalTriggerSetupSub";
            this.externalTriggerSetupSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.externalTriggerSetupSub.ParamLabel = "External Trigger Setup";
            this.externalTriggerSetupSub.RadioGroupName = null;
            this.externalTriggerSetupSub.RadioSelected = false;
            this.externalTriggerSetupSub.Rollover = false;
            this.externalTriggerSetupSub.ShowChecked = false;
            this.externalTriggerSetupSub.ShowHasSubMenu = true;
            this.externalTriggerSetupSub.ShowRadio = true;
            this.externalTriggerSetupSub.Size = new System.Drawing.Size(198, 58);
            this.externalTriggerSetupSub.SubMenuName = "TriggerExternalSetupMenu";
            this.externalTriggerSetupSub.TableName = null;
            this.externalTriggerSetupSub.Text = "External Trigger Setup";
            this.externalTriggerSetupSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // externalTriggerSetupSubSeparator
            // 
            this.externalTriggerSetupSubSeparator.Name = "externalTriggerSetupSubSeparator";
            this.externalTriggerSetupSubSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // triggerOutSetupSub
            // 
            this.triggerOutSetupSub.ActiveItem = false;
            this.triggerOutSetupSub.AutoSize = false;
            this.triggerOutSetupSub.HasAssociatedTable = false;
            this.triggerOutSetupSub.Name = "triggerOutSetupSub";
            this.triggerOutSetupSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.triggerOutSetupSub.ParamLabel = "Trigger Out Setup";
            this.triggerOutSetupSub.RadioGroupName = null;
            this.triggerOutSetupSub.RadioSelected = false;
            this.triggerOutSetupSub.Rollover = false;
            this.triggerOutSetupSub.ShowChecked = false;
            this.triggerOutSetupSub.ShowHasSubMenu = true;
            this.triggerOutSetupSub.ShowRadio = true;
            this.triggerOutSetupSub.Size = new System.Drawing.Size(198, 58);
            this.triggerOutSetupSub.SubMenuName = "TriggerOutSetupMenu";
            this.triggerOutSetupSub.TableName = null;
            this.triggerOutSetupSub.Text = "Trigger Out Setup";
            this.triggerOutSetupSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // triggerOutSetupSubSeparator
            // 
            this.triggerOutSetupSubSeparator.Name = "triggerOutSetupSubSeparator";
            this.triggerOutSetupSubSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // TriggerMenuKrakatoa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "TriggerMenuKrakatoa";
            this.Name = "TriggerMenuKrakatoa";
            this.Size = new System.Drawing.Size(200, 686);
            this.Title = "Trigger ";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private SelectionRMenuItem triggerSourceSubSel;
        private System.Windows.Forms.ToolStripSeparator triggerSourceSubSelSeparator;
        private SubRMenuItem triggerFunc;
        private System.Windows.Forms.ToolStripSeparator triggerFuncSeparator;
        private SubRMenuItem manualTriggerSetupSub;
        private System.Windows.Forms.ToolStripSeparator maualTriggerSetupSubSeparator;
        private SubRMenuItem externalTriggerSetupSub;
        private System.Windows.Forms.ToolStripSeparator externalTriggerSetupSubSeparator;
        private SubRMenuItem triggerOutSetupSub;
        private System.Windows.Forms.ToolStripSeparator triggerOutSetupSubSeparator;
    }
}
