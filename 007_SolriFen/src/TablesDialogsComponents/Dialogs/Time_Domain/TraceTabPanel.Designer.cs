namespace SolriFen.TablesDialogsComponents.Dialogs.Time_Domain
{
    public partial class TraceTabPanel
    {
        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            this.domainDefGroupBox = new System.Windows.Forms.GroupBox();
            this.TDPhasorPanel = new System.Windows.Forms.Panel();
            this.phasorOFF = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.phasorON = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.tdPhasorLabel = new System.Windows.Forms.Label();
            this.domainModePanel = new System.Windows.Forms.Panel();
            this.rbtnTDFreqNoTG = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.rbtnTDFreqTG = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.rbtnTDBandPass = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.rbtnTDLowPass = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.TDRespPanel = new System.Windows.Forms.Panel();
            this.rbtnStep = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.rbtnImpulse = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.TDResponseLabel = new System.Windows.Forms.Label();
            this.domainModeLabel = new System.Windows.Forms.Label();
            this.respTraceDefGroupBox = new System.Windows.Forms.GroupBox();
            this.mixedModeLabel = new System.Windows.Forms.Label();
            this.traceFormatPanel = new System.Windows.Forms.Panel();
            this.impedanceDDown = new System.Windows.Forms.ComboBox();
            this.smithDDown = new System.Windows.Forms.ComboBox();
            this.btnGroupDelay = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.btnImpedance = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.btnSmith = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.btnVSWR = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.btnImag = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.btnReal = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.btnLinMag = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.btnPhase = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.btnLogMag = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.timeDefPanel = new System.Windows.Forms.Panel();
            this.rbtnRoundTrip = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.rbtnAuto = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.rbtnOneWay = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.responsePanel = new System.Windows.Forms.Panel();
            this.btnS42 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.btnS43 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.btnS32 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.btnS34 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.btnS23 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.btnS24 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.btnSC2D1 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.btnSD2C2 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.btnSC1D2 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.btnSD1C1 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.btnSD2C1 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.btnSC2D2 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.btnSD1C2 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.btnSC1C1 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.btnSC2C1 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.btnSC1D1 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.btnS14 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.btnSC2C2 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.btnS41 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.btnSD2D2 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.btnS31 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.btnS33 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.btnS13 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.btnS44 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.btnSC1C2 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.btnSD1D1 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.btnS12 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.btnSD2D1 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.btnS11 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.btnSD1D2 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.btnS22 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.btnS21 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.diplayUnitPanel = new System.Windows.Forms.Panel();
            this.rbtnTime = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.rbtnDistance = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.timeDefLabel = new System.Windows.Forms.Label();
            this.displayUnitLabel = new System.Windows.Forms.Label();
            this.trFormatLabel = new System.Windows.Forms.Label();
            this.transMeasLabel = new System.Windows.Forms.Label();
            this.reflMeasLabel = new System.Windows.Forms.Label();
            this.DUTDefGroupBox = new System.Windows.Forms.GroupBox();
            this.gateSetupGroupBox = new System.Windows.Forms.GroupBox();
            this.advSelGSUpDown = new SpinGroup();
            this.GShapeComboBox = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnNotchOff = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.btnNotchOn = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnGateOff = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.btnGateOn = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.GateShapeLabel = new System.Windows.Forms.Label();
            this.Notchlabel = new System.Windows.Forms.Label();
            this.GateLabel = new System.Windows.Forms.Label();
            this.GSSpanSpinGroup = new SpinGroup();
            this.label1 = new System.Windows.Forms.Label();
            this.GSCenterSpinGroup = new SpinGroup();
            this.label2 = new System.Windows.Forms.Label();
            this.GSStopSpinGroup = new SpinGroup();
            this.GSStartSpinGroup = new SpinGroup();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.rangeSetupGroupBox = new System.Windows.Forms.GroupBox();
            this.DCTermUpDown = new SpinGroup();
            this.advSelWSUpDown = new SpinGroup();
            this.aliasUpDown = new SolriFen.TextBoxComponents.NumericUpDown();
            this.DCTermComboBox = new System.Windows.Forms.ComboBox();
            this.WShapeComboBox = new System.Windows.Forms.ComboBox();
            this.AliasLabel = new System.Windows.Forms.Label();
            this.WShapeLabel = new System.Windows.Forms.Label();
            this.DCTermLabel = new System.Windows.Forms.Label();
            this.RSSpanSpinGroup = new SpinGroup();
            this.RSCenterSpinGroup = new SpinGroup();
            this.RSStopSpinGroup = new SpinGroup();
            this.RSStartSpinGroup = new SpinGroup();
            this.spanLabel = new System.Windows.Forms.Label();
            this.centerLabel = new System.Windows.Forms.Label();
            this.stopLabel = new System.Windows.Forms.Label();
            this.startLabel = new System.Windows.Forms.Label();
            this.selDielGroupBox = new System.Windows.Forms.GroupBox();
            this.dielValue = new SolriFen.TextBoxComponents.NumericUpDown();
            this.dielValueLabel = new System.Windows.Forms.Label();
            this.btnUserDef = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.rbtnTeflon = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.rbtnMicroT = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.rbtnAir = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.rbtnPoly = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.btnGateDisplay = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.domainDefGroupBox.SuspendLayout();
            this.TDPhasorPanel.SuspendLayout();
            this.domainModePanel.SuspendLayout();
            this.TDRespPanel.SuspendLayout();
            this.respTraceDefGroupBox.SuspendLayout();
            this.traceFormatPanel.SuspendLayout();
            this.timeDefPanel.SuspendLayout();
            this.responsePanel.SuspendLayout();
            this.diplayUnitPanel.SuspendLayout();
            this.DUTDefGroupBox.SuspendLayout();
            this.gateSetupGroupBox.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.rangeSetupGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.aliasUpDown)).BeginInit();
            this.selDielGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dielValue)).BeginInit();
            this.SuspendLayout();
            // 
            // domainDefGroupBox
            // 
            this.domainDefGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.domainDefGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.domainDefGroupBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.domainDefGroupBox.Controls.Add(this.TDPhasorPanel);
            this.domainDefGroupBox.Controls.Add(this.tdPhasorLabel);
            this.domainDefGroupBox.Controls.Add(this.domainModePanel);
            this.domainDefGroupBox.Controls.Add(this.TDRespPanel);
            this.domainDefGroupBox.Controls.Add(this.TDResponseLabel);
            this.domainDefGroupBox.Controls.Add(this.domainModeLabel);
            this.domainDefGroupBox.Location = new System.Drawing.Point(0,5);
            this.domainDefGroupBox.Name = "domainDefGroupBox";
            this.domainDefGroupBox.Size = new System.Drawing.Size(1005, 87);
            this.domainDefGroupBox.TabIndex = 0;
            this.domainDefGroupBox.TabStop = false;
            this.domainDefGroupBox.Text = "Domain Definition";
            // 
            // TDPhasorPanel
            // 
            this.TDPhasorPanel.Controls.Add(this.phasorOFF);
            this.TDPhasorPanel.Controls.Add(this.phasorON);
            this.TDPhasorPanel.Location = new System.Drawing.Point(176, 57);
            this.TDPhasorPanel.Name = "TDPhasorPanel";
            this.TDPhasorPanel.Size = new System.Drawing.Size(132, 28);
            this.TDPhasorPanel.TabIndex = 7;
            this.TDPhasorPanel.Visible = false;
            // 
            // phasorOFF
            // 
            this.phasorOFF.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.phasorOFF.BorderColor = System.Drawing.Color.Transparent;
            this.phasorOFF.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Outset;
            this.phasorOFF.Checked = true;
            this.phasorOFF.FillRect = false;
            this.phasorOFF.Location = new System.Drawing.Point(68, 1);
            this.phasorOFF.Name = "phasorOFF";
            this.phasorOFF.Padding = new System.Windows.Forms.Padding(10, 1, 2, 1);
            this.phasorOFF.Size = new System.Drawing.Size(63, 26);
            this.phasorOFF.TabIndex = 6;
            this.phasorOFF.TabStop = true;
            this.phasorOFF.Text = "OFF";
            this.phasorOFF.UseVisualStyleBackColor = true;
            // 
            // phasorON
            // 
            this.phasorON.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.phasorON.BorderColor = System.Drawing.Color.Transparent;
            this.phasorON.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Outset;
            this.phasorON.FillRect = false;
            this.phasorON.Location = new System.Drawing.Point(0,1);
            this.phasorON.Name = "phasorON";
            this.phasorON.Padding = new System.Windows.Forms.Padding(10, 1, 2, 1);
            this.phasorON.Size = new System.Drawing.Size(63, 26);
            this.phasorON.TabIndex = 5;
            this.phasorON.Text = "ON";
            this.phasorON.UseVisualStyleBackColor = true;
            // 
            // tdPhasorLabel
            // 
            this.tdPhasorLabel.AutoSize = true;
            this.tdPhasorLabel.Location = new System.Drawing.Point(8, 62);
            this.tdPhasorLabel.Name = "tdPhasorLabel";
            this.tdPhasorLabel.Size = new System.Drawing.Size(144, 13);
            this.tdPhasorLabel.TabIndex = 14;
            this.tdPhasorLabel.Text = "Time Domain Phasor Impulse";
            this.tdPhasorLabel.Visible = false;
            // 
            // domainModePanel
            // 
            this.domainModePanel.Controls.Add(this.rbtnTDFreqNoTG);
            this.domainModePanel.Controls.Add(this.rbtnTDFreqTG);
            this.domainModePanel.Controls.Add(this.rbtnTDBandPass);
            this.domainModePanel.Controls.Add(this.rbtnTDLowPass);
            this.domainModePanel.Location = new System.Drawing.Point(175, 15);
            this.domainModePanel.Name = "domainModePanel";
            this.domainModePanel.Size = new System.Drawing.Size(463, 36);
            this.domainModePanel.TabIndex = 13;
            // 
            // rbtnTDFreqNoTG
            // 
            this.rbtnTDFreqNoTG.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.rbtnTDFreqNoTG.BorderColor = System.Drawing.Color.Transparent;
            this.rbtnTDFreqNoTG.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Outset;
            this.rbtnTDFreqNoTG.FillRect = false;
            this.rbtnTDFreqNoTG.Location = new System.Drawing.Point(344, 1);
            this.rbtnTDFreqNoTG.Name = "rbtnTDFreqNoTG";
            this.rbtnTDFreqNoTG.Padding = new System.Windows.Forms.Padding(10, 1, 2, 1);
            this.rbtnTDFreqNoTG.Size = new System.Drawing.Size(116, 33);
            this.rbtnTDFreqNoTG.TabIndex = 4;
            this.rbtnTDFreqNoTG.Text = "Frequency With\r\n No Time Gate";
            this.rbtnTDFreqNoTG.UseVisualStyleBackColor = true;
            this.rbtnTDFreqNoTG.CheckedChanged += new System.EventHandler(this.rbtnTDFreqNoTG_CheckedChanged);
            // 
            // rbtnTDFreqTG
            // 
            this.rbtnTDFreqTG.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.rbtnTDFreqTG.BorderColor = System.Drawing.Color.Transparent;
            this.rbtnTDFreqTG.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Outset;
            this.rbtnTDFreqTG.FillRect = false;
            this.rbtnTDFreqTG.Location = new System.Drawing.Point(219, 1);
            this.rbtnTDFreqTG.Name = "rbtnTDFreqTG";
            this.rbtnTDFreqTG.Padding = new System.Windows.Forms.Padding(10,1,2,1);
            this.rbtnTDFreqTG.Size = new System.Drawing.Size(119, 33);
            this.rbtnTDFreqTG.TabIndex = 3;
            this.rbtnTDFreqTG.Text = "Frequency With \r\n   Time Gate";
            this.rbtnTDFreqTG.UseVisualStyleBackColor = true;
            // 
            // rbtnTDBandPass
            // 
            this.rbtnTDBandPass.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.rbtnTDBandPass.BorderColor = System.Drawing.Color.Transparent;
            this.rbtnTDBandPass.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Outset;
            this.rbtnTDBandPass.FillRect = false;
            this.rbtnTDBandPass.Location = new System.Drawing.Point(110,1);
            this.rbtnTDBandPass.Name = "rbtnTDBandPass";
            this.rbtnTDBandPass.Padding = new System.Windows.Forms.Padding(10, 1, 2, 1);
            this.rbtnTDBandPass.Size = new System.Drawing.Size(102, 33);
            this.rbtnTDBandPass.TabIndex = 2;
            this.rbtnTDBandPass.Text = "Time Domain\r\n  Band Pass";
            this.rbtnTDBandPass.UseVisualStyleBackColor = true;
            this.rbtnTDBandPass.CheckedChanged += new System.EventHandler(this.rbtnTDPass_CheckedChanged);
            // 
            // rbtnTDLowPass
            // 
            this.rbtnTDLowPass.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.rbtnTDLowPass.BorderColor = System.Drawing.Color.Transparent;
            this.rbtnTDLowPass.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Outset;
            this.rbtnTDLowPass.Enabled = false;
            this.rbtnTDLowPass.FillRect = false;
            this.rbtnTDLowPass.Location = new System.Drawing.Point(1, 1);
            this.rbtnTDLowPass.Name = "rbtnTDLowPass";
            this.rbtnTDLowPass.Padding = new System.Windows.Forms.Padding(10, 1, 2, 1);
            this.rbtnTDLowPass.Size = new System.Drawing.Size(102, 33);
            this.rbtnTDLowPass.TabIndex = 1;
            this.rbtnTDLowPass.Text = "Time Domain\r\n  Low Pass";
            this.rbtnTDLowPass.UseVisualStyleBackColor = true;
            this.rbtnTDLowPass.CheckedChanged += new System.EventHandler(this.rbtnTDPass_CheckedChanged);
            this.rbtnTDLowPass.EnabledChanged += new System.EventHandler(this.rbtnTDLowPass_EnabledChanged);
            // 
            // TDRespPanel
            // 
            this.TDRespPanel.Controls.Add(this.rbtnStep);
            this.TDRespPanel.Controls.Add(this.rbtnImpulse);
            this.TDRespPanel.Location = new System.Drawing.Point(176, 57);
            this.TDRespPanel.Name = "TDRespPanel";
            this.TDRespPanel.Size = new System.Drawing.Size(151, 28);
            this.TDRespPanel.TabIndex = 4;
            // 
            // rbtnStep
            // 
            this.rbtnStep.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.rbtnStep.BorderColor = System.Drawing.Color.Transparent;
            this.rbtnStep.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Outset;
            this.rbtnStep.Checked = true;
            this.rbtnStep.Enabled = false;
            this.rbtnStep.FillRect = false;
            this.rbtnStep.Location = new System.Drawing.Point(79, 1);
            this.rbtnStep.Name = "rbtnStep";
            this.rbtnStep.Padding = new System.Windows.Forms.Padding(10, 1, 2, 1);
            this.rbtnStep.Size = new System.Drawing.Size(71, 26);
            this.rbtnStep.TabIndex = 6;
            this.rbtnStep.TabStop = true;
            this.rbtnStep.Text = "Step";
            this.rbtnStep.UseVisualStyleBackColor = true;
            // 
            // rbtnImpulse
            // 
            this.rbtnImpulse.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.rbtnImpulse.BorderColor = System.Drawing.Color.Transparent;
            this.rbtnImpulse.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Outset;
            this.rbtnImpulse.Enabled = false;
            this.rbtnImpulse.FillRect = false;
            this.rbtnImpulse.Location = new System.Drawing.Point(0,1);
            this.rbtnImpulse.Name = "rbtnImpulse";
            this.rbtnImpulse.Padding = new System.Windows.Forms.Padding(10, 1, 2,1);
            this.rbtnImpulse.Size = new System.Drawing.Size(75, 26);
            this.rbtnImpulse.TabIndex = 5;
            this.rbtnImpulse.Text = "Impulse";
            this.rbtnImpulse.UseVisualStyleBackColor = true;
            // 
            // TDResponseLabel
            // 
            this.TDResponseLabel.AutoSize = true;
            this.TDResponseLabel.Location = new System.Drawing.Point(6, 62);
            this.TDResponseLabel.Name = "TDResponseLabel";
            this.TDResponseLabel.Size = new System.Drawing.Size(164, 13);
            this.TDResponseLabel.TabIndex = 1;
            this.TDResponseLabel.Text = "Time Domain Response/Stimulus";
            // 
            // domainModeLabel
            // 
            this.domainModeLabel.AutoSize = true;
            this.domainModeLabel.Location = new System.Drawing.Point(6, 26);
            this.domainModeLabel.Name = "domainModeLabel";
            this.domainModeLabel.Size = new System.Drawing.Size(73, 13);
            this.domainModeLabel.TabIndex = 0;
            this.domainModeLabel.Text = "Domain Mode";
            // 
            // respTraceDefGroupBox
            // 
            this.respTraceDefGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.respTraceDefGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.respTraceDefGroupBox.Controls.Add(this.mixedModeLabel);
            this.respTraceDefGroupBox.Controls.Add(this.traceFormatPanel);
            this.respTraceDefGroupBox.Controls.Add(this.timeDefPanel);
            this.respTraceDefGroupBox.Controls.Add(this.responsePanel);
            this.respTraceDefGroupBox.Controls.Add(this.diplayUnitPanel);
            this.respTraceDefGroupBox.Controls.Add(this.timeDefLabel);
            this.respTraceDefGroupBox.Controls.Add(this.displayUnitLabel);
            this.respTraceDefGroupBox.Controls.Add(this.trFormatLabel);
            this.respTraceDefGroupBox.Controls.Add(this.transMeasLabel);
            this.respTraceDefGroupBox.Controls.Add(this.reflMeasLabel);
            this.respTraceDefGroupBox.Location = new System.Drawing.Point(0, 95);
            this.respTraceDefGroupBox.Name = "respTraceDefGroupBox";
            this.respTraceDefGroupBox.Size = new System.Drawing.Size(1005, 215);
            this.respTraceDefGroupBox.TabIndex = 1;
            this.respTraceDefGroupBox.TabStop = false;
            this.respTraceDefGroupBox.Text = "Response and Trace Definition";
            // 
            // mixedModeLabel
            // 
            this.mixedModeLabel.AutoSize = true;
            this.mixedModeLabel.Location = new System.Drawing.Point(6, 90);
            this.mixedModeLabel.Name = "mixedModeLabel";
            this.mixedModeLabel.Size = new System.Drawing.Size(65, 13);
            this.mixedModeLabel.TabIndex = 27;
            this.mixedModeLabel.Text = "Mixed Mode";
            // 
            // traceFormatPanel
            // 
            this.traceFormatPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.traceFormatPanel.Controls.Add(this.impedanceDDown);
            this.traceFormatPanel.Controls.Add(this.smithDDown);
            this.traceFormatPanel.Controls.Add(this.btnGroupDelay);
            this.traceFormatPanel.Controls.Add(this.btnImpedance);
            this.traceFormatPanel.Controls.Add(this.btnSmith);
            this.traceFormatPanel.Controls.Add(this.btnVSWR);
            this.traceFormatPanel.Controls.Add(this.btnImag);
            this.traceFormatPanel.Controls.Add(this.btnReal);
            this.traceFormatPanel.Controls.Add(this.btnLinMag);
            this.traceFormatPanel.Controls.Add(this.btnPhase);
            this.traceFormatPanel.Controls.Add(this.btnLogMag);
            this.traceFormatPanel.Location = new System.Drawing.Point(148, 116);
            this.traceFormatPanel.Name = "traceFormatPanel";
            this.traceFormatPanel.Size = new System.Drawing.Size(853, 30);
            this.traceFormatPanel.TabIndex = 26;
            // 
            // impedanceDDown
            // 
            this.impedanceDDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.impedanceDDown.Enabled = false;
            this.impedanceDDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.impedanceDDown.FormattingEnabled = true;
            this.impedanceDDown.Items.AddRange(new object[] {
            "Real",
            "Imaginary",
            "Magnitude",
            "Real&Imaginary"});
            this.impedanceDDown.Location = new System.Drawing.Point(381, 4);
            this.impedanceDDown.Name = "impedanceDDown";
            this.impedanceDDown.Size = new System.Drawing.Size(100, 21);
            this.impedanceDDown.TabIndex = 50;
            // 
            // smithDDown
            //
            this.smithDDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.smithDDown.Enabled = false;
            this.smithDDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.smithDDown.FormattingEnabled = true;
            this.smithDDown.Items.AddRange(new object[] {
            "Lin/Phase",
            "Log/Phase",
            "Real/Imag",
            "Impedance"});
            this.smithDDown.Location = new System.Drawing.Point(560, 4);
            this.smithDDown.Name = "smithDDown";
            this.smithDDown.Size = new System.Drawing.Size(80, 21);
            this.smithDDown.TabIndex = 49;
            // 
            // btnGroupDelay
            // 
            this.btnGroupDelay.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnGroupDelay.BackGroundColor = System.Drawing.SystemColors.Control;
            this.btnGroupDelay.BorderColor = System.Drawing.Color.Transparent;
            this.btnGroupDelay.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.btnGroupDelay.FillRect = false;
            this.btnGroupDelay.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnGroupDelay.Location = new System.Drawing.Point(649, -1);
            this.btnGroupDelay.Name = "btnGroupDelay";
            this.btnGroupDelay.Padding = new System.Windows.Forms.Padding(0,1,0,1);
            this.btnGroupDelay.Size = new System.Drawing.Size(74, 30);
            this.btnGroupDelay.TabIndex = 48;
            this.btnGroupDelay.Text = "Group Delay";
            this.btnGroupDelay.UseVisualStyleBackColor = true;
            // 
            // btnImpedance
            // 
            this.btnImpedance.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnImpedance.BackGroundColor = System.Drawing.SystemColors.Control;
            this.btnImpedance.BorderColor = System.Drawing.Color.Transparent;
            this.btnImpedance.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.btnImpedance.FillRect = false;
            this.btnImpedance.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnImpedance.Location = new System.Drawing.Point(314, -1);
            this.btnImpedance.Name = "btnImpedance";
            this.btnImpedance.Padding = new System.Windows.Forms.Padding(0,1,0,1);
            this.btnImpedance.Size = new System.Drawing.Size(68, 30);
            this.btnImpedance.TabIndex = 46;
            this.btnImpedance.Text = "Impedance";
            this.btnImpedance.UseVisualStyleBackColor = true;
            this.btnImpedance.CheckedChanged += new System.EventHandler(this.btnImpedance_CheckedChanged);
            // 
            // btnSmith
            // 
            this.btnSmith.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSmith.BackGroundColor = System.Drawing.SystemColors.Control;
            this.btnSmith.BorderColor = System.Drawing.Color.Transparent;
            this.btnSmith.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.btnSmith.FillRect = false;
            this.btnSmith.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnSmith.Location = new System.Drawing.Point(488, -1);
            this.btnSmith.Name = "btnSmith";
            this.btnSmith.Padding = new System.Windows.Forms.Padding(0,1,0,1);
            this.btnSmith.Size = new System.Drawing.Size(73, 30);
            this.btnSmith.TabIndex = 47;
            this.btnSmith.Text = "Smith(R+X j)";
            this.btnSmith.UseVisualStyleBackColor = true;
            this.btnSmith.CheckedChanged += new System.EventHandler(this.btnSmith_CheckedChanged);
            // 
            // btnVSWR
            // 
            this.btnVSWR.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnVSWR.BackGroundColor = System.Drawing.SystemColors.Control;
            this.btnVSWR.BorderColor = System.Drawing.Color.Transparent;
            this.btnVSWR.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.btnVSWR.FillRect = false;
            this.btnVSWR.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnVSWR.Location = new System.Drawing.Point(262, -1);
            this.btnVSWR.Name = "btnVSWR";
            this.btnVSWR.Padding = new System.Windows.Forms.Padding(0,1,0,1);
            this.btnVSWR.Size = new System.Drawing.Size(48, 30);
            this.btnVSWR.TabIndex = 45;
            this.btnVSWR.Text = "VSWR";
            this.btnVSWR.UseVisualStyleBackColor = true;
            // 
            // btnImag
            // 
            this.btnImag.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnImag.BackGroundColor = System.Drawing.SystemColors.Control;
            this.btnImag.BorderColor = System.Drawing.Color.Transparent;
            this.btnImag.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.btnImag.FillRect = false;
            this.btnImag.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnImag.Location = new System.Drawing.Point(200, -1);
            this.btnImag.Name = "btnImag";
            this.btnImag.Padding = new System.Windows.Forms.Padding(0,1,0,1);
            this.btnImag.Size = new System.Drawing.Size(60, 30);
            this.btnImag.TabIndex = 44;
            this.btnImag.Text = "Imaginary";
            this.btnImag.UseVisualStyleBackColor = true;
            // 
            // btnReal
            // 
            this.btnReal.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnReal.BackGroundColor = System.Drawing.SystemColors.Control;
            this.btnReal.BorderColor = System.Drawing.Color.Transparent;
            this.btnReal.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.btnReal.FillRect = false;
            this.btnReal.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnReal.Location = new System.Drawing.Point(161, -1);
            this.btnReal.Name = "btnReal";
            this.btnReal.Padding = new System.Windows.Forms.Padding(0,1,0,1);
            this.btnReal.Size = new System.Drawing.Size(37, 30);
            this.btnReal.TabIndex = 43;
            this.btnReal.Text = "Real";
            this.btnReal.UseVisualStyleBackColor = true;
            // 
            // btnLinMag
            // 
            this.btnLinMag.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnLinMag.BackGroundColor = System.Drawing.SystemColors.Control;
            this.btnLinMag.BorderColor = System.Drawing.Color.Transparent;
            this.btnLinMag.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.btnLinMag.FillRect = false;
            this.btnLinMag.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnLinMag.Location = new System.Drawing.Point(59, -1);
            this.btnLinMag.Name = "btnLinMag";
            this.btnLinMag.Padding = new System.Windows.Forms.Padding(0,1,0,1);
            this.btnLinMag.Size = new System.Drawing.Size(53, 30);
            this.btnLinMag.TabIndex = 41;
            this.btnLinMag.Text = "Lin Mag";
            this.btnLinMag.UseVisualStyleBackColor = true;
            // 
            // btnPhase
            // 
            this.btnPhase.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnPhase.BackGroundColor = System.Drawing.SystemColors.Control;
            this.btnPhase.BorderColor = System.Drawing.Color.Transparent;
            this.btnPhase.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.btnPhase.FillRect = false;
            this.btnPhase.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnPhase.Location = new System.Drawing.Point(114, -1);
            this.btnPhase.Name = "btnPhase";
            this.btnPhase.Padding = new System.Windows.Forms.Padding(0,1,0,1);
            this.btnPhase.Size = new System.Drawing.Size(45, 30);
            this.btnPhase.TabIndex = 42;
            this.btnPhase.Text = "Phase";
            this.btnPhase.UseVisualStyleBackColor = true;
            // 
            // btnLogMag
            // 
            this.btnLogMag.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnLogMag.BackGroundColor = System.Drawing.SystemColors.Control;
            this.btnLogMag.BorderColor = System.Drawing.Color.Transparent;
            this.btnLogMag.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.btnLogMag.FillRect = false;
            this.btnLogMag.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnLogMag.Location = new System.Drawing.Point(0,-1);
            this.btnLogMag.Name = "btnLogMag";
            this.btnLogMag.Padding = new System.Windows.Forms.Padding(0,1,0,1);
            this.btnLogMag.Size = new System.Drawing.Size(57, 30);
            this.btnLogMag.TabIndex = 40;
            this.btnLogMag.Text = "Log Mag";
            this.btnLogMag.UseVisualStyleBackColor = true;
            // 
            // timeDefPanel
            // 
            this.timeDefPanel.Controls.Add(this.rbtnRoundTrip);
            this.timeDefPanel.Controls.Add(this.rbtnAuto);
            this.timeDefPanel.Controls.Add(this.rbtnOneWay);
            this.timeDefPanel.Location = new System.Drawing.Point(146, 183);
            this.timeDefPanel.Name = "timeDefPanel";
            this.timeDefPanel.Size = new System.Drawing.Size(257, 27);
            this.timeDefPanel.TabIndex = 16;
            //
            // rbtnRoundTrip
            // 
            this.rbtnRoundTrip.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.rbtnRoundTrip.BorderColor = System.Drawing.Color.Transparent;
            this.rbtnRoundTrip.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Outset;
            this.rbtnRoundTrip.FillRect = false;
            this.rbtnRoundTrip.Location = new System.Drawing.Point(167,0);
            this.rbtnRoundTrip.Name = "rbtnRoundTrip";
            this.rbtnRoundTrip.Padding = new System.Windows.Forms.Padding(10, 1, 2, 1);
            this.rbtnRoundTrip.Size = new System.Drawing.Size(90, 26);
            this.rbtnRoundTrip.TabIndex = 57;
            this.rbtnRoundTrip.Text = "Round-Trip";
            this.rbtnRoundTrip.UseVisualStyleBackColor = true;
            // 
            // rbtnAuto
            // 
            this.rbtnAuto.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.rbtnAuto.BorderColor = System.Drawing.Color.Transparent;
            this.rbtnAuto.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Outset;
            this.rbtnAuto.FillRect = false;
            this.rbtnAuto.Location = new System.Drawing.Point(0,0);
            this.rbtnAuto.Name = "rbtnAuto";
            this.rbtnAuto.Padding = new System.Windows.Forms.Padding(10, 1, 2, 1);
            this.rbtnAuto.Size = new System.Drawing.Size(71, 26);
            this.rbtnAuto.TabIndex = 55;
            this.rbtnAuto.Text = "Auto";
            this.rbtnAuto.UseVisualStyleBackColor = true;
            // 
            // rbtnOneWay
            // 
            this.rbtnOneWay.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.rbtnOneWay.BorderColor = System.Drawing.Color.Transparent;
            this.rbtnOneWay.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Outset;
            this.rbtnOneWay.FillRect = false;
            this.rbtnOneWay.Location = new System.Drawing.Point(78,0);
            this.rbtnOneWay.Name = "rbtnOneWay";
            this.rbtnOneWay.Padding = new System.Windows.Forms.Padding(10, 1, 2, 1);
            this.rbtnOneWay.Size = new System.Drawing.Size(82, 26);
            this.rbtnOneWay.TabIndex = 56;
            this.rbtnOneWay.Text = "One Way";
            this.rbtnOneWay.UseVisualStyleBackColor = true;
            // 
            // responsePanel
            // 
            this.responsePanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.responsePanel.Controls.Add(this.btnS42);
            this.responsePanel.Controls.Add(this.btnS43);
            this.responsePanel.Controls.Add(this.btnS32);
            this.responsePanel.Controls.Add(this.btnS34);
            this.responsePanel.Controls.Add(this.btnS23);
            this.responsePanel.Controls.Add(this.btnS24);
            this.responsePanel.Controls.Add(this.btnSC2D1);
            this.responsePanel.Controls.Add(this.btnSD2C2);
            this.responsePanel.Controls.Add(this.btnSC1D2);
            this.responsePanel.Controls.Add(this.btnSD1C1);
            this.responsePanel.Controls.Add(this.btnSD2C1);
            this.responsePanel.Controls.Add(this.btnSC2D2);
            this.responsePanel.Controls.Add(this.btnSD1C2);
            this.responsePanel.Controls.Add(this.btnSC1C1);
            this.responsePanel.Controls.Add(this.btnSC2C1);
            this.responsePanel.Controls.Add(this.btnSC1D1);
            this.responsePanel.Controls.Add(this.btnS14);
            this.responsePanel.Controls.Add(this.btnSC2C2);
            this.responsePanel.Controls.Add(this.btnS41);
            this.responsePanel.Controls.Add(this.btnSD2D2);
            this.responsePanel.Controls.Add(this.btnS31);
            this.responsePanel.Controls.Add(this.btnS33);
            this.responsePanel.Controls.Add(this.btnS13);
            this.responsePanel.Controls.Add(this.btnS44);
            this.responsePanel.Controls.Add(this.btnSC1C2);
            this.responsePanel.Controls.Add(this.btnSD1D1);
            this.responsePanel.Controls.Add(this.btnS12);
            this.responsePanel.Controls.Add(this.btnSD2D1);
            this.responsePanel.Controls.Add(this.btnS11);
            this.responsePanel.Controls.Add(this.btnSD1D2);
            this.responsePanel.Controls.Add(this.btnS22);            
            this.responsePanel.Controls.Add(this.btnS21);
            this.responsePanel.Location = new System.Drawing.Point(148, 16);
            this.responsePanel.Name = "responsePanel";
            this.responsePanel.Size = new System.Drawing.Size(853, 95);
            this.responsePanel.TabIndex = 16;
            // 
            // btnS42
            // 
            this.btnS42.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnS42.BackGroundColor = System.Drawing.SystemColors.Control;
            this.btnS42.BorderColor = System.Drawing.Color.Transparent;
            this.btnS42.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.btnS42.Enabled = false;
            this.btnS42.FillRect = false;
            this.btnS42.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnS42.Location = new System.Drawing.Point(357, 32);
            this.btnS42.Name = "btnS42";
            this.btnS42.Padding = new System.Windows.Forms.Padding(0,1,0,1);
            this.btnS42.Size = new System.Drawing.Size(34, 30);
            this.btnS42.TabIndex = 41;
            this.btnS42.Text = "S42";
            this.btnS42.UseVisualStyleBackColor = true;
            // 
            // btnS43
            // 
            this.btnS43.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnS43.BackGroundColor = System.Drawing.SystemColors.Control;
            this.btnS43.BorderColor = System.Drawing.Color.Transparent;
            this.btnS43.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.btnS43.Enabled = false;
            this.btnS43.FillRect = false;
            this.btnS43.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnS43.Location = new System.Drawing.Point(392, 32);
            this.btnS43.Name = "btnS43";
            this.btnS43.Padding = new System.Windows.Forms.Padding(0,1,0,1);
            this.btnS43.Size = new System.Drawing.Size(34, 30);
            this.btnS43.TabIndex = 42;
            this.btnS43.Text = "S43";
            this.btnS43.UseVisualStyleBackColor = true;
            // 
            // btnS32
            // 
            this.btnS32.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnS32.BackGroundColor = System.Drawing.SystemColors.Control;
            this.btnS32.BorderColor = System.Drawing.Color.Transparent;
            this.btnS32.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.btnS32.Enabled = false;
            this.btnS32.FillRect = false;
            this.btnS32.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnS32.Location = new System.Drawing.Point(285, 32);
            this.btnS32.Name = "btnS32";
            this.btnS32.Padding = new System.Windows.Forms.Padding(0,1,0,1);
            this.btnS32.Size = new System.Drawing.Size(34, 30);
            this.btnS32.TabIndex = 39;
            this.btnS32.Text = "S32";
            this.btnS32.UseVisualStyleBackColor = true;
            // 
            // btnS34
            // 
            this.btnS34.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnS34.BackGroundColor = System.Drawing.SystemColors.Control;
            this.btnS34.BorderColor = System.Drawing.Color.Transparent;
            this.btnS34.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.btnS34.Enabled = false;
            this.btnS34.FillRect = false;
            this.btnS34.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnS34.Location = new System.Drawing.Point(321, 32);
            this.btnS34.Name = "btnS34";
            this.btnS34.Padding = new System.Windows.Forms.Padding(0,1,0,1);
            this.btnS34.Size = new System.Drawing.Size(34, 30);
            this.btnS34.TabIndex = 40;
            this.btnS34.Text = "S34";
            this.btnS34.UseVisualStyleBackColor = true;
            // 
            // btnS23
            // 
            this.btnS23.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnS23.BackGroundColor = System.Drawing.SystemColors.Control;
            this.btnS23.BorderColor = System.Drawing.Color.Transparent;
            this.btnS23.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.btnS23.Enabled = false;
            this.btnS23.FillRect = false;
            this.btnS23.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnS23.Location = new System.Drawing.Point(214, 32);
            this.btnS23.Name = "btnS23";
            this.btnS23.Padding = new System.Windows.Forms.Padding(0,1,0,1);
            this.btnS23.Size = new System.Drawing.Size(34, 30);
            this.btnS23.TabIndex = 37;
            this.btnS23.Text = "S23";
            this.btnS23.UseVisualStyleBackColor = true;
            // 
            // btnS24
            // 
            this.btnS24.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnS24.BackGroundColor = System.Drawing.SystemColors.Control;
            this.btnS24.BorderColor = System.Drawing.Color.Transparent;
            this.btnS24.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.btnS24.Enabled = false;
            this.btnS24.FillRect = false;
            this.btnS24.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnS24.Location = new System.Drawing.Point(249, 32);
            this.btnS24.Name = "btnS24";
            this.btnS24.Padding = new System.Windows.Forms.Padding(0,1,0,1);
            this.btnS24.Size = new System.Drawing.Size(34, 30);
            this.btnS24.TabIndex = 38;
            this.btnS24.Text = "S24";
            this.btnS24.UseVisualStyleBackColor = true;
            // 
            // btnSC2D1
            // 
            this.btnSC2D1.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSC2D1.BackGroundColor = System.Drawing.SystemColors.Control;
            this.btnSC2D1.BorderColor = System.Drawing.Color.Transparent;
            this.btnSC2D1.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.btnSC2D1.Enabled = false;
            this.btnSC2D1.FillRect = false;
            this.btnSC2D1.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnSC2D1.Location = new System.Drawing.Point(510, 64);
            this.btnSC2D1.Name = "btnSC2D1";
            this.btnSC2D1.Padding = new System.Windows.Forms.Padding(0,1,0,1);
            this.btnSC2D1.Size = new System.Drawing.Size(50, 30);
            this.btnSC2D1.TabIndex = 36;
            this.btnSC2D1.Text = "SC2D1";
            this.btnSC2D1.UseVisualStyleBackColor = true;
            // 
            // btnSD2C2
            // 
            this.btnSD2C2.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSD2C2.BackGroundColor = System.Drawing.SystemColors.Control;
            this.btnSD2C2.BorderColor = System.Drawing.Color.Transparent;
            this.btnSD2C2.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.btnSD2C2.Enabled = false;
            this.btnSD2C2.FillRect = false;
            this.btnSD2C2.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnSD2C2.Location = new System.Drawing.Point(357, 64);
            this.btnSD2C2.Name = "btnSD2C2";
            this.btnSD2C2.Padding = new System.Windows.Forms.Padding(0,1,0,1);
            this.btnSD2C2.Size = new System.Drawing.Size(50, 30);
            this.btnSD2C2.TabIndex = 24;
            this.btnSD2C2.Text = "SD2C2";
            this.btnSD2C2.UseVisualStyleBackColor = true;
            // 
            // btnSC1D2
            // 
            this.btnSC1D2.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSC1D2.BackGroundColor = System.Drawing.SystemColors.Control;
            this.btnSC1D2.BorderColor = System.Drawing.Color.Transparent;
            this.btnSC1D2.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.btnSC1D2.Enabled = false;
            this.btnSC1D2.FillRect = false;
            this.btnSC1D2.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnSC1D2.Location = new System.Drawing.Point(459, 64);
            this.btnSC1D2.Name = "btnSC1D2";
            this.btnSC1D2.Padding = new System.Windows.Forms.Padding(0,1,0,1);
            this.btnSC1D2.Size = new System.Drawing.Size(50, 30);
            this.btnSC1D2.TabIndex = 35;
            this.btnSC1D2.Text = "SC1D2";
            this.btnSC1D2.UseVisualStyleBackColor = true;
            // 
            // btnSD1C1
            // 
            this.btnSD1C1.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSD1C1.BackGroundColor = System.Drawing.SystemColors.Control;
            this.btnSD1C1.BorderColor = System.Drawing.Color.Transparent;
            this.btnSD1C1.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.btnSD1C1.Enabled = false;
            this.btnSD1C1.FillRect = false;
            this.btnSD1C1.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnSD1C1.Location = new System.Drawing.Point(204, 64);
            this.btnSD1C1.Name = "btnSD1C1";
            this.btnSD1C1.Padding = new System.Windows.Forms.Padding(0,1,0,1);
            this.btnSD1C1.Size = new System.Drawing.Size(50, 30);
            this.btnSD1C1.TabIndex = 23;
            this.btnSD1C1.Text = "SD1C1";
            this.btnSD1C1.UseVisualStyleBackColor = true;
            // 
            // btnSD2C1
            // 
            this.btnSD2C1.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSD2C1.BackGroundColor = System.Drawing.SystemColors.Control;
            this.btnSD2C1.BorderColor = System.Drawing.Color.Transparent;
            this.btnSD2C1.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.btnSD2C1.Enabled = false;
            this.btnSD2C1.FillRect = false;
            this.btnSD2C1.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnSD2C1.Location = new System.Drawing.Point(306, 64);
            this.btnSD2C1.Name = "btnSD2C1";
            this.btnSD2C1.Padding = new System.Windows.Forms.Padding(0,1,0,1);
            this.btnSD2C1.Size = new System.Drawing.Size(50, 30);
            this.btnSD2C1.TabIndex = 34;
            this.btnSD2C1.Text = "SD2C1";
            this.btnSD2C1.UseVisualStyleBackColor = true;
            // 
            // btnSC2D2
            // 
            this.btnSC2D2.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSC2D2.BackGroundColor = System.Drawing.SystemColors.Control;
            this.btnSC2D2.BorderColor = System.Drawing.Color.Transparent;
            this.btnSC2D2.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.btnSC2D2.Enabled = false;
            this.btnSC2D2.FillRect = false;
            this.btnSC2D2.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnSC2D2.Location = new System.Drawing.Point(561, 64);
            this.btnSC2D2.Name = "btnSC2D2";
            this.btnSC2D2.Padding = new System.Windows.Forms.Padding(0,1,0,1);
            this.btnSC2D2.Size = new System.Drawing.Size(50, 30);
            this.btnSC2D2.TabIndex = 22;
            this.btnSC2D2.Text = "SC2D2";
            this.btnSC2D2.UseVisualStyleBackColor = true;
            // 
            // btnSD1C2
            // 
            this.btnSD1C2.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSD1C2.BackGroundColor = System.Drawing.SystemColors.Control;
            this.btnSD1C2.BorderColor = System.Drawing.Color.Transparent;
            this.btnSD1C2.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.btnSD1C2.Enabled = false;
            this.btnSD1C2.FillRect = false;
            this.btnSD1C2.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnSD1C2.Location = new System.Drawing.Point(255, 64);
            this.btnSD1C2.Name = "btnSD1C2";
            this.btnSD1C2.Padding = new System.Windows.Forms.Padding(0,1,0,1);
            this.btnSD1C2.Size = new System.Drawing.Size(50, 30);
            this.btnSD1C2.TabIndex = 33;
            this.btnSD1C2.Text = "SD1C2";
            this.btnSD1C2.UseVisualStyleBackColor = true;
            // 
            // btnSC1C1
            // 
            this.btnSC1C1.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSC1C1.BackGroundColor = System.Drawing.SystemColors.Control;
            this.btnSC1C1.BorderColor = System.Drawing.Color.Transparent;
            this.btnSC1C1.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.btnSC1C1.Enabled = false;
            this.btnSC1C1.FillRect = false;
            this.btnSC1C1.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnSC1C1.Location = new System.Drawing.Point(612, 64);
            this.btnSC1C1.Name = "btnSC1C1";
            this.btnSC1C1.Padding = new System.Windows.Forms.Padding(0,1,0,1);
            this.btnSC1C1.Size = new System.Drawing.Size(50, 30);
            this.btnSC1C1.TabIndex = 19;
            this.btnSC1C1.Text = "SC1C1";
            this.btnSC1C1.UseVisualStyleBackColor = true;
            // 
            // btnSC2C1
            // 
            this.btnSC2C1.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSC2C1.BackGroundColor = System.Drawing.SystemColors.Control;
            this.btnSC2C1.BorderColor = System.Drawing.Color.Transparent;
            this.btnSC2C1.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.btnSC2C1.Enabled = false;
            this.btnSC2C1.FillRect = false;
            this.btnSC2C1.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnSC2C1.Location = new System.Drawing.Point(714, 64);
            this.btnSC2C1.Name = "btnSC2C1";
            this.btnSC2C1.Padding = new System.Windows.Forms.Padding(0,1,0,1);
            this.btnSC2C1.Size = new System.Drawing.Size(50, 30);
            this.btnSC2C1.TabIndex = 32;
            this.btnSC2C1.Text = "SC2C1";
            this.btnSC2C1.UseVisualStyleBackColor = true;
            // 
            // btnSC1D1
            // 
            this.btnSC1D1.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSC1D1.BackGroundColor = System.Drawing.SystemColors.Control;
            this.btnSC1D1.BorderColor = System.Drawing.Color.Transparent;
            this.btnSC1D1.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.btnSC1D1.Enabled = false;
            this.btnSC1D1.FillRect = false;
            this.btnSC1D1.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnSC1D1.Location = new System.Drawing.Point(408, 64);
            this.btnSC1D1.Name = "btnSC1D1";
            this.btnSC1D1.Padding = new System.Windows.Forms.Padding(0,1,0,1);
            this.btnSC1D1.Size = new System.Drawing.Size(50, 30);
            this.btnSC1D1.TabIndex = 21;
            this.btnSC1D1.Text = "SC1D1";
            this.btnSC1D1.UseVisualStyleBackColor = true;
            // 
            // btnS14
            // 
            this.btnS14.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnS14.BackGroundColor = System.Drawing.SystemColors.Control;
            this.btnS14.BorderColor = System.Drawing.Color.Transparent;
            this.btnS14.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.btnS14.Enabled = false;
            this.btnS14.FillRect = false;
            this.btnS14.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnS14.Location = new System.Drawing.Point(144, 32);
            this.btnS14.Name = "btnS14";
            this.btnS14.Padding = new System.Windows.Forms.Padding(0,1,0,1);
            this.btnS14.Size = new System.Drawing.Size(34, 30);
            this.btnS14.TabIndex = 27;
            this.btnS14.Text = "S14";
            this.btnS14.UseVisualStyleBackColor = true;
            // 
            // btnSC2C2
            // 
            this.btnSC2C2.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSC2C2.BackGroundColor = System.Drawing.SystemColors.Control;
            this.btnSC2C2.BorderColor = System.Drawing.Color.Transparent;
            this.btnSC2C2.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.btnSC2C2.Enabled = false;
            this.btnSC2C2.FillRect = false;
            this.btnSC2C2.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnSC2C2.Location = new System.Drawing.Point(765, 64);
            this.btnSC2C2.Name = "btnSC2C2";
            this.btnSC2C2.Padding = new System.Windows.Forms.Padding(0,1,0,1);
            this.btnSC2C2.Size = new System.Drawing.Size(50, 30);
            this.btnSC2C2.TabIndex = 20;
            this.btnSC2C2.Text = "SC2C2";
            this.btnSC2C2.UseVisualStyleBackColor = true;
            // 
            // btnS41
            // 
            this.btnS41.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnS41.BackGroundColor = System.Drawing.SystemColors.Control;
            this.btnS41.BorderColor = System.Drawing.Color.Transparent;
            this.btnS41.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.btnS41.Enabled = false;
            this.btnS41.FillRect = false;
            this.btnS41.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnS41.Location = new System.Drawing.Point(179, 32);
            this.btnS41.Name = "btnS41";
            this.btnS41.Padding = new System.Windows.Forms.Padding(0,1,0,1);
            this.btnS41.Size = new System.Drawing.Size(34, 30);
            this.btnS41.TabIndex = 28;
            this.btnS41.Text = "S41";
            this.btnS41.UseVisualStyleBackColor = true;
            // 
            // btnSD2D2
            // 
            this.btnSD2D2.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSD2D2.BackGroundColor = System.Drawing.SystemColors.Control;
            this.btnSD2D2.BorderColor = System.Drawing.Color.Transparent;
            this.btnSD2D2.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.btnSD2D2.Enabled = false;
            this.btnSD2D2.FillRect = false;
            this.btnSD2D2.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnSD2D2.Location = new System.Drawing.Point(153, 64);
            this.btnSD2D2.Name = "btnSD2D2";
            this.btnSD2D2.Padding = new System.Windows.Forms.Padding(0,1,0,1);
            this.btnSD2D2.Size = new System.Drawing.Size(50, 30);
            this.btnSD2D2.TabIndex = 18;
            this.btnSD2D2.Text = "SD2D2";
            this.btnSD2D2.UseVisualStyleBackColor = true;
            // 
            // btnS31
            // 
            this.btnS31.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnS31.BackGroundColor = System.Drawing.SystemColors.Control;
            this.btnS31.BorderColor = System.Drawing.Color.Transparent;
            this.btnS31.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.btnS31.Enabled = false;
            this.btnS31.FillRect = false;
            this.btnS31.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnS31.Location = new System.Drawing.Point(72,32);
            this.btnS31.Name = "btnS31";
            this.btnS31.Padding = new System.Windows.Forms.Padding(0,1,0,1);
            this.btnS31.Size = new System.Drawing.Size(34, 30);
            this.btnS31.TabIndex = 25;
            this.btnS31.Text = "S31";
            this.btnS31.UseVisualStyleBackColor = true;
            // 
            // btnS33
            // 
            this.btnS33.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnS33.BackGroundColor = System.Drawing.SystemColors.Control;
            this.btnS33.BorderColor = System.Drawing.Color.Transparent;
            this.btnS33.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.btnS33.Enabled = false;
            this.btnS33.FillRect = false;
            this.btnS33.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnS33.Location = new System.Drawing.Point(72, 0);
            this.btnS33.Name = "btnS33";
            this.btnS33.Padding = new System.Windows.Forms.Padding(0,1,0,1);
            this.btnS33.Size = new System.Drawing.Size(34, 30);
            this.btnS33.TabIndex = 15;
            this.btnS33.Text = "S33";
            this.btnS33.UseVisualStyleBackColor = true;
            // 
            // btnS13
            // 
            this.btnS13.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnS13.BackGroundColor = System.Drawing.SystemColors.Control;
            this.btnS13.BorderColor = System.Drawing.Color.Transparent;
            this.btnS13.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.btnS13.Enabled = false;
            this.btnS13.FillRect = false;
            this.btnS13.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnS13.Location = new System.Drawing.Point(108,32);
            this.btnS13.Name = "btnS13";
            this.btnS13.Padding = new System.Windows.Forms.Padding(0,1,0,1);
            this.btnS13.Size = new System.Drawing.Size(34, 30);
            this.btnS13.TabIndex = 26;
            this.btnS13.Text = "S13";
            this.btnS13.UseVisualStyleBackColor = true;
            // 
            // btnS44
            // 
            this.btnS44.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnS44.BackGroundColor = System.Drawing.SystemColors.Control;
            this.btnS44.BorderColor = System.Drawing.Color.Transparent;
            this.btnS44.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.btnS44.Enabled = false;
            this.btnS44.FillRect = false;
            this.btnS44.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnS44.Location = new System.Drawing.Point(108, 0);
            this.btnS44.Name = "btnS44";
            this.btnS44.Padding = new System.Windows.Forms.Padding(0,1,0,1);
            this.btnS44.Size = new System.Drawing.Size(34, 30);
            this.btnS44.TabIndex = 16;
            this.btnS44.Text = "S44";
            this.btnS44.UseVisualStyleBackColor = true;
            // 
            // btnSC1C2
            // 
            this.btnSC1C2.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSC1C2.BackGroundColor = System.Drawing.SystemColors.Control;
            this.btnSC1C2.BorderColor = System.Drawing.Color.Transparent;
            this.btnSC1C2.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.btnSC1C2.Enabled = false;
            this.btnSC1C2.FillRect = false;
            this.btnSC1C2.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnSC1C2.Location = new System.Drawing.Point(663, 64);
            this.btnSC1C2.Name = "btnSC1C2";
            this.btnSC1C2.Padding = new System.Windows.Forms.Padding(0,1,0,1);
            this.btnSC1C2.Size = new System.Drawing.Size(50, 30);
            this.btnSC1C2.TabIndex = 31;
            this.btnSC1C2.Text = "SC1C2";
            this.btnSC1C2.UseVisualStyleBackColor = true;
            // 
            // btnSD1D1
            // 
            this.btnSD1D1.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSD1D1.BackGroundColor = System.Drawing.SystemColors.Control;
            this.btnSD1D1.BorderColor = System.Drawing.Color.Transparent;
            this.btnSD1D1.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.btnSD1D1.Enabled = false;
            this.btnSD1D1.FillRect = false;
            this.btnSD1D1.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnSD1D1.Location = new System.Drawing.Point(0, 64);
            this.btnSD1D1.Name = "btnSD1D1";
            this.btnSD1D1.Padding = new System.Windows.Forms.Padding(0,1,0,1);
            this.btnSD1D1.Size = new System.Drawing.Size(50, 30);
            this.btnSD1D1.TabIndex = 17;
            this.btnSD1D1.Text = "SD1D1";
            this.btnSD1D1.UseVisualStyleBackColor = true;
            // 
            // btnS12
            // 
            this.btnS12.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnS12.BackGroundColor = System.Drawing.SystemColors.Control;
            this.btnS12.BorderColor = System.Drawing.Color.Transparent;
            this.btnS12.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.btnS12.FillRect = false;
            this.btnS12.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnS12.Location = new System.Drawing.Point(0, 32);
            this.btnS12.Name = "btnS12";
            this.btnS12.Padding = new System.Windows.Forms.Padding(0,1,0,1);
            this.btnS12.Size = new System.Drawing.Size(34, 30);
            this.btnS12.TabIndex = 13;
            this.btnS12.Text = "S12";
            this.btnS12.UseVisualStyleBackColor = true;
            // 
            // btnSD2D1
            // 
            this.btnSD2D1.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSD2D1.BackGroundColor = System.Drawing.SystemColors.Control;
            this.btnSD2D1.BorderColor = System.Drawing.Color.Transparent;
            this.btnSD2D1.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.btnSD2D1.Enabled = false;
            this.btnSD2D1.FillRect = false;
            this.btnSD2D1.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnSD2D1.Location = new System.Drawing.Point(102, 64);
            this.btnSD2D1.Name = "btnSD2D1";
            this.btnSD2D1.Padding = new System.Windows.Forms.Padding(0,1,0,1);
            this.btnSD2D1.Size = new System.Drawing.Size(50, 30);
            this.btnSD2D1.TabIndex = 30;
            this.btnSD2D1.Text = "SD2D1";
            this.btnSD2D1.UseVisualStyleBackColor = true;
            // 
            // btnS11
            // 
            this.btnS11.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnS11.BackGroundColor = System.Drawing.SystemColors.Control;
            this.btnS11.BorderColor = System.Drawing.Color.Transparent;
            this.btnS11.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.btnS11.FillRect = false;
            this.btnS11.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnS11.Location = new System.Drawing.Point(0,0);
            this.btnS11.Name = "btnS11";
            this.btnS11.Padding = new System.Windows.Forms.Padding(0,1,0,1);
            this.btnS11.Size = new System.Drawing.Size(34, 30);
            this.btnS11.TabIndex = 11;
            this.btnS11.Text = "S11";
            this.btnS11.UseVisualStyleBackColor = true;
            // 
            // btnSD1D2
            // 
            this.btnSD1D2.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSD1D2.BackGroundColor = System.Drawing.SystemColors.Control;
            this.btnSD1D2.BorderColor = System.Drawing.Color.Transparent;
            this.btnSD1D2.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.btnSD1D2.Enabled = false;
            this.btnSD1D2.FillRect = false;
            this.btnSD1D2.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnSD1D2.Location = new System.Drawing.Point(51, 64);
            this.btnSD1D2.Name = "btnSD1D2";
            this.btnSD1D2.Padding = new System.Windows.Forms.Padding(0,1,0,1);
            this.btnSD1D2.Size = new System.Drawing.Size(50, 30);
            this.btnSD1D2.TabIndex = 29;
            this.btnSD1D2.Text = "SD1D2";
            this.btnSD1D2.UseVisualStyleBackColor = true;
            // 
            // btnS22
            // 
            this.btnS22.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnS22.BackGroundColor = System.Drawing.SystemColors.Control;
            this.btnS22.BorderColor = System.Drawing.Color.Transparent;
            this.btnS22.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.btnS22.FillRect = false;
            this.btnS22.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnS22.Location = new System.Drawing.Point(36, 0);
            this.btnS22.Name = "btnS22";
            this.btnS22.Padding = new System.Windows.Forms.Padding(0,1,0,1);
            this.btnS22.Size = new System.Drawing.Size(34, 30);
            this.btnS22.TabIndex = 12;
            this.btnS22.Text = "S22";
            this.btnS22.UseVisualStyleBackColor = true;
            // 
            // btnS21
            // 
            this.btnS21.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnS21.BackGroundColor = System.Drawing.SystemColors.Control;
            this.btnS21.BorderColor = System.Drawing.Color.Transparent;
            this.btnS21.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.btnS21.FillRect = false;
            this.btnS21.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnS21.Location = new System.Drawing.Point(36, 32);
            this.btnS21.Name = "btnS21";
            this.btnS21.Padding = new System.Windows.Forms.Padding(0,1,0,1);
            this.btnS21.Size = new System.Drawing.Size(34, 30);
            this.btnS21.TabIndex = 14;
            this.btnS21.Text = "S21";
            this.btnS21.UseVisualStyleBackColor = true;
            // 
            // diplayUnitPanel
            // 
            this.diplayUnitPanel.Controls.Add(this.rbtnTime);
            this.diplayUnitPanel.Controls.Add(this.rbtnDistance);
            this.diplayUnitPanel.Location = new System.Drawing.Point(146, 150);
            this.diplayUnitPanel.Name = "diplayUnitPanel";
            this.diplayUnitPanel.Size = new System.Drawing.Size(159, 27);
            this.diplayUnitPanel.TabIndex = 15;
            // 
            // rbtnTime
            // 
            this.rbtnTime.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.rbtnTime.BorderColor = System.Drawing.Color.Transparent;
            this.rbtnTime.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Outset;
            this.rbtnTime.FillRect = false;
            this.rbtnTime.Location = new System.Drawing.Point(0,0);
            this.rbtnTime.Name = "rbtnTime";
            this.rbtnTime.Padding = new System.Windows.Forms.Padding(10, 1, 2, 1);
            this.rbtnTime.Size = new System.Drawing.Size(71, 26);
            this.rbtnTime.TabIndex = 50;
            this.rbtnTime.Text = "Time";
            this.rbtnTime.UseVisualStyleBackColor = true;
            this.rbtnTime.CheckedChanged += new System.EventHandler(this.rbtnTime_CheckedChanged);
            // 
            // rbtnDistance
            // 
            this.rbtnDistance.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.rbtnDistance.BorderColor = System.Drawing.Color.Transparent;
            this.rbtnDistance.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Outset;
            this.rbtnDistance.FillRect = false;
            this.rbtnDistance.Location = new System.Drawing.Point(78, 0);
            this.rbtnDistance.Name = "rbtnDistance";
            this.rbtnDistance.Padding = new System.Windows.Forms.Padding(10, 1, 2, 1);
            this.rbtnDistance.Size = new System.Drawing.Size(81, 26);
            this.rbtnDistance.TabIndex = 51;
            this.rbtnDistance.Text = "Distance";
            this.rbtnDistance.UseVisualStyleBackColor = true;
            this.rbtnDistance.CheckedChanged += new System.EventHandler(this.rbtnDistance_CheckedChanged);
            // 
            // timeDefLabel
            // 
            this.timeDefLabel.AutoSize = true;
            this.timeDefLabel.Location = new System.Drawing.Point(6, 187);
            this.timeDefLabel.Name = "timeDefLabel";
            this.timeDefLabel.Size = new System.Drawing.Size(77, 13);
            this.timeDefLabel.TabIndex = 4;
            this.timeDefLabel.Text = "Time Definition";
            // 
            // displayUnitLabel
            // 
            this.displayUnitLabel.AutoSize = true;
            this.displayUnitLabel.Location = new System.Drawing.Point(7, 154);
            this.displayUnitLabel.Name = "displayUnitLabel";
            this.displayUnitLabel.Size = new System.Drawing.Size(63, 13);
            this.displayUnitLabel.TabIndex = 3;
            this.displayUnitLabel.Text = "Display Unit";
            // 
            // trFormatLabel
            // 
            this.trFormatLabel.AutoSize = true;
            this.trFormatLabel.Location = new System.Drawing.Point(6, 122);
            this.trFormatLabel.Name = "trFormatLabel";
            this.trFormatLabel.Size = new System.Drawing.Size(70, 13);
            this.trFormatLabel.TabIndex = 2;
            this.trFormatLabel.Text = "Trace Format";
            // 
            // transMeasLabel
            // 
            this.transMeasLabel.AutoSize = true;
            this.transMeasLabel.Location = new System.Drawing.Point(6, 56);
            this.transMeasLabel.Name = "transMeasLabel";
            this.transMeasLabel.Size = new System.Drawing.Size(140, 13);
            this.transMeasLabel.TabIndex = 1;
            this.transMeasLabel.Text = "Transmission Measurements";
            // 
            // reflMeasLabel
            // 
            this.reflMeasLabel.AutoSize = true;
            this.reflMeasLabel.Location = new System.Drawing.Point(7, 25);
            this.reflMeasLabel.Name = "reflMeasLabel";
            this.reflMeasLabel.Size = new System.Drawing.Size(127, 13);
            this.reflMeasLabel.TabIndex = 0;
            this.reflMeasLabel.Text = "Reflection Measurements";
            // 
            // DUTDefGroupBox
            // 
            this.DUTDefGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DUTDefGroupBox.Controls.Add(this.gateSetupGroupBox);
            this.DUTDefGroupBox.Controls.Add(this.rangeSetupGroupBox);
            this.DUTDefGroupBox.Controls.Add(this.selDielGroupBox);
            this.DUTDefGroupBox.Location = new System.Drawing.Point(0, 310);
            this.DUTDefGroupBox.Name = "DUTDefGroupBox";
            this.DUTDefGroupBox.Size = new System.Drawing.Size(1005, 235);
            this.DUTDefGroupBox.TabIndex = 2;
            this.DUTDefGroupBox.TabStop = false;
            this.DUTDefGroupBox.Text = "DUT Definition";
            // 
            // gateSetupGroupBox
            // 
            this.gateSetupGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gateSetupGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gateSetupGroupBox.Controls.Add(this.advSelGSUpDown);
            this.gateSetupGroupBox.Controls.Add(this.GShapeComboBox);
            this.gateSetupGroupBox.Controls.Add(this.panel2);
            this.gateSetupGroupBox.Controls.Add(this.panel1);
            this.gateSetupGroupBox.Controls.Add(this.GateShapeLabel);
            this.gateSetupGroupBox.Controls.Add(this.Notchlabel);
            this.gateSetupGroupBox.Controls.Add(this.GateLabel);
            this.gateSetupGroupBox.Controls.Add(this.GSSpanSpinGroup);
            this.gateSetupGroupBox.Controls.Add(this.label1);
            this.gateSetupGroupBox.Controls.Add(this.GSCenterSpinGroup);
            this.gateSetupGroupBox.Controls.Add(this.label2);
            this.gateSetupGroupBox.Controls.Add(this.GSStopSpinGroup);
            this.gateSetupGroupBox.Controls.Add(this.GSStartSpinGroup);
            this.gateSetupGroupBox.Controls.Add(this.label3);
            this.gateSetupGroupBox.Controls.Add(this.label4);
            this.gateSetupGroupBox.Location = new System.Drawing.Point(582,15);
            this.gateSetupGroupBox.Name = "gateSetupGroupBox";
            this.gateSetupGroupBox.Size = new System.Drawing.Size(420, 215);
            this.gateSetupGroupBox.TabIndex = 6;
            this.gateSetupGroupBox.TabStop = false;
            this.gateSetupGroupBox.Text = "Gate Setup";
            // 
            // advSelGSUpDown
            // 
            this.advSelGSUpDown.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.advSelGSUpDown.Location = new System.Drawing.Point(216,177);
            this.advSelGSUpDown.Name = "advSelGSUpDown";
            this.advSelGSUpDown.Size = new System.Drawing.Size(182, 28);
            this.advSelGSUpDown.TabIndex = 54;
            this.advSelGSUpDown.UnitParamLabel = null;
            this.advSelGSUpDown.UnitType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.modlessData;
            this.advSelGSUpDown.Visible = false;
            // 
            // GShapeComboBox
            // 
            this.GShapeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GShapeComboBox.FormattingEnabled = true;
            this.GShapeComboBox.Items.AddRange(new object[] {
            "Minimum",
            "Nominal",
            "Maximum",
            "Wide",
            "Kaiser-Bessel",
            "Dolph-Chebyshev"});
            this.GShapeComboBox.Location = new System.Drawing.Point(74, 182);
            this.GShapeComboBox.Name = "GShapeComboBox";
            this.GShapeComboBox.Size = new System.Drawing.Size(110, 21);
            this.GShapeComboBox.TabIndex = 18;
            this.GShapeComboBox.TextChanged += new System.EventHandler(this.GShapeComboBox_TextChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnNotchOff);
            this.panel2.Controls.Add(this.btnNotchOn);
            this.panel2.Location = new System.Drawing.Point(267,141);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(82, 30);
            this.panel2.TabIndex = 53;
            // 
            // btnNotchOff
            // 
            this.btnNotchOff.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnNotchOff.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.btnNotchOff.BorderColor = System.Drawing.Color.Transparent;
            this.btnNotchOff.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.btnNotchOff.FillRect = false;
            this.btnNotchOff.Location = new System.Drawing.Point(44, 1);
            this.btnNotchOff.Name = "btnNotchOff";
            this.btnNotchOff.Padding = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.btnNotchOff.Size = new System.Drawing.Size(38, 28);
            this.btnNotchOff.TabIndex = 53;
            this.btnNotchOff.TabStop = true;
            this.btnNotchOff.Text = "OFF";
            this.btnNotchOff.UseVisualStyleBackColor = true;
            // 
            // btnNotchOn
            // 
            this.btnNotchOn.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnNotchOn.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.btnNotchOn.BorderColor = System.Drawing.Color.Transparent;
            this.btnNotchOn.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Outset;
            this.btnNotchOn.FillRect = false;
            this.btnNotchOn.Location = new System.Drawing.Point(1, 1);
            this.btnNotchOn.Margin = new System.Windows.Forms.Padding(0);
            this.btnNotchOn.Name = "btnNotchOn";
            this.btnNotchOn.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.btnNotchOn.Size = new System.Drawing.Size(38, 28);
            this.btnNotchOn.TabIndex = 52;
            this.btnNotchOn.Text = "ON";
            this.btnNotchOn.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnGateDisplay);
            this.panel1.Controls.Add(this.btnGateOff);
            this.panel1.Controls.Add(this.btnGateOn);
            this.panel1.Location = new System.Drawing.Point(74,141);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(131, 30);
            this.panel1.TabIndex = 52;
            // 
            // btnGateOff
            // 
            this.btnGateOff.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnGateOff.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.btnGateOff.BorderColor = System.Drawing.Color.Transparent;
            this.btnGateOff.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.btnGateOff.FillRect = false;
            this.btnGateOff.Location = new System.Drawing.Point(93, 1);
            this.btnGateOff.Name = "btnGateOff";
            this.btnGateOff.Padding = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.btnGateOff.Size = new System.Drawing.Size(38, 28);
            this.btnGateOff.TabIndex = 51;
            this.btnGateOff.TabStop = true;
            this.btnGateOff.Text = "OFF";
            this.btnGateOff.UseVisualStyleBackColor = true;
            // 
            // btnGateOn
            // 
            this.btnGateOn.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnGateOn.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.btnGateOn.BorderColor = System.Drawing.Color.Transparent;
            this.btnGateOn.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Outset;
            this.btnGateOn.FillRect = false;
            this.btnGateOn.Location = new System.Drawing.Point(0, 1);
            this.btnGateOn.Margin = new System.Windows.Forms.Padding(0);
            this.btnGateOn.Name = "btnGateOn";
            this.btnGateOn.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.btnGateOn.Size = new System.Drawing.Size(38, 28);
            this.btnGateOn.TabIndex = 50;
            this.btnGateOn.Text = "ON";
            this.btnGateOn.UseVisualStyleBackColor = true;
            // 
            // GateShapeLabel
            // 
            this.GateShapeLabel.AutoSize = true;
            this.GateShapeLabel.Location = new System.Drawing.Point(6,184);
            this.GateShapeLabel.Name = "GateShapeLabel";
            this.GateShapeLabel.Size = new System.Drawing.Size(64, 13);
            this.GateShapeLabel.TabIndex = 18;
            this.GateShapeLabel.Text = "Gate Shape";
            // 
            // Notchlabel
            // 
            this.Notchlabel.AutoSize = true;
            this.Notchlabel.Location = new System.Drawing.Point(223,149);
            this.Notchlabel.Name = "Notchlabel";
            this.Notchlabel.Size = new System.Drawing.Size(36, 13);
            this.Notchlabel.TabIndex = 17;
            this.Notchlabel.Text = "Notch";
            // 
            // GateLabel
            // 
            this.GateLabel.AutoSize = true;
            this.GateLabel.Location = new System.Drawing.Point(6,150);
            this.GateLabel.Name = "GateLabel";
            this.GateLabel.Size = new System.Drawing.Size(30, 13);
            this.GateLabel.TabIndex = 16;
            this.GateLabel.Text = "Gate";
            // 
            // GSSpanSpinGroup
            // 
            this.GSSpanSpinGroup.AutoSize = true;
            this.GSSpanSpinGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GSSpanSpinGroup.Location = new System.Drawing.Point(42, 103);
            this.GSSpanSpinGroup.Name = "GSSpanSpinGroup";
            this.GSSpanSpinGroup.Size = new System.Drawing.Size(375, 29);
            this.GSSpanSpinGroup.TabIndex = 15;
            this.GSSpanSpinGroup.UnitParamLabel = null;
            this.GSSpanSpinGroup.UnitType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.time;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 108);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Span";
            // 
            // GSCenterSpinGroup
            // 
            this.GSCenterSpinGroup.AutoSize = true;
            this.GSCenterSpinGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GSCenterSpinGroup.Location = new System.Drawing.Point(42, 73);
            this.GSCenterSpinGroup.Name = "GSCenterSpinGroup";
            this.GSCenterSpinGroup.Size = new System.Drawing.Size(375, 29);
            this.GSCenterSpinGroup.TabIndex = 14;
            this.GSCenterSpinGroup.UnitParamLabel = null;
            this.GSCenterSpinGroup.UnitType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.time;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Center";
            // 
            // GSStopSpinGroup
            // 
            this.GSStopSpinGroup.AutoSize = true;
            this.GSStopSpinGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GSStopSpinGroup.Location = new System.Drawing.Point(42, 43);
            this.GSStopSpinGroup.Name = "GSStopSpinGroup";
            this.GSStopSpinGroup.Size = new System.Drawing.Size(375, 29);
            this.GSStopSpinGroup.TabIndex = 13;
            this.GSStopSpinGroup.UnitParamLabel = null;
            this.GSStopSpinGroup.UnitType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.time;
            // 
            // GSStartSpinGroup
            // 
            this.GSStartSpinGroup.AutoSize = true;
            this.GSStartSpinGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GSStartSpinGroup.Location = new System.Drawing.Point(42, 14);
            this.GSStartSpinGroup.Name = "GSStartSpinGroup";
            this.GSStartSpinGroup.Size = new System.Drawing.Size(375, 29);
            this.GSStartSpinGroup.TabIndex = 12;
            this.GSStartSpinGroup.UnitParamLabel = null;
            this.GSStartSpinGroup.UnitType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.time;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Stop";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Start";
            // 
            // rangeSetupGroupBox
            // 
            this.rangeSetupGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rangeSetupGroupBox.Controls.Add(this.DCTermUpDown);
            this.rangeSetupGroupBox.Controls.Add(this.advSelWSUpDown);
            this.rangeSetupGroupBox.Controls.Add(this.aliasUpDown);
            this.rangeSetupGroupBox.Controls.Add(this.DCTermComboBox);
            this.rangeSetupGroupBox.Controls.Add(this.WShapeComboBox);
            this.rangeSetupGroupBox.Controls.Add(this.AliasLabel);
            this.rangeSetupGroupBox.Controls.Add(this.WShapeLabel);
            this.rangeSetupGroupBox.Controls.Add(this.DCTermLabel);
            this.rangeSetupGroupBox.Controls.Add(this.RSSpanSpinGroup);
            this.rangeSetupGroupBox.Controls.Add(this.RSCenterSpinGroup);
            this.rangeSetupGroupBox.Controls.Add(this.RSStopSpinGroup);
            this.rangeSetupGroupBox.Controls.Add(this.RSStartSpinGroup);
            this.rangeSetupGroupBox.Controls.Add(this.spanLabel);
            this.rangeSetupGroupBox.Controls.Add(this.centerLabel);
            this.rangeSetupGroupBox.Controls.Add(this.stopLabel);
            this.rangeSetupGroupBox.Controls.Add(this.startLabel);
            this.rangeSetupGroupBox.Location = new System.Drawing.Point(159,15);
            this.rangeSetupGroupBox.Name = "rangeSetupGroupBox";
            this.rangeSetupGroupBox.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.rangeSetupGroupBox.Size = new System.Drawing.Size(420, 215);
            this.rangeSetupGroupBox.TabIndex = 5;
            this.rangeSetupGroupBox.TabStop = false;
            this.rangeSetupGroupBox.Text = "Range Setup";
            // 
            // DCTermUpDown
            // 
            this.DCTermUpDown.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.DCTermUpDown.Location = new System.Drawing.Point(219, 131);
            this.DCTermUpDown.Name = "DCTermUpDown";
            this.DCTermUpDown.Size = new System.Drawing.Size(182, 30);
            this.DCTermUpDown.TabIndex = 59;
            this.DCTermUpDown.UnitParamLabel = null;
            this.DCTermUpDown.UnitType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.modlessData;
            this.DCTermUpDown.Visible = false;
            // 
            // advSelWSUpDown
            // 
            this.advSelWSUpDown.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.advSelWSUpDown.Location = new System.Drawing.Point(219, 160);
            this.advSelWSUpDown.Name = "advSelWSUpDown";
            this.advSelWSUpDown.Size = new System.Drawing.Size(182, 30);
            this.advSelWSUpDown.TabIndex = 58;
            this.advSelWSUpDown.UnitParamLabel = null;
            this.advSelWSUpDown.UnitType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.modlessData;
            this.advSelWSUpDown.Visible = false;
            // 
            // aliasUpDown
            //
            this.aliasUpDown.DecimalPlaces = 4;
            this.aliasUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.aliasUpDown.IncrementMode = GUIEnum.IncrementMode.mtExactValue;
            this.aliasUpDown.IncrementValueUnits = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.one;
            this.aliasUpDown.KeyboardFilter = null;
            this.aliasUpDown.Location = new System.Drawing.Point(96,190);
            this.aliasUpDown.Maximum = new decimal(new int[] {
            1316134912,
            2328,
            0,
            65536});
            this.aliasUpDown.Minimum = new decimal(new int[] {
            1316134912,
            2328,
            0,
            -2147418112});
            this.aliasUpDown.Name = "aliasUpDown";
            this.aliasUpDown.ParamLabel = null;
            this.aliasUpDown.ReadOnly = true;
            this.aliasUpDown.ResolutionIncrementStep = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.aliasUpDown.Size = new System.Drawing.Size(110, 20);
            this.aliasUpDown.TabIndex = 57;
            this.aliasUpDown.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.none;
            this.aliasUpDown.TMType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.modlessData;
            this.aliasUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // DCTermComboBox
            // 
            this.DCTermComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DCTermComboBox.Enabled = false;
            this.DCTermComboBox.FormattingEnabled = true;
            this.DCTermComboBox.Items.AddRange(new object[] {
            "Auto-Extrapolate",
            "Other"});
            this.DCTermComboBox.Location = new System.Drawing.Point(96,135);
            this.DCTermComboBox.Name = "DCTermComboBox";
            this.DCTermComboBox.Size = new System.Drawing.Size(110, 21);
            this.DCTermComboBox.TabIndex = 17;
            this.DCTermComboBox.TextChanged += new System.EventHandler(this.DCTermComboBox_TextChanged);
            // 
            // WShapeComboBox
            // 
            this.WShapeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.WShapeComboBox.FormattingEnabled = true;
            this.WShapeComboBox.Items.AddRange(new object[] {
            "Rectangular",
            "Nominal",
            "Low Side Lobe",
            "Min Side Lobe",
            "Kaiser-Bessel",
            "Dolph-Chebyshev"});
            this.WShapeComboBox.Location = new System.Drawing.Point(96,164);
            this.WShapeComboBox.Name = "WShapeComboBox";
            this.WShapeComboBox.Size = new System.Drawing.Size(110, 21);
            this.WShapeComboBox.TabIndex = 16;
            this.WShapeComboBox.TextChanged += new System.EventHandler(this.WShapeComboBox_TextChanged);
            // 
            // AliasLabel
            // 
            this.AliasLabel.AutoSize = true;
            this.AliasLabel.Location = new System.Drawing.Point(3,193);
            this.AliasLabel.Name = "AliasLabel";
            this.AliasLabel.Size = new System.Drawing.Size(88, 13);
            this.AliasLabel.TabIndex = 14;
            this.AliasLabel.Text = "Alias Free Range";
            // 
            // WShapeLabel
            // 
            this.WShapeLabel.AutoSize = true;
            this.WShapeLabel.Location = new System.Drawing.Point(3,168);
            this.WShapeLabel.Name = "WShapeLabel";
            this.WShapeLabel.Size = new System.Drawing.Size(80, 13);
            this.WShapeLabel.TabIndex = 13;
            this.WShapeLabel.Text = "Window Shape";
            // 
            // DCTermLabel
            // 
            this.DCTermLabel.AutoSize = true;
            this.DCTermLabel.Location = new System.Drawing.Point(3,139);
            this.DCTermLabel.Name = "DCTermLabel";
            this.DCTermLabel.Size = new System.Drawing.Size(49, 13);
            this.DCTermLabel.TabIndex = 12;
            this.DCTermLabel.Text = "DC Term";
            // 
            // RSSpanSpinGroup
            // 
            this.RSSpanSpinGroup.AutoSize = true;
            this.RSSpanSpinGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.RSSpanSpinGroup.Location = new System.Drawing.Point(42,103);
            this.RSSpanSpinGroup.Name = "RSSpanSpinGroup";
            this.RSSpanSpinGroup.Size = new System.Drawing.Size(375, 29);
            this.RSSpanSpinGroup.TabIndex = 11;
            this.RSSpanSpinGroup.UnitParamLabel = null;
            this.RSSpanSpinGroup.UnitType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.time;
            // 
            // RSCenterSpinGroup
            // 
            this.RSCenterSpinGroup.AutoSize = true;
            this.RSCenterSpinGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.RSCenterSpinGroup.Location = new System.Drawing.Point(42,73);
            this.RSCenterSpinGroup.Name = "RSCenterSpinGroup";
            this.RSCenterSpinGroup.Size = new System.Drawing.Size(375, 29);
            this.RSCenterSpinGroup.TabIndex = 10;
            this.RSCenterSpinGroup.UnitParamLabel = null;
            this.RSCenterSpinGroup.UnitType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.time;
            // 
            // RSStopSpinGroup
            // 
            this.RSStopSpinGroup.AutoSize = true;
            this.RSStopSpinGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.RSStopSpinGroup.Location = new System.Drawing.Point(42,43);
            this.RSStopSpinGroup.Name = "RSStopSpinGroup";
            this.RSStopSpinGroup.Size = new System.Drawing.Size(375, 29);
            this.RSStopSpinGroup.TabIndex = 9;
            this.RSStopSpinGroup.UnitParamLabel = null;
            this.RSStopSpinGroup.UnitType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.time;
            // 
            // RSStartSpinGroup
            // 
            this.RSStartSpinGroup.AutoSize = true;
            this.RSStartSpinGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.RSStartSpinGroup.Location = new System.Drawing.Point(42,14);
            this.RSStartSpinGroup.Name = "RSStartSpinGroup";
            this.RSStartSpinGroup.Size = new System.Drawing.Size(375, 29);
            this.RSStartSpinGroup.TabIndex = 8;
            this.RSStartSpinGroup.UnitParamLabel = null;
            this.RSStartSpinGroup.UnitType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.time;
            // 
            // spanLabel
            // 
            this.spanLabel.AutoSize = true;
            this.spanLabel.Location = new System.Drawing.Point(3,108);
            this.spanLabel.Name = "spanLabel";
            this.spanLabel.Size = new System.Drawing.Size(32, 13);
            this.spanLabel.TabIndex = 7;
            this.spanLabel.Text = "Span";
            // 
            // centerLabel
            // 
            this.centerLabel.AutoSize = true;
            this.centerLabel.Location = new System.Drawing.Point(3,77);
            this.centerLabel.Name = "centerLabel";
            this.centerLabel.Size = new System.Drawing.Size(38, 13);
            this.centerLabel.TabIndex = 6;
            this.centerLabel.Text = "Center";
            // 
            // stopLabel
            // 
            this.stopLabel.AutoSize = true;
            this.stopLabel.Location = new System.Drawing.Point(3,49);
            this.stopLabel.Name = "stopLabel";
            this.stopLabel.Size = new System.Drawing.Size(29, 13);
            this.stopLabel.TabIndex = 5;
            this.stopLabel.Text = "Stop";
            // 
            // startLabel
            // 
            this.startLabel.AutoSize = true;
            this.startLabel.Location = new System.Drawing.Point(3,20);
            this.startLabel.Name = "startLabel";
            this.startLabel.Size = new System.Drawing.Size(29, 13);
            this.startLabel.TabIndex = 4;
            this.startLabel.Text = "Start";
            // 
            // selDielGroupBox
            // 
            this.selDielGroupBox.Controls.Add(this.dielValue);
            this.selDielGroupBox.Controls.Add(this.dielValueLabel);
            this.selDielGroupBox.Controls.Add(this.btnUserDef);
            this.selDielGroupBox.Controls.Add(this.rbtnTeflon);
            this.selDielGroupBox.Controls.Add(this.rbtnMicroT);
            this.selDielGroupBox.Controls.Add(this.rbtnAir);
            this.selDielGroupBox.Controls.Add(this.rbtnPoly);
            this.selDielGroupBox.Location = new System.Drawing.Point(5,15);
            this.selDielGroupBox.Name = "selDielGroupBox";
            this.selDielGroupBox.Size = new System.Drawing.Size(150, 215);
            this.selDielGroupBox.TabIndex = 4;
            this.selDielGroupBox.TabStop = false;
            this.selDielGroupBox.Text = "Select Dielectric";
            // 
            // dielValue
            //
            this.dielValue.DecimalPlaces = 3;
            this.dielValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dielValue.IncrementMode = GUIEnum.IncrementMode.mtExactValue;
            this.dielValue.IncrementValueUnits = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.one;
            this.dielValue.KeyboardFilter = null;
            this.dielValue.Location = new System.Drawing.Point(47,182);
            this.dielValue.Maximum = new decimal(new int[] {
            1316134912,
            2328,
            0,
            65536});
            this.dielValue.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            65536});
            this.dielValue.Name = "dielValue";
            this.dielValue.ParamLabel = null;
            this.dielValue.ResolutionIncrementStep = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dielValue.Size = new System.Drawing.Size(96, 20);
            this.dielValue.TabIndex = 65;
            this.dielValue.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.none;
            this.dielValue.TMType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.modlessData;
            this.dielValue.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dielValue.Visible = false;
            // 
            // dielValueLabel
            // 
            this.dielValueLabel.AutoSize = true;
            this.dielValueLabel.Location = new System.Drawing.Point(9,185);
            this.dielValueLabel.Name = "dielValueLabel";
            this.dielValueLabel.Size = new System.Drawing.Size(34, 13);
            this.dielValueLabel.TabIndex = 18;
            this.dielValueLabel.Text = "Value";
            this.dielValueLabel.Visible = false;
            // 
            // btnUserDef
            // 
            this.btnUserDef.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.btnUserDef.BorderColor = System.Drawing.Color.Transparent;
            this.btnUserDef.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Outset;
            this.btnUserDef.FillRect = false;
            this.btnUserDef.Location = new System.Drawing.Point(6,146);
            this.btnUserDef.Name = "btnUserDef";
            this.btnUserDef.Padding = new System.Windows.Forms.Padding(3,1,2,1);
            this.btnUserDef.Size = new System.Drawing.Size(140, 30);
            this.btnUserDef.TabIndex = 64;
            this.btnUserDef.Text = "User Defined";
            this.btnUserDef.UseVisualStyleBackColor = true;
            this.btnUserDef.CheckedChanged += new System.EventHandler(this.btnUserDef_CheckedChanged);
            // 
            // rbtnTeflon
            // 
            this.rbtnTeflon.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.rbtnTeflon.BorderColor = System.Drawing.Color.Transparent;
            this.rbtnTeflon.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Outset;
            this.rbtnTeflon.FillRect = false;
            this.rbtnTeflon.Location = new System.Drawing.Point(6,82);
            this.rbtnTeflon.Name = "rbtnTeflon";
            this.rbtnTeflon.Padding = new System.Windows.Forms.Padding(3, 1, 2, 1);
            this.rbtnTeflon.Size = new System.Drawing.Size(140, 30);
            this.rbtnTeflon.TabIndex = 62;
            this.rbtnTeflon.Text = "Teflon(PTFE)(2.1)";
            this.rbtnTeflon.UseVisualStyleBackColor = true;
            // 
            // rbtnMicroT
            // 
            this.rbtnMicroT.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.rbtnMicroT.BorderColor = System.Drawing.Color.Transparent;
            this.rbtnMicroT.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Outset;
            this.rbtnMicroT.FillRect = false;
            this.rbtnMicroT.Location = new System.Drawing.Point(6,115);
            this.rbtnMicroT.Name = "rbtnMicroT";
            this.rbtnMicroT.Padding = new System.Windows.Forms.Padding(3, 1, 0, 1);
            this.rbtnMicroT.Size = new System.Drawing.Size(140, 30);
            this.rbtnMicroT.TabIndex = 63;
            this.rbtnMicroT.Text = "Microporus Teflon(1.69)";
            this.rbtnMicroT.UseVisualStyleBackColor = true;
            // 
            // rbtnAir
            // 
            this.rbtnAir.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.rbtnAir.BorderColor = System.Drawing.Color.Transparent;
            this.rbtnAir.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Outset;
            this.rbtnAir.FillRect = false;
            this.rbtnAir.Location = new System.Drawing.Point(6,18);
            this.rbtnAir.Name = "rbtnAir";
            this.rbtnAir.Padding = new System.Windows.Forms.Padding(3, 1, 2, 1);
            this.rbtnAir.Size = new System.Drawing.Size(140, 30);
            this.rbtnAir.TabIndex = 60;
            this.rbtnAir.Text = "Air(1.000649)";
            this.rbtnAir.UseVisualStyleBackColor = true;
            // 
            // rbtnPoly
            // 
            this.rbtnPoly.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.rbtnPoly.BorderColor = System.Drawing.Color.Transparent;
            this.rbtnPoly.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Outset;
            this.rbtnPoly.FillRect = false;
            this.rbtnPoly.Location = new System.Drawing.Point(6,50);
            this.rbtnPoly.Name = "rbtnPoly";
            this.rbtnPoly.Padding = new System.Windows.Forms.Padding(3, 1, 2, 1);
            this.rbtnPoly.Size = new System.Drawing.Size(140, 30);
            this.rbtnPoly.TabIndex = 61;
            this.rbtnPoly.Text = "Polyethylene(2.26)";
            this.rbtnPoly.UseVisualStyleBackColor = true;
            // 
            // btnGateDisplay
            // 
            this.btnGateDisplay.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnGateDisplay.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.btnGateDisplay.BorderColor = System.Drawing.Color.Transparent;
            this.btnGateDisplay.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.btnGateDisplay.FillRect = false;
            this.btnGateDisplay.Location = new System.Drawing.Point(41, 1);
            this.btnGateDisplay.Name = "btnGateDisplay";
            this.btnGateDisplay.Padding = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.btnGateDisplay.Size = new System.Drawing.Size(51, 28);
            this.btnGateDisplay.TabIndex = 52;
            this.btnGateDisplay.TabStop = true;
            this.btnGateDisplay.Text = "Display";
            this.btnGateDisplay.UseVisualStyleBackColor = true;
            // 
            // TraceTabPanel
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.DUTDefGroupBox);
            this.Controls.Add(this.respTraceDefGroupBox);
            this.Controls.Add(this.domainDefGroupBox);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "TraceTabPanel";
            this.Size = new System.Drawing.Size(1010,550);
            this.domainDefGroupBox.ResumeLayout(false);
            this.domainDefGroupBox.PerformLayout();
            this.TDPhasorPanel.ResumeLayout(false);
            this.domainModePanel.ResumeLayout(false);
            this.TDRespPanel.ResumeLayout(false);
            this.respTraceDefGroupBox.ResumeLayout(false);
            this.respTraceDefGroupBox.PerformLayout();
            this.traceFormatPanel.ResumeLayout(false);
            this.timeDefPanel.ResumeLayout(false);
            this.responsePanel.ResumeLayout(false);
            this.diplayUnitPanel.ResumeLayout(false);
            this.DUTDefGroupBox.ResumeLayout(false);
            this.gateSetupGroupBox.ResumeLayout(false);
            this.gateSetupGroupBox.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.rangeSetupGroupBox.ResumeLayout(false);
            this.rangeSetupGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.aliasUpDown)).EndInit();
            this.selDielGroupBox.ResumeLayout(false);
            this.selDielGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dielValue)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        public System.Windows.Forms.GroupBox domainDefGroupBox;
        public System.Windows.Forms.Label TDResponseLabel;
        public System.Windows.Forms.Label domainModeLabel;
        private System.Windows.Forms.GroupBox respTraceDefGroupBox;
        public System.Windows.Forms.Label timeDefLabel;
        private System.Windows.Forms.Label displayUnitLabel;
        private System.Windows.Forms.Label trFormatLabel;
        private System.Windows.Forms.Label transMeasLabel;
        private System.Windows.Forms.Label reflMeasLabel;
        public DialogItems.ButtonRadio rbtnTime;
        public DialogItems.ButtonRadio rbtnDistance;
        public DialogItems.ButtonRadio btnS11;
        public DialogItems.ButtonRadio btnS22;
        public DialogItems.ButtonRadio btnS21;
        public DialogItems.ButtonRadio btnS12;
        public DialogItems.ButtonRadio rbtnStep;
        public DialogItems.ButtonRadio rbtnImpulse;
        public DialogItems.ButtonRadio rbtnTDFreqNoTG;
        public DialogItems.ButtonRadio rbtnTDFreqTG;
        public DialogItems.ButtonRadio rbtnTDBandPass;
        public DialogItems.ButtonRadio rbtnTDLowPass;
        public DialogItems.ButtonRadio btnS33;
        public DialogItems.ButtonRadio btnS44;
        public DialogItems.ButtonRadio btnSD1D1;
        public DialogItems.ButtonRadio btnSC1C1;
        public DialogItems.ButtonRadio btnSD2D2;
        public DialogItems.ButtonRadio btnS31;
        public DialogItems.ButtonRadio btnS13;
        public DialogItems.ButtonRadio btnSC1C2;
        public DialogItems.ButtonRadio btnSD2D1;
        public DialogItems.ButtonRadio btnSD1D2;
        public DialogItems.ButtonRadio btnSC2D2;
        public DialogItems.ButtonRadio btnSC1D1;
        public DialogItems.ButtonRadio btnSC2C2;
        public DialogItems.ButtonRadio btnSD2C2;
        public DialogItems.ButtonRadio btnSD1C1;
        public DialogItems.ButtonRadio btnSD2C1;
        public DialogItems.ButtonRadio btnSD1C2;
        public DialogItems.ButtonRadio btnSC2C1;
        public DialogItems.ButtonRadio btnS14;
        public DialogItems.ButtonRadio btnS41;
        public DialogItems.ButtonRadio btnSC2D1;
        public DialogItems.ButtonRadio btnSC1D2;
        public DialogItems.ButtonRadio rbtnRoundTrip;
        public DialogItems.ButtonRadio rbtnAuto;
        public DialogItems.ButtonRadio rbtnOneWay;
        public DialogItems.ButtonRadio btnPhase;
        public DialogItems.ButtonRadio btnLogMag;
        public DialogItems.ButtonRadio btnLinMag;
        public DialogItems.ButtonRadio btnReal;
        public DialogItems.ButtonRadio btnVSWR;
        public DialogItems.ButtonRadio btnImag;
        public DialogItems.ButtonRadio btnImpedance;
        public DialogItems.ButtonRadio btnSmith;
        public DialogItems.ButtonRadio btnGroupDelay;
        private System.Windows.Forms.GroupBox DUTDefGroupBox;
        public DialogItems.ButtonRadio rbtnMicroT;
        public DialogItems.ButtonRadio rbtnTeflon;
        public DialogItems.ButtonRadio rbtnPoly;
        public DialogItems.ButtonRadio rbtnAir;
        public DialogItems.ButtonRadio btnUserDef;
        private System.Windows.Forms.GroupBox selDielGroupBox;
        private System.Windows.Forms.GroupBox gateSetupGroupBox;
        private System.Windows.Forms.GroupBox rangeSetupGroupBox;
        private System.Windows.Forms.Label dielValueLabel;
        public System.Windows.Forms.Panel responsePanel;
        public System.Windows.Forms.ComboBox smithDDown;
        public System.Windows.Forms.ComboBox impedanceDDown;
        public System.Windows.Forms.Panel traceFormatPanel;
        public System.Windows.Forms.Panel diplayUnitPanel;
        public System.Windows.Forms.Panel TDRespPanel;
        public System.Windows.Forms.Panel domainModePanel;
        public System.Windows.Forms.Panel timeDefPanel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label spanLabel;
        private System.Windows.Forms.Label centerLabel;
        private System.Windows.Forms.Label stopLabel;
        public System.Windows.Forms.Label startLabel;
        private System.Windows.Forms.Label GateShapeLabel;
        private System.Windows.Forms.Label Notchlabel;
        private System.Windows.Forms.Label GateLabel;
        private System.Windows.Forms.Label AliasLabel;
        private System.Windows.Forms.Label WShapeLabel;
        public System.Windows.Forms.Label DCTermLabel;
        public System.Windows.Forms.Panel panel1;
        public DialogItems.ButtonRadio btnGateOn;
        public System.Windows.Forms.Panel panel2;
        public DialogItems.ButtonRadio btnNotchOn;
        public SpinGroup RSStartSpinGroup;
        public SpinGroup GSSpanSpinGroup;
        public SpinGroup GSCenterSpinGroup;
        public SpinGroup GSStopSpinGroup;
        public SpinGroup GSStartSpinGroup;
        public SpinGroup RSSpanSpinGroup;
        public SpinGroup RSCenterSpinGroup;
        public SpinGroup RSStopSpinGroup;
        public System.Windows.Forms.ComboBox WShapeComboBox;
        public System.Windows.Forms.ComboBox DCTermComboBox;
        public System.Windows.Forms.ComboBox GShapeComboBox;
        public DialogItems.ButtonRadio btnGateOff;
        public DialogItems.ButtonRadio btnNotchOff;
        public SolriFen.TextBoxComponents.NumericUpDown aliasUpDown;
        public DialogItems.ButtonRadio btnS42;
        public DialogItems.ButtonRadio btnS43;
        public DialogItems.ButtonRadio btnS32;
        public DialogItems.ButtonRadio btnS34;
        public DialogItems.ButtonRadio btnS23;
        public DialogItems.ButtonRadio btnS24;
        public System.Windows.Forms.Label mixedModeLabel;
        public SpinGroup advSelWSUpDown;
        public SpinGroup advSelGSUpDown;
        public SpinGroup DCTermUpDown;
        public SolriFen.TextBoxComponents.NumericUpDown dielValue;
        public System.Windows.Forms.Label tdPhasorLabel;
        public System.Windows.Forms.Panel TDPhasorPanel;
        public DialogItems.ButtonRadio phasorOFF;
        public DialogItems.ButtonRadio phasorON;
        public DialogItems.ButtonRadio btnGateDisplay;
    }
}
