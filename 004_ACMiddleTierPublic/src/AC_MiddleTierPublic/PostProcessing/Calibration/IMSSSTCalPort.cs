/*
 * Declares the settings of one calibration port: its PortNumberEnum, how many shorts it uses with
 * their definitions keyed by uint, match and optimal-length switches, match data and two display
 * flags. Both change events pass the new bool together with the port number, so one handler can
 * serve every port.
 */
using System;
using System.Collections.Generic;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface IMSSSTCalPort : ICalPort
    {
        PortNumberEnum PortID { get; }
        uint NumberOfShorts { get; set; }
        bool UseMatch { get; set; }
        bool UseOptimalLength { get; set; }
        IMSSSTMatchModel MatchInfo { get; }
        IDictionary<uint, IMSSSTShortConfig> ShortsDefinition { get; }
        bool DisplayLSQNotGood { get; set; }
        bool DisplayCalConditionsIsLarge { get; set; }
        event EventHandler<TwoParamEventArgs<bool, PortNumberEnum>> UseMatchChangedEvent;
        event EventHandler<TwoParamEventArgs<bool, PortNumberEnum>> UseOptimalLengthChangedEvent;
        void ClearDisplayConditions();
    }
}
