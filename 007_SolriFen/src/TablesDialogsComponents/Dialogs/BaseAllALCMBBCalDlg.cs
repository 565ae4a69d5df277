/*
 * Drives a Windows Forms dialog through an ALC calibration of a modular broadband module and
 * reports its progress and outcome. When SubscribeEvents(true) runs, it attaches handlers to the
 * HardwareCal.ModBBAlcCals events; each handler stores a piece of state such as step, band, port,
 * maximum error, band fault or power meter error. Handlers that touch controls are marshalled onto
 * the UI thread with Invoke. startCal resets that state and then calls the virtual startALCCal,
 * which builds the progress weights that UpdatePercentage later uses. UpdatePercentage turns each
 * sub-calibration's own percentage into one overall bar. UpdateCalStatusLabel turns the stored
 * state into the final status text, so the handlers must have fired before it runs.
 */
using System;
using System.Windows.Forms;
using SolriFen.Utilities;
using BrireZo;
using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Base dialog that derived ALC calibration dialogs extend; they can override startALCCal and
    /// calculateCalWeight to change how the run starts and how the progress bar is split.
    /// </summary>
    public class BaseAllALCMBBCalDlg : BaseHardwareCalDialogControl
    {
        #region member variables
        /// <summary>
        /// Set by the caller; this class itself only hands it to decodeCalPort when a derived
        /// dialog asks for it.
        /// </summary>
        public MTEnum.CalPort Port;
        /// <summary>
        /// Chooses the progress split in calculateCalWeight and the description text in
        /// getDialogDecrip; BaseAlcOffsetOnly gives the whole bar to a single step.
        /// </summary>
        public MTEnum.ALCPartialType CalStep;
        /// <summary>
        /// Default is band 1; this value picks the calType text, whether calculateCalWeight fills
        /// any weights, and whether getDialogDecrip lists Base cals first.
        /// </summary>
        public MTEnum.HardwareCalBand FreqRange = MTEnum.HardwareCalBand.Band1_54G_70GHz;
        /// <summary>
        /// Only matters for band 3 labels: OneTwoFiveGHz shows 125G-145GHz, any other module
        /// (including this default) shows 125G-170GHz.
        /// </summary>
        public MTEnum.ModularBBModule ModType = MTEnum.ModularBBModule.EightGHz;

        /// <summary>
        /// Set by AlcCal_CurrentAlcStepChangeEvent and turned into calPortMessage, calBandMessage
        /// and calStepMessage there.
        /// </summary>
        protected MTEnum.PortNumberEnum currentCalPort;
        protected MTEnum.LowHighCalBand currentCalBand;
        protected MTEnum.ALCPartialType currentCalStep;

        protected MTEnum.PortNumberEnum firstPort;
        protected MTEnum.PortNumberEnum secondPort;

        /// <summary>
        /// These three strings are joined into calStatusLabel by UpdateCalMessage while running,
        /// and again by the final status methods, so each decode method returns text with its own
        /// trailing separator.
        /// </summary>
        protected string calPortMessage = "";
        protected string calBandMessage = "";
        protected string calStepMessage = "";
        /// <summary>
        /// Filled from FreqRange each time events are subscribed.
        /// </summary>
        protected string calType;

        /// <summary>
        /// Index into calWeight of the sub-calibration now running; UpdatePercentage advances it
        /// each time Percentage reaches 100.
        /// </summary>
        protected int CalCounter = 0;
        protected int NumIndividualCal = 2;
        /// <summary>
        /// Number of equal slices calculateCalWeight cuts the bar into; only 1, 2, 3, 4 and 8 are
        /// handled, and any other value leaves calWeight and maxNumCal as they were.
        /// </summary>
        protected int NumRepeatPort = 2;
        /// <summary>
        /// Keeps the reported error with the largest magnitude and its sign, e.g. reports of -0.3
        /// then 0.2 leave -0.3.
        /// </summary>
        protected double MaxError = 0.0;
        protected string AlcVerificationMessage = "";
        protected string Descrip1 = "";
        protected string Descrip2 = "";

        /// <summary>
        /// When true, the next UpdatePercentage call first adds the finished sub-calibration's
        /// share to tempValue, so the base is advanced exactly once per step.
        /// </summary>
        protected bool calculateTempValue = false;
        /// <summary>
        /// Percent of the bar already earned by finished sub-calibrations.
        /// </summary>
        protected double tempValue;
        /// <summary>
        /// Fraction of the bar each sub-calibration fills; eight slots match the largest
        /// NumRepeatPort case that calculateCalWeight handles.
        /// </summary>
        protected double[] calWeight = new double[8];
        protected double[] individualCalWeight = new double[2];
        /// <summary>
        /// Last CalCounter value that still counts as running; once CalCounter passes it,
        /// UpdatePercentage calls allowAbort(false).
        /// </summary>
        protected int maxNumCal = 0;

        /// <summary>
        /// Set by the first max error event, so the final label appends "Max Error" only when at
        /// least one error value was reported.
        /// </summary>
        protected bool IsMaxErrorDisplay = false;

        private bool isPowerMeterError = false;
        protected MTEnum.PowerMeterError powerMeterError;

        /// <summary>
        /// A non-empty value makes UpdateCalStatusLabel report failure with this text ahead of the
        /// normal success or failure wording.
        /// </summary>
        private string ALCBandError = "";
        private string ALCWarningMessage = "";

        private bool isTwoPortPM;

        /// <summary>
        /// Created hidden in InitializeComponent; made visible only by updateALCWarningMessage.
        /// </summary>
        protected Label warningLabel;

        private System.ComponentModel.IContainer components = null;

        protected bool IsPowerMeterError
        {
            set { isPowerMeterError = value; }
            get { return isPowerMeterError; }
        }

        public bool IsTwoPortPM
        {
            set { isTwoPortPM = value; }
            get { return isTwoPortPM; }
        }

        #endregion

        #region properties

        /// <summary>
        /// Looks up HardwareCal.ModBBAlcCals each time it is read; every subscribe, unsubscribe and
        /// CurrentAlcStep read in this class goes through it.
        /// </summary>
        protected AC_MiddleTierPublic.IModularBBAlcCals AlcCals
        {
            get
            {
                return HardwareCal.ModBBAlcCals;
            }
        }

        #endregion

        public BaseAllALCMBBCalDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// With subscribe true, also clears the previous run's messages and recomputes calType
        /// before attaching handlers. The removals with newly built delegates work because
        /// delegates to the same target and method compare equal.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                allowAbort(false);
                resetDisplayMessage();
                calType = decodeFreqRangeToStr(FreqRange);
                AlcCals.CurrentAlcStepChangeEvent += new EventHandler<AC_MiddleTierPublic.AlcStepEventArgs>(AlcCal_CurrentAlcStepChangeEvent);
                AlcCals.PowerMeterErrorEvent += new EventHandler<TwoParamEventArgs<MTEnum.PowerMeterError,MTEnum.DisplayInfoType>>(AlcCal_PowerMeterErrorEvent);
                AlcCals.AlcMaxErrEvent += new System.EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<float, AC_MiddleTierPublic.MTEnum.DisplayInfoType>>(this.AlcCal_AlcMaxErrEvent);
                AlcCals.AlcVerifyFailStatusEvent += new System.EventHandler<AC_MiddleTierPublic.AlcVerifyEventArgs>(AlcCal_AlcVerifyFailStatusEvent);
                AlcCals.AlcPwrLevelBandEvent += new System.EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<AC_MiddleTierPublic.MTEnum.ALCBandEnum, AC_MiddleTierPublic.MTEnum.DisplayInfoType>>(AlcCal_AlcPwrLevelBandEvent);
                AlcCals.AlcWarningEvent += new System.EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<AC_MiddleTierPublic.MTEnum.ALCWarningInfo, AC_MiddleTierPublic.MTEnum.DisplayInfoType>>(AlcCal_AlcWarningEvent);
                AlcCals.AlcDisplayInfoWithDoubleValueEvent += new System.EventHandler<AC_MiddleTierPublic.DisplayInfoOneParamEventArgs<double>>(AlcCal_AlcDisplayInfoWithDoubleValueEvent);
                AlcCals.BandPerformEvent += new EventHandler<AC_MiddleTierPublic.OneParamEventArg<MTEnum.LowHighCalBand>>(BaseALCCalDlg_BandPerformEvent);
            }
            else
            {
                AlcCals.CurrentAlcStepChangeEvent -= new EventHandler<AC_MiddleTierPublic.AlcStepEventArgs>(AlcCal_CurrentAlcStepChangeEvent);
                AlcCals.PowerMeterErrorEvent -= new EventHandler<TwoParamEventArgs<MTEnum.PowerMeterError, MTEnum.DisplayInfoType>>(AlcCal_PowerMeterErrorEvent);
                AlcCals.AlcMaxErrEvent -= new System.EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<float, AC_MiddleTierPublic.MTEnum.DisplayInfoType>>(this.AlcCal_AlcMaxErrEvent);
                AlcCals.AlcVerifyFailStatusEvent -= new System.EventHandler<AC_MiddleTierPublic.AlcVerifyEventArgs>(AlcCal_AlcVerifyFailStatusEvent);
                AlcCals.AlcDisplayInfoWithDoubleValueEvent -= new System.EventHandler<AC_MiddleTierPublic.DisplayInfoOneParamEventArgs<double>>(AlcCal_AlcDisplayInfoWithDoubleValueEvent);
                AlcCals.AlcPwrLevelBandEvent -= new System.EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<AC_MiddleTierPublic.MTEnum.ALCBandEnum, AC_MiddleTierPublic.MTEnum.DisplayInfoType>>(AlcCal_AlcPwrLevelBandEvent);
                AlcCals.AlcWarningEvent -= new System.EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<AC_MiddleTierPublic.MTEnum.ALCWarningInfo, AC_MiddleTierPublic.MTEnum.DisplayInfoType>>(AlcCal_AlcWarningEvent);
                AlcCals.BandPerformEvent -= new EventHandler<AC_MiddleTierPublic.OneParamEventArg<MTEnum.LowHighCalBand>>(BaseALCCalDlg_BandPerformEvent);
            }
        }

        /// <summary>
        /// An out-of-range status shows a blocking error box; every other status becomes red
        /// warning text. Invoke is synchronous, so the raising thread waits until the UI work
        /// (including the user closing the box) finishes.
        /// </summary>
        private void AlcCal_AlcDisplayInfoWithDoubleValueEvent(object sender, AC_MiddleTierPublic.DisplayInfoOneParamEventArgs<double> e)
        {
            if (e.StatusType == MTEnum.DspStatusType.CalCanNotFinishOutOfRange)
            {
                MethodInvoker showOutOfRange = delegate { MessageBox.Show(this, e.Msg + ".  Calibration will be terminated.", "Out Of Range", MessageBoxButtons.OK, MessageBoxIcon.Error); };
                if (this.InvokeRequired)
                    this.Invoke(showOutOfRange);
                else
                    showOutOfRange();
            }
            else
            {
                ALCWarningMessage = "Warning: " + e.Msg;
                if (this.InvokeRequired)
                    this.Invoke(new MethodInvoker(updateALCWarningMessage));
                else
                    updateALCWarningMessage();
            }
        }

        /// <summary>
        /// Only records the failing sub-band text for UpdateCalStatusLabel and touches no control,
        /// so no UI thread marshalling is needed; an unlisted value clears any earlier band error.
        /// Arg2 is ignored.
        /// </summary>
        private void AlcCal_AlcPwrLevelBandEvent(object sender, AC_MiddleTierPublic.TwoParamEventArgs<AC_MiddleTierPublic.MTEnum.ALCBandEnum, AC_MiddleTierPublic.MTEnum.DisplayInfoType> e)
        {
            switch (e.Arg1)
            {
                case AC_MiddleTierPublic.MTEnum.ALCBandEnum.SixtyKToTwoHundredK:
                    ALCBandError = "Hardware problem at Low Band(70kHz+ to 200kHz)";
                    break;
                case AC_MiddleTierPublic.MTEnum.ALCBandEnum.TwoHundredKToFiveM:
                    ALCBandError = "Hardware problem at Low Band(200kHz+ to 3MHz)";
                    break;
                case AC_MiddleTierPublic.MTEnum.ALCBandEnum.FiveMToTenM:
                    ALCBandError = "Hardware problem at Low Band(3MHz+ to 10MHz)";
                    break;
                case AC_MiddleTierPublic.MTEnum.ALCBandEnum.TenGToThirteenG:
                    ALCBandError = "Hardware problem at High Band(10GHz+ to 13GHz)";
                    break;
                case AC_MiddleTierPublic.MTEnum.ALCBandEnum.TenMToFiftyM:
                    ALCBandError = "Hardware problem at High Band(10MHz+ to 50MHz)";
                    break;
                case AC_MiddleTierPublic.MTEnum.ALCBandEnum.ThirteenGToSixteenG:
                    ALCBandError = "Hardware problem at High Band(13GHz+ to 16GHz)";
                    break;
                case AC_MiddleTierPublic.MTEnum.ALCBandEnum.OnePointFiveGToTwoPointFiveG:
                    ALCBandError = "Hardware problem at High Band(1.5GHz+ to 2.5GHz)";
                    break;
                case AC_MiddleTierPublic.MTEnum.ALCBandEnum.SixteenGToTwentyG:
                    ALCBandError = "Hardware problem at High Band(16GHz+ to 20GHz)";
                    break;
                case AC_MiddleTierPublic.MTEnum.ALCBandEnum.TwentyGToTwentySevenG:
                    ALCBandError = "Hardware problem at High Band(20GHz+ to 27GHz)";
                    break;
                case AC_MiddleTierPublic.MTEnum.ALCBandEnum.TwoPointFiveToThreePointOneSevenFiveG:
                    ALCBandError = "Hardware problem at High Band(2.5GHz+ to 3.175GHz)";
                    break;
                case AC_MiddleTierPublic.MTEnum.ALCBandEnum.TwentySevenGToThirtyThreeG:
                    ALCBandError = "Hardware problem at High Band(27GHz+ to 33GHz)";
                    break;
                case AC_MiddleTierPublic.MTEnum.ALCBandEnum.ThreeToFiveG:
                    ALCBandError = "Hardware problem at High Band(3.175GHz+ to 5GHz)";
                    break;
                case AC_MiddleTierPublic.MTEnum.ALCBandEnum.ThirtyThreeGToThirtyEightG:
                    ALCBandError = "Hardware problem at High Band(33GHz+ to 38GHz)";
                    break;
                case AC_MiddleTierPublic.MTEnum.ALCBandEnum.ThirtyEightGToFortyG:
                    ALCBandError = "Hardware problem at High Band(38GHz+ to 40GHz)";
                    break;
                case AC_MiddleTierPublic.MTEnum.ALCBandEnum.FortyGToFiftyG:
                    ALCBandError = "Hardware problem at High Band(40GHz+ to 50GHz)";
                    break;
                case AC_MiddleTierPublic.MTEnum.ALCBandEnum.FiftyGToSixtyG:
                    ALCBandError = "Hardware problem at High Band(50GHz+ to 60GHz)";
                    break;
                case AC_MiddleTierPublic.MTEnum.ALCBandEnum.FiveGToSixPointFiveG:
                    ALCBandError = "Hardware problem at High Band(5GHz+ to 6.5GHz)";
                    break;
                case AC_MiddleTierPublic.MTEnum.ALCBandEnum.PointFiveGToOnePointFiveG:
                    ALCBandError = "Hardware problem at High Band(500MHz+ to 1.5GHz)";
                    break;
                case AC_MiddleTierPublic.MTEnum.ALCBandEnum.FiftyMToPointFiveG:
                    ALCBandError = "Hardware problem at High Band(50MHz+ to 500MHz)";
                    break;
                case AC_MiddleTierPublic.MTEnum.ALCBandEnum.SixtyGToSixtySevenG:
                    ALCBandError = "Hardware problem at High Band(60GHz+ to 67GHz)";
                    break;
                case AC_MiddleTierPublic.MTEnum.ALCBandEnum.SixPointFiveGToEightG:
                    ALCBandError = "Hardware problem at High Band(6.5GHz+ to 8GHz)";
                    break;
                case AC_MiddleTierPublic.MTEnum.ALCBandEnum.SixtySevenGToSeventyG:
                    ALCBandError = "Hardware problem at High Band(67GHz+ to 70GHz)";
                    break;
                case AC_MiddleTierPublic.MTEnum.ALCBandEnum.EightGToTenG:
                    ALCBandError = "Hardware problem at High Band(8GHz+ to 10GHz)";
                    break;
                default:
                    ALCBandError = "";
                    break;
            }
        }

        /// <summary>
        /// Refreshes only the stored band text; the status label shows it the next time
        /// UpdateCalMessage or a final status method runs. The sensor text returned by
        /// decodeCalBand is discarded.
        /// </summary>
        private void BaseALCCalDlg_BandPerformEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<MTEnum.LowHighCalBand> e)
        {
            currentCalBand = e.Arg1;
			string sensorInfo;
			calBandMessage = decodeCalBand(currentCalBand, out sensorInfo);
        }

        /// <summary>
        /// Only the cross-band warning produces text; any other value clears the message, but
        /// updateALCWarningMessage still makes the label visible, now empty.
        /// </summary>
        private void AlcCal_AlcWarningEvent(object sender, AC_MiddleTierPublic.TwoParamEventArgs<AC_MiddleTierPublic.MTEnum.ALCWarningInfo, AC_MiddleTierPublic.MTEnum.DisplayInfoType> e)
        {
            AC_MiddleTierPublic.MTEnum.ALCWarningInfo arg1 = e.Arg1;
            if (arg1 == AC_MiddleTierPublic.MTEnum.ALCWarningInfo.eALCCrossBand)
                ALCWarningMessage = "Warning: Power gap found between bands.  Calibration maybe inaccurate.";
            else
                ALCWarningMessage = "";

            if (this.InvokeRequired)
                this.Invoke(new MethodInvoker(updateALCWarningMessage));
            else
                updateALCWarningMessage();
        }

        /// <summary>
        /// Touches a control, so callers reach it through Invoke when off the UI thread.
        /// </summary>
        private void updateALCWarningMessage()
        {
            warningLabel.Visible = true;
            warningLabel.Text = ALCWarningMessage;
        }

        /// <summary>
        /// The event details are not used; the fixed text appears only in the failure label, and
        /// only when a max error was also reported.
        /// </summary>
        private void AlcCal_AlcVerifyFailStatusEvent(object sender, AC_MiddleTierPublic.AlcVerifyEventArgs e)
        {
            AlcVerificationMessage = "ALC Verification Failed";
        }

        /// <summary>
        /// Compares magnitudes but stores the signed value, so the largest deviation in either
        /// direction wins.
        /// </summary>
        private void AlcCal_AlcMaxErrEvent(object sender, TwoParamEventArgs<float, MTEnum.DisplayInfoType> e)
        {
            if (Math.Abs(e.Arg1) > Math.Abs(MaxError))
            {
                MaxError = e.Arg1;
            }
            IsMaxErrorDisplay = true;
        }

        /// <summary>
        /// Stores the error first so the marshalled displayPowerMeterErrorMessage, which takes no
        /// arguments, can read it.
        /// </summary>
        private void AlcCal_PowerMeterErrorEvent(object sender, TwoParamEventArgs<MTEnum.PowerMeterError,MTEnum.DisplayInfoType> e)
        {
            powerMeterError = e.Arg1;
            if (this.InvokeRequired)
                this.Invoke(new MethodInvoker(displayPowerMeterErrorMessage));
            else
                displayPowerMeterErrorMessage();
        }

        /// <summary>
        /// Only PowerMeterNotFound and PowerSensorOutOfRange show a box, but any error value still
        /// sets IsPowerMeterError. That flag makes the final label read "Power Meter Query Failed"
        /// instead of a success or failure result.
        /// </summary>
        private void displayPowerMeterErrorMessage()
        {
            switch (powerMeterError)
            {
                case MTEnum.PowerMeterError.PowerMeterNotFound:
                    MessageBox.Show(this, "Power meter was not detected.  Calibration will be terminated.", "Power Meter Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case MTEnum.PowerMeterError.PowerSensorOutOfRange:
                    MessageBox.Show(this, "Power sensor was out of range. Calibration will be terminated.", "Power Sensor Out of Range", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
            allowAbort(false);
            IsPowerMeterError = true;
        }

        /// <summary>
        /// Rebuilds all three message parts before updating the label so the status line never
        /// mixes old and new step, port and band text.
        /// </summary>
        private void AlcCal_CurrentAlcStepChangeEvent(object sender, AC_MiddleTierPublic.AlcStepEventArgs e)
        {
            currentCalPort = e.Port;
            currentCalBand = e.Band;
            currentCalStep = e.AlcStep;
            calStepMessage = decodeCurrentCalStep(currentCalStep);
            calPortMessage = decodeCurrentCalPort(currentCalPort);
            string sensorInfo;
            calBandMessage = decodeCalBand(currentCalBand, out sensorInfo);
            if (this.InvokeRequired)
                this.Invoke(new MethodInvoker(UpdateCalMessage));
            else
                UpdateCalMessage();
        }

        /// <summary>
        /// Hides warningLabel as well as clearing the texts, so a warning from an earlier run does
        /// not carry into a new one.
        /// </summary>
        private void resetDisplayMessage()
        {
            AlcVerificationMessage = "";
            ALCBandError = "";
            ALCWarningMessage = "";
            warningLabel.Visible = false;
        }

        /// <summary>
        /// Clears every per-run value before startALCCal, so counters, max error and error flags
        /// from an earlier run cannot leak into the progress bar or the final label. A user cancel
        /// calls allowAbort(true), a missing power meter shows a box, and other system error codes
        /// are only logged. An argument exception is reported as needing a two-sensor meter. The
        /// finally block sets SendCommit whether or not the run threw.
        /// </summary>
        protected override void startCal()
        {
            try
            {
                CalCounter = 0;
                resetDisplayMessage();
                IsMaxErrorDisplay = false;
                IsPowerMeterError = false;
                MaxError = 0.0;

                startALCCal();
            }
            catch (AC_MiddleTierPublic.VNAException.VNASystemException ex)
            {
                switch (ex.ErrorCode)
                {
                    case AC_MiddleTierPublic.VNAException.ExceptionEnum.userCancel:
                        allowAbort(true);
                        break;
                    case AC_MiddleTierPublic.VNAException.ExceptionEnum.PowerMeterNotFound:
                        MessageBox.Show(this, "Power meter was not detected.  Calibration will be terminated.", "Power Meter Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        allowAbort(false);
                        break;
                    default:
                        WriteErrorToEventLog("Error When Trigger ALC Cal:" + ex.ToString());
                        break;
                }
            }
            catch (AC_MiddleTierPublic.VNAException.VNAArgumentException ex)
            {
                WriteErrorToEventLog("Error When Trigger ALC Cal" + ex.ToString());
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
        /// The base version only prepares progress tracking; setting calculateTempValue makes the
        /// first UpdatePercentage call start tempValue at 0.
        /// </summary>
        protected virtual void startALCCal()
        {
            CalCounter = 0;
            calculateTempValue = true;
            calculateCalWeight();
        }

        /// <summary>
        /// Parts are joined with no added spaces because each decoded part carries its own trailing
        /// space or ", ".
        /// </summary>
        private void UpdateCalMessage()
        {
            calStatusLabel.Text = "Calibrating " + calBandMessage + calPortMessage + calStepMessage + "...";
        }

        /// <summary>
        /// Overall bar equals tempValue plus Percentage scaled by the current step's weight. With
        /// two weights of 0.5, Percentage 40 at CalCounter 0 gives 20. At 100 it gives 50, and
        /// CalCounter moves to 1. The next call sets tempValue to 50, so Percentage 60 gives 80.
        /// Convert.ToInt16 rounds to the nearest integer. Any exception, such as CalCounter running
        /// past the array, is logged instead of thrown.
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
                        tempValue = tempValue + (calWeight[CalCounter - 1] * 100);
                    }
                }
                calculateTempValue = false;
                calProgressBar.Value = (int)Convert.ToInt16(tempValue + (double)(Percentage * calWeight[CalCounter]));
                percentageLabel.Text = calProgressBar.Value + " %";
                // A step counts as finished only when Percentage is exactly 100.
                if (Percentage == 100)
                {
                    // CalCounter keeps advancing up to maxNumCal + 1; with maxNumCal 2 it goes 0,
                    // 1, 2, 3, and only the move to 3 calls allowAbort(false).
                    if (CalCounter <= maxNumCal)
                    {
                        CalCounter++;
                        calculateTempValue = true;
                    }
                    if (CalCounter > maxNumCal)
                    {
                        allowAbort(false);
                    }
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }
        }

        /// <summary>
        /// Both individual weights are 1.0, so every slice is the same size: for NumRepeatPort 4,
        /// slots 0 to 3 each get 0.25 and the bar reaches 100 after four steps. When FreqRange is
        /// not one of the four handled bands, nothing is written.
        /// </summary>
        protected virtual void calculateCalWeight()
        {
            individualCalWeight[0] = 1.0;
            individualCalWeight[1] = 1.0;

            if (CalStep == MTEnum.ALCPartialType.BaseAlcOffsetOnly)
            {
                calWeight[0] = 1.0;
                maxNumCal = 1;
            }
            else
            {
                if (FreqRange == MTEnum.HardwareCalBand.Band1_54G_70GHz || FreqRange == MTEnum.HardwareCalBand.Band2_70G_125GHz ||
                    FreqRange == MTEnum.HardwareCalBand.Band3 || FreqRange == MTEnum.HardwareCalBand.Band4)
                {
                    // With one repeat both slots get the full weight of 1.0, but maxNumCal is 1.
                    if (NumRepeatPort == 1)
                    {
                        calWeight[0] = (double)individualCalWeight[0];
                        calWeight[1] = (double)individualCalWeight[1];
                        maxNumCal = 1;
                    }
                    else if (NumRepeatPort == 2)
                    {
                        calWeight[0] = (double)individualCalWeight[0] / 2.0;
                        calWeight[1] = (double)individualCalWeight[1] / 2.0;
                        maxNumCal = 2;
                    }
                    else if (NumRepeatPort == 3)
                    {
                        calWeight[0] = (double)individualCalWeight[0] / 3.0;
                        calWeight[1] = (double)individualCalWeight[1] / 3.0;
                        calWeight[2] = (double)individualCalWeight[0] / 3.0;
                        maxNumCal = 3;
                    }
                    else if (NumRepeatPort == 4)
                    {
                        calWeight[0] = (double)individualCalWeight[0] / 4.0;
                        calWeight[1] = (double)individualCalWeight[1] / 4.0;
                        calWeight[2] = (double)individualCalWeight[0] / 4.0;
                        calWeight[3] = (double)individualCalWeight[1] / 4.0;
                        maxNumCal = 4;
                    }
                    else if (NumRepeatPort == 8)
                    {
                        calWeight[0] = (double)individualCalWeight[0] / 8.0;
                        calWeight[1] = (double)individualCalWeight[1] / 8.0;
                        calWeight[2] = (double)individualCalWeight[0] / 8.0;
                        calWeight[3] = (double)individualCalWeight[1] / 8.0;
                        calWeight[4] = (double)individualCalWeight[0] / 8.0;
                        calWeight[5] = (double)individualCalWeight[1] / 8.0;
                        calWeight[6] = (double)individualCalWeight[0] / 8.0;
                        calWeight[7] = (double)individualCalWeight[1] / 8.0;
                        maxNumCal = 8;
                    }

                }
            }
        }

        /// <summary>
        /// Reports in priority order: a power meter error first, then a recorded band error, then
        /// the normal success or failure text. Both branches of the band test call the same method.
        /// allowAbort(false) runs in every case.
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
                if (FreqRange == MTEnum.HardwareCalBand.Band1_54G_70GHz || FreqRange == MTEnum.HardwareCalBand.Band2_70G_125GHz ||
                    FreqRange == MTEnum.HardwareCalBand.Band3 || FreqRange == MTEnum.HardwareCalBand.Band4)
                {
                    UpdateAllOtherCalStatus();
                }
                else
                {
                    UpdateAllOtherCalStatus();
                }
            }

            allowAbort(false);
            
        }

        /// <summary>
        /// Text is fixed; the specific PowerMeterError value was already shown in the message box.
        /// </summary>
        protected void UpdatePowerMeterErrorStatusLabel()
        {
            calStatusLabel.Text = "Power Meter Query Failed";
        }

        /// <summary>
        /// Only Successful and Failed change the label; any other CalStatus leaves the running text
        /// in place. The success text omits the step name, while the failure text includes the step
        /// and any verification failure text. MaxError is formatted by UnitConversion with the ALC
        /// terminator.
        /// </summary>
        protected void UpdateAllOtherCalStatus()
        {
            switch (CalStatus)
            {
                case AC_MiddleTierPublic.MTEnum.CalStatus.Successful:
                    if (IsMaxErrorDisplay)
                    {
                        calStatusLabel.Text = calBandMessage + calPortMessage + "Calibration Succeeded." + "    Max Error: " + AC_MiddleTierPublic.Utilities.UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(MaxError, AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.ALC);
                    }
                    else
                    {
                        calStatusLabel.Text = calBandMessage + calPortMessage + "Calibration Succeeded.";
                    }

                    
                    break;
                case AC_MiddleTierPublic.MTEnum.CalStatus.Failed:
                    if (IsMaxErrorDisplay)
                    {
                        calStatusLabel.Text = calBandMessage + calPortMessage + calStepMessage + "Calibration Failed.  " + AlcVerificationMessage + "  Max Error: " + AC_MiddleTierPublic.Utilities.UnitConversion.GetAppropDisplayValueAndUnitsTrimZeroAppendWPredefinedDecimalPlaces(MaxError, AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.ALC);
                    }
                    else
                    {
                        calStatusLabel.Text = calBandMessage + calPortMessage + calStepMessage + "Calibration Failed.";
                    }
                    break;
            }
        }

        /// <summary>
        /// Step-only variant of the final status text with no band, port or max error.
        /// </summary>
        protected void UpdateALCCalStatus()
        {
            switch (CalStatus)
            {
                case AC_MiddleTierPublic.MTEnum.CalStatus.Successful:
                    calStatusLabel.Text = calStepMessage + " Calibration Succeeded.";
                    break;
                case AC_MiddleTierPublic.MTEnum.CalStatus.Failed:
                    calStatusLabel.Text = calStepMessage + " Calibration Failed.";
                    break;
            }
        }

        /// <summary>
        /// Each label ends in a space so it can be joined directly; an unlisted port gives an empty
        /// string.
        /// </summary>
        protected string decodeCurrentCalPort(MTEnum.PortNumberEnum currentCalPort)
        {
            string strCurrentCalPort = "";
            switch (currentCalPort)
            {
                case MTEnum.PortNumberEnum.Port1:
                    strCurrentCalPort = "Port 1 ";
                    break;
                case MTEnum.PortNumberEnum.Port2:
                    strCurrentCalPort = "Port 2 ";
                    break;
                case MTEnum.PortNumberEnum.Port3:
                    strCurrentCalPort = "Port 3 ";
                    break;
                case MTEnum.PortNumberEnum.Port4:
                    strCurrentCalPort = "Port 4 ";
                    break;
            }
            return strCurrentCalPort;
        }

        /// <summary>
        /// Maps the CalPort setting to a PortNumberEnum; an unlisted value falls back to Port1.
        /// </summary>
        protected MTEnum.PortNumberEnum decodeCalPort(MTEnum.CalPort port)
        {
            MTEnum.PortNumberEnum portNumber = MTEnum.PortNumberEnum.Port1;
            switch (port)
            {
                case MTEnum.CalPort.FPort1:
                    portNumber = MTEnum.PortNumberEnum.Port1;
                    break;
                case MTEnum.CalPort.FPort2:
                    portNumber = MTEnum.PortNumberEnum.Port2;
                    break;
                case MTEnum.CalPort.FPort3:
                    portNumber = MTEnum.PortNumberEnum.Port3;
                    break;
                case MTEnum.CalPort.FPort4:
                    portNumber = MTEnum.PortNumberEnum.Port4;
                    break;
            }
            return portNumber;
        }

        /// <summary>
        /// An unlisted step gives an empty string, so the status line simply omits the step part.
        /// </summary>
        protected string decodeCurrentCalStep(MTEnum.ALCPartialType currentCalStep)
        {
            string strCurrentCalStep = "";
            switch (currentCalStep)
            {
                case MTEnum.ALCPartialType.BaseAlcOffsetOnly:
                    strCurrentCalStep = "ALC Offset ";
                    break;
                case MTEnum.ALCPartialType.BaseMidLevelOnly:
                    strCurrentCalStep = "Mid Level ";
                    break;
                case MTEnum.ALCPartialType.BasePowerLevelOnly:
                    strCurrentCalStep = "Power Level ";
                    break;
                case MTEnum.ALCPartialType.BaseSlopeLevelOnly:
                    strCurrentCalStep = "Level Power ";
                    break;
                case MTEnum.ALCPartialType.BaseSwitchableOnly:
                    strCurrentCalStep = "Switch Shaper DAC ";
                    break;
                case MTEnum.ALCPartialType.AlcVerifyOnly:
                    strCurrentCalStep = "ALC verify ";
                    break;
                case MTEnum.ALCPartialType.AlcCalOnly:
                    strCurrentCalStep = "All Sub Cals";
                    break;
                case MTEnum.ALCPartialType.Source2OnPort1Only:
                    strCurrentCalStep = "Source 2 on Port 1 Cals";
                    break;


            }
            return strCurrentCalStep;
        }

        /// <summary>
        /// Reads the live CurrentAlcStep from AlcCals each call; any value other than IF or RF
        /// yields "Base ".
        /// </summary>
        protected string decodeCurrentAlc()
        {
            string strCurrentAlc = "Base ";
            switch (AlcCals.CurrentAlcStep)
            {
                case MTEnum.ModularBBAlcEnum.Bases:
                    strCurrentAlc = "Base ";
                    break;
                case MTEnum.ModularBBAlcEnum.IF:
                    strCurrentAlc = "IF ";
                    break;
                case MTEnum.ModularBBAlcEnum.RF:
                    strCurrentAlc = "RF ";
                    break;
            }
            return strCurrentAlc;
        }

        /// <summary>
        /// While the current ALC step is Bases, the four bands collapse to "Low Band" or "High
        /// Band"; otherwise each gets its numbered range. For example, IF with Band3_650M_20G and
        /// module OneTwoFiveGHz returns "IF Band 3 [125G-145GHz] , ". sensorInfo is assigned on
        /// every path, as an out parameter requires.
        /// </summary>
        protected string decodeCalBand(MTEnum.LowHighCalBand calBand, out string sensorInfo)
        {
            string strCalBandInfo = "";
            string strCurrentAlc = decodeCurrentAlc();

            switch (calBand)
            {
                case MTEnum.LowHighCalBand.Band1_60K_2G:
                    if (AlcCals.CurrentAlcStep == MTEnum.ModularBBAlcEnum.Bases)
                    {
                        strCalBandInfo = "Low Band";
                        sensorInfo = "low band ";
                    }
                    else
                    {
                        strCalBandInfo = "Band 1 [54G-70GHz]";
                        sensorInfo = "band 1 ";
                    }
                    break;
                case MTEnum.LowHighCalBand.Band2_2G_6G:
                    if (AlcCals.CurrentAlcStep == MTEnum.ModularBBAlcEnum.Bases)
                    {
                        strCalBandInfo = "High Band";
                        sensorInfo = "high band ";
                    }
                    else
                    {
                        strCalBandInfo = "Band 2 [70G-125GHz] ";
                        sensorInfo = "band 2 ";
                    }
                    break;
                case MTEnum.LowHighCalBand.Band3_650M_20G:
                    if (AlcCals.CurrentAlcStep == MTEnum.ModularBBAlcEnum.Bases)
                    {
                        strCalBandInfo = "High Band";
                        sensorInfo = "high band ";
                    }
                    else
                    {
                        if (ModType == MTEnum.ModularBBModule.OneTwoFiveGHz)
                            strCalBandInfo = "Band 3 [125G-145GHz] ";
                        else
                            strCalBandInfo = "Band 3 [125G-170GHz] ";
                        sensorInfo = "band 3 ";
                    }
                    break;
                case MTEnum.LowHighCalBand.Band4_GreaterThan5G:
                    if (AlcCals.CurrentAlcStep == MTEnum.ModularBBAlcEnum.Bases)
                    {
                        strCalBandInfo = "High Band";
                        sensorInfo = "high band ";
                    }
                    else
                    {
                        strCalBandInfo = "Band 4 [170G-225GHz] ";
                        sensorInfo = "band 4 ";
                    }
                    break;
                default:
                    strCalBandInfo = "Band 1 [54G-70GHz] ";
                    sensorInfo = "band 1 ";
                    break;
            }
            return strCurrentAlc + strCalBandInfo + ", ";
        }

        /// <summary>
        /// Same ranges as decodeCalBand, but without the ALC prefix or trailing comma; an unlisted
        /// band falls back to band 1 text.
        /// </summary>
        protected string decodeFreqRangeToStr(MTEnum.HardwareCalBand freqRange)
        {
            string strFreqRange = "";
            switch (freqRange)
            {
                case MTEnum.HardwareCalBand.Band1_54G_70GHz:
                    strFreqRange = "Band 1[54G-70GHz]";
                    break;
                case MTEnum.HardwareCalBand.Band2_70G_125GHz:
                    strFreqRange = "Band 2[70G-125GHz]";
                    break;
                case MTEnum.HardwareCalBand.Band3:
                    if (ModType == MTEnum.ModularBBModule.OneTwoFiveGHz)
                        strFreqRange = "Band 3[125G-145GHz]";
                    else
                        strFreqRange = "Band 3[125G-170GHz]";
                    break;
                case MTEnum.HardwareCalBand.Band4:
                    strFreqRange = "Band 4[170G-225GHz]";
                    break;
                default:
                    strFreqRange = "Band 1[54G-70GHz]";
                    break;
            }
            return strFreqRange;
        }

        /// <summary>
        /// Converts the hardware band setting into the band value that the calibration events
        /// report; an unlisted band maps to the first one.
        /// </summary>
        protected MTEnum.LowHighCalBand decodeFreqRange(MTEnum.HardwareCalBand freqRange)
        {
            MTEnum.LowHighCalBand lowHighCalBand;
            switch (freqRange)
            {
                case MTEnum.HardwareCalBand.Band1_54G_70GHz:
                    lowHighCalBand = MTEnum.LowHighCalBand.Band1_60K_2G;
                    break;
                case MTEnum.HardwareCalBand.Band2_70G_125GHz:
                    lowHighCalBand = MTEnum.LowHighCalBand.Band2_2G_6G;
                    break;
                case MTEnum.HardwareCalBand.Band3:
                    lowHighCalBand = MTEnum.LowHighCalBand.Band3_650M_20G;
                    break;
                case MTEnum.HardwareCalBand.Band4:
                    lowHighCalBand = MTEnum.LowHighCalBand.Band4_GreaterThan5G;
                    break;
                default:
                    lowHighCalBand = MTEnum.LowHighCalBand.Band1_60K_2G;
                    break;
            }
            return lowHighCalBand;
        }

        /// <summary>
        /// Only AlcCalOnly writes the descriptions; for any other step Descrip1 and Descrip2 keep
        /// their earlier values. Band 1 lists Base cals ahead of IF and RF; other bands start at
        /// IF. Descrip2 begins with "stability." because it continues the sentence started in
        /// Descrip1.
        /// </summary>
        protected void getDialogDecrip()
        {
            string tempStr;
            switch (CalStep)
            {
                case MTEnum.ALCPartialType.AlcCalOnly:
                    Descrip1 = "ALC Calibration consists of several sub calibrations that ensure accurate output power and overall system";
                    tempStr = "";
                    
                    if (FreqRange == MTEnum.HardwareCalBand.Band1_54G_70GHz)
                    {
                        tempStr = "Sequence of cals will be as such: 1)Base Cals,2)IF Cals, 3)RF Cals.";
                    }
                    else
                    {
                        tempStr = "Sequence of cals will be as such: 1)IF Cals, 2)RF Cals.";
                    }
                    Descrip2 = "stability." + tempStr;
                    break;
            }
        }

        /// <summary>
        /// Releases the designer component container, then lets the base dialog release its own
        /// resources.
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
        /// Must run in the constructor before SubscribeEvents, because resetDisplayMessage and
        /// updateALCWarningMessage use warningLabel. The label starts hidden and red and is added
        /// to scrollablePanel. Each SetChildIndex(…, 0) moves that control to the front, so the
        /// last one set, closeButton, ends up front-most.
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
            // BaseAllALCMBBCalDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(472, 258);
            this.DialogName = "BaseAllALCMBBCalDlg";
            this.Name = "BaseAllALCMBBCalDlg";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);

        }

    }
}
