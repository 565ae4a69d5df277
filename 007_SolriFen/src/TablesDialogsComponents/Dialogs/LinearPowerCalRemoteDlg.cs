using System;
using System.Windows.Forms;



using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class LinearPowerCalRemoteDlg : BaseDialogControl
    {
        private static HardwareCalEnum hardwareCalType;
        
        private CalStatus calStatus = CalStatus.CAL_FAILED;
        private SystemStateEnum hardwareCalState;
        protected int Percentage { get { return percentage; } set { percentage = value; } }
        private int percentage = 0;

        private ILinearPowerCalibration linearPowerCal = null;
        private ILinearPowerCalControl linearPowerCalCtrl = null;
        private IFlatTestPortCalibration flatTestPort = null;
        private IFlatTestPortCalControl flatTestPortCtrl = null;

        private String maxError = "";
        private String WarningMessage = "";

        protected PowerMeterError powerMeterError;
        protected Boolean IsPowerMeterError { get { return isPowerMeterError; } set { isPowerMeterError = value; } }
        private Boolean isPowerMeterError = false;
        private Boolean subscribeEventAlready = false;

        private PowerCalType calType = PowerCalType.SweepPower;

        private void UpdateDescription()
        {
            if (calType == PowerCalType.SweepPower)
            {
                descripLabel1.Text = "Power calibration in power sweep adjusts the source output power for the frequency specified ";
                descripLabel2.Text = "across the power sweep range to provide a linear power level at the calibration plane.";
            }
            else
            {
                descripLabel1.Text = "Power calibration in frequency sweep adjusts the source power to provide";
                descripLabel2.Text = "a constant level at the test port.";
            }
        }

        public void SetCalType(PowerCalType type)
        {
            calType = type;
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(UpdateDescription));
            }
            else
                UpdateDescription();          
        }

        #region Property
        
        private ILinearPowerCalibration LinearPowerCal { get { return linearPowerCal; } set { linearPowerCal = value; } }
        private ILinearPowerCalControl LinearPowerCalCtrl { get { return linearPowerCalCtrl; } set { linearPowerCalCtrl = value; } }

        private IFlatTestPortCalibration FlatTestPort { get { return flatTestPort; } set { flatTestPort = value; } }
        private IFlatTestPortCalControl FlatTestPortCtrl { get { return flatTestPortCtrl; } set { flatTestPortCtrl = value; } }

        private SystemStateEnum HardwareCalState
        {
            get { return hardwareCalState; }
            set
            {
                hardwareCalState = value;
                UpdateHardwareCalState();
            }
        }

        public HardwareCalEnum HardwareCalType
        {
            get
            {
                return hardwareCalType;
            }
            set
            {
                hardwareCalType = value;
            }
        }

        /// <summary>
        /// Cal Status
        /// </summary>
        protected CalStatus CalStatus { get { return calStatus; } set { calStatus = value; } }

        protected IHardwareCal HardwareCal { get { return SystemControl.Diagnostics.HardwareCal; } }

        #endregion

        public LinearPowerCalRemoteDlg()
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;           
        }

        /// <summary>
        /// Reset this window back to its default. Call this window before showing it.
        /// </summary>
        protected virtual void resetLocalVariables()
        {
            calProgressBar.Value = 0;
            percentageLabel.Text = calProgressBar.Value + " %";
            calStatusLabel.Visible = true;
        }

        /// <summary>
        /// subscribes to various events
        /// </summary>
        protected virtual void SubscribeEvents(Boolean subscribe)
        {
            CurrentApp = Channels.ActiveChannel.CurrentApplication;

            LinearPowerCal = Channels.ActiveChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection.CurrentPort.LinearPowerCal;
            FlatTestPort = CurrentApp.LinearFrequencySweep.PortPowerCollection.CurrentPort.FlatTestPort;

            if (subscribe)
            {
                HardwareCalState = SystemControl.SystemState;
                resetLocalVariables();
                updateLocalVariables();

                if (calType == PowerCalType.SweepPower)
                {

                    LinearPowerCalCtrl = SystemControl.Diagnostics.HardwareCal.LinearPowerCalCtrl;
                    LinearPowerCal.CalAbortCompleteEvent += CalAbortCompleteEvent;
                    LinearPowerCal.CalStatusEvent += CalStatusEvent;
                    LinearPowerCal.PercentageCompleteChangeEvent += PercentageCompleteChangeEvent;
                    LinearPowerCal.PowerMeterErrorEvent += PowerMeterErrorEvent;
                    LinearPowerCalCtrl.LPCCalMaxErrEvent += CalMaxErrEvent;
                    LinearPowerCalCtrl.LPCUnsettledMeasurementFoundEvent += new EventHandler<DisplayInfoOneParamEventArgs<double>>(UnsettledMeasurementFoundEvent);
                   
                }
                else
                {
                    FlatTestPortCtrl = SystemControl.Diagnostics.HardwareCal.FlatTestPortCalCtrl;
                    FlatTestPort.CalAbortCompleteEvent += CalAbortCompleteEvent;
                    FlatTestPort.CalStatusEvent += CalStatusEvent;
                    FlatTestPort.PercentageCompleteChangeEvent += PercentageCompleteChangeEvent;
                    FlatTestPort.PowerMeterErrorEvent += PowerMeterErrorEvent;
                    FlatTestPortCtrl.FPCCalMaxErrEvent += CalMaxErrEvent;
                    FlatTestPortCtrl.FPCUnsettledMeasurementFoundEvent += new EventHandler<DisplayInfoOneParamEventArgs<double>>(UnsettledMeasurementFoundEvent);
                }

                SystemControl.SystemStateChangeEvent += SystemControl_SystemStateChangeEvent;

                subscribeEventAlready = true;
            }
            else
            {
                UnsubscribeEvents();
            }
        }

        /// <summary>
        /// Unsubscribes from events
        /// </summary>
        private void UnsubscribeEvents()
        {
                       
            if (subscribeEventAlready)
            {

                if (calType == PowerCalType.SweepPower)
                {
                    LinearPowerCal.CalAbortCompleteEvent -= CalAbortCompleteEvent;
                    LinearPowerCal.CalStatusEvent -= CalStatusEvent;
                    LinearPowerCal.PercentageCompleteChangeEvent -= PercentageCompleteChangeEvent;
                    LinearPowerCal.PowerMeterErrorEvent -= PowerMeterErrorEvent;
                    LinearPowerCalCtrl.LPCCalMaxErrEvent -= CalMaxErrEvent;
                    LinearPowerCalCtrl.LPCUnsettledMeasurementFoundEvent -= UnsettledMeasurementFoundEvent;                  
                }
                else
                {
                    FlatTestPort.CalAbortCompleteEvent -= CalAbortCompleteEvent;
                    FlatTestPort.CalStatusEvent -= CalStatusEvent;
                    FlatTestPort.PercentageCompleteChangeEvent -= PercentageCompleteChangeEvent;
                    FlatTestPort.PowerMeterErrorEvent -= PowerMeterErrorEvent;
                    FlatTestPortCtrl.FPCCalMaxErrEvent -= CalMaxErrEvent;
                    FlatTestPortCtrl.FPCUnsettledMeasurementFoundEvent -= UnsettledMeasurementFoundEvent;                    
                }

                SystemControl.SystemStateChangeEvent -= SystemControl_SystemStateChangeEvent;

                subscribeEventAlready = false;
            }
        }


        /// <summary>
        /// gets called to display warning message
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UnsettledMeasurementFoundEvent(Object sender, DisplayInfoOneParamEventArgs<double> e)
        {
            WarningMessage = "Warning: " + e.Msg;
        
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(updateWarningMessage));
            }
            else
                updateWarningMessage();           
            
        }


        /// <summary>
        /// gets called when Cal has finished and where the max error is populated
        /// </summary>
        private void CalMaxErrEvent(object sender, TwoParamEventArgs<float, DisplayInfoType> e)
        {
            maxError = e.Arg1.ToString();          
        }


        /// <summary>
        /// gets called when power meter error found
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PowerMeterErrorEvent(object sender, TwoParamEventArgs<PowerMeterError, DisplayInfoType> e)
        {           
            powerMeterError = e.Arg1;
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(displayPowerMeterErrorMessage));
            }
            else
                displayPowerMeterErrorMessage();
        }

        /// <summary>
        /// gets called when percentage cal has changed.
        /// </summary>
        private void PercentageCompleteChangeEvent(object sender, OneParamEventArg<float> e)
        {
            Percentage = Convert.ToInt16(e.Arg1);
           
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(UpdatePercentage));
                
            }
            else
                UpdatePercentage();
            
        }

        /// <summary>
        /// gets called when calstatus has changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CalStatusEvent(object sender, OneParamEventArg<CalStatus> e)
        {
            CalStatus = e.Arg1;            

            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(UpdateCalStatusLabel));
            }
            else
                UpdateCalStatusLabel();
           
        }

        /// <summary>
        /// gets called when Cal has aborted
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CalAbortCompleteEvent(object sender, OneParamEventArg<CalStatus> e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(UpdateAbortStatus));
            }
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
            
            if (powerMeterError == PowerMeterError.POWER_METER_NOT_FOUND)
            {
                System.Windows.Forms.MessageBox.Show(this, "Power meter was not detected.  Calibration will be terminated.", "Power Meter Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (powerMeterError == PowerMeterError.POWER_METER_OUTOFRANGE)
            {
                System.Windows.Forms.MessageBox.Show(this, "Power sensor was out of range. Calibration will be terminated.", "Power Sensor Out of Range", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            IsPowerMeterError = true;
        }


        /// <summary>
        /// updates local variables
        /// </summary>
        private void updateLocalVariables()
        {
            isPowerMeterError = false;

            //Display power Cal  Port 1 or Port 2 based on sweep or Freq cal
            if (calType == PowerCalType.SweepPower)
            {
                if (Channels.ActiveChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection.CurrentPortNum == PortNumberEnum.ALLA_PORT_NUM_PORT1)
                {
                    Text = "Power Calibration (Port 1)";
                }
                else if (Channels.ActiveChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection.CurrentPortNum == PortNumberEnum.ALLA_PORT_NUM_PORT2)
                {
                    Text = "Power Calibration (Port 2)";
                }
            }
            else
            {
                if (CurrentApp.LinearFrequencySweep.PortPowerCollection.CurrentPortNum == PortNumberEnum.ALLA_PORT_NUM_PORT1)
                {
                    Text = "Power Calibration (Port 1)";                  
                }
                else if (CurrentApp.LinearFrequencySweep.PortPowerCollection.CurrentPortNum == PortNumberEnum.ALLA_PORT_NUM_PORT2)
                {
                    Text = "Power Calibration (Port 2)";
                }
            }
            
            resetDisplayMessage();
                       
        }

        private void resetDisplayMessage()
        {
            maxError = "";
            warningLabel.Visible = false;
            warningLabel.Text = "";
            warningLabel.Visible = false;
            calStatusLabel.Visible = true;
            calStatusLabel.Text = "Calibration in progress....";
            calProgressBar.Value = 0;
            percentageLabel.Text = calProgressBar.Value + " %";          
        }
        
        /// <summary>
        /// Call this method to update the cal status.
        /// </summary>
        protected void UpdateCalStatusLabel()
        {
            if (IsPowerMeterError)
            {
                calStatusLabel.Text = "Power Meter Query Failed";
            }
            else
            {

                if (maxError == "")
                {
                    UpdateCalStatusLabel();
                }
                else
                {
                    UnsubscribeEvents();
                   
                    switch (CalStatus)
                    {

                        case CalStatus.CAL_SUCCEEDED:
                            calStatusLabel.Text = "Calibration Succeed.  Max Error: " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(Convert.ToDouble(maxError), Terminator.TerminatorType.Uncalibrated);
                            break;
                        case CalStatus.CAL_FAILED:
                            calStatusLabel.Text = "Calibration Failed.  Max Error: " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(Convert.ToDouble(maxError), Terminator.TerminatorType.Uncalibrated);
                            break;
                    }

                    this.Invalidate();
                    Close();
                }
            }
        }


        private void SystemControl_SystemStateChangeEvent(object sender, OneParamEventArg<SystemStateEnum> e)
        {
            HardwareCalState = e.Arg1;
            if (Visible)
            {
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(UpdateHardwareCalState));
                }
                else
                    UpdateHardwareCalState();
            }
        }

        private void UpdateHardwareCalState()
        {
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            if (Channels != null)    // This is to ensure that ActiveChannel is not null.
            {
                SubscribeEvents(Visible);                                
            }
        }

        /// <summary>
        /// Updates cal status  to Cal aborted
        /// </summary>
        protected void UpdateAbortStatus()
        {
            calStatusLabel.Text = "Calibration Aborted";
            System.Threading.Thread.Sleep(100);
            Close();
        }


        /// <summary>
        /// Call this method to update the percentage displayed based on the powercal percentage done
        /// </summary>       
        protected virtual void UpdatePercentage()
        {
            calProgressBar.Value = Percentage;
            percentageLabel.Text = calProgressBar.Value + " %";
        }
    }
}
