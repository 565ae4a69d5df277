using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using CenterSpace.NMath.Core;
using System.Collections;
using System.Collections.Generic;

namespace Rendalor
{
    namespace Calibration
    {
        /// <summary>
        /// Calibration Engine Base Class
        /// </summary>
        /// <remarks>
        /// This class describes the Base class object for the Calibration engine. It contains any functions and members that 
        /// are generic to all ECAL calibrations. 
        /// </remarks>
        public partial class BaseCal
        {



            #region BaseCal Fields

            protected int arb2 = 1;

            protected int arb3 = 2;

            protected int arb4 = 3;

            /// <summary>
            /// Reference to the System.Collections.Generic.Dictionary Class used in the BaseCal Class.
            /// </summary>
            protected System.Collections.Generic.Dictionary<string, SparamTableEnum> myMM = new System.Collections.Generic.Dictionary<string, SparamTableEnum>(256);

            /// <summary>
            /// Reference to the System.Collections.Generic.Dictionary Class used in the BaseCal Class.
            /// </summary>
            protected System.Collections.Generic.Dictionary<SparamTableEnum, List<FloatComplex>> myMMRot = new System.Collections.Generic.Dictionary<SparamTableEnum, List<FloatComplex>>(256);

            /// <summary>
            /// Sxx_saved, Sxy_saved, Sx_saved, Sy_saved, lastfreq and lastphase are each fixed at
            /// 16 entries, so any index into them must stay within 0 to 15.
            /// </summary>
            private double[] Sxx_saved = new double[16];

            private double[] Sxy_saved = new double[16];

            private double[] Sx_saved = new double[16];

            private double[] Sy_saved = new double[16];

            private double[] lastfreq = new double[16];

            private double[] lastphase = new double[16];

            private System.Collections.Generic.List<FloatComplex>[] myPhaseBuffer = new System.Collections.Generic.List<FloatComplex>[16];

            /// <summary>
            /// Reference to the System.Collections.Generic.List Class used in the BaseCal Class.
            /// </summary>
            protected System.Collections.Generic.List<CalPort> myThruPorts = new System.Collections.Generic.List<CalPort>(6);

            /// <summary>
            /// Reference to the System.Collections.Generic.Dictionary Class used in the BaseCal Class.
            /// </summary>
            protected System.Collections.Generic.Dictionary<CalPort, double> myThruLength = new System.Collections.Generic.Dictionary<CalPort, double>(6);

            /// <summary>
            /// Reference to the System.Collections.Generic.List Class used in the BaseCal Class.
            /// </summary>
            protected System.Collections.Generic.List<CalPort> myCalPorts = new System.Collections.Generic.List<CalPort>(6);

            /// <summary>
            /// Reference to the System.Collections.Generic.Dictionary Class used in the BaseCal Class.
            /// </summary>
            protected System.Collections.Generic.IDictionary<CalPort, CalType> myCalTypes = new System.Collections.Generic.Dictionary<CalPort, CalType>(6);

            /// <summary>
            /// Reference to the System.Collections.Generic.Dictionary Class used in the BaseCal Class.
            /// </summary>
            private System.Collections.Generic.Dictionary<CalPort, CalMethod> portCalMethod = new System.Collections.Generic.Dictionary<CalPort, CalMethod>(6);

            /// <summary>
            /// Reference to the System.Collections.Generic.Dictionary Class used in the BaseCal Class.
            /// </summary>
            protected System.Collections.Generic.Dictionary<CalPort, double> myBandSplit = new System.Collections.Generic.Dictionary<CalPort, double>(6);

            /// <summary>
            /// Reference to the System.Collections.Generic.List Class used in the BaseCal Class.
            /// </summary>
            protected System.Collections.Generic.List<System.Collections.Generic.Dictionary<CalPort, bool>> myShort = new System.Collections.Generic.List<System.Collections.Generic.Dictionary<CalPort, bool>>();

