/*
 * Common base of the RF calibrations: transmission ports, microstrip parameters, completed
 * measurements per measurement type, and RFCalInit.
 */
using System.Collections.Generic;

using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface IRFCalBase
    {
        IDictionary<MTEnum.TransmissionPort, IThruRecipModel> TransmissionPorts { get; }

        IMicroStripKit MicrostripParams { get; }

        IDictionary<MTEnum.CalMeasurementType, ICalMeasurementCollection> MeasurementsCompleted { get; }

        void RFCalInit();
    }
}
