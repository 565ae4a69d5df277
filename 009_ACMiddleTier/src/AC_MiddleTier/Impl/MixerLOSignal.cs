/*
 * Extends the mixer signal with two harmonic factors, a multiplier and a divisor, that start at 1
 * and are carried through copying, resetting and binary serialization. Each constructor first lets
 * the base class build the shared signal state and then puts both factors back to 1, so the
 * constructor that takes an IMixerSignalSetup copies only base state. InitializeFromClone and
 * InitializeFromCloneFreqItems also copy the factors. Serialization writes the base data first and
 * then the two factors under fixed names, and the serialization constructor reads those names back
 * after the base has read its own.
 */
using System;
using System.Runtime.Serialization;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;

namespace AC_MiddleTier.Impl
{
    [Serializable]
    internal class MixerLOSignal: MixerSignal, IMixerLOSignalSetup
    {
        #region Constructors neccessary for compilation
        public MixerLOSignal(MTEnum.MixerSignals type)
            : base(type)
        {
            // Both fields already start at 1.0, so this call only restates that value after the
            // base constructor has run.
            SetHarmonicLOParams();
        }

        public MixerLOSignal(MTEnum.MixerSignals type, MTEnum.MixerPortSelection port,
            MTEnum.MixerMode mode, MTEnum.MixerMode pwrMixerMode)
            : base(type, port, mode, pwrMixerMode)
        {
            SetHarmonicLOParams();
        }
        #endregion Constructors neccessary for compilation

        /// <summary>
        /// The base constructor takes the type, port and modes from the source, the base clone
        /// copies the rest of its state, and the factors are then set to 1 and are not read from
        /// the source.
        /// </summary>
        public MixerLOSignal(IMixerSignalSetup loSignal)
            : base(loSignal.Type, loSignal.Port, loSignal.MixerMode,
            loSignal.PowerMixerMode)
        {
            base.InitializeFromClone(loSignal);
            // Runs after the clone, so the factors end at 1 whatever the clone step did.
            SetHarmonicLOParams();
        }

        // Sets Harmonic LO Parameters with default values
        private void SetHarmonicLOParams()
        {
            multiplier = 1;
            divisor = 1;
        }

        #region Properties
        /// <summary>
        /// Multiplier and divisor have no range checks; any double, including zero or negative, is
        /// stored as given.
        /// </summary>
        private double multiplier = 1.0;
        public double Multiplier
        {
            get
            {
                return multiplier;
            }
            set
            {
                multiplier = value;
            }
        }
        private double divisor = 1.0;
        public double Divisor
        {
            get
            {
                return divisor;
            }
            set
            {
                divisor = value;
            }
        }
        #endregion Properties

        #region Serialization
        /// <summary>
        /// Entries with other names are skipped, so a stream without these two keeps the defaults
        /// of 1.0. A stored value that is not a double makes the cast throw, which is logged and
        /// then rethrown to the caller.
        /// </summary>
        public MixerLOSignal(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {
                foreach (SerializationEntry entry in info)
                {
                    switch (entry.Name)
                    {
                        case "Multiplier":
                            multiplier = (double)entry.Value;
                            break;
                        case "Divisor":
                            divisor = (double)entry.Value;
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of Mixer LO Signal", e);
                throw;
            }
        }

        /// <summary>
        /// The names written here must match the cases in the serialization constructor. Any
        /// exception, including one from the base, is logged and not rethrown, so the info may hold
        /// only part of the values.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                base.GetObjectData(info, context);
                info.AddValue("Multiplier", multiplier);
                info.AddValue("Divisor", divisor);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of Mixer LO Signal.", e);
            }
        }
        #endregion Serialization

        /// <summary>
        /// Resets the base state for the given port, modes and equation source, then puts both
        /// factors back to 1.
        /// </summary>
        internal override void SetToDefault(MTEnum.MixerPortSelection p, MTEnum.MixerMode mixerMode, MTEnum.MixerMode pwrMixerMode, MTEnum.MSEqnSrc eqnSrc)
        {
            base.SetToDefault(p, mixerMode, pwrMixerMode, eqnSrc);
            SetHarmonicLOParams();
        }

        /// <summary>
        /// InitializeFromClone
        /// Initialize from existing object
        /// </summary>
        internal void InitializeFromClone(IMixerLOSignalSetup clone)
        {
            // Base class First
            if (clone != null)
            {
                base.InitializeFromClone(clone);
                // Copies the base frequency items and then both factors from the clone.
                InitializeFromCloneFreqItems(clone);
            }
            else
            {
                // A null clone does not throw here: the signal is reset to no port, CW mixer mode,
                // tracking power mode and CW equation source.
                SetToDefault(MTEnum.MixerPortSelection.None, MTEnum.MixerMode.CW, MTEnum.MixerMode.Tracking, MTEnum.MSEqnSrc.CW);
            }

        }

        /// <summary>
        /// Does no null check of its own, so the caller must pass a non-null clone;
        /// InitializeFromClone does that check.
        /// </summary>
        internal void InitializeFromCloneFreqItems(IMixerLOSignalSetup clone)
        {

            base.InitializeFromCloneFreqItems(clone);
            multiplier = clone.Multiplier;
            divisor = clone.Divisor;
        }
    }
}