            /// <summary>
            /// Reference to the System.Collections.Generic.Dictionary Class used in the BaseCal Class.
            /// </summary>
            protected System.Collections.Generic.Dictionary<CalPort, LRXRefPlaneLocation> myRefPlane = new System.Collections.Generic.Dictionary<CalPort, LRXRefPlaneLocation>(6);

            /// <summary>
            /// Reference to the System.Collections.Generic.Dictionary Class used in the BaseCal Class.
            /// </summary>
            protected System.Collections.Generic.Dictionary<CalPort, bool> myTrueThru = new System.Collections.Generic.Dictionary<CalPort, bool>(6);

            /// <summary>
            /// Reference to the System.Collections.Generic.Dictionary Class used in the BaseCal Class.
            /// </summary>
            protected System.Collections.Generic.Dictionary<CalPort, bool> myInternalReciprocal = new System.Collections.Generic.Dictionary<CalPort, bool>(6);
            
            /// <summary>
            /// Reference to the System.Collections.Generic.Dictionary Class used in the BaseCal Class.
            /// </summary>
            protected System.Collections.Generic.Dictionary<TransmissionPort, EmbedType> myEDE4 = new System.Collections.Generic.Dictionary<TransmissionPort, EmbedType>(12);

            /// <summary>
            /// Reference to the System.Collections.Generic.List Class used in the BaseCal Class.
            /// </summary>
            protected System.Collections.Generic.List<ErrorTerms> notDoneTermsTS = new System.Collections.Generic.List<ErrorTerms>();

            /// <summary>
            /// Reference to the System.Collections.Generic.List Class used in the BaseCal Class.
            /// </summary>
            protected System.Collections.Generic.List<ErrorTerms> doneTermsTS = new System.Collections.Generic.List<ErrorTerms>();

            /// <summary>
            /// Reference to the System.Collections.Generic.List Class used in the BaseCal Class.
            /// </summary>
            protected System.Collections.Generic.List<bool> m_UseShort = new System.Collections.Generic.List<bool>();

            /// <summary>
            /// Defines the ability to modify impedance values for showing the real SOLT results when the ECAL kits defined
            /// impedances have have been modified by firmware updates.
            /// </summary>
            /// <remarks>This vector is only modified for position (1) and (2).</remarks>
            protected DoubleComplexVector m_ArbitraryImpedance = new DoubleComplexVector(4, (FloatComplex)50);

            /// <summary>
            /// rotByTrace is keyed by an integer trace index and has an initial capacity of 16,
            /// which matches the 16-entry per-trace arrays above.
            /// </summary>
            private System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<FloatComplex>> rotByTrace = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<FloatComplex>>(16);

            private DoubleVector x_mag_rev1 = new DoubleVector(15);

            private DoubleVector y_mag_rev1 = new DoubleVector(15);

            private DoubleVector x_ph_rev1 = new DoubleVector(15);

            private DoubleVector y_ph_rev1 = new DoubleVector(15);

            /// <summary>
            /// freqbin holds 17 entries and freqbin2 holds 7, and both start empty, so each entry
            /// must be assigned before use.
            /// </summary>
            private DoubleVector[] freqbin = new DoubleVector[17];
            private DoubleVector[] freqbin2 = new DoubleVector[7];

            /// <summary>
            /// Reference to the System.Collections.Generic.List Class used in the BaseCal Class.
            /// </summary>
            protected System.Collections.Generic.List<double> temp_fff = new System.Collections.Generic.List<double>();

            /// <summary>
            /// smoothStartFlag and GDStartFlag hold 16 entries and start false.
            /// </summary>
            private bool[] smoothStartFlag = new bool[16];

            private bool[] GDStartFlag = new bool[16];

            /// <summary>
            /// Dielectric values for the four reference planes default to 1, so a plane whose
            /// dielectric is never set uses 1.
            /// </summary>
            private double m_rpDiel1 = 1;
            private double m_rpDiel2 = 1;
            private double m_rpDiel3 = 1;
            private double m_rpDiel4 = 1;

            /// <summary>
            /// The sliding-load flags and cutoffs hold one entry per port, ports 1 to 4 at indexes
            /// 0 to 3.
            /// </summary>
            private bool[] m_UseSlidingLoad = new bool[4];

