/*
 * Keeps the auto gain-ranging flag and four gain settings, A1, A2, B1 and B2, starting with auto
 * on and every gain at 6. Each setter stores the value first and then raises its own change event
 * with it, even when the value is unchanged. Turning auto on also resets every gain to 6 through
 * the setters, so one assignment can raise up to five events.
 */
using System;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl
{
    class TSGainRangingControl : ITSGainRangingControl
    {
        #region Public Events
        public event EventHandler<OneParamEventArg<bool>> AutoEnabledChangeEvent;
        public event EventHandler<OneParamEventArg<uint>> A1ChangeEvent;
        public event EventHandler<OneParamEventArg<uint>> A2ChangeEvent;
        public event EventHandler<OneParamEventArg<uint>> B1ChangeEvent;
        public event EventHandler<OneParamEventArg<uint>> B2ChangeEvent;
        #endregion               
        #region Public Properties
        public bool AutoControlEnabled
        {
            get { return autoControlEnabled; }
            // Setting true fires AutoEnabledChangeEvent first, then the A1, A2, B1 and B2 events
            // from SetToDefault, while setting false changes no gain.
            set
            {
                try
                {
                    autoControlEnabled = value;
                    if (AutoEnabledChangeEvent != null)
                    {
                        AutoEnabledChangeEvent(this, new OneParamEventArg<bool>(autoControlEnabled));
                    }

                    if (autoControlEnabled)
                    {
                        SetToDefault();
                    }
                }
                catch (VNAArgumentException e)
                {
                    throw e;
                }
            }
        }

        public uint A1Gain
        {
            get { return a1Gain; }
            set
            {
                // In every setter here, an exception thrown by a handler reaches the caller after
                // the field already holds the new value.
                try
                {
                    a1Gain = value;
                    if (A1ChangeEvent != null)
                    {
                        A1ChangeEvent(this, new OneParamEventArg<uint>(a1Gain));
                    }
                }
                catch (VNAArgumentException e)
                {
                    throw e;
                }
            }
        }

        public uint A2Gain
        {
            get { return a2Gain; }
            set
            {
                try
                {
                    a2Gain = value;
                    if (A2ChangeEvent != null)
                    {
                        A2ChangeEvent(this, new OneParamEventArg<uint>(a2Gain));
                    }
                }
                catch (VNAArgumentException e)
                {
                    throw e;
                }
            }
        }

        public uint B1Gain
        {
            get { return b1Gain; }
            set
            {
                try
                {
                    b1Gain = value;
                    if (B1ChangeEvent != null)
                    {
                        B1ChangeEvent(this, new OneParamEventArg<uint>(b1Gain));
                    }
                }
                catch (VNAArgumentException e)
                {
                    throw e;
                }
            }
        }

        public uint B2Gain
        {
            get { return b2Gain; }
            set
            {
                try
                {
                    b2Gain = value;
                    if (B2ChangeEvent != null)
                    {
                        B2ChangeEvent(this, new OneParamEventArg<uint>(b2Gain));
                    }
                }
                catch (VNAArgumentException e)
                {
                    throw e;
                }
            }
        }
        #endregion

        #region Constructor

        public TSGainRangingControl()
        { }

        #endregion

        #region Private Methods

        /// <summary>
        /// Uses the properties rather than the fields, so each reset raises its change event.
        /// </summary>
        private void SetToDefault()
        {
            A1Gain = 6;
            A2Gain = 6;
            B1Gain = 6;
            B2Gain = 6;
        }
        #endregion

        #region Private Field

        /// <summary>
        /// Initial values match SetToDefault, so a new instance holds the defaults without any
        /// events being raised.
        /// </summary>
        private bool autoControlEnabled = true;
        private uint a1Gain = 6;
        private uint a2Gain = 6;
        private uint b1Gain = 6;
        private uint b2Gain = 6;

        #endregion
    }
}
