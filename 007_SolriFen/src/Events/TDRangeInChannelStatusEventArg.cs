/*
 * Event data describing a time-domain range for a trace: start and stop values, a terminator type,
 * the trace id and whether the time-domain setting is applied. Every field has a plain get/set
 * property, and the constructor fills all of them.
 */
using System;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.Events
{
    internal class TDRangeInChannelStatusEventArg : EventArgs
    {
        private TraceEnum traceId;
        private double startRange;
        private double stopRange;
        private Terminator.TerminatorType terminatorType;

        private bool timeDomainApply = false;

        public bool TimeDomainApply
        {
            get { return timeDomainApply; }
            set { timeDomainApply = value; }
        }

        /// <summary>
        /// Assigns through the properties without any checks, so a start greater than stop, or any
        /// terminator and trace combination, is stored as given. The false default of
        /// timeDomainApply is always overwritten here by apply.
        /// </summary>
        public TDRangeInChannelStatusEventArg(double start, double stop, Terminator.TerminatorType type, TraceEnum traceId, bool apply)
        {
            StartRange = start;
            StopRange = stop;
            TerminatorType = type;
            TraceId = traceId;
            TimeDomainApply = apply;

        }

        public Terminator.TerminatorType TerminatorType
        {
            get { return terminatorType; }
            set { terminatorType = value; }
        }

        public double StopRange
        {
            get { return stopRange; }
            set { stopRange = value; }
        }

        public double StartRange
        {
            get { return startRange; }
            set { startRange = value; }
        }

        public TraceEnum TraceId
        {
            get { return traceId; }
            set { traceId = value; }
        }
    }
}
