namespace AC_MiddleTierPublic
{
    using System.Drawing;
    using RecordType = RecordTypes;

    public interface ILimitLineColor
    {
        /// <summary>
        /// Separate colors for normal and inverted limit-line display.
        /// </summary>
        Color LimitLineNormal { get; set; }
        Color LimitLineInvert { get; set; }
    }
}
