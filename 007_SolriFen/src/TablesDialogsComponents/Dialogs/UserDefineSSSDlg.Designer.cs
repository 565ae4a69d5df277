namespace SolriFen.TablesDialogsComponents.Dialogs
{
    partial class UserDefineSSSDlg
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserDefineSSSDlg));
            this.cancelButton = new System.Windows.Forms.Button();
            this.applyButton = new System.Windows.Forms.Button();
            this.connectorLabelPE = new System.Windows.Forms.MaskedTextBox();
            this.connectorLabelLabel = new System.Windows.Forms.Label();
            this.offsetShort3GroupBox = new System.Windows.Forms.GroupBox();
            this.lbOSShort3SerialNumber = new System.Windows.Forms.Label();
            this.txtOSShort3SerialNumber = new System.Windows.Forms.TextBox();
            this.psToMMPictureBox3 = new System.Windows.Forms.PictureBox();
            this.short3OffsetLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short3Inductance3PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short3Inductance2PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short3Inductance1PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short3Inductance0PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadOffsetShort3FileRadioButton = new System.Windows.Forms.RadioButton();
            this.defineOffsetShort3RadioButton = new System.Windows.Forms.RadioButton();
            this.loadShort3S1PButton = new System.Windows.Forms.Button();
            this.short3OffsetLengthLabel = new System.Windows.Forms.Label();
            this.short3Inductance3Label = new System.Windows.Forms.Label();
            this.short3Inductance2Label = new System.Windows.Forms.Label();
            this.short3Inductance1Label = new System.Windows.Forms.Label();
            this.short3Inductance0Label = new System.Windows.Forms.Label();
            this.offsetShort2GroupBox = new System.Windows.Forms.GroupBox();
            this.lbOSShort2SerialNumber = new System.Windows.Forms.Label();
            this.txtOSShort2SerialNumber = new System.Windows.Forms.TextBox();
            this.psToMMPictureBox2 = new System.Windows.Forms.PictureBox();
            this.short2OffsetLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short2Inductance3PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short2Inductance2PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short2Inductance1PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short2Inductance0PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short2OffsetLengthLabel = new System.Windows.Forms.Label();
            this.short2Inductance3Label = new System.Windows.Forms.Label();
            this.short2Inductance2Label = new System.Windows.Forms.Label();
            this.short2Inductance1Label = new System.Windows.Forms.Label();
            this.short2Inductance0Label = new System.Windows.Forms.Label();
            this.loadOffsetShort2FileRadioButton = new System.Windows.Forms.RadioButton();
            this.defineOffsetShort2RadioButton = new System.Windows.Forms.RadioButton();
            this.loadShort2S1PButton = new System.Windows.Forms.Button();
            this.offsetShort1GroupBox = new System.Windows.Forms.GroupBox();
            this.lbOSShort1SerialNumber = new System.Windows.Forms.Label();
            this.txtOSShort1SerialNumber = new System.Windows.Forms.TextBox();
            this.psToMMPictureBox = new System.Windows.Forms.PictureBox();
            this.short1OffsetLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short1Inductance3PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short1Inductance2PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short1Inductance1PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short1Inductance0PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.loadOffsetShort1FileRadioButton = new System.Windows.Forms.RadioButton();
            this.defineOffsetShort1RadioButton = new System.Windows.Forms.RadioButton();
            this.loadShort1S1PButton = new System.Windows.Forms.Button();
            this.short1OffsetLengthLabel = new System.Windows.Forms.Label();
            this.short1Inductance3Label = new System.Windows.Forms.Label();
            this.short1Inductance2Label = new System.Windows.Forms.Label();
            this.short1Inductance1Label = new System.Windows.Forms.Label();
            this.short1Inductance0Label = new System.Windows.Forms.Label();
            this.note1 = new System.Windows.Forms.Label();
            this.serialNumberPE = new System.Windows.Forms.TextBox();
            this.serialNumberLabel = new System.Windows.Forms.Label();
            this.saveToDiskbutton = new System.Windows.Forms.Button();
            this.errProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.offsetShort3GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox3)).BeginInit();
            this.offsetShort2GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox2)).BeginInit();
            this.offsetShort1GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.saveToDiskbutton);
            this.scrollablePanel.Controls.Add(this.serialNumberPE);
            this.scrollablePanel.Controls.Add(this.serialNumberLabel);
            this.scrollablePanel.Controls.Add(this.note1);
            this.scrollablePanel.Controls.Add(this.offsetShort2GroupBox);
            this.scrollablePanel.Controls.Add(this.offsetShort1GroupBox);
            this.scrollablePanel.Controls.Add(this.offsetShort3GroupBox);
            this.scrollablePanel.Controls.Add(this.connectorLabelPE);
            this.scrollablePanel.Controls.Add(this.connectorLabelLabel);
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.applyButton);
            this.scrollablePanel.Size = new System.Drawing.Size(629, 421);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(629, 421);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(629, 446);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(397, 383);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(264, 383);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(103, 23);
            this.applyButton.TabIndex = 3;
            this.applyButton.Text = "Save To Memory";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // connectorLabelPE
            // 
            this.connectorLabelPE.Location = new System.Drawing.Point(449, 16);
            this.connectorLabelPE.Name = "connectorLabelPE";
            this.connectorLabelPE.Size = new System.Drawing.Size(152, 20);
            this.connectorLabelPE.TabIndex = 0;
            this.connectorLabelPE.Text = "User Defined 1 (M)";
            this.connectorLabelPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // connectorLabelLabel
            // 
            this.connectorLabelLabel.AutoSize = true;
            this.connectorLabelLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.connectorLabelLabel.Location = new System.Drawing.Point(370, 19);
            this.connectorLabelLabel.Name = "connectorLabelLabel";
            this.connectorLabelLabel.Size = new System.Drawing.Size(66, 13);
            this.connectorLabelLabel.TabIndex = 0;
            this.connectorLabelLabel.Text = "Cal Kit Label";
            // 
            // offsetShort3GroupBox
            // 
            this.offsetShort3GroupBox.Controls.Add(this.lbOSShort3SerialNumber);
            this.offsetShort3GroupBox.Controls.Add(this.txtOSShort3SerialNumber);
            this.offsetShort3GroupBox.Controls.Add(this.psToMMPictureBox3);
            this.offsetShort3GroupBox.Controls.Add(this.short3OffsetLengthPE);
            this.offsetShort3GroupBox.Controls.Add(this.short3Inductance3PE);
            this.offsetShort3GroupBox.Controls.Add(this.short3Inductance2PE);
            this.offsetShort3GroupBox.Controls.Add(this.short3Inductance1PE);
            this.offsetShort3GroupBox.Controls.Add(this.short3Inductance0PE);
            this.offsetShort3GroupBox.Controls.Add(this.loadOffsetShort3FileRadioButton);
            this.offsetShort3GroupBox.Controls.Add(this.defineOffsetShort3RadioButton);
            this.offsetShort3GroupBox.Controls.Add(this.loadShort3S1PButton);
            this.offsetShort3GroupBox.Controls.Add(this.short3OffsetLengthLabel);
            this.offsetShort3GroupBox.Controls.Add(this.short3Inductance3Label);
            this.offsetShort3GroupBox.Controls.Add(this.short3Inductance2Label);
            this.offsetShort3GroupBox.Controls.Add(this.short3Inductance1Label);
            this.offsetShort3GroupBox.Controls.Add(this.short3Inductance0Label);
            this.offsetShort3GroupBox.Location = new System.Drawing.Point(10, 263);
            this.offsetShort3GroupBox.Name = "offsetShort3GroupBox";
            this.offsetShort3GroupBox.Size = new System.Drawing.Size(593, 94);
            this.offsetShort3GroupBox.TabIndex = 4;
            this.offsetShort3GroupBox.TabStop = false;
            this.offsetShort3GroupBox.Text = "Offset Short 3";
            // 
            // lbOSShort3SerialNumber
            // 
            this.lbOSShort3SerialNumber.AutoSize = true;
            this.lbOSShort3SerialNumber.Location = new System.Drawing.Point(36, 41);
            this.lbOSShort3SerialNumber.Name = "lbOSShort3SerialNumber";
            this.lbOSShort3SerialNumber.Size = new System.Drawing.Size(25, 13);
            this.lbOSShort3SerialNumber.TabIndex = 53;
            this.lbOSShort3SerialNumber.Text = "SN:";
            // 
            // txtOSShort3SerialNumber
            // 
            this.txtOSShort3SerialNumber.Location = new System.Drawing.Point(60, 38);
            this.txtOSShort3SerialNumber.MaxLength = 10;
            this.txtOSShort3SerialNumber.Name = "txtOSShort3SerialNumber";
            this.txtOSShort3SerialNumber.Size = new System.Drawing.Size(77, 20);
            this.txtOSShort3SerialNumber.TabIndex = 1;
            this.txtOSShort3SerialNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtOSShort3SerialNumber.Validating += new System.ComponentModel.CancelEventHandler(this.SerialNumber_Validating);
            // 
            // psToMMPictureBox3
            // 
            this.psToMMPictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("psToMMPictureBox3.Image")));
            this.psToMMPictureBox3.Location = new System.Drawing.Point(574, 19);
            this.psToMMPictureBox3.Name = "psToMMPictureBox3";
            this.psToMMPictureBox3.Size = new System.Drawing.Size(13, 17);
            this.psToMMPictureBox3.TabIndex = 39;
            this.psToMMPictureBox3.TabStop = false;
            this.psToMMPictureBox3.Click += new System.EventHandler(this.psToMMPictureBox_Click);
            // 
            // short3OffsetLengthPE
            // 
            this.short3OffsetLengthPE.AllowSpace = false;
            this.short3OffsetLengthPE.Location = new System.Drawing.Point(483, 38);
            this.short3OffsetLengthPE.Maximum = 1E+10;
            this.short3OffsetLengthPE.MaxLength = 9;
            this.short3OffsetLengthPE.Minimum = -1E+10;
            this.short3OffsetLengthPE.Name = "short3OffsetLengthPE";
            this.short3OffsetLengthPE.Size = new System.Drawing.Size(84, 20);
            this.short3OffsetLengthPE.TabIndex = 6;
            this.short3OffsetLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short3OffsetLengthPE.ZeroNotAllowed = false;
            this.short3OffsetLengthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // short3Inductance3PE
            // 
            this.short3Inductance3PE.AllowSpace = false;
            this.short3Inductance3PE.Location = new System.Drawing.Point(381, 38);
            this.short3Inductance3PE.Maximum = 1E+10;
            this.short3Inductance3PE.MaxLength = 9;
            this.short3Inductance3PE.Minimum = -1E+10;
            this.short3Inductance3PE.Name = "short3Inductance3PE";
            this.short3Inductance3PE.Size = new System.Drawing.Size(60, 20);
            this.short3Inductance3PE.TabIndex = 5;
            this.short3Inductance3PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short3Inductance3PE.ZeroNotAllowed = false;
            this.short3Inductance3PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // short3Inductance2PE
            // 
            this.short3Inductance2PE.AllowSpace = false;
            this.short3Inductance2PE.Location = new System.Drawing.Point(305, 38);
            this.short3Inductance2PE.Maximum = 1E+10;
            this.short3Inductance2PE.MaxLength = 9;
            this.short3Inductance2PE.Minimum = -1E+10;
            this.short3Inductance2PE.Name = "short3Inductance2PE";
            this.short3Inductance2PE.Size = new System.Drawing.Size(60, 20);
            this.short3Inductance2PE.TabIndex = 4;
            this.short3Inductance2PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short3Inductance2PE.ZeroNotAllowed = false;
            this.short3Inductance2PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // short3Inductance1PE
            // 
            this.short3Inductance1PE.AllowSpace = false;
            this.short3Inductance1PE.Location = new System.Drawing.Point(229, 38);
            this.short3Inductance1PE.Maximum = 1E+10;
            this.short3Inductance1PE.MaxLength = 9;
            this.short3Inductance1PE.Minimum = -1E+10;
            this.short3Inductance1PE.Name = "short3Inductance1PE";
            this.short3Inductance1PE.Size = new System.Drawing.Size(60, 20);
            this.short3Inductance1PE.TabIndex = 3;
            this.short3Inductance1PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short3Inductance1PE.ZeroNotAllowed = false;
            this.short3Inductance1PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // short3Inductance0PE
            // 
            this.short3Inductance0PE.AllowSpace = false;
            this.short3Inductance0PE.Location = new System.Drawing.Point(153, 38);
            this.short3Inductance0PE.Maximum = 1E+10;
            this.short3Inductance0PE.MaxLength = 9;
            this.short3Inductance0PE.Minimum = -1E+10;
            this.short3Inductance0PE.Name = "short3Inductance0PE";
            this.short3Inductance0PE.Size = new System.Drawing.Size(60, 20);
            this.short3Inductance0PE.TabIndex = 2;
            this.short3Inductance0PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short3Inductance0PE.ZeroNotAllowed = false;
            this.short3Inductance0PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // loadOffsetShort3FileRadioButton
            // 
            this.loadOffsetShort3FileRadioButton.AutoSize = true;
            this.loadOffsetShort3FileRadioButton.Location = new System.Drawing.Point(20, 66);
            this.loadOffsetShort3FileRadioButton.Name = "loadOffsetShort3FileRadioButton";
            this.loadOffsetShort3FileRadioButton.Size = new System.Drawing.Size(111, 17);
            this.loadOffsetShort3FileRadioButton.TabIndex = 7;
            this.loadOffsetShort3FileRadioButton.Text = "Load S1P from file";
            this.loadOffsetShort3FileRadioButton.UseVisualStyleBackColor = true;
            this.loadOffsetShort3FileRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // defineOffsetShort3RadioButton
            // 
            this.defineOffsetShort3RadioButton.AutoSize = true;
            this.defineOffsetShort3RadioButton.Checked = true;
            this.defineOffsetShort3RadioButton.Location = new System.Drawing.Point(20, 19);
            this.defineOffsetShort3RadioButton.Name = "defineOffsetShort3RadioButton";
            this.defineOffsetShort3RadioButton.Size = new System.Drawing.Size(118, 17);
            this.defineOffsetShort3RadioButton.TabIndex = 0;
            this.defineOffsetShort3RadioButton.TabStop = true;
            this.defineOffsetShort3RadioButton.Text = "Define circuit model";
            this.defineOffsetShort3RadioButton.UseVisualStyleBackColor = true;
            this.defineOffsetShort3RadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // loadShort3S1PButton
            // 
            this.loadShort3S1PButton.Location = new System.Drawing.Point(153, 62);
            this.loadShort3S1PButton.Name = "loadShort3S1PButton";
            this.loadShort3S1PButton.Size = new System.Drawing.Size(113, 24);
            this.loadShort3S1PButton.TabIndex = 8;
            this.loadShort3S1PButton.Text = "Load S1P file";
            this.loadShort3S1PButton.UseVisualStyleBackColor = true;
            this.loadShort3S1PButton.Visible = false;
            this.loadShort3S1PButton.Click += new System.EventHandler(this.LaunchSXPFileOpenDialog);
            // 
            // short3OffsetLengthLabel
            // 
            this.short3OffsetLengthLabel.AutoSize = true;
            this.short3OffsetLengthLabel.Location = new System.Drawing.Point(480, 23);
            this.short3OffsetLengthLabel.Name = "short3OffsetLengthLabel";
            this.short3OffsetLengthLabel.Size = new System.Drawing.Size(92, 13);
            this.short3OffsetLengthLabel.TabIndex = 0;
            this.short3OffsetLengthLabel.Text = "Offset length (mm)";
            // 
            // short3Inductance3Label
            // 
            this.short3Inductance3Label.AutoSize = true;
            this.short3Inductance3Label.Location = new System.Drawing.Point(378, 23);
            this.short3Inductance3Label.Name = "short3Inductance3Label";
            this.short3Inductance3Label.Size = new System.Drawing.Size(49, 13);
            this.short3Inductance3Label.TabIndex = 0;
            this.short3Inductance3Label.Text = "L3 (e-42)";
            // 
            // short3Inductance2Label
            // 
            this.short3Inductance2Label.AutoSize = true;
            this.short3Inductance2Label.Location = new System.Drawing.Point(302, 23);
            this.short3Inductance2Label.Name = "short3Inductance2Label";
            this.short3Inductance2Label.Size = new System.Drawing.Size(49, 13);
            this.short3Inductance2Label.TabIndex = 0;
            this.short3Inductance2Label.Text = "L2 (e-33)";
            // 
            // short3Inductance1Label
            // 
            this.short3Inductance1Label.AutoSize = true;
            this.short3Inductance1Label.Location = new System.Drawing.Point(226, 23);
            this.short3Inductance1Label.Name = "short3Inductance1Label";
            this.short3Inductance1Label.Size = new System.Drawing.Size(49, 13);
            this.short3Inductance1Label.TabIndex = 0;
            this.short3Inductance1Label.Text = "L1 (e-24)";
            // 
            // short3Inductance0Label
            // 
            this.short3Inductance0Label.AutoSize = true;
            this.short3Inductance0Label.Location = new System.Drawing.Point(150, 23);
            this.short3Inductance0Label.Name = "short3Inductance0Label";
            this.short3Inductance0Label.Size = new System.Drawing.Size(49, 13);
            this.short3Inductance0Label.TabIndex = 0;
            this.short3Inductance0Label.Text = "L0 (e-12)";
            // 
            // offsetShort2GroupBox
            // 
            this.offsetShort2GroupBox.Controls.Add(this.lbOSShort2SerialNumber);
            this.offsetShort2GroupBox.Controls.Add(this.txtOSShort2SerialNumber);
            this.offsetShort2GroupBox.Controls.Add(this.psToMMPictureBox2);
            this.offsetShort2GroupBox.Controls.Add(this.short2OffsetLengthPE);
            this.offsetShort2GroupBox.Controls.Add(this.short2Inductance3PE);
            this.offsetShort2GroupBox.Controls.Add(this.short2Inductance2PE);
            this.offsetShort2GroupBox.Controls.Add(this.short2Inductance1PE);
            this.offsetShort2GroupBox.Controls.Add(this.short2Inductance0PE);
            this.offsetShort2GroupBox.Controls.Add(this.short2OffsetLengthLabel);
            this.offsetShort2GroupBox.Controls.Add(this.short2Inductance3Label);
            this.offsetShort2GroupBox.Controls.Add(this.short2Inductance2Label);
            this.offsetShort2GroupBox.Controls.Add(this.short2Inductance1Label);
            this.offsetShort2GroupBox.Controls.Add(this.short2Inductance0Label);
            this.offsetShort2GroupBox.Controls.Add(this.loadOffsetShort2FileRadioButton);
            this.offsetShort2GroupBox.Controls.Add(this.defineOffsetShort2RadioButton);
            this.offsetShort2GroupBox.Controls.Add(this.loadShort2S1PButton);
            this.offsetShort2GroupBox.Location = new System.Drawing.Point(10, 163);
            this.offsetShort2GroupBox.Name = "offsetShort2GroupBox";
            this.offsetShort2GroupBox.Size = new System.Drawing.Size(593, 94);
            this.offsetShort2GroupBox.TabIndex = 3;
            this.offsetShort2GroupBox.TabStop = false;
            this.offsetShort2GroupBox.Text = "Offset Short 2";
            // 
            // lbOSShort2SerialNumber
            // 
            this.lbOSShort2SerialNumber.AutoSize = true;
            this.lbOSShort2SerialNumber.Location = new System.Drawing.Point(36, 42);
            this.lbOSShort2SerialNumber.Name = "lbOSShort2SerialNumber";
            this.lbOSShort2SerialNumber.Size = new System.Drawing.Size(25, 13);
            this.lbOSShort2SerialNumber.TabIndex = 51;
            this.lbOSShort2SerialNumber.Text = "SN:";
            // 
            // txtOSShort2SerialNumber
            // 
            this.txtOSShort2SerialNumber.Location = new System.Drawing.Point(60, 39);
            this.txtOSShort2SerialNumber.MaxLength = 10;
            this.txtOSShort2SerialNumber.Name = "txtOSShort2SerialNumber";
            this.txtOSShort2SerialNumber.Size = new System.Drawing.Size(77, 20);
            this.txtOSShort2SerialNumber.TabIndex = 1;
            this.txtOSShort2SerialNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtOSShort2SerialNumber.Validating += new System.ComponentModel.CancelEventHandler(this.SerialNumber_Validating);
            // 
            // psToMMPictureBox2
            // 
            this.psToMMPictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("psToMMPictureBox2.Image")));
            this.psToMMPictureBox2.Location = new System.Drawing.Point(574, 20);
            this.psToMMPictureBox2.Name = "psToMMPictureBox2";
            this.psToMMPictureBox2.Size = new System.Drawing.Size(13, 17);
            this.psToMMPictureBox2.TabIndex = 38;
            this.psToMMPictureBox2.TabStop = false;
            this.psToMMPictureBox2.Click += new System.EventHandler(this.psToMMPictureBox_Click);
            // 
            // short2OffsetLengthPE
            // 
            this.short2OffsetLengthPE.AllowSpace = false;
            this.short2OffsetLengthPE.Location = new System.Drawing.Point(483, 39);
            this.short2OffsetLengthPE.Maximum = 1E+10;
            this.short2OffsetLengthPE.MaxLength = 9;
            this.short2OffsetLengthPE.Minimum = -1E+10;
            this.short2OffsetLengthPE.Name = "short2OffsetLengthPE";
            this.short2OffsetLengthPE.Size = new System.Drawing.Size(84, 20);
            this.short2OffsetLengthPE.TabIndex = 6;
            this.short2OffsetLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short2OffsetLengthPE.ZeroNotAllowed = false;
            this.short2OffsetLengthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // short2Inductance3PE
            // 
            this.short2Inductance3PE.AllowSpace = false;
            this.short2Inductance3PE.Location = new System.Drawing.Point(381, 39);
            this.short2Inductance3PE.Maximum = 1E+10;
            this.short2Inductance3PE.MaxLength = 9;
            this.short2Inductance3PE.Minimum = -1E+10;
            this.short2Inductance3PE.Name = "short2Inductance3PE";
            this.short2Inductance3PE.Size = new System.Drawing.Size(60, 20);
            this.short2Inductance3PE.TabIndex = 5;
            this.short2Inductance3PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short2Inductance3PE.ZeroNotAllowed = false;
            this.short2Inductance3PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // short2Inductance2PE
            // 
            this.short2Inductance2PE.AllowSpace = false;
            this.short2Inductance2PE.Location = new System.Drawing.Point(305, 39);
            this.short2Inductance2PE.Maximum = 1E+10;
            this.short2Inductance2PE.MaxLength = 9;
            this.short2Inductance2PE.Minimum = -1E+10;
            this.short2Inductance2PE.Name = "short2Inductance2PE";
            this.short2Inductance2PE.Size = new System.Drawing.Size(60, 20);
            this.short2Inductance2PE.TabIndex = 4;
            this.short2Inductance2PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short2Inductance2PE.ZeroNotAllowed = false;
            this.short2Inductance2PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // short2Inductance1PE
            // 
            this.short2Inductance1PE.AllowSpace = false;
            this.short2Inductance1PE.Location = new System.Drawing.Point(229, 37);
            this.short2Inductance1PE.Maximum = 1E+10;
            this.short2Inductance1PE.MaxLength = 9;
            this.short2Inductance1PE.Minimum = -1E+10;
            this.short2Inductance1PE.Name = "short2Inductance1PE";
            this.short2Inductance1PE.Size = new System.Drawing.Size(60, 20);
            this.short2Inductance1PE.TabIndex = 3;
            this.short2Inductance1PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short2Inductance1PE.ZeroNotAllowed = false;
            this.short2Inductance1PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // short2Inductance0PE
            // 
            this.short2Inductance0PE.AllowSpace = false;
            this.short2Inductance0PE.Location = new System.Drawing.Point(153, 39);
            this.short2Inductance0PE.Maximum = 1E+10;
            this.short2Inductance0PE.MaxLength = 9;
            this.short2Inductance0PE.Minimum = -1E+10;
            this.short2Inductance0PE.Name = "short2Inductance0PE";
            this.short2Inductance0PE.Size = new System.Drawing.Size(60, 20);
            this.short2Inductance0PE.TabIndex = 2;
            this.short2Inductance0PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short2Inductance0PE.ZeroNotAllowed = false;
            this.short2Inductance0PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // short2OffsetLengthLabel
            // 
            this.short2OffsetLengthLabel.AutoSize = true;
            this.short2OffsetLengthLabel.Location = new System.Drawing.Point(480, 23);
            this.short2OffsetLengthLabel.Name = "short2OffsetLengthLabel";
            this.short2OffsetLengthLabel.Size = new System.Drawing.Size(92, 13);
            this.short2OffsetLengthLabel.TabIndex = 0;
            this.short2OffsetLengthLabel.Text = "Offset length (mm)";
            // 
            // short2Inductance3Label
            // 
            this.short2Inductance3Label.AutoSize = true;
            this.short2Inductance3Label.Location = new System.Drawing.Point(378, 24);
            this.short2Inductance3Label.Name = "short2Inductance3Label";
            this.short2Inductance3Label.Size = new System.Drawing.Size(49, 13);
            this.short2Inductance3Label.TabIndex = 0;
            this.short2Inductance3Label.Text = "L3 (e-42)";
            // 
            // short2Inductance2Label
            // 
            this.short2Inductance2Label.AutoSize = true;
            this.short2Inductance2Label.Location = new System.Drawing.Point(302, 24);
            this.short2Inductance2Label.Name = "short2Inductance2Label";
            this.short2Inductance2Label.Size = new System.Drawing.Size(49, 13);
            this.short2Inductance2Label.TabIndex = 0;
            this.short2Inductance2Label.Text = "L2 (e-33)";
            // 
            // short2Inductance1Label
            // 
            this.short2Inductance1Label.AutoSize = true;
            this.short2Inductance1Label.Location = new System.Drawing.Point(226, 23);
            this.short2Inductance1Label.Name = "short2Inductance1Label";
            this.short2Inductance1Label.Size = new System.Drawing.Size(49, 13);
            this.short2Inductance1Label.TabIndex = 0;
            this.short2Inductance1Label.Text = "L1 (e-24)";
            // 
            // short2Inductance0Label
            // 
            this.short2Inductance0Label.AutoSize = true;
            this.short2Inductance0Label.Location = new System.Drawing.Point(150, 24);
            this.short2Inductance0Label.Name = "short2Inductance0Label";
            this.short2Inductance0Label.Size = new System.Drawing.Size(49, 13);
            this.short2Inductance0Label.TabIndex = 0;
            this.short2Inductance0Label.Text = "L0 (e-12)";
            // 
            // loadOffsetShort2FileRadioButton
            // 
            this.loadOffsetShort2FileRadioButton.AutoSize = true;
            this.loadOffsetShort2FileRadioButton.Location = new System.Drawing.Point(20, 67);
            this.loadOffsetShort2FileRadioButton.Name = "loadOffsetShort2FileRadioButton";
            this.loadOffsetShort2FileRadioButton.Size = new System.Drawing.Size(111, 17);
            this.loadOffsetShort2FileRadioButton.TabIndex = 7;
            this.loadOffsetShort2FileRadioButton.Text = "Load S1P from file";
            this.loadOffsetShort2FileRadioButton.UseVisualStyleBackColor = true;
            this.loadOffsetShort2FileRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // defineOffsetShort2RadioButton
            // 
            this.defineOffsetShort2RadioButton.AutoSize = true;
            this.defineOffsetShort2RadioButton.Checked = true;
            this.defineOffsetShort2RadioButton.Location = new System.Drawing.Point(22, 19);
            this.defineOffsetShort2RadioButton.Name = "defineOffsetShort2RadioButton";
            this.defineOffsetShort2RadioButton.Size = new System.Drawing.Size(118, 17);
            this.defineOffsetShort2RadioButton.TabIndex = 0;
            this.defineOffsetShort2RadioButton.TabStop = true;
            this.defineOffsetShort2RadioButton.Text = "Define circuit model";
            this.defineOffsetShort2RadioButton.UseVisualStyleBackColor = true;
            this.defineOffsetShort2RadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // loadShort2S1PButton
            // 
            this.loadShort2S1PButton.Location = new System.Drawing.Point(152, 63);
            this.loadShort2S1PButton.Name = "loadShort2S1PButton";
            this.loadShort2S1PButton.Size = new System.Drawing.Size(113, 24);
            this.loadShort2S1PButton.TabIndex = 8;
            this.loadShort2S1PButton.Text = "Load S1P file";
            this.loadShort2S1PButton.UseVisualStyleBackColor = true;
            this.loadShort2S1PButton.Visible = false;
            this.loadShort2S1PButton.Click += new System.EventHandler(this.LaunchSXPFileOpenDialog);
            // 
            // offsetShort1GroupBox
            // 
            this.offsetShort1GroupBox.Controls.Add(this.lbOSShort1SerialNumber);
            this.offsetShort1GroupBox.Controls.Add(this.txtOSShort1SerialNumber);
            this.offsetShort1GroupBox.Controls.Add(this.psToMMPictureBox);
            this.offsetShort1GroupBox.Controls.Add(this.short1OffsetLengthPE);
            this.offsetShort1GroupBox.Controls.Add(this.short1Inductance3PE);
            this.offsetShort1GroupBox.Controls.Add(this.short1Inductance2PE);
            this.offsetShort1GroupBox.Controls.Add(this.short1Inductance1PE);
            this.offsetShort1GroupBox.Controls.Add(this.short1Inductance0PE);
            this.offsetShort1GroupBox.Controls.Add(this.loadOffsetShort1FileRadioButton);
            this.offsetShort1GroupBox.Controls.Add(this.defineOffsetShort1RadioButton);
            this.offsetShort1GroupBox.Controls.Add(this.loadShort1S1PButton);
            this.offsetShort1GroupBox.Controls.Add(this.short1OffsetLengthLabel);
            this.offsetShort1GroupBox.Controls.Add(this.short1Inductance3Label);
            this.offsetShort1GroupBox.Controls.Add(this.short1Inductance2Label);
            this.offsetShort1GroupBox.Controls.Add(this.short1Inductance1Label);
            this.offsetShort1GroupBox.Controls.Add(this.short1Inductance0Label);
            this.offsetShort1GroupBox.Location = new System.Drawing.Point(10, 62);
            this.offsetShort1GroupBox.Name = "offsetShort1GroupBox";
            this.offsetShort1GroupBox.Size = new System.Drawing.Size(593, 94);
            this.offsetShort1GroupBox.TabIndex = 2;
            this.offsetShort1GroupBox.TabStop = false;
            this.offsetShort1GroupBox.Text = "Offset Short 1";
            // 
            // lbOSShort1SerialNumber
            // 
            this.lbOSShort1SerialNumber.AutoSize = true;
            this.lbOSShort1SerialNumber.Location = new System.Drawing.Point(36, 43);
            this.lbOSShort1SerialNumber.Name = "lbOSShort1SerialNumber";
            this.lbOSShort1SerialNumber.Size = new System.Drawing.Size(25, 13);
            this.lbOSShort1SerialNumber.TabIndex = 49;
            this.lbOSShort1SerialNumber.Text = "SN:";
            // 
            // txtOSShort1SerialNumber
            // 
            this.txtOSShort1SerialNumber.Location = new System.Drawing.Point(60, 40);
            this.txtOSShort1SerialNumber.MaxLength = 10;
            this.txtOSShort1SerialNumber.Name = "txtOSShort1SerialNumber";
            this.txtOSShort1SerialNumber.Size = new System.Drawing.Size(77, 20);
            this.txtOSShort1SerialNumber.TabIndex = 1;
            this.txtOSShort1SerialNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtOSShort1SerialNumber.Validating += new System.ComponentModel.CancelEventHandler(this.SerialNumber_Validating);
            // 
            // psToMMPictureBox
            // 
            this.psToMMPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("psToMMPictureBox.Image")));
            this.psToMMPictureBox.Location = new System.Drawing.Point(574, 21);
            this.psToMMPictureBox.Name = "psToMMPictureBox";
            this.psToMMPictureBox.Size = new System.Drawing.Size(13, 17);
            this.psToMMPictureBox.TabIndex = 37;
            this.psToMMPictureBox.TabStop = false;
            this.psToMMPictureBox.Click += new System.EventHandler(this.psToMMPictureBox_Click);
            // 
            // short1OffsetLengthPE
            // 
            this.short1OffsetLengthPE.AllowSpace = false;
            this.short1OffsetLengthPE.Location = new System.Drawing.Point(483, 40);
            this.short1OffsetLengthPE.Maximum = 1E+10;
            this.short1OffsetLengthPE.MaxLength = 9;
            this.short1OffsetLengthPE.Minimum = -1E+10;
            this.short1OffsetLengthPE.Name = "short1OffsetLengthPE";
            this.short1OffsetLengthPE.Size = new System.Drawing.Size(84, 20);
            this.short1OffsetLengthPE.TabIndex = 6;
            this.short1OffsetLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short1OffsetLengthPE.ZeroNotAllowed = false;
            this.short1OffsetLengthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // short1Inductance3PE
            // 
            this.short1Inductance3PE.AllowSpace = false;
            this.short1Inductance3PE.Location = new System.Drawing.Point(381, 40);
            this.short1Inductance3PE.Maximum = 1E+10;
            this.short1Inductance3PE.MaxLength = 9;
            this.short1Inductance3PE.Minimum = -1E+10;
            this.short1Inductance3PE.Name = "short1Inductance3PE";
            this.short1Inductance3PE.Size = new System.Drawing.Size(60, 20);
            this.short1Inductance3PE.TabIndex = 5;
            this.short1Inductance3PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short1Inductance3PE.ZeroNotAllowed = false;
            this.short1Inductance3PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // short1Inductance2PE
            // 
            this.short1Inductance2PE.AllowSpace = false;
            this.short1Inductance2PE.Location = new System.Drawing.Point(305, 41);
            this.short1Inductance2PE.Maximum = 1E+10;
            this.short1Inductance2PE.MaxLength = 9;
            this.short1Inductance2PE.Minimum = -1E+10;
            this.short1Inductance2PE.Name = "short1Inductance2PE";
            this.short1Inductance2PE.Size = new System.Drawing.Size(60, 20);
            this.short1Inductance2PE.TabIndex = 4;
            this.short1Inductance2PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short1Inductance2PE.ZeroNotAllowed = false;
            this.short1Inductance2PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // short1Inductance1PE
            // 
            this.short1Inductance1PE.AllowSpace = false;
            this.short1Inductance1PE.Location = new System.Drawing.Point(229, 41);
            this.short1Inductance1PE.Maximum = 1E+10;
            this.short1Inductance1PE.MaxLength = 9;
            this.short1Inductance1PE.Minimum = -1E+10;
            this.short1Inductance1PE.Name = "short1Inductance1PE";
            this.short1Inductance1PE.Size = new System.Drawing.Size(60, 20);
            this.short1Inductance1PE.TabIndex = 3;
            this.short1Inductance1PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short1Inductance1PE.ZeroNotAllowed = false;
            this.short1Inductance1PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // short1Inductance0PE
            // 
            this.short1Inductance0PE.AllowSpace = false;
            this.short1Inductance0PE.Location = new System.Drawing.Point(153, 41);
            this.short1Inductance0PE.Maximum = 1E+10;
            this.short1Inductance0PE.MaxLength = 9;
            this.short1Inductance0PE.Minimum = -1E+10;
            this.short1Inductance0PE.Name = "short1Inductance0PE";
            this.short1Inductance0PE.Size = new System.Drawing.Size(60, 20);
            this.short1Inductance0PE.TabIndex = 2;
            this.short1Inductance0PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short1Inductance0PE.ZeroNotAllowed = false;
            this.short1Inductance0PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // loadOffsetShort1FileRadioButton
            // 
            this.loadOffsetShort1FileRadioButton.AutoSize = true;
            this.loadOffsetShort1FileRadioButton.Location = new System.Drawing.Point(20, 68);
            this.loadOffsetShort1FileRadioButton.Name = "loadOffsetShort1FileRadioButton";
            this.loadOffsetShort1FileRadioButton.Size = new System.Drawing.Size(111, 17);
            this.loadOffsetShort1FileRadioButton.TabIndex = 7;
            this.loadOffsetShort1FileRadioButton.Text = "Load S1P from file";
            this.loadOffsetShort1FileRadioButton.UseVisualStyleBackColor = true;
            this.loadOffsetShort1FileRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // defineOffsetShort1RadioButton
            // 
            this.defineOffsetShort1RadioButton.AutoSize = true;
            this.defineOffsetShort1RadioButton.Checked = true;
            this.defineOffsetShort1RadioButton.Location = new System.Drawing.Point(21, 19);
            this.defineOffsetShort1RadioButton.Name = "defineOffsetShort1RadioButton";
            this.defineOffsetShort1RadioButton.Size = new System.Drawing.Size(118, 17);
            this.defineOffsetShort1RadioButton.TabIndex = 0;
            this.defineOffsetShort1RadioButton.TabStop = true;
            this.defineOffsetShort1RadioButton.Text = "Define circuit model";
            this.defineOffsetShort1RadioButton.UseVisualStyleBackColor = true;
            this.defineOffsetShort1RadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // loadShort1S1PButton
            // 
            this.loadShort1S1PButton.Location = new System.Drawing.Point(152, 64);
            this.loadShort1S1PButton.Name = "loadShort1S1PButton";
            this.loadShort1S1PButton.Size = new System.Drawing.Size(113, 24);
            this.loadShort1S1PButton.TabIndex = 8;
            this.loadShort1S1PButton.Text = "Load S1P file";
            this.loadShort1S1PButton.UseVisualStyleBackColor = true;
            this.loadShort1S1PButton.Visible = false;
            this.loadShort1S1PButton.Click += new System.EventHandler(this.LaunchSXPFileOpenDialog);
            // 
            // short1OffsetLengthLabel
            // 
            this.short1OffsetLengthLabel.AutoSize = true;
            this.short1OffsetLengthLabel.Location = new System.Drawing.Point(480, 25);
            this.short1OffsetLengthLabel.Name = "short1OffsetLengthLabel";
            this.short1OffsetLengthLabel.Size = new System.Drawing.Size(92, 13);
            this.short1OffsetLengthLabel.TabIndex = 0;
            this.short1OffsetLengthLabel.Text = "Offset length (mm)";
            // 
            // short1Inductance3Label
            // 
            this.short1Inductance3Label.AutoSize = true;
            this.short1Inductance3Label.Location = new System.Drawing.Point(378, 25);
            this.short1Inductance3Label.Name = "short1Inductance3Label";
            this.short1Inductance3Label.Size = new System.Drawing.Size(49, 13);
            this.short1Inductance3Label.TabIndex = 3;
            this.short1Inductance3Label.Text = "L3 (e-42)";
            // 
            // short1Inductance2Label
            // 
            this.short1Inductance2Label.AutoSize = true;
            this.short1Inductance2Label.Location = new System.Drawing.Point(302, 25);
            this.short1Inductance2Label.Name = "short1Inductance2Label";
            this.short1Inductance2Label.Size = new System.Drawing.Size(49, 13);
            this.short1Inductance2Label.TabIndex = 2;
            this.short1Inductance2Label.Text = "L2 (e-33)";
            // 
            // short1Inductance1Label
            // 
            this.short1Inductance1Label.AutoSize = true;
            this.short1Inductance1Label.Location = new System.Drawing.Point(226, 25);
            this.short1Inductance1Label.Name = "short1Inductance1Label";
            this.short1Inductance1Label.Size = new System.Drawing.Size(49, 13);
            this.short1Inductance1Label.TabIndex = 1;
            this.short1Inductance1Label.Text = "L1 (e-24)";
            // 
            // short1Inductance0Label
            // 
            this.short1Inductance0Label.AutoSize = true;
            this.short1Inductance0Label.Location = new System.Drawing.Point(150, 25);
            this.short1Inductance0Label.Name = "short1Inductance0Label";
            this.short1Inductance0Label.Size = new System.Drawing.Size(49, 13);
            this.short1Inductance0Label.TabIndex = 0;
            this.short1Inductance0Label.Text = "L0 (e-12)";
            // 
            // note1
            // 
            this.note1.AutoSize = true;
            this.note1.Location = new System.Drawing.Point(12, 364);
            this.note1.Name = "note1";
            this.note1.Size = new System.Drawing.Size(227, 13);
            this.note1.TabIndex = 0;
            this.note1.Text = "Where L(H) = L0 + L1 * f + L2 * f^2 + L3 * f^3  ";
            // 
            // serialNumberPE
            // 
            this.serialNumberPE.Location = new System.Drawing.Point(449, 43);
            this.serialNumberPE.MaxLength = 10;
            this.serialNumberPE.Name = "serialNumberPE";
            this.serialNumberPE.Size = new System.Drawing.Size(152, 20);
            this.serialNumberPE.TabIndex = 1;
            this.serialNumberPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.serialNumberPE.Validating += new System.ComponentModel.CancelEventHandler(this.SerialNumber_Validating);
            // 
            // serialNumberLabel
            // 
            this.serialNumberLabel.AutoSize = true;
            this.serialNumberLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.serialNumberLabel.Location = new System.Drawing.Point(370, 46);
            this.serialNumberLabel.Name = "serialNumberLabel";
            this.serialNumberLabel.Size = new System.Drawing.Size(73, 13);
            this.serialNumberLabel.TabIndex = 41;
            this.serialNumberLabel.Text = "Serial Number";
            // 
            // saveToDiskbutton
            // 
            this.saveToDiskbutton.AutoSize = true;
            this.saveToDiskbutton.Location = new System.Drawing.Point(152, 383);
            this.saveToDiskbutton.Name = "saveToDiskbutton";
            this.saveToDiskbutton.Size = new System.Drawing.Size(82, 23);
            this.saveToDiskbutton.TabIndex = 2;
            this.saveToDiskbutton.Text = "Save To Disk";
            this.saveToDiskbutton.UseVisualStyleBackColor = true;
            this.saveToDiskbutton.Click += new System.EventHandler(this.saveToDiskbutton_Click);
            // 
            // errProvider
            // 
            this.errProvider.ContainerControl = this;
            // 
            // UserDefineSSSDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(629, 446);
            this.Name = "UserDefineSSSDlg";
            this.Text = "User Defined Standard (SSST)";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UserDefineSSSDlg_FormClosing);
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.offsetShort3GroupBox.ResumeLayout(false);
            this.offsetShort3GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox3)).EndInit();
            this.offsetShort2GroupBox.ResumeLayout(false);
            this.offsetShort2GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox2)).EndInit();
            this.offsetShort1GroupBox.ResumeLayout(false);
            this.offsetShort1GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button applyButton;

        private System.Windows.Forms.MaskedTextBox connectorLabelPE;
        private System.Windows.Forms.Label connectorLabelLabel;

        private System.Windows.Forms.GroupBox offsetShort3GroupBox;
        private Dialog_Items.NumericTextBox short3OffsetLengthPE;
        private Dialog_Items.NumericTextBox short3Inductance3PE;
        private Dialog_Items.NumericTextBox short3Inductance2PE;
        private Dialog_Items.NumericTextBox short3Inductance1PE;
        private Dialog_Items.NumericTextBox short3Inductance0PE;
        private System.Windows.Forms.RadioButton loadOffsetShort3FileRadioButton;
        private System.Windows.Forms.RadioButton defineOffsetShort3RadioButton;
        private System.Windows.Forms.Button loadShort3S1PButton;
        private System.Windows.Forms.Label short3OffsetLengthLabel;
        private System.Windows.Forms.Label short3Inductance3Label;
        private System.Windows.Forms.Label short3Inductance2Label;
        private System.Windows.Forms.Label short3Inductance1Label;
        private System.Windows.Forms.Label short3Inductance0Label;

        private System.Windows.Forms.GroupBox offsetShort2GroupBox;
        private Dialog_Items.NumericTextBox short2OffsetLengthPE;
        private Dialog_Items.NumericTextBox short2Inductance3PE;
        private Dialog_Items.NumericTextBox short2Inductance2PE;
        private Dialog_Items.NumericTextBox short2Inductance1PE;
        private Dialog_Items.NumericTextBox short2Inductance0PE;
        private System.Windows.Forms.Label short2OffsetLengthLabel;
        private System.Windows.Forms.Label short2Inductance3Label;
        private System.Windows.Forms.Label short2Inductance2Label;
        private System.Windows.Forms.Label short2Inductance1Label;
        private System.Windows.Forms.Label short2Inductance0Label;

        private System.Windows.Forms.RadioButton loadOffsetShort2FileRadioButton;
        private System.Windows.Forms.RadioButton defineOffsetShort2RadioButton;
        private System.Windows.Forms.Button loadShort2S1PButton;

        private System.Windows.Forms.GroupBox offsetShort1GroupBox;
        private Dialog_Items.NumericTextBox short1OffsetLengthPE;
        private Dialog_Items.NumericTextBox short1Inductance3PE;
        private Dialog_Items.NumericTextBox short1Inductance2PE;
        private Dialog_Items.NumericTextBox short1Inductance1PE;
        private Dialog_Items.NumericTextBox short1Inductance0PE;
        private System.Windows.Forms.RadioButton loadOffsetShort1FileRadioButton;
        private System.Windows.Forms.RadioButton defineOffsetShort1RadioButton;
        private System.Windows.Forms.Button loadShort1S1PButton;
        private System.Windows.Forms.Label short1OffsetLengthLabel;
        private System.Windows.Forms.Label short1Inductance3Label;
        private System.Windows.Forms.Label short1Inductance2Label;
        private System.Windows.Forms.Label short1Inductance1Label;
        private System.Windows.Forms.Label short1Inductance0Label;

        private System.Windows.Forms.Label note1;
        private System.Windows.Forms.PictureBox psToMMPictureBox2;
        private System.Windows.Forms.PictureBox psToMMPictureBox;
        private System.Windows.Forms.PictureBox psToMMPictureBox3;
        private System.Windows.Forms.Label lbOSShort1SerialNumber;
        private System.Windows.Forms.TextBox txtOSShort1SerialNumber;
        private System.Windows.Forms.Label lbOSShort2SerialNumber;
        private System.Windows.Forms.TextBox txtOSShort2SerialNumber;
        private System.Windows.Forms.Label lbOSShort3SerialNumber;
        private System.Windows.Forms.TextBox txtOSShort3SerialNumber;

        private System.Windows.Forms.TextBox serialNumberPE;
        private System.Windows.Forms.Label serialNumberLabel;
        private System.Windows.Forms.Button saveToDiskbutton;

        //add for error
        private System.Windows.Forms.ErrorProvider errProvider;

    }
}
