namespace SolriFen.TablesDialogsComponents.Dialogs
{
    partial class TwoPortCalSetupMTRLCoaxialDlg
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
            this.trlLineDefTableControl = new SolriFen.TablesDialogsComponents.Dialogs.RFCalibration.UserControls.MTRLLineDefTableControl();
            this.referencePlanLocationGroupBox = new System.Windows.Forms.GroupBox();
            this.middleOfLine1RadioButton = new System.Windows.Forms.RadioButton();
            this.endOfLine1RadioButton = new System.Windows.Forms.RadioButton();
            this.lineRepresentationGrpBox = new System.Windows.Forms.GroupBox();
            this.EffectiveLengthNote = new System.Windows.Forms.Label();
            this.phyLengthRadioButton = new System.Windows.Forms.RadioButton();
            this.delayRadioButton = new System.Windows.Forms.RadioButton();
            this.lengthRadioButton = new System.Windows.Forms.RadioButton();
            this.refImpedanceLabel = new System.Windows.Forms.Label();
            this.refImpedancePE = new System.Windows.Forms.NumericUpDown();
            this.dielectricLabel = new System.Windows.Forms.Label();
            this.dielectricPE = new System.Windows.Forms.NumericUpDown();
            this.ReflectionComponentGrpBox = new System.Windows.Forms.GroupBox();
            this.passivityCheckBox = new System.Windows.Forms.CheckBox();
            this.reflectionTypeLabel = new System.Windows.Forms.Label();
            this.reflectionTypeDropBox = new System.Windows.Forms.ComboBox();
            this.shortOffsetLengthPE = new System.Windows.Forms.NumericUpDown();
            this.shortOffsetLengthLabel = new System.Windows.Forms.Label();
            this.openOffsetLengthPE = new System.Windows.Forms.NumericUpDown();
            this.openOffsetLengthLabel = new System.Windows.Forms.Label();
            this.optLenSuperWeightChkBox = new System.Windows.Forms.CheckBox();
            this.matchInfoBtn = new System.Windows.Forms.Button();
            this.useMatch = new System.Windows.Forms.CheckBox();
            this.kitGroupBox = new System.Windows.Forms.GroupBox();
            this.kitTextBox = new System.Windows.Forms.TextBox();
            this.loadButton = new System.Windows.Forms.Button();
            this.kitnameLabel = new System.Windows.Forms.Label();
            this.saveButton = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.restoreDefaultBtn = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.optLenSuperWeighChkBox = new System.Windows.Forms.CheckBox();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.referencePlanLocationGroupBox.SuspendLayout();
            this.lineRepresentationGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dielectricPE)).BeginInit();
            this.ReflectionComponentGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthPE)).BeginInit();
            this.kitGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.optLenSuperWeightChkBox);
            this.scrollablePanel.Controls.Add(this.matchInfoBtn);
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.useMatch);
            this.scrollablePanel.Controls.Add(this.button1);
            this.scrollablePanel.Controls.Add(this.restoreDefaultBtn);
            this.scrollablePanel.Controls.Add(this.kitGroupBox);
            this.scrollablePanel.Controls.Add(this.ReflectionComponentGrpBox);
            this.scrollablePanel.Controls.Add(this.dielectricPE);
            this.scrollablePanel.Controls.Add(this.dielectricLabel);
            this.scrollablePanel.Controls.Add(this.refImpedancePE);
            this.scrollablePanel.Controls.Add(this.refImpedanceLabel);
            this.scrollablePanel.Controls.Add(this.lineRepresentationGrpBox);
            this.scrollablePanel.Controls.Add(this.referencePlanLocationGroupBox);
            this.scrollablePanel.Controls.Add(this.trlLineDefTableControl);
            this.scrollablePanel.Size = new System.Drawing.Size(843, 589);
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(843, 589);
            this.toolStripContainer.Size = new System.Drawing.Size(843, 589);
            // 
            // trlLineDefTableControl
            // 
            this.trlLineDefTableControl.Location = new System.Drawing.Point(11, 100);
            this.trlLineDefTableControl.Name = "trlLineDefTableControl";
            this.trlLineDefTableControl.Size = new System.Drawing.Size(816, 298);
            this.trlLineDefTableControl.TabIndex = 1;
            // 
            // referencePlanLocationGroupBox
            // 
            this.referencePlanLocationGroupBox.Controls.Add(this.middleOfLine1RadioButton);
            this.referencePlanLocationGroupBox.Controls.Add(this.endOfLine1RadioButton);
            this.referencePlanLocationGroupBox.Location = new System.Drawing.Point(13, 44);
            this.referencePlanLocationGroupBox.Name = "referencePlanLocationGroupBox";
            this.referencePlanLocationGroupBox.Size = new System.Drawing.Size(349, 50);
            this.referencePlanLocationGroupBox.TabIndex = 3;
            this.referencePlanLocationGroupBox.TabStop = false;
            this.referencePlanLocationGroupBox.Text = "Reference Plane Location";
            // 
            // middleOfLine1RadioButton
            // 
            this.middleOfLine1RadioButton.AutoSize = true;
            this.middleOfLine1RadioButton.Location = new System.Drawing.Point(196, 19);
            this.middleOfLine1RadioButton.Name = "middleOfLine1RadioButton";
            this.middleOfLine1RadioButton.Size = new System.Drawing.Size(100, 17);
            this.middleOfLine1RadioButton.TabIndex = 2;
            this.middleOfLine1RadioButton.Text = "Middle of Line 1";
            this.middleOfLine1RadioButton.UseVisualStyleBackColor = true;
            // 
            // endOfLine1RadioButton
            // 
            this.endOfLine1RadioButton.AutoSize = true;
            this.endOfLine1RadioButton.Checked = true;
            this.endOfLine1RadioButton.Location = new System.Drawing.Point(10, 19);
            this.endOfLine1RadioButton.Name = "endOfLine1RadioButton";
            this.endOfLine1RadioButton.Size = new System.Drawing.Size(93, 17);
            this.endOfLine1RadioButton.TabIndex = 1;
            this.endOfLine1RadioButton.TabStop = true;
            this.endOfLine1RadioButton.Text = "Ends of Line 1";
            this.endOfLine1RadioButton.UseVisualStyleBackColor = true;
            // 
            // lineRepresentationGrpBox
            // 
            this.lineRepresentationGrpBox.Controls.Add(this.EffectiveLengthNote);
            this.lineRepresentationGrpBox.Controls.Add(this.phyLengthRadioButton);
            this.lineRepresentationGrpBox.Controls.Add(this.delayRadioButton);
            this.lineRepresentationGrpBox.Controls.Add(this.lengthRadioButton);
            this.lineRepresentationGrpBox.Location = new System.Drawing.Point(388, 44);
            this.lineRepresentationGrpBox.Name = "lineRepresentationGrpBox";
            this.lineRepresentationGrpBox.Size = new System.Drawing.Size(439, 50);
            this.lineRepresentationGrpBox.TabIndex = 4;
            this.lineRepresentationGrpBox.TabStop = false;
            this.lineRepresentationGrpBox.Text = "Line Length Representation";
            // 
            // EffectiveLengthNote
            // 
            this.EffectiveLengthNote.AutoSize = true;
            this.EffectiveLengthNote.ForeColor = System.Drawing.SystemColors.Highlight;
            this.EffectiveLengthNote.Location = new System.Drawing.Point(14, 34);
            this.EffectiveLengthNote.Name = "EffectiveLengthNote";
            this.EffectiveLengthNote.Size = new System.Drawing.Size(174, 13);
            this.EffectiveLengthNote.TabIndex = 8;
            this.EffectiveLengthNote.Text = "(Defined using effective permittivity)";
            this.EffectiveLengthNote.Visible = false;
            // 
            // phyLengthRadioButton
            // 
            this.phyLengthRadioButton.AutoSize = true;
            this.phyLengthRadioButton.Location = new System.Drawing.Point(327, 19);
            this.phyLengthRadioButton.Name = "phyLengthRadioButton";
            this.phyLengthRadioButton.Size = new System.Drawing.Size(100, 17);
            this.phyLengthRadioButton.TabIndex = 5;
            this.phyLengthRadioButton.Text = "Physical Length";
            this.phyLengthRadioButton.UseVisualStyleBackColor = true;
            this.phyLengthRadioButton.CheckedChanged += new System.EventHandler(this.lengthRepRadioButton_CheckedChanged);
            // 
            // delayRadioButton
            // 
            this.delayRadioButton.AutoSize = true;
            this.delayRadioButton.Location = new System.Drawing.Point(207, 19);
            this.delayRadioButton.Name = "delayRadioButton";
            this.delayRadioButton.Size = new System.Drawing.Size(52, 17);
            this.delayRadioButton.TabIndex = 4;
            this.delayRadioButton.Text = "Delay";
            this.delayRadioButton.UseVisualStyleBackColor = true;
            this.delayRadioButton.CheckedChanged += new System.EventHandler(this.lengthRepRadioButton_CheckedChanged);
            // 
            // lengthRadioButton
            // 
            this.lengthRadioButton.AutoSize = true;
            this.lengthRadioButton.Checked = true;
            this.lengthRadioButton.Location = new System.Drawing.Point(17, 19);
            this.lengthRadioButton.Name = "lengthRadioButton";
            this.lengthRadioButton.Size = new System.Drawing.Size(103, 17);
            this.lengthRadioButton.TabIndex = 3;
            this.lengthRadioButton.TabStop = true;
            this.lengthRadioButton.Text = "Effective Length";
            this.lengthRadioButton.UseVisualStyleBackColor = true;
            this.lengthRadioButton.CheckedChanged += new System.EventHandler(this.lengthRepRadioButton_CheckedChanged);
            // 
            // refImpedanceLabel
            // 
            this.refImpedanceLabel.AutoSize = true;
            this.refImpedanceLabel.Location = new System.Drawing.Point(20, 16);
            this.refImpedanceLabel.Name = "refImpedanceLabel";
            this.refImpedanceLabel.Size = new System.Drawing.Size(114, 13);
            this.refImpedanceLabel.TabIndex = 5;
            this.refImpedanceLabel.Text = "Ref Impedance (ohms)";
            // 
            // refImpedancePE
            // 
            this.refImpedancePE.DecimalPlaces = 3;
            this.refImpedancePE.Location = new System.Drawing.Point(140, 14);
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
            this.refImpedancePE.Size = new System.Drawing.Size(83, 20);
            this.refImpedancePE.TabIndex = 6;
            this.refImpedancePE.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.refImpedancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // dielectricLabel
            // 
            this.dielectricLabel.AutoSize = true;
            this.dielectricLabel.Location = new System.Drawing.Point(255, 16);
            this.dielectricLabel.Name = "dielectricLabel";
            this.dielectricLabel.Size = new System.Drawing.Size(54, 13);
            this.dielectricLabel.TabIndex = 112;
            this.dielectricLabel.Text = "Dielectric ";
            // 
            // dielectricPE
            // 
            this.dielectricPE.DecimalPlaces = 6;
            this.dielectricPE.Location = new System.Drawing.Point(315, 14);
            this.dielectricPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.dielectricPE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            262144});
            this.dielectricPE.Name = "dielectricPE";
            this.dielectricPE.Size = new System.Drawing.Size(89, 20);
            this.dielectricPE.TabIndex = 113;
            this.dielectricPE.Value = new decimal(new int[] {
            1,
            0,
            0,
            262144});
            // 
            // ReflectionComponentGrpBox
            // 
            this.ReflectionComponentGrpBox.Controls.Add(this.passivityCheckBox);
            this.ReflectionComponentGrpBox.Controls.Add(this.reflectionTypeLabel);
            this.ReflectionComponentGrpBox.Controls.Add(this.reflectionTypeDropBox);
            this.ReflectionComponentGrpBox.Controls.Add(this.shortOffsetLengthPE);
            this.ReflectionComponentGrpBox.Controls.Add(this.shortOffsetLengthLabel);
            this.ReflectionComponentGrpBox.Controls.Add(this.openOffsetLengthPE);
            this.ReflectionComponentGrpBox.Controls.Add(this.openOffsetLengthLabel);
            this.ReflectionComponentGrpBox.Location = new System.Drawing.Point(13, 404);
            this.ReflectionComponentGrpBox.Name = "ReflectionComponentGrpBox";
            this.ReflectionComponentGrpBox.Size = new System.Drawing.Size(814, 54);
            this.ReflectionComponentGrpBox.TabIndex = 114;
            this.ReflectionComponentGrpBox.TabStop = false;
            this.ReflectionComponentGrpBox.Text = "Reflection Component (Note: Reflection offset length is always referenced from th" +
    "e Ends of Line1) ";
            // 
            // passivityCheckBox
            // 
            this.passivityCheckBox.AutoSize = true;
            this.passivityCheckBox.Location = new System.Drawing.Point(207, 23);
            this.passivityCheckBox.Name = "passivityCheckBox";
            this.passivityCheckBox.Size = new System.Drawing.Size(107, 17);
            this.passivityCheckBox.TabIndex = 48;
            this.passivityCheckBox.Text = "Enforce Passivity";
            this.passivityCheckBox.UseVisualStyleBackColor = true;
            // 
            // reflectionTypeLabel
            // 
            this.reflectionTypeLabel.AutoSize = true;
            this.reflectionTypeLabel.Location = new System.Drawing.Point(13, 25);
            this.reflectionTypeLabel.Name = "reflectionTypeLabel";
            this.reflectionTypeLabel.Size = new System.Drawing.Size(82, 13);
            this.reflectionTypeLabel.TabIndex = 30;
            this.reflectionTypeLabel.Text = "Reflection Type";
            // 
            // reflectionTypeDropBox
            // 
            this.reflectionTypeDropBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.reflectionTypeDropBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.reflectionTypeDropBox.FormattingEnabled = true;
            this.reflectionTypeDropBox.IntegralHeight = false;
            this.reflectionTypeDropBox.ItemHeight = 13;
            this.reflectionTypeDropBox.Items.AddRange(new object[] {
            SHORTLIKE,
            OPENLIKE});
            this.reflectionTypeDropBox.Location = new System.Drawing.Point(99, 22);
            this.reflectionTypeDropBox.Name = "reflectionTypeDropBox";
            this.reflectionTypeDropBox.Size = new System.Drawing.Size(76, 21);
            this.reflectionTypeDropBox.TabIndex = 29;
            // 
            // shortOffsetLengthPE
            // 
            this.shortOffsetLengthPE.DecimalPlaces = 4;
            this.shortOffsetLengthPE.Location = new System.Drawing.Point(724, 22);
            this.shortOffsetLengthPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.shortOffsetLengthPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.shortOffsetLengthPE.Name = "shortOffsetLengthPE";
            this.shortOffsetLengthPE.Size = new System.Drawing.Size(75, 20);
            this.shortOffsetLengthPE.TabIndex = 4;
            this.shortOffsetLengthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // shortOffsetLengthLabel
            // 
            this.shortOffsetLengthLabel.AutoSize = true;
            this.shortOffsetLengthLabel.Location = new System.Drawing.Point(579, 24);
            this.shortOffsetLengthLabel.Name = "shortOffsetLengthLabel";
            this.shortOffsetLengthLabel.Size = new System.Drawing.Size(143, 13);
            this.shortOffsetLengthLabel.TabIndex = 3;
            this.shortOffsetLengthLabel.Text = "Short-like Offset Length (mm)";
            // 
            // openOffsetLengthPE
            // 
            this.openOffsetLengthPE.DecimalPlaces = 4;
            this.openOffsetLengthPE.Location = new System.Drawing.Point(487, 22);
            this.openOffsetLengthPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.openOffsetLengthPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.openOffsetLengthPE.Name = "openOffsetLengthPE";
            this.openOffsetLengthPE.Size = new System.Drawing.Size(75, 20);
            this.openOffsetLengthPE.TabIndex = 2;
            this.openOffsetLengthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // openOffsetLengthLabel
            // 
            this.openOffsetLengthLabel.AutoSize = true;
            this.openOffsetLengthLabel.Location = new System.Drawing.Point(338, 24);
            this.openOffsetLengthLabel.Name = "openOffsetLengthLabel";
            this.openOffsetLengthLabel.Size = new System.Drawing.Size(144, 13);
            this.openOffsetLengthLabel.TabIndex = 1;
            this.openOffsetLengthLabel.Text = "Open-like Offset Length (mm)";
            // 
            // optLenSuperWeightChkBox
            // 
            this.optLenSuperWeightChkBox.AutoSize = true;
            this.optLenSuperWeightChkBox.Location = new System.Drawing.Point(220, 470);
            this.optLenSuperWeightChkBox.Name = "optLenSuperWeightChkBox";
            this.optLenSuperWeightChkBox.Size = new System.Drawing.Size(179, 17);
            this.optLenSuperWeightChkBox.TabIndex = 33;
            this.optLenSuperWeightChkBox.Text = "Optimal Length Super-Weighting";
            this.optLenSuperWeightChkBox.UseVisualStyleBackColor = true;
            // 
            // matchInfoBtn
            // 
            this.matchInfoBtn.Location = new System.Drawing.Point(110, 464);
            this.matchInfoBtn.Name = "matchInfoBtn";
            this.matchInfoBtn.Size = new System.Drawing.Size(90, 27);
            this.matchInfoBtn.TabIndex = 32;
            this.matchInfoBtn.Text = "Match Info";
            this.matchInfoBtn.UseVisualStyleBackColor = true;
            this.matchInfoBtn.Click += new System.EventHandler(this.matchInfoBtn_Clicked);
            // 
            // useMatch
            // 
            this.useMatch.AutoSize = true;
            this.useMatch.Location = new System.Drawing.Point(29, 470);
            this.useMatch.Name = "useMatch";
            this.useMatch.Size = new System.Drawing.Size(78, 17);
            this.useMatch.TabIndex = 31;
            this.useMatch.Text = "Use Match";
            this.useMatch.UseVisualStyleBackColor = true;
            this.useMatch.CheckedChanged += new System.EventHandler(this.UseMatch_CheckedChanged);
            // 
            // kitGroupBox
            // 
            this.kitGroupBox.Controls.Add(this.kitTextBox);
            this.kitGroupBox.Controls.Add(this.loadButton);
            this.kitGroupBox.Controls.Add(this.kitnameLabel);
            this.kitGroupBox.Controls.Add(this.saveButton);
            this.kitGroupBox.Location = new System.Drawing.Point(13, 512);
            this.kitGroupBox.Name = "kitGroupBox";
            this.kitGroupBox.Size = new System.Drawing.Size(330, 61);
            this.kitGroupBox.TabIndex = 115;
            this.kitGroupBox.TabStop = false;
            // 
            // kitTextBox
            // 
            this.kitTextBox.Location = new System.Drawing.Point(6, 25);
            this.kitTextBox.MaxLength = 64;
            this.kitTextBox.Name = "kitTextBox";
            this.kitTextBox.Size = new System.Drawing.Size(117, 20);
            this.kitTextBox.TabIndex = 21;
            // 
            // loadButton
            // 
            this.loadButton.Location = new System.Drawing.Point(230, 15);
            this.loadButton.Name = "loadButton";
            this.loadButton.Size = new System.Drawing.Size(90, 35);
            this.loadButton.TabIndex = 7;
            this.loadButton.Text = "Load Kit";
            this.loadButton.UseVisualStyleBackColor = true;
            this.loadButton.Click += new System.EventHandler(this.loadButton_Click);
            // 
            // kitnameLabel
            // 
            this.kitnameLabel.AutoSize = true;
            this.kitnameLabel.Location = new System.Drawing.Point(-1, 0);
            this.kitnameLabel.Name = "kitnameLabel";
            this.kitnameLabel.Size = new System.Drawing.Size(112, 13);
            this.kitnameLabel.TabIndex = 21;
            this.kitnameLabel.Text = "Last Loaded Kit Name";
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(134, 15);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(90, 35);
            this.saveButton.TabIndex = 8;
            this.saveButton.Text = "Save Kit";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // restoreDefaultBtn
            // 
            this.restoreDefaultBtn.Location = new System.Drawing.Point(393, 529);
            this.restoreDefaultBtn.Name = "restoreDefaultBtn";
            this.restoreDefaultBtn.Size = new System.Drawing.Size(115, 35);
            this.restoreDefaultBtn.TabIndex = 116;
            this.restoreDefaultBtn.Text = "Restore Defaults";
            this.restoreDefaultBtn.UseVisualStyleBackColor = true;
            this.restoreDefaultBtn.Click += new System.EventHandler(this.restoreDefaultBtn_Clicked);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(637, 529);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 35);
            this.button1.TabIndex = 117;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(okBtn_Clicked);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(737, 529);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(90, 35);
            this.cancelButton.TabIndex = 118;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // optLenSuperWeighChkBox
            // 
            this.optLenSuperWeighChkBox.AutoSize = true;
            this.optLenSuperWeighChkBox.Location = new System.Drawing.Point(270, 467);
            this.optLenSuperWeighChkBox.Name = "optLenSuperWeighChkBox";
            this.optLenSuperWeighChkBox.Size = new System.Drawing.Size(176, 17);
            this.optLenSuperWeighChkBox.TabIndex = 33;
            this.optLenSuperWeighChkBox.Text = "Optimal Length Super-Weighting";
            this.optLenSuperWeighChkBox.UseVisualStyleBackColor = true;
            // 
            // TwoPortCalSetupMTRLCoaxialDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(843, 589);
            this.Name = "TwoPortCalSetupMTRLCoaxialDlg";
            this.Text = "Two Port Cal Setup (mTRL, Coaxial)";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.referencePlanLocationGroupBox.ResumeLayout(false);
            this.referencePlanLocationGroupBox.PerformLayout();
            this.lineRepresentationGrpBox.ResumeLayout(false);
            this.lineRepresentationGrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dielectricPE)).EndInit();
            this.ReflectionComponentGrpBox.ResumeLayout(false);
            this.ReflectionComponentGrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthPE)).EndInit();
            this.kitGroupBox.ResumeLayout(false);
            this.kitGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        protected SolriFen.TablesDialogsComponents.Dialogs.RFCalibration.UserControls.MTRLLineDefTableControl trlLineDefTableControl;
        protected System.Windows.Forms.GroupBox referencePlanLocationGroupBox;
        protected System.Windows.Forms.RadioButton middleOfLine1RadioButton;
        protected System.Windows.Forms.RadioButton endOfLine1RadioButton;
        protected System.Windows.Forms.GroupBox lineRepresentationGrpBox;
        protected System.Windows.Forms.Label EffectiveLengthNote;
        protected System.Windows.Forms.RadioButton phyLengthRadioButton;
        protected System.Windows.Forms.RadioButton delayRadioButton;
        protected System.Windows.Forms.RadioButton lengthRadioButton;
        protected System.Windows.Forms.Label refImpedanceLabel;
        protected System.Windows.Forms.NumericUpDown refImpedancePE;
        protected System.Windows.Forms.Label dielectricLabel;
        protected System.Windows.Forms.NumericUpDown dielectricPE;
        private System.Windows.Forms.GroupBox ReflectionComponentGrpBox;
        protected System.Windows.Forms.Label openOffsetLengthLabel;
        protected System.Windows.Forms.NumericUpDown openOffsetLengthPE;
        protected System.Windows.Forms.Label shortOffsetLengthLabel;
        protected System.Windows.Forms.NumericUpDown shortOffsetLengthPE;
        private System.Windows.Forms.ComboBox reflectionTypeDropBox;
        protected System.Windows.Forms.Label reflectionTypeLabel;
        private System.Windows.Forms.CheckBox useMatch;
        private System.Windows.Forms.CheckBox optLenSuperWeightChkBox;
        protected System.Windows.Forms.Button matchInfoBtn;
        private System.Windows.Forms.GroupBox kitGroupBox;
        private System.Windows.Forms.TextBox kitTextBox;
        protected System.Windows.Forms.Button loadButton;
        protected System.Windows.Forms.Label kitnameLabel;
        protected System.Windows.Forms.Button saveButton;
        protected System.Windows.Forms.Button restoreDefaultBtn;
        protected System.Windows.Forms.Button button1;
        protected System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.CheckBox optLenSuperWeighChkBox;
        private System.Windows.Forms.CheckBox passivityCheckBox;
    }
}
