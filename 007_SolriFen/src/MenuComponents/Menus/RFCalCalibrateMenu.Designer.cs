namespace SolriFen.MenuComponents.Menus
{
    partial class RFCalCalibrateMenu
    {
        private System.ComponentModel.IContainer components = null;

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
            this.autocalSelect = new SubRMenuItem();
            this.autocalSelectSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.manualCalSelect = new SubRMenuItem();
            this.manualCalSelectSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.calWizardFunc = new SubRMenuItem();
            this.calWizardFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.strtPerformCalGrpSeparator = new GroupSeparator();
            this.existingCalSetupFunc = new SubRMenuItem();
            this.existingCalSetupFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Calibrate";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.existingCalSetupFunc,
            this.existingCalSetupFuncSeparator,
            this.strtPerformCalGrpSeparator,
            this.autocalSelect,
            this.autocalSelectSeparator,
            this.manualCalSelect,
            this.manualCalSelectSeparator,
            this.calWizardFunc,
            this.calWizardFuncSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 276);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 590);
            // 
            // autocalSelect
            // 
            this.autocalSelect.ActiveItem = false;
            this.autocalSelect.AutoSize = false;
            this.autocalSelect.HasAssociatedTable = false;
            this.autocalSelect.Name = "autocalSelect";
            this.autocalSelect.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.autocalSelect.ParamLabel = "AutoCal";
            this.autocalSelect.RadioGroupName = null;
            this.autocalSelect.RadioSelected = false;
            this.autocalSelect.Rollover = false;
            this.autocalSelect.ShowChecked = false;
            this.autocalSelect.ShowHasSubMenu = true;
            this.autocalSelect.ShowRadio = true;
            this.autocalSelect.Size = new System.Drawing.Size(198, 58);
            this.autocalSelect.SubMenuName = "RFCalPerformAutoCalMenu";
            this.autocalSelect.TableName = null;
            this.autocalSelect.Text = "AutoCal";
            this.autocalSelect.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.autocalSelect.ToolTipText = "Perform autocal";
            this.autocalSelect.Click += new System.EventHandler(this.autocalSelect_Click);
            // 
            // autocalSelectSeparator
            // 
            this.autocalSelectSeparator.Name = "autocalSelectSeparator";
            this.autocalSelectSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // manualCalSelect
            // 
            this.manualCalSelect.ActiveItem = false;
            this.manualCalSelect.AutoSize = false;
            this.manualCalSelect.HasAssociatedTable = false;
            this.manualCalSelect.Name = "manualCalSelect";
            this.manualCalSelect.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.manualCalSelect.ParamLabel = "Manual Cal";
            this.manualCalSelect.RadioGroupName = null;
            this.manualCalSelect.RadioSelected = false;
            this.manualCalSelect.Rollover = false;
            this.manualCalSelect.ShowChecked = false;
            this.manualCalSelect.ShowHasSubMenu = true;
            this.manualCalSelect.ShowRadio = true;
            this.manualCalSelect.Size = new System.Drawing.Size(198, 58);
            this.manualCalSelect.SubMenuName = "RFCalPerformCalMenu";
            this.manualCalSelect.TableName = null;
            this.manualCalSelect.Text = "Manual Cal";
            this.manualCalSelect.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.manualCalSelect.ToolTipText = "Perform unguided cal";
            this.manualCalSelect.Click += new System.EventHandler(this.manualCalSelect_Click);
            // 
            // manualCalSelectSeparator
            // 
            this.manualCalSelectSeparator.Name = "manualCalSelectSeparator";
            this.manualCalSelectSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // calWizardFunc
            // 
            this.calWizardFunc.ActiveItem = false;
            this.calWizardFunc.AutoSize = false;
            this.calWizardFunc.HasAssociatedTable = false;
            this.calWizardFunc.Name = "calWizardFunc";
            this.calWizardFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.calWizardFunc.ParamLabel = "Cal Wizard";
            this.calWizardFunc.RadioGroupName = null;
            this.calWizardFunc.RadioSelected = false;
            this.calWizardFunc.Rollover = false;
            this.calWizardFunc.ShowChecked = false;
            this.calWizardFunc.ShowHasSubMenu = false;
            this.calWizardFunc.ShowRadio = true;
            this.calWizardFunc.Size = new System.Drawing.Size(198, 58);
            this.calWizardFunc.SubMenuName = null;
            this.calWizardFunc.TableName = null;
            this.calWizardFunc.Text = "Cal Wizard";
            this.calWizardFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.calWizardFunc.ToolTipText = "Perform guided cal";
            // 
            // calWizardFuncSeparator
            // 
            this.calWizardFuncSeparator.Name = "calWizardFuncSeparator";
            this.calWizardFuncSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // strtPerformCalGrpSeparator
            // 
            this.strtPerformCalGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.strtPerformCalGrpSeparator.Name = "strtPerformCalGrpSeparator";
            this.strtPerformCalGrpSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // existingCalSetupFunc
            // 
            this.existingCalSetupFunc.ActiveItem = false;
            this.existingCalSetupFunc.AutoSize = false;
            this.existingCalSetupFunc.HasAssociatedTable = false;
            this.existingCalSetupFunc.Name = "existingCalSetupFunc";
            this.existingCalSetupFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.existingCalSetupFunc.ParamLabel = "Current Cal Setup";
            this.existingCalSetupFunc.RadioGroupName = null;
            this.existingCalSetupFunc.RadioSelected = false;
            this.existingCalSetupFunc.Rollover = false;
            this.existingCalSetupFunc.ShowChecked = false;
            this.existingCalSetupFunc.ShowHasSubMenu = false;
            this.existingCalSetupFunc.ShowRadio = true;
            this.existingCalSetupFunc.Size = new System.Drawing.Size(198, 58);
            this.existingCalSetupFunc.SubMenuName = null;
            this.existingCalSetupFunc.TableName = null;
            this.existingCalSetupFunc.Text = "Current Cal Setup";
            this.existingCalSetupFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.existingCalSetupFunc.Click += new System.EventHandler(this.existingCalSetupFunc_Click);
            // 
            // existingCalSetupFuncSeparator
            // 
            this.existingCalSetupFuncSeparator.Name = "existingCalSetupFuncSeparator";
            this.existingCalSetupFuncSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // RFCalCalibrateMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RFCalCalibrateMenu";
            this.Name = "RFCalCalibrateMenu";
            this.Size = new System.Drawing.Size(200, 666);
            this.Title = "Calibrate";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SubRMenuItem autocalSelect;
        private System.Windows.Forms.ToolStripSeparator autocalSelectSeparator;
        private SubRMenuItem manualCalSelect;
        private System.Windows.Forms.ToolStripSeparator manualCalSelectSeparator;
        private SubRMenuItem calWizardFunc;
        private System.Windows.Forms.ToolStripSeparator calWizardFuncSeparator;
        private SubRMenuItem existingCalSetupFunc;
        private System.Windows.Forms.ToolStripSeparator existingCalSetupFuncSeparator;
        private GroupSeparator strtPerformCalGrpSeparator;
    }
}
