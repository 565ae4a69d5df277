namespace AC_MiddleTierPublic
{
    /// <summary>
    /// System display properties that the remote COLORSCHEME setting carries as an int.
    /// </summary>
    public static class systemProperties
    {
        public enum ColorSchemeType
        {
            CLASSIC_BLACK
        }
    }
}
