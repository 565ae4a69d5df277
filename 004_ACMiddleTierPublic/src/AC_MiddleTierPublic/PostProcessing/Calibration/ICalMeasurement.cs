/*
 * Holds a done flag per calibration measurement, in a collection keyed by CalPort that also
 * exposes a dictionary of the measurements.
 */
using System.Collections.Generic;

using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ICalMeasurement
    {
        bool IsDone { get; set; }
    }

    public interface ICalMeasurementCollection
    {
        ICalMeasurement this[MTEnum.CalPort key] { get;}

        System.Collections.Generic.IEnumerator<ICalMeasurement> GetEnumerator();

        System.Collections.Generic.IDictionary<MTEnum.CalPort, ICalMeasurement> Measurement { get;}

        int Count { get; }
    }
}
