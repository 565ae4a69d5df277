namespace SolriFen.TablesDialogsComponents.Dialogs
{
    partial class TwoBandLOLevelCalDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.decripLabel = new System.Windows.Forms.Label();
            this.instrucLabel4 = new System.Windows.Forms.Label();
            this.powerSensorSel = new System.Windows.Forms.ComboBox();
            this.instrucLabel1 = new System.Windows.Forms.Label();
            this.instrucLabel2 = new System.Windows.Forms.Label();
            this.instrucLabel0 = new System.Windows.Forms.Label();
            this.instrucLabel3 = new System.Windows.Forms.Label();
            this.instrucLabel3_5 = new System.Windows.Forms.Label();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // startCalButton
            // 
            this.startCalButton.Location = new System.Drawing.Point(183, 305);
            this.startCalButton.TabIndex = 1;
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(452, 305);
            // 
            // abortCalButton
            // 
            this.abortCalButton.Location = new System.Drawing.Point(264, 305);
            this.abortCalButton.TabIndex = 2;
            // 
            // calStatusLabel
            // 
            this.calStatusLabel.Location = new System.Drawing.Point(82, 276);
            this.calStatusLabel.TabIndex = 0;
            // 
            // percentageLabel
            // 
            this.percentageLabel.Location = new System.Drawing.Point(488, 251);
            this.percentageLabel.TabIndex = 0;
            // 
            // calProgressBar
            // 
            this.calProgressBar.Location = new System.Drawing.Point(85, 241);
            this.calProgressBar.TabIndex = 0;
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.instrucLabel3_5);
            this.scrollablePanel.Controls.Add(this.instrucLabel3);
            this.scrollablePanel.Controls.Add(this.instrucLabel4);
            this.scrollablePanel.Controls.Add(this.powerSensorSel);
            this.scrollablePanel.Controls.Add(this.instrucLabel1);
            this.scrollablePanel.Controls.Add(this.instrucLabel2);
            this.scrollablePanel.Controls.Add(this.instrucLabel0);
            this.scrollablePanel.Controls.Add(this.decripLabel);
            this.scrollablePanel.Size = new System.Drawing.Size(590, 329);
            this.scrollablePanel.Controls.SetChildIndex(this.closeButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.abortCalButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.calStatusLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.percentageLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.startCalButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.calProgressBar, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.decripLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.instrucLabel0, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.instrucLabel2, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.instrucLabel1, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.powerSensorSel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.instrucLabel4, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.instrucLabel3, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.instrucLabel3_5, 0);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(590, 329);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(590, 354);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // decripLabel
            // 
            this.decripLabel.AutoSize = true;
            this.decripLabel.Location = new System.Drawing.Point(25, 27);
            this.decripLabel.Name = "decripLabel";
            this.decripLabel.Size = new System.Drawing.Size(327, 13);
            this.decripLabel.TabIndex = 0;
            this.decripLabel.Text = "This calibration ensures the absolute LO power level on the source. ";
            // 
            // instrucLabel4
            // 
            this.instrucLabel4.AutoSize = true;
            this.instrucLabel4.Location = new System.Drawing.Point(33, 210);
            this.instrucLabel4.Name = "instrucLabel4";
            this.instrucLabel4.Size = new System.Drawing.Size(225, 13);
            this.instrucLabel4.TabIndex = 0;
            this.instrucLabel4.Text = "5.  Press <Start Cal> to perform the calibration.";
            // 
            // powerSensorSel
            // 
            this.powerSensorSel.FormattingEnabled = true;
            this.powerSensorSel.Items.AddRange(new object[] {
            "Use channel A ",
            "Use channel B "});
            this.powerSensorSel.Location = new System.Drawing.Point(129, 100);
            this.powerSensorSel.Name = "powerSensorSel";
            this.powerSensorSel.Size = new System.Drawing.Size(230, 21);
            this.powerSensorSel.TabIndex = 1;
            this.powerSensorSel.Text = "Use channel A";
            this.powerSensorSel.SelectedIndexChanged += new System.EventHandler(this.powerSensorSel_SelectedIndexChanged);
            // 
            // instrucLabel1
            // 
            this.instrucLabel1.AutoSize = true;
            this.instrucLabel1.Location = new System.Drawing.Point(35, 84);
            this.instrucLabel1.Name = "instrucLabel1";
            this.instrucLabel1.Size = new System.Drawing.Size(154, 13);
            this.instrucLabel1.TabIndex = 0;
            this.instrucLabel1.Text = "1.  Select power meter channel";
            // 
            // instrucLabel2
            // 
            this.instrucLabel2.AutoSize = true;
            this.instrucLabel2.Location = new System.Drawing.Point(33, 137);
            this.instrucLabel2.Name = "instrucLabel2";
            this.instrucLabel2.Size = new System.Drawing.Size(382, 13);
            this.instrucLabel2.TabIndex = 0;
            this.instrucLabel2.Text = "2.  Preset, Zero, and Calibrate the power meter with the sensor specified above.";
            // 
            // instrucLabel0
            // 
            this.instrucLabel0.AutoSize = true;
            this.instrucLabel0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.instrucLabel0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.instrucLabel0.Location = new System.Drawing.Point(35, 60);
            this.instrucLabel0.Name = "instrucLabel0";
            this.instrucLabel0.Size = new System.Drawing.Size(77, 13);
            this.instrucLabel0.TabIndex = 0;
            this.instrucLabel0.Text = "Instructions:";
            // 
            // instrucLabel3
            // 
            this.instrucLabel3.AutoSize = true;
            this.instrucLabel3.Location = new System.Drawing.Point(33, 161);
            this.instrucLabel3.Name = "instrucLabel3";
            this.instrucLabel3.Size = new System.Drawing.Size(479, 13);
            this.instrucLabel3.TabIndex = 0;
            this.instrucLabel3.Text = "3.  Connect appropriate pad to the power sensor.  Please refer to HW cal procedure for more details.";
            // 
            // instrucLabel3_5
            // 
            this.instrucLabel3_5.AutoSize = true;
            this.instrucLabel3_5.Location = new System.Drawing.Point(33, 185);
            this.instrucLabel3_5.Name = "instrucLabel3_5";
            this.instrucLabel3_5.Size = new System.Drawing.Size(205, 13);
            this.instrucLabel3_5.TabIndex = 0;
            this.instrucLabel3_5.Text = "4.  Connect the sensor to high band LO.   ";
            // 
            // TwoBandLOLevelCalDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(590, 354);
            this.Name = "TwoBandLOLevelCalDlg";
            this.Text = "Src LO Level Cal";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label decripLabel;
        private System.Windows.Forms.Label instrucLabel1;
        private System.Windows.Forms.Label instrucLabel0;
        private System.Windows.Forms.Label instrucLabel4;
        private System.Windows.Forms.ComboBox powerSensorSel;
        private System.Windows.Forms.Label instrucLabel2;
        private System.Windows.Forms.Label instrucLabel3;
        private System.Windows.Forms.Label instrucLabel3_5;
    }
}
