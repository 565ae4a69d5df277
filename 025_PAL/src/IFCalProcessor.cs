/*
 * Runs an IF gain calibration as a state machine that its caller steps through. For each of three
 * IF settings, the low band and then the high band go through three captures: all channels at low
 * gain, mostly high gain, and B1 low with A1 high. Each Step assignment rewrites the shared
 * digitizer configuration and hands it to the parent bridge. The caller captures, passes the
 * output to AccumulateData, then calls TriggerNextStep, and at GenerateCoefficients the band's
 * gains are copied into the coefficient table. Completion or abort signals an AutoResetEvent, and
 * progress is raised through an event.
 */
using System;
using System.Linq;
using AC_MiddleTierPublic;
using RalleRa;
using CenterSpace.NMath.Core;
using System.Threading;

namespace PAL
{
    internal class IFCalProcessor : IIFCalProcessor
    {
        #region Private Members
        /// <summary>
        /// The parent supplies the frequency plan table and filter threshold at construction, and
        /// it receives the digitizer configuration in ConfigFreqPlan.
        /// </summary>
        private PALBridge parent;
        /// <summary>
        /// One store per band holds the raw captures and the gains derived from them. ActiveStorage
        /// picks between the two by cBand, so CBand must already be correct when AccumulateData
        /// runs.
        /// </summary>
        private IIFCalStorage lowBand;
        private IIFCalStorage highBand;
        private PALEnums.IFFreqEnum ifFreq;
        private PALEnums.HighLowBand cBand;
        
        /// <summary>
        /// Created lazily in StartCal and kept across runs. GenerateCoefficients fills it one IF
        /// setting and band at a time.
        /// </summary>
        private IGainRangingCoefficients gaincoeffs;
        /// <summary>
        /// A single configuration object that every step mutates before it is handed to the parent.
        /// </summary>
        private IProgrammedDigitizerConfig programmedConfig;
        private IHardwareIFBoardParameters ifBoardParams;
        private PALEnums.IFCalSequencePerBand step;
        /// <summary>
        /// Signalled on completion or abort. As an AutoResetEvent it releases one waiter per Set.
        /// Every Set is guarded by IsClosed so that a disposed handle is not used.
        /// </summary>
        private AutoResetEvent calCompleteEvent;
        private float percentageComplete = 0;
        private bool lastCalCompleted = false;
        private bool abortIFCal = false;

        /// <summary>
        /// These defaults match the Freq1 case in the IfFreq setter.
        /// </summary>
        private double rcvrFreq = 11.0e7;

        private uint numberOfSamples = 39600;

        private event EventHandler<OneParamEventArg<float>> IFCalPercentageEvt;
        #endregion

        #region Public properties
        /// <summary>
        /// The explicit accessors keep the delegate private, so only this class raises it, through
        /// PercentageComplete.
        /// </summary>
        public event EventHandler<OneParamEventArg<float>> IFCalPercentageEvent
        {
            add 
            {
                this.IFCalPercentageEvt += value;
            }
            remove
            {
                this.IFCalPercentageEvt -= value;
            }
        }    

        public float PercentageComplete
        {
            get { return this.percentageComplete; }
            set {
                // Every assignment, including the += in Step, raises the event with the new value.
                // StartCal writes the field directly, so its reset to 0 is not reported.
                percentageComplete = value;
                if (this.IFCalPercentageEvt != null)
                {
                    this.IFCalPercentageEvt(this, new OneParamEventArg<float>(this.percentageComplete));
                }
            }
        }

        /// <summary>
        /// The IfFreq setter overwrites this on every frequency change, and SetToNewFreq sets
        /// IfFreq just before ConfigFreq reads it. A value set here during a run is therefore
        /// replaced.
        /// </summary>
        public uint NumberOfSamples
        {
            get { return this.numberOfSamples; }
            set { this.numberOfSamples = value; }
        }

        private IIFCalStorage ActiveStorage
        {
            get { return cBand == PALEnums.HighLowBand.HighBand ? this.highBand : this.lowBand; }
        }

        //this is where the PAL should pass in the capturesize info to the Receiver Driver
        private void ConfigFreqPlan()
        {
            parent.ConfigureFreqPlanForIFCal(MTEnum.ChannelEnum.m_Gammadion, programmedConfig);
        }

