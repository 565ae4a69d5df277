using System;
using AC_MiddleTierPublic.Sweep;
using AC_MiddleTierPublic.PostProcessing;
using System.Collections.Generic;

namespace AC_MiddleTierPublic
{
    /*---------------------------------------------------------------------
     Interface Name      : IChannel
     Description         : <summary>This is a public type declaration (contract) of class Channel.
                            It specifies the properties, methods and events available for paramtertizing or collecting
                            data for a single grid on the display.
                        </summary>
     Member Functions    : 
                         : 1) void AutoScale()             //Void - Autoscales the y-axis on the currently selected trace in the channel.
                         : 2) void WaitFullSweepAndInformListener()  //Void - Block the thread until the sweep is completed
                         : 3) void WaitFullSweepAndInformListener(int count)  //Void - Block the thread until the sweep is completed
                         :                       //            a designated # of times. Can be used in a debugger
                         : 4) RestartSweep()     //Void - Terminates any measurements currently underway and restarts the measurement cycle.  
                         :                       //            This function should be called when the settings have been
                         :                       //            changed in the middle of a sweep and the sweep should be restarted.
                         :                       //            This function is usually called after the balance process has been completed.
                         :                       //            If channel state is set to Run, the sweeping will commence.  If channel state
                         :                       //            is set to hold, the sweeping will restart but be stopped when the sweep is done.
                         : 5) HoldSweep          //Void - Terminates any measurements currently underway and sets the channel state to hold.
     Public Members      : 1) Hold                : 
                         : 2) ChannelTitle        : string - Descriptive Title in the Graphbox
                         : 3) ChannelTitleMode    : Boolean - Displays the Title in the graphbox
                         :                      //            ExperimentTableEntry or having the default view with name
                         :                      //            of the experiment. At creation, default name is selectedItem.toString().
                         :                      //            When the instrument is changed, the name is taken from the ExperimentTableEntry
                         : 6) DeviceSerialNumber  :  string serial number of the device
                         : 7) DeviceFirmwareVersion : string firmware number of the device
                         : 8) ChannelNumber       : the current channel number
                         : 9) CurrentApplication  : ApplicationEnum - the current Application (ex: TransmissionReflection)
                         : 10) NumberOfDivision   : ushort - Number of divisions the graph takes up
                         : 11) PortCollection     : C5.IDictionary<PortNumberEnum, IPort> - Collection of ports in the channel
                         : 12) IsDisplay          : Is this channel being displayed?
                         : 13) SweepTime          : Estimated time to complete a sweep
                         : 14) ExtAnalogOut       : External Analog Out object
                         : 15) TransmisionReflection:         TransmisionReflection
                         : 16) HarmonicApplication:           Harmonic Application
                         : 17) ImdApplication:                IMD Application
                         : 18) ApplicationType:               Subchannel Application
                         : 19) ApplicationObjects  :          List of created Applications
                         : 20) PolarSetup                     The setup controls for a polar graph
                         : 21) ExternalSrcControl              Control for use of external source(s)
                         : 22) InternalSrcControl               Control for use of internal source(s)
                         : 23) MaxPointsAllow         Maximum number of points for measurement
                         : 24) MinFreqAllow           minimum frequency allowed for sweeps
                         : 25) MaxFreqAllow           maximum frequency allowed for sweeps
                         : 26) ChannelState           the channelState enumertion value
                         : 27) void WaitFullSweepAndInformListener()              //Void - Block the thread until the sweep is completed
                         : 28) void WaitFullSweepAndInformListener(int count)     //Void - Block the thread until the sweep is completed
                         : 29) void RestartSweep()    //Void - Terminates any measurements currently underway and restarts the measurement cycle.  
                         : 30) void HoldSweep()       //Void - Terminates any measurements currently underway and sets the channel state to hold.
                         : 31) ChannelInSyncWithDSP   //Property(readonly) - exposes the underlying backplane synchronization 
                         : 32) WFSCompleted           //Property - informs user if wait for completion was interrupted
                         : 34) HorizontalSweepType    // holds the type of horizontal sweep that was applied to this channel
                         : 35) ChannelSynchObject     // a readonly object to synchronize the channel
                         : 36) ReferenceImpedance     // returned by all ports attached to this channel
                         : 37) SaveChannelSetupAndCal(string pathName)    //Void - saves the channel's setups and calibration
                         : 38) RecallChannelSetupAndCal(string pathName)  //Void - recalls the channel's setups and calibration
                         : 39) SaveChannelSetup(string pathName)    //Void - saves the channel's setups
                         : 40) RecallChannelSetup(string pathName)  //Void - recalls the channel's setups
     Events              : 
                         : 1) ApplicationChangeEvent  = Notifies the user when the application type was changed for the channel.
                         : 2) NumberOfDivisionChangeEvent = Notifies the user when the number of division is changed.
                         : 3) ChannelTitleChangeEvent = This Event is fired when the ChannelTitle has been changed
                         : 4) ChannelTitleModeChangeEvent = This Event is fired when the ChannelTitle Mode has been changed
     Constructor         : None
     Modification History: 
     -----------------------------------------------------------------------*/
    public interface IChannel
    {
        event System.EventHandler ApplicationChangeEvent;
        event System.EventHandler<ThreeParamEventArgs<ushort>> NumberOfDivisionChangeEvent;
        event System.EventHandler<ThreeParamEventArgs<string>> ChannelTitleChangeEvent;
        event System.EventHandler<ThreeParamEventArgs<bool>> ChannelTitleModeChangeEvent;
        event System.EventHandler<ThreeParamEventArgs<MTEnum.ChannelEnum>> FinalDataEndOfSweepEvent;
        event System.EventHandler<ThreeParamEventArgs<MTEnum.ChannelStateEnum>> ChannelStateChangeEvent;
        event System.EventHandler<ThreeParamEventArgs<MTEnum.SegSweepType>> HorizontalSweepTypeChangeEvent;
        event System.EventHandler<ThreeParamEventArgs<bool>> SamplerBounceChangeEvent;

