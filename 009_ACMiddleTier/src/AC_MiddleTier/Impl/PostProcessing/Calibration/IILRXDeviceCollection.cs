using System.Collections.Generic;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    using AC_MiddleTierPublic;
    using static AC_MiddleTierPublic.MTEnum;
    using AC_MiddleTierPublic.PostProcessing.Calibration;

    /// <summary>
    /// Collection of LRX devices for one channel; each device has its own cal action instance and
    /// shares the same action flags.
    /// </summary>
    internal interface IILRXDeviceCollection
    {

        ChannelEnum ChanNum
        {
            get;
        }

        List<AC_MiddleTierPublic.PostProcessing.Calibration.ILRXDevice> LrxDevices
        {
            get;
            set;
        }

        /// <summary>
        /// each lrx device should has their own calAction instance, and share the same action Flag
        /// Although this function is not really used, this function is prepared for future use.
        /// </summary>
        /// <param name="flag"></param>
        void SetCalActions(CalActionBitField.ActionFlag flag);
    }
}
