/*
 * Keeps an integer filter control word whose bits 8 and 9 are the two AAF enable flags, plus an
 * automatic-control flag, and raises an event each time either value is assigned. Turning
 * automatic control on resets the whole word to zero, which clears both enable bits.
 */
using System;
using AC_MiddleTierPublic;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl
{
    class TSAAFControl : ITSAAFControl
    {
        /// <summary>
        /// Starts true while the control word starts at zero, matching the state SetToDefault would
        /// produce.
        /// </summary>
        private bool autoControlEnabled = true;
        private int filterControlValue;
        public event EventHandler<OneParamEventArg<bool>> AutoEnabledChangeEvent;
        public event EventHandler<OneParamEventArg<int>> ControlValChangeEvent;
        public bool AutoControlEnabled
        {
            get { return autoControlEnabled; }
            set
            {
                try
                {
                    autoControlEnabled = value;

                    // The auto event fires before the reset, so ControlValChangeEvent listeners
                    // then receive 0.
                    if (AutoEnabledChangeEvent != null)
                        AutoEnabledChangeEvent(this, new OneParamEventArg<bool>(autoControlEnabled));

                    if (autoControlEnabled)
                        SetToDefault();
                }
                catch (VNAException.VNAArgumentException e)
                {
                    throw e;
                }
            }
        }
        public int FilterControlValue
        {
            get { return filterControlValue; }
            // Every write raises ControlValChangeEvent, even when the value is unchanged,
            // including writes from writeControlBit and SetToDefault.
            internal set
            {
                try
                {
                    filterControlValue = value;
                    if (ControlValChangeEvent != null)
                        ControlValChangeEvent(this, new OneParamEventArg<int>(filterControlValue));
                }
                catch (VNAException.VNAArgumentException e)
                {
                    throw e;
                }
            }
        }
        public bool AAFControlAEnabled
        {
            get
            {
                // Bit 8 is the mask 1 << 8, which is 0x100.
                return readControlBit(8);
            }
            set
            {
                writeControlBit(value, 8);
            }
        }
        /// <summary>
        /// 1 = Enable
        /// 0 = Bypass
        /// </summary>
        public bool AAFControlBEnabled
        {
            get
            {
                // Bit 9 is the mask 1 << 9, which is 0x200.
                return readControlBit(9);
            }
            set
            {
                writeControlBit(value, 9);
            }
        }
        // Public Methods
        // ------------------------------------------------------
        public TSAAFControl()
        {
            
        }
        // Local Methods
        // ------------------------------------------------------
        private void SetToDefault()
        {
            FilterControlValue = 0x0000;
        }
        private void writeControlBit(bool state, int bit)
        {
            // Writes go through FilterControlValue so the change event fires. Setting bit 9 in
            // 0x000 gives 0x200; clearing bit 8 in 0x300 gives 0x200.
            if (state)
                FilterControlValue |= (1 << bit);
            else
                FilterControlValue &= ~(1 << bit);
        }
        private bool readControlBit(int bit)
        {
            // For bits 8 and 9 the masked value is 0x100 or 0x200 when set and 0 otherwise, so the
            // greater-than-zero test works.
            return ((FilterControlValue & (1 << bit)) > 0);
        }
    }
}
