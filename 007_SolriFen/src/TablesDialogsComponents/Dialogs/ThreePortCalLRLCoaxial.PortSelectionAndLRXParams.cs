/*
 * Turns the LRL three-port calibration dialog's radio buttons, pickers and numeric entries into
 * calibrator settings, and commits them when Apply is pressed. The port-pair handlers keep the Cal
 * A and singleton port-pair choices mirrored and record the chosen pairs in fields and properties.
 * updateMTVariables then sends the reference impedance and the Cal A port. updateLRXParams fills
 * sub-set Cal1 from either the Cal A tab or the singleton tab, and fills sub-set Cal2 from the Cal
 * B tab. Control reads depend on Visible, so the tab holding them is brought forward first and the
 * user's tab is restored afterwards. Failures are logged to the event log; only
 * VNAArgumentException reaches the user as a message box, and SendCommit is set whatever happens.
 */
using System;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
	public partial class ThreePortCalLRLCoaxial : BaseRFCalDlg
	{
		#region Port Pair and Port Selection Events

		/// <summary>
		/// Runs when a Cal A port-pair radio button changes. It mirrors the choice onto the
		/// matching singleton radio button and stores the pair in CalAPortPair and the calAPort
		/// field, which updateMTPortSelection later sends. The blocks are independent ifs, so if
		/// more than one button read as checked, the last matching block's values would stand.
		/// </summary>
		private void calAPortPair_CheckedChanged(object sender, EventArgs e)
		{
			// Setting a singleton button below raises singletonPortPair_CheckedChanged. This
			// shared flag makes that nested call return at once, so the two handlers do not keep
			// toggling each other.
			if (insidePortPairCheckedChanged) return;
			else
			{
				insidePortPairCheckedChanged = true;
				if (oneThreeCalA.Checked)
				{
					// Set one/three as the default port for Cal A
					if (!oneThreeS.Checked) oneThreeS.Checked = true;
					CalAPortPair = PortPair.OneThree;
					calAPort = TransmissionPort.Port1Port3;
				}
				if (oneFourCalA.Checked)
				{
					// Set "one/four" as the default port for Cal A
					if (!oneFourS.Checked) oneFourS.Checked = true;
					CalAPortPair = PortPair.OneFour;
					calAPort = TransmissionPort.Port1Port4;
				}
				if (twoThreeCalA.Checked)
				{
					// Set "two/three" as the default port pair for Cal A
					if (!twoThreeS.Checked) twoThreeS.Checked = true;
					CalAPortPair = PortPair.TwoThree;
					calAPort = TransmissionPort.Port2Port3;
				}
				if (twoFourCalA.Checked)
				{
					// Set "two/four" as the default port pair for Cal A
					if (!twoFourS.Checked) twoFourS.Checked = true;
					CalAPortPair = PortPair.TwoFour;
					calAPort = TransmissionPort.Port2Port4;
				}
				// Cleared here so that the next user click is handled again.
				insidePortPairCheckedChanged = false;
			}
		}

		/// <summary>
		/// Same pattern for Cal B, but there is no linked radio group to update. It only records
		/// CalBPortPair and calBPort; updateLRXParams passes the CalBPort property on in the
		/// two-LRL case.
		/// </summary>
		private void calBPortPair_CheckedChanged(object sender, EventArgs e)
		{
			// Shares the flag with the other port-pair handlers, so it also ignores changes raised
			// while one of them is running.
			if (insidePortPairCheckedChanged) return;
			else
			{
				insidePortPairCheckedChanged = true;
				if (oneThreeCalB.Checked)
				{
					// Set "one/three" port pair for Cal B
					CalBPortPair = PortPair.OneThree;
					calBPort = TransmissionPort.Port1Port3;
				}
				if (oneFourCalB.Checked)
				{
					// Set "one/four" port pair for Cal B
					CalBPortPair = PortPair.OneFour;
					calBPort = TransmissionPort.Port1Port4;
				}
				if (twoThreeCalB.Checked)
				{
					// Set "two/three" port pair for Cal B
					CalBPortPair = PortPair.TwoThree;
					calBPort = TransmissionPort.Port2Port3;
				}
				if (twoFourCalB.Checked)
				{
					// Set "two/four" port pair for Cal B
					CalBPortPair = PortPair.TwoFour;
					calBPort = TransmissionPort.Port2Port4;
				}
				insidePortPairCheckedChanged = false;
			}
		}

		/// <summary>
		/// Maps the four port radio buttons to SingletonPort, checking them in order. Any state
		/// where ports 1 to 3 are all unchecked yields Port4.
		/// </summary>
		private void singletonPort_CheckChanged(object sender, EventArgs e)
		{
			if (port1Sel.Checked)
				SingletonPort = PortNumberEnum.Port1;
			else if (port2Sel.Checked)
				SingletonPort = PortNumberEnum.Port2;
			else if (port3Sel.Checked)
				SingletonPort = PortNumberEnum.Port3;
			else
				SingletonPort = PortNumberEnum.Port4;
		}
		/// <summary>
		/// Reverse of calAPortPair_CheckedChanged: a singleton port-pair choice checks the matching
		/// Cal A button and updates CalAPortPair. It writes through the CalAPort property, whereas
		/// the Cal A handler writes the calAPort field.
		/// </summary>
		private void singletonPortPair_CheckedChanged(object sender, EventArgs e)
		{
			if (insidePortPairCheckedChanged) return;
			else
			{
				insidePortPairCheckedChanged = true;
				if (oneThreeS.Checked)
				{
					// Set one/three as the default port for Cal A
					if (!oneThreeCalA.Checked) oneThreeCalA.Checked = true;
					CalAPortPair = PortPair.OneThree;
					CalAPort = TransmissionPort.Port1Port3;
				}
				if (oneFourS.Checked)
				{
					// Set "one/four" as the default port for Cal A
					if (!oneFourCalA.Checked) oneFourCalA.Checked = true;
					CalAPortPair = PortPair.OneFour;
					CalAPort = TransmissionPort.Port1Port4;
				}
				if (twoThreeS.Checked)
				{
					// Set "two/three" as the default port pair for Cal A
					if (!twoThreeCalA.Checked) twoThreeCalA.Checked = true;
					CalAPortPair = PortPair.TwoThree;
					CalAPort = TransmissionPort.Port2Port3;
				}
				if (twoFourS.Checked)
				{
					// Set "two/four" as the default port pair for Cal A
					if (!twoFourCalA.Checked) twoFourCalA.Checked = true;
					CalAPortPair = PortPair.TwoFour;
					CalAPort = TransmissionPort.Port2Port4;
				}
				insidePortPairCheckedChanged = false;
			}
		}
		#endregion

		#region Updating all the params
		/// <summary>
		/// Sends the calAPort field, last written by calAPortPair_CheckedChanged, to the LRX
		/// sub-set collection. updateMTVariables calls this before updateLRXParams.
		/// </summary>
		private void updateMTPortSelection()
		{
			MTCalibrator.LRXParams.LRXSubSetCollections.SetCalAPort(calAPort);
		}

		/// <summary>
		/// Converts a combo-box index into an LRX device type for one device of the sub-set.
		/// Devices 2 and 4 take 0 = Load and 1 = Line; device 3 takes 0 = Load, 1 = Reflect and 2 =
		/// Match. Any other index, such as -1 for no selection, leaves the device unchanged, and so
		/// does any other device number.
		/// </summary>
		protected void encodeDeviceType(int index, LRXDevicesNum deviceNum, ILRXSubSet LRXport)
		{
			if ((deviceNum == LRXDevicesNum.Device2) || (deviceNum == LRXDevicesNum.Device4))
			{
				switch (index)
				{
					case 0:
						LRXport.LRXDevice[deviceNum].Type = LRXDeviceType.Load;
						break;
					case 1:
						LRXport.LRXDevice[deviceNum].Type = LRXDeviceType.Line;
						break;
				}
			}
			else if (deviceNum == LRXDevicesNum.Device3)
			{
				switch (index)
				{
					case 0:
						LRXport.LRXDevice[deviceNum].Type = LRXDeviceType.Load;
						break;
					case 1:
						LRXport.LRXDevice[deviceNum].Type = LRXDeviceType.Reflect;
						// A Reflect device 3 takes its line model from device 1. The callers set
						// device 1's model before calling this, so the copy holds the newly
						// entered values.
						LRXport.LRXDevice[deviceNum].LineModel.Length = LRXport.LRXDevice[LRXDevicesNum.Device1].LineModel.Length;
						LRXport.LRXDevice[deviceNum].LineModel.LineLoss = LRXport.LRXDevice[LRXDevicesNum.Device1].LineModel.LineLoss;
						LRXport.LRXDevice[deviceNum].LineModel.RefFrequency = LRXport.LRXDevice[LRXDevicesNum.Device1].LineModel.RefFrequency;
						break;
					case 2:
						LRXport.LRXDevice[deviceNum].Type = LRXDeviceType.Match;
						// A Match device 3 copies length, loss and reference frequency from device
						// 2.
						LRXport.LRXDevice[deviceNum].LineModel.Length = LRXport.LRXDevice[LRXDevicesNum.Device2].LineModel.Length;
						LRXport.LRXDevice[deviceNum].LineModel.LineLoss = LRXport.LRXDevice[LRXDevicesNum.Device2].LineModel.LineLoss;
						LRXport.LRXDevice[deviceNum].LineModel.RefFrequency = LRXport.LRXDevice[LRXDevicesNum.Device2].LineModel.RefFrequency;
						break;
				}
			}
		}

		/// <summary>
		/// Maps a reflection-type combo index to LRXReflectionTypeUse: 0 gives LRRefl, 1 gives
		/// BothRandL and 2 gives SRefl. Any other index, including -1 when nothing is selected,
		/// falls through to the BothRandL default set on the next line.
		/// </summary>
		protected AC_MiddleTierPublic.MTEnum.LRXReflectionTypeUse GetAppropriateReflectionTypeToUse(int index)
		{
			LRXReflectionTypeUse newValue = LRXReflectionTypeUse.BothRandL;
			switch (index)
			{
				case 0:
					newValue = LRXReflectionTypeUse.LRRefl;
					break;
				case 1:
					newValue = LRXReflectionTypeUse.BothRandL;
					break;
				case 2:
					newValue = LRXReflectionTypeUse.SRefl;
					break;
			}

			return newValue;
		}

		/// <summary>
		/// Writes the Cal A tab into sub-set Cal1. Lengths are divided by 1000, losses are
		/// multiplied by 1000 and frequencies by 1E+09, so a length entry of 25 becomes 0.025 and a
		/// frequency of 2.5 becomes 2.5E+09. Optional entries are read only when their control is
		/// Visible, which is why updateLRXParams shows tab 0 first. Hidden entries leave the
		/// sub-set's earlier values in place.
		/// </summary>
		protected virtual void updateLRXParamsCalA()
		{
			try
			{

				ILRXSubSet LRXport = LRXParamsColl[CalNum.Cal1];

				if (refPlaneLocEndCalA.Checked)
				{
					LRXport.RefPlaneLocation = LRXRefPlaneLocation.EndClosestToDut;
				}
				else
				{
					LRXport.RefPlaneLocation = LRXRefPlaneLocation.ThruCenterPoint;
				}

				if (oneBandSelCalA.Checked)
				{
					LRXport.NumBands = 1;
				}
				else
				{
					LRXport.NumBands = 2;
				}

				ILRXDevice device = LRXport.LRXDevice[LRXDevicesNum.Device1];
				device.LineModel.Length = Convert.ToDouble(device1LineLengthCalAPE.Value) / 1000;
				device.LineModel.LineLoss = Convert.ToDouble(device1LineLossCalAPE.Value) * 1000;
				device.LineModel.RefFrequency = Convert.ToDouble(device1LossFreqCalAPE.Value) * 1E+09;


				// Types are set after device 1's line model so that a Reflect device 3 copies the
				// values just written.
				encodeDeviceType(device2TypeSelCalA.SelectedIndex, LRXDevicesNum.Device2, LRXport);
				encodeDeviceType(device3TypeSelCalA.SelectedIndex, LRXDevicesNum.Device3, LRXport);
				encodeDeviceType(device4TypeSelCalA.SelectedIndex, LRXDevicesNum.Device4, LRXport);

				// Entries shown on screen override any line model copied by encodeDeviceType.
				// Device 3 also takes loss and reference frequency from its own entries.
				if (device2LineLengthCalAPE.Visible)
					LRXport.LRXDevice[LRXDevicesNum.Device2].LineModel.Length =
						Convert.ToDouble(device2LineLengthCalAPE.Value) / 1000;
				if (device3LineLengthCalAPE.Visible)
				{
					LRXport.LRXDevice[LRXDevicesNum.Device3].LineModel.Length = Convert.ToDouble(device3LineLengthCalAPE.Value) / 1000;
					LRXport.LRXDevice[LRXDevicesNum.Device3].LineModel.LineLoss = Convert.ToDouble(device3LineLossCalAPE.Value) * 1000;
					LRXport.LRXDevice[LRXDevicesNum.Device3].LineModel.RefFrequency = Convert.ToDouble(device3LossFreqCalAPE.Value) * 1E+09;
				}
				if (device4LineLengthCalAPE.Visible)
					LRXport.LRXDevice[LRXDevicesNum.Device4].LineModel.Length =
						Convert.ToDouble(device4LineLengthCalAPE.Value) / 1000;
					
				// Both bands' reflection types are written even when NumBands is 1.
				LRXport.Band1ReflectionTypeToUse = GetAppropriateReflectionTypeToUse(typeOfReflectionB1CalA.SelectedIndex);

				LRXport.Band2ReflectionTypeToUse = GetAppropriateReflectionTypeToUse(typeOfReflectionB2CalA.SelectedIndex); 

				// The band 1 match choice goes to device 2 and the band 2 choice to device 4. When
				// a panel is hidden, the device keeps its previous MatchUseInALRM.
				if (useMatchB1PanelCalA.Visible)
				{
					if (usePort1MatchB1CalA.Checked)
					{
						LRXport.LRXDevice[LRXDevicesNum.Device2].MatchModel.MatchUseInALRM = LRXMatchType.Match1;
					}
					else
					{
						LRXport.LRXDevice[LRXDevicesNum.Device2].MatchModel.MatchUseInALRM = LRXMatchType.Match2;
					}
				}
				if (useMatchB2PanelCalA.Visible)
				{
					if (usePort1MatchB2CalA.Checked)
					{
						LRXport.LRXDevice[LRXDevicesNum.Device4].MatchModel.MatchUseInALRM = LRXMatchType.Match1;
					}
					else
					{
						LRXport.LRXDevice[LRXDevicesNum.Device4].MatchModel.MatchUseInALRM = LRXMatchType.Match2;
					}
				}

				if (useRecommendValueCalA.Checked == true)
					LRXport.BreakPointFrequency = Convert.ToDouble(bandBreakPtValueTextBoxCalA.Text) * 1E+09;
				else
					LRXport.BreakPointFrequency = Convert.ToDouble(defineOwnValueCalAPE.Value) * 1E+09;

				// The offset lengths of the short-like and open-like reflects are written only
				// when their panel is shown, and are divided by 1000 like the line lengths.
				if (shortLikePanelCalA.Visible)
					LRXport.ReflectComponent.ShortLike.OffsetLength = Convert.ToDouble(shortOffsetLengthCalAPE.Value) / 1000;
				if (openLikePanelCalA.Visible)
					LRXport.ReflectComponent.OpenLike.OffsetLength = Convert.ToDouble(openOffsetLengthCalAPE.Value) / 1000;
			}
			catch (Exception ex)
			{
				// Logs the message and rethrows, so updateLRXParams sees the failure.
				WriteErrorToEventLog("Error in updating TwoPortWFourPortlRLCoaxial paramsCalA: " + ex.Message);
				throw ex;
			}
		}

		/// <summary>
		/// Singleton counterpart of updateLRXParamsCalA, with the same steps and scaling but
		/// reading the singleton tab's controls. It writes into the same Cal1 sub-set, which is why
		/// updateLRXParams calls only one of the two. It also records where the thru sits for the
		/// singleton setup.
		/// </summary>
		protected virtual void updateLRXParamsCalS()
		{
			try
			{
				ILRXSubSet LRXport = LRXParamsColl[CalNum.Cal1];

				if (refPlaneLocEndSingleton.Checked)
				{
					LRXport.RefPlaneLocation = LRXRefPlaneLocation.EndClosestToDut;
				}
				else
				{
					LRXport.RefPlaneLocation = LRXRefPlaneLocation.ThruCenterPoint;
				}

				if (oneBandSelSingleton.Checked)
				{
					LRXport.NumBands = 1;
				}
				else
				{
					LRXport.NumBands = 2;
				}

				ILRXDevice device = LRXport.LRXDevice[LRXDevicesNum.Device1];
				device.LineModel.Length = Convert.ToDouble(device1LineLengthCalSPE.Value) / 1000;
				device.LineModel.LineLoss = Convert.ToDouble(device1LineLossB1PESingleton.Value) * 1000;
				device.LineModel.RefFrequency = Convert.ToDouble(device1LineFreqB1PESingleton.Value) * 1E+09;

				encodeDeviceType(device2TypeSelSingleton.SelectedIndex, LRXDevicesNum.Device2, LRXport);
				encodeDeviceType(device3TypeSelSingleton.SelectedIndex, LRXDevicesNum.Device3, LRXport);
				encodeDeviceType(device4TypeSelSingleton.SelectedIndex, LRXDevicesNum.Device4, LRXport);

				if (device2LineLengthCalSPE.Visible)
					LRXport.LRXDevice[LRXDevicesNum.Device2].LineModel.Length =
						Convert.ToDouble(device2LineLengthCalSPE.Value) / 1000;
				if (device3LineLenghtB2PESingleton.Visible)
				{
					LRXport.LRXDevice[LRXDevicesNum.Device3].LineModel.Length = Convert.ToDouble(device3LineLenghtB2PESingleton.Value) / 1000;
					LRXport.LRXDevice[LRXDevicesNum.Device3].LineModel.LineLoss = Convert.ToDouble(device3LineLossB2PESingleton.Value) * 1000;
					LRXport.LRXDevice[LRXDevicesNum.Device3].LineModel.RefFrequency = Convert.ToDouble(device3LineFreqB2PESingleton.Value) * 1E+09;
				}
				if (device4LineLengthCalSPE.Visible)
					LRXport.LRXDevice[LRXDevicesNum.Device4].LineModel.Length =
						Convert.ToDouble(device4LineLengthCalSPE.Value) / 1000;

				LRXport.Band1ReflectionTypeToUse = GetAppropriateReflectionTypeToUse(typeOfReflectionB1Singleton.SelectedIndex);

				LRXport.Band2ReflectionTypeToUse = GetAppropriateReflectionTypeToUse(typeOfReflectionB2Singleton.SelectedIndex);

				if (useMatchB1PanelCalS.Visible)
				{
					if (usePort1MatchB1CalS.Checked)
					{
						LRXport.LRXDevice[LRXDevicesNum.Device2].MatchModel.MatchUseInALRM = LRXMatchType.Match1;
					}
					else
					{
						LRXport.LRXDevice[LRXDevicesNum.Device2].MatchModel.MatchUseInALRM = LRXMatchType.Match2;
					}
				}
				if (useMatchB2PanelCalS.Visible)
				{
					if (usePort1MatchB2CalS.Checked)
					{
						LRXport.LRXDevice[LRXDevicesNum.Device4].MatchModel.MatchUseInALRM = LRXMatchType.Match1;
					}
					else
					{
						LRXport.LRXDevice[LRXDevicesNum.Device4].MatchModel.MatchUseInALRM = LRXMatchType.Match2;
					}
				}

				if (useRecommendValueSingleton.Checked == true)
					LRXport.BreakPointFrequency = Convert.ToDouble(bandBreakPtValueTextBoxSingleton.Text) * 1E+09;
				else
					LRXport.BreakPointFrequency = Convert.ToDouble(defineNewfreqPESingleton.Value) * 1E+09;


				if (shortLikePanelCalS.Visible)
					LRXport.ReflectComponent.ShortLike.OffsetLength = Convert.ToDouble(shortLikePECalS.Value) / 1000;
				if (openLikePanelCalS.Visible)
					LRXport.ReflectComponent.OpenLike.OffsetLength = Convert.ToDouble(openLikePECalS.Value) / 1000;

				// Checked selects the YZ array thru location and unchecked selects the X array.
				// The value goes to the LRXParams member's singleton setup rather than to the Cal1
				// sub-set.
				if (thruYZCheckBox.Checked)
					LRXParams.LRXSubSetCollections.SingletonSetup.ThruLocation = LRXSingletonThruLocation.YZArray;
				else
					LRXParams.LRXSubSetCollections.SingletonSetup.ThruLocation = LRXSingletonThruLocation.XArray;


			}
			catch (Exception ex)
			{
				WriteErrorToEventLog("Error in updating ThreePortCalLRLCoaxial paramsCalA: " + ex.Message);
				throw ex;
			}
		}

		/// <summary>
		/// Fills sub-set Cal2 from the Cal B tab with the same steps and unit scaling as
		/// updateLRXParamsCalA. It runs in both two-LRL and singleton mode.
		/// </summary>
		protected virtual void updateLRXParamsCalB()
		{
			try
			{
				ILRXSubSet LRXport = LRXParamsColl[CalNum.Cal2];

				if (refPlaneLocEndCalB.Checked)
				{
					LRXport.RefPlaneLocation = LRXRefPlaneLocation.EndClosestToDut;
				}
				else
				{
					LRXport.RefPlaneLocation = LRXRefPlaneLocation.ThruCenterPoint;
				}

				if (oneBandSelCalB.Checked)
				{
					LRXport.NumBands = 1;
				}
				else
				{
					LRXport.NumBands = 2;
				}

				ILRXDevice device = LRXport.LRXDevice[LRXDevicesNum.Device1];
				device.LineModel.Length = Convert.ToDouble(device1LineLengthCalBPE.Value) / 1000;
				device.LineModel.LineLoss = Convert.ToDouble(device1LineLossCalBPE.Value) * 1000;
				device.LineModel.RefFrequency = Convert.ToDouble(device1LossFreqCalBPE.Value) * 1E+09;

				encodeDeviceType(device2TypeSelCalB.SelectedIndex, LRXDevicesNum.Device2, LRXport);
				encodeDeviceType(device3TypeSelCalB.SelectedIndex, LRXDevicesNum.Device3, LRXport);
				encodeDeviceType(device4TypeSelCalB.SelectedIndex, LRXDevicesNum.Device4, LRXport);

				if (device2LineLengthCalBPE.Visible)
					LRXport.LRXDevice[LRXDevicesNum.Device2].LineModel.Length =
						Convert.ToDouble(device2LineLengthCalBPE.Value) / 1000;
				if (device3LineLengthCalBPE.Visible)
				{
					LRXport.LRXDevice[LRXDevicesNum.Device3].LineModel.Length = Convert.ToDouble(device3LineLengthCalBPE.Value) / 1000;
					LRXport.LRXDevice[LRXDevicesNum.Device3].LineModel.LineLoss = Convert.ToDouble(device3LineLossCalBPE.Value) * 1000;
					LRXport.LRXDevice[LRXDevicesNum.Device3].LineModel.RefFrequency = Convert.ToDouble(device3LossFreqCalBPE.Value) * 1E+09;
				}
				if (device4LineLengthCalBPE.Visible)
					LRXport.LRXDevice[LRXDevicesNum.Device4].LineModel.Length =
						Convert.ToDouble(device4LineLengthCalBPE.Value) / 1000;

				LRXport.Band1ReflectionTypeToUse = GetAppropriateReflectionTypeToUse(typeOfReflectionB1CalB.SelectedIndex);

				LRXport.Band2ReflectionTypeToUse = GetAppropriateReflectionTypeToUse(typeOfReflectionB2CalB.SelectedIndex);

				if (useMatchB1CalBGrpBox.Visible)
				{
					if (usePort1MatchB1CalB.Checked)
					{
						LRXport.LRXDevice[LRXDevicesNum.Device2].MatchModel.MatchUseInALRM = LRXMatchType.Match1;
					}
					else
					{
						LRXport.LRXDevice[LRXDevicesNum.Device2].MatchModel.MatchUseInALRM = LRXMatchType.Match2;
					}
				}
				if (useMatchB2PanelCalB.Visible)
				{
					if (usePort1MatchB2CalB.Checked)
					{
						LRXport.LRXDevice[LRXDevicesNum.Device4].MatchModel.MatchUseInALRM = LRXMatchType.Match1;
					}
					else
					{
						LRXport.LRXDevice[LRXDevicesNum.Device4].MatchModel.MatchUseInALRM = LRXMatchType.Match2;
					}
				}

				if (useRecommendValueCalB.Checked == true)
					LRXport.BreakPointFrequency = Convert.ToDouble(bandBreakPtValueTextBoxCalB.Text) * 1E+09;
				else
					LRXport.BreakPointFrequency = Convert.ToDouble(defineOwnValueCalBPE.Value) * 1E+09;

				if (shortLikePanelCalB.Visible)
					LRXport.ReflectComponent.ShortLike.OffsetLength = Convert.ToDouble(shortOffsetLengthCalBPE.Value) / 1000;
				if (openLikePanelCalB.Visible)
					LRXport.ReflectComponent.OpenLike.OffsetLength = Convert.ToDouble(openOffsetLengthCalBPE.Value) / 1000;
			}
			catch (Exception ex)
			{
				WriteErrorToEventLog("Error in updating TwoPortWFourPortlRLCoaxial paramsCalB: " + ex.Message);
				throw ex;
			}
		}

		/// <summary>
		/// Writes all LRX settings. Control.Visible is false for controls on a tab page that is not
		/// showing, so the tab control is switched to page 0 before the Cal A or singleton entries
		/// are read, and to page 1 before the Cal B entries. The page the user had open is then
		/// restored.
		/// </summary>
		protected virtual void updateLRXParams()
		{
			try
			{
				int currentTab = tabCtrllor.SelectedIndex;
				tabCtrllor.SelectedIndex = 0;
				// In two-LRL mode, the calibration type and Cal B port are set before Cal A's
				// parameters are written. In singleton mode, the type is set first, the parameters
				// are written next, and the singleton port is set last.
				if (twoLrlSelect.Checked)
				{
					MTCalibrator.LRXParams.LRXSubSetCollections.SetThreePortCalType(LRXThreePortCalType.TwoLRL);

					MTCalibrator.LRXParams.LRXSubSetCollections.SetCalBPortForThreePortTwoLRL(CalBPort);

					updateLRXParamsCalA();
				}
				else
				{
					MTCalibrator.LRXParams.LRXSubSetCollections.SetThreePortCalType(LRXThreePortCalType.SingletonPortSOLT);
					
					updateLRXParamsCalS();

					MTCalibrator.LRXParams.LRXSubSetCollections.SetThreePortSingleEndedPort(SingletonPort);
				}

				tabCtrllor.SelectedIndex = 1;

				updateLRXParamsCalB();

				// If an exception escapes, this line is skipped and page 0 or 1 stays selected.
				tabCtrllor.SelectedIndex = currentTab;
			}
			catch (Exception e2)
			{
				// The exception is logged and passed on; a failure part way leaves earlier writes
				// in place.
				WriteErrorToEventLog("Error in updating TwoPortWFourPortlRLCoaxial params: " + e2.Message);
				// Plain throw keeps the original stack trace for updateMTVariables.
				throw;
			}
			finally // Here so the MTCalibrator.Commit is always sent
			{
				SendCommit = true;
			}
		}
		#endregion

		/// <summary>
		/// Sends everything to the calibrator in order: reference impedance, Cal A port, then the
		/// LRX parameters. Every failure is logged, but only VNAArgumentException is rethrown. Any
		/// other exception is swallowed here, so applyButton_Click goes on to close the dialog.
		/// </summary>
		protected virtual void updateMTVariables()
		{
			try
			{
				// The impedance is passed unscaled, unlike the lengths and frequencies.
				MTCalibrator.RefImpedance = Convert.ToDouble(refImpedancePE.Value);

				// Set the calA Port from the radio button selections
				updateMTPortSelection();

				updateLRXParams();
			}
			catch (Exception e)
			{
				WriteErrorToEventLog("Error in updating response params: " + e.Message);
				if (e is VNAException.VNAArgumentException)
					throw e;				
			}
			finally // Here so the MTCalibrator.Commit is always sent
			{
				SendCommit = true;
			}
		}
		/// <summary>
		/// Overridable hook for extra checks before applying. This version accepts everything, so
		/// applyButton_Click always goes on to ValidateLineLength.
		/// </summary>
		protected virtual bool ValidateEntries()
		{
			bool rcode = true;
			return rcode;
		}

		/// <summary>
		/// Returns true when a problem is found, meaning two line lengths in the same band are
		/// equal: for example, device 1 = 10 and device 2 = 10 on Cal A. It compares device 1 with
		/// device 2 and device 3 with device 4, first on Cal A (tab 0) and then on Cal B (tab 1),
		/// and stops at the first match. The user's tab is restored at the end.
		/// </summary>
		private bool ValidateLineLength()
		{
			bool duplicates = false;
			int currentTab = tabCtrllor.SelectedIndex;
			tabCtrllor.SelectedIndex = 0;
			// Checking the params of CalA, check the line length of the 2nd Device
			if (device2LineLengthCalAPE.Visible)
			{
				if (device1LineLengthCalAPE.Value == device2LineLengthCalAPE.Value)
				{
					duplicates = true;
				}
			}
			if (!duplicates)
			{
				// For a Reflect or Match device 3, the on-screen length is overwritten with device
				// 1's or device 2's length before it is compared with device 4. A Load device 3
				// keeps its own entry.
				if (device3TypeSelCalA.Visible)
				{
					// Check if the 3rd device type is reflect or match since there is no entry otherwise
					switch (device3TypeSelCalA.SelectedIndex)
					{
						case 1:
							 device3LineLengthCalAPE.Value = device1LineLengthCalAPE.Value;
							break;
						case 2:
							device3LineLengthCalAPE.Value = device2LineLengthCalAPE.Value;
							break;
					}
					if (device4LineLengthCalAPE.Visible)
					{
						if (device3LineLengthCalAPE.Value == device4LineLengthCalAPE.Value)
						{
							duplicates = true;
						}
					}
				}
			}

			if (!duplicates)
			{
				// Cal B entries are Visible only while tab 1 is selected, so that tab is brought
				// forward before their checks.
				tabCtrllor.SelectedIndex = 1;
				// Checking the params of CalB if CalA had values that were fine
				if (device2LineLengthCalBPE.Visible)
				{
					if (device1LineLengthCalBPE.Value == device2LineLengthCalBPE.Value)
					{
						duplicates = true;
					}
				}
				if (!duplicates)
				{
					if (device3TypeSelCalB.Visible)
					{
						// Check if the 3rd device type is reflect or match since there is no entry otherwise
						switch (device3TypeSelCalB.SelectedIndex)
						{
							case 1:
								device3LineLengthCalBPE.Value = device1LineLengthCalBPE.Value;
								break;
							case 2:
								device3LineLengthCalBPE.Value = device2LineLengthCalBPE.Value;
								break;
						}
						if (device4LineLengthCalBPE.Visible)
						{
							if (device3LineLengthCalBPE.Value == device4LineLengthCalBPE.Value)
							{
								duplicates = true;
							}
						}
					}
				}
			}
			tabCtrllor.SelectedIndex = currentTab;
			return duplicates;
		}

		// Applies the currently displayed calibration data
		private void applyButton_Click(object sender, EventArgs e)
		{
			// ValidateLineLength returns true on equal lengths, which shows the warning. OK
			// applies anyway, while Cancel leaves the dialog open for editing.
			if (ValidateEntries())
			{
				if (ValidateLineLength())
				{
					DialogResult result = MessageBox.Show(this,
						"Line length should not be the same within a band.  To continue anyway press <OK>, \n" +
						"or press <Cancel> to modify the entries.", "Invalid Entries",
						MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
					if (result == DialogResult.Cancel)
						return;
				}
				try
				{
					// The dialog closes only when updateMTVariables returns. A
					// VNAArgumentException is shown to the user and the dialog stays open. Other
					// exceptions do not reach this catch, because updateMTVariables swallows them.
					updateMTVariables();
					this.Close();
				}
				catch (Exception ex)
				{
					if (ex is AC_MiddleTierPublic.VNAException.VNAArgumentException)
						MessageBox.Show(this, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

        // Need these to shorten the code lines
        protected AC_MiddleTierPublic.PostProcessing.Calibration.ISOLXCalPortCollection SOLXport
        {
            // Each access re-reads PortConnectors from the calibrator's SOLX parameters. SSLTport
            // and SSSTport do the same for the SSLT and SSST parameters.
            get { return MTCalibrator.SolxParams.PortConnectors; }
        }

        protected AC_MiddleTierPublic.PostProcessing.Calibration.ISSLTCalPortCollection SSLTport
        {
            get { return MTCalibrator.SSLTParams.PortConnectors; }
        }

        protected AC_MiddleTierPublic.PostProcessing.Calibration.ISSSTCalPortCollection SSSTport
        {
            get { return MTCalibrator.SSSTParams.PortConnectors; }
        }

        #region Connectors


        // Need these to shorten the line length
		protected AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId SOLXId
		{
			// SOLXId and SOLX2Id to SOLX4Id read and write the SOLX connector ID of ports 1 to 4
			// in CollObj; no copy is kept in this class.
			get { return CollObj[PortNumberEnum.Port1].SOLXId; }
			set { CollObj[PortNumberEnum.Port1].SOLXId = value; }
		}

        protected AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId SOLX2Id
		{
			get { return CollObj[PortNumberEnum.Port2].SOLXId; }
			set {  CollObj[PortNumberEnum.Port2].SOLXId = value;  }
		}

        protected AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId SOLX3Id
		{
			get { return CollObj[PortNumberEnum.Port3].SOLXId; }
			set {  CollObj[PortNumberEnum.Port3].SOLXId = value;  }
		}

        protected AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId SOLX4Id
		{
			get { return CollObj[PortNumberEnum.Port4].SOLXId; }
			set { CollObj[PortNumberEnum.Port4].SOLXId = value; }
		}
        // Need these to shorten the line length
        protected AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSLTConnectorId SSLTId
        {
            // The SSLT properties follow the same pattern for the SSLT connector ID of ports 1 to
            // 4.
            get { return CollObj[PortNumberEnum.Port1].SSLTId; }
            set { CollObj[PortNumberEnum.Port1].SSLTId = value; }
        }

        protected AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSLTConnectorId SSLT2Id
        {
            get { return CollObj[PortNumberEnum.Port2].SSLTId; }
            set { CollObj[PortNumberEnum.Port2].SSLTId = value; }
        }

        protected AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSLTConnectorId SSLT3Id
        {
            get { return CollObj[PortNumberEnum.Port3].SSLTId; }
            set { CollObj[PortNumberEnum.Port3].SSLTId = value; }
        }

        protected AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSLTConnectorId SSLT4Id
        {
            get { return CollObj[PortNumberEnum.Port4].SSLTId; }
            set { CollObj[PortNumberEnum.Port4].SSLTId = value; }
        }
        #endregion

	}
}
