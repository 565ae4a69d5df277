/*
 * Declares the public contracts of the middle tier's system level. ISystemControl is the hub: it
 * exposes each subsystem (channels, triggers, calibration, sources, limits, paths, scripts,
 * firmware) as a property and reports state changes through EventHandler events. Those events
 * carry their values in the OneParam, TwoParam and ThreeParam event-argument types. The smaller
 * interfaces describe pieces reached from it or from the test-set tooling: port attenuation,
 * reference calibration, ALC verification, DAC sweep lists, frequency-table registers, latches,
 * TTL levels, test-set bands, time stamps and per-trace data. Only contracts are declared here, so
 * every rule stated below comes from the signatures alone.
 */
using System;

using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.Sweep;
using AC_MiddleTierPublic.Utilities;
using System.Collections.Generic;
using RalleRa;


namespace AC_MiddleTierPublic
{
    /// <summary>
    /// Most subsystem accessors are get-only, so callers reach the object the implementation owns
    /// and cannot swap it. The exceptions are SystemPortCollection, TriggerOut and FactoryCalRef,
    /// which also have setters.
    /// </summary>
    public interface ISystemControl
    {
        /// <summary>
        /// Events declared with a plain EventHandler carry no payload, so a handler must read the
        /// matching property to learn the new state. The generic ones deliver the new value inside
        /// the event argument.
        /// </summary>
        event EventHandler BlankFrequencyEvent;
        event EventHandler<OneParamEventArg<bool>> DisplayFrequencyLabelEvent;
        event EventHandler RemoteStateChangeEvent;
        event EventHandler GpibRemoteStateChangeEvent;
        event EventHandler<OneParamEventArg<string>> LockErrEvent;
        event EventHandler<OneParamEventArg<MTEnum.SystemStateEnum>> SystemStateChangeEvent;
        event EventHandler<OneParamEventArg<string>> ChangeActiveMenuEvent;
        event EventHandler<ExtSrcDispInfoEventArg> ExternalSrcInfoEvent;
        /// <summary>
        /// The two arguments carry a display-info category and the message text.
        /// </summary>
        event EventHandler<TwoParamEventArgs<MTEnum.DisplayInfoType, string>> SystemMessageEvent;
        event EventHandler<OneParamEventArg<bool>> TouchScreenEnableChangedEvent;
        event EventHandler DspWaitForPC;
        event EventHandler<OneParamEventArg<MTEnum.PresetStateEnum>> PresetStateChangeEvent;
        event EventHandler<OneParamEventArg<MTEnum.FreqMode>> FreqDispmodeChangedEvent;
        event EventHandler<OneParamEventArg<MTEnum.ConvMode>> SparamConvModeChangedEvent;
        event EventHandler<OneParamEventArg<bool>> IncludeOptionalHeaderChangedEvent;
        event EventHandler ExitApplicationRequest;
        event EventHandler<OneParamEventArg<bool>> AlcUnlevelOccuredEvent;
        event EventHandler<OneParamEventArg<bool>> IsIFBWEnhancerChangeEvent;
        event EventHandler<OneParamEventArg<MTEnum.ChannelEnum>> RecallRequestedEventHandle;
        event EventHandler<OneParamEventArg<MTEnum.TenMHzReference>> TenMHzReferenceConnectedEvent;
        event EventHandler<OneParamEventArg<MTEnum.HundredMHzReference>> HundredMHzReferenceConnectedEvent;
        event EventHandler<TwoParamEventArgs<MTEnum.ChannelEnum, MTEnum.PowerCalType>> PowerCalInitiatedViaGPIBEvent;
        event EventHandler<OneParamEventArg<bool>> RfRetraceChangedEvent;
        event EventHandler<OneParamEventArg<bool>> AppGetUnlevenabledEvent;
        event EventHandler<OneParamEventArg<bool>> TDOptionChangedEvent;
        event EventHandler<OneParamEventArg<string>> ScriptsCompletedEvent;
        /// <summary>
        /// The three values arrive untyped by name as float, byte and float; their meaning is not
        /// given by this contract.
        /// </summary>
        event EventHandler<ThreeParamEventArgs<float, byte, float>> TemperatureEvent;
        event EventHandler<OneParamEventArg<bool>> SourcesActiveEvent;
        event EventHandler FirmwareUpdateComplete;
        event EventHandler<OneParamEventArg<MTEnum.PortNumberEnum>> PortChangedEvent;
        // Properties
        AC_MiddleTierPublic.MTEnum.ValleNor ValleNor { get; }

        /// <summary>
        /// This setter pairs with RfRetraceChangedEvent, which carries the new bool.
        /// </summary>
        bool RfRetrace { get; set; }
        bool IsPresetPending { get; set; }
        // Synchronization
        object SystemLock { get; }

        /// <summary>
        /// An AutoResetEvent resets itself as soon as one waiting thread is released. If several
        /// threads wait on it, each Set wakes only one of them. ResetCompleteFlag is a read-only
        /// view for callers that poll instead of blocking.
        /// </summary>
        System.Threading.AutoResetEvent ResetCompleteEvent { get; }
        bool ResetCompleteFlag { get; }
        // Methods
        void ShutDownApplication();
        /// <summary>
        /// Application exit is split across ShutDownApplication, ExitApplication, the
        /// ExitApplicationRequest event and the read-only IsExitingApp flag.
        /// </summary>
        void ExitApplication();
        void StartSystem();
        void Preset();
        /// <summary>
        /// Only the power-on file setter reports success as a bool. SaveState and RecallState
        /// return nothing, so their failures cannot surface through a return value.
        /// </summary>
        bool SetUserdefPowerOnFile(string path);
        void SaveState(string FileName);
        void RecallState(string FileName);


