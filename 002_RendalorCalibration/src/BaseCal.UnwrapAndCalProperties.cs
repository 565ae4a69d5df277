using System;


using CenterSpace.NMath.Core;
using AC_MiddleTierPublic.Utilities;
using System.Collections;
using Rendalor.Calibration;
using System.Collections.Generic;
using AC_MiddleTierPublic;

namespace Rendalor.Calibration
{
    /// <summary>
    /// This class does all of the basic Data manipulating that each Calibration Needs
    /// </summary>
    public partial class BaseCal 
    {
        ///<summary>Unwrap phase in degrees</summary>
        public static void unwrap_dj_fast(System.Collections.Generic.List<FloatComplex> phasein, System.Collections.Generic.List<double> myPhaseU)
        {
            // An empty phasein throws here, because element 0 is read before any length check.
            int length = phasein.Count;
            double myDiff = 0.0, myNum;
            // The caller's list is cleared and refilled, so it holds exactly phasein.Count values
            // afterwards.
            myPhaseU.Clear();
            myPhaseU.Add(NMathFunctions.Arg(phasein[0]));
            for (int index = 1; index < length; index++)
            {
                myDiff = NMathFunctions.Arg(phasein[index]) - NMathFunctions.Arg(phasein[index - 1]);
                myNum = myPhaseU[index - 1] + myDiff;
                if (myDiff > Math.PI)
                    myNum = myPhaseU[index - 1] - 2 * Math.PI + myDiff;
                else if (myDiff < -Math.PI)
                    myNum = myPhaseU[index - 1] + 2 * Math.PI + myDiff;
                myPhaseU.Add(myNum);
            }
            // This conversion runs only after unwrapping, because the ±π thresholds above are in
            // radians.
            for (int i = 0; i < length; i++)
                myPhaseU[i] = myPhaseU[i] * 180.0 / Math.PI;
        }

        ///<summary>Unwrap phase in radians</summary>
        public static void unwrap_dj_fast_rad(System.Collections.Generic.List<FloatComplex> phasein, System.Collections.Generic.List<double> myPhaseU)
        {
            // This is the same unwrap as unwrap_dj_fast but without the degree conversion. An
            // empty phasein throws here too.
            int length = phasein.Count;
            double myDiff = 0.0, myNum;

            myPhaseU.Clear();
            myPhaseU.Add(NMathFunctions.Arg(phasein[0]));
            for (int index = 1; index < length; index++)
            {
                myDiff = NMathFunctions.Arg(phasein[index]) - NMathFunctions.Arg(phasein[index - 1]);
                myNum = myPhaseU[index - 1] + myDiff;
                if (myDiff > Math.PI)
                    myNum = myPhaseU[index - 1] - 2 * Math.PI + myDiff;
                else if (myDiff < -Math.PI)
                    myNum = myPhaseU[index - 1] + 2 * Math.PI + myDiff;
                myPhaseU.Add(myNum);
            }
        }

        /// <summary>
        /// Gets or sets the Number of Calibration Standards.
        /// This will ensure the total number of Calibration Standards will be correct for the Calibration
        /// Element. It is intended to provide the information for the Interface Class so matrix inversion
        /// provides the correct solution for a given calibration.
        /// </summary>
        protected int NStandards
        {
            get { return m_NumberStandards; }
            set { m_NumberStandards = value; }
        }
        /// <summary>
        /// Gets or sets the maximum number of terms for given calibration.
        /// </summary>
        protected int MaxTerms
        {
            get { return m_MaxTerms; }
            set { m_MaxTerms = value; }
        }
        /// <summary>
        /// Gets or sets the Number of Ports. 
        /// This will ensure the maximum ports and the maximum number
        /// of terms are set accurately. It is intended to provide
        /// the information for the Interface Class so calibration can proceed
        /// with the correct number of ports.
        /// </summary>
        protected int NPorts
        {
            get { return m_NumberPorts; }
            set
            {
                m_NumberPorts = value;
                // Only 1 to 4 ports set MaxTerms. Any other value leaves MaxTerms as it was.
                if(m_NumberPorts == 1)
                    MaxTerms = 19;
                if(m_NumberPorts == 2)
                    MaxTerms = 12;
                if(m_NumberPorts == 3)
                    MaxTerms = 24;
                if(m_NumberPorts == 4)
                    MaxTerms = 40;
            }
        }
        /// <summary>
        /// Gets or sets the Reference Impedance.
        /// This is the reference impedance that the calibration 
        /// will be performed on.
        /// In most cases the reference impedance will be 50 Ohms.
        /// </summary>
        public double RefImpedance
        {
            get { return m_ReferenceImpedance; }
            set
            {
                // The new impedance is pushed to every registered standard model, so models added
                // later do not get it from this setter.
                m_ReferenceImpedance = value;
                foreach (CalStandardModel myModel in m_ModelHashTable.Values)
                    myModel.DataIn("REFIMP",value);
            }
        }
        /// <summary>
        /// Gets or sets the Reference Reactance.
        /// This is the reference reactance that the calibration
        /// is performed on. 
        /// </summary>
        public double RefReactance
        {
            get { return m_ReferenceReactance; }
            // Unlike RefImpedance, this value is not forwarded to the standard models.
            set { m_ReferenceReactance = value; }
        }

