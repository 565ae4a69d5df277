using System;
using System.Collections.Generic;
using System.Linq;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;

namespace Rendalor.Calibration
{
    /// <summary>
    /// Contains all information shared by STD STD Calibration, ECAL Calibration, and TRL STD calibration
    /// </summary>
    /// <remarks>
    /// The Scalar Network Analyzer calibration functions share a large amount of code for post manipulation and 
    /// applying the calibration to the measured data.  Additionally quite a few properties dealing with CalFileChannelParameters
    /// and CalFileStates are similar.  This class was set up to house these similar properties and methods.
    /// </remarks>
    public partial class BaseCal
    {
        /// <summary>
        /// performs fine scale error correction(relative to the points that it is applied to)
        /// rather than relative to original frequencies.
        /// </summary>
        /// <param name="sptype">Ecal is conducted at 7 points, traditionally the routine in this module
        /// that we defer to has expected a number from 4 through 7. However more points are accepted within the ACO only. 
        /// We provide a number from 1 to 7 corresponding to different pairs of the 7 elements that Susceptibility, Directivity, 
        /// Reflection, Transmission mismatch, Removable Load Reflection, Leakage, Crosstalk</param>
        /// <param name="srtindex"> What index we start at </param>
        /// <param name="npoints"> How many points are we acting upon </param>
        private void rf_FactoryCorrection(MTEnum.ResponseEnum sptype, int srtindex, int npoints)
        {
            
            // eindex is exclusive, so points srtindex through srtindex + npoints - 1 are
            // corrected. Each corrected value is written at the same index as its raw value. An
            // npoints of zero or less leaves everything unchanged. The range must lie within
            // m_freqMap and within the raw and corrected arrays of the chosen case.
            int eindex = srtindex + npoints;
            double X, Y, freqPoint;
            FloatComplex G11, G12, G21, G22, GM2, GM1, GP2, GP1, t1;
            int index = 0;
            int autobin = 0;
            MTEnum.ResponseEnum sp_Type = sptype;

            switch (sp_Type)
            {
                case MTEnum.ResponseEnum._SUS:
                    for (int idx = srtindex; idx < eindex; idx++)
                    {
                        if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum._PWRSWP)
                        {
                            // In a power sweep every point in the range is corrected with terms
                            // taken at the one frequency mapped from PwrSwpFreqIndex. Here idx
                            // only selects which raw and corrected element is used, not which
                            // frequency.
                            index = m_freqMap[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
                        }
                        else
                        {
                            index = m_freqMap[idx];
                        }
                        freqPoint = channelAccessPoint.FrequencyList[index];
                        // The bin selects the second index of FC_SMag and FC_SPhase, so it must
                        // fall within that dimension for every frequency in the range.
                        autobin = getCajaBin(freqPoint);
                        // Each term is built from a fitted magnitude function and a fitted phase
                        // function of the same row and bin, both evaluated at freqPoint. X and Y
                        // are reused for every term, so each FromPolar call must stay directly
                        // after its own two evaluations.
                        X = ((OneVariableFunction)(channelAccessPoint.FC_SMag[1, autobin])).Evaluate(freqPoint);
                        Y = ((OneVariableFunction)(channelAccessPoint.FC_SPhase[1, autobin])).Evaluate(freqPoint);
                        // Terms are built in single precision. The doubles from Evaluate are
                        // narrowed by Convert.ToSingle before FromPolar.
                        G22 = FloatComplex.FromPolar(Convert.ToSingle(X), Convert.ToSingle(Y));
                        X = ((OneVariableFunction)(channelAccessPoint.FC_SMag[0, autobin])).Evaluate(freqPoint);
                        Y = ((OneVariableFunction)(channelAccessPoint.FC_SPhase[0, autobin])).Evaluate(freqPoint);
                        G11 = FloatComplex.FromPolar(Convert.ToSingle(X), Convert.ToSingle(Y));
                        X = ((OneVariableFunction)(channelAccessPoint.FC_SMag[6, autobin])).Evaluate(freqPoint);
                        Y = ((OneVariableFunction)(channelAccessPoint.FC_SPhase[6, autobin])).Evaluate(freqPoint);
                        GM1 = FloatComplex.FromPolar(Convert.ToSingle(X), Convert.ToSingle(Y));
                        t1 = S11r[idx] - G11;
                        // This is (S11r - G11) / (G22 + GM1 * (S11r - G11)). Example: S11r = 0.5,
                        // G11 = 0.1, G22 = 0.8 and GM1 = 0.2 give t1 = 0.4, a denominator of 0.88
                        // and S11c of about 0.4545. With GM1 = 0 it reduces to the response-only
                        // form used in rf_FactoryCorrection_ResponseCal.
                        S11c[idx] = t1 / (G22 + GM1 * t1);
                    }
                    return;
                case MTEnum.ResponseEnum._TRKVAL:
                    for (int idx1 = srtindex; idx1 < eindex; idx1++)
                    {
                        if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum._PWRSWP)
                        {
                            // As in the _SUS case, a power sweep evaluates the term at the single
                            // PwrSwpFreqIndex frequency for every point.
                            index = m_freqMap[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
                        }
                        else
                        {
                            index = m_freqMap[idx1];
                        }
                        freqPoint = channelAccessPoint.FrequencyList[index];
                        autobin = getCajaBin(freqPoint);
                        X = ((OneVariableFunction)(channelAccessPoint.FC_SMag[5, autobin])).Evaluate(freqPoint);
                        Y = ((OneVariableFunction)(channelAccessPoint.FC_SPhase[5, autobin])).Evaluate(freqPoint);
                        // GP1 holds row 5 here but row 4 in the _REFVAL case, and GM1 holds row 6
                        // or row 7 depending on the case. The row index, not the variable name,
                        // identifies which factory term is applied.
                        GP1 = FloatComplex.FromPolar(Convert.ToSingle(X), Convert.ToSingle(Y));
                        S12c[idx1] = S12r[idx1] / GP1;
                    }
                    return;
                case MTEnum.ResponseEnum._TRNVAL:
                    for (int eidx = srtindex; eidx < eindex; eidx++)
                    {
                        if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum._PWRSWP)
                        {
                            // As in the _SUS case, a power sweep evaluates the term at the single
                            // PwrSwpFreqIndex frequency for every point.
                            index = m_freqMap[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
                        }
                        else
                        {
                            index = m_freqMap[eidx];
                        }
                        freqPoint = channelAccessPoint.FrequencyList[index];
                        autobin = getCajaBin(freqPoint);
                        X = ((OneVariableFunction)(channelAccessPoint.FC_SMag[2, autobin])).Evaluate(freqPoint);
                        Y = ((OneVariableFunction)(channelAccessPoint.FC_SPhase[2, autobin])).Evaluate(freqPoint);
                        GP2 = FloatComplex.FromPolar(Convert.ToSingle(X), Convert.ToSingle(Y));
                        S21c[eidx] = S21r[eidx] / GP2;
                    }
                    return;
                case MTEnum.ResponseEnum._REFVAL:
                    for (int eidx1 = srtindex; eidx1 < eindex; eidx1++)
                    {
                        if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum._PWRSWP)
                        {
                            // As in the _SUS case, a power sweep evaluates all three terms at the
                            // single PwrSwpFreqIndex frequency for every point.
                            index = m_freqMap[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
                        }
                        else
                        {
                            index = m_freqMap[eidx1];
                        }
                        freqPoint = channelAccessPoint.FrequencyList[index];
                        autobin = getCajaBin(freqPoint);
                        X = ((OneVariableFunction)(channelAccessPoint.FC_SMag[4, autobin])).Evaluate(freqPoint);
                        Y = ((OneVariableFunction)(channelAccessPoint.FC_SPhase[4, autobin])).Evaluate(freqPoint);

                        GP1 = FloatComplex.FromPolar(Convert.ToSingle(X), Convert.ToSingle(Y));
                        X = ((OneVariableFunction)(channelAccessPoint.FC_SMag[3, autobin])).Evaluate(freqPoint);
                        Y = ((OneVariableFunction)(channelAccessPoint.FC_SPhase[3, autobin])).Evaluate(freqPoint);
                        GM2 = FloatComplex.FromPolar(Convert.ToSingle(X), Convert.ToSingle(Y));

                        X = ((OneVariableFunction)(channelAccessPoint.FC_SMag[7, autobin])).Evaluate(freqPoint);
                        Y = ((OneVariableFunction)(channelAccessPoint.FC_SPhase[7, autobin])).Evaluate(freqPoint);
                        GM1 = FloatComplex.FromPolar(Convert.ToSingle(X), Convert.ToSingle(Y));
                        t1 = S22r[eidx1] - GM2;
                        // Same form as the _SUS case, but built from rows 3, 4 and 7 and applied
                        // to S22. Example: S22r = 0.3, GM2 = 0.1, GP1 = 0.9 and GM1 = 0.5 give t1
                        // = 0.2, a denominator of 1.0 and S22c = 0.2.
                        S22c[eidx1] = t1 / (GP1 + GM1 * t1);
                    }
                    return;
                case MTEnum.ResponseEnum._XTLKVAL:
                    for (int eidx2 = srtindex; eidx2 < eindex; eidx2++)
                    {
                        if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum._PWRSWP)
                        {
                            // As in the _SUS case, a power sweep evaluates all three terms at the
                            // single PwrSwpFreqIndex frequency for every point.
                            index = m_freqMap[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
                        }
                        else
                        {
                            index = m_freqMap[eidx2];
                        }
                        freqPoint = channelAccessPoint.FrequencyList[index];
                        autobin = getCajaBin(freqPoint);
                        X = ((OneVariableFunction)(channelAccessPoint.FC_SMag[1, autobin])).Evaluate(freqPoint);
                        Y = ((OneVariableFunction)(channelAccessPoint.FC_SPhase[1, autobin])).Evaluate(freqPoint);
                        G22 = FloatComplex.FromPolar(Convert.ToSingle(X), Convert.ToSingle(Y));
                        X = ((OneVariableFunction)(channelAccessPoint.FC_SMag[0, autobin])).Evaluate(freqPoint);
                        Y = ((OneVariableFunction)(channelAccessPoint.FC_SPhase[0, autobin])).Evaluate(freqPoint);
                        G11 = FloatComplex.FromPolar(Convert.ToSingle(X), Convert.ToSingle(Y));
                        X = ((OneVariableFunction)(channelAccessPoint.FC_SMag[6, autobin])).Evaluate(freqPoint);
                        Y = ((OneVariableFunction)(channelAccessPoint.FC_SPhase[6, autobin])).Evaluate(freqPoint);
                        GM1 = FloatComplex.FromPolar(Convert.ToSingle(X), Convert.ToSingle(Y));
                        t1 = SXYr[eidx2] - G11;
                        // Crosstalk reuses exactly the rows of the _SUS case (0, 1 and 6) and the
                        // same formula. Only the input SXYr and output SXYc differ, so a row
                        // change in one case has to be repeated in the other if both are to stay
                        // alike.
                        SXYc[eidx2] = t1 / (G22 + GM1 * t1);
                    }
                    return;
                // Response types without a case write nothing, so the corrected arrays keep
                // whatever they already held.
                default:
                    break;
            }
        }

