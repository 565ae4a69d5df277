namespace AC_MiddleTierPublic
{
    /// <summary>
    /// Target value and crossing direction used by target searches.
    /// </summary>
    public interface IMarkerTargetVariable
    {
        float TargetValue { get; set; }
        MTEnum.TransitionEnum Transition { get; set; }
        MTEnum.MarkerTargetSearchType LastSearchType { get; }
        bool LastSearchFound { get; } // true : peak found; false: no peak matches search criteria
    }
}
