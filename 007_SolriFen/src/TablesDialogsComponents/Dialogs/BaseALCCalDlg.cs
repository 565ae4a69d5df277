/*
 * Runs the user side of an ALC hardware calibration. It listens to the AlcCal events, turns each
 * reported port, band and step into text fragments, and builds the status and warning labels from
 * them. SubscribeEvents(true) clears old messages and then attaches handlers to the AlcCal events
 * and to the band events of ports 1 and 2; SubscribeEvents(false) detaches the same handlers.
 * Handlers store incoming data in fields and move any label or message box work onto the UI thread
 * through Invoke. startCal resets the per-run state and calls the virtual startALCCal, which
 * derived dialogs extend. UpdateCalStatusLabel later chooses the final text from those fields and
 * CalStatus, while calculateCalWeight splits progress weight across the calibration passes.
 */
using System;
using  System.ComponentModel;//ISupportInitialize
using System.Drawing;
using System.Windows.Forms;

using SolriFen.TablesDialogsComponents.Controls;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.VNAException;
using static AC_MiddleTierPublic.MTEnum;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
	/// <summary>
	/// Summary description for ALCCalDlg.
	/// </summary>
	
    public class BaseALCCalDlg : BaseHardwareCalDialogControl 
    {
        /// <summary>
        /// Selected calibration port. CalPort.Both makes the sensor prompt ask for a swap between
        /// firstPort and secondPort, and makes UpdateCalStatusLabel treat a report for secondPort
        /// as the last message.
        /// </summary>
        public CalPort Port;
        /// <summary>
        /// SubscribeEvents turns this into calType. LowBand or HighBand turns on the multi-pass
        /// weight split in calculateCalWeight and the both-ports final-message path in
        /// UpdateCalStatusLabel.
        /// </summary>
        public HardwareCalBand FreqRange;
        /// <summary>
        /// When this is ALCOffsetCal, calculateCalWeight uses a single pass with full weight.
        /// getDialogDecrip also uses it to choose the description text.
        /// </summary>
        public ALCPartialType CalStep;
        public int PowerMeterAddress = 13;

        #region protected fields
        /// <summary>
        /// Last port, band and step reported by the step-change event. UpdateCalStatusLabel
        /// compares currentCalPort with secondPort, and compares currentCalStep with the AlcCal
        /// object's own current step.
        /// </summary>
        protected PortNumberEnum currentCalPort;
        protected LowHighCalBand currentCalBand;
        protected ALCPartialType currentCalStep;
        /// <summary>
        /// These ports are named in the swap-sensor prompt and checked for the last message of a
        /// Both run. Nothing in this class assigns them, so a derived dialog has to set them before
        /// such a run.
        /// </summary>
        protected PortNumberEnum firstPort;
        protected PortNumberEnum secondPort;
        protected Label warningLabel;
        protected string calType;
        /// <summary>
        /// Text fragments that are joined into the status label. Each non-empty value from the
        /// decode helpers ends in a space, so the joined text reads "Low Band Port 1 Mid Level ".
        /// They start empty, so a part that was never reported adds nothing.
        /// </summary>
        protected string calPortMessage = "";
        protected string calBandMessage = "";
        protected string calStepMessage = "";
        protected double tempValue;
        /// <summary>
        /// Pass counter. startCal and startALCCal both set it back to zero at the start of a run.
        /// </summary>
        protected int CalCounter = 0;
        protected int NumIndividualCal = 2;
        /// <summary>
        /// Number of port passes read by calculateCalWeight. Only the values 1 and 2 produce
        /// weights; any other value leaves calWeight and maxNumCal unchanged.
        /// </summary>
        protected int NumRepeatPort = 2;
        /// <summary>
        /// Keeps the max-error reading with the largest magnitude and keeps its sign. startCal
        /// resets it to 0, so the first reading with a nonzero magnitude replaces it.
        /// </summary>
        protected double MaxError = 0;
        protected PowerMeterError powerMeterError;
        protected string AlcVerificationMessage = "";
        protected string Descrip1 = "";
        protected string Descrip2 = "";
        protected bool calculateTempValue = false;
        /// <summary>
        /// Progress weight for each pass. calculateCalWeight fills at most the first three entries
        /// and records how many in maxNumCal. Entries past maxNumCal are not cleared, so only the
        /// first maxNumCal entries belong to the current run.
        /// </summary>
        protected double[] calWeight = new double[5];
        protected double[] individualCalWeight = new double[2];
        protected int maxNumCal = 0;
        /// <summary>
        /// Set by the first max-error event of a run. The status methods then add "Max Error" with
        /// the value of MaxError to the success and failure texts.
        /// </summary>
        protected bool IsMaxErrorDisplay = false;
        #endregion protected fields

        #region private fields
        /// <summary>
        /// Set when a power meter error has been shown. UpdateCalStatusLabel checks it before any
        /// other state, so a meter failure hides band errors and results.
        /// </summary>
        private bool isPowerMeterError = false;
        /// <summary>
        /// A non-empty value marks a band hardware failure. UpdateCalStatusLabel puts this text
        /// after "Calibration Failed." in place of the normal result.
        /// </summary>
        private string ALCBandError = "";
        /// <summary>
        /// Text shown in warningLabel. Both the warning event and the double-value event overwrite
        /// it, so the label shows only the most recent warning.
        /// </summary>
        private string ALCWarningMessage = "";
        private bool isTwoPortPM;
        #endregion privatefields

        #region protected properties
        /// <summary>
        /// Wraps the power meter error flag for derived dialogs. startCal clears it and
        /// displayPowerMeterErrorMessage sets it.
        /// </summary>
        protected bool IsPowerMeterError
        {
            get { return isPowerMeterError; }
            set { isPowerMeterError = value; }
        }
        #endregion

        /// <summary>
        /// Chooses between the two single-port sensor prompts. When true, the user is asked to move
        /// sensor B; when false, the user is asked to prepare the other band's sensor.
        /// </summary>
        public bool IsTwoPortPM
        {
            get { return isTwoPortPM; }
            set { isTwoPortPM = value; }
        }

        /// <summary>
        /// Read again from SystemControl on every access and indexed by PortNumberEnum.
        /// SubscribeEvents uses it to reach the band events of ports 1 and 2.
        /// </summary>
        protected IAlcCalPortCollection AlcCalPorts
        {
            get { return SystemControl.Diagnostics.HardwareCal.AlcCal.AlcCalPorts; }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent creates warningLabel. The label must exist before
        /// SubscribeEvents(true) runs, because resetDisplayMessage hides it.
        /// </summary>
        public BaseALCCalDlg()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

        }

        protected override void SubscribeEvents(bool subscribe)
        {
            // The base class subscribes its own events first. The rest of this method adds or
            // removes the ALC-specific handlers.
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                // Before any handler is attached, abort is turned off and messages left over from
                // an earlier run are cleared, so a new session starts with a hidden warning label.
                allowAbort(false);
                resetDisplayMessage();
                calType = decodeFreqRangeToStr(FreqRange);

                // The AlcCal events may be raised off the UI thread. Each handler that touches
                // controls therefore goes through InvokeRequired and Invoke.
                HardwareCal.AlcCal.CurrentAlcStepChangeEvent += new EventHandler<AlcStepEventArgs>(AlcCal_CurrentAlcStepChangeEvent);
                HardwareCal.AlcCal.InformUserInteractionNeededEvent += new EventHandler(AlcCal_InformUserInteractionNeededEvent);
                HardwareCal.AlcCal.PowerMeterErrorEvent += new EventHandler<TwoParamEventArgs<PowerMeterError, DisplayInfoType>>(AlcCal_PowerMeterErrorEvent);
                HardwareCal.AlcCal.AlcMaxErrEvent += new EventHandler<TwoParamEventArgs<float, DisplayInfoType>>(AlcCal_AlcMaxErrEvent);
                HardwareCal.AlcCal.AlcVerifyFailStatusEvent += new EventHandler<AlcVerifyEventArgs>(AlcCal_AlcVerifyFailStatusEvent);
                HardwareCal.AlcCal.AlcPwrLevelBandEvent += new EventHandler<TwoParamEventArgs<ALCBandEnum, DisplayInfoType>>(AlcCal_AlcPwrLevelBandEvent);
                HardwareCal.AlcCal.AlcWarningEvent += new EventHandler<TwoParamEventArgs<ALCWarningInfo, DisplayInfoType>>(AlcCal_AlcWarningEvent);
                HardwareCal.AlcCal.AlcDisplayInfoWithDoubleValueEvent += new EventHandler<DisplayInfoOneParamEventArgs<double>>(AlcCal_AlcDisplayInfoWithDoubleValueEvent);

                // Both ports share one handler. calBandMessage therefore shows the band from
                // whichever port reported last.
                AlcCalPorts[PortNumberEnum.Port1].BandPerformEvent += new EventHandler<OneParamEventArg<LowHighCalBand>>(BaseALCCalDlg_BandPerformEvent);
                AlcCalPorts[PortNumberEnum.Port2].BandPerformEvent += new EventHandler<OneParamEventArg<LowHighCalBand>>(BaseALCCalDlg_BandPerformEvent);
}
			else
			{
                // Removing a handler through a new delegate instance works because C# delegate
                // equality compares the target and the method. Every handler attached in the other
                // branch is removed here, so calling this twice does not stack duplicate handlers.
                HardwareCal.AlcCal.CurrentAlcStepChangeEvent   -= new EventHandler<AlcStepEventArgs>(AlcCal_CurrentAlcStepChangeEvent);
                HardwareCal.AlcCal.InformUserInteractionNeededEvent  -= new EventHandler (AlcCal_InformUserInteractionNeededEvent);
                HardwareCal.AlcCal.PowerMeterErrorEvent    -= new EventHandler<TwoParamEventArgs<PowerMeterError, DisplayInfoType>>(AlcCal_PowerMeterErrorEvent);
                HardwareCal.AlcCal.AlcMaxErrEvent          -= new EventHandler<TwoParamEventArgs<float, DisplayInfoType>>(AlcCal_AlcMaxErrEvent);
                HardwareCal.AlcCal.AlcVerifyFailStatusEvent   -= new EventHandler<AlcVerifyEventArgs>(AlcCal_AlcVerifyFailStatusEvent);
                HardwareCal.AlcCal.AlcDisplayInfoWithDoubleValueEvent -= new EventHandler<DisplayInfoOneParamEventArgs<double>>(AlcCal_AlcDisplayInfoWithDoubleValueEvent);
                HardwareCal.AlcCal.AlcPwrLevelBandEvent   -= new EventHandler<TwoParamEventArgs<ALCBandEnum, DisplayInfoType>>(AlcCal_AlcPwrLevelBandEvent);
                HardwareCal.AlcCal.AlcWarningEvent -= new EventHandler<TwoParamEventArgs<ALCWarningInfo, DisplayInfoType>>(AlcCal_AlcWarningEvent);

                AlcCalPorts[PortNumberEnum.Port1].BandPerformEvent -= new EventHandler<OneParamEventArg<LowHighCalBand>>(BaseALCCalDlg_BandPerformEvent);
                AlcCalPorts[PortNumberEnum.Port2].BandPerformEvent -= new EventHandler<OneParamEventArg<LowHighCalBand>>(BaseALCCalDlg_BandPerformEvent);
            }
		}

        private void AlcCal_PercentageCompleteChangeEvent(object sender, OneParamEventArg<float> e)
        {
		    Percentage = Convert.ToInt16(e.Arg1);
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(UpdatePercentage));
            }
            else
			{
				UpdatePercentage();
			}
		}

        private void AlcCal_ProcessCalDataEvent(object sender, EventArgs e)
        {

            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(printWarning));
            }
            else
            {
                printWarning();
            }

        }

        /// <summary>
        /// A GlobalIdd status shows an error box saying the calibration will end. Any other status
        /// shows the message as a warning. Invoke waits until the delegate returns, so the calling
        /// thread blocks while the modal box is open.
        /// </summary>
        private void AlcCal_AlcDisplayInfoWithDoubleValueEvent(object sender, DisplayInfoOneParamEventArgs<double> e)
        {
            
            if (e.StatusType == DspStatusType.GlobalIdd)
            {
                // The anonymous delegate captures e, so the message text is still available when
                // the delegate later runs on the UI thread.
                MethodInvoker showError = delegate { MessageBox.Show(this, e.Msg + ".  Calibration will be terminated.", "Out Of Range", MessageBoxButtons.OK, MessageBoxIcon.Error); };
                if (InvokeRequired)
                {
                    Invoke(showError);
                }
                else
                {
                    showError();
                }
            }
            else
            {
                ALCWarningMessage = "Warning: " + e.Msg;
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(updateALCWarningMessage));
                }
                else
                {
                    updateALCWarningMessage();
                }         
            }
            return;
        }

        /// <summary>
        /// Turns the reported band into a failure text that names its frequency range. The text is
        /// only stored here; UpdateCalStatusLabel shows it. A band not listed gives an empty
        /// string, which means no band failure. No Invoke is needed because no control is touched.
        /// </summary>
        private void AlcCal_AlcPwrLevelBandEvent(object sender, TwoParamEventArgs<ALCBandEnum, DisplayInfoType> e)
        {
            switch (e.Arg1)
            {
                case ALCBandEnum.Band1:
                    ALCBandError = "Hardware problem at Low Band(70kHz+ to 200kHz)";
                    break;

                case ALCBandEnum.Band2:
                    ALCBandError = "Hardware problem at Low Band(200kHz+ to 3MHz)";
                    break;

                case ALCBandEnum.Band3:
                    ALCBandError = "Hardware problem at Low Band(3MHz+ to 10MHz)";
                    break;

                case ALCBandEnum.Band13:
                    ALCBandError = "Hardware problem at High Band(10GHz+ to 13GHz)";
                    break;

                case ALCBandEnum.Band4:
                    ALCBandError = "Hardware problem at High Band(10MHz+ to 50MHz)";
                    break;

                case ALCBandEnum.Band14:
                    ALCBandError = "Hardware problem at High Band(13GHz+ to 16GHz)";
                    break;

                case ALCBandEnum.Band7:
                    ALCBandError = "Hardware problem at High Band(1.5GHz+ to 2.5GHz)";
                    break;

                case ALCBandEnum.Band15:
                    ALCBandError = "Hardware problem at High Band(16GHz+ to 20GHz)";
                    break;

                case ALCBandEnum.Band16:
                    ALCBandError = "Hardware problem at High Band(20GHz+ to 27GHz)";
                    break;
                
                case ALCBandEnum.Band8:
                    ALCBandError = "Hardware problem at High Band(2.5GHz+ to 3.175GHz)";
                    break;

                case ALCBandEnum.Band17:
                    ALCBandError = "Hardware problem at High Band(27GHz+ to 33GHz)";
                    break;

                case ALCBandEnum.Band9:
                    ALCBandError = "Hardware problem at High Band(3.175GHz+ to 5GHz)";
                    break;


                case ALCBandEnum.Band18:
                    ALCBandError = "Hardware problem at High Band(33GHz+ to 38GHz)";
                    break;

                case ALCBandEnum.Band19:
                    ALCBandError = "Hardware problem at High Band(38GHz+ to 40GHz)";
                    break;

                case ALCBandEnum.Band20:
                    ALCBandError = "Hardware problem at High Band(40GHz+ to 50GHz)";
                    break;

                case ALCBandEnum.Band21:
                    ALCBandError = "Hardware problem at High Band(50GHz+ to 60GHz)";
                    break;

                case ALCBandEnum.Band10:
                    ALCBandError = "Hardware problem at High Band(5GHz+ to 6.5GHz)";
                    break;

                case ALCBandEnum.Band6:
                    ALCBandError = "Hardware problem at High Band(500MHz+ to 1.5GHz)";
                    break;

                case ALCBandEnum.Band5:
                    ALCBandError = "Hardware problem at High Band(50MHz+ to 500MHz)";
                    break;

                case ALCBandEnum.Band22:
                    ALCBandError = "Hardware problem at High Band(60GHz+ to 67GHz)";
                    break;

                case ALCBandEnum.Band11:
                    ALCBandError = "Hardware problem at High Band(6.5GHz+ to 8GHz)";
                    break;

                case ALCBandEnum.Band23:
                    ALCBandError = "Hardware problem at High Band(67GHz+ to 70GHz)";
                    break;

                case ALCBandEnum.Band12:
                    ALCBandError = "Hardware problem at High Band(8GHz+ to 10GHz)";
                    break;

                default:
                    ALCBandError = "";
                    break;
            }
        }

        /// <summary>
        /// Keeps the band and its label text up to date for each port's band event. The sensor text
        /// is not used here. No marshalling is done because only fields change.
        /// </summary>
        private void BaseALCCalDlg_BandPerformEvent(object sender, OneParamEventArg<LowHighCalBand> e)
        {
            currentCalBand = e.Arg1;
            string sensorTypeInfo;
            calBandMessage = decodeCalBand(currentCalBand, out sensorTypeInfo);
        }

        /// <summary>
        /// Only BandGap produces text. Every other value clears the message, but
        /// updateALCWarningMessage still makes the label visible, with empty text in that case.
        /// </summary>
        private void AlcCal_AlcWarningEvent(object sender, TwoParamEventArgs<ALCWarningInfo, DisplayInfoType> e)
        {
            ALCWarningInfo info = e.Arg1;
            switch (info)
            {
                case ALCWarningInfo.notApplicable:
                    ALCWarningMessage = "";
                    break;

                case ALCWarningInfo.BandGap:
                    ALCWarningMessage = "Warning: Power gap found between bands.  Calibration maybe inaccurate.";
                    break;

                default:
                    ALCWarningMessage = "";
                    break;
            }

            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(updateALCWarningMessage));
            }
            else
            {
                updateALCWarningMessage();
            }
        }

        /// <summary>
        /// Touches a control, so it must run on the UI thread. Every caller in this class either
        /// calls it directly when InvokeRequired is false or routes it through Invoke.
        /// </summary>
        private void updateALCWarningMessage()
        {
            warningLabel.Visible = true;
            warningLabel.Text = ALCWarningMessage;
        }

        /// <summary>
        /// This text is used only in the CalFailed messages that include a max error. Other failure
        /// texts leave it out.
        /// </summary>
        private void AlcCal_AlcVerifyFailStatusEvent(object sender, AlcVerifyEventArgs e)
        {
            AlcVerificationMessage = "ALC Verification Failed";
        }

        /// <summary>
        /// Example: readings of 0.3, -0.5 and 0.4 give a MaxError of -0.5, because only a larger
        /// absolute value replaces the stored one. An equal magnitude keeps the earlier value.
        /// </summary>
        private void AlcCal_AlcMaxErrEvent(object sender, TwoParamEventArgs<float, DisplayInfoType> e)
        {
            if (Math.Abs(e.Arg1) > Math.Abs(MaxError))
            {
                MaxError = e.Arg1;
            }
            IsMaxErrorDisplay = true;
        }

        /// <summary>
        /// Stores the error code first, so the UI-thread method can read it after being marshalled
        /// through Invoke.
        /// </summary>
        private void AlcCal_PowerMeterErrorEvent(object sender, TwoParamEventArgs<PowerMeterError, DisplayInfoType> e)
        {
            powerMeterError = e.Arg1;
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(displayPowerMeterErrorMessage));
            }
            else
            {
                displayPowerMeterErrorMessage();
            }
        }

        /// <summary>
        /// MeterNoResponse and SensorError each show a box saying the calibration will end. Any
        /// other code shows no box but still sets the error flag, so the status label reads "Power
        /// Meter Query Failed".
        /// </summary>
        private void displayPowerMeterErrorMessage()
        {
            switch (powerMeterError)
            {
                case PowerMeterError.MeterNoResponse:
                    MessageBox.Show(this, "Power meter was not detected.  Calibration will be terminated.", "Power Meter Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case PowerMeterError.SensorError:
                    MessageBox.Show(this, "Power sensor was out of range. Calibration will be terminated.", "Power Sensor Out of Range", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
            allowAbort(false);
            IsPowerMeterError = true;
        }

        /// <summary>
        /// The prompt blocks on a modal box. It runs on the UI thread, and because Invoke is
        /// synchronous, the raising thread waits until the user answers.
        /// </summary>
        private void AlcCal_InformUserInteractionNeededEvent(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(displayUserInteractionMessage));
            }
            else
            {
                displayUserInteractionMessage();
            }
        }

        /// <summary>
        /// Chooses one of three prompts from the port selection and the meter type.
        /// ContinueNextStep is called only when the box returns OK, so the calibration waits on the
        /// user's answer.
        /// </summary>
        private void displayUserInteractionMessage()
        {
            if (Port == CalPort.Both)
            {
                // The port text carries its own trailing space, so the message reads "Swap sensors
                // on Port 1 and Port 2 " when firstPort is Port1 and secondPort is Port2.
                if (MessageBox.Show(this, "Swap sensors on " + decodeCurrentCalPort(firstPort) + "and " + decodeCurrentCalPort(secondPort), "Swap Sensors", MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    HardwareCal.AlcCal.ContinueNextStep();
                }
            }    
            else
            {   
                if(IsTwoPortPM)
                {
                    // Port is turned into a PortNumberEnum and then into text. For example,
                    // CalPort.Port2 gives "Port 2 ". Ports other than 1 and 2 produce empty text
                    // because decodeCurrentCalPort names only those two.
                    if (MessageBox.Show(this, "Connect sensor on B to " + decodeCurrentCalPort(decodeCalPort(Port)) + ".", "Change Sensor", MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
                    {
                        HardwareCal.AlcCal.ContinueNextStep();
                    }
                }
                else
                {
                    // With a single-sensor meter, the sensor named is the one for the band
                    // opposite the current one. For example, when currentCalBand is LowBand, the
                    // text asks for the "high freq power " sensor.
                    string sensor = "";
                    if (currentCalBand == LowHighCalBand.LowBand)
                    {
                        decodeCalBand(LowHighCalBand.HighBand, out sensor);
                    }
                    else
                    {
                        decodeCalBand(LowHighCalBand.LowBand, out sensor);
                    }
                    if (MessageBox.Show(this, "Preset, Zero, and Calibrate the " + sensor + "sensor and connect it to " + decodeCurrentCalPort(decodeCalPort(Port)) + ".", "Change Sensor", MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
                    {
                        HardwareCal.AlcCal.ContinueNextStep();
                    }
                }
            }
        }

        /// <summary>
        /// A step change refreshes all three fragments from the event before the UI-thread update,
        /// so the running message always matches the step just reported.
        /// </summary>
        private void AlcCal_CurrentAlcStepChangeEvent(object sender, AlcStepEventArgs e)
        {
            currentCalPort = e.Port;
            currentCalBand = e.Band;
            currentCalStep = e.AlcStep;
            calStepMessage = decodeCurrentCalStep(currentCalStep);
            calPortMessage = decodeCurrentCalPort(currentCalPort);
            string sensor;
            calBandMessage = decodeCalBand(currentCalBand, out sensor);
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(UpdateCalMessage));
            }
            else
            {
                UpdateCalMessage();
            }
        }

        /// <summary>
        /// Clears only the message fields and hides the warning label. MaxError, IsMaxErrorDisplay
        /// and the power meter flag are reset separately in startCal.
        /// </summary>
        private void resetDisplayMessage()
        {
            AlcVerificationMessage = "";
            ALCBandError = "";
            ALCWarningMessage = "";
            warningLabel.Visible = false;
        }

        // Run Cal All In One
        protected override void startCal()
        {
            // Per-run state is reset before startALCCal, so results from an earlier run cannot
            // leak into the new status text. Exceptions are then mapped to user messages or log
            // entries.
            try
            {
                CalCounter = 0;
                resetDisplayMessage();
                IsMaxErrorDisplay = false;
                IsPowerMeterError = false;
                MaxError = 0;
                startALCCal();
            }
            catch (VNASystemException vnaSysException1)
            {
                switch (vnaSysException1.ErrorCode)
                {
                    // A user cancel is not treated as an error: abort is allowed again and nothing
                    // is logged.
                    case ExceptionEnum.UserCancelCal:
                        allowAbort(true);
                        break;

                    // A hardware-definition object that cannot be found is reported to the user as
                    // a missing power meter, and abort is turned off.
                    case ExceptionEnum.HardDefObjectNotFound:
                        MessageBox.Show(this, "Power meter was not detected.  Calibration will be terminated.", "Power Meter Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        allowAbort(false);
                        break;

                    default:
                        WriteErrorToEventLog("Error When Trigger LO Cal:" + vnaSysException1.ToString());
                        break;
                }
            }
            catch (VNAArgumentException vnaArgException)
            {
                // An argument exception is logged and reported as a meter that lacks the second
                // sensor port a both-band calibration needs.
                WriteErrorToEventLog("Error When Trigger LO Cal" + vnaArgException.ToString());
                MessageBox.Show(this, "Cannot perfom both band calibration with the existing power meter.  A meter with two sensor ports is required.", "Wrong Power Meter", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception otherException)
            {
                WriteErrorToEventLog(otherException.Message);
            }
            finally
            {
                // In the finally block, so SendCommit is set whether the run succeeds, is
                // cancelled or throws.
                SendCommit = true;
            }
        }

        /// <summary>
        /// This override has no body, so this dialog adds no power meter option handling.
        /// </summary>
        protected override void EnablePowerMeterOptions(bool EnDis)
        {
        }

        /// <summary>
        /// The base version only resets the counter, sets calculateTempValue and computes the pass
        /// weights. Derived dialogs override it to run the actual calibration.
        /// </summary>
        protected virtual void startALCCal()
        {
            CalCounter = 0;
            calculateTempValue = true;
            calculateCalWeight();
        }

        /// <summary>
        /// Example: LowBand, Port1 and MidLevelCal give "Calibrating Low Band Port 1 Mid Level
        /// ...".
        /// </summary>
        private void UpdateCalMessage()
        {
            calStatusLabel.Text = "Calibrating " + calBandMessage + calPortMessage + calStepMessage + "...";
        }

        /// <summary>
        /// Fills calWeight so that its first maxNumCal entries add up to 1. Example: with
        /// NumRepeatPort set to 2 and no earlier offset cal, the weights are 0.01, 0.495 and 0.495,
        /// and maxNumCal is 3. A full-band run that is not an offset cal leaves the weights
        /// unchanged.
        /// </summary>
        protected virtual void calculateCalWeight()
        {
            //overall 1% weight for individual port processing, #individual port total * 99% will be equally distributed into 
            //all sweep operation weight.       
            individualCalWeight[0] = .01;
            // The offset pass gets 0.01 and the port passes share the remaining 0.99, so the
            // three-pass example adds up to exactly 1.
            individualCalWeight[1] = .99;

            //for ALC offset cal, there is only one step therefore no intermediate weight calculation is needed.
            if (CalStep == ALCPartialType.ALCOffsetCal)
            {
                calWeight[0] = 1;
                maxNumCal = 1;
            }
                //for band cal, depend on port selection and if the ALC offset cal exist, the number of calclations varies, therefore the
                //intermediate weight need to be calculated.
            else if (FreqRange == HardwareCalBand.LowBand ||
                      FreqRange == HardwareCalBand.HighBand)
            {
                // When an ALC offset calibration already exists, the offset pass is skipped, so
                // the remaining port passes split the full weight evenly: 1, or 0.5 each.
                if (NumRepeatPort == 1)
                {
                    if (SystemControl.Diagnostics.HardwareCal.AlcCal.AlcOffsetCalInfo.CalExist)
                    {
                        calWeight[0] = 1;
                        maxNumCal = 1;
                    }
                    else
                    {
                        calWeight[0] = individualCalWeight[0];
                        calWeight[1] = individualCalWeight[1];
                        maxNumCal = 2;
                    }
                }
                else if (NumRepeatPort == 2)
                {
                    if (SystemControl.Diagnostics.HardwareCal.AlcCal.AlcOffsetCalInfo.CalExist)
                    {
                        calWeight[0] = .5;
                        calWeight[1] = .5;
                        maxNumCal = 2;
                    }
                    else
                    {
                        calWeight[0] = individualCalWeight[0];
                        calWeight[1] = (individualCalWeight[1]) / 2;
                        calWeight[2] = (individualCalWeight[1]) / 2;
                        maxNumCal = 3;
                    }
                }
            }
        }

        /// <summary>
        /// Chooses the label text in order of priority: power meter error first, then band failure,
        /// then offset-step result, then the both-ports final message, and finally the per-port
        /// result.
        /// </summary>
        protected override void UpdateCalStatusLabel()
        {
            if (IsPowerMeterError)
            {
                UpdatePowerMeterErrorStatusLabel();
            }
            else if (ALCBandError!="")
            {
                calStatusLabel.Text = calPortMessage + calStepMessage + "Calibration Failed. " + ALCBandError ;
            }
            else
            {
                // The offset-step text is used only while both this dialog's last reported step
                // and the AlcCal object's own current step are ALCOffsetCal.
                if ((currentCalStep == ALCPartialType.ALCOffsetCal) && (HardwareCal.AlcCal.CurrentAlcStep == ALCPartialType.ALCOffsetCal))
                {
                    UpdateALCCalStatus();
                }
                else if (FreqRange == HardwareCalBand.LowBand ||
                          FreqRange == HardwareCalBand.HighBand)
                {
                    //If it's a complete two port calibration, check whether it's the last message.
                    //If it's the last message, then update the message that calibration of both ports complete.
                    //otherwise update the normal message.
                    if (Port == CalPort.Both && currentCalPort == secondPort)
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

            // Abort is turned off after any status update, whichever branch produced the text.
            allowAbort(false);
        }

        protected void UpdatePowerMeterErrorStatusLabel()
        {
            calStatusLabel.Text = "Power Meter Query Failed";
        }

        /// <summary>
        /// Writes the final message of a Both run. On success the text leaves out band and port
        /// because it covers every port. Statuses other than success and failure leave the label
        /// unchanged.
        /// </summary>
        protected void UpdateLastCalStatus()
        {
            switch (CalStatus)
            {
                case CalStatus.CalSucceed:
                    if (IsMaxErrorDisplay)
                    {
                        calStatusLabel.Text = "All Calibration Succeed."
                        + "   Max Error: "
                        + UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(MaxError, Terminator.TerminatorType.dBm);
                    }
                    else 
                    {
                        calStatusLabel.Text = "All Calibration Succeed.";
                    }
                    break;
                case CalStatus.CalFailed:
                    if (IsMaxErrorDisplay)
                    {                        
                        calStatusLabel.Text = calBandMessage + calPortMessage + calStepMessage + "Calibration Failed.  " + AlcVerificationMessage
                        + "  Max Error: "
                        + UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(MaxError, Terminator.TerminatorType.dBm);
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
        /// Besides success and failure, this method also reports a missing config file and an
        /// unresponsive power meter. Any other status leaves the current label text in place.
        /// </summary>
        protected void UpdateAllOtherCalStatus()
        {
            switch (CalStatus)
            {
                case CalStatus.CalSucceed:
                    if (IsMaxErrorDisplay)
                    {
                        calStatusLabel.Text = calBandMessage + calPortMessage + "Calibration Succeed."
                            + "    Max Error: "
                            + UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(MaxError, Terminator.TerminatorType.dBm);
                    }
                    else
                    {
                        calStatusLabel.Text = calBandMessage + calPortMessage + "Calibration Succeed.";
                    }
                    break;
                case CalStatus.CalFailed:
                    if (IsMaxErrorDisplay)
                    {
                        calStatusLabel.Text = calBandMessage + calPortMessage + calStepMessage + "Calibration Failed.  " + AlcVerificationMessage
                        + "  Max Error: "
                        + UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(MaxError, Terminator.TerminatorType.dBm);
                    }
                    else
                    {
                        calStatusLabel.Text = calBandMessage + calPortMessage + calStepMessage + "Calibration Failed.";
                    }
                    break;
                case CalStatus.ConfigFileMissing:
                    calStatusLabel.Text = "Calibration stopped. Config file is missing or corrupted.";
                    break;
                case CalStatus.PowerMeterUncommunicative:
                    calStatusLabel.Text = "Calibration stopped. Power Meter not responding."
                                          + "Disconnect USB cable, connect it and try again.";
                    break;
                default:
                    break;
            }
        }
        
        /// <summary>
        /// Gives a short success or failure text for the offset step, which has no band or port.
        /// Other statuses leave the label unchanged.
        /// </summary>
        protected void UpdateALCCalStatus()
        {
            switch (CalStatus)
            {
                case CalStatus.CalSucceed:
                    calStatusLabel.Text = calStepMessage + " Calibration Succeed.";
                    break;
                case CalStatus.CalFailed:
                    calStatusLabel.Text = calStepMessage + " Calibration Failed.";
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Only Port1 and Port2 are named, each with a trailing space. Any other port returns an
        /// empty string, so it adds nothing to joined messages.
        /// </summary>
        protected string decodeCurrentCalPort(PortNumberEnum currentCalPort)
        {
            string portInfo = "";
            switch (currentCalPort)
            {
                case PortNumberEnum.Port1:
                    portInfo = "Port 1 ";
                    break;
                case PortNumberEnum.Port2:
                    portInfo = "Port 2 ";
                    break;
                default:
                    break;
            }
            return portInfo;
        }

        /// <summary>
        /// Both maps to Port3. A value not listed keeps the initial Port1.
        /// </summary>
        protected PortNumberEnum decodeCalPort(CalPort port)
        {
            PortNumberEnum calPort = PortNumberEnum.Port1;
            switch (port)
            {
                case CalPort.Port1:
                    calPort = PortNumberEnum.Port1;
                    break;
                case CalPort.Port2:
                    calPort = PortNumberEnum.Port2;
                    break;
                case CalPort.Port3:
                    calPort = PortNumberEnum.Port3;
                    break;
                case CalPort.Port4:
                    calPort = PortNumberEnum.Port4;
                    break;
                case CalPort.Both:
                    calPort = PortNumberEnum.Port3;
                    break;
                default:
                    break;
            }
            return calPort;
        }

        /// <summary>
        /// Every label ends in a space so it can be followed directly by "Calibration". The
        /// exception is Unknown, which gives "All Sub Cals" without one. An unlisted step returns
        /// an empty string.
        /// </summary>
        protected string decodeCurrentCalStep(ALCPartialType currentCalStep)
        {
            string calStepInfo = "";
            switch (currentCalStep)
            {
                case ALCPartialType.ALCOffsetCal:
                    calStepInfo = "ALC Offset ";
                    break;
                case ALCPartialType.MidLevelCal:
                    calStepInfo = "Mid Level ";
                    break;
                case ALCPartialType.PowerLevelCal:
                    calStepInfo = "Power Level ";
                    break;
                case ALCPartialType.LevelPowerCal:
                    calStepInfo = "Level Power ";
                    break;
                case ALCPartialType.ShaperDisable:
                    calStepInfo = "Switch Shaper DAC ";
                    break;
                case ALCPartialType.ALCVerify:
                    calStepInfo = "ALC verify ";
                    break;
                case ALCPartialType.Unknown:
                    calStepInfo = "All Sub Cals";
                    break;
                default:
                    break;
            }
            return calStepInfo;
        }

        // Decode CalBand with both Low and High
        protected string decodeCalBand(LowHighCalBand calBand, out string sensorInfo)
        {
            // Any value other than HighBand is treated as the low band. The out parameter is
            // assigned in every branch, as C# requires, so callers always get a sensor label.
            string calBandStr = "";
            switch (calBand)
            {
                case LowHighCalBand.LowBand:
                    calBandStr = "Low Band ";
                    sensorInfo = "low freq power ";
                    break;

                case LowHighCalBand.HighBand:
                    calBandStr = "High Band ";
                    sensorInfo = "high freq power ";
                    break;
                default:                    
                    calBandStr = "Low Band ";
                    sensorInfo = "low freq power ";
                    break;

            }
            return calBandStr;
        }

        // Decode CalBand with Low, High and Full
        protected string decodeFreqRangeToStr(HardwareCalBand freqRange)
        {
            // Any value other than LowBand or HighBand reads as "Full Band". Unlike the other
            // decoders, these labels have no trailing space.
            string calBand = "";
            switch (freqRange)
            {
                case HardwareCalBand.LowBand:
                    calBand = "Low Band";
                    break;
                case HardwareCalBand.HighBand:
                    calBand = "High Band";
                    break;
                case HardwareCalBand.FullBand:
                    calBand = "Full Band";
                    break;
                default:
                    calBand = "Full Band";
                    break;
            }
            return calBand;
        }

        // Decode FreqRange to LowHighCalBand
        protected LowHighCalBand decodeFreqRange(HardwareCalBand freqRange)
        {
            // FullBand and any other unlisted value fall back to LowBand, so callers always get
            // one of the two bands.
            LowHighCalBand calBand;
            switch (freqRange)
            {
                case HardwareCalBand.LowBand:
                    calBand = LowHighCalBand.LowBand;
                    break;
                case HardwareCalBand.HighBand:
                    calBand = LowHighCalBand.HighBand;
                    break;
                default:
                    calBand = LowHighCalBand.LowBand;
                    break;
            }
            return calBand;
        }

        /// <summary>
        /// Only Unknown and ALCOffsetCal set the description lines. Any other step leaves Descrip1
        /// and Descrip2 as they were.
        /// </summary>
        protected void getDialogDecrip()
        {
            switch (CalStep)
            {
                case ALCPartialType.Unknown:
                    Descrip1 = "ALC Calibration consists of several sub calibrations that ensure accurate output power and overall system";
                    Descrip2 = "stability.";
                    break;
                case ALCPartialType.ALCOffsetCal:
                    Descrip1 = "ALC Offset Cal calculate the forward and reverse DAC values for Log Amp.";
                    Descrip2 = " *** POWER METER IS NOT REQUIRED FOR THIS CAL *** ";
                    break;

                default:
                    break;
            }
        }
		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are disposed only on an explicit dispose. The base class is disposed in
			// either case.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            // 
            // toolStripContainer.ContentPanel
            // 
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
            // BaseALCCalDlg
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
		#endregion
	}
}
