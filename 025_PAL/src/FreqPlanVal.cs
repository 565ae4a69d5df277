/*
 * Builds fixed lookup tables for a frequency plan when the object is constructed and exposes them
 * as get-only properties. Four tables map each of the nine FreqBand values to an IF frequency, an
 * ADC clock, an AAFilter setting and an ADC frequency-select code. A fifth table maps the four
 * ADCFreqEnum values to a profile index. Band1 has its own row of values, while Bands 2 to 9
 * alternate between two shared configurations. The properties return the live dictionaries, so a
 * caller who edits an entry changes it for every user of this instance.
 */
using System.Collections.Generic;

namespace PAL
{
    public class FreqPlanVal : IFreqPlanVal
    {
        private IDictionary<PALEnums.FreqBand, double> iFFreqVal;
        private IDictionary<PALEnums.FreqBand, double> aDCClockVal;
        private IDictionary<PALEnums.FreqBand, uint> aAFilterVal;
        private IDictionary<PALEnums.FreqBand, uint> adcFreqSelVal;
        private IDictionary<PALEnums.ADCFreqEnum, uint> adpFreqProfileSelVal;

        public FreqPlanVal()
        {
            iFFreqVal = new Dictionary<PALEnums.FreqBand, double>();
            aDCClockVal = new Dictionary<PALEnums.FreqBand, double>();
            aAFilterVal = new Dictionary<PALEnums.FreqBand, uint>();
            adpFreqProfileSelVal = new Dictionary<PALEnums.ADCFreqEnum, uint>();

            // For Bands 2 to 9, each IF value is exactly one quarter of that band's ADC clock:
            // 9.9E7 / 4 = 2.475E7 and 7.92E7 / 4 = 1.98E7. Band1 does not follow that ratio, since
            // 4E8 / 4 = 1E8, not 9.9E7.
            iFFreqVal.Add(PALEnums.FreqBand.Band1, 9.9E7);
            iFFreqVal.Add(PALEnums.FreqBand.Band2, 2.475E7);
            iFFreqVal.Add(PALEnums.FreqBand.Band3, 1.980E7);
            iFFreqVal.Add(PALEnums.FreqBand.Band4, 2.475E7);
            iFFreqVal.Add(PALEnums.FreqBand.Band5, 1.980E7);
            iFFreqVal.Add(PALEnums.FreqBand.Band6, 2.475E7);
            iFFreqVal.Add(PALEnums.FreqBand.Band7, 1.980E7);
            iFFreqVal.Add(PALEnums.FreqBand.Band8, 2.475E7);
            iFFreqVal.Add(PALEnums.FreqBand.Band9, 1.980E7);           

            aDCClockVal = new Dictionary<PALEnums.FreqBand, double>();
            aDCClockVal.Add(PALEnums.FreqBand.Band1, 4E8);
            aDCClockVal.Add(PALEnums.FreqBand.Band2, 9.9E7);
            aDCClockVal.Add(PALEnums.FreqBand.Band3, 7.92E7);
            aDCClockVal.Add(PALEnums.FreqBand.Band4, 9.9E7);
            aDCClockVal.Add(PALEnums.FreqBand.Band5, 7.92E7);
            aDCClockVal.Add(PALEnums.FreqBand.Band6, 9.9E7);
            aDCClockVal.Add(PALEnums.FreqBand.Band7, 7.92E7);
            aDCClockVal.Add(PALEnums.FreqBand.Band8, 9.9E7);
            aDCClockVal.Add(PALEnums.FreqBand.Band9, 7.92E7);
            

            aAFilterVal = new Dictionary<PALEnums.FreqBand, uint>();
            // Band1 alone gets 0x00, and every other band gets 0x03.
            aAFilterVal.Add(PALEnums.FreqBand.Band1, 0x00);
            aAFilterVal.Add(PALEnums.FreqBand.Band2, 0x03);
            aAFilterVal.Add(PALEnums.FreqBand.Band3, 0x03);
            aAFilterVal.Add(PALEnums.FreqBand.Band4, 0x03);
            aAFilterVal.Add(PALEnums.FreqBand.Band5, 0x03);
            aAFilterVal.Add(PALEnums.FreqBand.Band6, 0x03);
            aAFilterVal.Add(PALEnums.FreqBand.Band7, 0x03);
            aAFilterVal.Add(PALEnums.FreqBand.Band8, 0x03);
            aAFilterVal.Add(PALEnums.FreqBand.Band9, 0x03);

            adcFreqSelVal = new Dictionary<PALEnums.FreqBand, uint>();
            // The select code follows the same even/odd split as the clock table: even bands use 2
            // with the 9.9E7 clock, odd bands from 3 to 9 use 3 with 7.92E7, and Band1 uses 0.
            adcFreqSelVal.Add(PALEnums.FreqBand.Band1, 0);
            adcFreqSelVal.Add(PALEnums.FreqBand.Band2, 2);
            adcFreqSelVal.Add(PALEnums.FreqBand.Band3, 3);
            adcFreqSelVal.Add(PALEnums.FreqBand.Band4, 2);
            adcFreqSelVal.Add(PALEnums.FreqBand.Band5, 3);
            adcFreqSelVal.Add(PALEnums.FreqBand.Band6, 2);
            adcFreqSelVal.Add(PALEnums.FreqBand.Band7, 3);
            adcFreqSelVal.Add(PALEnums.FreqBand.Band8, 2);
            adcFreqSelVal.Add(PALEnums.FreqBand.Band9, 3);

            // Each profile maps to its zero-based position, so Freq1 maps to 0 and Freq4 maps to
            // 3.
            adpFreqProfileSelVal.Add(PALEnums.ADCFreqEnum.Freq1, 0);
            adpFreqProfileSelVal.Add(PALEnums.ADCFreqEnum.Freq2, 1);
            adpFreqProfileSelVal.Add(PALEnums.ADCFreqEnum.Freq3, 2);
            adpFreqProfileSelVal.Add(PALEnums.ADCFreqEnum.Freq4, 3);
        }

        /// <summary>
        /// Reading a band that has no entry through a dictionary indexer throws
        /// KeyNotFoundException, and each table here covers only the bands or profiles added above.
        /// </summary>
        public IDictionary<PALEnums.FreqBand, double> IfFreqVal
        {
            get { return this.iFFreqVal; }
        }

        public IDictionary<PALEnums.FreqBand, double> ADCClockVal
        {
            get { return this.aDCClockVal; }
        }

        public IDictionary<PALEnums.FreqBand, uint> AAFFilterSetting
        {
            get { return this.aAFilterVal; }
        }

        public IDictionary<PALEnums.FreqBand, uint> AdcFreqSelVal
        {
            get { return this.adcFreqSelVal; }
        }

        public IDictionary<PALEnums.ADCFreqEnum, uint> AdpFreqProfileSelVal
        {
            get { return this.adpFreqProfileSelVal; }
        }

    }
}
