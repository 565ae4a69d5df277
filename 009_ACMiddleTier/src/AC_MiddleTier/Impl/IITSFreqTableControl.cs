using System;
using System.Collections.Generic;
using System.Xml;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Sweep;
using AC_MiddleTier.Impl.ActionClass;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The TSFreqTableControl members its callers use through this interface.
    /// </summary>
    internal interface IITSFreqTableControl : ITSFreqTableControl
    {
        void InformToUpdate();
    }
}
