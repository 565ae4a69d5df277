/*
 * Fills the IMD configuration dialog from the middle-tier IMD view (applyIMDView) and the active
 * channel, and turns each numeric edit into checked values in the dialog's text boxes. Values read
 * from the middle tier are in Hz and are converted to a display unit and prefix for each box. When
 * a TextBoxNumeric gets focus it becomes mActiveTextBox, and its settings are copied into the
 * shared textboxNumericSender controller shown on ToolStrip. A NumericValueChanged from that
 * controller is checked according to the box's terminator type and written back to mActiveTextBox.
 * UpdateTextBox then copies the box back into the controller. Text changes in the frequency boxes
 * recompute the tone frequency boxes from center and delta.
 */
using System;
using System.Windows.Forms;

namespace SolriFen.TablesDialogsComponents
{
    public partial class IMDConfig
    {
        /// <summary>
        /// Updates the frequencies from middle tier.
        /// </summary>
        private void UpdateFrequenciesFromMiddleTier() {
            // newPrefix only receives the prefix picked by each conversion, and is then copied to
            // the matching box so that the value and its unit prefix stay paired; the initial None
            // is never used.
            AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix newPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            // Each conversion takes a value in Hz and returns it scaled to a display prefix; for
            // example 2,500,000,000 Hz could come back as 2.5 with a giga prefix.
            SVCenterFreqTextBox.DecimalVal =
                AC_MiddleTierPublic.Utilities.UnitConversion.ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces(
                    applyIMDView.SpectrumView.CenterFrequency,
                    AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hz, out newPrefix);
            SVCenterFreqTextBox.TerminatorPrefix = newPrefix;
            // Swept center start and stop are taken from the active channel's current start and
            // stop range, not from applyIMDView.SweptFrequency.
            sweptFreqCenterFreqStartTextBox.DecimalVal =
                AC_MiddleTierPublic.Utilities.UnitConversion.ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces(
                    (decimal)Channels.ActiveChannel.CurrentApplication.StartRange,
                    sweptFreqCenterFreqStartTextBox.TerminatorType, out newPrefix);
            sweptFreqCenterFreqStartTextBox.TerminatorPrefix = newPrefix;
            sweptFreqCenterFreqStopTextBox.DecimalVal =
                AC_MiddleTierPublic.Utilities.UnitConversion.ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces(
                    (decimal)Channels.ActiveChannel.CurrentApplication.StopRange,
                    sweptFreqCenterFreqStartTextBox.TerminatorType, out newPrefix);
            sweptFreqCenterFreqStopTextBox.TerminatorPrefix = newPrefix;
        }
        /// <summary>
        /// Gets the spectrum view from middle tier.
        /// </summary>
        private void GetSpectrumViewFromMiddleTier() {
            // Copies the spectrum-view settings of applyIMDView into the spectrum-view controls;
            // frequencies are converted from Hz, while tone powers are copied as they are, with no
            // unit conversion.
            AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix newPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;

            secondOrderCheckBox.Checked = applyIMDView.SpectrumView.IncludeSecondOrder;
            // The cast to int requires MaxOrder to lie within the selector's Minimum and Maximum,
            // or NumericUpDown throws.
            SVOrderSelect.Value = (int)applyIMDView.SpectrumView.MaxOrder;

            SVCenterFreqTextBox.DecimalVal =
                AC_MiddleTierPublic.Utilities.UnitConversion.ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces(
                    applyIMDView.SpectrumView.CenterFrequency,
                    AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hz, out newPrefix);
            SVCenterFreqTextBox.TerminatorPrefix = newPrefix;

            SVToneDeltaTextBox.DecimalVal =
                AC_MiddleTierPublic.Utilities.UnitConversion.ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces(
                    applyIMDView.SpectrumView.MainToneDeltaOnDisplay,
                    AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hz, out newPrefix);
            SVToneDeltaTextBox.TerminatorPrefix = newPrefix;

            // ToneSetup is read at indexes 0 and 1, so it must hold at least two tones; index 0
            // feeds the tone 1 boxes and index 1 the tone 2 boxes.
            tone1SVPowerTextBox.DecimalVal = (decimal)applyIMDView.SpectrumView.ToneSetup[0].Power;
            tone1SVPower54GTextBox.DecimalVal = (decimal)applyIMDView.SpectrumView.ToneSetup[0].PowerAbove54GHz;
            tone2SVPowerTextBox.DecimalVal = (decimal)applyIMDView.SpectrumView.ToneSetup[1].Power;
            tone2SVPower54GTextBox.DecimalVal = (decimal)applyIMDView.SpectrumView.ToneSetup[1].PowerAbove54GHz;
        }
        