        /// <summary>
        /// Gets or sets the Number of frequency points in a calibratin scan.
        /// This needs to be done when you are about to caibrate a scan of frequencies.
        /// </summary>
        public int NPoints
        {
            get { return m_NumberPoints; }
            set { m_NumberPoints = value; }
        }
        public int NAppPoints
        {
            get { return m_AppNumberPoints; }
            set { m_AppNumberPoints = value; }
        }

        /// <summary>
        /// This will pass the pointer value back to a user
        /// </summary>
        protected System.Collections.Generic.List<double> Freq { get { return m_Freq; } }

        /// <summary>
        /// This will pass the pointer value back to a user
        /// </summary>
        protected DoubleVector FreqAdj { get { return m_FreqAdjusted; } }

        public void setupRFFactoryCorrection(System.Collections.Generic.List<double> fc_freq, System.Collections.Generic.List<FloatComplex> fc_et11, System.Collections.Generic.List<FloatComplex> fc_et12, System.Collections.Generic.List<FloatComplex> fc_et21, System.Collections.Generic.List<FloatComplex> fc_et22, System.Collections.Generic.List<FloatComplex> fc_ed1, System.Collections.Generic.List<FloatComplex> fc_ed2)
        {
            // The frequency buckets are set first, and the FC_SMag and FC_SPhase references are
            // read after that. The bucket index passed to each call below fixes the slot order: 0
            // ED1, 1 ET11, 2 ET21, 3 ED2, 4 ET22, 5 ET12.
            interpSplineFreqBuckets(fc_freq);
            fc_smag = channelAccessPoint.FC_SMag;
            fc_sphase = channelAccessPoint.FC_SPhase;
            // The same 0.05 range is passed for every term.
            double maxrange = 0.05;
            interpSplineRFFactoryBuckets(fc_freq, fc_ed1, 0, maxrange);
            interpSplineRFFactoryBuckets(fc_freq, fc_et11, 1, maxrange);
            interpSplineRFFactoryBuckets(fc_freq, fc_et21, 2, maxrange);
            interpSplineRFFactoryBuckets(fc_freq, fc_ed2, 3, maxrange);
            interpSplineRFFactoryBuckets(fc_freq, fc_et22, 4, maxrange);
            interpSplineRFFactoryBuckets(fc_freq, fc_et12, 5, maxrange);
        }

