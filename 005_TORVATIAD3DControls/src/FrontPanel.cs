namespace AC_MiddleTierPublic.Utilities
{
    /// <summary>
    /// Front panel state shared across the layers. ControlEngine's idle render loop stops early
    /// while the knob is being turned, so that knob input is handled first.
    /// </summary>
    public static class FrontPanel
    {
        public static bool IsKnobMoved { get; set; }
    }
}
