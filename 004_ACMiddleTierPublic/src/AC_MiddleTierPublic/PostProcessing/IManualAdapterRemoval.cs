/*
 * Declares adapter removal settings: a read-only electrical length with a change event, adaptor
 * file paths for two ports, settable first and second ports and a selected transmission port.
 */
using System;

namespace AC_MiddleTierPublic.PostProcessing
{
    public interface IManualAdapterRemoval
    {
        event EventHandler<OneParamEventArg<double>> ElectricalLengthChangeEvent;

        double ElectricalLength { get; }

        string AdaptorOnPortXPathName { get; }

        string AdaptorOnPortYPathName { get; }


        MTEnum.PortNumberEnum FirstPort
        {
            get;
            set;
        }

        MTEnum.PortNumberEnum SecondPort
        {
            get;
            set;
        }

        MTEnum.TransmissionPort SelectedPort { get; }


    }
}
