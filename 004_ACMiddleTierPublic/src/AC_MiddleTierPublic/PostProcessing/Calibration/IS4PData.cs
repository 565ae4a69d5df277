/*
 * Four-port data that adds the seven terms involving port 4 to the IS3PData and IS2PData lists.
 */
using System;
using System.Collections.Generic;

using NMath = CenterSpace.NMath.Core;


namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface IS4PData : IS3PData, IS2PData, IMTSXPData
    {
        List<NMath.FloatComplex> S14 { get; }
        List<NMath.FloatComplex> S41 { get; }
        List<NMath.FloatComplex> S24 { get; }
        List<NMath.FloatComplex> S42 { get; }
        List<NMath.FloatComplex> S34 { get; }
        List<NMath.FloatComplex> S43 { get; }
        List<NMath.FloatComplex> S44 { get; }

        /// <summary>
        /// The only added method beyond the file writers inherited from IMTSXPData.
        /// </summary>
        void CleanAndClear();

        /// <summary>
        /// This data seen as its 2-port and 3-port parts (S11..S22, S11..S33).
        /// </summary>
        IS2PData IS2PData { get; }
        IS3PData IS3PData { get; }
    }
}
