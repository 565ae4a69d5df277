/*
 * Per-channel settings for one external source: settable active, flatness-cal, RF-on and start and
 * stop power values, with read-only source state, flat-cal existence and source details.
 */
namespace AC_MiddleTierPublic
{
    public interface IExternalSrcChanConfig
    {
        #region public Property

        bool IsActive { get; set; }
        bool SrcIsOn { get; }
        bool SrcFlatCalExist { get; }
        bool FlatnessCalActive { get; set; }
        IExternalSrc SrcInfo { get; }

        #endregion
        bool IsRFOn { get; set; }
        float StartPwr { get; set; }
        float StopPwr { get; set; }
        bool UseExtPwrList { get; }
    }
}
