/*
 * Maps each IMD tone frequency index to an IIMDViewData buffer, alongside a temporary delta buffer
 * and raw filter data.
 */
namespace AC_MiddleTierPublic
{

    public interface IIMDViewDataCollection
    {
        int NumPoints { get; set; }
        int Count { get; }
        IIMDViewData this[MTEnum.IMDTonesFreqIdx key] { get; set; }
        IIMDViewData TempIMDCommonDeltaData { get; set; }
        float[] DigFilterAcquisitionData { get; set; }
    }

}
