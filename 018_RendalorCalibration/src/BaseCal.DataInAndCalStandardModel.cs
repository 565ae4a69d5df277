/*
 * Moves measurement and frequency data into the calibration's keyed store and exposes the per-port
 * calibration standard models. Incoming data sets are written element by element into vectors
 * already held in m_HashTable. Each is found by name or through m_aliasTable and stored at double
 * or float precision according to the runtime type of m_AllData. Setting "FREQ" rebuilds the
 * calibration frequency list and pushes it to every standard model. AppFreqChanged or
 * DataInAppFreq then map application points onto those calibration frequency indices and allocate
 * the raw and corrected S-parameter buffers they register under S11R through S22C.
 * PerformReflResponseCal copies a stored measurement into an OCX row, and the remaining methods
 * forward parameter reads, writes and model evaluations to the CalStandardModel stored under a
 * type-and-port key.
 */
using System.Collections.Generic;
using System;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;
namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        /// <summary>
        /// Copies one stored measurement, chosen by calibration type and port, into a row of OCX
        /// for the first NPoints frequencies. The keys read are O1-O4 for Response, L1-L4 for
        /// ReflectionResponse, S1-S4 for ReflectionTransmission, SS1-SS4 for SOLT and SSS1-SSS4 for
        /// SOLTT. A port other than 1 to 4, or a type with no case, leaves OCX untouched. Both the
        /// stored vector and the OCX row must hold at least NPoints entries.
        /// </summary>
        protected void PerformReflResponseCal(MTEnum.CalMeasurementType myModel, MTEnum.CalPort myPort)
        {
            switch (myModel)
            {
                // Response, ReflectionTransmission, SOLT and SOLTT all write the same rows (2, 8,
                // 17 and ET44 for ports 1 to 4), so whichever of them runs last for a port
                // determines that row's content.
                case MTEnum.CalMeasurementType.Response:
                    if (myPort == MTEnum.CalPort.Port1)
                    {
                        // The entry is cast to FloatComplexVector, so this method expects the
                        // store to hold float-precision vectors under these keys.
                        FloatComplexVector myVec = (FloatComplexVector)m_HashTable["O1"];
                        for (int i = 0; i < NPoints; i++)
                            OCX[2][i] = myVec[i];
                    }
                    else if (myPort == MTEnum.CalPort.Port2)
                    {
                        FloatComplexVector myVec = (FloatComplexVector)m_HashTable["O2"];
                        for (int i = 0; i < NPoints; i++)
                            OCX[8][i] = myVec[i];
                    }
                    else if (myPort == MTEnum.CalPort.Port3)
                    {
                        FloatComplexVector myVec = (FloatComplexVector)m_HashTable["O3"];
                        for (int i = 0; i < NPoints; i++)
                            OCX[17][i] = myVec[i];
                    }

                    else if (myPort == MTEnum.CalPort.Port4)
                    {
                        FloatComplexVector myVec = (FloatComplexVector)m_HashTable["O4"];
                        for (int i = 0; i < NPoints; i++)
                            OCX[ET44][i] = myVec[i];
                    }
                    break;
                // ReflectionResponse is the one case that fills a different set of rows: 0, 6, ED3
                // and ED4 for ports 1 to 4, taken from the L1-L4 entries.
                case MTEnum.CalMeasurementType.ReflectionResponse:
                    if (myPort == MTEnum.CalPort.Port1)
                    {
                        FloatComplexVector myVec = (FloatComplexVector)m_HashTable["L1"];
                        for (int i = 0; i < NPoints; i++)
                            OCX[0][i] = myVec[i];
                    }
                    else if (myPort == MTEnum.CalPort.Port2)
                    {
                        FloatComplexVector myVec = (FloatComplexVector)m_HashTable["L2"];
                        for (int i = 0; i < NPoints; i++)
                            OCX[6][i] = myVec[i];
                    }
                    else if (myPort == MTEnum.CalPort.Port3)
                    {
                        FloatComplexVector myVec = (FloatComplexVector)m_HashTable["L3"];
                        for (int i = 0; i < NPoints; i++)
                            OCX[ED3][i] = myVec[i];
                    }

                    else if (myPort == MTEnum.CalPort.Port4)
                    {
                        FloatComplexVector myVec = (FloatComplexVector)m_HashTable["L4"];
                        for (int i = 0; i < NPoints; i++)
                            OCX[ED4][i] = myVec[i];
                    }
                    break;
                case MTEnum.CalMeasurementType.ReflectionTransmission:
                    if (myPort == MTEnum.CalPort.Port1)
                    {
                        FloatComplexVector myVec = (FloatComplexVector)m_HashTable["S1"];
                        for (int i = 0; i < NPoints; i++)
                            OCX[2][i] = myVec[i];
                    }
                    else if (myPort == MTEnum.CalPort.Port2)
                    {
                        FloatComplexVector myVec = (FloatComplexVector)m_HashTable["S2"];
                        for (int i = 0; i < NPoints; i++)
                            OCX[8][i] = myVec[i];
                    }
                    else if (myPort == MTEnum.CalPort.Port3)
                    {
                        FloatComplexVector myVec = (FloatComplexVector)m_HashTable["S3"];
                        for (int i = 0; i < NPoints; i++)
                            OCX[17][i] = myVec[i];
                    }

                    else if (myPort == MTEnum.CalPort.Port4)
                    {
                        FloatComplexVector myVec = (FloatComplexVector)m_HashTable["S4"];
                        for (int i = 0; i < NPoints; i++)
                            OCX[ET44][i] = myVec[i];
                    }
                    break;
                case MTEnum.CalMeasurementType.SOLT:
                    if (myPort == MTEnum.CalPort.Port1)
                    {
                        FloatComplexVector myVec = (FloatComplexVector)m_HashTable["SS1"];
                        for (int i = 0; i < NPoints; i++)
                            OCX[2][i] = myVec[i];
                    }
                    else if (myPort == MTEnum.CalPort.Port2)
                    {
                        FloatComplexVector myVec = (FloatComplexVector)m_HashTable["SS2"];
                        for (int i = 0; i < NPoints; i++)
                            OCX[8][i] = myVec[i];
                    }
                    else if (myPort == MTEnum.CalPort.Port3)
                    {
                        FloatComplexVector myVec = (FloatComplexVector)m_HashTable["SS3"];
                        for (int i = 0; i < NPoints; i++)
                            OCX[17][i] = myVec[i];
                    }

                    else if (myPort == MTEnum.CalPort.Port4)
                    {
                        FloatComplexVector myVec = (FloatComplexVector)m_HashTable["SS4"];
                        for (int i = 0; i < NPoints; i++)
                            OCX[ET44][i] = myVec[i];
                    }
                    break;

                case MTEnum.CalMeasurementType.SOLTT:
                    if (myPort == MTEnum.CalPort.Port1)
                    {
                        FloatComplexVector myVec = (FloatComplexVector)m_HashTable["SSS1"];
                        for (int i = 0; i < NPoints; i++)
                            OCX[2][i] = myVec[i];
                    }
                    else if (myPort == MTEnum.CalPort.Port2)
                    {
                        FloatComplexVector myVec = (FloatComplexVector)m_HashTable["SSS2"];
                        for (int i = 0; i < NPoints; i++)
                            OCX[8][i] = myVec[i];
                    }
                    else if (myPort == MTEnum.CalPort.Port3)
                    {
                        FloatComplexVector myVec = (FloatComplexVector)m_HashTable["SSS3"];
                        for (int i = 0; i < NPoints; i++)
                            OCX[17][i] = myVec[i];
                    }

                    else if (myPort == MTEnum.CalPort.Port4)
                    {
                        FloatComplexVector myVec = (FloatComplexVector)m_HashTable["SSS4"];
                        for (int i = 0; i < NPoints; i++)
                            OCX[ET44][i] = myVec[i];
                    }
                    break;

            }

        }

        /// <summary>
        /// Overwrites, in place, the first NPoints elements of a vector already in the store; the
        /// table entry itself is not replaced, so any other holder of that vector object sees the
        /// new values. dataReference is tried first as a direct key and then through m_aliasTable;
        /// if neither resolves, a CalException naming the reference is thrown. dataSet must have at
        /// least NPoints elements.
        /// </summary>
        public void DataIn(string dataReference, FloatComplexVector dataSet)
        {
            // Precision of the whole store is decided by the runtime type of m_AllData: the type
            // name "DoubleComplexVector" selects the double path, anything else the float path,
            // and the stored vector is cast to that same type.
            Type myType = m_AllData.GetType();

            if (m_HashTable.ContainsKey(dataReference))
            {
                if (myType.Name == "DoubleComplexVector")
                {
                    DoubleComplexVector myVec = (DoubleComplexVector)m_HashTable[dataReference];
                    for (int i = 0; i < NPoints; i++)
                    {
                        // Each float complex value is widened to DoubleComplex before it is
                        // stored.
                        myVec[i] = (DoubleComplex)dataSet[i];
                    }
                }
                else
                {
                    FloatComplexVector myVec = (FloatComplexVector)m_HashTable[dataReference];
                    for (int i = 0; i < NPoints; i++)
                    {
                        myVec[i] = dataSet[i];
                    }
                }
            }
            else if (m_HashTable.ContainsKey(m_aliasTable[dataReference]))
            {
                if (myType.Name == "DoubleComplexVector")
                {
                    DoubleComplexVector myVec = (DoubleComplexVector)m_HashTable[m_aliasTable[dataReference]];
                    for (int i = 0; i < NPoints; i++)
                    {
                        myVec[i] = (DoubleComplex)dataSet[i];
                    }
                }
                else
                {
                    FloatComplexVector myVec = (FloatComplexVector)m_HashTable[m_aliasTable[dataReference]];
                    for (int i = 0; i < NPoints; i++)
                    {
                        myVec[i] = dataSet[i];
                    }
                }
            }
            else
                throw new CalException("DataIn function does not know " + dataReference);
        }
        /// <summary>
        /// Turns a real-valued array into complex values with zero imaginary part, so {0.5, 0.7}
        /// becomes {0.5+0i, 0.7+0i}, and stores them through the List overload, where a direct key
        /// copies exactly dataSet.Length points.
        /// </summary>
        public void DataMMIn(string dataReference, double[] dataSet)
        {
            List<FloatComplex> myList = new List<FloatComplex>(dataSet.Length);
            for (int i = 0; i < dataSet.Length; i++)
            {
                myList.Add(new FloatComplex(dataSet[i], 0));
            }
            DataIn(dataReference, myList);
        }
        /// <summary>
        /// Same lookup and precision choice as the vector overload, but the copy length differs by
        /// path: a direct key copies dataSet.Count elements, while an alias-resolved key copies
        /// NPoints elements. On the alias path the list must therefore hold at least NPoints
        /// entries, and on the direct path it must not be longer than the stored vector.
        /// </summary>
        public void DataIn(string dataReference, List<FloatComplex> dataSet)
        {
            Type myType = m_AllData.GetType();

            if (m_HashTable.ContainsKey(dataReference))
            {
                if (myType.Name == "DoubleComplexVector")
                {
                    DoubleComplexVector myVec = (DoubleComplexVector)m_HashTable[dataReference];
                    for (int i = 0; i < dataSet.Count; i++)
                    {
                        myVec[i] = (DoubleComplex)dataSet[i];
                    }
                }
                else
                {
                    FloatComplexVector myVec = (FloatComplexVector)m_HashTable[dataReference];
                    for (int i = 0; i < dataSet.Count; i++)
                    {
                        myVec[i] = dataSet[i];
                    }
                }
            }
            else if (m_HashTable.ContainsKey(m_aliasTable[dataReference]))
            {
                if (myType.Name == "DoubleComplexVector")
                {
                    DoubleComplexVector myVec = (DoubleComplexVector)m_HashTable[m_aliasTable[dataReference]];
                    for (int i = 0; i < NPoints; i++)
                    {
                        myVec[i] = (DoubleComplex)dataSet[i];
                    }
                }
                else
                {
                    FloatComplexVector myVec = (FloatComplexVector)m_HashTable[m_aliasTable[dataReference]];
                    for (int i = 0; i < NPoints; i++)
                    {
                        myVec[i] = dataSet[i];
                    }
                }

            }
            else
                throw new CalException("DataIn function does not know " + dataReference);
        }
        /// <summary>
        /// Builds each complex point from parallel real and imaginary arrays, pairing realData[i]
        /// with imagData[i]; both arrays need at least NPoints entries. The float path stores the
        /// parts at float precision.
        /// </summary>
        public void DataIn(string dataReference, double[] realData, double[] imagData)
        {
            Type myType = m_AllData.GetType();

            if (m_HashTable.ContainsKey(dataReference))
            {
                if (myType.Name == "DoubleComplexVector")
                {
                    DoubleComplexVector myVec = (DoubleComplexVector)m_HashTable[dataReference];
                    for (int i = 0; i < NPoints; i++)
                    {
                        myVec[i] = new DoubleComplex(realData[i], imagData[i]);
                    }
                }
                else
                {
                    FloatComplexVector myVec = (FloatComplexVector)m_HashTable[dataReference];
                    for (int i = 0; i < NPoints; i++)
                    {
                        myVec[i] = new FloatComplex(realData[i], imagData[i]);
                    }
                }
            }
            else if (m_HashTable.ContainsKey(m_aliasTable[dataReference]))
            {
                if (myType.Name == "DoubleComplexVector")
                {
                    DoubleComplexVector myVec = (DoubleComplexVector)m_HashTable[m_aliasTable[dataReference]];
                    for (int i = 0; i < NPoints; i++)
                    {
                        myVec[i] = new DoubleComplex(realData[i], imagData[i]);
                    }
                }
                else
                {
                    FloatComplexVector myVec = (FloatComplexVector)m_HashTable[m_aliasTable[dataReference]];
                    for (int i = 0; i < NPoints; i++)
                    {
                        myVec[i] = new FloatComplex(realData[i], imagData[i]);
                    }
                }

            }
            else
                throw new CalException("DataIn function does not know " + dataReference);
        }
        /// <summary>
        /// Float-array counterpart of the overload above; on the double path each float part is
        /// widened into a DoubleComplex.
        /// </summary>
        public void DataIn(string dataReference, float[] realData, float[] imagData)
        {
            Type myType = m_AllData.GetType();

            if (m_HashTable.ContainsKey(dataReference))
            {
                if (myType.Name == "DoubleComplexVector")
                {
                    DoubleComplexVector myVec = (DoubleComplexVector)m_HashTable[dataReference];
                    for (int i = 0; i < NPoints; i++)
                    {
                        myVec[i] = new DoubleComplex(realData[i], imagData[i]);
                    }
                }
                else
                {
                    FloatComplexVector myVec = (FloatComplexVector)m_HashTable[dataReference];
                    for (int i = 0; i < NPoints; i++)
                    {
                        myVec[i] = new FloatComplex(realData[i], imagData[i]);
                    }
                }
            }
            else if (m_HashTable.ContainsKey(m_aliasTable[dataReference]))
            {
                if (myType.Name == "DoubleComplexVector")
                {
                    DoubleComplexVector myVec = (DoubleComplexVector)m_HashTable[m_aliasTable[dataReference]];
                    for (int i = 0; i < NPoints; i++)
                    {
                        myVec[i] = new DoubleComplex(realData[i], imagData[i]);
                    }
                }
                else
                {
                    FloatComplexVector myVec = (FloatComplexVector)m_HashTable[m_aliasTable[dataReference]];
                    for (int i = 0; i < NPoints; i++)
                    {
                        myVec[i] = new FloatComplex(realData[i], imagData[i]);
                    }
                }

            }
            else
                throw new CalException("DataIn function does not know " + dataReference);
        }


        /// <summary>
        /// Writes the first NAppPoints elements, the application point count rather than NPoints,
        /// of a stored vector. There is no alias fallback, so dataReference must be an actual key.
        /// This length matches the S-parameter slices registered by AppFreqChanged and
        /// DataInAppFreq.
        /// </summary>
        public void DataInAppCount(string dataReference, DoubleComplexVector dataSet)
        {
            Type myType = m_AllData.GetType();
            if (m_HashTable.ContainsKey(dataReference))
            {
                if (myType.Name == "DoubleComplexVector")
                {
                    DoubleComplexVector myVec = (DoubleComplexVector)m_HashTable[dataReference];
                    for (int i = 0; i < NAppPoints; i++)
                    {
                        myVec[i] = dataSet[i];
                    }
                }
                else
                {
                    FloatComplexVector myVec = (FloatComplexVector)m_HashTable[dataReference];
                    for (int i = 0; i < NAppPoints; i++)
                    {
                        // On the float path the double real and imaginary parts are repacked into
                        // a FloatComplex, keeping only float precision.
                        myVec[i] = new FloatComplex(dataSet[i].Real, dataSet[i].Imag);
                    }
                }
            }
            else
                throw new CalException("DataIn function does not know " + dataReference);
        }
        /// <summary>
        /// Float-input counterpart; on the double path each value is widened with the DoubleComplex
        /// conversion, and the float path rebuilds each element from its own parts.
        /// </summary>
        public void DataInAppCount(string dataReference, FloatComplexVector dataSet)
        {
            Type myType = m_AllData.GetType();
            if (m_HashTable.ContainsKey(dataReference))
            {
                if (myType.Name == "DoubleComplexVector")
                {
                    DoubleComplexVector myVec = (DoubleComplexVector)m_HashTable[dataReference];
                    for (int i = 0; i < NAppPoints; i++)
                    {
                        myVec[i] = (DoubleComplex)dataSet[i];
                    }
                }
                else
                {
                    FloatComplexVector myVec = (FloatComplexVector)m_HashTable[dataReference];
                    for (int i = 0; i < NAppPoints; i++)
                    {
                        myVec[i] = new FloatComplex(dataSet[i].Real, dataSet[i].Imag);
                    }
                }
            }
            else
                throw new CalException("DataIn function does not know " + dataReference);
        }
        /// <summary>
        /// Unlike the other DataIn overloads, this one stores the array itself as the table entry,
        /// replacing any existing entry under that key rather than copying into it. Later changes
        /// to the caller's array are therefore visible through the table.
        /// </summary>
        public void DataIn(string dataReference, double[] dataSet)
        {
            // Remove comes before Add because Add throws when the key already exists; together
            // they act as an overwrite.
            if (m_HashTable.ContainsKey(dataReference))
                m_HashTable.Remove(dataReference);

            m_HashTable.Add(dataReference, dataSet);
            // "FREQ" is the one key with side effects here: it resets the calibration frequency
            // grid.
            if (dataReference == "FREQ")
            {
                m_Freq.Clear();
                // m_Freq keeps at most NPoints frequencies. With NPoints = 201 and a 401-element
                // array only the first 201 are kept; with a 101-element array all 101 are kept.
                int ptCt = NPoints;
                if (ptCt > dataSet.Length)
                    ptCt = dataSet.Length;
                for (int i = 0; i < ptCt; i++)
                {
                    m_Freq.Add(dataSet[i]);
                }
                // Called only after m_Freq has been refilled with the new grid.
                AdjustFreqNow();
                // Every standard model receives the full, unclamped array, and its NPoints is set
                // to dataSet.Length, which can differ from the count kept in m_Freq.
                foreach (CalStandardModel myCSM in m_ModelHashTable.Values)
                {
                    myCSM.DataIn("FREQ", dataSet);
                    myCSM.NPoints = dataSet.Length;
                }


            }


        }

        /// <summary>
        /// Rebuilds the mapping from application points to calibration frequency indices from the
        /// channel's current sweep settings, where m_freqMap[k] is the index into m_Freq used for
        /// application point k. When calibration is active it also reallocates the raw and
        /// corrected S-parameter buffers; when it is not, only the point count and map are rebuilt.
        /// </summary>
        public void AppFreqChanged()
        {
            try
            {
                // With calibration active, both the application grid and the buffers are rebuilt;
                // the else branch below sets only the point count and map and leaves m_AppFreq
                // empty.
                if (channelAccessPoint.TrCalibrator.CalStatus)
                {
                    if (channelAccessPoint.IsCProfileDigitizerMode)
                    {
                        // Digitizer mode sizes the grid by display points, every other mode by
                        // application points.
                        m_AppNumberPoints = channelAccessPoint.PostProcessingParam.DisplayNumPoints;
                    }
                    else
                    {
                        m_AppNumberPoints = channelAccessPoint.PostProcessingParam.ApplicationNumPoints;
                    }
                    m_AppFreq = new List<double>(m_AppNumberPoints);
                    m_freqMap = new int[m_AppNumberPoints];
                    int myFreqIndx = 0;
                    if (channelAccessPoint.IsCProfileDigitizerMode)
                    {
                        // The digitizer frequency list replaces the freshly allocated list and its
                        // last entry is dropped; each application point maps to the calibration
                        // index of the same number.
                        m_AppFreq = channelAccessPoint.GetCProfilingFreqList();
                        m_AppFreq.RemoveAt(m_AppFreq.Count - 1);
                        for (int indx = 0; indx < m_AppNumberPoints; indx++)
                        {
                            m_freqMap[indx] = indx;
                        }
                    }
                    else if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.PowerSweep)
                    {
                        // Power sweep overrides the point count with the display count and takes
                        // each index straight from the channel's FrequencyIndexes, which must hold
                        // at least that many entries.
                        m_AppNumberPoints = channelAccessPoint.PostProcessingParam.DisplayNumPoints;
                        m_AppFreq = new List<double>(m_AppNumberPoints);
                        m_freqMap = new int[m_AppNumberPoints];
                        for (int indx = 0; indx < m_AppNumberPoints; indx++)
                        {
                            m_freqMap[indx] = channelAccessPoint.FrequencyIndexes[indx];
                        }
                    }
                    else if (channelAccessPoint.CwMode.IsCwOn && !channelAccessPoint.IsCwDigitizerApp)
                    {
                        // CW sweep: every point shares a single frequency. The CW frequency is
                        // added first so the scan below can compare against m_AppFreq[0].
                        m_AppFreq.Add(channelAccessPoint.CwMode.CwFrequency);
                        // Advances to the first calibration frequency at or above the CW
                        // frequency, stopping at the last index m_NumberPoints - 1 if none is
                        // higher. With m_Freq = {1, 2, 3} GHz, CW = 2.5 GHz gives index 2, and CW
                        // = 5 GHz also stops at 2. m_Freq[0] is read before the bound test, so
                        // m_Freq must hold at least one entry here.
                        for (; m_Freq[myFreqIndx] < m_AppFreq[0] && myFreqIndx < m_NumberPoints - 1; myFreqIndx++) { }
                        // Every map entry points at that one index; the CW frequency is appended
                        // once per point, so m_AppFreq ends with m_AppNumberPoints + 1 entries
                        // counting the first one.
                        for (int indx = 0; indx < m_AppNumberPoints; indx++)
                        {
                            m_AppFreq.Add(channelAccessPoint.CwMode.CwFrequency);
                            m_freqMap[indx] = myFreqIndx;
                        }
                    }

                    else if (channelAccessPoint.LinearPowerSweep.AnyPortInSinglePower)
                    {
                        // A single-power linear sweep follows the same pattern with the frequency
                        // in use, but the scan is skipped when m_Freq is empty, leaving every
                        // point mapped to index 0.
                        m_AppFreq.Add(channelAccessPoint.LinearPowerSweep.FrequencyUsed);
                        if (m_Freq.Count > 0)
                        {
                            for (; m_Freq[myFreqIndx] < m_AppFreq[0] && myFreqIndx < m_NumberPoints - 1; myFreqIndx++) { }
                        }
                        for (int indx = 0; indx < m_AppNumberPoints; indx++)
                        {
                            m_AppFreq.Add(channelAccessPoint.LinearPowerSweep.FrequencyUsed);
                            m_freqMap[indx] = myFreqIndx;
                        }

                    }
                    else
                    {
                        // General sweep: if there are more application points than
                        // FrequencyIndexes.Count - 1, the map falls back to identity (point k to
                        // index k); otherwise each point takes the channel's index. For example,
                        // 201 points with 202 indexes copies the indexes, while 201 points with
                        // 101 indexes uses 0 through 200.
                        if (m_AppNumberPoints > channelAccessPoint.FrequencyIndexes.Count - 1)
                        {
                            for (int i = 0; i < m_freqMap.Length; i++)
                                m_freqMap[i] = i;
                        }
                        else
                        {
                            for (int indx = 0; indx < m_AppNumberPoints; indx++)
                            {
                                m_freqMap[indx] = channelAccessPoint.FrequencyIndexes[indx];
                            }
                        }
                    }

                    // One flat buffer each for raw and corrected data, holding NPorts * NPorts
                    // parameter traces of NAppPoints values; with 2 ports and 201 points that is
                    // 804 elements.
                    setupSpace(out m_CorrS, NPorts * NPorts * NAppPoints);
                    setupSpace(out m_RawS, NPorts * NPorts * NAppPoints);
                    // offsetVal is 0, so slice i starts at i * NAppPoints.
                    int nRefs = NPorts * NPorts;
                    int offsetVal = 0;

                    // Multiport ready                    
                    setupPointers(out SPr, nRefs);
                    setupPointers(out SPc, nRefs);
                    // Slice i covers elements i*NAppPoints through (i+1)*NAppPoints - 1; the -1 is
                    // needed because an NMath Range end index is inclusive. With 201 points, slice
                    // 1 is 201 to 401. SPr slices the raw buffer and SPc the corrected buffer at
                    // the same offsets.
                    for (int i = 0; i < nRefs; i++)
                    {
                        SPr[i] = m_RawS[new Range((offsetVal + i) * NAppPoints, (offsetVal + i + 1) * NAppPoints - 1)];
                        SPc[i] = m_CorrS[new Range((offsetVal + i) * NAppPoints, (offsetVal + i + 1) * NAppPoints - 1)];
                    }
                    // The first four slices are published in row-major order S11, S12, S21, S22.
                    // Each is an NMath view into the flat buffer, so DataInAppCount under these
                    // keys writes into m_RawS or m_CorrS. Only these four keys are registered,
                    // whatever NPorts is.
                    m_HashTable["S11C"] = SPc[0];
                    m_HashTable["S12C"] = SPc[1];
                    m_HashTable["S21C"] = SPc[2];
                    m_HashTable["S22C"] = SPc[3];
                    m_HashTable["S11R"] = SPr[0];
                    m_HashTable["S12R"] = SPr[1];
                    m_HashTable["S21R"] = SPr[2];
                    m_HashTable["S22R"] = SPr[3];
                }
                else
                {
                    // Calibration inactive: no buffers or S-parameter keys are touched and
                    // m_AppFreq stays empty; only the point count and m_freqMap are rebuilt.
                    if (channelAccessPoint.IsCProfileDigitizerMode)
                    {
                        m_AppNumberPoints = channelAccessPoint.PostProcessingParam.DisplayNumPoints;
                    }
                    else
                    {
                        m_AppNumberPoints = channelAccessPoint.PostProcessingParam.ApplicationNumPoints;
                    }
                    m_AppFreq = new List<double>(m_AppNumberPoints);
                    m_freqMap = new int[m_AppNumberPoints];
                    if (channelAccessPoint.IsCProfileDigitizerMode)
                    {
                        for (int indx = 0; indx < m_AppNumberPoints; indx++)
                        {
                            m_freqMap[indx] = indx;
                        }
                    }
                    else if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.PowerSweep)
                    {
                        // In a power sweep the count is one less than the channel's frequency list
                        // length, and every application point maps to the single fixed power-sweep
                        // frequency index.
                        m_AppNumberPoints = channelAccessPoint.FrequencyList.Count - 1;
                        m_AppFreq = new List<double>(m_AppNumberPoints);
                        m_freqMap = new int[m_AppNumberPoints];
                        for (int indx = 0; indx < m_AppNumberPoints; indx++)
                        {
                            m_freqMap[indx] = channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex;
                        }
                    }
                    else
                    {
                        if (m_AppNumberPoints > channelAccessPoint.FrequencyIndexes.Count - 1)
                        {
                            for (int i = 0; i < m_freqMap.Length; i++)
                                m_freqMap[i] = i;
                        }
                        else
                        {
                            for (int indx = 0; indx < m_AppNumberPoints; indx++)
                            {
                                m_freqMap[indx] = channelAccessPoint.FrequencyIndexes[indx];
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any failure while mapping, such as an index outside a channel list, surfaces as
                // a CalException with this fixed message; the original exception is not attached.
                throw new CalException("BaseCal.AppFreqChanged: Problem mapping frequencies");
            }
        }


        /// <summary>
        /// Linear search for the first calibration frequency at or above myFreq; it returns NPoints
        /// when every frequency is lower. With m_Freq = {1, 2, 3} GHz and NPoints 3, 0.5 GHz gives
        /// 0, 1.5 or 2 GHz gives 1, and 4 GHz gives 3. A result of NPoints must be treated as not
        /// found rather than used as an index.
        /// </summary>
        public int findFreqIndex(double myFreq)
        {
            int rtn = NPoints;
            for (int i = 0; i < NPoints; i++)
            {
                if (m_Freq[i] >= myFreq)
                {
                    rtn = i;
                    break;
                }
            }
            return rtn;
        }

        /// <summary>
        /// Sets the application grid from explicit frequencies instead of channel settings, then
        /// builds the same raw and corrected buffers and S-parameter keys as AppFreqChanged.
        /// dataSet must hold at least appNumPoints values.
        /// </summary>
        public void DataInAppFreq(double[] dataSet, int appNumPoints)
        {
            m_AppNumberPoints = appNumPoints;

            m_AppFreq = new List<double>(appNumPoints);
            m_freqMap = new int[appNumPoints];
            // The search index is never reset between points, so the application frequencies must
            // be ascending, and none may lie above the last entry of m_Freq, because the scan has
            // no upper bound. Each point maps to the first calibration index at or above it:
            // m_Freq = {1, 2, 3} with application points {1.5, 2.5} maps to {1, 2}.
            int myFreqIndx = 0;
            for (int indx = 0; indx < m_AppNumberPoints; indx++)
            {
                m_AppFreq.Add(dataSet[indx]);
                for (; m_Freq[myFreqIndx] < m_AppFreq[indx]; myFreqIndx++) { }
                m_freqMap[indx] = myFreqIndx;
            }
            setupSpace(out m_CorrS, NPorts * NPorts * NAppPoints);
            setupSpace(out m_RawS, NPorts * NPorts * NAppPoints);
            int nRefs = NPorts * NPorts;
            int offsetVal = 0;

            // Multiport ready                    
            setupPointers(out SPr, nRefs);
            setupPointers(out SPc, nRefs);
            for (int i = 0; i < nRefs; i++)
            {
                SPr[i] = m_RawS[new Range((offsetVal + i) * NAppPoints, (offsetVal + i + 1) * NAppPoints - 1)];
                SPc[i] = m_CorrS[new Range((offsetVal + i) * NAppPoints, (offsetVal + i + 1) * NAppPoints - 1)];
            }
            m_HashTable["S11C"] = SPc[0];
            m_HashTable["S12C"] = SPc[1];
            m_HashTable["S21C"] = SPc[2];
            m_HashTable["S22C"] = SPc[3];
            m_HashTable["S11R"] = SPr[0];
            m_HashTable["S12R"] = SPr[1];
            m_HashTable["S21R"] = SPr[2];
            m_HashTable["S22R"] = SPr[3];

        }

        /// <summary>
        /// Read a single calibration data point.  This function does NOT
        /// update the baselines.
        /// </summary>
        /// <param name="dataReference">Name of data set</param>
        /// <param name="index">Frequency index where the data point applies</param>
        /// <param name="xData">Data point to store in the hash table</param>
        public void DataPointIn(string dataReference, int index, FloatComplex xData)
        {
            // Writes one element in place at index, converted to the store's precision. Unlike
            // DataIn there is no alias fallback, so dataReference must be a direct key, and index
            // must lie within the stored vector.
            Type myType = m_AllData.GetType();

            if (m_HashTable.ContainsKey(dataReference))
            {
                if (myType.Name == "DoubleComplexVector")
                {
                    DoubleComplexVector myVec = (DoubleComplexVector)m_HashTable[dataReference];
                    myVec[index] = (DoubleComplex)xData;
                }
                else
                {
                    FloatComplexVector myVec = (FloatComplexVector)m_HashTable[dataReference];
                    myVec[index] = xData;
                }
            }
            else
                throw new CalException("DataIn function does not know " + dataReference);
        }

        /// <summary>
        /// Forwards a named scalar parameter to the standard model stored under type_port. An
        /// unknown type_port raises a CalException; an unknown dataReference is left to the model's
        /// own DataIn.
        /// </summary>
        public void SetCalStandardModelParam(string type_port, string dataReference, double xData)
        {
            if (m_ModelHashTable.ContainsKey(type_port))
            {
                CalStandardModel myCAL = (CalStandardModel)m_ModelHashTable[type_port];
                myCAL.DataIn(dataReference, xData);
            }
            else
                throw new CalException("StandardModelIn function does not know " + type_port);
        }

        /// <summary>
        /// Reads the parameter back through the model's DataOut, with the same rule for an unknown
        /// type_port.
        /// </summary>
        public double GetCalStandardModelParam(string type_port, string dataReference)
        {
            if (m_ModelHashTable.ContainsKey(type_port))
            {
                CalStandardModel myCAL = (CalStandardModel)m_ModelHashTable[type_port];
                return myCAL.DataOut(dataReference);
            }
            throw new CalException("StandardModelOut function does not know " + type_port);
        }

        /// <summary>
        /// Returns the model's CharacterizedData flag, throwing a CalException for an unknown
        /// type_port.
        /// </summary>
        public bool GetCalStandardModelCharacterized(string type_port)
        {
            if (m_ModelHashTable.ContainsKey(type_port))
            {
                CalStandardModel myCAL = (CalStandardModel)m_ModelHashTable[type_port];
                return myCAL.CharacterizedData;
            }
            throw new CalException("StandardModelOut function does not know " + type_port);
        }

        /// <summary>
        /// Returns the model's ComplexModelData flag, throwing a CalException for an unknown
        /// type_port.
        /// </summary>
        public bool GetCalStandardModelComplexThru(string type_port)
        {
            if (m_ModelHashTable.ContainsKey(type_port))
            {
                CalStandardModel myCAL = (CalStandardModel)m_ModelHashTable[type_port];
                return myCAL.ComplexModelData;
            }
            throw new CalException("StandardModelOut function does not know " + type_port);
        }


        /// <summary>
        /// Evaluates the model with the current FreqAdj; the method is virtual, so a derived
        /// calibration can return a different model.
        /// </summary>
        public virtual FloatComplexVector GetCalStandardModel(string type_port)
        {
            if (m_ModelHashTable.ContainsKey(type_port))
            {
                return ((CalStandardModel)m_ModelHashTable[type_port]).ModelOut(FreqAdj);
            }
            throw new CalException("GetStandardModel function does not know " + type_port);
        }
        /// <summary>
        /// Unlike GetCalStandardModel, this calls ModelOut without FreqAdj.
        /// </summary>
        public virtual FloatComplexVector GetCalStandardModelS2PThru(string type_port)
        {
            if (m_ModelHashTable.ContainsKey(type_port))
            {
                return ((CalStandardModel)m_ModelHashTable[type_port]).ModelOut();
            }
            throw new CalException("GetStandardModelS2PThru function does not know " + type_port);
        }


        /// <summary>
        /// Takes the port number from the last character of type_port: "L3" gives 3 and "L12" gives
        /// 2. Any name not ending in 1 to 4 falls back to port 1.
        /// </summary>
        protected int getPort(string type_port)
        {
            int rtn = 1;
            if (type_port.EndsWith("1"))
                rtn = 1;
            else if (type_port.EndsWith("2"))
                rtn = 2;
            else if (type_port.EndsWith("3"))
                rtn = 3;
            else if (type_port.EndsWith("4"))
                rtn = 4;
            return rtn;
        }

        /// <summary>
        /// Same lookup, evaluating ModelOutOR with FreqAdj.
        /// </summary>
        public FloatComplexVector GetCalStandardModelOR(string type_port)
        {
            if (m_ModelHashTable.ContainsKey(type_port))
            {
                return ((CalStandardModel)m_ModelHashTable[type_port]).ModelOutOR(FreqAdj);
            }
            throw new CalException("GetStandardModel function does not know " + type_port);
        }

		/// <summary>
		/// Same lookup, evaluating ModelOut_S11 with FreqAdj.
		/// </summary>
		public FloatComplexVector GetCalStandardModel_S11(string type_port)
		{
			if (m_ModelHashTable.ContainsKey(type_port))
			{
				return ((CalStandardModel)m_ModelHashTable[type_port]).ModelOut_S11(FreqAdj);
			}
			throw new CalException("GetStandardModel function does not know " + type_port);
		}

		/// <summary>
		/// Same lookup, evaluating ModelOut_S11OR with FreqAdj.
		/// </summary>
		public FloatComplexVector GetCalStandardModel_S11OR(string type_port)
		{
			if (m_ModelHashTable.ContainsKey(type_port))
			{
				return ((CalStandardModel)m_ModelHashTable[type_port]).ModelOut_S11OR(FreqAdj);
			}
			throw new CalException("GetStandardModel function does not know " + type_port);
		}
    }
}
