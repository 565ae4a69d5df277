/*
 * Keeps one trace's eye-diagram statistics: which readouts are shown, where the readout marker
 * sits, the rise/fall threshold, and the latest measured values. Only the settings are persisted,
 * through ISerializable under named entries; measured values, the parent and the readout objects
 * are not written. UpdateStatistics and UpdatePam4Statistics read the parent trace's final data,
 * run EyeStatisticCalc on it, copy the results into the statistic properties and tell the matching
 * readout object to rebuild its strings. Settings setters raise change events. All instances share
 * one static lock, so updates on different traces never run at the same time.
 */
using System.Collections.Generic;
using System.Linq;
using AC_MiddleTierPublic;
using System;
using System.Runtime.Serialization;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Serialization goes through GetObjectData and the protected constructor below, so a setting
    /// added here must be written there and read back under the same entry name.
    /// </summary>
    [Serializable]
    class EyeStatistic : IEyeStatistic, ISerializable

        {
        /// <summary>
        /// Default value of eyeName; it is also the key of the first PAM4 readout the constructor
        /// creates.
        /// </summary>
        public const string DefaultEyeName = "Eye0";

        /// <summary>
        /// Trace whose final data is measured; the update methods and IsEyeOnImagValueGraphType
        /// cast it to AC_MiddleTier.Impl.Trace, so another IIParentTrace implementation fails there
        /// with InvalidCastException.
        /// </summary>
        private IIParentTrace parent = null;
        private bool isAmplitudeStatisticDisplay = false;
        private bool isZeroLevelDisplay = true;
        private bool isOneLevelDisplay = true;
        private bool isMeanLevelDisplay = true;
        private bool isEyeAmplitudeDisplay = true;
        private bool isEyeHeightDisplay = true;
        private bool isEyeOpenFactorDisplay = true;
        private bool isEyeSNRatioDisplay = true;
        private bool isEyeCrossingPercentageDisplay = true;
        /// <summary>
        /// Does the numeric work; the update methods run it first and then read its results through
        /// GetAmplitudeStatistics and GetTimeStatistics.
        /// </summary>
        private EyeStatisticCalc eyestatCalc = new EyeStatisticCalc();
        private float zeroLevel = 0;
        private float oneLevel = 0;
        private float meanLevel = 0;
        private float eyeAmplitude = 0;
        private float eyeHeight = 0;
        private float eyeOpeningFactor = 0;
        private float eyeSNRatio = 0;
        private float eyeCrossingPercentage = 0;
        private bool isTimeStatisticDisplay = false;
        /// <summary>
        /// Sent with most display-flag events so listeners can tell which eye a flag belongs to.
        /// </summary>
        private string eyeName = DefaultEyeName;
        private bool isEyeWidthDisplay = true;
        private bool isEyeRiseTimeDisplay = true;
        private bool isEyeFallTimeDisplay = true;
        private bool isEyePPJitterDisplay = true;
        private bool isEyeRMSJitterDisplay = true;
        private bool isEyeDutyCycDistortionDisplay = true;
        private float eyeWidth = 0;
        private float eyeRiseTime = 0;
        private float eyeFallTime = 0;
        private float eyePPJitter = 0;
        private float eyeRMSJitter = 0;
        private float eyeDutyCycDistortion = 0;
        /// <summary>
        /// Readout for the single-eye case; UpdateStatistics refreshes its strings.
        /// </summary>
        private IEyeStatisticDisplayInfo statDispInfo = null;
        /// <summary>
        /// Lower rise/fall threshold in percent; the upper one is derived as 100 minus this, so the
        /// default 10 gives 10% and 90%.
        /// </summary>
        private float riseTimeLowPercentage = 10;
        /// <summary>
        /// Three readouts keyed "Eye0" to "Eye2", one per PAM4 eye, filled by the internal
        /// constructor.
        /// </summary>
        private Dictionary<string, IEyeStatisticDisplayInfo> pam4EyeStatisticReadoutList = null;
        private MTEnum.MarkerLocation displayReadoutPosition = MTEnum.MarkerLocation.TopLeft;
        /// <summary>
        /// Upper bound for marker coordinates; ValidateMarkerLocation clamps X and Y to 0 through
        /// this value.
        /// </summary>
        private static readonly float MARKERLOCATIONMAXVAL = 1.0f;
        /// <summary>
        /// Normalized marker coordinates. UpdateMarkerPosition maps TopLeft to (0, 0) and
        /// BottomRight to (1, 1), so Y grows downward.
        /// </summary>
        private float markerLocationX = 0;
        private float markerLocationY = 0;
        /// <summary>
        /// Static, so one lock object is shared by every EyeStatistic instance; created on first
        /// use through LockObj.
        /// </summary>
        private static object lockObj;

        /// <summary>
        /// Used when building a new trace: sets the parent and creates the main readout plus three
        /// PAM4 readouts keyed "Eye0", "Eye1" and "Eye2". The deserialization constructor does none
        /// of this, so a restored instance has a null parent and null readouts until they are
        /// assigned.
        /// </summary>
        internal EyeStatistic(IIParentTrace parent)
        {
            Parent = parent;
            EyeStatisticReadout = new EyeStatisticDisplayInfo(this);
            Pam4EyeStatisticReadoutList = new Dictionary<string, IEyeStatisticDisplayInfo>();
            for (int eyeIdx = 0; eyeIdx < 3; eyeIdx++)
            {
                EyeStatisticDisplayInfo pam4Eyestat = new EyeStatisticDisplayInfo(this);
                pam4EyeStatisticReadoutList.Add("Eye" + eyeIdx, pam4Eyestat);
            }
        }
        /// <summary>
        /// Field initializers still run here, so any setting that has no entry keeps its default.
        /// Unknown entry names are ignored. If a cast fails, for example a boxed Int32 under
        /// "EyeMarkerPositionX" cast to float, the exception is logged, the loop stops, and later
        /// entries are not read.
        /// </summary>
        protected EyeStatistic(SerializationInfo info, StreamingContext context)
        {
            try
            {
                foreach (SerializationEntry entry in info)
                {
                    switch (entry.Name)
                    {
                        case "IsAmplitudeStatisticDisplay":
                            isAmplitudeStatisticDisplay = (bool)entry.Value;
                            break;
                        case "IsZeroLevelDisplay":
                            isZeroLevelDisplay = (bool)entry.Value;
                            break;
                        case "IsOneLevelDisplay":
                            isOneLevelDisplay = (bool)entry.Value;
                            break;
                        case "IsMeanLevelDisplay":
                            isMeanLevelDisplay = (bool)entry.Value;
                            break;
                        case "IsEyeAmplitudeDisplay":
                            isEyeAmplitudeDisplay = (bool)entry.Value;
                            break;
                        case "IsEyeHeightDisplay":
                            isEyeHeightDisplay = (bool)entry.Value;
                            break;
                        case "IsEyeOpenFactorDisplay":
                            isEyeOpenFactorDisplay = (bool)entry.Value;
                            break;
                        case "IsEyeSNRatioDisplay":
                            isEyeSNRatioDisplay = (bool)entry.Value;
                            break;
                        case "IsEyeCrossingPercentageDisplay":
                            isEyeCrossingPercentageDisplay = (bool)entry.Value;
                            break;
                        case "IsTimeStatisticDisplay":
                            isTimeStatisticDisplay = (bool)entry.Value;
                            break;
                        case "IsEyeWidthDisplay":
                            isEyeWidthDisplay = (bool)entry.Value;
                            break;
                        case "IsEyeRiseTimeDisplay":
                            isEyeRiseTimeDisplay = (bool)entry.Value;
                            break;
                        case "IsEyeFallTimeDisplay":
                            isEyeFallTimeDisplay = (bool)entry.Value;
                            break;
                        case "IsEyePPJitterDisplay":
                            isEyePPJitterDisplay = (bool)entry.Value;
                            break;
                        case "IsEyeRMSJitterDisplay":
                            isEyeRMSJitterDisplay = (bool)entry.Value;
                            break;
                        case "IsEyeDutyCycDistortionDisplay":
                            isEyeDutyCycDistortionDisplay = (bool)entry.Value;
                            break;
                        case "EyeDisplayReadoutPosition":
                            displayReadoutPosition = (MTEnum.MarkerLocation)entry.Value;
                            break;
                        case "EyeMarkerPositionX":
                            markerLocationX = (float)entry.Value;
                            break;
                        case "EyeMarkerPositionY":
                            markerLocationY = (float)entry.Value;
                            break;
                        case "EyeName":
                            eyeName = (String)entry.Value;
                            break;
                        case "RiseFallTimeLowerPercentage":
                            riseTimeLowPercentage = (float)entry.Value;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in De serialization of EyeStatistic", ex);
            }
        }
        /// <summary>
        /// Writes exactly the names the deserialization constructor switches on. Measured values,
        /// parent and readouts are not stored, so they must be recomputed or reassigned after
        /// loading.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("IsAmplitudeStatisticDisplay", isAmplitudeStatisticDisplay);
            info.AddValue("IsZeroLevelDisplay", isZeroLevelDisplay);
            info.AddValue("IsOneLevelDisplay", isOneLevelDisplay);
            info.AddValue("IsMeanLevelDisplay", isMeanLevelDisplay);
            info.AddValue("IsEyeAmplitudeDisplay", isEyeAmplitudeDisplay);
            info.AddValue("IsEyeHeightDisplay", isEyeHeightDisplay);
            info.AddValue("IsEyeOpenFactorDisplay", isEyeOpenFactorDisplay);
            info.AddValue("IsEyeSNRatioDisplay", isEyeSNRatioDisplay);
            info.AddValue("IsEyeCrossingPercentageDisplay", isEyeCrossingPercentageDisplay);
            info.AddValue("IsTimeStatisticDisplay", isTimeStatisticDisplay);
            info.AddValue("IsEyeWidthDisplay", isEyeWidthDisplay);
            info.AddValue("IsEyeRiseTimeDisplay", isEyeRiseTimeDisplay);
            info.AddValue("IsEyeFallTimeDisplay", isEyeFallTimeDisplay);
            info.AddValue("IsEyePPJitterDisplay", isEyePPJitterDisplay);
            info.AddValue("IsEyeRMSJitterDisplay", isEyeRMSJitterDisplay);
            info.AddValue("IsEyeDutyCycDistortionDisplay", isEyeDutyCycDistortionDisplay);
            info.AddValue("EyeDisplayReadoutPosition", displayReadoutPosition);
            info.AddValue("EyeMarkerPositionX", MarkerLocationX);
            info.AddValue("EyeMarkerPositionY", MarkerLocationY);
            info.AddValue("EyeName", eyeName);
            info.AddValue("RiseFallTimeLowerPercentage", riseTimeLowPercentage);
        }

        #region IEyeStatistic Members

        /// <summary>
        /// Copies only the settings that are also serialized, writing the fields directly. No
        /// change events fire and no clamping is applied, so the values are taken exactly as the
        /// clone holds them. Measured statistics, parent and readouts stay as they are. A null
        /// clone resets to defaults instead.
        /// </summary>
        public void InitializeFromClone(IEyeStatistic clone)
        {
            if (clone == null)
            {
                this.SetToDefault();
                return;
            }

            isAmplitudeStatisticDisplay = clone.IsAmplitudeStatisticDisplay;
            isZeroLevelDisplay = clone.IsZeroLevelDisplay;
            isOneLevelDisplay = clone.IsOneLevelDisplay;
            isMeanLevelDisplay = clone.IsMeanLevelDisplay;
            isEyeAmplitudeDisplay = clone.IsEyeAmplitudeDisplay;
            isEyeHeightDisplay = clone.IsEyeHeightDisplay;
            isEyeOpenFactorDisplay = clone.IsEyeOpenFactorDisplay;
            isEyeSNRatioDisplay = clone.IsEyeSNRatioDisplay;
            isEyeCrossingPercentageDisplay = clone.IsEyeCrossingPercentageDisplay;
            isTimeStatisticDisplay = clone.IsTimeStatisticDisplay;
            isEyeWidthDisplay = clone.IsEyeWidthDisplay;
            isEyeRiseTimeDisplay = clone.IsEyeRiseTimeDisplay;
            isEyeFallTimeDisplay = clone.IsEyeFallTimeDisplay;
            isEyePPJitterDisplay = clone.IsEyePPJitterDisplay;
            isEyeRMSJitterDisplay = clone.IsEyeRMSJitterDisplay;
            isEyeDutyCycDistortionDisplay = clone.IsEyeDutyCycDistortionDisplay;
            displayReadoutPosition = clone.DisplayReadoutPosition;
            markerLocationX = clone.MarkerLocationX;
            markerLocationY = clone.MarkerLocationY;
            eyeName = clone.EyeName;
            riseTimeLowPercentage = clone.RiseTimeLowPercentage;
        }
        /// <summary>
        /// Restores the field-initializer defaults for every setting except eyeName, which is left
        /// as is. Like InitializeFromClone it bypasses the setters, so no events are raised.
        /// </summary>
        public void SetToDefault()
        {
            isAmplitudeStatisticDisplay = false;
            isZeroLevelDisplay = true;
            isOneLevelDisplay = true;
            isMeanLevelDisplay = true;
            isEyeAmplitudeDisplay = true;
            isEyeHeightDisplay = true;
            isEyeOpenFactorDisplay = true;
            isEyeSNRatioDisplay = true;
            isEyeCrossingPercentageDisplay = true;
            isTimeStatisticDisplay = false;
            isEyeWidthDisplay = true;
            isEyeRiseTimeDisplay = true;
            isEyeFallTimeDisplay = true;
            isEyePPJitterDisplay = true;
            isEyeRMSJitterDisplay = true;
            isEyeDutyCycDistortionDisplay = true;
            displayReadoutPosition = MTEnum.MarkerLocation.TopLeft;
            markerLocationX = 0;
            markerLocationY = 0;
            riseTimeLowPercentage = 10;
        }

        public IIParentTrace Parent
        {
            get { return parent; }
            set { parent = value; }
        }
        /// <summary>
        /// Main readout. UpdateStatistics casts it to EyeStatisticDisplayInfo, so an assigned
        /// object of another type fails there.
        /// </summary>
        public IEyeStatisticDisplayInfo EyeStatisticReadout
        {
            get { return statDispInfo; }
            internal set { statDispInfo = value; }
        }
        /// <summary>
        /// Readouts for the three PAM4 eyes. UpdatePam4Statistics picks one with
        /// ElementAt(eyeStatisticIndex), meaning its position in the dictionary's enumeration and
        /// not its key.
        /// </summary>
        public Dictionary<string, IEyeStatisticDisplayInfo> Pam4EyeStatisticReadoutList
        {
            get { return pam4EyeStatisticReadoutList; }
            internal set { pam4EyeStatisticReadoutList = value; }
        }
        /// <summary>
        /// Corner choice for the readout; setting it also moves the marker coordinates to that
        /// corner.
        /// </summary>
        public MTEnum.MarkerLocation DisplayReadoutPosition
        {
            get { return displayReadoutPosition; }
            set
            {
                // Handler exceptions and any other failures are logged and swallowed, so the
                // setter never throws.
                try
                {
                    displayReadoutPosition = value;
                    // Coordinates are moved before the location event, so its handlers already see
                    // the new X and Y. Each coordinate that changes also raises
                    // MarkerLocationCoordinateChangeEvent first.
                    UpdateMarkerPosition();
                    if (EyeMarkerLocationChangeEvent != null)
                    {
                        EyeMarkerLocationChangeEvent(this, new MarkerEventArgs<MTEnum.MarkerLocation>(displayReadoutPosition));
                    }
                }
                catch (Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception when DisplayReadoutPosition property of EyeStatistics class", ex);
                }
            }
        }
        /// <summary>
        /// Normalized X in [0, 1], also set indirectly by UpdateMarkerPosition.
        /// </summary>
        public float MarkerLocationX
        {
            get
            {
                return markerLocationX;
            }
            set
            {
                // Compares the raw value, before clamping, with a 0.0001 tolerance. From 0.3,
                // setting 0.30005 does nothing. From 1.0, setting 1.5 passes the test, clamps back
                // to 1.0 and still raises the event.
                if (Math.Abs(markerLocationX - value) > 0.0001f)
                {
                    ValidateMarkerLocation(ref value);
                    markerLocationX = value;
                    if (MarkerLocationCoordinateChangeEvent != null)
                    {
                        // Sends both coordinates, so a listener gets the full position from one
                        // event.
                        MarkerLocationCoordinateChangeEvent(this, new TwoParamEventArgs<float, float>(markerLocationX, markerLocationY));
                    }
                }
            }
        }
        /// <summary>
        /// Same rules as MarkerLocationX, applied to the vertical coordinate.
        /// </summary>
        public float MarkerLocationY
        {
            get
            {
                return markerLocationY;
            }
            set
            {
                if (Math.Abs(markerLocationY - value) > 0.0001f)
                {
                    ValidateMarkerLocation(ref value);
                    markerLocationY = value;
                    if (MarkerLocationCoordinateChangeEvent != null)
                    {
                        MarkerLocationCoordinateChangeEvent(this, new TwoParamEventArgs<float, float>(markerLocationX, markerLocationY));
                    }
                }
            }
        }
        /// <summary>
        /// Flag kept for other code; nothing in this class reads or sets it apart from the
        /// property.
        /// </summary>
        [NonSerialized]
        bool isTraceSizeChanged = false;
        public bool IsMarkerPositionUpdateReq
        {
            get { return isTraceSizeChanged; }
            set { isTraceSizeChanged = value; }
        }

        /// <summary>
        /// Lazily creates the shared static lock used by both update methods.
        /// </summary>
        private object LockObj
        {
            get
            {
                if (lockObj == null)
                {
                    lockObj = new object();
                }
                return lockObj;
            }
        }

        /// <summary>
        /// Raised by either coordinate setter when the value differs by more than 0.0001.
        /// </summary>
        public event EventHandler<TwoParamEventArgs<float, float>> MarkerLocationCoordinateChangeEvent;

        /// <summary>
        /// Master switch for amplitude statistics. When it is false, UpdateStatistics neither
        /// copies amplitude results nor refreshes the main readout's amplitude strings.
        /// </summary>
        public bool IsAmplitudeStatisticDisplay
        {
            get
            {
                return isAmplitudeStatisticDisplay;
            }
            set
            {
                // Every display-flag setter stores the value and raises its event even when the
                // value is unchanged.
                isAmplitudeStatisticDisplay = value;
                if (IsAmplitudeStatisticDisplayChangeEvent != null)
                {
                    // Carries only the flag. The per-item flags below also carry eyeName.
                    IsAmplitudeStatisticDisplayChangeEvent(this, new OneParamEventArg<bool>(isAmplitudeStatisticDisplay));
                }
            }
        }
        /// <summary>
        /// Per-item display flags follow the same pattern: store the value, then raise the item's
        /// event with the new value and the eye name.
        /// </summary>
        public bool IsZeroLevelDisplay
        {
            get
            {
                return isZeroLevelDisplay;
            }
            set
            {
                isZeroLevelDisplay = value;
                if (IsZeroLevelDisplayChangeEvent != null)
                {
                    IsZeroLevelDisplayChangeEvent(this, new TwoParamEventArgs<bool, string>(isZeroLevelDisplay, eyeName));
                }
            }
        }
        public bool IsOneLevelDisplay
        {
            get
            {
                return isOneLevelDisplay;
            }
            set
            {
                isOneLevelDisplay = value;
                if (IsOneLevelDisplayChangeEvent != null)
                {
                    IsOneLevelDisplayChangeEvent(this, new TwoParamEventArgs<bool, string>(isOneLevelDisplay, eyeName));
                }
            }
        }
        public bool IsMeanLevelDisplay
        {
            get
            {
                return isMeanLevelDisplay;
            }
            set
            {
                isMeanLevelDisplay = value;
                if (IsMeanLevelDisplayChangeEvent != null)
                {
                    IsMeanLevelDisplayChangeEvent(this, new TwoParamEventArgs<bool, string>(isMeanLevelDisplay, eyeName));
                }
            }
        }
        public bool IsEyeAmplitudeDisplay
        {
            get
            {
                return isEyeAmplitudeDisplay;
            }
            set
            {
                isEyeAmplitudeDisplay = value;
                if (IsEyeAmplitudeDisplayChangeEvent != null)
                {
                    IsEyeAmplitudeDisplayChangeEvent(this, new TwoParamEventArgs<bool, string>(isEyeAmplitudeDisplay, eyeName));
                }
            }
        }
        public bool IsEyeHeightDisplay
        {
            get
            {
                return isEyeHeightDisplay;
            }
            set
            {
                isEyeHeightDisplay = value;
                if (IsEyeHeightDisplayChangeEvent != null)
                {
                    IsEyeHeightDisplayChangeEvent(this, new TwoParamEventArgs<bool, string>(isEyeHeightDisplay, eyeName));
                }
            }
        }
        public bool IsEyeOpenFactorDisplay
        {
            get
            {
                return isEyeOpenFactorDisplay;
            }
            set
            {
                isEyeOpenFactorDisplay = value;
                if (IsEyeOpenFactorDisplayChangeEvent != null)
                {
                    IsEyeOpenFactorDisplayChangeEvent(this, new TwoParamEventArgs<bool, string>(isEyeOpenFactorDisplay, eyeName));
                }
            }
        }
        public bool IsEyeSNRatioDisplay
        {
            get
            {
                return isEyeSNRatioDisplay;
            }
            set
            {
                isEyeSNRatioDisplay = value;
                if (IsEyeSNRatioDisplayChangeEvent != null)
                {
                    IsEyeSNRatioDisplayChangeEvent(this, new TwoParamEventArgs<bool, string>(isEyeSNRatioDisplay, eyeName));
                }
            }
        }
        public bool IsEyeCrossingPercentageDisplay
        {
            get
            {
                return isEyeCrossingPercentageDisplay;
            }
            set
            {
                isEyeCrossingPercentageDisplay = value;
                if (IsEyeCrossingPercentageDisplayChangeEvent != null)
                {
                    IsEyeCrossingPercentageDisplayChangeEvent(this, new TwoParamEventArgs<bool, string>(isEyeCrossingPercentageDisplay, eyeName));
                }
            }
        }

        #endregion

        #region ITimeStatistic Members

        /// <summary>
        /// Master switch for time statistics, playing the same role as IsAmplitudeStatisticDisplay
        /// for width, rise/fall time, jitter and duty-cycle distortion.
        /// </summary>
        public bool IsTimeStatisticDisplay
        {
            get
            {
                return isTimeStatisticDisplay;
            }
            set
            {
                isTimeStatisticDisplay = value;
                if (IsTimeStatisticDisplayChangeEvent != null)
                {
                    IsTimeStatisticDisplayChangeEvent(this, new OneParamEventArg<bool>(isTimeStatisticDisplay));
                }
            }
        }
        public bool IsEyeWidthDisplay
        {
            get
            {
                return isEyeWidthDisplay;
            }
            set
            {
                isEyeWidthDisplay = value;
                if (IsEyeWidthDisplayChangeEvent != null)
                {
                    IsEyeWidthDisplayChangeEvent(this, new TwoParamEventArgs<bool, string>(isEyeWidthDisplay, eyeName));
                }
            }
        }
        public bool IsEyeRiseTimeDisplay
        {
            get
            {
                return isEyeRiseTimeDisplay;
            }
            set
            {
                isEyeRiseTimeDisplay = value;
                if (IsEyeRiseTimeDisplayChangeEvent != null)
                {
                    IsEyeRiseTimeDisplayChangeEvent(this, new TwoParamEventArgs<bool, string>(isEyeRiseTimeDisplay, eyeName));
                }
            }
        }
        public bool IsEyeFallTimeDisplay
        {
            get
            {
                return isEyeFallTimeDisplay;
            }
            set
            {
                isEyeFallTimeDisplay = value;
                if (IsEyeFallTimeDisplayChangeEvent != null)
                {
                    IsEyeFallTimeDisplayChangeEvent(this, new TwoParamEventArgs<bool, string>(isEyeFallTimeDisplay, eyeName));
                }
            }
        }
        public bool IsEyePPJitterDisplay
        {
            get
            {
                return isEyePPJitterDisplay;
            }
            set
            {
                isEyePPJitterDisplay = value;
                if (IsEyePPJitterDisplayChangeEvent != null)
                {
                    IsEyePPJitterDisplayChangeEvent(this, new TwoParamEventArgs<bool, string>(isEyePPJitterDisplay, eyeName));
                }
            }
        }
        public bool IsEyeRMSJitterDisplay
        {
            get
            {
                return isEyeRMSJitterDisplay;
            }
            set
            {
                isEyeRMSJitterDisplay = value;
                if (IsEyeRMSJitterDisplayChangeEvent != null)
                {
                    IsEyeRMSJitterDisplayChangeEvent(this, new TwoParamEventArgs<bool, string>(isEyeRMSJitterDisplay, eyeName));
                }
            }
        }
        public bool IsEyeDutyCycDistortionDisplay
        {
            get
            {
                return isEyeDutyCycDistortionDisplay;
            }
            set
            {
                isEyeDutyCycDistortionDisplay = value;
                if (IsEyeDutyCycDistortionDisplayChangeEvent != null)
                {
                    IsEyeDutyCycDistortionDisplayChangeEvent(this, new TwoParamEventArgs<bool, string>(isEyeDutyCycDistortionDisplay, eyeName));
                }
            }
        }

        #endregion

        #region Events
        /// <summary>
        /// All flag events fire synchronously inside the property setters on the caller's thread.
        /// </summary>
        public event EventHandler<OneParamEventArg<bool>> IsAmplitudeStatisticDisplayChangeEvent;
        public event EventHandler<TwoParamEventArgs<bool, string>> IsZeroLevelDisplayChangeEvent;
        public event EventHandler<TwoParamEventArgs<bool, string>> IsOneLevelDisplayChangeEvent;
        public event EventHandler<TwoParamEventArgs<bool, string>> IsMeanLevelDisplayChangeEvent;
        public event EventHandler<TwoParamEventArgs<bool, string>> IsEyeAmplitudeDisplayChangeEvent;
        public event EventHandler<TwoParamEventArgs<bool, string>> IsEyeHeightDisplayChangeEvent;
        public event EventHandler<TwoParamEventArgs<bool, string>> IsEyeOpenFactorDisplayChangeEvent;
        public event EventHandler<TwoParamEventArgs<bool, string>> IsEyeSNRatioDisplayChangeEvent;
        public event EventHandler<TwoParamEventArgs<bool, string>> IsEyeCrossingPercentageDisplayChangeEvent;
        public event EventHandler<OneParamEventArg<bool>> IsTimeStatisticDisplayChangeEvent;
        public event EventHandler<TwoParamEventArgs<bool, string>> IsEyeWidthDisplayChangeEvent;
        public event EventHandler<TwoParamEventArgs<bool, string>> IsEyeRiseTimeDisplayChangeEvent;
        public event EventHandler<TwoParamEventArgs<bool, string>> IsEyeFallTimeDisplayChangeEvent;
        public event EventHandler<TwoParamEventArgs<bool, string>> IsEyePPJitterDisplayChangeEvent;
        public event EventHandler<TwoParamEventArgs<bool, string>> IsEyeRMSJitterDisplayChangeEvent;
        public event EventHandler<TwoParamEventArgs<bool, string>> IsEyeDutyCycDistortionDisplayChangeEvent;
        public event EventHandler<MarkerEventArgs<MTEnum.MarkerLocation>> EyeMarkerLocationChangeEvent;
        /// <summary>
        /// Raised from the RiseTimeLowPercentage setter with the low and high percentages.
        /// </summary>
        public event EventHandler<TwoParamEventArgs<float, float>> RiseFallTimeDefinitionChangeEvent;
        #endregion

        #region Statistics
        /// <summary>
        /// Measured values below have internal setters that raise no events. In this class only
        /// GetAmplitudeStatistics and GetTimeStatistics write them, so they keep their previous
        /// value whenever an update skips that group.
        /// </summary>
        public float ZeroLevel
        {
            get
            {
                return zeroLevel;
            }
            internal set
            {
                zeroLevel = value;
            }
        }
        public float OneLevel
        {
            get
            {
                return oneLevel;
            }
            internal set
            {
                oneLevel = value;
            }
        }
        public float MeanLevel
        {
            get
            {
                return meanLevel;
            }
            internal set
            {
                meanLevel = value;
            }
        }
        public float EyeAmplitude
        {
            get
            {
                return eyeAmplitude;
            }
            internal set
            {
                eyeAmplitude = value;
            }
        }
        public float EyeHeight
        {
            get
            {
                return eyeHeight;
            }
            internal set
            {
                eyeHeight = value;
            }
        }
        public float EyeOpeningFactor
        {
            get
            {
                return eyeOpeningFactor;
            }
            internal set
            {
                eyeOpeningFactor = value;
            }
        }
        public float EyeSNRatio
        {
            get
            {
                return eyeSNRatio;
            }
            internal set
            {
                eyeSNRatio = value;
            }
        }
        public float EyeCrossingPercentage
        {
            get
            {
                return eyeCrossingPercentage;
            }
            internal set
            {
                eyeCrossingPercentage = value;
            }
        }

        /// <summary>
        /// Persisted with the settings and attached to most display-flag events.
        /// </summary>
        public string EyeName
        {
            get
            {
                return eyeName;
            }
            internal set
            {
                eyeName = value;
            }
        }

        /// <summary>
        /// Time-based values are scaled by the eye's time step in GetTimeStatistics;
        /// EyeDutyCycDistortion is copied unscaled.
        /// </summary>
        public float EyeWidth
        {
            get
            {
                return eyeWidth;
            }
            internal set
            {
                eyeWidth = value;
            }
        }
        public float EyeRiseTime
        {
            get
            {
                return eyeRiseTime;
            }
            internal set
            {
                eyeRiseTime = value;
            }
        }
        public float EyeFallTime
        {
            get
            {
                return eyeFallTime;
            }
            internal set
            {
                eyeFallTime = value;
            }
        }
        public float EyePPJitter
        {
            get
            {
                return eyePPJitter;
            }
            internal set
            {
                eyePPJitter = value;
            }
        }
        public float EyeRMSJitter
        {
            get
            {
                return eyeRMSJitter;
            }
            internal set
            {
                eyeRMSJitter = value;
            }
        }
        public float EyeDutyCycDistortion
        {
            get
            {
                return eyeDutyCycDistortion;
            }
            internal set
            {
                eyeDutyCycDistortion = value;
            }
        }

        #endregion

        /// <summary>
        /// Decides which part of the final data the eye is measured on: true for the seven listed
        /// graph types (imaginary values), false for every other type (real values). Dereferences
        /// Parent, so it needs a non-null Trace parent.
        /// </summary>
        private bool IsEyeOnImagValueGraphType()
        {
            bool isEyeOnImagValueGraphType = false;

            switch (((AC_MiddleTier.Impl.Trace)Parent).GraphType)
            {
                case (MTEnum.GraphTypeEnum.Mask):
                case (MTEnum.GraphTypeEnum.StipMask):
                case (MTEnum.GraphTypeEnum.Spectrogram):
                case (MTEnum.GraphTypeEnum.MaskHits):
                case (MTEnum.GraphTypeEnum.Histogram):
                case (MTEnum.GraphTypeEnum.Coherence):
                case (MTEnum.GraphTypeEnum.CogRatio):
                    {
                        isEyeOnImagValueGraphType = true;
                        break;
                    }
            }

            return isEyeOnImagValueGraphType;
        }

        /// <summary>
        /// Single-eye update, run under the shared lock. The calculator always runs, but results
        /// are copied and the main readout refreshed only for the groups whose master display flag
        /// is set.
        /// </summary>
        public void UpdateStatistics()
        {
            lock (LockObj)
            {
                //Eye calculation is on the real values in the final data,
                //except for graph types whose eye is on the imaginary values
                if (IsEyeOnImagValueGraphType())
                {
                    eyestatCalc.CalcStatistics(Parent.FinalData.ImagValue,
                                                ((AC_MiddleTier.Impl.Trace)Parent).NumEyePlottingPoints,
                                                Parent.TraceNum, RiseTimeLowPercentage / 100);
                }
                else
                {
                    eyestatCalc.CalcStatistics(Parent.FinalData.RealValues,
                                                ((AC_MiddleTier.Impl.Trace)Parent).NumEyePlottingPoints,
                                                Parent.TraceNum, RiseTimeLowPercentage / 100);
                }
                // Results must be copied into the properties before the readout string is rebuilt,
                // since the readout is created with this instance.
                if (IsAmplitudeStatisticDisplay)
                {
                    this.GetAmplitudeStatistics();
                    ((EyeStatisticDisplayInfo)this.EyeStatisticReadout).UpdateAmplitudeRelatedReadoutString();
                }

                if (IsTimeStatisticDisplay)
                {
                    GetTimeStatistics();
                    ((EyeStatisticDisplayInfo)this.EyeStatisticReadout).UpdateTimeRelatedReadoutString();
                }
            }
        }

        /// <summary>
        /// PAM4 update for one eye, run under the shared lock. The caller's flags decide which
        /// groups are copied, not IsAmplitudeStatisticDisplay or IsTimeStatisticDisplay.
        /// eyeStatisticIndex selects both the calculator's eye and the readout; an index outside 0
        /// to 2 makes ElementAt throw ArgumentOutOfRangeException after the calculation has run.
        /// </summary>
        public void UpdatePam4Statistics(bool displayAmpStatistics, bool displayTimeStatistics, int eyeStatisticIndex)
        {
            lock (LockObj)
            {
                List<float> levelZeroData = new List<float>();
                List<float> levelOneData = new List<float>();

                int samplePointsPerBit = ((AC_MiddleTier.Impl.Trace)Parent).NumEyePlottingPoints;

                List<float> dataToProcess;
                if (IsEyeOnImagValueGraphType())
                {
                    dataToProcess = Parent.FinalData.ImagValue;
                }
                else
                {
                    dataToProcess = Parent.FinalData.RealValues;
                }

                // With empty data both level lists stay empty, but the calculator is still called.
                if (dataToProcess.Count > 0)
                {
                    // Threshold halfway between the extremes; with max 3 and min -1 it is 1.
                    double meanValue = (dataToProcess.Max() + dataToProcess.Min()) / 2;
                    // Takes one sample per bit at its middle. With 8 points per bit the indices
                    // are 4, 12, 20 and so on.
                    for (int i = samplePointsPerBit / 2; i < dataToProcess.Count; i += samplePointsPerBit)
                    {
                        // A sample equal to the threshold goes to the zero-level list.
                        if (dataToProcess[i] > meanValue)
                        {
                            levelOneData.Add(dataToProcess[i]);
                        }
                        else
                        {
                            levelZeroData.Add(dataToProcess[i]);
                        }
                    }
                }

                eyestatCalc.CalcPam4Statistics(dataToProcess,
                                            ((AC_MiddleTier.Impl.Trace)Parent).NumEyePlottingPoints, eyeStatisticIndex, levelZeroData, levelOneData,
                                            RiseTimeLowPercentage / 100);

                // Amplitude results are copied into this object's shared properties, then only the
                // selected eye's readout is refreshed.
                if (displayAmpStatistics)
                {
                    GetAmplitudeStatistics();
                    var pam4StatObj = this.Pam4EyeStatisticReadoutList.ElementAt(eyeStatisticIndex);
                    ((EyeStatisticDisplayInfo)pam4StatObj.Value).UpdateAmplitudeRelatedReadoutString();
                }
                if (displayTimeStatistics)
                {
                    GetTimeStatistics();
                    ((EyeStatisticDisplayInfo)this.Pam4EyeStatisticReadoutList.ElementAt(eyeStatisticIndex).Value).UpdateTimeRelatedReadoutString();
                }
            }
        }
        /// <summary>
        /// Copies the calculator's amplitude results, narrowed to float, into the statistic
        /// properties.
        /// </summary>
        private void GetAmplitudeStatistics()
        {
            this.ZeroLevel = (float)eyestatCalc.EyeLevel0;
            this.OneLevel = (float)eyestatCalc.EyeLevel1;
            this.MeanLevel = (float)eyestatCalc.EyeMean;
            this.EyeAmplitude = (float)eyestatCalc.EyeAmplitude;
            this.EyeHeight = (float)eyestatCalc.EyeHeight;
            this.EyeOpeningFactor = (float)eyestatCalc.EyeOpeningFactor;
            this.EyeSNRatio = (float)eyestatCalc.EyeSNR;
            this.EyeCrossingPercentage = (float)eyestatCalc.EyeCrossingPercentage;
        }
        /// <summary>
        /// Width, rise and fall time and both jitters are multiplied by the eye's current time
        /// step. For example, 20 with a step of 0.5 gives 10. Duty-cycle distortion is copied
        /// unscaled. Casts Parent to Trace and reads its EyeDiagram settings.
        /// </summary>
        private void GetTimeStatistics()
        {
            float delataT = ((AC_MiddleTier.Impl.Trace)Parent).EyeDiagram.EyeParams.CurrentTimeStep;

            this.EyeWidth = (float)eyestatCalc.EyeWidth * Convert.ToSingle(delataT);
            this.EyeRiseTime = (float)eyestatCalc.EyeRiseTime * Convert.ToSingle(delataT);
            this.EyeFallTime = (float)eyestatCalc.EyeFallTime * Convert.ToSingle(delataT);
            this.EyePPJitter = (float)eyestatCalc.PPJitter * Convert.ToSingle(delataT);
            this.EyeRMSJitter = (float)eyestatCalc.RMSJitter * Convert.ToSingle(delataT);
            this.EyeDutyCycDistortion = (float)eyestatCalc.EyeDutyCycDistortion;
        }
        /// <summary>
        /// Clamps to [0, MARKERLOCATIONMAXVAL]: 1.3 becomes 1 and -0.2 becomes 0. NaN fails both
        /// comparisons and passes through unchanged.
        /// </summary>
        private void ValidateMarkerLocation(ref float value)
        {
            if (value > MARKERLOCATIONMAXVAL)
            {
                value = MARKERLOCATIONMAXVAL;
            }
            if (value < 0)
            {
                value = 0;
            }
        }

        /// <summary>
        /// Sets the coordinates through their properties, so clamping and coordinate events apply.
        /// Enum values other than the four corners leave the current coordinates unchanged.
        /// </summary>
        public void UpdateMarkerPosition()
        {
            switch (displayReadoutPosition)
            {
                case MTEnum.MarkerLocation.TopLeft:
                    MarkerLocationX = 0.0f;
                    MarkerLocationY = 0.0f;
                    break;
                case MTEnum.MarkerLocation.TopRight:
                    MarkerLocationX = 1.0f;
                    MarkerLocationY = 0.0f;
                    break;
                case MTEnum.MarkerLocation.BottomLeft:
                    MarkerLocationX = 0.0f;
                    MarkerLocationY = 1.0f;
                    break;
                case MTEnum.MarkerLocation.BottomRight:
                    MarkerLocationX = 1.0f;
                    MarkerLocationY = 1.0f;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Lower rise/fall threshold in whole percent. The upper threshold is always 100 minus this
        /// value.
        /// </summary>
        public float RiseTimeLowPercentage
        {
            get
            {
                return riseTimeLowPercentage;
            }
            set
            {
                try
                {
                    try
                    {
                        // Rounds to a whole percent with halves going away from zero, then clamps
                        // to 1 through 49: 0.4 becomes 1, 12.5 becomes 13 and 60 becomes 49.
                        // Capping at 49 keeps the high threshold at 51 or more, above the low one.
                        float val = (float)Math.Round(value, MidpointRounding.AwayFromZero);
                        if (val < 1)
                        {
                            riseTimeLowPercentage = 1;
                        }
                        else if (val > 49)
                        {
                            riseTimeLowPercentage = 49;
                        }
                        else
                        {
                            riseTimeLowPercentage = val;
                        }
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
                finally
                {
                    // Placed in finally, so listeners are notified on every set, changed or not,
                    // with the stored low value and the derived high value.
                    if (RiseFallTimeDefinitionChangeEvent != null)
                    {
                        RiseFallTimeDefinitionChangeEvent(this, new TwoParamEventArgs<float, float>(riseTimeLowPercentage, RiseTimeHighPercentage));
                    }
                }
            }
        }

        /// <summary>
        /// Computed on every read and never stored or serialized; with the default low value of 10
        /// it returns 90.
        /// </summary>
        public float RiseTimeHighPercentage
        {
            get { return 100 - RiseTimeLowPercentage; }
        }
    }
}