        /// <summary>
        /// Auto-reset event that pairs with FinalDataEndOfSweepEvent.
        /// </summary>
        System.Threading.AutoResetEvent FinalDataEOS { get;}
        IHold Hold { get;}
        string ChannelTitle { get; set;}        
        bool ChannelTitleMode { get; set;}
        string DeviceSerialNumber { get; set;}
        uint DeviceFirmwareVersion { get; set;}
        MTEnum.ChannelEnum ChannelNumber { get;}
        IApplication CurrentApplication { get;}
        ushort NumberOfDivision { get; set;}
        IPortCollection PortCollection { get; }
        bool IsDisplay { get; }
        void AutoScale();
        ISweepTime SweepTime { get;}
        IExtAnalogOut ExtAnalogOut { get; }
        ITransmissionReflection TransmisionReflection { get; }
        IHarmonic HarmonicApplication { get;}
        IThirdOrderModulation ImdApplication {get;}
        /// <summary>
        /// Settable; ApplicationObjects keeps one instance for each application type.
        /// </summary>
        MTEnum.ApplicationEnum ApplicationType { get; set; }
        IDictionary<MTEnum.ApplicationEnum, IApplication> ApplicationObjects { get; }
        IPolarSetup PolarSetup { get; }
        IExternalSrcChanConfigCollection ExternalSrcControl { get;}
        IInternalSrcChanConfigCollection InternalSrcControl { get; }
        int MaxPointsAllow { get; }
        double MinFreqAllow { get; }
        double MaxFreqAllow { get; }
        MTEnum.ChannelStateEnum ChannelState { get;}
        /// <summary>
        /// Stops any measurement under way. Sweeping then continues in Run state, or stops after
        /// one sweep in Hold state.
        /// </summary>
        void RestartSweep();
        /// <summary>
        /// Stops any measurement under way and puts the channel into hold.
        /// </summary>
        void HoldSweep();
        /// <summary>
        /// Blocks the calling thread until a full sweep completes. The count overload waits for
        /// that many sweeps.
        /// </summary>
        void WaitFullSweepAndInformListener();
        void WaitFullSweepAndInformListener(int count);
        bool ChannelInSyncWithDSP { get;}
        /// <summary>
        /// Shows whether the last wait for a sweep completed or was interrupted.
        /// </summary>
        bool WFSCompleted { set; get; }
        MTEnum.SegSweepType HorizontalSweepType{get;}
        /// <summary>
        /// Lock object for synchronizing access to the channel.
        /// </summary>
        object ChannelSynchObject{get;}
        float ReferenceImpedance{get;}

