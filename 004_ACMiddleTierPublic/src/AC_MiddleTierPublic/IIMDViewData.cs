/*
 * Real-valued counterpart of IIMDViewComplexData, backed by an NMath FloatVector, with copy-in
 * from another instance.
 */
namespace AC_MiddleTierPublic
{
    using System.Diagnostics.CodeAnalysis;
    using CenterSpace.NMath.Core;

    public interface IIMDViewData
    {
        int NumPoints { get; set; }
        FloatVector DataBuffer { get; set; }
        float this[int key] { get; set; }
        void InitializeFromClone(IIMDViewData iIMDViewData);
    }
}