        /// <summary>
        /// Gets the swept freq from middle tier.
        /// </summary>
        private void GetSweptFreqFromMiddleTier()
        {
            // Copies the swept-frequency settings of applyIMDView into the swept-frequency
            // controls, with frequencies converted from Hz and the point count copied directly.
            AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix newPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;

            // Need to initialize to the current MT start and stop values to auto scale the range in UI
            sweptFreqCenterFreqStartTextBox.DecimalVal =
                AC_MiddleTierPublic.Utilities.UnitConversion.ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces(
                    (decimal)Channels.ActiveChannel.CurrentApplication.StartRange,
                    sweptFreqCenterFreqStartTextBox.TerminatorType, out newPrefix);
            sweptFreqCenterFreqStartTextBox.TerminatorPrefix = newPrefix;
            sweptFreqCenterFreqStopTextBox.DecimalVal =
                AC_MiddleTierPublic.Utilities.UnitConversion.ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces(
                    (decimal)Channels.ActiveChannel.CurrentApplication.StopRange,
                    sweptFreqCenterFreqStartTextBox.TerminatorType, out newPrefix);
            sweptFreqCenterFreqStopTextBox.TerminatorPrefix = newPrefix;

            // These second writes replace the channel start and stop written just above with the
            // IMD view's own center start and stop frequencies, so those are the values left
            // displayed.
            sweptFreqCenterFreqStartTextBox.DecimalVal =
                AC_MiddleTierPublic.Utilities.UnitConversion.ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces(
                    applyIMDView.SweptFrequency.CenterStartFreq,
                    AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hz, out newPrefix);
            sweptFreqCenterFreqStartTextBox.TerminatorPrefix = newPrefix;

            sweptFreqCenterFreqStopTextBox.DecimalVal =
                AC_MiddleTierPublic.Utilities.UnitConversion.ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces(
                    applyIMDView.SweptFrequency.CenterStopFreq,
                    AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hz, out newPrefix);
            sweptFreqCenterFreqStopTextBox.TerminatorPrefix = newPrefix;

            // The delta offset is the spacing between the two tones; setSweptFreqTextBoxes later
            // adds and subtracts half of it around each center.
            sweptFreqDeltaOffsetTextBox.DecimalVal =
                AC_MiddleTierPublic.Utilities.UnitConversion.ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces(
                    applyIMDView.SweptFrequency.MainToneDeltaOnDisplay,
                    AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hz, out newPrefix);
            sweptFreqDeltaOffsetTextBox.TerminatorPrefix = newPrefix;

            tone1SweptFreqPowerTextBox.DecimalVal = (decimal)applyIMDView.SweptFrequency.ToneSetup[0].Power;
            tone1SweptFreqPower54GTextBox.DecimalVal = (decimal)applyIMDView.SweptFrequency.ToneSetup[0].PowerAbove54GHz;
            tone2SweptFreqPowerTextBox.DecimalVal = (decimal)applyIMDView.SweptFrequency.ToneSetup[1].Power;
            tone2SweptFreqPower54GTextBox.DecimalVal = (decimal)applyIMDView.SweptFrequency.ToneSetup[1].PowerAbove54GHz;
            // NumberOfPoints is assigned straight to DecimalVal with no frequency conversion.
            numPointsTextBox.DecimalVal = applyIMDView.SweptFrequency.NumberOfPoints;
        }

        /// <summary>
        /// Gets the responses from middle tier.
        /// </summary>
        /// <param name="imdView">The IMD view.</param>
        private void GetResponsesFromMiddleTier(AC_MiddleTierPublic.IIMDView imdView)
        {
            // Exceptions are written to the event log and not rethrown, so a failure partway
            // leaves the traces handled so far updated and skips UpdateGridView.
            try
            {
                // Walks trace enum values from T1 upward, casting each to int for use as a row and
                // array index, until ResponseSetups.Count is reached.
                for (AC_MiddleTierPublic.MTEnum.TraceEnum traceNumber = AC_MiddleTierPublic.MTEnum.TraceEnum.T1;
                    (int)traceNumber < imdView.ResponseSetups.Count; traceNumber++)
                {
                    // A trace is skipped when its setup is null or when the grid has no row for
                    // it, so neither the grid nor the arrays are indexed past their length.
                    if (imdView.ResponseSetups[traceNumber] != null && responseGridView.Rows.Count > (int)traceNumber)
                    {
                        // An entry is added only when the collection is still shorter than this
                        // trace's index. This assumes traces are added in order, one per index;
                        // for example, with 2 entries, trace index 2 is added, while trace index 1
                        // is reused.
                        if (!(responseCollection.Count > (int)traceNumber))
                        {
                            responseCollection.Add(traceNumber, new AC_MiddleTierPublic.MTEnum.IMDResponseConfig());
                        }

                        // isTraceModified is read later by InitializeGridView, where it keeps a
                        // trace's row visible even when that trace is not displayed.
                        isTraceModified[(int)traceNumber] = imdView.ResponseSetups[traceNumber].IsTouched;

                        responseGridView.Rows[(int)traceNumber].Cells["ChkIncludeTrace"].Value = imdView.ResponseSetups[traceNumber].IsDisplay;
                        // The delete check box is always cleared on load, so no deletion carries
                        // over from an earlier edit.
                        responseGridView.Rows[(int)traceNumber].Cells["ChkDeleteTrace"].Value = false;

                        // Order, side, type, reference plane and reference type are copied into
                        // the dialog's own config objects, which InitializeGridView then formats
                        // into grid cells.
                        responseCollection[traceNumber].IMOrder = imdView.ResponseSetups[traceNumber].Order;
                        responseCollection[traceNumber].IMSide = imdView.ResponseSetups[traceNumber].Side;
                        responseCollection[traceNumber].IMType = imdView.ResponseSetups[traceNumber].ResponseType;
                        responseCollection[traceNumber].RefPlane = imdView.ResponseSetups[traceNumber].ReferencePlane;
                        responseCollection[traceNumber].RefType = imdView.ResponseSetups[traceNumber].ReferenceType;

                        traceNames[(int)traceNumber] = imdView.ResponseSetups[traceNumber].Name;

                    }
                }
                // UpdateGridView runs once, after every trace has been copied.
                UpdateGridView();
            }
            catch (Exception ex)
            {
                SolriFen.ELWrapper.WriteErrorToEventLog("Exception Caught while configuring IMDConfig controls", ex);
            }
        }

