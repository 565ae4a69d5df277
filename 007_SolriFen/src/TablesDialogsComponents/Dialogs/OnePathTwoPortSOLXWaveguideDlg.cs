/*
 * Extends the one-port SOLX waveguide setup dialog with a measurement direction and the parameters
 * of a thru line: impedance, length, loss and reference frequency. updateThisForm fills the
 * direction list and the thru fields from MTCalibrator, converting units for display.
 * updateMTVariables converts the fields back, sets the cal type and thru port, and then calls the
 * base class for the inherited settings. Choosing a direction changes only the local CalType
 * field, which reaches MTCalibrator when updateMTVariables runs.
 */
using System;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
	/// <summary>
	/// Setup dialog for a one path two port SOLX waveguide calibration.
	/// </summary>
	public class OnePathTwoPortSOLXWaveguideDlg : OnePortCalSetupSOLXWaveguideDlg
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Label invisibleItem;
		/// <summary>
		/// Maps between direction list entries and cal types, both to build the list and to decode
		/// a selected index.
		/// </summary>
		private DirectionSel Direction = new DirectionSel();
		private PortSel Port = new PortSel();

		#region Form Variables
			private System.Windows.Forms.Label selectDirection;
			private System.Windows.Forms.ComboBox selectDirSel;
			private System.Windows.Forms.GroupBox throuOrReciprGroupBox;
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
			/// Starts as ONE_PATH_TWO_PORT_WAVEGUIDE and is changed by the direction combo.
			/// </summary>
			private  MTEnum.CalType CalType = MTEnum.CalType.ONE_PATH_TWO_PORT_WAVEGUIDE;
		#endregion
		
		public OnePathTwoPortSOLXWaveguideDlg ()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Replaces the designer's "ohms" text with the omega symbol.
			thruImpedanceLabel.Text = "Line Impedance (" + AC_MiddleTierPublic.Utilities.Terminator.GreekOmega + ")";
		}

		#region updateThisForm

		protected override void updateThisForm()
		{
			base.updateThisForm();

			// Clearing first keeps the designer's two entries, and earlier refreshes, from being
			// duplicated.
			selectDirSel.Items.Clear();
			selectDirSel.Items.AddRange(Direction.OnePathTwoPortDirSel());
			selectDirSel.Text = Direction.EncodeByCalType(MTCalibrator.CalType);

			// Set Dlg Title
			this.Text = "One Path Two Port Cal Setup" + NameOfDialog();

			thruImpedancePE.Value = Convert.ToDecimal(MTCalibrator.TransmissionPorts[MTEnum.TransmissionPort.THRU].Impedance);
			// The model length times 1000 fills the mm field, so 0.0125 shows as 12.5.
			thruLengthPE.Value = Convert.ToDecimal(((ICalModel)MTCalibrator.TransmissionPorts[MTEnum.TransmissionPort.THRU]).Length * 1000);
			// The model loss divided by 1000 fills the dB/mm field, so 500 shows as 0.5.
			thruLineLossPE.Value = Convert.ToDecimal(MTCalibrator.TransmissionPorts[MTEnum.TransmissionPort.THRU].LineLoss / 1000);
			// Hz to GHz, so 2.5E9 shows as 2.5.
			thruLossFreqPE.Value = Convert.ToDecimal(MTCalibrator.TransmissionPorts[MTEnum.TransmissionPort.THRU].RefFrequency / 1E9);
		}

		#endregion updateThisForm
		
		protected override void updateMTVariables()
		{
			try
			{
				// The cal type and thru port are set before the base call runs.
				MTCalibrator.CalType = CalType;
				CalPort = MTEnum.CalPort.THRU;

				MTCalibrator.TransmissionPorts[MTEnum.TransmissionPort.THRU].Impedance = Convert.ToDouble(thruImpedancePE.Value);
				((ICalModel)MTCalibrator.TransmissionPorts[MTEnum.TransmissionPort.THRU]).Length = Convert.ToDouble(thruLengthPE.Value) / 1000;
				// These lines reverse the display scaling, so 0.5 dB/mm is stored as 500 and 2.5
				// GHz as 2.5E9.
				MTCalibrator.TransmissionPorts[MTEnum.TransmissionPort.THRU].LineLoss = Convert.ToDouble(thruLineLossPE.Value) * 1000;
				MTCalibrator.TransmissionPorts[MTEnum.TransmissionPort.THRU].RefFrequency = Convert.ToDouble(thruLossFreqPE.Value) * 1E9;

				base.updateMTVariables ();
			}
			catch (Exception ex)
			{
				// A conversion failure is logged and not rethrown, so the remaining assignments
				// and the base call are skipped.
				WriteErrorToEventLog ("Error in updating OnePathTwoPortSOLXWaveguide params: " + ex.Message);
			}
		}

		#region Event Handler
			private void selectDirSel_SelectedIndexChanged(object sender, System.EventArgs e)
			{
				CalType = Direction.DecodeOnePathTwoPortDir (selectDirSel.SelectedIndex);
			}
		#endregion Event Handler

		private void psToMMPictureBox_Click(object sender, System.EventArgs e)
		{
			subDialogName = "ConvertPsToMmDialog";
			// The result is read from DialogCollections under the same key set just above.
			changeDialog_Click (sender, e);
			try
			{
				decimal convertedValue = Convert.ToDecimal(((ConvertpsTOmmDlg)DialogCollections[subDialogName]).LengthInMM);
				// NumericUpDown.Value throws outside Minimum..Maximum, so the converted length is
				// clamped first.
				if (convertedValue > thruLengthPE.Maximum)
				{
					convertedValue = thruLengthPE.Maximum; 
				}
				else if (convertedValue < thruLengthPE.Minimum)
				{
					convertedValue = thruLengthPE.Minimum;
				}
				thruLengthPE.Value = convertedValue;
			}	
			catch (Exception ex)
			{
				WriteInfoToEventLog ("Error in convert from ps to mm: " + ex.Message);
			}
		}

		#region Windows Form Designer generated code
			/// <summary>
			/// Clean up any resources being used.
			/// </summary>
			protected override void Dispose( bool disposing )
			{
				if( disposing )
				{
					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}

			/// <summary>
			/// Required method for Designer support - do not modify
			/// the contents of this method with the code editor.
			/// </summary>
			private void InitializeComponent()
			{
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnePathTwoPortSOLXWaveguideDlg));
				this.invisibleItem = new System.Windows.Forms.Label();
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
				// waveguideKitLabel
				// 
				this.waveguideKitLabel.Location = new System.Drawing.Point(50, 111);
				// 
				// connectorInfoButton
				// 
				this.connectorInfoButton.Location = new System.Drawing.Point(265, 106);
				this.connectorInfoButton.Size = new System.Drawing.Size(110, 23);
				// 
				// loadTypeGroupBox
				// 
				this.loadTypeGroupBox.Location = new System.Drawing.Point(53, 135);
				this.loadTypeGroupBox.Size = new System.Drawing.Size(322, 97);
				// 
				// slidingLoadRadioButton
				// 
				this.slidingLoadRadioButton.Location = new System.Drawing.Point(178, 33);
				// 
				// waveguideParamSel
				// 
				this.waveguideParamSel.Location = new System.Drawing.Point(136, 108);
				// 
				// selectPortLabel
				// 
				this.selectPortLabel.Location = new System.Drawing.Point(38, 398);
				this.selectPortLabel.Visible = false;
				// 
				// testPortSel
				// 
				this.testPortSel.Location = new System.Drawing.Point(38, 390);
				this.testPortSel.Visible = false;
				// 
				// applyButton
				// 
				this.applyButton.Location = new System.Drawing.Point(122, 393);
				// 
				// warningLabel
				// 
				this.warningLabel.Location = new System.Drawing.Point(35, 17);
				// 
				// referenceImpedancePE
				// 
				this.referenceImpedancePE.Location = new System.Drawing.Point(170, 76);
				// 
				// referenceImpedanceLabel
				// 
				this.referenceImpedanceLabel.Location = new System.Drawing.Point(50, 78);
				// 
				// cancelButton
				// 
				this.cancelButton.Location = new System.Drawing.Point(231, 393);
				// 
				// scrollablePanel
				// 
				this.scrollablePanel.Controls.Add(this.throuOrReciprGroupBox);
				this.scrollablePanel.Controls.Add(this.selectDirection);
				this.scrollablePanel.Controls.Add(this.selectDirSel);
				this.scrollablePanel.Controls.Add(this.invisibleItem);
				this.scrollablePanel.Size = new System.Drawing.Size(428, 410);
				this.scrollablePanel.Controls.SetChildIndex(this.loadTypeGroupBox, 0);
				this.scrollablePanel.Controls.SetChildIndex(this.cancelButton, 0);
				this.scrollablePanel.Controls.SetChildIndex(this.referenceImpedanceLabel, 0);
				this.scrollablePanel.Controls.SetChildIndex(this.referenceImpedancePE, 0);
				this.scrollablePanel.Controls.SetChildIndex(this.invisibleItem, 0);
				this.scrollablePanel.Controls.SetChildIndex(this.selectPortLabel, 0);
				this.scrollablePanel.Controls.SetChildIndex(this.testPortSel, 0);
				this.scrollablePanel.Controls.SetChildIndex(this.applyButton, 0);
				this.scrollablePanel.Controls.SetChildIndex(this.waveguideParamSel, 0);
				this.scrollablePanel.Controls.SetChildIndex(this.connectorInfoButton, 0);
				this.scrollablePanel.Controls.SetChildIndex(this.waveguideKitLabel, 0);
				this.scrollablePanel.Controls.SetChildIndex(this.warningLabel, 0);
				this.scrollablePanel.Controls.SetChildIndex(this.selectDirSel, 0);
				this.scrollablePanel.Controls.SetChildIndex(this.selectDirection, 0);
				this.scrollablePanel.Controls.SetChildIndex(this.throuOrReciprGroupBox, 0);
				// 
				// toolStripContainer
				// 
				this.toolStripContainer.BottomToolStripPanelVisible = true;
				// 
				// toolStripContainer.ContentPanel
				// 
				this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(428, 410);
				this.toolStripContainer.LeftToolStripPanelVisible = true;
				this.toolStripContainer.RightToolStripPanelVisible = true;
				this.toolStripContainer.Size = new System.Drawing.Size(428, 435);
				this.toolStripContainer.TopToolStripPanelVisible = true;
				// 
				// invisibleItem
				// 
				this.invisibleItem.AutoSize = true;
				this.invisibleItem.Location = new System.Drawing.Point(38, 374);
				this.invisibleItem.Name = "invisibleItem";
				this.invisibleItem.Size = new System.Drawing.Size(66, 13);
				this.invisibleItem.TabIndex = 58;
				this.invisibleItem.Text = "invisible item";
				this.invisibleItem.Visible = false;
				// 
				// selectDirection
				// 
				this.selectDirection.AutoSize = true;
				this.selectDirection.Location = new System.Drawing.Point(50, 46);
				this.selectDirection.Name = "selectDirection";
				this.selectDirection.Size = new System.Drawing.Size(82, 13);
				this.selectDirection.TabIndex = 63;
				this.selectDirection.Text = "Select Direction";
				// 
				// selectDirSel
				// 
				this.selectDirSel.FormattingEnabled = true;
				this.selectDirSel.Items.AddRange(new object[] {
																"Forward (S11, S21)",
																"Reverse (S22, S12)"});
				this.selectDirSel.Location = new System.Drawing.Point(136, 43);
				this.selectDirSel.Name = "selectDirSel";
				this.selectDirSel.Size = new System.Drawing.Size(117, 21);
				this.selectDirSel.TabIndex = 62;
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
				this.throuOrReciprGroupBox.Location = new System.Drawing.Point(53, 238);
				this.throuOrReciprGroupBox.Name = "throuOrReciprGroupBox";
				this.throuOrReciprGroupBox.Size = new System.Drawing.Size(322, 137);
				this.throuOrReciprGroupBox.TabIndex = 64;
				this.throuOrReciprGroupBox.TabStop = false;
				this.throuOrReciprGroupBox.Text = "Through";
				// 
				// psToMMPictureBox
				// 
				this.psToMMPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("psToMMPictureBox.Image")));
				this.psToMMPictureBox.Location = new System.Drawing.Point(83, 26);
				this.psToMMPictureBox.Name = "psToMMPictureBox";
				this.psToMMPictureBox.Size = new System.Drawing.Size(13, 17);
				this.psToMMPictureBox.TabIndex = 65;
				this.psToMMPictureBox.TabStop = false;
				this.psToMMPictureBox.Click += new System.EventHandler(this.psToMMPictureBox_Click);
				// 
				// thruLossFreqLabel
				// 
				this.thruLossFreqLabel.AutoSize = true;
				this.thruLossFreqLabel.Location = new System.Drawing.Point(144, 82);
				this.thruLossFreqLabel.Name = "thruLossFreqLabel";
				this.thruLossFreqLabel.Size = new System.Drawing.Size(101, 13);
				this.thruLossFreqLabel.TabIndex = 35;
				this.thruLossFreqLabel.Text = "@ Frequency (GHz)";
				// 
				// thruLossFreqPE
				// 
				this.thruLossFreqPE.DecimalPlaces = 4;
				this.thruLossFreqPE.Location = new System.Drawing.Point(147, 98);
				this.thruLossFreqPE.Maximum = new System.Decimal(new int[] {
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
				this.thruLineLossLabel.Location = new System.Drawing.Point(14, 82);
				this.thruLineLossLabel.Name = "thruLineLossLabel";
				this.thruLineLossLabel.Size = new System.Drawing.Size(95, 13);
				this.thruLineLossLabel.TabIndex = 33;
				this.thruLineLossLabel.Text = "Line Loss (dB/mm)";
				// 
				// thruLineLossPE
				// 
				this.thruLineLossPE.DecimalPlaces = 4;
				this.thruLineLossPE.Location = new System.Drawing.Point(17, 98);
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
				this.thruLineLossPE.TabIndex = 32;
				// 
				// thruImpedanceLabel
				// 
				this.thruImpedanceLabel.AutoSize = true;
				this.thruImpedanceLabel.Location = new System.Drawing.Point(144, 30);
				this.thruImpedanceLabel.Name = "thruImpedanceLabel";
				this.thruImpedanceLabel.Size = new System.Drawing.Size(117, 13);
				this.thruImpedanceLabel.TabIndex = 31;
				this.thruImpedanceLabel.Text = "Line Impedance (ohms)";
				// 
				// thruImpedancePE
				// 
				this.thruImpedancePE.DecimalPlaces = 3;
				this.thruImpedancePE.Location = new System.Drawing.Point(147, 46);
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
				this.thruImpedancePE.TabIndex = 30;
				this.thruImpedancePE.Value = new System.Decimal(new int[] {
																			  50,
																			  0,0,0});
				// 
				// thruLengthLabel
				// 
				this.thruLengthLabel.AutoSize = true;
				this.thruLengthLabel.Location = new System.Drawing.Point(14, 30);
				this.thruLengthLabel.Name = "thruLengthLabel";
				this.thruLengthLabel.Size = new System.Drawing.Size(65, 13);
				this.thruLengthLabel.TabIndex = 29;
				this.thruLengthLabel.Text = "Length (mm)";
				// 
				// thruLengthPE
				// 
				this.thruLengthPE.DecimalPlaces = 4;
				this.thruLengthPE.Location = new System.Drawing.Point(17, 48);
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
				this.thruLengthPE.TabIndex = 28;
				// 
				// OnePathTwoPortSOLXWaveguideDlg
				// 
				this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
				this.ClientSize = new System.Drawing.Size(428, 435);
				this.Name = "OnePathTwoPortSOLXWaveguideDlg";
				this.Text = "One Path Two Port Cal Setup (SOLX/ Waveguide)";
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
