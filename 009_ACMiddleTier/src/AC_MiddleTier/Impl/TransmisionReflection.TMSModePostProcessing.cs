namespace AC_MiddleTier.Impl
{
    using AC_MiddleTier.Impl.PostProcessing;

    internal partial class TransmisionReflection
    {
        /// <summary>
        /// The channel's TrueMode stimulus post-processing block (TrueModeStimulus takes it from here).
        /// </summary>
        internal TMSModePostProcessing TMSModePostProcessing { get; set; }
    }
}