        /// <summary>
        /// Writes one grid row per entry in responseCollection; the loop bound is the collection
        /// count, so responseGridView needs at least that many rows and ResponseSetups must hold
        /// each trace.
        /// </summary>
        private void InitializeGridView()
        {
            try
            {
                for (AC_MiddleTierPublic.MTEnum.TraceEnum traceNumber = AC_MiddleTierPublic.MTEnum.TraceEnum.T1;
                   (int)traceNumber < responseCollection.Count; traceNumber++)
                {
                    DataGridViewRow row = responseGridView.Rows[(int)traceNumber];

                    // A row is shown when its trace is displayed or has been touched, and hidden
                    // otherwise.
                    if (applyIMDView.ResponseSetups[traceNumber].IsDisplay || isTraceModified[(int)traceNumber])
                    {
                        row.Visible = true;
                    }
                    else
                    {
                        row.Visible = false;
                    }

                    row.Cells["traceNumCol"].Value = traceNumber.ToString();
                    row.Cells["traceNameCol"].Value = applyIMDView.ResponseSetups[traceNumber].Name;
                    row.Cells["responseCol"].Value = responseCollection[traceNumber].IMType.ToString();
                    // The order is written through GetOrderInNumericString rather than ToString.
                    row.Cells["orderCol"].Value = GetOrderInNumericString(responseCollection[traceNumber].IMOrder);
                    row.Cells["sideCol"].Value = responseCollection[traceNumber].IMSide.ToString();
                    // The reference plane and reference tone cells are left empty when
                    // IsParamApplicableforIMType reports that the parameter does not apply to the
                    // trace's IM type.
                    row.Cells["refPlaneCol"].Value = responseCollection[traceNumber].IsParamApplicableforIMType(typeof(AC_MiddleTierPublic.MTEnum.IMDResponseRefPlaneEnum))
                        ? responseCollection[traceNumber].RefPlane.ToString() : string.Empty;
                    row.Cells["refToneCol"].Value = responseCollection[traceNumber].IsParamApplicableforIMType(typeof(AC_MiddleTierPublic.MTEnum.IMDResponseRefTypeEnum))
                        ? responseCollection[traceNumber].RefType.ToString() : string.Empty;
                }
            }
            catch (Exception ex)
            {
                SolriFen.ELWrapper.WriteErrorToEventLog("Exception Caught while configuring IMDConfig controls", ex);
            }
        }

        /// <summary>
        /// Set the visibility of controls based on option availability
        /// </summary>
        private void SetVisibility()
        {
            #region options for fixture side  rcvr attenuator
            // The two option checks are independent. Port 1's attenuator controls are hidden only
            // when the 4-step attenuator option is missing, while port 2's controls and the whole
            // group box are hidden when the active measurement options are missing.
            if (!SystemControl.Configuration.OptionsAvailable.ActiveMeasurementWith4StepAttenuatorsAvailable)
            {
                port1RcvrAttenLabel.Visible = false;
                port1RcvrAttenTextBox.Visible = false;
            }

            if (!SystemControl.Configuration.OptionsAvailable.ActiveMeasurementsOptionsAvailable)
            {
                port2RcvrAttenLabel.Visible = false;
                port2RcvrAttenTextBox.Visible = false;
                // Hiding the group box also hides every child control inside it, whatever that
                // child's own Visible value is.
                rcvrAttenGrpBox.Visible = false;
            }
            #endregion options for fixture side rcvr attenuator
        }
        /// <summary>
        /// Handles the selection change of the IMD mode combo box.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void IMDModeIndexSelectionChanged(object sender, EventArgs e)
        {
            // SelectedValue must hold an IMDSweepModeEnum value, or the cast throws; sources are
            // then rebuilt for the new mode before the animation timer starts.
            CurrentMode = (AC_MiddleTierPublic.MTEnum.IMDSweepModeEnum)IMDModeSel.SelectedValue;
            InitializeSources();

            TimerAnimation.Enabled = true;
            TimerAnimation.Start();
        }
        /// <summary>
        /// Handles the TextChanged event of the freqTextBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void freqTextBox_TextChanged(object sender, EventArgs e)
        {
            // The handler is shared by several boxes, so the sender must be a TextBoxNumeric; the
            // box's parent group chooses which tone boxes are recomputed.
            DialogItems.TextBoxNumeric aTextBox = (DialogItems.TextBoxNumeric)sender;

            if (aTextBox.Parent == SVSetupGrpBox)
            {
                // A box in the spectrum-view group recomputes the two CW tone frequencies from
                // center and delta.
                setCWFreqTextBoxes();
            }
            else if (aTextBox.Parent == sweptFreqSetupGrpBox)
            {
                // A box in the swept group recomputes the four swept tone start and stop
                // frequencies.
                setSweptFreqTextBoxes();
            }

            // Only the three center frequency boxes also rebuild the sources; changes to the delta
            // boxes recompute the tones but leave the sources alone.
            if (aTextBox.Name == sweptFreqCenterFreqStartTextBox.Name ||
                aTextBox.Name == sweptFreqCenterFreqStopTextBox.Name ||
                aTextBox.Name == SVCenterFreqTextBox.Name)
            {
                InitializeSources();
            }
        }

