namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class AutoCalFourPortDlg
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
            this.calAGrpBox = new System.Windows.Forms.GroupBox();
            this.gbxCalAPortMapping = new System.Windows.Forms.GroupBox();
            this.plCalAPortY = new System.Windows.Forms.Panel();
            this.rbcCalA_PY_PortD = new System.Windows.Forms.RadioButton();
            this.rbcCalA_PY_PortA = new System.Windows.Forms.RadioButton();
            this.rbcCalA_PY_PortC = new System.Windows.Forms.RadioButton();
            this.rbcCalA_PY_PortB = new System.Windows.Forms.RadioButton();
            this.lbCalAYSel = new System.Windows.Forms.Label();
            this.plCalAPortX = new System.Windows.Forms.Panel();
            this.rbcCalA_PX_PortD = new System.Windows.Forms.RadioButton();
            this.rbcCalA_PX_PortA = new System.Windows.Forms.RadioButton();
            this.rbcCalA_PX_PortC = new System.Windows.Forms.RadioButton();
            this.rbcCalA_PX_PortB = new System.Windows.Forms.RadioButton();
            this.lbCalAXSel = new System.Windows.Forms.Label();
            this.calAmoduleOrientGroupBox = new System.Windows.Forms.GroupBox();
            this.calALeftPortYSel = new System.Windows.Forms.RadioButton();
            this.calALeftPortXSel = new System.Windows.Forms.RadioButton();
            this.calAAdapterRemovalGrpBox = new System.Windows.Forms.GroupBox();
            this.calAAdapterLengthPE = new System.Windows.Forms.NumericUpDown();
            this.calApsToMMPictureBox = new System.Windows.Forms.PictureBox();
            this.calAAdapterLengthLabel = new System.Windows.Forms.Label();
            this.calAAdapterPortPanel = new System.Windows.Forms.Panel();
            this.calAAdapterPortRightSel = new System.Windows.Forms.RadioButton();
            this.calAAdapterPortLeftSel = new System.Windows.Forms.RadioButton();
            this.calAAdapterPortLO = new System.Windows.Forms.Label();
            this.calAThruRecipInfoGrpBox = new System.Windows.Forms.GroupBox();
            this.calAThruInfoButton = new System.Windows.Forms.Button();
            this.calATrueThruSel = new System.Windows.Forms.RadioButton();
            this.calAInternalThruSel = new System.Windows.Forms.RadioButton();
            this.calACalTypeGrpBox = new System.Windows.Forms.GroupBox();
            this.calAAdapterRemovalSel = new System.Windows.Forms.RadioButton();
            this.calAFull2PortSel = new System.Windows.Forms.RadioButton();
            this.calASelectPortGrpBox = new System.Windows.Forms.GroupBox();
            this.p4CalACheckBox = new System.Windows.Forms.CheckBox();
            this.p3CalACheckBox = new System.Windows.Forms.CheckBox();
            this.p2CalACheckBox = new System.Windows.Forms.CheckBox();
            this.p1CalACheckBox = new System.Windows.Forms.CheckBox();
            this.autoSenseCheckBox = new System.Windows.Forms.CheckBox();
            this.calBGrpBox = new System.Windows.Forms.GroupBox();
            this.gbxCalBPortMapping = new System.Windows.Forms.GroupBox();
            this.plCalBPortY = new System.Windows.Forms.Panel();
            this.rbcCalB_PY_PortD = new System.Windows.Forms.RadioButton();
            this.rbcCalB_PY_PortA = new System.Windows.Forms.RadioButton();
            this.rbcCalB_PY_PortC = new System.Windows.Forms.RadioButton();
            this.rbcCalB_PY_PortB = new System.Windows.Forms.RadioButton();
            this.lbCalBYSel = new System.Windows.Forms.Label();
            this.plCalBPortX = new System.Windows.Forms.Panel();
            this.rbcCalB_PX_PortD = new System.Windows.Forms.RadioButton();
            this.rbcCalB_PX_PortA = new System.Windows.Forms.RadioButton();
            this.rbcCalB_PX_PortC = new System.Windows.Forms.RadioButton();
            this.rbcCalB_PX_PortB = new System.Windows.Forms.RadioButton();
            this.lbCalBXSel = new System.Windows.Forms.Label();
            this.calBmoduleOrientGroupBox = new System.Windows.Forms.GroupBox();
            this.calBLeftPortYSel = new System.Windows.Forms.RadioButton();
            this.calBLeftPortXSel = new System.Windows.Forms.RadioButton();
            this.calBAdapterRemovalGrpBox = new System.Windows.Forms.GroupBox();
            this.calBAdapterLengthPE = new System.Windows.Forms.NumericUpDown();
            this.calBpsToMMPictureBox = new System.Windows.Forms.PictureBox();
            this.calBAdapterLengthLabel = new System.Windows.Forms.Label();
            this.calBAdapterPortPanel = new System.Windows.Forms.Panel();
            this.calBAdapterPortRightSel = new System.Windows.Forms.RadioButton();
            this.calBAdapterPortLeftSel = new System.Windows.Forms.RadioButton();
            this.calBAdapterPortLO = new System.Windows.Forms.Label();
            this.calBThruRecipInfoGrpBox = new System.Windows.Forms.GroupBox();
            this.calBThruInfoButton = new System.Windows.Forms.Button();
            this.calBTrueThruSel = new System.Windows.Forms.RadioButton();
            this.calBInternalThruSel = new System.Windows.Forms.RadioButton();
            this.calBCalTypeGrpBox = new System.Windows.Forms.GroupBox();
            this.calBAdapterRemovalSel = new System.Windows.Forms.RadioButton();
            this.calBFull2PortSel = new System.Windows.Forms.RadioButton();
            this.calBSelectPortGrpBox = new System.Windows.Forms.GroupBox();
            this.p4CalBCheckBox = new System.Windows.Forms.CheckBox();
            this.p3CalBCheckBox = new System.Windows.Forms.CheckBox();
            this.p2CalBCheckBox = new System.Windows.Forms.CheckBox();
            this.p1CalBCheckBox = new System.Windows.Forms.CheckBox();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.note = new System.Windows.Forms.Label();
            this.additionalThrusGrpBox = new System.Windows.Forms.GroupBox();
            this.picturePanel = new System.Windows.Forms.Panel();
            this.thruYZCheck = new System.Windows.Forms.CheckBox();
            this.thruXWCheck = new System.Windows.Forms.CheckBox();
            this.thruYWCheck = new System.Windows.Forms.CheckBox();
            this.thruXZCheck = new System.Windows.Forms.CheckBox();
            this.thruYWBtn = new System.Windows.Forms.Button();
            this.thruYZBtn = new System.Windows.Forms.Button();
            this.thruXWBtn = new System.Windows.Forms.Button();
            this.thruXZBtn = new System.Windows.Forms.Button();
            this.portWLO = new System.Windows.Forms.Label();
            this.portZLO = new System.Windows.Forms.Label();
            this.portYLO = new System.Windows.Forms.Label();
            this.portXLO = new System.Windows.Forms.Label();
            this.thruPic = new System.Windows.Forms.PictureBox();
            this.gpbCalKitType = new System.Windows.Forms.GroupBox();
            this.lblComPort = new System.Windows.Forms.Label();
            this.btnComPortSel = new System.Windows.Forms.Button();
            this.rbAutoCal = new System.Windows.Forms.RadioButton();
            this.rbSmartCal = new System.Windows.Forms.RadioButton();
            this.lbSmartCalA = new System.Windows.Forms.Label();
            this.lbVNAA = new System.Windows.Forms.Label();
            this.lbSmartCalB = new System.Windows.Forms.Label();
            this.lbVNAB = new System.Windows.Forms.Label();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.calAGrpBox.SuspendLayout();
            this.gbxCalAPortMapping.SuspendLayout();
            this.plCalAPortY.SuspendLayout();
            this.plCalAPortX.SuspendLayout();
            this.calAmoduleOrientGroupBox.SuspendLayout();
            this.calAAdapterRemovalGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.calAAdapterLengthPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calApsToMMPictureBox)).BeginInit();
            this.calAAdapterPortPanel.SuspendLayout();
            this.calAThruRecipInfoGrpBox.SuspendLayout();
            this.calACalTypeGrpBox.SuspendLayout();
            this.calASelectPortGrpBox.SuspendLayout();
            this.calBGrpBox.SuspendLayout();
            this.gbxCalBPortMapping.SuspendLayout();
            this.plCalBPortY.SuspendLayout();
            this.plCalBPortX.SuspendLayout();
            this.calBmoduleOrientGroupBox.SuspendLayout();
            this.calBAdapterRemovalGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.calBAdapterLengthPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calBpsToMMPictureBox)).BeginInit();
            this.calBAdapterPortPanel.SuspendLayout();
            this.calBThruRecipInfoGrpBox.SuspendLayout();
            this.calBCalTypeGrpBox.SuspendLayout();
            this.calBSelectPortGrpBox.SuspendLayout();
            this.additionalThrusGrpBox.SuspendLayout();
            this.picturePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.thruPic)).BeginInit();
            this.gpbCalKitType.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.gpbCalKitType);
            this.scrollablePanel.Controls.Add(this.additionalThrusGrpBox);
            this.scrollablePanel.Controls.Add(this.note);
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.okButton);
            this.scrollablePanel.Controls.Add(this.calBGrpBox);
            this.scrollablePanel.Controls.Add(this.autoSenseCheckBox);
            this.scrollablePanel.Controls.Add(this.calAGrpBox);
            this.scrollablePanel.Size = new System.Drawing.Size(837, 764);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(837, 764);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(837, 789);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // calAGrpBox
            // 
            this.calAGrpBox.Controls.Add(this.gbxCalAPortMapping);
            this.calAGrpBox.Controls.Add(this.calAmoduleOrientGroupBox);
            this.calAGrpBox.Controls.Add(this.calAAdapterRemovalGrpBox);
            this.calAGrpBox.Controls.Add(this.calAThruRecipInfoGrpBox);
            this.calAGrpBox.Controls.Add(this.calACalTypeGrpBox);
            this.calAGrpBox.Controls.Add(this.calASelectPortGrpBox);
            this.calAGrpBox.Location = new System.Drawing.Point(10, 63);
            this.calAGrpBox.Margin = new System.Windows.Forms.Padding(0);
            this.calAGrpBox.Name = "calAGrpBox";
            this.calAGrpBox.Padding = new System.Windows.Forms.Padding(0);
            this.calAGrpBox.Size = new System.Drawing.Size(398, 396);
            this.calAGrpBox.TabIndex = 26;
            this.calAGrpBox.TabStop = false;
            this.calAGrpBox.Text = "Cal A Config.";
            // 
            // gbxCalAPortMapping
            // 
            this.gbxCalAPortMapping.Controls.Add(this.lbSmartCalA);
            this.gbxCalAPortMapping.Controls.Add(this.lbVNAA);
            this.gbxCalAPortMapping.Controls.Add(this.plCalAPortY);
            this.gbxCalAPortMapping.Controls.Add(this.plCalAPortX);
            this.gbxCalAPortMapping.Location = new System.Drawing.Point(14, 273);
            this.gbxCalAPortMapping.Name = "gbxCalAPortMapping";
            this.gbxCalAPortMapping.Size = new System.Drawing.Size(365, 111);
            this.gbxCalAPortMapping.TabIndex = 30;
            this.gbxCalAPortMapping.TabStop = false;
            this.gbxCalAPortMapping.Text = "Port Mapping";
            // 
            // plCalAPortY
            // 
            this.plCalAPortY.Controls.Add(this.rbcCalA_PY_PortD);
            this.plCalAPortY.Controls.Add(this.rbcCalA_PY_PortA);
            this.plCalAPortY.Controls.Add(this.rbcCalA_PY_PortC);
            this.plCalAPortY.Controls.Add(this.rbcCalA_PY_PortB);
            this.plCalAPortY.Controls.Add(this.lbCalAYSel);
            this.plCalAPortY.Location = new System.Drawing.Point(9, 71);
            this.plCalAPortY.Name = "plCalAPortY";
            this.plCalAPortY.Size = new System.Drawing.Size(349, 33);
            this.plCalAPortY.TabIndex = 16;
            // 
            // rbcCalA_PY_PortD
            // 
            this.rbcCalA_PY_PortD.AutoSize = true;
            this.rbcCalA_PY_PortD.Location = new System.Drawing.Point(288, 8);
            this.rbcCalA_PY_PortD.Name = "rbcCalA_PY_PortD";
            this.rbcCalA_PY_PortD.Size = new System.Drawing.Size(55, 17);
            this.rbcCalA_PY_PortD.TabIndex = 15;
            this.rbcCalA_PY_PortD.Tag = "3";
            this.rbcCalA_PY_PortD.Text = "Port D";
            this.rbcCalA_PY_PortD.UseVisualStyleBackColor = true;
            this.rbcCalA_PY_PortD.CheckedChanged += new System.EventHandler(this.rbCalPort_CheckedChanged);
            // 
            // rbcCalA_PY_PortA
            // 
            this.rbcCalA_PY_PortA.AutoSize = true;
            this.rbcCalA_PY_PortA.Location = new System.Drawing.Point(93, 8);
            this.rbcCalA_PY_PortA.Name = "rbcCalA_PY_PortA";
            this.rbcCalA_PY_PortA.Size = new System.Drawing.Size(54, 17);
            this.rbcCalA_PY_PortA.TabIndex = 14;
            this.rbcCalA_PY_PortA.Tag = "0";
            this.rbcCalA_PY_PortA.Text = "Port A";
            this.rbcCalA_PY_PortA.UseVisualStyleBackColor = true;
            this.rbcCalA_PY_PortA.CheckedChanged += new System.EventHandler(this.rbCalPort_CheckedChanged);
            // 
            // rbcCalA_PY_PortC
            // 
            this.rbcCalA_PY_PortC.AutoSize = true;
            this.rbcCalA_PY_PortC.Checked = true;
            this.rbcCalA_PY_PortC.Location = new System.Drawing.Point(223, 8);
            this.rbcCalA_PY_PortC.Name = "rbcCalA_PY_PortC";
            this.rbcCalA_PY_PortC.Size = new System.Drawing.Size(54, 17);
            this.rbcCalA_PY_PortC.TabIndex = 13;
            this.rbcCalA_PY_PortC.TabStop = true;
            this.rbcCalA_PY_PortC.Tag = "2";
            this.rbcCalA_PY_PortC.Text = "Port C";
            this.rbcCalA_PY_PortC.UseVisualStyleBackColor = true;
            this.rbcCalA_PY_PortC.CheckedChanged += new System.EventHandler(this.rbCalPort_CheckedChanged);
            // 
            // rbcCalA_PY_PortB
            // 
            this.rbcCalA_PY_PortB.AutoSize = true;
            this.rbcCalA_PY_PortB.Location = new System.Drawing.Point(158, 8);
            this.rbcCalA_PY_PortB.Name = "rbcCalA_PY_PortB";
            this.rbcCalA_PY_PortB.Size = new System.Drawing.Size(54, 17);
            this.rbcCalA_PY_PortB.TabIndex = 12;
            this.rbcCalA_PY_PortB.Tag = "1";
            this.rbcCalA_PY_PortB.Text = "Port B";
            this.rbcCalA_PY_PortB.UseVisualStyleBackColor = true;
            this.rbcCalA_PY_PortB.CheckedChanged += new System.EventHandler(this.rbCalPort_CheckedChanged);
            // 
            // lbCalAYSel
            // 
            this.lbCalAYSel.AutoSize = true;
            this.lbCalAYSel.Location = new System.Drawing.Point(6, 10);
            this.lbCalAYSel.Name = "lbCalAYSel";
            this.lbCalAYSel.Size = new System.Drawing.Size(38, 13);
            this.lbCalAYSel.TabIndex = 11;
            this.lbCalAYSel.Text = "Port 2:";
            // 
            // plCalAPortX
            // 
            this.plCalAPortX.Controls.Add(this.rbcCalA_PX_PortD);
            this.plCalAPortX.Controls.Add(this.rbcCalA_PX_PortA);
            this.plCalAPortX.Controls.Add(this.rbcCalA_PX_PortC);
            this.plCalAPortX.Controls.Add(this.rbcCalA_PX_PortB);
            this.plCalAPortX.Controls.Add(this.lbCalAXSel);
            this.plCalAPortX.Location = new System.Drawing.Point(9, 40);
            this.plCalAPortX.Name = "plCalAPortX";
            this.plCalAPortX.Size = new System.Drawing.Size(349, 33);
            this.plCalAPortX.TabIndex = 15;
            // 
            // rbcCalA_PX_PortD
            // 
            this.rbcCalA_PX_PortD.AutoSize = true;
            this.rbcCalA_PX_PortD.Location = new System.Drawing.Point(288, 8);
            this.rbcCalA_PX_PortD.Name = "rbcCalA_PX_PortD";
            this.rbcCalA_PX_PortD.Size = new System.Drawing.Size(55, 17);
            this.rbcCalA_PX_PortD.TabIndex = 11;
            this.rbcCalA_PX_PortD.Tag = "3";
            this.rbcCalA_PX_PortD.Text = "Port D";
            this.rbcCalA_PX_PortD.UseVisualStyleBackColor = true;
            this.rbcCalA_PX_PortD.CheckedChanged += new System.EventHandler(this.rbCalPort_CheckedChanged);
            // 
            // rbcCalA_PX_PortA
            // 
            this.rbcCalA_PX_PortA.AutoSize = true;
            this.rbcCalA_PX_PortA.Location = new System.Drawing.Point(93, 8);
            this.rbcCalA_PX_PortA.Name = "rbcCalA_PX_PortA";
            this.rbcCalA_PX_PortA.Size = new System.Drawing.Size(54, 17);
            this.rbcCalA_PX_PortA.TabIndex = 10;
            this.rbcCalA_PX_PortA.Tag = "0";
            this.rbcCalA_PX_PortA.Text = "Port A";
            this.rbcCalA_PX_PortA.UseVisualStyleBackColor = true;
            this.rbcCalA_PX_PortA.CheckedChanged += new System.EventHandler(this.rbCalPort_CheckedChanged);
            // 
            // rbcCalA_PX_PortC
            // 
            this.rbcCalA_PX_PortC.AutoSize = true;
            this.rbcCalA_PX_PortC.Location = new System.Drawing.Point(223, 8);
            this.rbcCalA_PX_PortC.Name = "rbcCalA_PX_PortC";
            this.rbcCalA_PX_PortC.Size = new System.Drawing.Size(54, 17);
            this.rbcCalA_PX_PortC.TabIndex = 9;
            this.rbcCalA_PX_PortC.Tag = "2";
            this.rbcCalA_PX_PortC.Text = "Port C";
            this.rbcCalA_PX_PortC.UseVisualStyleBackColor = true;
            this.rbcCalA_PX_PortC.CheckedChanged += new System.EventHandler(this.rbCalPort_CheckedChanged);
            // 
            // rbcCalA_PX_PortB
            // 
            this.rbcCalA_PX_PortB.AutoSize = true;
            this.rbcCalA_PX_PortB.Checked = true;
            this.rbcCalA_PX_PortB.Location = new System.Drawing.Point(158, 8);
            this.rbcCalA_PX_PortB.Name = "rbcCalA_PX_PortB";
            this.rbcCalA_PX_PortB.Size = new System.Drawing.Size(54, 17);
            this.rbcCalA_PX_PortB.TabIndex = 8;
            this.rbcCalA_PX_PortB.TabStop = true;
            this.rbcCalA_PX_PortB.Tag = "1";
            this.rbcCalA_PX_PortB.Text = "Port B";
            this.rbcCalA_PX_PortB.UseVisualStyleBackColor = true;
            this.rbcCalA_PX_PortB.CheckedChanged += new System.EventHandler(this.rbCalPort_CheckedChanged);
            // 
            // lbCalAXSel
            // 
            this.lbCalAXSel.AutoSize = true;
            this.lbCalAXSel.Location = new System.Drawing.Point(6, 10);
            this.lbCalAXSel.Name = "lbCalAXSel";
            this.lbCalAXSel.Size = new System.Drawing.Size(38, 13);
            this.lbCalAXSel.TabIndex = 7;
            this.lbCalAXSel.Text = "Port 1:";
            // 
            // calAmoduleOrientGroupBox
            // 
            this.calAmoduleOrientGroupBox.Controls.Add(this.calALeftPortYSel);
            this.calAmoduleOrientGroupBox.Controls.Add(this.calALeftPortXSel);
            this.calAmoduleOrientGroupBox.Location = new System.Drawing.Point(14, 273);
            this.calAmoduleOrientGroupBox.Name = "calAmoduleOrientGroupBox";
            this.calAmoduleOrientGroupBox.Size = new System.Drawing.Size(365, 52);
            this.calAmoduleOrientGroupBox.TabIndex = 28;
            this.calAmoduleOrientGroupBox.TabStop = false;
            // 
            // calALeftPortYSel
            // 
            this.calALeftPortYSel.AutoSize = true;
            this.calALeftPortYSel.Location = new System.Drawing.Point(198, 19);
            this.calALeftPortYSel.Name = "calALeftPortYSel";
            this.calALeftPortYSel.Size = new System.Drawing.Size(154, 17);
            this.calALeftPortYSel.TabIndex = 2;
            this.calALeftPortYSel.Text = "Right = Port 1, Left = Port 2";
            this.calALeftPortYSel.UseVisualStyleBackColor = true;
            // 
            // calALeftPortXSel
            // 
            this.calALeftPortXSel.AutoSize = true;
            this.calALeftPortXSel.Checked = true;
            this.calALeftPortXSel.Location = new System.Drawing.Point(9, 19);
            this.calALeftPortXSel.Name = "calALeftPortXSel";
            this.calALeftPortXSel.Size = new System.Drawing.Size(154, 17);
            this.calALeftPortXSel.TabIndex = 1;
            this.calALeftPortXSel.TabStop = true;
            this.calALeftPortXSel.Text = "Left = Port 1, Right = Port 2";
            this.calALeftPortXSel.UseVisualStyleBackColor = true;
            // 
            // calAAdapterRemovalGrpBox
            // 
            this.calAAdapterRemovalGrpBox.Controls.Add(this.calAAdapterLengthPE);
            this.calAAdapterRemovalGrpBox.Controls.Add(this.calApsToMMPictureBox);
            this.calAAdapterRemovalGrpBox.Controls.Add(this.calAAdapterLengthLabel);
            this.calAAdapterRemovalGrpBox.Controls.Add(this.calAAdapterPortPanel);
            this.calAAdapterRemovalGrpBox.Enabled = false;
            this.calAAdapterRemovalGrpBox.Location = new System.Drawing.Point(14, 204);
            this.calAAdapterRemovalGrpBox.Name = "calAAdapterRemovalGrpBox";
            this.calAAdapterRemovalGrpBox.Size = new System.Drawing.Size(365, 63);
            this.calAAdapterRemovalGrpBox.TabIndex = 27;
            this.calAAdapterRemovalGrpBox.TabStop = false;
            this.calAAdapterRemovalGrpBox.Text = "(For Adapter Removal Only)";
            // 
            // calAAdapterLengthPE
            // 
            this.calAAdapterLengthPE.DecimalPlaces = 4;
            this.calAAdapterLengthPE.Location = new System.Drawing.Point(232, 32);
            this.calAAdapterLengthPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.calAAdapterLengthPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.calAAdapterLengthPE.Name = "calAAdapterLengthPE";
            this.calAAdapterLengthPE.Size = new System.Drawing.Size(102, 20);
            this.calAAdapterLengthPE.TabIndex = 43;
            // 
            // calApsToMMPictureBox
            // 
            this.calApsToMMPictureBox.Image = global::SolriFen.Properties.Resources.CaculatorDisabled;
            this.calApsToMMPictureBox.Location = new System.Drawing.Point(291, 14);
            this.calApsToMMPictureBox.Name = "calApsToMMPictureBox";
            this.calApsToMMPictureBox.Size = new System.Drawing.Size(13, 17);
            this.calApsToMMPictureBox.TabIndex = 42;
            this.calApsToMMPictureBox.TabStop = false;
            this.calApsToMMPictureBox.Click += new System.EventHandler(this.calApsToMMPictureBox_Click);
            // 
            // calAAdapterLengthLabel
            // 
            this.calAAdapterLengthLabel.AutoSize = true;
            this.calAAdapterLengthLabel.Location = new System.Drawing.Point(229, 16);
            this.calAAdapterLengthLabel.Name = "calAAdapterLengthLabel";
            this.calAAdapterLengthLabel.Size = new System.Drawing.Size(65, 13);
            this.calAAdapterLengthLabel.TabIndex = 41;
            this.calAAdapterLengthLabel.Text = "Length (mm)";
            // 
            // calAAdapterPortPanel
            // 
            this.calAAdapterPortPanel.Controls.Add(this.calAAdapterPortRightSel);
            this.calAAdapterPortPanel.Controls.Add(this.calAAdapterPortLeftSel);
            this.calAAdapterPortPanel.Controls.Add(this.calAAdapterPortLO);
            this.calAAdapterPortPanel.Location = new System.Drawing.Point(9, 19);
            this.calAAdapterPortPanel.Name = "calAAdapterPortPanel";
            this.calAAdapterPortPanel.Size = new System.Drawing.Size(214, 32);
            this.calAAdapterPortPanel.TabIndex = 0;
            // 
            // calAAdapterPortRightSel
            // 
            this.calAAdapterPortRightSel.AutoSize = true;
            this.calAAdapterPortRightSel.Location = new System.Drawing.Point(147, 8);
            this.calAAdapterPortRightSel.Name = "calAAdapterPortRightSel";
            this.calAAdapterPortRightSel.Size = new System.Drawing.Size(50, 17);
            this.calAAdapterPortRightSel.TabIndex = 2;
            this.calAAdapterPortRightSel.TabStop = true;
            this.calAAdapterPortRightSel.Text = "Right";
            this.calAAdapterPortRightSel.UseVisualStyleBackColor = true;
            // 
            // calAAdapterPortLeftSel
            // 
            this.calAAdapterPortLeftSel.AutoSize = true;
            this.calAAdapterPortLeftSel.Location = new System.Drawing.Point(78, 8);
            this.calAAdapterPortLeftSel.Name = "calAAdapterPortLeftSel";
            this.calAAdapterPortLeftSel.Size = new System.Drawing.Size(43, 17);
            this.calAAdapterPortLeftSel.TabIndex = 1;
            this.calAAdapterPortLeftSel.TabStop = true;
            this.calAAdapterPortLeftSel.Text = "Left";
            this.calAAdapterPortLeftSel.UseVisualStyleBackColor = true;
            // 
            // calAAdapterPortLO
            // 
            this.calAAdapterPortLO.AutoSize = true;
            this.calAAdapterPortLO.Location = new System.Drawing.Point(3, 10);
            this.calAAdapterPortLO.Name = "calAAdapterPortLO";
            this.calAAdapterPortLO.Size = new System.Drawing.Size(69, 13);
            this.calAAdapterPortLO.TabIndex = 0;
            this.calAAdapterPortLO.Text = "Adapter Port:";
            // 
            // calAThruRecipInfoGrpBox
            // 
            this.calAThruRecipInfoGrpBox.Controls.Add(this.calAThruInfoButton);
            this.calAThruRecipInfoGrpBox.Controls.Add(this.calATrueThruSel);
            this.calAThruRecipInfoGrpBox.Controls.Add(this.calAInternalThruSel);
            this.calAThruRecipInfoGrpBox.Location = new System.Drawing.Point(14, 126);
            this.calAThruRecipInfoGrpBox.Name = "calAThruRecipInfoGrpBox";
            this.calAThruRecipInfoGrpBox.Size = new System.Drawing.Size(365, 72);
            this.calAThruRecipInfoGrpBox.TabIndex = 26;
            this.calAThruRecipInfoGrpBox.TabStop = false;
            this.calAThruRecipInfoGrpBox.Text = "Through Setup";
            // 
            // calAThruInfoButton
            // 
            this.calAThruInfoButton.Location = new System.Drawing.Point(198, 41);
            this.calAThruInfoButton.Name = "calAThruInfoButton";
            this.calAThruInfoButton.Size = new System.Drawing.Size(94, 23);
            this.calAThruInfoButton.TabIndex = 6;
            this.calAThruInfoButton.Text = "Thru Info";
            this.calAThruInfoButton.UseVisualStyleBackColor = true;
            this.calAThruInfoButton.Click += new System.EventHandler(this.calAThruInfoButton_Click);
            // 
            // calATrueThruSel
            // 
            this.calATrueThruSel.AutoSize = true;
            this.calATrueThruSel.Location = new System.Drawing.Point(198, 19);
            this.calATrueThruSel.Name = "calATrueThruSel";
            this.calATrueThruSel.Size = new System.Drawing.Size(72, 17);
            this.calATrueThruSel.TabIndex = 5;
            this.calATrueThruSel.Text = "True Thru";
            this.calATrueThruSel.UseVisualStyleBackColor = true;
            this.calATrueThruSel.CheckedChanged += new System.EventHandler(this.calAThruSel_CheckedChanged);
            // 
            // calAInternalThruSel
            // 
            this.calAInternalThruSel.AutoSize = true;
            this.calAInternalThruSel.Checked = true;
            this.calAInternalThruSel.Location = new System.Drawing.Point(9, 19);
            this.calAInternalThruSel.Name = "calAInternalThruSel";
            this.calAInternalThruSel.Size = new System.Drawing.Size(85, 17);
            this.calAInternalThruSel.TabIndex = 4;
            this.calAInternalThruSel.TabStop = true;
            this.calAInternalThruSel.Text = "Internal Thru";
            this.calAInternalThruSel.UseVisualStyleBackColor = true;
            this.calAInternalThruSel.CheckedChanged += new System.EventHandler(this.calAThruSel_CheckedChanged);
            // 
            // calACalTypeGrpBox
            // 
            this.calACalTypeGrpBox.Controls.Add(this.calAAdapterRemovalSel);
            this.calACalTypeGrpBox.Controls.Add(this.calAFull2PortSel);
            this.calACalTypeGrpBox.Location = new System.Drawing.Point(14, 71);
            this.calACalTypeGrpBox.Name = "calACalTypeGrpBox";
            this.calACalTypeGrpBox.Size = new System.Drawing.Size(365, 49);
            this.calACalTypeGrpBox.TabIndex = 23;
            this.calACalTypeGrpBox.TabStop = false;
            this.calACalTypeGrpBox.Text = "Select Cal Type";
            // 
            // calAAdapterRemovalSel
            // 
            this.calAAdapterRemovalSel.AutoSize = true;
            this.calAAdapterRemovalSel.Enabled = false;
            this.calAAdapterRemovalSel.Location = new System.Drawing.Point(198, 19);
            this.calAAdapterRemovalSel.Name = "calAAdapterRemovalSel";
            this.calAAdapterRemovalSel.Size = new System.Drawing.Size(107, 17);
            this.calAAdapterRemovalSel.TabIndex = 7;
            this.calAAdapterRemovalSel.Text = "Adapter Removal";
            this.calAAdapterRemovalSel.UseVisualStyleBackColor = true;
            this.calAAdapterRemovalSel.CheckedChanged += new System.EventHandler(this.calAAdapterRemovalSel_CheckedChanged);
            // 
            // calAFull2PortSel
            // 
            this.calAFull2PortSel.AutoSize = true;
            this.calAFull2PortSel.Checked = true;
            this.calAFull2PortSel.Location = new System.Drawing.Point(10, 19);
            this.calAFull2PortSel.Name = "calAFull2PortSel";
            this.calAFull2PortSel.Size = new System.Drawing.Size(72, 17);
            this.calAFull2PortSel.TabIndex = 0;
            this.calAFull2PortSel.TabStop = true;
            this.calAFull2PortSel.Text = "Full 2 Port";
            this.calAFull2PortSel.UseVisualStyleBackColor = true;
            // 
            // calASelectPortGrpBox
            // 
            this.calASelectPortGrpBox.Controls.Add(this.p4CalACheckBox);
            this.calASelectPortGrpBox.Controls.Add(this.p3CalACheckBox);
            this.calASelectPortGrpBox.Controls.Add(this.p2CalACheckBox);
            this.calASelectPortGrpBox.Controls.Add(this.p1CalACheckBox);
            this.calASelectPortGrpBox.Location = new System.Drawing.Point(14, 16);
            this.calASelectPortGrpBox.Name = "calASelectPortGrpBox";
            this.calASelectPortGrpBox.Size = new System.Drawing.Size(365, 49);
            this.calASelectPortGrpBox.TabIndex = 0;
            this.calASelectPortGrpBox.TabStop = false;
            this.calASelectPortGrpBox.Text = "Select Two Ports";
            // 
            // p4CalACheckBox
            // 
            this.p4CalACheckBox.AutoSize = true;
            this.p4CalACheckBox.Location = new System.Drawing.Point(265, 16);
            this.p4CalACheckBox.Name = "p4CalACheckBox";
            this.p4CalACheckBox.Size = new System.Drawing.Size(54, 17);
            this.p4CalACheckBox.TabIndex = 3;
            this.p4CalACheckBox.Text = "Port 4";
            this.p4CalACheckBox.UseVisualStyleBackColor = true;
            this.p4CalACheckBox.CheckedChanged += new System.EventHandler(this.CalAPortCheckBox_CheckedChanged);
            // 
            // p3CalACheckBox
            // 
            this.p3CalACheckBox.AutoSize = true;
            this.p3CalACheckBox.Location = new System.Drawing.Point(184, 16);
            this.p3CalACheckBox.Name = "p3CalACheckBox";
            this.p3CalACheckBox.Size = new System.Drawing.Size(54, 17);
            this.p3CalACheckBox.TabIndex = 2;
            this.p3CalACheckBox.Text = "Port 3";
            this.p3CalACheckBox.UseVisualStyleBackColor = true;
            this.p3CalACheckBox.CheckedChanged += new System.EventHandler(this.CalAPortCheckBox_CheckedChanged);
            // 
            // p2CalACheckBox
            // 
            this.p2CalACheckBox.AutoSize = true;
            this.p2CalACheckBox.Checked = true;
            this.p2CalACheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.p2CalACheckBox.Location = new System.Drawing.Point(105, 16);
            this.p2CalACheckBox.Name = "p2CalACheckBox";
            this.p2CalACheckBox.Size = new System.Drawing.Size(54, 17);
            this.p2CalACheckBox.TabIndex = 1;
            this.p2CalACheckBox.Text = "Port 2";
            this.p2CalACheckBox.UseVisualStyleBackColor = true;
            this.p2CalACheckBox.CheckedChanged += new System.EventHandler(this.CalAPortCheckBox_CheckedChanged);
            // 
            // p1CalACheckBox
            // 
            this.p1CalACheckBox.AutoSize = true;
            this.p1CalACheckBox.Checked = true;
            this.p1CalACheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.p1CalACheckBox.Location = new System.Drawing.Point(17, 16);
            this.p1CalACheckBox.Name = "p1CalACheckBox";
            this.p1CalACheckBox.Size = new System.Drawing.Size(54, 17);
            this.p1CalACheckBox.TabIndex = 0;
            this.p1CalACheckBox.Text = "Port 1";
            this.p1CalACheckBox.UseVisualStyleBackColor = true;
            this.p1CalACheckBox.CheckedChanged += new System.EventHandler(this.CalAPortCheckBox_CheckedChanged);
            // 
            // autoSenseCheckBox
            // 
            this.autoSenseCheckBox.AutoSize = true;
            this.autoSenseCheckBox.Enabled = false;
            this.autoSenseCheckBox.Location = new System.Drawing.Point(10, 10);
            this.autoSenseCheckBox.Name = "autoSenseCheckBox";
            this.autoSenseCheckBox.Size = new System.Drawing.Size(173, 17);
            this.autoSenseCheckBox.TabIndex = 27;
            this.autoSenseCheckBox.Text = "Auto Sense Module Orientation";
            this.autoSenseCheckBox.UseVisualStyleBackColor = true;
            this.autoSenseCheckBox.CheckedChanged += new System.EventHandler(this.autoSenseCheckBox_CheckedChanged);
            // 
            // calBGrpBox
            // 
            this.calBGrpBox.Controls.Add(this.gbxCalBPortMapping);
            this.calBGrpBox.Controls.Add(this.calBmoduleOrientGroupBox);
            this.calBGrpBox.Controls.Add(this.calBAdapterRemovalGrpBox);
            this.calBGrpBox.Controls.Add(this.calBThruRecipInfoGrpBox);
            this.calBGrpBox.Controls.Add(this.calBCalTypeGrpBox);
            this.calBGrpBox.Controls.Add(this.calBSelectPortGrpBox);
            this.calBGrpBox.Location = new System.Drawing.Point(425, 63);
            this.calBGrpBox.Margin = new System.Windows.Forms.Padding(0);
            this.calBGrpBox.Name = "calBGrpBox";
            this.calBGrpBox.Padding = new System.Windows.Forms.Padding(0);
            this.calBGrpBox.Size = new System.Drawing.Size(398, 396);
            this.calBGrpBox.TabIndex = 28;
            this.calBGrpBox.TabStop = false;
            this.calBGrpBox.Text = "Cal B Config.";
            // 
            // gbxCalBPortMapping
            // 
            this.gbxCalBPortMapping.Controls.Add(this.lbSmartCalB);
            this.gbxCalBPortMapping.Controls.Add(this.lbVNAB);
            this.gbxCalBPortMapping.Controls.Add(this.plCalBPortY);
            this.gbxCalBPortMapping.Controls.Add(this.plCalBPortX);
            this.gbxCalBPortMapping.Location = new System.Drawing.Point(14, 273);
            this.gbxCalBPortMapping.Name = "gbxCalBPortMapping";
            this.gbxCalBPortMapping.Size = new System.Drawing.Size(365, 111);
            this.gbxCalBPortMapping.TabIndex = 31;
            this.gbxCalBPortMapping.TabStop = false;
            this.gbxCalBPortMapping.Text = "Port Mapping";
            // 
            // plCalBPortY
            // 
            this.plCalBPortY.Controls.Add(this.rbcCalB_PY_PortD);
            this.plCalBPortY.Controls.Add(this.rbcCalB_PY_PortA);
            this.plCalBPortY.Controls.Add(this.rbcCalB_PY_PortC);
            this.plCalBPortY.Controls.Add(this.rbcCalB_PY_PortB);
            this.plCalBPortY.Controls.Add(this.lbCalBYSel);
            this.plCalBPortY.Location = new System.Drawing.Point(8, 71);
            this.plCalBPortY.Name = "plCalBPortY";
            this.plCalBPortY.Size = new System.Drawing.Size(349, 33);
            this.plCalBPortY.TabIndex = 18;
            // 
            // rbcCalB_PY_PortD
            // 
            this.rbcCalB_PY_PortD.AutoSize = true;
            this.rbcCalB_PY_PortD.Location = new System.Drawing.Point(289, 8);
            this.rbcCalB_PY_PortD.Name = "rbcCalB_PY_PortD";
            this.rbcCalB_PY_PortD.Size = new System.Drawing.Size(55, 17);
            this.rbcCalB_PY_PortD.TabIndex = 15;
            this.rbcCalB_PY_PortD.Tag = "3";
            this.rbcCalB_PY_PortD.Text = "Port D";
            this.rbcCalB_PY_PortD.UseVisualStyleBackColor = true;
            this.rbcCalB_PY_PortD.CheckedChanged += new System.EventHandler(this.rbCalPort_CheckedChanged);
            // 
            // rbcCalB_PY_PortA
            // 
            this.rbcCalB_PY_PortA.AutoSize = true;
            this.rbcCalB_PY_PortA.Location = new System.Drawing.Point(91, 8);
            this.rbcCalB_PY_PortA.Name = "rbcCalB_PY_PortA";
            this.rbcCalB_PY_PortA.Size = new System.Drawing.Size(54, 17);
            this.rbcCalB_PY_PortA.TabIndex = 14;
            this.rbcCalB_PY_PortA.Tag = "0";
            this.rbcCalB_PY_PortA.Text = "Port A";
            this.rbcCalB_PY_PortA.UseVisualStyleBackColor = true;
            this.rbcCalB_PY_PortA.CheckedChanged += new System.EventHandler(this.rbCalPort_CheckedChanged);
            // 
            // rbcCalB_PY_PortC
            // 
            this.rbcCalB_PY_PortC.AutoSize = true;
            this.rbcCalB_PY_PortC.Checked = true;
            this.rbcCalB_PY_PortC.Location = new System.Drawing.Point(223, 8);
            this.rbcCalB_PY_PortC.Name = "rbcCalB_PY_PortC";
            this.rbcCalB_PY_PortC.Size = new System.Drawing.Size(54, 17);
            this.rbcCalB_PY_PortC.TabIndex = 13;
            this.rbcCalB_PY_PortC.TabStop = true;
            this.rbcCalB_PY_PortC.Tag = "2";
            this.rbcCalB_PY_PortC.Text = "Port C";
            this.rbcCalB_PY_PortC.UseVisualStyleBackColor = true;
            this.rbcCalB_PY_PortC.CheckedChanged += new System.EventHandler(this.rbCalPort_CheckedChanged);
            // 
            // rbcCalB_PY_PortB
            // 
            this.rbcCalB_PY_PortB.AutoSize = true;
            this.rbcCalB_PY_PortB.Location = new System.Drawing.Point(157, 8);
            this.rbcCalB_PY_PortB.Name = "rbcCalB_PY_PortB";
            this.rbcCalB_PY_PortB.Size = new System.Drawing.Size(54, 17);
            this.rbcCalB_PY_PortB.TabIndex = 12;
            this.rbcCalB_PY_PortB.Tag = "1";
            this.rbcCalB_PY_PortB.Text = "Port B";
            this.rbcCalB_PY_PortB.UseVisualStyleBackColor = true;
            this.rbcCalB_PY_PortB.CheckedChanged += new System.EventHandler(this.rbCalPort_CheckedChanged);
            // 
            // lbCalBYSel
            // 
            this.lbCalBYSel.AutoSize = true;
            this.lbCalBYSel.Location = new System.Drawing.Point(6, 10);
            this.lbCalBYSel.Name = "lbCalBYSel";
            this.lbCalBYSel.Size = new System.Drawing.Size(38, 13);
            this.lbCalBYSel.TabIndex = 11;
            this.lbCalBYSel.Text = "Port 4:";
            // 
            // plCalBPortX
            // 
            this.plCalBPortX.Controls.Add(this.rbcCalB_PX_PortD);
            this.plCalBPortX.Controls.Add(this.rbcCalB_PX_PortA);
            this.plCalBPortX.Controls.Add(this.rbcCalB_PX_PortC);
            this.plCalBPortX.Controls.Add(this.rbcCalB_PX_PortB);
            this.plCalBPortX.Controls.Add(this.lbCalBXSel);
            this.plCalBPortX.Location = new System.Drawing.Point(8, 40);
            this.plCalBPortX.Name = "plCalBPortX";
            this.plCalBPortX.Size = new System.Drawing.Size(349, 33);
            this.plCalBPortX.TabIndex = 17;
            // 
            // rbcCalB_PX_PortD
            // 
            this.rbcCalB_PX_PortD.AutoSize = true;
            this.rbcCalB_PX_PortD.Location = new System.Drawing.Point(289, 8);
            this.rbcCalB_PX_PortD.Name = "rbcCalB_PX_PortD";
            this.rbcCalB_PX_PortD.Size = new System.Drawing.Size(55, 17);
            this.rbcCalB_PX_PortD.TabIndex = 11;
            this.rbcCalB_PX_PortD.Tag = "3";
            this.rbcCalB_PX_PortD.Text = "Port D";
            this.rbcCalB_PX_PortD.UseVisualStyleBackColor = true;
            this.rbcCalB_PX_PortD.CheckedChanged += new System.EventHandler(this.rbCalPort_CheckedChanged);
            // 
            // rbcCalB_PX_PortA
            // 
            this.rbcCalB_PX_PortA.AutoSize = true;
            this.rbcCalB_PX_PortA.Location = new System.Drawing.Point(91, 8);
            this.rbcCalB_PX_PortA.Name = "rbcCalB_PX_PortA";
            this.rbcCalB_PX_PortA.Size = new System.Drawing.Size(54, 17);
            this.rbcCalB_PX_PortA.TabIndex = 10;
            this.rbcCalB_PX_PortA.Tag = "0";
            this.rbcCalB_PX_PortA.Text = "Port A";
            this.rbcCalB_PX_PortA.UseVisualStyleBackColor = true;
            this.rbcCalB_PX_PortA.CheckedChanged += new System.EventHandler(this.rbCalPort_CheckedChanged);
            // 
            // rbcCalB_PX_PortC
            // 
            this.rbcCalB_PX_PortC.AutoSize = true;
            this.rbcCalB_PX_PortC.Location = new System.Drawing.Point(223, 8);
            this.rbcCalB_PX_PortC.Name = "rbcCalB_PX_PortC";
            this.rbcCalB_PX_PortC.Size = new System.Drawing.Size(54, 17);
            this.rbcCalB_PX_PortC.TabIndex = 9;
            this.rbcCalB_PX_PortC.Tag = "2";
            this.rbcCalB_PX_PortC.Text = "Port C";
            this.rbcCalB_PX_PortC.UseVisualStyleBackColor = true;
            this.rbcCalB_PX_PortC.CheckedChanged += new System.EventHandler(this.rbCalPort_CheckedChanged);
            // 
            // rbcCalB_PX_PortB
            // 
            this.rbcCalB_PX_PortB.AutoSize = true;
            this.rbcCalB_PX_PortB.Checked = true;
            this.rbcCalB_PX_PortB.Location = new System.Drawing.Point(157, 8);
            this.rbcCalB_PX_PortB.Name = "rbcCalB_PX_PortB";
            this.rbcCalB_PX_PortB.Size = new System.Drawing.Size(54, 17);
            this.rbcCalB_PX_PortB.TabIndex = 8;
            this.rbcCalB_PX_PortB.TabStop = true;
            this.rbcCalB_PX_PortB.Tag = "1";
            this.rbcCalB_PX_PortB.Text = "Port B";
            this.rbcCalB_PX_PortB.UseVisualStyleBackColor = true;
            this.rbcCalB_PX_PortB.CheckedChanged += new System.EventHandler(this.rbCalPort_CheckedChanged);
            // 
            // lbCalBXSel
            // 
            this.lbCalBXSel.AutoSize = true;
            this.lbCalBXSel.Location = new System.Drawing.Point(6, 10);
            this.lbCalBXSel.Name = "lbCalBXSel";
            this.lbCalBXSel.Size = new System.Drawing.Size(38, 13);
            this.lbCalBXSel.TabIndex = 7;
            this.lbCalBXSel.Text = "Port 3:";
            // 
            // calBmoduleOrientGroupBox
            // 
            this.calBmoduleOrientGroupBox.Controls.Add(this.calBLeftPortYSel);
            this.calBmoduleOrientGroupBox.Controls.Add(this.calBLeftPortXSel);
            this.calBmoduleOrientGroupBox.Location = new System.Drawing.Point(14, 273);
            this.calBmoduleOrientGroupBox.Name = "calBmoduleOrientGroupBox";
            this.calBmoduleOrientGroupBox.Size = new System.Drawing.Size(365, 52);
            this.calBmoduleOrientGroupBox.TabIndex = 28;
            this.calBmoduleOrientGroupBox.TabStop = false;
            // 
            // calBLeftPortYSel
            // 
            this.calBLeftPortYSel.AutoSize = true;
            this.calBLeftPortYSel.Location = new System.Drawing.Point(198, 19);
            this.calBLeftPortYSel.Name = "calBLeftPortYSel";
            this.calBLeftPortYSel.Size = new System.Drawing.Size(151, 17);
            this.calBLeftPortYSel.TabIndex = 2;
            this.calBLeftPortYSel.Text = "Right = Port3, Left = Port 4";
            this.calBLeftPortYSel.UseVisualStyleBackColor = true;
            // 
            // calBLeftPortXSel
            // 
            this.calBLeftPortXSel.AutoSize = true;
            this.calBLeftPortXSel.Checked = true;
            this.calBLeftPortXSel.Location = new System.Drawing.Point(9, 19);
            this.calBLeftPortXSel.Name = "calBLeftPortXSel";
            this.calBLeftPortXSel.Size = new System.Drawing.Size(154, 17);
            this.calBLeftPortXSel.TabIndex = 1;
            this.calBLeftPortXSel.TabStop = true;
            this.calBLeftPortXSel.Text = "Left = Port 3, Right = Port 4";
            this.calBLeftPortXSel.UseVisualStyleBackColor = true;
            // 
            // calBAdapterRemovalGrpBox
            // 
            this.calBAdapterRemovalGrpBox.Controls.Add(this.calBAdapterLengthPE);
            this.calBAdapterRemovalGrpBox.Controls.Add(this.calBpsToMMPictureBox);
            this.calBAdapterRemovalGrpBox.Controls.Add(this.calBAdapterLengthLabel);
            this.calBAdapterRemovalGrpBox.Controls.Add(this.calBAdapterPortPanel);
            this.calBAdapterRemovalGrpBox.Enabled = false;
            this.calBAdapterRemovalGrpBox.Location = new System.Drawing.Point(14, 204);
            this.calBAdapterRemovalGrpBox.Name = "calBAdapterRemovalGrpBox";
            this.calBAdapterRemovalGrpBox.Size = new System.Drawing.Size(365, 63);
            this.calBAdapterRemovalGrpBox.TabIndex = 27;
            this.calBAdapterRemovalGrpBox.TabStop = false;
            this.calBAdapterRemovalGrpBox.Text = "(For Adapter Removal Only)";
            // 
            // calBAdapterLengthPE
            // 
            this.calBAdapterLengthPE.DecimalPlaces = 4;
            this.calBAdapterLengthPE.Location = new System.Drawing.Point(232, 32);
            this.calBAdapterLengthPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.calBAdapterLengthPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.calBAdapterLengthPE.Name = "calBAdapterLengthPE";
            this.calBAdapterLengthPE.Size = new System.Drawing.Size(102, 20);
            this.calBAdapterLengthPE.TabIndex = 43;
            // 
            // calBpsToMMPictureBox
            // 
            this.calBpsToMMPictureBox.Image = global::SolriFen.Properties.Resources.CaculatorDisabled;
            this.calBpsToMMPictureBox.Location = new System.Drawing.Point(291, 14);
            this.calBpsToMMPictureBox.Name = "calBpsToMMPictureBox";
            this.calBpsToMMPictureBox.Size = new System.Drawing.Size(13, 17);
            this.calBpsToMMPictureBox.TabIndex = 42;
            this.calBpsToMMPictureBox.TabStop = false;
            this.calBpsToMMPictureBox.Click += new System.EventHandler(this.calBpsToMMPictureBox_Click);
            // 
            // calBAdapterLengthLabel
            // 
            this.calBAdapterLengthLabel.AutoSize = true;
            this.calBAdapterLengthLabel.Location = new System.Drawing.Point(229, 16);
            this.calBAdapterLengthLabel.Name = "calBAdapterLengthLabel";
            this.calBAdapterLengthLabel.Size = new System.Drawing.Size(65, 13);
            this.calBAdapterLengthLabel.TabIndex = 41;
            this.calBAdapterLengthLabel.Text = "Length (mm)";
            // 
            // calBAdapterPortPanel
            // 
            this.calBAdapterPortPanel.Controls.Add(this.calBAdapterPortRightSel);
            this.calBAdapterPortPanel.Controls.Add(this.calBAdapterPortLeftSel);
            this.calBAdapterPortPanel.Controls.Add(this.calBAdapterPortLO);
            this.calBAdapterPortPanel.Location = new System.Drawing.Point(9, 19);
            this.calBAdapterPortPanel.Name = "calBAdapterPortPanel";
            this.calBAdapterPortPanel.Size = new System.Drawing.Size(214, 32);
            this.calBAdapterPortPanel.TabIndex = 0;
            // 
            // calBAdapterPortRightSel
            // 
            this.calBAdapterPortRightSel.AutoSize = true;
            this.calBAdapterPortRightSel.Location = new System.Drawing.Point(149, 8);
            this.calBAdapterPortRightSel.Name = "calBAdapterPortRightSel";
            this.calBAdapterPortRightSel.Size = new System.Drawing.Size(50, 17);
            this.calBAdapterPortRightSel.TabIndex = 2;
            this.calBAdapterPortRightSel.TabStop = true;
            this.calBAdapterPortRightSel.Text = "Right";
            this.calBAdapterPortRightSel.UseVisualStyleBackColor = true;
            // 
            // calBAdapterPortLeftSel
            // 
            this.calBAdapterPortLeftSel.AutoSize = true;
            this.calBAdapterPortLeftSel.Location = new System.Drawing.Point(78, 8);
            this.calBAdapterPortLeftSel.Name = "calBAdapterPortLeftSel";
            this.calBAdapterPortLeftSel.Size = new System.Drawing.Size(43, 17);
            this.calBAdapterPortLeftSel.TabIndex = 1;
            this.calBAdapterPortLeftSel.TabStop = true;
            this.calBAdapterPortLeftSel.Text = "Left";
            this.calBAdapterPortLeftSel.UseVisualStyleBackColor = true;
            // 
            // calBAdapterPortLO
            // 
            this.calBAdapterPortLO.AutoSize = true;
            this.calBAdapterPortLO.Location = new System.Drawing.Point(3, 10);
            this.calBAdapterPortLO.Name = "calBAdapterPortLO";
            this.calBAdapterPortLO.Size = new System.Drawing.Size(69, 13);
            this.calBAdapterPortLO.TabIndex = 0;
            this.calBAdapterPortLO.Text = "Adapter Port:";
            // 
            // calBThruRecipInfoGrpBox
            // 
            this.calBThruRecipInfoGrpBox.Controls.Add(this.calBThruInfoButton);
            this.calBThruRecipInfoGrpBox.Controls.Add(this.calBTrueThruSel);
            this.calBThruRecipInfoGrpBox.Controls.Add(this.calBInternalThruSel);
            this.calBThruRecipInfoGrpBox.Location = new System.Drawing.Point(14, 126);
            this.calBThruRecipInfoGrpBox.Name = "calBThruRecipInfoGrpBox";
            this.calBThruRecipInfoGrpBox.Size = new System.Drawing.Size(365, 72);
            this.calBThruRecipInfoGrpBox.TabIndex = 26;
            this.calBThruRecipInfoGrpBox.TabStop = false;
            this.calBThruRecipInfoGrpBox.Text = "Through Setup";
            // 
            // calBThruInfoButton
            // 
            this.calBThruInfoButton.Location = new System.Drawing.Point(198, 41);
            this.calBThruInfoButton.Name = "calBThruInfoButton";
            this.calBThruInfoButton.Size = new System.Drawing.Size(94, 23);
            this.calBThruInfoButton.TabIndex = 6;
            this.calBThruInfoButton.Text = "Thru Info";
            this.calBThruInfoButton.UseVisualStyleBackColor = true;
            this.calBThruInfoButton.Click += new System.EventHandler(this.calBThruInfoButton_Click);
            // 
            // calBTrueThruSel
            // 
            this.calBTrueThruSel.AutoSize = true;
            this.calBTrueThruSel.Location = new System.Drawing.Point(198, 19);
            this.calBTrueThruSel.Name = "calBTrueThruSel";
            this.calBTrueThruSel.Size = new System.Drawing.Size(72, 17);
            this.calBTrueThruSel.TabIndex = 5;
            this.calBTrueThruSel.Text = "True Thru";
            this.calBTrueThruSel.UseVisualStyleBackColor = true;
            this.calBTrueThruSel.CheckedChanged += new System.EventHandler(this.calBThruSel_CheckedChanged);
            // 
            // calBInternalThruSel
            // 
            this.calBInternalThruSel.AutoSize = true;
            this.calBInternalThruSel.Checked = true;
            this.calBInternalThruSel.Location = new System.Drawing.Point(9, 19);
            this.calBInternalThruSel.Name = "calBInternalThruSel";
            this.calBInternalThruSel.Size = new System.Drawing.Size(85, 17);
            this.calBInternalThruSel.TabIndex = 4;
            this.calBInternalThruSel.TabStop = true;
            this.calBInternalThruSel.Text = "Internal Thru";
            this.calBInternalThruSel.UseVisualStyleBackColor = true;
            this.calBInternalThruSel.CheckedChanged += new System.EventHandler(this.calBThruSel_CheckedChanged);
            // 
            // calBCalTypeGrpBox
            // 
            this.calBCalTypeGrpBox.Controls.Add(this.calBAdapterRemovalSel);
            this.calBCalTypeGrpBox.Controls.Add(this.calBFull2PortSel);
            this.calBCalTypeGrpBox.Location = new System.Drawing.Point(14, 71);
            this.calBCalTypeGrpBox.Name = "calBCalTypeGrpBox";
            this.calBCalTypeGrpBox.Size = new System.Drawing.Size(365, 49);
            this.calBCalTypeGrpBox.TabIndex = 23;
            this.calBCalTypeGrpBox.TabStop = false;
            this.calBCalTypeGrpBox.Text = "Select Cal Type";
            // 
            // calBAdapterRemovalSel
            // 
            this.calBAdapterRemovalSel.AutoSize = true;
            this.calBAdapterRemovalSel.Enabled = false;
            this.calBAdapterRemovalSel.Location = new System.Drawing.Point(198, 19);
            this.calBAdapterRemovalSel.Name = "calBAdapterRemovalSel";
            this.calBAdapterRemovalSel.Size = new System.Drawing.Size(107, 17);
            this.calBAdapterRemovalSel.TabIndex = 7;
            this.calBAdapterRemovalSel.Text = "Adapter Removal";
            this.calBAdapterRemovalSel.UseVisualStyleBackColor = true;
            this.calBAdapterRemovalSel.CheckedChanged += new System.EventHandler(this.calBAdapterRemovalSel_CheckedChanged);
            // 
            // calBFull2PortSel
            // 
            this.calBFull2PortSel.AutoSize = true;
            this.calBFull2PortSel.Checked = true;
            this.calBFull2PortSel.Location = new System.Drawing.Point(10, 19);
            this.calBFull2PortSel.Name = "calBFull2PortSel";
            this.calBFull2PortSel.Size = new System.Drawing.Size(72, 17);
            this.calBFull2PortSel.TabIndex = 0;
            this.calBFull2PortSel.TabStop = true;
            this.calBFull2PortSel.Text = "Full 2 Port";
            this.calBFull2PortSel.UseVisualStyleBackColor = true;
            // 
            // calBSelectPortGrpBox
            // 
            this.calBSelectPortGrpBox.Controls.Add(this.p4CalBCheckBox);
            this.calBSelectPortGrpBox.Controls.Add(this.p3CalBCheckBox);
            this.calBSelectPortGrpBox.Controls.Add(this.p2CalBCheckBox);
            this.calBSelectPortGrpBox.Controls.Add(this.p1CalBCheckBox);
            this.calBSelectPortGrpBox.Enabled = false;
            this.calBSelectPortGrpBox.Location = new System.Drawing.Point(10, 16);
            this.calBSelectPortGrpBox.Name = "calBSelectPortGrpBox";
            this.calBSelectPortGrpBox.Size = new System.Drawing.Size(365, 49);
            this.calBSelectPortGrpBox.TabIndex = 0;
            this.calBSelectPortGrpBox.TabStop = false;
            this.calBSelectPortGrpBox.Text = "Port Selection";
            // 
            // p4CalBCheckBox
            // 
            this.p4CalBCheckBox.AutoSize = true;
            this.p4CalBCheckBox.Checked = true;
            this.p4CalBCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.p4CalBCheckBox.Location = new System.Drawing.Point(250, 16);
            this.p4CalBCheckBox.Name = "p4CalBCheckBox";
            this.p4CalBCheckBox.Size = new System.Drawing.Size(54, 17);
            this.p4CalBCheckBox.TabIndex = 3;
            this.p4CalBCheckBox.Text = "Port 4";
            this.p4CalBCheckBox.UseVisualStyleBackColor = true;
            // 
            // p3CalBCheckBox
            // 
            this.p3CalBCheckBox.AutoSize = true;
            this.p3CalBCheckBox.Checked = true;
            this.p3CalBCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.p3CalBCheckBox.Location = new System.Drawing.Point(179, 16);
            this.p3CalBCheckBox.Name = "p3CalBCheckBox";
            this.p3CalBCheckBox.Size = new System.Drawing.Size(54, 17);
            this.p3CalBCheckBox.TabIndex = 2;
            this.p3CalBCheckBox.Text = "Port 3";
            this.p3CalBCheckBox.UseVisualStyleBackColor = true;
            // 
            // p2CalBCheckBox
            // 
            this.p2CalBCheckBox.AutoSize = true;
            this.p2CalBCheckBox.Location = new System.Drawing.Point(98, 16);
            this.p2CalBCheckBox.Name = "p2CalBCheckBox";
            this.p2CalBCheckBox.Size = new System.Drawing.Size(54, 17);
            this.p2CalBCheckBox.TabIndex = 1;
            this.p2CalBCheckBox.Text = "Port 2";
            this.p2CalBCheckBox.UseVisualStyleBackColor = true;
            // 
            // p1CalBCheckBox
            // 
            this.p1CalBCheckBox.AutoSize = true;
            this.p1CalBCheckBox.Location = new System.Drawing.Point(17, 16);
            this.p1CalBCheckBox.Name = "p1CalBCheckBox";
            this.p1CalBCheckBox.Size = new System.Drawing.Size(54, 17);
            this.p1CalBCheckBox.TabIndex = 0;
            this.p1CalBCheckBox.Text = "Port 1";
            this.p1CalBCheckBox.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(428, 731);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 30;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(330, 731);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 29;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // note
            // 
            this.note.AutoSize = true;
            this.note.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.note.Location = new System.Drawing.Point(10, 30);
            this.note.Name = "note";
            this.note.Size = new System.Drawing.Size(176, 13);
            this.note.TabIndex = 31;
            this.note.Text = "* Requires two 2- Port cals, A and B";
            // 
            // additionalThrusGrpBox
            // 
            this.additionalThrusGrpBox.Controls.Add(this.picturePanel);
            this.additionalThrusGrpBox.Location = new System.Drawing.Point(10, 462);
            this.additionalThrusGrpBox.Name = "additionalThrusGrpBox";
            this.additionalThrusGrpBox.Size = new System.Drawing.Size(813, 253);
            this.additionalThrusGrpBox.TabIndex = 32;
            this.additionalThrusGrpBox.TabStop = false;
            this.additionalThrusGrpBox.Text = "Additional Thru/s (Choose at least one additional Thru. AutoCal thru will be used to make additional thru measurement(s))";
            // 
            // picturePanel
            // 
            this.picturePanel.Controls.Add(this.thruYZCheck);
            this.picturePanel.Controls.Add(this.thruXWCheck);
            this.picturePanel.Controls.Add(this.thruYWCheck);
            this.picturePanel.Controls.Add(this.thruXZCheck);
            this.picturePanel.Controls.Add(this.thruYWBtn);
            this.picturePanel.Controls.Add(this.thruYZBtn);
            this.picturePanel.Controls.Add(this.thruXWBtn);
            this.picturePanel.Controls.Add(this.thruXZBtn);
            this.picturePanel.Controls.Add(this.portWLO);
            this.picturePanel.Controls.Add(this.portZLO);
            this.picturePanel.Controls.Add(this.portYLO);
            this.picturePanel.Controls.Add(this.portXLO);
            this.picturePanel.Controls.Add(this.thruPic);
            this.picturePanel.Location = new System.Drawing.Point(116, 28);
            this.picturePanel.Name = "picturePanel";
            this.picturePanel.Size = new System.Drawing.Size(507, 210);
            this.picturePanel.TabIndex = 0;
            // 
            // thruYZCheck
            // 
            this.thruYZCheck.AutoSize = true;
            this.thruYZCheck.Location = new System.Drawing.Point(369, 81);
            this.thruYZCheck.Name = "thruYZCheck";
            this.thruYZCheck.Size = new System.Drawing.Size(15, 14);
            this.thruYZCheck.TabIndex = 12;
            this.thruYZCheck.UseVisualStyleBackColor = true;
            // 
            // thruXWCheck
            // 
            this.thruXWCheck.AutoSize = true;
            this.thruXWCheck.Location = new System.Drawing.Point(115, 81);
            this.thruXWCheck.Name = "thruXWCheck";
            this.thruXWCheck.Size = new System.Drawing.Size(15, 14);
            this.thruXWCheck.TabIndex = 11;
            this.thruXWCheck.UseVisualStyleBackColor = true;
            // 
            // thruYWCheck
            // 
            this.thruYWCheck.AutoSize = true;
            this.thruYWCheck.Location = new System.Drawing.Point(402, 81);
            this.thruYWCheck.Name = "thruYWCheck";
            this.thruYWCheck.Size = new System.Drawing.Size(15, 14);
            this.thruYWCheck.TabIndex = 10;
            this.thruYWCheck.UseVisualStyleBackColor = true;
            // 
            // thruXZCheck
            // 
            this.thruXZCheck.AutoSize = true;
            this.thruXZCheck.Checked = true;
            this.thruXZCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.thruXZCheck.Location = new System.Drawing.Point(25, 81);
            this.thruXZCheck.Name = "thruXZCheck";
            this.thruXZCheck.Size = new System.Drawing.Size(15, 14);
            this.thruXZCheck.TabIndex = 9;
            this.thruXZCheck.UseVisualStyleBackColor = true;
            // 
            // thruYWBtn
            // 
            this.thruYWBtn.Location = new System.Drawing.Point(402, 92);
            this.thruYWBtn.Name = "thruYWBtn";
            this.thruYWBtn.Size = new System.Drawing.Size(74, 26);
            this.thruYWBtn.TabIndex = 8;
            this.thruYWBtn.Text = "Thru Y-W";
            this.thruYWBtn.UseVisualStyleBackColor = true;
            this.thruYWBtn.Click += new System.EventHandler(this.thruYWBtn_Click);
            // 
            // thruYZBtn
            // 
            this.thruYZBtn.Location = new System.Drawing.Point(310, 92);
            this.thruYZBtn.Name = "thruYZBtn";
            this.thruYZBtn.Size = new System.Drawing.Size(74, 26);
            this.thruYZBtn.TabIndex = 7;
            this.thruYZBtn.Text = "Thru Y-Z";
            this.thruYZBtn.UseVisualStyleBackColor = true;
            this.thruYZBtn.Click += new System.EventHandler(this.thruYZBtn_Click);
            // 
            // thruXWBtn
            // 
            this.thruXWBtn.Location = new System.Drawing.Point(115, 92);
            this.thruXWBtn.Name = "thruXWBtn";
            this.thruXWBtn.Size = new System.Drawing.Size(74, 26);
            this.thruXWBtn.TabIndex = 6;
            this.thruXWBtn.Text = "Thru X-W";
            this.thruXWBtn.UseVisualStyleBackColor = true;
            this.thruXWBtn.Click += new System.EventHandler(this.thruXWBtn_Click);
            // 
            // thruXZBtn
            // 
            this.thruXZBtn.Location = new System.Drawing.Point(25, 92);
            this.thruXZBtn.Name = "thruXZBtn";
            this.thruXZBtn.Size = new System.Drawing.Size(70, 26);
            this.thruXZBtn.TabIndex = 5;
            this.thruXZBtn.Text = "Thru X-Z";
            this.thruXZBtn.UseVisualStyleBackColor = true;
            this.thruXZBtn.Click += new System.EventHandler(this.thruXZBtn_Click);
            // 
            // portWLO
            // 
            this.portWLO.AutoSize = true;
            this.portWLO.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.portWLO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.portWLO.Location = new System.Drawing.Point(372, 170);
            this.portWLO.Name = "portWLO";
            this.portWLO.Size = new System.Drawing.Size(46, 13);
            this.portWLO.TabIndex = 4;
            this.portWLO.Text = "Port W";
            // 
            // portZLO
            // 
            this.portZLO.AutoSize = true;
            this.portZLO.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(0)))));
            this.portZLO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.portZLO.Location = new System.Drawing.Point(82, 170);
            this.portZLO.Name = "portZLO";
            this.portZLO.Size = new System.Drawing.Size(42, 13);
            this.portZLO.TabIndex = 3;
            this.portZLO.Text = "Port Z";
            // 
            // portYLO
            // 
            this.portYLO.AutoSize = true;
            this.portYLO.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            this.portYLO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.portYLO.Location = new System.Drawing.Point(372, 43);
            this.portYLO.Name = "portYLO";
            this.portYLO.Size = new System.Drawing.Size(42, 13);
            this.portYLO.TabIndex = 2;
            this.portYLO.Text = "Port Y";
            // 
            // portXLO
            // 
            this.portXLO.AutoSize = true;
            this.portXLO.BackColor = System.Drawing.Color.Yellow;
            this.portXLO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.portXLO.Location = new System.Drawing.Point(82, 43);
            this.portXLO.Name = "portXLO";
            this.portXLO.Size = new System.Drawing.Size(42, 13);
            this.portXLO.TabIndex = 1;
            this.portXLO.Text = "Port X";
            // 
            // thruPic
            // 
            this.thruPic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.thruPic.Image = global::SolriFen.Properties.Resources.fourPortAutocalPic;
            this.thruPic.Location = new System.Drawing.Point(0, 0);
            this.thruPic.Name = "thruPic";
            this.thruPic.Size = new System.Drawing.Size(507, 210);
            this.thruPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.thruPic.TabIndex = 0;
            this.thruPic.TabStop = false;
            // 
            // gpbCalKitType
            // 
            this.gpbCalKitType.Controls.Add(this.lblComPort);
            this.gpbCalKitType.Controls.Add(this.btnComPortSel);
            this.gpbCalKitType.Controls.Add(this.rbAutoCal);
            this.gpbCalKitType.Controls.Add(this.rbSmartCal);
            this.gpbCalKitType.Location = new System.Drawing.Point(425, 10);
            this.gpbCalKitType.Name = "gpbCalKitType";
            this.gpbCalKitType.Size = new System.Drawing.Size(398, 48);
            this.gpbCalKitType.TabIndex = 35;
            this.gpbCalKitType.TabStop = false;
            this.gpbCalKitType.Text = "Select Calibration Kit";
            // 
            // lblComPort
            // 
            this.lblComPort.AutoSize = true;
            this.lblComPort.Location = new System.Drawing.Point(260, 21);
            this.lblComPort.Name = "lblComPort";
            this.lblComPort.Size = new System.Drawing.Size(61, 13);
            this.lblComPort.TabIndex = 6;
            this.lblComPort.Text = "Comm Port:";
            // 
            // btnComPortSel
            // 
            this.btnComPortSel.Location = new System.Drawing.Point(323, 16);
            this.btnComPortSel.Name = "btnComPortSel";
            this.btnComPortSel.Size = new System.Drawing.Size(65, 23);
            this.btnComPortSel.TabIndex = 5;
            this.btnComPortSel.UseVisualStyleBackColor = true;
            this.btnComPortSel.Click += new System.EventHandler(this.btnComPortSel_Click);
            // 
            // rbAutoCal
            // 
            this.rbAutoCal.AutoSize = true;
            this.rbAutoCal.Location = new System.Drawing.Point(196, 19);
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
            this.rbSmartCal.Location = new System.Drawing.Point(34, 19);
            this.rbSmartCal.Name = "rbSmartCal";
            this.rbSmartCal.Size = new System.Drawing.Size(67, 17);
            this.rbSmartCal.TabIndex = 3;
            this.rbSmartCal.TabStop = true;
            this.rbSmartCal.Text = "SmartCal";
            this.rbSmartCal.UseVisualStyleBackColor = true;
            this.rbSmartCal.CheckedChanged += new System.EventHandler(this.rbCalKit_CheckedChanged);
            // 
            // lbSmartCalA
            // 
            this.lbSmartCalA.AutoSize = true;
            this.lbSmartCalA.Location = new System.Drawing.Point(204, 24);
            this.lbSmartCalA.Name = "lbSmartCalA";
            this.lbSmartCalA.Size = new System.Drawing.Size(49, 13);
            this.lbSmartCalA.TabIndex = 27;
            this.lbSmartCalA.Text = "SmartCal";
            // 
            // lbVNAA
            // 
            this.lbVNAA.AutoSize = true;
            this.lbVNAA.Location = new System.Drawing.Point(15, 24);
            this.lbVNAA.Name = "lbVNAA";
            this.lbVNAA.Size = new System.Drawing.Size(29, 13);
            this.lbVNAA.TabIndex = 26;
            this.lbVNAA.Text = "VNA";
            // 
            // lbSmartCalB
            // 
            this.lbSmartCalB.AutoSize = true;
            this.lbSmartCalB.Location = new System.Drawing.Point(195, 24);
            this.lbSmartCalB.Name = "lbSmartCalB";
            this.lbSmartCalB.Size = new System.Drawing.Size(49, 13);
            this.lbSmartCalB.TabIndex = 29;
            this.lbSmartCalB.Text = "SmartCal";
            // 
            // lbVNAB
            // 
            this.lbVNAB.AutoSize = true;
            this.lbVNAB.Location = new System.Drawing.Point(14, 24);
            this.lbVNAB.Name = "lbVNAB";
            this.lbVNAB.Size = new System.Drawing.Size(29, 13);
            this.lbVNAB.TabIndex = 28;
            this.lbVNAB.Text = "VNA";
            // 
            // AutoCalFourPortDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(837, 789);
            this.Name = "AutoCalFourPortDlg";
            this.Text = "Modify 4-Port Autocal Setup";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.calAGrpBox.ResumeLayout(false);
            this.gbxCalAPortMapping.ResumeLayout(false);
            this.gbxCalAPortMapping.PerformLayout();
            this.plCalAPortY.ResumeLayout(false);
            this.plCalAPortY.PerformLayout();
            this.plCalAPortX.ResumeLayout(false);
            this.plCalAPortX.PerformLayout();
            this.calAmoduleOrientGroupBox.ResumeLayout(false);
            this.calAmoduleOrientGroupBox.PerformLayout();
            this.calAAdapterRemovalGrpBox.ResumeLayout(false);
            this.calAAdapterRemovalGrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.calAAdapterLengthPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calApsToMMPictureBox)).EndInit();
            this.calAAdapterPortPanel.ResumeLayout(false);
            this.calAAdapterPortPanel.PerformLayout();
            this.calAThruRecipInfoGrpBox.ResumeLayout(false);
            this.calAThruRecipInfoGrpBox.PerformLayout();
            this.calACalTypeGrpBox.ResumeLayout(false);
            this.calACalTypeGrpBox.PerformLayout();
            this.calASelectPortGrpBox.ResumeLayout(false);
            this.calASelectPortGrpBox.PerformLayout();
            this.calBGrpBox.ResumeLayout(false);
            this.gbxCalBPortMapping.ResumeLayout(false);
            this.gbxCalBPortMapping.PerformLayout();
            this.plCalBPortY.ResumeLayout(false);
            this.plCalBPortY.PerformLayout();
            this.plCalBPortX.ResumeLayout(false);
            this.plCalBPortX.PerformLayout();
            this.calBmoduleOrientGroupBox.ResumeLayout(false);
            this.calBmoduleOrientGroupBox.PerformLayout();
            this.calBAdapterRemovalGrpBox.ResumeLayout(false);
            this.calBAdapterRemovalGrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.calBAdapterLengthPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calBpsToMMPictureBox)).EndInit();
            this.calBAdapterPortPanel.ResumeLayout(false);
            this.calBAdapterPortPanel.PerformLayout();
            this.calBThruRecipInfoGrpBox.ResumeLayout(false);
            this.calBThruRecipInfoGrpBox.PerformLayout();
            this.calBCalTypeGrpBox.ResumeLayout(false);
            this.calBCalTypeGrpBox.PerformLayout();
            this.calBSelectPortGrpBox.ResumeLayout(false);
            this.calBSelectPortGrpBox.PerformLayout();
            this.additionalThrusGrpBox.ResumeLayout(false);
            this.picturePanel.ResumeLayout(false);
            this.picturePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.thruPic)).EndInit();
            this.gpbCalKitType.ResumeLayout(false);
            this.gpbCalKitType.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.GroupBox calAGrpBox;
        protected System.Windows.Forms.GroupBox calAThruRecipInfoGrpBox;
        protected System.Windows.Forms.GroupBox calACalTypeGrpBox;
        private System.Windows.Forms.RadioButton calAFull2PortSel;
        protected System.Windows.Forms.GroupBox calASelectPortGrpBox;
        private System.Windows.Forms.CheckBox p4CalACheckBox;
        private System.Windows.Forms.CheckBox p3CalACheckBox;
        private System.Windows.Forms.CheckBox p2CalACheckBox;
        private System.Windows.Forms.CheckBox p1CalACheckBox;
        private System.Windows.Forms.RadioButton calAAdapterRemovalSel;
        private System.Windows.Forms.Button calAThruInfoButton;
        private System.Windows.Forms.RadioButton calATrueThruSel;
        private System.Windows.Forms.RadioButton calAInternalThruSel;
        private System.Windows.Forms.GroupBox calAAdapterRemovalGrpBox;
        private System.Windows.Forms.Panel calAAdapterPortPanel;
        private System.Windows.Forms.RadioButton calAAdapterPortRightSel;
        private System.Windows.Forms.RadioButton calAAdapterPortLeftSel;
        private System.Windows.Forms.Label calAAdapterPortLO;
        private System.Windows.Forms.PictureBox calApsToMMPictureBox;
        private System.Windows.Forms.Label calAAdapterLengthLabel;
        protected System.Windows.Forms.NumericUpDown calAAdapterLengthPE;
        private System.Windows.Forms.GroupBox calAmoduleOrientGroupBox;
        private System.Windows.Forms.RadioButton calALeftPortYSel;
        private System.Windows.Forms.RadioButton calALeftPortXSel;
        private System.Windows.Forms.CheckBox autoSenseCheckBox;
        protected System.Windows.Forms.GroupBox calBGrpBox;
        private System.Windows.Forms.GroupBox calBmoduleOrientGroupBox;
        private System.Windows.Forms.RadioButton calBLeftPortYSel;
        private System.Windows.Forms.RadioButton calBLeftPortXSel;
        private System.Windows.Forms.GroupBox calBAdapterRemovalGrpBox;
        protected System.Windows.Forms.NumericUpDown calBAdapterLengthPE;
        private System.Windows.Forms.PictureBox calBpsToMMPictureBox;
        private System.Windows.Forms.Label calBAdapterLengthLabel;
        private System.Windows.Forms.Panel calBAdapterPortPanel;
        private System.Windows.Forms.RadioButton calBAdapterPortRightSel;
        private System.Windows.Forms.RadioButton calBAdapterPortLeftSel;
        private System.Windows.Forms.Label calBAdapterPortLO;
        protected System.Windows.Forms.GroupBox calBThruRecipInfoGrpBox;
        private System.Windows.Forms.Button calBThruInfoButton;
        private System.Windows.Forms.RadioButton calBTrueThruSel;
        private System.Windows.Forms.RadioButton calBInternalThruSel;
        protected System.Windows.Forms.GroupBox calBCalTypeGrpBox;
        private System.Windows.Forms.RadioButton calBAdapterRemovalSel;
        private System.Windows.Forms.RadioButton calBFull2PortSel;
        protected System.Windows.Forms.GroupBox calBSelectPortGrpBox;
        private System.Windows.Forms.CheckBox p4CalBCheckBox;
        private System.Windows.Forms.CheckBox p3CalBCheckBox;
        private System.Windows.Forms.CheckBox p2CalBCheckBox;
        private System.Windows.Forms.CheckBox p1CalBCheckBox;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Label note;
        private System.Windows.Forms.GroupBox additionalThrusGrpBox;
        private System.Windows.Forms.Panel picturePanel;
        private System.Windows.Forms.PictureBox thruPic;
        private System.Windows.Forms.Label portYLO;
        private System.Windows.Forms.Label portXLO;
        private System.Windows.Forms.Button thruXWBtn;
        private System.Windows.Forms.Button thruXZBtn;
        private System.Windows.Forms.Label portWLO;
        private System.Windows.Forms.Label portZLO;
        private System.Windows.Forms.Button thruYWBtn;
        private System.Windows.Forms.Button thruYZBtn;
        private System.Windows.Forms.CheckBox thruYZCheck;
        private System.Windows.Forms.CheckBox thruXWCheck;
        private System.Windows.Forms.CheckBox thruYWCheck;
        private System.Windows.Forms.CheckBox thruXZCheck;
        private System.Windows.Forms.GroupBox gpbCalKitType;
        private System.Windows.Forms.Label lblComPort;
        private System.Windows.Forms.Button btnComPortSel;
        private System.Windows.Forms.RadioButton rbAutoCal;
        private System.Windows.Forms.RadioButton rbSmartCal;
        private System.Windows.Forms.GroupBox gbxCalAPortMapping;
        private System.Windows.Forms.Panel plCalAPortY;
        private System.Windows.Forms.RadioButton rbcCalA_PY_PortD;
        private System.Windows.Forms.RadioButton rbcCalA_PY_PortA;
        private System.Windows.Forms.RadioButton rbcCalA_PY_PortC;
        private System.Windows.Forms.RadioButton rbcCalA_PY_PortB;
        private System.Windows.Forms.Label lbCalAYSel;
        private System.Windows.Forms.Panel plCalAPortX;
        private System.Windows.Forms.RadioButton rbcCalA_PX_PortD;
        private System.Windows.Forms.RadioButton rbcCalA_PX_PortA;
        private System.Windows.Forms.RadioButton rbcCalA_PX_PortC;
        private System.Windows.Forms.RadioButton rbcCalA_PX_PortB;
        private System.Windows.Forms.Label lbCalAXSel;
        private System.Windows.Forms.GroupBox gbxCalBPortMapping;
        private System.Windows.Forms.Panel plCalBPortY;
        private System.Windows.Forms.RadioButton rbcCalB_PY_PortD;
        private System.Windows.Forms.RadioButton rbcCalB_PY_PortA;
        private System.Windows.Forms.RadioButton rbcCalB_PY_PortC;
        private System.Windows.Forms.RadioButton rbcCalB_PY_PortB;
        private System.Windows.Forms.Label lbCalBYSel;
        private System.Windows.Forms.Panel plCalBPortX;
        private System.Windows.Forms.RadioButton rbcCalB_PX_PortD;
        private System.Windows.Forms.RadioButton rbcCalB_PX_PortA;
        private System.Windows.Forms.RadioButton rbcCalB_PX_PortC;
        private System.Windows.Forms.RadioButton rbcCalB_PX_PortB;
        private System.Windows.Forms.Label lbCalBXSel;
        private System.Windows.Forms.Label lbSmartCalA;
        private System.Windows.Forms.Label lbVNAA;
        private System.Windows.Forms.Label lbSmartCalB;
        private System.Windows.Forms.Label lbVNAB;
    }
}