        bool IsGaining { get; set; }
        bool IsBlankFrequency { get; set; }
        bool IsDisplayFrequencyLabel { get; set; }
        bool IsIFBWEnhancer { get; set; }
        AC_MiddleTierPublic.MTEnum.PortNumberEnum SweepingPort { get; set; }
        /// <summary>
        /// The port collection is replaceable through this setter. Anyone holding an earlier
        /// instance keeps that instance.
        /// </summary>
        ISystemPortCollection SystemPortCollection { get; set; }
        ICalKitAccessPoint CalKitAccess { get; }
        ICharacterization Characterization { get; }
        IChannelCollection ChannelCollection { get; }
        ITrigger Trigger { get; }
        ITriggerOut TriggerOut { get; set; }
        ISystemConfiguration Configuration { get; }
        ISystemColorConfig ColorConfig { get; }
        IGPIBConfiguration GpibSetup { get; }
        INetworkConfiguration NetworkSetup { get; }
        IUSBConfiguration USBSetup { get; }
        IHoldConfiguration HoldSetup { get; }
        bool InitializationPhase { get; set; }
        bool InRemote { get; set; }
        bool GpibInRemote { get; set; }
        bool IsNiDeviceCtrl { get; set; }
        /// <summary>
        /// FrontPanelLockedOut is get-only; DisableFrontPanel is the way this interface exposes to
        /// change it.
        /// </summary>
        bool FrontPanelLockedOut { get; }
        void DisableFrontPanel(bool disable);
        IExternalSrcCollection ExternalSrcs { get; }
        IInternalSrcCollection InternalSrcs { get; }
        IDiagnostics Diagnostics { get; }
        AC_MiddleTierPublic.MTEnum.SystemStateEnum SystemState { get; }


        IMarkerController MarkerController { get; }
        IPowerMeter PowerMeterControl { get; }
        bool IsInTroubleshootingState { get; }




        /// <summary>
        /// Paired with the settable SimulatedTemperature further down.
        /// </summary>
        bool IsSimulationMode { get; }

        bool TouchScreenEnable { get; set; }

        IPresetSetup PresetSetting { get; }
        IPowerOnSetup PowerOnSetting { get; }


        /// <summary>
        /// Changes to these two modes are announced by FreqDispmodeChangedEvent and
        /// SparamConvModeChangedEvent, each carrying the new enum value.
        /// </summary>
        AC_MiddleTierPublic.MTEnum.FreqMode FreqDispMode { get; set; }
        AC_MiddleTierPublic.MTEnum.ConvMode SparamConvMode { get; set; }
        bool IncludeOptionalHeaderForDataFile { get; set; }
        DateTime InitialTurnonTime { get; }
        DateTime LastTurnonTime { get; }

        /// <summary>
        /// An unsigned 64-bit count, so it cannot be negative.
        /// </summary>
        ulong ElapsedSeconds { get; }

