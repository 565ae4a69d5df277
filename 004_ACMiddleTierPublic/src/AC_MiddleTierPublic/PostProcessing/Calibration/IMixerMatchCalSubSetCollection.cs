/*
 * Declares mixer match subsets indexed by CalNum. It has a setter for whether Cal B is used, a
 * setter for the Cal A port and a settable true-source-match flag.
 */
using System;
using System.Collections.Generic;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface IMixerMatchCalSubSetCollection
    {
        IMixerMatchCalSubSet this[MTEnum.CalNum key] { get; }
         System.Collections.Generic.IEnumerator<IMixerMatchCalSubSet> GetEnumerator();
        int Count { get; }
        void SetCalBIsUsed(bool val);
        void SetCalAPort(MTEnum.TransmissionPort port);
        bool UseTrueSourceMatch { get; set; }
    }
}
