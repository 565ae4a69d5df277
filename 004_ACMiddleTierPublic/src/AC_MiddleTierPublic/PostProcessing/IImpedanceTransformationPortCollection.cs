/*
 * Declares a counted set of transformation ports indexed by port number, with a settable active
 * port and an event when it changes.
 */
using System;

namespace AC_MiddleTierPublic.PostProcessing
{
    public interface IImpedanceTransformationPortCollection
    {
        event EventHandler<OneParamEventArg<MTEnum.PortNumberEnum>> IsActivePortChangeEvent;

        int Count { get; }
        IImpedanceTransformationPort this[MTEnum.PortNumberEnum key] { get; }
        MTEnum.PortNumberEnum ActivePort { get; set; }
    }


}
