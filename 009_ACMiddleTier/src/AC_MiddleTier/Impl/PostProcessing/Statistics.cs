/*
 * Keeps the upper and lower statistics of a trace and recomputes them through the parent trace's
 * GraphTypeConversion. The range is either the full display range or the points between the active
 * marker and the delta reference marker. That range follows the marker collection's delta
 * reference mode each time it is read. A nested readout object turns the six values and the range
 * into display text, reading them from this object on every access so it shows the latest computed
 * values.
 */
using System;
using System.Globalization;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// The trace statistics shown with the markers: mean, standard deviation and peak to peak of
    /// the upper and lower halves of the displayed data, over the full span or, in delta
    /// reference mode, between the active and the reference marker. GraphTypeConversion asks for
    /// an update when the range it processed touches the statistic range.
    /// </summary>
    [Serializable]
    internal class Statistics : IStatistic
    {
        /// <summary>
        /// Not serialized. After deserialization it stays null, and UpdateStatistic does nothing
        /// until Parent is set again.
        /// </summary>
        [NonSerialized]
        private IIParentTrace parent;
        private bool isStatisticDisplay;
        /// <summary>
        /// The last values returned by GetStatisticInfo; they are passed back into it on the next
        /// update.
        /// </summary>
        private IIStatStruct upper;
        private IIStatStruct lower;
        private readonly StatisticDisplayInfo readout;

        public Statistics(IIParentTrace parent)
        {
            this.parent = parent;
            this.readout = new StatisticDisplayInfo(this);
        }

        internal IIParentTrace Parent
        {
            get { return this.parent; }
            set { this.parent = value; }
        }

        public bool IsStatisticDisplay
        {
            get { return this.isStatisticDisplay; }
            set
            {
                // Turning the display on recomputes at once; turning it off keeps the last values.
                this.isStatisticDisplay = value;
                if (value)
                    UpdateStatistic();
            }
        }

        public MTEnum.StatisticRangeEnum StatisticRange
        {
            get
            {
                // Delta reference mode is read live, so toggling it on the marker collection
                // changes the range without touching this object.
                if (this.parent != null && this.parent.MarkerCollection != null && this.parent.MarkerCollection.DeltaRefMode)
                    return MTEnum.StatisticRangeEnum.ActiveToRef;
                return MTEnum.StatisticRangeEnum.FullSpan;
            }
        }

        public float UpperMeanValue { get { return this.upper.MeanVal; } }
        public float UpperStdDeviationValue { get { return this.upper.StdDevVal; } }
        public float UpperPeakToPeakValue { get { return this.upper.PeakToPeakVal; } }
        public float LowerMeanValue { get { return this.lower.MeanVal; } }
        public float LowerStdDeviationValue { get { return this.lower.StdDevVal; } }
        public float LowerPeakToPeakValue { get { return this.lower.PeakToPeakVal; } }

        public IStatisticDisplayInfo StatisticReadout
        {
            get { return this.readout; }
        }

        /// <summary>Recomputes the statistics over the current range from the trace's data.</summary>
        internal void UpdateStatistic()
        {
            // Without a parent or its graph conversion, the previous values are kept.
            if (this.parent == null || this.parent.GraphTypeConversion == null)
                return;
            int start = 0;
            int stop = this.parent.DisplayNumPoints - 1;
            if (StatisticRange == MTEnum.StatisticRangeEnum.ActiveToRef)
            {
                // In delta reference mode, the markers' data point values, truncated to int, bound
                // the range. Start may lie above stop, and that order is passed on unchanged.
                start = (int)this.parent.MarkerCollection.ActiveMarker.MarkerDataPointValue;
                stop = (int)this.parent.MarkerCollection.DeltaRefMarker.MarkerDataPointValue;
            }
            // The update is skipped only when both ends are negative; a single negative end is
            // passed on as it is.
            if (stop < 0 && start < 0)
                return;
            IIStatStruct newUpper = this.upper;
            IIStatStruct newLower = this.lower;
            // The current values go in by reference and the results are stored back, so the fields
            // change only after the call returns.
            this.parent.GraphTypeConversion.GetStatisticInfo(ref newUpper, ref newLower, start, stop);
            this.upper = newUpper;
            this.lower = newLower;
        }

        /// <summary>The statistics as the display writes them.</summary>
        [Serializable]
        private class StatisticDisplayInfo : IStatisticDisplayInfo
        {
            /// <summary>
            /// A back reference to the owning statistics; every readout reads the current values
            /// through it.
            /// </summary>
            private readonly Statistics stat;

            public StatisticDisplayInfo(Statistics stat)
            {
                this.stat = stat;
            }

            private static string Format(float value)
            {
                // Six significant digits in the invariant culture, so the decimal point does not
                // follow the user's locale. For example, 1.2345678 gives 1.23457 and 1234567 gives
                // 1.23457E+06.
                return value.ToString("G6", CultureInfo.InvariantCulture);
            }

            public string RangeReadout
            {
                get { return stat.StatisticRange == MTEnum.StatisticRangeEnum.ActiveToRef ? "Range: Active to Ref" : "Range: Full Span"; }
            }

            public string UpperMeanReadoutWHeading { get { return "Mean: " + UpperMeanReadout; } }
            public string UpperMeanReadout { get { return Format(stat.UpperMeanValue); } }
            public string UpperDeviationReadoutWHeading { get { return "Std Dev: " + UpperDeviationReadout; } }
            public string UpperDeviationReadout { get { return Format(stat.UpperStdDeviationValue); } }
            public string UpperPeakToPeakReadoutWHeading { get { return "P-P: " + UpperPeakToPeakReadout; } }
            public string UpperPeakToPeakReadout { get { return Format(stat.UpperPeakToPeakValue); } }
            public string LowerMeanReadoutWHeading { get { return "Mean: " + LowerMeanReadout; } }
            public string LowerMeanReadout { get { return Format(stat.LowerMeanValue); } }
            public string LowerDeviationReadoutWHeading { get { return "Std Dev: " + LowerDeviationReadout; } }
            public string LowerDeviationReadout { get { return Format(stat.LowerStdDeviationValue); } }
            public string LowerPeakToPeakReadoutWHeading { get { return "P-P: " + LowerPeakToPeakReadout; } }
            public string LowerPeakToPeakReadout { get { return Format(stat.LowerPeakToPeakValue); } }

            public string TableReadout
            {
                get
                {
                    // Three lines: the range, then the upper values, then the lower values, with
                    // each heading and value pair separated by two spaces.
                    return RangeReadout + Environment.NewLine
                        + UpperMeanReadoutWHeading + "  " + UpperDeviationReadoutWHeading + "  " + UpperPeakToPeakReadoutWHeading + Environment.NewLine
                        + LowerMeanReadoutWHeading + "  " + LowerDeviationReadoutWHeading + "  " + LowerPeakToPeakReadoutWHeading;
                }
            }
        }
    }
}