        IFactoryCal FactoryCal { get; }
        /// <summary>
        /// FactoryCal is get-only while FactoryCalRef can be reassigned, so the two may refer to
        /// different objects.
        /// </summary>
        IFactoryCal FactoryCalRef { get; set; }
        /// <summary>
        /// Save and recall come in two pairs: one covers channel setup together with calibration,
        /// the other covers channel setup alone. A recall should use the same pair as the save that
        /// produced the path.
        /// </summary>
        void SaveAllChannelSetupAndCal(string pathName);
        void RecallAllChannelSetupAndCal(string pathName);
        ISystemLimitController SystemLimitController { get; }
        void SaveAllChannelSetup(string pathName);
        void RecallAllChannelSetup(string pathName);
        /// <summary>
        /// The bool tells the implementation whether the call is made during shutdown.
        /// </summary>
        void CreateLastSetupZipFiles(bool isShutdown);
        IGpibData gpibData { get; }
        /// <summary>
        /// Each reference is set through a method and read back through a get-only property. The
        /// matching ReferenceConnected event carries the enum value.
        /// </summary>
        void SetTenMHzReference(MTEnum.TenMHzReference type);
        MTEnum.TenMHzReference TenMHzRefConnection { get; }
        void SetHundredMHzReference(MTEnum.HundredMHzReference type);
        MTEnum.HundredMHzReference HundredMHzRefConnection { get; }
        ISystemPath SystemPath { get; }
        bool IsExitingApp { get; }
        bool DoNotSendGCSystemMsg { get; set; }
        bool isEnableUnlevel { get; set; }
        /// <summary>
        /// A Queue hands items out in first-in, first-out order. The queue is exposed directly, so
        /// holders can also add or remove items without calling ScriptEnqueue.
        /// </summary>
        Queue<DspConst.SCRIPT_INFO> ScriptQueue { get; }
        void ScriptEnqueue(DspConst.SCRIPT_INFO scriptItem);
        /// <summary>
        /// Returns bool so a start that does not happen can be detected. The end of a run is
        /// reported through ScriptsCompletedEvent, which carries a string.
        /// </summary>
        bool StartScript(string scriptName);
        void StopScript();
        void AutoScaleActiveChannel();
        void AutoScaleAllChannels();
        bool AutoIfNormalization { get; set; }
        bool SourcesActive { get; set; }
        IHandler IOHandler { get; }
        /// <summary>
        /// The read takes a size in bytes or words, which the contract does not say. The write
        /// takes no buffer argument. Both report their result through SuccessFailStatus rather than
        /// an exception signature.
        /// </summary>
        MTEnum.SuccessFailStatus PassThruRead(UInt32 size);
        MTEnum.SuccessFailStatus PassThruWrite();
        /// <summary>
        /// The two readers return different widths: 16 bits for one and 32 bits for the other. A
        /// caller must not treat their results as the same type.
        /// </summary>
        ushort ReadAndClearVesuviusLockErrorBits();
        uint ReadAndClearKrakatoaLockErrorBits();
        void WriteSerialNumber(string serialNum);
        void WriteSerialNumberMolly(string serialNum);
        void SetSystemControlSerialNumber(uint serialNum, uint serialNumMolly, uint slotNum);
        /// <summary>
        /// This overload adds a leading device id to the three values of the previous overload.
        /// </summary>
        void SetSystemControlSerialNumber(uint devId, uint num, uint numMolly, uint slotNum);
        bool IsValidEEPROM();
        void UpgradeFirmwareOnFirstSweepCallback(MTEnum.FirmwareType firmwareType);
        /// <summary>
        /// The three overloads take one path; three paths (firmware, FPGA, option); or a device id
        /// plus three paths. All return void, so the result must be fetched afterwards with
        /// GetLastUpdateFirmwareStatus.
        /// </summary>
        void UpdateFirmware(String pathName, MTEnum.FirmwareType type);
        void UpdateFirmware(String firmwarePath, String fpgaPath, String optionPath, MTEnum.FirmwareType type);
        void UpdateFirmware(uint deviceId, String firmwarePath, String fpgaPath, String optionPath, MTEnum.FirmwareType type);
        MTEnum.UpdateFirmwareStatus GetLastUpdateFirmwareStatus();
        /// <summary>
        /// Returns a long, so converted versions can be compared numerically.
        /// </summary>
        long ConvertVersionStringToValue(string version);
        /// <summary>
        /// The read returns nothing. The reading comes back through
        /// GetLastReadTemperatureInCelcius, while GetTemperature returns a float directly.
        /// </summary>
        void ReadTemperaturInCelcius();
        float GetLastReadTemperatureInCelcius();
        string Identifier { get; }
        float GetTemperature();
        /// <summary>
        /// These action members are bool queries plus one flag setter. The channel check takes the
        /// channel to inspect and reports through its bool result.
        /// </summary>
        bool IsAnyActionPending();
        bool AnyActionOn();
        void SetActionCompleteFlag();
        bool CheckSystemAndActiveChanLocalActionAndWait(MTEnum.ChannelEnum chanNum);
        void ClearServiceLog();
        /// <summary>
        /// The count is unsigned 32-bit.
        /// </summary>
        UInt32 GetErrorCountFromServiceLog();
        void SaveServiceLogToFile(string path);
        string Key { get; }
        ITimeStamp FirstUseTimeStamp { get; }
        /// <summary>
        /// FirstUseTimeStamp is get-only; this method is the only way to replace it here.
        /// </summary>
        void SetFirstUseTimeStamp(ITimeStamp tS);
        /// <summary>
        /// As with temperature, the void read is paired with a getter that returns the last value.
        /// </summary>
        void ReadTriggerReadyFlag();
        bool GetLastReadTriggerReady();
        ITimeStamp GetTimeStampStruct();
        /// <summary>
        /// One overload builds a time stamp and the other takes an existing ITimeStamp and returns
        /// one.
        /// </summary>
        ITimeStamp GetTimeStampStruct(ITimeStamp st);
        void KittyIndexChange(bool value);
        /// <summary>
        /// Returns bool for whether the key was accepted. TDOptionChangedEvent carries the
        /// resulting enabled state, and GetLastReadTDOptionEnabled returns the last value read.
        /// </summary>
        bool SetTDOptionKey(string key);
        bool GetLastReadTDOptionEnabled();
        void DisableTimeDomainOption();
        bool CanQueryForTimeDomainOptionStatus { get; }
        /// <summary>
        /// The option is read as a FreqEnum but written as a raw byte through SetFrequencyOption.
        /// </summary>
        MTEnum.FreqEnum SystemFreqOption { get; }
        void SetFrequencyOption(byte option);
        /// <summary>
        /// Despite the Get prefix this method returns void, so it yields no version value to its
        /// caller.
        /// </summary>
        void GetBackPlaneFPGAVersionNumber();
        bool FTDIReaderWriterSwapped { get; set; }
        bool CreateFTDIUSBReaderWriterHandles();
        bool FTDIUSBHandShakeTest();
        MTEnum.ChannelEnum SweepingChannel { get; set; }
        void LEDControl(MTEnum.PortNumberEnum port);
        /// <summary>
        /// Returns a 32-bit unsigned result; its encoding is not described by this contract.
        /// </summary>
        UInt32 PerformFrequencyCal();
        MTEnum.FrequencyCalMode DetermineTimeBasedCalMode();

        void HandleRFPowerOffState();
        void MinimizeRFPower(bool minimize);
        /// <summary>
        /// Raises the FirmwareUpdateComplete event declared above.
        /// </summary>
        void SendFirmwareUpdateCompleteEvent();
        bool ALCOff { get; set; }

        bool IsExpandedSegSweepSupported { get; }
        float SimulatedTemperature { get; set; }
        IMixerController MixerController { get; }
        /// <summary>
        /// One property reports the switch frequency in GHz. The other reports the same quantity in
        /// a unit this contract does not state.
        /// </summary>
        double CondorSrcSwitchedFreq { get; }
        double CondorSrcSwitchedFreqInGHz { get; }
        IIMDViewController IMDViewController { get; }
        ISystemFontConfig FontConfig { get; }
        IPulseController PulseController { get; }
        ISystemTraceThicknessConfig TraceThicknessConfig { get; }
        /// <summary>
        /// The argument is a bitmask enum, so the value passed selects the option bit or bits to
        /// disable.
        /// </summary>
        void DisableOption(AC_MiddleTierPublic.MTEnum.SystemOptionBitMask option);
        string ALCBase3739CalFile { get; set; }
        string LO3739CalFile { get; set; }
        string LOCalFile { get; set; }
        AC_MiddleTierPublic.MTEnum.HardCopyPrintType HardCopyPrintType { get; set; }
        /// <summary>
        /// This setter pairs with RFLevelDipChangedEvent, which carries the new enum value.
        /// </summary>
        AC_MiddleTierPublic.MTEnum.RFLevelDip RFLevelDip { get; set; }
        event EventHandler<OneParamEventArg<AC_MiddleTierPublic.MTEnum.RFLevelDip>> RFLevelDipChangedEvent;
        bool ShowAnnotationXAxis { get; set; }
        string TMSPortConfigError { get; set; }
        event EventHandler EmbedDeembedRecallEvent;
        /// <summary>
        /// The caller chooses both the module type and the ALC calibration port to erase.
        /// </summary>
        void EraseHardwareCal(AC_MiddleTierPublic.MTEnum.HardwareCalModuleToErase moduleType, AC_MiddleTierPublic.MTEnum.ALCCalPortType port);
        ISystemRippleLimitController SystemRippleLimitController { get; }
        void SetDrawOnIdleFlag(bool flag);
        /// <summary>
        /// The property is get-only, but the Dictionary it returns can still be modified by anyone
        /// holding it. Keys are ints.
        /// </summary>
        Dictionary<int, IEquationEditorSnPData> EESnPFileData { get; }
        string EquationEditorWarning { get; set; }
        bool IsInPresetState { get; }
        bool IgnoreDataCalcErrors { get; set; }
        bool OnScreenKeyboardAutoMode { get; set; }
        bool EnableUIItemsDuringRemote { get; set; }
        bool DisplayApplicationVisible { get; set; }
        bool DoTiming { get; set; }
    }

