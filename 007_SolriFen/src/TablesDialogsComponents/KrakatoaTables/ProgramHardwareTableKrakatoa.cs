/*
 * Keeps the hardware settings shown on this table control in step with the middle-tier objects
 * FreqTableControl, Troubleshooting and GainRanging, and with attenuator events. Data moves in two
 * directions. Middle-tier events are re-posted to the UI thread with BeginInvoke, and the handler
 * raises doNotUpdateMT around an update* helper so that the control events it triggers do not
 * write the value back. User-driven handlers skip their middle-tier writes while doNotUpdateMT is
 * set, and they set SendCommit in a finally block. Rows 0 to 3 of the IF grid map to channels A1,
 * A2, B1 and B2, so initializeIFPage must add those rows before updateIFLocalVariables fills them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using AC_DisplayControl;
using SolriFen.TablesDialogsComponents.Tables;
using SolriFen.Utilities;
using AC_MiddleTier;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;

namespace SolriFen.TablesDialogsComponents.KrakatoaTables
{
	public partial class ProgramHardwareTableKrakatoa : SolriFen.TablesDialogsComponents.Tables.BaseTableControl
	{
		private void systemFreqIndexSel_TextChanged(object sender, System.EventArgs e)
		{
			// Off the UI thread, the same handler is queued with BeginInvoke, which returns at
			// once; the real work runs later on the UI thread.
			if (this.InvokeRequired)
			{
				BeginInvoke(new systemFreqIndexSelTextChangedInvoke(systemFreqIndexSel_TextChanged), new object[]{sender, e});
			}
			else
			{
				try
				{
					if (! doNotUpdateMT)
					{
						// A value outside the spinner's range is ignored, so updateFreqValue never
						// sees an index the selector does not allow.
						if (systemFreqIndexSel.Value >= systemFreqIndexSel.Minimum && systemFreqIndexSel.Value <= systemFreqIndexSel.Maximum)
						{
							updateFreqValue();
						}					
					}
				}
				catch (Exception ex)
				{
					WriteErrorToEventLog (ex.Message);
				}
                finally
                {
                    // The finally block sets SendCommit even when doNotUpdateMT suppressed the
                    // update or an exception was logged.
                    SendCommit = true;
                }
			}
		}

		private void updateFreqValue()
		{
			// The selector is 1-based and FreqIndex is 0-based; for example, a selector value of 3
			// becomes index 2. A value that does not fit Int16 throws, and the caller catches and
			// logs it.
			Int16 freqIdx = Convert.ToInt16(systemFreqIndexSel.Value - 1);
			// FreqIndex is assigned only when it differs, so repeated text events with the same
			// value leave FreqTableControl untouched.
			if (freqIdx != this.FreqTableControl.FreqIndex)
			{
				this.FreqTableControl.FreqIndex = freqIdx;
			}
			// The group box caption is rebuilt from FreqToProgram after the index change, so the
			// caption reflects the frequency that FreqTableControl now reports.
			freqTableGroupBox.Text = "Frequency Table ( System Freq = " + GetFreqValWithFreqBlankingCheck((double)ConvertTOMHz(this.FreqTableControl.FreqToProgram)) + " MHz )";
		}

		private void srcTablePE_TextChanged(object sender, System.EventArgs e)
		{
			if (this.InvokeRequired)
			{
				// Same marshalling pattern as the other handlers; on the UI thread, SendCommit is
				// set in the finally block.
				BeginInvoke(new srcTablePETextChangedInvoke(srcTablePE_TextChanged), new object[]{sender, e});
			}
			else
			{
				decimal idxDec = ((TextBoxComponents.CustomTextBox)sender).Value;
				try
				{
					if (! doNotUpdateMT)
					{
					}
				}
				catch (Exception ex)
				{
					WriteErrorToEventLog (ex.Message);
				}
                finally
                {
                    SendCommit = true;
                }
			}
		}

		private void srcTableCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.InvokeRequired)
			{
				// Same marshalling pattern as the other handlers; on the UI thread, SendCommit is
				// set in the finally block.
				BeginInvoke(new srcTableCheckBoxCheckedChangedInvoke(srcTableCheckBox_CheckedChanged), new object[]{sender, e});
			}
			else
			{
				bool isChecked = ((CheckBox)sender).Checked;
				try
				{
					if (! doNotUpdateMT)
					{	}
				}
				catch (Exception ex)
				{
					WriteErrorToEventLog (ex.Message);
				}
                finally
                {
                    SendCommit = true;
                }
			}
		}

	
		private void releaseHoldButton_Click(object sender, System.EventArgs e)
		{
			// Passes false to setFreqTableMode.
			setFreqTableMode(false);
		}
		#region Save Freq Table to Hard Drive
		private String DataPath
		{
			get
			{
				// The path is built by appending the "\Data" subfolder to
				// SystemControl.SystemPath.DefaultData.
				return SystemControl.SystemPath.DefaultData + @"\Data";
			}
		}
		
		private void saveButton_Click(object sender, System.EventArgs e)
		{
			// The folder is created first so the dialog's InitialDirectory points at a directory
			// that exists.
			if ( ! System.IO.Directory.Exists( DataPath ) )
			{
				System.IO.Directory.CreateDirectory( DataPath );
			}
			saveFileDialog1.InitialDirectory = DataPath;
			
			saveFileDialog1.FileName = "FreqTable.sft";
			saveFileDialog1.Filter = "SingleFreqTable Files (.sft)|*.sft";	
			saveFileDialog1.FilterIndex = 1;
			// With OverwritePrompt set, the dialog asks for confirmation before the user picks an
			// existing .sft file.
			saveFileDialog1.OverwritePrompt = true;
			try
			{
				// The on-screen keyboard is opened before the modal dialog, and the outer finally
				// closes it whether the dialog returns, is cancelled or throws.
				OnScreenKeyBoardWrapper.Instance.DisplayKeyboard();
				if( saveFileDialog1.ShowDialog() != DialogResult.Cancel )
				{
					try
					{
					}
					catch( System.IO.IOException IOerr )
					{	
						MessageBox.Show( this, IOerr.Message, @"", 
							MessageBoxButtons.OK, MessageBoxIcon.Stop );
					}
					catch( Exception ex )
					{	
						WriteErrorToEventLog ("SaveFreqTableError: " + ex.Message);
					}
                    finally
                    {
                        // SendCommit is set only when the dialog was not cancelled, because the
                        // whole inner block sits inside that check.
                        SendCommit = true;
                    }
				}
			}
			finally
			{
				OnScreenKeyBoardWrapper.Instance.CloseKeyBoard();
			}
		}
		#endregion Save Freq Table to Hard Drive

		#region IFCalibration and GainRanging
		private void IFPage_Enter(object sender, System.EventArgs e)
		{
		}

		private void IFPage_Leave(object sender, System.EventArgs e)
		{
		}
		#region Public Properties
		private void GainRanging_IFAttenuatorChangedEvent(object sender, TwoParamEventArgs<ushort, GainRangingChannelEnum> e)
		{
			// UPDATE THE INF DISPLAY ACCORDINGLY
		    if (this.InvokeRequired)
			{
				// The handler receives e.Arg1 as the attenuator value and e.Arg2 as the channel.
				// It raises doNotUpdateMT so the grid's CellValueChanged handler does not write
				// the value back to GainRanging. Every update helper catches its own exceptions,
				// so the flag is reset afterwards.
				this.BeginInvoke(new GainRangingIFAttenuatorChangedInvoke(GainRanging_IFAttenuatorChangedEvent), new object[]{sender,  e});
			}
			else
			{
                doNotUpdateMT = true;
                updateIFAttenu(e.Arg1, e.Arg2);
                doNotUpdateMT = false;
            }
        }

		private void GainRanging_IFGainRangingValueChangedEvent(object sender, TwoParamEventArgs<ushort, GainRangingChannelEnum> e)
		{
			if (this.InvokeRequired)
			{
				// Same pattern as the attenuator event, but it writes the gain-ranging value into
				// column 1 of the channel's grid row.
				this.BeginInvoke(new GainRangingIFGainRangingValueChangedInvoke(GainRanging_IFGainRangingValueChangedEvent), new object[]{sender,  e});
			}
			else
			{
                doNotUpdateMT = true;
                updateGainRangingValue(e.Arg1, e.Arg2);
                doNotUpdateMT = false;
            }
        }

		private void GainRanging_AutoGainRangingEnabledChangedEvent(object sender, ThreeParamEventArgs<bool> e)
		{
			// UPDATE THE INF DISPLAY ACCORDINGLY
			if (this.InvokeRequired)
			{
				// Raising doNotUpdateMT stops autoGainRangingCheckBox_CheckedChanged from echoing
				// the new state back to GainRanging. updateGainRangingEn also enables or disables
				// the grid itself.
				this.BeginInvoke(new GainRangingAutoGainRangingEnabledChangedInvoke(GainRanging_AutoGainRangingEnabledChangedEvent), new object[]{sender,  e});
			}
			else
			{
                doNotUpdateMT = true;
                updateGainRangingEn(e.ParamValue);
                doNotUpdateMT = false;
            }
        }

		private void Troubleshooting_IFMeasPathEnabledChange(object sender, OneParamEventArg<bool> e)
		{
			// UPDATE THE INF DISPLAY ACCORDINGLY
			if (this.InvokeRequired)
			{
				// This event is routed through updateIFCalPathEn, which sets the checkbox to the
				// opposite of the flag; the checkbox means the calibration path is on when the
				// measurement path is off.
				this.BeginInvoke(new TroubleshootingIFMeasPathEnabledChangeInvoke(Troubleshooting_IFMeasPathEnabledChange), new object[]{sender,  e});
			}
			else
			{
                doNotUpdateMT = true;
                updateIFCalPathEn(e.Arg1);
                doNotUpdateMT = false;
            }
        }

		private void Troubleshooting_IFMeasMuxInputModeChange(object sender, OneParamEventArg<IFMeasBandEnum> e)
		{
			// UPDATE THE INF DISPLAY ACCORDINGLY
			if (this.InvokeRequired)
			{
				// Selecting the matching radio button while doNotUpdateMT is raised keeps
				// InputIFRadioButton_Click's middle-tier write from running if it fires.
				this.BeginInvoke(new TroubleshootingIFMeasMuxInputModeChangeInvoke(Troubleshooting_IFMeasMuxInputModeChange), new object[]{sender,  e});
			}
			else
			{
                doNotUpdateMT = true;
                updateIFInputMux(e.Arg1);
                doNotUpdateMT = false;
            }
        }

		private void Troubleshooting_IFAnalogDigitalFreqChange(object sender, OneParamEventArg<IFAnalogDigitalFreqEnum> e)
		{
			// UPDATE THE INF DISPLAY ACCORDINGLY
			if (this.InvokeRequired)
			{
				// Same pattern as the other Troubleshooting events: the matching frequency radio
				// button is selected, and an unknown value falls back to the auto button.
				this.BeginInvoke(new TroubleshootingIFAnalogDigitalFreqChangeInvoke(Troubleshooting_IFAnalogDigitalFreqChange), new object[]{sender,  e});
			}
			else
			{
                doNotUpdateMT = true;
                updateIFADFreq(e.Arg1);
                doNotUpdateMT = false;
            }
        }

		private void Troubleshooting_IFAmpLowGainEnabledChange(object sender, OneParamEventArg<bool> e)
		{
			// UPDATE THE INF DISPLAY ACCORDINGLY
			if (this.InvokeRequired)
			{
				// Both amplifier radio buttons are set explicitly by updateIFAmpState, so the pair
				// stays consistent even if they do not share a container.
				this.BeginInvoke(new TroubleshootingIFAmpLowGainEnabledChangeInvoke(Troubleshooting_IFAmpLowGainEnabledChange), new object[]{sender,  e});
			}
			else
			{
                doNotUpdateMT = true;
                updateIFAmpState(e.Arg1);
                doNotUpdateMT = false;
            }
        }

		private void Troubleshooting_AntiAliasFilteringValueChange(object sender, OneParamEventArg<ushort> e)
		{
			// UPDATE THE INF DISPLAY ACCORDINGLY
			if (this.InvokeRequired)
			{
				// The new value lands in AntiAlisFilterPE; with doNotUpdateMT raised,
				// AntiAlisFilterPE_TextChanged does not send it back.
				this.BeginInvoke(new TroubleshootingAntiAliasFilteringValueChangeInvoke(Troubleshooting_AntiAliasFilteringValueChange), new object[]{sender,  e});
			}
			else
			{
                doNotUpdateMT = true;
                updateAntiAlisFilterValue(e.Arg1);
                doNotUpdateMT = false;
            }
        }

		private void Troubleshooting_AntiAliasFilteringEnabledChange(object sender, OneParamEventArg<bool> e)
		{
			// UPDATE THE INF DISPLAY ACCORDINGLY
			if ( this.InvokeRequired)
			{
				// Switching between auto and force-write also enables or disables the value box,
				// through updateAutoAntiAlisFilterEnable.
				this.BeginInvoke(new TroubleshootingAntiAliasFilteringEnabledChangeInvoke(Troubleshooting_AntiAliasFilteringEnabledChange), new object[]{sender,  e});
			}
			else
			{
                doNotUpdateMT = true;
                updateAutoAntiAlisFilterEnable(e.Arg1);
                doNotUpdateMT = false;
            }
        }
        #endregion

        #region Private Helper Methods
        #region Initialize/Update Methods

		private void initializeIFPage()
		{
			try
			{
				// Exactly four rows are added, one per channel, matching the indexes used by
				// getIFTableRowIndex and GetGRChannelEnum.
				IFDataGridView.Rows.Add(4);
				IFDataGridView.RowHeadersWidth = 60;
			}
			catch (Exception err)
			{
				WriteErrorToEventLog(err.Message);
			}
		}

		private void updateIFLocalVariables()
		{
			try
			{
				// Row headers follow the order of getIFTableRowIndex: a1, a2, b1 and b2 for rows 0
				// to 3.
				IFDataGridView.Rows[0].HeaderCell.Value = "a1";
				IFDataGridView.Rows[1].HeaderCell.Value = "a2";
				IFDataGridView.Rows[2].HeaderCell.Value = "b1";
				IFDataGridView.Rows[3].HeaderCell.Value = "b2";
                // Every IF control is refreshed from the current middle-tier values,
                // Troubleshooting first and then GainRanging per channel, so the page matches the
                // hardware when this is called.
                updateAutoAntiAlisFilterEnable(Troubleshooting.AntiAliasFilteringEnabled);
                updateAntiAlisFilterValue(Troubleshooting.AntiAliasFilteringValue);
                updateIFInputMux(Troubleshooting.IFMeasMuxInputMode);
                updateIFCalPathEn(Troubleshooting.IFMeasPathEnabled);
                updateIFAmpState(Troubleshooting.IFAmpLowGainEnabled);
                updateIFADFreq(Troubleshooting.IFAnalogDigitalFreq);
                updateGainRangingEn(GainRanging.AutoGainRangingEnabled);
                updateIFAttenu(GainRanging[GainRangingChannelEnum.CHAN_A1].IFAttenValue, GainRangingChannelEnum.CHAN_A1);
                updateIFAttenu(GainRanging[GainRangingChannelEnum.CHAN_A2].IFAttenValue, GainRangingChannelEnum.CHAN_A2);
                updateIFAttenu(GainRanging[GainRangingChannelEnum.CHAN_B1].IFAttenValue, GainRangingChannelEnum.CHAN_B1);
                updateIFAttenu(GainRanging[GainRangingChannelEnum.CHAN_B2].IFAttenValue, GainRangingChannelEnum.CHAN_B2);
                updateGainRangingValue(GainRanging[GainRangingChannelEnum.CHAN_A1].IFGainRangingValue, GainRangingChannelEnum.CHAN_A1);
                updateGainRangingValue(GainRanging[GainRangingChannelEnum.CHAN_A2].IFGainRangingValue, GainRangingChannelEnum.CHAN_A2);
                updateGainRangingValue(GainRanging[GainRangingChannelEnum.CHAN_B1].IFGainRangingValue, GainRangingChannelEnum.CHAN_B1);
                updateGainRangingValue(GainRanging[GainRangingChannelEnum.CHAN_B2].IFGainRangingValue, GainRangingChannelEnum.CHAN_B2);
			}
			catch (Exception err)
			{
				WriteErrorToEventLog(err.Message);
			}
		}

        private void updateAutoAntiAlisFilterEnable(bool filterEn)
        {
            try
            {
                // In auto mode the value box is disabled because the value is not user-set; in
                // force-write mode it is enabled for entry.
                if (filterEn)
                {
                    autoAntiAlisFilterRadioButton.Checked = true;
                    AntiAlisFilterPE.Enabled = false;
                }
                else
                {
                    forceWriteAntiAlisFilterRadioButton.Checked = true;
                    AntiAlisFilterPE.Enabled = true;
                }
            }
            catch (Exception err)
            {
                WriteErrorToEventLog(err.Message);
            }
        }

		private void updateAntiAlisFilterValue(ushort filterValue)
		{
			try
			{
				// Only the displayed value changes here; the write to Troubleshooting happens in
				// AntiAlisFilterPE_TextChanged when doNotUpdateMT is clear.
				AntiAlisFilterPE.Value = Convert.ToDecimal( filterValue );
			}
			catch (Exception err)
			{
				WriteErrorToEventLog(err.Message);
			}
		
		}

        private void updateIFInputMux(IFMeasBandEnum IFBand)
        {
            try
            {
                // There is no default branch, so an enum value outside these four cases leaves the
                // current radio selection as it was.
                switch (IFBand)
                {
                    case IFMeasBandEnum.AUTO_MODE:
                        autoInputIFRadioButton.Checked = true;
                        break;
                    case IFMeasBandEnum.EXT_INPUT_MODE:
                        inputExtIFRadioButton.Checked = true;
                        break;
                    case IFMeasBandEnum.HIGH_BAND_MODE:
                        InputHighBandIFRadioButton.Checked = true;
                        break;
                    case IFMeasBandEnum.LOW_BAND_MODE:
                        inputLowBandIFRadioButton.Checked = true;
                        break;
                }
            }
            catch (Exception err)
            {
                WriteErrorToEventLog(err.Message);
            }

        }

        private void updateIFCalPathEn(bool measPathOn)
        {
            try
            {
                // The mapping is inverted: the checkbox is checked when the measurement path is
                // disabled. IFCalPathONcheckBox_CheckedChanged applies the same inversion in
                // reverse.
                if (measPathOn)
                {
                    IFCalPathONcheckBox.Checked = false;
                }
                else
                {
                    IFCalPathONcheckBox.Checked = true;
                }
            }
            catch (Exception err)
            {
                WriteErrorToEventLog(err.Message);
            }
        }

        private void updateIFAmpState(bool isLowGain)
        {
            try
            {
                if (isLowGain)
                {
                    IFAmpLowGainRadioButton.Checked = true;
                    IFAmpHighGainRadioButton.Checked = false;
                }
                else
                {
                    IFAmpLowGainRadioButton.Checked = false;
                    IFAmpHighGainRadioButton.Checked = true;
                }
            }
            catch (Exception err)
            {
                WriteErrorToEventLog(err.Message);
            }
            
        }

        private void updateIFADFreq(IFAnalogDigitalFreqEnum IFfreq)
        {
            try
            {
                switch (IFfreq)
                {
                    case IFAnalogDigitalFreqEnum.AUTO_MODE:
                        autoIFCalFreqRadioButton.Checked = true;
                        break;
                    case IFAnalogDigitalFreqEnum.IF_10P7:
                        IF10pt7MRadioButton.Checked = true;
                        break;
                    case IFAnalogDigitalFreqEnum.IF_12:
                        IF12MRadioButton.Checked = true;
                        break;
                    case IFAnalogDigitalFreqEnum.IF_12P35:
                        IF12pt35MRadioButton.Checked = true;
                        break;
                    case IFAnalogDigitalFreqEnum.IF_13P65:
                        IF13pt65MRadioButton.Checked = true;
                        break;
                    case IFAnalogDigitalFreqEnum.IF_13P8:
                        IF13pt8MRadioButton.Checked = true;
                        break;
                    case IFAnalogDigitalFreqEnum.IF_16:
                        IF16MRadioButton.Checked = true;
                        break;
                    // Any unlisted frequency value shows as auto, matching the fallback that
                    // IFADRadioButton_Click uses when it writes.
                    default:
                        autoIFCalFreqRadioButton.Checked = true;
                        break;
                }
            }
            catch (Exception err)
            {
                WriteErrorToEventLog(err.Message);
            }
        }



		private void updateGainRangingEn(bool GREn)
		{
			try
			{
				// With auto gain ranging on, the grid is disabled and greyed because the middle
				// tier owns the values; turning it off re-enables the grid with white cells.
				if (GREn)
				{
					autoGainRangingCheckBox.Checked = true;
                    IFDataGridView.Enabled = false;
                    changeTableColor(Color.LightGray);
                }
				else
				{
					autoGainRangingCheckBox.Checked = false;
                    IFDataGridView.Enabled = true;
                    changeTableColor(Color.White);
                }
			}
			catch (Exception err)
			{
				WriteErrorToEventLog(err.Message);
			}
		}

        private void updateIFAttenu(ushort isIFAttenuOn, GainRangingChannelEnum GRChannel)
        {
            try
            {
                // Convert.ToBoolean maps 0 to false and any non-zero value to true, so for example
                // 1 or 5 both show the checkbox ticked.
                IFDataGridView.Rows[getIFTableRowIndex(GRChannel)].Cells[0].Value = Convert.ToBoolean(isIFAttenuOn);
            }
            catch (Exception err)
            {
                WriteErrorToEventLog(err.Message);
            }
        }

        private void updateGainRangingValue(ushort GRValue, GainRangingChannelEnum GRChannel)
        {
            try
            {
                // Column 1 holds the gain value as a decimal; column 0 holds the attenuator
                // checkbox.
                IFDataGridView.Rows[getIFTableRowIndex(GRChannel)].Cells[1].Value = Convert.ToDecimal(GRValue);
            }
            catch (Exception err)
            {
                WriteErrorToEventLog(err.Message);
            }
        }

        #endregion 

        #region Value Change handlers 
        private int getIFTableRowIndex(GainRangingChannelEnum GRChannel)
        {
            // An unmatched channel keeps the initial 0, so it is shown on the a1 row.
            int chanSel = 0;
            try
            {
                switch (GRChannel)
                {
                    case GainRangingChannelEnum.CHAN_A1:
                        chanSel = 0;
                        break;
                    case GainRangingChannelEnum.CHAN_A2:
                        chanSel = 1;
                        break;
                    case GainRangingChannelEnum.CHAN_B1:
                        chanSel = 2;
                        break;
                    case GainRangingChannelEnum.CHAN_B2:
                        chanSel = 3;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception err)
            {
                WriteErrorToEventLog(err.Message);
            }
            return chanSel;

        }
        /// <summary>
        /// CheckedChanged fires on this button both when it is checked and when it is unchecked
        /// because force-write was chosen, so this one handler covers both modes.
        /// </summary>
        private void autoAntiAlisFilterRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new autoAntiAlisFilterRadioButtonCheckedChangedInvoke(autoAntiAlisFilterRadioButton_CheckedChanged), new object[]{sender,  e});
			}
			else
			{
				try
				{
					if(!doNotUpdateMT)
					{
						if (autoAntiAlisFilterRadioButton.Checked)
						{//auto
							Troubleshooting.AntiAliasFilteringEnabled = true;
                            AntiAlisFilterPE.Enabled = false;
                        }
						else
						{//force write				
							Troubleshooting.AntiAliasFilteringEnabled = false;
							AntiAlisFilterPE.Enabled = true;
							// Entering force-write mode also sends the value already in the box,
							// so the hardware gets a value at once without waiting for an edit. A
							// negative value or one above 65535 makes Convert.ToUInt16 throw; it
							// is logged and SendCommit is still set.
							Troubleshooting.AntiAliasFilteringValue = Convert.ToUInt16(AntiAlisFilterPE.Value);
						}
					}
				}
				catch (Exception err)
				{
					WriteErrorToEventLog(err.Message);
				}
                finally
                {
                    SendCommit = true;
                }
			}
		}

		private void AntiAlisFilterPE_TextChanged(object sender, System.EventArgs e)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new AntiAlisFilterPETextChangedInvoke(AntiAlisFilterPE_TextChanged), new object[]{sender,  e});
			}
			else
			{
				try
				{
					if(!doNotUpdateMT)
					{
						// Every edit while doNotUpdateMT is clear is written straight through; the
						// same UInt16 conversion limits apply.
						Troubleshooting.AntiAliasFilteringValue = Convert.ToUInt16(AntiAlisFilterPE.Value);
					}
				}
				catch (Exception err)
				{
					WriteErrorToEventLog(err.Message);
				}
                finally
                {
                    SendCommit = true;
                }
			}
		}

		/// <summary>
		/// This handler has no InvokeRequired check and is attached to several radio buttons. It
		/// tells them apart by the control's Name, so renaming a button sends it to the default
		/// branch, which selects AUTO_MODE.
		/// </summary>
		private void InputIFRadioButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				string IFBandSel = ((RadioButton)sender).Name;
				if (!doNotUpdateMT)
				{
					switch (IFBandSel)
					{
						case "autoInputIFRadioButton":
							Troubleshooting.IFMeasMuxInputMode = IFMeasBandEnum.AUTO_MODE;
							break;
						case "InputHighBandIFRadioButton":
							Troubleshooting.IFMeasMuxInputMode = IFMeasBandEnum.HIGH_BAND_MODE;
							break;
						case "inputLowBandIFRadioButton":
							Troubleshooting.IFMeasMuxInputMode = IFMeasBandEnum.LOW_BAND_MODE;
							break;
						case "inputExtIFRadioButton":
							Troubleshooting.IFMeasMuxInputMode = IFMeasBandEnum.EXT_INPUT_MODE;
							break;
						default:
							Troubleshooting.IFMeasMuxInputMode = IFMeasBandEnum.AUTO_MODE;
							break;
					}
				}
			}
			catch (Exception err)
			{
				WriteErrorToEventLog(err.Message);
			}
            finally
            {
                SendCommit = true;
            }


		}

		private void IFCalPathONcheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new IFCalPathONcheckBoxCheckedChangedInvoke(IFCalPathONcheckBox_CheckedChanged), new object[]{sender,  e});
			}
			else
			{
				try
				{
					if (! doNotUpdateMT)
					{
						// Checked means the calibration path is on, so the measurement path is
						// disabled; this mirrors updateIFCalPathEn.
						if (((CheckBox)sender).Checked)
						{
							Troubleshooting.IFMeasPathEnabled = false;
						}
						else
						{
							Troubleshooting.IFMeasPathEnabled = true;
						}
					}
				}
				catch (Exception err)
				{
					WriteErrorToEventLog(err.Message);
				}
                finally
                {
                    SendCommit = true;
                }
			}
		}

		private void IFAmpLowGainRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new IFAmpLowGainRadioButtonCheckedChangedInvoke(IFAmpLowGainRadioButton_CheckedChanged), new object[]{sender,  e});
			}
			else
			{
				try
				{
					if (!doNotUpdateMT)
					{
						// Low-gain unchecked is treated as high gain, because this handler also
						// fires when the high-gain button takes the selection.
						if (IFAmpLowGainRadioButton.Checked)
						{
							Troubleshooting.IFAmpLowGainEnabled = true;
						}
						else
						{
							Troubleshooting.IFAmpLowGainEnabled = false;
						}
					}
				}
				catch (Exception err)
				{
					WriteErrorToEventLog(err.Message);
				}
                finally
                {
                    SendCommit = true;
                }

            }
		}

		private void IFADRadioButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Like InputIFRadioButton_Click, the button is identified by its Name string, and
				// any unmatched name writes AUTO_MODE.
				string IFADfreqenceSel = ((RadioButton)sender).Name;

				if (!doNotUpdateMT)
				{
					switch (IFADfreqenceSel)
					{
						case "autoIFCalFreqRadioButton":
							Troubleshooting.IFAnalogDigitalFreq = IFAnalogDigitalFreqEnum.AUTO_MODE;
							break;
						case "IF12MRadioButton":
							Troubleshooting.IFAnalogDigitalFreq = IFAnalogDigitalFreqEnum.IF_12;
							break;
						case "IF12pt35MRadioButton":
							Troubleshooting.IFAnalogDigitalFreq = IFAnalogDigitalFreqEnum.IF_12P35;
							break;
						case "IF13pt65MRadioButton":
							Troubleshooting.IFAnalogDigitalFreq = IFAnalogDigitalFreqEnum.IF_13P65;
							break;
						case "IF13pt8MRadioButton":
							Troubleshooting.IFAnalogDigitalFreq = IFAnalogDigitalFreqEnum.IF_13P8;
							break;
						case "IF16MRadioButton":
							Troubleshooting.IFAnalogDigitalFreq = IFAnalogDigitalFreqEnum.IF_16;
							break;
						case "IF10pt7MRadioButton":
							Troubleshooting.IFAnalogDigitalFreq = IFAnalogDigitalFreqEnum.IF_10P7;
							break;
						default:
							Troubleshooting.IFAnalogDigitalFreq = IFAnalogDigitalFreqEnum.AUTO_MODE;
							break;
					}
				}
			}
			catch (Exception err)
			{
				WriteErrorToEventLog(err.Message);
			}
            finally
            {
                SendCommit = true;
            }

		}

		private void autoGainRangingCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new autoGainRangingCheckBoxCheckedChangedInvoke(autoGainRangingCheckBox_CheckedChanged), new object[]{sender,  e});
			}
			else
			{
				try
				{
					if (!doNotUpdateMT)
					{
						// The grid's enabled state and colour are changed only when the
						// middle-tier write runs; while doNotUpdateMT is set, updateGainRangingEn
						// handles them instead.
						if (((CheckBox)sender).Checked)
						{
							GainRanging.AutoGainRangingEnabled = true;
                            IFDataGridView.Enabled = false;
                            changeTableColor(Color.LightGray);
                        }
						else
						{
							GainRanging.AutoGainRangingEnabled = false;
                            IFDataGridView.Enabled = true;
                            changeTableColor(Color.White);
                        }
					}
				}
				catch (Exception err)
				{
					WriteErrorToEventLog(err.Message);
				}
                finally
                {
                    SendCommit = true;
                }

            }
		}

        private void changeTableColor(Color clr)
        {
            // Every cell's back colour is set individually; with 4 rows and the grid's columns,
            // that is 4 times ColumnCount cells.
            Int32 nRows = IFDataGridView.RowCount;
            Int32 nCols = IFDataGridView.ColumnCount;
            for (Int32 rowIdx = 0; rowIdx < nRows; rowIdx++)
            {
                for (Int32 colIdx = 0; colIdx < nCols; colIdx++)
                {
                    IFDataGridView[colIdx, rowIdx].Style.BackColor = clr;
                }
            }
            // The grey state also clears CurrentCell, so no cell stays current in the disabled
            // grid.
            if (clr == Color.LightGray)
            {
                IFDataGridView.CurrentCell = null;
            }
        }

        private void IFDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new IFDataGridViewCellValueChangedInvoke(IFDataGridView_CellValueChanged), new object[]{sender,  e});
				// The return is needed because this handler has no else block; without it the code
				// below would also run off the UI thread.
				return;
			}
			if (!doNotUpdateMT)
			{
				// Events for a header carry RowIndex -1, and Rows[-1] would throw, so they are
				// skipped.
				if (e.RowIndex >= 0) // row header click send e.RowIndex = -1
				{
					try
					{
						switch (e.ColumnIndex)
						{
							case 0: // Attenuation checkbox
								// A ticked checkbox is stored as IFAttenValue 1 and an unticked
								// one as 0, which is the reverse of the mapping in updateIFAttenu.
								if (Convert.ToBoolean(IFDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value))
								{
									GainRanging[GetGRChannelEnum(e.RowIndex)].IFAttenValue = 1;//on
								}
								else
								{
									GainRanging[GetGRChannelEnum(e.RowIndex)].IFAttenValue = 0;//off
								}
								break;
							case 1: // Gain Value box
								// A null cell value converts to 0, while non-numeric text throws
								// and is logged. SendCommit is set in either case, but only for
								// data rows when doNotUpdateMT is clear.
								GainRanging[GetGRChannelEnum(e.RowIndex)].IFGainRangingValue = Convert.ToUInt16(IFDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
								break;
							default:
								break;
						}
					}
					catch (Exception err)
					{
						WriteErrorToEventLog(err.Message);
					}
                    finally
                    {
                        SendCommit = true;
                    }

                }
			}
		}
		
		private GainRangingChannelEnum GetGRChannelEnum(int rowIndex)
		{
			GainRangingChannelEnum GRChaneSelection = GainRangingChannelEnum.CHAN_A1;
			try
			{
				switch (rowIndex)
				{
					case 0:
						GRChaneSelection = GainRangingChannelEnum.CHAN_A1;
						break;
					case 1:
						GRChaneSelection = GainRangingChannelEnum.CHAN_A2;
						break;
					case 2:
						GRChaneSelection = GainRangingChannelEnum.CHAN_B1;
						break;
					case 3:
						GRChaneSelection = GainRangingChannelEnum.CHAN_B2;
						break;

					default:
						// Any row index other than 0 to 3 maps to CHAN_B2, whereas
						// getIFTableRowIndex maps an unknown channel to row 0.
						GRChaneSelection = GainRangingChannelEnum.CHAN_B2;
						break;

				}
			}
			catch (Exception err)
			{
				WriteErrorToEventLog(err.Message);
			}
			return GRChaneSelection;
		}
        #endregion
        #endregion
        #endregion

		#region AttenuationAttenuation
		private void RFControlPage_Enter(object sender, EventArgs e)
        {
            try
            {
                // The box text is replaced with the result of GetFreqValWithFreqBlankingCheck, and
                // any exception from that is ignored.
                RFSystemFreqPE.Text = GetFreqValWithFreqBlankingCheck((double)RFSystemFreqPE.Value);
            }
            catch (Exception)
            {
                //do nothing
            }
			//Freq Text freqeunce is 0 and is Blanking
			if (this.FrequencyBlanking && this.RFSystemFreqPE.Text == "XXXXXX")
			{
				// The assignment to ar is bracketed by EnableTextToolStrip(true) and
				// EnableTextToolStrip(false). It runs only when FrequencyBlanking is set and the
				// box shows "XXXXXX", and the null check skips it when ar is not assigned.
				this.EnableTextToolStrip(true);
				if (null != ar)
				{
					//The change event will not be fired in case of 0 being there in numeric,
					//Because the default dll value was 0
					ar.NumericVal = 0;
				}
				this.EnableTextToolStrip(false);
			}
		}
        #region public properties
        private void Attenuation_Port2TestAttenuatorChangeEvent(object sender, EventArgs e)
		{
			// UPDATE THE TEST ATTENUATION VALUES DISPLAY ACCORDINGLY
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new AttenuationPort2TestAttenuatorChangeInvoke(Attenuation_Port2TestAttenuatorChangeEvent), new object[]{sender,  e});
			}
			else
			{
                doNotUpdateMT = true;
                // The cast requires e to be a PortRelatedParamEventArgs<int>; the port 2 test
                // attenuator value goes to the b2 display.
                PortRelatedParamEventArgs<int> a = (PortRelatedParamEventArgs<int>)e;
                updateSAb2(a.ParamValue);
                doNotUpdateMT = false;
            }
        }

		private void Attenuation_Port2RefAttenuatorChangeEvent(object sender, EventArgs e)
		{
			// UPDATE THE TEST ATTENUATION VALUES DISPLAY ACCORDINGLY
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new AttenuationPort2RefAttenuatorChangeInvoke(Attenuation_Port2RefAttenuatorChangeEvent), new object[]{sender,  e});
			}
			else
			{
                doNotUpdateMT = true;
                // The port 2 reference attenuator value goes to the a2 display, under the same
                // doNotUpdateMT guard.
                PortRelatedParamEventArgs<int> a = (PortRelatedParamEventArgs<int>)e;
                updateSAa2(a.ParamValue);
                doNotUpdateMT = false;
            }
        }

		private void Attenuation_Port1TestAttenuatorChangeEvent(object sender, EventArgs e)
		{
			// UPDATE THE TEST ATTENUATION VALUES DISPLAY ACCORDINGLY
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new AttenuationPort1TestAttenuatorChangeInvoke(Attenuation_Port1TestAttenuatorChangeEvent), new object[]{sender,  e});
			}
			else
			{
                doNotUpdateMT = true;
                // The port 1 test attenuator value goes to the b1 display; as in the port 2
                // handlers, the flag is cleared after the update.
                PortRelatedParamEventArgs<int> a = (PortRelatedParamEventArgs<int>)e;
                updateSAb1(a.ParamValue);
                doNotUpdateMT = false;
            }
        }
        #endregion 

        #endregion 
	}
}
