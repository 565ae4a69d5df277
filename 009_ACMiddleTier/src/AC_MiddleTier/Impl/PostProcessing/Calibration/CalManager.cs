/*
 * Declares FloatComplexBits, an explicit-layout struct placing two single-precision floats at byte
 * offsets 0 and 4 as real and imaginary parts.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Runtime.InteropServices;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    [StructLayout(LayoutKind.Explicit)]
    internal struct FloatComplexBits
    {
        [FieldOffsetAttribute(0)] public Single real;
        [FieldOffsetAttribute(4)] public Single imag;
    }
}
