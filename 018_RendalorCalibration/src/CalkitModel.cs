/*
 * Models calibration-standard circuits as two-port S-parameter sets that are filled through a
 * string-keyed parameter table and then computed. CalCircuitModel holds the table, the frequency
 * vectors and the four S-parameter vectors. Its DataIn and DataOut overloads write and read table
 * entries by key, and setPort can reorder a four-port data set into sixteen A-lists for a chosen
 * port pairing. T_Line_Model registers its keys and defaults in its constructor and takes
 * parameters through SetParameter or DataIn. Its createCircuit turns them into S11, S12, S21 and
 * S22 of a transmission line at each adjusted frequency. The expected order is: construct, supply
 * FREQ (or FREQADJ) and the parameters, then call createCircuit, which ends by copying the results
 * into any attached two-port object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;

using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace Rendalor.Calibration
{
    /// <summary>
    /// Base for circuit models. A subclass must allocate the vectors and register its keys in
    /// m_HashTable, because every DataIn overload except the double[] one throws a CalException for
    /// a key that is not already present.
    /// </summary>
    [Serializable]
    public abstract class CalCircuitModel
    {

        public const double Light_Speed = 299792458;      // meters/sec
        /// <summary>
        /// createCircuit divides an attenuation in dB by this value to get nepers, the real part of
        /// the complex propagation term.
        /// </summary>
        protected const double log10_e_x20 = 8.6859;      // 20 / ln(10)
        /// <summary>
        /// Floor used by createCircuit: a transmission magnitude below this value, or an invalid
        /// one, is replaced by it, so S21 and S12 are not stored as exactly zero.
        /// </summary>
        public const double myEpsilon = 1.0E-05;
        /// <summary>
        /// Point count that bounds every per-point loop; the subclass constructor allocates the
        /// vectors to this length.
        /// </summary>
        protected int m_NumberPoints;
        /// <summary>
        /// Maps string keys such as "FREQ", "S11" or "LENGTH" to the stored object, which may be a
        /// vector, an array, a boxed double, a DoubleComplex or a line type; each reader casts to
        /// the type it expects.
        /// </summary>
        protected Hashtable m_HashTable = new Hashtable();
        protected DoubleVector m_Freq;
        /// <summary>
        /// Frequencies actually used by createCircuit. DataIn with "FREQ" fills both this and
        /// m_Freq, while "FREQADJ" overrides only this one.
        /// </summary>
        protected DoubleVector m_FreqAdj;

        /// <summary>
        /// Results of createCircuit, one value per point. T_Line_Model registers these same vector
        /// objects in m_HashTable, so DataOut returns them.
        /// </summary>
        protected FloatComplexVector m_S11;
        protected FloatComplexVector m_S12;
        protected FloatComplexVector m_S21;
        protected FloatComplexVector m_S22;

        protected MTEnum.CircuitType m_circuitType;

        /// <summary>
        /// Optional two-port target that setS2P fills with the computed S-parameters.
        /// </summary>
        protected IMTS2PData m_myS2P;
        protected IS4PData m_myS4P;
        

        /// <summary>
        /// Sixteen lists filled by setPort. The two letters after A give the row and column of the
        /// S-parameter after the ports of SA have been put into the order the selected pairing
        /// requires.
        /// </summary>
        protected List<FloatComplex> Aaa;
        protected List<FloatComplex> Aab;
        protected List<FloatComplex> Aac;
        protected List<FloatComplex> Aad;
        protected List<FloatComplex> Aba;
        protected List<FloatComplex> Abb;
        protected List<FloatComplex> Abc;
        protected List<FloatComplex> Abd;
        protected List<FloatComplex> Aca;
        protected List<FloatComplex> Acb;
        protected List<FloatComplex> Acc;
        protected List<FloatComplex> Acd;
        protected List<FloatComplex> Ada;
        protected List<FloatComplex> Adb;
        protected List<FloatComplex> Adc;
        protected List<FloatComplex> Add;

        #region Constructors
        
        public CalCircuitModel()           {

        }
        #endregion


        #region Class Node ID Declarations

        public void setType(MTEnum.CircuitType mycircuitType)  {
            m_circuitType = mycircuitType;
        }

        public MTEnum.CircuitType getType() {
            return m_circuitType;
        }

        public void SetCircuit(IMTS2PData myS2P ) {
            m_myS2P = myS2P ;
        }

        public void SetCircuit(IS4PData myS4P) {
            m_myS4P = myS4P;
        }

        /// <summary>
        /// Copies the first m_NumberPoints values of each S-parameter vector into the attached
        /// two-port object, and does nothing if SetCircuit never set one. It assigns by index, so
        /// that object's lists must already hold at least that many items.
        /// </summary>
        protected void setS2P(){
            if (m_myS2P != null) {
                for (int i = 0; i < m_NumberPoints; i++) {
                    m_myS2P.S11[i] = m_S11[i];
                    m_myS2P.S12[i] = m_S12[i];
                    m_myS2P.S21[i] = m_S21[i];
                    m_myS2P.S22[i] = m_S22[i];
                }
            }
        }

        /// <summary>
        /// Setting this does not resize the vectors, so a value above the length given to the
        /// constructor makes the per-point loops run out of range.
        /// </summary>
        public int NPoints {
            get {
                return m_NumberPoints;
            }
            set {
                m_NumberPoints = value;
            }
        }

        #endregion


        /// <summary>
        /// Reorders the sixteen S-parameters of SA so the chosen pair of ports becomes the first
        /// two (a, b) and the other two follow as c and d. For Port_12 this is the identity, so Aab
        /// is S12 and Acd is S34. A value that matches no branch leaves all A-lists as they were.
        /// </summary>
        public void setPort(IS4PData SA, MTEnum.CalPort myEDEPort) {
            if (myEDEPort == MTEnum.CalPort.Port_12 ) {
	            Aaa = SA.S11 ;
	            Aab = SA.S12 ;
	            Aac = SA.S13 ;
	            Aad = SA.S14 ;
	            Aba = SA.S21 ;
	            Abb = SA.S22 ;
	            Abc = SA.S23 ;
	            Abd = SA.S24 ;
	            Aca = SA.S31 ;
	            Acb = SA.S32 ;
	            Acc = SA.S33 ;
	            Acd = SA.S34 ;
	            Ada = SA.S41 ;
	            Adb = SA.S42 ;
	            Adc = SA.S43 ;
	            Add = SA.S44 ;
	        }
            else if ((int)myEDEPort == 1243)  {
	            Aaa = SA.S11 ;
	            Aab = SA.S12 ;
	            Aac = SA.S14 ;
	            Aad = SA.S13 ;
	            Aba = SA.S21 ;
	            Abb = SA.S22 ;
	            Abc = SA.S24 ;
	            Abd = SA.S23 ;
	            Aca = SA.S41 ;
	            Acb = SA.S42 ;
	            Acc = SA.S44 ;
	            Acd = SA.S43 ;
	            Ada = SA.S31 ;
	            Adb = SA.S32 ;
	            Adc = SA.S34 ;
	            Add = SA.S33 ;
	        }
            else if (myEDEPort == MTEnum.CalPort.Port_13 )  {
	            Aaa = SA.S11 ;
	            Aab = SA.S13 ;
	            Aac = SA.S12 ;
	            Aad = SA.S14 ;
	            Aba = SA.S31 ;
	            Abb = SA.S33 ;
	            Abc = SA.S32 ;
	            Abd = SA.S34 ;
	            Aca = SA.S21 ;
	            Acb = SA.S23 ;
	            Acc = SA.S22 ;
	            Acd = SA.S24 ;
	            Ada = SA.S41 ;
	            Adb = SA.S43 ;
	            Adc = SA.S42 ;
	            Add = SA.S44 ;
	        }
            else if ((int)myEDEPort == 1342) {
	            Aaa = SA.S11 ;
	            Aab = SA.S13 ;
	            Aac = SA.S14 ;
	            Aad = SA.S12 ;
	            Aba = SA.S31 ;
	            Abb = SA.S33 ;
	            Abc = SA.S34 ;
	            Abd = SA.S32 ;
	            Aca = SA.S41 ;
	            Acb = SA.S43 ;
	            Acc = SA.S44 ;
	            Acd = SA.S42 ;
	            Ada = SA.S21 ;
	            Adb = SA.S23 ;
	            Adc = SA.S24 ;
	            Add = SA.S22 ;
	        }
            else if (myEDEPort == MTEnum.CalPort.Port_14 )  {
	            Aaa = SA.S11 ;
	            Aab = SA.S14 ;
	            Aac = SA.S12 ;
	            Aad = SA.S13 ;
	            Aba = SA.S41 ;
	            Abb = SA.S44 ;
	            Abc = SA.S42 ;
	            Abd = SA.S43 ;
	            Aca = SA.S21 ;
	            Acb = SA.S24 ;
	            Acc = SA.S22 ;
	            Acd = SA.S23 ;
	            Ada = SA.S31 ;
	            Adb = SA.S34 ;
	            Adc = SA.S32 ;
	            Add = SA.S33 ;
	        }
            else if ((int)myEDEPort == 1432) {
	            Aaa = SA.S11 ;
	            Aab = SA.S14 ;
	            Aac = SA.S13 ;
	            Aad = SA.S12 ;
	            Aba = SA.S41 ;
	            Abb = SA.S44 ;
	            Abc = SA.S43 ;
	            Abd = SA.S42 ;
	            Aca = SA.S31 ;
	            Acb = SA.S34 ;
	            Acc = SA.S33 ;
	            Acd = SA.S32 ;
	            Ada = SA.S21 ;
	            Adb = SA.S24 ;
	            Adc = SA.S23 ;
	            Add = SA.S22 ;
	        }
            else if (myEDEPort == MTEnum.CalPort.Port_23 )  {
	            Aaa = SA.S22 ;
	            Aab = SA.S23 ;
	            Aac = SA.S21 ;
	            Aad = SA.S24 ;
	            Aba = SA.S32 ;
	            Abb = SA.S33 ;
	            Abc = SA.S31 ;
	            Abd = SA.S34 ;
	            Aca = SA.S12 ;
	            Acb = SA.S13 ;
	            Acc = SA.S11 ;
	            Acd = SA.S14 ;
	            Ada = SA.S42 ;
	            Adb = SA.S43 ;
	            Adc = SA.S41 ;
	            Add = SA.S44 ;
	        }
            else if ((int)myEDEPort == 2341)  {
	            Aaa = SA.S22 ;
	            Aab = SA.S23 ;
	            Aac = SA.S24 ;
	            Aad = SA.S21 ;
	            Aba = SA.S32 ;
	            Abb = SA.S33 ;
	            Abc = SA.S34 ;
	            Abd = SA.S31 ;
	            Aca = SA.S42 ;
	            Acb = SA.S43 ;
	            Acc = SA.S44 ;
	            Acd = SA.S41 ;
	            Ada = SA.S12 ;
	            Adb = SA.S13 ;
	            Adc = SA.S14 ;
	            Add = SA.S11 ;
	        }
            else if (myEDEPort == MTEnum.CalPort.Port_24 ) {
	            Aaa = SA.S22 ;
	            Aab = SA.S24 ;
	            Aac = SA.S21 ;
	            Aad = SA.S23 ;
	            Aba = SA.S42 ;
	            Abb = SA.S44 ;
	            Abc = SA.S41 ;
	            Abd = SA.S43 ;
	            Aca = SA.S12 ;
	            Acb = SA.S14 ;
	            Acc = SA.S11 ;
	            Acd = SA.S13 ;
	            Ada = SA.S32 ;
	            Adb = SA.S34 ;
	            Adc = SA.S31 ;
	            Add = SA.S33 ;
	        }
            else if ((int)myEDEPort == 2431) {
	            Aaa = SA.S22 ;
	            Aab = SA.S24 ;
	            Aac = SA.S23 ;
	            Aad = SA.S21 ;
	            Aba = SA.S42 ;
	            Abb = SA.S44 ;
	            Abc = SA.S43 ;
	            Abd = SA.S41 ;
	            Aca = SA.S32 ;
	            Acb = SA.S34 ;
	            Acc = SA.S33 ;
	            Acd = SA.S31 ;
	            Ada = SA.S12 ;
	            Adb = SA.S14 ;
	            Adc = SA.S13 ;
	            Add = SA.S11 ;
	        }
            else if (myEDEPort == MTEnum.CalPort.Port_34 )  {
	            Aaa = SA.S33 ;
	            Aab = SA.S34 ;
	            Aac = SA.S31 ;
	            Aad = SA.S32 ;
	            Aba = SA.S43 ;
	            Abb = SA.S44 ;
	            Abc = SA.S41 ;
	            Abd = SA.S42 ;
	            Aca = SA.S13 ;
	            Acb = SA.S14 ;
	            Acc = SA.S11 ;
	            Acd = SA.S12 ;
	            Ada = SA.S23 ;
	            Adb = SA.S24 ;
	            Adc = SA.S21 ;
	            Add = SA.S22 ;
	        }
            else if ((int)myEDEPort == 3421) {
	            Aaa = SA.S33 ;
	            Aab = SA.S34 ;
	            Aac = SA.S32 ;
	            Aad = SA.S31 ;
	            Aba = SA.S43 ;
	            Abb = SA.S44 ;
	            Abc = SA.S42 ;
	            Abd = SA.S41 ;
	            Aca = SA.S23 ;
	            Acb = SA.S24 ;
	            Acc = SA.S22 ;
	            Acd = SA.S21 ;
	            Ada = SA.S13 ;
	            Adb = SA.S14 ;
	            Adc = SA.S12 ;
	            Add = SA.S11 ;
	        }

        }

       #region //////////////////////////// Data In, Out Methods

        /// <summary>
        /// copy data to the model 
        /// </summary>
        /// <param name="dataReference"></param>
        /// <param name="xdata"></param>
        public void DataIn(string dataReference, DoubleComplex xdata)    {
            // check if the data reference is already included in 
            if (m_HashTable.ContainsKey(dataReference))        {
                // The key keeps a single entry and now holds a DoubleComplex, whatever type it
                // held before.
                m_HashTable.Remove(dataReference);
                m_HashTable.Add(dataReference, xdata);
            }
            else {
                // An unknown key is rejected rather than added.
                throw (new CalException("DataIn function does not know " + dataReference));
            }
        }
        /// <summary>
        /// copy data to the model 
        /// </summary>
        /// <param name="dataReference"></param>
        /// <param name="dataSet"></param>
        public void DataIn(string dataReference, DoubleComplexVector dataSet)
        {
            // check if the data reference is already included in 
            if (m_HashTable.ContainsKey(dataReference))
            {
                // Only the four S-parameter keys copy data. Values go element by element into the
                // existing vectors, narrowed from double to float, so the vector objects
                // registered in m_HashTable are updated in place. dataSet needs at least
                // m_NumberPoints elements. A registered key other than these four, such as "FREQ",
                // is accepted but changes nothing.
                if (dataReference == "S11")
                {
                    for (int i = 0; i < m_NumberPoints; i++)
                    {
                        m_S11[i] = new FloatComplex(dataSet[i].Real, dataSet[i].Imag);
                    }
                }
                else if (dataReference == "S12")
                {
                    for (int i = 0; i < m_NumberPoints; i++)
                    {
                        m_S12[i] = new FloatComplex(dataSet[i].Real, dataSet[i].Imag);
                    }
                }
                if (dataReference == "S21")
                {
                    for (int i = 0; i < m_NumberPoints; i++)
                    {
                        m_S21[i] = new FloatComplex(dataSet[i].Real, dataSet[i].Imag);
                    }
                }
                if (dataReference == "S22")
                {
                    for (int i = 0; i < m_NumberPoints; i++)
                    {
                        m_S22[i] = new FloatComplex(dataSet[i].Real, dataSet[i].Imag);
                    }
                }
            }
            else
            {
                throw (new CalException("DataIn function does not know " + dataReference));
            }
        }

        /// <summary>
        /// copy data to the model 
        /// </summary>
        /// <param name="dataReference"></param>
        /// <param name="realData"></param>
        public void DataIn(string dataReference, double[] realData)        {
            // check if the data reference is already included in 
            if (m_HashTable.ContainsKey(dataReference))       {
                m_HashTable.Remove(dataReference);
            }
            // Unlike the other overloads, an unknown key is added here. The table entry becomes
            // this array, while m_Freq and m_FreqAdj receive copies of its values.
            m_HashTable.Add(dataReference, realData);
            // FREQ sets both the nominal and the adjusted frequencies, so a FREQADJ call only
            // takes effect if it comes after it. realData needs at least m_NumberPoints elements.
            if (dataReference == "FREQ")      {             
                for (int i = 0; i < m_NumberPoints; i++)     {
                    m_Freq[i] = realData[i];
                    m_FreqAdj[i] = realData[i];
                }
            }
            if (dataReference == "FREQADJ")    {
                for (int i = 0; i < m_NumberPoints; i++)   {
                    m_FreqAdj[i] = realData[i];
                }
            }
        }

        /// <summary>
        /// copy data to the model 
        /// </summary>
        /// <param name="dataReference"></param>
        /// <param name="realData"></param>
        public void DataIn(string dataReference, double realData)        {
            // check if the data reference is already included in 
            if (m_HashTable.ContainsKey(dataReference)) {
                // createCircuit unboxes entries such as "LENGTH" as double. Those keys must
                // therefore be written through this overload or through SetParameter, not with a
                // DoubleComplex.
                m_HashTable.Remove(dataReference);
                m_HashTable.Add(dataReference, realData);
            }
            else      {
                throw (new CalException("DataIn function does not know " + dataReference));
            }
        }

        /// <summary>
        /// copy data to the model 
        /// </summary>
        /// <param name="dataReference"></param>
        /// <param name="linedata"></param>
        public void DataIn(string dataReference, MTEnum.LineType linedata)      {
            // check if the data reference is already included in 
            if (m_HashTable.ContainsKey(dataReference)) {
                // The line type is stored boxed under the existing key, replacing the previous
                // value.
                m_HashTable.Remove(dataReference);
                m_HashTable.Add(dataReference, linedata);
            }
            else      {
                throw (new CalException("DataIn function does not know " + dataReference));
            }
        }

        /// <summary>
        /// returns data from the calibration model usong a data reference string
        /// "S11" returns the s11 vector
        /// "S21" returns the S21 vector
        /// </summary>
        /// <param name="dataReference"></param>
        public FloatComplexVector DataOut(string dataReference) {
            // check if the data reference is already included in 
            if (m_HashTable.ContainsKey(dataReference)) {
                // The cast succeeds only for entries holding a FloatComplexVector, such as the
                // S-parameter keys; a scalar key like "REFIMP" throws InvalidCastException.
                return (FloatComplexVector)m_HashTable[dataReference];
            }
            else {
                throw (new CalException("DataOut function does not know " + dataReference));
            }
        }

        public List<FloatComplex> DataListOut(string dataReference) {
            // check if the data reference is already included in 
            if (m_HashTable.ContainsKey(dataReference))
            {
                // Builds a new list from the vector's values, so adding to or replacing items in
                // the returned list does not change the model's vector.
                FloatComplexVector m_tempOut =  (FloatComplexVector)m_HashTable[dataReference];
                List<FloatComplex> m_tempListOut = new List<FloatComplex>(m_tempOut.Length);
                foreach (FloatComplex value in m_tempOut)
                    m_tempListOut.Add(value);
                return m_tempListOut;
            }
            else
            {
                throw (new CalException("DataOut function does not know " + dataReference));
            }
        }
        
        /// <summary>
        /// returns a scalar value from the calibration model using a data reference string
        /// </summary>
        /// <param name="dataReference"></param>
        public double DataOutDBL(string dataReference)        {
            // check if the data reference is already included in 
            if (m_HashTable.ContainsKey(dataReference))    {
                // Unboxing needs a stored double; a key written as a DoubleComplex, an array or a
                // vector throws InvalidCastException here.
                return (double)m_HashTable[dataReference];
            }
            else   {
                throw (new CalException("DataOut function does not know " + dataReference));
            }
        }

        #endregion


       #region  Abstract methods (to be defined in daughter classes)
        /// <summary>
        /// sets a circuit model parameter by enumeration
        /// </summary>
        /// <param name="myParam">The enumerated circuit model parameter to set</param>
        /// <param name="myVal">The value to which to set the circuit model parameter</param>
        public abstract void SetParameter(MTEnum.CircuitParam myParam, double myVal);


        /// <summary>
        /// This routine creates the S-parameters of the circuit model
        /// </summary>
        public abstract void createCircuit();

        #endregion

    }


    /// <summary>
    /// Transmission line of given impedance, length, loss and dielectric placed between two equal
    /// reference impedances, computed with NMath vector and complex functions.
    /// </summary>
    [Serializable]
    class T_Line_Model : CalCircuitModel
    {


        #region constructor
        /// <summary>
        /// Allocates all per-point vectors to nPoints and registers the keys that DataIn and
        /// SetParameter may write. The numeric defaults are boxed doubles, which createCircuit
        /// unboxes. With these defaults (zero length and loss, equal impedances) createCircuit
        /// yields S21 = 1 and S11 = 0 at every point.
        /// </summary>
        public T_Line_Model(int nPoints)
        {
            m_HashTable.Clear();
            m_NumberPoints = nPoints;
            m_Freq = new DoubleVector(nPoints);
            m_FreqAdj = new DoubleVector(nPoints);
            m_S11 = new FloatComplexVector(nPoints);
            m_S12 = new FloatComplexVector(nPoints);
            m_S21 = new FloatComplexVector(nPoints);
            m_S22 = new FloatComplexVector(nPoints);
            m_HashTable.Add("FREQ", m_Freq);
            m_HashTable.Add("S11", m_S11);
            m_HashTable.Add("S12", m_S12);
            m_HashTable.Add("S21", m_S21);
            m_HashTable.Add("S22", m_S22);
            m_HashTable.Add("REFIMP", 50.0);  // The default Reference Impedance 
            m_HashTable.Add("LINEIMPED", 50.0);  // The default Line Impedance
            m_HashTable.Add("LINELOSS", 0.0);  // The default Line Loss
            m_HashTable.Add("ATFREQ", 0.0);  // The default frequency at which the line loss is specified
            m_HashTable.Add("LENGTH", 0.0);  // The transmission line length
            m_HashTable.Add("DIEL", 1.0);  // The relative dielectric
        }
        #endregion


        #region Public Methods

        /// <summary>
        /// sets a circuit model parameter by enumeration
        /// </summary>
        /// <param name="myParam">The enumerated circuit model parameter to set</param>
        /// <param name="myVal">The value to which to set the circuit model parameter</param>
        public override void SetParameter(MTEnum.CircuitParam myParam, double myVal)
        {
            // Each listed enumeration member writes one table key as a double, matching the casts
            // in createCircuit. Members not listed leave the model unchanged.
            switch (myParam)
            {
                case MTEnum.CircuitParam.Length:
                    m_HashTable["LENGTH"] = myVal;
                    break;
                case MTEnum.CircuitParam.LineZo:
                    m_HashTable["LINEIMPED"] = myVal;
                    break;
                case MTEnum.CircuitParam.LOAD:
                    m_HashTable["REFIMP"] = myVal;
                    break;
                case MTEnum.CircuitParam.LineLoss:
                    m_HashTable["LINELOSS"] = myVal;
                    break;
                case MTEnum.CircuitParam.LossAtFreq:
                    m_HashTable["ATFREQ"] = myVal;
                    break;
                case MTEnum.CircuitParam.Diel:
                    m_HashTable["DIEL"] = myVal;
                    break;
            }
        }



        /// <summary>
        /// This routine creates S11, S12, S21 and S22 of the transmission line
        /// </summary>
        public override void createCircuit() {
            DoubleVector omega = new DoubleVector(NPoints);
            DoubleVector beta = new DoubleVector(NPoints);
            DoubleVector alpha_dB = new DoubleVector(NPoints); ;
            DoubleVector onevector = new DoubleVector(NPoints, 1);
            DoubleVector gamma_l = new DoubleVector(NPoints);
            DoubleVector A = new DoubleVector(NPoints);

            // All six parameters must be boxed doubles, otherwise these casts throw before any
            // point is computed.
            double length = (double)m_HashTable["LENGTH"];
            double lineloss = (double)m_HashTable["LINELOSS"];
            double atfreq = (double)m_HashTable["ATFREQ"];
            double Zo = (double)m_HashTable["REFIMP"];
            double Z1 = (double)m_HashTable["LINEIMPED"];
            double diel = (double)m_HashTable["DIEL"];
            // The square root of the relative dielectric slows the wave: beta =
            // 2*pi*f*sqrt(diel)/c in radians per metre. For example, diel 1 at 1e9 gives about
            // 20.96 rad/m, and a length of 0.15 gives gamma_l ≈ 3.14 rad.
            diel = Math.Sqrt(diel);


            omega = 2 * Math.PI * m_FreqAdj;
            beta = omega * diel / Light_Speed;
            gamma_l = beta * length;
            // Below 10000 the loss frequency counts as not given, and lineloss applies unchanged
            // at every point. Otherwise loss scales with sqrt(f/atfreq), so 1 dB at 1e9 becomes 2
            // dB at 4e9. The dB value is later multiplied by length, so lineloss is per unit
            // length.
            if (atfreq < 10000)
            {
                alpha_dB = new DoubleVector(NPoints, lineloss);
            }
            else
            {
                alpha_dB = lineloss * NMathFunctions.Sqrt(m_FreqAdj / atfreq); //dB    
            }
            DoubleComplex gamma_lc;
            for (int i = 0; i < NPoints; i++)
            {
                try
                {
                    // Complex propagation term: the real part is the line's dB loss converted to
                    // nepers, and the imaginary part is the phase gamma_l. With 2 dB over the line
                    // the real part is 2/8.6859 ≈ 0.230, giving |S21| ≈ 0.794 when matched.
                    gamma_lc = new DoubleComplex((alpha_dB[i] * length / log10_e_x20), gamma_l[i]);
                    // These depend only on the impedances and set the mismatch. When Z1 equals Zo,
                    // Z01 is zero so S11 is zero, and Z02 equals Z03, so A2 becomes
                    // Z03*exp(gamma_lc) and S21 reduces to exp(-gamma_lc).
                    double Z01 = (Z1 * Z1 - Zo * Zo);
                    double Z02 = (Z1 * Z1 + Zo * Zo);
                    double Z03 = (2.0 * Z1 * Zo);
                    // Shared denominator of both results: S21 = 2*Z1*Zo / (2*Z1*Zo*cosh +
                    // (Z1²+Zo²)*sinh).
                    DoubleComplex A2 = (Z03 * NMathFunctions.Cosh(gamma_lc) + Z02 * NMathFunctions.Sinh(gamma_lc));
                    DoubleComplex A3 = Z03 / A2;
                    // A vanishing, NaN or overflowed transmission is replaced by the real floor
                    // myEpsilon. Because the line is reciprocal, S21 and S12 always receive the
                    // same value.
                    if (NMathFunctions.Abs(A3) < myEpsilon || double.IsNaN(A3.Real)
						 || double.IsNaN(A3.Imag) || Double.IsInfinity(A2.Real) || Double.IsInfinity(A2.Imag))
                    {
                        this.m_S21[i] = new FloatComplex(myEpsilon, 0);
                        this.m_S12[i] = new FloatComplex(myEpsilon, 0);
                    }
                    else
                    {
                        this.m_S21[i] = new FloatComplex(A3.Real, A3.Imag);
                        this.m_S12[i] = new FloatComplex(A3.Real, A3.Imag);
                    }
                    // Reflection uses the same denominator: S11 = (Z1²-Zo²)*sinh/A2. It is equal
                    // at both ports because the line is symmetric, and NaN or overflow becomes
                    // zero reflection.
                    A3 = Z01 * NMathFunctions.Sinh(gamma_lc) / A2;
                    if (double.IsNaN(A3.Real) || double.IsNaN(A3.Imag) 
						|| Double.IsInfinity(A2.Real) || Double.IsInfinity(A2.Imag))
                    {
                        this.m_S11[i] = new FloatComplex(0, 0);
                        this.m_S22[i] = new FloatComplex(0, 0);
                    }
                    else
                    {
                        this.m_S11[i] = new FloatComplex(A3.Real, A3.Imag);
                        this.m_S22[i] = new FloatComplex(A3.Real, A3.Imag);
                    }
                }

                catch (Exception)
                {
                    // An exception at one point gives only that point a tiny complex transmission
                    // and zero reflection, and the loop continues with the next point.
                    this.m_S21[i] = new FloatComplex(myEpsilon, myEpsilon);
                    this.m_S12[i] = new FloatComplex(myEpsilon, myEpsilon);
                    this.m_S11[i] = new FloatComplex(0, 0);
                    this.m_S22[i] = new FloatComplex(0, 0);
                }
            }
            // Results are copied to the attached two-port object only after every point has been
            // computed.
            setS2P();
        }

        #endregion
    }
}
