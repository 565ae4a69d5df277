/*
 * Serial number, label, model text and in-use flag shared by the derived kit types.
 */
namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ICalKit
    {
        string SerialNumber { get; set; }
        string Label { get; set; }
        string ModelStr { get; set;}
        bool InUse { get; set; }
    }
}