        /// <summary>
        /// The ...AndCal pair also saves and recalls the calibration, while the other pair handles
        /// setup only.
        /// </summary>
        void SaveChannelSetupAndCal(string pathName);
        void RecallChannelSetupAndCal(string pathName);
        void SaveChannelSetup(string pathName);
        void RecallChannelSetup(string pathName);
        bool SamplerBounce { get; set; }
        IHandlerSettings IOHSettings { get; set; }
        MTEnum.ApplicationMeasurementEnum ApplicationMeasurementType { get; set; }
        MTEnum.DualDrivePorts DualDrivingPorts { get; set; }
        IDictionary<int, string> EquationEditorInvalidChannels { get; }
        ushort SourcePortsBitField { get; }
        ushort ReceiverPortsBitField { get; }
        bool RFCombinerSwitchOn { get; set; }
        int DetachedViewCount { get; set; }
        MTEnum.XAxisDisplayEnum XAxisDisplaySelection { get; set; }
        event EventHandler<ThreeParamEventArgs<MTEnum.XAxisDisplayEnum>> XAxisDisplayChangedEvent;
        string UserPort1LinearPowerCalFile { get; set; }
        string UserPort2LinearPowerCalFile { get; set; }
        string UserPort1FlatPowerCalFile { get; set; }
        string UserPort2FlatPowerCalFile { get; set; }
        MTEnum.ALCInput ALCInput { get; set; }
        bool InMixer { get; }
        bool IsInPulseNonPIP { get; }
        bool AnnotationXAxisIsOn { get; set; }
        IPowerSweepEde PowerSweepEde { get; }
        bool IsCWTimeAxisAllowedAndInUse();
        bool IsPCControlPointByPoint { get; }
        bool TMSCoherence { get; set; }
        bool RFPowerState { get; set; }
        void InformUIToUpdateChannelInfo();
    }

    /*---------------------------------------------------------------------
        Interface Name      : IChannelAccessPoint
        Description         : <summary>This is a public type definition (contract) of class IChannelAccessPoint
                               It specifies the properties, methods
                               used to interrogate sweep parameters and to show
                               that the current settings are invalid.</summary>
        Member Functions    : Void SignalCurrentSettingInvalid(): Signals that the channel's current settings are invalid
        Public Members      : 
                        : 1) FrequencySweep     : IFrequencySweep - Frequency Sweep Property which returns an interface. Note that the interface can change, therefore, 
                        :                         the interface for a sweep has to be obtained right before every short operation.
                        : 2) CwMode    : ICwMode - CW Mode Property which returns an interface. Note that the interface can change, therefore, 
                        :                         the interface for a sweep has to be obtained right before every short operation.
                        : 3) LinearFrequencySweep: ILinearFrequencyMode - Linear Frequency Sweep Property which returns an interface. Note that
                        :                         the interface can change, therefore, the interface for a sweep has to be
                        :                         obtained right before every short operation.
                        : 4) LinearPowerSweep: ILinearPowerMode - Linear Power Sweep Property which returns an interface. Note that
                        :                         the interface can change, therefore, the interface for a sweep has to be
                        :                         obtained right before every short operation.
                        : 5) LinearSegmentedSweep: ILinearSegmentedMode - Linear Segmented Sweep which returns an interface. Note that
                        :                         the interface can change, therefore, the interface for a sweep has to be
                        :                         obtained right before every short operation.
                        : 6) LogFrequencySweep: ILogFrequencyMode - Log Frequency Sweep Property which returns an interface. Note that
                        :                         the interface can change, therefore, the interface for a sweep has to be
                        :                         obtained right before every short operation.
                        : 7) PostProcessingParam        : Post processing parameters
                        : 8) ImpedanceTransformation    : Load Matching param
                        : 9) TrCalibrator               : Transmission Reflection Calibration
                        : 10) SparamData                : Stimulus Response data
                        : 11) RecipOrthoData            : Recip Ortho data
                        : 12) RFCalCoefficientsTable    : RF calibration coefficients
                        : 13) FactoryRFCalCoefficientsTable    : Factory RF calibration coefficients
                        : 14) FC_SMag                   : The cubic spline slope based one RF calibration coefficients
                        : 15) FC_SPhase                 : The cubic spline slope based one RF calibration coefficients
                        : 16) MultipleSourceControl     : Multiple Source Settings
                        : 17) NByNApp                   : The NByN object
                        : 18) TestSetControl            : The Test Sets object
                        : 19) AveragingControl          : The Averaging parameter
                        : 20) FrequencyList          // returns a list of frequncies for this channel
                        : 21) FrequencyIndexes       // returns a list of measurement indexes for this channel
                        : 22) ChannelSynObject       // exposes the object that is being locked for data synchronization
     Events              : None
     Constructor         : None
     Modification History: 
 -----------------------------------------------------------------------*/
    public interface IChannelAccessPoint 
    {
        /// <summary>
        /// Marks the current settings invalid; IsCurrentSettingsNotValid then reports it.
        /// </summary>
        void SignalCurrentSettingInvalid();
        //ApplicationState properties
        bool IsCurrentSettingsNotValid();

