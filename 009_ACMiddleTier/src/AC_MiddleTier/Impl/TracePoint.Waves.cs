using System;
using System.Collections.Generic;
using CenterSpace.NMath.Core;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The waves of one measured point: a1..a4 the source (incident) waves and b1..b4 the
    /// receiver waves of ports 1 to 4; srcTable and rcvrTable hold them by port number (1-based)
    /// for test sets with more ports.
    /// </summary>
    internal partial class TracePoint
    {
        public FloatComplex a1 = new FloatComplex();
        public FloatComplex a2 = new FloatComplex();
        public FloatComplex a3 = new FloatComplex();
        public FloatComplex a4 = new FloatComplex();
        public FloatComplex b1 = new FloatComplex();
        public FloatComplex b2 = new FloatComplex();
        public FloatComplex b3 = new FloatComplex();
        public FloatComplex b4 = new FloatComplex();

        public Dictionary<ushort, FloatComplex> srcTable = new Dictionary<ushort, FloatComplex>();
        public Dictionary<ushort, FloatComplex> rcvrTable = new Dictionary<ushort, FloatComplex>();
    }
}
