using System;

namespace OHsharedll
{
    /// <summary>
    /// The operating-hours daemon's remote objects, as their clients ask for them over the
    /// "VectorStar" IPC channel.
    /// </summary>
    public interface IOHOperatingTime
    {
        /// <summary>Total operating time in seconds.</summary>
        ulong OHGetOperatingTime();
    }

    public interface IOHTurnonTime
    {
        /// <summary>The instrument's initial turn-on time.</summary>
        DateTime OHGetTurnonTime();
    }

    public interface IOHStopDaemon
    {
        /// <summary>Ends the daemon.</summary>
        void OHStopDaemon();
    }
}
