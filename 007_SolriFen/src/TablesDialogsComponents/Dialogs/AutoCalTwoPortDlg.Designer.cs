using SolriFen.TablesDialogsComponents.Dialogs;

namespace SolriFen.TablesDialogsComponents.Dialogs{
    partial class AutoCalTwoPortDlg{
        protected System.Windows.Forms.GroupBox calAGrpBox;
        protected System.Windows.Forms.GroupBox calAThruRecipInfoGrpBox;
        private System.Windows.Forms.CheckBox calACheckBox;
        protected System.Windows.Forms.GroupBox calACalTypeGrpBox;
        private System.Windows.Forms.RadioButton calA1P2PRSel;
        private System.Windows.Forms.RadioButton calA1P2PFSel;
        private System.Windows.Forms.RadioButton calAFull2PortSel;
        protected System.Windows.Forms.GroupBox calASelectPortGrpBox;
        private System.Windows.Forms.CheckBox calAP4CheckBox;
        private System.Windows.Forms.CheckBox calAP3CheckBox;
        private System.Windows.Forms.CheckBox calAP2CheckBox;
        private System.Windows.Forms.CheckBox calAP1CheckBox;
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
        private System.Windows.Forms.CheckBox calBCheckBox;
        protected System.Windows.Forms.GroupBox calBCalTypeGrpBox;
        private System.Windows.Forms.RadioButton calBAdapterRemovalSel;
        private System.Windows.Forms.RadioButton calB1P2PRSel;
        private System.Windows.Forms.RadioButton calB1P2PFSel;
        private System.Windows.Forms.RadioButton calBFull2PortSel;
        protected System.Windows.Forms.GroupBox calBSelectPortGrpBox;
        private System.Windows.Forms.CheckBox calBP4CheckBox;
        private System.Windows.Forms.CheckBox calBP3CheckBox;
        private System.Windows.Forms.CheckBox calBP2CheckBox;
        private System.Windows.Forms.CheckBox calBP1CheckBox;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Panel calBPanel;

