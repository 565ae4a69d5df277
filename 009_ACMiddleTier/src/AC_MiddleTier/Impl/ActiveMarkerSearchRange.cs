/*
 * Presents a marker search range that follows the parent marker collection's active marker. The
 * StartPosition, StopPosition, StartDataPointValue and StopDataPointValue getters read from the
 * active marker, cast to Marker, when one exists, and otherwise from the collection's own
 * SearchRange. The data-point value setters are routed the same way. The position setters and
 * ApplySearchRange always use the collection's SearchRange. Channel, trace and active-marker
 * number are read from the parent on every access rather than stored.
 */
using System;
using System.Runtime.Serialization;

using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.ActionClass;

namespace AC_MiddleTier.Impl
{
    [Serializable()]
    class ActiveMarkerSearchRange : IMarkerSearchRange, ISerializable
    {
        #region Variables
        /// <summary>
        /// Every property dereferences this field, and the constructor accepts null without
        /// checking, so a parent must be assigned before any member is read.
        /// </summary>
        private IIMarkerCollection parent;
        IIApplicationAccessPoint accessPoint;
        #endregion

        #region Events
        public event EventHandler<ThreeParamEventArgs<MTEnum.MarkerSearchRangeEnum>> SearchRangeChangeEvent;
        public event EventHandler<ThreeParamEventArgs<bool>> ApplySearchRangeChangeEvent;
        #endregion
        internal ActiveMarkerSearchRange(IIMarkerCollection parent)
		{
            this.parent = parent;
		}

        #region Properties
        public IIMarkerCollection Parent
        {
            get
            {
                return parent;
            }
            set
            {
                parent = value;
            }
        }

        IIApplicationAccessPoint AccessPoint
        {
            get
            {
                if (accessPoint == null)
                {
                    // The access point is resolved from ActionsCollection for the parent's current
                    // channel on first read and then cached, so a later change of the parent's
                    // channel does not refresh it.
                    accessPoint = ActionsCollection.Instance[ChanNum].ActiveAppActionObj.ChannelComponents;
                }
                return accessPoint;
            }
        }

        MTEnum.MarkerEnum ActiveMarkerNum
        {
            get
            {
                return parent.ActiveMarkerNum;
            }
        }

        internal MTEnum.ChannelEnum ChanNum
        {
            get
            {
                return parent.ChanNum;
            }
        }

        internal MTEnum.TraceEnum TraceNum
        {
            get
            {
                return parent.TraceNum;
            }
        }
        /// <summary>
        /// Passes straight through to the collection's SearchRange, whether or not a marker is
        /// active.
        /// </summary>
        public Boolean ApplySearchRange
        {
            get
            {
                return parent.SearchRange.ApplySearchRange;
            }
            set
            {
                parent.SearchRange.ApplySearchRange = value;
            }
        }
        /// <summary>
        /// Reads and writes are asymmetric: with an active marker the getter returns the marker's
        /// value, but the setter still writes the collection range, so a written value may not be
        /// what the next read returns.
        /// </summary>
        public double StartPosition
        {
            get
            {
                // ActiveMarker must be a Marker instance, because any other IMarker implementation
                // makes this cast throw.
                if (Parent.ActiveMarker != null)
                    return ((Marker)Parent.ActiveMarker).GetAppropriateStartPositionForSearchRange();
                else
                    return Parent.SearchRange.StartPosition;
                
            }
            set
            {
                Parent.SearchRange.StartPosition = value;
            }
        }
        public double StopPosition
        {
            get
            {
                if (Parent.ActiveMarker != null)
                    return ((Marker)Parent.ActiveMarker).GetAppropriateStopPositionForSearchRange();
                else
                    return Parent.SearchRange.StopPosition ;
                
            }
            set
            {
                Parent.SearchRange.StopPosition = value;
            }
        }
        public float StartDataPointValue
        {
            get
            {
                if (Parent.ActiveMarker != null)
                    return ((Marker)Parent.ActiveMarker).GetAppropriateStartPointValueForSearchRange();
                else
                    return Parent.SearchRange.StartDataPointValue;
                
            }
            set
            {
                // Unlike the position setters, the value follows the same route as the getter, so
                // a write is seen by the next read.
                if (Parent.ActiveMarker != null)
                    ((Marker)Parent.ActiveMarker).SetAppropriateStartPointValueForSearchRange(value);
                else
                    Parent.SearchRange.StartDataPointValue = value;                
            }
        }
        public float StopDataPointValue
        {
            get
            {
                if (Parent.ActiveMarker != null)
                    return ((Marker)Parent.ActiveMarker).GetAppropriateStopPointValueForSearchRange();
                else
                    return Parent.SearchRange.StopDataPointValue;
                
            }
            set
            {
                if (Parent.ActiveMarker != null)
                    ((Marker)Parent.ActiveMarker).SetAppropriateStopPointValueForSearchRange(value);
                else
                    Parent.SearchRange.StopDataPointValue = value;
            }
        }
        
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            throw new NotSupportedException();
        }
        #endregion


        public event EventHandler<OneParamEventArg<MTEnum.MarkerSearchRangeEnum>> MouseDownEvent;

        /// <summary>Tells the listeners which range edge the mouse is dragging.</summary>
        public void OnMouseDown(MTEnum.MarkerSearchRangeEnum msRange)
        {
            // The null check makes the call a no-op when there are no subscribers.
            if (MouseDownEvent != null)
            {
                MouseDownEvent(this, new OneParamEventArg<MTEnum.MarkerSearchRangeEnum>(msRange));
            }
        }
    }
}
