/*
 * Reference plane setup tied to a read-only trace number.
 */
namespace AC_MiddleTierPublic.PostProcessing
{
    public interface IReferenceTrace : IReferencePlaneSetup
    {
        MTEnum.TraceEnum TraceNum { get; }
    }
}