        public void setupRFFactoryCorrection(System.Collections.Generic.List<double> fc_freq, System.Collections.Generic.List<FloatComplex> fc_et11, System.Collections.Generic.List<FloatComplex> fc_et12, System.Collections.Generic.List<FloatComplex> fc_et21, System.Collections.Generic.List<FloatComplex> fc_et22, System.Collections.Generic.List<FloatComplex> fc_ed1, System.Collections.Generic.List<FloatComplex> fc_ed2, System.Collections.Generic.List<FloatComplex> fc_ep1s, System.Collections.Generic.List<FloatComplex> fc_ep2s)
        {
            // This has the same slot order as the six-term overload, plus 6 EP1S and 7 EP2S.
            interpSplineFreqBuckets(fc_freq);
            fc_smag = channelAccessPoint.FC_SMag;
            fc_sphase = channelAccessPoint.FC_SPhase;
            double maxrange = 0.05;
            interpSplineRFFactoryBuckets(fc_freq, fc_ed1, 0, maxrange);
            interpSplineRFFactoryBuckets(fc_freq, fc_et11, 1, maxrange);
            interpSplineRFFactoryBuckets(fc_freq, fc_et21, 2, maxrange);
            interpSplineRFFactoryBuckets(fc_freq, fc_ed2, 3, maxrange);
            interpSplineRFFactoryBuckets(fc_freq, fc_et22, 4, maxrange);
            interpSplineRFFactoryBuckets(fc_freq, fc_et12, 5, maxrange);
            interpSplineRFFactoryBuckets(fc_freq, fc_ep1s, 6, maxrange);
            interpSplineRFFactoryBuckets(fc_freq, fc_ep2s, 7, maxrange);
        }

        public void setupRFFactoryCorrection(System.Collections.Generic.List<double> fc_freq, System.Collections.Generic.List<FloatComplex> fc_etnn, System.Collections.Generic.List<FloatComplex> fc_edn, System.Collections.Generic.List<FloatComplex> fc_epns)
        {
            // The one-port form fills only slots 1, 0 and 6, reusing the slot numbers of the
            // two-port overloads.
            interpSplineFreqBuckets(fc_freq);
            fc_smag = channelAccessPoint.FC_SMag;
            fc_sphase = channelAccessPoint.FC_SPhase;
            double maxrange = 0.05;
            interpSplineRFFactoryBuckets(fc_freq, fc_etnn, 1, maxrange);
            interpSplineRFFactoryBuckets(fc_freq, fc_edn, 0, maxrange);
            interpSplineRFFactoryBuckets(fc_freq, fc_epns, 6, maxrange);
        }

        /// <summary>
        /// This will figure out the new frequency list if the line type is set to Waveguide eigher H or E mode.
        /// It is intended to handle the vector of frequencies for a given waveguide model.
        /// </summary>
        protected void AdjustFreqNow()
        {
            // A new vector replaces any previous one on every call. m_Freq must hold at least
            // NPoints values.
            m_FreqAdjusted = new DoubleVector(NPoints);

            double myOne, myTwo, myThree, myFour;
            if (LineType == AC_MiddleTierPublic.MTEnum.LineType.Waveguide)
            {
                for (int index = 0; index < NPoints; index++)
                {
                    // The adjusted frequency is f·sqrt(|εr − (fc/f)²|). For example, fc = 6.5 GHz,
                    // f = 10 GHz and εr = 1 give sqrt(1 − 0.4225) ≈ 0.76, so the result is about
                    // 7.6 GHz. Abs keeps points below cutoff from producing NaN.
                    myOne = WaveguideCutoff / m_Freq[index];
                    myTwo = myOne * myOne;
                    myThree = Math.Abs(WaveguideDielectric - myTwo);
                    myFour = Math.Sqrt(myThree);
                    m_FreqAdjusted[index] = m_Freq[index] * myFour;
                }
            }
            else if (LineType == AC_MiddleTierPublic.MTEnum.LineType.Microstrip)
            {
                // The cutoff depends only on the line settings, so it is computed once outside the
                // loop.
                myOne = MicrostripCutoff();
                for (int index = 0; index < NPoints; index++)
                {
                    // With x = (f/fc)², the dispersed permittivity is (εeff + εsub·x)/(1 + x). It
                    // equals εeff at f = 0, the average of the two at f = fc, and tends to εsub
                    // well above cutoff.
                    myTwo = Math.Pow((m_Freq[index]/myOne),2);
                    myThree = MicrostripEeff(myTwo);
                    myFour = Math.Sqrt(myThree);
                    m_FreqAdjusted[index] = m_Freq[index] * myFour;
                }
            }
            else if(LineType == AC_MiddleTierPublic.MTEnum.LineType.Coaxial)
            {
                // Coaxial and any unlisted line type both copy frequencies unchanged.
                for(int index = 0; index < NPoints; index ++)
                    m_FreqAdjusted[index] = m_Freq[index];
            }
            else // coaxial is the default
            {
                for(int index = 0; index < NPoints; index ++)
                    m_FreqAdjusted[index] = m_Freq[index];
            }
        }