        /// <summary>
        /// Validates the frequency.
        /// </summary>
        /// <param name="frequency">The frequency.</param>
        /// <param name="min">The min.</param>
        /// <param name="max">The max.</param>
        private void ValidateFrequency(ref decimal frequency, ref decimal min, ref decimal max)
        {
            // Starts from the active channel's allowed range; without modular broadband (IsInModBB
            // false), that range is used unchanged.
            decimal maxFreqAllow = (decimal)SystemControl.ChannelCollection.ActiveChannel.MaxFreqAllow;
            decimal minFreqAllow = (decimal)SystemControl.ChannelCollection.ActiveChannel.MinFreqAllow;

            if (CurrentApp.IsInModBB)
            {
                // Each receiver config replaces both limits. A receiver config that is not listed
                // keeps the channel limits but still goes through the extension step below.
                switch (CurrentApp.ModularSetup.RcvrConfig)
                {
                    case AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.Ka:
                        if (SystemControl.Configuration.OptionsAvailable.ModularBB_086)
                            maxFreqAllow = 110000000000; // 110 GHz
                        else
                            maxFreqAllow = (decimal)SystemControl.Configuration.CondorHighFreq;
                        minFreqAllow = (decimal)SystemControl.Configuration.CondorLowFreq;
                        break;
                    case AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.DC1:
                    case AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.U434V:
                    case AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.U456V:
                    case AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.W356V:
                        // The ModularBB_086 option takes priority. Without it, U456V and W356V get
                        // the 226 GHz limit, while DC1 and U434V get 150 GHz.
                        if (SystemControl.Configuration.OptionsAvailable.ModularBB_086)
                            maxFreqAllow = 110000000000; // 110 GHz
                        else
                        {
                            if (CurrentApp.ModularSetup.RcvrConfig == AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.U456V
                                || CurrentApp.ModularSetup.RcvrConfig == AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.W356V)
                                maxFreqAllow = 226000000000; // 226 GHz
                            else
                                maxFreqAllow = 150000000000; // 150 GHz
                        }

                        minFreqAllow = (decimal)SystemControl.Configuration.CondorLowFreq;
                        break;
                    case AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.DoubleDOwr:
                        maxFreqAllow = 95000000000;
                        minFreqAllow = 56000000000;
                        break;
                    case AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.Single:
                        maxFreqAllow = 110000000000; // 110 GHz
                        minFreqAllow = 65000000000;
                        break;
                }

                // Any maximum other than CondorHighFreq is passed to UpdateCondorMaxFrequency
                // together with the extend flag and CondorFreqExtendedBy scaled by 1e9; a maximum
                // equal to CondorHighFreq is kept as it is.
                if (maxFreqAllow != (decimal)SystemControl.Configuration.CondorHighFreq)
                    maxFreqAllow = Convert.ToDecimal(AC_MiddleTierPublic.Utilities.HelperClass.UpdateCondorMaxFrequency((double)(double)maxFreqAllow,
                        SolriFen.Properties.Settings.Default.ExtendSystemFrequency,
                        SolriFen.Properties.Settings.Default.CondorFreqExtendedBy * 1e9));
            }

            // Clamps the frequency into [min, max]; for example, with a maximum of 110 GHz, an
            // entry of 120 GHz becomes 110 GHz. The limits used are also returned through min and
            // max for the start and stop checks.
            if (frequency > maxFreqAllow)
            {
                frequency = maxFreqAllow;
            }
            else if (frequency < minFreqAllow)
            {
                frequency = minFreqAllow;
            }

            min = minFreqAllow;
            max = maxFreqAllow;
        }

        /// <summary>
        /// Validates the start frequency.
        /// </summary>
        /// <param name="value">The current controller text box's value.</param>
        /// <param name="min">The minimum.</param>
        /// <param name="max">The maximum.</param>
        /// <returns></returns>
        private long ValidateStartFrequency(long value, decimal min, decimal max)
        {
            // Reads the current stop frequency and converts it to the MKS unit so it can be
            // compared with the new start value.
            long oppositeFreq = (long)AC_MiddleTierPublic.Utilities.UnitConversion.ConvertToMKSUnit(
                (double)sweptFreqCenterFreqStopTextBox.DecimalVal,
                sweptFreqCenterFreqStopTextBox.TerminatorType, sweptFreqCenterFreqStopTextBox.TerminatorPrefix);

            long newFrequency = value;

            if (CurrentApp.IsInModBB)
            {
                // In modular broadband mode the pair is first passed through
                // ForceStartStopCenterFrequencyForCondorMode, which may change newFrequency and
                // the stop value by reference.
                defineIMDView.ForceStartStopCenterFrequencyForCondorMode(ref newFrequency, ref oppositeFreq, false);
            }

            // Start and stop are kept at least 2 units apart. With stop = 1,000,000 and start =
            // 999,999, the gap is too small, so stop becomes 1,000,001 while the start value is
            // kept.
            if (value >= (oppositeFreq - 2))
            {
                // When the start lies outside (min, max - 2], it is set to max - 2 and stop to
                // max; for example, a start equal to max becomes max - 2.
                if (value > min && value <= (max - 2))
                {
                    oppositeFreq = value + 2;
                }
                else
                {
                    value = (long)max - 2;
                    newFrequency = value;
                    oppositeFreq = value + 2;
                }
            }

            AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix newPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            // The adjusted stop value is written back to the stop box in its own display unit,
            // while the new start is returned for the caller to display.
            sweptFreqCenterFreqStopTextBox.DecimalVal =
                AC_MiddleTierPublic.Utilities.UnitConversion.ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces(
                    (decimal)oppositeFreq, sweptFreqCenterFreqStopTextBox.TerminatorType, out newPrefix);



            sweptFreqCenterFreqStopTextBox.TerminatorPrefix = newPrefix;
            return newFrequency;
        }

