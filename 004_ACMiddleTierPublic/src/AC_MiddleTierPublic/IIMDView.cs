namespace AC_MiddleTierPublic
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using CenterSpace.NMath.Core;

    /// <summary>
    /// This IMD View interface provide the middle tier consumers with access to
    /// the basic methods and dependent properties. Validation of dependent properties
    /// allows GUI to be notified so necessary adjustments are made to GUI.
    /// </summary>
    public interface IIMDView
    {
        // actions
        event EventHandler<ThreeParamEventArgs<bool>> IsOnChangedEvent;
        event EventHandler<ThreeParamEventArgs<MTEnum.IMDSweepModeEnum>> IMDViewModeChangedEvent;

        /// <summary>
        /// startFreq and stopFreq are passed by ref, so the caller's values may come back changed.
        /// shiftStart steers how they are adjusted.
        /// </summary>
        void ForceStartStopCenterFrequencyForCondorMode(ref long startFreq, ref long stopFreq, bool shiftStart);
        bool CombinedMSEquationsValid{get;}

        MTEnum.CreationType CreationType { get;}
        MTEnum.ChannelEnum ChannelNum { get;}
        bool IsOn{get;set;}
        bool IsInModBB { get; }
        // As there is no one way to indicate that the IMDView is in Define Mode,
        // this property is said to be true if the earlier modes were true
        bool IsInDefineMode { get; set; }
        MTEnum.IMDSweepModeEnum SweepMode {get; set;}
        //Use to override SweepMode value to SingleGroup for IMD List Sweep Frequency based
        MTEnum.IMDSweepModeWithSweepTypeEnum SweepModeAndType { get; set; }
        MTEnum.SweepTypeEnum SweepType{get; set;}

        MTEnum.IMDToneSource Tone1Source{get;set;}
        MTEnum.IMDSource Tone1IMDSource{get;}
        MTEnum.IMDToneSource Tone2Source {get;set;}
        MTEnum.IMDSource Tone2IMDSource{get;}

        MTEnum.DrivingPortNumberEnum Tone1DrivingPort { get; }
        MTEnum.DrivingPortNumberEnum Tone2DrivingPort { get; }

        ISpectrumViewSetup SpectrumView{get;}
        ISweptFrequencySetup SweptFrequency { get;}
        ISweptDeltaFreqSetup SweptDelta{get;}
        ISweptPowerSetup SweptPower{get;}
        ISweptLOPowerSetup SweptLOPower{get;}

        uint ModeSelectedNumberOfPoints { get; set; }
        /// <summary>
        /// Both methods take the range by ref and may return different bounds in the caller's
        /// variables.
        /// </summary>
        void UpdateStartStopCenterFrequencyValidator(ref long newMin, ref long newMax);
        void UpdateMinMaxFrequency(ref long minFreq, ref long maxFreq);
        void SetFirstTimeCondorFlags(bool value);
        /// <summary>
        /// This method is to confirm the validity of the setup
        /// before proceed to any functionality. GLOBAL SUGGESTION: use it with
        /// mustconfirm flags
        /// </summary>
        /// <returns>Equivalent status of the setup</returns>
        MTEnum.IMDStatus ConfigureAndValidateSetup();
        void PerformIMDNormalizationCAL();        
        /// <summary>
        /// ValidateSetup returns the full per-tone IIMDStatus, whereas ConfigureAndValidateSetup
        /// also configures and returns a single status. The latest outcome stays readable through
        /// LastConfigureAndValidateStatus and LastConfigureAndValidateSetupResult.
        /// </summary>
        IIMDStatus ValidateSetup();


        void ConfigureDefineToValidSetup();
        IIMDStatus LastConfigureAndValidateStatus { get; }


        MTEnum.IMDLevelingEnum LevelingType { get; }


        /// <summary>
        /// Main tones and IM products use separate IF bandwidths.
        /// </summary>
        long MainToneIFBW { get; set; }
        long ProductIFBW { get; set; }
        MTEnum.ExtModuleCtrlType ExtModuleType { get; set; }        
        /// <summary>
        /// One response setup per trace. GetAppropriateResponseString turns a response config into
        /// its display text.
        /// </summary>
        IDictionary<MTEnum.TraceEnum, IIMDViewResponse> ResponseSetups { get; }
        string GetAppropriateResponseString(
            MTEnum.IMDResponseConfig config);
        IGainRangingSettings GainRangingSettings { get; set; }
        bool EnableSpurReduction { get; set; }       
        bool CoupleInternalSrcPower { get; set; }        
        int GUISmallDeltaSampleSize { get; set; }
        bool UserDefinedSmallDeltaSampleSize { get; set; }
        bool LogSamples { get; set; }
        double EstimatedSamplingFrequency { get; set; }                
        bool bSmallDeltaAnalysisDFT { get; set; }
        string LastConfigureAndValidateSetupResult { get; set; }
        MTEnum.PortNumberEnum PortSelection { get; }
    }
}
