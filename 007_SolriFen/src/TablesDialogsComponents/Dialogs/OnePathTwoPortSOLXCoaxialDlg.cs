/*
 * Sets up a one-path two-port calibration by extending the one-port coaxial setup dialog with a
 * direction selector and a "Through" panel describing the thru line. updateThisForm derives the
 * port from the calibrator's cal type, runs the base refresh, then loads the thru-port model into
 * the numeric controls, scaling stored values into display units. updateMTVariables reverses those
 * scalings and writes the values back before the base class stores its own settings. The direction
 * combo changes this dialog's cal type and port. The picture box opens a conversion sub-dialog
 * whose length is clamped into the length control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
	public class OnePathTwoPortSOLXCoaxialDlg : OnePortCalSetupSOLXCoaxialDlg
	{
		private Label ivisibleItem;

		private DirectionSel Direction = new DirectionSel();
		private PortSel Port = new PortSel();

		/// <summary>
		/// Changed by the direction combo handler and written to MTCalibrator.CalType in
		/// updateMTVariables.
		/// </summary>
		private AC_MiddleTierPublic.MTEnum.CalType CalType = AC_MiddleTierPublic.MTEnum.CalType.OnePathTwoPort;

		private System.Windows.Forms.Label selectDirection;
		private System.Windows.Forms.ComboBox selectDirSel;
		private System.Windows.Forms.GroupBox throuOrReciprGroupBox;
		private System.Windows.Forms.Label thruLossFreqLabel;
		private System.Windows.Forms.NumericUpDown thruLossFreqPE;
		private System.Windows.Forms.Label thruLineLossLabel;
		private System.Windows.Forms.NumericUpDown thruLineLossPE;
		private System.Windows.Forms.Label thruImpedanceLabel;
		public System.Windows.Forms.NumericUpDown thruImpedancePE;
		private System.Windows.Forms.Label thruLengthLabel;
		private System.Windows.Forms.NumericUpDown thruLengthPE;
		private System.Windows.Forms.PictureBox psToMMPictureBox;

		private System.ComponentModel.IContainer components = null;

		public OnePathTwoPortSOLXCoaxialDlg()
		{
			InitializeComponent();

			// Make the Line Impedance label.
			this.thruImpedanceLabel.Text = "Line Impedance (" + AC_MiddleTierPublic.Utilities.Terminator.GreekOmega + ")";

		}

		protected override void updateThisForm()
		{
			// Set before the base refresh so that refresh works with the port matching the
			// calibrator's current cal type.
			this.PortSelection = this.Direction.DecodePortByCalType(MTCalibrator.CalType); // set Port PM variable

			// Call the base class 
			base.updateThisForm();

			// Cleared first so repeated refreshes replace, rather than append to, the entries
			// added in InitializeComponent.
			this.selectDirSel.Items.Clear();
			this.selectDirSel.Items.AddRange(this.Direction.OnePathTwoPortDirSel());
			this.selectDirSel.Text = this.Direction.EncodeByCalType(MTCalibrator.CalType);

			this.updateTestPortConnectorLabel();

			this.Text = "One Path Two Port Cal Setup " + NameOfDialog();

			// NumericUpDown throws when Value falls outside Minimum..Maximum, so a stored value
			// beyond a control's range aborts the rest of this refresh.
			thruImpedancePE.Value = Convert.ToDecimal(MTCalibrator.TransmissionPorts[AC_MiddleTierPublic.MTEnum.TransmissionPort.Thru].Impedance);
			// Scaled by 1000 for the millimetre field, e.g. a stored 0.0125 shows as 12.5.
			thruLengthPE.Value = Convert.ToDecimal(((AC_MiddleTierPublic.PostProcessing.Calibration.ICalModel)MTCalibrator.TransmissionPorts[AC_MiddleTierPublic.MTEnum.TransmissionPort.Thru]).Length * 1000);
			// Divided by 1e3 for display, e.g. a stored 2000 shows as 2.
			thruLineLossPE.Value = Convert.ToDecimal(MTCalibrator.TransmissionPorts[AC_MiddleTierPublic.MTEnum.TransmissionPort.Thru].LineLoss / 1e3);
			// Divided by 1e9 for the GHz field, e.g. 2e9 shows as 2.
			thruLossFreqPE.Value = Convert.ToDecimal(MTCalibrator.TransmissionPorts[AC_MiddleTierPublic.MTEnum.TransmissionPort.Thru].RefFrequency / 1e9);
		}

		protected override void updateTestPortConnectorLabel()
		{
			// Only these three methods relabel the group box; any other method leaves its text
			// unchanged.
			switch (this.CalMethod)
			{
				case AC_MiddleTierPublic.MTEnum.CalMethod.SLIT:
				case AC_MiddleTierPublic.MTEnum.CalMethod.USER_DEFINED:
					this.testPortGroupBox1.Text = "Test Port " + Port.EncodeByCalType(this.CalType) + " (" + Connector.getSOLXCoaxConnectorLabel(this.SOLXId, this.ConnectorSex) + ")";
					break;
				case AC_MiddleTierPublic.MTEnum.CalMethod.SSLT:
					this.testPortGroupBox1.Text = "Test Port " + this.Port.EncodeByCalType(this.CalType) + " (" + Connector.getSSLTCoaxConnectorLabel(this.SSLTId, this.ConnectorSex) + ")";
					break;
			}
		}

		protected override void updateMTVariables()
		{
			try
			{
				MTCalibrator.CalType = this.CalType;
				this.CalPort = AC_MiddleTierPublic.MTEnum.CalPort.Thru;

                // Each write inverts the scaling in updateThisForm. Because all of this is inside
                // the try, an exception here also skips base.updateMTVariables.
                MTCalibrator.TransmissionPorts[AC_MiddleTierPublic.MTEnum.TransmissionPort.Thru].Impedance = Convert.ToDouble(this.thruImpedancePE.Value);
				((AC_MiddleTierPublic.PostProcessing.Calibration.ICalModel)MTCalibrator.TransmissionPorts[AC_MiddleTierPublic.MTEnum.TransmissionPort.Thru]).Length = Convert.ToDouble(this.thruLengthPE.Value) / 1000;
				MTCalibrator.TransmissionPorts[AC_MiddleTierPublic.MTEnum.TransmissionPort.Thru].LineLoss = Convert.ToDouble(this.thruLineLossPE.Value) * 1e3;
				MTCalibrator.TransmissionPorts[AC_MiddleTierPublic.MTEnum.TransmissionPort.Thru].RefFrequency = Convert.ToDouble(this.thruLossFreqPE.Value) * 1e9;
				
				base.updateMTVariables();
			}
			catch (System.Exception err)
			{
				this.WriteErrorToEventLog("Error in updating OnePathTwoPortSOLXCoax params: " + err.Message);
			}
		}

		private void selectDirSel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The cal type comes from the combo index, and the port is then derived from that cal
			// type, so this order must hold.
			this.CalType = this.Direction.DecodeOnePathTwoPortDir(this.selectDirSel.SelectedIndex);
			this.PortSelection = this.Direction.DecodePortByCalType(this.CalType);
			this.updatePortInfo();
		}

		private void psToMMPictureBox_Click(object sender, System.EventArgs e)
		{
			string ConvertPsToMMName = "ConvertPsToMmDialog";
			// Set before changeDialog_Click so the same key then finds the conversion dialog in
			// DialogCollections.
			subDialogName = ConvertPsToMMName;
			changeDialog_Click(sender, e);
			try
			{
				Decimal psToMM = (Convert.ToDecimal(((ConvertpsTOmmDlg)(DialogCollections[subDialogName])).LengthInMM));

				// Clamped because assigning an out-of-range Value to the control would throw.
				if (psToMM > thruLengthPE.Maximum)
				{
					psToMM = Convert.ToDecimal(thruLengthPE.Maximum);
				}
				else if (psToMM < thruLengthPE.Minimum)
				{
					psToMM = Convert.ToDecimal(thruLengthPE.Minimum);
				}
				thruLengthPE.Value = Convert.ToDecimal(psToMM);
			}
			catch (System.Exception err)
			{
				// A failed lookup, cast or conversion is only logged, and the length field keeps
				// its previous value.
				this.WriteInfoToEventLog("Error in convert from ps to mm: " + err.Message);
			}
		}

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnePathTwoPortSOLXCoaxialDlg));
            this.ivisibleItem = new System.Windows.Forms.Label();
            this.selectDirection = new System.Windows.Forms.Label();
            this.selectDirSel = new System.Windows.Forms.ComboBox();
            this.throuOrReciprGroupBox = new System.Windows.Forms.GroupBox();
            this.psToMMPictureBox = new System.Windows.Forms.PictureBox();
            this.thruLossFreqLabel = new System.Windows.Forms.Label();
            this.thruLossFreqPE = new System.Windows.Forms.NumericUpDown();
            this.thruLineLossLabel = new System.Windows.Forms.Label();
            this.thruLineLossPE = new System.Windows.Forms.NumericUpDown();
            this.thruImpedanceLabel = new System.Windows.Forms.Label();
            this.thruImpedancePE = new System.Windows.Forms.NumericUpDown();
            this.thruLengthLabel = new System.Windows.Forms.Label();
            this.thruLengthPE = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.referenceImpedancePE)).BeginInit();
            this.testPortGroupBox1.SuspendLayout();
            this.loadTypeGroupBox.SuspendLayout();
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
            // selectPort
            // 
            this.selectPort.Location = new System.Drawing.Point(60, 338);
            this.selectPort.Visible = false;
            // 
            // referenceImpedancePE
            // 
            this.referenceImpedancePE.Location = new System.Drawing.Point(149, 63);
            // 
            // testPortGroupBox1
            // 
            this.testPortGroupBox1.Location = new System.Drawing.Point(30, 198);
            this.testPortGroupBox1.Size = new System.Drawing.Size(314, 122);
            // 
            // BBLoadSelectionLabel
            // 
            this.BBLoadSelectionLabel.Location = new System.Drawing.Point(30, 90);
            // 
            // BBLoadSelectionSel
            // 
            this.BBLoadSelectionSel.Location = new System.Drawing.Point(132, 87);
            // 
            // connectorLabel
            // 
            this.connectorLabel.Location = new System.Drawing.Point(30, 30);
            // 
            // connectorSel
            // 
            this.connectorSel.Location = new System.Drawing.Point(132, 27);
            // 
            // connectorInfoButton
            // 
            this.connectorInfoButton.Location = new System.Drawing.Point(130, 51);
            this.connectorInfoButton.Size = new System.Drawing.Size(125, 23);
            // 
            // loadTypeGroupBox
            // 
            this.loadTypeGroupBox.Location = new System.Drawing.Point(30, 98);
            this.loadTypeGroupBox.Size = new System.Drawing.Size(314, 94);
            // 
            // testPortSel
            // 
            this.testPortSel.Location = new System.Drawing.Point(60, 335);
            this.testPortSel.Visible = false;
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(172, 338);
            // 
            // referenceImpedanceLabel
            // 
            this.referenceImpedanceLabel.Location = new System.Drawing.Point(29, 65);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(281, 338);
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.throuOrReciprGroupBox);
            this.scrollablePanel.Controls.Add(this.selectDirection);
            this.scrollablePanel.Controls.Add(this.selectDirSel);
            this.scrollablePanel.Controls.Add(this.ivisibleItem);
            this.scrollablePanel.Size = new System.Drawing.Size(525, 355);
            this.scrollablePanel.Controls.SetChildIndex(this.cancelButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.ivisibleItem, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.selectPort, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.testPortSel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.referenceImpedanceLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.applyButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.loadTypeGroupBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.testPortGroupBox1, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.referenceImpedancePE, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.selectDirSel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.selectDirection, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.throuOrReciprGroupBox, 0);
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.BottomToolStripPanel
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(525, 355);
            // 
            // toolStripContainer.LeftToolStripPanel
            // 
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            // 
            // toolStripContainer.RightToolStripPanel
            // 
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(525, 380);
            // 
            // toolStripContainer.TopToolStripPanel
            // 
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // ivisibleItem
            // 
            this.ivisibleItem.AutoSize = true;
            this.ivisibleItem.Location = new System.Drawing.Point(62, 318);
            this.ivisibleItem.Name = "ivisibleItem";
            this.ivisibleItem.Size = new System.Drawing.Size(66, 13);
            this.ivisibleItem.TabIndex = 37;
            this.ivisibleItem.Text = "invisible item";
            this.ivisibleItem.Visible = false;
            // 
            // selectDirection
            // 
            this.selectDirection.AutoSize = true;
            this.selectDirection.Location = new System.Drawing.Point(29, 32);
            this.selectDirection.Name = "selectDirection";
            this.selectDirection.Size = new System.Drawing.Size(82, 13);
            this.selectDirection.TabIndex = 59;
            this.selectDirection.Text = "Select Direction";
            // 
            // selectDirSel
            // 
            this.selectDirSel.FormattingEnabled = true;
            this.selectDirSel.Items.AddRange(new object[] {
            "Forward (S11, S21)",
            "Reverse (S22, S12)"});
            this.selectDirSel.Location = new System.Drawing.Point(115, 29);
            this.selectDirSel.Name = "selectDirSel";
            this.selectDirSel.Size = new System.Drawing.Size(117, 21);
            this.selectDirSel.TabIndex = 58;
            this.selectDirSel.Text = "Forward (S11, S21)";
            this.selectDirSel.SelectedIndexChanged += new System.EventHandler(this.selectDirSel_SelectedIndexChanged);
            // 
            // throuOrReciprGroupBox
            // 
            this.throuOrReciprGroupBox.Controls.Add(this.psToMMPictureBox);
            this.throuOrReciprGroupBox.Controls.Add(this.thruLossFreqLabel);
            this.throuOrReciprGroupBox.Controls.Add(this.thruLossFreqPE);
            this.throuOrReciprGroupBox.Controls.Add(this.thruLineLossLabel);
            this.throuOrReciprGroupBox.Controls.Add(this.thruLineLossPE);
            this.throuOrReciprGroupBox.Controls.Add(this.thruImpedanceLabel);
            this.throuOrReciprGroupBox.Controls.Add(this.thruImpedancePE);
            this.throuOrReciprGroupBox.Controls.Add(this.thruLengthLabel);
            this.throuOrReciprGroupBox.Controls.Add(this.thruLengthPE);
            this.throuOrReciprGroupBox.Location = new System.Drawing.Point(360, 29);
            this.throuOrReciprGroupBox.Name = "throuOrReciprGroupBox";
            this.throuOrReciprGroupBox.Size = new System.Drawing.Size(132, 291);
            this.throuOrReciprGroupBox.TabIndex = 60;
            this.throuOrReciprGroupBox.TabStop = false;
            this.throuOrReciprGroupBox.Text = "Through";
            // 
            // psToMMPictureBox
            // 
            this.psToMMPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("psToMMPictureBox.Image")));
            this.psToMMPictureBox.Location = new System.Drawing.Point(78, 26);
            this.psToMMPictureBox.Name = "psToMMPictureBox";
            this.psToMMPictureBox.Size = new System.Drawing.Size(13, 17);
            this.psToMMPictureBox.TabIndex = 36;
            this.psToMMPictureBox.TabStop = false;
            this.psToMMPictureBox.Click += new System.EventHandler(this.psToMMPictureBox_Click);
            // 
            // thruLossFreqLabel
            // 
            this.thruLossFreqLabel.AutoSize = true;
            this.thruLossFreqLabel.Location = new System.Drawing.Point(7, 240);
            this.thruLossFreqLabel.Name = "thruLossFreqLabel";
            this.thruLossFreqLabel.Size = new System.Drawing.Size(101, 13);
            this.thruLossFreqLabel.TabIndex = 35;
            this.thruLossFreqLabel.Text = "@ Frequency (GHz)";
            // 
            // thruLossFreqPE
            // 
            this.thruLossFreqPE.DecimalPlaces = 4;
            this.thruLossFreqPE.Location = new System.Drawing.Point(10, 256);
            this.thruLossFreqPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.thruLossFreqPE.Name = "thruLossFreqPE";
            this.thruLossFreqPE.Size = new System.Drawing.Size(102, 20);
            this.thruLossFreqPE.TabIndex = 34;
            // 
            // thruLineLossLabel
            // 
            this.thruLineLossLabel.AutoSize = true;
            this.thruLineLossLabel.Location = new System.Drawing.Point(7, 185);
            this.thruLineLossLabel.Name = "thruLineLossLabel";
            this.thruLineLossLabel.Size = new System.Drawing.Size(95, 13);
            this.thruLineLossLabel.TabIndex = 33;
            this.thruLineLossLabel.Text = "Line Loss (dB/mm)";
            // 
            // thruLineLossPE
            // 
            this.thruLineLossPE.DecimalPlaces = 4;
            this.thruLineLossPE.Location = new System.Drawing.Point(10, 201);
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
            this.thruLineLossPE.TabIndex = 32;
            // 
            // thruImpedanceLabel
            // 
            this.thruImpedanceLabel.AutoSize = true;
            this.thruImpedanceLabel.Location = new System.Drawing.Point(7, 107);
            this.thruImpedanceLabel.Name = "thruImpedanceLabel";
            this.thruImpedanceLabel.Size = new System.Drawing.Size(117, 13);
            this.thruImpedanceLabel.TabIndex = 31;
            this.thruImpedanceLabel.Text = "Line Impedance (ohms)";
            // 
            // thruImpedancePE
            // 
            this.thruImpedancePE.DecimalPlaces = 3;
            this.thruImpedancePE.Location = new System.Drawing.Point(10, 123);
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
            this.thruImpedancePE.TabIndex = 30;
            this.thruImpedancePE.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // thruLengthLabel
            // 
            this.thruLengthLabel.AutoSize = true;
            this.thruLengthLabel.Location = new System.Drawing.Point(7, 30);
            this.thruLengthLabel.Name = "thruLengthLabel";
            this.thruLengthLabel.Size = new System.Drawing.Size(65, 13);
            this.thruLengthLabel.TabIndex = 29;
            this.thruLengthLabel.Text = "Length (mm)";
            // 
            // thruLengthPE
            // 
            this.thruLengthPE.DecimalPlaces = 4;
            this.thruLengthPE.Location = new System.Drawing.Point(10, 48);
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
            this.thruLengthPE.TabIndex = 28;
            // 
            // OnePathTwoPortSOLXCoaxialDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(525, 380);
            this.Name = "OnePathTwoPortSOLXCoaxialDlg";
            this.Text = "One Path Two Port Cal Setup (SOLX/ Coaxial)";
            ((System.ComponentModel.ISupportInitialize)(this.referenceImpedancePE)).EndInit();
            this.testPortGroupBox1.ResumeLayout(false);
            this.testPortGroupBox1.PerformLayout();
            this.loadTypeGroupBox.ResumeLayout(false);
            this.loadTypeGroupBox.PerformLayout();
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
    }
}
