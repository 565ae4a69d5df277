using AC_MiddleTierPublic.Utilities;

namespace SolriFen.MenuComponents.Menus.NoiseFigure
{
    partial class NoiseFigureConfigurationMenu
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
            this.NumRmsPointsPE = new NumericRMenuItem();
            this.NumRMSPointsSeperator = new System.Windows.Forms.ToolStripSeparator();
            this.TemperaturePE = new NumericRMenuItem();
            this.TemperatureSeperator = new System.Windows.Forms.ToolStripSeparator();
            this.InsertionGainSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.GainSelectTopGroupSeperator = new GroupSeparator();
            this.InsertionGainSelection = new SubRMenuItem();
            this.AvailableGainSelection = new SubRMenuItem();
            this.AvailableGainSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.GainSelectBottomGroupSeparator = new GroupSeparator();
            this.FrequencyConvertingSetupSelection = new SubRMenuItem();
            this.FrequencyConvertingSetupSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.StartFrequencyPE = new NumericRMenuItem();
            this.StartFrequencySeparator = new System.Windows.Forms.ToolStripSeparator();
            this.StopFrequencyPE = new NumericRMenuItem();
            this.StopFrequencySeparator = new System.Windows.Forms.ToolStripSeparator();
            this.CwTO = new ToggleRMenuItem();
            this.CwToggleSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.CwFrequencyPE = new NumericRMenuItem();
            this.CwFrequencySeparator = new System.Windows.Forms.ToolStripSeparator();
            this.NumSweepPointsPE = new NumericRMenuItem();
            this.NumSweepPointsSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.IfbwPE = new NumericRMenuItem();
            this.IfbwSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.CwTopGroupSeparator = new GroupSeparator();
            this.CwBottomGroupSeparator = new GroupSeparator();
            this.segmentedSweepActiveNote = new System.Windows.Forms.ToolStripLabel();
            this.segSweepNoteSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.IFBWChangeWarningLabel = new System.Windows.Forms.ToolStripLabel();
            this.IFBWChangeWarningSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "NF Config";
            this.menuTitleStrip.Size = new System.Drawing.Size(210, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.segmentedSweepActiveNote,
            this.segSweepNoteSeparator,
            this.FrequencyConvertingSetupSelection,
            this.FrequencyConvertingSetupSeparator,
            this.StartFrequencyPE,
            this.StartFrequencySeparator,
            this.StopFrequencyPE,
            this.StopFrequencySeparator,
            this.NumSweepPointsPE,
            this.NumSweepPointsSeparator,
            this.CwTopGroupSeparator,
            this.CwTO,
            this.CwToggleSeparator,
            this.CwFrequencyPE,
            this.CwFrequencySeparator,
            this.CwBottomGroupSeparator,
            this.NumRmsPointsPE,
            this.NumRMSPointsSeperator,
            this.IfbwPE,
            this.IfbwSeparator,
            this.IFBWChangeWarningLabel,
            this.IFBWChangeWarningSeparator,
            this.TemperaturePE,
            this.TemperatureSeperator,
            this.GainSelectTopGroupSeperator,
            this.InsertionGainSelection,
            this.InsertionGainSeparator,
            this.AvailableGainSelection,
            this.AvailableGainSeparator,
            this.GainSelectBottomGroupSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(193, 819);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(210, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(210, 558);
            // 
            // NumRmsPointsPE
            // 
            this.NumRmsPointsPE.ActiveItem = false;
            this.NumRmsPointsPE.AutoSize = false;
            this.NumRmsPointsPE.DecimalPlaces = 0;
            this.NumRmsPointsPE.DecimalPlacesStr = "N0";
            this.NumRmsPointsPE.DielectricVal = 1.000649;
            this.NumRmsPointsPE.DNumericVal = 1d;
            this.NumRmsPointsPE.HasAssociatedTable = false;
            this.NumRmsPointsPE.LabelTrailingString = "";
            this.NumRmsPointsPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.NumRmsPointsPE.MaximumVal = new decimal(new int[] {
            25000,
            0,
            0,
            0});
            this.NumRmsPointsPE.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NumRmsPointsPE.Name = "NumRmsPointsPE";
            this.NumRmsPointsPE.NumericVal = new decimal(new int[] {
            1000,
            0,
            0,
            196608});
            this.NumRmsPointsPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.NumRmsPointsPE.ParamLabel = "# RMS Points";
            this.NumRmsPointsPE.ParamLabelVal = "";
            this.NumRmsPointsPE.PreceedingString = "";
            this.NumRmsPointsPE.RadioGroupName = null;
            this.NumRmsPointsPE.RadioSelected = false;
            this.NumRmsPointsPE.Rollover = false;
            this.NumRmsPointsPE.ShowChecked = false;
            this.NumRmsPointsPE.ShowHasSubMenu = false;
            this.NumRmsPointsPE.ShowRadio = true;
            this.NumRmsPointsPE.Size = new System.Drawing.Size(198, 58);
            this.NumRmsPointsPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NumRmsPointsPE.SubMenuName = null;
            this.NumRmsPointsPE.TableName = null;
            this.NumRmsPointsPE.TerminatorPrefix = Terminator.TerminatorPrefix.None;
            this.NumRmsPointsPE.TerminatorType = Terminator.TerminatorType.None;
            this.NumRmsPointsPE.Text = "# RMS Points";
            this.NumRmsPointsPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.NumRmsPointsPE.TrailingString = "";
            this.NumRmsPointsPE.NumericValueChanged += new System.EventHandler(this.NumRmsPointsPE_NumericValueChanged);
            // 
            // NumRMSPointsSeperator
            // 
            this.NumRMSPointsSeperator.Name = "NumRMSPointsSeperator";
            this.NumRMSPointsSeperator.Size = new System.Drawing.Size(191, 6);
            // 
            // TemperaturePE
            // 
            this.TemperaturePE.ActiveItem = false;
            this.TemperaturePE.AutoSize = false;
            this.TemperaturePE.DecimalPlaces = 3;
            this.TemperaturePE.DecimalPlacesStr = "N3";
            this.TemperaturePE.DielectricVal = 1.000649;
            this.TemperaturePE.DNumericVal = 290d;
            this.TemperaturePE.HasAssociatedTable = false;
            this.TemperaturePE.LabelTrailingString = "";
            this.TemperaturePE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.TemperaturePE.MaximumVal = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.TemperaturePE.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.TemperaturePE.Name = "TemperaturePE";
            this.TemperaturePE.NeedRedraw = true;
            this.TemperaturePE.NumericVal = new decimal(new int[] {
            29000,
            0,
            0,
            131072});
            this.TemperaturePE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.TemperaturePE.ParamLabel = "Temperature";
            this.TemperaturePE.ParamLabelVal = "";
            this.TemperaturePE.PreceedingString = "";
            this.TemperaturePE.RadioGroupName = null;
            this.TemperaturePE.RadioSelected = false;
            this.TemperaturePE.Rollover = false;
            this.TemperaturePE.ShowChecked = false;
            this.TemperaturePE.ShowHasSubMenu = false;
            this.TemperaturePE.ShowRadio = true;
            this.TemperaturePE.Size = new System.Drawing.Size(198, 58);
            this.TemperaturePE.Enabled = false;
            this.TemperaturePE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.TemperaturePE.SubMenuName = null;
            this.TemperaturePE.TableName = null;
            this.TemperaturePE.TerminatorPrefix = Terminator.TerminatorPrefix.None;
            this.TemperaturePE.TerminatorType = Terminator.TerminatorType.Kelvin;
            this.TemperaturePE.Text = "Temperature";
            this.TemperaturePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.TemperaturePE.TrailingString = "";
            this.TemperaturePE.NumericValueChanged += new System.EventHandler(this.TemperaturePE_NumericValueChanged);
            // 
            // TemperatureSeperator
            // 
            this.TemperatureSeperator.Name = "TemperatureSeperator";
            this.TemperatureSeperator.Size = new System.Drawing.Size(191, 6);
            // 
            // InsertionGainSeparator
            // 
            this.InsertionGainSeparator.Name = "InsertionGainSeparator";
            this.InsertionGainSeparator.Size = new System.Drawing.Size(191, 6);
            // 
            // GainSelectTopGroupSeperator
            // 
            this.GainSelectTopGroupSeperator.LineColor = System.Drawing.Color.DarkBlue;
            this.GainSelectTopGroupSeperator.Name = "GainSelectTopGroupSeperator";
            this.GainSelectTopGroupSeperator.Size = new System.Drawing.Size(191, 6);
            // 
            // InsertionGainSelection
            // 
            this.InsertionGainSelection.ActiveItem = false;
            this.InsertionGainSelection.AutoSize = false;
            this.InsertionGainSelection.HasAssociatedTable = false;
            this.InsertionGainSelection.IsRadio = true;
            this.InsertionGainSelection.Name = "InsertionGainSelection";
            this.InsertionGainSelection.NeedRedraw = true;
            this.InsertionGainSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.InsertionGainSelection.ParamLabel = "Insertion Gain";
            this.InsertionGainSelection.RadioGroupName = "GainSelection";
            this.InsertionGainSelection.RadioSelected = false;
            this.InsertionGainSelection.Rollover = false;
            this.InsertionGainSelection.ShowChecked = false;
            this.InsertionGainSelection.ShowHasSubMenu = false;
            this.InsertionGainSelection.ShowRadio = true;
            this.InsertionGainSelection.Size = new System.Drawing.Size(198, 58);
            this.InsertionGainSelection.SubMenuName = null;
            this.InsertionGainSelection.TableName = null;
            this.InsertionGainSelection.Text = "Insertion Gain";
            this.InsertionGainSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // AvailableGainSelection
            // 
            this.AvailableGainSelection.ActiveItem = false;
            this.AvailableGainSelection.AutoSize = false;
            this.AvailableGainSelection.HasAssociatedTable = false;
            this.AvailableGainSelection.IsRadio = true;
            this.AvailableGainSelection.Name = "AvailableGainSelection";
            this.AvailableGainSelection.NeedRedraw = true;
            this.AvailableGainSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.AvailableGainSelection.ParamLabel = "Available Gain";
            this.AvailableGainSelection.RadioGroupName = "GainSelection";
            this.AvailableGainSelection.RadioSelected = true;
            this.AvailableGainSelection.Rollover = false;
            this.AvailableGainSelection.ShowChecked = false;
            this.AvailableGainSelection.ShowHasSubMenu = false;
            this.AvailableGainSelection.ShowRadio = true;
            this.AvailableGainSelection.Size = new System.Drawing.Size(198, 58);
            this.AvailableGainSelection.SubMenuName = null;
            this.AvailableGainSelection.TableName = null;
            this.AvailableGainSelection.Text = "Available Gain";
            this.AvailableGainSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // AvailableGainSeparator
            // 
            this.AvailableGainSeparator.Name = "AvailableGainSeparator";
            this.AvailableGainSeparator.Size = new System.Drawing.Size(191, 6);
            // 
            // GainSelectBottomGroupSeparator
            // 
            this.GainSelectBottomGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.GainSelectBottomGroupSeparator.Name = "GainSelectBottomGroupSeparator";
            this.GainSelectBottomGroupSeparator.Size = new System.Drawing.Size(191, 6);
            // 
            // FrequencyConvertingSetupSelection
            // 
            this.FrequencyConvertingSetupSelection.ActiveItem = false;
            this.FrequencyConvertingSetupSelection.AutoSize = false;
            this.FrequencyConvertingSetupSelection.HasAssociatedTable = false;
            this.FrequencyConvertingSetupSelection.Name = "FrequencyConvertingSetupSelection";
            this.FrequencyConvertingSetupSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.FrequencyConvertingSetupSelection.ParamLabel = "Frequency Converting Setup";
            this.FrequencyConvertingSetupSelection.RadioGroupName = null;
            this.FrequencyConvertingSetupSelection.RadioSelected = false;
            this.FrequencyConvertingSetupSelection.Rollover = false;
            this.FrequencyConvertingSetupSelection.ShowChecked = false;
            this.FrequencyConvertingSetupSelection.ShowHasSubMenu = false;
            this.FrequencyConvertingSetupSelection.ShowRadio = true;
            this.FrequencyConvertingSetupSelection.Size = new System.Drawing.Size(198, 58);
            this.FrequencyConvertingSetupSelection.SubMenuName = null;
            this.FrequencyConvertingSetupSelection.TableName = null;
            this.FrequencyConvertingSetupSelection.Text = "Frequency Converting Setup";
            this.FrequencyConvertingSetupSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // FrequencyConvertingSetupSeparator
            // 
            this.FrequencyConvertingSetupSeparator.Name = "FrequencyConvertingSetupSeparator";
            this.FrequencyConvertingSetupSeparator.Size = new System.Drawing.Size(191, 6);
            // 
            // StartFrequencyPE
            // 
            this.StartFrequencyPE.ActiveItem = false;
            this.StartFrequencyPE.AutoSize = false;
            this.StartFrequencyPE.DecimalPlaces = 9;
            this.StartFrequencyPE.DecimalPlacesStr = "N9";
            this.StartFrequencyPE.DielectricVal = 1.000649;
            this.StartFrequencyPE.DNumericVal = 123d;
            this.StartFrequencyPE.HasAssociatedTable = false;
            this.StartFrequencyPE.LabelTrailingString = "";
            this.StartFrequencyPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.StartFrequencyPE.MaximumVal = new decimal(new int[] {
            195885991,
            232598,
            0,
            0});
            this.StartFrequencyPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.StartFrequencyPE.Name = "StartFrequencyPE";
            this.StartFrequencyPE.NumericVal = new decimal(new int[] {
            123000,
            0,
            0,
            196608});
            this.StartFrequencyPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.StartFrequencyPE.ParamLabel = "Start";
            this.StartFrequencyPE.ParamLabelVal = "Start";
            this.StartFrequencyPE.PreceedingString = "";
            this.StartFrequencyPE.RadioGroupName = null;
            this.StartFrequencyPE.RadioSelected = false;
            this.StartFrequencyPE.Rollover = false;
            this.StartFrequencyPE.ShowChecked = false;
            this.StartFrequencyPE.ShowHasSubMenu = false;
            this.StartFrequencyPE.ShowRadio = true;
            this.StartFrequencyPE.Size = new System.Drawing.Size(198, 58);
            this.StartFrequencyPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.StartFrequencyPE.SubMenuName = null;
            this.StartFrequencyPE.TableName = null;
            this.StartFrequencyPE.TerminatorPrefix = Terminator.TerminatorPrefix.None;
            this.StartFrequencyPE.TerminatorType = Terminator.TerminatorType.Hertz;
            this.StartFrequencyPE.Text = "Start";
            this.StartFrequencyPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.StartFrequencyPE.TrailingString = "";
            this.StartFrequencyPE.NumericValueChanged += new System.EventHandler(this.NumericFrequencyValueChanged);
            // 
            // StartFrequencySeparator
            // 
            this.StartFrequencySeparator.Name = "StartFrequencySeparator";
            this.StartFrequencySeparator.Size = new System.Drawing.Size(191, 6);
            // 
            // StopFrequencyPE
            // 
            this.StopFrequencyPE.ActiveItem = false;
            this.StopFrequencyPE.AutoSize = false;
            this.StopFrequencyPE.DecimalPlaces = 9;
            this.StopFrequencyPE.DecimalPlacesStr = "N9";
            this.StopFrequencyPE.DielectricVal = 1.000649;
            this.StopFrequencyPE.DNumericVal = 5.813;
            this.StopFrequencyPE.HasAssociatedTable = false;
            this.StopFrequencyPE.LabelTrailingString = "";
            this.StopFrequencyPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.StopFrequencyPE.MaximumVal = new decimal(new int[] {
            195885991,
            232598,
            0,
            0});
            this.StopFrequencyPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.StopFrequencyPE.Name = "StopFrequencyPE";
            this.StopFrequencyPE.NumericVal = new decimal(new int[] {
            5813000,
            0,
            0,
            393216});
            this.StopFrequencyPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.StopFrequencyPE.ParamLabel = "Stop";
            this.StopFrequencyPE.ParamLabelVal = "Stop";
            this.StopFrequencyPE.PreceedingString = "";
            this.StopFrequencyPE.RadioGroupName = null;
            this.StopFrequencyPE.RadioSelected = false;
            this.StopFrequencyPE.Rollover = false;
            this.StopFrequencyPE.ShowChecked = false;
            this.StopFrequencyPE.ShowHasSubMenu = false;
            this.StopFrequencyPE.ShowRadio = true;
            this.StopFrequencyPE.Size = new System.Drawing.Size(198, 58);
            this.StopFrequencyPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.StopFrequencyPE.SubMenuName = null;
            this.StopFrequencyPE.TableName = null;
            this.StopFrequencyPE.TerminatorPrefix = Terminator.TerminatorPrefix.Giga;
            this.StopFrequencyPE.TerminatorType = Terminator.TerminatorType.Hertz;
            this.StopFrequencyPE.Text = "Stop";
            this.StopFrequencyPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.StopFrequencyPE.TrailingString = "";
            this.StopFrequencyPE.NumericValueChanged += new System.EventHandler(this.NumericFrequencyValueChanged);
            // 
            // StopFrequencySeparator
            // 
            this.StopFrequencySeparator.Name = "StopFrequencySeparator";
            this.StopFrequencySeparator.Size = new System.Drawing.Size(191, 6);
            // 
            // CwTO
            // 
            this.CwTO.ActiveItem = false;
            this.CwTO.AutoSize = false;
            this.CwTO.HasAssociatedTable = false;
            this.CwTO.Name = "CwTO";
            this.CwTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.CwTO.ParamLabel = "CW";
            this.CwTO.RadioGroupName = null;
            this.CwTO.RadioSelected = false;
            this.CwTO.Rollover = false;
            this.CwTO.ShowChecked = false;
            this.CwTO.ShowHasSubMenu = false;
            this.CwTO.ShowRadio = true;
            this.CwTO.Size = new System.Drawing.Size(198, 58);
            this.CwTO.SubMenuName = null;
            this.CwTO.TableName = null;
            this.CwTO.Text = "CW";
            this.CwTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.CwTO.ToggleSel1 = "OFF";
            this.CwTO.ToggleSel2 = "ON";
            this.CwTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.CwTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.CwTO.Click += new System.EventHandler(this.cwModeTO_Click);
            // 
            // CwToggleSeparator
            // 
            this.CwToggleSeparator.Name = "CwToggleSeparator";
            this.CwToggleSeparator.Size = new System.Drawing.Size(191, 6);
            // 
            // CwFrequencyPE
            // 
            this.CwFrequencyPE.ActiveItem = false;
            this.CwFrequencyPE.AutoSize = false;
            this.CwFrequencyPE.DecimalPlaces = 9;
            this.CwFrequencyPE.DecimalPlacesStr = "N9";
            this.CwFrequencyPE.DielectricVal = 1.000649;
            this.CwFrequencyPE.DNumericVal = 123d;
            this.CwFrequencyPE.HasAssociatedTable = false;
            this.CwFrequencyPE.LabelTrailingString = "";
            this.CwFrequencyPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.CwFrequencyPE.MaximumVal = new decimal(new int[] {
            195885991,
            232598,
            0,
            0});
            this.CwFrequencyPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.CwFrequencyPE.Name = "CwFrequencyPE";
            this.CwFrequencyPE.NumericVal = new decimal(new int[] {
            123000,
            0,
            0,
            196608});
            this.CwFrequencyPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.CwFrequencyPE.ParamLabel = "CW Frequency";
            this.CwFrequencyPE.ParamLabelVal = "CW Frequency";
            this.CwFrequencyPE.PreceedingString = "";
            this.CwFrequencyPE.RadioGroupName = null;
            this.CwFrequencyPE.RadioSelected = false;
            this.CwFrequencyPE.Rollover = false;
            this.CwFrequencyPE.ShowChecked = false;
            this.CwFrequencyPE.ShowHasSubMenu = false;
            this.CwFrequencyPE.ShowRadio = true;
            this.CwFrequencyPE.Size = new System.Drawing.Size(198, 58);
            this.CwFrequencyPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.CwFrequencyPE.SubMenuName = null;
            this.CwFrequencyPE.TableName = null;
            this.CwFrequencyPE.TerminatorPrefix = Terminator.TerminatorPrefix.None;
            this.CwFrequencyPE.TerminatorType = Terminator.TerminatorType.Hertz;
            this.CwFrequencyPE.Text = "CW Frequency";
            this.CwFrequencyPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.CwFrequencyPE.TrailingString = "";
            this.CwFrequencyPE.NumericValueChanged += new System.EventHandler(this.NumericFrequencyValueChanged);
            // 
            // CwFrequencySeparator
            // 
            this.CwFrequencySeparator.Name = "CwFrequencySeparator";
            this.CwFrequencySeparator.Size = new System.Drawing.Size(191, 6);
            // 
            // NumSweepPointsPE
            // 
            this.NumSweepPointsPE.ActiveItem = false;
            this.NumSweepPointsPE.AutoSize = false;
            this.NumSweepPointsPE.DecimalPlaces = 0;
            this.NumSweepPointsPE.DecimalPlacesStr = "N0";
            this.NumSweepPointsPE.DielectricVal = 1.000649;
            this.NumSweepPointsPE.DNumericVal = 51d;
            this.NumSweepPointsPE.HasAssociatedTable = false;
            this.NumSweepPointsPE.LabelTrailingString = "";
            this.NumSweepPointsPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.NumSweepPointsPE.MaximumVal = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.NumSweepPointsPE.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NumSweepPointsPE.Name = "NumSweepPointsPE";
            this.NumSweepPointsPE.NumericVal = new decimal(new int[] {
            51000,
            0,
            0,
            196608});
            this.NumSweepPointsPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.NumSweepPointsPE.ParamLabel = "# of Points";
            this.NumSweepPointsPE.ParamLabelVal = "# of Points";
            this.NumSweepPointsPE.PreceedingString = "";
            this.NumSweepPointsPE.RadioGroupName = null;
            this.NumSweepPointsPE.RadioSelected = false;
            this.NumSweepPointsPE.Rollover = false;
            this.NumSweepPointsPE.ShowChecked = false;
            this.NumSweepPointsPE.ShowHasSubMenu = false;
            this.NumSweepPointsPE.ShowRadio = true;
            this.NumSweepPointsPE.Size = new System.Drawing.Size(198, 58);
            this.NumSweepPointsPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NumSweepPointsPE.SubMenuName = null;
            this.NumSweepPointsPE.TableName = null;
            this.NumSweepPointsPE.TerminatorPrefix = Terminator.TerminatorPrefix.None;
            this.NumSweepPointsPE.TerminatorType = Terminator.TerminatorType.None;
            this.NumSweepPointsPE.Text = "# of Points";
            this.NumSweepPointsPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.NumSweepPointsPE.TrailingString = "";
            this.NumSweepPointsPE.NumericValueChanged += new System.EventHandler(this.numPointSelection_NumericValueChanged);
            // 
            // NumSweepPointsSeparator
            // 
            this.NumSweepPointsSeparator.Name = "NumSweepPointsSeparator";
            this.NumSweepPointsSeparator.Size = new System.Drawing.Size(191, 6);
            // 
            // IfbwPE
            // 
            this.IfbwPE.ActiveItem = false;
            this.IfbwPE.AutoSize = false;
            this.IfbwPE.DecimalPlaces = 0;
            this.IfbwPE.DecimalPlacesStr = "N0";
            this.IfbwPE.DielectricVal = 1.000649;
            this.IfbwPE.DNumericVal = 1d;
            this.IfbwPE.HasAssociatedTable = false;
            this.IfbwPE.LabelTrailingString = "";
            this.IfbwPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.IfbwPE.MaximumVal = new decimal(new int[] {
            999000999,
            0,
            0,
            0});
            this.IfbwPE.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.IfbwPE.Name = "IfbwPE";
            this.IfbwPE.NumericVal = new decimal(new int[] {
            1000,
            0,
            0,
            196608});
            this.IfbwPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.IfbwPE.ParamLabel = "IFBW";
            this.IfbwPE.ParamLabelVal = "IFBW";
            this.IfbwPE.PreceedingString = "";
            this.IfbwPE.RadioGroupName = null;
            this.IfbwPE.RadioSelected = false;
            this.IfbwPE.Rollover = false;
            this.IfbwPE.ShowChecked = false;
            this.IfbwPE.ShowHasSubMenu = false;
            this.IfbwPE.ShowRadio = true;
            this.IfbwPE.Size = new System.Drawing.Size(198, 58);
            this.IfbwPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.IfbwPE.SubMenuName = null;
            this.IfbwPE.TableName = null;
            this.IfbwPE.TerminatorPrefix = Terminator.TerminatorPrefix.None;
            this.IfbwPE.TerminatorType = Terminator.TerminatorType.Hertz;
            this.IfbwPE.Text = "IFBW";
            this.IfbwPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.IfbwPE.TrailingString = "";
            this.IfbwPE.NumericValueChanged += new System.EventHandler(this.IfbwPE_NumericValueChanged);
            // 
            // IfbwSeparator
            // 
            this.IfbwSeparator.Name = "IfbwSeparator";
            this.IfbwSeparator.Size = new System.Drawing.Size(191, 6);
            // 
            // CwTopGroupSeparator
            // 
            this.CwTopGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.CwTopGroupSeparator.Name = "CwTopGroupSeparator";
            this.CwTopGroupSeparator.Size = new System.Drawing.Size(191, 6);
            // 
            // CwBottomGroupSeparator
            // 
            this.CwBottomGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.CwBottomGroupSeparator.Name = "CwBottomGroupSeparator";
            this.CwBottomGroupSeparator.Size = new System.Drawing.Size(191, 6);
            // 
            // segmentedSweepActiveNote
            // 
            this.segmentedSweepActiveNote.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.segmentedSweepActiveNote.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.segmentedSweepActiveNote.Name = "segmentedSweepActiveNote";
            this.segmentedSweepActiveNote.Size = new System.Drawing.Size(191, 19);
            this.segmentedSweepActiveNote.Text = "Segmented Sweep Active";
            // 
            // segSweepNoteSeparator
            // 
            this.segSweepNoteSeparator.Name = "segSweepNoteSeparator";
            this.segSweepNoteSeparator.Size = new System.Drawing.Size(191, 6);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 100);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(200, 100);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(0, 0);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 20);
            this.textBox1.TabIndex = 0;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(0, 0);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(100, 20);
            this.textBox2.TabIndex = 0;
            // 
            // IFBWChangeWarningLabel
            // 
            this.IFBWChangeWarningLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.IFBWChangeWarningLabel.ForeColor = System.Drawing.Color.Blue;
            this.IFBWChangeWarningLabel.Name = "IFBWChangeWarningLabel";
            this.IFBWChangeWarningLabel.Size = new System.Drawing.Size(191, 19);
            this.IFBWChangeWarningLabel.Text = "Note: Do not change after calibration";
            // 
            // IFBWChangeWarningSeparator
            // 
            this.IFBWChangeWarningSeparator.Name = "IFBWChangeWarningSeparator";
            this.IFBWChangeWarningSeparator.Size = new System.Drawing.Size(191, 6);
            // 
            // NoiseFigureConfigurationMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "NoiseFigureConfigurationMenu";
            this.Size = new System.Drawing.Size(212, 634);
            this.Title = "NF Config";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private NumericRMenuItem NumRmsPointsPE;
        private System.Windows.Forms.ToolStripSeparator NumRMSPointsSeperator;
        private NumericRMenuItem TemperaturePE;
        private System.Windows.Forms.ToolStripSeparator TemperatureSeperator;
        private GroupSeparator GainSelectTopGroupSeperator;
        private System.Windows.Forms.ToolStripSeparator InsertionGainSeparator;
        private SubRMenuItem InsertionGainSelection;
        private SubRMenuItem AvailableGainSelection;
        private System.Windows.Forms.ToolStripSeparator AvailableGainSeparator;
        private GroupSeparator GainSelectBottomGroupSeparator;
        private SubRMenuItem FrequencyConvertingSetupSelection;
        private System.Windows.Forms.ToolStripSeparator FrequencyConvertingSetupSeparator;
        private NumericRMenuItem StartFrequencyPE;
        private System.Windows.Forms.ToolStripSeparator StartFrequencySeparator;
        private NumericRMenuItem StopFrequencyPE;
        private System.Windows.Forms.ToolStripSeparator StopFrequencySeparator;
        private ToggleRMenuItem CwTO;
        private System.Windows.Forms.ToolStripSeparator CwToggleSeparator;
        private NumericRMenuItem CwFrequencyPE;
        private System.Windows.Forms.ToolStripSeparator CwFrequencySeparator;
        private NumericRMenuItem NumSweepPointsPE;
        private System.Windows.Forms.ToolStripSeparator NumSweepPointsSeparator;
        private NumericRMenuItem IfbwPE;
        private System.Windows.Forms.ToolStripSeparator IfbwSeparator;
        private GroupSeparator CwTopGroupSeparator;
        private GroupSeparator CwBottomGroupSeparator;
        private System.Windows.Forms.ToolStripLabel segmentedSweepActiveNote;
        private System.Windows.Forms.ToolStripSeparator segSweepNoteSeparator;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.ToolStripLabel IFBWChangeWarningLabel;
        private System.Windows.Forms.ToolStripSeparator IFBWChangeWarningSeparator;
    }
}
