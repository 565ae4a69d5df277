namespace SolriFen.TablesDialogsComponents.Dialogs
{
    partial class ThruCharacterization {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.Panel contentPanel;
        private System.Windows.Forms.Panel extractPanel;
        private System.Windows.Forms.RichTextBox instrTxtBox;
        private System.Windows.Forms.TextBox innerFileText;
        private System.Windows.Forms.TextBox outerFileText;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.Button performNtwkExtractionBtn;
        private System.Windows.Forms.Button browseInnerFileBtn;
        private System.Windows.Forms.Button browseOuterFileBtn;
        private System.Windows.Forms.Panel savePanel;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button performSaveBtn;
        private System.Windows.Forms.Label port2FileLabel;
        private System.Windows.Forms.Label port1Label;
        private System.Windows.Forms.TextBox port2FileText;
        private System.Windows.Forms.TextBox port1FileText;
        private System.Windows.Forms.Button browsePortYBtn;
        private System.Windows.Forms.Button browsePortXBtn;
        private System.Windows.Forms.Label titleLbl;
        private System.Windows.Forms.GroupBox calANtwkPortGrpBox;
        private System.Windows.Forms.RadioButton calAPort1Sel;
        private System.Windows.Forms.GroupBox calAGrpBox;
        private System.Windows.Forms.RadioButton calAPort4Sel;
        private System.Windows.Forms.RadioButton calAPort3Sel;
        private System.Windows.Forms.RadioButton calAPort2Sel;
        private System.Windows.Forms.GroupBox calBGrpBox;
        private System.Windows.Forms.GroupBox fileAGrpBox;
        private System.Windows.Forms.GroupBox calBNtwkPortGrpBox;
        private System.Windows.Forms.RadioButton calBPort4Sel;
        private System.Windows.Forms.RadioButton calBPort3Sel;
        private System.Windows.Forms.RadioButton calBPort2Sel;
        private System.Windows.Forms.RadioButton calBPort1Sel;
        private System.Windows.Forms.GroupBox fileBGrpBox;
        private System.Windows.Forms.Panel fileSelectionPanel;
        private System.Windows.Forms.Panel zeroMatchPanel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox zeroMatchCheckBox;
        private System.Windows.Forms.Panel bodyPanel;
        private System.Windows.Forms.Label port4FileLabel;
        private System.Windows.Forms.Label port3FileLabel;
        private System.Windows.Forms.TextBox port4FileText;
        private System.Windows.Forms.TextBox port3FileText;
        private System.Windows.Forms.Button browsePortZBtn;
        private System.Windows.Forms.Button browsePortWBtn;
        private System.Windows.Forms.GroupBox port4S2pFileGrpBox;
        private System.Windows.Forms.GroupBox port3S2pFileGrpBox;
        private System.Windows.Forms.GroupBox port2S2pFileGrpBox;
        private System.Windows.Forms.GroupBox port1S2pFileGrpBox;
        private System.Windows.Forms.Panel s2PFilePanel;
        private System.Windows.Forms.Panel calAFileSelection;
        private System.Windows.Forms.GroupBox fileAGrpBoxAlt;
        private System.Windows.Forms.Button browseOuterFileBtnAlt;
        private System.Windows.Forms.TextBox outerFileTextAlt;
        private System.Windows.Forms.Panel calAFileSelectionWNtwPort;
        private System.Windows.Forms.Panel calBFileSelection;
        private System.Windows.Forms.GroupBox fileBGrpBoxAlt;
        private System.Windows.Forms.TextBox innerFileTextAlt;
        private System.Windows.Forms.Button browseInnerFileBtnAlt;
        private System.Windows.Forms.Panel calBFileSelectionWNtwPort;
        private System.Windows.Forms.Panel port1EstimatedLengthPanel;
        protected System.Windows.Forms.NumericUpDown port1EstimatedLengthPE;
        private System.Windows.Forms.Label port1EstimatedLengthPanelLO;
        private System.Windows.Forms.Panel port2EstimatedLengthPanel;
        private System.Windows.Forms.Label port2EstimatedLengthLO;
        protected System.Windows.Forms.NumericUpDown port2EstimatedLengthPE;
        private System.Windows.Forms.Panel port3EstimatedLengthPanel;
        private System.Windows.Forms.Label port3EstimatedLengthLO;
        protected System.Windows.Forms.NumericUpDown port3EstimatedLengthPE;
        private System.Windows.Forms.Panel port4EstimatedLengthPanel;
        private System.Windows.Forms.Label port4EstimatedLengthLO;
        protected System.Windows.Forms.NumericUpDown port4EstimatedLengthPE;
        private System.Windows.Forms.GroupBox estimatedLengthsGrpBox;
        private System.Windows.Forms.GroupBox portPairSelectionGrpBox;
        private System.Windows.Forms.RadioButton port34;
        private System.Windows.Forms.RadioButton port24;
        private System.Windows.Forms.RadioButton port23;
        private System.Windows.Forms.RadioButton port14;
        private System.Windows.Forms.RadioButton port13;
        private System.Windows.Forms.RadioButton port12;
        private System.Windows.Forms.GroupBox selectPortGrpBox;
        private System.Windows.Forms.RadioButton port4;
        private System.Windows.Forms.RadioButton port3;
        private System.Windows.Forms.RadioButton port2;
        private System.Windows.Forms.RadioButton port1;
        private System.Windows.Forms.Panel portSelectionPanel;
        private System.Windows.Forms.GroupBox selectDUTPortTypeGGrpBox;
        private System.Windows.Forms.RadioButton port14_23;
        private System.Windows.Forms.RadioButton port13_24;
        private System.Windows.Forms.RadioButton port12_34;

        #region Windows Form Designer generated code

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ThruCharacterization));
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.contentPanel = new System.Windows.Forms.Panel();
            this.extractPanel = new System.Windows.Forms.Panel();
            this.portSelectionPanel = new System.Windows.Forms.Panel();
            this.portPairSelectionGrpBox = new System.Windows.Forms.GroupBox();
            this.port34 = new System.Windows.Forms.RadioButton();
            this.port24 = new System.Windows.Forms.RadioButton();
            this.port23 = new System.Windows.Forms.RadioButton();
            this.port14 = new System.Windows.Forms.RadioButton();
            this.port13 = new System.Windows.Forms.RadioButton();
            this.port12 = new System.Windows.Forms.RadioButton();
            this.selectPortGrpBox = new System.Windows.Forms.GroupBox();
            this.port4 = new System.Windows.Forms.RadioButton();
            this.port3 = new System.Windows.Forms.RadioButton();
            this.port2 = new System.Windows.Forms.RadioButton();
            this.port1 = new System.Windows.Forms.RadioButton();
            this.estimatedLengthsGrpBox = new System.Windows.Forms.GroupBox();
            this.selectDUTPortTypeGGrpBox = new System.Windows.Forms.GroupBox();
            this.port14_23 = new System.Windows.Forms.RadioButton();
            this.port13_24 = new System.Windows.Forms.RadioButton();
            this.port12_34 = new System.Windows.Forms.RadioButton();
            this.port4EstimatedLengthPanel = new System.Windows.Forms.Panel();
            this.port4EstimatedLengthLO = new System.Windows.Forms.Label();
            this.port4EstimatedLengthPE = new System.Windows.Forms.NumericUpDown();
            this.port1EstimatedLengthPanel = new System.Windows.Forms.Panel();
            this.port1EstimatedLengthPanelLO = new System.Windows.Forms.Label();
            this.port1EstimatedLengthPE = new System.Windows.Forms.NumericUpDown();
            this.port2EstimatedLengthPanel = new System.Windows.Forms.Panel();
            this.port2EstimatedLengthLO = new System.Windows.Forms.Label();
            this.port2EstimatedLengthPE = new System.Windows.Forms.NumericUpDown();
            this.port3EstimatedLengthPanel = new System.Windows.Forms.Panel();
            this.port3EstimatedLengthLO = new System.Windows.Forms.Label();
            this.port3EstimatedLengthPE = new System.Windows.Forms.NumericUpDown();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.performNtwkExtractionBtn = new System.Windows.Forms.Button();
            this.bodyPanel = new System.Windows.Forms.Panel();
            this.fileSelectionPanel = new System.Windows.Forms.Panel();
            this.calAGrpBox = new System.Windows.Forms.GroupBox();
            this.calAFileSelectionWNtwPort = new System.Windows.Forms.Panel();
            this.calANtwkPortGrpBox = new System.Windows.Forms.GroupBox();
            this.calAPort4Sel = new System.Windows.Forms.RadioButton();
            this.calAPort3Sel = new System.Windows.Forms.RadioButton();
            this.calAPort2Sel = new System.Windows.Forms.RadioButton();
            this.calAPort1Sel = new System.Windows.Forms.RadioButton();
            this.fileAGrpBox = new System.Windows.Forms.GroupBox();
            this.browseOuterFileBtn = new System.Windows.Forms.Button();
            this.outerFileText = new System.Windows.Forms.TextBox();
            this.calAFileSelection = new System.Windows.Forms.Panel();
            this.fileAGrpBoxAlt = new System.Windows.Forms.GroupBox();
            this.browseOuterFileBtnAlt = new System.Windows.Forms.Button();
            this.outerFileTextAlt = new System.Windows.Forms.TextBox();
            this.calBGrpBox = new System.Windows.Forms.GroupBox();
            this.calBFileSelectionWNtwPort = new System.Windows.Forms.Panel();
            this.calBNtwkPortGrpBox = new System.Windows.Forms.GroupBox();
            this.calBPort4Sel = new System.Windows.Forms.RadioButton();
            this.calBPort3Sel = new System.Windows.Forms.RadioButton();
            this.calBPort2Sel = new System.Windows.Forms.RadioButton();
            this.calBPort1Sel = new System.Windows.Forms.RadioButton();
            this.fileBGrpBox = new System.Windows.Forms.GroupBox();
            this.innerFileText = new System.Windows.Forms.TextBox();
            this.browseInnerFileBtn = new System.Windows.Forms.Button();
            this.calBFileSelection = new System.Windows.Forms.Panel();
            this.fileBGrpBoxAlt = new System.Windows.Forms.GroupBox();
            this.innerFileTextAlt = new System.Windows.Forms.TextBox();
            this.browseInnerFileBtnAlt = new System.Windows.Forms.Button();
            this.zeroMatchPanel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.zeroMatchCheckBox = new System.Windows.Forms.CheckBox();
            this.instrTxtBox = new System.Windows.Forms.RichTextBox();
            this.savePanel = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.performSaveBtn = new System.Windows.Forms.Button();
            this.titleLbl = new System.Windows.Forms.Label();
            this.s2PFilePanel = new System.Windows.Forms.Panel();
            this.port1S2pFileGrpBox = new System.Windows.Forms.GroupBox();
            this.browsePortXBtn = new System.Windows.Forms.Button();
            this.port1FileText = new System.Windows.Forms.TextBox();
            this.port1Label = new System.Windows.Forms.Label();
            this.port4S2pFileGrpBox = new System.Windows.Forms.GroupBox();
            this.port4FileLabel = new System.Windows.Forms.Label();
            this.browsePortZBtn = new System.Windows.Forms.Button();
            this.port4FileText = new System.Windows.Forms.TextBox();
            this.port2S2pFileGrpBox = new System.Windows.Forms.GroupBox();
            this.port2FileText = new System.Windows.Forms.TextBox();
            this.browsePortYBtn = new System.Windows.Forms.Button();
            this.port2FileLabel = new System.Windows.Forms.Label();
            this.port3S2pFileGrpBox = new System.Windows.Forms.GroupBox();
            this.port3FileLabel = new System.Windows.Forms.Label();
            this.browsePortWBtn = new System.Windows.Forms.Button();
            this.port3FileText = new System.Windows.Forms.TextBox();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.contentPanel.SuspendLayout();
            this.extractPanel.SuspendLayout();
            this.portSelectionPanel.SuspendLayout();
            this.portPairSelectionGrpBox.SuspendLayout();
            this.selectPortGrpBox.SuspendLayout();
            this.estimatedLengthsGrpBox.SuspendLayout();
            this.selectDUTPortTypeGGrpBox.SuspendLayout();
            this.port4EstimatedLengthPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.port4EstimatedLengthPE)).BeginInit();
            this.port1EstimatedLengthPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.port1EstimatedLengthPE)).BeginInit();
            this.port2EstimatedLengthPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.port2EstimatedLengthPE)).BeginInit();
            this.port3EstimatedLengthPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.port3EstimatedLengthPE)).BeginInit();
            this.bodyPanel.SuspendLayout();
            this.fileSelectionPanel.SuspendLayout();
            this.calAGrpBox.SuspendLayout();
            this.calAFileSelectionWNtwPort.SuspendLayout();
            this.calANtwkPortGrpBox.SuspendLayout();
            this.fileAGrpBox.SuspendLayout();
            this.calAFileSelection.SuspendLayout();
            this.fileAGrpBoxAlt.SuspendLayout();
            this.calBGrpBox.SuspendLayout();
            this.calBFileSelectionWNtwPort.SuspendLayout();
            this.calBNtwkPortGrpBox.SuspendLayout();
            this.fileBGrpBox.SuspendLayout();
            this.calBFileSelection.SuspendLayout();
            this.fileBGrpBoxAlt.SuspendLayout();
            this.zeroMatchPanel.SuspendLayout();
            this.savePanel.SuspendLayout();
            this.s2PFilePanel.SuspendLayout();
            this.port1S2pFileGrpBox.SuspendLayout();
            this.port4S2pFileGrpBox.SuspendLayout();
            this.port2S2pFileGrpBox.SuspendLayout();
            this.port3S2pFileGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.contentPanel);
            this.scrollablePanel.Controls.Add(this.statusStrip);
            this.scrollablePanel.Size = new System.Drawing.Size(515, 522);
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(515, 522);
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(515, 547);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 496);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(511, 22);
            this.statusStrip.TabIndex = 13;
            this.statusStrip.Text = "statusStrip1";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(109, 17);
            this.toolStripStatusLabel.Text = "toolStripStatusLabel1";
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.extractPanel);
            this.contentPanel.Controls.Add(this.savePanel);
            this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentPanel.Location = new System.Drawing.Point(0, 0);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Size = new System.Drawing.Size(511, 496);
            this.contentPanel.TabIndex = 14;
            // 
            // extractPanel
            // 
            this.extractPanel.Controls.Add(this.portSelectionPanel);
            this.extractPanel.Controls.Add(this.estimatedLengthsGrpBox);
            this.extractPanel.Controls.Add(this.cancelBtn);
            this.extractPanel.Controls.Add(this.performNtwkExtractionBtn);
            this.extractPanel.Controls.Add(this.bodyPanel);
            this.extractPanel.Controls.Add(this.instrTxtBox);
            this.extractPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extractPanel.Location = new System.Drawing.Point(0, 0);
            this.extractPanel.Name = "extractPanel";
            this.extractPanel.Size = new System.Drawing.Size(511, 496);
            this.extractPanel.TabIndex = 16;
            // 
            // portSelectionPanel
            // 
            this.portSelectionPanel.Controls.Add(this.portPairSelectionGrpBox);
            this.portSelectionPanel.Controls.Add(this.selectPortGrpBox);
            this.portSelectionPanel.Location = new System.Drawing.Point(10, 377);
            this.portSelectionPanel.Name = "portSelectionPanel";
            this.portSelectionPanel.Size = new System.Drawing.Size(489, 52);
            this.portSelectionPanel.TabIndex = 31;
            // 
            // portPairSelectionGrpBox
            // 
            this.portPairSelectionGrpBox.Controls.Add(this.port34);
            this.portPairSelectionGrpBox.Controls.Add(this.port24);
            this.portPairSelectionGrpBox.Controls.Add(this.port23);
            this.portPairSelectionGrpBox.Controls.Add(this.port14);
            this.portPairSelectionGrpBox.Controls.Add(this.port13);
            this.portPairSelectionGrpBox.Controls.Add(this.port12);
            this.portPairSelectionGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.portPairSelectionGrpBox.Location = new System.Drawing.Point(0, 0);
            this.portPairSelectionGrpBox.Name = "portPairSelectionGrpBox";
            this.portPairSelectionGrpBox.Size = new System.Drawing.Size(489, 52);
            this.portPairSelectionGrpBox.TabIndex = 30;
            this.portPairSelectionGrpBox.TabStop = false;
            this.portPairSelectionGrpBox.Text = "Select Port Pair";
            // 
            // port34
            // 
            this.port34.AutoSize = true;
            this.port34.Location = new System.Drawing.Point(440, 19);
            this.port34.Name = "port34";
            this.port34.Size = new System.Drawing.Size(40, 17);
            this.port34.TabIndex = 5;
            this.port34.TabStop = true;
            this.port34.Text = "3,4";
            this.port34.UseVisualStyleBackColor = true;
            // 
            // port24
            // 
            this.port24.AutoSize = true;
            this.port24.Location = new System.Drawing.Point(353, 19);
            this.port24.Name = "port24";
            this.port24.Size = new System.Drawing.Size(40, 17);
            this.port24.TabIndex = 4;
            this.port24.TabStop = true;
            this.port24.Text = "2,4";
            this.port24.UseVisualStyleBackColor = true;
            // 
            // port23
            // 
            this.port23.AutoSize = true;
            this.port23.Location = new System.Drawing.Point(267, 19);
            this.port23.Name = "port23";
            this.port23.Size = new System.Drawing.Size(40, 17);
            this.port23.TabIndex = 3;
            this.port23.TabStop = true;
            this.port23.Text = "2,3";
            this.port23.UseVisualStyleBackColor = true;
            // 
            // port14
            // 
            this.port14.AutoSize = true;
            this.port14.Location = new System.Drawing.Point(174, 19);
            this.port14.Name = "port14";
            this.port14.Size = new System.Drawing.Size(40, 17);
            this.port14.TabIndex = 2;
            this.port14.TabStop = true;
            this.port14.Text = "1,4";
            this.port14.UseVisualStyleBackColor = true;
            // 
            // port13
            // 
            this.port13.AutoSize = true;
            this.port13.Location = new System.Drawing.Point(87, 19);
            this.port13.Name = "port13";
            this.port13.Size = new System.Drawing.Size(40, 17);
            this.port13.TabIndex = 1;
            this.port13.Text = "1,3";
            this.port13.UseVisualStyleBackColor = true;
            // 
            // port12
            // 
            this.port12.AutoSize = true;
            this.port12.Checked = true;
            this.port12.Location = new System.Drawing.Point(14, 19);
            this.port12.Name = "port12";
            this.port12.Size = new System.Drawing.Size(40, 17);
            this.port12.TabIndex = 0;
            this.port12.TabStop = true;
            this.port12.Text = "1,2";
            this.port12.UseVisualStyleBackColor = true;
            // 
            // selectPortGrpBox
            // 
            this.selectPortGrpBox.Controls.Add(this.port4);
            this.selectPortGrpBox.Controls.Add(this.port3);
            this.selectPortGrpBox.Controls.Add(this.port2);
            this.selectPortGrpBox.Controls.Add(this.port1);
            this.selectPortGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectPortGrpBox.Location = new System.Drawing.Point(0, 0);
            this.selectPortGrpBox.Name = "selectPortGrpBox";
            this.selectPortGrpBox.Size = new System.Drawing.Size(489, 52);
            this.selectPortGrpBox.TabIndex = 32;
            this.selectPortGrpBox.TabStop = false;
            this.selectPortGrpBox.Text = "One port Cal; Cal port used ";
            // 
            // port4
            // 
            this.port4.AutoSize = true;
            this.port4.Location = new System.Drawing.Point(449, 22);
            this.port4.Name = "port4";
            this.port4.Size = new System.Drawing.Size(31, 17);
            this.port4.TabIndex = 3;
            this.port4.TabStop = true;
            this.port4.Text = "4";
            this.port4.UseVisualStyleBackColor = true;
            // 
            // port3
            // 
            this.port3.AutoSize = true;
            this.port3.Location = new System.Drawing.Point(304, 19);
            this.port3.Name = "port3";
            this.port3.Size = new System.Drawing.Size(31, 17);
            this.port3.TabIndex = 2;
            this.port3.TabStop = true;
            this.port3.Text = "3";
            this.port3.UseVisualStyleBackColor = true;
            // 
            // port2
            // 
            this.port2.AutoSize = true;
            this.port2.Location = new System.Drawing.Point(147, 19);
            this.port2.Name = "port2";
            this.port2.Size = new System.Drawing.Size(31, 17);
            this.port2.TabIndex = 1;
            this.port2.Text = "2";
            this.port2.UseVisualStyleBackColor = true;
            // 
            // port1
            // 
            this.port1.AutoSize = true;
            this.port1.Checked = true;
            this.port1.Location = new System.Drawing.Point(14, 19);
            this.port1.Name = "port1";
            this.port1.Size = new System.Drawing.Size(31, 17);
            this.port1.TabIndex = 0;
            this.port1.TabStop = true;
            this.port1.Text = "1";
            this.port1.UseVisualStyleBackColor = true;
            // 
            // estimatedLengthsGrpBox
            // 
            this.estimatedLengthsGrpBox.Controls.Add(this.selectDUTPortTypeGGrpBox);
            this.estimatedLengthsGrpBox.Controls.Add(this.port4EstimatedLengthPanel);
            this.estimatedLengthsGrpBox.Controls.Add(this.port1EstimatedLengthPanel);
            this.estimatedLengthsGrpBox.Controls.Add(this.port2EstimatedLengthPanel);
            this.estimatedLengthsGrpBox.Controls.Add(this.port3EstimatedLengthPanel);
            this.estimatedLengthsGrpBox.Location = new System.Drawing.Point(10, 298);
            this.estimatedLengthsGrpBox.Name = "estimatedLengthsGrpBox";
            this.estimatedLengthsGrpBox.Size = new System.Drawing.Size(489, 73);
            this.estimatedLengthsGrpBox.TabIndex = 29;
            this.estimatedLengthsGrpBox.TabStop = false;
            this.estimatedLengthsGrpBox.Text = "Estimated Lengths";
            // 
            // selectDUTPortTypeGGrpBox
            // 
            this.selectDUTPortTypeGGrpBox.Controls.Add(this.port14_23);
            this.selectDUTPortTypeGGrpBox.Controls.Add(this.port13_24);
            this.selectDUTPortTypeGGrpBox.Controls.Add(this.port12_34);
            this.selectDUTPortTypeGGrpBox.Location = new System.Drawing.Point(0, 2);
            this.selectDUTPortTypeGGrpBox.Name = "selectDUTPortTypeGGrpBox";
            this.selectDUTPortTypeGGrpBox.Size = new System.Drawing.Size(489, 71);
            this.selectDUTPortTypeGGrpBox.TabIndex = 32;
            this.selectDUTPortTypeGGrpBox.TabStop = false;
            this.selectDUTPortTypeGGrpBox.Text = "DUT Transmissive Paths Between:";
            // 
            // port14_23
            // 
            this.port14_23.AutoSize = true;
            this.port14_23.Location = new System.Drawing.Point(356, 31);
            this.port14_23.Name = "port14_23";
            this.port14_23.Size = new System.Drawing.Size(91, 17);
            this.port14_23.TabIndex = 2;
            this.port14_23.TabStop = true;
            this.port14_23.Text = "(1,4) and (2:3)";
            this.port14_23.UseVisualStyleBackColor = true;
            // 
            // port13_24
            // 
            this.port13_24.AutoSize = true;
            this.port13_24.Checked = true;
            this.port13_24.Location = new System.Drawing.Point(16, 31);
            this.port13_24.Name = "port13_24";
            this.port13_24.Size = new System.Drawing.Size(91, 17);
            this.port13_24.TabIndex = 1;
            this.port13_24.TabStop = true;
            this.port13_24.Text = "(1,3) and (2,4)";
            this.port13_24.UseVisualStyleBackColor = true;
            // 
            // port12_34
            // 
            this.port12_34.AutoSize = true;
            this.port12_34.Location = new System.Drawing.Point(185, 31);
            this.port12_34.Name = "port12_34";
            this.port12_34.Size = new System.Drawing.Size(91, 17);
            this.port12_34.TabIndex = 0;
            this.port12_34.Text = "(1,2) and (3,4)";
            this.port12_34.UseVisualStyleBackColor = true;
            // 
            // port4EstimatedLengthPanel
            // 
            this.port4EstimatedLengthPanel.Controls.Add(this.port4EstimatedLengthLO);
            this.port4EstimatedLengthPanel.Controls.Add(this.port4EstimatedLengthPE);
            this.port4EstimatedLengthPanel.Location = new System.Drawing.Point(245, 41);
            this.port4EstimatedLengthPanel.Name = "port4EstimatedLengthPanel";
            this.port4EstimatedLengthPanel.Size = new System.Drawing.Size(235, 25);
            this.port4EstimatedLengthPanel.TabIndex = 32;
            // 
            // port4EstimatedLengthLO
            // 
            this.port4EstimatedLengthLO.AutoSize = true;
            this.port4EstimatedLengthLO.Location = new System.Drawing.Point(3, 4);
            this.port4EstimatedLengthLO.Name = "port4EstimatedLengthLO";
            this.port4EstimatedLengthLO.Size = new System.Drawing.Size(137, 13);
            this.port4EstimatedLengthLO.TabIndex = 8;
            this.port4EstimatedLengthLO.Text = "Port 4 Estimated Length(ps)";
            // 
            // port4EstimatedLengthPE
            // 
            this.port4EstimatedLengthPE.AccessibleDescription = "";
            this.port4EstimatedLengthPE.DecimalPlaces = 3;
            this.port4EstimatedLengthPE.Location = new System.Drawing.Point(146, 2);
            this.port4EstimatedLengthPE.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.port4EstimatedLengthPE.Name = "port4EstimatedLengthPE";
            this.port4EstimatedLengthPE.Size = new System.Drawing.Size(87, 20);
            this.port4EstimatedLengthPE.TabIndex = 7;
            // 
            // port1EstimatedLengthPanel
            // 
            this.port1EstimatedLengthPanel.Controls.Add(this.port1EstimatedLengthPanelLO);
            this.port1EstimatedLengthPanel.Controls.Add(this.port1EstimatedLengthPE);
            this.port1EstimatedLengthPanel.Location = new System.Drawing.Point(6, 13);
            this.port1EstimatedLengthPanel.Name = "port1EstimatedLengthPanel";
            this.port1EstimatedLengthPanel.Size = new System.Drawing.Size(235, 25);
            this.port1EstimatedLengthPanel.TabIndex = 29;
            // 
            // port1EstimatedLengthPanelLO
            // 
            this.port1EstimatedLengthPanelLO.AutoSize = true;
            this.port1EstimatedLengthPanelLO.Location = new System.Drawing.Point(3, 4);
            this.port1EstimatedLengthPanelLO.Name = "port1EstimatedLengthPanelLO";
            this.port1EstimatedLengthPanelLO.Size = new System.Drawing.Size(137, 13);
            this.port1EstimatedLengthPanelLO.TabIndex = 8;
            this.port1EstimatedLengthPanelLO.Text = "Port 1 Estimated Length(ps)";
            // 
            // port1EstimatedLengthPE
            // 
            this.port1EstimatedLengthPE.DecimalPlaces = 3;
            this.port1EstimatedLengthPE.Location = new System.Drawing.Point(146, 2);
            this.port1EstimatedLengthPE.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.port1EstimatedLengthPE.Name = "port1EstimatedLengthPE";
            this.port1EstimatedLengthPE.Size = new System.Drawing.Size(87, 20);
            this.port1EstimatedLengthPE.TabIndex = 7;
            // 
            // port2EstimatedLengthPanel
            // 
            this.port2EstimatedLengthPanel.Controls.Add(this.port2EstimatedLengthLO);
            this.port2EstimatedLengthPanel.Controls.Add(this.port2EstimatedLengthPE);
            this.port2EstimatedLengthPanel.Location = new System.Drawing.Point(245, 13);
            this.port2EstimatedLengthPanel.Name = "port2EstimatedLengthPanel";
            this.port2EstimatedLengthPanel.Size = new System.Drawing.Size(235, 25);
            this.port2EstimatedLengthPanel.TabIndex = 30;
            // 
            // port2EstimatedLengthLO
            // 
            this.port2EstimatedLengthLO.AutoSize = true;
            this.port2EstimatedLengthLO.Location = new System.Drawing.Point(3, 4);
            this.port2EstimatedLengthLO.Name = "port2EstimatedLengthLO";
            this.port2EstimatedLengthLO.Size = new System.Drawing.Size(137, 13);
            this.port2EstimatedLengthLO.TabIndex = 8;
            this.port2EstimatedLengthLO.Text = "Port 2 Estimated Length(ps)";
            // 
            // port2EstimatedLengthPE
            // 
            this.port2EstimatedLengthPE.DecimalPlaces = 3;
            this.port2EstimatedLengthPE.Location = new System.Drawing.Point(146, 2);
            this.port2EstimatedLengthPE.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.port2EstimatedLengthPE.Name = "port2EstimatedLengthPE";
            this.port2EstimatedLengthPE.Size = new System.Drawing.Size(87, 20);
            this.port2EstimatedLengthPE.TabIndex = 7;
            // 
            // port3EstimatedLengthPanel
            // 
            this.port3EstimatedLengthPanel.Controls.Add(this.port3EstimatedLengthLO);
            this.port3EstimatedLengthPanel.Controls.Add(this.port3EstimatedLengthPE);
            this.port3EstimatedLengthPanel.Location = new System.Drawing.Point(6, 42);
            this.port3EstimatedLengthPanel.Name = "port3EstimatedLengthPanel";
            this.port3EstimatedLengthPanel.Size = new System.Drawing.Size(235, 25);
            this.port3EstimatedLengthPanel.TabIndex = 31;
            // 
            // port3EstimatedLengthLO
            // 
            this.port3EstimatedLengthLO.AutoSize = true;
            this.port3EstimatedLengthLO.Location = new System.Drawing.Point(3, 4);
            this.port3EstimatedLengthLO.Name = "port3EstimatedLengthLO";
            this.port3EstimatedLengthLO.Size = new System.Drawing.Size(137, 13);
            this.port3EstimatedLengthLO.TabIndex = 8;
            this.port3EstimatedLengthLO.Text = "Port 3 Estimated Length(ps)";
            // 
            // port3EstimatedLengthPE
            // 
            this.port3EstimatedLengthPE.AccessibleDescription = "";
            this.port3EstimatedLengthPE.DecimalPlaces = 3;
            this.port3EstimatedLengthPE.Location = new System.Drawing.Point(146, 2);
            this.port3EstimatedLengthPE.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.port3EstimatedLengthPE.Name = "port3EstimatedLengthPE";
            this.port3EstimatedLengthPE.Size = new System.Drawing.Size(87, 20);
            this.port3EstimatedLengthPE.TabIndex = 7;
            // 
            // cancelBtn
            // 
            this.cancelBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelBtn.Location = new System.Drawing.Point(292, 445);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(87, 34);
            this.cancelBtn.TabIndex = 16;
            this.cancelBtn.Text = "Close";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // performNtwkExtractionBtn
            // 
            this.performNtwkExtractionBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.performNtwkExtractionBtn.Location = new System.Drawing.Point(138, 445);
            this.performNtwkExtractionBtn.Name = "performNtwkExtractionBtn";
            this.performNtwkExtractionBtn.Size = new System.Drawing.Size(99, 34);
            this.performNtwkExtractionBtn.TabIndex = 15;
            this.performNtwkExtractionBtn.Text = "Perform Thru Characterization";
            this.performNtwkExtractionBtn.UseVisualStyleBackColor = true;
            this.performNtwkExtractionBtn.Click += new System.EventHandler(this.performNtwkExtractionBtn_Click);
            // 
            // bodyPanel
            // 
            this.bodyPanel.Controls.Add(this.fileSelectionPanel);
            this.bodyPanel.Controls.Add(this.zeroMatchPanel);
            this.bodyPanel.Location = new System.Drawing.Point(10, 161);
            this.bodyPanel.Name = "bodyPanel";
            this.bodyPanel.Size = new System.Drawing.Size(489, 136);
            this.bodyPanel.TabIndex = 27;
            // 
            // fileSelectionPanel
            // 
            this.fileSelectionPanel.Controls.Add(this.calAGrpBox);
            this.fileSelectionPanel.Controls.Add(this.calBGrpBox);
            this.fileSelectionPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileSelectionPanel.Location = new System.Drawing.Point(0, 0);
            this.fileSelectionPanel.Name = "fileSelectionPanel";
            this.fileSelectionPanel.Size = new System.Drawing.Size(489, 136);
            this.fileSelectionPanel.TabIndex = 25;
            // 
            // calAGrpBox
            // 
            this.calAGrpBox.Controls.Add(this.calAFileSelectionWNtwPort);
            this.calAGrpBox.Controls.Add(this.calAFileSelection);
            this.calAGrpBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.calAGrpBox.Location = new System.Drawing.Point(0, 0);
            this.calAGrpBox.Name = "calAGrpBox";
            this.calAGrpBox.Size = new System.Drawing.Size(489, 67);
            this.calAGrpBox.TabIndex = 23;
            this.calAGrpBox.TabStop = false;
            this.calAGrpBox.Text = "Cal A";
            // 
            // calAFileSelectionWNtwPort
            // 
            this.calAFileSelectionWNtwPort.Controls.Add(this.calANtwkPortGrpBox);
            this.calAFileSelectionWNtwPort.Controls.Add(this.fileAGrpBox);
            this.calAFileSelectionWNtwPort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calAFileSelectionWNtwPort.Location = new System.Drawing.Point(3, 16);
            this.calAFileSelectionWNtwPort.Margin = new System.Windows.Forms.Padding(1);
            this.calAFileSelectionWNtwPort.Name = "calAFileSelectionWNtwPort";
            this.calAFileSelectionWNtwPort.Size = new System.Drawing.Size(483, 48);
            this.calAFileSelectionWNtwPort.TabIndex = 28;
            // 
            // calANtwkPortGrpBox
            // 
            this.calANtwkPortGrpBox.Controls.Add(this.calAPort4Sel);
            this.calANtwkPortGrpBox.Controls.Add(this.calAPort3Sel);
            this.calANtwkPortGrpBox.Controls.Add(this.calAPort2Sel);
            this.calANtwkPortGrpBox.Controls.Add(this.calAPort1Sel);
            this.calANtwkPortGrpBox.Location = new System.Drawing.Point(303, 3);
            this.calANtwkPortGrpBox.Margin = new System.Windows.Forms.Padding(0);
            this.calANtwkPortGrpBox.Name = "calANtwkPortGrpBox";
            this.calANtwkPortGrpBox.Padding = new System.Windows.Forms.Padding(2);
            this.calANtwkPortGrpBox.Size = new System.Drawing.Size(169, 45);
            this.calANtwkPortGrpBox.TabIndex = 22;
            this.calANtwkPortGrpBox.TabStop = false;
            this.calANtwkPortGrpBox.Text = "Network @ Port";
            // 
            // calAPort4Sel
            // 
            this.calAPort4Sel.AutoSize = true;
            this.calAPort4Sel.Location = new System.Drawing.Point(128, 18);
            this.calAPort4Sel.Name = "calAPort4Sel";
            this.calAPort4Sel.Size = new System.Drawing.Size(31, 17);
            this.calAPort4Sel.TabIndex = 3;
            this.calAPort4Sel.Text = "4";
            this.calAPort4Sel.UseVisualStyleBackColor = true;
            // 
            // calAPort3Sel
            // 
            this.calAPort3Sel.AutoSize = true;
            this.calAPort3Sel.Location = new System.Drawing.Point(91, 18);
            this.calAPort3Sel.Name = "calAPort3Sel";
            this.calAPort3Sel.Size = new System.Drawing.Size(31, 17);
            this.calAPort3Sel.TabIndex = 2;
            this.calAPort3Sel.Text = "3";
            this.calAPort3Sel.UseVisualStyleBackColor = true;
            // 
            // calAPort2Sel
            // 
            this.calAPort2Sel.AutoSize = true;
            this.calAPort2Sel.Location = new System.Drawing.Point(50, 18);
            this.calAPort2Sel.Name = "calAPort2Sel";
            this.calAPort2Sel.Size = new System.Drawing.Size(31, 17);
            this.calAPort2Sel.TabIndex = 1;
            this.calAPort2Sel.Text = "2";
            this.calAPort2Sel.UseVisualStyleBackColor = true;
            // 
            // calAPort1Sel
            // 
            this.calAPort1Sel.AutoSize = true;
            this.calAPort1Sel.Checked = true;
            this.calAPort1Sel.Location = new System.Drawing.Point(5, 18);
            this.calAPort1Sel.Name = "calAPort1Sel";
            this.calAPort1Sel.Size = new System.Drawing.Size(31, 17);
            this.calAPort1Sel.TabIndex = 0;
            this.calAPort1Sel.TabStop = true;
            this.calAPort1Sel.Text = "1";
            this.calAPort1Sel.UseVisualStyleBackColor = true;
            // 
            // fileAGrpBox
            // 
            this.fileAGrpBox.Controls.Add(this.browseOuterFileBtn);
            this.fileAGrpBox.Controls.Add(this.outerFileText);
            this.fileAGrpBox.Location = new System.Drawing.Point(5, 4);
            this.fileAGrpBox.Name = "fileAGrpBox";
            this.fileAGrpBox.Size = new System.Drawing.Size(289, 45);
            this.fileAGrpBox.TabIndex = 0;
            this.fileAGrpBox.TabStop = false;
            this.fileAGrpBox.Text = "File Selection";
            // 
            // browseOuterFileBtn
            // 
            this.browseOuterFileBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.browseOuterFileBtn.Location = new System.Drawing.Point(184, 14);
            this.browseOuterFileBtn.Name = "browseOuterFileBtn";
            this.browseOuterFileBtn.Size = new System.Drawing.Size(87, 25);
            this.browseOuterFileBtn.TabIndex = 13;
            this.browseOuterFileBtn.Text = "Browse";
            this.browseOuterFileBtn.UseVisualStyleBackColor = true;
            this.browseOuterFileBtn.Click += new System.EventHandler(this.browseOuterFileBtn_Click);
            // 
            // outerFileText
            // 
            this.outerFileText.Location = new System.Drawing.Point(6, 17);
            this.outerFileText.Name = "outerFileText";
            this.outerFileText.ReadOnly = true;
            this.outerFileText.Size = new System.Drawing.Size(172, 20);
            this.outerFileText.TabIndex = 17;
            this.outerFileText.Text = "Select file";
            // 
            // calAFileSelection
            // 
            this.calAFileSelection.Controls.Add(this.fileAGrpBoxAlt);
            this.calAFileSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calAFileSelection.Location = new System.Drawing.Point(3, 16);
            this.calAFileSelection.Margin = new System.Windows.Forms.Padding(1);
            this.calAFileSelection.Name = "calAFileSelection";
            this.calAFileSelection.Size = new System.Drawing.Size(483, 48);
            this.calAFileSelection.TabIndex = 29;
            // 
            // fileAGrpBoxAlt
            // 
            this.fileAGrpBoxAlt.Controls.Add(this.browseOuterFileBtnAlt);
            this.fileAGrpBoxAlt.Controls.Add(this.outerFileTextAlt);
            this.fileAGrpBoxAlt.Location = new System.Drawing.Point(95, 3);
            this.fileAGrpBoxAlt.Name = "fileAGrpBoxAlt";
            this.fileAGrpBoxAlt.Size = new System.Drawing.Size(289, 45);
            this.fileAGrpBoxAlt.TabIndex = 0;
            this.fileAGrpBoxAlt.TabStop = false;
            this.fileAGrpBoxAlt.Text = "File Selection";
            // 
            // browseOuterFileBtnAlt
            // 
            this.browseOuterFileBtnAlt.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.browseOuterFileBtnAlt.Location = new System.Drawing.Point(184, 14);
            this.browseOuterFileBtnAlt.Name = "browseOuterFileBtnAlt";
            this.browseOuterFileBtnAlt.Size = new System.Drawing.Size(87, 25);
            this.browseOuterFileBtnAlt.TabIndex = 13;
            this.browseOuterFileBtnAlt.Text = "Browse";
            this.browseOuterFileBtnAlt.UseVisualStyleBackColor = true;
            this.browseOuterFileBtnAlt.Click += new System.EventHandler(this.browseOuterFileBtn_Click);
            // 
            // outerFileTextAlt
            // 
            this.outerFileTextAlt.Location = new System.Drawing.Point(6, 17);
            this.outerFileTextAlt.Name = "outerFileTextAlt";
            this.outerFileTextAlt.ReadOnly = true;
            this.outerFileTextAlt.Size = new System.Drawing.Size(172, 20);
            this.outerFileTextAlt.TabIndex = 17;
            this.outerFileTextAlt.Text = "Select file";
            // 
            // calBGrpBox
            // 
            this.calBGrpBox.Controls.Add(this.calBFileSelectionWNtwPort);
            this.calBGrpBox.Controls.Add(this.calBFileSelection);
            this.calBGrpBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.calBGrpBox.Location = new System.Drawing.Point(0, 69);
            this.calBGrpBox.Name = "calBGrpBox";
            this.calBGrpBox.Size = new System.Drawing.Size(489, 67);
            this.calBGrpBox.TabIndex = 24;
            this.calBGrpBox.TabStop = false;
            this.calBGrpBox.Text = "Cal B";
            // 
            // calBFileSelectionWNtwPort
            // 
            this.calBFileSelectionWNtwPort.Controls.Add(this.calBNtwkPortGrpBox);
            this.calBFileSelectionWNtwPort.Controls.Add(this.fileBGrpBox);
            this.calBFileSelectionWNtwPort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calBFileSelectionWNtwPort.Location = new System.Drawing.Point(3, 16);
            this.calBFileSelectionWNtwPort.Name = "calBFileSelectionWNtwPort";
            this.calBFileSelectionWNtwPort.Size = new System.Drawing.Size(483, 48);
            this.calBFileSelectionWNtwPort.TabIndex = 28;
            // 
            // calBNtwkPortGrpBox
            // 
            this.calBNtwkPortGrpBox.Controls.Add(this.calBPort4Sel);
            this.calBNtwkPortGrpBox.Controls.Add(this.calBPort3Sel);
            this.calBNtwkPortGrpBox.Controls.Add(this.calBPort2Sel);
            this.calBNtwkPortGrpBox.Controls.Add(this.calBPort1Sel);
            this.calBNtwkPortGrpBox.Location = new System.Drawing.Point(303, 3);
            this.calBNtwkPortGrpBox.Margin = new System.Windows.Forms.Padding(0);
            this.calBNtwkPortGrpBox.Name = "calBNtwkPortGrpBox";
            this.calBNtwkPortGrpBox.Padding = new System.Windows.Forms.Padding(2);
            this.calBNtwkPortGrpBox.Size = new System.Drawing.Size(169, 45);
            this.calBNtwkPortGrpBox.TabIndex = 23;
            this.calBNtwkPortGrpBox.TabStop = false;
            this.calBNtwkPortGrpBox.Text = "Network @ Port";
            // 
            // calBPort4Sel
            // 
            this.calBPort4Sel.AutoSize = true;
            this.calBPort4Sel.Location = new System.Drawing.Point(128, 18);
            this.calBPort4Sel.Name = "calBPort4Sel";
            this.calBPort4Sel.Size = new System.Drawing.Size(31, 17);
            this.calBPort4Sel.TabIndex = 3;
            this.calBPort4Sel.Text = "4";
            this.calBPort4Sel.UseVisualStyleBackColor = true;
            // 
            // calBPort3Sel
            // 
            this.calBPort3Sel.AutoSize = true;
            this.calBPort3Sel.Location = new System.Drawing.Point(91, 18);
            this.calBPort3Sel.Name = "calBPort3Sel";
            this.calBPort3Sel.Size = new System.Drawing.Size(31, 17);
            this.calBPort3Sel.TabIndex = 2;
            this.calBPort3Sel.Text = "3";
            this.calBPort3Sel.UseVisualStyleBackColor = true;
            // 
            // calBPort2Sel
            // 
            this.calBPort2Sel.AutoSize = true;
            this.calBPort2Sel.Checked = true;
            this.calBPort2Sel.Location = new System.Drawing.Point(50, 18);
            this.calBPort2Sel.Name = "calBPort2Sel";
            this.calBPort2Sel.Size = new System.Drawing.Size(31, 17);
            this.calBPort2Sel.TabIndex = 1;
            this.calBPort2Sel.TabStop = true;
            this.calBPort2Sel.Text = "2";
            this.calBPort2Sel.UseVisualStyleBackColor = true;
            // 
            // calBPort1Sel
            // 
            this.calBPort1Sel.AutoSize = true;
            this.calBPort1Sel.Location = new System.Drawing.Point(5, 18);
            this.calBPort1Sel.Name = "calBPort1Sel";
            this.calBPort1Sel.Size = new System.Drawing.Size(31, 17);
            this.calBPort1Sel.TabIndex = 0;
            this.calBPort1Sel.Text = "1";
            this.calBPort1Sel.UseVisualStyleBackColor = true;
            // 
            // fileBGrpBox
            // 
            this.fileBGrpBox.Controls.Add(this.innerFileText);
            this.fileBGrpBox.Controls.Add(this.browseInnerFileBtn);
            this.fileBGrpBox.Location = new System.Drawing.Point(5, 3);
            this.fileBGrpBox.Name = "fileBGrpBox";
            this.fileBGrpBox.Size = new System.Drawing.Size(289, 45);
            this.fileBGrpBox.TabIndex = 0;
            this.fileBGrpBox.TabStop = false;
            this.fileBGrpBox.Text = "File Selection";
            // 
            // innerFileText
            // 
            this.innerFileText.Location = new System.Drawing.Point(6, 19);
            this.innerFileText.Name = "innerFileText";
            this.innerFileText.ReadOnly = true;
            this.innerFileText.Size = new System.Drawing.Size(172, 20);
            this.innerFileText.TabIndex = 18;
            this.innerFileText.Text = "Select file";
            // 
            // browseInnerFileBtn
            // 
            this.browseInnerFileBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.browseInnerFileBtn.Location = new System.Drawing.Point(184, 16);
            this.browseInnerFileBtn.Name = "browseInnerFileBtn";
            this.browseInnerFileBtn.Size = new System.Drawing.Size(87, 25);
            this.browseInnerFileBtn.TabIndex = 14;
            this.browseInnerFileBtn.Text = "Browse";
            this.browseInnerFileBtn.UseVisualStyleBackColor = true;
            this.browseInnerFileBtn.Click += new System.EventHandler(this.browseInnerFileBtn_Click);
            // 
            // calBFileSelection
            // 
            this.calBFileSelection.Controls.Add(this.fileBGrpBoxAlt);
            this.calBFileSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calBFileSelection.Location = new System.Drawing.Point(3, 16);
            this.calBFileSelection.Margin = new System.Windows.Forms.Padding(1);
            this.calBFileSelection.Name = "calBFileSelection";
            this.calBFileSelection.Size = new System.Drawing.Size(483, 48);
            this.calBFileSelection.TabIndex = 29;
            // 
            // fileBGrpBoxAlt
            // 
            this.fileBGrpBoxAlt.Controls.Add(this.innerFileTextAlt);
            this.fileBGrpBoxAlt.Controls.Add(this.browseInnerFileBtnAlt);
            this.fileBGrpBoxAlt.Location = new System.Drawing.Point(95, 1);
            this.fileBGrpBoxAlt.Margin = new System.Windows.Forms.Padding(1);
            this.fileBGrpBoxAlt.Name = "fileBGrpBoxAlt";
            this.fileBGrpBoxAlt.Size = new System.Drawing.Size(289, 45);
            this.fileBGrpBoxAlt.TabIndex = 0;
            this.fileBGrpBoxAlt.TabStop = false;
            this.fileBGrpBoxAlt.Text = "File Selection";
            // 
            // innerFileTextAlt
            // 
            this.innerFileTextAlt.Location = new System.Drawing.Point(6, 19);
            this.innerFileTextAlt.Name = "innerFileTextAlt";
            this.innerFileTextAlt.ReadOnly = true;
            this.innerFileTextAlt.Size = new System.Drawing.Size(172, 20);
            this.innerFileTextAlt.TabIndex = 18;
            this.innerFileTextAlt.Text = "Select file";
            // 
            // browseInnerFileBtnAlt
            // 
            this.browseInnerFileBtnAlt.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.browseInnerFileBtnAlt.Location = new System.Drawing.Point(184, 16);
            this.browseInnerFileBtnAlt.Name = "browseInnerFileBtnAlt";
            this.browseInnerFileBtnAlt.Size = new System.Drawing.Size(87, 25);
            this.browseInnerFileBtnAlt.TabIndex = 14;
            this.browseInnerFileBtnAlt.Text = "Browse";
            this.browseInnerFileBtnAlt.UseVisualStyleBackColor = true;
            this.browseInnerFileBtnAlt.Click += new System.EventHandler(this.browseInnerFileBtn_Click);
            // 
            // zeroMatchPanel
            // 
            this.zeroMatchPanel.Controls.Add(this.label1);
            this.zeroMatchPanel.Controls.Add(this.zeroMatchCheckBox);
            this.zeroMatchPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zeroMatchPanel.Location = new System.Drawing.Point(0, 0);
            this.zeroMatchPanel.Name = "zeroMatchPanel";
            this.zeroMatchPanel.Size = new System.Drawing.Size(489, 136);
            this.zeroMatchPanel.TabIndex = 26;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(11, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(354, 18);
            this.label1.TabIndex = 1;
            this.label1.Tag = "";
            this.label1.Text = "Activate the appropriate cal and connect the network.";
            // 
            // zeroMatchCheckBox
            // 
            this.zeroMatchCheckBox.AutoSize = true;
            this.zeroMatchCheckBox.Location = new System.Drawing.Point(14, 76);
            this.zeroMatchCheckBox.Name = "zeroMatchCheckBox";
            this.zeroMatchCheckBox.Size = new System.Drawing.Size(169, 17);
            this.zeroMatchCheckBox.TabIndex = 0;
            this.zeroMatchCheckBox.Text = "Select to zero the match terms";
            this.zeroMatchCheckBox.UseVisualStyleBackColor = true;
            // 
            // instrTxtBox
            // 
            this.instrTxtBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.instrTxtBox.Location = new System.Drawing.Point(10, 11);
            this.instrTxtBox.Name = "instrTxtBox";
            this.instrTxtBox.ReadOnly = true;
            this.instrTxtBox.Size = new System.Drawing.Size(489, 132);
            this.instrTxtBox.TabIndex = 19;
            this.instrTxtBox.Text = resources.GetString("instrTxtBox.Text");
            // 
            // savePanel
            // 
            this.savePanel.Controls.Add(this.button1);
            this.savePanel.Controls.Add(this.performSaveBtn);
            this.savePanel.Controls.Add(this.titleLbl);
            this.savePanel.Controls.Add(this.s2PFilePanel);
            this.savePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.savePanel.Location = new System.Drawing.Point(0, 0);
            this.savePanel.Name = "savePanel";
            this.savePanel.Size = new System.Drawing.Size(511, 496);
            this.savePanel.TabIndex = 17;
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(260, 229);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(87, 34);
            this.button1.TabIndex = 15;
            this.button1.Text = "Close";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // performSaveBtn
            // 
            this.performSaveBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.performSaveBtn.Location = new System.Drawing.Point(112, 229);
            this.performSaveBtn.Name = "performSaveBtn";
            this.performSaveBtn.Size = new System.Drawing.Size(99, 34);
            this.performSaveBtn.TabIndex = 14;
            this.performSaveBtn.Text = "Save";
            this.performSaveBtn.UseVisualStyleBackColor = true;
            this.performSaveBtn.Click += new System.EventHandler(this.performSaveBtn_Click);
            // 
            // titleLbl
            // 
            this.titleLbl.AutoSize = true;
            this.titleLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleLbl.Location = new System.Drawing.Point(58, 23);
            this.titleLbl.Name = "titleLbl";
            this.titleLbl.Size = new System.Drawing.Size(317, 16);
            this.titleLbl.TabIndex = 9;
            this.titleLbl.Text = "Save S2P data";
            // 
            // s2PFilePanel
            // 
            this.s2PFilePanel.Controls.Add(this.port1S2pFileGrpBox);
            this.s2PFilePanel.Controls.Add(this.port4S2pFileGrpBox);
            this.s2PFilePanel.Controls.Add(this.port2S2pFileGrpBox);
            this.s2PFilePanel.Controls.Add(this.port3S2pFileGrpBox);
            this.s2PFilePanel.Location = new System.Drawing.Point(39, 47);
            this.s2PFilePanel.Margin = new System.Windows.Forms.Padding(1);
            this.s2PFilePanel.Name = "s2PFilePanel";
            this.s2PFilePanel.Size = new System.Drawing.Size(419, 169);
            this.s2PFilePanel.TabIndex = 26;
            // 
            // port1S2pFileGrpBox
            // 
            this.port1S2pFileGrpBox.Controls.Add(this.browsePortXBtn);
            this.port1S2pFileGrpBox.Controls.Add(this.port1FileText);
            this.port1S2pFileGrpBox.Controls.Add(this.port1Label);
            this.port1S2pFileGrpBox.Location = new System.Drawing.Point(3, 1);
            this.port1S2pFileGrpBox.Margin = new System.Windows.Forms.Padding(1);
            this.port1S2pFileGrpBox.Name = "port1S2pFileGrpBox";
            this.port1S2pFileGrpBox.Size = new System.Drawing.Size(413, 42);
            this.port1S2pFileGrpBox.TabIndex = 22;
            this.port1S2pFileGrpBox.TabStop = false;
            // 
            // browsePortXBtn
            // 
            this.browsePortXBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.browsePortXBtn.Location = new System.Drawing.Point(322, 14);
            this.browsePortXBtn.Name = "browsePortXBtn";
            this.browsePortXBtn.Size = new System.Drawing.Size(87, 25);
            this.browsePortXBtn.TabIndex = 11;
            this.browsePortXBtn.Text = "Browse";
            this.browsePortXBtn.UseVisualStyleBackColor = true;
            this.browsePortXBtn.Click += new System.EventHandler(this.browsePortXBtn_Click);
            // 
            // port1FileText
            // 
            this.port1FileText.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.port1FileText.Enabled = false;
            this.port1FileText.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.port1FileText.Location = new System.Drawing.Point(144, 14);
            this.port1FileText.Name = "port1FileText";
            this.port1FileText.ReadOnly = true;
            this.port1FileText.Size = new System.Drawing.Size(172, 20);
            this.port1FileText.TabIndex = 10;
            this.port1FileText.Text = "Select file";
            // 
            // port1Label
            // 
            this.port1Label.AutoSize = true;
            this.port1Label.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.port1Label.Location = new System.Drawing.Point(7, 14);
            this.port1Label.Name = "port1Label";
            this.port1Label.Size = new System.Drawing.Size(68, 13);
            this.port1Label.TabIndex = 8;
            this.port1Label.Text = "Port 1 S2P:";
            // 
            // port4S2pFileGrpBox
            // 
            this.port4S2pFileGrpBox.Controls.Add(this.port4FileLabel);
            this.port4S2pFileGrpBox.Controls.Add(this.browsePortZBtn);
            this.port4S2pFileGrpBox.Controls.Add(this.port4FileText);
            this.port4S2pFileGrpBox.Location = new System.Drawing.Point(3, 123);
            this.port4S2pFileGrpBox.Name = "port4S2pFileGrpBox";
            this.port4S2pFileGrpBox.Size = new System.Drawing.Size(413, 42);
            this.port4S2pFileGrpBox.TabIndex = 25;
            this.port4S2pFileGrpBox.TabStop = false;
            // 
            // port4FileLabel
            // 
            this.port4FileLabel.AutoSize = true;
            this.port4FileLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.port4FileLabel.Location = new System.Drawing.Point(6, 16);
            this.port4FileLabel.Name = "port4FileLabel";
            this.port4FileLabel.Size = new System.Drawing.Size(68, 13);
            this.port4FileLabel.TabIndex = 16;
            this.port4FileLabel.Text = "Port 4 S2P:";
            // 
            // browsePortZBtn
            // 
            this.browsePortZBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.browsePortZBtn.Location = new System.Drawing.Point(321, 11);
            this.browsePortZBtn.Name = "browsePortZBtn";
            this.browsePortZBtn.Size = new System.Drawing.Size(87, 25);
            this.browsePortZBtn.TabIndex = 21;
            this.browsePortZBtn.Text = "Browse";
            this.browsePortZBtn.UseVisualStyleBackColor = true;
            this.browsePortZBtn.Click += new System.EventHandler(this.browsePortZBtn_Click);
            // 
            // port4FileText
            // 
            this.port4FileText.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.port4FileText.Enabled = false;
            this.port4FileText.HideSelection = false;
            this.port4FileText.Location = new System.Drawing.Point(143, 16);
            this.port4FileText.Name = "port4FileText";
            this.port4FileText.ReadOnly = true;
            this.port4FileText.Size = new System.Drawing.Size(172, 20);
            this.port4FileText.TabIndex = 20;
            this.port4FileText.Text = "Select file";
            // 
            // port2S2pFileGrpBox
            // 
            this.port2S2pFileGrpBox.Controls.Add(this.port2FileText);
            this.port2S2pFileGrpBox.Controls.Add(this.browsePortYBtn);
            this.port2S2pFileGrpBox.Controls.Add(this.port2FileLabel);
            this.port2S2pFileGrpBox.Location = new System.Drawing.Point(3, 41);
            this.port2S2pFileGrpBox.Name = "port2S2pFileGrpBox";
            this.port2S2pFileGrpBox.Size = new System.Drawing.Size(413, 42);
            this.port2S2pFileGrpBox.TabIndex = 23;
            this.port2S2pFileGrpBox.TabStop = false;
            // 
            // port2FileText
            // 
            this.port2FileText.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.port2FileText.Enabled = false;
            this.port2FileText.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.port2FileText.Location = new System.Drawing.Point(142, 15);
            this.port2FileText.Name = "port2FileText";
            this.port2FileText.ReadOnly = true;
            this.port2FileText.Size = new System.Drawing.Size(172, 20);
            this.port2FileText.TabIndex = 12;
            this.port2FileText.Text = "Select file";
            // 
            // browsePortYBtn
            // 
            this.browsePortYBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.browsePortYBtn.Location = new System.Drawing.Point(320, 10);
            this.browsePortYBtn.Name = "browsePortYBtn";
            this.browsePortYBtn.Size = new System.Drawing.Size(87, 25);
            this.browsePortYBtn.TabIndex = 13;
            this.browsePortYBtn.Text = "Browse";
            this.browsePortYBtn.UseVisualStyleBackColor = true;
            this.browsePortYBtn.Click += new System.EventHandler(this.browsePortYBtn_Click);
            // 
            // port2FileLabel
            // 
            this.port2FileLabel.AutoSize = true;
            this.port2FileLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.port2FileLabel.Location = new System.Drawing.Point(5, 15);
            this.port2FileLabel.Name = "port2FileLabel";
            this.port2FileLabel.Size = new System.Drawing.Size(68, 13);
            this.port2FileLabel.TabIndex = 7;
            this.port2FileLabel.Text = "Port 2 S2P:";
            // 
            // port3S2pFileGrpBox
            // 
            this.port3S2pFileGrpBox.Controls.Add(this.port3FileLabel);
            this.port3S2pFileGrpBox.Controls.Add(this.browsePortWBtn);
            this.port3S2pFileGrpBox.Controls.Add(this.port3FileText);
            this.port3S2pFileGrpBox.Location = new System.Drawing.Point(3, 82);
            this.port3S2pFileGrpBox.Name = "port3S2pFileGrpBox";
            this.port3S2pFileGrpBox.Size = new System.Drawing.Size(413, 42);
            this.port3S2pFileGrpBox.TabIndex = 24;
            this.port3S2pFileGrpBox.TabStop = false;
            // 
            // port3FileLabel
            // 
            this.port3FileLabel.AutoSize = true;
            this.port3FileLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.port3FileLabel.Location = new System.Drawing.Point(5, 16);
            this.port3FileLabel.Name = "port3FileLabel";
            this.port3FileLabel.Size = new System.Drawing.Size(68, 13);
            this.port3FileLabel.TabIndex = 17;
            this.port3FileLabel.Text = "Port 3 S2P:";
            // 
            // browsePortWBtn
            // 
            this.browsePortWBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.browsePortWBtn.Location = new System.Drawing.Point(320, 16);
            this.browsePortWBtn.Name = "browsePortWBtn";
            this.browsePortWBtn.Size = new System.Drawing.Size(87, 25);
            this.browsePortWBtn.TabIndex = 19;
            this.browsePortWBtn.Text = "Browse";
            this.browsePortWBtn.UseVisualStyleBackColor = true;
            this.browsePortWBtn.Click += new System.EventHandler(this.browsePortWBtn_Click);
            // 
            // port3FileText
            // 
            this.port3FileText.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.port3FileText.Enabled = false;
            this.port3FileText.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.port3FileText.Location = new System.Drawing.Point(142, 16);
            this.port3FileText.Name = "port3FileText";
            this.port3FileText.ReadOnly = true;
            this.port3FileText.Size = new System.Drawing.Size(172, 20);
            this.port3FileText.TabIndex = 18;
            this.port3FileText.Text = "Select file";
            // 
            // ThruCharacterization
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(515, 547);
            this.DialogName = "ManualAdapterRemovalDlg";
            this.Name = "NetworkExtractionDlg";
            this.ShowIcon = false;
            this.Text = "Network Extraction";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.contentPanel.ResumeLayout(false);
            this.extractPanel.ResumeLayout(false);
            this.portSelectionPanel.ResumeLayout(false);
            this.portPairSelectionGrpBox.ResumeLayout(false);
            this.portPairSelectionGrpBox.PerformLayout();
            this.selectPortGrpBox.ResumeLayout(false);
            this.selectPortGrpBox.PerformLayout();
            this.estimatedLengthsGrpBox.ResumeLayout(false);
            this.selectDUTPortTypeGGrpBox.ResumeLayout(false);
            this.selectDUTPortTypeGGrpBox.PerformLayout();
            this.port4EstimatedLengthPanel.ResumeLayout(false);
            this.port4EstimatedLengthPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.port4EstimatedLengthPE)).EndInit();
            this.port1EstimatedLengthPanel.ResumeLayout(false);
            this.port1EstimatedLengthPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.port1EstimatedLengthPE)).EndInit();
            this.port2EstimatedLengthPanel.ResumeLayout(false);
            this.port2EstimatedLengthPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.port2EstimatedLengthPE)).EndInit();
            this.port3EstimatedLengthPanel.ResumeLayout(false);
            this.port3EstimatedLengthPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.port3EstimatedLengthPE)).EndInit();
            this.bodyPanel.ResumeLayout(false);
            this.fileSelectionPanel.ResumeLayout(false);
            this.calAGrpBox.ResumeLayout(false);
            this.calAFileSelectionWNtwPort.ResumeLayout(false);
            this.calANtwkPortGrpBox.ResumeLayout(false);
            this.calANtwkPortGrpBox.PerformLayout();
            this.fileAGrpBox.ResumeLayout(false);
            this.fileAGrpBox.PerformLayout();
            this.calAFileSelection.ResumeLayout(false);
            this.fileAGrpBoxAlt.ResumeLayout(false);
            this.fileAGrpBoxAlt.PerformLayout();
            this.calBGrpBox.ResumeLayout(false);
            this.calBFileSelectionWNtwPort.ResumeLayout(false);
            this.calBNtwkPortGrpBox.ResumeLayout(false);
            this.calBNtwkPortGrpBox.PerformLayout();
            this.fileBGrpBox.ResumeLayout(false);
            this.fileBGrpBox.PerformLayout();
            this.calBFileSelection.ResumeLayout(false);
            this.fileBGrpBoxAlt.ResumeLayout(false);
            this.fileBGrpBoxAlt.PerformLayout();
            this.zeroMatchPanel.ResumeLayout(false);
            this.zeroMatchPanel.PerformLayout();
            this.savePanel.ResumeLayout(false);
            this.savePanel.PerformLayout();
            this.s2PFilePanel.ResumeLayout(false);
            this.port1S2pFileGrpBox.ResumeLayout(false);
            this.port1S2pFileGrpBox.PerformLayout();
            this.port4S2pFileGrpBox.ResumeLayout(false);
            this.port4S2pFileGrpBox.PerformLayout();
            this.port2S2pFileGrpBox.ResumeLayout(false);
            this.port2S2pFileGrpBox.PerformLayout();
            this.port3S2pFileGrpBox.ResumeLayout(false);
            this.port3S2pFileGrpBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