        private System.Windows.Forms.GroupBox gpbCalKitType;
        private System.Windows.Forms.Label lblComPort;
        private System.Windows.Forms.Button btnComPortSel;
        private System.Windows.Forms.RadioButton rbAutoCal;
        private System.Windows.Forms.RadioButton rbSmartCal;
        private System.Windows.Forms.GroupBox gbxCalAPortMapping;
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
        private System.Windows.Forms.Label lbSmartCalB;
        private System.Windows.Forms.Label lbVNAB;
        private System.Windows.Forms.Label lbSmartCalA;
        private System.Windows.Forms.Label lbVNAA;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing){
            if (disposing && (components != null)){
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent(){
            this.calAGrpBox = new System.Windows.Forms.GroupBox();
            this.gbxCalAPortMapping = new System.Windows.Forms.GroupBox();
            this.lbSmartCalA = new System.Windows.Forms.Label();
            this.lbVNAA = new System.Windows.Forms.Label();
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
            this.calACheckBox = new System.Windows.Forms.CheckBox();
            this.calACalTypeGrpBox = new System.Windows.Forms.GroupBox();
            this.calAAdapterRemovalSel = new System.Windows.Forms.RadioButton();
            this.calA1P2PRSel = new System.Windows.Forms.RadioButton();
            this.calA1P2PFSel = new System.Windows.Forms.RadioButton();
            this.calAFull2PortSel = new System.Windows.Forms.RadioButton();
            this.calASelectPortGrpBox = new System.Windows.Forms.GroupBox();
            this.calAP4CheckBox = new System.Windows.Forms.CheckBox();
            this.calAP3CheckBox = new System.Windows.Forms.CheckBox();
            this.calAP2CheckBox = new System.Windows.Forms.CheckBox();
            this.calAP1CheckBox = new System.Windows.Forms.CheckBox();
            this.autoSenseCheckBox = new System.Windows.Forms.CheckBox();
            this.calBGrpBox = new System.Windows.Forms.GroupBox();
            this.calBPanel = new System.Windows.Forms.Panel();
            this.gbxCalBPortMapping = new System.Windows.Forms.GroupBox();
            this.lbSmartCalB = new System.Windows.Forms.Label();
            this.lbVNAB = new System.Windows.Forms.Label();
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
            this.calB1P2PRSel = new System.Windows.Forms.RadioButton();
            this.calB1P2PFSel = new System.Windows.Forms.RadioButton();
            this.calBFull2PortSel = new System.Windows.Forms.RadioButton();
            this.calBSelectPortGrpBox = new System.Windows.Forms.GroupBox();
            this.calBP4CheckBox = new System.Windows.Forms.CheckBox();
            this.calBP3CheckBox = new System.Windows.Forms.CheckBox();
            this.calBP2CheckBox = new System.Windows.Forms.CheckBox();
            this.calBP1CheckBox = new System.Windows.Forms.CheckBox();
            this.calBCheckBox = new System.Windows.Forms.CheckBox();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.gpbCalKitType = new System.Windows.Forms.GroupBox();
            this.lblComPort = new System.Windows.Forms.Label();
            this.btnComPortSel = new System.Windows.Forms.Button();
            this.rbAutoCal = new System.Windows.Forms.RadioButton();
            this.rbSmartCal = new System.Windows.Forms.RadioButton();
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
            this.calBPanel.SuspendLayout();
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
            this.gpbCalKitType.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.autoSenseCheckBox);
            this.scrollablePanel.Controls.Add(this.gpbCalKitType);
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.okButton);
            this.scrollablePanel.Controls.Add(this.calBGrpBox);
            this.scrollablePanel.Controls.Add(this.calAGrpBox);
            this.scrollablePanel.Size = new System.Drawing.Size(837, 556);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;

            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(837, 556);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(837, 581);
            this.toolStripContainer.TopToolStripPanelVisible = true;            
            // 
            // calAGrpBox
            // 
            this.calAGrpBox.Controls.Add(this.gbxCalAPortMapping);
            this.calAGrpBox.Controls.Add(this.calAmoduleOrientGroupBox);
            this.calAGrpBox.Controls.Add(this.calAAdapterRemovalGrpBox);
            this.calAGrpBox.Controls.Add(this.calAThruRecipInfoGrpBox);
            this.calAGrpBox.Controls.Add(this.calACheckBox);
            this.calAGrpBox.Controls.Add(this.calACalTypeGrpBox);
            this.calAGrpBox.Controls.Add(this.calASelectPortGrpBox);
            this.calAGrpBox.Location = new System.Drawing.Point(13, 68);
            this.calAGrpBox.Name = "calAGrpBox";
            this.calAGrpBox.Size = new System.Drawing.Size(398, 431);
            this.calAGrpBox.TabIndex = 26;
            this.calAGrpBox.TabStop = false;
            // 
            // gbxCalAPortMapping
            // 
            this.gbxCalAPortMapping.Controls.Add(this.lbSmartCalA); 
            this.gbxCalAPortMapping.Controls.Add(this.lbVNAA); 
            this.gbxCalAPortMapping.Controls.Add(this.plCalAPortY);
            this.gbxCalAPortMapping.Controls.Add(this.plCalAPortX);
            this.gbxCalAPortMapping.Location = new System.Drawing.Point(14, 308);
            this.gbxCalAPortMapping.Name = "gbxCalAPortMapping";
            this.gbxCalAPortMapping.Size = new System.Drawing.Size(365, 108);
            this.gbxCalAPortMapping.TabIndex = 29;
            this.gbxCalAPortMapping.TabStop = false;
            this.gbxCalAPortMapping.Text = "Port Mapping";
            // 
            // lbSmartCalA 
            // 
            this.lbSmartCalA.AutoSize = true; 
            this.lbSmartCalA.Location = new System.Drawing.Point(207, 20); 
            this.lbSmartCalA.Name = "lbSmartCalA";
            this.lbSmartCalA.Size = new System.Drawing.Size(49, 13);
            this.lbSmartCalA.TabIndex = 25;
            this.lbSmartCalA.Text = "SmartCal";
            // 
            // lbVNAA 
            // 
            this.lbVNAA.AutoSize = true; 
            this.lbVNAA.Location = new System.Drawing.Point(16, 21); 
            this.lbVNAA.Name = "lbVNAA";
            this.lbVNAA.Size = new System.Drawing.Size(29, 13);
            this.lbVNAA.TabIndex = 24;
            this.lbVNAA.Text = "VNA";

            // 
            // plCalAPortY
            // 
            this.plCalAPortY.Controls.Add(this.rbcCalA_PY_PortD);
            this.plCalAPortY.Controls.Add(this.rbcCalA_PY_PortA);
            this.plCalAPortY.Controls.Add(this.rbcCalA_PY_PortC);
            this.plCalAPortY.Controls.Add(this.rbcCalA_PY_PortB);
            this.plCalAPortY.Controls.Add(this.lbCalAYSel);
            this.plCalAPortY.Location = new System.Drawing.Point(10, 66);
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
            this.rbcCalA_PY_PortD.CheckedChanged += new System.EventHandler(rbCalPort_CheckedChanged);
            // 
            // rbcCalA_PY_PortA
            // 
            this.rbcCalA_PY_PortA.AutoSize = true;
            this.rbcCalA_PY_PortA.Location = new System.Drawing.Point(102, 8);
            this.rbcCalA_PY_PortA.Name = "rbcCalA_PY_PortA";
            this.rbcCalA_PY_PortA.Size = new System.Drawing.Size(54, 17);
            this.rbcCalA_PY_PortA.TabIndex = 14;
            this.rbcCalA_PY_PortA.Tag = "0";
            this.rbcCalA_PY_PortA.Text = "Port A";
            this.rbcCalA_PY_PortA.UseVisualStyleBackColor = true;
            this.rbcCalA_PY_PortA.CheckedChanged += new System.EventHandler(rbCalPort_CheckedChanged);
            // 
            // rbcCalA_PY_PortC
            // 
            this.rbcCalA_PY_PortC.AutoSize = true;
            this.rbcCalA_PY_PortC.Checked = true;
            this.rbcCalA_PY_PortC.Location = new System.Drawing.Point(226, 8);
            this.rbcCalA_PY_PortC.Name = "rbcCalA_PY_PortC";
            this.rbcCalA_PY_PortC.Size = new System.Drawing.Size(54, 17);
            this.rbcCalA_PY_PortC.TabIndex = 13;
            this.rbcCalA_PY_PortC.TabStop = true;
            this.rbcCalA_PY_PortC.Tag = "2";
            this.rbcCalA_PY_PortC.Text = "Port C";
            this.rbcCalA_PY_PortC.UseVisualStyleBackColor = true;
            this.rbcCalA_PY_PortC.CheckedChanged += new System.EventHandler(rbCalPort_CheckedChanged);
            // 
            // rbcCalA_PY_PortB
            // 
            this.rbcCalA_PY_PortB.AutoSize = true;
            this.rbcCalA_PY_PortB.Location = new System.Drawing.Point(164, 8);
            this.rbcCalA_PY_PortB.Name = "rbcCalA_PY_PortB";
            this.rbcCalA_PY_PortB.Size = new System.Drawing.Size(54, 17);
            this.rbcCalA_PY_PortB.TabIndex = 12;
            this.rbcCalA_PY_PortB.Tag = "1";
            this.rbcCalA_PY_PortB.Text = "Port B";
            this.rbcCalA_PY_PortB.UseVisualStyleBackColor = true;
            this.rbcCalA_PY_PortB.CheckedChanged += new System.EventHandler(rbCalPort_CheckedChanged);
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
            this.plCalAPortX.Location = new System.Drawing.Point(10, 34);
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
            this.rbcCalA_PX_PortD.CheckedChanged += new System.EventHandler(rbCalPort_CheckedChanged);
            // 
            // rbcCalA_PX_PortA
            // 
            this.rbcCalA_PX_PortA.AutoSize = true;
            this.rbcCalA_PX_PortA.Location = new System.Drawing.Point(102, 8);
            this.rbcCalA_PX_PortA.Name = "rbcCalA_PX_PortA";
            this.rbcCalA_PX_PortA.Size = new System.Drawing.Size(54, 17);
            this.rbcCalA_PX_PortA.TabIndex = 10;
            this.rbcCalA_PX_PortA.Tag = "0";
            this.rbcCalA_PX_PortA.Text = "Port A";
            this.rbcCalA_PX_PortA.UseVisualStyleBackColor = true;
            this.rbcCalA_PX_PortA.CheckedChanged += new System.EventHandler(rbCalPort_CheckedChanged);
            // 
            // rbcCalA_PX_PortC
            // 
            this.rbcCalA_PX_PortC.AutoSize = true;
            this.rbcCalA_PX_PortC.Location = new System.Drawing.Point(226, 8);
            this.rbcCalA_PX_PortC.Name = "rbcCalA_PX_PortC";
            this.rbcCalA_PX_PortC.Size = new System.Drawing.Size(54, 17);
            this.rbcCalA_PX_PortC.TabIndex = 9;
            this.rbcCalA_PX_PortC.Tag = "2";
            this.rbcCalA_PX_PortC.Text = "Port C";
            this.rbcCalA_PX_PortC.UseVisualStyleBackColor = true;
            this.rbcCalA_PX_PortC.CheckedChanged += new System.EventHandler(rbCalPort_CheckedChanged);
            // 
            // rbcCalA_PX_PortB
            // 
            this.rbcCalA_PX_PortB.AutoSize = true;
            this.rbcCalA_PX_PortB.Checked = true;
            this.rbcCalA_PX_PortB.Location = new System.Drawing.Point(164, 8);
            this.rbcCalA_PX_PortB.Name = "rbcCalA_PX_PortB";
            this.rbcCalA_PX_PortB.Size = new System.Drawing.Size(54, 17);
            this.rbcCalA_PX_PortB.TabIndex = 8;
            this.rbcCalA_PX_PortB.TabStop = true;
            this.rbcCalA_PX_PortB.Tag = "1";
            this.rbcCalA_PX_PortB.Text = "Port B";
            this.rbcCalA_PX_PortB.UseVisualStyleBackColor = true;
            this.rbcCalA_PX_PortB.CheckedChanged += new System.EventHandler(rbCalPort_CheckedChanged);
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
            this.calAmoduleOrientGroupBox.Location = new System.Drawing.Point(14, 307);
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
            this.calAAdapterRemovalGrpBox.Location = new System.Drawing.Point(14, 238);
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
            this.calAAdapterPortRightSel.Location = new System.Drawing.Point(149, 8);
            this.calAAdapterPortRightSel.Name = "calAAdapterPortRightSel";
            this.calAAdapterPortRightSel.Size = new System.Drawing.Size(50, 17);
            this.calAAdapterPortRightSel.TabIndex = 2;
            this.calAAdapterPortRightSel.TabStop = true;
            this.calAAdapterPortRightSel.Text = "Right";
            this.calAAdapterPortRightSel.UseVisualStyleBackColor = true;
            this.calAAdapterPortRightSel.CheckedChanged += new System.EventHandler(this.AdapterPort_Changed);
            // 
            // calAAdapterPortLeftSel
            // 
            this.calAAdapterPortLeftSel.AutoSize = true;
            this.calAAdapterPortLeftSel.Checked = true;
            this.calAAdapterPortLeftSel.Location = new System.Drawing.Point(78, 8);
            this.calAAdapterPortLeftSel.Name = "calAAdapterPortLeftSel";
            this.calAAdapterPortLeftSel.Size = new System.Drawing.Size(43, 17);
            this.calAAdapterPortLeftSel.TabIndex = 1;
            this.calAAdapterPortLeftSel.TabStop = true;
            this.calAAdapterPortLeftSel.Text = "Left";
            this.calAAdapterPortLeftSel.UseVisualStyleBackColor = true;
            this.calAAdapterPortLeftSel.CheckedChanged += new System.EventHandler(this.AdapterPort_Changed);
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
            this.calAThruRecipInfoGrpBox.Location = new System.Drawing.Point(14, 160);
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
            // calACheckBox
            // 
            this.calACheckBox.AutoSize = true;
            this.calACheckBox.Checked = true;
            this.calACheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.calACheckBox.Enabled = false;
            this.calACheckBox.Location = new System.Drawing.Point(6, 0);
            this.calACheckBox.Name = "calACheckBox";
            this.calACheckBox.Size = new System.Drawing.Size(87, 17);
            this.calACheckBox.TabIndex = 24;
            this.calACheckBox.Text = "Cal A Config.";
            this.calACheckBox.UseVisualStyleBackColor = true;
            // 
            // calACalTypeGrpBox
            // 
            this.calACalTypeGrpBox.Controls.Add(this.calAAdapterRemovalSel);
            this.calACalTypeGrpBox.Controls.Add(this.calA1P2PRSel);
            this.calACalTypeGrpBox.Controls.Add(this.calA1P2PFSel);
            this.calACalTypeGrpBox.Controls.Add(this.calAFull2PortSel);
            this.calACalTypeGrpBox.Location = new System.Drawing.Point(14, 80);
            this.calACalTypeGrpBox.Name = "calACalTypeGrpBox";
            this.calACalTypeGrpBox.Size = new System.Drawing.Size(365, 74);
            this.calACalTypeGrpBox.TabIndex = 23;
            this.calACalTypeGrpBox.TabStop = false;
            this.calACalTypeGrpBox.Text = "Select Cal Type";
            // 
            // calAAdapterRemovalSel
            // 
            this.calAAdapterRemovalSel.AutoSize = true;
            this.calAAdapterRemovalSel.Enabled = false;
            this.calAAdapterRemovalSel.Location = new System.Drawing.Point(10, 42);
            this.calAAdapterRemovalSel.Name = "calAAdapterRemovalSel";
            this.calAAdapterRemovalSel.Size = new System.Drawing.Size(107, 17);
            this.calAAdapterRemovalSel.TabIndex = 7;
            this.calAAdapterRemovalSel.Text = "Adapter Removal";
            this.calAAdapterRemovalSel.UseVisualStyleBackColor = true;
            this.calAAdapterRemovalSel.CheckedChanged += new System.EventHandler(this.calAAdapterRemovalSel_CheckedChanged);
            // 
            // calA1P2PRSel
            // 
            this.calA1P2PRSel.AutoSize = true;
            this.calA1P2PRSel.Location = new System.Drawing.Point(199, 42);
            this.calA1P2PRSel.Name = "calA1P2PRSel";
            this.calA1P2PRSel.Size = new System.Drawing.Size(120, 17);
            this.calA1P2PRSel.TabIndex = 2;
            this.calA1P2PRSel.Text = "1 Path 2 Port (2-->1)";
            this.calA1P2PRSel.UseVisualStyleBackColor = true;
            this.calA1P2PRSel.CheckedChanged += new System.EventHandler(this.calType_CheckedChanged);
            // 
            // calA1P2PFSel
            // 
            this.calA1P2PFSel.AutoSize = true;
            this.calA1P2PFSel.Location = new System.Drawing.Point(199, 19);
            this.calA1P2PFSel.Name = "calA1P2PFSel";
            this.calA1P2PFSel.Size = new System.Drawing.Size(120, 17);
            this.calA1P2PFSel.TabIndex = 1;
            this.calA1P2PFSel.Text = "1 Path 2 Port (1-->2)";
            this.calA1P2PFSel.UseVisualStyleBackColor = true;
            this.calA1P2PFSel.CheckedChanged += new System.EventHandler(this.calType_CheckedChanged);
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
            this.calAFull2PortSel.CheckedChanged += new System.EventHandler(this.calType_CheckedChanged);
            // 
            // calASelectPortGrpBox
            // 
            this.calASelectPortGrpBox.Controls.Add(this.calAP4CheckBox);
            this.calASelectPortGrpBox.Controls.Add(this.calAP3CheckBox);
            this.calASelectPortGrpBox.Controls.Add(this.calAP2CheckBox);
            this.calASelectPortGrpBox.Controls.Add(this.calAP1CheckBox);
            this.calASelectPortGrpBox.Location = new System.Drawing.Point(14, 19);
            this.calASelectPortGrpBox.Name = "calASelectPortGrpBox";
            this.calASelectPortGrpBox.Size = new System.Drawing.Size(365, 49);
            this.calASelectPortGrpBox.TabIndex = 0;
            this.calASelectPortGrpBox.TabStop = false;
            this.calASelectPortGrpBox.Text = "Select Two Ports";
            // 
            // calAP4CheckBox
            // 
            this.calAP4CheckBox.AutoSize = true;
            this.calAP4CheckBox.Location = new System.Drawing.Point(265, 16);
            this.calAP4CheckBox.Name = "calAP4CheckBox";
            this.calAP4CheckBox.Size = new System.Drawing.Size(54, 17);
            this.calAP4CheckBox.TabIndex = 3;
            this.calAP4CheckBox.Text = "Port 4";
            this.calAP4CheckBox.UseVisualStyleBackColor = true;
            this.calAP4CheckBox.CheckedChanged += new System.EventHandler(this.CalAPortCheckBox_CheckedChanged);
            // 
            // calAP3CheckBox
            // 
            this.calAP3CheckBox.AutoSize = true;
            this.calAP3CheckBox.Location = new System.Drawing.Point(184, 16);
            this.calAP3CheckBox.Name = "calAP3CheckBox";
            this.calAP3CheckBox.Size = new System.Drawing.Size(54, 17);
            this.calAP3CheckBox.TabIndex = 2;
            this.calAP3CheckBox.Text = "Port 3";
            this.calAP3CheckBox.UseVisualStyleBackColor = true;
            this.calAP3CheckBox.CheckedChanged += new System.EventHandler(this.CalAPortCheckBox_CheckedChanged);
            // 
            // calAP2CheckBox
            // 
            this.calAP2CheckBox.AutoSize = true;
            this.calAP2CheckBox.Checked = true;
            this.calAP2CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.calAP2CheckBox.Location = new System.Drawing.Point(105, 16);
            this.calAP2CheckBox.Name = "calAP2CheckBox";
            this.calAP2CheckBox.Size = new System.Drawing.Size(54, 17);
            this.calAP2CheckBox.TabIndex = 1;
            this.calAP2CheckBox.Text = "Port 2";
            this.calAP2CheckBox.UseVisualStyleBackColor = true;
            this.calAP2CheckBox.CheckedChanged += new System.EventHandler(this.CalAPortCheckBox_CheckedChanged);
            // 
            // calAP1CheckBox
            // 
            this.calAP1CheckBox.AutoSize = true;
            this.calAP1CheckBox.Checked = true;
            this.calAP1CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.calAP1CheckBox.Location = new System.Drawing.Point(17, 16);
            this.calAP1CheckBox.Name = "calAP1CheckBox";
            this.calAP1CheckBox.Size = new System.Drawing.Size(54, 17);
            this.calAP1CheckBox.TabIndex = 0;
            this.calAP1CheckBox.Text = "Port 1";
            this.calAP1CheckBox.UseVisualStyleBackColor = true;
            this.calAP1CheckBox.CheckedChanged += new System.EventHandler(this.CalAPortCheckBox_CheckedChanged);
            // 
            // autoSenseCheckBox
            // 
            this.autoSenseCheckBox.AutoSize = true;
            this.autoSenseCheckBox.Enabled = false;
            this.autoSenseCheckBox.Location = new System.Drawing.Point(19, 23);
            this.autoSenseCheckBox.Name = "autoSenseCheckBox";
            this.autoSenseCheckBox.Size = new System.Drawing.Size(173, 17);
            this.autoSenseCheckBox.TabIndex = 27;
            this.autoSenseCheckBox.Text = "Auto Sense Module Orientation";
            this.autoSenseCheckBox.UseVisualStyleBackColor = true;
            this.autoSenseCheckBox.CheckedChanged += new System.EventHandler(this.autoSenseCheckBox_CheckedChanged);
            // 
            // calBGrpBox
            // 
            this.calBGrpBox.Controls.Add(this.calBPanel);
            this.calBGrpBox.Controls.Add(this.calBCheckBox);
            this.calBGrpBox.Location = new System.Drawing.Point(428, 68);
            this.calBGrpBox.Name = "calBGrpBox";
            this.calBGrpBox.Size = new System.Drawing.Size(398, 431);
            this.calBGrpBox.TabIndex = 28;
            this.calBGrpBox.TabStop = false;
            // 
            // calBPanel
            // 
            this.calBPanel.Controls.Add(this.gbxCalBPortMapping);
            this.calBPanel.Controls.Add(this.calBmoduleOrientGroupBox);
            this.calBPanel.Controls.Add(this.calBAdapterRemovalGrpBox);
            this.calBPanel.Controls.Add(this.calBThruRecipInfoGrpBox);
            this.calBPanel.Controls.Add(this.calBCalTypeGrpBox);
            this.calBPanel.Controls.Add(this.calBSelectPortGrpBox);
            this.calBPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calBPanel.Enabled = false;
            this.calBPanel.Location = new System.Drawing.Point(3, 16);
            this.calBPanel.Margin = new System.Windows.Forms.Padding(0);
            this.calBPanel.Name = "calBPanel";
            this.calBPanel.Size = new System.Drawing.Size(392, 412);
            this.calBPanel.TabIndex = 29;
            // 
            // gbxCalBPortMapping
            // 
            this.gbxCalBPortMapping.Controls.Add(this.lbSmartCalB); 
            this.gbxCalBPortMapping.Controls.Add(this.lbVNAB); 
            this.gbxCalBPortMapping.Controls.Add(this.plCalBPortY);
            this.gbxCalBPortMapping.Controls.Add(this.plCalBPortX);
            this.gbxCalBPortMapping.Location = new System.Drawing.Point(14, 291);
            this.gbxCalBPortMapping.Name = "gbxCalBPortMapping";
            this.gbxCalBPortMapping.Size = new System.Drawing.Size(365, 109);
            this.gbxCalBPortMapping.TabIndex = 30;
            this.gbxCalBPortMapping.TabStop = false;
            this.gbxCalBPortMapping.Text = "Port Mapping";
            // 
            // lbSmartCalB 
            // 
            this.lbSmartCalB.AutoSize = true; 
            this.lbSmartCalB.Location = new System.Drawing.Point(210, 22); 
            this.lbSmartCalB.Name = "lbSmartCalB";
            this.lbSmartCalB.Size = new System.Drawing.Size(49, 13);
            this.lbSmartCalB.TabIndex = 27;
            this.lbSmartCalB.Text = "SmartCal";
            // 
            // lbVNAB 
            // 
            this.lbVNAB.AutoSize = true; 
            this.lbVNAB.Location = new System.Drawing.Point(12, 22); 
            this.lbVNAB.Name = "lbVNAB";
            this.lbVNAB.Size = new System.Drawing.Size(29, 13);
            this.lbVNAB.TabIndex = 26;
            this.lbVNAB.Text = "VNA";

            // 
            // plCalBPortY
            // 
            this.plCalBPortY.Controls.Add(this.rbcCalB_PY_PortD);
            this.plCalBPortY.Controls.Add(this.rbcCalB_PY_PortA);
            this.plCalBPortY.Controls.Add(this.rbcCalB_PY_PortC);
            this.plCalBPortY.Controls.Add(this.rbcCalB_PY_PortB);
            this.plCalBPortY.Controls.Add(this.lbCalBYSel);
            this.plCalBPortY.Location = new System.Drawing.Point(6, 66);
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
            this.rbcCalB_PY_PortD.CheckedChanged += new System.EventHandler(rbCalPort_CheckedChanged);
            // 
            // rbcCalB_PY_PortA
            // 
            this.rbcCalB_PY_PortA.AutoSize = true;
            this.rbcCalB_PY_PortA.Location = new System.Drawing.Point(112, 8);
            this.rbcCalB_PY_PortA.Name = "rbcCalB_PY_PortA";
            this.rbcCalB_PY_PortA.Size = new System.Drawing.Size(54, 17);
            this.rbcCalB_PY_PortA.TabIndex = 14;
            this.rbcCalB_PY_PortA.Tag = "0";
            this.rbcCalB_PY_PortA.Text = "Port A";
            this.rbcCalB_PY_PortA.UseVisualStyleBackColor = true;
            this.rbcCalB_PY_PortA.CheckedChanged += new System.EventHandler(rbCalPort_CheckedChanged);
            // 
            // rbcCalB_PY_PortC
            // 
            this.rbcCalB_PY_PortC.AutoSize = true;
            this.rbcCalB_PY_PortC.Checked = true;
            this.rbcCalB_PY_PortC.Location = new System.Drawing.Point(230, 8);
            this.rbcCalB_PY_PortC.Name = "rbcCalB_PY_PortC";
            this.rbcCalB_PY_PortC.Size = new System.Drawing.Size(54, 17);
            this.rbcCalB_PY_PortC.TabIndex = 13;
            this.rbcCalB_PY_PortC.TabStop = true;
            this.rbcCalB_PY_PortC.Tag = "2";
            this.rbcCalB_PY_PortC.Text = "Port C";
            this.rbcCalB_PY_PortC.UseVisualStyleBackColor = true;
            this.rbcCalB_PY_PortC.CheckedChanged += new System.EventHandler(rbCalPort_CheckedChanged);
            // 
            // rbcCalB_PY_PortB
            // 
            this.rbcCalB_PY_PortB.AutoSize = true;
            this.rbcCalB_PY_PortB.Location = new System.Drawing.Point(171, 8);
            this.rbcCalB_PY_PortB.Name = "rbcCalB_PY_PortB";
            this.rbcCalB_PY_PortB.Size = new System.Drawing.Size(54, 17);
            this.rbcCalB_PY_PortB.TabIndex = 12;
            this.rbcCalB_PY_PortB.Tag = "1";
            this.rbcCalB_PY_PortB.Text = "Port B";
            this.rbcCalB_PY_PortB.UseVisualStyleBackColor = true;
            this.rbcCalB_PY_PortB.CheckedChanged += new System.EventHandler(rbCalPort_CheckedChanged);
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
            this.plCalBPortX.Location = new System.Drawing.Point(6, 35);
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
            this.rbcCalB_PX_PortD.CheckedChanged += new System.EventHandler(rbCalPort_CheckedChanged);
            // 
            // rbcCalB_PX_PortA
            // 
            this.rbcCalB_PX_PortA.AutoSize = true;
            this.rbcCalB_PX_PortA.Location = new System.Drawing.Point(112, 8);
            this.rbcCalB_PX_PortA.Name = "rbcCalB_PX_PortA";
            this.rbcCalB_PX_PortA.Size = new System.Drawing.Size(54, 17);
            this.rbcCalB_PX_PortA.TabIndex = 10;
            this.rbcCalB_PX_PortA.Tag = "0";
            this.rbcCalB_PX_PortA.Text = "Port A";
            this.rbcCalB_PX_PortA.UseVisualStyleBackColor = true;
            this.rbcCalB_PX_PortA.CheckedChanged += new System.EventHandler(rbCalPort_CheckedChanged);
            // 
            // rbcCalB_PX_PortC
            // 
            this.rbcCalB_PX_PortC.AutoSize = true;
            this.rbcCalB_PX_PortC.Location = new System.Drawing.Point(230, 8);
            this.rbcCalB_PX_PortC.Name = "rbcCalB_PX_PortC";
            this.rbcCalB_PX_PortC.Size = new System.Drawing.Size(54, 17);
            this.rbcCalB_PX_PortC.TabIndex = 9;
            this.rbcCalB_PX_PortC.Tag = "2";
            this.rbcCalB_PX_PortC.Text = "Port C";
            this.rbcCalB_PX_PortC.UseVisualStyleBackColor = true;
            this.rbcCalB_PX_PortC.CheckedChanged += new System.EventHandler(rbCalPort_CheckedChanged);
            // 
            // rbcCalB_PX_PortB
            // 
            this.rbcCalB_PX_PortB.AutoSize = true;
            this.rbcCalB_PX_PortB.Checked = true;
            this.rbcCalB_PX_PortB.Location = new System.Drawing.Point(171, 8);
            this.rbcCalB_PX_PortB.Name = "rbcCalB_PX_PortB";
            this.rbcCalB_PX_PortB.Size = new System.Drawing.Size(54, 17);
            this.rbcCalB_PX_PortB.TabIndex = 8;
            this.rbcCalB_PX_PortB.TabStop = true;
            this.rbcCalB_PX_PortB.Tag = "1";
            this.rbcCalB_PX_PortB.Text = "Port B";
            this.rbcCalB_PX_PortB.UseVisualStyleBackColor = true;
            this.rbcCalB_PX_PortB.CheckedChanged += new System.EventHandler(rbCalPort_CheckedChanged);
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
            this.calBmoduleOrientGroupBox.Location = new System.Drawing.Point(14, 294);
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
            this.calBLeftPortYSel.Size = new System.Drawing.Size(154, 17);
            this.calBLeftPortYSel.TabIndex = 2;
            this.calBLeftPortYSel.Text = "Right = Port 1, Left = Port 2";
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
            this.calBLeftPortXSel.Text = "Left = Port 1, Right = Port 2";
            this.calBLeftPortXSel.UseVisualStyleBackColor = true;
            // 
            // calBAdapterRemovalGrpBox
            // 
            this.calBAdapterRemovalGrpBox.Controls.Add(this.calBAdapterLengthPE);
            this.calBAdapterRemovalGrpBox.Controls.Add(this.calBpsToMMPictureBox);
            this.calBAdapterRemovalGrpBox.Controls.Add(this.calBAdapterLengthLabel);
            this.calBAdapterRemovalGrpBox.Controls.Add(this.calBAdapterPortPanel);
            this.calBAdapterRemovalGrpBox.Enabled = false;
            this.calBAdapterRemovalGrpBox.Location = new System.Drawing.Point(14, 225);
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
            this.calBAdapterPortRightSel.Location = new System.Drawing.Point(147, 8);
            this.calBAdapterPortRightSel.Name = "calBAdapterPortRightSel";
            this.calBAdapterPortRightSel.Size = new System.Drawing.Size(50, 17);
            this.calBAdapterPortRightSel.TabIndex = 2;
            this.calBAdapterPortRightSel.TabStop = true;
            this.calBAdapterPortRightSel.Text = "Right";
            this.calBAdapterPortRightSel.UseVisualStyleBackColor = true;
            this.calBAdapterPortRightSel.CheckedChanged += new System.EventHandler(this.AdapterPort_Changed);
            // 
            // calBAdapterPortLeftSel
            // 
            this.calBAdapterPortLeftSel.AutoSize = true;
            this.calBAdapterPortLeftSel.Checked = true;
            this.calBAdapterPortLeftSel.Location = new System.Drawing.Point(78, 8);
            this.calBAdapterPortLeftSel.Name = "calBAdapterPortLeftSel";
            this.calBAdapterPortLeftSel.Size = new System.Drawing.Size(43, 17);
            this.calBAdapterPortLeftSel.TabIndex = 1;
            this.calBAdapterPortLeftSel.TabStop = true;
            this.calBAdapterPortLeftSel.Text = "Left";
            this.calBAdapterPortLeftSel.UseVisualStyleBackColor = true;
            this.calBAdapterPortLeftSel.CheckedChanged += new System.EventHandler(this.AdapterPort_Changed);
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
            this.calBThruRecipInfoGrpBox.Location = new System.Drawing.Point(14, 147);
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
            this.calBCalTypeGrpBox.Controls.Add(this.calB1P2PRSel);
            this.calBCalTypeGrpBox.Controls.Add(this.calB1P2PFSel);
            this.calBCalTypeGrpBox.Controls.Add(this.calBFull2PortSel);
            this.calBCalTypeGrpBox.Location = new System.Drawing.Point(14, 67);
            this.calBCalTypeGrpBox.Name = "calBCalTypeGrpBox";
            this.calBCalTypeGrpBox.Size = new System.Drawing.Size(365, 74);
            this.calBCalTypeGrpBox.TabIndex = 23;
            this.calBCalTypeGrpBox.TabStop = false;
            this.calBCalTypeGrpBox.Text = "Select Cal Type";
            // 
            // calBAdapterRemovalSel
            // 
            this.calBAdapterRemovalSel.AutoSize = true;
            this.calBAdapterRemovalSel.Enabled = false;
            this.calBAdapterRemovalSel.Location = new System.Drawing.Point(10, 42);
            this.calBAdapterRemovalSel.Name = "calBAdapterRemovalSel";
            this.calBAdapterRemovalSel.Size = new System.Drawing.Size(107, 17);
            this.calBAdapterRemovalSel.TabIndex = 7;
            this.calBAdapterRemovalSel.Text = "Adapter Removal";
            this.calBAdapterRemovalSel.UseVisualStyleBackColor = true;
            this.calBAdapterRemovalSel.CheckedChanged += new System.EventHandler(this.calBAdapterRemovalSel_CheckedChanged);
            // 
            // calB1P2PRSel
            // 
            this.calB1P2PRSel.AutoSize = true;
            this.calB1P2PRSel.Location = new System.Drawing.Point(199, 42);
            this.calB1P2PRSel.Name = "calB1P2PRSel";
            this.calB1P2PRSel.Size = new System.Drawing.Size(120, 17);
            this.calB1P2PRSel.TabIndex = 2;
            this.calB1P2PRSel.Text = "1 Path 2 Port (2-->1)";
            this.calB1P2PRSel.UseVisualStyleBackColor = true;
            this.calB1P2PRSel.CheckedChanged += new System.EventHandler(this.calType_CheckedChanged);
            // 
            // calB1P2PFSel
            // 
            this.calB1P2PFSel.AutoSize = true;
            this.calB1P2PFSel.Location = new System.Drawing.Point(199, 19);
            this.calB1P2PFSel.Name = "calB1P2PFSel";
            this.calB1P2PFSel.Size = new System.Drawing.Size(120, 17);
            this.calB1P2PFSel.TabIndex = 1;
            this.calB1P2PFSel.Text = "1 Path 2 Port (1-->2)";
            this.calB1P2PFSel.UseVisualStyleBackColor = true;
            this.calB1P2PFSel.CheckedChanged += new System.EventHandler(this.calType_CheckedChanged);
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
            this.calBFull2PortSel.CheckedChanged += new System.EventHandler(this.calType_CheckedChanged);
            // 
            // calBSelectPortGrpBox
            // 
            this.calBSelectPortGrpBox.Controls.Add(this.calBP4CheckBox);
            this.calBSelectPortGrpBox.Controls.Add(this.calBP3CheckBox);
            this.calBSelectPortGrpBox.Controls.Add(this.calBP2CheckBox);
            this.calBSelectPortGrpBox.Controls.Add(this.calBP1CheckBox);
            this.calBSelectPortGrpBox.Enabled = false;
            this.calBSelectPortGrpBox.Location = new System.Drawing.Point(14, 7);
            this.calBSelectPortGrpBox.Name = "calBSelectPortGrpBox";
            this.calBSelectPortGrpBox.Size = new System.Drawing.Size(365, 49);
            this.calBSelectPortGrpBox.TabIndex = 0;
            this.calBSelectPortGrpBox.TabStop = false;
            this.calBSelectPortGrpBox.Text = "Port Selection";
            // 
            // calBP4CheckBox
            // 
            this.calBP4CheckBox.AutoSize = true;
            this.calBP4CheckBox.Checked = true;
            this.calBP4CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.calBP4CheckBox.Location = new System.Drawing.Point(250, 16);
            this.calBP4CheckBox.Name = "calBP4CheckBox";
            this.calBP4CheckBox.Size = new System.Drawing.Size(54, 17);
            this.calBP4CheckBox.TabIndex = 3;
            this.calBP4CheckBox.Text = "Port 4";
            this.calBP4CheckBox.UseVisualStyleBackColor = true;
            // 
            // calBP3CheckBox
            // 
            this.calBP3CheckBox.AutoSize = true;
            this.calBP3CheckBox.Checked = true;
            this.calBP3CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.calBP3CheckBox.Location = new System.Drawing.Point(179, 16);
            this.calBP3CheckBox.Name = "calBP3CheckBox";
            this.calBP3CheckBox.Size = new System.Drawing.Size(54, 17);
            this.calBP3CheckBox.TabIndex = 2;
            this.calBP3CheckBox.Text = "Port 3";
            this.calBP3CheckBox.UseVisualStyleBackColor = true;
            // 
            // calBP2CheckBox
            // 
            this.calBP2CheckBox.AutoSize = true;
            this.calBP2CheckBox.Location = new System.Drawing.Point(98, 16);
            this.calBP2CheckBox.Name = "calBP2CheckBox";
            this.calBP2CheckBox.Size = new System.Drawing.Size(54, 17);
            this.calBP2CheckBox.TabIndex = 1;
            this.calBP2CheckBox.Text = "Port 2";
            this.calBP2CheckBox.UseVisualStyleBackColor = true;
            // 
            // calBP1CheckBox
            // 
            this.calBP1CheckBox.AutoSize = true;
            this.calBP1CheckBox.Location = new System.Drawing.Point(17, 16);
            this.calBP1CheckBox.Name = "calBP1CheckBox";
            this.calBP1CheckBox.Size = new System.Drawing.Size(54, 17);
            this.calBP1CheckBox.TabIndex = 0;
            this.calBP1CheckBox.Text = "Port 1";
            this.calBP1CheckBox.UseVisualStyleBackColor = true;
            // 
            // calBCheckBox
            // 
            this.calBCheckBox.AutoSize = true;
            this.calBCheckBox.Location = new System.Drawing.Point(6, 0);
            this.calBCheckBox.Name = "calBCheckBox";
            this.calBCheckBox.Size = new System.Drawing.Size(87, 17);
            this.calBCheckBox.TabIndex = 24;
            this.calBCheckBox.Text = "Cal B Config.";
            this.calBCheckBox.UseVisualStyleBackColor = true;
            this.calBCheckBox.CheckedChanged += new System.EventHandler(this.calBCheckBox_CheckedChanged);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(428, 505);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 30;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(330, 505);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 29;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);

