/*
 * Derives the x-axis of a pulse measurement for one digitizer setup: the start and stop values,
 * their display labels, and a list of time points between them. The stored receiver type selects
 * which entry of the parent's pulse measurements supplies the delays. The parent's processing mode
 * decides whether the range comes from those delays or from the channel's current application.
 * GetTimeList builds a fresh list on each call, while GenerateTimeList replaces the stored list
 * under a lock and ReconfigureTimeListSize resizes it in place and raises the update flag. Only
 * the receiver type is serialized.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;

using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTierPublic.Utilities;

namespace AC_MiddleTier.Impl
{
    #region PulseAxis
    [Serializable]
    internal class PulseAxis : IPulseAxis, System.Runtime.Serialization.ISerializable
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parent"></param>
        public PulseAxis(AbstractIFDigitizerSetup parent)
        {
            // The parent supplies the processing mode, point count, repetition interval and pulse
            // measurements for every range computation below, so every start, stop and time-list
            // call reads it.
            this.parent = parent;
            // No update is pending at creation, and the time list itself stays null until
            // ReconfigureTimeListSize or GenerateTimeList creates it.
            updateTimeList = false;
        }

        /// <summary>
        /// enable reading of setup from serialization
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>

        protected PulseAxis(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            //Reset the property value using the GetValue method.
            try
            {
                // Only the receiver type is read back, so parent stays null and the time list
                // unset. If the entry is missing or of the wrong type, the field keeps its initial
                // Stop value and the system-wide serialization flag is raised instead of an
                // exception escaping.
                rcvrType = (PulseReceiverType)info.GetValue("RcvrType", typeof(PulseReceiverType));
            }
            catch (Exception)
            {
                SystemControl.Instance.SerializationException = true;
            }
        }
        #region SERIALIZATION
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            try
            {
                // The key must match the one read by the deserialization constructor.
                info.AddValue("RcvrType", rcvrType);
            }
            catch (Exception)
            {
                // Exceptions handled at the ChannelControl level.
            }
        }
        #endregion
        /// <summary>
        /// Setting the object to be Default for the case of creating New Meas.
        /// </summary>
        internal void SetToDefault()
        {
            // New measurements start on the Start receiver, whereas the field initializer, and so
            // a failed deserialization, leaves Stop.
            rcvrType = PulseReceiverType.Start;
        }

        /// <summary>
        /// Initializes the PulseAxis object from a clone.
        /// </summary>
        /// <param name="clone"></param>

        internal void InitializeFromClone(IPulseAxis clone)
        {
            try
            {
                // A null clone resets to the default rather than keeping the previous receiver.
                if (clone != null)
                {
                    rcvrType = clone.DisplayAxis;
                }
                else
                {
                    SetToDefault();
                }
            }
            catch (Exception)
            {
                // Exceptions handled at the ChannelControl level.
            }
        }

        #region Private Member Definitions.
        // Pulse Mixer
        private AbstractIFDigitizerSetup parent = null;
        /// <summary>
        /// Shared by ReconfigureTimeListSize and GenerateTimeList, and null until one of them
        /// creates it.
        /// </summary>
        private List<double> timeList;
        /// <summary>
        /// Set true by ReconfigureTimeListSize; clearing it is left to callers of UpdateTimeList.
        /// </summary>
        private bool updateTimeList;
        // Pulse and Pulse Profiling
        private PulseReceiverType rcvrType = PulseReceiverType.Stop;
        #endregion

        #region IPulseAxis Members

        /// <summary>
        /// Selects which entry of the parent's PulseMeasurements the start and stop values and
        /// labels use.
        /// </summary>
        public PulseReceiverType DisplayAxis
        {
            get
            {
                return rcvrType;
            }
            set
            {
                rcvrType = value;
            }
        }

        #region Display X Axis

        /// <summary>
        /// These system-wide display flags are read on every call and passed to the helper
        /// formatters, so labels follow the current settings.
        /// </summary>
        private bool IsFrequencyBlanking
        {
            get
            {
                return SystemControl.Instance.IsBlankFrequency;
            }
        }

        private bool IsDisplayFreq
        {
            get
            {
                return SystemControl.Instance.IsDisplayFrequencyLabel;
            }
        }

        /// <summary>
        /// Returns CW Display.
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        private string GetCwFreqRangeString(double val, Terminator.TerminatorType tmType)
        {
            Terminator.TerminatorPrefix tmPrefix;
            // The helper returns the formatted number and, through tmPrefix, the unit prefix it
            // chose. Both string tables are indexed by enum value.
            string freqValue = HelperClass.GetFreqString(val, tmType, out tmPrefix, IsDisplayFreq, IsFrequencyBlanking);
            // The leading space lets Stop append this straight after the time text.
            return " [CW] " + freqValue + " " + Terminator.TerminatorPrefixString[(int)tmPrefix] + Terminator.TerminatorTypeString[(int)tmType];
        }

        private string GetTimeRangeString(double val, Terminator.TerminatorType tmType)
        {
            return HelperClass.GetTimeRangeString(val, tmType, IsDisplayFreq, IsFrequencyBlanking);
        }

        /// <summary>
        /// Return the stop value.
        /// </summary>
        /// <returns></returns>
        private double GetStopVal()
        {
            double value = 0.0;
            // IF modes take the range from the channel's current application and pulse modes from
            // the selected receiver's delays. Any other mode yields 0.0.
            switch (parent.ProcessingMode)
            {
                case DigitizerProcessingMode.IFFrequency:
                case DigitizerProcessingMode.IFFrequencyRatio:
                    value = SystemControl.Instance.ChannelCollection[parent.ChannelNum].CurrentApplication.StopRange;
                    break;
                case DigitizerProcessingMode.PIP:
                    // In PIP the stop is the position of the last pulse. For example, a 1 µs start
                    // delay, 10 pulses and a 10 µs interval give 1 + 9 × 10 = 91 µs.
                    value = parent.PulseMeasurements[rcvrType].StartDelay + (parent.NumberOfPointsOrPulsesInNonPIP - 1) * parent.RepetitionInterval;

                    break;
                case DigitizerProcessingMode.PulseProfile:
                case DigitizerProcessingMode.CProfiling:
                    value = parent.PulseMeasurements[rcvrType].StopDelay;
                    break;
            }
            return value;
        }

        /// <summary>
        /// Return the stop string.
        /// </summary>
        /// <returns></returns>

        private string GetStop()
        {
            string strStop = "";
            // Only pulse modes produce text here. IF modes return an empty string, so Stop then
            // shows just the CW part.
            switch (parent.ProcessingMode)
            {
                case DigitizerProcessingMode.PIP:
                    // This uses the same formula as GetStopVal, so the label matches the numeric
                    // stop.
                    double stopVal = parent.PulseMeasurements[rcvrType].StartDelay + (parent.NumberOfPointsOrPulsesInNonPIP - 1) * parent.RepetitionInterval;
                    strStop = GetTimeRangeString(stopVal, Terminator.TerminatorType.TimeStop);

                    break;
                case DigitizerProcessingMode.PulseProfile:
                case DigitizerProcessingMode.CProfiling:
                    strStop = GetTimeRangeString(parent.PulseMeasurements[rcvrType].StopDelay, Terminator.TerminatorType.TimeStop);
                    break;
            }
            return strStop;
        }

        /// <summary>
        /// Return the start value.
        /// </summary>
        /// <returns></returns>
        private double GetStartVal()
        {
            double value = 0.0;
            // Every pulse mode starts at the selected receiver's StartDelay, and unlisted modes
            // give 0.0.
            switch (parent.ProcessingMode)
            {
                case DigitizerProcessingMode.IFFrequency:
                case DigitizerProcessingMode.IFFrequencyRatio:
                    value = SystemControl.Instance.ChannelCollection[parent.ChannelNum].CurrentApplication.StartRange;
                    break;
                case DigitizerProcessingMode.PIP:
                    value = parent.PulseMeasurements[rcvrType].StartDelay;
                    break;
                case DigitizerProcessingMode.PulseProfile:
                case DigitizerProcessingMode.CProfiling:
                    value = parent.PulseMeasurements[rcvrType].StartDelay;
                    break;
            }
            return value;
        }


        private string GetStart()
        {
            string strStart = "";

            // As in GetStop, IF modes leave the string empty.
            switch (parent.ProcessingMode)
            {
                case DigitizerProcessingMode.PIP:
                    strStart = GetTimeRangeString(parent.PulseMeasurements[rcvrType].StartDelay, Terminator.TerminatorType.TimeStop);
                    break;
                case DigitizerProcessingMode.PulseProfile:
                case DigitizerProcessingMode.CProfiling:
                    strStart = GetTimeRangeString(parent.PulseMeasurements[rcvrType].StartDelay, Terminator.TerminatorType.TimeStop);
                    break;

            }
            return strStart;
        }

        /// <summary>
        /// Computed on every read from the parent's current state; nothing is cached.
        /// </summary>
        public double StartVal
        {
            get
            {
                return GetStartVal();
            }

        }

        public double StopVal
        {
            get
            {
                return GetStopVal();
            }
        }
        /// <summary>
        /// Values other than IF, LO and RF give an empty prefix.
        /// </summary>
        public string GetDisplayXAxisForMixer(XAxisDisplayEnum type)
        {
            string xAxisMode = "";
            switch (type)
            {
                case XAxisDisplayEnum.IF:
                    xAxisMode = "IF ";
                    break;
                case XAxisDisplayEnum.LO:
                    xAxisMode = "LO ";
                    break;
                case XAxisDisplayEnum.RF:
                    xAxisMode = "RF ";
                    break;
            }
            return xAxisMode;
        }

        public string Start
        {
            get
            {
                string str = "";

                // The label is built in order: the mixer axis prefix, then the receiver name in
                // brackets when receiver info is not coupled, then the start time. For example, a
                // mixer showing RF with an uncoupled Start receiver yields "RF [Start] " followed
                // by the time text.
                if (parent.IsMixer)
                {
                    str += GetDisplayXAxisForMixer(parent.XAxisDisplay);
                }

                if (parent.CoupleRcvrInfo == false)
                {
                    str += "[" + DisplayAxis.ToString() + "] ";
                }
                str += GetStart();
                return str;
            }
        }

        public string Stop
        {
            get
            {
                string str = GetStop();

                // The CW frequency is appended in every mode except CProfiling with a non-scalar
                // application.
                if ((parent.ProcessingMode != DigitizerProcessingMode.CProfiling) || (parent.AppType == DigitzerAppType.Scalar))
                {
                    str += GetCwFreqRangeString(parent.CwFreq, Terminator.TerminatorType.Hz);
                }
                return str;
            }
        }
        #endregion

        /// <summary>
        /// The getter hands out the stored list itself, so callers see later in-place resizes; the
        /// setter only swaps the reference.
        /// </summary>
        public List<double> TimeList
        {
            get
            {
                return timeList;
            }
            set
            {
                timeList = value;
            }
        }

        public void ReconfigureTimeListSize(int points)
        {
            // A missing list is created empty with room for points entries, and a negative count
            // makes the List constructor throw ArgumentOutOfRangeException.
            if (TimeList == null)
            {
                // allocate the buffer
                TimeList = new List<double>(points);
            }
            // Growing resets every existing entry to -20.0 before appending, so the whole list
            // ends as -20.0. For example, 3 entries resized to 5 give five -20.0 values.
            if (points > timeList.Count)
            {
                // Added additional entries in the End
                int numberToAdd = points - timeList.Count;
                for (int i = 0; i < timeList.Count; i++)
                {
                    timeList[i] = -20.0;
                }
                for (int i = 0; i < numberToAdd; i++)
                {
                    timeList.Add(-20.0);
                }
            }
            // Shrinking keeps the leading values and drops the tail, so 5 entries resized to 3
            // removes indexes 3 and 4. An equal size changes nothing.
            if (points < timeList.Count)
            {
                // Remove Additional entries at the end.
                int numberToRemove = timeList.Count - points;
                int startIndex = points;
                timeList.RemoveRange(startIndex, numberToRemove);
                // Capacity is trimmed only when the helper agrees, and it is then pinned to Count.
                if (HelperFunctions.CallTrimExcess(timeList))
                {
                    timeList.TrimExcess();
                    timeList.Capacity = timeList.Count;
                }
            }
            // Raised on every call, even when the size did not change.
            UpdateTimeList = true;
        }

        public bool UpdateTimeList
        {
            get
            {
                return updateTimeList;
            }
            set
            {
                updateTimeList = value;
            }
        }

        /// <summary>
        /// Provides the vaule for the timelist based upon the start and stop.
        /// </summary>
        /// <returns></returns>
        public List<double> GetTimeList()
        {
            double start, stop, increment;
            int nop;
            nop = (int)parent.NumberOfPointsOrPulsesInNonPIP;
            // CProfiling uses its own point count, and every other mode uses the non-PIP point
            // count.
            if (parent.ProcessingMode == DigitizerProcessingMode.CProfiling)
                nop = (int)parent.CProfilingNumPoints;
            List<double> list = null;
            // With one point or fewer, the list holds only StartVal, whatever the stop is.
            if (nop <= 1)
            {
                list = new List<double>(nop + 1);
                list.Add(StartVal);
            }
            else
            {
                increment = 0.0;
                start = StartVal;
                stop = StopVal;
                int npts = nop - 1;
                // Points are evenly spaced with both ends included. For example, start 0, stop 4
                // µs and 5 points give a 1 µs step and the values 0, 1, 2, 3 and 4 µs.
                increment = (stop - start) / npts;
                list = new List<double>(nop + 1);
                for (int i = 0; i < nop; i++)
                {
                    list.Add(start + i * increment);
                }
            }
            // Each returned list ends with -1.0 after its points.
            list.Add(-1.0);
            return list;

        }

        /// <summary>
        /// Helper functions to generate since X values.
        /// </summary>
        /// <returns></returns>
        protected bool GenerateTimeList()
        {
            bool cancel = false;
            double start, stop, increment;
            int nop;
            nop = (int)parent.NumberOfPointsOrPulsesInNonPIP;

            increment = 0.0;
            start = StartVal;
            stop = StopVal;
            // A point count of 1 keeps a zero step, so the single point is the start value.
            // CProfiling's point count is not used.
            int npts = nop - 1;
            increment = npts > 0 ? (stop - start) / npts : 0.0;
            List<double> list = new List<double>(nop + 1);
            // A point count of zero adds no points, leaving only the -1.0 entry.
            for (int i = 0; i < nop; i++)
            {
                list.Add(start + i * increment);
            }
            list.Add(-1.0);
            bool enter = false;
            List<double> lockedList = null;
            try
            {
                // The lock is taken on the list being replaced, not the new one, so readers that
                // lock the old list finish before the swap. With no list yet, the new one is locked.
                Monitor.Enter(lockedList = timeList ?? list, ref enter);
                TimeList = list;
            }
            finally
            {
                // Monitor.Enter sets enter only once the lock is held, so the lock is released
                // only if it was actually taken.
                if (enter)
                    Monitor.Exit(lockedList);
            }


            // cancel is never set, so the method returns false.
            return cancel;
        }


        #endregion
    }

    #endregion
}
