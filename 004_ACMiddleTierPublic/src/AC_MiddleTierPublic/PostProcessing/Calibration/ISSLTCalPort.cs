/*
 * SSLT settings for one port, shaped like ISOLXCalPort but with an SSLT connector. Its collection
 * is keyed by object rather than by port number.
 */
using System.Collections.Generic;

using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ISSLTCalPort : ICalPort
    {
        ISSLTConnector Connector { get; set;}
        MTEnum.LoadSelection LoadSelection { get; set; }
        MTEnum.LoadType      LoadType { get; set; }

        bool CheckIfLoadReqdInSlidingLoad(double startFreq);

        MTEnum.ResponseCalType ResponseType { get; set;}
    }

    public interface ISSLTCalPortCollection
    {
        ISSLTCalPort this[object key] { get; set;}
        IEnumerator<ISSLTCalPort> GetEnumerator();
        int Count { get; }
    }
}
