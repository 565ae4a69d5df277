/*
 * A SOLX calibration: per-port connectors, a waveguide kit id and its parameters, and a choice of
 * an S2P file for the thru.
 */
using System.Collections.Generic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ISolxCal : IRFCalBase
    {
        ISOLXCalPortCollection PortConnectors { get; }
        CalKitConst.SOLXWaveGuideKitId WaveGuideKitId { get; set; }
        ISOLXWaveGuideKit WaveGuideParams { get; }
        bool UseS2PThru { get; set; }
        void SetS2PThruConfig(bool useS2P, string strS2PFile);
        /// <summary>
        /// Both getters return through ref parameters rather than return values, and the point
        /// count is a double.
        /// </summary>
        void GetFrequencyList(ref List<double> freqList);
        void GetNumPoints(ref double numPoints);
    }
}
