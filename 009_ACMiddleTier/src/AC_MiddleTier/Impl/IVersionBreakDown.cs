namespace AC_MiddleTier.Impl
{
    using AC_MiddleTierPublic;

    /// <summary>
    /// A firmware version taken apart (major, minor, maintenance, phase, release), with the 100K
    /// setup flag and instrument type read with it. VersionBreakDown implements it.
    /// </summary>
    internal interface IVersionBreakDown
    {
        int Major { get; set; }
        int Minor { get; set; }
        int Maint { get; set; }
        char Phase { get; set; }
        int ReleaseNum { get; set; }
        bool Is100KSetup { get; set; }
        MTEnum.InstrumentType InstrumentType { get; set; }
    }
}
