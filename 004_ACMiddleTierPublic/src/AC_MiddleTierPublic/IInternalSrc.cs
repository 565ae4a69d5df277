/*
 * Read-only view of one internal source keyed by IntSrcEnum. It mirrors IExternalSrc member for
 * member with internal types, including a query call and IInternalSrcPower for power and flatness
 * cal.
 */
namespace AC_MiddleTierPublic
{
    public interface IInternalSrc
    {
        #region public Property

        MTEnum.IntSrcEnum SrcNum { get; }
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
        
        IInternalSrcPower SrcPowerConfig { get; }

        #endregion

        #region public Method

        void QueryIntSrcInfo();

        #endregion
   }
}
