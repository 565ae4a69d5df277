namespace SolriFen.TablesDialogsComponents.Dialogs
{
    partial class SystemLogDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Vairables definition

        private System.IO.StreamReader fileToPrint;
        private System.Drawing.Font printFont;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Label modelLabel;
        private System.Windows.Forms.Label model;
        private System.Windows.Forms.Label initialTurnOnTimeStamp;
        private System.Windows.Forms.Label initialTurnOnLabel;
        private System.Windows.Forms.Label softwareVersion;
        private System.Windows.Forms.Label softwareVersionLabel;
        private System.Windows.Forms.Label factoryRFCalLabel;
        private System.Windows.Forms.Label factoryRcvrCalLabel;
        private System.Windows.Forms.Label alcCalLabel;
        private System.Windows.Forms.Label tenMHzCalLabel;
        private System.Windows.Forms.Label loLevelCalLabel;
        private System.Windows.Forms.Label sourceCalLabel;
        private System.Windows.Forms.Label seperatorLabel;
        private System.Windows.Forms.Label tenMHzCalTimeStamp;
        private System.Windows.Forms.Label hundredMHzCalTimeStamp;
        private System.Windows.Forms.Label lolCalLowBandTimeStamp;
        private System.Windows.Forms.Label sourceCalTimeStamp;
        private System.Windows.Forms.Label factoryRFCalTimeStamp;
        private System.Windows.Forms.Label factoryRcvrCalTimeStamp;
        private System.Windows.Forms.Label alcCalPort2LowBandTimeStamp;
        private System.Windows.Forms.Label alcCalPort1LowBandTimeStamp;
        private System.Windows.Forms.Label alcCalPort2LowBandLabel;
        private System.Windows.Forms.Label alcCalPort1LowBandLabel;
        private System.Windows.Forms.Button printButton;
        private System.Windows.Forms.Button saveAsButton;
        private System.Windows.Forms.Label installedOption;
        private System.Windows.Forms.Label installOptionLabel;
        private System.Windows.Forms.Label serialNumber;
        private System.Windows.Forms.Label serialNumberLabel;
        private System.Windows.Forms.Label logRequestedOnTimeStamp;
        private System.Windows.Forms.Label lastTurnOnTimeStamp;
        private System.Windows.Forms.Label dateTimeLabel;
        private System.Windows.Forms.Label logRequestedOnLabel;
        private System.Windows.Forms.Label totalOperationalTime;
        private System.Windows.Forms.Label lastTurnOnLabel;
        private System.Windows.Forms.Label totalOperationalTimeLabel;
        private System.Windows.Forms.PictureBox optionPictureBox;
        private System.Diagnostics.EventLog eventLog1;
        private CustomAutoScrollPanel.ScrollablePanel scrollablePanel1;
        private System.Windows.Forms.Label alcCalPort1HighBandLabel;
        private System.Windows.Forms.Label alcCalPort1HighBandTimeStamp;
        private System.Windows.Forms.Label alcCalPort2HighBandLabel;
        private System.Windows.Forms.Label alcCalPort2HighBandTimeStamp;
        private System.Windows.Forms.Label analogInCalLabel;
        private System.Windows.Forms.Label analogInCalTimeStamp;
        private System.Windows.Forms.Label loCalLowBandLabel;
        private System.Windows.Forms.Label loCalHighBandTimeStamp;
        private System.Windows.Forms.Label loCalHighBandLabel;
        private System.Windows.Forms.Label ifCalTimeStamp;
        private System.Windows.Forms.Label ifCalLabel;
        private System.Windows.Forms.Label alcOffsetCalTimeStamp;
        private System.Windows.Forms.Label alcOffsetCalLabel;
        private System.Windows.Forms.Label sqmPowerCalTimeStamp;
        private System.Windows.Forms.Label sqmPowerCalLabel;
        private System.Windows.Forms.Label modularBBLOCalTimeStamp;
        private System.Windows.Forms.GroupBox modularBBGrpBox;
        private System.Windows.Forms.Label modularBBLOCalLO;
        private System.Windows.Forms.Label modularBBalcCalPort2HighBandLabel;
        private System.Windows.Forms.Label modularBBalcCalPort2HighBandTimeStamp;
        private System.Windows.Forms.Label modularBBalcCalPort1HighBandLabel;
        private System.Windows.Forms.Label modularBBalcCalPort1HighBandTimeStamp;
        private System.Windows.Forms.Label modularBBalcCalPort2LowBandLabel;
        private System.Windows.Forms.Label modularBBalcCalPort2LowBandTimeStamp;
        private System.Windows.Forms.Label modularBBalcCalPort1LowBandLabel;
        private System.Windows.Forms.Label modularBBAlcCalLO;
        private System.Windows.Forms.Label modularBBalcCalPort1LowBandTimeStamp;

        #endregion
        #region Windows Form Designer generated code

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemLogDlg));
            this.closeButton = new System.Windows.Forms.Button();
            this.modelLabel = new System.Windows.Forms.Label();
            this.model = new System.Windows.Forms.Label();
            this.softwareVersionLabel = new System.Windows.Forms.Label();
            this.softwareVersion = new System.Windows.Forms.Label();
            this.initialTurnOnLabel = new System.Windows.Forms.Label();
            this.initialTurnOnTimeStamp = new System.Windows.Forms.Label();
            this.seperatorLabel = new System.Windows.Forms.Label();
            this.sourceCalLabel = new System.Windows.Forms.Label();
            this.loLevelCalLabel = new System.Windows.Forms.Label();
            this.tenMHzCalLabel = new System.Windows.Forms.Label();
            this.alcCalLabel = new System.Windows.Forms.Label();
            this.factoryRcvrCalLabel = new System.Windows.Forms.Label();
            this.factoryRFCalLabel = new System.Windows.Forms.Label();
            this.sourceCalTimeStamp = new System.Windows.Forms.Label();
            this.lolCalLowBandTimeStamp = new System.Windows.Forms.Label();
            this.tenMHzCalTimeStamp = new System.Windows.Forms.Label();
            this.alcCalPort1LowBandLabel = new System.Windows.Forms.Label();
            this.alcCalPort2LowBandLabel = new System.Windows.Forms.Label();
            this.alcCalPort1LowBandTimeStamp = new System.Windows.Forms.Label();
            this.alcCalPort2LowBandTimeStamp = new System.Windows.Forms.Label();
            this.factoryRcvrCalTimeStamp = new System.Windows.Forms.Label();
            this.factoryRFCalTimeStamp = new System.Windows.Forms.Label();
            this.saveAsButton = new System.Windows.Forms.Button();
            this.printButton = new System.Windows.Forms.Button();
            this.serialNumberLabel = new System.Windows.Forms.Label();
            this.serialNumber = new System.Windows.Forms.Label();
            this.installOptionLabel = new System.Windows.Forms.Label();
            this.installedOption = new System.Windows.Forms.Label();
            this.totalOperationalTimeLabel = new System.Windows.Forms.Label();
            this.lastTurnOnLabel = new System.Windows.Forms.Label();
            this.totalOperationalTime = new System.Windows.Forms.Label();
            this.logRequestedOnLabel = new System.Windows.Forms.Label();
            this.dateTimeLabel = new System.Windows.Forms.Label();
            this.lastTurnOnTimeStamp = new System.Windows.Forms.Label();
            this.logRequestedOnTimeStamp = new System.Windows.Forms.Label();
            this.optionPictureBox = new System.Windows.Forms.PictureBox();
            this.eventLog1 = new System.Diagnostics.EventLog();
            this.scrollablePanel1 = new CustomAutoScrollPanel.ScrollablePanel();
            this.modularBBGrpBox = new System.Windows.Forms.GroupBox();
            this.modularBBalcCalPort2HighBandLabel = new System.Windows.Forms.Label();
            this.modularBBalcCalPort2HighBandTimeStamp = new System.Windows.Forms.Label();
            this.modularBBalcCalPort1HighBandLabel = new System.Windows.Forms.Label();
            this.modularBBalcCalPort1HighBandTimeStamp = new System.Windows.Forms.Label();
            this.modularBBalcCalPort2LowBandLabel = new System.Windows.Forms.Label();
            this.modularBBalcCalPort2LowBandTimeStamp = new System.Windows.Forms.Label();
            this.modularBBalcCalPort1LowBandLabel = new System.Windows.Forms.Label();
            this.modularBBAlcCalLO = new System.Windows.Forms.Label();
            this.modularBBalcCalPort1LowBandTimeStamp = new System.Windows.Forms.Label();
            this.modularBBLOCalLO = new System.Windows.Forms.Label();
            this.modularBBLOCalTimeStamp = new System.Windows.Forms.Label();
            this.sqmPowerCalTimeStamp = new System.Windows.Forms.Label();
            this.sqmPowerCalLabel = new System.Windows.Forms.Label();
            this.alcOffsetCalTimeStamp = new System.Windows.Forms.Label();
            this.alcOffsetCalLabel = new System.Windows.Forms.Label();
            this.ifCalTimeStamp = new System.Windows.Forms.Label();
            this.ifCalLabel = new System.Windows.Forms.Label();
            this.loCalHighBandTimeStamp = new System.Windows.Forms.Label();
            this.loCalHighBandLabel = new System.Windows.Forms.Label();
            this.loCalLowBandLabel = new System.Windows.Forms.Label();
            this.analogInCalLabel = new System.Windows.Forms.Label();
            this.analogInCalTimeStamp = new System.Windows.Forms.Label();
            this.alcCalPort2HighBandLabel = new System.Windows.Forms.Label();
            this.alcCalPort2HighBandTimeStamp = new System.Windows.Forms.Label();
            this.alcCalPort1HighBandLabel = new System.Windows.Forms.Label();
            this.alcCalPort1HighBandTimeStamp = new System.Windows.Forms.Label();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optionPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventLog1)).BeginInit();
            this.scrollablePanel1.SuspendLayout();
            this.modularBBGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.scrollablePanel1);
            this.scrollablePanel.Controls.Add(this.optionPictureBox);
            this.scrollablePanel.Controls.Add(this.logRequestedOnTimeStamp);
            this.scrollablePanel.Controls.Add(this.lastTurnOnTimeStamp);
            this.scrollablePanel.Controls.Add(this.dateTimeLabel);
            this.scrollablePanel.Controls.Add(this.logRequestedOnLabel);
            this.scrollablePanel.Controls.Add(this.totalOperationalTime);
            this.scrollablePanel.Controls.Add(this.lastTurnOnLabel);
            this.scrollablePanel.Controls.Add(this.totalOperationalTimeLabel);
            this.scrollablePanel.Controls.Add(this.installedOption);
            this.scrollablePanel.Controls.Add(this.installOptionLabel);
            this.scrollablePanel.Controls.Add(this.serialNumber);
            this.scrollablePanel.Controls.Add(this.serialNumberLabel);
            this.scrollablePanel.Controls.Add(this.printButton);
            this.scrollablePanel.Controls.Add(this.saveAsButton);
            this.scrollablePanel.Controls.Add(this.seperatorLabel);
            this.scrollablePanel.Controls.Add(this.initialTurnOnTimeStamp);
            this.scrollablePanel.Controls.Add(this.initialTurnOnLabel);
            this.scrollablePanel.Controls.Add(this.softwareVersion);
            this.scrollablePanel.Controls.Add(this.softwareVersionLabel);
            this.scrollablePanel.Controls.Add(this.model);
            this.scrollablePanel.Controls.Add(this.modelLabel);
            this.scrollablePanel.Controls.Add(this.closeButton);
            this.scrollablePanel.Size = new System.Drawing.Size(490, 469);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(490, 469);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(490, 494);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(363, 444);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 1;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // modelLabel
            // 
            this.modelLabel.AutoSize = true;
            this.modelLabel.Location = new System.Drawing.Point(50, 29);
            this.modelLabel.Name = "modelLabel";
            this.modelLabel.Size = new System.Drawing.Size(39, 13);
            this.modelLabel.TabIndex = 0;
            this.modelLabel.Text = "Model:";
            // 
            // model
            // 
            this.model.AutoSize = true;
            this.model.Location = new System.Drawing.Point(95, 29);
            this.model.Name = "model";
            this.model.Size = new System.Drawing.Size(54, 13);
            this.model.TabIndex = 0;
            this.model.Text = "MS4647A";
            // 
            // softwareVersionLabel
            // 
            this.softwareVersionLabel.AutoSize = true;
            this.softwareVersionLabel.Location = new System.Drawing.Point(50, 74);
            this.softwareVersionLabel.Name = "softwareVersionLabel";
            this.softwareVersionLabel.Size = new System.Drawing.Size(90, 13);
            this.softwareVersionLabel.TabIndex = 0;
            this.softwareVersionLabel.Text = "Software Version:";
            // 
            // softwareVersion
            // 
            this.softwareVersion.AutoSize = true;
            this.softwareVersion.Location = new System.Drawing.Point(145, 74);
            this.softwareVersion.Name = "softwareVersion";
            this.softwareVersion.Size = new System.Drawing.Size(28, 13);
            this.softwareVersion.TabIndex = 0;
            this.softwareVersion.Text = "1.00";
            // 
            // initialTurnOnLabel
            // 
            this.initialTurnOnLabel.AutoSize = true;
            this.initialTurnOnLabel.Location = new System.Drawing.Point(49, 162);
            this.initialTurnOnLabel.Name = "initialTurnOnLabel";
            this.initialTurnOnLabel.Size = new System.Drawing.Size(76, 13);
            this.initialTurnOnLabel.TabIndex = 0;
            this.initialTurnOnLabel.Text = "Initial Turn On:";
            // 
            // initialTurnOnTimeStamp
            // 
            this.initialTurnOnTimeStamp.AutoSize = true;
            this.initialTurnOnTimeStamp.Location = new System.Drawing.Point(313, 162);
            this.initialTurnOnTimeStamp.Name = "initialTurnOnTimeStamp";
            this.initialTurnOnTimeStamp.Size = new System.Drawing.Size(92, 13);
            this.initialTurnOnTimeStamp.TabIndex = 0;
            this.initialTurnOnTimeStamp.Text = "12:00:00   1/1/07";
            // 
            // seperatorLabel
            // 
            this.seperatorLabel.AutoSize = true;
            this.seperatorLabel.Location = new System.Drawing.Point(41, 110);
            this.seperatorLabel.Name = "seperatorLabel";
            this.seperatorLabel.Size = new System.Drawing.Size(397, 13);
            this.seperatorLabel.TabIndex = 0;
            this.seperatorLabel.Text = "_________________________________________________________________";
            // 
            // sourceCalLabel
            // 
            this.sourceCalLabel.AutoSize = true;
            this.sourceCalLabel.Location = new System.Drawing.Point(6, 61);
            this.sourceCalLabel.Name = "sourceCalLabel";
            this.sourceCalLabel.Size = new System.Drawing.Size(93, 13);
            this.sourceCalLabel.TabIndex = 16;
            this.sourceCalLabel.Text = "Source Calibration";
            // 
            // loLevelCalLabel
            // 
            this.loLevelCalLabel.AutoSize = true;
            this.loLevelCalLabel.Location = new System.Drawing.Point(6, 87);
            this.loLevelCalLabel.Name = "loLevelCalLabel";
            this.loLevelCalLabel.Size = new System.Drawing.Size(102, 13);
            this.loLevelCalLabel.TabIndex = 17;
            this.loLevelCalLabel.Text = "LO Level Calibration";
            // 
            // tenMHzCalLabel
            // 
            this.tenMHzCalLabel.AutoSize = true;
            this.tenMHzCalLabel.Location = new System.Drawing.Point(4, 139);
            this.tenMHzCalLabel.Name = "tenMHzCalLabel";
            this.tenMHzCalLabel.Size = new System.Drawing.Size(93, 13);
            this.tenMHzCalLabel.TabIndex = 18;
            this.tenMHzCalLabel.Text = "10MHz Calibration";
            // 
            // alcCalLabel
            // 
            this.alcCalLabel.AutoSize = true;
            this.alcCalLabel.Location = new System.Drawing.Point(6, 197);
            this.alcCalLabel.Name = "alcCalLabel";
            this.alcCalLabel.Size = new System.Drawing.Size(79, 13);
            this.alcCalLabel.TabIndex = 19;
            this.alcCalLabel.Text = "ALC Calibration";
            // 
            // factoryRcvrCalLabel
            // 
            this.factoryRcvrCalLabel.AutoSize = true;
            this.factoryRcvrCalLabel.Location = new System.Drawing.Point(5, 321);
            this.factoryRcvrCalLabel.Name = "factoryRcvrCalLabel";
            this.factoryRcvrCalLabel.Size = new System.Drawing.Size(106, 13);
            this.factoryRcvrCalLabel.TabIndex = 20;
            this.factoryRcvrCalLabel.Text = "Factory Receiver Cal";
            // 
            // factoryRFCalLabel
            // 
            this.factoryRFCalLabel.AutoSize = true;
            this.factoryRFCalLabel.Location = new System.Drawing.Point(6, 354);
            this.factoryRFCalLabel.Name = "factoryRFCalLabel";
            this.factoryRFCalLabel.Size = new System.Drawing.Size(77, 13);
            this.factoryRFCalLabel.TabIndex = 21;
            this.factoryRFCalLabel.Text = "Factory RF Cal";
            // 
            // sourceCalTimeStamp
            // 
            this.sourceCalTimeStamp.AutoSize = true;
            this.sourceCalTimeStamp.Location = new System.Drawing.Point(269, 61);
            this.sourceCalTimeStamp.Name = "sourceCalTimeStamp";
            this.sourceCalTimeStamp.Size = new System.Drawing.Size(92, 13);
            this.sourceCalTimeStamp.TabIndex = 27;
            this.sourceCalTimeStamp.Text = "12:00:00   1/1/07";
            // 
            // lolCalLowBandTimeStamp
            // 
            this.lolCalLowBandTimeStamp.AutoSize = true;
            this.lolCalLowBandTimeStamp.Location = new System.Drawing.Point(269, 87);
            this.lolCalLowBandTimeStamp.Name = "lolCalLowBandTimeStamp";
            this.lolCalLowBandTimeStamp.Size = new System.Drawing.Size(92, 13);
            this.lolCalLowBandTimeStamp.TabIndex = 28;
            this.lolCalLowBandTimeStamp.Text = "12:00:00   1/1/07";
            // 
            // tenMHzCalTimeStamp
            // 
            this.tenMHzCalTimeStamp.AutoSize = true;
            this.tenMHzCalTimeStamp.Location = new System.Drawing.Point(269, 139);
            this.tenMHzCalTimeStamp.Name = "tenMHzCalTimeStamp";
            this.tenMHzCalTimeStamp.Size = new System.Drawing.Size(92, 13);
            this.tenMHzCalTimeStamp.TabIndex = 29;
            this.tenMHzCalTimeStamp.Text = "12:00:00   1/1/07";
            // 
            // alcCalPort1LowBandLabel
            // 
            this.alcCalPort1LowBandLabel.AutoSize = true;
            this.alcCalPort1LowBandLabel.Location = new System.Drawing.Point(98, 197);
            this.alcCalPort1LowBandLabel.Name = "alcCalPort1LowBandLabel";
            this.alcCalPort1LowBandLabel.Size = new System.Drawing.Size(83, 13);
            this.alcCalPort1LowBandLabel.TabIndex = 30;
            this.alcCalPort1LowBandLabel.Text = "Port 1 LowBand";
            // 
            // alcCalPort2LowBandLabel
            // 
            this.alcCalPort2LowBandLabel.AutoSize = true;
            this.alcCalPort2LowBandLabel.Location = new System.Drawing.Point(98, 241);
            this.alcCalPort2LowBandLabel.Name = "alcCalPort2LowBandLabel";
            this.alcCalPort2LowBandLabel.Size = new System.Drawing.Size(83, 13);
            this.alcCalPort2LowBandLabel.TabIndex = 31;
            this.alcCalPort2LowBandLabel.Text = "Port 2 LowBand";
            // 
            // alcCalPort1LowBandTimeStamp
            // 
            this.alcCalPort1LowBandTimeStamp.AutoSize = true;
            this.alcCalPort1LowBandTimeStamp.Location = new System.Drawing.Point(269, 197);
            this.alcCalPort1LowBandTimeStamp.Name = "alcCalPort1LowBandTimeStamp";
            this.alcCalPort1LowBandTimeStamp.Size = new System.Drawing.Size(92, 13);
            this.alcCalPort1LowBandTimeStamp.TabIndex = 32;
            this.alcCalPort1LowBandTimeStamp.Text = "12:00:00   1/1/07";
            // 
            // alcCalPort2LowBandTimeStamp
            // 
            this.alcCalPort2LowBandTimeStamp.AutoSize = true;
            this.alcCalPort2LowBandTimeStamp.Location = new System.Drawing.Point(269, 241);
            this.alcCalPort2LowBandTimeStamp.Name = "alcCalPort2LowBandTimeStamp";
            this.alcCalPort2LowBandTimeStamp.Size = new System.Drawing.Size(92, 13);
            this.alcCalPort2LowBandTimeStamp.TabIndex = 33;
            this.alcCalPort2LowBandTimeStamp.Text = "12:00:00   1/1/07";
            // 
            // factoryRcvrCalTimeStamp
            // 
            this.factoryRcvrCalTimeStamp.AutoSize = true;
            this.factoryRcvrCalTimeStamp.Location = new System.Drawing.Point(268, 321);
            this.factoryRcvrCalTimeStamp.Name = "factoryRcvrCalTimeStamp";
            this.factoryRcvrCalTimeStamp.Size = new System.Drawing.Size(92, 13);
            this.factoryRcvrCalTimeStamp.TabIndex = 38;
            this.factoryRcvrCalTimeStamp.Text = "12:00:00   1/1/07";
            // 
            // factoryRFCalTimeStamp
            // 
            this.factoryRFCalTimeStamp.AutoSize = true;
            this.factoryRFCalTimeStamp.Location = new System.Drawing.Point(269, 354);
            this.factoryRFCalTimeStamp.Name = "factoryRFCalTimeStamp";
            this.factoryRFCalTimeStamp.Size = new System.Drawing.Size(92, 13);
            this.factoryRFCalTimeStamp.TabIndex = 42;
            this.factoryRFCalTimeStamp.Text = "12:00:00   1/1/07";
            // 
            // saveAsButton
            // 
            this.saveAsButton.Location = new System.Drawing.Point(108, 444);
            this.saveAsButton.Name = "saveAsButton";
            this.saveAsButton.Size = new System.Drawing.Size(75, 23);
            this.saveAsButton.TabIndex = 3;
            this.saveAsButton.Text = "Save As";
            this.saveAsButton.UseVisualStyleBackColor = true;
            this.saveAsButton.Click += new System.EventHandler(this.saveAsButton_Click);
            // 
            // printButton
            // 
            this.printButton.Location = new System.Drawing.Point(27, 444);
            this.printButton.Name = "printButton";
            this.printButton.Size = new System.Drawing.Size(75, 23);
            this.printButton.TabIndex = 2;
            this.printButton.Text = "Print";
            this.printButton.UseVisualStyleBackColor = true;
            this.printButton.Click += new System.EventHandler(this.printButton_Click);
            // 
            // serialNumberLabel
            // 
            this.serialNumberLabel.AutoSize = true;
            this.serialNumberLabel.Location = new System.Drawing.Point(201, 28);
            this.serialNumberLabel.Name = "serialNumberLabel";
            this.serialNumberLabel.Size = new System.Drawing.Size(76, 13);
            this.serialNumberLabel.TabIndex = 0;
            this.serialNumberLabel.Text = "Serial Number:";
            // 
            // serialNumber
            // 
            this.serialNumber.AutoSize = true;
            this.serialNumber.Location = new System.Drawing.Point(281, 29);
            this.serialNumber.Name = "serialNumber";
            this.serialNumber.Size = new System.Drawing.Size(43, 13);
            this.serialNumber.TabIndex = 0;
            this.serialNumber.Text = "000001";
            // 
            // installOptionLabel
            // 
            this.installOptionLabel.AutoSize = true;
            this.installOptionLabel.Location = new System.Drawing.Point(50, 51);
            this.installOptionLabel.Name = "installOptionLabel";
            this.installOptionLabel.Size = new System.Drawing.Size(121, 13);
            this.installOptionLabel.TabIndex = 0;
            this.installOptionLabel.Text = "Installed Options           :";
            // 
            // installedOption
            // 
            this.installedOption.AutoSize = true;
            this.installedOption.Location = new System.Drawing.Point(175, 51);
            this.installedOption.Name = "installedOption";
            this.installedOption.Size = new System.Drawing.Size(49, 13);
            this.installedOption.TabIndex = 0;
            this.installedOption.Text = "2 . 5 . 15";
            // 
            // totalOperationalTimeLabel
            // 
            this.totalOperationalTimeLabel.AutoSize = true;
            this.totalOperationalTimeLabel.Location = new System.Drawing.Point(50, 97);
            this.totalOperationalTimeLabel.Name = "totalOperationalTimeLabel";
            this.totalOperationalTimeLabel.Size = new System.Drawing.Size(117, 13);
            this.totalOperationalTimeLabel.TabIndex = 0;
            this.totalOperationalTimeLabel.Text = "Total Operational Time:";
            // 
            // lastTurnOnLabel
            // 
            this.lastTurnOnLabel.AutoSize = true;
            this.lastTurnOnLabel.Location = new System.Drawing.Point(49, 184);
            this.lastTurnOnLabel.Name = "lastTurnOnLabel";
            this.lastTurnOnLabel.Size = new System.Drawing.Size(72, 13);
            this.lastTurnOnLabel.TabIndex = 0;
            this.lastTurnOnLabel.Text = "Last Turn On:";
            // 
            // totalOperationalTime
            // 
            this.totalOperationalTime.AutoSize = true;
            this.totalOperationalTime.Location = new System.Drawing.Point(176, 97);
            this.totalOperationalTime.Name = "totalOperationalTime";
            this.totalOperationalTime.Size = new System.Drawing.Size(50, 13);
            this.totalOperationalTime.TabIndex = 0;
            this.totalOperationalTime.Text = "XX hours";
            // 
            // logRequestedOnLabel
            // 
            this.logRequestedOnLabel.AutoSize = true;
            this.logRequestedOnLabel.Location = new System.Drawing.Point(49, 207);
            this.logRequestedOnLabel.Name = "logRequestedOnLabel";
            this.logRequestedOnLabel.Size = new System.Drawing.Size(100, 13);
            this.logRequestedOnLabel.TabIndex = 0;
            this.logRequestedOnLabel.Text = "Log Requested On:";
            // 
            // dateTimeLabel
            // 
            this.dateTimeLabel.AutoSize = true;
            this.dateTimeLabel.Location = new System.Drawing.Point(313, 139);
            this.dateTimeLabel.Name = "dateTimeLabel";
            this.dateTimeLabel.Size = new System.Drawing.Size(91, 13);
            this.dateTimeLabel.TabIndex = 0;
            this.dateTimeLabel.Text = "Date/ Time          ";
            // 
            // lastTurnOnTimeStamp
            // 
            this.lastTurnOnTimeStamp.AutoSize = true;
            this.lastTurnOnTimeStamp.Location = new System.Drawing.Point(313, 184);
            this.lastTurnOnTimeStamp.Name = "lastTurnOnTimeStamp";
            this.lastTurnOnTimeStamp.Size = new System.Drawing.Size(92, 13);
            this.lastTurnOnTimeStamp.TabIndex = 0;
            this.lastTurnOnTimeStamp.Text = "12:00:00   1/1/07";
            // 
            // logRequestedOnTimeStamp
            // 
            this.logRequestedOnTimeStamp.AutoSize = true;
            this.logRequestedOnTimeStamp.Location = new System.Drawing.Point(313, 207);
            this.logRequestedOnTimeStamp.Name = "logRequestedOnTimeStamp";
            this.logRequestedOnTimeStamp.Size = new System.Drawing.Size(92, 13);
            this.logRequestedOnTimeStamp.TabIndex = 0;
            this.logRequestedOnTimeStamp.Text = "12:00:00   1/1/07";
            // 
            // optionPictureBox
            // 
            this.optionPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.optionPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("optionPictureBox.Image")));
            this.optionPictureBox.Location = new System.Drawing.Point(140, 45);
            this.optionPictureBox.Name = "optionPictureBox";
            this.optionPictureBox.Size = new System.Drawing.Size(20, 20);
            this.optionPictureBox.TabIndex = 56;
            this.optionPictureBox.TabStop = false;
            this.optionPictureBox.Click += new System.EventHandler(this.optionPictureBox_Click);
            // 
            // eventLog1
            // 
            this.eventLog1.SynchronizingObject = this;
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.AutoScroll = true;
            this.scrollablePanel1.AutoScrollHorizontalMaximum = 100;
            this.scrollablePanel1.AutoScrollHorizontalMinimum = 0;
            this.scrollablePanel1.AutoScrollHPos = 0;
            this.scrollablePanel1.AutoScrollVerticalMaximum = 100;
            this.scrollablePanel1.AutoScrollVerticalMinimum = 0;
            this.scrollablePanel1.AutoScrollVPos = 0;
            this.scrollablePanel1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.scrollablePanel1.Controls.Add(this.modularBBGrpBox);
            this.scrollablePanel1.Controls.Add(this.sqmPowerCalTimeStamp);
            this.scrollablePanel1.Controls.Add(this.sqmPowerCalLabel);
            this.scrollablePanel1.Controls.Add(this.alcOffsetCalTimeStamp);
            this.scrollablePanel1.Controls.Add(this.alcOffsetCalLabel);
            this.scrollablePanel1.Controls.Add(this.ifCalTimeStamp);
            this.scrollablePanel1.Controls.Add(this.ifCalLabel);
            this.scrollablePanel1.Controls.Add(this.loCalHighBandTimeStamp);
            this.scrollablePanel1.Controls.Add(this.loCalHighBandLabel);
            this.scrollablePanel1.Controls.Add(this.loCalLowBandLabel);
            this.scrollablePanel1.Controls.Add(this.analogInCalLabel);
            this.scrollablePanel1.Controls.Add(this.analogInCalTimeStamp);
            this.scrollablePanel1.Controls.Add(this.alcCalPort2HighBandLabel);
            this.scrollablePanel1.Controls.Add(this.alcCalPort2HighBandTimeStamp);
            this.scrollablePanel1.Controls.Add(this.alcCalPort1HighBandLabel);
            this.scrollablePanel1.Controls.Add(this.alcCalPort1HighBandTimeStamp);
            this.scrollablePanel1.Controls.Add(this.sourceCalLabel);
            this.scrollablePanel1.Controls.Add(this.loLevelCalLabel);
            this.scrollablePanel1.Controls.Add(this.tenMHzCalLabel);
            this.scrollablePanel1.Controls.Add(this.sourceCalTimeStamp);
            this.scrollablePanel1.Controls.Add(this.lolCalLowBandTimeStamp);
            this.scrollablePanel1.Controls.Add(this.tenMHzCalTimeStamp);
            this.scrollablePanel1.Controls.Add(this.alcCalPort1LowBandLabel);
            this.scrollablePanel1.Controls.Add(this.alcCalLabel);
            this.scrollablePanel1.Controls.Add(this.alcCalPort2LowBandLabel);
            this.scrollablePanel1.Controls.Add(this.alcCalPort1LowBandTimeStamp);
            this.scrollablePanel1.Controls.Add(this.alcCalPort2LowBandTimeStamp);
            this.scrollablePanel1.Controls.Add(this.factoryRcvrCalLabel);
            this.scrollablePanel1.Controls.Add(this.factoryRFCalLabel);
            this.scrollablePanel1.Controls.Add(this.factoryRFCalTimeStamp);
            this.scrollablePanel1.Controls.Add(this.factoryRcvrCalTimeStamp);
            this.scrollablePanel1.EnableAutoScrollHorizontal = true;
            this.scrollablePanel1.EnableAutoScrollVertical = true;
            this.scrollablePanel1.Location = new System.Drawing.Point(44, 235);
            this.scrollablePanel1.Name = "scrollablePanel1";
            this.scrollablePanel1.Size = new System.Drawing.Size(422, 203);
            this.scrollablePanel1.TabIndex = 0;
            this.scrollablePanel1.VisibleAutoScrollHorizontal = true;
            this.scrollablePanel1.VisibleAutoScrollVertical = true;
            // 
            // modularBBGrpBox
            // 
            this.modularBBGrpBox.Controls.Add(this.modularBBalcCalPort2HighBandLabel);
            this.modularBBGrpBox.Controls.Add(this.modularBBalcCalPort2HighBandTimeStamp);
            this.modularBBGrpBox.Controls.Add(this.modularBBalcCalPort1HighBandLabel);
            this.modularBBGrpBox.Controls.Add(this.modularBBalcCalPort1HighBandTimeStamp);
            this.modularBBGrpBox.Controls.Add(this.modularBBalcCalPort2LowBandLabel);
            this.modularBBGrpBox.Controls.Add(this.modularBBalcCalPort2LowBandTimeStamp);
            this.modularBBGrpBox.Controls.Add(this.modularBBalcCalPort1LowBandLabel);
            this.modularBBGrpBox.Controls.Add(this.modularBBAlcCalLO);
            this.modularBBGrpBox.Controls.Add(this.modularBBalcCalPort1LowBandTimeStamp);
            this.modularBBGrpBox.Controls.Add(this.modularBBLOCalLO);
            this.modularBBGrpBox.Controls.Add(this.modularBBLOCalTimeStamp);
            this.modularBBGrpBox.Location = new System.Drawing.Point(3, 402);
            this.modularBBGrpBox.Name = "modularBBGrpBox";
            this.modularBBGrpBox.Size = new System.Drawing.Size(385, 130);
            this.modularBBGrpBox.TabIndex = 60;
            this.modularBBGrpBox.TabStop = false;
            this.modularBBGrpBox.Text = "Modular-BB Calibrations";
            // 
            // modularBBalcCalPort2HighBandLabel
            // 
            this.modularBBalcCalPort2HighBandLabel.AutoSize = true;
            this.modularBBalcCalPort2HighBandLabel.Location = new System.Drawing.Point(98, 106);
            this.modularBBalcCalPort2HighBandLabel.Name = "modularBBalcCalPort2HighBandLabel";
            this.modularBBalcCalPort2HighBandLabel.Size = new System.Drawing.Size(85, 13);
            this.modularBBalcCalPort2HighBandLabel.TabIndex = 67;
            this.modularBBalcCalPort2HighBandLabel.Text = "Port 2 HighBand";
            // 
            // modularBBalcCalPort2HighBandTimeStamp
            // 
            this.modularBBalcCalPort2HighBandTimeStamp.AutoSize = true;
            this.modularBBalcCalPort2HighBandTimeStamp.Location = new System.Drawing.Point(266, 106);
            this.modularBBalcCalPort2HighBandTimeStamp.Name = "modularBBalcCalPort2HighBandTimeStamp";
            this.modularBBalcCalPort2HighBandTimeStamp.Size = new System.Drawing.Size(92, 13);
            this.modularBBalcCalPort2HighBandTimeStamp.TabIndex = 68;
            this.modularBBalcCalPort2HighBandTimeStamp.Text = "12:00:00   1/1/07";
            // 
            // modularBBalcCalPort1HighBandLabel
            // 
            this.modularBBalcCalPort1HighBandLabel.AutoSize = true;
            this.modularBBalcCalPort1HighBandLabel.Location = new System.Drawing.Point(98, 61);
            this.modularBBalcCalPort1HighBandLabel.Name = "modularBBalcCalPort1HighBandLabel";
            this.modularBBalcCalPort1HighBandLabel.Size = new System.Drawing.Size(85, 13);
            this.modularBBalcCalPort1HighBandLabel.TabIndex = 65;
            this.modularBBalcCalPort1HighBandLabel.Text = "Port 1 HighBand";
            // 
            // modularBBalcCalPort1HighBandTimeStamp
            // 
            this.modularBBalcCalPort1HighBandTimeStamp.AutoSize = true;
            this.modularBBalcCalPort1HighBandTimeStamp.Location = new System.Drawing.Point(266, 61);
            this.modularBBalcCalPort1HighBandTimeStamp.Name = "modularBBalcCalPort1HighBandTimeStamp";
            this.modularBBalcCalPort1HighBandTimeStamp.Size = new System.Drawing.Size(92, 13);
            this.modularBBalcCalPort1HighBandTimeStamp.TabIndex = 66;
            this.modularBBalcCalPort1HighBandTimeStamp.Text = "12:00:00   1/1/07";
            // 
            // modularBBalcCalPort2LowBandLabel
            // 
            this.modularBBalcCalPort2LowBandLabel.AutoSize = true;
            this.modularBBalcCalPort2LowBandLabel.Location = new System.Drawing.Point(98, 83);
            this.modularBBalcCalPort2LowBandLabel.Name = "modularBBalcCalPort2LowBandLabel";
            this.modularBBalcCalPort2LowBandLabel.Size = new System.Drawing.Size(83, 13);
            this.modularBBalcCalPort2LowBandLabel.TabIndex = 63;
            this.modularBBalcCalPort2LowBandLabel.Text = "Port 2 LowBand";
            // 
            // modularBBalcCalPort2LowBandTimeStamp
            // 
            this.modularBBalcCalPort2LowBandTimeStamp.AutoSize = true;
            this.modularBBalcCalPort2LowBandTimeStamp.Location = new System.Drawing.Point(266, 83);
            this.modularBBalcCalPort2LowBandTimeStamp.Name = "modularBBalcCalPort2LowBandTimeStamp";
            this.modularBBalcCalPort2LowBandTimeStamp.Size = new System.Drawing.Size(92, 13);
            this.modularBBalcCalPort2LowBandTimeStamp.TabIndex = 64;
            this.modularBBalcCalPort2LowBandTimeStamp.Text = "12:00:00   1/1/07";
            // 
            // modularBBalcCalPort1LowBandLabel
            // 
            this.modularBBalcCalPort1LowBandLabel.AutoSize = true;
            this.modularBBalcCalPort1LowBandLabel.Location = new System.Drawing.Point(98, 39);
            this.modularBBalcCalPort1LowBandLabel.Name = "modularBBalcCalPort1LowBandLabel";
            this.modularBBalcCalPort1LowBandLabel.Size = new System.Drawing.Size(83, 13);
            this.modularBBalcCalPort1LowBandLabel.TabIndex = 61;
            this.modularBBalcCalPort1LowBandLabel.Text = "Port 1 LowBand";
            // 
            // modularBBAlcCalLO
            // 
            this.modularBBAlcCalLO.AutoSize = true;
            this.modularBBAlcCalLO.Location = new System.Drawing.Point(6, 39);
            this.modularBBAlcCalLO.Name = "modularBBAlcCalLO";
            this.modularBBAlcCalLO.Size = new System.Drawing.Size(79, 13);
            this.modularBBAlcCalLO.TabIndex = 60;
            this.modularBBAlcCalLO.Text = "ALC Calibration";
            // 
            // modularBBalcCalPort1LowBandTimeStamp
            // 
            this.modularBBalcCalPort1LowBandTimeStamp.AutoSize = true;
            this.modularBBalcCalPort1LowBandTimeStamp.Location = new System.Drawing.Point(266, 39);
            this.modularBBalcCalPort1LowBandTimeStamp.Name = "modularBBalcCalPort1LowBandTimeStamp";
            this.modularBBalcCalPort1LowBandTimeStamp.Size = new System.Drawing.Size(92, 13);
            this.modularBBalcCalPort1LowBandTimeStamp.TabIndex = 62;
            this.modularBBalcCalPort1LowBandTimeStamp.Text = "12:00:00   1/1/07";
            // 
            // modularBBLOCalLO
            // 
            this.modularBBLOCalLO.AutoSize = true;
            this.modularBBLOCalLO.Location = new System.Drawing.Point(6, 16);
            this.modularBBLOCalLO.Name = "modularBBLOCalLO";
            this.modularBBLOCalLO.Size = new System.Drawing.Size(73, 13);
            this.modularBBLOCalLO.TabIndex = 58;
            this.modularBBLOCalLO.Text = "LO Calibration";
            // 
            // modularBBLOCalTimeStamp
            // 
            this.modularBBLOCalTimeStamp.AutoSize = true;
            this.modularBBLOCalTimeStamp.Location = new System.Drawing.Point(266, 16);
            this.modularBBLOCalTimeStamp.Name = "modularBBLOCalTimeStamp";
            this.modularBBLOCalTimeStamp.Size = new System.Drawing.Size(92, 13);
            this.modularBBLOCalTimeStamp.TabIndex = 59;
            this.modularBBLOCalTimeStamp.Text = "12:00:00   1/1/07";
            // 
            // sqmPowerCalTimeStamp
            // 
            this.sqmPowerCalTimeStamp.AutoSize = true;
            this.sqmPowerCalTimeStamp.Location = new System.Drawing.Point(268, 37);
            this.sqmPowerCalTimeStamp.Name = "sqmPowerCalTimeStamp";
            this.sqmPowerCalTimeStamp.Size = new System.Drawing.Size(92, 13);
            this.sqmPowerCalTimeStamp.TabIndex = 57;
            this.sqmPowerCalTimeStamp.Text = "12:00:00   1/1/07";
            // 
            // sqmPowerCalLabel
            // 
            this.sqmPowerCalLabel.AutoSize = true;
            this.sqmPowerCalLabel.Location = new System.Drawing.Point(6, 37);
            this.sqmPowerCalLabel.Name = "sqmPowerCalLabel";
            this.sqmPowerCalLabel.Size = new System.Drawing.Size(116, 13);
            this.sqmPowerCalLabel.TabIndex = 56;
            this.sqmPowerCalLabel.Text = "SQM Power Calibration";
            // 
            // alcOffsetCalTimeStamp
            // 
            this.alcOffsetCalTimeStamp.AutoSize = true;
            this.alcOffsetCalTimeStamp.Location = new System.Drawing.Point(269, 292);
            this.alcOffsetCalTimeStamp.Name = "alcOffsetCalTimeStamp";
            this.alcOffsetCalTimeStamp.Size = new System.Drawing.Size(92, 13);
            this.alcOffsetCalTimeStamp.TabIndex = 55;
            this.alcOffsetCalTimeStamp.Text = "12:00:00   1/1/07";
            // 
            // alcOffsetCalLabel
            // 
            this.alcOffsetCalLabel.AutoSize = true;
            this.alcOffsetCalLabel.Location = new System.Drawing.Point(6, 292);
            this.alcOffsetCalLabel.Name = "alcOffsetCalLabel";
            this.alcOffsetCalLabel.Size = new System.Drawing.Size(110, 13);
            this.alcOffsetCalLabel.TabIndex = 54;
            this.alcOffsetCalLabel.Text = "ALC Offset Calibration";
            // 
            // ifCalTimeStamp
            // 
            this.ifCalTimeStamp.AutoSize = true;
            this.ifCalTimeStamp.Location = new System.Drawing.Point(269, 386);
            this.ifCalTimeStamp.Name = "ifCalTimeStamp";
            this.ifCalTimeStamp.Size = new System.Drawing.Size(92, 13);
            this.ifCalTimeStamp.TabIndex = 53;
            this.ifCalTimeStamp.Text = "12:00:00   1/1/07";
            // 
            // ifCalLabel
            // 
            this.ifCalLabel.AutoSize = true;
            this.ifCalLabel.Location = new System.Drawing.Point(6, 386);
            this.ifCalLabel.Name = "ifCalLabel";
            this.ifCalLabel.Size = new System.Drawing.Size(34, 13);
            this.ifCalLabel.TabIndex = 52;
            this.ifCalLabel.Text = "IF Cal";
            // 
            // loCalHighBandTimeStamp
            // 
            this.loCalHighBandTimeStamp.AutoSize = true;
            this.loCalHighBandTimeStamp.Location = new System.Drawing.Point(269, 110);
            this.loCalHighBandTimeStamp.Name = "loCalHighBandTimeStamp";
            this.loCalHighBandTimeStamp.Size = new System.Drawing.Size(92, 13);
            this.loCalHighBandTimeStamp.TabIndex = 51;
            this.loCalHighBandTimeStamp.Text = "12:00:00   1/1/07";
            // 
            // loCalHighBandLabel
            // 
            this.loCalHighBandLabel.AutoSize = true;
            this.loCalHighBandLabel.Location = new System.Drawing.Point(111, 110);
            this.loCalHighBandLabel.Name = "loCalHighBandLabel";
            this.loCalHighBandLabel.Size = new System.Drawing.Size(57, 13);
            this.loCalHighBandLabel.TabIndex = 50;
            this.loCalHighBandLabel.Text = "High Band";
            // 
            // loCalLowBandLabel
            // 
            this.loCalLowBandLabel.AutoSize = true;
            this.loCalLowBandLabel.Location = new System.Drawing.Point(111, 87);
            this.loCalLowBandLabel.Name = "loCalLowBandLabel";
            this.loCalLowBandLabel.Size = new System.Drawing.Size(55, 13);
            this.loCalLowBandLabel.TabIndex = 49;
            this.loCalLowBandLabel.Text = "Low Band";
            // 
            // analogInCalLabel
            // 
            this.analogInCalLabel.AutoSize = true;
            this.analogInCalLabel.Location = new System.Drawing.Point(5, 167);
            this.analogInCalLabel.Name = "analogInCalLabel";
            this.analogInCalLabel.Size = new System.Drawing.Size(104, 13);
            this.analogInCalLabel.TabIndex = 47;
            this.analogInCalLabel.Text = "Analog In Calibration";
            // 
            // analogInCalTimeStamp
            // 
            this.analogInCalTimeStamp.AutoSize = true;
            this.analogInCalTimeStamp.Location = new System.Drawing.Point(269, 167);
            this.analogInCalTimeStamp.Name = "analogInCalTimeStamp";
            this.analogInCalTimeStamp.Size = new System.Drawing.Size(92, 13);
            this.analogInCalTimeStamp.TabIndex = 48;
            this.analogInCalTimeStamp.Text = "12:00:00   1/1/07";
            // 
            // alcCalPort2HighBandLabel
            // 
            this.alcCalPort2HighBandLabel.AutoSize = true;
            this.alcCalPort2HighBandLabel.Location = new System.Drawing.Point(98, 263);
            this.alcCalPort2HighBandLabel.Name = "alcCalPort2HighBandLabel";
            this.alcCalPort2HighBandLabel.Size = new System.Drawing.Size(85, 13);
            this.alcCalPort2HighBandLabel.TabIndex = 45;
            this.alcCalPort2HighBandLabel.Text = "Port 2 HighBand";
            // 
            // alcCalPort2HighBandTimeStamp
            // 
            this.alcCalPort2HighBandTimeStamp.AutoSize = true;
            this.alcCalPort2HighBandTimeStamp.Location = new System.Drawing.Point(269, 263);
            this.alcCalPort2HighBandTimeStamp.Name = "alcCalPort2HighBandTimeStamp";
            this.alcCalPort2HighBandTimeStamp.Size = new System.Drawing.Size(92, 13);
            this.alcCalPort2HighBandTimeStamp.TabIndex = 46;
            this.alcCalPort2HighBandTimeStamp.Text = "12:00:00   1/1/07";
            // 
            // alcCalPort1HighBandLabel
            // 
            this.alcCalPort1HighBandLabel.AutoSize = true;
            this.alcCalPort1HighBandLabel.Location = new System.Drawing.Point(98, 219);
            this.alcCalPort1HighBandLabel.Name = "alcCalPort1HighBandLabel";
            this.alcCalPort1HighBandLabel.Size = new System.Drawing.Size(85, 13);
            this.alcCalPort1HighBandLabel.TabIndex = 43;
            this.alcCalPort1HighBandLabel.Text = "Port 1 HighBand";
            // 
            // alcCalPort1HighBandTimeStamp
            // 
            this.alcCalPort1HighBandTimeStamp.AutoSize = true;
            this.alcCalPort1HighBandTimeStamp.Location = new System.Drawing.Point(269, 219);
            this.alcCalPort1HighBandTimeStamp.Name = "alcCalPort1HighBandTimeStamp";
            this.alcCalPort1HighBandTimeStamp.Size = new System.Drawing.Size(92, 13);
            this.alcCalPort1HighBandTimeStamp.TabIndex = 44;
            this.alcCalPort1HighBandTimeStamp.Text = "12:00:00   1/1/07";
            // 
            // SystemLogDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(490, 494);
            this.Name = "SystemLogDlg";
            this.Text = "System Log";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optionPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventLog1)).EndInit();
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.modularBBGrpBox.ResumeLayout(false);
            this.modularBBGrpBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