        private double MicrostripEeff(double x)
        {
            try
            {
                double myOne;
                // x = 0 returns MStripEffDielectric unchanged.
                double myTwo = MStripEffDielectric + (MStripSubDielectric*x);
                double myThree = 1.0 + x;
                myOne = myTwo / myThree;
                return myOne;
            }
            catch
            {
                return 1.0;
            }
        }

        private double MicrostripCutoff()
        {
            try
            {
                double myOne;
                // μ0 = 4π·10⁻⁷ H/m.
                double muNot = 4 * Math.PI * 0.0000001;
                // This 1e-10 offset keeps the returned cutoff nonzero when MStripImpedance is
                // zero, so the later f/cutoff division does not divide by zero.
                double myTwo = 0.0000000001;
                double myThree = MStripImpedance * Math.Sqrt(MStripSubDielectric);
                double myFour = (2 * MStripSubThickness * muNot) *
                    Math.Sqrt(MStripEffDielectric);
                myOne = myThree / myFour;
                return myOne + myTwo;
            }
            catch
            {
                return 1.0;
            }
        }

        /// <summary>
        /// this gets a Frequency at a particular index from the member frequency vector
        /// </summary>
        public double FrequencyHz(int index) { return m_Freq[index]; }
        /// <summary>
        /// This will pass the pointer value back to the user of the class.
        /// Please be careful when using this property.
        /// </summary>
        protected DoubleComplexVector RawCalStand { get { return (DoubleComplexVector)m_RawCalStand; } }
        /// <summary>
        /// This will pass the pointer value back to the user of the class
        /// Please be careful when using this property.
        /// </summary>
        protected DoubleComplexVector RawS { get { return (DoubleComplexVector)m_RawS; } }
        /// <summary>
        /// This will pass the pointer value back to the user of the class
        /// Please be careful when using this property.
        /// </summary>
        protected DoubleComplexVector CorrS { get { return (DoubleComplexVector)m_CorrS; } }
        /// <summary>
        /// This will pass the pointer value back to the user of the class
        /// Please be careful when using this property.
        /// </summary>
        protected DoubleComplexVector Ocx { get { return (DoubleComplexVector)m_Ocx; } }

        /// <summary>
        /// This is a property that allows the connector care isolation term or not. 
        /// If isolation is known that it will be omitted it needs to be set to False.
        /// </summary>
        public virtual bool IncludeIsolation
        {
            get { return m_IncludeIsolation; }
            set { m_IncludeIsolation = value; }
        }
        /// <summary>
        /// this is a boolean toggle to control the sliding load port for all ports.
        /// </summary>
        public bool SlidingLoad
        {
            // The getter reports port 1 only, even if per-port settings differ.
            get { return m_UseSlidingLoad[0]; }
            set
            {
                // Indices 0 to 3 map to ports 1 to 4. This setter overwrites any per-port choices.
                m_UseSlidingLoad[0] = value;
                m_UseSlidingLoad[1] = value;
                m_UseSlidingLoad[2] = value;
                m_UseSlidingLoad[3] = value;
            }
        }
        /// <summary>
        /// this is a function that allows the correction of the SL per port.
        /// </summary>
        /// <param name="myPort">This is the port in MTEnum.CalPortBit format.</param>
        /// <param name="myVal">This is the setting value true or false.</param>
        public void setSlidingLoad(AC_MiddleTierPublic.MTEnum.CalPortBit myPort, bool myVal)
        {
            // A port outside Port1 to Port4 is ignored and nothing changes.
            if (myPort == AC_MiddleTierPublic.MTEnum.CalPortBit.Port1)
                m_UseSlidingLoad[0] = myVal;
            else if (myPort == AC_MiddleTierPublic.MTEnum.CalPortBit.Port2)
                m_UseSlidingLoad[1] = myVal;
            else if (myPort == AC_MiddleTierPublic.MTEnum.CalPortBit.Port3)
                m_UseSlidingLoad[2] = myVal;
            else if (myPort == AC_MiddleTierPublic.MTEnum.CalPortBit.Port4)
                m_UseSlidingLoad[3] = myVal;
        }
        public void setSlidingLoad(int myPort, bool myVal)
        {
            // Ports are numbered 1 to 4 here. Any other number is ignored.
            if (myPort == 1)
                m_UseSlidingLoad[0] = myVal;
            else if (myPort == 2)
                m_UseSlidingLoad[1] = myVal;
            else if (myPort == 3)
                m_UseSlidingLoad[2] = myVal;
            else if (myPort == 4)
                m_UseSlidingLoad[3] = myVal;
        }
        /// <summary>
        /// This function gets the status of a sliding load at a particular port.
        /// </summary>
        /// <param name="myPort">Port to check in MTEnum.CalPortBit format.</param>
        /// <returns>results of the boolean check True for Enabled and False for Disabled.</returns>
        public bool getSlidingLoad(AC_MiddleTierPublic.MTEnum.CalPortBit myPort)
        {
            // An unrecognised port reads back the port 1 setting rather than failing.
            if (myPort == AC_MiddleTierPublic.MTEnum.CalPortBit.Port1)
                return m_UseSlidingLoad[0];
            else if (myPort == AC_MiddleTierPublic.MTEnum.CalPortBit.Port2)
                return m_UseSlidingLoad[1];
            else if (myPort == AC_MiddleTierPublic.MTEnum.CalPortBit.Port3)
                return m_UseSlidingLoad[2];
            else if (myPort == AC_MiddleTierPublic.MTEnum.CalPortBit.Port4)
                return m_UseSlidingLoad[3];
            else
                return m_UseSlidingLoad[0];
        }

