/*
 * Adds a table on/off switch, its change event and a channel-marker enumerator to the
 * channel-keyed IMarkerTable indexer.
 */
using System;
using System.Collections.Generic;

namespace AC_MiddleTierPublic
{
    public interface IMarkerController : IMarkerTable
    {
        event EventHandler<OneParamEventArg<bool>> MarkerTableChangeEvent;
        bool MarkerTable { get; set; } // table on or off
        IEnumerator<IChanMarker> GetEnumerator();
    }
}