    /// <summary>
    /// Collects limit-test state across channels. GatherFailedChannels takes a channel collection
    /// and is the input path. FailedChannels, OverallLimitTestResult and the LimitTestResult event,
    /// which carries a bool and a channel list, are its outputs.
    /// </summary>
    public interface ISystemLimitController
    {
        System.Drawing.Color LimitLineColor { get; set; }

        List<AC_MiddleTierPublic.MTEnum.ChannelEnum> FailedChannels { get; }
        /// <summary>
        /// Both lists are returned as mutable List instances through get-only properties.
        /// </summary>
        List<AC_MiddleTierPublic.MTEnum.ChannelEnum> ActiveLimitChannels { get; }

        bool OverallLimitTestResult { get; }
        void GatherFailedChannels(IChannelCollection channels);
        void UpdateActiveLimitChannels();

        event EventHandler<TwoParamEventArgs<bool, List<MTEnum.ChannelEnum>>> LimitTestResult;

        bool IsFailSignShowing { get; }
        ILimitResultRearPanelOutput RearPanelOutput { get; }
        /// <summary>
        /// These change events carry the new bool plus an untyped object.
        /// </summary>
        event EventHandler<TwoParamEventArgs<bool, object>> ShowFailSignStateChanged;
        event EventHandler<TwoParamEventArgs<bool, object>> LimitTestStateChanged;
        List<IChannelLimitController> ChannelLimitControllers { get; }
        bool IsAnyLimitTestOn();
        /// <summary>
        /// Showing and hiding are separate calls; IsFailSignShowing reports the current state.
        /// </summary>
        void ShowFailSign();
        void HideFailSign();
        /// <summary>
        /// A method form of the failed-channel list, separate from the FailedChannels property.
        /// </summary>
        List<MTEnum.ChannelEnum> GetLimitTestFailedChannels();
        bool EnableLimitBeep { get; set; }
        event EventHandler<TwoParamEventArgs<bool, object>> LimitBeepStateChanged;
    }

    /// <summary>
    /// All paths are get-only strings, so callers can read but not redirect them through this
    /// interface.
    /// </summary>
    public interface ISystemPath
    {
        string DefaultData { get; }
        string ScriptPath { get; }
        string SerializationPath { get;}
        string AutocalPath { get; }
        string ManualCalPath { get; }
        string TempPath { get; }
        string StartupPath { get; }
        string DataFilesPath { get; }
        string HelpSystemPath { get; }
        string DependenciesFolderPath { get; }
        
    }

    /// <summary>
    /// Holds a port's attenuation object plus two separate integer attenuator settings for
    /// reference and test. The Port id is get-only.
    /// </summary>
    public interface ISystemPort
    {
        IAttenuation Attenuation { get; set; }
        MTEnum.PortNumberEnum Port { get; }
        int RefAttenuator { get; set; }
        int TestAttenuator { get; set; }
    }


    /// <summary>
    /// The interface does not extend IEnumerable. foreach still works on it through its
    /// pattern-matched GetEnumerator, but LINQ extension methods do not.
    /// </summary>
    public interface ISystemPortCollection
    {
        ISystemPort this[MTEnum.PortNumberEnum key] { get; set; }
        void NotifyPortRefAttenuationChange(MTEnum.PortNumberEnum port);
        IEnumerator<ISystemPort> GetEnumerator();
        /// <summary>
        /// Takes a NonExtTestSetPortNumberEnum instead of PortNumberEnum and returns the matching
        /// ISystemPort.
        /// </summary>
        ISystemPort GetActualAttenuationWithNonExtTestSetPort(MTEnum.NonExtTestSetPortNumberEnum port);
    }

    /// <summary>
    /// Groups manual and automatic reference calibration. File persistence reports success through
    /// the bool results of SaveCal and LoadCal.
    /// </summary>
    public interface ISystemReferenceCal
    {
        IManualSystemReferenceCal ManualCal { get; }
        IAutoSystemReferenceCal AutoCal { get; }
        bool SaveCal(string fileName);
        bool LoadCal(string fileName);
        IHardwareCalStatus CalInfo { get; }
    }

    //Test Set Alc verification config
    public interface ITSAlcVerifyConfig
    {
        /// <summary>
        /// Progress, abort completion and power-meter errors each arrive on their own event. A
        /// caller that aborts should wait for CalAbortCompleteEvent rather than assume the abort
        /// finished when AbortCal returned.
        /// </summary>
        event EventHandler<OneParamEventArg<MTEnum.CalStatus>> CalStatusEvent;
        event EventHandler<OneParamEventArg<MTEnum.CalStatus>> CalAbortCompleteEvent;
        event EventHandler<OneParamEventArg<MTEnum.PowerMeterError>> PowerMeterErrorEvent;

