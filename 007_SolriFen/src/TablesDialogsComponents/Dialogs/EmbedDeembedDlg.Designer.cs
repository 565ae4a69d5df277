namespace SolriFen.TablesDialogsComponents.Dialogs
{
    partial class EmbedDeembedDlg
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmbedDeembedDlg));
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("DUT -> Port 1 Ntwks", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("DUT -> Port 2 Ntwks", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup3 = new System.Windows.Forms.ListViewGroup("DUT -> Port 3 Ntwks", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup4 = new System.Windows.Forms.ListViewGroup("DUT -> Port 4 Ntwks", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup5 = new System.Windows.Forms.ListViewGroup("DUT -> Port [1,2] Ntwks", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup6 = new System.Windows.Forms.ListViewGroup("DUT -> Port [1,3] Ntwks", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup7 = new System.Windows.Forms.ListViewGroup("DUT -> Port [1,4] Ntwks", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup8 = new System.Windows.Forms.ListViewGroup("DUT -> Port [2,3] Ntwks", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup9 = new System.Windows.Forms.ListViewGroup("DUT -> Port [2,4] Ntwks", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup10 = new System.Windows.Forms.ListViewGroup("DUT -> Port [3,4] Ntwks", System.Windows.Forms.HorizontalAlignment.Left);
            this.vnaPortConfigLabel = new System.Windows.Forms.Label();
            this.vnaPortConfigSel = new System.Windows.Forms.ComboBox();
            this.embedDemebedGroupBox = new System.Windows.Forms.GroupBox();
            this.deembedRadioButton = new System.Windows.Forms.RadioButton();
            this.embedRadioButton = new System.Windows.Forms.RadioButton();
            this.twoPortNetworkGroupBox = new System.Windows.Forms.GroupBox();
            this.tLineGrpBox = new System.Windows.Forms.GroupBox();
            this.TImpedanceLabel = new System.Windows.Forms.Label();
            this.TImpedancePE = new System.Windows.Forms.NumericUpDown();
            this.TDielectricLabel = new System.Windows.Forms.Label();
            this.TLengthPE = new System.Windows.Forms.NumericUpDown();
            this.psToMMPictureBox = new System.Windows.Forms.PictureBox();
            this.TLossPE = new System.Windows.Forms.NumericUpDown();
            this.TDielectricPE = new System.Windows.Forms.NumericUpDown();
            this.TLengthLabel = new System.Windows.Forms.Label();
            this.TLossFreqPE = new System.Windows.Forms.NumericUpDown();
            this.TLossLabel = new System.Windows.Forms.Label();
            this.TDielectricComboBox = new System.Windows.Forms.ComboBox();
            this.TLossFrequencyLabel = new System.Windows.Forms.Label();
            this.s2pFileGrpBox = new System.Windows.Forms.GroupBox();
            this.s2pWarning = new System.Windows.Forms.Label();
            this.loadS2PButton = new System.Windows.Forms.Button();
            this.s2PFileTB = new System.Windows.Forms.TextBox();
            this.revertSParamCheckBox = new System.Windows.Forms.CheckBox();
            this.cCktGrpBox = new System.Windows.Forms.GroupBox();
            this.cParallelBtn = new System.Windows.Forms.RadioButton();
            this.cSeriesBtn = new System.Windows.Forms.RadioButton();
            this.LCCapacitanceLabel = new System.Windows.Forms.Label();
            this.LCCapacitancePE = new System.Windows.Forms.NumericUpDown();
            this.rCktGrpBox = new System.Windows.Forms.GroupBox();
            this.RresistanceLabel = new System.Windows.Forms.Label();
            this.rParallelBtn = new System.Windows.Forms.RadioButton();
            this.rSeriesBtn = new System.Windows.Forms.RadioButton();
            this.RResistancePE = new System.Windows.Forms.NumericUpDown();
            this.lCktGrpBox = new System.Windows.Forms.GroupBox();
            this.lParallelBtn = new System.Windows.Forms.RadioButton();
            this.LCInductancePE = new System.Windows.Forms.NumericUpDown();
            this.LCInductanceLabel = new System.Windows.Forms.Label();
            this.lSeriesBtn = new System.Windows.Forms.RadioButton();
            this.CCktSelection = new System.Windows.Forms.RadioButton();
            this.S2PFileRadioButton = new System.Windows.Forms.RadioButton();
            this.RCircuitRadioButton = new System.Windows.Forms.RadioButton();
            this.TLineRadioButton = new System.Windows.Forms.RadioButton();
            this.LCircuitSelection = new System.Windows.Forms.RadioButton();
            this.applyNetworkButton = new System.Windows.Forms.Button();
            this.embedDeembedTabelListView = new System.Windows.Forms.ListView();
            this.deleteNetworkButton = new System.Windows.Forms.Button();
            this.clearAllButton = new System.Windows.Forms.Button();
            this.ModifyNetworkButton = new System.Windows.Forms.Button();
            this.printTableButton = new System.Windows.Forms.Button();
            this.embedDemebedTabelGroupBox = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.applyButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.fourPortNtwkGrpBox = new System.Windows.Forms.GroupBox();
            this.tLine4PPictureBox = new System.Windows.Forms.PictureBox();
            this.resistive4PPictureBox = new System.Windows.Forms.PictureBox();
            this.capacitance4PPictureBox = new System.Windows.Forms.PictureBox();
            this.inductance4PPictureBox = new System.Windows.Forms.PictureBox();
            this.tLine4PPanel = new System.Windows.Forms.Panel();
            this.atFreqPanel = new System.Windows.Forms.Panel();
            this.tLine4PAtFreqLO = new System.Windows.Forms.Label();
            this.atFreq4PPE = new System.Windows.Forms.NumericUpDown();
            this.lossEvenPanel = new System.Windows.Forms.Panel();
            this.loss_EvenPE = new System.Windows.Forms.NumericUpDown();
            this.loss_EvenLO = new System.Windows.Forms.Label();
            this.dielectricEvenPanel = new System.Windows.Forms.Panel();
            this.tLine4PDielectricEvenLO = new System.Windows.Forms.Label();
            this.TDielectric4PEvenComboBox = new System.Windows.Forms.ComboBox();
            this.tLine4PDielectricEvenPE = new System.Windows.Forms.NumericUpDown();
            this.dielectricOddPanel = new System.Windows.Forms.Panel();
            this.tLine4PDielectricOddLO = new System.Windows.Forms.Label();
            this.TDielectric4POddComboBox = new System.Windows.Forms.ComboBox();
            this.tLine4PDielectricOddPE = new System.Windows.Forms.NumericUpDown();
            this.tLineLength4PPanel = new System.Windows.Forms.Panel();
            this.tLine4PLengthPE = new System.Windows.Forms.NumericUpDown();
            this.tLine4PCalculator = new System.Windows.Forms.PictureBox();
            this.tLine4PLengthLO = new System.Windows.Forms.Label();
            this.zEvenPanel = new System.Windows.Forms.Panel();
            this.z_EvenLO = new System.Windows.Forms.Label();
            this.z_EvenPE = new System.Windows.Forms.NumericUpDown();
            this.lossOddPanel = new System.Windows.Forms.Panel();
            this.loss_OddPE = new System.Windows.Forms.NumericUpDown();
            this.loss_OddLO = new System.Windows.Forms.Label();
            this.zOddPanel = new System.Windows.Forms.Panel();
            this.z_OddLO = new System.Windows.Forms.Label();
            this.z_OddPE = new System.Windows.Forms.NumericUpDown();
            this.s4pFilePanel = new System.Windows.Forms.Panel();
            this.ignoreS4PTermsBtn = new System.Windows.Forms.Button();
            this.reassign4PPortsBtn = new System.Windows.Forms.Button();
            this.loadS4PBtn = new System.Windows.Forms.Button();
            this.s4pFileNameTxtBox = new System.Windows.Forms.TextBox();
            this.resistance4PPanel = new System.Windows.Forms.Panel();
            this.resistance4PLO = new System.Windows.Forms.Label();
            this.resistance4PPE = new System.Windows.Forms.NumericUpDown();
            this.capacitance4PPanel = new System.Windows.Forms.Panel();
            this.capacitance4PPE = new System.Windows.Forms.NumericUpDown();
            this.capacitance4PLO = new System.Windows.Forms.Label();
            this.lCkt4PPanel = new System.Windows.Forms.Panel();
            this.inductance4PPE = new System.Windows.Forms.NumericUpDown();
            this.inductance4PLO = new System.Windows.Forms.Label();
            this.cCkt4PSelection = new System.Windows.Forms.RadioButton();
            this.s4pFileSelection = new System.Windows.Forms.RadioButton();
            this.rCkt4PSelection = new System.Windows.Forms.RadioButton();
            this.tLine4PSelection = new System.Windows.Forms.RadioButton();
            this.lckt4PSelection = new System.Windows.Forms.RadioButton();
            this.ntwkBodyPanel = new System.Windows.Forms.Panel();
            this.Networks = new System.Windows.Forms.ColumnHeader();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.embedDemebedGroupBox.SuspendLayout();
            this.twoPortNetworkGroupBox.SuspendLayout();
            this.tLineGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TImpedancePE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TLengthPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TLossPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TDielectricPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TLossFreqPE)).BeginInit();
            this.s2pFileGrpBox.SuspendLayout();
            this.cCktGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LCCapacitancePE)).BeginInit();
            this.rCktGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RResistancePE)).BeginInit();
            this.lCktGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LCInductancePE)).BeginInit();
            this.embedDemebedTabelGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.fourPortNtwkGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tLine4PPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resistive4PPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.capacitance4PPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inductance4PPictureBox)).BeginInit();
            this.tLine4PPanel.SuspendLayout();
            this.atFreqPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.atFreq4PPE)).BeginInit();
            this.lossEvenPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.loss_EvenPE)).BeginInit();
            this.dielectricEvenPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tLine4PDielectricEvenPE)).BeginInit();
            this.dielectricOddPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tLine4PDielectricOddPE)).BeginInit();
            this.tLineLength4PPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tLine4PLengthPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tLine4PCalculator)).BeginInit();
            this.zEvenPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.z_EvenPE)).BeginInit();
            this.lossOddPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.loss_OddPE)).BeginInit();
            this.zOddPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.z_OddPE)).BeginInit();
            this.s4pFilePanel.SuspendLayout();
            this.resistance4PPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.resistance4PPE)).BeginInit();
            this.capacitance4PPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.capacitance4PPE)).BeginInit();
            this.lCkt4PPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inductance4PPE)).BeginInit();
            this.ntwkBodyPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.ntwkBodyPanel);
            this.scrollablePanel.Controls.Add(this.closeButton);
            this.scrollablePanel.Controls.Add(this.applyButton);
            this.scrollablePanel.Controls.Add(this.embedDemebedTabelGroupBox);
            this.scrollablePanel.Controls.Add(this.printTableButton);
            this.scrollablePanel.Controls.Add(this.applyNetworkButton);
            this.scrollablePanel.Controls.Add(this.embedDemebedGroupBox);
            this.scrollablePanel.Controls.Add(this.vnaPortConfigSel);
            this.scrollablePanel.Controls.Add(this.vnaPortConfigLabel);
            this.scrollablePanel.Size = new System.Drawing.Size(663, 664);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(663, 664);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(663, 689);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // vnaPortConfigLabel
            // 
            this.vnaPortConfigLabel.AutoSize = true;
            this.vnaPortConfigLabel.Location = new System.Drawing.Point(25, 22);
            this.vnaPortConfigLabel.Name = "vnaPortConfigLabel";
            this.vnaPortConfigLabel.Size = new System.Drawing.Size(84, 13);
            this.vnaPortConfigLabel.TabIndex = 0;
            this.vnaPortConfigLabel.Text = "VNA Port Config";
            // 
            // vnaPortConfigSel
            // 
            this.vnaPortConfigSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.vnaPortConfigSel.FormattingEnabled = true;
            this.vnaPortConfigSel.Items.AddRange(new object[] {
            "Port 1",
            "Port 2",
            "Port 3",
            "Port 4",
            "Ports 1,2",
            "Ports 1,3",
            "Ports 1,4",
            "Ports 2,3",
            "Ports 2,4",
            "Ports 3,4"});
            this.vnaPortConfigSel.Location = new System.Drawing.Point(115, 19);
            this.vnaPortConfigSel.Name = "vnaPortConfigSel";
            this.vnaPortConfigSel.Size = new System.Drawing.Size(114, 21);
            this.vnaPortConfigSel.TabIndex = 1;
            this.vnaPortConfigSel.SelectedIndexChanged += new System.EventHandler(this.vnaPortConfigSel_SelectedIndexChanged);
            // 
            // embedDemebedGroupBox
            // 
            this.embedDemebedGroupBox.Controls.Add(this.deembedRadioButton);
            this.embedDemebedGroupBox.Controls.Add(this.embedRadioButton);
            this.embedDemebedGroupBox.Location = new System.Drawing.Point(425, 15);
            this.embedDemebedGroupBox.Name = "embedDemebedGroupBox";
            this.embedDemebedGroupBox.Size = new System.Drawing.Size(200, 35);
            this.embedDemebedGroupBox.TabIndex = 2;
            this.embedDemebedGroupBox.TabStop = false;
            // 
            // deembedRadioButton
            // 
            this.deembedRadioButton.AutoSize = true;
            this.deembedRadioButton.Checked = true;
            this.deembedRadioButton.Location = new System.Drawing.Point(99, 13);
            this.deembedRadioButton.Name = "deembedRadioButton";
            this.deembedRadioButton.Size = new System.Drawing.Size(94, 17);
            this.deembedRadioButton.TabIndex = 2;
            this.deembedRadioButton.TabStop = true;
            this.deembedRadioButton.Text = "De-embedding";
            this.deembedRadioButton.UseVisualStyleBackColor = true;
            // 
            // embedRadioButton
            // 
            this.embedRadioButton.AutoSize = true;
            this.embedRadioButton.Location = new System.Drawing.Point(15, 12);
            this.embedRadioButton.Name = "embedRadioButton";
            this.embedRadioButton.Size = new System.Drawing.Size(78, 17);
            this.embedRadioButton.TabIndex = 1;
            this.embedRadioButton.Text = "Embedding";
            this.embedRadioButton.UseVisualStyleBackColor = true;
            // 
            // twoPortNetworkGroupBox
            // 
            this.twoPortNetworkGroupBox.Controls.Add(this.tLineGrpBox);
            this.twoPortNetworkGroupBox.Controls.Add(this.s2pFileGrpBox);
            this.twoPortNetworkGroupBox.Controls.Add(this.cCktGrpBox);
            this.twoPortNetworkGroupBox.Controls.Add(this.rCktGrpBox);
            this.twoPortNetworkGroupBox.Controls.Add(this.lCktGrpBox);
            this.twoPortNetworkGroupBox.Controls.Add(this.CCktSelection);
            this.twoPortNetworkGroupBox.Controls.Add(this.S2PFileRadioButton);
            this.twoPortNetworkGroupBox.Controls.Add(this.RCircuitRadioButton);
            this.twoPortNetworkGroupBox.Controls.Add(this.TLineRadioButton);
            this.twoPortNetworkGroupBox.Controls.Add(this.LCircuitSelection);
            this.twoPortNetworkGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.twoPortNetworkGroupBox.Location = new System.Drawing.Point(0, 0);
            this.twoPortNetworkGroupBox.Name = "twoPortNetworkGroupBox";
            this.twoPortNetworkGroupBox.Size = new System.Drawing.Size(626, 374);
            this.twoPortNetworkGroupBox.TabIndex = 3;
            this.twoPortNetworkGroupBox.TabStop = false;
            this.twoPortNetworkGroupBox.Text = "Create 2 Port Network";
            // 
            // tLineGrpBox
            // 
            this.tLineGrpBox.Controls.Add(this.TImpedanceLabel);
            this.tLineGrpBox.Controls.Add(this.TImpedancePE);
            this.tLineGrpBox.Controls.Add(this.TDielectricLabel);
            this.tLineGrpBox.Controls.Add(this.TLengthPE);
            this.tLineGrpBox.Controls.Add(this.psToMMPictureBox);
            this.tLineGrpBox.Controls.Add(this.TLossPE);
            this.tLineGrpBox.Controls.Add(this.TDielectricPE);
            this.tLineGrpBox.Controls.Add(this.TLengthLabel);
            this.tLineGrpBox.Controls.Add(this.TLossFreqPE);
            this.tLineGrpBox.Controls.Add(this.TLossLabel);
            this.tLineGrpBox.Controls.Add(this.TDielectricComboBox);
            this.tLineGrpBox.Controls.Add(this.TLossFrequencyLabel);
            this.tLineGrpBox.Location = new System.Drawing.Point(107, 219);
            this.tLineGrpBox.Margin = new System.Windows.Forms.Padding(1);
            this.tLineGrpBox.Name = "tLineGrpBox";
            this.tLineGrpBox.Size = new System.Drawing.Size(496, 88);
            this.tLineGrpBox.TabIndex = 48;
            this.tLineGrpBox.TabStop = false;
            this.tLineGrpBox.Text = "Transmission Line";
            this.tLineGrpBox.Visible = false;
            // 
            // TImpedanceLabel
            // 
            this.TImpedanceLabel.AutoSize = true;
            this.TImpedanceLabel.Location = new System.Drawing.Point(3, 17);
            this.TImpedanceLabel.Name = "TImpedanceLabel";
            this.TImpedanceLabel.Size = new System.Drawing.Size(91, 13);
            this.TImpedanceLabel.TabIndex = 0;
            this.TImpedanceLabel.Text = "Impedance (Ohm)";
            // 
            // TImpedancePE
            // 
            this.TImpedancePE.DecimalPlaces = 3;
            this.TImpedancePE.Location = new System.Drawing.Point(6, 32);
            this.TImpedancePE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.TImpedancePE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.TImpedancePE.Name = "TImpedancePE";
            this.TImpedancePE.Size = new System.Drawing.Size(100, 20);
            this.TImpedancePE.TabIndex = 10;
            this.TImpedancePE.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.TImpedancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // TDielectricLabel
            // 
            this.TDielectricLabel.AutoSize = true;
            this.TDielectricLabel.Location = new System.Drawing.Point(4, 61);
            this.TDielectricLabel.Name = "TDielectricLabel";
            this.TDielectricLabel.Size = new System.Drawing.Size(51, 13);
            this.TDielectricLabel.TabIndex = 25;
            this.TDielectricLabel.Text = "Dielectric";
            // 
            // TLengthPE
            // 
            this.TLengthPE.DecimalPlaces = 4;
            this.TLengthPE.Location = new System.Drawing.Point(166, 32);
            this.TLengthPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.TLengthPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.TLengthPE.Name = "TLengthPE";
            this.TLengthPE.Size = new System.Drawing.Size(100, 20);
            this.TLengthPE.TabIndex = 11;
            this.TLengthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // psToMMPictureBox
            // 
            this.psToMMPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("psToMMPictureBox.Image")));
            this.psToMMPictureBox.Location = new System.Drawing.Point(234, 13);
            this.psToMMPictureBox.Name = "psToMMPictureBox";
            this.psToMMPictureBox.Size = new System.Drawing.Size(13, 17);
            this.psToMMPictureBox.TabIndex = 38;
            this.psToMMPictureBox.TabStop = false;
            this.psToMMPictureBox.Click += new System.EventHandler(this.psToMMPictureBox_Click);
            // 
            // TLossPE
            // 
            this.TLossPE.DecimalPlaces = 4;
            this.TLossPE.Location = new System.Drawing.Point(283, 32);
            this.TLossPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.TLossPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.TLossPE.Name = "TLossPE";
            this.TLossPE.Size = new System.Drawing.Size(100, 20);
            this.TLossPE.TabIndex = 12;
            this.TLossPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // TDielectricPE
            // 
            this.TDielectricPE.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.TDielectricPE.DecimalPlaces = 6;
            this.TDielectricPE.Location = new System.Drawing.Point(222, 57);
            this.TDielectricPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.TDielectricPE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            393216});
            this.TDielectricPE.Name = "TDielectricPE";
            this.TDielectricPE.Size = new System.Drawing.Size(79, 20);
            this.TDielectricPE.TabIndex = 15;
            this.TDielectricPE.Value = new decimal(new int[] {
            1,
            0,
            0,
            393216});
            this.TDielectricPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // TLengthLabel
            // 
            this.TLengthLabel.AutoSize = true;
            this.TLengthLabel.Location = new System.Drawing.Point(163, 16);
            this.TLengthLabel.Name = "TLengthLabel";
            this.TLengthLabel.Size = new System.Drawing.Size(65, 13);
            this.TLengthLabel.TabIndex = 0;
            this.TLengthLabel.Text = "Length (mm)";
            // 
            // TLossFreqPE
            // 
            this.TLossFreqPE.DecimalPlaces = 4;
            this.TLossFreqPE.Location = new System.Drawing.Point(389, 33);
            this.TLossFreqPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.TLossFreqPE.Name = "TLossFreqPE";
            this.TLossFreqPE.Size = new System.Drawing.Size(102, 20);
            this.TLossFreqPE.TabIndex = 13;
            this.TLossFreqPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // TLossLabel
            // 
            this.TLossLabel.AutoSize = true;
            this.TLossLabel.Location = new System.Drawing.Point(280, 17);
            this.TLossLabel.Name = "TLossLabel";
            this.TLossLabel.Size = new System.Drawing.Size(72, 13);
            this.TLossLabel.TabIndex = 0;
            this.TLossLabel.Text = "Loss (dB/mm)";
            // 
            // TDielectricComboBox
            // 
            this.TDielectricComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TDielectricComboBox.FormattingEnabled = true;
            this.TDielectricComboBox.Items.AddRange(new object[] {
            "Air(1.000649)",
            "Polyethylene(2.26)",
            "Teflon(2.10)",
            "MicroporousTeflon(1.69)",
            "Other"});
            this.TDielectricComboBox.Location = new System.Drawing.Point(61, 57);
            this.TDielectricComboBox.Name = "TDielectricComboBox";
            this.TDielectricComboBox.Size = new System.Drawing.Size(155, 21);
            this.TDielectricComboBox.TabIndex = 14;
            this.TDielectricComboBox.SelectedIndexChanged += new System.EventHandler(this.TDielectricComboBox_SelectedIndexChanged);
            this.TDielectricComboBox.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // TLossFrequencyLabel
            // 
            this.TLossFrequencyLabel.AutoSize = true;
            this.TLossFrequencyLabel.Location = new System.Drawing.Point(386, 17);
            this.TLossFrequencyLabel.Name = "TLossFrequencyLabel";
            this.TLossFrequencyLabel.Size = new System.Drawing.Size(101, 13);
            this.TLossFrequencyLabel.TabIndex = 0;
            this.TLossFrequencyLabel.Text = "@ Frequency (GHz)";
            // 
            // s2pFileGrpBox
            // 
            this.s2pFileGrpBox.Controls.Add(this.s2pWarning);
            this.s2pFileGrpBox.Controls.Add(this.loadS2PButton);
            this.s2pFileGrpBox.Controls.Add(this.s2PFileTB);
            this.s2pFileGrpBox.Controls.Add(this.revertSParamCheckBox);
            this.s2pFileGrpBox.Location = new System.Drawing.Point(107, 283);
            this.s2pFileGrpBox.Margin = new System.Windows.Forms.Padding(1);
            this.s2pFileGrpBox.Name = "s2pFileGrpBox";
            this.s2pFileGrpBox.Size = new System.Drawing.Size(496, 76);
            this.s2pFileGrpBox.TabIndex = 47;
            this.s2pFileGrpBox.TabStop = false;
            this.s2pFileGrpBox.Text = "S2P File";
            this.s2pFileGrpBox.Visible = false;
            // 
            // s2pWarning
            // 
            this.s2pWarning.AutoSize = true;
            this.s2pWarning.ForeColor = System.Drawing.Color.Blue;
            this.s2pWarning.Location = new System.Drawing.Point(8, 50);
            this.s2pWarning.Name = "s2pWarning";
            this.s2pWarning.Size = new System.Drawing.Size(451, 13);
            this.s2pWarning.TabIndex = 19;
            this.s2pWarning.Text = "The network's port2 will always be nearer the DUT unless \"Swap port assignment\" is selected.";
            // 
            // loadS2PButton
            // 
            this.loadS2PButton.Location = new System.Drawing.Point(7, 19);
            this.loadS2PButton.Name = "loadS2PButton";
            this.loadS2PButton.Size = new System.Drawing.Size(100, 23);
            this.loadS2PButton.TabIndex = 16;
            this.loadS2PButton.Text = "Load S2P File";
            this.loadS2PButton.UseVisualStyleBackColor = true;
            this.loadS2PButton.Click += new System.EventHandler(this.loadS2PButton_Click);
            // 
            // s2PFileTB
            // 
            this.s2PFileTB.Location = new System.Drawing.Point(113, 19);
            this.s2PFileTB.Name = "s2PFileTB";
            this.s2PFileTB.Size = new System.Drawing.Size(185, 20);
            this.s2PFileTB.TabIndex = 17;
            // 
            // revertSParamCheckBox
            // 
            this.revertSParamCheckBox.AutoSize = true;
            this.revertSParamCheckBox.Location = new System.Drawing.Point(304, 19);
            this.revertSParamCheckBox.Name = "revertSParamCheckBox";
            this.revertSParamCheckBox.Size = new System.Drawing.Size(130, 17);
            this.revertSParamCheckBox.TabIndex = 18;
            this.revertSParamCheckBox.Text = "Swap port assignment";
            this.revertSParamCheckBox.UseVisualStyleBackColor = true;
            // 
            // cCktGrpBox
            // 
            this.cCktGrpBox.Controls.Add(this.cParallelBtn);
            this.cCktGrpBox.Controls.Add(this.cSeriesBtn);
            this.cCktGrpBox.Controls.Add(this.LCCapacitanceLabel);
            this.cCktGrpBox.Controls.Add(this.LCCapacitancePE);
            this.cCktGrpBox.Location = new System.Drawing.Point(108, 90);
            this.cCktGrpBox.Margin = new System.Windows.Forms.Padding(1);
            this.cCktGrpBox.Name = "cCktGrpBox";
            this.cCktGrpBox.Size = new System.Drawing.Size(496, 45);
            this.cCktGrpBox.TabIndex = 46;
            this.cCktGrpBox.TabStop = false;
            this.cCktGrpBox.Text = "C Circuit";
            this.cCktGrpBox.Visible = false;
            // 
            // cParallelBtn
            // 
            this.cParallelBtn.AutoSize = true;
            this.cParallelBtn.Location = new System.Drawing.Point(52, 20);
            this.cParallelBtn.Name = "cParallelBtn";
            this.cParallelBtn.Size = new System.Drawing.Size(45, 17);
            this.cParallelBtn.TabIndex = 1;
            this.cParallelBtn.Text = "C(P)";
            this.cParallelBtn.UseVisualStyleBackColor = true;
            // 
            // cSeriesBtn
            // 
            this.cSeriesBtn.AutoSize = true;
            this.cSeriesBtn.Checked = true;
            this.cSeriesBtn.Location = new System.Drawing.Point(8, 20);
            this.cSeriesBtn.Name = "cSeriesBtn";
            this.cSeriesBtn.Size = new System.Drawing.Size(45, 17);
            this.cSeriesBtn.TabIndex = 0;
            this.cSeriesBtn.TabStop = true;
            this.cSeriesBtn.Text = "C(S)";
            this.cSeriesBtn.UseVisualStyleBackColor = true;
            // 
            // LCCapacitanceLabel
            // 
            this.LCCapacitanceLabel.AutoSize = true;
            this.LCCapacitanceLabel.Location = new System.Drawing.Point(126, 19);
            this.LCCapacitanceLabel.Margin = new System.Windows.Forms.Padding(1);
            this.LCCapacitanceLabel.Name = "LCCapacitanceLabel";
            this.LCCapacitanceLabel.Size = new System.Drawing.Size(91, 13);
            this.LCCapacitanceLabel.TabIndex = 7;
            this.LCCapacitanceLabel.Text = "Capacitance (pF):";
            // 
            // LCCapacitancePE
            // 
            this.LCCapacitancePE.DecimalPlaces = 4;
            this.LCCapacitancePE.Location = new System.Drawing.Point(225, 14);
            this.LCCapacitancePE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.LCCapacitancePE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.LCCapacitancePE.Name = "LCCapacitancePE";
            this.LCCapacitancePE.Size = new System.Drawing.Size(100, 20);
            this.LCCapacitancePE.TabIndex = 6;
            this.LCCapacitancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // rCktGrpBox
            // 
            this.rCktGrpBox.Controls.Add(this.RresistanceLabel);
            this.rCktGrpBox.Controls.Add(this.rParallelBtn);
            this.rCktGrpBox.Controls.Add(this.rSeriesBtn);
            this.rCktGrpBox.Controls.Add(this.RResistancePE);
            this.rCktGrpBox.Location = new System.Drawing.Point(108, 150);
            this.rCktGrpBox.Margin = new System.Windows.Forms.Padding(1);
            this.rCktGrpBox.Name = "rCktGrpBox";
            this.rCktGrpBox.Size = new System.Drawing.Size(496, 45);
            this.rCktGrpBox.TabIndex = 46;
            this.rCktGrpBox.TabStop = false;
            this.rCktGrpBox.Text = "R Circuit";
            this.rCktGrpBox.Visible = false;
            // 
            // RresistanceLabel
            // 
            this.RresistanceLabel.AutoSize = true;
            this.RresistanceLabel.Location = new System.Drawing.Point(127, 19);
            this.RresistanceLabel.Name = "RresistanceLabel";
            this.RresistanceLabel.Size = new System.Drawing.Size(91, 13);
            this.RresistanceLabel.TabIndex = 0;
            this.RresistanceLabel.Text = "Resistance (Ohm)";
            // 
            // rParallelBtn
            // 
            this.rParallelBtn.AutoSize = true;
            this.rParallelBtn.Location = new System.Drawing.Point(54, 19);
            this.rParallelBtn.Name = "rParallelBtn";
            this.rParallelBtn.Size = new System.Drawing.Size(46, 17);
            this.rParallelBtn.TabIndex = 1;
            this.rParallelBtn.Text = "R(P)";
            this.rParallelBtn.UseVisualStyleBackColor = true;
            // 
            // rSeriesBtn
            // 
            this.rSeriesBtn.AutoSize = true;
            this.rSeriesBtn.Checked = true;
            this.rSeriesBtn.Location = new System.Drawing.Point(10, 19);
            this.rSeriesBtn.Name = "rSeriesBtn";
            this.rSeriesBtn.Size = new System.Drawing.Size(46, 17);
            this.rSeriesBtn.TabIndex = 0;
            this.rSeriesBtn.TabStop = true;
            this.rSeriesBtn.Text = "R(S)";
            this.rSeriesBtn.UseVisualStyleBackColor = true;
            // 
            // RResistancePE
            // 
            this.RResistancePE.DecimalPlaces = 3;
            this.RResistancePE.Location = new System.Drawing.Point(225, 12);
            this.RResistancePE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.RResistancePE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.RResistancePE.Name = "RResistancePE";
            this.RResistancePE.Size = new System.Drawing.Size(100, 20);
            this.RResistancePE.TabIndex = 9;
            this.RResistancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // lCktGrpBox
            // 
            this.lCktGrpBox.Controls.Add(this.lParallelBtn);
            this.lCktGrpBox.Controls.Add(this.LCInductancePE);
            this.lCktGrpBox.Controls.Add(this.LCInductanceLabel);
            this.lCktGrpBox.Controls.Add(this.lSeriesBtn);
            this.lCktGrpBox.Location = new System.Drawing.Point(108, 27);
            this.lCktGrpBox.Margin = new System.Windows.Forms.Padding(1);
            this.lCktGrpBox.Name = "lCktGrpBox";
            this.lCktGrpBox.Size = new System.Drawing.Size(496, 45);
            this.lCktGrpBox.TabIndex = 45;
            this.lCktGrpBox.TabStop = false;
            this.lCktGrpBox.Text = "L Circuit";
            // 
            // lParallelBtn
            // 
            this.lParallelBtn.AutoSize = true;
            this.lParallelBtn.Location = new System.Drawing.Point(52, 20);
            this.lParallelBtn.Name = "lParallelBtn";
            this.lParallelBtn.Size = new System.Drawing.Size(44, 17);
            this.lParallelBtn.TabIndex = 1;
            this.lParallelBtn.Text = "L(P)";
            this.lParallelBtn.UseVisualStyleBackColor = true;
            // 
            // LCInductancePE
            // 
            this.LCInductancePE.DecimalPlaces = 4;
            this.LCInductancePE.Location = new System.Drawing.Point(222, 19);
            this.LCInductancePE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.LCInductancePE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.LCInductancePE.Name = "LCInductancePE";
            this.LCInductancePE.Size = new System.Drawing.Size(100, 20);
            this.LCInductancePE.TabIndex = 7;
            this.LCInductancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // LCInductanceLabel
            // 
            this.LCInductanceLabel.AutoSize = true;
            this.LCInductanceLabel.Location = new System.Drawing.Point(126, 21);
            this.LCInductanceLabel.Name = "LCInductanceLabel";
            this.LCInductanceLabel.Size = new System.Drawing.Size(90, 13);
            this.LCInductanceLabel.TabIndex = 8;
            this.LCInductanceLabel.Text = "Inductance (nH) :";
            // 
            // lSeriesBtn
            // 
            this.lSeriesBtn.AutoSize = true;
            this.lSeriesBtn.Checked = true;
            this.lSeriesBtn.Location = new System.Drawing.Point(7, 20);
            this.lSeriesBtn.Name = "lSeriesBtn";
            this.lSeriesBtn.Size = new System.Drawing.Size(44, 17);
            this.lSeriesBtn.TabIndex = 0;
            this.lSeriesBtn.TabStop = true;
            this.lSeriesBtn.Text = "L(S)";
            this.lSeriesBtn.UseVisualStyleBackColor = true;
            // 
            // CCktSelection
            // 
            this.CCktSelection.AutoSize = true;
            this.CCktSelection.Location = new System.Drawing.Point(21, 110);
            this.CCktSelection.Name = "CCktSelection";
            this.CCktSelection.Size = new System.Drawing.Size(64, 17);
            this.CCktSelection.TabIndex = 39;
            this.CCktSelection.Text = "C Circuit";
            this.CCktSelection.UseVisualStyleBackColor = true;
            this.CCktSelection.CheckedChanged += new System.EventHandler(this.networkRadioButton_CheckedChanged);
            // 
            // S2PFileRadioButton
            // 
            this.S2PFileRadioButton.AutoSize = true;
            this.S2PFileRadioButton.Location = new System.Drawing.Point(21, 300);
            this.S2PFileRadioButton.Name = "S2PFileRadioButton";
            this.S2PFileRadioButton.Size = new System.Drawing.Size(64, 17);
            this.S2PFileRadioButton.TabIndex = 4;
            this.S2PFileRadioButton.Text = "S2P File";
            this.S2PFileRadioButton.UseVisualStyleBackColor = true;
            this.S2PFileRadioButton.CheckedChanged += new System.EventHandler(this.networkRadioButton_CheckedChanged);
            // 
            // RCircuitRadioButton
            // 
            this.RCircuitRadioButton.AutoSize = true;
            this.RCircuitRadioButton.Location = new System.Drawing.Point(21, 171);
            this.RCircuitRadioButton.Name = "RCircuitRadioButton";
            this.RCircuitRadioButton.Size = new System.Drawing.Size(65, 17);
            this.RCircuitRadioButton.TabIndex = 2;
            this.RCircuitRadioButton.Text = "R Circuit";
            this.RCircuitRadioButton.UseVisualStyleBackColor = true;
            this.RCircuitRadioButton.CheckedChanged += new System.EventHandler(this.networkRadioButton_CheckedChanged);
            // 
            // TLineRadioButton
            // 
            this.TLineRadioButton.AutoSize = true;
            this.TLineRadioButton.Location = new System.Drawing.Point(21, 236);
            this.TLineRadioButton.Name = "TLineRadioButton";
            this.TLineRadioButton.Size = new System.Drawing.Size(78, 17);
            this.TLineRadioButton.TabIndex = 3;
            this.TLineRadioButton.Text = "Trans. Line";
            this.TLineRadioButton.UseVisualStyleBackColor = true;
            this.TLineRadioButton.CheckedChanged += new System.EventHandler(this.networkRadioButton_CheckedChanged);
            // 
            // LCircuitSelection
            // 
            this.LCircuitSelection.AutoSize = true;
            this.LCircuitSelection.Checked = true;
            this.LCircuitSelection.Location = new System.Drawing.Point(21, 47);
            this.LCircuitSelection.Name = "LCircuitSelection";
            this.LCircuitSelection.Size = new System.Drawing.Size(63, 17);
            this.LCircuitSelection.TabIndex = 1;
            this.LCircuitSelection.TabStop = true;
            this.LCircuitSelection.Text = "L Circuit";
            this.LCircuitSelection.UseVisualStyleBackColor = true;
            this.LCircuitSelection.CheckedChanged += new System.EventHandler(this.networkRadioButton_CheckedChanged);
            // 
            // applyNetworkButton
            // 
            this.applyNetworkButton.Location = new System.Drawing.Point(513, 452);
            this.applyNetworkButton.Name = "applyNetworkButton";
            this.applyNetworkButton.Size = new System.Drawing.Size(126, 23);
            this.applyNetworkButton.TabIndex = 4;
            this.applyNetworkButton.Text = "Add/Change Network";
            this.applyNetworkButton.UseVisualStyleBackColor = true;
            this.applyNetworkButton.Click += new System.EventHandler(this.applyNetworkButton_Click);
            // 
            // embedDeembedTabelListView
            // 
            this.embedDeembedTabelListView.BackColor = System.Drawing.SystemColors.ControlLight;
            this.embedDeembedTabelListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Networks});
            listViewGroup1.Header = "DUT -> Port 1 Ntwks";
            listViewGroup1.Name = "port1Ntwks";
            listViewGroup2.Header = "DUT -> Port 2 Ntwks";
            listViewGroup2.Name = "port2Ntwks";
            listViewGroup3.Header = "DUT -> Port 3 Ntwks";
            listViewGroup3.Name = "port3Ntwks";
            listViewGroup4.Header = "DUT -> Port 4 Ntwks";
            listViewGroup4.Name = "port4Ntwks";
            listViewGroup5.Header = "DUT -> Port [1,2] Ntwks";
            listViewGroup5.Name = "port12Ntwks";
            listViewGroup6.Header = "DUT -> Port [1,3] Ntwks";
            listViewGroup6.Name = "port13Ntwks";
            listViewGroup7.Header = "DUT -> Port [1,4] Ntwks";
            listViewGroup7.Name = "port14Ntwks";
            listViewGroup8.Header = "DUT -> Port [2,3] Ntwks";
            listViewGroup8.Name = "port23Ntwks";
            listViewGroup9.Header = "DUT -> Port [2,4] Ntwks";
            listViewGroup9.Name = "port24Ntwks";
            listViewGroup10.Header = "DUT -> Port [3,4] Ntwks";
            listViewGroup10.Name = "port34Ntwks";
            this.embedDeembedTabelListView.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2,
            listViewGroup3,
            listViewGroup4,
            listViewGroup5,
            listViewGroup6,
            listViewGroup7,
            listViewGroup8,
            listViewGroup9,
            listViewGroup10});
            this.embedDeembedTabelListView.Location = new System.Drawing.Point(57, 19);
            this.embedDeembedTabelListView.MultiSelect = false;
            this.embedDeembedTabelListView.Name = "embedDeembedTabelListView";
            this.embedDeembedTabelListView.Size = new System.Drawing.Size(461, 98);
            this.embedDeembedTabelListView.TabIndex = 4;
            this.embedDeembedTabelListView.UseCompatibleStateImageBehavior = false;
            this.embedDeembedTabelListView.View = System.Windows.Forms.View.Details;
            this.embedDeembedTabelListView.SelectedIndexChanged += new System.EventHandler(this.embedDeembedTabelListView_SelectedIndexChanged);
            this.embedDeembedTabelListView.Click += new System.EventHandler(this.embedDeembedTabelListView_Click);
            // 
            // deleteNetworkButton
            // 
            this.deleteNetworkButton.Location = new System.Drawing.Point(524, 48);
            this.deleteNetworkButton.Name = "deleteNetworkButton";
            this.deleteNetworkButton.Size = new System.Drawing.Size(92, 23);
            this.deleteNetworkButton.TabIndex = 2;
            this.deleteNetworkButton.Text = "Delete Network";
            this.deleteNetworkButton.UseVisualStyleBackColor = true;
            this.deleteNetworkButton.Click += new System.EventHandler(this.deleteNetworkButton_Click);
            // 
            // clearAllButton
            // 
            this.clearAllButton.Location = new System.Drawing.Point(524, 77);
            this.clearAllButton.Name = "clearAllButton";
            this.clearAllButton.Size = new System.Drawing.Size(92, 23);
            this.clearAllButton.TabIndex = 3;
            this.clearAllButton.Text = "Clear All";
            this.clearAllButton.UseVisualStyleBackColor = true;
            this.clearAllButton.Click += new System.EventHandler(this.clearAllButton_Click);
            // 
            // ModifyNetworkButton
            // 
            this.ModifyNetworkButton.Location = new System.Drawing.Point(524, 19);
            this.ModifyNetworkButton.Name = "ModifyNetworkButton";
            this.ModifyNetworkButton.Size = new System.Drawing.Size(93, 23);
            this.ModifyNetworkButton.TabIndex = 1;
            this.ModifyNetworkButton.Text = "Modify Network";
            this.ModifyNetworkButton.UseVisualStyleBackColor = true;
            this.ModifyNetworkButton.Click += new System.EventHandler(this.ModifyNetworkButton_Click);
            // 
            // printTableButton
            // 
            this.printTableButton.Location = new System.Drawing.Point(24, 627);
            this.printTableButton.Name = "printTableButton";
            this.printTableButton.Size = new System.Drawing.Size(96, 23);
            this.printTableButton.TabIndex = 6;
            this.printTableButton.Text = "Print Table";
            this.printTableButton.UseVisualStyleBackColor = true;
            this.printTableButton.Click += new System.EventHandler(this.printTableButton_Click);
            // 
            // embedDemebedTabelGroupBox
            // 
            this.embedDemebedTabelGroupBox.Controls.Add(this.pictureBox1);
            this.embedDemebedTabelGroupBox.Controls.Add(this.embedDeembedTabelListView);
            this.embedDemebedTabelGroupBox.Controls.Add(this.ModifyNetworkButton);
            this.embedDemebedTabelGroupBox.Controls.Add(this.deleteNetworkButton);
            this.embedDemebedTabelGroupBox.Controls.Add(this.clearAllButton);
            this.embedDemebedTabelGroupBox.Location = new System.Drawing.Point(22, 481);
            this.embedDemebedTabelGroupBox.Name = "embedDemebedTabelGroupBox";
            this.embedDemebedTabelGroupBox.Size = new System.Drawing.Size(626, 126);
            this.embedDemebedTabelGroupBox.TabIndex = 5;
            this.embedDemebedTabelGroupBox.TabStop = false;
            this.embedDemebedTabelGroupBox.Text = "Embedding/De-embedding Table";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.Menu;
            this.pictureBox1.Image = global::SolriFen.Properties.Resources.embedNetwork;
            this.pictureBox1.Location = new System.Drawing.Point(6, 19);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(45, 98);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(412, 627);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(75, 23);
            this.applyButton.TabIndex = 7;
            this.applyButton.Text = "Apply";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(513, 627);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 8;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // fourPortNtwkGrpBox
            // 
            this.fourPortNtwkGrpBox.Controls.Add(this.tLine4PPictureBox);
            this.fourPortNtwkGrpBox.Controls.Add(this.resistive4PPictureBox);
            this.fourPortNtwkGrpBox.Controls.Add(this.capacitance4PPictureBox);
            this.fourPortNtwkGrpBox.Controls.Add(this.inductance4PPictureBox);
            this.fourPortNtwkGrpBox.Controls.Add(this.tLine4PPanel);
            this.fourPortNtwkGrpBox.Controls.Add(this.s4pFilePanel);
            this.fourPortNtwkGrpBox.Controls.Add(this.resistance4PPanel);
            this.fourPortNtwkGrpBox.Controls.Add(this.capacitance4PPanel);
            this.fourPortNtwkGrpBox.Controls.Add(this.lCkt4PPanel);
            this.fourPortNtwkGrpBox.Controls.Add(this.cCkt4PSelection);
            this.fourPortNtwkGrpBox.Controls.Add(this.s4pFileSelection);
            this.fourPortNtwkGrpBox.Controls.Add(this.rCkt4PSelection);
            this.fourPortNtwkGrpBox.Controls.Add(this.tLine4PSelection);
            this.fourPortNtwkGrpBox.Controls.Add(this.lckt4PSelection);
            this.fourPortNtwkGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fourPortNtwkGrpBox.Location = new System.Drawing.Point(0, 0);
            this.fourPortNtwkGrpBox.Name = "fourPortNtwkGrpBox";
            this.fourPortNtwkGrpBox.Size = new System.Drawing.Size(626, 374);
            this.fourPortNtwkGrpBox.TabIndex = 9;
            this.fourPortNtwkGrpBox.TabStop = false;
            this.fourPortNtwkGrpBox.Text = "Create 4 Port Network";
            // 
            // tLine4PPictureBox
            // 
            this.tLine4PPictureBox.Image = global::SolriFen.Properties.Resources.tLine;
            this.tLine4PPictureBox.Location = new System.Drawing.Point(45, 204);
            this.tLine4PPictureBox.Name = "tLine4PPictureBox";
            this.tLine4PPictureBox.Size = new System.Drawing.Size(42, 57);
            this.tLine4PPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.tLine4PPictureBox.TabIndex = 48;
            this.tLine4PPictureBox.TabStop = false;
            // 
            // resistive4PPictureBox
            // 
            this.resistive4PPictureBox.Image = global::SolriFen.Properties.Resources.resistive;
            this.resistive4PPictureBox.Location = new System.Drawing.Point(45, 141);
            this.resistive4PPictureBox.Name = "resistive4PPictureBox";
            this.resistive4PPictureBox.Size = new System.Drawing.Size(42, 57);
            this.resistive4PPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.resistive4PPictureBox.TabIndex = 47;
            this.resistive4PPictureBox.TabStop = false;
            // 
            // capacitance4PPictureBox
            // 
            this.capacitance4PPictureBox.Image = global::SolriFen.Properties.Resources.capacitance;
            this.capacitance4PPictureBox.Location = new System.Drawing.Point(45, 77);
            this.capacitance4PPictureBox.Name = "capacitance4PPictureBox";
            this.capacitance4PPictureBox.Size = new System.Drawing.Size(42, 58);
            this.capacitance4PPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.capacitance4PPictureBox.TabIndex = 46;
            this.capacitance4PPictureBox.TabStop = false;
            // 
            // inductance4PPictureBox
            // 
            this.inductance4PPictureBox.Image = global::SolriFen.Properties.Resources.Inductance;
            this.inductance4PPictureBox.Location = new System.Drawing.Point(45, 14);
            this.inductance4PPictureBox.Name = "inductance4PPictureBox";
            this.inductance4PPictureBox.Size = new System.Drawing.Size(42, 56);
            this.inductance4PPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.inductance4PPictureBox.TabIndex = 45;
            this.inductance4PPictureBox.TabStop = false;
            // 
            // tLine4PPanel
            // 
            this.tLine4PPanel.Controls.Add(this.atFreqPanel);
            this.tLine4PPanel.Controls.Add(this.lossEvenPanel);
            this.tLine4PPanel.Controls.Add(this.dielectricEvenPanel);
            this.tLine4PPanel.Controls.Add(this.dielectricOddPanel);
            this.tLine4PPanel.Controls.Add(this.tLineLength4PPanel);
            this.tLine4PPanel.Controls.Add(this.zEvenPanel);
            this.tLine4PPanel.Controls.Add(this.lossOddPanel);
            this.tLine4PPanel.Controls.Add(this.zOddPanel);
            this.tLine4PPanel.Location = new System.Drawing.Point(111, 175);
            this.tLine4PPanel.Name = "tLine4PPanel";
            this.tLine4PPanel.Size = new System.Drawing.Size(478, 138);
            this.tLine4PPanel.TabIndex = 44;
            this.tLine4PPanel.Visible = false;
            // 
            // atFreqPanel
            // 
            this.atFreqPanel.Controls.Add(this.tLine4PAtFreqLO);
            this.atFreqPanel.Controls.Add(this.atFreq4PPE);
            this.atFreqPanel.Location = new System.Drawing.Point(117, 1);
            this.atFreqPanel.Name = "atFreqPanel";
            this.atFreqPanel.Size = new System.Drawing.Size(110, 39);
            this.atFreqPanel.TabIndex = 46;
            // 
            // tLine4PAtFreqLO
            // 
            this.tLine4PAtFreqLO.AutoSize = true;
            this.tLine4PAtFreqLO.Location = new System.Drawing.Point(5, 3);
            this.tLine4PAtFreqLO.Name = "tLine4PAtFreqLO";
            this.tLine4PAtFreqLO.Size = new System.Drawing.Size(104, 13);
            this.tLine4PAtFreqLO.TabIndex = 0;
            this.tLine4PAtFreqLO.Text = "@ Frequency (GHz):";
            // 
            // atFreq4PPE
            // 
            this.atFreq4PPE.DecimalPlaces = 4;
            this.atFreq4PPE.Location = new System.Drawing.Point(3, 18);
            this.atFreq4PPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.atFreq4PPE.Name = "atFreq4PPE";
            this.atFreq4PPE.Size = new System.Drawing.Size(102, 20);
            this.atFreq4PPE.TabIndex = 13;
            // 
            // lossEvenPanel
            // 
            this.lossEvenPanel.Controls.Add(this.loss_EvenPE);
            this.lossEvenPanel.Controls.Add(this.loss_EvenLO);
            this.lossEvenPanel.Location = new System.Drawing.Point(117, 88);
            this.lossEvenPanel.Name = "lossEvenPanel";
            this.lossEvenPanel.Size = new System.Drawing.Size(109, 44);
            this.lossEvenPanel.TabIndex = 45;
            // 
            // loss_EvenPE
            // 
            this.loss_EvenPE.DecimalPlaces = 6;
            this.loss_EvenPE.Location = new System.Drawing.Point(3, 17);
            this.loss_EvenPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.loss_EvenPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.loss_EvenPE.Name = "loss_EvenPE";
            this.loss_EvenPE.Size = new System.Drawing.Size(100, 20);
            this.loss_EvenPE.TabIndex = 12;
            // 
            // loss_EvenLO
            // 
            this.loss_EvenLO.AutoSize = true;
            this.loss_EvenLO.Location = new System.Drawing.Point(3, 1);
            this.loss_EvenLO.Name = "loss_EvenLO";
            this.loss_EvenLO.Size = new System.Drawing.Size(100, 13);
            this.loss_EvenLO.TabIndex = 0;
            this.loss_EvenLO.Text = "Loss-Even (dB/mm)";
            // 
            // dielectricEvenPanel
            // 
            this.dielectricEvenPanel.Controls.Add(this.tLine4PDielectricEvenLO);
            this.dielectricEvenPanel.Controls.Add(this.TDielectric4PEvenComboBox);
            this.dielectricEvenPanel.Controls.Add(this.tLine4PDielectricEvenPE);
            this.dielectricEvenPanel.Location = new System.Drawing.Point(232, 88);
            this.dielectricEvenPanel.Name = "dielectricEvenPanel";
            this.dielectricEvenPanel.Size = new System.Drawing.Size(231, 43);
            this.dielectricEvenPanel.TabIndex = 40;
            // 
            // tLine4PDielectricEvenLO
            // 
            this.tLine4PDielectricEvenLO.AutoSize = true;
            this.tLine4PDielectricEvenLO.Location = new System.Drawing.Point(3, 1);
            this.tLine4PDielectricEvenLO.Name = "tLine4PDielectricEvenLO";
            this.tLine4PDielectricEvenLO.Size = new System.Drawing.Size(79, 13);
            this.tLine4PDielectricEvenLO.TabIndex = 25;
            this.tLine4PDielectricEvenLO.Text = "Dielectric-Even";
            // 
            // TDielectric4PEvenComboBox
            // 
            this.TDielectric4PEvenComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TDielectric4PEvenComboBox.FormattingEnabled = true;
            this.TDielectric4PEvenComboBox.Items.AddRange(new object[] {
            "Air(1.000649)",
            "Polyethylene(2.26)",
            "Teflon(2.10)",
            "MicroporousTeflon(1.69)",
            "Other"});
            this.TDielectric4PEvenComboBox.Location = new System.Drawing.Point(3, 17);
            this.TDielectric4PEvenComboBox.Name = "TDielectric4PEvenComboBox";
            this.TDielectric4PEvenComboBox.Size = new System.Drawing.Size(133, 21);
            this.TDielectric4PEvenComboBox.TabIndex = 14;
            this.TDielectric4PEvenComboBox.SelectedIndexChanged += new System.EventHandler(this.TDielectric4PEvenComboBox_SelectedIndexChanged);
            // 
            // tLine4PDielectricEvenPE
            // 
            this.tLine4PDielectricEvenPE.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.tLine4PDielectricEvenPE.DecimalPlaces = 6;
            this.tLine4PDielectricEvenPE.Location = new System.Drawing.Point(138, 17);
            this.tLine4PDielectricEvenPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.tLine4PDielectricEvenPE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            393216});
            this.tLine4PDielectricEvenPE.Name = "tLine4PDielectricEvenPE";
            this.tLine4PDielectricEvenPE.Size = new System.Drawing.Size(79, 20);
            this.tLine4PDielectricEvenPE.TabIndex = 15;
            this.tLine4PDielectricEvenPE.Value = new decimal(new int[] {
            1,
            0,
            0,
            393216});
            // 
            // dielectricOddPanel
            // 
            this.dielectricOddPanel.Controls.Add(this.tLine4PDielectricOddLO);
            this.dielectricOddPanel.Controls.Add(this.TDielectric4POddComboBox);
            this.dielectricOddPanel.Controls.Add(this.tLine4PDielectricOddPE);
            this.dielectricOddPanel.Location = new System.Drawing.Point(232, 39);
            this.dielectricOddPanel.Name = "dielectricOddPanel";
            this.dielectricOddPanel.Size = new System.Drawing.Size(231, 43);
            this.dielectricOddPanel.TabIndex = 39;
            // 
            // tLine4PDielectricOddLO
            // 
            this.tLine4PDielectricOddLO.AutoSize = true;
            this.tLine4PDielectricOddLO.Location = new System.Drawing.Point(3, 1);
            this.tLine4PDielectricOddLO.Name = "tLine4PDielectricOddLO";
            this.tLine4PDielectricOddLO.Size = new System.Drawing.Size(74, 13);
            this.tLine4PDielectricOddLO.TabIndex = 25;
            this.tLine4PDielectricOddLO.Text = "Dielectric-Odd";
            // 
            // TDielectric4POddComboBox
            // 
            this.TDielectric4POddComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TDielectric4POddComboBox.FormattingEnabled = true;
            this.TDielectric4POddComboBox.Items.AddRange(new object[] {
            "Air(1.000649)",
            "Polyethylene(2.26)",
            "Teflon(2.10)",
            "MicroporousTeflon(1.69)",
            "Other"});
            this.TDielectric4POddComboBox.Location = new System.Drawing.Point(3, 17);
            this.TDielectric4POddComboBox.Name = "TDielectric4POddComboBox";
            this.TDielectric4POddComboBox.Size = new System.Drawing.Size(133, 21);
            this.TDielectric4POddComboBox.TabIndex = 14;
            this.TDielectric4POddComboBox.SelectedIndexChanged += new System.EventHandler(this.TDielectric4POddComboBox_SelectedIndexChanged);
            // 
            // tLine4PDielectricOddPE
            // 
            this.tLine4PDielectricOddPE.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.tLine4PDielectricOddPE.DecimalPlaces = 6;
            this.tLine4PDielectricOddPE.Location = new System.Drawing.Point(138, 17);
            this.tLine4PDielectricOddPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.tLine4PDielectricOddPE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            393216});
            this.tLine4PDielectricOddPE.Name = "tLine4PDielectricOddPE";
            this.tLine4PDielectricOddPE.Size = new System.Drawing.Size(79, 20);
            this.tLine4PDielectricOddPE.TabIndex = 15;
            this.tLine4PDielectricOddPE.Value = new decimal(new int[] {
            1,
            0,
            0,
            393216});
            // 
            // tLineLength4PPanel
            // 
            this.tLineLength4PPanel.Controls.Add(this.tLine4PLengthPE);
            this.tLineLength4PPanel.Controls.Add(this.tLine4PCalculator);
            this.tLineLength4PPanel.Controls.Add(this.tLine4PLengthLO);
            this.tLineLength4PPanel.Location = new System.Drawing.Point(4, 0);
            this.tLineLength4PPanel.Name = "tLineLength4PPanel";
            this.tLineLength4PPanel.Size = new System.Drawing.Size(107, 40);
            this.tLineLength4PPanel.TabIndex = 43;
            // 
            // tLine4PLengthPE
            // 
            this.tLine4PLengthPE.DecimalPlaces = 4;
            this.tLine4PLengthPE.Location = new System.Drawing.Point(3, 17);
            this.tLine4PLengthPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.tLine4PLengthPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.tLine4PLengthPE.Name = "tLine4PLengthPE";
            this.tLine4PLengthPE.Size = new System.Drawing.Size(100, 20);
            this.tLine4PLengthPE.TabIndex = 11;
            // 
            // tLine4PCalculator
            // 
            this.tLine4PCalculator.Image = ((System.Drawing.Image)(resources.GetObject("tLine4PCalculator.Image")));
            this.tLine4PCalculator.Location = new System.Drawing.Point(89, 0);
            this.tLine4PCalculator.Name = "tLine4PCalculator";
            this.tLine4PCalculator.Size = new System.Drawing.Size(13, 17);
            this.tLine4PCalculator.TabIndex = 38;
            this.tLine4PCalculator.TabStop = false;
            this.tLine4PCalculator.Click += new System.EventHandler(this.psToMM4PPictureBox_Click);
            // 
            // tLine4PLengthLO
            // 
            this.tLine4PLengthLO.AutoSize = true;
            this.tLine4PLengthLO.Location = new System.Drawing.Point(3, 4);
            this.tLine4PLengthLO.Name = "tLine4PLengthLO";
            this.tLine4PLengthLO.Size = new System.Drawing.Size(68, 13);
            this.tLine4PLengthLO.TabIndex = 0;
            this.tLine4PLengthLO.Text = "Length (mm):";
            // 
            // zEvenPanel
            // 
            this.zEvenPanel.Controls.Add(this.z_EvenLO);
            this.zEvenPanel.Controls.Add(this.z_EvenPE);
            this.zEvenPanel.Location = new System.Drawing.Point(3, 88);
            this.zEvenPanel.Name = "zEvenPanel";
            this.zEvenPanel.Size = new System.Drawing.Size(108, 43);
            this.zEvenPanel.TabIndex = 42;
            // 
            // z_EvenLO
            // 
            this.z_EvenLO.AutoSize = true;
            this.z_EvenLO.Location = new System.Drawing.Point(1, 2);
            this.z_EvenLO.Name = "z_EvenLO";
            this.z_EvenLO.Size = new System.Drawing.Size(79, 13);
            this.z_EvenLO.TabIndex = 0;
            this.z_EvenLO.Text = "Z0-Even (Ohm)";
            // 
            // z_EvenPE
            // 
            this.z_EvenPE.DecimalPlaces = 3;
            this.z_EvenPE.Location = new System.Drawing.Point(4, 17);
            this.z_EvenPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.z_EvenPE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.z_EvenPE.Name = "z_EvenPE";
            this.z_EvenPE.Size = new System.Drawing.Size(100, 20);
            this.z_EvenPE.TabIndex = 10;
            this.z_EvenPE.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // lossOddPanel
            // 
            this.lossOddPanel.Controls.Add(this.loss_OddPE);
            this.lossOddPanel.Controls.Add(this.loss_OddLO);
            this.lossOddPanel.Location = new System.Drawing.Point(117, 42);
            this.lossOddPanel.Name = "lossOddPanel";
            this.lossOddPanel.Size = new System.Drawing.Size(109, 44);
            this.lossOddPanel.TabIndex = 44;
            // 
            // loss_OddPE
            // 
            this.loss_OddPE.DecimalPlaces = 6;
            this.loss_OddPE.Location = new System.Drawing.Point(3, 17);
            this.loss_OddPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.loss_OddPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.loss_OddPE.Name = "loss_OddPE";
            this.loss_OddPE.Size = new System.Drawing.Size(100, 20);
            this.loss_OddPE.TabIndex = 12;
            // 
            // loss_OddLO
            // 
            this.loss_OddLO.AutoSize = true;
            this.loss_OddLO.Location = new System.Drawing.Point(3, 1);
            this.loss_OddLO.Name = "loss_OddLO";
            this.loss_OddLO.Size = new System.Drawing.Size(95, 13);
            this.loss_OddLO.TabIndex = 0;
            this.loss_OddLO.Text = "Loss-Odd (dB/mm)";
            // 
            // zOddPanel
            // 
            this.zOddPanel.Controls.Add(this.z_OddLO);
            this.zOddPanel.Controls.Add(this.z_OddPE);
            this.zOddPanel.Location = new System.Drawing.Point(3, 42);
            this.zOddPanel.Name = "zOddPanel";
            this.zOddPanel.Size = new System.Drawing.Size(108, 43);
            this.zOddPanel.TabIndex = 41;
            // 
            // z_OddLO
            // 
            this.z_OddLO.AutoSize = true;
            this.z_OddLO.Location = new System.Drawing.Point(1, 2);
            this.z_OddLO.Name = "z_OddLO";
            this.z_OddLO.Size = new System.Drawing.Size(74, 13);
            this.z_OddLO.TabIndex = 0;
            this.z_OddLO.Text = "Z0-Odd (Ohm)";
            // 
            // z_OddPE
            // 
            this.z_OddPE.DecimalPlaces = 3;
            this.z_OddPE.Location = new System.Drawing.Point(4, 17);
            this.z_OddPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.z_OddPE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.z_OddPE.Name = "z_OddPE";
            this.z_OddPE.Size = new System.Drawing.Size(100, 20);
            this.z_OddPE.TabIndex = 10;
            this.z_OddPE.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // s4pFilePanel
            // 
            this.s4pFilePanel.Controls.Add(this.ignoreS4PTermsBtn);
            this.s4pFilePanel.Controls.Add(this.reassign4PPortsBtn);
            this.s4pFilePanel.Controls.Add(this.loadS4PBtn);
            this.s4pFilePanel.Controls.Add(this.s4pFileNameTxtBox);
            this.s4pFilePanel.Location = new System.Drawing.Point(112, 295);
            this.s4pFilePanel.Margin = new System.Windows.Forms.Padding(1);
            this.s4pFilePanel.Name = "s4pFilePanel";
            this.s4pFilePanel.Size = new System.Drawing.Size(462, 70);
            this.s4pFilePanel.TabIndex = 43;
            this.s4pFilePanel.Visible = false;
            // 
            // ignoreS4PTermsBtn
            // 
            this.ignoreS4PTermsBtn.Location = new System.Drawing.Point(113, 37);
            this.ignoreS4PTermsBtn.Name = "ignoreS4PTermsBtn";
            this.ignoreS4PTermsBtn.Size = new System.Drawing.Size(102, 27);
            this.ignoreS4PTermsBtn.TabIndex = 20;
            this.ignoreS4PTermsBtn.Tag = "";
            this.ignoreS4PTermsBtn.Text = "Ignore Terms ....";
            this.ignoreS4PTermsBtn.UseVisualStyleBackColor = true;
            this.ignoreS4PTermsBtn.Click += new System.EventHandler(this.ignoreS4PTermsBtn_Click);
            // 
            // reassign4PPortsBtn
            // 
            this.reassign4PPortsBtn.Location = new System.Drawing.Point(3, 37);
            this.reassign4PPortsBtn.Name = "reassign4PPortsBtn";
            this.reassign4PPortsBtn.Size = new System.Drawing.Size(102, 27);
            this.reassign4PPortsBtn.TabIndex = 19;
            this.reassign4PPortsBtn.Tag = "";
            this.reassign4PPortsBtn.Text = "Reassign Ports ....";
            this.reassign4PPortsBtn.UseVisualStyleBackColor = true;
            this.reassign4PPortsBtn.Click += new System.EventHandler(this.reassign4PPortsBtn_Click);
            // 
            // loadS4PBtn
            // 
            this.loadS4PBtn.Location = new System.Drawing.Point(3, 8);
            this.loadS4PBtn.Name = "loadS4PBtn";
            this.loadS4PBtn.Size = new System.Drawing.Size(100, 23);
            this.loadS4PBtn.TabIndex = 16;
            this.loadS4PBtn.Text = "Load S4P File";
            this.loadS4PBtn.UseVisualStyleBackColor = true;
            this.loadS4PBtn.Click += new System.EventHandler(this.loadS4PButton_Click);
            // 
            // s4pFileNameTxtBox
            // 
            this.s4pFileNameTxtBox.Location = new System.Drawing.Point(109, 8);
            this.s4pFileNameTxtBox.Name = "s4pFileNameTxtBox";
            this.s4pFileNameTxtBox.Size = new System.Drawing.Size(185, 20);
            this.s4pFileNameTxtBox.TabIndex = 17;
            // 
            // resistance4PPanel
            // 
            this.resistance4PPanel.Controls.Add(this.resistance4PLO);
            this.resistance4PPanel.Controls.Add(this.resistance4PPE);
            this.resistance4PPanel.Location = new System.Drawing.Point(111, 149);
            this.resistance4PPanel.Margin = new System.Windows.Forms.Padding(1);
            this.resistance4PPanel.Name = "resistance4PPanel";
            this.resistance4PPanel.Size = new System.Drawing.Size(343, 26);
            this.resistance4PPanel.TabIndex = 42;
            this.resistance4PPanel.Visible = false;
            // 
            // resistance4PLO
            // 
            this.resistance4PLO.AutoSize = true;
            this.resistance4PLO.Location = new System.Drawing.Point(4, 1);
            this.resistance4PLO.Name = "resistance4PLO";
            this.resistance4PLO.Size = new System.Drawing.Size(94, 13);
            this.resistance4PLO.TabIndex = 0;
            this.resistance4PLO.Text = "Resistance (Ohm):";
            // 
            // resistance4PPE
            // 
            this.resistance4PPE.DecimalPlaces = 3;
            this.resistance4PPE.Location = new System.Drawing.Point(101, 0);
            this.resistance4PPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.resistance4PPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.resistance4PPE.Name = "resistance4PPE";
            this.resistance4PPE.Size = new System.Drawing.Size(100, 20);
            this.resistance4PPE.TabIndex = 9;
            // 
            // capacitance4PPanel
            // 
            this.capacitance4PPanel.Controls.Add(this.capacitance4PPE);
            this.capacitance4PPanel.Controls.Add(this.capacitance4PLO);
            this.capacitance4PPanel.Location = new System.Drawing.Point(111, 94);
            this.capacitance4PPanel.Margin = new System.Windows.Forms.Padding(1);
            this.capacitance4PPanel.Name = "capacitance4PPanel";
            this.capacitance4PPanel.Size = new System.Drawing.Size(343, 31);
            this.capacitance4PPanel.TabIndex = 41;
            this.capacitance4PPanel.Visible = false;
            // 
            // capacitance4PPE
            // 
            this.capacitance4PPE.DecimalPlaces = 4;
            this.capacitance4PPE.Location = new System.Drawing.Point(102, 3);
            this.capacitance4PPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.capacitance4PPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.capacitance4PPE.Name = "capacitance4PPE";
            this.capacitance4PPE.Size = new System.Drawing.Size(100, 20);
            this.capacitance4PPE.TabIndex = 6;
            // 
            // capacitance4PLO
            // 
            this.capacitance4PLO.AutoSize = true;
            this.capacitance4PLO.Location = new System.Drawing.Point(7, 3);
            this.capacitance4PLO.Margin = new System.Windows.Forms.Padding(1);
            this.capacitance4PLO.Name = "capacitance4PLO";
            this.capacitance4PLO.Size = new System.Drawing.Size(91, 13);
            this.capacitance4PLO.TabIndex = 7;
            this.capacitance4PLO.Text = "Capacitance (pF):";
            // 
            // lCkt4PPanel
            // 
            this.lCkt4PPanel.Controls.Add(this.inductance4PPE);
            this.lCkt4PPanel.Controls.Add(this.inductance4PLO);
            this.lCkt4PPanel.Location = new System.Drawing.Point(108, 29);
            this.lCkt4PPanel.Margin = new System.Windows.Forms.Padding(1);
            this.lCkt4PPanel.Name = "lCkt4PPanel";
            this.lCkt4PPanel.Size = new System.Drawing.Size(343, 35);
            this.lCkt4PPanel.TabIndex = 40;
            // 
            // inductance4PPE
            // 
            this.inductance4PPE.DecimalPlaces = 4;
            this.inductance4PPE.Location = new System.Drawing.Point(105, 8);
            this.inductance4PPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.inductance4PPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.inductance4PPE.Name = "inductance4PPE";
            this.inductance4PPE.Size = new System.Drawing.Size(100, 20);
            this.inductance4PPE.TabIndex = 7;
            // 
            // inductance4PLO
            // 
            this.inductance4PLO.AutoSize = true;
            this.inductance4PLO.Location = new System.Drawing.Point(5, 9);
            this.inductance4PLO.Name = "inductance4PLO";
            this.inductance4PLO.Size = new System.Drawing.Size(87, 13);
            this.inductance4PLO.TabIndex = 8;
            this.inductance4PLO.Text = "Inductance (nH):";
            // 
            // cCkt4PSelection
            // 
            this.cCkt4PSelection.AutoSize = true;
            this.cCkt4PSelection.Location = new System.Drawing.Point(21, 99);
            this.cCkt4PSelection.Name = "cCkt4PSelection";
            this.cCkt4PSelection.Size = new System.Drawing.Size(14, 13);
            this.cCkt4PSelection.TabIndex = 39;
            this.cCkt4PSelection.UseVisualStyleBackColor = true;
            this.cCkt4PSelection.CheckedChanged += new System.EventHandler(this.network4PRadioButton_CheckedChanged);
            // 
            // s4pFileSelection
            // 
            this.s4pFileSelection.AutoSize = true;
            this.s4pFileSelection.Location = new System.Drawing.Point(21, 300);
            this.s4pFileSelection.Name = "s4pFileSelection";
            this.s4pFileSelection.Size = new System.Drawing.Size(64, 17);
            this.s4pFileSelection.TabIndex = 4;
            this.s4pFileSelection.Text = "S4P File";
            this.s4pFileSelection.UseVisualStyleBackColor = true;
            this.s4pFileSelection.CheckedChanged += new System.EventHandler(this.network4PRadioButton_CheckedChanged);
            // 
            // rCkt4PSelection
            // 
            this.rCkt4PSelection.AutoSize = true;
            this.rCkt4PSelection.Location = new System.Drawing.Point(21, 156);
            this.rCkt4PSelection.Name = "rCkt4PSelection";
            this.rCkt4PSelection.Size = new System.Drawing.Size(14, 13);
            this.rCkt4PSelection.TabIndex = 2;
            this.rCkt4PSelection.UseVisualStyleBackColor = true;
            this.rCkt4PSelection.CheckedChanged += new System.EventHandler(this.network4PRadioButton_CheckedChanged);
            // 
            // tLine4PSelection
            // 
            this.tLine4PSelection.AutoSize = true;
            this.tLine4PSelection.Location = new System.Drawing.Point(21, 229);
            this.tLine4PSelection.Name = "tLine4PSelection";
            this.tLine4PSelection.Size = new System.Drawing.Size(14, 13);
            this.tLine4PSelection.TabIndex = 3;
            this.tLine4PSelection.UseVisualStyleBackColor = true;
            this.tLine4PSelection.CheckedChanged += new System.EventHandler(this.network4PRadioButton_CheckedChanged);
            // 
            // lckt4PSelection
            // 
            this.lckt4PSelection.AutoSize = true;
            this.lckt4PSelection.Checked = true;
            this.lckt4PSelection.Location = new System.Drawing.Point(21, 38);
            this.lckt4PSelection.Name = "lckt4PSelection";
            this.lckt4PSelection.Size = new System.Drawing.Size(14, 13);
            this.lckt4PSelection.TabIndex = 1;
            this.lckt4PSelection.TabStop = true;
            this.lckt4PSelection.UseVisualStyleBackColor = true;
            this.lckt4PSelection.CheckedChanged += new System.EventHandler(this.network4PRadioButton_CheckedChanged);
            // 
            // ntwkBodyPanel
            // 
            this.ntwkBodyPanel.Controls.Add(this.twoPortNetworkGroupBox);
            this.ntwkBodyPanel.Controls.Add(this.fourPortNtwkGrpBox);
            this.ntwkBodyPanel.Location = new System.Drawing.Point(22, 62);
            this.ntwkBodyPanel.Name = "ntwkBodyPanel";
            this.ntwkBodyPanel.Size = new System.Drawing.Size(626, 374);
            this.ntwkBodyPanel.TabIndex = 10;
            // 
            // Networks
            // 
            this.Networks.Text = "Networks";
            this.Networks.Width = 447;
            // 
            // EmbedDeembedDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(663, 689);
            this.DialogName = "EmbedDeembedDlg";
            this.Name = "EmbedDeembedDlg";
            this.Text = "Edit Embedding/De-embedding ";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.embedDemebedGroupBox.ResumeLayout(false);
            this.embedDemebedGroupBox.PerformLayout();
            this.twoPortNetworkGroupBox.ResumeLayout(false);
            this.twoPortNetworkGroupBox.PerformLayout();
            this.tLineGrpBox.ResumeLayout(false);
            this.tLineGrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TImpedancePE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TLengthPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TLossPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TDielectricPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TLossFreqPE)).EndInit();
            this.s2pFileGrpBox.ResumeLayout(false);
            this.s2pFileGrpBox.PerformLayout();
            this.cCktGrpBox.ResumeLayout(false);
            this.cCktGrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LCCapacitancePE)).EndInit();
            this.rCktGrpBox.ResumeLayout(false);
            this.rCktGrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RResistancePE)).EndInit();
            this.lCktGrpBox.ResumeLayout(false);
            this.lCktGrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LCInductancePE)).EndInit();
            this.embedDemebedTabelGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.fourPortNtwkGrpBox.ResumeLayout(false);
            this.fourPortNtwkGrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tLine4PPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resistive4PPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.capacitance4PPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inductance4PPictureBox)).EndInit();
            this.tLine4PPanel.ResumeLayout(false);
            this.atFreqPanel.ResumeLayout(false);
            this.atFreqPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.atFreq4PPE)).EndInit();
            this.lossEvenPanel.ResumeLayout(false);
            this.lossEvenPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.loss_EvenPE)).EndInit();
            this.dielectricEvenPanel.ResumeLayout(false);
            this.dielectricEvenPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tLine4PDielectricEvenPE)).EndInit();
            this.dielectricOddPanel.ResumeLayout(false);
            this.dielectricOddPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tLine4PDielectricOddPE)).EndInit();
            this.tLineLength4PPanel.ResumeLayout(false);
            this.tLineLength4PPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tLine4PLengthPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tLine4PCalculator)).EndInit();
            this.zEvenPanel.ResumeLayout(false);
            this.zEvenPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.z_EvenPE)).EndInit();
            this.lossOddPanel.ResumeLayout(false);
            this.lossOddPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.loss_OddPE)).EndInit();
            this.zOddPanel.ResumeLayout(false);
            this.zOddPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.z_OddPE)).EndInit();
            this.s4pFilePanel.ResumeLayout(false);
            this.s4pFilePanel.PerformLayout();
            this.resistance4PPanel.ResumeLayout(false);
            this.resistance4PPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.resistance4PPE)).EndInit();
            this.capacitance4PPanel.ResumeLayout(false);
            this.capacitance4PPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.capacitance4PPE)).EndInit();
            this.lCkt4PPanel.ResumeLayout(false);
            this.lCkt4PPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inductance4PPE)).EndInit();
            this.ntwkBodyPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ComboBox vnaPortConfigSel;
        private System.Windows.Forms.Label vnaPortConfigLabel;
        private System.Windows.Forms.GroupBox twoPortNetworkGroupBox;
        private System.Windows.Forms.RadioButton S2PFileRadioButton;
        private System.Windows.Forms.RadioButton RCircuitRadioButton;
        private System.Windows.Forms.RadioButton TLineRadioButton;
        private System.Windows.Forms.RadioButton LCircuitSelection;
        private System.Windows.Forms.GroupBox embedDemebedGroupBox;
        private System.Windows.Forms.RadioButton deembedRadioButton;
        private System.Windows.Forms.RadioButton embedRadioButton;
        private System.Windows.Forms.Button loadS2PButton;
        private System.Windows.Forms.NumericUpDown TLossPE;
        private System.Windows.Forms.NumericUpDown TLengthPE;
        private System.Windows.Forms.NumericUpDown TImpedancePE;
        private System.Windows.Forms.Label LCInductanceLabel;
        private System.Windows.Forms.Label LCCapacitanceLabel;
        private System.Windows.Forms.NumericUpDown LCInductancePE;
        private System.Windows.Forms.NumericUpDown LCCapacitancePE;
        private System.Windows.Forms.Button clearAllButton;
        private System.Windows.Forms.Button deleteNetworkButton;
        private System.Windows.Forms.ListView embedDeembedTabelListView;
        private System.Windows.Forms.Button applyNetworkButton;
        private System.Windows.Forms.Button printTableButton;
        private System.Windows.Forms.Button ModifyNetworkButton;
        private System.Windows.Forms.NumericUpDown RResistancePE;
        private System.Windows.Forms.Label RresistanceLabel;
        private System.Windows.Forms.Label TLossLabel;
        private System.Windows.Forms.Label TLengthLabel;
        private System.Windows.Forms.Label TImpedanceLabel;
        private System.Windows.Forms.GroupBox embedDemebedTabelGroupBox;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button applyButton;
        private System.Windows.Forms.Label TDielectricLabel;
        private System.Windows.Forms.NumericUpDown TDielectricPE;
        private System.Windows.Forms.ComboBox TDielectricComboBox;
        private System.Windows.Forms.PictureBox psToMMPictureBox;
        protected System.Windows.Forms.Label TLossFrequencyLabel;
        protected System.Windows.Forms.NumericUpDown TLossFreqPE;
        private System.Windows.Forms.TextBox s2PFileTB;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.CheckBox revertSParamCheckBox;
        private System.Windows.Forms.RadioButton CCktSelection;
        private System.Windows.Forms.RadioButton cParallelBtn;
        private System.Windows.Forms.RadioButton cSeriesBtn;
        private System.Windows.Forms.RadioButton lParallelBtn;
        private System.Windows.Forms.RadioButton lSeriesBtn;
        private System.Windows.Forms.RadioButton rParallelBtn;
        private System.Windows.Forms.RadioButton rSeriesBtn;
        private System.Windows.Forms.GroupBox fourPortNtwkGrpBox;
        private System.Windows.Forms.Panel tLine4PPanel;
        private System.Windows.Forms.Label z_OddLO;
        private System.Windows.Forms.NumericUpDown z_OddPE;
        private System.Windows.Forms.NumericUpDown tLine4PLengthPE;
        private System.Windows.Forms.NumericUpDown loss_OddPE;
        private System.Windows.Forms.Label tLine4PLengthLO;
        private System.Windows.Forms.Label loss_OddLO;
        protected System.Windows.Forms.Label tLine4PAtFreqLO;
        private System.Windows.Forms.ComboBox TDielectric4POddComboBox;
        protected System.Windows.Forms.NumericUpDown atFreq4PPE;
        private System.Windows.Forms.NumericUpDown tLine4PDielectricOddPE;
        private System.Windows.Forms.PictureBox tLine4PCalculator;
        private System.Windows.Forms.Label tLine4PDielectricOddLO;
        private System.Windows.Forms.Panel s4pFilePanel;
        private System.Windows.Forms.Button loadS4PBtn;
        private System.Windows.Forms.TextBox s4pFileNameTxtBox;
        private System.Windows.Forms.Panel resistance4PPanel;
        private System.Windows.Forms.Label resistance4PLO;
        private System.Windows.Forms.NumericUpDown resistance4PPE;
        private System.Windows.Forms.Panel capacitance4PPanel;
        private System.Windows.Forms.NumericUpDown capacitance4PPE;
        private System.Windows.Forms.Label capacitance4PLO;
        private System.Windows.Forms.Panel lCkt4PPanel;
        private System.Windows.Forms.NumericUpDown inductance4PPE;
        private System.Windows.Forms.Label inductance4PLO;
        private System.Windows.Forms.RadioButton cCkt4PSelection;
        private System.Windows.Forms.RadioButton s4pFileSelection;
        private System.Windows.Forms.RadioButton rCkt4PSelection;
        private System.Windows.Forms.RadioButton tLine4PSelection;
        private System.Windows.Forms.RadioButton lckt4PSelection;
        private System.Windows.Forms.PictureBox inductance4PPictureBox;
        private System.Windows.Forms.PictureBox capacitance4PPictureBox;
        private System.Windows.Forms.PictureBox resistive4PPictureBox;
        private System.Windows.Forms.PictureBox tLine4PPictureBox;
        private System.Windows.Forms.GroupBox lCktGrpBox;
        private System.Windows.Forms.GroupBox tLineGrpBox;
        private System.Windows.Forms.GroupBox s2pFileGrpBox;
        private System.Windows.Forms.GroupBox cCktGrpBox;
        private System.Windows.Forms.GroupBox rCktGrpBox;
        private System.Windows.Forms.Button reassign4PPortsBtn;
        private System.Windows.Forms.Button ignoreS4PTermsBtn;
        private System.Windows.Forms.Panel zEvenPanel;
        private System.Windows.Forms.Label z_EvenLO;
        private System.Windows.Forms.NumericUpDown z_EvenPE;
        private System.Windows.Forms.Panel zOddPanel;
        private System.Windows.Forms.Panel dielectricEvenPanel;
        private System.Windows.Forms.Label tLine4PDielectricEvenLO;
        private System.Windows.Forms.ComboBox TDielectric4PEvenComboBox;
        private System.Windows.Forms.NumericUpDown tLine4PDielectricEvenPE;
        private System.Windows.Forms.Panel dielectricOddPanel;
        private System.Windows.Forms.Panel lossOddPanel;
        private System.Windows.Forms.Panel tLineLength4PPanel;
        private System.Windows.Forms.Panel lossEvenPanel;
        private System.Windows.Forms.NumericUpDown loss_EvenPE;
        private System.Windows.Forms.Label loss_EvenLO;
        private System.Windows.Forms.Panel atFreqPanel;
        private System.Windows.Forms.Panel ntwkBodyPanel;
        private System.Windows.Forms.Label s2pWarning;
        private System.Windows.Forms.ColumnHeader Networks;
    }
}