        /// <summary>
        /// performs fine scale error correction(relative to the points that it is applied to)
        /// rather than relative to original frequencies, for Response Calibration applications
        /// </summary>
        /// <param name="sptype">Ecal is conducted at 7 points, traditionally the routine in this module that we defer to has expected a number from 4 through 7. But
        /// more points are accepted within the ACO only. We provide a number from 1 to 7 corresponding to different pairs of the 7 elements that Susceptibility,
        /// Directivity, Reflection, Transmission mismatch, Removable Load Reflection, Leakage, Crosstalk</param>
        /// <param name="srtindex"> What index we start at </param>
        /// <param name="npoints"> How many points are we acting upon </param>
        private void rf_FactoryCorrection_ResponseCal(MTEnum.ResponseEnum sptype, int srtindex, int npoints)
        {

            // Same range rule as rf_FactoryCorrection: srtindex up to but not including srtindex +
            // npoints, written by index into the corrected array.
            int eindex = srtindex + npoints;
            double X, Y, freqPoint;
            FloatComplex G11, GP2, GP1;
            FloatComplex GM2;
            FloatComplex G22;
            int index = 0;
            int autobin = 0;
            MTEnum.ResponseEnum sp_Type = sptype;

            switch (sp_Type)
            {
                case MTEnum.ResponseEnum._SUS:
                    for (int srtIndex = srtindex; srtIndex < eindex; srtIndex++)
                    {
                        // This method has no power-sweep branch. Every point looks up its own
                        // frequency through m_freqMap.
                        index = m_freqMap[srtIndex];
                        freqPoint = channelAccessPoint.FrequencyList[index];
                        autobin = getCajaBin(freqPoint);
                        X = ((OneVariableFunction)(channelAccessPoint.FC_SMag[1, autobin])).Evaluate(freqPoint);
                        Y = ((OneVariableFunction)(channelAccessPoint.FC_SPhase[1, autobin])).Evaluate(freqPoint);
                        G22 = FloatComplex.FromPolar(Convert.ToSingle(X), Convert.ToSingle(Y));
                        X = ((OneVariableFunction)(channelAccessPoint.FC_SMag[0, autobin])).Evaluate(freqPoint);
                        Y = ((OneVariableFunction)(channelAccessPoint.FC_SPhase[0, autobin])).Evaluate(freqPoint);
                        G11 = FloatComplex.FromPolar(Convert.ToSingle(X), Convert.ToSingle(Y));
                        // Response form without the row 6 term. Example: S11r = 0.5, G11 = 0.1 and
                        // G22 = 0.8 give 0.4 / 0.8 = 0.5.
                        S11c[srtIndex] = (S11r[srtIndex] - G11) / G22;
                    }
                    return;
                case MTEnum.ResponseEnum._TRKVAL:
                    for (int srtIndex = srtindex; srtIndex < eindex; srtIndex++)
                    {
                        index = m_freqMap[srtIndex];
                        freqPoint = channelAccessPoint.FrequencyList[index];
                        autobin = getCajaBin(freqPoint);
                        X = ((OneVariableFunction)(channelAccessPoint.FC_SMag[5, autobin])).Evaluate(freqPoint);
                        Y = ((OneVariableFunction)(channelAccessPoint.FC_SPhase[5, autobin])).Evaluate(freqPoint);
                        GP1 = FloatComplex.FromPolar(Convert.ToSingle(X), Convert.ToSingle(Y));
                        // Same single division by row 5 as in rf_FactoryCorrection.
                        S12c[srtIndex] = S12r[srtIndex] / GP1;
                    }
                    return;
                case MTEnum.ResponseEnum._TRNVAL:
                    for (int srtIndex = srtindex; srtIndex < eindex; srtIndex++)
                    {
                        index = m_freqMap[srtIndex];
                        freqPoint = channelAccessPoint.FrequencyList[index];
                        autobin = getCajaBin(freqPoint);
                        X = ((OneVariableFunction)(channelAccessPoint.FC_SMag[2, autobin])).Evaluate(freqPoint);
                        Y = ((OneVariableFunction)(channelAccessPoint.FC_SPhase[2, autobin])).Evaluate(freqPoint);
                        GP2 = FloatComplex.FromPolar(Convert.ToSingle(X), Convert.ToSingle(Y));
                        S21c[srtIndex] = S21r[srtIndex] / GP2;
                    }
                    return;
                case MTEnum.ResponseEnum._REFVAL:
                    for (int srtIndex = srtindex; srtIndex < eindex; srtIndex++)
                    {
                        index = m_freqMap[srtIndex];
                        freqPoint = channelAccessPoint.FrequencyList[index];
                        autobin = getCajaBin(freqPoint);
                        X = ((OneVariableFunction)(channelAccessPoint.FC_SMag[4, autobin])).Evaluate(freqPoint);
                        Y = ((OneVariableFunction)(channelAccessPoint.FC_SPhase[4, autobin])).Evaluate(freqPoint);

                        GP1 = FloatComplex.FromPolar(Convert.ToSingle(X), Convert.ToSingle(Y));
                        X = ((OneVariableFunction)(channelAccessPoint.FC_SMag[3, autobin])).Evaluate(freqPoint);
                        Y = ((OneVariableFunction)(channelAccessPoint.FC_SPhase[3, autobin])).Evaluate(freqPoint);
                        GM2 = FloatComplex.FromPolar(Convert.ToSingle(X), Convert.ToSingle(Y));

                        // Response form without the row 7 term. Example: S22r = 0.3, GM2 = 0.1 and
                        // GP1 = 0.8 give 0.2 / 0.8 = 0.25.
                        S22c[srtIndex] = (S22r[srtIndex] - GM2) / GP1;
                    }
                    return;
                // This method has no _XTLKVAL case, so crosstalk data is left unchanged here.
                default:
                    break;
            }
        }