        void AbortCal();
        bool CalInProcess { get; }
        /// <summary>
        /// EnableFixedGain and PortUse are get-only. They are supplied only as arguments to
        /// Perform.
        /// </summary>
        bool EnableFixedGain { get;}
        AC_MiddleTierPublic.MTEnum.PortNumberEnum PortUse { get;}
        void Perform(bool EnableFixedGain, AC_MiddleTierPublic.MTEnum.PortNumberEnum port);
        /// <summary>
        /// The second overload adds a verification type, which AlcVerifyType exposes afterwards.
        /// </summary>
        void Perform(bool EnableFixedGain, MTEnum.PortNumberEnum port, MTEnum.TSALCVerifyTypeEnum type);
        MTEnum.TSALCVerifyTypeEnum AlcVerifyType { get; }
    }

    /// <summary>
    /// Only the start and stop DAC numbers can be written, either one at a time or together through
    /// ConfigureStartStopRange. Center, span, point count and the list itself are read-only.
    /// </summary>
    public interface ITSDacListControl
    {
        event EventHandler<SweepRangeEventArgs<UInt32>> DacSweepRangeChange;       
        UInt32 StartDacNumber { get; set; }
        UInt32 StopDacNumber { get; set; }
        UInt32 CenterDacNumber { get; }
        UInt32 SpanDacNumber {  get;  } 
        UInt32 TotalDataPoints { get; }
        /// <summary>
        /// IsDacListReady indicates whether DacList is usable.
        /// </summary>
        List<UInt32> DacList { get; }
        Boolean IsDacListReady { get; }
        void ConfigureStartStopRange(UInt32 Start, UInt32 Stop);
    }

    /// <summary>
    /// Holds one frequency-table entry as raw hardware values: eight 32-bit PLL registers each for
    /// source and LO, 16-bit DAC and divider values, single-bit enables, and double frequency
    /// bounds and offsets.
    /// </summary>
    public interface ITSFreqTable
    {
        UInt32 SrcPLLReg0 { get;  set;  }
        UInt32 SrcPLLReg1 { get;  set;  }
        UInt32 SrcPLLReg2 { get;  set;  }
        UInt32 SrcPLLReg3 { get;  set;  }
        UInt32 SrcPLLReg4 { get;  set;  }
        UInt32 SrcPLLReg5 { get;  set;  }
        UInt32 SrcPLLReg6 { get;  set;  }
        UInt32 SrcPLLReg7 { get;  set;  }
        UInt32 LOPLLReg0 { get;  set;  }
        UInt32 LOPLLReg1 { get;  set;  }
        UInt32 LOPLLReg2 { get;  set;  }
        UInt32 LOPLLReg3 { get;  set;  }
        UInt32 LOPLLReg4 { get;  set;  }
        UInt32 LOPLLReg5 { get;  set;  }
        UInt32 LOPLLReg6 { get;  set;  }
        UInt32 LOPLLReg7 { get;  set;  }
        UInt16 SrcOuputAttenVal { get;  set;  }
        UInt16 SrcPreesterDACVal { get;  set;  }
        UInt16 LOPreesterDACVal { get;  set;  }
        UInt16 A1IFDACVal {get;  set;  }
        UInt16 B1IFDACVal {get;  set;  }
        UInt16 B2IFDACVal {get;  set;  }
        UInt16 RefPretuneDACVal { get;  set;  }
        UInt16 SrcPLDDivVal { get; set; }
        UInt16 LOPLDDivVal { get; set; }
        Boolean EnableOUTGT4G { get;  set;  }
        Boolean EnablePLLDAC_SH_LO { get;  set;  }
        Boolean EnableDBLR_EN { get;  set;  }
        Boolean EnableOUTGT1pt5G { get;  set;  }
        Boolean EnableHIPWR_EN { get;  set;  }
        Boolean EnableMEDPWR_EN { get;  set;  }
        Boolean EnableDIVA_EN { get;  set;  }
        Boolean EnableDIVB_EN { get;  set;  }
        Boolean EnableDIVB_SW1 { get;  set;  }
        Boolean EnableDIV1_DIS { get;  set;  }
        Boolean EnableDIVC_EN { get;  set;  }
        Boolean EnableDIVA_SW1 { get;  set;  }
        Boolean EnableREF_TUNE_SEL1 { get;  set;  }
        Boolean EnablePLLDAC_SH_RF { get;  set;  }
        Boolean EnableA1B_10DB_L { get;  set;  }
        Boolean EnableA1B_20DB_L { get;  set;  }
        Boolean EnableB2_30DB_SEL { get;  set;  }
        Boolean EnableB1_SEL { get;  set;  }
        Boolean EnableB2_SEL { get;  set;  }
        Boolean EnableB1_B_10DB_L { get;  set;  }
        Boolean EnableB1_B_20DB_L { get;  set;  }
        Boolean EnableB2_B_10DB_L { get;  set;  }
        Boolean EnableB2_B_20DB_L { get;  set;  }
        Boolean EnableB1_30DB_SEL { get;  set;  }
        Boolean EnableREF_TUNE_SEL0 { get;  set;  }
        Boolean EnableA1_30DB_SEL { get;  set;  }
        Boolean EnableA1_SEL { get;  set;  }     

        double SrcOffsetFreq { get; set; }
        double SrcLowerBoundFreq { get; set; }
        double SrcUpperBoundFreq { get; set; }
        double LOOffsetFreq { get; set; }
        double LOLowerBoundFreq { get; set; }
        double LOUpperBoundFreq { get; set; }
        double HetOscLOFreq { get; set; }
        double HetOscSrcFreq { get; set; }
        double SrcDDSFreq { get; set; }
        double LODDSFreq { get; set; }
        UInt32 LOLevelDacNumber { get; set; }        
        /// <summary>
        /// The per-port level, shaper and clamp DAC numbers live in this collection, indexed by
        /// port.
        /// </summary>
        ITSFreqTablePortCollection PortRelatedParams { get; }

        UInt32 SrcPretuneDacNumber { get; set; }
        UInt32 LOPretuneDacNumber { get; set; }

