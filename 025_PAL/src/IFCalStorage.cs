/*
 * Holds complex readings of the reference channels at low gain (A1, A2, B1, B2), at high gain (the
 * x fields) and at a mixed setting (A1y, B1y), plus the band and calibration step, and derives
 * gain ratios from them. Each ratio divides a channel's reading against a reference channel at one
 * setting by the same pair at another. The CheckIf…Zero methods turn an all-zero reading into a
 * tiny real value, so calling them before reading the gains avoids dividing by complex zero.
 */
using CenterSpace.NMath.Core;

namespace PAL
{
    class IFCalStorage : IIFCalStorage
    {
        FloatComplex a1;
        FloatComplex b1;
        FloatComplex a2;
        FloatComplex b2;
        FloatComplex a1x;
        FloatComplex b1x;
        FloatComplex a2x;
        FloatComplex b2x;
        FloatComplex a1y;
        FloatComplex b1y;
        PALEnums.HighLowBand band;
        /// <summary>
        /// Starts at ConfigFreq rather than InitialState (value 0), so a new object already reports
        /// ConfigFreq.
        /// </summary>
        PALEnums.IFCalSequencePerBand step = PALEnums.IFCalSequencePerBand.ConfigFreq;
        

        public FloatComplex A1 { get { return a1; } set { a1 = value; } }
        public FloatComplex A2 { get { return a2; } set { a2 = value; } }
        public FloatComplex B1 { get { return b1; } set { b1 = value; } }
        public FloatComplex B2 { get { return b2; } set { b2 = value; } }
        public FloatComplex A1x { get { return a1x; } set { a1x = value; } }
        public FloatComplex A2x { get { return a2x; } set { a2x = value; } }
        public FloatComplex B1x { get { return b1x; } set { b1x = value; } }
        public FloatComplex B2x { get { return b2x; } set { b2x = value; } }

        public FloatComplex B1y { get { return b1y; } set { b1y = value; } }

        public FloatComplex A1y { get { return a1y; } set { a1y = value; } }
        public PALEnums.HighLowBand Band { get { return band; } set { band = value; } }
        public PALEnums.IFCalSequencePerBand Step { get { return step; } set { step = value; } }

        /// <summary>
        /// A1 is the reference and cancels out. For example, with B1=2, A1=1, B1x=8 and A1x=2 the
        /// result is (8/2)/(2/1)=2.
        /// </summary>
        public FloatComplex B1Gain { get { return (B1x / A1x) / (B1 / A1); } }
        public FloatComplex B2Gain { get { return (B2x / A1x) / (B2 / A1); } }
        /// <summary>
        /// Uses the mixed readings with B1 as the reference instead of A1, so
        /// CheckIfMixGainComplexzero guards A1y and B1y here.
        /// </summary>
        public FloatComplex A1Gain { get { return (A1y / B1y) / (A1 / B1); } }
        /// <summary>
        /// Gain ratio of A2 between high and low gain, normalised against A1 like B1Gain and B2Gain.
        /// </summary>
        public FloatComplex A2Gain { get { return (A2x / A1x) / (A2 / A1); } }

        public void CheckIfLowGainComplexZero()
        {
            // Only an exact complex zero is changed, and only its real part is set, so a small
            // nonzero reading passes through untouched.
            if ((a1.Real == 0) && (a1.Imag == 0)) { a1.Real = 0.00000000000000000001f; }
            if ((a2.Real == 0) && (a2.Imag == 0)) { a2.Real = 0.00000000000000000001f; }
            if ((b1.Real == 0) && (b1.Imag == 0)) { b1.Real = 0.00000000000000000001f; }
            if ((b2.Real == 0) && (b2.Imag == 0)) { b2.Real = 0.00000000000000000001f; }
        }

        public void CheckIfHighGainComplexZero()
        {
            if ((a1x.Real == 0) && (a1x.Imag == 0)) { a1x.Real = 0.00000000000000000001f; }
            if ((a2x.Real == 0) && (a2x.Imag == 0)) { a2x.Real = 0.00000000000000000001f; }
            if ((b1x.Real == 0) && (b1x.Imag == 0)) { b1x.Real = 0.00000000000000000001f; }
            if ((b2x.Real == 0) && (b2x.Imag == 0)) { b2x.Real = 0.00000000000000000001f; }
        }

        public void CheckIfMixGainComplexzero()
        {
            if ((a1y.Real == 0) && (a1y.Imag == 0)) { a1y.Real = 0.00000000000000000001f; }
            if ((b1y.Real == 0) && (b1y.Imag == 0)) { b1y.Real = 0.00000000000000000001f; }
        }
    }
}
