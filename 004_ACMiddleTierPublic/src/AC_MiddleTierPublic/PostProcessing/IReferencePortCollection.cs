/*
 * Declares the contract for reference ports indexed by port number. One of them is marked active,
 * and changes to the active port are reported through an event.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic.Utilities;

namespace AC_MiddleTierPublic.PostProcessing
{
    /// <summary>
    /// Interface for reference port collection
    /// </summary>
    public interface IReferencePortCollection
    {
        /// <summary>
        /// The event carries the port number, so handlers can read it without querying
        /// ActiveReferencePort.
        /// </summary>
        event EventHandler<OneParamEventArg<MTEnum.PortNumberEnum>> IsActiveReferencePortChangeEvent;

        /// <summary>
        /// The indexer is read-only, so callers cannot replace a port's entry through this
        /// interface.
        /// </summary>
        IReferencePort this[MTEnum.PortNumberEnum key] { get; }

        MTEnum.PortNumberEnum ActiveReferencePort { get; set; }

        IEnumerator<IReferencePort> GetEnumerator();

        int Count { get; }
    }
}
