/*
 * Maps transmission ports to TFR calibration subsets. A subset's IsUsed has no setter here, so
 * these collection methods are how ports are marked: one port with a value, one port, all ports,
 * or one port together with its cal type.
 */
using System.Collections.Generic;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ITFRCalSubSetCollection
    {

        ITFRCalSubSet this[MTEnum.TransmissionPort key] { get; }
        int Count { get; }
        IDictionary<MTEnum.TransmissionPort, ITFRCalSubSet> Collection { get; }
        void SetPortUsedInCal(MTEnum.TransmissionPort t, bool val);
        void SetPortToBeUsedInCal(MTEnum.TransmissionPort t);
        void SetAllPortToBeUsedInCal();
        void SetPortToUseAndCalType(MTEnum.TransmissionPort t, MTEnum.TFRCalType c); //Sets the port to use in cal and the cal type
    }
}
