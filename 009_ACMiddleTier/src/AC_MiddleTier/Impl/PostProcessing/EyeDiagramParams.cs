/*
 * Keeps the eye-diagram settings and raises a change event from each setter. The settings cover
 * the data stream and bit pattern, data rate, per-stream pattern length, edge times, levels, sine,
 * Dirac, random and noise terms, persistence, and NRZ or PAM4 levels. Validating setters pass a
 * copy of the field by ref to a helper, which overwrites it with the accepted or reset value. The
 * setter then writes that value back and raises the event in a finally block, so the event fires
 * even when validation throws. Pattern lengths are stored per selected stream. SetToDefault and
 * InitializeFromClone assign fields silently, while InitEyeDiagramParams goes through the setters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// Serializable version of <see cref="IEyeDiagramParams"/>
    /// </summary>
    [Serializable]
    internal class EyeDiagramParams : IEyeDiagramParams, ISerializable
    {
        #region event declarations
        /// <see cref="IEyeDiagramParams.DataStreamChangeEvent"/>
        [field: NonSerialized]
        public event EventHandler DataStreamChangeEvent;

        /// <see cref="IEyeDiagramParams.UserFixedPatternChangeEvent"/>
        [field: NonSerialized]
        public event EventHandler UserFixedPatternChangeEvent;

        /// <see cref="IEyeDiagramParams.DataRateChangeEvent"/>
        [field: NonSerialized]
        public event EventHandler DataRateChangeEvent;

        /// <see cref="IEyeDiagramParams.PatternLengthChangeEvent"/>
        [field: NonSerialized]
        public event EventHandler PatternLengthChangeEvent;

        /// <see cref="IEyeDiagramParams.RiseTimeChangeEvent"/>
        [field: NonSerialized]
        public event EventHandler RiseTimeChangeEvent;
        
        /// <see cref="IEyeDiagramParams.FallTimeChangeEvent"/>
        [field: NonSerialized]
        public event EventHandler FallTimeChangeEvent;
        
        /// <see cref="IEyeDiagramParams.HighLevelChangeEvent"/>
        [field: NonSerialized]
        public event EventHandler HighLevelChangeEvent;
        
        /// <see cref="IEyeDiagramParams.LowLevelChangeEvent"/>
        [field: NonSerialized]
        public event EventHandler LowLevelChangeEvent;
        
        /// <see cref="IEyeDiagramParams.HorizontalShiftChangeEvent"/>
        [field: NonSerialized]
        public event EventHandler HorizontalShiftChangeEvent;
        
        /// <see cref="IEyeDiagramParams.RandomRMSChangeEvent"/>
        [field: NonSerialized]
        public event EventHandler RandomRMSChangeEvent;
        
        /// <see cref="IEyeDiagramParams.Sin1AmplitudeChangeEvent"/>
        [field: NonSerialized]
        public event EventHandler Sin1AmplitudeChangeEvent;
        
        /// <see cref="IEyeDiagramParams.Sin2AmplitudeChangeEvent"/>
        [field: NonSerialized]
        public event EventHandler Sin2AmplitudeChangeEvent;
        
        /// <see cref="IEyeDiagramParams.Sin1FreqChangeEvent"/>
        [field: NonSerialized]
        public event EventHandler Sin1FreqChangeEvent;

        /// <see cref="IEyeDiagramParams.Sin2FreqChangeEvent"/>
        [field: NonSerialized]
        public event EventHandler Sin2FreqChangeEvent;
        
        /// <see cref="IEyeDiagramParams.Dirac1OffsetChangeEvent"/>
        [field: NonSerialized]
        public event EventHandler Dirac1OffsetChangeEvent;
        
        /// <see cref="IEyeDiagramParams.Dirac2OffsetChangeEvent"/>
        [field: NonSerialized]
        public event EventHandler Dirac2OffsetChangeEvent;
        
        /// <see cref="IEyeDiagramParams.Dirac1ProbChangeEvent"/>
        [field: NonSerialized]
        public event EventHandler Dirac1ProbChangeEvent;
        
        /// <see cref="IEyeDiagramParams.Dirac2ProbChangeEvent"/>
        [field: NonSerialized]
        public event EventHandler Dirac2ProbChangeEvent;
        
        /// <see cref="IEyeDiagramParams.NoiseRMSChangeEvent"/>
        [field: NonSerialized]
        public event EventHandler NoiseRMSChangeEvent;
        
        /// <see cref="IEyeDiagramParams.PersistenceChangeEvent"/>
        [field: NonSerialized]
        public event EventHandler PersistenceChangeEvent;
        
        /// <see cref="IEyeDiagramParams.RandomRMSSettingsChangeEvent"/>
        [field: NonSerialized]
        public event EventHandler RandomRMSSettingsChangeEvent;
        
        /// <see cref="IEyeDiagramParams.Sin1SettingsChangeEvent"/>
        [field: NonSerialized]
        public event EventHandler Sin1SettingsChangeEvent;
        
        /// <see cref="IEyeDiagramParams.Sin2SettingsChangeEvent"/>
        [field: NonSerialized]
        public event EventHandler Sin2SettingsChangeEvent;
        
        /// <see cref="IEyeDiagramParams.Dirac1SettingsChangeEvent"/>
        [field: NonSerialized]
        public event EventHandler Dirac1SettingsChangeEvent;
        
        /// <see cref="IEyeDiagramParams.Dirac2SettingsChangeEvent"/>
        [field: NonSerialized]
        public event EventHandler Dirac2SettingsChangeEvent; 
        
        /// <see cref="IEyeDiagramParams.NoiseRMSAmplSettingsChangeEvent"/>
        [field: NonSerialized]
        public event EventHandler NoiseRMSAmplSettingsChangeEvent;

        /// <see cref="IEyeDiagramParams.SignalFormatChangeEvent"/>
        [field: NonSerialized]
        public event EventHandler SignalFormatChangeEvent;

        /// <see cref="IEyeDiagramParams.Level0ChangeEvent"/>
        [field: NonSerialized]
        public event EventHandler Level0ChangeEvent;

        /// <see cref="IEyeDiagramParams.Level1ChangeEvent"/>
        [field: NonSerialized]
        public event EventHandler Level1ChangeEvent;

        /// <see cref="IEyeDiagramParams.Level2ChangeEvent"/>
        [field: NonSerialized]
        public event EventHandler Level2ChangeEvent;

        /// <see cref="IEyeDiagramParams.Level3ChangeEvent"/>
        [field: NonSerialized]
        public event EventHandler Level3ChangeEvent;
        #endregion


        /// <summary>
        /// Samples per symbol period. GetTimeStepinSeconds divides the symbol period by this, and
        /// EyePlottingPoints multiplies it by BIT_PERIOD_TO_PLOT.
        /// </summary>
        public const int SAMPLES_PER_SYMBOL = 300;


        /// <summary>
        /// Number of symbol periods in one eye trace. With 300 samples each, EyePlottingPoints is
        /// 300 * 2 = 600.
        /// </summary>
        public const int BIT_PERIOD_TO_PLOT = 2;
        /// <value>
        /// The current time step, calculated with the current data rate setting and the assumption on the oversampling factor of 300.
        /// read-only
        /// </value>
        public float CurrentTimeStep
        {
            // Recomputed on every read from the current DataRate, with nothing cached, so it
            // follows rate changes at once. For example, DataRate 1.0 gives 1e-9 s per symbol, and
            // 1e-9 / 300 is about 3.33e-12 s per sample.
            get { return GetTimeStepinSeconds(); }
        }

        public int EyePlottingPoints
        {
            // Both factors are compile-time constants, so this is always 600, whatever the data
            // rate.
            get { return SAMPLES_PER_SYMBOL * BIT_PERIOD_TO_PLOT; }
        }

        /// <summary>
        /// The selected stream is also the key PatternLength uses in patternLengthDic.
        /// ValidateUserFixedPattern checks it before it accepts a pattern.
        /// </summary>
        private DataStream dataStreamSelection;

        /// <see cref="IEyeDiagramParams.DataStreamSelection" />
        public DataStream DataStreamSelection
        {
            get { return dataStreamSelection; }
            set
            {
                // An equal value returns at once, with no validation and no event.
                if (dataStreamSelection != value)
                {
                    var oldValue = dataStreamSelection;
                    try
                    {
                        // On success the helper sets oldValue to value. For a stream other than
                        // the three known ones it sets oldValue to PRBS and throws, so the field
                        // falls back to PRBS rather than keeping its previous stream.
                        ValidateDataStream(value, ref oldValue);
                    }
                    catch (Exception e)
                    {
                        // The exception reaches the caller only after the finally block has stored
                        // oldValue and raised the event.
                        throw e;
                    }
                    finally
                    {
                        // This runs on both paths, so listeners are also notified after a rejected
                        // value. They should read the property back rather than assume the new
                        // value was taken.
                        dataStreamSelection = oldValue;
                        if (DataStreamChangeEvent != null) DataStreamChangeEvent(this, new EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// Bit pattern made of '0' and '1' characters. It starts empty, and while the stream is
        /// UserFixedPattern its length becomes the pattern length.
        /// </summary>
        private string userFixedPattern = string.Empty;

        /// <see cref="IEyeDiagramParams.UserFixedPattern" />
        public string UserFixedPattern
        {
            get { return userFixedPattern; }
            set
            {
                if (userFixedPattern != value)
                {
                    var oldValue = userFixedPattern;
                    try
                    {
                        // This helper acts only when UserFixedPattern is already the selected
                        // stream. Then a null, empty or non-binary pattern resets oldValue to
                        // empty and throws, and a valid pattern is taken. For any other stream
                        // oldValue is left alone, so the old pattern stays while the event still
                        // fires.
                        ValidateUserFixedPattern(value, ref oldValue);
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }
                    finally
                    {
                        userFixedPattern = oldValue;
                        if (UserFixedPatternChangeEvent != null) UserFixedPatternChangeEvent(this, new EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// GetTimeStepinSeconds multiplies this value by 1e9 to get hertz. The setter keeps it
        /// above zero.
        /// </summary>
        private float dataRate;

        /// <see cref="IEyeDiagramParams.DataRate" />
        public float DataRate
        {
            get { return dataRate; }
            set
            {
                if (dataRate != value)
                {
                    var oldValue = dataRate;
                    try
                    {
                        // A value of zero or below resets oldValue to 1.0 before throwing, so a
                        // rejected rate leaves the field at 1.0, not at the previous rate.
                        ValidateDataRate(value, ref oldValue);
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }
                    finally
                    {
                        dataRate = oldValue;
                        if (DataRateChangeEvent != null) DataRateChangeEvent(this, new EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// Pattern length per data stream. SetToDefault and the deserialization constructor both
        /// build it with PRBS 511, K28p5 511 and UserFixedPattern 0. The PatternLength setter
        /// indexes it without a null check, so each constructor must build it first.
        /// </summary>
        private IDictionary<DataStream, int> patternLengthDic;
        /// <summary>
        /// Last length read or written. It is returned unchanged when the dictionary has no entry
        /// for the selected stream.
        /// </summary>
        private int patternLength = 511;

        /// <see cref="IEyeDiagramParams.PatternLength" />
        public int PatternLength
        {
            get
            {
                //check if the dictionary contains the value associated with the current stream
                if (patternLengthDic != null)
                {
                    // Reading refreshes the cached field from the current stream's entry, so
                    // changing DataStreamSelection changes the result without a setter call. For
                    // example, with PRBS 511 and UserFixedPattern 8 stored, selecting
                    // UserFixedPattern makes this return 8.
                    if (patternLengthDic.ContainsKey(dataStreamSelection))
                        patternLength = patternLengthDic[dataStreamSelection];
                }
                return patternLength;
            }
            set
            {                
                // For UserFixedPattern the incoming value is ignored and the length comes from the
                // pattern, so the pattern "01101" stores 5. With an empty pattern nothing is
                // stored and the previous length stays.
                if (dataStreamSelection == DataStream.UserFixedPattern)
                {
                    if (!string.IsNullOrEmpty(UserFixedPattern))
                        patternLength = patternLengthDic[dataStreamSelection] = UserFixedPattern.Length;
                }
                else
                    patternLength = patternLengthDic[dataStreamSelection] = value;

                // Unlike most setters, this has no equality check, so the event is raised on every
                // assignment, including the ignored UserFixedPattern case.
                if (PatternLengthChangeEvent != null) PatternLengthChangeEvent(this, new EventArgs());
            }
        }

        private float riseTime;

        /// <see cref="IEyeDiagramParams.RiseTime" />
        public float RiseTime
        {
            get { return riseTime; }
            set
            {
                // Rise and fall times take any float without validation, and only a real change
                // raises the event.
                if (riseTime != value)
                {
                    riseTime = value;
                    if (RiseTimeChangeEvent != null) RiseTimeChangeEvent(this, new EventArgs());
                }
            }
        }

        private float fallTime;

        /// <see cref="IEyeDiagramParams.FallTime" />
        public float FallTime
        {
            get { return fallTime; }
            set
            {
                if (fallTime != value)
                {
                    fallTime = value;
                    if (FallTimeChangeEvent != null) FallTimeChangeEvent(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// The default of 1000 matches Pam4Level3, which SetToDefault also assigns.
        /// </summary>
        private float highLevel = 1000;

        /// <see cref="IEyeDiagramParams.HighLevel" />
        public float HighLevel
        {
            get { return highLevel; }
            set
            {
                if (highLevel != value)
                {
                    var oldValue = highLevel;
                    try
                    {
                        // The accepted range is -5000 to 5000 inclusive. A value outside it leaves
                        // oldValue untouched, so the field keeps its previous level. The helper
                        // checks only the range and does not compare high with low.
                        ValidateHighLowMinMax(value, ref oldValue);
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }
                    finally
                    {
                        highLevel = oldValue;
                        if (HighLevelChangeEvent != null) HighLevelChangeEvent(this, new EventArgs());
                    }
                }
            }
        }

        private float lowLevel;

        /// <see cref="IEyeDiagramParams.LowLevel" />
        public float LowLevel
        {
            get { return lowLevel; }
            set
            {
                if (lowLevel != value)
                {
                    var oldValue = lowLevel;
                    try
                    {
                        // Uses the same ±5000 helper as HighLevel. A rejected value keeps the old
                        // level but still raises the event.
                        ValidateHighLowMinMax(value, ref oldValue);
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }
                    finally
                    {
                        lowLevel = oldValue;
                        if (LowLevelChangeEvent != null) LowLevelChangeEvent(this, new EventArgs());
                    }
                }
            }
        }

        private float horizontalShift;

        /// <see cref="IEyeDiagramParams.HorizontalShift" />
        public float HorizontalShift
        {
            get { return horizontalShift; }
            set
            {
                // CompareTo returns 0 for NaN against NaN, where != would report a difference, so
                // setting NaN over NaN counts as no change.
                if (horizontalShift.CompareTo(value) != 0)
                {
                    var oldValue = horizontalShift;
                    try
                    {
                        // The accepted range is -0.5 to 0.5 inclusive. Outside it the old shift is
                        // kept, and the exception follows the event.
                        ValidateHorizontalShift(value, ref oldValue);
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }
                    finally
                    {
                        horizontalShift = oldValue;
                        if (HorizontalShiftChangeEvent != null) HorizontalShiftChangeEvent(this, new EventArgs());
                    }
                }
            }
        }

        private float randomRMS;

        /// <see cref="IEyeDiagramParams.RandomRMS" />
        public float RandomRMS
        {
            get { return randomRMS; }
            set
            {
                // RandomRMS, the sine amplitudes and frequencies, and the Dirac offsets are stored
                // without validation. Only a changed value raises the event.
                if (randomRMS != value)
                {
                    randomRMS = value;
                    if (RandomRMSChangeEvent != null) RandomRMSChangeEvent(this, new EventArgs());
                }
            }
        }

        private float sin1Amp;

        /// <see cref="IEyeDiagramParams.Sin1Amplitude" />
        public float Sin1Amplitude
        {
            get { return sin1Amp; }
            set
            {
                if (sin1Amp != value)
                {
                    sin1Amp = value;
                    if (Sin1AmplitudeChangeEvent != null) Sin1AmplitudeChangeEvent(this, new EventArgs());
                }
            }
        }

        private float sin2Amp;

        /// <see cref="IEyeDiagramParams.Sin2Amplitude" />
        public float Sin2Amplitude
        {
            get { return sin2Amp; }
            set
            {
                if (sin2Amp != value)
                {
                    sin2Amp = value;
                    if (Sin2AmplitudeChangeEvent != null) Sin2AmplitudeChangeEvent(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Both sine frequencies start at 1000000, the same value SetToDefault assigns.
        /// Deserialization keeps this when no entry is present.
        /// </summary>
        private float sin1Freq = 1000000;

        /// <see cref="IEyeDiagramParams.Sin1Frequency" />
        public float Sin1Frequency
        {
            get { return sin1Freq; }
            set
            {
                if (sin1Freq != value)
                {
                    sin1Freq = value;
                    if (Sin1FreqChangeEvent != null) Sin1FreqChangeEvent(this, new EventArgs());
                }
            }
        }

        private float sin2Freq = 1000000;

        /// <see cref="IEyeDiagramParams.Sin2Frequency" />
        public float Sin2Frequency
        {
            get { return sin2Freq; }
            set
            {
                if (sin2Freq != value)
                {
                    sin2Freq = value;
                    if (Sin2FreqChangeEvent != null) Sin2FreqChangeEvent(this, new EventArgs());
                }
            }
        }

        private float dirac1Offset;

        /// <see cref="IEyeDiagramParams.Dirac1Offset" />
        public float Dirac1Offset
        {
            get { return dirac1Offset; }
            set
            {
                if (dirac1Offset != value)
                {
                    dirac1Offset = value;
                    if (Dirac1OffsetChangeEvent != null) Dirac1OffsetChangeEvent(this, new EventArgs());
                }
            }
        }

        private float dirac2Offset;

        /// <see cref="IEyeDiagramParams.Dirac2Offset" />
        public float Dirac2Offset
        {
            get { return dirac2Offset; }
            set
            {
                if (dirac2Offset != value)
                {
                    dirac2Offset = value;
                    if (Dirac2OffsetChangeEvent != null) Dirac2OffsetChangeEvent(this, new EventArgs());
                }
            }
        }

        private float dirac1Prob;

        /// <see cref="IEyeDiagramParams.Dirac1Prob" />
        public float Dirac1Prob
        {
            get { return dirac1Prob; }
            set
            {
                if (dirac1Prob != value)
                {
                    var oldValue = dirac1Prob;
                    try
                    {
                        // The probability must lie in 0 to 1 inclusive. Outside that range the
                        // previous value stays, and Dirac2Prob uses the same rule.
                        ValidateDiracProbMinMax(value, ref oldValue);
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }
                    finally
                    {
                        dirac1Prob = oldValue;
                        if (Dirac1ProbChangeEvent != null) Dirac1ProbChangeEvent(this, new EventArgs());
                    }
                }
            }
        }

        private float dirac2Prob;

        /// <see cref="IEyeDiagramParams.Dirac2Prob" />
        public float Dirac2Prob
        {
            get { return dirac2Prob; }
            set
            {
                if (dirac2Prob != value)
                {
                    var oldValue = dirac2Prob;
                    try
                    {
                        ValidateDiracProbMinMax(value, ref oldValue);
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }
                    finally
                    {
                        dirac2Prob = oldValue;
                        if (Dirac2ProbChangeEvent != null) Dirac2ProbChangeEvent(this, new EventArgs());
                    }
                }
            }
        }

        private float noiseRMSAmp;

        /// <see cref="IEyeDiagramParams.NoiseRMSAmp" />
        public float NoiseRMSAmp
        {
            get { return noiseRMSAmp; }
            set
            {
                if (noiseRMSAmp != value)
                {
                    var oldValue = noiseRMSAmp;
                    try
                    {
                        // Noise RMS must lie in 0 to 5000 inclusive, and a rejected value keeps
                        // the previous one.
                        ValidateNoiseRMSMinMax(value, ref oldValue);
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }
                    finally
                    {
                        noiseRMSAmp = oldValue;
                        if (NoiseRMSChangeEvent != null) NoiseRMSChangeEvent(this, new EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// The default of 200 is also assigned by SetToDefault. Deserialization keeps it when no
        /// Persistence entry is present.
        /// </summary>
        private int persistence = 200;

        /// <see cref="IEyeDiagramParams.Persistence" />
        public int Persistence
        {
            get { return persistence; }
            set
            {
                if (persistence != value)
                {
                    var oldValue = persistence;
                    try
                    {
                        // The accepted range is 1 to 10000 inclusive. The upper bound is tested
                        // first, so 20000 fails with the maximum message and 0 with the minimum
                        // message.
                        ValidatePersistenceMinMax(value, ref oldValue);
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }
                    finally
                    {
                        persistence = oldValue;
                        if (PersistenceChangeEvent != null) PersistenceChangeEvent(this, new EventArgs());
                    }
                }
            }
        }

        private bool randomRMSSettingsOn;

        /// <see cref="IEyeDiagramParams.RandomRMSSettingsOn" />
        public bool RandomRMSSettingsOn
        {
            get { return randomRMSSettingsOn; }
            set
            {
                // The event call sits in finally, outside the comparison, so the event is raised
                // on every set, even when the value does not change.
                try
                {
                    if (randomRMSSettingsOn != value)
                        randomRMSSettingsOn = value;
                }
                catch (Exception e)
                {
                    // Logs to the event log and swallows the exception, so this setter does not
                    // rethrow to the caller.
                    MtELWrapper.WriteErrorToEventLog("Exception caught in setting RandomRMSSettingsOn in Eye Diagram.", e);
                }
                finally
                {
                    if (RandomRMSSettingsChangeEvent != null) RandomRMSSettingsChangeEvent(this, new EventArgs());
                }
            }
        }

        private bool sin1SettingsOn;

        /// <see cref="IEyeDiagramParams.Sin1SettingsOn" />
        public bool Sin1SettingsOn
        {
            get { return sin1SettingsOn; }
            set
            {
                // Same shape as RandomRMSSettingsOn: the value changes only when it differs, but
                // the event fires on every set.
                try
                {
                    if (sin1SettingsOn != value)
                        sin1SettingsOn = value;
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught in setting Sin1SettingsOn in Eye Diagram.", e);
                }
                finally
                {
                    if (Sin1SettingsChangeEvent != null) Sin1SettingsChangeEvent(this, new EventArgs());
                }
            }
        }

        private bool sin2SettingsOn;

        /// <see cref="IEyeDiagramParams.Sin2SettingsOn" />
        public bool Sin2SettingsOn
        {
            get { return sin2SettingsOn; }
            set
            {
                try
                {
                    if (sin2SettingsOn != value)
                        sin2SettingsOn = value;
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught in setting Sin2SettingsOn in Eye Diagram.", e);
                }
                finally
                {
                    if (Sin2SettingsChangeEvent != null) Sin2SettingsChangeEvent(this, new EventArgs());
                }
            }
        }

        private bool dirac1SettingsOn;

        /// <see cref="IEyeDiagramParams.Dirac1SettingsOn" />
        public bool Dirac1SettingsOn
        {
            get { return dirac1SettingsOn; }
            set
            {
                try
                {
                    if (dirac1SettingsOn != value)
                        dirac1SettingsOn = value;
                }
                
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught in setting Dirac1SettingsOn in Eye Diagram.", e);
                }
                finally
                {
                    if (Dirac1SettingsChangeEvent != null) Dirac1SettingsChangeEvent(this, new EventArgs());
                }
            }
        }

        private bool dirac2SettingsOn;

        /// <see cref="IEyeDiagramParams.Dirac2SettingsOn" />
        public bool Dirac2SettingsOn
        {
            get { return dirac2SettingsOn; }
            set
            {
                try
                {
                    if (dirac2SettingsOn != value)
                        dirac2SettingsOn = value;
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught in setting Dirac2SettingsOn in Eye Diagram.", e);
                }
                finally
                {
                    if (Dirac2SettingsChangeEvent != null) Dirac2SettingsChangeEvent(this, new EventArgs());
                }
            }
        }

        private bool noiseRMSAmplSettingsOn;

        /// <see cref="IEyeDiagramParams.NoiseRMSAmplSettingsOn" />
        public bool NoiseRMSAmplSettingsOn
        {
            get { return noiseRMSAmplSettingsOn; }
            set
            {
                // Like the other switches, this raises its event even when the assigned value
                // equals the current one.
                try
                {
                    if (noiseRMSAmplSettingsOn != value)
                        noiseRMSAmplSettingsOn = value;
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught in setting NoiseRMSAmplSettingsOn in Eye Diagram.", e);
                }
                finally
                {
                    if (NoiseRMSAmplSettingsChangeEvent != null) NoiseRMSAmplSettingsChangeEvent(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Deserialization leaves default(SignalingFormat) when no SignalFormat entry is present.
        /// SetToDefault sets Nrz.
        /// </summary>
        private SignalingFormat signalingFormat;

        /// <see cref="IEyeDiagramParams.SignalingFormat" />
        public SignalingFormat SignalingFormat
        {
            get { return signalingFormat; }
            set
            {
                if (signalingFormat != value)
                {
                    var oldValue = signalingFormat;
                    try
                    {
                        // Only Nrz and Pam4 pass. Any other value, such as an integer cast to the
                        // enum, resets oldValue to Nrz and throws. The bare throw below rethrows
                        // with the original stack trace.
                        ValidateSignalingFormat(value, ref oldValue);
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                    finally
                    {
                        signalingFormat = oldValue;
                        if (SignalFormatChangeEvent != null) SignalFormatChangeEvent(this, new EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// These bounds appear in the level error messages. ValidatePAM4MinMaxLevels compares
        /// against the literals 5000.0f and -5000.0f, which equal these constants.
        /// </summary>
        public const int Pam4MinLevel = -5000;
        public const int Pam4MaxLevel = 5000;
        private float level0;
        /// <summary>
        /// Levels 0 to 3 default to 0, 333, 666 and 1000, about a third of 1000 apart.
        /// </summary>
        public const float Pam4Level0 = 0;

        /// <see cref="IEyeDiagramParams.Level0" />
        public float Level0
        {
            get { return level0; }
            set
            {
                // Changes of 0.0001 or less are ignored with no event, so setting 333 to 333.00005
                // does nothing. NaN also fails the comparison and is ignored.
                if (Math.Abs(level0 - value) > 0.0001f)
                {
                    var oldValue = level0;
                    try
                    {
                        // Checks only the range -5000 to 5000, so nothing keeps the four levels in
                        // order. The label names the level in the error text.
                        ValidatePAM4MinMaxLevels(value, ref oldValue, "Level 0");
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                    finally
                    {
                        level0 = oldValue;
                        if (Level0ChangeEvent != null) Level0ChangeEvent(this, new EventArgs());
                    }
                }
            }
        }

        public const float Pam4Level1 = 333;
        /// <summary>
        /// Level1 through Level3 start at their Pam4 constants, both here and in SetToDefault.
        /// </summary>
        private float level1 = Pam4Level1;

        /// <see cref="IEyeDiagramParams.Level1" />
        public float Level1
        {
            get { return level1; }
            set
            {
                if (Math.Abs(level1 - value) > 0.0001f)
                {
                    var oldValue = level1;
                    try
                    {
                        ValidatePAM4MinMaxLevels(value, ref oldValue, "Level 1");
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                    finally
                    {
                        level1 = oldValue;
                        if (Level1ChangeEvent != null) Level1ChangeEvent(this, new EventArgs());
                    }
                }
            }
        }

        public const float Pam4Level2 = 666;
        private float level2 = Pam4Level2;

        /// <see cref="IEyeDiagramParams.Level2" />
        public float Level2
        {
            get { return level2; }
            set
            {
                if (Math.Abs(level2 - value) > 0.0001f)
                {
                    var oldValue = level2;
                    try
                    {
                        ValidatePAM4MinMaxLevels(value, ref oldValue, "Level 2");
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                    finally
                    {
                        level2 = oldValue;
                        if (Level2ChangeEvent != null) Level2ChangeEvent(this, new EventArgs());
                    }
                }
            }
        }

        public const float Pam4Level3 = 1000;
        private float level3 = Pam4Level3;

        /// <see cref="IEyeDiagramParams.Level3" />
        public float Level3
        {
            get { return level3; }
            set
            {
                if (Math.Abs(level3 - value) > 0.0001f)
                {
                    var oldValue = level3;
                    try
                    {
                        ValidatePAM4MinMaxLevels(value, ref oldValue, "Level 3");
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                    finally
                    {
                        level3 = oldValue;
                        if (Level3ChangeEvent != null) Level3ChangeEvent(this, new EventArgs());
                    }
                }
            }
        }

        /// <see cref="ISerializable"/>
        public EyeDiagramParams(SerializationInfo info, StreamingContext context)
        {
            // Any exception is logged and swallowed, such as a cast failing on an entry of the
            // wrong type. Fields set before the failure keep their restored values, and the rest
            // keep their declaration initializers.
            try
            {
                //initialize the patternlength dictionary
                if (patternLengthDic == null)
                {
                    // Builds the per-stream dictionary with the SetToDefault lengths. This
                    // constructor does not call SetToDefault, so fields missing from info keep
                    // their initializers, for example Dirac probabilities of 0 rather than 0.1.
                    patternLengthDic = new Dictionary<DataStream, int>
                                    {
                                        {DataStream.PRBS, 511},
                                        {DataStream.K28p5, 511},
                                        {DataStream.UserFixedPattern, 0}
                                    };
                }
                // Entries are matched by name, and unknown names fall through the switch unused.
                // Only PatternLength depends on an earlier entry.
                foreach (var value in info)
                {
                    switch (value.Name)
                    {
                        case "DataStream":
                            dataStreamSelection = (DataStream)(value.Value);
                            break;
                        case "UserFixedPattern":
                            userFixedPattern = (string)value.Value;
                            break;
                        case "DataRate":
                            dataRate = (float)value.Value;
                            break;
                        // The length is filed under dataStreamSelection as read so far.
                        // GetObjectData adds DataStream before PatternLength, so with entries in
                        // that order it lands under the restored stream. The other streams keep
                        // their default lengths.
                        case "PatternLength":
                            patternLength = (int)value.Value;
                            //populate the patternLength dictionary
                            patternLengthDic[dataStreamSelection] = (int)value.Value;
                            break;
                        case "RiseTime":
                            riseTime = (float)value.Value;
                            break;
                        case "FallTime":
                            fallTime = (float)value.Value;
                            break;
                        case "HighLevel":
                            highLevel = (float)value.Value;
                            break;
                        case "LowLevel":
                            lowLevel = (float)value.Value;
                            break;
                        case "HorizontalShift":
                            horizontalShift = (float)value.Value;
                            break;
                        case "RandomRMS":
                            randomRMS = (float)value.Value;
                            break;
                        case "Sin1Amp":
                            sin1Amp = (float)value.Value;
                            break;
                        case "Sin2Amp":
                            sin2Amp = (float)value.Value;
                            break;
                        case "Sin1Freq":
                            sin1Freq = (float)value.Value;
                            break;
                        case "Sin2Freq":
                            sin2Freq = (float)value.Value;
                            break;
                        case "Dirac1Offset":
                            dirac1Offset = (float)value.Value;
                            break;
                        case "Dirac2Offset":
                            dirac2Offset = (float)value.Value;
                            break;
                        case "Dirac1Prob":
                            dirac1Prob = (float)value.Value;
                            break;
                        case "Dirac2Prob":
                            dirac2Prob = (float)value.Value;
                            break;
                        case "NoiseRMSAmp":
                            noiseRMSAmp = (float)value.Value;
                            break;
                        case "Persistence":
                            persistence = (int)value.Value;
                            break;
                        case "RandomRMSSettingsOn":
                            randomRMSSettingsOn = (bool)value.Value;
                            break;
                        case "Sin1SettingsOn":
                            sin1SettingsOn = (bool)value.Value;
                            break;
                        case "Sin2SettingsOn":
                            sin2SettingsOn = (bool)value.Value;
                            break;
                        case "Dirac1SettingsOn":
                            dirac1SettingsOn = (bool)value.Value;
                            break;
                        case "Dirac2SettingsOn":
                            dirac2SettingsOn = (bool)value.Value;
                            break;
                        case "NoiseRMSAmplSettingsOn":
                            noiseRMSAmplSettingsOn = (bool)value.Value;
                            break;
                        case "SignalFormat":
                            signalingFormat = (SignalingFormat) value.Value;
                            break;
                        case "Level0":
                            level0 = (float) value.Value;
                            break;
                        case "Level1":
                            level1 = (float) value.Value;
                            break;
                        case "Level2":
                            level2 = (float) value.Value;
                            break;
                        case "Level3":
                            level3 = (float) value.Value;
                            break;
                    }
                }
            }
            catch(Exception e)
            {
                // The object is still constructed, so callers get a partly restored instance and
                // no exception.
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of EyeDiagramParams", e);
            }
        }

        /// <see cref="ISerializable"/>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Event fields are marked NonSerialized, so subscribers are not written, and a
            // deserialized object starts with no handlers.
            try
            {
                //serialize the values
                info.AddValue("DataStream", dataStreamSelection);
                info.AddValue("UserFixedPattern", userFixedPattern);
                info.AddValue("DataRate", dataRate);
                // This reads the property, so the length stored for the current stream is written.
                // The PatternLength getter also refreshes the field.
                info.AddValue("PatternLength", PatternLength);
                info.AddValue("RiseTime", riseTime);
                info.AddValue("FallTime", fallTime);
                info.AddValue("HighLevel", highLevel);
                info.AddValue("LowLevel", lowLevel);
                info.AddValue("HorizontalShift", horizontalShift);
                info.AddValue("RandomRMS", randomRMS);
                info.AddValue("Sin1Amp", sin1Amp);
                info.AddValue("Sin2Amp", sin2Amp);
                info.AddValue("Sin1Freq", sin1Freq);
                info.AddValue("Sin2Freq", sin2Freq);
                info.AddValue("Dirac1Offset", dirac1Offset);
                info.AddValue("Dirac2Offset", dirac2Offset);
                info.AddValue("Dirac1Prob", dirac1Prob);
                info.AddValue("Dirac2Prob", dirac2Prob);
                info.AddValue("NoiseRMSAmp", noiseRMSAmp);
                info.AddValue("Persistence", persistence);
                info.AddValue("RandomRMSSettingsOn", randomRMSSettingsOn);
                info.AddValue("Sin1SettingsOn", sin1SettingsOn);
                info.AddValue("Sin2SettingsOn", sin2SettingsOn);
                info.AddValue("Dirac1SettingsOn", dirac1SettingsOn);
                info.AddValue("Dirac2SettingsOn", dirac2SettingsOn);
                info.AddValue("NoiseRMSAmplSettingsOn", noiseRMSAmplSettingsOn);
                info.AddValue("SignalFormat", signalingFormat);
                info.AddValue("Level0", level0);
                info.AddValue("Level1", level1);
                info.AddValue("Level2", level2);
                info.AddValue("Level3", level3);
            }
            catch(Exception e)
            {
                // Errors are logged and swallowed, leaving info with whatever values were added
                // before the failure.
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of EyeDiagramParams.", e);
            }
        }

        /// <see cref="IEyeDiagramParams.InitializeFromClone"/>
        /// <remarks>This method de-links this object's state from the state of the <see cref="clone"/>. It makes a deep copy of all the properties.</remarks>
        public void InitializeFromClone(IEyeDiagramParams clone)
        {
            // A null clone resets everything, including a fresh pattern-length dictionary.
            if (clone == null)
                SetToDefault();
            else
            {
                //Initialize the properties from the cloned object
                dataStreamSelection = clone.DataStreamSelection;
                // Fields are assigned directly, bypassing validation and change events. The stream
                // and the pattern must be copied before PatternLength below, which reads both.
                userFixedPattern = clone.UserFixedPattern;
                dataRate = clone.DataRate;
                // This is the only property setter used here. It raises PatternLengthChangeEvent,
                // and with UserFixedPattern selected it stores the copied pattern's length rather
                // than the clone's value. Only the current stream's dictionary entry is updated,
                // and the other streams keep this object's own entries.
                PatternLength = clone.PatternLength;
                riseTime = clone.RiseTime;
                fallTime = clone.FallTime;
                highLevel = clone.HighLevel;
                lowLevel = clone.LowLevel;
                horizontalShift = clone.HorizontalShift;
                randomRMS = clone.RandomRMS;
                sin1Amp = clone.Sin1Amplitude;
                sin2Amp = clone.Sin2Amplitude;
                sin1Freq = clone.Sin1Frequency;
                sin2Freq = clone.Sin2Frequency;
                dirac1Offset = clone.Dirac1Offset;
                dirac2Offset = clone.Dirac2Offset;
                dirac1Prob = clone.Dirac1Prob;
                dirac2Prob = clone.Dirac2Prob;
                noiseRMSAmp = clone.NoiseRMSAmp;
                persistence = clone.Persistence;
                randomRMSSettingsOn = clone.RandomRMSSettingsOn;
                sin1SettingsOn = clone.Sin1SettingsOn;
                sin2SettingsOn = clone.Sin2SettingsOn;
                dirac1SettingsOn = clone.Dirac1SettingsOn;
                dirac2SettingsOn = clone.Dirac2SettingsOn;
                noiseRMSAmplSettingsOn = clone.NoiseRMSAmplSettingsOn;
                // The signaling format and levels are copied without the range checks their
                // setters apply.
                signalingFormat = clone.SignalingFormat;
                level0 = clone.Level0;
                level1 = clone.Level1;
                level2 = clone.Level2;
                level3 = clone.Level3;
            }
        }

        /// <see cref="IEyeDiagramParams.SetToDefault"/>
        public void SetToDefault()
        {
            //initialize the patternlength dictionary
            patternLengthDic = new Dictionary<DataStream, int>
                                   {
                                       {DataStream.PRBS, 511},
                                       {DataStream.K28p5, 511},
                                       {DataStream.UserFixedPattern, 0}
                                   };

            //set default values
            dataStreamSelection = DataStream.PRBS;
            // Defaults are written straight to the fields, so no change event fires and listeners
            // are not told of a reset.
            userFixedPattern = string.Empty;
            // A positive default, as ValidateDataRate requires, gives GetTimeStepinSeconds a
            // nonzero divisor.
            dataRate = 1.0f;
            patternLength = 511;
            riseTime = 0.0f;
            fallTime = 0.0f;
            // The high level starts equal to the top PAM4 level, 1000, which matches the field
            // initializer.
            highLevel = Pam4Level3;
            lowLevel = 0.0f;
            horizontalShift = 0.0f;
            randomRMS = 0.0f;
            sin1Amp = 0.0f;
            sin2Amp = 0.0f;
            sin1Freq = 1000000.0f;
            sin2Freq = 1000000.0f;
            dirac1Offset = 0.0f;
            dirac2Offset = 0.0f;
            // 0.1 differs from the field initializer of 0, which only the deserialization path
            // keeps when no entry is present.
            dirac1Prob = 0.1f;
            dirac2Prob = 0.1f;
            noiseRMSAmp = 0.0f;
            persistence = 200;
            randomRMSSettingsOn = false;
            sin1SettingsOn = false;
            sin2SettingsOn = false;
            dirac1SettingsOn = false;
            dirac2SettingsOn = false;
            noiseRMSAmplSettingsOn = false;
            // Format resets to NRZ, while Level0 to Level3 are also reset to their PAM4 defaults
            // below.
            signalingFormat = SignalingFormat.Nrz;
            level0 = 0.0f;
            level1 = Pam4Level1;
            level2 = Pam4Level2;
            level3 = Pam4Level3;
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public EyeDiagramParams()
        {
            //Set to default values.
            SetToDefault();
        }

        /// <summary>
        /// Initializes the eye diagram parameters.  The events will be fired once for each setting, not once when all of them have been initialized.
        /// </summary>
        /// <param name="source"></param>
        public void InitEyeDiagramParams(IEyeDiagramParams source)
        {
            // Each setter runs with its validation and event, so a throw from one stops the copy
            // and leaves later properties unchanged. A null source throws NullReferenceException
            // here.
            DataStreamSelection = source.DataStreamSelection;
            DataRate = source.DataRate;
            RiseTime = source.RiseTime;
            FallTime = source.FallTime;
            HighLevel = source.HighLevel;
            LowLevel = source.LowLevel;
            HorizontalShift = source.HorizontalShift;
            // Set after DataStreamSelection, because the pattern is accepted only when
            // UserFixedPattern is already selected. Set before PatternLength, which takes its
            // length from the pattern for that stream.
            UserFixedPattern = source.UserFixedPattern;
            PatternLength = source.PatternLength;
            // The SettingsOn setters raise their event on every call, so these fire even when the
            // source matches. Most value setters fire only on change.
            RandomRMSSettingsOn = source.RandomRMSSettingsOn;
            RandomRMS = source.RandomRMS;
            Sin1SettingsOn = source.Sin1SettingsOn;
            Sin1Amplitude = source.Sin1Amplitude;
            Sin1Frequency = source.Sin1Frequency;
            Sin2SettingsOn = source.Sin2SettingsOn;
            Sin2Amplitude = source.Sin2Amplitude;
            Sin2Frequency = source.Sin2Frequency;
            Dirac1SettingsOn = source.Dirac1SettingsOn;
            Dirac1Offset = source.Dirac1Offset;
            Dirac1Prob = source.Dirac1Prob;
            Dirac2SettingsOn = source.Dirac2SettingsOn;
            Dirac2Offset = source.Dirac2Offset;
            Dirac2Prob = source.Dirac2Prob;
            NoiseRMSAmplSettingsOn = source.NoiseRMSAmplSettingsOn;
            NoiseRMSAmp = source.NoiseRMSAmp;
            Persistence = source.Persistence;
            SignalingFormat = source.SignalingFormat;
            Level0 = source.Level0;
            Level1 = source.Level1;
            Level2 = source.Level2;
            Level3 = source.Level3;
        }

        #region helper functions
        /// <summary>
        /// Helper function that will fetch the time step based on the current Data Rate setting.
        /// </summary>
        /// <returns>Time step, assuming an om factor of 300</returns>
        private float GetTimeStepinSeconds()
        {
            // DataRate is scaled by 1e9 to hertz and divided in decimal. A rate of zero would make
            // the decimal division throw DivideByZeroException, which the DataRate setter rules
            // out.
            decimal dataRateInHz = Convert.ToDecimal(DataRate) * 1000000000;
            decimal stepInSeconds = 1 / dataRateInHz;
            // Divides by 300 after the float conversion. For example, DataRate 10 gives 1e10 Hz,
            // 1e-10 s per symbol, and 1e-10 / 300 is about 3.33e-13 s per sample.
            return Convert.ToSingle(stepInSeconds) / SAMPLES_PER_SYMBOL;
        }

        #region Validation Functions
        /// <summary>
        /// Helper function for validating the dataStream parameter.
        /// </summary>
        private void ValidateDataStream(DataStream stream, ref DataStream selectedDataStream)
        {
            // Only the three known streams pass. An undefined enum value resets the ref to PRBS
            // and throws.
            if (stream != DataStream.PRBS &&
                stream != DataStream.K28p5 &&
                stream != DataStream.UserFixedPattern)
            {
                selectedDataStream = DataStream.PRBS;
                throw new VNAArgumentException(
                    ExceptionEnum.VNAEXCEPTION_INVALIDEXCEPTION,
                    "PRBS or K28.5 or UserFixedPattern should be selected as the data stream.",
                    "Not Allowed.");
            }

            // Reached only for a valid stream, so the setter stores the requested stream.
            selectedDataStream = stream;
        }

        /// <summary>
        /// Helper function for validating the UserFixedPatter parameter.
        /// </summary>
        private void ValidateUserFixedPattern(string pattern, ref string selectedUsrPattern)
        {
            if (dataStreamSelection == DataStream.UserFixedPattern)
            {
                // IsNullOrEmpty runs first, so IsInvalidPattern never receives null or an empty
                // string.
                if (string.IsNullOrEmpty(pattern) || IsInvalidPattern(pattern))
                {
                    selectedUsrPattern = string.Empty;
                    throw new VNAArgumentException(
                        ExceptionEnum.VNAEXCEPTION_INVALIDEXCEPTION,
                        "Selected User Fixed Pattern is invalid.",
                        "Not Allowed.");
                }
                else
                    selectedUsrPattern = pattern;
            }
        }

        /// <summary>
        /// Validates a user pattern and returns true if the pattern is invalid.
        /// </summary>
        private bool IsInvalidPattern(string pattern)
        {
            // True when any character is not '0' or '1'. For example "0110" passes and "01 0"
            // fails on the space. An empty string gives false, which is why the caller rejects
            // empty separately.
            bool invalidPatternFound = pattern.Any(i => i != '0' && i != '1');
            return invalidPatternFound;
        }

        /// <summary>
        /// Helper function for validating the dataRate parameter.
        /// </summary>
        private void ValidateDataRate(float dataRate, ref float rstValue)
        {
            // Zero counts as invalid. The reset value 1.0 matches the SetToDefault rate.
            if (dataRate <= 0.0f)
            {
                rstValue = 1.0f;
                throw new VNAArgumentException(
                    ExceptionEnum.VNAEXCEPTION_INVALIDEXCEPTION,
                    "Data rate should be positive numbers only.",
                    "Not Allowed.");
            }
            else
                rstValue = dataRate;
        }

        
        private void ValidateDiracProbMinMax(float val, ref float rstValue)
        {
            // Unlike the stream and rate helpers, this does not write rstValue before throwing, so
            // the caller keeps its old value. Both 0 and 1 are accepted.
            if(val<0.0f ||  val > 1.0f)
                throw new VNAArgumentException(
                    ExceptionEnum.VNAEXCEPTION_INVALIDEXCEPTION,
                    "Dirac Probability must be >=0 and <= 1.",
                    "Not Allowed.");
            else
                rstValue = val;
        }

        private void ValidatePersistenceMinMax(int val, ref int rstValue)
        {
            if (val > 10000)
                throw new VNAArgumentException(
                    ExceptionEnum.VNAEXCEPTION_INVALIDEXCEPTION,
                    "Max value of persistence is 10000.",
                    "Not Allowed.");
            if (val < 1)
                throw new VNAArgumentException(
                    ExceptionEnum.VNAEXCEPTION_INVALIDEXCEPTION,
                    "Min value of persistence is 1.",
                    "Not Allowed.");
            // Reached only for 1 to 10000, so an out-of-range value leaves the caller's copy
            // unchanged.
            rstValue = val;
        }

        private void ValidateHighLowMinMax(float val, ref float rstValue)
        {
            // Shared by HighLevel and LowLevel. Both limits are inclusive, so exactly 5000 and
            // -5000 pass.
            if (val > 5000.0f)
                throw new VNAArgumentException(
                    ExceptionEnum.VNAEXCEPTION_INVALIDEXCEPTION,
                    "Max value of high/low level is 5000.",
                    "Not Allowed.");
            if (val < -5000.0f)
                throw new VNAArgumentException(
                    ExceptionEnum.VNAEXCEPTION_INVALIDEXCEPTION,
                    "Min value of high/low level is -5000.",
                    "Not Allowed.");
            rstValue = val;
        }

        private void ValidateHorizontalShift(float val, ref float rstValue)
        {
            // The float is widened and compared with double literals, so exactly 0.5 and -0.5
            // pass.
            if (val > 0.5)
                throw new VNAArgumentException(
                    ExceptionEnum.VNAEXCEPTION_INVALIDEXCEPTION,
                    "Max value of horizontal shift is 0.5",
                    "Not Allowed.");
            if (val < -0.5)
                throw new VNAArgumentException(
                    ExceptionEnum.VNAEXCEPTION_INVALIDEXCEPTION,
                    "Min value of horizontal shift is -0.5",
                    "Not Allowed.");
            rstValue = val;
        }

        private void ValidateNoiseRMSMinMax(float val, ref float rstValue)
        {
            if (val > 5000.0f)
                throw new VNAArgumentException(
                    ExceptionEnum.VNAEXCEPTION_INVALIDEXCEPTION,
                    "Max value of Noise RMS is 5000.",
                    "Not Allowed.");
            // Zero is allowed, and negative values are rejected without changing the caller's
            // copy.
            if(val<0.0f)
                throw new VNAArgumentException(
                    ExceptionEnum.VNAEXCEPTION_INVALIDEXCEPTION,
                    "Min value of Noise RMS is 0.",
                    "Not Allowed.");
            rstValue = val;
        }

        /// <summary>
        /// Wraps the setup error code in a new EyeDiagramMsg and touches no state of this object.
        /// </summary>
        private IEyeDiagramMsg GenerateErrorMsg(EyeDiagramSetupErrorEnum error)
        {
            IEyeDiagramMsg message = new EyeDiagramMsg(error);
            return message;
        }

        private void ValidateSignalingFormat(SignalingFormat signalFormat, ref SignalingFormat selectedSignalFormat)
        {
            if (signalFormat != SignalingFormat.Nrz &&
                signalFormat != SignalingFormat.Pam4)
            {
                selectedSignalFormat = SignalingFormat.Nrz;
                throw new VNAArgumentException(
                    ExceptionEnum.VNAEXCEPTION_INVALIDEXCEPTION,
                    "NRZ or PAM4 should be selected as the signaling format.",
                    "Not Allowed.");
            }

            // Reached only for Nrz or Pam4, which the setter then stores.
            selectedSignalFormat = signalFormat;
        }

        /// <summary>
        /// The label only shapes the message text, and all four levels share the same bounds. On
        /// failure rstValue is not written, so the level keeps its previous value.
        /// </summary>
        private void ValidatePAM4MinMaxLevels(float val, ref float rstValue, string level)
        {
            if (val > 5000.0f)
                throw new VNAArgumentException(
                    ExceptionEnum.VNAEXCEPTION_INVALIDEXCEPTION,
                    "Max value of " + level + " is " + Pam4MaxLevel + ", Not Allowed.");
            if (val < -5000.0f)
                throw new VNAArgumentException(
                    ExceptionEnum.VNAEXCEPTION_INVALIDEXCEPTION,
                    "Min value of " + level + " is " + Pam4MinLevel + ", Not Allowed.");
            rstValue = val;
        }
        #endregion
        #endregion
    }
}
