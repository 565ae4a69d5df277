namespace AC_MiddleTierPublic
{
    /// <summary>
    /// Records how a memory trace was saved so it can be recalled the same way.
    /// </summary>
    public interface ISMCMemorySetup
    {
        bool SavedWithSMC { get; }// if save trace is SMC or not
        bool IsSMCSpecialHandlingModeDuringSave { get; }// if SMC use is allowed during save
        double PeakCenter { get; }// in Hz
        double StartRange { get; }// in Hz
    }
}