        /// <summary>
        /// performs the determinant of a 2X2 complex matrix
        /// </summary>
        /// <returns>det(): complex determinant</returns>
        protected DoubleComplex calculate_determinant2x2(DoubleComplex c11, DoubleComplex c12, DoubleComplex c21, DoubleComplex c22)
        {
            DoubleComplex det;
            DoubleComplex p1, p2;

            // Returns c11*c22 - c21*c12. Example: c11 = 1, c12 = 2, c21 = 3 and c22 = 4 give 4 - 6
            // = -2.
            p1 = c11 * c22;
            p2 = c21 * c12;
            det = p1 - p2;
            return det;
        }

        /// <summary>
        /// performs the determinant of a 2X2 complex matrix
        /// </summary>
        /// <returns>det(): complex determinant</returns>
        protected FloatComplex calculate_determinant2x2(FloatComplex c11, FloatComplex c12, FloatComplex c21, FloatComplex c22)
        {
            FloatComplex det;
            FloatComplex p1, p2;

            // Same product difference as the DoubleComplex overload. Each product is rounded to
            // single precision, so results can differ slightly from it.
            p1 = c11 * c22;
            p2 = c21 * c12;
            det = p1 - p2;
            return det;
        }

        /// <summary>
        /// Copies a complex vector into the hashtable for later retrieval.
        /// If the hashtable has an element with the matching key then the 
        /// vector will be updated.  If no element matches an error is raised.
        /// </summary>
        /// <param name="dataReference">A string used to retrieve the output data later</param>
        /// <param name="dataSet">A complex vector of doubles</param>
        public void DataIn(string dataReference, DoubleComplexVector dataSet)
        {
            // Check to see if the hash table already cooresponds to this variable.
            if (m_HashTable.ContainsKey(dataReference))
            {
                // If it does cast it into a complex vector.
                FloatComplexVector xDataTemp = (FloatComplexVector)m_HashTable[dataReference];
                // Step through the selected vector and cast the data into floats
                for (int i = 0; i < NPoints; i++)
                {
                    // Exactly NPoints elements are copied regardless of dataSet.Length, so both
                    // dataSet and the stored vector must hold at least NPoints elements. Values
                    // are narrowed from double to float. The stored entry must be a
                    // FloatComplexVector, or the cast throws InvalidCastException. It is
                    // overwritten in place, so a vector returned earlier by DataOut or DataOutFCV
                    // for this name sees the new values, unless the entry has since been replaced.
                    xDataTemp[i] = new FloatComplex(dataSet[i].Real, dataSet[i].Imag);
                }
            }
            // Check the aliased variable names.
            else if (m_HashTable.ContainsKey(m_aliasTable[dataReference]))
            {
                 // If it does cast it into a complex vector.
                FloatComplexVector xDataTemp = (FloatComplexVector)m_HashTable[m_aliasTable[dataReference]];
                // Step through the selected vector and cast the data into floats
                for (int i = 0; i < NPoints; i++)
                {
                    // Reached only when dataReference itself is not a key. The write goes into the
                    // entry that its alias names.
                    xDataTemp[i] = new FloatComplex(dataSet[i].Real, dataSet[i].Imag);
                }
            }
            // If the reference wasn't found kick back an error.
            else
            {
                // Variable wasn't found so there is a unknown reference.  This should 
                // never happen.
                throw new CalException("DataIn function does not know " + dataReference);
            }
        }