            private double[] m_SlidingLoadCutoff = new double[4];

            /// <summary>
            /// The number of sliding-load positions starts at 6.
            /// </summary>
            private int m_SlidingLoadPositions = 6;

            private double m_SystemDielectric = 1.0f;

            /// <summary>
            /// The microstrip and reference impedances both start at 50.
            /// </summary>
            private double m_MStripImpedance = 50.0f;

            private double m_ReferenceImpedance = 50.0f;
            #endregion

            /// <summary>
            /// Contains the error model type to be calculated for.
            /// </summary>
            protected CalType m_errorModel = CalType.SplitStep;

            /// <summary>
            /// Contains the Cal Method (ECAL or SOLT) to be calculated for.
            /// </summary>
            protected CalMethod m_calMethod = CalMethod.ECal;

            /// <summary>
            /// Contains the Cal Port to be calculated for.
            /// </summary>
            protected CalPort m_calPort = CalPort.UnCal1_Port2;

            /// <summary>
            /// Contains the line type to be calculated for.
            /// </summary>
            protected LineType m_LineType = LineType.ParallelPlate;

            /// <summary>
            /// Reference to the System.Collections.Generic.List class used in the BaseCal class.
            /// </summary>
            private System.Collections.Generic.List<CalMethod> m_CalMethodList = new System.Collections.Generic.List<CalMethod>();

            /// <summary>
            /// Reference to the System.Collections.Generic.List class used in the BaseCal class.
            /// </summary>
            private System.Collections.Generic.List<double> m_BreakPointList = new System.Collections.Generic.List<double>();

            /// <summary>
            /// Reference to the System.Collections.Generic.List class used in the BaseCal class.
            /// </summary>
            private System.Collections.Generic.List<double> m_BreakPointListB = new System.Collections.Generic.List<double>();

            /// <summary>
            /// Reference to the 'Hashtable' class used in the BaseCal class.
            /// </summary>
            /// <remarks>This is a HashTable that maps calculated error terms with a string identifier that uses 
            /// the ECal bit specification for its format.</remarks>
            protected System.Collections.Hashtable m_HashTable = new System.Collections.Hashtable();

            /// <summary>
            /// Reference to the 'Hashtable' class used in the BaseCal class.
            /// </summary>
            /// <remarks>This is a HashTable that maps calculated error terms with a string identifier that uses 
            /// ECal bit specification for its format and S-Parameter values that have been rotated.</remarks>
            protected System.Collections.Hashtable m_ModelHashTable = new System.Collections.Hashtable();

            /// <summary>
            /// Reference to the Dictionary
            /// </summary>
            /// <remarks>This is a table that maps back the S-Parameter information relative to the original ECAL hash
            /// values.</remarks>
            protected System.Collections.Generic.Dictionary<string, double> m_CustomHashTable = new System.Collections.Generic.Dictionary<string, double>();

            protected timeDomain myTD = new timeDomain();

            protected System.Collections.ArrayList m_StandardsInTypes = new System.Collections.ArrayList();

            /// <summary>
            /// Reference to the System.Collections.Generic.Dictionary Class used in the BaseCal Class.
            /// </summary>
            protected System.Collections.Generic.Dictionary<string, string> m_aliasTable = new System.Collections.Generic.Dictionary<string, string>();

            /// <summary>
            /// Initializes the per-band calibration methods, break points and short standard settings.
            /// </summary>
            public BaseCal()
            {
                // Band 0 is the only band whose method starts as ECal; bands 1 to 4 start as None.
                // The break-point lists get an entry only for bands 1 to 4, so they hold 4 entries
                // while m_CalMethodList, myShort and m_UseShort hold 5. Band n (n >= 1) therefore
                // reads its break point at index n - 1.
                for (int band = 0; band <= 4; band++)
                {
                    if (band != 0)
                    {
                        // Every non-zero band starts with a break point of 0 in both lists, so a
                        // band boundary exists only after a caller sets it.
                        m_BreakPointList.Add(0);
                        m_BreakPointListB.Add(0);
                        m_CalMethodList.Add(CalMethod.None);
                    }
                    else
                    {
                        m_CalMethodList.Add(CalMethod.ECal);
                    }

                    // Each of the 5 bands gets its own empty per-port short map and a UseShort
                    // flag of true, so index by band must stay within 0 to 4.
                    myShort.Add(new System.Collections.Generic.Dictionary<CalPort, bool>());
                    m_UseShort.Add(true);
                }
            }