        /// <summary>
        /// Validates the stop frequency.
        /// </summary>
        /// <param name="value">The current controller text box's value.</param>
        /// <param name="min">The minimum.</param>
        /// <param name="max">The maximum.</param>
        /// <returns></returns>
        private long ValidateStopFrequency(long value, decimal min, decimal max)
        {
            // Mirror of ValidateStartFrequency: the start box is read and converted, and the start
            // may be moved to keep the 2-unit gap below the new stop.
            long oppositeFreq = (long)AC_MiddleTierPublic.Utilities.UnitConversion.ConvertToMKSUnit(
                (double)(double)sweptFreqCenterFreqStartTextBox.DecimalVal,
                sweptFreqCenterFreqStartTextBox.TerminatorType, sweptFreqCenterFreqStartTextBox.TerminatorPrefix);

            long newFrequency = value;

            if (CurrentApp.IsInModBB)
            {
                // Here the opposite value (start) is passed first and the final flag is true, the
                // reverse of the start check.
                defineIMDView.ForceStartStopCenterFrequencyForCondorMode(ref oppositeFreq, ref newFrequency, true);
            }

            // With start = 5,000,000 and stop = 5,000,001, the stop is within 2, so start becomes
            // 4,999,999; a stop at or below min + 2 is raised to min + 2, and start then becomes
            // min.
            if (value <= oppositeFreq + 2)
            {
                if (value > min + 2)
                {
                    oppositeFreq = value - 2;
                }
                else
                {
                    value = (long)min + 2;
                    newFrequency = value;
                    oppositeFreq = value - 2;
                }
            }

            AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix newPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            // The adjusted start is written to the start box, and the new stop is returned.
            sweptFreqCenterFreqStartTextBox.DecimalVal =
                AC_MiddleTierPublic.Utilities.UnitConversion.ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces(
                    (decimal)oppositeFreq, sweptFreqCenterFreqStartTextBox.TerminatorType, out newPrefix);
            sweptFreqCenterFreqStartTextBox.TerminatorPrefix = newPrefix;
            return newFrequency;
        }

        /// <summary>
        /// Sets the CTN text boxes.
        /// </summary>
        private void setCWFreqTextBoxes()
        {
            // Two tones are placed symmetrically around the center; with center 1 GHz and delta 1
            // MHz, tone 1 is 999.5 MHz and tone 2 is 1000.5 MHz.
            decimal centerFreqHz;
            decimal deltaOffsetHz;
            decimal startPointHz;
            decimal stopPointHz;
            AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix newPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            
            // Both inputs are converted to Hz first, so the arithmetic does not depend on the
            // prefix each box shows.
            centerFreqHz =
                (decimal)AC_MiddleTierPublic.Utilities.UnitConversion.ConvertToMKSUnit(
                    (double)SVCenterFreqTextBox.DecimalVal, SVCenterFreqTextBox.TerminatorType,
                    SVCenterFreqTextBox.TerminatorPrefix);
            deltaOffsetHz =
                (decimal)AC_MiddleTierPublic.Utilities.UnitConversion.ConvertToMKSUnit(
                    (double)SVToneDeltaTextBox.DecimalVal, SVToneDeltaTextBox.TerminatorType,
                    SVToneDeltaTextBox.TerminatorPrefix);
            startPointHz = centerFreqHz - deltaOffsetHz / 2;
            stopPointHz = centerFreqHz + deltaOffsetHz / 2;

            tone1SVFreqTextBox.DecimalVal =
                AC_MiddleTierPublic.Utilities.UnitConversion.ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces(
                    startPointHz, tone1SVFreqTextBox.TerminatorType, out newPrefix);
            tone1SVFreqTextBox.TerminatorPrefix = newPrefix;

            tone2SVFreqTextBox.DecimalVal =
                AC_MiddleTierPublic.Utilities.UnitConversion.ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces(
                    stopPointHz, tone2SVFreqTextBox.TerminatorType, out newPrefix);
            tone2SVFreqTextBox.TerminatorPrefix = newPrefix;
        }

