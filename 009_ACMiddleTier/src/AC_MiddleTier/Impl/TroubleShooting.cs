/*
 * Keeps the troubleshooting state of the system and turns changes to it into DSP work. Every
 * change that needs the hardware sets an action flag on channel 1's transmission/reflection action
 * class and calls its SettingChanges. Every setting change is announced through its own event,
 * raised only when the value actually differs, except the Krakatoa mode and board type, which are
 * announced on every call. Entering the mode switches the system state and the troubleshooting
 * mode, and leaving restores the normal ones. The chosen mode becomes the sub-status of the single
 * generic start object the action classes read. The control objects are built once in the
 * constructor and exposed unchanged.
 */
using System;

using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTierPublic;
using RalleRa;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Troubleshooting mode: the system leaves its sweep for the DSP's troubleshooting state, in
    /// one of its modes (a voltage read against frequency, a DAC sweep, ALC verification …). It
    /// holds the settings the action classes send in that state (DAC list, latches, frequency and
    /// source initialization tables, fixed gain) and the start the DSP gets for the mode.
    /// </summary>
    internal class TroubleShooting : IITroubleShooting
    {
        private readonly SystemControl sysCtrl;
        private readonly TSLatchControl latchControl;
        private readonly TSDacListControl dacListControl;
        private readonly TSFreqTableControl freqTableControl;
        private readonly TSSrcInitializationControl srcInitializationControl;
        /// <summary>
        /// One instance, changed in place by SetProperGenericStartTroubleshooting, so anyone
        /// holding it through GenericStart sees the current sub-status; it starts at the default
        /// troubleshooting mode.
        /// </summary>
        private readonly GenericStart<DspConst.START_FUNCTION, DspConst.TBS_MODE> genericStart =
            new GenericStart<DspConst.START_FUNCTION, DspConst.TBS_MODE>(DspConst.START_FUNCTION.START_TROUBLESHOOT_STATE, DspConst.TBS_MODE.TBS_DFLT_MODE);

        /// <summary>
        /// Normal means not troubleshooting; leaving the mode resets it to Normal without raising
        /// TroubleShootingModeChange.
        /// </summary>
        private MTEnum.TroubleShootingMode troubleshootingMode = MTEnum.TroubleShootingMode.Normal;
        private MTEnum.TS_MODE krakatoaMode;
        private MTEnum.TS_BOARD_TYPE boardType;
        private bool inTroubleShootingMode;
        private bool inProgramHardwareMode;
        /// <summary>
        /// Only bit 0 is interpreted here (see IsDacSweep); the other bits are stored as given.
        /// </summary>
        private Int64 tsDacValue;
        /// <summary>
        /// Starts true and changes only through its setter, which raises no event.
        /// </summary>
        private bool tsFixedGainMode = true;
        private bool spurCheckEnabled;
        private bool commonOffsetEnabled;
        private bool antiAliasFilteringEnabled;
        private UInt16 antiAliasFilteringValue;
        private MTEnum.IFAnalogDigitalFreqEnum ifAnalogDigitalFreq;
        private MTEnum.IFMeasBandEnum ifMeasMuxInputMode;
        private bool ifMeasPathEnabled;
        private bool ifAmpLowGainEnabled;

        public event EventHandler<OneParamEventArg<bool>> InTroubleShootingModeChange;
        public event EventHandler<OneParamEventArg<bool>> SpurCheckModeChange;
        public event EventHandler<OneParamEventArg<MTEnum.TroubleShootingMode>> TroubleShootingModeChange;
        public event EventHandler<OneParamEventArg<MTEnum.TS_BOARD_TYPE>> BoardTypeChange;
        public event EventHandler<OneParamEventArg<MTEnum.TS_MODE>> TroubleShootingModeChangeKrakatoa;
        public event EventHandler<OneParamEventArg<bool>> CommonOffsetEnabledChange;
        public event EventHandler<OneParamEventArg<bool>> AntiAliasFilteringEnabledChange;
        public event EventHandler<OneParamEventArg<ushort>> AntiAliasFilteringValueChange;
        public event EventHandler<OneParamEventArg<MTEnum.IFAnalogDigitalFreqEnum>> IFAnalogDigitalFreqChange;
        public event EventHandler<OneParamEventArg<MTEnum.IFMeasBandEnum>> IFMeasMuxInputModeChange;
        public event EventHandler<OneParamEventArg<bool>> IFMeasPathEnabledChange;
        public event EventHandler<OneParamEventArg<bool>> IFAmpLowGainEnabledChange;
        public event EventHandler<OneParamEventArg<bool>> IsDacSweepChange;

        public TroubleShooting(SystemControl sysCtrl)
        {
            this.sysCtrl = sysCtrl;
            latchControl = new TSLatchControl(this);
            // Unlike the other controls it gets no reference to this object, only 0.
            dacListControl = new TSDacListControl(0);
            freqTableControl = new TSFreqTableControl(this);
            srcInitializationControl = new TSSrcInitializationControl(this);
        }

        public SystemControl SysCtrl
        {
            get { return sysCtrl; }
        }

        /// <summary>
        /// The start the action classes send in the troubleshooting state.
        /// </summary>
        internal GenericStart<DspConst.START_FUNCTION, DspConst.TBS_MODE> GenericStart
        {
            get { return genericStart; }
        }

        /// <summary>
        /// Every DSP request of this class goes through channel 1's transmission/reflection action
        /// class, whichever channel is involved.
        /// </summary>
        private IIActionClass Ch1ActionClass
        {
            get { return sysCtrl.ActionCollectionInstance[MTEnum.ChannelEnum.Ch1].TrActionObj; }
        }

        private void Send(ActionBitField.Flag flag)
        {
            // The flag is set before SettingChanges is called so that the call already finds it
            // on.
            IIActionClass action = Ch1ActionClass;
            action.ActionFlag.SetOn(flag);
            action.SettingChanges();
        }

        private void Raise<T>(EventHandler<OneParamEventArg<T>> handler, T value)
        {
            // The handler arrives as a parameter, so the null check and the call use the same
            // snapshot even if a subscriber detaches in between; with no subscribers nothing
            // happens.
            if (handler != null)
            {
                handler(this, new OneParamEventArg<T>(value));
            }
        }

        #region Controls

        public ITSProgramLatch LatchControl
        {
            get { return latchControl; }
        }

        public ITSDacListControl DacListControl
        {
            get { return dacListControl; }
        }

        public ITSFreqTableControl FreqTableControl
        {
            get { return freqTableControl; }
        }

        public ITSSrcInitializationControl SrcInitializationControl
        {
            get { return srcInitializationControl; }
        }

        /// <summary>
        /// Set once by the factory; the hardware cal holds the same instance.
        /// </summary>
        public ITSAlcVerifyConfig AlcVerifyControl { get; set; }

        #endregion

        #region Mode

        public MTEnum.TroubleShootingMode TroubleshootingMode
        {
            get { return troubleshootingMode; }
        }

        /// <summary>
        /// Entering puts the system in its troubleshooting state with the default mode; leaving
        /// returns it to the normal one.
        /// </summary>
        public bool InTroubleShootingMode
        {
            get { return inTroubleShootingMode; }
            set
            {
                // Setting the current value again does nothing: no state change, no DSP request
                // and no event.
                if (inTroubleShootingMode == value)
                {
                    return;
                }
                inTroubleShootingMode = value;
                if (value)
                {
                    // The system state is switched first. Because inTroubleShootingMode is already
                    // true, SetTroubleshootingMode below also sends a start sweep when the mode
                    // was not yet Default, and the default init request follows it.
                    sysCtrl.SystemState = MTEnum.SystemStateEnum.LearningTroubleshootingState;
                    SetTroubleshootingMode(MTEnum.TroubleShootingMode.Default);
                    Send(ActionBitField.Flag.SendTBSInitDefault);
                }
                else
                {
                    // Assigned directly rather than through SetTroubleshootingMode, so no extra
                    // start sweep is sent and TroubleShootingModeChange is not raised. The generic
                    // start is still reset for Normal before the sweep restarts.
                    troubleshootingMode = MTEnum.TroubleShootingMode.Normal;
                    SetProperGenericStartTroubleshooting(troubleshootingMode);
                    sysCtrl.SystemState = MTEnum.SystemStateEnum.Default;
                    Send(ActionBitField.Flag.SendStartSweep);
                }
                Raise(InTroubleShootingModeChange, value);
            }
        }

        /// <summary>
        /// Leaves troubleshooting mode as it stands, with nothing of the saved state restored (a
        /// preset follows).
        /// </summary>
        internal void ExitTroubleshootingWithoutDeserialization()
        {
            InTroubleShootingMode = false;
        }

        /// <summary>
        /// Enters the mode again after the system left it (e.g. the IF digitizer's own
        /// troubleshooting).
        /// </summary>
        public void ReEnterTroubleshootingMode(MTEnum.TroubleShootingMode mode)
        {
            // When not yet in the mode, this first enters with Default and then switches to the
            // given mode, which sends a second start sweep; when already in it, only the switch
            // happens. Example: from outside, ReEnterTroubleshootingMode(ALCVerificationSetup)
            // sends the entry requests, then a start sweep with TBS_ALC1_VERIFY as sub-status.
            InTroubleShootingMode = true;
            SetTroubleshootingMode(mode);
        }

        public bool InProgramHardwareMode
        {
            get { return inProgramHardwareMode; }
            set { inProgramHardwareMode = value; }
        }

        public bool IsInALCVerifyMode
        {
            get
            {
                // True for exactly the two modes that SetProperGenericStartTroubleshooting maps to
                // the DSP's ALC sub-modes.
                return troubleshootingMode == MTEnum.TroubleShootingMode.ALCVerificationSetup ||
                       troubleshootingMode == MTEnum.TroubleShootingMode.ALCProfileSetup;
            }
        }

        public void SetTroubleshootingMode(MTEnum.TroubleShootingMode mode)
        {
            // For the same mode there is no start sweep and no event.
            if (troubleshootingMode == mode)
            {
                return;
            }
            troubleshootingMode = mode;
            // The generic start is updated even outside troubleshooting, but a start sweep is sent
            // only while in it.
            SetProperGenericStartTroubleshooting(mode);
            if (inTroubleShootingMode)
            {
                Send(ActionBitField.Flag.SendStartSweep);
            }
            Raise(TroubleShootingModeChange, mode);
        }

        /// <summary>
        /// The DSP's troubleshooting modes stand in the same order as the first ones of
        /// TroubleShootingMode (Default is TBS_DFLT_MODE); ALC verification and profile are the
        /// DSP's verify and source level DAC sweep; any other mode starts the default one.
        /// </summary>
        public void SetProperGenericStartTroubleshooting(MTEnum.TroubleShootingMode mode)
        {
            // The default sub-status is used for every mode not matched below.
            DspConst.TBS_MODE tbs = DspConst.TBS_MODE.TBS_DFLT_MODE;
            // Distance of the mode from Default: Default gives 0 and the mode right after it gives
            // 1. Modes before Default give a negative value, which falls back to the default.
            int index = (int)mode - (int)MTEnum.TroubleShootingMode.Default;
            // The ALC modes are checked first, so they map to their DSP sub-modes wherever they
            // stand in the enum.
            if (mode == MTEnum.TroubleShootingMode.ALCVerificationSetup)
            {
                tbs = DspConst.TBS_MODE.TBS_ALC1_VERIFY;
            }
            else if (mode == MTEnum.TroubleShootingMode.ALCProfileSetup)
            {
                tbs = DspConst.TBS_MODE.TBS_ALC1_SRC_LVL_DAC_SWP;
            }
            else if (index >= 0 && index < (int)DspConst.TBS_MODE.TBS_LAST_ENTRY &&
                     (int)mode <= (int)MTEnum.TroubleShootingMode.TSProgramHWMode)
            {
                // Reached only when the index lies inside the DSP's range and the mode is not past
                // TSProgramHWMode; for example, index 3 becomes the DSP's fourth troubleshooting
                // mode.
                tbs = (DspConst.TBS_MODE)index;
            }
            // Status is written on every call as well, so it is always the troubleshooting start
            // after this method.
            genericStart.Status = DspConst.START_FUNCTION.START_TROUBLESHOOT_STATE;
            genericStart.SubStatus = tbs;
        }

        /// <summary>
        /// ALC verification runs in troubleshooting mode: entered first when the system is not
        /// in it.
        /// </summary>
        public void SetAlcVerifySetup()
        {
            // Only enters troubleshooting (with Default); the ALC mode itself is not selected
            // here.
            if (!inTroubleShootingMode)
            {
                InTroubleShootingMode = true;
            }
        }

        public void PutSystemOnHold(bool hold)
        {
            if (hold)
            {
                // Holding goes through channel 1's hold setup, while releasing is a start sweep
                // request rather than an unhold.
                sysCtrl.HoldSetup[MTEnum.ChannelEnum.Ch1].HoldChannel();
            }
            else
            {
                Send(ActionBitField.Flag.SendStartSweep);
            }
        }

        public void SetTroubleshootingModeKrakatoa(MTEnum.TS_MODE mode, MTEnum.PORT_STATE portState)
        {
            // There is no equality check: every call sends a start sweep and raises the event,
            // even for the same mode.
            krakatoaMode = mode;
            Send(ActionBitField.Flag.SendStartSweep);
            Raise(TroubleShootingModeChangeKrakatoa, mode);
        }

        public MTEnum.TS_MODE GetTroubleshootingModeKrakatoa()
        {
            return krakatoaMode;
        }

        public void SetBoardTypeKrakatoa(MTEnum.TS_BOARD_TYPE type)
        {
            // Stores and announces the board type on every call, without any DSP request.
            boardType = type;
            Raise(BoardTypeChange, type);
        }

        public MTEnum.TS_BOARD_TYPE GetBoardTypeKrakatoa()
        {
            return boardType;
        }

        #endregion

        #region Settings

        /// <summary>
        /// The LO DAC register; its bit 0 turns the DAC sweep on.
        /// </summary>
        public Int64 TSDACValue
        {
            get { return tsDacValue; }
            set
            {
                // IsDacSweep is read before and after the store so the event fires only when bit 0
                // flips: 4 to 5 raises true, 5 to 7 raises nothing, and 7 to 6 raises false.
                bool wasDacSweep = IsDacSweep;
                tsDacValue = value;
                if (IsDacSweep != wasDacSweep)
                {
                    Raise(IsDacSweepChange, IsDacSweep);
                }
            }
        }

        public bool IsDacSweep
        {
            // Bit 0 of the stored register: 5 (binary 101) is a sweep, 4 is not.
            get { return (tsDacValue & 1) != 0; }
        }

        public bool TSFixedGainMode
        {
            get { return tsFixedGainMode; }
            set { tsFixedGainMode = value; }
        }

        public bool SpurCheckEnabled
        {
            get { return spurCheckEnabled; }
            set
            {
                // This setter and the ones below follow one pattern: store and raise only when the
                // value changes, and send no DSP request.
                if (spurCheckEnabled != value)
                {
                    spurCheckEnabled = value;
                    Raise(SpurCheckModeChange, value);
                }
            }
        }

        public bool CommonOffsetEnabled
        {
            get { return commonOffsetEnabled; }
            set
            {
                if (commonOffsetEnabled != value)
                {
                    commonOffsetEnabled = value;
                    Raise(CommonOffsetEnabledChange, value);
                }
            }
        }

        public bool AntiAliasFilteringEnabled
        {
            get { return antiAliasFilteringEnabled; }
            set
            {
                if (antiAliasFilteringEnabled != value)
                {
                    antiAliasFilteringEnabled = value;
                    Raise(AntiAliasFilteringEnabledChange, value);
                }
            }
        }

        public UInt16 AntiAliasFilteringValue
        {
            get { return antiAliasFilteringValue; }
            set
            {
                if (antiAliasFilteringValue != value)
                {
                    antiAliasFilteringValue = value;
                    Raise(AntiAliasFilteringValueChange, value);
                }
            }
        }

        public MTEnum.IFAnalogDigitalFreqEnum IFAnalogDigitalFreq
        {
            get { return ifAnalogDigitalFreq; }
            set
            {
                if (ifAnalogDigitalFreq != value)
                {
                    ifAnalogDigitalFreq = value;
                    Raise(IFAnalogDigitalFreqChange, value);
                }
            }
        }

        public MTEnum.IFMeasBandEnum IFMeasMuxInputMode
        {
            get { return ifMeasMuxInputMode; }
            set
            {
                if (ifMeasMuxInputMode != value)
                {
                    ifMeasMuxInputMode = value;
                    Raise(IFMeasMuxInputModeChange, value);
                }
            }
        }

        public bool IFMeasPathEnabled
        {
            get { return ifMeasPathEnabled; }
            set
            {
                if (ifMeasPathEnabled != value)
                {
                    ifMeasPathEnabled = value;
                    Raise(IFMeasPathEnabledChange, value);
                }
            }
        }

        public bool IFAmpLowGainEnabled
        {
            get { return ifAmpLowGainEnabled; }
            set
            {
                if (ifAmpLowGainEnabled != value)
                {
                    ifAmpLowGainEnabled = value;
                    Raise(IFAmpLowGainEnabledChange, value);
                }
            }
        }

        /// <summary>
        /// Only Krakatoa troubleshooting uses it; the system action class sends it as the gain
        /// ranging enable.
        /// </summary>
        public UInt32 SamplerBounceBit { get; set; }

        /// <summary>
        /// The DSP's band switch value at a frequency, for a port with or without isolation (the
        /// first four switch types, in the DSP's order); false for the others.
        /// </summary>
        public bool GetRFBandSwitchValue(double frequency, MTEnum.RFBandSwitchTypeEnum switchType, ref int rtnVal)
        {
            // The enum value is compared as an int against the DSP's range 0 to PORT2_ISOL.
            // Outside it, rtnVal is left as the caller passed it and false is returned.
            if ((int)switchType < 0 || (int)switchType > (int)DspConst.RF_BANDSWITCH_TYPE.PORT2_ISOL)
            {
                return false;
            }
            // The cast through int carries the switch type's number over unchanged into the DSP
            // enum.
            rtnVal = sysCtrl.HamClass.DspSystemChannel.TbsQuery.GetRfBandSwitchValue(frequency, (DspConst.RF_BANDSWITCH_TYPE)(int)switchType);
            return true;
        }

        #endregion
    }
}
