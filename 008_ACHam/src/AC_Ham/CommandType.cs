namespace AC_Ham
{
    /// <summary>
    /// The kind of message a PacketController assembles: trace data gets its own multi-packet
    /// state, sweep and test messages the general one.
    /// </summary>
    public enum COMMAND_TYPE
    {
        SWEEP_ID,
        DATA_TRACE_ID,
        TEST_COMMAND
    }
}
