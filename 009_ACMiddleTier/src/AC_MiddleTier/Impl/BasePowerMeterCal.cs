using System;

using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Base of the hardware cals that read a power meter (flatness, linear power …): the port
    /// and channel the cal is performed on, whether the channel is in its power cal state, and
    /// the power meter errors reported to the client.
    /// </summary>
    [Serializable]
    internal abstract class BasePowerMeterCal : BaseHardwareCal
    {
        [field: NonSerialized]
        public event EventHandler<TwoParamEventArgs<MTEnum.PowerMeterError, MTEnum.DisplayInfoType>> PowerMeterErrorEvent;

        protected BasePowerMeterCal(IIHardwareCalController ctrl, MTEnum.PortNumberEnum port, MTEnum.ChannelEnum channel)
            : base(ctrl)
        {
            CurrentPortPerform = port;
            CurrentChannelPerform = channel;
        }

        public MTEnum.PortNumberEnum CurrentPortPerform { get; set; }

        public MTEnum.ChannelEnum CurrentChannelPerform { get; set; }

        internal bool InPowerCalState { get; set; }

        /// <summary>
        /// The access point of the channel the cal is performed on.
        /// </summary>
        internal IIApplicationAccessPoint ChannelComponents
        {
            get { return ActionsCollection.Instance[CurrentChannelPerform].ActiveAppActionObj.ChannelComponents; }
        }

        internal void InformPowerMeterErrors(MTEnum.PowerMeterError error, MTEnum.DisplayInfoType type)
        {
            if (PowerMeterErrorEvent != null)
            {
                PowerMeterErrorEvent(this, new TwoParamEventArgs<MTEnum.PowerMeterError, MTEnum.DisplayInfoType>(error, type));
            }
        }
    }
}
