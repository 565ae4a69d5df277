/*
 * A W1 kit is a pair of reference models, one male and one female.
 */
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface IW1Kit:ICalKit
    {
        IW1RefModel MaleModel { get; }
        IW1RefModel FemaleModel { get;}
    }
}