        /// <summary>
        /// Sets the swept freq text boxes.
        /// </summary>
        private void setSweptFreqTextBoxes() {
            // Tone 1 runs half a delta below the swept center, and tone 2 runs half a delta above
            // it. With center start 1 GHz, center stop 2 GHz and delta 10 MHz, tone 1 sweeps from
            // 995 MHz to 1995 MHz, and tone 2 from 1005 MHz to 2005 MHz.
            decimal centerStartFreqHz;
            decimal centerStopFreqHz;
            decimal deltaOffsetHz;
            AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix newPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;

            centerStartFreqHz =
                (decimal)AC_MiddleTierPublic.Utilities.UnitConversion.ConvertToMKSUnit(
                    (double)sweptFreqCenterFreqStartTextBox.DecimalVal, sweptFreqCenterFreqStartTextBox.TerminatorType,
                    sweptFreqCenterFreqStartTextBox.TerminatorPrefix);
            centerStopFreqHz =
                (decimal)AC_MiddleTierPublic.Utilities.UnitConversion.ConvertToMKSUnit(
                    (double)sweptFreqCenterFreqStopTextBox.DecimalVal, sweptFreqCenterFreqStopTextBox.TerminatorType,
                    sweptFreqCenterFreqStopTextBox.TerminatorPrefix);
            deltaOffsetHz =
                (decimal)AC_MiddleTierPublic.Utilities.UnitConversion.ConvertToMKSUnit(
                     (double)sweptFreqDeltaOffsetTextBox.DecimalVal, sweptFreqDeltaOffsetTextBox.TerminatorType,
                     sweptFreqDeltaOffsetTextBox.TerminatorPrefix);

            tone1SweptFreqStartTextBox.DecimalVal =
                AC_MiddleTierPublic.Utilities.UnitConversion.ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces(
                    centerStartFreqHz - (deltaOffsetHz / 2), tone1SweptFreqStartTextBox.TerminatorType, out newPrefix);
            tone1SweptFreqStartTextBox.TerminatorPrefix = newPrefix;

            tone1SweptFreqStopTextBox.DecimalVal =
                AC_MiddleTierPublic.Utilities.UnitConversion.ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces(
                    centerStopFreqHz - (deltaOffsetHz / 2), tone1SweptFreqStopTextBox.TerminatorType, out newPrefix);
            tone1SweptFreqStopTextBox.TerminatorPrefix = newPrefix;

            tone2SweptFreqStartTextBox.DecimalVal =
                AC_MiddleTierPublic.Utilities.UnitConversion.ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces(
                    centerStartFreqHz + (deltaOffsetHz / 2), tone2SweptFreqStartTextBox.TerminatorType, out newPrefix);
            tone2SweptFreqStartTextBox.TerminatorPrefix = newPrefix;

            tone2SweptFreqStopTextBox.DecimalVal =
                AC_MiddleTierPublic.Utilities.UnitConversion.ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces(
                    centerStopFreqHz + (deltaOffsetHz / 2), tone2SweptFreqStopTextBox.TerminatorType, out newPrefix);
            tone2SweptFreqStopTextBox.TerminatorPrefix = newPrefix;
        }
        /// <summary>
        /// Handles the Enter event of the nonToolStripControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void nonToolStripControl_Enter(object sender, System.EventArgs e)
        {
            // Focus on a control that does not use the tool strip hides the strip and removes the
            // highlight from the last active text box.
            ToolStrip.Visible = false;
            SetNormalMActiveTextBoxColor();
        }

        /// <summary>
        /// Handles the Enter event of the textBoxNumeric control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void textBoxNumeric_Enter(object sender, System.EventArgs e)
        {
            // The sender must be a TextBoxNumeric; the box becomes the active box and is loaded
            // into the tool strip controller.
            DialogItems.TextBoxNumeric tmp = (DialogItems.TextBoxNumeric)sender;
            initilazeTextBoxToolStripForNumericTextBox(tmp, tmp.TextBoxLabel);
        }

        /// <summary>
        /// Sets the normal m active text box color.
        /// </summary>
        private void SetNormalMActiveTextBoxColor()
        {
            // With no active box yet, nothing is recolored and the flag is left unchanged.
            if (mActiveTextBox != null)
            {
                mActiveTextBox.BackColor = System.Drawing.Color.White;
                mActiveTextBox.ForeColor = System.Drawing.Color.Black;
                // The flag records whether the highlight is applied, and UpdateTextBox reads it to
                // decide whether to clear it.
                mActiveTextBoxColorChange = false;
            }
        }

        /// <summary>
        /// Sets the active m active text box color.
        /// </summary>
        private void SetActiveMActiveTextBoxColor()
        {
            if (mActiveTextBox != null)
            {
                mActiveTextBox.BackColor = System.Drawing.Color.LightGreen;
                mActiveTextBox.ForeColor = System.Drawing.Color.Black;
                mActiveTextBoxColorChange = true;
            }
        }
        /// <summary>
        /// Initilazes the text box tool strip for numeric text box.
        /// </summary>
        /// <param name="tmp">The TMP.</param>
        /// <param name="strLabel">The STR label.</param>
        private void initilazeTextBoxToolStripForNumericTextBox(DialogItems.TextBoxNumeric tmp, string strLabel)
        {
            // The previous active box is reset to normal colors before mActiveTextBox is replaced,
            // so only the new box stays highlighted.
            SetNormalMActiveTextBoxColor();

            ToolStrip.Visible = true;

            mActiveTextBox = tmp;

            SetActiveMActiveTextBoxColor();

            // Every setting the controller shows is copied from the focused box, so edits through
            // ToolStrip keep that box's limits, increments and unit.
            textboxNumericSender.TerminatorType = tmp.TerminatorType;

            textboxNumericSender.DecimalPlaces = tmp.DecimalPlaces;
            textboxNumericSender.NumericVal = tmp != null ? tmp.DecimalVal : 1;
            textboxNumericSender.MaximumVal = tmp.MaximumVal;
            textboxNumericSender.MinimumVal = tmp.MinimumVal;
            // This value replaces the DecimalPlaces set from the box above, so the controller uses
            // the maximum decimals for the terminator type.
            textboxNumericSender.DecimalPlaces = AC_MiddleTierPublic.Utilities.UnitConversion.GetMaxDecimalPerTerminatorType(tmp.TerminatorType);
            textboxNumericSender.SmallIncrement = tmp.SmallIncrement;
            textboxNumericSender.LargeIncrement = tmp.LargeIncrement;
            // ParamLabel holds the box's control Name; textboxNumericSender_NumericValueChanged
            // later uses it to tell which box is being validated.
            textboxNumericSender.ParamLabel = tmp.Name;
            textboxNumericSender.TerminatorType = tmp.TerminatorType;
            textboxNumericSender.TerminatorPrefix = tmp.TerminatorPrefix;
            ToolStrip.Label = tmp.TextBoxLabel;
            ToolStrip.Controller = textboxNumericSender;
        }

