/*
 * Declares one normalization cal: receiver type, driving and receiver ports, frequency range and
 * list, coefficient lists, the effective powers used, status, version and a settable apply flag.
 */
using System.Collections.Generic;

using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic
{
    public interface INormalizationCAL
    {
        MTEnum.MeasChannelEnum ReceiverType { get; }
        bool IsCalExist { get; }
        double CalStartFreq { get; }
        double CalStopFreq { get; }
        int CalNumFreq { get; }       
        MTEnum.PortNumberEnum CalDrivingPort { get; }
        MTEnum.PortNumberEnum CalReceiverPort { get; }
	    IHardwareCalStatus Status { get; }      
        List<double> CalFreqList { get; }
        List<float> CalCoeffList { get; }
        List<float> CurrentCoefficientsList { get; }
        /// <summary>
        /// CalEffPwrUsed is a float list kept next to CalCoeffList and CalFreqList.
        /// </summary>
        List<float> CalEffPwrUsed { get; }
        uint CalVersionNum { get; }
        bool IsApply { get; set; }
    }
}
