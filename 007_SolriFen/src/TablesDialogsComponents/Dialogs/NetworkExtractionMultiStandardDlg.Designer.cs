using System;
using System.Windows.Forms;
using System.ComponentModel;
using SolriFen.Properties;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    partial class NetworkExtractionMultiStandardDlg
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
        private void PortAssignment_CheckedChanged(object sender, EventArgs e)
        {
            var radioButton = (RadioButton)sender;

            if (radioButton.Checked)
            {
                switch (radioButton.Name)
                {
                    case "useCurrFilePortRadioButton":
                        PortAssignment = AC_MiddleTierPublic.MTEnum.MultiStandardPortAssignment.CurrentFile;
                        break;

                    case "useFirstFilePortRadioButton":
                        PortAssignment = AC_MiddleTierPublic.MTEnum.MultiStandardPortAssignment.FirstFile;
                        break;
                    default:
                        break;
                }
            }
        }
        private void DominantPortPair_CheckedChanged(object sender, EventArgs e)
        {
            var radioButton = (RadioButton)sender;

            if (radioButton.Checked)
            {
                 switch (radioButton.Name)
                {
                    case "dominantPathPort14_23":
                        DominantPaths = AC_MiddleTierPublic.MTEnum.MultiStandardDominantPath.Path14_23;
                        break;
                    case "dominantPathPort14_32":
                        DominantPaths = AC_MiddleTierPublic.MTEnum.MultiStandardDominantPath.Path14_32;
                        break;
                    case "dominantPathPort13_24":
                        DominantPaths = AC_MiddleTierPublic.MTEnum.MultiStandardDominantPath.Path13_24;
                        break;
                    case "dominantPathPort13_42":
                        DominantPaths = AC_MiddleTierPublic.MTEnum.MultiStandardDominantPath.Path13_42;
                        break;
                    case "dominantPathPort12_34":
                        DominantPaths = AC_MiddleTierPublic.MTEnum.MultiStandardDominantPath.Path12_34;
                        break;
                    case "dominantPathPort12_43":
                        DominantPaths = AC_MiddleTierPublic.MTEnum.MultiStandardDominantPath.Path12_43;
                        break;
                    default:
                        break;
                }               
            }

            ClearAllMeasurements();
        }
        private AC_MiddleTierPublic.MTEnum.MultiStandardDominantPath dominantPaths;
        private AC_MiddleTierPublic.MTEnum.MultiStandardDominantPath DominantPaths
        {
            get { return dominantPaths; }
            set
            {
                if (dominantPaths != value)
                {
                    dominantPaths = value;

                    switch (dominantPaths)
                    {
                        case AC_MiddleTierPublic.MTEnum.MultiStandardDominantPath.Path12_34:
                            if (!dominantPathPort12_34.Checked)
                            {
                                dominantPathPort12_34.Checked = true;
                            }
                            break;
                        case AC_MiddleTierPublic.MTEnum.MultiStandardDominantPath.Path12_43:
                            if (!dominantPathPort12_43.Checked)
                            {
                                dominantPathPort12_43.Checked = true;
                            }
                            break;
                        case AC_MiddleTierPublic.MTEnum.MultiStandardDominantPath.Path13_24:
                            if (!dominantPathPort13_24.Checked)
                            {
                                dominantPathPort13_24.Checked = true;
                            }
                            break;
                        case AC_MiddleTierPublic.MTEnum.MultiStandardDominantPath.Path13_42:
                            if (!dominantPathPort13_42.Checked)
                            {
                                dominantPathPort13_42.Checked = true;
                            }
                            break;
                        case AC_MiddleTierPublic.MTEnum.MultiStandardDominantPath.Path14_32:
                            if (!dominantPathPort14_32.Checked)
                            {
                                dominantPathPort14_32.Checked = true;
                            }
                            break;
                        case AC_MiddleTierPublic.MTEnum.MultiStandardDominantPath.Path14_23:
                        default:
                            if (!dominantPathPort14_23.Checked)
                            {
                                dominantPathPort14_23.Checked = true;
                            }
                            break;
                    }

                    UpdateEstimatedLenghthString();
                }
            }
        }
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary> 
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkExtractionMultiStandardDlg));
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.contentPanel = new System.Windows.Forms.Panel();
            this.extractPanel = new System.Windows.Forms.Panel();
            this.reflectGroupBox = new System.Windows.Forms.GroupBox();
            this.ReflectCheckBox = new System.Windows.Forms.CheckBox();
            this.MultiStandardsStandard = new SolriFen.TablesDialogsComponents.DialogItems.GeneralizedBStandards();
            this.line2GrpBox = new System.Windows.Forms.GroupBox();
            this.Line2S2PGroupBox = new System.Windows.Forms.GroupBox();
            this.Line2S2PLocationTextBox = new System.Windows.Forms.TextBox();
            this.Line2S2PLocationBrowseButton = new System.Windows.Forms.Button();
            this.Line2S2PLocationLabel = new System.Windows.Forms.Label();
            this.Line2StandardInfoPanel = new System.Windows.Forms.Panel();
            this.line2LengthPanel = new System.Windows.Forms.Panel();
            this.line2LengthLabel = new System.Windows.Forms.Label();
            this.Length2PE = new System.Windows.Forms.NumericUpDown();
            this.psToMMPictureBox2 = new System.Windows.Forms.PictureBox();
            this.line2LossPanel = new System.Windows.Forms.Panel();
            this.line2LossLabel = new System.Windows.Forms.Label();
            this.Loss2PE = new System.Windows.Forms.NumericUpDown();
            this.line2RefFreqPanel = new System.Windows.Forms.Panel();
            this.line2RefFreqLabel = new System.Windows.Forms.Label();
            this.RefFreq2PE = new System.Windows.Forms.NumericUpDown();
            this.Line2ConfigGroupBox = new System.Windows.Forms.GroupBox();
            this.Line2S2PFileBtn = new System.Windows.Forms.RadioButton();
            this.Line2StandardBtn = new System.Windows.Forms.RadioButton();
            this.MeasureLine2CheckBox = new System.Windows.Forms.CheckBox();
            this.MeasureLine2button = new System.Windows.Forms.Button();
            this.line1GrpBox = new System.Windows.Forms.GroupBox();
            this.Line1S2PGroupBox = new System.Windows.Forms.GroupBox();
            this.Line1S2PLocationTextBox = new System.Windows.Forms.TextBox();
            this.Line1S2PLocationBrowseButton = new System.Windows.Forms.Button();
            this.Line1S2PLocationLabel = new System.Windows.Forms.Label();
            this.Line1StandardInfoPanel = new System.Windows.Forms.Panel();
            this.line1LengthPanel = new System.Windows.Forms.Panel();
            this.line1LengthLabel = new System.Windows.Forms.Label();
            this.Length1PE = new System.Windows.Forms.NumericUpDown();
            this.psToMMPictureBox1 = new System.Windows.Forms.PictureBox();
            this.line1LossPanel = new System.Windows.Forms.Panel();
            this.line1LossLabel = new System.Windows.Forms.Label();
            this.Loss1PE = new System.Windows.Forms.NumericUpDown();
            this.line1RefFreqPanel = new System.Windows.Forms.Panel();
            this.line1RefFreqLabel = new System.Windows.Forms.Label();
            this.RefFreq1PE = new System.Windows.Forms.NumericUpDown();
            this.Line1ConfigGroupBox = new System.Windows.Forms.GroupBox();
            this.Line1S2PFileBtn = new System.Windows.Forms.RadioButton();
            this.Line1StandardBtn = new System.Windows.Forms.RadioButton();
            this.MeasureLine1CheckBox = new System.Windows.Forms.CheckBox();
            this.MeasureLine1Button = new System.Windows.Forms.Button();
            this.quickExtractLabel = new System.Windows.Forms.Label();
            this.quickExtractCheckbox = new System.Windows.Forms.CheckBox();
            this.S2PFilesGrBox = new System.Windows.Forms.GroupBox();
            this.P1P2Panel = new System.Windows.Forms.Panel();
            this.browsePortXBtn = new System.Windows.Forms.Button();
            this.port2FileText = new System.Windows.Forms.TextBox();
            this.browsePortYBtn = new System.Windows.Forms.Button();
            this.port1FileText = new System.Windows.Forms.TextBox();
            this.port1Label = new System.Windows.Forms.Label();
            this.port2FileLabel = new System.Windows.Forms.Label();
            this.P3P4Panel = new System.Windows.Forms.Panel();
            this.port3FileLabel = new System.Windows.Forms.Label();
            this.port3FileText = new System.Windows.Forms.TextBox();
            this.port4FileLabel = new System.Windows.Forms.Label();
            this.port4FileText = new System.Windows.Forms.TextBox();
            this.browsePortWBtn = new System.Windows.Forms.Button();
            this.browsePortZBtn = new System.Windows.Forms.Button();
            this.portAssignmentsPanel = new System.Windows.Forms.Panel();
            this.CurrentPortAssignmentNote = new System.Windows.Forms.Label();
            this.useCurrFilePortRadioButton = new System.Windows.Forms.RadioButton();
            this.useFirstFilePortRadioButton = new System.Windows.Forms.RadioButton();
            this.zeroMatchPanel = new System.Windows.Forms.Panel();
            this.zeroCouplingTermsCheckbox = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.zeroMatchCheckBox = new System.Windows.Forms.CheckBox();
            this.Line2LengthCheckBox = new System.Windows.Forms.CheckBox();
            this.portSelectionPanel = new System.Windows.Forms.Panel();
            this.DominantPathGrpBox = new System.Windows.Forms.GroupBox();
            this.dominantPathPort14_32 = new System.Windows.Forms.RadioButton();
            this.dominantPathPort13_42 = new System.Windows.Forms.RadioButton();
            this.dominantPathPort12_43 = new System.Windows.Forms.RadioButton();
            this.dominantPathPort14_23 = new System.Windows.Forms.RadioButton();
            this.dominantPathPort13_24 = new System.Windows.Forms.RadioButton();
            this.dominantPathPort12_34 = new System.Windows.Forms.RadioButton();
            this.portPairSelectionGrpBox = new System.Windows.Forms.GroupBox();
            this.port34 = new System.Windows.Forms.RadioButton();
            this.port24 = new System.Windows.Forms.RadioButton();
            this.port23 = new System.Windows.Forms.RadioButton();
            this.port14 = new System.Windows.Forms.RadioButton();
            this.port13 = new System.Windows.Forms.RadioButton();
            this.port12 = new System.Windows.Forms.RadioButton();
            this.estimatedLengthsGrpBox = new System.Windows.Forms.GroupBox();
            this.port1EstimatedLengthPanel = new System.Windows.Forms.Panel();
            this.port1EstimatedDelay = new System.Windows.Forms.Label();
            this.port1EstimatedLengthPE = new System.Windows.Forms.NumericUpDown();
            this.port2EstimatedLengthPanel = new System.Windows.Forms.Panel();
            this.port2EstimatedDelay = new System.Windows.Forms.Label();
            this.port2EstimatedLengthPE = new System.Windows.Forms.NumericUpDown();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.performNtwkExtractionBtn = new System.Windows.Forms.Button();
            this.bodyPanel = new System.Windows.Forms.Panel();
            this.instrTxtBox = new System.Windows.Forms.RichTextBox();
            this.port4 = new System.Windows.Forms.RadioButton();
            this.port3 = new System.Windows.Forms.RadioButton();
            this.port2 = new System.Windows.Forms.RadioButton();
            this.port1 = new System.Windows.Forms.RadioButton();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.contentPanel.SuspendLayout();
            this.extractPanel.SuspendLayout();
            this.reflectGroupBox.SuspendLayout();
            this.line2GrpBox.SuspendLayout();
            this.Line2S2PGroupBox.SuspendLayout();
            this.Line2StandardInfoPanel.SuspendLayout();
            this.line2LengthPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Length2PE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox2)).BeginInit();
            this.line2LossPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Loss2PE)).BeginInit();
            this.line2RefFreqPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RefFreq2PE)).BeginInit();
            this.Line2ConfigGroupBox.SuspendLayout();
            this.line1GrpBox.SuspendLayout();
            this.Line1S2PGroupBox.SuspendLayout();
            this.Line1StandardInfoPanel.SuspendLayout();
            this.line1LengthPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Length1PE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox1)).BeginInit();
            this.line1LossPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Loss1PE)).BeginInit();
            this.line1RefFreqPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RefFreq1PE)).BeginInit();
            this.Line1ConfigGroupBox.SuspendLayout();
            this.S2PFilesGrBox.SuspendLayout();
            this.P1P2Panel.SuspendLayout();
            this.P3P4Panel.SuspendLayout();
            this.portAssignmentsPanel.SuspendLayout();
            this.zeroMatchPanel.SuspendLayout();
            this.portSelectionPanel.SuspendLayout();
            this.DominantPathGrpBox.SuspendLayout();
            this.portPairSelectionGrpBox.SuspendLayout();
            this.estimatedLengthsGrpBox.SuspendLayout();
            this.port1EstimatedLengthPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.port1EstimatedLengthPE)).BeginInit();
            this.port2EstimatedLengthPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.port2EstimatedLengthPE)).BeginInit();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.contentPanel);
            this.scrollablePanel.Controls.Add(this.statusStrip);
            this.scrollablePanel.Margin = new System.Windows.Forms.Padding(4);
            this.scrollablePanel.Size = new System.Drawing.Size(882, 737);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Margin = new System.Windows.Forms.Padding(4);
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(882, 737);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.Margin = new System.Windows.Forms.Padding(4);
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(882, 737);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 711);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(878, 22);
            this.statusStrip.TabIndex = 13;
            this.statusStrip.Text = "statusStrip1";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(118, 17);
            this.toolStripStatusLabel.Text = "toolStripStatusLabel1";
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.extractPanel);
            this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentPanel.Location = new System.Drawing.Point(0, 0);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Size = new System.Drawing.Size(878, 711);
            this.contentPanel.TabIndex = 14;
            // 
            // extractPanel
            // 
            this.extractPanel.Controls.Add(this.reflectGroupBox);
            this.extractPanel.Controls.Add(this.line2GrpBox);
            this.extractPanel.Controls.Add(this.line1GrpBox);
            this.extractPanel.Controls.Add(this.quickExtractLabel);
            this.extractPanel.Controls.Add(this.quickExtractCheckbox);
            this.extractPanel.Controls.Add(this.S2PFilesGrBox);
            this.extractPanel.Controls.Add(this.zeroMatchPanel);
            this.extractPanel.Controls.Add(this.Line2LengthCheckBox);
            this.extractPanel.Controls.Add(this.portSelectionPanel);
            this.extractPanel.Controls.Add(this.estimatedLengthsGrpBox);
            this.extractPanel.Controls.Add(this.cancelBtn);
            this.extractPanel.Controls.Add(this.performNtwkExtractionBtn);
            this.extractPanel.Controls.Add(this.bodyPanel);
            this.extractPanel.Controls.Add(this.instrTxtBox);
            this.extractPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extractPanel.Location = new System.Drawing.Point(0, 0);
            this.extractPanel.Name = "extractPanel";
            this.extractPanel.Size = new System.Drawing.Size(878, 711);
            this.extractPanel.TabIndex = 16;
            // 
            // reflectGroupBox
            // 
            this.reflectGroupBox.Controls.Add(this.ReflectCheckBox);
            this.reflectGroupBox.Controls.Add(this.MultiStandardsStandard);
            this.reflectGroupBox.Location = new System.Drawing.Point(476, 444);
            this.reflectGroupBox.Name = "reflectGroupBox";
            this.reflectGroupBox.Size = new System.Drawing.Size(382, 207);
            this.reflectGroupBox.TabIndex = 57;
            this.reflectGroupBox.TabStop = false;
            // 
            // ReflectCheckBox
            // 
            this.ReflectCheckBox.AutoSize = true;
            this.ReflectCheckBox.Location = new System.Drawing.Point(7, 10);
            this.ReflectCheckBox.Name = "ReflectCheckBox";
            this.ReflectCheckBox.Size = new System.Drawing.Size(60, 17);
            this.ReflectCheckBox.TabIndex = 47;
            this.ReflectCheckBox.Text = "Reflect";
            this.ReflectCheckBox.UseVisualStyleBackColor = true;
            this.ReflectCheckBox.CheckedChanged += new System.EventHandler(this.ReflectCheckBox_CheckedChanged);
            // 
            // MultiStandardsStandard
            // 
            this.MultiStandardsStandard.DataMeasuredCheckBox = false;
            this.MultiStandardsStandard.DataPath = null;
            this.MultiStandardsStandard.LoadInductanceInHenry = 1E-12;
            this.MultiStandardsStandard.LoadOffsetLengthInMeter = 0;
            this.MultiStandardsStandard.LoadResistanceInOhm = 50;
            this.MultiStandardsStandard.Location = new System.Drawing.Point(7, 27);
            this.MultiStandardsStandard.Margin = new System.Windows.Forms.Padding(4);
            this.MultiStandardsStandard.Name = "MultiStandardsStandard";
            this.MultiStandardsStandard.OpenLineLoss = 0;
            this.MultiStandardsStandard.OpenOffsetLengthInMeter = 0;
            this.MultiStandardsStandard.OpenRefFreq = 0;
            this.MultiStandardsStandard.S1PFilePath = "Select File";
            this.MultiStandardsStandard.ShortLineLoss = 0;
            this.MultiStandardsStandard.ShortOffsetLengthInMeter = 0;
            this.MultiStandardsStandard.ShortRefFreq = 0;
            this.MultiStandardsStandard.Size = new System.Drawing.Size(335, 173);
            this.MultiStandardsStandard.StandardNum = ((uint)(1u));
            this.MultiStandardsStandard.StandardSelection = AC_MiddleTierPublic.MTEnum.GeneralizedBStandardType.S1P;
            this.MultiStandardsStandard.TabIndex = 32;
            // 
            // line2GrpBox
            // 
            this.line2GrpBox.Controls.Add(this.Line2S2PGroupBox);
            this.line2GrpBox.Controls.Add(this.Line2StandardInfoPanel);
            this.line2GrpBox.Controls.Add(this.Line2ConfigGroupBox);
            this.line2GrpBox.Controls.Add(this.MeasureLine2CheckBox);
            this.line2GrpBox.Controls.Add(this.MeasureLine2button);
            this.line2GrpBox.Location = new System.Drawing.Point(476, 308);
            this.line2GrpBox.Name = "line2GrpBox";
            this.line2GrpBox.Size = new System.Drawing.Size(382, 136);
            this.line2GrpBox.TabIndex = 55;
            this.line2GrpBox.TabStop = false;
            // 
            // Line2S2PGroupBox
            // 
            this.Line2S2PGroupBox.Controls.Add(this.Line2S2PLocationTextBox);
            this.Line2S2PGroupBox.Controls.Add(this.Line2S2PLocationBrowseButton);
            this.Line2S2PGroupBox.Controls.Add(this.Line2S2PLocationLabel);
            this.Line2S2PGroupBox.Location = new System.Drawing.Point(4, 58);
            this.Line2S2PGroupBox.Name = "Line2S2PGroupBox";
            this.Line2S2PGroupBox.Size = new System.Drawing.Size(372, 70);
            this.Line2S2PGroupBox.TabIndex = 56;
            this.Line2S2PGroupBox.TabStop = false;
            // 
            // Line2S2PLocationTextBox
            // 
            this.Line2S2PLocationTextBox.Enabled = false;
            this.Line2S2PLocationTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Line2S2PLocationTextBox.Location = new System.Drawing.Point(6, 42);
            this.Line2S2PLocationTextBox.Name = "Line2S2PLocationTextBox";
            this.Line2S2PLocationTextBox.ReadOnly = true;
            this.Line2S2PLocationTextBox.Size = new System.Drawing.Size(363, 20);
            this.Line2S2PLocationTextBox.TabIndex = 16;
            this.Line2S2PLocationTextBox.Text = "Select file";
            // 
            // Line2S2PLocationBrowseButton
            // 
            this.Line2S2PLocationBrowseButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Line2S2PLocationBrowseButton.Location = new System.Drawing.Point(262, 13);
            this.Line2S2PLocationBrowseButton.Name = "Line2S2PLocationBrowseButton";
            this.Line2S2PLocationBrowseButton.Size = new System.Drawing.Size(107, 25);
            this.Line2S2PLocationBrowseButton.TabIndex = 15;
            this.Line2S2PLocationBrowseButton.Text = "Browse";
            this.Line2S2PLocationBrowseButton.UseVisualStyleBackColor = true;
            this.Line2S2PLocationBrowseButton.Click += new System.EventHandler(this.LineS2PLocationBrowseButton_Click);
            // 
            // Line2S2PLocationLabel
            // 
            this.Line2S2PLocationLabel.AutoSize = true;
            this.Line2S2PLocationLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Line2S2PLocationLabel.Location = new System.Drawing.Point(6, 15);
            this.Line2S2PLocationLabel.Name = "Line2S2PLocationLabel";
            this.Line2S2PLocationLabel.Size = new System.Drawing.Size(94, 13);
            this.Line2S2PLocationLabel.TabIndex = 14;
            this.Line2S2PLocationLabel.Text = "S2P File Location: ";
            // 
            // Line2StandardInfoPanel
            // 
            this.Line2StandardInfoPanel.Controls.Add(this.line2LengthPanel);
            this.Line2StandardInfoPanel.Controls.Add(this.line2LossPanel);
            this.Line2StandardInfoPanel.Controls.Add(this.line2RefFreqPanel);
            this.Line2StandardInfoPanel.Location = new System.Drawing.Point(4, 63);
            this.Line2StandardInfoPanel.Name = "Line2StandardInfoPanel";
            this.Line2StandardInfoPanel.Size = new System.Drawing.Size(372, 67);
            this.Line2StandardInfoPanel.TabIndex = 56;
            // 
            // line2LengthPanel
            // 
            this.line2LengthPanel.Controls.Add(this.line2LengthLabel);
            this.line2LengthPanel.Controls.Add(this.Length2PE);
            this.line2LengthPanel.Controls.Add(this.psToMMPictureBox2);
            this.line2LengthPanel.Location = new System.Drawing.Point(3, 2);
            this.line2LengthPanel.Name = "line2LengthPanel";
            this.line2LengthPanel.Size = new System.Drawing.Size(205, 25);
            this.line2LengthPanel.TabIndex = 29;
            // 
            // line2LengthLabel
            // 
            this.line2LengthLabel.AutoSize = true;
            this.line2LengthLabel.Location = new System.Drawing.Point(3, 6);
            this.line2LengthLabel.Name = "line2LengthLabel";
            this.line2LengthLabel.Size = new System.Drawing.Size(65, 13);
            this.line2LengthLabel.TabIndex = 8;
            this.line2LengthLabel.Text = "Length (mm)";
            // 
            // Length2PE
            // 
            this.Length2PE.DecimalPlaces = 3;
            this.Length2PE.Location = new System.Drawing.Point(75, 3);
            this.Length2PE.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.Length2PE.Name = "Length2PE";
            this.Length2PE.Size = new System.Drawing.Size(100, 20);
            this.Length2PE.TabIndex = 7;
            // 
            // psToMMPictureBox2
            // 
            this.psToMMPictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("psToMMPictureBox2.Image")));
            this.psToMMPictureBox2.Location = new System.Drawing.Point(181, 5);
            this.psToMMPictureBox2.Name = "psToMMPictureBox2";
            this.psToMMPictureBox2.Size = new System.Drawing.Size(13, 17);
            this.psToMMPictureBox2.TabIndex = 50;
            this.psToMMPictureBox2.TabStop = false;
            // 
            // line2LossPanel
            // 
            this.line2LossPanel.Controls.Add(this.line2LossLabel);
            this.line2LossPanel.Controls.Add(this.Loss2PE);
            this.line2LossPanel.Location = new System.Drawing.Point(3, 33);
            this.line2LossPanel.Name = "line2LossPanel";
            this.line2LossPanel.Size = new System.Drawing.Size(180, 25);
            this.line2LossPanel.TabIndex = 53;
            // 
            // line2LossLabel
            // 
            this.line2LossLabel.AutoSize = true;
            this.line2LossLabel.Location = new System.Drawing.Point(3, 6);
            this.line2LossLabel.Name = "line2LossLabel";
            this.line2LossLabel.Size = new System.Drawing.Size(72, 13);
            this.line2LossLabel.TabIndex = 8;
            this.line2LossLabel.Text = "Loss (dB/mm)";
            // 
            // Loss2PE
            // 
            this.Loss2PE.DecimalPlaces = 3;
            this.Loss2PE.Location = new System.Drawing.Point(75, 3);
            this.Loss2PE.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.Loss2PE.Name = "Loss2PE";
            this.Loss2PE.Size = new System.Drawing.Size(100, 20);
            this.Loss2PE.TabIndex = 7;
            // 
            // line2RefFreqPanel
            // 
            this.line2RefFreqPanel.Controls.Add(this.line2RefFreqLabel);
            this.line2RefFreqPanel.Controls.Add(this.RefFreq2PE);
            this.line2RefFreqPanel.Location = new System.Drawing.Point(186, 33);
            this.line2RefFreqPanel.Name = "line2RefFreqPanel";
            this.line2RefFreqPanel.Size = new System.Drawing.Size(183, 25);
            this.line2RefFreqPanel.TabIndex = 54;
            // 
            // line2RefFreqLabel
            // 
            this.line2RefFreqLabel.AutoSize = true;
            this.line2RefFreqLabel.Location = new System.Drawing.Point(5, 6);
            this.line2RefFreqLabel.Name = "line2RefFreqLabel";
            this.line2RefFreqLabel.Size = new System.Drawing.Size(72, 13);
            this.line2RefFreqLabel.TabIndex = 8;
            this.line2RefFreqLabel.Text = "@ Freq (GHz)";
            // 
            // RefFreq2PE
            // 
            this.RefFreq2PE.DecimalPlaces = 3;
            this.RefFreq2PE.Location = new System.Drawing.Point(78, 3);
            this.RefFreq2PE.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.RefFreq2PE.Name = "RefFreq2PE";
            this.RefFreq2PE.Size = new System.Drawing.Size(100, 20);
            this.RefFreq2PE.TabIndex = 7;
            // 
            // Line2ConfigGroupBox
            // 
            this.Line2ConfigGroupBox.Controls.Add(this.Line2S2PFileBtn);
            this.Line2ConfigGroupBox.Controls.Add(this.Line2StandardBtn);
            this.Line2ConfigGroupBox.Location = new System.Drawing.Point(7, 13);
            this.Line2ConfigGroupBox.Name = "Line2ConfigGroupBox";
            this.Line2ConfigGroupBox.Size = new System.Drawing.Size(179, 44);
            this.Line2ConfigGroupBox.TabIndex = 55;
            this.Line2ConfigGroupBox.TabStop = false;
            this.Line2ConfigGroupBox.Text = "Configuration";
            // 
            // Line2S2PFileBtn
            // 
            this.Line2S2PFileBtn.AutoSize = true;
            this.Line2S2PFileBtn.Location = new System.Drawing.Point(106, 19);
            this.Line2S2PFileBtn.Name = "Line2S2PFileBtn";
            this.Line2S2PFileBtn.Size = new System.Drawing.Size(64, 17);
            this.Line2S2PFileBtn.TabIndex = 1;
            this.Line2S2PFileBtn.Text = "S2P File";
            this.Line2S2PFileBtn.UseVisualStyleBackColor = true;
            this.Line2S2PFileBtn.CheckedChanged += new System.EventHandler(this.Line2Configuration_CheckedChanged);
            // 
            // Line2StandardBtn
            // 
            this.Line2StandardBtn.AutoSize = true;
            this.Line2StandardBtn.Checked = true;
            this.Line2StandardBtn.Location = new System.Drawing.Point(14, 19);
            this.Line2StandardBtn.Name = "Line2StandardBtn";
            this.Line2StandardBtn.Size = new System.Drawing.Size(68, 17);
            this.Line2StandardBtn.TabIndex = 0;
            this.Line2StandardBtn.TabStop = true;
            this.Line2StandardBtn.Text = "Standard";
            this.Line2StandardBtn.UseVisualStyleBackColor = true;
            this.Line2StandardBtn.CheckedChanged += new System.EventHandler(this.Line2Configuration_CheckedChanged);
            // 
            // MeasureLine2CheckBox
            // 
            this.MeasureLine2CheckBox.AutoSize = true;
            this.MeasureLine2CheckBox.Enabled = false;
            this.MeasureLine2CheckBox.Location = new System.Drawing.Point(275, 24);
            this.MeasureLine2CheckBox.Name = "MeasureLine2CheckBox";
            this.MeasureLine2CheckBox.Size = new System.Drawing.Size(15, 14);
            this.MeasureLine2CheckBox.TabIndex = 52;
            this.MeasureLine2CheckBox.UseVisualStyleBackColor = true;
            // 
            // MeasureLine2button
            // 
            this.MeasureLine2button.Location = new System.Drawing.Point(268, 13);
            this.MeasureLine2button.Name = "MeasureLine2button";
            this.MeasureLine2button.Size = new System.Drawing.Size(108, 33);
            this.MeasureLine2button.TabIndex = 51;
            this.MeasureLine2button.Text = "Measure ";
            this.MeasureLine2button.UseVisualStyleBackColor = true;
            this.MeasureLine2button.Click += new System.EventHandler(this.MeasureLine2button_Click);
            // 
            // line1GrpBox
            // 
            this.line1GrpBox.Controls.Add(this.Line1S2PGroupBox);
            this.line1GrpBox.Controls.Add(this.Line1StandardInfoPanel);
            this.line1GrpBox.Controls.Add(this.Line1ConfigGroupBox);
            this.line1GrpBox.Controls.Add(this.MeasureLine1CheckBox);
            this.line1GrpBox.Controls.Add(this.MeasureLine1Button);
            this.line1GrpBox.Location = new System.Drawing.Point(476, 148);
            this.line1GrpBox.Name = "line1GrpBox";
            this.line1GrpBox.Size = new System.Drawing.Size(382, 139);
            this.line1GrpBox.TabIndex = 31;
            this.line1GrpBox.TabStop = false;
            this.line1GrpBox.Text = "Line 1";
            // 
            // Line1S2PGroupBox
            // 
            this.Line1S2PGroupBox.Controls.Add(this.Line1S2PLocationTextBox);
            this.Line1S2PGroupBox.Controls.Add(this.Line1S2PLocationBrowseButton);
            this.Line1S2PGroupBox.Controls.Add(this.Line1S2PLocationLabel);
            this.Line1S2PGroupBox.Location = new System.Drawing.Point(4, 64);
            this.Line1S2PGroupBox.Name = "Line1S2PGroupBox";
            this.Line1S2PGroupBox.Size = new System.Drawing.Size(372, 70);
            this.Line1S2PGroupBox.TabIndex = 55;
            this.Line1S2PGroupBox.TabStop = false;
            // 
            // Line1S2PLocationTextBox
            // 
            this.Line1S2PLocationTextBox.Enabled = false;
            this.Line1S2PLocationTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Line1S2PLocationTextBox.Location = new System.Drawing.Point(6, 42);
            this.Line1S2PLocationTextBox.Name = "Line1S2PLocationTextBox";
            this.Line1S2PLocationTextBox.ReadOnly = true;
            this.Line1S2PLocationTextBox.Size = new System.Drawing.Size(363, 20);
            this.Line1S2PLocationTextBox.TabIndex = 16;
            this.Line1S2PLocationTextBox.Text = "Select file";
            // 
            // Line1S2PLocationBrowseButton
            // 
            this.Line1S2PLocationBrowseButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Line1S2PLocationBrowseButton.Location = new System.Drawing.Point(262, 13);
            this.Line1S2PLocationBrowseButton.Name = "Line1S2PLocationBrowseButton";
            this.Line1S2PLocationBrowseButton.Size = new System.Drawing.Size(107, 25);
            this.Line1S2PLocationBrowseButton.TabIndex = 15;
            this.Line1S2PLocationBrowseButton.Text = "Browse";
            this.Line1S2PLocationBrowseButton.UseVisualStyleBackColor = true;
            this.Line1S2PLocationBrowseButton.Click += new System.EventHandler(this.LineS2PLocationBrowseButton_Click);
            // 
            // Line1S2PLocationLabel
            // 
            this.Line1S2PLocationLabel.AutoSize = true;
            this.Line1S2PLocationLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Line1S2PLocationLabel.Location = new System.Drawing.Point(6, 15);
            this.Line1S2PLocationLabel.Name = "Line1S2PLocationLabel";
            this.Line1S2PLocationLabel.Size = new System.Drawing.Size(94, 13);
            this.Line1S2PLocationLabel.TabIndex = 14;
            this.Line1S2PLocationLabel.Text = "S2P File Location: ";
            // 
            // Line1StandardInfoPanel
            // 
            this.Line1StandardInfoPanel.Controls.Add(this.line1LengthPanel);
            this.Line1StandardInfoPanel.Controls.Add(this.line1LossPanel);
            this.Line1StandardInfoPanel.Controls.Add(this.line1RefFreqPanel);
            this.Line1StandardInfoPanel.Location = new System.Drawing.Point(4, 70);
            this.Line1StandardInfoPanel.Name = "Line1StandardInfoPanel";
            this.Line1StandardInfoPanel.Size = new System.Drawing.Size(372, 63);
            this.Line1StandardInfoPanel.TabIndex = 55;
            // 
            // line1LengthPanel
            // 
            this.line1LengthPanel.Controls.Add(this.line1LengthLabel);
            this.line1LengthPanel.Controls.Add(this.Length1PE);
            this.line1LengthPanel.Controls.Add(this.psToMMPictureBox1);
            this.line1LengthPanel.Location = new System.Drawing.Point(3, 3);
            this.line1LengthPanel.Name = "line1LengthPanel";
            this.line1LengthPanel.Size = new System.Drawing.Size(205, 25);
            this.line1LengthPanel.TabIndex = 29;
            // 
            // line1LengthLabel
            // 
            this.line1LengthLabel.AutoSize = true;
            this.line1LengthLabel.Location = new System.Drawing.Point(3, 6);
            this.line1LengthLabel.Name = "line1LengthLabel";
            this.line1LengthLabel.Size = new System.Drawing.Size(65, 13);
            this.line1LengthLabel.TabIndex = 8;
            this.line1LengthLabel.Text = "Length (mm)";
            // 
            // Length1PE
            // 
            this.Length1PE.DecimalPlaces = 3;
            this.Length1PE.Location = new System.Drawing.Point(75, 3);
            this.Length1PE.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.Length1PE.Name = "Length1PE";
            this.Length1PE.Size = new System.Drawing.Size(100, 20);
            this.Length1PE.TabIndex = 7;
            // 
            // psToMMPictureBox1
            // 
            this.psToMMPictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("psToMMPictureBox1.Image")));
            this.psToMMPictureBox1.Location = new System.Drawing.Point(181, 5);
            this.psToMMPictureBox1.Name = "psToMMPictureBox1";
            this.psToMMPictureBox1.Size = new System.Drawing.Size(13, 17);
            this.psToMMPictureBox1.TabIndex = 50;
            this.psToMMPictureBox1.TabStop = false;
            this.psToMMPictureBox1.Click += new System.EventHandler(this.psToMMPictureBox1_Click);
            // 
            // line1LossPanel
            // 
            this.line1LossPanel.Controls.Add(this.line1LossLabel);
            this.line1LossPanel.Controls.Add(this.Loss1PE);
            this.line1LossPanel.Location = new System.Drawing.Point(3, 34);
            this.line1LossPanel.Name = "line1LossPanel";
            this.line1LossPanel.Size = new System.Drawing.Size(180, 25);
            this.line1LossPanel.TabIndex = 53;
            // 
            // line1LossLabel
            // 
            this.line1LossLabel.AutoSize = true;
            this.line1LossLabel.Location = new System.Drawing.Point(3, 6);
            this.line1LossLabel.Name = "line1LossLabel";
            this.line1LossLabel.Size = new System.Drawing.Size(72, 13);
            this.line1LossLabel.TabIndex = 8;
            this.line1LossLabel.Text = "Loss (dB/mm)";
            // 
            // Loss1PE
            // 
            this.Loss1PE.DecimalPlaces = 3;
            this.Loss1PE.Location = new System.Drawing.Point(75, 3);
            this.Loss1PE.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.Loss1PE.Name = "Loss1PE";
            this.Loss1PE.Size = new System.Drawing.Size(100, 20);
            this.Loss1PE.TabIndex = 7;
            // 
            // line1RefFreqPanel
            // 
            this.line1RefFreqPanel.Controls.Add(this.line1RefFreqLabel);
            this.line1RefFreqPanel.Controls.Add(this.RefFreq1PE);
            this.line1RefFreqPanel.Location = new System.Drawing.Point(186, 34);
            this.line1RefFreqPanel.Name = "line1RefFreqPanel";
            this.line1RefFreqPanel.Size = new System.Drawing.Size(183, 25);
            this.line1RefFreqPanel.TabIndex = 54;
            // 
            // line1RefFreqLabel
            // 
            this.line1RefFreqLabel.AutoSize = true;
            this.line1RefFreqLabel.Location = new System.Drawing.Point(5, 6);
            this.line1RefFreqLabel.Name = "line1RefFreqLabel";
            this.line1RefFreqLabel.Size = new System.Drawing.Size(72, 13);
            this.line1RefFreqLabel.TabIndex = 8;
            this.line1RefFreqLabel.Text = "@ Freq (GHz)";
            // 
            // RefFreq1PE
            // 
            this.RefFreq1PE.DecimalPlaces = 3;
            this.RefFreq1PE.Location = new System.Drawing.Point(78, 3);
            this.RefFreq1PE.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.RefFreq1PE.Name = "RefFreq1PE";
            this.RefFreq1PE.Size = new System.Drawing.Size(100, 20);
            this.RefFreq1PE.TabIndex = 7;
            // 
            // Line1ConfigGroupBox
            // 
            this.Line1ConfigGroupBox.Controls.Add(this.Line1S2PFileBtn);
            this.Line1ConfigGroupBox.Controls.Add(this.Line1StandardBtn);
            this.Line1ConfigGroupBox.Location = new System.Drawing.Point(6, 19);
            this.Line1ConfigGroupBox.Name = "Line1ConfigGroupBox";
            this.Line1ConfigGroupBox.Size = new System.Drawing.Size(179, 44);
            this.Line1ConfigGroupBox.TabIndex = 56;
            this.Line1ConfigGroupBox.TabStop = false;
            this.Line1ConfigGroupBox.Text = "Configuration";
            // 
            // Line1S2PFileBtn
            // 
            this.Line1S2PFileBtn.AutoSize = true;
            this.Line1S2PFileBtn.Location = new System.Drawing.Point(106, 19);
            this.Line1S2PFileBtn.Name = "Line1S2PFileBtn";
            this.Line1S2PFileBtn.Size = new System.Drawing.Size(64, 17);
            this.Line1S2PFileBtn.TabIndex = 1;
            this.Line1S2PFileBtn.Text = "S2P File";
            this.Line1S2PFileBtn.UseVisualStyleBackColor = true;
            this.Line1S2PFileBtn.CheckedChanged += new System.EventHandler(this.Line1Configuration_CheckedChanged);
            // 
            // Line1StandardBtn
            // 
            this.Line1StandardBtn.AutoSize = true;
            this.Line1StandardBtn.Checked = true;
            this.Line1StandardBtn.Location = new System.Drawing.Point(14, 19);
            this.Line1StandardBtn.Name = "Line1StandardBtn";
            this.Line1StandardBtn.Size = new System.Drawing.Size(68, 17);
            this.Line1StandardBtn.TabIndex = 0;
            this.Line1StandardBtn.TabStop = true;
            this.Line1StandardBtn.Text = "Standard";
            this.Line1StandardBtn.UseVisualStyleBackColor = true;
            this.Line1StandardBtn.CheckedChanged += new System.EventHandler(this.Line1Configuration_CheckedChanged);
            // 
            // MeasureLine1CheckBox
            // 
            this.MeasureLine1CheckBox.AutoSize = true;
            this.MeasureLine1CheckBox.Enabled = false;
            this.MeasureLine1CheckBox.Location = new System.Drawing.Point(274, 25);
            this.MeasureLine1CheckBox.Name = "MeasureLine1CheckBox";
            this.MeasureLine1CheckBox.Size = new System.Drawing.Size(15, 14);
            this.MeasureLine1CheckBox.TabIndex = 52;
            this.MeasureLine1CheckBox.UseVisualStyleBackColor = true;
            // 
            // MeasureLine1Button
            // 
            this.MeasureLine1Button.Location = new System.Drawing.Point(266, 13);
            this.MeasureLine1Button.Name = "MeasureLine1Button";
            this.MeasureLine1Button.Size = new System.Drawing.Size(108, 33);
            this.MeasureLine1Button.TabIndex = 51;
            this.MeasureLine1Button.Text = "Measure ";
            this.MeasureLine1Button.UseVisualStyleBackColor = true;
            this.MeasureLine1Button.Click += new System.EventHandler(this.MeasureLine1Button_Click);
            // 
            // quickExtractLabel
            // 
            this.quickExtractLabel.AutoSize = true;
            this.quickExtractLabel.ForeColor = System.Drawing.Color.Blue;
            this.quickExtractLabel.Location = new System.Drawing.Point(460, 672);
            this.quickExtractLabel.Name = "quickExtractLabel";
            this.quickExtractLabel.Size = new System.Drawing.Size(159, 26);
            this.quickExtractLabel.TabIndex = 64;
            this.quickExtractLabel.Text = "(Saves .s2p file to fixed location\r\nand opens de-embedding menu)";
            // 
            // quickExtractCheckbox
            // 
            this.quickExtractCheckbox.AutoSize = true;
            this.quickExtractCheckbox.Location = new System.Drawing.Point(463, 655);
            this.quickExtractCheckbox.Name = "quickExtractCheckbox";
            this.quickExtractCheckbox.Size = new System.Drawing.Size(90, 17);
            this.quickExtractCheckbox.TabIndex = 63;
            this.quickExtractCheckbox.Text = "Quick Extract";
            this.quickExtractCheckbox.UseVisualStyleBackColor = true;
            this.quickExtractCheckbox.CheckedChanged += new System.EventHandler(this.quickExtractCheckbox_CheckedChanged);
            // 
            // S2PFilesGrBox
            // 
            this.S2PFilesGrBox.Controls.Add(this.P1P2Panel);
            this.S2PFilesGrBox.Controls.Add(this.P3P4Panel);
            this.S2PFilesGrBox.Controls.Add(this.portAssignmentsPanel);
            this.S2PFilesGrBox.Location = new System.Drawing.Point(15, 393);
            this.S2PFilesGrBox.Name = "S2PFilesGrBox";
            this.S2PFilesGrBox.Size = new System.Drawing.Size(437, 168);
            this.S2PFilesGrBox.TabIndex = 61;
            this.S2PFilesGrBox.TabStop = false;
            this.S2PFilesGrBox.Text = "Save location for fixture data file(s)";
            // 
            // P1P2Panel
            // 
            this.P1P2Panel.Controls.Add(this.browsePortXBtn);
            this.P1P2Panel.Controls.Add(this.port2FileText);
            this.P1P2Panel.Controls.Add(this.browsePortYBtn);
            this.P1P2Panel.Controls.Add(this.port1FileText);
            this.P1P2Panel.Controls.Add(this.port1Label);
            this.P1P2Panel.Controls.Add(this.port2FileLabel);
            this.P1P2Panel.Location = new System.Drawing.Point(2, 23);
            this.P1P2Panel.Name = "P1P2Panel";
            this.P1P2Panel.Size = new System.Drawing.Size(433, 69);
            this.P1P2Panel.TabIndex = 58;
            // 
            // browsePortXBtn
            // 
            this.browsePortXBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.browsePortXBtn.Location = new System.Drawing.Point(333, 6);
            this.browsePortXBtn.Name = "browsePortXBtn";
            this.browsePortXBtn.Size = new System.Drawing.Size(87, 25);
            this.browsePortXBtn.TabIndex = 11;
            this.browsePortXBtn.Text = "Browse";
            this.browsePortXBtn.UseVisualStyleBackColor = true;
            this.browsePortXBtn.Click += new System.EventHandler(this.browsePortXBtn_Click);
            // 
            // port2FileText
            // 
            this.port2FileText.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.port2FileText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.port2FileText.Location = new System.Drawing.Point(100, 41);
            this.port2FileText.Name = "port2FileText";
            this.port2FileText.ReadOnly = true;
            this.port2FileText.Size = new System.Drawing.Size(220, 20);
            this.port2FileText.TabIndex = 12;
            this.port2FileText.Text = "Select file";
            // 
            // browsePortYBtn
            // 
            this.browsePortYBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.browsePortYBtn.Location = new System.Drawing.Point(333, 38);
            this.browsePortYBtn.Name = "browsePortYBtn";
            this.browsePortYBtn.Size = new System.Drawing.Size(87, 25);
            this.browsePortYBtn.TabIndex = 13;
            this.browsePortYBtn.Text = "Browse";
            this.browsePortYBtn.UseVisualStyleBackColor = true;
            this.browsePortYBtn.Click += new System.EventHandler(this.browsePortYBtn_Click);
            // 
            // port1FileText
            // 
            this.port1FileText.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.port1FileText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.port1FileText.Location = new System.Drawing.Point(100, 9);
            this.port1FileText.Name = "port1FileText";
            this.port1FileText.ReadOnly = true;
            this.port1FileText.Size = new System.Drawing.Size(220, 20);
            this.port1FileText.TabIndex = 10;
            this.port1FileText.Text = "Select file";
            // 
            // port1Label
            // 
            this.port1Label.AutoSize = true;
            this.port1Label.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.port1Label.Location = new System.Drawing.Point(6, 11);
            this.port1Label.Name = "port1Label";
            this.port1Label.Size = new System.Drawing.Size(61, 13);
            this.port1Label.TabIndex = 8;
            this.port1Label.Text = "Port 1 S2P:";
            // 
            // port2FileLabel
            // 
            this.port2FileLabel.AutoSize = true;
            this.port2FileLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.port2FileLabel.Location = new System.Drawing.Point(6, 43);
            this.port2FileLabel.Name = "port2FileLabel";
            this.port2FileLabel.Size = new System.Drawing.Size(61, 13);
            this.port2FileLabel.TabIndex = 7;
            this.port2FileLabel.Text = "Port 2 S2P:";
            // 
            // P3P4Panel
            // 
            this.P3P4Panel.Controls.Add(this.port3FileLabel);
            this.P3P4Panel.Controls.Add(this.port3FileText);
            this.P3P4Panel.Controls.Add(this.port4FileLabel);
            this.P3P4Panel.Controls.Add(this.port4FileText);
            this.P3P4Panel.Controls.Add(this.browsePortWBtn);
            this.P3P4Panel.Controls.Add(this.browsePortZBtn);
            this.P3P4Panel.Location = new System.Drawing.Point(2, 90);
            this.P3P4Panel.Name = "P3P4Panel";
            this.P3P4Panel.Size = new System.Drawing.Size(433, 69);
            this.P3P4Panel.TabIndex = 58;
            // 
            // port3FileLabel
            // 
            this.port3FileLabel.AutoSize = true;
            this.port3FileLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.port3FileLabel.Location = new System.Drawing.Point(6, 8);
            this.port3FileLabel.Name = "port3FileLabel";
            this.port3FileLabel.Size = new System.Drawing.Size(61, 13);
            this.port3FileLabel.TabIndex = 17;
            this.port3FileLabel.Text = "Port 3 S2P:";
            // 
            // port3FileText
            // 
            this.port3FileText.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.port3FileText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.port3FileText.Location = new System.Drawing.Point(100, 6);
            this.port3FileText.Name = "port3FileText";
            this.port3FileText.ReadOnly = true;
            this.port3FileText.Size = new System.Drawing.Size(220, 20);
            this.port3FileText.TabIndex = 18;
            this.port3FileText.Text = "Select file";
            // 
            // port4FileLabel
            // 
            this.port4FileLabel.AutoSize = true;
            this.port4FileLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.port4FileLabel.Location = new System.Drawing.Point(6, 38);
            this.port4FileLabel.Name = "port4FileLabel";
            this.port4FileLabel.Size = new System.Drawing.Size(61, 13);
            this.port4FileLabel.TabIndex = 16;
            this.port4FileLabel.Text = "Port 4 S2P:";
            // 
            // port4FileText
            // 
            this.port4FileText.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.port4FileText.Location = new System.Drawing.Point(100, 38);
            this.port4FileText.Name = "port4FileText";
            this.port4FileText.ReadOnly = true;
            this.port4FileText.Size = new System.Drawing.Size(220, 20);
            this.port4FileText.TabIndex = 20;
            this.port4FileText.Text = "Select file";
            // 
            // browsePortWBtn
            // 
            this.browsePortWBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.browsePortWBtn.Location = new System.Drawing.Point(333, 3);
            this.browsePortWBtn.Name = "browsePortWBtn";
            this.browsePortWBtn.Size = new System.Drawing.Size(87, 25);
            this.browsePortWBtn.TabIndex = 19;
            this.browsePortWBtn.Text = "Browse";
            this.browsePortWBtn.UseVisualStyleBackColor = true;
            this.browsePortWBtn.Click += new System.EventHandler(this.browsePortWBtn_Click);
            // 
            // browsePortZBtn
            // 
            this.browsePortZBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.browsePortZBtn.Location = new System.Drawing.Point(333, 35);
            this.browsePortZBtn.Name = "browsePortZBtn";
            this.browsePortZBtn.Size = new System.Drawing.Size(87, 25);
            this.browsePortZBtn.TabIndex = 21;
            this.browsePortZBtn.Text = "Browse";
            this.browsePortZBtn.UseVisualStyleBackColor = true;
            this.browsePortZBtn.Click += new System.EventHandler(this.browsePortZBtn_Click);
            // 
            // portAssignmentsPanel
            // 
            this.portAssignmentsPanel.Controls.Add(this.CurrentPortAssignmentNote);
            this.portAssignmentsPanel.Controls.Add(this.useCurrFilePortRadioButton);
            this.portAssignmentsPanel.Controls.Add(this.useFirstFilePortRadioButton);
            this.portAssignmentsPanel.Location = new System.Drawing.Point(12, 90);
            this.portAssignmentsPanel.Name = "portAssignmentsPanel";
            this.portAssignmentsPanel.Size = new System.Drawing.Size(408, 72);
            this.portAssignmentsPanel.TabIndex = 26;
            // 
            // CurrentPortAssignmentNote
            // 
            this.CurrentPortAssignmentNote.AutoSize = true;
            this.CurrentPortAssignmentNote.ForeColor = System.Drawing.Color.Blue;
            this.CurrentPortAssignmentNote.Location = new System.Drawing.Point(18, 28);
            this.CurrentPortAssignmentNote.Name = "CurrentPortAssignmentNote";
            this.CurrentPortAssignmentNote.Size = new System.Drawing.Size(301, 13);
            this.CurrentPortAssignmentNote.TabIndex = 65;
            this.CurrentPortAssignmentNote.Text = "(no port swapping required on 2nd file for direct de-embedding)";
            // 
            // useCurrFilePortRadioButton
            // 
            this.useCurrFilePortRadioButton.AutoSize = true;
            this.useCurrFilePortRadioButton.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.useCurrFilePortRadioButton.Location = new System.Drawing.Point(7, 40);
            this.useCurrFilePortRadioButton.Name = "useCurrFilePortRadioButton";
            this.useCurrFilePortRadioButton.Size = new System.Drawing.Size(257, 17);
            this.useCurrFilePortRadioButton.TabIndex = 28;
            this.useCurrFilePortRadioButton.Text = "Use current file port assignments for second file ";
            this.useCurrFilePortRadioButton.UseVisualStyleBackColor = true;
            this.useCurrFilePortRadioButton.CheckedChanged += new System.EventHandler(this.PortAssignment_CheckedChanged);
            // 
            // useFirstFilePortRadioButton
            // 
            this.useFirstFilePortRadioButton.AutoSize = true;
            this.useFirstFilePortRadioButton.Checked = true;
            this.useFirstFilePortRadioButton.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.useFirstFilePortRadioButton.Location = new System.Drawing.Point(7, 10);
            this.useFirstFilePortRadioButton.Name = "useFirstFilePortRadioButton";
            this.useFirstFilePortRadioButton.Size = new System.Drawing.Size(238, 17);
            this.useFirstFilePortRadioButton.TabIndex = 27;
            this.useFirstFilePortRadioButton.TabStop = true;
            this.useFirstFilePortRadioButton.Text = "Use first file port assignments for second file";
            this.useFirstFilePortRadioButton.UseVisualStyleBackColor = true;
            this.useFirstFilePortRadioButton.CheckedChanged += new System.EventHandler(this.PortAssignment_CheckedChanged);
            // 
            // zeroMatchPanel
            // 
            this.zeroMatchPanel.Controls.Add(this.zeroCouplingTermsCheckbox);
            this.zeroMatchPanel.Controls.Add(this.label1);
            this.zeroMatchPanel.Controls.Add(this.zeroMatchCheckBox);
            this.zeroMatchPanel.Location = new System.Drawing.Point(15, 162);
            this.zeroMatchPanel.Name = "zeroMatchPanel";
            this.zeroMatchPanel.Size = new System.Drawing.Size(437, 84);
            this.zeroMatchPanel.TabIndex = 26;
            // 
            // zeroCouplingTermsCheckbox
            // 
            this.zeroCouplingTermsCheckbox.AutoSize = true;
            this.zeroCouplingTermsCheckbox.Location = new System.Drawing.Point(248, 56);
            this.zeroCouplingTermsCheckbox.Name = "zeroCouplingTermsCheckbox";
            this.zeroCouplingTermsCheckbox.Size = new System.Drawing.Size(182, 17);
            this.zeroCouplingTermsCheckbox.TabIndex = 45;
            this.zeroCouplingTermsCheckbox.Text = "Neglect fixture near-end coupling";
            this.zeroCouplingTermsCheckbox.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(2, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(298, 32);
            this.label1.TabIndex = 1;
            this.label1.Tag = "";
            this.label1.Text = "Activate the appropriate (2-port) calibration and \r\nconnect the standard before p" +
                "ressing \"Measure\".";
            // 
            // zeroMatchCheckBox
            // 
            this.zeroMatchCheckBox.AutoSize = true;
            this.zeroMatchCheckBox.Location = new System.Drawing.Point(5, 56);
            this.zeroMatchCheckBox.Name = "zeroMatchCheckBox";
            this.zeroMatchCheckBox.Size = new System.Drawing.Size(126, 17);
            this.zeroMatchCheckBox.TabIndex = 0;
            this.zeroMatchCheckBox.Text = "Neglect fixture match";
            this.zeroMatchCheckBox.UseVisualStyleBackColor = true;
            // 
            // Line2LengthCheckBox
            // 
            this.Line2LengthCheckBox.AutoSize = true;
            this.Line2LengthCheckBox.Location = new System.Drawing.Point(476, 293);
            this.Line2LengthCheckBox.Name = "Line2LengthCheckBox";
            this.Line2LengthCheckBox.Size = new System.Drawing.Size(55, 17);
            this.Line2LengthCheckBox.TabIndex = 48;
            this.Line2LengthCheckBox.Text = "Line 2";
            this.Line2LengthCheckBox.UseVisualStyleBackColor = true;
            this.Line2LengthCheckBox.CheckedChanged += new System.EventHandler(this.Line2LengthCheckBox_CheckedChanged);
            // 
            // portSelectionPanel
            // 
            this.portSelectionPanel.Controls.Add(this.DominantPathGrpBox);
            this.portSelectionPanel.Controls.Add(this.portPairSelectionGrpBox);
            this.portSelectionPanel.Location = new System.Drawing.Point(15, 323);
            this.portSelectionPanel.Name = "portSelectionPanel";
            this.portSelectionPanel.Size = new System.Drawing.Size(435, 56);
            this.portSelectionPanel.TabIndex = 31;
            // 
            // DominantPathGrpBox
            // 
            this.DominantPathGrpBox.Controls.Add(this.dominantPathPort14_32);
            this.DominantPathGrpBox.Controls.Add(this.dominantPathPort13_42);
            this.DominantPathGrpBox.Controls.Add(this.dominantPathPort12_43);
            this.DominantPathGrpBox.Controls.Add(this.dominantPathPort14_23);
            this.DominantPathGrpBox.Controls.Add(this.dominantPathPort13_24);
            this.DominantPathGrpBox.Controls.Add(this.dominantPathPort12_34);
            this.DominantPathGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DominantPathGrpBox.Location = new System.Drawing.Point(0, 0);
            this.DominantPathGrpBox.Name = "DominantPathGrpBox";
            this.DominantPathGrpBox.Size = new System.Drawing.Size(435, 56);
            this.DominantPathGrpBox.TabIndex = 32;
            this.DominantPathGrpBox.TabStop = false;
            this.DominantPathGrpBox.Text = "Dominant Path";
            // 
            // dominantPathPort14_32
            // 
            this.dominantPathPort14_32.AutoSize = true;
            this.dominantPathPort14_32.Location = new System.Drawing.Point(340, 35);
            this.dominantPathPort14_32.Name = "dominantPathPort14_32";
            this.dominantPathPort14_32.Size = new System.Drawing.Size(85, 17);
            this.dominantPathPort14_32.TabIndex = 5;
            this.dominantPathPort14_32.Text = "1-4 (and 3-2)";
            this.dominantPathPort14_32.UseVisualStyleBackColor = true;
            this.dominantPathPort14_32.CheckedChanged += new System.EventHandler(this.DominantPortPair_CheckedChanged);
            // 
            // dominantPathPort13_42
            // 
            this.dominantPathPort13_42.AutoSize = true;
            this.dominantPathPort13_42.Location = new System.Drawing.Point(174, 35);
            this.dominantPathPort13_42.Name = "dominantPathPort13_42";
            this.dominantPathPort13_42.Size = new System.Drawing.Size(85, 17);
            this.dominantPathPort13_42.TabIndex = 4;
            this.dominantPathPort13_42.Text = "1-3 (and 4-2)";
            this.dominantPathPort13_42.UseVisualStyleBackColor = true;
            this.dominantPathPort13_42.CheckedChanged += new System.EventHandler(this.DominantPortPair_CheckedChanged);
            // 
            // dominantPathPort12_43
            // 
            this.dominantPathPort12_43.AutoSize = true;
            this.dominantPathPort12_43.Location = new System.Drawing.Point(12, 35);
            this.dominantPathPort12_43.Name = "dominantPathPort12_43";
            this.dominantPathPort12_43.Size = new System.Drawing.Size(85, 17);
            this.dominantPathPort12_43.TabIndex = 3;
            this.dominantPathPort12_43.Text = "1-2 (and 4-3)";
            this.dominantPathPort12_43.UseVisualStyleBackColor = true;
            this.dominantPathPort12_43.CheckedChanged += new System.EventHandler(this.DominantPortPair_CheckedChanged);
            // 
            // dominantPathPort14_23
            // 
            this.dominantPathPort14_23.AutoSize = true;
            this.dominantPathPort14_23.Location = new System.Drawing.Point(340, 16);
            this.dominantPathPort14_23.Name = "dominantPathPort14_23";
            this.dominantPathPort14_23.Size = new System.Drawing.Size(85, 17);
            this.dominantPathPort14_23.TabIndex = 2;
            this.dominantPathPort14_23.Text = "1-4 (and 2-3)";
            this.dominantPathPort14_23.UseVisualStyleBackColor = true;
            this.dominantPathPort14_23.CheckedChanged += new System.EventHandler(this.DominantPortPair_CheckedChanged);
            // 
            // dominantPathPort13_24
            // 
            this.dominantPathPort13_24.AutoSize = true;
            this.dominantPathPort13_24.Location = new System.Drawing.Point(174, 16);
            this.dominantPathPort13_24.Name = "dominantPathPort13_24";
            this.dominantPathPort13_24.Size = new System.Drawing.Size(85, 17);
            this.dominantPathPort13_24.TabIndex = 1;
            this.dominantPathPort13_24.Text = "1-3 (and 2-4)";
            this.dominantPathPort13_24.UseVisualStyleBackColor = true;
            this.dominantPathPort13_24.CheckedChanged += new System.EventHandler(this.DominantPortPair_CheckedChanged);
            // 
            // dominantPathPort12_34
            // 
            this.dominantPathPort12_34.AutoSize = true;
            this.dominantPathPort12_34.Checked = true;
            this.dominantPathPort12_34.Location = new System.Drawing.Point(12, 16);
            this.dominantPathPort12_34.Name = "dominantPathPort12_34";
            this.dominantPathPort12_34.Size = new System.Drawing.Size(85, 17);
            this.dominantPathPort12_34.TabIndex = 0;
            this.dominantPathPort12_34.TabStop = true;
            this.dominantPathPort12_34.Text = "1-2 (and 3-4)";
            this.dominantPathPort12_34.UseVisualStyleBackColor = true;
            this.dominantPathPort12_34.CheckedChanged += new System.EventHandler(this.DominantPortPair_CheckedChanged);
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
            this.portPairSelectionGrpBox.Size = new System.Drawing.Size(435, 56);
            this.portPairSelectionGrpBox.TabIndex = 30;
            this.portPairSelectionGrpBox.TabStop = false;
            this.portPairSelectionGrpBox.Text = "Select Port Pair";
            // 
            // port34
            // 
            this.port34.AutoSize = true;
            this.port34.Location = new System.Drawing.Point(386, 22);
            this.port34.Name = "port34";
            this.port34.Size = new System.Drawing.Size(40, 17);
            this.port34.TabIndex = 5;
            this.port34.TabStop = true;
            this.port34.Text = "3,4";
            this.port34.UseVisualStyleBackColor = true;
            this.port34.CheckedChanged += new System.EventHandler(this.TransmissivePortPair_CheckedChanged);
            // 
            // port24
            // 
            this.port24.AutoSize = true;
            this.port24.Location = new System.Drawing.Point(308, 22);
            this.port24.Name = "port24";
            this.port24.Size = new System.Drawing.Size(40, 17);
            this.port24.TabIndex = 4;
            this.port24.TabStop = true;
            this.port24.Text = "2,4";
            this.port24.UseVisualStyleBackColor = true;
            this.port24.CheckedChanged += new System.EventHandler(this.TransmissivePortPair_CheckedChanged);
            // 
            // port23
            // 
            this.port23.AutoSize = true;
            this.port23.Location = new System.Drawing.Point(234, 22);
            this.port23.Name = "port23";
            this.port23.Size = new System.Drawing.Size(40, 17);
            this.port23.TabIndex = 3;
            this.port23.TabStop = true;
            this.port23.Text = "2,3";
            this.port23.UseVisualStyleBackColor = true;
            this.port23.CheckedChanged += new System.EventHandler(this.TransmissivePortPair_CheckedChanged);
            // 
            // port14
            // 
            this.port14.AutoSize = true;
            this.port14.Location = new System.Drawing.Point(161, 22);
            this.port14.Name = "port14";
            this.port14.Size = new System.Drawing.Size(40, 17);
            this.port14.TabIndex = 2;
            this.port14.TabStop = true;
            this.port14.Text = "1,4";
            this.port14.UseVisualStyleBackColor = true;
            this.port14.CheckedChanged += new System.EventHandler(this.TransmissivePortPair_CheckedChanged);
            // 
            // port13
            // 
            this.port13.AutoSize = true;
            this.port13.Location = new System.Drawing.Point(87, 22);
            this.port13.Name = "port13";
            this.port13.Size = new System.Drawing.Size(40, 17);
            this.port13.TabIndex = 1;
            this.port13.Text = "1,3";
            this.port13.UseVisualStyleBackColor = true;
            this.port13.CheckedChanged += new System.EventHandler(this.TransmissivePortPair_CheckedChanged);
            // 
            // port12
            // 
            this.port12.AutoSize = true;
            this.port12.Checked = true;
            this.port12.Location = new System.Drawing.Point(13, 21);
            this.port12.Name = "port12";
            this.port12.Size = new System.Drawing.Size(40, 17);
            this.port12.TabIndex = 0;
            this.port12.TabStop = true;
            this.port12.Text = "1,2";
            this.port12.UseVisualStyleBackColor = true;
            this.port12.CheckedChanged += new System.EventHandler(this.TransmissivePortPair_CheckedChanged);
            // 
            // estimatedLengthsGrpBox
            // 
            this.estimatedLengthsGrpBox.Controls.Add(this.port1EstimatedLengthPanel);
            this.estimatedLengthsGrpBox.Controls.Add(this.port2EstimatedLengthPanel);
            this.estimatedLengthsGrpBox.Location = new System.Drawing.Point(15, 264);
            this.estimatedLengthsGrpBox.Name = "estimatedLengthsGrpBox";
            this.estimatedLengthsGrpBox.Size = new System.Drawing.Size(434, 52);
            this.estimatedLengthsGrpBox.TabIndex = 29;
            this.estimatedLengthsGrpBox.TabStop = false;
            this.estimatedLengthsGrpBox.Text = "Estimated total fixture delay (ps)";
            // 
            // port1EstimatedLengthPanel
            // 
            this.port1EstimatedLengthPanel.Controls.Add(this.port1EstimatedDelay);
            this.port1EstimatedLengthPanel.Controls.Add(this.port1EstimatedLengthPE);
            this.port1EstimatedLengthPanel.Location = new System.Drawing.Point(6, 18);
            this.port1EstimatedLengthPanel.Name = "port1EstimatedLengthPanel";
            this.port1EstimatedLengthPanel.Size = new System.Drawing.Size(197, 25);
            this.port1EstimatedLengthPanel.TabIndex = 29;
            // 
            // port1EstimatedDelay
            // 
            this.port1EstimatedDelay.AutoSize = true;
            this.port1EstimatedDelay.Location = new System.Drawing.Point(3, 6);
            this.port1EstimatedDelay.Name = "port1EstimatedDelay";
            this.port1EstimatedDelay.Size = new System.Drawing.Size(86, 13);
            this.port1EstimatedDelay.TabIndex = 8;
            this.port1EstimatedDelay.Text = "Port 1 Est. Delay";
            // 
            // port1EstimatedLengthPE
            // 
            this.port1EstimatedLengthPE.DecimalPlaces = 3;
            this.port1EstimatedLengthPE.Location = new System.Drawing.Point(96, 3);
            this.port1EstimatedLengthPE.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.port1EstimatedLengthPE.Name = "port1EstimatedLengthPE";
            this.port1EstimatedLengthPE.Size = new System.Drawing.Size(100, 20);
            this.port1EstimatedLengthPE.TabIndex = 7;
            // 
            // port2EstimatedLengthPanel
            // 
            this.port2EstimatedLengthPanel.Controls.Add(this.port2EstimatedDelay);
            this.port2EstimatedLengthPanel.Controls.Add(this.port2EstimatedLengthPE);
            this.port2EstimatedLengthPanel.Location = new System.Drawing.Point(220, 18);
            this.port2EstimatedLengthPanel.Name = "port2EstimatedLengthPanel";
            this.port2EstimatedLengthPanel.Size = new System.Drawing.Size(207, 25);
            this.port2EstimatedLengthPanel.TabIndex = 30;
            // 
            // port2EstimatedDelay
            // 
            this.port2EstimatedDelay.AutoSize = true;
            this.port2EstimatedDelay.Location = new System.Drawing.Point(8, 6);
            this.port2EstimatedDelay.Name = "port2EstimatedDelay";
            this.port2EstimatedDelay.Size = new System.Drawing.Size(86, 13);
            this.port2EstimatedDelay.TabIndex = 8;
            this.port2EstimatedDelay.Text = "Port 2 Est. Delay";
            // 
            // port2EstimatedLengthPE
            // 
            this.port2EstimatedLengthPE.DecimalPlaces = 3;
            this.port2EstimatedLengthPE.Location = new System.Drawing.Point(103, 3);
            this.port2EstimatedLengthPE.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.port2EstimatedLengthPE.Name = "port2EstimatedLengthPE";
            this.port2EstimatedLengthPE.Size = new System.Drawing.Size(101, 20);
            this.port2EstimatedLengthPE.TabIndex = 7;
            // 
            // cancelBtn
            // 
            this.cancelBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelBtn.Location = new System.Drawing.Point(743, 654);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(99, 46);
            this.cancelBtn.TabIndex = 16;
            this.cancelBtn.Text = "Close";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // performNtwkExtractionBtn
            // 
            this.performNtwkExtractionBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.performNtwkExtractionBtn.Location = new System.Drawing.Point(626, 654);
            this.performNtwkExtractionBtn.Name = "performNtwkExtractionBtn";
            this.performNtwkExtractionBtn.Size = new System.Drawing.Size(99, 46);
            this.performNtwkExtractionBtn.TabIndex = 15;
            this.performNtwkExtractionBtn.Text = "Perform Network Extraction";
            this.performNtwkExtractionBtn.UseVisualStyleBackColor = true;
            this.performNtwkExtractionBtn.Click += new System.EventHandler(this.performNtwkExtractionBtn_Click);
            // 
            // bodyPanel
            // 
            this.bodyPanel.Location = new System.Drawing.Point(17, 162);
            this.bodyPanel.Name = "bodyPanel";
            this.bodyPanel.Size = new System.Drawing.Size(375, 84);
            this.bodyPanel.TabIndex = 27;
            // 
            // instrTxtBox
            // 
            this.instrTxtBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.instrTxtBox.Location = new System.Drawing.Point(15, 11);
            this.instrTxtBox.Name = "instrTxtBox";
            this.instrTxtBox.ReadOnly = true;
            this.instrTxtBox.Size = new System.Drawing.Size(827, 129);
            this.instrTxtBox.TabIndex = 19;
            this.instrTxtBox.Text = resources.GetString("instrTxtBox.Text");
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
            // NetworkExtractionMultiStandardDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(882, 737);
            this.DialogName = "ManualAdapterRemovalDlg";
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "NetworkExtractionMultiStandardDlg";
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
            this.extractPanel.PerformLayout();
            this.reflectGroupBox.ResumeLayout(false);
            this.reflectGroupBox.PerformLayout();
            this.line2GrpBox.ResumeLayout(false);
            this.line2GrpBox.PerformLayout();
            this.Line2S2PGroupBox.ResumeLayout(false);
            this.Line2S2PGroupBox.PerformLayout();
            this.Line2StandardInfoPanel.ResumeLayout(false);
            this.line2LengthPanel.ResumeLayout(false);
            this.line2LengthPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Length2PE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox2)).EndInit();
            this.line2LossPanel.ResumeLayout(false);
            this.line2LossPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Loss2PE)).EndInit();
            this.line2RefFreqPanel.ResumeLayout(false);
            this.line2RefFreqPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RefFreq2PE)).EndInit();
            this.Line2ConfigGroupBox.ResumeLayout(false);
            this.Line2ConfigGroupBox.PerformLayout();
            this.line1GrpBox.ResumeLayout(false);
            this.line1GrpBox.PerformLayout();
            this.Line1S2PGroupBox.ResumeLayout(false);
            this.Line1S2PGroupBox.PerformLayout();
            this.Line1StandardInfoPanel.ResumeLayout(false);
            this.line1LengthPanel.ResumeLayout(false);
            this.line1LengthPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Length1PE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox1)).EndInit();
            this.line1LossPanel.ResumeLayout(false);
            this.line1LossPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Loss1PE)).EndInit();
            this.line1RefFreqPanel.ResumeLayout(false);
            this.line1RefFreqPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RefFreq1PE)).EndInit();
            this.Line1ConfigGroupBox.ResumeLayout(false);
            this.Line1ConfigGroupBox.PerformLayout();
            this.S2PFilesGrBox.ResumeLayout(false);
            this.P1P2Panel.ResumeLayout(false);
            this.P1P2Panel.PerformLayout();
            this.P3P4Panel.ResumeLayout(false);
            this.P3P4Panel.PerformLayout();
            this.portAssignmentsPanel.ResumeLayout(false);
            this.portAssignmentsPanel.PerformLayout();
            this.zeroMatchPanel.ResumeLayout(false);
            this.zeroMatchPanel.PerformLayout();
            this.portSelectionPanel.ResumeLayout(false);
            this.DominantPathGrpBox.ResumeLayout(false);
            this.DominantPathGrpBox.PerformLayout();
            this.portPairSelectionGrpBox.ResumeLayout(false);
            this.portPairSelectionGrpBox.PerformLayout();
            this.estimatedLengthsGrpBox.ResumeLayout(false);
            this.port1EstimatedLengthPanel.ResumeLayout(false);
            this.port1EstimatedLengthPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.port1EstimatedLengthPE)).EndInit();
            this.port2EstimatedLengthPanel.ResumeLayout(false);
            this.port2EstimatedLengthPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.port2EstimatedLengthPE)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private StatusStrip statusStrip;
        private ToolStripStatusLabel toolStripStatusLabel;
        private Panel contentPanel;
        private Panel extractPanel;
        private Panel portSelectionPanel;
        private GroupBox portPairSelectionGrpBox;
        private RadioButton port34;
        private RadioButton port24;
        private RadioButton port23;
        private RadioButton port14;
        private RadioButton port13;
        private RadioButton port12;
        private RadioButton port4;
        private RadioButton port3;
        private RadioButton port2;
        private RadioButton port1;
        private GroupBox estimatedLengthsGrpBox;
        private GroupBox DominantPathGrpBox;
        private RadioButton dominantPathPort14_23;
        private RadioButton dominantPathPort13_24;
        private RadioButton dominantPathPort12_34;        
        private Panel port1EstimatedLengthPanel;
        private Label port1EstimatedDelay;
        protected NumericUpDown port1EstimatedLengthPE;
        private Panel port2EstimatedLengthPanel;
        private Label port2EstimatedDelay;
        protected NumericUpDown port2EstimatedLengthPE;
        private Button cancelBtn;
        private Button performNtwkExtractionBtn;
        private Panel bodyPanel;
        private Panel zeroMatchPanel;
        private Label label1;
        private CheckBox zeroMatchCheckBox;
        private RichTextBox instrTxtBox;
        private TablesDialogsComponents.DialogItems.GeneralizedBStandards MultiStandardsStandard;
        private CheckBox Line2LengthCheckBox;
        private CheckBox ReflectCheckBox;
        private PictureBox psToMMPictureBox1;
        private Button MeasureLine1Button;
        private CheckBox MeasureLine1CheckBox;
        private readonly OpenFileDialog recallDialog;
        private readonly SaveFileDialog saveDialog;
        private Panel portAssignmentsPanel;
        private RadioButton useCurrFilePortRadioButton;
        private RadioButton useFirstFilePortRadioButton;
        private Button browsePortXBtn;
        private TextBox port1FileText;
        private Label port1Label;
        private Label port4FileLabel;
        private Button browsePortZBtn;
        private TextBox port4FileText;
        private TextBox port2FileText;
        private Button browsePortYBtn;
        private Label port2FileLabel;
        private Label port3FileLabel;
        private Button browsePortWBtn;
        private TextBox port3FileText;
        private Panel P1P2Panel;        
        private Panel P3P4Panel;
        private GroupBox S2PFilesGrBox;
        private CheckBox quickExtractCheckbox;
        private Label quickExtractLabel;
        private CheckBox zeroCouplingTermsCheckbox;
        private GroupBox line1GrpBox;
        private Panel line1LengthPanel;
        private Label line1LengthLabel;
        protected NumericUpDown Length1PE;
        private Panel line1LossPanel;
        private Label line1LossLabel;
        protected NumericUpDown Loss1PE;
        private Panel line1RefFreqPanel;
        private Label line1RefFreqLabel;
        protected NumericUpDown RefFreq1PE;
        private GroupBox line2GrpBox;
        private Panel line2RefFreqPanel;
        private Label line2RefFreqLabel;
        protected NumericUpDown RefFreq2PE;
        private Panel line2LossPanel;
        private Label line2LossLabel;
        protected NumericUpDown Loss2PE;
        private Panel line2LengthPanel;
        private Label line2LengthLabel;
        protected NumericUpDown Length2PE;
        private PictureBox psToMMPictureBox2;
        private Button MeasureLine2button;
        private CheckBox MeasureLine2CheckBox;
        private Label CurrentPortAssignmentNote;
        private GroupBox Line2ConfigGroupBox;
        private RadioButton Line2S2PFileBtn;
        private RadioButton Line2StandardBtn;
        private Panel Line2StandardInfoPanel;
        private GroupBox Line1ConfigGroupBox;
        private RadioButton Line1S2PFileBtn;
        private RadioButton Line1StandardBtn;
        private Panel Line1StandardInfoPanel;
        private GroupBox Line2S2PGroupBox;
        private TextBox Line2S2PLocationTextBox;
        private Button Line2S2PLocationBrowseButton;
        private Label Line2S2PLocationLabel;
        private GroupBox Line1S2PGroupBox;
        private TextBox Line1S2PLocationTextBox;
        private Button Line1S2PLocationBrowseButton;
        private Label Line1S2PLocationLabel;
        private GroupBox reflectGroupBox;
        private RadioButton dominantPathPort14_32;
        private RadioButton dominantPathPort13_42;
        private RadioButton dominantPathPort12_43;        
    }
}
