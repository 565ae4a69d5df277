/*
 * Two-port S-parameter data: frequencies and four complex lists. It is written to file by
 * conversion mode and channel, optionally with match zeroed, and SwapS2PData swaps the stored
 * data.
 */
using System;
using System.Collections.Generic;

using NMath = CenterSpace.NMath.Core;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface IMTS2PData
    {
        int NumPoints { get; set; }
        List<double> FreqList { get; }
        List<NMath.FloatComplex> S11 { get; }
        List<NMath.FloatComplex> S12 { get; }
        List<NMath.FloatComplex> S21 { get; }
        List<NMath.FloatComplex> S22 { get; }
        void writes2pfile(int convmode, string filename, AC_MiddleTierPublic.MTEnum.ChannelEnum chanNum);
        void writes2pfile(int convmode, string filename, AC_MiddleTierPublic.MTEnum.ChannelEnum chanNum, bool zeroMatch);

        void SwapS2PData();
    }
}
