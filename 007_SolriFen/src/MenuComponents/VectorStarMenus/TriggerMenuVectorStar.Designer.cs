namespace SolriFen.MenuComponents.VectorStarMenus
{
    partial class TriggerMenuVectorStar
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
            this.triggerSourceSubSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.triggerSourceSubSel = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.automaticIFCalTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.automaticIFCalTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.triggerIFCalFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.triggerIFCalFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.triggerRelatedGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.ifCalGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.ifCalLabel = new SolriFen.MenuComponents.MenuLabel();
            this.ifCalLabelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.triggerFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.triggerFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.manualTriggerSetupSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.maualTriggerSetupSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.externalTriggerSetupSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.externalTriggerSetupSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.GPIBTriggerSetupSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.GPIBTriggerSetupSubSeparator = new System.Windows.Forms.ToolStripSeparator();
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
            this.GPIBTriggerSetupSub,
            this.GPIBTriggerSetupSubSeparator,
            this.triggerRelatedGroupSeparator,
            this.ifCalLabel,
            this.ifCalLabelSeparator,
            this.automaticIFCalTO,
            this.automaticIFCalTOSeparator,
            this.triggerIFCalFunc,
            this.triggerIFCalFuncSeparator,
            this.ifCalGroupSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 511);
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
            this.triggerSourceSubSel.Rollover = false;
            this.triggerSourceSubSel.Selection = "Internal";
            this.triggerSourceSubSel.ShowChecked = false;
            this.triggerSourceSubSel.ShowHasSubMenu = true;
            this.triggerSourceSubSel.Size = new System.Drawing.Size(198, 58);
            this.triggerSourceSubSel.SubMenuName = "TriggerSourceMenu";
            this.triggerSourceSubSel.TableName = null;
            this.triggerSourceSubSel.Text = "Trigger Source";
            this.triggerSourceSubSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // automaticIFCalTO
            // 
            this.automaticIFCalTO.ActiveItem = false;
            this.automaticIFCalTO.AutoSize = false;
            this.automaticIFCalTO.HasAssociatedTable = false;
            this.automaticIFCalTO.Name = "automaticIFCalTO";
            this.automaticIFCalTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.automaticIFCalTO.ParamLabel = "Automatic IF Cal";
            this.automaticIFCalTO.RadioGroupName = null;
            this.automaticIFCalTO.RadioSelected = false;
            this.automaticIFCalTO.Rollover = false;
            this.automaticIFCalTO.ShowChecked = false;
            this.automaticIFCalTO.ShowHasSubMenu = false;
            this.automaticIFCalTO.Size = new System.Drawing.Size(198, 58);
            this.automaticIFCalTO.SubMenuName = null;
            this.automaticIFCalTO.TableName = null;
            this.automaticIFCalTO.Text = "Automatic IF Cal";
            this.automaticIFCalTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.automaticIFCalTO.ToggleSel1 = "ON";
            this.automaticIFCalTO.ToggleSel2 = "OFF";
            this.automaticIFCalTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.automaticIFCalTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.automaticIFCalTO.Click += new System.EventHandler(this.automaticIFCalTO_Click);
            // 
            // automaticIFCalTOSeparator
            // 
            this.automaticIFCalTOSeparator.Name = "automaticIFCalTOSeparator";
            this.automaticIFCalTOSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // triggerIFCalFunc
            // 
            this.triggerIFCalFunc.ActiveItem = false;
            this.triggerIFCalFunc.AutoSize = false;
            this.triggerIFCalFunc.HasAssociatedTable = false;
            this.triggerIFCalFunc.Name = "triggerIFCalFunc";
            this.triggerIFCalFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.triggerIFCalFunc.ParamLabel = "Trigger IF Cal";
            this.triggerIFCalFunc.RadioGroupName = null;
            this.triggerIFCalFunc.RadioSelected = false;
            this.triggerIFCalFunc.Rollover = false;
            this.triggerIFCalFunc.ShowChecked = false;
            this.triggerIFCalFunc.ShowHasSubMenu = false;
            this.triggerIFCalFunc.Size = new System.Drawing.Size(198, 58);
            this.triggerIFCalFunc.SubMenuName = null;
            this.triggerIFCalFunc.TableName = null;
            this.triggerIFCalFunc.Text = "Trigger IF Cal";
            this.triggerIFCalFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.triggerIFCalFunc.Click += new System.EventHandler(this.triggerIFCalFunc_Click);
            // 
            // triggerIFCalFuncSeparator
            // 
            this.triggerIFCalFuncSeparator.Name = "triggerIFCalFuncSeparator";
            this.triggerIFCalFuncSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // triggerRelatedGroupSeparator
            // 
            this.triggerRelatedGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.triggerRelatedGroupSeparator.Name = "triggerRelatedGroupSeparator";
            this.triggerRelatedGroupSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // ifCalGroupSeparator
            // 
            this.ifCalGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.ifCalGroupSeparator.Name = "ifCalGroupSeparator";
            this.ifCalGroupSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // ifCalLabel
            // 
            this.ifCalLabel.AutoSize = false;
            this.ifCalLabel.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifCalLabel.ForeColor = System.Drawing.Color.Blue;
            this.ifCalLabel.Name = "ifCalLabel";
            this.ifCalLabel.ParamLabel = "----IF Calibration----";
            this.ifCalLabel.Size = new System.Drawing.Size(196, 19);
            this.ifCalLabel.Text = "----IF Calibration----";
            // 
            // ifCalLabelSeparator
            // 
            this.ifCalLabelSeparator.Name = "ifCalLabelSeparator";
            this.ifCalLabelSeparator.Size = new System.Drawing.Size(196, 6);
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
            // GPIBTriggerSetupSub
            // 
            this.GPIBTriggerSetupSub.ActiveItem = false;
            this.GPIBTriggerSetupSub.AutoSize = false;
            this.GPIBTriggerSetupSub.HasAssociatedTable = false;
            this.GPIBTriggerSetupSub.Name = "GPIBTriggerSetupSub";
            this.GPIBTriggerSetupSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.GPIBTriggerSetupSub.ParamLabel = "GPIB Trigger Setup";
            this.GPIBTriggerSetupSub.RadioGroupName = null;
            this.GPIBTriggerSetupSub.RadioSelected = false;
            this.GPIBTriggerSetupSub.Rollover = false;
            this.GPIBTriggerSetupSub.ShowChecked = false;
            this.GPIBTriggerSetupSub.ShowHasSubMenu = true;
            this.GPIBTriggerSetupSub.Size = new System.Drawing.Size(198, 58);
            this.GPIBTriggerSetupSub.SubMenuName = "TriggerGPIBSetupMenu";
            this.GPIBTriggerSetupSub.TableName = null;
            this.GPIBTriggerSetupSub.Text = "GPIB Trigger Setup";
            this.GPIBTriggerSetupSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // GPIBTriggerSetupSubSeparator
            // 
            this.GPIBTriggerSetupSubSeparator.Name = "GPIBTriggerSetupSubSeparator";
            this.GPIBTriggerSetupSubSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // TriggerMenuVectorStar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "TriggerMenuVectorStar";
            this.Name = "TriggerMenuVectorStar";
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
        private ToggleRMenuItem automaticIFCalTO;
        private System.Windows.Forms.ToolStripSeparator automaticIFCalTOSeparator;
        private SubRMenuItem triggerIFCalFunc;
        private System.Windows.Forms.ToolStripSeparator triggerIFCalFuncSeparator;
        private GroupSeparator triggerRelatedGroupSeparator;
        private GroupSeparator ifCalGroupSeparator;
        private MenuLabel ifCalLabel;
        private System.Windows.Forms.ToolStripSeparator ifCalLabelSeparator;
        private SubRMenuItem triggerFunc;
        private System.Windows.Forms.ToolStripSeparator triggerFuncSeparator;
        private SubRMenuItem manualTriggerSetupSub;
        private System.Windows.Forms.ToolStripSeparator maualTriggerSetupSubSeparator;
        private SubRMenuItem externalTriggerSetupSub;
        private System.Windows.Forms.ToolStripSeparator externalTriggerSetupSubSeparator;
        private SubRMenuItem GPIBTriggerSetupSub;
        private System.Windows.Forms.ToolStripSeparator GPIBTriggerSetupSubSeparator;

    }
}
