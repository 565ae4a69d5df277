using System;


namespace AC_MiddleTierPublic
{
    /// <summary>
    /// Wrapper for the IO Handler
    /// </summary>
	public interface IHandler
	{
        #region Properties
        /// <summary>
        /// IO Hnadler Settings
        /// </summary>
    	IHandlerSettings HS { get; set; }

        /// <summary>
        /// Port A Output Number
        /// </summary>
        byte PortAOut { get; set; }

        /// <summary>
        /// Port B Output Number
        /// </summary>
        byte PortBOut { get; set; }

        /// <summary>
        /// Port C Output Number
        /// </summary>
        byte PortCOut { get; set; }

        /// <summary>
        /// Port D Output Number
        /// </summary>
        byte PortDOut { get; set; }

        /// <summary>
        /// Port E Output Number
        /// </summary>
        byte PortEOut { get; set; }

        /// <summary>
        /// Port F Output Number
        /// </summary>
        short PortFOut { get; set; }

        /// <summary>
        /// Status Output Number
        /// </summary>
        byte StatusOut { get; set; }

        /// <summary>
        /// True to enable the status, false to disable it
        /// </summary>
        bool PortAState { get; set; }
        /// <summary>
        /// Port B enable state.
        /// </summary>
        bool PortBState { get; set; }
        
        /// <summary>
        /// Port C Direction
        /// </summary>
        bool PortCDir { get; set; }
        
        /// <summary>
        /// Port D Direction
        /// </summary>
        bool PortDDir { get; set; }
        
        /// <summary>
        /// State of the Index line
        /// </summary>
        bool IndexOn { get; set; }

        /// <summary>
        /// State of the Ready to Trigger line
        /// </summary>
        bool RdyTrgOn { get; set; }

        /// <summary>
        /// Limit test status
        /// </summary>
        bool LmtTstOn { get; }
        
        /// <summary>
        /// Bool for setting the output to 1 or 0
        /// </summary>
        bool Output1 { get; set; }
        /// <summary>
        /// Second output bit.
        /// </summary>
        bool Output2 { get; set; }
        
        /// <summary>
        /// Bool for setting the Start/Stop state
        /// </summary>
        bool State { get; set; }

        /// <summary>
        /// End of Sweep type
        /// </summary>
        MTEnum.EoSType EOSSetting { get; }

        /// <summary>
        /// Used to set TestMode in HandlerScreen
        /// </summary>
        bool HandlerAvailable { get; }

        /// <summary>
        /// Used to set TestMode in HandlerScreen
        /// </summary>
        bool IsTestMode { get; set; }

        /// <summary>
        /// Index value
        /// </summary>
        bool IndexValue { get; }

        /// <summary>
        /// RTR value
        /// </summary>
        bool RTRValue { get; }

        /// <summary>
        /// Lim/PF value
        /// </summary>
        bool LimitPFValue { get; }
        #endregion

        #region Methods
        /// <summary>
        /// Subscribes to sweep for output bit changes
        /// </summary>
        /// <param name="subscribe">true to subscribe</param>
        void SubscribeSweep(bool subscribe);

        /// <summary>
        /// Shutdown the handler
        /// </summary>
        void Shutdown();

        /// <summary>
        /// Set the IO Handler defaults
        /// </summary>
        void SetToDefault();

        /// <summary>
        /// Loads a new channel in IO handler
        /// </summary>
        void LoadNewChanConfig(MTEnum.ChannelEnum channel);

        /// <summary>
        /// Recalls an IO Handler configutation from the specified path
        /// </summary>
        /// <param name="channel">the channel to emplace the config into</param>
        /// <param name="path">string of path</param>
        void RecallIOHandlerConfig(MTEnum.ChannelEnum channel, string path);

        /// <summary>
        /// Saves the IO Handle config to the specified channel and path
        /// </summary>
        /// <param name="chan">The channel to configure the IO handler</param>
        /// <param name="path">Path to save the configuration</param>
        void SaveIOHandlerConfig(MTEnum.ChannelEnum chan, string path);

        /// <summary>
        /// Reads the handler configuration from the given path
        /// </summary>
        /// <param name="path">Path on disk where the consfigurations are</param>
        /// <returns>IO Handler settings at the given path</returns>
        IHandlerSettings ReadHandlerConfig(string path);

        /// <summary>
        /// Sets the IO Handler Configuration at the specified channel
        /// </summary>
        /// <param name="channel">The channel to forced the IO Handler configuration into</param>
        /// <param name="settings">the IO handler configuration to force</param>
        /// <returns>True if the method succeeds</returns>
        bool SetIOHandlerConfig(MTEnum.ChannelEnum channel, IHandlerSettings settings);

        /// <summary>
        /// Gets the new type IO Handler Configuration
        /// </summary>
        /// <returns>The new type IO Handler Configuration</returns>
        IHandlerSettings GetNewConfig();

        /// <summary>
        /// Queries the IO bit
        /// </summary>
        /// <param name="bit">0 (PortA), 1(PortB), 2 (PortCu/TestMode), 3 (PortD), 4(Index), 5(RdyTrg), 6(Lim/PF), 7(TestModeEnabled)</param>
        bool QueryBit(uint bit);
        #endregion
	}
}
