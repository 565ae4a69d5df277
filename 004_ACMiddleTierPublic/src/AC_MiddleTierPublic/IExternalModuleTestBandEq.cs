/*
 * A frequency band, given by start and stop frequency plus integer RF and LO multipliers and
 * divisors.
 */
namespace AC_MiddleTierPublic
{
    public interface IExternalModuleTestBandEq
    {
        double BandStartFreq { get; set;}

        double BandStopFreq { get; set;}

        int RFDiv { get; set;}

        int LODiv { get; set;}

        int RFMult { get; set;}

        int LOMult { get; set;}
    }

}
