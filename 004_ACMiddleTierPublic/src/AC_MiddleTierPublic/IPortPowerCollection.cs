using System;
using System.Collections.Generic;

namespace AC_MiddleTierPublic
{
    /// <summary>
    /// Power settings of all ports; CouplePwrItems makes a change apply to every port.
    /// </summary>
    public interface IPortPowerCollection
    {
        event EventHandler<ThreeParamEventArgs<bool>> CouplePowerItemsChangeEvent;
        event EventHandler<PortRelatedParamEventArgs<float>> PortEffectivePowerEvent;
        event EventHandler<PortRelatedParamEventArgs<float>> PortSlopeEvent;
        event EventHandler<PortRelatedParamEventArgs<float>> PortSourcePowerEvent;
        event EventHandler<ThreeParamEventArgs<bool>> PortSlopeModeEvent;
        event EventHandler<PortRelatedParamEventArgs<bool>> PortFlatnessCalModeEvent;

        
        bool IsPowerSlopeOn { set; get; }
        IPortPower this[MTEnum.PortNumberEnum key] { get; set; }
        bool CouplePwrItems { get; set; }
        IEnumerator<IPortPower> GetEnumerator(); // does not need property name (powerPortIteraotr)

        
        /// <summary>
        /// Port selected for power calibration.
        /// </summary>
        MTEnum.PortNumberEnum CurrentPortNum { get; set; }
        IPortPower CurrentPort { get; }
        /// <summary>
        /// Returns false if the file cannot be loaded.
        /// </summary>
        bool LoadFlatnessCal(string filename);


        /// <summary>
        /// notify others that current port are changed for power calibration.
        /// PortNumberEnum.Unknown: means both port1 and port2 are going to be calibrated
        /// PortNumberEnum.Port1: means port1 is going to be calibrated
        /// PortNumberEnum.Port2: means port2 is going to be calibrated
        /// bool: reserved parameter. OS recognize the event as a delegate, it demands 3 parameters at least.
        /// </summary>
        event EventHandler<ThreeParamEventArgs<MTEnum.PortNumberEnum>> CurrentPortChangeEvent;
        event EventHandler<OneParamEventArg<int>> RFCombinerStateMismatchCalFileEvent;
    }
}