        IFrequencySweep FrequencySweep { get;}
        ICwMode CwMode { get;}
        ILinearFrequencySweep LinearFrequencySweep { get;}
        ILinearPowerSweep LinearPowerSweep { get;}
        ILinearSegmentedSweep LinearSegmentedSweep { get;}
        ILogFrequencySweep LogFrequencySweep { get;}
        IPostProcessingParam PostProcessingParam { get;}
        /// <summary>
        /// Each call returns a List, so callers should not assume it stays in step with later sweep
        /// changes.
        /// </summary>
        System.Collections.Generic.List<double> FrequencyList { get;}
        System.Collections.Generic.List<double> RcvrFrequencyList { get; }
        System.Collections.Generic.List<int> FrequencyIndexes { get;}
        ISparamDataCollection SparamData { get;}
        IRecipOrthoCollection RecipOrthoData { get;}
        ITraceCollection TraceCollection { get;}
        IRFCalibrator TrCalibrator { get;}
        IImpedanceTransformation ImpedanceTransformation { get;}
        MTEnum.ChannelEnum ChanNum { get;}
        IRFCalCoefficientCollection RFCalCoefficientsTable { get;}
        IRFCalCoefficientCollection FactoryRFCalCoefficientsTable { get;}
        /// <summary>
        /// Two-dimensional arrays of NMath natural cubic splines built from the RF calibration
        /// coefficients.
        /// </summary>
        CenterSpace.NMath.Core.NaturalCubicSpline[,] FC_SMag { get;}
        CenterSpace.NMath.Core.NaturalCubicSpline[,] FC_SPhase { get;}
        IMultipleSourceControl MultipleSourceControl { get;}
        INByN NByNApp { get;}
        ITestSetControl TestSetControl { get;}
        IAveraging AveragingControl { get;}
        /// <summary>
        /// The object locked for data synchronization on this channel.
        /// </summary>
        System.Object ChannelSynObject { get;}
        IGainRanging GainRanging { get;}
        IExtAnalogOut ExtAnalogOut { get;}
        IReferencePlane ReferencePlane { get;}
        IEmbeddingDeembedding EmbeddingDeembedding { get;}
        MTEnum.SweepTypeEnum ActiveSweepType { get;}

        IDigitizerProcessingSetup ActiveDigitzerSetup { get; }
        bool IsCProfileDigitizerMode { get; }
        bool IsCwDigitizerApp { get; }
        List<double> GetCProfilingFreqList();
        List<double> SweepingFreqList { get; }
        List<double> RcvrFreqList { get; }
        double CondorBreakPointFreq { get; }
        MTEnum.ExtModuleCtrlType GetCurrentExtModulCtrType();
        MTEnum.TMSState TMSMode { get; }
        ISnPSetups SnPSetups { get; }
        IMixerConfig ApplyMixerSetup { get; }
        List<double> MixerRFFreqList { get; }
        List<double> MixerLOFreqList { get; }
        List<double> MixerIFFreqList { get; }
        IAxOverOneCollection AxOverOneData { get; }
        IDictionary<MTEnum.SparamSXPWithSwitchedTermsEnum, List<IRatioData>> MFGCSweepBuffer { get; }
        IPulse PulseSetup { get; }
        IModularSetup ModularSetup { get; }
        IIMDView IMDViewSetup { get; }
        ISpectrumAnalysis SpectrumAnalysisSetup { get; }
    }
}
