/*
 * Describes an SPA sweep as a frequency list split into sub-sweeps, each holding its number and a
 * start and stop index.
 */
using System.Collections.Generic;

namespace AC_MiddleTier.Impl
{
    public interface ISPASubSweepInfo
    {
        int SubSweepNum
        {
            get;
            set;
        }

        int StartIndex
        {
            get;
            set;
        }

        int StopIndex
        {
            get;
            set;
        }

        /// <summary>
        /// Sets both indexes and the sub-sweep number in one call; the number comes last in the
        /// parameter order.
        /// </summary>
        void SetIndex(int start, int stop, int subSweepNum);
    }

    public interface ISPASweepInfo
    {
        List<ISPASubSweepInfo> SubSweepLists
        {
            get;
            set;
        }

        List<double> FreqList
        {
            get;
            set;
        }

        int TotalFreqPoints
        {
            get;
        }

        void Clear();
    }
}
