/*
 * Exposes one S-parameter's data as single-precision complex values.
 */
using System.Collections.Generic;
using CenterSpace.NMath.Core;

namespace AC_MiddleTierPublic
{
    public interface IEquationEditorSParam
    {
        List<FloatComplex> SParamData { get; }
    }
}
