using System.Collections.Generic;

using MTEnum = AC_MiddleTierPublic.MTEnum;


namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    /// <summary>
    /// Load models keyed by port number; entries can be replaced.
    /// </summary>
    public interface ILoadModelCollection
    {
        ILoadModel this[MTEnum.PortNumberEnum key] { get; set; }
        IEnumerator<ILoadModel> GetEnumerator();
        int Count { get; }
    }
}
