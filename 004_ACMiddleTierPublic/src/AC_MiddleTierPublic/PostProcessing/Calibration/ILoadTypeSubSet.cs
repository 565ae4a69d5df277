/*
 * The load type chosen for one calibration, identified by its CalNum.
 */
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ILoadTypeSubSet
    {
        MTEnum.LoadType LoadType { get; set;}
        MTEnum.CalNum CalNum { get;}
    }
}
