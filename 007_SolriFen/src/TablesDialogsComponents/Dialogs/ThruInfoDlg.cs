/*
 * Edits the reverse-thru transmission port's impedance, length, line loss and loss reference
 * frequency held by MTCalibrator. Values are copied into the spinners when events are subscribed
 * and copied back only when OK is clicked, with unit scaling in each direction. Cancel only sets a
 * dialog result, so it writes nothing back. A picture box opens a ps-to-mm conversion subdialog
 * and copies its length into the length spinner.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class ThruInfoDlg : BaseRFCalDialogControl2
    {
        private PictureBox psToMMPictureBox;
        protected System.Windows.Forms.Label lossFrequencyLabel;
        protected NumericUpDown thruLossFreqPE;
        protected System.Windows.Forms.Label lineLossLabel;
        protected NumericUpDown thruLineLossPE;
        protected System.Windows.Forms.Label lineImpedanceLabel;
        protected NumericUpDown thruImpedancePE;
        protected System.Windows.Forms.Label thruLengthLabel;
        protected NumericUpDown thruLengthPE;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button OKButton;
        private IContainer components = null;

        public ThruInfoDlg()
        {
            InitializeComponent();
            // Replaces the designer's "ohms" caption with one built from the shared omega symbol.
            lineImpedanceLabel.Text = "Line Impedance (" + AC_MiddleTierPublic.Utilities.Terminator.GreekOmega + ")";
        }		
											
		protected override void SubscribeEvents(bool subscribe)
		{
			base.SubscribeEvents(subscribe);

			if(subscribe)
			{
				// Each subscribe reloads the spinners from the calibrator, so values left unsaved
				// earlier are discarded.
				updateThisForm();
			}
			else
			{
			}
		}

		/// <summary>
		/// Scales stored units into display units: a length of 0.0025 m shows as 2.5 mm, and a
		/// RefFrequency of 2e9 shows as 2 GHz.
		/// </summary>
		protected virtual void updateThisForm()
		{
			thruImpedancePE.Value = Convert.ToDecimal(MTCalibrator.
				TransmissionPorts[MTEnum.TransmissionPort.ReverseThru].Impedance);
			thruLengthPE.Value = Convert.ToDecimal(((ICalModel)MTCalibrator.
				TransmissionPorts[MTEnum.TransmissionPort.ReverseThru]).Length*1e3);
			thruLineLossPE.Value = Convert.ToDecimal(MTCalibrator.TransmissionPorts[MTEnum.TransmissionPort.ReverseThru].LineLoss/1e3);
			thruLossFreqPE.Value = Convert.ToDecimal(MTCalibrator.
				TransmissionPorts[MTEnum.TransmissionPort.ReverseThru].RefFrequency/1e9);
		}

		/// <summary>
		/// Applies the exact inverse of the scaling in updateThisForm.
		/// </summary>
		protected virtual void updateMTVariables()
		{
			try
			{
				// convert the inputs from mm to meters
				MTCalibrator.TransmissionPorts[MTEnum.TransmissionPort.ReverseThru].Impedance =
					Convert.ToDouble(thruImpedancePE.Value);
				((ICalModel)MTCalibrator.TransmissionPorts[MTEnum.TransmissionPort.ReverseThru]).Length =
					Convert.ToDouble(thruLengthPE.Value)/1e3D;
				MTCalibrator.TransmissionPorts[MTEnum.TransmissionPort.ReverseThru].LineLoss =
					Convert.ToDouble(thruLineLossPE.Value)*1e3;
				MTCalibrator.TransmissionPorts[MTEnum.TransmissionPort.ReverseThru].RefFrequency =
					Convert.ToDouble(thruLossFreqPE.Value)*1e9;				
			}
			catch(Exception e)
			{
				this.WriteErrorToEventLog("Error in updating ThruInfo: "+e.Message);
			}
			finally
			{
				// Runs even when an assignment threw, so a commit is requested after a partial
				// update.
				SendCommit = true;
			}
		}

		protected void psToMMPictureBox_Click(object sender, EventArgs e)
		{
			// The same name is reused below as the key for reading the subdialog's result.
			subDialogName = "ConvertPsToMmDialog";
			this.changeDialog_Click(sender, e);
			try
			{
				// A missing or differently typed entry throws here and is logged as info, leaving
				// the length unchanged.
				decimal val = Convert.ToDecimal(((ConvertpsTOmmDlg)DialogCollections[subDialogName]).LengthInMM);
				// NumericUpDown.Value throws outside Minimum..Maximum, so the converted length is
				// clamped first.
				if (val > thruLengthPE.Maximum)
				{
					val = thruLengthPE.Maximum;
				}
				else if (val < thruLengthPE.Minimum)
				{
					val = thruLengthPE.Minimum;
				}
				thruLengthPE.Value = val;
			}
			catch (Exception ee)
			{
				WriteInfoToEventLog("Error in convert from ps to mm: " + ee.Message);
			}
		}

        private void OKButton_Click(object sender, EventArgs e)
        {
            // Values are written back before closing.
            updateMTVariables();
            this.Close();
        }
        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
            base.numericEntries_Leave_Generic(sender, e);
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ThruInfoDlg));
            this.psToMMPictureBox = new System.Windows.Forms.PictureBox();
            this.lossFrequencyLabel = new System.Windows.Forms.Label();
            this.thruLossFreqPE = new System.Windows.Forms.NumericUpDown();
            this.lineLossLabel = new System.Windows.Forms.Label();
            this.thruLineLossPE = new System.Windows.Forms.NumericUpDown();
            this.lineImpedanceLabel = new System.Windows.Forms.Label();
            this.thruImpedancePE = new System.Windows.Forms.NumericUpDown();
            this.thruLengthLabel = new System.Windows.Forms.Label();
            this.thruLengthPE = new System.Windows.Forms.NumericUpDown();
            this.OKButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLossFreqPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLineLossPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruImpedancePE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLengthPE)).BeginInit();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.OKButton);
            this.scrollablePanel.Controls.Add(this.psToMMPictureBox);
            this.scrollablePanel.Controls.Add(this.lossFrequencyLabel);
            this.scrollablePanel.Controls.Add(this.thruLengthLabel);
            this.scrollablePanel.Controls.Add(this.thruLossFreqPE);
            this.scrollablePanel.Controls.Add(this.thruLengthPE);
            this.scrollablePanel.Controls.Add(this.lineLossLabel);
            this.scrollablePanel.Controls.Add(this.thruImpedancePE);
            this.scrollablePanel.Controls.Add(this.thruLineLossPE);
            this.scrollablePanel.Controls.Add(this.lineImpedanceLabel);
            this.scrollablePanel.Size = new System.Drawing.Size(377, 152);
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(377, 152);
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(377, 177);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // psToMMPictureBox
            // 
            this.psToMMPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("psToMMPictureBox.Image")));
            this.psToMMPictureBox.Location = new System.Drawing.Point(128, 20);
            this.psToMMPictureBox.Name = "psToMMPictureBox";
            this.psToMMPictureBox.Size = new System.Drawing.Size(13, 17);
            this.psToMMPictureBox.TabIndex = 37;
            this.psToMMPictureBox.TabStop = false;
            this.psToMMPictureBox.Click += new System.EventHandler(psToMMPictureBox_Click);
            // 
            // lossFrequencyLabel
            // 
            this.lossFrequencyLabel.AutoSize = true;
            this.lossFrequencyLabel.Location = new System.Drawing.Point(203, 78);
            this.lossFrequencyLabel.Name = "lossFrequencyLabel";
            this.lossFrequencyLabel.Size = new System.Drawing.Size(101, 13);
            this.lossFrequencyLabel.TabIndex = 0;
            this.lossFrequencyLabel.Text = "@ Frequency (GHz)";
            // 
            // thruLossFreqPE
            // 
            this.thruLossFreqPE.DecimalPlaces = 4;
            this.thruLossFreqPE.Location = new System.Drawing.Point(206, 94);
            this.thruLossFreqPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.thruLossFreqPE.Name = "thruLossFreqPE";
            this.thruLossFreqPE.Size = new System.Drawing.Size(102, 20);
            this.thruLossFreqPE.TabIndex = 4;
            this.thruLossFreqPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // lineLossLabel
            // 
            this.lineLossLabel.AutoSize = true;
            this.lineLossLabel.Location = new System.Drawing.Point(60, 78);
            this.lineLossLabel.Name = "lineLossLabel";
            this.lineLossLabel.Size = new System.Drawing.Size(91, 13);
            this.lineLossLabel.TabIndex = 0;
            this.lineLossLabel.Text = "Line loss (dB/mm)";
            // 
            // thruLineLossPE
            // 
            this.thruLineLossPE.DecimalPlaces = 4;
            this.thruLineLossPE.Location = new System.Drawing.Point(63, 94);
            this.thruLineLossPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.thruLineLossPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.thruLineLossPE.Name = "thruLineLossPE";
            this.thruLineLossPE.Size = new System.Drawing.Size(102, 20);
            this.thruLineLossPE.TabIndex = 3;
            this.thruLineLossPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // lineImpedanceLabel
            // 
            this.lineImpedanceLabel.AutoSize = true;
            this.lineImpedanceLabel.Location = new System.Drawing.Point(203, 24);
            this.lineImpedanceLabel.Name = "lineImpedanceLabel";
            this.lineImpedanceLabel.Size = new System.Drawing.Size(116, 13);
            this.lineImpedanceLabel.TabIndex = 0;
            this.lineImpedanceLabel.Text = "Line impedance (ohms)";
            // 
            // thruImpedancePE
            // 
            this.thruImpedancePE.DecimalPlaces = 3;
            this.thruImpedancePE.Location = new System.Drawing.Point(206, 42);
            this.thruImpedancePE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.thruImpedancePE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.thruImpedancePE.Name = "thruImpedancePE";
            this.thruImpedancePE.Size = new System.Drawing.Size(102, 20);
            this.thruImpedancePE.TabIndex = 2;
            this.thruImpedancePE.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.thruImpedancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // thruLengthLabel
            // 
            this.thruLengthLabel.AutoSize = true;
            this.thruLengthLabel.Location = new System.Drawing.Point(60, 24);
            this.thruLengthLabel.Name = "thruLengthLabel";
            this.thruLengthLabel.Size = new System.Drawing.Size(65, 13);
            this.thruLengthLabel.TabIndex = 0;
            this.thruLengthLabel.Text = "Length (mm)";
            // 
            // thruLengthPE
            // 
            this.thruLengthPE.DecimalPlaces = 4;
            this.thruLengthPE.Location = new System.Drawing.Point(63, 42);
            this.thruLengthPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.thruLengthPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.thruLengthPE.Name = "thruLengthPE";
            this.thruLengthPE.Size = new System.Drawing.Size(102, 20);
            this.thruLengthPE.TabIndex = 1;
            this.thruLengthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // OKButton
            // 
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Location = new System.Drawing.Point(101, 136);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 5;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(196, 136);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // ThruInfoDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(377, 177);
            this.Name = "ThruInfoDlg";
            this.Text = "Thru Info";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLossFreqPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLineLossPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruImpedancePE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thruLengthPE)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
