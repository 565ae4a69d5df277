using System.Collections.Generic;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Per-channel state held by the mixer wizard: sources, frequency range, power and conversion
    /// choices.
    /// </summary>
    interface IIWizardChanHelper
    {
        /// <summary>
        /// One equation helper for each equation source, read-only so the set of sources is fixed
        /// by the implementation.
        /// </summary>
        IDictionary<MSEqnSrc, IIMixerWizardMsEqnHelper> MsEqn
        {
            get;
        }

        /// <summary>
        /// IMPORTANT:
        /// This Property is to maintain BC with existing MixerCal Interfaces    
        /// and shouldn't be used for the 8510 cleanup   
        /// </summary>
        ExtSrcEnum ExtSrcNum
        {
            get;
        }

        bool IsAnySrcActive
        {
            get;
        }

        ExtModuleCtrlType ExtModuleCtrlType
        {
            get;
        }
        /// <summary>
        /// IMPORTANT:
        /// This Property is to maintain BC with existing MixerCal Interfaces    
        /// and shouldn't be used for the 8510 cleanup   
        /// </summary>
        IMultipleSrcBand MsBand
        {
            get;
        }

        XAxisDisplayEnum XAxisDisplay
        {
            get;
            set;
        }

        MixerConversionCalDirection ConversionCalSel
        {
            get;
            set;
        }
        /// <summary>
        /// IMPORTANT:
        /// This Property is to maintain BC with existing MixerCal Interfaces    
        /// and shouldn't be used for the 8510 cleanup   
        /// </summary>
        uint NumTrace
        {
            get;
        }

        bool IsUsed
        {
            get;
            set;
        }
        /// <summary>
        /// IMPORTANT:
        /// This Property is to maintain BC with existing MixerCal Interfaces    
        /// and shouldn't be used for the 8510 cleanup   
        /// </summary>
        bool CanEnabledMixerConversion
        {
            get;
            set;
        }

        MixerCalibrationMask CalibrationMask
        {
            get;
            set;
        }

        int NumPoints
        {
            get;
            set;
        }

        bool UseExtPowerList
        {
            get;
            set;
        }
        /// <summary>
        /// IMPORTANT:
        /// This Property is to maintain BC with existing MixerCal Interfaces    
        /// and shouldn't be used for the 8510 cleanup   
        /// </summary>
        float ExtSrcStartPower
        {
            get;
            set;
        }
        /// <summary>
        /// IMPORTANT:
        /// This Property is to maintain BC with existing MixerCal Interfaces    
        /// and shouldn't be used for the 8510 cleanup   
        /// </summary>
        float ExtSrcStopPower
        {
            get;
            set;
        }

        
        SweepTypeEnum SweepType
        {
            get;
            set;
        }

        /// <summary>
        /// Power settings by port; read-only, so changes go through SetPowerSetup.
        /// </summary>
        IDictionary<PortNumberEnum,IIWizardPowerSetup> PowerSetup
        {
            get;
        }

        /// <summary>
        /// Sets start, stop and CW power for one port together with CW mode, so these stay
        /// consistent.
        /// </summary>
        void SetPowerSetup(PortNumberEnum p, float strt, float stp, float cw, bool isCwMode);
        

        XAxisDisplayEnum DutChosen
        {
            get;
            set;
        }
        /// <summary>
        /// IMPORTANT:
        /// This Property is to maintain BC with existing MixerCal Interfaces    
        /// and shouldn't be used for the 8510 cleanup   
        /// </summary>
        double StartFreq
        {
            get;
            set;
        }
        /// <summary>
        /// IMPORTANT:
        /// This Property is to maintain BC with existing MixerCal Interfaces    
        /// and shouldn't be used for the 8510 cleanup   
        /// </summary>
        double StopFreq
        {
            get;
            set;
        }
        /// <summary>
        /// IMPORTANT:
        /// This Property is to maintain BC with existing MixerCal Interfaces    
        /// and shouldn't be used for the 8510 cleanup   
        /// </summary>
        double CwFreq
        {
            get;
            set;
        }
        /// <summary>
        /// IMPORTANT:
        /// This Property is to maintain BC with existing MixerCal Interfaces    
        /// and shouldn't be used for the 8510 cleanup   
        /// </summary>
        bool CwMode
        {
            get;
            set;
        }

        /// <summary>
        /// Sets start, stop and CW frequency and CW mode in one call so they are never seen out of
        /// step.
        /// </summary>
        void SetFreqVal(double start, double stop, double cwFreq, bool cwMode);

        MixerConversion ConversionSelected
        {
            get;
            set;
        }

        /// <summary>
        /// It sets up things related to Modular Configuration
        /// to perform mixer cal
        /// This is mostly used by GPIB and this property
        /// is not set by UI 
        /// </summary>
        bool EnableUpConverter
        {
            get;
            set;
        }

        /// <summary>
        /// Modular baseband enable, paired with the band chosen in ModularBandCfg.
        /// </summary>
        bool EnableModularBB
        {
            get;
            set;
        }

        ModularBand ModularBandCfg
        {
            get;
            set;
        }

        MixerConfigurationSel ConfigNameAssociated
        {
            get;
            set;
        }
        /// <summary>
        /// IMPORTANT:
        /// This Property is to maintain BC with existing MixerCal Interfaces    
        /// and shouldn't be used for the 8510 cleanup   
        /// </summary>
        IntSrcStateEnum Src1State
        {
            get;
            set;
        }
        /// <summary>
        /// IMPORTANT:
        /// This Property is to maintain BC with existing MixerCal Interfaces    
        /// and shouldn't be used for the 8510 cleanup   
        /// </summary>
        IntSrcStateEnum Src2State
        {
            get;
            set;
        }

        DualDrivePorts DualDrivePorts
        {
            get;
            set;
        }

        TransmissionPort CalPort
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Power settings for one port, with separate values for above the Condor break point.
    /// </summary>
    interface IIWizardPowerSetup
    {
        float StartPower
        {
            get;
            set;
        }

        float StopPower
        {
            get;
            set;
        }

        /// <summary>
        /// Used in place of StartPower above the Condor break point.
        /// </summary>
        float StartPowerAboveCondorBreakPoint
        {
            get;
            set;
        }

        float StopPowerAboveCondorBreakPoint
        {
            get;
            set;
        }

        bool IsCwMode
        {
            get;
            set;
        }

        float CwPower
        {
            get;
            set;
        }

        float CwPowerAboveCondorBreakPoint
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Coefficients of one mixer frequency equation for a single source.
    /// </summary>
    interface IIMixerWizardMsEqnHelper
    {
        
        bool CwFlag
        {
            get;
            set;
        }

        double StartFreq
        {
            get;
            set;
        }

        double StopFreq
        {
            get;
            set;
        }

        double Offset
        {
            get;
            set;
        }

        /// <summary>
        /// Integer multiplier and divisor set the frequency scaling; a zero divisor cannot be
        /// applied as a division.
        /// </summary>
        int Multiplier
        {
            get;
            set;
        }

        int Divisor
        {
            get;
            set;
        }

        double Ratio
        {
            get;
            set;
        }

        /// <summary>
        /// IMPORTANT:
        /// This Property is to maintain BC with existing MixerCal Interfaces    
        /// and shouldn't be used for the 8510 cleanup   
        /// </summary>
        MSEqnSrc Src
        {
            get;
            set;
        }
        
    }
}
