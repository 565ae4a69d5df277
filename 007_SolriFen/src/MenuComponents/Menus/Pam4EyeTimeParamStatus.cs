/*
 * Holds six on/off flags for one PAM4 eye's time parameters and tells listeners about each change.
 * Each flag property stores the new value and then, if anyone has subscribed, raises its own event
 * carrying that value and the current EyeName, so one handler can serve several instances and tell
 * them apart by name. EyeName raises nothing itself and is read only when a flag changes, so it
 * should be assigned before any flag is toggled.
 */
using System;
using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.Menus {
    class Pam4EyeTimeParamStatus {
        /// <summary>
        /// All six flags start false, and no event is raised for these starting values.
        /// </summary>
        private bool isWidth = false;
        private bool isRiseTime = false;
        private bool isFallTime = false;
        private bool isPPJitter = false;
        private bool isRMSJitter = false;
        private bool isDCD = false;

        /// <summary>
        /// Copied into the arguments of every event raised below; it stays empty until EyeName is
        /// assigned.
        /// </summary>
        private string eyeName = String.Empty; //For identification purpose

        public event EventHandler<TwoParamEventArgs<bool, string>> IsEyeWidthDisplayChangeEvent;
        public event EventHandler<TwoParamEventArgs<bool, string>> IsEyeRiseTimeDisplayChangeEvent;
        public event EventHandler<TwoParamEventArgs<bool, string>> IsEyeFallTimeDisplayChangeEvent;
        public event EventHandler<TwoParamEventArgs<bool, string>> IsEyePPJitterDisplayChangeEvent;
        public event EventHandler<TwoParamEventArgs<bool, string>> IsEyeRMSJitterDisplayChangeEvent;
        public event EventHandler<TwoParamEventArgs<bool, string>> IsEyeDutyCycDistortionDisplayChangeEvent;

        public bool IsPam4EyeWidth
        {
            get { return isWidth; }
            // The event fires on every assignment, even one that repeats the current value, so
            // handlers must cope with duplicate notifications.
            set
            {
                isWidth = value;
                // With no subscribers the value is still stored; only the notification is skipped.
                if (IsEyeWidthDisplayChangeEvent != null)
                {
                    IsEyeWidthDisplayChangeEvent(this, new TwoParamEventArgs<bool, string>(isWidth, eyeName));
                }
            }
        }

        public bool IsPam4EyeRiseTime
        {
            get { return isRiseTime; }
            set
            {
                isRiseTime = value;
                if (IsEyeRiseTimeDisplayChangeEvent != null)
                {
                    IsEyeRiseTimeDisplayChangeEvent(this, new TwoParamEventArgs<bool, string>(isRiseTime, eyeName));
                }
            }
        }

        public bool IsPam4EyeFallTime
        {
            get { return isFallTime; }
            set
            {
                isFallTime = value;
                if (IsEyeFallTimeDisplayChangeEvent != null)
                {
                    IsEyeFallTimeDisplayChangeEvent(this, new TwoParamEventArgs<bool, string>(isFallTime, eyeName));
                }
            }
        }

        public bool IsPam4EyePPJitter
        {
            get { return isPPJitter; }
            set
            {
                isPPJitter = value;
                if (IsEyePPJitterDisplayChangeEvent != null)
                {
                    IsEyePPJitterDisplayChangeEvent(this, new TwoParamEventArgs<bool, string>(isPPJitter, eyeName));
                }
            }
        }

        public bool IsPam4EyeRMSJitter
        {
            get { return isRMSJitter; }
            set
            {
                isRMSJitter = value;
                if (IsEyeRMSJitterDisplayChangeEvent != null)
                {
                    IsEyeRMSJitterDisplayChangeEvent(this, new TwoParamEventArgs<bool, string>(isRMSJitter, eyeName));
                }
            }
        }

        public bool IsPam4EyeDCD
        {
            get { return isDCD; }
            // Same store-then-notify steps, but the event raised here is the one whose name spells
            // out duty cycle distortion rather than DCD.
            set
            {
                isDCD = value;
                if (IsEyeDutyCycDistortionDisplayChangeEvent != null)
                {
                    IsEyeDutyCycDistortionDisplayChangeEvent(this, new TwoParamEventArgs<bool, string>(isDCD, eyeName));
                }
            }
        }

        public string EyeName
        {
            get { return eyeName; }
            // Changing the name raises no event, so listeners only see the new name with the next
            // flag change.
            set { eyeName = value; }
        }
    }
}
