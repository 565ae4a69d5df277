/*
 * Runs a flat test-port power calibration from a dialog: the user picks a power sensor, starts or
 * aborts the run, and watches progress, status and warnings. SubscribeEvents(true) binds the
 * dialog to the active channel's current port, sets the port text, attaches handlers to the
 * calibration object and its control, then lists the detected sensors. Calibration events can
 * arrive off the UI thread, so each handler first stores its value in a field and then marshals a
 * UI update with BeginInvoke. The error flag and the max-error string decide what
 * UpdateCalStatusLabel shows. resetDisplayMessage clears both before each run or sensor change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTierPublic.Utilities;
using static AC_MiddleTierPublic.MTEnum;


namespace SolriFen.TablesDialogsComponents.Dialogs
{
	public partial class FlatPowerCalDlg : BaseHardwareCalDialogControl
	{
        /// <summary>
        /// Last power meter error received; the handler stores it here so
        /// displayPowerMeterErrorMessage can read it once it runs on the UI thread.
        /// </summary>
        protected MTEnum.PowerMeterError powerMeterError;
        private IPowerMeterControl powerMeter = null;
        private IFlatTestPortCalibration flatTestPort = null;
        private IFlatTestPortCalControl flatTestPortCtrl = null;

        /// <summary>
        /// Max error as text; an empty string means no value has arrived for this run, which makes
        /// UpdateCalStatusLabel fall back to the base label.
        /// </summary>
        private string maxError = "";
        /// <summary>
        /// Text for warningLabel, written by the unsettled-measurement handler and read by
        /// updateWarningMessage.
        /// </summary>
        private string WarningMessage = "";
        private bool isPowerMeterError = false;

        /// <summary>
        /// Status text staged by the process-data handler for updateProgressInfo.
        /// </summary>
        private string progressInfo = "";
        /// <summary>
        /// Port phrase appended to the sensor instruction; updateLocalVariables replaces it with
        /// "port 1." or "port 2.".
        /// </summary>
        private string selectedPort = "Port 1"; //Default

        private System.ComponentModel.IContainer components = null;


        public FlatPowerCalDlg()
        {
            InitializeComponent();
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            // Abort is turned off on both subscribe and unsubscribe, before the base class runs.
            allowAbort(false);
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                // CurrentApp must be set first, because updateLocalVariables and the FlatTestPort
                // lookup below both read it; the calibration object is the one for the port that
                // is current at this moment.
                this.CurrentApp = Channels.ActiveChannel.CurrentApplication;

                updateLocalVariables();

                this.FlatTestPort = this.CurrentApp.LinearFrequencySweep.PortPowerCollection.CurrentPort.FlatTestPort;
                this.FlatTestPortCtrl = this.SystemControl.Diagnostics.HardwareCal.FlatTestPortCalCtrl;

                this.FlatTestPort.CalAbortCompleteEvent += new EventHandler<OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus>>(FlatTestPort_CalAbortCompleteEvent);
                this.FlatTestPort.CalStatusEvent += new EventHandler<OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus>>(FlatTestPort_CalStatusEvent);
                this.FlatTestPort.PercentageCompleteChangeEvent += new EventHandler<OneParamEventArg<float>>(FlatTestPort_PercentageCompleteChangeEvent);
                this.FlatTestPort.PowerMeterErrorEvent += new EventHandler<TwoParamEventArgs<MTEnum.PowerMeterError, MTEnum.DisplayInfoType>>(FlatTestPort_PowerMeterErrorEvent);
                this.FlatTestPort.ProcessCalDataEvent += new EventHandler<EventArgs>(FlatTestPort_ProcessCalDataEvent);
                this.FlatTestPort.UserNotification += new EventHandler<OneParamEventArg<MTEnum.UserNotificationMessage>>(FlatTestPort_UserNotification);
                

                this.FlatTestPortCtrl.FPCCalMaxErrEvent += new EventHandler<TwoParamEventArgs<float, MTEnum.DisplayInfoType>>(FlatTestPortCtrl_FPCCalMaxErrEvent);
                this.FlatTestPortCtrl.FPCUnsettledMeasurementFoundEvent += new EventHandler<DisplayInfoOneParamEventArgs<double>>(FlatTestPortCtrl_FPCUnsettledMeasurementFoundEvent);
            }
            else
            {
                // Removal works with new delegate instances because delegates compare equal by
                // target and method; this branch relies on an earlier subscribe having set
                // FlatTestPort and FlatTestPortCtrl.
                this.FlatTestPort.CalAbortCompleteEvent -= new EventHandler<OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus>>(FlatTestPort_CalAbortCompleteEvent);
                this.FlatTestPort.CalStatusEvent -= new EventHandler<OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus>>(FlatTestPort_CalStatusEvent);
                this.FlatTestPort.PercentageCompleteChangeEvent -= new EventHandler<OneParamEventArg<float>>(FlatTestPort_PercentageCompleteChangeEvent);
                this.FlatTestPort.PowerMeterErrorEvent -= new EventHandler<TwoParamEventArgs<MTEnum.PowerMeterError, MTEnum.DisplayInfoType>>(FlatTestPort_PowerMeterErrorEvent);
                this.FlatTestPort.ProcessCalDataEvent -= new EventHandler<EventArgs>(FlatTestPort_ProcessCalDataEvent);
                this.FlatTestPort.UserNotification -= new EventHandler<OneParamEventArg<MTEnum.UserNotificationMessage>>(FlatTestPort_UserNotification);


                this.FlatTestPortCtrl.FPCCalMaxErrEvent -= new EventHandler<TwoParamEventArgs<float, MTEnum.DisplayInfoType>>(FlatTestPortCtrl_FPCCalMaxErrEvent);
                this.FlatTestPortCtrl.FPCUnsettledMeasurementFoundEvent -= new EventHandler<DisplayInfoOneParamEventArgs<double>>(FlatTestPortCtrl_FPCUnsettledMeasurementFoundEvent);
            }

            // The combo box is enabled on both paths; on subscribe, CheckForAvailableSensors then
            // sets its final state from the sensor count.
            selectSensorcomboBox.Enabled = true;
            if (subscribe)
            {
                Cursor.Current = Cursors.WaitCursor;
                CheckForAvailableSensors();
                Cursor.Current = Cursors.Default;
            }

        }

        private void CheckForAvailableSensors()
        {
            Int32 num_of_sensors_found = 0;
            List<string> power_sensor_list = new List<string>();

            // The out count only chooses the branch; the label shows the count of the list that is
            // returned.
            FlatTestPort.EnumeratedPowerMeters(out num_of_sensors_found);
            selectSensorcomboBox.Items.Clear();

            if (num_of_sensors_found > 0)
            {
                power_sensor_list = FlatTestPort.GetListOfAvailablePowerMeters;

                numOfSensorsFoundLabel.Text = "(# sensors detected = " + power_sensor_list.Count + ")";
                // Kept disabled while the list is filled; the state is set again below from the
                // list size.
                selectSensorcomboBox.Enabled = false;
                foreach (string mysensor in power_sensor_list)
                {
                    selectSensorcomboBox.Items.Add(mysensor);
                }

                string displ_string = "";
                FlatTestPort.GetPowerMeterDisplayString(out displ_string);

                // The sensor the meter reports as current is shown if it has a display string; an
                // empty string falls back to the first listed sensor.
                if (displ_string != "")
                {
                    selectSensorcomboBox.Text = displ_string;
                }
                else
                {
                    selectSensorcomboBox.Text = power_sensor_list[0];
                }

                instrucLabel2.Text = "2. Connect power sensor " + selectSensorcomboBox.Text + " to the desired DUT reference plane connected to " + selectedPort;
                // The choice stays open only when there is more than one sensor to pick from.
                if (power_sensor_list.Count > 1)
                {
                    selectSensorcomboBox.Enabled = true;
                }
                else
                {
                    selectSensorcomboBox.Enabled = false;
                }

            }
            else
            {
                // With no sensor, calibration cannot run, so the dialog closes after the message.
                MessageBox.Show(this, "Power meter was not detected.  Calibration will be terminated." + System.Environment.NewLine + "Note: If power meter is not responding-->Disconnect USB cable, connect it and try again.",
                "Power Meter error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();

            }
         }

        /// <summary>
        /// This handler is not marshalled; each MessageBox blocks the thread that raised the event
        /// until OK is pressed, which holds the calibration at that step. Other notification values
        /// are ignored.
        /// </summary>
        private void FlatTestPort_UserNotification(object sender, OneParamEventArg<MTEnum.UserNotificationMessage> e)
        {
            if (e.Arg1 == MTEnum.UserNotificationMessage.PromptToDisconnectForZeroing)
            {
                MessageBox.Show("Disconnect Sensor from the VNA before Zeroing sensor and press OK to proceed only when the sensor it disconnected", "Sensor Zeroing", MessageBoxButtons.OK);
            }

            else if (e.Arg1 == MTEnum.UserNotificationMessage.PromptToConnectToPortForMeasuring)
            {
                MessageBox.Show("Connect Sensor to the calibration port of the VNA and press OK to proceed only when the sensor it connected", "Continue calibration", MessageBoxButtons.OK);
            }
        }

        private void FlatTestPort_ProcessCalDataEvent(object sender, EventArgs e)
        {
            // The text is stored before marshalling because BeginInvoke returns at once and
            // updateProgressInfo reads the field later.
            progressInfo = "Processing cal data...please wait";
            if (this.InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(updateProgressInfo));
            }
            else
                updateProgressInfo();
        }

        private void updateProgressInfo()
        {
            calStatusLabel.Text = progressInfo;
        }

        private void FlatTestPortCtrl_FPCUnsettledMeasurementFoundEvent(object sender, DisplayInfoOneParamEventArgs<double> e)
        {
            // e.Msg is prefixed with "Warning: "; the label is made visible only when this event
            // arrives.
            WarningMessage = "Warning: " + e.Msg;
            if (this.InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(updateWarningMessage));
            }
            else
                updateWarningMessage();
        }


        private void FlatTestPortCtrl_FPCCalMaxErrEvent(object sender, TwoParamEventArgs<float, MTEnum.DisplayInfoType> e)
        {
            maxError = e.Arg1.ToString();
        }

        private void updateWarningMessage()
        {
            warningLabel.Visible = true;
            warningLabel.Text = WarningMessage;
        }

        private void FlatTestPort_PowerMeterErrorEvent(object sender, TwoParamEventArgs<MTEnum.PowerMeterError, MTEnum.DisplayInfoType> e)
        {
            powerMeterError = e.Arg1;
            if (this.InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(displayPowerMeterErrorMessage));
            }
            else
                displayPowerMeterErrorMessage();
        }

        /// <summary>
        /// Only the two listed errors show a message box; any other error code still disables abort
        /// and sets the flag, so the status label then reads "Power Meter Query Failed".
        /// </summary>
        private void displayPowerMeterErrorMessage()
        {
            switch (powerMeterError)
            {
                case MTEnum.PowerMeterError.POWER_METER_NOT_DETECTED_NO_EXTERNAL_METER_AVAILABLE:
                    MessageBox.Show(this, "Power sensor was not detected.  Calibration will be terminated.", "Power Sensor Not Found",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;

                case MTEnum.PowerMeterError.POWER_SENSOR_OUT_OF_RANGE:
                    MessageBox.Show(this, "Power sensor was out of range. Calibration will be terminated.", "Power Sensor Out of Range",
                                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
            allowAbort(false);

            IsPowerMeterError = true;
        }

        private void FlatTestPort_PercentageCompleteChangeEvent(object sender, OneParamEventArg<float> e)
        {
            // Convert.ToInt16 rounds the float to the nearest whole number (37.6 becomes 38;
            // halves go to the even neighbour, so 50.5 becomes 50) before the base class draws it.
            Percentage = Convert.ToInt16(e.Arg1);
            if (this.InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(base.UpdatePercentage));
            }
            else
                base.UpdatePercentage();
        }

        private void FlatTestPort_CalStatusEvent(object sender, OneParamEventArg<MTEnum.CalStatus> e)
        {
            CalStatus = e.Arg1;
            if (this.InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(UpdateCalStatusLabel));
            }
            else
                UpdateCalStatusLabel();
        }

        /// <summary>
        /// The status argument is not used; the base UpdateAbortStatus is run on the UI thread.
        /// </summary>
        private void FlatTestPort_CalAbortCompleteEvent(object sender, OneParamEventArg<MTEnum.CalStatus> e)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(UpdateAbortStatus));
            }
            else
                UpdateAbortStatus();
        }

        private void updateLocalVariables()
        {
            IsPowerMeterError = false;

            // Only ports 1 and 2 are handled; any other port number leaves the title and
            // selectedPort as they were.
            if (CurrentApp.LinearFrequencySweep.PortPowerCollection.CurrentPortNum == MTEnum.PortNumberEnum.PORT_1)
            {
                Text = "Power Calibration (Port 1)";
                selectedPort = "port 1.";
            }
            else if (CurrentApp.LinearFrequencySweep.PortPowerCollection.CurrentPortNum == MTEnum.PortNumberEnum.PORT_2)
            {
                Text = "Power Calibration (Port 2)";
                selectedPort = "port 2.";
            }
            resetDisplayMessage();
        }

        private void TipPictureBox_Click(object sender, EventArgs e)
        {
            MessageBox.Show(this, "For Best Results:" + "\n\n" + "1.  Set the source power, port attenuator and power target so that" + "\n" + "     the test port level is correct at the desired port.");
        }

        private void resetDisplayMessage()
        {
            // Clearing maxError makes UpdateCalStatusLabel defer to the base label until a new
            // max-error event arrives.
            maxError = "";
            warningLabel.Visible = false;
            warningLabel.Text = "";
            warningLabel.Visible = false;
            calStatusLabel.Text = "";
            calProgressBar.Value = 0;
            // After the reset this reads "0 %".
            percentageLabel.Text = calProgressBar.Value + " %";
        }

        protected override void startCal()
        {
            try
            {
                // State is reset before Perform so that a previous run's error flag or max error
                // cannot show for this run; the sensor choice stays locked until
                // UpdateCalStatusLabel enables it again.
                selectSensorcomboBox.Enabled = false;
                IsPowerMeterError = false;
                resetDisplayMessage();
                FlatTestPort.Perform();
            }
            catch (VNASystemException exception)
            {
                ExceptionEnum errCode = exception.ErrorCode;
                switch (errCode)
                {
                    // A missing power meter is reported in the same way as a runtime power meter
                    // error: abort off, flag set, and the status label refreshed, which also
                    // re-enables the sensor choice.
                    case ExceptionEnum.CAN_NOT_START_CALIBRATION_POWER_METER_IS_NOT_AVAILABLE:
                        MessageBox.Show(this, "Power meter was not detected.  Calibration will be terminated.", "Power Meter Not Found",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        allowAbort(false);
                        IsPowerMeterError = true;
                        UpdateCalStatusLabel();
                        break;

                    // Any other error code is only logged; the dialog state is left as the reset
                    // above set it.
                    default:
                        WriteErrorToEventLog("When Trigger Flat Power Cal: " + exception);
                        break;
                }
            }
            catch (Exception e)
            {
                WriteErrorToEventLog("Error When Trigger Flat Power Cal: ", e);
            }
            finally
            {
                // Set on every path, including after a caught exception.
                SendCommit = true;
            }
        }

        protected override void abortCal()
        {
            try
            {
                // The outcome comes back through CalAbortCompleteEvent; failures to start the
                // abort are only logged.
                FlatTestPort.AbortCal();
            }
            catch (Exception e)
            {
                WriteErrorToEventLog("Error When Abort Flat Power Cal", e);
            }
            finally
            {
                SendCommit = true;
            }
        }


        protected override void UpdateCalStatusLabel()
        {
            // The error flag takes priority over any max error that has been received.
            if (IsPowerMeterError)
            {
                calStatusLabel.Text = "Power Meter Query Failed";
            }
            else
            {
                if (maxError == "")
                {
                    base.UpdateCalStatusLabel();
                }
                else
                {
                    // Only success and failure add the max error in dB; other statuses leave the
                    // label text unchanged, but abort is still disabled.
                    switch (CalStatus)
                    {
                        case MTEnum.CalStatus.CALIBRATION_SUCCEEDED:
                            calStatusLabel.Text = "Calibration Succeeded.  Max Error: " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(Convert.ToDouble(maxError), Terminator.TerminatorType.dB);
                            break;

                        case MTEnum.CalStatus.CALIBRATION_FAILED:
                            calStatusLabel.Text = "Calibration Failed.  Max Error: " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(Convert.ToDouble(maxError), Terminator.TerminatorType.dB);
                            break;
                    }
                    allowAbort(false);
                }
            }

            // Every status update makes the sensor choice available again, including after errors.
            selectSensorcomboBox.Enabled = true;
        }

        #region GUI Events

        private void GetSelectedPowerMeter()
        {
            bool found_sensor = false;
            if (selectSensorcomboBox.Text != "")
            {
                // Pending UI messages are processed before the wait cursor is shown and the meter
                // is queried.
                Application.DoEvents();
                Cursor.Current = Cursors.WaitCursor;
                // Meter IDs are one-based: list index 0 selects ID 1, and index 2 selects ID 3.
                Int32 sensor_num = selectSensorcomboBox.SelectedIndex + 1;
                found_sensor = (FlatTestPort.SetPowerMeterUsingID(sensor_num));

                string displ_string = "";
                FlatTestPort.GetPowerMeterDisplayString(out displ_string);

                if (displ_string != "")
                {
                    selectSensorcomboBox.Text = displ_string;
                }

                Cursor.Current = Cursors.Default;
                // If the meter could not be set, the instruction text and the progress display are
                // left unchanged.
                if (found_sensor)
                {
                    instrucLabel2.Text = "2. Connect power sensor " + selectSensorcomboBox.Text + " to the desired DUT reference plane connected to " + selectedPort;
                    resetDisplayMessage();
                }
            }
        }
        private void selectSensorcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            GetSelectedPowerMeter();
        }

        #endregion

        #region Code Generated by Designer View
        /// <summary>
        /// Set by the error paths and cleared by updateLocalVariables and startCal; read by
        /// UpdateCalStatusLabel.
        /// </summary>
        protected bool IsPowerMeterError
        {
            get { return isPowerMeterError; }
            set { isPowerMeterError = value; }
        }

        private IPowerMeterControl PowerMeter
        {
            get { return powerMeter; }
        }

        /// <summary>
        /// Assigned in SubscribeEvents from the current port; used for sensor enumeration, running,
        /// aborting and event wiring.
        /// </summary>
        private IFlatTestPortCalibration FlatTestPort
		{
			get { return flatTestPort; }
			set { flatTestPort = value; }
		}

		private IFlatTestPortCalControl FlatTestPortCtrl
		{
			get { return flatTestPortCtrl; }
			set { flatTestPortCtrl = value; }
		}
    
		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			// Components are disposed only on an explicit Dispose, not when called from a
			// finalizer.
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FlatPowerCalDlg));
            this.descrpLabel = new System.Windows.Forms.Label();
            this.instrucLabel3 = new System.Windows.Forms.Label();
            this.instrucLabel2 = new System.Windows.Forms.Label();
            this.instrucLabel1 = new System.Windows.Forms.Label();
            this.instrucLabel0 = new System.Windows.Forms.Label();
            this.TipPictureBox = new System.Windows.Forms.PictureBox();
            this.label9 = new System.Windows.Forms.Label();
            this.warningLabel = new System.Windows.Forms.Label();
            this.selectSensorLabel = new System.Windows.Forms.Label();
            this.selectSensorcomboBox = new System.Windows.Forms.ComboBox();
            this.numOfSensorsFoundLabel = new System.Windows.Forms.Label();
            this.model_snLabel = new System.Windows.Forms.Label();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TipPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // startCalButton
            // 
            this.startCalButton.Location = new System.Drawing.Point(81, 284);
            this.startCalButton.TabIndex = 1;
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(361, 284);
            // 
            // abortCalButton
            // 
            this.abortCalButton.Location = new System.Drawing.Point(229, 284);
            this.abortCalButton.TabIndex = 2;
            // 
            // calStatusLabel
            // 
            this.calStatusLabel.Location = new System.Drawing.Point(25, 254);
            // 
            // percentageLabel
            // 
            this.percentageLabel.Location = new System.Drawing.Point(531, 230);
            // 
            // calProgressBar
            // 
            this.calProgressBar.Location = new System.Drawing.Point(29, 225);
            this.calProgressBar.Size = new System.Drawing.Size(496, 23);
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.model_snLabel);
            this.scrollablePanel.Controls.Add(this.numOfSensorsFoundLabel);
            this.scrollablePanel.Controls.Add(this.selectSensorcomboBox);
            this.scrollablePanel.Controls.Add(this.selectSensorLabel);
            this.scrollablePanel.Controls.Add(this.TipPictureBox);
            this.scrollablePanel.Controls.Add(this.instrucLabel2);
            this.scrollablePanel.Controls.Add(this.instrucLabel1);
            this.scrollablePanel.Controls.Add(this.instrucLabel0);
            this.scrollablePanel.Controls.Add(this.descrpLabel);
            this.scrollablePanel.Controls.Add(this.instrucLabel3);
            this.scrollablePanel.Controls.Add(this.warningLabel);
            this.scrollablePanel.Controls.Add(this.label9);
            this.scrollablePanel.Size = new System.Drawing.Size(575, 367);
            this.scrollablePanel.Controls.SetChildIndex(this.label9, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.warningLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.instrucLabel3, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.descrpLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.instrucLabel0, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.startCalButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.abortCalButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.percentageLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.closeButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.instrucLabel1, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.calStatusLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.instrucLabel2, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.TipPictureBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.selectSensorLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.calProgressBar, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.selectSensorcomboBox, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.numOfSensorsFoundLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.model_snLabel, 0);
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(575, 367);
            this.toolStripContainer.Size = new System.Drawing.Size(575, 392);
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // descrpLabel
            // 
            this.descrpLabel.Location = new System.Drawing.Point(22, 25);
            this.descrpLabel.Name = "descrpLabel";
            this.descrpLabel.Size = new System.Drawing.Size(463, 50);
            this.descrpLabel.TabIndex = 0;
            this.descrpLabel.Text = "Power calibration adjusts the source power to provide a constant level at the test" +
                " port.";
            // 
            // instrucLabel3
            // 
            this.instrucLabel3.AutoSize = true;
            this.instrucLabel3.Location = new System.Drawing.Point(27, 186);
            this.instrucLabel3.Name = "instrucLabel3";
            this.instrucLabel3.Size = new System.Drawing.Size(229, 13);
            this.instrucLabel3.TabIndex = 0;
            this.instrucLabel3.Text = "3.  Select <Start Cal> to perform the calibration.";
            // 
            // instrucLabel2
            // 
            this.instrucLabel2.Location = new System.Drawing.Point(25, 148);
            this.instrucLabel2.Name = "instrucLabel2";
            this.instrucLabel2.Size = new System.Drawing.Size(461, 38);
            this.instrucLabel2.TabIndex = 0;
            this.instrucLabel2.Text = "2.  Connect power sensor to the desired DUT reference plane connected to Port 1";
            // 
            // instrucLabel1
            // 
            this.instrucLabel1.AutoSize = true;
            this.instrucLabel1.Location = new System.Drawing.Point(14, 163);
            this.instrucLabel1.Name = "instrucLabel1";
            this.instrucLabel1.Size = new System.Drawing.Size(0, 13);
            this.instrucLabel1.TabIndex = 0;
            this.instrucLabel1.Visible = false;
            // 
            // instrucLabel0
            // 
            this.instrucLabel0.AutoSize = true;
            this.instrucLabel0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.instrucLabel0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.instrucLabel0.Location = new System.Drawing.Point(21, 76);
            this.instrucLabel0.Name = "instrucLabel0";
            this.instrucLabel0.Size = new System.Drawing.Size(77, 13);
            this.instrucLabel0.TabIndex = 0;
            this.instrucLabel0.Text = "Instructions:";
            // 
            // TipPictureBox
            // 
            this.TipPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TipPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("TipPictureBox.Image")));
            this.TipPictureBox.Location = new System.Drawing.Point(104, 76);
            this.TipPictureBox.Name = "TipPictureBox";
            this.TipPictureBox.Size = new System.Drawing.Size(20, 20);
            this.TipPictureBox.TabIndex = 25;
            this.TipPictureBox.TabStop = false;
            this.TipPictureBox.Click += new System.EventHandler(this.TipPictureBox_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(242, 230);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(37, 13);
            this.label9.TabIndex = 26;
            this.label9.Text = "port 1.";
            // 
            // warningLabel
            // 
            this.warningLabel.AutoSize = true;
            this.warningLabel.ForeColor = System.Drawing.Color.Red;
            this.warningLabel.Location = new System.Drawing.Point(27, 209);
            this.warningLabel.Name = "warningLabel";
            this.warningLabel.Size = new System.Drawing.Size(50, 13);
            this.warningLabel.TabIndex = 0;
            this.warningLabel.Text = "Warning:";
            this.warningLabel.Visible = false;
            // 
            // selectSensorLabel
            // 
            this.selectSensorLabel.AutoSize = true;
            this.selectSensorLabel.Location = new System.Drawing.Point(25, 104);
            this.selectSensorLabel.Name = "selectSensorLabel";
            this.selectSensorLabel.Size = new System.Drawing.Size(92, 13);
            this.selectSensorLabel.TabIndex = 27;
            this.selectSensorLabel.Text = "1. Select a sensor";
            // 
            // selectSensorcomboBox
            // 
            this.selectSensorcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.selectSensorcomboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.selectSensorcomboBox.FormattingEnabled = true;
            this.selectSensorcomboBox.Location = new System.Drawing.Point(250, 104);
            this.selectSensorcomboBox.Name = "selectSensorcomboBox";
            this.selectSensorcomboBox.Size = new System.Drawing.Size(275, 21);
            this.selectSensorcomboBox.TabIndex = 28;
            this.selectSensorcomboBox.SelectedIndexChanged += new System.EventHandler(this.selectSensorcomboBox_SelectedIndexChanged);
            // 
            // numOfSensorsFoundLabel
            // 
            this.numOfSensorsFoundLabel.AutoSize = true;
            this.numOfSensorsFoundLabel.Location = new System.Drawing.Point(116, 104);
            this.numOfSensorsFoundLabel.Name = "numOfSensorsFoundLabel";
            this.numOfSensorsFoundLabel.Size = new System.Drawing.Size(128, 13);
            this.numOfSensorsFoundLabel.TabIndex = 29;
            this.numOfSensorsFoundLabel.Text = "(# of sensors detected = )";
            // 
            // model_snLabel
            // 
            this.model_snLabel.AutoSize = true;
            this.model_snLabel.Location = new System.Drawing.Point(247, 88);
            this.model_snLabel.Name = "model_snLabel";
            this.model_snLabel.Size = new System.Drawing.Size(151, 13);
            this.model_snLabel.TabIndex = 34;
            this.model_snLabel.Text = "Model_SerialNumber_ComPort";
            // 
            // FlatPowerCalDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(575, 392);
            this.Name = "FlatPowerCalDlg";
            this.Text = "Power Calibration (Port 1)";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TipPictureBox)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Controls built in InitializeComponent; instrucLabel2, numOfSensorsFoundLabel,
        /// warningLabel and selectSensorcomboBox are rewritten at run time by the methods above.
        /// </summary>
        private Label descrpLabel;
        private Label instrucLabel3;
        private Label instrucLabel2;
        private Label instrucLabel1;
        private Label instrucLabel0;
        private PictureBox TipPictureBox;
        public Label label9;
        protected Label warningLabel;
        private ComboBox selectSensorcomboBox;
        private Label selectSensorLabel;
        private Label numOfSensorsFoundLabel;
        private Label model_snLabel;
        #endregion
    }
}
