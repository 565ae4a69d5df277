/*
 * Generic N-port S-parameter data: point count, frequencies and complex lists keyed by
 * S-parameter. It is written to file, with optional zeroing of the match and coupling terms.
 */
using System;
using System.Collections.Generic;

using MTEnum = AC_MiddleTierPublic.MTEnum;
using NMath = CenterSpace.NMath.Core;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface IMTSXPData
    {
        int NumPoints { get; set; }
        List<double> FreqList { get; }

        void writesFile(int convmode, string filename, MTEnum.ChannelEnum chanNum);
        void writesFile(int convmode, string filename, MTEnum.ChannelEnum chanNum, bool zeroMatch, bool zeroCoupling);
        IDictionary<MTEnum.SparamSXPEnum, List<NMath.FloatComplex>> SparamData { get; }
    }
}
