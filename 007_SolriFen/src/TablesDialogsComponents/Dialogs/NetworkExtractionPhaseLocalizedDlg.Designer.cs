namespace SolriFen.TablesDialogsComponents.Dialogs
{
    partial class NetworkExtractionPhaseLocalizedDlg
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkExtractionPhaseLocalizedDlg));
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.contentPanel = new System.Windows.Forms.Panel();
            this.extractPanel = new System.Windows.Forms.Panel();
            this.Measure2Panel = new System.Windows.Forms.Panel();
            this.Measure2CheckBox = new System.Windows.Forms.CheckBox();
            this.Measure2Button = new System.Windows.Forms.Button();
            this.Measure1CheckBox = new System.Windows.Forms.CheckBox();
            this.Measure1Button = new System.Windows.Forms.Button();
            this.QuickExtractCheckBox = new System.Windows.Forms.CheckBox();
            this.QuickExtractNote = new System.Windows.Forms.Label();
            this.EnsureProperConnectionLO = new System.Windows.Forms.Label();
            this.closeBtn = new System.Windows.Forms.Button();
            this.performNtwkExtractionBtn = new System.Windows.Forms.Button();
            this.instrTxtBox = new System.Windows.Forms.RichTextBox();
            this.bodyPanel = new System.Windows.Forms.Panel();
            this.StandardConfigurationTabControl = new System.Windows.Forms.TabControl();
            this.ThruConfigTabPage = new System.Windows.Forms.TabPage();
            this.ThruS2PGroupBox = new System.Windows.Forms.GroupBox();
            this.ThruS2PLocationTextBox = new System.Windows.Forms.TextBox();
            this.ThruS2PLocationBrowseButton = new System.Windows.Forms.Button();
            this.ThruS2PLocationLabel = new System.Windows.Forms.Label();
            this.ThruStandardInfoPanel = new System.Windows.Forms.Panel();
            this.ThruMagnitudeLabel = new System.Windows.Forms.Label();
            this.ThruMagnitudePE = new System.Windows.Forms.NumericUpDown();
            this.ThruLengthPE = new System.Windows.Forms.NumericUpDown();
            this.ThruPsToMMPictureBox = new System.Windows.Forms.PictureBox();
            this.ThruMagnitudeNote = new System.Windows.Forms.Label();
            this.ThruOffsetLengthLO = new System.Windows.Forms.Label();
            this.ThruWeightPanel = new System.Windows.Forms.Panel();
            this.ThruWeightLabel = new System.Windows.Forms.Label();
            this.ThruWeightNote = new System.Windows.Forms.Label();
            this.ThruWeightPE = new System.Windows.Forms.NumericUpDown();
            this.ThruConfigGroupBox = new System.Windows.Forms.GroupBox();
            this.ThruS2PFileBtn = new System.Windows.Forms.RadioButton();
            this.ThruStandardBtn = new System.Windows.Forms.RadioButton();
            this.ReflectConfigTabPage = new System.Windows.Forms.TabPage();
            this.Reflect2S1PGroupBox = new System.Windows.Forms.GroupBox();
            this.Reflect2S1PLocationLabel = new System.Windows.Forms.Label();
            this.Reflect2S1PLocationTextBox = new System.Windows.Forms.TextBox();
            this.Reflect2S1PLocationBrowseButton = new System.Windows.Forms.Button();
            this.ReflectS1PGroupBox = new System.Windows.Forms.GroupBox();
            this.ReflectS1PLocationTextBox = new System.Windows.Forms.TextBox();
            this.ReflectS1PLocationBrowseButton = new System.Windows.Forms.Button();
            this.ReflectS1PLocationLabel = new System.Windows.Forms.Label();
            this.ReflectConfigGroupBox = new System.Windows.Forms.GroupBox();
            this.ReflectS1PFileBtn = new System.Windows.Forms.RadioButton();
            this.ReflectStandardBtn = new System.Windows.Forms.RadioButton();
            this.ReflectControlGroupBox = new System.Windows.Forms.GroupBox();
            this.ReflectManualControlBtn = new System.Windows.Forms.RadioButton();
            this.ReflectAutomaticProcessingBtn = new System.Windows.Forms.RadioButton();
            this.Reflect2StandardInfoGroupBox = new System.Windows.Forms.GroupBox();
            this.Reflect2MagnitudePE = new System.Windows.Forms.NumericUpDown();
            this.Reflect2RefFreqLabel = new System.Windows.Forms.Label();
            this.Reflect2MagnitudeLabel = new System.Windows.Forms.Label();
            this.Reflect2RefFreqPE = new System.Windows.Forms.NumericUpDown();
            this.Reflect2LossLabel = new System.Windows.Forms.Label();
            this.Reflect2LengthPE = new System.Windows.Forms.NumericUpDown();
            this.Reflect2LossPE = new System.Windows.Forms.NumericUpDown();
            this.Reflect2OffsetLengthLabel = new System.Windows.Forms.Label();
            this.Reflect2MagnitudeNote = new System.Windows.Forms.Label();
            this.Reflect2PsToMMPictureBox = new System.Windows.Forms.PictureBox();
            this.CentralFixtureGroupBox = new System.Windows.Forms.GroupBox();
            this.CentralFixtureFourthPortLocationDelayPanel = new System.Windows.Forms.Panel();
            this.CentralFixtureFourthPortLocationDelayPE = new System.Windows.Forms.NumericUpDown();
            this.CentralFixtureFourthPortLocationDelayLabel = new System.Windows.Forms.Label();
            this.CentralFixtureThirdPortLocationDelayPanel = new System.Windows.Forms.Panel();
            this.CentralFixtureThirdPortLocationDelayPE = new System.Windows.Forms.NumericUpDown();
            this.CentralFixtureThirdPortLocationDelayLabel = new System.Windows.Forms.Label();
            this.CentralFixtureSecondPortLocationDelayPanel = new System.Windows.Forms.Panel();
            this.CentralFixtureSecondPortLocationDelayPE = new System.Windows.Forms.NumericUpDown();
            this.CentralFixtureSecondPortLocationDelayLabel = new System.Windows.Forms.Label();
            this.CentralFixtureFirstPortLocationDelayPanel = new System.Windows.Forms.Panel();
            this.CentralFixtureFirstPortLocationDelayPE = new System.Windows.Forms.NumericUpDown();
            this.CentralFixtureFirstPortLocationDelayLabel = new System.Windows.Forms.Label();
            this.ReflectStandardInfoGroupBox = new System.Windows.Forms.GroupBox();
            this.ReflectMagnitudePE = new System.Windows.Forms.NumericUpDown();
            this.ReflectRefFreqLabel = new System.Windows.Forms.Label();
            this.ReflectMagnitudeLabel = new System.Windows.Forms.Label();
            this.ReflectRefFreqPE = new System.Windows.Forms.NumericUpDown();
            this.ReflectLossLabel = new System.Windows.Forms.Label();
            this.ReflectLengthPE = new System.Windows.Forms.NumericUpDown();
            this.ReflectLossPE = new System.Windows.Forms.NumericUpDown();
            this.ReflectOffsetLengthLabel = new System.Windows.Forms.Label();
            this.ReflectMagnitudeNote = new System.Windows.Forms.Label();
            this.ReflectPsToMMPictureBox = new System.Windows.Forms.PictureBox();
            this.ReflectPortSelectionGroupBox = new System.Windows.Forms.GroupBox();
            this.ReflectBothPortsSelectionButton = new System.Windows.Forms.RadioButton();
            this.ReflectPortYSelectionButton = new System.Windows.Forms.RadioButton();
            this.ReflectPortXSelectionButton = new System.Windows.Forms.RadioButton();
            this.ReflectStandardSelectionGroupBox = new System.Windows.Forms.GroupBox();
            this.ReflectStandardBothSelectionButton = new System.Windows.Forms.RadioButton();
            this.ReflectStandardSelectionButton = new System.Windows.Forms.RadioButton();
            this.Reflect2StandardSelectionButton = new System.Windows.Forms.RadioButton();
            this.MixedModePanel = new System.Windows.Forms.Panel();
            this.MixedModeSelectionComboBox = new System.Windows.Forms.ComboBox();
            this.MixedModeCheckBox = new System.Windows.Forms.CheckBox();
            this.zeroCouplingTermsCheckbox = new System.Windows.Forms.CheckBox();
            this.EstimatedFixtureDelayPanel2 = new System.Windows.Forms.Panel();
            this.EstimatedFixtureDelay2LO = new System.Windows.Forms.Label();
            this.EstimatedDelay2PE = new System.Windows.Forms.NumericUpDown();
            this.InnerPlaneImpedanceGroupBox = new System.Windows.Forms.GroupBox();
            this.ReferenceImpedanceReadOnlyTextBox = new System.Windows.Forms.TextBox();
            this.ImpedanceEntryPanel = new System.Windows.Forms.Panel();
            this.ImpedanceEntryLabel = new System.Windows.Forms.Label();
            this.NewImpedancePE = new System.Windows.Forms.NumericUpDown();
            this.UseRefImpedanceCheckBox = new System.Windows.Forms.CheckBox();
            this.SaveFileGroupBox = new System.Windows.Forms.GroupBox();
            this.PortAssignmentsPanel = new System.Windows.Forms.Panel();
            this.CurrentPortAssignmentNote = new System.Windows.Forms.Label();
            this.useCurrFilePortRadioButton = new System.Windows.Forms.RadioButton();
            this.useFirstFilePortRadioButton = new System.Windows.Forms.RadioButton();
            this.File4LocationGroupBox = new System.Windows.Forms.GroupBox();
            this.File4LocationTextBox = new System.Windows.Forms.TextBox();
            this.File4LocationBrowseButton = new System.Windows.Forms.Button();
            this.File4LocationLabel = new System.Windows.Forms.Label();
            this.File3LocationGroupBox = new System.Windows.Forms.GroupBox();
            this.File3LocationTextBox = new System.Windows.Forms.TextBox();
            this.File3LocationBrowseButton = new System.Windows.Forms.Button();
            this.File3LocationLabel = new System.Windows.Forms.Label();
            this.File2LocationGroupBox = new System.Windows.Forms.GroupBox();
            this.File2LocationTextBox = new System.Windows.Forms.TextBox();
            this.File2LocationBrowseButton = new System.Windows.Forms.Button();
            this.File2LocationLabel = new System.Windows.Forms.Label();
            this.File1LocationGroupBox = new System.Windows.Forms.GroupBox();
            this.File1LocationTextBox = new System.Windows.Forms.TextBox();
            this.File1LocationBrowseButton = new System.Windows.Forms.Button();
            this.File1LocationLabel = new System.Windows.Forms.Label();
            this.zeroMatchCheckBox = new System.Windows.Forms.CheckBox();
            this.MeasurementTypeGroupBox = new System.Windows.Forms.GroupBox();
            this.BothMeasurementBtn = new System.Windows.Forms.RadioButton();
            this.ReflectMeasurementBtn = new System.Windows.Forms.RadioButton();
            this.ThruMeasurementBtn = new System.Windows.Forms.RadioButton();
            this.EstimatedFixtureDelayPanel = new System.Windows.Forms.Panel();
            this.EstimatedFixtureDelayLO = new System.Windows.Forms.Label();
            this.EstimatedDelayPE = new System.Windows.Forms.NumericUpDown();
            this.PortSelectionPanel = new System.Windows.Forms.Panel();
            this.DominantPathGroupBox = new System.Windows.Forms.GroupBox();
            this.Port14_32DominantPathBtn = new System.Windows.Forms.RadioButton();
            this.Port13_42DominantPathBtn = new System.Windows.Forms.RadioButton();
            this.Port12_43DominantPathBtn = new System.Windows.Forms.RadioButton();
            this.Port14_23DominantPathBtn = new System.Windows.Forms.RadioButton();
            this.Port13_24DominantPathBtn = new System.Windows.Forms.RadioButton();
            this.Port12_34DominantPathBtn = new System.Windows.Forms.RadioButton();
            this.portPairSelectionGrpBox = new System.Windows.Forms.GroupBox();
            this.port34 = new System.Windows.Forms.RadioButton();
            this.port24 = new System.Windows.Forms.RadioButton();
            this.port23 = new System.Windows.Forms.RadioButton();
            this.port14 = new System.Windows.Forms.RadioButton();
            this.port13 = new System.Windows.Forms.RadioButton();
            this.port12 = new System.Windows.Forms.RadioButton();
            this.DiagramPictureBox = new System.Windows.Forms.PictureBox();
            this.savePanel = new System.Windows.Forms.Panel();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.contentPanel.SuspendLayout();
            this.extractPanel.SuspendLayout();
            this.Measure2Panel.SuspendLayout();
            this.bodyPanel.SuspendLayout();
            this.StandardConfigurationTabControl.SuspendLayout();
            this.ThruConfigTabPage.SuspendLayout();
            this.ThruS2PGroupBox.SuspendLayout();
            this.ThruStandardInfoPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ThruMagnitudePE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ThruLengthPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ThruPsToMMPictureBox)).BeginInit();
            this.ThruWeightPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ThruWeightPE)).BeginInit();
            this.ThruConfigGroupBox.SuspendLayout();
            this.ReflectConfigTabPage.SuspendLayout();
            this.Reflect2S1PGroupBox.SuspendLayout();
            this.ReflectS1PGroupBox.SuspendLayout();
            this.ReflectConfigGroupBox.SuspendLayout();
            this.ReflectControlGroupBox.SuspendLayout();
            this.Reflect2StandardInfoGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Reflect2MagnitudePE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Reflect2RefFreqPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Reflect2LengthPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Reflect2LossPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Reflect2PsToMMPictureBox)).BeginInit();
            this.CentralFixtureGroupBox.SuspendLayout();
            this.CentralFixtureFourthPortLocationDelayPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CentralFixtureFourthPortLocationDelayPE)).BeginInit();
            this.CentralFixtureThirdPortLocationDelayPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CentralFixtureThirdPortLocationDelayPE)).BeginInit();
            this.CentralFixtureSecondPortLocationDelayPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CentralFixtureSecondPortLocationDelayPE)).BeginInit();
            this.CentralFixtureFirstPortLocationDelayPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CentralFixtureFirstPortLocationDelayPE)).BeginInit();
            this.ReflectStandardInfoGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReflectMagnitudePE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReflectRefFreqPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReflectLengthPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReflectLossPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReflectPsToMMPictureBox)).BeginInit();
            this.ReflectPortSelectionGroupBox.SuspendLayout();
            this.ReflectStandardSelectionGroupBox.SuspendLayout();
            this.MixedModePanel.SuspendLayout();
            this.EstimatedFixtureDelayPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EstimatedDelay2PE)).BeginInit();
            this.InnerPlaneImpedanceGroupBox.SuspendLayout();
            this.ImpedanceEntryPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NewImpedancePE)).BeginInit();
            this.SaveFileGroupBox.SuspendLayout();
            this.PortAssignmentsPanel.SuspendLayout();
            this.File4LocationGroupBox.SuspendLayout();
            this.File3LocationGroupBox.SuspendLayout();
            this.File2LocationGroupBox.SuspendLayout();
            this.File1LocationGroupBox.SuspendLayout();
            this.MeasurementTypeGroupBox.SuspendLayout();
            this.EstimatedFixtureDelayPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EstimatedDelayPE)).BeginInit();
            this.PortSelectionPanel.SuspendLayout();
            this.DominantPathGroupBox.SuspendLayout();
            this.portPairSelectionGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DiagramPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.contentPanel);
            this.scrollablePanel.Controls.Add(this.statusStrip);
            this.scrollablePanel.Margin = new System.Windows.Forms.Padding(4);
            this.scrollablePanel.Size = new System.Drawing.Size(889, 706);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Margin = new System.Windows.Forms.Padding(4);
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(889, 706);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.Margin = new System.Windows.Forms.Padding(4);
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(889, 731);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 680);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(885, 22);
            this.statusStrip.TabIndex = 13;
            this.statusStrip.Text = "statusStrip1";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(118, 17);
            this.toolStripStatusLabel.Text = "toolStripStatusLabel1";
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.extractPanel);
            this.contentPanel.Controls.Add(this.savePanel);
            this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentPanel.Location = new System.Drawing.Point(0, 0);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Size = new System.Drawing.Size(885, 680);
            this.contentPanel.TabIndex = 14;
            // 
            // extractPanel
            // 
            this.extractPanel.Controls.Add(this.Measure2Panel);
            this.extractPanel.Controls.Add(this.Measure1CheckBox);
            this.extractPanel.Controls.Add(this.Measure1Button);
            this.extractPanel.Controls.Add(this.QuickExtractCheckBox);
            this.extractPanel.Controls.Add(this.QuickExtractNote);
            this.extractPanel.Controls.Add(this.EnsureProperConnectionLO);
            this.extractPanel.Controls.Add(this.closeBtn);
            this.extractPanel.Controls.Add(this.performNtwkExtractionBtn);
            this.extractPanel.Controls.Add(this.instrTxtBox);
            this.extractPanel.Controls.Add(this.bodyPanel);
            this.extractPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extractPanel.Location = new System.Drawing.Point(0, 0);
            this.extractPanel.Name = "extractPanel";
            this.extractPanel.Size = new System.Drawing.Size(885, 680);
            this.extractPanel.TabIndex = 16;
            // 
            // Measure2Panel
            // 
            this.Measure2Panel.Controls.Add(this.Measure2CheckBox);
            this.Measure2Panel.Controls.Add(this.Measure2Button);
            this.Measure2Panel.Location = new System.Drawing.Point(235, 616);
            this.Measure2Panel.Name = "Measure2Panel";
            this.Measure2Panel.Size = new System.Drawing.Size(155, 40);
            this.Measure2Panel.TabIndex = 63;
            // 
            // Measure2CheckBox
            // 
            this.Measure2CheckBox.AutoSize = true;
            this.Measure2CheckBox.Enabled = false;
            this.Measure2CheckBox.Location = new System.Drawing.Point(11, 15);
            this.Measure2CheckBox.Name = "Measure2CheckBox";
            this.Measure2CheckBox.Size = new System.Drawing.Size(15, 14);
            this.Measure2CheckBox.TabIndex = 62;
            this.Measure2CheckBox.UseVisualStyleBackColor = true;
            // 
            // Measure2Button
            // 
            this.Measure2Button.Location = new System.Drawing.Point(3, 3);
            this.Measure2Button.Name = "Measure2Button";
            this.Measure2Button.Size = new System.Drawing.Size(150, 33);
            this.Measure2Button.TabIndex = 61;
            this.Measure2Button.Text = "Measure";
            this.Measure2Button.UseVisualStyleBackColor = true;
            this.Measure2Button.Click += new System.EventHandler(this.Measure2Button_Click);
            // 
            // Measure1CheckBox
            // 
            this.Measure1CheckBox.AutoSize = true;
            this.Measure1CheckBox.Enabled = false;
            this.Measure1CheckBox.Location = new System.Drawing.Point(72, 631);
            this.Measure1CheckBox.Name = "Measure1CheckBox";
            this.Measure1CheckBox.Size = new System.Drawing.Size(15, 14);
            this.Measure1CheckBox.TabIndex = 60;
            this.Measure1CheckBox.UseVisualStyleBackColor = true;
            // 
            // Measure1Button
            // 
            this.Measure1Button.Location = new System.Drawing.Point(64, 619);
            this.Measure1Button.Name = "Measure1Button";
            this.Measure1Button.Size = new System.Drawing.Size(150, 33);
            this.Measure1Button.TabIndex = 59;
            this.Measure1Button.Text = "Measure";
            this.Measure1Button.UseVisualStyleBackColor = true;
            this.Measure1Button.Click += new System.EventHandler(this.Measure1Button_Click);
            // 
            // QuickExtractCheckBox
            // 
            this.QuickExtractCheckBox.AutoSize = true;
            this.QuickExtractCheckBox.Location = new System.Drawing.Point(448, 612);
            this.QuickExtractCheckBox.Name = "QuickExtractCheckBox";
            this.QuickExtractCheckBox.Size = new System.Drawing.Size(90, 17);
            this.QuickExtractCheckBox.TabIndex = 55;
            this.QuickExtractCheckBox.Text = "Quick Extract";
            this.QuickExtractCheckBox.UseVisualStyleBackColor = true;
            this.QuickExtractCheckBox.CheckedChanged += new System.EventHandler(this.QuickExtractCheckBox_CheckedChanged);
            // 
            // QuickExtractNote
            // 
            this.QuickExtractNote.AutoSize = true;
            this.QuickExtractNote.ForeColor = System.Drawing.Color.Blue;
            this.QuickExtractNote.Location = new System.Drawing.Point(438, 629);
            this.QuickExtractNote.Name = "QuickExtractNote";
            this.QuickExtractNote.Size = new System.Drawing.Size(164, 39);
            this.QuickExtractNote.TabIndex = 56;
            this.QuickExtractNote.Text = "(Saves .s2p file to fixed location\r\n and loads de-embedding engine)\r\n\r\n";
            // 
            // EnsureProperConnectionLO
            // 
            this.EnsureProperConnectionLO.AutoSize = true;
            this.EnsureProperConnectionLO.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EnsureProperConnectionLO.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.EnsureProperConnectionLO.Location = new System.Drawing.Point(12, 592);
            this.EnsureProperConnectionLO.Name = "EnsureProperConnectionLO";
            this.EnsureProperConnectionLO.Size = new System.Drawing.Size(529, 16);
            this.EnsureProperConnectionLO.TabIndex = 28;
            this.EnsureProperConnectionLO.Text = "* Activate the appropriate calibration and connect the standard before pressing \"" +
                "Measure\".";
            // 
            // closeBtn
            // 
            this.closeBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.closeBtn.Location = new System.Drawing.Point(775, 608);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new System.Drawing.Size(87, 34);
            this.closeBtn.TabIndex = 16;
            this.closeBtn.Text = "Close";
            this.closeBtn.UseVisualStyleBackColor = true;
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // performNtwkExtractionBtn
            // 
            this.performNtwkExtractionBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.performNtwkExtractionBtn.Location = new System.Drawing.Point(621, 608);
            this.performNtwkExtractionBtn.Name = "performNtwkExtractionBtn";
            this.performNtwkExtractionBtn.Size = new System.Drawing.Size(99, 34);
            this.performNtwkExtractionBtn.TabIndex = 15;
            this.performNtwkExtractionBtn.Text = "Perform Network Extraction";
            this.performNtwkExtractionBtn.UseVisualStyleBackColor = true;
            this.performNtwkExtractionBtn.Click += new System.EventHandler(this.performNtwkExtractionBtn_Click);
            // 
            // instrTxtBox
            // 
            this.instrTxtBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.instrTxtBox.Location = new System.Drawing.Point(21, 10);
            this.instrTxtBox.Name = "instrTxtBox";
            this.instrTxtBox.ReadOnly = true;
            this.instrTxtBox.Size = new System.Drawing.Size(842, 120);
            this.instrTxtBox.TabIndex = 19;
            this.instrTxtBox.Text = resources.GetString("instrTxtBox.Text");
            // 
            // bodyPanel
            // 
            this.bodyPanel.Controls.Add(this.StandardConfigurationTabControl);
            this.bodyPanel.Controls.Add(this.MixedModePanel);
            this.bodyPanel.Controls.Add(this.zeroCouplingTermsCheckbox);
            this.bodyPanel.Controls.Add(this.EstimatedFixtureDelayPanel2);
            this.bodyPanel.Controls.Add(this.InnerPlaneImpedanceGroupBox);
            this.bodyPanel.Controls.Add(this.SaveFileGroupBox);
            this.bodyPanel.Controls.Add(this.zeroMatchCheckBox);
            this.bodyPanel.Controls.Add(this.MeasurementTypeGroupBox);
            this.bodyPanel.Controls.Add(this.EstimatedFixtureDelayPanel);
            this.bodyPanel.Controls.Add(this.PortSelectionPanel);
            this.bodyPanel.Controls.Add(this.DiagramPictureBox);
            this.bodyPanel.Location = new System.Drawing.Point(16, 136);
            this.bodyPanel.Name = "bodyPanel";
            this.bodyPanel.Size = new System.Drawing.Size(853, 455);
            this.bodyPanel.TabIndex = 27;
            // 
            // StandardConfigurationTabControl
            // 
            this.StandardConfigurationTabControl.Controls.Add(this.ThruConfigTabPage);
            this.StandardConfigurationTabControl.Controls.Add(this.ReflectConfigTabPage);
            this.StandardConfigurationTabControl.Location = new System.Drawing.Point(5, 150);
            this.StandardConfigurationTabControl.Name = "StandardConfigurationTabControl";
            this.StandardConfigurationTabControl.SelectedIndex = 0;
            this.StandardConfigurationTabControl.Size = new System.Drawing.Size(585, 300);
            this.StandardConfigurationTabControl.TabIndex = 3;
            // 
            // ThruConfigTabPage
            // 
            this.ThruConfigTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.ThruConfigTabPage.Controls.Add(this.ThruS2PGroupBox);
            this.ThruConfigTabPage.Controls.Add(this.ThruStandardInfoPanel);
            this.ThruConfigTabPage.Controls.Add(this.ThruWeightPanel);
            this.ThruConfigTabPage.Controls.Add(this.ThruConfigGroupBox);
            this.ThruConfigTabPage.Location = new System.Drawing.Point(4, 22);
            this.ThruConfigTabPage.Name = "ThruConfigTabPage";
            this.ThruConfigTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.ThruConfigTabPage.Size = new System.Drawing.Size(577, 274);
            this.ThruConfigTabPage.TabIndex = 0;
            this.ThruConfigTabPage.Text = "Thru";
            // 
            // ThruS2PGroupBox
            // 
            this.ThruS2PGroupBox.Controls.Add(this.ThruS2PLocationTextBox);
            this.ThruS2PGroupBox.Controls.Add(this.ThruS2PLocationBrowseButton);
            this.ThruS2PGroupBox.Controls.Add(this.ThruS2PLocationLabel);
            this.ThruS2PGroupBox.Location = new System.Drawing.Point(5, 73);
            this.ThruS2PGroupBox.Name = "ThruS2PGroupBox";
            this.ThruS2PGroupBox.Size = new System.Drawing.Size(410, 70);
            this.ThruS2PGroupBox.TabIndex = 43;
            this.ThruS2PGroupBox.TabStop = false;
            // 
            // ThruS2PLocationTextBox
            // 
            this.ThruS2PLocationTextBox.Enabled = false;
            this.ThruS2PLocationTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.ThruS2PLocationTextBox.Location = new System.Drawing.Point(102, 13);
            this.ThruS2PLocationTextBox.Name = "ThruS2PLocationTextBox";
            this.ThruS2PLocationTextBox.ReadOnly = true;
            this.ThruS2PLocationTextBox.Size = new System.Drawing.Size(222, 20);
            this.ThruS2PLocationTextBox.TabIndex = 16;
            this.ThruS2PLocationTextBox.Text = "Select file";
            // 
            // ThruS2PLocationBrowseButton
            // 
            this.ThruS2PLocationBrowseButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ThruS2PLocationBrowseButton.Location = new System.Drawing.Point(326, 11);
            this.ThruS2PLocationBrowseButton.Name = "ThruS2PLocationBrowseButton";
            this.ThruS2PLocationBrowseButton.Size = new System.Drawing.Size(82, 25);
            this.ThruS2PLocationBrowseButton.TabIndex = 15;
            this.ThruS2PLocationBrowseButton.Text = "Browse";
            this.ThruS2PLocationBrowseButton.UseVisualStyleBackColor = true;
            this.ThruS2PLocationBrowseButton.Click += new System.EventHandler(this.ThruS2PLocationBrowseButton_Click);
            // 
            // ThruS2PLocationLabel
            // 
            this.ThruS2PLocationLabel.AutoSize = true;
            this.ThruS2PLocationLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ThruS2PLocationLabel.Location = new System.Drawing.Point(6, 15);
            this.ThruS2PLocationLabel.Name = "ThruS2PLocationLabel";
            this.ThruS2PLocationLabel.Size = new System.Drawing.Size(94, 13);
            this.ThruS2PLocationLabel.TabIndex = 14;
            this.ThruS2PLocationLabel.Text = "S2P File Location: ";
            // 
            // ThruStandardInfoPanel
            // 
            this.ThruStandardInfoPanel.Controls.Add(this.ThruMagnitudeLabel);
            this.ThruStandardInfoPanel.Controls.Add(this.ThruMagnitudePE);
            this.ThruStandardInfoPanel.Controls.Add(this.ThruLengthPE);
            this.ThruStandardInfoPanel.Controls.Add(this.ThruPsToMMPictureBox);
            this.ThruStandardInfoPanel.Controls.Add(this.ThruMagnitudeNote);
            this.ThruStandardInfoPanel.Controls.Add(this.ThruOffsetLengthLO);
            this.ThruStandardInfoPanel.Location = new System.Drawing.Point(5, 73);
            this.ThruStandardInfoPanel.Name = "ThruStandardInfoPanel";
            this.ThruStandardInfoPanel.Size = new System.Drawing.Size(307, 101);
            this.ThruStandardInfoPanel.TabIndex = 47;
            // 
            // ThruMagnitudeLabel
            // 
            this.ThruMagnitudeLabel.AutoSize = true;
            this.ThruMagnitudeLabel.Location = new System.Drawing.Point(3, 6);
            this.ThruMagnitudeLabel.Name = "ThruMagnitudeLabel";
            this.ThruMagnitudeLabel.Size = new System.Drawing.Size(157, 13);
            this.ThruMagnitudeLabel.TabIndex = 0;
            this.ThruMagnitudeLabel.Text = "Magnitude of Thru transmission ";
            // 
            // ThruMagnitudePE
            // 
            this.ThruMagnitudePE.DecimalPlaces = 4;
            this.ThruMagnitudePE.Location = new System.Drawing.Point(169, 6);
            this.ThruMagnitudePE.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.ThruMagnitudePE.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.ThruMagnitudePE.Name = "ThruMagnitudePE";
            this.ThruMagnitudePE.Size = new System.Drawing.Size(105, 20);
            this.ThruMagnitudePE.TabIndex = 41;
            // 
            // ThruLengthPE
            // 
            this.ThruLengthPE.DecimalPlaces = 4;
            this.ThruLengthPE.Location = new System.Drawing.Point(169, 58);
            this.ThruLengthPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.ThruLengthPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.ThruLengthPE.Name = "ThruLengthPE";
            this.ThruLengthPE.Size = new System.Drawing.Size(105, 20);
            this.ThruLengthPE.TabIndex = 42;
            // 
            // ThruPsToMMPictureBox
            // 
            this.ThruPsToMMPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("ThruPsToMMPictureBox.Image")));
            this.ThruPsToMMPictureBox.Location = new System.Drawing.Point(280, 58);
            this.ThruPsToMMPictureBox.Name = "ThruPsToMMPictureBox";
            this.ThruPsToMMPictureBox.Size = new System.Drawing.Size(13, 17);
            this.ThruPsToMMPictureBox.TabIndex = 44;
            this.ThruPsToMMPictureBox.TabStop = false;
            this.ThruPsToMMPictureBox.Click += new System.EventHandler(this.PsToMMPictureBox_Click);
            // 
            // ThruMagnitudeNote
            // 
            this.ThruMagnitudeNote.AutoSize = true;
            this.ThruMagnitudeNote.ForeColor = System.Drawing.Color.Navy;
            this.ThruMagnitudeNote.Location = new System.Drawing.Point(3, 21);
            this.ThruMagnitudeNote.Name = "ThruMagnitudeNote";
            this.ThruMagnitudeNote.Size = new System.Drawing.Size(128, 13);
            this.ThruMagnitudeNote.TabIndex = 45;
            this.ThruMagnitudeNote.Text = "(usually between 0 and 1)";
            // 
            // ThruOffsetLengthLO
            // 
            this.ThruOffsetLengthLO.AutoSize = true;
            this.ThruOffsetLengthLO.Location = new System.Drawing.Point(3, 58);
            this.ThruOffsetLengthLO.Name = "ThruOffsetLengthLO";
            this.ThruOffsetLengthLO.Size = new System.Drawing.Size(90, 13);
            this.ThruOffsetLengthLO.TabIndex = 43;
            this.ThruOffsetLengthLO.Text = "Thru Length (mm)";
            // 
            // ThruWeightPanel
            // 
            this.ThruWeightPanel.Controls.Add(this.ThruWeightLabel);
            this.ThruWeightPanel.Controls.Add(this.ThruWeightNote);
            this.ThruWeightPanel.Controls.Add(this.ThruWeightPE);
            this.ThruWeightPanel.Location = new System.Drawing.Point(5, 180);
            this.ThruWeightPanel.Name = "ThruWeightPanel";
            this.ThruWeightPanel.Size = new System.Drawing.Size(307, 67);
            this.ThruWeightPanel.TabIndex = 51;
            // 
            // ThruWeightLabel
            // 
            this.ThruWeightLabel.AutoSize = true;
            this.ThruWeightLabel.Location = new System.Drawing.Point(3, 4);
            this.ThruWeightLabel.Name = "ThruWeightLabel";
            this.ThruWeightLabel.Size = new System.Drawing.Size(66, 13);
            this.ThruWeightLabel.TabIndex = 48;
            this.ThruWeightLabel.Text = "Thru Weight";
            // 
            // ThruWeightNote
            // 
            this.ThruWeightNote.AutoSize = true;
            this.ThruWeightNote.ForeColor = System.Drawing.Color.Navy;
            this.ThruWeightNote.Location = new System.Drawing.Point(3, 19);
            this.ThruWeightNote.Name = "ThruWeightNote";
            this.ThruWeightNote.Size = new System.Drawing.Size(93, 13);
            this.ThruWeightNote.TabIndex = 50;
            this.ThruWeightNote.Text = "(between 0 and 1)";
            // 
            // ThruWeightPE
            // 
            this.ThruWeightPE.DecimalPlaces = 2;
            this.ThruWeightPE.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.ThruWeightPE.Location = new System.Drawing.Point(169, 4);
            this.ThruWeightPE.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ThruWeightPE.Name = "ThruWeightPE";
            this.ThruWeightPE.Size = new System.Drawing.Size(105, 20);
            this.ThruWeightPE.TabIndex = 49;
            // 
            // ThruConfigGroupBox
            // 
            this.ThruConfigGroupBox.Controls.Add(this.ThruS2PFileBtn);
            this.ThruConfigGroupBox.Controls.Add(this.ThruStandardBtn);
            this.ThruConfigGroupBox.Location = new System.Drawing.Point(5, 6);
            this.ThruConfigGroupBox.Name = "ThruConfigGroupBox";
            this.ThruConfigGroupBox.Size = new System.Drawing.Size(307, 44);
            this.ThruConfigGroupBox.TabIndex = 46;
            this.ThruConfigGroupBox.TabStop = false;
            this.ThruConfigGroupBox.Text = "Thru Configuration";
            // 
            // ThruS2PFileBtn
            // 
            this.ThruS2PFileBtn.AutoSize = true;
            this.ThruS2PFileBtn.Location = new System.Drawing.Point(195, 19);
            this.ThruS2PFileBtn.Name = "ThruS2PFileBtn";
            this.ThruS2PFileBtn.Size = new System.Drawing.Size(64, 17);
            this.ThruS2PFileBtn.TabIndex = 1;
            this.ThruS2PFileBtn.Text = "S2P File";
            this.ThruS2PFileBtn.UseVisualStyleBackColor = true;
            this.ThruS2PFileBtn.Click += new System.EventHandler(this.ThruConfiguration_CheckedChanged);
            // 
            // ThruStandardBtn
            // 
            this.ThruStandardBtn.AutoSize = true;
            this.ThruStandardBtn.Checked = true;
            this.ThruStandardBtn.Location = new System.Drawing.Point(42, 19);
            this.ThruStandardBtn.Name = "ThruStandardBtn";
            this.ThruStandardBtn.Size = new System.Drawing.Size(68, 17);
            this.ThruStandardBtn.TabIndex = 0;
            this.ThruStandardBtn.TabStop = true;
            this.ThruStandardBtn.Text = "Standard";
            this.ThruStandardBtn.UseVisualStyleBackColor = true;
            this.ThruStandardBtn.Click += new System.EventHandler(this.ThruConfiguration_CheckedChanged);
            // 
            // ReflectConfigTabPage
            // 
            this.ReflectConfigTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.ReflectConfigTabPage.Controls.Add(this.Reflect2S1PGroupBox);
            this.ReflectConfigTabPage.Controls.Add(this.ReflectS1PGroupBox);
            this.ReflectConfigTabPage.Controls.Add(this.ReflectConfigGroupBox);
            this.ReflectConfigTabPage.Controls.Add(this.ReflectControlGroupBox);
            this.ReflectConfigTabPage.Controls.Add(this.Reflect2StandardInfoGroupBox);
            this.ReflectConfigTabPage.Controls.Add(this.CentralFixtureGroupBox);
            this.ReflectConfigTabPage.Controls.Add(this.ReflectStandardInfoGroupBox);
            this.ReflectConfigTabPage.Controls.Add(this.ReflectPortSelectionGroupBox);
            this.ReflectConfigTabPage.Controls.Add(this.ReflectStandardSelectionGroupBox);
            this.ReflectConfigTabPage.Location = new System.Drawing.Point(4, 22);
            this.ReflectConfigTabPage.Name = "ReflectConfigTabPage";
            this.ReflectConfigTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.ReflectConfigTabPage.Size = new System.Drawing.Size(577, 274);
            this.ReflectConfigTabPage.TabIndex = 1;
            this.ReflectConfigTabPage.Text = "Reflect";
            // 
            // Reflect2S1PGroupBox
            // 
            this.Reflect2S1PGroupBox.Controls.Add(this.Reflect2S1PLocationLabel);
            this.Reflect2S1PGroupBox.Controls.Add(this.Reflect2S1PLocationTextBox);
            this.Reflect2S1PGroupBox.Controls.Add(this.Reflect2S1PLocationBrowseButton);
            this.Reflect2S1PGroupBox.Location = new System.Drawing.Point(162, 87);
            this.Reflect2S1PGroupBox.Name = "Reflect2S1PGroupBox";
            this.Reflect2S1PGroupBox.Size = new System.Drawing.Size(322, 70);
            this.Reflect2S1PGroupBox.TabIndex = 59;
            this.Reflect2S1PGroupBox.TabStop = false;
            // 
            // Reflect2S1PLocationLabel
            // 
            this.Reflect2S1PLocationLabel.AutoSize = true;
            this.Reflect2S1PLocationLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Reflect2S1PLocationLabel.Location = new System.Drawing.Point(6, 15);
            this.Reflect2S1PLocationLabel.Name = "Reflect2S1PLocationLabel";
            this.Reflect2S1PLocationLabel.Size = new System.Drawing.Size(140, 13);
            this.Reflect2S1PLocationLabel.TabIndex = 14;
            this.Reflect2S1PLocationLabel.Text = "Reflect 2 S1P File Location: ";
            // 
            // Reflect2S1PLocationTextBox
            // 
            this.Reflect2S1PLocationTextBox.Enabled = false;
            this.Reflect2S1PLocationTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Reflect2S1PLocationTextBox.Location = new System.Drawing.Point(6, 42);
            this.Reflect2S1PLocationTextBox.Name = "Reflect2S1PLocationTextBox";
            this.Reflect2S1PLocationTextBox.ReadOnly = true;
            this.Reflect2S1PLocationTextBox.Size = new System.Drawing.Size(222, 20);
            this.Reflect2S1PLocationTextBox.TabIndex = 16;
            this.Reflect2S1PLocationTextBox.Text = "Select file";
            // 
            // Reflect2S1PLocationBrowseButton
            // 
            this.Reflect2S1PLocationBrowseButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Reflect2S1PLocationBrowseButton.Location = new System.Drawing.Point(234, 39);
            this.Reflect2S1PLocationBrowseButton.Name = "Reflect2S1PLocationBrowseButton";
            this.Reflect2S1PLocationBrowseButton.Size = new System.Drawing.Size(82, 25);
            this.Reflect2S1PLocationBrowseButton.TabIndex = 15;
            this.Reflect2S1PLocationBrowseButton.Text = "Browse";
            this.Reflect2S1PLocationBrowseButton.UseVisualStyleBackColor = true;
            this.Reflect2S1PLocationBrowseButton.Click += new System.EventHandler(this.Reflect2S1PLocationBrowseButton_Click);
            // 
            // ReflectS1PGroupBox
            // 
            this.ReflectS1PGroupBox.Controls.Add(this.ReflectS1PLocationTextBox);
            this.ReflectS1PGroupBox.Controls.Add(this.ReflectS1PLocationBrowseButton);
            this.ReflectS1PGroupBox.Controls.Add(this.ReflectS1PLocationLabel);
            this.ReflectS1PGroupBox.Location = new System.Drawing.Point(162, 6);
            this.ReflectS1PGroupBox.Name = "ReflectS1PGroupBox";
            this.ReflectS1PGroupBox.Size = new System.Drawing.Size(322, 70);
            this.ReflectS1PGroupBox.TabIndex = 42;
            this.ReflectS1PGroupBox.TabStop = false;
            // 
            // ReflectS1PLocationTextBox
            // 
            this.ReflectS1PLocationTextBox.Enabled = false;
            this.ReflectS1PLocationTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.ReflectS1PLocationTextBox.Location = new System.Drawing.Point(6, 42);
            this.ReflectS1PLocationTextBox.Name = "ReflectS1PLocationTextBox";
            this.ReflectS1PLocationTextBox.ReadOnly = true;
            this.ReflectS1PLocationTextBox.Size = new System.Drawing.Size(222, 20);
            this.ReflectS1PLocationTextBox.TabIndex = 16;
            this.ReflectS1PLocationTextBox.Text = "Select file";
            // 
            // ReflectS1PLocationBrowseButton
            // 
            this.ReflectS1PLocationBrowseButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ReflectS1PLocationBrowseButton.Location = new System.Drawing.Point(234, 39);
            this.ReflectS1PLocationBrowseButton.Name = "ReflectS1PLocationBrowseButton";
            this.ReflectS1PLocationBrowseButton.Size = new System.Drawing.Size(82, 25);
            this.ReflectS1PLocationBrowseButton.TabIndex = 15;
            this.ReflectS1PLocationBrowseButton.Text = "Browse";
            this.ReflectS1PLocationBrowseButton.UseVisualStyleBackColor = true;
            this.ReflectS1PLocationBrowseButton.Click += new System.EventHandler(this.ReflectS1PLocationBrowseButton_Click);
            // 
            // ReflectS1PLocationLabel
            // 
            this.ReflectS1PLocationLabel.AutoSize = true;
            this.ReflectS1PLocationLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ReflectS1PLocationLabel.Location = new System.Drawing.Point(6, 15);
            this.ReflectS1PLocationLabel.Name = "ReflectS1PLocationLabel";
            this.ReflectS1PLocationLabel.Size = new System.Drawing.Size(140, 13);
            this.ReflectS1PLocationLabel.TabIndex = 14;
            this.ReflectS1PLocationLabel.Text = "Reflect 1 S1P File Location: ";
            // 
            // ReflectConfigGroupBox
            // 
            this.ReflectConfigGroupBox.Controls.Add(this.ReflectS1PFileBtn);
            this.ReflectConfigGroupBox.Controls.Add(this.ReflectStandardBtn);
            this.ReflectConfigGroupBox.Location = new System.Drawing.Point(3, 6);
            this.ReflectConfigGroupBox.Name = "ReflectConfigGroupBox";
            this.ReflectConfigGroupBox.Size = new System.Drawing.Size(156, 35);
            this.ReflectConfigGroupBox.TabIndex = 41;
            this.ReflectConfigGroupBox.TabStop = false;
            this.ReflectConfigGroupBox.Text = "Reflect Configuration";
            // 
            // ReflectS1PFileBtn
            // 
            this.ReflectS1PFileBtn.AutoSize = true;
            this.ReflectS1PFileBtn.Location = new System.Drawing.Point(82, 13);
            this.ReflectS1PFileBtn.Name = "ReflectS1PFileBtn";
            this.ReflectS1PFileBtn.Size = new System.Drawing.Size(64, 17);
            this.ReflectS1PFileBtn.TabIndex = 1;
            this.ReflectS1PFileBtn.Text = "S1P File";
            this.ReflectS1PFileBtn.UseVisualStyleBackColor = true;
            this.ReflectS1PFileBtn.CheckedChanged += new System.EventHandler(this.ReflectConfiguration_CheckedChanged);
            // 
            // ReflectStandardBtn
            // 
            this.ReflectStandardBtn.AutoSize = true;
            this.ReflectStandardBtn.Checked = true;
            this.ReflectStandardBtn.Location = new System.Drawing.Point(2, 13);
            this.ReflectStandardBtn.Name = "ReflectStandardBtn";
            this.ReflectStandardBtn.Size = new System.Drawing.Size(68, 17);
            this.ReflectStandardBtn.TabIndex = 0;
            this.ReflectStandardBtn.TabStop = true;
            this.ReflectStandardBtn.Text = "Standard";
            this.ReflectStandardBtn.UseVisualStyleBackColor = true;
            this.ReflectStandardBtn.CheckedChanged += new System.EventHandler(this.ReflectConfiguration_CheckedChanged);
            // 
            // ReflectControlGroupBox
            // 
            this.ReflectControlGroupBox.Controls.Add(this.ReflectManualControlBtn);
            this.ReflectControlGroupBox.Controls.Add(this.ReflectAutomaticProcessingBtn);
            this.ReflectControlGroupBox.Location = new System.Drawing.Point(3, 43);
            this.ReflectControlGroupBox.Name = "ReflectControlGroupBox";
            this.ReflectControlGroupBox.Size = new System.Drawing.Size(156, 60);
            this.ReflectControlGroupBox.TabIndex = 1;
            this.ReflectControlGroupBox.TabStop = false;
            this.ReflectControlGroupBox.Text = "Reflect Control ";
            // 
            // ReflectManualControlBtn
            // 
            this.ReflectManualControlBtn.AutoSize = true;
            this.ReflectManualControlBtn.Checked = true;
            this.ReflectManualControlBtn.Location = new System.Drawing.Point(2, 37);
            this.ReflectManualControlBtn.Name = "ReflectManualControlBtn";
            this.ReflectManualControlBtn.Size = new System.Drawing.Size(96, 17);
            this.ReflectManualControlBtn.TabIndex = 1;
            this.ReflectManualControlBtn.TabStop = true;
            this.ReflectManualControlBtn.Text = "Manual Control";
            this.ReflectManualControlBtn.UseVisualStyleBackColor = true;
            this.ReflectManualControlBtn.CheckedChanged += new System.EventHandler(this.ReflectControlBtn_CheckedChanged);
            // 
            // ReflectAutomaticProcessingBtn
            // 
            this.ReflectAutomaticProcessingBtn.AutoSize = true;
            this.ReflectAutomaticProcessingBtn.Location = new System.Drawing.Point(2, 19);
            this.ReflectAutomaticProcessingBtn.Name = "ReflectAutomaticProcessingBtn";
            this.ReflectAutomaticProcessingBtn.Size = new System.Drawing.Size(127, 17);
            this.ReflectAutomaticProcessingBtn.TabIndex = 0;
            this.ReflectAutomaticProcessingBtn.Text = "Automatic Processing";
            this.ReflectAutomaticProcessingBtn.UseVisualStyleBackColor = true;
            this.ReflectAutomaticProcessingBtn.CheckedChanged += new System.EventHandler(this.ReflectControlBtn_CheckedChanged);
            // 
            // Reflect2StandardInfoGroupBox
            // 
            this.Reflect2StandardInfoGroupBox.Controls.Add(this.Reflect2MagnitudePE);
            this.Reflect2StandardInfoGroupBox.Controls.Add(this.Reflect2RefFreqLabel);
            this.Reflect2StandardInfoGroupBox.Controls.Add(this.Reflect2MagnitudeLabel);
            this.Reflect2StandardInfoGroupBox.Controls.Add(this.Reflect2RefFreqPE);
            this.Reflect2StandardInfoGroupBox.Controls.Add(this.Reflect2LossLabel);
            this.Reflect2StandardInfoGroupBox.Controls.Add(this.Reflect2LengthPE);
            this.Reflect2StandardInfoGroupBox.Controls.Add(this.Reflect2LossPE);
            this.Reflect2StandardInfoGroupBox.Controls.Add(this.Reflect2OffsetLengthLabel);
            this.Reflect2StandardInfoGroupBox.Controls.Add(this.Reflect2MagnitudeNote);
            this.Reflect2StandardInfoGroupBox.Controls.Add(this.Reflect2PsToMMPictureBox);
            this.Reflect2StandardInfoGroupBox.Location = new System.Drawing.Point(370, 5);
            this.Reflect2StandardInfoGroupBox.Margin = new System.Windows.Forms.Padding(2);
            this.Reflect2StandardInfoGroupBox.Name = "Reflect2StandardInfoGroupBox";
            this.Reflect2StandardInfoGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.Reflect2StandardInfoGroupBox.Size = new System.Drawing.Size(202, 173);
            this.Reflect2StandardInfoGroupBox.TabIndex = 58;
            this.Reflect2StandardInfoGroupBox.TabStop = false;
            this.Reflect2StandardInfoGroupBox.Text = "Reflect 2 Info";
            // 
            // Reflect2MagnitudePE
            // 
            this.Reflect2MagnitudePE.DecimalPlaces = 4;
            this.Reflect2MagnitudePE.Location = new System.Drawing.Point(106, 15);
            this.Reflect2MagnitudePE.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.Reflect2MagnitudePE.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.Reflect2MagnitudePE.Name = "Reflect2MagnitudePE";
            this.Reflect2MagnitudePE.Size = new System.Drawing.Size(75, 20);
            this.Reflect2MagnitudePE.TabIndex = 41;
            // 
            // Reflect2RefFreqLabel
            // 
            this.Reflect2RefFreqLabel.AutoSize = true;
            this.Reflect2RefFreqLabel.Location = new System.Drawing.Point(5, 136);
            this.Reflect2RefFreqLabel.Name = "Reflect2RefFreqLabel";
            this.Reflect2RefFreqLabel.Size = new System.Drawing.Size(72, 13);
            this.Reflect2RefFreqLabel.TabIndex = 49;
            this.Reflect2RefFreqLabel.Text = "@ Freq (GHz)";
            // 
            // Reflect2MagnitudeLabel
            // 
            this.Reflect2MagnitudeLabel.AutoSize = true;
            this.Reflect2MagnitudeLabel.Location = new System.Drawing.Point(5, 15);
            this.Reflect2MagnitudeLabel.Name = "Reflect2MagnitudeLabel";
            this.Reflect2MagnitudeLabel.Size = new System.Drawing.Size(94, 26);
            this.Reflect2MagnitudeLabel.TabIndex = 0;
            this.Reflect2MagnitudeLabel.Text = "Low frequency\r\nvalue of reflection ";
            // 
            // Reflect2RefFreqPE
            // 
            this.Reflect2RefFreqPE.DecimalPlaces = 4;
            this.Reflect2RefFreqPE.Location = new System.Drawing.Point(106, 132);
            this.Reflect2RefFreqPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.Reflect2RefFreqPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.Reflect2RefFreqPE.Name = "Reflect2RefFreqPE";
            this.Reflect2RefFreqPE.Size = new System.Drawing.Size(75, 20);
            this.Reflect2RefFreqPE.TabIndex = 48;
            // 
            // Reflect2LossLabel
            // 
            this.Reflect2LossLabel.AutoSize = true;
            this.Reflect2LossLabel.Location = new System.Drawing.Point(5, 101);
            this.Reflect2LossLabel.Name = "Reflect2LossLabel";
            this.Reflect2LossLabel.Size = new System.Drawing.Size(72, 13);
            this.Reflect2LossLabel.TabIndex = 47;
            this.Reflect2LossLabel.Text = "Loss (dB/mm)";
            // 
            // Reflect2LengthPE
            // 
            this.Reflect2LengthPE.DecimalPlaces = 4;
            this.Reflect2LengthPE.Location = new System.Drawing.Point(106, 64);
            this.Reflect2LengthPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.Reflect2LengthPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.Reflect2LengthPE.Name = "Reflect2LengthPE";
            this.Reflect2LengthPE.Size = new System.Drawing.Size(75, 20);
            this.Reflect2LengthPE.TabIndex = 42;
            // 
            // Reflect2LossPE
            // 
            this.Reflect2LossPE.DecimalPlaces = 4;
            this.Reflect2LossPE.Location = new System.Drawing.Point(106, 97);
            this.Reflect2LossPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.Reflect2LossPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.Reflect2LossPE.Name = "Reflect2LossPE";
            this.Reflect2LossPE.Size = new System.Drawing.Size(75, 20);
            this.Reflect2LossPE.TabIndex = 46;
            // 
            // Reflect2OffsetLengthLabel
            // 
            this.Reflect2OffsetLengthLabel.AutoSize = true;
            this.Reflect2OffsetLengthLabel.Location = new System.Drawing.Point(5, 68);
            this.Reflect2OffsetLengthLabel.Name = "Reflect2OffsetLengthLabel";
            this.Reflect2OffsetLengthLabel.Size = new System.Drawing.Size(96, 13);
            this.Reflect2OffsetLengthLabel.TabIndex = 43;
            this.Reflect2OffsetLengthLabel.Text = "Offset Length (mm)";
            // 
            // Reflect2MagnitudeNote
            // 
            this.Reflect2MagnitudeNote.AutoSize = true;
            this.Reflect2MagnitudeNote.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.Reflect2MagnitudeNote.Location = new System.Drawing.Point(4, 38);
            this.Reflect2MagnitudeNote.Name = "Reflect2MagnitudeNote";
            this.Reflect2MagnitudeNote.Size = new System.Drawing.Size(137, 13);
            this.Reflect2MagnitudeNote.TabIndex = 45;
            this.Reflect2MagnitudeNote.Text = "(usually between -1 and +1)";
            // 
            // Reflect2PsToMMPictureBox
            // 
            this.Reflect2PsToMMPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("Reflect2PsToMMPictureBox.Image")));
            this.Reflect2PsToMMPictureBox.Location = new System.Drawing.Point(184, 65);
            this.Reflect2PsToMMPictureBox.Name = "Reflect2PsToMMPictureBox";
            this.Reflect2PsToMMPictureBox.Size = new System.Drawing.Size(13, 17);
            this.Reflect2PsToMMPictureBox.TabIndex = 44;
            this.Reflect2PsToMMPictureBox.TabStop = false;
            this.Reflect2PsToMMPictureBox.Click += new System.EventHandler(this.PsToMMPictureBox_Click);
            // 
            // CentralFixtureGroupBox
            // 
            this.CentralFixtureGroupBox.Controls.Add(this.CentralFixtureFourthPortLocationDelayPanel);
            this.CentralFixtureGroupBox.Controls.Add(this.CentralFixtureThirdPortLocationDelayPanel);
            this.CentralFixtureGroupBox.Controls.Add(this.CentralFixtureSecondPortLocationDelayPanel);
            this.CentralFixtureGroupBox.Controls.Add(this.CentralFixtureFirstPortLocationDelayPanel);
            this.CentralFixtureGroupBox.Location = new System.Drawing.Point(3, 181);
            this.CentralFixtureGroupBox.Name = "CentralFixtureGroupBox";
            this.CentralFixtureGroupBox.Size = new System.Drawing.Size(569, 89);
            this.CentralFixtureGroupBox.TabIndex = 39;
            this.CentralFixtureGroupBox.TabStop = false;
            this.CentralFixtureGroupBox.Text = "Delay to Central Fixture Interface Location";
            // 
            // CentralFixtureFourthPortLocationDelayPanel
            // 
            this.CentralFixtureFourthPortLocationDelayPanel.Controls.Add(this.CentralFixtureFourthPortLocationDelayPE);
            this.CentralFixtureFourthPortLocationDelayPanel.Controls.Add(this.CentralFixtureFourthPortLocationDelayLabel);
            this.CentralFixtureFourthPortLocationDelayPanel.Location = new System.Drawing.Point(238, 53);
            this.CentralFixtureFourthPortLocationDelayPanel.Name = "CentralFixtureFourthPortLocationDelayPanel";
            this.CentralFixtureFourthPortLocationDelayPanel.Size = new System.Drawing.Size(196, 28);
            this.CentralFixtureFourthPortLocationDelayPanel.TabIndex = 3;
            // 
            // CentralFixtureFourthPortLocationDelayPE
            // 
            this.CentralFixtureFourthPortLocationDelayPE.DecimalPlaces = 4;
            this.CentralFixtureFourthPortLocationDelayPE.Location = new System.Drawing.Point(89, 3);
            this.CentralFixtureFourthPortLocationDelayPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.CentralFixtureFourthPortLocationDelayPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.CentralFixtureFourthPortLocationDelayPE.Name = "CentralFixtureFourthPortLocationDelayPE";
            this.CentralFixtureFourthPortLocationDelayPE.Size = new System.Drawing.Size(104, 20);
            this.CentralFixtureFourthPortLocationDelayPE.TabIndex = 41;
            // 
            // CentralFixtureFourthPortLocationDelayLabel
            // 
            this.CentralFixtureFourthPortLocationDelayLabel.AutoSize = true;
            this.CentralFixtureFourthPortLocationDelayLabel.Location = new System.Drawing.Point(4, 6);
            this.CentralFixtureFourthPortLocationDelayLabel.Name = "CentralFixtureFourthPortLocationDelayLabel";
            this.CentralFixtureFourthPortLocationDelayLabel.Size = new System.Drawing.Size(82, 13);
            this.CentralFixtureFourthPortLocationDelayLabel.TabIndex = 0;
            this.CentralFixtureFourthPortLocationDelayLabel.Text = "Port 4 Side (ps):";
            // 
            // CentralFixtureThirdPortLocationDelayPanel
            // 
            this.CentralFixtureThirdPortLocationDelayPanel.Controls.Add(this.CentralFixtureThirdPortLocationDelayPE);
            this.CentralFixtureThirdPortLocationDelayPanel.Controls.Add(this.CentralFixtureThirdPortLocationDelayLabel);
            this.CentralFixtureThirdPortLocationDelayPanel.Location = new System.Drawing.Point(238, 19);
            this.CentralFixtureThirdPortLocationDelayPanel.Name = "CentralFixtureThirdPortLocationDelayPanel";
            this.CentralFixtureThirdPortLocationDelayPanel.Size = new System.Drawing.Size(196, 28);
            this.CentralFixtureThirdPortLocationDelayPanel.TabIndex = 2;
            // 
            // CentralFixtureThirdPortLocationDelayPE
            // 
            this.CentralFixtureThirdPortLocationDelayPE.DecimalPlaces = 4;
            this.CentralFixtureThirdPortLocationDelayPE.Location = new System.Drawing.Point(89, 3);
            this.CentralFixtureThirdPortLocationDelayPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.CentralFixtureThirdPortLocationDelayPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.CentralFixtureThirdPortLocationDelayPE.Name = "CentralFixtureThirdPortLocationDelayPE";
            this.CentralFixtureThirdPortLocationDelayPE.Size = new System.Drawing.Size(104, 20);
            this.CentralFixtureThirdPortLocationDelayPE.TabIndex = 41;
            // 
            // CentralFixtureThirdPortLocationDelayLabel
            // 
            this.CentralFixtureThirdPortLocationDelayLabel.AutoSize = true;
            this.CentralFixtureThirdPortLocationDelayLabel.Location = new System.Drawing.Point(4, 6);
            this.CentralFixtureThirdPortLocationDelayLabel.Name = "CentralFixtureThirdPortLocationDelayLabel";
            this.CentralFixtureThirdPortLocationDelayLabel.Size = new System.Drawing.Size(82, 13);
            this.CentralFixtureThirdPortLocationDelayLabel.TabIndex = 0;
            this.CentralFixtureThirdPortLocationDelayLabel.Text = "Port 3 Side (ps):";
            // 
            // CentralFixtureSecondPortLocationDelayPanel
            // 
            this.CentralFixtureSecondPortLocationDelayPanel.Controls.Add(this.CentralFixtureSecondPortLocationDelayPE);
            this.CentralFixtureSecondPortLocationDelayPanel.Controls.Add(this.CentralFixtureSecondPortLocationDelayLabel);
            this.CentralFixtureSecondPortLocationDelayPanel.Location = new System.Drawing.Point(16, 53);
            this.CentralFixtureSecondPortLocationDelayPanel.Name = "CentralFixtureSecondPortLocationDelayPanel";
            this.CentralFixtureSecondPortLocationDelayPanel.Size = new System.Drawing.Size(196, 28);
            this.CentralFixtureSecondPortLocationDelayPanel.TabIndex = 1;
            // 
            // CentralFixtureSecondPortLocationDelayPE
            // 
            this.CentralFixtureSecondPortLocationDelayPE.DecimalPlaces = 4;
            this.CentralFixtureSecondPortLocationDelayPE.Location = new System.Drawing.Point(89, 3);
            this.CentralFixtureSecondPortLocationDelayPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.CentralFixtureSecondPortLocationDelayPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.CentralFixtureSecondPortLocationDelayPE.Name = "CentralFixtureSecondPortLocationDelayPE";
            this.CentralFixtureSecondPortLocationDelayPE.Size = new System.Drawing.Size(104, 20);
            this.CentralFixtureSecondPortLocationDelayPE.TabIndex = 41;
            // 
            // CentralFixtureSecondPortLocationDelayLabel
            // 
            this.CentralFixtureSecondPortLocationDelayLabel.AutoSize = true;
            this.CentralFixtureSecondPortLocationDelayLabel.Location = new System.Drawing.Point(4, 6);
            this.CentralFixtureSecondPortLocationDelayLabel.Name = "CentralFixtureSecondPortLocationDelayLabel";
            this.CentralFixtureSecondPortLocationDelayLabel.Size = new System.Drawing.Size(82, 13);
            this.CentralFixtureSecondPortLocationDelayLabel.TabIndex = 0;
            this.CentralFixtureSecondPortLocationDelayLabel.Text = "Port 2 Side (ps):";
            // 
            // CentralFixtureFirstPortLocationDelayPanel
            // 
            this.CentralFixtureFirstPortLocationDelayPanel.Controls.Add(this.CentralFixtureFirstPortLocationDelayPE);
            this.CentralFixtureFirstPortLocationDelayPanel.Controls.Add(this.CentralFixtureFirstPortLocationDelayLabel);
            this.CentralFixtureFirstPortLocationDelayPanel.Location = new System.Drawing.Point(16, 19);
            this.CentralFixtureFirstPortLocationDelayPanel.Name = "CentralFixtureFirstPortLocationDelayPanel";
            this.CentralFixtureFirstPortLocationDelayPanel.Size = new System.Drawing.Size(196, 28);
            this.CentralFixtureFirstPortLocationDelayPanel.TabIndex = 0;
            // 
            // CentralFixtureFirstPortLocationDelayPE
            // 
            this.CentralFixtureFirstPortLocationDelayPE.DecimalPlaces = 4;
            this.CentralFixtureFirstPortLocationDelayPE.Location = new System.Drawing.Point(89, 3);
            this.CentralFixtureFirstPortLocationDelayPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.CentralFixtureFirstPortLocationDelayPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.CentralFixtureFirstPortLocationDelayPE.Name = "CentralFixtureFirstPortLocationDelayPE";
            this.CentralFixtureFirstPortLocationDelayPE.Size = new System.Drawing.Size(104, 20);
            this.CentralFixtureFirstPortLocationDelayPE.TabIndex = 41;
            // 
            // CentralFixtureFirstPortLocationDelayLabel
            // 
            this.CentralFixtureFirstPortLocationDelayLabel.AutoSize = true;
            this.CentralFixtureFirstPortLocationDelayLabel.Location = new System.Drawing.Point(4, 6);
            this.CentralFixtureFirstPortLocationDelayLabel.Name = "CentralFixtureFirstPortLocationDelayLabel";
            this.CentralFixtureFirstPortLocationDelayLabel.Size = new System.Drawing.Size(79, 13);
            this.CentralFixtureFirstPortLocationDelayLabel.TabIndex = 0;
            this.CentralFixtureFirstPortLocationDelayLabel.Text = "Port1 Side (ps):";
            // 
            // ReflectStandardInfoGroupBox
            // 
            this.ReflectStandardInfoGroupBox.Controls.Add(this.ReflectMagnitudePE);
            this.ReflectStandardInfoGroupBox.Controls.Add(this.ReflectRefFreqLabel);
            this.ReflectStandardInfoGroupBox.Controls.Add(this.ReflectMagnitudeLabel);
            this.ReflectStandardInfoGroupBox.Controls.Add(this.ReflectRefFreqPE);
            this.ReflectStandardInfoGroupBox.Controls.Add(this.ReflectLossLabel);
            this.ReflectStandardInfoGroupBox.Controls.Add(this.ReflectLengthPE);
            this.ReflectStandardInfoGroupBox.Controls.Add(this.ReflectLossPE);
            this.ReflectStandardInfoGroupBox.Controls.Add(this.ReflectOffsetLengthLabel);
            this.ReflectStandardInfoGroupBox.Controls.Add(this.ReflectMagnitudeNote);
            this.ReflectStandardInfoGroupBox.Controls.Add(this.ReflectPsToMMPictureBox);
            this.ReflectStandardInfoGroupBox.Location = new System.Drawing.Point(163, 5);
            this.ReflectStandardInfoGroupBox.Margin = new System.Windows.Forms.Padding(2);
            this.ReflectStandardInfoGroupBox.Name = "ReflectStandardInfoGroupBox";
            this.ReflectStandardInfoGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.ReflectStandardInfoGroupBox.Size = new System.Drawing.Size(202, 173);
            this.ReflectStandardInfoGroupBox.TabIndex = 57;
            this.ReflectStandardInfoGroupBox.TabStop = false;
            this.ReflectStandardInfoGroupBox.Text = "Reflect 1 Info";
            // 
            // ReflectMagnitudePE
            // 
            this.ReflectMagnitudePE.DecimalPlaces = 4;
            this.ReflectMagnitudePE.Location = new System.Drawing.Point(106, 15);
            this.ReflectMagnitudePE.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.ReflectMagnitudePE.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.ReflectMagnitudePE.Name = "ReflectMagnitudePE";
            this.ReflectMagnitudePE.Size = new System.Drawing.Size(75, 20);
            this.ReflectMagnitudePE.TabIndex = 41;
            // 
            // ReflectRefFreqLabel
            // 
            this.ReflectRefFreqLabel.AutoSize = true;
            this.ReflectRefFreqLabel.Location = new System.Drawing.Point(5, 136);
            this.ReflectRefFreqLabel.Name = "ReflectRefFreqLabel";
            this.ReflectRefFreqLabel.Size = new System.Drawing.Size(72, 13);
            this.ReflectRefFreqLabel.TabIndex = 49;
            this.ReflectRefFreqLabel.Text = "@ Freq (GHz)";
            // 
            // ReflectMagnitudeLabel
            // 
            this.ReflectMagnitudeLabel.AutoSize = true;
            this.ReflectMagnitudeLabel.Location = new System.Drawing.Point(5, 15);
            this.ReflectMagnitudeLabel.Name = "ReflectMagnitudeLabel";
            this.ReflectMagnitudeLabel.Size = new System.Drawing.Size(94, 26);
            this.ReflectMagnitudeLabel.TabIndex = 0;
            this.ReflectMagnitudeLabel.Text = "Low frequency \r\nvalue of reflection ";
            // 
            // ReflectRefFreqPE
            // 
            this.ReflectRefFreqPE.DecimalPlaces = 4;
            this.ReflectRefFreqPE.Location = new System.Drawing.Point(106, 132);
            this.ReflectRefFreqPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.ReflectRefFreqPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.ReflectRefFreqPE.Name = "ReflectRefFreqPE";
            this.ReflectRefFreqPE.Size = new System.Drawing.Size(75, 20);
            this.ReflectRefFreqPE.TabIndex = 48;
            // 
            // ReflectLossLabel
            // 
            this.ReflectLossLabel.AutoSize = true;
            this.ReflectLossLabel.Location = new System.Drawing.Point(5, 101);
            this.ReflectLossLabel.Name = "ReflectLossLabel";
            this.ReflectLossLabel.Size = new System.Drawing.Size(72, 13);
            this.ReflectLossLabel.TabIndex = 47;
            this.ReflectLossLabel.Text = "Loss (dB/mm)";
            // 
            // ReflectLengthPE
            // 
            this.ReflectLengthPE.DecimalPlaces = 4;
            this.ReflectLengthPE.Location = new System.Drawing.Point(106, 64);
            this.ReflectLengthPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.ReflectLengthPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.ReflectLengthPE.Name = "ReflectLengthPE";
            this.ReflectLengthPE.Size = new System.Drawing.Size(75, 20);
            this.ReflectLengthPE.TabIndex = 42;
            // 
            // ReflectLossPE
            // 
            this.ReflectLossPE.DecimalPlaces = 4;
            this.ReflectLossPE.Location = new System.Drawing.Point(106, 97);
            this.ReflectLossPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.ReflectLossPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.ReflectLossPE.Name = "ReflectLossPE";
            this.ReflectLossPE.Size = new System.Drawing.Size(75, 20);
            this.ReflectLossPE.TabIndex = 46;
            // 
            // ReflectOffsetLengthLabel
            // 
            this.ReflectOffsetLengthLabel.AutoSize = true;
            this.ReflectOffsetLengthLabel.Location = new System.Drawing.Point(5, 68);
            this.ReflectOffsetLengthLabel.Name = "ReflectOffsetLengthLabel";
            this.ReflectOffsetLengthLabel.Size = new System.Drawing.Size(96, 13);
            this.ReflectOffsetLengthLabel.TabIndex = 43;
            this.ReflectOffsetLengthLabel.Text = "Offset Length (mm)";
            // 
            // ReflectMagnitudeNote
            // 
            this.ReflectMagnitudeNote.AutoSize = true;
            this.ReflectMagnitudeNote.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.ReflectMagnitudeNote.Location = new System.Drawing.Point(4, 38);
            this.ReflectMagnitudeNote.Name = "ReflectMagnitudeNote";
            this.ReflectMagnitudeNote.Size = new System.Drawing.Size(137, 13);
            this.ReflectMagnitudeNote.TabIndex = 45;
            this.ReflectMagnitudeNote.Text = "(usually between -1 and +1)";
            // 
            // ReflectPsToMMPictureBox
            // 
            this.ReflectPsToMMPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("ReflectPsToMMPictureBox.Image")));
            this.ReflectPsToMMPictureBox.Location = new System.Drawing.Point(184, 65);
            this.ReflectPsToMMPictureBox.Name = "ReflectPsToMMPictureBox";
            this.ReflectPsToMMPictureBox.Size = new System.Drawing.Size(13, 17);
            this.ReflectPsToMMPictureBox.TabIndex = 44;
            this.ReflectPsToMMPictureBox.TabStop = false;
            this.ReflectPsToMMPictureBox.Click += new System.EventHandler(this.PsToMMPictureBox_Click);
            // 
            // ReflectPortSelectionGroupBox
            // 
            this.ReflectPortSelectionGroupBox.Controls.Add(this.ReflectBothPortsSelectionButton);
            this.ReflectPortSelectionGroupBox.Controls.Add(this.ReflectPortYSelectionButton);
            this.ReflectPortSelectionGroupBox.Controls.Add(this.ReflectPortXSelectionButton);
            this.ReflectPortSelectionGroupBox.Location = new System.Drawing.Point(3, 105);
            this.ReflectPortSelectionGroupBox.Name = "ReflectPortSelectionGroupBox";
            this.ReflectPortSelectionGroupBox.Size = new System.Drawing.Size(156, 35);
            this.ReflectPortSelectionGroupBox.TabIndex = 40;
            this.ReflectPortSelectionGroupBox.TabStop = false;
            this.ReflectPortSelectionGroupBox.Text = "Port Selection";
            // 
            // ReflectBothPortsSelectionButton
            // 
            this.ReflectBothPortsSelectionButton.AutoSize = true;
            this.ReflectBothPortsSelectionButton.Location = new System.Drawing.Point(106, 15);
            this.ReflectBothPortsSelectionButton.Name = "ReflectBothPortsSelectionButton";
            this.ReflectBothPortsSelectionButton.Size = new System.Drawing.Size(47, 17);
            this.ReflectBothPortsSelectionButton.TabIndex = 2;
            this.ReflectBothPortsSelectionButton.Text = "Both";
            this.ReflectBothPortsSelectionButton.UseVisualStyleBackColor = true;
            this.ReflectBothPortsSelectionButton.CheckedChanged += new System.EventHandler(this.TypeDReflectPortPair_CheckedChanged);
            // 
            // ReflectPortYSelectionButton
            // 
            this.ReflectPortYSelectionButton.AutoSize = true;
            this.ReflectPortYSelectionButton.Location = new System.Drawing.Point(56, 15);
            this.ReflectPortYSelectionButton.Name = "ReflectPortYSelectionButton";
            this.ReflectPortYSelectionButton.Size = new System.Drawing.Size(53, 17);
            this.ReflectPortYSelectionButton.TabIndex = 1;
            this.ReflectPortYSelectionButton.Text = "Port 2";
            this.ReflectPortYSelectionButton.UseVisualStyleBackColor = true;
            this.ReflectPortYSelectionButton.CheckedChanged += new System.EventHandler(this.TypeDReflectPortPair_CheckedChanged);
            // 
            // ReflectPortXSelectionButton
            // 
            this.ReflectPortXSelectionButton.AutoSize = true;
            this.ReflectPortXSelectionButton.Checked = true;
            this.ReflectPortXSelectionButton.Location = new System.Drawing.Point(2, 15);
            this.ReflectPortXSelectionButton.Name = "ReflectPortXSelectionButton";
            this.ReflectPortXSelectionButton.Size = new System.Drawing.Size(53, 17);
            this.ReflectPortXSelectionButton.TabIndex = 0;
            this.ReflectPortXSelectionButton.TabStop = true;
            this.ReflectPortXSelectionButton.Text = "Port 1";
            this.ReflectPortXSelectionButton.UseVisualStyleBackColor = true;
            this.ReflectPortXSelectionButton.CheckedChanged += new System.EventHandler(this.TypeDReflectPortPair_CheckedChanged);
            // 
            // ReflectStandardSelectionGroupBox
            // 
            this.ReflectStandardSelectionGroupBox.Controls.Add(this.ReflectStandardBothSelectionButton);
            this.ReflectStandardSelectionGroupBox.Controls.Add(this.ReflectStandardSelectionButton);
            this.ReflectStandardSelectionGroupBox.Controls.Add(this.Reflect2StandardSelectionButton);
            this.ReflectStandardSelectionGroupBox.Location = new System.Drawing.Point(3, 143);
            this.ReflectStandardSelectionGroupBox.Name = "ReflectStandardSelectionGroupBox";
            this.ReflectStandardSelectionGroupBox.Size = new System.Drawing.Size(156, 35);
            this.ReflectStandardSelectionGroupBox.TabIndex = 43;
            this.ReflectStandardSelectionGroupBox.TabStop = false;
            this.ReflectStandardSelectionGroupBox.Text = "Reflect Standard";
            // 
            // ReflectStandardBothSelectionButton
            // 
            this.ReflectStandardBothSelectionButton.AutoSize = true;
            this.ReflectStandardBothSelectionButton.Location = new System.Drawing.Point(106, 15);
            this.ReflectStandardBothSelectionButton.Name = "ReflectStandardBothSelectionButton";
            this.ReflectStandardBothSelectionButton.Size = new System.Drawing.Size(47, 17);
            this.ReflectStandardBothSelectionButton.TabIndex = 2;
            this.ReflectStandardBothSelectionButton.Text = "Both";
            this.ReflectStandardBothSelectionButton.UseVisualStyleBackColor = true;
            this.ReflectStandardBothSelectionButton.CheckedChanged += new System.EventHandler(this.ReflectStandard_CheckedChanged);
            // 
            // ReflectStandardSelectionButton
            // 
            this.ReflectStandardSelectionButton.AutoSize = true;
            this.ReflectStandardSelectionButton.Location = new System.Drawing.Point(2, 15);
            this.ReflectStandardSelectionButton.Name = "ReflectStandardSelectionButton";
            this.ReflectStandardSelectionButton.Size = new System.Drawing.Size(53, 17);
            this.ReflectStandardSelectionButton.TabIndex = 1;
            this.ReflectStandardSelectionButton.Text = "Refl 1";
            this.ReflectStandardSelectionButton.UseVisualStyleBackColor = true;
            this.ReflectStandardSelectionButton.CheckedChanged += new System.EventHandler(this.ReflectStandard_CheckedChanged);
            // 
            // Reflect2StandardSelectionButton
            // 
            this.Reflect2StandardSelectionButton.AutoSize = true;
            this.Reflect2StandardSelectionButton.Checked = true;
            this.Reflect2StandardSelectionButton.Location = new System.Drawing.Point(56, 15);
            this.Reflect2StandardSelectionButton.Name = "Reflect2StandardSelectionButton";
            this.Reflect2StandardSelectionButton.Size = new System.Drawing.Size(53, 17);
            this.Reflect2StandardSelectionButton.TabIndex = 0;
            this.Reflect2StandardSelectionButton.TabStop = true;
            this.Reflect2StandardSelectionButton.Text = "Refl 2";
            this.Reflect2StandardSelectionButton.UseVisualStyleBackColor = true;
            this.Reflect2StandardSelectionButton.CheckedChanged += new System.EventHandler(this.ReflectStandard_CheckedChanged);
            // 
            // MixedModePanel
            // 
            this.MixedModePanel.Controls.Add(this.MixedModeSelectionComboBox);
            this.MixedModePanel.Controls.Add(this.MixedModeCheckBox);
            this.MixedModePanel.Location = new System.Drawing.Point(237, 120);
            this.MixedModePanel.Margin = new System.Windows.Forms.Padding(2);
            this.MixedModePanel.Name = "MixedModePanel";
            this.MixedModePanel.Size = new System.Drawing.Size(217, 25);
            this.MixedModePanel.TabIndex = 3;
            // 
            // MixedModeSelectionComboBox
            // 
            this.MixedModeSelectionComboBox.Dock = System.Windows.Forms.DockStyle.Right;
            this.MixedModeSelectionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MixedModeSelectionComboBox.FormattingEnabled = true;
            this.MixedModeSelectionComboBox.ItemHeight = 13;
            this.MixedModeSelectionComboBox.Items.AddRange(new object[] {
            "Differential-Differential",
            "Common-Common",
            "Common-Differential",
            "Differential-Common"});
            this.MixedModeSelectionComboBox.Location = new System.Drawing.Point(85, 0);
            this.MixedModeSelectionComboBox.MaxDropDownItems = 4;
            this.MixedModeSelectionComboBox.Name = "MixedModeSelectionComboBox";
            this.MixedModeSelectionComboBox.Size = new System.Drawing.Size(132, 21);
            this.MixedModeSelectionComboBox.TabIndex = 16;
            this.MixedModeSelectionComboBox.SelectedIndexChanged += new System.EventHandler(this.MixedModeSelectionComboBox_SelectedIndexChanged);
            // 
            // MixedModeCheckBox
            // 
            this.MixedModeCheckBox.AutoSize = true;
            this.MixedModeCheckBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.MixedModeCheckBox.Location = new System.Drawing.Point(0, 0);
            this.MixedModeCheckBox.Name = "MixedModeCheckBox";
            this.MixedModeCheckBox.Size = new System.Drawing.Size(84, 25);
            this.MixedModeCheckBox.TabIndex = 45;
            this.MixedModeCheckBox.Text = "Mixed Mode";
            this.MixedModeCheckBox.UseVisualStyleBackColor = true;
            this.MixedModeCheckBox.CheckedChanged += new System.EventHandler(this.MixedModeCheckBox_CheckedChanged);
            // 
            // zeroCouplingTermsCheckbox
            // 
            this.zeroCouplingTermsCheckbox.AutoSize = true;
            this.zeroCouplingTermsCheckbox.Location = new System.Drawing.Point(237, 101);
            this.zeroCouplingTermsCheckbox.Name = "zeroCouplingTermsCheckbox";
            this.zeroCouplingTermsCheckbox.Size = new System.Drawing.Size(182, 17);
            this.zeroCouplingTermsCheckbox.TabIndex = 44;
            this.zeroCouplingTermsCheckbox.Text = "Neglect fixture near-end coupling";
            this.zeroCouplingTermsCheckbox.UseVisualStyleBackColor = true;
            // 
            // EstimatedFixtureDelayPanel2
            // 
            this.EstimatedFixtureDelayPanel2.Controls.Add(this.EstimatedFixtureDelay2LO);
            this.EstimatedFixtureDelayPanel2.Controls.Add(this.EstimatedDelay2PE);
            this.EstimatedFixtureDelayPanel2.Location = new System.Drawing.Point(460, 116);
            this.EstimatedFixtureDelayPanel2.Name = "EstimatedFixtureDelayPanel2";
            this.EstimatedFixtureDelayPanel2.Size = new System.Drawing.Size(381, 27);
            this.EstimatedFixtureDelayPanel2.TabIndex = 43;
            // 
            // EstimatedFixtureDelay2LO
            // 
            this.EstimatedFixtureDelay2LO.AutoSize = true;
            this.EstimatedFixtureDelay2LO.Location = new System.Drawing.Point(3, 6);
            this.EstimatedFixtureDelay2LO.Name = "EstimatedFixtureDelay2LO";
            this.EstimatedFixtureDelay2LO.Size = new System.Drawing.Size(167, 13);
            this.EstimatedFixtureDelay2LO.TabIndex = 41;
            this.EstimatedFixtureDelay2LO.Text = "Estimated Total Fixture Delay  (ps)";
            // 
            // EstimatedDelay2PE
            // 
            this.EstimatedDelay2PE.DecimalPlaces = 4;
            this.EstimatedDelay2PE.Location = new System.Drawing.Point(176, 4);
            this.EstimatedDelay2PE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.EstimatedDelay2PE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.EstimatedDelay2PE.Name = "EstimatedDelay2PE";
            this.EstimatedDelay2PE.Size = new System.Drawing.Size(119, 20);
            this.EstimatedDelay2PE.TabIndex = 40;
            // 
            // InnerPlaneImpedanceGroupBox
            // 
            this.InnerPlaneImpedanceGroupBox.Controls.Add(this.ReferenceImpedanceReadOnlyTextBox);
            this.InnerPlaneImpedanceGroupBox.Controls.Add(this.ImpedanceEntryPanel);
            this.InnerPlaneImpedanceGroupBox.Controls.Add(this.UseRefImpedanceCheckBox);
            this.InnerPlaneImpedanceGroupBox.Location = new System.Drawing.Point(460, 11);
            this.InnerPlaneImpedanceGroupBox.Name = "InnerPlaneImpedanceGroupBox";
            this.InnerPlaneImpedanceGroupBox.Size = new System.Drawing.Size(380, 75);
            this.InnerPlaneImpedanceGroupBox.TabIndex = 37;
            this.InnerPlaneImpedanceGroupBox.TabStop = false;
            this.InnerPlaneImpedanceGroupBox.Text = "Inner Plane Impedance";
            // 
            // ReferenceImpedanceReadOnlyTextBox
            // 
            this.ReferenceImpedanceReadOnlyTextBox.Enabled = false;
            this.ReferenceImpedanceReadOnlyTextBox.Location = new System.Drawing.Point(151, 16);
            this.ReferenceImpedanceReadOnlyTextBox.Name = "ReferenceImpedanceReadOnlyTextBox";
            this.ReferenceImpedanceReadOnlyTextBox.Size = new System.Drawing.Size(100, 20);
            this.ReferenceImpedanceReadOnlyTextBox.TabIndex = 46;
            // 
            // ImpedanceEntryPanel
            // 
            this.ImpedanceEntryPanel.Controls.Add(this.ImpedanceEntryLabel);
            this.ImpedanceEntryPanel.Controls.Add(this.NewImpedancePE);
            this.ImpedanceEntryPanel.Location = new System.Drawing.Point(18, 39);
            this.ImpedanceEntryPanel.Name = "ImpedanceEntryPanel";
            this.ImpedanceEntryPanel.Size = new System.Drawing.Size(295, 31);
            this.ImpedanceEntryPanel.TabIndex = 45;
            // 
            // ImpedanceEntryLabel
            // 
            this.ImpedanceEntryLabel.AutoSize = true;
            this.ImpedanceEntryLabel.Location = new System.Drawing.Point(5, 7);
            this.ImpedanceEntryLabel.Name = "ImpedanceEntryLabel";
            this.ImpedanceEntryLabel.Size = new System.Drawing.Size(116, 13);
            this.ImpedanceEntryLabel.TabIndex = 43;
            this.ImpedanceEntryLabel.Text = "New Impedance (Ohm)";
            // 
            // NewImpedancePE
            // 
            this.NewImpedancePE.DecimalPlaces = 6;
            this.NewImpedancePE.Location = new System.Drawing.Point(133, 8);
            this.NewImpedancePE.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.NewImpedancePE.Name = "NewImpedancePE";
            this.NewImpedancePE.Size = new System.Drawing.Size(100, 20);
            this.NewImpedancePE.TabIndex = 44;
            this.NewImpedancePE.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // UseRefImpedanceCheckBox
            // 
            this.UseRefImpedanceCheckBox.AutoSize = true;
            this.UseRefImpedanceCheckBox.Location = new System.Drawing.Point(6, 19);
            this.UseRefImpedanceCheckBox.Name = "UseRefImpedanceCheckBox";
            this.UseRefImpedanceCheckBox.Size = new System.Drawing.Size(124, 17);
            this.UseRefImpedanceCheckBox.TabIndex = 0;
            this.UseRefImpedanceCheckBox.Text = "Use Ref. Impedance";
            this.UseRefImpedanceCheckBox.UseVisualStyleBackColor = true;
            this.UseRefImpedanceCheckBox.CheckedChanged += new System.EventHandler(this.UseRefImpedanceCheckBox_CheckedChanged);
            // 
            // SaveFileGroupBox
            // 
            this.SaveFileGroupBox.Controls.Add(this.PortAssignmentsPanel);
            this.SaveFileGroupBox.Controls.Add(this.File4LocationGroupBox);
            this.SaveFileGroupBox.Controls.Add(this.File3LocationGroupBox);
            this.SaveFileGroupBox.Controls.Add(this.File2LocationGroupBox);
            this.SaveFileGroupBox.Controls.Add(this.File1LocationGroupBox);
            this.SaveFileGroupBox.Location = new System.Drawing.Point(590, 164);
            this.SaveFileGroupBox.Name = "SaveFileGroupBox";
            this.SaveFileGroupBox.Size = new System.Drawing.Size(260, 285);
            this.SaveFileGroupBox.TabIndex = 36;
            this.SaveFileGroupBox.TabStop = false;
            this.SaveFileGroupBox.Text = "Save location for fixture data file(s)";
            // 
            // PortAssignmentsPanel
            // 
            this.PortAssignmentsPanel.Controls.Add(this.CurrentPortAssignmentNote);
            this.PortAssignmentsPanel.Controls.Add(this.useCurrFilePortRadioButton);
            this.PortAssignmentsPanel.Controls.Add(this.useFirstFilePortRadioButton);
            this.PortAssignmentsPanel.Location = new System.Drawing.Point(2, 137);
            this.PortAssignmentsPanel.Name = "PortAssignmentsPanel";
            this.PortAssignmentsPanel.Size = new System.Drawing.Size(255, 120);
            this.PortAssignmentsPanel.TabIndex = 39;
            this.PortAssignmentsPanel.Visible = false;
            // 
            // CurrentPortAssignmentNote
            // 
            this.CurrentPortAssignmentNote.AutoSize = true;
            this.CurrentPortAssignmentNote.ForeColor = System.Drawing.Color.Blue;
            this.CurrentPortAssignmentNote.Location = new System.Drawing.Point(8, 30);
            this.CurrentPortAssignmentNote.Name = "CurrentPortAssignmentNote";
            this.CurrentPortAssignmentNote.Size = new System.Drawing.Size(228, 26);
            this.CurrentPortAssignmentNote.TabIndex = 65;
            this.CurrentPortAssignmentNote.Text = "(no port swapping required on 2nd file for direct\r\n de-embedding)";
            // 
            // useCurrFilePortRadioButton
            // 
            this.useCurrFilePortRadioButton.AutoSize = true;
            this.useCurrFilePortRadioButton.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.useCurrFilePortRadioButton.Location = new System.Drawing.Point(2, 60);
            this.useCurrFilePortRadioButton.Name = "useCurrFilePortRadioButton";
            this.useCurrFilePortRadioButton.Size = new System.Drawing.Size(257, 17);
            this.useCurrFilePortRadioButton.TabIndex = 28;
            this.useCurrFilePortRadioButton.Text = "Use current file port assignments for second file ";
            this.useCurrFilePortRadioButton.UseVisualStyleBackColor = true;
            this.useCurrFilePortRadioButton.CheckedChanged += new System.EventHandler(this.PortAssignment_CheckedChanged);
            // 
            // useFirstFilePortRadioButton
            // 
            this.useFirstFilePortRadioButton.AutoSize = true;
            this.useFirstFilePortRadioButton.Checked = true;
            this.useFirstFilePortRadioButton.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.useFirstFilePortRadioButton.Location = new System.Drawing.Point(2, 15);
            this.useFirstFilePortRadioButton.Name = "useFirstFilePortRadioButton";
            this.useFirstFilePortRadioButton.Size = new System.Drawing.Size(238, 17);
            this.useFirstFilePortRadioButton.TabIndex = 27;
            this.useFirstFilePortRadioButton.TabStop = true;
            this.useFirstFilePortRadioButton.Text = "Use first file port assignments for second file";
            this.useFirstFilePortRadioButton.UseVisualStyleBackColor = true;
            this.useFirstFilePortRadioButton.CheckedChanged += new System.EventHandler(this.PortAssignment_CheckedChanged);
            // 
            // File4LocationGroupBox
            // 
            this.File4LocationGroupBox.Controls.Add(this.File4LocationTextBox);
            this.File4LocationGroupBox.Controls.Add(this.File4LocationBrowseButton);
            this.File4LocationGroupBox.Controls.Add(this.File4LocationLabel);
            this.File4LocationGroupBox.Location = new System.Drawing.Point(17, 192);
            this.File4LocationGroupBox.Name = "File4LocationGroupBox";
            this.File4LocationGroupBox.Size = new System.Drawing.Size(214, 58);
            this.File4LocationGroupBox.TabIndex = 38;
            this.File4LocationGroupBox.TabStop = false;
            // 
            // File4LocationTextBox
            // 
            this.File4LocationTextBox.Enabled = false;
            this.File4LocationTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.File4LocationTextBox.Location = new System.Drawing.Point(3, 35);
            this.File4LocationTextBox.Name = "File4LocationTextBox";
            this.File4LocationTextBox.ReadOnly = true;
            this.File4LocationTextBox.Size = new System.Drawing.Size(208, 20);
            this.File4LocationTextBox.TabIndex = 12;
            this.File4LocationTextBox.Text = "Select file";
            // 
            // File4LocationBrowseButton
            // 
            this.File4LocationBrowseButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.File4LocationBrowseButton.Location = new System.Drawing.Point(128, 9);
            this.File4LocationBrowseButton.Name = "File4LocationBrowseButton";
            this.File4LocationBrowseButton.Size = new System.Drawing.Size(82, 25);
            this.File4LocationBrowseButton.TabIndex = 13;
            this.File4LocationBrowseButton.Text = "Browse";
            this.File4LocationBrowseButton.UseVisualStyleBackColor = true;
            this.File4LocationBrowseButton.Click += new System.EventHandler(this.BrowseFile4Btn_Click);
            // 
            // File4LocationLabel
            // 
            this.File4LocationLabel.AutoSize = true;
            this.File4LocationLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.File4LocationLabel.Location = new System.Drawing.Point(2, 15);
            this.File4LocationLabel.Name = "File4LocationLabel";
            this.File4LocationLabel.Size = new System.Drawing.Size(36, 13);
            this.File4LocationLabel.TabIndex = 7;
            this.File4LocationLabel.Text = "File 4:";
            // 
            // File3LocationGroupBox
            // 
            this.File3LocationGroupBox.Controls.Add(this.File3LocationTextBox);
            this.File3LocationGroupBox.Controls.Add(this.File3LocationBrowseButton);
            this.File3LocationGroupBox.Controls.Add(this.File3LocationLabel);
            this.File3LocationGroupBox.Location = new System.Drawing.Point(17, 132);
            this.File3LocationGroupBox.Name = "File3LocationGroupBox";
            this.File3LocationGroupBox.Size = new System.Drawing.Size(214, 58);
            this.File3LocationGroupBox.TabIndex = 37;
            this.File3LocationGroupBox.TabStop = false;
            // 
            // File3LocationTextBox
            // 
            this.File3LocationTextBox.Enabled = false;
            this.File3LocationTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.File3LocationTextBox.Location = new System.Drawing.Point(3, 36);
            this.File3LocationTextBox.Name = "File3LocationTextBox";
            this.File3LocationTextBox.ReadOnly = true;
            this.File3LocationTextBox.Size = new System.Drawing.Size(208, 20);
            this.File3LocationTextBox.TabIndex = 12;
            this.File3LocationTextBox.Text = "Select file";
            // 
            // File3LocationBrowseButton
            // 
            this.File3LocationBrowseButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.File3LocationBrowseButton.Location = new System.Drawing.Point(128, 9);
            this.File3LocationBrowseButton.Name = "File3LocationBrowseButton";
            this.File3LocationBrowseButton.Size = new System.Drawing.Size(82, 25);
            this.File3LocationBrowseButton.TabIndex = 13;
            this.File3LocationBrowseButton.Text = "Browse";
            this.File3LocationBrowseButton.UseVisualStyleBackColor = true;
            this.File3LocationBrowseButton.Click += new System.EventHandler(this.BrowseFile3Btn_Click);
            // 
            // File3LocationLabel
            // 
            this.File3LocationLabel.AutoSize = true;
            this.File3LocationLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.File3LocationLabel.Location = new System.Drawing.Point(2, 15);
            this.File3LocationLabel.Name = "File3LocationLabel";
            this.File3LocationLabel.Size = new System.Drawing.Size(36, 13);
            this.File3LocationLabel.TabIndex = 7;
            this.File3LocationLabel.Text = "File 3:";
            // 
            // File2LocationGroupBox
            // 
            this.File2LocationGroupBox.Controls.Add(this.File2LocationTextBox);
            this.File2LocationGroupBox.Controls.Add(this.File2LocationBrowseButton);
            this.File2LocationGroupBox.Controls.Add(this.File2LocationLabel);
            this.File2LocationGroupBox.Location = new System.Drawing.Point(17, 73);
            this.File2LocationGroupBox.Name = "File2LocationGroupBox";
            this.File2LocationGroupBox.Size = new System.Drawing.Size(214, 58);
            this.File2LocationGroupBox.TabIndex = 36;
            this.File2LocationGroupBox.TabStop = false;
            // 
            // File2LocationTextBox
            // 
            this.File2LocationTextBox.Enabled = false;
            this.File2LocationTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.File2LocationTextBox.Location = new System.Drawing.Point(3, 34);
            this.File2LocationTextBox.Name = "File2LocationTextBox";
            this.File2LocationTextBox.ReadOnly = true;
            this.File2LocationTextBox.Size = new System.Drawing.Size(208, 20);
            this.File2LocationTextBox.TabIndex = 12;
            this.File2LocationTextBox.Text = "Select file";
            // 
            // File2LocationBrowseButton
            // 
            this.File2LocationBrowseButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.File2LocationBrowseButton.Location = new System.Drawing.Point(128, 8);
            this.File2LocationBrowseButton.Name = "File2LocationBrowseButton";
            this.File2LocationBrowseButton.Size = new System.Drawing.Size(82, 25);
            this.File2LocationBrowseButton.TabIndex = 13;
            this.File2LocationBrowseButton.Text = "Browse";
            this.File2LocationBrowseButton.UseVisualStyleBackColor = true;
            this.File2LocationBrowseButton.Click += new System.EventHandler(this.BrowseFile2Btn_Click);
            // 
            // File2LocationLabel
            // 
            this.File2LocationLabel.AutoSize = true;
            this.File2LocationLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.File2LocationLabel.Location = new System.Drawing.Point(2, 15);
            this.File2LocationLabel.Name = "File2LocationLabel";
            this.File2LocationLabel.Size = new System.Drawing.Size(69, 13);
            this.File2LocationLabel.TabIndex = 7;
            this.File2LocationLabel.Text = "Second port:";
            // 
            // File1LocationGroupBox
            // 
            this.File1LocationGroupBox.Controls.Add(this.File1LocationTextBox);
            this.File1LocationGroupBox.Controls.Add(this.File1LocationBrowseButton);
            this.File1LocationGroupBox.Controls.Add(this.File1LocationLabel);
            this.File1LocationGroupBox.Location = new System.Drawing.Point(17, 15);
            this.File1LocationGroupBox.Name = "File1LocationGroupBox";
            this.File1LocationGroupBox.Size = new System.Drawing.Size(214, 58);
            this.File1LocationGroupBox.TabIndex = 35;
            this.File1LocationGroupBox.TabStop = false;
            // 
            // File1LocationTextBox
            // 
            this.File1LocationTextBox.Enabled = false;
            this.File1LocationTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.File1LocationTextBox.Location = new System.Drawing.Point(3, 35);
            this.File1LocationTextBox.Name = "File1LocationTextBox";
            this.File1LocationTextBox.ReadOnly = true;
            this.File1LocationTextBox.Size = new System.Drawing.Size(208, 20);
            this.File1LocationTextBox.TabIndex = 12;
            this.File1LocationTextBox.Text = "Select file";
            // 
            // File1LocationBrowseButton
            // 
            this.File1LocationBrowseButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.File1LocationBrowseButton.Location = new System.Drawing.Point(128, 9);
            this.File1LocationBrowseButton.Name = "File1LocationBrowseButton";
            this.File1LocationBrowseButton.Size = new System.Drawing.Size(82, 25);
            this.File1LocationBrowseButton.TabIndex = 13;
            this.File1LocationBrowseButton.Text = "Browse";
            this.File1LocationBrowseButton.UseVisualStyleBackColor = true;
            this.File1LocationBrowseButton.Click += new System.EventHandler(this.BrowseFile1Btn_Click);
            // 
            // File1LocationLabel
            // 
            this.File1LocationLabel.AutoSize = true;
            this.File1LocationLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.File1LocationLabel.Location = new System.Drawing.Point(2, 15);
            this.File1LocationLabel.Name = "File1LocationLabel";
            this.File1LocationLabel.Size = new System.Drawing.Size(55, 13);
            this.File1LocationLabel.TabIndex = 7;
            this.File1LocationLabel.Text = "First port:";
            // 
            // zeroMatchCheckBox
            // 
            this.zeroMatchCheckBox.AutoSize = true;
            this.zeroMatchCheckBox.Location = new System.Drawing.Point(237, 80);
            this.zeroMatchCheckBox.Name = "zeroMatchCheckBox";
            this.zeroMatchCheckBox.Size = new System.Drawing.Size(126, 17);
            this.zeroMatchCheckBox.TabIndex = 0;
            this.zeroMatchCheckBox.Text = "Neglect fixture match";
            this.zeroMatchCheckBox.UseVisualStyleBackColor = true;
            // 
            // MeasurementTypeGroupBox
            // 
            this.MeasurementTypeGroupBox.Controls.Add(this.BothMeasurementBtn);
            this.MeasurementTypeGroupBox.Controls.Add(this.ReflectMeasurementBtn);
            this.MeasurementTypeGroupBox.Controls.Add(this.ThruMeasurementBtn);
            this.MeasurementTypeGroupBox.Location = new System.Drawing.Point(11, 79);
            this.MeasurementTypeGroupBox.Name = "MeasurementTypeGroupBox";
            this.MeasurementTypeGroupBox.Size = new System.Drawing.Size(211, 57);
            this.MeasurementTypeGroupBox.TabIndex = 0;
            this.MeasurementTypeGroupBox.TabStop = false;
            this.MeasurementTypeGroupBox.Text = "Standard Selection";
            // 
            // BothMeasurementBtn
            // 
            this.BothMeasurementBtn.AutoSize = true;
            this.BothMeasurementBtn.Location = new System.Drawing.Point(140, 21);
            this.BothMeasurementBtn.Name = "BothMeasurementBtn";
            this.BothMeasurementBtn.Size = new System.Drawing.Size(47, 17);
            this.BothMeasurementBtn.TabIndex = 3;
            this.BothMeasurementBtn.Text = "Both";
            this.BothMeasurementBtn.UseVisualStyleBackColor = true;
            this.BothMeasurementBtn.CheckedChanged += new System.EventHandler(this.StandardSelection_CheckedChanged);
            // 
            // ReflectMeasurementBtn
            // 
            this.ReflectMeasurementBtn.AutoSize = true;
            this.ReflectMeasurementBtn.Location = new System.Drawing.Point(72, 21);
            this.ReflectMeasurementBtn.Name = "ReflectMeasurementBtn";
            this.ReflectMeasurementBtn.Size = new System.Drawing.Size(59, 17);
            this.ReflectMeasurementBtn.TabIndex = 1;
            this.ReflectMeasurementBtn.Text = "Reflect";
            this.ReflectMeasurementBtn.UseVisualStyleBackColor = true;
            this.ReflectMeasurementBtn.CheckedChanged += new System.EventHandler(this.StandardSelection_CheckedChanged);
            // 
            // ThruMeasurementBtn
            // 
            this.ThruMeasurementBtn.AutoSize = true;
            this.ThruMeasurementBtn.Checked = true;
            this.ThruMeasurementBtn.Location = new System.Drawing.Point(17, 21);
            this.ThruMeasurementBtn.Name = "ThruMeasurementBtn";
            this.ThruMeasurementBtn.Size = new System.Drawing.Size(47, 17);
            this.ThruMeasurementBtn.TabIndex = 0;
            this.ThruMeasurementBtn.TabStop = true;
            this.ThruMeasurementBtn.Text = "Thru";
            this.ThruMeasurementBtn.UseVisualStyleBackColor = true;
            this.ThruMeasurementBtn.CheckedChanged += new System.EventHandler(this.StandardSelection_CheckedChanged);
            // 
            // EstimatedFixtureDelayPanel
            // 
            this.EstimatedFixtureDelayPanel.Controls.Add(this.EstimatedFixtureDelayLO);
            this.EstimatedFixtureDelayPanel.Controls.Add(this.EstimatedDelayPE);
            this.EstimatedFixtureDelayPanel.Location = new System.Drawing.Point(460, 88);
            this.EstimatedFixtureDelayPanel.Name = "EstimatedFixtureDelayPanel";
            this.EstimatedFixtureDelayPanel.Size = new System.Drawing.Size(381, 27);
            this.EstimatedFixtureDelayPanel.TabIndex = 32;
            // 
            // EstimatedFixtureDelayLO
            // 
            this.EstimatedFixtureDelayLO.AutoSize = true;
            this.EstimatedFixtureDelayLO.Location = new System.Drawing.Point(3, 6);
            this.EstimatedFixtureDelayLO.Name = "EstimatedFixtureDelayLO";
            this.EstimatedFixtureDelayLO.Size = new System.Drawing.Size(167, 13);
            this.EstimatedFixtureDelayLO.TabIndex = 41;
            this.EstimatedFixtureDelayLO.Text = "Estimated Total Fixture Delay  (ps)";
            // 
            // EstimatedDelayPE
            // 
            this.EstimatedDelayPE.DecimalPlaces = 4;
            this.EstimatedDelayPE.Location = new System.Drawing.Point(176, 4);
            this.EstimatedDelayPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.EstimatedDelayPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.EstimatedDelayPE.Name = "EstimatedDelayPE";
            this.EstimatedDelayPE.Size = new System.Drawing.Size(119, 20);
            this.EstimatedDelayPE.TabIndex = 40;
            // 
            // PortSelectionPanel
            // 
            this.PortSelectionPanel.Controls.Add(this.DominantPathGroupBox);
            this.PortSelectionPanel.Controls.Add(this.portPairSelectionGrpBox);
            this.PortSelectionPanel.Location = new System.Drawing.Point(11, 12);
            this.PortSelectionPanel.Name = "PortSelectionPanel";
            this.PortSelectionPanel.Size = new System.Drawing.Size(437, 61);
            this.PortSelectionPanel.TabIndex = 33;
            // 
            // DominantPathGroupBox
            // 
            this.DominantPathGroupBox.Controls.Add(this.Port14_32DominantPathBtn);
            this.DominantPathGroupBox.Controls.Add(this.Port13_42DominantPathBtn);
            this.DominantPathGroupBox.Controls.Add(this.Port12_43DominantPathBtn);
            this.DominantPathGroupBox.Controls.Add(this.Port14_23DominantPathBtn);
            this.DominantPathGroupBox.Controls.Add(this.Port13_24DominantPathBtn);
            this.DominantPathGroupBox.Controls.Add(this.Port12_34DominantPathBtn);
            this.DominantPathGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DominantPathGroupBox.Location = new System.Drawing.Point(0, 0);
            this.DominantPathGroupBox.Name = "DominantPathGroupBox";
            this.DominantPathGroupBox.Size = new System.Drawing.Size(437, 61);
            this.DominantPathGroupBox.TabIndex = 3;
            this.DominantPathGroupBox.TabStop = false;
            this.DominantPathGroupBox.Text = "Dominant Path";
            // 
            // Port14_32DominantPathBtn
            // 
            this.Port14_32DominantPathBtn.AutoSize = true;
            this.Port14_32DominantPathBtn.Location = new System.Drawing.Point(309, 40);
            this.Port14_32DominantPathBtn.Name = "Port14_32DominantPathBtn";
            this.Port14_32DominantPathBtn.Size = new System.Drawing.Size(85, 17);
            this.Port14_32DominantPathBtn.TabIndex = 5;
            this.Port14_32DominantPathBtn.Text = "1-4 (and 3-2)";
            this.Port14_32DominantPathBtn.UseVisualStyleBackColor = true;
            this.Port14_32DominantPathBtn.CheckedChanged += new System.EventHandler(this.DominantPathBtn_CheckedChanged);
            // 
            // Port13_42DominantPathBtn
            // 
            this.Port13_42DominantPathBtn.AutoSize = true;
            this.Port13_42DominantPathBtn.Location = new System.Drawing.Point(150, 40);
            this.Port13_42DominantPathBtn.Name = "Port13_42DominantPathBtn";
            this.Port13_42DominantPathBtn.Size = new System.Drawing.Size(85, 17);
            this.Port13_42DominantPathBtn.TabIndex = 4;
            this.Port13_42DominantPathBtn.Text = "1-3 (and 4-2)";
            this.Port13_42DominantPathBtn.UseVisualStyleBackColor = true;
            this.Port13_42DominantPathBtn.CheckedChanged += new System.EventHandler(this.DominantPathBtn_CheckedChanged);
            // 
            // Port12_43DominantPathBtn
            // 
            this.Port12_43DominantPathBtn.AutoSize = true;
            this.Port12_43DominantPathBtn.Location = new System.Drawing.Point(15, 40);
            this.Port12_43DominantPathBtn.Name = "Port12_43DominantPathBtn";
            this.Port12_43DominantPathBtn.Size = new System.Drawing.Size(88, 17);
            this.Port12_43DominantPathBtn.TabIndex = 3;
            this.Port12_43DominantPathBtn.Text = "1-2  (and 4-3)";
            this.Port12_43DominantPathBtn.UseVisualStyleBackColor = true;
            this.Port12_43DominantPathBtn.CheckedChanged += new System.EventHandler(this.DominantPathBtn_CheckedChanged);
            // 
            // Port14_23DominantPathBtn
            // 
            this.Port14_23DominantPathBtn.AutoSize = true;
            this.Port14_23DominantPathBtn.Location = new System.Drawing.Point(309, 20);
            this.Port14_23DominantPathBtn.Name = "Port14_23DominantPathBtn";
            this.Port14_23DominantPathBtn.Size = new System.Drawing.Size(85, 17);
            this.Port14_23DominantPathBtn.TabIndex = 2;
            this.Port14_23DominantPathBtn.Text = "1-4 (and 2-3)";
            this.Port14_23DominantPathBtn.UseVisualStyleBackColor = true;
            this.Port14_23DominantPathBtn.CheckedChanged += new System.EventHandler(this.DominantPathBtn_CheckedChanged);
            // 
            // Port13_24DominantPathBtn
            // 
            this.Port13_24DominantPathBtn.AutoSize = true;
            this.Port13_24DominantPathBtn.Location = new System.Drawing.Point(150, 20);
            this.Port13_24DominantPathBtn.Name = "Port13_24DominantPathBtn";
            this.Port13_24DominantPathBtn.Size = new System.Drawing.Size(85, 17);
            this.Port13_24DominantPathBtn.TabIndex = 1;
            this.Port13_24DominantPathBtn.Text = "1-3 (and 2-4)";
            this.Port13_24DominantPathBtn.UseVisualStyleBackColor = true;
            this.Port13_24DominantPathBtn.CheckedChanged += new System.EventHandler(this.DominantPathBtn_CheckedChanged);
            // 
            // Port12_34DominantPathBtn
            // 
            this.Port12_34DominantPathBtn.AutoSize = true;
            this.Port12_34DominantPathBtn.Checked = true;
            this.Port12_34DominantPathBtn.Location = new System.Drawing.Point(15, 20);
            this.Port12_34DominantPathBtn.Name = "Port12_34DominantPathBtn";
            this.Port12_34DominantPathBtn.Size = new System.Drawing.Size(88, 17);
            this.Port12_34DominantPathBtn.TabIndex = 0;
            this.Port12_34DominantPathBtn.TabStop = true;
            this.Port12_34DominantPathBtn.Text = "1-2  (and 3-4)";
            this.Port12_34DominantPathBtn.UseVisualStyleBackColor = true;
            this.Port12_34DominantPathBtn.CheckedChanged += new System.EventHandler(this.DominantPathBtn_CheckedChanged);
            // 
            // portPairSelectionGrpBox
            // 
            this.portPairSelectionGrpBox.Controls.Add(this.port34);
            this.portPairSelectionGrpBox.Controls.Add(this.port24);
            this.portPairSelectionGrpBox.Controls.Add(this.port23);
            this.portPairSelectionGrpBox.Controls.Add(this.port14);
            this.portPairSelectionGrpBox.Controls.Add(this.port13);
            this.portPairSelectionGrpBox.Controls.Add(this.port12);
            this.portPairSelectionGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.portPairSelectionGrpBox.Location = new System.Drawing.Point(0, 0);
            this.portPairSelectionGrpBox.Name = "portPairSelectionGrpBox";
            this.portPairSelectionGrpBox.Size = new System.Drawing.Size(437, 61);
            this.portPairSelectionGrpBox.TabIndex = 31;
            this.portPairSelectionGrpBox.TabStop = false;
            this.portPairSelectionGrpBox.Text = "Select Port Pair";
            // 
            // port34
            // 
            this.port34.AutoSize = true;
            this.port34.Location = new System.Drawing.Point(334, 25);
            this.port34.Name = "port34";
            this.port34.Size = new System.Drawing.Size(40, 17);
            this.port34.TabIndex = 5;
            this.port34.TabStop = true;
            this.port34.Text = "3,4";
            this.port34.UseVisualStyleBackColor = true;
            this.port34.CheckedChanged += new System.EventHandler(this.TransmissivePortPair_CheckedChanged);
            // 
            // port24
            // 
            this.port24.AutoSize = true;
            this.port24.Location = new System.Drawing.Point(273, 25);
            this.port24.Name = "port24";
            this.port24.Size = new System.Drawing.Size(40, 17);
            this.port24.TabIndex = 4;
            this.port24.TabStop = true;
            this.port24.Text = "2,4";
            this.port24.UseVisualStyleBackColor = true;
            this.port24.CheckedChanged += new System.EventHandler(this.TransmissivePortPair_CheckedChanged);
            // 
            // port23
            // 
            this.port23.AutoSize = true;
            this.port23.Location = new System.Drawing.Point(212, 25);
            this.port23.Name = "port23";
            this.port23.Size = new System.Drawing.Size(40, 17);
            this.port23.TabIndex = 3;
            this.port23.TabStop = true;
            this.port23.Text = "2,3";
            this.port23.UseVisualStyleBackColor = true;
            this.port23.CheckedChanged += new System.EventHandler(this.TransmissivePortPair_CheckedChanged);
            // 
            // port14
            // 
            this.port14.AutoSize = true;
            this.port14.Location = new System.Drawing.Point(151, 25);
            this.port14.Name = "port14";
            this.port14.Size = new System.Drawing.Size(40, 17);
            this.port14.TabIndex = 2;
            this.port14.TabStop = true;
            this.port14.Text = "1,4";
            this.port14.UseVisualStyleBackColor = true;
            this.port14.CheckedChanged += new System.EventHandler(this.TransmissivePortPair_CheckedChanged);
            // 
            // port13
            // 
            this.port13.AutoSize = true;
            this.port13.Location = new System.Drawing.Point(90, 25);
            this.port13.Name = "port13";
            this.port13.Size = new System.Drawing.Size(40, 17);
            this.port13.TabIndex = 1;
            this.port13.Text = "1,3";
            this.port13.UseVisualStyleBackColor = true;
            this.port13.CheckedChanged += new System.EventHandler(this.TransmissivePortPair_CheckedChanged);
            // 
            // port12
            // 
            this.port12.AutoSize = true;
            this.port12.Checked = true;
            this.port12.Location = new System.Drawing.Point(21, 25);
            this.port12.Name = "port12";
            this.port12.Size = new System.Drawing.Size(40, 17);
            this.port12.TabIndex = 0;
            this.port12.TabStop = true;
            this.port12.Text = "1,2";
            this.port12.UseVisualStyleBackColor = true;
            this.port12.CheckedChanged += new System.EventHandler(this.TransmissivePortPair_CheckedChanged);
            // 
            // DiagramPictureBox
            // 
            this.DiagramPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DiagramPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("DiagramPictureBox.Image")));
            this.DiagramPictureBox.Location = new System.Drawing.Point(14, 8);
            this.DiagramPictureBox.Name = "DiagramPictureBox";
            this.DiagramPictureBox.Size = new System.Drawing.Size(213, 65);
            this.DiagramPictureBox.TabIndex = 42;
            this.DiagramPictureBox.TabStop = false;
            // 
            // savePanel
            // 
            this.savePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.savePanel.Location = new System.Drawing.Point(0, 0);
            this.savePanel.Name = "savePanel";
            this.savePanel.Size = new System.Drawing.Size(885, 680);
            this.savePanel.TabIndex = 17;
            // 
            // NetworkExtractionPhaseLocalizedDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(889, 731);
            this.DialogName = "ManualAdapterRemovalDlg";
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "NetworkExtractionPhaseLocalizedDlg";
            this.ShowIcon = false;
            this.Text = "Network Extraction";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.contentPanel.ResumeLayout(false);
            this.extractPanel.ResumeLayout(false);
            this.extractPanel.PerformLayout();
            this.Measure2Panel.ResumeLayout(false);
            this.Measure2Panel.PerformLayout();
            this.bodyPanel.ResumeLayout(false);
            this.bodyPanel.PerformLayout();
            this.StandardConfigurationTabControl.ResumeLayout(false);
            this.ThruConfigTabPage.ResumeLayout(false);
            this.ThruS2PGroupBox.ResumeLayout(false);
            this.ThruS2PGroupBox.PerformLayout();
            this.ThruStandardInfoPanel.ResumeLayout(false);
            this.ThruStandardInfoPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ThruMagnitudePE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ThruLengthPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ThruPsToMMPictureBox)).EndInit();
            this.ThruWeightPanel.ResumeLayout(false);
            this.ThruWeightPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ThruWeightPE)).EndInit();
            this.ThruConfigGroupBox.ResumeLayout(false);
            this.ThruConfigGroupBox.PerformLayout();
            this.ReflectConfigTabPage.ResumeLayout(false);
            this.Reflect2S1PGroupBox.ResumeLayout(false);
            this.Reflect2S1PGroupBox.PerformLayout();
            this.ReflectS1PGroupBox.ResumeLayout(false);
            this.ReflectS1PGroupBox.PerformLayout();
            this.ReflectConfigGroupBox.ResumeLayout(false);
            this.ReflectConfigGroupBox.PerformLayout();
            this.ReflectControlGroupBox.ResumeLayout(false);
            this.ReflectControlGroupBox.PerformLayout();
            this.Reflect2StandardInfoGroupBox.ResumeLayout(false);
            this.Reflect2StandardInfoGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Reflect2MagnitudePE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Reflect2RefFreqPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Reflect2LengthPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Reflect2LossPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Reflect2PsToMMPictureBox)).EndInit();
            this.CentralFixtureGroupBox.ResumeLayout(false);
            this.CentralFixtureFourthPortLocationDelayPanel.ResumeLayout(false);
            this.CentralFixtureFourthPortLocationDelayPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CentralFixtureFourthPortLocationDelayPE)).EndInit();
            this.CentralFixtureThirdPortLocationDelayPanel.ResumeLayout(false);
            this.CentralFixtureThirdPortLocationDelayPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CentralFixtureThirdPortLocationDelayPE)).EndInit();
            this.CentralFixtureSecondPortLocationDelayPanel.ResumeLayout(false);
            this.CentralFixtureSecondPortLocationDelayPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CentralFixtureSecondPortLocationDelayPE)).EndInit();
            this.CentralFixtureFirstPortLocationDelayPanel.ResumeLayout(false);
            this.CentralFixtureFirstPortLocationDelayPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CentralFixtureFirstPortLocationDelayPE)).EndInit();
            this.ReflectStandardInfoGroupBox.ResumeLayout(false);
            this.ReflectStandardInfoGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReflectMagnitudePE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReflectRefFreqPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReflectLengthPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReflectLossPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReflectPsToMMPictureBox)).EndInit();
            this.ReflectPortSelectionGroupBox.ResumeLayout(false);
            this.ReflectPortSelectionGroupBox.PerformLayout();
            this.ReflectStandardSelectionGroupBox.ResumeLayout(false);
            this.ReflectStandardSelectionGroupBox.PerformLayout();
            this.MixedModePanel.ResumeLayout(false);
            this.MixedModePanel.PerformLayout();
            this.EstimatedFixtureDelayPanel2.ResumeLayout(false);
            this.EstimatedFixtureDelayPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EstimatedDelay2PE)).EndInit();
            this.InnerPlaneImpedanceGroupBox.ResumeLayout(false);
            this.InnerPlaneImpedanceGroupBox.PerformLayout();
            this.ImpedanceEntryPanel.ResumeLayout(false);
            this.ImpedanceEntryPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NewImpedancePE)).EndInit();
            this.SaveFileGroupBox.ResumeLayout(false);
            this.PortAssignmentsPanel.ResumeLayout(false);
            this.PortAssignmentsPanel.PerformLayout();
            this.File4LocationGroupBox.ResumeLayout(false);
            this.File4LocationGroupBox.PerformLayout();
            this.File3LocationGroupBox.ResumeLayout(false);
            this.File3LocationGroupBox.PerformLayout();
            this.File2LocationGroupBox.ResumeLayout(false);
            this.File2LocationGroupBox.PerformLayout();
            this.File1LocationGroupBox.ResumeLayout(false);
            this.File1LocationGroupBox.PerformLayout();
            this.MeasurementTypeGroupBox.ResumeLayout(false);
            this.MeasurementTypeGroupBox.PerformLayout();
            this.EstimatedFixtureDelayPanel.ResumeLayout(false);
            this.EstimatedFixtureDelayPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EstimatedDelayPE)).EndInit();
            this.PortSelectionPanel.ResumeLayout(false);
            this.DominantPathGroupBox.ResumeLayout(false);
            this.DominantPathGroupBox.PerformLayout();
            this.portPairSelectionGrpBox.ResumeLayout(false);
            this.portPairSelectionGrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DiagramPictureBox)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
