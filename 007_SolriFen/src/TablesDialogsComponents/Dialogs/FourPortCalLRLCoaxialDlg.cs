/*
 * Collects four-port LRL coaxial calibration settings from two tabbed control sets, Cal A and Cal
 * B, and writes them into the calibrator's LRX parameter subsets, transmission-port thrus,
 * reference impedance and port selection. Apply runs ValidateEntries, then ValidateLineLength, and
 * only then updateMTVariables, which fills the reference impedance, both LRX subsets, the thrus
 * and the port selection in that order. Reads that depend on a control's Visible flag first select
 * the owning tab page, because a control on an unselected page reports Visible as false. The
 * break-point calculations store upper and lower frequencies in fields that the calculate-button
 * handlers compare right after to decide on a warning.
 */
using System;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using SolriFen;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
	public partial class FourPortCalLRLCoaxialDlg : BaseRFCalDlg
	{
		#region Protected properties
	
		/// <summary>
		/// Copies the Cal B tab into LRX subset CalNum.ONE, which the match-info buttons also use
		/// for Cal B. Lengths are divided by 1000, losses multiplied by 1000 and frequencies
		/// multiplied by 1e9, so a length of 25 becomes 0.025 and a frequency of 2.5 becomes
		/// 2,500,000,000.
		/// </summary>
		protected virtual void updateLRXParamsCalB()
		{
			try
			{                
				// updateLRXParams selects tab 1 before calling this, so the Visible checks below
				// reflect the Cal B controls.
				ILRXSubSet subSet = this.LRXParamsColl[MTEnum.CalNum.ONE];
                if (refPlaneLocEndCalB.Checked)
					subSet.RefPlaneLocation = MTEnum.LRXRefPlaneLocation.FLUSHATENDOFLINE;
				else
					subSet.RefPlaneLocation = MTEnum.LRXRefPlaneLocation.FLUSHATSTARTOFLINE;
				
                // Any state other than one band checked is stored as two bands.
                if (oneBandSelCalB.Checked)
					subSet.NumBands = 1;
				else
					subSet.NumBands = 2;
				
                // Device 1 is written unconditionally, while devices 2 to 4 are written only where
                // their editors are shown.
                ILRXDevice device1 = subSet.LRXDevice[MTEnum.LRXDevicesNum.ONE];
				device1.LineModel.Length = System.Convert.ToDouble(device1LineLengthCalBPE.Value) / 1000.0;
				device1.LineModel.LineLoss = System.Convert.ToDouble(device1LineLossCalBPE.Value) * 1000;
				device1.LineModel.RefFrequency = System.Convert.ToDouble(device1LossFreqCalBPE.Value) * 1000000000;
				// Device types for devices 2 to 4 are encoded from the combo indexes before any
				// per-device line values are written.
				encodeDeviceType(device2TypeSelCalB.SelectedIndex, MTEnum.LRXDevicesNum.TWO, subSet);
				encodeDeviceType(device3TypeSelCalB.SelectedIndex, MTEnum.LRXDevicesNum.THREE, subSet);
				encodeDeviceType(device4TypeSelCalB.SelectedIndex, MTEnum.LRXDevicesNum.FOUR, subSet);
				
                // A hidden editor skips the write, so that device keeps whatever length the subset
                // already held.
                if (device2LineLengthCalBPE.Visible)
					subSet.LRXDevice[MTEnum.LRXDevicesNum.TWO].LineModel.Length = System.Convert.ToDouble(device2LineLengthCalBPE.Value) / 1000.0;
				
                // Device 3 is the only device besides device 1 that also gets line loss and
                // reference frequency; devices 2 and 4 get only a length.
                if (device3LineLengthCalBPE.Visible)
                {
					subSet.LRXDevice[MTEnum.LRXDevicesNum.THREE].LineModel.Length = System.Convert.ToDouble(device3LineLengthCalBPE.Value) / 1000.0;
					subSet.LRXDevice[MTEnum.LRXDevicesNum.THREE].LineModel.LineLoss = System.Convert.ToDouble(device3LineLossCalBPE.Value) * 1000;
					subSet.LRXDevice[MTEnum.LRXDevicesNum.THREE].LineModel.RefFrequency = System.Convert.ToDouble(device3LossFreqCalBPE.Value) * 1000000000;
				}
				
                if (device4LineLengthCalBPE.Visible)
					subSet.LRXDevice[MTEnum.LRXDevicesNum.FOUR].LineModel.Length = System.Convert.ToDouble(device4LineLengthCalBPE.Value) / 1000.0;

                // Both bands get a reflection type even when only one band is selected.
                subSet.Band1ReflectionTypeToUse = GetAppropriateReflectionTypeToUse(typeOfReflectionB1CalB.SelectedIndex);
				subSet.Band2ReflectionTypeToUse = GetAppropriateReflectionTypeToUse(typeOfReflectionB2CalB.SelectedIndex);

				// The match-port choice goes to device 2 for band 1 and to device 4 for band 2,
				// and only while its group is shown.
				if (useMatchB1CalBGrpBox.Visible)
				{
					if (usePort1MatchB1CalB.Checked)
						subSet.LRXDevice[MTEnum.LRXDevicesNum.TWO].MatchModel.MatchUseInALRM = MTEnum.LRXMatchType.PORT1;
					else
						subSet.LRXDevice[MTEnum.LRXDevicesNum.TWO].MatchModel.MatchUseInALRM = MTEnum.LRXMatchType.PORT2;
				}

				if (useMatchB2PanelCalB.Visible)
				{
					if (usePort1MatchB2CalB.Checked)
						subSet.LRXDevice[MTEnum.LRXDevicesNum.FOUR].MatchModel.MatchUseInALRM = MTEnum.LRXMatchType.PORT1;
					else
						subSet.LRXDevice[MTEnum.LRXDevicesNum.FOUR].MatchModel.MatchUseInALRM = MTEnum.LRXMatchType.PORT2;
				}

				if (useRecommendValueCalB.Checked)
					subSet.BreakPointFrequency = System.Convert.ToDouble(bandBreakPtValueTextBoxCalB.Text) * 1000000000;
				else
					subSet.BreakPointFrequency = System.Convert.ToDouble(defineOwnValueCalBPE.Value) * 1000000000;
				
                // Reflect offset lengths use the same divide-by-1000 scaling as the line lengths.
                if (this.shortLikePanelCalB.Visible)
					subSet.ReflectComponent.ShortLike.OffsetLength = System.Convert.ToDouble(this.shortOffsetLengthCalBPE.Value) / 1000.0;
				
                if (this.openLikePanelCalB.Visible)
					subSet.ReflectComponent.OpenLike.OffsetLength = System.Convert.ToDouble(this.openOffsetLengthCalBPE.Value) / 1000.0;
			}				
			catch (Exception except)
			{
				// Unlike the other update methods, this one rethrows after logging, so the
				// caller's catch sees the failure.
				WriteErrorToEventLog("Error in updating TwoPortWFourPortlRLCoaxial paramsCalB: " + except.Message);
				throw (except); // Rethrow the exception
			}
		}
		/// <summary>
		/// Fills Cal A and then Cal B, selecting tab 0 and then tab 1 first so that the
		/// Visible-gated writes in each update see their own tab's controls as shown. Afterwards it
		/// puts back the tab the user had open.
		/// </summary>
		protected virtual void updateLRXParams()
		{
			try
			{
                int origIndex = this.tabCtrllor.SelectedIndex;

                tabCtrllor.SelectedIndex = 0;
				updateLRXParamsCalA();

                tabCtrllor.SelectedIndex = 1;
				updateLRXParamsCalB();

                tabCtrllor.SelectedIndex = origIndex;
			}
			catch (Exception except)
			{
				WriteErrorToEventLog("Error in updating TwoPortWFourPortlRLCoaxial params: " + except.Message);
			}
			finally
			{
				// Runs whether or not an update threw, so a commit is requested even after a
				// logged failure.
				this.SendCommit = true;
			}
		}
		/// <summary>
		/// Pairs XY and WZ are excluded unconditionally. The four cross pairs follow their
		/// checkboxes, and ValidateThrus has already ensured that at least one of them is checked
		/// when Apply gets here.
		/// </summary>
		protected virtual void updateMTThrus()
		{                     	
			try
			{
                MTCalibrator.TransmissionPorts[XYPort].IsIncluded = false;
			    MTCalibrator.TransmissionPorts[WZPort].IsIncluded = false;
                MTCalibrator.TransmissionPorts[XWPort].IsIncluded = thruXWCheck.Checked;
				MTCalibrator.TransmissionPorts[XzPort].IsIncluded = thruXZCheck.Checked;
				MTCalibrator.TransmissionPorts[YWPort].IsIncluded = thruYWCheck.Checked;
				MTCalibrator.TransmissionPorts[YZPort].IsIncluded = thruYZCheck.Checked;
			}
			catch (Exception except)
			{
				WriteErrorToEventLog("Error in updateMTThrus of FourPortCalLRLCoaxialDlg params: " + except.Message);
			}
			finally
			{
				this.SendCommit = true;
			}
		}
		/// <summary>
		/// Writes all calibrator state in a fixed order. updateLRXParams and updateMTThrus catch
		/// and log their own exceptions, so a failure in either does not stop the calls after it.
		/// </summary>
		protected virtual void updateMTVariables()
		{
			try
			{
                // refImpedancePE.Value is a decimal and is converted unscaled.
                MTCalibrator.RefImpedance = System.Convert.ToDouble(refImpedancePE.Value);
				updateLRXParams();
				updateMTThrus();
                updateMTPortSelection();
			}
			catch (Exception except)
			{
				WriteErrorToEventLog("Error in updating response params: " + except.Message);
			}
			finally
			{
				this.SendCommit = true;
			}
		}
        /// <summary>
        /// Checks run in order and stop at the first failure, so the user sees at most one message
        /// per Apply, and a false result keeps the dialog open.
        /// </summary>
        protected virtual bool ValidateEntries()
        {
			bool noError = true;
			
            if (!ValidatePortSelection())
			{
				noError = false;
				MessageBox.Show(this, "# of ports selected for Cal A does not equal to two.", "Not Allowed.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
			else if (!ValidateAppropriatePortSelection())
			{
				noError = false;
				MessageBox.Show(this, "1-2 and 3-4 combos are not allowed.  Please select a different port pair.", "Not Allowed.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
            else if (!ValidateThrus())
            {
                noError = false;
				MessageBox.Show(this, "At least one thru must be selected.", "Not Allowed.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}

			return noError;
		}

        /// <summary>
        /// Returns true as soon as any of the four cross-pair thru checkboxes is checked.
        /// </summary>
        private bool ValidateThrus()
        {
            if (thruXWCheck.Checked) return true;
            if (thruXZCheck.Checked) return true;
            if (thruYWCheck.Checked) return true;
            if (thruYZCheck.Checked) return true;
            return false;
        }

		/// <summary>
		/// Returns true when two lines within a band have equal lengths, which Apply treats as a
		/// warning condition rather than success. It also copies device 1's or device 2's length
		/// into device 3's editor when device 3 is set to reuse that device. For example, with Cal
		/// A device 1 at 10, device 2 at 20, device 3 on index 1 and device 4 at 10, device 3
		/// becomes 10 and the result is true.
		/// </summary>
		private bool ValidateLineLength()
		{
			bool validEntries = false;
			// The tab switches make the Visible checks meaningful for each tab's controls, and the
			// original tab is restored before returning.
			int origIndex = this.tabCtrllor.SelectedIndex;
			this.tabCtrllor.SelectedIndex = 0;
			
			if (this.device2LineLengthCalAPE.Visible)
			{
				if (this.device1LineLengthCalAPE.Value == this.device2LineLengthCalAPE.Value)
				{
					validEntries = true;
				}
			}
			
			// Band 2 is compared only when band 1's lines differ, so the first equal pair found
			// ends the search.
			if (!validEntries)
			{
				if (this.device3TypeSelCalA.Visible)
				{
					// Index 1 reuses device 1 and index 2 reuses device 2; index 0 keeps device
					// 3's own entered length.
					if (1 == this.device3TypeSelCalA.SelectedIndex)
					{
						this.device3LineLengthCalAPE.Value = this.device1LineLengthCalAPE.Value;
					}
					else if (2 == this.device3TypeSelCalA.SelectedIndex)
					{
						this.device3LineLengthCalAPE.Value = this.device2LineLengthCalAPE.Value;
					}
					
					if (this.device4LineLengthCalAPE.Visible)
					{
						if (this.device3LineLengthCalAPE.Value == this.device4LineLengthCalAPE.Value)
						{
							validEntries = true;
						}
					}
				}
			}
			
			// Cal B is checked only if no equal pair was found on Cal A.
			if (!validEntries)
			{
				this.tabCtrllor.SelectedIndex = 1;
				if (this.device2LineLengthCalBPE.Visible)
				{
					if (this.device1LineLengthCalBPE.Value == this.device2LineLengthCalBPE.Value)
					{
						validEntries = true;
					}
				}
            	 
				if (!validEntries)
				{
					if (this.device3TypeSelCalB.Visible)
					{
						if (1 == this.device3TypeSelCalB.SelectedIndex)
						{
							this.device3LineLengthCalBPE.Value = this.device1LineLengthCalBPE.Value;
						}
						else if (2 == this.device3TypeSelCalB.SelectedIndex)
						{
							this.device3LineLengthCalBPE.Value = this.device2LineLengthCalBPE.Value;
						}
					
						if (this.device4LineLengthCalBPE.Visible)
						{
							if (this.device3LineLengthCalBPE.Value == this.device4LineLengthCalBPE.Value)
							{
								validEntries = true;
							}
						}
					}
				}
			}
			
			this.tabCtrllor.SelectedIndex = origIndex;
			return validEntries;
		}
		
		/// <summary>
		/// ValidateLineLength returning true means duplicate lengths were found. OK commits anyway
		/// and closes the dialog, while Cancel leaves it open with nothing written to the
		/// calibrator.
		/// </summary>
		private void applyButton_Click(object sender, System.EventArgs e)
        {
            if (ValidateEntries())
            {
                if (ValidateLineLength())
                {
                    if (DialogResult.OK == MessageBox.Show(this, "Line length should not be the same within a band.  To continue anyway press <OK>, \nor press <Cancel> to modify the entries.", "Invalid Entries", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation))
                    {
                        updateMTVariables();
                        this.Close();
                    }    
                } 
                else
                {	
                    updateMTVariables();
				    this.Close();
                }
			}
		}
		#endregion
		
		/// <summary>
		/// Keeps Cal B on the complementary port pair so that the two calibrations together cover
		/// all four ports: 1-3 pairs with 2-4 and 1-4 pairs with 2-3. A radio change raises this
		/// for both the button losing the check and the one gaining it. The Checked guards let only
		/// the gaining button set the ports, but the two refresh calls at the end run both times.
		/// </summary>
		private void CalAPortPair_CheckedChanged(object sender, System.EventArgs e)
		{
			string tmpName = ((RadioButton)sender).Name;
			switch (tmpName)
			{
				case "oneThreeCalA":
					if (oneThreeCalA.Checked)
					{
						this.twoFourCalB.Checked = true;
						this.calAPort = MTEnum.TransmissionPort.PORT13;
						this.calBPort = MTEnum.TransmissionPort.PORT24;
					}
					break;
				case "oneFourCalA":
					if (oneFourCalA.Checked)
					{
						this.twoThreeCalB.Checked = true;
						this.calAPort = MTEnum.TransmissionPort.PORT14;
						this.calBPort = MTEnum.TransmissionPort.PORT23;
					}
					break;
				case "twoThreeCalA":
					if (twoThreeCalA.Checked)
					{
						this.oneFourCalB.Checked = true;
						this.calAPort = MTEnum.TransmissionPort.PORT23;
						this.calBPort = MTEnum.TransmissionPort.PORT14;
					}
					break;
				case "twoFourCalA":
					if (twoFourCalA.Checked)
					{
						this.oneThreeCalB.Checked = true;
						this.calAPort = MTEnum.TransmissionPort.PORT24;
						this.calBPort = MTEnum.TransmissionPort.PORT13;
					}
					break;
			}
			updateThruPorts();
			updateIndividualPort();
		}

		#region Protected Properties to get and set Values
		
		/// <summary>
		/// Port-connector collections for the SOLX, SSLT and SSST parameter sets, read through
		/// MTCalibrator on each access.
		/// </summary>
		protected ISOLXCalPortCollection SOLXport
		{
			get { return this.MTCalibrator.SolxParams.PortConnectors; }
		}
		protected ISSLTCalPortCollection SSLTport
		{
			get { return this.MTCalibrator.SSLTParams.PortConnectors; }
		}

		protected ISSSTCalPortCollection SSSTport
		{
			get { return this.MTCalibrator.SSSTParams.PortConnectors; }
		}
		/// <summary>
		/// Each of these properties reads or writes one field of a CollObj entry; the name without
		/// a digit addresses port 1, and the digits 2 to 4 address ports 2 to 4.
		/// </summary>
		protected CalKitConst.SOLXConnectorId SOLXId
		{
			get{return this.CollObj[MTEnum.PortNumberEnum.PORT1].SOLXId;}
			set{this.CollObj[MTEnum.PortNumberEnum.PORT1].SOLXId = value;}
		}
		protected CalKitConst.SOLXConnectorId SOLX2Id
		{
			get{return this.CollObj[MTEnum.PortNumberEnum.PORT2].SOLXId;}
			set{this.CollObj[MTEnum.PortNumberEnum.PORT2].SOLXId = value;}
		}
		protected CalKitConst.SOLXConnectorId SOLX3Id
		{
			get{return this.CollObj[MTEnum.PortNumberEnum.PORT3].SOLXId;}
			set{this.CollObj[MTEnum.PortNumberEnum.PORT3].SOLXId = value;}
		}
		protected CalKitConst.SOLXConnectorId SOLX4Id
		{
			get{return this.CollObj[MTEnum.PortNumberEnum.PORT4].SOLXId;}
			set{this.CollObj[MTEnum.PortNumberEnum.PORT4].SOLXId = value;}
		}
		protected CalKitConst.SSLTConnectorId SSLTId
		{
			get{return this.CollObj[MTEnum.PortNumberEnum.PORT1].SSLTId;}
			set{this.CollObj[MTEnum.PortNumberEnum.PORT1].SSLTId = value;}
		}
		protected CalKitConst.SSLTConnectorId SSLT2Id
		{
			get{return this.CollObj[MTEnum.PortNumberEnum.PORT2].SSLTId;}
			set{this.CollObj[MTEnum.PortNumberEnum.PORT2].SSLTId = value;}
		}
		protected CalKitConst.SSLTConnectorId SSLT3Id
		{
			get{return this.CollObj[MTEnum.PortNumberEnum.PORT3].SSLTId;}
			set{this.CollObj[MTEnum.PortNumberEnum.PORT3].SSLTId = value;}
		}
		protected CalKitConst.SSLTConnectorId SSLT4Id
		{
			get{return this.CollObj[MTEnum.PortNumberEnum.PORT4].SSLTId;}
			set{this.CollObj[MTEnum.PortNumberEnum.PORT4].SSLTId = value;}
		}
		protected CalKitConst.SSSTConnectorId SSSTId
		{
			get{return this.CollObj[MTEnum.PortNumberEnum.PORT1].SSSTId;}
			set{this.CollObj[MTEnum.PortNumberEnum.PORT1].SSSTId = value;}
		}
		protected CalKitConst.SSSTConnectorId SSST2Id
		{
			get{return this.CollObj[MTEnum.PortNumberEnum.PORT2].SSSTId;}
			set{this.CollObj[MTEnum.PortNumberEnum.PORT2].SSSTId = value;}
		}
		protected CalKitConst.SSSTConnectorId SSST3Id
		{
			get{return this.CollObj[MTEnum.PortNumberEnum.PORT3].SSSTId;}
			set{this.CollObj[MTEnum.PortNumberEnum.PORT3].SSSTId = value;}
		}
		protected CalKitConst.SSSTConnectorId SSST4Id
		{
			get{return this.CollObj[MTEnum.PortNumberEnum.PORT4].SSSTId;}
			set{this.CollObj[MTEnum.PortNumberEnum.PORT4].SSSTId = value;}
		}
		/// <summary>
		/// Connector sex per port, following the same port-1-unnumbered pattern as the Id
		/// properties above.
		/// </summary>
		protected MTEnum.ConnectorSex ConnectorSex
		{
			get{return this.CollObj[MTEnum.PortNumberEnum.PORT1].ConnectorSex;}
			set{this.CollObj[MTEnum.PortNumberEnum.PORT1].ConnectorSex = value;}
		}
		protected MTEnum.ConnectorSex Connector2Sex
		{
			get{return this.CollObj[MTEnum.PortNumberEnum.PORT2].ConnectorSex;}
			set{this.CollObj[MTEnum.PortNumberEnum.PORT2].ConnectorSex = value;}
		}
		protected MTEnum.ConnectorSex Connector3Sex
		{
			get{return this.CollObj[MTEnum.PortNumberEnum.PORT3].ConnectorSex;}
			set{this.CollObj[MTEnum.PortNumberEnum.PORT3].ConnectorSex = value;}
		}
		protected MTEnum.ConnectorSex Connector4Sex
		{
			get{return this.CollObj[MTEnum.PortNumberEnum.PORT4].ConnectorSex;}
			set{this.CollObj[MTEnum.PortNumberEnum.PORT4].ConnectorSex = value;}
		}		
		/// <summary>
		/// Per-port selection values, following the same pattern.
		/// </summary>
		protected MTEnum.PortNumberEnum PortSelection
		{
			get{return this.CollObj[MTEnum.PortNumberEnum.PORT1].PortSelection;}
			set{this.CollObj[MTEnum.PortNumberEnum.PORT1].PortSelection = value;}
		}	
		protected MTEnum.PortNumberEnum Port2Selection
		{
			get{return this.CollObj[MTEnum.PortNumberEnum.PORT2].PortSelection;}
			set{this.CollObj[MTEnum.PortNumberEnum.PORT2].PortSelection = value;}
		}
		protected MTEnum.PortNumberEnum Port3Selection
		{
			get{return this.CollObj[MTEnum.PortNumberEnum.PORT3].PortSelection;}
			set{this.CollObj[MTEnum.PortNumberEnum.PORT3].PortSelection = value;}
		}	
		protected MTEnum.PortNumberEnum Port4Selection
		{
			get{return this.CollObj[MTEnum.PortNumberEnum.PORT4].PortSelection;}
			set{this.CollObj[MTEnum.PortNumberEnum.PORT4].PortSelection = value;}
		}		
		#endregion

		/// <summary>
		/// On subscribe, the form is refreshed before the handlers are attached to the two
		/// user-define sub-dialogs. Unsubscribing with new delegate instances still detaches the
		/// handlers, because delegate removal matches on target and method.
		/// </summary>
		protected override void SubscribeEvents(bool subscribe)
		{
			base.SubscribeEvents(subscribe);
			if (subscribe)
			{
				this.updateThisForm();
				((UserDefineSOLLDlg) this.DialogCollections["UserDefineSOLLDialog"]).ValueChangedEvent += new ValueChangedEventHandler(FourPortCalLRLCoaxialDlg_ValueChangedEvent);
				((UserDefineSSLLDlg) this.DialogCollections["UserDefineSSLLDialog"]).ValueChangedEvent += new ValueChangedEventHandler(FourPortCalLRLCoaxialDlg_ValueChangedEvent);
		
			}
			else
			{
				((UserDefineSOLLDlg) this.DialogCollections["UserDefineSOLLDialog"]).ValueChangedEvent -= new ValueChangedEventHandler(FourPortCalLRLCoaxialDlg_ValueChangedEvent);
				((UserDefineSSLLDlg) this.DialogCollections["UserDefineSSLLDialog"]).ValueChangedEvent -= new ValueChangedEventHandler(FourPortCalLRLCoaxialDlg_ValueChangedEvent);
			}
		}

		/// <summary>
		/// Attached to both sub-dialogs' ValueChangedEvent, but its body is empty, so their changes
		/// cause no action here.
		/// </summary>
		private void FourPortCalLRLCoaxialDlg_ValueChangedEvent(object sender, SolriFen.Events.ValueChangedEventArg e)
		{
		}		
	
		/// <summary>
		/// One band hides the band 2 panel and reconfigures the band 1 reflection choices; two
		/// bands shows the panel and configures band 2.
		/// </summary>
		private void BandSelCalB_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.oneBandSelCalB.Checked)
			{
				this.band2PanelCalB.Visible = false;

                ConfigureSetupTypeOfReflectionB1CalB();
            }
			else
			{	
				this.band2PanelCalB.Visible = true;

                configureSetupForTypeOfReflectionB2CalB();
            }
		}

		/// <summary>
		/// Cal A counterpart of BandSelCalB_CheckedChanged, acting on the Cal A panel and
		/// reflection setup.
		/// </summary>
		private void BandSelCalA_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.oneBandSelCalA.Checked)
			{
				this.band2PanelCalA.Visible = false;

                ConfigureSetupTypeOfReflectionB1CalA();
            }
			else
			{
				this.band2PanelCalA.Visible = true;

                ConfigureSetupTypeOfReflectionB2CalA();
            }
		}

		/// <summary>
		/// The match-info buttons share one UserDefineMatchDialog; each tells it the device (two or
		/// four) and the calibration (ZERO for Cal A, ONE for Cal B) before switching to it.
		/// </summary>
		private void device2MatchInfoButtonCalA_Click(object sender, System.EventArgs e)
		{
			this.subDialogName = "UserDefineMatchDialog";
			((UserDefineMatchDlg)this.DialogCollections[this.subDialogName]).SetDeviceNumAndCalNum(MTEnum.LRXDevicesNum.TWO, MTEnum.CalNum.ZERO);
			changeDialog_Click(sender, e);
		}

		private void device4MatchInfoButtonCalA_Click(object sender, System.EventArgs e)
		{
			this.subDialogName = "UserDefineMatchDialog";
			((UserDefineMatchDlg)this.DialogCollections[this.subDialogName]).SetDeviceNumAndCalNum(MTEnum.LRXDevicesNum.FOUR, MTEnum.CalNum.ZERO);
			changeDialog_Click(sender, e);
		}

		private void device4MatchInfoButtonCalB_Click(object sender, System.EventArgs e)
		{
			this.subDialogName = "UserDefineMatchDialog";
			((UserDefineMatchDlg)this.DialogCollections[this.subDialogName]).SetDeviceNumAndCalNum(MTEnum.LRXDevicesNum.FOUR, MTEnum.CalNum.ONE);
			changeDialog_Click(sender, e);
		}

		private void device2MatchInfoButtonCalB_Click(object sender, System.EventArgs e)
		{
			this.subDialogName = "UserDefineMatchDialog";
			((UserDefineMatchDlg)this.DialogCollections[this.subDialogName]).SetDeviceNumAndCalNum(MTEnum.LRXDevicesNum.TWO, MTEnum.CalNum.ONE);
			changeDialog_Click(sender, e);
		}
		
		/// <summary>
		/// Adds nothing to the base behaviour.
		/// </summary>
		protected override void changeDialog_Click(object sender, System.EventArgs e)
		{
			base.changeDialog_Click(sender, e);
		}

		/// <summary>
		/// The computed value lands in the text box that updateLRXParamsCalB parses when the
		/// recommended value is used. With device 4 on index 0, a warning appears only if device 2
		/// is also on index 0 and the just-computed upper frequency is below the lower one. Any
		/// other device 4 choice always warns.
		/// </summary>
		private void calculateButtonCalB_Click(object sender, System.EventArgs e)
		{
			this.bandBreakPtValueTextBoxCalB.Text = calculateBreakPointFreqCalB().ToString();

            if (device4TypeSelCalB.SelectedIndex == 0)
            {
                if (device2TypeSelCalB.SelectedIndex == 0)
    			    if (this.UpperFreqCalB < this.LowerFreqCalB)
        			    MessageBox.Show(this, "Line length entered may not be optimal.", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
                MessageBox.Show(this, "Devices selected may not be optimal for LRX method.", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		private void calculateButtonCalA_Click(object sender, System.EventArgs e)
		{
			this.bandBreakPtValueTextBoxCalA.Text = calculateBreakPointFreqCalA().ToString();
            if (device4TypeSelCalA.SelectedIndex == 0)
            {
                if (device2TypeSelCalA.SelectedIndex == 0)
    			    if (this.UpperFreqCalA < this.LowerFreqCalA)
        			    MessageBox.Show(this, "Line length entered may not be optimal.", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
                MessageBox.Show(this, "Devices selected may not be optimal for LRX method.", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

        /// <summary>
        /// With device 4 on index 0, the lower length is the gap between device 4 and a reference
        /// line, which is device 3 on index 0 and device 1 otherwise. If device 2 is also on index
        /// 0, the upper length is the gap between devices 2 and 1. When device 2 is not on index 0,
        /// only 25/(3*lower) is used and the stored frequency fields are left unchanged. When
        /// device 4 is not on index 0, the sweep's centre frequency divided by 1e9 is used instead.
        /// </summary>
        protected double calculateBreakPointFreqCalA()
        {
            double breakPointFreq = 0;
            if (this.device4TypeSelCalA.SelectedIndex == 0)
            {
                decimal tmpLineLength = 0;
                if (this.device3TypeSelCalA.SelectedIndex == 0)
                    tmpLineLength = this.device3LineLengthCalAPE.Value;
                else if (this.device3TypeSelCalA.SelectedIndex == 1)
                    tmpLineLength = this.device1LineLengthCalAPE.Value;
                else
                    tmpLineLength = this.device1LineLengthCalAPE.Value;
                // Lengths are decimals; the gap is taken as an absolute value so that the order of
                // the entries does not matter.
                double lowerLength = System.Convert.ToDouble(Math.Abs(this.device4LineLengthCalAPE.Value - tmpLineLength));

                if (this.device2TypeSelCalA.SelectedIndex == 0)
                {
                    double upperLength = System.Convert.ToDouble(Math.Abs(this.device2LineLengthCalAPE.Value - this.device1LineLengthCalAPE.Value));
                    // The swap makes upperLength the larger gap. For example, gaps of 50 and 10
                    // become upper 50 and lower 10.
                    if (lowerLength > upperLength)
                    {
                        double tmp = upperLength;
                        upperLength = lowerLength;
                        lowerLength = tmp;
                    }
                    // Continuing that example: upper frequency = 400/150 ≈ 2.667 and lower
                    // frequency = 25/30 ≈ 0.833, and their geometric mean gives about 1.4907. The
                    // upper frequency falls below the lower one only when the larger gap exceeds
                    // 16 times the smaller, which triggers the warning. A zero gap divides a
                    // double by zero and yields infinity rather than throwing.
                    this.upperFreqCalA = (double)400 / (3 * upperLength);
                    this.lowerFreqCalA = (double)25 / (3 * lowerLength);
                    breakPointFreq = System.Math.Sqrt(this.upperFreqCalA * this.lowerFreqCalA);
                }
                else
                {
                    breakPointFreq = (double)25 / (3 * lowerLength);
                }
            }
            else
                breakPointFreq = CurrentApp.LinearFrequencySweep.Frequency.CenterFreq / 1000000000;
            // Rounded to 9 decimal places before being shown in the text box.
            return Math.Round(breakPointFreq, 9);
        }

        /// <summary>
        /// Same calculation as calculateBreakPointFreqCalA on the Cal B controls, storing
        /// upperFreqCalB and lowerFreqCalB for the Cal B calculate handler.
        /// </summary>
        protected double calculateBreakPointFreqCalB()
        {
            double breakPointFreq = 0;
            if (this.device4TypeSelCalB.SelectedIndex == 0)
            {
                decimal tmpLineLength = 0;
                if (this.device3TypeSelCalB.SelectedIndex == 0)
                    tmpLineLength = this.device3LineLengthCalBPE.Value;
                else if (this.device3TypeSelCalB.SelectedIndex == 1)
                    tmpLineLength = this.device1LineLengthCalBPE.Value;
                else
                    tmpLineLength = this.device1LineLengthCalBPE.Value;
                double lowerLength = System.Convert.ToDouble(Math.Abs(this.device4LineLengthCalBPE.Value - tmpLineLength));

                if (this.device2TypeSelCalB.SelectedIndex == 0)
                {
                    double upperLength = System.Convert.ToDouble(Math.Abs(this.device2LineLengthCalBPE.Value - this.device1LineLengthCalBPE.Value));
                    if (lowerLength > upperLength)
                    {
                        double tmp = upperLength;
                        upperLength = lowerLength;
                        lowerLength = tmp;
                    }
                    this.upperFreqCalB = (double)400 / (3 * upperLength);
                    this.lowerFreqCalB = (double)25 / (3 * lowerLength);
                    breakPointFreq = System.Math.Sqrt(this.upperFreqCalB * this.lowerFreqCalB);
                }
                else
                {
                    breakPointFreq = (double)25 / (3 * lowerLength);
                }
            }
            else
                breakPointFreq = CurrentApp.LinearFrequencySweep.Frequency.CenterFreq / 1000000000;
            return Math.Round(breakPointFreq, 9);
        }

        /// <summary>
        /// These getters return whatever the last break-point calculation on the matching tab
        /// stored.
        /// </summary>
        private double UpperFreqCalA
        {
            get{return this.upperFreqCalA;}
        }
        private double LowerFreqCalA
        {
            get{return this.lowerFreqCalA;}
        }
        private double UpperFreqCalB
        {
            get{return this.upperFreqCalB;}
        }
        private double LowerFreqCalB
        {
            get{return this.lowerFreqCalB;}
        }

        /// <summary>
        /// Rebuilds the device 3 and band 1 reflection combos to match device 2's type. With device
        /// 2 as a line (index 0), device 3 may reuse device 2 but "Use both" is dropped. Otherwise
        /// device 3 loses "Use device 2" and the reflection combo gains "Use both".
        /// </summary>
        private void device2TypeSelCalA_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int tmpDev3SelIndex;
            // Index 2 maps to 0 because the rebuilt list may have only two entries. The mapping
            // applies in both branches, so an index-2 choice resets to 0 even when that entry
            // still exists.
            if (2 == this.device3TypeSelCalA.SelectedIndex)
                tmpDev3SelIndex = 0;
            else
                tmpDev3SelIndex = this.device3TypeSelCalA.SelectedIndex;
            
            int tmpSelIndex;
            if (2 == this.typeOfReflectionB1CalA.SelectedIndex)
                tmpSelIndex = 0;
            else
                tmpSelIndex = this.typeOfReflectionB1CalA.SelectedIndex;

            if (0 == this.device2TypeSelCalA.SelectedIndex)
            {
                //Show the Line 2 entries
                this.setDevice2Line(true, MTEnum.CalNum.ZERO);
                // Clearing Items drops the selection, so the saved indexes are reapplied after the
                // lists are refilled.
                this.device3TypeSelCalA.Items.Clear();
                this.typeOfReflectionB1CalA.Items.Clear();
                this.device3TypeSelCalA.Items.AddRange(new object[] { "Use new line", "Use device 1", "Use device 2" });
                this.typeOfReflectionB1CalA.Items.AddRange(new object[] { "Use Short-like component", "Use Open-like component"});               
            }
            else
            {
                //Hide Line 2  inputs
                this.setDevice2Line(false, MTEnum.CalNum.ZERO);
                this.device3TypeSelCalA.Items.Clear();
                this.typeOfReflectionB1CalA.Items.Clear();
                this.device3TypeSelCalA.Items.AddRange(new object[] { "Use new line", "Use device 1" });
                this.typeOfReflectionB1CalA.Items.AddRange(new object[] { "Use Short-like component", "Use Open-like component", "Use both" });
            }

            // Restores each selection, using the index adjusted above so that it stays within the
            // new item count.
            this.device3TypeSelCalA.SelectedIndex = tmpDev3SelIndex;
            this.typeOfReflectionB1CalA.SelectedIndex = tmpSelIndex;
        }
    }
}
