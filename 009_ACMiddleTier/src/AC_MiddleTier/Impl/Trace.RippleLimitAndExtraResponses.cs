using System;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The ITrace members that no piece of Trace held: the max efficiency and S-parameter XY
    /// responses, the ripple limit controller with the ripple value, and whether the trace
    /// measures a transmission.
    /// </summary>
    internal partial class Trace
    {
        public IMaxEfficiencyResponse MaxEfficiency
        {
            get { return responseCollection[ResponseEnum.MaxEfficiency] as IMaxEfficiencyResponse; }
        }

        public ISXYResponse SXY
        {
            get { return responseCollection[ResponseEnum.SXY] as ISXYResponse; }
        }

        private IRippleLimitController rippleLimitController;
        public IRippleLimitController RippleLimitController
        {
            get { return rippleLimitController; }
            set { rippleLimitController = value; }
        }

        public event EventHandler<ThreeParamEventArgs<RippleValueEnum>> RippleValueEvent;

        /// <summary>The ripple value its ripple limit controller shows; each set is reported.</summary>
        public RippleValueEnum RippleValue
        {
            get { return rippleLimitController.RippleValue; }
            set
            {
                rippleLimitController.RippleValue = value;
                if (RippleValueEvent != null)
                {
                    RippleValueEvent(this, new ThreeParamEventArgs<RippleValueEnum>(value, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
                }
            }
        }

        /// <summary>A transmission measurement receives on another port than it drives.</summary>
        public bool InTransmissionMeasurement
        {
            get { return (uint)Response.DrivingPort != Response.ReceiverPort; }
        }
    }
}
