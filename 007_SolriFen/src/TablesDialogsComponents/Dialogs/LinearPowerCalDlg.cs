/*
 * Runs a linear power calibration for the current power-sweep port of the active channel and shows
 * its progress, status and warnings. SubscribeEvents attaches or detaches handlers on the
 * calibration object and its controller. When attaching, it resets the local state and then lists
 * the power meters it finds, closing the dialog if there are none. Each handler stores its event
 * argument in a field and then updates the labels, through BeginInvoke when the event comes in off
 * the UI thread. startCal clears the old results and calls Perform. UpdateCalStatusLabel then
 * combines the stored max error, the power-meter error flag and the CalStatus to choose the final
 * message.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class LinearPowerCalDlg : BaseHardwareCalDialogControl
    {
        /// <summary>
        /// Calibration object read again from the active channel's current port on every
        /// SubscribeEvents call, so handlers are attached to and detached from whichever port is
        /// current at that moment.
        /// </summary>
        ILinearPowerCalibration linearPowerCal = null;
        ILinearPowerCalControl linearPowerCalCtrl = null;
        /// <summary>
        /// Used only to list, select and describe power meters; set when events are subscribed.
        /// </summary>
        IFlatTestPortCalibration flatTestPort = null;
        /// <summary>
        /// Last power meter error reported; displayPowerMeterErrorMessage reads it after the call
        /// has been marshalled to the UI thread.
        /// </summary>
        protected MTEnum.PowerMeterError powerMeterError;
        /// <summary>
        /// Max error as text from LPCCalMaxErrEvent. An empty string means none was reported, and
        /// UpdateCalStatusLabel then falls back to the base status text. resetDisplayMessage clears
        /// it.
        /// </summary>
        string maxError = "";
        string WarningMessage = "";
        /// <summary>
        /// When true, UpdateCalStatusLabel shows the query-failure text ahead of every other
        /// status.
        /// </summary>
        bool isPowerMeterError = false;
        string progressInfo = "";
        /// <summary>
        /// Ends the sensor instruction sentence. updateLocalVariables sets it to "port 1." or "port
        /// 2."; for any other port number the previous value stays.
        /// </summary>
        string selectedPort = "Port 1";

        protected bool IsPowerMeterError
        {
            get
            {
                return isPowerMeterError;
            }
            set
            {
                isPowerMeterError = value;
            }
        }

        // initializes new instance of the LinearPowerCalDlg class
        public LinearPowerCalDlg()
        {
            InitializeComponent();
        }

        private ILinearPowerCalibration LinearPowerCal
        {
            get
            {
                return linearPowerCal;
            }
            set
            {
                linearPowerCal = value;
            }
        }
        private IFlatTestPortCalibration FlatTestPort
        {
            get
            {
                return flatTestPort;
            }
            set
            {
                flatTestPort = value;
            }
        }
        private ILinearPowerCalControl LinearPowerCalCtrl
        {
            get
            {
                return linearPowerCalCtrl;
            }
            set
            {
                linearPowerCalCtrl = value;
            }
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            // Abort is turned off on both subscribe and unsubscribe, before the base call runs.
            allowAbort(false);
            base.SubscribeEvents(subscribe);
           
            CurrentApp = Channels.ActiveChannel.CurrentApplication;
            LinearPowerCal = Channels.ActiveChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection.CurrentPort.LinearPowerCal;

            if (subscribe)
            {
                // Runs before the sensor check so the title and selectedPort are set before
                // CheckForAvailableSensors builds the instruction text.
                updateLocalVariables();
                FlatTestPort = CurrentApp.LinearFrequencySweep.PortPowerCollection.CurrentPort.FlatTestPort;
                LinearPowerCalCtrl = SystemControl.Diagnostics.HardwareCal.LinearPowerCalCtrl;

                LinearPowerCal.CalAbortCompleteEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(LinearPowerCal_CalAbortCompleteEvent);

                LinearPowerCal.CalStatusEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(LinearPowerCal_CalStatusEvent);
                LinearPowerCal.PercentageCompleteChangeEvent += new EventHandler<OneParamEventArg<float>>(LinearPowerCal_PercentageCompleteChangeEvent);
                LinearPowerCal.PowerMeterErrorEvent += new EventHandler<TwoParamEventArgs<MTEnum.PowerMeterError, MTEnum.DisplayInfoType>>(LinearPowerCal_PowerMeterErrorEvent);
                LinearPowerCal.ProcessCalDataEvent += new EventHandler<EventArgs>(LinearPowerCal_ProcessCalDataEvent);

                LinearPowerCalCtrl.LPCCalMaxErrEvent += new EventHandler<TwoParamEventArgs<float, MTEnum.DisplayInfoType>>(LinearPowerCalCtrl_LPCCalMaxErrEvent);
                LinearPowerCalCtrl.LPCUnsettledMeasurementFoundEvent += new EventHandler<DisplayInfoOneParamEventArgs<double>>(LinearPowerCalCtrl_LPCUnsettledMeasurementFoundEvent);
            }
            else
            {
                // Removing with a new delegate instance works because delegates compare equal by
                // target and method.
                LinearPowerCal.CalAbortCompleteEvent -= new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(LinearPowerCal_CalAbortCompleteEvent);

                LinearPowerCal.CalStatusEvent -= new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(LinearPowerCal_CalStatusEvent);
                LinearPowerCal.PercentageCompleteChangeEvent -= new EventHandler<OneParamEventArg<float>>(LinearPowerCal_PercentageCompleteChangeEvent);
                LinearPowerCal.PowerMeterErrorEvent -= new EventHandler<TwoParamEventArgs<MTEnum.PowerMeterError, MTEnum.DisplayInfoType>>(LinearPowerCal_PowerMeterErrorEvent);
                LinearPowerCal.ProcessCalDataEvent -= new EventHandler<EventArgs>(LinearPowerCal_ProcessCalDataEvent);

                LinearPowerCalCtrl.LPCCalMaxErrEvent -= new EventHandler<TwoParamEventArgs<float, MTEnum.DisplayInfoType>>(LinearPowerCalCtrl_LPCCalMaxErrEvent);
                LinearPowerCalCtrl.LPCUnsettledMeasurementFoundEvent -= new EventHandler<DisplayInfoOneParamEventArgs<double>>(LinearPowerCalCtrl_LPCUnsettledMeasurementFoundEvent);
            }
            // Enabled on both paths; CheckForAvailableSensors may disable it again when there is
            // only one sensor.
            selectSensorcomboBox.Enabled = true;
            if ( subscribe ) // Checks for any available sensors.
            {
                // Listing the meters blocks the UI thread, so a wait cursor is shown until it
                // returns.
                Cursor.Current = Cursors.WaitCursor;
                CheckForAvailableSensors();
                Cursor.Current = Cursors.Default;
            }
        }

        private void LinearPowerCal_ProcessCalDataEvent(object sender, EventArgs e)
        {
            // Once cal data is being processed, updateProgressInfo also disables the abort button.
            progressInfo = "Processing cal data...please wait";
            // BeginInvoke queues the label update on the UI thread without blocking the thread
            // that raised the event.
            if (this.InvokeRequired)
                this.BeginInvoke(new MethodInvoker(updateProgressInfo));
            else
                updateProgressInfo();
        }
        private void updateProgressInfo()
        {
            calStatusLabel.Text = progressInfo;
            abortCalButton.Enabled = false;
        }

        /// cal methods
        private void LinearPowerCalCtrl_LPCUnsettledMeasurementFoundEvent(object sender, DisplayInfoOneParamEventArgs<double> e)
        {
            // Only the message text of the event is used; its double argument is ignored.
            WarningMessage = "Warning: " + e.Msg;
            if (this.InvokeRequired)
                this.BeginInvoke(new MethodInvoker(updateWarningMessage));
            else
                updateWarningMessage();
        }
        private void LinearPowerCalCtrl_LPCCalMaxErrEvent(object sender, TwoParamEventArgs<float, MTEnum.DisplayInfoType> e)
        {
            // Only stored here. It is shown when UpdateCalStatusLabel next runs, so a max error
            // that arrives after the final status event does not change the label already written.
            maxError = e.Arg1.ToString();
        }
        private void LinearPowerCal_PowerMeterErrorEvent(object sender, TwoParamEventArgs<MTEnum.PowerMeterError, MTEnum.DisplayInfoType> e)
        {
            powerMeterError = e.Arg1;
            if (this.InvokeRequired)
                this.BeginInvoke(new MethodInvoker(displayPowerMeterErrorMessage));
            else
                displayPowerMeterErrorMessage();
        }

        private void LinearPowerCal_PercentageCompleteChangeEvent(object sender, OneParamEventArg<float> e)
        {
            // Convert.ToInt16 rounds to the nearest value with ties to even, so 49.5 gives 50 and
            // 50.5 also gives 50.
            Percentage = Convert.ToInt16(e.Arg1);
            if (this.InvokeRequired)
                this.BeginInvoke(new MethodInvoker(UpdatePercentage));
            else
                UpdatePercentage();
        }

        private void LinearPowerCal_CalStatusEvent(object sender, OneParamEventArg<MTEnum.CalStatus> e)
        {
            CalStatus = e.Arg1;
            if (this.InvokeRequired)
                this.BeginInvoke(new MethodInvoker(UpdateCalStatusLabel));
            else
                UpdateCalStatusLabel();
        }
        private void LinearPowerCal_CalAbortCompleteEvent(object sender, OneParamEventArg<MTEnum.CalStatus> e)
        {
            // The status carried by this event is not used; UpdateAbortStatus works from the
            // dialog's own state.
            if (this.InvokeRequired)
                this.BeginInvoke(new MethodInvoker(UpdateAbortStatus));
            else
                UpdateAbortStatus();
        }
        private void updateWarningMessage()
        {
            warningLabel.Visible = true;
            warningLabel.Text = WarningMessage;
        }
        private void displayPowerMeterErrorMessage()
        {
            // Only these two errors show a message box; any other value still disables abort and
            // sets the error flag without telling the user.
            switch (powerMeterError)
            {
                case MTEnum.PowerMeterError.PRG_PowerMeterNotFound:
                    MessageBox.Show(this, "Power meter was not detected.  Calibration will be terminated.", "Power Meter Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case MTEnum.PowerMeterError.PRG_PowerSensorOutOfRange:
                    MessageBox.Show(this, "Power sensor was out of range. Calibration will be terminated.", "Power Sensor Out of Range", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
            allowAbort(false);
            IsPowerMeterError = true;
        }
        private void updateLocalVariables()
        {
            isPowerMeterError = false;
            if (Channels.ActiveChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection.CurrentPortNum == MTEnum.PortNumberEnum.Port1)
            {
                this.Text = "Power Calibration (Port 1)";
                selectedPort = "port 1.";

            }
            else if (Channels.ActiveChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection.CurrentPortNum == MTEnum.PortNumberEnum.Port2)
            {
                this.Text = "Power Calibration (Port 2)";
                selectedPort = "port 2.";
            }
            // Clears the results of any earlier run each time the dialog subscribes.
            resetDisplayMessage();
        }
        private void resetDisplayMessage()
        {
            maxError = "";

            warningLabel.Visible = false;
            warningLabel.Text = "";
            warningLabel.Visible = false;
            calStatusLabel.Text = "";
            // Resetting the bar first lets the percentage label read "0 %".
            calProgressBar.Value = 0;
            percentageLabel.Text = calProgressBar.Value + " %";
        }

       /// Start cal
        protected override void startCal()
        {
            try
            {
                // Sensor choice is locked for the whole run; UpdateCalStatusLabel unlocks it.
                selectSensorcomboBox.Enabled = false;
                isPowerMeterError = false;
                resetDisplayMessage();

                LinearPowerCal.Perform();
            }
            catch (VNAException.VNASystemException e)
            {
                // Gives the same result as a PRG_PowerMeterNotFound event: a message box, abort
                // turned off, the error flag set, and "Power Meter Query Failed" on the label.
                if (e.ErrorCode == VNAException.ExceptionEnum.DPTRPowerMeterNotOperational)
                {
                    MessageBox.Show(this, "Power meter was not detected.  Calibration will be terminated.", "Power Meter Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    allowAbort(false);
                    isPowerMeterError = true;
                    UpdateCalStatusLabel();
                }
                else
                    WriteErrorToEventLog("When Trigger Flat Power Cal: " + e.ToString());
            }
            catch (Exception e)
            {
                WriteErrorToEventLog("Error When Trigger Linear Power Cal: ", e);
            }
            finally
            {
                // Set whether Perform succeeded or threw.
                SendCommit = true;
            }
        }
        /// Abort cal
        protected override void abortCal()
        {
            try
            {
                LinearPowerCal.AbortCal();
            }
            catch (Exception e)
            {
                WriteErrorToEventLog("Error When Abort Linear Power Cal", e);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// Update Status label at the end of cal
        protected override void UpdateCalStatusLabel()
        {
            // Order of choice: a power meter error first, then the base text when no max error was
            // reported, then text chosen by CalStatus.
            if (IsPowerMeterError)
            {
                calStatusLabel.Text = "Power Meter Query Failed";
            }
            else if (maxError == "")
            {
                base.UpdateCalStatusLabel();
            }
            else
            {
                // Only Succeed and Fail write text. Any other status leaves the label as it was
                // but still turns off abort.
                switch (CalStatus)
                {
                    case MTEnum.CalStatus.Succeed:
                        calStatusLabel.Text = "Calibration Succeed.  Max Error: " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(Convert.ToDouble(maxError), Terminator.TerminatorType.dB);
                        break;
                    case MTEnum.CalStatus.Fail:
                        calStatusLabel.Text = "Calibration Failed.  Max Error: " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(Convert.ToDouble(maxError), Terminator.TerminatorType.dB);
                        break;
                }
                allowAbort(false);
            }
            // Runs on every branch, so the sensor choice is unlocked whenever the status is
            // updated.
            selectSensorcomboBox.Enabled = true;
        }

        // Checks for any available sensors
        private void CheckForAvailableSensors()
        {
            Int32 noOfUnits = 0;
            List<string> sensorList = new List<string>();
            // The out count only decides whether any meter exists; the number shown comes from the
            // list's Count.
            FlatTestPort.EnumeratedPowerMeters(out noOfUnits);
            selectSensorcomboBox.Items.Clear();
            if (noOfUnits > 0)
            {
                sensorList = FlatTestPort.GetListOfAvailablePowerMeters;
                numOfSensorsFoundLabel.Text = "(# sensors detected = " + sensorList.Count + ")";
                // Locked while the list is being filled; it is unlocked only when more than one
                // sensor can be chosen.
                selectSensorcomboBox.Enabled = false;
                foreach (string item in sensorList)
                {
                    selectSensorcomboBox.Items.Add(item);
                }
                string displayStr = "";
                FlatTestPort.GetPowerMeterDisplayString(out displayStr);
                // The meter's own display string takes precedence over the first list entry.
                // Setting Text on a DropDownList combo selects a matching item, which can raise
                // SelectedIndexChanged and so run GetSelectedPowerMeter.
                if (displayStr != "")
                {
                    selectSensorcomboBox.Text = displayStr;
                }
                else
                {
                    selectSensorcomboBox.Text = sensorList[0];
                }
                instructLabel2.Text = "2. Connect power sensor " + selectSensorcomboBox.Text + " to the desired DUT reference plane connected to " + selectedPort;
                if (sensorList.Count > 1)
                {
                    selectSensorcomboBox.Enabled = true;
                }
            }
            else
            {
                // With no meter found, the dialog closes right after the message box, before any
                // calibration can start.
                MessageBox.Show(this, "Power meter was not detected.  Calibration will be terminated." + Environment.NewLine + "Note: If power meter is not responding-->Disconnect USB cable, connect it and try again.",
                    "Power Meter error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
        }

        // Selects Power Meter
        private void GetSelectedPowerMeter()
        {
            bool result = false;
            if (selectSensorcomboBox.Text != "")
            {
                // Pending window messages are processed before the wait cursor is shown and the
                // meter is set.
                Application.DoEvents();
                Cursor.Current = Cursors.WaitCursor;
                // Meter IDs start at one while combo indices start at zero: the second entry,
                // index 1, selects meter ID 2.
                int index = selectSensorcomboBox.SelectedIndex + 1;
                result = FlatTestPort.SetPowerMeterUsingID(index);
                string displayStr = "";
                FlatTestPort.GetPowerMeterDisplayString(out displayStr);
                if (displayStr != "")
                {
                    selectSensorcomboBox.Text = displayStr;
                }
                
                Cursor.Current = Cursors.Default;

                // The instruction text and results are reset only when the meter was actually set;
                // on failure the previous text stays.
                if (result == true)
                {
                    instructLabel2.Text = "2. Connect power sensor " + selectSensorcomboBox.Text + " to the desired DUT reference plane connected to " + selectedPort;
                    resetDisplayMessage();
                }
            }
        }
        private void selectSensorcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            GetSelectedPowerMeter();
        }
        // dispose the resources
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose, not when called from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
