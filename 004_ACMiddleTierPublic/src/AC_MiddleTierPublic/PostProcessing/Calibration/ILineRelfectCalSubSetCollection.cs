using System;
using System.Collections.Generic;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    /// <summary>
    /// The TRL/LRL subsets of a calibration, by cal number.
    /// </summary>
    public interface ILineRelfectCalSubSetCollection
    {
        ITRXSubSet this[CalNum key] { get; }
        int Count { get; }
        void SetCalAPort(TransmissionPort port);
        void SetCalBIsUsed(bool val);
        LRXThreePortCalType ThreePortCalType { get; }
        ILRXSingletonSetup SingletonSetup { get; }
    }
}
