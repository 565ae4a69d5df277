using System;
using AC_IntCommonInterfaces;
using AC_MiddleTierPublic;
using RalleRa;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The system's power meter access (SystemControl.PowerMeterControl): reports which meter the
    /// DSP sees and passes the DSP's power meter errors on to the clients.
    /// </summary>
    internal class PowerMeter : MTObjectsWithSystemControl, IPowerMeter
    {
        private EventHandler<TwoParamEventArgs<MTEnum.PowerMeterError, MTEnum.DisplayInfoType>> powerMeterErrorEvent;
        private ParseDisplayInfo connectedUtil = null;

        public PowerMeter(SystemControl sysCtrl)
            : base(sysCtrl)
        {
        }

        public event EventHandler<TwoParamEventArgs<MTEnum.PowerMeterError, MTEnum.DisplayInfoType>> PowerMeterErrorEvent
        {
            add { this.powerMeterErrorEvent += value; }
            remove { this.powerMeterErrorEvent -= value; }
        }

        /// <summary>
        /// Hooks the power meter errors that the display info parser decodes from the DSP. Called
        /// each time SystemControl gets its display info parser; a parser is hooked once, and a
        /// replaced one is unhooked.
        /// </summary>
        internal void ConnectEvent()
        {
            ParseDisplayInfo util = SysCtrl.DisplayInfoUtil;
            if (util == connectedUtil)
                return;
            if (connectedUtil != null)
                connectedUtil.PowerMeterErrorEvent -= DisplayInfoUtil_PowerMeterErrorEvent;
            if (util != null)
                util.PowerMeterErrorEvent += DisplayInfoUtil_PowerMeterErrorEvent;
            connectedUtil = util;
        }

        private void DisplayInfoUtil_PowerMeterErrorEvent(object sender, TwoParamEventArgs<MTEnum.PowerMeterError, MTEnum.DisplayInfoType> e)
        {
            if (powerMeterErrorEvent != null)
                powerMeterErrorEvent(this, e);
        }

        /// <summary>
        /// Asks the DSP which power meter is attached. Simulation mode has no meter.
        /// </summary>
        public MTEnum.PowerMeterTypeEnum GetPowerMeterType()
        {
            if (SysCtrl.IsSimulationMode)
                return MTEnum.PowerMeterTypeEnum.NoMeter;

            IDspChannel anyChannel = SysCtrl.HamClass.DspChannelCollection.GetChannel((int)DspConst.DSP_CHANNELS.DIF_SVR);
            DspConst.POWER_METER_TYPE meterType = DspConst.POWER_METER_TYPE.OTHER_POWER_METER;
            DspConst.STATUS_TYPE status = anyChannel.Query.GetPowerMeterType(ref meterType);
            if (status != DspConst.STATUS_TYPE.SDD_SUCCESS)
                return MTEnum.PowerMeterTypeEnum.NoMeter;

            switch (meterType)
            {
                case DspConst.POWER_METER_TYPE.RENDALOR_POWER_METER_ONE_SENSOR:
                    return MTEnum.PowerMeterTypeEnum.RendalorOneSensor;
                case DspConst.POWER_METER_TYPE.RENDALOR_POWER_METER_TWO_SENSORS:
                    return MTEnum.PowerMeterTypeEnum.RendalorTwoSensors;
                default:
                    return MTEnum.PowerMeterTypeEnum.OtherPowerMeter;
            }
        }

        /// <summary>
        /// Reports whether a power meter answers the DSP and which type it is. The DSP query
        /// covers the attached meter as a whole, so the bus address and selection the caller
        /// probes do not narrow it. Simulation mode has no meter.
        /// </summary>
        public MTEnum.SuccessFailStatus GetMeterStatus(uint address, uint selection, out MTEnum.PowerMeterTypeEnum meterType)
        {
            meterType = GetPowerMeterType();
            return meterType == MTEnum.PowerMeterTypeEnum.NoMeter ? MTEnum.SuccessFailStatus.Fail : MTEnum.SuccessFailStatus.Success;
        }
    }
}
