namespace SolriFen.TablesDialogsComponents.Dialogs
{
    partial class MixerWizardDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private static string lastDirectory = null;
        private System.Windows.Forms.SaveFileDialog saveDialog;
        private System.Windows.Forms.OpenFileDialog recallDialog;
        
        private System.Windows.Forms.RichTextBox instructionText;
        private System.Windows.Forms.GroupBox defineSetupGrpBox;
        private System.Windows.Forms.Panel setupPanel;

        private System.Windows.Forms.StatusStrip statusToolStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button closeBtn;

        private System.Windows.Forms.GroupBox sweepTypeGrpBox;
        private System.Windows.Forms.RadioButton powerSweepSel;
        private System.Windows.Forms.RadioButton frequencySweepSel;
        private System.Windows.Forms.CheckBox enabledUpConverterCheckBox;
        private System.Windows.Forms.CheckBox dualSourceArchitectureCheckBox;
        private System.Windows.Forms.GroupBox changeChannelGrpBox;
        private System.Windows.Forms.Button selectTraceBtn;
        
        private System.Windows.Forms.GroupBox config1GrpBox;
        private System.Windows.Forms.TableLayoutPanel config1TableLayoutPanel;
        private System.Windows.Forms.Label config1MeasurementLO;
        private System.Windows.Forms.Label config1ResponseLO;
        private System.Windows.Forms.Label config1FormatLO;
        private System.Windows.Forms.Label config1ChannelLO;

        private System.Windows.Forms.CheckBox inputMatchCheckBox;
        private System.Windows.Forms.Label inputMatchResponse;
        private System.Windows.Forms.Label inputMatchFormat;
        private System.Windows.Forms.Label inputMatchChannel;
        private System.Windows.Forms.Label isolationInputToOutputChannel;
        private System.Windows.Forms.Label conversionGainFowardChannel;
        private System.Windows.Forms.Label outputMatchChannel;
        private System.Windows.Forms.Label isolationOutputToInputChannel;
        private System.Windows.Forms.Label conversionGainLossChannel;

        private System.Windows.Forms.CheckBox isolationInputToOutputCheckBox;
        private System.Windows.Forms.CheckBox conversionGainLossFowardCheckBox;
        private System.Windows.Forms.CheckBox outputMatchCheckBox;
        private System.Windows.Forms.CheckBox isolationOutputToInputCheckBox;
        private System.Windows.Forms.CheckBox conversionGainLossReverseCheckBox;
        private System.Windows.Forms.Label conversionGainLossResponse;
        private System.Windows.Forms.Label isolationOutputToInputResponse;
        private System.Windows.Forms.Label outputMatchResponse;
        private System.Windows.Forms.Label isolationInputToOutputResponse;
        private System.Windows.Forms.Label conversionGainFowardResponse;
        private System.Windows.Forms.Label conversionGainLossFormat;
        private System.Windows.Forms.Label isolationOutputToInputFormat;
        private System.Windows.Forms.Label outputMatchFormat;
        private System.Windows.Forms.Label conversionGainFowardFormat;
        private System.Windows.Forms.Label isolationInputToOutputFormat;


        private System.Windows.Forms.Button config1NextBtn;
        private System.Windows.Forms.Panel config1TablePanel;
        private System.Windows.Forms.Panel frequencySweepPanel;

        private System.Windows.Forms.GroupBox config2GrpBox;
        private System.Windows.Forms.Button config2NextBtn;
        private System.Windows.Forms.Panel config2TablePanel;
        private System.Windows.Forms.TableLayoutPanel config2TableLayoutPanel;
        private System.Windows.Forms.Label config2ResponseLO;
        private System.Windows.Forms.Label config2MeasurementLO;
        private System.Windows.Forms.Label config2FormatLO;
        private System.Windows.Forms.Label config2ChannelLO;

        private System.Windows.Forms.CheckBox isolationLOToOutputCheckBox;
        private System.Windows.Forms.Label isolationLOToOutputResponse;
        private System.Windows.Forms.Label isolationLOToOutputFormat;
        private System.Windows.Forms.Label isolationLOToOutputChannel;

        private System.Windows.Forms.GroupBox config3GrpBox;
        private System.Windows.Forms.Button config3NextBtn;
        private System.Windows.Forms.Panel config3TablePanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label config3ResponseLO;
        private System.Windows.Forms.Label config3MeasurementLO;
        private System.Windows.Forms.Label config3FormatLO;
        private System.Windows.Forms.Label config3ChannelLO;

        private System.Windows.Forms.CheckBox isolationLOToInputCheckBox;
        private System.Windows.Forms.Label isolationLOToInputResponse;
        private System.Windows.Forms.Label isolationLOToInputFormat;
        private System.Windows.Forms.Label isolationLOToInputChannel;
        private System.Windows.Forms.GroupBox freqSwpCalibrationGrpBox;
        private System.Windows.Forms.CheckBox freqSwpMixerMatchCalCheckBox;
        private System.Windows.Forms.CheckBox freqSwpFlatTestCalibrationCheckBox;
        private System.Windows.Forms.CheckBox sParameterCalCheckBox;


        private System.Windows.Forms.Panel powerSweepPanel;
        private System.Windows.Forms.GroupBox pwrSwpCalibrationGrpBox;
        private System.Windows.Forms.CheckBox mixerMatchPowerSwpCalCheckBox;
        private System.Windows.Forms.CheckBox linearPowerCalCheckBox;
        
        private System.Windows.Forms.GroupBox config2PwrSweepGrpBox;
        private System.Windows.Forms.Button config2PwrSweepNextBtn;
        private System.Windows.Forms.Panel config2PwrSwpTablePanel;
        private System.Windows.Forms.TableLayoutPanel config2PwrSweepTableLayoutPanel;
        private System.Windows.Forms.Label config2PwrSweepResponseLO;
        private System.Windows.Forms.Label config2PwrSweepMeasurementLO;
        private System.Windows.Forms.Label config2PwrSweepFormatLO;
        private System.Windows.Forms.Label config2PwrSweepChannelLO;
        private System.Windows.Forms.CheckBox compressionPoutVsPinCheckBox;
        private System.Windows.Forms.Label compressionPoutVsPinResponse;
        private System.Windows.Forms.Label compressionPoutVsPinFormat;
        private System.Windows.Forms.Label compressionPoutVsPinChannel;

        private System.Windows.Forms.GroupBox config1PwrSwpGrpBox;
        private System.Windows.Forms.Button config1PwrSweepNextBtn;
        private System.Windows.Forms.Panel config1PwrSweepTablePanel;
        private System.Windows.Forms.TableLayoutPanel config1PwrSweepTableLayoutPanel;
        private System.Windows.Forms.Label config1PwrSweepResponseLO;
        private System.Windows.Forms.Label config1PwrSweepMeasurementLO;
        private System.Windows.Forms.Label config1PwrSweepFormatLO;
        private System.Windows.Forms.Label config1PwrSweepChannelLO;
        private System.Windows.Forms.CheckBox conversionGainLossSweptLOCheckBox;
        private System.Windows.Forms.Label conversionGainLossSweptLOResponse;
        private System.Windows.Forms.Label conversionGainLossSweptLOFormat;
        private System.Windows.Forms.Label conversionGainLossSweptLOChannel;
        private System.Windows.Forms.GroupBox freqSwpSelectMeasurementGrpBox;
        private System.Windows.Forms.Panel freqSwpMeasurementPanel;
        private System.Windows.Forms.Label ModBBLabel;
        private System.Windows.Forms.GroupBox pwrSweepSelectMeasurementGrpBox;

