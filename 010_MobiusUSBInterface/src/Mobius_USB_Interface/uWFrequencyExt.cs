/*
 * Two plain value types hold calibration settings: one ties a frequency band to a low and high
 * frequency and a DAC value, the other holds the DAC search step, saturation, power tolerance and
 * an active flag. Each property only reads or writes its private backing field, with no checks.
 * Because both are structs, assigning an instance copies every field, and a default instance has
 * zero numbers, a default band and Active false.
 */
namespace Mobius_USB_Interface
{
    /// <summary>
    /// Setting a property on a copied instance, such as one read out of a list, changes only that
    /// copy and not the stored element.
    /// </summary>
    public struct uwFrequencyBandDAC
    {
        private uWFrequencyBand _band;
        private double _lowFrequency;
        private double _highFrequency;
        /// <summary>
        /// Nothing here checks that LowFrequency is at most HighFrequency or that DAC lies in any
        /// range.
        /// </summary>
        private long _DAC;
        public uWFrequencyBand Band
        {
            get
            {
                return _band;
            }
            set
            {
                _band = value;
            }
        }

        public double LowFrequency
        {
            get
            {
                return _lowFrequency;
            }
            set
            {
                _lowFrequency = value;
            }
        }

        public double HighFrequency
        {
            get
            {
                return _highFrequency;
            }
            set
            {
                _highFrequency = value;
            }
        }


        public long DAC
        {
            get
            {
                return _DAC;
            }
            set
            {
                _DAC = value;
            }
        }
    }

    /// <summary>
    /// A default CalConfiguration has DacStep 0 and Active false.
    /// </summary>
    public struct CalConfiguration
    {
        private int _dacStep;
        /// <summary>
        /// Backs PowerDifferenceTolerance and is stored without checks, so a negative value is kept
        /// as given.
        /// </summary>
        private float _powerDiffTolerance;
        private float _saturation;
        private bool _active;

        /// <summary>
        /// Step Size For Finding The DAC for a specific power level
        /// </summary>
        public int DacStep
        {
            get
            {
                return _dacStep;
            }
            set
            {
                _dacStep = value;
            }
        }

        /// <summary>
        /// Saturation Level
        /// </summary>
        public float Saturation
        {
            get
            {
                return _saturation;
            }
            set
            {
                _saturation = value;
            }
        }
        /// <summary>
        /// Power Difference (above target) Tolerance Level.
        /// </summary>
        public float PowerDifferenceTolerance
        {
            get
            {
                return _powerDiffTolerance;
            }
            set
            {
                _powerDiffTolerance = value;
            }
        }
        /// <summary>
        /// Indicates if the configuration is active.
        /// </summary>
        public bool Active
        {
            get
            {
                return _active;
            }
            set
            {
                _active = value;
            }
        }
    }
}