        public bool getSlidingLoad(int myPort)
        {
            // Numbers outside 1 to 4 read back the port 1 setting.
            if (myPort == 1)
                return m_UseSlidingLoad[0];
            else if (myPort == 2)
                return m_UseSlidingLoad[1];
            else if (myPort == 3)
                return m_UseSlidingLoad[2];
            else if (myPort == 4)
                return m_UseSlidingLoad[3];
            else
                return m_UseSlidingLoad[0];
        }
        /// <summary>
        /// This is the cutoff frequency for the sliding load CAL standard for a particular CAL.
        /// This is in Hertz. 
        /// </summary>
        protected double SlidingLoadCutoff
        {
            get { return m_SlidingLoadCutoff[0]; }
            set
            {
                // All four ports get the same cutoff. The getter returns port 1's value.
                m_SlidingLoadCutoff[0] = value;
                m_SlidingLoadCutoff[1] = value;
                m_SlidingLoadCutoff[2] = value;
                m_SlidingLoadCutoff[3] = value;
            }
        }
        /// <summary>
        /// This is the waveguide cutoff if the line is of type.
        /// This value must correctly represent the cutoff in Hertz. It must match the cutoff for the waveguide standards that are given. 
        /// If not then the calibration will be adjusted but not the best that it could be.
        /// </summary>
        protected double WaveguideCutoff
        {
            get { return m_WaveguideCutoff; }
            set { m_WaveguideCutoff = value; }
        }
        protected double WaveguideDielectric
        {
            get { return m_WaveguideDielectric; }
            set { m_WaveguideDielectric = value; }
        }
        /// <summary>
        /// This is the Calibration level Strip width of the microstrip.
        /// </summary>
        protected double MStripStripWidth
        {
            get { return m_MStripStripWidth; }
            set { m_MStripStripWidth = value; }
        }
        protected double MStripImpedance
        {
            get { return m_MStripImpedance;}
            set { m_MStripImpedance = value;}
        }
        /// <summary>
        /// This is the calibration level of microstrip substrate thickness in the unit of distance meters.
        /// </summary>
        protected double MStripSubThickness
        {
            get { return m_MStripSubThickness; }
            set { m_MStripSubThickness = value; }
        }
        /// <summary>
        /// This is the calbration level of microstrip substrate dielectric which is a unitless value.
        /// </summary>
        protected double MStripSubDielectric
        {
            get { return m_MStripSubDielectric; }
            set { m_MStripSubDielectric = value; }
        }
        /// <summary>
        /// this is the calibration level microstrip effective dielectric which is a unitless value.
        /// </summary>
        protected double MStripEffDielectric
        {
            get { return m_MStripEffDielectric; }
            set { m_MStripEffDielectric = value; }
        }
        public double SystemDielectric
        {
            get { return m_SystemDielectric; }
            set 
            {
                m_SystemDielectric = value;
                // This is forwarded to every model already in the table, like RefImpedance.
                foreach (CalStandardModel myModel in m_ModelHashTable.Values)
                    myModel.DataIn("DIELECTRIC", value);
            }
        }
        public long SlidingLoadPositions
        {
            get { return m_SlidingLoadPositions; }
        }
        public ArrayList StandardsKeynames
        {
            get { return m_StandardsInTypes; }
        }
        protected void removeSLfromKeynames()
        {
            // Sliding-load standards are keyed "L1S1".."L1Sn" and "L2S1".."L2Sn", with n =
            // m_SlidingLoadPositions. ArrayList.Remove drops only the first match of each key.
            for (int i = 0; i < m_SlidingLoadPositions; i++)
            {
                if (StandardsKeynames.Contains("L1S" + (i + 1).ToString()))
                    StandardsKeynames.Remove("L1S" + (i + 1).ToString());
                if (StandardsKeynames.Contains("L2S" + (i + 1).ToString()))
                    StandardsKeynames.Remove("L2S" + (i + 1).ToString());
            }
        }