        /// <summary>
        /// Handles the NumericValueChanged event of the textboxNumericSender control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void textboxNumericSender_NumericValueChanged(object sender, System.EventArgs e)
        {
            // The event data must be a NumericItemEvent and the sender a NumericRMenuItem, or
            // these casts throw.
            SolriFen.Events.NumericItemEvent sndEvent = (SolriFen.Events.NumericItemEvent)e;
            SolriFen.MenuComponents.NumericRMenuItem tmp = (SolriFen.MenuComponents.NumericRMenuItem)sender;
            AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix newPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            decimal number = sndEvent.NumericVal;

            if (mActiveTextBox != null)
            {
                // The prefix is reset to None first; the Hz branch then sets it again from the
                // conversion of the checked value.
                mActiveTextBox.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
                // The terminator type chooses the check. Hz values are validated and converted,
                // Uibm values may be coupled across both tones, Hz10 values are rounded down to a
                // multiple of 10, and Hz1k values are only converted.
                if (mActiveTextBox.TerminatorType == AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hz)
                {
                    // number may be changed by validateFrequencyValues (clamped or replaced), and
                    // the changed value is the one that gets displayed.
                    validateFrequencyValues(ref number, tmp.ParamLabel);
                    mActiveTextBox.DecimalVal =
                        AC_MiddleTierPublic.Utilities.UnitConversion.ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces(number, mActiveTextBox.TerminatorType, out newPrefix);
                    mActiveTextBox.TerminatorPrefix = newPrefix;
                }
                else if (mActiveTextBox.TerminatorType == AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Uibm)
                {
                    // When coupling is checked and both selected sources are internal, one edit
                    // sets the matching power of both tones; otherwise only the active box gets
                    // the converted value.
                    if (coupleIntSrcPowerCheckbox.Checked &&
                        selectedSources[0].ToString().Contains("IntSrc") &&
                        selectedSources[1].ToString().Contains("IntSrc"))
                    {
                        updateIntSrcPowers(number, tmp.ParamLabel);
                    }
                    else
                    {
                        mActiveTextBox.DecimalVal = AC_MiddleTierPublic.Utilities.UnitConversion.ConvertToMKSUnitRtnDec(
                            sndEvent.TerminatorPrefix, sndEvent.NumericVal, mActiveTextBox.TerminatorType);
                    }
                }
                else if (mActiveTextBox.TerminatorType == AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hz10)
                {
                    // Rounds down to a multiple of 10 by truncating the quotient; for example,
                    // 12345 becomes 1234 after the divide and then 12340.
                    mActiveTextBox.DecimalVal = (int)(AC_MiddleTierPublic.Utilities.UnitConversion.ConvertToMKSUnitRtnDec(
                            sndEvent.TerminatorPrefix, sndEvent.NumericVal, mActiveTextBox.TerminatorType) / 10) * 10;
                }
                else if (mActiveTextBox.TerminatorType == AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hz1k)
                {
                    mActiveTextBox.DecimalVal = AC_MiddleTierPublic.Utilities.UnitConversion.ConvertToMKSUnitRtnDec(
                            sndEvent.TerminatorPrefix, sndEvent.NumericVal, mActiveTextBox.TerminatorType);
                }

                // Clearing the flag first means UpdateTextBox keeps the highlight colors, and only
                // copies the new value back into the controller.
                mActiveTextBoxColorChange = false;
                UpdateTextBox(mActiveTextBox);
            }
        }

        /// <summary>
        /// The box name chooses the check. The IFBW boxes go to ValidateIFBW, the delta boxes are
        /// truncated to a whole number of units, and every other frequency box is clamped to the
        /// allowed range.
        /// </summary>
        private void validateFrequencyValues(ref decimal value, string senderName)
        {
            if (senderName == IFBWToneTextBox.Name ||
                senderName == IFBWProductTextBox.Name)
            {
                ValidateIFBW(ref value);
            }
            else if (senderName == sweptFreqDeltaOffsetTextBox.Name ||
                senderName == SVToneDeltaTextBox.Name)
            {
                // The cast to long drops any fraction; for example, 1000.7 becomes 1000.
                value = (long)value;
            }
            else
            {
                // min and max start at zero and are set by ValidateFrequency, which always writes
                // both before they are used.
                decimal min = new decimal(0);
                decimal max = new decimal(0);

                ValidateFrequency(ref value, ref min, ref max);

                // Start and stop boxes then keep their 2-unit gap, and the center boxes only get
                // the clamp.
                if (senderName == sweptFreqCenterFreqStartTextBox.Name)
                {
                    value = (decimal)ValidateStartFrequency((long)value, min, max);
                }
                else if (senderName == sweptFreqCenterFreqStopTextBox.Name)
                {
                    value = (decimal)ValidateStopFrequency((long)value, min, max);
                }
            }
        }

