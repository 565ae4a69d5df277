using System;
using System.Collections.Generic;

using AC_MiddleTierPublic;
using RalleRa;

namespace AC_MiddleTier.Impl.ActionClass
{
    /// <summary>
    /// List helpers the action classes and post-processing share: copying lists in place and
    /// finding the point nearest a value. Frequency and index lists may be longer than their
    /// valid part, which ends with a -1 entry.
    /// </summary>
    internal static partial class ActionHelper
    {
        /// <summary>
        /// Makes dest hold src's items (dest keeps its identity, so holders of it see them).
        /// </summary>
        public static void CopyList<T>(List<T> dest, List<T> src)
        {
            if (ReferenceEquals(dest, src))
            {
                return;
            }
            lock (dest)
            {
                dest.Clear();
                dest.AddRange(src);
            }
        }

        /// <summary>
        /// Copies src[start] … src[end - 1] to the same positions of dest.
        /// </summary>
        public static void CopyList<T>(List<T> dest, List<T> src, int start, int end)
        {
            for (int i = start; i < end && i < src.Count && i < dest.Count; i++)
            {
                dest[i] = src[i];
            }
        }

        /// <summary>
        /// Copies src[start] … src[stop] (both ends included) to dest[0] onwards.
        /// </summary>
        public static void CopyListWithIndexFromList<T>(List<T> dest, List<T> src, int start, int stop)
        {
            for (int i = start; i <= stop && i < src.Count; i++)
            {
                if (i - start < dest.Count)
                {
                    dest[i - start] = src[i];
                }
                else
                {
                    dest.Add(src[i]);
                }
            }
        }

        /// <summary>
        /// Position of the list entry nearest value (the first of equals).
        /// </summary>
        public static int FindClosestPositionalValue(double value, List<double> list)
        {
            return FindClosestPositionalValue(value, list, 0, list.Count);
        }

        /// <summary>
        /// As above among the first numPoints entries; 0 searches the whole list.
        /// </summary>
        public static int FindClosestPositionalValue(double value, List<double> list, int numPoints)
        {
            return FindClosestPositionalValue(value, list, 0, numPoints <= 0 ? list.Count : numPoints);
        }

        /// <summary>
        /// As above among positions begin … end - 1.
        /// </summary>
        public static int FindClosestPositionalValue(double value, List<double> list, int begin, int end)
        {
            int found = begin;
            double best = double.MaxValue;
            for (int i = begin; i < end && i < list.Count; i++)
            {
                double d = Math.Abs(list[i] - value);
                if (d < best)
                {
                    best = d;
                    found = i;
                }
            }
            return found;
        }

        public static int FindClosestPositionalValue(float value, List<float> list)
        {
            return FindClosestPositionalValue(value, list, 0);
        }

        public static int FindClosestPositionalValue(float value, List<float> list, int numPoints)
        {
            int end = numPoints <= 0 ? list.Count : Math.Min(numPoints, list.Count);
            int found = 0;
            float best = float.MaxValue;
            for (int i = 0; i < end; i++)
            {
                float d = Math.Abs(list[i] - value);
                if (d < best)
                {
                    best = d;
                    found = i;
                }
            }
            return found;
        }

        /// <summary>
        /// Position in an index list (ending with -1) of the entry nearest value.
        /// </summary>
        public static int FindClosestIndexValue(int value, List<int> indexList)
        {
            return FindClosestIndexValue(value, indexList, 0);
        }

        /// <summary>
        /// As above among the first numPoints entries; 0 searches up to the -1 end.
        /// </summary>
        public static int FindClosestIndexValue(int value, List<int> indexList, int numPoints)
        {
            int end = numPoints <= 0 ? indexList.Count : Math.Min(numPoints, indexList.Count);
            int found = 0;
            int best = int.MaxValue;
            for (int i = 0; i < end && indexList[i] != -1; i++)
            {
                int d = Math.Abs(indexList[i] - value);
                if (d < best)
                {
                    best = d;
                    found = i;
                }
            }
            return found;
        }

        /// <summary>
        /// Index into freqList of the swept point (those freqIndex names, up to its -1 end)
        /// nearest value. In CW mode every point is the CW frequency: the first one.
        /// </summary>
        public static int FindClosestValue(double value, bool isCwOn, bool unused, List<double> freqList, List<int> freqIndex)
        {
            if (freqIndex.Count == 0 || freqIndex[0] == -1)
            {
                return 0;
            }
            if (isCwOn)
            {
                return freqIndex[0];
            }
            int found = freqIndex[0];
            double best = double.MaxValue;
            for (int i = 0; i < freqIndex.Count && freqIndex[i] != -1; i++)
            {
                int f = freqIndex[i];
                if (f >= freqList.Count)
                {
                    break;
                }
                double d = Math.Abs(freqList[f] - value);
                if (d < best)
                {
                    best = d;
                    found = f;
                }
            }
            return found;
        }

        /// <summary>
        /// The DSP's number of a port (both count from port 1 = 0).
        /// </summary>
        public static DspConst.PORT_NUM_TYPE GetDSPPort(MTEnum.PortNumberEnum port)
        {
            return (DspConst.PORT_NUM_TYPE)(int)port;
        }

        /// <summary>
        /// The DSP's number of a channel (both count from channel 1 = 0).
        /// </summary>
        public static DspConst.CHANNEL_TYPE GetDSPChannel(MTEnum.ChannelEnum channel)
        {
            return (DspConst.CHANNEL_TYPE)(int)channel;
        }

        /// <summary>
        /// A cal's time stamp as the DSP takes it.
        /// </summary>
        public static DspConst.TIME_STAMP_STRUCT GetTimeStamp(ITimeStamp timeStamp)
        {
            DspConst.TIME_STAMP_STRUCT ts = new DspConst.TIME_STAMP_STRUCT();
            if (timeStamp != null)
            {
                ts.Year = timeStamp.Year;
                ts.Month = timeStamp.Month;
                ts.Date = timeStamp.Date;
                ts.Hour = timeStamp.Hour;
                ts.Minute = timeStamp.Minute;
                ts.Second = timeStamp.Second;
            }
            return ts;
        }
    }
}