        public void PerformEmbedDeembed(AC_MiddleTierPublic.MTEnum.EmbedType myEMDE, AC_MiddleTierPublic.MTEnum.CalType myType, AC_MiddleTierPublic.MTEnum.CalPortBit calPort, AC_MiddleTierPublic.PostProcessing.Calibration.IS4PData myS4P)
        {
            // inEDESetup marks that the error terms are being rewritten for the duration of this
            // call.
            inEDESetup = true;
            MTS4PData s4pdut = new MTS4PData(Freq);
            MTS4PData newdut = new MTS4PData(Freq);
            // The S4P data is resampled onto this calibration's Freq grid, so later per-point work
            // indexes both by the same point.
            s4PInterp(myS4P, s4pdut);
            AC_MiddleTierPublic.MTEnum.TransmissionPort myTransPort = (AC_MiddleTierPublic.MTEnum.TransmissionPort)HelperClass.ConvertCalPortToLegacyCalPort(calPort);
            
            // The first request for a port only stores the fixture and its mode. A later request
            // combines the new fixture with the stored one through star4, and the result replaces
            // the stored matrix.
            if (channelAccessPoint.EmbeddingDeembedding.FourPortDUTMatrix.ContainsKey(myTransPort))
            {
                #region " Init_EDE"
                init_EDE_Quad(s4pdut, channelAccessPoint.EmbeddingDeembedding.FourPortDUTMatrix[myTransPort],newdut,calPort);
                #endregion
                #region " star function calculation based on which embed type is set"
                // The star4 flags depend on the pairing of the new mode with the stored mode.
                // Embed/Embed and Deembed/Deembed both use (false, false), while the mixed cases
                // choose which side is inverted.
                if (myEMDE == AC_MiddleTierPublic.MTEnum.EmbedType.Embed && myEDE4[myTransPort] == AC_MiddleTierPublic.MTEnum.EmbedType.Embed)
                {
                    star4(false,false);
                }
                else if (myEMDE == AC_MiddleTierPublic.MTEnum.EmbedType.Deembed && myEDE4[myTransPort] == AC_MiddleTierPublic.MTEnum.EmbedType.Embed)
                    star4(false, true);
                else if(myEMDE == AC_MiddleTierPublic.MTEnum.EmbedType.Embed && myEDE4[myTransPort] == AC_MiddleTierPublic.MTEnum.EmbedType.Deembed)
                    star4(true,false);
                else if(myEMDE == AC_MiddleTierPublic.MTEnum.EmbedType.Deembed && myEDE4[myTransPort] == AC_MiddleTierPublic.MTEnum.EmbedType.Deembed)
                    star4(false, false);
                #endregion
                channelAccessPoint.EmbeddingDeembedding.FourPortDUTMatrix[myTransPort] = newdut;
            }
            else
            {
                #region " first time do the operation or after recal"
                channelAccessPoint.EmbeddingDeembedding.FourPortDUTMatrix[myTransPort] = s4pdut;
                // The mode is recorded only on first use. Later combinations keep the original
                // mode for this port.
                myEDE4[myTransPort] = myEMDE;
                #endregion
            }
            inEDESetup = false;
        }

