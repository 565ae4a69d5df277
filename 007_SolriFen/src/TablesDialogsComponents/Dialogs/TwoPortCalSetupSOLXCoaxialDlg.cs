/*
 * Edits the AB transmission port's thru or reciprocal line settings in a two-port calibration
 * dialog that extends the reflection setup dialog. updateThisForm copies the port's stored values
 * into the numeric fields, converting them to display units. updateMTVariables converts the fields
 * back and writes them to the port, then lets the base class write its own settings. A picture-box
 * click opens a ps-to-mm converter and copies its length into the length field.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
	public class TwoPortCalSetupSOLXCoaxialDlg : TwoPortReflectionSOLXCoaxialDlg
	{
		private System.Windows.Forms.GroupBox throuOrReciprGroupBox;
		protected System.Windows.Forms.Label selectLine;
		private System.Windows.Forms.ComboBox lineSel;
		private System.Windows.Forms.Label thruLossFreqLabel;
		private System.Windows.Forms.NumericUpDown thruLossFreqPE;
		private System.Windows.Forms.Label thruLineLossLabel;
		private System.Windows.Forms.NumericUpDown thruLineLossPE;
		private System.Windows.Forms.Label thruImpedanceLabel;
		private System.Windows.Forms.NumericUpDown thruImpedancePE;
		private System.Windows.Forms.Label thruLengthLabel;
		private System.Windows.Forms.NumericUpDown thruLengthPE;
		private System.Windows.Forms.PictureBox psToMMPictureBox;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public TwoPortCalSetupSOLXCoaxialDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Set at run time to put the symbol from Terminator.GreekOmega in place of the
			// designer text "(ohms)".
			thruImpedanceLabel.Text = "Line Impedance (" + AC_MiddleTierPublic.Utilities.Terminator.GreekOmega + ")";

		}

		protected override void updateThisForm()
		{
            // The base runs first, so the title and thru fields set below are applied after
            // whatever it fills in.
            base.updateThisForm();

			this.Text = "Full Two Port Cal Setup" + NameOfDialog();
			thruImpedancePE.Value = Convert.ToDecimal(MTCalibrator.TransmissionPorts[MTEnum.TransmissionPort.AB].Impedance);
			// Length is held in meters and shown in mm: 0.025 m shows as 25.
			thruLengthPE.Value = Convert.ToDecimal (((AC_MiddleTierPublic.PostProcessing.Calibration.ICalModel)MTCalibrator.TransmissionPorts[MTEnum.TransmissionPort.AB]).Length * 1000); //in mm.
			// The stored loss is divided by 1000 for the dB/mm field: 500 shows as 0.5.
			thruLineLossPE.Value = Convert.ToDecimal(MTCalibrator.TransmissionPorts[MTEnum.TransmissionPort.AB].LineLoss / 1000); //in dB/mm
			// The frequency is held in Hz and shown in GHz: 2.5e9 shows as 2.5.
			thruLossFreqPE.Value = Convert.ToDecimal(MTCalibrator.TransmissionPorts[MTEnum.TransmissionPort.AB].RefFrequency / 1.0e9); //in GHz.
			// Index 0 is "Through" and index 1 is "Reciprocal", matching the combo's item order.
			if (MTCalibrator.TransmissionPorts[MTEnum.TransmissionPort.AB].UseReciprocal)
				lineSel.SelectedIndex = 1;
			else
				lineSel.SelectedIndex = 0;
		}
		
		protected override void updateMTVariables()
		{
			try
			{
				// Each conversion is the inverse of updateThisForm's, so a value loaded and saved
				// unchanged returns to the same stored number.
				MTCalibrator.TransmissionPorts[MTEnum.TransmissionPort.AB].Impedance = Convert.ToDouble(thruImpedancePE.Value);
				((AC_MiddleTierPublic.PostProcessing.Calibration.ICalModel)MTCalibrator.TransmissionPorts[MTEnum.TransmissionPort.AB]).Length = Convert.ToDouble(thruLengthPE.Value)/1000; //in meters.
				MTCalibrator.TransmissionPorts[MTEnum.TransmissionPort.AB].LineLoss = Convert.ToDouble(thruLineLossPE.Value)*1000;
				MTCalibrator.TransmissionPorts[MTEnum.TransmissionPort.AB].RefFrequency = Convert.ToDouble(thruLossFreqPE.Value)*1.0e9; //in Hz.
				// Only index 0 means through; any other index, including -1 with nothing selected,
				// sets reciprocal.
				if (lineSel.SelectedIndex == 0)
					MTCalibrator.TransmissionPorts[MTEnum.TransmissionPort.AB].UseReciprocal = false;
				else
					MTCalibrator.TransmissionPorts[MTEnum.TransmissionPort.AB].UseReciprocal = true;

				// This call is inside the try, so a failure in the base update is also logged here
				// instead of being thrown.
				base.updateMTVariables();

			}
			catch (Exception ex)
			{
				// error log
				WriteErrorToEventLog("Error in updating TwoPortCalSOLXCoax params: " + ex.Message);
			}
		}
	
		private void psToMMPictureBox_Click(object sender, System.EventArgs e)
		{
			// subDialogName must be set before changeDialog_Click and is then the key used to read
			// the converter's result back.
			subDialogName = "ConvertPsToMmDialog";
			changeDialog_Click(sender, e);
			try
			{
				Decimal adjustedLength = Convert.ToDecimal(((ConvertpsTOmmDlg)DialogCollections[subDialogName]).LengthInMM);
				// The result is clamped to the field's Minimum and Maximum, because
				// NumericUpDown.Value throws when given a value out of range.
				if (adjustedLength > thruLengthPE.Maximum)
				{
					adjustedLength = thruLengthPE.Maximum;
				}
				else if (adjustedLength < thruLengthPE.Minimum)
				{
					adjustedLength = thruLengthPE.Minimum;
				}
				thruLengthPE.Value = adjustedLength;
			}
			catch (Exception ex)
			{ // error log
				// A failed cast or conversion is logged and leaves the length field unchanged.
				WriteInfoToEventLog("Error in convert from ps to mm: " + ex.Message);
			}
		}
		
		protected override void numericEntries_Leave_Generic(object sender, System.EventArgs e)
		{
			base.numericEntries_Leave_Generic(sender, e);
			
		}
			
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TwoPortCalSetupSOLXCoaxialDlg));
			this.throuOrReciprGroupBox = new System.Windows.Forms.GroupBox();
			this.psToMMPictureBox = new System.Windows.Forms.PictureBox();
			this.selectLine = new System.Windows.Forms.Label();
			this.lineSel = new System.Windows.Forms.ComboBox();
			this.thruLossFreqLabel = new System.Windows.Forms.Label();
			this.thruLossFreqPE = new System.Windows.Forms.NumericUpDown();
			this.thruLineLossLabel = new System.Windows.Forms.Label();
			this.thruLineLossPE = new System.Windows.Forms.NumericUpDown();
			this.thruImpedanceLabel = new System.Windows.Forms.Label();
			this.thruImpedancePE = new System.Windows.Forms.NumericUpDown();
			this.thruLengthLabel = new System.Windows.Forms.Label();
			this.thruLengthPE = new System.Windows.Forms.NumericUpDown();
			this.testPort2GroupBox.SuspendLayout();
			this.testPort1GroupBox.SuspendLayout();
			this.loadTypeGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.referenceImpedancePE)).BeginInit();
			this.scrollablePanel.SuspendLayout();
			this.toolStripContainer.ContentPanel.SuspendLayout();
			this.toolStripContainer.SuspendLayout();
			this.throuOrReciprGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.thruLossFreqPE)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.thruLineLossPE)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.thruImpedancePE)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.thruLengthPE)).BeginInit();
			this.SuspendLayout();
			// 
			// testPort2GroupBox
			// 
			this.testPort2GroupBox.Location = new System.Drawing.Point(46, 280);
			// 
			// testPort1GroupBox
			// 
			this.testPort1GroupBox.Location = new System.Drawing.Point(46, 171);
			// 
			// loadTypeGroupBox
			// 
			this.loadTypeGroupBox.Location = new System.Drawing.Point(46, 70);
			// 
			// referenceImpedancePE
			// 
			this.referenceImpedancePE.Location = new System.Drawing.Point(163, 38);
			// 
			// RefImpedanceLabel
			// 
			this.RefImpedanceLabel.Location = new System.Drawing.Point(43, 40);
			// 
			// applyButton
			// 
			this.applyButton.Location = new System.Drawing.Point(213, 403);
			this.applyButton.TabIndex = 6;
			// 
			// cancelButton
			// 
			this.cancelButton.Location = new System.Drawing.Point(322, 403);
			this.cancelButton.TabIndex = 7;
			// 
			// scrollablePanel
			// 
			this.scrollablePanel.Controls.Add(this.throuOrReciprGroupBox);
			this.scrollablePanel.Size = new System.Drawing.Size(615, 421);
			this.scrollablePanel.Controls.SetChildIndex(this.applyButton, 0);
			this.scrollablePanel.Controls.SetChildIndex(this.testPort1GroupBox, 0);
			this.scrollablePanel.Controls.SetChildIndex(this.RefImpedanceLabel, 0);
			this.scrollablePanel.Controls.SetChildIndex(this.referenceImpedancePE, 0);
			this.scrollablePanel.Controls.SetChildIndex(this.testPort2GroupBox, 0);
			this.scrollablePanel.Controls.SetChildIndex(this.cancelButton, 0);
			this.scrollablePanel.Controls.SetChildIndex(this.loadTypeGroupBox, 0);
			this.scrollablePanel.Controls.SetChildIndex(this.throuOrReciprGroupBox, 0);
			// 
			// toolStripContainer
			// 
			this.toolStripContainer.BottomToolStripPanelVisible = true;
			// 
			// toolStripContainer.ContentPanel
			// 
			this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(615, 421);
			this.toolStripContainer.LeftToolStripPanelVisible = true;
			this.toolStripContainer.RightToolStripPanelVisible = true;
			this.toolStripContainer.Size = new System.Drawing.Size(615, 446);
			this.toolStripContainer.TopToolStripPanelVisible = true;
			// 
			// throuOrReciprGroupBox
			// 
			this.throuOrReciprGroupBox.Controls.Add(this.psToMMPictureBox);
			this.throuOrReciprGroupBox.Controls.Add(this.selectLine);
			this.throuOrReciprGroupBox.Controls.Add(this.lineSel);
			this.throuOrReciprGroupBox.Controls.Add(this.thruLossFreqLabel);
			this.throuOrReciprGroupBox.Controls.Add(this.thruLossFreqPE);
			this.throuOrReciprGroupBox.Controls.Add(this.thruLineLossLabel);
			this.throuOrReciprGroupBox.Controls.Add(this.thruLineLossPE);
			this.throuOrReciprGroupBox.Controls.Add(this.thruImpedanceLabel);
			this.throuOrReciprGroupBox.Controls.Add(this.thruImpedancePE);
			this.throuOrReciprGroupBox.Controls.Add(this.thruLengthLabel);
			this.throuOrReciprGroupBox.Controls.Add(this.thruLengthPE);
			this.throuOrReciprGroupBox.Location = new System.Drawing.Point(435, 40);
			this.throuOrReciprGroupBox.Name = "throuOrReciprGroupBox";
			this.throuOrReciprGroupBox.Size = new System.Drawing.Size(132, 343);
			this.throuOrReciprGroupBox.TabIndex = 5;
			this.throuOrReciprGroupBox.TabStop = false;
			this.throuOrReciprGroupBox.Text = "Through/ Reciprocal";
			// 
			// psToMMPictureBox
			// 
			this.psToMMPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("psToMMPictureBox.Image")));
			this.psToMMPictureBox.Location = new System.Drawing.Point(77, 93);
			this.psToMMPictureBox.Name = "psToMMPictureBox";
			this.psToMMPictureBox.Size = new System.Drawing.Size(13, 17);
			this.psToMMPictureBox.TabIndex = 37;
			this.psToMMPictureBox.TabStop = false;
			this.psToMMPictureBox.Click += new System.EventHandler(this.psToMMPictureBox_Click);
			// 
			// selectLine
			// 
			this.selectLine.AutoSize = true;
			this.selectLine.Location = new System.Drawing.Point(6, 30);
			this.selectLine.Name = "selectLine";
			this.selectLine.Size = new System.Drawing.Size(60, 13);
			this.selectLine.TabIndex = 37;
			this.selectLine.Text = "Select Line";
			// 
			// lineSel
			// 
			this.lineSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.lineSel.FormattingEnabled = true;
			this.lineSel.Items.AddRange(new object[] {
            "Through",
            "Reciprocal"});
			this.lineSel.Location = new System.Drawing.Point(9, 46);
			this.lineSel.Name = "lineSel";
			this.lineSel.Size = new System.Drawing.Size(102, 21);
			this.lineSel.TabIndex = 1;
			// 
			// thruLossFreqLabel
			// 
			this.thruLossFreqLabel.AutoSize = true;
			this.thruLossFreqLabel.Location = new System.Drawing.Point(6, 288);
			this.thruLossFreqLabel.Name = "thruLossFreqLabel";
			this.thruLossFreqLabel.Size = new System.Drawing.Size(101, 13);
			this.thruLossFreqLabel.TabIndex = 35;
			this.thruLossFreqLabel.Text = "@ Frequency (GHz)";
			// 
			// thruLossFreqPE
			// 
			this.thruLossFreqPE.DecimalPlaces = 4;
			this.thruLossFreqPE.Location = new System.Drawing.Point(9, 304);
			this.thruLossFreqPE.Maximum = new System.Decimal(new int[] {
            1410065408,
            2,
            0,
            0});
			this.thruLossFreqPE.Name = "thruLossFreqPE";
			this.thruLossFreqPE.Size = new System.Drawing.Size(102, 20);
			this.thruLossFreqPE.TabIndex = 5;
			this.thruLossFreqPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// thruLineLossLabel
			// 
			this.thruLineLossLabel.AutoSize = true;
			this.thruLineLossLabel.Location = new System.Drawing.Point(6, 242);
			this.thruLineLossLabel.Name = "thruLineLossLabel";
			this.thruLineLossLabel.Size = new System.Drawing.Size(95, 13);
			this.thruLineLossLabel.TabIndex = 33;
			this.thruLineLossLabel.Text = "Line Loss (dB/mm)";
			// 
			// thruLineLossPE
			// 
			this.thruLineLossPE.DecimalPlaces = 4;
			this.thruLineLossPE.Location = new System.Drawing.Point(9, 258);
			this.thruLineLossPE.Maximum = new System.Decimal(new int[] {
            1410065408,
            2,
            0,
            0});
			this.thruLineLossPE.Minimum = new System.Decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
			this.thruLineLossPE.Name = "thruLineLossPE";
			this.thruLineLossPE.Size = new System.Drawing.Size(102, 20);
			this.thruLineLossPE.TabIndex = 4;
			this.thruLineLossPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// thruImpedanceLabel
			// 
			this.thruImpedanceLabel.AutoSize = true;
			this.thruImpedanceLabel.Location = new System.Drawing.Point(6, 163);
			this.thruImpedanceLabel.Name = "thruImpedanceLabel";
			this.thruImpedanceLabel.Size = new System.Drawing.Size(117, 13);
			this.thruImpedanceLabel.TabIndex = 31;
			this.thruImpedanceLabel.Text = "Line Impedance (ohms)";
			// 
			// thruImpedancePE
			// 
			this.thruImpedancePE.DecimalPlaces = 3;
			this.thruImpedancePE.Location = new System.Drawing.Point(9, 179);
			this.thruImpedancePE.Maximum = new System.Decimal(new int[] {
            1410065408,
            2,
            0,
            0});
			this.thruImpedancePE.Minimum = new System.Decimal(new int[] {
            1,
            0,
            0,
            131072});
			this.thruImpedancePE.Name = "thruImpedancePE";
			this.thruImpedancePE.Size = new System.Drawing.Size(102, 20);
			this.thruImpedancePE.TabIndex = 3;
			this.thruImpedancePE.Value = new System.Decimal(new int[] {
            50,
            0,
            0,
            0});
			this.thruImpedancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// thruLengthLabel
			// 
			this.thruLengthLabel.AutoSize = true;
			this.thruLengthLabel.Location = new System.Drawing.Point(6, 97);
			this.thruLengthLabel.Name = "thruLengthLabel";
			this.thruLengthLabel.Size = new System.Drawing.Size(65, 13);
			this.thruLengthLabel.TabIndex = 29;
			this.thruLengthLabel.Text = "Length (mm)";
			// 
			// thruLengthPE
			// 
			this.thruLengthPE.DecimalPlaces = 4;
			this.thruLengthPE.Location = new System.Drawing.Point(9, 115);
			this.thruLengthPE.Maximum = new System.Decimal(new int[] {
            1410065408,
            2,
            0,
            0});
			this.thruLengthPE.Minimum = new System.Decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
			this.thruLengthPE.Name = "thruLengthPE";
			this.thruLengthPE.Size = new System.Drawing.Size(102, 20);
			this.thruLengthPE.TabIndex = 2;
			this.thruLengthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
			// 
			// TwoPortCalSetupSOLXCoaxialDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(615, 446);
			this.Name = "TwoPortCalSetupSOLXCoaxialDlg";
			this.Text = "Two Port Cal Setup (SOLT/R, Coaxial)";
			this.testPort2GroupBox.ResumeLayout(false);
			this.testPort2GroupBox.PerformLayout();
			this.testPort1GroupBox.ResumeLayout(false);
			this.testPort1GroupBox.PerformLayout();
			this.loadTypeGroupBox.ResumeLayout(false);
			this.loadTypeGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.referenceImpedancePE)).EndInit();
			this.scrollablePanel.ResumeLayout(false);
			this.scrollablePanel.PerformLayout();
			this.toolStripContainer.ContentPanel.ResumeLayout(false);
			this.toolStripContainer.ResumeLayout(false);
			this.toolStripContainer.PerformLayout();
			this.throuOrReciprGroupBox.ResumeLayout(false);
			this.throuOrReciprGroupBox.PerformLayout();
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
