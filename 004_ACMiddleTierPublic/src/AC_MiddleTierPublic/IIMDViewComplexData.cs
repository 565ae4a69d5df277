/*
 * Complex-valued point buffer: a point count, the whole NMath FloatComplexVector, and access by
 * index.
 */
namespace AC_MiddleTierPublic
{
    using System.Diagnostics.CodeAnalysis;
    using CenterSpace.NMath.Core;

    public interface IIMDViewComplexData
    {
        int NumPoints { get; set; }
        FloatComplexVector DataBuffer { get; set; }
        FloatComplex this[int key] { get; set; }
    }
}