        private void s4PInterp(AC_MiddleTierPublic.PostProcessing.Calibration.IS4PData myS4P, MTS4PData interpS4P)
        {
            // All sixteen terms go through the same source and target frequency lists, so the
            // terms stay aligned point by point.
            interpSpline(myS4P.FreqList, interpS4P.FreqList, myS4P.S11, interpS4P.S11);
            interpSpline(myS4P.FreqList, interpS4P.FreqList, myS4P.S12, interpS4P.S12);
            interpSpline(myS4P.FreqList, interpS4P.FreqList, myS4P.S13, interpS4P.S13);
            interpSpline(myS4P.FreqList, interpS4P.FreqList, myS4P.S14, interpS4P.S14);

            interpSpline(myS4P.FreqList, interpS4P.FreqList, myS4P.S21, interpS4P.S21);
            interpSpline(myS4P.FreqList, interpS4P.FreqList, myS4P.S22, interpS4P.S22);
            interpSpline(myS4P.FreqList, interpS4P.FreqList, myS4P.S23, interpS4P.S23);
            interpSpline(myS4P.FreqList, interpS4P.FreqList, myS4P.S24, interpS4P.S24);

            interpSpline(myS4P.FreqList, interpS4P.FreqList, myS4P.S31, interpS4P.S31);
            interpSpline(myS4P.FreqList, interpS4P.FreqList, myS4P.S32, interpS4P.S32);
            interpSpline(myS4P.FreqList, interpS4P.FreqList, myS4P.S33, interpS4P.S33);
            interpSpline(myS4P.FreqList, interpS4P.FreqList, myS4P.S34, interpS4P.S34);

            interpSpline(myS4P.FreqList, interpS4P.FreqList, myS4P.S41, interpS4P.S41);
            interpSpline(myS4P.FreqList, interpS4P.FreqList, myS4P.S42, interpS4P.S42);
            interpSpline(myS4P.FreqList, interpS4P.FreqList, myS4P.S43, interpS4P.S43);
            interpSpline(myS4P.FreqList, interpS4P.FreqList, myS4P.S44, interpS4P.S44);

        }