        private System.Windows.Forms.Button saveBtn;
        private System.Windows.Forms.Button recallBtn;
        protected  System.Windows.Forms.ComboBox modBBSel;
        private System.Windows.Forms.Label loMatchResponse;
        private System.Windows.Forms.CheckBox LOMatchCheckBox;
        private System.Windows.Forms.Label LOMatchChannel;
        private System.Windows.Forms.Label LOMatchFormat;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MixerWizardDlg));
            this.instructionText = new System.Windows.Forms.RichTextBox();
            this.defineSetupGrpBox = new System.Windows.Forms.GroupBox();
            this.ModBBLabel = new System.Windows.Forms.Label();
            this.modBBSel = new System.Windows.Forms.ComboBox();
            this.changeChannelGrpBox = new System.Windows.Forms.GroupBox();
            this.selectTraceBtn = new System.Windows.Forms.Button();
            this.enabledUpConverterCheckBox = new System.Windows.Forms.CheckBox();
            this.dualSourceArchitectureCheckBox = new System.Windows.Forms.CheckBox();
            this.sweepTypeGrpBox = new System.Windows.Forms.GroupBox();
            this.powerSweepSel = new System.Windows.Forms.RadioButton();
            this.frequencySweepSel = new System.Windows.Forms.RadioButton();
            this.setupPanel = new System.Windows.Forms.Panel();
            this.frequencySweepPanel = new System.Windows.Forms.Panel();
            this.freqSwpCalibrationGrpBox = new System.Windows.Forms.GroupBox();
            this.freqSwpMixerMatchCalCheckBox = new System.Windows.Forms.CheckBox();
            this.freqSwpFlatTestCalibrationCheckBox = new System.Windows.Forms.CheckBox();
            this.sParameterCalCheckBox = new System.Windows.Forms.CheckBox();
            this.freqSwpSelectMeasurementGrpBox = new System.Windows.Forms.GroupBox();
            this.freqSwpMeasurementPanel = new System.Windows.Forms.Panel();
            this.config1GrpBox = new System.Windows.Forms.GroupBox();
            this.config1NextBtn = new System.Windows.Forms.Button();
            this.config1TablePanel = new System.Windows.Forms.Panel();
            this.config1TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.conversionGainLossFormat = new System.Windows.Forms.Label();
            this.isolationOutputToInputFormat = new System.Windows.Forms.Label();
            this.conversionGainLossReverseCheckBox = new System.Windows.Forms.CheckBox();
            this.outputMatchFormat = new System.Windows.Forms.Label();
            this.outputMatchResponse = new System.Windows.Forms.Label();
            this.isolationInputToOutputResponse = new System.Windows.Forms.Label();
            this.conversionGainFowardResponse = new System.Windows.Forms.Label();
            this.conversionGainFowardFormat = new System.Windows.Forms.Label();
            this.isolationInputToOutputFormat = new System.Windows.Forms.Label();
            this.isolationOutputToInputResponse = new System.Windows.Forms.Label();
            this.config1ResponseLO = new System.Windows.Forms.Label();
            this.config1MeasurementLO = new System.Windows.Forms.Label();
            this.config1FormatLO = new System.Windows.Forms.Label();
            this.config1ChannelLO = new System.Windows.Forms.Label();
            this.inputMatchCheckBox = new System.Windows.Forms.CheckBox();
            this.inputMatchResponse = new System.Windows.Forms.Label();
            this.inputMatchFormat = new System.Windows.Forms.Label();
            this.inputMatchChannel = new System.Windows.Forms.Label();
            this.isolationInputToOutputChannel = new System.Windows.Forms.Label();
            this.conversionGainFowardChannel = new System.Windows.Forms.Label();
            this.outputMatchChannel = new System.Windows.Forms.Label();
            this.isolationOutputToInputChannel = new System.Windows.Forms.Label();
            this.conversionGainLossChannel = new System.Windows.Forms.Label();
            this.isolationInputToOutputCheckBox = new System.Windows.Forms.CheckBox();
            this.conversionGainLossFowardCheckBox = new System.Windows.Forms.CheckBox();
            this.outputMatchCheckBox = new System.Windows.Forms.CheckBox();
            this.isolationOutputToInputCheckBox = new System.Windows.Forms.CheckBox();
            this.conversionGainLossResponse = new System.Windows.Forms.Label();
            this.config2GrpBox = new System.Windows.Forms.GroupBox();
            this.config2NextBtn = new System.Windows.Forms.Button();
            this.config2TablePanel = new System.Windows.Forms.Panel();
            this.config2TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.LOMatchChannel = new System.Windows.Forms.Label();
            this.LOMatchFormat = new System.Windows.Forms.Label();
            this.loMatchResponse = new System.Windows.Forms.Label();
            this.LOMatchCheckBox = new System.Windows.Forms.CheckBox();
            this.config2ResponseLO = new System.Windows.Forms.Label();
            this.config2MeasurementLO = new System.Windows.Forms.Label();
            this.config2FormatLO = new System.Windows.Forms.Label();
            this.config2ChannelLO = new System.Windows.Forms.Label();
            this.isolationLOToOutputCheckBox = new System.Windows.Forms.CheckBox();
            this.isolationLOToOutputResponse = new System.Windows.Forms.Label();
            this.isolationLOToOutputFormat = new System.Windows.Forms.Label();
            this.isolationLOToOutputChannel = new System.Windows.Forms.Label();
            this.config3GrpBox = new System.Windows.Forms.GroupBox();
            this.config3NextBtn = new System.Windows.Forms.Button();
            this.config3TablePanel = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.config3ResponseLO = new System.Windows.Forms.Label();
            this.config3MeasurementLO = new System.Windows.Forms.Label();
            this.config3FormatLO = new System.Windows.Forms.Label();
            this.config3ChannelLO = new System.Windows.Forms.Label();
            this.isolationLOToInputCheckBox = new System.Windows.Forms.CheckBox();
            this.isolationLOToInputResponse = new System.Windows.Forms.Label();
            this.isolationLOToInputFormat = new System.Windows.Forms.Label();
            this.isolationLOToInputChannel = new System.Windows.Forms.Label();
            this.powerSweepPanel = new System.Windows.Forms.Panel();
            this.pwrSweepSelectMeasurementGrpBox = new System.Windows.Forms.GroupBox();
            this.config1PwrSwpGrpBox = new System.Windows.Forms.GroupBox();
            this.config1PwrSweepNextBtn = new System.Windows.Forms.Button();
            this.config1PwrSweepTablePanel = new System.Windows.Forms.Panel();
            this.config1PwrSweepTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.config1PwrSweepResponseLO = new System.Windows.Forms.Label();
            this.config1PwrSweepMeasurementLO = new System.Windows.Forms.Label();
            this.config1PwrSweepFormatLO = new System.Windows.Forms.Label();
            this.config1PwrSweepChannelLO = new System.Windows.Forms.Label();
            this.conversionGainLossSweptLOCheckBox = new System.Windows.Forms.CheckBox();
            this.conversionGainLossSweptLOResponse = new System.Windows.Forms.Label();
            this.conversionGainLossSweptLOFormat = new System.Windows.Forms.Label();
            this.conversionGainLossSweptLOChannel = new System.Windows.Forms.Label();
            this.config2PwrSweepGrpBox = new System.Windows.Forms.GroupBox();
            this.config2PwrSweepNextBtn = new System.Windows.Forms.Button();
            this.config2PwrSwpTablePanel = new System.Windows.Forms.Panel();
            this.config2PwrSweepTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.config2PwrSweepResponseLO = new System.Windows.Forms.Label();
            this.config2PwrSweepMeasurementLO = new System.Windows.Forms.Label();
            this.config2PwrSweepFormatLO = new System.Windows.Forms.Label();
            this.config2PwrSweepChannelLO = new System.Windows.Forms.Label();
            this.compressionPoutVsPinCheckBox = new System.Windows.Forms.CheckBox();
            this.compressionPoutVsPinResponse = new System.Windows.Forms.Label();
            this.compressionPoutVsPinFormat = new System.Windows.Forms.Label();
            this.compressionPoutVsPinChannel = new System.Windows.Forms.Label();
            this.pwrSwpCalibrationGrpBox = new System.Windows.Forms.GroupBox();
            this.mixerMatchPowerSwpCalCheckBox = new System.Windows.Forms.CheckBox();
            this.linearPowerCalCheckBox = new System.Windows.Forms.CheckBox();
            this.statusToolStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.okButton = new System.Windows.Forms.Button();
            this.closeBtn = new System.Windows.Forms.Button();
            this.saveBtn = new System.Windows.Forms.Button();
            this.recallBtn = new System.Windows.Forms.Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.defineSetupGrpBox.SuspendLayout();
            this.changeChannelGrpBox.SuspendLayout();
            this.sweepTypeGrpBox.SuspendLayout();
            this.setupPanel.SuspendLayout();
            this.frequencySweepPanel.SuspendLayout();
            this.freqSwpCalibrationGrpBox.SuspendLayout();
            this.freqSwpSelectMeasurementGrpBox.SuspendLayout();
            this.freqSwpMeasurementPanel.SuspendLayout();
            this.config1GrpBox.SuspendLayout();
            this.config1TablePanel.SuspendLayout();
            this.config1TableLayoutPanel.SuspendLayout();
            this.config2GrpBox.SuspendLayout();
            this.config2TablePanel.SuspendLayout();
            this.config2TableLayoutPanel.SuspendLayout();
            this.config3GrpBox.SuspendLayout();
            this.config3TablePanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.powerSweepPanel.SuspendLayout();
            this.pwrSweepSelectMeasurementGrpBox.SuspendLayout();
            this.config1PwrSwpGrpBox.SuspendLayout();
            this.config1PwrSweepTablePanel.SuspendLayout();
            this.config1PwrSweepTableLayoutPanel.SuspendLayout();
            this.config2PwrSweepGrpBox.SuspendLayout();
            this.config2PwrSwpTablePanel.SuspendLayout();
            this.config2PwrSweepTableLayoutPanel.SuspendLayout();
            this.pwrSwpCalibrationGrpBox.SuspendLayout();
            this.statusToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.recallBtn);
            this.scrollablePanel.Controls.Add(this.saveBtn);
            this.scrollablePanel.Controls.Add(this.closeBtn);
            this.scrollablePanel.Controls.Add(this.okButton);
            this.scrollablePanel.Controls.Add(this.statusToolStrip);
            this.scrollablePanel.Controls.Add(this.setupPanel);
            this.scrollablePanel.Controls.Add(this.defineSetupGrpBox);
            this.scrollablePanel.Controls.Add(this.instructionText);
            this.scrollablePanel.Size = new System.Drawing.Size(785, 705);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(785, 705);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(785, 730);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // instructionText
            // 
            this.instructionText.BackColor = System.Drawing.Color.White;
            this.instructionText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.instructionText.Cursor = System.Windows.Forms.Cursors.No;
            this.instructionText.Location = new System.Drawing.Point(38, 9);
            this.instructionText.Name = "instructionText";
            this.instructionText.ReadOnly = true;
            this.instructionText.Size = new System.Drawing.Size(699, 45);
            this.instructionText.TabIndex = 0;
            this.instructionText.Text = resources.GetString("instructionText.Text");
            // 
            // defineSetupGrpBox
            // 
            this.defineSetupGrpBox.Controls.Add(this.ModBBLabel);
            this.defineSetupGrpBox.Controls.Add(this.modBBSel);
            this.defineSetupGrpBox.Controls.Add(this.changeChannelGrpBox);
            this.defineSetupGrpBox.Controls.Add(this.enabledUpConverterCheckBox);
            this.defineSetupGrpBox.Controls.Add(this.dualSourceArchitectureCheckBox);
            this.defineSetupGrpBox.Controls.Add(this.sweepTypeGrpBox);
            this.defineSetupGrpBox.Location = new System.Drawing.Point(38, 60);
            this.defineSetupGrpBox.Name = "defineSetupGrpBox";
            this.defineSetupGrpBox.Size = new System.Drawing.Size(699, 72);
            this.defineSetupGrpBox.TabIndex = 1;
            this.defineSetupGrpBox.TabStop = false;
            this.defineSetupGrpBox.Text = "Define Setup";
            // 
            // ModBBLabel
            // 
            this.ModBBLabel.AutoSize = true;
            this.ModBBLabel.Location = new System.Drawing.Point(430, 45);
            this.ModBBLabel.Name = "ModBBLabel";
            this.ModBBLabel.Size = new System.Drawing.Size(65, 13);
            this.ModBBLabel.TabIndex = 24;
            this.ModBBLabel.Text = "Modular-BB:";
            // 
            // modBBSel
            // 
            this.modBBSel.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.modBBSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.modBBSel.FormattingEnabled = true;
            this.modBBSel.Items.AddRange(new object[] {
            "Off"});
            this.modBBSel.Location = new System.Drawing.Point(497, 41);
            this.modBBSel.Name = "modBBSel";
            this.modBBSel.Size = new System.Drawing.Size(179, 21);
            this.modBBSel.TabIndex = 23;
            this.modBBSel.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ModBBSel_DrawItem);
            this.modBBSel.SelectedIndexChanged += new System.EventHandler(this.modBBSel_SelectedIndexChanged);
            // 
            // changeChannelGrpBox
            // 
            this.changeChannelGrpBox.Controls.Add(this.selectTraceBtn);
            this.changeChannelGrpBox.Location = new System.Drawing.Point(249, 12);
            this.changeChannelGrpBox.Name = "changeChannelGrpBox";
            this.changeChannelGrpBox.Size = new System.Drawing.Size(133, 52);
            this.changeChannelGrpBox.TabIndex = 22;
            this.changeChannelGrpBox.TabStop = false;
            this.changeChannelGrpBox.Text = "Starting Channel";
            // 
            // selectTraceBtn
            // 
            this.selectTraceBtn.BackColor = System.Drawing.SystemColors.ControlLight;
            this.selectTraceBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectTraceBtn.Location = new System.Drawing.Point(3, 16);
            this.selectTraceBtn.Name = "selectTraceBtn";
            this.selectTraceBtn.Size = new System.Drawing.Size(127, 33);
            this.selectTraceBtn.TabIndex = 19;
            this.selectTraceBtn.Text = "CH 1";
            this.selectTraceBtn.UseVisualStyleBackColor = true;
            this.selectTraceBtn.Click += new System.EventHandler(this.selectChannelBtn_Click);
            // 
            // enabledUpConverterCheckBox
            // 
            this.enabledUpConverterCheckBox.AutoSize = true;
            this.enabledUpConverterCheckBox.Location = new System.Drawing.Point(399, 19);
            this.enabledUpConverterCheckBox.Name = "enabledUpConverterCheckBox";
            this.enabledUpConverterCheckBox.Size = new System.Drawing.Size(116, 17);
            this.enabledUpConverterCheckBox.TabIndex = 1;
            this.enabledUpConverterCheckBox.Text = "Reverse IF and RF";
            this.enabledUpConverterCheckBox.UseVisualStyleBackColor = true;
            this.enabledUpConverterCheckBox.CheckedChanged += new System.EventHandler(this.enabledUpConverterCheckBox_CheckedChanged);
            // 
            // dualSourceArchitectureCheckBox
            // 
            this.dualSourceArchitectureCheckBox.AutoSize = true;
            this.dualSourceArchitectureCheckBox.Location = new System.Drawing.Point(535, 19);
            this.dualSourceArchitectureCheckBox.Name = "dualSourceArchitectureCheckBox";
            this.dualSourceArchitectureCheckBox.Size = new System.Drawing.Size(145, 17);
            this.dualSourceArchitectureCheckBox.TabIndex = 3;
            this.dualSourceArchitectureCheckBox.Text = "Dual Source Architecture";
            this.dualSourceArchitectureCheckBox.UseVisualStyleBackColor = true;
            this.dualSourceArchitectureCheckBox.CheckedChanged += new System.EventHandler(this.dualSourceArchitectureCheckBox_CheckedChanged);
            // 
            // sweepTypeGrpBox
            // 
            this.sweepTypeGrpBox.Controls.Add(this.powerSweepSel);
            this.sweepTypeGrpBox.Controls.Add(this.frequencySweepSel);
            this.sweepTypeGrpBox.Location = new System.Drawing.Point(12, 12);
            this.sweepTypeGrpBox.Name = "sweepTypeGrpBox";
            this.sweepTypeGrpBox.Size = new System.Drawing.Size(218, 52);
            this.sweepTypeGrpBox.TabIndex = 0;
            this.sweepTypeGrpBox.TabStop = false;
            this.sweepTypeGrpBox.Text = "Select Sweep Type";
            // 
            // powerSweepSel
            // 
            this.powerSweepSel.AutoSize = true;
            this.powerSweepSel.Location = new System.Drawing.Point(123, 19);
            this.powerSweepSel.Name = "powerSweepSel";
            this.powerSweepSel.Size = new System.Drawing.Size(91, 17);
            this.powerSweepSel.TabIndex = 1;
            this.powerSweepSel.TabStop = true;
            this.powerSweepSel.Text = "Power Sweep";
            this.powerSweepSel.UseVisualStyleBackColor = true;
            this.powerSweepSel.CheckedChanged += new System.EventHandler(this.sweepSel_CheckedChanged);
            // 
            // frequencySweepSel
            // 
            this.frequencySweepSel.AutoSize = true;
            this.frequencySweepSel.Checked = true;
            this.frequencySweepSel.Location = new System.Drawing.Point(6, 19);
            this.frequencySweepSel.Name = "frequencySweepSel";
            this.frequencySweepSel.Size = new System.Drawing.Size(111, 17);
            this.frequencySweepSel.TabIndex = 0;
            this.frequencySweepSel.TabStop = true;
            this.frequencySweepSel.Text = "Frequency Sweep";
            this.frequencySweepSel.UseVisualStyleBackColor = true;
            this.frequencySweepSel.CheckedChanged += new System.EventHandler(this.sweepSel_CheckedChanged);
            // 
            // setupPanel
            // 
            this.setupPanel.Controls.Add(this.frequencySweepPanel);
            this.setupPanel.Controls.Add(this.powerSweepPanel);
            this.setupPanel.Location = new System.Drawing.Point(38, 138);
            this.setupPanel.Name = "setupPanel";
            this.setupPanel.Size = new System.Drawing.Size(700, 496);
            this.setupPanel.TabIndex = 2;
            // 
            // frequencySweepPanel
            // 
            this.frequencySweepPanel.Controls.Add(this.freqSwpCalibrationGrpBox);
            this.frequencySweepPanel.Controls.Add(this.freqSwpSelectMeasurementGrpBox);
            this.frequencySweepPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frequencySweepPanel.Location = new System.Drawing.Point(0, 0);
            this.frequencySweepPanel.Margin = new System.Windows.Forms.Padding(2);
            this.frequencySweepPanel.Name = "frequencySweepPanel";
            this.frequencySweepPanel.Size = new System.Drawing.Size(700, 496);
            this.frequencySweepPanel.TabIndex = 6;
            // 
            // freqSwpCalibrationGrpBox
            // 
            this.freqSwpCalibrationGrpBox.Controls.Add(this.freqSwpMixerMatchCalCheckBox);
            this.freqSwpCalibrationGrpBox.Controls.Add(this.freqSwpFlatTestCalibrationCheckBox);
            this.freqSwpCalibrationGrpBox.Controls.Add(this.sParameterCalCheckBox);
            this.freqSwpCalibrationGrpBox.Location = new System.Drawing.Point(0, 447);
            this.freqSwpCalibrationGrpBox.Name = "freqSwpCalibrationGrpBox";
            this.freqSwpCalibrationGrpBox.Size = new System.Drawing.Size(699, 46);
            this.freqSwpCalibrationGrpBox.TabIndex = 8;
            this.freqSwpCalibrationGrpBox.TabStop = false;
            this.freqSwpCalibrationGrpBox.Text = "Calibration Required";
            // 
            // freqSwpMixerMatchCalCheckBox
            // 
            this.freqSwpMixerMatchCalCheckBox.AutoSize = true;
            this.freqSwpMixerMatchCalCheckBox.Enabled = false;
            this.freqSwpMixerMatchCalCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.freqSwpMixerMatchCalCheckBox.Location = new System.Drawing.Point(191, 19);
            this.freqSwpMixerMatchCalCheckBox.Name = "freqSwpMixerMatchCalCheckBox";
            this.freqSwpMixerMatchCalCheckBox.Size = new System.Drawing.Size(293, 17);
            this.freqSwpMixerMatchCalCheckBox.TabIndex = 2;
            this.freqSwpMixerMatchCalCheckBox.Text = "Rcvr Cal/Norm. or Enhanced-Match Calibration";
            this.freqSwpMixerMatchCalCheckBox.UseVisualStyleBackColor = true;
            // 
            // freqSwpFlatTestCalibrationCheckBox
            // 
            this.freqSwpFlatTestCalibrationCheckBox.AutoSize = true;
            this.freqSwpFlatTestCalibrationCheckBox.Enabled = false;
            this.freqSwpFlatTestCalibrationCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.freqSwpFlatTestCalibrationCheckBox.Location = new System.Drawing.Point(495, 19);
            this.freqSwpFlatTestCalibrationCheckBox.Name = "freqSwpFlatTestCalibrationCheckBox";
            this.freqSwpFlatTestCalibrationCheckBox.Size = new System.Drawing.Size(125, 17);
            this.freqSwpFlatTestCalibrationCheckBox.TabIndex = 1;
            this.freqSwpFlatTestCalibrationCheckBox.Text = "Power Calibration";
            this.freqSwpFlatTestCalibrationCheckBox.UseVisualStyleBackColor = true;
            // 
            // sParameterCalCheckBox
            // 
            this.sParameterCalCheckBox.AutoSize = true;
            this.sParameterCalCheckBox.Enabled = false;
            this.sParameterCalCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sParameterCalCheckBox.Location = new System.Drawing.Point(15, 19);
            this.sParameterCalCheckBox.Name = "sParameterCalCheckBox";
            this.sParameterCalCheckBox.Size = new System.Drawing.Size(159, 17);
            this.sParameterCalCheckBox.TabIndex = 0;
            this.sParameterCalCheckBox.Text = "S-Parameter Calibration";
            this.sParameterCalCheckBox.UseVisualStyleBackColor = true;
            // 
            // freqSwpSelectMeasurementGrpBox
            // 
            this.freqSwpSelectMeasurementGrpBox.Controls.Add(this.freqSwpMeasurementPanel);
            this.freqSwpSelectMeasurementGrpBox.Location = new System.Drawing.Point(0, 0);
            this.freqSwpSelectMeasurementGrpBox.Margin = new System.Windows.Forms.Padding(1);
            this.freqSwpSelectMeasurementGrpBox.Name = "freqSwpSelectMeasurementGrpBox";
            this.freqSwpSelectMeasurementGrpBox.Size = new System.Drawing.Size(699, 443);
            this.freqSwpSelectMeasurementGrpBox.TabIndex = 9;
            this.freqSwpSelectMeasurementGrpBox.TabStop = false;
            this.freqSwpSelectMeasurementGrpBox.Text = "Select Measurements (Frequency Sweep)";
            // 
            // freqSwpMeasurementPanel
            // 
            this.freqSwpMeasurementPanel.AutoScroll = true;
            this.freqSwpMeasurementPanel.Controls.Add(this.config1GrpBox);
            this.freqSwpMeasurementPanel.Controls.Add(this.config2GrpBox);
            this.freqSwpMeasurementPanel.Controls.Add(this.config3GrpBox);
            this.freqSwpMeasurementPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.freqSwpMeasurementPanel.Location = new System.Drawing.Point(3, 16);
            this.freqSwpMeasurementPanel.Name = "freqSwpMeasurementPanel";
            this.freqSwpMeasurementPanel.Size = new System.Drawing.Size(693, 424);
            this.freqSwpMeasurementPanel.TabIndex = 0;
            // 
            // config1GrpBox
            // 
            this.config1GrpBox.Controls.Add(this.config1NextBtn);
            this.config1GrpBox.Controls.Add(this.config1TablePanel);
            this.config1GrpBox.Location = new System.Drawing.Point(5, 4);
            this.config1GrpBox.Name = "config1GrpBox";
            this.config1GrpBox.Size = new System.Drawing.Size(684, 187);
            this.config1GrpBox.TabIndex = 5;
            this.config1GrpBox.TabStop = false;
            this.config1GrpBox.Text = "Configuration 1 [RF/IF Related Path] (Note: Response selection is based on port c" +
    "onfiguration)";
            // 
            // config1NextBtn
            // 
            this.config1NextBtn.BackColor = System.Drawing.SystemColors.ControlLight;
            this.config1NextBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.config1NextBtn.Location = new System.Drawing.Point(564, 28);
            this.config1NextBtn.Margin = new System.Windows.Forms.Padding(0);
            this.config1NextBtn.Name = "config1NextBtn";
            this.config1NextBtn.Size = new System.Drawing.Size(108, 30);
            this.config1NextBtn.TabIndex = 1;
            this.config1NextBtn.Text = "Setup";
            this.config1NextBtn.UseVisualStyleBackColor = true;
            this.config1NextBtn.Click += new System.EventHandler(this.config1NextBtn_Click);
            // 
            // config1TablePanel
            // 
            this.config1TablePanel.BackColor = System.Drawing.Color.White;
            this.config1TablePanel.Controls.Add(this.config1TableLayoutPanel);
            this.config1TablePanel.Location = new System.Drawing.Point(3, 16);
            this.config1TablePanel.Name = "config1TablePanel";
            this.config1TablePanel.Size = new System.Drawing.Size(547, 162);
            this.config1TablePanel.TabIndex = 0;
            // 
            // config1TableLayoutPanel
            // 
            this.config1TableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.config1TableLayoutPanel.ColumnCount = 4;
            this.config1TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.config1TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.config1TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.config1TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.config1TableLayoutPanel.Controls.Add(this.conversionGainLossFormat, 2, 6);
            this.config1TableLayoutPanel.Controls.Add(this.isolationOutputToInputFormat, 2, 5);
            this.config1TableLayoutPanel.Controls.Add(this.conversionGainLossReverseCheckBox, 0, 6);
            this.config1TableLayoutPanel.Controls.Add(this.outputMatchFormat, 2, 4);
            this.config1TableLayoutPanel.Controls.Add(this.outputMatchResponse, 1, 4);
            this.config1TableLayoutPanel.Controls.Add(this.isolationInputToOutputResponse, 1, 2);
            this.config1TableLayoutPanel.Controls.Add(this.conversionGainFowardResponse, 1, 3);
            this.config1TableLayoutPanel.Controls.Add(this.conversionGainFowardFormat, 2, 3);
            this.config1TableLayoutPanel.Controls.Add(this.isolationInputToOutputFormat, 2, 2);
            this.config1TableLayoutPanel.Controls.Add(this.isolationOutputToInputResponse, 1, 5);
            this.config1TableLayoutPanel.Controls.Add(this.config1ResponseLO, 1, 0);
            this.config1TableLayoutPanel.Controls.Add(this.config1MeasurementLO, 0, 0);
            this.config1TableLayoutPanel.Controls.Add(this.config1FormatLO, 2, 0);
            this.config1TableLayoutPanel.Controls.Add(this.config1ChannelLO, 3, 0);
            this.config1TableLayoutPanel.Controls.Add(this.inputMatchCheckBox, 0, 1);
            this.config1TableLayoutPanel.Controls.Add(this.inputMatchResponse, 1, 1);
            this.config1TableLayoutPanel.Controls.Add(this.inputMatchFormat, 2, 1);
            this.config1TableLayoutPanel.Controls.Add(this.inputMatchChannel, 3, 1);
            this.config1TableLayoutPanel.Controls.Add(this.isolationInputToOutputChannel, 3, 2);
            this.config1TableLayoutPanel.Controls.Add(this.conversionGainFowardChannel, 3, 3);
            this.config1TableLayoutPanel.Controls.Add(this.outputMatchChannel, 3, 4);
            this.config1TableLayoutPanel.Controls.Add(this.isolationOutputToInputChannel, 3, 5);
            this.config1TableLayoutPanel.Controls.Add(this.conversionGainLossChannel, 3, 6);
            this.config1TableLayoutPanel.Controls.Add(this.isolationInputToOutputCheckBox, 0, 2);
            this.config1TableLayoutPanel.Controls.Add(this.conversionGainLossFowardCheckBox, 0, 3);
            this.config1TableLayoutPanel.Controls.Add(this.outputMatchCheckBox, 0, 4);
            this.config1TableLayoutPanel.Controls.Add(this.isolationOutputToInputCheckBox, 0, 5);
            this.config1TableLayoutPanel.Controls.Add(this.conversionGainLossResponse, 1, 6);
            this.config1TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.config1TableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.config1TableLayoutPanel.Name = "config1TableLayoutPanel";
            this.config1TableLayoutPanel.RowCount = 7;
            this.config1TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.config1TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.config1TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.config1TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.config1TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.config1TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.config1TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.config1TableLayoutPanel.Size = new System.Drawing.Size(547, 162);
            this.config1TableLayoutPanel.TabIndex = 0;
            // 
            // conversionGainLossFormat
            // 
            this.conversionGainLossFormat.AutoSize = true;
            this.conversionGainLossFormat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.conversionGainLossFormat.Location = new System.Drawing.Point(384, 137);
            this.conversionGainLossFormat.Name = "conversionGainLossFormat";
            this.conversionGainLossFormat.Size = new System.Drawing.Size(92, 24);
            this.conversionGainLossFormat.TabIndex = 10;
            this.conversionGainLossFormat.Text = "Magnitude";
            this.conversionGainLossFormat.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // isolationOutputToInputFormat
            // 
            this.isolationOutputToInputFormat.AutoSize = true;
            this.isolationOutputToInputFormat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.isolationOutputToInputFormat.Location = new System.Drawing.Point(384, 113);
            this.isolationOutputToInputFormat.Name = "isolationOutputToInputFormat";
            this.isolationOutputToInputFormat.Size = new System.Drawing.Size(92, 23);
            this.isolationOutputToInputFormat.TabIndex = 10;
            this.isolationOutputToInputFormat.Text = "Mag/Phase";
            this.isolationOutputToInputFormat.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // conversionGainLossReverseCheckBox
            // 
            this.conversionGainLossReverseCheckBox.AutoSize = true;
            this.conversionGainLossReverseCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.conversionGainLossReverseCheckBox.Location = new System.Drawing.Point(4, 140);
            this.conversionGainLossReverseCheckBox.Name = "conversionGainLossReverseCheckBox";
            this.conversionGainLossReverseCheckBox.Size = new System.Drawing.Size(279, 18);
            this.conversionGainLossReverseCheckBox.TabIndex = 17;
            this.conversionGainLossReverseCheckBox.Text = "Conversion Gain/Loss (output to input)";
            this.conversionGainLossReverseCheckBox.UseVisualStyleBackColor = true;
            this.conversionGainLossReverseCheckBox.CheckedChanged += new System.EventHandler(this.conversionGainLossReverseCheckBox_CheckedChanged);
            // 
            // outputMatchFormat
            // 
            this.outputMatchFormat.AutoSize = true;
            this.outputMatchFormat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outputMatchFormat.Location = new System.Drawing.Point(384, 89);
            this.outputMatchFormat.Name = "outputMatchFormat";
            this.outputMatchFormat.Size = new System.Drawing.Size(92, 23);
            this.outputMatchFormat.TabIndex = 11;
            this.outputMatchFormat.Text = "Mag/Phase";
            this.outputMatchFormat.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // outputMatchResponse
            // 
            this.outputMatchResponse.AutoSize = true;
            this.outputMatchResponse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outputMatchResponse.Location = new System.Drawing.Point(290, 89);
            this.outputMatchResponse.Name = "outputMatchResponse";
            this.outputMatchResponse.Size = new System.Drawing.Size(87, 23);
            this.outputMatchResponse.TabIndex = 7;
            this.outputMatchResponse.Text = "S22";
            this.outputMatchResponse.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // isolationInputToOutputResponse
            // 
            this.isolationInputToOutputResponse.AutoSize = true;
            this.isolationInputToOutputResponse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.isolationInputToOutputResponse.Location = new System.Drawing.Point(290, 41);
            this.isolationInputToOutputResponse.Name = "isolationInputToOutputResponse";
            this.isolationInputToOutputResponse.Size = new System.Drawing.Size(87, 23);
            this.isolationInputToOutputResponse.TabIndex = 8;
            this.isolationInputToOutputResponse.Text = "S21";
            this.isolationInputToOutputResponse.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // conversionGainFowardResponse
            // 
            this.conversionGainFowardResponse.AutoSize = true;
            this.conversionGainFowardResponse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.conversionGainFowardResponse.Location = new System.Drawing.Point(290, 65);
            this.conversionGainFowardResponse.Name = "conversionGainFowardResponse";
            this.conversionGainFowardResponse.Size = new System.Drawing.Size(87, 23);
            this.conversionGainFowardResponse.TabIndex = 6;
            this.conversionGainFowardResponse.Text = "b2/1";
            this.conversionGainFowardResponse.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // conversionGainFowardFormat
            // 
            this.conversionGainFowardFormat.AutoSize = true;
            this.conversionGainFowardFormat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.conversionGainFowardFormat.Location = new System.Drawing.Point(384, 65);
            this.conversionGainFowardFormat.Name = "conversionGainFowardFormat";
            this.conversionGainFowardFormat.Size = new System.Drawing.Size(92, 23);
            this.conversionGainFowardFormat.TabIndex = 8;
            this.conversionGainFowardFormat.Text = "Magnitude";
            this.conversionGainFowardFormat.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // isolationInputToOutputFormat
            // 
            this.isolationInputToOutputFormat.AutoSize = true;
            this.isolationInputToOutputFormat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.isolationInputToOutputFormat.Location = new System.Drawing.Point(384, 41);
            this.isolationInputToOutputFormat.Name = "isolationInputToOutputFormat";
            this.isolationInputToOutputFormat.Size = new System.Drawing.Size(92, 23);
            this.isolationInputToOutputFormat.TabIndex = 7;
            this.isolationInputToOutputFormat.Text = "Mag/Phase";
            this.isolationInputToOutputFormat.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // isolationOutputToInputResponse
            // 
            this.isolationOutputToInputResponse.AutoSize = true;
            this.isolationOutputToInputResponse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.isolationOutputToInputResponse.Location = new System.Drawing.Point(290, 113);
            this.isolationOutputToInputResponse.Name = "isolationOutputToInputResponse";
            this.isolationOutputToInputResponse.Size = new System.Drawing.Size(87, 23);
            this.isolationOutputToInputResponse.TabIndex = 18;
            this.isolationOutputToInputResponse.Text = "S12";
            this.isolationOutputToInputResponse.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // config1ResponseLO
            // 
            this.config1ResponseLO.AutoSize = true;
            this.config1ResponseLO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.config1ResponseLO.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.config1ResponseLO.Location = new System.Drawing.Point(290, 1);
            this.config1ResponseLO.Name = "config1ResponseLO";
            this.config1ResponseLO.Size = new System.Drawing.Size(87, 15);
            this.config1ResponseLO.TabIndex = 1;
            this.config1ResponseLO.Text = "  Response  ";
            this.config1ResponseLO.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // config1MeasurementLO
            // 
            this.config1MeasurementLO.AutoSize = true;
            this.config1MeasurementLO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.config1MeasurementLO.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.config1MeasurementLO.Location = new System.Drawing.Point(4, 1);
            this.config1MeasurementLO.Name = "config1MeasurementLO";
            this.config1MeasurementLO.Size = new System.Drawing.Size(279, 15);
            this.config1MeasurementLO.TabIndex = 0;
            this.config1MeasurementLO.Text = "--Measurement--";
            this.config1MeasurementLO.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // config1FormatLO
            // 
            this.config1FormatLO.AutoSize = true;
            this.config1FormatLO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.config1FormatLO.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.config1FormatLO.Location = new System.Drawing.Point(384, 1);
            this.config1FormatLO.Name = "config1FormatLO";
            this.config1FormatLO.Size = new System.Drawing.Size(92, 15);
            this.config1FormatLO.TabIndex = 2;
            this.config1FormatLO.Text = "     Format     ";
            this.config1FormatLO.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // config1ChannelLO
            // 
            this.config1ChannelLO.AutoSize = true;
            this.config1ChannelLO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.config1ChannelLO.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.config1ChannelLO.Location = new System.Drawing.Point(483, 1);
            this.config1ChannelLO.Name = "config1ChannelLO";
            this.config1ChannelLO.Size = new System.Drawing.Size(60, 15);
            this.config1ChannelLO.TabIndex = 3;
            this.config1ChannelLO.Text = "Channel";
            this.config1ChannelLO.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // inputMatchCheckBox
            // 
            this.inputMatchCheckBox.AutoSize = true;
            this.inputMatchCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputMatchCheckBox.Location = new System.Drawing.Point(4, 20);
            this.inputMatchCheckBox.Name = "inputMatchCheckBox";
            this.inputMatchCheckBox.Size = new System.Drawing.Size(279, 17);
            this.inputMatchCheckBox.TabIndex = 4;
            this.inputMatchCheckBox.Text = "Input Match";
            this.inputMatchCheckBox.UseVisualStyleBackColor = true;
            this.inputMatchCheckBox.CheckedChanged += new System.EventHandler(this.inputMatchCheckBox_CheckedChanged);
            // 
            // inputMatchResponse
            // 
            this.inputMatchResponse.AutoSize = true;
            this.inputMatchResponse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputMatchResponse.Location = new System.Drawing.Point(290, 17);
            this.inputMatchResponse.Name = "inputMatchResponse";
            this.inputMatchResponse.Size = new System.Drawing.Size(87, 23);
            this.inputMatchResponse.TabIndex = 5;
            this.inputMatchResponse.Text = "S11";
            this.inputMatchResponse.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // inputMatchFormat
            // 
            this.inputMatchFormat.AutoSize = true;
            this.inputMatchFormat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputMatchFormat.Location = new System.Drawing.Point(384, 17);
            this.inputMatchFormat.Name = "inputMatchFormat";
            this.inputMatchFormat.Size = new System.Drawing.Size(92, 23);
            this.inputMatchFormat.TabIndex = 6;
            this.inputMatchFormat.Text = "Mag/Phase";
            this.inputMatchFormat.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // inputMatchChannel
            // 
            this.inputMatchChannel.AutoSize = true;
            this.inputMatchChannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputMatchChannel.Location = new System.Drawing.Point(483, 17);
            this.inputMatchChannel.Name = "inputMatchChannel";
            this.inputMatchChannel.Size = new System.Drawing.Size(60, 23);
            this.inputMatchChannel.TabIndex = 7;
            this.inputMatchChannel.Text = "CH 1";
            this.inputMatchChannel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // isolationInputToOutputChannel
            // 
            this.isolationInputToOutputChannel.AutoSize = true;
            this.isolationInputToOutputChannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.isolationInputToOutputChannel.Location = new System.Drawing.Point(483, 41);
            this.isolationInputToOutputChannel.Name = "isolationInputToOutputChannel";
            this.isolationInputToOutputChannel.Size = new System.Drawing.Size(60, 23);
            this.isolationInputToOutputChannel.TabIndex = 8;
            this.isolationInputToOutputChannel.Text = "CH 1";
            this.isolationInputToOutputChannel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // conversionGainFowardChannel
            // 
            this.conversionGainFowardChannel.AutoSize = true;
            this.conversionGainFowardChannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.conversionGainFowardChannel.Location = new System.Drawing.Point(483, 65);
            this.conversionGainFowardChannel.Name = "conversionGainFowardChannel";
            this.conversionGainFowardChannel.Size = new System.Drawing.Size(60, 23);
            this.conversionGainFowardChannel.TabIndex = 9;
            this.conversionGainFowardChannel.Text = "CH 2";
            this.conversionGainFowardChannel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // outputMatchChannel
            // 
            this.outputMatchChannel.AutoSize = true;
            this.outputMatchChannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outputMatchChannel.Location = new System.Drawing.Point(483, 89);
            this.outputMatchChannel.Name = "outputMatchChannel";
            this.outputMatchChannel.Size = new System.Drawing.Size(60, 23);
            this.outputMatchChannel.TabIndex = 10;
            this.outputMatchChannel.Text = "CH 3";
            this.outputMatchChannel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // isolationOutputToInputChannel
            // 
            this.isolationOutputToInputChannel.AutoSize = true;
            this.isolationOutputToInputChannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.isolationOutputToInputChannel.Location = new System.Drawing.Point(483, 113);
            this.isolationOutputToInputChannel.Name = "isolationOutputToInputChannel";
            this.isolationOutputToInputChannel.Size = new System.Drawing.Size(60, 23);
            this.isolationOutputToInputChannel.TabIndex = 11;
            this.isolationOutputToInputChannel.Text = "CH 3";
            this.isolationOutputToInputChannel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // conversionGainLossChannel
            // 
            this.conversionGainLossChannel.AutoSize = true;
            this.conversionGainLossChannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.conversionGainLossChannel.Location = new System.Drawing.Point(483, 137);
            this.conversionGainLossChannel.Name = "conversionGainLossChannel";
            this.conversionGainLossChannel.Size = new System.Drawing.Size(60, 24);
            this.conversionGainLossChannel.TabIndex = 12;
            this.conversionGainLossChannel.Text = "CH 4";
            this.conversionGainLossChannel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // isolationInputToOutputCheckBox
            // 
            this.isolationInputToOutputCheckBox.AutoSize = true;
            this.isolationInputToOutputCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.isolationInputToOutputCheckBox.Location = new System.Drawing.Point(4, 44);
            this.isolationInputToOutputCheckBox.Name = "isolationInputToOutputCheckBox";
            this.isolationInputToOutputCheckBox.Size = new System.Drawing.Size(279, 17);
            this.isolationInputToOutputCheckBox.TabIndex = 13;
            this.isolationInputToOutputCheckBox.Text = "Isolation (input to output)";
            this.isolationInputToOutputCheckBox.UseVisualStyleBackColor = true;
            this.isolationInputToOutputCheckBox.CheckedChanged += new System.EventHandler(this.isolationInputToOutputCheckBox_CheckedChanged);
            // 
            // conversionGainLossFowardCheckBox
            // 
            this.conversionGainLossFowardCheckBox.AutoSize = true;
            this.conversionGainLossFowardCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.conversionGainLossFowardCheckBox.Location = new System.Drawing.Point(4, 68);
            this.conversionGainLossFowardCheckBox.Name = "conversionGainLossFowardCheckBox";
            this.conversionGainLossFowardCheckBox.Size = new System.Drawing.Size(279, 17);
            this.conversionGainLossFowardCheckBox.TabIndex = 14;
            this.conversionGainLossFowardCheckBox.Text = "Conversion Gain/Loss (input to output)";
            this.conversionGainLossFowardCheckBox.UseVisualStyleBackColor = true;
            this.conversionGainLossFowardCheckBox.CheckedChanged += new System.EventHandler(this.conversionGainLossFowardCheckBox_CheckedChanged);
            // 
            // outputMatchCheckBox
            // 
            this.outputMatchCheckBox.AutoSize = true;
            this.outputMatchCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outputMatchCheckBox.Location = new System.Drawing.Point(4, 92);
            this.outputMatchCheckBox.Name = "outputMatchCheckBox";
            this.outputMatchCheckBox.Size = new System.Drawing.Size(279, 17);
            this.outputMatchCheckBox.TabIndex = 15;
            this.outputMatchCheckBox.Text = "Output Match";
            this.outputMatchCheckBox.UseVisualStyleBackColor = true;
            this.outputMatchCheckBox.CheckedChanged += new System.EventHandler(this.outputMatchCheckBox_CheckedChanged);
            // 
            // isolationOutputToInputCheckBox
            // 
            this.isolationOutputToInputCheckBox.AutoSize = true;
            this.isolationOutputToInputCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.isolationOutputToInputCheckBox.Location = new System.Drawing.Point(4, 116);
            this.isolationOutputToInputCheckBox.Name = "isolationOutputToInputCheckBox";
            this.isolationOutputToInputCheckBox.Size = new System.Drawing.Size(279, 17);
            this.isolationOutputToInputCheckBox.TabIndex = 16;
            this.isolationOutputToInputCheckBox.Text = "Isolation (output to input)";
            this.isolationOutputToInputCheckBox.UseVisualStyleBackColor = true;
            this.isolationOutputToInputCheckBox.CheckedChanged += new System.EventHandler(this.isolationOutputToInputCheckBox_CheckedChanged);
            // 
            // conversionGainLossResponse
            // 
            this.conversionGainLossResponse.AutoSize = true;
            this.conversionGainLossResponse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.conversionGainLossResponse.Location = new System.Drawing.Point(290, 137);
            this.conversionGainLossResponse.Name = "conversionGainLossResponse";
            this.conversionGainLossResponse.Size = new System.Drawing.Size(87, 24);
            this.conversionGainLossResponse.TabIndex = 19;
            this.conversionGainLossResponse.Text = "b1/1";
            this.conversionGainLossResponse.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // config2GrpBox
            // 
            this.config2GrpBox.Controls.Add(this.config2NextBtn);
            this.config2GrpBox.Controls.Add(this.config2TablePanel);
            this.config2GrpBox.Location = new System.Drawing.Point(5, 197);
            this.config2GrpBox.Name = "config2GrpBox";
            this.config2GrpBox.Size = new System.Drawing.Size(684, 119);
            this.config2GrpBox.TabIndex = 6;
            this.config2GrpBox.TabStop = false;
            this.config2GrpBox.Text = "Configuration 2 (Note: Response selection is based on port configuration)";
            // 
            // config2NextBtn
            // 
            this.config2NextBtn.BackColor = System.Drawing.SystemColors.ControlLight;
            this.config2NextBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.config2NextBtn.Location = new System.Drawing.Point(564, 29);
            this.config2NextBtn.Name = "config2NextBtn";
            this.config2NextBtn.Size = new System.Drawing.Size(108, 30);
            this.config2NextBtn.TabIndex = 1;
            this.config2NextBtn.Text = "Setup";
            this.config2NextBtn.UseVisualStyleBackColor = true;
            this.config2NextBtn.Click += new System.EventHandler(this.config2NextBtn_Click);
            // 
            // config2TablePanel
            // 
            this.config2TablePanel.BackColor = System.Drawing.Color.White;
            this.config2TablePanel.Controls.Add(this.config2TableLayoutPanel);
            this.config2TablePanel.Location = new System.Drawing.Point(3, 16);
            this.config2TablePanel.Name = "config2TablePanel";
            this.config2TablePanel.Size = new System.Drawing.Size(547, 90);
            this.config2TablePanel.TabIndex = 0;
            // 
            // config2TableLayoutPanel
            // 
            this.config2TableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.config2TableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.config2TableLayoutPanel.ColumnCount = 4;
            this.config2TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.config2TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.config2TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.config2TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.config2TableLayoutPanel.Controls.Add(this.LOMatchChannel, 3, 2);
            this.config2TableLayoutPanel.Controls.Add(this.LOMatchFormat, 2, 2);
            this.config2TableLayoutPanel.Controls.Add(this.loMatchResponse, 1, 2);
            this.config2TableLayoutPanel.Controls.Add(this.LOMatchCheckBox, 0, 2);
            this.config2TableLayoutPanel.Controls.Add(this.config2ResponseLO, 1, 0);
            this.config2TableLayoutPanel.Controls.Add(this.config2MeasurementLO, 0, 0);
            this.config2TableLayoutPanel.Controls.Add(this.config2FormatLO, 2, 0);
            this.config2TableLayoutPanel.Controls.Add(this.config2ChannelLO, 3, 0);
            this.config2TableLayoutPanel.Controls.Add(this.isolationLOToOutputCheckBox, 0, 1);
            this.config2TableLayoutPanel.Controls.Add(this.isolationLOToOutputResponse, 1, 1);
            this.config2TableLayoutPanel.Controls.Add(this.isolationLOToOutputFormat, 2, 1);
            this.config2TableLayoutPanel.Controls.Add(this.isolationLOToOutputChannel, 3, 1);
            this.config2TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.config2TableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.config2TableLayoutPanel.Name = "config2TableLayoutPanel";
            this.config2TableLayoutPanel.RowCount = 4;
            this.config2TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.config2TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.config2TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.config2TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.config2TableLayoutPanel.Size = new System.Drawing.Size(547, 90);
            this.config2TableLayoutPanel.TabIndex = 0;
            // 
            // LOMatchChannel
            // 
            this.LOMatchChannel.AutoSize = true;
            this.LOMatchChannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LOMatchChannel.Location = new System.Drawing.Point(483, 41);
            this.LOMatchChannel.Name = "LOMatchChannel";
            this.LOMatchChannel.Size = new System.Drawing.Size(60, 23);
            this.LOMatchChannel.TabIndex = 8;
            this.LOMatchChannel.Text = "CH 5";
            this.LOMatchChannel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LOMatchFormat
            // 
            this.LOMatchFormat.AutoSize = true;
            this.LOMatchFormat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LOMatchFormat.Location = new System.Drawing.Point(384, 41);
            this.LOMatchFormat.Name = "LOMatchFormat";
            this.LOMatchFormat.Size = new System.Drawing.Size(92, 23);
            this.LOMatchFormat.TabIndex = 7;
            this.LOMatchFormat.Text = "Mag/Phase";
            this.LOMatchFormat.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // loMatchResponse
            // 
            this.loMatchResponse.AutoSize = true;
            this.loMatchResponse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.loMatchResponse.Location = new System.Drawing.Point(290, 41);
            this.loMatchResponse.Name = "loMatchResponse";
            this.loMatchResponse.Size = new System.Drawing.Size(87, 23);
            this.loMatchResponse.TabIndex = 6;
            this.loMatchResponse.Text = "S11";
            this.loMatchResponse.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LOMatchCheckBox
            // 
            this.LOMatchCheckBox.AutoSize = true;
            this.LOMatchCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LOMatchCheckBox.Location = new System.Drawing.Point(4, 44);
            this.LOMatchCheckBox.Name = "LOMatchCheckBox";
            this.LOMatchCheckBox.Size = new System.Drawing.Size(279, 17);
            this.LOMatchCheckBox.TabIndex = 8;
            this.LOMatchCheckBox.Text = "LO Match";
            this.LOMatchCheckBox.UseVisualStyleBackColor = true;
            this.LOMatchCheckBox.CheckedChanged += new System.EventHandler(this.LOMatchCheckBox_CheckedChanged);
            // 
            // config2ResponseLO
            // 
            this.config2ResponseLO.AutoSize = true;
            this.config2ResponseLO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.config2ResponseLO.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.config2ResponseLO.Location = new System.Drawing.Point(290, 1);
            this.config2ResponseLO.Name = "config2ResponseLO";
            this.config2ResponseLO.Size = new System.Drawing.Size(87, 15);
            this.config2ResponseLO.TabIndex = 1;
            this.config2ResponseLO.Text = "  Response  ";
            this.config2ResponseLO.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // config2MeasurementLO
            // 
            this.config2MeasurementLO.AutoSize = true;
            this.config2MeasurementLO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.config2MeasurementLO.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.config2MeasurementLO.Location = new System.Drawing.Point(4, 1);
            this.config2MeasurementLO.Name = "config2MeasurementLO";
            this.config2MeasurementLO.Size = new System.Drawing.Size(279, 15);
            this.config2MeasurementLO.TabIndex = 0;
            this.config2MeasurementLO.Text = "--Measurement--";
            this.config2MeasurementLO.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // config2FormatLO
            // 
            this.config2FormatLO.AutoSize = true;
            this.config2FormatLO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.config2FormatLO.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.config2FormatLO.Location = new System.Drawing.Point(384, 1);
            this.config2FormatLO.Name = "config2FormatLO";
            this.config2FormatLO.Size = new System.Drawing.Size(92, 15);
            this.config2FormatLO.TabIndex = 2;
            this.config2FormatLO.Text = "     Format     ";
            this.config2FormatLO.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // config2ChannelLO
            // 
            this.config2ChannelLO.AutoSize = true;
            this.config2ChannelLO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.config2ChannelLO.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.config2ChannelLO.Location = new System.Drawing.Point(483, 1);
            this.config2ChannelLO.Name = "config2ChannelLO";
            this.config2ChannelLO.Size = new System.Drawing.Size(60, 15);
            this.config2ChannelLO.TabIndex = 3;
            this.config2ChannelLO.Text = "Channel";
            this.config2ChannelLO.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // isolationLOToOutputCheckBox
            // 
            this.isolationLOToOutputCheckBox.AutoSize = true;
            this.isolationLOToOutputCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.isolationLOToOutputCheckBox.Location = new System.Drawing.Point(4, 20);
            this.isolationLOToOutputCheckBox.Name = "isolationLOToOutputCheckBox";
            this.isolationLOToOutputCheckBox.Size = new System.Drawing.Size(279, 17);
            this.isolationLOToOutputCheckBox.TabIndex = 4;
            this.isolationLOToOutputCheckBox.Text = "Isolation (LO to output)";
            this.isolationLOToOutputCheckBox.UseVisualStyleBackColor = true;
            this.isolationLOToOutputCheckBox.CheckedChanged += new System.EventHandler(this.isolationLOToOutputCheckBox_CheckedChanged);
            // 
            // isolationLOToOutputResponse
            // 
            this.isolationLOToOutputResponse.AutoSize = true;
            this.isolationLOToOutputResponse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.isolationLOToOutputResponse.Location = new System.Drawing.Point(290, 17);
            this.isolationLOToOutputResponse.Name = "isolationLOToOutputResponse";
            this.isolationLOToOutputResponse.Size = new System.Drawing.Size(87, 23);
            this.isolationLOToOutputResponse.TabIndex = 5;
            this.isolationLOToOutputResponse.Text = "S21";
            this.isolationLOToOutputResponse.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // isolationLOToOutputFormat
            // 
            this.isolationLOToOutputFormat.AutoSize = true;
            this.isolationLOToOutputFormat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.isolationLOToOutputFormat.Location = new System.Drawing.Point(384, 17);
            this.isolationLOToOutputFormat.Name = "isolationLOToOutputFormat";
            this.isolationLOToOutputFormat.Size = new System.Drawing.Size(92, 23);
            this.isolationLOToOutputFormat.TabIndex = 6;
            this.isolationLOToOutputFormat.Text = "Mag/Phase";
            this.isolationLOToOutputFormat.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // isolationLOToOutputChannel
            // 
            this.isolationLOToOutputChannel.AutoSize = true;
            this.isolationLOToOutputChannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.isolationLOToOutputChannel.Location = new System.Drawing.Point(483, 17);
            this.isolationLOToOutputChannel.Name = "isolationLOToOutputChannel";
            this.isolationLOToOutputChannel.Size = new System.Drawing.Size(60, 23);
            this.isolationLOToOutputChannel.TabIndex = 7;
            this.isolationLOToOutputChannel.Text = "CH 5";
            this.isolationLOToOutputChannel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // config3GrpBox
            // 
            this.config3GrpBox.Controls.Add(this.config3NextBtn);
            this.config3GrpBox.Controls.Add(this.config3TablePanel);
            this.config3GrpBox.Location = new System.Drawing.Point(5, 322);
            this.config3GrpBox.Name = "config3GrpBox";
            this.config3GrpBox.Size = new System.Drawing.Size(684, 97);
            this.config3GrpBox.TabIndex = 7;
            this.config3GrpBox.TabStop = false;
            this.config3GrpBox.Text = "Configuration 3 (Note: Response selection is based on port configuration)";
            // 
            // config3NextBtn
            // 
            this.config3NextBtn.BackColor = System.Drawing.SystemColors.ControlLight;
            this.config3NextBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.config3NextBtn.Location = new System.Drawing.Point(564, 30);
            this.config3NextBtn.Name = "config3NextBtn";
            this.config3NextBtn.Size = new System.Drawing.Size(108, 30);
            this.config3NextBtn.TabIndex = 1;
            this.config3NextBtn.Text = "Setup";
            this.config3NextBtn.UseVisualStyleBackColor = true;
            this.config3NextBtn.Click += new System.EventHandler(this.config3NextBtn_Click);
            // 
            // config3TablePanel
            // 
            this.config3TablePanel.BackColor = System.Drawing.Color.White;
            this.config3TablePanel.Controls.Add(this.tableLayoutPanel1);
            this.config3TablePanel.Location = new System.Drawing.Point(3, 16);
            this.config3TablePanel.Name = "config3TablePanel";
            this.config3TablePanel.Size = new System.Drawing.Size(547, 68);
            this.config3TablePanel.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.config3ResponseLO, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.config3MeasurementLO, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.config3FormatLO, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.config3ChannelLO, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.isolationLOToInputCheckBox, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.isolationLOToInputResponse, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.isolationLOToInputFormat, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.isolationLOToInputChannel, 3, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(547, 68);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // config3ResponseLO
            // 
            this.config3ResponseLO.AutoSize = true;
            this.config3ResponseLO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.config3ResponseLO.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.config3ResponseLO.Location = new System.Drawing.Point(290, 1);
            this.config3ResponseLO.Name = "config3ResponseLO";
            this.config3ResponseLO.Size = new System.Drawing.Size(87, 15);
            this.config3ResponseLO.TabIndex = 1;
            this.config3ResponseLO.Text = "  Response  ";
            this.config3ResponseLO.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // config3MeasurementLO
            // 
            this.config3MeasurementLO.AutoSize = true;
            this.config3MeasurementLO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.config3MeasurementLO.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.config3MeasurementLO.Location = new System.Drawing.Point(4, 1);
            this.config3MeasurementLO.Name = "config3MeasurementLO";
            this.config3MeasurementLO.Size = new System.Drawing.Size(279, 15);
            this.config3MeasurementLO.TabIndex = 0;
            this.config3MeasurementLO.Text = "--Measurement--";
            this.config3MeasurementLO.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // config3FormatLO
            // 
            this.config3FormatLO.AutoSize = true;
            this.config3FormatLO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.config3FormatLO.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.config3FormatLO.Location = new System.Drawing.Point(384, 1);
            this.config3FormatLO.Name = "config3FormatLO";
            this.config3FormatLO.Size = new System.Drawing.Size(92, 15);
            this.config3FormatLO.TabIndex = 2;
            this.config3FormatLO.Text = "     Format     ";
            this.config3FormatLO.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // config3ChannelLO
            // 
            this.config3ChannelLO.AutoSize = true;
            this.config3ChannelLO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.config3ChannelLO.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.config3ChannelLO.Location = new System.Drawing.Point(483, 1);
            this.config3ChannelLO.Name = "config3ChannelLO";
            this.config3ChannelLO.Size = new System.Drawing.Size(60, 15);
            this.config3ChannelLO.TabIndex = 3;
            this.config3ChannelLO.Text = "Channel";
            this.config3ChannelLO.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // isolationLOToInputCheckBox
            // 
            this.isolationLOToInputCheckBox.AutoSize = true;
            this.isolationLOToInputCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.isolationLOToInputCheckBox.Location = new System.Drawing.Point(4, 20);
            this.isolationLOToInputCheckBox.Name = "isolationLOToInputCheckBox";
            this.isolationLOToInputCheckBox.Size = new System.Drawing.Size(279, 17);
            this.isolationLOToInputCheckBox.TabIndex = 4;
            this.isolationLOToInputCheckBox.Text = "Isolation (LO to input)";
            this.isolationLOToInputCheckBox.UseVisualStyleBackColor = true;
            this.isolationLOToInputCheckBox.CheckedChanged += new System.EventHandler(this.isolationLOToInputCheckBox_CheckedChanged);
            // 
            // isolationLOToInputResponse
            // 
            this.isolationLOToInputResponse.AutoSize = true;
            this.isolationLOToInputResponse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.isolationLOToInputResponse.Location = new System.Drawing.Point(290, 17);
            this.isolationLOToInputResponse.Name = "isolationLOToInputResponse";
            this.isolationLOToInputResponse.Size = new System.Drawing.Size(87, 23);
            this.isolationLOToInputResponse.TabIndex = 5;
            this.isolationLOToInputResponse.Text = "S12";
            this.isolationLOToInputResponse.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // isolationLOToInputFormat
            // 
            this.isolationLOToInputFormat.AutoSize = true;
            this.isolationLOToInputFormat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.isolationLOToInputFormat.Location = new System.Drawing.Point(384, 17);
            this.isolationLOToInputFormat.Name = "isolationLOToInputFormat";
            this.isolationLOToInputFormat.Size = new System.Drawing.Size(92, 23);
            this.isolationLOToInputFormat.TabIndex = 6;
            this.isolationLOToInputFormat.Text = "Mag/Phase";
            this.isolationLOToInputFormat.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // isolationLOToInputChannel
            // 
            this.isolationLOToInputChannel.AutoSize = true;
            this.isolationLOToInputChannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.isolationLOToInputChannel.Location = new System.Drawing.Point(483, 17);
            this.isolationLOToInputChannel.Name = "isolationLOToInputChannel";
            this.isolationLOToInputChannel.Size = new System.Drawing.Size(60, 23);
            this.isolationLOToInputChannel.TabIndex = 7;
            this.isolationLOToInputChannel.Text = "CH 6";
            this.isolationLOToInputChannel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // powerSweepPanel
            // 
            this.powerSweepPanel.Controls.Add(this.pwrSweepSelectMeasurementGrpBox);
            this.powerSweepPanel.Controls.Add(this.pwrSwpCalibrationGrpBox);
            this.powerSweepPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.powerSweepPanel.Location = new System.Drawing.Point(0, 0);
            this.powerSweepPanel.Name = "powerSweepPanel";
            this.powerSweepPanel.Size = new System.Drawing.Size(700, 496);
            this.powerSweepPanel.TabIndex = 7;
            // 
            // pwrSweepSelectMeasurementGrpBox
            // 
            this.pwrSweepSelectMeasurementGrpBox.Controls.Add(this.config1PwrSwpGrpBox);
            this.pwrSweepSelectMeasurementGrpBox.Controls.Add(this.config2PwrSweepGrpBox);
            this.pwrSweepSelectMeasurementGrpBox.Location = new System.Drawing.Point(3, 3);
            this.pwrSweepSelectMeasurementGrpBox.Name = "pwrSweepSelectMeasurementGrpBox";
            this.pwrSweepSelectMeasurementGrpBox.Size = new System.Drawing.Size(696, 226);
            this.pwrSweepSelectMeasurementGrpBox.TabIndex = 9;
            this.pwrSweepSelectMeasurementGrpBox.TabStop = false;
            this.pwrSweepSelectMeasurementGrpBox.Text = "Select Measurements (Power Sweep)";
            // 
            // config1PwrSwpGrpBox
            // 
            this.config1PwrSwpGrpBox.Controls.Add(this.config1PwrSweepNextBtn);
            this.config1PwrSwpGrpBox.Controls.Add(this.config1PwrSweepTablePanel);
            this.config1PwrSwpGrpBox.Location = new System.Drawing.Point(8, 13);
            this.config1PwrSwpGrpBox.Name = "config1PwrSwpGrpBox";
            this.config1PwrSwpGrpBox.Size = new System.Drawing.Size(681, 95);
            this.config1PwrSwpGrpBox.TabIndex = 6;
            this.config1PwrSwpGrpBox.TabStop = false;
            this.config1PwrSwpGrpBox.Text = "Configuration 1 (Note: Response selection is based on port configuration)";
            // 
            // config1PwrSweepNextBtn
            // 
            this.config1PwrSweepNextBtn.BackColor = System.Drawing.SystemColors.ControlLight;
            this.config1PwrSweepNextBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.config1PwrSweepNextBtn.Location = new System.Drawing.Point(561, 29);
            this.config1PwrSweepNextBtn.Name = "config1PwrSweepNextBtn";
            this.config1PwrSweepNextBtn.Size = new System.Drawing.Size(108, 30);
            this.config1PwrSweepNextBtn.TabIndex = 1;
            this.config1PwrSweepNextBtn.Text = "Setup";
            this.config1PwrSweepNextBtn.UseVisualStyleBackColor = true;
            this.config1PwrSweepNextBtn.Click += new System.EventHandler(this.config1PwrSweepNextBtn_Click);
            // 
            // config1PwrSweepTablePanel
            // 
            this.config1PwrSweepTablePanel.BackColor = System.Drawing.Color.White;
            this.config1PwrSweepTablePanel.Controls.Add(this.config1PwrSweepTableLayoutPanel);
            this.config1PwrSweepTablePanel.Location = new System.Drawing.Point(3, 16);
            this.config1PwrSweepTablePanel.Name = "config1PwrSweepTablePanel";
            this.config1PwrSweepTablePanel.Size = new System.Drawing.Size(505, 42);
            this.config1PwrSweepTablePanel.TabIndex = 0;
            // 
            // config1PwrSweepTableLayoutPanel
            // 
            this.config1PwrSweepTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.config1PwrSweepTableLayoutPanel.ColumnCount = 4;
            this.config1PwrSweepTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.config1PwrSweepTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.config1PwrSweepTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.config1PwrSweepTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.config1PwrSweepTableLayoutPanel.Controls.Add(this.config1PwrSweepResponseLO, 1, 0);
            this.config1PwrSweepTableLayoutPanel.Controls.Add(this.config1PwrSweepMeasurementLO, 0, 0);
            this.config1PwrSweepTableLayoutPanel.Controls.Add(this.config1PwrSweepFormatLO, 2, 0);
            this.config1PwrSweepTableLayoutPanel.Controls.Add(this.config1PwrSweepChannelLO, 3, 0);
            this.config1PwrSweepTableLayoutPanel.Controls.Add(this.conversionGainLossSweptLOCheckBox, 0, 1);
            this.config1PwrSweepTableLayoutPanel.Controls.Add(this.conversionGainLossSweptLOResponse, 1, 1);
            this.config1PwrSweepTableLayoutPanel.Controls.Add(this.conversionGainLossSweptLOFormat, 2, 1);
            this.config1PwrSweepTableLayoutPanel.Controls.Add(this.conversionGainLossSweptLOChannel, 3, 1);
            this.config1PwrSweepTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.config1PwrSweepTableLayoutPanel.Name = "config1PwrSweepTableLayoutPanel";
            this.config1PwrSweepTableLayoutPanel.RowCount = 2;
            this.config1PwrSweepTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.config1PwrSweepTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.config1PwrSweepTableLayoutPanel.Size = new System.Drawing.Size(504, 42);
            this.config1PwrSweepTableLayoutPanel.TabIndex = 0;
            // 
            // config1PwrSweepResponseLO
            // 
            this.config1PwrSweepResponseLO.AutoSize = true;
            this.config1PwrSweepResponseLO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.config1PwrSweepResponseLO.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.config1PwrSweepResponseLO.Location = new System.Drawing.Point(247, 1);
            this.config1PwrSweepResponseLO.Name = "config1PwrSweepResponseLO";
            this.config1PwrSweepResponseLO.Size = new System.Drawing.Size(87, 15);
            this.config1PwrSweepResponseLO.TabIndex = 1;
            this.config1PwrSweepResponseLO.Text = "  Response  ";
            this.config1PwrSweepResponseLO.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // config1PwrSweepMeasurementLO
            // 
            this.config1PwrSweepMeasurementLO.AutoSize = true;
            this.config1PwrSweepMeasurementLO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.config1PwrSweepMeasurementLO.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.config1PwrSweepMeasurementLO.Location = new System.Drawing.Point(4, 1);
            this.config1PwrSweepMeasurementLO.Name = "config1PwrSweepMeasurementLO";
            this.config1PwrSweepMeasurementLO.Size = new System.Drawing.Size(236, 15);
            this.config1PwrSweepMeasurementLO.TabIndex = 0;
            this.config1PwrSweepMeasurementLO.Text = "--Measurement--";
            this.config1PwrSweepMeasurementLO.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // config1PwrSweepFormatLO
            // 
            this.config1PwrSweepFormatLO.AutoSize = true;
            this.config1PwrSweepFormatLO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.config1PwrSweepFormatLO.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.config1PwrSweepFormatLO.Location = new System.Drawing.Point(341, 1);
            this.config1PwrSweepFormatLO.Name = "config1PwrSweepFormatLO";
            this.config1PwrSweepFormatLO.Size = new System.Drawing.Size(92, 15);
            this.config1PwrSweepFormatLO.TabIndex = 2;
            this.config1PwrSweepFormatLO.Text = "     Format     ";
            this.config1PwrSweepFormatLO.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // config1PwrSweepChannelLO
            // 
            this.config1PwrSweepChannelLO.AutoSize = true;
            this.config1PwrSweepChannelLO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.config1PwrSweepChannelLO.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.config1PwrSweepChannelLO.Location = new System.Drawing.Point(440, 1);
            this.config1PwrSweepChannelLO.Name = "config1PwrSweepChannelLO";
            this.config1PwrSweepChannelLO.Size = new System.Drawing.Size(60, 15);
            this.config1PwrSweepChannelLO.TabIndex = 3;
            this.config1PwrSweepChannelLO.Text = "Channel";
            this.config1PwrSweepChannelLO.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // conversionGainLossSweptLOCheckBox
            // 
            this.conversionGainLossSweptLOCheckBox.AutoSize = true;
            this.conversionGainLossSweptLOCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.conversionGainLossSweptLOCheckBox.Location = new System.Drawing.Point(4, 20);
            this.conversionGainLossSweptLOCheckBox.Name = "conversionGainLossSweptLOCheckBox";
            this.conversionGainLossSweptLOCheckBox.Size = new System.Drawing.Size(236, 18);
            this.conversionGainLossSweptLOCheckBox.TabIndex = 4;
            this.conversionGainLossSweptLOCheckBox.Text = "Conversion Gain/Loss (swept LO)";
            this.conversionGainLossSweptLOCheckBox.UseVisualStyleBackColor = true;
            this.conversionGainLossSweptLOCheckBox.CheckedChanged += new System.EventHandler(this.config1PwrSweepCheckBox_CheckedChanged);
            // 
            // conversionGainLossSweptLOResponse
            // 
            this.conversionGainLossSweptLOResponse.AutoSize = true;
            this.conversionGainLossSweptLOResponse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.conversionGainLossSweptLOResponse.Location = new System.Drawing.Point(247, 17);
            this.conversionGainLossSweptLOResponse.Name = "conversionGainLossSweptLOResponse";
            this.conversionGainLossSweptLOResponse.Size = new System.Drawing.Size(87, 24);
            this.conversionGainLossSweptLOResponse.TabIndex = 5;
            this.conversionGainLossSweptLOResponse.Text = "b2/1";
            this.conversionGainLossSweptLOResponse.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // conversionGainLossSweptLOFormat
            // 
            this.conversionGainLossSweptLOFormat.AutoSize = true;
            this.conversionGainLossSweptLOFormat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.conversionGainLossSweptLOFormat.Location = new System.Drawing.Point(341, 17);
            this.conversionGainLossSweptLOFormat.Name = "conversionGainLossSweptLOFormat";
            this.conversionGainLossSweptLOFormat.Size = new System.Drawing.Size(92, 24);
            this.conversionGainLossSweptLOFormat.TabIndex = 6;
            this.conversionGainLossSweptLOFormat.Text = "Magnitude";
            this.conversionGainLossSweptLOFormat.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // conversionGainLossSweptLOChannel
            // 
            this.conversionGainLossSweptLOChannel.AutoSize = true;
            this.conversionGainLossSweptLOChannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.conversionGainLossSweptLOChannel.Location = new System.Drawing.Point(440, 17);
            this.conversionGainLossSweptLOChannel.Name = "conversionGainLossSweptLOChannel";
            this.conversionGainLossSweptLOChannel.Size = new System.Drawing.Size(60, 24);
            this.conversionGainLossSweptLOChannel.TabIndex = 7;
            this.conversionGainLossSweptLOChannel.Text = "CH 1";
            this.conversionGainLossSweptLOChannel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // config2PwrSweepGrpBox
            // 
            this.config2PwrSweepGrpBox.Controls.Add(this.config2PwrSweepNextBtn);
            this.config2PwrSweepGrpBox.Controls.Add(this.config2PwrSwpTablePanel);
            this.config2PwrSweepGrpBox.Location = new System.Drawing.Point(9, 114);
            this.config2PwrSweepGrpBox.Name = "config2PwrSweepGrpBox";
            this.config2PwrSweepGrpBox.Size = new System.Drawing.Size(680, 99);
            this.config2PwrSweepGrpBox.TabIndex = 7;
            this.config2PwrSweepGrpBox.TabStop = false;
            this.config2PwrSweepGrpBox.Text = "Configuration 2 (Note: Response selection is based on port configuration)";
            // 
            // config2PwrSweepNextBtn
            // 
            this.config2PwrSweepNextBtn.BackColor = System.Drawing.SystemColors.ControlLight;
            this.config2PwrSweepNextBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.config2PwrSweepNextBtn.Location = new System.Drawing.Point(560, 24);
            this.config2PwrSweepNextBtn.Name = "config2PwrSweepNextBtn";
            this.config2PwrSweepNextBtn.Size = new System.Drawing.Size(108, 30);
            this.config2PwrSweepNextBtn.TabIndex = 1;
            this.config2PwrSweepNextBtn.Text = "Setup";
            this.config2PwrSweepNextBtn.UseVisualStyleBackColor = true;
            this.config2PwrSweepNextBtn.Click += new System.EventHandler(this.config2PwrSweepNextBtn_Click);
            // 
            // config2PwrSwpTablePanel
            // 
            this.config2PwrSwpTablePanel.BackColor = System.Drawing.Color.White;
            this.config2PwrSwpTablePanel.Controls.Add(this.config2PwrSweepTableLayoutPanel);
            this.config2PwrSwpTablePanel.Location = new System.Drawing.Point(3, 16);
            this.config2PwrSwpTablePanel.Name = "config2PwrSwpTablePanel";
            this.config2PwrSwpTablePanel.Size = new System.Drawing.Size(504, 42);
            this.config2PwrSwpTablePanel.TabIndex = 0;
            // 
            // config2PwrSweepTableLayoutPanel
            // 
            this.config2PwrSweepTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.config2PwrSweepTableLayoutPanel.ColumnCount = 4;
            this.config2PwrSweepTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.config2PwrSweepTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.config2PwrSweepTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.config2PwrSweepTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.config2PwrSweepTableLayoutPanel.Controls.Add(this.config2PwrSweepResponseLO, 1, 0);
            this.config2PwrSweepTableLayoutPanel.Controls.Add(this.config2PwrSweepMeasurementLO, 0, 0);
            this.config2PwrSweepTableLayoutPanel.Controls.Add(this.config2PwrSweepFormatLO, 2, 0);
            this.config2PwrSweepTableLayoutPanel.Controls.Add(this.config2PwrSweepChannelLO, 3, 0);
            this.config2PwrSweepTableLayoutPanel.Controls.Add(this.compressionPoutVsPinCheckBox, 0, 1);
            this.config2PwrSweepTableLayoutPanel.Controls.Add(this.compressionPoutVsPinResponse, 1, 1);
            this.config2PwrSweepTableLayoutPanel.Controls.Add(this.compressionPoutVsPinFormat, 2, 1);
            this.config2PwrSweepTableLayoutPanel.Controls.Add(this.compressionPoutVsPinChannel, 3, 1);
            this.config2PwrSweepTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.config2PwrSweepTableLayoutPanel.Name = "config2PwrSweepTableLayoutPanel";
            this.config2PwrSweepTableLayoutPanel.RowCount = 2;
            this.config2PwrSweepTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.config2PwrSweepTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.config2PwrSweepTableLayoutPanel.Size = new System.Drawing.Size(503, 42);
            this.config2PwrSweepTableLayoutPanel.TabIndex = 0;
            // 
            // config2PwrSweepResponseLO
            // 
            this.config2PwrSweepResponseLO.AutoSize = true;
            this.config2PwrSweepResponseLO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.config2PwrSweepResponseLO.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.config2PwrSweepResponseLO.Location = new System.Drawing.Point(246, 1);
            this.config2PwrSweepResponseLO.Name = "config2PwrSweepResponseLO";
            this.config2PwrSweepResponseLO.Size = new System.Drawing.Size(87, 15);
            this.config2PwrSweepResponseLO.TabIndex = 1;
            this.config2PwrSweepResponseLO.Text = "  Response  ";
            this.config2PwrSweepResponseLO.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // config2PwrSweepMeasurementLO
            // 
            this.config2PwrSweepMeasurementLO.AutoSize = true;
            this.config2PwrSweepMeasurementLO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.config2PwrSweepMeasurementLO.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.config2PwrSweepMeasurementLO.Location = new System.Drawing.Point(4, 1);
            this.config2PwrSweepMeasurementLO.Name = "config2PwrSweepMeasurementLO";
            this.config2PwrSweepMeasurementLO.Size = new System.Drawing.Size(235, 15);
            this.config2PwrSweepMeasurementLO.TabIndex = 0;
            this.config2PwrSweepMeasurementLO.Text = "--Measurement--";
            this.config2PwrSweepMeasurementLO.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // config2PwrSweepFormatLO
            // 
            this.config2PwrSweepFormatLO.AutoSize = true;
            this.config2PwrSweepFormatLO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.config2PwrSweepFormatLO.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.config2PwrSweepFormatLO.Location = new System.Drawing.Point(340, 1);
            this.config2PwrSweepFormatLO.Name = "config2PwrSweepFormatLO";
            this.config2PwrSweepFormatLO.Size = new System.Drawing.Size(92, 15);
            this.config2PwrSweepFormatLO.TabIndex = 2;
            this.config2PwrSweepFormatLO.Text = "     Format     ";
            this.config2PwrSweepFormatLO.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // config2PwrSweepChannelLO
            // 
            this.config2PwrSweepChannelLO.AutoSize = true;
            this.config2PwrSweepChannelLO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.config2PwrSweepChannelLO.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.config2PwrSweepChannelLO.Location = new System.Drawing.Point(439, 1);
            this.config2PwrSweepChannelLO.Name = "config2PwrSweepChannelLO";
            this.config2PwrSweepChannelLO.Size = new System.Drawing.Size(60, 15);
            this.config2PwrSweepChannelLO.TabIndex = 3;
            this.config2PwrSweepChannelLO.Text = "Channel";
            this.config2PwrSweepChannelLO.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // compressionPoutVsPinCheckBox
            // 
            this.compressionPoutVsPinCheckBox.AutoSize = true;
            this.compressionPoutVsPinCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.compressionPoutVsPinCheckBox.Location = new System.Drawing.Point(4, 20);
            this.compressionPoutVsPinCheckBox.Name = "compressionPoutVsPinCheckBox";
            this.compressionPoutVsPinCheckBox.Size = new System.Drawing.Size(235, 18);
            this.compressionPoutVsPinCheckBox.TabIndex = 4;
            this.compressionPoutVsPinCheckBox.Text = "Compression (Pout versus Pin, Swept RF)";
            this.compressionPoutVsPinCheckBox.UseVisualStyleBackColor = true;
            this.compressionPoutVsPinCheckBox.CheckedChanged += new System.EventHandler(this.config2PwrSweepCheckBox_CheckedChanged);
            // 
            // compressionPoutVsPinResponse
            // 
            this.compressionPoutVsPinResponse.AutoSize = true;
            this.compressionPoutVsPinResponse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.compressionPoutVsPinResponse.Location = new System.Drawing.Point(246, 17);
            this.compressionPoutVsPinResponse.Name = "compressionPoutVsPinResponse";
            this.compressionPoutVsPinResponse.Size = new System.Drawing.Size(87, 24);
            this.compressionPoutVsPinResponse.TabIndex = 5;
            this.compressionPoutVsPinResponse.Text = "b2/1";
            this.compressionPoutVsPinResponse.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // compressionPoutVsPinFormat
            // 
            this.compressionPoutVsPinFormat.AutoSize = true;
            this.compressionPoutVsPinFormat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.compressionPoutVsPinFormat.Location = new System.Drawing.Point(340, 17);
            this.compressionPoutVsPinFormat.Name = "compressionPoutVsPinFormat";
            this.compressionPoutVsPinFormat.Size = new System.Drawing.Size(92, 24);
            this.compressionPoutVsPinFormat.TabIndex = 6;
            this.compressionPoutVsPinFormat.Text = "Magnitude";
            this.compressionPoutVsPinFormat.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // compressionPoutVsPinChannel
            // 
            this.compressionPoutVsPinChannel.AutoSize = true;
            this.compressionPoutVsPinChannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.compressionPoutVsPinChannel.Location = new System.Drawing.Point(439, 17);
            this.compressionPoutVsPinChannel.Name = "compressionPoutVsPinChannel";
            this.compressionPoutVsPinChannel.Size = new System.Drawing.Size(60, 24);
            this.compressionPoutVsPinChannel.TabIndex = 7;
            this.compressionPoutVsPinChannel.Text = "CH 2";
            this.compressionPoutVsPinChannel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pwrSwpCalibrationGrpBox
            // 
            this.pwrSwpCalibrationGrpBox.Controls.Add(this.mixerMatchPowerSwpCalCheckBox);
            this.pwrSwpCalibrationGrpBox.Controls.Add(this.linearPowerCalCheckBox);
            this.pwrSwpCalibrationGrpBox.Location = new System.Drawing.Point(7, 298);
            this.pwrSwpCalibrationGrpBox.Name = "pwrSwpCalibrationGrpBox";
            this.pwrSwpCalibrationGrpBox.Size = new System.Drawing.Size(525, 100);
            this.pwrSwpCalibrationGrpBox.TabIndex = 8;
            this.pwrSwpCalibrationGrpBox.TabStop = false;
            this.pwrSwpCalibrationGrpBox.Text = "Calibration Required";
            // 
            // mixerMatchPowerSwpCalCheckBox
            // 
            this.mixerMatchPowerSwpCalCheckBox.AutoSize = true;
            this.mixerMatchPowerSwpCalCheckBox.Enabled = false;
            this.mixerMatchPowerSwpCalCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mixerMatchPowerSwpCalCheckBox.Location = new System.Drawing.Point(5, 42);
            this.mixerMatchPowerSwpCalCheckBox.Name = "mixerMatchPowerSwpCalCheckBox";
            this.mixerMatchPowerSwpCalCheckBox.Size = new System.Drawing.Size(293, 17);
            this.mixerMatchPowerSwpCalCheckBox.TabIndex = 2;
            this.mixerMatchPowerSwpCalCheckBox.Text = "Rcvr Cal/Norm. or Enhanced-Match Calibration";
            this.mixerMatchPowerSwpCalCheckBox.UseVisualStyleBackColor = true;
            // 
            // linearPowerCalCheckBox
            // 
            this.linearPowerCalCheckBox.AutoSize = true;
            this.linearPowerCalCheckBox.Enabled = false;
            this.linearPowerCalCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linearPowerCalCheckBox.Location = new System.Drawing.Point(5, 19);
            this.linearPowerCalCheckBox.Name = "linearPowerCalCheckBox";
            this.linearPowerCalCheckBox.Size = new System.Drawing.Size(125, 17);
            this.linearPowerCalCheckBox.TabIndex = 1;
            this.linearPowerCalCheckBox.Text = "Power Calibration";
            this.linearPowerCalCheckBox.UseVisualStyleBackColor = true;
            // 
            // statusToolStrip
            // 
            this.statusToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel});
            this.statusToolStrip.Location = new System.Drawing.Point(0, 680);
            this.statusToolStrip.Name = "statusToolStrip";
            this.statusToolStrip.Size = new System.Drawing.Size(764, 22);
            this.statusToolStrip.TabIndex = 3;
            this.statusToolStrip.Text = "statusStrip1";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(118, 17);
            this.toolStripStatusLabel.Text = "toolStripStatusLabel1";
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(89, 640);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(110, 40);
            this.okButton.TabIndex = 4;
            this.okButton.Text = "Done";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // closeBtn
            // 
            this.closeBtn.Location = new System.Drawing.Point(253, 640);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new System.Drawing.Size(110, 40);
            this.closeBtn.TabIndex = 5;
            this.closeBtn.Text = "Cancel";
            this.closeBtn.UseVisualStyleBackColor = true;
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // saveBtn
            // 
            this.saveBtn.Enabled = false;
            this.saveBtn.Location = new System.Drawing.Point(417, 640);
            this.saveBtn.Name = "saveBtn";
            this.saveBtn.Size = new System.Drawing.Size(110, 40);
            this.saveBtn.TabIndex = 6;
            this.saveBtn.Text = "Save Setup";
            this.saveBtn.UseVisualStyleBackColor = true;
            this.saveBtn.Click += new System.EventHandler(this.saveBtn_Click);
            // 
            // recallBtn
            // 
            this.recallBtn.Enabled = false;
            this.recallBtn.Location = new System.Drawing.Point(581, 640);
            this.recallBtn.Name = "recallBtn";
            this.recallBtn.Size = new System.Drawing.Size(110, 40);
            this.recallBtn.TabIndex = 7;
            this.recallBtn.Text = "Recall Setup";
            this.recallBtn.UseVisualStyleBackColor = true;
            this.recallBtn.Click += new System.EventHandler(this.recallBtn_Click);
            // 
            // MixerWizardDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(785, 730);
            this.DialogName = "MixerWizardDlg";
            this.Name = "MixerWizardDlg";
            this.Text = "Mixer Wizard Configuration";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.defineSetupGrpBox.ResumeLayout(false);
            this.defineSetupGrpBox.PerformLayout();
            this.changeChannelGrpBox.ResumeLayout(false);
            this.sweepTypeGrpBox.ResumeLayout(false);
            this.sweepTypeGrpBox.PerformLayout();
            this.setupPanel.ResumeLayout(false);
            this.frequencySweepPanel.ResumeLayout(false);
            this.freqSwpCalibrationGrpBox.ResumeLayout(false);
            this.freqSwpCalibrationGrpBox.PerformLayout();
            this.freqSwpSelectMeasurementGrpBox.ResumeLayout(false);
            this.freqSwpMeasurementPanel.ResumeLayout(false);
            this.config1GrpBox.ResumeLayout(false);
            this.config1TablePanel.ResumeLayout(false);
            this.config1TableLayoutPanel.ResumeLayout(false);
            this.config1TableLayoutPanel.PerformLayout();
            this.config2GrpBox.ResumeLayout(false);
            this.config2TablePanel.ResumeLayout(false);
            this.config2TableLayoutPanel.ResumeLayout(false);
            this.config2TableLayoutPanel.PerformLayout();
            this.config3GrpBox.ResumeLayout(false);
            this.config3TablePanel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.powerSweepPanel.ResumeLayout(false);
            this.pwrSweepSelectMeasurementGrpBox.ResumeLayout(false);
            this.config1PwrSwpGrpBox.ResumeLayout(false);
            this.config1PwrSweepTablePanel.ResumeLayout(false);
            this.config1PwrSweepTableLayoutPanel.ResumeLayout(false);
            this.config1PwrSweepTableLayoutPanel.PerformLayout();
            this.config2PwrSweepGrpBox.ResumeLayout(false);
            this.config2PwrSwpTablePanel.ResumeLayout(false);
            this.config2PwrSweepTableLayoutPanel.ResumeLayout(false);
            this.config2PwrSweepTableLayoutPanel.PerformLayout();
            this.pwrSwpCalibrationGrpBox.ResumeLayout(false);
            this.pwrSwpCalibrationGrpBox.PerformLayout();
            this.statusToolStrip.ResumeLayout(false);
            this.statusToolStrip.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
