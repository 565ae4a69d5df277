namespace AC_MiddleTierPublic
{
    // Internal used for internal 10 MHz, optimize swept power, as well as hardware cal
    // VDI only -- it is a very special case to break the common interface stuff
    // the default setting should be low band.
    public interface IVDITestSet : ITestBand
    {
        /// <summary>
        /// Defaults to low band.
        /// </summary>
        TestSetConst.VDITestSetBand BandId { get; }
    }
}
