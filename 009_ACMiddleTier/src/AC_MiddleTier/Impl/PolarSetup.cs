/*
 * Holds a channel's polar chart mode and its start and stop angles, which default to MagPhase over
 * 0 to 360 degrees. Each setter stores the new value and raises its own change event only when the
 * value differs, so assigning the current value raises nothing. InitializeFromClone and
 * SetToDefault go through those setters. They therefore raise one event for each setting that
 * actually changes, in the order chart type, start angle, stop angle.
 */
using System;

using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// A channel's polar chart settings: the chart mode and the angle range the swept-position
    /// modes spread the points over. Each change raises its event with the new value, as the
    /// polar menus read it.
    /// </summary>
    [Serializable]
    internal class PolarSetup : IPolarSetup
    {
        private const MTEnum.PolarChartMode DefaultChartType = MTEnum.PolarChartMode.MagPhase;
        private const double DefaultStartAngle = 0.0;
        private const double DefaultStopAngle = 360.0;

        private MTEnum.ChannelEnum chanNum;
        private MTEnum.PolarChartMode chartType = DefaultChartType;
        private double startAngle = DefaultStartAngle;
        private double stopAngle = DefaultStopAngle;

        /// <summary>
        /// The handlers are not serialized, so a deserialized copy starts with no subscribers and
        /// raises nothing until listeners attach again.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler ChartTypeChangeEvent;
        [field: NonSerialized]
        public event EventHandler StartAngleChangeEvent;
        [field: NonSerialized]
        public event EventHandler StopAngleChangeEvent;

        public PolarSetup(MTEnum.ChannelEnum chanNum)
        {
            this.chanNum = chanNum;
        }

        public MTEnum.PolarChartMode ChartType
        {
            get { return chartType; }
            set
            {
                if (chartType != value)
                {
                    chartType = value;
                    if (ChartTypeChangeEvent != null)
                        ChartTypeChangeEvent(this, new ThreeParamEventArgs<MTEnum.PolarChartMode>(chartType));
                }
            }
        }

        public double StartAngle
        {
            get { return startAngle; }
            set
            {
                // This is an exact floating-point comparison: assigning 90.0 over 90.0 raises
                // nothing, while 90.0000001 over 90.0 raises the event.
                if (startAngle != value)
                {
                    startAngle = value;
                    if (StartAngleChangeEvent != null)
                        StartAngleChangeEvent(this, new ThreeParamEventArgs<double>(startAngle));
                }
            }
        }

        public double StopAngle
        {
            get { return stopAngle; }
            set
            {
                if (stopAngle != value)
                {
                    stopAngle = value;
                    if (StopAngleChangeEvent != null)
                        StopAngleChangeEvent(this, new ThreeParamEventArgs<double>(stopAngle));
                }
            }
        }

        internal void InitializeFromClone(IPolarSetup clone)
        {
            // Each assignment raises its event before the next value is copied, so a listener can
            // see a mixed state. For example, going from 0–360 to 90–180, StartAngleChangeEvent
            // reports 90 while StopAngle still reads 360.
            ChartType = clone.ChartType;
            StartAngle = clone.StartAngle;
            StopAngle = clone.StopAngle;
        }

        internal void SetToDefault()
        {
            ChartType = DefaultChartType;
            StartAngle = DefaultStartAngle;
            StopAngle = DefaultStopAngle;
        }
    }
}
