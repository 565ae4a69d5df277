/*
 * Loads data by name into the calibration's keyed store m_HashTable, maps application frequencies
 * onto the measurement frequency grid, and passes standard-model data to the CalStandardModel
 * objects held in m_ModelHashTable. The DataIn family writes into vectors already stored under a
 * key, or under an alias of one, and picks double or float elements by the run-time type of
 * m_AllData. The double-array DataIn instead replaces the entry, and for FREQ it also refills
 * m_Freq and updates every model. AppFreqChanged and DataInAppFreq build m_freqMap by searching
 * m_Freq, so FREQ has to be loaded first; when they resize the raw and corrected S-parameter
 * storage, they re-register its per-parameter slices under fixed keys. The model accessors find a
 * model by its type_port key, and the SetCharData methods build that key from standard, port and
 * response before passing the data on to be stored.
 */
using System;
using System.Collections.Generic;

// Namespaces
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        /// <summary>
        /// Copies the first NPoints values of dataSet into the vector already stored under
        /// dataReference, writing element by element into that stored object rather than replacing
        /// the entry. If the name is not a key, it is translated through m_aliasTable and the
        /// aliased key is used instead. When neither resolves, a CalException is thrown. dataSet
        /// must hold at least NPoints elements.
        /// </summary>
        public void DataIn(string dataReference, FloatComplexVector dataSet)
        {
            // The run-time type of m_AllData decides how every stored entry is cast: a type name
            // of DoubleComplexVector means entries are treated as DoubleComplexVector, anything
            // else as FloatComplexVector. An entry of the other type makes the cast throw an
            // InvalidCastException.
            Type d = m_AllData.GetType();
            if (m_HashTable.ContainsKey(dataReference))
            {
                if (d.Name == "DoubleComplexVector")
                {
                    DoubleComplexVector v;
                    int i;
                    v = (DoubleComplexVector)m_HashTable[dataReference];
                    for (i = 0; i < NPoints; i++)
                    {
                        v[i] = dataSet[i];
                    }
                }
                else
                {
                    FloatComplexVector v;
                    v = (FloatComplexVector)m_HashTable[dataReference];
                    for (int i = 0; i < NPoints; i++)
                    {
                        v[i] = dataSet[i];
                    }

                }
            }
            else
            {
                // Second chance: dataReference is treated as an alias and translated through
                // m_aliasTable before the key test.
                if (m_HashTable.ContainsKey(this.m_aliasTable[dataReference]))
                {
                    if (d.Name == "DoubleComplexVector")
                    {
                        DoubleComplexVector v;
                        int i;
                        v = (DoubleComplexVector)m_HashTable[this.m_aliasTable[dataReference]];
                        for (i = 0; i < NPoints; i++)
                        {
                            v[i] = dataSet[i];
                        }
                    }
                    else
                    {
                        FloatComplexVector v;
                        v = (FloatComplexVector)m_HashTable[this.m_aliasTable[dataReference]];
                        for (int i = 0; i < NPoints; i++)
                        {
                            v[i] = dataSet[i];
                        }

                    }

                }
                else
                {
                    // Reached only when neither the name nor its alias target is a key of
                    // m_HashTable.
                    throw new CalException("DataIn function does not know " + dataReference);
                }
            }
        }
        // Matlab functions need a specific way to add data.
        // Matlab uses a double array instead of a double complex vector
        public void DataMMIn(string dataReference, double[] dataSet)       
        {
            // Each real value becomes a FloatComplex with a zero imaginary part, so {0.5, -1}
            // becomes {0.5+0i, -1+0i}. The list then goes to the List overload of DataIn, which
            // copies dataSet.Length values when the name is a direct key.
            List<FloatComplex> Add = new List<FloatComplex>(dataSet.Length);
            for (int i = 0; i < dataSet.Length; i++)
            {
                Add.Add(new FloatComplex(dataSet[i], 0));
            }
            DataIn(dataReference, Add);
        }

        /// <summary>
        /// Uses the same lookup as the vector overload. When dataReference is itself a key, it
        /// copies dataSet.Count elements, so a shorter list updates only the leading part of the
        /// stored vector and a longer one needs a stored vector at least that long. Through the
        /// alias path it copies NPoints elements, so there the list must hold at least NPoints
        /// entries.
        /// </summary>
        public void DataIn(string dataReference, List<FloatComplex> dataSet)
        {
            Type d = m_AllData.GetType();
            if (m_HashTable.ContainsKey(dataReference))
            {
                if (d.Name == "DoubleComplexVector")
                {
                    DoubleComplexVector v;
                    int i;
                    v = (DoubleComplexVector)m_HashTable[dataReference];
                    for (i = 0; i < dataSet.Count; i++)
                    {
                        v[i] = dataSet[i];
                    }
                }
                else
                {
                    FloatComplexVector v;
                    v = (FloatComplexVector)m_HashTable[dataReference];
                    for (int i = 0; i < dataSet.Count; i++)
                    {
                        v[i] = dataSet[i];
                    }

                }
            }
            else
            {
                if (m_HashTable.ContainsKey(this.m_aliasTable[dataReference]))
                {
                    if (d.Name == "DoubleComplexVector")
                    {
                        DoubleComplexVector v;
                        int i;
                        v = (DoubleComplexVector)m_HashTable[this.m_aliasTable[dataReference]];
                        for (i = 0; i < NPoints; i++)
                        {
                            v[i] = dataSet[i];
                        }
                    }
                    else
                    {
                        FloatComplexVector v;
                        v = (FloatComplexVector)m_HashTable[this.m_aliasTable[dataReference]];
                        for (int i = 0; i < NPoints; i++)
                        {
                            v[i] = dataSet[i];
                        }

                    }

                }
                else
                {
                    throw new CalException("DataIn function does not know " + dataReference);
                }
            }
        }

        /// <summary>
        /// Builds each complex value from the matching entries of realData and imagData, so both
        /// arrays must hold at least NPoints elements. For example, realData[3] = 0.2 and
        /// imagData[3] = -0.1 store 0.2-0.1i at index 3. Key and alias lookup follow the vector
        /// overload.
        /// </summary>
        public void DataIn(string dataReference, double[] realData, double[] imagData)
        {
            Type d = m_AllData.GetType();
            if (m_HashTable.ContainsKey(dataReference))
            {
                if (d.Name == "DoubleComplexVector")
                {
                    DoubleComplexVector v;
                    int i;
                    v = (DoubleComplexVector)m_HashTable[dataReference];
                    for (i = 0; i < NPoints; i++)
                    {
                        v[i] = new DoubleComplex(realData[i], imagData[i]);
                    }
                }
                else
                {
                    FloatComplexVector v;
                    v = (FloatComplexVector)m_HashTable[dataReference];
                    for (int i = 0; i < NPoints; i++)
                    {
                        v[i] = new FloatComplex(realData[i], imagData[i]);
                    }

                }
            }
            else
            {
                if (m_HashTable.ContainsKey(this.m_aliasTable[dataReference]))
                {
                    if (d.Name == "DoubleComplexVector")
                    {
                        DoubleComplexVector v;
                        int i;
                        v = (DoubleComplexVector)m_HashTable[this.m_aliasTable[dataReference]];
                        for (i = 0; i < NPoints; i++)
                        {
                            v[i] = new DoubleComplex(realData[i], imagData[i]);
                        }
                    }
                    else
                    {
                        FloatComplexVector v;
                        v = (FloatComplexVector)m_HashTable[this.m_aliasTable[dataReference]];
                        for (int i = 0; i < NPoints; i++)
                        {
                            v[i] = new FloatComplex(realData[i], imagData[i]);
                        }

                    }

                }
                else
                {
                    throw new CalException("DataIn function does not know " + dataReference);
                }
            }
        }

        /// <summary>
        /// Float-array counterpart of the double-array overload; in the double branch each float
        /// part widens to double when the DoubleComplex is built.
        /// </summary>
        public void DataIn(string dataReference, float[] realData, float[] imagData)
        {
            Type d = m_AllData.GetType();
            if (m_HashTable.ContainsKey(dataReference))
            {
                if (d.Name == "DoubleComplexVector")
                {
                    DoubleComplexVector v;
                    int i;
                    v = (DoubleComplexVector)m_HashTable[dataReference];
                    for (i = 0; i < NPoints; i++)
                    {
                        v[i] = new DoubleComplex(realData[i], imagData[i]);
                    }
                }
                else
                {
                    FloatComplexVector v;
                    v = (FloatComplexVector)m_HashTable[dataReference];
                    for (int i = 0; i < NPoints; i++)
                    {
                        v[i] = new FloatComplex(realData[i], imagData[i]);
                    }

                }
            }
            else
            {
                if (m_HashTable.ContainsKey(this.m_aliasTable[dataReference]))
                {
                    if (d.Name == "DoubleComplexVector")
                    {
                        DoubleComplexVector v;
                        int i;
                        v = (DoubleComplexVector)m_HashTable[this.m_aliasTable[dataReference]];
                        for (i = 0; i < NPoints; i++)
                        {
                            v[i] = new DoubleComplex(realData[i], imagData[i]);
                        }
                    }
                    else
                    {
                        FloatComplexVector v;
                        v = (FloatComplexVector)m_HashTable[this.m_aliasTable[dataReference]];
                        for (int i = 0; i < NPoints; i++)
                        {
                            v[i] = new FloatComplex(realData[i], imagData[i]);
                        }

                    }

                }
                else
                {
                    throw new CalException("DataIn function does not know " + dataReference);
                }
            }
        }
        /// <summary>
        /// Copies NAppPoints values rather than NPoints, for entries sized on the application grid,
        /// such as the S-parameter slices that AppFreqChanged and DataInAppFreq register. Unlike
        /// DataIn, there is no alias lookup: an unknown key throws at once.
        /// </summary>
        public void DataInAppCount(string dataReference, DoubleComplexVector dataSet)
        {
            Type d = m_AllData.GetType();

            if (m_HashTable.ContainsKey(dataReference))
            {
                if (d.Name == "DoubleComplexVector")
                {
                    DoubleComplexVector v;
                    int i;
                    v = (DoubleComplexVector)m_HashTable[dataReference];
                    for (i = 0; i < NAppPoints; i++)
                    {
                        v[i] = dataSet[i];
                    }
                }
                else
                {
                    FloatComplexVector v;
                    v = (FloatComplexVector)m_HashTable[dataReference];
                    for (int i = 0; i < NAppPoints; i++)
                    {
                        // Float storage receives each value rebuilt from the Real and Imag parts
                        // of the double input.
                        v[i] = new FloatComplex(dataSet[i].Real, dataSet[i].Imag);
                    }

                }
            }
            else
            {
                throw new CalException("DataIn function does not know " + dataReference);
            }
        }

        /// <summary>
        /// Float-input twin of the overload above, with the same NAppPoints length and no alias
        /// lookup.
        /// </summary>
        public void DataInAppCount(string dataReference, FloatComplexVector dataSet)
        {
            Type d = m_AllData.GetType();

            if (m_HashTable.ContainsKey(dataReference))
            {
                if (d.Name == "DoubleComplexVector")
                {
                    DoubleComplexVector v;
                    int i;
                    v = (DoubleComplexVector)m_HashTable[dataReference];
                    for (i = 0; i < NAppPoints; i++)
                    {
                        v[i] = dataSet[i];
                    }
                }
                else
                {
                    FloatComplexVector v;
                    v = (FloatComplexVector)m_HashTable[dataReference];
                    for (int i = 0; i < NAppPoints; i++)
                    {
                        v[i] = new FloatComplex(dataSet[i].Real, dataSet[i].Imag);
                    }

                }
            }
            else
            {
                throw new CalException("DataIn function does not know " + dataReference);
            }
        }
        /// <summary>
        /// Stores the raw double array under dataReference, replacing any earlier entry, instead of
        /// copying into an existing vector as the other overloads do. The name FREQ is special: it
        /// also rebuilds the measurement frequency list and pushes the new frequencies to every
        /// standard model.
        /// </summary>
        public void DataIn(string dataReference, double[] dataSet)
        {
            // replace old data with new data
            if (m_HashTable.ContainsKey(dataReference))
                m_HashTable.Remove(dataReference);
            m_HashTable.Add(dataReference, dataSet);

            if (dataReference == "FREQ")
            {
                // m_Freq takes only the first NPoints values, so dataSet must be at least NPoints
                // long. findFreqIndex, AppFreqChanged and DataInAppFreq all search this list.
                m_Freq.Clear();
                for (int i = 0; i < NPoints; i++)
                {
                    m_Freq.Add(dataSet[i]);
                }
                // Called only after m_Freq holds the new frequencies.
                AdjustFreqNow();

                // tell existing Models about the new frequency data
                foreach (CalStandardModel v2  in this.m_ModelHashTable.Values)
                {
                    // Each model receives the full array, and its NPoints is set to
                    // dataSet.Length, which can differ from the NPoints used above to fill m_Freq.
                    v2.DataIn("FREQ", dataSet);
                    v2.NPoints = dataSet.Length;
                }
            }
        }

        #region "Freq Mapping Functions"

        /// <summary>
        /// Rebuilds the application frequency state from channelAccessPoint: m_AppNumberPoints,
        /// m_AppFreq and m_freqMap, where m_freqMap[i] is the index into m_Freq used for
        /// application point i. When CalStatus is true, it also reallocates the raw and corrected
        /// S-parameter storage and re-registers its slices under the S-parameter keys. Otherwise
        /// only the count and the map change. Any exception inside is replaced by one CalException
        /// with a fixed message.
        /// </summary>
        public void AppFreqChanged()
        {
            try
            {
	            // By wait until the cal has completed, we can turn on the app frequency changes at any time
	            if (this.channelAccessPoint.TrCalibrator.CalStatus == true)
	            {
                    // these will change with app freq changed
                    m_AppNumberPoints = channelAccessPoint.PostProcessingParam.ApplicationNumPoints;

	                // These allocations serve the CW, single-power and index-list cases; the
	                // power-sweep case below replaces them using its own count.
	                m_AppFreq = new List<double>(m_AppNumberPoints);
	                m_freqMap = new int[m_AppNumberPoints];

	                // Search position into m_Freq, shared by the CW and single-power cases.
	                int n = 0;

                    if (this.channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.POWER)
                    {
                        // A power sweep uses one application point per FrequencyList entry, less
                        // one. For example, 11 entries give 10 points, and all of them map to the
                        // single measurement index PwrSwpFreqIndex.
                        this.m_AppNumberPoints = channelAccessPoint.FrequencyList.Count - 1;
                        this.m_AppFreq = new List<double>(m_AppNumberPoints);
                        this.m_freqMap = new int[((m_AppNumberPoints))];

                        for (int i = 0; i < m_AppNumberPoints; i++)
                        {
                            // use index of measurement frequency for Power Sweeps
                            m_freqMap[i] = channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex;
                        }

                    }
                    else if (channelAccessPoint.CwMode.IsCwOn)
	                {
	                    // The CW frequency is added once here so that the search below can compare
	                    // against m_AppFreq[0].
	                    this.m_AppFreq.Add(channelAccessPoint.CwMode.CwFrequency);

                        // find the frequency index of the frequency past this point
	                    while (this.m_Freq[n] < this.m_AppFreq[0] && n < this.m_NumberPoints - 1)
	                    {
	                        n++;
	                    }

	                    // n ends at the first measurement index whose frequency is not below the
	                    // CW frequency, or at m_NumberPoints - 1 when all are lower. For example,
	                    // m_Freq {1, 2, 3} GHz with CW at 2.5 GHz gives n = 2. Every application
	                    // point then maps to n, and m_AppFreq ends with m_AppNumberPoints + 1
	                    // entries because of the first Add.
	                    for (int i = 0; i < m_AppNumberPoints; i++)
	                    {
	                        this.m_AppFreq.Add(channelAccessPoint.CwMode.CwFrequency);
	                        // use the index of the measurement frequency
	                        this.m_freqMap[i] = n;
	                    }

	                }

	                else if (channelAccessPoint.LinearPowerSweep.AnyPortInSinglePower)
	                {

	                    // Same search as the CW case, using the single frequency of the linear
	                    // power sweep.
	                    this.m_AppFreq.Add(channelAccessPoint.LinearPowerSweep.FrequencyUsed);

                        // find the frequency index of the frequency past this point
	                    while (this.m_Freq[n] < this.m_AppFreq[0] && n < this.m_NumberPoints - 1)
	                    {
	                        n++;
	                    }

	                    for (int i = 0; i < m_AppNumberPoints; i++)
	                    {
	                        this.m_AppFreq.Add(channelAccessPoint.LinearPowerSweep.FrequencyUsed);
	                        // use the index of the measurement frequency
	                        this.m_freqMap[i] = n;
	                    }

	                }

	                // add one because are using the back diode, which is not in a list
	                // this should be ok even if we have a couple high power points, because
	                // the accumlate frequency indecies should prevent this problem
                    // look how the cal is setup. for NUMBER_POINTS > or Interpolation is on
	                else if (m_AppNumberPoints > channelAccessPoint.FrequencyIndexes.Count - 1 || channelAccessPoint.TrCalibrator.Interpolation)
	                {
	                    // Identity mapping: application point i uses measurement index i. It is
	                    // chosen when there are more application points than FrequencyIndexes
	                    // entries less one, or when the calibrator interpolates.
	                    for (int i = 0; i < m_freqMap.Length; i++)
	                    {
	                        m_freqMap[i] = i;
	                    }
	                }
	                else
	                {
	                    for (int i = 0; i < m_AppNumberPoints; i++)
	                    {
	                        // Otherwise each application point takes its measurement index from
	                        // FrequencyIndexes. For example, FrequencyIndexes {0, 4, 9, ...} maps
	                        // point 1 to index 4; only the first m_AppNumberPoints entries are
	                        // read.
	                        m_freqMap[i] = channelAccessPoint.FrequencyIndexes[i];
	                    }
	                }


	                // Need to redimension the results, since are only storing one point
	                setupSpace(out m_CorrS, NPorts * NPorts * NAppPoints);
	                // m_RawS and m_CorrS each hold NPorts*NPorts blocks of NAppPoints values, one
	                // block per S-parameter, laid out one after another.
	                setupSpace(out m_RawS, NPorts * NPorts * NAppPoints);

	                // Need to re-point data for v2asB and v2bsA
	                // One cal does not process both
	                // redefine the results fields
	                int ports = NPorts * NPorts;
	                int start = 0;
	                // SPr and SPc get one entry per port pair, indexing into the raw and corrected
	                // storage respectively.
	                setupPointers(out SPr, ports);
	                setupPointers(out SPc, ports);
	                for (int i = 0; i < ports; i++)
	                {
	                    // Range bounds are inclusive, so block i covers i*NAppPoints through
	                    // (i+1)*NAppPoints - 1. With NPorts = 2 and NAppPoints = 3, the 12 values
	                    // split into 0-2, 3-5, 6-8 and 9-11. Because start is 0, block 0 begins at
	                    // the first element of storage.
	                    SPr[i] = m_RawS[new Range((start + i) * NAppPoints, ((start + i + 1) * NAppPoints) - 1)];
	                    SPc[i] = m_CorrS[new Range((start + i) * NAppPoints, ((start + i + 1) * NAppPoints) - 1)];
	                }

	                // Entries are replaced under fixed keys so that later DataIn and
	                // DataInAppCount calls by name reach the new slices. The E836XVNA path
	                // registers only the first slice, under SXYC and SXYR.
	                if (this.m_ValleNor == MTEnum.ValleNor.E836XVNA)
	                {
	                    this.m_HashTable["SXYC"] = this.SPc[0];
	                    this.m_HashTable["SXYR"] = this.SPr[0];

	                }
	                else
	                {

	                    // Blocks 0 to 3 are taken in the order S11, S12, S21, S22, which needs
	                    // NPorts*NPorts to be at least 4.
	                    this.m_HashTable["S11C"] = this.SPc[0];
	                    this.m_HashTable["S12C"] = this.SPc[1];
	                    this.m_HashTable["S21C"] = this.SPc[2];
	                    this.m_HashTable["S22C"] = this.SPc[3];

	                    this.m_HashTable["S11R"] = this.SPr[0];
	                    this.m_HashTable["S12R"] = this.SPr[1];
	                    this.m_HashTable["S21R"] = this.SPr[2];
	                    this.m_HashTable["S22R"] = this.SPr[3];
	                }

	            }
	            else
	            {
                    // Calibration not complete: only the count and map are rebuilt, m_AppFreq is
                    // left empty, and storage and keys are untouched. CW, single-power and
                    // interpolation settings are not consulted on this path.
                    this.m_AppNumberPoints = channelAccessPoint.PostProcessingParam.ApplicationNumPoints;
	                this.m_AppFreq = new List<double>(m_AppNumberPoints);
	                this.m_freqMap = new int[m_AppNumberPoints];

	                if (this.channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.POWER)
	                {
	                    this.m_AppNumberPoints = channelAccessPoint.FrequencyList.Count - 1;
	                    this.m_AppFreq = new List<double>(m_AppNumberPoints);
	                    this.m_freqMap = new int[m_AppNumberPoints];

	                    for (int i = 0; i < m_AppNumberPoints; i++)
	                    {
	                        // use index of measurement frequency for Power Sweeps
	                        m_freqMap[i] = channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex;
	                    }
	                }
	                else if (m_AppNumberPoints > channelAccessPoint.FrequencyIndexes.Count - 1)
	                {
	                    for (int i = 0; i < m_freqMap.Length; i++)
	                    {
	                        m_freqMap[i] = i;
	                    }
	                }
	                else
	                {
	                    for (int i = 0; i < m_AppNumberPoints; i++)
	                    {
	                        m_freqMap[i] = channelAccessPoint.FrequencyIndexes[i];
	                    }
	                }
	            }
            }
            catch
            {
                // Every failure in the mapping, including index errors from the frequency lists,
                // surfaces as this CalException without the inner exception attached.
                throw new CalException("BaseCal.AppFreqChanged: Problem mapping frequencies");
            }
        }

        /// <summary>
        /// Linear search for the first measurement index whose frequency is at or above myFreq; it
        /// returns NPoints when every frequency is lower. For m_Freq {1, 2, 3} GHz, 2 GHz gives 1,
        /// 2.5 GHz gives 2 and 4 GHz gives 3. For ascending m_Freq, the result is the nearest point
        /// at or above myFreq.
        /// </summary>
        public int findFreqIndex(double myFreq)
        {
            int ret = this.NPoints;
            for (int i = 0; i < this.NPoints; i++)
            {
                if (this.m_Freq[i] >= myFreq)
                {
                    ret = i;
                    break;
                }
            }

            return ret;
        }

        // currently only used with Matlab calibrations and OCTAGON cal_toolkit
        public void DataInAppFreq(double[] dataSet, int appNumPoints)
        {
            // Takes the application frequencies directly from dataSet and maps each one to the
            // first measurement index at or above it, capped at the last index of m_Freq. It then
            // reallocates and re-registers the S-parameter storage as AppFreqChanged does for a
            // completed calibration, but always under the four keys S11 to S22.
            m_AppNumberPoints = appNumPoints;
            m_AppFreq = new List<double>(appNumPoints);
            m_freqMap = new int[appNumPoints];

            // n is never reset, so for an ascending dataSet each search resumes where the last one
            // stopped, and a later, lower frequency keeps the previous index. For example, m_Freq
            // {1, 2, 3} with dataSet {1.5, 2, 5} gives the map {1, 1, 2}.
            int n = 0;
            for (int i = 0; i < m_AppNumberPoints; i++)
            {
                m_AppFreq.Add(dataSet[i]);
                while (n < m_Freq.Count - 1 && m_Freq[n] < m_AppFreq[i])
                {
                    n++;
                }
                m_freqMap[i] = n;

            }


            // Need to redimension the results, since are only storing one point
            setupSpace(out m_CorrS, NPorts * NPorts * NAppPoints);
            // The storage layout and the inclusive-range slicing below match AppFreqChanged.
            setupSpace(out m_RawS, NPorts * NPorts * NAppPoints);


            // Need to re-point data for v2asB and v2bsA
            // One cal does not process both
            // redefine the results fields
            int ports = NPorts * NPorts;
            int start = 0;
            setupPointers(out SPr, ports);
            setupPointers(out SPc, ports);
            for (int i = 0; i < ports; i++)
            {
                SPr[i] = m_RawS[new Range((start + i) * NAppPoints, ((start + i + 1) * NAppPoints) - 1)];
                SPc[i] = m_CorrS[new Range((start + i) * NAppPoints, ((start + i + 1) * NAppPoints) - 1)];
            }

            // All four keys are written without a port check, using blocks 0 to 3, so
            // NPorts*NPorts must be at least 4.
            m_HashTable["S11C"] = SPc[0];
            m_HashTable["S12C"] = SPc[1];
            m_HashTable["S21C"] = SPc[2];
            m_HashTable["S22C"] = SPc[3];

            m_HashTable["S11R"] = SPr[0];
            m_HashTable["S12R"] = SPr[1];
            m_HashTable["S21R"] = SPr[2];
            m_HashTable["S22R"] = SPr[3];
        }
        #endregion

        /// <summary>
        /// Writes one value at index into the vector stored under dataReference, with the same
        /// element-type choice as DataIn. There is no alias lookup, and index must lie within the
        /// stored vector.
        /// </summary>
        public void DataPointIn(string dataReference, int index, FloatComplex xData)
        {
            Type d = m_AllData.GetType();
            if (m_HashTable.ContainsKey(dataReference))
            {
                if (d.Name == "DoubleComplexVector")
                {
                    DoubleComplexVector v;
                    v = (DoubleComplexVector)m_HashTable[dataReference];
                    v[index] = xData;
                }
                else
                {
                    FloatComplexVector v;
                    v = (FloatComplexVector)m_HashTable[dataReference];
                    v[index] = xData;
                }
            }
            else
            {
                throw new CalException("DataIn function does not know " + dataReference);
            }
        }


        // Provides the ability to change Standard Model parameter daata.
        public void SetCalStandardModelParam(string type_port, string dataReference, double xData)
        {
            // Standard models are keyed by type_port in m_ModelHashTable. The named parameter is
            // handed to that model's DataIn, and an unknown type_port throws.
            if (m_ModelHashTable.ContainsKey(type_port))
            {
                CalStandardModel v;
                v = (CalStandardModel)m_ModelHashTable[type_port];
                v.DataIn(dataReference, xData);
            }
            else
            {
                throw new CalException("StandardModelIn function does not know " + type_port);
            }
        }


        // Provides the ability to change Standard Model parameter daata.
        public double GetCalStandardModelParam(string type_port, string dataReference)
        {
            // Reads a named parameter back through the model's DataOut.
            if (m_ModelHashTable.ContainsKey(type_port))
            {
                CalStandardModel v;
                v = (CalStandardModel)m_ModelHashTable[type_port];
                return (v.DataOut(dataReference));
            }
            else
            {
                throw new CalException("StandardModelOut function does not know " + type_port);
            }
        }

        /// <summary>
        /// Reports the model's CharacterizedData flag, which SetCalStandardModelData and
        /// SetCalStandardModelInterpData set to true.
        /// </summary>
        public bool GetCalStandardModelCharacterized(string type_port)
        {
            if (m_ModelHashTable.ContainsKey(type_port))
            {
                CalStandardModel v;
                v = (CalStandardModel)m_ModelHashTable[type_port];
                return (v.CharacterizedData);
            }
            else
            {
                throw new CalException("StandardModelOut function does not know " + type_port);
            }
        }

        //For future use if characteriztion data can depend on complex through
        public bool GetCalStandardModelComplexThru(string type_port)
        {
            // Reports ComplexModelData of the model; an unknown type_port throws, as with the
            // other accessors.
            if (m_ModelHashTable.ContainsKey(type_port))
            {
                CalStandardModel v;
                v = (CalStandardModel)m_ModelHashTable[type_port];
                return (v.ComplexModelData);
            }
            else
            {
                throw new CalException("StandardModelOut function does not know " + type_port);
            }
        }

        /// <summary>
        /// Returns the model evaluated through ModelOut with FreqAdj as its argument. Being
        /// virtual, it can be overridden by a derived calibration class.
        /// </summary>
        public virtual FloatComplexVector GetCalStandardModel(string type_port)
        {
            if (m_ModelHashTable.ContainsKey(type_port))
            {
                CalStandardModel v;
                v = (CalStandardModel)m_ModelHashTable[type_port];
                return (v.ModelOut(FreqAdj));
            }
            else
            {
                throw new CalException("GetStandardModel function does not know " + type_port);
            }
        }

        /// <summary>
        /// Takes the port from the last character of type_port, for '1' to '4' only; any other
        /// ending gives port 1. For example, LOAD3 gives 3, a name ending in 12 gives 2, and a name
        /// ending in N gives 1.
        /// </summary>
        protected int getPort(string type_port)
        {
            int port = 1;

            if (type_port.EndsWith("1"))
            {
                port = 1;
            }
            else if (type_port.EndsWith("2"))
            {
                port = 2;
            }
            else if (type_port.EndsWith("3"))
            {
                port = 3;
            }
            else if (type_port.EndsWith("4"))
            {
                port = 4;
            }

            return port;
        }

        /// <summary>
        /// Same lookup as GetCalStandardModel, but returns ModelOutOR of the model for FreqAdj.
        /// </summary>
        public FloatComplexVector GetCalStandardModelOR(string type_port)
        {
            if (m_ModelHashTable.ContainsKey(type_port))
            {
                CalStandardModel v;
                v = (CalStandardModel)m_ModelHashTable[type_port];
                return (v.ModelOutOR(FreqAdj));
            }
            else
            {
                throw new CalException("GetStandardModel function does not know " + type_port);
            }
        }

        /// <summary>
        /// Returns ModelOut_S11 for the standard, also evaluated with FreqAdj.
        /// </summary>
        public FloatComplexVector GetCalStandardModel_S11(string type_port)
        {
            if (m_ModelHashTable.ContainsKey(type_port))
            {
                CalStandardModel v;
                v = (CalStandardModel)m_ModelHashTable[type_port];
                return (v.ModelOut_S11(FreqAdj));
            }
            else
            {
                throw new CalException("GetStandardModel function does not know " + type_port);
            }
        }

        /// <summary>
        /// Returns ModelOut_S11OR for the standard, evaluated with FreqAdj.
        /// </summary>
        public FloatComplexVector GetCalStandardModel_S11OR(string type_port)
        {
            if (m_ModelHashTable.ContainsKey(type_port))
            {
                CalStandardModel v;
                v = (CalStandardModel)m_ModelHashTable[type_port];
                return (v.ModelOut_S11OR(FreqAdj));
            }
            else
            {
                throw new CalException("GetStandardModel function does not know " + type_port);
            }
        }

        /// <summary>
        /// Returns PhaseOut of the model for FreqAdj.
        /// </summary>
        public FloatComplexVector GetCalPhaseModel(string type_port)
        {
            if (m_ModelHashTable.ContainsKey(type_port))
            {
                CalStandardModel v;
                v = (CalStandardModel)m_ModelHashTable[type_port];
                return (v.PhaseOut(FreqAdj));
            }
            else
            {
                throw new CalException("GetCalPhaseModel function does not know " + type_port);
            }
        }

        /// <summary>
        /// Returns the real-valued DoubleVector from BetaOut. Its unknown-key message names
        /// GetCalPhaseModel.
        /// </summary>
        public DoubleVector GetCalBetaModel(string type_port)
        {
            if (m_ModelHashTable.ContainsKey(type_port))
            {
                CalStandardModel v;
                v = (CalStandardModel)m_ModelHashTable[type_port];
                return (v.BetaOut(FreqAdj));
            }
            else
            {
                throw new CalException("GetCalPhaseModel function does not know " + type_port);
            }
        }

        /// <summary>
        /// Stores dcv as the model's MODEL data without interpolation, after setting
        /// CharacterizedData to true.
        /// </summary>
        public void  SetCalStandardModelData(string type_port, DoubleComplexVector dcv)
        {
            if (m_ModelHashTable.ContainsKey(type_port))
            {
                CalStandardModel v;
                v = (CalStandardModel)m_ModelHashTable[type_port];
                v.CharacterizedData = true;
                v.DataIn("MODEL",dcv);
            }
            else
            {
                throw new CalException("GetStandardModel function does not know " + type_port);
            }
        }

        /// <summary>
        /// Marks the standard as characterized, resamples dcv from its own frequencies cfreq onto a
        /// new NPoints-long vector with interp, and stores the result as MODEL. writeStandard
        /// receives the input under the suffix _in, together with cfreq, and the result under the
        /// suffix _interp.
        /// </summary>
        public void SetCalStandardModelInterpData(string type_port, DoubleComplexVector dcv, List<double> cfreq)
        {
            try
            {
                if (m_ModelHashTable.ContainsKey(type_port))
                {
                    CalStandardModel v;
                    v = (CalStandardModel)m_ModelHashTable[type_port];

                    v.CharacterizedData = true;

                    DoubleComplexVector IntDcv = new DoubleComplexVector(NPoints);

                    writeStandard(type_port + "_in", dcv, cfreq);

                    interp(cfreq, dcv, IntDcv);

                    writeStandard(type_port + "_interp", IntDcv);

                    v.DataIn("MODEL", IntDcv);
                }
                else
                {
                    throw new CalException("SetCalStandardModelInterpData function does not know " + type_port);
                }


            }
            catch
            {
                // Every exception in the block, including the unknown-key CalException above, is
                // replaced by this one, so callers see only the characterization-data message.
                throw new CalException("SetCalStandardModelInterpData function problem with Characterization Data");
            }//try

        }

        /// <summary>
        /// Chooses the model key for a standard, port and response, then stores dcv through the
        /// two-argument SetCalStandardModelInterpData overload. A THROUGH standard is named by
        /// strStandard_LAC under the CUSTOM method, or under FOURPORT_AUTO_BOT when ACParams is an
        /// ISmartCal reporting Is4PortAutoBot. All other cases use strStandard.
        /// </summary>
        public void SetCharData(MTEnum.CalMeasurementType myStandard, MTEnum.CalPortBit myPort, MTEnum.ResponseEnum myresp, DoubleComplexVector dcv)
        {
            try
            {
                string cStandard = null;
                if (calMethod == MTEnum.CalMethod.CUSTOM &&
                    myStandard == MTEnum.CalMeasurementType.THROUGH)
                {
                    cStandard = strStandard_LAC(myStandard, myresp, myPort);
                }
                else
                {
                    // ACParams is cast directly, so a non-null value of another type throws and is
                    // reported through the catch below; a null value skips the auto-bot test.
                    ISmartCal acParams = (ISmartCal)channelAccessPoint.TrCalibrator.ACParams;
                    // 4 Port Auto-Bot
                    // This is when ports 1 and 2 are on module A and the 
                    // remaining ports are on module B (the main module).
                    // Module B has been characterized as an independent module
                    // and we are using it here to finish the fixturing calibration.
                    if (acParams != null && calMethod == MTEnum.CalMethod.FOURPORT_AUTO_BOT && acParams.Is4PortAutoBot && myStandard == MTEnum.CalMeasurementType.THROUGH)
                    {
                        cStandard = strStandard_LAC(myStandard, myresp, myPort);
                    }
                    else
                    {
                        cStandard = strStandard(myStandard, myresp, myPort);
                    }
                }
	            this.SetCalStandardModelInterpData(cStandard, dcv);
            }
            catch
            {
                throw new CalException("SetCalStandardModelInterpData function problem with Characterization Data");
            }
        }


        public void SetCharData(MTEnum.CalMeasurementType myStandard, MTEnum.CalPortBit myPort, DoubleComplexVector dcv)
        {
            try
            {
                // The response defaults to S11; the E836XVNA case below switches it before
                // strStandard builds the key.
                MTEnum.ResponseEnum myresp = MTEnum.ResponseEnum.S11;
                
                if (this.ValleNor == MTEnum.ValleNor.E836XVNA)
                {
                    // This is a bit of a hack to get around an issue in figuring out how to map responses
                    // here in the calibration when using talking to a 836-X network
                    // analyzer from 837-X middleware.  
                    // Note that in the Octagon Calibrator Spreadsheet we have to supply
                    // models with the response used for the cal (either response specified
                    // in the GUI or open/short only).
	                myresp = MTEnum.ResponseEnum.OPEN_SHORT;
	            }
                string cStandard = strStandard(myStandard, myresp, myPort);
	            this.SetCalStandardModelInterpData(cStandard, dcv);
            }
            catch
            {
                throw new CalException("SetCalStandardModelInterpData function problem with Characterization Data");
            }
        }
 

        /// <summary>
        /// Takes characterization values as a list with their own frequency list and passes both to
        /// the SetCalStandardModelInterpData overload that accepts them.
        /// </summary>
        public void SetCharData(MTEnum.CalMeasurementType myStandard, MTEnum.CalPortBit myPort, MTEnum.ResponseEnum myresp, List<FloatComplex> listcv, List<double> freq)
        {
            try
            {
	            string cStandard = strStandard(myStandard, myresp, myPort);
	            this.SetCalStandardModelInterpData(cStandard, listcv, freq);
            }
            catch
            {
                throw new CalException("SetCalStandardModelInterpData function problem with Characterization Data");
            }
        }

        /// <summary>
        /// Loads single-port data: the key is always built with the S11 response, and only the S11
        /// values with FreqList are stored through SetCalStandardModelS1PData.
        /// </summary>
        public void SetS1PCharData(MTEnum.CalMeasurementType myStandard, MTEnum.CalPortBit myPort, IS1PData s1pData)
        {
            try
            {
                MTEnum.ResponseEnum myresp = MTEnum.ResponseEnum.S11;

                string cStandard = strStandard(myStandard, myresp, myPort);
                this.SetCalStandardModelS1PData(cStandard, s1pData.S11, s1pData.FreqList);
            }
            catch
            {
                throw new CalException("SetS1PCharData function problem with Characterization Data");
            }
        }

        /// <summary>
        /// Builds a one-port key from prefix. With exactly one bit set in myPort, an OPEN_SHORT
        /// response gives prefix plus N, and any other response gives prefix plus the one-based
        /// position of that bit. For example, a bit value of 4 gives log2 4 = 2 and the suffix 3.
        /// </summary>
        private string strStandard1P(string prefix, MTEnum.ResponseEnum myresp, MTEnum.CalPortBit myPort)
        {
            // Adding the integer 1 to the string appends the text 1. This default is returned when
            // myPort has zero or several bits set.
            string ret = prefix + 1;
            if (HelperClass.BitFieldCountUShort((ushort)myPort) == 1)
            {
                // 837-x NA has several cal and Char issues.
                // this fix only deals with only with the characterization
                // and assume the Open/Short cal bundle characterization data 
                // is loaded as "OpenShort"

                if (myresp == MTEnum.ResponseEnum.OPEN_SHORT)
                {
                    ret = prefix + "N"; // == ResponseEnum.OPEN_SHORT
                }
                else
                {
                    ushort sPortIndex = (ushort)(Math.Log((double)myPort, 2));
                    ret = prefix + (sPortIndex + 1);
                }
            }
            return ret;
        }
    }
}
