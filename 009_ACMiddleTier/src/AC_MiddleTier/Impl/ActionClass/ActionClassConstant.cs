namespace AC_MiddleTier.Impl.ActionClass
{
    /// <summary>
    /// Limits the action classes share.
    /// </summary>
    internal static class ActionClassConstant
    {
        /// <summary>
        /// When a channel's buffers shrink by at least this many points, the freed buffers are
        /// collected at once (ConfigDataBuffers).
        /// </summary>
        public const long MaxPointFloodLimit = 10000;
    }

    /// <summary>
    /// The CW flags of the multiple-source equation data sent to the DSP: one bit each for
    /// source 1, source 2 and the receiver.
    /// </summary>
    internal enum MultiSourceMask : ushort
    {
        MS_MASK_SRC1_CW_FLAG = 0x1,
        MS_MASK_SRC2_CW_FLAG = 0x2,
        MS_MASK_RECEIVER_CW_FLAG = 0x4,
    }
}
