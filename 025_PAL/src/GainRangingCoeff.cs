using System;
using System.Collections.Generic;
using System.Collections;

namespace PAL
{
    /// <summary>
    /// Contains the gain ranging values of each VGA reference channel for one frequency.
    /// </summary>
    public class GainRangingCoeff : IGainRangingCoeff
    {
        /// <summary>
        /// IF frequency
        /// </summary>
        private double ifFreq;
        /// <summary>
        /// Type of IF frequency
        /// </summary>
        private PALEnums.IFFreqEnum type;

        /// <summary>
        /// Value of gain
        /// </summary>
        private IDictionary<PALEnums.VGARefChannel, IGainRangingVal> gainVal;

        /// <summary>
        /// Creates an instance of a GainRangingCoeff.
        /// </summary>
        /// <param name="t">The IF frequency type.</param>
        internal GainRangingCoeff(PALEnums.IFFreqEnum t)
        {
            // The type is stored even when it matches no case below, in which case the frequency
            // stays 0.
            type = t;
            switch (t)
            {
                // Hertz values that match the IFFreqEnum docs: 99 MHz, 24.75 MHz and 19.8 MHz.
                case PALEnums.IFFreqEnum.Freq1: ifFreq = 99000000.0; break;
                case PALEnums.IFFreqEnum.Freq2: ifFreq = 24750000.0; break;
                case PALEnums.IFFreqEnum.Freq3: ifFreq = 19800000.0; break;
                default:
                    break;
            }
            // Every instance gets an entry for all four reference channels, so the indexer never
            // misses for a defined channel.
            CreateGainVal();
        }

        /// <summary>
        /// Copies clone's values
        /// </summary>
        /// <param name="clone">Value to copy</param>
        internal void InitializeFromClone(IGainRangingCoeff clone)
        {
            // A null clone leaves the current values untouched.
            if (clone != null) 
            {
                // Copies values into the existing GainRangingVal objects rather than sharing the
                // clone's objects, so later edits to the clone do not reach this one. A channel
                // missing in the clone throws KeyNotFoundException.
                foreach (KeyValuePair<PALEnums.VGARefChannel, IGainRangingVal> kvp in GainVal)
                {
                    kvp.Value.HighBandVal = clone[kvp.Key].HighBandVal;
                    kvp.Value.LowBandVal = clone[kvp.Key].LowBandVal;
                }
            }
        }

        /// <summary>
        /// Creates all of the gain information containing low and high gain for each vga channel. 
        /// </summary>
        private void CreateGainVal()
        {
            // Replaces any previous dictionary; each channel gets its own zeroed value object.
            gainVal = new Dictionary<PALEnums.VGARefChannel, IGainRangingVal>();
            gainVal.Add(PALEnums.VGARefChannel.A1, new GainRangingVal());
            gainVal.Add(PALEnums.VGARefChannel.A2, new GainRangingVal());
            gainVal.Add(PALEnums.VGARefChannel.B1, new GainRangingVal());
            gainVal.Add(PALEnums.VGARefChannel.B2, new GainRangingVal());
        }

        /// <summary>
        /// Gets or sets the IF frequency.
        /// </summary>
        /// <value>Returns or sets the IF frequency.</value>
        public double IFFreq
        {
            get { return ifFreq; }
            set { ifFreq = value; }
        }

        /// <summary>
        /// Gets or sets the IF frequency type. Choices are Freq1, Fre2, and Freq 3.
        /// </summary>
        /// <value>Returns or sets the type of IF frequency.</value>
        public PALEnums.IFFreqEnum Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// Gets or sets the gain ranging values.
        /// </summary>
        /// <value>Returns or sets the IGainRangingVal.</value>
        public IDictionary<PALEnums.VGARefChannel, IGainRangingVal> GainVal
        {
            get { return gainVal; }
            set { gainVal = value; }
        }

        /// <summary>
        /// Get method for the ranging values based on a vga reference channel.
        /// </summary>
        /// <value>Returns the gain value.</value>
        public IGainRangingVal this[PALEnums.VGARefChannel key]
        {
            // Reads through the GainVal property, so a dictionary assigned by the setter is the
            // one used.
            get { return GainVal[key]; }
        }
    }
}
