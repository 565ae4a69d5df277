/*
 * Supplies a ripple limit controller for a lower trace that differs from its parent only in which
 * data its ripple test reads. Construction and serialization pass through to the base class
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Runtime;
using System.Runtime.Serialization;
using System.Runtime.Versioning;
using System.Diagnostics;


namespace AC_MiddleTier.Impl
{
    #region Class
    [Serializable]
    internal class LowerTraceRippleLimitController : BasicRippleLimitController
    {
        #region Constructor & destructor
        internal LowerTraceRippleLimitController()
            : base()
        { 
        }

        internal LowerTraceRippleLimitController(Trace hostTrace, IIApplicationAccessPoint channelComponent)
            : base(hostTrace, channelComponent)
        {
        }
        #endregion

        #region IDeserializationCallback Members
        internal LowerTraceRippleLimitController(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }

        #endregion

        #region Override Function
        /// <summary>
        /// Chooses test data by the trace's point buffer mode: when the mode is both, the trace's
        /// imaginary values are returned, and for any other mode the result is null. The initial
        /// RealValues assignment is always replaced by the switch, so callers can receive null
        /// here.
        /// </summary>
        protected override List<float> SwithTestDataSource()
        {
            List<float> retData = HostTrace.FinalData.RealValues;

            FinalDataEnum tracePointMode = GetTracePointBuffer(HostTrace as Trace);

            switch (tracePointMode)
            {
                case FinalDataEnum.both:
                    retData = HostTrace.FinalData.ImagValue;
                    break;

                default:
                    retData = null;
                    break;
            }

            return retData;

        }
        #endregion
    }
    #endregion

    
}
