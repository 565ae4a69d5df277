using System;
using AC_MiddleTierPublic.Sweep;
using AC_MiddleTierPublic.PostProcessing;
 
namespace AC_MiddleTierPublic
{
    /*---------------------------------------------------------------------
    Interface Name      : IApplication
    Description         : <This is a public type declaration (contract) of class Application.
                            It specifies the Read Only properties and methods to act on the
                            properties used to access information from the class Application.
                       <summary>
    Member Functions    : None
    Public Members      : 1) TraceCollection    : ITraceCollection - Collection of the attributes for
                                              each of the traces in the instrument
                        : 2) PhaseInversionApplied: Boolean value to determine if phase inversion should be
                                            applied to the measurement data.
                        : 3) DataPoints     : Number of measurement points in a sweep.
     Events             : 1) IFBWEvent: Notifies user of an IFBW change (index)
                        : 2) IFBWValEvent: Notifies user of an IFBW change (value)
                        : 3) PostProcessingPriorityEvent: Notifies user that the post processing priority has changed
                        : 4) GroupDelayPriorityEvent: Notifies user that the group delay order has been changed
                        : 5) SubChannelLayoutEvent: Notifies user that the subchannel layout has changed.
                        : 6) SweepTypeChangeEvent: Notifies user of a change in the sweep type
                        : 7) AppDevTypeChangeEvent: Notifies user of a change in application mode used for development
                                                    and instrumentation independent of applications.
                        : 8) OnImmediateCommit: Notify user that the application was updated.
                        : 9) UpdateXAxisEvent: Notify user to update X axis
                        : 10) DataPointsChangedEvent
                        : 11) DisplayDataPointsChangedEvent: Notify user to update the display datapoints
     Constructor         : None
     Modification History: 29Feb2004: Converted to C#
 -----------------------------------------------------------------------*/
    public interface IApplication
    {
        event System.EventHandler OnCommit;
        event System.EventHandler OnSettingChange;
        event System.EventHandler<ThreeParamEventArgs<MTEnum.IFBWEnum>> IFBWEvent;
        event System.EventHandler<ThreeParamEventArgs<double>> IFBWValEvent;
        event System.EventHandler<ThreeParamEventArgs<MTEnum.PostProcessingTypeEnum>> PostProcessingPriorityEvent;
        event System.EventHandler<ThreeParamEventArgs<MTEnum.GroupDelayOrderTypeEnum>> GroupDelayPriorityEvent;
        event System.EventHandler<ThreeParamEventArgs<MTEnum.ChannelSubChannelLayoutEnum>> SubChannelLayoutEvent;
        event System.EventHandler<ThreeParamEventArgs<MTEnum.SweepTypeEnum>> SweepTypeChangeEvent;
        event System.EventHandler AppDevTypeChangeEvent;
        event System.EventHandler OnImmediateCommit;
        event System.EventHandler UpdateXAxisEvent;
        event System.EventHandler<ThreeParamEventArgs<int>> DataPointsChangedEvent;
        event System.EventHandler<ThreeParamEventArgs<int>> DisplayDataPointsChangedEvent;
        event System.EventHandler<OneParamEventArg<RalleRa.DspConst.MEASUREMENT_MODE>> MeasureModeChangeEvent;

