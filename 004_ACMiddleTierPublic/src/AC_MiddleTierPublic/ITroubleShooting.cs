using System;

namespace AC_MiddleTierPublic
{
    /// <summary>
    /// Contract signature for all public troubleshooting attributes/methods
    /// </summary>
    public interface ITroubleShooting
    {
        /// <summary>
        /// Adding all the events that can get called from TroubleShooting object;
        /// and the client app must have the event handler written
        /// and to register the TroubleShooting event by listing the
        /// event handler to the corresponding event, 
        /// because the client app is subscribing to these events
        /// </summary> 
        event EventHandler<OneParamEventArg<bool>> InTroubleShootingModeChange;
        /// <summary>
        /// Each event is raised when the property of the same name changes; subscribers receive the
        /// new value.
        /// </summary>
        event EventHandler<OneParamEventArg<bool>> SpurCheckModeChange;
        event EventHandler<OneParamEventArg<MTEnum.TroubleShootingMode>> TroubleShootingModeChange;
        event EventHandler<OneParamEventArg<MTEnum.TS_BOARD_TYPE>> BoardTypeChange;
        /// <summary>
        /// The Krakatoa mode and board type use their own enums and setters, apart from the general
        /// troubleshooting mode.
        /// </summary>
        event EventHandler<OneParamEventArg<MTEnum.TS_MODE>> TroubleShootingModeChangeKrakatoa;
        event EventHandler<OneParamEventArg<bool>> CommonOffsetEnabledChange;
        event EventHandler<OneParamEventArg<bool>> AntiAliasFilteringEnabledChange;
        event EventHandler<OneParamEventArg<ushort>> AntiAliasFilteringValueChange;
        event EventHandler<OneParamEventArg<MTEnum.IFAnalogDigitalFreqEnum>> IFAnalogDigitalFreqChange;
        event EventHandler<OneParamEventArg<MTEnum.IFMeasBandEnum>> IFMeasMuxInputModeChange;
        event EventHandler<OneParamEventArg<bool>> IFMeasPathEnabledChange;
        event EventHandler<OneParamEventArg<bool>> IFAmpLowGainEnabledChange;
        event EventHandler<OneParamEventArg<bool>> IsDacSweepChange;

        /// <summary>
        /// Sub-controllers for latches, DAC lists, frequency tables and source initialization.
        /// </summary>
        ITSProgramLatch LatchControl { get; }
        ITSDacListControl DacListControl { get; }
        //LO DAC registers
        Int64 TSDACValue { set; get; }
        /// Gets/Sets the Fixed Gain Mode. If true gain control is frozen both the Pulsed and RecPath  
        /// Atten slices are accumulated in the respective registers for the best setting; need att
        /// error to determine this. This attribute can conceivably be set to false then
        /// manual gain control can be set on for the RecPath/Pulsed gain blocks. Set to false 
        /// the controls (commands) in the calling progs will be displayed and editable.
        /// Default = true
        bool TSFixedGainMode { set; get; }
        ITSFreqTableControl FreqTableControl { get; }
        ITSSrcInitializationControl SrcInitializationControl { get; }
        /// <summary>
        /// used in ALC Veirfy mode; an error triggers a creation of
        /// a comprehensive log to determine what went wrong
        /// </summary>
        ITSAlcVerifyConfig AlcVerifyControl { get; }
        
        /// <summary>
        /// Read-only here; change it through SetTroubleshootingMode, and TroubleShootingModeChange
        /// reports the change.
        /// </summary>
        MTEnum.TroubleShootingMode TroubleshootingMode { get; }
        /// turns on off troubleshooting mode
        bool InTroubleShootingMode { set; get; }
        /// <summary>
        /// Kept separate from InTroubleShootingMode, so the two flags can differ.
        /// </summary>
        bool InProgramHardwareMode { set; get; }
        /// <summary>
        /// Determines the True State of the internal DacSweep indicated by a 1 in the in the LO DAC Control Regsiter
        /// </summary>
        bool IsDacSweep { get; }
        /// <summary>
        /// Determines if we are in ALC Verify mode from Trouble shooting mode
        /// Also determines if we are in verify mode meaning that the step size is set to 1 which amasses
        /// over the lomax sweep range
        /// </summary>
        bool IsInALCVerifyMode { get; }

        /// <summary>
        /// Reported through SpurCheckModeChange, whose name does not match the property's.
        /// </summary>
        bool SpurCheckEnabled { get; set; }

        /// <summary>
        /// troubleshooting related IF mux and antialiasing filter related stuff
        /// </summary>
        bool CommonOffsetEnabled { set; get; } 
        bool AntiAliasFilteringEnabled { set; get; } 
        /// <summary>
        /// A 16-bit filter setting, reported through AntiAliasFilteringValueChange.
        /// </summary>
        UInt16 AntiAliasFilteringValue { set; get; } 
        MTEnum.IFAnalogDigitalFreqEnum IFAnalogDigitalFreq { set; get; }
        MTEnum.IFMeasBandEnum IFMeasMuxInputMode { set; get; } 
        bool IFMeasPathEnabled { set; get; } 
        bool IFAmpLowGainEnabled { set; get; }

        void SetTroubleshootingMode(MTEnum.TroubleShootingMode mode);
        /// <summary>
        /// The port state is passed with the mode, so both are set together.
        /// </summary>
        void SetTroubleshootingModeKrakatoa(MTEnum.TS_MODE mode,MTEnum.PORT_STATE portState);
        void SetBoardTypeKrakatoa(MTEnum.TS_BOARD_TYPE type);
         MTEnum.TS_BOARD_TYPE GetBoardTypeKrakatoa();
         MTEnum.TS_MODE GetTroubleshootingModeKrakatoa();

         /// <summary>
         /// The result goes into rtnVal, and the bool tells whether a value was found for this
         /// frequency and switch type.
         /// </summary>
         bool GetRFBandSwitchValue(double frequency, MTEnum.RFBandSwitchTypeEnum switchType, ref int rtnVal);

        #region prop for krakatoa troubleshooting   
         /// <summary>
         /// Used only by Krakatoa troubleshooting; 32 bits wide.
         /// </summary>
         UInt32 SamplerBounceBit
         { get; set; }

         #endregion

        /// <summary>
        /// Enters troubleshooting again in the given mode (after the system left it, e.g. for a
        /// change of the measurement type).
        /// </summary>
        void ReEnterTroubleshootingMode(MTEnum.TroubleShootingMode mode);
    }
}
