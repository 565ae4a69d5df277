/*
 * Shows the stored parameters of one SSST waveguide calibration kit from the active channel's
 * calibrator, read-only. The caller sets SSSTWaveguideId and then shows the form. OnLoad looks up
 * that kit through kitInfo, scales each stored value into the unit its label names, and writes it
 * as text into the boxes built by InitializeComponent. The OK button returns DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using SolriFen.TablesDialogsComponents.Dialog_Items;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class WaveguideInfoMSSSDlg : BaseDialogControl
    {
        /// <summary>
        /// The kit to display. Set it before the form loads, because OnLoad uses it only once, as
        /// the index into kitInfo.
        /// </summary>
        public CalKitConst.SSSTWaveGuideKitId SSSTWaveguideId;
        NumericTextBox dielectricPE;
        NumericTextBox cutoffFreqPE;
        Label dielectricLabel;
        Label cutoffFrequencyLabel;
        NumericTextBox short3OffsetLengthPE;
        Label offsetShort3Label;
        Label offsetLengthLabel;
        NumericTextBox short2OffsetLengthPE;
        NumericTextBox short1OffsetLengthPE;
        Label offsetShort2Label;
        Label offsetShort1Label;
        Label kitLabelLabel;
        MaskedTextBox kitLabelPE;
        Button okButton;
        Label serialNumberLabel;
        MaskedTextBox serialNumberPE;
        private GroupBox ShortSelectionGrpBox;
        private RadioButton OffsetShort3Sel;
        private RadioButton OffsetShort2Sel;
        private RadioButton OffsetShort1Sel;
        NumericTextBox offsetShort3LossFreqPE;
        NumericTextBox offsetShort3LineLossPE;
        NumericTextBox offsetShort2LossFreqPE;
        NumericTextBox offsetShort2LineLossPE;
        NumericTextBox offsetShort1LossFreqPE;
        protected Label offsetShortLossFreqLabel;
        NumericTextBox offsetShort1LineLossPE;
        protected Label offsetShortLineLossLabel;
        private System.ComponentModel.IContainer components = null;

        public WaveguideInfoMSSSDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Walks from the currently active channel to its waveguide kit collection on every access,
        /// so each read in OnLoad repeats the whole lookup chain.
        /// </summary>
        ISSSTWaveGuideKitCollection kitInfo
        {
            get
            {
                return Channels.ActiveChannel.TransmisionReflection.RFCalibrator.CalKitAccess.SSSTWaveGuideKits;
            }
        }


        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            double curCutoffFreq;
            double curShort1OffsetLength;
            double curShort2OffsetLength;
            double curShort3OffsetLength;

            curCutoffFreq = kitInfo[SSSTWaveguideId].CutOffFreq;
            curShort1OffsetLength = kitInfo[SSSTWaveguideId].Short1OffsetLength;
            curShort2OffsetLength = kitInfo[SSSTWaveguideId].Short2OffsetLength;
            curShort3OffsetLength = kitInfo[SSSTWaveguideId].Short3OffsetLength;

            // Cutoff frequency is divided by 1e9 for GHz, and offset lengths are multiplied by 1e3
            // for the mm column, so a length of 0.0125 shows as "12.5". Convert.ToString formats
            // with the current culture's decimal separator.
            cutoffFreqPE.Text = Convert.ToString(curCutoffFreq / 1e9);
            short1OffsetLengthPE.Text = Convert.ToString((curShort1OffsetLength * 1e3));
            short2OffsetLengthPE.Text = Convert.ToString((curShort2OffsetLength * 1e3));
            short3OffsetLengthPE.Text = Convert.ToString((curShort3OffsetLength * 1e3));
            dielectricPE.Text =  kitInfo[SSSTWaveguideId].Dieletric.ToString();
            // Label and SerialNumber are read through the ICalKit cast of the kit entry.
            kitLabelPE.Text = ((ICalKit)kitInfo[SSSTWaveguideId]).Label;
            serialNumberPE.Text = ((ICalKit)kitInfo[SSSTWaveguideId]).SerialNumber;


            // Each of the three shorts has its own loss model, selected by its OffsetShortType
            // key. Its line loss and reference frequency fill that short's row.
            IReflectLossModel modelShort1 = kitInfo[SSSTWaveguideId].ShortsLossModel[MTEnum.OffsetShortType.Short1];
            double LineLoss1 = modelShort1.LineLoss;
            double FrequencyShort1 = modelShort1.RefFrequency;

            // Line loss is divided by 1000 for the "dB/mm" column, so 2500 shows as "2.5". The
            // reference frequency goes to GHz as above.
            offsetShort1LineLossPE.Text = Convert.ToString(LineLoss1/1000);
            offsetShort1LossFreqPE.Text = Convert.ToString(FrequencyShort1 / 1e9);


            IReflectLossModel modelShort2 = kitInfo[SSSTWaveguideId].ShortsLossModel[MTEnum.OffsetShortType.Short2];
            double LineLoss2 = modelShort2.LineLoss;
            double FrequencyShort2 = modelShort2.RefFrequency;

            offsetShort2LineLossPE.Text = Convert.ToString(LineLoss2 / 1000);
            offsetShort2LossFreqPE.Text = Convert.ToString(FrequencyShort2 / 1e9);


            IReflectLossModel modelShort3 = kitInfo[SSSTWaveguideId].ShortsLossModel[MTEnum.OffsetShortType.Short3];
            double LineLoss3 = modelShort3.LineLoss;
            double FrequencyShort3 = modelShort3.RefFrequency;

            offsetShort3LineLossPE.Text = Convert.ToString(LineLoss3 / 1000);
            offsetShort3LossFreqPE.Text = Convert.ToString(FrequencyShort3 / 1e9);
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds every control to the scrollablePanel and toolStripContainer inherited from the base
        /// dialog. Layout is suspended while controls are added and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            dielectricPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            cutoffFreqPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            dielectricLabel = new System.Windows.Forms.Label();
            cutoffFrequencyLabel = new System.Windows.Forms.Label();
            short3OffsetLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            offsetShort3Label = new System.Windows.Forms.Label();
            offsetLengthLabel = new System.Windows.Forms.Label();
            short2OffsetLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            short1OffsetLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            offsetShort2Label = new System.Windows.Forms.Label();
            offsetShort1Label = new System.Windows.Forms.Label();
            kitLabelLabel = new System.Windows.Forms.Label();
            kitLabelPE = new System.Windows.Forms.MaskedTextBox();
            okButton = new System.Windows.Forms.Button();
            serialNumberLabel = new System.Windows.Forms.Label();
            serialNumberPE = new System.Windows.Forms.MaskedTextBox();
            ShortSelectionGrpBox = new System.Windows.Forms.GroupBox();
            OffsetShort3Sel = new System.Windows.Forms.RadioButton();
            OffsetShort2Sel = new System.Windows.Forms.RadioButton();
            OffsetShort1Sel = new System.Windows.Forms.RadioButton();
            offsetShort3LossFreqPE = new NumericTextBox();
            offsetShort3LineLossPE = new NumericTextBox();
            offsetShort2LossFreqPE = new NumericTextBox();
            offsetShort2LineLossPE = new NumericTextBox();
            offsetShort1LossFreqPE = new NumericTextBox();
            offsetShortLossFreqLabel = new Label();
            offsetShort1LineLossPE = new NumericTextBox();
            offsetShortLineLossLabel = new Label();
            scrollablePanel.SuspendLayout();
            toolStripContainer.ContentPanel.SuspendLayout();
            toolStripContainer.SuspendLayout();
            ShortSelectionGrpBox.SuspendLayout();
            SuspendLayout();
            // 
            // scrollablePanel
            // 
            scrollablePanel.Controls.Add(offsetShort3LossFreqPE);
            scrollablePanel.Controls.Add(offsetShort3LineLossPE);
            scrollablePanel.Controls.Add(offsetShort2LossFreqPE);
            scrollablePanel.Controls.Add(offsetShort2LineLossPE);
            scrollablePanel.Controls.Add(offsetShort1LossFreqPE);
            scrollablePanel.Controls.Add(offsetShortLossFreqLabel);
            scrollablePanel.Controls.Add(offsetShort1LineLossPE);
            scrollablePanel.Controls.Add(offsetShortLineLossLabel);
            scrollablePanel.Controls.Add(ShortSelectionGrpBox);
            scrollablePanel.Controls.Add(serialNumberLabel);
            scrollablePanel.Controls.Add(serialNumberPE);
            scrollablePanel.Controls.Add(dielectricPE);
            scrollablePanel.Controls.Add(cutoffFreqPE);
            scrollablePanel.Controls.Add(dielectricLabel);
            scrollablePanel.Controls.Add(cutoffFrequencyLabel);
            scrollablePanel.Controls.Add(short3OffsetLengthPE);
            scrollablePanel.Controls.Add(offsetShort3Label);
            scrollablePanel.Controls.Add(offsetLengthLabel);
            scrollablePanel.Controls.Add(short2OffsetLengthPE);
            scrollablePanel.Controls.Add(short1OffsetLengthPE);
            scrollablePanel.Controls.Add(offsetShort2Label);
            scrollablePanel.Controls.Add(offsetShort1Label);
            scrollablePanel.Controls.Add(kitLabelLabel);
            scrollablePanel.Controls.Add(kitLabelPE);
            scrollablePanel.Controls.Add(okButton);
            scrollablePanel.Margin = new System.Windows.Forms.Padding(5);
            scrollablePanel.Size = new System.Drawing.Size(613, 448);
            // 
            // toolStripContainer.ContentPanel
            // 
            toolStripContainer.BottomToolStripPanelVisible = true;
            toolStripContainer.ContentPanel.Margin = new System.Windows.Forms.Padding(5);
            toolStripContainer.ContentPanel.Size = new System.Drawing.Size(613, 448);
            toolStripContainer.LeftToolStripPanelVisible = true;
            toolStripContainer.Margin = new System.Windows.Forms.Padding(5);
            toolStripContainer.RightToolStripPanelVisible = true;
            toolStripContainer.Size = new System.Drawing.Size(613, 473);
            toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // dielectricPE
            // 
            dielectricPE.AllowSpace = false;
            dielectricPE.Location = new System.Drawing.Point(201, 149);
            dielectricPE.Margin = new System.Windows.Forms.Padding(4);
            dielectricPE.Maximum = 10000000000D;
            dielectricPE.MaxLength = 9;
            dielectricPE.Minimum = 0D;
            dielectricPE.Name = "dielectricPE";
            dielectricPE.ReadOnly = true;
            dielectricPE.Size = new System.Drawing.Size(117, 22);
            dielectricPE.TabIndex = 4;
            dielectricPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            dielectricPE.ZeroNotAllowed = true;
            // 
            // cutoffFreqPE
            // 
            cutoffFreqPE.AllowSpace = false;
            cutoffFreqPE.Location = new System.Drawing.Point(201, 117);
            cutoffFreqPE.Margin = new System.Windows.Forms.Padding(4);
            cutoffFreqPE.Maximum = 10000000000D;
            cutoffFreqPE.MaxLength = 9;
            cutoffFreqPE.Minimum = 0D;
            cutoffFreqPE.Name = "cutoffFreqPE";
            cutoffFreqPE.ReadOnly = true;
            cutoffFreqPE.Size = new System.Drawing.Size(117, 22);
            cutoffFreqPE.TabIndex = 3;
            cutoffFreqPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            cutoffFreqPE.ZeroNotAllowed = false;
            // 
            // dielectricLabel
            // 
            dielectricLabel.AutoSize = true;
            dielectricLabel.Location = new System.Drawing.Point(36, 149);
            dielectricLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            dielectricLabel.Name = "dielectricLabel";
            dielectricLabel.Size = new System.Drawing.Size(70, 17);
            dielectricLabel.TabIndex = 0;
            dielectricLabel.Text = "Dielectric ";
            // 
            // cutoffFrequencyLabel
            // 
            cutoffFrequencyLabel.AutoSize = true;
            cutoffFrequencyLabel.Location = new System.Drawing.Point(36, 120);
            cutoffFrequencyLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            cutoffFrequencyLabel.Name = "cutoffFrequencyLabel";
            cutoffFrequencyLabel.Size = new System.Drawing.Size(158, 17);
            cutoffFrequencyLabel.TabIndex = 0;
            cutoffFrequencyLabel.Text = "Cutoff frequency (GHz) ";
            // 
            // short3OffsetLengthPE
            // 
            short3OffsetLengthPE.AllowSpace = false;
            short3OffsetLengthPE.Location = new System.Drawing.Point(202, 285);
            short3OffsetLengthPE.Margin = new System.Windows.Forms.Padding(4);
            short3OffsetLengthPE.Maximum = 10000000000D;
            short3OffsetLengthPE.MaxLength = 9;
            short3OffsetLengthPE.Minimum = 0D;
            short3OffsetLengthPE.Name = "short3OffsetLengthPE";
            short3OffsetLengthPE.ReadOnly = true;
            short3OffsetLengthPE.Size = new System.Drawing.Size(123, 22);
            short3OffsetLengthPE.TabIndex = 7;
            short3OffsetLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            short3OffsetLengthPE.ZeroNotAllowed = false;
            // 
            // offsetShort3Label
            // 
            offsetShort3Label.AutoSize = true;
            offsetShort3Label.Location = new System.Drawing.Point(40, 283);
            offsetShort3Label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            offsetShort3Label.Name = "offsetShort3Label";
            offsetShort3Label.Size = new System.Drawing.Size(94, 17);
            offsetShort3Label.TabIndex = 0;
            offsetShort3Label.Text = "Offset short 3";
            // 
            // offsetLengthLabel
            // 
            offsetLengthLabel.AutoSize = true;
            offsetLengthLabel.Location = new System.Drawing.Point(198, 194);
            offsetLengthLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            offsetLengthLabel.Name = "offsetLengthLabel";
            offsetLengthLabel.Size = new System.Drawing.Size(130, 17);
            offsetLengthLabel.TabIndex = 0;
            offsetLengthLabel.Text = "Offset Length (mm)";
            // 
            // short2OffsetLengthPE
            // 
            short2OffsetLengthPE.AllowSpace = false;
            short2OffsetLengthPE.Location = new System.Drawing.Point(202, 248);
            short2OffsetLengthPE.Margin = new System.Windows.Forms.Padding(4);
            short2OffsetLengthPE.Maximum = 10000000000D;
            short2OffsetLengthPE.MaxLength = 9;
            short2OffsetLengthPE.Minimum = 0D;
            short2OffsetLengthPE.Name = "short2OffsetLengthPE";
            short2OffsetLengthPE.ReadOnly = true;
            short2OffsetLengthPE.Size = new System.Drawing.Size(123, 22);
            short2OffsetLengthPE.TabIndex = 6;
            short2OffsetLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            short2OffsetLengthPE.ZeroNotAllowed = false;
            // 
            // short1OffsetLengthPE
            // 
            short1OffsetLengthPE.AllowSpace = false;
            short1OffsetLengthPE.Location = new System.Drawing.Point(202, 213);
            short1OffsetLengthPE.Margin = new System.Windows.Forms.Padding(4);
            short1OffsetLengthPE.Maximum = 10000000000D;
            short1OffsetLengthPE.MaxLength = 9;
            short1OffsetLengthPE.Minimum = 0D;
            short1OffsetLengthPE.Name = "short1OffsetLengthPE";
            short1OffsetLengthPE.ReadOnly = true;
            short1OffsetLengthPE.Size = new System.Drawing.Size(123, 22);
            short1OffsetLengthPE.TabIndex = 5;
            short1OffsetLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            short1OffsetLengthPE.ZeroNotAllowed = false;
            // 
            // offsetShort2Label
            // 
            offsetShort2Label.AutoSize = true;
            offsetShort2Label.Location = new System.Drawing.Point(40, 250);
            offsetShort2Label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            offsetShort2Label.Name = "offsetShort2Label";
            offsetShort2Label.Size = new System.Drawing.Size(94, 17);
            offsetShort2Label.TabIndex = 0;
            offsetShort2Label.Text = "Offset short 2";
            // 
            // offsetShort1Label
            // 
            offsetShort1Label.AutoSize = true;
            offsetShort1Label.Location = new System.Drawing.Point(40, 215);
            offsetShort1Label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            offsetShort1Label.Name = "offsetShort1Label";
            offsetShort1Label.Size = new System.Drawing.Size(94, 17);
            offsetShort1Label.TabIndex = 0;
            offsetShort1Label.Text = "Offset short 1";
            // 
            // kitLabelLabel
            // 
            kitLabelLabel.AutoSize = true;
            kitLabelLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            kitLabelLabel.Location = new System.Drawing.Point(36, 39);
            kitLabelLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            kitLabelLabel.Name = "kitLabelLabel";
            kitLabelLabel.Size = new System.Drawing.Size(138, 17);
            kitLabelLabel.TabIndex = 0;
            kitLabelLabel.Text = "Waveguide Kit Label";
            // 
            // kitLabelPE
            // 
            kitLabelPE.Location = new System.Drawing.Point(201, 39);
            kitLabelPE.Margin = new System.Windows.Forms.Padding(4);
            kitLabelPE.Name = "kitLabelPE";
            kitLabelPE.ReadOnly = true;
            kitLabelPE.Size = new System.Drawing.Size(201, 22);
            kitLabelPE.TabIndex = 1;
            kitLabelPE.Text = "User Defined 1";
            kitLabelPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // okButton
            // 
            okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            okButton.Location = new System.Drawing.Point(228, 401);
            okButton.Margin = new System.Windows.Forms.Padding(4);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(100, 28);
            okButton.TabIndex = 0;
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = true;
            // 
            // serialNumberLabel
            // 
            serialNumberLabel.AutoSize = true;
            serialNumberLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            serialNumberLabel.Location = new System.Drawing.Point(36, 71);
            serialNumberLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            serialNumberLabel.Name = "serialNumberLabel";
            serialNumberLabel.Size = new System.Drawing.Size(98, 17);
            serialNumberLabel.TabIndex = 0;
            serialNumberLabel.Text = "Serial Number";
            // 
            // serialNumberPE
            // 
            serialNumberPE.Location = new System.Drawing.Point(201, 71);
            serialNumberPE.Margin = new System.Windows.Forms.Padding(4);
            serialNumberPE.Name = "serialNumberPE";
            serialNumberPE.ReadOnly = true;
            serialNumberPE.Size = new System.Drawing.Size(201, 22);
            serialNumberPE.TabIndex = 2;
            serialNumberPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ShortSelectionGrpBox
            // 
            ShortSelectionGrpBox.Controls.Add(OffsetShort3Sel);
            ShortSelectionGrpBox.Controls.Add(OffsetShort2Sel);
            ShortSelectionGrpBox.Controls.Add(OffsetShort1Sel);
            ShortSelectionGrpBox.Location = new System.Drawing.Point(39, 325);
            ShortSelectionGrpBox.Margin = new System.Windows.Forms.Padding(4);
            ShortSelectionGrpBox.Name = "ShortSelectionGrpBox";
            ShortSelectionGrpBox.Padding = new System.Windows.Forms.Padding(4);
            ShortSelectionGrpBox.Size = new System.Drawing.Size(540, 68);
            ShortSelectionGrpBox.TabIndex = 55;
            ShortSelectionGrpBox.TabStop = false;
            ShortSelectionGrpBox.Text = "Select Short to use:";
            // 
            // OffsetShort3Sel
            // 
            OffsetShort3Sel.AutoSize = true;
            OffsetShort3Sel.Checked = true;
            OffsetShort3Sel.Location = new System.Drawing.Point(386, 23);
            OffsetShort3Sel.Margin = new System.Windows.Forms.Padding(4);
            OffsetShort3Sel.Name = "OffsetShort3Sel";
            OffsetShort3Sel.Size = new System.Drawing.Size(117, 21);
            OffsetShort3Sel.TabIndex = 4;
            OffsetShort3Sel.TabStop = true;
            OffsetShort3Sel.Text = "Offset Short 3";
            OffsetShort3Sel.UseVisualStyleBackColor = true;
            // 
            // OffsetShort2Sel
            // 
            OffsetShort2Sel.AutoSize = true;
            OffsetShort2Sel.Checked = true;
            OffsetShort2Sel.Location = new System.Drawing.Point(201, 23);
            OffsetShort2Sel.Margin = new System.Windows.Forms.Padding(4);
            OffsetShort2Sel.Name = "OffsetShort2Sel";
            OffsetShort2Sel.Size = new System.Drawing.Size(117, 21);
            OffsetShort2Sel.TabIndex = 3;
            OffsetShort2Sel.TabStop = true;
            OffsetShort2Sel.Text = "Offset Short 2";
            OffsetShort2Sel.UseVisualStyleBackColor = true;
            // 
            // OffsetShort1Sel
            // 
            OffsetShort1Sel.AutoSize = true;
            OffsetShort1Sel.Checked = true;
            OffsetShort1Sel.Location = new System.Drawing.Point(27, 23);
            OffsetShort1Sel.Margin = new System.Windows.Forms.Padding(4);
            OffsetShort1Sel.Name = "OffsetShort1Sel";
            OffsetShort1Sel.Size = new System.Drawing.Size(117, 21);
            OffsetShort1Sel.TabIndex = 2;
            OffsetShort1Sel.TabStop = true;
            OffsetShort1Sel.Text = "Offset Short 1";
            OffsetShort1Sel.UseVisualStyleBackColor = true;
            // 
            // offsetShort3LossFreqPE
            // 
            offsetShort3LossFreqPE.AllowSpace = false;
            offsetShort3LossFreqPE.Location = new System.Drawing.Point(468, 285);
            offsetShort3LossFreqPE.Margin = new System.Windows.Forms.Padding(4);
            offsetShort3LossFreqPE.Maximum = 10000000000D;
            offsetShort3LossFreqPE.MaxLength = 13;
            offsetShort3LossFreqPE.Minimum = 0D;
            offsetShort3LossFreqPE.Name = "offsetShort3LossFreqPE";
            offsetShort3LossFreqPE.ReadOnly = true;
            offsetShort3LossFreqPE.Size = new System.Drawing.Size(111, 22);
            offsetShort3LossFreqPE.TabIndex = 133;
            offsetShort3LossFreqPE.Text = "0";
            offsetShort3LossFreqPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            offsetShort3LossFreqPE.ZeroNotAllowed = false;
            // 
            // offsetShort3LineLossPE
            // 
            offsetShort3LineLossPE.AllowSpace = false;
            offsetShort3LineLossPE.Location = new System.Drawing.Point(339, 286);
            offsetShort3LineLossPE.Margin = new System.Windows.Forms.Padding(4);
            offsetShort3LineLossPE.Maximum = 10000000000D;
            offsetShort3LineLossPE.MaxLength = 13;
            offsetShort3LineLossPE.Minimum = 0D;
            offsetShort3LineLossPE.Name = "offsetShort3LineLossPE";
            offsetShort3LineLossPE.ReadOnly = true;
            offsetShort3LineLossPE.Size = new System.Drawing.Size(111, 22);
            offsetShort3LineLossPE.TabIndex = 132;
            offsetShort3LineLossPE.Text = "0";
            offsetShort3LineLossPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            offsetShort3LineLossPE.ZeroNotAllowed = false;
            // 
            // offsetShort2LossFreqPE
            // 
            offsetShort2LossFreqPE.AllowSpace = false;
            offsetShort2LossFreqPE.Location = new System.Drawing.Point(468, 250);
            offsetShort2LossFreqPE.Margin = new System.Windows.Forms.Padding(4);
            offsetShort2LossFreqPE.Maximum = 10000000000D;
            offsetShort2LossFreqPE.MaxLength = 13;
            offsetShort2LossFreqPE.Minimum = 0D;
            offsetShort2LossFreqPE.Name = "offsetShort2LossFreqPE";
            offsetShort2LossFreqPE.ReadOnly = true;
            offsetShort2LossFreqPE.Size = new System.Drawing.Size(111, 22);
            offsetShort2LossFreqPE.TabIndex = 131;
            offsetShort2LossFreqPE.Text = "0";
            offsetShort2LossFreqPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            offsetShort2LossFreqPE.ZeroNotAllowed = false;
            // 
            // offsetShort2LineLossPE
            // 
            offsetShort2LineLossPE.AllowSpace = false;
            offsetShort2LineLossPE.Location = new System.Drawing.Point(339, 251);
            offsetShort2LineLossPE.Margin = new System.Windows.Forms.Padding(4);
            offsetShort2LineLossPE.Maximum = 10000000000D;
            offsetShort2LineLossPE.MaxLength = 13;
            offsetShort2LineLossPE.Minimum = 0D;
            offsetShort2LineLossPE.Name = "offsetShort2LineLossPE";
            offsetShort2LineLossPE.ReadOnly = true;
            offsetShort2LineLossPE.Size = new System.Drawing.Size(111, 22);
            offsetShort2LineLossPE.TabIndex = 130;
            offsetShort2LineLossPE.Text = "0";
            offsetShort2LineLossPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            offsetShort2LineLossPE.ZeroNotAllowed = false;
            // 
            // offsetShort1LossFreqPE
            // 
            offsetShort1LossFreqPE.AllowSpace = false;
            offsetShort1LossFreqPE.Location = new System.Drawing.Point(468, 214);
            offsetShort1LossFreqPE.Margin = new System.Windows.Forms.Padding(4);
            offsetShort1LossFreqPE.Maximum = 10000000000D;
            offsetShort1LossFreqPE.MaxLength = 13;
            offsetShort1LossFreqPE.Minimum = 0D;
            offsetShort1LossFreqPE.Name = "offsetShort1LossFreqPE";
            offsetShort1LossFreqPE.ReadOnly = true;
            offsetShort1LossFreqPE.Size = new System.Drawing.Size(111, 22);
            offsetShort1LossFreqPE.TabIndex = 129;
            offsetShort1LossFreqPE.Text = "0";
            offsetShort1LossFreqPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            offsetShort1LossFreqPE.ZeroNotAllowed = false;
            // 
            // offsetShortLossFreqLabel
            // 
            offsetShortLossFreqLabel.AutoSize = true;
            offsetShortLossFreqLabel.Location = new System.Drawing.Point(465, 196);
            offsetShortLossFreqLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            offsetShortLossFreqLabel.Name = "offsetShortLossFreqLabel";
            offsetShortLossFreqLabel.Size = new System.Drawing.Size(135, 17);
            offsetShortLossFreqLabel.TabIndex = 128;
            offsetShortLossFreqLabel.Text = "@ Frequency (GHz)";
            // 
            // offsetShort1LineLossPE
            // 
            offsetShort1LineLossPE.AllowSpace = false;
            offsetShort1LineLossPE.Location = new System.Drawing.Point(339, 214);
            offsetShort1LineLossPE.Margin = new System.Windows.Forms.Padding(4);
            offsetShort1LineLossPE.Maximum = 10000000000D;
            offsetShort1LineLossPE.MaxLength = 13;
            offsetShort1LineLossPE.Minimum = 0D;
            offsetShort1LineLossPE.Name = "offsetShort1LineLossPE";
            offsetShort1LineLossPE.ReadOnly = true;
            offsetShort1LineLossPE.Size = new System.Drawing.Size(111, 22);
            offsetShort1LineLossPE.TabIndex = 127;
            offsetShort1LineLossPE.Text = "0";
            offsetShort1LineLossPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            offsetShort1LineLossPE.ZeroNotAllowed = false;
            // 
            // offsetShortLineLossLabel
            // 
            offsetShortLineLossLabel.AutoSize = true;
            offsetShortLineLossLabel.Location = new System.Drawing.Point(336, 195);
            offsetShortLineLossLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            offsetShortLineLossLabel.Name = "offsetShortLineLossLabel";
            offsetShortLineLossLabel.Size = new System.Drawing.Size(126, 17);
            offsetShortLineLossLabel.TabIndex = 126;
            offsetShortLineLossLabel.Text = "Line Loss (dB/mm)";
            // 
            // WaveguideInfoMSSSDlg
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            ClientSize = new System.Drawing.Size(613, 473);
            Margin = new System.Windows.Forms.Padding(5);
            Name = "WaveguideInfoMSSSDlg";
            Text = "Waveguide Info (mSSS)";
            scrollablePanel.ResumeLayout(false);
            scrollablePanel.PerformLayout();
            toolStripContainer.ContentPanel.ResumeLayout(false);
            toolStripContainer.ResumeLayout(false);
            toolStripContainer.PerformLayout();
            ShortSelectionGrpBox.ResumeLayout(false);
            ShortSelectionGrpBox.PerformLayout();
            ResumeLayout(false);
        }
    }
}
