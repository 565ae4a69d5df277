/*
 * Payload for a marker event: a value of type T, the marker number, an active flag and the IMarker
 * object, on top of the channel and application from ThreeParamEventArgs<T>. The five constructors
 * fill fewer and fewer of these, and anything not passed keeps its default.
 */
namespace AC_MiddleTierPublic
{
    public class MarkerEventArgs<T> : ThreeParamEventArgs<T>
    {
        MTEnum.MarkerEnum markerNum;
        bool isActive;
        IMarker marker;

        public IMarker Marker
        {
            get { return marker; }
            internal set { marker = value; }
        }
        public bool IsActive
        {
            get { return isActive; }
            internal set { isActive = value; }
        }
        public MTEnum.MarkerEnum MarkerNum
        {
            get { return markerNum; }
            internal set { markerNum = value;}
        }
        public MarkerEventArgs(T arg1, MTEnum.MarkerEnum num, bool isActive, MTEnum.ChannelEnum arg2, MTEnum.ApplicationEnum arg3,IMarker mkr)
            :base(arg1,arg2,arg3)
        {
            this.MarkerNum = num;
            this.IsActive = isActive;
            this.Marker = mkr;
        }
        /// <summary>
        /// Sets IsActive to false explicitly, which is the value the field would hold anyway.
        /// </summary>
        public MarkerEventArgs(T arg1, MTEnum.MarkerEnum num, MTEnum.ChannelEnum arg2, MTEnum.ApplicationEnum arg3,IMarker mkr)
            :base(arg1,arg2,arg3)
        {
            this.MarkerNum = num;
            this.IsActive = false;
            this.Marker = mkr;
        }
        public MarkerEventArgs(T arg1, MTEnum.MarkerEnum num, bool isActive,IMarker mkr)
            :base(arg1)
        {
            this.MarkerNum = num;
            this.IsActive = isActive;
            this.Marker = mkr;
        }
        /// <summary>
        /// IsActive stays false and Marker stays null, so Marker must be checked before use;
        /// channel and application keep their zero values.
        /// </summary>
        public MarkerEventArgs(T arg1, MTEnum.MarkerEnum num)
            :base(arg1)
        {
            this.MarkerNum = num;
        }
        /// <summary>
        /// Only the value is set, and MarkerNum keeps the enum's zero value.
        /// </summary>
        public MarkerEventArgs(T arg1)
            :base(arg1)
        {
        }
    } 
}
