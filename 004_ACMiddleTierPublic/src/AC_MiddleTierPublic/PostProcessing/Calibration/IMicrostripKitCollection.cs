/*
 * Microstrip kits keyed by MicrostripKitId, with user-defined counts from ICalKitCollection and a
 * dictionary view.
 */
namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface IMicrostripKitCollection : ICalKitCollection
    {
        IMicroStripKit this[CalKitConst.MicrostripKitId key] { get; }

        int Count { get; }

        System.Collections.Generic.IEnumerator<IMicroStripKit> GetEnumerator();

        System.Collections.Generic.IDictionary<CalKitConst.MicrostripKitId, IMicroStripKit> Kits { get; }
    }
}
