/*
 * Collection contract for VDI test sets keyed by TestSetConst.VDITestSetBand, with an indexer,
 * enumeration, three band-keyed dictionaries and a settable module type.
 */
using System.Collections.Generic;

namespace AC_MiddleTierPublic
{
    public interface IVDITestSetCollection
    {
        IVDITestSet this[TestSetConst.VDITestSetBand key] { get; }
        IEnumerator<IVDITestSet> GetEnumerator();
        IDictionary<TestSetConst.VDITestSetBand, IVDITestSet> ActiveTestSetList { get; }
        MTEnum.VDIModuleType ModuleType { get; set; }
        IDictionary<TestSetConst.VDITestSetBand, IVDITestSet> NegTwentyTestSetList { get; }
        IDictionary<TestSetConst.VDITestSetBand, IVDITestSet> NegTwentyFourTestSetList { get; }
    }
}
