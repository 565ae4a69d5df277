namespace SolriFen.TablesDialogsComponents.Dialogs
{
    partial class OnePortCalSetupSOLXWaveguideDlg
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.waveguideKitLabel = new System.Windows.Forms.Label();
            this.connectorInfoButton = new System.Windows.Forms.Button();
            this.loadTypeGroupBox = new System.Windows.Forms.GroupBox();
            this.note1 = new System.Windows.Forms.Label();
            this.slidingLoadRadioButton = new System.Windows.Forms.RadioButton();
            this.broadbandLoadRadioButton = new System.Windows.Forms.RadioButton();
            this.waveguideParamSel = new System.Windows.Forms.ComboBox();
            this.selectPortLabel = new System.Windows.Forms.Label();
            this.testPortSel = new System.Windows.Forms.ComboBox();
            this.applyButton = new System.Windows.Forms.Button();
            this.warningLabel = new System.Windows.Forms.Label();
            this.referenceImpedancePE = new System.Windows.Forms.NumericUpDown();
            this.referenceImpedanceLabel = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.loadTypeGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.referenceImpedancePE)).BeginInit();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.referenceImpedancePE);
            this.scrollablePanel.Controls.Add(this.referenceImpedanceLabel);
            this.scrollablePanel.Controls.Add(this.warningLabel);
            this.scrollablePanel.Controls.Add(this.waveguideKitLabel);
            this.scrollablePanel.Controls.Add(this.connectorInfoButton);
            this.scrollablePanel.Controls.Add(this.loadTypeGroupBox);
            this.scrollablePanel.Controls.Add(this.waveguideParamSel);
            this.scrollablePanel.Controls.Add(this.selectPortLabel);
            this.scrollablePanel.Controls.Add(this.testPortSel);
            this.scrollablePanel.Controls.Add(this.applyButton);
            this.scrollablePanel.Size = new System.Drawing.Size(452, 234);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(452, 234);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(452, 259);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // waveguideKitLabel
            // 
            this.waveguideKitLabel.AutoSize = true;
            this.waveguideKitLabel.Location = new System.Drawing.Point(36, 80);
            this.waveguideKitLabel.Name = "waveguideKitLabel";
            this.waveguideKitLabel.Size = new System.Drawing.Size(80, 13);
            this.waveguideKitLabel.TabIndex = 0;
            this.waveguideKitLabel.Text = "Waveguide  Kit";
            // 
            // connectorInfoButton
            // 
            this.connectorInfoButton.Location = new System.Drawing.Point(251, 75);
            this.connectorInfoButton.Name = "connectorInfoButton";
            this.connectorInfoButton.Size = new System.Drawing.Size(111, 23);
            this.connectorInfoButton.TabIndex = 4;
            this.connectorInfoButton.Text = "Waveguide Info";
            this.connectorInfoButton.UseVisualStyleBackColor = true;
            this.connectorInfoButton.Click += new System.EventHandler(this.connectorInfoButton_Click);
            // 
            // loadTypeGroupBox
            // 
            this.loadTypeGroupBox.Controls.Add(this.note1);
            this.loadTypeGroupBox.Controls.Add(this.slidingLoadRadioButton);
            this.loadTypeGroupBox.Controls.Add(this.broadbandLoadRadioButton);
            this.loadTypeGroupBox.Location = new System.Drawing.Point(39, 113);
            this.loadTypeGroupBox.Name = "loadTypeGroupBox";
            this.loadTypeGroupBox.Size = new System.Drawing.Size(373, 91);
            this.loadTypeGroupBox.TabIndex = 5;
            this.loadTypeGroupBox.TabStop = false;
            this.loadTypeGroupBox.Text = "Load Type";
            // 
            // note1
            // 
            this.note1.AutoSize = true;
            this.note1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.note1.Location = new System.Drawing.Point(14, 62);
            this.note1.Name = "note1";
            this.note1.Size = new System.Drawing.Size(268, 12);
            this.note1.TabIndex = 0;
            this.note1.Text = "* Broadband load may be needed for calibration at low frequency.";
            this.note1.Visible = false;
            // 
            // slidingLoadRadioButton
            // 
            this.slidingLoadRadioButton.AutoSize = true;
            this.slidingLoadRadioButton.Location = new System.Drawing.Point(233, 33);
            this.slidingLoadRadioButton.Name = "slidingLoadRadioButton";
            this.slidingLoadRadioButton.Size = new System.Drawing.Size(86, 17);
            this.slidingLoadRadioButton.TabIndex = 2;
            this.slidingLoadRadioButton.TabStop = true;
            this.slidingLoadRadioButton.Text = "Sliding Load ";
            this.slidingLoadRadioButton.UseVisualStyleBackColor = true;
            this.slidingLoadRadioButton.CheckedChanged += new System.EventHandler(this.slidingLoadRadioButton_CheckedChanged);
            // 
            // broadbandLoadRadioButton
            // 
            this.broadbandLoadRadioButton.AutoSize = true;
            this.broadbandLoadRadioButton.Checked = true;
            this.broadbandLoadRadioButton.Location = new System.Drawing.Point(16, 33);
            this.broadbandLoadRadioButton.Name = "broadbandLoadRadioButton";
            this.broadbandLoadRadioButton.Size = new System.Drawing.Size(104, 17);
            this.broadbandLoadRadioButton.TabIndex = 1;
            this.broadbandLoadRadioButton.TabStop = true;
            this.broadbandLoadRadioButton.Text = "Broadband Load";
            this.broadbandLoadRadioButton.UseVisualStyleBackColor = true;
            this.broadbandLoadRadioButton.CheckedChanged += new System.EventHandler(this.broadbandLoadRadioButton_CheckedChanged);
            // 
            // waveguideParamSel
            // 
            this.waveguideParamSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.waveguideParamSel.FormattingEnabled = true;
            this.waveguideParamSel.Items.AddRange(new object[] {
            "Installed ",
            "User Defined 1",
            "User Defined 2",
            "User Defined 3",
            "User Defined 4",
            "User Defined 5",
            "User Defined 6",
            "User Defined 7",
            "User Defined 8"});
            this.waveguideParamSel.Location = new System.Drawing.Point(122, 77);
            this.waveguideParamSel.Name = "waveguideParamSel";
            this.waveguideParamSel.Size = new System.Drawing.Size(123, 21);
            this.waveguideParamSel.TabIndex = 3;
            this.waveguideParamSel.SelectedIndexChanged += new System.EventHandler(this.waveguideParamSel_SelectedIndexChanged);
            // 
            // selectPortLabel
            // 
            this.selectPortLabel.AutoSize = true;
            this.selectPortLabel.Location = new System.Drawing.Point(36, 45);
            this.selectPortLabel.Name = "selectPortLabel";
            this.selectPortLabel.Size = new System.Drawing.Size(59, 13);
            this.selectPortLabel.TabIndex = 0;
            this.selectPortLabel.Text = "Select Port";
            // 
            // testPortSel
            // 
            this.testPortSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.testPortSel.FormattingEnabled = true;
            this.testPortSel.Items.AddRange(new object[] {
            "1",
            "2"});
            this.testPortSel.Location = new System.Drawing.Point(101, 42);
            this.testPortSel.Name = "testPortSel";
            this.testPortSel.Size = new System.Drawing.Size(51, 21);
            this.testPortSel.TabIndex = 1;
            this.testPortSel.SelectedIndexChanged += new System.EventHandler(this.testPortSel_SelectedIndexChanged);
            // 
            // applyButton
            // 
            this.applyButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.applyButton.Location = new System.Drawing.Point(132, 219);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(75, 23);
            this.applyButton.TabIndex = 6;
            this.applyButton.Text = "OK";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // warningLabel
            // 
            this.warningLabel.AutoSize = true;
            this.warningLabel.ForeColor = System.Drawing.Color.Red;
            this.warningLabel.Location = new System.Drawing.Point(36, 16);
            this.warningLabel.Name = "warningLabel";
            this.warningLabel.Size = new System.Drawing.Size(372, 13);
            this.warningLabel.TabIndex = 0;
            this.warningLabel.Text = "Warning:  Not recommended to perform Waveguide cal with SOLT/R method";
            // 
            // referenceImpedancePE
            // 
            this.referenceImpedancePE.DecimalPlaces = 3;
            this.referenceImpedancePE.Location = new System.Drawing.Point(327, 43);
            this.referenceImpedancePE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.referenceImpedancePE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.referenceImpedancePE.Name = "referenceImpedancePE";
            this.referenceImpedancePE.Size = new System.Drawing.Size(83, 20);
            this.referenceImpedancePE.TabIndex = 2;
            this.referenceImpedancePE.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.referenceImpedancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // referenceImpedanceLabel
            // 
            this.referenceImpedanceLabel.AutoSize = true;
            this.referenceImpedanceLabel.Location = new System.Drawing.Point(207, 45);
            this.referenceImpedanceLabel.Name = "referenceImpedanceLabel";
            this.referenceImpedanceLabel.Size = new System.Drawing.Size(114, 13);
            this.referenceImpedanceLabel.TabIndex = 9;
            this.referenceImpedanceLabel.Text = "Ref Impedance (ohms)";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(237, 219);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 7;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // OnePortCalSetupSOLXWaveguideDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(452, 259);
            this.Name = "OnePortCalSetupSOLXWaveguideDlg";
            this.SubDialogName = "WvgdInfoSOLXDialog";
            this.Text = "Full One Port Cal Setup (SOLT/R, Waveguide)";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.loadTypeGroupBox.ResumeLayout(false);
            this.loadTypeGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.referenceImpedancePE)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.Label waveguideKitLabel;
        protected System.Windows.Forms.Button connectorInfoButton;
        protected System.Windows.Forms.GroupBox loadTypeGroupBox;
        protected System.Windows.Forms.Label note1;
        protected System.Windows.Forms.RadioButton slidingLoadRadioButton;
        protected System.Windows.Forms.RadioButton broadbandLoadRadioButton;
        protected System.Windows.Forms.ComboBox waveguideParamSel;
        protected System.Windows.Forms.Label selectPortLabel;
        protected System.Windows.Forms.ComboBox testPortSel;
        protected System.Windows.Forms.Button applyButton;
        protected System.Windows.Forms.Label warningLabel;
        protected System.Windows.Forms.NumericUpDown referenceImpedancePE;
        protected System.Windows.Forms.Label referenceImpedanceLabel;
        protected System.Windows.Forms.Button cancelButton;
    }
}
