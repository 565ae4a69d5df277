namespace SolriFen.TablesDialogsComponents.VectorStarDialogs
{
    partial class TwoPortWTwoPortCoaxialDlgVectorStar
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TwoPortWTwoPortCoaxialDlgVectorStar));
            this.cancelButton = new System.Windows.Forms.Button();
            this.refImpedancePE = new System.Windows.Forms.NumericUpDown();
            this.refImpedanceLabel = new System.Windows.Forms.Label();
            this.standardInfoButton = new System.Windows.Forms.Button();
            this.selectStandardLabel = new System.Windows.Forms.Label();
            this.standardSel = new System.Windows.Forms.ComboBox();
            this.applyButton = new System.Windows.Forms.Button();
            this.port1GroupBox = new System.Windows.Forms.GroupBox();
            this.LoadCalKitPort1 = new System.Windows.Forms.Button();
            this.p1SelectBBLoadPanel = new System.Windows.Forms.Panel();
            this.p1Load2 = new System.Windows.Forms.RadioButton();
            this.p1Load1 = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.loadtypeNote = new System.Windows.Forms.Label();
            this.slidingLoadSel = new System.Windows.Forms.RadioButton();
            this.bbLoadSelect = new System.Windows.Forms.RadioButton();
            this.port2GroupBox = new System.Windows.Forms.GroupBox();
            this.LoadCalKitPort2 = new System.Windows.Forms.Button();
            this.p2SelectBBLoadPanel = new System.Windows.Forms.Panel();
            this.p2Load2 = new System.Windows.Forms.RadioButton();
            this.p2Load1 = new System.Windows.Forms.RadioButton();
            this.p2SelectBBTypeLO = new System.Windows.Forms.Label();
            this.standardSel2 = new System.Windows.Forms.ComboBox();
            this.selectStandardLabel2 = new System.Windows.Forms.Label();
            this.standardInfoButton2 = new System.Windows.Forms.Button();
            this.throuOrReciprGroupBox = new System.Windows.Forms.GroupBox();
            this.psToMMPictureBox = new System.Windows.Forms.PictureBox();
            this.selectLine = new System.Windows.Forms.Label();
            this.lineSel = new System.Windows.Forms.ComboBox();
            this.thruLossFreqLabel = new System.Windows.Forms.Label();
            this.thruLossFreqPE = new System.Windows.Forms.NumericUpDown();
            this.thruLineLossLabel = new System.Windows.Forms.Label();
            this.thruLineLossPE = new System.Windows.Forms.NumericUpDown();
            this.thruImpedanceLabel = new System.Windows.Forms.Label();
            this.thruImpedancePE = new System.Windows.Forms.NumericUpDown();
            this.thruLengthLabel = new System.Windows.Forms.Label();
            this.thruLengthPE = new System.Windows.Forms.NumericUpDown();
            this.loadTypeGrpBox = new System.Windows.Forms.GroupBox();
            this.selectCalTypeGrpBox = new System.Windows.Forms.GroupBox();
            this.onePath2PRSel = new System.Windows.Forms.RadioButton();
            this.onePath2PFSel = new System.Windows.Forms.RadioButton();
            this.full2PortSel = new System.Windows.Forms.RadioButton();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            this.port1GroupBox.SuspendLayout();
            this.p1SelectBBLoadPanel.SuspendLayout();
            this.port2GroupBox.SuspendLayout();
            this.p2SelectBBLoadPanel.SuspendLayout();
            this.throuOrReciprGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLossFreqPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLineLossPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruImpedancePE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLengthPE)).BeginInit();
            this.loadTypeGrpBox.SuspendLayout();
            this.selectCalTypeGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.AutoScrollVPos = 2;
            this.scrollablePanel.Controls.Add(this.selectCalTypeGrpBox);
            this.scrollablePanel.Controls.Add(this.loadTypeGrpBox);
            this.scrollablePanel.Controls.Add(this.throuOrReciprGroupBox);
            this.scrollablePanel.Controls.Add(this.port2GroupBox);
            this.scrollablePanel.Controls.Add(this.port1GroupBox);
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.refImpedancePE);
            this.scrollablePanel.Controls.Add(this.applyButton);
            this.scrollablePanel.Controls.Add(this.refImpedanceLabel);
            this.scrollablePanel.Size = new System.Drawing.Size(605, 466);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(605, 466);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(605, 491);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(311, 439);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // refImpedancePE
            // 
            this.refImpedancePE.DecimalPlaces = 3;
            this.refImpedancePE.Location = new System.Drawing.Point(168, 22);
            this.refImpedancePE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.refImpedancePE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.refImpedancePE.Name = "refImpedancePE";
            this.refImpedancePE.Size = new System.Drawing.Size(110, 20);
            this.refImpedancePE.TabIndex = 1;
            this.refImpedancePE.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.refImpedancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // refImpedanceLabel
            // 
            this.refImpedanceLabel.AutoSize = true;
            this.refImpedanceLabel.Location = new System.Drawing.Point(31, 24);
            this.refImpedanceLabel.Name = "refImpedanceLabel";
            this.refImpedanceLabel.Size = new System.Drawing.Size(116, 13);
            this.refImpedanceLabel.TabIndex = 16;
            this.refImpedanceLabel.Text = "Ref Impedance (Ohms)";
            // 
            // standardInfoButton
            // 
            this.standardInfoButton.Location = new System.Drawing.Point(259, 19);
            this.standardInfoButton.Name = "standardInfoButton";
            this.standardInfoButton.Size = new System.Drawing.Size(91, 23);
            this.standardInfoButton.TabIndex = 3;
            this.standardInfoButton.Text = "Standard Info";
            this.standardInfoButton.UseVisualStyleBackColor = true;
            this.standardInfoButton.Click += new System.EventHandler(this.standardInfoButtonGeneric_Click);
            // 
            // selectStandardLabel
            // 
            this.selectStandardLabel.AutoSize = true;
            this.selectStandardLabel.Location = new System.Drawing.Point(10, 20);
            this.selectStandardLabel.Name = "selectStandardLabel";
            this.selectStandardLabel.Size = new System.Drawing.Size(82, 13);
            this.selectStandardLabel.TabIndex = 15;
            this.selectStandardLabel.Text = "Cal Kit";
            // 
            // standardSel
            // 
            this.standardSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.standardSel.FormattingEnabled = true;
            this.standardSel.Items.AddRange(new object[] {
            "SMA (M)"});
            this.standardSel.Location = new System.Drawing.Point(134, 20);
            this.standardSel.Name = "standardSel";
            this.standardSel.Size = new System.Drawing.Size(110, 21);
            this.standardSel.TabIndex = 2;
            this.standardSel.SelectedIndexChanged += new System.EventHandler(this.standardSel_SelectedIndexChanged);
            // 
            // applyButton
            // 
            this.applyButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.applyButton.Location = new System.Drawing.Point(206, 439);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(75, 23);
            this.applyButton.TabIndex = 4;
            this.applyButton.Text = "OK";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // port1GroupBox
            // 
            this.port1GroupBox.Controls.Add(this.LoadCalKitPort1);
            this.port1GroupBox.Controls.Add(this.p1SelectBBLoadPanel);
            this.port1GroupBox.Controls.Add(this.standardSel);
            this.port1GroupBox.Controls.Add(this.selectStandardLabel);
            this.port1GroupBox.Controls.Add(this.standardInfoButton);
            this.port1GroupBox.Location = new System.Drawing.Point(34, 197);
            this.port1GroupBox.Name = "port1GroupBox";
            this.port1GroupBox.Size = new System.Drawing.Size(373, 104);
            this.port1GroupBox.TabIndex = 2;
            this.port1GroupBox.TabStop = false;
            this.port1GroupBox.Text = "Test Port 1";
            // 
            // LoadCalKitPort1
            // 
            this.LoadCalKitPort1.Location = new System.Drawing.Point(259, 55);
            this.LoadCalKitPort1.Name = "LoadCalKitPort1";
            this.LoadCalKitPort1.Size = new System.Drawing.Size(91, 23);
            this.LoadCalKitPort1.TabIndex = 22;
            this.LoadCalKitPort1.Text = "Load Cal Kit";
            this.LoadCalKitPort1.UseVisualStyleBackColor = true;
            this.LoadCalKitPort1.Click += new System.EventHandler(this.LoadCalKitPort1_Click);
            // 
            // p1SelectBBLoadPanel
            // 
            this.p1SelectBBLoadPanel.Controls.Add(this.p1Load2);
            this.p1SelectBBLoadPanel.Controls.Add(this.p1Load1);
            this.p1SelectBBLoadPanel.Controls.Add(this.label1);
            this.p1SelectBBLoadPanel.Location = new System.Drawing.Point(7, 47);
            this.p1SelectBBLoadPanel.Name = "p1SelectBBLoadPanel";
            this.p1SelectBBLoadPanel.Size = new System.Drawing.Size(246, 40);
            this.p1SelectBBLoadPanel.TabIndex = 21;
            // 
            // p1Load2
            // 
            this.p1Load2.AutoSize = true;
            this.p1Load2.Location = new System.Drawing.Point(188, 9);
            this.p1Load2.Name = "p1Load2";
            this.p1Load2.Size = new System.Drawing.Size(58, 17);
            this.p1Load2.TabIndex = 2;
            this.p1Load2.Text = "Load 2";
            this.p1Load2.UseVisualStyleBackColor = true;
            // 
            // p1Load1
            // 
            this.p1Load1.AutoSize = true;
            this.p1Load1.Checked = true;
            this.p1Load1.Location = new System.Drawing.Point(124, 9);
            this.p1Load1.Name = "p1Load1";
            this.p1Load1.Size = new System.Drawing.Size(58, 17);
            this.p1Load1.TabIndex = 1;
            this.p1Load1.TabStop = true;
            this.p1Load1.Text = "Load 1";
            this.p1Load1.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Select BB Load:";
            // 
            // loadtypeNote
            // 
            this.loadtypeNote.AutoSize = true;
            this.loadtypeNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.loadtypeNote.Location = new System.Drawing.Point(12, 48);
            this.loadtypeNote.Name = "loadtypeNote";
            this.loadtypeNote.Size = new System.Drawing.Size(297, 12);
            this.loadtypeNote.TabIndex = 3;
            this.loadtypeNote.Text = "* Still requires broadband loads below sliding load breakpoint frequency. ";
            this.loadtypeNote.Visible = false;
            // 
            // slidingLoadSel
            // 
            this.slidingLoadSel.AutoSize = true;
            this.slidingLoadSel.Location = new System.Drawing.Point(141, 17);
            this.slidingLoadSel.Name = "slidingLoadSel";
            this.slidingLoadSel.Size = new System.Drawing.Size(83, 17);
            this.slidingLoadSel.TabIndex = 2;
            this.slidingLoadSel.TabStop = true;
            this.slidingLoadSel.Text = "Sliding Load";
            this.slidingLoadSel.UseVisualStyleBackColor = true;
            this.slidingLoadSel.CheckedChanged += new System.EventHandler(this.slidingLoadSel_CheckedChanged);
            // 
            // bbLoadSelect
            // 
            this.bbLoadSelect.AutoSize = true;
            this.bbLoadSelect.Checked = true;
            this.bbLoadSelect.Location = new System.Drawing.Point(10, 19);
            this.bbLoadSelect.Name = "bbLoadSelect";
            this.bbLoadSelect.Size = new System.Drawing.Size(104, 17);
            this.bbLoadSelect.TabIndex = 1;
            this.bbLoadSelect.TabStop = true;
            this.bbLoadSelect.Text = "Broadband Load";
            this.bbLoadSelect.UseVisualStyleBackColor = true;
            // 
            // port2GroupBox
            // 
            this.port2GroupBox.Controls.Add(this.LoadCalKitPort2);
            this.port2GroupBox.Controls.Add(this.p2SelectBBLoadPanel);
            this.port2GroupBox.Controls.Add(this.standardSel2);
            this.port2GroupBox.Controls.Add(this.selectStandardLabel2);
            this.port2GroupBox.Controls.Add(this.standardInfoButton2);
            this.port2GroupBox.Location = new System.Drawing.Point(35, 318);
            this.port2GroupBox.Name = "port2GroupBox";
            this.port2GroupBox.Size = new System.Drawing.Size(373, 98);
            this.port2GroupBox.TabIndex = 3;
            this.port2GroupBox.TabStop = false;
            this.port2GroupBox.Text = "Test Port 2";
            // 
            // LoadCalKitPort2
            // 
            this.LoadCalKitPort2.Location = new System.Drawing.Point(259, 53);
            this.LoadCalKitPort2.Name = "LoadCalKitPort2";
            this.LoadCalKitPort2.Size = new System.Drawing.Size(91, 23);
            this.LoadCalKitPort2.TabIndex = 20;
            this.LoadCalKitPort2.Text = "Load Cal Kit";
            this.LoadCalKitPort2.UseVisualStyleBackColor = true;
            this.LoadCalKitPort2.Click += new System.EventHandler(this.LoadCalKitPort2_Click);
            // 
            // p2SelectBBLoadPanel
            // 
            this.p2SelectBBLoadPanel.Controls.Add(this.p2Load2);
            this.p2SelectBBLoadPanel.Controls.Add(this.p2Load1);
            this.p2SelectBBLoadPanel.Controls.Add(this.p2SelectBBTypeLO);
            this.p2SelectBBLoadPanel.Location = new System.Drawing.Point(7, 46);
            this.p2SelectBBLoadPanel.Name = "p2SelectBBLoadPanel";
            this.p2SelectBBLoadPanel.Size = new System.Drawing.Size(246, 40);
            this.p2SelectBBLoadPanel.TabIndex = 19;
            // 
            // p2Load2
            // 
            this.p2Load2.AutoSize = true;
            this.p2Load2.Location = new System.Drawing.Point(188, 9);
            this.p2Load2.Name = "p2Load2";
            this.p2Load2.Size = new System.Drawing.Size(58, 17);
            this.p2Load2.TabIndex = 2;
            this.p2Load2.Text = "Load 2";
            this.p2Load2.UseVisualStyleBackColor = true;
            // 
            // p2Load1
            // 
            this.p2Load1.AutoSize = true;
            this.p2Load1.Checked = true;
            this.p2Load1.Location = new System.Drawing.Point(124, 9);
            this.p2Load1.Name = "p2Load1";
            this.p2Load1.Size = new System.Drawing.Size(58, 17);
            this.p2Load1.TabIndex = 1;
            this.p2Load1.TabStop = true;
            this.p2Load1.Text = "Load 1";
            this.p2Load1.UseVisualStyleBackColor = true;
            // 
            // p2SelectBBTypeLO
            // 
            this.p2SelectBBTypeLO.AutoSize = true;
            this.p2SelectBBTypeLO.Location = new System.Drawing.Point(3, 11);
            this.p2SelectBBTypeLO.Name = "p2SelectBBTypeLO";
            this.p2SelectBBTypeLO.Size = new System.Drawing.Size(84, 13);
            this.p2SelectBBTypeLO.TabIndex = 0;
            this.p2SelectBBTypeLO.Text = "Select BB Load:";
            // 
            // standardSel2
            // 
            this.standardSel2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.standardSel2.FormattingEnabled = true;
            this.standardSel2.Items.AddRange(new object[] {
            "SMA (M)"});
            this.standardSel2.Location = new System.Drawing.Point(133, 18);
            this.standardSel2.Name = "standardSel2";
            this.standardSel2.Size = new System.Drawing.Size(110, 21);
            this.standardSel2.TabIndex = 2;
            this.standardSel2.SelectedIndexChanged += new System.EventHandler(this.standardSel2_SelectedIndexChanged);
            // 
            // selectStandardLabel2
            // 
            this.selectStandardLabel2.AutoSize = true;
            this.selectStandardLabel2.Location = new System.Drawing.Point(10, 19);
            this.selectStandardLabel2.Name = "selectStandardLabel2";
            this.selectStandardLabel2.Size = new System.Drawing.Size(82, 13);
            this.selectStandardLabel2.TabIndex = 15;
            this.selectStandardLabel2.Text = "Cal Kit";
            // 
            // standardInfoButton2
            // 
            this.standardInfoButton2.Location = new System.Drawing.Point(258, 16);
            this.standardInfoButton2.Name = "standardInfoButton2";
            this.standardInfoButton2.Size = new System.Drawing.Size(91, 23);
            this.standardInfoButton2.TabIndex = 3;
            this.standardInfoButton2.Text = "Standard Info";
            this.standardInfoButton2.UseVisualStyleBackColor = true;
            this.standardInfoButton2.Click += new System.EventHandler(this.standardInfoButtonGeneric_Click);
            // 
            // throuOrReciprGroupBox
            // 
            this.throuOrReciprGroupBox.Controls.Add(this.psToMMPictureBox);
            this.throuOrReciprGroupBox.Controls.Add(this.selectLine);
            this.throuOrReciprGroupBox.Controls.Add(this.lineSel);
            this.throuOrReciprGroupBox.Controls.Add(this.thruLossFreqLabel);
            this.throuOrReciprGroupBox.Controls.Add(this.thruLossFreqPE);
            this.throuOrReciprGroupBox.Controls.Add(this.thruLineLossLabel);
            this.throuOrReciprGroupBox.Controls.Add(this.thruLineLossPE);
            this.throuOrReciprGroupBox.Controls.Add(this.thruImpedanceLabel);
            this.throuOrReciprGroupBox.Controls.Add(this.thruImpedancePE);
            this.throuOrReciprGroupBox.Controls.Add(this.thruLengthLabel);
            this.throuOrReciprGroupBox.Controls.Add(this.thruLengthPE);
            this.throuOrReciprGroupBox.Location = new System.Drawing.Point(436, 62);
            this.throuOrReciprGroupBox.Name = "throuOrReciprGroupBox";
            this.throuOrReciprGroupBox.Size = new System.Drawing.Size(132, 354);
            this.throuOrReciprGroupBox.TabIndex = 20;
            this.throuOrReciprGroupBox.TabStop = false;
            this.throuOrReciprGroupBox.Text = "Through/ Reciprocal";
            // 
            // psToMMPictureBox
            // 
            this.psToMMPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("psToMMPictureBox.Image")));
            this.psToMMPictureBox.Location = new System.Drawing.Point(77, 93);
            this.psToMMPictureBox.Name = "psToMMPictureBox";
            this.psToMMPictureBox.Size = new System.Drawing.Size(13, 17);
            this.psToMMPictureBox.TabIndex = 37;
            this.psToMMPictureBox.TabStop = false;
            this.psToMMPictureBox.Click += new System.EventHandler(this.psToMMPictureBox_Click);
            // 
            // selectLine
            // 
            this.selectLine.AutoSize = true;
            this.selectLine.Location = new System.Drawing.Point(6, 30);
            this.selectLine.Name = "selectLine";
            this.selectLine.Size = new System.Drawing.Size(60, 13);
            this.selectLine.TabIndex = 37;
            this.selectLine.Text = "Select Line";
            // 
            // lineSel
            // 
            this.lineSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lineSel.FormattingEnabled = true;
            this.lineSel.Items.AddRange(new object[] {
            "Through",
            "Reciprocal"});
            this.lineSel.Location = new System.Drawing.Point(9, 46);
            this.lineSel.Name = "lineSel";
            this.lineSel.Size = new System.Drawing.Size(102, 21);
            this.lineSel.TabIndex = 1;
            // 
            // thruLossFreqLabel
            // 
            this.thruLossFreqLabel.AutoSize = true;
            this.thruLossFreqLabel.Location = new System.Drawing.Point(6, 288);
            this.thruLossFreqLabel.Name = "thruLossFreqLabel";
            this.thruLossFreqLabel.Size = new System.Drawing.Size(101, 13);
            this.thruLossFreqLabel.TabIndex = 35;
            this.thruLossFreqLabel.Text = "@ Frequency (GHz)";
            // 
            // thruLossFreqPE
            // 
            this.thruLossFreqPE.DecimalPlaces = 4;
            this.thruLossFreqPE.Location = new System.Drawing.Point(9, 304);
            this.thruLossFreqPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.thruLossFreqPE.Name = "thruLossFreqPE";
            this.thruLossFreqPE.Size = new System.Drawing.Size(102, 20);
            this.thruLossFreqPE.TabIndex = 5;
            // 
            // thruLineLossLabel
            // 
            this.thruLineLossLabel.AutoSize = true;
            this.thruLineLossLabel.Location = new System.Drawing.Point(6, 242);
            this.thruLineLossLabel.Name = "thruLineLossLabel";
            this.thruLineLossLabel.Size = new System.Drawing.Size(95, 13);
            this.thruLineLossLabel.TabIndex = 33;
            this.thruLineLossLabel.Text = "Line Loss (dB/mm)";
            // 
            // thruLineLossPE
            // 
            this.thruLineLossPE.DecimalPlaces = 4;
            this.thruLineLossPE.Location = new System.Drawing.Point(9, 258);
            this.thruLineLossPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.thruLineLossPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.thruLineLossPE.Name = "thruLineLossPE";
            this.thruLineLossPE.Size = new System.Drawing.Size(102, 20);
            this.thruLineLossPE.TabIndex = 4;
            // 
            // thruImpedanceLabel
            // 
            this.thruImpedanceLabel.AutoSize = true;
            this.thruImpedanceLabel.Location = new System.Drawing.Point(6, 163);
            this.thruImpedanceLabel.Name = "thruImpedanceLabel";
            this.thruImpedanceLabel.Size = new System.Drawing.Size(117, 13);
            this.thruImpedanceLabel.TabIndex = 31;
            this.thruImpedanceLabel.Text = "Line Impedance (ohms)";
            // 
            // thruImpedancePE
            // 
            this.thruImpedancePE.DecimalPlaces = 3;
            this.thruImpedancePE.Location = new System.Drawing.Point(9, 179);
            this.thruImpedancePE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.thruImpedancePE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.thruImpedancePE.Name = "thruImpedancePE";
            this.thruImpedancePE.Size = new System.Drawing.Size(102, 20);
            this.thruImpedancePE.TabIndex = 3;
            this.thruImpedancePE.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // thruLengthLabel
            // 
            this.thruLengthLabel.AutoSize = true;
            this.thruLengthLabel.Location = new System.Drawing.Point(6, 97);
            this.thruLengthLabel.Name = "thruLengthLabel";
            this.thruLengthLabel.Size = new System.Drawing.Size(65, 13);
            this.thruLengthLabel.TabIndex = 29;
            this.thruLengthLabel.Text = "Length (mm)";
            // 
            // thruLengthPE
            // 
            this.thruLengthPE.DecimalPlaces = 4;
            this.thruLengthPE.Location = new System.Drawing.Point(9, 115);
            this.thruLengthPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.thruLengthPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.thruLengthPE.Name = "thruLengthPE";
            this.thruLengthPE.Size = new System.Drawing.Size(102, 20);
            this.thruLengthPE.TabIndex = 2;
            // 
            // loadTypeGrpBox
            // 
            this.loadTypeGrpBox.Controls.Add(this.loadtypeNote);
            this.loadTypeGrpBox.Controls.Add(this.bbLoadSelect);
            this.loadTypeGrpBox.Controls.Add(this.slidingLoadSel);
            this.loadTypeGrpBox.Location = new System.Drawing.Point(33, 115);
            this.loadTypeGrpBox.Name = "loadTypeGrpBox";
            this.loadTypeGrpBox.Size = new System.Drawing.Size(374, 63);
            this.loadTypeGrpBox.TabIndex = 21;
            this.loadTypeGrpBox.TabStop = false;
            this.loadTypeGrpBox.Text = "Load Type";
            // 
            // selectCalTypeGrpBox
            // 
            this.selectCalTypeGrpBox.Controls.Add(this.onePath2PRSel);
            this.selectCalTypeGrpBox.Controls.Add(this.onePath2PFSel);
            this.selectCalTypeGrpBox.Controls.Add(this.full2PortSel);
            this.selectCalTypeGrpBox.Location = new System.Drawing.Point(33, 62);
            this.selectCalTypeGrpBox.Name = "selectCalTypeGrpBox";
            this.selectCalTypeGrpBox.Size = new System.Drawing.Size(374, 47);
            this.selectCalTypeGrpBox.TabIndex = 22;
            this.selectCalTypeGrpBox.TabStop = false;
            this.selectCalTypeGrpBox.Text = "Select Cal Type";
            // 
            // onePath2PRSel
            // 
            this.onePath2PRSel.AutoSize = true;
            this.onePath2PRSel.Location = new System.Drawing.Point(242, 19);
            this.onePath2PRSel.Name = "onePath2PRSel";
            this.onePath2PRSel.Size = new System.Drawing.Size(120, 17);
            this.onePath2PRSel.TabIndex = 2;
            this.onePath2PRSel.Text = "1 Path 2 Port (2-->1)";
            this.onePath2PRSel.UseVisualStyleBackColor = true;
            this.onePath2PRSel.CheckedChanged += new System.EventHandler(this.onePath2PRSel_CheckedChanged);
            // 
            // onePath2PFSel
            // 
            this.onePath2PFSel.AutoSize = true;
            this.onePath2PFSel.Location = new System.Drawing.Point(102, 19);
            this.onePath2PFSel.Name = "onePath2PFSel";
            this.onePath2PFSel.Size = new System.Drawing.Size(120, 17);
            this.onePath2PFSel.TabIndex = 1;
            this.onePath2PFSel.Text = "1 Path 2 Port (1-->2)";
            this.onePath2PFSel.UseVisualStyleBackColor = true;
            this.onePath2PFSel.CheckedChanged += new System.EventHandler(this.onePath2PFSel_CheckedChanged);
            // 
            // full2PortSel
            // 
            this.full2PortSel.AutoSize = true;
            this.full2PortSel.Checked = true;
            this.full2PortSel.Location = new System.Drawing.Point(10, 19);
            this.full2PortSel.Name = "full2PortSel";
            this.full2PortSel.Size = new System.Drawing.Size(72, 17);
            this.full2PortSel.TabIndex = 0;
            this.full2PortSel.TabStop = true;
            this.full2PortSel.Text = "Full 2 Port";
            this.full2PortSel.UseVisualStyleBackColor = true;
            this.full2PortSel.CheckedChanged += new System.EventHandler(this.full2PortSel_CheckedChanged);
            // 
            // TwoPortWTwoPortCoaxialDlgVectorStar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(605, 491);
            this.Name = "TwoPortWTwoPortCoaxialDlgVectorStar";
            this.Text = "Two Port Cal Setup";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
            this.port1GroupBox.ResumeLayout(false);
            this.port1GroupBox.PerformLayout();
            this.p1SelectBBLoadPanel.ResumeLayout(false);
            this.p1SelectBBLoadPanel.PerformLayout();
            this.port2GroupBox.ResumeLayout(false);
            this.port2GroupBox.PerformLayout();
            this.p2SelectBBLoadPanel.ResumeLayout(false);
            this.p2SelectBBLoadPanel.PerformLayout();
            this.throuOrReciprGroupBox.ResumeLayout(false);
            this.throuOrReciprGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLossFreqPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLineLossPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruImpedancePE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLengthPE)).EndInit();
            this.loadTypeGrpBox.ResumeLayout(false);
            this.loadTypeGrpBox.PerformLayout();
            this.selectCalTypeGrpBox.ResumeLayout(false);
            this.selectCalTypeGrpBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
