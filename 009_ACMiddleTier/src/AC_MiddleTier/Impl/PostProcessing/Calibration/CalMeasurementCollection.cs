using System;
using System.Collections.Generic;

using AC_MiddleTierPublic.PostProcessing.Calibration;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    /// <summary>
    /// Completion state of one calibration measurement step at one cal port.
    /// </summary>
    [Serializable]
    internal class CalMeasurementState : ICalMeasurement
    {
        public bool IsDone { get; set; }
    }

    /// <summary>
    /// The completion states of one measurement type: every single port and every port pair of
    /// the four ports an external test set gives (more if numPorts says so), all not done at the
    /// start; the perform menus (thru update, isolation, hybrid) read all six pairs on any model.
    /// </summary>
    [Serializable]
    internal class CalMeasurementCollection : ICalMeasurementCollection
    {
        private readonly CalMeasurementType type;
        private readonly IDictionary<CalPort, ICalMeasurement> measurement = new Dictionary<CalPort, ICalMeasurement>();

        public CalMeasurementCollection(CalMeasurementType type, int numPorts)
        {
            this.type = type;
            numPorts = Math.Max(numPorts, AC_MiddleTierPublic.MTConstants.MaxPortsAvailableWithExtTestSetIntVal);
            for (int i = 1; i <= numPorts; i++)
            {
                AddPort((CalPort)(i - 1), "Port" + i);
            }
            for (int i = 1; i <= numPorts; i++)
            {
                for (int j = i + 1; j <= numPorts; j++)
                {
                    AddPort((CalPort)(i * 10 + j), "Port" + i + j);
                }
            }
        }

        // Only the ports the enum names (Port1..Port4 and their pairs) get an entry; the name is looked up,
        // as a value with aliases prints under any of its names.
        private void AddPort(CalPort port, string name)
        {
            if (Enum.IsDefined(typeof(CalPort), name) && (CalPort)Enum.Parse(typeof(CalPort), name) == port)
            {
                measurement[port] = new CalMeasurementState();
            }
        }

        public CalMeasurementType MeasurementType
        {
            get { return type; }
        }

        public ICalMeasurement this[CalPort key]
        {
            get { return measurement[key]; }
        }

        public IEnumerator<ICalMeasurement> GetEnumerator()
        {
            return measurement.Values.GetEnumerator();
        }

        public IDictionary<CalPort, ICalMeasurement> Measurement
        {
            get { return measurement; }
        }

        public int Count
        {
            get { return measurement.Count; }
        }
    }
}