            #region BaseCal Class Methods

            /// <summary>
            /// This subroutine interpolates S-Parameter Data to the interpolated sxPData.
            /// </summary>
            /// <param name="mySxP">Reference to the original SxPData to be interpolated.</param>
            /// <param name="interpSxP">Reference to the interpolated SxPData to be updated.</param>
            public void sxPInterp(IMTSXPData mySxP, IMTSXPData interpSxP)
            {
                // This calls the interpolation function interpSpline which interpolates data from
                // a small set of data as per the Band-Split and POI requirements of an ECAL scenario.

                foreach (KeyValuePair<SparamSXPEnum, List<FloatComplex>> myPair in mySxP.SparamData)
                {
                    // interpSxP.SparamData must already contain every key present in
                    // mySxP.SparamData. Each trace is spline-interpolated from the source
                    // frequency list onto the target frequency list and written into the target's
                    // existing list.
                    interpSpline(mySxP.FreqList, interpSxP.FreqList, myPair.Value, interpSxP.SparamData[myPair.Key]);
                }
            }
        /// <summary>
        /// Returns the through S-parameter chosen by sab from 3-port data, with near-zero samples
        /// already replaced by unity.
        /// </summary>
        private List<FloatComplex> GetSParameterFromSXP(MTS3PData myS3P, SparamSXPEnum sab)
        {
            List<FloatComplex> returnValues = null;
            int i;

            switch (sab)
            {
                case SparamSXPEnum.sxp_S21:
                {
                    returnValues = myS3P.S21;
                        break;
                    }

                case SparamSXPEnum.sxp_S23:
                {
                    returnValues = myS3P.S23;
                    break;
                }

            } // End Select

            // The zero trap writes into the list taken from the SxP object itself rather than into
            // a copy, so the caller's S-parameter data is changed in place. Only the first NPoints
            // samples are checked, so the list must hold at least NPoints entries.
            for (i = 0; i < NPoints; i++)
            {
                // A sample whose magnitude is below float.Epsilon is replaced by 1 + 0j. Later
                // steps can then use the trace as a multiplier or divisor without a zero, and
                // leave the error term unchanged at that frequency. For example, 0 + 0j becomes 1
                // + 0j, while 1e-3 + 0j is kept.
                if (NMathFunctions.Abs(returnValues[i]) < float.Epsilon)
                {
                    returnValues[i] = new FloatComplex(1, 0);
                }
            }

            return returnValues;
        }

