using System;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Members of Trace that only the whole-class version (Trace.WholeClassRepeat.cs, left out)
    /// held and that ITrace and the kept pieces need.
    /// </summary>
    internal partial class Trace
    {
        private GroupDelayOrderTypeEnum groupDelayOrder = GroupDelayOrderTypeEnum.GroupDelayAfterSmoothing;
        private TraceEnum coupledTraceNum;

        public TraceEnum CoupledTraceNum
        {
            get { return coupledTraceNum; }
            set { coupledTraceNum = value; }
        }

        /// <summary>
        /// Null when either ActionClass or its ChannelComponents is null.
        /// </summary>
        public ISystemControl SysCtrl
        {
            get { return this.ActionClass == null ? null : (this.ActionClass.ChannelComponents == null ? null : this.ActionClass.ChannelComponents.SysControl); }
        }
    }
}
