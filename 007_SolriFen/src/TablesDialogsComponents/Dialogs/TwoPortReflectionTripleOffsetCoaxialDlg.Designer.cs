namespace SolriFen.TablesDialogsComponents.Dialogs
{
    partial class TwoPortReflectionTripleOffsetCoaxialDlg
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
            this.testPort2GroupBox = new System.Windows.Forms.GroupBox();
            this.connector2Label = new System.Windows.Forms.Label();
            this.connector2Sel = new System.Windows.Forms.ComboBox();
            this.connector2InfoButton = new System.Windows.Forms.Button();
            this.testPort1GroupBox = new System.Windows.Forms.GroupBox();
            this.connector1Label = new System.Windows.Forms.Label();
            this.connector1Sel = new System.Windows.Forms.ComboBox();
            this.connector1InfoButton = new System.Windows.Forms.Button();
            this.referenceImpedancePE = new System.Windows.Forms.NumericUpDown();
            this.referenceImpedanceLabel = new System.Windows.Forms.Label();
            this.applyButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.testPort2GroupBox.SuspendLayout();
            this.testPort1GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.referenceImpedancePE)).BeginInit();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.testPort2GroupBox);
            this.scrollablePanel.Controls.Add(this.testPort1GroupBox);
            this.scrollablePanel.Controls.Add(this.referenceImpedancePE);
            this.scrollablePanel.Controls.Add(this.referenceImpedanceLabel);
            this.scrollablePanel.Controls.Add(this.applyButton);
            this.scrollablePanel.Size = new System.Drawing.Size(405, 260);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(405, 260);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(405, 285);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // testPort2GroupBox
            // 
            this.testPort2GroupBox.Controls.Add(this.connector2Label);
            this.testPort2GroupBox.Controls.Add(this.connector2Sel);
            this.testPort2GroupBox.Controls.Add(this.connector2InfoButton);
            this.testPort2GroupBox.Location = new System.Drawing.Point(22, 140);
            this.testPort2GroupBox.Name = "testPort2GroupBox";
            this.testPort2GroupBox.Size = new System.Drawing.Size(356, 79);
            this.testPort2GroupBox.TabIndex = 3;
            this.testPort2GroupBox.TabStop = false;
            this.testPort2GroupBox.Text = "Test Port 2";
            // 
            // connector2Label
            // 
            this.connector2Label.AutoSize = true;
            this.connector2Label.Location = new System.Drawing.Point(30, 34);
            this.connector2Label.Name = "connector2Label";
            this.connector2Label.Size = new System.Drawing.Size(82, 13);
            this.connector2Label.TabIndex = 22;
            this.connector2Label.Text = "Cal Kit";
            // 
            // connector2Sel
            // 
            this.connector2Sel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.connector2Sel.FormattingEnabled = true;
            this.connector2Sel.Items.AddRange(new object[] {
            "W1 (M)",
            "W1 (F)",
            "User Defined 1 (M)",
            "User Defined 1 (F)",
            "User Defined 2 (M)",
            "User Defined 2 (F)",
            "User Defined 3 (M)",
            "User Defined 3 (F)",
            "User Defined 4 (M)",
            "User Defined 4 (F)",
            "User Defined 5 (M)",
            "User Defined 5 (F)",
            "User Defined 6 (M)",
            "User Defined 6 (F)",
            "User Defined 7 (M)",
            "User Defined 7 (F)",
            "User Defined 8 (M)",
            "User Defined 8 (F)"});
            this.connector2Sel.Location = new System.Drawing.Point(119, 31);
            this.connector2Sel.Name = "connector2Sel";
            this.connector2Sel.Size = new System.Drawing.Size(123, 21);
            this.connector2Sel.TabIndex = 1;
            this.connector2Sel.SelectedIndexChanged += new System.EventHandler(this.connector2Sel_SelectedIndexChanged);
            // 
            // connector2InfoButton
            // 
            this.connector2InfoButton.Location = new System.Drawing.Point(248, 29);
            this.connector2InfoButton.Name = "connector2InfoButton";
            this.connector2InfoButton.Size = new System.Drawing.Size(85, 23);
            this.connector2InfoButton.TabIndex = 2;
            this.connector2InfoButton.Text = "Standard Info";
            this.connector2InfoButton.UseVisualStyleBackColor = true;
            this.connector2InfoButton.Click += new System.EventHandler(this.connector2InfoButton_Click);
            // 
            // testPort1GroupBox
            // 
            this.testPort1GroupBox.Controls.Add(this.connector1Label);
            this.testPort1GroupBox.Controls.Add(this.connector1Sel);
            this.testPort1GroupBox.Controls.Add(this.connector1InfoButton);
            this.testPort1GroupBox.Location = new System.Drawing.Point(22, 55);
            this.testPort1GroupBox.Name = "testPort1GroupBox";
            this.testPort1GroupBox.Size = new System.Drawing.Size(356, 79);
            this.testPort1GroupBox.TabIndex = 2;
            this.testPort1GroupBox.TabStop = false;
            this.testPort1GroupBox.Text = "Test Port 1";
            // 
            // connector1Label
            // 
            this.connector1Label.AutoSize = true;
            this.connector1Label.Location = new System.Drawing.Point(30, 38);
            this.connector1Label.Name = "connector1Label";
            this.connector1Label.Size = new System.Drawing.Size(82, 13);
            this.connector1Label.TabIndex = 22;
            this.connector1Label.Text = "Cal Kit";
            // 
            // connector1Sel
            // 
            this.connector1Sel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.connector1Sel.FormattingEnabled = true;
            this.connector1Sel.Items.AddRange(new object[] {
            "W1 (M)",
            "W1 (F)",
            "User Defined 1 (M)",
            "User Defined 1 (F)",
            "User Defined 2 (M)",
            "User Defined 2 (F)",
            "User Defined 3 (M)",
            "User Defined 3 (F)",
            "User Defined 4 (M)",
            "User Defined 4 (F)",
            "User Defined 5 (M)",
            "User Defined 5 (F)",
            "User Defined 6 (M)",
            "User Defined 6 (F)",
            "User Defined 7 (M)",
            "User Defined 7 (F)",
            "User Defined 8 (M)",
            "User Defined 8 (F)"});
            this.connector1Sel.Location = new System.Drawing.Point(119, 35);
            this.connector1Sel.Name = "connector1Sel";
            this.connector1Sel.Size = new System.Drawing.Size(123, 21);
            this.connector1Sel.TabIndex = 1;
            this.connector1Sel.SelectedIndexChanged += new System.EventHandler(this.connector1Sel_SelectedIndexChanged);
            // 
            // connector1InfoButton
            // 
            this.connector1InfoButton.Location = new System.Drawing.Point(248, 33);
            this.connector1InfoButton.Name = "connector1InfoButton";
            this.connector1InfoButton.Size = new System.Drawing.Size(85, 23);
            this.connector1InfoButton.TabIndex = 2;
            this.connector1InfoButton.Text = "Standard Info";
            this.connector1InfoButton.UseVisualStyleBackColor = true;
            this.connector1InfoButton.Click += new System.EventHandler(this.connector1InfoButton_Click);
            // 
            // referenceImpedancePE
            // 
            this.referenceImpedancePE.DecimalPlaces = 3;
            this.referenceImpedancePE.Location = new System.Drawing.Point(139, 20);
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
            this.referenceImpedancePE.TabIndex = 1;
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
            this.referenceImpedanceLabel.Location = new System.Drawing.Point(19, 22);
            this.referenceImpedanceLabel.Name = "referenceImpedanceLabel";
            this.referenceImpedanceLabel.Size = new System.Drawing.Size(114, 13);
            this.referenceImpedanceLabel.TabIndex = 0;
            this.referenceImpedanceLabel.Text = "Ref Impedance (ohms)";
            // 
            // applyButton
            // 
            this.applyButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.applyButton.Location = new System.Drawing.Point(110, 243);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(75, 23);
            this.applyButton.TabIndex = 4;
            this.applyButton.Text = "OK";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(216, 243);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // TwoPortReflectionTripleOffsetCoaxialDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(405, 285);
            this.Name = "TwoPortReflectionTripleOffsetCoaxialDlg";
            this.SubDialogName = "UserDefineSSSDialog";
            this.Text = "Two Port Reflection Only Cal Setup (Triple Offset Short, Coaxial)";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.testPort2GroupBox.ResumeLayout(false);
            this.testPort2GroupBox.PerformLayout();
            this.testPort1GroupBox.ResumeLayout(false);
            this.testPort1GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.referenceImpedancePE)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.NumericUpDown referenceImpedancePE;
        protected System.Windows.Forms.Label referenceImpedanceLabel;
        protected System.Windows.Forms.Button applyButton;
        protected System.Windows.Forms.Button cancelButton;
        protected System.Windows.Forms.GroupBox testPort2GroupBox;
        protected System.Windows.Forms.Label connector2Label;
        protected System.Windows.Forms.ComboBox connector2Sel;
        protected System.Windows.Forms.Button connector2InfoButton;
        protected System.Windows.Forms.GroupBox testPort1GroupBox;
        protected System.Windows.Forms.Label connector1Label;
        protected System.Windows.Forms.ComboBox connector1Sel;
        protected System.Windows.Forms.Button connector1InfoButton;
    }
}
