using System;

namespace AC_MiddleTierPublic
{
    /// <summary>
    /// Raised by IFinalData.DataReady when new trace data is ready for display.
    /// </summary>
    public class TraceDataventArgs : EventArgs
    {
    }
}
