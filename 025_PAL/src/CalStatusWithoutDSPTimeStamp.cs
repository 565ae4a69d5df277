using System;
using AC_MiddleTierPublic;

namespace PAL
{
    /// <summary>
    /// Simplified version of CalStatus in System Services that does not 
    /// contain a DSP Linear Map TimeStamp (used when stored in event log)
    /// and overrides the property "CalExistMP" so that it always returns false,
    /// since this is not contained in the calibration file.
    /// </summary>
    class CalStatusWithoutDSPTimeStamp : IHardwareCalStatus
    {
        //For calstatus.existmp
        bool calExist;

        //For calstatus.lastcalstatus
        MTEnum.CalStatus lastCalStatus;

        //the time the gainranging coefficients are generated
        DateTime timeStamp = new DateTime();

        float temperature;

        /// <summary>
        /// Name:   CalExistMP
        /// Description: Always false, since this is not contained in the calibration file
        /// </summary>
        public bool CalExistMP
        {
            // Always false, whatever is assigned; the setter writes calExist, the same field that
            // CalExist reports.
            get { return false; }
            // This assignment bypasses CalExistChangeEvent, unlike the CalExist setter.
            internal set { calExist = value; }
        }

        /// <summary>
        /// Name:   CalExist
        /// Description: Flag indicating whether the cal entry has an active cal
        /// Range:  True or false
        /// </summary>
        public bool CalExist
        {
            get { return calExist; }
            set
            {
                calExist = value;
                // Raised on every assignment, even when the value does not change.
                if (CalExistChangeEvent != null)
                {
                    CalExistChangeEvent(this, new OneParamEventArg<bool>(value));
                }
            }
        }

        /// <summary>
        /// Time the gain ranging coefficients were generated.
        /// </summary>
        /// <value>DateTime.</value>
        public DateTime TimeStamp
        {
            get { return timeStamp; }
            set { timeStamp = value; }
        }

        /// <summary>
        /// Status of the last cal performed
        /// </summary>
        /// <value>Returns the calibration status</value>
        public MTEnum.CalStatus LastCalPerformStatus
        {
            get { return lastCalStatus; }
            internal set
            {
                lastCalStatus = value;
            }
        }

        public float TemperatureInCelcuis
        {
            get { return temperature; }
        }

        public event EventHandler<OneParamEventArg<bool>> CalExistChangeEvent;

        /// <summary>
        /// Default constructor for a CalStatus without a DSP Linear Map TimeStamp (time is default).
        /// </summary>
        internal CalStatusWithoutDSPTimeStamp()
        {
        }

        /// <summary>
        /// Constructor for a CalStatus without a DSP Linear Map TimeStamp.
        /// </summary>
        /// <param name="date">The time set for the gain ranging coefficients.</param>
        internal CalStatusWithoutDSPTimeStamp(DateTime date)
        {
            // Rebuilds the time from its parts, dropping milliseconds and ticks and leaving the
            // Kind unspecified, so the stored value matches one-second precision.
            timeStamp = new DateTime(date.Year, date.Month, date.Day, date.Hour, date.Minute, date.Second);
        }

        /// <summary>
        /// Copy the values of the cloned object to this object.
        /// </summary>
        /// <param name="clone">Object to copy values from.</param>
        internal void InitializeFromClone(IHardwareCalStatus clone)
        {
            // Writes the fields directly, so no CalExistChangeEvent is raised while cloning.
            calExist = clone.CalExist;
            lastCalStatus = clone.LastCalPerformStatus;
            temperature = clone.TemperatureInCelcuis;
            // Truncated to whole seconds like the constructor; for example 12:00:05.734 becomes
            // 12:00:05.
            timeStamp = new DateTime(clone.TimeStamp.Year, clone.TimeStamp.Month, clone.TimeStamp.Day, clone.TimeStamp.Hour, clone.TimeStamp.Minute, clone.TimeStamp.Second);
        }

        /// <summary>
        /// Sets the calibration time stamp and the cal exist flag.
        /// </summary>
        /// <param name="calExist">Flag indicating whether the cal entry is active or not.</param>
        /// <param name="date">The time the gain ranging coefficients are collected.</param>
        internal void SetTimeStamp(bool calExist, DateTime date)
        {
            // Order matters: the event from CalExist fires before the status and time are updated,
            // so handlers see the previous time stamp.
            try
            {
                CalExist = calExist;
                LastCalPerformStatus = MTEnum.CalStatus.Passed;
                TimeStamp = new DateTime(date.Year, date.Month, date.Day, date.Hour, date.Minute, date.Second);
            }
            catch (Exception ex)
            {
                // Failures, including any thrown by an event handler, are logged and not rethrown,
                // which can leave the status and time unset.
                PalELWrapper.WriteErrorToEventLog("Exception caught in SetTimeStamp.", ex);
            }
        }
    }
}
