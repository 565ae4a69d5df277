/*
 * Drives the RF control and latch tabs of the hardware table. It mirrors the middle tier's RF
 * hold, sampler bounce bit and attenuator settings into check boxes and numeric fields, and writes
 * user edits back. Middle-tier events may arrive off the UI thread, so they are re-posted with
 * BeginInvoke and set doNotUpdateMT around the control updates, which makes the control change
 * handlers skip writing the same values back. Attenuator check boxes edit only the four-slot
 * HBSAAtten cache, and RFwriteButton_Click copies that cache to the sweep's port attenuators. The
 * latch handlers read and write hardware latches in decimal or hex, and the text box and grid
 * handlers bind the focused field's value, range and label to the shared msender editor shown
 * through ar.
 */
using System;
using System.Windows.Forms;
using SolriFen.TablesDialogsComponents;
using SolriFen.TablesDialogsComponents.Tables;
using SolriFen.MenuComponents;
using SolriFen.Events;
using SolriFen.TextBoxComponents;

using System.Drawing;

using System.Data.SqlTypes;

using SolriFen.TablesDialogsComponents;
using SolriFen.TablesDialogsComponents.Tables;

using SolriFen.MenuComponents;
using SolriFen.Events;
using SolriFen.TextBoxComponents;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;

using SolriFen.TablesDialogsComponents.Tables;
using SolriFen.Utilities;

namespace SolriFen.TablesDialogsComponents.KrakatoaTables
{
    public partial class ProgramHardwareTableKrakatoa : BaseTableControl
    {
        /// <summary>
        /// Handles a reference attenuator change from the middle tier. The args are cast to
        /// PortRelatedParamEventArgs&lt;int&gt;, so any other EventArgs type throws
        /// InvalidCastException here. Only ParamValue is read, and it always goes to updateSAa1 and
        /// slot 0 of HBSAAtten.
        /// </summary>
        private void Attenuation_Port1RefAttenuatorChangeEvent(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                // Off the UI thread, this re-posts the same handler with the same sender and args
                // to the control's thread and returns at once. BeginInvoke does not wait, so the
                // update runs later on the UI thread.
                this.BeginInvoke(new AttenuationPort1RefAttenuatorChangeInvoke(Attenuation_Port1RefAttenuatorChangeEvent), new object[] { sender, e });
            }
            else
            {
                // The flag stays true while the check boxes are set. This keeps
                // RFHSBACheckBox_CheckedChanged from adding or subtracting weights again from
                // HBSAAtten, which updateSAa1 has already set to the new total.
                doNotUpdateMT = true;
                PortRelatedParamEventArgs<int> args = (PortRelatedParamEventArgs<int>)e;
                updateSAa1(args.ParamValue);
                doNotUpdateMT = false;
            }
        }