        private void Deemb_common_quad3(System.Collections.Generic.List<FloatComplex> s11a, System.Collections.Generic.List<FloatComplex> s12a, System.Collections.Generic.List<FloatComplex> s21a, System.Collections.Generic.List<FloatComplex> s22a, System.Collections.Generic.List<FloatComplex> s11b, System.Collections.Generic.List<FloatComplex> s12b, System.Collections.Generic.List<FloatComplex> s21b, System.Collections.Generic.List<FloatComplex> s22b)
        {
            try
            {
                // Every new term is computed from the old OCX values before any of them is written
                // back. Moving a write above the last read would feed updated values into the
                // remaining formulas. Each list must hold at least NPoints entries.
                for (int i = 0; i < NPoints; i++)
                {
                    int j = i;
                    FloatComplex delta_s = OCX[EDp][j] * OCX[EPpS][j] - OCX[ETpp][j];
                    FloatComplex delta_a = s11a[i] * s22a[i] - s21a[i] * s12a[i];
                    // A denominator of 1 − EPpS·s11a near zero makes the results blow up rather
                    // than throw, because FloatComplex division does not fail.
                    FloatComplex denom_a = 1.0f - OCX[EPpS][j] * s11a[i];
                    FloatComplex s11 = (OCX[EDp][j] - delta_s * s11a[i]) / denom_a;
                    FloatComplex s22 = (s22a[i] - delta_a * OCX[EPpS][j]) / denom_a;
                    FloatComplex s21 = s21a[i] * s12a[i] * OCX[ETpp][j] / (denom_a * denom_a);
                    FloatComplex s12 = s12b[i] * s21a[i] * OCX[ETxp][j] / ((1.0f - OCX[EPpS][j] * s11a[i]) * (1.0f - OCX[EPxL][j] * s11b[i]));
                    FloatComplex s11x = s22b[i] + s12b[i] * s21b[i] * OCX[EPxL][j] / (1.0f - s11b[i] * OCX[EPxL][j]);
                    FloatComplex s12x = s12a[i] * s21b[i] * OCX[ETpx][j] / ((1.0f - OCX[EPxS][j] * s11b[i]) * (1.0f - OCX[EPpL][j] * s11a[i]));
                    FloatComplex s22a_prime = s22a[i] + s12a[i] * s21a[i] * OCX[EPpL][j] / (1.0f - s11a[i] * OCX[EPpL][j]);
                    FloatComplex s12y = s12b[i] * s21a[i] * OCX[ETyp][j] / ((1.0f - OCX[EPpS][j] * s11a[i]) * (1.0f - OCX[EPyL][j] * s11b[i]));
                    FloatComplex s22y = s22b[i] + s12b[i] * s21b[i] * OCX[EPyL][j] / (1.0f - s11b[i] * OCX[EPyL][j]);
                    FloatComplex s12ya = s12a[i] * s21b[i] * OCX[ETpy][j] / ((1.0f - OCX[EPyS][j] * s11b[i]) * (1.0f - OCX[EPpL][j] * s11a[i]));

                    OCX[EDp][j] = s11;
                    OCX[EPpS][j] = s22;
                    OCX[ETpp][j] = s21;
                    OCX[ETxp][j] = s12;
                    OCX[EPxL][j] = s11x;
                    OCX[ETpx][j] = s12x;
                    OCX[EPpL][j] = s22a_prime;
                    OCX[ETyp][j] = s12y;
                    OCX[EPyL][j] = s22y;
                    OCX[ETpy][j] = s12ya;
                }
            }
            catch
            {
                // Any failure inside the loop is replaced by this CalException, and the original
                // exception is not kept. Points already written stay modified.
                throw new CalException("Deembedding Problem in cal class: Deemb_common_quad3");
            }
        }

        public void PerformInitEmbedDeembed(AC_MiddleTierPublic.MTEnum.CalPortBit calPort)
        {
        }
        private void Deembed_24T(AC_MiddleTierPublic.MTEnum.CalPortBit calPort, MTS2PData myS2P)
        {
            System.Collections.Generic.List<FloatComplex> s11dut = myS2P.S11;
            System.Collections.Generic.List<FloatComplex> s12dut = myS2P.S12;
            System.Collections.Generic.List<FloatComplex> s21dut = myS2P.S21;
            System.Collections.Generic.List<FloatComplex> s22dut = myS2P.S22;
            
            // The second network is an ideal thru (S11 = S22 = 0, S21 = S12 = 1), so only the
            // DUT's terms change the error model.
            System.Collections.Generic.List<FloatComplex> s11cks = new System.Collections.Generic.List<FloatComplex>();
            System.Collections.Generic.List<FloatComplex> s21cks = new System.Collections.Generic.List<FloatComplex>();
            System.Collections.Generic.List<FloatComplex> s12cks = new System.Collections.Generic.List<FloatComplex>();
            System.Collections.Generic.List<FloatComplex> s22cks = new System.Collections.Generic.List<FloatComplex>();

            for(int i = 0; i < NPoints; i++)
            {
                s11cks.Add((FloatComplex)0.0f);
                s21cks.Add((FloatComplex)1.0f);
                s12cks.Add((FloatComplex)1.0f);
                s22cks.Add((FloatComplex)0.0f);

                // Convert all the zeros in the S12 and S21 arrays to ones, else NaN.
                if (NMathFunctions.Abs(s12dut[i]) < float.Epsilon)
                {
                    s12dut[i] = new FloatComplex(1.0f,0.0f);
                }
                if (NMathFunctions.Abs(s21dut[i]) < float.Epsilon)
                {
                    s21dut[i] = new FloatComplex(1.0f,0.0f);
                }
            }
            // The second pair is passed as s21cks and s12cks in the s12b and s21b slots. Both
            // lists are all ones, so the swap has no effect.
            Deemb_common_quad3(s11dut, s12dut, s21dut, s22dut, s11cks, s21cks, s12cks, s22cks);
        }
    }
}
