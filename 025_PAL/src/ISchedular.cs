namespace PAL
{
    /// <summary>
    /// Schedular is the master of PAL dll.  It's the class that writes to mapper and to lower layer - PCI registers
    /// </summary>
    public interface ISchedular
    {
        /// <summary>
        /// pwrSwpFreqIndex picks the frequency during a power sweep along with the point range and
        /// channel.
        /// </summary>
        void UpdateIndexes(uint start, uint stop, uint channel, uint pwrSwpFreqIndex);
    }
}