        /// <summary>
        /// Value form of IFBW; IFBWValEvent reports changes made through either form.
        /// </summary>
        double IFBWVal { get; set; }
        MTEnum.IFBWEnum IFBW { get; set; }
        /// <summary>
        /// Moves the IFBW by the given number of steps; the sign sets the direction.
        /// </summary>
        void DecIncIFBW(int step);
        IAveraging Averaging { get;}
        /// <summary>
        /// Read-only here; DataPointsChangedEvent reports changes made elsewhere.
        /// </summary>
        int DataPoints { get;}
        int DisplayDataPoints { get;}
        MTEnum.ChannelEnum ChannelNumber { get;}
        /// <summary>
        /// Commit and CommitImmediately raise OnCommit and OnImmediateCommit respectively.
        /// </summary>
        void Commit();
        void CommitImmediately();
        ITraceCollection TraceCollection { get;}
        bool PhaseInversionApplied { get;}
        IMultipleSourceControl MultipleSource { get; }
        INByN NByNApp { get; }
        ITestSetControl TestSet { get; }
        MTEnum.PostProcessingTypeEnum PostProcessingPriority { get; set;}      
        MTEnum.GroupDelayOrderTypeEnum GroupDelayPriority { get; set;}
        IReferencePlane ReferencePlane { get;}
        int NumberOfDisplayTrace { get; set;}
        void AutoScale();
        MTEnum.ChannelSubChannelLayoutEnum SubChannelLayout { get; set;}        
        IRcvrCalModule RcvrCalModule { get;}
        MTEnum.SweepTypeEnum SweepType { get; set;}
        MTEnum.AppConfigType AppConfigType { get; set; }
        bool Serializing { get; set; }
        ISweepTime SweepTime { get; }
        //Only used for CalAll and CalModule to determine the power sweep range
        double StartRange { get;}      
        double StopRange { get;}

        void WSaveBMPFile(string fileName);
        void WSavePNGFile(string fileName);
        void WSaveJPGFile(string fileName);
        void SaveBMPFile(string fileName);
        void SavePNGFile(string fileName);
        void SaveJPGFile(string fileName);
        void SaveS2PFile(string fileName);
        void RecallS2PFile(string fileName);
        void SaveSXPFile(string fileName, MTEnum.SXPFileType type);
        void RecallSXPFile(string fileName, MTEnum.SXPFileType type);
        /// <summary>
        /// There are two overloads: a bool tab flag, or an explicit TXT format.
        /// </summary>
        void SaveTXTFile(string fileName, bool tabflag);
        void SaveTXTFile(string fileName, MTEnum.TXTformat txtformat);
        void SaveMXPFile(string fileName, MTEnum.MXPFileType type);
        IMXPSetups MXPSetups { get; }

        ISnPSetups SnPSetups { get; }

        MTEnum.GraphDither GetGraphDither(int tracenum);
        /*ApplicationState*/
        ILinearFrequencySweep LinearFrequencySweep { get;}
        
        /*---------------------------------------------------------------------
        Property Name       : AppAccessPoint
        Description         : <summary>
                                This property controls the samplers on the backplane
                              </summary>
        Get                 : return ApplicationStateAccessPoint
        Set                 : None
        Modification History: 29Feb2004: Converted to C#
         -----------------------------------------------------------------------*/
        IChannelAccessPoint AppAccessPoint {get;}
        int GetActiveSweepNumPoints();
        /*ApplicationState*/
        IGainRanging GainRanging { get;}
        IChanMarker Markers { get; }
        /// <summary>
        /// Returns object, so callers cast the result back to IApplication.
        /// </summary>
        object Clone();
        /// <summary>
        /// ScriptEnqueue queues an item, while ExecuteScript runs one and returns an int result.
        /// </summary>
        void ScriptEnqueue(RalleRa.DspConst.SCRIPT_INFO scriptItem);
        int ExecuteScript(RalleRa.DspConst.SCRIPT_INFO scriptItem);

        RalleRa.DspConst.MEASUREMENT_MODE MeasureMode { get; set; }
        IIMDView IMDViewSetup { get; }
        IIMDView DefineIMDViewSetup { get; }
        bool IMDViewIsOn { get; }
        IIMDViewBackup IMDBackup { get; }
        IModularSetup ModularSetup { get; }
        ISpectrumAnalysis SpectrumAnalysisSetup { get; }
        ISpectrumAnalysis DefineSpectrumAnalysisSetup { get; }
        IPulse PulseSetup { get; }
        IPulse DefinePulseSetup { get; }
        IMixer MixerSetup { get; }
        IMixer DefineMixerSetup { get; }
        IAdvancedFastCWSetup AdvancedFastCWSetup { get; }
        bool IsInModBB { get; }
        double PhaseOffset { get; set; }
        event EventHandler<ThreeParamEventArgs<double>> PhaseOffsetChangeEvent;
        bool PhaseOffsetCalIsApplied { get; set; }
        void GetAppropriateStartStopFreq(ref double startFreq, ref double stopFreq);
        bool CheckForAuxModule();
        System.Collections.Generic.IDictionary<MTEnum.BandedSearchRangeDomainEnum, IBandedMarkerSearchRangeCollection> BandedSearchRangeCollection { get; }
        AC_MiddleTierPublic.Sweep.ILinearPowerSweep LinearPowerSweep { get; }
        AC_MiddleTierPublic.PostProcessing.IImpedanceTransformation ImpedanceTransformation { get; }
        bool IsInModMM { get; }
        IMemoryCollection MemoryCollection { get; }
        INormalizationCALModule NormalizationCALModule { get; }
    }

