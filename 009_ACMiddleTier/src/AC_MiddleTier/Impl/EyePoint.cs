/*
 * Holds a two-dimensional point as a pair of double coordinates.
 */
namespace AC_MiddleTier.Impl
{
    public struct EyePoint
    {
        public double X;
        public double Y;
    }
}
