using System;
using System.Collections;
using System.Collections.Generic;
using CenterSpace.NMath.Core;

namespace Rendalor.Calibration
{
    /// <summary>
    /// The standards that CalDeviceFactory can build a model for.
    /// </summary>
    public enum CalStandard
    {
        Load,
        Load_Fixed,
        Open,
        Short,
        Thru,
        Line,
        Assurance
    }

    /// <summary>
    /// Base of the calibration standard models (open, short, load, thru, line, assurance). Each
    /// model keeps its parameters in m_HashTable under the keys its constructor adds, and computes
    /// its response on m_FreqAdj; characterized data, once loaded under "MODEL", replaces the
    /// computed response.
    /// </summary>
    [Serializable]
    public abstract class CalStandardModel
    {
        public const double Light_Speed = 299792458;      // meters/sec
        /// <summary>
        /// This is 20 / ln(10), the number of dB in one neper.
        /// </summary>
        protected const double log10_e_x20 = 8.6859;      // 20 / ln(10)
        protected int m_NumberPoints;
        protected Hashtable m_HashTable = new Hashtable();
        protected DoubleVector m_Freq;
        protected DoubleVector m_FreqAdj;
        protected FloatComplexVector m_ModelData;

        /// <summary>
        /// True once measured (characterized) data has been loaded under "MODEL".
        /// </summary>
        public bool CharacterizedData { get; set; }

        /// <summary>
        /// True when the model data is a complex (S2P) thru rather than a computed one.
        /// </summary>
        public bool ComplexModelData { get; set; }

        public int NPoints
        {
            get { return m_NumberPoints; }
            set { m_NumberPoints = value; }
        }

        #region Data in and out

        /// <summary>
        /// Sets a scalar parameter. DIELECTRIC is sent to every model, so a key the model does not
        /// hold yet is added.
        /// </summary>
        public void DataIn(string dataReference, double realData)
        {
            m_HashTable[dataReference] = realData;
        }

        /// <summary>
        /// FREQ sets the raw and the adjusted frequencies and resizes the model to the list.
        /// </summary>
        public void DataIn(string dataReference, List<double> freqList)
        {
            if (dataReference != "FREQ")
                throw (new CalException("DataIn function does not know " + dataReference));
            setFrequencies(freqList, freqList);
        }

        public void DataIn(string dataReference, double[] freqList)
        {
            DataIn(dataReference, new List<double>(freqList));
        }

        /// <summary>
        /// MODEL loads characterized data, narrowed to single precision.
        /// </summary>
        public void DataIn(string dataReference, DoubleComplexVector dataSet)
        {
            if (dataReference != "MODEL")
                throw (new CalException("DataIn function does not know " + dataReference));
            m_ModelData = new FloatComplexVector(dataSet.Length);
            for (int i = 0; i < dataSet.Length; i++)
            {
                m_ModelData[i] = new FloatComplex((float)dataSet[i].Real, (float)dataSet[i].Imag);
            }
            m_HashTable["MODEL"] = m_ModelData;
        }

        public void DataIn(string dataReference, List<FloatComplex> dataSet)
        {
            if (dataReference != "MODEL")
                throw (new CalException("DataIn function does not know " + dataReference));
            m_ModelData = new FloatComplexVector(dataSet.Count);
            for (int i = 0; i < dataSet.Count; i++)
            {
                m_ModelData[i] = dataSet[i];
            }
            m_HashTable["MODEL"] = m_ModelData;
        }

        /// <summary>
        /// Returns a scalar parameter; an unknown key throws.
        /// </summary>
        public double DataOut(string dataReference)
        {
            if (m_HashTable.ContainsKey(dataReference))
            {
                return Convert.ToDouble(m_HashTable[dataReference]);
            }
            throw (new CalException("DataOut function does not know " + dataReference));
        }

        #endregion

        #region Model evaluated at given frequencies

        public FloatComplexVector ModelOut(DoubleVector freqAdj)
        {
            setAdjusted(freqAdj);
            return ModelOut();
        }

        public FloatComplexVector ModelOutOR(DoubleVector freqAdj)
        {
            setAdjusted(freqAdj);
            return ModelOutOR();
        }

        public FloatComplexVector ModelOut_S11(DoubleVector freqAdj)
        {
            setAdjusted(freqAdj);
            return ModelOut_S11();
        }

        public FloatComplexVector ModelOut_S11OR(DoubleVector freqAdj)
        {
            setAdjusted(freqAdj);
            return ModelOut_S11OR();
        }

        public FloatComplexVector PhaseOut(DoubleVector freqAdj)
        {
            setAdjusted(freqAdj);
            return PhaseOut();
        }

        /// <summary>
        /// Phase constant beta = 2·pi·f / c (rad/m) at the adjusted frequencies.
        /// </summary>
        public DoubleVector BetaOut(DoubleVector freqAdj)
        {
            setAdjusted(freqAdj);
            DoubleVector beta = new DoubleVector(NPoints);
            for (int i = 0; i < NPoints; i++)
            {
                beta[i] = 2 * System.Math.PI * m_FreqAdj[i] / Light_Speed;
            }
            return beta;
        }

        /// <summary>
        /// Mixer standards: the model is evaluated on freqAdj, with freq as the unadjusted list.
        /// </summary>
        public FloatComplexVector ModelOut(List<double> freq, List<double> freqAdj)
        {
            setFrequencies(freq, freqAdj);
            return ModelOut();
        }

        public FloatComplexVector ModelOut(List<double> freqList)
        {
            setFrequencies(freqList, freqList);
            return ModelOut();
        }

        private void setAdjusted(DoubleVector freqAdj)
        {
            if (m_Freq == null || m_Freq.Length != freqAdj.Length)
            {
                m_Freq = new DoubleVector(freqAdj.Length);
                for (int i = 0; i < freqAdj.Length; i++)
                    m_Freq[i] = freqAdj[i];
            }
            m_NumberPoints = freqAdj.Length;
            m_FreqAdj = new DoubleVector(freqAdj.Length);
            for (int i = 0; i < freqAdj.Length; i++)
                m_FreqAdj[i] = freqAdj[i];
        }

        private void setFrequencies(List<double> freq, List<double> freqAdj)
        {
            m_NumberPoints = freq.Count;
            m_Freq = new DoubleVector(freq.Count);
            m_FreqAdj = new DoubleVector(freq.Count);
            for (int i = 0; i < freq.Count; i++)
            {
                m_Freq[i] = freq[i];
                m_FreqAdj[i] = freqAdj[i];
            }
            m_HashTable["FREQ"] = m_Freq;
        }

        #endregion

        #region Abstract methods (defined by each standard)

        public abstract FloatComplexVector ModelOut();
        public abstract FloatComplexVector ModelOutOR();
        public abstract FloatComplexVector ModelOut_S11();
        public abstract FloatComplexVector ModelOut_S11OR();
        public abstract FloatComplexVector PhaseOut();

        #endregion
    }
}
