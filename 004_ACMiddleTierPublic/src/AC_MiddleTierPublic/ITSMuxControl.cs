using System;

namespace AC_MiddleTierPublic
{
    /// <summary>
    /// 1. Configure Multiplexer up to 3 paths by guarding Auto Control
    /// </summary>
    /// <remarks>
    /// Couple rules -
    /// If Input one is High, then Driving path must be High
    /// If Input one is External, External is Disesabled and Switch tips back to auto control mode
    /// if External is enbaled, then the request on High & Low is ignored
    /// if output is directed to receiver, then its request on path is ignored, too
    /// </remarks>
    public interface ITSMuxControl
    {
        event EventHandler<OneParamEventArg<bool>> AutoEnabledChangeEvent;
        event EventHandler<OneParamEventArg<int>> ControlValChangeEvent;        
        bool AutoControlEnabled { get; set; }        
        /// <summary>
        /// Combined value of the enabled input and output paths.
        /// </summary>
        int BandControlValue { get; }
        bool HighBandInputEnabled { get; set; }
        bool HighBandOutputEnabled { get; set; }
        bool LowBandInputEnabled { get; set; }
        bool LowBandOutputEnabled { get; set; }
        /// <summary>
        /// Turning external on makes the high and low band requests be ignored.
        /// </summary>
        bool ExternalInputEnabled { get; set; }
        bool ExternalOutputEnabled { get; set; }
    }
}
