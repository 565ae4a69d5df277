/*
 * Declares the IMTRLSubSet entries indexed by CalNum, with a settable swap-port configuration and
 * setters for whether Cal B is used and which port pair Cal A uses. Three-port settings are
 * written through Set methods and read back through read-only properties.
 * SetThreePortSingleEndedPort has a second overload that also takes a TransmissionPort.
 */
using System;
using System.Collections.Generic;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface IMTRLSubSetCollection
    {
        LRXmTRLSwapCalPorts SwapPortConfig { get; set; }
        IMTRLSubSet this[CalNum key] { get; }
         System.Collections.Generic.IEnumerator<IMTRLSubSet> GetEnumerator();
        int Count { get; }
        void SetCalBIsUsed(bool val);
        CalPort GetCalPort();
        void SetCalAPort(TransmissionPort port);
        void SetThreePortCalType(LRXThreePortCalType type);
        void SetThreePortSingleEndedPort(PortNumberEnum port);
        void SetThreePortSingleEndedPort(PortNumberEnum port, TransmissionPort t);
        LRXThreePortCalType ThreePortCalType { get; }
        PortNumberEnum ThreePortSingleEndedPort { get; }
        TransmissionPort CalBPortForThreePortTwoMTRL { get; }
        TransmissionPort ThreePortSingletonThruPort { get; }
        IMTRLSingletonSetup SingletonSetup { get; }
    }
}