        /// <summary>
        /// Mirrors the middle tier's hold-condition RF output state into RFRFONCheckBox, using the
        /// same marshal-then-flag pattern as the attenuator handler.
        /// </summary>
        private void HoldCondition_HoldRFEvent(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new HoldConditionHoldRFInvoke(HoldCondition_HoldRFEvent), new object[] { sender, e });
            }
            else
            {
                // While the flag is true, RFRFONCheckBox_CheckedChanged does not write
                // HoldCondition.RF back as the box is set from it.
                doNotUpdateMT = true;
                ThreeParamEventArgs<bool> rfOutput = (ThreeParamEventArgs<bool>)e;
                updateRFON(rfOutput.ParamValue);
                doNotUpdateMT = false;
            }
        }

        /// <summary>
        /// Mirrors the hold-condition bias tee state into RFBiasTeeOnCheckBox, using the same
        /// marshal-then-flag pattern.
        /// </summary>
        private void HoldCondition_BiasTeeEvent(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new HoldConditionBiasTeeInvoke(HoldCondition_BiasTeeEvent), new object[] { sender, e });
            }
            else
            {
                // While the flag is true, RFBiasTeeOnCheckBox_CheckedChanged does not write
                // HoldCondition.BiasTee back while the box follows the model.
                doNotUpdateMT = true;
                ThreeParamEventArgs<bool> biasTeeOutput = (ThreeParamEventArgs<bool>)e;
                updateBiasTeeON(biasTeeOutput.ParamValue);
                doNotUpdateMT = false;
            }
        }

        private void RFControlPage_Leave(object sender, EventArgs e)
        {

        }

        // Update all local variables for RFControlPage
        private void updateRFLocalVariables()
        {
            // The frequency field works in MHz. Configured limits are divided by 1e6 here, and
            // RFreadButton_Click multiplies by 1e6 again, so a HighSrcFreq of 20e9 gives a Maximum
            // of 20000. The upper bound comes from the source high limit and the lower bound from
            // the receiver low limit.
            RFSystemFreqPE.Maximum = Convert.ToDecimal(SystemControl.Configuration.HighSrcFreq / 1e6);
            RFSystemFreqPE.Minimum = Convert.ToDecimal(SystemControl.Configuration.LowRcvrFreq / 1e6);

            // This method leaves doNotUpdateMT as the caller set it. The change handlers below
            // test that flag before writing what these calls put into the controls back to the
            // middle tier.
            updateSamplerBounceBit(Troubleshooting.SamplerBounceBit);
            updateBiasTeeON(SystemControl.HoldSetup.HoldCondition.BiasTee);
            updateRFON(SystemControl.HoldSetup.HoldCondition.RF);

            // Slot mapping used throughout: 0 is Port A reference, 1 is Port B reference, 2 is
            // Port A test and 3 is Port B test. RFwriteButton_Click writes the slots back in the
            // same order.
            updateSAa1(CurrentApp.LinearFrequencySweep.PortPowerCollection[MTEnum.PortNumberEnum.PORT_A].Attenuation.RefAttenuator);
            updateSAa2(CurrentApp.LinearFrequencySweep.PortPowerCollection[MTEnum.PortNumberEnum.PORT_B].Attenuation.RefAttenuator);
            updateSAb1(CurrentApp.LinearFrequencySweep.PortPowerCollection[MTEnum.PortNumberEnum.PORT_A].Attenuation.TestAttenuator);
            updateSAb2(CurrentApp.LinearFrequencySweep.PortPowerCollection[MTEnum.PortNumberEnum.PORT_B].Attenuation.TestAttenuator);
        }

        // Updates global variable RFSamplerBounceBitPE
        private void updateSamplerBounceBit(uint samplerBounceBit)
        {
            // Convert.ToDecimal of a uint is exact. Assigning Value can raise
            // RFSamplerBounceBitPE_TextChanged, which writes back only when doNotUpdateMT is
            // false.
            RFSamplerBounceBitPE.Value = Convert.ToDecimal(samplerBounceBit);
        }

        // Updates global variable RFBiasTeeOnCheckBox
        private void updateBiasTeeON(bool isBiasTeeOn)
        {
            if (isBiasTeeOn)
            {
                RFBiasTeeOnCheckBox.Checked = true;
            }
            else
            {
                RFBiasTeeOnCheckBox.Checked = false;
            }
        }

        // Updates global variable RFRFONCheckBox
        private void updateRFON(bool isRFOn)
        {
            if (isRFOn)
            {
                RFRFONCheckBox.Checked = true;
            }
            else
            {
                RFRFONCheckBox.Checked = false;
            }
        }


        // Updates global varable RFHSBAa110dBCheckBox, RFHSBAa120dBCheckBox and RFHSBAa140dBCheckBox
        private void updateSAa1(int SAa1Value)
        {
            // The raw value is cached before the boxes change. Any value the switch does not list,
            // such as 0 or 15, clears all three boxes while the slot keeps that raw value.
            HBSAAtten[0] = SAa1Value;
            // The value is split into 10, 20 and 40 dB weights like a binary number: 30 = 10+20,
            // 50 = 10+40, 60 = 20+40 and 70 = all three. Each case sets all three boxes, so no box
            // stays checked from an earlier value.
            switch (SAa1Value)
            {
                case 10:
                    RFHSBAa110dBCheckBox.Checked = true;
                    RFHSBAa120dBCheckBox.Checked = false;
                    RFHSBAa140dBCheckBox.Checked = false;
                    break;
                case 20:
                    RFHSBAa120dBCheckBox.Checked = true;
                    RFHSBAa110dBCheckBox.Checked = false;
                    RFHSBAa140dBCheckBox.Checked = false;
                    break;
                case 30:
                    RFHSBAa110dBCheckBox.Checked = true;
                    RFHSBAa120dBCheckBox.Checked = true;
                    RFHSBAa140dBCheckBox.Checked = false;
                    break;
                case 40:
                    RFHSBAa140dBCheckBox.Checked = true;
                    RFHSBAa110dBCheckBox.Checked = false;
                    RFHSBAa120dBCheckBox.Checked = false;
                    break;
                case 50:
                    RFHSBAa110dBCheckBox.Checked = true;
                    RFHSBAa140dBCheckBox.Checked = true;
                    RFHSBAa120dBCheckBox.Checked = false;
                    break;
                case 60:
                    RFHSBAa120dBCheckBox.Checked = true;
                    RFHSBAa140dBCheckBox.Checked = true;
                    RFHSBAa110dBCheckBox.Checked = false;
                    break;
                case 70:
                    RFHSBAa110dBCheckBox.Checked = true;
                    RFHSBAa120dBCheckBox.Checked = true;
                    RFHSBAa140dBCheckBox.Checked = true;
                    break;
                default:
                    RFHSBAa110dBCheckBox.Checked = false;
                    RFHSBAa120dBCheckBox.Checked = false;
                    RFHSBAa140dBCheckBox.Checked = false;
                    break;
            }
        }

        // Updates RFHSBAa210dBCheckBox, RFHSBAa220dBCheckBox and RFHSBAa240dBCheckBox
        private void updateSAa2(int SAa2Value)
        {
            // Same 10/20/40 decomposition as updateSAa1, for slot 1, which updateRFLocalVariables
            // fills from Port B's reference attenuator.
            HBSAAtten[1] = SAa2Value;
            switch (SAa2Value)
            {
                case 10:
                    RFHSBAa210dBCheckBox.Checked = true;
                    RFHSBAa220dBCheckBox.Checked = false;
                    RFHSBAa240dBCheckBox.Checked = false;
                    break;
                case 20:
                    RFHSBAa220dBCheckBox.Checked = true;
                    RFHSBAa210dBCheckBox.Checked = false;
                    RFHSBAa240dBCheckBox.Checked = false;
                    break;
                case 30:
                    RFHSBAa210dBCheckBox.Checked = true;
                    RFHSBAa220dBCheckBox.Checked = true;
                    RFHSBAa240dBCheckBox.Checked = false;
                    break;
                case 40:
                    RFHSBAa240dBCheckBox.Checked = true;
                    RFHSBAa210dBCheckBox.Checked = false;
                    RFHSBAa220dBCheckBox.Checked = false;
                    break;
                case 50:
                    RFHSBAa210dBCheckBox.Checked = true;
                    RFHSBAa240dBCheckBox.Checked = true;
                    RFHSBAa220dBCheckBox.Checked = false;
                    break;
                case 60:
                    RFHSBAa220dBCheckBox.Checked = true;
                    RFHSBAa240dBCheckBox.Checked = true;
                    RFHSBAa210dBCheckBox.Checked = false;
                    break;
                case 70:
                    RFHSBAa210dBCheckBox.Checked = true;
                    RFHSBAa220dBCheckBox.Checked = true;
                    RFHSBAa240dBCheckBox.Checked = true;
                    break;
                default:
                    RFHSBAa210dBCheckBox.Checked = false;
                    RFHSBAa220dBCheckBox.Checked = false;
                    RFHSBAa240dBCheckBox.Checked = false;
                    break;
            }
        }

        // Updates RFHSBAb110dBCheckBox, RFHSBAb120dBCheckBox and RFHSBAb140dBCheckBox
        private void updateSAb1(int SAb1Value)
        {
            // Same decomposition for slot 2, filled from Port A's test attenuator.
            HBSAAtten[2] = SAb1Value;
            switch (SAb1Value)
            {
                case 10:
                    RFHSBAb110dBCheckBox.Checked = true;
                    RFHSBAb120dBCheckBox.Checked = false;
                    RFHSBAb140dBCheckBox.Checked = false;
                    break;
                case 20:
                    RFHSBAb120dBCheckBox.Checked = true;
                    RFHSBAb110dBCheckBox.Checked = false;
                    RFHSBAb140dBCheckBox.Checked = false;
                    break;
                case 30:
                    RFHSBAb110dBCheckBox.Checked = true;
                    RFHSBAb120dBCheckBox.Checked = true;
                    RFHSBAb140dBCheckBox.Checked = false;
                    break;
                case 40:
                    RFHSBAb140dBCheckBox.Checked = true;
                    RFHSBAb110dBCheckBox.Checked = false;
                    RFHSBAb120dBCheckBox.Checked = false;
                    break;
                case 50:
                    RFHSBAb110dBCheckBox.Checked = true;
                    RFHSBAb140dBCheckBox.Checked = true;
                    RFHSBAb120dBCheckBox.Checked = false;
                    break;
                case 60:
                    RFHSBAb120dBCheckBox.Checked = true;
                    RFHSBAb140dBCheckBox.Checked = true;
                    RFHSBAb110dBCheckBox.Checked = false;
                    break;
                case 70:
                    RFHSBAb110dBCheckBox.Checked = true;
                    RFHSBAb120dBCheckBox.Checked = true;
                    RFHSBAb140dBCheckBox.Checked = true;
                    break;
                default:
                    RFHSBAb110dBCheckBox.Checked = false;
                    RFHSBAb120dBCheckBox.Checked = false;
                    RFHSBAb140dBCheckBox.Checked = false;
                    break;
            }
        }

        // Updates RFHSBAb210dBCheckBox, RFHSBAb220dBCheckBox and RFHSBAb240dBCheckBox
        private void updateSAb2(int SAb2Value)
        {
            // Same decomposition for slot 3, filled from Port B's test attenuator.
            HBSAAtten[3] = SAb2Value;
            switch (SAb2Value)
            {
                case 10:
                    RFHSBAb210dBCheckBox.Checked = true;
                    RFHSBAb220dBCheckBox.Checked = false;
                    RFHSBAb240dBCheckBox.Checked = false;
                    break;
                case 20:
                    RFHSBAb220dBCheckBox.Checked = true;
                    RFHSBAb210dBCheckBox.Checked = false;
                    RFHSBAb240dBCheckBox.Checked = false;
                    break;
                case 30:
                    RFHSBAb210dBCheckBox.Checked = true;
                    RFHSBAb220dBCheckBox.Checked = true;
                    RFHSBAb240dBCheckBox.Checked = false;
                    break;
                case 40:
                    RFHSBAb240dBCheckBox.Checked = true;
                    RFHSBAb210dBCheckBox.Checked = false;
                    RFHSBAb220dBCheckBox.Checked = false;
                    break;
                case 50:
                    RFHSBAb210dBCheckBox.Checked = true;
                    RFHSBAb240dBCheckBox.Checked = true;
                    RFHSBAb220dBCheckBox.Checked = false;
                    break;
                case 60:
                    RFHSBAb220dBCheckBox.Checked = true;
                    RFHSBAb240dBCheckBox.Checked = true;
                    RFHSBAb210dBCheckBox.Checked = false;
                    break;
                case 70:
                    RFHSBAb210dBCheckBox.Checked = true;
                    RFHSBAb220dBCheckBox.Checked = true;
                    RFHSBAb240dBCheckBox.Checked = true;
                    break;
                default:
                    RFHSBAb210dBCheckBox.Checked = false;
                    RFHSBAb220dBCheckBox.Checked = false;
                    RFHSBAb240dBCheckBox.Checked = false;
                    break;
            }
        }

        // When RFSamplerBounceBitPE is changed...
        private void RFSamplerBounceBitPE_TextChanged(object sender, EventArgs e)
        {
            // Runs on the UI thread only. Off-thread calls are re-posted with the same sender and
            // args.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new RFSamplerBounceBitPETextChangedInvoke(RFSamplerBounceBitPE_TextChanged), new object[] { sender, e });
            }
            else
            {
                try
                {
                    // The write and the description label both sit inside this test. When the
                    // value is set from the middle tier with the flag true, the label is not
                    // refreshed and can still show the text for an earlier value.
                    if (doNotUpdateMT == false)
                    {
                        // Convert.ToUInt16 rounds the decimal value and throws OverflowException
                        // outside 0..65535. The catch logs it, and the label keeps its old text.
                        Troubleshooting.SamplerBounceBit = (uint)Convert.ToUInt16(RFSamplerBounceBitPE.Value);
                        // The switch matches on the decimal's text, so only whole values 0 to 7
                        // have their own entries. Value 4, and any value not listed, share the
                        // all-on text. Values 3 and 5 also share a text.
                        switch (RFSamplerBounceBitPE.Value.ToString())
                        {
                            case "0":
                            case "4":
                                RFSamplerBounceBitDescripLabel.Text = "Description: A1-On,A2-On,B1-On,B2-On";
                                break;
                            case "1":
                                RFSamplerBounceBitDescripLabel.Text = "Description: A1-On,A2-On,B1-On,B2-Off";
                                break;
                            case "2":
                                RFSamplerBounceBitDescripLabel.Text = "Description: A1-On,A2-Off,B1-On,B2-On";
                                break;
                            case "3":
                                RFSamplerBounceBitDescripLabel.Text = "Description: A1-On,A2-Off,B1-On,B2-Off";
                                break;
                            case "5":
                                RFSamplerBounceBitDescripLabel.Text = "Description: A1-On,A2-Off,B1-On,B2-Off";
                                break;
                            case "6":
                                RFSamplerBounceBitDescripLabel.Text = "Description: A1-Off,A2-On,B1-Off,B2-On";
                                break;
                            case "7":
                                RFSamplerBounceBitDescripLabel.Text = "Description: A1-Off,A2-Off,B1-Off,B2-Off";
                                break;
                            default:
                                RFSamplerBounceBitDescripLabel.Text = "Description: A1-On,A2-On,B1-On,B2-On";
                                break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    this.WriteErrorToEventLog(ex.Message);
                }
                finally
                {
                    // SendCommit is raised in finally, so it is set after skipped writes and
                    // failed conversions too.
                    SendCommit = true;
                }
            }
        }

        // When RFBiasTeeOnCheckBox is Changed...
        private void RFBiasTeeOnCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new RFBiasTeeOnCheckBoxCheckedChangedInvoke(RFBiasTeeOnCheckBox_CheckedChanged), new object[] { sender, e });
            }
            else
            {
                try
                {
                    if (doNotUpdateMT == false)
                    {
                        // The sender is cast to CheckBox, and its new state goes straight to
                        // HoldCondition.BiasTee with no other check.
                        SystemControl.HoldSetup.HoldCondition.BiasTee = ((CheckBox)sender).Checked;
                    }
                }
                catch (Exception ex)
                {
                    this.WriteErrorToEventLog(ex.Message);
                }
                finally
                {
                    SendCommit = true;
                }
            }
        }

        // When RFRFONCheckBox is changed..
        private void RFRFONCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new RFRFONCheckBoxCheckedChangedInvoke(RFRFONCheckBox_CheckedChanged), new object[] { sender, e });
            }
            else
            {
                try
                {
                    if (doNotUpdateMT == false)
                    {
                        // The RF check box state is written directly to HoldCondition.RF. Errors
                        // are logged, and SendCommit is still set.
                        SystemControl.HoldSetup.HoldCondition.RF = ((CheckBox)sender).Checked;
                    }
                }
                catch (Exception ex)
                {
                    this.WriteErrorToEventLog(ex.Message);
                }
                finally
                {
                    SendCommit = true;
                }
            }
        }

        /// <summary>
        /// The check boxes change only the HBSAAtten cache; nothing reaches the sweep's attenuators
        /// until this runs. The slots are assigned in turn, so if one setter throws, the earlier
        /// ones are already written and the rest are skipped.
        /// </summary>
        private void RFwriteButton_Click(object sender, EventArgs e)
        {
            try
            {
                CurrentApp.LinearFrequencySweep.PortPowerCollection[MTEnum.PortNumberEnum.PORT_A].Attenuation.RefAttenuator = HBSAAtten[0];
                CurrentApp.LinearFrequencySweep.PortPowerCollection[MTEnum.PortNumberEnum.PORT_B].Attenuation.RefAttenuator = HBSAAtten[1];
                CurrentApp.LinearFrequencySweep.PortPowerCollection[MTEnum.PortNumberEnum.PORT_A].Attenuation.TestAttenuator = HBSAAtten[2];
                CurrentApp.LinearFrequencySweep.PortPowerCollection[MTEnum.PortNumberEnum.PORT_B].Attenuation.TestAttenuator = HBSAAtten[3];
            }
            catch (Exception ex)
            {
                this.WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void RFreadButton_Click(object sender, EventArgs e)
        {

            // Converts MHz to Hz, so 1500 becomes 1.5e9. This conversion sits outside the try, so
            // its failure is not caught here.
            double rsvFreq = Convert.ToDouble(RFSystemFreqPE.Value) * 1000000;
            MTEnum.RFBandSwitchTypeEnum bandType = MTEnum.RFBandSwitchTypeEnum.BAND_SWITCH_FWD_ISOLATION;
            int bandValue = 0;

            try
            {
                // The radio buttons are tested in order. If none of the first three is checked,
                // reverse with no isolation is used.
                if (RFFwIsoRadioButton.Checked == true)
                {
                    bandType = MTEnum.RFBandSwitchTypeEnum.BAND_SWITCH_FWD_ISOLATION;
                }
                else if (RFRwIsoRadioButton.Checked == true)
                {
                    bandType = MTEnum.RFBandSwitchTypeEnum.BAND_SWITCH_REV_ISOLATION;
                }
                else if (RFFwoIsoRadioButton.Checked == true)
                {
                    bandType = MTEnum.RFBandSwitchTypeEnum.BAND_SWITCH_FWD_NO_ISOLATION;
                }
                else
                {
                    bandType = MTEnum.RFBandSwitchTypeEnum.BAND_SWITCH_REV_NO_ISOLATION;
                }
                // bandValue is filled by ref. If the call throws, the text box shows whatever
                // bandValue held, which is 0 unless the call set it first.
                Troubleshooting.GetRFBandSwitchValue(rsvFreq, bandType, ref bandValue);
            }
            catch (Exception ex)
            {
                this.WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                SendCommit = true;
                // Written in finally, so the result box is refreshed even after an error.
                RFReadTextBox.Text = bandValue.ToString();
            }
        }


        // When one of the High source b,High Source a,High Receiver b and High Receiver a check boxes are changed..
        private void RFHSBACheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new RFHSBACheckBoxCheckedChangedInvoke(RFHSBACheckBox_CheckedChanged), new object[] { sender, e });
            }
            else
            {
                // Name and Checked are read outside the try, so a sender that is not a CheckBox
                // throws here without being logged.
                string checkBoxName = ((CheckBox)sender).Name;
                bool isChecked = ((CheckBox)sender).Checked;
                try
                {
                    if (doNotUpdateMT == false)
                    {
                        // The box name selects the slot and the weight: a1 is 0, a2 is 1, b1 is 2
                        // and b2 is 3, with the 10, 20 and 40 suffixes as weights. Say slot 0
                        // holds 30 (10 and 20 checked): checking its 40 box gives 70, and then
                        // clearing 20 gives 50. Unlisted names change nothing.
                        switch (checkBoxName)
                        {
                            case "RFHSBAa110dBCheckBox":
                                HBSAAtten[0] = updateAttenValue(HBSAAtten[0], 10, isChecked);
                                break;
                            case "RFHSBAa120dBCheckBox":
                                HBSAAtten[0] = updateAttenValue(HBSAAtten[0], 20, isChecked);
                                break;
                            case "RFHSBAa140dBCheckBox":
                                HBSAAtten[0] = updateAttenValue(HBSAAtten[0], 40, isChecked);
                                break;
                            case "RFHSBAa210dBCheckBox":
                                HBSAAtten[1] = updateAttenValue(HBSAAtten[1], 10, isChecked);
                                break;
                            case "RFHSBAa220dBCheckBox":
                                HBSAAtten[1] = updateAttenValue(HBSAAtten[1], 20, isChecked);
                                break;
                            case "RFHSBAa240dBCheckBox":
                                HBSAAtten[1] = updateAttenValue(HBSAAtten[1], 40, isChecked);
                                break;
                            case "RFHSBAb110dBCheckBox":
                                HBSAAtten[2] = updateAttenValue(HBSAAtten[2], 10, isChecked);
                                break;
                            case "RFHSBAb120dBCheckBox":
                                HBSAAtten[2] = updateAttenValue(HBSAAtten[2], 20, isChecked);
                                break;
                            case "RFHSBAb140dBCheckBox":
                                HBSAAtten[2] = updateAttenValue(HBSAAtten[2], 40, isChecked);
                                break;
                            case "RFHSBAb210dBCheckBox":
                                HBSAAtten[3] = updateAttenValue(HBSAAtten[3], 10, isChecked);
                                break;
                            case "RFHSBAb220dBCheckBox":
                                HBSAAtten[3] = updateAttenValue(HBSAAtten[3], 20, isChecked);
                                break;
                            case "RFHSBAb240dBCheckBox":
                                HBSAAtten[3] = updateAttenValue(HBSAAtten[3], 40, isChecked);
                                break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    this.WriteErrorToEventLog(ex.Message);
                }
                finally
                {
                    SendCommit = true;
                }
            }
        }

        /// <summary>
        /// Adds the weight when a box becomes checked and subtracts it when a box is cleared, with
        /// no bounds. A slot at 0 that gets a clear becomes -10. A cached 15, which shows no boxes,
        /// becomes 25 when its 10 box is checked.
        /// </summary>
        private int updateAttenValue(int currAttenValue, int attenValue, bool isChecked)
        {
            int newAttenValue = 0;
            if (isChecked)
            {
                newAttenValue = currAttenValue + attenValue;
            }
            else
            {
                newAttenValue = currAttenValue - attenValue;
            }
            return newAttenValue;
        }

        private void latchAddressSel_TextChanged(object sender, EventArgs e)
        {
            // Off-thread calls are re-posted to the UI thread before the label and buttons are
            // touched.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new latchAddressSelTextChangedInvoke(latchAddressSel_TextChanged), new object[] { sender, e });
            }
            else
            {
                try
                {
                    // The first switch sets only the description. Addresses it does not list, such
                    // as 0 or anything above 31, fall to "Source 1". Several addresses share a
                    // name; for example 6, 7, 16, 17, 18 and 23 all show "IF 1".
                    switch (latchAddressSel.Value.ToString())
                    {

                        case "1":
                        case "2":
                        case "24":
                        case "25":
                            latchDescrpLabel.Text = "Source 1";
                            break;
                        case "3":
                        case "4":
                        case "5":
                        case "26":
                        case "27":
                        case "28":
                            latchDescrpLabel.Text = "RF Ctrl 1";
                            break;
                        case "6":
                        case "7":
                            latchDescrpLabel.Text = "IF 1";
                            break;
                        case "8":
                        case "9":
                        case "29":
                        case "30":
                            latchDescrpLabel.Text = "NOT USED";
                            break;
                        case "10":
                            latchDescrpLabel.Text = "NOT AVAILABLE";
                            break;
                        case "11":
                        case "12":
                            latchDescrpLabel.Text = "Source 2";
                            break;
                        case "13":
                        case "14":
                        case "15":
                            latchDescrpLabel.Text = "RF Ctrl 2";
                            break;
                        case "16":
                        case "17":
                        case "18":
                        case "23":
                            latchDescrpLabel.Text = "IF 1";
                            break;
                        case "19":
                        case "20":
                        case "21":
                        case "22":
                            latchDescrpLabel.Text = "IF 2";
                            break;
                        case "31":
                            latchDescrpLabel.Text = "Source Read Back";
                            break;

                        default:
                            latchDescrpLabel.Text = "Source 1";
                            break;
                    }

                    // The second switch decides which buttons work. Address 10 disables both, the
                    // listed addresses enable both, and every other address allows writing only.
                    // Whenever reading is disabled, the previous read result is cleared so it is
                    // not shown against the new address.
                    switch (latchAddressSel.Value.ToString())
                    {

                        case "10":
                            readFromLatchButton.Enabled = false;
                            readFromLatchDataPE.Text = "";
                            writetoLatchButton.Enabled = false;
                            break;
                        case "1":
                        case "2":
                        case "3":
                        case "4":
                        case "6":
                        case "7":
                        case "16":
                        case "26":
                        case "31":
                            readFromLatchButton.Enabled = true;
                            writetoLatchButton.Enabled = true;
                            break;
                        default:
                            readFromLatchButton.Enabled = false;
                            readFromLatchDataPE.Text = "";
                            writetoLatchButton.Enabled = true;
                            break;
                    }
                }
                catch (Exception ex)
                {
                    this.WriteErrorToEventLog(ex.Message);
                }
            }
        }

        private void writetoLatchButton_Click(object sender, EventArgs e)
        {
            UInt32 Data = 0x00000000;
            try
            {

                // Decimal mode reads the numeric selector through Convert.ToUInt16, so values
                // above 65535 throw. Hex mode parses the text as a UInt32 with no 0x prefix, so
                // "1F" gives 31, while empty or non-hex text throws FormatException.
                if (decimalRadioButton.Checked)
                { Data = Convert.ToUInt16(writetoLatchDataSel.Value); }
                else
                { Data = UInt32.Parse(writetoLatchDataPE.Text, System.Globalization.NumberStyles.HexNumber); }

                // The address value is cast to the write-latch enum. Any failure above or here
                // shows a message box and is logged.
                LatchControl.WriteLatch((MTEnum.WriteLatchAddressEnum)latchAddressSel.Value, Data);
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "System fails when writing to latch.", "Latch Write Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void readFromLatchButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Data is passed by ref and starts at 1. It is displayed as is if ReadLatch does
                // not change it.
                UInt32 Data = 0x00000001;
                LatchControl.ReadLatch((MTEnum.ReadLatchAddressEnum)latchAddressSel.Value, ref Data);

                // The radio mode at the time of the read picks the format: plain decimal, or
                // uppercase hex with no prefix, so 255 shows as "FF".
                // decimalRadioButton_CheckedChanged converts the shown text if the mode changes
                // later.
                if (decimalRadioButton.Checked)
                { readFromLatchDataPE.Text = Data.ToString(); }
                else
                { readFromLatchDataPE.Text = Data.ToString("X"); }

            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "System fails when reading from latch.", "Latch Read Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void decimalRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new decimalRadioButtonCheckedChangedInvoke(decimalRadioButton_CheckedChanged), new object[] { sender, e });
            }
            else
            {
                // The read text is saved before either branch, and the conversions below start
                // from this saved copy.
                string readFromLatchData = readFromLatchDataPE.Text;

                try
                {
                    // CheckedChanged fires when decimalRadioButton is both checked and cleared, so
                    // Checked gives the mode being switched to.
                    if (decimalRadioButton.Checked)
                    {
                        // In decimal mode the numeric selector is shown and the hex text box is
                        // hidden. The hidden box keeps its text for the conversion just below.
                        writetoLatchDataSel.Visible = true;
                        writetoLatchDataPE.Visible = false;

                        // Hex text is turned into decimal, so "FF" becomes "255". Non-hex text
                        // throws, and the catch then skips converting the read result.
                        if (writetoLatchDataPE.Text != "")
                        { writetoLatchDataSel.Text = Convert.ToString(UInt32.Parse(writetoLatchDataPE.Text, System.Globalization.NumberStyles.HexNumber)); }

                        // The saved read result is converted the same way, so a shown "1F" becomes
                        // "31".
                        if (readFromLatchDataPE.Text != "")
                        { readFromLatchDataPE.Text = Convert.ToString(UInt32.Parse(readFromLatchData, System.Globalization.NumberStyles.HexNumber)); }


                    }
                    else
                    {
                        writetoLatchDataSel.Visible = false;
                        writetoLatchDataPE.Visible = true;

                        // Switching to hex goes through UInt16 for the write value, the same range
                        // the write path accepts, and UInt32 for the read value. A failure is
                        // logged, and the conversions after it in this block do not run.
                        if (writetoLatchDataSel.Value.ToString() != "")
                        { writetoLatchDataPE.Text = Convert.ToUInt16(writetoLatchDataSel.Value).ToString("X"); }

                        // Reverse of the decimal branch: a read result of "255" becomes "FF".
                        if (readFromLatchDataPE.Text != "")
                        { readFromLatchDataPE.Text = Convert.ToUInt32(readFromLatchData).ToString("X"); }
                    }
                }
                catch (Exception ex)
                {
                    this.WriteErrorToEventLog(ex.Message);
                }
            }
        }


        private void msender_NumericValueChanged(object sender, EventArgs e)
        {
            // The event args must be a NumericItemEvent, or the cast throws.
            NumericItemEvent args = (NumericItemEvent)e;

            AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix prefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NO_VALUE;
            // The raw value is scaled to msender's terminator type. The unit prefix comes back
            // separately and is used to build the "value prefix unit" text below.
            decimal NumberVal = UnitConversion.ConvertToCurrentUnit(args.NumericVal, msender.TerminatorType, out prefix);

            // The grid binding sets ParamLabel to the column header text, so this path is taken
            // when that header equals STR_GAIN_RANGING. Every other label writes to the active
            // text box.
            if (((NumericRMenuItem)sender).Settings.ParamLabel == STR_GAIN_RANGING)
            {
                // The prefix and unit strings are looked up by enum value in Terminator's string
                // tables.
                if (IFDataGridView != null)
                    IFDataGridView.CurrentCell.Value = Convert.ToDouble(NumberVal).ToString() + " " +
                        Terminator.TerminatorPrefixString[(int)prefix] + Terminator.TerminatorTypeString[(int)msender.TerminatorType];
            }
            else
            {
                if (mActiveCustomTextBox != null)
                    mActiveCustomTextBox.Text = Convert.ToDouble(NumberVal).ToString() + " " +
                        Terminator.TerminatorPrefixString[(int)prefix] + Terminator.TerminatorTypeString[(int)msender.TerminatorType];
            }
        }

        private void systemFreqIndexSel_Enter(object sender, EventArgs e)
        {
            // This box uses its neighbouring label's text as the editor label.
            // srcOffsetFreqPE_Enter uses the box's own text, and customTextBox_Enter uses
            // DisplayLable.
            initilazeTexBoxToolStripForNumeric(systemFreqIndexSel, systemFreqIndexLabel.Text);
        }

        /// <summary>
        /// Runs when a text box gains focus. It gives the previous box back its white and black
        /// colours, highlights the new one in blue and white, and makes it the target of
        /// msender_NumericValueChanged.
        /// </summary>
        private void initilazeTexBoxToolStripForNumeric(CustomTextBox customTextBox, String strLabel)
        {
            // Get rid of highlight color of previous Active TextBox
            if (mActiveCustomTextBox != null)
            {
                mActiveCustomTextBox.BackColor = Color.White;
                mActiveCustomTextBox.ForeColor = Color.Black;
            }

            mActiveCustomTextBox = customTextBox;

            // Assign highlight color to current TextBox
            if (mActiveCustomTextBox != null)
            {
                mActiveCustomTextBox.BackColor = Color.Blue;
                mActiveCustomTextBox.ForeColor = Color.White;
            }

            // The editor is reset to a plain number with the box's decimal places and current
            // value before its range is copied.
            msender.TerminatorType = Terminator.TerminatorType.NUMBER;
            msender.DecimalPlaces = customTextBox.DecimalPlaces;
            if (customTextBox != null)
            {
                msender.NumericVal = customTextBox.Value;
            }
            else
            {
                msender.NumericVal = new decimal(1);
            }
            // Range, steps and label are copied last by the shared helper.
            AssignCommonValuestoControl(customTextBox, strLabel);
        }

        /// <summary>
        /// Copies the range and step sizes to msender and sets the same label on ar and msender.
        /// ar.Controller is assigned only after the other values are in place.
        /// </summary>
        private void AssignCommonValuestoControl(CustomTextBox customTextBox, string strLabel)
        {
            msender.MaximumVal = customTextBox.Maximum;
            msender.MinimumVal = customTextBox.Minimum;
            msender.SmallIncrement = customTextBox.SmallIncrement;
            msender.LargeIncrement = customTextBox.LargeIncrement;
            ar.Label = strLabel;
            msender.ParamLabel = strLabel;
            ar.Controller = msender;
        }

        private void srcOffsetFreqPE_Enter(object sender, EventArgs e)
        {

            // The box's current text is passed as the editor label.
            initilazeTexBoxToolStripForNumeric((CustomTextBox)sender, ((CustomTextBox)sender).Text);
        }

        private void customTextBox_Enter(object sender, EventArgs e)
        {
            try
            {
                // ar is enabled before binding. Any exception from enabling or binding is
                // swallowed without logging. customTextBox_Leave disables ar again.
                ar.Enabled = true;
                initilazeTexBoxToolStripForNumeric((CustomTextBox)sender, ((CustomTextBox)sender).DisplayLable);
            }
            catch (Exception)
            {
            }
        }

        private void IFDataGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The grid cell's row and column drive the editor binding.
            activeTextBoxToolStrip(e.RowIndex, e.ColumnIndex);
        }

        /// <summary>
        /// Cells containing "XXXXXX" briefly enable the strip, reset ar's value to 0, disable it
        /// again and return without binding. Column 0 disables the strip. Column 1 enables it and
        /// binds to gainRangingCol when the cell has a value. Other columns leave the strip as it
        /// was.
        /// </summary>
        private void activeTextBoxToolStrip(int RowIndex, int ColIndex)
        {
            if (IFDataGridView.Rows[RowIndex].Cells[ColIndex].Value != null)
            {
                if (IFDataGridView.Rows[RowIndex].Cells[ColIndex].Value.ToString().Contains("XXXXXX"))
                {
                    EnableTextToolStrip(true);
                    if (null != ar)
                    {
                        ar.NumericVal = new decimal(0);
                    }
                    EnableTextToolStrip(false);
                    return;
                }
            }

            switch (ColIndex)
            {
                case 0:
                    EnableTextToolStrip(false);
                    break;
                case 1:
                    {
                        EnableTextToolStrip(true);
                        if (IFDataGridView.Rows[RowIndex].Cells[ColIndex].Value != null)
                        {
                            initilazeTexBoxToolStripForNumeric(RowIndex, ColIndex, gainRangingCol);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// The grid editor always uses 0 decimal places. The cell text is parsed with
        /// Convert.ToDecimal under the current culture, so it must hold a bare number; other text
        /// throws FormatException, which this method does not catch.
        /// </summary>
        private void initilazeTexBoxToolStripForNumeric(Int32 RowIndex, Int32 ColIndex, CustomDataGridViewTextBoxColumn customDataGridViewTextBoxColumn)
        {
            msender.TerminatorType = Terminator.TerminatorType.NUMBER;
            msender.DecimalPlaces = 0;
            if (IFDataGridView.Rows[RowIndex].Cells[ColIndex].Value != null)
            {
                msender.NumericVal = Convert.ToDecimal(IFDataGridView.Rows[RowIndex].Cells[ColIndex].Value.ToString());
            }
            else
            {
                msender.NumericVal = new decimal(1);
            }
            AssignCommonValuestoControl(RowIndex, ColIndex, customDataGridViewTextBoxColumn);
        }

        /// <summary>
        /// The column object supplies the range and steps. The header text labels both ar and
        /// msender, which is the label msender_NumericValueChanged compares with STR_GAIN_RANGING.
        /// Controller is assigned last.
        /// </summary>
        private void AssignCommonValuestoControl(Int32 RowIndex, Int32 ColIndex, CustomDataGridViewTextBoxColumn customDataGridViewTextBoxColumn)
        {
            msender.MaximumVal = customDataGridViewTextBoxColumn.MaximumVal;
            msender.MinimumVal = customDataGridViewTextBoxColumn.MinimumVal;
            msender.SmallIncrement = customDataGridViewTextBoxColumn.SmallIncrement;
            msender.LargeIncrement = customDataGridViewTextBoxColumn.LargeIncrement;
            ar.Label = IFDataGridView.Columns[ColIndex].HeaderText;
            msender.ParamLabel = IFDataGridView.Columns[ColIndex].HeaderText;
            ar.Controller = msender;
        }

        private void IFDataGridView_CellLeave(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Only ar is disabled here. mActiveCustomTextBox and its blue highlight stay in place
        /// until another box is entered.
        /// </summary>
        private void customTextBox_Leave(object sender, EventArgs e)
        {
            ar.Enabled = false;
        }
    }
}