        /// <summary>
        /// Copies a complex vector into the hashtable for later retrieval.  This will 
        /// always create a new vector and throw away any data pointing to this reference.
        /// </summary>
        /// <param name="dataReference">A string used to retrieve the output data later</param>
        /// <param name="dataSet">A complex vector of doubles</param>
        private void NewDataIn(string dataReference, DoubleComplexVector dataSet)
        {

            // Check to see if the hash table already cooresponds to this variable.
            if (m_HashTable.ContainsKey(dataReference))
            {
                // Remove the data
                m_HashTable.Remove(dataReference);
                // Recreate the data
                FloatComplexVector xDataTemp = new FloatComplexVector(dataSet.Length);
                // The entry is replaced by a fresh copy. Later changes to dataSet do not reach the
                // table, and a vector obtained earlier for this name no longer tracks it. Removing
                // first lets Add succeed without a duplicate-key exception. Values are narrowed to
                // float and stored as FloatComplexVector, so they are read back with DataOut or
                // DataOutFCV rather than DataOutDCV.
                for (int i = 0; i < dataSet.Length; i++)
                {
                    xDataTemp[i] = new FloatComplex(dataSet[i].Real, dataSet[i].Imag);
                }
                // Put the data inside of the hash table.
                m_HashTable.Add(dataReference, xDataTemp);
            }
            else
            {
                // The name is stored as given, without consulting the alias table. Storing under
                // an alias name creates a separate entry, and later lookups by that name find it
                // before the aliased one.
                FloatComplexVector xDataTemp = new FloatComplexVector(dataSet.Length);
                for (int i = 0; i < dataSet.Length; i++)
                {
                    xDataTemp[i] = new FloatComplex(dataSet[i].Real, dataSet[i].Imag);
                }
                m_HashTable.Add(dataReference, xDataTemp);
            }
        }
        /// <summary>
        /// Copies an array of doubles into the hashtable for later retrieval.  This will 
        /// always create a new array and throw away any data pointing to this reference.
        /// </summary>
        /// <param name="dataReference">A string used to retrieve the output data later</param>
        /// <param name="dataSet">An array of doubles</param>
        private void NewDataIn(string dataReference, ref double[] dataSet)
        {

            // Check to see if the hash table already cooresponds to this variable.
            if (m_HashTable.ContainsKey(dataReference))
            {
                // Remove the data
                m_HashTable.Remove(dataReference);
                // Recreate the data
                double[] xDataTemp = new double[dataSet.Length];
                // Stored as a new double[], which DataOutDBL and DataFreqOut read back. The copy
                // does not share storage with dataSet.
                for (int i = 0; i < dataSet.Length; i++)
                {
                    xDataTemp[i] = dataSet[i];
                }
                // Put the data inside of the hash table.
                m_HashTable.Add(dataReference, xDataTemp);
            }
            else
            {
                double[] xDataTemp = new double[dataSet.Length];
                for (int i = 0; i < dataSet.Length; i++)
                {
                    xDataTemp[i] = dataSet[i];
                }
                m_HashTable.Add(dataReference, xDataTemp);
            }
        }
        /// <summary>
        /// Copies a double vector into the hashtable for later retrieval.  This will 
        /// always create a new vector and throw away any data pointing to this reference.
        /// </summary>
        /// <param name="dataReference">A string used to retrieve the output data later</param>
        /// <param name="dataSet">A list of doubles</param>
        private void NewDataIn(string dataReference, List<double> dataSet)
        {
            // Get the length .. time saver
            int vect_len = dataSet.Count;

            // Check to see if the hash table already cooresponds to this variable.
            if (m_HashTable.ContainsKey(dataReference))
            {
                // Remove the data
                m_HashTable.Remove(dataReference);
                // Recreate the data
                DoubleVector xDataTemp = new DoubleVector(vect_len);
                // Stored as a DoubleVector, which DataOutDV reads back. An empty list stores a
                // zero-length vector.
                for (int i = 0; i < vect_len; i++)
                {
                    xDataTemp[i] = dataSet[i];
                }
                // Put the data inside of the hash table.
                m_HashTable.Add(dataReference, xDataTemp);
            }
            else
            {
                DoubleVector xDataTemp = new DoubleVector(vect_len);
                for (int i = 0; i < vect_len; i++)
                {
                    xDataTemp[i] = dataSet[i];
                }
                m_HashTable.Add(dataReference, xDataTemp);
            }
        }
        /// <summary>
        /// Copies a list of doubles into the hashtable for later retrieval.  This will 
        /// always create a new list and throw away any data pointing to this reference.
        /// </summary>
        /// <param name="dataReference">A string used to retrieve the output data later</param>
        /// <param name="dataSet">A list of doubles</param>
        private void NewFreqIn(string dataReference, List<double> dataSet)
        {
            // Get the length .. time saver
            int vect_len = dataSet.Count;

            // Check to see if the hash table already cooresponds to this variable.
            if (m_HashTable.ContainsKey(dataReference))
            {
                // Remove the data
                m_HashTable.Remove(dataReference);
                // Recreate the data
                List<double> xDataTemp = new List<double>(vect_len);
                // Stored as a List<double> in the same order, which DataFreqListOut reads back.
                for (int i = 0; i < vect_len; i++)
                {
                    xDataTemp.Add(dataSet[i]);
                }
                // Put the data inside of the hash table.
                m_HashTable.Add(dataReference, xDataTemp);
            }
            else
            {
                List<double> xDataTemp = new List<double>(vect_len);
                for (int i = 0; i < vect_len; i++)
                {
                    xDataTemp.Add(dataSet[i]);
                }
                m_HashTable.Add(dataReference, xDataTemp);
            }
        }
        /// <summary>
        /// Copies a double vector into the hashtable for later retrieval.  This will 
        /// always create a new vector and throw away any data pointing to this reference.
        /// </summary>
        /// <param name="dataReference">A string used to retrieve the output data later</param>
        /// <param name="dataSet">A double vector of doubles</param>
        private void NewDataIn(string dataReference, ref DoubleVector dataSet)
        {

            // Check to see if the hash table already cooresponds to this variable.
            if (m_HashTable.ContainsKey(dataReference))
            {
                // Remove the data
                m_HashTable.Remove(dataReference);
                // Recreate the data
                DoubleVector xDataTemp = new DoubleVector(dataSet.Length);
                // Copied element by element into a new DoubleVector, so the stored entry does not
                // share storage with dataSet.
                for (int i = 0; i < dataSet.Length; i++)
                {
                    xDataTemp[i] = dataSet[i];
                }
                // Put the data inside of the hash table.
                m_HashTable.Add(dataReference, xDataTemp);
            }
            else
            {
                DoubleVector xDataTemp = new DoubleVector(dataSet.Length);
                for (int i = 0; i < dataSet.Length; i++)
                {
                    xDataTemp[i] = dataSet[i];
                }
                m_HashTable.Add(dataReference, xDataTemp);
            }
        }
        /// <summary>
        /// Copies a complex vector into the hashtable for later retrieval.  This will 
        /// always create a new vector and throw away any data pointing to this reference.
        /// </summary>
        /// <param name="dataReference">A string used to retrieve the output data later</param>
        /// <param name="dataSet">A complex vector of floats</param>
        protected void NewDataIn(string dataReference, ref FloatComplexVector dataSet)
        {

            // Check to see if the hash table already cooresponds to this variable.
            if (m_HashTable.ContainsKey(dataReference))
            {
                // Remove the data
                m_HashTable.Remove(dataReference);
                // Recreate the data
                FloatComplexVector xDataTemp = new FloatComplexVector(dataSet.Length);
                // Copied into a new FloatComplexVector without conversion, so the stored entry
                // does not share storage with dataSet.
                for (int i = 0; i < dataSet.Length; i++)
                {
                    xDataTemp[i] = dataSet[i];
                }
                // Put the data inside of the hash table.
                m_HashTable.Add(dataReference, xDataTemp);
            }
            else
            {
                FloatComplexVector xDataTemp = new FloatComplexVector(dataSet.Length);
                for (int i = 0; i < dataSet.Length; i++)
                {
                    xDataTemp[i] = dataSet[i];
                }
                m_HashTable.Add(dataReference, xDataTemp);
            }
        }

