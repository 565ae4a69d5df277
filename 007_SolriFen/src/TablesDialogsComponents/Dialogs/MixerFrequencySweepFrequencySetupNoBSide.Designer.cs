namespace SolriFen.TablesDialogsComponents.Dialogs
{
    partial class MixerFrequencySweepFrequencySetupNoBSide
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
            this.mixerDiagramPanel = new System.Windows.Forms.Panel();
            this.MByNLbl = new System.Windows.Forms.Label();
            this.RPowerLabel = new SolriFen.TablesDialogsComponents.DialogItems.MixerPowerLabelWithoutEffectivePwr();
            this.lFrequencyLabel = new System.Windows.Forms.Label();
            this.portL = new System.Windows.Forms.Label();
            this.portR = new System.Windows.Forms.Label();
            this.rFrequencyLabel = new System.Windows.Forms.Label();
            this.mixerPictureBox = new System.Windows.Forms.PictureBox();
            this.configurePortGrpBox = new System.Windows.Forms.GroupBox();
            this.rFrequencySetup = new System.Windows.Forms.GroupBox();
            this.rFrequencyPanel = new System.Windows.Forms.Panel();
            this.rSweptFrequencyGrpBox = new System.Windows.Forms.GroupBox();
            this.rStartFrequencyGrpBox = new System.Windows.Forms.GroupBox();
            this.rStartFreqPE = new SolriFen.TablesDialogsComponents.DialogItems.ButtonNumeric();
            this.rStopFrequencyGrpBox = new System.Windows.Forms.GroupBox();
            this.rStopFreqPE = new SolriFen.TablesDialogsComponents.DialogItems.ButtonNumeric();
            this.rFixedFrequencyGrpBox = new System.Windows.Forms.GroupBox();
            this.rCwFrequencyGrpBox = new System.Windows.Forms.GroupBox();
            this.rCwFreqPE = new SolriFen.TablesDialogsComponents.DialogItems.ButtonNumeric();
            this.rModeGrpBox = new System.Windows.Forms.GroupBox();
            this.rAutoSel = new System.Windows.Forms.RadioButton();
            this.rSweptSel = new System.Windows.Forms.RadioButton();
            this.rFixedSel = new System.Windows.Forms.RadioButton();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.textBoxPanel = new System.Windows.Forms.Panel();
            this.textBoxToolStrip1 = new SolriFen.TextBoxComponents.TextBoxToolStrip();
            this.note = new System.Windows.Forms.Label();
            this.lFrequencySetup = new System.Windows.Forms.GroupBox();
            this.lFrequencyPanel = new System.Windows.Forms.Panel();
            this.lSweptFrequencyGrpBox = new System.Windows.Forms.GroupBox();
            this.lStartFrequencyGrpBox = new System.Windows.Forms.GroupBox();
            this.lStartFreqPE = new SolriFen.TablesDialogsComponents.DialogItems.ButtonNumeric();
            this.lStopFrequencyGrpBox = new System.Windows.Forms.GroupBox();
            this.lStopFreqPE = new SolriFen.TablesDialogsComponents.DialogItems.ButtonNumeric();
            this.lFixedFrequencyGrpBox = new System.Windows.Forms.GroupBox();
            this.lCwFrequencyGrpBox = new System.Windows.Forms.GroupBox();
            this.lCwFreqPE = new SolriFen.TablesDialogsComponents.DialogItems.ButtonNumeric();
            this.lModeGrpBox = new System.Windows.Forms.GroupBox();
            this.lAutoSel = new System.Windows.Forms.RadioButton();
            this.lSweptSel = new System.Windows.Forms.RadioButton();
            this.lFixedSel = new System.Windows.Forms.RadioButton();
            this.conversionGrpBox = new System.Windows.Forms.GroupBox();
            this.conversion3Sel = new System.Windows.Forms.RadioButton();
            this.conversion2Sel = new System.Windows.Forms.RadioButton();
            this.conversion1Sel = new System.Windows.Forms.RadioButton();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.mixerDiagramPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mixerPictureBox)).BeginInit();
            this.configurePortGrpBox.SuspendLayout();
            this.rFrequencySetup.SuspendLayout();
            this.rFrequencyPanel.SuspendLayout();
            this.rSweptFrequencyGrpBox.SuspendLayout();
            this.rStartFrequencyGrpBox.SuspendLayout();
            this.rStopFrequencyGrpBox.SuspendLayout();
            this.rFixedFrequencyGrpBox.SuspendLayout();
            this.rCwFrequencyGrpBox.SuspendLayout();
            this.rModeGrpBox.SuspendLayout();
            this.textBoxPanel.SuspendLayout();
            this.lFrequencySetup.SuspendLayout();
            this.lFrequencyPanel.SuspendLayout();
            this.lSweptFrequencyGrpBox.SuspendLayout();
            this.lStartFrequencyGrpBox.SuspendLayout();
            this.lStopFrequencyGrpBox.SuspendLayout();
            this.lFixedFrequencyGrpBox.SuspendLayout();
            this.lCwFrequencyGrpBox.SuspendLayout();
            this.lModeGrpBox.SuspendLayout();
            this.conversionGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.conversionGrpBox);
            this.scrollablePanel.Controls.Add(this.lFrequencySetup);
            this.scrollablePanel.Controls.Add(this.note);
            this.scrollablePanel.Controls.Add(this.textBoxPanel);
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.okButton);
            this.scrollablePanel.Controls.Add(this.rFrequencySetup);
            this.scrollablePanel.Controls.Add(this.configurePortGrpBox);
            this.scrollablePanel.Size = new System.Drawing.Size(698, 699);
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.BottomToolStripPanel
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(698, 699);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(698, 724);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // mixerDiagramPanel
            // 
            this.mixerDiagramPanel.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.mixerDiagramPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mixerDiagramPanel.Controls.Add(this.MByNLbl);
            this.mixerDiagramPanel.Controls.Add(this.RPowerLabel);
            this.mixerDiagramPanel.Controls.Add(this.lFrequencyLabel);
            this.mixerDiagramPanel.Controls.Add(this.portL);
            this.mixerDiagramPanel.Controls.Add(this.portR);
            this.mixerDiagramPanel.Controls.Add(this.rFrequencyLabel);
            this.mixerDiagramPanel.Controls.Add(this.mixerPictureBox);
            this.mixerDiagramPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mixerDiagramPanel.Location = new System.Drawing.Point(3, 16);
            this.mixerDiagramPanel.Name = "mixerDiagramPanel";
            this.mixerDiagramPanel.Size = new System.Drawing.Size(534, 296);
            this.mixerDiagramPanel.TabIndex = 0;
            this.mixerDiagramPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.mixerDiagramPanel_Paint);
            // 
            // MByNLbl
            // 
            this.MByNLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MByNLbl.AutoSize = true;
            this.MByNLbl.BackColor = System.Drawing.Color.Transparent;
            this.MByNLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MByNLbl.ForeColor = System.Drawing.Color.Black;
            this.MByNLbl.Location = new System.Drawing.Point(280, 123);
            this.MByNLbl.MaximumSize = new System.Drawing.Size(9000, 13);
            this.MByNLbl.Name = "MByNLbl";
            this.MByNLbl.Size = new System.Drawing.Size(116, 13);
            this.MByNLbl.TabIndex = 36;
            this.MByNLbl.Text = "X M/N                  ";
            this.MByNLbl.Visible = false;
            // 
            // RPowerLabel
            // 
            this.RPowerLabel.BackColor = System.Drawing.Color.Transparent;
            this.RPowerLabel.Location = new System.Drawing.Point(13, 133);
            this.RPowerLabel.Name = "RPowerLabel";
            this.RPowerLabel.PowerPanelVisible = true;
            this.RPowerLabel.PowerValue = "-10 dBm  to 10 dBm                 ";
            this.RPowerLabel.PowerValueVisible = true;
            this.RPowerLabel.PowerValueWithoutAtten = "-10 dBm  to 10 dBm                 ";
            this.RPowerLabel.PowerValueWithoutAttenVisible = true;
            this.RPowerLabel.PowerWithoutAttenPanelVisible = true;
            this.RPowerLabel.Size = new System.Drawing.Size(201, 84);
            this.RPowerLabel.TabIndex = 30;
            // 
            // lFrequencyLabel
            // 
            this.lFrequencyLabel.AutoSize = true;
            this.lFrequencyLabel.BackColor = System.Drawing.Color.White;
            this.lFrequencyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lFrequencyLabel.ForeColor = System.Drawing.Color.Black;
            this.lFrequencyLabel.Location = new System.Drawing.Point(380, 100);
            this.lFrequencyLabel.MaximumSize = new System.Drawing.Size(130, 0);
            this.lFrequencyLabel.Name = "lFrequencyLabel";
            this.lFrequencyLabel.Size = new System.Drawing.Size(130, 30);
            this.lFrequencyLabel.TabIndex = 29;
            this.lFrequencyLabel.Text = "5 GHz                       ";
            // 
            // portL
            // 
            this.portL.AutoSize = true;
            this.portL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.portL.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.portL.Location = new System.Drawing.Point(410, 64);
            this.portL.Name = "portL";
            this.portL.Size = new System.Drawing.Size(48, 16);
            this.portL.TabIndex = 26;
            this.portL.Text = PortString_Port2;
            // 
            // portR
            // 
            this.portR.AutoSize = true;
            this.portR.BackColor = System.Drawing.Color.Yellow;
            this.portR.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.portR.Location = new System.Drawing.Point(48, 64);
            this.portR.Name = "portR";
            this.portR.Size = new System.Drawing.Size(64, 16);
            this.portR.TabIndex = 25;
            this.portR.Text = "Ext Src1";
            // 
            // rFrequencyLabel
            // 
            this.rFrequencyLabel.AutoSize = true;
            this.rFrequencyLabel.BackColor = System.Drawing.Color.White;
            this.rFrequencyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rFrequencyLabel.Location = new System.Drawing.Point(15, 100);
            this.rFrequencyLabel.MaximumSize = new System.Drawing.Size(150, 0);
            this.rFrequencyLabel.Name = "rFrequencyLabel";
            this.rFrequencyLabel.Size = new System.Drawing.Size(150, 45);
            this.rFrequencyLabel.TabIndex = 20;
            this.rFrequencyLabel.Text = "1 GHz to 8.9999999GHz                ";
            // 
            // mixerPictureBox
            // 
            this.mixerPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mixerPictureBox.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.mixerPictureBox.Image = global::SolriFen.Properties.Resources.MixerA;
            this.mixerPictureBox.InitialImage = null;
            this.mixerPictureBox.Location = new System.Drawing.Point(123, 20);
            this.mixerPictureBox.Name = "mixerPictureBox";
            this.mixerPictureBox.Size = new System.Drawing.Size(294, 230);
            this.mixerPictureBox.TabIndex = 0;
            this.mixerPictureBox.TabStop = false;
            // 
            // configurePortGrpBox
            // 
            this.configurePortGrpBox.Controls.Add(this.mixerDiagramPanel);
            this.configurePortGrpBox.Location = new System.Drawing.Point(78, 46);
            this.configurePortGrpBox.Name = "configurePortGrpBox";
            this.configurePortGrpBox.Size = new System.Drawing.Size(540, 315);
            this.configurePortGrpBox.TabIndex = 1;
            this.configurePortGrpBox.TabStop = false;
            // 
            // rFrequencySetup
            // 
            this.rFrequencySetup.Controls.Add(this.rFrequencyPanel);
            this.rFrequencySetup.Controls.Add(this.rModeGrpBox);
            this.rFrequencySetup.Location = new System.Drawing.Point(119, 383);
            this.rFrequencySetup.Name = "rFrequencySetup";
            this.rFrequencySetup.Size = new System.Drawing.Size(215, 219);
            this.rFrequencySetup.TabIndex = 3;
            this.rFrequencySetup.TabStop = false;
            this.rFrequencySetup.Text = "RF Frequency";
            // 
            // rFrequencyPanel
            // 
            this.rFrequencyPanel.Controls.Add(this.rSweptFrequencyGrpBox);
            this.rFrequencyPanel.Controls.Add(this.rFixedFrequencyGrpBox);
            this.rFrequencyPanel.Location = new System.Drawing.Point(8, 73);
            this.rFrequencyPanel.Name = "rFrequencyPanel";
            this.rFrequencyPanel.Size = new System.Drawing.Size(200, 136);
            this.rFrequencyPanel.TabIndex = 8;
            // 
            // rSweptFrequencyGrpBox
            // 
            this.rSweptFrequencyGrpBox.Controls.Add(this.rStartFrequencyGrpBox);
            this.rSweptFrequencyGrpBox.Controls.Add(this.rStopFrequencyGrpBox);
            this.rSweptFrequencyGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rSweptFrequencyGrpBox.Location = new System.Drawing.Point(0, 0);
            this.rSweptFrequencyGrpBox.Name = "rSweptFrequencyGrpBox";
            this.rSweptFrequencyGrpBox.Size = new System.Drawing.Size(200, 136);
            this.rSweptFrequencyGrpBox.TabIndex = 7;
            this.rSweptFrequencyGrpBox.TabStop = false;
            this.rSweptFrequencyGrpBox.Text = "Swept Frequency";
            // 
            // rStartFrequencyGrpBox
            // 
            this.rStartFrequencyGrpBox.Controls.Add(this.rStartFreqPE);
            this.rStartFrequencyGrpBox.Location = new System.Drawing.Point(6, 15);
            this.rStartFrequencyGrpBox.Name = "rStartFrequencyGrpBox";
            this.rStartFrequencyGrpBox.Size = new System.Drawing.Size(188, 52);
            this.rStartFrequencyGrpBox.TabIndex = 5;
            this.rStartFrequencyGrpBox.TabStop = false;
            this.rStartFrequencyGrpBox.Text = "Start Frequency";
            // 
            // rStartFreqPE
            // 
            this.rStartFreqPE.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.rStartFreqPE.BorderColor = System.Drawing.Color.Blue;
            this.rStartFreqPE.DecimalPlaces = 0;
            this.rStartFreqPE.DecimalVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.rStartFreqPE.FillRect = false;
            this.rStartFreqPE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rStartFreqPE.IsSelected = false;
            this.rStartFreqPE.LargeIncrment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.rStartFreqPE.Location = new System.Drawing.Point(23, 13);
            this.rStartFreqPE.MaximumVal = new decimal(new int[] {
            80000000,
            0,
            0,
            0});
            this.rStartFreqPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.rStartFreqPE.Name = "rStartFreqPE";
            this.rStartFreqPE.Size = new System.Drawing.Size(140, 32);
            this.rStartFreqPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.rStartFreqPE.TabIndex = 6;
            this.rStartFreqPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.GIGA;
            this.rStartFreqPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.HERTZ;
            this.rStartFreqPE.Text = "1 GHz";
            this.rStartFreqPE.TextBoxLabel = "Start Freq";
            this.rStartFreqPE.ToolTipText = "";
            this.rStartFreqPE.UseVisualStyleBackColor = true;
            this.rStartFreqPE.Click += new System.EventHandler(this.ButtonNumeric_Click);
            // 
            // rStopFrequencyGrpBox
            // 
            this.rStopFrequencyGrpBox.Controls.Add(this.rStopFreqPE);
            this.rStopFrequencyGrpBox.Location = new System.Drawing.Point(6, 75);
            this.rStopFrequencyGrpBox.Name = "rStopFrequencyGrpBox";
            this.rStopFrequencyGrpBox.Size = new System.Drawing.Size(188, 52);
            this.rStopFrequencyGrpBox.TabIndex = 6;
            this.rStopFrequencyGrpBox.TabStop = false;
            this.rStopFrequencyGrpBox.Text = "Stop Frequency";
            // 
            // rStopFreqPE
            // 
            this.rStopFreqPE.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.rStopFreqPE.BorderColor = System.Drawing.Color.Blue;
            this.rStopFreqPE.DecimalPlaces = 0;
            this.rStopFreqPE.DecimalVal = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.rStopFreqPE.FillRect = false;
            this.rStopFreqPE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rStopFreqPE.IsSelected = false;
            this.rStopFreqPE.LargeIncrment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.rStopFreqPE.Location = new System.Drawing.Point(23, 14);
            this.rStopFreqPE.MaximumVal = new decimal(new int[] {
            80000000,
            0,
            0,
            0});
            this.rStopFreqPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.rStopFreqPE.Name = "rStopFreqPE";
            this.rStopFreqPE.Size = new System.Drawing.Size(140, 32);
            this.rStopFreqPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.rStopFreqPE.TabIndex = 7;
            this.rStopFreqPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.GIGA;
            this.rStopFreqPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.HERTZ;
            this.rStopFreqPE.Text = "8 GHz";
            this.rStopFreqPE.TextBoxLabel = "Stop Freq";
            this.rStopFreqPE.ToolTipText = "";
            this.rStopFreqPE.UseVisualStyleBackColor = true;
            this.rStopFreqPE.Click += new System.EventHandler(this.ButtonNumeric_Click);
            // 
            // rFixedFrequencyGrpBox
            // 
            this.rFixedFrequencyGrpBox.Controls.Add(this.rCwFrequencyGrpBox);
            this.rFixedFrequencyGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rFixedFrequencyGrpBox.Location = new System.Drawing.Point(0, 0);
            this.rFixedFrequencyGrpBox.Name = "rFixedFrequencyGrpBox";
            this.rFixedFrequencyGrpBox.Size = new System.Drawing.Size(200, 136);
            this.rFixedFrequencyGrpBox.TabIndex = 9;
            this.rFixedFrequencyGrpBox.TabStop = false;
            this.rFixedFrequencyGrpBox.Text = "Fixed Frequency";
            // 
            // rCwFrequencyGrpBox
            // 
            this.rCwFrequencyGrpBox.Controls.Add(this.rCwFreqPE);
            this.rCwFrequencyGrpBox.Location = new System.Drawing.Point(6, 15);
            this.rCwFrequencyGrpBox.Name = "rCwFrequencyGrpBox";
            this.rCwFrequencyGrpBox.Size = new System.Drawing.Size(188, 52);
            this.rCwFrequencyGrpBox.TabIndex = 5;
            this.rCwFrequencyGrpBox.TabStop = false;
            this.rCwFrequencyGrpBox.Text = "CW Frequency";
            // 
            // rCwFreqPE
            // 
            this.rCwFreqPE.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.rCwFreqPE.BorderColor = System.Drawing.Color.Blue;
            this.rCwFreqPE.DecimalPlaces = 0;
            this.rCwFreqPE.DecimalVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.rCwFreqPE.FillRect = false;
            this.rCwFreqPE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rCwFreqPE.IsSelected = false;
            this.rCwFreqPE.LargeIncrment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.rCwFreqPE.Location = new System.Drawing.Point(23, 13);
            this.rCwFreqPE.MaximumVal = new decimal(new int[] {
            80000000,
            0,
            0,
            0});
            this.rCwFreqPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.rCwFreqPE.Name = "rCwFreqPE";
            this.rCwFreqPE.Size = new System.Drawing.Size(140, 32);
            this.rCwFreqPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.rCwFreqPE.TabIndex = 7;
            this.rCwFreqPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.GIGA;
            this.rCwFreqPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.HERTZ;
            this.rCwFreqPE.Text = "1 GHz";
            this.rCwFreqPE.TextBoxLabel = "CW Freq";
            this.rCwFreqPE.ToolTipText = "";
            this.rCwFreqPE.UseVisualStyleBackColor = true;
            this.rCwFreqPE.Click += new System.EventHandler(this.ButtonNumeric_Click);
            // 
            // rModeGrpBox
            // 
            this.rModeGrpBox.Controls.Add(this.rAutoSel);
            this.rModeGrpBox.Controls.Add(this.rSweptSel);
            this.rModeGrpBox.Controls.Add(this.rFixedSel);
            this.rModeGrpBox.Location = new System.Drawing.Point(8, 15);
            this.rModeGrpBox.Name = "rModeGrpBox";
            this.rModeGrpBox.Size = new System.Drawing.Size(200, 52);
            this.rModeGrpBox.TabIndex = 3;
            this.rModeGrpBox.TabStop = false;
            this.rModeGrpBox.Text = "Mode";
            // 
            // rAutoSel
            // 
            this.rAutoSel.AutoSize = true;
            this.rAutoSel.Enabled = false;
            this.rAutoSel.Location = new System.Drawing.Point(136, 19);
            this.rAutoSel.Name = "rAutoSel";
            this.rAutoSel.Size = new System.Drawing.Size(47, 17);
            this.rAutoSel.TabIndex = 3;
            this.rAutoSel.TabStop = true;
            this.rAutoSel.Text = "Auto";
            this.rAutoSel.UseVisualStyleBackColor = true;
            this.rAutoSel.CheckedChanged += new System.EventHandler(this.rModeSelect_CheckedChanged);
            // 
            // rSweptSel
            // 
            this.rSweptSel.AutoSize = true;
            this.rSweptSel.Checked = true;
            this.rSweptSel.Location = new System.Drawing.Point(19, 19);
            this.rSweptSel.Name = "rSweptSel";
            this.rSweptSel.Size = new System.Drawing.Size(55, 17);
            this.rSweptSel.TabIndex = 1;
            this.rSweptSel.TabStop = true;
            this.rSweptSel.Text = "Swept";
            this.rSweptSel.UseVisualStyleBackColor = true;
            this.rSweptSel.CheckedChanged += new System.EventHandler(this.rModeSelect_CheckedChanged);
            // 
            // rFixedSel
            // 
            this.rFixedSel.AutoSize = true;
            this.rFixedSel.Location = new System.Drawing.Point(80, 19);
            this.rFixedSel.Name = "rFixedSel";
            this.rFixedSel.Size = new System.Drawing.Size(50, 17);
            this.rFixedSel.TabIndex = 2;
            this.rFixedSel.TabStop = true;
            this.rFixedSel.Text = "Fixed";
            this.rFixedSel.UseVisualStyleBackColor = true;
            this.rFixedSel.CheckedChanged += new System.EventHandler(this.rModeSelect_CheckedChanged);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(358, 659);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 40);
            this.cancelButton.TabIndex = 11;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(234, 659);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(100, 40);
            this.okButton.TabIndex = 10;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // textBoxPanel
            // 
            this.textBoxPanel.Controls.Add(this.textBoxToolStrip1);
            this.textBoxPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxPanel.Location = new System.Drawing.Point(0, 0);
            this.textBoxPanel.Name = "textBoxPanel";
            this.textBoxPanel.Size = new System.Drawing.Size(677, 40);
            this.textBoxPanel.TabIndex = 13;
            // 
            // textBoxToolStrip1
            // 
            this.textBoxToolStrip1.Controller = null;
            this.textBoxToolStrip1.DecimalPlaces = 2;
            this.textBoxToolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxToolStrip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxToolStrip1.KeyBoardFilter = null;
            this.textBoxToolStrip1.Label = "";
            this.textBoxToolStrip1.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.textBoxToolStrip1.Location = new System.Drawing.Point(0, 0);
            this.textBoxToolStrip1.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            65536});
            this.textBoxToolStrip1.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            65536});
            this.textBoxToolStrip1.MinimumSize = new System.Drawing.Size(0, 35);
            this.textBoxToolStrip1.Name = "textBoxToolStrip1";
            this.textBoxToolStrip1.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBoxToolStrip1.ParamLabel = null;
            this.textBoxToolStrip1.ShowCloseButton = false;
            this.textBoxToolStrip1.Size = new System.Drawing.Size(677, 40);
            this.textBoxToolStrip1.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.textBoxToolStrip1.Stretch = true;
            this.textBoxToolStrip1.TabIndex = 0;
            this.textBoxToolStrip1.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.DECADE;
            this.textBoxToolStrip1.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.POWER;
            this.textBoxToolStrip1.Text = "textBoxToolStrip1";
            // 
            // note
            // 
            this.note.AutoSize = true;
            this.note.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.note.ForeColor = System.Drawing.Color.Blue;
            this.note.Location = new System.Drawing.Point(78, 362);
            this.note.Name = "note";
            this.note.Size = new System.Drawing.Size(271, 16);
            this.note.TabIndex = 34;
            this.note.Text = "Note:  A maximum of 1 Auto can be selected.";
            this.note.Visible = false;
            // 
            // lFrequencySetup
            // 
            this.lFrequencySetup.Controls.Add(this.lFrequencyPanel);
            this.lFrequencySetup.Controls.Add(this.lModeGrpBox);
            this.lFrequencySetup.Location = new System.Drawing.Point(356, 383);
            this.lFrequencySetup.Name = "lFrequencySetup";
            this.lFrequencySetup.Size = new System.Drawing.Size(215, 219);
            this.lFrequencySetup.TabIndex = 35;
            this.lFrequencySetup.TabStop = false;
            this.lFrequencySetup.Text = "IF Frequency";
            // 
            // lFrequencyPanel
            // 
            this.lFrequencyPanel.Controls.Add(this.lSweptFrequencyGrpBox);
            this.lFrequencyPanel.Controls.Add(this.lFixedFrequencyGrpBox);
            this.lFrequencyPanel.Location = new System.Drawing.Point(8, 73);
            this.lFrequencyPanel.Name = "lFrequencyPanel";
            this.lFrequencyPanel.Size = new System.Drawing.Size(200, 136);
            this.lFrequencyPanel.TabIndex = 8;
            // 
            // lSweptFrequencyGrpBox
            // 
            this.lSweptFrequencyGrpBox.Controls.Add(this.lStartFrequencyGrpBox);
            this.lSweptFrequencyGrpBox.Controls.Add(this.lStopFrequencyGrpBox);
            this.lSweptFrequencyGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lSweptFrequencyGrpBox.Location = new System.Drawing.Point(0, 0);
            this.lSweptFrequencyGrpBox.Name = "lSweptFrequencyGrpBox";
            this.lSweptFrequencyGrpBox.Size = new System.Drawing.Size(200, 136);
            this.lSweptFrequencyGrpBox.TabIndex = 7;
            this.lSweptFrequencyGrpBox.TabStop = false;
            this.lSweptFrequencyGrpBox.Text = "Swept Frequency";
            // 
            // lStartFrequencyGrpBox
            // 
            this.lStartFrequencyGrpBox.Controls.Add(this.lStartFreqPE);
            this.lStartFrequencyGrpBox.Location = new System.Drawing.Point(6, 15);
            this.lStartFrequencyGrpBox.Name = "lStartFrequencyGrpBox";
            this.lStartFrequencyGrpBox.Size = new System.Drawing.Size(188, 52);
            this.lStartFrequencyGrpBox.TabIndex = 5;
            this.lStartFrequencyGrpBox.TabStop = false;
            this.lStartFrequencyGrpBox.Text = "Start Frequency";
            // 
            // lStartFreqPE
            // 
            this.lStartFreqPE.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.lStartFreqPE.BorderColor = System.Drawing.Color.Blue;
            this.lStartFreqPE.DecimalPlaces = 0;
            this.lStartFreqPE.DecimalVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.lStartFreqPE.FillRect = false;
            this.lStartFreqPE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lStartFreqPE.IsSelected = false;
            this.lStartFreqPE.LargeIncrment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.lStartFreqPE.Location = new System.Drawing.Point(23, 13);
            this.lStartFreqPE.MaximumVal = new decimal(new int[] {
            80000000,
            0,
            0,
            0});
            this.lStartFreqPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.lStartFreqPE.Name = "lStartFreqPE";
            this.lStartFreqPE.Size = new System.Drawing.Size(140, 32);
            this.lStartFreqPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.lStartFreqPE.TabIndex = 6;
            this.lStartFreqPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.GIGA;
            this.lStartFreqPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.HERTZ;
            this.lStartFreqPE.Text = "1 GHz";
            this.lStartFreqPE.TextBoxLabel = " Start Freq";
            this.lStartFreqPE.ToolTipText = "";
            this.lStartFreqPE.UseVisualStyleBackColor = true;
            this.lStartFreqPE.Click += new System.EventHandler(this.ButtonNumeric_Click);
            // 
            // lStopFrequencyGrpBox
            // 
            this.lStopFrequencyGrpBox.Controls.Add(this.lStopFreqPE);
            this.lStopFrequencyGrpBox.Location = new System.Drawing.Point(6, 75);
            this.lStopFrequencyGrpBox.Name = "lStopFrequencyGrpBox";
            this.lStopFrequencyGrpBox.Size = new System.Drawing.Size(188, 52);
            this.lStopFrequencyGrpBox.TabIndex = 6;
            this.lStopFrequencyGrpBox.TabStop = false;
            this.lStopFrequencyGrpBox.Text = "Stop Frequency";
            // 
            // lStopFreqPE
            // 
            this.lStopFreqPE.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.lStopFreqPE.BorderColor = System.Drawing.Color.Blue;
            this.lStopFreqPE.DecimalPlaces = 0;
            this.lStopFreqPE.DecimalVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.lStopFreqPE.FillRect = false;
            this.lStopFreqPE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lStopFreqPE.IsSelected = false;
            this.lStopFreqPE.LargeIncrment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.lStopFreqPE.Location = new System.Drawing.Point(23, 14);
            this.lStopFreqPE.MaximumVal = new decimal(new int[] {
            80000000,
            0,
            0,
            0});
            this.lStopFreqPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.lStopFreqPE.Name = "lStopFreqPE";
            this.lStopFreqPE.Size = new System.Drawing.Size(140, 32);
            this.lStopFreqPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.lStopFreqPE.TabIndex = 7;
            this.lStopFreqPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.GIGA;
            this.lStopFreqPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.HERTZ;
            this.lStopFreqPE.Text = "1 GHz";
            this.lStopFreqPE.TextBoxLabel = "Stop Freq";
            this.lStopFreqPE.ToolTipText = "";
            this.lStopFreqPE.UseVisualStyleBackColor = true;
            this.lStopFreqPE.Click += new System.EventHandler(this.ButtonNumeric_Click);
            // 
            // lFixedFrequencyGrpBox
            // 
            this.lFixedFrequencyGrpBox.Controls.Add(this.lCwFrequencyGrpBox);
            this.lFixedFrequencyGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lFixedFrequencyGrpBox.Location = new System.Drawing.Point(0, 0);
            this.lFixedFrequencyGrpBox.Name = "lFixedFrequencyGrpBox";
            this.lFixedFrequencyGrpBox.Size = new System.Drawing.Size(200, 136);
            this.lFixedFrequencyGrpBox.TabIndex = 9;
            this.lFixedFrequencyGrpBox.TabStop = false;
            this.lFixedFrequencyGrpBox.Text = "Fixed Frequency";
            // 
            // lCwFrequencyGrpBox
            // 
            this.lCwFrequencyGrpBox.Controls.Add(this.lCwFreqPE);
            this.lCwFrequencyGrpBox.Location = new System.Drawing.Point(6, 15);
            this.lCwFrequencyGrpBox.Name = "lCwFrequencyGrpBox";
            this.lCwFrequencyGrpBox.Size = new System.Drawing.Size(188, 52);
            this.lCwFrequencyGrpBox.TabIndex = 5;
            this.lCwFrequencyGrpBox.TabStop = false;
            this.lCwFrequencyGrpBox.Text = "CW Frequency";
            // 
            // lCwFreqPE
            // 
            this.lCwFreqPE.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.lCwFreqPE.BorderColor = System.Drawing.Color.Blue;
            this.lCwFreqPE.DecimalPlaces = 0;
            this.lCwFreqPE.DecimalVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.lCwFreqPE.FillRect = false;
            this.lCwFreqPE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCwFreqPE.IsSelected = false;
            this.lCwFreqPE.LargeIncrment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.lCwFreqPE.Location = new System.Drawing.Point(23, 13);
            this.lCwFreqPE.MaximumVal = new decimal(new int[] {
            80000000,
            0,
            0,
            0});
            this.lCwFreqPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.lCwFreqPE.Name = "lCwFreqPE";
            this.lCwFreqPE.Size = new System.Drawing.Size(140, 32);
            this.lCwFreqPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.lCwFreqPE.TabIndex = 7;
            this.lCwFreqPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.GIGA;
            this.lCwFreqPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.HERTZ;
            this.lCwFreqPE.Text = "1 GHz";
            this.lCwFreqPE.TextBoxLabel = "CW Freq ";
            this.lCwFreqPE.ToolTipText = "";
            this.lCwFreqPE.UseVisualStyleBackColor = true;
            this.lCwFreqPE.Click += new System.EventHandler(this.ButtonNumeric_Click);
            // 
            // lModeGrpBox
            // 
            this.lModeGrpBox.Controls.Add(this.lAutoSel);
            this.lModeGrpBox.Controls.Add(this.lSweptSel);
            this.lModeGrpBox.Controls.Add(this.lFixedSel);
            this.lModeGrpBox.Location = new System.Drawing.Point(8, 15);
            this.lModeGrpBox.Name = "lModeGrpBox";
            this.lModeGrpBox.Size = new System.Drawing.Size(200, 52);
            this.lModeGrpBox.TabIndex = 3;
            this.lModeGrpBox.TabStop = false;
            this.lModeGrpBox.Text = "Mode";
            // 
            // lAutoSel
            // 
            this.lAutoSel.AutoSize = true;
            this.lAutoSel.Enabled = false;
            this.lAutoSel.Location = new System.Drawing.Point(136, 19);
            this.lAutoSel.Name = "lAutoSel";
            this.lAutoSel.Size = new System.Drawing.Size(47, 17);
            this.lAutoSel.TabIndex = 3;
            this.lAutoSel.TabStop = true;
            this.lAutoSel.Text = "Auto";
            this.lAutoSel.UseVisualStyleBackColor = true;
            this.lAutoSel.CheckedChanged += new System.EventHandler(this.iModeSelect_CheckedChanged);
            // 
            // lSweptSel
            // 
            this.lSweptSel.AutoSize = true;
            this.lSweptSel.Checked = true;
            this.lSweptSel.Location = new System.Drawing.Point(19, 19);
            this.lSweptSel.Name = "lSweptSel";
            this.lSweptSel.Size = new System.Drawing.Size(55, 17);
            this.lSweptSel.TabIndex = 1;
            this.lSweptSel.TabStop = true;
            this.lSweptSel.Text = "Swept";
            this.lSweptSel.UseVisualStyleBackColor = true;
            this.lSweptSel.CheckedChanged += new System.EventHandler(this.iModeSelect_CheckedChanged);
            // 
            // lFixedSel
            // 
            this.lFixedSel.AutoSize = true;
            this.lFixedSel.Location = new System.Drawing.Point(80, 19);
            this.lFixedSel.Name = "lFixedSel";
            this.lFixedSel.Size = new System.Drawing.Size(50, 17);
            this.lFixedSel.TabIndex = 2;
            this.lFixedSel.TabStop = true;
            this.lFixedSel.Text = "Fixed";
            this.lFixedSel.UseVisualStyleBackColor = true;
            this.lFixedSel.CheckedChanged += new System.EventHandler(this.iModeSelect_CheckedChanged);
            // 
            // conversionGrpBox
            // 
            this.conversionGrpBox.Controls.Add(this.conversion3Sel);
            this.conversionGrpBox.Controls.Add(this.conversion2Sel);
            this.conversionGrpBox.Controls.Add(this.conversion1Sel);
            this.conversionGrpBox.Location = new System.Drawing.Point(75, 608);
            this.conversionGrpBox.Name = "conversionGrpBox";
            this.conversionGrpBox.Size = new System.Drawing.Size(540, 41);
            this.conversionGrpBox.TabIndex = 36;
            this.conversionGrpBox.TabStop = false;
            this.conversionGrpBox.Text = "Conversion";
            this.conversionGrpBox.Visible = false;
            // 
            // conversion3Sel
            // 
            this.conversion3Sel.AutoSize = true;
            this.conversion3Sel.Location = new System.Drawing.Point(392, 18);
            this.conversion3Sel.Name = "conversion3Sel";
            this.conversion3Sel.Size = new System.Drawing.Size(128, 17);
            this.conversion3Sel.TabIndex = 2;
            this.conversion3Sel.Text = "RF = IF-LO (Up, USB)";
            this.conversion3Sel.UseVisualStyleBackColor = true;
            // 
            // conversion2Sel
            // 
            this.conversion2Sel.AutoSize = true;
            this.conversion2Sel.Location = new System.Drawing.Point(215, 18);
            this.conversion2Sel.Name = "conversion2Sel";
            this.conversion2Sel.Size = new System.Drawing.Size(106, 17);
            this.conversion2Sel.TabIndex = 1;
            this.conversion2Sel.Text = "RF = LO-IF (LSB)";
            this.conversion2Sel.UseVisualStyleBackColor = true;
            // 
            // conversion1Sel
            // 
            this.conversion1Sel.AutoSize = true;
            this.conversion1Sel.Checked = true;
            this.conversion1Sel.Location = new System.Drawing.Point(30, 18);
            this.conversion1Sel.Name = "conversion1Sel";
            this.conversion1Sel.Size = new System.Drawing.Size(142, 17);
            this.conversion1Sel.TabIndex = 0;
            this.conversion1Sel.TabStop = true;
            this.conversion1Sel.Text = "RF = IF+LO (Down,USB)";
            this.conversion1Sel.UseVisualStyleBackColor = true;
            // 
            // MixerFrequencySweepFrequencySetupNoBSide
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(698, 724);
            this.DialogName = "MixerFrequencySweepFrequencySetupNoBSide";
            this.Name = "MixerFrequencySweepFrequencySetupNoBSide";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Set Frequency [Frequency Sweep]";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.mixerDiagramPanel.ResumeLayout(false);
            this.mixerDiagramPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mixerPictureBox)).EndInit();
            this.configurePortGrpBox.ResumeLayout(false);
            this.rFrequencySetup.ResumeLayout(false);
            this.rFrequencyPanel.ResumeLayout(false);
            this.rSweptFrequencyGrpBox.ResumeLayout(false);
            this.rStartFrequencyGrpBox.ResumeLayout(false);
            this.rStopFrequencyGrpBox.ResumeLayout(false);
            this.rFixedFrequencyGrpBox.ResumeLayout(false);
            this.rCwFrequencyGrpBox.ResumeLayout(false);
            this.rModeGrpBox.ResumeLayout(false);
            this.rModeGrpBox.PerformLayout();
            this.textBoxPanel.ResumeLayout(false);
            this.textBoxPanel.PerformLayout();
            this.lFrequencySetup.ResumeLayout(false);
            this.lFrequencyPanel.ResumeLayout(false);
            this.lSweptFrequencyGrpBox.ResumeLayout(false);
            this.lStartFrequencyGrpBox.ResumeLayout(false);
            this.lStopFrequencyGrpBox.ResumeLayout(false);
            this.lFixedFrequencyGrpBox.ResumeLayout(false);
            this.lCwFrequencyGrpBox.ResumeLayout(false);
            this.lModeGrpBox.ResumeLayout(false);
            this.lModeGrpBox.PerformLayout();
            this.conversionGrpBox.ResumeLayout(false);
            this.conversionGrpBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Panel mixerDiagramPanel;
        private System.Windows.Forms.PictureBox mixerPictureBox;
        private System.Windows.Forms.GroupBox configurePortGrpBox;
        private System.Windows.Forms.Label rFrequencyLabel;
        private System.Windows.Forms.GroupBox rFrequencySetup;
        private System.Windows.Forms.Panel rFrequencyPanel;
        private System.Windows.Forms.GroupBox rSweptFrequencyGrpBox;
        private System.Windows.Forms.GroupBox rStartFrequencyGrpBox;
        private System.Windows.Forms.GroupBox rStopFrequencyGrpBox;
        private System.Windows.Forms.GroupBox rFixedFrequencyGrpBox;
        private System.Windows.Forms.GroupBox rCwFrequencyGrpBox;
        private System.Windows.Forms.GroupBox rModeGrpBox;
        private System.Windows.Forms.RadioButton rSweptSel;
        private System.Windows.Forms.RadioButton rFixedSel;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Label portL;
        private System.Windows.Forms.Label portR;
        private System.Windows.Forms.RadioButton rAutoSel;
        private System.Windows.Forms.Panel textBoxPanel;
        private SolriFen.TextBoxComponents.TextBoxToolStrip textBoxToolStrip1;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonNumeric rStartFreqPE;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonNumeric rStopFreqPE;
        protected System.Windows.Forms.Label note;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonNumeric rCwFreqPE;
        private System.Windows.Forms.GroupBox lFrequencySetup;
        private System.Windows.Forms.Panel lFrequencyPanel;
        private System.Windows.Forms.GroupBox lSweptFrequencyGrpBox;
        private System.Windows.Forms.GroupBox lStartFrequencyGrpBox;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonNumeric lStartFreqPE;
        private System.Windows.Forms.GroupBox lStopFrequencyGrpBox;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonNumeric lStopFreqPE;
        private System.Windows.Forms.GroupBox lFixedFrequencyGrpBox;
        private System.Windows.Forms.GroupBox lCwFrequencyGrpBox;
        private SolriFen.TablesDialogsComponents.DialogItems.ButtonNumeric lCwFreqPE;
        private System.Windows.Forms.GroupBox lModeGrpBox;
        private System.Windows.Forms.RadioButton lAutoSel;
        private System.Windows.Forms.RadioButton lSweptSel;
        private System.Windows.Forms.RadioButton lFixedSel;
        private System.Windows.Forms.Label lFrequencyLabel;
        private System.Windows.Forms.GroupBox conversionGrpBox;
        private System.Windows.Forms.RadioButton conversion2Sel;
        private System.Windows.Forms.RadioButton conversion1Sel;
        private System.Windows.Forms.RadioButton conversion3Sel;
        private SolriFen.TablesDialogsComponents.DialogItems.MixerPowerLabelWithoutEffectivePwr RPowerLabel;
        private System.Windows.Forms.Label MByNLbl;
    }
}
