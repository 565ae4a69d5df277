namespace SolriFen.TablesDialogsComponents.Dialogs
{
    partial class LinearPowerCalDlg
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.instrucLabel3 = new System.Windows.Forms.Label();
            this.instructLabel2 = new System.Windows.Forms.Label();
            this.instrucLabel1 = new System.Windows.Forms.Label();
            this.instrucLabel0 = new System.Windows.Forms.Label();
            this.descripLabel1 = new System.Windows.Forms.Label();
            this.descripLabel2 = new System.Windows.Forms.Label();
            this.warningLabel = new System.Windows.Forms.Label();
            this.numOfSensorsFoundLabel = new System.Windows.Forms.Label();
            this.selectSensorcomboBox = new System.Windows.Forms.ComboBox();
            this.selectSensorLabel = new System.Windows.Forms.Label();
            this.model_snLabel = new System.Windows.Forms.Label();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // startCalButton
            // 
            this.startCalButton.Location = new System.Drawing.Point(75, 305);
            this.startCalButton.TabIndex = 1;
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(363, 305);
            // 
            // abortCalButton
            // 
            this.abortCalButton.Location = new System.Drawing.Point(222, 305);
            this.abortCalButton.TabIndex = 2;
            // 
            // calStatusLabel
            // 
            this.calStatusLabel.Location = new System.Drawing.Point(29, 284);
            // 
            // percentageLabel
            // 
            this.percentageLabel.Location = new System.Drawing.Point(525, 268);
            // 
            // calProgressBar
            // 
            this.calProgressBar.Location = new System.Drawing.Point(32, 258);
            this.calProgressBar.Size = new System.Drawing.Size(487, 23);
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.model_snLabel);
            this.scrollablePanel.Controls.Add(this.numOfSensorsFoundLabel);
            this.scrollablePanel.Controls.Add(this.selectSensorcomboBox);
            this.scrollablePanel.Controls.Add(this.selectSensorLabel);
            this.scrollablePanel.Controls.Add(this.warningLabel);
            this.scrollablePanel.Controls.Add(this.descripLabel2);
            this.scrollablePanel.Controls.Add(this.instrucLabel3);
            this.scrollablePanel.Controls.Add(this.instructLabel2);
            this.scrollablePanel.Controls.Add(this.instrucLabel1);
            this.scrollablePanel.Controls.Add(this.instrucLabel0);
            this.scrollablePanel.Controls.Add(this.descripLabel1);
            this.scrollablePanel.Size = new System.Drawing.Size(569, 348);
            this.scrollablePanel.Controls.SetChildIndex(this.descripLabel1, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.startCalButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.instrucLabel0, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.instrucLabel1, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.instructLabel2, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.abortCalButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.closeButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.instrucLabel3, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.descripLabel2, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.calProgressBar, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.calStatusLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.percentageLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.warningLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.selectSensorLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.selectSensorcomboBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.numOfSensorsFoundLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.model_snLabel, 0);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(569, 348);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(569, 373);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // instrucLabel3
            // 
            this.instrucLabel3.AutoSize = true;
            this.instrucLabel3.Location = new System.Drawing.Point(32, 201);
            this.instrucLabel3.Name = "instrucLabel3";
            this.instrucLabel3.Size = new System.Drawing.Size(229, 13);
            this.instrucLabel3.TabIndex = 0;
            this.instrucLabel3.Text = "3.  Select <Start Cal> to perform the calibration.";
            // 
            // instructLabel2
            // 
            this.instructLabel2.Location = new System.Drawing.Point(31, 158);
            this.instructLabel2.Name = "instructLabel2";
            this.instructLabel2.Size = new System.Drawing.Size(416, 43);
            this.instructLabel2.TabIndex = 0;
            this.instructLabel2.Text = "2.  Connect power sensor to the desired DUT reference plane connected to Port 1.";
            // 
            // instrucLabel1
            // 
            this.instrucLabel1.AutoSize = true;
            this.instrucLabel1.Location = new System.Drawing.Point(32, 225);
            this.instrucLabel1.Name = "instrucLabel1";
            this.instrucLabel1.Size = new System.Drawing.Size(294, 13);
            this.instrucLabel1.TabIndex = 0;
            this.instrucLabel1.Text = "Note: Preset, Zero, and Calibrate the power meter before cal.";
            this.instrucLabel1.Visible = false;
            // 
            // instrucLabel0
            // 
            this.instrucLabel0.AutoSize = true;
            this.instrucLabel0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.instrucLabel0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.instrucLabel0.Location = new System.Drawing.Point(29, 91);
            this.instrucLabel0.Name = "instrucLabel0";
            this.instrucLabel0.Size = new System.Drawing.Size(77, 13);
            this.instrucLabel0.TabIndex = 0;
            this.instrucLabel0.Text = "Instructions:";
            // 
            // descripLabel1
            // 
            this.descripLabel1.AutoSize = true;
            this.descripLabel1.Location = new System.Drawing.Point(29, 29);
            this.descripLabel1.Name = "descripLabel1";
            this.descripLabel1.Size = new System.Drawing.Size(450, 13);
            this.descripLabel1.TabIndex = 0;
            this.descripLabel1.Text = "Power calibration in power sweep adjusts the source output power for the frequency specified ";
            // 
            // descripLabel2
            // 
            this.descripLabel2.AutoSize = true;
            this.descripLabel2.Location = new System.Drawing.Point(29, 54);
            this.descripLabel2.Name = "descripLabel2";
            this.descripLabel2.Size = new System.Drawing.Size(409, 13);
            this.descripLabel2.TabIndex = 0;
            this.descripLabel2.Text = "across the power sweep range to provide a linear power level at the calibration plane.";
            // 
            // warningLabel
            // 
            this.warningLabel.AutoSize = true;
            this.warningLabel.ForeColor = System.Drawing.Color.Red;
            this.warningLabel.Location = new System.Drawing.Point(31, 242);
            this.warningLabel.Name = "warningLabel";
            this.warningLabel.Size = new System.Drawing.Size(50, 13);
            this.warningLabel.TabIndex = 0;
            this.warningLabel.Text = "Warning:";
            this.warningLabel.Visible = false;
            // 
            // numOfSensorsFoundLabel
            // 
            this.numOfSensorsFoundLabel.AutoSize = true;
            this.numOfSensorsFoundLabel.Location = new System.Drawing.Point(115, 119);
            this.numOfSensorsFoundLabel.Name = "numOfSensorsFoundLabel";
            this.numOfSensorsFoundLabel.Size = new System.Drawing.Size(116, 13);
            this.numOfSensorsFoundLabel.TabIndex = 32;
            this.numOfSensorsFoundLabel.Text = "(# of sensors detected)";
            // 
            // selectSensorcomboBox
            // 
            this.selectSensorcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.selectSensorcomboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.selectSensorcomboBox.FormattingEnabled = true;
            this.selectSensorcomboBox.Location = new System.Drawing.Point(237, 116);
            this.selectSensorcomboBox.Name = "selectSensorcomboBox";
            this.selectSensorcomboBox.Size = new System.Drawing.Size(282, 21);
            this.selectSensorcomboBox.TabIndex = 31;
            this.selectSensorcomboBox.SelectedIndexChanged += new System.EventHandler(this.selectSensorcomboBox_SelectedIndexChanged);
            // 
            // selectSensorLabel
            // 
            this.selectSensorLabel.AutoSize = true;
            this.selectSensorLabel.Location = new System.Drawing.Point(29, 119);
            this.selectSensorLabel.Name = "selectSensorLabel";
            this.selectSensorLabel.Size = new System.Drawing.Size(85, 13);
            this.selectSensorLabel.TabIndex = 30;
            this.selectSensorLabel.Text = "1. Select Sensor";
            // 
            // model_snLabel
            // 
            this.model_snLabel.AutoSize = true;
            this.model_snLabel.Location = new System.Drawing.Point(234, 100);
            this.model_snLabel.Name = "model_snLabel";
            this.model_snLabel.Size = new System.Drawing.Size(151, 13);
            this.model_snLabel.TabIndex = 33;
            this.model_snLabel.Text = "Model_SerialNumber_ComPort";
            // 
            // LinearPowerCalDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(569, 373);
            this.Name = "LinearPowerCalDlg";
            this.Text = "Power Calibration (Port 1)";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label instrucLabel3;
        private System.Windows.Forms.Label instrucLabel1;
        private System.Windows.Forms.Label instrucLabel0;
        private System.Windows.Forms.Label descripLabel1;
        private System.Windows.Forms.Label descripLabel2;
        public System.Windows.Forms.Label instrucLabel2_1;
        private System.Windows.Forms.Label instructLabel2;
        protected System.Windows.Forms.Label warningLabel;
        private System.Windows.Forms.Label numOfSensorsFoundLabel;
        private System.Windows.Forms.ComboBox selectSensorcomboBox;
        private System.Windows.Forms.Label selectSensorLabel;
        private System.Windows.Forms.Label model_snLabel;
    }
}
