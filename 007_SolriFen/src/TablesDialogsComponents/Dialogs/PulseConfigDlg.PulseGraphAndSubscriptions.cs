/*
 * Drives the pulse setup dialog's timing graph and keeps its controls in step with the active
 * channel's pulse setup. When the dialog becomes visible, SubscribeEvents binds to the channel's
 * current application, copies its pulse setup into the controls, hooks change events and draws the
 * graph; hiding the dialog detaches those handlers. The graph is rebuilt through a PulseDisplay
 * that yields one trace per pulse generator plus sync and measurement traces, either over the
 * whole PRI or over the span between the two zoom markers stored in markerX1 and markerX2. The
 * Return button pushes the edits to the middle tier, validates them, then commits and closes or
 * offers to revert.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using System.Windows.Forms;


namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class PulseConfigDlg : BaseDialogControl
    {
        /// <summary>
        /// Converts the resolution button's time value to MKS units and takes its reciprocal, so a
        /// period becomes a clock frequency. For example, a resolution that converts to 1e-8
        /// seconds gives 100000000. The cast to UInt64 drops any fractional part of the quotient.
        /// </summary>
        private UInt64 convertResolutionToClockFreq()
        {
            return (UInt64)(1 / UnitConversion.ConvertToMKSUnit(Convert.ToDouble(PEResolutionButton.DecimalVal), Terminator.TerminatorType.Time, PEResolutionButton.TerminatorPrefix));
        }

        /// <summary>
        /// Runs after ConfigureAndValidateSetup has stored its result in status, and reports that
        /// result to the user. With no status it only re-enables the form.
        /// </summary>
        private void UpdateStatusLabel()
        {
            if (status != null)
            {
                String message = "There is an invalid setup: " + Environment.NewLine;
                // For a valid status (the middle tier's no-error status, warnings or not), a
                // message box appears only when there is at least one warning. The dialog itself
                // is closed by the caller.
                if (status.OveralStat == MTEnum.PulseValidStatus.ConfigAndValidWithWarning || status.OveralStat == MTEnum.PulseValidStatus.PULSE_VALID_NO_ERROR)
                {
                    if (definePulseSetup.LastConfigureAndValidateStatus.Warnings.Count > 0)
                    {
                        message = definePulseSetup.LastConfigureAndValidateWarningSetupResult;
                        DialogResult continueAnyway = MessageBox.Show(this, message, "Warnings ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    // Any other overall status counts as invalid: the middle tier's setup result
                    // text is shown with a Yes/No question, and No leaves the dialog open for
                    // further edits.
                    message = definePulseSetup.LastConfigureAndValidateSetupResult;
                    message += "Do you want to revert to previous setup and exit?";

                    DialogResult re = MessageBox.Show(this, message, "Invalid Setup", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (re == DialogResult.Yes)
                    {
                        // Yes restores the define setup to the last valid one, then marks the
                        // dialog to commit and closes it.
                        MTPulseSetup.ConfigureDefineToValidSetup();

                        SendCommit = true;
                        Close();
                    }
                }
            }

            // Re-enables the form that returnBtn_Click disabled before validating; this runs on
            // every path, including after Close.
            this.Enabled = true;
            this.Invalidate();
        }

        /// <summary>
        /// Asks for confirmation and closes without setting SendCommit, so nothing is committed
        /// from here.
        /// </summary>
        private void cancelBtn_Click(object sender, System.EventArgs e)
        {
            DialogResult re = MessageBox.Show(this, "Are you sure you want to Cancel? Current change(s) will be lost.", "Cancelling Setup?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (re == DialogResult.Yes)
            {
                // Close the dialog
                Close();
            }
        }


        /// <summary>
        /// True only when an RF calibration is on, it was taken as a CompressPulseRFCal
        /// measurement, and its pulse mode differs from the mode now chosen in the dialog.
        /// </summary>
        private Boolean NeedToShowRFCalMsg()
        {
            Boolean needToShowRFCalMsgToken = false;
            IRFCalibrator rfCalib = Channels.ActiveChannel.TransmisionReflection.RFCalibrator;
            if (rfCalib.CalStatus && rfCalib.ExistingCal.AppMeasurementType == MTEnum.ApplicationMeasurementEnum.CompressPulseRFCal)
            {
                if (rfCalib.ExistingCal.PulseCalSetup.PulseMode != Mode)
                {
                    needToShowRFCalMsgToken = true;
                }
            }
            return needToShowRFCalMsgToken;
        }


        /// <summary>
        /// Handles Return: warns about a mismatched RF cal, writes the dialog's values into the
        /// middle tier, validates them, and reports the outcome through UpdateStatusLabel.
        /// </summary>
        private void returnBtn_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Choosing Cancel here returns before anything is written or validated, so the
                // user can change the measurement mode first.
                if (NeedToShowRFCalMsg())
                {
                    DialogResult re = MessageBox.Show(this, "Existing RF cal does not match current measurement mode selected. Calibration will be turned off.  Select 'OK' to continue or 'Cancel' to change measurement mode.", "Calibration will be turned off.", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    if (re == DialogResult.Cancel)
                    {
                        return;
                    }
                }

                // The status text is set and the form disabled before the validation call so the
                // user sees progress and cannot edit while the middle tier works.
                statusStrip.ForeColor = Color.Green;
                statusStrip.Text = "Configuring and validating setup...Please Wait...";
                this.Invalidate();
                this.Enabled = false;
                updateMTVariables();
                // The values must be pushed by updateMTVariables first, since the validation works
                // on the middle tier's copy of the setup.
                status = MTPulseSetup.ConfigureAndValidateSetup();
                // UpdateStatusLabel shows message boxes owned by this form, so it is marshalled to
                // the UI thread if this code is not already on it.
                if (InvokeRequired)
                    Invoke(new MethodInvoker(UpdateStatusLabel));
                else
                    UpdateStatusLabel();
                // This runs after UpdateStatusLabel, so any warning text has already been shown. A
                // valid setup, with or without warnings, is committed and the dialog closes. An
                // invalid setup only closes from inside UpdateStatusLabel, when the user picks Yes.
                if (status.OveralStat == MTEnum.PulseValidStatus.ConfigAndValidWithWarning || status.OveralStat == MTEnum.PulseValidStatus.PULSE_VALID_NO_ERROR)
                {
                    this.SendCommit = true;
                    Close();
                }
            }
            catch (Exception ex)
            {
                // Any exception from the update or validation steps re-enables the form and shows
                // the exception text; status keeps whatever value it held before.
                this.Enabled = true;
                MessageBox.Show(this, ex.Message, "Invalid Setup", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
            }


        }
        /// <summary>
        /// Selection2 of the zoom-marker toggle means markers on; the MarkerIsOn setter then
        /// enables the zoom buttons and shows the markers.
        /// </summary>
        private void zoomMarkerTO_Click(object sender, EventArgs e)
        {
            ShowHideTextStrip(false);
            if (zoomMarkerTO.ToggleValue == GUIEnum.ToggleSel.Selection2)
                this.MarkerIsOn = true;
            else
                this.MarkerIsOn = false;
        }

        /// <summary>
        /// Keeps the value and the acquisition-control toggle in step: Repetitions maps to
        /// Selection2 and every other value to Selection1. The toggle is only written when it
        /// differs, and ValidatePRI runs on every set.
        /// </summary>
        public MTEnum.ContinuousAcquisitionControlType ContinuousAcquisitionControlType
        {
            get { return continuousAcquisitionControlType; }
            set
            {
                continuousAcquisitionControlType = value;
                if (continuousAcquisitionControlType == MTEnum.ContinuousAcquisitionControlType.Repetitions)
                {
                    if (continousAcquisitionControlTypeTO.ToggleValue != GUIEnum.ToggleSel.Selection2)
                    {
                        continousAcquisitionControlTypeTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                    }
                }
                else
                {
                    if (continousAcquisitionControlTypeTO.ToggleValue != GUIEnum.ToggleSel.Selection1)
                    {
                        continousAcquisitionControlTypeTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                    }
                }
                ValidatePRI();
            }
        }
        /// <summary>
        /// Translates the toggle's state into the property, whose setter then runs ValidatePRI.
        /// </summary>
        private void continousAcquisitionControlTypeTO_Click(object sender, EventArgs e)
        {
            ShowHideTextStrip(false);
            if (continousAcquisitionControlTypeTO.ToggleValue == GUIEnum.ToggleSel.Selection2)
                ContinuousAcquisitionControlType = MTEnum.ContinuousAcquisitionControlType.Repetitions;
            else
                ContinuousAcquisitionControlType = MTEnum.ContinuousAcquisitionControlType.Time;
        }
        /// <summary>
        /// Zooming out redraws the whole PRI rather than stepping back one level; it does nothing
        /// while the markers are off.
        /// </summary>
        private void markerZoomOutBtn_Click(object sender, EventArgs e)
        {

            ShowHideTextStrip(false);
            if (markerIsOn)
            {
                RedrawAllPulse();
            }
        }

        /// <summary>
        /// Zooms to the span between the two markers; it does nothing while the markers are off.
        /// </summary>
        private void markerZoomInBtn_Click(object sender, EventArgs e)
        {
            ShowHideTextStrip(false);
            if (markerIsOn)
            {
                ReZoomAllPulse();
            }
        }

        /// <summary>
        /// Enables both zoom buttons, shows or hides the graph markers, and aligns the toggle
        /// (Selection2 for on). The toggle is only written when it differs, so a change that came
        /// from the toggle leaves it untouched.
        /// </summary>
        private Boolean MarkerIsOn
        {
            get { return markerIsOn; }
            set
            {
                markerIsOn = value;
                markerZoomInBtn.Enabled = value;
                markerZoomOutBtn.Enabled = value;
                pulseGraph.MarkerVisible(markerIsOn);
                if (markerIsOn)
                {
                    if (zoomMarkerTO.ToggleValue != GUIEnum.ToggleSel.Selection2)
                    {
                        zoomMarkerTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                    }
                }
                else
                {
                    if (zoomMarkerTO.ToggleValue != GUIEnum.ToggleSel.Selection1)
                    {
                        zoomMarkerTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                    }
                }
            }
        }

        /// <summary>
        /// Showing the dialog subscribes and loads values; hiding it unsubscribes. Nothing happens
        /// until Channels has been set.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Channels != null)
            {
                SubscribeEvents(this.Visible);
            }
        }

        /// <summary>
        /// For each pulse generator, an enabled generator shows its graph trace and hides its "off"
        /// label; a disabled one does the reverse.
        /// </summary>
        private void updatePGEnable()
        {
            Boolean pgEnable;
            foreach (KeyValuePair<MTEnum.PulseGeneratorName, IPulseGenerator> pg in pgVal)
            {
                pgEnable = this.ApplyPulseSetup.PulseGenerators[pg.Key].IsEnable;
                if (pgEnable == true)
                {
                    pg.Value.PgGraphOffLO.Visible = false;
                    pulseGraph.GraphVisible(pg.Value.PulseGraphName, true);

                }
                else
                {
                    pg.Value.PgGraphOffLO.Visible = true;

                    pulseGraph.GraphVisible(pg.Value.PulseGraphName, false);
                }
            }
        }
        /// <summary>
        /// Each graph label takes the middle tier's generator label, and each tab page shows the
        /// current name.
        /// </summary>
        private void updatePGLabels()
        {
            IPulseGenerator pulseGen;
            foreach (KeyValuePair<MTEnum.PulseGeneratorName, IPulseGenerator> pg in pgVal)
            {
                pulseGen = this.ApplyPulseSetup.PulseGenerators[pg.Key];
                pg.Value.PgGraphLO.Text = pulseGen.Label;
                // A renamed generator shows its new name followed by the original in brackets,
                // such as NewName[OrigName]; an unrenamed one shows only the original name.
                if (pg.Value.Setup.PulseGeneratorName.CompareTo(pg.Value.OrigName) != 0)
                {
                    pg.Value.TbPage.Text = pg.Value.Setup.PulseGeneratorName + "[" + pg.Value.OrigName + "]";
                }
                else
                {
                    pg.Value.TbPage.Text = pg.Value.OrigName;
                }
            }
        }
        /// <summary>
        /// Rebuilds every trace over the full PRI and replots it, then restores the sync markers
        /// and the receiver gate triangles.
        /// </summary>
        private void RedrawAllPulse()
        {

            try
            {
                if (pulseDisplay == null)
                    pulseDisplay = new PulseDisplay();
                // Re-initialised on every redraw so that a zoom window left by ReZoomAllPulse is
                // replaced with the full PRI.
                pulseDisplay.initialize(pri, SystemControl.PulseController.IFBoardParameters);
                MeasData = pulseDisplay.measDisplayData(RcvrSetupVal[rcvrType], Mode);
                SyncData = pulseDisplay.syncDisplayData();
                PG1Data = pulseDisplay.pgDisplayData(pulseGeneratorSetup1);
                PG2Data = pulseDisplay.pgDisplayData(pulseGeneratorSetup2);
                PG3Data = pulseDisplay.pgDisplayData(pulseGeneratorSetup3);
                PG4Data = pulseDisplay.pgDisplayData(pulseGeneratorSetup4);
                // SampleTime is replaced with a fresh list that GenerateXPoints fills with one
                // time value per sample.
                SampleTime.Clear();
                SampleTime = new List<double>();
                GenerateXPoints();
                // The graph receives the traces in PG4-to-PG1 order followed by sync and
                // measurement, with the last measurement index and 0 passed alongside the PRI.
                pulseGraph.PlotData(PG4Data, PG3Data, PG2Data, PG1Data, SyncData, MeasData, SampleTime, MeasData.Count - 1, 0, pri);
                // Puts the markers back at the stored positions, which zoom-in reset to the ends
                // of the last zoom window.
                SetSyncMarkerXPositions(markerX1, markerX2);
                PlotTriangleMarkers();
            }
            catch (Exception)
            {	
            }
        }
        /// <summary>
        /// In the CProfile and CProfilePlus modes, white triangle markers on plot 6 show the active
        /// receiver's start and stop delays without labels; in any other mode they are hidden.
        /// </summary>
        private void PlotTriangleMarkers()
        {
            if (Mode == MTEnum.PulseMode.CProfile || Mode == MTEnum.PulseMode.CProfilePlus)
            {
                pulseGraph.SetPlot6MarkersVisible(true);
                pulseGraph.SetPlot6MarkersColor(Color.White);
                pulseGraph.SetPlot6MarkersPointerStyle(PulseGraphUI.MarkerPointStyle.Triangle);
                pulseGraph.SetPlot6MarkersLineStyle(PulseGraphUI.MarkerLineStyle.Center);
                pulseGraph.SetPlot6MarkersPosition(RcvrSetupVal[rcvrType].StartDelay, false, RcvrSetupVal[rcvrType].StopDelay, false);
                pulseGraph.SetMarkerLabelVisibility(false, PulseGraphUI.PlotName.Plot6);
            }
            else
            {
                pulseGraph.SetPlot6MarkersVisible(false);
            }
        }
        /// <summary>
        /// Fills SampleTime with the time of each sample, starting at Nstart times Resolution and
        /// stepping by Resolution. For example, Nstart 5, Resolution 1e-8 and SamplesWithPad 3 give
        /// 5e-8, 6e-8 and 7e-8. Each value is rounded to 10 decimal places, which removes
        /// floating-point noise from the repeated additions.
        /// </summary>
        private void GenerateXPoints()
        {
            Double from = pulseDisplay.Nstart * pulseDisplay.Resolution;
            Double to = pulseDisplay.Nstop * pulseDisplay.Resolution;
            int samples = pulseDisplay.SamplesWithPad;
            Double res = pulseDisplay.Resolution;
            int roundPos = 10;
            for (int i = 0; i < samples; i++)
            {
                Double time = Math.Round(from + i * res, roundPos);
                SampleTime.Add(time);
            }
        }

        /// <summary>
        /// Maps a resolution to a number of decimal places: above 1e-3 gives 6, above 1e-6 gives 9,
        /// above 1e-9 gives 12, above 1e-12 gives 15, and anything smaller falls back to 3. For
        /// example, 1e-8 gives 12.
        /// </summary>
        private int roundDigits(Double resol)
        {
            int roundPos = 3;
            if (resol > 1.0e-3) roundPos = 6;
            else if (resol > 1.0e-6) roundPos = 9;
            else if (resol > 1.0e-9) roundPos = 12;
            else if (resol > 1.0e-12) roundPos = 15;
            return roundPos;

        }

        /// <summary>
        /// Zooms to an integer start and stop range. Unlike RedrawAllPulse, it only initialises the
        /// display when one does not exist yet, so the earlier PRI setup is kept.
        /// </summary>
        private void ReZoomAllPulse(int zStart, int zStop)
        {
            try
            {
                if (pulseDisplay == null)
                {
                    pulseDisplay = new PulseDisplay();
                    pulseDisplay.initialize(pri, SystemControl.PulseController.IFBoardParameters);
                }
                pulseDisplay.initializeZoom(zStart, zStop);
                MeasData = pulseDisplay.measDisplayData(RcvrSetupVal[rcvrType], Mode);
                SyncData = pulseDisplay.syncDisplayData();
                PG1Data = pulseDisplay.pgDisplayData(pulseGeneratorSetup1);
                PG2Data = pulseDisplay.pgDisplayData(pulseGeneratorSetup2);
                PG3Data = pulseDisplay.pgDisplayData(pulseGeneratorSetup3);
                PG4Data = pulseDisplay.pgDisplayData(pulseGeneratorSetup4);
                SampleTime.Clear();
                SampleTime = new List<double>();
                // The x values here are sample indices 0, 1, 2 and so on rather than times.
                for (int i = 0; i < MeasData.Count; i++)
                {
                    SampleTime.Add( (double) i);
                }
                pulseGraph.PlotData(PG4Data, PG3Data, PG2Data, PG1Data, SyncData, MeasData, SampleTime, MeasData.Count - 1, 0, pri);
            }
            catch (Exception)
            {	
            }
        }

        /// <summary>
        /// Reads both markers from the graph and stores them so that markerX1 is never greater than
        /// markerX2. For example, readings of 8e-8 and 3e-8 give markerX1 3e-8 and markerX2 8e-8.
        /// </summary>
        private void GetSyncMarkerXPositions()
        {
            Double p1, p2;
            pulseGraph.GetMarkerXPosition(out p1, out p2);
            if (p1 <= p2)
            {
                markerX1 = p1;
                markerX2 = p2;
            }
            else
            {
                markerX2 = p1;
                markerX1 = p2;
            }
        }

        /// <summary>
        /// Places both markers on the sync plot at the given x positions.
        /// </summary>
        private void SetSyncMarkerXPositions(Double x1, Double x2)
        {
            pulseGraph.SetMarkerXPosition(SyncDataPlotName, x1, x2);
        }
        /// <summary>
        /// Zooms to the span between the current markers, regenerates the sample times for that
        /// span and replots every trace.
        /// </summary>
        private void ReZoomAllPulse()
        {
            try
            {
                if (pulseDisplay == null)
                {
                    pulseDisplay = new PulseDisplay();
                    pulseDisplay.initialize(pri, SystemControl.PulseController.IFBoardParameters);
                }

                // Reading and ordering the markers before initializeZoom guarantees the zoom start
                // is never after its end.
                GetSyncMarkerXPositions();

                pulseDisplay.initializeZoom(markerX1, markerX2);
                MeasData = pulseDisplay.measDisplayData(RcvrSetupVal[rcvrType], Mode);
                SyncData = pulseDisplay.syncDisplayData();
                PG1Data = pulseDisplay.pgDisplayData(pulseGeneratorSetup1);
                PG2Data = pulseDisplay.pgDisplayData(pulseGeneratorSetup2);
                PG3Data = pulseDisplay.pgDisplayData(pulseGeneratorSetup3);
                PG4Data = pulseDisplay.pgDisplayData(pulseGeneratorSetup4);
                SampleTime.Clear();
                SampleTime = new List<double>();
                GenerateXPoints();
                pulseGraph.PlotData(PG4Data, PG3Data, PG2Data, PG1Data, SyncData, MeasData, SampleTime, MeasData.Count - 1, 0, pri);
                // After a zoom the markers move to the first and last sample times, so they frame
                // the whole new view and a further zoom-in starts from it. An empty SampleTime
                // makes this indexing throw, and the catch below ends the zoom.
                markerX1 = SampleTime[0];
                markerX2 = SampleTime[SampleTime.Count - 1];
                SetSyncMarkerXPositions(markerX1, markerX2);
            }
            catch (Exception)
            {	
            }
        }

        /// <summary>
        /// Copies the applied pulse setup into the dialog's fields and buttons; SubscribeEvents
        /// calls it each time the dialog is shown.
        /// </summary>
        protected virtual void updateBaseLocalVariables()
        {
            this.SyncTypeVal = ApplyPulseSetup.SyncType;
            this.pri = ApplyPulseSetup.PRI;
            this.prf = ApplyPulseSetup.PRF;
            this.PulseSamplingFreq = ApplyPulseSetup.ADCFreq;
            updateButtonNumericWithLabelForTime(priPE, ApplyPulseSetup.PRI);
            updateButtonNumericWithLabelForFreq(prfPE, ApplyPulseSetup.PRF);
            // The resolution button shows the sampling period, one divided by ADCFreq; for
            // example, an ADC frequency of 1e8 shows as 1e-8 seconds.
            updateButtonNumericWithLabelForTime(PEResolutionButton, 1 / ApplyPulseSetup.ADCFreq);
            this.updateMeasurementTab();
            this.updatePGEnable();
            this.UpdateGraphXAxisLable();
            // Set last, so the ValidatePRI call in its setter sees the PRI, PRF and measurement
            // values loaded above.
            this.ContinuousAcquisitionControlType = ApplyPulseSetup.ContinuousAcquisitionControlType;
        }
        /// <summary>
        /// Loads each receiver's start delay, stop delay and width, the coupling, mode and point
        /// counts, and the values of the measurement-tab buttons.
        /// </summary>
        private void updateMeasurementTab()
        {
            foreach (KeyValuePair<MTEnum.PulseReceiverType, IPulseRcvrSetupVal> rcvr in rcvrSetupVal)
            {
                rcvr.Value.StartDelay = ApplyPulseSetup.PulseMeasurements[rcvr.Key].StartDelay;
                rcvr.Value.StopDelay = ApplyPulseSetup.PulseMeasurements[rcvr.Key].StopDelay;
                rcvr.Value.Width = ApplyPulseSetup.PulseMeasurements[rcvr.Key].MeasurementWidth;
            }

            UpdateRcvrComboBox();

            this.CoupleRcvr = ApplyPulseSetup.CoupleRcvrInfo;
            this.Mode = ApplyPulseSetup.PulseMode;
            this.NumPointsOrPulses = Convert.ToInt32(ApplyPulseSetup.NumberOfPointsOrPulsesInNonPIP);

            double maxPRI = CalculateMaxPRI();

            this.CProfilingNumPoints = Convert.ToInt32(ApplyPulseSetup.CProfilingNumPoints);

            updateButtonNumeric(numberOfPointsOrPulsesPE, (float)(ApplyPulseSetup.NumberOfPointsOrPulsesInNonPIP));
            updateButtonNumeric(CProfilingPointsPE, (float)(ApplyPulseSetup.CProfilingNumPoints));
            // The delay buttons for the active receiver are capped at twice the maximum PRI; the
            // width button gets no cap here.
            updateButtonNumeric(startDelayPE, ApplyPulseSetup.PulseMeasurements[ApplyPulseSetup.ActiveRcvrSelection].StartDelay, maxPRI * 2);
            updateButtonNumeric(stopDelayPE, ApplyPulseSetup.PulseMeasurements[ApplyPulseSetup.ActiveRcvrSelection].StopDelay, maxPRI * 2);
            updateButtonNumeric(measurementWidthPE, ApplyPulseSetup.PulseMeasurements[ApplyPulseSetup.ActiveRcvrSelection].MeasurementWidth);
            updateButtonNumeric(delayOnlyPE, ApplyPulseSetup.PulseMeasurements[ApplyPulseSetup.ActiveRcvrSelection].StartDelay, maxPRI * 2);
            externalTriggerMarkingCheckBox.Checked = ApplyPulseSetup.IsExternalTriggerMarking;
            PGEnabledOnlyDuringMeasurementCheckbox.Checked = ApplyPulseSetup.PGOnOnlyDuringMeasurementForProfile;


            continuousAcquisitionCheckBox.Checked = ApplyPulseSetup.ContinuousAcquisitionForPIP;
            UpdatePowerCalTab(maxPRI);
        }

        /// <summary>
        /// Loads the pulsed-power gate, with both limits capped at twice the maximum PRI, together
        /// with the leveling mode and the per-point tolerance.
        /// </summary>
        private void UpdatePowerCalTab(double maxPRI)
        {
            pulsedPowerChkBox.Checked = ApplyPulseSetup.PulsePowerCal.UsePulsedPower;
            this.updateButtonNumeric(pulsedPowerGateStart, ApplyPulseSetup.PulsePowerCal.GateStart, maxPRI * 2);
            this.updateButtonNumeric(pulsedPowerGateStop, ApplyPulseSetup.PulsePowerCal.GateStop, maxPRI * 2);
            this.LevelingMode = ApplyPulseSetup.LevelingMode;

            SetPerPointToleranceVisible(levelingMode);

            this.updateButtonNumeric(PerPointLevelingTolerancePE, ApplyPulseSetup.PerPointLevelingTolerance);
            // In ModBB the power calibration group is disabled and its explanatory note shown;
            // otherwise the group is usable and the note hidden.
            if (!CurrentApp.IsInModBB)
            {
                PowerCalGroupBox.Enabled = true;
                PulsedPowerCalNoteWtih3739.Visible = false;
            }
            else
            {
                PowerCalGroupBox.Enabled = false;
                PulsedPowerCalNoteWtih3739.Visible = true;
            }
        }

        /// <summary>
        /// The leveling mode group is visible only when the DebugUI application setting is on.
        /// </summary>
        private void SetLevelingModeVisible()
        {
            if (SolriFen.Properties.Settings.Default.DebugUI)
            {
                LevelingModeGroupBox.Visible = true;
            }
            else
            {
                LevelingModeGroupBox.Visible = false;
            }
        }

        /// <summary>
        /// Binds the receiver list to the combo box and selects the receiver that is active in the
        /// applied setup.
        /// </summary>
        private void UpdateRcvrComboBox()
        {
            // With external test-set ports on, the four external receivers are added once,
            // labelled A3, A4, B3 and B4; checking for ExtPeakPower1 first keeps a later call from
            // adding the same keys again.
            if (SystemControl.Configuration.IsExternalPortsTestSetOn && !rcvrList.ContainsKey(MTEnum.PulseReceiverType.ExtPeakPower1))
            {
                rcvrSetupVal.Add(MTEnum.PulseReceiverType.ExtPeakPower1, new PulseRcvrSetupVal());
                rcvrSetupVal.Add(MTEnum.PulseReceiverType.ExtPeakPower2, new PulseRcvrSetupVal());
                rcvrSetupVal.Add(MTEnum.PulseReceiverType.ExtIPower1, new PulseRcvrSetupVal());
                rcvrSetupVal.Add(MTEnum.PulseReceiverType.ExtIPower2, new PulseRcvrSetupVal());
                rcvrList.Add(MTEnum.PulseReceiverType.ExtPeakPower1, "A3");
                rcvrList.Add(MTEnum.PulseReceiverType.ExtPeakPower2, "A4");
                rcvrList.Add(MTEnum.PulseReceiverType.ExtIPower1, "B3");
                rcvrList.Add(MTEnum.PulseReceiverType.ExtIPower2, "B4");
            }

            // Each list entry binds as a key/value pair: the label string is displayed and the
            // receiver type is the selected value.
            rcvrComboBox.DataSource = new BindingSource(rcvrList, string.Empty);
            rcvrComboBox.DisplayMember = "Value";
            rcvrComboBox.ValueMember = "Key";
            rcvrComboBox.SelectedIndex = rcvrList.IndexOfKey(ApplyPulseSetup.ActiveRcvrSelection);
        }



        #region private AC_MiddleTierPublic.IPulse ApplyPulseSetup
        /// <summary>
        /// Read on each access from CurrentApp, so it follows whichever application SubscribeEvents
        /// last bound to.
        /// </summary>
        private AC_MiddleTierPublic.IPulse ApplyPulseSetup
        {
            get
            {
                return CurrentApp.PulseSetup;
            }
        }
        #endregion

        /// <summary>
        /// Attaches (true) or detaches (false) this dialog's handlers on the middle tier and on its
        /// editors. An exception at any step skips the remaining steps and is dropped.
        /// </summary>
        protected virtual void SubscribeEvents(Boolean subscribe)
        {
            try
            {
                if (subscribe)
                {
                    this.numberOfPointsOrPulsesPE.MaximumVal = (decimal)SystemControl.Configuration.MaxNumPointAvailable;
                    ShowHideTextStrip(false);
                    // CurrentApp has to be set before updateBaseLocalVariables, because
                    // ApplyPulseSetup reads its pulse setup through it.
                    CurrentApp = Channels.ActiveChannel.CurrentApplication;
                    CurrentApp.DefinePulseSetup.IsInDefineMode = true;
                    definePulseSetup = CurrentApp.DefinePulseSetup;
                    updateBaseLocalVariables();

                    // Changes made in the middle tier, such as power-cal gates and leveling
                    // values, are pushed back into the dialog's buttons through these handlers.
                    ApplyPulseSetup.PulsePowerCal.GateStartChanged += new EventHandler(PulsePowerCal_GateStartChanged);
                    ApplyPulseSetup.PulsePowerCal.GateStopChanged += new EventHandler(PulsePowerCal_GateStopChanged);
                    ApplyPulseSetup.PulsePowerCal.UsePulsedPowerChanged += new EventHandler<OneParamEventArg<bool>>(PulsePowerCal_UsePulsedPowerChanged);
                    MTPulseSetup.PulseLevelingModeChangeEvent += new EventHandler<OneParamEventArg<MTEnum.PulseLevelingMode>>(ApplyPulseSetup_PulseLevelingModeChangeEvent);
                    MTPulseSetup.PerPointLevelingToleranceChangeEvent += new EventHandler<OneParamEventArg<float>>(MTPulseSetup_PerPointLevelingToleranceChangeEvent);
                    txtBoxSender.NumericValueChanged +=new EventHandler(txtBoxSender_NumericValueChanged);
                    textboxNumericSender.NumericValueChanged +=new EventHandler(textboxNumericSender_NumericValueChanged);
                    dataGridNumericSender.NumericValueChanged +=new EventHandler(dataGridNumericSender_NumericValueChanged);
                    this.CreateGridWorker();
                    m_Worker.DoWork += new DoWorkEventHandler(m_Worker_DoWork);
                    foreach (KeyValuePair<MTEnum.PulseGeneratorName, IPulseGenerator> pg in pgVal)
                    {
                        // Each generator's setup editor is bound to the matching generator of the
                        // applied setup and to its PRI, and shares the grid numeric sender.
                        pg.Value.Setup.Subscribe(true, ApplyPulseSetup.PulseGenerators[pg.Key], ApplyPulseSetup.PRI);
                        pg.Value.Setup.GridSender = dataGridNumericSender;
                        pg.Value.Setup.NumericItemClicked += new EventHandler<OneParamEventArg<MTEnum.PulseGeneratorName>>(Setup_NumericItemClicked);
                        pg.Value.Setup.NameChangeEvent += new EventHandler<TwoParamEventArgs<MTEnum.PulseGeneratorName, string>>(Setup_NameChangeEvent);
                        pg.Value.Setup.HideTextBoxEvent += new System.EventHandler<OneParamEventArg<bool>>(Setup_HideTextBoxEvent);
                        pg.Value.Setup.EnablePulseGeneratorEvent += new EventHandler<TwoParamEventArgs<MTEnum.PulseGeneratorName, Boolean>>(Setup_EnablePulseGeneratorEvent);
                        pg.Value.Setup.DataGridNumericItemClicked += new EventHandler<OneParamEventArg<MTEnum.PulseGeneratorName>>(Setup_DataGridNumericItemClicked);
                        pg.Value.Setup.UpdateGraphEvent += new EventHandler<OneParamEventArg<MTEnum.PulseGeneratorName>>(Setup_UpdateGraphEvent);

                    }
                    pri = ApplyPulseSetup.PRI;
                    prf = ApplyPulseSetup.PRF;
                    PulseSamplingFreq = ApplyPulseSetup.ADCFreq;
                    pulseGraph.MarkerVisible(false);
                    updatePGLabels();
                    if (SystemControl.ColorConfig.IsInvertColor)

                        pulseGraph.SetPlotAreaColor(SystemControl.ColorConfig.BackgroundInvert);
                    else
                        pulseGraph.SetPlotAreaColor(SystemControl.ColorConfig.BackgroundNormal);
                    // The graph is drawn before MarkerIsOn is restored, so the saved zoom-marker
                    // state applies to a freshly plotted graph.
                    RedrawAllPulse();
                    this.MarkerIsOn = ApplyPulseSetup.ZoomMarkerIsOn;
                }
                else
                {
                    // Removing with a new delegate works because delegates compare equal when they
                    // have the same target and method.
                    ApplyPulseSetup.PulsePowerCal.GateStartChanged -= new EventHandler(PulsePowerCal_GateStartChanged);
                    ApplyPulseSetup.PulsePowerCal.GateStopChanged -= new EventHandler(PulsePowerCal_GateStopChanged);
                    ApplyPulseSetup.PulsePowerCal.UsePulsedPowerChanged -= new EventHandler<OneParamEventArg<bool>>(PulsePowerCal_UsePulsedPowerChanged);
                    MTPulseSetup.PulseLevelingModeChangeEvent -= new EventHandler<OneParamEventArg<MTEnum.PulseLevelingMode>>(ApplyPulseSetup_PulseLevelingModeChangeEvent);
                    MTPulseSetup.PerPointLevelingToleranceChangeEvent -= new EventHandler<OneParamEventArg<float>>(MTPulseSetup_PerPointLevelingToleranceChangeEvent);
                    txtBoxSender.NumericValueChanged -= new EventHandler(txtBoxSender_NumericValueChanged);
                    textboxNumericSender.NumericValueChanged -= new EventHandler(textboxNumericSender_NumericValueChanged);
                    dataGridNumericSender.NumericValueChanged -= new EventHandler(dataGridNumericSender_NumericValueChanged);
                    m_Worker.DoWork -= new DoWorkEventHandler(m_Worker_DoWork);
                    if (mGrid_Worker != null)
                    {
                        mGrid_Worker.DoWork -= new DoWorkEventHandler(mGrid_Worker_DoWork);
                    }
                    CurrentApp.DefinePulseSetup.IsInDefineMode = false;
                    foreach (KeyValuePair<MTEnum.PulseGeneratorName, IPulseGenerator> pg in pgVal)
                    {
                        // Define mode is cleared first, then each editor is unbound using the
                        // generators and PRI of MTPulseSetup.
                        pg.Value.Setup.Subscribe(false, MTPulseSetup.PulseGenerators[pg.Key], MTPulseSetup.PRI);
                        pg.Value.Setup.NumericItemClicked -= new EventHandler<OneParamEventArg<MTEnum.PulseGeneratorName>>(Setup_NumericItemClicked);
                        pg.Value.Setup.NameChangeEvent -= new EventHandler<TwoParamEventArgs<MTEnum.PulseGeneratorName, string>>(Setup_NameChangeEvent);
                        pg.Value.Setup.HideTextBoxEvent -= new EventHandler<OneParamEventArg<bool>>(Setup_HideTextBoxEvent);
                        pg.Value.Setup.EnablePulseGeneratorEvent -= new EventHandler<TwoParamEventArgs<MTEnum.PulseGeneratorName, Boolean>>(Setup_EnablePulseGeneratorEvent);
                        pg.Value.Setup.DataGridNumericItemClicked -= new EventHandler<OneParamEventArg<MTEnum.PulseGeneratorName>>(Setup_DataGridNumericItemClicked);
                        pg.Value.Setup.UpdateGraphEvent -= new EventHandler<OneParamEventArg<MTEnum.PulseGeneratorName>>(Setup_UpdateGraphEvent);

                    }
                }
            }
            catch (Exception)
            {	
            	
            }
        }

        /// <summary>
        /// Refreshes the tolerance value in the numeric text box only while that editor is enabled.
        /// </summary>
        private void MTPulseSetup_PerPointLevelingToleranceChangeEvent(object sender, OneParamEventArg<float> e)
        {
            if (textboxNumericSender != null && textboxNumericSender.Enabled)
            {
                UpdateTextBox(PerPointLevelingTolerancePE);
            }
        }

        /// <summary>
        /// Shows the gate start and stop in the current time unit with a matching prefix, passing 0
        /// and the maximum PRI to the conversion. Each button is skipped while it is null.
        /// </summary>
        private void UpdatePulsedPowerGateStartStopButtonValues()
        {
            if (pulsedPowerGateStart != null)
            {
                Terminator.TerminatorPrefix termPrefix = Terminator.TerminatorPrefix.None;
                // The conversion returns the displayed number and, through termPrefix, the unit
                // prefix that goes with it.
                decimal d = UnitConversion.ConvertToCurrentTimeUnitWithAppropriateDecimalPlacesForPulse(Convert.ToDecimal(ApplyPulseSetup.PulsePowerCal.GateStart), Terminator.TerminatorType.Time, out termPrefix, 0, CalculateMaxPRI());
                pulsedPowerGateStart.DecimalVal = d;
                pulsedPowerGateStart.TerminatorPrefix = termPrefix;
            }
            if (pulsedPowerGateStop != null)
            {
                Terminator.TerminatorPrefix termPrefix = Terminator.TerminatorPrefix.None;
                decimal d = UnitConversion.ConvertToCurrentTimeUnitWithAppropriateDecimalPlacesForPulse(Convert.ToDecimal(ApplyPulseSetup.PulsePowerCal.GateStop), Terminator.TerminatorType.Time, out termPrefix, 0, CalculateMaxPRI());
                pulsedPowerGateStop.DecimalVal = d;
                pulsedPowerGateStop.TerminatorPrefix = termPrefix;
            }
        }

        /// <summary>
        /// Updates both gate buttons, then refreshes the open numeric editor for the gate start.
        /// </summary>
        private void PulsePowerCal_GateStartChanged(object sender, EventArgs e)
        {
            UpdatePulsedPowerGateStartStopButtonValues();
            if (textboxNumericSender != null && textboxNumericSender.Enabled)
            {
                UpdateTextBox(pulsedPowerGateStart);
            }
        }

        private void PulsePowerCal_GateStopChanged(object sender, EventArgs e)
        {
            UpdatePulsedPowerGateStartStopButtonValues();
            if (textboxNumericSender != null && textboxNumericSender.Enabled)
            {
                UpdateTextBox(pulsedPowerGateStop);
            }
        }

        /// <summary>
        /// Mirrors the middle tier's pulsed-power flag in the check box once that box exists.
        /// </summary>
        private void PulsePowerCal_UsePulsedPowerChanged(object sender, OneParamEventArg<bool> e)
        {
            if (pulsedPowerChkBox != null)
            {
                pulsedPowerChkBox.Checked = e.Arg1;
            }
        }

        /// <summary>
        /// Passes the new leveling mode from the middle tier to SetLevelingMode.
        /// </summary>
        private void ApplyPulseSetup_PulseLevelingModeChangeEvent(object sender, OneParamEventArg<MTEnum.PulseLevelingMode> e)
        {
            SetLevelingMode(e.Arg1);
        }
    }
}
