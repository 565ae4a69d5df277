/*
 * Declares the TBS settings: ALC, DAC number list, frequency tables one at a time or all at once,
 * initial table and latch writes.
 */
namespace AC_Ham
{
    using RalleRa;
    using System;
    using System.Collections.Generic;

    public interface IDspTbsConfig
    {
        void Alc(ValueType tbsAlcConfig);
        void DacNumberList(ValueType tbsDacNumberList);
        /// <summary>
        /// Writes one table entry at the given frequency index; AllFrequencyTable takes the whole
        /// list at once.
        /// </summary>
        void FrequencyTable(ValueType tbsFreqTable, int frequencyIndex);
        void AllFrequencyTable(List<RalleRa.DspConst.TBS_FREQ_TABLE> tbsFreqTableCollection);
        void InitFrequencyTable(ValueType tbsInitFreqTable);
        void WriteLatch(RalleRa.DspConst.TBS_WRITE_LATCH_ADDR_TYPE latchType, uint latchValue);
    }
}
