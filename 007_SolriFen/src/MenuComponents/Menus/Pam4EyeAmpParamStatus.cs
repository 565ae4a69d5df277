/*
 * Holds eight on/off display flags for PAM4 eye measurements, plus the name of the eye they belong
 * to, and tells listeners whenever a flag is set. Each flag property stores its value and then
 * raises its own event, passing the new value together with the current EyeName. EyeName itself
 * raises nothing, so it should be assigned before the flags are set. Any event raised before then
 * carries the empty-string default instead of a name.
 */
using System;
using BrireZo;
using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.Menus
{
    class Pam4EyeAmpParamStatus
    {
        /// <summary>
        /// All flags start false and no event fires for these initial values, so subscribers learn
        /// a flag's state only when a setter is called.
        /// </summary>
        private bool isZeroLevel = false;
        private bool isOneLevel = false;
        private bool isMeanLevel = false;
        private bool isAmplitude = false;
        private bool isHeight = false;
        private bool isOpenFactor = false;
        private bool isSNR = false;
        private bool isCrossPercentage = false;
        /// <summary>
        /// Starts as an empty string rather than null, so events raised before EyeName is assigned
        /// carry an empty string.
        /// </summary>
        private string eyeName = string.Empty;

        /// <summary>
        /// There is one event per flag, and each payload pairs the flag's new value with eyeName,
        /// so one handler can serve several eyes and tell them apart by name.
        /// </summary>
        public event EventHandler<TwoParamEventArgs<bool, string>> IsZeroLevelDisplayChangeEvent;
        public event EventHandler<TwoParamEventArgs<bool, string>> IsOneLevelDisplayChangeEvent;
        public event EventHandler<TwoParamEventArgs<bool, string>> IsMeanLevelDisplayChangeEvent;
        public event EventHandler<TwoParamEventArgs<bool, string>> IsEyeAmplitudeDisplayChangeEvent;
        public event EventHandler<TwoParamEventArgs<bool, string>> IsEyeHeightDisplayChangeEvent;
        public event EventHandler<TwoParamEventArgs<bool, string>> IsEyeOpenFactorDisplayChangeEvent;
        public event EventHandler<TwoParamEventArgs<bool, string>> IsEyeSNRatioDisplayChangeEvent;
        public event EventHandler<TwoParamEventArgs<bool, string>> IsEyeCrossingPercentageDisplayChangeEvent;

        public bool IsPam4EyeZeroLevel
        {
            get { return isZeroLevel; }
            // The setter does not compare with the old value, so assigning true when the flag is
            // already true still raises the event and handlers should tolerate repeats.
            set
            {
                isZeroLevel = value;

                // With no subscriber attached, the value is simply stored.
                if (IsZeroLevelDisplayChangeEvent != null)
                {
                    // The argument reads the field after the assignment, so listeners see the
                    // value just set, together with eyeName as it stands at this moment.
                    IsZeroLevelDisplayChangeEvent(this, new TwoParamEventArgs<bool, string>(isZeroLevel, eyeName));
                }
            }

        }

        public bool IsPam4EyeOneLevel
        {
            get { return isOneLevel; }
            set
            {
                isOneLevel = value;

                if (IsOneLevelDisplayChangeEvent != null)
                {
                    IsOneLevelDisplayChangeEvent(this, new TwoParamEventArgs<bool, string>(isOneLevel, eyeName));
                }
            }

        }

        public bool IsPam4MeanLevel
        {
            get { return isMeanLevel; }
            set
            {
                isMeanLevel = value;

                if (IsMeanLevelDisplayChangeEvent != null)
                {
                    IsMeanLevelDisplayChangeEvent(this, new TwoParamEventArgs<bool, string>(isMeanLevel, eyeName));
                }
            }

        }


        public bool IsPam4Amplitude
        {
            get { return isAmplitude; }
            set
            {
                isAmplitude = value;

                if (IsEyeAmplitudeDisplayChangeEvent != null)
                {
                    IsEyeAmplitudeDisplayChangeEvent(this, new TwoParamEventArgs<bool, string>(isAmplitude, eyeName));
                }
            }

        }

        public bool IsPam4Height
        {
            get { return isHeight; }
            set
            {
                isHeight = value;

                if (IsEyeHeightDisplayChangeEvent != null)
                {
                    IsEyeHeightDisplayChangeEvent(this, new TwoParamEventArgs<bool, string>(isHeight, eyeName));
                }
            }

        }

        public bool IsPam4OpenFactor
        {
            get { return isOpenFactor; }
            set
            {
                isOpenFactor = value;

                if (IsEyeOpenFactorDisplayChangeEvent != null)
                {
                    IsEyeOpenFactorDisplayChangeEvent(this, new TwoParamEventArgs<bool, string>(isOpenFactor, eyeName));
                }
            }

        }

        public bool IsPam4SNR
        {
            get { return isSNR; }
            set
            {
                isSNR = value;

                if (IsEyeSNRatioDisplayChangeEvent != null)
                {
                    IsEyeSNRatioDisplayChangeEvent(this, new TwoParamEventArgs<bool, string>(isSNR, eyeName));
                }
            }

        }


        /// <summary>
        /// Follows the same store-then-raise pattern as the flags above, but its event is
        /// IsEyeCrossingPercentageDisplayChangeEvent.
        /// </summary>
        public bool IsEyeCrossPercentage
        {
            get { return isCrossPercentage; }
            set
            {
                isCrossPercentage = value;

                if (IsEyeCrossingPercentageDisplayChangeEvent != null)
                {
                    IsEyeCrossingPercentageDisplayChangeEvent(this, new TwoParamEventArgs<bool, string>(isCrossPercentage, eyeName));
                }
            }
        }

        /// <summary>
        /// Plain field access: changing the name raises none of the events, and only the payloads
        /// of later flag assignments carry the new name.
        /// </summary>
        public string EyeName
        {
            get { return eyeName; }
            set { eyeName = value; }
        }

    }
}
