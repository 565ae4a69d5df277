using System;

namespace AC_MiddleTier.Impl.ActionClass
{
    /// <summary>
    /// The pulse settings waiting to go to the DSP. A setting change marks its flag here and
    /// ActionBitField.Flag.SendPulseConfig on the channel's action flags.
    /// </summary>
    [Serializable]
    internal class PulseActionBitField
    {
        private ulong mask;

        [Serializable, Flags]
        public enum Flag : ulong
        {
            Clear = 0x0UL,
            SendPulseConfig = 0x1UL,
        }

        public PulseActionBitField(Flag flg)
        {
            mask = (ulong)flg;
        }

        public ulong Mask
        {
            get { lock (this) { return mask; } }
        }

        public void SetOn(Flag flg)
        {
            lock (this) { mask |= (ulong)flg; }
        }

        public void SetOff(Flag flg)
        {
            lock (this) { mask &= ~(ulong)flg; }
        }

        public bool AnyOn(Flag flg)
        {
            lock (this) { return (mask & (ulong)flg) != 0; }
        }

        /// <summary>Returns the pending flags and clears them.</summary>
        public ulong GetAndClearField()
        {
            lock (this)
            {
                ulong pending = mask;
                mask = 0;
                return pending;
            }
        }
    }

    /// <summary>
    /// The true mode stimulus settings waiting to go to the DSP (phase sweep list, phase and
    /// power offset list use, restart of the TMS sweeps). A change marks its flag here and
    /// ActionBitField.Flag.SendTrueModeStimulusConfig on the channel's action flags.
    /// </summary>
    [Serializable]
    internal class TrueModeStimulusActionBitField
    {
        private ulong mask;

        [Serializable, Flags]
        public enum Flag : ulong
        {
            Clear = 0x0UL,
            UpdatePhaseSweepList = 0x1UL,
            SendPhaseOffsetListUseState = 0x2UL,
            SendPowerOffsetListUseState = 0x4UL,
            RestartTMSSweeps = 0x8UL,
        }

        public TrueModeStimulusActionBitField(Flag flg)
        {
            mask = (ulong)flg;
        }

        public ulong Mask
        {
            get { lock (this) { return mask; } }
        }

        public void SetOn(Flag flg)
        {
            lock (this) { mask |= (ulong)flg; }
        }

        public void SetOff(Flag flg)
        {
            lock (this) { mask &= ~(ulong)flg; }
        }

        public bool AnyOn(Flag flg)
        {
            lock (this) { return (mask & (ulong)flg) != 0; }
        }

        /// <summary>Returns the pending flags and clears them.</summary>
        public ulong GetAndClearField()
        {
            lock (this)
            {
                ulong pending = mask;
                mask = 0;
                return pending;
            }
        }
    }
}
