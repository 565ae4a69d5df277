using AC_MiddleTierPublic.Utilities;

namespace SolriFen.MenuComponents.Menus
{
    partial class PowerMeterAddressSub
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
            this.extPwrMeterAddressPE = new NumericRMenuItem();
            this.extPowerMeterAddressPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.WBandPowerMeterAddressPE = new NumericRMenuItem();
            this.WBandPowerMeterAddressPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.DBandPowerMeterAddressPE = new NumericRMenuItem();
            this.DBandPowerMeterAddressPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.DBandPowerMeterConfig = new SubRMenuItem();
            this.BroadbandPowerMeterAddressPE = new NumericRMenuItem();
            this.BroadbandPowerMeterAddressPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.checkPowerMeterAddressPE = new NumericRMenuItem();
            this.checkPowerMeterAddressSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.checkPowerMeterAddressFunc = new SubRMenuItem();
            this.checkPowerMeterGroupSeparator = new GroupSeparator();
            this.GBandPowerMeterAddressPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.GBandPowerMeterConfig = new SubRMenuItem();
            this.GBandPowerMeterAddressPE = new NumericRMenuItem();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Power Meters";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.extPwrMeterAddressPE,
            this.extPowerMeterAddressPESeparator,
            this.WBandPowerMeterAddressPE,
            this.WBandPowerMeterAddressPESeparator,
            this.DBandPowerMeterAddressPE,
            this.DBandPowerMeterConfig,
            this.DBandPowerMeterAddressPESeparator,
            this.GBandPowerMeterAddressPE,
            this.GBandPowerMeterConfig,
            this.GBandPowerMeterAddressPESeparator,
            this.BroadbandPowerMeterAddressPE,
            this.BroadbandPowerMeterAddressPESeparator,
            this.checkPowerMeterGroupSeparator,
            this.checkPowerMeterAddressPE,
            this.checkPowerMeterAddressFunc,
            this.checkPowerMeterAddressSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(177, 593);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 562);
            // 
            // extPwrMeterAddressPE
            // 
            this.extPwrMeterAddressPE.ActiveItem = false;
            this.extPwrMeterAddressPE.AutoSize = false;
            this.extPwrMeterAddressPE.DecimalPlaces = 0;
            this.extPwrMeterAddressPE.DecimalPlacesStr = "N0";
            this.extPwrMeterAddressPE.DielectricVal = 1.000649D;
            this.extPwrMeterAddressPE.DNumericVal = 13D;
            this.extPwrMeterAddressPE.HasAssociatedTable = false;
            this.extPwrMeterAddressPE.LabelTrailingString = "";
            this.extPwrMeterAddressPE.LargeIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.extPwrMeterAddressPE.MaximumVal = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.extPwrMeterAddressPE.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.extPwrMeterAddressPE.Name = "extPwrMeterAddressPE";
            this.extPwrMeterAddressPE.NumericVal = new decimal(new int[] {
            13000,
            0,
            0,
            196608});
            this.extPwrMeterAddressPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.extPwrMeterAddressPE.ParamLabel = "Ext. Power Meter";
            this.extPwrMeterAddressPE.ParamLabelVal = "";
            this.extPwrMeterAddressPE.PreceedingString = "";
            this.extPwrMeterAddressPE.RadioGroupName = null;
            this.extPwrMeterAddressPE.RadioSelected = false;
            this.extPwrMeterAddressPE.Rollover = false;
            this.extPwrMeterAddressPE.ShowChecked = false;
            this.extPwrMeterAddressPE.ShowHasSubMenu = false;
            this.extPwrMeterAddressPE.ShowRadio = true;
            this.extPwrMeterAddressPE.Size = new System.Drawing.Size(198, 58);
            this.extPwrMeterAddressPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.extPwrMeterAddressPE.SubMenuName = null;
            this.extPwrMeterAddressPE.TableName = null;
            this.extPwrMeterAddressPE.TerminatorPrefix = Terminator.TerminatorPrefix.None;
            this.extPwrMeterAddressPE.TerminatorType = Terminator.TerminatorType.None;
            this.extPwrMeterAddressPE.Text = "Ext. Power Meter";
            this.extPwrMeterAddressPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.extPwrMeterAddressPE.TrailingString = "";
            this.extPwrMeterAddressPE.NumericValueChanged += new System.EventHandler(this.powerMeterAddressPE_NumericValueChanged);
            // 
            // extPowerMeterAddressPESeparator
            // 
            this.extPowerMeterAddressPESeparator.Name = "extPowerMeterAddressPESeparator";
            this.extPowerMeterAddressPESeparator.Size = new System.Drawing.Size(175, 6);
            // 
            // WBandPowerMeterAddressPE
            // 
            this.WBandPowerMeterAddressPE.ActiveItem = false;
            this.WBandPowerMeterAddressPE.AutoSize = false;
            this.WBandPowerMeterAddressPE.DecimalPlaces = 0;
            this.WBandPowerMeterAddressPE.DecimalPlacesStr = "N0";
            this.WBandPowerMeterAddressPE.DielectricVal = 1.000649D;
            this.WBandPowerMeterAddressPE.DNumericVal = 15D;
            this.WBandPowerMeterAddressPE.HasAssociatedTable = false;
            this.WBandPowerMeterAddressPE.LabelTrailingString = "";
            this.WBandPowerMeterAddressPE.LargeIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.WBandPowerMeterAddressPE.MaximumVal = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.WBandPowerMeterAddressPE.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.WBandPowerMeterAddressPE.Name = "WBandPowerMeterAddressPE";
            this.WBandPowerMeterAddressPE.NumericVal = new decimal(new int[] {
            15000,
            0,
            0,
            196608});
            this.WBandPowerMeterAddressPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.WBandPowerMeterAddressPE.ParamLabel = "W-Band Power Meter";
            this.WBandPowerMeterAddressPE.ParamLabelVal = "W-Band Power Meter";
            this.WBandPowerMeterAddressPE.PreceedingString = "";
            this.WBandPowerMeterAddressPE.RadioGroupName = null;
            this.WBandPowerMeterAddressPE.RadioSelected = false;
            this.WBandPowerMeterAddressPE.Rollover = false;
            this.WBandPowerMeterAddressPE.ShowChecked = false;
            this.WBandPowerMeterAddressPE.ShowHasSubMenu = false;
            this.WBandPowerMeterAddressPE.ShowRadio = true;
            this.WBandPowerMeterAddressPE.Size = new System.Drawing.Size(198, 58);
            this.WBandPowerMeterAddressPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.WBandPowerMeterAddressPE.SubMenuName = null;
            this.WBandPowerMeterAddressPE.TableName = null;
            this.WBandPowerMeterAddressPE.TerminatorPrefix = Terminator.TerminatorPrefix.None;
            this.WBandPowerMeterAddressPE.TerminatorType = Terminator.TerminatorType.None;
            this.WBandPowerMeterAddressPE.Text = "W-Band Power Meter";
            this.WBandPowerMeterAddressPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.WBandPowerMeterAddressPE.TrailingString = "";
            this.WBandPowerMeterAddressPE.NumericValueChanged += new System.EventHandler(this.WBandPowerMeterAddressPE_NumericValueChanged);
            // 
            // WBandPowerMeterAddressPESeparator
            // 
            this.WBandPowerMeterAddressPESeparator.Name = "WBandPowerMeterAddressPESeparator";
            this.WBandPowerMeterAddressPESeparator.Size = new System.Drawing.Size(175, 6);
            // 
            // DBandPowerMeterAddressPE
            // 
            this.DBandPowerMeterAddressPE.ActiveItem = false;
            this.DBandPowerMeterAddressPE.AutoSize = false;
            this.DBandPowerMeterAddressPE.DecimalPlaces = 0;
            this.DBandPowerMeterAddressPE.DecimalPlacesStr = "N0";
            this.DBandPowerMeterAddressPE.DielectricVal = 1.000649D;
            this.DBandPowerMeterAddressPE.DNumericVal = 17D;
            this.DBandPowerMeterAddressPE.HasAssociatedTable = false;
            this.DBandPowerMeterAddressPE.LabelTrailingString = "";
            this.DBandPowerMeterAddressPE.LargeIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.DBandPowerMeterAddressPE.MaximumVal = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.DBandPowerMeterAddressPE.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.DBandPowerMeterAddressPE.Name = "DBandPowerMeterAddressPE";
            this.DBandPowerMeterAddressPE.NumericVal = new decimal(new int[] {
            17000,
            0,
            0,
            196608});
            this.DBandPowerMeterAddressPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.DBandPowerMeterAddressPE.ParamLabel = "D-Band Power Meter";
            this.DBandPowerMeterAddressPE.ParamLabelVal = "D-Band Power Meter";
            this.DBandPowerMeterAddressPE.PreceedingString = "";
            this.DBandPowerMeterAddressPE.RadioGroupName = null;
            this.DBandPowerMeterAddressPE.RadioSelected = false;
            this.DBandPowerMeterAddressPE.Rollover = false;
            this.DBandPowerMeterAddressPE.ShowChecked = false;
            this.DBandPowerMeterAddressPE.ShowHasSubMenu = false;
            this.DBandPowerMeterAddressPE.ShowRadio = true;
            this.DBandPowerMeterAddressPE.Size = new System.Drawing.Size(198, 58);
            this.DBandPowerMeterAddressPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.DBandPowerMeterAddressPE.SubMenuName = null;
            this.DBandPowerMeterAddressPE.TableName = null;
            this.DBandPowerMeterAddressPE.TerminatorPrefix = Terminator.TerminatorPrefix.None;
            this.DBandPowerMeterAddressPE.TerminatorType = Terminator.TerminatorType.None;
            this.DBandPowerMeterAddressPE.Text = "D-Band Power Meter";
            this.DBandPowerMeterAddressPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.DBandPowerMeterAddressPE.TrailingString = "";
            this.DBandPowerMeterAddressPE.NumericValueChanged += new System.EventHandler(this.DBandPowerMeterAddressPE_NumericValueChanged);
            // 
            // DBandPowerMeterAddressPESeparator
            // 
            this.DBandPowerMeterAddressPESeparator.Name = "DBandPowerMeterAddressPESeparator";
            this.DBandPowerMeterAddressPESeparator.Size = new System.Drawing.Size(175, 6);
            // 
            // DBandPowerMeterConfig
            // 
            this.DBandPowerMeterConfig.ActiveItem = false;
            this.DBandPowerMeterConfig.AutoSize = false;
            this.DBandPowerMeterConfig.HasAssociatedTable = false;
            this.DBandPowerMeterConfig.Name = "DBandPowerMeterConfig";
            this.DBandPowerMeterConfig.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.DBandPowerMeterConfig.ParamLabel = "Config DBand Power Meter";
            this.DBandPowerMeterConfig.RadioGroupName = null;
            this.DBandPowerMeterConfig.RadioSelected = false;
            this.DBandPowerMeterConfig.Rollover = false;
            this.DBandPowerMeterConfig.ShowChecked = false;
            this.DBandPowerMeterConfig.ShowHasSubMenu = false;
            this.DBandPowerMeterConfig.ShowRadio = true;
            this.DBandPowerMeterConfig.Size = new System.Drawing.Size(198, 58);
            this.DBandPowerMeterConfig.SubMenuName = null;
            this.DBandPowerMeterConfig.TableName = null;
            this.DBandPowerMeterConfig.Text = "Config DBand Power Meter";
            this.DBandPowerMeterConfig.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.DBandPowerMeterConfig.Click += new System.EventHandler(this.DBandPowerMeterConfig_Click);
            // 
            // BroadbandPowerMeterAddressPE
            // 
            this.BroadbandPowerMeterAddressPE.ActiveItem = false;
            this.BroadbandPowerMeterAddressPE.AutoSize = false;
            this.BroadbandPowerMeterAddressPE.DecimalPlaces = 0;
            this.BroadbandPowerMeterAddressPE.DecimalPlacesStr = "N0";
            this.BroadbandPowerMeterAddressPE.DielectricVal = 1.000649D;
            this.BroadbandPowerMeterAddressPE.DNumericVal = 20D;
            this.BroadbandPowerMeterAddressPE.HasAssociatedTable = false;
            this.BroadbandPowerMeterAddressPE.LabelTrailingString = "";
            this.BroadbandPowerMeterAddressPE.LargeIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.BroadbandPowerMeterAddressPE.MaximumVal = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.BroadbandPowerMeterAddressPE.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.BroadbandPowerMeterAddressPE.Name = "BroadbandPowerMeterAddressPE";
            this.BroadbandPowerMeterAddressPE.NumericVal = new decimal(new int[] {
            2000,
            0,
            0,
            131072});
            this.BroadbandPowerMeterAddressPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.BroadbandPowerMeterAddressPE.ParamLabel = "BroadBand Power Sensor";
            this.BroadbandPowerMeterAddressPE.ParamLabelVal = "BroadBand Power Sensor";
            this.BroadbandPowerMeterAddressPE.PreceedingString = "";
            this.BroadbandPowerMeterAddressPE.RadioGroupName = null;
            this.BroadbandPowerMeterAddressPE.RadioSelected = false;
            this.BroadbandPowerMeterAddressPE.Rollover = false;
            this.BroadbandPowerMeterAddressPE.ShowChecked = false;
            this.BroadbandPowerMeterAddressPE.ShowHasSubMenu = false;
            this.BroadbandPowerMeterAddressPE.ShowRadio = true;
            this.BroadbandPowerMeterAddressPE.Size = new System.Drawing.Size(198, 58);
            this.BroadbandPowerMeterAddressPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.BroadbandPowerMeterAddressPE.SubMenuName = null;
            this.BroadbandPowerMeterAddressPE.TableName = null;
            this.BroadbandPowerMeterAddressPE.TerminatorPrefix = Terminator.TerminatorPrefix.None;
            this.BroadbandPowerMeterAddressPE.TerminatorType = Terminator.TerminatorType.None;
            this.BroadbandPowerMeterAddressPE.Text = "BroadBand Power Sensor";
            this.BroadbandPowerMeterAddressPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.BroadbandPowerMeterAddressPE.TrailingString = "";
            this.BroadbandPowerMeterAddressPE.NumericValueChanged += new System.EventHandler(this.BroadbandPowerMeterAddressPE_NumericValueChanged);
            // 
            // BroadbandPowerMeterAddressPESeparator
            // 
            this.BroadbandPowerMeterAddressPESeparator.Name = "BroadbandPowerMeterAddressPESeparator";
            this.BroadbandPowerMeterAddressPESeparator.Size = new System.Drawing.Size(175, 6);
            // 
            // checkPowerMeterAddressPE
            // 
            this.checkPowerMeterAddressPE.ActiveItem = false;
            this.checkPowerMeterAddressPE.AutoSize = false;
            this.checkPowerMeterAddressPE.DecimalPlaces = 0;
            this.checkPowerMeterAddressPE.DecimalPlacesStr = "N0";
            this.checkPowerMeterAddressPE.DielectricVal = 1.000649D;
            this.checkPowerMeterAddressPE.DNumericVal = 13D;
            this.checkPowerMeterAddressPE.HasAssociatedTable = false;
            this.checkPowerMeterAddressPE.LabelTrailingString = "";
            this.checkPowerMeterAddressPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.checkPowerMeterAddressPE.MaximumVal = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.checkPowerMeterAddressPE.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.checkPowerMeterAddressPE.Name = "checkPowerMeterAddressPE";
            this.checkPowerMeterAddressPE.NumericVal = new decimal(new int[] {
            13000,
            0,
            0,
            196608});
            this.checkPowerMeterAddressPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.checkPowerMeterAddressPE.ParamLabel = "PM Address";
            this.checkPowerMeterAddressPE.ParamLabelVal = "";
            this.checkPowerMeterAddressPE.PreceedingString = "";
            this.checkPowerMeterAddressPE.RadioGroupName = null;
            this.checkPowerMeterAddressPE.RadioSelected = false;
            this.checkPowerMeterAddressPE.Rollover = false;
            this.checkPowerMeterAddressPE.ShowChecked = false;
            this.checkPowerMeterAddressPE.ShowHasSubMenu = false;
            this.checkPowerMeterAddressPE.ShowRadio = true;
            this.checkPowerMeterAddressPE.Size = new System.Drawing.Size(198, 58);
            this.checkPowerMeterAddressPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.checkPowerMeterAddressPE.SubMenuName = null;
            this.checkPowerMeterAddressPE.TableName = null;
            this.checkPowerMeterAddressPE.TerminatorPrefix = Terminator.TerminatorPrefix.None;
            this.checkPowerMeterAddressPE.TerminatorType = Terminator.TerminatorType.None;
            this.checkPowerMeterAddressPE.Text = "PM Address";
            this.checkPowerMeterAddressPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.checkPowerMeterAddressPE.TrailingString = "";
            this.checkPowerMeterAddressPE.NumericValueChanged += new System.EventHandler(this.checkPowerMeterAddressPE_NumericValueChanged);
            // 
            // checkPowerMeterAddressSeparator
            // 
            this.checkPowerMeterAddressSeparator.Name = "checkPowerMeterAddressSeparator";
            this.checkPowerMeterAddressSeparator.Size = new System.Drawing.Size(175, 6);
            // 
            // checkPowerMeterAddressFunc
            // 
            this.checkPowerMeterAddressFunc.ActiveItem = false;
            this.checkPowerMeterAddressFunc.AutoSize = false;
            this.checkPowerMeterAddressFunc.HasAssociatedTable = false;
            this.checkPowerMeterAddressFunc.Name = "checkPowerMeterAddressFunc";
            this.checkPowerMeterAddressFunc.NeedRedraw = true;
            this.checkPowerMeterAddressFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.checkPowerMeterAddressFunc.ParamLabel = "Check Power Meter";
            this.checkPowerMeterAddressFunc.RadioGroupName = null;
            this.checkPowerMeterAddressFunc.RadioSelected = false;
            this.checkPowerMeterAddressFunc.Rollover = false;
            this.checkPowerMeterAddressFunc.ShowChecked = false;
            this.checkPowerMeterAddressFunc.ShowHasSubMenu = false;
            this.checkPowerMeterAddressFunc.ShowRadio = true;
            this.checkPowerMeterAddressFunc.Size = new System.Drawing.Size(198, 58);
            this.checkPowerMeterAddressFunc.SubMenuName = null;
            this.checkPowerMeterAddressFunc.TableName = null;
            this.checkPowerMeterAddressFunc.Text = "Check Power Meter";
            this.checkPowerMeterAddressFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.checkPowerMeterAddressFunc.Click += new System.EventHandler(this.checkPowerMeterAddressFunc_Click);
            // 
            // checkPowerMeterGroupSeparator
            // 
            this.checkPowerMeterGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.checkPowerMeterGroupSeparator.Name = "checkPowerMeterGroupSeparator";
            this.checkPowerMeterGroupSeparator.Size = new System.Drawing.Size(175, 6);
            // 
            // GBandPowerMeterAddressPESeparator
            // 
            this.GBandPowerMeterAddressPESeparator.Name = "GBandPowerMeterAddressPESeparator";
            this.GBandPowerMeterAddressPESeparator.Size = new System.Drawing.Size(175, 6);
            // 
            // GBandPowerMeterConfig
            // 
            this.GBandPowerMeterConfig.ActiveItem = false;
            this.GBandPowerMeterConfig.AutoSize = false;
            this.GBandPowerMeterConfig.HasAssociatedTable = false;
            this.GBandPowerMeterConfig.Name = "GBandPowerMeterConfig";
            this.GBandPowerMeterConfig.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.GBandPowerMeterConfig.ParamLabel = "Config GBand Power Meter";
            this.GBandPowerMeterConfig.RadioGroupName = null;
            this.GBandPowerMeterConfig.RadioSelected = false;
            this.GBandPowerMeterConfig.Rollover = false;
            this.GBandPowerMeterConfig.ShowChecked = false;
            this.GBandPowerMeterConfig.ShowHasSubMenu = false;
            this.GBandPowerMeterConfig.ShowRadio = true;
            this.GBandPowerMeterConfig.Size = new System.Drawing.Size(198, 58);
            this.GBandPowerMeterConfig.SubMenuName = null;
            this.GBandPowerMeterConfig.TableName = null;
            this.GBandPowerMeterConfig.Text = "Config GBand Power Meter";
            this.GBandPowerMeterConfig.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.GBandPowerMeterConfig.Click += new System.EventHandler(this.GBandPowerMeterConfig_Click);
            // 
            // GBandPowerMeterAddressPE
            // 
            this.GBandPowerMeterAddressPE.ActiveItem = false;
            this.GBandPowerMeterAddressPE.AutoSize = false;
            this.GBandPowerMeterAddressPE.DecimalPlaces = 0;
            this.GBandPowerMeterAddressPE.DecimalPlacesStr = "N0";
            this.GBandPowerMeterAddressPE.DielectricVal = 1.000649D;
            this.GBandPowerMeterAddressPE.DNumericVal = 18D;
            this.GBandPowerMeterAddressPE.HasAssociatedTable = false;
            this.GBandPowerMeterAddressPE.LabelTrailingString = "";
            this.GBandPowerMeterAddressPE.LargeIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.GBandPowerMeterAddressPE.MaximumVal = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.GBandPowerMeterAddressPE.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.GBandPowerMeterAddressPE.Name = "GBandPowerMeterAddressPE";
            this.GBandPowerMeterAddressPE.NumericVal = new decimal(new int[] {
            18000,
            0,
            0,
            196608});
            this.GBandPowerMeterAddressPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.GBandPowerMeterAddressPE.ParamLabel = "G-Band Power Meter";
            this.GBandPowerMeterAddressPE.ParamLabelVal = "G-Band Power Meter";
            this.GBandPowerMeterAddressPE.PreceedingString = "";
            this.GBandPowerMeterAddressPE.RadioGroupName = null;
            this.GBandPowerMeterAddressPE.RadioSelected = false;
            this.GBandPowerMeterAddressPE.Rollover = false;
            this.GBandPowerMeterAddressPE.ShowChecked = false;
            this.GBandPowerMeterAddressPE.ShowHasSubMenu = false;
            this.GBandPowerMeterAddressPE.ShowRadio = true;
            this.GBandPowerMeterAddressPE.Size = new System.Drawing.Size(198, 58);
            this.GBandPowerMeterAddressPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.GBandPowerMeterAddressPE.SubMenuName = null;
            this.GBandPowerMeterAddressPE.TableName = null;
            this.GBandPowerMeterAddressPE.TerminatorPrefix = Terminator.TerminatorPrefix.None;
            this.GBandPowerMeterAddressPE.TerminatorType = Terminator.TerminatorType.None;
            this.GBandPowerMeterAddressPE.Text = "G-Band Power Meter";
            this.GBandPowerMeterAddressPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.GBandPowerMeterAddressPE.TrailingString = "";
            this.GBandPowerMeterAddressPE.NumericValueChanged += new System.EventHandler(this.GBandPowerMeterAddressPE_NumericValueChanged);
            // 
            // PowerMeterAddressSub
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "PowerMeterAddressSubMenu";
            this.Name = "PowerMeterAddressSub";
            this.Size = new System.Drawing.Size(200, 638);
            this.Title = "Power Meters";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStripSeparator extPowerMeterAddressPESeparator;
        private NumericRMenuItem WBandPowerMeterAddressPE;
        private System.Windows.Forms.ToolStripSeparator WBandPowerMeterAddressPESeparator;
        private NumericRMenuItem DBandPowerMeterAddressPE;
        private System.Windows.Forms.ToolStripSeparator DBandPowerMeterAddressPESeparator;
        protected System.Windows.Forms.GroupBox extTestSetNoteGrpBox;
        private NumericRMenuItem extPwrMeterAddressPE;
        private SubRMenuItem DBandPowerMeterConfig;
        private NumericRMenuItem BroadbandPowerMeterAddressPE;
        private System.Windows.Forms.ToolStripSeparator BroadbandPowerMeterAddressPESeparator;
        private NumericRMenuItem checkPowerMeterAddressPE;
        private SubRMenuItem checkPowerMeterAddressFunc;
        private System.Windows.Forms.ToolStripSeparator checkPowerMeterAddressSeparator;
        private GroupSeparator checkPowerMeterGroupSeparator;
        private NumericRMenuItem GBandPowerMeterAddressPE;
        private SubRMenuItem GBandPowerMeterConfig;
        private System.Windows.Forms.ToolStripSeparator GBandPowerMeterAddressPESeparator;
    }
}
