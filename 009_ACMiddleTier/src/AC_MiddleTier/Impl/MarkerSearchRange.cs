/*
 * Stores the start and stop of a marker search range both as positions and as data-point values,
 * together with whether the range applies. ApplySearchRange raises its event only on a real
 * change. StartPosition and StopPosition raise SearchRangeChangeEvent on every set and name the
 * edge that moved, while the data-point values change with no event. OnMouseDown only forwards the
 * pressed edge to its listener.
 */
using System;

using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The search range a trace's markers share: where a search starts and stops, as positions
    /// (frequency, power, time …) and as data points. The active marker's range
    /// (ActiveMarkerSearchRange) falls back on it when no marker is active.
    /// </summary>
    [Serializable]
    internal class MarkerSearchRange : IMarkerSearchRange
    {
        /// <summary>
        /// The channel tags every event this range raises, and the application is always Network.
        /// </summary>
        private readonly MTEnum.ChannelEnum chanNum;
        private bool applySearchRange;
        private double startPosition;
        private double stopPosition;
        private float startDataPointValue;
        private float stopDataPointValue;

        /// <summary>
        /// Events are not serialized, so a recalled range starts with no listeners.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<bool>> ApplySearchRangeChangeEvent;
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<MTEnum.MarkerSearchRangeEnum>> SearchRangeChangeEvent;
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<MTEnum.MarkerSearchRangeEnum>> MouseDownEvent;

        internal MarkerSearchRange(MTEnum.ChannelEnum chanNum)
        {
            this.chanNum = chanNum;
        }

        private MTEnum.ApplicationEnum AppName
        {
            get { return MTEnum.ApplicationEnum.Network; }
        }

        public bool ApplySearchRange
        {
            get { return applySearchRange; }
            set
            {
                if (applySearchRange != value)
                {
                    applySearchRange = value;
                    if (ApplySearchRangeChangeEvent != null)
                    {
                        ApplySearchRangeChangeEvent(this, new ThreeParamEventArgs<bool>(value, chanNum, AppName));
                    }
                }
            }
        }

        public double StartPosition
        {
            get { return startPosition; }
            set
            {
                // There is no equality check, so assigning the same start again still raises the
                // event. Start and stop are stored independently, and no ordering between them is
                // enforced here.
                startPosition = value;
                InformRangeChange(MTEnum.MarkerSearchRangeEnum.Start);
            }
        }

        public double StopPosition
        {
            get { return stopPosition; }
            set
            {
                stopPosition = value;
                InformRangeChange(MTEnum.MarkerSearchRangeEnum.Stop);
            }
        }

        public float StartDataPointValue
        {
            get { return startDataPointValue; }
            // Set without any event.
            set { startDataPointValue = value; }
        }

        public float StopDataPointValue
        {
            get { return stopDataPointValue; }
            set { stopDataPointValue = value; }
        }

        public void OnMouseDown(MTEnum.MarkerSearchRangeEnum msRange)
        {
            if (MouseDownEvent != null)
            {
                MouseDownEvent(this, new OneParamEventArg<MTEnum.MarkerSearchRangeEnum>(msRange));
            }
        }

        private void InformRangeChange(MTEnum.MarkerSearchRangeEnum edge)
        {
            if (SearchRangeChangeEvent != null)
            {
                SearchRangeChangeEvent(this, new ThreeParamEventArgs<MTEnum.MarkerSearchRangeEnum>(edge, chanNum, AppName));
            }
        }
    }
}
