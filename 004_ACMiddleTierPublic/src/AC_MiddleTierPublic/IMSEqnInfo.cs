/*
 * Holds one source equation's multiplier, divisor, offset and CW flag, tied to a read-only source
 * number.
 */
namespace AC_MiddleTierPublic
{
    public interface IMSEqnInfo
    {
        bool CwFlag { get; set; }
        int Divisor { get; set; }
        double Multiplier { get; set; }
        double Offset { get; set; }
        MTEnum.SrcEnum SrcNum { get; }
    }
}
