namespace SolriFen.TablesDialogsComponents.KrakatoaDialogs
{
    partial class SaveCalKitDlgKrakatoa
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

        private void InitializeComponent()
        {
            this.lineTypeLabel = new System.Windows.Forms.Label();
            this.calMethodLabel = new System.Windows.Forms.Label();
            this.calKitNameLabel = new System.Windows.Forms.Label();
            this.lineTypeSel = new System.Windows.Forms.ComboBox();
            this.calMethodSel = new System.Windows.Forms.ComboBox();
            this.calKitSel = new System.Windows.Forms.ComboBox();
            this.cancelButton = new System.Windows.Forms.Button();
            this.applyButton = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.noteLabel = new System.Windows.Forms.Label();
            this.selectGroupBox = new System.Windows.Forms.GroupBox();
            this.calkitRadioButton = new System.Windows.Forms.RadioButton();
            this.autoCalCharRadioButton = new System.Windows.Forms.RadioButton();
            this.calKitOnlyGroupBox = new System.Windows.Forms.GroupBox();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.selectGroupBox.SuspendLayout();
            this.calKitOnlyGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.AutoScroll = false;
            this.scrollablePanel.Controls.Add(this.calKitOnlyGroupBox);
            this.scrollablePanel.Controls.Add(this.selectGroupBox);
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.applyButton);
            this.scrollablePanel.Size = new System.Drawing.Size(391, 254);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(391, 254);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(391, 279);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // lineTypeLabel
            // 
            this.lineTypeLabel.AutoSize = true;
            this.lineTypeLabel.Location = new System.Drawing.Point(39, 28);
            this.lineTypeLabel.Name = "lineTypeLabel";
            this.lineTypeLabel.Size = new System.Drawing.Size(54, 13);
            this.lineTypeLabel.TabIndex = 0;
            this.lineTypeLabel.Text = "Line Type";
            // 
            // calMethodLabel
            // 
            this.calMethodLabel.AutoSize = true;
            this.calMethodLabel.Location = new System.Drawing.Point(39, 64);
            this.calMethodLabel.Name = "calMethodLabel";
            this.calMethodLabel.Size = new System.Drawing.Size(61, 13);
            this.calMethodLabel.TabIndex = 0;
            this.calMethodLabel.Text = "Cal Method";
            // 
            // calKitNameLabel
            // 
            this.calKitNameLabel.AutoSize = true;
            this.calKitNameLabel.Location = new System.Drawing.Point(39, 99);
            this.calKitNameLabel.Name = "calKitNameLabel";
            this.calKitNameLabel.Size = new System.Drawing.Size(68, 13);
            this.calKitNameLabel.TabIndex = 0;
            this.calKitNameLabel.Text = "Cal Kit Name";
            // 
            // lineTypeSel
            // 
            this.lineTypeSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lineTypeSel.FormattingEnabled = true;
            this.lineTypeSel.Items.AddRange(new object[] {
            "Coaxial",
            "Non-dispersive",
            "Microstrip",
            "Waveguide"});
            this.lineTypeSel.Location = new System.Drawing.Point(123, 25);
            this.lineTypeSel.Name = "lineTypeSel";
            this.lineTypeSel.Size = new System.Drawing.Size(121, 21);
            this.lineTypeSel.TabIndex = 1;
            this.lineTypeSel.SelectedIndexChanged += new System.EventHandler(this.lineTypeSel_SelectedIndexChanged);
            // 
            // calMethodSel
            // 
            this.calMethodSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.calMethodSel.FormattingEnabled = true;
            this.calMethodSel.Items.AddRange(new object[] {
            "SOLT/SOLR",
            "SSLT",
            "SSST",
            "LRL/LRM"});
            this.calMethodSel.Location = new System.Drawing.Point(123, 61);
            this.calMethodSel.Name = "calMethodSel";
            this.calMethodSel.Size = new System.Drawing.Size(121, 21);
            this.calMethodSel.TabIndex = 2;
            this.calMethodSel.SelectedIndexChanged += new System.EventHandler(this.calMethodSel_SelectedIndexChanged);
            // 
            // calKitSel
            // 
            this.calKitSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.calKitSel.FormattingEnabled = true;
            this.calKitSel.Items.AddRange(new object[] {
            "SMA (M)",
            "SMA (F)"});
            this.calKitSel.Location = new System.Drawing.Point(123, 96);
            this.calKitSel.Name = "calKitSel";
            this.calKitSel.Size = new System.Drawing.Size(123, 21);
            this.calKitSel.TabIndex = 3;
            this.calKitSel.SelectedIndexChanged += new System.EventHandler(this.calKitSel_SelectedIndexChanged);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(208, 229);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(78, 22);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // applyButton
            // 
            this.applyButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.applyButton.Location = new System.Drawing.Point(104, 229);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(78, 22);
            this.applyButton.TabIndex = 3;
            this.applyButton.Text = "OK";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // noteLabel
            // 
            this.noteLabel.AutoSize = true;
            this.noteLabel.Location = new System.Drawing.Point(120, 120);
            this.noteLabel.Name = "noteLabel";
            this.noteLabel.Size = new System.Drawing.Size(115, 13);
            this.noteLabel.TabIndex = 0;
            this.noteLabel.Text = "* includes all standards";
            // 
            // selectGroupBox
            // 
            this.selectGroupBox.Controls.Add(this.calkitRadioButton);
            this.selectGroupBox.Controls.Add(this.autoCalCharRadioButton);
            this.selectGroupBox.Location = new System.Drawing.Point(31, 17);
            this.selectGroupBox.Name = "selectGroupBox";
            this.selectGroupBox.Size = new System.Drawing.Size(309, 42);
            this.selectGroupBox.TabIndex = 1;
            this.selectGroupBox.TabStop = false;
            this.selectGroupBox.Text = "Select File Type";
            // 
            // calkitRadioButton
            // 
            this.calkitRadioButton.AutoSize = true;
            this.calkitRadioButton.Location = new System.Drawing.Point(214, 19);
            this.calkitRadioButton.Name = "calkitRadioButton";
            this.calkitRadioButton.Size = new System.Drawing.Size(55, 17);
            this.calkitRadioButton.TabIndex = 2;
            this.calkitRadioButton.Text = "Cal Kit";
            this.calkitRadioButton.UseVisualStyleBackColor = true;
            this.calkitRadioButton.CheckedChanged += new System.EventHandler(this.fileTypeRadioButton_CheckedChanged);
            // 
            // autoCalCharRadioButton
            // 
            this.autoCalCharRadioButton.AutoSize = true;
            this.autoCalCharRadioButton.Checked = true;
            this.autoCalCharRadioButton.Location = new System.Drawing.Point(42, 19);
            this.autoCalCharRadioButton.Name = "autoCalCharRadioButton";
            this.autoCalCharRadioButton.Size = new System.Drawing.Size(141, 17);
            this.autoCalCharRadioButton.TabIndex = 1;
            this.autoCalCharRadioButton.TabStop = true;
            this.autoCalCharRadioButton.Text = "AutoCal Characterization";
            this.autoCalCharRadioButton.UseVisualStyleBackColor = true;
            this.autoCalCharRadioButton.CheckedChanged += new System.EventHandler(this.fileTypeRadioButton_CheckedChanged);
            // 
            // calKitOnlyGroupBox
            // 
            this.calKitOnlyGroupBox.Controls.Add(this.lineTypeLabel);
            this.calKitOnlyGroupBox.Controls.Add(this.calMethodLabel);
            this.calKitOnlyGroupBox.Controls.Add(this.noteLabel);
            this.calKitOnlyGroupBox.Controls.Add(this.lineTypeSel);
            this.calKitOnlyGroupBox.Controls.Add(this.calMethodSel);
            this.calKitOnlyGroupBox.Controls.Add(this.calKitNameLabel);
            this.calKitOnlyGroupBox.Controls.Add(this.calKitSel);
            this.calKitOnlyGroupBox.Enabled = false;
            this.calKitOnlyGroupBox.Location = new System.Drawing.Point(31, 65);
            this.calKitOnlyGroupBox.Name = "calKitOnlyGroupBox";
            this.calKitOnlyGroupBox.Size = new System.Drawing.Size(309, 148);
            this.calKitOnlyGroupBox.TabIndex = 2;
            this.calKitOnlyGroupBox.TabStop = false;
            this.calKitOnlyGroupBox.Text = "(For Cal Kit Only)";
            // 
            // SaveCalKitDlgKrakatoa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScroll = false;
            this.ClientSize = new System.Drawing.Size(391, 279);
            this.Name = "SaveCalKitDlgKrakatoa";
            this.Text = "Save";
            this.scrollablePanel.ResumeLayout(false);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.selectGroupBox.ResumeLayout(false);
            this.selectGroupBox.PerformLayout();
            this.calKitOnlyGroupBox.ResumeLayout(false);
            this.calKitOnlyGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox calKitSel;
        private System.Windows.Forms.ComboBox calMethodSel;
        private System.Windows.Forms.ComboBox lineTypeSel;
        private System.Windows.Forms.Label calKitNameLabel;
        private System.Windows.Forms.Label calMethodLabel;
        private System.Windows.Forms.Label lineTypeLabel;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button applyButton;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Label noteLabel;
        private System.Windows.Forms.GroupBox calKitOnlyGroupBox;
        private System.Windows.Forms.GroupBox selectGroupBox;
        private System.Windows.Forms.RadioButton calkitRadioButton;
        private System.Windows.Forms.RadioButton autoCalCharRadioButton;
    }
}
