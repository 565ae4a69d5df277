using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Windows.Forms;
using SolriFen.Events;
using SolriFen.TablesDialogsComponents.DialogItems;
using SolriFen.Utilities;
using AC_MiddleTier;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class PulseConfigDlg : BaseDialogControl
    {
        #region helper functions

        /// <summary>
        /// Sets the current terminator type, retrieves and re-displays the numeric value stored
        /// in the textBoxNumericSender using the new terminator type.
        /// </summary>
        /// <param name="sender"><see cref="System.Object"/></param>
        /// <param name="e"><see cref="System.EventHandler"/></param>
        private void textboxNumericSender_NumericValueChanged(object sender, System.EventArgs e)
        {
            // The event must be a NumericItemEvent. The cast throws InvalidCastException for any
            // other EventArgs.
            NumericItemEvent NumericItemEvent = (NumericItemEvent)e;
            DialogItem.TerminatorPrefix terminalPrefix = DialogItem.TerminatorPrefix.None;

            decimal value = 0.0M;
            Boolean update = false;
            double delay = 0.0;
            // Fetched once so that every branch below clamps against the same PRI value.
            double priInSec = CalculateMaxPRI();

            // Time values are snapped and range-checked per field. Any other unit falls through to
            // the count, tolerance and generic branches further down.
            if (textboxNumericSender.TerminatorType == Terminator.TerminatorType.s)
            {
                if (mActiveTextBox != null)
                {
                    if (mActiveTextBox.Name.CompareTo("burstPeriodPE") == 0)
                    {
                        // The burst period is bounded below by UnitConversion.MinBurstPeriod. The
                        // last argument is one reference-clock period. The clock frequency is cast
                        // to ulong first, so any fractional hertz are dropped before the division.
                        value = UnitConversion.ConvertToCurrentTimeUnitWithAppropriateDecimalPlacesForPulse(
                            NumericItemEvent.NumericVal, textboxNumericSender.TerminatorType, out terminalPrefix, UnitConversion.MinBurstPeriod, 1.0 / (ulong)PEReferenceClockFrequency);
                    }
                    else if (mActiveTextBox.Name.CompareTo("burstWidthPE") == 0)
                    {
                        // Same as the burst period, but with UnitConversion.MinBurstWidth as the
                        // lower bound.
                        value = UnitConversion.ConvertToCurrentTimeUnitWithAppropriateDecimalPlacesForPulse(
                            NumericItemEvent.NumericVal, textboxNumericSender.TerminatorType, out terminalPrefix, UnitConversion.MinBurstWidth, 1.0 / (ulong)PEReferenceClockFrequency);
                    }
                    else if (mActiveTextBox.Name.CompareTo("measurementWidthPE") == 0 ||
                        mActiveTextBox.Name.CompareTo("pulsedPowerGateStart") == 0 ||
                        mActiveTextBox.Name.CompareTo("pulsedPowerGateStop") == 0 )
                    {
                        // The measurement width and both power-gate edges share one range: from
                        // UnitConversion.MinWidth up to the PRI computed above.
                        value = UnitConversion.ConvertToCurrentTimeUnitWithAppropriateDecimalPlacesForPulse(
                            NumericItemEvent.NumericVal, textboxNumericSender.TerminatorType, out terminalPrefix, UnitConversion.MinWidth, priInSec);

                    }
                    else if (mActiveTextBox.Name.CompareTo("startDelayPE") == 0 ||
                             mActiveTextBox.Name.CompareTo("delayOnlyPE") == 0)
                    {
                        // The typed delay is snapped to a multiple of UnitConversion.StepSize
                        // before it is compared with the stored start delay.
                        delay = UnitConversion.GetAppropriateValEnsuringStepSize(NumericItemEvent.NumericVal, UnitConversion.StepSize);

                        // Only a decrease below the stored start delay changes the stored value
                        // here. A larger value is left for the range check in the conversion
                        // below.
                        if (delay < RcvrSetupVal[GetActiveRcvrSelected()].StartDelay)
                        {
                            if (delay > 0.0)
                            {
                                // The stored start delay is set one step below the new entry, so
                                // the entry stays above the lower bound passed to the conversion.
                                // If that would go negative, it is set to 0. For example, with a
                                // stored 10 us and a typed 4 us, the stored value becomes 4 us
                                // minus StepSize.
                                if (delay - UnitConversion.StepSize >= 0)
                                {
                                    RcvrSetupVal[GetActiveRcvrSelected()].StartDelay = delay - UnitConversion.StepSize;
                                    updateButtonNumeric(startDelayPE, RcvrSetupVal[GetActiveRcvrSelected()].StartDelay);
                                }
                                else
                                {
                                    RcvrSetupVal[GetActiveRcvrSelected()].StartDelay = 0.0;
                                    updateButtonNumeric(startDelayPE, RcvrSetupVal[GetActiveRcvrSelected()].StartDelay);
                                }
                            }
                            else
                            {
                                // A zero or negative entry is forced to 0, and the stored start
                                // delay goes to 0 with it.
                                delay = 0.0;
                                RcvrSetupVal[GetActiveRcvrSelected()].StartDelay = 0.0;
                                updateButtonNumeric(startDelayPE, RcvrSetupVal[GetActiveRcvrSelected()].StartDelay);

                            }
                        }

                        // The lower bound is the stored start delay just adjusted above. The upper
                        // bound is twice the PRI, matching the range UpdateRcvrInfo gives the
                        // delay buttons.
                        value = UnitConversion.ConvertToCurrentTimeUnitWithAppropriateDecimalPlacesForPulse(
                            System.Convert.ToDecimal(delay), textboxNumericSender.TerminatorType, out terminalPrefix, RcvrSetupVal[GetActiveRcvrSelected()].StartDelay, 2 * priInSec);

                    }
                    else if (mActiveTextBox.Name.CompareTo("stopDelayPE") == 0)
                    {
                        delay = UnitConversion.GetAppropriateValEnsuringStepSize(NumericItemEvent.NumericVal, UnitConversion.StepSize);
                        // This mirrors the start-delay logic. Only an increase beyond the stored
                        // stop delay moves the stored value, and it is never moved past the PRI.
                        if (delay > RcvrSetupVal[GetActiveRcvrSelected()].StopDelay)
                        {
                            // An entry at or beyond the PRI is cut to exactly the PRI. For
                            // example, 1.2 ms typed with a 1 ms PRI becomes 1 ms.
                            if (delay >= priInSec)
                            {
                                delay = priInSec;
                                RcvrSetupVal[GetActiveRcvrSelected()].StopDelay = priInSec;
                                updateButtonNumeric(stopDelayPE, RcvrSetupVal[GetActiveRcvrSelected()].StopDelay);
                            }
                            else
                            {
                                // The stored stop delay is set one step above the entry, so the
                                // entry stays inside the upper bound passed to the conversion. It
                                // is capped at the PRI.
                                if (delay + UnitConversion.StepSize <= priInSec)
                                {
                                    RcvrSetupVal[GetActiveRcvrSelected()].StopDelay = delay + UnitConversion.StepSize;
                                    updateButtonNumeric(stopDelayPE, RcvrSetupVal[GetActiveRcvrSelected()].StopDelay);
                                }
                                else
                                {
                                    RcvrSetupVal[GetActiveRcvrSelected()].StopDelay = priInSec;
                                    updateButtonNumeric(stopDelayPE, RcvrSetupVal[GetActiveRcvrSelected()].StopDelay);
                                }
                            }
                        }

                        // The stop delay is checked against the range 0 to the stored stop delay
                        // that was adjusted above.
                        value = UnitConversion.ConvertToCurrentTimeUnitWithAppropriateDecimalPlacesForPulse(
                            System.Convert.ToDecimal(delay), textboxNumericSender.TerminatorType, out terminalPrefix, 0.0, RcvrSetupVal[GetActiveRcvrSelected()].StopDelay);
                    }
                    else if (mActiveTextBox.Name.CompareTo("PEResolutionButton") == 0)
                    {
                        // The resolution is entered as a time. Its reciprocal gives the ADC
                        // frequency, for example 1e-8 s gives 100000000 Hz. The cast to ulong
                        // drops any fractional hertz.
                        value = UnitConversion.ConvertToCurrentTimeUnitWithAppropriateDecimalPlaces(
                            NumericItemEvent.NumericVal, txtBoxSender.TerminatorType, out terminalPrefix);
                        pulseSetup.ADCFreq = (ulong)(1 / value);
                    }
                    else
                    {
                        value = UnitConversion.ConvertToCurrentTimeUnitWithAppropriateDecimalPlaces(
                            NumericItemEvent.NumericVal, textboxNumericSender.TerminatorType, out terminalPrefix);
                    }
                }
            }
            else
            {

                if (mActiveTextBox != null &&
                   mActiveTextBox.Name.CompareTo("burstNumPE") == 0)
                {
                    // The burst count is limited to 1..65535 and is stored as a whole number.
                    value = System.Convert.ToUInt32(UnitConversion.ConvertToCurrentNonFreqUnit(NumericItemEvent.NumericVal,
                              1, 65535, out terminalPrefix));
                }
                else if (mActiveTextBox != null &&
                                            mActiveTextBox.Name.CompareTo("PerPointLevelingTolerancePE") == 0)
                {
                    // The tolerance is only rounded to floatAccuracyDigits. It is not
                    // unit-converted.
                    value = System.Math.Round(NumericItemEvent.NumericVal, floatAccuracyDigits);
                }
                else 
                value = UnitConversion.ConvertToCurrentUnit(
                    NumericItemEvent.NumericVal, textboxNumericSender.TerminatorType, out terminalPrefix);
            }

            // Every field below is stored in base MKS units, rounded to floatAccuracyDigits, using
            // the prefix chosen by the conversion above.
            double MKSNumericVal =
                System.Math.Round(UnitConversion.ConvertToMKSUnit(System.Convert.ToDouble(value), textboxNumericSender.TerminatorType, terminalPrefix), floatAccuracyDigits);



            if (mActiveTextBox != null)
            {
                if (mActiveTextBox.Name.CompareTo("burstNumPE") == 0)
                {
                    // The burst count is taken from the converted value, limited to 1..65535
                    // above.
                    ActivePGSetup.BurstSetupVal.Num = Convert.ToUInt32(value);
                    update = true;
                }
                else if (mActiveTextBox.Name.CompareTo("burstPeriodPE") == 0)
                {
                    ActivePGSetup.BurstSetupVal.Period = MKSNumericVal;
                    update = true;
                }
                else if (mActiveTextBox.Name.CompareTo("burstDelayPE") == 0)
                {
                    ActivePGSetup.BurstSetupVal.Delay = MKSNumericVal;
                    update = true;
                }
                else if (mActiveTextBox.Name.CompareTo("burstWidthPE") == 0)
                {
                    ActivePGSetup.BurstSetupVal.Width = MKSNumericVal;
                    update = true;
                }
                else if (mActiveTextBox.Name.CompareTo("numberOfPointsOrPulsesPE") == 0)
                {
                    // The point or pulse count travels through the same MKS conversion and is then
                    // truncated to an int.
                    NumPointsOrPulses = System.Convert.ToInt32(MKSNumericVal);

                }
                else if (mActiveTextBox.Name.CompareTo("CProfilingPointsPE") == 0)
                {
                    CProfilingNumPoints = System.Convert.ToInt32(MKSNumericVal);
                }
                else if (mActiveTextBox.Name.CompareTo("measurementWidthPE") == 0)
                {
                    RcvrSetupVal[GetActiveRcvrSelected()].Width = MKSNumericVal;
                    // When receivers are coupled, width and delay edits may need to spread to the
                    // other receivers. That is why each receiver edit calls handleRcvrIfCouple.
                    handleRcvrIfCouple();
                }
                else if (mActiveTextBox.Name.CompareTo("pulsedPowerGateStart") == 0)
                {
                    ApplyPulseSetup.PulsePowerCal.GateStart = MKSNumericVal;
                }
                else if (mActiveTextBox.Name.CompareTo("pulsedPowerGateStop") == 0)
                {
                    ApplyPulseSetup.PulsePowerCal.GateStop = MKSNumericVal;
                }
                else if (mActiveTextBox.Name.CompareTo("PEResolutionButton") == 0)
                {
                    // This repeats the reciprocal from the time branch, now on the MKS-rounded
                    // value, so the stored ADC frequency follows the rounded resolution.
                    pulseSetup.ADCFreq = (ulong)(1 / MKSNumericVal);
                }
                else if (mActiveTextBox.Name.CompareTo("startDelayPE") == 0
                         || mActiveTextBox.Name.CompareTo("delayOnlyPE") == 0)
                {
                    RcvrSetupVal[GetActiveRcvrSelected()].StartDelay = MKSNumericVal;
                    handleRcvrIfCouple();

                }
                else if (mActiveTextBox.Name.CompareTo("stopDelayPE") == 0)
                {
                    RcvrSetupVal[GetActiveRcvrSelected()].StopDelay = MKSNumericVal;
                    handleRcvrIfCouple();
                }
                else if (mActiveTextBox.Name.CompareTo("PerPointLevelingTolerancePE") == 0)
                {
                    // The event value is rounded in place before it is narrowed to float for the
                    // middle tier.
                    NumericItemEvent.DNumericVal = Math.Round(NumericItemEvent.DNumericVal, floatAccuracyDigits);
                    MTPulseSetup.PerPointLevelingTolerance = (float)NumericItemEvent.DNumericVal;
                }

                // Only the four burst fields set update. Only they revalidate the burst against
                // the PRI and refresh the active pulse generator.
                if (update)
                {
                    ActivePGSetup.BurstSetupVal.Validate(this.PriInSec);
                    UpdatePGData(ActivePGSetup.GeneratorName);
                }
            }

            if (mActiveTextBox != null)
            {
                // The prefix is set before the value, so the text box shows the value in the units
                // the conversion chose.
                mActiveTextBox.TerminatorPrefix = terminalPrefix;
                mActiveTextBox.DecimalVal = value;
                mActiveTextBox.Invalidate();
                UpdateTextBox(mActiveTextBox);
            }
        }

        #endregion

        #region event handlers

        /// <summary>
        /// Validates the pulse mode for integrity exception due to combination of processing length  and receiver width.
        /// </summary>
        /// <param name="k">If an exception is found, k points to the receiver out of range in the measurement config.</param>
        /// <param name="msg">If an exception is found, k returns describing string for the receiver out of range in the measurement config.</param>
        /// <returns>true if there is an error,
        /// false if there is no error.</returns>
        private bool ValidateMeasurementProfile(ref PulseReceiverType k, ref string msg)
        {
            // The loop stops at the first receiver that breaks a rule. k then names that receiver,
            // and later receivers are not checked.
            bool isInError = false;
            foreach (KeyValuePair<PulseReceiverType, IPulseRcvrSetupVal> item in RcvrSetupVal)
            {
                // A span of 0 skips the width check. For example, a width of 3 us with a span of 1
                // us fails, because 3 > 2.
                if (item.Value.Width > 2 * item.Value.Span && item.Value.Span != 0)        // validate width vs span
                {
                    isInError = true;
                    k = item.Key;
                    break;
                }

                // In Profile mode, the stop delay plus the width may reach up to three PRIs.
                if (item.Value.StopDelay + item.Value.Width > 3 * PriInSec) // validate width cannot be greater than PRI
                {
                    isInError = true;
                    k = item.Key;
                    break;
                }
            }

            if (isInError)
            {
                // Coupled receivers share one setting, so the message leaves out the receiver
                // name.
                if (CoupleRcvr)
                {
                    msg = "***Invalid entries. Width must be less than 2 times span.";
                }
                else
                {
                    msg = "***Invalid entries. Width must be less than 2 times span for " + k.ToString() + ".";
                }
            }

            return isInError;
        }

        /// <summary>
        /// Validates the pulse mode for integrity exception due to combination of processing length  and receiver width.
        /// </summary>
        /// <param name="k">If an exception is found, k points to the receiver out of range in the measurement config.</param>
        /// <param name="msg">If an exception is found, k returns describing string for the receiver out of range in the measurement config.</param>
        /// <returns> true if there is an error,
        /// false if there is no error.
        /// </returns>
        private bool ValidateMeasurementCProfile(ref PulseReceiverType k, ref string msg)
        {
            bool isInError = false;
            foreach (KeyValuePair<PulseReceiverType, IPulseRcvrSetupVal> item in RcvrSetupVal)
            {
                if (item.Value.Width > 2 * item.Value.Span && item.Value.Span != 0)        // validate width vs span
                {
                    isInError = true;
                    k = item.Key;
                    break;
                }

                // CProfile checks against the capture duration for the current mode instead of a
                // multiple of the PRI.
                if (item.Value.StopDelay + item.Value.Width > pulseSetup.GetAppropriateCaptureDurationWithOverride(mode)) // validate width cannot be greater than PRI
                {
                    isInError = true;
                    k = item.Key;
                    break;
                }
            }

            if (isInError)
            {
                if (CoupleRcvr)
                {
                    msg = "***Invalid entries. Width must be less than 2 times span.";
                }
                else
                {
                    msg = "***Invalid entries. Width must be less than 2 times span for " + k.ToString() + ".";
                }
            }

            return isInError;
        }

        /// <summary>
        /// Validates the pulse mode for integrity.
        /// </summary>
        /// <param name="k">If an exception is found, k points to the receiver out of range in the measurement config.</param>
        /// <param name="msg">If an exception is found, k returns describing string for the receiver out of range in the measurement config.</param>
        /// <returns> true if there is an error,
        /// false if there is no error.</returns>
        private bool ValidateMeasurementPIP(ref PulseReceiverType k, ref string msg)
        {
            bool isInError = false;

            foreach (KeyValuePair<PulseReceiverType, IPulseRcvrSetupVal> item in RcvrSetupVal)
            {
                // PIP and CPIP require the receiver's Total to be strictly below one PRI. Equality
                // already counts as an error.
                if (item.Value.Total >= PriInSec)
                {
                    isInError = true;
                    k = item.Key;
                    break;
                }
            }

            if (isInError)
            {
                if (CoupleRcvr)
                {
                    msg = "***Invalid entries. Width plus delay must be less than PRI.";
                }
                else
                {
                    msg = "***Invalid entries. Width plus delay must be less than PRI for " + k.ToString() + ".";
                }
            }

            return isInError;
        }

        /// <summary>
        /// Attempts to modify receiver settings to satisfy P2P requirements.  Currently this means setting
        /// the pulse width to the minimum, if it has not been set already.
        /// </summary>
        private void EnsureP2PWidth()
        {
            foreach (KeyValuePair<PulseReceiverType, IPulseRcvrSetupVal> item in RcvrSetupVal)
            {
                // Any width below the P2P minimum is raised to that minimum on every receiver, so
                // the P2P width check that follows always passes after this call.
                if (item.Value.Width < System.Math.Round(5e-09, 15))
                {
                    item.Value.Width = System.Math.Round(5e-09, 15);
                }
            }
            // Reflect changes in GUI if necessary
            updateButtonNumeric(measurementWidthPE, rcvrSetupVal[RcvrType].Width);
        }

        /// <summary>
        /// Attempts to modify receiver setting if necessary to satisfy CPIP requirements.  Currently this means setting
        /// the receiver delay to the minumum.
        /// </summary>
        private void EnsureCPIPStartDelay()
        {
            if (mode == PulseMode.CPIP)
            {
                foreach (KeyValuePair<PulseReceiverType, IPulseRcvrSetupVal> item in RcvrSetupVal)
                {
                    // In CPIP, any start delay below 1e-05 s is raised to 1e-05 s on every
                    // receiver. PIP shares the same validation path, but this method only adjusts
                    // values in CPIP.
                    if (item.Value.StartDelay < 1e-05)
                    {
                        item.Value.StartDelay = 1e-05;
                    }
                }
                //Reflect changes in GUI
                updateButtonNumeric(delayOnlyPE, rcvrSetupVal[RcvrType].StartDelay);
            }
        }

        /// <summary>
        /// Validates the pulse mode for integrity exception due to combination of number of pulses, pulse repetition interval, and width settings.
        /// </summary>
        /// <param name="k">If an exception is found, k points to the receiver out of range in the measurement config.</param>
        /// <param name="msg">If an exception is found, k returns describing string for the receiver out of range in the measurement config.</param>
        /// <returns> true if there is an error,
        /// false if there is no error.
        /// </returns>
        private bool ValidateMeasurementP2P(ref PulseReceiverType k, ref string msg)
        {
            // The pulse count is converted to double so the product below is computed in floating
            // point.
            double numPulses = System.Convert.ToDouble(NumPointsOrPulses);
            bool isInErrorLong = false;
            bool isInErrorPRI = false;
            bool isInErrorWidth = false;
            // The capture limit depends on the ADC clock derived from the chosen resolution. A
            // finer resolution may give a shorter limit.
            double fw = SystemControl.PulseController.GetMaxCaptureDurationAllowedGivenClockFreq(
                convertResolutionToClockFreq()
                );
            foreach (KeyValuePair<PulseReceiverType, IPulseRcvrSetupVal> item in RcvrSetupVal)
            {
                // as there is no validation on total PRI time VS available processing length, check for that here
                if ((numPulses + 1) * PriInSec + item.Value.StartDelay > fw)
                {
                    k = item.Key;
                    isInErrorLong = true;
                    break;
                }

                // Unlike PIP, P2P allows Total to equal the PRI. Only a larger Total is an error.
                if (item.Value.Total > PriInSec)
                {
                    isInErrorPRI = true;
                    k = item.Key;
                    break;
                }

                if (item.Value.Width < System.Math.Round(5e-09, 15))
                {
                    isInErrorWidth = true;
                    k = item.Key;
                    break;
                }
            }

            // When several flags could apply, only one message is shown: length first, then PRI,
            // then width. The loop breaks at the first failure, so at most one flag is set.
            if (isInErrorLong)
            {
                if (CoupleRcvr)
                {
                    msg = "**Invalid entries:[(#Pulses+1)*PRI + Width] exceeded " + fw + " sec.";
                }
                else
                {
                    msg = "**Invalid entries for " + k.ToString() + ":[(#Pulses+1)*PRI + Width] exceeded " + fw + " sec.";
                }
            }
            else if (isInErrorPRI)
            {
                if (CoupleRcvr)
                {
                    msg = "***Invalid entries. Width + delay must be less than PRI.";
                }
                else
                {
                    msg = "***Invalid entries. Width + delay must be less than PRI for " + k.ToString() + ".";
                }
            }
            else if (isInErrorWidth)
            {
                if (CoupleRcvr)
                {
                    msg = "***Invalid entries. Min. Width for P2P mode need to be >= 0.5ns.";
                }
                else
                {
                    msg = "***Invalid entries. Min. Width for P2P mode need to be >= 0.5ns for " + k.ToString() + ".";
                }
            }

            return (isInErrorLong || isInErrorPRI || isInErrorWidth);
        }

        /// <summary>
        /// Validates the pulse mode for integrity.
        /// </summary>
        private void ValidateMeasurementSetup()
        {
            // k points to receiver out of range in the measurement config.
            PulseReceiverType k = (PulseReceiverType)32;
            // msg returns the description for the k 
            string msg = "";

            bool isInError = false;
            // Modes without a case leave isInError false, which hides the error note.
            switch (mode)
            {
                case PulseMode.Profile:
                    isInError = ValidateMeasurementProfile(ref k, ref msg);
                    break;
                case PulseMode.P2P:
                    // The width is raised before validation, so the check and the error note
                    // reflect the adjusted values.
                    EnsureP2PWidth();
                    isInError = ValidateMeasurementP2P(ref k, ref msg);
                    break;
                case PulseMode.PIP:
                case PulseMode.CPIP:
                    // CPIP start delays are raised before the shared PIP validation runs.
                    EnsureCPIPStartDelay();
                    isInError = ValidateMeasurementPIP(ref k, ref msg);
                    break;
                case PulseMode.CProfile:
                    isInError = ValidateMeasurementCProfile(ref k, ref msg);
                    break;
            }

            if (isInError)
            {
                // The note's visibility is the error state that MeasurementInError reads, and it
                // is what stops the measurement plot from being redrawn.
                rcvrMeasErrorNote.Text = msg;
                rcvrMeasErrorNote.Visible = true;
            }
            else
            {
                // repaint original if previously in error state.
                rcvrMeasErrorNote.Visible = false;

            }
        }

        /// <summary>
        /// Set pulse mode in measurement tab
        /// </summary>
        /// <param name="mode">The mode to be set.</param>
        private void SetPulseMode(PulseMode mode)
        {
            switch (mode)
            {
                case PulseMode.Profile:
                    // The radio button is set only when it is not already checked. This avoids
                    // raising another CheckedChanged when the mode came from the button itself.
                    if (!profileSel.Checked)
                    {
                        profileSel.Checked = true;
                    }
                    PGEnabledOnlyDuringMeasurementCheckbox.Visible = true;
                    delayOnlyPanel.Visible = false;
                    delayRangePanel.Visible = true;
                    measurementModeGraphLO.Text = "Profile";
                    numberOfPointsOrPulsesLO.Text = "# of Points";
                    numberOfPointsOrPulsesPE.TextBoxLabel = "# of Points";
                    rcvrMeasErrorNote.Visible = false;

                    // Controlling point-by-point or fixed buffer 
                    continousAcquisitionControlTypeTO.Enabled = false;

                    break;
                case PulseMode.PIP:
                    if (!pointInPulseSel.Checked)
                    {
                        pointInPulseSel.Checked = true;
                    }
                    delayOnlyPanel.Visible = true;
                    delayRangePanel.Visible = false;
                    PGEnabledOnlyDuringMeasurementCheckbox.Visible = false;
                    measurementModeGraphLO.Text = "PIP";
                    rcvrMeasErrorNote.Visible = false;

                    // Controlling point-by-point or fixed buffer 
                    continousAcquisitionControlTypeTO.Enabled = false;

                    break;
                // P2P does not hide the error note here. ValidateMeasurementSetup below sets its
                // visibility for every mode.
                case PulseMode.P2P:
                    if (!pulseToPulseSel.Checked)
                    {
                        pulseToPulseSel.Checked = true;
                    }
                    delayOnlyPanel.Visible = true;
                    delayRangePanel.Visible = false;
                    PGEnabledOnlyDuringMeasurementCheckbox.Visible = false;
                    measurementModeGraphLO.Text = "P2P";
                    numberOfPointsOrPulsesLO.Text = "# of Pulses";
                    numberOfPointsOrPulsesPE.TextBoxLabel = "# of Pulses";

                    // Controlling point-by-point or fixed buffer 
                    continousAcquisitionControlTypeTO.Enabled = false;

                    break;
                case PulseMode.CPIP:
                    if (!continuousPointInPulseSel.Checked)
                    {
                        continuousPointInPulseSel.Checked = true;
                    }
                    delayOnlyPanel.Visible = true;
                    delayRangePanel.Visible = false;
                    PGEnabledOnlyDuringMeasurementCheckbox.Visible = true;
                    measurementModeGraphLO.Text = "CPIP";
                    rcvrMeasErrorNote.Visible = false;

                    // Controlling point-by-point or fixed buffer 
                    continousAcquisitionControlTypeTO.Enabled = true;

                    break;
                case PulseMode.CProfile:
                    if (!continousProfileSel.Checked)
                    {
                        continousProfileSel.Checked = true;
                    }
                    PGEnabledOnlyDuringMeasurementCheckbox.Visible = true;
                    delayOnlyPanel.Visible = false;
                    delayRangePanel.Visible = true;
                    measurementModeGraphLO.Text = "CProfile";
                    cProfilingNumPointsLabel.Text = "Profiling Points";
                    CProfilingPointsPE.TextBoxLabel = "Profiling Points";
                    rcvrMeasErrorNote.Visible = false;

                    // Controlling point-by-point or fixed buffer 
                    continousAcquisitionControlTypeTO.Enabled = true;

                    break;
            }

            // Validation must run before UpdateRcvrInfo. UpdateMeasData skips plotting while the
            // note is visible, so the reverse order would plot using the previous error state.
            SetNumPtsOrPulseVisible();
            ValidateMeasurementSetup();
            ValidatePRI();
            UpdateRcvrInfo();
        }

        /// <summary>
        /// Selection of a measurement mode radio button changes the pulse mode.
        /// </summary>
        /// <param name="sender"><see cref="System.Windows.Forms.RadioButton"/></param>
        /// <param name="e"><see cref="System.EventArgs"/></param>
        private void measurementModeSel_CheckedChanged(object sender, EventArgs e)
        {
            // Any open text strip is closed before the mode changes.
            ShowHideTextStrip(false);

            // The default is the current mode. An event from a button being unchecked, or an
            // unknown name, then leaves the mode unchanged.
            PulseMode newMode = Mode;

            // This guard stops re-entry. SetPulseMode checks radio buttons, and that raises this
            // handler again.
            if (!insidePulseModeCheckedChanged)
            {
                insidePulseModeCheckedChanged = true;

                RadioButton selection = (RadioButton)sender;
                if (selection.Checked)
                {
                    switch (selection.Name)
                    {
                        case "pulseToPulseSel":
                            if (pulseToPulseSel.Checked)
                            {
                                newMode = PulseMode.P2P;
                            }
                            break;
                        case "profileSel":
                            if (profileSel.Checked)
                            {
                                newMode = PulseMode.Profile;
                            }
                            break;
                        case "pointInPulseSel":
                            if (pointInPulseSel.Checked)
                            {
                                newMode = PulseMode.PIP;
                            }
                            break;
                        case "continousProfileSel":
                            if (continousProfileSel.Checked)
                            {
                                newMode = PulseMode.CProfile;
                            }
                            break;
                        case "continuousPointInPulseSel":
                            if (continuousPointInPulseSel.Checked)
                            {
                                newMode = PulseMode.CPIP;
                            }
                            break;
                    }

                    // The Mode setter does nothing when the value is unchanged, so re-selecting
                    // the current mode does not revalidate.
                    Mode = newMode;
                }

                insidePulseModeCheckedChanged = false;
            }
        }

        /// <summary>
        /// Indicates if the Measurement profile was found to be erroneous.
        /// </summary>
        /// <returns>true if the Pulse setting resulted in an Exception, false otherwise.</returns>
        private bool MeasurementInError
        {
            get
            {
                return rcvrMeasErrorNote.Visible;
            }
        }

        /// <summary>
        /// Mode of Pulse <see cref="PulseMode"/>
        /// </summary>
        private PulseMode Mode
        {
            get
            {
                return mode;
            }
            set
            {
                // SetPulseMode runs only on a real change, after the field is updated, so the
                // validators read the new mode.
                if (mode != value)
                {
                    mode = value;
                    SetPulseMode(value);
                }
            }
        }

        /// <summary>
        /// MeasurementPlot.
        /// </summary>
        private PulseGraphUI.PlotName MeasDataPlotName { get { return PulseGraphUI.PlotName.Measurement; } }

        /// <summary>
        /// SyncPlot.
        /// </summary>
        private PulseGraphUI.PlotName SyncDataPlotName { get { return PulseGraphUI.PlotName.Sync; } }

        /// <summary>
        /// Total number of plots
        /// </summary>
        private int TotalPlotCount
        {
            get
            {
                // The plot count is one less than the number of samples. With no data it is 0.
                if (MeasData != null)
                    return MeasData.Count - 1;
                else
                    return 0;
            }

        }

        /// <summary>
        /// Plotting helper. Zooming and aspect ratio is set here.
        /// </summary>
        /// <param name="data">Plot Data</param>
        /// <param name="name">Type of plot.</param>
        private void UpdateSinglePulse(List<short> data, PulseGraphUI.PlotName name)
        {
            pulseGraph.PlotData(name, data, SampleTime, TotalPlotCount);
            PlotTriangleMarkers();

        }

        /// <summary>
        /// updates <see cref="MeasData"/> and plot the data.
        /// </summary>
        private void UpdateMeasData()
        {
            if (!MeasurementInError)
            {
                // Data is rebuilt only when the setup passed validation. Otherwise the graph keeps
                // its last plot.
                MeasData = pulseDisplay.measDisplayData(RcvrSetupVal[rcvrType], Mode);
                UpdateSinglePulse(MeasData, MeasDataPlotName);
            }
        }

        /// <summary>
        /// updates the dialog <see cref="RcvrSetupVal"/> and plot the data.
        /// </summary>
        private void UpdateRcvrInfo()
        {
            // The three delay fields are limited to twice the PRI, matching the bound used when
            // they are entered.
            double priInSec = CalculateMaxPRI();

            updateButtonNumeric(measurementWidthPE, rcvrSetupVal[RcvrType].Width);
            updateButtonNumeric(startDelayPE, rcvrSetupVal[RcvrType].StartDelay, 2 * priInSec);
            updateButtonNumeric(stopDelayPE, rcvrSetupVal[RcvrType].StopDelay, 2 * priInSec);
            updateButtonNumeric(delayOnlyPE, rcvrSetupVal[RcvrType].StartDelay, 2 * priInSec);

            UpdateMeasData();

        }

        /// <summary>
        /// Update the X-Axis labels in the pulse graph based on the current PRI setting.
        /// </summary>
        private void UpdateGraphXAxisLable()
        {
            // The right-hand axis label is copied from the PRI field's text, so it uses the same
            // units.
            stopTimeGraphLO.Text = priPE.Text;
        }

        #endregion

        #region Pulse configration dialog events

        /// <summary>
        /// Change in the selection for receiver changes measurement setup and Pulse graph
        /// </summary>
        /// <param name="sender"><see cref="System.Windows.Forms.ComboBox"/></param>
        /// <param name="e"><see cref="System.EventHandler"/></param>
        private void rcvrComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo box index is used as an index into the receiver list keys, so both must
            // keep the same order.
            RcvrType = rcvrList.Keys[rcvrComboBox.SelectedIndex];
            // repaint.
            Invalidate();
        }

        /// <summary>
        /// Coupling of receivers.
        /// </summary>
        /// <param name="sender"><see cref="System.Windows.Forms.CheckBox"/></param>
        /// <param name="e"><see cref="System.EventHandler"/></param>
        private void coupleRcvrCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CoupleRcvr = coupleRcvrCheckBox.Checked;
            MTPulseSetup.CoupleRcvrInfo = CoupleRcvr;
        }

        /// <summary>
        /// Enable TR only during profiling mode. Default to true, to sustain the same behavior as profiling mode.
        /// </summary>
        /// <param name="sender"><see cref="System.Windows.Forms.CheckBox"/></param>
        /// <param name="e"><see cref="System.EventHandler"/></param>
        private void PGEnabledOnlyDuringMeasurementCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            MTPulseSetup.PGOnOnlyDuringMeasurementForProfile =
                PGEnabledOnlyDuringMeasurementCheckbox.Checked;
        }

        #endregion

        #region supplementary event handlers

        /// <summary>
        /// Change in the text forces measurement setup to update
        /// </summary>
        /// <param name="sender"><see cref="TextBoxNumeric"/></param>
        /// <param name="e"><see cref="System.EventArgs"/></param>
        private void textBoxNumeric_TextChanged(object sender, EventArgs e)
        {
            // Calls from a non-UI thread are re-posted asynchronously to the control's thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new textBoxNumericTextChangedInvoke(textBoxNumeric_TextChanged), new object[] { sender, e });
            }
            else
            {
                decimal value = ((TextBoxNumeric)sender).DecimalVal;
                try
                {
                    if (!doNotUpdateMT)
                    {

                        switch (((TextBoxNumeric)sender).Name)
                        {
                            case "numberOfPointsOrPulsesPE":

                                break;
                            case "startDelayPE":
                                break;
                            case "stopDelayPE":
                                break;
                            case "delayOnlyPE":
                                break;
                            case "measurementWidthPE":
                                break;
                        }
                    }
                }
                catch (Exception)
                {
                }
                finally
                {

                }
            }
        }

        /// <summary>
        /// Non Numeric Value in any of the dialogs would trigger ShowHideTextStrip
        /// </summary>
        /// <param name="sender"><see cref="ButtonNonNumericSelector"/></param>
        /// <param name="e"><see cref="System.EventArgs"/></param>
        private void nonNumericButton_Click(object sender, EventArgs e)
        {
            ShowHideTextStrip(false);
        }

        /// <summary>
        /// Measurement tab has its own configuration since the Generator 
        /// </summary>
        /// <param name="sender"><see cref="TabControl"/></param>
        /// <param name="e"><see cref="System.EventArgs"/></param>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowHideTextStrip(false);

            // The measurement and calibration tabs have no generator grid. Only the PG tabs clear
            // their cell selection.
            if (tabControl1.SelectedTab.Name.CompareTo("measurementPage") != 0
                && tabControl1.SelectedTab.Name.CompareTo("calPage") != 0)
            {
                PulseGeneratorSetup activePGSetup = null;
                switch (tabControl1.SelectedTab.Name)
                {
                    case "PG1":
                        activePGSetup = pulseGeneratorSetup1;
                        break;
                    case "PG2":
                        activePGSetup = pulseGeneratorSetup2;
                        break;
                    case "PG3":
                        activePGSetup = pulseGeneratorSetup3;
                        break;
                    case "PG4":
                        activePGSetup = pulseGeneratorSetup4;
                        break;
                }

                activePGSetup.SetAllCellToNonSelected();
            }
        }
        #endregion

        /// <summary>
        /// ReceiverType  <see cref="PulseReceiverType"/>
        /// </summary>
        private PulseReceiverType RcvrType
        {
            get
            {
                return rcvrType;
            }
            set
            {
                // The field is assigned before the lookup. An unknown receiver therefore throws,
                // but only after rcvrType has already changed, and the display is not refreshed.
                rcvrType = value;

                string rcver;
                
                if (rcvrList.TryGetValue(rcvrType, out rcver))
                {
                    receiverGraphLO.Text = rcver;
                }
                else
                {
                    throw new Exception("Receiver not found in list.");
                }

                // The fields and the plot are refreshed for the newly selected receiver.
                UpdateRcvrInfo();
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
    }
}
