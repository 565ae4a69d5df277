/*
 * Static autoscale entry points that can be called without an instance: by trace number, by
 * channel number, or with no number, plus one for all channels.
 */
using System;

namespace AC_MiddleTier.Helper
{
    [Serializable]
    public class Scaling
    {
        public static void AutoscaleTrace(int traceNum)
        {
        }

        public static void AutoscaleTrace()
        {
        }

        public static void AutoscaleChannel()
        {
        }

        public static void AutoscaleChannel(int chanNum)
        {
        }

        public static void AutoscaleAllChannels()
        {
        }
    }
}
