/*
 * A BasicLimitController that differs only in the data it tests against. It is the lower
 * controller inside DualTraceLimitController, and it tests the trace's imaginary values.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    [Serializable]
    internal class LowerTraceLimitController : BasicLimitController
    {
        internal LowerTraceLimitController()
            : base()
        {
        }
        internal LowerTraceLimitController(Trace hostTrace, IIApplicationAccessPoint channelComponent)
            : base(hostTrace, channelComponent)
        {
        }
        internal LowerTraceLimitController(System.Runtime.Serialization.SerializationInfo info,
                                    System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info,
                                    System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
        }

        /// <summary>
        /// Every branch of the switch reassigns dataSource, so the result is ImagValue when the
        /// trace buffer is FinalDataEnum.both and null in every other case.
        /// </summary>
        protected override List<float> SwithTestDataSource()
        {
            List<float> dataSource = HostTrace.FinalData.RealValues;
            LimitControllerImp.FinalDataEnum dataEnum = GetTracePointBuffer(HostTrace as Trace);
            switch (dataEnum)
            {
                case FinalDataEnum.both:
                    dataSource = HostTrace.FinalData.ImagValue;
                    break;
                default:
                    dataSource = null;
                    break;

            }
            return dataSource;
        }
    }
}
