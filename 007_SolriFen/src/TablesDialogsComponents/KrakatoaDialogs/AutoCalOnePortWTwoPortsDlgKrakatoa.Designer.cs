namespace SolriFen.TablesDialogsComponents.KrakatoaDialogs
{
    partial class AutoCalOnePortWTwoPortsDlgKrakatoa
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
            this.portSelectionGrpBox = new System.Windows.Forms.GroupBox();
            this.port2Check = new System.Windows.Forms.CheckBox();
            this.port1Check = new System.Windows.Forms.CheckBox();
            this.noteLO = new System.Windows.Forms.Label();
            this.autoSenseCheckBox = new System.Windows.Forms.CheckBox();
            this.moduleOrientGroupBox = new System.Windows.Forms.GroupBox();
            this.port2Panel = new System.Windows.Forms.Panel();
            this.port2RightSel = new System.Windows.Forms.RadioButton();
            this.port2LeftSel = new System.Windows.Forms.RadioButton();
            this.port2LO = new System.Windows.Forms.Label();
            this.port1Panel = new System.Windows.Forms.Panel();
            this.port1RightSel = new System.Windows.Forms.RadioButton();
            this.port1LeftSel = new System.Windows.Forms.RadioButton();
            this.port1LO = new System.Windows.Forms.Label();
            this.gbxPortMapping = new System.Windows.Forms.GroupBox();
            this.plPort2 = new System.Windows.Forms.Panel();
            this.rbP2_ACPortD = new System.Windows.Forms.RadioButton();
            this.rbP2_ACPortA = new System.Windows.Forms.RadioButton();
            this.rbP2_ACPortC = new System.Windows.Forms.RadioButton();
            this.rbP2_ACPortB = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.plPort1 = new System.Windows.Forms.Panel();
            this.rbP1_ACPortD = new System.Windows.Forms.RadioButton();
            this.rbP1_ACPortA = new System.Windows.Forms.RadioButton();
            this.rbP1_ACPortC = new System.Windows.Forms.RadioButton();
            this.rbP1_ACPortB = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.gpbCalKitType = new System.Windows.Forms.GroupBox();
            this.lblComPort = new System.Windows.Forms.Label();
            this.btnComPortSel = new System.Windows.Forms.Button();
            this.rbAutoCal = new System.Windows.Forms.RadioButton();
            this.rbSmartCal = new System.Windows.Forms.RadioButton();
            this.lbSmartCal = new System.Windows.Forms.Label();
            this.lbVNA = new System.Windows.Forms.Label();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.portSelectionGrpBox.SuspendLayout();
            this.moduleOrientGroupBox.SuspendLayout();
            this.port2Panel.SuspendLayout();
            this.port1Panel.SuspendLayout();
            this.gbxPortMapping.SuspendLayout();
            this.plPort2.SuspendLayout();
            this.plPort1.SuspendLayout();
            this.gpbCalKitType.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.gpbCalKitType);
            this.scrollablePanel.Controls.Add(this.gbxPortMapping);
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.okButton);
            this.scrollablePanel.Controls.Add(this.portSelectionGrpBox);
            this.scrollablePanel.Controls.Add(this.moduleOrientGroupBox);
            this.scrollablePanel.Controls.Add(this.autoSenseCheckBox);
            this.scrollablePanel.Size = new System.Drawing.Size(343, 361);
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(343, 361);
            this.toolStripContainer.Size = new System.Drawing.Size(343, 361);
            // 
            // portSelectionGrpBox
            // 
            this.portSelectionGrpBox.Controls.Add(this.port2Check);
            this.portSelectionGrpBox.Controls.Add(this.port1Check);
            this.portSelectionGrpBox.Controls.Add(this.noteLO);
            this.portSelectionGrpBox.Location = new System.Drawing.Point(8, 129);
            this.portSelectionGrpBox.Name = "portSelectionGrpBox";
            this.portSelectionGrpBox.Size = new System.Drawing.Size(323, 63);
            this.portSelectionGrpBox.TabIndex = 0;
            this.portSelectionGrpBox.TabStop = false;
            this.portSelectionGrpBox.Text = "1-Port Cal Port/s";
            // 
            // port2Check
            // 
            this.port2Check.AutoSize = true;
            this.port2Check.Checked = true;
            this.port2Check.CheckState = System.Windows.Forms.CheckState.Checked;
            this.port2Check.Location = new System.Drawing.Point(90, 40);
            this.port2Check.Name = "port2Check";
            this.port2Check.Size = new System.Drawing.Size(54, 17);
            this.port2Check.TabIndex = 2;
            this.port2Check.Text = "Port 2";
            this.port2Check.UseVisualStyleBackColor = true;
            this.port2Check.CheckedChanged += new System.EventHandler(this.port2Check_CheckedChanged);
            // 
            // port1Check
            // 
            this.port1Check.AutoSize = true;
            this.port1Check.Checked = true;
            this.port1Check.CheckState = System.Windows.Forms.CheckState.Checked;
            this.port1Check.Location = new System.Drawing.Point(20, 40);
            this.port1Check.Name = "port1Check";
            this.port1Check.Size = new System.Drawing.Size(54, 17);
            this.port1Check.TabIndex = 1;
            this.port1Check.Text = "Port 1";
            this.port1Check.UseVisualStyleBackColor = true;
            this.port1Check.CheckedChanged += new System.EventHandler(this.port1Check_CheckedChanged);
            // 
            // noteLO
            // 
            this.noteLO.AutoSize = true;
            this.noteLO.Location = new System.Drawing.Point(17, 16);
            this.noteLO.Name = "noteLO";
            this.noteLO.Size = new System.Drawing.Size(117, 13);
            this.noteLO.TabIndex = 0;
            this.noteLO.Text = "Requires 1 cal per port:";
            // 
            // autoSenseCheckBox
            // 
            this.autoSenseCheckBox.AutoSize = true;
            this.autoSenseCheckBox.Checked = true;
            this.autoSenseCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.autoSenseCheckBox.Location = new System.Drawing.Point(13, 22);
            this.autoSenseCheckBox.Name = "autoSenseCheckBox";
            this.autoSenseCheckBox.Size = new System.Drawing.Size(173, 17);
            this.autoSenseCheckBox.TabIndex = 5;
            this.autoSenseCheckBox.Text = "Auto Sense Module Orientation";
            this.autoSenseCheckBox.UseVisualStyleBackColor = true;
            this.autoSenseCheckBox.CheckedChanged += new System.EventHandler(this.autoSenseCheckBox_CheckedChanged);
            // 
            // moduleOrientGroupBox
            // 
            this.moduleOrientGroupBox.Controls.Add(this.port2Panel);
            this.moduleOrientGroupBox.Controls.Add(this.port1Panel);
            this.moduleOrientGroupBox.Location = new System.Drawing.Point(20, 197);
            this.moduleOrientGroupBox.Name = "moduleOrientGroupBox";
            this.moduleOrientGroupBox.Size = new System.Drawing.Size(300, 97);
            this.moduleOrientGroupBox.TabIndex = 6;
            this.moduleOrientGroupBox.TabStop = false;
            // 
            // port2Panel
            // 
            this.port2Panel.Controls.Add(this.port2RightSel);
            this.port2Panel.Controls.Add(this.port2LeftSel);
            this.port2Panel.Controls.Add(this.port2LO);
            this.port2Panel.Location = new System.Drawing.Point(10, 53);
            this.port2Panel.Name = "port2Panel";
            this.port2Panel.Size = new System.Drawing.Size(282, 31);
            this.port2Panel.TabIndex = 1;
            // 
            // port2RightSel
            // 
            this.port2RightSel.AutoSize = true;
            this.port2RightSel.Checked = true;
            this.port2RightSel.Location = new System.Drawing.Point(176, 5);
            this.port2RightSel.Name = "port2RightSel";
            this.port2RightSel.Size = new System.Drawing.Size(90, 17);
            this.port2RightSel.TabIndex = 2;
            this.port2RightSel.TabStop = true;
            this.port2RightSel.Text = "Right = Port 2";
            this.port2RightSel.UseVisualStyleBackColor = true;
            this.port2RightSel.CheckedChanged += new System.EventHandler(this.port2RightSel_CheckedChanged);
            // 
            // port2LeftSel
            // 
            this.port2LeftSel.AutoSize = true;
            this.port2LeftSel.Location = new System.Drawing.Point(75, 5);
            this.port2LeftSel.Name = "port2LeftSel";
            this.port2LeftSel.Size = new System.Drawing.Size(83, 17);
            this.port2LeftSel.TabIndex = 1;
            this.port2LeftSel.Text = "Left = Port 2";
            this.port2LeftSel.UseVisualStyleBackColor = true;
            this.port2LeftSel.CheckedChanged += new System.EventHandler(this.port2LeftSel_CheckedChanged);
            // 
            // port2LO
            // 
            this.port2LO.AutoSize = true;
            this.port2LO.Location = new System.Drawing.Point(3, 9);
            this.port2LO.Name = "port2LO";
            this.port2LO.Size = new System.Drawing.Size(59, 13);
            this.port2LO.TabIndex = 0;
            this.port2LO.Text = "Port 2 Cal: ";
            // 
            // port1Panel
            // 
            this.port1Panel.Controls.Add(this.port1RightSel);
            this.port1Panel.Controls.Add(this.port1LeftSel);
            this.port1Panel.Controls.Add(this.port1LO);
            this.port1Panel.Location = new System.Drawing.Point(10, 16);
            this.port1Panel.Name = "port1Panel";
            this.port1Panel.Size = new System.Drawing.Size(282, 31);
            this.port1Panel.TabIndex = 0;
            // 
            // port1RightSel
            // 
            this.port1RightSel.AutoSize = true;
            this.port1RightSel.Location = new System.Drawing.Point(176, 5);
            this.port1RightSel.Name = "port1RightSel";
            this.port1RightSel.Size = new System.Drawing.Size(90, 17);
            this.port1RightSel.TabIndex = 2;
            this.port1RightSel.Text = "Right = Port 1";
            this.port1RightSel.UseVisualStyleBackColor = true;
            this.port1RightSel.CheckedChanged += new System.EventHandler(this.port1RightSel_CheckedChanged);
            // 
            // port1LeftSel
            // 
            this.port1LeftSel.AutoSize = true;
            this.port1LeftSel.Checked = true;
            this.port1LeftSel.Location = new System.Drawing.Point(75, 5);
            this.port1LeftSel.Name = "port1LeftSel";
            this.port1LeftSel.Size = new System.Drawing.Size(83, 17);
            this.port1LeftSel.TabIndex = 1;
            this.port1LeftSel.TabStop = true;
            this.port1LeftSel.Text = "Left = Port 1";
            this.port1LeftSel.UseVisualStyleBackColor = true;
            this.port1LeftSel.CheckedChanged += new System.EventHandler(this.port1LeftSel_CheckedChanged);
            // 
            // port1LO
            // 
            this.port1LO.AutoSize = true;
            this.port1LO.Location = new System.Drawing.Point(3, 9);
            this.port1LO.Name = "port1LO";
            this.port1LO.Size = new System.Drawing.Size(59, 13);
            this.port1LO.TabIndex = 0;
            this.port1LO.Text = "Port 1 Cal: ";
            // 
            // gbxPortMapping
            // 
            this.gbxPortMapping.Controls.Add(this.lbSmartCal);
            this.gbxPortMapping.Controls.Add(this.lbVNA);
            this.gbxPortMapping.Controls.Add(this.plPort2);
            this.gbxPortMapping.Controls.Add(this.plPort1);
            this.gbxPortMapping.Location = new System.Drawing.Point(8, 196);
            this.gbxPortMapping.Name = "gbxPortMapping";
            this.gbxPortMapping.Size = new System.Drawing.Size(323, 121);
            this.gbxPortMapping.TabIndex = 14;
            this.gbxPortMapping.TabStop = false;
            this.gbxPortMapping.Text = "Port Mapping";
            // 
            // plPort2
            // 
            this.plPort2.Controls.Add(this.rbP2_ACPortD);
            this.plPort2.Controls.Add(this.rbP2_ACPortA);
            this.plPort2.Controls.Add(this.rbP2_ACPortC);
            this.plPort2.Controls.Add(this.rbP2_ACPortB);
            this.plPort2.Controls.Add(this.label2);
            this.plPort2.Location = new System.Drawing.Point(6, 80);
            this.plPort2.Name = "plPort2";
            this.plPort2.Size = new System.Drawing.Size(311, 32);
            this.plPort2.TabIndex = 15;
            // 
            // rbP2_ACPortD
            // 
            this.rbP2_ACPortD.AutoSize = true;
            this.rbP2_ACPortD.Location = new System.Drawing.Point(249, 7);
            this.rbP2_ACPortD.Name = "rbP2_ACPortD";
            this.rbP2_ACPortD.Size = new System.Drawing.Size(55, 17);
            this.rbP2_ACPortD.TabIndex = 10;
            this.rbP2_ACPortD.Tag = "3";
            this.rbP2_ACPortD.Text = "Port D";
            this.rbP2_ACPortD.UseVisualStyleBackColor = true;
            this.rbP2_ACPortD.CheckedChanged += new System.EventHandler(this.rbP2_ACPort_CheckedChanged);
            // 
            // rbP2_ACPortA
            // 
            this.rbP2_ACPortA.AutoSize = true;
            this.rbP2_ACPortA.Location = new System.Drawing.Point(69, 7);
            this.rbP2_ACPortA.Name = "rbP2_ACPortA";
            this.rbP2_ACPortA.Size = new System.Drawing.Size(54, 17);
            this.rbP2_ACPortA.TabIndex = 9;
            this.rbP2_ACPortA.Tag = "0";
            this.rbP2_ACPortA.Text = "Port A";
            this.rbP2_ACPortA.UseVisualStyleBackColor = true;
            this.rbP2_ACPortA.CheckedChanged += new System.EventHandler(this.rbP2_ACPort_CheckedChanged);
            // 
            // rbP2_ACPortC
            // 
            this.rbP2_ACPortC.AutoSize = true;
            this.rbP2_ACPortC.Checked = true;
            this.rbP2_ACPortC.Location = new System.Drawing.Point(189, 7);
            this.rbP2_ACPortC.Name = "rbP2_ACPortC";
            this.rbP2_ACPortC.Size = new System.Drawing.Size(54, 17);
            this.rbP2_ACPortC.TabIndex = 8;
            this.rbP2_ACPortC.TabStop = true;
            this.rbP2_ACPortC.Tag = "2";
            this.rbP2_ACPortC.Text = "Port C";
            this.rbP2_ACPortC.UseVisualStyleBackColor = true;
            this.rbP2_ACPortC.CheckedChanged += new System.EventHandler(this.rbP2_ACPort_CheckedChanged);
            // 
            // rbP2_ACPortB
            // 
            this.rbP2_ACPortB.AutoSize = true;
            this.rbP2_ACPortB.Location = new System.Drawing.Point(129, 7);
            this.rbP2_ACPortB.Name = "rbP2_ACPortB";
            this.rbP2_ACPortB.Size = new System.Drawing.Size(54, 17);
            this.rbP2_ACPortB.TabIndex = 7;
            this.rbP2_ACPortB.Tag = "1";
            this.rbP2_ACPortB.Text = "Port B";
            this.rbP2_ACPortB.UseVisualStyleBackColor = true;
            this.rbP2_ACPortB.CheckedChanged += new System.EventHandler(this.rbP2_ACPort_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Port 2:";
            // 
            // plPort1
            // 
            this.plPort1.Controls.Add(this.rbP1_ACPortD);
            this.plPort1.Controls.Add(this.rbP1_ACPortA);
            this.plPort1.Controls.Add(this.rbP1_ACPortC);
            this.plPort1.Controls.Add(this.rbP1_ACPortB);
            this.plPort1.Controls.Add(this.label1);
            this.plPort1.Location = new System.Drawing.Point(6, 41);
            this.plPort1.Name = "plPort1";
            this.plPort1.Size = new System.Drawing.Size(311, 32);
            this.plPort1.TabIndex = 14;
            // 
            // rbP1_ACPortD
            // 
            this.rbP1_ACPortD.AutoSize = true;
            this.rbP1_ACPortD.Location = new System.Drawing.Point(249, 7);
            this.rbP1_ACPortD.Name = "rbP1_ACPortD";
            this.rbP1_ACPortD.Size = new System.Drawing.Size(55, 17);
            this.rbP1_ACPortD.TabIndex = 6;
            this.rbP1_ACPortD.Tag = "3";
            this.rbP1_ACPortD.Text = "Port D";
            this.rbP1_ACPortD.UseVisualStyleBackColor = true;
            this.rbP1_ACPortD.CheckedChanged += new System.EventHandler(this.rbP1_ACPort_CheckedChanged);
            // 
            // rbP1_ACPortA
            // 
            this.rbP1_ACPortA.AutoSize = true;
            this.rbP1_ACPortA.Location = new System.Drawing.Point(69, 7);
            this.rbP1_ACPortA.Name = "rbP1_ACPortA";
            this.rbP1_ACPortA.Size = new System.Drawing.Size(54, 17);
            this.rbP1_ACPortA.TabIndex = 5;
            this.rbP1_ACPortA.Tag = "0";
            this.rbP1_ACPortA.Text = "Port A";
            this.rbP1_ACPortA.UseVisualStyleBackColor = true;
            this.rbP1_ACPortA.CheckedChanged += new System.EventHandler(this.rbP1_ACPort_CheckedChanged);
            // 
            // rbP1_ACPortC
            // 
            this.rbP1_ACPortC.AutoSize = true;
            this.rbP1_ACPortC.Location = new System.Drawing.Point(189, 7);
            this.rbP1_ACPortC.Name = "rbP1_ACPortC";
            this.rbP1_ACPortC.Size = new System.Drawing.Size(54, 17);
            this.rbP1_ACPortC.TabIndex = 4;
            this.rbP1_ACPortC.Tag = "2";
            this.rbP1_ACPortC.Text = "Port C";
            this.rbP1_ACPortC.UseVisualStyleBackColor = true;
            this.rbP1_ACPortC.CheckedChanged += new System.EventHandler(this.rbP1_ACPort_CheckedChanged);
            // 
            // rbP1_ACPortB
            // 
            this.rbP1_ACPortB.AutoSize = true;
            this.rbP1_ACPortB.Checked = true;
            this.rbP1_ACPortB.Location = new System.Drawing.Point(129, 7);
            this.rbP1_ACPortB.Name = "rbP1_ACPortB";
            this.rbP1_ACPortB.Size = new System.Drawing.Size(54, 17);
            this.rbP1_ACPortB.TabIndex = 3;
            this.rbP1_ACPortB.TabStop = true;
            this.rbP1_ACPortB.Tag = "1";
            this.rbP1_ACPortB.Text = "Port B";
            this.rbP1_ACPortB.UseVisualStyleBackColor = true;
            this.rbP1_ACPortB.CheckedChanged += new System.EventHandler(this.rbP1_ACPort_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Port 1:";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(186, 325);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 11;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(78, 325);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 10;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // gpbCalKitType
            // 
            this.gpbCalKitType.Controls.Add(this.lblComPort);
            this.gpbCalKitType.Controls.Add(this.btnComPortSel);
            this.gpbCalKitType.Controls.Add(this.rbAutoCal);
            this.gpbCalKitType.Controls.Add(this.rbSmartCal);
            this.gpbCalKitType.Location = new System.Drawing.Point(8, 45);
            this.gpbCalKitType.Name = "gpbCalKitType";
            this.gpbCalKitType.Size = new System.Drawing.Size(323, 78);
            this.gpbCalKitType.TabIndex = 32;
            this.gpbCalKitType.TabStop = false;
            this.gpbCalKitType.Text = "Select Calibration Kit";
            // 
            // lblComPort
            // 
            this.lblComPort.AutoSize = true;
            this.lblComPort.Location = new System.Drawing.Point(163, 49);
            this.lblComPort.Name = "lblComPort";
            this.lblComPort.Size = new System.Drawing.Size(61, 13);
            this.lblComPort.TabIndex = 6;
            this.lblComPort.Text = "Comm Port:";
            // 
            // btnComPortSel
            // 
            this.btnComPortSel.Location = new System.Drawing.Point(226, 44);
            this.btnComPortSel.Name = "btnComPortSel";
            this.btnComPortSel.Size = new System.Drawing.Size(65, 23);
            this.btnComPortSel.TabIndex = 5;
            this.btnComPortSel.UseVisualStyleBackColor = true;
            this.btnComPortSel.Click += new System.EventHandler(this.btnComPortSel_Click);
            // 
            // rbAutoCal
            // 
            this.rbAutoCal.AutoSize = true;
            this.rbAutoCal.Location = new System.Drawing.Point(166, 21);
            this.rbAutoCal.Name = "rbAutoCal";
            this.rbAutoCal.Size = new System.Drawing.Size(62, 17);
            this.rbAutoCal.TabIndex = 4;
            this.rbAutoCal.Text = "AutoCal";
            this.rbAutoCal.UseVisualStyleBackColor = true;
            this.rbAutoCal.CheckedChanged += new System.EventHandler(this.rbCalKit_CheckedChanged);
            // 
            // rbSmartCal
            // 
            this.rbSmartCal.AutoSize = true;
            this.rbSmartCal.Checked = true;
            this.rbSmartCal.Location = new System.Drawing.Point(9, 21);
            this.rbSmartCal.Name = "rbSmartCal";
            this.rbSmartCal.Size = new System.Drawing.Size(67, 17);
            this.rbSmartCal.TabIndex = 3;
            this.rbSmartCal.TabStop = true;
            this.rbSmartCal.Text = "SmartCal";
            this.rbSmartCal.UseVisualStyleBackColor = true;
            // 
            // lbSmartCal
            // 
            this.lbSmartCal.AutoSize = true;
            this.lbSmartCal.Location = new System.Drawing.Point(170, 25);
            this.lbSmartCal.Name = "lbSmartCal";
            this.lbSmartCal.Size = new System.Drawing.Size(49, 13);
            this.lbSmartCal.TabIndex = 31;
            this.lbSmartCal.Text = "SmartCal";
            // 
            // lbVNA
            // 
            this.lbVNA.AutoSize = true;
            this.lbVNA.Location = new System.Drawing.Point(10, 25);
            this.lbVNA.Name = "lbVNA";
            this.lbVNA.Size = new System.Drawing.Size(29, 13);
            this.lbVNA.TabIndex = 30;
            this.lbVNA.Text = "VNA";
            // 
            // AutoCalOnePortWTwoPortsDlgKrakatoa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(343, 361);
            this.Name = "AutoCalOnePortWTwoPortsDlgKrakatoa";
            this.Text = "Modify 1-Port Autocal Setup";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.portSelectionGrpBox.ResumeLayout(false);
            this.portSelectionGrpBox.PerformLayout();
            this.moduleOrientGroupBox.ResumeLayout(false);
            this.port2Panel.ResumeLayout(false);
            this.port2Panel.PerformLayout();
            this.port1Panel.ResumeLayout(false);
            this.port1Panel.PerformLayout();
            this.gbxPortMapping.ResumeLayout(false);
            this.gbxPortMapping.PerformLayout();
            this.plPort2.ResumeLayout(false);
            this.plPort2.PerformLayout();
            this.plPort1.ResumeLayout(false);
            this.plPort1.PerformLayout();
            this.gpbCalKitType.ResumeLayout(false);
            this.gpbCalKitType.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox portSelectionGrpBox;
        private System.Windows.Forms.CheckBox port2Check;
        private System.Windows.Forms.CheckBox port1Check;
        private System.Windows.Forms.Label noteLO;
        private System.Windows.Forms.CheckBox autoSenseCheckBox;
        private System.Windows.Forms.GroupBox moduleOrientGroupBox;
        private System.Windows.Forms.Panel port2Panel;
        private System.Windows.Forms.RadioButton port2RightSel;
        private System.Windows.Forms.RadioButton port2LeftSel;
        private System.Windows.Forms.Label port2LO;
        private System.Windows.Forms.Panel port1Panel;
        private System.Windows.Forms.RadioButton port1RightSel;
        private System.Windows.Forms.RadioButton port1LeftSel;
        private System.Windows.Forms.Label port1LO;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.GroupBox gbxPortMapping;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel plPort2;
        private System.Windows.Forms.Panel plPort1;
        private System.Windows.Forms.RadioButton rbP1_ACPortC;
        private System.Windows.Forms.RadioButton rbP1_ACPortB;
        private System.Windows.Forms.RadioButton rbP1_ACPortD;
        private System.Windows.Forms.RadioButton rbP1_ACPortA;
        private System.Windows.Forms.RadioButton rbP2_ACPortD;
        private System.Windows.Forms.RadioButton rbP2_ACPortA;
        private System.Windows.Forms.RadioButton rbP2_ACPortC;
        private System.Windows.Forms.RadioButton rbP2_ACPortB;
        private System.Windows.Forms.GroupBox gpbCalKitType;
        private System.Windows.Forms.Label lblComPort;
        private System.Windows.Forms.Button btnComPortSel;
        private System.Windows.Forms.RadioButton rbAutoCal;
        private System.Windows.Forms.RadioButton rbSmartCal;
        private System.Windows.Forms.Label lbSmartCal;
        private System.Windows.Forms.Label lbVNA;
    }
}
