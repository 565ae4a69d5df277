/*
 * Manages the LRL coaxial calibration dialog's Apply check, the pairing of CalA and CalB port
 * pairs, and per-port connector settings that read and write CollObj entries. It also computes the
 * band break-point frequency from line-length differences and rebuilds the device and reflection
 * combo boxes as device types change, showing or hiding panels to match.
 * calculateBreakPointFreqCalA/B store upper and lower frequencies in fields, and the Calculate
 * button handlers read those fields right after calling them. The combo-box handlers save the
 * current selections before clearing item lists, then restore them, which in turn fires the
 * dependent handlers.
 */
using System;
using System.Windows.Forms;

using SolriFen.Events;
using AC_MiddleTierPublic;
using MTCal = AC_MiddleTierPublic.PostProcessing.Calibration;
using MTEnum = AC_MiddleTierPublic.MTEnum;


namespace SolriFen.TablesDialogsComponents.Dialogs
{
	public partial class TwoPortWFourPortLRLCoaxialDlg : BaseRFCalDlg
	{
		/// <summary>
		/// Nothing is written unless ValidateEntries passes. A true result from ValidateLineLength
		/// brings up the equal-line-length warning: OK still commits and Cancel leaves the dialog
		/// open with nothing written. updateMTVariables runs before Close in both paths, so the
		/// values are stored before the dialog goes away.
		/// </summary>
		private void applyButton_Click(object sender, System.EventArgs e)
		{
			if (ValidateEntries())
			{
				if( ValidateLineLength() )
				{
					if(MessageBox.Show(this,"Line length should not be the same within a band.  To continue anyway " +
						"press <OK>, \nor press <Cancel> to modify the entries.", 
						"Invalid Entries", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
					{
						updateMTVariables();
						Close();
					}
				}
				else
				{
					updateMTVariables();
					Close();
				}
			}
		}

		/// <summary>
		/// Each CalA pair selection forces the complementary CalB pair (13 with 24, 14 with 23), so
		/// the two calibrations together cover all four ports. Only the button that becomes checked
		/// acts. The unchecked event from the previously selected button fails its Checked test and
		/// changes nothing, and unknown names fall to the default case.
		/// </summary>
		private void CalAPortPair_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rb = (RadioButton)sender;

			switch (rb.Name)
			{
				case "oneThreeCalA":
					if (oneThreeCalA.Checked)
					{
						twoFourCalB.Checked = true;
						this.calAPort = MTEnum.TransmissionPort.Port13;
						this.calBPort = MTEnum.TransmissionPort.Port24;
					}
					break;
				
				case "oneFourCalA":
					if (oneFourCalA.Checked)
					{
						twoThreeCalB.Checked = true;
						this.calAPort = MTEnum.TransmissionPort.Port14;
						this.calBPort = MTEnum.TransmissionPort.Port23;
					}
					break;
				
				case "twoThreeCalA":
					if (twoThreeCalA.Checked)
					{
						oneFourCalB.Checked = true;
						this.calAPort = MTEnum.TransmissionPort.Port23;
						this.calBPort = MTEnum.TransmissionPort.Port14;
					}
					break;
				
				case "twoFourCalA":
					if (twoFourCalA.Checked)
					{
						oneThreeCalB.Checked = true;
						this.calAPort = MTEnum.TransmissionPort.Port24;
						this.calBPort = MTEnum.TransmissionPort.Port13;
					}
					break;

				default:
					break;
			}
		}

		/// <summary>
		/// Returns the SOLX port-connector collection held by MTCalibrator's SolxParams; the next
		/// two properties do the same for the SSLT and SSST parameter sets.
		/// </summary>
		protected MTCal.ISOLXCalPortCollection SOLXport
		{
			get
			{
				return this.MTCalibrator.SolxParams.PortConnectors;
			}
		}

		protected MTCal.ISSLTCalPortCollection SSLTport
		{
			get
			{
				return this.MTCalibrator.SSLTParams.PortConnectors;
			}
		}

		protected MTCal.ISSSTCalPortCollection SSSTport
		{
			get
			{
				return this.MTCalibrator.SSSTParams.PortConnectors;
			}
		}

		/// <summary>
		/// This and the following Id, Sex and Selection properties pass straight through to the
		/// CollObj entry for one port. The unnumbered name maps to port First, and the 2, 3 and 4
		/// names map to Second, Third and Fourth.
		/// </summary>
		protected MTCal.CalKitConst.SOLXConnectorId SOLXId
		{
			get
			{
				return this.CollObj[MTEnum.PortNumberEnum.First].SOLXId;
			}
			set
			{
				this.CollObj[MTEnum.PortNumberEnum.First].SOLXId = value;
			}
		}

		protected MTCal.CalKitConst.SOLXConnectorId SOLX2Id
		{
			get
			{
				return this.CollObj[MTEnum.PortNumberEnum.Second].SOLXId;
			}
			set
			{
				this.CollObj[MTEnum.PortNumberEnum.Second].SOLXId = value;
			}
		}

		protected MTCal.CalKitConst.SOLXConnectorId SOLX3Id
		{
			get
			{
				return this.CollObj[MTEnum.PortNumberEnum.Third].SOLXId;
			}
			set
			{
				this.CollObj[MTEnum.PortNumberEnum.Third].SOLXId = value;
			}
		}

		protected MTCal.CalKitConst.SOLXConnectorId SOLX4Id
		{
			get
			{
				return this.CollObj[MTEnum.PortNumberEnum.Fourth].SOLXId;
			}
			set
			{
				this.CollObj[MTEnum.PortNumberEnum.Fourth].SOLXId = value;
			}
		}

		protected MTCal.CalKitConst.SSLTConnectorId SSLTId
		{
			get
			{
				return this.CollObj[MTEnum.PortNumberEnum.First].SSLTId;
			}
			set
			{
				this.CollObj[MTEnum.PortNumberEnum.First].SSLTId = value;
			}
		}

		protected MTCal.CalKitConst.SSLTConnectorId SSLT2Id
		{
			get
			{
				return this.CollObj[MTEnum.PortNumberEnum.Second].SSLTId;
			}
			set
			{
				this.CollObj[MTEnum.PortNumberEnum.Second].SSLTId = value;
			}
		}

		protected MTCal.CalKitConst.SSLTConnectorId SSLT3Id
		{
			get
			{
				return this.CollObj[MTEnum.PortNumberEnum.Third].SSLTId;
			}
			set
			{
				this.CollObj[MTEnum.PortNumberEnum.Third].SSLTId = value;
			}
		}

		protected MTCal.CalKitConst.SSLTConnectorId SSLT4Id
		{
			get
			{
				return this.CollObj[MTEnum.PortNumberEnum.Fourth].SSLTId;
			}
			set
			{
				this.CollObj[MTEnum.PortNumberEnum.Fourth].SSLTId = value;
			}
		}

		protected MTCal.CalKitConst.SSSTConnectorId SSSTId
		{
			get
			{
				return this.CollObj[MTEnum.PortNumberEnum.First].SSSTId;
			}
			set
			{
				this.CollObj[MTEnum.PortNumberEnum.First].SSSTId = value;
			}
		}

		protected MTCal.CalKitConst.SSSTConnectorId SSST2Id
		{
			get
			{
				return this.CollObj[MTEnum.PortNumberEnum.Second].SSSTId;
			}
			set
			{
				this.CollObj[MTEnum.PortNumberEnum.Second].SSSTId = value;
			}
		}

		protected MTCal.CalKitConst.SSSTConnectorId SSST3Id
		{
			get
			{
				return this.CollObj[MTEnum.PortNumberEnum.Third].SSSTId;
			}
			set
			{
				this.CollObj[MTEnum.PortNumberEnum.Third].SSSTId = value;
			}
		}

		protected MTCal.CalKitConst.SSSTConnectorId SSST4Id
		{
			get
			{
				return this.CollObj[MTEnum.PortNumberEnum.Fourth].SSSTId;
			}
			set
			{
				this.CollObj[MTEnum.PortNumberEnum.Fourth].SSSTId = value;
			}
		}

		/// <summary>
		/// Same pass-through pattern for connector sex, one property per port entry in CollObj.
		/// </summary>
		protected MTEnum.ConnectorSex ConnectorSex
		{
			get
			{
				return this.CollObj[MTEnum.PortNumberEnum.First].ConnectorSex;
			}
			set
			{
				this.CollObj[MTEnum.PortNumberEnum.First].ConnectorSex = value;
			}
		}

		protected MTEnum.ConnectorSex Connector2Sex
		{
			get
			{
				return this.CollObj[MTEnum.PortNumberEnum.Second].ConnectorSex;
			}
			set
			{
				this.CollObj[MTEnum.PortNumberEnum.Second].ConnectorSex = value;
			}
		}
		protected MTEnum.ConnectorSex Connector3Sex
		{
			get
			{
				return this.CollObj[MTEnum.PortNumberEnum.Third].ConnectorSex;
			}
			set
			{
				this.CollObj[MTEnum.PortNumberEnum.Third].ConnectorSex = value;
			}
		}
		protected MTEnum.ConnectorSex Connector4Sex
		{
			get
			{
				return this.CollObj[MTEnum.PortNumberEnum.Fourth].ConnectorSex;
			}
			set
			{
				this.CollObj[MTEnum.PortNumberEnum.Fourth].ConnectorSex = value;
			}
		}

		/// <summary>
		/// Same pass-through pattern for port selection, one property per port entry in CollObj.
		/// </summary>
		protected MTEnum.PortNumberEnum PortSelection
		{
			get
			{
				return this.CollObj[MTEnum.PortNumberEnum.First].PortSelection;
			}
			set
			{
				this.CollObj[MTEnum.PortNumberEnum.First].PortSelection = value;
			}
		}

		protected MTEnum.PortNumberEnum Port2Selection
		{
			get
			{
				return this.CollObj[MTEnum.PortNumberEnum.Second].PortSelection;
			}
			set
			{
				this.CollObj[MTEnum.PortNumberEnum.Second].PortSelection = value;
			}
		}

		protected MTEnum.PortNumberEnum Port3Selection
		{
			get
			{
				return this.CollObj[MTEnum.PortNumberEnum.Third].PortSelection;
			}
			set
			{
				this.CollObj[MTEnum.PortNumberEnum.Third].PortSelection = value;
			}
		}
		protected MTEnum.PortNumberEnum Port4Selection
		{
			get
			{
				return this.CollObj[MTEnum.PortNumberEnum.Fourth].PortSelection;
			}
			set
			{
				this.CollObj[MTEnum.PortNumberEnum.Fourth].PortSelection = value;
			}
		}
		
		protected override void SubscribeEvents(bool subscribe)
		{
			// STEP 1: Call the base class implementation.

			// base must be called first here
			base.SubscribeEvents(subscribe);

			// Both user-define dialogs are looked up by key in DialogCollections and cast to their
			// concrete types. Removing a freshly created delegate works because C# delegate
			// removal matches on target and method, not on the instance.
			if(subscribe)
			{
				// STEP 2: Refresh the UI.

				this.updateThisForm();

				// STEP 3: Subscribe to the dialog's events.

				((UserDefineSOLLDlg)(this.DialogCollections["UserDefineSOLLDialog"])).ValueChangedEvent +=new ValueChangedEventHandler(TwoPortWFourPortCoaxialDlg_ValueChangedEvent);
				((UserDefineSSLLDlg)(this.DialogCollections["UserDefineSSLLDialog"])).ValueChangedEvent +=new ValueChangedEventHandler(TwoPortWFourPortCoaxialDlg_ValueChangedEvent);
			}
			else
			{
				// STEP 4: Unsubscribe from the dialog's events.

				((UserDefineSOLLDlg)(this.DialogCollections["UserDefineSOLLDialog"])).ValueChangedEvent -=new ValueChangedEventHandler(TwoPortWFourPortCoaxialDlg_ValueChangedEvent);
				((UserDefineSSLLDlg)(this.DialogCollections["UserDefineSSLLDialog"])).ValueChangedEvent -=new ValueChangedEventHandler(TwoPortWFourPortCoaxialDlg_ValueChangedEvent);
			}
		}

		private void TwoPortWFourPortCoaxialDlg_ValueChangedEvent(object sender, ValueChangedEventArg e)
		{

		}

		/// <summary>
		/// A single band hides the band 2 panel and applies only the band 1 reflection setup.
		/// Otherwise band 2 is shown and its own reflection setup is applied.
		/// </summary>
		private void BandSelCalB_CheckedChanged(object sender, System.EventArgs e)
		{
			if(oneBandSelCalB.Checked)
			{
				this.band2PanelCalB.Visible = false;
				this.ConfigureSetupTypeOfReflectionChangeB1CalB();
			}
			else
			{
				this.band2PanelCalB.Visible = true;
				this.ConfigureSetupTypeOfReflectionChangeB2CalB();
			}
		}

		private void BandSelCalA_CheckedChanged(object sender, System.EventArgs e)
		{
			if(oneBandSelCalA.Checked)
			{
				this.band2PanelCalA.Visible = false;
				this.ConfigureSetupTypeOfReflectionChangeB1CalA();
			}
			else
			{
				this.band2PanelCalA.Visible = true;
				this.ConfigureSetupTypeOfReflectionChangeB2CalA();
			}
		}

		/// <summary>
		/// The CalB checkbox enables or disables the whole CalB tab panel, leaving its control
		/// values untouched.
		/// </summary>
		private void calBCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if(calBCheckBox.Checked)
				tabBPanel.Enabled = true;
			else
				tabBPanel.Enabled = false;
		}
		
