/*
 * Declares the mixer setup contract: a controller holding per-channel mixers, three wizard
 * instances, and helpers that validate signal ranges, hand out temporary signal setups, copy
 * between them and compute effective port power. It also declares the signal, LO signal, wizard,
 * measurement, configuration and power-cal-assistant interfaces the controller works with. A
 * caller gets a temporary signal setup from the controller, edits its frequency and power
 * properties, and checks them with the two Validate methods. The wizard keeps measurement and
 * configuration selections in enum-keyed maps, checks them together in ConfigureAndValidateSetup,
 * and saves or recalls them by file path.
 */
using System;
using System.Collections.Generic;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic {
    public interface IMixerController{
        
        /// <summary>
        /// Each map is keyed by ChannelEnum, so a channel holds at most one IMixer per map.
        /// MixerSetups and DefineMixerSetups are separate maps.
        /// </summary>
        IDictionary<MTEnum.ChannelEnum, IMixer> MixerSetups { get; }
        IDictionary<MTEnum.ChannelEnum, IMixer> DefineMixerSetups { get; }
        
        //Mixer engine
        IMixerWizard MixerWizard { get; }
        IMixerWizard DefineMixerWizard { get; }
        IMixerWizard InactiveMixerWizard { get; }
        /// <summary>
        /// Settable here but get-only on IMixerWizard, so code outside an implementation can change
        /// this flag only through the controller.
        /// </summary>
        bool IsDualSourceArchitecture { get; set; }

        //tempMixerSetup to keep un-commit setup info during edit
        MTEnum.MixerValidStatus ValidateFreqRange(IMixerSignalSetup RF, IMixerSignalSetup IF, IMixerLOSignalSetup LO, bool enableModBB, MTEnum.ModularBand modularBandCfg, MTEnum.MixerConversion conv, bool enableUpConverter, MTEnum.SweepTypeEnum sweepType, ref string errorMsg);
        /// <summary>
        /// Checks two input setups and returns a status, using the same ref errorMsg pattern as
        /// ValidateFreqRange. It takes no sweep type or channel.
        /// </summary>
        MTEnum.MixerValidStatus ValidatePwrRange(IMixerSignalSetup Input, IMixerSignalSetup Input2, bool enableUpConverter, bool enableModBB, ref string errorMsg);
        
        /// <summary>
        /// Selects a setup by signal type, port and two modes, which match the MixerMode and
        /// PowerMixerMode properties of IMixerSignalSetup.
        /// </summary>
        IMixerSignalSetup GetTempMixerSignal(MTEnum.MixerSignals type, MTEnum.MixerPortSelection port, MTEnum.MixerMode mode, MTEnum.MixerMode pwrMode);
        /// <summary>
        /// Each Clone method takes a source signal and a destination object that already exists,
        /// and returns a bool. The FreqItems and PwrItems variants divide the work along the
        /// frequency and power properties of IMixerSignalSetup.
        /// </summary>
        bool CloneMixerSignal(IMixerSignalSetup signal, IMixerSignalSetup clone);
        bool CloneMixerSignalFreqItems(IMixerSignalSetup signal, IMixerSignalSetup clone);
        bool CloneMixerSignalPwrItems(IMixerSignalSetup signal, IMixerSignalSetup clone);
        /// <summary>
        /// The Single, Start and Stop methods turn a source power into a power for a port, given a
        /// sweep type and a channel. The overloads identify the port either by a signal setup or
        /// directly by a port value.
        /// </summary>
        float GetEffectiveSinglePortPower(IMixerSignalSetup signal, float srcPwr, MTEnum.SweepTypeEnum sweepType, MTEnum.ChannelEnum ch)  ;
        float GetEffectiveSinglePortPower(MTEnum.MixerPortSelection port, float srcPwr, MTEnum.SweepTypeEnum sweepType, MTEnum.ChannelEnum ch) ;
        float GetEffectiveStartPortPower(MTEnum.MixerPortSelection port, float srcPwr, MTEnum.SweepTypeEnum sweepType, MTEnum.ChannelEnum ch) ;
        float GetEffectiveStopPortPower(MTEnum.MixerPortSelection port, float srcPwr, MTEnum.SweepTypeEnum sweepType, MTEnum.ChannelEnum ch);
        /// <summary>
        /// These overloads take only a signal or a port plus the source power, with no sweep type
        /// or channel.
        /// </summary>
        float GetEffectivePortPowerWithoutPwrCal(IMixerSignalSetup signal, float srcPwr);
        float GetEffectivePortPowerWithoutPwrCal(MTEnum.MixerPortSelection port, float srcPwr);
        /// <summary>
        /// The Above54G methods come in two overload sets. The first takes srcPwr. The second has
        /// no power argument, so the power it starts from is not supplied by the caller.
        /// </summary>
        float GetEffectiveSinglePortPowerAbove54G(MTEnum.MixerPortSelection port, float srcPwr, MTEnum.SweepTypeEnum sweepType, MTEnum.ChannelEnum ch);
        float GetEffectiveStartPortPowerAbove54G(MTEnum.MixerPortSelection port, float srcPwr, MTEnum.SweepTypeEnum sweepType, MTEnum.ChannelEnum ch);
        float GetEffectiveStopPortPowerAbove54G(MTEnum.MixerPortSelection port, float srcPwr, MTEnum.SweepTypeEnum sweepType, MTEnum.ChannelEnum ch);
        float GetEffectiveSinglePortPowerAbove54G(MTEnum.MixerPortSelection port, MTEnum.SweepTypeEnum sweepType, MTEnum.ChannelEnum ch);
        float GetEffectiveStartPortPowerAbove54G(MTEnum.MixerPortSelection port, MTEnum.SweepTypeEnum sweepType, MTEnum.ChannelEnum ch); 
        float GetEffectiveStopPortPowerAbove54G(MTEnum.MixerPortSelection port, MTEnum.SweepTypeEnum sweepType, MTEnum.ChannelEnum ch);
        /// <summary>
        /// The LO counterpart of GetTempMixerSignal. Its result also carries Multiplier and
        /// Divisor.
        /// </summary>
        IMixerLOSignalSetup GetTempLOMixerSignal(MTEnum.MixerSignals type, MTEnum.MixerPortSelection port, MTEnum.MixerMode mode, MTEnum.MixerMode pwrMode);
        bool CloneMixerLOSignalFreqItems(IMixerLOSignalSetup signal, IMixerLOSignalSetup clone);
    }
    
    /// <summary>
    /// One mixer signal: its port, its start, stop and CW frequencies (double), and its start, stop
    /// and CW powers (float). Each power has an AboveCondorBreakPoint twin.
    /// </summary>
    public interface IMixerSignalSetup{
        bool InEditMode { get; set; }
        MTEnum.MixerPortSelection Port { get; set; }
        float StartPwr { get; set; }
        float StartPwrAboveCondorBreakPoint { get; set; }
        float StopPwr { get; set;  }
        float StopPwrAboveCondorBreakPoint { get; set; }
        float CwPower { get; set;  }
        float CwPowerAboveCondorBreakPoint { get; set; }
        double StartFreq { get; set; }
        double StopFreq { get; set; }
        double CWFreq { get; set; }
        MTEnum.MixerMode MixerMode { get; set; }
        MTEnum.MixerMode PowerMixerMode { get; set; }
        /// <summary>
        /// Type and MsEqnSrcEquivalent have no setter, so callers cannot change what kind of signal
        /// a setup is.
        /// </summary>
        MTEnum.MixerSignals Type { get; }
        /// <summary>
        /// The auto modes form a second pair alongside MixerMode and PowerMixerMode, one for
        /// frequency and one for power.
        /// </summary>
        MTEnum.MixerMode AutoMixerMode { get; set; }
        MTEnum.MixerMode PowerAutoMixerMode { get; set; }
        MTEnum.MSEqnSrc MsEqnSrcEquivalent { get; }
    }
    
    /// <summary>
    /// Multiplier and Divisor are doubles, so the type allows non-integer ratios.
    /// </summary>
    public interface IMixerLOSignalSetup: IMixerSignalSetup{
        double Multiplier { get; set; }
        double Divisor { get; set; }
    }
    
    public interface IMixerWizard{
        MTEnum.SweepTypeEnum SweepType { get; set; }
        bool EnableUpConverter { get; set; }
        bool EnableModularBB { get; set; } 
        MTEnum.ModularBand ModularBandCfg { get; set; }
        bool DualSourceArchitecture { get; }
        MTEnum.ChannelEnum StartingChannel { get; set; }
        /// <summary>
        /// Both selection maps are get-only. Callers change entries, for example IsSelected, but
        /// cannot replace the map itself.
        /// </summary>
        IDictionary<MTEnum.MixerMeasurementEnum, IMixerWizardMeasurement> MeasurementSelected { get; }
        IDictionary<MTEnum.MixerConfigurationSel , IMixerWizardConfigurationSetup> ConfigurationSelected { get; }

        /// <summary>
        /// Unlike the controller's Validate methods, this returns only a status and has no ref
        /// message argument.
        /// </summary>
        MTEnum.MixerValidStatus ConfigureAndValidateSetup();
        /// <summary>
        /// The file operations each take a path and report their result as a bool.
        /// </summary>
        bool SaveSetup(string filePath);
        bool RecallSetup(string filePath);
        bool IsSetupFileExist(string filePath);
        bool IsDualSourceSetupFile(string filePath);
        
        string CalNeeded { get; }
    }

    /// <summary>
    /// Describes one wizard measurement. Only IsSelected and TraceName can be set; format, trace,
    /// parameters and driving port are read-only.
    /// </summary>
    public interface IMixerWizardMeasurement{
        MTEnum.MixerMeasurementEnum MeasurementType { get; }
        MTEnum.GraphTypeEnum Format { get; }
        MTEnum.ResponseEnum Response { get; }
        MTEnum.ChannelEnum Channel { get; }
        bool IsSelected { get; set; }
        MTEnum.TraceEnum TraceToUse { get; }
        MTEnum.ParamDefEnum Numerator { get; }
        MTEnum.ParamDefEnum Denominator { get; }
        MTEnum.PortNumberEnum DrivingPort { get; }
        string TraceName { get; set; }
        bool IsDualSourceArchitecture { get; }
    }

    /// <summary>
    /// One configuration with its RF, IF and LO signals. DataPoints is settable, and
    /// GetMaxPointsAvailable returns the point limit.
    /// </summary>
    public interface IMixerWizardConfigurationSetup{
        bool IsSelected { get; }
        bool IsDualSourceArchitecture { get; }
        MTEnum.MixerConfigurationSel SelectionName { get; }
        IMixerSignalSetup RFSignal { get; }
        IMixerSignalSetup IFSignal { get; }
        IMixerLOSignalSetup LOSignal { get; }
        int DataPoints { get; set; }
        MTEnum.SweepTypeEnum SweepTypeForConfiguration { get;}
        MTEnum.MixerConversion ConversionSel { get; set; }
        void ReconfigureSetup();
        int GetMaxPointsAvailable();
        bool CheckIfMeasurementExistForConfig(MTEnum.MixerMeasurementEnum measurement);
        MTEnum.MixerSignals DUTFreqListChosen { get; }
    }

    /// <summary>
    /// The method names suggest the order of use: InitializeSetupBeforePowerCal before the power
    /// cal, RestoreSetup after it, then CalCompletedSuccessfully to read the result.
    /// </summary>
    public interface IMixerPowerCalAssistant{
        void InitializeSetupBeforePowerCal();
        MTEnum.PortNumberEnum PowerCalPortNum  { get; }
        void RestoreSetup();
        bool CalCompletedSuccessfully { get; }
    }
}
