/*
 * Declares internal contracts for mixer conversion calibration, TMS error terms and IMD view
 * configuration, plus two enums. A conversion cal helper exposes port X and Y frequency lists and
 * signals, owns a receiver-cal helper and starts cal steps per port. That receiver-cal helper
 * keeps per-port lists of frequencies, coefficients and effective powers. Receiver-cal points can
 * be ordered against each other. The IMD view helper gathers source states, band lists, IF
 * bandwidths, offsets and small-delta settings.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// One receiver-cal point of frequency, effective power and coefficient; IComparable lets
    /// collections of these be sorted.
    /// </summary>
    internal interface IIRcvrCalObject : IComparable<IIRcvrCalObject>
    {
        double Freq
        {
            get;
            set;
        }

        float EffPwr
        {
            get;
            set;
        }

        float Coeff
        {
            get;
            set;
        }

        /// <summary>
        /// Sets all three values at once, in the order frequency, power, coefficient.
        /// </summary>
        void SetValues(double freq, float pwr, float coeff);
    }

    internal interface IIConversionCalHelper
    {
        void CleanUp();
        bool InPerformingRcvrCal
        {
            get;
        }
        MTEnum.PortNumberEnum ActivePort
        {
            get;
        }
        List<double> ActiveFreqList
        {
            get;
        }
        List<double> PortXFreqList
        {
            get;
        }
        List<double> PortYFreqList
        {
            get;
        }
        /// <summary>
        /// Port X and Y each have a frequency list and an original frequency list, kept apart from
        /// the active list and the index list.
        /// </summary>
        List<double> PortXOrigFreqList
        {
            get;
        }
        List<double> PortYOrigFreqList
        {
            get;
        }
        List<int> FreqIndex
        {
            get;
        }
        /// <summary>
        /// Gives access to the receiver-cal helper; both this interface and that helper declare
        /// CleanUp and PerformRcvrCal.
        /// </summary>
        IIConversionRcvrCalHelper RcvrCalHelper
        {
            get;
        }
        void PerformRcvrCal();
        MTEnum.SweepTypeEnum SweepType
        {
            get;
        }
        MTEnum.MixerMatchCalType CalType
        {
            get;
        }
        MTEnum.ChannelEnum Channel
        {
            get;
        }
        /// <summary>
        /// IMPORTANT:
        /// This Property is to maintain BC with existing MixerCal Interfaces    
        /// and shouldn't be used for the 8510 cleanup   
        /// </summary>
        IMixerSignalSetup ActiveSignal
        {
            get;
        }
        /// <summary>
        /// IMPORTANT:
        /// This Property is to maintain BC with existing MixerCal Interfaces    
        /// and shouldn't be used for the 8510 cleanup   
        /// </summary>
        IMixerSignalSetup PortXSignal
        {
            get;
        }
        /// <summary>
        /// IMPORTANT:
        /// This Property is to maintain BC with existing MixerCal Interfaces    
        /// and shouldn't be used for the 8510 cleanup   
        /// </summary>
        IMixerSignalSetup PortYSignal
        {
            get;
        }
        void SetCurrentPortFreqToUse(MTEnum.PortNumberEnum p);
        /// <summary>
        /// Starts a cal step of the given measurement type for one port.
        /// </summary>
        void StartCal(MTEnum.CalMeasurementType step, MTEnum.PortNumberEnum p);
        void InformRcvrCalComplete();
        
    }

    internal interface IIConversionRcvrCalHelper
    {
        /// <summary>
        /// Receiver-cal lists keyed by port; the dictionary itself has a setter, so it can be
        /// replaced whole.
        /// </summary>
        IDictionary <MTEnum.PortNumberEnum, IIConversionRcvrCalHlperList> RcvrCalList
        {
            get;
            set;
        }

        void CleanUp();
        void PerformRcvrCal();
        void RcvrCalInformCalDone();
    }

    /// <summary>
    /// The three lists have getters only, so callers change their contents rather than replacing
    /// them.
    /// </summary>
    internal interface IIConversionRcvrCalHlperList
    {
        List<double> FreqList
        {
            get;
        }

        List<float> Coefficients
        {
            get;
        }

        List<float> EffPwrUsed
        {
            get;
        }

        void CleanUp();
    }

    /// <summary>
    /// Public, read-only set of eight TMS error-term values, each typed as the ErrorTerms enum.
    /// </summary>
    public interface ITMSErrorTerms
    {
        MTEnum.ErrorTerms EPXS
        {
            get;
        }

        MTEnum.ErrorTerms EPYS
        {
            get;
        }

        MTEnum.ErrorTerms EDX
        {
            get;
        }

        MTEnum.ErrorTerms EDY
        {
            get;
        }

        MTEnum.ErrorTerms ETXX
        {
            get;
        }

        MTEnum.ErrorTerms ETYX
        {
            get;
        }

        MTEnum.ErrorTerms ETYY
        {
            get;
        }

        MTEnum.ErrorTerms EPYL
        {
            get;
        }
    }

    /// <summary>
    /// IMPORTANT:
    /// This interface is to maintain BC with existing MixerCal Interfaces    
    /// and shouldn't be used for the 8510 cleanup   
    /// </summary>
    internal interface IIMDViewSetup<T> : IIMDMode 
    {
        /// <summary>
        /// Tone setups of type T as a read-only list reference, on top of the IIMDMode members.
        /// </summary>
        IList<T> ToneSetup
        {
            get;
        }
    }

    /// <summary>
    /// Groups source bands with a tone index; StartFreq and StopFreq are read-only longs here.
    /// </summary>
    internal interface IIMDViewMSBands
    {
        System.Collections.Generic.List<IMultipleSrcBand> MSBand
        {
            get;
            set;
        }
        MTEnum.IMDTonesFreqIdx ToneIndex
        {
            get;
            set;
        }
        long StartFreq
        {
            get;
        }
        long StopFreq
        {
            get;
        }

    }

    /// <summary>
    /// IMPORTANT:
    /// This interface is to maintain BC with existing MixerCal Interfaces    
    /// and shouldn't be used for the 8510 cleanup   
    /// </summary>
    internal interface IIMDViewTone
    {
        MTEnum.ToneEnum ToneNum
        {
            get;
        }
    }

    /// <summary>
    /// Configuration for an IMD view covering bands, source states, IF bandwidths, offsets and
    /// small-delta measurement. Several flags, such as EnabledSpurReduction, have getters only and
    /// cannot be set through this interface.
    /// </summary>
    interface IIMDViewConfigurationHelper
    {
        MTEnum.DeltaDependentAnalysis WideBandAnalysis
        {
            get;
            set;
        }

        IMultipleSrcBand MSBandDigFilter
        {
            get;
            set;
        }
        System.Collections.Generic.List<IIMDViewMSBands> MSBandList
        {
            get;
            set;
        }
        System.Collections.Generic.List<IIMDViewMSBands> UserMSBandList
        {
            get;
            set;
        }

        IDictionary<MTEnum.IntSrcEnum, MTEnum.IntSrcStateEnum> IntSrcState 
        { 
            get;
            set;
        }

        IDictionary<MTEnum.ExtSrcEnum, MTEnum.ExternalSrcStateEnum> ExternalSrcState 
        { 
            get;
            set; 
        }

        bool EnabledSpurReduction
        {
            get;
        }

        bool CommonOffsetEnabled
        {
            get;
            set;
        }

        bool AlcBandWidthEn
        {
            get;
        }

        MTEnum.IFBWEnum ProductIFBW
        {
            get;
            set;
        }
        MTEnum.IFBWEnum MainToneIFBW
        {
            get;
            set;
        }

        MTEnum.AppConfigType AppConfigType
        {
            get;
            set;
        }

        MTEnum.ModularRcvrConfig ModularRcvrConfig
        {
            get;
            set;
        }

        MTEnum.ExtModuleCtrlType ExtModuleCtrlType
        {
            get;
            set;
        }

        long MinFreq
        {
            get;
            set;
        }

        long MaxFreq
        {
            get;
            set;
        }

        RalleRa.DspConst.RCVR_CONFIG RcvrConfig
        {
            get;
        }

        bool IsOffsetLessThanSmallOffsetHardwareBreakPoint
        {
            get;
        }

        bool DeltaShifted
        {
            get;
            set;
        }

        bool ThirdOrFifthOrder
        {
            get;
            set;
        }

        long Offset
        {
            get;
            set;
        }

        /// <summary>
        /// A SortedSet keeps the swept tone indexes ordered by enum value and drops duplicates, so
        /// adding the same index twice leaves one entry.
        /// </summary>
        SortedSet<MTEnum.IMDTonesFreqIdx> CurrentSweptToneIndexes
        {
            get;
            set;
        }

        MTEnum.IMDSource Tone1Source
        {
            get;
            set;
        }

        MTEnum.IMDSource Tone2Source
        {
            get;
            set;
        }

        // to replace above properties as a function of source type
        MTEnum.IntExtSrcTypeEnum Tone1IntExtSrcType
        {
            get;
        }

        MTEnum.IntExtSrcTypeEnum Tone2IntExtSrcType
        {
            get;
        }

        void InitializeInternalExternalSrcState();

        int PointToCollect
        {
            get;
        }
        
        bool MeasuringSmallDelta
        {
            get;
            set;
        }

        int SmallDeltaSampleSize
        {
            get;
            set;
        }

        bool UseAlternativeIFFreq
        {
            get;
        }

        bool DigitalFilteringSamplingFrequencyFound
        {
            get;
            set;
        }

        MTEnum.IMDSource ActiveSrcWhenMeasuringForDigitalFilterSamplingFrequency
        {
            get;
        }

        MTEnum.ToneEnum ToneNumUsedInSettingActiveSrcWhenMeasuringForDigitalFilterSamplingFrequency
        {
            get;
        }
        /// <summary>
        /// Takes whether to measure a small delta and the analysis type that goes with it.
        /// </summary>
        void InitializeSetupForMeasuringSmallDelta(bool measureSmallDelta, MTEnum.DeltaDependentAnalysis analysisType);

        void DefaultSetup();

    }
    
    /// <summary>
    /// Power limits kept as enum values, MIN at -500 and MAX at 500, symmetric about zero.
    /// </summary>
    public enum POWERRANGE
    {
        MIN = -500,
        MAX = 500
    }

    public enum TrueModeStimulusMeasurmentType
    {
        ForwardDifferential = 0,
        ReverseDifferential = 1,
        ReverseSingleEnded1 = 2,
        ReverseSingleEnded2 = 3,
        /// <summary>
        /// Alias with the same value 0 as ForwardDifferential, so the two compare equal and
        /// Enum.GetName may return either name.
        /// </summary>
        Forward_Differential = ForwardDifferential,
    }

    /// <summary>
    /// Pairs a TMS stimulus measurement type with the next TMS processing state, both read-only.
    /// </summary>
    internal interface ITrueModeStimulusMeasurementInfo
    {
        TrueModeStimulusMeasurmentType MeasurementType
        {
            get;
        }

        AC_MiddleTier.Impl.PostProcessing.TMS.ITMSProcessingState NextProcessingState
        {
            get;
        }
        
    }

}
