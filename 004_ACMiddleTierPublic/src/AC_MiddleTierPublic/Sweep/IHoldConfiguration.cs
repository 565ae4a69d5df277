namespace AC_MiddleTierPublic.Sweep
{
    /// <summary>
    /// Hold control across channels; the indexer gives each channel's own hold.
    /// </summary>
    public interface IHoldConfiguration
    {
        IHoldCondition HoldCondition { get; }//Same for all chs when prplus set to RF on
        MTEnum.HoldFunctionEnum Function { get; }
        /// <summary>
        /// The AllChannels calls apply the matching IHold action to every channel.
        /// </summary>
        void HoldAllChannels();
        void RestartAllChannels();
        void ContinuosAllChannels();
        void SingleSweepHoldAllChannels();
        IHold this[MTEnum.ChannelEnum key] { get; set; }
    }
}
