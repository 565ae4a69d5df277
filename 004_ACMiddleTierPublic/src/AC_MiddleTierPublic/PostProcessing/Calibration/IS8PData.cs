/*
 * Completes an eight-port parameter set. Terms among ports 1 to 4 come from the inherited
 * interfaces, and the 48 terms declared here each involve at least one of ports 5 to 8. Every term
 * is a list of single-precision complex values from CenterSpace NMath. The properties have no
 * setters, but the List<T> each one returns can itself be changed by anyone holding it.
 */
using System;
using System.Collections.Generic;

using NMath = CenterSpace.NMath.Core;


namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    /// <summary>
    /// 8-port S-parameter data: the 4-port data and the terms that take ports 5 to 8.
    /// </summary>
    public interface IS8PData : IS4PData, IS3PData, IS2PData, IMTSXPData
    {
        /// <summary>
        /// Sij follows the usual convention: the wave leaving port i for a stimulus at port j.
        /// These first 16 terms therefore read ports 1 to 4 for stimuli at ports 5 to 8.
        /// </summary>
        List<NMath.FloatComplex> S15 { get; }
        List<NMath.FloatComplex> S16 { get; }
        List<NMath.FloatComplex> S17 { get; }
        List<NMath.FloatComplex> S18 { get; }
        List<NMath.FloatComplex> S25 { get; }
        List<NMath.FloatComplex> S26 { get; }
        List<NMath.FloatComplex> S27 { get; }
        List<NMath.FloatComplex> S28 { get; }
        List<NMath.FloatComplex> S35 { get; }
        List<NMath.FloatComplex> S36 { get; }
        List<NMath.FloatComplex> S37 { get; }
        List<NMath.FloatComplex> S38 { get; }
        List<NMath.FloatComplex> S45 { get; }
        List<NMath.FloatComplex> S46 { get; }
        List<NMath.FloatComplex> S47 { get; }
        List<NMath.FloatComplex> S48 { get; }
        /// <summary>
        /// From here each row runs across all eight stimulus ports. S55, S66, S77 and S88 are the
        /// reflections at ports 5 to 8.
        /// </summary>
        List<NMath.FloatComplex> S51 { get; }
        List<NMath.FloatComplex> S52 { get; }
        List<NMath.FloatComplex> S53 { get; }
        List<NMath.FloatComplex> S54 { get; }
        List<NMath.FloatComplex> S55 { get; }
        List<NMath.FloatComplex> S56 { get; }
        List<NMath.FloatComplex> S57 { get; }
        List<NMath.FloatComplex> S58 { get; }
        List<NMath.FloatComplex> S61 { get; }
        List<NMath.FloatComplex> S62 { get; }
        List<NMath.FloatComplex> S63 { get; }
        List<NMath.FloatComplex> S64 { get; }
        List<NMath.FloatComplex> S65 { get; }
        List<NMath.FloatComplex> S66 { get; }
        List<NMath.FloatComplex> S67 { get; }
        List<NMath.FloatComplex> S68 { get; }
        List<NMath.FloatComplex> S71 { get; }
        List<NMath.FloatComplex> S72 { get; }
        List<NMath.FloatComplex> S73 { get; }
        List<NMath.FloatComplex> S74 { get; }
        List<NMath.FloatComplex> S75 { get; }
        List<NMath.FloatComplex> S76 { get; }
        List<NMath.FloatComplex> S77 { get; }
        List<NMath.FloatComplex> S78 { get; }
        List<NMath.FloatComplex> S81 { get; }
        List<NMath.FloatComplex> S82 { get; }
        List<NMath.FloatComplex> S83 { get; }
        List<NMath.FloatComplex> S84 { get; }
        List<NMath.FloatComplex> S85 { get; }
        List<NMath.FloatComplex> S86 { get; }
        List<NMath.FloatComplex> S87 { get; }
        List<NMath.FloatComplex> S88 { get; }
    }
}
