/*
 * Loads a three-port LRL coaxial calibration dialog from the calibrator's LRX settings and keeps
 * its reflection-type panels consistent. updateThisForm reads the reference impedance, port
 * selection, calibration type and thru location. It then fills the CalA controls, mirrored into
 * the singleton controls, and the CalB controls from their LRX subsets, converting metres, dB/m
 * and Hz into mm, dB/mm and GHz. Once the reflection-type combo boxes are set, the ConfigureSetup
 * methods pick which open-like, short-like and match panels show, through setShortLikeComponent
 * and setOpenShortLikeComp. The breakpoint methods derive a recommended band-split frequency from
 * line lengths, and comparing it with the stored breakpoint decides between recommended and
 * user-defined mode.
 */
using System;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
	#region ThreePortCalLRLCoaxialDlg
	/// <summary>
	/// Summary description for ThreePortCalLRLCoaxial.
	/// </summary>
	public partial class ThreePortCalLRLCoaxial : BaseRFCalDlg
	{
		/// <summary>
		/// Band limits in GHz written by the breakpoint calculations when device 2 is a line; the
		/// recommended breakpoint is the geometric mean of each upper/lower pair.
		/// </summary>
		double upperFreqCalA = 0;
		double lowerFreqCalA = 0;
		double upperFreqCalB = 0;
		double lowerFreqCalB = 0;
		double upperFreqCalS = 0;
		double lowerFreqCalS = 0;
		private IOnePortCalObjCollection collObj = new OnePortCalObjCollection(MTEnum.PortNumberEnum._3_Port);
		MTEnum.TransmissionPort calAPort = MTEnum.TransmissionPort.Port_13;
		MTEnum.TransmissionPort calBPort = MTEnum.TransmissionPort.Port_24;
		PortPair calAPortPair = PortPair.OneThree;
		PortPair calBPortPair = PortPair.TwoThree;
		MTEnum.PortNumberEnum singletonPort = MTEnum.PortNumberEnum._1_Port;
		MTEnum.PortNumberEnum xPort = MTEnum.PortNumberEnum._0_Port;
		MTEnum.PortNumberEnum yPort = MTEnum.PortNumberEnum._2_Port;
		MTEnum.TransmissionPort xZPort = MTEnum.TransmissionPort.Port_12;
		MTEnum.TransmissionPort yZPort = MTEnum.TransmissionPort.Port_23;
		bool insidePortPairCheckedChanged = false;

		protected PortSel Port = new PortSel();

		private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code
		/// <summary>
		/// Creates a new instance of the ThreePortCalLRLCoaxialDlg <see cref="ThreePortCalLRLCoaxial"/> class.
		/// </summary>
		public ThreePortCalLRLCoaxial()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// sets this derived classes connector type.
			Connector = m_Connector;

			// Starts in singleton mode, showing the singleton group box and hiding the two-LRL
			// one, the same state calType_CheckedChanged sets for this choice.
			lrlSingletonSel.Checked = true;
			lrlSingletonGrpBox.Visible = true;
			lrlGrpBox.Visible = false;
			// Puts the Greek omega symbol into the label as the impedance unit.
			refImpedanceLabel.Text = "Ref Impedance (" + Terminator.GreekOmega + ")";
		}
		#endregion

		/// <summary>
		/// Sets the singleton (CalS) reflect panels for band 1's reflection type. Index 0 is
		/// short-like and 1 is open-like. If band 2's selector is hidden, or picks the same type,
		/// only that one panel shows; otherwise both show, e.g. band 1 = 0 and band 2 = 1 ends in
		/// setOpenShortLikeComp. Any other index shows the band 1 match panel together with both
		/// reflect panels.
		/// </summary>
		private void ConfigureSetupForTypeOfReflectionChangedB1CalS()
		{
			if (typeOfReflectionB1Singleton.SelectedIndex == 0)
			{
				if (!(typeOfReflectionB2Singleton.Visible) || typeOfReflectionB2Singleton.SelectedIndex == typeOfReflectionB1Singleton.SelectedIndex)
					setShortLikeComponent(true, MTEnum.CalNum.CalS);
				else
					setOpenShortLikeComp(MTEnum.CalNum.CalS);
				useMatchB1PanelCalS.Visible = false;
			}
			else if (typeOfReflectionB1Singleton.SelectedIndex == 1)	//Open
			{
				if (!(typeOfReflectionB2Singleton.Visible) || typeOfReflectionB2Singleton.SelectedIndex == typeOfReflectionB1Singleton.SelectedIndex)
					setShortLikeComponent(false, MTEnum.CalNum.CalS);
				else
					setOpenShortLikeComp(MTEnum.CalNum.CalS);
				useMatchB1PanelCalS.Visible = false;
			}
			else
			{
				useMatchB1PanelCalS.Visible = true;
				setOpenShortLikeComp(MTEnum.CalNum.CalS);
			}
		}


		
		/// <summary>
		/// Delegates to the configure method so updateThisFormCalA can run the same logic without
		/// an event.
		/// </summary>
		private void typeOfReflectionB2CalS_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ConfigureSetupForTypeOfReflectionChangedB2CalS();
		}

		/// <summary>
		/// Band 2 counterpart for the singleton panels. When band 2's selector is hidden, as in
		/// one-band use, it changes nothing and the band 1 method alone decides the panels.
		/// </summary>
		private void ConfigureSetupForTypeOfReflectionChangedB2CalS()
		{
			if (typeOfReflectionB2Singleton.Visible)
			{
				if (typeOfReflectionB2Singleton.SelectedIndex == 0)
				{
					useMatchB2PanelCalS.Visible = false;
					if (typeOfReflectionB2Singleton.SelectedIndex == typeOfReflectionB1Singleton.SelectedIndex)
						setShortLikeComponent(true, MTEnum.CalNum.CalS);
					else
						setOpenShortLikeComp(MTEnum.CalNum.CalS);
				}
				else if (typeOfReflectionB2Singleton.SelectedIndex == 1)
				{
					useMatchB2PanelCalS.Visible = false;
					if (typeOfReflectionB2Singleton.SelectedIndex == typeOfReflectionB1Singleton.SelectedIndex)
						setShortLikeComponent(false, MTEnum.CalNum.CalS);
					else
						setOpenShortLikeComp(MTEnum.CalNum.CalS);
				}
				else
				{
					useMatchB2PanelCalS.Visible = true;
					setOpenShortLikeComp(MTEnum.CalNum.CalS);
				}
			}
		}


		
		/// <summary>
		/// Delegates so the same panel logic runs from the event and from updateThisFormCalA.
		/// </summary>
		private void typeOfReflectionB2CalA_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ConfigureSetupForTypeOfReflectionChangedB2CalA();
		}

		/// <summary>
		/// CalA version of the band 2 rule: same type as band 1 shows a single reflect panel, a
		/// different type shows both, and index 2 also shows the band 2 match group box.
		/// </summary>
		private void ConfigureSetupForTypeOfReflectionChangedB2CalA()
		{
			if (typeOfReflectionB2CalA.Visible)
			{
				if (typeOfReflectionB2CalA.SelectedIndex == 0)
				{
					useMatchB2CalAGrpBox.Visible = false;
					if (typeOfReflectionB2CalA.SelectedIndex == typeOfReflectionB1CalA.SelectedIndex)
						setShortLikeComponent(true, MTEnum.CalNum.CalA);
					else
						setOpenShortLikeComp(MTEnum.CalNum.CalA);
				}
				else if (typeOfReflectionB2CalA.SelectedIndex == 1)
				{
					useMatchB2CalAGrpBox.Visible = false;
					if (typeOfReflectionB2CalA.SelectedIndex == typeOfReflectionB1CalA.SelectedIndex)
						setShortLikeComponent(false, MTEnum.CalNum.CalA);
					else
						setOpenShortLikeComp(MTEnum.CalNum.CalA);
				}
				else
				{
					useMatchB2CalAGrpBox.Visible = true;
					setOpenShortLikeComp(MTEnum.CalNum.CalA);
				}
			}
		}


		
		/// <summary>
		/// Delegates so updateThisFormCalB can reuse the configure method.
		/// </summary>
		private void typeOfReflectionB1CalB_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ConfigureSetupForTypeOfReflectionChangedB1CalB();
		}

		/// <summary>
		/// CalB version of the band 1 rule; a hidden band 2 selector counts as agreeing with band
		/// 1, so only the matching reflect panel shows.
		/// </summary>
		private void ConfigureSetupForTypeOfReflectionChangedB1CalB()
		{
			if (typeOfReflectionB1CalB.SelectedIndex == 0)
			{
				if (!(typeOfReflectionB2CalB.Visible) || typeOfReflectionB2CalB.SelectedIndex == typeOfReflectionB1CalB.SelectedIndex)
					setShortLikeComponent(true, MTEnum.CalNum.CalB);
				else
					setOpenShortLikeComp(MTEnum.CalNum.CalB);
				useMatchB1CalBGrpBox.Visible = false;
			}
			else if (typeOfReflectionB1CalB.SelectedIndex == 1)
			{
				if (!(typeOfReflectionB2CalB.Visible) || typeOfReflectionB2CalB.SelectedIndex == typeOfReflectionB1CalB.SelectedIndex)
					setShortLikeComponent(false, MTEnum.CalNum.CalB);
				else
					setOpenShortLikeComp(MTEnum.CalNum.CalB);
				useMatchB1CalBGrpBox.Visible = false;
			}
			else
			{
				useMatchB1CalBGrpBox.Visible = true;
				setOpenShortLikeComp(MTEnum.CalNum.CalB);
			}
		}		
		
		/// <summary>
		/// Delegates to the CalB band 2 configure method.
		/// </summary>
		private void typeOfReflectionB2CalB_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ConfigureSetupForTypeOfReflectionChangedB2CalB();
		}

		/// <summary>
		/// Skipped entirely while band 2's selector is hidden; otherwise it follows the same index
		/// 0/1/other rule as band 1.
		/// </summary>
		private void ConfigureSetupForTypeOfReflectionChangedB2CalB()
		{
			if (typeOfReflectionB2CalB.Visible)
			{
				if (typeOfReflectionB2CalB.SelectedIndex == 0)
				{
					useMatchB2CalBGrpBox.Visible = false;
					if (typeOfReflectionB2CalB.SelectedIndex == typeOfReflectionB1CalB.SelectedIndex)
						setShortLikeComponent(true, MTEnum.CalNum.CalB);
					else
						setOpenShortLikeComp(MTEnum.CalNum.CalB);
				}
				else if (typeOfReflectionB2CalB.SelectedIndex == 1)
				{
					useMatchB2CalBGrpBox.Visible = false;
					if (typeOfReflectionB2CalB.SelectedIndex == typeOfReflectionB1CalB.SelectedIndex)
						setShortLikeComponent(false, MTEnum.CalNum.CalB);
					else
						setOpenShortLikeComp(MTEnum.CalNum.CalB);
				}
				else
				{
					useMatchB2CalBGrpBox.Visible = true;
					setOpenShortLikeComp(MTEnum.CalNum.CalB);
				}
			}
		}


		/// <summary>
		/// Shows exactly one of the open-like and short-like panels for the given calibration; true
		/// shows the short-like one. CalNum values other than CalA, CalB and CalS change nothing.
		/// </summary>
		private void setShortLikeComponent(bool isShortLike, MTEnum.CalNum type)
		{
			switch (type)
			{
				case MTEnum.CalNum.CalA:
					if (isShortLike)
					{
						openLikePanelCalA.Visible = false;
						shortLikePanelCalA.Visible = true;
					}
					else
					{
						openLikePanelCalA.Visible = true;
						shortLikePanelCalA.Visible = false;
					}
					break;
				case MTEnum.CalNum.CalB:
					if (isShortLike)
					{
						openLikePanelCalB.Visible = false;
						shortLikePanelCalB.Visible = true;
					}
					else
					{
						openLikePanelCalB.Visible = true;
						shortLikePanelCalB.Visible = false;
					}
					break;
				case MTEnum.CalNum.CalS:
					if (isShortLike)
					{
						openLikePanelCalS.Visible = false;
						shortLikePanelCalS.Visible = true;
					}
					else
					{
						openLikePanelCalS.Visible = true;
						shortLikePanelCalS.Visible = false;
					}
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Shows both reflect panels for the given calibration, used when the two bands use
		/// different reflect types or a match is chosen.
		/// </summary>
		private void setOpenShortLikeComp(MTEnum.CalNum type)
		{
			switch (type)
			{
				case MTEnum.CalNum.CalA:
					openLikePanelCalA.Visible = true;
					shortLikePanelCalA.Visible = true;
					break;
				case MTEnum.CalNum.CalB:
					openLikePanelCalB.Visible = true;
					shortLikePanelCalB.Visible = true;
					break;
				case MTEnum.CalNum.CalS:
					openLikePanelCalS.Visible = true;
					shortLikePanelCalS.Visible = true;
					break;
				default:
					break;
			}
		}
		#region helper methods to access MT calibrator data

		/// <summary>
		/// Read fresh from MTCalibrator on every access, so the helpers below always see the
		/// calibrator's current subsets.
		/// </summary>
		private ILRXSubSetCollection LRXParamsColl
		{ 
			get {return this.MTCalibrator.LRXParams.LRXSubSetCollections;}
		}

		//given a CalNum (ex: CalA) returns the appropriate LRXSubSet
		private ILRXSubSet GetAppropLRXSubSet(MTEnum.CalNum type)
		{
			return LRXParamsColl[type];
		}

		//given a CalNum (ex: CalA) and a device number, returns the appropriate line model 
		private ILRXLineModel GetAppropLineModel(MTEnum.CalNum type, MTEnum.LRXDevicesNum deviceNum)
		{
			// Subset, then device, then its line model; GetAppropMatchModel walks the same path to
			// the match model.
			return this.GetAppropLRXSubSet(type).LRXDevice[deviceNum].LineModel;
		}

		//given a CalNum (ex: CalA) and a device number, returns the appropriate match model 
		private ILRXMatchModel GetAppropMatchModel(MTEnum.CalNum type, MTEnum.LRXDevicesNum deviceNum)
		{
			return this.GetAppropLRXSubSet(type).LRXDevice[deviceNum].MatchModel;
		}
		
		//given a line model, converts it (from m to mm) appropriately and returns it
		protected decimal GetAppropLineLength(ILRXLineModel line)
		{
			// Length in metres times 1000 gives mm, e.g. 0.0125 m becomes 12.5.
			return Convert.ToDecimal((double)(line.Length * 1000));
		}

		//given a line model, converts it (from dB/m to db/mm) appropriately and returns it
		protected decimal GetAppropLineLoss(ILRXLineModel line)
		{
			// Loss per metre divided by 1000 gives loss per mm, e.g. 2 becomes 0.002.
			return Convert.ToDecimal((double)(line.LineLoss / 1000));
		}

		//given a line model, converts it (from Hz to GHz) appropriately and returns it
		protected decimal GetAppropLossFreq(ILRXLineModel line)
		{
			// Hz to GHz, e.g. 5e9 becomes 5.
			return Convert.ToDecimal(line.RefFrequency / 1e9);
		}

		//given a LRXSubset and a device number, returns the index
		//in the device's combo box that the device should be listed
		protected int GetAppropDeviceTypeSelIndex(ILRXSubSet lrx, MTEnum.LRXDevicesNum deviceNum)
		{
			// Stays 0 for DeviceNum1 and for device types not listed below.
			int retVal = 0;
			// The device 2 and device 4 combo boxes list Line at index 0 and Match at index 1.
			if (deviceNum == MTEnum.LRXDevicesNum.DeviceNum2 || deviceNum == MTEnum.LRXDevicesNum.DeviceNum4)
			{
				switch(lrx.LRXDevice[deviceNum].Type)
				{
					case MTEnum.LRXDeviceType.Line:
						retVal = 0;
						break;
					case MTEnum.LRXDeviceType.Match:
						retVal = 1;
						break;
					default:
						break;
				}
			}
			else if (deviceNum == MTEnum.LRXDevicesNum.DeviceNum3)
			{
				// The device 3 combo box lists Line, OpenLike and ShortLike at indexes 0, 1 and 2.
				switch(lrx.LRXDevice[deviceNum].Type)
				{
					case MTEnum.LRXDeviceType.Line:
						retVal = 0;
						break;
					case MTEnum.LRXDeviceType.OpenLike:
						retVal = 1;
						break;
					case MTEnum.LRXDeviceType.ShortLike:
						retVal = 2;
						break;
					default:
						break;
				}
			}
			return retVal;
		}

		/// <summary>
		/// Index order matches the ConfigureSetup methods: 0 short-like, 1 open-like, 2
		/// TermFetNotAllowed, the entry that shows a match panel; unlisted values give 0.
		/// </summary>
		protected int GetAppropTypeOfReflectionIndex(MTEnum.LRXReflectionTypeUse type)
		{
			int retVal = 0;
			switch (type)
			{
				case MTEnum.LRXReflectionTypeUse.ShortLike:
					retVal = 0;
					break;
				case MTEnum.LRXReflectionTypeUse.OpenLike:
					retVal = 1;
					break;
				case MTEnum.LRXReflectionTypeUse.TermFetNotAllowed:
					retVal = 2;
					break;
				default:
					break;
			}
			return retVal;
		}

		#endregion

        /// <summary>
        /// Calculate the default frequency for need to seperate high and low bandwidth in frequency sweep for calA
        /// </summary>
        /// <returns>the default frequency user want to seperate high and low bandwidth in frequency sweep for calA</returns>
		protected double calculateBreakPointFreqForCalA()
		{	
			double freq = 0;
			// A length-based breakpoint only applies when device 4 is a line; device 4 is then
			// paired with device 3 or device 1.
			if (device4TypeSelCalA.SelectedIndex == 0) //line
			{
				decimal line4Length=0;
				// When device 3 is a reflect rather than a line, device 1's length is the
				// reference for device 4.
				switch (device3TypeSelCalA.SelectedIndex)
				{
					case 0: //line
						line4Length = device3LineLengthCalAPE.Value;
						break;
					case 1: //open 
						line4Length = device1LineLengthCalAPE.Value;
						break;
					default: //short
						line4Length = device1LineLengthCalAPE.Value;
						break;
				}
				// Absolute difference, so the order of the two lengths in the pair does not
				// matter.
				double minLength = Convert.ToDouble(Math.Abs(device4LineLengthCalAPE.Value - line4Length));

				// With device 2 also a line, device 2 against device 1 gives a second length
				// difference.
				if (device2TypeSelCalA.SelectedIndex == 0)
				{
					double maxLength = Convert.ToDouble(Math.Abs(device2LineLengthCalAPE.Value - device1LineLengthCalAPE.Value));
					// Swap so maxLength is never smaller than minLength.
					if (minLength > maxLength)
					{
						double temp = maxLength;
						maxLength = minLength;
						minLength = temp;
					}
					// Example with lengths 1, 11, 1 and 3 mm for devices 1 to 4: minLength 2 and
					// maxLength 10 give upper 400/30 = 13.333, lower 25/6 = 4.1667, and freq =
					// sqrt(55.556) = 7.4536 GHz.
					upperFreqCalA = 400D/(3D * maxLength);
					lowerFreqCalA = 25D/(3D * minLength);
					freq = Math.Sqrt(upperFreqCalA * lowerFreqCalA);
				}else 
				{
					// Only one line pair exists, so its lower limit is used directly, e.g.
					// minLength 2 gives 4.1667.
					freq = 25D/(3D * minLength);
				}
			}
			else
			{
				// Device 4 is not a line, so the sweep's centre frequency in GHz is used instead.
				freq = CurrentApp.LinearFrequencySweep.Frequency.CenterFreq / 1e9;
			}
			// Nine decimals in GHz is 1 Hz resolution, the unit of the stored breakpoint it is
			// later compared with.
			return Math.Round(freq,9);
		}


        /// <summary>
        /// Calculate the default frequency for need to seperate high and low bandwidth in frequency sweep for calB.
        /// </summary>
        /// <returns>the default frequency user want to seperate high and low bandwidth in frequency sweep for calB</returns>
		protected double calculateBreakPointFreqForCalB()
		{	
			// Same calculation as for CalA, applied to the CalB controls and writing upperFreqCalB
			// and lowerFreqCalB.
			double freq = 0;
			if (device4TypeSelCalB.SelectedIndex == 0) //line
			{
				decimal line4Length=0;
				switch (device3TypeSelCalB.SelectedIndex)
				{
					case 0: //line
						line4Length = device3LineLengthCalBPE.Value;
						break;
					case 1: //open 
						line4Length = device1LineLengthCalBPE.Value;
						break;
					default: //short
						line4Length = device1LineLengthCalBPE.Value;
						break;
				}
				double minLength = Convert.ToDouble(Math.Abs(device4LineLengthCalBPE.Value - line4Length));

				if (device2TypeSelCalB.SelectedIndex == 0)
				{
					double maxLength = Convert.ToDouble(Math.Abs(device2LineLengthCalBPE.Value - device1LineLengthCalBPE.Value));
					if (minLength > maxLength)
					{
						double temp = maxLength;
						maxLength = minLength;
						minLength = temp;
					}
					upperFreqCalB = 400D/(3D * maxLength);
					lowerFreqCalB = 25D/(3D * minLength);
					freq = Math.Sqrt(upperFreqCalB * lowerFreqCalB);
				}else 
				{
					freq = 25D/(3D * minLength);
				}
			}
			else
			{
				freq = CurrentApp.LinearFrequencySweep.Frequency.CenterFreq / 1e9;
			}
			return Math.Round(freq,9);
		}


		/// <summary>
		/// Copies the calibrator's current settings into every control, and must run before the
		/// panels reflect the saved setup.
		/// </summary>
		protected virtual void updateThisForm()
		{
			refImpedancePE.Value = Convert.ToDecimal(MTCalibrator.RefImpedance);
			// Port fields are set before the per-calibration controls are filled.
			updatePortSelection();
			// Singleton isolation selects the singleton radio and the radio of the single-ended
			// port: _0_Port maps to port1Sel and so on up to _3_Port and port4Sel. Other values
			// leave the port radios as they are.
			if (this.MTCalibrator.LRXParams.LRXSubSetCollections.ThreePortCalType == MTEnum.LRXThreePortCalType.SingletonPortIsolation)
			{
				this.lrlSingletonSel.Checked = true;
				switch (this.MTCalibrator.LRXParams.LRXSubSetCollections.ThreePortSingleEndedPort)
				{
					case MTEnum.PortNumberEnum._0_Port:
						port1Sel.Checked = true;
						break;
					case MTEnum.PortNumberEnum._1_Port:
						port2Sel.Checked = true;
						break;
					case MTEnum.PortNumberEnum._2_Port:
						port3Sel.Checked = true;
						break;
					case MTEnum.PortNumberEnum._3_Port:
						port4Sel.Checked = true;
						break;
					default:
						break;
				}
			}
			else
			{
				// Any other three-port type is shown as the two-LRL choice.
				twoLrlSelect.Checked = true;
			}
			// The default thru location checks the XZ box; every other value checks YZ, so exactly
			// one of the two is checked.
			if (this.MTCalibrator.LRXParams.LRXSubSetCollections.SingletonSetup.ThruLocation == MTEnum.LRXSingletonThruLocation.Default)
			{
				thruXZCheckBox.Checked = true;
				thruYZCheckBox.Checked = false;
			}
			else
			{
				thruXZCheckBox.Checked = false;
				thruYZCheckBox.Checked = true;
			}
			// CalA fills both the CalA and the singleton controls; CalB fills only its own.
			updateThisFormCalA();
			updateThisFormCalB();
		}

		#region helper method to minimize updateThisForm()
		/// <summary>
		/// Fills the CalB page from the CalB subset in the order line data, device types,
		/// reflection types, breakpoint, then panels.
		/// </summary>
		private void updateThisFormCalB()
		{
			ILRXSubSet lrxSubSet = GetAppropLRXSubSet(MTEnum.CalNum.CalB);
			// A single band hides the band 2 panel, which also hides the band 2 selector that the
			// band 2 configure method tests.
			if (lrxSubSet.NumBands == 1)
				band2PanelCalB.Visible = false;
			else
				band2PanelCalB.Visible = true;
			
			// Read from the subset collection, not from the CalB subset.
			CalBPort = LRXParams.LRXSubSetCollections.CalBPortForThreePortTwoLRL;

			if (lrxSubSet.RefPlaneLocation == MTEnum.LRXRefPlaneLocation.AtEnd)
				refPlaneLocEndCalB.Checked = true;
			else
				refPlaneLocMiddleCalB.Checked = true;

			// Devices 1 and 3 load length, loss and loss frequency; devices 2 and 4 load only
			// length.
			ILRXLineModel line = GetAppropLineModel(MTEnum.CalNum.CalB, MTEnum.LRXDevicesNum.DeviceNum1);
			device1LineLengthCalBPE.Value = GetAppropLineLength(line);
			device1LineLossCalBPE.Value = GetAppropLineLoss(line);
			device1LossFreqCalBPE.Value = GetAppropLossFreq(line);
			
			line = GetAppropLineModel(MTEnum.CalNum.CalB, MTEnum.LRXDevicesNum.DeviceNum2);
			device2LineLengthCalBPE.Value = GetAppropLineLength(line);
			
			line = GetAppropLineModel(MTEnum.CalNum.CalB, MTEnum.LRXDevicesNum.DeviceNum3);
			device3LineLengthCalBPE.Value = GetAppropLineLength(line);
			device3LineLossCalBPE.Value = GetAppropLineLoss(line);
			device3LossFreqCalBPE.Value = GetAppropLossFreq(line);

			line = GetAppropLineModel(MTEnum.CalNum.CalB, MTEnum.LRXDevicesNum.DeviceNum4);
			device4LineLengthCalBPE.Value = GetAppropLineLength(line);

			// Match models of devices 2 and 4 set the band 1 and band 2 match radios; anything
			// other than OnePort checks the port 2 radio.
			ILRXMatchModel match = GetAppropMatchModel(MTEnum.CalNum.CalB, MTEnum.LRXDevicesNum.DeviceNum2);
			if (match.MatchUseInALRM == MTEnum.LRXMatchType.OnePort)
				usePort1MatchB1CalB.Checked = true;
			else
				usePort2MatchB1CalB.Checked = true;

			match = GetAppropMatchModel(MTEnum.CalNum.CalB, MTEnum.LRXDevicesNum.DeviceNum4);
			if (match.MatchUseInALRM == MTEnum.LRXMatchType.OnePort)
				usePort1MatchB2CalB.Checked = true;
			else
				usePort2MatchB2CalB.Checked = true;
							
			
			// Device types and line lengths are set before the breakpoint is calculated, because
			// that calculation reads these controls.
			device2TypeSelCalB.SelectedIndex = GetAppropDeviceTypeSelIndex(lrxSubSet, MTEnum.LRXDevicesNum.DeviceNum2);
			device3TypeSelCalB.SelectedIndex = GetAppropDeviceTypeSelIndex(lrxSubSet, MTEnum.LRXDevicesNum.DeviceNum3);
			device4TypeSelCalB.SelectedIndex = GetAppropDeviceTypeSelIndex(lrxSubSet, MTEnum.LRXDevicesNum.DeviceNum4);

			typeOfReflectionB1CalB.SelectedIndex = GetAppropTypeOfReflectionIndex(lrxSubSet.Band1ReflectionTypeToUse);
			typeOfReflectionB2CalB.SelectedIndex = GetAppropTypeOfReflectionIndex(lrxSubSet.Band2ReflectionTypeToUse);
			
			// The recommended breakpoint is recomputed from the values just loaded.
			double freq = calculateBreakPointFreqCalB();
			// Exact comparison in Hz: a stored 7.453559925e9 against a computed 7.453559925 GHz
			// selects recommended mode; any other stored value selects user-defined mode.
			if (lrxSubSet.BreakPointFrequency == freq*1e9)
			{
				useRecommendValueCalB.Checked = true;
				bandBreakPtValueTextBoxCalB.Text = Convert.ToString(lrxSubSet.BreakPointFrequency / 1e9);
			}
			else
			{
				// The stored value goes into the user-defined field, and the text box still shows
				// the recommended value for reference.
				defineOwnValueCalB.Checked = true;
				defineOwnValueCalBPE.Value = Convert.ToDecimal(lrxSubSet.BreakPointFrequency / 1e9);
				bandBreakPtValueTextBoxCalB.Text = freq.ToString();
			}

			// Runs after both reflection indexes are set, so the band 1 versus band 2 comparison
			// sees the loaded values.
			ConfigureSetupForTypeOfReflectionChangedB1CalB();
			ConfigureSetupForTypeOfReflectionChangedB2CalB();
				
			// Offset lengths are stored in metres and shown in mm.
			shortOffsetLengthCalBPE.Value = Convert.ToDecimal(lrxSubSet.ReflectComponent.ShortLike.OffsetLength * 1000);
			openOffsetLengthCalBPE.Value = Convert.ToDecimal(lrxSubSet.ReflectComponent.OpenLike.OffsetLength * 1000);

			// The band-count radio follows the same NumBands test as the band 2 panel.
			if (lrxSubSet.NumBands == 1)
				oneBandSelCalB.Checked = true;
			else
				twoBandSelCalB.Checked = true;			
		}

		/// <summary>
		/// CalB's port comes from the subset collection and CalA's from the CalA subset's
		/// PortSelection.
		/// </summary>
		protected void updatePortSelection()
		{
			this.CalBPort = this.LRXParamsColl.CalBPortForThreePortTwoLRL;
			this.CalAPort = this.GetAppropLRXSubSet(MTEnum.CalNum.CalA).PortSelection;
		}

		/// <summary>
		/// Fills the CalA page and mirrors each value into the matching singleton control, so both
		/// views show the same CalA subset.
		/// </summary>
		private void updateThisFormCalA()
		{
			// A single band hides the band 2 panels of both CalA and the singleton.
			ILRXSubSet lrxSubSet = GetAppropLRXSubSet(MTEnum.CalNum.CalA);
			// With one band, the band 2 panels for both CalA and the singleton are hidden. The
			// else branch re-shows both.
			if (lrxSubSet.NumBands == 1)
			{
				band2PanelCalA.Visible = false;
				band2PanelSingleton.Visible = false;
			}
			else
			{
				band2PanelCalA.Visible = true;
				band2PanelSingleton.Visible = true;
			}
	
			if (lrxSubSet.RefPlaneLocation == MTEnum.LRXRefPlaneLocation.AtEnd)
			{	
				refPlaneLocEndCalA.Checked = true;
				refPlaneLocEndSingleton.Checked = true;
			}
			else
			{
				refPlaneLocMiddleCalA.Checked = true;
				refPlaneLocMiddleSingleton.Checked = true;
			}

			ILRXLineModel line = GetAppropLineModel(MTEnum.CalNum.CalA, MTEnum.LRXDevicesNum.DeviceNum1);
			// Chained assignment writes the same converted value to the singleton control and the
			// CalA control.
			device1LineLengthCalSPE.Value = device1LineLengthCalAPE.Value = GetAppropLineLength(line);
			device1LineLossB1PESingleton.Value = device1LineLossCalAPE.Value = GetAppropLineLoss(line);
			device1LineFreqB1PESingleton.Value = device1LossFreqCalAPE.Value = GetAppropLossFreq(line);
			
			line = GetAppropLineModel(MTEnum.CalNum.CalA, MTEnum.LRXDevicesNum.DeviceNum2);
			device2LineLengthCalSPE.Value = device2LineLengthCalAPE.Value = GetAppropLineLength(line);
			
			line = GetAppropLineModel(MTEnum.CalNum.CalA, MTEnum.LRXDevicesNum.DeviceNum3);
			device3LineLenghtB2PESingleton.Value = device3LineLengthCalAPE.Value = GetAppropLineLength(line);
			device3LineLossB2PESingleton.Value = device3LineLossCalAPE.Value = GetAppropLineLoss(line);
			device3LineFreqB2PESingleton.Value = device3LossFreqCalAPE.Value = GetAppropLossFreq(line);

			line = GetAppropLineModel(MTEnum.CalNum.CalA, MTEnum.LRXDevicesNum.DeviceNum4);
			device4LineLengthCalSPE.Value = device4LineLengthCalAPE.Value = GetAppropLineLength(line);

			ILRXMatchModel match = GetAppropMatchModel(MTEnum.CalNum.CalA, MTEnum.LRXDevicesNum.DeviceNum2);
			if (match.MatchUseInALRM == MTEnum.LRXMatchType.OnePort)
			{
				usePort1MatchB1CalA.Checked = true;
				usePort1MatchB1CalS.Checked = true;
			}
			else
			{
				usePort2MatchB1CalA.Checked = true;
				usePort2MatchB1CalS.Checked = true;
			}

			match = GetAppropMatchModel(MTEnum.CalNum.CalA, MTEnum.LRXDevicesNum.DeviceNum4);
			if (match.MatchUseInALRM == MTEnum.LRXMatchType.OnePort)
			{
				usePort1MatchB2CalA.Checked = true;
				usePort1MatchB2CalS.Checked = true;
			}
			else
			{
				usePort2MatchB2CalA.Checked = true;
				usePort2MatchB2CalS.Checked = true;
			}
			
			// Device type indexes are set on both views before the breakpoint calculation reads
			// the CalA combo boxes.
			device2TypeSelSingleton.SelectedIndex = device2TypeSelCalA.SelectedIndex = GetAppropDeviceTypeSelIndex(lrxSubSet, MTEnum.LRXDevicesNum.DeviceNum2);
			device3TypeSelSingleton.SelectedIndex = device3TypeSelCalA.SelectedIndex = GetAppropDeviceTypeSelIndex(lrxSubSet, MTEnum.LRXDevicesNum.DeviceNum3);
			device4TypeSelSingleton.SelectedIndex = device4TypeSelCalA.SelectedIndex = GetAppropDeviceTypeSelIndex(lrxSubSet, MTEnum.LRXDevicesNum.DeviceNum4);

            typeOfReflectionB1Singleton.SelectedIndex = typeOfReflectionB1CalA.SelectedIndex = GetAppropTypeOfReflectionIndex(lrxSubSet.Band1ReflectionTypeToUse);
			typeOfReflectionB2Singleton.SelectedIndex = typeOfReflectionB2CalA.SelectedIndex = GetAppropTypeOfReflectionIndex(lrxSubSet.Band2ReflectionTypeToUse);
			
			// The recommended breakpoint is derived from the CalA controls, and the result is
			// shared with the singleton view.
			double freq = calculateBreakPointFreqCalA();
			if (lrxSubSet.BreakPointFrequency == freq*1e9)
			{
				useRecommendValueSingleton.Checked = useRecommendValueCalA.Checked = true;
				bandBreakPtValueTextBoxSingleton.Text = bandBreakPtValueTextBoxCalA.Text = Convert.ToString(lrxSubSet.BreakPointFrequency / 1e9);
				
			}
			else
			{
				defineOwnValueSingleton.Checked = defineOwnValueCalA.Checked = true;
				defineNewfreqPESingleton.Value = defineOwnValueCalAPE.Value = Convert.ToDecimal(lrxSubSet.BreakPointFrequency / 1e9);
				bandBreakPtValueTextBoxSingleton.Text = bandBreakPtValueTextBoxCalA.Text = freq.ToString();
			}

			// Panel visibility is refreshed for CalA and the singleton after all reflection
			// indexes are in place.
			ConfigureSetupForTypeOfReflectionChangedB1CalA();
			ConfigureSetupForTypeOfReflectionChangedB2CalA();
			ConfigureSetupForTypeOfReflectionChangedB1CalS();
			ConfigureSetupForTypeOfReflectionChangedB1CalS();
			ConfigureSetupForTypeOfReflectionChangedB2CalS();

			// Offset lengths in metres are converted to mm for both views.
			shortLikePECalS.Value = shortOffsetLengthCalAPE.Value = Convert.ToDecimal(lrxSubSet.ReflectComponent.ShortLike.OffsetLength * 1000);
			openLikePECalS.Value = openOffsetLengthCalAPE.Value = Convert.ToDecimal(lrxSubSet.ReflectComponent.OpenLike.OffsetLength * 1000);

			if (lrxSubSet.NumBands == 1)
				oneBandSelSingleton.Checked = oneBandSelCalA.Checked = true;
			else
				twoBandSelSingleton.Checked = twoBandSelCalA.Checked = true;
		}
		#endregion

		/// <summary>
		/// Closes the dialog without applying anything.
		/// </summary>
		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Shows the group box of the selected calibration type and hides the other; with the
		/// singleton radio unchecked, the two-LRL group box shows.
		/// </summary>
		private void calType_CheckedChanged(object sender, System.EventArgs e)
		{
			if (lrlSingletonSel.Checked)
			{
				lrlSingletonGrpBox.Visible=true;
				lrlGrpBox.Visible=false;
			}
			else
			{				
				lrlSingletonGrpBox.Visible=false;
				lrlGrpBox.Visible=true;
			}
		}

	}
	#endregion
}
