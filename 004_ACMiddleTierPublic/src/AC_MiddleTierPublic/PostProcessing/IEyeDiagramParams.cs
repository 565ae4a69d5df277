/*
 * Parameter set behind the eye diagram interface: data stream and fixed pattern, rate and pattern
 * length, rise and fall times, levels, random, sinusoidal, Dirac and noise settings each with an
 * on/off flag, persistence, and PAM-4 levels. Each settable property has its own matching
 * EventHandler event, so listeners can react to single edits. EyePlottingPoints and
 * CurrentTimeStep are get-only. Three methods load state from another set or a clone, or reset it
 * to defaults.
 */
using System;
using System.Linq;

namespace AC_MiddleTierPublic.PostProcessing
{
    /// <summary>
    /// To provide an interface for input parameters and their default values for the eye diagram function's user interface.
    /// </summary>
    public interface IEyeDiagramParams
    {
        /// <summary>
        /// The stream selection and UserFixedPattern are separate properties, each with its own
        /// change event.
        /// </summary>
        MTEnum.DataStream DataStreamSelection { get; set; }
        string UserFixedPattern { get; set; }
        float DataRate { get; set; }
        /// <summary>
        /// PatternLength is an int while DataRate is a float; the contract sets no range on either.
        /// </summary>
        int PatternLength { get; set; }
        float RiseTime { get; set; }
        float FallTime { get; set; }
        float HighLevel { get; set; }
        float LowLevel { get; set; }
        float HorizontalShift { get; set; }
        float RandomRMS { get; set; }
        /// <summary>
        /// The two sinusoidal components each have an amplitude and a frequency, set separately
        /// from their on/off flags below.
        /// </summary>
        float Sin1Amplitude { get; set; }
        float Sin2Amplitude { get; set; }
        float Sin1Frequency { get; set; }
        float Sin2Frequency { get; set; }
        /// <summary>
        /// The two Dirac components each have an offset and a probability; the contract puts no
        /// bounds on the probability values.
        /// </summary>
        float Dirac1Offset { get; set; }
        float Dirac2Offset { get; set; }
        float Dirac1Prob { get; set; }
        float Dirac2Prob { get; set; }
        float NoiseRMSAmp { get; set; }
        /// <summary>
        /// Integer, unlike the float signal settings around it.
        /// </summary>
        int Persistence { get; set; }
        /// <summary>
        /// Each flag pairs by name with one group above (RandomRMS, Sin1, Sin2, Dirac1, Dirac2,
        /// NoiseRMSAmp); flag and value are separate properties with separate change events.
        /// </summary>
        bool RandomRMSSettingsOn { get; set; }
        bool Sin1SettingsOn { get; set; }
        bool Sin2SettingsOn { get; set; }
        bool Dirac1SettingsOn { get; set; }
        bool Dirac2SettingsOn { get; set; }
        bool NoiseRMSAmplSettingsOn { get; set; }

        /// <summary>
        /// Get-only, with no change event declared, so callers can read this value but not set it
        /// through this contract.
        /// </summary>
        int EyePlottingPoints { get; }
        /// <summary>
        /// Get-only like EyePlottingPoints, with no setter and no change event.
        /// </summary>
        float CurrentTimeStep { get; }

        // PAM-4 stuff.
        MTEnum.SignalingFormat SignalingFormat { get; set; }
        /// <summary>
        /// Four PAM-4 levels, declared separately from HighLevel and LowLevel, each with its own
        /// change event.
        /// </summary>
        float Level0 { get; set; }
        float Level1 { get; set; }
        float Level2 { get; set; }
        float Level3 { get; set; }

        #region "Events"
        /// <summary>
        /// The events are plain EventHandler, whose signature carries no typed new value, so
        /// subscribers read the changed property back after the event fires.
        /// </summary>
        event EventHandler DataStreamChangeEvent;
        event EventHandler UserFixedPatternChangeEvent;
        event EventHandler DataRateChangeEvent;
        event EventHandler PatternLengthChangeEvent;
        event EventHandler RiseTimeChangeEvent;
        event EventHandler FallTimeChangeEvent;
        event EventHandler HighLevelChangeEvent;
        event EventHandler LowLevelChangeEvent;
        event EventHandler HorizontalShiftChangeEvent;
        event EventHandler RandomRMSChangeEvent;
        event EventHandler Sin1AmplitudeChangeEvent;
        event EventHandler Sin2AmplitudeChangeEvent;
        /// <summary>
        /// Sin1FreqChangeEvent and Sin2FreqChangeEvent pair with Sin1Frequency and Sin2Frequency
        /// despite the shortened name.
        /// </summary>
        event EventHandler Sin1FreqChangeEvent;
        event EventHandler Sin2FreqChangeEvent;
        event EventHandler Dirac1OffsetChangeEvent;
        event EventHandler Dirac2OffsetChangeEvent;
        event EventHandler Dirac1ProbChangeEvent;
        event EventHandler Dirac2ProbChangeEvent;
        /// <summary>
        /// NoiseRMSChangeEvent pairs with NoiseRMSAmp, and NoiseRMSAmplSettingsChangeEvent below
        /// pairs with NoiseRMSAmplSettingsOn.
        /// </summary>
        event EventHandler NoiseRMSChangeEvent;
        event EventHandler PersistenceChangeEvent;
        event EventHandler RandomRMSSettingsChangeEvent;
        event EventHandler Sin1SettingsChangeEvent;
        event EventHandler Sin2SettingsChangeEvent;
        event EventHandler Dirac1SettingsChangeEvent;
        event EventHandler Dirac2SettingsChangeEvent;
        event EventHandler NoiseRMSAmplSettingsChangeEvent;
        /// <summary>
        /// SignalFormatChangeEvent pairs with SignalingFormat.
        /// </summary>
        event EventHandler SignalFormatChangeEvent;
        event EventHandler Level0ChangeEvent;
        event EventHandler Level1ChangeEvent;
        event EventHandler Level2ChangeEvent;
        event EventHandler Level3ChangeEvent;
        #endregion

        /// <summary>
        /// Initialize the eye diagram parameters
        /// </summary>
        void InitEyeDiagramParams(IEyeDiagramParams source);

        /// <summary>
        /// Restore default values.
        /// </summary>
        void SetToDefault();

        /// <summary>
        /// Initialize from the given eye diagram params
        /// </summary>
        /// <param name="clone">The eye diagram params to initialize the params from</param>
        void InitializeFromClone(IEyeDiagramParams clone);
    }
}