		/// <summary>
		/// One shared UserDefineMatchDialog serves device 2 and device 4 for both calibrations.
		/// Each button tells it which device and calibration it is editing, and sets subDialogName,
		/// before changeDialog_Click runs.
		/// </summary>
		private void device2MatchInfoButtonCalA_Click(object sender, System.EventArgs e)
		{
			subDialogName = "UserDefineMatchDialog";
			((UserDefineMatchDlg)(this.DialogCollections[subDialogName])).SetDeviceNumAndCalNum(MTEnum.LRXDevicesNum.Device2, MTEnum.CalNum.Cal1);
			changeDialog_Click(sender, e);
		}

		private void device4MatchInfoButtonCalA_Click(object sender, System.EventArgs e)
		{
			subDialogName = "UserDefineMatchDialog";
			((UserDefineMatchDlg)(this.DialogCollections[subDialogName])).SetDeviceNumAndCalNum(MTEnum.LRXDevicesNum.Device4, MTEnum.CalNum.Cal1);
			changeDialog_Click(sender, e);
		}

		private void device4MatchInfoButtonCalB_Click(object sender, System.EventArgs e)
		{
			subDialogName = "UserDefineMatchDialog";
			((UserDefineMatchDlg)(this.DialogCollections[subDialogName])).SetDeviceNumAndCalNum(MTEnum.LRXDevicesNum.Device4, MTEnum.CalNum.Cal2);
			changeDialog_Click(sender, e);
		}

