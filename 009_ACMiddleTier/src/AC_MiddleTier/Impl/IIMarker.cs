/*
 * Exposes a marker's number, owning collection and system control, its position and delta
 * position, and the data values read at it. That includes the upper and lower values and their
 * delta reference counterparts.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.ActionClass;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The Marker members its callers use through this interface.
    /// </summary>
    internal interface IIMarker
    {
        MTEnum.MarkerEnum MarkerNum { get; set; }
        IIMarkerCollection Parent { get; set; }
        ISystemControl SysCtrl { get; }
        float MarkerLCValue { get; set; }
        /// <summary>
        /// GetMarkerPosition is read-only, next to the settable MarkerPosition.
        /// </summary>
        double GetMarkerPosition { get; }
        double MarkerPosition { get; set; }
        double DeltaMarkerPosition { get; set; }
        Single UpperMarkerValue { get; set; }
        Single LowerMarkerValue { get; set; }
        bool IsActive { get; }
        Single MarkerDataPointValue { get; set; }
        /// <summary>
        /// Both delta reference values can only be read through this interface.
        /// </summary>
        float DeltaRefLowerMarkerValue { get; }
        float DeltaRefUpperMarkerValue { get; }
        float DeltaMarkerDataPointValue { get; set; }
        float DeltaMarkerDisplayIndexValue { get; set; }
        float MarkerDisplayIndexValue { get; set; }
    }
}