        /// <summary>
        /// Copies a subset of a complex vector into the hashtable for later retrieval.
        /// If the hashtable has an element with the matching key then the 
        /// vector will be updated.  If no element matches an error is raised.
        /// </summary>
        /// <param name="dataReference">A string used to retrieve the output data later</param>
        /// <param name="dataSet">A complex vector of doubles</param>
        /// <param name="startIndex">The first index of the dataSet vector to be copied in</param>
        public void DataIn(string dataReference, DoubleComplexVector dataSet, int startIndex)
        {
            // Check to see if the hash table already cooresponds to this variable.
            if (m_HashTable.ContainsKey(dataReference))
            {
                // If it does cast it into a complex vector.
                FloatComplexVector xDataTemp = (FloatComplexVector)m_HashTable[dataReference];
                // Step through the selected vector and cast the data into floats
                for (int i = 0; i < NPoints; i++)
                {
                    // Copies dataSet[startIndex] through dataSet[startIndex + NPoints - 1] into
                    // stored elements 0 through NPoints - 1. Example: startIndex = 10 and NPoints
                    // = 5 copy dataSet[10..14] into stored[0..4]. dataSet must therefore hold at
                    // least startIndex + NPoints elements.
                    xDataTemp[i] = new FloatComplex(dataSet[i + startIndex].Real, dataSet[i + startIndex].Imag);
                }
            }
            // Check the aliased variable names.
            else if (m_HashTable.ContainsKey(m_aliasTable[dataReference]))
            {
                // If it does cast it into a complex vector.
                FloatComplexVector xDataTemp = (FloatComplexVector)m_HashTable[m_aliasTable[dataReference]];
                // Step through the selected vector and cast the data into floats
                for (int i = 0; i < NPoints; i++)
                {
                    // Reached only when the name itself is not a key. Same copy rule as above,
                    // applied to the aliased entry.
                    xDataTemp[i] = new FloatComplex(dataSet[i + startIndex].Real, dataSet[i + startIndex].Imag);
                }
            }
            // If the reference wasn't found kick back an error.
            else
            {
                // Variable wasn't found so there is a unknown reference.  This should 
                // never happen.
                throw new CalException("DataIn function does not know " + dataReference);
            }
        }