        /// <summary>
        /// Setting Step records it and applies that step's configuration. While an abort is
        /// pending, assignments are ignored completely.
        /// </summary>
        public PALEnums.IFCalSequencePerBand Step
        {
            get { return this.step; }
            set {
                if (!this.abortIFCal)
                {
                    this.step = value;
                    switch (this.step)
                    {
                        case PALEnums.IFCalSequencePerBand.ConfigFreq:
                            this.ConfigureFreq();
                            // Progress restarts for each IF setting at a base of the enum value ×
                            // 33; an enum value of 2 gives 66. From there, each later step adds 4:
                            // 16 per band and 32 per IF setting.
                            this.PercentageComplete = this.GetPercentageBaseOnIF();
                            break;

                        case PALEnums.IFCalSequencePerBand.CollectLowGain:
                            this.ConfigureToCollectionLowGain();
                            this.PercentageComplete += 4;
                            // The gain layout is written before this push, so the parent receives
                            // the new gains for this capture.
                            this.ConfigFreqPlan();
                            break;

                        case PALEnums.IFCalSequencePerBand.CollectHighGain:
                            this.ConfigureToCollectHighGain();
                            this.PercentageComplete += 4;
                            this.ConfigFreqPlan();
                            break;

                        case PALEnums.IFCalSequencePerBand.CollectB1LowGainA1HighGain:
                            this.ConfigureToCollectB1LowGainA1HighGain();
                            this.PercentageComplete += 4;
                            this.ConfigFreqPlan();
                            break;

                        case PALEnums.IFCalSequencePerBand.GenerateCoefficients:
                            this.PercentageComplete += 4;
                            this.GenerateCoefficients();
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns without doing anything if the event has been disposed. Otherwise it clears
        /// progress and flags, then SetToNewFreq(Freq1) runs ConfigFreq and CollectLowGain, leaving
        /// the configuration ready for the first low-gain capture.
        /// </summary>
        public void StartCal()
        {
            if (calCompleteEvent.SafeWaitHandle.IsClosed)
                return;
            this.percentageComplete = 0;
            this.calCompleteEvent.Reset();
            abortIFCal = false;
            lastCalCompleted = false;
            this.SetToNewFreq(PALEnums.IFFreqEnum.Freq1);

            // Coefficients from an earlier run are kept and overwritten entry by entry.
            if (gaincoeffs == null)
                gaincoeffs = new GainRangingCoefficients();
        }

        private void StartCollectionCycle()
        {
            this.Step = PALEnums.IFCalSequencePerBand.CollectLowGain;
        }

        /// <summary>
        /// The order matters. IfFreq sets rcvrFreq and numberOfSamples, which ConfigFreq reads, and
        /// CBand must be LowBand before the collect step picks its gain values.
        /// </summary>
        private void SetToNewFreq(PALEnums.IFFreqEnum freq)
        {
            this.IfFreq = freq;
            this.CBand = PALEnums.HighLowBand.LowBand;
            this.Step = PALEnums.IFCalSequencePerBand.ConfigFreq;
            this.StartCollectionCycle();
        }

        private float GetPercentageBaseOnIF()
        {
            return (int) this.IfFreq * 33;
        }

        public void TriggerNextStep()
        {
            // Advances by the numeric order of IFCalSequencePerBand, so the declaration order of
            // its members defines the sequence. Reaching GenerateCoefficients means the band's
            // gains have just been stored. After LowBand, the high band is collected at the same
            // IF setting. After HighBand, the next IF setting starts, or the run ends after Freq3.
            this.Step = this.Step + 1;
            if (this.step == PALEnums.IFCalSequencePerBand.GenerateCoefficients)
            {
                if (this.CBand == PALEnums.HighLowBand.LowBand)
                {
                    this.CBand = PALEnums.HighLowBand.HighBand;
                    this.StartCollectionCycle();
                }
                else if (this.CBand == PALEnums.HighLowBand.HighBand)
                {
                    //this concludes the collection for this if (Low and High gain collection done)
                    if (this.ifFreq == PALEnums.IFFreqEnum.Freq3)
                    {
                        //at this point we have our full coefficients
                        ((GainRangingCoefficients)(this.gaincoeffs)).SetDateAndExistFlag();
                        // On completion, progress is pinned at 99, LastCalCompleted is set, and
                        // the waiter is released. AbortCal releases the waiter without setting
                        // LastCalCompleted, which is how a waiter tells the two outcomes apart.
                        if (!calCompleteEvent.SafeWaitHandle.IsClosed)
                        {
                            PercentageComplete = 99f;
                            LastCalCompleted = true;
                            calCompleteEvent.Set();
                        }
                    }
                    else
                    {
                        // IfFreq + 1 relies on the enum values being consecutive, so Freq1 is
                        // followed by Freq2.
                        this.SetToNewFreq(this.IfFreq + 1);
                    }
                }
            }
        }

        /// <summary>
        /// Copies the four per-channel gains from the active band's store into the coefficient
        /// table at the current IF setting, filling LowBandVal or HighBandVal.
        /// </summary>
        private void GenerateCoefficients()
        {
            if (this.CBand == PALEnums.HighLowBand.LowBand)
            {
                this.gaincoeffs.Coefficients[this.IfFreq][PALEnums.VGARefChannel.A1].LowBandVal = this.lowBand.A1Gain;
                this.gaincoeffs.Coefficients[this.IfFreq][PALEnums.VGARefChannel.A2].LowBandVal = this.lowBand.A2Gain;
                this.gaincoeffs.Coefficients[this.IfFreq][PALEnums.VGARefChannel.B1].LowBandVal = this.lowBand.B1Gain;
                this.gaincoeffs.Coefficients[this.IfFreq][PALEnums.VGARefChannel.B2].LowBandVal = this.lowBand.B2Gain;
            }
            else
            {
                this.gaincoeffs.Coefficients[this.IfFreq][PALEnums.VGARefChannel.A1].HighBandVal = this.highBand.A1Gain;
                this.gaincoeffs.Coefficients[this.IfFreq][PALEnums.VGARefChannel.A2].HighBandVal = this.highBand.A2Gain;
                this.gaincoeffs.Coefficients[this.IfFreq][PALEnums.VGARefChannel.B1].HighBandVal = this.highBand.B1Gain;
                this.gaincoeffs.Coefficients[this.IfFreq][PALEnums.VGARefChannel.B2].HighBandVal = this.highBand.B2Gain;
            }
        }

        /// <summary>
        /// Starts from the high-gain layout (A1 low, all others high), then swaps A1 and B1. B1
        /// goes low at 18, or 12 in high band, and A1 goes high at 63.
        /// </summary>
        private void ConfigureToCollectB1LowGainA1HighGain()
        {
            this.ConfigureToCollectHighGain();
            uint bNum = 18;
            uint aNum = 63;
            if (this.CBand == PALEnums.HighLowBand.HighBand)
            {
                bNum = 12;
                aNum = 63;
            }
            
            this.programmedConfig.GainRangingCtrl[PALEnums.VGARefChannel.B1].GainState = PALEnums.GainState.Low;
            this.programmedConfig.GainRangingCtrl[PALEnums.VGARefChannel.B1].GainVal = bNum;

            this.programmedConfig.GainRangingCtrl[PALEnums.VGARefChannel.A1].GainState = PALEnums.GainState.High;
            this.programmedConfig.GainRangingCtrl[PALEnums.VGARefChannel.A1].GainVal = aNum;
        }

        private void ConfigureToCollectionLowGain()
        {
            // All four channels go low: 18 in low band, 12 in high band.
            uint gain = 18;
            if (this.CBand == PALEnums.HighLowBand.HighBand)
                gain = 12;
            this.ConfigureGain(gain, PALEnums.GainState.Low);
        }

        private void ConfigureToCollectHighGain()
        {
            uint aHighGain = 63;
            uint aLowGain = 18;
            
            if (this.CBand == PALEnums.HighLowBand.HighBand)
            {
                aHighGain = 63;
                aLowGain = 12;
            }
            
            // Every channel is set high at 63 first. A1 is then overridden to low at 18, or 12 in
            // high band.
            this.ConfigureGain(aHighGain, PALEnums.GainState.High);
            this.programmedConfig.GainRangingCtrl[PALEnums.VGARefChannel.A1].GainState = PALEnums.GainState.Low;
            this.programmedConfig.GainRangingCtrl[PALEnums.VGARefChannel.A1].GainVal = aLowGain;
        }
        #endregion

        #region Constructors
        public IFCalProcessor(PALBridge bridge, IHardwareIFBoardParameters ifBoardParams)
        {
            this.parent = bridge;
            this.ifBoardParams = ifBoardParams;
            // The configuration is built from the parent's frequency plan table and default filter
            // threshold. The completion event starts unsignalled.
            this.programmedConfig = new ProgrammedDigitizerConfig(parent.FreqPlanTable, this.ifBoardParams, parent.DefaultDDSFilterThresholdVal);
            this.calCompleteEvent = new System.Threading.AutoResetEvent(false);
            this.lowBand = new IFCalStorage();
            this.highBand = new IFCalStorage();
        }        
        #endregion
        #region Helper Functions

        private void ConfigureIFFreq(PALEnums.IFFreqEnum ifFreq)
        {
            if(this.IfFreq==PALEnums.IFFreqEnum.Freq3)
                    return;

            IfFreq = ifFreq;
            cBand = PALEnums.HighLowBand.LowBand;        
        }

        private void ConfigureGain(uint gain, PALEnums.GainState state)
        {
            foreach (var item in programmedConfig.GainRangingCtrl)
            {
                item.Value.GainState = state;
                item.Value.GainVal = gain;
            }
        }

        private void ConfigureGainB1LowA1High(uint gain, PALEnums.GainState state)
        {
            foreach (var item in programmedConfig.GainRangingCtrl)
            {
                item.Value.GainState = state;
                item.Value.GainVal = gain;
            }
        }

        //this is where the PAL passes in the TX ON and capture size side of things info to teh Receiver driver
        private void ConfigureFreq()
        {
            // The frequency plan for rcvrFreq must be set first, because IFCalFreq below copies
            // the IFFreq that this plan produces.
            this.programmedConfig.ConfigFreqPlanForIFCal(this.rcvrFreq, true, false, MTEnum.AppConfigType.STANDARD_SERVICE, DspConst.RCVR_CONFIG.RCVR_CONFIG_SELECT_SINGLE_RCVR, false, 0.0, false);

            /// Set capture params
            this.programmedConfig.CaptureDuration = this.numberOfSamples;
            this.programmedConfig.MuxBits = 231;

            /// Turn on IFCalSwitch
            this.programmedConfig.IFCalOnSwitch = 1;
            this.programmedConfig.IFCalFreq = programmedConfig.IFFreq;
            this.programmedConfig.VGA_IFCGain = 2;
        }


        //this method enforces that can be no division by zero in the final value
        private void CheckIfZeroComplex(FloatComplex val)
        {
            if (val.Real == 0 && val.Imag == 0)
                val.Real = 1E-20f;
        }
        #endregion
        #region Accesors
        public PALEnums.IFFreqEnum IfFreq
        {
            get { return this.ifFreq; }
            set 
            {
                // Each IF setting fixes the receiver frequency and capture length. Any value
                // outside the three cases leaves the previous ones in place.
                this.ifFreq = value;
                switch (this.ifFreq)
                {
                    case PALEnums.IFFreqEnum.Freq1:
                        this.rcvrFreq = 11.0e7;
                        this.numberOfSamples = 39600;
                         break;

                    case PALEnums.IFFreqEnum.Freq2:
                        this.rcvrFreq = 6.0e7;
                        this.numberOfSamples = 9900;
                        break;

                    case PALEnums.IFFreqEnum.Freq3:
                        this.rcvrFreq = 2.2e7;
                        this.numberOfSamples = 7920;
                        break;
                }
            }
        }

        /// <summary>
        /// Used only for the debug text. Its values match the thresholds in
        /// HelperClass.GetIFFreqEnumBaseOnFreq.
        /// </summary>
        private double CIFFreq
        {
            get
            {
                double val = 99.0e6;
                switch (this.ifFreq)
                {
                    case PALEnums.IFFreqEnum.Freq1:
                        val = 99.0e6;
                        break;

                    case PALEnums.IFFreqEnum.Freq2:
                        val = 24.75e6;
                        break;

                    case PALEnums.IFFreqEnum.Freq3:
                        val = 19.80e6;
                        break;
                }
                return val;
            }
        }
        public PALEnums.HighLowBand CBand
        {
            get { return this.cBand; }
            set { this.cBand = value; }
        }

        public static void AssignFloatComplex(ref FloatComplex to, FloatComplex from)
        {
            // Replaces the target through ref with a new FloatComplex built from the source's two
            // parts.
            to = new FloatComplex(from.Real, from.Imag);
        }

        //the coefficients are calculated by dividing number with conjugate
        //assign, but reverse the sign of the imaginary
        private void AssignCmplxVal(FloatComplex to, FloatComplex from)
        {
            to.Real = from.Real;
            to.Imag = -from.Imag;
            this.CheckIfZeroComplex(to);
        }

        public void AccumulateData(IPALIFDigitizerProcessing processingParm)
        {
            // Stores element 0 of each receiver's output into the active band's store, in fields
            // chosen by the current step. Low gain fills A1 to B2, high gain fills A1x to B2x, and
            // the mixed capture fills A1y and B1y. Each is followed by the store's zero check, and
            // other steps store nothing. It must run before TriggerNextStep, which moves Step on.
            switch (this.Step)
            {
                case PALEnums.IFCalSequencePerBand.CollectLowGain:
                    this.ActiveStorage.A1 = processingParm.OutputData[MTEnum.PulseReceiverType.A1][0];
                    this.ActiveStorage.A2 = processingParm.OutputData[MTEnum.PulseReceiverType.A2][0];
                    this.ActiveStorage.B1 = processingParm.OutputData[MTEnum.PulseReceiverType.B1][0];
                    this.ActiveStorage.B2 = processingParm.OutputData[MTEnum.PulseReceiverType.B2][0];
                    this.ActiveStorage.CheckIfLowGainComplexZero();
                    break;

                case PALEnums.IFCalSequencePerBand.CollectHighGain:
                    this.ActiveStorage.A1x = processingParm.OutputData[MTEnum.PulseReceiverType.A1][0];
                    this.ActiveStorage.A2x = processingParm.OutputData[MTEnum.PulseReceiverType.A2][0];
                    this.ActiveStorage.B1x = processingParm.OutputData[MTEnum.PulseReceiverType.B1][0];
                    this.ActiveStorage.B2x = processingParm.OutputData[MTEnum.PulseReceiverType.B2][0];
                    this.ActiveStorage.CheckIfHighGainComplexZero();
                    break;

                case PALEnums.IFCalSequencePerBand.CollectB1LowGainA1HighGain:
                    this.ActiveStorage.A1y = processingParm.OutputData[MTEnum.PulseReceiverType.A1][0];
                    this.ActiveStorage.B1y = processingParm.OutputData[MTEnum.PulseReceiverType.B1][0];
                    this.ActiveStorage.CheckIfMixGainComplexzero();
                    // After the band's last capture, every raw value is formatted. It appears only
                    // when the debug flag is on.
                    PalELWrapper.WriteToDebugWindow(writeGainCoeffs());
                    break;
            }
        }
        #endregion
        #region Debug Calls

        string writeGainCoeffs()
        {
            var gain = " Low Band";
            if(this.cBand==PALEnums.HighLowBand.HighBand)
                gain=" High Band";

            var txt = "IF Cal raw data for IFCal freq of " + CIFFreq + " Hz" + gain + Environment.NewLine;
            txt += "A1 is " + this.ActiveStorage.A1 + Environment.NewLine;
            txt += "A2 is " + this.ActiveStorage.A2+Environment.NewLine;
            txt += "B1 is " + this.ActiveStorage.B1+Environment.NewLine;
            txt += "B2 is " + this.ActiveStorage.B2+Environment.NewLine;
            txt += "A1x is " + this.ActiveStorage.A1x + Environment.NewLine;
            txt += "A2x is " + this.ActiveStorage.A2x + Environment.NewLine;
            txt += "B1x is " + this.ActiveStorage.B1x + Environment.NewLine;
            txt += "B2x is " + this.ActiveStorage.B2x + Environment.NewLine;
            txt += "A1y is " + this.ActiveStorage.A1y + Environment.NewLine;
            txt += "B1y is " + this.ActiveStorage.B1y + Environment.NewLine;
            return txt;
        }
        #endregion

        #region IIFCalProcessor Members


        public AutoResetEvent CalCompleteAutoEvent
        {
            get { return this.calCompleteEvent; }
        }

        public IGainRangingCoefficients Coeffs
        {
            get { return this.gaincoeffs; }
        }

        public bool LastCalCompleted
        {
            get { return this.lastCalCompleted; }
            set { this.lastCalCompleted = value; }
        }

        public void AbortCal()
        {
            // Later Step assignments do nothing until StartCal clears this flag.
            this.abortIFCal = true;
            if (!calCompleteEvent.SafeWaitHandle.IsClosed)
            {
                this.calCompleteEvent.Set();
            }
        }
        #endregion
    }
}
