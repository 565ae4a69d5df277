using System.Collections.Generic;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    /// <summary>
    /// The broadband calibration's subsets, one per calibration number.
    /// </summary>
    public interface IBroadbandCalSubSetCollection
    {
        IBroadbandCalSubSet this[MTEnum.CalNum key] { get; }
        IBroadbandCalSubSet this[MTEnum.CalOnePortNum key] { get; }
        IEnumerator<IBroadbandCalSubSet> GetEnumerator();
        int Count { get; }
    }
}
