/*
 * Describes classical-mode sweep data: a frequency list, the sub-sweeps over it, a settable total
 * point count, and a method creating both.
 */
using System.Collections.Generic;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl
{
    internal interface IClassicalModeInfo
    {
        List<ISPASweepInfo> SubSweeps
        {
            get;
        }

        List<double> FreqList
        {
            get;
        }

        int TotalFreqPointsForClassical
        {
            get;
            set;
        }

        void CreateFreqListAndSubsweeps();

    }

}
