/*
 * Shows a read-only dialog with the stored parameters of one SSLT waveguide calibration kit, taken
 * from the active channel's calibrator. The caller must set SSLTWaveguideId before the form loads.
 * OnLoad then reads that kit through kitInfo and writes each value into its text box in display
 * units: hertz become GHz, meters become millimeters, and henries become picohenries. Every value
 * box is read-only, and the OK button closes the dialog with DialogResult.OK.
 */
using SolriFen.TablesDialogsComponents.Dialog_Items;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using System;
using System.Windows.Forms;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class WaveguideInfoSSLDlg : BaseDialogControl
    {
        /// <summary>
        /// Selects which kit in the collection is displayed, so it must be assigned before the
        /// dialog is shown.
        /// </summary>
        public CalKitConst.SSLTWaveGuideKitId SSLTWaveguideId;
        public WaveguideInfoSSLDlg()
        {
            InitializeComponent();
            // Replaces the designer's "Ohms" text with the omega symbol.
            resistanceLabel.Text = "Resistance (" + AC_MiddleTierPublic.Utilities.Terminator.GreekOmega + ")";
        }

        /// <summary>
        /// Resolved again on every access, so each read uses whichever channel is active at that
        /// moment.
        /// </summary>
        private ISSLTWaveGuideKitCollection kitInfo { get { return Channels.ActiveChannel.TransmisionReflection.RFCalibrator.CalKitAccess.SSLTWaveGuideKits; } }

        private void SetSlidingLoadBreakPointFreq()
        {
            // Scales hertz to GHz, so 2.5E10 Hz is shown as 25.
            double tempD = kitInfo[SSLTWaveguideId].SlidingLoadMinFreq * 1E-9;
            slidingLoadFreqPE.Text = tempD.ToString();
        }

        #region Inherited
        /// <summary>
        /// Sets defaults in the form
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            SetSlidingLoadBreakPointFreq();

            double tempD = kitInfo[SSLTWaveguideId].CutOffFreq;
            // Divides by 1E9 to convert hertz to GHz, matching the label.
            cutoffFreqPE.Text = Convert.ToString(tempD / 1E9);

            tempD = kitInfo[SSLTWaveguideId].Short1OffsetLength;
            // Multiplies by 1E3 to convert meters to millimeters, matching the offset-length
            // label.
            short1OffsetLengthPE.Text = Convert.ToString(tempD * 1E3);

            tempD = kitInfo[SSLTWaveguideId].Short2OffsetLength;
            short2OffsetLengthPE.Text = Convert.ToString(tempD * 1E3);           

            tempD = kitInfo[SSLTWaveguideId].LoadModel.Inductance;
            // Multiplies by 1E12 to convert henries to picohenries, matching the inductance label.
            loadInductancePE.Text = Convert.ToString(tempD * 1E12);

            dielectricPE.Text = kitInfo[SSLTWaveguideId].Dieletric.ToString();
            loadResistancePE.Text = kitInfo[SSLTWaveguideId].LoadModel.Resistance.ToString();
            kitLabelPE.Text = kitInfo[SSLTWaveguideId].Label;
            serialNumberPE.Text = kitInfo[SSLTWaveguideId].SerialNumber;
        }
        #endregion

        #region Code gen by VS designer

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
            this.dielectricPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.cutoffFreqPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.dielectricLabel = new System.Windows.Forms.Label();
            this.cutoffFrequencyLabel = new System.Windows.Forms.Label();
            this.inductanceLabel = new System.Windows.Forms.Label();
            this.loadInductancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.resistanceLabel = new System.Windows.Forms.Label();
            this.loadResistancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.BBLoadLabel = new System.Windows.Forms.Label();
            this.offsetLengthLabel = new System.Windows.Forms.Label();
            this.short2OffsetLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.short1OffsetLengthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.kitLabelLabel = new System.Windows.Forms.Label();
            this.kitLabelPE = new System.Windows.Forms.MaskedTextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.offsetShort2Label = new System.Windows.Forms.Label();
            this.offsetShort1Label = new System.Windows.Forms.Label();
            this.serialNumberLabel = new System.Windows.Forms.Label();
            this.serialNumberPE = new System.Windows.Forms.MaskedTextBox();
            this.slidingLoadBBLabel = new System.Windows.Forms.Label();
            this.slidingLoadFreqPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.slidingLoadFreqPE);
            this.scrollablePanel.Controls.Add(this.slidingLoadBBLabel);
            this.scrollablePanel.Controls.Add(this.serialNumberLabel);
            this.scrollablePanel.Controls.Add(this.serialNumberPE);
            this.scrollablePanel.Controls.Add(this.dielectricPE);
            this.scrollablePanel.Controls.Add(this.cutoffFreqPE);
            this.scrollablePanel.Controls.Add(this.dielectricLabel);
            this.scrollablePanel.Controls.Add(this.cutoffFrequencyLabel);
            this.scrollablePanel.Controls.Add(this.inductanceLabel);
            this.scrollablePanel.Controls.Add(this.loadInductancePE);
            this.scrollablePanel.Controls.Add(this.resistanceLabel);
            this.scrollablePanel.Controls.Add(this.loadResistancePE);
            this.scrollablePanel.Controls.Add(this.BBLoadLabel);
            this.scrollablePanel.Controls.Add(this.offsetLengthLabel);
            this.scrollablePanel.Controls.Add(this.short2OffsetLengthPE);
            this.scrollablePanel.Controls.Add(this.short1OffsetLengthPE);
            this.scrollablePanel.Controls.Add(this.kitLabelLabel);
            this.scrollablePanel.Controls.Add(this.kitLabelPE);
            this.scrollablePanel.Controls.Add(this.okButton);
            this.scrollablePanel.Controls.Add(this.offsetShort2Label);
            this.scrollablePanel.Controls.Add(this.offsetShort1Label);
            this.scrollablePanel.Size = new System.Drawing.Size(389, 396);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(389, 396);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(389, 421);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // dielectricPE
            // 
            this.dielectricPE.AllowSpace = false;
            this.dielectricPE.Location = new System.Drawing.Point(100, 140);
            this.dielectricPE.Maximum = 10000000000D;
            this.dielectricPE.MaxLength = 9;
            this.dielectricPE.Minimum = 0D;
            this.dielectricPE.Name = "dielectricPE";
            this.dielectricPE.ReadOnly = true;
            this.dielectricPE.Size = new System.Drawing.Size(60, 20);
            this.dielectricPE.TabIndex = 4;
            this.dielectricPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.dielectricPE.ZeroNotAllowed = true;
            // 
            // cutoffFreqPE
            // 
            this.cutoffFreqPE.AllowSpace = false;
            this.cutoffFreqPE.Location = new System.Drawing.Point(166, 113);
            this.cutoffFreqPE.Maximum = 10000000000D;
            this.cutoffFreqPE.MaxLength = 9;
            this.cutoffFreqPE.Minimum = 0D;
            this.cutoffFreqPE.Name = "cutoffFreqPE";
            this.cutoffFreqPE.ReadOnly = true;
            this.cutoffFreqPE.Size = new System.Drawing.Size(60, 20);
            this.cutoffFreqPE.TabIndex = 3;
            this.cutoffFreqPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cutoffFreqPE.ZeroNotAllowed = false;
            // 
            // dielectricLabel
            // 
            this.dielectricLabel.AutoSize = true;
            this.dielectricLabel.Location = new System.Drawing.Point(42, 143);
            this.dielectricLabel.Name = "dielectricLabel";
            this.dielectricLabel.Size = new System.Drawing.Size(54, 13);
            this.dielectricLabel.TabIndex = 0;
            this.dielectricLabel.Text = "Dielectric ";
            // 
            // cutoffFrequencyLabel
            // 
            this.cutoffFrequencyLabel.AutoSize = true;
            this.cutoffFrequencyLabel.Location = new System.Drawing.Point(42, 116);
            this.cutoffFrequencyLabel.Name = "cutoffFrequencyLabel";
            this.cutoffFrequencyLabel.Size = new System.Drawing.Size(118, 13);
            this.cutoffFrequencyLabel.TabIndex = 0;
            this.cutoffFrequencyLabel.Text = "Cutoff frequency (GHz) ";
            // 
            // inductanceLabel
            // 
            this.inductanceLabel.AutoSize = true;
            this.inductanceLabel.Location = new System.Drawing.Point(218, 264);
            this.inductanceLabel.Name = "inductanceLabel";
            this.inductanceLabel.Size = new System.Drawing.Size(84, 13);
            this.inductanceLabel.TabIndex = 0;
            this.inductanceLabel.Text = "Inductance (pH)";
            // 
            // loadInductancePE
            // 
            this.loadInductancePE.AllowSpace = false;
            this.loadInductancePE.Location = new System.Drawing.Point(221, 280);
            this.loadInductancePE.Maximum = 10000000000D;
            this.loadInductancePE.MaxLength = 13;
            this.loadInductancePE.Minimum = 0D;
            this.loadInductancePE.Name = "loadInductancePE";
            this.loadInductancePE.ReadOnly = true;
            this.loadInductancePE.Size = new System.Drawing.Size(93, 20);
            this.loadInductancePE.TabIndex = 8;
            this.loadInductancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadInductancePE.ZeroNotAllowed = false;
            // 
            // resistanceLabel
            // 
            this.resistanceLabel.AutoSize = true;
            this.resistanceLabel.Location = new System.Drawing.Point(105, 264);
            this.resistanceLabel.Name = "resistanceLabel";
            this.resistanceLabel.Size = new System.Drawing.Size(96, 13);
            this.resistanceLabel.TabIndex = 0;
            this.resistanceLabel.Text = "Resistance (Ohms)";
            // 
            // loadResistancePE
            // 
            this.loadResistancePE.AllowSpace = false;
            this.loadResistancePE.Location = new System.Drawing.Point(108, 280);
            this.loadResistancePE.Maximum = 10000000000D;
            this.loadResistancePE.MaxLength = 13;
            this.loadResistancePE.Minimum = 0D;
            this.loadResistancePE.Name = "loadResistancePE";
            this.loadResistancePE.ReadOnly = true;
            this.loadResistancePE.Size = new System.Drawing.Size(93, 20);
            this.loadResistancePE.TabIndex = 7;
            this.loadResistancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loadResistancePE.ZeroNotAllowed = false;
            // 
            // BBLoadLabel
            // 
            this.BBLoadLabel.AutoSize = true;
            this.BBLoadLabel.Location = new System.Drawing.Point(45, 283);
            this.BBLoadLabel.Name = "BBLoadLabel";
            this.BBLoadLabel.Size = new System.Drawing.Size(51, 13);
            this.BBLoadLabel.TabIndex = 0;
            this.BBLoadLabel.Text = "BB Load ";
            // 
            // offsetLengthLabel
            // 
            this.offsetLengthLabel.AutoSize = true;
            this.offsetLengthLabel.Location = new System.Drawing.Point(116, 177);
            this.offsetLengthLabel.Name = "offsetLengthLabel";
            this.offsetLengthLabel.Size = new System.Drawing.Size(96, 13);
            this.offsetLengthLabel.TabIndex = 0;
            this.offsetLengthLabel.Text = "Offset Length (mm)";
            // 
            // short2OffsetLengthPE
            // 
            this.short2OffsetLengthPE.AllowSpace = false;
            this.short2OffsetLengthPE.Location = new System.Drawing.Point(119, 221);
            this.short2OffsetLengthPE.Maximum = 10000000000D;
            this.short2OffsetLengthPE.MaxLength = 13;
            this.short2OffsetLengthPE.Minimum = 0D;
            this.short2OffsetLengthPE.Name = "short2OffsetLengthPE";
            this.short2OffsetLengthPE.ReadOnly = true;
            this.short2OffsetLengthPE.Size = new System.Drawing.Size(93, 20);
            this.short2OffsetLengthPE.TabIndex = 6;
            this.short2OffsetLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short2OffsetLengthPE.ZeroNotAllowed = false;
            // 
            // short1OffsetLengthPE
            // 
            this.short1OffsetLengthPE.AllowSpace = false;
            this.short1OffsetLengthPE.Location = new System.Drawing.Point(119, 193);
            this.short1OffsetLengthPE.Maximum = 10000000000D;
            this.short1OffsetLengthPE.MaxLength = 13;
            this.short1OffsetLengthPE.Minimum = 0D;
            this.short1OffsetLengthPE.Name = "short1OffsetLengthPE";
            this.short1OffsetLengthPE.ReadOnly = true;
            this.short1OffsetLengthPE.Size = new System.Drawing.Size(93, 20);
            this.short1OffsetLengthPE.TabIndex = 5;
            this.short1OffsetLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.short1OffsetLengthPE.ZeroNotAllowed = false;
            // 
            // kitLabelLabel
            // 
            this.kitLabelLabel.AutoSize = true;
            this.kitLabelLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.kitLabelLabel.Location = new System.Drawing.Point(81, 35);
            this.kitLabelLabel.Name = "kitLabelLabel";
            this.kitLabelLabel.Size = new System.Drawing.Size(106, 13);
            this.kitLabelLabel.TabIndex = 0;
            this.kitLabelLabel.Text = "Waveguide Kit Label";
            // 
            // kitLabelPE
            // 
            this.kitLabelPE.Location = new System.Drawing.Point(193, 32);
            this.kitLabelPE.Name = "kitLabelPE";
            this.kitLabelPE.ReadOnly = true;
            this.kitLabelPE.Size = new System.Drawing.Size(152, 20);
            this.kitLabelPE.TabIndex = 1;
            this.kitLabelPE.Text = "User Defined 1";
            this.kitLabelPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(151, 359);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // offsetShort2Label
            // 
            this.offsetShort2Label.AutoSize = true;
            this.offsetShort2Label.Location = new System.Drawing.Point(42, 222);
            this.offsetShort2Label.Name = "offsetShort2Label";
            this.offsetShort2Label.Size = new System.Drawing.Size(70, 13);
            this.offsetShort2Label.TabIndex = 0;
            this.offsetShort2Label.Text = "Offset short 2";
            // 
            // offsetShort1Label
            // 
            this.offsetShort1Label.AutoSize = true;
            this.offsetShort1Label.Location = new System.Drawing.Point(42, 197);
            this.offsetShort1Label.Name = "offsetShort1Label";
            this.offsetShort1Label.Size = new System.Drawing.Size(70, 13);
            this.offsetShort1Label.TabIndex = 0;
            this.offsetShort1Label.Text = "Offset short 1";
            // 
            // serialNumberLabel
            // 
            this.serialNumberLabel.AutoSize = true;
            this.serialNumberLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.serialNumberLabel.Location = new System.Drawing.Point(114, 59);
            this.serialNumberLabel.Name = "serialNumberLabel";
            this.serialNumberLabel.Size = new System.Drawing.Size(73, 13);
            this.serialNumberLabel.TabIndex = 0;
            this.serialNumberLabel.Text = "Serial Number";
            // 
            // serialNumberPE
            // 
            this.serialNumberPE.Location = new System.Drawing.Point(193, 56);
            this.serialNumberPE.Name = "serialNumberPE";
            this.serialNumberPE.ReadOnly = true;
            this.serialNumberPE.Size = new System.Drawing.Size(151, 20);
            this.serialNumberPE.TabIndex = 2;
            this.serialNumberPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // slidingLoadBBLabel
            // 
            this.slidingLoadBBLabel.AutoSize = true;
            this.slidingLoadBBLabel.Location = new System.Drawing.Point(105, 313);
            this.slidingLoadBBLabel.Name = "slidingLoadBBLabel";
            this.slidingLoadBBLabel.Size = new System.Drawing.Size(139, 13);
            this.slidingLoadBBLabel.TabIndex = 109;
            this.slidingLoadBBLabel.Text = "Sliding Load BP Freq (GHz) ";
            // 
            // slidingLoadFreqPE
            // 
            this.slidingLoadFreqPE.AllowSpace = false;
            this.slidingLoadFreqPE.BackColor = System.Drawing.SystemColors.Control;
            this.slidingLoadFreqPE.Location = new System.Drawing.Point(108, 329);
            this.slidingLoadFreqPE.Maximum = 10000000000D;
            this.slidingLoadFreqPE.MaxLength = 14;
            this.slidingLoadFreqPE.Minimum = 0D;
            this.slidingLoadFreqPE.Name = "slidingLoadFreqPE";
            this.slidingLoadFreqPE.ReadOnly = true;
            this.slidingLoadFreqPE.Size = new System.Drawing.Size(100, 20);
            this.slidingLoadFreqPE.TabIndex = 9;
            this.slidingLoadFreqPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.slidingLoadFreqPE.ZeroNotAllowed = false;
            // 
            // WaveguideInfoSSLDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(389, 421);
            this.Name = "WaveguideInfoSSLDlg";
            this.Text = "Waveguide Info (SSLT)";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);

        }

        private NumericTextBox dielectricPE;
        private NumericTextBox cutoffFreqPE;
        private Label dielectricLabel;
        private Label cutoffFrequencyLabel;
        private Label inductanceLabel;
        private NumericTextBox loadInductancePE;
        private Label resistanceLabel;
        private NumericTextBox loadResistancePE;
        private Label BBLoadLabel;
        private Label offsetLengthLabel;
        private NumericTextBox short2OffsetLengthPE;
        private NumericTextBox short1OffsetLengthPE;
        private Label kitLabelLabel;
        private MaskedTextBox kitLabelPE;
        private Button okButton;
        private Label offsetShort2Label;
        private Label offsetShort1Label;
        private Label serialNumberLabel;
        private MaskedTextBox serialNumberPE;
        private Label slidingLoadBBLabel;
        private NumericTextBox slidingLoadFreqPE;
        #endregion
    }
}