        /// <summary>
        /// Returns the through S-parameter chosen by sab from 4-port data, with near-zero samples
        /// already replaced by unity. Only S21, S31 and S43 are selected here.
        /// </summary>
        private List<FloatComplex> GetSParameterFromSXP(MTS4PData myS4P, SparamSXPEnum sab)
        {
            List<FloatComplex> returnValues = null;
            int i;

            switch (sab)
            {
                case SparamSXPEnum.sxp_S21:
                {
                    returnValues = myS4P.S21;
                        break;
                    }

                case SparamSXPEnum.sxp_S31:
                {
                    returnValues = myS4P.S31;
                    break;
                }

                case SparamSXPEnum.sxp_S43:
                {
                    returnValues = myS4P.S43;
                    break;
                }

            } // End Select

            // As in the 3-port overload, the replacement changes the 4-port data object's own
            // list.
            for (i = 0; i < NPoints; i++)
            {
                if (NMathFunctions.Abs(returnValues[i]) < float.Epsilon)
                {
                    returnValues[i] = new FloatComplex(1, 0);
                }
            }

            return returnValues;
        }
        /// <summary>
        /// Adjusts transmission error terms with one measured through trace when the excitation
        /// port (eoCalPort) and the opposite port (oeCalPort) may each be a single port or a pair.
        /// The term touched is ETxy, with x taken from oeCalPort and y from eoCalPort. When one
        /// side is a pair, the same s21 is applied to both terms that involve the pair's ports. A
        /// port combination not listed below changes no term.
        /// </summary>
        private void UpdateErrorTermsForS2P(CalPort eoCalPort, CalPort oeCalPort, List<FloatComplex> s21)
        {
            int i;

            // Trap SParams that are zero
            for (i = 0; i < NPoints; i++)
            {
                // s21 is trapped in place before any term uses it, so the caller's list also ends
                // up with unity in place of near-zero samples.
                if (NMathFunctions.Abs(s21[i]) < float.Epsilon)
                {
                    s21[i] = new FloatComplex(1, 0);
                }
            }
            switch (eoCalPort)
            {
                case CalPort.Port1:
                    {
                        switch (oeCalPort)
                        {
                            case CalPort.Port2:
                                {
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET21, ErrorTerms.ET21, s21);
                                    break;
                                }

                            case CalPort.Port3:
                                {
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET31, ErrorTerms.ET31, s21);
                                    break;
                                }

                            case CalPort.Port4:
                                {
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET41, ErrorTerms.ET41, s21);
                                    break;
                                }

                            // Port 1 driven against the pair 2 and 3 updates ET21 and ET31 with
                            // the same trace.
                            case CalPort.Port2_Port3:
                                {
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET21, ErrorTerms.ET21, s21);
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET31, ErrorTerms.ET31, s21);
                                    break;
                                }

