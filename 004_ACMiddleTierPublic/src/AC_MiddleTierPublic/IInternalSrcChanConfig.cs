/*
 * Per-channel settings for one internal source: the same first five members as
 * IExternalSrcChanConfig, plus an auto flag and an IntSrcStateEnum state.
 */
namespace AC_MiddleTierPublic
{
    public interface IInternalSrcChanConfig
    {
        #region public Property

        bool IsActive { get; set; }
        bool SrcIsOn { get; }
        bool SrcFlatCalExist { get; }
        bool FlatnessCalActive { get; set; }
        IInternalSrc SrcInfo { get; }
        bool IsAuto { get; set; }

        #endregion
        MTEnum.IntSrcStateEnum IntSrcState { get; set; }
    }
}
