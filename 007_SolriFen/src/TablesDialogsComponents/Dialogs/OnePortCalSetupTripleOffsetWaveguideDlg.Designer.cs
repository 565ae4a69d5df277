namespace SolriFen.TablesDialogsComponents.Dialogs
{
    partial class OnePortCalSetupTripleOffsetWaveguideDlg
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
            this.applyButton = new System.Windows.Forms.Button();
            this.waveguideKitLabel = new System.Windows.Forms.Label();
            this.waveguideInfoButton = new System.Windows.Forms.Button();
            this.waveguideKitSel = new System.Windows.Forms.ComboBox();
            this.portSelLabel = new System.Windows.Forms.Label();
            this.testPortSel = new System.Windows.Forms.ComboBox();
            this.referenceImpedancePE = new System.Windows.Forms.NumericUpDown();
            this.referenceImpedanceLabel = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.referenceImpedancePE)).BeginInit();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.referenceImpedancePE);
            this.scrollablePanel.Controls.Add(this.referenceImpedanceLabel);
            this.scrollablePanel.Controls.Add(this.waveguideKitLabel);
            this.scrollablePanel.Controls.Add(this.waveguideInfoButton);
            this.scrollablePanel.Controls.Add(this.waveguideKitSel);
            this.scrollablePanel.Controls.Add(this.portSelLabel);
            this.scrollablePanel.Controls.Add(this.testPortSel);
            this.scrollablePanel.Controls.Add(this.applyButton);
            this.scrollablePanel.Size = new System.Drawing.Size(413, 117);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(413, 117);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(413, 142);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // applyButton
            // 
            this.applyButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.applyButton.Location = new System.Drawing.Point(112, 102);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(75, 23);
            this.applyButton.TabIndex = 5;
            this.applyButton.Text = "OK";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // waveguideKitLabel
            // 
            this.waveguideKitLabel.AutoSize = true;
            this.waveguideKitLabel.Location = new System.Drawing.Point(35, 67);
            this.waveguideKitLabel.Name = "waveguideKitLabel";
            this.waveguideKitLabel.Size = new System.Drawing.Size(80, 13);
            this.waveguideKitLabel.TabIndex = 0;
            this.waveguideKitLabel.Text = "Waveguide  Kit";
            // 
            // waveguideInfoButton
            // 
            this.waveguideInfoButton.Location = new System.Drawing.Point(250, 62);
            this.waveguideInfoButton.Name = "waveguideInfoButton";
            this.waveguideInfoButton.Size = new System.Drawing.Size(111, 23);
            this.waveguideInfoButton.TabIndex = 4;
            this.waveguideInfoButton.Text = "Waveguide Info";
            this.waveguideInfoButton.UseVisualStyleBackColor = true;
            this.waveguideInfoButton.Click += new System.EventHandler(this.waveguideInfoButton_Click);
            // 
            // waveguideKitSel
            // 
            this.waveguideKitSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.waveguideKitSel.FormattingEnabled = true;
            this.waveguideKitSel.Items.AddRange(new object[] {
            "Installed ",
            "User Defined 1",
            "User Defined 2",
            "User Defined 3",
            "User Defined 4",
            "User Defined 5",
            "User Defined 6",
            "User Defined 7",
            "User Defined 8"});
            this.waveguideKitSel.Location = new System.Drawing.Point(121, 64);
            this.waveguideKitSel.Name = "waveguideKitSel";
            this.waveguideKitSel.Size = new System.Drawing.Size(123, 21);
            this.waveguideKitSel.TabIndex = 3;
            this.waveguideKitSel.SelectedIndexChanged += new System.EventHandler(this.waveguideKitSel_SelectedIndexChanged);
            // 
            // portSelLabel
            // 
            this.portSelLabel.AutoSize = true;
            this.portSelLabel.Location = new System.Drawing.Point(35, 27);
            this.portSelLabel.Name = "portSelLabel";
            this.portSelLabel.Size = new System.Drawing.Size(59, 13);
            this.portSelLabel.TabIndex = 0;
            this.portSelLabel.Text = "Select Port";
            // 
            // testPortSel
            // 
            this.testPortSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.testPortSel.FormattingEnabled = true;
            this.testPortSel.Items.AddRange(new object[] {
            "1",
            "2"});
            this.testPortSel.Location = new System.Drawing.Point(100, 24);
            this.testPortSel.Name = "testPortSel";
            this.testPortSel.Size = new System.Drawing.Size(51, 21);
            this.testPortSel.TabIndex = 1;
            this.testPortSel.SelectedIndexChanged += new System.EventHandler(this.testPortSel_SelectedIndexChanged);
            // 
            // referenceImpedancePE
            // 
            this.referenceImpedancePE.DecimalPlaces = 3;
            this.referenceImpedancePE.Location = new System.Drawing.Point(291, 25);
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
            this.referenceImpedanceLabel.Location = new System.Drawing.Point(171, 27);
            this.referenceImpedanceLabel.Name = "referenceImpedanceLabel";
            this.referenceImpedanceLabel.Size = new System.Drawing.Size(114, 13);
            this.referenceImpedanceLabel.TabIndex = 9;
            this.referenceImpedanceLabel.Text = "Ref Impedance (ohms)";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(220, 102);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // OnePortCalSetupTripleOffsetWaveguideDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(413, 142);
            this.Name = "OnePortCalSetupTripleOffsetWaveguideDlg";
            this.SubDialogName = "WvgdInfoSSSDialog";
            this.Text = "Full One Port Cal Setup (Triple Offset Short, Waveguide)";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.referenceImpedancePE)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.Button applyButton;
        protected System.Windows.Forms.Label waveguideKitLabel;
        protected System.Windows.Forms.Button waveguideInfoButton;
        protected System.Windows.Forms.ComboBox waveguideKitSel;
        protected System.Windows.Forms.Label portSelLabel;
        protected System.Windows.Forms.ComboBox testPortSel;
        protected System.Windows.Forms.NumericUpDown referenceImpedancePE;
        protected System.Windows.Forms.Label referenceImpedanceLabel;
        protected System.Windows.Forms.Button cancelButton;
    }
}