        /// <summary>
        /// Copies single complex vars into the hashtable for later retrieval.
        /// If the hashtable has an element with the matching key then the 
        /// vector will be updated.
        /// </summary>
        /// <param name="dataReference">A string used to retrieve the output data later</param>
        /// <param name="index">location in complex vector</param>
        /// <param name="xData">DoubleComplex input</param>
        public void DataPointIn(string dataReference, int index, DoubleComplex xData)
        {
            // Check to see if the hash table already cooresponds to this variable.
            if (m_HashTable.ContainsKey(dataReference))
            {
                // If it does cast it into a complex vector.
                FloatComplexVector xDataTemp = (FloatComplexVector)m_HashTable[dataReference];
                // Cast the data point into floats
               xDataTemp[index] = new FloatComplex(xData.Real, xData.Imag);
            }
            // If the reference wasn't found kick back an error.
            else
            {
                // Variable wasn't found so there is a unknown reference.  This should 
                // never happen.
                throw new CalException("DataIn function does not know " + dataReference);
            }
        }

        /// <summary>
        /// Updates a named scalar in m_CustomHashTable, a table separate from the vector data. It
        /// never adds a name and does not consult the alias table. An unknown name throws
        /// CalException.
        /// </summary>
        public void DataParamIn(string dataReference, double xData)
        {
            // Check to see if the hash table already cooresponds to this variable.
            if (m_CustomHashTable.ContainsKey(dataReference))
            {
                // If it does update the value.
                m_CustomHashTable[dataReference] = xData;
            }
            // If the reference wasn't found kick back an error.
            else
            {
                // Variable wasn't found so there is a unknown reference.  This should 
                // never happen.
                throw new CalException("DataParamIn function does not know " + dataReference);
            }
        }

