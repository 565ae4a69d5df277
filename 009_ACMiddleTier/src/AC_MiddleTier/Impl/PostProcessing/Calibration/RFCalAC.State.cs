using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Threading;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.Utilities;
using CenterSpace.NMath.Core;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    /// <summary>
    /// The state of the automatic calibration: the settings of the IACCal surface with their change
    /// events, the step tables and counters that the calibration and characterization sequences
    /// walk, and the user settings saved while a calibration runs.
    /// </summary>
    internal partial class RFCalAC
    {
        /// <summary>
        /// The steps of a characterization of the auto-cal box, in the order the box is measured.
        /// </summary>
        private enum ACCharSteps
        {
            AcSPortA, AcSPortB, AcOPortA, AcOPortB,
            AcL1PortA, AcL1PortB, AcL2PortA, AcL2PortB, AcL3PortA, AcL3PortB,
            AcTxx, AcT2xx, AcT3xx, AcT4xx,
            AcOrient2, AcOrient3, AcOrient4,
            DoneAcSteps
        }

        #region Events
        public event EventHandler<TwoParamEventArgs<ACEnum, int>> PercentCompleteChangeEvent;
        public event EventHandler<TwoParamEventArgs<ACEnum, string>> MessageDisplayRequestToGUI;
        public event EventHandler useAutoSenseEvent;
        public event EventHandler ACBoxBackwardsEvent;
        public event EventHandler AdapterToLeftEvent;
        public event EventHandler useTrueThruEvent;
        public event EventHandler isAdapterRemovalEvent;
        public event EventHandler adapterLengthEvent;
        public event EventHandler ACComPortNameChanged;
        public event EventHandler ACCalCompleteEH;
        /// <summary>Raised with the channel when a calibration ends and is stored.</summary>
        private EventHandler<OneParamEventArg<ChannelEnum>> ck;

        private readonly AutoResetEvent acCalCompleteAutoEvent = new AutoResetEvent(false);
        public AutoResetEvent ACCalCompleteAutoEvent
        {
            get { return acCalCompleteAutoEvent; }
        }
        #endregion

        #region Settings
        private bool m_useAutoSense;
        private bool m_ACBoxBackwards;
        private bool m_AdapterToLeft;
        private bool m_useTrueThru;
        private bool m_isAdapterRemoval;
        private double m_adapterLength;
        private string m_ACComPortName = string.Empty;
        private bool m_doingAdapterRemoval;
        private bool m_doingCalA;

        public int SwitchAveraging { get; set; } = 1;
        public int ReflectionAveraging { get; set; } = 1;
        public int LoadAveraging { get; set; } = 1;
        public int ThruAveraging { get; set; } = 1;
        public int IsolationAveraging { get; set; } = 1;
        public int useAutobotNumPorts { get; set; }
        public uint AutobotSerialNo { get; set; }
        public CalKitConst.ACWaveGuideKitId WaveGuideKitId { get; set; }
        public IACCalPortCollection PortConnectors { get; private set; }
        public IACWaveGuideKit WaveGuideParams { get; private set; }

        public bool useAutoSense
        {
            get { return m_useAutoSense; }
            set { SetAndRaise(ref m_useAutoSense, value, useAutoSenseEvent); }
        }
        public bool ACBoxBackwards
        {
            get { return m_ACBoxBackwards; }
            set { SetAndRaise(ref m_ACBoxBackwards, value, ACBoxBackwardsEvent); }
        }
        public bool AdapterToLeft
        {
            get { return m_AdapterToLeft; }
            set { SetAndRaise(ref m_AdapterToLeft, value, AdapterToLeftEvent); }
        }
        public bool useTrueThru
        {
            get { return m_useTrueThru; }
            set { SetAndRaise(ref m_useTrueThru, value, useTrueThruEvent); }
        }
        public bool isAdapterRemoval
        {
            get { return m_isAdapterRemoval; }
            set { SetAndRaise(ref m_isAdapterRemoval, value, isAdapterRemovalEvent); }
        }
        public double adapterLength
        {
            get { return m_adapterLength; }
            set { m_adapterLength = value; RaiseChanged(adapterLengthEvent); }
        }
        public string ACComPortName
        {
            get { return m_ACComPortName; }
            set { SetACComPortName(value); }
        }
        public bool doingAdapterRemoval
        {
            get { return m_doingAdapterRemoval; }
            set { m_doingAdapterRemoval = value; }
        }
        public bool doingCalA
        {
            get { return m_doingCalA; }
            set { m_doingCalA = value; }
        }

        public bool PerformAssurance
        {
            get { return performassurance; }
        }
        public ACEnum ACCalStatus
        {
            get { return accalstatus; }
        }
        public ICharacterization Characterization
        {
            get { return characterization; }
        }
        /// <summary>The box reports two test ports only.</summary>
        public bool Is2PortSmartCal
        {
            get { return useAutobotNumPorts == 2; }
        }
        public bool isACCalBusy
        {
            get { return accalbusy; }
        }
        public bool AbortCalFlag
        {
            get { return abortCal; }
        }
        public bool ACStoreData
        {
            get { return acstoredata; }
        }
        /// <summary>The hold state of the sweep when the calibration began, put back when it ends.</summary>
        public HoldFunctionEnum HoldStateBeforeCal { get; set; }

        public void SetACComPortName(string name)
        {
            m_ACComPortName = name;
            acSwitches.ComPort = name;
            RaiseChanged(ACComPortNameChanged);
        }

        /// <summary>The serial link to the auto-cal box's switches.</summary>
        private readonly AC_SerialIO.AutoCalSwitches acSwitches = new AC_SerialIO.AutoCalSwitches();

        public bool sendResetCommand()
        {
            return acSwitches.sendResetCommand();
        }

        public int getHandShake()
        {
            return acSwitches.getHandShake();
        }

        public int getSwitchType()
        {
            return acSwitches.getSwitchType();
        }

        public string getSerialNumber()
        {
            return acSwitches.getSerialNumber();
        }

        private void SerialClose()
        {
            acSwitches.SerialClose();
        }

        private void RaiseChanged(EventHandler handler, EventArgs args = null)
        {
            if (handler != null)
            {
                handler(this, args ?? EventArgs.Empty);
            }
        }

        // An on/off setting tells its change with the new value in ThreeParamEventArgs<bool>, as the
        // AutoCal menus read it; the menus set these settings from their own handlers, so only a
        // change is told.
        private void SetAndRaise(ref bool field, bool value, EventHandler handler)
        {
            if (field == value)
                return;
            field = value;
            RaiseChanged(handler, new ThreeParamEventArgs<bool>(value));
        }
        #endregion

        #region Sequence state
        private Characterization characterization;
        private ACType ACBoxType;
        private CalMethod calmethod;
        private CalMethod BaseCalMethod;
        private ACEnum accalstatus;
        private bool accalbusy;
        private bool acstoredata;
        private bool calcommitted;
        private bool performassurance;
        private bool isGpibControl;
        private bool abortCal;
        private bool abortCharac;
        private bool doingorientation;
        private bool doingacorientation;
        private bool doingcharacterization;

        private ICalSteps m_ActiveCal;
        private ACDoSteps[] doCalSteps;
        private ACCharSteps[] doACSteps;
        private int currentcalstep;
        private int currentcharstep;
        private int numbercalsteps;
        private int numberACsteps;
        /// <summary>How often the present step has been repeated, and how often it must be.</summary>
        private int InStepCount;
        private int InStepTarget;
        private int percentComplete;

        private CalMode m_eCalMode;
        private PortNumberEnum m_ePortA;
        private PortNumberEnum m_ePortB;
        private PortNumberEnum m_eSinglePortCalPort;
        private List<PortNumberEnum> m_lstSelectedSingleCalPorts;
        private CalXConfig m_eActiveCalConfig;
        private TransmissionPort m_eActiveTransmissionPorts;
        private List<KeyValuePair<PortNumberEnum, AUTO_CAL_PORT>> lstSortedMapping;

        private RFCalCoefficientCollection calibA;
        private RFCalCoefficientCollection calibB;
        private RFCalCoefficientCollection calibC;

        /// <summary>The uncorrected data of the last step, and the copies that orientation compares.</summary>
        private List<FloatComplex> sparam;
        private FloatComplex[] sparam111 = new FloatComplex[3];
        private FloatComplex[] sparam122 = new FloatComplex[3];
        private FloatComplex[] sparam211 = new FloatComplex[3];
        private FloatComplex[] sparam222 = new FloatComplex[3];
        private FloatComplex[] sparam311 = new FloatComplex[3];
        private FloatComplex[] sparam322 = new FloatComplex[3];
        #endregion

        #region Settings saved while a calibration runs
        private int maxPorts;
        private float defaultEffectivePwr;
        private float[] savedSourcePwr;
        private bool[] isSourcePwrSaved;
        private List<int> savedSegNums = new List<int>();
        private List<int> savedSegPortNums = new List<int>();
        private List<float> savedSegSrcPwrs = new List<float>();
        private bool isSegSrcPwrSaved;
        private bool saveIsCoupled;
        private double saveIFBW;
        private bool saveACBoxBackwards;
        #endregion

        /// <summary>
        /// maxPorts sizes the saved source power tables.
        /// </summary>
        public RFCalAC(int maxPorts, IICommonRFCalParamAccess commonStruct)
            : base(commonStruct)
        {
            this.maxPorts = maxPorts;
            this.savedSourcePwr = new float[maxPorts];
            this.isSourcePwrSaved = new bool[maxPorts];
        }

        /// <summary>A saved calibrator's auto cal (AutoCal), as RFCalBase reads it back.</summary>
        protected RFCalAC(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>The calibrator of the channel this calibration belongs to.</summary>
        private RFCalibrator TrCalibrator
        {
            get { return (RFCalibrator)ChannelComponents.TrCalibrator; }
        }

        /// <summary>
        /// The source power that gives effectivePwr at the port: the port's attenuation (its source
        /// less its effective power) is added back.
        /// </summary>
        private float CalculateSourcePower(float effectivePwr, PortNumberEnum port)
        {
            IPortPower pwr = ChannelComponents.LinearFrequencySweep.PortPowerCollection[port];
            return effectivePwr + (pwr.SourcePower - pwr.EffectivePower);
        }

        /// <summary>The auto-cal settings of the active calibration configuration.</summary>
        private AutoCalParams GetActiveACParams()
        {
            return (AutoCalParams)TrCalibrator.AutoCalConfigColl[m_eActiveCalConfig];
        }

        /// <summary>The step sequence that drives a box of this type.</summary>
        private static CalMethod ACTypeToCalMethod(ACType type)
        {
            switch (type)
            {
                case ACType.TopShelf:
                case ACType.TopShelf40:
                case ACType.TopShelf70:
                    return CalMethod.TFW_CALMETHOD;
                case ACType.Autobot:
                case ACType.AUTOBOT_CAL:
                case ACType.AutobotAC:
                case ACType.SMART_CAL:
                    return CalMethod.AUTOBOT_CALMETHOD;
                default:
                    return CalMethod.TRADITIONAL_CALMETHOD;
            }
        }

        /// <summary>
        /// Stops the running calibration: the sequence sees the abort flag, the box is released and
        /// those waiting on the calibration are told.
        /// </summary>
        internal void ACCalAbort(bool sayabort)
        {
            abortCal = true;
            accalbusy = false;
            accalstatus = ACEnum.Aborted;
            if (sayabort)
            {
                ACSendEvent(ACEnum.Aborted, 0);
            }
            acCalCompleteAutoEvent.Set();
        }

        /// <summary>
        /// Arms or disarms the characterization on the channel's end of sweep: each armed sweep
        /// that ends advances the characterization by one step.
        /// </summary>
        private void registerEOSevent(bool on)
        {
            IChannel ch = CommonRFStructures.SysCtrl.ChannelCollection[ChannelComponents.ChanNum];
            ch.FinalDataEndOfSweepEvent -= CharacterizationEndOfSweep;
            if (on)
            {
                ch.FinalDataEndOfSweepEvent += CharacterizationEndOfSweep;
            }
        }

        private void CharacterizationEndOfSweep(object sender, ThreeParamEventArgs<ChannelEnum> e)
        {
            donextcharacterizationstep();
        }

        /// <summary>Progress in percent; each change is sent to the GUI.</summary>
        private int PercentComplete
        {
            get { return percentComplete; }
            set
            {
                percentComplete = value;
                ACSendEvent(ACEnum.PercentComplete, value);
            }
        }

        /// <summary>The step the calibration sequence stands at.</summary>
        public ACDoSteps GetCurrentAutoCalStep()
        {
            return doCalSteps[currentcalstep];
        }

        /// <summary>Sends a status and a value (the percent complete) to the GUI.</summary>
        private void ACSendEvent(ACEnum status, int value)
        {
            EventHandler<TwoParamEventArgs<ACEnum, int>> handler = PercentCompleteChangeEvent;
            if (handler != null)
            {
                handler(this, new TwoParamEventArgs<ACEnum, int>(status, value));
            }
        }

        /// <summary>Asks the GUI to show a message.</summary>
        private void ACSendMessage(ACEnum status, string message)
        {
            EventHandler<TwoParamEventArgs<ACEnum, string>> handler = MessageDisplayRequestToGUI;
            if (handler != null)
            {
                handler(this, new TwoParamEventArgs<ACEnum, string>(status, message));
            }
        }

        /// <summary>
        /// The number of ports the saved source power tables cover; a new count resizes them,
        /// keeping what was saved for the ports both counts share.
        /// </summary>
        internal int MaxPorts
        {
            get { return maxPorts; }
            set
            {
                maxPorts = value;
                Array.Resize(ref savedSourcePwr, value);
                Array.Resize(ref isSourcePwrSaved, value);
            }
        }
    }
}
