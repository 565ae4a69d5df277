/*
 * Two System.Drawing colors for limit lines, for normal and inverted display.
 */
namespace AC_MiddleTierPublic
{
    using System.Drawing;

    public interface ILimitLineColor
    {
        Color LimitLineNormal { get; set; }
        Color LimitLineInvert { get; set; }
    }
}
