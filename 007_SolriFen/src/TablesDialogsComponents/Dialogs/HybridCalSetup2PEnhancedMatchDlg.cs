/*
 * Collects the inputs for a hybrid enhanced-match calibration and runs it through the active
 * channel's RF calibrator. Each time the dialog becomes visible with Channels set, SubscribeEvents
 * fetches the calibrator. It then copies the stored hybrid-cal settings into the controls,
 * converting units for display: the two recall file paths, the S2P path, the port-swap flag and
 * the transmission-line values. The user picks .chx recall files and chooses whether an S2P file
 * or a transmission line describes the output adapter; the radio buttons switch which group box is
 * shown. Perform Cal writes the controls back with the reverse conversions, calls the calibrator,
 * reports the returned status and closes on success. The calibrator must be fetched before any
 * member that reads HybridCalObj is used.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using System.IO;
using SolriFen.Globals;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic;
using AC_MiddleTier;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
	/// <summary>
	/// Dialog whose controls mirror the calibrator's hybrid enhanced-match settings. It holds the
	/// file paths and line settings in private fields and controls, and hands them to the
	/// calibrator only when Perform Cal is clicked.
	/// </summary>
	public class HybridCalSetup2PEnhancedMatchDlg : BaseDialogControl
    {
        /// <summary>
        /// Container for designer components, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region windows generated Code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates and lays out the controls and wires their events. Both output-type radio buttons
        /// share outputReferenceType_CheckedChanged, and the order of the dielectric combo items
        /// fixes the indices used by GetDielectricSelectedIndex and GetDielectricType.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HybridCalSetup2PEnhancedMatchDlg));
            this.instructionText = new System.Windows.Forms.RichTextBox();
            this.setupPanel = new System.Windows.Forms.Panel();
            this.useOnePortCalGrpBox = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tLineGrpBox = new System.Windows.Forms.GroupBox();
            this.TDielectricPE = new System.Windows.Forms.NumericUpDown();
            this.TDielectricLabel = new System.Windows.Forms.Label();
            this.TDielectricComboBox = new System.Windows.Forms.ComboBox();
            this.TLossFrequencyLabel = new System.Windows.Forms.Label();
            this.TLossFreqPE = new System.Windows.Forms.NumericUpDown();
            this.TLossLabel = new System.Windows.Forms.Label();
            this.TLossPE = new System.Windows.Forms.NumericUpDown();
            this.psToMMPictureBox = new System.Windows.Forms.PictureBox();
            this.TLengthLabel = new System.Windows.Forms.Label();
            this.TLengthPE = new System.Windows.Forms.NumericUpDown();
            this.TImpedanceLabel = new System.Windows.Forms.Label();
            this.TImpedancePE = new System.Windows.Forms.NumericUpDown();
            this.TLineRadioButton = new System.Windows.Forms.RadioButton();
            this.s2pFileGrpBox = new System.Windows.Forms.GroupBox();
            this.s2pWarning = new System.Windows.Forms.Label();
            this.revertSParamCheckBox = new System.Windows.Forms.CheckBox();
            this.loadS2PButton = new System.Windows.Forms.Button();
            this.s2PFileTB = new System.Windows.Forms.TextBox();
            this.S2PFileRadioButton = new System.Windows.Forms.RadioButton();
            this.recallFileGrpBox = new System.Windows.Forms.GroupBox();
            this.onePortClearAllFiles = new System.Windows.Forms.Button();
            this.onePortFile2Clear = new System.Windows.Forms.Button();
            this.onePortFile1Clear = new System.Windows.Forms.Button();
            this.onePortFile2LO = new System.Windows.Forms.Label();
            this.onePortFile2Sel = new System.Windows.Forms.TextBox();
            this.onePortFile2Browse = new System.Windows.Forms.Button();
            this.onePortFile1LO = new System.Windows.Forms.Label();
            this.onePortFile1Sel = new System.Windows.Forms.TextBox();
            this.onePortFile1Browse = new System.Windows.Forms.Button();
            this.statusToolStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.performHybridCal = new System.Windows.Forms.Button();
            this.closeBtn = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.setupPanel.SuspendLayout();
            this.useOnePortCalGrpBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tLineGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TDielectricPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TLossFreqPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TLossPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TLengthPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TImpedancePE)).BeginInit();
            this.s2pFileGrpBox.SuspendLayout();
            this.recallFileGrpBox.SuspendLayout();
            this.statusToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.closeBtn);
            this.scrollablePanel.Controls.Add(this.performHybridCal);
            this.scrollablePanel.Controls.Add(this.statusToolStrip);
            this.scrollablePanel.Controls.Add(this.setupPanel);
            this.scrollablePanel.Controls.Add(this.instructionText);
            this.scrollablePanel.Size = new System.Drawing.Size(697, 602);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(697, 602);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(697, 627);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // instructionText
            // 
            this.instructionText.Location = new System.Drawing.Point(38, 9);
            this.instructionText.Name = "instructionText";
            this.instructionText.Size = new System.Drawing.Size(611, 99);
            this.instructionText.TabIndex = 0;
            this.instructionText.Text = resources.GetString("instructionText.Text");
            // 
            // setupPanel
            // 
            this.setupPanel.Controls.Add(this.useOnePortCalGrpBox);
            this.setupPanel.Location = new System.Drawing.Point(38, 140);
            this.setupPanel.Name = "setupPanel";
            this.setupPanel.Size = new System.Drawing.Size(611, 369);
            this.setupPanel.TabIndex = 2;
            // 
            // useOnePortCalGrpBox
            // 
            this.useOnePortCalGrpBox.Controls.Add(this.groupBox1);
            this.useOnePortCalGrpBox.Controls.Add(this.recallFileGrpBox);
            this.useOnePortCalGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.useOnePortCalGrpBox.Location = new System.Drawing.Point(0, 0);
            this.useOnePortCalGrpBox.Name = "useOnePortCalGrpBox";
            this.useOnePortCalGrpBox.Size = new System.Drawing.Size(611, 369);
            this.useOnePortCalGrpBox.TabIndex = 0;
            this.useOnePortCalGrpBox.TabStop = false;
            this.useOnePortCalGrpBox.Text = "Select Calibration files";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tLineGrpBox);
            this.groupBox1.Controls.Add(this.TLineRadioButton);
            this.groupBox1.Controls.Add(this.s2pFileGrpBox);
            this.groupBox1.Controls.Add(this.S2PFileRadioButton);
            this.groupBox1.Location = new System.Drawing.Point(6, 135);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(599, 214);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Description of output adapter";
            // 
            // tLineGrpBox
            // 
            this.tLineGrpBox.Controls.Add(this.TDielectricPE);
            this.tLineGrpBox.Controls.Add(this.TDielectricLabel);
            this.tLineGrpBox.Controls.Add(this.TDielectricComboBox);
            this.tLineGrpBox.Controls.Add(this.TLossFrequencyLabel);
            this.tLineGrpBox.Controls.Add(this.TLossFreqPE);
            this.tLineGrpBox.Controls.Add(this.TLossLabel);
            this.tLineGrpBox.Controls.Add(this.TLossPE);
            this.tLineGrpBox.Controls.Add(this.psToMMPictureBox);
            this.tLineGrpBox.Controls.Add(this.TLengthLabel);
            this.tLineGrpBox.Controls.Add(this.TLengthPE);
            this.tLineGrpBox.Controls.Add(this.TImpedanceLabel);
            this.tLineGrpBox.Controls.Add(this.TImpedancePE);
            this.tLineGrpBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.tLineGrpBox.Location = new System.Drawing.Point(99, 19);
            this.tLineGrpBox.Name = "tLineGrpBox";
            this.tLineGrpBox.Size = new System.Drawing.Size(480, 100);
            this.tLineGrpBox.TabIndex = 51;
            this.tLineGrpBox.TabStop = false;
            this.tLineGrpBox.Text = "Transmission Line";
            // 
            // TDielectricPE
            // 
            this.TDielectricPE.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.TDielectricPE.DecimalPlaces = 6;
            this.TDielectricPE.Location = new System.Drawing.Point(241, 57);
            this.TDielectricPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.TDielectricPE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            393216});
            this.TDielectricPE.Name = "TDielectricPE";
            this.TDielectricPE.Size = new System.Drawing.Size(79, 20);
            this.TDielectricPE.TabIndex = 46;
            this.TDielectricPE.Value = new decimal(new int[] {
            1,
            0,
            0,
            393216});
            // 
            // TDielectricLabel
            // 
            this.TDielectricLabel.AutoSize = true;
            this.TDielectricLabel.Location = new System.Drawing.Point(14, 61);
            this.TDielectricLabel.Name = "TDielectricLabel";
            this.TDielectricLabel.Size = new System.Drawing.Size(51, 13);
            this.TDielectricLabel.TabIndex = 45;
            this.TDielectricLabel.Text = "Dielectric";
            // 
            // TDielectricComboBox
            // 
            this.TDielectricComboBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.TDielectricComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TDielectricComboBox.FormattingEnabled = true;
            this.TDielectricComboBox.Items.AddRange(new object[] {
            "Air(1.000649)",
            "Polyethylene(2.26)",
            "Teflon(2.10)",
            "MicroporousTeflon(1.69)",
            "Other"});
            this.TDielectricComboBox.Location = new System.Drawing.Point(71, 57);
            this.TDielectricComboBox.Name = "TDielectricComboBox";
            this.TDielectricComboBox.Size = new System.Drawing.Size(155, 21);
            this.TDielectricComboBox.TabIndex = 44;
            this.TDielectricComboBox.SelectedIndexChanged += new System.EventHandler(this.TDielectricComboBox_SelectedIndexChanged);
            // 
            // TLossFrequencyLabel
            // 
            this.TLossFrequencyLabel.AutoSize = true;
            this.TLossFrequencyLabel.Location = new System.Drawing.Point(344, 15);
            this.TLossFrequencyLabel.Name = "TLossFrequencyLabel";
            this.TLossFrequencyLabel.Size = new System.Drawing.Size(101, 13);
            this.TLossFrequencyLabel.TabIndex = 43;
            this.TLossFrequencyLabel.Text = "@ Frequency (GHz)";
            // 
            // TLossFreqPE
            // 
            this.TLossFreqPE.DecimalPlaces = 4;
            this.TLossFreqPE.Location = new System.Drawing.Point(347, 31);
            this.TLossFreqPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.TLossFreqPE.Name = "TLossFreqPE";
            this.TLossFreqPE.Size = new System.Drawing.Size(102, 20);
            this.TLossFreqPE.TabIndex = 42;
            // 
            // TLossLabel
            // 
            this.TLossLabel.AutoSize = true;
            this.TLossLabel.Location = new System.Drawing.Point(241, 15);
            this.TLossLabel.Name = "TLossLabel";
            this.TLossLabel.Size = new System.Drawing.Size(72, 13);
            this.TLossLabel.TabIndex = 41;
            this.TLossLabel.Text = "Loss (dB/mm)";
            // 
            // TLossPE
            // 
            this.TLossPE.DecimalPlaces = 4;
            this.TLossPE.Location = new System.Drawing.Point(241, 31);
            this.TLossPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.TLossPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.TLossPE.Name = "TLossPE";
            this.TLossPE.Size = new System.Drawing.Size(100, 20);
            this.TLossPE.TabIndex = 40;
            // 
            // psToMMPictureBox
            // 
            this.psToMMPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("psToMMPictureBox.Image")));
            this.psToMMPictureBox.Location = new System.Drawing.Point(211, 11);
            this.psToMMPictureBox.Name = "psToMMPictureBox";
            this.psToMMPictureBox.Size = new System.Drawing.Size(13, 17);
            this.psToMMPictureBox.TabIndex = 39;
            this.psToMMPictureBox.TabStop = false;
            this.psToMMPictureBox.Click += new System.EventHandler(this.psToMMPictureBox_Click_1);
            // 
            // TLengthLabel
            // 
            this.TLengthLabel.AutoSize = true;
            this.TLengthLabel.Location = new System.Drawing.Point(121, 15);
            this.TLengthLabel.Name = "TLengthLabel";
            this.TLengthLabel.Size = new System.Drawing.Size(65, 13);
            this.TLengthLabel.TabIndex = 14;
            this.TLengthLabel.Text = "Length (mm)";
            // 
            // TLengthPE
            // 
            this.TLengthPE.DecimalPlaces = 4;
            this.TLengthPE.Location = new System.Drawing.Point(124, 31);
            this.TLengthPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.TLengthPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.TLengthPE.Name = "TLengthPE";
            this.TLengthPE.Size = new System.Drawing.Size(100, 20);
            this.TLengthPE.TabIndex = 13;
            // 
            // TImpedanceLabel
            // 
            this.TImpedanceLabel.AutoSize = true;
            this.TImpedanceLabel.Cursor = System.Windows.Forms.Cursors.Default;
            this.TImpedanceLabel.Location = new System.Drawing.Point(6, 16);
            this.TImpedanceLabel.Name = "TImpedanceLabel";
            this.TImpedanceLabel.Size = new System.Drawing.Size(91, 13);
            this.TImpedanceLabel.TabIndex = 11;
            this.TImpedanceLabel.Text = "Impedance (Ohm)";
            // 
            // TImpedancePE
            // 
            this.TImpedancePE.Cursor = System.Windows.Forms.Cursors.Default;
            this.TImpedancePE.DecimalPlaces = 3;
            this.TImpedancePE.Location = new System.Drawing.Point(9, 31);
            this.TImpedancePE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.TImpedancePE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.TImpedancePE.Name = "TImpedancePE";
            this.TImpedancePE.Size = new System.Drawing.Size(100, 20);
            this.TImpedancePE.TabIndex = 12;
            this.TImpedancePE.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // TLineRadioButton
            // 
            this.TLineRadioButton.AutoSize = true;
            this.TLineRadioButton.Location = new System.Drawing.Point(10, 53);
            this.TLineRadioButton.Name = "TLineRadioButton";
            this.TLineRadioButton.Size = new System.Drawing.Size(78, 17);
            this.TLineRadioButton.TabIndex = 50;
            this.TLineRadioButton.Text = "Trans. Line";
            this.TLineRadioButton.UseVisualStyleBackColor = true;
            this.TLineRadioButton.CheckedChanged += new System.EventHandler(this.outputReferenceType_CheckedChanged);
            // 
            // s2pFileGrpBox
            // 
            this.s2pFileGrpBox.Controls.Add(this.s2pWarning);
            this.s2pFileGrpBox.Controls.Add(this.revertSParamCheckBox);
            this.s2pFileGrpBox.Controls.Add(this.loadS2PButton);
            this.s2pFileGrpBox.Controls.Add(this.s2PFileTB);
            this.s2pFileGrpBox.Location = new System.Drawing.Point(96, 123);
            this.s2pFileGrpBox.Margin = new System.Windows.Forms.Padding(1);
            this.s2pFileGrpBox.Name = "s2pFileGrpBox";
            this.s2pFileGrpBox.Size = new System.Drawing.Size(483, 71);
            this.s2pFileGrpBox.TabIndex = 49;
            this.s2pFileGrpBox.TabStop = false;
            this.s2pFileGrpBox.Text = "S2P File (Note: S2P file shoud at least cover the input frequency range.)";
            // 
            // s2pWarning
            // 
            this.s2pWarning.AutoSize = true;
            this.s2pWarning.ForeColor = System.Drawing.Color.Blue;
            this.s2pWarning.Location = new System.Drawing.Point(6, 50);
            this.s2pWarning.Name = "s2pWarning";
            this.s2pWarning.Size = new System.Drawing.Size(451, 13);
            this.s2pWarning.TabIndex = 21;
            this.s2pWarning.Text = "The network\'s port2 will always be nearer the DUT unless \"Swap port assignment\" i" +
                "s selected.";
            // 
            // revertSParamCheckBox
            // 
            this.revertSParamCheckBox.AutoSize = true;
            this.revertSParamCheckBox.Location = new System.Drawing.Point(350, 25);
            this.revertSParamCheckBox.Name = "revertSParamCheckBox";
            this.revertSParamCheckBox.Size = new System.Drawing.Size(130, 17);
            this.revertSParamCheckBox.TabIndex = 20;
            this.revertSParamCheckBox.Text = "Swap port assignment";
            this.revertSParamCheckBox.UseVisualStyleBackColor = true;
            // 
            // loadS2PButton
            // 
            this.loadS2PButton.Location = new System.Drawing.Point(244, 21);
            this.loadS2PButton.Name = "loadS2PButton";
            this.loadS2PButton.Size = new System.Drawing.Size(100, 23);
            this.loadS2PButton.TabIndex = 16;
            this.loadS2PButton.Text = "Load S2P File";
            this.loadS2PButton.UseVisualStyleBackColor = true;
            this.loadS2PButton.Click += new System.EventHandler(this.loadS2PButton_Click);
            // 
            // s2PFileTB
            // 
            this.s2PFileTB.Location = new System.Drawing.Point(12, 23);
            this.s2PFileTB.Name = "s2PFileTB";
            this.s2PFileTB.ReadOnly = true;
            this.s2PFileTB.Size = new System.Drawing.Size(217, 20);
            this.s2PFileTB.TabIndex = 17;
            // 
            // S2PFileRadioButton
            // 
            this.S2PFileRadioButton.AutoSize = true;
            this.S2PFileRadioButton.Location = new System.Drawing.Point(10, 140);
            this.S2PFileRadioButton.Name = "S2PFileRadioButton";
            this.S2PFileRadioButton.Size = new System.Drawing.Size(64, 17);
            this.S2PFileRadioButton.TabIndex = 48;
            this.S2PFileRadioButton.Text = "S2P File";
            this.S2PFileRadioButton.UseVisualStyleBackColor = true;
            this.S2PFileRadioButton.CheckedChanged += new System.EventHandler(this.outputReferenceType_CheckedChanged);
            // 
            // recallFileGrpBox
            // 
            this.recallFileGrpBox.Controls.Add(this.onePortClearAllFiles);
            this.recallFileGrpBox.Controls.Add(this.onePortFile2Clear);
            this.recallFileGrpBox.Controls.Add(this.onePortFile1Clear);
            this.recallFileGrpBox.Controls.Add(this.onePortFile2LO);
            this.recallFileGrpBox.Controls.Add(this.onePortFile2Sel);
            this.recallFileGrpBox.Controls.Add(this.onePortFile2Browse);
            this.recallFileGrpBox.Controls.Add(this.onePortFile1LO);
            this.recallFileGrpBox.Controls.Add(this.onePortFile1Sel);
            this.recallFileGrpBox.Controls.Add(this.onePortFile1Browse);
            this.recallFileGrpBox.Location = new System.Drawing.Point(6, 19);
            this.recallFileGrpBox.Name = "recallFileGrpBox";
            this.recallFileGrpBox.Size = new System.Drawing.Size(599, 110);
            this.recallFileGrpBox.TabIndex = 8;
            this.recallFileGrpBox.TabStop = false;
            this.recallFileGrpBox.Text = "Recall File(File1 represents the media/connector of DUT input and File2 represent" +
                "s the media/connector of DUT output)";
            // 
            // onePortClearAllFiles
            // 
            this.onePortClearAllFiles.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.onePortClearAllFiles.Location = new System.Drawing.Point(262, 79);
            this.onePortClearAllFiles.Name = "onePortClearAllFiles";
            this.onePortClearAllFiles.Size = new System.Drawing.Size(87, 25);
            this.onePortClearAllFiles.TabIndex = 22;
            this.onePortClearAllFiles.Text = "Clear All Files";
            this.onePortClearAllFiles.UseVisualStyleBackColor = true;
            this.onePortClearAllFiles.Click += new System.EventHandler(this.ClearAllFiles_Click);
            // 
            // onePortFile2Clear
            // 
            this.onePortFile2Clear.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.onePortFile2Clear.Location = new System.Drawing.Point(461, 42);
            this.onePortFile2Clear.Name = "onePortFile2Clear";
            this.onePortFile2Clear.Size = new System.Drawing.Size(87, 25);
            this.onePortFile2Clear.TabIndex = 19;
            this.onePortFile2Clear.Text = "Clear";
            this.onePortFile2Clear.UseVisualStyleBackColor = true;
            this.onePortFile2Clear.Click += new System.EventHandler(this.File2ClearBtn_Click);
            // 
            // onePortFile1Clear
            // 
            this.onePortFile1Clear.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.onePortFile1Clear.Location = new System.Drawing.Point(461, 16);
            this.onePortFile1Clear.Name = "onePortFile1Clear";
            this.onePortFile1Clear.Size = new System.Drawing.Size(87, 25);
            this.onePortFile1Clear.TabIndex = 18;
            this.onePortFile1Clear.Text = "Clear";
            this.onePortFile1Clear.UseVisualStyleBackColor = true;
            this.onePortFile1Clear.Click += new System.EventHandler(this.File1ClearBtn_Click);
            // 
            // onePortFile2LO
            // 
            this.onePortFile2LO.AutoSize = true;
            this.onePortFile2LO.Location = new System.Drawing.Point(10, 48);
            this.onePortFile2LO.Name = "onePortFile2LO";
            this.onePortFile2LO.Size = new System.Drawing.Size(99, 13);
            this.onePortFile2LO.TabIndex = 11;
            this.onePortFile2LO.Text = "File2 [DUT Output]:";
            // 
            // onePortFile2Sel
            // 
            this.onePortFile2Sel.Location = new System.Drawing.Point(134, 45);
            this.onePortFile2Sel.Name = "onePortFile2Sel";
            this.onePortFile2Sel.ReadOnly = true;
            this.onePortFile2Sel.Size = new System.Drawing.Size(215, 20);
            this.onePortFile2Sel.TabIndex = 9;
            this.onePortFile2Sel.Text = "Select file";
            // 
            // onePortFile2Browse
            // 
            this.onePortFile2Browse.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.onePortFile2Browse.Location = new System.Drawing.Point(368, 42);
            this.onePortFile2Browse.Name = "onePortFile2Browse";
            this.onePortFile2Browse.Size = new System.Drawing.Size(87, 25);
            this.onePortFile2Browse.TabIndex = 10;
            this.onePortFile2Browse.Text = "Browse";
            this.onePortFile2Browse.UseVisualStyleBackColor = true;
            this.onePortFile2Browse.Click += new System.EventHandler(this.File2BrowseBtn_Click);
            // 
            // onePortFile1LO
            // 
            this.onePortFile1LO.AutoSize = true;
            this.onePortFile1LO.Location = new System.Drawing.Point(10, 22);
            this.onePortFile1LO.Name = "onePortFile1LO";
            this.onePortFile1LO.Size = new System.Drawing.Size(91, 13);
            this.onePortFile1LO.TabIndex = 8;
            this.onePortFile1LO.Text = "File1 [DUT Input]:";
            // 
            // onePortFile1Sel
            // 
            this.onePortFile1Sel.Location = new System.Drawing.Point(134, 19);
            this.onePortFile1Sel.Name = "onePortFile1Sel";
            this.onePortFile1Sel.ReadOnly = true;
            this.onePortFile1Sel.Size = new System.Drawing.Size(215, 20);
            this.onePortFile1Sel.TabIndex = 6;
            this.onePortFile1Sel.Text = "Select file";
            // 
            // onePortFile1Browse
            // 
            this.onePortFile1Browse.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.onePortFile1Browse.Location = new System.Drawing.Point(368, 16);
            this.onePortFile1Browse.Name = "onePortFile1Browse";
            this.onePortFile1Browse.Size = new System.Drawing.Size(87, 25);
            this.onePortFile1Browse.TabIndex = 7;
            this.onePortFile1Browse.Text = "Browse";
            this.onePortFile1Browse.UseVisualStyleBackColor = true;
            this.onePortFile1Browse.Click += new System.EventHandler(this.File1BrowseBtn_Click);
            // 
            // statusToolStrip
            // 
            this.statusToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel});
            this.statusToolStrip.Location = new System.Drawing.Point(0, 576);
            this.statusToolStrip.Name = "statusToolStrip";
            this.statusToolStrip.Size = new System.Drawing.Size(693, 22);
            this.statusToolStrip.TabIndex = 3;
            this.statusToolStrip.Text = "statusStrip1";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(109, 17);
            this.toolStripStatusLabel.Text = "toolStripStatusLabel1";
            // 
            // performHybridCal
            // 
            this.performHybridCal.Location = new System.Drawing.Point(240, 527);
            this.performHybridCal.Name = "performHybridCal";
            this.performHybridCal.Size = new System.Drawing.Size(110, 45);
            this.performHybridCal.TabIndex = 4;
            this.performHybridCal.Text = "Perform Cal";
            this.performHybridCal.UseVisualStyleBackColor = true;
            this.performHybridCal.Click += new System.EventHandler(this.performHybridCal_Click);
            // 
            // closeBtn
            // 
            this.closeBtn.Location = new System.Drawing.Point(356, 527);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new System.Drawing.Size(110, 45);
            this.closeBtn.TabIndex = 5;
            this.closeBtn.Text = "Cancel";
            this.closeBtn.UseVisualStyleBackColor = true;
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // HybridCalSetup2PEnhancedMatchDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(697, 627);
            this.DialogName = "HybridCalSetup2PDlg";
            this.Name = "HybridCalSetup2PEnhancedMatchDlg";
            this.Text = "Hybrid Enhanced Match Cal Setup";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.setupPanel.ResumeLayout(false);
            this.useOnePortCalGrpBox.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tLineGrpBox.ResumeLayout(false);
            this.tLineGrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TDielectricPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TLossFreqPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TLossPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TLengthPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TImpedancePE)).EndInit();
            this.s2pFileGrpBox.ResumeLayout(false);
            this.s2pFileGrpBox.PerformLayout();
            this.recallFileGrpBox.ResumeLayout(false);
            this.recallFileGrpBox.PerformLayout();
            this.statusToolStrip.ResumeLayout(false);
            this.statusToolStrip.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Dielectric last chosen in the combo box. TDielectricComboBox_SelectedIndexChanged keeps
        /// it in step, and Perform Cal writes it to the transmission line.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.DielectricEnum DielectricSel
        {
            get{return dielectricSel;}
            set{dielectricSel = value;}
        }

        /// <summary>
        /// Maps a dielectric to its position in TDielectricComboBox.Items, so this order must match
        /// the designer list. Teflon gives 2, while Other and any unlisted value give 4, the Other
        /// entry.
        /// </summary>
        private int GetDielectricSelectedIndex(AC_MiddleTierPublic.MTEnum.DielectricEnum val)
        {
            int index = 0;
            switch (val)
            {
                case AC_MiddleTierPublic.MTEnum.DielectricEnum.Air:
                    index = 0;
                    break;
                case AC_MiddleTierPublic.MTEnum.DielectricEnum.Polyethylene:
                    index = 1;
                    break;
                case AC_MiddleTierPublic.MTEnum.DielectricEnum.Teflon:
                    index = 2;
                    break;
                case AC_MiddleTierPublic.MTEnum.DielectricEnum.MicroporousTeflon:
                    index = 3;
                    break;
                case AC_MiddleTierPublic.MTEnum.DielectricEnum.Other:
                default:
                    index = 4;
                    break;
            }

            return index;
        }

        /// <summary>
        /// Inverse of GetDielectricSelectedIndex: index 3 gives MicroporousTeflon, while 4, -1
        /// (nothing selected) or any other out-of-range index gives Other.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.DielectricEnum GetDielectricType(int val)
        {
            AC_MiddleTierPublic.MTEnum.DielectricEnum type = AC_MiddleTierPublic.MTEnum.DielectricEnum.Air;
            switch (val)
            {
                case 0:
                    type = AC_MiddleTierPublic.MTEnum.DielectricEnum.Air;
                    break;
                case 1:
                    type = AC_MiddleTierPublic.MTEnum.DielectricEnum.Polyethylene;
                    break;
                case 2:
                    type = AC_MiddleTierPublic.MTEnum.DielectricEnum.Teflon;
                    break;
                case 3:
                    type = AC_MiddleTierPublic.MTEnum.DielectricEnum.MicroporousTeflon;
                    break;
                case 4:
                default:
                    type = AC_MiddleTierPublic.MTEnum.DielectricEnum.Other;
                    break;
            }
            return type;
        }
        /// <summary>
        /// Returns the combo item text for a dielectric, spelled exactly as the designer strings;
        /// unlisted values give "Other".
        /// </summary>
        private string GetDielectricString(AC_MiddleTierPublic.MTEnum.DielectricEnum val)
        {
            string type = "Other";
            switch (val)
            {
                case AC_MiddleTierPublic.MTEnum.DielectricEnum.Air:
                    type = "Air(1.000649)";
                    break;
                case AC_MiddleTierPublic.MTEnum.DielectricEnum.Polyethylene:
                    type = "Polyethylene(2.26)";
                    break;
                case AC_MiddleTierPublic.MTEnum.DielectricEnum.Teflon:
                    type = "Teflon(2.10)";
                    break;
                case AC_MiddleTierPublic.MTEnum.DielectricEnum.MicroporousTeflon:
                    type = "MicroporousTeflon(1.69)";
                    break;
                case AC_MiddleTierPublic.MTEnum.DielectricEnum.Other:
                default:
                    type = "Other";
                    break;
            }
            return type;
        }
        /// <summary>
        /// Output adapter description type. Setting it always reshows the matching group box
        /// through UpdateBaseOnOutputRefType, even when the value is unchanged.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.OutputRefPlaneDifType RefPlaneDiffType
        {
            get { return refPlaneDiffType; }
            set 
            {
                refPlaneDiffType = value;
                UpdateBaseOnOutputRefType(value); 
            }
        }

        /// <summary>
        /// Status returned by the last calibration call; UpdateStatusLabel reads it to choose the
        /// message shown.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.HybridCalInputStatus ErrMsg
        {
            get {return errMsg;}
            set {errMsg = value;}
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            // protect against calling OnVisibleChanged prior to Channels being set in OnActivate
            if (Channels != null)
                SubscribeEvents(this.Visible);
        }
		/// <summary>
		/// Copies the hybrid-cal object's state into the controls. It reads HybridCalObj, so
		/// MTcalibrator must already be set, which SubscribeEvents does just before calling it.
		/// </summary>
		protected void updateLocalVariables()
		{
            updateFilePaths();
            // Checking a radio button raises outputReferenceType_CheckedChanged, which already
            // sets RefPlaneDiffType when the check state actually changes.
            if (HybridCalObj.RefPlaneDifType == MTEnum.OutputRefPlaneDifType.S2P_File)
                S2PFileRadioButton.Checked = true;
            else
                TLineRadioButton.Checked = true;

            // Also set explicitly because no CheckedChanged fires when the button was already
            // checked, and the group box visibility would otherwise not be refreshed.
            RefPlaneDiffType = HybridCalObj.RefPlaneDifType;
            // Runs after the group boxes are toggled. Changing the combo index inside it fires
            // TDielectricComboBox_SelectedIndexChanged, which sets DielectricSel and the
            // visibility of the Other value box.
            updateTLineVar();

            if (HybridCalObj.RevertS2PPort == true)
                this.revertSParamCheckBox.Checked = true;
            else
                this.revertSParamCheckBox.Checked = false;
		}

        /// <summary>
        /// Converts stored line values to display units. Length is multiplied by 1000 (0.0125
        /// becomes 12.5 in the mm box), loss is divided by 1000, and reference frequency is divided
        /// by 1e9 (2e9 becomes 2 GHz). Perform Cal applies the reverse factors.
        /// </summary>
        private void updateTLineVar()
        {
            // Assigning NumericUpDown.Value outside the control's Minimum..Maximum throws
            // ArgumentOutOfRangeException, so each stored value must convert to a number inside
            // the designer range of its box.
            this.TImpedancePE.Value = Convert.ToDecimal(HybridCalObj.TLine.LineImpedance);
            this.TLengthPE.Value = Convert.ToDecimal(HybridCalObj.TLine.Length * 1000);
            this.TLossPE.Value = Convert.ToDecimal(HybridCalObj.TLine.LineLoss/ 1000.0);
            this.TLossFreqPE.Value = Convert.ToDecimal(HybridCalObj.TLine.RefFrequency / 1e9);
            this.TDielectricComboBox.SelectedText = GetDielectricString(HybridCalObj.TLine.DielectricType);
            // The index, not the text, decides the selection; an unlisted dielectric lands on
            // Other at index 4.
            this.TDielectricComboBox.SelectedIndex = GetDielectricSelectedIndex(HybridCalObj.TLine.DielectricType);
            this.TDielectricPE.Value = Convert.ToDecimal(HybridCalObj.TLine.OtherDielectricVal);
        }

        /// <summary>
        /// Runs on each visibility change once Channels exists. Showing the dialog clears the
        /// status label, takes the active channel's application and RF calibrator, then reloads the
        /// controls, so edits not applied with Perform Cal are replaced when it is shown again.
        /// Hiding does nothing.
        /// </summary>
        protected void SubscribeEvents(bool subscribe)
        {
            if (subscribe)
            {
                toolStripStatusLabel.Text = " ";
                CurrentApp = Channels.ActiveChannel.CurrentApplication;
                MTcalibrator = Channels.ActiveChannel.TransmisionReflection.RFCalibrator;
                updateLocalVariables();
            }
            else
            {
            }
        }

        /// <summary>
        /// Calibrator of the active channel, set in SubscribeEvents. HybridCalObj and Perform Cal
        /// go through it, and it stays null until the dialog has been shown with Channels set.
        /// </summary>
        private IRFCalibrator MTcalibrator
        {
            get 
            {

                return calibrator;
            }
            set
            {
                calibrator = value;
            }
        }

        /// <summary>
        /// Setting the S2P path also shows it in the read-only text box, which is the only way that
        /// box changes.
        /// </summary>
        private string S2pFileName
        {
            get { return s2pFileName; }
            set { s2pFileName = value; s2PFileTB.Text = s2pFileName; }
        }

        /// <summary>
        /// Recall file for the DUT input; the setter keeps onePortFile1Sel showing the field's
        /// value.
        /// </summary>
        private string File1PathName
        {
            get 
            {
                return file1PathName; 
            }
            set 
            {
                file1PathName = value;
                onePortFile1Sel.Text = file1PathName; 
            }
        }

        /// <summary>
        /// Recall file for the DUT output, mirrored into onePortFile2Sel.
        /// </summary>
        private string File2PathName
        {
            get { return file2PathName; }
            set { file2PathName = value; onePortFile2Sel.Text = file2PathName; }
        }

        private RichTextBox instructionText;
        private Panel setupPanel;
        private GroupBox useOnePortCalGrpBox;
        private GroupBox recallFileGrpBox;
        private Label onePortFile2LO;
        private TextBox onePortFile2Sel;
        private Button onePortFile2Browse;
        private Label onePortFile1LO;
        private TextBox onePortFile1Sel;
        private Button onePortFile1Browse;
        private Button onePortClearAllFiles;
        private Button onePortFile2Clear;
        private Button onePortFile1Clear;
        private StatusStrip statusToolStrip;
        private ToolStripStatusLabel toolStripStatusLabel;
        private Button performHybridCal;
        private Button closeBtn;
        private GroupBox groupBox1;
        private GroupBox s2pFileGrpBox;
        private Button loadS2PButton;
        private TextBox s2PFileTB;
        private RadioButton S2PFileRadioButton;
        private GroupBox tLineGrpBox;
        private RadioButton TLineRadioButton;
        private Label TImpedanceLabel;
        private NumericUpDown TImpedancePE;
        private NumericUpDown TLengthPE;
        private Label TLengthLabel;
        private PictureBox psToMMPictureBox;
        private NumericUpDown TLossPE;
        private Label TLossLabel;
        protected NumericUpDown TLossFreqPE;
        protected Label TLossFrequencyLabel;
        private Label TDielectricLabel;
        private ComboBox TDielectricComboBox;
        private NumericUpDown TDielectricPE;
        private OpenFileDialog openFileDialog1;
        private Label s2pWarning;
        private CheckBox revertSParamCheckBox;
        /// <summary>
        /// Separate file dialog for .chx recall files, created in the constructor; openFileDialog1
        /// serves the S2P picker.
        /// </summary>
        private OpenFileDialog recallDialog;
        private MTEnum.HybridCalInputStatus errMsg;
        /// <summary>
        /// Builds the controls, then creates the recall file dialog used by GetPathName.
        /// </summary>
        public HybridCalSetup2PEnhancedMatchDlg()
        {
           // This call is required by the Windows Form Designer.
           InitializeComponent();
            recallDialog = new OpenFileDialog();
        }

        /// <summary>
        /// Paths start empty and the S2P name starts as a placeholder; all three are overwritten
        /// from the hybrid-cal object each time the dialog is shown.
        /// </summary>
        private string file1PathName = "";
        private string file2PathName = "";
        private string s2pFileName = "No File Loaded";
        private IRFCalibrator calibrator = null;
        /// <summary>
        /// Defaults that apply until the first load from the calibrator.
        /// </summary>
        private MTEnum.OutputRefPlaneDifType refPlaneDiffType = MTEnum.OutputRefPlaneDifType.S2P_File;
        private MTEnum.DielectricEnum dielectricSel = AC_MiddleTierPublic.MTEnum.DielectricEnum.Air;

        /// <summary>
        /// Goes through the properties, not the fields, so the text boxes show the loaded paths
        /// too.
        /// </summary>
        private void updateFilePaths()
        {
            File1PathName = HybridCalObj.File1InputDutPathName;
            File2PathName = HybridCalObj.File2OutputDutPathName;
            S2pFileName = HybridCalObj.S2PFilePath;
        }

        /// <summary>
        /// Hybrid enhanced-match settings held by the calibrator. Every access dereferences
        /// calibrator, so it throws NullReferenceException if used before SubscribeEvents has run.
        /// </summary>
        private IHybridEnhancedMatchCal HybridCalObj
        {
            get { return calibrator.HybridEnhancedMatchCal; }
        }

		/// <summary>
		/// Static, so the last folder browsed is shared by every instance of this dialog and by
		/// both the .chx and S2P pickers.
		/// </summary>
		private static string lastDirectory = null;

        /// <summary>
        /// Shows ErrMsg in the status strip, red for failures and green for OK. OK and most
        /// failures also raise a message box, while ABORTED and EmptyFileName only change the
        /// strip. A status with no case leaves the label text and color as they were before the
        /// call.
        /// </summary>
        private void UpdateStatusLabel()
        {
            switch (this.ErrMsg)
            {
                case MTEnum.HybridCalInputStatus.ABORTED:
                    {
                        toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                        toolStripStatusLabel.Text = "Exception occurred in calculation. Could be system in badState.";
                        break;
                    }
                case MTEnum.HybridCalInputStatus.OK:
                    {
                        toolStripStatusLabel.ForeColor = System.Drawing.Color.Green;
                        toolStripStatusLabel.Text = "Setup completed and validated. ";
                        System.Windows.Forms.MessageBox.Show(this, "Setup completed and validated.", "Success", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        break;
                    }
                case MTEnum.HybridCalInputStatus.CannnotMergeCal:
                    {
                        toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                        toolStripStatusLabel.Text = "MixerSetup in both files are not compatible.  Mixer setup in both files must be the same.";
                        System.Windows.Forms.MessageBox.Show(this, "MixerSetup in both files are not compatible.  Mixer setup in both files must be the same.", "Fail", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                    }
                case MTEnum.HybridCalInputStatus.EmptyFileName:
                    {
                        toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                        toolStripStatusLabel.Text = "One or more fileName(s) is empty. Files not saved";
                        break;
                    }
                case MTEnum.HybridCalInputStatus.FileIsInvalid:
                    {
                        toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                        toolStripStatusLabel.Text = "File is Invalid.";
                        System.Windows.Forms.MessageBox.Show(this, "File is Invalid.", "Fail.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                    }
                case MTEnum.HybridCalInputStatus.FrequencyMisMatch:
                    {
                        toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                        toolStripStatusLabel.Text = "Frequencies does not match.";
                        System.Windows.Forms.MessageBox.Show(this, "Frequencies must match for both files.", "Fail.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                    }
                case MTEnum.HybridCalInputStatus.InvalidCalType:
                    {
                        toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                        toolStripStatusLabel.Text = "Invalid cal type.";
                        System.Windows.Forms.MessageBox.Show(this, "Wrong cal Type, must have same caltype for both files.", "Fail.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                    }
                case MTEnum.HybridCalInputStatus.InvalidCalTypeInFile:
                    {
                        toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                        toolStripStatusLabel.Text = "Invalid cal type.";
                        System.Windows.Forms.MessageBox.Show(this, "Wrong cal Type, in file(s).", "Fail.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                    }
                case MTEnum.HybridCalInputStatus.InvalidCalTypeInFile1:
                    {
                        toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                        toolStripStatusLabel.Text = "File does not exist.";
                        System.Windows.Forms.MessageBox.Show(this, "Must have valid cal in file.", "Fail.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                    }
                case MTEnum.HybridCalInputStatus.NESportSelectionMisMatch:
                    {
                        toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                        toolStripStatusLabel.Text = "Invalid port selection.";
                        System.Windows.Forms.MessageBox.Show(this, "Port done in cal does not match selection.", "Fail.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                    }
                case MTEnum.HybridCalInputStatus.NumberOfFilesMissMatch:
                    {
                        toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                        toolStripStatusLabel.Text = "Invalid number of files needed or there is no file to load.";
                        System.Windows.Forms.MessageBox.Show(this, "Invalid number of files needed or there is no file to load.", "Fail.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                    }
                case MTEnum.HybridCalInputStatus.PortMisMatch:
                    {
                        toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                        toolStripStatusLabel.Text = "File is invalid.";
                        System.Windows.Forms.MessageBox.Show(this, "File is invalid. Possibly incompatible ports in file and current available ports.", "Fail.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                    }
                case MTEnum.HybridCalInputStatus.CannotConvert:
                    {
                        toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                        toolStripStatusLabel.Text = "File is invalid.";
                        System.Windows.Forms.MessageBox.Show(this, "Conversion Cal not supported for CalMerge", "Fail.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                    }
                 case MTEnum.HybridCalInputStatus.NotAvailable:
                    {
                        toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                        toolStripStatusLabel.Text = "Incompatible CalType and calPort selected.";
                        System.Windows.Forms.MessageBox.Show(this, "File is invalid. Not all criteria met to perform Hybrid cal.", "Fail.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                     }
                  case MTEnum.HybridCalInputStatus.PulseModeIncompatable:
                    {
                        toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                        toolStripStatusLabel.Text = "File is invalid.";
                        System.Windows.Forms.MessageBox.Show(this, "Pulse mode in files are not compatible.", "Fail.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                     }
                  case MTEnum.HybridCalInputStatus.IncompatableApplication:
                    {
                        toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                        toolStripStatusLabel.Text = "File is invalid.";
                        System.Windows.Forms.MessageBox.Show(this, "Incompatible application measurement in files.", "Fail.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                     }
                  case MTEnum.HybridCalInputStatus.CurrentApplicationFileMismatch:
                    {
                        toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                        toolStripStatusLabel.Text = "File is invalid.";
                        System.Windows.Forms.MessageBox.Show(this, "Current application selected does not match application in files.", "Fail.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                     }
            }
            // This re-enables the dialog after performHybridCal_Click disables it; that method's
            // finally block also re-enables it if the call throws.
            this.Enabled = true;
            this.Invalidate();
        }

        /// <summary>
        /// Counts the recall paths that are non-empty after trimming; "  " and "in.chx" give 1. It
        /// trims the fields directly, so the text boxes are not refreshed.
        /// </summary>
        private int GetNumFiles()
        {
            int numFiles = 0;
            file1PathName = file1PathName.Trim();
            file2PathName = file2PathName.Trim();
            if (file1PathName.Length > 0)
                numFiles++;
            if (file2PathName.Length > 0)
                numFiles++;

            return numFiles;
        }

        /// <summary>
        /// Writes the controls back to the hybrid-cal object, runs setup and calibration with the
        /// two recall paths, reports the status and closes on OK.
        /// </summary>
        private void performHybridCal_Click(object sender, System.EventArgs e)
        {
            try
            {
                toolStripStatusLabel.ForeColor = System.Drawing.Color.Blue;
                toolStripStatusLabel.Text = "Please Wait, Validating selections...";

               

                // The radio buttons, not RefPlaneDiffType, decide the type sent to the calibrator.
                if (S2PFileRadioButton.Checked)
                {
                    HybridCalObj.RefPlaneDifType = MTEnum.OutputRefPlaneDifType.S2P_File;
                }
                else
                {
                    HybridCalObj.RefPlaneDifType = MTEnum.OutputRefPlaneDifType.Trans_Line;
                }

                // The dielectric is set here from the combo index and again below through tline
                // from DielectricSel; the later assignment is the one that remains.
                HybridCalObj.TLine.DielectricType = GetDielectricType(this.TDielectricComboBox.SelectedIndex);
                HybridCalObj.TLine.OtherDielectricVal = Convert.ToDouble(this.TDielectricPE.Value);
                HybridCalObj.RevertS2PPort = revertSParamCheckBox.Checked;
                HybridCalObj.S2PFilePath = S2pFileName;
                // tline refers to the same TLine object; the following values are set through the
                // ITLineCkt interface.
                ITLineCkt tline = (HybridCalObj.TLine as ITLineCkt);
                // Reverse of updateTLineVar: 12.5 mm becomes 0.0125, loss is multiplied by 1000,
                // and 2 GHz becomes 2e9.
                tline.Length = Convert.ToDouble(this.TLengthPE.Value) / 1000.0;
                tline.LineImpedance = Convert.ToDouble(this.TImpedancePE.Value);
                tline.LineLoss = Convert.ToDouble(this.TLossPE.Value) * 1000.0;
                tline.RefFrequency = Convert.ToDouble(this.TLossFreqPE.Value) * 1E9;
                tline.DielectricType = DielectricSel;
                tline.OtherDielectricVal = Convert.ToDouble(this.TDielectricPE.Value);
                toolStripStatusLabel.Text = "Please Wait, Setting up hybrid cal setup in Progress...";
                // The dialog is disabled while the calibration runs. UpdateStatusLabel turns it
                // back on, and the finally block does so if the call throws.
                this.Enabled = false;
                // The recall paths go in as arguments rather than through HybridCalObj properties;
                // the returned status is kept in ErrMsg.
                ErrMsg = MTcalibrator.InputHybridEnhancedMatchCalSetupAndPerformCal(file1PathName, file2PathName);
                // UpdateStatusLabel touches controls, so it is marshalled to the UI thread if this
                // code is running on another thread.
                if (this.InvokeRequired) this.Invoke(new System.Windows.Forms.MethodInvoker(UpdateStatusLabel));
                else UpdateStatusLabel();
                // Closes only on OK, after the success message box is dismissed; on any other
                // status the dialog stays open for corrections.
                if (ErrMsg == MTEnum.HybridCalInputStatus.OK)
                    this.Close();
                
            }
            catch (System.IO.IOException ioe)
            {
                // I/O errors are shown to the user. Any other exception is only written to the
                // event log, which can leave the status strip showing the last progress text.
                System.Windows.Forms.MessageBox.Show(this, ioe.Message, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            catch (System.Exception ex)
            {
                WriteErrorToEventLog(ex);
            }
            finally
            {
                // Runs on every path, so the dialog is re-enabled and SendCommit set even when an
                // exception skipped UpdateStatusLabel.
                this.SendCommit = true;
                this.Enabled = true;
            }
        }

        private void closeBtn_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clearing through the properties also empties both text boxes.
        /// </summary>
        private void ClearAllFiles_Click(object sender, System.EventArgs e)
        {
            File1PathName = "";
            File2PathName = "";
        }

        private void File1BrowseBtn_Click(object sender, System.EventArgs e)
        {
            // GetPathName returns null on cancel or on a logged exception, and that null replaces
            // the current selection.
            File1PathName = GetPathName();
        }

        private void File2BrowseBtn_Click(object sender, System.EventArgs e)
        {
            File2PathName = GetPathName();
        }

        private void File1ClearBtn_Click(object sender, System.EventArgs e)
        {
            File1PathName = "";
        }

        private void File2ClearBtn_Click(object sender, System.EventArgs e)
        {
            File2PathName = "";
        }

        private String DataPath
        {
            get
            {
                // Data folder under the system's default data path. The pickers start here when no
                // valid last directory exists.
                return SystemControl.SystemPath.DefaultData + @"\Data";
            }
        }
       
        /// <summary>
        /// Opens the .chx recall picker and returns the chosen path, or null if the user cancels or
        /// an exception is logged.
        /// </summary>
        private string GetPathName()
        {
            string retVal = null;
            try
            {
                // Created up front so the picker always has an existing folder to start in.
                if (!Directory.Exists(DataPath))
                {
                    Directory.CreateDirectory(DataPath);
                }

                // Falls back to DataPath when nothing has been browsed yet or the remembered
                // folder no longer exists.
                if (lastDirectory == null || !Directory.Exists(lastDirectory))
                { lastDirectory = DataPath; }

                // Clearing FileName stops the previous choice from being preselected.
                recallDialog.FileName = "";
                recallDialog.InitialDirectory = lastDirectory;
                recallDialog.Title = "Select File";
                recallDialog.Filter = "(Channel Setup & Cal)(*.chx)|*.chx";
                recallDialog.FilterIndex = 1;
                // RestoreDirectory makes the file dialog restore the process's current directory
                // when it closes.
                recallDialog.RestoreDirectory = true;
                if (recallDialog.ShowDialog() == DialogResult.OK)
                {
                    retVal = recallDialog.FileName;
                    // Passes lastDirectory by reference so the helper can update it from the
                    // chosen file.
                    Globals.HelperClass.SetLastDirectoryPath(recallDialog.FileName, ref lastDirectory);
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in getting cal files.", ex);
            }
            return retVal;
        }

        /// <summary>
        /// Shared by both radio buttons. The button being unchecked also raises the event and is
        /// ignored, so only the newly checked one sets the type. The case strings must match the
        /// designer Name values.
        /// </summary>
        private void outputReferenceType_CheckedChanged(object sender, System.EventArgs e)
        {
            string name = ((RadioButton)sender).Name;
            if (((RadioButton)sender).Checked)
            {
                switch (name)
                {
                    case "TLineRadioButton":
                        RefPlaneDiffType = MTEnum.OutputRefPlaneDifType.Trans_Line;
                        break;
                    case "S2PFileRadioButton":
                        RefPlaneDiffType = MTEnum.OutputRefPlaneDifType.S2P_File;
                        break;
                }
            }
        }

        /// <summary>
        /// Shows exactly one of the adapter group boxes. For a transmission line, the custom
        /// dielectric box is shown only while Other (index 4) is selected.
        /// </summary>
        private void UpdateBaseOnOutputRefType(MTEnum.OutputRefPlaneDifType type)
        {
            if (type == MTEnum.OutputRefPlaneDifType.Trans_Line)
            {
                this.tLineGrpBox.Visible = true;
                this.s2pFileGrpBox.Visible = false;


                if (this.TDielectricComboBox.SelectedIndex == 4)
                {
                    this.TDielectricPE.Visible = true;
                }
                else
                { this.TDielectricPE.Visible = false; } 
            }
            else
            {
                this.tLineGrpBox.Visible = false; 
                this.s2pFileGrpBox.Visible = true;
            }
            
        }
        /// <summary>
        /// Opens the ps-to-mm conversion sub-dialog through the base class and copies its length
        /// into TLengthPE.
        /// </summary>
        private void psToMMPictureBox_Click_1(object sender, EventArgs e)
        {
            // pop up dialog to convert to mm instead.
          subDialogName = "ConvertPsToMmDialog";
		  changeDialog_Click(sender, e);

            try
            {
                // Any exception here is logged as info, and the length box keeps its value.
                decimal mmVal = Convert.ToDecimal(((ConvertpsTOmmDlg)DialogCollections[subDialogName]).LengthInMM);

                // Clamped to the control's range because assigning Value outside Minimum..Maximum
                // throws; a value above Maximum becomes Maximum.
                if (mmVal > this.TLengthPE.Maximum)
                {
                    mmVal = this.TLengthPE.Maximum;
                }
                else if (mmVal < this.TLengthPE.Minimum)
                {
                    mmVal = this.TLengthPE.Minimum;
                }
                this.TLengthPE.Value = mmVal;
            }
            catch (System.Exception ex)
            {
                this.WriteInfoToEventLog(ex.Message);
            }
        }

        /// <summary>
        /// Keeps DielectricSel in step with the combo and shows the numeric box only for Other
        /// (index 4); Perform Cal sends that box's value as OtherDielectricVal.
        /// </summary>
        private void TDielectricComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            DielectricSel = GetDielectricType(this.TDielectricComboBox.SelectedIndex);
            if (this.TDielectricComboBox.SelectedIndex == 4)
            {
                this.TDielectricPE.Visible = true;
            }
            else
            { this.TDielectricPE.Visible = false;  }
        }

        /// <summary>
        /// Picks an S2P file, sharing lastDirectory with the recall picker and creating DataPath if
        /// it is missing.
        /// </summary>
        private void loadS2PButton_Click(object sender, EventArgs e)
        {
            if (!Directory.Exists(DataPath))
            {
                Directory.CreateDirectory(DataPath);
            }

            if (lastDirectory == null || !Directory.Exists(lastDirectory))
            { lastDirectory = DataPath; }

            openFileDialog1.InitialDirectory = lastDirectory;
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "S2P file (.s2p)|*.s2p";
            openFileDialog1.FilterIndex = 1;
            // Any result other than Cancel updates S2pFileName and its text box; on Cancel the
            // previous file stays selected.
            if (openFileDialog1.ShowDialog() != DialogResult.Cancel)
            {
                S2pFileName = openFileDialog1.FileName;
                Globals.HelperClass.SetLastDirectoryPath(openFileDialog1.FileName, ref lastDirectory);
            }
        }
    }
}