            // gpbCalKitType 
            this.gpbCalKitType.Controls.Add(this.lblComPort);
            this.gpbCalKitType.Controls.Add(this.btnComPortSel);
            this.gpbCalKitType.Controls.Add(this.rbAutoCal);
            this.gpbCalKitType.Controls.Add(this.rbSmartCal);
            this.gpbCalKitType.Location = new System.Drawing.Point(428, 14);
            this.gpbCalKitType.Name = "gpbCalKitType"; 
            this.gpbCalKitType.Size = new System.Drawing.Size(398, 48); 
            this.gpbCalKitType.TabIndex = 34;
            this.gpbCalKitType.TabStop = false; 
            this.gpbCalKitType.Text = "Select Calibration Kit";

            // 
            // lblComPort            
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
            // AutoCalTwoPortDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(837, 581);
            this.Name = "AutoCalTwoPortDlg";
            this.Text = "Modify 2-Port Autocal Setup";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.calAGrpBox.ResumeLayout(false);
            this.calAGrpBox.PerformLayout();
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
            this.calBGrpBox.PerformLayout();
            this.calBPanel.ResumeLayout(false);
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

            this.gpbCalKitType.ResumeLayout(false);
            this.gpbCalKitType.PerformLayout();
            this.ResumeLayout(false);
            
        }
        #endregion
    }
}