		private void device2MatchInfoButtonCalB_Click(object sender, System.EventArgs e)
		{
			subDialogName = "UserDefineMatchDialog";
			((UserDefineMatchDlg)(this.DialogCollections[subDialogName])).SetDeviceNumAndCalNum(MTEnum.LRXDevicesNum.Device2, MTEnum.CalNum.Cal2);
			changeDialog_Click(sender, e);
		}

		protected override void changeDialog_Click(object sender, EventArgs e)
		{
			base.changeDialog_Click (sender, e);
		}

		/// <summary>
		/// Fills the break point textbox with the calculated value;
		/// the user can also type this value in the textbox.
		/// </summary>
		private void calculateButtonCalB_Click(object sender, System.EventArgs e)
		{
			// The break point is recalculated first, so the upper and lower frequency fields read
			// below are fresh. The line-length warning appears only when devices 4 and 2 are both
			// index 0, the branch that sets those fields. A device 4 other than index 0 gives the
			// LRX warning, while device 4 at index 0 with device 2 not at index 0 gives no
			// message.
			bandBreakPtValueTextBoxCalB.Text = calculateBreakPointFreqCalB().ToString();
			if(device4TypeSelCalB.SelectedIndex == 0)
			{
				if(device2TypeSelCalB.SelectedIndex == 0)
				{
					if(UpperFreqCalB < LowerFreqCalB)
						MessageBox.Show(this,"Line length entered may not be optimal.", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
			else
			{
				MessageBox.Show(this,"Devices selected may not be optimal for LRX method.", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
		
		/// <summary>
		/// Fills the break point textbox with the calculated value;
		/// the user can also type this value in the textbox.
		/// </summary>
		private void calculateButtonCalA_Click(object sender, System.EventArgs e)
		{
			// Same flow as the CalB handler, using the CalA controls and fields. For example, a
			// smaller difference of 1 and a larger one of 20 give upper 6.667 below lower 8.333,
			// so the warning shows; in general it appears once the larger difference exceeds 16
			// times the smaller.
			bandBreakPtValueTextBoxCalA.Text = calculateBreakPointFreqCalA().ToString();
			if(device4TypeSelCalA.SelectedIndex == 0)
			{
				if(device2TypeSelCalA.SelectedIndex == 0)
				{
					if(UpperFreqCalA < LowerFreqCalA)
						MessageBox.Show(this,"Line length entered may not be optimal.", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
			else
			{
				MessageBox.Show(this,"Devices selected may not be optimal for LRX method.", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// Gets the CalA's break point frequency.
		/// </summary>
		protected double calculateBreakPointFreqCalA()
		{
			// Device 4 at index 0 (the line case) derives the frequency from line-length
			// differences; any other device 4 type falls back to the sweep center frequency.
			double breakPointFrequency = 0;
			if(this.device4TypeSelCalA.SelectedIndex == 0)
			{
				decimal device3Length = 0;
				// Device 3's effective length depends on its type: index 0 uses its own new-line
				// value, index 1 uses device 1's length, and any other index uses device 2's
				// length.
				if(this.device3TypeSelCalA.SelectedIndex == 0)
				{
					device3Length = this.device3LineLengthCalAPE.Value;
				}
				else if(this.device3TypeSelCalA.SelectedIndex == 1)
				{
					device3Length = this.device1LineLengthCalAPE.Value;
				}
				else 
				{
					device3Length = this.device2LineLengthCalAPE.Value;
				}
				
				double line4mDifference = Convert.ToDouble(Math.Abs(device4LineLengthCalAPE.Value - device3Length));
				if(this.device2TypeSelCalA.SelectedIndex == 0)
				{
				
					double line12mDifference = Convert.ToDouble(Math.Abs(device2LineLengthCalAPE.Value - device1LineLengthCalAPE.Value));
					
					// The swap makes line12mDifference hold the larger difference, so the upper
					// frequency comes from the longer step and the lower frequency from the
					// shorter one.
					if(line4mDifference > line12mDifference)
					{
						double temp = line12mDifference;
						line12mDifference = line4mDifference;
						line4mDifference = temp;
					}

					// Place the upper and lower frequency values in the member variables.
					upperFreqCalA = 400.0 / ( 3.0 * line12mDifference) ;
					lowerFreqCalA = 25.0 / ( 3.0 * line4mDifference) ;
					// Worked example: d1=0, d2=10, d3=0, d4=50 gives differences 50 and 10. Upper
					// is 400/150 = 2.6667, lower is 25/30 = 0.8333, and the break point is
					// sqrt(2.2222) = 1.490711985 after rounding. A zero difference makes the
					// double division give infinity rather than throw.
					breakPointFrequency = Math.Sqrt(upperFreqCalA * lowerFreqCalA) ;
				}
				else
				{
					// With device 2 not a line, only the device 4 and device 3 difference is used,
					// and the upper and lower fields keep whatever values they held before.
					breakPointFrequency = 25.0/(3.0 * line4mDifference) ;
				}
			}
			else
			{
				// Example: a center frequency of 5e9 gives a break point of 5.
				breakPointFrequency = this.CurrentApp.LinearFrequencySweep.Frequency.CenterFreq / 1.0e9;
			}
			// Rounding to 9 decimals keeps the text written to the break-point box short.
			return Math.Round(breakPointFrequency,9);
		}


		/// <summary>
		/// Gets the CalB's break point frequency
		/// </summary>
		protected double calculateBreakPointFreqCalB()
		{
			// Mirror of calculateBreakPointFreqCalA over the CalB controls and the upperFreqCalB
			// and lowerFreqCalB fields.
			double breakPointFrequency = 0;
			if(this.device4TypeSelCalB.SelectedIndex == 0)
			{
				decimal device3Length = 0;
				if(this.device3TypeSelCalB.SelectedIndex == 0)
				{
					device3Length = this.device3LineLengthCalBPE.Value;
				}
				else if(this.device3TypeSelCalB.SelectedIndex == 1)
				{
					device3Length = this.device1LineLengthCalBPE.Value;
				}
				else 
				{
					device3Length = this.device2LineLengthCalBPE.Value;
				}
				
				double line4mDifference = Convert.ToDouble(Math.Abs(device4LineLengthCalBPE.Value - device3Length));
				if(this.device2TypeSelCalB.SelectedIndex == 0)
				{
				
					double line12mDifference = Convert.ToDouble(Math.Abs(device2LineLengthCalBPE.Value - device1LineLengthCalBPE.Value));
					
					// Puts the larger difference in line12mDifference, as on CalA.
					if(line4mDifference > line12mDifference)
					{
						double temp = line12mDifference;
						line12mDifference = line4mDifference;
						line4mDifference = temp;
					}

					// Place the upper and lower frequency values in the member variables.
					upperFreqCalB = 400.0 / ( 3.0 * line12mDifference) ;
					lowerFreqCalB = 25.0 / ( 3.0 * line4mDifference) ;
					breakPointFrequency = Math.Sqrt(upperFreqCalB * lowerFreqCalB) ;
				}
				else
				{
					breakPointFrequency = 25.0/(3.0 * line4mDifference) ;
				}
			}
			else
			{
				breakPointFrequency = this.CurrentApp.LinearFrequencySweep.Frequency.CenterFreq / 1.0e9;
			}
			return Math.Round(breakPointFrequency,9);
		}
		
		/// <summary>
		/// Gets the CalA's upper frequency
		/// </summary>
		private double UpperFreqCalA
		{
			// Holds the value from the last calculateBreakPointFreqCalA run that took the
			// both-lines branch.
			get
			{
				return upperFreqCalA;
			}
		}

		/// <summary>
		/// Gets the CalA's lower frequency
		/// </summary>
		private double LowerFreqCalA
		{
			get
			{
				return lowerFreqCalA;
			}
		}
		
		/// <summary>
		/// Gets the CalB's upper frequency
		/// </summary>
		private double UpperFreqCalB
		{
			get
			{
				return upperFreqCalB;
			}
		}

		/// <summary>
		/// Gets the CalB's lower frequency
		/// </summary>
		private double LowerFreqCalB
		{
			get
			{
				return lowerFreqCalB;
			}
		}

		/// <summary>
		/// The current selections are captured before Items.Clear resets them. An index of 2 is
		/// mapped to 0 because the rebuilt list may have only two entries: device 3 has three
		/// options only when device 2 is a line, and band 1 reflection has three only when it is
		/// not. Restoring SelectedIndex at the end normally fires those combos' own handlers, so
		/// their panels are reconfigured.
		/// </summary>
		private void device2TypeSelCalA_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int index3;
			if(device3TypeSelCalA.SelectedIndex == 2)
				index3 = 0;
			else
				index3 = device3TypeSelCalA.SelectedIndex;

			int indexB1;
			if(typeOfReflectionB1CalA.SelectedIndex == 2)
				indexB1 = 0;
			else
				indexB1 = typeOfReflectionB1CalA.SelectedIndex;


			// A device 2 line can stand in for device 3, but band 1 reflection then offers only
			// short-like or open-like. A non-line device 2 drops the device 2 option for device 3
			// and adds "Use both".
			if(device2TypeSelCalA.SelectedIndex == 0)
			{
				setDevice2Line(true, MTEnum.CalNum.Cal1);
				device3TypeSelCalA.Items.Clear();
				typeOfReflectionB1CalA.Items.Clear();
				
				device3TypeSelCalA.Items.AddRange(new object[3]{"Use new line",
																 "Use device 1",
																   "Use device 2"});
				

				typeOfReflectionB1CalA.Items.AddRange(new object[2]{"Use Short-like component",
														    		   "Use Open-like component"});


			}
			else
			{
				setDevice2Line(false, MTEnum.CalNum.Cal1);
				device3TypeSelCalA.Items.Clear();
				typeOfReflectionB1CalA.Items.Clear();

				device3TypeSelCalA.Items.AddRange(new object[2]{"Use new line",
																	  "Use device 1"});
				
				typeOfReflectionB1CalA.Items.AddRange(new object[3]{"Use Short-like component",
																       "Use Open-like component",
																	   "Use both"});
				

			}
			device3TypeSelCalA.SelectedIndex = index3;
			typeOfReflectionB1CalA.SelectedIndex = indexB1;
		}


		/// <summary>
		/// Like the device 2 handler, but for the band 2 reflection list: the "Use both" option
		/// exists only when device 4 is not a line, so a saved index of 2 falls back to 0.
		/// </summary>
		private void device4TypeSelCalA_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int index;
			if(typeOfReflectionB2CalA.SelectedIndex == 2)
				index = 0;
			else
				index = typeOfReflectionB2CalA.SelectedIndex;

			if(device4TypeSelCalA.SelectedIndex == 0)
			{
				setDevice4Line(true, MTEnum.CalNum.Cal1);
				typeOfReflectionB2CalA.Items.Clear();
				
				typeOfReflectionB2CalA.Items.AddRange(new object[2]{"Use Short-like component",
																    "Use Open-like component"});
				

			}
			else
			{
				setDevice4Line(false, MTEnum.CalNum.Cal1);
				typeOfReflectionB2CalA.Items.Clear();
				
				typeOfReflectionB2CalA.Items.AddRange(new object[3]{"Use Short-like component",
																	 "Use Open-like component",
																	 "Use both"});

			}
			typeOfReflectionB2CalA.SelectedIndex = index;

		}

		/// <summary>
		/// Index 0 shows the new-line length panel. Otherwise the panel is hidden and device 1's or
		/// device 2's length is copied into device 3's editor, matching the length the break-point
		/// calculation picks for that index.
		/// </summary>
		private void device3TypeSelCalA_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(device3TypeSelCalA.SelectedIndex == 0)
			{
				setDevice3NewLine(true, MTEnum.CalNum.Cal1);
			}
			else 
			{
				setDevice3NewLine(false, MTEnum.CalNum.Cal1);
				if(device3TypeSelCalA.SelectedIndex == 1)
					device3LineLengthCalAPE.Value = device1LineLengthCalAPE.Value;
				else
					device3LineLengthCalAPE.Value = device2LineLengthCalAPE.Value;
			}
		}

		/// <summary>
		/// Same rebuild and restore sequence as device2TypeSelCalA_SelectedIndexChanged, applied to
		/// the CalB combos.
		/// </summary>
		private void device2TypeSelCalB_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int index3;
			if(device3TypeSelCalB.SelectedIndex == 2)
				index3 = 0;
			else
				index3 = device3TypeSelCalB.SelectedIndex;

			int indexB1;
			if(typeOfReflectionB1CalB.SelectedIndex == 2)
				indexB1 = 0;
			else
				indexB1 = typeOfReflectionB1CalB.SelectedIndex;


			if(device2TypeSelCalB.SelectedIndex == 0)
			{
				setDevice2Line(true, MTEnum.CalNum.Cal2);
				device3TypeSelCalB.Items.Clear();
				typeOfReflectionB1CalB.Items.Clear();
				
				device3TypeSelCalB.Items.AddRange(new object[3]{"Use new line",
																 "Use device 1",
																   "Use device 2"});
				

				typeOfReflectionB1CalB.Items.AddRange(new object[2]{"Use Short-like component",
														    		   "Use Open-like component"});


			}
			else
			{
				setDevice2Line(false, MTEnum.CalNum.Cal2);
				device3TypeSelCalB.Items.Clear();
				typeOfReflectionB1CalB.Items.Clear();

				device3TypeSelCalB.Items.AddRange(new object[2]{"Use new line",
																	  "Use device 1"});
				
				typeOfReflectionB1CalB.Items.AddRange(new object[3]{"Use Short-like component",
																       "Use Open-like component",
																	   "Use both"});
				

			}
			device3TypeSelCalB.SelectedIndex = index3;
			typeOfReflectionB1CalB.SelectedIndex = indexB1;		
		}

		/// <summary>
		/// CalB counterpart of device3TypeSelCalA_SelectedIndexChanged.
		/// </summary>
		private void device3TypeSelCalB_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(device3TypeSelCalB.SelectedIndex == 0)
			{
				setDevice3NewLine(true, MTEnum.CalNum.Cal2);
			}
			else 
			{
				setDevice3NewLine(false, MTEnum.CalNum.Cal2);
				if(device3TypeSelCalB.SelectedIndex == 1)
					device3LineLengthCalBPE.Value = device1LineLengthCalBPE.Value;
				else
					device3LineLengthCalBPE.Value = device2LineLengthCalBPE.Value;		
			}		
		}

		/// <summary>
		/// CalB counterpart of device4TypeSelCalA_SelectedIndexChanged.
		/// </summary>
		private void device4TypeSelCalB_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int index;
			if(typeOfReflectionB2CalB.SelectedIndex == 2)
				index = 0;
			else
				index = typeOfReflectionB2CalB.SelectedIndex;

			if(device4TypeSelCalB.SelectedIndex == 0)
			{
				setDevice4Line(true, MTEnum.CalNum.Cal2);
				typeOfReflectionB2CalB.Items.Clear();
				
				typeOfReflectionB2CalB.Items.AddRange(new object[2]{"Use Short-like component",
																    "Use Open-like component"});
				

			}
			else
			{
				setDevice4Line(false, MTEnum.CalNum.Cal2);
				typeOfReflectionB2CalB.Items.Clear();
				
				typeOfReflectionB2CalB.Items.AddRange(new object[3]{"Use Short-like component",
																	 "Use Open-like component",
																	 "Use both"});

			}
			typeOfReflectionB2CalB.SelectedIndex = index;
		}

		/// <summary>
		/// Cal1 selects the CalA panel, and every other CalNum value selects CalB.
		/// </summary>
		private void setBand2Visible(bool isVisible, MTEnum.CalNum type)
		{
			if(type == MTEnum.CalNum.Cal1)
			{
				band2PanelCalA.Visible = isVisible;
			}
			else
			{
				band2PanelCalB.Visible = isVisible;
			}
		}

		/// <summary>
		/// Line and match entry are mutually exclusive: a line shows the length panel, while a
		/// non-line shows the match info button and match panel. Cal1 maps to the CalA controls and
		/// anything else to CalB.
		/// </summary>
		private void setDevice2Line(bool isLine, MTEnum.CalNum type)
		{
			if(type == MTEnum.CalNum.Cal1)
			{
				lineLengthPanelB1CalA.Visible = isLine;
				device2MatchInfoButtonCalA.Visible = !isLine;
				useMatchB1PanelCalA.Visible = !isLine;
			}
			else
			{
				lineLengthPanelB1CalB.Visible = isLine;
				device2MatchInfoButtonCalB.Visible = !isLine;
				useMatchB1PanelCalB.Visible = !isLine;
			}
		}

		/// <summary>
		/// Same line versus match switch as setDevice2Line, for device 4's band 2 controls.
		/// </summary>
		private void setDevice4Line(bool isLine, MTEnum.CalNum type)
		{
			if(type == MTEnum.CalNum.Cal1)
			{
				lineLengthPanelB2CalA.Visible = isLine;
				device4MatchInfoButtonCalA.Visible = !isLine;
				useMatchB2PanelCalA.Visible = !isLine;
			}
			else
			{
				lineLengthPanelB2CalB.Visible = isLine;
				device4MatchInfoButtonCalB.Visible = !isLine;
				useMatchB2PanelCalB.Visible = !isLine;
			}
		}

		/// <summary>
		/// Shows device 3's own length panel only when a new line is used; Cal1 maps to CalA and
		/// anything else to CalB.
		/// </summary>
		private void setDevice3NewLine(bool isNewLine, MTEnum.CalNum type)
		{
			if(type == MTEnum.CalNum.Cal1)
			{
				device3LinePanelCalA.Visible = isNewLine;
			}
			else
			{
				device3LinePanelCalB.Visible = isNewLine;
			}
		}


		private void typeOfReflectionB1CalA_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ConfigureSetupTypeOfReflectionChangeB1CalA();
		}

		/// <summary>
		/// Index 0 means short-like, index 1 open-like, and any other index, including "Use both"
		/// or no selection, shows the band 1 match group. A visible band 2 combo with a different
		/// choice means both component kinds are in use, so setOpenShortLikeComp is applied instead
		/// of the single-kind setup.
		/// </summary>
		private void ConfigureSetupTypeOfReflectionChangeB1CalA()
		{
			if(typeOfReflectionB1CalA.SelectedIndex == 0)
			{
				if(typeOfReflectionB2CalA.Visible&&((typeOfReflectionB2CalA.SelectedIndex != typeOfReflectionB1CalA.SelectedIndex)))
				{
					this.setOpenShortLikeComp(MTEnum.CalNum.Cal1);
				}
				else
				{
					this.setShortLikeComponent(true, MTEnum.CalNum.Cal1);
				}
				useMatchB1CalAGrpBox.Visible = false;
			}
			else if(typeOfReflectionB1CalA.SelectedIndex == 1)
			{
				if(typeOfReflectionB2CalA.Visible&&((typeOfReflectionB2CalA.SelectedIndex != typeOfReflectionB1CalA.SelectedIndex)))
				{
					this.setOpenShortLikeComp(MTEnum.CalNum.Cal1);
				}
				else
				{
					this.setShortLikeComponent(false, MTEnum.CalNum.Cal1);
				}
				useMatchB1CalAGrpBox.Visible = false;
				
			}
			else
			{
				useMatchB1CalAGrpBox.Visible = true;
				setOpenShortLikeComp(MTEnum.CalNum.Cal1);


			}
		}

		private void typeOfReflectionB2CalA_SelectedIndexChanged(object sender, System.EventArgs e)
		{		
			ConfigureSetupTypeOfReflectionChangeB2CalA();
		}

		/// <summary>
		/// Runs only when two bands are selected; otherwise nothing changes. Unlike the band 1
		/// method, it compares against the band 1 choice without checking visibility.
		/// </summary>
		private void ConfigureSetupTypeOfReflectionChangeB2CalA()
		{			
			if(twoBandSelCalA.Checked) // band error adapted only use this value.			
			{				
				if(typeOfReflectionB2CalA.SelectedIndex == 0)				
				{										
					this.useMatchB2CalAGrpBox.Visible = false;										
					if(!(typeOfReflectionB2CalA.SelectedIndex == typeOfReflectionB1CalA.SelectedIndex))					
					{						
						this.setOpenShortLikeComp(MTEnum.CalNum.Cal1);					
					}					
					else					
					{						
						this.setShortLikeComponent(true, MTEnum.CalNum.Cal1);					
					}				
				}				
				else if(typeOfReflectionB2CalA.SelectedIndex == 1)				
				{					
					this.useMatchB2CalAGrpBox.Visible = false;										
					if(!(typeOfReflectionB2CalA.SelectedIndex == typeOfReflectionB1CalA.SelectedIndex))					
					{						
						this.setOpenShortLikeComp(MTEnum.CalNum.Cal1);					
					}					
					else					
					{						
						this.setShortLikeComponent(false, MTEnum.CalNum.Cal1);					
					}				
				}				
				else				
				{					
					this.useMatchB2CalAGrpBox.Visible = true;					
					setOpenShortLikeComp(MTEnum.CalNum.Cal1);				
				}			
			}
		}

		/// <summary>
		/// Delegates to ConfigureSetupTypeOfReflectionChangeB1CalB, the same method the CalB band
		/// selector calls for one band.
		/// </summary>
		private void typeOfReflectionB1CalB_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ConfigureSetupTypeOfReflectionChangeB1CalB();
		}

	}
}
