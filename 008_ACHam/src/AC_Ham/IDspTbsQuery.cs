/*
 * Declares the TBS reads: frequency tables, RF band switch value for a frequency, and latch
 * values.
 */
namespace AC_Ham
{
    using RalleRa;
    using System.Collections.Generic;

    public interface IDspTbsQuery
    {
        /// <summary>
        /// Returns a list of table entries sized by the number of data points requested.
        /// </summary>
        List<RalleRa.DspConst.TBS_FREQ_TABLE> GetAllFrequencyTable(int numDataPoint);
        RalleRa.DspConst.TBS_FREQ_TABLE GetFrequencyTable(int frequencyIndex);
        int GetRfBandSwitchValue(double frequencyValue, RalleRa.DspConst.RF_BANDSWITCH_TYPE rfBandSwitchType);
        int ReadLatchValue(RalleRa.DspConst.TBS_READ_LATCH_ADDR_TYPE readLatchType);
    }
}
