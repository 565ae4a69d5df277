/*
 * Holds run-time modulation settings: a control bitmask, frequency, gain and an enable flag. Each
 * property setter stores its value and then raises its matching change event, even when the value
 * is unchanged. Bit 0 of the mask is A1ModOn and bit 1 is A2ModOn; toggling either goes through
 * ControlValue, so the mask's event fires before the bit's own event. When the mask reaches zero
 * in a control built with useInTS true, frequency and gain reset to their defaults through their
 * properties.
 */
using System;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    //---------------------------------------------------------
    // Class TSModulationControl manages run-time modulation.
    //--------------------------------------------------------- 
    class TSModulationControl : ITSModulationControl
    {
        /// <summary>
        /// Bitmask of modulation controls; zero means ControlDisabled is true.
        /// </summary>
        int controlValue;
        bool enabledModCtrl;
        bool useInTS;

        #region Event & delegate pair declare
        // Events raised when a modulation setting changes.
        // control value change event
        public event EventHandler<OneParamEventArg<int>> ControlValChangeEvent;
        // Freqeuency change event
        public event EventHandler<OneParamEventArg<double>> FreqChangeEvent;
        // gain change event
        public event EventHandler<OneParamEventArg<uint>> GainChangeEvent;
        // Enabled hardware control event
        public event EventHandler<OneParamEventArg<bool>> EnabledModControlChangeEvent;
        // A1 Receiver Gate Modulation change event, a 3421B feature
        public event EventHandler<OneParamEventArg<bool>> A1ModControlChangeEvent;
        // A2 Receiver Gate Modualtion change event, a 3421B feature
        public event EventHandler<OneParamEventArg<bool>> A2ModControlChangeEvent;
        #endregion


        public TSModulationControl(bool enabledModControl, bool useInTS)
        {
            enabledModCtrl = enabledModControl;
            this.useInTS = useInTS;
        } 

        private bool UseInTS
        {
            get { return this.useInTS; }
            set { this.useInTS = value; }
        }

        public bool ControlDisabled
        {
            get { return controlValue == 0; }
        }

        public int ControlValue
        {
            get
            {
                return controlValue;
            }
            // The field is stored before the event is raised, so handlers read the new value. If a
            // handler throws, the new value stays set. The reset below runs only after the event.
            internal set
            {
                try
                {
                    controlValue = value;
                    if (ControlValChangeEvent != null)
                        ControlValChangeEvent(this, new OneParamEventArg<int>(controlValue));
                    // With useInTS true, clearing the last set bit (for example 1 to 0) calls
                    // SetToDefault, which fires FreqChangeEvent and GainChangeEvent after
                    // ControlValChangeEvent.
                    if (controlValue == 0 && useInTS) SetToDefault();

                }
                catch (AC_MiddleTierPublic.VNAException.VNAArgumentException argException)
                {
                    throw argException;
                }
            }
        }
        //
        // A1ModOn, A2ModOn and TRefSubModOn are not supported in 3-port VNA's.
        // In this case, 3-Port GUI should not be able to change these controls.
        //
        public bool A1ModOn
        {
            get { return readControlBit(0); }
            // writeControlBit sets ControlValue, so ControlValChangeEvent and any default reset
            // happen before A1ModControlChangeEvent.
            set
            {
                writeControlBit(value, 0);
                if (A1ModControlChangeEvent != null)
                    A1ModControlChangeEvent(this, new OneParamEventArg<bool>(value));
            }
        }

        public bool A2ModOn
        {
            get { return readControlBit(1); }
            set
            {
                writeControlBit(value, 1);
                if (A2ModControlChangeEvent != null)
                    A2ModControlChangeEvent(this, new OneParamEventArg<bool>(value));
            }
        }

        /// <summary>
        /// Same value SetToDefault restores.
        /// </summary>
        private double freq = 1000000; // 1.0e6 is the default value

        public double Freq
        {
            get
            {
                return freq;
            }
            // As with ControlValue, freq is updated before FreqChangeEvent, so a throwing handler
            // leaves the new frequency in place.
            set
            {
                try
                {
                    freq = value;
                    if (FreqChangeEvent != null)
                        FreqChangeEvent(this, new OneParamEventArg<double>(freq));
                }
                catch (AC_MiddleTierPublic.VNAException.VNAArgumentException argException)
                {
                    throw argException;
                }
            }
        }

        private uint gain = 10; // default value is 10

        public uint Gain
        {
            get
            {
                return gain;
            }
            set
            {
                try
                {
                    gain = value;
                    if (GainChangeEvent != null)
                        GainChangeEvent(this, new OneParamEventArg<uint>(gain));
                }
                catch (AC_MiddleTierPublic.VNAException.VNAArgumentException argException)
                {
                    throw argException;
                }
            }
        }
        /// <summary>
        /// Assigns through the properties rather than the fields, so listeners are told of the
        /// reset values.
        /// </summary>
        private void SetToDefault()
        {
                Freq = 1.0e6;
                Gain = 10;
        }
        /// <summary>
        /// Example: mask 2 with A1ModOn = true gives 2 | 1 = 3. Then A2ModOn = false gives 3 &amp;
        /// ~2 = 1.
        /// </summary>
        private void writeControlBit(bool state, int bit)
        {
            if (state)
                ControlValue |= (1 << (bit));
            else
                ControlValue &= ~(1 << (bit));

        }

        /// <summary>
        /// With mask 1, bit 1 gives 1 &amp; 2 = 0, so A2ModOn reads false.
        /// </summary>
        private bool readControlBit(int bit)
        {
            return ((ControlValue & (1 << bit)) > 0);
        }

        public bool EnabledModControl
        {
            get
            {
                return enabledModCtrl;  
            }
            // The event fires on every assignment, including one that repeats the current value.
            set
            {
                enabledModCtrl = value;
                if (EnabledModControlChangeEvent != null)
                {
                    EnabledModControlChangeEvent(this, new OneParamEventArg<bool>(enabledModCtrl));
                }
            }
        }
    }
}
