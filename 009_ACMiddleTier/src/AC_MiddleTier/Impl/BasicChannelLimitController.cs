/*
 * A concrete, serializable channel limit controller that adds only constructors to its abstract
 * base. Its list of limit controllers, serialization and limit handling all come from the base.
 * The constructor that takes a trace collection rejects null, then assigns it, which rebuilds the
 * base's per-trace list of limit controllers.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
	/// <summary>
	///Owned by Channel and ChannelAcesspoint. 
	///Used by getting and setting the parameters.
	/// </summary>
    [Serializable]
    class BasicChannelLimitController : ChannelLimitController, AC_MiddleTierPublic.IChannelLimitController
    {
        internal BasicChannelLimitController()
        {
        }
        internal BasicChannelLimitController(TraceCollection traceCollection)
        {
            if (traceCollection == null)
                throw new Exception("Null ITraceCollection object input ");
            this.TraceCollection = traceCollection;
        }
        internal BasicChannelLimitController(Channel channel, ChannelAccessPoint channelAccessPoint, String fileStreamPath)
        {
        }
        protected BasicChannelLimitController(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        /// <summary>
        /// Hides the base GetObjectData with new rather than overriding it, and only delegates to
        /// it, so the limit controller list is the only data written.
        /// </summary>
        public new void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }        
    }
}
