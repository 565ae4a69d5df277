/*
 * Defines a sequentially laid-out, 4-byte-packed header: three ints followed by a FloatComplexBits
 * value, so field order fixes the binary layout. Default builds a header with a fixed sentinel,
 * term 0, a point count of 1601 and a default value of 1 + 0i.
 */
using System.Runtime.InteropServices;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct RFCalCoefficientHeaderRaw
    {
        public int sentinel;
        public int pointCount;
        public int termID;
        public FloatComplexBits dflt;

        public static RFCalCoefficientHeaderRaw Default
        {
            get
            {
                var raw = new RFCalCoefficientHeaderRaw();
                raw.sentinel = unchecked((int)0xDEADBEEF);
                raw.termID = 0;
                raw.dflt = new FloatComplexBits();
                raw.dflt.real = 1f;
                raw.dflt.imag = 0f;
                raw.pointCount = 1601;

                return raw;
            }
        }
    }
}
