/*
 * HardwareCalStatus holds a hardware cal's status, and TimeStamp moves calendar fields between
 * DateTime, the DSP struct and other ITimeStamp values. Serialization is custom, so only the three
 * named values survive a round trip: temperature comes back as 0, and the DSP time stamp falls
 * back to the current time. InitializeFromClone copies the status of another instance without
 * raising CalExistChangeEvent.
 */
using System;
using System.Runtime.Serialization;

using AC_MiddleTierPublic;
using RalleRa;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Status of a hardware cal (IF, source, ALC, flatness …): whether one exists, when it was made,
    /// the last perform result and temperature, and the time stamp handed to the DSP when the cal
    /// is started (the current time unless one was set). Like CalStatusWithoutDSPTimeStamp,
    /// serialization carries existence, time stamp and last status.
    /// </summary>
    [Serializable]
    internal class HardwareCalStatus : IHardwareCalStatus, ISerializable
    {
        private bool calExist;
        /// <summary>
        /// A new DateTime is DateTime.MinValue until a cal time is recorded.
        /// </summary>
        private DateTime timeStamp = new DateTime();
        private MTEnum.CalStatus lastCalStatus;
        private float temperature;
        /// <summary>
        /// GetObjectData never writes this field either; after deserialization it is null, so
        /// DspTimeStamp returns the current time.
        /// </summary>
        [NonSerialized]
        private ITimeStamp dspTimeStamp;

        /// <summary>
        /// This event is not written by GetObjectData, so subscribers are never part of the
        /// serialized state.
        /// </summary>
        public event EventHandler<OneParamEventArg<bool>> CalExistChangeEvent;

        internal HardwareCalStatus()
        {
        }

        /// <summary>
        /// This is the formatter's constructor. Its key names must match GetObjectData's, and
        /// temperature stays 0 because it is not stored.
        /// </summary>
        private HardwareCalStatus(SerializationInfo info, StreamingContext context)
        {
            calExist = info.GetBoolean("CalExist");
            timeStamp = info.GetDateTime("TimeStamp");
            lastCalStatus = (MTEnum.CalStatus)info.GetValue("LastCalStatus", typeof(MTEnum.CalStatus));
        }

        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("CalExist", calExist);
            info.AddValue("TimeStamp", timeStamp);
            info.AddValue("LastCalStatus", lastCalStatus);
        }

        public bool CalExist
        {
            get { return calExist; }
            // Unlike the GPIB setters, this raises CalExistChangeEvent on every assignment, even
            // of the same value.
            set
            {
                calExist = value;
                if (CalExistChangeEvent != null)
                {
                    CalExistChangeEvent(this, new OneParamEventArg<bool>(value));
                }
            }
        }

        public DateTime TimeStamp
        {
            get { return timeStamp; }
            set { timeStamp = value; }
        }

        public MTEnum.CalStatus LastCalPerformStatus
        {
            get { return lastCalStatus; }
            set { lastCalStatus = value; }
        }

        public float TemperatureInCelcuis
        {
            get { return temperature; }
            set { temperature = value; }
        }

        internal ITimeStamp DspTimeStamp
        {
            // When no stamp is set, each read builds a new TimeStamp from the current local time
            // with Temperature 0. That stamp is not stored, so two reads can differ.
            get { return dspTimeStamp ?? new TimeStamp(DateTime.Now); }
            set { dspTimeStamp = value; }
        }

        /// <summary>
        /// Writes the fields directly, bypassing the CalExist setter, so no change event fires.
        /// DspTimeStamp is not copied.
        /// </summary>
        internal void InitializeFromClone(IHardwareCalStatus clone)
        {
            calExist = clone.CalExist;
            lastCalStatus = clone.LastCalPerformStatus;
            timeStamp = clone.TimeStamp;
            temperature = clone.TemperatureInCelcuis;
        }
    }

    /// <summary>
    /// A cal time stamp as the DSP keeps it (calendar fields and the temperature at the time).
    /// </summary>
    [Serializable]
    internal class TimeStamp : ITimeStamp
    {
        public UInt32 Year { get; set; }
        public UInt32 Date { get; set; }
        public UInt32 Month { get; set; }
        public UInt32 Hour { get; set; }
        public UInt32 Minute { get; set; }
        public UInt32 Second { get; set; }
        public float Temperature { get; set; }

        public TimeStamp()
        {
        }

        /// <summary>
        /// The day of the month goes into Date. Temperature stays 0 because a DateTime carries
        /// none.
        /// </summary>
        public TimeStamp(DateTime date)
        {
            Year = (UInt32)date.Year;
            Month = (UInt32)date.Month;
            Date = (UInt32)date.Day;
            Hour = (UInt32)date.Hour;
            Minute = (UInt32)date.Minute;
            Second = (UInt32)date.Second;
        }

        /// <summary>
        /// This is the only constructor that also copies Temperature from its source.
        /// </summary>
        public TimeStamp(ITimeStamp other)
        {
            Year = other.Year;
            Month = other.Month;
            Date = other.Date;
            Hour = other.Hour;
            Minute = other.Minute;
            Second = other.Second;
            Temperature = other.Temperature;
        }

        /// <summary>
        /// The DSP struct carries no temperature, so it stays 0 unless the overload below is used.
        /// </summary>
        public TimeStamp(DspConst.TIME_STAMP_STRUCT st)
        {
            Year = st.Year;
            Month = st.Month;
            Date = st.Date;
            Hour = st.Hour;
            Minute = st.Minute;
            Second = st.Second;
        }

        /// <summary>
        /// Chains to the struct constructor for the calendar fields, then sets the temperature.
        /// </summary>
        public TimeStamp(DspConst.TIME_STAMP_STRUCT st, float temperature)
            : this(st)
        {
            Temperature = temperature;
        }
    }
}