        /// <summary>
        /// A name containing "Power54" selects the above-54 GHz power boxes, and any other name
        /// selects the normal power boxes. The current mode selects the spectrum-view or swept set,
        /// and any other mode changes nothing.
        /// </summary>
        private void updateIntSrcPowers(decimal value, string senderName)
        {
            if (selectedSources[0].ToString().Contains("IntSrc") &&
                        selectedSources[1].ToString().Contains("IntSrc"))
            {
                if (CurrentMode == AC_MiddleTierPublic.MTEnum.IMDSweepModeEnum.SpectrumView)
                {
                    if (senderName.Contains("Power54"))
                    {
                        tone1SVPower54GTextBox.DecimalVal = value;
                        tone2SVPower54GTextBox.DecimalVal = value;
                    }
                    else
                    {
                        tone1SVPowerTextBox.DecimalVal = value;
                        tone2SVPowerTextBox.DecimalVal = value;
                    }
                }
                else if (CurrentMode == AC_MiddleTierPublic.MTEnum.IMDSweepModeEnum.SetCenterRange)
                {
                    if (senderName.Contains("Power54"))
                    {
                        tone1SweptFreqPower54GTextBox.DecimalVal = value;
                        tone2SweptFreqPower54GTextBox.DecimalVal = value;
                    }
                    else
                    {
                        tone1SweptFreqPowerTextBox.DecimalVal = value;
                        tone2SweptFreqPowerTextBox.DecimalVal = value;
                    }
                }
            }
        }
        private void ValidateIFBW(ref decimal value)
        {
            // Checks an IFBW by setting it on defineIMDView and reading it back. When the setter
            // stores a different value, that stored value replaces the entry. The original IFBW is
            // then put back, so defineIMDView ends unchanged.
            long ifbwValue = defineIMDView.MainToneIFBW;
            defineIMDView.MainToneIFBW = (long)value;
            if (value != defineIMDView.MainToneIFBW)
            {
                value = defineIMDView.MainToneIFBW;
            }

            defineIMDView.MainToneIFBW = ifbwValue; // restoring back
        }
        /// <summary>
        /// Updates the text box.
        /// </summary>
        /// <param name="btn">The BTN<see cref="DialogItems.TextBoxNumeric"/>.</param>
        private void UpdateTextBox(DialogItems.TextBoxNumeric btn)
        {
            // The highlight is cleared only when the flag shows it is still applied.
            if (mActiveTextBoxColorChange == true)
            {
                SetNormalMActiveTextBoxColor();
            }

            // Copies the box's current value, unit and limits back into the shared controller, so
            // ToolStrip shows the value that was actually accepted.
            textboxNumericSender.NumericVal = btn.DecimalVal;
            textboxNumericSender.TerminatorType = btn.TerminatorType;
            textboxNumericSender.TerminatorPrefix = btn.TerminatorPrefix;
            textboxNumericSender.DecimalPlaces = AC_MiddleTierPublic.Utilities.UnitConversion.GetMaxDecimalPerTerminatorType(btn.TerminatorType);
            textboxNumericSender.ParamLabelVal = btn.Name;
            textboxNumericSender.MinimumVal = btn.MinimumVal;
            textboxNumericSender.MaximumVal = btn.MaximumVal;
            textboxNumericSender.LargeIncrement = btn.LargeIncrement;
            textboxNumericSender.SmallIncrement = btn.SmallIncrement;
            ToolStrip.Label = btn.TextBoxLabel;
            ToolStrip.Controller = textboxNumericSender;
        }

        /// <summary>
        /// Updates the sweep type binding.
        /// </summary>
        private void ReconfigureSweepTypeSelection()
        {
            // The sweep type list is rebuilt only when the mode has changed since the last
            // rebuild, so repeated calls in the same mode leave the combo box as it is.
            if (lastSweepTypeListModeConfigureFor != CurrentMode)
            {
                // Each rebuild binds the combo box through a new BindingSource over sweepList,
                // whose keys are the display texts and whose values are the sweep types.
                BindingSource sweepBind = new BindingSource();

                sweepList.Clear();

                switch (CurrentMode)
                {
                    // Spectrum view offers linear and segmented sweeps in a wider box;
                    // set-center-range offers only a linear sweep in a narrower box.
                    case AC_MiddleTierPublic.MTEnum.IMDSweepModeEnum.SpectrumView:
                        sweepList.Add("Freq Sweep(Linear)", AC_MiddleTierPublic.MTEnum.SweepTypeEnum.Freq);
                        sweepList.Add("Segmented Sweep(Freq-Based)", AC_MiddleTierPublic.MTEnum.SweepTypeEnum.Segmented);

                        sweepBind.DataSource = sweepList;

                        ComboBoxSweepTypeSel.Width = 168;
                        ComboBoxSweepTypeSel.DataSource = sweepBind;

                        break;
                    case AC_MiddleTierPublic.MTEnum.IMDSweepModeEnum.SetCenterRange:
                        sweepList.Add("Freq Sweep(Linear)", AC_MiddleTierPublic.MTEnum.SweepTypeEnum.Freq);

                        sweepBind.DataSource = sweepList;
                        ComboBoxSweepTypeSel.Width = 128;
                        
                        ComboBoxSweepTypeSel.DataSource = sweepBind;
                        
                        break;
                }

                // For a mode outside both cases, the list is cleared without rebinding, and that
                // mode is still recorded here, so it is not reconfigured again.
                lastSweepTypeListModeConfigureFor = CurrentMode;
            }
        }
    }
}
