/*
 * Read-only view of one external source keyed by ExtSrcEnum: address, frequency and power limits,
 * model, point limit and on state. QueryExtSrcInfo is its only call, and SrcPowerConfig leads to
 * the power level and flatness calibration.
 */
namespace AC_MiddleTierPublic
{
    public interface IExternalSrc
    {
        #region public Property

        MTEnum.ExtSrcEnum SrcNum { get; }
        int Address { get; }
        double HighFreq { get; }
        double LowFreq { get; }
        bool IsOn { get; }
        string ModelStr { get; }
        int MaxPtsAllowForSrc { get; }
        float VerID { get; }
        float LowPwr { get; }
        float HighPwr { get; }
        MTEnum.QueryStatus LastQueryStatus { get; }
        IExternalSrcPower SrcPowerConfig { get; }

        #endregion

        #region public Method

        void QueryExtSrcInfo();

        #endregion
    }
}
