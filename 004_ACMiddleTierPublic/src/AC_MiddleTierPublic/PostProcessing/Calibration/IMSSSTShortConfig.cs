/*
 * Declares the settings of one short standard: its waveguide kit and that kit's parameters, the
 * offset-short choice, a line loss with a reference frequency, and the connector, plus a connector
 * id kept per line type.
 */
using System;
using System.Collections.Generic;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface IMSSSTShortConfig
    {
        CalKitConst.SSSTWaveGuideKitId WaveGuideKitId { get; set; }
        ISSSTWaveGuideKit WaveGuideParams { get; }
        OffsetShortType ShortSelection { get; set; }
        void UpdateConnectors(LineType type);
        double OtherOffsetLength { get; set; }
        double LineLoss { get; set; }
        double RefFrequency { get; set; }
        ISSSTConnector Connector { get; set; }
        /// <summary>
        /// ShortNum has no setter, so which short this configuration describes is fixed by the
        /// implementing class.
        /// </summary>
        MSSSShortNum ShortNum { get; }
        /// <summary>
        /// The connector kept for each line type, so switching the line type restores it.
        /// </summary>
        CalKitConst.SSSTConnectorId CoaxConnectorId { get; }
        CalKitConst.SSSTConnectorId MicrostripConnectorId { get; }
    }
}