        Boolean EnableLOSwitchFilterControl { get; set; }
        Boolean EnableLOVCOBand { get; set; }
        Boolean EnableSrcVCOBand { get; set; }
        Boolean EnableALCBandwidth1 { get; set; }
        Boolean EnableALCBandwidth2 { get; set; }
        Boolean EnableLOHighBand { get; set; }
        Boolean EnableSrcHighBand { get; set; }

        Boolean EnableHet2Oscillator { get; set; }
        Boolean EnableHet1Oscillator { get; set; }
        Boolean EnableShaperGain { get; set; }
        Boolean EnableLowBandALC { get; set; }
        Boolean EnableHighBandALC { get; set; }
        Boolean EnableSQMALC { get; set; }
    }

    /// <summary>
    /// Drives frequency-table editing: StartFreq, FreqIndex, CwFrequency and FreqToProgram can be
    /// set. StopFreq, NumPoints, CwModeIsOn and LastReadIndex are read-only.
    /// </summary>
    public interface ITSFreqTableControl
    {
        /// <summary>
        /// Changes to the frequency and index to program are announced with their new values.
        /// UpdateAllFreqTableEvent carries no payload.
        /// </summary>
        event EventHandler<OneParamEventArg<double>> FreqToProgramChange;
        event EventHandler<OneParamEventArg<int>> FreqIndexToProgramChange;
        event EventHandler UpdateAllFreqTableEvent;
        double SetGetOriginalCWFrequency { get; set; }
        double SetGetOriginalStartFrequency { get; set; }
        int FreqIndex { get; set; }
        int LastReadIndex { get; }
        double StartFreq { get; set; }
        double StopFreq { get; }
        int NumPoints { get; }
        Boolean CwModeIsOn { get; }
        double CwFrequency { get; set; }
        ITSFreqTable FreqTable { get; }
        double FreqToProgram { get; set; }
        void SetTunningMode(Boolean arg);
        void SetTSToDefaultMode();
        void SetTSToSrcVCOTuningMode();
        void SetTSToLOVCOTuningMode();
        void SetTSToRefVCOTuningMode();
        /// <summary>
        /// The general mode setter takes both a TS_MODE and a port state; the named setters take
        /// none.
        /// </summary>
        void SetTSToTuningMode(MTEnum.TS_MODE mode, MTEnum.PORT_STATE portState);
        /// <summary>
        /// These three mode switches return bool so a failed switch can be detected, unlike the
        /// void tuning-mode setters.
        /// </summary>
        Boolean SetTSToHWProgFreqMode();
        Boolean SetTSToReadHWProgMode();
        Boolean SetTSToWriteHWProgMode();
        /// <summary>
        /// One save covers the whole table. Loads come in individual-entry and whole-table forms,
        /// each reporting success as a bool.
        /// </summary>
        Boolean SaveEntireFreqTableToFile(string fileName);
        Boolean LoadIndividualFreqTableFileToHardware(string fileName);
        Boolean LoadEntireFreqTableFileToHardware(string fileName);
        Boolean InFreqTableControl { get; set; }
    }

    /// <summary>
    /// Per-port DAC numbers for source level, shaper and clamp.
    /// </summary>
    public interface ITSFreqTablePort
    {
        UInt32 SrcLevelDacNumber { get; set; }
        UInt32 SrcShaperDacNumber { get; set; }
        UInt32 SrcClampDacNumber { get; set; }
    }

    public interface ITSFreqTablePortCollection
    {
        /// <summary>
        /// Indexer is get-only, unlike the settable indexers of the port and TTL collections.
        /// </summary>
        ITSFreqTablePort this[MTEnum.PortNumberEnum key] { get; }
        IEnumerator<ITSFreqTablePort> GetEnumerator();
    }

    public interface ITSProgramLatch
    {
        /// <summary>
        /// The value is passed by ref, so the caller must assign it before the call; the read
        /// result is written back into it. Reads and writes use different address enums, so an
        /// address valid for one cannot be passed to the other.
        /// </summary>
        bool ReadLatch(MTEnum.ReadLatchAddressEnum address, ref UInt32 value);
        bool WriteLatch(MTEnum.WriteLatchAddressEnum address, UInt32 value);
    }

    /// <summary>
    /// Exposes frequency-table and VCXO initialization collections and a single call that writes
    /// the table to hardware.
    /// </summary>
    public interface ITSSrcInitializationControl
    {
        IFreqTableSrcInitializationCollection FreqTables { get; }
        IVCXOSrcInitializationCollection VCXOTables { get; }
        void WriteTableToHardware();
    }
    /// <summary>
    /// TTLLevelChangeEvent carries no payload, so handlers read TTLLevel for the new value.
    /// </summary>
    public interface ITTLLevel
    {
        //Event
        event EventHandler TTLLevelChangeEvent;
        //Properties
        MTEnum.TTLLevel TTLLevel { get; set; }
    }

    public interface ITTLLevelCollection
    {
        ITTLLevel this[MTEnum.PortNumberEnum key] { get; set; }
        IEnumerator<ITTLLevel> GetEnumerator();
    }

    /// <summary>
    /// One band's settings: start and stop frequencies plus integer RF and LO divisors and
    /// multipliers. BandId and CommonOffset are read-only here.
    /// </summary>
    public interface ITestSet
    {
        TestSetConst.TestSetBand BandId { get; }
        double BandStartFreq { get; set; }
        double BandStopFreq { get; set; }
        int RFDiv { get; set; }
        int LODiv { get; set; }
        int RFMult { get; set; }
        int LOMult { get; set; }
        bool CommonOffset { get; }
    }


    /// <summary>
    /// Indexed by band id; iterable with foreach through its GetEnumerator.
    /// </summary>
    public interface ITestSetCollection
    {
        ITestSet this[TestSetConst.TestSetBand key] { get; set; }
        IEnumerator<ITestSet> GetEnumerator();
    }