    /*---------------------------------------------------------------------
     Interface Name      : IAppPort
     Description         : Provides the reference plane and the attenuation of an application port
     <summary>
     Member Functions    : None
     Public Members      : 1) ReferencePlane : IReferencePlane - Sets/Gets the reference plane
                         : 2) Attenuation    : IAttenuation - Gets the attenuator settings
     Events              : None
     -----------------------------------------------------------------------*/
    public interface IAppPort
    {
        /// <summary>
        /// Settable per port, whereas IApplication exposes a read-only reference plane.
        /// </summary>
        IReferencePlane ReferencePlane { get; set; }
        IAttenuation Attenuation { get; }
    }

    /*---------------------------------------------------------------------
     Interface Name      : IIFAttenuation
     Description         : Provide set/get function for IF Attenuators
     <summary>
     Member Functions    : None
     Public Members      : 1) RefAttenuator  : Integer - Sets/Gets the current test
                                        attenuation setting(0-50dB)
                         : 2) TestAttenuator : Integer - Sets/Gets the current Ref
                                        attenuation setting(0-50dB)
                         : 3) Attenuator3    : Integer - Sets/Gets the current
                                        attenuator 3 setting(0-50dB)
                         : 4) Attenuator4    : Integer - Sets/Gets the current
                                        attenuator 4 setting(0-50dB)
     Modification History: 29Feb2004: Converted to C#.
     -----------------------------------------------------------------------*/
    public interface IAttenuation
    {
        event EventHandler RefAttenuatorChangeEvent;
        event EventHandler TestAttenuatorChangeEvent;

        int RefAttenuator { get; set; }
        int TestAttenuator { get; set; }
        int Attenuator3 { get; set; }
        int Attenuator4 { get; set; }
        /// <summary>
        /// A separate entry point for setting the reference attenuator besides the RefAttenuator
        /// property.
        /// </summary>
        void SetRefAttenInternal(int val);
    }

    /*---------------------------------------------------------------------
     Interface Name      : IApplyHardwareCalSetup
     Description         : Provide set/get function IApplyHardwareCalSetup 
     <summary>
     Member Functions    : None
     Public Members      : 1) bool ApplyAlcCal  : Integer - Sets/Gets the ApplyAlcCal                                        
                         : 2) bool LevelStatusOn    : Integer - Sets/Gets the LevelStatusOn
     Events              : 1) OneParamEventArg.ApplyAlcChangeEvent: Notifies user when the ApplyAlcCal is changed.
                         : 2) OneParamEventArg.LevelStatusChangeEvent: Notifies user when the LevelStatusOn is changed.
     Modification History: 29Feb2004: Converted to C#.
     -----------------------------------------------------------------------*/
    public interface IApplyHardwareCalSetup
    {
        event System.EventHandler<OneParamEventArg<bool>> ApplyAlcChangeEvent;
        event System.EventHandler<OneParamEventArg<bool>> LevelStatusChangeEvent;
        
        bool ApplyAlcCal { get; set; }
        bool LevelStatusOn { get; set; }       
    }

