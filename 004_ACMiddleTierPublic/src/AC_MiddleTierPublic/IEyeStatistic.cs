/*
 * Declares the contract for eye-diagram statistics. Each amplitude and time measurement is a
 * read-only float paired with a settable display flag, and every display flag in the two statistic
 * groups has its own change event. The formatted text for those values comes through
 * IEyeStatisticDisplayInfo, either as one readout or as a string-keyed dictionary for PAM4. Marker
 * position, readout placement and the rise-time threshold are further settable state. Consumers
 * read values and readouts, toggle flags, and subscribe to the events to follow changes.
 */
namespace AC_MiddleTierPublic
{
    using System;
    using System.Collections.Generic;

    public interface IEyeStatistic
    {        
        #region Data consistency
        #region "Amplitude statistics"
        
        /// <summary>
        /// Group-level switch for the whole amplitude block. Its change event carries only a bool,
        /// unlike the per-statistic flags below, whose events also carry a string.
        /// </summary>
        bool IsAmplitudeStatisticDisplay { get; set; }        
        bool IsZeroLevelDisplay { get; set; }
        bool IsOneLevelDisplay { get; set; }        
        bool IsMeanLevelDisplay { get; set; }         
        bool IsEyeAmplitudeDisplay { get; set; }
        bool IsEyeHeightDisplay { get; set; }        
        bool IsEyeOpenFactorDisplay { get; set; }       
        bool IsEyeSNRatioDisplay { get; set; }
        /// <summary>
        /// The measured values have no setter, so a caller can only read them; whether each is
        /// shown is decided by the matching flag above.
        /// </summary>
        float ZeroLevel { get; }
        float OneLevel { get; }
        float MeanLevel { get; }
        float EyeAmplitude { get; }
        float EyeHeight { get; }
        float EyeOpeningFactor { get; }
        float EyeSNRatio { get; }
        #endregion

        #region "Time statistics"   

        #region "Header"
        string EyeName { get; }
        bool IsTimeStatisticDisplay { get; set; }
        bool IsEyeWidthDisplay { get; set; }        
        bool IsEyeRiseTimeDisplay { get; set; }       
        bool IsEyeFallTimeDisplay { get; set; }
        bool IsEyePPJitterDisplay { get; set; }        
        bool IsEyeRMSJitterDisplay { get; set; }        
        bool IsEyeDutyCycDistortionDisplay { get; set; }        
        bool IsEyeCrossingPercentageDisplay { get; set; }
        float EyeWidth { get; }
        float EyeRiseTime { get; }
        float EyeFallTime { get; }
        float EyePPJitter { get; }
        float EyeRMSJitter { get; }
        float EyeDutyCycDistortion { get; }
        float EyeCrossingPercentage { get; }
        #endregion

        #region "Readout"
        IEyeStatisticDisplayInfo EyeStatisticReadout { get; }
        /// <summary>
        /// Only the low threshold is settable here, since RiseTimeHighPercentage has no setter.
        /// RiseFallTimeDefinitionChangeEvent carries a pair of floats, the same shape as these two
        /// thresholds.
        /// </summary>
        float RiseTimeLowPercentage { get; set; }
        float RiseTimeHighPercentage { get; }
        #endregion
        #region "PAM4Mode"
        /// <summary>
        /// Holds one readout per key for PAM4 eyes. This interface does not fix the key set, and
        /// EyeStatisticReadout stays the single-eye readout.
        /// </summary>
        Dictionary<string, IEyeStatisticDisplayInfo> Pam4EyeStatisticReadoutList { get; }
        #endregion
        #endregion

        #region "Marker"
        MTEnum.MarkerLocation DisplayReadoutPosition { get; set; }
        float MarkerLocationX { get; set; }
        float MarkerLocationY { get; set; }
        /// <summary>
        /// Request flag that goes with UpdateMarkerPosition. Unlike the display flags, it has no
        /// change event of its own.
        /// </summary>
        bool IsMarkerPositionUpdateReq { get; set; }
        void UpdateMarkerPosition();
        #endregion      
        
        #endregion

