namespace SolriFen.TablesDialogsComponents.Dialogs
{
    partial class MemoryTraceManagementConfigDlg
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
            this.perTraceGrpBox = new System.Windows.Forms.GroupBox();
            this.MemoryStateNote = new System.Windows.Forms.Label();
            this.AllOffBtn = new System.Windows.Forms.Button();
            this.allTraceGrpBox = new System.Windows.Forms.GroupBox();
            this.MemoryMathNote = new System.Windows.Forms.Label();
            this.MemoryMathComboBox = new System.Windows.Forms.ComboBox();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.configBtn = new System.Windows.Forms.Button();
            this.StoreToMemoryConfigGrpBox = new System.Windows.Forms.GroupBox();
            this.UseLastMemoryLocationLabel = new System.Windows.Forms.Label();
            this.StoreToMemoryIncrementSel = new System.Windows.Forms.RadioButton();
            this.StoreToMemoryUsePreviousLocationSel = new System.Windows.Forms.RadioButton();
            this.StoreToMemoryShowDialogSel = new System.Windows.Forms.RadioButton();
            this.StoreToMemoryConfigNote = new System.Windows.Forms.Label();
            this.DominantMarkerComboBox = new System.Windows.Forms.ComboBox();
            this.DominantMemoryGrpBox = new System.Windows.Forms.GroupBox();
            this.saveRecallGroupBox = new System.Windows.Forms.GroupBox();
            this.DominantSaveRecallComboBox = new System.Windows.Forms.ComboBox();
            this.dominantSaveRecallLabel = new System.Windows.Forms.Label();
            this.dominantMarkerGrpBox = new System.Windows.Forms.GroupBox();
            this.dominantMarkerLabel = new System.Windows.Forms.Label();
            this.warningMessage = new System.Windows.Forms.Label();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.perTraceGrpBox.SuspendLayout();
            this.allTraceGrpBox.SuspendLayout();
            this.StoreToMemoryConfigGrpBox.SuspendLayout();
            this.DominantMemoryGrpBox.SuspendLayout();
            this.saveRecallGroupBox.SuspendLayout();
            this.dominantMarkerGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.BackColor = System.Drawing.SystemColors.Control;
            this.scrollablePanel.Controls.Add(this.warningMessage);
            this.scrollablePanel.Controls.Add(this.DominantMemoryGrpBox);
            this.scrollablePanel.Controls.Add(this.StoreToMemoryConfigGrpBox);
            this.scrollablePanel.Controls.Add(this.configBtn);
            this.scrollablePanel.Controls.Add(this.cancelBtn);
            this.scrollablePanel.Controls.Add(this.allTraceGrpBox);
            this.scrollablePanel.Controls.Add(this.perTraceGrpBox);
            this.scrollablePanel.Dock = System.Windows.Forms.DockStyle.None;
            this.scrollablePanel.Size = new System.Drawing.Size(594, 738);
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(593, 734);
            this.toolStripContainer.Size = new System.Drawing.Size(593, 734);
            // 
            // perTraceGrpBox
            // 
            this.perTraceGrpBox.BackColor = System.Drawing.SystemColors.Control;
            this.perTraceGrpBox.Controls.Add(this.MemoryStateNote);
            this.perTraceGrpBox.Controls.Add(this.AllOffBtn);
            this.perTraceGrpBox.Location = new System.Drawing.Point(18, 15);
            this.perTraceGrpBox.Name = "perTraceGrpBox";
            this.perTraceGrpBox.Size = new System.Drawing.Size(551, 438);
            this.perTraceGrpBox.TabIndex = 5;
            this.perTraceGrpBox.TabStop = false;
            // 
            // MemoryStateNote
            // 
            this.MemoryStateNote.AutoSize = true;
            this.MemoryStateNote.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.MemoryStateNote.Location = new System.Drawing.Point(9, 12);
            this.MemoryStateNote.Name = "MemoryStateNote";
            this.MemoryStateNote.Size = new System.Drawing.Size(393, 26);
            this.MemoryStateNote.TabIndex = 50;
            this.MemoryStateNote.Text = "Select to Display or Turn Off for each memory trace location.  (For View Memory\r\nt" +
                "o be active, at least one memory trace location must be selected to be displayed" +
                ".)\r\n";
            // 
            // AllOffBtn
            // 
            this.AllOffBtn.BackColor = System.Drawing.Color.LightGray;
            this.AllOffBtn.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.AllOffBtn.FlatAppearance.BorderSize = 0;
            this.AllOffBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.AllOffBtn.ForeColor = System.Drawing.Color.Black;
            this.AllOffBtn.Location = new System.Drawing.Point(426, 12);
            this.AllOffBtn.Name = "AllOffBtn";
            this.AllOffBtn.Size = new System.Drawing.Size(102, 38);
            this.AllOffBtn.TabIndex = 0;
            this.AllOffBtn.Text = "All Off";
            this.AllOffBtn.UseVisualStyleBackColor = false;
            this.AllOffBtn.Click += new System.EventHandler(this.AllOffBtn_Click);
            // 
            // allTraceGrpBox
            // 
            this.allTraceGrpBox.BackColor = System.Drawing.SystemColors.Control;
            this.allTraceGrpBox.Controls.Add(this.MemoryMathNote);
            this.allTraceGrpBox.Controls.Add(this.MemoryMathComboBox);
            this.allTraceGrpBox.Location = new System.Drawing.Point(18, 459);
            this.allTraceGrpBox.Name = "allTraceGrpBox";
            this.allTraceGrpBox.Size = new System.Drawing.Size(234, 70);
            this.allTraceGrpBox.TabIndex = 16;
            this.allTraceGrpBox.TabStop = false;
            this.allTraceGrpBox.Text = "Memory Math";
            // 
            // MemoryMathNote
            // 
            this.MemoryMathNote.AutoSize = true;
            this.MemoryMathNote.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.MemoryMathNote.Location = new System.Drawing.Point(4, 22);
            this.MemoryMathNote.Name = "MemoryMathNote";
            this.MemoryMathNote.Size = new System.Drawing.Size(224, 13);
            this.MemoryMathNote.TabIndex = 49;
            this.MemoryMathNote.Text = "(Select Memory trace to use for Memory Math)\r\n";
            // 
            // MemoryMathComboBox
            // 
            this.MemoryMathComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MemoryMathComboBox.FormattingEnabled = true;
            this.MemoryMathComboBox.Items.AddRange(new object[] {
            "Memory 1",
            "Memory 2",
            "Memory 3",
            "Memory 4",
            "Memory 5",
            "Memory 6",
            "Memory 7",
            "Memory 8",
            "Memory 9",
            "Memory 10",
            "Memory 11",
            "Memory 12",
            "Memory 13",
            "Memory 14",
            "Memory 15",
            "Memory 16",
            "Memory 17",
            "Memory 18",
            "Memory 19",
            "Memory 20"});
            this.MemoryMathComboBox.Location = new System.Drawing.Point(18, 39);
            this.MemoryMathComboBox.Name = "MemoryMathComboBox";
            this.MemoryMathComboBox.Size = new System.Drawing.Size(108, 21);
            this.MemoryMathComboBox.TabIndex = 0;
            this.MemoryMathComboBox.SelectedIndexChanged += new System.EventHandler(this.MemoryMathComboBox_SelectedIndexChanged);
            // 
            // cancelBtn
            // 
            this.cancelBtn.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cancelBtn.Location = new System.Drawing.Point(296, 687);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(91, 35);
            this.cancelBtn.TabIndex = 19;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // configBtn
            // 
            this.configBtn.BackColor = System.Drawing.SystemColors.ControlLight;
            this.configBtn.Location = new System.Drawing.Point(199, 687);
            this.configBtn.Name = "configBtn";
            this.configBtn.Size = new System.Drawing.Size(91, 35);
            this.configBtn.TabIndex = 18;
            this.configBtn.Text = "OK";
            this.configBtn.UseVisualStyleBackColor = true;
            this.configBtn.Click += new System.EventHandler(this.configBtn_Click);
            // 
            // StoreToMemoryConfigGrpBox
            // 
            this.StoreToMemoryConfigGrpBox.Controls.Add(this.UseLastMemoryLocationLabel);
            this.StoreToMemoryConfigGrpBox.Controls.Add(this.StoreToMemoryIncrementSel);
            this.StoreToMemoryConfigGrpBox.Controls.Add(this.StoreToMemoryUsePreviousLocationSel);
            this.StoreToMemoryConfigGrpBox.Controls.Add(this.StoreToMemoryShowDialogSel);
            this.StoreToMemoryConfigGrpBox.Controls.Add(this.StoreToMemoryConfigNote);
            this.StoreToMemoryConfigGrpBox.Location = new System.Drawing.Point(21, 535);
            this.StoreToMemoryConfigGrpBox.Name = "StoreToMemoryConfigGrpBox";
            this.StoreToMemoryConfigGrpBox.Size = new System.Drawing.Size(548, 115);
            this.StoreToMemoryConfigGrpBox.TabIndex = 20;
            this.StoreToMemoryConfigGrpBox.TabStop = false;
            this.StoreToMemoryConfigGrpBox.Text = "Store to Memory Configuration";
            // 
            // UseLastMemoryLocationLabel
            // 
            this.UseLastMemoryLocationLabel.AutoSize = true;
            this.UseLastMemoryLocationLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.UseLastMemoryLocationLabel.Location = new System.Drawing.Point(190, 58);
            this.UseLastMemoryLocationLabel.Name = "UseLastMemoryLocationLabel";
            this.UseLastMemoryLocationLabel.Size = new System.Drawing.Size(59, 13);
            this.UseLastMemoryLocationLabel.TabIndex = 52;
            this.UseLastMemoryLocationLabel.Text = "(Memory 1)";
            // 
            // StoreToMemoryIncrementSel
            // 
            this.StoreToMemoryIncrementSel.AutoSize = true;
            this.StoreToMemoryIncrementSel.Location = new System.Drawing.Point(15, 79);
            this.StoreToMemoryIncrementSel.Name = "StoreToMemoryIncrementSel";
            this.StoreToMemoryIncrementSel.Size = new System.Drawing.Size(499, 17);
            this.StoreToMemoryIncrementSel.TabIndex = 51;
            this.StoreToMemoryIncrementSel.TabStop = true;
            this.StoreToMemoryIncrementSel.Text = "Increment memory location on each save (Will wrap around to Location 1 after reac" +
                "hing Location 20)";
            this.StoreToMemoryIncrementSel.UseVisualStyleBackColor = true;
            this.StoreToMemoryIncrementSel.CheckedChanged += new System.EventHandler(this.StoreToMemoryUsage_CheckedChanged);
            // 
            // StoreToMemoryUsePreviousLocationSel
            // 
            this.StoreToMemoryUsePreviousLocationSel.AutoSize = true;
            this.StoreToMemoryUsePreviousLocationSel.Location = new System.Drawing.Point(15, 56);
            this.StoreToMemoryUsePreviousLocationSel.Name = "StoreToMemoryUsePreviousLocationSel";
            this.StoreToMemoryUsePreviousLocationSel.Size = new System.Drawing.Size(172, 17);
            this.StoreToMemoryUsePreviousLocationSel.TabIndex = 50;
            this.StoreToMemoryUsePreviousLocationSel.TabStop = true;
            this.StoreToMemoryUsePreviousLocationSel.Text = "Use last used memory Location";
            this.StoreToMemoryUsePreviousLocationSel.UseVisualStyleBackColor = true;
            this.StoreToMemoryUsePreviousLocationSel.CheckedChanged += new System.EventHandler(this.StoreToMemoryUsage_CheckedChanged);
            // 
            // StoreToMemoryShowDialogSel
            // 
            this.StoreToMemoryShowDialogSel.AutoSize = true;
            this.StoreToMemoryShowDialogSel.Location = new System.Drawing.Point(15, 33);
            this.StoreToMemoryShowDialogSel.Name = "StoreToMemoryShowDialogSel";
            this.StoreToMemoryShowDialogSel.Size = new System.Drawing.Size(402, 17);
            this.StoreToMemoryShowDialogSel.TabIndex = 49;
            this.StoreToMemoryShowDialogSel.TabStop = true;
            this.StoreToMemoryShowDialogSel.Text = "Use specified location (When saving, dialog will show to select memory location)";
            this.StoreToMemoryShowDialogSel.UseVisualStyleBackColor = true;
            this.StoreToMemoryShowDialogSel.CheckedChanged += new System.EventHandler(this.StoreToMemoryUsage_CheckedChanged);
            // 
            // StoreToMemoryConfigNote
            // 
            this.StoreToMemoryConfigNote.AutoSize = true;
            this.StoreToMemoryConfigNote.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.StoreToMemoryConfigNote.Location = new System.Drawing.Point(6, 16);
            this.StoreToMemoryConfigNote.Name = "StoreToMemoryConfigNote";
            this.StoreToMemoryConfigNote.Size = new System.Drawing.Size(240, 13);
            this.StoreToMemoryConfigNote.TabIndex = 48;
            this.StoreToMemoryConfigNote.Text = "(Select behavior to use for Store Data to Memory)";
            // 
            // DominantMarkerComboBox
            // 
            this.DominantMarkerComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DominantMarkerComboBox.FormattingEnabled = true;
            this.DominantMarkerComboBox.Items.AddRange(new object[] {
            "Memory 1",
            "Memory 2",
            "Memory 3",
            "Memory 4",
            "Memory 5"});
            this.DominantMarkerComboBox.Location = new System.Drawing.Point(10, 27);
            this.DominantMarkerComboBox.Name = "DominantMarkerComboBox";
            this.DominantMarkerComboBox.Size = new System.Drawing.Size(108, 21);
            this.DominantMarkerComboBox.TabIndex = 0;
            this.DominantMarkerComboBox.SelectedIndexChanged += new System.EventHandler(this.DominantMemoryComboBox_SelectedIndexChanged);
            // 
            // DominantMemoryGrpBox
            // 
            this.DominantMemoryGrpBox.BackColor = System.Drawing.SystemColors.Control;
            this.DominantMemoryGrpBox.Controls.Add(this.saveRecallGroupBox);
            this.DominantMemoryGrpBox.Controls.Add(this.dominantMarkerGrpBox);
            this.DominantMemoryGrpBox.Location = new System.Drawing.Point(258, 459);
            this.DominantMemoryGrpBox.Name = "DominantMemoryGrpBox";
            this.DominantMemoryGrpBox.Size = new System.Drawing.Size(311, 70);
            this.DominantMemoryGrpBox.TabIndex = 21;
            this.DominantMemoryGrpBox.TabStop = false;
            this.DominantMemoryGrpBox.Text = "Dominant Memory Trace";
            // 
            // saveRecallGroupBox
            // 
            this.saveRecallGroupBox.Controls.Add(this.DominantSaveRecallComboBox);
            this.saveRecallGroupBox.Controls.Add(this.dominantSaveRecallLabel);
            this.saveRecallGroupBox.Location = new System.Drawing.Point(162, 12);
            this.saveRecallGroupBox.Name = "saveRecallGroupBox";
            this.saveRecallGroupBox.Size = new System.Drawing.Size(142, 54);
            this.saveRecallGroupBox.TabIndex = 52;
            this.saveRecallGroupBox.TabStop = false;
            // 
            // DominantSaveRecallComboBox
            // 
            this.DominantSaveRecallComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DominantSaveRecallComboBox.FormattingEnabled = true;
            this.DominantSaveRecallComboBox.Items.AddRange(new object[] {
            "Memory 1",
            "Memory 2",
            "Memory 3",
            "Memory 4",
            "Memory 5"});
            this.DominantSaveRecallComboBox.Location = new System.Drawing.Point(9, 27);
            this.DominantSaveRecallComboBox.Name = "DominantSaveRecallComboBox";
            this.DominantSaveRecallComboBox.Size = new System.Drawing.Size(108, 21);
            this.DominantSaveRecallComboBox.TabIndex = 0;
            this.DominantSaveRecallComboBox.SelectedIndexChanged += new System.EventHandler(this.DominantSaveRecallComboBox_SelectedIndexChanged);
            // 
            // dominantSaveRecallLabel
            // 
            this.dominantSaveRecallLabel.AutoSize = true;
            this.dominantSaveRecallLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.dominantSaveRecallLabel.Location = new System.Drawing.Point(6, 11);
            this.dominantSaveRecallLabel.Name = "dominantSaveRecallLabel";
            this.dominantSaveRecallLabel.Size = new System.Drawing.Size(89, 13);
            this.dominantSaveRecallLabel.TabIndex = 50;
            this.dominantSaveRecallLabel.Text = "For Input/Output:\r\n";
            // 
            // dominantMarkerGrpBox
            // 
            this.dominantMarkerGrpBox.Controls.Add(this.DominantMarkerComboBox);
            this.dominantMarkerGrpBox.Controls.Add(this.dominantMarkerLabel);
            this.dominantMarkerGrpBox.Location = new System.Drawing.Point(6, 12);
            this.dominantMarkerGrpBox.Name = "dominantMarkerGrpBox";
            this.dominantMarkerGrpBox.Size = new System.Drawing.Size(142, 54);
            this.dominantMarkerGrpBox.TabIndex = 51;
            this.dominantMarkerGrpBox.TabStop = false;
            // 
            // dominantMarkerLabel
            // 
            this.dominantMarkerLabel.AutoSize = true;
            this.dominantMarkerLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.dominantMarkerLabel.Location = new System.Drawing.Point(6, 11);
            this.dominantMarkerLabel.Name = "dominantMarkerLabel";
            this.dominantMarkerLabel.Size = new System.Drawing.Size(112, 26);
            this.dominantMarkerLabel.TabIndex = 50;
            this.dominantMarkerLabel.Text = "For Marker Operations\r\n:";
            // 
            // warningMessage
            // 
            this.warningMessage.AutoSize = true;
            this.warningMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.warningMessage.ForeColor = System.Drawing.Color.Red;
            this.warningMessage.Location = new System.Drawing.Point(22, 653);
            this.warningMessage.Name = "warningMessage";
            this.warningMessage.Size = new System.Drawing.Size(0, 13);
            this.warningMessage.TabIndex = 22;
            // 
            // MemoryTraceManagementConfigDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(593, 734);
            this.DialogName = "";
            this.Name = "MemoryTraceManagementConfigDlg";
            this.Text = "Trace Memory Configuration(TR1)";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.perTraceGrpBox.ResumeLayout(false);
            this.perTraceGrpBox.PerformLayout();
            this.allTraceGrpBox.ResumeLayout(false);
            this.allTraceGrpBox.PerformLayout();
            this.StoreToMemoryConfigGrpBox.ResumeLayout(false);
            this.StoreToMemoryConfigGrpBox.PerformLayout();
            this.DominantMemoryGrpBox.ResumeLayout(false);
            this.saveRecallGroupBox.ResumeLayout(false);
            this.saveRecallGroupBox.PerformLayout();
            this.dominantMarkerGrpBox.ResumeLayout(false);
            this.dominantMarkerGrpBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox perTraceGrpBox;
        private System.Windows.Forms.Button configBtn;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.GroupBox allTraceGrpBox;
        private System.Windows.Forms.ComboBox MemoryMathComboBox;
        private System.Windows.Forms.GroupBox StoreToMemoryConfigGrpBox;
        private System.Windows.Forms.Label StoreToMemoryConfigNote;
        private System.Windows.Forms.RadioButton StoreToMemoryUsePreviousLocationSel;
        private System.Windows.Forms.RadioButton StoreToMemoryShowDialogSel;
        private System.Windows.Forms.RadioButton StoreToMemoryIncrementSel;
        private System.Windows.Forms.GroupBox DominantMemoryGrpBox;
        private System.Windows.Forms.ComboBox DominantMarkerComboBox;
        private System.Windows.Forms.Label dominantMarkerLabel;
        private System.Windows.Forms.Label MemoryMathNote;
        private System.Windows.Forms.Button AllOffBtn;
        private System.Windows.Forms.Label MemoryStateNote;
        private System.Windows.Forms.GroupBox saveRecallGroupBox;
        private System.Windows.Forms.ComboBox DominantSaveRecallComboBox;
        private System.Windows.Forms.Label dominantSaveRecallLabel;
        private System.Windows.Forms.GroupBox dominantMarkerGrpBox;
        private System.Windows.Forms.Label UseLastMemoryLocationLabel;
        private System.Windows.Forms.Label warningMessage;
    }
}
