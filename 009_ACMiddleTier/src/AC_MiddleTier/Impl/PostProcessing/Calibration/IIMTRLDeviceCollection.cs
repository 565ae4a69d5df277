using System.Collections.Generic;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    /// <summary>
    /// Groups the multiline calibration devices that belong to one channel.
    /// </summary>
    interface IIMTRLDeviceCollection
    {
        /// <summary>
        /// A list of MTRL devices
        /// </summary>
        List<IMTRLDevice> MtrlDevices
        {
            // The list itself can be replaced through the setter, so callers should not keep a
            // reference to an earlier list.
            get;
            set;
        }

        /// <summary>
        /// The channel number
        /// </summary>
        AC_MiddleTierPublic.MTEnum.ChannelEnum ChanNum { get;  }
    }
}
