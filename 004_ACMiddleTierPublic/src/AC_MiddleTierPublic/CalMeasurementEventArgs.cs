/*
 * Packages one calibration progress report: the measurement type and port it concerns, whether the
 * step has finished, and a single-change flag. Every constructor sets all four values through
 * internal setters, so code outside this assembly can read a report but cannot change it.
 */
using System;

namespace AC_MiddleTierPublic
{
    /// <summary>
    /// Reports calibration progress for one port and measurement type.
    /// </summary>
    public class CalMeasurementEventArgs : EventArgs
    {
        MTEnum.CalPort currentPort;
        MTEnum.CalMeasurementType currentMeasurementType;
        /// <summary>
        /// Both flags would default to false, but every constructor assigns them explicitly, so
        /// that default never reaches a reader.
        /// </summary>
        bool isDone, isSingleChanged;
        
        public CalMeasurementEventArgs(MTEnum.CalMeasurementType type, MTEnum.CalPort calPort, bool done)
        {
            this.CurrentMeasurementType = type;
            this.CurrentPort = calPort;
            this.IsDone = done;
            // This overload always marks the single-change flag true.
            this.IsSingleChanged = true;
        }
        /// <summary>
        /// Only this overload lets a caller choose IsSingleChanged together with an explicit type
        /// and port; the three-argument overload forces it to true.
        /// </summary>
        public CalMeasurementEventArgs(MTEnum.CalMeasurementType type, MTEnum.CalPort calPort, bool done, bool singleChanged)
        {
            this.CurrentMeasurementType = type;
            this.CurrentPort = calPort;
            this.IsDone = done;
            this.IsSingleChanged = singleChanged;
        }
        /// <summary>
        /// Only the done and single-change flags matter here; Open, Port1 and IsDone = true are
        /// fixed filler values.
        /// </summary>
        public CalMeasurementEventArgs(bool singleChanged)
        {
            this.CurrentMeasurementType = MTEnum.CalMeasurementType.Open;
            this.CurrentPort = MTEnum.CalPort.Port1;
            this.IsDone = true;
            this.IsSingleChanged = singleChanged;
        }

        /// <summary>
        /// The internal setters let code in this assembly adjust a report after it is built, while
        /// outside subscribers see it as read-only.
        /// </summary>
        public MTEnum.CalMeasurementType CurrentMeasurementType
        {
            get { return currentMeasurementType; }
            internal set { currentMeasurementType = value;}
        }
        public MTEnum.CalPort CurrentPort
        {
            get { return currentPort; }
            internal set { currentPort = value; }
        }
        public bool IsDone
        {
            get { return isDone; }
            internal set { isDone = value; }
        }
        public bool IsSingleChanged
        {
            get { return isSingleChanged; }
            internal set { isSingleChanged = value; }
        }
    }
}
