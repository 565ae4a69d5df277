using CenterSpace.NMath.Core;

namespace PAL
{
    /// <summary>
    /// Holds the low and high gain values of one VGA reference channel.
    /// </summary>
    public class GainRangingVal : IGainRangingVal
    {
        /// <summary>
        /// Low gain
        /// </summary>
        FloatComplex lowBandVal = new FloatComplex(0,0);

        /// <summary>
        /// High gain
        /// </summary>
        FloatComplex highBandVal = new FloatComplex(0,0);

        /// <summary>
        /// Creates a new instance of the GainRangingVal class.
        /// </summary>
        internal GainRangingVal()
        { }

        /// <summary>
        /// The low gain value 
        /// </summary>
        public FloatComplex LowBandVal
        {
            // Starts at complex zero until calibration fills it in.
            get { return lowBandVal; }
            set { lowBandVal = value; }
        }

        /// <summary>
        /// The high gain value
        /// </summary>
        public FloatComplex HighBandVal
        {
            // Starts at complex zero until calibration fills it in.
            get { return highBandVal; }
            set { highBandVal = value; }
        }
    }
}
