namespace SolriFen.TablesDialogsComponents.Dialogs {
    public partial class MixedModeDlg {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MixedModeDlg));
            this.cancelBtn = new System.Windows.Forms.Button();
            this.defineTypeGrpBox = new System.Windows.Forms.GroupBox();
            this.changeTraceGrpBox = new System.Windows.Forms.GroupBox();
            this.selectTraceBtn = new System.Windows.Forms.Button();
            this.diffAndOneSingletonRadioBtn = new System.Windows.Forms.RadioButton();
            this.diffAndSingletonRadioBtn = new System.Windows.Forms.RadioButton();
            this.twoDiffRadioBtn = new System.Windows.Forms.RadioButton();
            this.twoDiffPortGrpBox = new System.Windows.Forms.GroupBox();
            this.portX = new System.Windows.Forms.Button();
            this.applyToAllTraces = new System.Windows.Forms.CheckBox();
            this.portXAlt = new System.Windows.Forms.Button();
            this.dutPicPanel = new System.Windows.Forms.Panel();
            this.oneDiff1SingletonPic = new System.Windows.Forms.PictureBox();
            this.twoDiffPic = new System.Windows.Forms.PictureBox();
            this.onediff2SingletonsPic = new System.Windows.Forms.PictureBox();
            this.donePortSelection = new System.Windows.Forms.Button();
            this.portLO = new System.Windows.Forms.Label();
            this.portY = new System.Windows.Forms.Button();
            this.portJ = new System.Windows.Forms.Button();
            this.portI = new System.Windows.Forms.Button();
            this.select2diffLO = new System.Windows.Forms.Label();
            this.selectResponsePanel = new System.Windows.Forms.Panel();
            this.selectResponseTwoDiff = new System.Windows.Forms.GroupBox();
            this.applyResponse2diff = new System.Windows.Forms.Button();
            this.sd2c2 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sd1c2 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sd2c1 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sd1c1 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sc2c2 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sc1c2 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sc2c1 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sc1c1 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sc2d2 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sc1d2 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sc2d1 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sc1d1 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sd2d2 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sd1d2 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sd2d1 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sd1d1 = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.selectResponseOneSingleton = new System.Windows.Forms.GroupBox();
            this.applyResponse1Dif1Singleton = new System.Windows.Forms.Button();
            this.sccOneSingleton = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sddOneSingleton = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sdcOneSingleton = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.scdOneSingleton = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.scyOneSingleton = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sdxOneSingleton = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sdyOneSingleton = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.scxOneSingleton = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sycOneSingleton = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sxdOneSingleton = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sxcOneSingleton = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sydOneSingleton = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.syyOneSingleton = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sxxOneSingleton = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sxyOneSingleton = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.syxOneSingleton = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.oneSingletonNote = new System.Windows.Forms.Label();
            this.selectResponseTwoSingletons = new System.Windows.Forms.GroupBox();
            this.applyResponse1Diff2Singletons = new System.Windows.Forms.Button();
            this.sccTwoSingletons = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sddTwoSingletons = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sdcTwoSingletons = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.scdTwoSingletons = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.scyTwoSingletons = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sdxTwoSingletons = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sdyTwoSingletons = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.scxTwoSingletons = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sycTwoSingletons = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sxdTwoSingletons = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sxcTwoSingletons = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sydTwoSingletons = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.syyTwoSingletons = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sxxTwoSingletons = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.sxyTwoSingletons = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.syxTwoSingletons = new SolriFen.TablesDialogsComponents.DialogItems.ButtonRadio();
            this.oneDiff2SingletonNote = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.defineTypeGrpBox.SuspendLayout();
            this.changeTraceGrpBox.SuspendLayout();
            this.twoDiffPortGrpBox.SuspendLayout();
            this.dutPicPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oneDiff1SingletonPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.twoDiffPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.onediff2SingletonsPic)).BeginInit();
            this.selectResponsePanel.SuspendLayout();
            this.selectResponseTwoDiff.SuspendLayout();
            this.selectResponseOneSingleton.SuspendLayout();
            this.selectResponseTwoSingletons.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.groupBox1);
            this.scrollablePanel.Controls.Add(this.selectResponsePanel);
            this.scrollablePanel.Controls.Add(this.cancelBtn);
            this.scrollablePanel.Margin = new System.Windows.Forms.Padding(0);
            this.scrollablePanel.Size = new System.Drawing.Size(611, 693);
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.BottomToolStripPanel
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Margin = new System.Windows.Forms.Padding(4);
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(611, 693);
            // 
            // toolStripContainer.LeftToolStripPanel
            // 
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.Margin = new System.Windows.Forms.Padding(4);
            // 
            // toolStripContainer.RightToolStripPanel
            // 
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(611, 718);
            // 
            // toolStripContainer.TopToolStripPanel
            // 
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // cancelBtn
            // 
            this.cancelBtn.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelBtn.Location = new System.Drawing.Point(477, 651);
            this.cancelBtn.Margin = new System.Windows.Forms.Padding(4);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(104, 38);
            this.cancelBtn.TabIndex = 5;
            this.cancelBtn.Text = "Close";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // defineTypeGrpBox
            // 
            this.defineTypeGrpBox.Controls.Add(this.changeTraceGrpBox);
            this.defineTypeGrpBox.Controls.Add(this.diffAndOneSingletonRadioBtn);
            this.defineTypeGrpBox.Controls.Add(this.diffAndSingletonRadioBtn);
            this.defineTypeGrpBox.Controls.Add(this.twoDiffRadioBtn);
            this.defineTypeGrpBox.Location = new System.Drawing.Point(9, 13);
            this.defineTypeGrpBox.Margin = new System.Windows.Forms.Padding(4);
            this.defineTypeGrpBox.Name = "defineTypeGrpBox";
            this.defineTypeGrpBox.Padding = new System.Windows.Forms.Padding(4);
            this.defineTypeGrpBox.Size = new System.Drawing.Size(546, 88);
            this.defineTypeGrpBox.TabIndex = 2;
            this.defineTypeGrpBox.TabStop = false;
            this.defineTypeGrpBox.Text = "Define Balanced Port Pair/s";
            // 
            // changeTraceGrpBox
            // 
            this.changeTraceGrpBox.Controls.Add(this.selectTraceBtn);
            this.changeTraceGrpBox.Location = new System.Drawing.Point(404, 22);
            this.changeTraceGrpBox.Name = "changeTraceGrpBox";
            this.changeTraceGrpBox.Size = new System.Drawing.Size(111, 57);
            this.changeTraceGrpBox.TabIndex = 21;
            this.changeTraceGrpBox.TabStop = false;
            this.changeTraceGrpBox.Text = "Change Trace";
            // 
            // selectTraceBtn
            // 
            this.selectTraceBtn.BackColor = System.Drawing.SystemColors.ControlLight;
            this.selectTraceBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectTraceBtn.Location = new System.Drawing.Point(3, 18);
            this.selectTraceBtn.Name = "selectTraceBtn";
            this.selectTraceBtn.Size = new System.Drawing.Size(105, 36);
            this.selectTraceBtn.TabIndex = 19;
            this.selectTraceBtn.Text = "1";
            this.selectTraceBtn.UseVisualStyleBackColor = false;
            this.selectTraceBtn.Click += new System.EventHandler(this.selectTraceBtn_Click);
            // 
            // diffAndOneSingletonRadioBtn
            // 
            this.diffAndOneSingletonRadioBtn.AutoSize = true;
            this.diffAndOneSingletonRadioBtn.Location = new System.Drawing.Point(27, 41);
            this.diffAndOneSingletonRadioBtn.Margin = new System.Windows.Forms.Padding(4);
            this.diffAndOneSingletonRadioBtn.Name = "diffAndOneSingletonRadioBtn";
            this.diffAndOneSingletonRadioBtn.Size = new System.Drawing.Size(257, 20);
            this.diffAndOneSingletonRadioBtn.TabIndex = 3;
            this.diffAndOneSingletonRadioBtn.TabStop = true;
            this.diffAndOneSingletonRadioBtn.Text = "One Differential Pair and One Singleton";
            this.diffAndOneSingletonRadioBtn.UseVisualStyleBackColor = true;
            this.diffAndOneSingletonRadioBtn.CheckedChanged += new System.EventHandler(this.portPairType_CheckedChanged);
            // 
            // diffAndSingletonRadioBtn
            // 
            this.diffAndSingletonRadioBtn.AutoSize = true;
            this.diffAndSingletonRadioBtn.Location = new System.Drawing.Point(27, 60);
            this.diffAndSingletonRadioBtn.Margin = new System.Windows.Forms.Padding(4);
            this.diffAndSingletonRadioBtn.Name = "diffAndSingletonRadioBtn";
            this.diffAndSingletonRadioBtn.Size = new System.Drawing.Size(265, 20);
            this.diffAndSingletonRadioBtn.TabIndex = 2;
            this.diffAndSingletonRadioBtn.TabStop = true;
            this.diffAndSingletonRadioBtn.Text = "One Differential Pair and Two Singletons";
            this.diffAndSingletonRadioBtn.UseVisualStyleBackColor = true;
            this.diffAndSingletonRadioBtn.CheckedChanged += new System.EventHandler(this.portPairType_CheckedChanged);
            // 
            // twoDiffRadioBtn
            // 
            this.twoDiffRadioBtn.AutoSize = true;
            this.twoDiffRadioBtn.Checked = true;
            this.twoDiffRadioBtn.Location = new System.Drawing.Point(27, 23);
            this.twoDiffRadioBtn.Margin = new System.Windows.Forms.Padding(4);
            this.twoDiffRadioBtn.Name = "twoDiffRadioBtn";
            this.twoDiffRadioBtn.Size = new System.Drawing.Size(152, 20);
            this.twoDiffRadioBtn.TabIndex = 1;
            this.twoDiffRadioBtn.TabStop = true;
            this.twoDiffRadioBtn.Text = "Two Differential Pairs";
            this.twoDiffRadioBtn.UseVisualStyleBackColor = true;
            this.twoDiffRadioBtn.CheckedChanged += new System.EventHandler(this.portPairType_CheckedChanged);
            // 
            // twoDiffPortGrpBox
            // 
            this.twoDiffPortGrpBox.Controls.Add(this.portX);
            this.twoDiffPortGrpBox.Controls.Add(this.applyToAllTraces);
            this.twoDiffPortGrpBox.Controls.Add(this.portXAlt);
            this.twoDiffPortGrpBox.Controls.Add(this.dutPicPanel);
            this.twoDiffPortGrpBox.Controls.Add(this.donePortSelection);
            this.twoDiffPortGrpBox.Controls.Add(this.portLO);
            this.twoDiffPortGrpBox.Controls.Add(this.portY);
            this.twoDiffPortGrpBox.Controls.Add(this.portJ);
            this.twoDiffPortGrpBox.Controls.Add(this.portI);
            this.twoDiffPortGrpBox.Controls.Add(this.select2diffLO);
            this.twoDiffPortGrpBox.Location = new System.Drawing.Point(9, 109);
            this.twoDiffPortGrpBox.Margin = new System.Windows.Forms.Padding(4);
            this.twoDiffPortGrpBox.Name = "twoDiffPortGrpBox";
            this.twoDiffPortGrpBox.Padding = new System.Windows.Forms.Padding(4);
            this.twoDiffPortGrpBox.Size = new System.Drawing.Size(546, 214);
            this.twoDiffPortGrpBox.TabIndex = 17;
            this.twoDiffPortGrpBox.TabStop = false;
            this.twoDiffPortGrpBox.Text = "Assign DUT Ports to VNA Ports(2 Diff)";
            // 
            // portX
            // 
            this.portX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.portX.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.portX.Location = new System.Drawing.Point(432, 57);
            this.portX.Margin = new System.Windows.Forms.Padding(4);
            this.portX.Name = "portX";
            this.portX.Size = new System.Drawing.Size(83, 32);
            this.portX.TabIndex = 4;
            this.portX.Text = "Port 3";
            this.portX.UseVisualStyleBackColor = false;
            this.portX.Click += new System.EventHandler(this.portX_Click);
            // 
            // applyToAllTraces
            // 
            this.applyToAllTraces.AutoSize = true;
            this.applyToAllTraces.Location = new System.Drawing.Point(11, 187);
            this.applyToAllTraces.Margin = new System.Windows.Forms.Padding(0);
            this.applyToAllTraces.Name = "applyToAllTraces";
            this.applyToAllTraces.Size = new System.Drawing.Size(200, 20);
            this.applyToAllTraces.TabIndex = 11;
            this.applyToAllTraces.Text = "Apply selections to all traces.";
            this.applyToAllTraces.UseVisualStyleBackColor = true;
            this.applyToAllTraces.CheckedChanged += new System.EventHandler(this.applyToAllTraces_CheckedChanged);
            // 
            // portXAlt
            // 
            this.portXAlt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.portXAlt.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.portXAlt.Location = new System.Drawing.Point(432, 86);
            this.portXAlt.Margin = new System.Windows.Forms.Padding(4);
            this.portXAlt.Name = "portXAlt";
            this.portXAlt.Size = new System.Drawing.Size(83, 32);
            this.portXAlt.TabIndex = 10;
            this.portXAlt.Text = "Port 3";
            this.portXAlt.UseVisualStyleBackColor = false;
            this.portXAlt.Click += new System.EventHandler(this.portXAlt_Click);
            // 
            // dutPicPanel
            // 
            this.dutPicPanel.Controls.Add(this.oneDiff1SingletonPic);
            this.dutPicPanel.Controls.Add(this.twoDiffPic);
            this.dutPicPanel.Controls.Add(this.onediff2SingletonsPic);
            this.dutPicPanel.Location = new System.Drawing.Point(142, 38);
            this.dutPicPanel.Name = "dutPicPanel";
            this.dutPicPanel.Size = new System.Drawing.Size(245, 115);
            this.dutPicPanel.TabIndex = 9;
            // 
            // oneDiff1SingletonPic
            // 
            this.oneDiff1SingletonPic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oneDiff1SingletonPic.Image = global::SolriFen.Properties.Resources.oneDiffOneSingleton54;
            this.oneDiff1SingletonPic.InitialImage = global::SolriFen.Properties.Resources.C2R2R1;
            this.oneDiff1SingletonPic.Location = new System.Drawing.Point(0, 0);
            this.oneDiff1SingletonPic.Margin = new System.Windows.Forms.Padding(4);
            this.oneDiff1SingletonPic.Name = "oneDiff1SingletonPic";
            this.oneDiff1SingletonPic.Size = new System.Drawing.Size(245, 115);
            this.oneDiff1SingletonPic.TabIndex = 10;
            this.oneDiff1SingletonPic.TabStop = false;
            // 
            // twoDiffPic
            // 
            this.twoDiffPic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.twoDiffPic.Image = global::SolriFen.Properties.Resources.twoDiff54;
            this.twoDiffPic.InitialImage = global::SolriFen.Properties.Resources.C2R2R1;
            this.twoDiffPic.Location = new System.Drawing.Point(0, 0);
            this.twoDiffPic.Margin = new System.Windows.Forms.Padding(4);
            this.twoDiffPic.Name = "twoDiffPic";
            this.twoDiffPic.Size = new System.Drawing.Size(245, 115);
            this.twoDiffPic.TabIndex = 0;
            this.twoDiffPic.TabStop = false;
            // 
            // onediff2SingletonsPic
            // 
            this.onediff2SingletonsPic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.onediff2SingletonsPic.Image = ((System.Drawing.Image)(resources.GetObject("onediff2SingletonsPic.Image")));
            this.onediff2SingletonsPic.InitialImage = global::SolriFen.Properties.Resources.C2R2R1;
            this.onediff2SingletonsPic.Location = new System.Drawing.Point(0, 0);
            this.onediff2SingletonsPic.Margin = new System.Windows.Forms.Padding(4);
            this.onediff2SingletonsPic.Name = "onediff2SingletonsPic";
            this.onediff2SingletonsPic.Size = new System.Drawing.Size(245, 115);
            this.onediff2SingletonsPic.TabIndex = 8;
            this.onediff2SingletonsPic.TabStop = false;
            // 
            // donePortSelection
            // 
            this.donePortSelection.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.donePortSelection.Location = new System.Drawing.Point(210, 160);
            this.donePortSelection.Margin = new System.Windows.Forms.Padding(0);
            this.donePortSelection.Name = "donePortSelection";
            this.donePortSelection.Size = new System.Drawing.Size(111, 32);
            this.donePortSelection.TabIndex = 7;
            this.donePortSelection.Text = "Apply";
            this.donePortSelection.UseVisualStyleBackColor = true;
            this.donePortSelection.Click += new System.EventHandler(this.donePortSelection_Click);
            // 
            // portLO
            // 
            this.portLO.AutoSize = true;
            this.portLO.ForeColor = System.Drawing.Color.Blue;
            this.portLO.Location = new System.Drawing.Point(259, 19);
            this.portLO.Name = "portLO";
            this.portLO.Size = new System.Drawing.Size(61, 16);
            this.portLO.TabIndex = 6;
            this.portLO.Text = "(1:2):(3:4)";
            // 
            // portY
            // 
            this.portY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.portY.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.portY.Location = new System.Drawing.Point(432, 112);
            this.portY.Margin = new System.Windows.Forms.Padding(4);
            this.portY.Name = "portY";
            this.portY.Size = new System.Drawing.Size(83, 32);
            this.portY.TabIndex = 5;
            this.portY.Text = "Port 4";
            this.portY.UseVisualStyleBackColor = false;
            this.portY.Click += new System.EventHandler(this.portY_Click);
            // 
            // portJ
            // 
            this.portJ.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.portJ.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.portJ.Location = new System.Drawing.Point(30, 111);
            this.portJ.Margin = new System.Windows.Forms.Padding(4);
            this.portJ.Name = "portJ";
            this.portJ.Size = new System.Drawing.Size(83, 32);
            this.portJ.TabIndex = 3;
            this.portJ.Text = "Port 2";
            this.portJ.UseVisualStyleBackColor = false;
            this.portJ.Click += new System.EventHandler(this.portJ_Click);
            // 
            // portI
            // 
            this.portI.BackColor = System.Drawing.Color.Yellow;
            this.portI.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.portI.Location = new System.Drawing.Point(30, 57);
            this.portI.Margin = new System.Windows.Forms.Padding(4);
            this.portI.Name = "portI";
            this.portI.Size = new System.Drawing.Size(83, 32);
            this.portI.TabIndex = 2;
            this.portI.Text = "Port 1";
            this.portI.UseVisualStyleBackColor = false;
            this.portI.Click += new System.EventHandler(this.portI_Click);
            // 
            // select2diffLO
            // 
            this.select2diffLO.AutoSize = true;
            this.select2diffLO.Location = new System.Drawing.Point(8, 19);
            this.select2diffLO.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.select2diffLO.Name = "select2diffLO";
            this.select2diffLO.Size = new System.Drawing.Size(244, 16);
            this.select2diffLO.TabIndex = 1;
            this.select2diffLO.Text = "Toggle for appropriate port assignment:";
            // 
            // selectResponsePanel
            // 
            this.selectResponsePanel.Controls.Add(this.selectResponseTwoDiff);
            this.selectResponsePanel.Controls.Add(this.selectResponseOneSingleton);
            this.selectResponsePanel.Controls.Add(this.selectResponseTwoSingletons);
            this.selectResponsePanel.Location = new System.Drawing.Point(19, 338);
            this.selectResponsePanel.Name = "selectResponsePanel";
            this.selectResponsePanel.Size = new System.Drawing.Size(562, 306);
            this.selectResponsePanel.TabIndex = 18;
            // 
            // selectResponseTwoDiff
            // 
            this.selectResponseTwoDiff.Controls.Add(this.applyResponse2diff);
            this.selectResponseTwoDiff.Controls.Add(this.sd2c2);
            this.selectResponseTwoDiff.Controls.Add(this.sd1c2);
            this.selectResponseTwoDiff.Controls.Add(this.sd2c1);
            this.selectResponseTwoDiff.Controls.Add(this.sd1c1);
            this.selectResponseTwoDiff.Controls.Add(this.sc2c2);
            this.selectResponseTwoDiff.Controls.Add(this.sc1c2);
            this.selectResponseTwoDiff.Controls.Add(this.sc2c1);
            this.selectResponseTwoDiff.Controls.Add(this.sc1c1);
            this.selectResponseTwoDiff.Controls.Add(this.sc2d2);
            this.selectResponseTwoDiff.Controls.Add(this.sc1d2);
            this.selectResponseTwoDiff.Controls.Add(this.sc2d1);
            this.selectResponseTwoDiff.Controls.Add(this.sc1d1);
            this.selectResponseTwoDiff.Controls.Add(this.sd2d2);
            this.selectResponseTwoDiff.Controls.Add(this.sd1d2);
            this.selectResponseTwoDiff.Controls.Add(this.sd2d1);
            this.selectResponseTwoDiff.Controls.Add(this.sd1d1);
            this.selectResponseTwoDiff.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectResponseTwoDiff.Location = new System.Drawing.Point(0, 0);
            this.selectResponseTwoDiff.Name = "selectResponseTwoDiff";
            this.selectResponseTwoDiff.Size = new System.Drawing.Size(562, 306);
            this.selectResponseTwoDiff.TabIndex = 19;
            this.selectResponseTwoDiff.TabStop = false;
            this.selectResponseTwoDiff.Text = "Select Response (2 Differential)";
            // 
            // applyResponse2diff
            // 
            this.applyResponse2diff.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.applyResponse2diff.Location = new System.Drawing.Point(212, 265);
            this.applyResponse2diff.Margin = new System.Windows.Forms.Padding(4);
            this.applyResponse2diff.Name = "applyResponse2diff";
            this.applyResponse2diff.Size = new System.Drawing.Size(111, 32);
            this.applyResponse2diff.TabIndex = 35;
            this.applyResponse2diff.Text = "Apply";
            this.applyResponse2diff.UseVisualStyleBackColor = true;
            this.applyResponse2diff.Click += new System.EventHandler(this.applyResponse_Click);
            // 
            // sd2c2
            // 
            this.sd2c2.AutoSize = true;
            this.sd2c2.BackGroundColor = System.Drawing.Color.Red;
            this.sd2c2.BorderColor = System.Drawing.Color.Red;
            this.sd2c2.FillRect = false;
            this.sd2c2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sd2c2.Location = new System.Drawing.Point(402, 87);
            this.sd2c2.Name = "sd2c2";
            this.sd2c2.Padding = new System.Windows.Forms.Padding(15);
            this.sd2c2.Size = new System.Drawing.Size(103, 50);
            this.sd2c2.TabIndex = 7;
            this.sd2c2.TabStop = true;
            this.sd2c2.Text = "SD2C2";
            this.sd2c2.UseVisualStyleBackColor = true;
            this.sd2c2.CheckedChanged += new System.EventHandler(this.twoDiffResponseSelect_CheckedChanged);
            // 
            // sd1c2
            // 
            this.sd1c2.AutoSize = true;
            this.sd1c2.BackGroundColor = System.Drawing.Color.Red;
            this.sd1c2.BorderColor = System.Drawing.Color.Red;
            this.sd1c2.FillRect = false;
            this.sd1c2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sd1c2.Location = new System.Drawing.Point(402, 31);
            this.sd1c2.Name = "sd1c2";
            this.sd1c2.Padding = new System.Windows.Forms.Padding(15);
            this.sd1c2.Size = new System.Drawing.Size(103, 50);
            this.sd1c2.TabIndex = 6;
            this.sd1c2.TabStop = true;
            this.sd1c2.Text = "SD1C2";
            this.sd1c2.UseVisualStyleBackColor = true;
            this.sd1c2.CheckedChanged += new System.EventHandler(this.twoDiffResponseSelect_CheckedChanged);
            // 
            // sd2c1
            // 
            this.sd2c1.AutoSize = true;
            this.sd2c1.BackGroundColor = System.Drawing.Color.Red;
            this.sd2c1.BorderColor = System.Drawing.Color.Red;
            this.sd2c1.FillRect = false;
            this.sd2c1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sd2c1.Location = new System.Drawing.Point(293, 87);
            this.sd2c1.Name = "sd2c1";
            this.sd2c1.Padding = new System.Windows.Forms.Padding(15);
            this.sd2c1.Size = new System.Drawing.Size(103, 50);
            this.sd2c1.TabIndex = 5;
            this.sd2c1.TabStop = true;
            this.sd2c1.Text = "SD2C1";
            this.sd2c1.UseVisualStyleBackColor = true;
            this.sd2c1.CheckedChanged += new System.EventHandler(this.twoDiffResponseSelect_CheckedChanged);
            // 
            // sd1c1
            // 
            this.sd1c1.AutoSize = true;
            this.sd1c1.BackGroundColor = System.Drawing.Color.Red;
            this.sd1c1.BorderColor = System.Drawing.Color.Red;
            this.sd1c1.FillRect = false;
            this.sd1c1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sd1c1.Location = new System.Drawing.Point(293, 31);
            this.sd1c1.Name = "sd1c1";
            this.sd1c1.Padding = new System.Windows.Forms.Padding(15);
            this.sd1c1.Size = new System.Drawing.Size(103, 50);
            this.sd1c1.TabIndex = 4;
            this.sd1c1.TabStop = true;
            this.sd1c1.Text = "SD1C1";
            this.sd1c1.UseVisualStyleBackColor = true;
            this.sd1c1.CheckedChanged += new System.EventHandler(this.twoDiffResponseSelect_CheckedChanged);
            // 
            // sc2c2
            // 
            this.sc2c2.AutoSize = true;
            this.sc2c2.BackGroundColor = System.Drawing.Color.Yellow;
            this.sc2c2.BorderColor = System.Drawing.Color.Yellow;
            this.sc2c2.FillRect = false;
            this.sc2c2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sc2c2.Location = new System.Drawing.Point(403, 208);
            this.sc2c2.Name = "sc2c2";
            this.sc2c2.Padding = new System.Windows.Forms.Padding(15);
            this.sc2c2.Size = new System.Drawing.Size(102, 50);
            this.sc2c2.TabIndex = 15;
            this.sc2c2.TabStop = true;
            this.sc2c2.Text = "SC2C2";
            this.sc2c2.UseVisualStyleBackColor = true;
            this.sc2c2.CheckedChanged += new System.EventHandler(this.twoDiffResponseSelect_CheckedChanged);
            // 
            // sc1c2
            // 
            this.sc1c2.AutoSize = true;
            this.sc1c2.BackGroundColor = System.Drawing.Color.Yellow;
            this.sc1c2.BorderColor = System.Drawing.Color.Yellow;
            this.sc1c2.FillRect = false;
            this.sc1c2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sc1c2.Location = new System.Drawing.Point(403, 152);
            this.sc1c2.Name = "sc1c2";
            this.sc1c2.Padding = new System.Windows.Forms.Padding(15);
            this.sc1c2.Size = new System.Drawing.Size(102, 50);
            this.sc1c2.TabIndex = 14;
            this.sc1c2.TabStop = true;
            this.sc1c2.Text = "SC1C2";
            this.sc1c2.UseVisualStyleBackColor = true;
            this.sc1c2.CheckedChanged += new System.EventHandler(this.twoDiffResponseSelect_CheckedChanged);
            // 
            // sc2c1
            // 
            this.sc2c1.AutoSize = true;
            this.sc2c1.BackGroundColor = System.Drawing.Color.Yellow;
            this.sc2c1.BorderColor = System.Drawing.Color.Yellow;
            this.sc2c1.FillRect = false;
            this.sc2c1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sc2c1.Location = new System.Drawing.Point(293, 208);
            this.sc2c1.Name = "sc2c1";
            this.sc2c1.Padding = new System.Windows.Forms.Padding(15);
            this.sc2c1.Size = new System.Drawing.Size(102, 50);
            this.sc2c1.TabIndex = 13;
            this.sc2c1.TabStop = true;
            this.sc2c1.Text = "SC2C1";
            this.sc2c1.UseVisualStyleBackColor = true;
            this.sc2c1.CheckedChanged += new System.EventHandler(this.twoDiffResponseSelect_CheckedChanged);
            // 
            // sc1c1
            // 
            this.sc1c1.AutoSize = true;
            this.sc1c1.BackGroundColor = System.Drawing.Color.Yellow;
            this.sc1c1.BorderColor = System.Drawing.Color.Yellow;
            this.sc1c1.FillRect = false;
            this.sc1c1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sc1c1.Location = new System.Drawing.Point(293, 152);
            this.sc1c1.Name = "sc1c1";
            this.sc1c1.Padding = new System.Windows.Forms.Padding(15);
            this.sc1c1.Size = new System.Drawing.Size(102, 50);
            this.sc1c1.TabIndex = 12;
            this.sc1c1.TabStop = true;
            this.sc1c1.Text = "SC1C1";
            this.sc1c1.UseVisualStyleBackColor = true;
            this.sc1c1.CheckedChanged += new System.EventHandler(this.twoDiffResponseSelect_CheckedChanged);
            // 
            // sc2d2
            // 
            this.sc2d2.AutoSize = true;
            this.sc2d2.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sc2d2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.sc2d2.FillRect = false;
            this.sc2d2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sc2d2.Location = new System.Drawing.Point(175, 208);
            this.sc2d2.Name = "sc2d2";
            this.sc2d2.Padding = new System.Windows.Forms.Padding(15);
            this.sc2d2.Size = new System.Drawing.Size(103, 50);
            this.sc2d2.TabIndex = 11;
            this.sc2d2.TabStop = true;
            this.sc2d2.Text = "SC2D2";
            this.sc2d2.UseVisualStyleBackColor = true;
            this.sc2d2.CheckedChanged += new System.EventHandler(this.twoDiffResponseSelect_CheckedChanged);
            // 
            // sc1d2
            // 
            this.sc1d2.AutoSize = true;
            this.sc1d2.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sc1d2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.sc1d2.FillRect = false;
            this.sc1d2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sc1d2.Location = new System.Drawing.Point(175, 152);
            this.sc1d2.Name = "sc1d2";
            this.sc1d2.Padding = new System.Windows.Forms.Padding(15);
            this.sc1d2.Size = new System.Drawing.Size(103, 50);
            this.sc1d2.TabIndex = 10;
            this.sc1d2.TabStop = true;
            this.sc1d2.Text = "SC1D2";
            this.sc1d2.UseVisualStyleBackColor = true;
            this.sc1d2.CheckedChanged += new System.EventHandler(this.twoDiffResponseSelect_CheckedChanged);
            // 
            // sc2d1
            // 
            this.sc2d1.AutoSize = true;
            this.sc2d1.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sc2d1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.sc2d1.FillRect = false;
            this.sc2d1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sc2d1.Location = new System.Drawing.Point(65, 208);
            this.sc2d1.Name = "sc2d1";
            this.sc2d1.Padding = new System.Windows.Forms.Padding(15);
            this.sc2d1.Size = new System.Drawing.Size(103, 50);
            this.sc2d1.TabIndex = 9;
            this.sc2d1.TabStop = true;
            this.sc2d1.Text = "SC2D1";
            this.sc2d1.UseVisualStyleBackColor = true;
            this.sc2d1.CheckedChanged += new System.EventHandler(this.twoDiffResponseSelect_CheckedChanged);
            // 
            // sc1d1
            // 
            this.sc1d1.AutoSize = true;
            this.sc1d1.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sc1d1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.sc1d1.FillRect = false;
            this.sc1d1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sc1d1.Location = new System.Drawing.Point(64, 152);
            this.sc1d1.Name = "sc1d1";
            this.sc1d1.Padding = new System.Windows.Forms.Padding(15);
            this.sc1d1.Size = new System.Drawing.Size(103, 50);
            this.sc1d1.TabIndex = 8;
            this.sc1d1.TabStop = true;
            this.sc1d1.Text = "SC1D1";
            this.sc1d1.UseVisualStyleBackColor = true;
            this.sc1d1.CheckedChanged += new System.EventHandler(this.twoDiffResponseSelect_CheckedChanged);
            // 
            // sd2d2
            // 
            this.sd2d2.AutoSize = true;
            this.sd2d2.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sd2d2.BorderColor = System.Drawing.Color.Blue;
            this.sd2d2.FillRect = false;
            this.sd2d2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sd2d2.Location = new System.Drawing.Point(174, 87);
            this.sd2d2.Name = "sd2d2";
            this.sd2d2.Padding = new System.Windows.Forms.Padding(15);
            this.sd2d2.Size = new System.Drawing.Size(104, 50);
            this.sd2d2.TabIndex = 3;
            this.sd2d2.TabStop = true;
            this.sd2d2.Text = "SD2D2";
            this.sd2d2.UseVisualStyleBackColor = true;
            this.sd2d2.CheckedChanged += new System.EventHandler(this.twoDiffResponseSelect_CheckedChanged);
            // 
            // sd1d2
            // 
            this.sd1d2.AutoSize = true;
            this.sd1d2.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sd1d2.BorderColor = System.Drawing.Color.Blue;
            this.sd1d2.FillRect = false;
            this.sd1d2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sd1d2.Location = new System.Drawing.Point(174, 31);
            this.sd1d2.Name = "sd1d2";
            this.sd1d2.Padding = new System.Windows.Forms.Padding(15);
            this.sd1d2.Size = new System.Drawing.Size(104, 50);
            this.sd1d2.TabIndex = 2;
            this.sd1d2.TabStop = true;
            this.sd1d2.Text = "SD1D2";
            this.sd1d2.UseVisualStyleBackColor = true;
            this.sd1d2.CheckedChanged += new System.EventHandler(this.twoDiffResponseSelect_CheckedChanged);
            // 
            // sd2d1
            // 
            this.sd2d1.AutoSize = true;
            this.sd2d1.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sd2d1.BorderColor = System.Drawing.Color.Blue;
            this.sd2d1.FillRect = false;
            this.sd2d1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sd2d1.Location = new System.Drawing.Point(64, 87);
            this.sd2d1.Name = "sd2d1";
            this.sd2d1.Padding = new System.Windows.Forms.Padding(15);
            this.sd2d1.Size = new System.Drawing.Size(104, 50);
            this.sd2d1.TabIndex = 1;
            this.sd2d1.TabStop = true;
            this.sd2d1.Text = "SD2D1";
            this.sd2d1.UseVisualStyleBackColor = true;
            this.sd2d1.CheckedChanged += new System.EventHandler(this.twoDiffResponseSelect_CheckedChanged);
            // 
            // sd1d1
            // 
            this.sd1d1.AutoSize = true;
            this.sd1d1.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sd1d1.BorderColor = System.Drawing.Color.Blue;
            this.sd1d1.FillRect = false;
            this.sd1d1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sd1d1.Location = new System.Drawing.Point(64, 31);
            this.sd1d1.Name = "sd1d1";
            this.sd1d1.Padding = new System.Windows.Forms.Padding(15);
            this.sd1d1.Size = new System.Drawing.Size(104, 50);
            this.sd1d1.TabIndex = 0;
            this.sd1d1.TabStop = true;
            this.sd1d1.Text = "SD1D1";
            this.sd1d1.UseVisualStyleBackColor = true;
            this.sd1d1.CheckedChanged += new System.EventHandler(this.twoDiffResponseSelect_CheckedChanged);
            // 
            // selectResponseOneSingleton
            // 
            this.selectResponseOneSingleton.Controls.Add(this.applyResponse1Dif1Singleton);
            this.selectResponseOneSingleton.Controls.Add(this.sccOneSingleton);
            this.selectResponseOneSingleton.Controls.Add(this.sddOneSingleton);
            this.selectResponseOneSingleton.Controls.Add(this.sdcOneSingleton);
            this.selectResponseOneSingleton.Controls.Add(this.scdOneSingleton);
            this.selectResponseOneSingleton.Controls.Add(this.scyOneSingleton);
            this.selectResponseOneSingleton.Controls.Add(this.sdxOneSingleton);
            this.selectResponseOneSingleton.Controls.Add(this.sdyOneSingleton);
            this.selectResponseOneSingleton.Controls.Add(this.scxOneSingleton);
            this.selectResponseOneSingleton.Controls.Add(this.sycOneSingleton);
            this.selectResponseOneSingleton.Controls.Add(this.sxdOneSingleton);
            this.selectResponseOneSingleton.Controls.Add(this.sxcOneSingleton);
            this.selectResponseOneSingleton.Controls.Add(this.sydOneSingleton);
            this.selectResponseOneSingleton.Controls.Add(this.syyOneSingleton);
            this.selectResponseOneSingleton.Controls.Add(this.sxxOneSingleton);
            this.selectResponseOneSingleton.Controls.Add(this.sxyOneSingleton);
            this.selectResponseOneSingleton.Controls.Add(this.syxOneSingleton);
            this.selectResponseOneSingleton.Controls.Add(this.oneSingletonNote);
            this.selectResponseOneSingleton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectResponseOneSingleton.Location = new System.Drawing.Point(0, 0);
            this.selectResponseOneSingleton.Name = "selectResponseOneSingleton";
            this.selectResponseOneSingleton.Size = new System.Drawing.Size(562, 306);
            this.selectResponseOneSingleton.TabIndex = 21;
            this.selectResponseOneSingleton.TabStop = false;
            this.selectResponseOneSingleton.Text = "Select Response (1 Differential, 1 Singleton)";
            // 
            // applyResponse1Dif1Singleton
            // 
            this.applyResponse1Dif1Singleton.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.applyResponse1Dif1Singleton.Location = new System.Drawing.Point(212, 265);
            this.applyResponse1Dif1Singleton.Margin = new System.Windows.Forms.Padding(4);
            this.applyResponse1Dif1Singleton.Name = "applyResponse1Dif1Singleton";
            this.applyResponse1Dif1Singleton.Size = new System.Drawing.Size(111, 32);
            this.applyResponse1Dif1Singleton.TabIndex = 34;
            this.applyResponse1Dif1Singleton.Text = "Apply";
            this.applyResponse1Dif1Singleton.UseVisualStyleBackColor = true;
            this.applyResponse1Dif1Singleton.Click += new System.EventHandler(this.applyResponse_Click);
            // 
            // sccOneSingleton
            // 
            this.sccOneSingleton.AutoSize = true;
            this.sccOneSingleton.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sccOneSingleton.BorderColor = System.Drawing.Color.Yellow;
            this.sccOneSingleton.FillRect = false;
            this.sccOneSingleton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sccOneSingleton.Location = new System.Drawing.Point(385, 208);
            this.sccOneSingleton.Name = "sccOneSingleton";
            this.sccOneSingleton.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.sccOneSingleton.Size = new System.Drawing.Size(102, 50);
            this.sccOneSingleton.TabIndex = 33;
            this.sccOneSingleton.TabStop = true;
            this.sccOneSingleton.Text = "SCC";
            this.sccOneSingleton.UseVisualStyleBackColor = true;
            this.sccOneSingleton.CheckedChanged += new System.EventHandler(this.oneSingletonResponseSelect_CheckedChanged);
            // 
            // sddOneSingleton
            // 
            this.sddOneSingleton.AutoSize = true;
            this.sddOneSingleton.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sddOneSingleton.BorderColor = System.Drawing.Color.Yellow;
            this.sddOneSingleton.FillRect = false;
            this.sddOneSingleton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sddOneSingleton.Location = new System.Drawing.Point(278, 152);
            this.sddOneSingleton.Name = "sddOneSingleton";
            this.sddOneSingleton.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.sddOneSingleton.Size = new System.Drawing.Size(104, 50);
            this.sddOneSingleton.TabIndex = 32;
            this.sddOneSingleton.TabStop = true;
            this.sddOneSingleton.Text = "SDD";
            this.sddOneSingleton.UseVisualStyleBackColor = true;
            this.sddOneSingleton.CheckedChanged += new System.EventHandler(this.oneSingletonResponseSelect_CheckedChanged);
            // 
            // sdcOneSingleton
            // 
            this.sdcOneSingleton.AutoSize = true;
            this.sdcOneSingleton.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sdcOneSingleton.BorderColor = System.Drawing.Color.Yellow;
            this.sdcOneSingleton.FillRect = false;
            this.sdcOneSingleton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sdcOneSingleton.Location = new System.Drawing.Point(385, 152);
            this.sdcOneSingleton.Name = "sdcOneSingleton";
            this.sdcOneSingleton.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.sdcOneSingleton.Size = new System.Drawing.Size(103, 50);
            this.sdcOneSingleton.TabIndex = 31;
            this.sdcOneSingleton.TabStop = true;
            this.sdcOneSingleton.Text = "SDC";
            this.sdcOneSingleton.UseVisualStyleBackColor = true;
            this.sdcOneSingleton.CheckedChanged += new System.EventHandler(this.oneSingletonResponseSelect_CheckedChanged);
            // 
            // scdOneSingleton
            // 
            this.scdOneSingleton.AutoSize = true;
            this.scdOneSingleton.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.scdOneSingleton.BorderColor = System.Drawing.Color.Yellow;
            this.scdOneSingleton.FillRect = false;
            this.scdOneSingleton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.scdOneSingleton.Location = new System.Drawing.Point(278, 208);
            this.scdOneSingleton.Name = "scdOneSingleton";
            this.scdOneSingleton.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.scdOneSingleton.Size = new System.Drawing.Size(103, 50);
            this.scdOneSingleton.TabIndex = 30;
            this.scdOneSingleton.TabStop = true;
            this.scdOneSingleton.Text = "SCD";
            this.scdOneSingleton.UseVisualStyleBackColor = true;
            this.scdOneSingleton.CheckedChanged += new System.EventHandler(this.oneSingletonResponseSelect_CheckedChanged);
            // 
            // scyOneSingleton
            // 
            this.scyOneSingleton.AutoSize = true;
            this.scyOneSingleton.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.scyOneSingleton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.scyOneSingleton.Enabled = false;
            this.scyOneSingleton.FillRect = false;
            this.scyOneSingleton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.scyOneSingleton.Location = new System.Drawing.Point(167, 208);
            this.scyOneSingleton.Name = "scyOneSingleton";
            this.scyOneSingleton.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.scyOneSingleton.Size = new System.Drawing.Size(102, 50);
            this.scyOneSingleton.TabIndex = 29;
            this.scyOneSingleton.TabStop = true;
            this.scyOneSingleton.Text = "SCY";
            this.scyOneSingleton.UseVisualStyleBackColor = true;
            this.scyOneSingleton.CheckedChanged += new System.EventHandler(this.oneSingletonResponseSelect_CheckedChanged);
            // 
            // sdxOneSingleton
            // 
            this.sdxOneSingleton.AutoSize = true;
            this.sdxOneSingleton.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sdxOneSingleton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.sdxOneSingleton.FillRect = false;
            this.sdxOneSingleton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sdxOneSingleton.Location = new System.Drawing.Point(61, 152);
            this.sdxOneSingleton.Name = "sdxOneSingleton";
            this.sdxOneSingleton.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.sdxOneSingleton.Size = new System.Drawing.Size(102, 50);
            this.sdxOneSingleton.TabIndex = 28;
            this.sdxOneSingleton.TabStop = true;
            this.sdxOneSingleton.Text = "SDX";
            this.sdxOneSingleton.UseVisualStyleBackColor = true;
            this.sdxOneSingleton.CheckedChanged += new System.EventHandler(this.oneSingletonResponseSelect_CheckedChanged);
            // 
            // sdyOneSingleton
            // 
            this.sdyOneSingleton.AutoSize = true;
            this.sdyOneSingleton.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sdyOneSingleton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.sdyOneSingleton.Enabled = false;
            this.sdyOneSingleton.FillRect = false;
            this.sdyOneSingleton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sdyOneSingleton.Location = new System.Drawing.Point(166, 152);
            this.sdyOneSingleton.Name = "sdyOneSingleton";
            this.sdyOneSingleton.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.sdyOneSingleton.Size = new System.Drawing.Size(103, 50);
            this.sdyOneSingleton.TabIndex = 27;
            this.sdyOneSingleton.TabStop = true;
            this.sdyOneSingleton.Text = "SDY";
            this.sdyOneSingleton.UseVisualStyleBackColor = true;
            this.sdyOneSingleton.CheckedChanged += new System.EventHandler(this.oneSingletonResponseSelect_CheckedChanged);
            // 
            // scxOneSingleton
            // 
            this.scxOneSingleton.AutoSize = true;
            this.scxOneSingleton.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.scxOneSingleton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.scxOneSingleton.FillRect = false;
            this.scxOneSingleton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.scxOneSingleton.Location = new System.Drawing.Point(62, 208);
            this.scxOneSingleton.Name = "scxOneSingleton";
            this.scxOneSingleton.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.scxOneSingleton.Size = new System.Drawing.Size(101, 50);
            this.scxOneSingleton.TabIndex = 26;
            this.scxOneSingleton.TabStop = true;
            this.scxOneSingleton.Text = "SCX";
            this.scxOneSingleton.UseVisualStyleBackColor = true;
            this.scxOneSingleton.CheckedChanged += new System.EventHandler(this.oneSingletonResponseSelect_CheckedChanged);
            // 
            // sycOneSingleton
            // 
            this.sycOneSingleton.AutoSize = true;
            this.sycOneSingleton.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sycOneSingleton.BorderColor = System.Drawing.Color.Red;
            this.sycOneSingleton.Enabled = false;
            this.sycOneSingleton.FillRect = false;
            this.sycOneSingleton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sycOneSingleton.Location = new System.Drawing.Point(386, 93);
            this.sycOneSingleton.Name = "sycOneSingleton";
            this.sycOneSingleton.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.sycOneSingleton.Size = new System.Drawing.Size(102, 50);
            this.sycOneSingleton.TabIndex = 25;
            this.sycOneSingleton.TabStop = true;
            this.sycOneSingleton.Text = "SYC";
            this.sycOneSingleton.UseVisualStyleBackColor = true;
            // 
            // sxdOneSingleton
            // 
            this.sxdOneSingleton.AutoSize = true;
            this.sxdOneSingleton.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sxdOneSingleton.BorderColor = System.Drawing.Color.Red;
            this.sxdOneSingleton.FillRect = false;
            this.sxdOneSingleton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sxdOneSingleton.Location = new System.Drawing.Point(279, 37);
            this.sxdOneSingleton.Name = "sxdOneSingleton";
            this.sxdOneSingleton.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.sxdOneSingleton.Size = new System.Drawing.Size(102, 50);
            this.sxdOneSingleton.TabIndex = 24;
            this.sxdOneSingleton.TabStop = true;
            this.sxdOneSingleton.Text = "SXD";
            this.sxdOneSingleton.UseVisualStyleBackColor = true;
            this.sxdOneSingleton.CheckedChanged += new System.EventHandler(this.oneSingletonResponseSelect_CheckedChanged);
            // 
            // sxcOneSingleton
            // 
            this.sxcOneSingleton.AutoSize = true;
            this.sxcOneSingleton.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sxcOneSingleton.BorderColor = System.Drawing.Color.Red;
            this.sxcOneSingleton.FillRect = false;
            this.sxcOneSingleton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sxcOneSingleton.Location = new System.Drawing.Point(386, 37);
            this.sxcOneSingleton.Name = "sxcOneSingleton";
            this.sxcOneSingleton.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.sxcOneSingleton.Size = new System.Drawing.Size(101, 50);
            this.sxcOneSingleton.TabIndex = 23;
            this.sxcOneSingleton.TabStop = true;
            this.sxcOneSingleton.Text = "SXC";
            this.sxcOneSingleton.UseVisualStyleBackColor = true;
            this.sxcOneSingleton.CheckedChanged += new System.EventHandler(this.oneSingletonResponseSelect_CheckedChanged);
            // 
            // sydOneSingleton
            // 
            this.sydOneSingleton.AutoSize = true;
            this.sydOneSingleton.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sydOneSingleton.BorderColor = System.Drawing.Color.Red;
            this.sydOneSingleton.Enabled = false;
            this.sydOneSingleton.FillRect = false;
            this.sydOneSingleton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sydOneSingleton.Location = new System.Drawing.Point(279, 93);
            this.sydOneSingleton.Name = "sydOneSingleton";
            this.sydOneSingleton.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.sydOneSingleton.Size = new System.Drawing.Size(103, 50);
            this.sydOneSingleton.TabIndex = 22;
            this.sydOneSingleton.TabStop = true;
            this.sydOneSingleton.Text = "SYD";
            this.sydOneSingleton.UseVisualStyleBackColor = true;
            this.sydOneSingleton.CheckedChanged += new System.EventHandler(this.oneSingletonResponseSelect_CheckedChanged);
            // 
            // syyOneSingleton
            // 
            this.syyOneSingleton.AutoSize = true;
            this.syyOneSingleton.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.syyOneSingleton.BorderColor = System.Drawing.Color.Blue;
            this.syyOneSingleton.Enabled = false;
            this.syyOneSingleton.FillRect = false;
            this.syyOneSingleton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.syyOneSingleton.Location = new System.Drawing.Point(168, 93);
            this.syyOneSingleton.Name = "syyOneSingleton";
            this.syyOneSingleton.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.syyOneSingleton.Size = new System.Drawing.Size(102, 50);
            this.syyOneSingleton.TabIndex = 21;
            this.syyOneSingleton.TabStop = true;
            this.syyOneSingleton.Text = "SYY";
            this.syyOneSingleton.UseVisualStyleBackColor = true;
            this.syyOneSingleton.CheckedChanged += new System.EventHandler(this.oneSingletonResponseSelect_CheckedChanged);
            // 
            // sxxOneSingleton
            // 
            this.sxxOneSingleton.AutoSize = true;
            this.sxxOneSingleton.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sxxOneSingleton.BorderColor = System.Drawing.Color.Blue;
            this.sxxOneSingleton.FillRect = false;
            this.sxxOneSingleton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sxxOneSingleton.Location = new System.Drawing.Point(64, 37);
            this.sxxOneSingleton.Name = "sxxOneSingleton";
            this.sxxOneSingleton.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.sxxOneSingleton.Size = new System.Drawing.Size(100, 50);
            this.sxxOneSingleton.TabIndex = 20;
            this.sxxOneSingleton.TabStop = true;
            this.sxxOneSingleton.Text = "SXX";
            this.sxxOneSingleton.UseVisualStyleBackColor = true;
            this.sxxOneSingleton.CheckedChanged += new System.EventHandler(this.oneSingletonResponseSelect_CheckedChanged);
            // 
            // sxyOneSingleton
            // 
            this.sxyOneSingleton.AutoSize = true;
            this.sxyOneSingleton.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sxyOneSingleton.BorderColor = System.Drawing.Color.Blue;
            this.sxyOneSingleton.Enabled = false;
            this.sxyOneSingleton.FillRect = false;
            this.sxyOneSingleton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sxyOneSingleton.Location = new System.Drawing.Point(168, 37);
            this.sxyOneSingleton.Name = "sxyOneSingleton";
            this.sxyOneSingleton.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.sxyOneSingleton.Size = new System.Drawing.Size(101, 50);
            this.sxyOneSingleton.TabIndex = 19;
            this.sxyOneSingleton.TabStop = true;
            this.sxyOneSingleton.Text = "SXY";
            this.sxyOneSingleton.UseVisualStyleBackColor = true;
            this.sxyOneSingleton.CheckedChanged += new System.EventHandler(this.oneSingletonResponseSelect_CheckedChanged);
            // 
            // syxOneSingleton
            // 
            this.syxOneSingleton.AutoSize = true;
            this.syxOneSingleton.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.syxOneSingleton.BorderColor = System.Drawing.Color.Blue;
            this.syxOneSingleton.Enabled = false;
            this.syxOneSingleton.FillRect = false;
            this.syxOneSingleton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.syxOneSingleton.Location = new System.Drawing.Point(63, 93);
            this.syxOneSingleton.Name = "syxOneSingleton";
            this.syxOneSingleton.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.syxOneSingleton.Size = new System.Drawing.Size(101, 50);
            this.syxOneSingleton.TabIndex = 18;
            this.syxOneSingleton.TabStop = true;
            this.syxOneSingleton.Text = "SYX";
            this.syxOneSingleton.UseVisualStyleBackColor = true;
            this.syxOneSingleton.CheckedChanged += new System.EventHandler(this.oneSingletonResponseSelect_CheckedChanged);
            // 
            // oneSingletonNote
            // 
            this.oneSingletonNote.AutoSize = true;
            this.oneSingletonNote.Location = new System.Drawing.Point(12, 18);
            this.oneSingletonNote.Name = "oneSingletonNote";
            this.oneSingletonNote.Size = new System.Drawing.Size(168, 16);
            this.oneSingletonNote.TabIndex = 16;
            this.oneSingletonNote.Text = "Note: X is the singleton port";
            // 
            // selectResponseTwoSingletons
            // 
            this.selectResponseTwoSingletons.Controls.Add(this.applyResponse1Diff2Singletons);
            this.selectResponseTwoSingletons.Controls.Add(this.sccTwoSingletons);
            this.selectResponseTwoSingletons.Controls.Add(this.sddTwoSingletons);
            this.selectResponseTwoSingletons.Controls.Add(this.sdcTwoSingletons);
            this.selectResponseTwoSingletons.Controls.Add(this.scdTwoSingletons);
            this.selectResponseTwoSingletons.Controls.Add(this.scyTwoSingletons);
            this.selectResponseTwoSingletons.Controls.Add(this.sdxTwoSingletons);
            this.selectResponseTwoSingletons.Controls.Add(this.sdyTwoSingletons);
            this.selectResponseTwoSingletons.Controls.Add(this.scxTwoSingletons);
            this.selectResponseTwoSingletons.Controls.Add(this.sycTwoSingletons);
            this.selectResponseTwoSingletons.Controls.Add(this.sxdTwoSingletons);
            this.selectResponseTwoSingletons.Controls.Add(this.sxcTwoSingletons);
            this.selectResponseTwoSingletons.Controls.Add(this.sydTwoSingletons);
            this.selectResponseTwoSingletons.Controls.Add(this.syyTwoSingletons);
            this.selectResponseTwoSingletons.Controls.Add(this.sxxTwoSingletons);
            this.selectResponseTwoSingletons.Controls.Add(this.sxyTwoSingletons);
            this.selectResponseTwoSingletons.Controls.Add(this.syxTwoSingletons);
            this.selectResponseTwoSingletons.Controls.Add(this.oneDiff2SingletonNote);
            this.selectResponseTwoSingletons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectResponseTwoSingletons.Location = new System.Drawing.Point(0, 0);
            this.selectResponseTwoSingletons.Name = "selectResponseTwoSingletons";
            this.selectResponseTwoSingletons.Size = new System.Drawing.Size(562, 306);
            this.selectResponseTwoSingletons.TabIndex = 20;
            this.selectResponseTwoSingletons.TabStop = false;
            this.selectResponseTwoSingletons.Text = "Select Response (1 Differential, 2 Singletons)";
            // 
            // applyResponse1Diff2Singletons
            // 
            this.applyResponse1Diff2Singletons.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.applyResponse1Diff2Singletons.Location = new System.Drawing.Point(212, 265);
            this.applyResponse1Diff2Singletons.Margin = new System.Windows.Forms.Padding(4);
            this.applyResponse1Diff2Singletons.Name = "applyResponse1Diff2Singletons";
            this.applyResponse1Diff2Singletons.Size = new System.Drawing.Size(111, 32);
            this.applyResponse1Diff2Singletons.TabIndex = 35;
            this.applyResponse1Diff2Singletons.Text = "Apply";
            this.applyResponse1Diff2Singletons.UseVisualStyleBackColor = true;
            this.applyResponse1Diff2Singletons.Click += new System.EventHandler(this.applyResponse_Click);
            // 
            // sccTwoSingletons
            // 
            this.sccTwoSingletons.AutoSize = true;
            this.sccTwoSingletons.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sccTwoSingletons.BorderColor = System.Drawing.Color.Yellow;
            this.sccTwoSingletons.FillRect = false;
            this.sccTwoSingletons.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sccTwoSingletons.Location = new System.Drawing.Point(388, 210);
            this.sccTwoSingletons.Name = "sccTwoSingletons";
            this.sccTwoSingletons.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.sccTwoSingletons.Size = new System.Drawing.Size(102, 50);
            this.sccTwoSingletons.TabIndex = 33;
            this.sccTwoSingletons.TabStop = true;
            this.sccTwoSingletons.Text = "SCC";
            this.sccTwoSingletons.UseVisualStyleBackColor = true;
            this.sccTwoSingletons.CheckedChanged += new System.EventHandler(this.twoSingletonsResponseSelect_CheckedChanged);
            // 
            // sddTwoSingletons
            // 
            this.sddTwoSingletons.AutoSize = true;
            this.sddTwoSingletons.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sddTwoSingletons.BorderColor = System.Drawing.Color.Yellow;
            this.sddTwoSingletons.FillRect = false;
            this.sddTwoSingletons.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sddTwoSingletons.Location = new System.Drawing.Point(281, 154);
            this.sddTwoSingletons.Name = "sddTwoSingletons";
            this.sddTwoSingletons.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.sddTwoSingletons.Size = new System.Drawing.Size(104, 50);
            this.sddTwoSingletons.TabIndex = 32;
            this.sddTwoSingletons.TabStop = true;
            this.sddTwoSingletons.Text = "SDD";
            this.sddTwoSingletons.UseVisualStyleBackColor = true;
            this.sddTwoSingletons.CheckedChanged += new System.EventHandler(this.twoSingletonsResponseSelect_CheckedChanged);
            // 
            // sdcTwoSingletons
            // 
            this.sdcTwoSingletons.AutoSize = true;
            this.sdcTwoSingletons.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sdcTwoSingletons.BorderColor = System.Drawing.Color.Yellow;
            this.sdcTwoSingletons.FillRect = false;
            this.sdcTwoSingletons.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sdcTwoSingletons.Location = new System.Drawing.Point(388, 154);
            this.sdcTwoSingletons.Name = "sdcTwoSingletons";
            this.sdcTwoSingletons.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.sdcTwoSingletons.Size = new System.Drawing.Size(103, 50);
            this.sdcTwoSingletons.TabIndex = 31;
            this.sdcTwoSingletons.TabStop = true;
            this.sdcTwoSingletons.Text = "SDC";
            this.sdcTwoSingletons.UseVisualStyleBackColor = true;
            this.sdcTwoSingletons.CheckedChanged += new System.EventHandler(this.twoSingletonsResponseSelect_CheckedChanged);
            // 
            // scdTwoSingletons
            // 
            this.scdTwoSingletons.AutoSize = true;
            this.scdTwoSingletons.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.scdTwoSingletons.BorderColor = System.Drawing.Color.Yellow;
            this.scdTwoSingletons.FillRect = false;
            this.scdTwoSingletons.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.scdTwoSingletons.Location = new System.Drawing.Point(281, 210);
            this.scdTwoSingletons.Name = "scdTwoSingletons";
            this.scdTwoSingletons.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.scdTwoSingletons.Size = new System.Drawing.Size(103, 50);
            this.scdTwoSingletons.TabIndex = 30;
            this.scdTwoSingletons.TabStop = true;
            this.scdTwoSingletons.Text = "SCD";
            this.scdTwoSingletons.UseVisualStyleBackColor = true;
            this.scdTwoSingletons.CheckedChanged += new System.EventHandler(this.twoSingletonsResponseSelect_CheckedChanged);
            // 
            // scyTwoSingletons
            // 
            this.scyTwoSingletons.AutoSize = true;
            this.scyTwoSingletons.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.scyTwoSingletons.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.scyTwoSingletons.FillRect = false;
            this.scyTwoSingletons.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.scyTwoSingletons.Location = new System.Drawing.Point(167, 212);
            this.scyTwoSingletons.Name = "scyTwoSingletons";
            this.scyTwoSingletons.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.scyTwoSingletons.Size = new System.Drawing.Size(102, 50);
            this.scyTwoSingletons.TabIndex = 29;
            this.scyTwoSingletons.TabStop = true;
            this.scyTwoSingletons.Text = "SCY";
            this.scyTwoSingletons.UseVisualStyleBackColor = true;
            this.scyTwoSingletons.CheckedChanged += new System.EventHandler(this.twoSingletonsResponseSelect_CheckedChanged);
            // 
            // sdxTwoSingletons
            // 
            this.sdxTwoSingletons.AutoSize = true;
            this.sdxTwoSingletons.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sdxTwoSingletons.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.sdxTwoSingletons.FillRect = false;
            this.sdxTwoSingletons.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sdxTwoSingletons.Location = new System.Drawing.Point(63, 156);
            this.sdxTwoSingletons.Name = "sdxTwoSingletons";
            this.sdxTwoSingletons.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.sdxTwoSingletons.Size = new System.Drawing.Size(102, 50);
            this.sdxTwoSingletons.TabIndex = 28;
            this.sdxTwoSingletons.TabStop = true;
            this.sdxTwoSingletons.Text = "SDX";
            this.sdxTwoSingletons.UseVisualStyleBackColor = true;
            this.sdxTwoSingletons.CheckedChanged += new System.EventHandler(this.twoSingletonsResponseSelect_CheckedChanged);
            // 
            // sdyTwoSingletons
            // 
            this.sdyTwoSingletons.AutoSize = true;
            this.sdyTwoSingletons.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sdyTwoSingletons.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.sdyTwoSingletons.FillRect = false;
            this.sdyTwoSingletons.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sdyTwoSingletons.Location = new System.Drawing.Point(167, 156);
            this.sdyTwoSingletons.Name = "sdyTwoSingletons";
            this.sdyTwoSingletons.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.sdyTwoSingletons.Size = new System.Drawing.Size(103, 50);
            this.sdyTwoSingletons.TabIndex = 27;
            this.sdyTwoSingletons.TabStop = true;
            this.sdyTwoSingletons.Text = "SDY";
            this.sdyTwoSingletons.UseVisualStyleBackColor = true;
            this.sdyTwoSingletons.CheckedChanged += new System.EventHandler(this.twoSingletonsResponseSelect_CheckedChanged);
            // 
            // scxTwoSingletons
            // 
            this.scxTwoSingletons.AutoSize = true;
            this.scxTwoSingletons.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.scxTwoSingletons.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.scxTwoSingletons.FillRect = false;
            this.scxTwoSingletons.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.scxTwoSingletons.Location = new System.Drawing.Point(63, 212);
            this.scxTwoSingletons.Name = "scxTwoSingletons";
            this.scxTwoSingletons.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.scxTwoSingletons.Size = new System.Drawing.Size(101, 50);
            this.scxTwoSingletons.TabIndex = 26;
            this.scxTwoSingletons.TabStop = true;
            this.scxTwoSingletons.Text = "SCX";
            this.scxTwoSingletons.UseVisualStyleBackColor = true;
            this.scxTwoSingletons.CheckedChanged += new System.EventHandler(this.twoSingletonsResponseSelect_CheckedChanged);
            // 
            // sycTwoSingletons
            // 
            this.sycTwoSingletons.AutoSize = true;
            this.sycTwoSingletons.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sycTwoSingletons.BorderColor = System.Drawing.Color.Red;
            this.sycTwoSingletons.FillRect = false;
            this.sycTwoSingletons.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sycTwoSingletons.Location = new System.Drawing.Point(388, 94);
            this.sycTwoSingletons.Name = "sycTwoSingletons";
            this.sycTwoSingletons.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.sycTwoSingletons.Size = new System.Drawing.Size(102, 50);
            this.sycTwoSingletons.TabIndex = 25;
            this.sycTwoSingletons.TabStop = true;
            this.sycTwoSingletons.Text = "SYC";
            this.sycTwoSingletons.UseVisualStyleBackColor = true;
            this.sycTwoSingletons.CheckedChanged += new System.EventHandler(this.twoSingletonsResponseSelect_CheckedChanged);
            // 
            // sxdTwoSingletons
            // 
            this.sxdTwoSingletons.AutoSize = true;
            this.sxdTwoSingletons.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sxdTwoSingletons.BorderColor = System.Drawing.Color.Red;
            this.sxdTwoSingletons.FillRect = false;
            this.sxdTwoSingletons.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sxdTwoSingletons.Location = new System.Drawing.Point(281, 38);
            this.sxdTwoSingletons.Name = "sxdTwoSingletons";
            this.sxdTwoSingletons.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.sxdTwoSingletons.Size = new System.Drawing.Size(102, 50);
            this.sxdTwoSingletons.TabIndex = 24;
            this.sxdTwoSingletons.TabStop = true;
            this.sxdTwoSingletons.Text = "SXD";
            this.sxdTwoSingletons.UseVisualStyleBackColor = true;
            this.sxdTwoSingletons.CheckedChanged += new System.EventHandler(this.twoSingletonsResponseSelect_CheckedChanged);
            // 
            // sxcTwoSingletons
            // 
            this.sxcTwoSingletons.AutoSize = true;
            this.sxcTwoSingletons.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sxcTwoSingletons.BorderColor = System.Drawing.Color.Red;
            this.sxcTwoSingletons.FillRect = false;
            this.sxcTwoSingletons.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sxcTwoSingletons.Location = new System.Drawing.Point(388, 38);
            this.sxcTwoSingletons.Name = "sxcTwoSingletons";
            this.sxcTwoSingletons.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.sxcTwoSingletons.Size = new System.Drawing.Size(101, 50);
            this.sxcTwoSingletons.TabIndex = 23;
            this.sxcTwoSingletons.TabStop = true;
            this.sxcTwoSingletons.Text = "SXC";
            this.sxcTwoSingletons.UseVisualStyleBackColor = true;
            this.sxcTwoSingletons.CheckedChanged += new System.EventHandler(this.twoSingletonsResponseSelect_CheckedChanged);
            // 
            // sydTwoSingletons
            // 
            this.sydTwoSingletons.AutoSize = true;
            this.sydTwoSingletons.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sydTwoSingletons.BorderColor = System.Drawing.Color.Red;
            this.sydTwoSingletons.FillRect = false;
            this.sydTwoSingletons.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sydTwoSingletons.Location = new System.Drawing.Point(281, 94);
            this.sydTwoSingletons.Name = "sydTwoSingletons";
            this.sydTwoSingletons.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.sydTwoSingletons.Size = new System.Drawing.Size(103, 50);
            this.sydTwoSingletons.TabIndex = 22;
            this.sydTwoSingletons.TabStop = true;
            this.sydTwoSingletons.Text = "SYD";
            this.sydTwoSingletons.UseVisualStyleBackColor = true;
            this.sydTwoSingletons.CheckedChanged += new System.EventHandler(this.twoSingletonsResponseSelect_CheckedChanged);
            // 
            // syyTwoSingletons
            // 
            this.syyTwoSingletons.AutoSize = true;
            this.syyTwoSingletons.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.syyTwoSingletons.BorderColor = System.Drawing.Color.Blue;
            this.syyTwoSingletons.FillRect = false;
            this.syyTwoSingletons.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.syyTwoSingletons.Location = new System.Drawing.Point(167, 96);
            this.syyTwoSingletons.Name = "syyTwoSingletons";
            this.syyTwoSingletons.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.syyTwoSingletons.Size = new System.Drawing.Size(102, 50);
            this.syyTwoSingletons.TabIndex = 21;
            this.syyTwoSingletons.TabStop = true;
            this.syyTwoSingletons.Text = "SYY";
            this.syyTwoSingletons.UseVisualStyleBackColor = true;
            this.syyTwoSingletons.CheckedChanged += new System.EventHandler(this.twoSingletonsResponseSelect_CheckedChanged);
            // 
            // sxxTwoSingletons
            // 
            this.sxxTwoSingletons.AutoSize = true;
            this.sxxTwoSingletons.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sxxTwoSingletons.BorderColor = System.Drawing.Color.Blue;
            this.sxxTwoSingletons.FillRect = false;
            this.sxxTwoSingletons.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sxxTwoSingletons.Location = new System.Drawing.Point(63, 40);
            this.sxxTwoSingletons.Name = "sxxTwoSingletons";
            this.sxxTwoSingletons.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.sxxTwoSingletons.Size = new System.Drawing.Size(100, 50);
            this.sxxTwoSingletons.TabIndex = 20;
            this.sxxTwoSingletons.TabStop = true;
            this.sxxTwoSingletons.Text = "SXX";
            this.sxxTwoSingletons.UseVisualStyleBackColor = true;
            this.sxxTwoSingletons.CheckedChanged += new System.EventHandler(this.twoSingletonsResponseSelect_CheckedChanged);
            // 
            // sxyTwoSingletons
            // 
            this.sxyTwoSingletons.AutoSize = true;
            this.sxyTwoSingletons.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.sxyTwoSingletons.BorderColor = System.Drawing.Color.Blue;
            this.sxyTwoSingletons.FillRect = false;
            this.sxyTwoSingletons.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sxyTwoSingletons.Location = new System.Drawing.Point(167, 40);
            this.sxyTwoSingletons.Name = "sxyTwoSingletons";
            this.sxyTwoSingletons.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.sxyTwoSingletons.Size = new System.Drawing.Size(101, 50);
            this.sxyTwoSingletons.TabIndex = 19;
            this.sxyTwoSingletons.TabStop = true;
            this.sxyTwoSingletons.Text = "SXY";
            this.sxyTwoSingletons.UseVisualStyleBackColor = true;
            this.sxyTwoSingletons.CheckedChanged += new System.EventHandler(this.twoSingletonsResponseSelect_CheckedChanged);
            // 
            // syxTwoSingletons
            // 
            this.syxTwoSingletons.AutoSize = true;
            this.syxTwoSingletons.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.syxTwoSingletons.BorderColor = System.Drawing.Color.Blue;
            this.syxTwoSingletons.FillRect = false;
            this.syxTwoSingletons.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.syxTwoSingletons.Location = new System.Drawing.Point(62, 96);
            this.syxTwoSingletons.Name = "syxTwoSingletons";
            this.syxTwoSingletons.Padding = new System.Windows.Forms.Padding(15, 15, 31, 15);
            this.syxTwoSingletons.Size = new System.Drawing.Size(101, 50);
            this.syxTwoSingletons.TabIndex = 18;
            this.syxTwoSingletons.TabStop = true;
            this.syxTwoSingletons.Text = "SYX";
            this.syxTwoSingletons.UseVisualStyleBackColor = true;
            this.syxTwoSingletons.CheckedChanged += new System.EventHandler(this.twoSingletonsResponseSelect_CheckedChanged);
            // 
            // oneDiff2SingletonNote
            // 
            this.oneDiff2SingletonNote.AutoSize = true;
            this.oneDiff2SingletonNote.Location = new System.Drawing.Point(12, 18);
            this.oneDiff2SingletonNote.Name = "oneDiff2SingletonNote";
            this.oneDiff2SingletonNote.Size = new System.Drawing.Size(293, 16);
            this.oneDiff2SingletonNote.TabIndex = 16;
            this.oneDiff2SingletonNote.Text = "Note: X is the 1st singleton, Y is the 2nd singleton";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.defineTypeGrpBox);
            this.groupBox1.Controls.Add(this.twoDiffPortGrpBox);
            this.groupBox1.Location = new System.Drawing.Point(19, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(562, 335);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            // 
            // MixedModeDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(611, 718);
            this.DialogName = "FlexibleCalDlg";
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "MixedModeDlg";
            this.ShowIcon = false;
            this.Text = "Mixed Mode";
            this.scrollablePanel.ResumeLayout(false);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.defineTypeGrpBox.ResumeLayout(false);
            this.defineTypeGrpBox.PerformLayout();
            this.changeTraceGrpBox.ResumeLayout(false);
            this.twoDiffPortGrpBox.ResumeLayout(false);
            this.twoDiffPortGrpBox.PerformLayout();
            this.dutPicPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.oneDiff1SingletonPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.twoDiffPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.onediff2SingletonsPic)).EndInit();
            this.selectResponsePanel.ResumeLayout(false);
            this.selectResponseTwoDiff.ResumeLayout(false);
            this.selectResponseTwoDiff.PerformLayout();
            this.selectResponseOneSingleton.ResumeLayout(false);
            this.selectResponseOneSingleton.PerformLayout();
            this.selectResponseTwoSingletons.ResumeLayout(false);
            this.selectResponseTwoSingletons.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
