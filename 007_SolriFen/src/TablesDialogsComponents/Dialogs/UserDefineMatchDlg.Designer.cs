namespace SolriFen.TablesDialogsComponents.Dialogs
{
	public partial class UserDefineMatchDlg
	{
		/// <summary>
		///  Required designer variable.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SolriFen.TablesDialogsComponents.Dialogs.UserDefineMatchDlg));
			this.cancelButton = new System.Windows.Forms.Button();
			this.applyButton = new System.Windows.Forms.Button();
			this.broadbandLoadGroupBox = new System.Windows.Forms.GroupBox();
			this.polynomialNote = new System.Windows.Forms.Label();
			this.BBLoad2GroupBox = new System.Windows.Forms.GroupBox();
			this.editPolyTermsLoad2 = new System.Windows.Forms.Button();
			this.psToMMPictureBox2 = new System.Windows.Forms.PictureBox();
			this.load2Inductance0PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.load2LineLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.load2CapacitancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.load2CapacitanceLabel = new System.Windows.Forms.Label();
			this.load2ImpedancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.load2ResistancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.defineLoad2RadioButton = new System.Windows.Forms.RadioButton();
			this.load2Inductance0Label = new System.Windows.Forms.Label();
			this.load2LoadS1PButton = new System.Windows.Forms.Button();
			this.load2ResistanceLabel = new System.Windows.Forms.Label();
			this.loadLoad2FileRadioButton = new System.Windows.Forms.RadioButton();
			this.load2ImpedanceLabel = new System.Windows.Forms.Label();
			this.load2LineLengthLabel = new System.Windows.Forms.Label();
			this.BBLoad1GroupBox = new System.Windows.Forms.GroupBox();
			this.editPolyTermsLoad1 = new System.Windows.Forms.Button();
			this.psToMMPictureBox = new System.Windows.Forms.PictureBox();
			this.load1Inductance0PE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.load1LineLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.load1ImpedancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.load1CapacitanceLabel = new System.Windows.Forms.Label();
			this.load1CapacitancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.load1ResistancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
			this.defineLoad1RadioButton = new System.Windows.Forms.RadioButton();
			this.load1Inductance0Label = new System.Windows.Forms.Label();
			this.load1LoadS1PButton = new System.Windows.Forms.Button();
			this.load1ResistanceLabel = new System.Windows.Forms.Label();
			this.loadLoad1FileRadioButton = new System.Windows.Forms.RadioButton();
			this.load1ImpedanceLabel = new System.Windows.Forms.Label();
			this.load1LineLengthLabel = new System.Windows.Forms.Label();
			this.note1 = new System.Windows.Forms.Label();
			this.broadbandLoad1ModelPic = new System.Windows.Forms.PictureBox();
			this.scrollablePanel.SuspendLayout();
			this.toolStripContainer.ContentPanel.SuspendLayout();
			this.toolStripContainer.SuspendLayout();
			this.broadbandLoadGroupBox.SuspendLayout();
			this.BBLoad2GroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox2)).BeginInit();
			this.BBLoad1GroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.broadbandLoad1ModelPic)).BeginInit();
			this.SuspendLayout();
			this.scrollablePanel.Controls.Add(this.broadbandLoadGroupBox);
			this.scrollablePanel.Controls.Add(this.cancelButton);
			this.scrollablePanel.Controls.Add(this.applyButton);
			this.scrollablePanel.Size = new System.Drawing.Size(979, 495);
			// 
			// toolStripContainer
			// 
			this.toolStripContainer.BottomToolStripPanelVisible = true;
			// 
			// toolStripContainer.ContentPanel
			// 
			this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(979, 495);
			this.toolStripContainer.LeftToolStripPanelVisible = true;
			this.toolStripContainer.RightToolStripPanelVisible = true;
			this.toolStripContainer.Size = new System.Drawing.Size(979, 520);
			this.toolStripContainer.TopToolStripPanelVisible = true;
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(358, 284);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 3;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// applyButton
			// 
			this.applyButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.applyButton.Location = new System.Drawing.Point(250, 284);
			this.applyButton.Name = "applyButton";
			this.applyButton.Size = new System.Drawing.Size(75, 23);
			this.applyButton.TabIndex = 2;
			this.applyButton.Text = "OK";
			this.applyButton.UseVisualStyleBackColor = true;
			this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
			// 
			// broadbandLoadGroupBox
			// 
			this.broadbandLoadGroupBox.Controls.Add(this.polynomialNote);
			this.broadbandLoadGroupBox.Controls.Add(this.BBLoad2GroupBox);
			this.broadbandLoadGroupBox.Controls.Add(this.BBLoad1GroupBox);
			this.broadbandLoadGroupBox.Controls.Add(this.note1);
			this.broadbandLoadGroupBox.Controls.Add(this.broadbandLoad1ModelPic);
			this.broadbandLoadGroupBox.Location = new System.Drawing.Point(10, 16);
			this.broadbandLoadGroupBox.Name = "broadbandLoadGroupBox";
			this.broadbandLoadGroupBox.Size = new System.Drawing.Size(661, 251);
			this.broadbandLoadGroupBox.TabIndex = 1;
			this.broadbandLoadGroupBox.TabStop = false;
			this.broadbandLoadGroupBox.Text = "Broadband Load";
			// 
			// polynomialNote
			// 
			this.polynomialNote.AutoSize = true;
			this.polynomialNote.Location = new System.Drawing.Point(9, 163);
			this.polynomialNote.Name = "polynomialNote";
			this.polynomialNote.Size = new System.Drawing.Size(149, 13);
			this.polynomialNote.TabIndex = 24;
			this.polynomialNote.Text = "l0,L0,C0 are polynomial coeff0";
			// 
			// BBLoad2GroupBox
			// 
			this.BBLoad2GroupBox.Controls.Add(this.editPolyTermsLoad2);
			this.BBLoad2GroupBox.Controls.Add(this.psToMMPictureBox2);
			this.BBLoad2GroupBox.Controls.Add(this.load2Inductance0PE);
			this.BBLoad2GroupBox.Controls.Add(this.load2LineLengthPE);
			this.BBLoad2GroupBox.Controls.Add(this.load2CapacitancePE);
			this.BBLoad2GroupBox.Controls.Add(this.load2CapacitanceLabel);
			this.BBLoad2GroupBox.Controls.Add(this.load2ImpedancePE);
			this.BBLoad2GroupBox.Controls.Add(this.load2ResistancePE);
			this.BBLoad2GroupBox.Controls.Add(this.defineLoad2RadioButton);
			this.BBLoad2GroupBox.Controls.Add(this.load2Inductance0Label);
			this.BBLoad2GroupBox.Controls.Add(this.load2LoadS1PButton);
			this.BBLoad2GroupBox.Controls.Add(this.load2ResistanceLabel);
			this.BBLoad2GroupBox.Controls.Add(this.loadLoad2FileRadioButton);
			this.BBLoad2GroupBox.Controls.Add(this.load2ImpedanceLabel);
			this.BBLoad2GroupBox.Controls.Add(this.load2LineLengthLabel);
			this.BBLoad2GroupBox.Location = new System.Drawing.Point(234, 129);
			this.BBLoad2GroupBox.Name = "BBLoad2GroupBox";
			this.BBLoad2GroupBox.Size = new System.Drawing.Size(417, 115);
			this.BBLoad2GroupBox.TabIndex = 2;
			this.BBLoad2GroupBox.TabStop = false;
			this.BBLoad2GroupBox.Text = "Port 2 Match";
			// 
			// editPolyTermsLoad2
			// 
			this.editPolyTermsLoad2.Location = new System.Drawing.Point(190, 89);
			this.editPolyTermsLoad2.Name = "editPolyTermsLoad2";
			this.editPolyTermsLoad2.Size = new System.Drawing.Size(211, 24);
			this.editPolyTermsLoad2.TabIndex = 40;
			this.editPolyTermsLoad2.Text = "Edit Polynomial Terms(Length,Ind.,Cap.)";
			this.editPolyTermsLoad2.UseVisualStyleBackColor = true;
			this.editPolyTermsLoad2.Visible = false;
			this.editPolyTermsLoad2.Click += new System.EventHandler(this.editPolyTermsLoad2_Click);
			// 
			// psToMMPictureBox2
			// 
			this.psToMMPictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("psToMMPictureBox2.Image")));
			this.psToMMPictureBox2.Location = new System.Drawing.Point(228, 44);
			this.psToMMPictureBox2.Name = "psToMMPictureBox2";
			this.psToMMPictureBox2.Size = new System.Drawing.Size(13, 17);
			this.psToMMPictureBox2.TabIndex = 38;
			this.psToMMPictureBox2.TabStop = false;
			this.psToMMPictureBox2.Click += new System.EventHandler(this.psToMMPictureBox_Click);
			// 
			// load2Inductance0PE
			// 
			this.load2Inductance0PE.AllowSpace = false;
			this.load2Inductance0PE.Location = new System.Drawing.Point(265, 64);
			this.load2Inductance0PE.Maximum = 10000000000D;
			this.load2Inductance0PE.MaxLength = 9;
			this.load2Inductance0PE.Minimum = -10000000000D;
			this.load2Inductance0PE.Name = "load2Inductance0PE";
			this.load2Inductance0PE.Size = new System.Drawing.Size(60, 20);
			this.load2Inductance0PE.TabIndex = 6;
			this.load2Inductance0PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.load2Inductance0PE.ZeroNotAllowed = false;
			this.load2Inductance0PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// load2LineLengthPE
			// 
			this.load2LineLengthPE.AllowSpace = false;
			this.load2LineLengthPE.Location = new System.Drawing.Point(190, 64);
			this.load2LineLengthPE.Maximum = 10000000000D;
			this.load2LineLengthPE.MaxLength = 9;
			this.load2LineLengthPE.Minimum = -10000000000D;
			this.load2LineLengthPE.Name = "load2LineLengthPE";
			this.load2LineLengthPE.Size = new System.Drawing.Size(60, 20);
			this.load2LineLengthPE.TabIndex = 5;
			this.load2LineLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.load2LineLengthPE.ZeroNotAllowed = false;
			this.load2LineLengthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// load2CapacitancePE
			// 
			this.load2CapacitancePE.AllowSpace = false;
			this.load2CapacitancePE.Location = new System.Drawing.Point(341, 63);
			this.load2CapacitancePE.Maximum = 10000000000D;
			this.load2CapacitancePE.MaxLength = 9;
			this.load2CapacitancePE.Minimum = -10000000000D;
			this.load2CapacitancePE.Name = "load2CapacitancePE";
			this.load2CapacitancePE.Size = new System.Drawing.Size(60, 20);
			this.load2CapacitancePE.TabIndex = 7;
			this.load2CapacitancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.load2CapacitancePE.ZeroNotAllowed = false;
			this.load2CapacitancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// load2CapacitanceLabel
			// 
			this.load2CapacitanceLabel.AutoSize = true;
			this.load2CapacitanceLabel.Location = new System.Drawing.Point(338, 48);
			this.load2CapacitanceLabel.Name = "load2CapacitanceLabel";
			this.load2CapacitanceLabel.Size = new System.Drawing.Size(50, 13);
			this.load2CapacitanceLabel.TabIndex = 0;
			this.load2CapacitanceLabel.Text = "C0 (e-15)";
			// 
			// load2ImpedancePE
			// 
			this.load2ImpedancePE.AllowSpace = false;
			this.load2ImpedancePE.Location = new System.Drawing.Point(114, 64);
			this.load2ImpedancePE.Maximum = 10000000000D;
			this.load2ImpedancePE.MaxLength = 9;
			this.load2ImpedancePE.Minimum = 0;
			this.load2ImpedancePE.Name = "load2ImpedancePE";
			this.load2ImpedancePE.Size = new System.Drawing.Size(60, 20);
			this.load2ImpedancePE.TabIndex = 4;
			this.load2ImpedancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.load2ImpedancePE.ZeroNotAllowed = true;
			this.load2ImpedancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// load2ResistancePE
			// 
			this.load2ResistancePE.AllowSpace = false;
			this.load2ResistancePE.Location = new System.Drawing.Point(39, 63);
			this.load2ResistancePE.Maximum = 10000000000D;
			this.load2ResistancePE.MaxLength = 9;
			this.load2ResistancePE.Minimum = -10000000000D;
			this.load2ResistancePE.Name = "load2ResistancePE";
			this.load2ResistancePE.Size = new System.Drawing.Size(60, 20);
			this.load2ResistancePE.TabIndex = 3;
			this.load2ResistancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.load2ResistancePE.ZeroNotAllowed = false;
			this.load2ResistancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// defineLoad2RadioButton
			// 
			this.defineLoad2RadioButton.AutoSize = true;
			this.defineLoad2RadioButton.Checked = true;
			this.defineLoad2RadioButton.Location = new System.Drawing.Point(10, 19);
			this.defineLoad2RadioButton.Name = "defineLoad2RadioButton";
			this.defineLoad2RadioButton.Size = new System.Drawing.Size(118, 17);
			this.defineLoad2RadioButton.TabIndex = 1;
			this.defineLoad2RadioButton.TabStop = true;
			this.defineLoad2RadioButton.Text = "Define circuit model";
			this.defineLoad2RadioButton.UseVisualStyleBackColor = true;
			// 
			// load2Inductance0Label
			// 
			this.load2Inductance0Label.AutoSize = true;
			this.load2Inductance0Label.Location = new System.Drawing.Point(262, 48);
			this.load2Inductance0Label.Name = "load2Inductance0Label";
			this.load2Inductance0Label.Size = new System.Drawing.Size(49, 13);
			this.load2Inductance0Label.TabIndex = 0;
			this.load2Inductance0Label.Text = "L0 (e-12)";
			// 
			// load2LoadS1PButton
			// 
			this.load2LoadS1PButton.Location = new System.Drawing.Point(141, 86);
			this.load2LoadS1PButton.Name = "load2LoadS1PButton";
			this.load2LoadS1PButton.Size = new System.Drawing.Size(113, 24);
			this.load2LoadS1PButton.TabIndex = 8;
			this.load2LoadS1PButton.Text = "Load S1P file";
			this.load2LoadS1PButton.UseVisualStyleBackColor = true;
			this.load2LoadS1PButton.Visible = false;
			// 
			// load2ResistanceLabel
			// 
			this.load2ResistanceLabel.AutoSize = true;
			this.load2ResistanceLabel.Location = new System.Drawing.Point(36, 48);
			this.load2ResistanceLabel.Name = "load2ResistanceLabel";
			this.load2ResistanceLabel.Size = new System.Drawing.Size(51, 13);
			this.load2ResistanceLabel.TabIndex = 0;
			this.load2ResistanceLabel.Text = "R (Ohms)";
			// 
			// loadLoad2FileRadioButton
			// 
			this.loadLoad2FileRadioButton.AutoSize = true;
			this.loadLoad2FileRadioButton.Location = new System.Drawing.Point(6, 90);
			this.loadLoad2FileRadioButton.Name = "loadLoad2FileRadioButton";
			this.loadLoad2FileRadioButton.Size = new System.Drawing.Size(111, 17);
			this.loadLoad2FileRadioButton.TabIndex = 2;
			this.loadLoad2FileRadioButton.Text = "Load S1P from file";
			this.loadLoad2FileRadioButton.UseVisualStyleBackColor = true;
			// 
			// load2ImpedanceLabel
			// 
			this.load2ImpedanceLabel.AutoSize = true;
			this.load2ImpedanceLabel.Location = new System.Drawing.Point(111, 48);
			this.load2ImpedanceLabel.Name = "load2ImpedanceLabel";
			this.load2ImpedanceLabel.Size = new System.Drawing.Size(56, 13);
			this.load2ImpedanceLabel.TabIndex = 0;
			this.load2ImpedanceLabel.Text = "Z0 (Ohms)";
			// 
			// load2LineLengthLabel
			// 
			this.load2LineLengthLabel.AutoSize = true;
			this.load2LineLengthLabel.Location = new System.Drawing.Point(187, 48);
			this.load2LineLengthLabel.Name = "load2LineLengthLabel";
			this.load2LineLengthLabel.Size = new System.Drawing.Size(40, 13);
			this.load2LineLengthLabel.TabIndex = 0;
			this.load2LineLengthLabel.Text = "l0 (mm)";
			// 
			// BBLoad1GroupBox
			// 
			this.BBLoad1GroupBox.Controls.Add(this.editPolyTermsLoad1);
			this.BBLoad1GroupBox.Controls.Add(this.psToMMPictureBox);
			this.BBLoad1GroupBox.Controls.Add(this.load1Inductance0PE);
			this.BBLoad1GroupBox.Controls.Add(this.load1LineLengthPE);
			this.BBLoad1GroupBox.Controls.Add(this.load1ImpedancePE);
			this.BBLoad1GroupBox.Controls.Add(this.load1CapacitanceLabel);
			this.BBLoad1GroupBox.Controls.Add(this.load1CapacitancePE);
			this.BBLoad1GroupBox.Controls.Add(this.load1ResistancePE);
			this.BBLoad1GroupBox.Controls.Add(this.defineLoad1RadioButton);
			this.BBLoad1GroupBox.Controls.Add(this.load1Inductance0Label);
			this.BBLoad1GroupBox.Controls.Add(this.load1LoadS1PButton);
			this.BBLoad1GroupBox.Controls.Add(this.load1ResistanceLabel);
			this.BBLoad1GroupBox.Controls.Add(this.loadLoad1FileRadioButton);
			this.BBLoad1GroupBox.Controls.Add(this.load1ImpedanceLabel);
			this.BBLoad1GroupBox.Controls.Add(this.load1LineLengthLabel);
			this.BBLoad1GroupBox.Location = new System.Drawing.Point(234, 10);
			this.BBLoad1GroupBox.Name = "BBLoad1GroupBox";
			this.BBLoad1GroupBox.Size = new System.Drawing.Size(417, 113);
			this.BBLoad1GroupBox.TabIndex = 1;
			this.BBLoad1GroupBox.TabStop = false;
			this.BBLoad1GroupBox.Text = "Port 1 Match";
			// 
			// editPolyTermsLoad1
			// 
			this.editPolyTermsLoad1.Location = new System.Drawing.Point(190, 84);
			this.editPolyTermsLoad1.Name = "editPolyTermsLoad1";
			this.editPolyTermsLoad1.Size = new System.Drawing.Size(211, 24);
			this.editPolyTermsLoad1.TabIndex = 39;
			this.editPolyTermsLoad1.Text = "Edit Polynomial Terms(Length,Ind.,Cap.)";
			this.editPolyTermsLoad1.UseVisualStyleBackColor = true;
			this.editPolyTermsLoad1.Visible = false;
			this.editPolyTermsLoad1.Click += new System.EventHandler(this.editPolyTermsLoad1_Click);
			// 
			// psToMMPictureBox
			// 
			this.psToMMPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("psToMMPictureBox.Image")));
			this.psToMMPictureBox.Location = new System.Drawing.Point(228, 41);
			this.psToMMPictureBox.Name = "psToMMPictureBox";
			this.psToMMPictureBox.Size = new System.Drawing.Size(13, 17);
			this.psToMMPictureBox.TabIndex = 37;
			this.psToMMPictureBox.TabStop = false;
			this.psToMMPictureBox.Click += new System.EventHandler(this.psToMMPictureBox_Click);
			// 
			// load1Inductance0PE
			// 
			this.load1Inductance0PE.AllowSpace = false;
			this.load1Inductance0PE.Location = new System.Drawing.Point(265, 61);
			this.load1Inductance0PE.Maximum = 10000000000D;
			this.load1Inductance0PE.MaxLength = 9;
			this.load1Inductance0PE.Minimum = -10000000000D;
			this.load1Inductance0PE.Name = "load1Inductance0PE";
			this.load1Inductance0PE.Size = new System.Drawing.Size(60, 20);
			this.load1Inductance0PE.TabIndex = 6;
			this.load1Inductance0PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.load1Inductance0PE.ZeroNotAllowed = false;
			this.load1Inductance0PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// load1LineLengthPE
			// 
			this.load1LineLengthPE.AllowSpace = false;
			this.load1LineLengthPE.Location = new System.Drawing.Point(190, 62);
			this.load1LineLengthPE.Maximum = 10000000000D;
			this.load1LineLengthPE.MaxLength = 9;
			this.load1LineLengthPE.Minimum = -10000000000D;
			this.load1LineLengthPE.Name = "load1LineLengthPE";
			this.load1LineLengthPE.Size = new System.Drawing.Size(60, 20);
			this.load1LineLengthPE.TabIndex = 5;
			this.load1LineLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.load1LineLengthPE.ZeroNotAllowed = false;
			this.load1LineLengthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// load1ImpedancePE
			// 
			this.load1ImpedancePE.AllowSpace = false;
			this.load1ImpedancePE.Location = new System.Drawing.Point(114, 62);
			this.load1ImpedancePE.Maximum = 10000000000D;
			this.load1ImpedancePE.MaxLength = 9;
			this.load1ImpedancePE.Minimum = 0;
			this.load1ImpedancePE.Name = "load1ImpedancePE";
			this.load1ImpedancePE.Size = new System.Drawing.Size(60, 20);
			this.load1ImpedancePE.TabIndex = 4;
			this.load1ImpedancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.load1ImpedancePE.ZeroNotAllowed = true;
			this.load1ImpedancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// load1CapacitanceLabel
			// 
			this.load1CapacitanceLabel.AutoSize = true;
			this.load1CapacitanceLabel.Location = new System.Drawing.Point(338, 45);
			this.load1CapacitanceLabel.Name = "load1CapacitanceLabel";
			this.load1CapacitanceLabel.Size = new System.Drawing.Size(50, 13);
			this.load1CapacitanceLabel.TabIndex = 0;
			this.load1CapacitanceLabel.Text = "C0 (e-15)";
			// 
			// load1CapacitancePE
			// 
			this.load1CapacitancePE.AllowSpace = false;
			this.load1CapacitancePE.Location = new System.Drawing.Point(341, 61);
			this.load1CapacitancePE.Maximum = 10000000000D;
			this.load1CapacitancePE.MaxLength = 9;
			this.load1CapacitancePE.Minimum = -10000000000D;
			this.load1CapacitancePE.Name = "load1CapacitancePE";
			this.load1CapacitancePE.Size = new System.Drawing.Size(60, 20);
			this.load1CapacitancePE.TabIndex = 7;
			this.load1CapacitancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.load1CapacitancePE.ZeroNotAllowed = false;
			this.load1CapacitancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// load1ResistancePE
			// 
			this.load1ResistancePE.AllowSpace = false;
			this.load1ResistancePE.Location = new System.Drawing.Point(39, 62);
			this.load1ResistancePE.Maximum = 10000000000D;
			this.load1ResistancePE.MaxLength = 9;
			this.load1ResistancePE.Minimum = -10000000000D;
			this.load1ResistancePE.Name = "load1ResistancePE";
			this.load1ResistancePE.Size = new System.Drawing.Size(60, 20);
			this.load1ResistancePE.TabIndex = 3;
			this.load1ResistancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.load1ResistancePE.ZeroNotAllowed = false;
			this.load1ResistancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// defineLoad1RadioButton
			// 
			this.defineLoad1RadioButton.AutoSize = true;
			this.defineLoad1RadioButton.Checked = true;
			this.defineLoad1RadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.defineLoad1RadioButton.Location = new System.Drawing.Point(10, 19);
			this.defineLoad1RadioButton.Name = "defineLoad1RadioButton";
			this.defineLoad1RadioButton.Size = new System.Drawing.Size(118, 17);
			this.defineLoad1RadioButton.TabIndex = 1;
			this.defineLoad1RadioButton.TabStop = true;
			this.defineLoad1RadioButton.Text = "Define circuit model";
			this.defineLoad1RadioButton.UseVisualStyleBackColor = true;
			// 
			// load1Inductance0Label
			// 
			this.load1Inductance0Label.AutoSize = true;
			this.load1Inductance0Label.Location = new System.Drawing.Point(262, 45);
			this.load1Inductance0Label.Name = "load1Inductance0Label";
			this.load1Inductance0Label.Size = new System.Drawing.Size(49, 13);
			this.load1Inductance0Label.TabIndex = 0;
			this.load1Inductance0Label.Text = "L0 (e-12)";
			// 
			// load1LoadS1PButton
			// 
			this.load1LoadS1PButton.Location = new System.Drawing.Point(145, 84);
			this.load1LoadS1PButton.Name = "load1LoadS1PButton";
			this.load1LoadS1PButton.Size = new System.Drawing.Size(113, 24);
			this.load1LoadS1PButton.TabIndex = 8;
			this.load1LoadS1PButton.Text = "Load S1P file";
			this.load1LoadS1PButton.UseVisualStyleBackColor = true;
			this.load1LoadS1PButton.Visible = false;
			// 
			// load1ResistanceLabel
			// 
			this.load1ResistanceLabel.AutoSize = true;
			this.load1ResistanceLabel.Location = new System.Drawing.Point(36, 46);
			this.load1ResistanceLabel.Name = "load1ResistanceLabel";
			this.load1ResistanceLabel.Size = new System.Drawing.Size(51, 13);
			this.load1ResistanceLabel.TabIndex = 0;
			this.load1ResistanceLabel.Text = "R (Ohms)";
			// 
			// loadLoad1FileRadioButton
			// 
			this.loadLoad1FileRadioButton.AutoSize = true;
			this.loadLoad1FileRadioButton.Location = new System.Drawing.Point(10, 88);
			this.loadLoad1FileRadioButton.Name = "loadLoad1FileRadioButton";
			this.loadLoad1FileRadioButton.Size = new System.Drawing.Size(111, 17);
			this.loadLoad1FileRadioButton.TabIndex = 2;
			this.loadLoad1FileRadioButton.Text = "Load S1P from file";
			this.loadLoad1FileRadioButton.UseVisualStyleBackColor = true;
			// 
			// load1ImpedanceLabel
			// 
			this.load1ImpedanceLabel.AutoSize = true;
			this.load1ImpedanceLabel.Location = new System.Drawing.Point(111, 46);
			this.load1ImpedanceLabel.Name = "load1ImpedanceLabel";
			this.load1ImpedanceLabel.Size = new System.Drawing.Size(56, 13);
			this.load1ImpedanceLabel.TabIndex = 0;
			this.load1ImpedanceLabel.Text = "Z0 (Ohms)";
			// 
			// load1LineLengthLabel
			// 
			this.load1LineLengthLabel.AutoSize = true;
			this.load1LineLengthLabel.Location = new System.Drawing.Point(187, 46);
			this.load1LineLengthLabel.Name = "load1LineLengthLabel";
			this.load1LineLengthLabel.Size = new System.Drawing.Size(40, 13);
			this.load1LineLengthLabel.TabIndex = 0;
			this.load1LineLengthLabel.Text = "l0 (mm)";
			// 
			// note1
			// 
			this.note1.AutoSize = true;
			this.note1.Location = new System.Drawing.Point(9, 150);
			this.note1.Name = "note1";
			this.note1.Size = new System.Drawing.Size(202, 13);
			this.note1.TabIndex = 0;
			this.note1.Text = "l0*: air equivalent length polynomial coef0";
			// 
			// broadbandLoad1ModelPic
			// 
			this.broadbandLoad1ModelPic.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.broadbandLoad1ModelPic.Image = global::SolriFen.Properties.Resources.loadModel;
			this.broadbandLoad1ModelPic.Location = new System.Drawing.Point(12, 19);
			this.broadbandLoad1ModelPic.Name = "broadbandLoad1ModelPic";
			this.broadbandLoad1ModelPic.Size = new System.Drawing.Size(216, 127);
			this.broadbandLoad1ModelPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.broadbandLoad1ModelPic.TabIndex = 22;
			this.broadbandLoad1ModelPic.TabStop = false;
			// 
			// UserDefineMatchDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(979, 520);
			this.Name = "UserDefineMatchDlg";
			this.Text = "User Define Match Devices";
			this.scrollablePanel.ResumeLayout(false);
			this.toolStripContainer.ContentPanel.ResumeLayout(false);
			this.toolStripContainer.ResumeLayout(false);
			this.toolStripContainer.PerformLayout();
			this.broadbandLoadGroupBox.ResumeLayout(false);
			this.broadbandLoadGroupBox.PerformLayout();
			this.BBLoad2GroupBox.ResumeLayout(false);
			this.BBLoad2GroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox2)).EndInit();
			this.BBLoad1GroupBox.ResumeLayout(false);
			this.BBLoad1GroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.broadbandLoad1ModelPic)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button applyButton;
        private System.Windows.Forms.GroupBox broadbandLoadGroupBox;
        private System.Windows.Forms.GroupBox BBLoad2GroupBox;
        private System.Windows.Forms.PictureBox psToMMPictureBox2;
        private TablesDialogsComponents.Dialog_Items.NumericTextBox load2Inductance0PE;
        private TablesDialogsComponents.Dialog_Items.NumericTextBox load2LineLengthPE;
        private TablesDialogsComponents.Dialog_Items.NumericTextBox load2CapacitancePE;
        private System.Windows.Forms.Label load2CapacitanceLabel;
        private TablesDialogsComponents.Dialog_Items.NumericTextBox load2ImpedancePE;
        private TablesDialogsComponents.Dialog_Items.NumericTextBox load2ResistancePE;
        private System.Windows.Forms.RadioButton defineLoad2RadioButton;
        private System.Windows.Forms.Label load2Inductance0Label;
        private System.Windows.Forms.Button load2LoadS1PButton;
        private System.Windows.Forms.Label load2ResistanceLabel;
        private System.Windows.Forms.RadioButton loadLoad2FileRadioButton;
        private System.Windows.Forms.Label load2ImpedanceLabel;
        private System.Windows.Forms.Label load2LineLengthLabel;
        private System.Windows.Forms.GroupBox BBLoad1GroupBox;
        private System.Windows.Forms.PictureBox psToMMPictureBox;
        private TablesDialogsComponents.Dialog_Items.NumericTextBox load1Inductance0PE;
        private TablesDialogsComponents.Dialog_Items.NumericTextBox load1LineLengthPE;
        private TablesDialogsComponents.Dialog_Items.NumericTextBox load1ImpedancePE;
        private System.Windows.Forms.Label load1CapacitanceLabel;
        private TablesDialogsComponents.Dialog_Items.NumericTextBox load1CapacitancePE;
        private TablesDialogsComponents.Dialog_Items.NumericTextBox load1ResistancePE;
        private System.Windows.Forms.RadioButton defineLoad1RadioButton;
        private System.Windows.Forms.Label load1Inductance0Label;
        private System.Windows.Forms.Button load1LoadS1PButton;
        private System.Windows.Forms.Label load1ResistanceLabel;
        private System.Windows.Forms.RadioButton loadLoad1FileRadioButton;
        private System.Windows.Forms.Label load1ImpedanceLabel;
        private System.Windows.Forms.Label load1LineLengthLabel;
        private System.Windows.Forms.Label note1;
        private System.Windows.Forms.PictureBox broadbandLoad1ModelPic;
        private System.Windows.Forms.Button editPolyTermsLoad1;
        private System.Windows.Forms.Button editPolyTermsLoad2;
        private System.Windows.Forms.Label polynomialNote;
	}
}