        /// <summary>
        /// Returns a complex vector of floats from the hash table.  
        /// </summary>
        /// <param name="dataReference">Reference to the output required</param>
        /// <returns>Complex vector of floats</returns>
        public FloatComplexVector DataOut(string dataReference)
        {
            // The stored entry itself is returned, not a copy, so writing into the result changes
            // the stored data. A direct key match is tried before the alias.
            if (m_HashTable.ContainsKey(dataReference))
            {
                // Yeah!
                return (FloatComplexVector)m_HashTable[dataReference];
            }
            else if (m_HashTable.ContainsKey(m_aliasTable[dataReference]))
            {
                // Yeah!
                return (FloatComplexVector)m_HashTable[m_aliasTable[dataReference]];
            }
            // Doh! somebody broke the code!
            else
            {
                // Variable wasn't found so there is a unknown reference.  This should 
                // never happen.
                throw new CalException("DataOut function does not know " + dataReference);
            }
        }

        /// <summary>
        /// Returns a complex vector of doubles from the hash table.  
        /// </summary>
        /// <param name="dataReference">Reference to the output required</param>
        /// <returns>Complex vector of doubles</returns>
        public DoubleComplexVector DataOutDCV(string dataReference)
        {
            // The cast succeeds for entries stored as DoubleComplexVector. Entries written by
            // NewDataIn(string, DoubleComplexVector) are FloatComplexVector and throw
            // InvalidCastException here.
            if (m_HashTable.ContainsKey(dataReference))
            {
                // Yeah!
                return (DoubleComplexVector)m_HashTable[dataReference];
            }
            else if (m_HashTable.ContainsKey(m_aliasTable[dataReference]))
            {
                // Yeah!
                return (DoubleComplexVector)m_HashTable[m_aliasTable[dataReference]];
            }
            // Doh! somebody broke the code!
            else
            {
                // Variable wasn't found so there is a unknown reference.  This should 
                // never happen.
                throw new CalException("DataOut function does not know " + dataReference);
            }
        }

        /// <summary>
        /// Returns a complex vector of floats from the hash table.  
        /// </summary>
        /// <param name="dataReference">Reference to the output required</param>
        /// <returns>Complex vector of floats</returns>
        public FloatComplexVector DataOutFCV(string dataReference)
        {
            // Same lookup order and cast as DataOut, returning the stored vector itself.
            if (m_HashTable.ContainsKey(dataReference))
            {
                // Yeah!
                return (FloatComplexVector)m_HashTable[dataReference];
            }
            else if (m_HashTable.ContainsKey(m_aliasTable[dataReference]))
            {
                // Yeah!
                return (FloatComplexVector)m_HashTable[m_aliasTable[dataReference]];
            }
            // Doh! somebody broke the code!
            else
            {
                // Variable wasn't found so there is a unknown reference.  This should 
                // never happen.
                throw new CalException("DataOut function does not know " + dataReference);
            }
        }

