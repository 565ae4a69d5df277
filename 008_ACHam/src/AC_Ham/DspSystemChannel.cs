namespace AC_Ham
{
    /// <summary>
    /// The DSP's system channel, which the factories hand out once. The TBS block it reaches is
    /// no part of these instruments, so it has no TBS query or configuration, and no
    /// acknowledgement is ever left pending.
    /// </summary>
    public class DspSystemChannel : IDspSystemChannel
    {
        public IDspTbsQuery TbsQuery { get { return null; } }

        public IDspTbsConfig TbsConfig { get { return null; } }

        public bool GetAckDspPendingState()
        {
            return false;
        }
    }
}
