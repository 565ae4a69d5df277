using System.Windows.Forms;
using SolriFen.Globals;
using System.Drawing;
using SolriFen.TablesDialogsComponents.Tables;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    partial class SpectrumAnalysisSetupDlg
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
            if (disposing && components != null)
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
            this.InternalSource1GroupBox = new System.Windows.Forms.GroupBox();
            this.Source1Note = new System.Windows.Forms.Label();
            this.InternalSource1CWPanel = new System.Windows.Forms.Panel();
            this.Source1CWFreqPanel = new System.Windows.Forms.Panel();
            this.InternalSrc1CWValuePE = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
            this.InternalSrc1CWValueLO = new System.Windows.Forms.Label();
            this.InternalSource1CWOffRadioBtn = new System.Windows.Forms.RadioButton();
            this.InternalSource1CWOnRadioBtn = new System.Windows.Forms.RadioButton();
            this.InternalSource1CWModeLO = new System.Windows.Forms.Label();
            this.InternalSource1StatePanel = new System.Windows.Forms.Panel();
            this.InternalSource1InactiveRadioBtn = new System.Windows.Forms.RadioButton();
            this.InternalSource1ActiveRadioBtn = new System.Windows.Forms.RadioButton();
            this.InternalSource1StateLO = new System.Windows.Forms.Label();
            this.ModBBLabel = new System.Windows.Forms.Label();
            this.ModBBSelComboBox = new System.Windows.Forms.ComboBox();
            this.ModBBPanel = new System.Windows.Forms.Panel();
            this.MSNoteForModBB = new System.Windows.Forms.Label();
            this.InternalSrcControlGroupBox = new System.Windows.Forms.GroupBox();
            this.MSNoteForInternalSource = new System.Windows.Forms.Label();
            this.DualDrivePortGroupBox = new System.Windows.Forms.GroupBox();
            this.DualDrive14 = new System.Windows.Forms.RadioButton();
            this.DualDrive13 = new System.Windows.Forms.RadioButton();
            this.DualDrive23 = new System.Windows.Forms.RadioButton();
            this.DualDrive24 = new System.Windows.Forms.RadioButton();
            this.InternalSource2GroupBox = new System.Windows.Forms.GroupBox();
            this.Source2Note = new System.Windows.Forms.Label();
            this.InternalSource2CWPanel = new System.Windows.Forms.Panel();
            this.Source2CWFreqPanel = new System.Windows.Forms.Panel();
            this.InternalSrc2CWValuePE = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
            this.InternalSrc2CWValueLO = new System.Windows.Forms.Label();
            this.InternalSource2CWOffRadioBtn = new System.Windows.Forms.RadioButton();
            this.InternalSource2CWOnRadioBtn = new System.Windows.Forms.RadioButton();
            this.InternalSource2CWModeLO = new System.Windows.Forms.Label();
            this.InternalSource2StatePanel = new System.Windows.Forms.Panel();
            this.InternalSource2InactiveRadioBtn = new System.Windows.Forms.RadioButton();
            this.InternalSource2ActiveRadioBtn = new System.Windows.Forms.RadioButton();
            this.InternalSource2StateLO = new System.Windows.Forms.Label();
            this.CommonOffsetPanel = new System.Windows.Forms.Panel();
            this.CommonOffsetNote = new System.Windows.Forms.Label();
            this.EnableCommonOffsetCheckBox = new System.Windows.Forms.CheckBox();
            this.EnhancedSpurReductionCheckBox = new System.Windows.Forms.CheckBox();
            this.PhaseSynchronizationGrpBox = new System.Windows.Forms.GroupBox();
            this.PhaseSynchronizationValuePanel = new System.Windows.Forms.Panel();
            this.Src1MinusSrc2PhasePE = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
            this.Src1MinusSrc2PhaseLO = new System.Windows.Forms.Label();
            this.EnablePhaseSynchronizationCheckBox = new System.Windows.Forms.CheckBox();
            this.RBSSetupGroupBox = new System.Windows.Forms.GroupBox();
            this.RBWValuePanel = new System.Windows.Forms.Panel();
            this.RBWValuePE = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
            this.RBWValueLO = new System.Windows.Forms.Label();
            this.RBWRatioPanel = new System.Windows.Forms.Panel();
            this.RBWRatioPE = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
            this.RBWRatioLO = new System.Windows.Forms.Label();
            this.RBWSelectionPanel = new System.Windows.Forms.Panel();
            this.RBWManualRadioBtn = new System.Windows.Forms.RadioButton();
            this.RBWAutoRadioBtn = new System.Windows.Forms.RadioButton();
            this.SweepModeGrpBox = new System.Windows.Forms.GroupBox();
            this.ClassicalDetectionRadioBtn = new System.Windows.Forms.RadioButton();
            this.PointBaseRadioBtn = new System.Windows.Forms.RadioButton();
            this.ClassicalDetectionModeGrpBox = new System.Windows.Forms.GroupBox();
            this.MeanDetectionModeSel = new System.Windows.Forms.RadioButton();
            this.RMSDetectionModeSel = new System.Windows.Forms.RadioButton();
            this.MinimumDetectionModeSel = new System.Windows.Forms.RadioButton();
            this.PeakDetectionModeSel = new System.Windows.Forms.RadioButton();
            this.IFGainCheckBox = new System.Windows.Forms.CheckBox();
            this.ImageRejectionCheckBox = new System.Windows.Forms.CheckBox();
            this.cancelButton = new System.Windows.Forms.Button();
            this.DoneButton = new System.Windows.Forms.Button();
            this.FrequencyControlGroupBox = new System.Windows.Forms.GroupBox();
            this.NumberOfPointsPanel = new System.Windows.Forms.Panel();
            this.NumberOfPointsPE = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
            this.NumberOfPointsLabel = new System.Windows.Forms.Label();
            this.SpanFrequencyPanel = new System.Windows.Forms.Panel();
            this.SpanFrequencyLabel = new System.Windows.Forms.Label();
            this.SpanFrequencyPE = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
            this.CenterFrequencyPanel = new System.Windows.Forms.Panel();
            this.CenterFrequencyLabel = new System.Windows.Forms.Label();
            this.CenterFrequencyPE = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
            this.StopFrequencyPanel = new System.Windows.Forms.Panel();
            this.StopFrequencyLabel = new System.Windows.Forms.Label();
            this.StopFrequencyPE = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
            this.StartFrequencyPanel = new System.Windows.Forms.Panel();
            this.StartFrequencyLabel = new System.Windows.Forms.Label();
            this.StartFrequencyPE = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
            this.AdvanceLevelGroupBox = new System.Windows.Forms.GroupBox();
            this.ModBBSrcLevelingGroupBox = new System.Windows.Forms.GroupBox();
            this.ModBBRFLevelingRadioBtn = new System.Windows.Forms.RadioButton();
            this.ModBBIFLevelingRadioBtn = new System.Windows.Forms.RadioButton();
            this.ModBBSourceLevelingLO = new System.Windows.Forms.Label();
            this.ZeroSpanModeCheckBox = new System.Windows.Forms.CheckBox();
            this.ZeroSpanFreqPanel = new System.Windows.Forms.Panel();
            this.ZeroSpanFreqPE = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
            this.ZeroSpanFreqLO = new System.Windows.Forms.Label();
            this.TabPanel = new System.Windows.Forms.Panel();
            this.TabControl = new System.Windows.Forms.TabControl();
            this.SASettingTab = new System.Windows.Forms.TabPage();
            this.ImageRejectionNote = new System.Windows.Forms.Label();
            this.AdvancedControlTab = new System.Windows.Forms.TabPage();
            this.NumericTextBoxPanel = new System.Windows.Forms.Panel();
            this.NumericTextBoxToolStrip = new SolriFen.TextBoxComponents.TextBoxToolStrip();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.InternalSource1GroupBox.SuspendLayout();
            this.InternalSource1CWPanel.SuspendLayout();
            this.Source1CWFreqPanel.SuspendLayout();
            this.InternalSource1StatePanel.SuspendLayout();
            this.ModBBPanel.SuspendLayout();
            this.InternalSrcControlGroupBox.SuspendLayout();
            this.DualDrivePortGroupBox.SuspendLayout();
            this.InternalSource2GroupBox.SuspendLayout();
            this.InternalSource2CWPanel.SuspendLayout();
            this.Source2CWFreqPanel.SuspendLayout();
            this.InternalSource2StatePanel.SuspendLayout();
            this.CommonOffsetPanel.SuspendLayout();
            this.PhaseSynchronizationGrpBox.SuspendLayout();
            this.PhaseSynchronizationValuePanel.SuspendLayout();
            this.RBSSetupGroupBox.SuspendLayout();
            this.RBWValuePanel.SuspendLayout();
            this.RBWRatioPanel.SuspendLayout();
            this.RBWSelectionPanel.SuspendLayout();
            this.SweepModeGrpBox.SuspendLayout();
            this.ClassicalDetectionModeGrpBox.SuspendLayout();
            this.FrequencyControlGroupBox.SuspendLayout();
            this.NumberOfPointsPanel.SuspendLayout();
            this.SpanFrequencyPanel.SuspendLayout();
            this.CenterFrequencyPanel.SuspendLayout();
            this.StopFrequencyPanel.SuspendLayout();
            this.StartFrequencyPanel.SuspendLayout();
            this.AdvanceLevelGroupBox.SuspendLayout();
            this.ModBBSrcLevelingGroupBox.SuspendLayout();
            this.ZeroSpanFreqPanel.SuspendLayout();
            this.TabPanel.SuspendLayout();
            this.TabControl.SuspendLayout();
            this.SASettingTab.SuspendLayout();
            this.AdvancedControlTab.SuspendLayout();
            this.NumericTextBoxPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.NumericTextBoxPanel);
            this.scrollablePanel.Controls.Add(this.TabPanel);
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.DoneButton);
            this.scrollablePanel.Dock = System.Windows.Forms.DockStyle.None;
            this.scrollablePanel.Location = new System.Drawing.Point(0, 3);
            this.scrollablePanel.Margin = new System.Windows.Forms.Padding(2);
            this.scrollablePanel.Size = new System.Drawing.Size(934, 672);
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Margin = new System.Windows.Forms.Padding(2);
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(795, 626);
            this.toolStripContainer.Margin = new System.Windows.Forms.Padding(2);
            this.toolStripContainer.Size = new System.Drawing.Size(795, 626);
            // 
            // InternalSource1GroupBox
            // 
            this.InternalSource1GroupBox.Controls.Add(this.Source1Note);
            this.InternalSource1GroupBox.Controls.Add(this.InternalSource1CWPanel);
            this.InternalSource1GroupBox.Controls.Add(this.InternalSource1StatePanel);
            this.InternalSource1GroupBox.Location = new System.Drawing.Point(8, 30);
            this.InternalSource1GroupBox.Margin = new System.Windows.Forms.Padding(2);
            this.InternalSource1GroupBox.Name = "InternalSource1GroupBox";
            this.InternalSource1GroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.InternalSource1GroupBox.Size = new System.Drawing.Size(220, 163);
            this.InternalSource1GroupBox.TabIndex = 5;
            this.InternalSource1GroupBox.TabStop = false;
            this.InternalSource1GroupBox.Text = "Source 1";
            // 
            // Source1Note
            // 
            this.Source1Note.AutoSize = true;
            this.Source1Note.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Source1Note.ForeColor = System.Drawing.Color.Blue;
            this.Source1Note.Location = new System.Drawing.Point(4, 22);
            this.Source1Note.Name = "Source1Note";
            this.Source1Note.Size = new System.Drawing.Size(208, 13);
            this.Source1Note.TabIndex = 37;
            this.Source1Note.Text = "*Use only for aux modules employing RF1. ";
            // 
            // InternalSource1CWPanel
            // 
            this.InternalSource1CWPanel.Controls.Add(this.Source1CWFreqPanel);
            this.InternalSource1CWPanel.Controls.Add(this.InternalSource1CWOffRadioBtn);
            this.InternalSource1CWPanel.Controls.Add(this.InternalSource1CWOnRadioBtn);
            this.InternalSource1CWPanel.Controls.Add(this.InternalSource1CWModeLO);
            this.InternalSource1CWPanel.Location = new System.Drawing.Point(5, 77);
            this.InternalSource1CWPanel.Margin = new System.Windows.Forms.Padding(2);
            this.InternalSource1CWPanel.Name = "InternalSource1CWPanel";
            this.InternalSource1CWPanel.Size = new System.Drawing.Size(210, 70);
            this.InternalSource1CWPanel.TabIndex = 24;
            // 
            // Source1CWFreqPanel
            // 
            this.Source1CWFreqPanel.Controls.Add(this.InternalSrc1CWValuePE);
            this.Source1CWFreqPanel.Controls.Add(this.InternalSrc1CWValueLO);
            this.Source1CWFreqPanel.Location = new System.Drawing.Point(0, 38);
            this.Source1CWFreqPanel.Name = "Source1CWFreqPanel";
            this.Source1CWFreqPanel.Size = new System.Drawing.Size(205, 28);
            this.Source1CWFreqPanel.TabIndex = 25;
            // 
            // InternalSrc1CWValuePE
            // 
            this.InternalSrc1CWValuePE.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.InternalSrc1CWValuePE.BorderColor = System.Drawing.Color.Blue;
            this.InternalSrc1CWValuePE.DecimalPlaces = ((int)(0u));
            this.InternalSrc1CWValuePE.DecimalVal = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.InternalSrc1CWValuePE.FillRect = false;
            this.InternalSrc1CWValuePE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.InternalSrc1CWValuePE.IsSelected = false;
            this.InternalSrc1CWValuePE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.InternalSrc1CWValuePE.Location = new System.Drawing.Point(75, 4);
            this.InternalSrc1CWValuePE.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.InternalSrc1CWValuePE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.InternalSrc1CWValuePE.Name = "InternalSrc1CWValuePE";
            this.InternalSrc1CWValuePE.Size = new System.Drawing.Size(120, 21);
            this.InternalSrc1CWValuePE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.InternalSrc1CWValuePE.TabIndex = 25;
            this.InternalSrc1CWValuePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.InternalSrc1CWValuePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Freq;
            this.InternalSrc1CWValuePE.Text = "30 kHz";
            this.InternalSrc1CWValuePE.TextBoxLabel = "CW Freq[Src1]";
            this.InternalSrc1CWValuePE.ToolTipText = "";
            this.InternalSrc1CWValuePE.Enter += new System.EventHandler(this.TextBoxNumeric_Enter);
            // 
            // InternalSrc1CWValueLO
            // 
            this.InternalSrc1CWValueLO.AutoSize = true;
            this.InternalSrc1CWValueLO.Location = new System.Drawing.Point(2, 5);
            this.InternalSrc1CWValueLO.Name = "InternalSrc1CWValueLO";
            this.InternalSrc1CWValueLO.Size = new System.Drawing.Size(57, 15);
            this.InternalSrc1CWValueLO.TabIndex = 0;
            this.InternalSrc1CWValueLO.Text = "CW Freq:";
            // 
            // InternalSource1CWOffRadioBtn
            // 
            this.InternalSource1CWOffRadioBtn.AutoSize = true;
            this.InternalSource1CWOffRadioBtn.Location = new System.Drawing.Point(124, 12);
            this.InternalSource1CWOffRadioBtn.Margin = new System.Windows.Forms.Padding(2);
            this.InternalSource1CWOffRadioBtn.Name = "InternalSource1CWOffRadioBtn";
            this.InternalSource1CWOffRadioBtn.Size = new System.Drawing.Size(40, 19);
            this.InternalSource1CWOffRadioBtn.TabIndex = 23;
            this.InternalSource1CWOffRadioBtn.Text = "Off";
            this.InternalSource1CWOffRadioBtn.UseVisualStyleBackColor = true;
            // 
            // InternalSource1CWOnRadioBtn
            // 
            this.InternalSource1CWOnRadioBtn.AutoSize = true;
            this.InternalSource1CWOnRadioBtn.Checked = true;
            this.InternalSource1CWOnRadioBtn.Location = new System.Drawing.Point(44, 12);
            this.InternalSource1CWOnRadioBtn.Margin = new System.Windows.Forms.Padding(2);
            this.InternalSource1CWOnRadioBtn.Name = "InternalSource1CWOnRadioBtn";
            this.InternalSource1CWOnRadioBtn.Size = new System.Drawing.Size(41, 19);
            this.InternalSource1CWOnRadioBtn.TabIndex = 22;
            this.InternalSource1CWOnRadioBtn.TabStop = true;
            this.InternalSource1CWOnRadioBtn.Text = "On";
            this.InternalSource1CWOnRadioBtn.UseVisualStyleBackColor = true;
            this.InternalSource1CWOnRadioBtn.CheckedChanged += new System.EventHandler(this.InternalSource1CWRadioBtn_CheckedChanged);
            // 
            // InternalSource1CWModeLO
            // 
            this.InternalSource1CWModeLO.AutoSize = true;
            this.InternalSource1CWModeLO.Location = new System.Drawing.Point(1, 6);
            this.InternalSource1CWModeLO.Name = "InternalSource1CWModeLO";
            this.InternalSource1CWModeLO.Size = new System.Drawing.Size(42, 30);
            this.InternalSource1CWModeLO.TabIndex = 21;
            this.InternalSource1CWModeLO.Text = "CW\r\nMode:";
            // 
            // InternalSource1StatePanel
            // 
            this.InternalSource1StatePanel.Controls.Add(this.InternalSource1InactiveRadioBtn);
            this.InternalSource1StatePanel.Controls.Add(this.InternalSource1ActiveRadioBtn);
            this.InternalSource1StatePanel.Controls.Add(this.InternalSource1StateLO);
            this.InternalSource1StatePanel.Location = new System.Drawing.Point(5, 39);
            this.InternalSource1StatePanel.Margin = new System.Windows.Forms.Padding(2);
            this.InternalSource1StatePanel.Name = "InternalSource1StatePanel";
            this.InternalSource1StatePanel.Size = new System.Drawing.Size(211, 26);
            this.InternalSource1StatePanel.TabIndex = 23;
            this.InternalSource1StatePanel.Enter += new System.EventHandler(this.NoneTextBoxNumeric_Enter);
            // 
            // InternalSource1InactiveRadioBtn
            // 
            this.InternalSource1InactiveRadioBtn.AutoSize = true;
            this.InternalSource1InactiveRadioBtn.Checked = true;
            this.InternalSource1InactiveRadioBtn.Location = new System.Drawing.Point(124, 6);
            this.InternalSource1InactiveRadioBtn.Margin = new System.Windows.Forms.Padding(2);
            this.InternalSource1InactiveRadioBtn.Name = "InternalSource1InactiveRadioBtn";
            this.InternalSource1InactiveRadioBtn.Size = new System.Drawing.Size(66, 19);
            this.InternalSource1InactiveRadioBtn.TabIndex = 23;
            this.InternalSource1InactiveRadioBtn.TabStop = true;
            this.InternalSource1InactiveRadioBtn.Text = "Inactive";
            this.InternalSource1InactiveRadioBtn.UseVisualStyleBackColor = true;
            // 
            // InternalSource1ActiveRadioBtn
            // 
            this.InternalSource1ActiveRadioBtn.AutoSize = true;
            this.InternalSource1ActiveRadioBtn.Location = new System.Drawing.Point(44, 6);
            this.InternalSource1ActiveRadioBtn.Margin = new System.Windows.Forms.Padding(2);
            this.InternalSource1ActiveRadioBtn.Name = "InternalSource1ActiveRadioBtn";
            this.InternalSource1ActiveRadioBtn.Size = new System.Drawing.Size(56, 19);
            this.InternalSource1ActiveRadioBtn.TabIndex = 22;
            this.InternalSource1ActiveRadioBtn.Text = "Active";
            this.InternalSource1ActiveRadioBtn.UseVisualStyleBackColor = true;
            this.InternalSource1ActiveRadioBtn.CheckedChanged += new System.EventHandler(this.InternalSourceState_CheckedChanged);
            // 
            // InternalSource1StateLO
            // 
            this.InternalSource1StateLO.AutoSize = true;
            this.InternalSource1StateLO.Location = new System.Drawing.Point(1, 6);
            this.InternalSource1StateLO.Name = "InternalSource1StateLO";
            this.InternalSource1StateLO.Size = new System.Drawing.Size(38, 15);
            this.InternalSource1StateLO.TabIndex = 21;
            this.InternalSource1StateLO.Text = "State:";
            // 
            // ModBBLabel
            // 
            this.ModBBLabel.AutoSize = true;
            this.ModBBLabel.Location = new System.Drawing.Point(4, 18);
            this.ModBBLabel.Name = "ModBBLabel";
            this.ModBBLabel.Size = new System.Drawing.Size(76, 15);
            this.ModBBLabel.TabIndex = 19;
            this.ModBBLabel.Text = "Modular-BB:";
            // 
            // ModBBSelComboBox
            // 
            this.ModBBSelComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ModBBSelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ModBBSelComboBox.FormattingEnabled = true;
            this.ModBBSelComboBox.Items.AddRange(new object[] {
            "Off"});
            this.ModBBSelComboBox.Location = new System.Drawing.Point(88, 18);
            this.ModBBSelComboBox.Name = "ModBBSelComboBox";
            this.ModBBSelComboBox.Size = new System.Drawing.Size(179, 22);
            this.ModBBSelComboBox.TabIndex = 18;
            this.ModBBSelComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ModBBSel_DrawItem);
            this.ModBBSelComboBox.SelectedIndexChanged += new System.EventHandler(this.modBBSel_SelectedIndexChanged);
            // 
            // ModBBPanel
            // 
            this.ModBBPanel.Controls.Add(this.MSNoteForModBB);
            this.ModBBPanel.Controls.Add(this.ModBBLabel);
            this.ModBBPanel.Controls.Add(this.ModBBSelComboBox);
            this.ModBBPanel.Location = new System.Drawing.Point(8, 325);
            this.ModBBPanel.Margin = new System.Windows.Forms.Padding(2);
            this.ModBBPanel.Name = "ModBBPanel";
            this.ModBBPanel.Size = new System.Drawing.Size(293, 47);
            this.ModBBPanel.TabIndex = 20;
            // 
            // MSNoteForModBB
            // 
            this.MSNoteForModBB.AutoSize = true;
            this.MSNoteForModBB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.MSNoteForModBB.ForeColor = System.Drawing.Color.Blue;
            this.MSNoteForModBB.Location = new System.Drawing.Point(3, 2);
            this.MSNoteForModBB.Name = "MSNoteForModBB";
            this.MSNoteForModBB.Size = new System.Drawing.Size(278, 13);
            this.MSNoteForModBB.TabIndex = 37;
            this.MSNoteForModBB.Text = "*NOTE: changes here may impact Multiple Source Setup.";
            // 
            // InternalSrcControlGroupBox
            // 
            this.InternalSrcControlGroupBox.Controls.Add(this.MSNoteForInternalSource);
            this.InternalSrcControlGroupBox.Controls.Add(this.DualDrivePortGroupBox);
            this.InternalSrcControlGroupBox.Controls.Add(this.InternalSource2GroupBox);
            this.InternalSrcControlGroupBox.Controls.Add(this.InternalSource1GroupBox);
            this.InternalSrcControlGroupBox.Location = new System.Drawing.Point(313, 118);
            this.InternalSrcControlGroupBox.Margin = new System.Windows.Forms.Padding(2);
            this.InternalSrcControlGroupBox.Name = "InternalSrcControlGroupBox";
            this.InternalSrcControlGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.InternalSrcControlGroupBox.Size = new System.Drawing.Size(457, 254);
            this.InternalSrcControlGroupBox.TabIndex = 21;
            this.InternalSrcControlGroupBox.TabStop = false;
            this.InternalSrcControlGroupBox.Text = "Internal Source Control";
            // 
            // MSNoteForInternalSource
            // 
            this.MSNoteForInternalSource.AutoSize = true;
            this.MSNoteForInternalSource.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.MSNoteForInternalSource.ForeColor = System.Drawing.Color.Blue;
            this.MSNoteForInternalSource.Location = new System.Drawing.Point(6, 15);
            this.MSNoteForInternalSource.Name = "MSNoteForInternalSource";
            this.MSNoteForInternalSource.Size = new System.Drawing.Size(278, 13);
            this.MSNoteForInternalSource.TabIndex = 36;
            this.MSNoteForInternalSource.Text = "*NOTE: changes here may impact Multiple Source Setup.";
            // 
            // DualDrivePortGroupBox
            // 
            this.DualDrivePortGroupBox.Controls.Add(this.DualDrive14);
            this.DualDrivePortGroupBox.Controls.Add(this.DualDrive13);
            this.DualDrivePortGroupBox.Controls.Add(this.DualDrive23);
            this.DualDrivePortGroupBox.Controls.Add(this.DualDrive24);
            this.DualDrivePortGroupBox.Location = new System.Drawing.Point(9, 198);
            this.DualDrivePortGroupBox.Margin = new System.Windows.Forms.Padding(2);
            this.DualDrivePortGroupBox.Name = "DualDrivePortGroupBox";
            this.DualDrivePortGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.DualDrivePortGroupBox.Size = new System.Drawing.Size(440, 42);
            this.DualDrivePortGroupBox.TabIndex = 27;
            this.DualDrivePortGroupBox.TabStop = false;
            this.DualDrivePortGroupBox.Text = "Dual Drive Ports (Available only if both sources are set to Active.)";
            // 
            // DualDrive14
            // 
            this.DualDrive14.AutoSize = true;
            this.DualDrive14.Location = new System.Drawing.Point(359, 17);
            this.DualDrive14.Margin = new System.Windows.Forms.Padding(2);
            this.DualDrive14.Name = "DualDrive14";
            this.DualDrive14.Size = new System.Drawing.Size(43, 19);
            this.DualDrive14.TabIndex = 4;
            this.DualDrive14.Text = "1-4";
            this.DualDrive14.UseVisualStyleBackColor = true;
            // 
            // DualDrive13
            // 
            this.DualDrive13.AutoSize = true;
            this.DualDrive13.Checked = true;
            this.DualDrive13.Location = new System.Drawing.Point(8, 17);
            this.DualDrive13.Margin = new System.Windows.Forms.Padding(2);
            this.DualDrive13.Name = "DualDrive13";
            this.DualDrive13.Size = new System.Drawing.Size(43, 19);
            this.DualDrive13.TabIndex = 1;
            this.DualDrive13.TabStop = true;
            this.DualDrive13.Text = "1-3";
            this.DualDrive13.UseVisualStyleBackColor = true;
            // 
            // DualDrive23
            // 
            this.DualDrive23.AutoSize = true;
            this.DualDrive23.Location = new System.Drawing.Point(242, 17);
            this.DualDrive23.Margin = new System.Windows.Forms.Padding(2);
            this.DualDrive23.Name = "DualDrive23";
            this.DualDrive23.Size = new System.Drawing.Size(43, 19);
            this.DualDrive23.TabIndex = 3;
            this.DualDrive23.Text = "2-3";
            this.DualDrive23.UseVisualStyleBackColor = true;
            // 
            // DualDrive24
            // 
            this.DualDrive24.AutoSize = true;
            this.DualDrive24.Location = new System.Drawing.Point(125, 17);
            this.DualDrive24.Margin = new System.Windows.Forms.Padding(2);
            this.DualDrive24.Name = "DualDrive24";
            this.DualDrive24.Size = new System.Drawing.Size(43, 19);
            this.DualDrive24.TabIndex = 2;
            this.DualDrive24.Text = "2-4";
            this.DualDrive24.UseVisualStyleBackColor = true;
            // 
            // InternalSource2GroupBox
            // 
            this.InternalSource2GroupBox.Controls.Add(this.Source2Note);
            this.InternalSource2GroupBox.Controls.Add(this.InternalSource2CWPanel);
            this.InternalSource2GroupBox.Controls.Add(this.InternalSource2StatePanel);
            this.InternalSource2GroupBox.Location = new System.Drawing.Point(234, 30);
            this.InternalSource2GroupBox.Margin = new System.Windows.Forms.Padding(2);
            this.InternalSource2GroupBox.Name = "InternalSource2GroupBox";
            this.InternalSource2GroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.InternalSource2GroupBox.Size = new System.Drawing.Size(220, 163);
            this.InternalSource2GroupBox.TabIndex = 6;
            this.InternalSource2GroupBox.TabStop = false;
            this.InternalSource2GroupBox.Text = "Source 2";
            // 
            // Source2Note
            // 
            this.Source2Note.AutoSize = true;
            this.Source2Note.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Source2Note.ForeColor = System.Drawing.Color.Blue;
            this.Source2Note.Location = new System.Drawing.Point(5, 20);
            this.Source2Note.Name = "Source2Note";
            this.Source2Note.Size = new System.Drawing.Size(155, 13);
            this.Source2Note.TabIndex = 38;
            this.Source2Note.Text = "*Use for standard port modules.";
            // 
            // InternalSource2CWPanel
            // 
            this.InternalSource2CWPanel.Controls.Add(this.Source2CWFreqPanel);
            this.InternalSource2CWPanel.Controls.Add(this.InternalSource2CWOffRadioBtn);
            this.InternalSource2CWPanel.Controls.Add(this.InternalSource2CWOnRadioBtn);
            this.InternalSource2CWPanel.Controls.Add(this.InternalSource2CWModeLO);
            this.InternalSource2CWPanel.Location = new System.Drawing.Point(4, 79);
            this.InternalSource2CWPanel.Margin = new System.Windows.Forms.Padding(2);
            this.InternalSource2CWPanel.Name = "InternalSource2CWPanel";
            this.InternalSource2CWPanel.Size = new System.Drawing.Size(210, 70);
            this.InternalSource2CWPanel.TabIndex = 24;
            // 
            // Source2CWFreqPanel
            // 
            this.Source2CWFreqPanel.Controls.Add(this.InternalSrc2CWValuePE);
            this.Source2CWFreqPanel.Controls.Add(this.InternalSrc2CWValueLO);
            this.Source2CWFreqPanel.Location = new System.Drawing.Point(0, 38);
            this.Source2CWFreqPanel.Name = "Source2CWFreqPanel";
            this.Source2CWFreqPanel.Size = new System.Drawing.Size(205, 28);
            this.Source2CWFreqPanel.TabIndex = 26;
            // 
            // InternalSrc2CWValuePE
            // 
            this.InternalSrc2CWValuePE.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.InternalSrc2CWValuePE.BorderColor = System.Drawing.Color.Blue;
            this.InternalSrc2CWValuePE.DecimalPlaces = ((int)(0u));
            this.InternalSrc2CWValuePE.DecimalVal = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.InternalSrc2CWValuePE.FillRect = false;
            this.InternalSrc2CWValuePE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.InternalSrc2CWValuePE.IsSelected = false;
            this.InternalSrc2CWValuePE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.InternalSrc2CWValuePE.Location = new System.Drawing.Point(75, 4);
            this.InternalSrc2CWValuePE.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.InternalSrc2CWValuePE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.InternalSrc2CWValuePE.Name = "InternalSrc2CWValuePE";
            this.InternalSrc2CWValuePE.Size = new System.Drawing.Size(120, 21);
            this.InternalSrc2CWValuePE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.InternalSrc2CWValuePE.TabIndex = 25;
            this.InternalSrc2CWValuePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.InternalSrc2CWValuePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Freq;
            this.InternalSrc2CWValuePE.Text = "30 kHz";
            this.InternalSrc2CWValuePE.TextBoxLabel = "CW Freq[Src2]";
            this.InternalSrc2CWValuePE.ToolTipText = "";
            this.InternalSrc2CWValuePE.Enter += new System.EventHandler(this.TextBoxNumeric_Enter);
            // 
            // InternalSrc2CWValueLO
            // 
            this.InternalSrc2CWValueLO.AutoSize = true;
            this.InternalSrc2CWValueLO.Location = new System.Drawing.Point(2, 5);
            this.InternalSrc2CWValueLO.Name = "InternalSrc2CWValueLO";
            this.InternalSrc2CWValueLO.Size = new System.Drawing.Size(57, 15);
            this.InternalSrc2CWValueLO.TabIndex = 0;
            this.InternalSrc2CWValueLO.Text = "CW Freq:";
            // 
            // InternalSource2CWOffRadioBtn
            // 
            this.InternalSource2CWOffRadioBtn.AutoSize = true;
            this.InternalSource2CWOffRadioBtn.Location = new System.Drawing.Point(124, 12);
            this.InternalSource2CWOffRadioBtn.Margin = new System.Windows.Forms.Padding(2);
            this.InternalSource2CWOffRadioBtn.Name = "InternalSource2CWOffRadioBtn";
            this.InternalSource2CWOffRadioBtn.Size = new System.Drawing.Size(40, 19);
            this.InternalSource2CWOffRadioBtn.TabIndex = 23;
            this.InternalSource2CWOffRadioBtn.Text = "Off";
            this.InternalSource2CWOffRadioBtn.UseVisualStyleBackColor = true;
            // 
            // InternalSource2CWOnRadioBtn
            // 
            this.InternalSource2CWOnRadioBtn.AutoSize = true;
            this.InternalSource2CWOnRadioBtn.Checked = true;
            this.InternalSource2CWOnRadioBtn.Location = new System.Drawing.Point(44, 12);
            this.InternalSource2CWOnRadioBtn.Margin = new System.Windows.Forms.Padding(2);
            this.InternalSource2CWOnRadioBtn.Name = "InternalSource2CWOnRadioBtn";
            this.InternalSource2CWOnRadioBtn.Size = new System.Drawing.Size(41, 19);
            this.InternalSource2CWOnRadioBtn.TabIndex = 22;
            this.InternalSource2CWOnRadioBtn.TabStop = true;
            this.InternalSource2CWOnRadioBtn.Text = "On";
            this.InternalSource2CWOnRadioBtn.UseVisualStyleBackColor = true;
            this.InternalSource2CWOnRadioBtn.CheckedChanged += new System.EventHandler(this.InternalSource2CWRadioBtn_CheckedChanged);
            // 
            // InternalSource2CWModeLO
            // 
            this.InternalSource2CWModeLO.AutoSize = true;
            this.InternalSource2CWModeLO.Location = new System.Drawing.Point(1, 6);
            this.InternalSource2CWModeLO.Name = "InternalSource2CWModeLO";
            this.InternalSource2CWModeLO.Size = new System.Drawing.Size(42, 30);
            this.InternalSource2CWModeLO.TabIndex = 21;
            this.InternalSource2CWModeLO.Text = "CW \r\nMode:";
            // 
            // InternalSource2StatePanel
            // 
            this.InternalSource2StatePanel.Controls.Add(this.InternalSource2InactiveRadioBtn);
            this.InternalSource2StatePanel.Controls.Add(this.InternalSource2ActiveRadioBtn);
            this.InternalSource2StatePanel.Controls.Add(this.InternalSource2StateLO);
            this.InternalSource2StatePanel.Location = new System.Drawing.Point(4, 39);
            this.InternalSource2StatePanel.Margin = new System.Windows.Forms.Padding(2);
            this.InternalSource2StatePanel.Name = "InternalSource2StatePanel";
            this.InternalSource2StatePanel.Size = new System.Drawing.Size(211, 26);
            this.InternalSource2StatePanel.TabIndex = 23;
            this.InternalSource2StatePanel.Enter += new System.EventHandler(this.NoneTextBoxNumeric_Enter);
            // 
            // InternalSource2InactiveRadioBtn
            // 
            this.InternalSource2InactiveRadioBtn.AutoSize = true;
            this.InternalSource2InactiveRadioBtn.Checked = true;
            this.InternalSource2InactiveRadioBtn.Location = new System.Drawing.Point(124, 6);
            this.InternalSource2InactiveRadioBtn.Margin = new System.Windows.Forms.Padding(2);
            this.InternalSource2InactiveRadioBtn.Name = "InternalSource2InactiveRadioBtn";
            this.InternalSource2InactiveRadioBtn.Size = new System.Drawing.Size(66, 19);
            this.InternalSource2InactiveRadioBtn.TabIndex = 23;
            this.InternalSource2InactiveRadioBtn.TabStop = true;
            this.InternalSource2InactiveRadioBtn.Text = "Inactive";
            this.InternalSource2InactiveRadioBtn.UseVisualStyleBackColor = true;
            // 
            // InternalSource2ActiveRadioBtn
            // 
            this.InternalSource2ActiveRadioBtn.AutoSize = true;
            this.InternalSource2ActiveRadioBtn.Location = new System.Drawing.Point(44, 6);
            this.InternalSource2ActiveRadioBtn.Margin = new System.Windows.Forms.Padding(2);
            this.InternalSource2ActiveRadioBtn.Name = "InternalSource2ActiveRadioBtn";
            this.InternalSource2ActiveRadioBtn.Size = new System.Drawing.Size(56, 19);
            this.InternalSource2ActiveRadioBtn.TabIndex = 22;
            this.InternalSource2ActiveRadioBtn.Text = "Active";
            this.InternalSource2ActiveRadioBtn.UseVisualStyleBackColor = true;
            this.InternalSource2ActiveRadioBtn.CheckedChanged += new System.EventHandler(this.InternalSourceState_CheckedChanged);
            // 
            // InternalSource2StateLO
            // 
            this.InternalSource2StateLO.AutoSize = true;
            this.InternalSource2StateLO.Location = new System.Drawing.Point(1, 6);
            this.InternalSource2StateLO.Name = "InternalSource2StateLO";
            this.InternalSource2StateLO.Size = new System.Drawing.Size(38, 15);
            this.InternalSource2StateLO.TabIndex = 21;
            this.InternalSource2StateLO.Text = "State:";
            // 
            // CommonOffsetPanel
            // 
            this.CommonOffsetPanel.Controls.Add(this.CommonOffsetNote);
            this.CommonOffsetPanel.Controls.Add(this.EnableCommonOffsetCheckBox);
            this.CommonOffsetPanel.Location = new System.Drawing.Point(9, 17);
            this.CommonOffsetPanel.Margin = new System.Windows.Forms.Padding(2);
            this.CommonOffsetPanel.Name = "CommonOffsetPanel";
            this.CommonOffsetPanel.Size = new System.Drawing.Size(322, 41);
            this.CommonOffsetPanel.TabIndex = 26;
            // 
            // CommonOffsetNote
            // 
            this.CommonOffsetNote.AutoSize = true;
            this.CommonOffsetNote.ForeColor = System.Drawing.SystemColors.Highlight;
            this.CommonOffsetNote.Location = new System.Drawing.Point(2, 22);
            this.CommonOffsetNote.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.CommonOffsetNote.Name = "CommonOffsetNote";
            this.CommonOffsetNote.Size = new System.Drawing.Size(248, 15);
            this.CommonOffsetNote.TabIndex = 4;
            this.CommonOffsetNote.Text = "(Req. Int. Srcs to be ~<15MHz for Receivers)";
            // 
            // EnableCommonOffsetCheckBox
            // 
            this.EnableCommonOffsetCheckBox.AutoSize = true;
            this.EnableCommonOffsetCheckBox.Location = new System.Drawing.Point(3, 3);
            this.EnableCommonOffsetCheckBox.Name = "EnableCommonOffsetCheckBox";
            this.EnableCommonOffsetCheckBox.Size = new System.Drawing.Size(153, 19);
            this.EnableCommonOffsetCheckBox.TabIndex = 3;
            this.EnableCommonOffsetCheckBox.Text = "Enable Common Offset";
            this.EnableCommonOffsetCheckBox.UseVisualStyleBackColor = true;
            // 
            // EnhancedSpurReductionCheckBox
            // 
            this.EnhancedSpurReductionCheckBox.AutoSize = true;
            this.EnhancedSpurReductionCheckBox.Location = new System.Drawing.Point(313, 430);
            this.EnhancedSpurReductionCheckBox.Name = "EnhancedSpurReductionCheckBox";
            this.EnhancedSpurReductionCheckBox.Size = new System.Drawing.Size(170, 19);
            this.EnhancedSpurReductionCheckBox.TabIndex = 25;
            this.EnhancedSpurReductionCheckBox.Text = "Enhanced Spur Reduction";
            this.EnhancedSpurReductionCheckBox.UseVisualStyleBackColor = true;
            // 
            // PhaseSynchronizationGrpBox
            // 
            this.PhaseSynchronizationGrpBox.Controls.Add(this.PhaseSynchronizationValuePanel);
            this.PhaseSynchronizationGrpBox.Controls.Add(this.EnablePhaseSynchronizationCheckBox);
            this.PhaseSynchronizationGrpBox.Location = new System.Drawing.Point(9, 63);
            this.PhaseSynchronizationGrpBox.Margin = new System.Windows.Forms.Padding(2);
            this.PhaseSynchronizationGrpBox.Name = "PhaseSynchronizationGrpBox";
            this.PhaseSynchronizationGrpBox.Padding = new System.Windows.Forms.Padding(2);
            this.PhaseSynchronizationGrpBox.Size = new System.Drawing.Size(405, 56);
            this.PhaseSynchronizationGrpBox.TabIndex = 24;
            this.PhaseSynchronizationGrpBox.TabStop = false;
            this.PhaseSynchronizationGrpBox.Text = "Phase Synchronization";
            // 
            // PhaseSynchronizationValuePanel
            // 
            this.PhaseSynchronizationValuePanel.Controls.Add(this.Src1MinusSrc2PhasePE);
            this.PhaseSynchronizationValuePanel.Controls.Add(this.Src1MinusSrc2PhaseLO);
            this.PhaseSynchronizationValuePanel.Location = new System.Drawing.Point(196, 18);
            this.PhaseSynchronizationValuePanel.Name = "PhaseSynchronizationValuePanel";
            this.PhaseSynchronizationValuePanel.Size = new System.Drawing.Size(204, 28);
            this.PhaseSynchronizationValuePanel.TabIndex = 11;
            // 
            // Src1MinusSrc2PhasePE
            // 
            this.Src1MinusSrc2PhasePE.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.Src1MinusSrc2PhasePE.BorderColor = System.Drawing.Color.Blue;
            this.Src1MinusSrc2PhasePE.DecimalPlaces = ((int)(0u));
            this.Src1MinusSrc2PhasePE.DecimalVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.Src1MinusSrc2PhasePE.FillRect = false;
            this.Src1MinusSrc2PhasePE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Src1MinusSrc2PhasePE.IsSelected = false;
            this.Src1MinusSrc2PhasePE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.Src1MinusSrc2PhasePE.Location = new System.Drawing.Point(100, 2);
            this.Src1MinusSrc2PhasePE.MaximumVal = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.Src1MinusSrc2PhasePE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.Src1MinusSrc2PhasePE.Name = "Src1MinusSrc2PhasePE";
            this.Src1MinusSrc2PhasePE.Size = new System.Drawing.Size(100, 21);
            this.Src1MinusSrc2PhasePE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Src1MinusSrc2PhasePE.TabIndex = 24;
            this.Src1MinusSrc2PhasePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.DegreeSym;
            this.Src1MinusSrc2PhasePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Degree;
            this.Src1MinusSrc2PhasePE.Text = "0  °";
            this.Src1MinusSrc2PhasePE.TextAlign = HorizontalAlignment.Center;
            this.Src1MinusSrc2PhasePE.TextBoxLabel = "Src1-Src2 Phase";
            this.Src1MinusSrc2PhasePE.ToolTipText = "";
            this.Src1MinusSrc2PhasePE.Enter += new System.EventHandler(this.TextBoxNumeric_Enter);
            // 
            // Src1MinusSrc2PhaseLO
            // 
            this.Src1MinusSrc2PhaseLO.AutoSize = true;
            this.Src1MinusSrc2PhaseLO.Location = new System.Drawing.Point(2, 5);
            this.Src1MinusSrc2PhaseLO.Name = "Src1MinusSrc2PhaseLO";
            this.Src1MinusSrc2PhaseLO.Size = new System.Drawing.Size(99, 15);
            this.Src1MinusSrc2PhaseLO.TabIndex = 0;
            this.Src1MinusSrc2PhaseLO.Text = "Src1-Src2 Phase";
            // 
            // EnablePhaseSynchronizationCheckBox
            // 
            this.EnablePhaseSynchronizationCheckBox.AutoSize = true;
            this.EnablePhaseSynchronizationCheckBox.Location = new System.Drawing.Point(3, 22);
            this.EnablePhaseSynchronizationCheckBox.Name = "EnablePhaseSynchronizationCheckBox";
            this.EnablePhaseSynchronizationCheckBox.Size = new System.Drawing.Size(193, 19);
            this.EnablePhaseSynchronizationCheckBox.TabIndex = 2;
            this.EnablePhaseSynchronizationCheckBox.Text = "Enable Phase Synchronization";
            this.EnablePhaseSynchronizationCheckBox.UseVisualStyleBackColor = true;
            this.EnablePhaseSynchronizationCheckBox.CheckedChanged += new System.EventHandler(this.EnablePhaseSynchronizationCheckBox_CheckedChanged);
            // 
            // RBSSetupGroupBox
            // 
            this.RBSSetupGroupBox.Controls.Add(this.RBWValuePanel);
            this.RBSSetupGroupBox.Controls.Add(this.RBWRatioPanel);
            this.RBSSetupGroupBox.Controls.Add(this.RBWSelectionPanel);
            this.RBSSetupGroupBox.Location = new System.Drawing.Point(4, 206);
            this.RBSSetupGroupBox.Margin = new System.Windows.Forms.Padding(2);
            this.RBSSetupGroupBox.Name = "RBSSetupGroupBox";
            this.RBSSetupGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.RBSSetupGroupBox.Size = new System.Drawing.Size(293, 115);
            this.RBSSetupGroupBox.TabIndex = 22;
            this.RBSSetupGroupBox.TabStop = false;
            this.RBSSetupGroupBox.Text = "RBW Setup";
            // 
            // RBWValuePanel
            // 
            this.RBWValuePanel.Controls.Add(this.RBWValuePE);
            this.RBWValuePanel.Controls.Add(this.RBWValueLO);
            this.RBWValuePanel.Location = new System.Drawing.Point(5, 84);
            this.RBWValuePanel.Name = "RBWValuePanel";
            this.RBWValuePanel.Size = new System.Drawing.Size(268, 25);
            this.RBWValuePanel.TabIndex = 13;
            // 
            // RBWValuePE
            // 
            this.RBWValuePE.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.RBWValuePE.BorderColor = System.Drawing.Color.Blue;
            this.RBWValuePE.DecimalPlaces = ((int)(0u));
            this.RBWValuePE.DecimalVal = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.RBWValuePE.FillRect = false;
            this.RBWValuePE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RBWValuePE.IsSelected = false;
            this.RBWValuePE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.RBWValuePE.Location = new System.Drawing.Point(139, 2);
            this.RBWValuePE.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.RBWValuePE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.RBWValuePE.Name = "RBWValuePE";
            this.RBWValuePE.Size = new System.Drawing.Size(122, 21);
            this.RBWValuePE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.RBWValuePE.TabIndex = 25;
            this.RBWValuePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.RBWValuePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Freq;
            this.RBWValuePE.Text = "30 kHz";
            this.RBWValuePE.TextBoxLabel = "RBW";
            this.RBWValuePE.ToolTipText = "";
            this.RBWValuePE.Enter += new System.EventHandler(this.TextBoxNumeric_Enter);
            // 
            // RBWValueLO
            // 
            this.RBWValueLO.AutoSize = true;
            this.RBWValueLO.Location = new System.Drawing.Point(2, 5);
            this.RBWValueLO.Name = "RBWValueLO";
            this.RBWValueLO.Size = new System.Drawing.Size(38, 15);
            this.RBWValueLO.TabIndex = 0;
            this.RBWValueLO.Text = "RBW ";
            // 
            // RBWRatioPanel
            // 
            this.RBWRatioPanel.Controls.Add(this.RBWRatioPE);
            this.RBWRatioPanel.Controls.Add(this.RBWRatioLO);
            this.RBWRatioPanel.Location = new System.Drawing.Point(5, 50);
            this.RBWRatioPanel.Name = "RBWRatioPanel";
            this.RBWRatioPanel.Size = new System.Drawing.Size(268, 28);
            this.RBWRatioPanel.TabIndex = 12;
            // 
            // RBWRatioPE
            // 
            this.RBWRatioPE.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.RBWRatioPE.BorderColor = System.Drawing.Color.Blue;
            this.RBWRatioPE.DecimalPlaces = ((int)(0u));
            this.RBWRatioPE.DecimalVal = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.RBWRatioPE.FillRect = false;
            this.RBWRatioPE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RBWRatioPE.IsSelected = false;
            this.RBWRatioPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.RBWRatioPE.Location = new System.Drawing.Point(187, 3);
            this.RBWRatioPE.MaximumVal = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.RBWRatioPE.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.RBWRatioPE.Name = "RBWRatioPE";
            this.RBWRatioPE.Size = new System.Drawing.Size(74, 21);
            this.RBWRatioPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.RBWRatioPE.TabIndex = 25;
            this.RBWRatioPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.DegreeSym;
            this.RBWRatioPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Specialized;
            this.RBWRatioPE.Text = "30   ";
            this.RBWRatioPE.TextAlign = HorizontalAlignment.Center;
            this.RBWRatioPE.TextBoxLabel = "Span/RBW Ratio";
            this.RBWRatioPE.ToolTipText = "";
            this.RBWRatioPE.Enter += new System.EventHandler(this.TextBoxNumeric_Enter);
            // 
            // RBWRatioLO
            // 
            this.RBWRatioLO.AutoSize = true;
            this.RBWRatioLO.Location = new System.Drawing.Point(2, 5);
            this.RBWRatioLO.Name = "RBWRatioLO";
            this.RBWRatioLO.Size = new System.Drawing.Size(149, 15);
            this.RBWRatioLO.TabIndex = 0;
            this.RBWRatioLO.Text = "Span/RBW Ratio (1-1000)";
            // 
            // RBWSelectionPanel
            // 
            this.RBWSelectionPanel.Controls.Add(this.RBWManualRadioBtn);
            this.RBWSelectionPanel.Controls.Add(this.RBWAutoRadioBtn);
            this.RBWSelectionPanel.Location = new System.Drawing.Point(5, 19);
            this.RBWSelectionPanel.Margin = new System.Windows.Forms.Padding(2);
            this.RBWSelectionPanel.Name = "RBWSelectionPanel";
            this.RBWSelectionPanel.Size = new System.Drawing.Size(268, 24);
            this.RBWSelectionPanel.TabIndex = 0;
            // 
            // RBWManualRadioBtn
            // 
            this.RBWManualRadioBtn.AutoSize = true;
            this.RBWManualRadioBtn.Checked = true;
            this.RBWManualRadioBtn.Location = new System.Drawing.Point(138, 2);
            this.RBWManualRadioBtn.Margin = new System.Windows.Forms.Padding(2);
            this.RBWManualRadioBtn.Name = "RBWManualRadioBtn";
            this.RBWManualRadioBtn.Size = new System.Drawing.Size(67, 19);
            this.RBWManualRadioBtn.TabIndex = 2;
            this.RBWManualRadioBtn.TabStop = true;
            this.RBWManualRadioBtn.Text = "Manual";
            this.RBWManualRadioBtn.UseVisualStyleBackColor = true;
            // 
            // RBWAutoRadioBtn
            // 
            this.RBWAutoRadioBtn.AutoSize = true;
            this.RBWAutoRadioBtn.Location = new System.Drawing.Point(2, 2);
            this.RBWAutoRadioBtn.Margin = new System.Windows.Forms.Padding(2);
            this.RBWAutoRadioBtn.Name = "RBWAutoRadioBtn";
            this.RBWAutoRadioBtn.Size = new System.Drawing.Size(49, 19);
            this.RBWAutoRadioBtn.TabIndex = 1;
            this.RBWAutoRadioBtn.Text = "Auto";
            this.RBWAutoRadioBtn.UseVisualStyleBackColor = true;
            this.RBWAutoRadioBtn.CheckedChanged += new System.EventHandler(this.RBWAutoRadioBtn_CheckedChanged);
            // 
            // SweepModeGrpBox
            // 
            this.SweepModeGrpBox.Controls.Add(this.ClassicalDetectionRadioBtn);
            this.SweepModeGrpBox.Controls.Add(this.PointBaseRadioBtn);
            this.SweepModeGrpBox.Controls.Add(this.ClassicalDetectionModeGrpBox);
            this.SweepModeGrpBox.Location = new System.Drawing.Point(313, 11);
            this.SweepModeGrpBox.Name = "SweepModeGrpBox";
            this.SweepModeGrpBox.Size = new System.Drawing.Size(456, 94);
            this.SweepModeGrpBox.TabIndex = 23;
            this.SweepModeGrpBox.TabStop = false;
            this.SweepModeGrpBox.Text = "Sweep Mode";
            // 
            // ClassicalDetectionRadioBtn
            // 
            this.ClassicalDetectionRadioBtn.AutoSize = true;
            this.ClassicalDetectionRadioBtn.Checked = true;
            this.ClassicalDetectionRadioBtn.Location = new System.Drawing.Point(8, 25);
            this.ClassicalDetectionRadioBtn.Name = "ClassicalDetectionRadioBtn";
            this.ClassicalDetectionRadioBtn.Size = new System.Drawing.Size(280, 19);
            this.ClassicalDetectionRadioBtn.TabIndex = 1;
            this.ClassicalDetectionRadioBtn.TabStop = true;
            this.ClassicalDetectionRadioBtn.Text = "(Classical) Detected Spectrum Analyzer Sweep";
            this.ClassicalDetectionRadioBtn.UseVisualStyleBackColor = true;
            this.ClassicalDetectionRadioBtn.CheckedChanged += new System.EventHandler(this.ClassicalDetectionRadioBtn_CheckedChanged);
            // 
            // PointBaseRadioBtn
            // 
            this.PointBaseRadioBtn.AutoSize = true;
            this.PointBaseRadioBtn.Location = new System.Drawing.Point(8, 64);
            this.PointBaseRadioBtn.Name = "PointBaseRadioBtn";
            this.PointBaseRadioBtn.Size = new System.Drawing.Size(257, 19);
            this.PointBaseRadioBtn.TabIndex = 0;
            this.PointBaseRadioBtn.Text = "(VNA-like) Measure at specified points only";
            this.PointBaseRadioBtn.UseVisualStyleBackColor = true;
            // 
            // ClassicalDetectionModeGrpBox
            // 
            this.ClassicalDetectionModeGrpBox.Controls.Add(this.MeanDetectionModeSel);
            this.ClassicalDetectionModeGrpBox.Controls.Add(this.RMSDetectionModeSel);
            this.ClassicalDetectionModeGrpBox.Controls.Add(this.MinimumDetectionModeSel);
            this.ClassicalDetectionModeGrpBox.Controls.Add(this.PeakDetectionModeSel);
            this.ClassicalDetectionModeGrpBox.Location = new System.Drawing.Point(293, 13);
            this.ClassicalDetectionModeGrpBox.Name = "ClassicalDetectionModeGrpBox";
            this.ClassicalDetectionModeGrpBox.Size = new System.Drawing.Size(155, 75);
            this.ClassicalDetectionModeGrpBox.TabIndex = 24;
            this.ClassicalDetectionModeGrpBox.TabStop = false;
            this.ClassicalDetectionModeGrpBox.Text = "Detection Mode ";
            // 
            // MeanDetectionModeSel
            // 
            this.MeanDetectionModeSel.AutoSize = true;
            this.MeanDetectionModeSel.Location = new System.Drawing.Point(70, 45);
            this.MeanDetectionModeSel.Name = "MeanDetectionModeSel";
            this.MeanDetectionModeSel.Size = new System.Drawing.Size(57, 19);
            this.MeanDetectionModeSel.TabIndex = 3;
            this.MeanDetectionModeSel.Text = "Mean";
            this.MeanDetectionModeSel.UseVisualStyleBackColor = true;
            // 
            // RMSDetectionModeSel
            // 
            this.RMSDetectionModeSel.AutoSize = true;
            this.RMSDetectionModeSel.Location = new System.Drawing.Point(6, 45);
            this.RMSDetectionModeSel.Name = "RMSDetectionModeSel";
            this.RMSDetectionModeSel.Size = new System.Drawing.Size(53, 19);
            this.RMSDetectionModeSel.TabIndex = 2;
            this.RMSDetectionModeSel.Text = "RMS";
            this.RMSDetectionModeSel.UseVisualStyleBackColor = true;
            // 
            // MinimumDetectionModeSel
            // 
            this.MinimumDetectionModeSel.AutoSize = true;
            this.MinimumDetectionModeSel.Location = new System.Drawing.Point(70, 19);
            this.MinimumDetectionModeSel.Name = "MinimumDetectionModeSel";
            this.MinimumDetectionModeSel.Size = new System.Drawing.Size(78, 19);
            this.MinimumDetectionModeSel.TabIndex = 1;
            this.MinimumDetectionModeSel.Text = "Minimum";
            this.MinimumDetectionModeSel.UseVisualStyleBackColor = true;
            // 
            // PeakDetectionModeSel
            // 
            this.PeakDetectionModeSel.AutoSize = true;
            this.PeakDetectionModeSel.Checked = true;
            this.PeakDetectionModeSel.Location = new System.Drawing.Point(6, 19);
            this.PeakDetectionModeSel.Name = "PeakDetectionModeSel";
            this.PeakDetectionModeSel.Size = new System.Drawing.Size(53, 19);
            this.PeakDetectionModeSel.TabIndex = 0;
            this.PeakDetectionModeSel.TabStop = true;
            this.PeakDetectionModeSel.Text = "Peak";
            this.PeakDetectionModeSel.UseVisualStyleBackColor = true;
            // 
            // IFGainCheckBox
            // 
            this.IFGainCheckBox.AutoSize = true;
            this.IFGainCheckBox.Location = new System.Drawing.Point(4, 430);
            this.IFGainCheckBox.Name = "IFGainCheckBox";
            this.IFGainCheckBox.Size = new System.Drawing.Size(164, 19);
            this.IFGainCheckBox.TabIndex = 26;
            this.IFGainCheckBox.Text = "Enable Automatic IF Gain";
            this.IFGainCheckBox.UseVisualStyleBackColor = true;
            // 
            // ImageRejectionCheckBox
            // 
            this.ImageRejectionCheckBox.AutoSize = true;
            this.ImageRejectionCheckBox.Location = new System.Drawing.Point(313, 377);
            this.ImageRejectionCheckBox.Name = "ImageRejectionCheckBox";
            this.ImageRejectionCheckBox.Size = new System.Drawing.Size(158, 19);
            this.ImageRejectionCheckBox.TabIndex = 27;
            this.ImageRejectionCheckBox.Text = "Enable Image Rejection";
            this.ImageRejectionCheckBox.UseVisualStyleBackColor = true;
            this.ImageRejectionCheckBox.CheckedChanged += new System.EventHandler(this.ImageRejectionCheckBox_CheckedChanged);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(395, 565);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 40);
            this.cancelButton.TabIndex = 29;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // DoneButton
            // 
            this.DoneButton.Location = new System.Drawing.Point(233, 565);
            this.DoneButton.Name = "DoneButton";
            this.DoneButton.Size = new System.Drawing.Size(100, 40);
            this.DoneButton.TabIndex = 28;
            this.DoneButton.Text = "Done";
            this.DoneButton.UseVisualStyleBackColor = true;
            this.DoneButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // FrequencyControlGroupBox
            // 
            this.FrequencyControlGroupBox.Controls.Add(this.NumberOfPointsPanel);
            this.FrequencyControlGroupBox.Controls.Add(this.SpanFrequencyPanel);
            this.FrequencyControlGroupBox.Controls.Add(this.CenterFrequencyPanel);
            this.FrequencyControlGroupBox.Controls.Add(this.StopFrequencyPanel);
            this.FrequencyControlGroupBox.Controls.Add(this.StartFrequencyPanel);
            this.FrequencyControlGroupBox.Location = new System.Drawing.Point(4, 11);
            this.FrequencyControlGroupBox.Margin = new System.Windows.Forms.Padding(2);
            this.FrequencyControlGroupBox.Name = "FrequencyControlGroupBox";
            this.FrequencyControlGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.FrequencyControlGroupBox.Size = new System.Drawing.Size(293, 194);
            this.FrequencyControlGroupBox.TabIndex = 31;
            this.FrequencyControlGroupBox.TabStop = false;
            this.FrequencyControlGroupBox.Text = "Frequency Control";
            // 
            // NumberOfPointsPanel
            // 
            this.NumberOfPointsPanel.Controls.Add(this.NumberOfPointsPE);
            this.NumberOfPointsPanel.Controls.Add(this.NumberOfPointsLabel);
            this.NumberOfPointsPanel.Location = new System.Drawing.Point(4, 20);
            this.NumberOfPointsPanel.Name = "NumberOfPointsPanel";
            this.NumberOfPointsPanel.Size = new System.Drawing.Size(213, 28);
            this.NumberOfPointsPanel.TabIndex = 30;
            // 
            // NumberOfPointsPE
            // 
            this.NumberOfPointsPE.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.NumberOfPointsPE.BorderColor = System.Drawing.Color.Blue;
            this.NumberOfPointsPE.DecimalPlaces = ((int)(0u));
            this.NumberOfPointsPE.DecimalVal = new decimal(new int[] {
            201,
            0,
            0,
            0});
            this.NumberOfPointsPE.FillRect = false;
            this.NumberOfPointsPE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NumberOfPointsPE.IsSelected = false;
            this.NumberOfPointsPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.NumberOfPointsPE.Location = new System.Drawing.Point(88, 3);
            this.NumberOfPointsPE.MaximumVal = new decimal(new int[] {
            25000,
            0,
            0,
            0});
            this.NumberOfPointsPE.MinimumVal = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.NumberOfPointsPE.Name = "NumberOfPointsPE";
            this.NumberOfPointsPE.Size = new System.Drawing.Size(74, 21);
            this.NumberOfPointsPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NumberOfPointsPE.TabIndex = 25;
            this.NumberOfPointsPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.DegreeSym;
            this.NumberOfPointsPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Specialized;
            this.NumberOfPointsPE.Text = "201   ";
            this.NumberOfPointsPE.TextBoxLabel = "# Of Points";
            this.NumberOfPointsPE.ToolTipText = "";
            this.NumberOfPointsPE.Enter += new System.EventHandler(this.TextBoxNumeric_Enter);
            // 
            // NumberOfPointsLabel
            // 
            this.NumberOfPointsLabel.AutoSize = true;
            this.NumberOfPointsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NumberOfPointsLabel.Location = new System.Drawing.Point(2, 5);
            this.NumberOfPointsLabel.Name = "NumberOfPointsLabel";
            this.NumberOfPointsLabel.Size = new System.Drawing.Size(64, 15);
            this.NumberOfPointsLabel.TabIndex = 0;
            this.NumberOfPointsLabel.Text = "# of Points";
            // 
            // SpanFrequencyPanel
            // 
            this.SpanFrequencyPanel.Controls.Add(this.SpanFrequencyLabel);
            this.SpanFrequencyPanel.Controls.Add(this.SpanFrequencyPE);
            this.SpanFrequencyPanel.Location = new System.Drawing.Point(4, 157);
            this.SpanFrequencyPanel.Margin = new System.Windows.Forms.Padding(2);
            this.SpanFrequencyPanel.Name = "SpanFrequencyPanel";
            this.SpanFrequencyPanel.Size = new System.Drawing.Size(213, 28);
            this.SpanFrequencyPanel.TabIndex = 29;
            // 
            // SpanFrequencyLabel
            // 
            this.SpanFrequencyLabel.AutoSize = true;
            this.SpanFrequencyLabel.Location = new System.Drawing.Point(3, 5);
            this.SpanFrequencyLabel.Name = "SpanFrequencyLabel";
            this.SpanFrequencyLabel.Size = new System.Drawing.Size(39, 15);
            this.SpanFrequencyLabel.TabIndex = 24;
            this.SpanFrequencyLabel.Text = "Span:";
            // 
            // SpanFrequencyPE
            // 
            this.SpanFrequencyPE.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.SpanFrequencyPE.BorderColor = System.Drawing.Color.Blue;
            this.SpanFrequencyPE.DecimalPlaces = ((int)(0u));
            this.SpanFrequencyPE.DecimalVal = new decimal(new int[] {
            6999,
            0,
            0,
            131072});
            this.SpanFrequencyPE.FillRect = false;
            this.SpanFrequencyPE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SpanFrequencyPE.IsSelected = false;
            this.SpanFrequencyPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.SpanFrequencyPE.Location = new System.Drawing.Point(88, 3);
            this.SpanFrequencyPE.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.SpanFrequencyPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SpanFrequencyPE.Name = "SpanFrequencyPE";
            this.SpanFrequencyPE.Size = new System.Drawing.Size(122, 21);
            this.SpanFrequencyPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.SpanFrequencyPE.TabIndex = 25;
            this.SpanFrequencyPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Giga;
            this.SpanFrequencyPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Freq;
            this.SpanFrequencyPE.Text = "69.99 GHz";
            this.SpanFrequencyPE.TextBoxLabel = "Span";
            this.SpanFrequencyPE.ToolTipText = "";
            this.SpanFrequencyPE.Enter += new System.EventHandler(this.TextBoxNumeric_Enter);
            // 
            // CenterFrequencyPanel
            // 
            this.CenterFrequencyPanel.Controls.Add(this.CenterFrequencyLabel);
            this.CenterFrequencyPanel.Controls.Add(this.CenterFrequencyPE);
            this.CenterFrequencyPanel.Location = new System.Drawing.Point(4, 123);
            this.CenterFrequencyPanel.Margin = new System.Windows.Forms.Padding(2);
            this.CenterFrequencyPanel.Name = "CenterFrequencyPanel";
            this.CenterFrequencyPanel.Size = new System.Drawing.Size(213, 28);
            this.CenterFrequencyPanel.TabIndex = 28;
            // 
            // CenterFrequencyLabel
            // 
            this.CenterFrequencyLabel.AutoSize = true;
            this.CenterFrequencyLabel.Location = new System.Drawing.Point(3, 5);
            this.CenterFrequencyLabel.Name = "CenterFrequencyLabel";
            this.CenterFrequencyLabel.Size = new System.Drawing.Size(46, 15);
            this.CenterFrequencyLabel.TabIndex = 24;
            this.CenterFrequencyLabel.Text = "Center:";
            // 
            // CenterFrequencyPE
            // 
            this.CenterFrequencyPE.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.CenterFrequencyPE.BorderColor = System.Drawing.Color.Blue;
            this.CenterFrequencyPE.DecimalPlaces = ((int)(0u));
            this.CenterFrequencyPE.DecimalVal = new decimal(new int[] {
            35005,
            0,
            0,
            196608});
            this.CenterFrequencyPE.FillRect = false;
            this.CenterFrequencyPE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CenterFrequencyPE.IsSelected = false;
            this.CenterFrequencyPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.CenterFrequencyPE.Location = new System.Drawing.Point(88, 3);
            this.CenterFrequencyPE.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.CenterFrequencyPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.CenterFrequencyPE.Name = "CenterFrequencyPE";
            this.CenterFrequencyPE.Size = new System.Drawing.Size(122, 21);
            this.CenterFrequencyPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.CenterFrequencyPE.TabIndex = 25;
            this.CenterFrequencyPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Giga;
            this.CenterFrequencyPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Freq;
            this.CenterFrequencyPE.Text = "35.005 GHz";
            this.CenterFrequencyPE.TextBoxLabel = "Center";
            this.CenterFrequencyPE.ToolTipText = "";
            this.CenterFrequencyPE.Enter += new System.EventHandler(this.TextBoxNumeric_Enter);
            // 
            // StopFrequencyPanel
            // 
            this.StopFrequencyPanel.Controls.Add(this.StopFrequencyLabel);
            this.StopFrequencyPanel.Controls.Add(this.StopFrequencyPE);
            this.StopFrequencyPanel.Location = new System.Drawing.Point(4, 89);
            this.StopFrequencyPanel.Margin = new System.Windows.Forms.Padding(2);
            this.StopFrequencyPanel.Name = "StopFrequencyPanel";
            this.StopFrequencyPanel.Size = new System.Drawing.Size(213, 28);
            this.StopFrequencyPanel.TabIndex = 27;
            // 
            // StopFrequencyLabel
            // 
            this.StopFrequencyLabel.AutoSize = true;
            this.StopFrequencyLabel.Location = new System.Drawing.Point(3, 5);
            this.StopFrequencyLabel.Name = "StopFrequencyLabel";
            this.StopFrequencyLabel.Size = new System.Drawing.Size(35, 15);
            this.StopFrequencyLabel.TabIndex = 24;
            this.StopFrequencyLabel.Text = "Stop:";
            // 
            // StopFrequencyPE
            // 
            this.StopFrequencyPE.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.StopFrequencyPE.BorderColor = System.Drawing.Color.Blue;
            this.StopFrequencyPE.DecimalPlaces = ((int)(0u));
            this.StopFrequencyPE.DecimalVal = new decimal(new int[] {
            70,
            0,
            0,
            0});
            this.StopFrequencyPE.FillRect = false;
            this.StopFrequencyPE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StopFrequencyPE.IsSelected = false;
            this.StopFrequencyPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.StopFrequencyPE.Location = new System.Drawing.Point(88, 3);
            this.StopFrequencyPE.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.StopFrequencyPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.StopFrequencyPE.Name = "StopFrequencyPE";
            this.StopFrequencyPE.Size = new System.Drawing.Size(122, 21);
            this.StopFrequencyPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.StopFrequencyPE.TabIndex = 25;
            this.StopFrequencyPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Giga;
            this.StopFrequencyPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Freq;
            this.StopFrequencyPE.Text = "70 GHz";
            this.StopFrequencyPE.TextBoxLabel = "Stop ";
            this.StopFrequencyPE.ToolTipText = "";
            this.StopFrequencyPE.Enter += new System.EventHandler(this.TextBoxNumeric_Enter);
            // 
            // StartFrequencyPanel
            // 
            this.StartFrequencyPanel.Controls.Add(this.StartFrequencyLabel);
            this.StartFrequencyPanel.Controls.Add(this.StartFrequencyPE);
            this.StartFrequencyPanel.Location = new System.Drawing.Point(4, 54);
            this.StartFrequencyPanel.Margin = new System.Windows.Forms.Padding(2);
            this.StartFrequencyPanel.Name = "StartFrequencyPanel";
            this.StartFrequencyPanel.Size = new System.Drawing.Size(213, 28);
            this.StartFrequencyPanel.TabIndex = 26;
            // 
            // StartFrequencyLabel
            // 
            this.StartFrequencyLabel.AutoSize = true;
            this.StartFrequencyLabel.Location = new System.Drawing.Point(3, 5);
            this.StartFrequencyLabel.Name = "StartFrequencyLabel";
            this.StartFrequencyLabel.Size = new System.Drawing.Size(35, 15);
            this.StartFrequencyLabel.TabIndex = 24;
            this.StartFrequencyLabel.Text = "Start:";
            // 
            // StartFrequencyPE
            // 
            this.StartFrequencyPE.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.StartFrequencyPE.BorderColor = System.Drawing.Color.Blue;
            this.StartFrequencyPE.DecimalPlaces = ((int)(0u));
            this.StartFrequencyPE.DecimalVal = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.StartFrequencyPE.FillRect = false;
            this.StartFrequencyPE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StartFrequencyPE.IsSelected = false;
            this.StartFrequencyPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.StartFrequencyPE.Location = new System.Drawing.Point(88, 3);
            this.StartFrequencyPE.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.StartFrequencyPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.StartFrequencyPE.Name = "StartFrequencyPE";
            this.StartFrequencyPE.Size = new System.Drawing.Size(122, 21);
            this.StartFrequencyPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.StartFrequencyPE.TabIndex = 25;
            this.StartFrequencyPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Mega;
            this.StartFrequencyPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Freq;
            this.StartFrequencyPE.Text = "10 MHz";
            this.StartFrequencyPE.TextBoxLabel = "Start";
            this.StartFrequencyPE.ToolTipText = "";
            this.StartFrequencyPE.Enter += new System.EventHandler(this.TextBoxNumeric_Enter);
            // 
            // AdvanceLevelGroupBox
            // 
            this.AdvanceLevelGroupBox.Controls.Add(this.ModBBSrcLevelingGroupBox);
            this.AdvanceLevelGroupBox.Controls.Add(this.CommonOffsetPanel);
            this.AdvanceLevelGroupBox.Controls.Add(this.PhaseSynchronizationGrpBox);
            this.AdvanceLevelGroupBox.Location = new System.Drawing.Point(4, 5);
            this.AdvanceLevelGroupBox.Margin = new System.Windows.Forms.Padding(2);
            this.AdvanceLevelGroupBox.Name = "AdvanceLevelGroupBox";
            this.AdvanceLevelGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.AdvanceLevelGroupBox.Size = new System.Drawing.Size(418, 192);
            this.AdvanceLevelGroupBox.TabIndex = 32;
            this.AdvanceLevelGroupBox.TabStop = false;
            this.AdvanceLevelGroupBox.Text = "Advanced Controls";
            // 
            // ModBBSrcLevelingGroupBox
            // 
            this.ModBBSrcLevelingGroupBox.Controls.Add(this.ModBBRFLevelingRadioBtn);
            this.ModBBSrcLevelingGroupBox.Controls.Add(this.ModBBIFLevelingRadioBtn);
            this.ModBBSrcLevelingGroupBox.Controls.Add(this.ModBBSourceLevelingLO);
            this.ModBBSrcLevelingGroupBox.Location = new System.Drawing.Point(10, 123);
            this.ModBBSrcLevelingGroupBox.Margin = new System.Windows.Forms.Padding(2);
            this.ModBBSrcLevelingGroupBox.Name = "ModBBSrcLevelingGroupBox";
            this.ModBBSrcLevelingGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.ModBBSrcLevelingGroupBox.Size = new System.Drawing.Size(395, 50);
            this.ModBBSrcLevelingGroupBox.TabIndex = 27;
            this.ModBBSrcLevelingGroupBox.TabStop = false;
            this.ModBBSrcLevelingGroupBox.Text = "Modular-BB Source Leveling";
            this.ModBBSrcLevelingGroupBox.Enter += new System.EventHandler(this.NoneTextBoxNumeric_Enter);
            // 
            // ModBBRFLevelingRadioBtn
            // 
            this.ModBBRFLevelingRadioBtn.AutoSize = true;
            this.ModBBRFLevelingRadioBtn.Checked = true;
            this.ModBBRFLevelingRadioBtn.Location = new System.Drawing.Point(267, 22);
            this.ModBBRFLevelingRadioBtn.Margin = new System.Windows.Forms.Padding(2);
            this.ModBBRFLevelingRadioBtn.Name = "ModBBRFLevelingRadioBtn";
            this.ModBBRFLevelingRadioBtn.Size = new System.Drawing.Size(41, 19);
            this.ModBBRFLevelingRadioBtn.TabIndex = 24;
            this.ModBBRFLevelingRadioBtn.TabStop = true;
            this.ModBBRFLevelingRadioBtn.Text = "RF";
            this.ModBBRFLevelingRadioBtn.UseVisualStyleBackColor = true;
            // 
            // ModBBIFLevelingRadioBtn
            // 
            this.ModBBIFLevelingRadioBtn.AutoSize = true;
            this.ModBBIFLevelingRadioBtn.Location = new System.Drawing.Point(150, 22);
            this.ModBBIFLevelingRadioBtn.Margin = new System.Windows.Forms.Padding(2);
            this.ModBBIFLevelingRadioBtn.Name = "ModBBIFLevelingRadioBtn";
            this.ModBBIFLevelingRadioBtn.Size = new System.Drawing.Size(35, 19);
            this.ModBBIFLevelingRadioBtn.TabIndex = 22;
            this.ModBBIFLevelingRadioBtn.Text = "IF";
            this.ModBBIFLevelingRadioBtn.UseVisualStyleBackColor = true;
            // 
            // ModBBSourceLevelingLO
            // 
            this.ModBBSourceLevelingLO.AutoSize = true;
            this.ModBBSourceLevelingLO.Location = new System.Drawing.Point(6, 22);
            this.ModBBSourceLevelingLO.Name = "ModBBSourceLevelingLO";
            this.ModBBSourceLevelingLO.Size = new System.Drawing.Size(98, 15);
            this.ModBBSourceLevelingLO.TabIndex = 23;
            this.ModBBSourceLevelingLO.Text = "Source Leveling:";
            // 
            // ZeroSpanModeCheckBox
            // 
            this.ZeroSpanModeCheckBox.AutoSize = true;
            this.ZeroSpanModeCheckBox.Location = new System.Drawing.Point(4, 377);
            this.ZeroSpanModeCheckBox.Name = "ZeroSpanModeCheckBox";
            this.ZeroSpanModeCheckBox.Size = new System.Drawing.Size(160, 19);
            this.ZeroSpanModeCheckBox.TabIndex = 33;
            this.ZeroSpanModeCheckBox.Text = "Enable Zero Span Mode";
            this.ZeroSpanModeCheckBox.UseVisualStyleBackColor = true;
            this.ZeroSpanModeCheckBox.CheckedChanged += new System.EventHandler(this.ZeroSpanModeCheckBox_CheckedChanged);
            // 
            // ZeroSpanFreqPanel
            // 
            this.ZeroSpanFreqPanel.Controls.Add(this.ZeroSpanFreqPE);
            this.ZeroSpanFreqPanel.Controls.Add(this.ZeroSpanFreqLO);
            this.ZeroSpanFreqPanel.Location = new System.Drawing.Point(22, 396);
            this.ZeroSpanFreqPanel.Name = "ZeroSpanFreqPanel";
            this.ZeroSpanFreqPanel.Size = new System.Drawing.Size(255, 28);
            this.ZeroSpanFreqPanel.TabIndex = 34;
            // 
            // ZeroSpanFreqPE
            // 
            this.ZeroSpanFreqPE.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.ZeroSpanFreqPE.BorderColor = System.Drawing.Color.Blue;
            this.ZeroSpanFreqPE.DecimalPlaces = ((int)(0u));
            this.ZeroSpanFreqPE.DecimalVal = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.ZeroSpanFreqPE.FillRect = false;
            this.ZeroSpanFreqPE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ZeroSpanFreqPE.IsSelected = false;
            this.ZeroSpanFreqPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.ZeroSpanFreqPE.Location = new System.Drawing.Point(125, 3);
            this.ZeroSpanFreqPE.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.ZeroSpanFreqPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ZeroSpanFreqPE.Name = "ZeroSpanFreqPE";
            this.ZeroSpanFreqPE.Size = new System.Drawing.Size(123, 21);
            this.ZeroSpanFreqPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ZeroSpanFreqPE.TabIndex = 25;
            this.ZeroSpanFreqPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.ZeroSpanFreqPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Freq;
            this.ZeroSpanFreqPE.Text = "30 kHz";
            this.ZeroSpanFreqPE.TextBoxLabel = "Zero Span Freq.";
            this.ZeroSpanFreqPE.ToolTipText = "";
            this.ZeroSpanFreqPE.Enter += new System.EventHandler(this.TextBoxNumeric_Enter);
            // 
            // ZeroSpanFreqLO
            // 
            this.ZeroSpanFreqLO.AutoSize = true;
            this.ZeroSpanFreqLO.Location = new System.Drawing.Point(2, 5);
            this.ZeroSpanFreqLO.Name = "ZeroSpanFreqLO";
            this.ZeroSpanFreqLO.Size = new System.Drawing.Size(95, 15);
            this.ZeroSpanFreqLO.TabIndex = 0;
            this.ZeroSpanFreqLO.Text = "Zero Span Freq:";
            // 
            // TabPanel
            // 
            this.TabPanel.Controls.Add(this.TabControl);
            this.TabPanel.Location = new System.Drawing.Point(8, 51);
            this.TabPanel.Margin = new System.Windows.Forms.Padding(2);
            this.TabPanel.Name = "TabPanel";
            this.TabPanel.Size = new System.Drawing.Size(783, 499);
            this.TabPanel.TabIndex = 35;
            // 
            // TabControl
            // 
            this.TabControl.Controls.Add(this.SASettingTab);
            this.TabControl.Controls.Add(this.AdvancedControlTab);
            this.TabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TabControl.Location = new System.Drawing.Point(0, 0);
            this.TabControl.Margin = new System.Windows.Forms.Padding(2);
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedIndex = 0;
            this.TabControl.Size = new System.Drawing.Size(783, 499);
            this.TabControl.TabIndex = 0;
            // 
            // SASettingTab
            // 
            this.SASettingTab.Controls.Add(this.ImageRejectionNote);
            this.SASettingTab.Controls.Add(this.InternalSrcControlGroupBox);
            this.SASettingTab.Controls.Add(this.FrequencyControlGroupBox);
            this.SASettingTab.Controls.Add(this.SweepModeGrpBox);
            this.SASettingTab.Controls.Add(this.ZeroSpanFreqPanel);
            this.SASettingTab.Controls.Add(this.RBSSetupGroupBox);
            this.SASettingTab.Controls.Add(this.ZeroSpanModeCheckBox);
            this.SASettingTab.Controls.Add(this.ModBBPanel);
            this.SASettingTab.Controls.Add(this.IFGainCheckBox);
            this.SASettingTab.Controls.Add(this.EnhancedSpurReductionCheckBox);
            this.SASettingTab.Controls.Add(this.ImageRejectionCheckBox);
            this.SASettingTab.Location = new System.Drawing.Point(4, 24);
            this.SASettingTab.Margin = new System.Windows.Forms.Padding(2);
            this.SASettingTab.Name = "SASettingTab";
            this.SASettingTab.Padding = new System.Windows.Forms.Padding(2);
            this.SASettingTab.Size = new System.Drawing.Size(775, 471);
            this.SASettingTab.TabIndex = 0;
            this.SASettingTab.Text = "SA Settings";
            this.SASettingTab.UseVisualStyleBackColor = true;
            this.SASettingTab.Enter += new System.EventHandler(this.NoneTextBoxNumeric_Enter);
            // 
            // ImageRejectionNote
            // 
            this.ImageRejectionNote.AutoSize = true;
            this.ImageRejectionNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ImageRejectionNote.ForeColor = System.Drawing.Color.Blue;
            this.ImageRejectionNote.Location = new System.Drawing.Point(327, 399);
            this.ImageRejectionNote.Name = "ImageRejectionNote";
            this.ImageRejectionNote.Size = new System.Drawing.Size(321, 13);
            this.ImageRejectionNote.TabIndex = 35;
            this.ImageRejectionNote.Text = "*NOTE:  # of points will be limited when image rejection is enabled.";
            // 
            // AdvancedControlTab
            // 
            this.AdvancedControlTab.Controls.Add(this.AdvanceLevelGroupBox);
            this.AdvancedControlTab.Location = new System.Drawing.Point(4, 24);
            this.AdvancedControlTab.Margin = new System.Windows.Forms.Padding(2);
            this.AdvancedControlTab.Name = "AdvancedControlTab";
            this.AdvancedControlTab.Padding = new System.Windows.Forms.Padding(2);
            this.AdvancedControlTab.Size = new System.Drawing.Size(775, 471);
            this.AdvancedControlTab.TabIndex = 1;
            this.AdvancedControlTab.Text = "Advanced Controls";
            this.AdvancedControlTab.UseVisualStyleBackColor = true;
            this.AdvancedControlTab.Enter += new System.EventHandler(this.NoneTextBoxNumeric_Enter);
            // 
            // NumericTextBoxPanel
            // 
            this.NumericTextBoxPanel.Controls.Add(this.NumericTextBoxToolStrip);
            this.NumericTextBoxPanel.Location = new System.Drawing.Point(0, 0);
            this.NumericTextBoxPanel.Margin = new System.Windows.Forms.Padding(2);
            this.NumericTextBoxPanel.Name = "NumericTextBoxPanel";
            this.NumericTextBoxPanel.Size = new System.Drawing.Size(773, 46);
            this.NumericTextBoxPanel.TabIndex = 36;
            this.NumericTextBoxPanel.Visible = false;
            // 
            // NumericTextBoxToolStrip
            // 
            this.NumericTextBoxToolStrip.Controller = null;
            this.NumericTextBoxToolStrip.DecimalPlaces = ((int)(2u));
            this.NumericTextBoxToolStrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NumericTextBoxToolStrip.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NumericTextBoxToolStrip.KeyBoardFilter = null;
            this.NumericTextBoxToolStrip.Label = "";
            this.NumericTextBoxToolStrip.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.NumericTextBoxToolStrip.Location = new System.Drawing.Point(0, 0);
            this.NumericTextBoxToolStrip.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            65536});
            this.NumericTextBoxToolStrip.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            65536});
            this.NumericTextBoxToolStrip.MinimumSize = new System.Drawing.Size(0, 28);
            this.NumericTextBoxToolStrip.Name = "NumericTextBoxToolStrip";
            this.NumericTextBoxToolStrip.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.NumericTextBoxToolStrip.ParamLabel = null;
            this.NumericTextBoxToolStrip.ShowCloseButton = false;
            this.NumericTextBoxToolStrip.Size = new System.Drawing.Size(773, 46);
            this.NumericTextBoxToolStrip.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NumericTextBoxToolStrip.Stretch = true;
            this.NumericTextBoxToolStrip.TabIndex = 0;
            this.NumericTextBoxToolStrip.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.DegreeSym;
            this.NumericTextBoxToolStrip.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Ratio;
            this.NumericTextBoxToolStrip.Text = "textBoxToolStrip1";
            // 
            // SpectrumAnalysisSetupDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(795, 626);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "SpectrumAnalysisSetupDlg";
            this.Text = "Spectrum Analysis Setup";
            this.scrollablePanel.ResumeLayout(false);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.InternalSource1GroupBox.ResumeLayout(false);
            this.InternalSource1GroupBox.PerformLayout();
            this.InternalSource1CWPanel.ResumeLayout(false);
            this.InternalSource1CWPanel.PerformLayout();
            this.Source1CWFreqPanel.ResumeLayout(false);
            this.Source1CWFreqPanel.PerformLayout();
            this.InternalSource1StatePanel.ResumeLayout(false);
            this.InternalSource1StatePanel.PerformLayout();
            this.ModBBPanel.ResumeLayout(false);
            this.ModBBPanel.PerformLayout();
            this.InternalSrcControlGroupBox.ResumeLayout(false);
            this.InternalSrcControlGroupBox.PerformLayout();
            this.DualDrivePortGroupBox.ResumeLayout(false);
            this.DualDrivePortGroupBox.PerformLayout();
            this.InternalSource2GroupBox.ResumeLayout(false);
            this.InternalSource2GroupBox.PerformLayout();
            this.InternalSource2CWPanel.ResumeLayout(false);
            this.InternalSource2CWPanel.PerformLayout();
            this.Source2CWFreqPanel.ResumeLayout(false);
            this.Source2CWFreqPanel.PerformLayout();
            this.InternalSource2StatePanel.ResumeLayout(false);
            this.InternalSource2StatePanel.PerformLayout();
            this.CommonOffsetPanel.ResumeLayout(false);
            this.CommonOffsetPanel.PerformLayout();
            this.PhaseSynchronizationGrpBox.ResumeLayout(false);
            this.PhaseSynchronizationGrpBox.PerformLayout();
            this.PhaseSynchronizationValuePanel.ResumeLayout(false);
            this.PhaseSynchronizationValuePanel.PerformLayout();
            this.RBSSetupGroupBox.ResumeLayout(false);
            this.RBWValuePanel.ResumeLayout(false);
            this.RBWValuePanel.PerformLayout();
            this.RBWRatioPanel.ResumeLayout(false);
            this.RBWRatioPanel.PerformLayout();
            this.RBWSelectionPanel.ResumeLayout(false);
            this.RBWSelectionPanel.PerformLayout();
            this.SweepModeGrpBox.ResumeLayout(false);
            this.SweepModeGrpBox.PerformLayout();
            this.ClassicalDetectionModeGrpBox.ResumeLayout(false);
            this.ClassicalDetectionModeGrpBox.PerformLayout();
            this.FrequencyControlGroupBox.ResumeLayout(false);
            this.NumberOfPointsPanel.ResumeLayout(false);
            this.NumberOfPointsPanel.PerformLayout();
            this.SpanFrequencyPanel.ResumeLayout(false);
            this.SpanFrequencyPanel.PerformLayout();
            this.CenterFrequencyPanel.ResumeLayout(false);
            this.CenterFrequencyPanel.PerformLayout();
            this.StopFrequencyPanel.ResumeLayout(false);
            this.StopFrequencyPanel.PerformLayout();
            this.StartFrequencyPanel.ResumeLayout(false);
            this.StartFrequencyPanel.PerformLayout();
            this.AdvanceLevelGroupBox.ResumeLayout(false);
            this.ModBBSrcLevelingGroupBox.ResumeLayout(false);
            this.ModBBSrcLevelingGroupBox.PerformLayout();
            this.ZeroSpanFreqPanel.ResumeLayout(false);
            this.ZeroSpanFreqPanel.PerformLayout();
            this.TabPanel.ResumeLayout(false);
            this.TabControl.ResumeLayout(false);
            this.SASettingTab.ResumeLayout(false);
            this.SASettingTab.PerformLayout();
            this.AdvancedControlTab.ResumeLayout(false);
            this.NumericTextBoxPanel.ResumeLayout(false);
            this.NumericTextBoxPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private const double FudgeFreq = 0.1;
        private System.Windows.Forms.GroupBox InternalSource1GroupBox;
        private System.Windows.Forms.Label ModBBLabel;
        protected System.Windows.Forms.ComboBox ModBBSelComboBox;
        private System.Windows.Forms.Panel ModBBPanel;
        private System.Windows.Forms.GroupBox InternalSrcControlGroupBox;
        private System.Windows.Forms.GroupBox InternalSource2GroupBox;
        private System.Windows.Forms.Panel InternalSource2CWPanel;
        private System.Windows.Forms.RadioButton InternalSource2CWOffRadioBtn;
        private System.Windows.Forms.RadioButton InternalSource2CWOnRadioBtn;
        private System.Windows.Forms.Label InternalSource2CWModeLO;
        private System.Windows.Forms.Panel InternalSource2StatePanel;
        private System.Windows.Forms.RadioButton InternalSource2InactiveRadioBtn;
        private System.Windows.Forms.RadioButton InternalSource2ActiveRadioBtn;
        private System.Windows.Forms.Label InternalSource2StateLO;
        private System.Windows.Forms.Panel InternalSource1CWPanel;
        private System.Windows.Forms.RadioButton InternalSource1CWOffRadioBtn;
        private System.Windows.Forms.RadioButton InternalSource1CWOnRadioBtn;
        private System.Windows.Forms.Label InternalSource1CWModeLO;
        private System.Windows.Forms.Panel InternalSource1StatePanel;
        private System.Windows.Forms.RadioButton InternalSource1InactiveRadioBtn;
        private System.Windows.Forms.RadioButton InternalSource1ActiveRadioBtn;
        private System.Windows.Forms.Label InternalSource1StateLO;
        private System.Windows.Forms.GroupBox PhaseSynchronizationGrpBox;
        private System.Windows.Forms.RadioButton DualDrive14;
        private System.Windows.Forms.RadioButton DualDrive23;
        private System.Windows.Forms.RadioButton DualDrive24;
        private System.Windows.Forms.RadioButton DualDrive13;
        private System.Windows.Forms.CheckBox EnablePhaseSynchronizationCheckBox;
        private System.Windows.Forms.Panel CommonOffsetPanel;
        private System.Windows.Forms.Label CommonOffsetNote;
        private System.Windows.Forms.CheckBox EnableCommonOffsetCheckBox;
        private System.Windows.Forms.CheckBox EnhancedSpurReductionCheckBox;
        private System.Windows.Forms.Panel PhaseSynchronizationValuePanel;
        private System.Windows.Forms.Label Src1MinusSrc2PhaseLO;
        private System.Windows.Forms.GroupBox RBSSetupGroupBox;
        private System.Windows.Forms.GroupBox DualDrivePortGroupBox;
        private System.Windows.Forms.GroupBox ClassicalDetectionModeGrpBox;
        private System.Windows.Forms.RadioButton MeanDetectionModeSel;
        private System.Windows.Forms.RadioButton RMSDetectionModeSel;
        private System.Windows.Forms.RadioButton MinimumDetectionModeSel;
        private System.Windows.Forms.RadioButton PeakDetectionModeSel;
        private System.Windows.Forms.GroupBox SweepModeGrpBox;
        private System.Windows.Forms.RadioButton ClassicalDetectionRadioBtn;
        private System.Windows.Forms.RadioButton PointBaseRadioBtn;
        private System.Windows.Forms.Panel RBWRatioPanel;
        private System.Windows.Forms.Label RBWRatioLO;
        private System.Windows.Forms.Panel RBWSelectionPanel;
        private System.Windows.Forms.RadioButton RBWManualRadioBtn;
        private System.Windows.Forms.RadioButton RBWAutoRadioBtn;
        private System.Windows.Forms.CheckBox ImageRejectionCheckBox;
        private System.Windows.Forms.CheckBox IFGainCheckBox;
        private System.Windows.Forms.Panel RBWValuePanel;
        private System.Windows.Forms.Label RBWValueLO;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button DoneButton;
        private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric Src1MinusSrc2PhasePE;
        private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric RBWValuePE;
        private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric RBWRatioPE;
        private System.Windows.Forms.Panel Source1CWFreqPanel;
        private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric InternalSrc1CWValuePE;
        private System.Windows.Forms.Label InternalSrc1CWValueLO;
        private System.Windows.Forms.Panel Source2CWFreqPanel;
        private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric InternalSrc2CWValuePE;
        private System.Windows.Forms.Label InternalSrc2CWValueLO;
        private System.Windows.Forms.GroupBox FrequencyControlGroupBox;
        private System.Windows.Forms.GroupBox AdvanceLevelGroupBox;
        private System.Windows.Forms.GroupBox ModBBSrcLevelingGroupBox;
        private System.Windows.Forms.RadioButton ModBBRFLevelingRadioBtn;
        private System.Windows.Forms.RadioButton ModBBIFLevelingRadioBtn;
        private System.Windows.Forms.Label ModBBSourceLevelingLO;
        private System.Windows.Forms.Panel NumberOfPointsPanel;
        private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric NumberOfPointsPE;
        private System.Windows.Forms.Label NumberOfPointsLabel;
        private System.Windows.Forms.Panel SpanFrequencyPanel;
        private System.Windows.Forms.Label SpanFrequencyLabel;
        private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric SpanFrequencyPE;
        private System.Windows.Forms.Panel CenterFrequencyPanel;
        private System.Windows.Forms.Label CenterFrequencyLabel;
        private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric CenterFrequencyPE;
        private System.Windows.Forms.Panel StopFrequencyPanel;
        private System.Windows.Forms.Label StopFrequencyLabel;
        private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric StopFrequencyPE;
        private System.Windows.Forms.Panel StartFrequencyPanel;
        private System.Windows.Forms.Label StartFrequencyLabel;
        private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric StartFrequencyPE;
        private System.Windows.Forms.CheckBox ZeroSpanModeCheckBox;
        private System.Windows.Forms.Panel ZeroSpanFreqPanel;
        private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric ZeroSpanFreqPE;
        private System.Windows.Forms.Label ZeroSpanFreqLO;
        private System.Windows.Forms.Panel TabPanel;
        private System.Windows.Forms.TabControl TabControl;
        private System.Windows.Forms.TabPage SASettingTab;
        private System.Windows.Forms.TabPage AdvancedControlTab;
        private System.Windows.Forms.Panel NumericTextBoxPanel;
        private SolriFen.TextBoxComponents.TextBoxToolStrip NumericTextBoxToolStrip;
        protected System.Windows.Forms.Label ImageRejectionNote;
        protected System.Windows.Forms.Label MSNoteForInternalSource;
        protected System.Windows.Forms.Label MSNoteForModBB;
        protected System.Windows.Forms.Label Source2Note;
        protected System.Windows.Forms.Label Source1Note;
        private readonly FreqTerminatorSel freqTermSel;
        private readonly UnitLessTerminatorSel unitlessTermSel;

        private AC_MiddleTierPublic.ISpectrumAnalysis defineSASetup = null;
        private AC_MiddleTierPublic.ISpectrumAnalysis applySASetup = null;
        private bool isDualSrc = false;
        AC_MiddleTierPublic.MTEnum.SAMode sweepMode = AC_MiddleTierPublic.MTEnum.SAMode.VectorNumberAnalyzer;
        private readonly MenuComponents.NumericRMenuItem txtBoxSender = new MenuComponents.NumericRMenuItem();
        private readonly MenuComponents.NumericRMenuItem textboxNumericSender = new MenuComponents.NumericRMenuItem();
        private bool mActiveTextBoxColorChange = false;
        private readonly char splitter = ' ';
        SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric mActiveTextBox = null;
        private bool enableModularBB = false;


        private delegate void ShowHideTextDelegate(bool val);

        public SpectrumAnalysisSetupDlg()
        {
            InitializeComponent();
            freqTermSel = new FreqTerminatorSel();
            unitlessTermSel = new UnitLessTerminatorSel();
        }
        protected void UpdateBaseLocalVariables()
        {
            ShowHideTextStrip(false);
            UpdateModularBBOnEntering();
            UpdateInternalSrcOnEntering();
            UpdateZeroSpanItemsOnEntering();
            UpdateRBWItemsOnEntering();
            UpdateFrequencyItemsOnEntering();
            SweepMode = applySASetup.SweepMode;
            ClassicalDetectionType = applySASetup.ClassicalDetectionMode;
            EnhancedSpurReduction = applySASetup.IsSpurReductionOn;
            AutomaticIFGain = applySASetup.IsAutomaticIFGainOn;
            ImageRejection = applySASetup.IsImageRejectionOn;
        }
        AC_MiddleTierPublic.MTEnum.SADetectionMode ClassicalDetectionType
        {
            get
            {
                if (MeanDetectionModeSel.Checked)
                    return AC_MiddleTierPublic.MTEnum.SADetectionMode.MeanDetection;
                else if (PeakDetectionModeSel.Checked)
                    return AC_MiddleTierPublic.MTEnum.SADetectionMode.PeakDetection;
                else  if ( MinimumDetectionModeSel.Checked)
                    return   AC_MiddleTierPublic.MTEnum.SADetectionMode.MinimumDetection ;

                return AC_MiddleTierPublic.MTEnum.SADetectionMode.RMSDetection;

            }
            set
            {
                switch (value)
                {
                    case AC_MiddleTierPublic.MTEnum.SADetectionMode.MinimumDetection:
                        if (!MinimumDetectionModeSel.Checked)
                            MinimumDetectionModeSel.Checked = true;
                        break;
                    case AC_MiddleTierPublic.MTEnum.SADetectionMode.MeanDetection:
                        if (!MeanDetectionModeSel.Checked)
                            MeanDetectionModeSel.Checked = true;
                        break;
                    case AC_MiddleTierPublic.MTEnum.SADetectionMode.PeakDetection:
                        if (!PeakDetectionModeSel.Checked)
                            PeakDetectionModeSel.Checked = true;
                        break;
                    default:
                        if (!RMSDetectionModeSel.Checked)
                            RMSDetectionModeSel.Checked = true;
                        break;
                }
            }

        }
        bool EnhancedSpurReduction
        {
            get
            {
                return EnhancedSpurReductionCheckBox.Checked;
            }
            set
            {
                if (value == true && EnhancedSpurReductionCheckBox.Checked == false)
                    EnhancedSpurReductionCheckBox.Checked = true;
                else if (value == false && EnhancedSpurReductionCheckBox.Checked == true)
                    EnhancedSpurReductionCheckBox.Checked = false;
            }
        }

        bool ImageRejection
        {
            get
            {
                return ImageRejectionCheckBox.Checked;
            }
            set
            {
                if (value == true && ImageRejectionCheckBox.Checked == false)
                    ImageRejectionCheckBox.Checked = true;
                else if (value == false && ImageRejectionCheckBox.Checked == true)
                    ImageRejectionCheckBox.Checked = false;
            }
        }

        bool AutomaticIFGain
        {
            get
            {
                return IFGainCheckBox.Checked;
            }
            set
            {
                if (value == true && IFGainCheckBox.Checked == false)
                    IFGainCheckBox.Checked = true;
                else if (value == false && IFGainCheckBox.Checked == true)
                    IFGainCheckBox.Checked = false;
            }
        }
        private void UpdateInternalSrcOnEntering()
        {
            AC_MiddleTierPublic.ISpectrumAnalysisInternalSrcCollections srcSettings = applySASetup.InternalSrcSettings;
            isDualSrc = SystemControl.Configuration.OptionsAvailable.SecondSource_031;
            InternalSource2GroupBox.Visible = isDualSrc;
            EnablePhaseSynch = srcSettings.IsPhaseSynchronizationOn;
            Src1MinusSrc2PhasePE.DecimalVal = (decimal)srcSettings.PhaseOffsetValue;

            CommonOffsetEnabled = srcSettings.IsCommonOffsetOn;

            AC_MiddleTierPublic.ISpectrumAnalysisInternalSrcSettings intSrc1 =
               srcSettings[AC_MiddleTierPublic.MTEnum.IntSrcEnum.IntSrc1];

            IntSrc1State = intSrc1.IntSrcState;
            IntSrc1CWState = intSrc1.IsCWModeOn;
            
            AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix prefix;
            InternalSrc1CWValuePE.DecimalVal = UnitConversion.ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces
                    ((decimal)intSrc1.CWFrequency, AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Freq, out prefix);
            InternalSrc1CWValuePE.TerminatorPrefix = prefix;  

            if (isDualSrc)
            {
                AC_MiddleTierPublic.ISpectrumAnalysisInternalSrcSettings intSrc2 =
                  srcSettings[AC_MiddleTierPublic.MTEnum.IntSrcEnum.IntSrc2];
                IntSrc2State = intSrc2.IntSrcState;
                IntSrc2CWState = intSrc2.IsCWModeOn;
              
                InternalSrc2CWValuePE.DecimalVal = UnitConversion.ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces
                   ((decimal)intSrc2.CWFrequency, AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Freq, out prefix);
                InternalSrc2CWValuePE.TerminatorPrefix = prefix; 
                UpdateDualDrivePortEnabled();
            }
            if (isDualSrc && SystemControl.Configuration.IsExternalPortsTestSetOn)
            {
                DualDrivePortGroupBox.Visible = true;
                DualDrivePort = srcSettings.DualDrivingPortIgnoringActiveSrc;
            }
            else
            {
                DualDrivePortGroupBox.Visible = false;
            }
        }
        private void UpdateDualDrivePortEnabled()
        {
            if (isDualSrc)
            {
                if (IntSrc1State == AC_MiddleTierPublic.MTEnum.IntSrcStateEnum.Active &&
                    IntSrc2State == AC_MiddleTierPublic.MTEnum.IntSrcStateEnum.Active)
                    DualDrivePortGroupBox.Enabled = true;
                else
                {
                    DualDrivePortGroupBox.Enabled = false;
                }
            }
        }
        private AC_MiddleTierPublic.MTEnum.IntSrcStateEnum IntSrc1State
        {
            get
            {
                if (InternalSource1ActiveRadioBtn.Checked)
                    return AC_MiddleTierPublic.MTEnum.IntSrcStateEnum.Active;
                else
                    return AC_MiddleTierPublic.MTEnum.IntSrcStateEnum.Inactive;
            }
            set
            {
                if (value == AC_MiddleTierPublic.MTEnum.IntSrcStateEnum.Active )
                {
                    if( ! InternalSource1ActiveRadioBtn.Checked)
                        InternalSource1ActiveRadioBtn.Checked =  true;
                }
                else if (value == AC_MiddleTierPublic.MTEnum.IntSrcStateEnum.Inactive)
                {
                    if (!InternalSource1InactiveRadioBtn.Checked)
                        InternalSource1InactiveRadioBtn.Checked = true;
                }
            }
        }
        private bool IntSrc1CWState
        {
            get
            {
                if (InternalSource1CWOnRadioBtn.Checked)
                    return true;
                else
                    return false;
            }
            set
            {
                if (value)
                {
                    if( !InternalSource1CWOnRadioBtn.Checked)
                        InternalSource1CWOnRadioBtn.Checked = true;
                }
                else
                {
                    if(  !InternalSource1CWOffRadioBtn.Checked)
                        InternalSource1CWOffRadioBtn.Checked= true;
                }
            }
        }
        private AC_MiddleTierPublic.MTEnum.IntSrcStateEnum IntSrc2State
        {
            get
            {
                if (InternalSource2ActiveRadioBtn.Checked)
                    return AC_MiddleTierPublic.MTEnum.IntSrcStateEnum.Active;
                else
                    return AC_MiddleTierPublic.MTEnum.IntSrcStateEnum.Inactive;
            }
            set
            {
                if (value == AC_MiddleTierPublic.MTEnum.IntSrcStateEnum.Active)
                {
                    if (!InternalSource2ActiveRadioBtn.Checked)
                        InternalSource2ActiveRadioBtn.Checked = true;
                }
                else if (value == AC_MiddleTierPublic.MTEnum.IntSrcStateEnum.Inactive)
                {
                    if (!InternalSource2InactiveRadioBtn.Checked)
                        InternalSource2InactiveRadioBtn.Checked = true;
                }
            }
        }
        private bool IntSrc2CWState
        {
            get
            {
                if (InternalSource2CWOnRadioBtn.Checked)
                    return true;
                else
                    return false;
            }
            set
            {
                if (value)
                {
                    if (!InternalSource2CWOnRadioBtn.Checked )
                        InternalSource2CWOnRadioBtn.Checked= true;
                }
                else
                {
                    if (!InternalSource2CWOffRadioBtn.Checked)
                        InternalSource2CWOffRadioBtn.Checked = true;
                }
            }
        }

        private void UpdateRBWItemsOnEntering()
        {
            EnableAutoRBW = applySASetup.RBWSetup.IsAutoRBW;
  
           
            AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix prefix;
            RBWValuePE.DecimalVal = UnitConversion.ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces
                    ((decimal)applySASetup.RBWSetup.RBWValue, AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Freq, out prefix);
            RBWValuePE.TerminatorPrefix = prefix; 
            RBWRatioPE.DecimalVal = (decimal)applySASetup.RBWSetup.RBWRatio;
        }
        private void UpdateFrequencyItemsOnEntering()
        {
            AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix prefix;
            StartFrequencyPE.DecimalVal = UnitConversion.ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces
                    ((decimal)applySASetup.FrequencyControl.StartFrequency, StartFrequencyPE.TerminatorType, out prefix);
            StartFrequencyPE.TerminatorPrefix = prefix;
            
           
            StopFrequencyPE.DecimalVal = UnitConversion.ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces
                    ((decimal)applySASetup.FrequencyControl.StopFrequency, StopFrequencyPE.TerminatorType, out prefix);
            StopFrequencyPE.TerminatorPrefix = prefix;
            
            CenterFrequencyPE.DecimalVal = UnitConversion.ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces
                  ((decimal)applySASetup.FrequencyControl.CenterFrequency, AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Freq, out prefix);
            CenterFrequencyPE.TerminatorPrefix = prefix;
            
            SpanFrequencyPE.DecimalVal = UnitConversion.ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces
                    ((decimal)applySASetup.FrequencyControl.SpanFrequency, AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Freq, out prefix);
            SpanFrequencyPE.TerminatorPrefix = prefix;
            NumberOfPointsPE.DecimalVal = (decimal)applySASetup.FrequencyControl.NumberOfPoints;
        
        }
        private void UpdateZeroSpanItemsOnEntering()
        {
            EnableZeroSpanFreq = CurrentApp.LinearFrequencySweep.CwMode.IsCwOn;
            AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix prefix;
            ZeroSpanFreqPE.DecimalVal = UnitConversion.ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces
                    ((decimal)CurrentApp.LinearFrequencySweep.CwMode.CwFrequency, AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Freq, out prefix);
            ZeroSpanFreqPE.TerminatorPrefix = prefix;  
        }
        protected override void OnVisibleChanged(System.EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Channels != null)
            {
                SubscribeEvents(Visible);
            }
        }

        protected virtual void SubscribeEvents(bool subscribe)
        {
            if (subscribe)
            {
                CurrentApp = Channels.ActiveChannel.CurrentApplication;
                defineSASetup = CurrentApp.DefineSpectrumAnalysisSetup;
                applySASetup = CurrentApp.SpectrumAnalysisSetup;

                textboxNumericSender.NumericValueChanged += textboxNumericSender_NumericValueChanged;
                UpdateBaseLocalVariables();
            }
            else
            {
                UnsubscribeToEvents();
            }
        }

        private void UnsubscribeToEvents()
        {
            textboxNumericSender.NumericValueChanged -= textboxNumericSender_NumericValueChanged;
        }
        private bool CommonOffsetEnabled
        {
            get 
            {
                return EnableCommonOffsetCheckBox.Checked;
            }
            set
            {
                EnableCommonOffsetCheckBox.Checked = value; 
            }
        }
        private AC_MiddleTierPublic.MTEnum.DualDrivePorts DualDrivePort
        {
            get 
            {
                if (DualDrive13.Checked)
                    return AC_MiddleTierPublic.MTEnum.DualDrivePorts.Port13;
                else if (DualDrive14.Checked)
                    return AC_MiddleTierPublic.MTEnum.DualDrivePorts.Port14;
                else if (DualDrive23.Checked)
                    return AC_MiddleTierPublic.MTEnum.DualDrivePorts.Port23;
                else
                    return AC_MiddleTierPublic.MTEnum.DualDrivePorts.Port24;
            }
            set
            {
                switch (value)
                {
                    case  AC_MiddleTierPublic.MTEnum.DualDrivePorts.Port14:
                        if (!DualDrive14.Checked)
                            DualDrive14.Checked = true;
                        break;
                    case AC_MiddleTierPublic.MTEnum.DualDrivePorts.Port13:
                        if (!DualDrive13.Checked)
                            DualDrive13.Checked = true;
                        break;
                    case AC_MiddleTierPublic.MTEnum.DualDrivePorts.Port24:
                        if (!DualDrive24.Checked)
                            DualDrive24.Checked = true;
                        break;
                    default:
                        if (!DualDrive23.Checked)
                            DualDrive23.Checked = true;
                        break;
                }
            }
        }

        private bool EnablePhaseSynch
        {
            get
            {
                return EnablePhaseSynchronizationCheckBox.Checked;
            }
            set
            {
                if (EnablePhaseSynchronizationCheckBox.Checked != value)
                    EnablePhaseSynchronizationCheckBox.Checked = value;
                if (PhaseSynchronizationValuePanel.Enabled != value)
                    PhaseSynchronizationValuePanel.Enabled = value;
            }
        }
        private bool EnableZeroSpanFreq
        {
            get
            {
                return ZeroSpanModeCheckBox.Checked;
            }
                set
            {
                if (ZeroSpanModeCheckBox.Checked != value)
                    ZeroSpanModeCheckBox.Checked = value;
                if (ZeroSpanFreqPanel.Enabled != value)
                    ZeroSpanFreqPanel.Enabled = value;
            }
        }
        private bool EnableAutoRBW
        {
            get
            {
                return RBWAutoRadioBtn.Checked;
            }
            set
            {
                if(value && !RBWAutoRadioBtn.Checked)
                    RBWAutoRadioBtn.Checked = value;
                else if(!value && !RBWManualRadioBtn.Checked)
                    RBWManualRadioBtn.Checked = !value;   
                   
                if (RBWRatioPanel.Enabled != value)
                    RBWRatioPanel.Enabled = value;
                if(RBWValuePanel.Enabled == value)
                    RBWValuePanel.Enabled = !value;
     
            }
        }
        private AC_MiddleTierPublic.MTEnum.SAMode SweepMode
        {
            get
            {
                 if (ClassicalDetectionRadioBtn.Checked)
                return AC_MiddleTierPublic.MTEnum.SAMode.ClassicalDetection;
            return AC_MiddleTierPublic.MTEnum.SAMode.VectorNumberAnalyzer;
            }
            set
            {
                sweepMode = value;
                if (value == AC_MiddleTierPublic.MTEnum.SAMode.ClassicalDetection &&
                    !ClassicalDetectionRadioBtn.Checked)
                    ClassicalDetectionRadioBtn.Checked = true;
                else if (value == AC_MiddleTierPublic.MTEnum.SAMode.VectorNumberAnalyzer &&
                    !PointBaseRadioBtn.Checked)
                    PointBaseRadioBtn.Checked = true;
                else
                    UpdateClassicalDetectionVisibility();
            }
        }
        
        private void ShowHideTextStrip(bool val)
        {
            try
            {
                if (InvokeRequired)
                {
                    this.Invoke(new ShowHideTextDelegate(ShowHideTextStrip), new object[] { val });

                }
                else
                {
                    if (NumericTextBoxPanel.Visible != val)
                    {
                        NumericTextBoxPanel.Visible = val;
                        if (!val)
                        {
                            if (mActiveTextBoxColorChange)
                            {
                                SetNormalMActiveTextBoxColor();
                            }

                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                SolriFen.ELWrapper.WriteErrorToEventLog("Exception Caught in ShowHideTextStrip of SpectrumAnalysisSetupDlg", e);
            }
        }
        private void SetNormalMActiveTextBoxColor()
        {
            if (mActiveTextBox != null)
            {
                mActiveTextBox.BackColor = System.Drawing.Color.White;
                mActiveTextBox.ForeColor = System.Drawing.Color.Black;
                mActiveTextBoxColorChange = false;
            }
        }
        private void SetActiveMActiveTextBoxColor()
        {
            if (mActiveTextBox != null)
            {

                mActiveTextBox.BackColor = System.Drawing.Color.LightGreen;
                mActiveTextBox.ForeColor = System.Drawing.Color.Black;
                mActiveTextBoxColorChange = true;
            }
        }
     
        private void textboxNumericSender_NumericValueChanged(object sender, System.EventArgs e)
        {

            SolriFen.Events.NumericItemEvent ev = (SolriFen.Events.NumericItemEvent)e;
            SolriFen.MenuComponents.NumericRMenuItem menuItemSender = (SolriFen.MenuComponents.NumericRMenuItem)sender;

            AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix prefix;
            decimal value = ev.NumericVal;
            if (mActiveTextBox != null)
            {
                mActiveTextBox.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.DegreeSym;
                if (mActiveTextBox.TerminatorType == AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Freq)
                {
                    ValidateFrequencyValues(ref value, menuItemSender.ParamLabel);
                    mActiveTextBox.DecimalVal = UnitConversion.ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces
                            (value, mActiveTextBox.TerminatorType, out prefix);
                    mActiveTextBox.TerminatorPrefix = prefix;  
                }
                else if (mActiveTextBox.TerminatorType == AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Dbm ||
                         mActiveTextBox.TerminatorType == AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Specialized)
                {
                    mActiveTextBox.DecimalVal = UnitConversion.ConvertToMKSUnitRtnDec
                        (ev.TerminatorPrefix, ev.NumericVal, mActiveTextBox.TerminatorType);
                }
                else
                    mActiveTextBox.DecimalVal = UnitConversion.ConvertToMKSUnitRtnDec
                       (ev.TerminatorPrefix, ev.NumericVal, mActiveTextBox.TerminatorType);

                mActiveTextBoxColorChange = false;
                UpdateTextBox(mActiveTextBox);
            }
        }
        
        private void ValidateWithinSystemMinMaxFrequency(ref decimal frequency,ref decimal min, ref decimal max)
        {
            decimal useMaxFreq = (decimal)SystemControl.ChannelCollection.ActiveChannel.MaxFreqAllow;
            decimal useMinFreq =  (decimal)SystemControl.ChannelCollection.ActiveChannel.MinFreqAllow;
            if(EnableModularBB )
            {
                switch (ModularBandCfg)
                {
                    case AC_MiddleTierPublic.MTEnum.ModularBand.Bw220NotConfigured:
                        if (SystemControl.Configuration.OptionsAvailable.ModularBB_086)
                        {
                            useMaxFreq = 110e9m;
                        }
                        else
                        {
                            useMaxFreq = (decimal)SystemControl.Configuration.CondorHighFreq;
                        }
                        useMinFreq = (decimal)SystemControl.Configuration.CondorLowFreq ;
                       break;
                    case AC_MiddleTierPublic.MTEnum.ModularBand.Bw220JER54:
                    case AC_MiddleTierPublic.MTEnum.ModularBand.Bw220E_Band:
                    case AC_MiddleTierPublic.MTEnum.ModularBand.Bw220JER56:
                    case AC_MiddleTierPublic.MTEnum.ModularBand.Bw220E_Band65:
                    case AC_MiddleTierPublic.MTEnum.ModularBand.Bw220W_Band75:
                    case AC_MiddleTierPublic.MTEnum.ModularBand.Bw145:
                         if (SystemControl.Configuration.OptionsAvailable.ModularBB_086)
                        {
                            useMaxFreq = 110e9m;
                        }
                        else
                        {
                            if (ModularBandCfg == AC_MiddleTierPublic.MTEnum.ModularBand.Bw220JER56
                                || ModularBandCfg == AC_MiddleTierPublic.MTEnum.ModularBand.Bw220E_Band65)
                                useMaxFreq = 226e9m;
                            else if (ModularBandCfg == AC_MiddleTierPublic.MTEnum.ModularBand.Bw220E_Band
                                || ModularBandCfg == AC_MiddleTierPublic.MTEnum.ModularBand.Bw220W_Band75)
                                useMaxFreq = 175e9m;
                            else
                                useMaxFreq = 150e9m;
                        }
                         useMinFreq = (decimal)SystemControl.Configuration.CondorLowFreq;
                        break;
                    case AC_MiddleTierPublic.MTEnum.ModularBand.EBand199:
                        {
                            useMaxFreq = 95e9m;
                            useMinFreq = 56e9m;
                            break;
                        }
                    case AC_MiddleTierPublic.MTEnum.ModularBand.WBand199:
                        {
                            useMaxFreq = 110e9m;
                            useMinFreq = 65e9m;
                            break;
                        }
                }
               if (useMaxFreq != (decimal)SystemControl.Configuration.CondorHighFreq)
                    useMaxFreq = System.Convert.ToDecimal
                                    (AC_MiddleTierPublic.Utilities.HelperClass.UpdateCondorMaxFrequency((double)useMaxFreq,
                                        Properties.Settings.Default.ExtendSystemFrequency, Properties.Settings.Default.CondorFreqExtendedBy*1e9));
            }
            if (frequency > useMaxFreq)
                frequency = useMaxFreq;
            else if (frequency < useMinFreq)
                frequency = useMinFreq; 

            min = useMinFreq;
            max = useMaxFreq;
        }
        long ValidateStartFrequency(long value, decimal min, decimal  max)
        {
            long currStopFrequency = (long)UnitConversion.ConvertToMKSUnit((double)StopFrequencyPE.DecimalVal, StopFrequencyPE.TerminatorType, StopFrequencyPE.TerminatorPrefix);           
            long startFreq = value;
            if (value >= (currStopFrequency - 2))
            {
                if (value > min && value <= max - 2)
                {
                    currStopFrequency = value + 2;
                }
                else
                {
                    value = (long)(max - 2);
                    startFreq = value;
                    currStopFrequency = (value + 2);
                }
            }
            AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix prefix;
            StopFrequencyPE.DecimalVal = UnitConversion.ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces
                (currStopFrequency, StopFrequencyPE.TerminatorType, out prefix);
            StopFrequencyPE.TerminatorPrefix = prefix;

            SetSpanCenterWhenStartStopChange(currStopFrequency, startFreq);
          
            return startFreq;
        }
        private void SetSpanCenterWhenStartStopChange(long stopFreq, long startFreq)
        {
            AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix prefix;
                long span = stopFreq - startFreq;
                long center = (startFreq + stopFreq) / 2;

                SpanFrequencyPE.DecimalVal = UnitConversion.ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces
                    (span, SpanFrequencyPE.TerminatorType, out prefix);
                SpanFrequencyPE.TerminatorPrefix = prefix;
                CenterFrequencyPE.DecimalVal = UnitConversion.ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces
                    (center, CenterFrequencyPE.TerminatorType, out prefix);
                CenterFrequencyPE.TerminatorPrefix = prefix;

          }
        long ValidateStopFrequency(long value, decimal min, decimal max)
        {
            long currStartFrequency = (long)UnitConversion.ConvertToMKSUnit((double)StartFrequencyPE.DecimalVal, StartFrequencyPE.TerminatorType, StartFrequencyPE.TerminatorPrefix);           
            long stopFreq = value;
            if (value <= (currStartFrequency + 2) )
            {
                if (value >  min  + 2 )
                {
                    currStartFrequency = value - 2;
                }
                else
                {
                    value =  (long)min + 2;
                    stopFreq = value;
                    currStartFrequency = value -2;
                } 
            }
            AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix prefix;
            StartFrequencyPE.DecimalVal = UnitConversion.ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces
                (currStartFrequency, StartFrequencyPE.TerminatorType, out prefix);
            StartFrequencyPE.TerminatorPrefix = prefix;

            SetSpanCenterWhenStartStopChange(stopFreq, currStartFrequency);

            return stopFreq;     
        }
        long ValidateZeroSpanFrequency(long value, decimal min, decimal max)
        {
            AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix prefix;
            if (value.Equals((long)min))
            {
                long temp = ValidateStartFrequency(value, min, max);
                // if start and stop change, center and span has to change also. 
                
                StartFrequencyPE.DecimalVal = UnitConversion.ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces
                    (temp, StartFrequencyPE.TerminatorType, out prefix);
                StartFrequencyPE.TerminatorPrefix = prefix;  
            }
            else if (value.Equals((long)max))
            {
                long temp = ValidateStopFrequency(value, min, max);
                StopFrequencyPE.DecimalVal = UnitConversion.ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces
                    (temp, StopFrequencyPE.TerminatorType, out prefix);
                StopFrequencyPE.TerminatorPrefix = prefix;  
            }
            else
            {
                long temp = ValidateCenterFrequency(value, min, max);
                CenterFrequencyPE.DecimalVal = UnitConversion.ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces
                    (temp, CenterFrequencyPE.TerminatorType, out prefix);
                CenterFrequencyPE.TerminatorPrefix = prefix;  
            }  
            return value;
        }
        long ValidateCenterFrequency(long value, decimal min, decimal max)
        {
            long currStartFrequency = (long)UnitConversion.ConvertToMKSUnit((double)StartFrequencyPE.DecimalVal, StartFrequencyPE.TerminatorType, StartFrequencyPE.TerminatorPrefix);
            long currStopFrequency = (long)UnitConversion.ConvertToMKSUnit((double)StopFrequencyPE.DecimalVal, StopFrequencyPE.TerminatorType, StopFrequencyPE.TerminatorPrefix);
            long span = (currStopFrequency -  currStartFrequency);
            if (span < 2)
                span = 2;
            // keep span as the same and re-calculate the start and stop
            AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix prefix;
            long correctCenter = value;
            long minVal = (long)min;
            long maxVal = (long)max;
            long decimalVal = 1;
            if (correctCenter >= maxVal)
            {
                correctCenter = maxVal - decimalVal;
            }
            else if (correctCenter <= minVal)
            {
                correctCenter = minVal + decimalVal;
            }
            long halfSpan = span / 2;
            if (correctCenter + halfSpan > maxVal + FudgeFreq)
            {
                //the last freq is larger than the max value. shrink the span
                halfSpan = (maxVal - correctCenter);
                span = 2 * halfSpan;
            }
            if (correctCenter - halfSpan < minVal - FudgeFreq)
            {
                //the first freq is smaller than the min value. shrink the span
                halfSpan = (correctCenter - minVal);
                span = 2 * halfSpan;
            }
            currStartFrequency = correctCenter - halfSpan;
            currStopFrequency = correctCenter + halfSpan;
            //the first or last freq is out of range. assume start and stop at the center point
            if (currStartFrequency < minVal || currStopFrequency > maxVal)
            {
                span = 2;
                currStartFrequency = correctCenter - 1;
                currStopFrequency = correctCenter + 1;
            }
            StartFrequencyPE.DecimalVal = UnitConversion.ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces
                (currStartFrequency, StartFrequencyPE.TerminatorType, out prefix);
            StartFrequencyPE.TerminatorPrefix = prefix; 
          
            StopFrequencyPE.DecimalVal = UnitConversion.ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces
                (currStopFrequency, StopFrequencyPE.TerminatorType, out prefix);
            StopFrequencyPE.TerminatorPrefix = prefix; 
        
            SpanFrequencyPE.DecimalVal = UnitConversion.ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces
                (span, SpanFrequencyPE.TerminatorType, out prefix);
            SpanFrequencyPE.TerminatorPrefix = prefix; 
      
            
            return correctCenter;
        }
        long ValidateSpanFrequency(long value, decimal min, decimal max)
        {
            long currStartFrequency = (long)UnitConversion.ConvertToMKSUnit((double)StartFrequencyPE.DecimalVal, StartFrequencyPE.TerminatorType, StartFrequencyPE.TerminatorPrefix);
            long currStopFrequency = (long)UnitConversion.ConvertToMKSUnit((double)StopFrequencyPE.DecimalVal, StopFrequencyPE.TerminatorType, StopFrequencyPE.TerminatorPrefix);
            long currSpanFrequency = (long)UnitConversion.ConvertToMKSUnit((double)CenterFrequencyPE.DecimalVal, CenterFrequencyPE.TerminatorType, CenterFrequencyPE.TerminatorPrefix);
            long span = value;
            
            AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix prefix;
         
            long correctMin = (long)min;
            long correctMax = (long)max;

            long spanLessThanOrEqualOneHalf = 0;
            long currSpan = currStopFrequency - currStartFrequency;
            long maxSpan = correctMax - correctMin;
            if (span > maxSpan)
            {
                span = correctMax - correctMin;
                currStopFrequency = correctMax;
                currStartFrequency = correctMin;
                currSpanFrequency = (currStartFrequency + currStopFrequency) /2;
              
            }
            else if (span < 2)
            {
                //to make sure that RBW ratio setting will not be violated. 
                // fix the center and make span = two so  that the unit can determine the correct
                // value. 
                span = 2;
                long tempStart = currSpanFrequency - 1;
                long tempStop = currSpanFrequency + 1 ;
                if (tempStart >= correctMin && tempStop <= correctMax)
                {
                    currStartFrequency = tempStart;
                    currStopFrequency = tempStop;
                }
            }
            else
            {
                //need to extend or shrink span
               

                spanLessThanOrEqualOneHalf = System.Math.Abs(span - currSpan) / 2;
                bool decreaseSpan = false;
                if (span < currSpan)
                    decreaseSpan = true;
                if (decreaseSpan)
                {
                    currStartFrequency += spanLessThanOrEqualOneHalf;
                    currStopFrequency -= spanLessThanOrEqualOneHalf;
                }
                else
                {
                    //increase the span
                    bool exceedMaximum = false;
                    bool exceedMinimum = false;
                    long tempStart, tempStop;
                    tempStop = currStopFrequency + spanLessThanOrEqualOneHalf;
                    tempStart = currStartFrequency - spanLessThanOrEqualOneHalf;
                    if (tempStop > max )
                        exceedMaximum = true;
                    if (tempStart < min )
                        exceedMinimum = true;
                    if(exceedMaximum || exceedMinimum)
                    {
                        // may not increase as much as entered because of hard limits. 
                        if(!exceedMinimum)
                        {
                            // max  is to high; 
                            currSpanFrequency += spanLessThanOrEqualOneHalf;
                            spanLessThanOrEqualOneHalf = span/2;
                            tempStop = currSpanFrequency + spanLessThanOrEqualOneHalf;
                            if (tempStop > correctMax)
                            {
                                if (span >= maxSpan)
                                {
                                    currSpanFrequency = correctMin + spanLessThanOrEqualOneHalf;
                                }
                                else
                                {
                                    currSpanFrequency = correctMax - spanLessThanOrEqualOneHalf;
                                }
                            }
                        }
                        else
                        {
                            //min is to small. 
                            if (!exceedMaximum)
                            {
                                //min is to small
                                currSpanFrequency -= spanLessThanOrEqualOneHalf;
                                spanLessThanOrEqualOneHalf = span / 2;
                                tempStart = currSpanFrequency - spanLessThanOrEqualOneHalf;
                                if (tempStart < correctMin)
                                {
                                    if (span >= maxSpan)
                                    {
                                        currSpanFrequency = correctMax - spanLessThanOrEqualOneHalf;
                                    }
                                    else
                                    {
                                        currSpanFrequency = correctMin + spanLessThanOrEqualOneHalf;
                                    }
                                }
                               }
                        }

                         spanLessThanOrEqualOneHalf = span / 2;
                         currStartFrequency = currSpanFrequency - spanLessThanOrEqualOneHalf;
                         currStopFrequency = currSpanFrequency +  spanLessThanOrEqualOneHalf;
                        }
                    else
                    {
                        // not exceeding any min or max 
                        currStopFrequency = tempStop;
                        currStartFrequency = tempStart;

                    }
                   
                    currSpanFrequency = (currStartFrequency + currStopFrequency) / 2;
                   
                   
                }
             
            }
           
            StartFrequencyPE.DecimalVal = UnitConversion.ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces
                (currStartFrequency, StartFrequencyPE.TerminatorType, out prefix);
            StartFrequencyPE.TerminatorPrefix = prefix;
            
            StopFrequencyPE.DecimalVal = UnitConversion.ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces
                (currStopFrequency, StopFrequencyPE.TerminatorType, out prefix);
            StopFrequencyPE.TerminatorPrefix = prefix;

            CenterFrequencyPE.DecimalVal = UnitConversion.ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces
                (currSpanFrequency, CenterFrequencyPE.TerminatorType, out prefix);
            CenterFrequencyPE.TerminatorPrefix = prefix;
             
            return span;
        }

        void ValidateFrequencyValues(ref decimal value, string senderName)
        {
            if (senderName == RBWValuePE.Name)
            {
                ValidateIFBW(ref value);
            }
            else if (senderName == InternalSrc1CWValuePE.Name || senderName == InternalSrc2CWValuePE.Name)
            {
                value = (long)value;
            }
            else
            {
                decimal min = 0;
                decimal max =  0;
                ValidateWithinSystemMinMaxFrequency(ref value, ref min, ref max);

                if (senderName == StartFrequencyPE.Name)
                {
                    value = (decimal)ValidateStartFrequency((long)value, min,max);
                }
                else if (senderName == StopFrequencyPE.Name)
                {
                    value = (decimal)ValidateStopFrequency((long)value, min,max);

                }
                else if (senderName == CenterFrequencyPE.Name)
                {
                    value = (decimal)ValidateCenterFrequency((long)value, min,max);
                }
                else if (senderName == SpanFrequencyPE.Name)
                {
                    value = (decimal)ValidateSpanFrequency((long)value,min,max);
                }
                else if (senderName == ZeroSpanFreqPE.Name)
                {
                    value = (decimal)ValidateZeroSpanFrequency((long)value,min,max);
                }
            }
        }
        private void ValidateIFBW(ref decimal value)
        {
            if (value != (decimal)defineSASetup.RBWSetup.RBWValue)
            {
                value = (decimal)defineSASetup.RBWSetup.ValidateIFBW((long)value);
            }
        }
     

        private void NoneTextBoxNumeric_Enter(object sender, System.EventArgs e)
        {
            ShowHideTextStrip(false);
        }
        private void TextBoxNumeric_Enter(object sender, System.EventArgs e)
        {

            SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric tmpTextBox = (SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric)sender;
            InitializeTextBoxToolStripForNumericTextBox(tmpTextBox);


        }
        private void InitializeTextBoxToolStripForNumericTextBox(SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric tmp)
        {
            SetNormalMActiveTextBoxColor();
            NumericTextBoxPanel.Visible = true;
            mActiveTextBox = tmp;
            SetActiveMActiveTextBoxColor();
            textboxNumericSender.TerminatorType = tmp.TerminatorType;
            textboxNumericSender.DecimalPlaces = tmp.DecimalPlaces;
            if (tmp != null)
            {
                textboxNumericSender.NumericVal = tmp.DecimalVal ;
            }
            else
            {
                textboxNumericSender.NumericVal = 1;
            }
            textboxNumericSender.MaximumVal = tmp.MaximumVal;
            textboxNumericSender.MinimumVal = tmp.MinimumVal;
            
            textboxNumericSender.DecimalPlaces = AC_MiddleTierPublic.Utilities.UnitConversion.GetMaxDecimalPerTerminatorType(tmp.TerminatorType);
            textboxNumericSender.SmallIncrement = tmp.SmallIncrement;
            textboxNumericSender.LargeIncrement = tmp.LargeIncrement;
            textboxNumericSender.ParamLabel = tmp.Name;
            textboxNumericSender.TerminatorType = tmp.TerminatorType;
            textboxNumericSender.TerminatorPrefix = tmp.TerminatorPrefix;
            NumericTextBoxToolStrip.Label = tmp.TextBoxLabel;
            NumericTextBoxToolStrip.Controller = textboxNumericSender;
        }
        private void UpdateTextBoxValue()
        {
            if (textboxNumericSender == null || NumericTextBoxToolStrip == null || NumericTextBoxToolStrip.Enabled == false)
            {
            }
        }
        private void UpdateTextBox(SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric btn)
        {
            if (mActiveTextBoxColorChange)
            {
                SetNormalMActiveTextBoxColor();
            }
          
            textboxNumericSender.NumericVal = btn.DecimalVal;
            textboxNumericSender.TerminatorType = btn.TerminatorType;
            textboxNumericSender.TerminatorPrefix = btn.TerminatorPrefix;
            textboxNumericSender.DecimalPlaces = AC_MiddleTierPublic.Utilities.UnitConversion.GetMaxDecimalPerTerminatorType(btn.TerminatorType);
            textboxNumericSender.ParamLabelVal = btn.Name;
            textboxNumericSender.MinimumVal = btn.MinimumVal;
            textboxNumericSender.MaximumVal = btn.MaximumVal;
            textboxNumericSender.LargeIncrement = btn.LargeIncrement;
            textboxNumericSender.SmallIncrement = btn.SmallIncrement;

            NumericTextBoxToolStrip.Label = btn.TextBoxLabel;

            NumericTextBoxToolStrip.Controller = textboxNumericSender;
        }

        double ConvertToBaseUnits(string strVal, AC_MiddleTierPublic.Utilities.Terminator.TerminatorType terminator)
        {
            decimal returnValue = new decimal(0);
            string[] parsed = strVal.Split(splitter);
           
            if (parsed.Length > 0)
                returnValue = System.Convert.ToDecimal(parsed[0]);
            if (parsed.Length > 2)
            {
               parsed[1] = parsed[2];
            }
            if (parsed.Length > 1)
            {
                switch (terminator)
                {
                    case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Freq:
                        returnValue = UnitConversion.ConvertToMKSUnitRtnDec(freqTermSel.decodeTerminator(parsed[1]), returnValue, AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Freq);
                        break;
                    case AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Dbm:
                    default:
                        returnValue = UnitConversion.ConvertToMKSUnitRtnDec(unitlessTermSel.decodeTerminator(parsed[1]), returnValue, AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Dbm);
                        break;

                 }

            }
            return System.Convert.ToDouble(returnValue.ToString("0.000000000000E00"));
        }
        private bool EnableModularBB
        {
            get { return enableModularBB; }
            set
            {
                enableModularBB = value;
                if(enableModularBB && isDualSrc)
                {
                    Source1Note.Visible = true;
                    Source2Note.Visible = true;
                }
                else
                {
                    Source1Note.Visible = false;
                    Source2Note.Visible = false;
                }
            }
        }
        private static AC_MiddleTierPublic.MTEnum.ModularBand modularBandCfg = AC_MiddleTierPublic.MTEnum.ModularBand.Bw220NotConfigured;
        private AC_MiddleTierPublic.MTEnum.ModularBand ModularBandCfg
        {

            get { return modularBandCfg; }
            set
            { modularBandCfg = value; }
        }
        private void UpdateModularBBOnEntering()
        {
            ModularBandCfg = applySASetup.ModularBandType;
            EnableModularBB = applySASetup.IsModularBBOn;
            if (SystemControl.Configuration.OptionsAvailable.ModularBB_080 ||
                SystemControl.Configuration.OptionsAvailable.ModularBB_084 ||
                SystemControl.Configuration.OptionsAvailable.Modular_082 ||
                SystemControl.Configuration.OptionsAvailable.ModularBB_086)
            {
                ModBBPanel.Visible = true;
                ModBBSrcLevelingGroupBox.Visible = true;
            }
            else
            {
                ModBBPanel.Visible = false;
                ModBBSrcLevelingGroupBox.Visible = false;
            }
            UpdateModularBBLabels();
            if (ModBBSelComboBox.Items.Count > 0)
            {
                
                if (!EnableModularBB )
                {
                    ModBBSelComboBox.SelectedIndex = 0;
                }
                else
                {
                    ModBBSelComboBox.SelectedIndex = GetIndexForModdBBSel(ModularBandCfg);

                }
            }
            ModBBSourceLeveling = applySASetup.ModBBSourceLevelingType;
        }
        private AC_MiddleTierPublic.MTEnum.SourceLeveling ModBBSourceLeveling
        {
            get 
            {
                if (ModBBRFLevelingRadioBtn.Checked)
                    return AC_MiddleTierPublic.MTEnum.SourceLeveling.RFPowerLeveling;
                else
                    return AC_MiddleTierPublic.MTEnum.SourceLeveling.IFLeveling;
            }
            set
            {
                if (value == AC_MiddleTierPublic.MTEnum.SourceLeveling.IFLeveling)
                {
                    if (!ModBBIFLevelingRadioBtn.Checked)
                        ModBBIFLevelingRadioBtn.Checked = true;
                }
                else if (value == AC_MiddleTierPublic.MTEnum.SourceLeveling.RFPowerLeveling)
                {
                    if (!ModBBRFLevelingRadioBtn.Checked)
                        ModBBRFLevelingRadioBtn.Checked = true;
                }
            }
        }
        private void UpdateModularBBLabels()
        {
            string switchOverFIB = SystemControl.CondorSrcSwitchedFreqInGHz  .ToString() + "GHz";
            ModBBSelComboBox.Items.Clear();
            ModBBSelComboBox.Items.Add("Off");
            ModBBSelComboBox.Items.Add("BroadBand to 220GHz");
            if (Properties.Settings.Default.DebugUI)
            {
                ModBBSelComboBox.Items.Add("BroadBand to 175GHz");
            }
            ModBBSelComboBox.Items.Add("BroadBand to 145GHz");
            if (SystemControl.Configuration.OptionsAvailable.ModularBB_086)
            {
                ModBBSelComboBox.Items.Add("BroadBand to 110GHz");
            }
            else
            {
                ModBBSelComboBox.Items.Add("BroadBand to 125GHz");
            }
            string lcStr = "54GHz";
            if( SystemControl.CondorSrcSwitchedFreq > 5.4000000001e10)
                lcStr = switchOverFIB;
            
            ModBBSelComboBox.Items.Add(lcStr+" to 220GHz");
            if (Properties.Settings.Default.DebugUI)
            {
                ModBBSelComboBox.Items.Add(lcStr+" to 175GHz");
            }
            ModBBSelComboBox.Items.Add(lcStr+" to 145GHz");

            lcStr = "56GHz";

            if( SystemControl.CondorSrcSwitchedFreq > 5.6e10)
                lcStr = switchOverFIB;

            ModBBSelComboBox.Items.Add("E-Band " + lcStr + " to 95GHz");

            lcStr = "65GHz";
            if( SystemControl.CondorSrcSwitchedFreq > 6.5e10)
                lcStr = switchOverFIB;
            ModBBSelComboBox.Items.Add("W-Band " + lcStr + " to 110GHz");

        }
        private bool NeededToDisabledModBBSelections(int index)
        {
            return SolriFen.Globals.HelperClass.NeededToDisabledCondorDropDownList(index, SystemControl.Configuration);
            
        }


    private void ModBBSel_DrawItem(object sender, DrawItemEventArgs e)
        {
            // If the index is -1, bail
            if (e.Index == -1)
            {
                return;
            }

            // If the item is disabled, draw the item using the window color.
            if (NeededToDisabledModBBSelections(e.Index) )
            {
                e.Graphics.FillRectangle(SystemBrushes.Window, e.Bounds);
                e.Graphics.DrawString(ModBBSelComboBox.Items[e.Index].ToString(), ModBBSelComboBox.Font,
                    SystemBrushes.ControlDark, e.Bounds);
            }
                else
            {
                e.Graphics.FillRectangle(SystemBrushes.Window, e.Bounds);
                e.Graphics.DrawString(ModBBSelComboBox.Items[e.Index].ToString(), ModBBSelComboBox.Font,
                    Brushes.Black, e.Bounds);
                // If the combo box has focus, draw the focus rectangle around the selected item.
                e.DrawFocusRectangle();
            }
        
        }

        private AC_MiddleTierPublic.MTEnum.ModularBand GetAppropriateModBBSelection(int index)
        {
            return SolriFen.Globals.HelperClass.GetAppropriateModBBSelection(index);
        }
        private int GetIndexForModdBBSel(AC_MiddleTierPublic.MTEnum.ModularBand modBB)
        {

            return SolriFen.Globals.HelperClass.GetIndexForModdBBSel(modBB);
        }
        private void modBBSel_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if( NeededToDisabledModBBSelections(ModBBSelComboBox.SelectedIndex))
            {
                if(ModBBSelComboBox.SelectedIndex != 0)
                {
                    ModBBSelComboBox.SelectedIndex = 0;
                }
            }
            if (ModBBSelComboBox.SelectedIndex == 0)
                EnableModularBB = false;
            else
            {
                    EnableModularBB = true;
                    ModularBandCfg = GetAppropriateModBBSelection(ModBBSelComboBox.SelectedIndex);
            }
        }

        private void cancelBtn_Click(object Sender, System.EventArgs e)
        {
            ShowHideTextStrip(true);
            SetNormalMActiveTextBoxColor();
            Close();
        }
        private void UpdateMTVariables()
        {
            UpdateMTModularBB();
            
            UpdateMTInternalSrc();

            UpdateMTZeroSpanItems();
 
            UpdateMTRBWItems();

            UpdateMTFrequencyItems();
          
            defineSASetup.SweepMode = SweepMode;
            defineSASetup.ClassicalDetectionMode = ClassicalDetectionType;
            defineSASetup.IsSpurReductionOn = EnhancedSpurReduction;
            defineSASetup.IsAutomaticIFGainOn = AutomaticIFGain;
            defineSASetup.IsImageRejectionOn = ImageRejection;
        }
        private void UpdateMTModularBB()
        {
            defineSASetup.IsModularBBOn = EnableModularBB;
            defineSASetup.ModularBandType = ModularBandCfg;
            defineSASetup.ModBBSourceLevelingType = ModBBSourceLeveling;
        }
        private void UpdateMTInternalSrc()
        {
            AC_MiddleTierPublic.ISpectrumAnalysisInternalSrcCollections srcSettings = defineSASetup.InternalSrcSettings;
            srcSettings.IsPhaseSynchronizationOn = EnablePhaseSynch;
            srcSettings.PhaseOffsetValue = (double)Src1MinusSrc2PhasePE.DecimalVal;
            srcSettings.IsCommonOffsetOn = CommonOffsetEnabled;
            AC_MiddleTierPublic.ISpectrumAnalysisInternalSrcSettings intSrc1 =
                srcSettings[AC_MiddleTierPublic.MTEnum.IntSrcEnum.IntSrc1];
            intSrc1.IntSrcState = IntSrc1State;
            intSrc1.IsCWModeOn = IntSrc1CWState;
            intSrc1.CWFrequency = UnitConversion.ConvertToMKSUnit((double)InternalSrc1CWValuePE.DecimalVal, InternalSrc1CWValuePE.TerminatorType, InternalSrc1CWValuePE.TerminatorPrefix); ;

            if (isDualSrc)
            {
                srcSettings.DualDrivingPorts = DualDrivePort;
                AC_MiddleTierPublic.ISpectrumAnalysisInternalSrcSettings intSrc2 =
                    srcSettings[AC_MiddleTierPublic.MTEnum.IntSrcEnum.IntSrc2];
                intSrc2.IntSrcState = IntSrc2State;
                intSrc2.IsCWModeOn = IntSrc2CWState;
                intSrc2.CWFrequency = UnitConversion.ConvertToMKSUnit((double)InternalSrc2CWValuePE.DecimalVal, InternalSrc2CWValuePE.TerminatorType, InternalSrc2CWValuePE.TerminatorPrefix); ;
            }
        }
        private void UpdateMTRBWItems()
        {
            defineSASetup.RBWSetup.IsAutoRBW = EnableAutoRBW;
            defineSASetup.RBWSetup.RBWValue = (long)UnitConversion.ConvertToMKSUnit((double)RBWValuePE.DecimalVal, RBWValuePE.TerminatorType, RBWValuePE.TerminatorPrefix);
            defineSASetup.RBWSetup.RBWRatio = (int)UnitConversion.ConvertToMKSUnit((int)RBWRatioPE.DecimalVal, RBWRatioPE.TerminatorType, RBWRatioPE.TerminatorPrefix); ;
        }
        private void UpdateMTFrequencyItems()
        {
            try
            {
                defineSASetup.FrequencyControl.StartFrequency = (double)UnitConversion.ConvertToMKSUnit((double)StartFrequencyPE.DecimalVal, StartFrequencyPE.TerminatorType, StartFrequencyPE.TerminatorPrefix); ;
                defineSASetup.FrequencyControl.StopFrequency = (double)UnitConversion.ConvertToMKSUnit((double)StopFrequencyPE.DecimalVal, StopFrequencyPE.TerminatorType, StopFrequencyPE.TerminatorPrefix); ;
                defineSASetup.FrequencyControl.CenterFrequency = (double)UnitConversion.ConvertToMKSUnit((double)CenterFrequencyPE.DecimalVal, CenterFrequencyPE.TerminatorType, CenterFrequencyPE.TerminatorPrefix);
                defineSASetup.FrequencyControl.SpanFrequency = (double)UnitConversion.ConvertToMKSUnit((double)SpanFrequencyPE.DecimalVal, SpanFrequencyPE.TerminatorType, SpanFrequencyPE.TerminatorPrefix);
                defineSASetup.FrequencyControl.NumberOfPoints = (uint)UnitConversion.ConvertToMKSUnit((int)NumberOfPointsPE.DecimalVal, NumberOfPointsPE.TerminatorType, NumberOfPointsPE.TerminatorPrefix);
            }
            catch (System.Exception ex)
            {
                SolriFen.ELWrapper.WriteErrorToEventLog("Exception caught in UpdateMTFrequencyItems of SpectrumAnalysisSetupDlg.", ex);
            }
        }
        private void UpdateMTZeroSpanItems()
        {
            defineSASetup.FrequencyControl.IsZeroSpanOn = EnableZeroSpanFreq;
            defineSASetup.FrequencyControl.ZeroSpanFreq = (double)UnitConversion.ConvertToMKSUnit((double)ZeroSpanFreqPE.DecimalVal, ZeroSpanFreqPE.TerminatorType, ZeroSpanFreqPE.TerminatorPrefix); ;
       
        }
        private void okButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                ShowHideTextStrip(true);
                SetNormalMActiveTextBoxColor();
                UnsubscribeToEvents();
                // update the setup with panel control values
                UpdateMTVariables();
                AC_MiddleTierPublic.ISpectrumAnalysisStatus aRet = defineSASetup.ConfigureAndValidateSetup();

                if (aRet.OverallStatus != AC_MiddleTierPublic.MTEnum.SAValidStatus.OkNoChange)
                {
                }
                SendCommit = true;
                Close();

            }
            catch (System.Exception ex)
            {
                SolriFen.ELWrapper.WriteErrorToEventLog("Exception Caught in configBtn_Click of SpectrumAnalysisSetupDlg", ex);
            }

        }


        private void ClassicalDetectionRadioBtn_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateClassicalDetectionVisibility();
        }
        private void UpdateClassicalDetectionVisibility()
        {
            if (ClassicalDetectionRadioBtn.Checked)
            {
                ClassicalDetectionModeGrpBox.Visible = true;
             
            }
            else
            {
                ClassicalDetectionModeGrpBox.Visible = false;
            }
        }
        private void ZeroSpanModeCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (ZeroSpanModeCheckBox.Checked)
            {
               
                ZeroSpanFreqPanel.Enabled = true;
              
            }
            else
            {
                ZeroSpanFreqPanel.Enabled = false;
            }
        }
        private void RBWAutoRadioBtn_CheckedChanged(object sender, System.EventArgs e)
        {
            if (RBWAutoRadioBtn.Checked)
            {
                RBWRatioPanel.Enabled = true;
                RBWValuePanel.Enabled = false;
            }
            else
            {
                RBWRatioPanel.Enabled = false;
                RBWValuePanel.Enabled = true;
            }

        }
        private void EnablePhaseSynchronizationCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            HandlePhaseSynchronizationEnabledPanel();
        }
        private void HandlePhaseSynchronizationEnabledPanel()
        {
            if (EnablePhaseSynchronizationCheckBox.Checked)
            {
                PhaseSynchronizationValuePanel.Enabled = true;
            }
            else
            {
                PhaseSynchronizationValuePanel.Enabled = false;
            }

        }
   
        private void InternalSource1CWRadioBtn_CheckedChanged(object sender, System.EventArgs e)
        {
            if (InternalSource1CWOnRadioBtn.Checked)
            {
                
                Source1CWFreqPanel.Enabled = true;
              
            }
            else
            {
                Source1CWFreqPanel.Enabled = false;
            }
        }
        private void InternalSource2CWRadioBtn_CheckedChanged(object sender, System.EventArgs e)
        {
            if (InternalSource2CWOnRadioBtn.Checked)
            {
               
                Source2CWFreqPanel.Enabled = true;
              
            }
            else
            {
                Source2CWFreqPanel.Enabled = false;
            }
        }
        private void InternalSourceState_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateDualDrivePortEnabled();
        }

        private void ImageRejectionCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            decimal max = 25000;
            if (SystemControl.Configuration.Is100KSetup)
                max = 100000;
            if (ImageRejectionCheckBox.Checked)
                max = max / 2;
            NumberOfPointsPE.MaximumVal = max;
            if (NumberOfPointsPE.DecimalVal > max)
            {
                NumberOfPointsPE.DecimalVal = max;
            }
            
        }

    }
}
