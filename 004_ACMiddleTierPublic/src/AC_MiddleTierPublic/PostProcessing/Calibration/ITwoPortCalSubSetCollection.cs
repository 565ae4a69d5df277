/*
 * Indexes two-port subsets by CalNum and enumerates them. The collection also carries setters for
 * a flag and a port, SetCalBIsUsed and SetCalAPort.
 */
using System.Collections.Generic;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ITwoPortCalSubSetCollection
    {
        ITwoPortCalSubSet this[MTEnum.CalNum key] { get;}
        IEnumerator<ITwoPortCalSubSet> GetEnumerator();
        int Count { get;}
        void SetCalBIsUsed(bool val);
        void SetCalAPort(MTEnum.TransmissionPort port);
    }
}
