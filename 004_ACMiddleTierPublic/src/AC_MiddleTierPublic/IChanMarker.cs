/*
 * Declares the per-channel marker contract. Each trace's markers are reached as an
 * IMarkerCollection, either through the indexer or by enumerating. Channel-wide settings control
 * how markers behave across those traces: Couple decides whether turning markers on or off spreads
 * to every trace, CoupleSearchRange decides whether search ranges are shared, and
 * DisplayMarkerAndReadout shows or hides them. Each setting raises its own change event with
 * ThreeParamEventArgs<bool>, and the methods act on the traces of the channel as a group.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace AC_MiddleTierPublic
{
    /*---------------------------------------------------------------------
    Interface Name      : IChanMarker
    Description         : <summary>This is a public type definition (contract) of the interface IChanMarker.
                          It specifies the properties for configuring and using the marker on the instrument.
    </summary>
    Member Functions    : 
                        : 1) TurnOffAllMarkersInChannel() :void - This method turns off all the markers
                                                                  in the channel.
                        : 2) ApplyActiveTraceSearchRangeToAllTraces() : void - This method applies the active
                                                                               trace's marker search range
                                                                               to the other traces whose search
                                                                               ranges are coupled.
                        : 3) SetAllMarkerOnOrOff(bool on) : void - This method takes care for coupling or
                                                                   decoupling markers' turn on status between
                                                                   different traces.
    Public Members      : 
                        : 1) Indexer[] : IMarkerCollection: Returns the marker collectio of a designated trace.
                        : 2) Couple: bool - Couples/decouples markers on/off state between traces.
                        : 3) CoupleSearchRange : bool - Couples/decouples the search range for markers between traces.
                                                          search ranges when the marker is turned off.
                        : 4) DisplayMarkerAndReadout: bool - Displays/hides the markers and readout.
    Events              : 
                        : 1) CoupleMarkerChangeEvent:Notifies user when Couple is changed.
                        : 2) DisplayMarkerAndReadoutChangeEvent: Notifies user when DisplayMarkerAndReadout
                           is changed.
                        : 3) CoupleMarkerSearchRangeChangeEvent: Notifies user when CoupleMarkerSearchRange
                           is changed.
    Constructor         : None
    Modification History: 
    -----------------------------------------------------------------------*/
    public interface IChanMarker
    {
        event System.EventHandler<ThreeParamEventArgs<bool>> CoupleMarkerChangeEvent;
        event System.EventHandler<ThreeParamEventArgs<bool>> DisplayMarkerAndReadoutChangeEvent;
        event System.EventHandler<ThreeParamEventArgs<bool>> CoupleMarkerSearchRangeChangeEvent;
 
        /// <summary>
        /// The indexer is keyed by MTEnum.TraceEnum, so only traces named in that enum can be
        /// looked up, and the result is the trace's whole marker collection rather than a single
        /// marker.
        /// </summary>
        IMarkerCollection this[MTEnum.TraceEnum key] { get;}
        /// <summary>
        /// When true, turning markers on or off applies across traces; see SetAllMarkerOnOrOff.
        /// </summary>
        bool Couple { get; set;}
        /// <summary>
        /// This setting governs which traces ApplyActiveTraceSearchRangeToAllTraces will update.
        /// </summary>
        bool CoupleSearchRange { get; set;}         
        bool DisplayMarkerAndReadout { get; set;}

        /// <summary>
        /// GetEnumerator is declared without implementing IEnumerable, which is still enough for
        /// foreach, because C# only needs a matching GetEnumerator method.
        /// </summary>
        IEnumerator<IMarkerCollection> GetEnumerator();

        /// <summary>
        /// This acts on every trace in the channel, unlike SetAllMarkerOnOrOff, whose reach depends
        /// on Couple.
        /// </summary>
        void TurnOffAllMarkersInChannel();
        /// <summary>
        /// Copies the active trace's search range only to traces whose ranges are coupled.
        /// </summary>
        void ApplyActiveTraceSearchRangeToAllTraces();    
        void SetAllMarkerOnOrOff(bool on);        
    }
}
