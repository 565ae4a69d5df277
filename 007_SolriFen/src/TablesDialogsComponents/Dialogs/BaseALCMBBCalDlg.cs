/*
 * Runs a Windows Forms dialog that starts an ALC hardware calibration and shows its progress,
 * prompts and results. SubscribeEvents(true) hooks the handlers to the events of
 * SystemControl.Diagnostics.HardwareCal.ModularBBAlcCal and to the band events of physical ports 1
 * and 2. Each handler first stores what it received in shared fields (current port, band, step,
 * max error, error and warning text), then marshals any control update onto the UI thread with
 * Invoke. startCal clears that state and calls the virtual startALCCal, which sets the per-stage
 * progress weights. UpdatePercentage turns those weights into one overall percentage, and
 * UpdateCalStatusLabel builds the final status text from the stored fields.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Diagnostics;
using System.Management;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.VNAException;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Base dialog for ALC calibration; derived dialogs can override startALCCal and
    /// calculateCalWeight to change how the calibration starts and how progress is weighted.
    /// </summary>
    public class BaseALCMBBCalDlg : BaseHardwareCalDialogControl
    {
        /// <summary>
        /// Hardware band under calibration. It selects the text stored in calType and decides
        /// whether calculateCalWeight and UpdateCalStatusLabel use their per-port logic; only
        /// HardwareBand0 and HardwareBand1 take that path.
        /// </summary>
        public MTEnum.HardwareCalBand FreqRange = MTEnum.HardwareCalBand.HardwareBand0;

        /// <summary>
        /// Selects the sensor prompt in displayUserInteractionMessage. SwpPortAlc asks for a sensor
        /// swap between firstPort and secondPort; other values are mapped to a physical port
        /// through decodeCalPort.
        /// </summary>
        public MTEnum.CalPort Port;

        /// <summary>
        /// Requested ALC step. ALCOffset gives a single progress stage in calculateCalWeight, and
        /// AllSubCals is the only value that fills Descrip1 and Descrip2 in getDialogDecrip.
        /// </summary>
        public MTEnum.ALCPartialType CalStep;
        
        /// <summary>
        /// Port, band and step last reported by CurrentAlcStepChangeEvent; currentCalBand is also
        /// updated by the ports' BandPerformEvent.
        /// </summary>
        protected MTEnum.PortNumberEnum currentCalPort;
        protected MTEnum.LowHighCalBand currentCalBand;
        protected MTEnum.ALCPartialType currentCalStep;

        /// <summary>
        /// Display fragments built by the decode helpers. Each non-empty fragment ends in a space,
        /// so they can be joined directly into status text.
        /// </summary>
        protected string calPortMessage = "";
        protected string calBandMessage = "";
        protected string calStepMessage = "";

        /// <summary>
        /// Index of the progress stage now running, used to index calWeight; UpdatePercentage
        /// advances it each time Percentage reaches 100.
        /// </summary>
        protected int CalCounter = 0;
        protected int NumIndividualCal = 2;
        /// <summary>
        /// Read by calculateCalWeight: a value of 1 gives two full-weight stages, a value of 2
        /// splits progress evenly between two stages, and any other value leaves the weights
        /// unchanged.
        /// </summary>
        protected int NumRepeatPort = 2;
        
        /// <summary>
        /// Ports named in the swap-sensor prompt. With SwpPortAlc, UpdateCalStatusLabel treats a
        /// status report for secondPort as the last one of the run.
        /// </summary>
        protected MTEnum.PortNumberEnum firstPort;
        protected MTEnum.PortNumberEnum secondPort;
        
        /// <summary>
        /// Reported ALC error with the largest magnitude, sign kept; startCal sets it back to 0.
        /// </summary>
        protected double MaxError = 0.0;
        protected String AlcVerificationMessage = "";
        protected String Descrip1 = "";
        protected String Descrip2 = "";

        /// <summary>
        /// Band text from decodeFreqRangeToStr, set each time the events are subscribed.
        /// </summary>
        protected string calType;

        /// <summary>
        /// When true, the next UpdatePercentage call first adds the finished stage's weight to
        /// tempValue, so each stage is counted exactly once.
        /// </summary>
        protected bool calculateTempValue = false;
        /// <summary>
        /// Percent already completed by earlier stages, on a 0 to 100 scale.
        /// </summary>
        protected double tempValue = 0.0;
        /// <summary>
        /// Share of overall progress for each stage, indexed by CalCounter. Entries that
        /// calculateCalWeight does not set stay 0, so stages past the configured ones add nothing.
        /// </summary>
        protected double[] calWeight = new double[5];
        protected double[] individualCalWeight = new double[2];
        /// <summary>
        /// Highest CalCounter value at which UpdatePercentage still advances the counter.
        /// </summary>
        protected int maxNumCal = 0;

        /// <summary>
        /// Set once any max-error event arrives; it decides whether the status text shows "Max
        /// Error".
        /// </summary>
        protected bool IsMaxErrorDisplay = false;

        bool isPowerMeterError = false;
        /// <summary>
        /// Once set, UpdateCalStatusLabel shows the power meter failure text in place of any other
        /// result.
        /// </summary>
        protected bool IsPowerMeterError
        {
            get { return isPowerMeterError; }
            set { isPowerMeterError = value; }
        }       

        /// <summary>
        /// Error kind saved by the event handler so the UI-thread method
        /// displayPowerMeterErrorMessage can read it.
        /// </summary>
        protected MTEnum.PowerMeterError powerMeterError;

        bool isTwoPortPM = false;
        /// <summary>
        /// When true and Port is not SwpPortAlc, the user is asked to move the sensor on B instead
        /// of preparing a sensor for the other band.
        /// </summary>
        public bool IsTwoPortPM
        {
            set { isTwoPortPM = value; }
            get { return isTwoPortPM; }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Red label under the progress controls. It starts hidden and is shown by
        /// updateALCWarningMessage and hidden by resetDisplayMessage.
        /// </summary>
        protected System.Windows.Forms.Label warningLabel;

        public BaseALCMBBCalDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Port collection of the modular calibration, indexed by physical port; SubscribeEvents
        /// attaches to ports 1 and 2 through it.
        /// </summary>
        protected IAlcCalPortCollection AlcCalPorts
        {
            get
            {
                return SystemControl.Diagnostics.HardwareCal.ModularBBAlcCal.AlcCalPorts;
            }
        }
        /// <summary>
        /// Passing true clears earlier messages and attaches all handlers; passing false detaches
        /// the same handlers with fresh delegates, which removal matches by target and method. On
        /// subscribe, warningLabel is changed directly, so the call must run on the UI thread.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                allowAbort(false);
                resetDisplayMessage();

                calType = decodeFreqRangeToStr(FreqRange);
               
                //Always capture all events received by ALCCal
                SystemControl.Diagnostics.HardwareCal.ModularBBAlcCal.CurrentAlcStepChangeEvent += new EventHandler<AlcStepEventArgs>(AlcCal_CurrentAlcStepChangeEvent);
                SystemControl.Diagnostics.HardwareCal.ModularBBAlcCal.InformUserInteractionNeededEvent += new EventHandler(AlcCal_InformUserInteractionNeededEvent);
                SystemControl.Diagnostics.HardwareCal.ModularBBAlcCal.PowerMeterErrorEvent += new EventHandler<TwoParamEventArgs<MTEnum.PowerMeterError, MTEnum.DisplayInfoType>>(AlcCal_PowerMeterErrorEvent);

                SystemControl.Diagnostics.HardwareCal.ModularBBAlcCal.AlcMaxErrEvent += new EventHandler<TwoParamEventArgs<float, MTEnum.DisplayInfoType>>(AlcCal_AlcMaxErrEvent);
                SystemControl.Diagnostics.HardwareCal.ModularBBAlcCal.AlcVerifyFailStatusEvent += new EventHandler<AlcVerifyEventArgs>(AlcCal_AlcVerifyFailStatusEvent);
                SystemControl.Diagnostics.HardwareCal.ModularBBAlcCal.AlcDisplayInfoWithDoubleValueEvent += new EventHandler<DisplayInfoOneParamEventArgs<double>>(AlcCal_AlcDisplayInfoWithDoubleValueEvent);
                SystemControl.Diagnostics.HardwareCal.ModularBBAlcCal.AlcPwrLevelBandEvent += new EventHandler<TwoParamEventArgs<MTEnum.ALCBandEnum, MTEnum.DisplayInfoType>>(AlcCal_AlcPwrLevelBandEvent);
                SystemControl.Diagnostics.HardwareCal.ModularBBAlcCal.AlcWarningEvent += new EventHandler<TwoParamEventArgs<MTEnum.ALCWarningInfo, MTEnum.DisplayInfoType>>(AlcCal_AlcWarningEvent);

                // Both ports share one handler, so the band from whichever port reports last wins.
                AlcCalPorts[MTEnum.PortNumberEnum.PhysicalPort1].BandPerformEvent += new EventHandler<OneParamEventArg<MTEnum.LowHighCalBand>>(BaseALCCalDlg_BandPerformEvent);
                AlcCalPorts[MTEnum.PortNumberEnum.PhysicalPort2].BandPerformEvent += new EventHandler<OneParamEventArg<MTEnum.LowHighCalBand>>(BaseALCCalDlg_BandPerformEvent);
                
            }
            else
            {
                SystemControl.Diagnostics.HardwareCal.ModularBBAlcCal.CurrentAlcStepChangeEvent -= new EventHandler<AlcStepEventArgs>(AlcCal_CurrentAlcStepChangeEvent);
                SystemControl.Diagnostics.HardwareCal.ModularBBAlcCal.InformUserInteractionNeededEvent -= new EventHandler(AlcCal_InformUserInteractionNeededEvent);
                SystemControl.Diagnostics.HardwareCal.ModularBBAlcCal.PowerMeterErrorEvent -= new EventHandler<TwoParamEventArgs<MTEnum.PowerMeterError, MTEnum.DisplayInfoType>>(AlcCal_PowerMeterErrorEvent);
                
                SystemControl.Diagnostics.HardwareCal.ModularBBAlcCal.AlcMaxErrEvent -= new EventHandler<TwoParamEventArgs<float, MTEnum.DisplayInfoType>>(AlcCal_AlcMaxErrEvent);
                SystemControl.Diagnostics.HardwareCal.ModularBBAlcCal.AlcVerifyFailStatusEvent -= new EventHandler<AlcVerifyEventArgs>(AlcCal_AlcVerifyFailStatusEvent);
                SystemControl.Diagnostics.HardwareCal.ModularBBAlcCal.AlcDisplayInfoWithDoubleValueEvent -= new EventHandler<DisplayInfoOneParamEventArgs<double>>(AlcCal_AlcDisplayInfoWithDoubleValueEvent);

                SystemControl.Diagnostics.HardwareCal.ModularBBAlcCal.AlcPwrLevelBandEvent -= new EventHandler<TwoParamEventArgs<MTEnum.ALCBandEnum, MTEnum.DisplayInfoType>>(AlcCal_AlcPwrLevelBandEvent);
                SystemControl.Diagnostics.HardwareCal.ModularBBAlcCal.AlcWarningEvent -= new EventHandler<TwoParamEventArgs<MTEnum.ALCWarningInfo, MTEnum.DisplayInfoType>>(AlcCal_AlcWarningEvent);

                AlcCalPorts[MTEnum.PortNumberEnum.PhysicalPort1].BandPerformEvent -= new EventHandler<OneParamEventArg<MTEnum.LowHighCalBand>>(BaseALCCalDlg_BandPerformEvent);
                AlcCalPorts[MTEnum.PortNumberEnum.PhysicalPort2].BandPerformEvent -= new EventHandler<OneParamEventArg<MTEnum.LowHighCalBand>>(BaseALCCalDlg_BandPerformEvent);
            }
        }

        /// <summary>
        /// Error status shows a blocking "Out Of Range" box on the UI thread, which says the
        /// calibration will end. Any other status is prefixed with "Warning: " and shown in
        /// warningLabel.
        /// </summary>
        void AlcCal_AlcDisplayInfoWithDoubleValueEvent(object sender, DisplayInfoOneParamEventArgs<double> e)
        {
            if (e.StatusType == MTEnum.DspStatusType.Error)
            {
                //in some cases, we just have to stop calibration and display error to let user know
                string errorMsg = e.Msg;
                MethodInvoker showError = delegate { MessageBox.Show(this, errorMsg + ".  Calibration will be terminated.", "Out Of Range", MessageBoxButtons.OK, MessageBoxIcon.Error); };
                if (this.InvokeRequired == true)
                {
                    this.Invoke(showError);
                }
                else
                    showError();
            }
            else
            {
                //only display warning message.
                ALCWarningMessage = "Warning: " + e.Msg;

                if (this.InvokeRequired == true)
                {
                    this.Invoke(new MethodInvoker(updateALCWarningMessage));
                }
                else
                    updateALCWarningMessage();
            }
        }

        string ALCBandError = "";
        /// <summary>
        /// Maps the failing power band to a message. A non-empty ALCBandError makes
        /// UpdateCalStatusLabel report a failure with this text; an unlisted band clears it. The
        /// handler touches no control, so it needs no Invoke.
        /// </summary>
        void AlcCal_AlcPwrLevelBandEvent(object sender, TwoParamEventArgs<MTEnum.ALCBandEnum, MTEnum.DisplayInfoType> e)
        {
            switch (e.Arg1)
            {
                case MTEnum.ALCBandEnum.PowerLowBand1:
                    ALCBandError = "Hardware problem at Low Band(70kHz+ to 200kHz)";
                    break;
                case MTEnum.ALCBandEnum.PowerLowBand2:
                    ALCBandError = "Hardware problem at Low Band(200kHz+ to 3MHz)";
                    break;
                case MTEnum.ALCBandEnum.PowerLowBand3:
                    ALCBandError = "Hardware problem at Low Band(3MHz+ to 10MHz)";
                    break;
                case MTEnum.ALCBandEnum.PowerHighBand10:
                    ALCBandError = "Hardware problem at High Band(10GHz+ to 13GHz)";
                    break;
                case MTEnum.ALCBandEnum.PowerHighBand1:
                    ALCBandError = "Hardware problem at High Band(10MHz+ to 50MHz)";
                    break;
                case MTEnum.ALCBandEnum.PowerHighBand11:
                    ALCBandError = "Hardware problem at High Band(13GHz+ to 16GHz)";
                    break;
                case MTEnum.ALCBandEnum.PowerHighBand4:
                    ALCBandError = "Hardware problem at High Band(1.5GHz+ to 2.5GHz)";
                    break;
                case MTEnum.ALCBandEnum.PowerHighBand12:
                    ALCBandError = "Hardware problem at High Band(16GHz+ to 20GHz)";
                    break;
                case MTEnum.ALCBandEnum.PowerHighBand13:
                    ALCBandError = "Hardware problem at High Band(20GHz+ to 27GHz)";
                    break;
                case MTEnum.ALCBandEnum.PowerHighBand5:
                    ALCBandError = "Hardware problem at High Band(2.5GHz+ to 3.175GHz)";
                    break;
                case MTEnum.ALCBandEnum.PowerHighBand14:
                    ALCBandError = "Hardware problem at High Band(27GHz+ to 33GHz)";
                    break;
                case MTEnum.ALCBandEnum.PowerHighBand6:
                    ALCBandError = "Hardware problem at High Band(3.175GHz+ to 5GHz)";
                    break;
                case MTEnum.ALCBandEnum.PowerHighBand15:
                    ALCBandError = "Hardware problem at High Band(33GHz+ to 38GHz)";
                    break;
                case MTEnum.ALCBandEnum.PowerHighBand16:
                    ALCBandError = "Hardware problem at High Band(38GHz+ to 40GHz)";
                    break;
                case MTEnum.ALCBandEnum.PowerHighBand17:
                    ALCBandError = "Hardware problem at High Band(40GHz+ to 50GHz)";
                    break;
                case MTEnum.ALCBandEnum.PowerHighBand18:
                    ALCBandError = "Hardware problem at High Band(50GHz+ to 60GHz)";
                    break;
                case MTEnum.ALCBandEnum.PowerHighBand7:
                    ALCBandError = "Hardware problem at High Band(5GHz+ to 6.5GHz)";
                    break;
                case MTEnum.ALCBandEnum.PowerHighBand3:
                    ALCBandError = "Hardware problem at High Band(500MHz+ to 1.5GHz)";
                    break;
                case MTEnum.ALCBandEnum.PowerHighBand2:
                    ALCBandError = "Hardware problem at High Band(50MHz+ to 500MHz)";
                    break;
                case MTEnum.ALCBandEnum.PowerHighBand19:
                    ALCBandError = "Hardware problem at High Band(60GHz+ to 67GHz)";
                    break;
                case MTEnum.ALCBandEnum.PowerHighBand8:
                    ALCBandError = "Hardware problem at High Band(6.5GHz+ to 8GHz)";
                    break;
                case MTEnum.ALCBandEnum.PowerHighBand20:
                    ALCBandError = "Hardware problem at High Band(67GHz+ to 70GHz)";
                    break;
                case MTEnum.ALCBandEnum.PowerHighBand9:
                    ALCBandError = "Hardware problem at High Band(8GHz+ to 10GHz)";
                    break;
                default:
                    ALCBandError = "";
                    break;
            }
        }

        /// <summary>
        /// Tracks band changes from either port so the next status or prompt names the right band;
        /// the sensor text from decodeCalBand is discarded.
        /// </summary>
        void BaseALCCalDlg_BandPerformEvent(object sender, OneParamEventArg<MTEnum.LowHighCalBand> e)
        {
            currentCalBand = e.Arg1;

            string decrip;
            calBandMessage = decodeCalBand(currentCalBand, out decrip);
        }


        string ALCWarningMessage = "";
        /// <summary>
        /// Only BandIntersectionWarning produces text. For any other value the label is still made
        /// visible, but with an empty string.
        /// </summary>
        void AlcCal_AlcWarningEvent(object sender, TwoParamEventArgs<MTEnum.ALCWarningInfo, MTEnum.DisplayInfoType> e)
        {
            MTEnum.ALCWarningInfo warn = e.Arg1;
            switch (warn)
            {
                case MTEnum.ALCWarningInfo.BandIntersectionWarning:
                    ALCWarningMessage = "Warning: " + "Power gap found between bands.  Calibration maybe inaccurate.";
                    break;
                default:
                    ALCWarningMessage = "";
                    break;
            }

            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(updateALCWarningMessage));
            }
            else
                updateALCWarningMessage();
        }

        /// <summary>
        /// Changes a control, so callers reach it through Invoke when off the UI thread.
        /// </summary>
        void updateALCWarningMessage()
        {
            warningLabel.Visible = true;
            warningLabel.Text = ALCWarningMessage;
        }

        /// <summary>
        /// Stores the text that UpdateLastCalStatus and UpdateAllOtherCalStatus add to a failure
        /// line when a max error has been reported.
        /// </summary>
        void AlcCal_AlcVerifyFailStatusEvent(object sender, AlcVerifyEventArgs e)
        {
            AlcVerificationMessage = "ALC Verification Failed";
        }

         /// <summary>
         /// Keeps the value with the largest magnitude. For example, with MaxError at -0.3, an
         /// event of 0.2 leaves -0.3 and an event of -0.5 replaces it.
         /// </summary>
         void AlcCal_AlcMaxErrEvent(object sender, AC_MiddleTierPublic.TwoParamEventArgs<float, AC_MiddleTierPublic.MTEnum.DisplayInfoType> e)
        {
            if (Math.Abs(e.Arg1) > Math.Abs(MaxError))
            {
                MaxError = e.Arg1;
            }

            IsMaxErrorDisplay = true;
        }

        /// <summary>
        /// The error is saved to a field before Invoke because displayPowerMeterErrorMessage takes
        /// no arguments.
        /// </summary>
        void AlcCal_PowerMeterErrorEvent(object sender, TwoParamEventArgs<MTEnum.PowerMeterError, MTEnum.DisplayInfoType> e)
        {
            powerMeterError = e.Arg1;

            if (this.InvokeRequired == true)
            {
                this.Invoke(new MethodInvoker(displayPowerMeterErrorMessage));
            }
            else
                displayPowerMeterErrorMessage();

        }
        /// <summary>
        /// Shows a box for MeterNotFound and OutOfRange only, but for every error kind it disables
        /// abort and sets IsPowerMeterError, which controls the final status text.
        /// </summary>
        void displayPowerMeterErrorMessage()
        {
            switch (powerMeterError)
            {
                case MTEnum.PowerMeterError.MeterNotFound:
                    MessageBox.Show(this, "Power meter was not detected.  Calibration will be terminated.", "Power Meter Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case MTEnum.PowerMeterError.OutOfRange:
                    MessageBox.Show(this, "Power sensor was out of range. Calibration will be terminated.", "Power Sensor Out of Range", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                default:
                    break;
            }

            allowAbort(false);

            IsPowerMeterError = true;
        }


        /// <summary>
        /// The calibration waits for user action; the prompt runs on the UI thread, and the chosen
        /// branch calls ContinueNextStep.
        /// </summary>
        void AlcCal_InformUserInteractionNeededEvent(object sender, EventArgs e)
        {
            if (this.InvokeRequired == true)
            {
                this.Invoke(new MethodInvoker(displayUserInteractionMessage));
            }
            else
                displayUserInteractionMessage();
        }
        /// <summary>
        /// Each branch calls ContinueNextStep only when MessageBox returns OK. The port text from
        /// decodeCurrentCalPort already ends in a space, so the joined prompt reads "Port 1 and
        /// Port 2 ".
        /// </summary>
        void displayUserInteractionMessage()
        {
            if (Port == MTEnum.CalPort.SwpPortAlc)
            {
                DialogResult result = MessageBox.Show(this, "Swap sensors on " + decodeCurrentCalPort(firstPort) + "and " + decodeCurrentCalPort(secondPort), "Swap Sensors", MessageBoxButtons.OK, MessageBoxIcon.Information);

                if (result == DialogResult.OK)
                {
                    SystemControl.Diagnostics.HardwareCal.ModularBBAlcCal.ContinueNextStep();
                }
            }
            else
            {
                if (IsTwoPortPM)
                {
                    DialogResult result = MessageBox.Show(this, "Connect sensor on B to " + decodeCurrentCalPort(decodeCalPort(Port)) + ".", "Change Sensor", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    if (result == DialogResult.OK)
                    {
                        SystemControl.Diagnostics.HardwareCal.ModularBBAlcCal.ContinueNextStep();
                    }
                }
                else
                {
                    string sensorInfo = "";
                    // Asks for the sensor of the other band: when the current band is LowBand,
                    // sensorInfo becomes "band 2 ", otherwise "band 1 ".
                    if (currentCalBand == MTEnum.LowHighCalBand.LowBand)
                    {
                        decodeCalBand(MTEnum.LowHighCalBand.HighBand, out sensorInfo);
                    }
                    else
                    {
                        decodeCalBand(MTEnum.LowHighCalBand.LowBand, out sensorInfo);
                    }

                    DialogResult result = MessageBox.Show(this, "Preset, Zero, and Calibrate the " + sensorInfo + "sensor and connect it to " + decodeCurrentCalPort(decodeCalPort(Port)) + ".", "Change Sensor", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    if (result == DialogResult.OK)
                    {
                        SystemControl.Diagnostics.HardwareCal.ModularBBAlcCal.ContinueNextStep();
                    }
                }
            }
        }
         /// <summary>
         /// The message fragments are built on the raising thread before Invoke, so
         /// UpdateCalMessage only joins strings on the UI thread.
         /// </summary>
         void AlcCal_CurrentAlcStepChangeEvent(object sender, AlcStepEventArgs e)
        {            
            currentCalPort = e.Port;
            currentCalBand = e.Band;
            currentCalStep = e.AlcStep;

            calStepMessage = decodeCurrentCalStep(currentCalStep);
            calPortMessage = decodeCurrentCalPort(currentCalPort);
            string decrip;
            calBandMessage = decodeCalBand(currentCalBand, out decrip);

            if (this.InvokeRequired == true)
            {
                this.Invoke(new MethodInvoker(UpdateCalMessage));
            }
            else
                UpdateCalMessage();
        }
        /// <summary>
        /// Clears the verification, band error and warning text and hides warningLabel. It must run
        /// on the UI thread because it touches the label.
        /// </summary>
        void resetDisplayMessage()
        {
            AlcVerificationMessage = "";
            ALCBandError = "";
            ALCWarningMessage = "";
            warningLabel.Visible = false;
        }

        /// <summary>
        /// Clears the counters, messages and error flags of the last run, then starts the
        /// calibration. A user abort enables the abort button again, a missing power meter shows an
        /// error, and other system errors are only logged. An argument exception is reported as a
        /// power meter without two sensor ports. SendCommit is set in every case.
        /// </summary>
        protected override void startCal()
        {
            try
            {
                //reset counter;
                CalCounter = 0;

                resetDisplayMessage();

                IsMaxErrorDisplay = false;
                IsPowerMeterError = false;
                MaxError = 0.0;

                startALCCal();

            }
            catch (VNASystemException sysEx)
            {

                switch (sysEx.ErrorCode)
                {
                    case ExceptionEnum.ErrUserAbort:
                        allowAbort(true);
                        break;
                    case ExceptionEnum.PowerMeterNotFoundException:
                        MessageBox.Show(this, "Power meter was not detected.  Calibration will be terminated.", "Power Meter Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        allowAbort(false);
                        break;
                    default:                        
                        WriteErrorToEventLog("Error When Trigger LO Cal:" + sysEx.ToString());
                        break;
                }

            }
            catch (VNAArgumentException argEx)
            {
                WriteErrorToEventLog("Error When Trigger LO Cal" + argEx.ToString());
                MessageBox.Show(this, "Cannot perfom both band calibration with the existing power meter.  A meter with two sensor ports is required.", "Wrong Power Meter", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }
        /// <summary>
        /// Restarts stage counting and sets calculateTempValue so the first UpdatePercentage call
        /// sets tempValue to 0, then fills calWeight and maxNumCal.
        /// </summary>
        protected virtual void startALCCal()
        {
            CalCounter = 0;
            calculateTempValue = true;

            calculateCalWeight();
        }

        /// <summary>
        /// Builds the running status from band, port and step, each ending in a space, e.g.
        /// "Calibrating Band 1 [60G-70GHz] Port 1 ALC Offset ...".
        /// </summary>
        void UpdateCalMessage()
        {
            calStatusLabel.Text = "Calibrating " + calBandMessage + calPortMessage + calStepMessage + "...";
        }

        /// <summary>
        /// Overall progress is tempValue plus Percentage times the current stage's weight. With
        /// weights 0.5 and 0.5: stage 0 at 40% shows 20; at 100% it shows 50 and CalCounter becomes
        /// 1. On the next call tempValue becomes 50, so 40% shows 70. Any exception is logged
        /// rather than thrown.
        /// </summary>
        protected override void UpdatePercentage()
        {
            try
            {
                if (calculateTempValue)
                {
                    if (CalCounter == 0)
                    {
                        tempValue = 0.0;
                    }
                    else
                    {
                        tempValue += calWeight[CalCounter - 1] * 100;
                    }
                }

                // Cleared on every call so a stage's weight goes into tempValue only once, on the
                // first call after the stage changes.
                calculateTempValue = false;

                calProgressBar.Value = Convert.ToInt16(tempValue + Percentage * calWeight[CalCounter]);
                percentageLabel.Text = calProgressBar.Value + " %";

                if (Percentage == 100)
                {
                    // The counter stops advancing once it is past maxNumCal, so it can reach
                    // maxNumCal + 1; calWeight has five entries.
                    if (CalCounter > maxNumCal)
                    {
                        //do nothing
                    }
                    else
                    {
                        CalCounter++;
                        calculateTempValue = true;
                    }
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message);

            }
        }

        /// <summary>
        /// Both stages start at weight 1.0. ALCOffset uses one full-weight stage with maxNumCal 1.
        /// For HardwareBand0 or HardwareBand1, NumRepeatPort 1 keeps two weights of 1.0, and 2
        /// halves them to 0.5 each with maxNumCal 2. For any other range, neither array nor
        /// maxNumCal is changed here.
        /// </summary>
        protected virtual void calculateCalWeight()
        {
            individualCalWeight[0] = 1.0;
            individualCalWeight[1] = 1.0;

            if (CalStep == MTEnum.ALCPartialType.ALCOffset)
            {
                calWeight[0] = 1.0;
                maxNumCal = 1;
            }
            else
            {
                if (FreqRange == MTEnum.HardwareCalBand.HardwareBand1 || FreqRange == MTEnum.HardwareCalBand.HardwareBand0)
                {
                    if (NumRepeatPort == 1)
                    {
                        calWeight[0] = individualCalWeight[0];
                        calWeight[1] = individualCalWeight[1];

                        maxNumCal = 1;
                    }
                    else if (NumRepeatPort == 2)
                    {
                        calWeight[0] = individualCalWeight[0] / 2.0;
                        calWeight[1] = individualCalWeight[1] / 2.0;
                        maxNumCal = 2;
                    }
                }
            }
        }

        /// <summary>
        /// Picks the final text in order of priority: power meter failure, then band hardware
        /// error, then a normal result. With SwpPortAlc on HardwareBand0 or HardwareBand1, a report
        /// for secondPort is shown as the result of the whole run. Abort is disabled afterwards.
        /// </summary>
        protected override void UpdateCalStatusLabel()
        {
            if (IsPowerMeterError)
            {
                UpdatePowerMeterErrorStatusLabel();
            }
            else if (ALCBandError != "")
            {
                calStatusLabel.Text = calPortMessage + calStepMessage + "Calibration Failed. " + ALCBandError;
            }
            else
            {
                if (FreqRange == MTEnum.HardwareCalBand.HardwareBand1 || FreqRange == MTEnum.HardwareCalBand.HardwareBand0)
                {
                    if (Port == MTEnum.CalPort.SwpPortAlc && currentCalPort == secondPort)
                    {
                        UpdateLastCalStatus();
                    }
                    else
                    {
                        UpdateAllOtherCalStatus();
                    }
                }
                else
                {
                    UpdateAllOtherCalStatus();
                }
            }

            allowAbort(false);
        }

        protected void UpdatePowerMeterErrorStatusLabel()
        {
            calStatusLabel.Text = "Power Meter Query Failed";
        }

        /// <summary>
        /// Final result for the whole swap-port run; the max error is formatted as an amplitude by
        /// UnitConversion. Any status other than Succeeded or Failed leaves the label unchanged.
        /// </summary>
        protected void UpdateLastCalStatus()
        {
            switch (CalStatus)
            {
                case MTEnum.CalStatus.Succeeded:
                    if (IsMaxErrorDisplay)
                    {
                        calStatusLabel.Text = "All Calibration Succeed.   Max Error: " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(MaxError, Terminator.TerminatorType.Amplitude);
                    }
                    else
                    {
                        calStatusLabel.Text = "All Calibration Succeed.";
                    }
                    break;
                case MTEnum.CalStatus.Failed:

                    if (IsMaxErrorDisplay)
                    {
                        calStatusLabel.Text = calBandMessage + calPortMessage + calStepMessage + "Calibration Failed.  " + AlcVerificationMessage + "  Max Error: " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(MaxError, Terminator.TerminatorType.Amplitude);
                    }
                    else
                    {
                        calStatusLabel.Text = calBandMessage + calPortMessage + calStepMessage + "Calibration Failed.";
                    }

                    break;
                default:
                    break;
            }

            allowAbort(false);
        }

        /// <summary>
        /// Per-band and per-port result. Success omits the step name, while failure includes it
        /// together with the verification text. Statuses other than Succeeded and Failed leave the
        /// label unchanged.
        /// </summary>
        protected void UpdateAllOtherCalStatus()
        {
            switch (CalStatus)
            {
                case MTEnum.CalStatus.Succeeded:

                    if (IsMaxErrorDisplay)
                    {
                        calStatusLabel.Text = calBandMessage + calPortMessage + "Calibration Succeed.    Max Error: " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(MaxError, Terminator.TerminatorType.Amplitude);
                    }
                    else
                    {
                        calStatusLabel.Text = calBandMessage + calPortMessage + "Calibration Succeed.";
                    }
                    break;

                case MTEnum.CalStatus.Failed:
                    if (IsMaxErrorDisplay)
                    {
                        calStatusLabel.Text = calBandMessage + calPortMessage + calStepMessage + "Calibration Failed.  " + AlcVerificationMessage + "  Max Error: " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(MaxError, Terminator.TerminatorType.Amplitude);
                    }
                    else
                    {
                        calStatusLabel.Text = calBandMessage + calPortMessage + calStepMessage + "Calibration Failed.";
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Step-only result text; statuses other than Succeeded and Failed leave the label as it
        /// is.
        /// </summary>
        protected void UpdateALCCalStatus()
        {
            switch (CalStatus)
            {
                case MTEnum.CalStatus.Succeeded:
                    calStatusLabel.Text = calStepMessage + " Calibration Succeed.";
                    break;
                case MTEnum.CalStatus.Failed:
                    calStatusLabel.Text = calStepMessage + " Calibration Failed.";
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns "Port 1 " or "Port 2 " with a trailing space for joining; any other port gives
        /// "".
        /// </summary>
        protected string decodeCurrentCalPort(MTEnum.PortNumberEnum currentCalPort)
        {
            string str = "";

            switch (currentCalPort)
            {
                case MTEnum.PortNumberEnum.PhysicalPort1:
                    str = "Port 1 ";
                    break;
                case MTEnum.PortNumberEnum.PhysicalPort2:
                    str = "Port 2 ";
                    break;
                default:
                    break;
            }
            return str;
        }

        /// <summary>
        /// PortRcvrAlc maps to physical port 1 and PortSrcAlc to port 2; any other value,
        /// SwpPortAlc included, falls back to port 1.
        /// </summary>
        protected MTEnum.PortNumberEnum decodeCalPort(MTEnum.CalPort port)
        {
            MTEnum.PortNumberEnum ret = MTEnum.PortNumberEnum.PhysicalPort1;

            switch (port)
            {
                case MTEnum.CalPort.PortRcvrAlc:
                    ret = MTEnum.PortNumberEnum.PhysicalPort1;
                    break;
                case MTEnum.CalPort.PortSrcAlc:
                    ret = MTEnum.PortNumberEnum.PhysicalPort2;
                    break;
                default:
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Gives the display name of a step, ending in a space except "All Sub Cals". FineTune
        /// shows as "Mid Level " and LevelingGeneratedSlope as "Level Power "; unknown steps give
        /// "".
        /// </summary>
        protected string decodeCurrentCalStep(MTEnum.ALCPartialType currentCalStep)
        {
            string str = "";

            switch (currentCalStep)
            {
                case MTEnum.ALCPartialType.ALCOffset:
                    str = "ALC Offset ";
                    break;
                case MTEnum.ALCPartialType.FineTune:
                    str = "Mid Level ";
                    break;
                case MTEnum.ALCPartialType.PowerLevel:
                    str = "Power Level ";
                    break;
                case MTEnum.ALCPartialType.LevelingGeneratedSlope:
                    str = "Level Power ";
                    break;
                case MTEnum.ALCPartialType.SwitchShaperDAC:
                    str = "Switch Shaper DAC ";
                    break;
                case MTEnum.ALCPartialType.ALCVerify:
                    str = "ALC verify ";
                    break;
                case MTEnum.ALCPartialType.AllSubCals:
                    str = "All Sub Cals";
                    break;
                default:
                    break;
            }

            return str;
        }

        /// <summary>
        /// Returns the band label and sets sensorInfo to the short band name used in sensor
        /// prompts. Any value other than HighBand gives the band 1 texts.
        /// </summary>
        protected string decodeCalBand(MTEnum.LowHighCalBand calBand, out string sensorInfo)
        {
            string str = "";

            switch (calBand)
            {
                case MTEnum.LowHighCalBand.LowBand:
                    str = "Band 1 [60G-70GHz] ";
                    sensorInfo = "band 1 ";
                    break;
                case MTEnum.LowHighCalBand.HighBand:
                    str = "Band 2 [70G-110GHz] ";
                    sensorInfo = "band 2 ";
                    break;
                default:
                    str = "Band 1 [60G-70GHz] ";
                    sensorInfo = "band 1 ";
                    break;
            }
            return str;
        }

        /// <summary>
        /// Text of the whole hardware band; any range other than HardwareBand1 gives the band 1
        /// text.
        /// </summary>
        protected string decodeFreqRangeToStr(MTEnum.HardwareCalBand freqRange)
        {
            string str = "";

            switch (freqRange)
            {
                case MTEnum.HardwareCalBand.HardwareBand0:
                    //only for ALC
                    str = "Band 1[60G-70GHz]";
                    break;
                case MTEnum.HardwareCalBand.HardwareBand1:
                    //only for ALC
                    str = "Band 2[60G-110GHz]";
                    break;
                default:
                    str = "Band 1[60G-70GHz]";
                    break;
            }
            return str;
        }

        /// <summary>
        /// Maps HardwareBand1 to HighBand; HardwareBand0 and every other value map to LowBand.
        /// </summary>
        protected MTEnum.LowHighCalBand decodeFreqRange(MTEnum.HardwareCalBand freqRange)
        {
            MTEnum.LowHighCalBand ret;

            switch (freqRange)
            {
                case MTEnum.HardwareCalBand.HardwareBand0:
                    ret = MTEnum.LowHighCalBand.LowBand;
                    break;
                case MTEnum.HardwareCalBand.HardwareBand1:
                    ret = MTEnum.LowHighCalBand.HighBand;
                    break;
                default:
                    ret = MTEnum.LowHighCalBand.LowBand;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Fills the two description lines only for AllSubCals; for other steps Descrip1 and
        /// Descrip2 keep their current values.
        /// </summary>
        protected void getDialogDecrip()
        {
            switch (CalStep)
            {
                case MTEnum.ALCPartialType.AllSubCals:
                    Descrip1 = "ALC Calibration consists of several sub calibrations that ensure accurate output power and overall system";
                    Descrip2 = "stability.";
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base class release
        /// its own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It creates warningLabel, adds it to scrollablePanel and moves it to the
        /// front, and leaves it hidden with red text. The base dialog's controls keep their own
        /// settings apart from tab order.
        /// </summary>
        private void InitializeComponent()
        {
            this.warningLabel = new System.Windows.Forms.Label();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // startCalButton
            // 
            this.startCalButton.TabIndex = 1;
            // 
            // abortCalButton
            // 
            this.abortCalButton.TabIndex = 2;
            // 
            // calStatusLabel
            // 
            this.calStatusLabel.TabIndex = 0;
            // 
            // percentageLabel
            // 
            this.percentageLabel.TabIndex = 0;
            // 
            // calProgressBar
            // 
            this.calProgressBar.TabIndex = 0;
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.warningLabel);
            this.scrollablePanel.Size = new System.Drawing.Size(472, 233);
            this.scrollablePanel.Controls.SetChildIndex(this.warningLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.startCalButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.calProgressBar, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.percentageLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.calStatusLabel, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.abortCalButton, 0);
            this.scrollablePanel.Controls.SetChildIndex(this.closeButton, 0);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(472, 233);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // warningLabel
            // 
            this.warningLabel.AutoSize = true;
            this.warningLabel.ForeColor = System.Drawing.Color.Red;
            this.warningLabel.Location = new System.Drawing.Point(23, 113);
            this.warningLabel.Name = "warningLabel";
            this.warningLabel.Size = new System.Drawing.Size(50, 13);
            this.warningLabel.TabIndex = 0;
            this.warningLabel.Text = "Warning:";
            this.warningLabel.Visible = false;
            // 
            // BaseALCMBBCalDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(472, 258);
            this.Name = "BaseALCCalDlg";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
