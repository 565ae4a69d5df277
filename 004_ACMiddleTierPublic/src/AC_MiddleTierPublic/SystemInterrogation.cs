namespace AC_MiddleTierPublic
{
    /// <summary>
    /// The parameter codes that the remote user-parameter settings (USERPARM, USERPARM2) hold for
    /// the four 2-port S-parameters.
    /// </summary>
    public static class SystemInterrogation
    {
        public const int S11 = 4;
        public const int S12 = 5;
        public const int S21 = 6;
        public const int S22 = 7;
    }
}
