/*
 * Carries a sweep range in type T as start, stop, center and span, with an optional step size and
 * an optional channel and application. The four constructors cover each combination of with or
 * without a step size and with or without channel and application; whatever is left out keeps its
 * default. The setters are internal, so only this assembly can change values after construction.
 */
using System;

namespace AC_MiddleTierPublic
{
    /// <summary>
    /// Carries a sweep range both as start and stop and as center and span; the constructors copy
    /// all four without checking that they agree.
    /// </summary>
    public class SweepRangeEventArgs<T> : EventArgs
    {
        T start;
        T stop;
        T center;
        T span;
        /// <summary>
        /// Only the five- and seven-argument constructors store a step size. For a value type such
        /// as double, default(T) is 0, which a reader cannot tell apart from an explicit zero step.
        /// </summary>
        T stepSize;
        
        MTEnum.ChannelEnum chanNum;
        MTEnum.ApplicationEnum appName;

        /// <summary>
        /// StepSize stays at default(T) here.
        /// </summary>
        public SweepRangeEventArgs(T start, T stop, T center, T span, MTEnum.ChannelEnum chanNum, MTEnum.ApplicationEnum appName)
        {
            // With T as double, for example, start 1e9 and stop 3e9 agree with center 2e9 and span
            // 2e9. Inconsistent values would be stored just the same.
            this.start = start;
            this.stop = stop;
            this.center = center;
            this.span = span;
            this.chanNum = chanNum;
            this.appName = appName;
        }
        public SweepRangeEventArgs(T start, T stop, T center, T span, T stepSize, MTEnum.ChannelEnum chanNum, MTEnum.ApplicationEnum appName)
        {
            this.start = start;
            this.stop = stop;
            this.center = center;
            this.span = span;
            this.chanNum = chanNum;
            this.appName = appName;
            this.stepSize = stepSize;
        }
        /// <summary>
        /// ChanNum and AppName stay at their enum defaults, and StepSize at default(T).
        /// </summary>
        public SweepRangeEventArgs(T start, T stop, T center, T span)
        {
            this.start = start;
            this.stop = stop;
            this.center = center;
            this.span = span;
        }
        /// <summary>
        /// This matches the four-argument overload but adds a step size, leaving ChanNum and
        /// AppName at their enum defaults.
        /// </summary>
        public SweepRangeEventArgs(T start, T stop, T center, T span, T stepSize)
        {
            this.start = start;
            this.stop = stop;
            this.center = center;
            this.span = span;
            this.stepSize = stepSize;
        }
        public T Stop
        {
            get { return stop; }
            internal set { stop = value; }
        }
        public T Center
        {
            get { return center; }
            internal set { center = value; }
        }
        public T Span
        {
            get { return span; }
            internal set { span = value; }
        }
        public T Start
        {
            get { return start; }
            internal set { start = value; }
        }
        public T StepSize
        {
            get { return stepSize; }
            internal set { stepSize = value; }
        }
        public MTEnum.ChannelEnum ChanNum
        {
            get { return chanNum; }
            internal set { chanNum = value; }
        }
        public MTEnum.ApplicationEnum AppName
        {
            get { return appName; }
            internal set { appName = value; }
        }
    }
}
