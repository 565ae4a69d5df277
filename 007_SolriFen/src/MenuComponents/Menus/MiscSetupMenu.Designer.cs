namespace SolriFen.MenuComponents.Menus
{
    partial class MiscSetupMenu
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
            this.manageOptionsDlg = new SubRMenuItem();
            this.manageOptionsDlgSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.instrSetttingDlg = new SubRMenuItem();
            this.instrumentSettingDlgSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.snpSetupSub = new SubRMenuItem();
            this.snpSetupSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.includeOptTO = new ToggleRMenuItem();
            this.includeOptTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.dataFileSetupLO = new MenuLabel();
            this.dataFileGrpSetup = new GroupSeparator();
            this.dataFileSetupLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.installOptions = new SubRMenuItem();
            this.installedOptionsSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mxpSetupSub = new SubRMenuItem();
            this.mxpSetupSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mxpSetupTO = new ToggleRMenuItem();
            this.snpSetupDlgSub = new SubRMenuItem();
            this.s1PTO = new ToggleRMenuItem();
            this.s1PTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Misc. Setup";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.manageOptionsDlg,
            this.manageOptionsDlgSeparator,
            this.instrSetttingDlg,
            this.instrumentSettingDlgSeparator,
            this.installOptions,
            this.installedOptionsSeparator,
            this.snpSetupSub,
            this.snpSetupDlgSub,
            this.snpSetupSubSeparator,
            this.s1PTO,
            this.s1PTOSeparator,
            this.mxpSetupSub,
            this.mxpSetupTO,
            this.mxpSetupSubSeparator,
            this.dataFileGrpSetup,
            this.dataFileSetupLO,
            this.dataFileSetupLOSeparator,
            this.includeOptTO,
            this.includeOptTOSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(165, 627);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            // 
            // manageOptionsDlg
            // 
            this.manageOptionsDlg.ActiveItem = false;
            this.manageOptionsDlg.AutoSize = false;
            this.manageOptionsDlg.HasAssociatedTable = false;
            this.manageOptionsDlg.Name = "manageOptionsDlg";
            this.manageOptionsDlg.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.manageOptionsDlg.ParamLabel = "Manage Options";
            this.manageOptionsDlg.RadioGroupName = null;
            this.manageOptionsDlg.RadioSelected = false;
            this.manageOptionsDlg.Rollover = false;
            this.manageOptionsDlg.ShowChecked = false;
            this.manageOptionsDlg.ShowHasSubMenu = false;
            this.manageOptionsDlg.ShowRadio = true;
            this.manageOptionsDlg.Size = new System.Drawing.Size(198, 58);
            this.manageOptionsDlg.SubMenuName = null;
            this.manageOptionsDlg.TableName = null;
            this.manageOptionsDlg.Text = "Manage Options";
            this.manageOptionsDlg.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.manageOptionsDlg.Click += new System.EventHandler(this.manageOptionsDlg_Click);
            // 
            // manageOptionsDlgSeparator
            // 
            this.manageOptionsDlgSeparator.Name = "manageOptionsDlgSeparator";
            this.manageOptionsDlgSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // instrSetttingDlg
            // 
            this.instrSetttingDlg.ActiveItem = false;
            this.instrSetttingDlg.AutoSize = false;
            this.instrSetttingDlg.HasAssociatedTable = false;
            this.instrSetttingDlg.Name = "instrSetttingDlg";
            this.instrSetttingDlg.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.instrSetttingDlg.ParamLabel = "Instrument Settings";
            this.instrSetttingDlg.RadioGroupName = null;
            this.instrSetttingDlg.RadioSelected = false;
            this.instrSetttingDlg.Rollover = false;
            this.instrSetttingDlg.ShowChecked = false;
            this.instrSetttingDlg.ShowHasSubMenu = false;
            this.instrSetttingDlg.ShowRadio = true;
            this.instrSetttingDlg.Size = new System.Drawing.Size(198, 58);
            this.instrSetttingDlg.SubMenuName = null;
            this.instrSetttingDlg.TableName = null;
            this.instrSetttingDlg.Text = "Instrument Settings";
            this.instrSetttingDlg.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.instrSetttingDlg.Click += new System.EventHandler(this.instrSettingDlg_Click);
            // 
            // instrumentSettingDlgSeparator
            // 
            this.instrumentSettingDlgSeparator.Name = "instrumentSettingDlgSeparator";
            this.instrumentSettingDlgSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // snpSetupSub
            // 
            this.snpSetupSub.ActiveItem = false;
            this.snpSetupSub.AutoSize = false;
            this.snpSetupSub.HasAssociatedTable = false;
            this.snpSetupSub.Name = "snpSetupSub";
            this.snpSetupSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.snpSetupSub.ParamLabel = "SnP Files Setup";
            this.snpSetupSub.RadioGroupName = null;
            this.snpSetupSub.RadioSelected = false;
            this.snpSetupSub.Rollover = false;
            this.snpSetupSub.ShowChecked = false;
            this.snpSetupSub.ShowHasSubMenu = true;
            this.snpSetupSub.ShowRadio = true;
            this.snpSetupSub.Size = new System.Drawing.Size(198, 58);
            this.snpSetupSub.SubMenuName = "SnpSetupMenu";
            this.snpSetupSub.TableName = null;
            this.snpSetupSub.Text = "SnP Files Setup";
            this.snpSetupSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // snpSetupSubSeparator
            // 
            this.snpSetupSubSeparator.Name = "snpSetupSubSeparator";
            this.snpSetupSubSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // includeOptTO
            // 
            this.includeOptTO.ActiveItem = false;
            this.includeOptTO.AutoSize = false;
            this.includeOptTO.HasAssociatedTable = false;
            this.includeOptTO.Name = "includeOptTO";
            this.includeOptTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.includeOptTO.ParamLabel = "Include Header";
            this.includeOptTO.RadioGroupName = null;
            this.includeOptTO.RadioSelected = false;
            this.includeOptTO.Rollover = false;
            this.includeOptTO.ShowChecked = false;
            this.includeOptTO.ShowHasSubMenu = false;
            this.includeOptTO.ShowRadio = true;
            this.includeOptTO.Size = new System.Drawing.Size(198, 58);
            this.includeOptTO.SubMenuName = null;
            this.includeOptTO.TableName = null;
            this.includeOptTO.Text = "Include Header";
            this.includeOptTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.includeOptTO.ToggleSel1 = "ON";
            this.includeOptTO.ToggleSel2 = "OFF";
            this.includeOptTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.includeOptTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.includeOptTO.Click += new System.EventHandler(this.includeOptTO_Click);
            // 
            // includeOptTOSeparator
            // 
            this.includeOptTOSeparator.Name = "includeOptTOSeparator";
            this.includeOptTOSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // dataFileSetupLO
            // 
            this.dataFileSetupLO.AutoSize = false;
            this.dataFileSetupLO.Font = new System.Drawing.Font("Tahoma", 12F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataFileSetupLO.ForeColor = System.Drawing.Color.Blue;
            this.dataFileSetupLO.Name = "dataFileSetupLO";
            this.dataFileSetupLO.ParamLabel = "Data File Setup";
            this.dataFileSetupLO.Size = new System.Drawing.Size(196, 19);
            this.dataFileSetupLO.Text = "Data File Setup";
            // 
            // dataFileGrpSetup
            // 
            this.dataFileGrpSetup.LineColor = System.Drawing.Color.DarkBlue;
            this.dataFileGrpSetup.Name = "dataFileGrpSetup";
            this.dataFileGrpSetup.Size = new System.Drawing.Size(163, 6);
            // 
            // dataFileSetupLOSeparator
            // 
            this.dataFileSetupLOSeparator.Name = "dataFileSetupLOSeparator";
            this.dataFileSetupLOSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // installOptions
            // 
            this.installOptions.ActiveItem = false;
            this.installOptions.AutoSize = false;
            this.installOptions.HasAssociatedTable = false;
            this.installOptions.Name = "installOptions";
            this.installOptions.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.installOptions.ParamLabel = "Installed Options";
            this.installOptions.RadioGroupName = null;
            this.installOptions.RadioSelected = false;
            this.installOptions.Rollover = false;
            this.installOptions.ShowChecked = false;
            this.installOptions.ShowHasSubMenu = false;
            this.installOptions.ShowRadio = true;
            this.installOptions.Size = new System.Drawing.Size(198, 58);
            this.installOptions.SubMenuName = null;
            this.installOptions.TableName = null;
            this.installOptions.Text = "Installed Options";
            this.installOptions.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.installOptions.Click += new System.EventHandler(this.installOptions_Click);
            // 
            // installedOptionsSeparator
            // 
            this.installedOptionsSeparator.Name = "installedOptionsSeparator";
            this.installedOptionsSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // mxpSetupSub
            // 
            this.mxpSetupSub.ActiveItem = false;
            this.mxpSetupSub.AutoSize = false;
            this.mxpSetupSub.HasAssociatedTable = false;
            this.mxpSetupSub.Name = "mxpSetupSub";
            this.mxpSetupSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mxpSetupSub.ParamLabel = "MnP Files Setup";
            this.mxpSetupSub.RadioGroupName = null;
            this.mxpSetupSub.RadioSelected = false;
            this.mxpSetupSub.Rollover = false;
            this.mxpSetupSub.ShowChecked = false;
            this.mxpSetupSub.ShowHasSubMenu = false;
            this.mxpSetupSub.ShowRadio = true;
            this.mxpSetupSub.Size = new System.Drawing.Size(198, 58);
            this.mxpSetupSub.SubMenuName = null;
            this.mxpSetupSub.TableName = null;
            this.mxpSetupSub.Text = "MnP Files Setup";
            this.mxpSetupSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mxpSetupSub.Click += new System.EventHandler(this.mxpSetupSub_Click);
            // 
            // mxpSetupSubSeparator
            // 
            this.mxpSetupSubSeparator.Name = "mxpSetupSubSeparator";
            this.mxpSetupSubSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // mxpSetupTO
            // 
            this.mxpSetupTO.ActiveItem = false;
            this.mxpSetupTO.AutoSize = false;
            this.mxpSetupTO.HasAssociatedTable = false;
            this.mxpSetupTO.Name = "mxpSetupTO";
            this.mxpSetupTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.mxpSetupTO.ParamLabel = "M2P Port Setup";
            this.mxpSetupTO.RadioGroupName = null;
            this.mxpSetupTO.RadioSelected = false;
            this.mxpSetupTO.Rollover = false;
            this.mxpSetupTO.ShowChecked = false;
            this.mxpSetupTO.ShowHasSubMenu = false;
            this.mxpSetupTO.ShowRadio = true;
            this.mxpSetupTO.Size = new System.Drawing.Size(198, 58);
            this.mxpSetupTO.SubMenuName = null;
            this.mxpSetupTO.TableName = null;
            this.mxpSetupTO.Text = "M2P Port Setup";
            this.mxpSetupTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.mxpSetupTO.ToggleSel1 = "(1:2)";
            this.mxpSetupTO.ToggleSel2 = "(2:1)";
            this.mxpSetupTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.mxpSetupTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.mxpSetupTO.Click += new System.EventHandler(this.mxpSetupTO_Click);
            // 
            // snpSetupDlgSub
            // 
            this.snpSetupDlgSub.ActiveItem = false;
            this.snpSetupDlgSub.AutoSize = false;
            this.snpSetupDlgSub.HasAssociatedTable = false;
            this.snpSetupDlgSub.Name = "snpSetupDlgSub";
            this.snpSetupDlgSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.snpSetupDlgSub.ParamLabel = "SnP Files Setup";
            this.snpSetupDlgSub.RadioGroupName = null;
            this.snpSetupDlgSub.RadioSelected = false;
            this.snpSetupDlgSub.Rollover = false;
            this.snpSetupDlgSub.ShowChecked = false;
            this.snpSetupDlgSub.ShowHasSubMenu = false;
            this.snpSetupDlgSub.ShowRadio = true;
            this.snpSetupDlgSub.Size = new System.Drawing.Size(198, 58);
            this.snpSetupDlgSub.SubMenuName = null;
            this.snpSetupDlgSub.TableName = null;
            this.snpSetupDlgSub.Text = "SnP Files Setup";
            this.snpSetupDlgSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.snpSetupDlgSub.Click += new System.EventHandler(this.snpSetupDlgSub_Click);
            // 
            // s1PTO
            // 
            this.s1PTO.ActiveItem = false;
            this.s1PTO.AutoSize = false;
            this.s1PTO.HasAssociatedTable = false;
            this.s1PTO.Name = "s1PTO";
            this.s1PTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.s1PTO.ParamLabel = "S1P Port Setup";
            this.s1PTO.RadioGroupName = null;
            this.s1PTO.RadioSelected = false;
            this.s1PTO.Rollover = false;
            this.s1PTO.ShowChecked = false;
            this.s1PTO.ShowHasSubMenu = false;
            this.s1PTO.ShowRadio = true;
            this.s1PTO.Size = new System.Drawing.Size(198, 58);
            this.s1PTO.SubMenuName = null;
            this.s1PTO.TableName = null;
            this.s1PTO.Text = "S1P Port Setup";
            this.s1PTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.s1PTO.ToggleSel1 = "Port 1";
            this.s1PTO.ToggleSel2 = "Port 2";
            this.s1PTO.ToggleType = GUIEnum.ToggleType.DrivingPort;
            this.s1PTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.s1PTO.Click += new System.EventHandler(this.s1PTO_Click);
            // 
            // s1PTOSeparator
            // 
            this.s1PTOSeparator.Name = "s1PTOSeparator";
            this.s1PTOSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // MiscSetupMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "MiscSetupMenu";
            this.Name = "MiscSetupMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "Misc. Setup";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SubRMenuItem manageOptionsDlg;
        private System.Windows.Forms.ToolStripSeparator manageOptionsDlgSeparator;
        private SubRMenuItem instrSetttingDlg;
        private System.Windows.Forms.ToolStripSeparator instrumentSettingDlgSeparator;
        private SubRMenuItem snpSetupSub;
        private System.Windows.Forms.ToolStripSeparator snpSetupSubSeparator;
        private ToggleRMenuItem includeOptTO;
        private System.Windows.Forms.ToolStripSeparator includeOptTOSeparator;
        private GroupSeparator dataFileGrpSetup;
        private MenuLabel dataFileSetupLO;
        private System.Windows.Forms.ToolStripSeparator dataFileSetupLOSeparator;
        private SubRMenuItem installOptions;
        private System.Windows.Forms.ToolStripSeparator installedOptionsSeparator;
        private SubRMenuItem mxpSetupSub;
        private ToggleRMenuItem mxpSetupTO;
        private System.Windows.Forms.ToolStripSeparator mxpSetupSubSeparator;
        private SubRMenuItem snpSetupDlgSub;
        private ToggleRMenuItem s1PTO;
        private System.Windows.Forms.ToolStripSeparator s1PTOSeparator;
    }
}
