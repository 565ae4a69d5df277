/*
 * Adds no members and serves only as a distinct subtype of IModularExtModuleCtrl.
 */
using System;

namespace AC_MiddleTierPublic
{
    public interface IModularBBExtModuleCtrl : IModularExtModuleCtrl
    {
    }
}
