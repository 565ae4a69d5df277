/*
 * Holds one broadband calibration list entry: a calibration port, a broadband calibration type and
 * a breakpoint frequency, all set by the constructor and exposed as read-write properties with no
 * checks.
 */
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    internal class BroadbandCalLists : IIBroadbandCalLists
    {
        MTEnum.CalPort calPort;
        MTEnum.BroadbandCalType calType;
        /// <summary>
        /// Stored exactly as given; nothing here fixes its units or range.
        /// </summary>
        double breakpointFreq;

        public BroadbandCalLists(MTEnum.CalPort port, MTEnum.BroadbandCalType cType, double bFreq)
        {
            calType = cType;
            calPort = port;
            breakpointFreq = bFreq;
        }

        public MTEnum.CalPort CalPort
        {
            get { return calPort; }
            set { calPort = value; }
        }

        public MTEnum.BroadbandCalType BroadbandCalType
        {
            get { return calType; }
            set { calType = value; }
        }

        public double BreakPointFreq
        {
            get { return breakpointFreq; }
            set { breakpointFreq = value; }
        }
    }
}