        #region Events
        #region "Amplitude statistics"
        /// <summary>
        /// The events mirror the display flags one for one: the two group switches use a
        /// single-bool argument, and every per-statistic flag uses a bool plus string pair.
        /// </summary>
        event System.EventHandler<OneParamEventArg<bool>> IsAmplitudeStatisticDisplayChangeEvent;
        event System.EventHandler<TwoParamEventArgs<bool, string>> IsZeroLevelDisplayChangeEvent;
        event System.EventHandler<TwoParamEventArgs<bool, string>> IsOneLevelDisplayChangeEvent;    
        event System.EventHandler<TwoParamEventArgs<bool, string>> IsMeanLevelDisplayChangeEvent;    
        event System.EventHandler<TwoParamEventArgs<bool, string>> IsEyeAmplitudeDisplayChangeEvent;    
        event System.EventHandler<TwoParamEventArgs<bool, string>> IsEyeHeightDisplayChangeEvent;    
        event System.EventHandler<TwoParamEventArgs<bool, string>> IsEyeOpenFactorDisplayChangeEvent;    
        event System.EventHandler<TwoParamEventArgs<bool, string>> IsEyeSNRatioDisplayChangeEvent;    
        #endregion

        #region "Time statistics"           
        event System.EventHandler<OneParamEventArg<bool>> IsTimeStatisticDisplayChangeEvent;    
        event System.EventHandler<TwoParamEventArgs<bool, string>> IsEyeWidthDisplayChangeEvent;    
        event System.EventHandler<TwoParamEventArgs<bool, string>> IsEyeRiseTimeDisplayChangeEvent;    
        event System.EventHandler<TwoParamEventArgs<bool, string>> IsEyeFallTimeDisplayChangeEvent;    
        event System.EventHandler<TwoParamEventArgs<bool, string>> IsEyePPJitterDisplayChangeEvent;    
        event System.EventHandler<TwoParamEventArgs<bool, string>> IsEyeRMSJitterDisplayChangeEvent;    
        event System.EventHandler<TwoParamEventArgs<bool, string>> IsEyeDutyCycDistortionDisplayChangeEvent;    
        event System.EventHandler<TwoParamEventArgs<bool, string>> IsEyeCrossingPercentageDisplayChangeEvent;    
        #endregion

        event System.EventHandler<MarkerEventArgs<MTEnum.MarkerLocation>> EyeMarkerLocationChangeEvent;
        /// <summary>
        /// Carries two floats, the same shape as the MarkerLocationX and MarkerLocationY pair.
        /// </summary>
        event System.EventHandler<TwoParamEventArgs<float,float>> MarkerLocationCoordinateChangeEvent;
        event System.EventHandler<TwoParamEventArgs<float, float>> RiseFallTimeDefinitionChangeEvent;
        
        #endregion
        #region Methods
        void SetToDefault();
        /// <summary>
        /// Takes another IEyeStatistic as the source of state, whereas SetToDefault takes no input.
        /// </summary>
        void InitializeFromClone(IEyeStatistic clone);
        #endregion Methods
      }

    /// <summary>
    /// Text form of the statistics: a heading and a readout string for each of fourteen statistics
    /// (seven amplitude, seven time), plus one combined table string for each group.
    /// </summary>
    public interface IEyeStatisticDisplayInfo
    {
        string ZeroLevelWHeading { get; }
        string ZeroLevelReadout { get; }
        string OneLevelWHeading { get; }
        string OneLevelReadout { get; }
        string MeanLevelWHeading { get; }
        string MeanLevelReadout { get; }
        string AmplitudeWHeading { get; }
        string AmplitudeReadout { get; }
        string HeightWHeading { get; }
        string HeightReadout { get; }
        string OpenFactorWHeading { get; }
        string OpenFactorReadout { get; }
        string SNRWHeading { get; }
        string SNRReadout { get; }
        string WidthWHeading { get; }
        string WidthReadout { get; }
        string RiseTimeWHeading { get; }
        string RiseTimeReadout { get; }
        string FallTimeWHeading { get; }
        string FallTimeReadout { get; }
        string PPJitterWHeading { get; }
        string PPJitterReadout { get; }
        string RMSJitterWHeading { get; }
        string RMSJitterReadout { get; }
        string DCDWHeading { get; }
        string DCDReadout { get; }
        string CrossPercentageWHeading { get; }
        string CrossPercentageReadout { get; }            

        string EyeAmplitudeStatTableReadout { get; }            

        string EyeTimeStatTableReadout { get; }
    }
}
