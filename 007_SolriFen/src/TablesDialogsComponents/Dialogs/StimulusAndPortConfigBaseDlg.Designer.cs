namespace SolriFen.TablesDialogsComponents.Dialogs
{
    partial class StimulusAndPortConfigBaseDlg
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.stimulusGroupBox = new System.Windows.Forms.GroupBox();
            this.sourceRadioButton = new System.Windows.Forms.RadioButton();
            this.revTMSRadioButton = new System.Windows.Forms.RadioButton();
            this.tmsDriveRadioButton = new System.Windows.Forms.RadioButton();
            this.singleEndedRadioButton = new System.Windows.Forms.RadioButton();
            this.PortGrpBox = new System.Windows.Forms.GroupBox();
            this.defineTypeGrpBox = new System.Windows.Forms.GroupBox();
            this.changeTraceGrpBox = new System.Windows.Forms.GroupBox();
            this.selectTraceBtn = new System.Windows.Forms.Button();
            this.diffAndOneSingletonRadioBtn = new System.Windows.Forms.RadioButton();
            this.diffAndSingletonRadioBtn = new System.Windows.Forms.RadioButton();
            this.twoDiffRadioBtn = new System.Windows.Forms.RadioButton();
            this.portGroupBox = new System.Windows.Forms.GroupBox();
            this.ExistingCalPortSelDoesNotMatchPortsLabel = new System.Windows.Forms.Label();
            this.NoCalExistsLabel = new System.Windows.Forms.Label();
            this.ExistingCalTypeDoesNotMatchPortsLabel = new System.Windows.Forms.Label();
            this.TmsDirectionLabel = new System.Windows.Forms.Label();
            this.InvalidPortConfigLabel = new System.Windows.Forms.Label();
            this.portJ = new System.Windows.Forms.Button();
            this.portI = new System.Windows.Forms.Button();
            this.portY = new System.Windows.Forms.Button();
            this.portIAlt = new System.Windows.Forms.Button();
            this.portXAlt = new System.Windows.Forms.Button();
            this.portX = new System.Windows.Forms.Button();
            this.applyToAllTraces = new System.Windows.Forms.CheckBox();
            this.dutPicPanel = new System.Windows.Forms.Panel();
            this.oneDiff1SingletonPic = new System.Windows.Forms.PictureBox();
            this.twoDiffPic = new System.Windows.Forms.PictureBox();
            this.onediff2SingletonsPic = new System.Windows.Forms.PictureBox();
            this.singleEnded2PortPic = new System.Windows.Forms.PictureBox();
            this.OneDiff2PortRevTMSPic = new System.Windows.Forms.PictureBox();
            this.OneDiff2PortPic = new System.Windows.Forms.PictureBox();
            this.twoDiffRevTMSPic = new System.Windows.Forms.PictureBox();
            this.onediff2SingletonsRevTMSPic = new System.Windows.Forms.PictureBox();
            this.oneDiff1SingletonRevTMSPic = new System.Windows.Forms.PictureBox();
            this.donePortSelection = new System.Windows.Forms.Button();
            this.portLO = new System.Windows.Forms.Label();
            this.select2diffLO = new System.Windows.Forms.Label();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.stimulusGroupBox.SuspendLayout();
            this.PortGrpBox.SuspendLayout();
            this.defineTypeGrpBox.SuspendLayout();
            this.changeTraceGrpBox.SuspendLayout();
            this.portGroupBox.SuspendLayout();
            this.dutPicPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oneDiff1SingletonPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.twoDiffPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.onediff2SingletonsPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.singleEnded2PortPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OneDiff2PortRevTMSPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OneDiff2PortPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.twoDiffRevTMSPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.onediff2SingletonsRevTMSPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oneDiff1SingletonRevTMSPic)).BeginInit();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.stimulusGroupBox);
            this.scrollablePanel.Controls.Add(this.PortGrpBox);
            this.scrollablePanel.Size = new System.Drawing.Size(629, 404);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(629, 404);
            this.toolStripContainer.Size = new System.Drawing.Size(629, 404);
            // 
            // stimulusGroupBox
            // 
            this.stimulusGroupBox.Controls.Add(this.sourceRadioButton);
            this.stimulusGroupBox.Controls.Add(this.revTMSRadioButton);
            this.stimulusGroupBox.Controls.Add(this.tmsDriveRadioButton);
            this.stimulusGroupBox.Controls.Add(this.singleEndedRadioButton);
            this.stimulusGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.755F);
            this.stimulusGroupBox.Location = new System.Drawing.Point(11, 11);
            this.stimulusGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.stimulusGroupBox.Name = "stimulusGroupBox";
            this.stimulusGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.stimulusGroupBox.Size = new System.Drawing.Size(607, 47);
            this.stimulusGroupBox.TabIndex = 30;
            this.stimulusGroupBox.TabStop = false;
            this.stimulusGroupBox.Text = "Stimulus";
            // 
            // sourceRadioButton
            // 
            this.sourceRadioButton.AutoSize = true;
            this.sourceRadioButton.Location = new System.Drawing.Point(411, 19);
            this.sourceRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.sourceRadioButton.Name = "sourceRadioButton";
            this.sourceRadioButton.Size = new System.Drawing.Size(147, 21);
            this.sourceRadioButton.TabIndex = 34;
            this.sourceRadioButton.Text = "Source (Ref Plane)";
            this.sourceRadioButton.UseVisualStyleBackColor = true;
            this.sourceRadioButton.Click += new System.EventHandler(this.StimulusRadioButton_Click);
            // 
            // revTMSRadioButton
            // 
            this.revTMSRadioButton.AutoSize = true;
            this.revTMSRadioButton.Location = new System.Drawing.Point(271, 20);
            this.revTMSRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.revTMSRadioButton.Name = "revTMSRadioButton";
            this.revTMSRadioButton.Size = new System.Drawing.Size(112, 21);
            this.revTMSRadioButton.TabIndex = 33;
            this.revTMSRadioButton.Text = "Reverse TMS";
            this.revTMSRadioButton.UseVisualStyleBackColor = true;
            this.revTMSRadioButton.Click += new System.EventHandler(this.StimulusRadioButton_Click);
            // 
            // tmsDriveRadioButton
            // 
            this.tmsDriveRadioButton.AutoSize = true;
            this.tmsDriveRadioButton.Location = new System.Drawing.Point(157, 20);
            this.tmsDriveRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.tmsDriveRadioButton.Name = "tmsDriveRadioButton";
            this.tmsDriveRadioButton.Size = new System.Drawing.Size(92, 21);
            this.tmsDriveRadioButton.TabIndex = 32;
            this.tmsDriveRadioButton.Text = "TMS Drive";
            this.tmsDriveRadioButton.UseVisualStyleBackColor = true;
            this.tmsDriveRadioButton.Click += new System.EventHandler(this.StimulusRadioButton_Click);
            // 
            // singleEndedRadioButton
            // 
            this.singleEndedRadioButton.AutoSize = true;
            this.singleEndedRadioButton.Location = new System.Drawing.Point(16, 21);
            this.singleEndedRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.singleEndedRadioButton.Name = "singleEndedRadioButton";
            this.singleEndedRadioButton.Size = new System.Drawing.Size(110, 21);
            this.singleEndedRadioButton.TabIndex = 31;
            this.singleEndedRadioButton.Text = "Single Ended";
            this.singleEndedRadioButton.UseVisualStyleBackColor = true;
            this.singleEndedRadioButton.Click += new System.EventHandler(this.StimulusRadioButton_Click);
            // 
            // PortGrpBox
            // 
            this.PortGrpBox.Controls.Add(this.defineTypeGrpBox);
            this.PortGrpBox.Controls.Add(this.portGroupBox);
            this.PortGrpBox.Location = new System.Drawing.Point(11, 61);
            this.PortGrpBox.Margin = new System.Windows.Forms.Padding(0);
            this.PortGrpBox.Name = "PortGrpBox";
            this.PortGrpBox.Size = new System.Drawing.Size(607, 335);
            this.PortGrpBox.TabIndex = 29;
            this.PortGrpBox.TabStop = false;
            // 
            // defineTypeGrpBox
            // 
            this.defineTypeGrpBox.Controls.Add(this.changeTraceGrpBox);
            this.defineTypeGrpBox.Controls.Add(this.diffAndOneSingletonRadioBtn);
            this.defineTypeGrpBox.Controls.Add(this.diffAndSingletonRadioBtn);
            this.defineTypeGrpBox.Controls.Add(this.twoDiffRadioBtn);
            this.defineTypeGrpBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.defineTypeGrpBox.Location = new System.Drawing.Point(9, 13);
            this.defineTypeGrpBox.Margin = new System.Windows.Forms.Padding(4);
            this.defineTypeGrpBox.Name = "defineTypeGrpBox";
            this.defineTypeGrpBox.Padding = new System.Windows.Forms.Padding(4);
            this.defineTypeGrpBox.Size = new System.Drawing.Size(591, 88);
            this.defineTypeGrpBox.TabIndex = 2;
            this.defineTypeGrpBox.TabStop = false;
            this.defineTypeGrpBox.Text = "Define Balanced Port Pair/s";
            // 
            // changeTraceGrpBox
            // 
            this.changeTraceGrpBox.Controls.Add(this.selectTraceBtn);
            this.changeTraceGrpBox.Location = new System.Drawing.Point(469, 24);
            this.changeTraceGrpBox.Name = "changeTraceGrpBox";
            this.changeTraceGrpBox.Size = new System.Drawing.Size(111, 57);
            this.changeTraceGrpBox.TabIndex = 22;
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
            this.diffAndOneSingletonRadioBtn.Click += new System.EventHandler(this.PortPairType_Click);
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
            this.diffAndSingletonRadioBtn.Click += new System.EventHandler(this.PortPairType_Click);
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
            this.twoDiffRadioBtn.Click += new System.EventHandler(this.PortPairType_Click);
            // 
            // portGroupBox
            // 
            this.portGroupBox.Controls.Add(this.ExistingCalPortSelDoesNotMatchPortsLabel);
            this.portGroupBox.Controls.Add(this.NoCalExistsLabel);
            this.portGroupBox.Controls.Add(this.ExistingCalTypeDoesNotMatchPortsLabel);
            this.portGroupBox.Controls.Add(this.TmsDirectionLabel);
            this.portGroupBox.Controls.Add(this.InvalidPortConfigLabel);
            this.portGroupBox.Controls.Add(this.portJ);
            this.portGroupBox.Controls.Add(this.portI);
            this.portGroupBox.Controls.Add(this.portY);
            this.portGroupBox.Controls.Add(this.portIAlt);
            this.portGroupBox.Controls.Add(this.portXAlt);
            this.portGroupBox.Controls.Add(this.portX);
            this.portGroupBox.Controls.Add(this.applyToAllTraces);
            this.portGroupBox.Controls.Add(this.dutPicPanel);
            this.portGroupBox.Controls.Add(this.donePortSelection);
            this.portGroupBox.Controls.Add(this.portLO);
            this.portGroupBox.Controls.Add(this.select2diffLO);
            this.portGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.portGroupBox.Location = new System.Drawing.Point(9, 109);
            this.portGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.portGroupBox.Name = "portGroupBox";
            this.portGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.portGroupBox.Size = new System.Drawing.Size(591, 203);
            this.portGroupBox.TabIndex = 17;
            this.portGroupBox.TabStop = false;
            this.portGroupBox.Text = "Assign DUT Ports to VNA Ports (2 Diff)";
            // 
            // ExistingCalPortSelDoesNotMatchPortsLabel
            // 
            this.ExistingCalPortSelDoesNotMatchPortsLabel.AutoSize = true;
            this.ExistingCalPortSelDoesNotMatchPortsLabel.ForeColor = System.Drawing.Color.Firebrick;
            this.ExistingCalPortSelDoesNotMatchPortsLabel.Location = new System.Drawing.Point(415, 14);
            this.ExistingCalPortSelDoesNotMatchPortsLabel.Name = "ExistingCalPortSelDoesNotMatchPortsLabel";
            this.ExistingCalPortSelDoesNotMatchPortsLabel.Size = new System.Drawing.Size(171, 48);
            this.ExistingCalPortSelDoesNotMatchPortsLabel.TabIndex = 18;
            this.ExistingCalPortSelDoesNotMatchPortsLabel.Text = "Existing Cal Port Selection\r\ndoes not match True Mode \r\nStimulus Port Configuration";
            // 
            // NoCalExistsLabel
            // 
            this.NoCalExistsLabel.AutoSize = true;
            this.NoCalExistsLabel.ForeColor = System.Drawing.Color.Firebrick;
            this.NoCalExistsLabel.Location = new System.Drawing.Point(478, 19);
            this.NoCalExistsLabel.Name = "NoCalExistsLabel";
            this.NoCalExistsLabel.Size = new System.Drawing.Size(87, 16);
            this.NoCalExistsLabel.TabIndex = 17;
            this.NoCalExistsLabel.Text = "No Cal Exists";
            // 
            // ExistingCalTypeDoesNotMatchPortsLabel
            // 
            this.ExistingCalTypeDoesNotMatchPortsLabel.AutoSize = true;
            this.ExistingCalTypeDoesNotMatchPortsLabel.ForeColor = System.Drawing.Color.Firebrick;
            this.ExistingCalTypeDoesNotMatchPortsLabel.Location = new System.Drawing.Point(417, 12);
            this.ExistingCalTypeDoesNotMatchPortsLabel.Name = "ExistingCalTypeDoesNotMatchPortsLabel";
            this.ExistingCalTypeDoesNotMatchPortsLabel.Size = new System.Drawing.Size(169, 48);
            this.ExistingCalTypeDoesNotMatchPortsLabel.TabIndex = 16;
            this.ExistingCalTypeDoesNotMatchPortsLabel.Text = "Existing Cal Type does not\r\nmatch True Mode Stimulus \r\nPort Configuration\r\n";
            // 
            // TmsDirectionLabel
            // 
            this.TmsDirectionLabel.AutoSize = true;
            this.TmsDirectionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TmsDirectionLabel.Location = new System.Drawing.Point(238, 156);
            this.TmsDirectionLabel.Name = "TmsDirectionLabel";
            this.TmsDirectionLabel.Size = new System.Drawing.Size(54, 18);
            this.TmsDirectionLabel.TabIndex = 15;
            this.TmsDirectionLabel.Text = "Fwd >";
            this.TmsDirectionLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TmsDirectionLabel.Visible = false;
            // 
            // InvalidPortConfigLabel
            // 
            this.InvalidPortConfigLabel.AutoSize = true;
            this.InvalidPortConfigLabel.ForeColor = System.Drawing.Color.Firebrick;
            this.InvalidPortConfigLabel.Location = new System.Drawing.Point(323, 166);
            this.InvalidPortConfigLabel.Name = "InvalidPortConfigLabel";
            this.InvalidPortConfigLabel.Size = new System.Drawing.Size(140, 16);
            this.InvalidPortConfigLabel.TabIndex = 14;
            this.InvalidPortConfigLabel.Text = "Invalid Differential Pair";
            this.InvalidPortConfigLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // portJ
            // 
            this.portJ.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.portJ.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.portJ.Location = new System.Drawing.Point(71, 117);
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
            this.portI.Location = new System.Drawing.Point(71, 62);
            this.portI.Margin = new System.Windows.Forms.Padding(4);
            this.portI.Name = "portI";
            this.portI.Size = new System.Drawing.Size(83, 32);
            this.portI.TabIndex = 2;
            this.portI.Text = "Port 1";
            this.portI.UseVisualStyleBackColor = false;
            this.portI.Click += new System.EventHandler(this.portI_Click);
            // 
            // portY
            // 
            this.portY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.portY.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.portY.Location = new System.Drawing.Point(376, 117);
            this.portY.Margin = new System.Windows.Forms.Padding(4);
            this.portY.Name = "portY";
            this.portY.Size = new System.Drawing.Size(83, 32);
            this.portY.TabIndex = 5;
            this.portY.Text = "Port 4";
            this.portY.UseVisualStyleBackColor = false;
            this.portY.Click += new System.EventHandler(this.portY_Click);
            // 
            // portIAlt
            // 
            this.portIAlt.BackColor = System.Drawing.Color.Yellow;
            this.portIAlt.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.portIAlt.Location = new System.Drawing.Point(71, 87);
            this.portIAlt.Margin = new System.Windows.Forms.Padding(4);
            this.portIAlt.Name = "portIAlt";
            this.portIAlt.Size = new System.Drawing.Size(83, 32);
            this.portIAlt.TabIndex = 13;
            this.portIAlt.Text = "Port 1";
            this.portIAlt.UseVisualStyleBackColor = false;
            this.portIAlt.Click += new System.EventHandler(this.portIAlt_Click);
            // 
            // portXAlt
            // 
            this.portXAlt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.portXAlt.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.portXAlt.Location = new System.Drawing.Point(376, 87);
            this.portXAlt.Margin = new System.Windows.Forms.Padding(4);
            this.portXAlt.Name = "portXAlt";
            this.portXAlt.Size = new System.Drawing.Size(83, 32);
            this.portXAlt.TabIndex = 12;
            this.portXAlt.Text = "Port 3";
            this.portXAlt.UseVisualStyleBackColor = false;
            this.portXAlt.Click += new System.EventHandler(this.portXAlt_Click);
            // 
            // portX
            // 
            this.portX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.portX.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.portX.Location = new System.Drawing.Point(376, 62);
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
            this.applyToAllTraces.Location = new System.Drawing.Point(11, 169);
            this.applyToAllTraces.Margin = new System.Windows.Forms.Padding(0);
            this.applyToAllTraces.Name = "applyToAllTraces";
            this.applyToAllTraces.Size = new System.Drawing.Size(200, 20);
            this.applyToAllTraces.TabIndex = 11;
            this.applyToAllTraces.Text = "Apply selections to all traces.";
            this.applyToAllTraces.UseVisualStyleBackColor = true;
            this.applyToAllTraces.CheckedChanged += new System.EventHandler(this.applyToAllTraces_CheckedChanged);
            // 
            // dutPicPanel
            // 
            this.dutPicPanel.Controls.Add(this.oneDiff1SingletonPic);
            this.dutPicPanel.Controls.Add(this.twoDiffPic);
            this.dutPicPanel.Controls.Add(this.onediff2SingletonsPic);
            this.dutPicPanel.Controls.Add(this.singleEnded2PortPic);
            this.dutPicPanel.Controls.Add(this.OneDiff2PortRevTMSPic);
            this.dutPicPanel.Controls.Add(this.OneDiff2PortPic);
            this.dutPicPanel.Controls.Add(this.twoDiffRevTMSPic);
            this.dutPicPanel.Controls.Add(this.onediff2SingletonsRevTMSPic);
            this.dutPicPanel.Controls.Add(this.oneDiff1SingletonRevTMSPic);
            this.dutPicPanel.Location = new System.Drawing.Point(142, 38);
            this.dutPicPanel.Name = "dutPicPanel";
            this.dutPicPanel.Size = new System.Drawing.Size(245, 115);
            this.dutPicPanel.TabIndex = 9;
            // 
            // oneDiff1SingletonPic
            // 
            this.oneDiff1SingletonPic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oneDiff1SingletonPic.Image = global::SolriFen.Properties.Resources.oneDiffOneSingleton54_New;
            this.oneDiff1SingletonPic.InitialImage = global::SolriFen.Properties.Resources.oneDiffOneSingleton54_New;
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
            this.twoDiffPic.Image = global::SolriFen.Properties.Resources.twoDiff54_New;
            this.twoDiffPic.InitialImage = global::SolriFen.Properties.Resources.twoDiff54_New;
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
            this.onediff2SingletonsPic.Image = global::SolriFen.Properties.Resources.oneDiff2Singletons54_New;
            this.onediff2SingletonsPic.InitialImage = global::SolriFen.Properties.Resources.oneDiff2Singletons54_New;
            this.onediff2SingletonsPic.Location = new System.Drawing.Point(0, 0);
            this.onediff2SingletonsPic.Margin = new System.Windows.Forms.Padding(4);
            this.onediff2SingletonsPic.Name = "onediff2SingletonsPic";
            this.onediff2SingletonsPic.Size = new System.Drawing.Size(245, 115);
            this.onediff2SingletonsPic.TabIndex = 8;
            this.onediff2SingletonsPic.TabStop = false;
            // 
            // singleEnded2PortPic
            // 
            this.singleEnded2PortPic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.singleEnded2PortPic.Image = global::SolriFen.Properties.Resources.singlaEnded2Port_New;
            this.singleEnded2PortPic.InitialImage = global::SolriFen.Properties.Resources.singlaEnded2Port_New;
            this.singleEnded2PortPic.Location = new System.Drawing.Point(0, 0);
            this.singleEnded2PortPic.Name = "singleEnded2PortPic";
            this.singleEnded2PortPic.Size = new System.Drawing.Size(245, 115);
            this.singleEnded2PortPic.TabIndex = 16;
            this.singleEnded2PortPic.TabStop = false;
            // 
            // OneDiff2PortRevTMSPic
            // 
            this.OneDiff2PortRevTMSPic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OneDiff2PortRevTMSPic.Image = global::SolriFen.Properties.Resources.OneDiff2PortRevTMS;
            this.OneDiff2PortRevTMSPic.InitialImage = global::SolriFen.Properties.Resources.OneDiff2PortRevTMS;
            this.OneDiff2PortRevTMSPic.Location = new System.Drawing.Point(0, 0);
            this.OneDiff2PortRevTMSPic.Name = "OneDiff2PortRevTMSPic";
            this.OneDiff2PortRevTMSPic.Size = new System.Drawing.Size(245, 115);
            this.OneDiff2PortRevTMSPic.TabIndex = 15;
            this.OneDiff2PortRevTMSPic.TabStop = false;
            // 
            // OneDiff2PortPic
            // 
            this.OneDiff2PortPic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OneDiff2PortPic.Image = global::SolriFen.Properties.Resources.OneDiff2Port;
            this.OneDiff2PortPic.InitialImage = global::SolriFen.Properties.Resources.OneDiff2Port;
            this.OneDiff2PortPic.Location = new System.Drawing.Point(0, 0);
            this.OneDiff2PortPic.Name = "OneDiff2PortPic";
            this.OneDiff2PortPic.Size = new System.Drawing.Size(245, 115);
            this.OneDiff2PortPic.TabIndex = 14;
            this.OneDiff2PortPic.TabStop = false;
            // 
            // twoDiffRevTMSPic
            // 
            this.twoDiffRevTMSPic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.twoDiffRevTMSPic.Image = global::SolriFen.Properties.Resources.twoDiff54Rev_New;
            this.twoDiffRevTMSPic.InitialImage = global::SolriFen.Properties.Resources.twoDiff54Rev_New;
            this.twoDiffRevTMSPic.Location = new System.Drawing.Point(0, 0);
            this.twoDiffRevTMSPic.Name = "twoDiffRevTMSPic";
            this.twoDiffRevTMSPic.Size = new System.Drawing.Size(245, 115);
            this.twoDiffRevTMSPic.TabIndex = 13;
            this.twoDiffRevTMSPic.TabStop = false;
            // 
            // onediff2SingletonsRevTMSPic
            // 
            this.onediff2SingletonsRevTMSPic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.onediff2SingletonsRevTMSPic.Image = global::SolriFen.Properties.Resources.oneDiff2Singletons54Rev_New;
            this.onediff2SingletonsRevTMSPic.InitialImage = global::SolriFen.Properties.Resources.oneDiff2Singletons54Rev_New;
            this.onediff2SingletonsRevTMSPic.Location = new System.Drawing.Point(0, 0);
            this.onediff2SingletonsRevTMSPic.Name = "onediff2SingletonsRevTMSPic";
            this.onediff2SingletonsRevTMSPic.Size = new System.Drawing.Size(245, 115);
            this.onediff2SingletonsRevTMSPic.TabIndex = 12;
            this.onediff2SingletonsRevTMSPic.TabStop = false;
            // 
            // oneDiff1SingletonRevTMSPic
            // 
            this.oneDiff1SingletonRevTMSPic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oneDiff1SingletonRevTMSPic.Image = global::SolriFen.Properties.Resources.oneDiffOneSingleton54Rev_New;
            this.oneDiff1SingletonRevTMSPic.InitialImage = global::SolriFen.Properties.Resources.oneDiffOneSingleton54Rev_New;
            this.oneDiff1SingletonRevTMSPic.Location = new System.Drawing.Point(0, 0);
            this.oneDiff1SingletonRevTMSPic.Name = "oneDiff1SingletonRevTMSPic";
            this.oneDiff1SingletonRevTMSPic.Size = new System.Drawing.Size(245, 115);
            this.oneDiff1SingletonRevTMSPic.TabIndex = 11;
            this.oneDiff1SingletonRevTMSPic.TabStop = false;
            // 
            // donePortSelection
            // 
            this.donePortSelection.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.donePortSelection.Location = new System.Drawing.Point(466, 157);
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
            this.portLO.Location = new System.Drawing.Point(247, 19);
            this.portLO.Name = "portLO";
            this.portLO.Size = new System.Drawing.Size(61, 16);
            this.portLO.TabIndex = 6;
            this.portLO.Text = "(1:2):(3:4)";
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
            // StimulusAndPortConfigBaseDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(629, 404);
            this.Name = "StimulusAndPortConfigBaseDlg";
            this.scrollablePanel.ResumeLayout(false);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.stimulusGroupBox.ResumeLayout(false);
            this.stimulusGroupBox.PerformLayout();
            this.PortGrpBox.ResumeLayout(false);
            this.defineTypeGrpBox.ResumeLayout(false);
            this.defineTypeGrpBox.PerformLayout();
            this.changeTraceGrpBox.ResumeLayout(false);
            this.portGroupBox.ResumeLayout(false);
            this.portGroupBox.PerformLayout();
            this.dutPicPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.oneDiff1SingletonPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.twoDiffPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.onediff2SingletonsPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.singleEnded2PortPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OneDiff2PortRevTMSPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OneDiff2PortPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.twoDiffRevTMSPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.onediff2SingletonsRevTMSPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oneDiff1SingletonRevTMSPic)).EndInit();
            this.ResumeLayout(false);
        }

        protected System.Windows.Forms.GroupBox stimulusGroupBox;
        protected System.Windows.Forms.RadioButton sourceRadioButton;
        protected System.Windows.Forms.RadioButton revTMSRadioButton;
        protected System.Windows.Forms.RadioButton tmsDriveRadioButton;
        protected System.Windows.Forms.RadioButton singleEndedRadioButton;
        protected System.Windows.Forms.GroupBox PortGrpBox;
        protected System.Windows.Forms.GroupBox defineTypeGrpBox;
        protected System.Windows.Forms.GroupBox changeTraceGrpBox;
        protected System.Windows.Forms.Button selectTraceBtn;
        protected System.Windows.Forms.RadioButton diffAndOneSingletonRadioBtn;
        protected System.Windows.Forms.RadioButton diffAndSingletonRadioBtn;
        protected System.Windows.Forms.RadioButton twoDiffRadioBtn;
        protected System.Windows.Forms.GroupBox portGroupBox;
        protected System.Windows.Forms.Button portJ;
        protected System.Windows.Forms.Button portI;
        protected System.Windows.Forms.Button portY;
        protected System.Windows.Forms.Button portIAlt;
        protected System.Windows.Forms.Button portXAlt;
        protected System.Windows.Forms.Button portX;
        protected System.Windows.Forms.CheckBox applyToAllTraces;
        protected System.Windows.Forms.Panel dutPicPanel;
        protected System.Windows.Forms.PictureBox oneDiff1SingletonPic;
        protected System.Windows.Forms.PictureBox twoDiffPic;
        protected System.Windows.Forms.PictureBox onediff2SingletonsPic;
        protected System.Windows.Forms.PictureBox singleEnded2PortPic;
        protected System.Windows.Forms.PictureBox OneDiff2PortRevTMSPic;
        protected System.Windows.Forms.PictureBox OneDiff2PortPic;
        protected System.Windows.Forms.PictureBox twoDiffRevTMSPic;
        protected System.Windows.Forms.PictureBox onediff2SingletonsRevTMSPic;
        protected System.Windows.Forms.PictureBox oneDiff1SingletonRevTMSPic;
        protected System.Windows.Forms.Button donePortSelection;
        protected System.Windows.Forms.Label portLO;
        protected System.Windows.Forms.Label select2diffLO;
        private System.Windows.Forms.Label InvalidPortConfigLabel;
        private System.Windows.Forms.Label TmsDirectionLabel;
        private System.Windows.Forms.Label ExistingCalTypeDoesNotMatchPortsLabel;
        private System.Windows.Forms.Label NoCalExistsLabel;
        private System.Windows.Forms.Label ExistingCalPortSelDoesNotMatchPortsLabel;
    }
}