    /// <summary>
    /// Mirrors ITestSet for the currently selected band but makes BandId settable. Every setting
    /// has a ThreeParamEventArgs change event.
    /// </summary>
    public interface ITestSetControl : IExternalModuleTestBandSetup
    {
        bool IsMMWavePanorama { get; }
        bool IsPanorama { get; set; }
        TestSetConst.TestSetBand BandId { get; set; }
        double BandStartFreq { get; set; }
        double BandStopFreq { get; set; }
        int RFDiv {get; set;}
        int LODiv {get; set;}
        int RFMult  {get; set;}
        int LOMult { get; set; }
        double BBBreakFreq { get; }
        ITestSetCollection TestSetAccess { get; }
        /// <summary>
        /// Sets start, stop and all four multipliers and divisors in one call.
        /// </summary>
        void SetAllEqns(double start, double stop, int RFMultiplier, int RFDivisor, int LOMultiplier, int LODivisor);
        /// <summary>
        /// Each validator returns bool and writes its message into a ref string, which must be
        /// assigned before the call.
        /// </summary>
        Boolean ValidateRF(double start, double stop, int RFMultiplier, int RFDivisor, ref string errorString);
        Boolean ValidateLO(double start, double stop, int LOMultiplier, int LODivisor, ref string errorString);
        Boolean ValidateStartStop(double start, double stop, ref string errorString);
        event EventHandler<ThreeParamEventArgs<double>> BandStartFreqChangeEvent;
        event EventHandler<ThreeParamEventArgs<double>> BandStopFreqChangeEvent;
        event EventHandler<ThreeParamEventArgs<int>> RFDivChangeEvent;
        event EventHandler<ThreeParamEventArgs<int>> LODivChangeEvent;
        event EventHandler<ThreeParamEventArgs<int>> RFMultChangeEvent;
        event EventHandler<ThreeParamEventArgs<int>> LOMultChangeEvent;
        event EventHandler<ThreeParamEventArgs<TestSetConst.TestSetBand>> BandIdChangeEvent;
        event EventHandler<ThreeParamEventArgs<bool>> AppTypeChangeEvent;
        event EventHandler<ThreeParamEventArgs<bool>> BBMMWaveModeChangedEvent;
        MTEnum.BBMMWaveRcvrConfig RcvrConfig { get; set; }
    }

    /// <summary>
    /// Stores the date and time as separate unsigned 32-bit fields alongside a float temperature.
    /// Date and Month are distinct members.
    /// </summary>
    public interface ITimeStamp
    {

        UInt32 Year { get; set; }

        UInt32 Date { get; set; }

        UInt32 Month { get; set; }

        UInt32 Hour { get; set; }

        UInt32 Minute { get; set; }

        UInt32 Second { get; set; }

        float Temperature { get; set; }
    }


    /// <summary>
    /// Per-trace contract: display state, response selection, post-processing stages and the
    /// trace's data sets. Live, memory and gate data appear both as IFinalData and as raw
    /// FloatComplex lists. Most settings have a ThreeParamEventArgs change event.
    /// </summary>
    public interface ITrace
    {
        event EventHandler<ThreeParamEventArgs<MTEnum.GraphTypeEnum>> GraphTypeEvent;
        event EventHandler<ThreeParamEventArgs<MTEnum.ResponseEnum>> ResponseEvent;
        event EventHandler<ThreeParamEventArgs<System.Drawing.Color>> TraceColorChangeEvent;
        event EventHandler<ThreeParamEventArgs<MTEnum.ViewTraceEnum>> ViewTraceModeChangeEvent;
        event EventHandler<ThreeParamEventArgs<bool>> MemoryTraceAvailableChangeEvent;
        event EventHandler<ThreeParamEventArgs<Single>> TraceImpedanceChangeEvent;
        event EventHandler<ThreeParamEventArgs<bool>> TraceMathAvailableChangeEvent;
        event EventHandler<ThreeParamEventArgs<Single>> TraceImpedanceReactiveChangeEvent;
        event EventHandler UpdateMixedModePortEvent;
        event EventHandler<ThreeParamEventArgs<bool>> DisplayAltTraceNameChangeEvent;
        event EventHandler<ThreeParamEventArgs<String>> TraceNameChangeEvent;
        int NumPoints { get; }
        int DisplayNumPoints { get; }
        MTEnum.TraceEnum TraceNum { get; }
        /// <summary>
        /// CoupledTraceNum is settable; ClearCoupledInfo at the end of this interface is the flag
        /// tied to coupling state.
        /// </summary>
        MTEnum.TraceEnum CoupledTraceNum { get; set; }
        bool IsActive { get; }

        // Class access members 
        System.Drawing.Color Color { get; set; }
        IScaling Scaling { get; }
        IMarkerCollection MarkerCollection { get; }
        AC_MiddleTierPublic.PostProcessing.IGainCompression GainCompression { get; }
        bool TimeDomainOptionsAvailable { get; }
        AC_MiddleTierPublic.PostProcessing.ITimeDomain TimeDomain { get; }
        AC_MiddleTierPublic.PostProcessing.ISmoothing Smoothing { get; }
        AC_MiddleTierPublic.PostProcessing.IGroupDelay GroupDelay { get; }
        AC_MiddleTierPublic.PostProcessing.IMFGC MFGC { get; }
        MTEnum.GraphTypeEnum GraphType { get; set; }
        IResponse Response { get; }
        IResponse UserDefine { get; }
        IResponse ExternalAnalog1 { get; }
        IResponse ExternalAnalog2 { get; }
        IMixedModeResponse MixedMode { get; }
        ITraceResponseCollection ResponseCollection { get; }
        bool IsDisplay { get; set; }
        void SetResponse(MTEnum.ResponseEnum responseType);
        ILimitController LimitController { get; set; }
        AC_MiddleTierPublic.MTEnum.ResponseEnum TraceResponseName { get; }
        string TraceName { get; set; }
        MTEnum.ViewTraceEnum ViewTraceMode { get; set; }
        AC_MiddleTierPublic.PostProcessing.ITraceMathOperations TraceMath { get; }
        AC_MiddleTierPublic.PostProcessing.IIntraTraceOp IntraTrace { get; }
        AC_MiddleTierPublic.PostProcessing.ITraceConversion TraceConversion { get; }
        Boolean DisplayAnnotation { get; set; }

