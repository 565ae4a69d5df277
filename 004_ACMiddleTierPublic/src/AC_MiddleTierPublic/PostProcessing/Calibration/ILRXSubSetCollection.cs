/*
 * LRX subsets keyed by CalNum, plus one shared singleton setup. Setters cover whether cal B is
 * used, cal A's port, the three-port cal type and ports, and the mTRL port swap.
 */
using System.Collections.Generic;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ILRXSubSetCollection
    {
        ILRXSubSet this[MTEnum.CalNum key] { get; }

        ILRXSingletonSetup SingletonSetup { get;  }

        IEnumerator<ILRXSubSet> GetEnumerator();
        int Count { get; }

        /// <summary>
        /// The matching properties are read-only, so changes to these settings go through these
        /// calls.
        /// </summary>
        void SetCalBIsUsed(bool val);

        void SetCalAPort(MTEnum.TransmissionPort port);

        void SetThreePortCalType(MTEnum.LRXThreePortCalType type);

        void SetThreePortSingleEndedPort(MTEnum.PortNumberEnum port);

        void SetCalBPortForThreePortTwoLRL(MTEnum.TransmissionPort port);

        MTEnum.LRXThreePortCalType ThreePortCalType { get; }

        MTEnum.PortNumberEnum ThreePortSingleEndedPort { get; }

        MTEnum.TransmissionPort CalBPortForThreePortTwoLRL { get; }

        MTEnum.TransmissionPort ThreePortSingletonThruPort { get; }
        
        /// <summary>
        /// GetLRXSubSet and the indexer both look up a subset by CalNum.
        /// </summary>
        MTEnum.CalPort GetCalPort();
        ILRXSubSet GetLRXSubSet(MTEnum.CalNum calNum);
        MTEnum.LRXmTRLSwapCalPorts SwapPortConfig { get; set; }
        /// <summary>
        /// The single-ended port of a three-port singleton cal, with the transmission path of cal A.
        /// </summary>
        void SetThreePortSingleEndedPort(MTEnum.PortNumberEnum port, MTEnum.TransmissionPort t);
    }
}