                            case CalPort.Port2_Port4:
                                {
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET21, ErrorTerms.ET21, s21);
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET41, ErrorTerms.ET41, s21);
                                    break;
                                }

                            case CalPort.Port3_Port4:
                                {
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET31, ErrorTerms.ET31, s21);
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET41, ErrorTerms.ET41, s21);
                                    break;
                                }
                        } // End Select
                    }

                    break;
                case CalPort.Port2:
                    {
                        switch (oeCalPort)
                        {
                            case CalPort.Port1:
                                {
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET12, ErrorTerms.ET12, s21);
                                    break;
                                }

                            case CalPort.Port3:
                                {
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET32, ErrorTerms.ET32, s21);
                                    break;
                                }

                            case CalPort.Port4:
                                {
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET42, ErrorTerms.ET42, s21);
                                    break;
                                }

                            case CalPort.Port3_Port4:
                                {
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET32, ErrorTerms.ET32, s21);
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET42, ErrorTerms.ET42, s21);
                                    break;
                                }

                            case CalPort.Port1_Port3:
                                {
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET12, ErrorTerms.ET12, s21);
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET32, ErrorTerms.ET32, s21);
                                    break;
                                }

                            case CalPort.Port1_Port4:
                                {
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET12, ErrorTerms.ET12, s21);
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET42, ErrorTerms.ET42, s21);
                                    break;
                                }
                        } // End Select
                    }

                    break;
                case CalPort.Port3:
                    {
                        switch (oeCalPort)
                        {
                            case CalPort.Port1:
                                {
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET13, ErrorTerms.ET13, s21);
                                    break;
                                }

                            case CalPort.Port2:
                                {
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET23, ErrorTerms.ET23, s21);
                                    break;
                                }

                            case CalPort.Port4:
                                {
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET43, ErrorTerms.ET43, s21);
                                    break;
                                }

                            case CalPort.Port1_Port4:
                                {
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET13, ErrorTerms.ET13, s21);
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET43, ErrorTerms.ET43, s21);
                                    break;
                                }

                            case CalPort.Port2_Port4:
                                {
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET23, ErrorTerms.ET23, s21);
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET43, ErrorTerms.ET43, s21);
                                    break;
                                }

                            case CalPort.Port1_Port2:
                                {
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET13, ErrorTerms.ET13, s21);
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET23, ErrorTerms.ET23, s21);
                                    break;
                                }
                        } // End Select
                    }

                    break;
                case CalPort.Port4:
                    {
                        switch (oeCalPort)
                        {
                            case CalPort.Port1:
                                {
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET14, ErrorTerms.ET14, s21);
                                    break;
                                }

                            case CalPort.Port2:
                                {
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET24, ErrorTerms.ET24, s21);
                                    break;
                                }

                            case CalPort.Port3:
                                {
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET34, ErrorTerms.ET34, s21);
                                    break;
                                }

                            case CalPort.Port1_Port2:
                                {
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET14, ErrorTerms.ET14, s21);
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET24, ErrorTerms.ET24, s21);
                                    break;
                                }

                            case CalPort.Port1_Port3:
                                {
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET14, ErrorTerms.ET14, s21);
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET34, ErrorTerms.ET34, s21);
                                    break;
                                }

                            case CalPort.Port2_Port3:
                                {
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET24, ErrorTerms.ET24, s21);
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET34, ErrorTerms.ET34, s21);
                                    break;
                                }
                        } // End Select
                    }

                    break;
                // When the driven side is a pair, the terms run from the single opposite port into
                // each port of the pair. For example, Port1_Port2 against Port3 updates ET31 and
                // ET32.
                case CalPort.Port1_Port2:
                    {
                        switch (oeCalPort)
                        {
                            case CalPort.Port3:
                                {
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET31, ErrorTerms.ET31, s21);
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET32, ErrorTerms.ET32, s21);
                                    break;
                                }

                            case CalPort.Port4:
                                {
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET41, ErrorTerms.ET41, s21);
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET42, ErrorTerms.ET42, s21);
                                    break;
                                }
                        } // End Select
                    }

                    break;
                case CalPort.Port1_Port3:
                    {
                        switch (oeCalPort)
                        {
                            case CalPort.Port4:
                                {
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET41, ErrorTerms.ET41, s21);
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET43, ErrorTerms.ET43, s21);
                                    break;
                                }

                            case CalPort.Port2:
                                {
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET21, ErrorTerms.ET21, s21);
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET23, ErrorTerms.ET23, s21);
                                    break;
                                }
                        } // End Select
                    }

                    break;
                case CalPort.Port1_Port4:
                    {
                        switch (oeCalPort)
                        {
                            case CalPort.Port2:
                                {
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET21, ErrorTerms.ET21, s21);
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET24, ErrorTerms.ET24, s21);
                                    break;
                                }

                            case CalPort.Port3:
                                {
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET31, ErrorTerms.ET31, s21);
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET34, ErrorTerms.ET34, s21);
                                    break;
                                }
                        } // End Select
                    }

                    break;
                case CalPort.Port2_Port3:
                    {
                        switch (oeCalPort)
                        {
                            case CalPort.Port1:
                                {
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET12, ErrorTerms.ET12, s21);
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET13, ErrorTerms.ET13, s21);
                                    break;
                                }

                            case CalPort.Port4:
                                {
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET42, ErrorTerms.ET42, s21);
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET43, ErrorTerms.ET43, s21);
                                    break;
                                }
                        } // End Select
                    }

                    break;
                case CalPort.Port2_Port4:
                    {
                        switch (oeCalPort)
                        {
                            case CalPort.Port1:
                                {
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET12, ErrorTerms.ET12, s21);
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET14, ErrorTerms.ET14, s21);
                                    break;
                                }

                            case CalPort.Port3:
                                {
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET32, ErrorTerms.ET32, s21);
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET34, ErrorTerms.ET34, s21);
                                    break;
                                }
                        } // End Select
                    }

                    break;
                case CalPort.Port3_Port4:
                    {
                        switch (oeCalPort)
                        {
                            case CalPort.Port1:
                                {
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET13, ErrorTerms.ET13, s21);
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET14, ErrorTerms.ET14, s21);
                                    break;
                                }

                            case CalPort.Port2:
                                {
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET23, ErrorTerms.ET23, s21);
                                    ModifyErrorTermUsingSParam((int)ErrorTerms.ET24, ErrorTerms.ET24, s21);
                                    break;
                                }
                        } // End Select
                    }

                    break;
            } // End Select in eoCalPort
        }
        #endregion
        #region BaseCal Properties

        /// <summary>
        /// Determines if a 2-port characterization needs to be performed or not.
        /// </summary>
        public BaseCal.CharacterizeEnum CharacterizeFlag
            {
                get { return characterizeflag; }
                set
                {
                    // Only NoCharacterize, CharacterizeP1 and CharacterizeP2 are stored. Any other
                    // value, such as an integer cast to the enum, is stored as NoCharacterize.
                    switch (value)
                    {
                        case BaseCal.CharacterizeEnum.NoCharacterize:
                        case BaseCal.CharacterizeEnum.CharacterizeP1:
                        case BaseCal.CharacterizeEnum.CharacterizeP2:
                            {
                                characterizeflag = value;
                                break;
                            }

                        default:
                            {
                                characterizeflag = BaseCal.CharacterizeEnum.NoCharacterize;
                                break;
                            }
                    } // End switch
                }
            } // End CharacterizeFlag Property

        /// <summary>
        /// Accesses the SnP setups of the channel.
        /// </summary>
        public ISnPSetups SnPSetups
        {
            // Reads through to the channel's current SnP setups on every call, so no copy is held
            // here.
            get { return channelAccessPoint.SnPSetups; }
        }

        /// <summary>
        /// Accesses the sprrr electrical length number.
        /// </summary>
        public double RpDistance1
        {
            get { return m_rpDistance1; }
            set { m_rpDistance1 = value; }
        }

        /// <summary>
        /// Accesses the sprrr dielectric number.
        /// </summary>
        public double RpDiel1
        {
            get { return m_rpDiel1; }
            set { m_rpDiel1 = value; }
        }

        /// <summary>
        /// Accesses the sprrr loss number.
        /// </summary>
        public double RpLoss1
        {
            get { return m_rpLoss1; }
            set { m_rpLoss1 = value; }
        }

        /// <summary>
        /// Accesses the sprrr loss number.
        /// </summary>
        public double RpLoss1_A
        {
            get { return m_rpLoss1_a; }
            set { m_rpLoss1_a = value; }
        }

        /// <summary>
        /// Accesses the sprrr loss number.
        /// </summary>
        public double RpLoss1_Fref
        {
            get { return m_rpLoss1_fref; }
            set { m_rpLoss1_fref = value; }
        }

        /// <summary>
        /// Unlike the other loss settings, the exponent is a float, so values written here keep
        /// only single precision.
        /// </summary>
        public float RpLoss1_Exponent
        {
            get { return m_rpLoss1_exponent; }
            set { m_rpLoss1_exponent = value; }
        }

        /// <summary>
        /// Accesses the sprrr phase number.
        /// </summary>
        public double RpPhaseoffset1
        {
            get { return m_rpPhaseoffset1; }
            set { m_rpPhaseoffset1 = value; }
        }

        /// <summary>
        /// Accesses the sprrr electrical length number.
        /// </summary>
        public double RpDistance2
        {
            get { return m_rpDistance2; }
            set { m_rpDistance2 = value; }
        }

        /// <summary>
        /// Accesses the sprrr dielectric number.
        /// </summary>
        public double RpDiel2
        {
            get { return m_rpDiel2; }
            set { m_rpDiel2 = value; }
        }

        /// <summary>
        /// Accesses the sprrr loss number.
        /// </summary>
        public double RpLoss2
        {
            get { return m_rpLoss2; }
            set { m_rpLoss2 = value; }
        }

        /// <summary>
        /// Accesses the sprrr loss number.
        /// </summary>
        public double RpLoss2_A
        {
            get { return m_rpLoss2_a; }
            set { m_rpLoss2_a = value; }
        }

        /// <summary>
        /// Accesses the sprrr loss number.
        /// </summary>
        public double RpLoss2_Fref
        {
            get { return m_rpLoss2_fref; }
            set { m_rpLoss2_fref = value; }
        }

        public float RpLoss2_Exponent
        {
            get { return m_rpLoss2_exponent; }
            set { m_rpLoss2_exponent = value; }
        }

        /// <summary>
        /// Accesses the sprrr phase number.
        /// </summary>
        public double RpPhaseoffset2
        {
            get { return m_rpPhaseoffset2; }
            set { m_rpPhaseoffset2 = value; }
        }

        /// <summary>
        /// Accesses the sprrr electrical length number.
        /// </summary>
        public double RpDistance3
        {
            get { return m_rpDistance3; }
            set { m_rpDistance3 = value; }
        }

        /// <summary>
        /// Accesses the sprrr dielectric number.
        /// </summary>
        public double RpDiel3
        {
            get { return m_rpDiel3; }
            set { m_rpDiel3 = value; }
        }

        /// <summary>
        /// Accesses the sprrr loss number.
        /// </summary>
        public double RpLoss3
        {
            get { return m_rpLoss3; }
            set { m_rpLoss3 = value; }
        }

        /// <summary>
        /// Accesses the sprrr loss number.
        /// </summary>
        public double RpLoss3_A
        {
            get { return m_rpLoss3_a; }
            set { m_rpLoss3_a = value; }
        }

        /// <summary>
        /// Accesses the sprrr loss number.
        /// </summary>
        public double RpLoss3_Fref
        {
            get { return m_rpLoss3_fref; }
            set { m_rpLoss3_fref = value; }
        }

        public float RpLoss3_Exponent
        {
            get { return m_rpLoss3_exponent; }
            set { m_rpLoss3_exponent = value; }
        }

        /// <summary>
        /// Accesses the sprrr phase number.
        /// </summary>
        public double RpPhaseoffset3
        {
            get { return m_rpPhaseoffset3; }
            set { m_rpPhaseoffset3 = value; }
        }

        /// <summary>
        /// Accesses the sprrr electrical length number.
        /// </summary>
        public double RpDistance4
        {
            get { return m_rpDistance4; }
            set { m_rpDistance4 = value; }
        }

        /// <summary>
        /// Accesses the sprrr dielectric number.
        /// </summary>
        public double RpDiel4
        {
            get { return m_rpDiel4; }
            set { m_rpDiel4 = value; }
        }

        /// <summary>
        /// Accesses the sprrr loss number.
        /// </summary>
        public double RpLoss4
        {
            get { return m_rpLoss4; }
            set { m_rpLoss4 = value; }
        }

        /// <summary>
        /// Accesses the sprrr loss number.
        /// </summary>
        public double RpLoss4_A
        {
            get { return m_rpLoss4_a; }
            set { m_rpLoss4_a = value; }
        }

        /// <summary>
        /// Accesses the sprrr loss number.
        /// </summary>
        public double RpLoss4_Fref
        {
            get { return m_rpLoss4_fref; }
            set { m_rpLoss4_fref = value; }
        }

        public float RpLoss4_Exponent
        {
            get { return m_rpLoss4_exponent; }
            set { m_rpLoss4_exponent = value; }
        }

        /// <summary>
        /// Accesses the sprrr phase number.
        /// </summary>
        public double RpPhaseoffset4
        {
            get { return m_rpPhaseoffset4; }
            set { m_rpPhaseoffset4 = value; }
        }

        /// <summary>
        /// Accesses whether the SOLT Calibration is using the True Thru Model or not.
        /// </summary>
        public bool UseTrueThru
        {
            get { return m_UseTrueThru; }
            set { m_UseTrueThru = value; }
        }

        /// <summary>
        /// Returns whether or not this channel is set uniform or not.
        /// </summary>
        protected bool isUniform
        {
            get { return m_isUniform; }
            set { m_isUniform = value; }
        }

        /// <summary>
        /// Set this flag to perform stop here, used for ARRC testing...
        /// </summary>
        public bool AC_Interp_Check
        {
            get { return m_myCheck; }
            set { m_myCheck = value; }
        }
        #endregion
    }
    }
}