        /// <summary>
        /// Returns an array of doubles from the hash table.  
        /// </summary>
        /// <param name="dataReference">Reference to the output required</param>
        /// <returns>Array of doubles</returns>
        public double[] DataOutDBL(string dataReference)
        {
            // Matches entries written by NewDataIn(string, ref double[]) and returns the stored
            // array itself.
            if (m_HashTable.ContainsKey(dataReference))
            {
                // Yeah!
                return (double[])m_HashTable[dataReference];
            }
            else if (m_HashTable.ContainsKey(m_aliasTable[dataReference]))
            {
                // Yeah!
                return (double[])m_HashTable[m_aliasTable[dataReference]];
            }
            // Doh! somebody broke the code!
            else
            {
                // Variable wasn't found so there is a unknown reference.  This should 
                // never happen.
                throw new CalException("DataOut function does not know " + dataReference);
            }
        }

        /// <summary>
        /// Returns a double vector of doubles from the hash table.  
        /// </summary>
        /// <param name="dataReference">Reference to the output required</param>
        /// <returns>Double vector of doubles</returns>
        public DoubleVector DataOutDV(string dataReference)
        {
            // Matches entries written by the List<double> and DoubleVector overloads of NewDataIn
            // and returns the stored vector itself.
            if (m_HashTable.ContainsKey(dataReference))
            {
                // Yeah!
                return (DoubleVector)m_HashTable[dataReference];
            }
            else if (m_HashTable.ContainsKey(m_aliasTable[dataReference]))
            {
                // Yeah!
                return (DoubleVector)m_HashTable[m_aliasTable[dataReference]];
            }
            // Doh! somebody broke the code!
            else
            {
                // Variable wasn't found so there is a unknown reference.  This should 
                // never happen.
                throw new CalException("DataOut function does not know " + dataReference);
            }
        }

        /// <summary>
        /// Returns a list of doubles from the hash table.  
        /// </summary>
        /// <param name="dataReference">Reference to the output required</param>
        /// <returns>List of doubles</returns>
        public List<double> DataFreqListOut(string dataReference)
        {
            // Matches entries written by NewFreqIn. The returned list is the stored one, so adding
            // to it changes the table.
            if (m_HashTable.ContainsKey(dataReference))
            {
                // Yeah!
                return (List<double>)m_HashTable[dataReference];
            }
            else if (m_HashTable.ContainsKey(m_aliasTable[dataReference]))
            {
                // Yeah!
                return (List<double>)m_HashTable[m_aliasTable[dataReference]];
            }
            // Doh! somebody broke the code!
            else
            {
                // Variable wasn't found so there is a unknown reference.  This should 
                // never happen.
                throw new CalException("DataOut function does not know " + dataReference);
            }
        }

        /// <summary>
        /// Returns a complex list of floats from the hash table.  
        /// </summary>
        /// <param name="dataReference">Reference to the output required</param>
        /// <returns>Complex list of floats</returns>
        public List<FloatComplex> DataListOut(string dataReference)
        {
            List<FloatComplex> returnvect;
            if (m_HashTable.ContainsKey(dataReference))
            {
                // Yeah!
                FloatComplexVector fco = (FloatComplexVector)m_HashTable[dataReference];
                // Unlike the other readers, this builds a new list, so changes to it do not reach
                // the stored vector.
                returnvect = new List<FloatComplex>(fco.Length);
                foreach (FloatComplex v in fco)
                {
                    returnvect.Add(v);
                }
                return returnvect;
            }
            else if (m_HashTable.ContainsKey(m_aliasTable[dataReference]))
            {
                // Yeah!
                FloatComplexVector fco = (FloatComplexVector)m_HashTable[m_aliasTable[dataReference]];
                returnvect = new List<FloatComplex>(fco.Length);
                foreach (FloatComplex v in fco)
                {
                    returnvect.Add(v);
                }
                return returnvect;
            }
            // Doh! somebody broke the code!
            else
            {
                // Variable wasn't found so there is a unknown reference.  This should 
                // never happen.
                throw new CalException("DataOut function does not know " + dataReference);
            }
        }

        /// <summary>
        /// Returns an array of doubles from the hash table.  
        /// </summary>
        /// <param name="dataReference">Reference to the output required</param>
        /// <returns>Array of doubles</returns>
        public double[] DataFreqOut(string dataReference)
        {
            // Only direct keys are checked here. An alias name throws CalException even when its
            // target exists.
            if (m_HashTable.ContainsKey(dataReference))
            {
                // Yeah!
                return (double[])m_HashTable[dataReference];
            }

            // Doh! somebody broke the code!
            else
            {
                // Variable wasn't found so there is a unknown reference.  This should 
                // never happen.
                throw new CalException("DataFreqOut function does not know " + dataReference);
            }
        }
    }
}
