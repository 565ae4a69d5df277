/*
 * An empty internal class holding only a parameterless public constructor.
 */
namespace AC_MiddleTier.Impl.PostProcessing.TMS
{
    internal class MeasureSourceRefPlaneState
    {
        public MeasureSourceRefPlaneState()
        {
        }
    }
}