    /*---------------------------------------------------------------------
     Interface Name      : IBBWaveCalSetup
     Description         : Provide get function for IBBWaveCalSetup 
     <summary>
     Member Functions    : None
     Public Members      : 1) ApplyInCal : bool   //Indicates if BB WaveCal is available
                         : 2) StartFreq  : double //Start Freqency of the BBWaveCal
                         : 3) StopFreq   : double //Stop Frequency of the BBWaveCal
                         : 4) BreakPoint : double //Break Frequency of the BBWaveCal
                         : 5) BandType   : TestSetBand // Current TestSet Band Type
     Events              : None
     Modification History: 29Feb2004: Converted to C#.
     -----------------------------------------------------------------------*/
    public interface IBBWaveCalSetup
    {
        bool ApplyInCal { get; }
        double StartFreq { get; }
        double StopFreq {get;}
        double BreakPointFreq {get;} 
        TestSetConst.TestSetBand BandType { get; }
        bool IsBB { get; }
    }

    /*---------------------------------------------------------------------
     Interface Name      : IBandwidthNotchParameterDisplayInfo
     Description         : Provide bandwidth and notch maker readout.
     <summary>
     Member Functions    : None
     Public Members      : 1) IncludeShapeFactorInSearch : bool // Include Search Shape factor or not.
                         : 2) DefinedValue : float               // Search's Defined Val
                         : 3) LowerCutOffPosition : double       // Fcutoff1 For Bandwidth
                         : 4) HigherCutOffPosition : double      // Fcutoff2 For Bandwidth
                         : 5) CenterPosition : double            // Fcenter For Bandwidth
                         : 6) Bandwidth : double                 // FcutOff2 - FcutOff1
                         : 7) Loss : float                       // Defined Val + Smallest/Highest Mag Val
                         : 8) QFactor : float                    // FcEnter / Bandwidth 
                         : 9) PointQFactor : float               // Number Of Points Between FcutOff1 and FcutOff2
                         : 10) LowerCutOffPositionPointValue : float   // Mag val at the cutoff
                         : 11) HigherCutOffPositionPointValue : float  // Mag val at the cutoff
                         : 12) CenterDataPointValue : float            // Mag val at the center (non search)
                         : 13) BandwidthDataPointValue : float       // Mag val at the bandwidth (non search)
                         : 14) FoundVal : bool   // Value successfully found
                         : 15) ShapeFactorResult: double //Shape factor - ratio of 60dB/6dB bandwidths
                         : 16) HighShapeFactorPointVal: float //Point at -60dB for Shape Factor (Higher)
                         : 17) LowShapeFactorPointVal: float //Point at -6dB for Shape Factor (Higher)
                         : 18) HigherShapeCutoffPosition: double // Results for Higher Shape Factor
                         : 19) HigherShapeCutoffPositionPointValue: float // Mag at Higher Shape Factor
                         : 20) LowerShapeCutoffPosition: double //Results for Lower Shape Factor
                         : 21) LowerShapeCutoffPositionPointValue: float // Mag at Lower Shape Factor
                         : 22) IsBandwidthDisplay: bool // Show BW else Notch.
     Events              : None
     Modification History: 29Feb2004: Converted to C#.
     -----------------------------------------------------------------------*/
    public interface IBandwidthNotchParameterDisplayInfo
    {
        string LossReadoutWHeading { get;}
        string LossReadout { get;}
        string LowerCutOffPositionWHeading { get;}
        string LowerCutOffPosition { get;}
        string HigherCutOffFreqWHeading { get;}
        string HigherCutOffPosition { get;}
        string CenterPositionWHeading { get;}
        string CenterPosition { get;}
        string BandwidthWHeading { get;}
        string Bandwidth { get;}
        string QFactorWHeading { get;}
        string QFactor { get;}
        string ShapeFactorWHeading { get; }
        string ShapeFactor {get;}             
    }

    /*---------------------------------------------------------------------
     Interface Name      : IChannelChangeEventArgs
     Description         : Used to pass information about the channel or
                           application that was changed.
     <summary>
     Member Functions    : None
     Public Members      : 1) ChannelNum : ChannelEnum  // New Channel
                         : 2) ApplicationNum : ApplicationEnum  // New Application
     Events              : None
     Modification History: 29Feb2004: Converted to C#.
     -----------------------------------------------------------------------*/
    public interface IChannelChangeEventArgs
    {
        MTEnum.ChannelEnum ChannelNew { get; }
        MTEnum.ApplicationEnum ApplicationNew { get; }
    }
}
