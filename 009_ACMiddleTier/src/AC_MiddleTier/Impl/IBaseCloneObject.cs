/*
 * Redeclares Clone with new, so implementers expose it through this interface.
 */
using System;

namespace AC_MiddleTier.Impl
{
    public interface IBaseCloneObject : ICloneable
    {
        new object Clone();
    }
}
