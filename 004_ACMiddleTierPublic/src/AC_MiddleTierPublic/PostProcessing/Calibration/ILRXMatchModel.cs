using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    /// <summary>
    /// Match standards held per port, and which match type ALRM uses.
    /// </summary>
    public interface ILRXMatchModel
    {
        MTEnum.LRXMatchType MatchUseInALRM { get; set; }
        ILoadModelCollection Matches { get; set; }
    }
}
