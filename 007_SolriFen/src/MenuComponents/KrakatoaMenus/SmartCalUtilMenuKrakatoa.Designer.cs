namespace SolriFen.MenuComponents.KrakatoaMenus
{
    partial class SmartCalUtilMenuKrakatoa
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
            this.beginCharacterizationFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.beginCharacterizationFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.autoSenseTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.autoSenseTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.loadFileFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.loadFileFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.saveFileFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.saveFileFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.smartCalUtilFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.smartCalUtilFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.moduleOrientationSub = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.moduleOrientationSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.selfTestFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.selfTestFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Smart Cal";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.autoSenseTO,
            this.autoSenseTOSeparator,
            this.moduleOrientationSub,
            this.moduleOrientationSeparator,
            this.beginCharacterizationFunc,
            this.beginCharacterizationFuncSeparator,
            this.loadFileFunc,
            this.loadFileFuncSeparator,
            this.saveFileFunc,
            this.saveFileFuncSeparator,
            this.smartCalUtilFunc,
            this.smartCalUtilFuncSeparator,
            this.selfTestFunc,
            this.selfTestFuncSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 398);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            // 
            // beginCharacterizationFunc
            // 
            this.beginCharacterizationFunc.ActiveItem = false;
            this.beginCharacterizationFunc.AutoSize = false;
            this.beginCharacterizationFunc.HasAssociatedTable = false;
            this.beginCharacterizationFunc.Name = "beginCharacterizationFunc";
            this.beginCharacterizationFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.beginCharacterizationFunc.ParamLabel = "Begin Characterization";
            this.beginCharacterizationFunc.RadioGroupName = null;
            this.beginCharacterizationFunc.RadioSelected = false;
            this.beginCharacterizationFunc.Rollover = false;
            this.beginCharacterizationFunc.ShowChecked = false;
            this.beginCharacterizationFunc.ShowHasSubMenu = false;
            this.beginCharacterizationFunc.ShowRadio = true;
            this.beginCharacterizationFunc.Size = new System.Drawing.Size(198, 58);
            this.beginCharacterizationFunc.SubMenuName = null;
            this.beginCharacterizationFunc.TableName = null;
            this.beginCharacterizationFunc.Text = "Begin Characterization";
            this.beginCharacterizationFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.beginCharacterizationFunc.Click += new System.EventHandler(this.beginCharacterizationFunc_Click);
            // 
            // beginCharacterizationFuncSeparator
            // 
            this.beginCharacterizationFuncSeparator.Name = "beginCharacterizationFuncSeparator";
            this.beginCharacterizationFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // autoSenseTO
            // 
            this.autoSenseTO.ActiveItem = false;
            this.autoSenseTO.AutoSize = false;
            this.autoSenseTO.HasAssociatedTable = false;
            this.autoSenseTO.Name = "autoSenseTO";
            this.autoSenseTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.autoSenseTO.ParamLabel = "Auto Sense";
            this.autoSenseTO.RadioGroupName = null;
            this.autoSenseTO.RadioSelected = false;
            this.autoSenseTO.Rollover = false;
            this.autoSenseTO.ShowChecked = false;
            this.autoSenseTO.ShowHasSubMenu = false;
            this.autoSenseTO.ShowRadio = true;
            this.autoSenseTO.Size = new System.Drawing.Size(198, 58);
            this.autoSenseTO.SubMenuName = null;
            this.autoSenseTO.TableName = null;
            this.autoSenseTO.Text = "Auto Sense";
            this.autoSenseTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.autoSenseTO.ToggleSel1 = "On";
            this.autoSenseTO.ToggleSel2 = "Off";
            this.autoSenseTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.autoSenseTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.autoSenseTO.Click += new System.EventHandler(this.autoSenseTO_Click);
            // 
            // autoSenseTOSeparator
            // 
            this.autoSenseTOSeparator.Name = "autoSenseTOSeparator";
            this.autoSenseTOSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // loadFileFunc
            // 
            this.loadFileFunc.ActiveItem = false;
            this.loadFileFunc.AutoSize = false;
            this.loadFileFunc.HasAssociatedTable = false;
            this.loadFileFunc.Name = "loadFileFunc";
            this.loadFileFunc.NeedRedraw = true;
            this.loadFileFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.loadFileFunc.ParamLabel = "Load Charac. File";
            this.loadFileFunc.RadioGroupName = null;
            this.loadFileFunc.RadioSelected = false;
            this.loadFileFunc.Rollover = false;
            this.loadFileFunc.ShowChecked = false;
            this.loadFileFunc.ShowHasSubMenu = false;
            this.loadFileFunc.Size = new System.Drawing.Size(198, 58);
            this.loadFileFunc.SubMenuName = null;
            this.loadFileFunc.TableName = null;
            this.loadFileFunc.Text = "Load Charac. File";
            this.loadFileFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.loadFileFunc.Click += new System.EventHandler(this.loadFileFunc_Click);
            // 
            // loadFileFuncSeparator
            // 
            this.loadFileFuncSeparator.Name = "loadFileFuncSeparator";
            this.loadFileFuncSeparator.Size = new System.Drawing.Size(184, 6);
            // 
            // saveFileFunc
            // 
            this.saveFileFunc.ActiveItem = false;
            this.saveFileFunc.AutoSize = false;
            this.saveFileFunc.HasAssociatedTable = false;
            this.saveFileFunc.Name = "saveFileFunc";
            this.saveFileFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.saveFileFunc.ParamLabel = "Save Charac. File";
            this.saveFileFunc.RadioGroupName = null;
            this.saveFileFunc.RadioSelected = false;
            this.saveFileFunc.Rollover = false;
            this.saveFileFunc.ShowChecked = false;
            this.saveFileFunc.ShowHasSubMenu = false;
            this.saveFileFunc.ShowRadio = true;
            this.saveFileFunc.Size = new System.Drawing.Size(198, 58);
            this.saveFileFunc.SubMenuName = null;
            this.saveFileFunc.TableName = null;
            this.saveFileFunc.Text = "Save Charac. File";
            this.saveFileFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.saveFileFunc.Click += new System.EventHandler(this.saveFileFunc_Click);
            // 
            // saveFileFuncSeparator
            // 
            this.saveFileFuncSeparator.Name = "saveFileFuncSeparator";
            this.saveFileFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // smartCalUtilFunc
            // 
            this.smartCalUtilFunc.ActiveItem = false;
            this.smartCalUtilFunc.AutoSize = false;
            this.smartCalUtilFunc.HasAssociatedTable = false;
            this.smartCalUtilFunc.Name = "smartCalUtilFunc";
            this.smartCalUtilFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.smartCalUtilFunc.ParamLabel = "Utility";
            this.smartCalUtilFunc.RadioGroupName = null;
            this.smartCalUtilFunc.RadioSelected = false;
            this.smartCalUtilFunc.Rollover = false;
            this.smartCalUtilFunc.ShowChecked = false;
            this.smartCalUtilFunc.ShowHasSubMenu = false;
            this.smartCalUtilFunc.ShowRadio = true;
            this.smartCalUtilFunc.Size = new System.Drawing.Size(198, 58);
            this.smartCalUtilFunc.SubMenuName = null;
            this.smartCalUtilFunc.TableName = null;
            this.smartCalUtilFunc.Text = "Utility";
            this.smartCalUtilFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.smartCalUtilFunc.Click += new System.EventHandler(this.smartCalUtilFunc_Click);
            // 
            // smartCalUtilFuncSeparator
            // 
            this.smartCalUtilFuncSeparator.Name = "smartCalUtilFuncSeparator";
            this.smartCalUtilFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // moduleOrientationSub
            // 
            this.moduleOrientationSub.ActiveItem = false;
            this.moduleOrientationSub.AutoSize = false;
            this.moduleOrientationSub.Font = new System.Drawing.Font("Tahoma", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.moduleOrientationSub.HasAssociatedTable = false;
            this.moduleOrientationSub.Name = "moduleOrientationSub";
            this.moduleOrientationSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.moduleOrientationSub.ParamLabel = "Module Orientation";
            this.moduleOrientationSub.RadioGroupName = null;
            this.moduleOrientationSub.RadioSelected = false;
            this.moduleOrientationSub.Rollover = false;
            this.moduleOrientationSub.Selection = "P1=A;P2=B;P3=C;P4=D";
            this.moduleOrientationSub.ShowChecked = false;
            this.moduleOrientationSub.ShowHasSubMenu = false;
            this.moduleOrientationSub.ShowRadio = true;
            this.moduleOrientationSub.Size = new System.Drawing.Size(198, 58);
            this.moduleOrientationSub.SubMenuName = null;
            this.moduleOrientationSub.TableName = null;
            this.moduleOrientationSub.Text = "Module Orientation";
            this.moduleOrientationSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.moduleOrientationSub.Click += new System.EventHandler(this.moduleOrientationSub_Click);
            // 
            // moduleOrientationSeparator
            // 
            this.moduleOrientationSeparator.Name = "moduleOrientationSeparator";
            this.moduleOrientationSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // selfTestFunc
            // 
            this.selfTestFunc.ActiveItem = false;
            this.selfTestFunc.AutoSize = false;
            this.selfTestFunc.HasAssociatedTable = false;
            this.selfTestFunc.Name = "selfTestFunc";
            this.selfTestFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.selfTestFunc.ParamLabel = "SelfTest";
            this.selfTestFunc.RadioGroupName = null;
            this.selfTestFunc.RadioSelected = false;
            this.selfTestFunc.Rollover = false;
            this.selfTestFunc.ShowChecked = false;
            this.selfTestFunc.ShowHasSubMenu = false;
            this.selfTestFunc.ShowRadio = true;
            this.selfTestFunc.Size = new System.Drawing.Size(198, 58);
            this.selfTestFunc.SubMenuName = null;
            this.selfTestFunc.TableName = null;
            this.selfTestFunc.Text = "SelfTest";
            this.selfTestFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.selfTestFunc.Click += new System.EventHandler(this.selfTestFunc_Click);
            // 
            // selfTestFuncSeparator
            // 
            this.selfTestFuncSeparator.Name = "selfTestFuncSeparator";
            this.selfTestFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // SmartCalUtilMenuKrakatoa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "SmartCalUtilMenuKrakatoa";
            this.Name = "SmartCalUtilMenuKrakatoa";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "Smart Cal";
            this.Load += new System.EventHandler(this.SmartCalUtilMenuKrakatoa_Load);
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
