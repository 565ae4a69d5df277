/*
 * Backs the three-port LRL coaxial calibration dialog with per-port settings, break-point
 * frequency calculation and combo-box driven layout for three parallel groups of controls: CalA,
 * CalB and Singleton. The port properties hold no state of their own and read and write the
 * entries of CollObj keyed by port number. Each Calculate button writes the result of its group's
 * calculateBreakPointFreq method to a text box. That method also stores the group's upper and
 * lower frequency fields, which the button handler then compares to decide whether to warn. The
 * type drop-downs rebuild the item lists of dependent combos, restore a still-valid selection, and
 * use the setDevice helpers to toggle which panels and match-info buttons are shown.
 */
using System;
using System.Windows.Forms;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
	/// <summary>
	/// Summary description for ThreePortCalLRLCoaxial.
	/// </summary>
	public partial class ThreePortCalLRLCoaxial : BaseRFCalDlg
	{
		#region Properties




		/// <summary>
		/// Reads and writes the PORT1 entry of CollObj with no local copy, so the value read is
		/// whatever CollObj holds at that moment. SSST2Id to SSST4Id below do the same for PORT2 to
		/// PORT4.
		/// </summary>
		protected AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTConnectorId SSSTId
		{
			get
			{
				return CollObj[AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT1].SSSTId;
			}
			set
			{
				CollObj[AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT1].SSSTId = value;
			}
		}

		/// <summary>
		/// Handle the port2 sex info on the dialog
		/// </summary>
		protected AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTConnectorId SSST2Id
		{
			get
			{
				return CollObj[AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT2].SSSTId;
			}
			set
			{
				CollObj[AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT2].SSSTId = value;
			}
		}

		/// <summary>
		/// Handle the port3 sex info on the dialog
		/// </summary>
		protected AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTConnectorId SSST3Id
		{
			get
			{
				return CollObj[AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT3].SSSTId;
			}
			set
			{
				CollObj[AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT3].SSSTId = value;
			}
		}

		/// <summary>
		/// Handle the port4 sex info on the dialog
		/// </summary>
		protected AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTConnectorId SSST4Id
		{
			get
			{
				return CollObj[AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT4].SSSTId;
			}
			set
			{
				CollObj[AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT4].SSSTId = value;
			}
		}



		/// <summary>
		/// Handle the connector sex info on the dialog
		/// </summary>
		protected AC_MiddleTierPublic.MTEnum.ConnectorSex ConnectorSex
		{
			// Forwards to the ConnectorSex of the PORT1 entry in CollObj, as Connector2Sex to
			// Connector4Sex do for PORT2 to PORT4.
			get
			{
				return CollObj[AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT1].ConnectorSex;
			}
			set
			{
				CollObj[AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT1].ConnectorSex = value;
			}
		}

		/// <summary>
		/// Handle the port2 sex info on the dialog
		/// </summary>
		protected AC_MiddleTierPublic.MTEnum.ConnectorSex Connector2Sex
		{
			get
			{
				return CollObj[AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT2].ConnectorSex;
			}
			set
			{
				CollObj[AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT2].ConnectorSex = value;
			}
		}

		/// <summary>
		/// Handle the port3 sex info on the dialog
		/// </summary>
		protected AC_MiddleTierPublic.MTEnum.ConnectorSex Connector3Sex
		{
			get
			{
				return CollObj[AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT3].ConnectorSex;
			}
			set
			{
				CollObj[AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT3].ConnectorSex = value;
			}
		}

		/// <summary>
		/// Handle the port4 sex info on the dialog
		/// </summary>
		protected AC_MiddleTierPublic.MTEnum.ConnectorSex Connector4Sex
		{
			get
			{
				return CollObj[AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT4].ConnectorSex;
			}
			set
			{
				CollObj[AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT4].ConnectorSex = value;
			}
		}


		/// <summary>
		/// Handle the port number info on the setup tab
		/// </summary>
		protected AC_MiddleTierPublic.MTEnum.PortNumberEnum PortSelection
		{
			// Forwards to the PortSelection of the PORT1 entry in CollObj; the numbered variants
			// below use PORT2, PORT3 and PORT4 respectively.
			get
			{
				return CollObj[AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT1].PortSelection;
			}
			set
			{
				CollObj[AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT1].PortSelection = value;
			}
		}


		/// <summary>
		/// Handle the port number info on the setup tab
		/// </summary>
		protected AC_MiddleTierPublic.MTEnum.PortNumberEnum Port2Selection
		{
			get
			{
				return CollObj[AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT2].PortSelection;
			}
			set
			{
				CollObj[AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT2].PortSelection = value;
			}
		}

		/// <summary>
		/// Handle the port number info on the setup tab
		/// </summary>
		protected AC_MiddleTierPublic.MTEnum.PortNumberEnum Port3Selection
		{
			get
			{
				return CollObj[AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT3].PortSelection;
			}
			set
			{
				CollObj[AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT3].PortSelection = value;
			}
		}


		/// <summary>
		/// Handle the port number info on the setup tab
		/// </summary>
		protected AC_MiddleTierPublic.MTEnum.PortNumberEnum Port4Selection
		{
			get
			{
				return CollObj[AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT4].PortSelection;
			}
			set
			{
				CollObj[AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT4].PortSelection = value;
			}
		}



		#endregion

		#region Init and overriden functions
		/// <summary>
		/// Option to subscribe and unsubscribe for the events used for this dialog,
		/// in the base subtract the frontpanel and driver events are already make!
		/// </summary>

		protected override void SubscribeEvents(bool subscribe)
		{
			// The base handles its own subscriptions first in both directions; the code below only
			// adds or removes this dialog's handler on the SOLL and SSLL sub-dialogs.
			base.SubscribeEvents(subscribe);

			// Removal with a new delegate instance works because delegates compare equal by target
			// and method. Each call with true must be paired with a call with false, otherwise the
			// handler ends up attached more than once.
			if (subscribe)
			{
				// updateThisForm runs before the handlers are attached, so a ValueChangedEvent
				// raised during that refresh does not reach the handler attached here.
				updateThisForm();
				((UserDefineSOLLDlg)DialogCollections["UserDefineSOLLDialog"]).ValueChangedEvent += new ValueChangedEventHandler(ThreePortCalLRLCoaxial_ValueChangedEvent);
				((UserDefineSSLLDlg)DialogCollections["UserDefineSSLLDialog"]).ValueChangedEvent += new ValueChangedEventHandler(ThreePortCalLRLCoaxial_ValueChangedEvent);
			}
			else
			{
				((UserDefineSOLLDlg)DialogCollections["UserDefineSOLLDialog"]).ValueChangedEvent -= new ValueChangedEventHandler(ThreePortCalLRLCoaxial_ValueChangedEvent);
				((UserDefineSSLLDlg)DialogCollections["UserDefineSSLLDialog"]).ValueChangedEvent -= new ValueChangedEventHandler(ThreePortCalLRLCoaxial_ValueChangedEvent);
			}
		}

		/// <summary>
		/// Target of ValueChangedEvent from both the SOLL and SSLL sub-dialogs; its body takes no
		/// action, so their changes do not alter this form.
		/// </summary>
		private void ThreePortCalLRLCoaxial_ValueChangedEvent(object sender, SolriFen.Events.ValueChangedEventArg e)
		{
		}

		#endregion

		#region Button Related

		private void device2MatchInfoButtonCalA_Click(object sender, System.EventArgs e)
		{
			// subDialogName must be set before changeDialog_Click, which opens the dialog it
			// names. The shared UserDefineMatchDlg is given the device and cal group first, so it
			// opens on device 2 of CalA.
			subDialogName = "UserDefineMatchDialog";
			((UserDefineMatchDlg)DialogCollections[subDialogName]).SetDeviceNumAndCalNum(
				AC_MiddleTierPublic.MTEnum.LRXDevicesNum.DEVICE_2, AC_MiddleTierPublic.MTEnum.CalNum.CalA);

			changeDialog_Click(sender,e);
		}

		private void device4MatchInfoButtonCalA_Click(object sender, System.EventArgs e)
		{
			// Same sequence as the device 2 handler above, for device 4 of CalA.
			subDialogName = "UserDefineMatchDialog";
			((UserDefineMatchDlg)DialogCollections[subDialogName]).SetDeviceNumAndCalNum(
				AC_MiddleTierPublic.MTEnum.LRXDevicesNum.DEVICE_4, AC_MiddleTierPublic.MTEnum.CalNum.CalA);

			changeDialog_Click(sender,e);		
		}

		private void device4MatchInfoButtonCalB_Click(object sender, System.EventArgs e)
		{
			// Same sequence, for device 4 of CalB.
			subDialogName = "UserDefineMatchDialog";
			((UserDefineMatchDlg)DialogCollections[subDialogName]).SetDeviceNumAndCalNum(
				AC_MiddleTierPublic.MTEnum.LRXDevicesNum.DEVICE_4, AC_MiddleTierPublic.MTEnum.CalNum.CalB);

			changeDialog_Click(sender,e);		
		}

		private void device2MatchInfoButtonCalB_Click(object sender, System.EventArgs e)
		{
			// Same sequence, for device 2 of CalB.
			subDialogName = "UserDefineMatchDialog";
			((UserDefineMatchDlg)DialogCollections[subDialogName]).SetDeviceNumAndCalNum(
				AC_MiddleTierPublic.MTEnum.LRXDevicesNum.DEVICE_2, AC_MiddleTierPublic.MTEnum.CalNum.CalB);

			changeDialog_Click(sender,e);
		}

		/// <summary>
		/// Entry point for all dialog launches (subDialogName must be determined before the call)
		/// </summary>
		protected override void changeDialog_Click(object sender, System.EventArgs e)
		{
			// Adds nothing to the base behaviour; the match handlers above rely on subDialogName
			// being set before reaching it.
			base.changeDialog_Click(sender, e);
		}

		#endregion

		#region Calculate

		private void calculateButtonCalB_Click(object sender, System.EventArgs e)
		{
			// The calculation runs before the checks, so upperFreqCalB and lowerFreqCalB hold
			// values from the current inputs when compared below.
			bandBreakPtValueTextBoxCalB.Text = calculateBreakPointFreqCalB().ToString();
			// Messages depend on the device types. If device 4 is not a line, the LRX warning is
			// shown. If devices 4 and 2 are both lines, the two frequencies are compared. If
			// device 4 is a line and device 2 is not, no message is shown.
			if (device4TypeSelCalB.SelectedIndex == 0)
			{
				if (device2TypeSelCalB.SelectedIndex == 0)
				{
					// Upper drops below lower when the larger length difference L exceeds 16 times
					// the smaller s, since 400/(3L) < 25/(3s) reduces to L > 16s. For example,
					// differences 30 and 1.5 give about 4.44 and 5.56, which triggers the warning.
					if(UpperFreqCalB < LowerFreqCalB)
						MessageBox.Show(this, "Line length entered may not be optimal.", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					else
					{
					}
				}
			}
			else
			{
				MessageBox.Show(this, "Devices selected may not be optimal for LRX method.", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void calculateButtonCalA_Click(object sender, System.EventArgs e)
		{
			// Same flow as the CalB handler, using the CalA controls and the upperFreqCalA and
			// lowerFreqCalA fields.
			bandBreakPtValueTextBoxCalA.Text = calculateBreakPointFreqCalA().ToString();
			if (device4TypeSelCalA.SelectedIndex == 0)
			{
				if (device2TypeSelCalA.SelectedIndex == 0)
				{
					if(UpperFreqCalA < LowerFreqCalA)
						MessageBox.Show(this, "Line length entered may not be optimal.", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					else
					{
					}
				}
			}
			else
			{
				MessageBox.Show(this, "Devices selected may not be optimal for LRX method.", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void calculateButtonSingleton_Click(object sender, System.EventArgs e)
		{
			// Singleton flow. The fields behind UpperFreqCalS and LowerFreqCalS are refreshed only
			// when devices 4 and 2 are both lines, which is also the only case in which they are
			// compared.
			bandBreakPtValueTextBoxSingleton.Text = calculateBreakPointFreqCalS().ToString();
			if (device4TypeSelSingleton.SelectedIndex == 0)
			{
				if (device2TypeSelSingleton.SelectedIndex == 0)
				{
					if(UpperFreqCalS < LowerFreqCalS)
						MessageBox.Show(this, "Line length entered may not be optimal.", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					else
					{
					}
				}
			}
			else
			{
				MessageBox.Show(this, "Devices selected may not be optimal for LRX method.", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}			
		}

		/// <summary>
		/// Returns the Singleton break point rounded to nine decimals. If device 4 is a line,
		/// delta2 is its length difference from the device 3 choice. If device 2 is also a line,
		/// delta1 is the difference between devices 2 and 1, and the result is the geometric mean
		/// of 400/(3*larger) and 25/(3*smaller). If device 2 is not a line, the result is
		/// 25/(3*delta2). If device 4 is not a line, the result is the sweep center frequency
		/// divided by 1e9.
		/// </summary>
		protected double calculateBreakPointFreqCalS()
		{

			// Starts at 0, but every branch below assigns it.
			double breakPointFreq = 0;

			if (device4TypeSelSingleton.SelectedIndex == 0)
			{
				decimal calc3;
            
				if (device3TypeSelSingleton.SelectedIndex == 0)
				{
					calc3 = device3LineLenghtB2PESingleton.Value;
				}
				else if (device3TypeSelSingleton.SelectedIndex == 1)
				{
					calc3 = device1LineLengthCalSPE.Value;
				}
				else
				{
					calc3 = device1LineLengthCalSPE.Value;
				}
				// delta2 is the gap between device 4 and the chosen device 3 length. Picking "Use
				// new line" sets calc3 to the length entered for device 3.
				double delta2 = Convert.ToDouble(Math.Abs(device4LineLengthCalSPE.Value - calc3));

				if (device2TypeSelSingleton.SelectedIndex == 0)
				{
					// Math.Abs makes the order of the two lengths irrelevant; the decimal
					// difference is converted to double before the divisions below.
					double delta1 = Convert.ToDouble(Math.Abs(device2LineLengthCalSPE.Value - device1LineLengthCalSPE.Value));

					// The swap leaves delta1 as the larger difference and delta2 as the smaller,
					// so the upper bound always comes from the larger one; equal values need no
					// swap.
					if (delta2 > delta1)
					{
						double temp = delta1;
						delta1 = delta2;
						delta2 = temp;
					}
					else
					{
					}
                
					// Worked example: device 1 = 10, device 2 = 40, device 3 = 20 and device 4 =
					// 25 give delta1 = 30 and delta2 = 5. Upper = 400/90 ≈ 4.444, lower = 25/15 ≈
					// 1.667, and the break point is sqrt(7.407) ≈ 2.722.
					upperFreqCalS = (400/(3*delta1));
					lowerFreqCalS = (25/(3*delta2));
					// The two bounds also stay in the fields that the Calculate button compares
					// after this returns.
					breakPointFreq = Math.Sqrt(upperFreqCalS*lowerFreqCalS);
				}
				else
				{
					// When delta2 is 0 because two lengths are equal, the division is done in
					// double and yields positive infinity instead of throwing; the same holds for
					// the bounds above, and Math.Round returns infinity unchanged.
					breakPointFreq = 25/(3*delta2);
				}
			}
			else
			{
				// No lengths are used here, and the upper and lower fields keep whatever they held
				// before.
				breakPointFreq = CurrentApp.LinearFrequencySweep.Frequency.CenterFreq / 1e9;
			}

			// Limits the value to nine decimal places before the caller converts it to text.
			return Math.Round(breakPointFreq, 9);
		}

		/// <summary>
		/// Calculates break point 
		/// </summary>
		protected double calculateBreakPointFreqCalA()
		{
			// Same computation as the Singleton version, using the CalA controls and storing
			// upperFreqCalA and lowerFreqCalA.
			double breakPointFreq = 0;

			if (device4TypeSelCalA.SelectedIndex == 0)
			{
				decimal calc3;
            
				if (device3TypeSelCalA.SelectedIndex == 0)
				{
					calc3 = device3LineLengthCalAPE.Value;
				}
				else if (device3TypeSelCalA.SelectedIndex == 1)
				{
					calc3 = device1LineLengthCalAPE.Value;
				}
				else
				{
					calc3 = device1LineLengthCalAPE.Value;
				}
				double delta2 = Convert.ToDouble(Math.Abs(device4LineLengthCalAPE.Value - calc3));

				if (device2TypeSelCalA.SelectedIndex == 0)
				{
					double delta1 = Convert.ToDouble(Math.Abs(device2LineLengthCalAPE.Value - device1LineLengthCalAPE.Value));

					if (delta2 > delta1)
					{
						double temp = delta1;
						delta1 = delta2;
						delta2 = temp;
					}
					else
					{
					}
                
					// The swap above guarantees delta1 >= delta2, so upperFreqCalA comes from the
					// larger difference.
					upperFreqCalA = (400/(3*delta1));
					lowerFreqCalA = (25/(3*delta2));
					breakPointFreq = Math.Sqrt(upperFreqCalA*lowerFreqCalA);
				}
				else
				{
					breakPointFreq = 25/(3*delta2);
				}
			}
			else
			{
				breakPointFreq = CurrentApp.LinearFrequencySweep.Frequency.CenterFreq / 1e9;
			}

			return Math.Round(breakPointFreq, 9);
		}

		protected double calculateBreakPointFreqCalB()
		{
			// Same computation as the Singleton version, using the CalB controls and storing
			// upperFreqCalB and lowerFreqCalB.
			double breakPointFreq = 0;

			if (device4TypeSelCalB.SelectedIndex == 0)
			{
				decimal calc3;
            
				if (device3TypeSelCalB.SelectedIndex == 0)
				{
					calc3 = device3LineLengthCalBPE.Value;
				}
				else if (device3TypeSelCalB.SelectedIndex == 1)
				{
					calc3 = device1LineLengthCalBPE.Value;
				}
				else
				{
					calc3 = device1LineLengthCalBPE.Value;
				}
				double delta2 = Convert.ToDouble(Math.Abs(device4LineLengthCalBPE.Value - calc3));

				if (device2TypeSelCalB.SelectedIndex == 0)
				{
					double delta1 = Convert.ToDouble(Math.Abs(device2LineLengthCalBPE.Value - device1LineLengthCalBPE.Value));

					if (delta2 > delta1)
					{
						double temp = delta1;
						delta1 = delta2;
						delta2 = temp;
					}
					else
					{
					}
                
					// As in the other groups, a zero difference makes these bounds positive
					// infinity rather than throwing.
					upperFreqCalB = (400/(3*delta1));
					lowerFreqCalB = (25/(3*delta2));
					breakPointFreq = Math.Sqrt(upperFreqCalB*lowerFreqCalB);
				}
				else
				{
					breakPointFreq = 25/(3*delta2);
				}
			}
			else
			{
				breakPointFreq = CurrentApp.LinearFrequencySweep.Frequency.CenterFreq / 1e9;
			}

			return Math.Round(breakPointFreq, 9);
		}

		/// <summary>
		/// These read-only getters expose the bound fields, which hold whatever the last
		/// calculation for that group stored.
		/// </summary>
		private double UpperFreqCalA
		{
			get
			{
				return this.upperFreqCalA;
			}
		}

		private double LowerFreqCalA
		{
			get
			{
				return this.lowerFreqCalA;
			}
		}

		private double UpperFreqCalS
		{
			get
			{
				return this.upperFreqCalS;
			}
		}

		private double LowerFreqCalS
		{
			get
			{
				return this.lowerFreqCalS;
			}
		}

		private double UpperFreqCalB
		{
			get
			{
				return this.upperFreqCalB;
			}
		}

		private double LowerFreqCalB
		{
			get
			{
				return this.lowerFreqCalB;
			}
		}

		#endregion
        
		#region Drop Down Menu Related

		//Setup Tab
		/// <summary>
		/// Pick a dev2 type (line or xtalk)
		/// </summary>
		private void device2TypeSelCalA_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Both selections are captured before Items.Clear resets SelectedIndex to -1. Index 2
			// is mapped to 0 because the list about to be built may have only two entries, and
			// assigning index 2 to a two-item combo would throw ArgumentOutOfRangeException.
			int temp1 = (device3TypeSelCalA.SelectedIndex == 2) ? 0 : device3TypeSelCalA.SelectedIndex;
			int temp2 = (typeOfReflectionB1CalA.SelectedIndex == 2) ? 0 : typeOfReflectionB1CalA.SelectedIndex;

			// If device 2 is a line, "Use device 2" is added to the device 3 choices and "Use
			// both" is dropped from the reflection choices; otherwise the reverse applies.
			if(device2TypeSelCalA.SelectedIndex == 0)
			{
				setDevice2Line(true, AC_MiddleTierPublic.MTEnum.CalNum.CalA);
				device3TypeSelCalA.Items.Clear();
				typeOfReflectionB1CalA.Items.Clear();
				device3TypeSelCalA.Items.AddRange(new object[] {
																   "Use new line",
																   "Use device 1",
																   "Use device 2"});
				typeOfReflectionB1CalA.Items.AddRange(new object[] {
																	   "Use Short-like component",
																	   "Use Open-like component"});
			}
			else
			{
				setDevice2Line(false, AC_MiddleTierPublic.MTEnum.CalNum.CalA);
				device3TypeSelCalA.Items.Clear();
				typeOfReflectionB1CalA.Items.Clear();
				device3TypeSelCalA.Items.AddRange(new object[] {
																   "Use new line",
																   "Use device 1"});
				typeOfReflectionB1CalA.Items.AddRange(new object[] {
																	   "Use Short-like component",
																	   "Use Open-like component",
																	   "Use both"});

			}
			// Assigning the restored index raises each combo's SelectedIndexChanged when it moves
			// off -1, so dependent settings follow the restored choice.
			device3TypeSelCalA.SelectedIndex = temp1;
			typeOfReflectionB1CalA.SelectedIndex = temp2;
		}


		/// <summary>
		/// Pick a dev2 type (line or xtalk)
		/// </summary>
		private void device2TypeSelSingleton_SelectedIndexChanged(object sender, System.EventArgs e)
		{

			// Singleton counterpart of the CalA handler, with the same capture, rebuild and
			// restore order.
			int temp1 = (device3TypeSelSingleton.SelectedIndex == 2) ? 0 : device3TypeSelSingleton.SelectedIndex;
			int temp2 = (typeOfReflectionB1Singleton.SelectedIndex == 2) ? 0 : typeOfReflectionB1Singleton.SelectedIndex;

			if(device2TypeSelSingleton.SelectedIndex == 0)
			{
				setDevice2Line(true, AC_MiddleTierPublic.MTEnum.CalNum.Singleton);
				device3TypeSelSingleton.Items.Clear();
				typeOfReflectionB1Singleton.Items.Clear();
				device3TypeSelSingleton.Items.AddRange(new object[] {
																   "Use new line",
																   "Use device 1",
																   "Use device 2"});
				typeOfReflectionB1Singleton.Items.AddRange(new object[] {
																	   "Use Short-like component",
																	   "Use Open-like component"});
			}
			else
			{
				setDevice2Line(false, AC_MiddleTierPublic.MTEnum.CalNum.Singleton);
				device3TypeSelSingleton.Items.Clear();
				typeOfReflectionB1Singleton.Items.Clear();
				device3TypeSelSingleton.Items.AddRange(new object[] {
																   "Use new line",
																   "Use device 1"});
				typeOfReflectionB1Singleton.Items.AddRange(new object[] {
																	   "Use Short-like component",
																	   "Use Open-like component",
																	   "Use both"});

			}
			device3TypeSelSingleton.SelectedIndex = temp1;
			typeOfReflectionB1Singleton.SelectedIndex = temp2;

		}

		private void device4TypeSelCalS_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// "Use both" is offered for typeOfReflectionB2Singleton only when device 4 is not a
			// line, so a stored index 2 falls back to 0 before the list is rebuilt.
			int temp2 = (typeOfReflectionB2Singleton.SelectedIndex == 2) ? 0 : typeOfReflectionB2Singleton.SelectedIndex;
			if(device4TypeSelSingleton.SelectedIndex == 0)
			{
				setDevice4Line(true, AC_MiddleTierPublic.MTEnum.CalNum.Singleton);
				typeOfReflectionB2Singleton.Items.Clear();
				typeOfReflectionB2Singleton.Items.AddRange(new object[] {
																	   "Use Short-like component",
																	   "Use Open-like component"});
			}
			else
			{
				setDevice4Line(false, AC_MiddleTierPublic.MTEnum.CalNum.Singleton);
				typeOfReflectionB2Singleton.Items.Clear();
				typeOfReflectionB2Singleton.Items.AddRange(new object[] {
																	   "Use Short-like component",
																	   "Use Open-like component",
																	   "Use both"});
			}
			typeOfReflectionB2Singleton.SelectedIndex = temp2;

		}

		private void device4TypeSelCalA_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// CalA counterpart of the Singleton device 4 handler, with the same capture, rebuild
			// and restore order.
			int temp2 = (typeOfReflectionB2CalA.SelectedIndex == 2) ? 0 : typeOfReflectionB2CalA.SelectedIndex;
			if(device4TypeSelCalA.SelectedIndex == 0)
			{
				setDevice4Line(true, AC_MiddleTierPublic.MTEnum.CalNum.CalA);
				typeOfReflectionB2CalA.Items.Clear();
				typeOfReflectionB2CalA.Items.AddRange(new object[] {
																	   "Use Short-like component",
																	   "Use Open-like component"});
			}
			else
			{
				setDevice4Line(false, AC_MiddleTierPublic.MTEnum.CalNum.CalA);
				typeOfReflectionB2CalA.Items.Clear();
				typeOfReflectionB2CalA.Items.AddRange(new object[] {
																	   "Use Short-like component",
																	   "Use Open-like component",
																	   "Use both"});
			}
			typeOfReflectionB2CalA.SelectedIndex = temp2;

		}

		//Define Device 3
		private void device3TypeSelCalS_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Index 0 shows the panel for entering a new device 3 length. Any other choice hides
			// it and copies device 1's or device 2's length into device 3's control at this
			// moment.
			if (device3TypeSelSingleton.SelectedIndex == 0)
			{
				setDevice3NewLine(true, AC_MiddleTierPublic.MTEnum.CalNum.Singleton);
			}
			else
			{
				setDevice3NewLine(false,AC_MiddleTierPublic.MTEnum.CalNum.Singleton);
				if (device3TypeSelSingleton.SelectedIndex == 1)
					device3LineLenghtB2PESingleton.Value = device1LineLengthCalSPE.Value;
				else
					device3LineLenghtB2PESingleton.Value = device2LineLengthCalSPE.Value;
			}

		}

		private void device3TypeSelCalA_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// CalA counterpart: index 0 shows device3LinePanelCalA, and other choices hide it and
			// copy a length into device3LineLengthCalAPE.
			if (device3TypeSelCalA.SelectedIndex == 0)
			{
				setDevice3NewLine(true, AC_MiddleTierPublic.MTEnum.CalNum.CalA);
			}
			else
			{
				setDevice3NewLine(false,AC_MiddleTierPublic.MTEnum.CalNum.CalA);
				if (device3TypeSelCalA.SelectedIndex == 1)
					device3LineLengthCalAPE.Value = device1LineLengthCalAPE.Value;
				else
					device3LineLengthCalAPE.Value = device2LineLengthCalAPE.Value;
			}

		}

		private void device2TypeSelCalB_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// CalB counterpart of the device 2 handler: capture both selections, rebuild both
			// lists, then restore them, mapping index 2 to 0.
			int temp1 = (device3TypeSelCalB.SelectedIndex == 2) ? 0 : device3TypeSelCalB.SelectedIndex;
			int temp2 = (typeOfReflectionB1CalB.SelectedIndex == 2) ? 0 : typeOfReflectionB1CalB.SelectedIndex;

			if(device2TypeSelCalB.SelectedIndex == 0)
			{
				setDevice2Line(true, AC_MiddleTierPublic.MTEnum.CalNum.CalB);
				device3TypeSelCalB.Items.Clear();
				typeOfReflectionB1CalB.Items.Clear();
				device3TypeSelCalB.Items.AddRange(new object[] {
																   "Use new line",
																   "Use device 1",
																   "Use device 2"});
				typeOfReflectionB1CalB.Items.AddRange(new object[] {
																	   "Use Short-like component",
																	   "Use Open-like component"});
			}
			else
			{
				setDevice2Line(false, AC_MiddleTierPublic.MTEnum.CalNum.CalB);
				device3TypeSelCalB.Items.Clear();
				typeOfReflectionB1CalB.Items.Clear();
				device3TypeSelCalB.Items.AddRange(new object[] {
																   "Use new line",
																   "Use device 1"});
				typeOfReflectionB1CalB.Items.AddRange(new object[] {
																	   "Use Short-like component",
																	   "Use Open-like component",
																	   "Use both"});

			}
			device3TypeSelCalB.SelectedIndex = temp1;
			typeOfReflectionB1CalB.SelectedIndex = temp2;

		}

		private void device3TypeSelCalB_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// CalB counterpart of the device 3 handler.
			if (device3TypeSelCalB.SelectedIndex == 0)
			{
				setDevice3NewLine(true, AC_MiddleTierPublic.MTEnum.CalNum.CalB);
			}
			else
			{
				setDevice3NewLine(false,AC_MiddleTierPublic.MTEnum.CalNum.CalB);
				if (device3TypeSelCalB.SelectedIndex == 1)
					device3LineLengthCalBPE.Value = device1LineLengthCalBPE.Value;
				else
					device3LineLengthCalBPE.Value = device2LineLengthCalBPE.Value;
			}

		}

		private void device4TypeSelCalB_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// CalB counterpart of the device 4 handler; only typeOfReflectionB2CalB depends on
			// device 4.
			int temp2 = (typeOfReflectionB2CalB.SelectedIndex == 2) ? 0 : typeOfReflectionB2CalB.SelectedIndex;
			if(device4TypeSelCalB.SelectedIndex == 0)
			{
				setDevice4Line(true, AC_MiddleTierPublic.MTEnum.CalNum.CalB);
				typeOfReflectionB2CalB.Items.Clear();
				typeOfReflectionB2CalB.Items.AddRange(new object[] {
																	   "Use Short-like component",
																	   "Use Open-like component"});
			}
			else
			{
				setDevice4Line(false, AC_MiddleTierPublic.MTEnum.CalNum.CalB);
				typeOfReflectionB2CalB.Items.Clear();
				typeOfReflectionB2CalB.Items.AddRange(new object[] {
																	   "Use Short-like component",
																	   "Use Open-like component",
																	   "Use both"});
			}
			typeOfReflectionB2CalB.SelectedIndex = temp2;
		}



		/// <summary>
		/// Any value other than CalA, Singleton included, toggles band2PanelCalB.
		/// </summary>
		private void setBand2Visible(bool isVisible, AC_MiddleTierPublic.MTEnum.CalNum type)
		{
			if (type == AC_MiddleTierPublic.MTEnum.CalNum.CalA)
			{
				band2PanelCalA.Visible = isVisible;
			}
			else
			{
				band2PanelCalB.Visible = isVisible;
			}
		}

		//Set Device2 to Line/Xtalk
		private void setDevice2Line(bool isLine, AC_MiddleTierPublic.MTEnum.CalNum type)
		{
			// The line panel and the match controls are mutually exclusive. A line shows its
			// length panel; otherwise the match-info button and use-match panel are shown. CalNum
			// values outside the three cases change nothing.
			switch (type)
			{
				case AC_MiddleTierPublic.MTEnum.CalNum.CalA:
				{
					lineLengthPanelB1CalA.Visible = isLine;
					device2MatchInfoButtonCalA.Visible = !isLine;
					useMatchB1PanelCalA.Visible = !isLine;
					break;
				}
				case AC_MiddleTierPublic.MTEnum.CalNum.CalB:
				{
					lineLengthPanelB1CalB.Visible = isLine;
					device2MatchInfoButtonCalB.Visible = !isLine;
					useMatchB1PanelCalB.Visible = !isLine;
					break;
				}
				case AC_MiddleTierPublic.MTEnum.CalNum.Singleton:
				{
					lineLengthPanelB1CalS.Visible = isLine;
					device2MatchInfoButtonSingleton.Visible = !isLine;
					useMatchB1PanelCalS.Visible = !isLine;
					break;
				}
			}
		}

		//Set Device4 to Line/Xtalk
		private void setDevice4Line(bool isLine,  AC_MiddleTierPublic.MTEnum.CalNum type)
		{
			// Same mutual exclusion as setDevice2Line, applied to the device 4 (B2) controls of
			// the chosen group.
			switch (type)
			{
				case AC_MiddleTierPublic.MTEnum.CalNum.CalA:
				{
					lineLengthPanelB2CalA.Visible = isLine;
					device4MatchInfoButtonCalA.Visible = !isLine;
					useMatchB2PanelCalA.Visible = !isLine;
					break;
				}
				case AC_MiddleTierPublic.MTEnum.CalNum.CalB:
				{
					lineLengthPanelB2CalB.Visible = isLine;
					device4MatchInfoButtonCalB.Visible = !isLine;
					useMatchB2PanelCalB.Visible = !isLine;
					break;
				}
				case AC_MiddleTierPublic.MTEnum.CalNum.Singleton:
				{
					lineLengthPanelB2CalS.Visible = isLine;
					device4MatchInfoButtonSingleton.Visible = !isLine;
					useMatchB2PanelCalS.Visible = !isLine;
					break;
				}
			}
		}

		//New Line for Device3
		private void setDevice3NewLine(bool isNewLine, AC_MiddleTierPublic.MTEnum.CalNum type)
		{
			// Only the device 3 length panel is toggled; lengths already copied into device 3's
			// control stay as they are.
			switch(type)
			{
				case AC_MiddleTierPublic.MTEnum.CalNum.CalA:
				{
					device3LinePanelCalA.Visible = isNewLine;
					break;
				}
				case AC_MiddleTierPublic.MTEnum.CalNum.CalB:
				{
					device3LinePanelCalB.Visible = isNewLine;
					break;
				}
				case AC_MiddleTierPublic.MTEnum.CalNum.Singleton:
				{
					device3LinePanelSingleton.Visible = isNewLine;
					break;
				}
			}
		}


		private void typeOfReflectionB1CalA_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ConfigureSetupForTypeOfReflectionChangedB1CalA();
		}

		private void ConfigureSetupForTypeOfReflectionChangedB1CalA()
		{
			// Index 0 is short-like and 1 is open-like. If the B2 combo is visible and set to a
			// different index, both components are configured through setOpenShortLikeComp.
			// Otherwise setShortLikeComponent gets true for short-like and false for open-like.
			if(typeOfReflectionB1CalA.SelectedIndex == 0)
			{

				if ((typeOfReflectionB2CalA.Visible) && (typeOfReflectionB2CalA.SelectedIndex != typeOfReflectionB1CalA.SelectedIndex ))
				{
					setOpenShortLikeComp(AC_MiddleTierPublic.MTEnum.CalNum.CalA);
				}
				else
				{
					setShortLikeComponent(true, AC_MiddleTierPublic.MTEnum.CalNum.CalA);
				}
				// The use-match group box appears only in the branch below.
				useMatchB1CalAGrpBox.Visible = false;
			}
			else if(typeOfReflectionB1CalA.SelectedIndex == 1)
			{
				if ((typeOfReflectionB2CalA.Visible) && (typeOfReflectionB2CalA.SelectedIndex != typeOfReflectionB1CalA.SelectedIndex ))
				{
					setOpenShortLikeComp(AC_MiddleTierPublic.MTEnum.CalNum.CalA);
				}
				else
				{
					setShortLikeComponent(false, AC_MiddleTierPublic.MTEnum.CalNum.CalA);
				}
				useMatchB1CalAGrpBox.Visible = false;
			}
			else
			{
				// Reached for index 2, "Use both", and also for -1 when nothing is selected; both
				// show the match group box and configure both components.
				useMatchB1CalAGrpBox.Visible = true;
				setOpenShortLikeComp(AC_MiddleTierPublic.MTEnum.CalNum.CalA);
			}
		}

		private void typeOfReflectionB1CalS_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Calls ConfigureSetupForTypeOfReflectionChangedB1CalS on each selection change of
			// this combo.
			ConfigureSetupForTypeOfReflectionChangedB1CalS();
		}

		#endregion
        
	}
}
