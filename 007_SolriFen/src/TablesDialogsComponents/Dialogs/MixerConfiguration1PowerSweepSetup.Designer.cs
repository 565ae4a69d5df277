using SolriFen.TablesDialogsComponents.DialogItems;
using SolriFen.TablesDialogsComponents.Dialogs.Utilities;
using static AC_MiddleTierPublic.MTEnum;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    partial class MixerConfiguration1PowerSweepSetup
    {
        #region Disowm of MixerConfiguration1PowerSweepSetup
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region InitializeComponentMixerConfiguration1PowerSweepSetup
        private void InitializeComponent() {
		    this.configurePortGrpBox = new System.Windows.Forms.GroupBox();
		    this.mixerDiagramPanel = new System.Windows.Forms.Panel();
		    this.PortL4PComboBox = new System.Windows.Forms.ComboBox();
		    this.PortR4PComboBox = new System.Windows.Forms.ComboBox();
		    this.mByNLbl = new System.Windows.Forms.Label();
		    this.BMixerPowerLabel = new SolriFen.TablesDialogsComponents.DialogItems.MixerPowerLabel();
		    this.RMixerPowerLabel = new SolriFen.TablesDialogsComponents.DialogItems.MixerPowerLabel();
		    this.bFreqRange = new System.Windows.Forms.Label();
		    this.lFreqRange = new System.Windows.Forms.Label();
		    this.rFreqRange = new System.Windows.Forms.Label();
		    this.externalSrcSel = new System.Windows.Forms.ComboBox();
		    this.dataPointsGrpBox = new System.Windows.Forms.GroupBox();
		    this.dataPointsPE = new System.Windows.Forms.NumericUpDown();
		    this.portL = new System.Windows.Forms.Button();
		    this.portR = new System.Windows.Forms.Button();
		    this.mixerPictureBox = new System.Windows.Forms.PictureBox();
		    this.cancelButton = new System.Windows.Forms.Button();
		    this.okButton = new System.Windows.Forms.Button();
		    this.defineMixerMeasurementGrpBox = new System.Windows.Forms.GroupBox();
		    this.configurePwrBtn = new System.Windows.Forms.Button();
		    this.configureFreqBtn = new System.Windows.Forms.Button();
		    this.configureExtSrcBtn = new System.Windows.Forms.Button();
		    this.generalNote = new System.Windows.Forms.Label();
		    this.AvailMeasurementGrpBox = new System.Windows.Forms.GroupBox();
		    this.AvailMeasurementtextBox = new System.Windows.Forms.TextBox();
		    this.scrollablePanel.SuspendLayout();
		    this.toolStripContainer.ContentPanel.SuspendLayout();
		    this.toolStripContainer.SuspendLayout();
		    this.configurePortGrpBox.SuspendLayout();
		    this.mixerDiagramPanel.SuspendLayout();
		    this.dataPointsGrpBox.SuspendLayout();
		    ((System.ComponentModel.ISupportInitialize)(this.dataPointsPE)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(this.mixerPictureBox)).BeginInit();
		    this.defineMixerMeasurementGrpBox.SuspendLayout();
		    this.AvailMeasurementGrpBox.SuspendLayout();
		    this.SuspendLayout();
		    // 
		    // scrollablePanel
		    // 
		    this.scrollablePanel.Controls.Add(this.AvailMeasurementGrpBox);
		    this.scrollablePanel.Controls.Add(this.generalNote);
		    this.scrollablePanel.Controls.Add(this.defineMixerMeasurementGrpBox);
		    this.scrollablePanel.Controls.Add(this.cancelButton);
		    this.scrollablePanel.Controls.Add(this.okButton);
		    this.scrollablePanel.Controls.Add(this.configurePortGrpBox);
		    this.scrollablePanel.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
		    this.scrollablePanel.Size = new System.Drawing.Size(692, 736);
		    // 
		    // toolStripContainer.ContentPanel
		    // 
		    this.toolStripContainer.BottomToolStripPanelVisible = true;
		    this.toolStripContainer.ContentPanel.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
		    this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(692, 736);
		    this.toolStripContainer.LeftToolStripPanelVisible = true;
		    this.toolStripContainer.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
		    this.toolStripContainer.RightToolStripPanelVisible = true;
		    this.toolStripContainer.Size = new System.Drawing.Size(692, 761);
		    this.toolStripContainer.TopToolStripPanelVisible = true;
		    // 
		    // configurePortGrpBox
		    // 
		    this.configurePortGrpBox.Controls.Add(this.mixerDiagramPanel);
		    this.configurePortGrpBox.Location = new System.Drawing.Point(13, 4);
		    this.configurePortGrpBox.Margin = new System.Windows.Forms.Padding(4);
		    this.configurePortGrpBox.Name = "configurePortGrpBox";
		    this.configurePortGrpBox.Padding = new System.Windows.Forms.Padding(4);
		    this.configurePortGrpBox.Size = new System.Drawing.Size(660, 465);
		    this.configurePortGrpBox.TabIndex = 1;
		    this.configurePortGrpBox.TabStop = false;
		    this.configurePortGrpBox.Text = "Configure Ports/PowerPoints";
		    // 
		    // mixerDiagramPanel
		    // 
		    this.mixerDiagramPanel.BackColor = System.Drawing.SystemColors.ButtonHighlight;
		    this.mixerDiagramPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		    this.mixerDiagramPanel.Controls.Add(this.PortL4PComboBox);
		    this.mixerDiagramPanel.Controls.Add(this.PortR4PComboBox);
		    this.mixerDiagramPanel.Controls.Add(this.mByNLbl);
		    this.mixerDiagramPanel.Controls.Add(this.BMixerPowerLabel);
		    this.mixerDiagramPanel.Controls.Add(this.RMixerPowerLabel);
		    this.mixerDiagramPanel.Controls.Add(this.bFreqRange);
		    this.mixerDiagramPanel.Controls.Add(this.lFreqRange);
		    this.mixerDiagramPanel.Controls.Add(this.rFreqRange);
		    this.mixerDiagramPanel.Controls.Add(this.externalSrcSel);
		    this.mixerDiagramPanel.Controls.Add(this.dataPointsGrpBox);
		    this.mixerDiagramPanel.Controls.Add(this.portL);
		    this.mixerDiagramPanel.Controls.Add(this.portR);
		    this.mixerDiagramPanel.Controls.Add(this.mixerPictureBox);
		    this.mixerDiagramPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		    this.mixerDiagramPanel.Location = new System.Drawing.Point(4, 19);
		    this.mixerDiagramPanel.Margin = new System.Windows.Forms.Padding(4);
		    this.mixerDiagramPanel.Name = "mixerDiagramPanel";
		    this.mixerDiagramPanel.Size = new System.Drawing.Size(652, 442);
		    this.mixerDiagramPanel.TabIndex = 0;
		    this.mixerDiagramPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.mixerDiagramPanel_Paint);
		    // 
		    // PortL4PComboBox
		    // 
		    this.PortL4PComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		    this.PortL4PComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		    this.PortL4PComboBox.FormattingEnabled = true;
		    this.PortL4PComboBox.Items.AddRange(new object[] {
            PortString_Port1,
            PortString_Port2,
            PortString_Port3,
            PortString_Port4});
		    this.PortL4PComboBox.Location = new System.Drawing.Point(457, 71);
		    this.PortL4PComboBox.Margin = new System.Windows.Forms.Padding(4);
		    this.PortL4PComboBox.Name = "PortL4PComboBox";
		    this.PortL4PComboBox.Size = new System.Drawing.Size(120, 28);
		    this.PortL4PComboBox.TabIndex = 49;
		    // 
		    // PortR4PComboBox
		    // 
		    this.PortR4PComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		    this.PortR4PComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		    this.PortR4PComboBox.FormattingEnabled = true;
		    this.PortR4PComboBox.Items.AddRange(new object[] {
            PortString_Port1,
            PortString_Port2,
            PortString_Port3,
            PortString_Port4});
		    this.PortR4PComboBox.Location = new System.Drawing.Point(12, 71);
		    this.PortR4PComboBox.Margin = new System.Windows.Forms.Padding(4);
		    this.PortR4PComboBox.Name = "PortR4PComboBox";
		    this.PortR4PComboBox.Size = new System.Drawing.Size(120, 28);
		    this.PortR4PComboBox.TabIndex = 48;
		    // 
		    // mByNLbl
		    // 
		    this.mByNLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
		                    | System.Windows.Forms.AnchorStyles.Left) 
		                    | System.Windows.Forms.AnchorStyles.Right)));
		    this.mByNLbl.AutoSize = true;
		    this.mByNLbl.BackColor = System.Drawing.Color.Transparent;
		    this.mByNLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		    this.mByNLbl.ForeColor = System.Drawing.Color.Black;
		    this.mByNLbl.Location = new System.Drawing.Point(347, 151);
		    this.mByNLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		    this.mByNLbl.MaximumSize = new System.Drawing.Size(12000, 16);
		    this.mByNLbl.Name = "mByNLbl";
		    this.mByNLbl.Size = new System.Drawing.Size(141, 16);
		    this.mByNLbl.TabIndex = 35;
		    this.mByNLbl.Text = "X M/N                  ";
		    this.mByNLbl.Visible = false;
		    // 
		    // BMixerPowerLabel
		    // 
		    this.BMixerPowerLabel.BackColor = System.Drawing.Color.Transparent;
		    this.BMixerPowerLabel.EffectivePowerValue = "Eff. Pwr: -10 dBm to -20dBm               ";
		    this.BMixerPowerLabel.EffectivePowerValueVisible = true;
		    this.BMixerPowerLabel.EffectivePowerValueWithoutAtten = "Eff. Pwr: -10 dBm to -20 dBm            ";
		    this.BMixerPowerLabel.EffectivePowerWithoutAttenValueVisible = true;
		    this.BMixerPowerLabel.Location = new System.Drawing.Point(347, 263);
		    this.BMixerPowerLabel.Margin = new System.Windows.Forms.Padding(5);
		    this.BMixerPowerLabel.Name = "BMixerPowerLabel";
		    this.BMixerPowerLabel.PowerPanelVisible = true;
		    this.BMixerPowerLabel.PowerValue = "-10 dBm  to 10 dBm                 ";
		    this.BMixerPowerLabel.PowerValueVisible = true;
		    this.BMixerPowerLabel.PowerValueWithoutAtten = "-10 dBm  to 10 dBm                 ";
		    this.BMixerPowerLabel.PowerValueWithoutAttenVisible = true;
		    this.BMixerPowerLabel.PowerWithoutAttenPanelVisible = true;
		    this.BMixerPowerLabel.Size = new System.Drawing.Size(268, 174);
		    this.BMixerPowerLabel.TabIndex = 47;
		    // 
		    // RMixerPowerLabel
		    // 
		    this.RMixerPowerLabel.BackColor = System.Drawing.Color.Transparent;
		    this.RMixerPowerLabel.EffectivePowerValue = "Eff. Pwr: -10 dBm to -20dBm               ";
		    this.RMixerPowerLabel.EffectivePowerValueVisible = true;
		    this.RMixerPowerLabel.EffectivePowerValueWithoutAtten = "Eff. Pwr: -10 dBm to -20 dBm            ";
		    this.RMixerPowerLabel.EffectivePowerWithoutAttenValueVisible = true;
		    this.RMixerPowerLabel.Location = new System.Drawing.Point(-1, 173);
		    this.RMixerPowerLabel.Margin = new System.Windows.Forms.Padding(5);
		    this.RMixerPowerLabel.Name = "RMixerPowerLabel";
		    this.RMixerPowerLabel.PowerPanelVisible = true;
		    this.RMixerPowerLabel.PowerValue = "-10 dBm  to 10 dBm                 ";
		    this.RMixerPowerLabel.PowerValueVisible = true;
		    this.RMixerPowerLabel.PowerValueWithoutAtten = "-10 dBm  to 10 dBm                 ";
		    this.RMixerPowerLabel.PowerValueWithoutAttenVisible = true;
		    this.RMixerPowerLabel.PowerWithoutAttenPanelVisible = true;
		    this.RMixerPowerLabel.Size = new System.Drawing.Size(255, 174);
		    this.RMixerPowerLabel.TabIndex = 46;
		    // 
		    // bFreqRange
		    // 
		    this.bFreqRange.AutoSize = true;
		    this.bFreqRange.BackColor = System.Drawing.Color.White;
		    this.bFreqRange.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		    this.bFreqRange.Location = new System.Drawing.Point(348, 228);
		    this.bFreqRange.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		    this.bFreqRange.MaximumSize = new System.Drawing.Size(173, 0);
		    this.bFreqRange.Name = "bFreqRange";
		    this.bFreqRange.Size = new System.Drawing.Size(171, 18);
		    this.bFreqRange.TabIndex = 40;
		    this.bFreqRange.Text = "1 GHz                       ";
		    // 
		    // lFreqRange
		    // 
		    this.lFreqRange.AutoSize = true;
		    this.lFreqRange.BackColor = System.Drawing.Color.White;
		    this.lFreqRange.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		    this.lFreqRange.Location = new System.Drawing.Point(467, 121);
		    this.lFreqRange.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		    this.lFreqRange.MaximumSize = new System.Drawing.Size(173, 0);
		    this.lFreqRange.Name = "lFreqRange";
		    this.lFreqRange.Size = new System.Drawing.Size(171, 18);
		    this.lFreqRange.TabIndex = 39;
		    this.lFreqRange.Text = "1 GHz                        ";
		    // 
		    // rFreqRange
		    // 
		    this.rFreqRange.AutoSize = true;
		    this.rFreqRange.BackColor = System.Drawing.Color.White;
		    this.rFreqRange.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		    this.rFreqRange.Location = new System.Drawing.Point(21, 121);
		    this.rFreqRange.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		    this.rFreqRange.MaximumSize = new System.Drawing.Size(173, 0);
		    this.rFreqRange.Name = "rFreqRange";
		    this.rFreqRange.Size = new System.Drawing.Size(171, 18);
		    this.rFreqRange.TabIndex = 38;
		    this.rFreqRange.Text = "1 GHz                       ";
		    // 
		    // externalSrcSel
		    // 
		    this.externalSrcSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		    this.externalSrcSel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		    this.externalSrcSel.FormattingEnabled = true;
		    this.externalSrcSel.Items.AddRange(new object[] {
            PortString_ExtSrc1,
            PortString_ExtSrc2,
            PortString_ExtSrc3,
            PortString_ExtSrc4,
            PortString_None});
		    this.externalSrcSel.Location = new System.Drawing.Point(349, 194);
		    this.externalSrcSel.Margin = new System.Windows.Forms.Padding(4);
		    this.externalSrcSel.Name = "externalSrcSel";
		    this.externalSrcSel.Size = new System.Drawing.Size(129, 28);
		    this.externalSrcSel.TabIndex = 37;
		    this.externalSrcSel.SelectedIndexChanged += new System.EventHandler(this.externalSrcSel_SelectedIndexChanged);
		    // 
		    // dataPointsGrpBox
		    // 
		    this.dataPointsGrpBox.BackColor = System.Drawing.Color.White;
		    this.dataPointsGrpBox.Controls.Add(this.dataPointsPE);
		    this.dataPointsGrpBox.Location = new System.Drawing.Point(11, 375);
		    this.dataPointsGrpBox.Margin = new System.Windows.Forms.Padding(4);
		    this.dataPointsGrpBox.Name = "dataPointsGrpBox";
		    this.dataPointsGrpBox.Padding = new System.Windows.Forms.Padding(4);
		    this.dataPointsGrpBox.Size = new System.Drawing.Size(132, 52);
		    this.dataPointsGrpBox.TabIndex = 33;
		    this.dataPointsGrpBox.TabStop = false;
		    this.dataPointsGrpBox.Text = "PowerPoints";
		    // 
		    // dataPointsPE
		    // 
		    this.dataPointsPE.Location = new System.Drawing.Point(7, 18);
		    this.dataPointsPE.Margin = new System.Windows.Forms.Padding(4);
		    this.dataPointsPE.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
		    this.dataPointsPE.Name = "dataPointsPE";
		    this.dataPointsPE.Size = new System.Drawing.Size(113, 22);
		    this.dataPointsPE.TabIndex = 0;
		    this.dataPointsPE.Value = new decimal(new int[] {
            100000,
            0,
            0,
            0});
		    // 
		    // portL
		    // 
		    this.portL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
		    this.portL.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		    this.portL.Location = new System.Drawing.Point(520, 71);
		    this.portL.Margin = new System.Windows.Forms.Padding(5);
		    this.portL.Name = "portL";
		    this.portL.Size = new System.Drawing.Size(111, 39);
		    this.portL.TabIndex = 4;
		    this.portL.Text = PortString_Port2;
		    this.portL.UseVisualStyleBackColor = false;
		    this.portL.Click += new System.EventHandler(this.portJ_Click);
		    // 
		    // portR
		    // 
		    this.portR.BackColor = System.Drawing.Color.Yellow;
		    this.portR.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		    this.portR.Location = new System.Drawing.Point(19, 71);
		    this.portR.Margin = new System.Windows.Forms.Padding(5);
		    this.portR.Name = "portR";
		    this.portR.Size = new System.Drawing.Size(111, 39);
		    this.portR.TabIndex = 3;
		    this.portR.Text = PortString_Port1;
		    this.portR.UseVisualStyleBackColor = false;
		    this.portR.Click += new System.EventHandler(this.portI_Click);
		    // 
		    // mixerPictureBox
		    // 
		    this.mixerPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
		                    | System.Windows.Forms.AnchorStyles.Left) 
		                    | System.Windows.Forms.AnchorStyles.Right)));
		    this.mixerPictureBox.BackColor = System.Drawing.SystemColors.ButtonHighlight;
		    this.mixerPictureBox.Image = global::SolriFen.Properties.Resources.MixerA;
		    this.mixerPictureBox.InitialImage = null;
		    this.mixerPictureBox.Location = new System.Drawing.Point(137, 25);
		    this.mixerPictureBox.Margin = new System.Windows.Forms.Padding(4);
		    this.mixerPictureBox.Name = "mixerPictureBox";
		    this.mixerPictureBox.Size = new System.Drawing.Size(393, 346);
		    this.mixerPictureBox.TabIndex = 0;
		    this.mixerPictureBox.TabStop = false;
		    // 
		    // cancelButton
		    // 
		    this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		    this.cancelButton.Location = new System.Drawing.Point(371, 672);
		    this.cancelButton.Margin = new System.Windows.Forms.Padding(4);
		    this.cancelButton.Name = "cancelButton";
		    this.cancelButton.Size = new System.Drawing.Size(133, 49);
		    this.cancelButton.TabIndex = 11;
		    this.cancelButton.Text = "Cancel";
		    this.cancelButton.UseVisualStyleBackColor = true;
		    // 
		    // okButton
		    // 
		    this.okButton.Location = new System.Drawing.Point(189, 672);
		    this.okButton.Margin = new System.Windows.Forms.Padding(4);
		    this.okButton.Name = "okButton";
		    this.okButton.Size = new System.Drawing.Size(133, 49);
		    this.okButton.TabIndex = 10;
		    this.okButton.Text = "OK";
		    this.okButton.UseVisualStyleBackColor = true;
		    this.okButton.Click += new System.EventHandler(this.okButton_Click);
		    // 
		    // defineMixerMeasurementGrpBox
		    // 
		    this.defineMixerMeasurementGrpBox.Controls.Add(this.configurePwrBtn);
		    this.defineMixerMeasurementGrpBox.Controls.Add(this.configureFreqBtn);
		    this.defineMixerMeasurementGrpBox.Controls.Add(this.configureExtSrcBtn);
		    this.defineMixerMeasurementGrpBox.Location = new System.Drawing.Point(17, 505);
		    this.defineMixerMeasurementGrpBox.Margin = new System.Windows.Forms.Padding(4);
		    this.defineMixerMeasurementGrpBox.Name = "defineMixerMeasurementGrpBox";
		    this.defineMixerMeasurementGrpBox.Padding = new System.Windows.Forms.Padding(4);
		    this.defineMixerMeasurementGrpBox.Size = new System.Drawing.Size(659, 91);
		    this.defineMixerMeasurementGrpBox.TabIndex = 12;
		    this.defineMixerMeasurementGrpBox.TabStop = false;
		    this.defineMixerMeasurementGrpBox.Text = "Define Mixer Measurements";
		    // 
		    // configurePwrBtn
		    // 
		    this.configurePwrBtn.Location = new System.Drawing.Point(443, 23);
		    this.configurePwrBtn.Margin = new System.Windows.Forms.Padding(4);
		    this.configurePwrBtn.Name = "configurePwrBtn";
		    this.configurePwrBtn.Size = new System.Drawing.Size(201, 52);
		    this.configurePwrBtn.TabIndex = 2;
		    this.configurePwrBtn.Text = "Set Power Levels";
		    this.configurePwrBtn.UseVisualStyleBackColor = true;
		    this.configurePwrBtn.Click += new System.EventHandler(this.configurePwrBtn_Click);
		    // 
		    // configureFreqBtn
		    // 
		    this.configureFreqBtn.Location = new System.Drawing.Point(227, 23);
		    this.configureFreqBtn.Margin = new System.Windows.Forms.Padding(4);
		    this.configureFreqBtn.Name = "configureFreqBtn";
		    this.configureFreqBtn.Size = new System.Drawing.Size(201, 52);
		    this.configureFreqBtn.TabIndex = 1;
		    this.configureFreqBtn.Text = "Set Frequency";
		    this.configureFreqBtn.UseVisualStyleBackColor = true;
		    this.configureFreqBtn.Click += new System.EventHandler(this.configureFreqBtn_Click);
		    // 
		    // configureExtSrcBtn
		    // 
		    this.configureExtSrcBtn.Location = new System.Drawing.Point(11, 23);
		    this.configureExtSrcBtn.Margin = new System.Windows.Forms.Padding(4);
		    this.configureExtSrcBtn.Name = "configureExtSrcBtn";
		    this.configureExtSrcBtn.Size = new System.Drawing.Size(201, 52);
		    this.configureExtSrcBtn.TabIndex = 0;
		    this.configureExtSrcBtn.Text = "Configure External Sources";
		    this.configureExtSrcBtn.UseVisualStyleBackColor = true;
		    this.configureExtSrcBtn.Click += new System.EventHandler(this.configureExtSrcBtn_Click);
		    // 
		    // generalNote
		    // 
		    this.generalNote.AutoSize = true;
		    this.generalNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		    this.generalNote.ForeColor = System.Drawing.Color.Blue;
		    this.generalNote.Location = new System.Drawing.Point(19, 475);
		    this.generalNote.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		    this.generalNote.Name = "generalNote";
		    this.generalNote.Size = new System.Drawing.Size(590, 20);
		    this.generalNote.TabIndex = 40;
		    this.generalNote.Text = "Note: Eff. pwr displayed does not take power cals or offset  into consideration.\r" +
		        "\n";
		    // 
		    // AvailMeasurementGrpBox
		    // 
		    this.AvailMeasurementGrpBox.Controls.Add(this.AvailMeasurementtextBox);
		    this.AvailMeasurementGrpBox.Location = new System.Drawing.Point(17, 599);
		    this.AvailMeasurementGrpBox.Margin = new System.Windows.Forms.Padding(4);
		    this.AvailMeasurementGrpBox.Name = "AvailMeasurementGrpBox";
		    this.AvailMeasurementGrpBox.Padding = new System.Windows.Forms.Padding(4);
		    this.AvailMeasurementGrpBox.Size = new System.Drawing.Size(659, 50);
		    this.AvailMeasurementGrpBox.TabIndex = 43;
		    this.AvailMeasurementGrpBox.TabStop = false;
		    this.AvailMeasurementGrpBox.Text = "Available Mixer Measurements";
		    // 
		    // AvailMeasurementtextBox
		    // 
		    this.AvailMeasurementtextBox.BackColor = System.Drawing.SystemColors.Control;
		    this.AvailMeasurementtextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
		    this.AvailMeasurementtextBox.Location = new System.Drawing.Point(13, 21);
		    this.AvailMeasurementtextBox.Margin = new System.Windows.Forms.Padding(4);
		    this.AvailMeasurementtextBox.Multiline = true;
		    this.AvailMeasurementtextBox.Name = "AvailMeasurementtextBox";
		    this.AvailMeasurementtextBox.Size = new System.Drawing.Size(621, 25);
		    this.AvailMeasurementtextBox.TabIndex = 0;
		    this.AvailMeasurementtextBox.Text = "Conversion Gain/Loss (swept LO)";
		    // 
		    // MixerConfiguration1PowerSweepSetup
		    // 
		    this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
		    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		    this.ClientSize = new System.Drawing.Size(692, 761);
		    this.DialogName = "MixerConfiguration1PowerSweepSetup";
		    this.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
		    this.Name = "MixerConfiguration1PowerSweepSetup";
		    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		    this.Text = "Configuration 1 Setup [Power Sweep]";
		    this.scrollablePanel.ResumeLayout(false);
		    this.scrollablePanel.PerformLayout();
		    this.toolStripContainer.ContentPanel.ResumeLayout(false);
		    this.toolStripContainer.ResumeLayout(false);
		    this.toolStripContainer.PerformLayout();
		    this.configurePortGrpBox.ResumeLayout(false);
		    this.mixerDiagramPanel.ResumeLayout(false);
		    this.mixerDiagramPanel.PerformLayout();
		    this.dataPointsGrpBox.ResumeLayout(false);
		    ((System.ComponentModel.ISupportInitialize)(this.dataPointsPE)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(this.mixerPictureBox)).EndInit();
		    this.defineMixerMeasurementGrpBox.ResumeLayout(false);
		    this.AvailMeasurementGrpBox.ResumeLayout(false);
		    this.AvailMeasurementGrpBox.PerformLayout();
		    this.ResumeLayout(false);
        }
        #endregion
        #region Windows Form Designer generated code
        private System.Windows.Forms.GroupBox configurePortGrpBox;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.GroupBox defineMixerMeasurementGrpBox;
        private System.Windows.Forms.Button configureFreqBtn;
        private System.Windows.Forms.Button configureExtSrcBtn;
        private System.Windows.Forms.Button configurePwrBtn;
        protected System.Windows.Forms.Label generalNote;
        private System.Windows.Forms.GroupBox AvailMeasurementGrpBox;
        private System.Windows.Forms.TextBox AvailMeasurementtextBox;
        private System.Windows.Forms.Panel mixerDiagramPanel;
        private System.Windows.Forms.Label bFreqRange;
        private System.Windows.Forms.Label lFreqRange;
        private System.Windows.Forms.Label rFreqRange;
        private System.Windows.Forms.ComboBox externalSrcSel;
        private System.Windows.Forms.GroupBox dataPointsGrpBox;
        private System.Windows.Forms.NumericUpDown dataPointsPE;
        private System.Windows.Forms.Button portL;
        private System.Windows.Forms.Button portR;
        private System.Windows.Forms.PictureBox mixerPictureBox;
        private MixerPowerLabel BMixerPowerLabel;
        private MixerPowerLabel RMixerPowerLabel;
        private System.Windows.Forms.Label mByNLbl;
        private System.Windows.Forms.ComboBox PortR4PComboBox;
        private System.Windows.Forms.ComboBox PortL4PComboBox;
        #endregion
    }
}
