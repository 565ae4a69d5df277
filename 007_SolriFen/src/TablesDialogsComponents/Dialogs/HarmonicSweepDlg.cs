/*
 * Lets the user set up a linear sweep whose stop frequency is a whole multiple of its start
 * frequency, with the point count as that multiple. The user fixes two of start, stop and point
 * count, and the third is computed. Each time the dialog becomes visible, the limits are read from
 * the configuration and a default sweep is computed. Calculate derives the unchecked value, clamps
 * all three to the limits, searches for whole-hertz values and writes them back with a fitting
 * unit. The results, in Hz, are kept in currentStart/currentStop/currentPoints, which Apply sends
 * to the linear frequency sweep after handling conflicts. The validate and calc helpers read the
 * checkboxes to decide which value to recompute, so their result depends on the check state.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using SolriFen.Properties;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// The Dialog for calibration setup
    /// </summary>
    public partial class HarmonicSweepDlg : BaseDialogControl
    {
        #region Calibration Setup Control Updating Methods
        /// <summary>
        /// Last accepted sweep in Hz (points as a count). Apply writes these values, and
        /// adjustNumbers falls back to them when it finds no whole-number solution.
        /// </summary>
        private decimal currentStop;
        private decimal currentStart;
        private decimal currentPoints;
        /// <summary>
        /// Set by any edit of a value or unit control and cleared by Calculate, so Apply knows
        /// whether to recalculate first.
        /// </summary>
        private bool anyParameterChanged = false;

        /// <summary>
        /// Limits in Hz, filled by UpdateBaseLocalVariables. The derived pair uses the minimum
        /// point count of 2: stop must reach at least 2 × start, and start can be at most stop / 2.
        /// </summary>
        private decimal MaxStopFreq;
        private decimal MaxStartFreq;
        private decimal MinStopFreq;
        private decimal MinStartFreq;

        public HarmonicSweepDlg()
        {
            InitializeComponent();            
        }

        /// <summary>
        /// Sets the checkbox together with its inputs. Changing Checked raises the checkbox's
        /// CheckedChanged handler again, so these helpers re-enter the handlers below.
        /// </summary>
        private void updateStartFreqGroupState(bool state)
        {
            this.startFreqCkBox.Checked = state;
            this.startFreqCkBox.Enabled = state;
            this.startFreqUpDown.Enabled = state;
            this.startFreqcomboBox.Enabled = state;
        }

        private void updateStopFreqGroupState(bool state)
        {
            this.stopFreqCkBox.Checked = state;
            this.stopFreqCkBox.Enabled = state;
            this.stopFreqUpDown.Enabled = state;
            this.stopFreqcomboBox.Enabled = state;
        }

        private void updateNumPointsGroupState(bool state)
        {
            this.numPointsCkBox.Checked = state;
            this.numPointsCkBox.Enabled = state;
            this.numPointsUpDown.Enabled = state;
        }

        #region Checked Changed events for Check Boxes

        /// <summary>
        /// Keeps two of the three boxes checked. Unchecking a box disables its group and checks the
        /// other two. Checking a box while the other two are already checked is undone at once.
        /// Otherwise the box is enabled and the matching third box is cleared.
        /// </summary>
        private void startFreqCkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (startFreqCkBox.Checked)
            {
                if (numPointsCkBox.Checked && stopFreqCkBox.Checked)
                {
                    updateStartFreqGroupState(false);
                }
                else
                {
                    updateStartFreqGroupState(true);
                    //Turning off this causes startFreqCkBox.Checked to be on but 
                    //other two controls not necessarily on as well
                    if (numPointsCkBox.Checked)
                    {
                        stopFreqCkBox.Checked = false;
                    }
                    else if (stopFreqCkBox.Checked)
                    {
                        numPointsCkBox.Checked = false;
                    }
                }
            }
            else
            {
                // The unchecked group becomes the value Calculate computes, so both other inputs
                // must be given.
                updateStartFreqGroupState(false);
                numPointsCkBox.Checked = true;
                stopFreqCkBox.Checked = true;
            }
        }

        /// <summary>
        /// Same pairing rule as startFreqCkBox_CheckedChanged, applied to the stop group.
        /// </summary>
        private void stopFreqCkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (stopFreqCkBox.Checked)
            {
                if (numPointsCkBox.Checked && startFreqCkBox.Checked)
                {
                    updateStopFreqGroupState(false);
                }
                else
                {
                    updateStopFreqGroupState(true);
                    if (startFreqCkBox.Checked)
                    {
                        numPointsCkBox.Checked = false;
                    }
                    else if (numPointsCkBox.Checked)
                    {
                        startFreqCkBox.Checked = false;
                    }
                }
            }
            else
            {
                updateStopFreqGroupState(false);
                numPointsCkBox.Checked = true;
                startFreqCkBox.Checked = true;
            }
        }

        /// <summary>
        /// Same pairing rule, applied to the point count. The numPoints group has no unit combo
        /// box.
        /// </summary>
        private void numPointsCkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (numPointsCkBox.Checked)
            {
                if (stopFreqCkBox.Checked && startFreqCkBox.Checked)
                {
                    updateNumPointsGroupState(false);
                }
                else
                {
                    updateNumPointsGroupState(true);
                    if (startFreqCkBox.Checked)
                    {
                        stopFreqCkBox.Checked = false;
                    }
                    else if (stopFreqCkBox.Checked)
                    {
                        startFreqCkBox.Checked = false;
                    }
                }
            }
            else
            {
                updateNumPointsGroupState(false);
                startFreqCkBox.Checked = true;
                stopFreqCkBox.Checked = true;
            }
        }
        #endregion Checked Changed events for Check Boxes

        #region Calculation methods
        /// <summary>
        /// Converts a unit name from the combo boxes into a factor to Hz. Any text not listed,
        /// including "Hz" itself, gives 1.
        /// </summary>
        private decimal freqUnitMultiplier(string unit)
        {
            if (unit.Equals("THz"))
                return new decimal(1000000000000);
            else if (unit.Equals("GHz"))
                return new decimal(1000000000);
            else if (unit.Equals("MHz"))
                return new decimal(1000000);
            else if (unit.Equals("KHz"))
                return new decimal(1000);
            else return new decimal(1);
        }

        /// <summary>
        /// Clamps start to its limits, then keeps the checked partner consistent. If stop is fixed,
        /// points is recomputed as stop / start and is not floored. If points is fixed, stop is
        /// recomputed as start × points.
        /// </summary>
        private void validateStartFreq(ref decimal start, ref decimal stop, ref decimal points)
        {
            if (start < MinStartFreq)
            {
                start = MinStartFreq;
            }
            if (start > MaxStartFreq)
            {
                start = MaxStartFreq;
            }

            // Example: with stop fixed, start 10 MHz and stop 1 GHz give points = 1e9 / 1e7 = 100.
            if (stopFreqCkBox.Checked)
                points = stop / start;
            else if (numPointsCkBox.Checked)
                stop = start * points;
        }

        /// <summary>
        /// Clamps stop to its limits, then recomputes points (start fixed) or start (points fixed)
        /// so that stop = start × points still holds.
        /// </summary>
        private void validateStopFreq(ref decimal start, ref decimal stop, ref decimal points)
        {
            if (stop < MinStopFreq)
            {
                stop = MinStopFreq;
            }
            if (stop > MaxStopFreq)
            {
                stop = MaxStopFreq;
            }

            if (startFreqCkBox.Checked)
                points = stop / start;
            else if (numPointsCkBox.Checked)
                start = stop / points;
        }

        /// <summary>
        /// Clamps the count to the up/down control's own range, which UpdateBaseLocalVariables
        /// sets, and then drops any fraction.
        /// </summary>
        private void validateNumPoints(ref decimal start, ref decimal stop, ref decimal points)
        {
            if (points < numPointsUpDown.Minimum)
            {
                points = numPointsUpDown.Minimum;
            }
            if (points > numPointsUpDown.Maximum)
            {
                points = numPointsUpDown.Maximum;
            }

            // Flooring happens after clamping, so a value such as 150.7 becomes 150 before start
            // or stop is derived from it.
            points = Math.Floor(points);

            // The stop box is tested first. When both start and stop are checked, start is the
            // value recomputed here, as stop / points.
            if (stopFreqCkBox.Checked)
                start = stop / points;
            else if (startFreqCkBox.Checked)
                stop = start * points;
        }

        /// <summary>
        /// Derives start from stop and points, then lets validateStartFreq clamp it. If clamping
        /// moves start, points or stop is adjusted again.
        /// </summary>
        private void calcNewStartFreq(ref decimal start, ref decimal stop, ref decimal points)
        {
            start = stop / points;
            validateStartFreq(ref start, ref stop, ref points);
        }

        /// <summary>
        /// Derives stop as start × points, then clamps it through validateStopFreq.
        /// </summary>
        private void calcNewStopFreq(ref decimal start, ref decimal stop, ref decimal points)
        {
            stop = start * points;
            validateStopFreq(ref start, ref stop, ref points);
        }

        /// <summary>
        /// Derives the ratio stop / start, then floors and clamps it through validateNumPoints,
        /// which also rederives the partner value from the floored count.
        /// </summary>
        private void calcNewNumPoints(ref decimal start, ref decimal stop, ref decimal points)
        {
            points = stop / start;
            validateNumPoints(ref start, ref stop, ref points);            
        }

        /// <summary>
        /// Picks the largest unit in which the value is at least 1. Examples: 4.35e9 gives GHz
        /// (4.35), 2.5e6 gives MHz, 500 gives Hz. The result may be "THz" even when that item is
        /// not in the combo list.
        /// </summary>
        private string calcNewFreqUnit(decimal freq)
        {
            decimal test = freq / 1000000000000;
            if (test >= 1)
                return "THz";
            else
            {
                test = freq / 1000000000;
                if (test >= 1 && test < 1000)
                    return "GHz";
                else
                {
                    test = freq / 1000000;
                    if (test >= 1 && test < 1000)
                        return "MHz";
                    else
                    {
                        test = freq / 1000;
                        if (test >= 1 && test < 1000)
                            return "KHz";
                        else return "Hz";
                    }
                }
            }
        }

        /// <summary>
        /// type names the value to compute: "startFreq", "stopFreq" or "numPoints". The two given
        /// values are validated first and the third is derived from them. adjustNumbers then looks
        /// for whole numbers, all three are validated again, and the result is shown. Example for
        /// "numPoints": 10 MHz and 1 GHz give 100 points, the values are already round, and they
        /// are shown as 10 MHz and 1 GHz.
        /// </summary>
        private void calcNewValueOf(string type)
        {
            String startUnit = startFreqcomboBox.Text;
            String stopUnit = stopFreqcomboBox.Text;

            decimal start = startFreqUpDown.Value * freqUnitMultiplier(startUnit);
            decimal stop = stopFreqUpDown.Value * freqUnitMultiplier(stopUnit);
            decimal points = numPointsUpDown.Value;
            decimal startIncrement = startFreqUpDown.Increment;
            decimal stopIncrement = stopFreqUpDown.Increment;

            // A zero point count would make every ratio below divide by zero, so this case skips
            // the calculation and writes only the start field.
            if (points == 0)
            {
                startFreqUpDown.Value = 0;
            }
            else
            {
                switch (type)
                {
                    case "startFreq":
                        validateNumPoints(ref start, ref stop, ref points);
                        validateStopFreq(ref start, ref stop, ref points);
                        calcNewStartFreq(ref start, ref stop, ref points);
                        break;
                    case "numPoints":
                        validateStartFreq(ref start, ref stop, ref points);
                        validateStopFreq(ref start, ref stop, ref points);
                        calcNewNumPoints(ref start, ref stop, ref points);                        
                        break;
                    case "stopFreq":
                        validateNumPoints(ref start, ref stop, ref points);
                        validateStartFreq(ref start, ref stop, ref points);
                        calcNewStopFreq(ref start, ref stop, ref points);
                        break;
                }

                // The increments are the up/down controls' step sizes. They are applied here to
                // the Hz values, not to the values as displayed.
                adjustNumbers(ref start, ref stop, ref points, MaxStartFreq, MinStartFreq, MaxStopFreq, startIncrement, stopIncrement);

                validateNumPoints(ref start, ref stop, ref points);
                validateStartFreq(ref start, ref stop, ref points);
                validateStopFreq(ref start, ref stop, ref points);


                // Units are chosen after the final clamping so the displayed number matches the
                // value that is stored.
                startUnit = calcNewFreqUnit(start);
                stopUnit =  calcNewFreqUnit(stop);                

                startFreqUpDown.Value = start / freqUnitMultiplier(startUnit);
                stopFreqUpDown.Value = stop / freqUnitMultiplier(stopUnit);                
                startFreqcomboBox.Text = startUnit;
                stopFreqcomboBox.Text = stopUnit;
                numPointsUpDown.Value = points;
                
            }
            // Points is read back from the control. If points was zero, start and stop are the
            // unconverted values read above.
            currentPoints = numPointsUpDown.Value;
            currentStart = start;
            currentStop = stop;            
        }

        /// <summary>
        /// True only if both frequencies are whole hertz and stop divides evenly by start. Example:
        /// 3 and 10 fail (10 / 3 = 3.33…), while 4 and 12 pass. With factor 1 the multiplications
        /// leave the values unchanged.
        /// </summary>
        private bool areRoundNumbers(decimal Start, decimal Stop)
        {
            decimal factor = 1;
            decimal testStart = (Start * factor) - (Math.Floor(Start * factor));
            decimal testStop = (Stop * factor) - (Math.Floor(Stop * factor));
            decimal testPoint = Stop / Start;
            if ((testPoint != Math.Floor(testPoint)) || testStart != 0 || testStop != 0)
            {
                return false;
            }
            else return true;
        }

        /// <summary>
        /// Searches for whole-number start and stop in three passes, each starting again from the
        /// input. First it raises stop in IncStop steps with start = stop / points. Next it lowers
        /// start in IncStart steps with stop = start × points. Last it raises start. If none
        /// reaches round numbers, the last accepted current* values are restored.
        /// </summary>
        private void adjustNumbers(ref decimal Start, ref decimal Stop, ref decimal Points, decimal MaxStart, decimal MinStart, decimal MaxStop, decimal IncStart, decimal IncStop)
        {
            decimal initStop = Stop;
            decimal initStart = Start;
            
            // && binds tighter than ||, so the loop also runs while start is below its minimum,
            // even once the values are round. Example with IncStop 1: start 3, stop 10, points
            // 3.33 becomes points 3 and stop 11 (start 3.67), then stop 12 and start 4, which is
            // round.
            while (!(areRoundNumbers(Start, Stop)) && Stop <= MaxStop
                || Start < MinStart)
            {
                Stop = Math.Floor(Stop);
                Points = Math.Floor(Points);
                Stop = Stop + IncStop;
                Start = Stop / Points;
            }
                        
            // Stepping stop did not help, so the original values are restored before start is
            // stepped instead.
            if (!areRoundNumbers(Start, Stop))
            {
                Stop = initStop;
                Start = initStart;

                while (!areRoundNumbers(Start, Stop) && Start >= MinStart)
                {
                    Start = Math.Floor(Start);
                    Points = Math.Floor(Points);                    
                    Start = Start - IncStart;
                    Stop = Start * Points;
                }

                if (!areRoundNumbers(Start, Stop))
                {
                    Stop = initStop;
                    Start = initStart;

                    while (!areRoundNumbers(Start, Stop) && Start <= MaxStart)
                    {
                        Start = Math.Floor(Start);
                        Points = Math.Floor(Points);
                        Start = Start + IncStart;
                        Stop = Start * Points;
                    }
                }
            }
            // The fallback restores the previous result. When called from
            // UpdateBaseLocalVariables, those are the values from the previous load, or zero on
            // first use.
            if (!areRoundNumbers(Start, Stop))
            {
                Start = currentStart;
                Stop = currentStop;
                Points = currentPoints;
            }
        }
        #endregion calculation methods

        /// <summary>
        /// Offers THz in both unit lists only for the dual-source pulse configuration with a VDI
        /// modular setup, and removes it otherwise. The Contains checks keep repeated loads from
        /// adding it twice.
        /// </summary>
        private void AddTHzOptionToComboBox()
        {
            if (CurrentApp.AppConfigType == MTEnum.AppConfigType.DUAL_SOURCE_PULSE && ((IExternalModuleTestBandSetup)CurrentApp.ModularSetup).IsVDI)
            {  
                if(!startFreqcomboBox.Items.Contains("THz"))
                {
                    startFreqcomboBox.Items.Insert(0, "THz");
                }
                if(!stopFreqcomboBox.Items.Contains("THz"))
                {
                    stopFreqcomboBox.Items.Insert(0, "THz");
                }
            }
            else
            {
                if(startFreqcomboBox.Items.Contains("THz"))
                {
                    startFreqcomboBox.Items.Remove("THz");
                }
                if (stopFreqcomboBox.Items.Contains("THz"))
                {
                    stopFreqcomboBox.Items.Remove("THz");
                }
            }
        }
            
        #endregion Calibration Setup Control Updating Methods

        #region Middle Tier Method

        /// <summary>
        /// Reloads limits and defaults from the active channel each time the dialog is shown, so
        /// edits made earlier that were not applied are discarded.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Channels != null)
            {
                SubscribeEvents(this.Visible);
            }
        }

        #region Subscribe and Unsubscribe
        /// <summary>
        /// Subscribe and Unsubscribe events/methods
        /// </summary>
        /// <param name="subscribe"></param>
        protected void SubscribeEvents(bool subscribe)
        {
            // Only showing does any work. Hiding unsubscribes nothing here.
            if (subscribe)
            {
                CurrentApp = Channels.ActiveChannel.CurrentApplication;
                TrReflection = Channels.ActiveChannel.TransmisionReflection;
                UpdateBaseLocalVariables();
            }
        }
        #endregion Subscribe and Unsubscribe

        #region Update MiddleTier Variables

        /// <summary>
        /// This updates the values for local variables in this UI
        /// </summary>
        protected void UpdateBaseLocalVariables()
        {
            // Order matters: limits first, then the point range, then the derived limits that
            // depend on both, and only then the default values.
            try
            {
                MaxStopFreq = Convert.ToDecimal(SystemControl.Configuration.ActiveChannelHighSrcFreq) ;
                MinStartFreq = Convert.ToDecimal(SystemControl.Configuration.ActiveChannelLowSrcFreq);

                // For the versatile configuration, the stop limit comes from the multiple-source
                // setup. The start limit becomes the lower of the configured value and the
                // multiple-source start.
                if (CurrentApp.AppConfigType == MTEnum.AppConfigType.VERSATILE)
                {
                    GetMSMaxStopFreq();

                    if ((double)MinStartFreq > CurrentApp.MultipleSource.StartFreq)
                        MinStartFreq = Convert.ToDecimal(CurrentApp.MultipleSource.StartFreq);

                }

                // The point range must be set before the defaults are computed, because
                // validateNumPoints clamps against these control bounds.
                numPointsUpDown.Minimum = 2;
                numPointsUpDown.Maximum = SystemControl.Configuration.MaxNumPointAvailable;

                // With at least 2 points, stop ≥ 2 × start. Example: a 10 MHz minimum start gives
                // a 20 MHz minimum stop.
                MinStopFreq = MinStartFreq * numPointsUpDown.Minimum;
                MaxStartFreq = MaxStopFreq / numPointsUpDown.Minimum;

                // With start and stop checked and points cleared, validateStartFreq recomputes
                // points from stop, which calcDefaultParams depends on.
                numPointsCkBox.Checked = false;

                decimal start = MinStartFreq;
                decimal stop = MaxStopFreq;
                decimal points = 1000;

                //new harmonic sweep recommentation
                calcDefaultParams(ref start, ref stop, ref points);

                // Writing the controls below raises their change events, which can set
                // anyParameterChanged. Apply then recalculates from the displayed values.
                adjustNumbers(ref start, ref stop, ref points, MaxStartFreq, MinStartFreq, MaxStopFreq, startFreqUpDown.Increment, stopFreqUpDown.Increment);

                validateNumPoints(ref start, ref stop, ref points);
                validateStartFreq(ref start, ref stop, ref points);
                validateStopFreq(ref start, ref stop, ref points);

                string unit = calcNewFreqUnit(start);
                startFreqUpDown.Value = start / freqUnitMultiplier(unit);
                currentStart = start;
                startFreqcomboBox.Text = unit;
                numPointsUpDown.Value = points;
                currentPoints = points;
                unit = calcNewFreqUnit(stop);
                stopFreqUpDown.Value = stop / freqUnitMultiplier(unit);
                currentStop = stop;
                stopFreqcomboBox.Text = unit;

                // The unit text is assigned before the THz item list is updated, so a "THz" value
                // is set as text even if that item is missing.
                AddTHzOptionToComboBox();

                // Default mode is start and stop given, with the point count derived.
                numPointsCkBox.Checked = false;
                startFreqCkBox.Checked = true;
                stopFreqCkBox.Checked = true;
            }
            catch (Exception exp)
            {
                // On failure the limits and controls keep whatever values had been set before the
                // exception.
                WriteErrorToEventLog("Error in getting data from MiddleTier: " + exp.Message);
            }
        }

        /// <summary>
        /// This applies all the changes to the middle tier
        /// </summary>
        /// <returns></returns>
        protected bool UpdateMTVariables()
        {
            // Collects the side effects Apply would cause, joined with commas. If there are none,
            // the sweep is applied without asking.
            StringBuilder warningMessage = new StringBuilder();
            string postContinue = " before setting up the Harmonic Sweep.";

            AddSweepTypeMsg(ref warningMessage);
            AddCalStatusMsg(ref warningMessage);
            AddMultipleSourceMsg(ref warningMessage);

            if(warningMessage.Length != 0)
            {
                warningMessage.Append(postContinue);
                DialogResult result = DialogResult.None;

                result = MessageBox.Show(warningMessage.ToString(), "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);

                // OK carries out every announced side effect before the sweep is written. Cancel
                // returns false so the dialog stays open.
                if(result == DialogResult.OK)
                {
                    if (CurrentApp.SweepType == MTEnum.SweepTypeEnum.SEGMENT_LINE)
                        CurrentApp.SweepType = MTEnum.SweepTypeEnum.LINEAR;

                    if (TurnCalOff())
                        TrReflection.RFCalibrator.CalStatus = false;

                    // Switching to single-source pulse reloads the limits through
                    // UpdateBaseLocalVariables, which overwrites current*. The chosen sweep is
                    // saved around the call so it is what gets applied.
                    if (TurnMultipleSourceOff())
                    {
                        decimal keptStart = currentStart;
                        decimal keptStop = currentStop;
                        decimal keptPoints = currentPoints;
                        CurrentApp.AppConfigType = MTEnum.AppConfigType.SINGLE_SOURCE_PULSE;
                        // This reloads the limits for the single-source setup; the stored start,
                        // stop and point values are kept and then applied.
                        UpdateBaseLocalVariables();
                        currentStart = keptStart;
                        currentStop = keptStop;
                        currentPoints = keptPoints;
                    }

                    SetHarmonicSweepParams();
                }
                else if(result == DialogResult.Cancel)
                    return false;                                
            }
            else
                SetHarmonicSweepParams();

            return true;
        }

        #endregion

        #region Update Middle Tier Methods
        /// <summary>
        /// Writes the computed Hz values and point count to the linear sweep and commits them.
        /// Nothing is written when no channels are attached.
        /// </summary>
        private void SetHarmonicSweepParams()
        {
            if (Channels != null)
            {
                CurrentApp.LinearFrequencySweep.Frequency.StartFreq = (double) currentStart;
                CurrentApp.LinearFrequencySweep.Frequency.NumPoints = (int) currentPoints;
                CurrentApp.LinearFrequencySweep.Frequency.StopFreq = (double) currentStop;
                CurrentApp.Commit();
            }
        }

        private void AddSweepTypeMsg(ref StringBuilder message)
        {
            if (CurrentApp.SweepType == MTEnum.SweepTypeEnum.SEGMENT_LINE)
            {
                message.Append("Sweep type will be changed from Segmented Sweep(Freq-based) to Freq Sweep(Linear)");
            }
        }

        private void AddCalStatusMsg(ref StringBuilder message)
        {
            if (TurnCalOff())
            {
                if (message.Length != 0) message.Append(", ");
                message.Append("RFCal will be turned off");
            }
        }

        private void AddMultipleSourceMsg(ref StringBuilder message)
        {
            if (TurnMultipleSourceOff())
            {
                if (message.Length != 0) message.Append(", ");
                message.Append("Multiple Source will be turned off");
            }
        }
        #endregion

        #region Warning Msg Check methods

        /// <summary>
        /// True when multiple source is on and its range does not cover the new start to stop.
        /// </summary>
        private bool TurnMultipleSourceOff()
        {
            if (CurrentApp.MultipleSource != null &&
                CurrentApp.MultipleSource.IsMultipleSourceOn &&
                (CurrentApp.MultipleSource.StartFreq > (double) currentStart ||
                CurrentApp.MultipleSource.StopFreq < (double) currentStop ))
                    return true;

            return false;            
        }
        /// <summary>
        /// For an active calibration: with interpolation, the calibrated range must cover the new
        /// sweep. Without interpolation, start, stop and point count must all match exactly,
        /// otherwise calibration has to be turned off.
        /// </summary>
        private bool TurnCalOff()
        {
            if (TrReflection.RFCalibrator.CalStatus)
            {
                if (TrReflection.RFCalibrator.Interpolation &&
                    (TrReflection.RFCalibrator.ExistingCal.StartFrequency > (double) currentStart
                    || TrReflection.RFCalibrator.ExistingCal.StopFrequency < (double) currentStop))
                {
                    return true;
                }
                if (!(TrReflection.RFCalibrator.Interpolation) &&
                    (TrReflection.RFCalibrator.ExistingCal.StartFrequency != (double) currentStart
                    || TrReflection.RFCalibrator.ExistingCal.StopFrequency != (double) currentStop
                    || TrReflection.RFCalibrator.ExistingCal.CalPoints != (int) currentPoints))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region Form Control events

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Recalculating first makes the applied current* values match what the controls show after
        /// any manual edit. The dialog closes only when UpdateMTVariables reports success.
        /// </summary>
        private void applybtn_Click(object sender, EventArgs e)
        {
            if (anyParameterChanged)
            {
                calcbtn_Click(sender, e);
            }

            if (UpdateMTVariables())
            {
                Close();
            }
        }



        /// <summary>
        /// The value to compute is the one whose box is unchecked. If fewer than two boxes are
        /// checked, no branch matches and nothing is recalculated.
        /// </summary>
        private void calcbtn_Click(object sender, EventArgs e)
        {
            if (startFreqCkBox.Checked && stopFreqCkBox.Checked)
            {
                this.calcNewValueOf("numPoints");
            }
            else if (startFreqCkBox.Checked && numPointsCkBox.Checked)
            {
                calcNewValueOf("stopFreq");
            }
            else if (stopFreqCkBox.Checked && numPointsCkBox.Checked)
            {
                calcNewValueOf("startFreq");
            }
            // Cleared even when no branch ran, so Apply will not recalculate until the next edit.
            anyParameterChanged = false;
        }
        #endregion Form Control events

        /// <summary>
        /// Shared by every value and unit control. It only marks the inputs as changed, and
        /// computing is left to Calculate or Apply.
        /// </summary>
        private void hamonicSweepParamter_ValueChanged(object sender, EventArgs e)
        {
            anyParameterChanged = true;

        }

        /// <summary>
        /// Finds the largest point count, starting from the given one and going down, whose start =
        /// stop / points stays within the limits, then sets stop to start × points. Example: stop 5
        /// GHz and minimum start 10 MHz. With 1000 points, start is clamped to 10 MHz, so points
        /// becomes 500. The loop then counts down to 500, where start = 10 MHz is no longer
        /// clamped.
        /// </summary>
        private void calcDefaultParams(ref decimal start, ref decimal stop, ref decimal points)
        {
            decimal iniPoints = points;
            calcNewStartFreq(ref start, ref stop, ref points);
            // The loop ends when validateStartFreq leaves points unchanged, which means start was
            // not clamped.
            while (points != iniPoints)
            {
                iniPoints = iniPoints - 1;
                points = iniPoints;
                calcNewStartFreq(ref start, ref stop, ref points);
            }
            stop = start * points;
        }

        #endregion Middle Tier Method

        #region MS Freq adjustment

        /// <summary>
        /// Starts from the multiple-source stop frequency and replaces it with a fixed Hz ceiling
        /// for the listed module types. Types not listed keep the multiple-source value.
        /// </summary>
        private void GetMSMaxStopFreq()
        {
            MaxStopFreq = new decimal(CurrentApp.MultipleSource.StopFreq);
            switch (CurrentApp.MultipleSource.ExtModuleCtrlType)
            {
                case MTEnum.ExtModuleCtrlType.VDIZVAWR1254xy:
                    MaxStopFreq = new decimal(125000000000);
                    break;
                case MTEnum.ExtModuleCtrlType.VDIZVAWR1934xy:
                    MaxStopFreq = new decimal(95000000000);
                    break;
                case MTEnum.ExtModuleCtrlType.VDIZVAWR1532xy:
                    MaxStopFreq = new decimal(110000000000);
                    break;
                case MTEnum.ExtModuleCtrlType.VDIZVAWR853xy:
                    MaxStopFreq = new decimal(150000000000);
                    break;
                case MTEnum.ExtModuleCtrlType.VDIZVAWR655xy:
                    MaxStopFreq = new decimal(150000000000);
                    break;
                case MTEnum.ExtModuleCtrlType.VDIZVAWR432xy:
                    MaxStopFreq = new decimal(226000000000);
                    break;
                case MTEnum.ExtModuleCtrlType.VDIZVAWR282xy:
                    MaxStopFreq = new decimal(226000000000);
                    break;
            }
            // The result is then passed through the helper together with the frequency-extension
            // setting, whose value is multiplied by 1e9 before the call.
            MaxStopFreq = Convert.ToDecimal(AC_MiddleTierPublic.Utilities.HelperClass.UpdateCondorMaxFrequency((double)MaxStopFreq, Settings.Default.ExtendSystemFrequency, Settings.Default.CondorFreqExtendedBy * 1e9));
        }
        #endregion
    }
}