        Boolean MemoryTraceAvailable { get; }
        Boolean TraceMathAvailable { get; }

        /// <summary>
        /// Final, memory and gate data are separate IFinalData objects. GetFinalData further down
        /// selects between live and memory data by its bool.
        /// </summary>
        IFinalData FinalData { get; }
        IFinalData MemoryData { get; }
        IFinalData GateData { get; }

        /// <summary>
        /// These buffers are returned as mutable List instances through get-only properties.
        /// </summary>
        List<CenterSpace.NMath.Core.FloatComplex> InOutData { get; }

        List<CenterSpace.NMath.Core.FloatComplex> InOutDataAfterMFGC { get; }

        List<CenterSpace.NMath.Core.FloatComplex> MemoryRawBuf { get; }

        List<CenterSpace.NMath.Core.FloatComplex> GateRawBuf { get; }

        void StoreTraceToMemory();

        /// <summary>
        /// The overload without an argument leaves the memory slot choice to the implementation;
        /// this one names it.
        /// </summary>
        void StoreTraceToMemory(MTEnum.MemoryTraceEnum memLoc);

        void StoreDataMemMathToMemory();

        /// <summary>
        /// The getters return void, so data comes back only by being written into the array the
        /// caller supplies. The caller must allocate it before the call.
        /// </summary>
        void GetMemoryRawData(float[] dataOut);

        void SetMemoryRawData(float[] dataIn);

        void GetMemoryFinalData(float[] dataOut);

        void SetMemoryFinalData(float[] dataIn);

        void SetTraceData(float[] dataIn);

        ITraceDataBuffs TracePostProcessingDataBuffers { get; }

        List<CenterSpace.NMath.Core.FloatComplex> DataBeforePostProcessing { get; }

        void SetTraceDataBeforeMemMath(float[] dataIn);

        void SetTraceFinalData(float[] dataIn);

        int MemoryTraceNumPoint { get; }

        bool TimeDomainIsApply { get; }

        bool IsInTimeAxis { get; }
        bool HasGateShown { get; }
        /// <summary>
        /// Impedance is set as a real part and a reactive term. TraceImpedanceComplex is a get-only
        /// combined view of the two.
        /// </summary>
        Single TraceImpedance { get; set; }
        Single TraceImpedanceReactiveTerm { get; set; }
        CenterSpace.NMath.Core.FloatComplex TraceImpedanceComplex { get; }

        void Autoscale();

        /// <summary>
        /// Each save exists in two forms: one takes a tab flag bool, the other a TXTformat. Both
        /// can target the memory trace.
        /// </summary>
        void SaveTraceFormattedData(String fileName, Boolean tabflag, Boolean useMemoryTrace);
        void SaveTraceFormattedData(String fileName, MTEnum.TXTformat txtformat, Boolean useMemoryTrace);
        void SaveTraceUnFormattedData(String fileName, Boolean tabflag, Boolean useMemoryTrace);
        void SaveTraceUnFormattedData(String fileName, MTEnum.TXTformat txtformat, Boolean useMemoryTrace);

        /// <summary>
        /// The bool chooses whether recalled data goes into memory. The two availability flags
        /// below report whether formatted or unformatted memory data exists.
        /// </summary>
        void RecallFormattedData(String fileName, Boolean isIntoMemory);
        void RecallUnformattedData(String fileName, Boolean isIntoMemory);
        Boolean FormattedMemoryDataAvailable { get; }
        Boolean UnformatttedMemoryDataAvailable { get; }
        /// <summary>
        /// Time and distance axes are exposed as separate double lists.
        /// </summary>
        List<double> TimeList { get; }
        List<double> DistanceList { get; }
        IFinalData GetFinalData(Boolean isMemory);

        // Mixed Mode Port Settings
        IMixedModePortSettings MixedModePortSettings { get; }
        Boolean DisplayAltTraceName { get; set; }

        /// <summary>
        /// Used together with DisplayAltTraceName, whose changes are announced by
        /// DisplayAltTraceNameChangeEvent.
        /// </summary>
        string GetApppropriateTraceName();

        AC_MiddleTierPublic.PostProcessing.IEyeDiagram EyeDiagram { get; }
        /// <summary>
        /// Separate get-only flags report whether the eye diagram is on and whether its option is
        /// available.
        /// </summary>
        bool EyeDiagramOn { get; }
        bool EyeDiagramOptionAvailable { get; }
        ITraceMemoryConfiguation MemoryConfiguration { get; }
        IEquationEditorParser EquationEditorParser { get; set; }
        AC_MiddleTierPublic.MTEnum.GraphFormatCouplingGroup TraceCouplingGroup { get; set; }
        IMeanOpticalPowerResponse MeanOpticalPower1 { get; }
        IMeanOpticalPowerResponse MeanOpticalPower2 { get; }
        IMaxEfficiencyResponse MaxEfficiency { get; }
        IRippleLimitController RippleLimitController { get; }
        AC_MiddleTierPublic.MTEnum.NoiseFigurePostProcessingEnum NoiseFigurePostProcessing { get; set; }
        AC_MiddleTierPublic.MTEnum.NoiseFigureResponseConfigurationEnum NoiseFigureResponseConfiguration { get; set; }
        /// <summary>
        /// This setter pairs with RippleValueEvent, which carries the new enum value.
        /// </summary>
        AC_MiddleTierPublic.MTEnum.RippleValueEnum RippleValue { get; set; }
        event EventHandler<ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.RippleValueEnum>> RippleValueEvent;
        AC_MiddleTierPublic.PostProcessing.ITimeDomainEquationEditor TimeDomainEquationEditor { get; }
        bool InTransmissionMeasurement { get; }
        AC_MiddleTierPublic.PostProcessing.IDifferentialAmPm DiffAmPm { get; }
        ISXYResponse SXY { get; }
        string ResponseName { get; }
        bool ClearCoupledInfo { get; set; }
    }
}
