/*
 * Base contract for generalized-B models, exposing only a read-only standard type.
 */
using System;

namespace AC_MiddleTierPublic.PostProcessing
{
    public interface IGeneralizedBModel
    {
        MTEnum.GeneralizedBStandardType Type { get; }
    }
}
