/*
 * Holds phase-cal data in public fields for the persistence code. CalDataSerialization stores port
 * pairs and their phase-delta lists as two parallel lists built from a dictionary, and can copy
 * them back into a new frequency list and a new dictionary. The other two classes each pair a name
 * with a data list.
 */
using System;
using System.Collections.Generic;
using RalleRa;
using CenterSpace.NMath.Core;

namespace AC_MiddleTier.Impl
{
    public class CalDataSerialization
    {
        /// <summary>
        /// The constructor does not set this; callers assign it before use.
        /// </summary>
        public List<Double> FrequencyList;
        public List<DspConst.PHASE_CAL_PORT_PAIR_INDEX> portPairList;
        public List<List<double>> phaseDeltaList;

        public CalDataSerialization()
        {
        }

        /// <summary>
        /// Both lists are filled in one pass, so index i in portPairList names the values at index
        /// i in phaseDeltaList. The value lists are added by reference, not copied.
        /// </summary>
        public void CreatePhaseDeltaList(Dictionary<DspConst.PHASE_CAL_PORT_PAIR_INDEX, List<double>> phaseDeltaDictionary)
        {
            portPairList = new List<DspConst.PHASE_CAL_PORT_PAIR_INDEX>();
            phaseDeltaList = new List<List<double>>();

            foreach (KeyValuePair<DspConst.PHASE_CAL_PORT_PAIR_INDEX, List<double>> entry in phaseDeltaDictionary)
            {
                portPairList.Add(entry.Key);
                phaseDeltaList.Add(entry.Value);
            }
        }

        public void CopyToPhaseCalStructures(ref List<double> calFreqList, ref Dictionary<DspConst.PHASE_CAL_PORT_PAIR_INDEX, List<double>> coefficientListDictionary)
        {
            // Both ref arguments are replaced with new objects that hold copies of the values, so
            // later changes to this object's lists do not reach the caller's results.
            calFreqList = new List<double>();
            Double freqAX;
            foreach (Double freqAsDouble in FrequencyList)
            {
                freqAX = (Double)freqAsDouble;
                calFreqList.Add(freqAX);
            }

            coefficientListDictionary = new Dictionary<DspConst.PHASE_CAL_PORT_PAIR_INDEX, List<double>>();
            Double phaseAX;
            foreach (DspConst.PHASE_CAL_PORT_PAIR_INDEX portPairIndex in portPairList)
            {
                coefficientListDictionary.Add(portPairIndex, new List<double>());
                // The pair's position in portPairList selects its values in the parallel phaseDeltaList.
                foreach (Double phaseAsDouble in phaseDeltaList[portPairList.IndexOf(portPairIndex)])
                {
                    phaseAX = (Double)phaseAsDouble;
                    coefficientListDictionary[portPairIndex].Add(phaseAX);
                }
            }
        }
    }

    /// <summary>
    /// Pairs a name with a list of complex values.
    /// </summary>
    public class CalConstituentDataSerialization
    {
        public String Name;
        public List<FloatComplex> DataList;

        public CalConstituentDataSerialization()
        {
        }
    }

    /// <summary>
    /// Pairs a name with a list of doubles.
    /// </summary>
    public class PhaseOffsetDataSerialization
    {
        public String Name;
        public List<double> DataList;

        public PhaseOffsetDataSerialization()
        {
        }
    }
}
