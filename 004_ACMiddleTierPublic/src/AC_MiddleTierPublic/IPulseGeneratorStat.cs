using System.Collections.Generic;

namespace AC_MiddleTierPublic
{
    /// <summary>
    /// One validity status per pulse, giving the width and delay status.
    /// </summary>
    public interface IPulseGeneratorStat
    {
        IList<MTEnum.PulseValidStatus> Stat { get; } // used to map widht/delay status 
    }
}
