/*
 * SOLX settings for one port: connector, load selection and type, response cal type, and a check
 * of whether a sliding load is needed from a start frequency. The collection keys these by port
 * number.
 */
using System.Collections.Generic;

using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ISOLXCalPort : ICalPort
    {
        ISOLXConnector Connector { get; set;}
        MTEnum.LoadSelection LoadSelection { get; set; }
        MTEnum.LoadType      LoadType { get; set; }

        bool CheckIfLoadReqdInSlidingLoad(double startFreq);

        MTEnum.ResponseCalType ResponseType { get; set;}
    }

    public interface ISOLXCalPortCollection
    {
        ISOLXCalPort this[MTEnum.PortNumberEnum key] { get; set;}
        IEnumerator<ISOLXCalPort> GetEnumerator();
        int Count { get; }
    }
}
