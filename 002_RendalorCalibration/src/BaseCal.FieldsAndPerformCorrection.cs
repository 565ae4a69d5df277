/*
 * Applies calibration error correction to the raw S-parameter buffers of a measurement channel,
 * writing the results into the matching corrected buffers. Both entry points first work out the
 * active point range from the channel's sweep mode (segmented, CW, or the normal and power-sweep
 * cases) and then hand that start index and length to the rf_ correction routines.
 * PerformFactoryCorrection binds the raw/corrected buffer pairs itself and calls a single factory
 * routine. PerformCorrection runs PerformCorrectionInit, then dispatches on ErrorModel, choosing
 * buffers by assigning the shared Snn/Smn and port-pair fields before each correction call.
 * Per-port-pair settings such as myCalTypes and myEDE4 decide how many corrections run and which
 * kind. Any failure inside either method is rethrown as a CalException.
 */
using CenterSpace.NMath.Core;

using System.Collections.Generic;
using System.Collections;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.PostProcessing;
using static AC_MiddleTierPublic.MTEnum;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {

        #region "Protected Datamembers"

        protected int arb2 = 1;
        protected int arb3 = 2;
        protected int arb4 = 3;

        /// <summary>
        /// String-keyed lookup into S-parameter tables, sized for 256 entries before it has to
        /// grow; myMMRot holds a list of complex points per table.
        /// </summary>
        protected Dictionary<string, SparamTableEnum> myMM = new Dictionary<string, SparamTableEnum>(256);
        protected Dictionary<SparamTableEnum, List<FloatComplex>> myMMRot = new Dictionary<SparamTableEnum, List<FloatComplex>>(256);

        /// <summary>
        /// Thru port pairs and, in myThruLength, a length per pair; both use the same
        /// CalPortBitField keys, and each starts with room for six entries.
        /// </summary>
        protected List<CalPortBitField> myThruPorts = new List<CalPortBitField>(6);
        protected Dictionary<CalPortBitField, double> myThruLength = new Dictionary<CalPortBitField, double>(6);

        protected List<CalPortBitField> myCalPorts = new List<CalPortBitField>(6);

        /// <summary>
        /// Calibration type per port pair. For the twelve-term, gain-compression, TRM, slider and
        /// multi-port response models, PerformCorrection copies these keys into a list and runs one
        /// correction per key. In the one-port branches the key's numeric value picks the port: 1,
        /// 2, 4 and 8 select ports 1 to 4, and any other value is skipped.
        /// </summary>
        protected Dictionary<CalPortBitField, CalType> myCalTypes = new Dictionary<CalPortBitField, CalType>(6);
        protected Dictionary<CalPortBitField, CalMethod> myCalMethods = new Dictionary<CalPortBitField, CalMethod>(6);
        /// <summary>
        /// Same kind of per-pair settings as myCalMethods, but keyed by CalPortBit rather than
        /// CalPortBitField.
        /// </summary>
        protected Dictionary<CalPortBit, CalMethod> myCalMethods2 = new Dictionary<CalPortBit, CalMethod>(6);
        protected Dictionary<CalPortBit, double> myBandSplit = new Dictionary<CalPortBit, double>(6);

        /// <summary>
        /// Per-pair flags that sit beside the class-wide m_UseShort and m_UseShort2 defaults.
        /// </summary>
        protected Dictionary<CalPortBit, bool> myShort = new Dictionary<CalPortBit, bool>(6);
        protected Dictionary<CalPortBit, bool> myShort2 = new Dictionary<CalPortBit, bool>(6);

        protected Dictionary<CalPortBit, LRXRefPlaneLocation> myRefPlane = new Dictionary<CalPortBit, LRXRefPlaneLocation>(6);
        protected Dictionary<CalPortBit, bool> myTrueThru = new Dictionary<CalPortBit, bool>(6);

        /// <summary>
        /// Embed choice per four-port transmission pair. PerformCorrection indexes it with every
        /// key of the channel's FourPortDUTMatrix. A key that is missing here throws
        /// KeyNotFoundException, which the catch turns into a CalException. EMBED selects
        /// star4(true, ...); every other EmbedType selects star4(false, ...).
        /// </summary>
        protected Dictionary<TransmissionPort, EmbedType> myEDE4 = new Dictionary<TransmissionPort, EmbedType>(6);

        /// <summary>
        /// Lists of error terms, split into those not yet done and those done. Both start empty.
        /// </summary>
        protected List<ErrorTerms> notDoneTermsTS = new List<ErrorTerms>();
        protected List<ErrorTerms> doneTermsTS = new List<ErrorTerms>();

        protected bool m_UseShort = true;
        protected bool m_UseShort2 = true;

        /// <summary>
        /// Four complex impedance entries, built from the value 50.
        /// </summary>
        protected DoubleComplexVector m_ArbitraryImpedance = new DoubleComplexVector(4, 50);

        /// <summary>
        /// Magnitude and phase x/y vectors, each 15 elements long.
        /// </summary>
        DoubleVector x_mag_rev1 = new DoubleVector(15);
        DoubleVector y_mag_rev1 = new DoubleVector(15);

        DoubleVector x_ph_rev1 = new DoubleVector(15);
        DoubleVector y_ph_rev1 = new DoubleVector(15);

        /// <summary>
        /// Arrays of vector references. freqbin has 17 slots and freqbin2 has 7; every slot is null
        /// until it is assigned, so a slot must be filled before it is read.
        /// </summary>
        DoubleVector[] freqbin = new DoubleVector[17];
        DoubleVector[] freqbin2 = new DoubleVector[7];
        protected List<double> temp_fff = new List<double>();

        /// <summary>
        /// Sixteen per-slot start flags each for smoothing and group delay. All of them start
        /// false.
        /// </summary>
        bool[] smoothStartFlag = new bool[16];
        bool[] GDStartFlag = new bool[16];

        // Storage for Complex results
        double[] Sxx_saved = new double[16];
        /// <summary>
        /// Sixteen-slot companions to Sxx_saved, zero-filled at construction, so valid indexes are
        /// 0 to 15.
        /// </summary>
        double[] Sxy_saved = new double[16];
        double[] Sx_saved = new double[16];
        double[] Sy_saved = new double[16];
        double[] lastfreq = new double[16];
        double[] lastphase = new double[16];

        /// <summary>
        /// Sixteen phase buffers. Each list slot is null until it is created.
        /// </summary>
        List<FloatComplex>[] myPhaseBuffer = new List<FloatComplex>[16];
        #endregion

        #region "Private Datamembers"

        /// <summary>
        /// Stays MM5_C3770 under the parameterless constructor. The other constructor only ever
        /// assigns MM4_C37xxD or MM0_Standard, so MM5_C3770 can only come from here or from a later
        /// assignment.
        /// </summary>
        private ValleNor m_ValleNor = ValleNor.MM5_C3770;

        /// <summary>
        /// Four per-port dielectric values, each starting at 1.
        /// </summary>
        private double m_rpDiel1 = 1;
        private double m_rpDiel2 = 1;
        private double m_rpDiel3 = 1;
        private double m_rpDiel4 = 1;

        /// <summary>
        /// Per-port sliding-load switches start false and cutoffs start at zero for all four ports;
        /// the position count defaults to 6.
        /// </summary>
        private bool[] m_UseSlidingLoad = new bool[4];
        private double[] m_SlidingLoadCutoff = new double[4];
        private int m_SlidingLoadPositions = 6;
        private double m_SystemDielectric = 1;
        private double m_MStripImpedance = 50;
        private double m_ReferenceImpedance = 50;

        #endregion

        #region "Class Datamembers"

        /// <summary>
        /// Defaults until configured: a transmission/reflection model, full two-port method, and
        /// linear-phase line type.
        /// </summary>
        protected CalType m_errorModel = CalType.CalTypeTransmission_Reflection;
        protected CalMethod m_calMethod = CalMethod.Full_Two_Port;
        protected CalMethod m_calMethod2 = CalMethod.TW_AMPL_MULT_NISTCHEBY;
        /// <summary>
        /// Port bit field constructed from the value 3.
        /// </summary>
        protected UShortBitFieldClass m_calPort = new UShortBitFieldClass(3);
        protected LineType m_LineType = LineType.LINEAR_PHASE;

        /// <summary>
        /// Non-generic tables, so values read from them come back as object and must be cast.
        /// </summary>
        protected Hashtable m_HashTable = new Hashtable();
        protected Hashtable m_ModelHashTable = new Hashtable();
        /// <summary>
        /// Named numeric settings keyed by string.
        /// </summary>
        protected Dictionary<string, double> m_CustomHashTable = new Dictionary<string, double>();

        protected timeDomain myTD = new timeDomain();

        protected ArrayList m_StandardsInTypes = new ArrayList();

        /// <summary>
        /// String-to-string alias map, starting empty.
        /// </summary>
        protected Dictionary<string, string> m_aliasTable = new Dictionary<string, string>();

        #endregion

        #region "Constructors"

        /// <summary>
        /// Leaves every field at its initializer, including m_ValleNor = MM5_C3770.
        /// </summary>
        public BaseCal()
        {
        }
        /// <summary>
        /// Normalises the requested model to one of two values through the ValleNor property.
        /// MM4_C37xxD is kept; any other input, MM5_C3770 included, becomes MM0_Standard.
        /// </summary>
        public BaseCal(ValleNor valleNor)
        {
            if (valleNor == ValleNor.MM4_C37xxD)
            {
                // MM4_C37xxD later routes the one-port and response corrections in
                // PerformCorrection to the SXY buffers at PORTN.
                ValleNor = ValleNor.MM4_C37xxD;
            }
            else
            {
                ValleNor = ValleNor.MM0_Standard;
            }
        }
        #endregion
        /// <summary>
        /// Binds raw and corrected buffers for either the single XY response or the four two-port
        /// S-parameters. It then computes the start index and point count for the current sweep
        /// mode and passes them with sptype to rf_FactoryCorrection.
        /// </summary>
        public void PerformFactoryCorrection(ResponseEnum sptype)
        {

            // load factory cal on top of raw data
            try
            {
                // For rcXY only the XY pair is bound, so the S11 to S22 fields keep whatever they
                // held before.
                if (sptype == ResponseEnum.rcXY)
                {
                    SXYr = channelAccessPoint.SparamData[AC_MiddleTierPublic.MTEnum.SparamTableEnum.XY_RAW].DataBuffer;
                    // PORTN is cast directly to a table enum, so its value must be a valid
                    // SparamTableEnum index for the corrected XY table.
                    SXYc = channelAccessPoint.SparamData[(SparamTableEnum)(PORTN)].DataBuffer;
                }
                else
                {
                    // The non-XY path binds all eight raw and corrected two-port buffers, whatever
                    // sptype is.
                    S11r = channelAccessPoint.SparamData[SparamTableEnum.S11_RAW].DataBuffer;
                    S12r = channelAccessPoint.SparamData[SparamTableEnum.S12_RAW].DataBuffer;
                    S21r = channelAccessPoint.SparamData[SparamTableEnum.S21_RAW].DataBuffer;
                    S22r = channelAccessPoint.SparamData[SparamTableEnum.S22_RAW].DataBuffer;
                    S11c = channelAccessPoint.SparamData[SparamTableEnum.S11_COR].DataBuffer;
                    S12c = channelAccessPoint.SparamData[SparamTableEnum.S12_COR].DataBuffer;
                    S21c = channelAccessPoint.SparamData[SparamTableEnum.S21_COR].DataBuffer;
                    S22c = channelAccessPoint.SparamData[SparamTableEnum.S22_COR].DataBuffer;
                }

                // Start index from post-processing. Only the CW branch below overrides it, with 0.
                int p1_index = (int)channelAccessPoint.PostProcessingParam.StartIndex;
                int p1_stop = (int)channelAccessPoint.PostProcessingParam.StopIndex;
                int p1_vector_length;

                // Branch order matters. Segmented sweep is tested first, then CW, and
                // AppFreqChanged runs only when none of the earlier cases match.
                if (channelAccessPoint.ActiveSweepType == SweepTypeEnum.SEG)
                {
                    // Segmented sweeps use the total point count. Every application point is
                    // mapped to the same power-sweep frequency index, so the first
                    // m_AppNumberPoints entries of m_freqMap all get that one value.
                    p1_vector_length = (int)channelAccessPoint.PostProcessingParam.TotalNumPoints;
                    // fake out freqmap
                    for (int i = 0; i < m_AppNumberPoints; i++)
                        m_freqMap[i] = (int)channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex;
                }
                else if (channelAccessPoint.CwMode.IsCwOn)
                {
                    // CW mode corrects NumPoints points starting at index 0, ignoring StartIndex.
                    p1_vector_length = (int)channelAccessPoint.CwMode.NumPoints;
                    p1_index = 0;
                }
                else if (channelAccessPoint.PostProcessingParam.ApplicationNumPoints <= NPoints)
                {
                    // When the application needs no more points than NPoints, the total point
                    // count is used as is.
                    p1_vector_length = (int)channelAccessPoint.PostProcessingParam.TotalNumPoints;
                }
                else if (channelAccessPoint.LinearPowerSweep.AnyPortInSinglePower)
                {
                    // Single-power linear sweeps on any port also take the total point count
                    // without calling AppFreqChanged.
                    p1_vector_length = (int)channelAccessPoint.PostProcessingParam.TotalNumPoints;
                }
                else
                {
                    // Called before TotalNumPoints is read, so any update it makes to the
                    // post-processing parameters is reflected in the length.
                    AppFreqChanged();
                    p1_vector_length = (int)channelAccessPoint.PostProcessingParam.TotalNumPoints;
                }

                // Correction runs over p1_vector_length points beginning at p1_index in the
                // buffers bound above.
                rf_FactoryCorrection(sptype, p1_index, p1_vector_length);

            }
            catch
            {
                // Any exception, from buffer lookup to the correction itself, is replaced by a
                // CalException with this fixed message only.
                CalException mpce = new CalException("BaseCal.PerformFactoryCorrection: Problem in cal class");
                throw mpce;
            }
        }
        /// <summary>
        /// Maps each of the six transmission port pairs to the cal port bit with the same two
        /// ports, for example Port24 to Port_24. Any other value returns Port_12, because that is
        /// the initial value and no case overwrites it.
        /// </summary>
        public static CalPortBit ConvertTransmissionPortToCalPort(TransmissionPort p)
        {
            CalPortBit calport = CalPortBit.Port_12;

            switch (p)
            {
                case TransmissionPort.Port12:
                    calport = CalPortBit.Port_12;
                    break;
                case TransmissionPort.Port13:
                    calport = CalPortBit.Port_13;
                    break;
                case TransmissionPort.Port14:
                    calport = CalPortBit.Port_14;
                    break;

                case TransmissionPort.Port23:
                    calport = CalPortBit.Port_23;
                    break;
                case TransmissionPort.Port24:
                    calport = CalPortBit.Port_24;
                    break;
                case TransmissionPort.Port34:
                    calport = CalPortBit.Port_34;
                    break;
            }
            return calport;
        }
        /// <summary>
        /// Applies the correction selected by ErrorModel over the channel's active point range. It
        /// works out the range the same way as PerformFactoryCorrection, then sets the shared
        /// Snn/Smn buffer fields and port mask as each correction routine needs before calling it.
        /// Several models run more than one correction in sequence, such as both ports or both
        /// transmission directions, and the order of those calls is fixed.
        /// </summary>
        public void PerformCorrection()
        {
            // load factory cal on top of raw data
            try
            {
                // Fallback when no channel is attached: start at 0 and use NAppPoints points.
                // p1_index and length are not otherwise adjusted in that case.
                int p1_index = 0;
                int p1_vector_length = (int)NAppPoints;
                int p1_stop = 0;
                if (null != channelAccessPoint)
                {
                    // PerformCorrectionInit runs only when a channel is attached, and before the
                    // range is read.
                    PerformCorrectionInit();
                    p1_index = (int)channelAccessPoint.PostProcessingParam.StartIndex;
                    p1_stop = (int)channelAccessPoint.PostProcessingParam.StopIndex;

                    if (channelAccessPoint.ActiveSweepType == SweepTypeEnum.SEG)
                    {
                        p1_vector_length = (int)channelAccessPoint.PostProcessingParam.TotalNumPoints;
                        // fake out freqmap
                        for (int i = 0; i < m_AppNumberPoints; i++)
                            m_freqMap[i] = (int)channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex;
                    }
                    else if (channelAccessPoint.CwMode.IsCwOn)
                    {
                        p1_vector_length = (int)channelAccessPoint.CwMode.NumPoints;
                        p1_index = 0;
                    }
                    else if (channelAccessPoint.PostProcessingParam.ApplicationNumPoints <= NPoints)
                    {
                        p1_vector_length = (int)channelAccessPoint.PostProcessingParam.TotalNumPoints;
                    }
                    else if (channelAccessPoint.LinearPowerSweep.AnyPortInSinglePower)
                    {
                        p1_vector_length = (int)channelAccessPoint.PostProcessingParam.TotalNumPoints;
                    }
                    else
                    {
                        AppFreqChanged();
                        p1_vector_length = (int)channelAccessPoint.PostProcessingParam.TotalNumPoints;
                    }
                }

                // Major switch for each cal type
                switch (ErrorModel)
                {
                    // Forty-term correction runs first. Then, if embedding/de-embedding is on and
                    // inEDESetup is false, each four-port DUT entry is loaded with init_EDE_Quad
                    // for its mapped cal port. It is then embedded or de-embedded with star4 over
                    // the same range, one pair after another.
                    case CalType.CalTypeEE_Embedding:
                        rf_40_term_correction(p1_index, p1_vector_length);
                        if (channelAccessPoint != null)
                        {
                            if (((IPostProcessing)channelAccessPoint.EmbeddingDeembedding).IsOn)
                            {
                                // Keys are copied to a list so the loop can index them; the pairs
                                // are processed in the dictionary's enumeration order.
                                List<TransmissionPort> keys = new List<TransmissionPort>(channelAccessPoint.EmbeddingDeembedding.FourPortDUTMatrix.Keys);
                                for (int i = 0; i < keys.Count; i++)
                                {
                                    IS4PData simulation = channelAccessPoint.EmbeddingDeembedding.FourPortDUTMatrix[keys[i]];
                                    // While inEDESetup is true every pair is skipped, leaving only
                                    // the forty-term result.
                                    if (!inEDESetup)
                                    {
                                        init_EDE_Quad(simulation, ConvertTransmissionPortToCalPort(keys[i]));
                                        if (myEDE4[keys[i]] == EmbedType.EMBED)
                                            star4(true, p1_index, p1_vector_length);
                                        else
                                            star4(false, p1_index, p1_vector_length);
                                    }

                                }
                            }
                        }
                        break;
                    // With a channel attached, the mask is refreshed from the existing
                    // calibration's port selection. Without one, init_24Quad uses whatever mask
                    // CalPort already holds.
                    case CalType.CalType24Quad:
                        if (null != channelAccessPoint)
                            CalPort.Mask = (ushort)channelAccessPoint.TrCalibrator.ExistingCal.PortSelection;
                        init_24Quad((CalPortBit)CalPort.Mask);
                        rf_24_term_correction_q(p1_index, p1_vector_length);
                        break;
                    // One pass per configured port pair. Each pass sets the port mask from the key
                    // and prepares the quad and single-port data for it with init_Quad and
                    // init_Quad_SP, then corrects according to that pair's own type. A type not
                    // listed below still gets the init calls but no correction.
                    case CalType.CalTypeTwelveTerm:
                        List<CalPortBitField> keys2 = new List<CalPortBitField>(myCalTypes.Keys);
                        for (int i = 0; i < keys2.Count; i++)
                        {
                            // The key's numeric value becomes the mask, and the same value cast to
                            // CalPortBit selects the pair for both init calls.
                            CalPort.Mask = (ushort)keys2[i];
                            CalType type = myCalTypes[keys2[i]];
                            init_Quad((CalPortBit)CalPort.Mask);
                            init_Quad_SP((CalPortBit)CalPort.Mask);
                            // Transmission_Reflection and TwelveTerm pairs both take the full
                            // twelve-term quad correction.
                            if (type == CalType.CalTypeTransmission_Reflection)
                            {
                                rf_12_term_correction_q(p1_index, p1_vector_length);
                            }
                            else if (type == CalType.CalTypeTwelveTerm)
                            {
                                rf_12_term_correction_q(p1_index, p1_vector_length);
                            }
                            else if (type == CalType.CalType1STreflection)
                            {
                                // First-direction reflection uses the xx reflection and yx
                                // transmission buffers; the second-direction branch below uses yy
                                // and xy.
                                Snnr = Sxxr;
                                Snnc = (Sxxc);
                                Smnr = (Syxr);
                                Smnc = (Syxc);
                                rf_1P2P_correction_q(CalType.CalType1STreflection, p1_index, p1_vector_length);
                            }
                            else if (type == CalType.CalType2NDreflection)
                            {
                                Snnr = Syyr;
                                Snnc = (Syyc);
                                Smnr = (Sxyr);
                                Smnc = (Sxyc);
                                rf_1P2P_correction_q(CalType.CalType2NDreflection, p1_index, p1_vector_length);
                            }
                            else if (type == CalType.CalType1STtransmission)
                            {
                                Smnr = (Syxr);
                                Smnc = (Syxc);
                                rf_TransFreq_correction_q(CalType.CalType1STtransmission, p1_index, p1_vector_length);
                            }
                            else if (type == CalType.CalType2NDtransmission)
                            {
                                Smnr = (Sxyr);
                                Smnc = (Sxyc);
                                rf_TransFreq_correction_q(CalType.CalType2NDtransmission, p1_index, p1_vector_length);
                            }
                            else if (type == CalType.CalTypeTransmissionT1T2)
                            {
                                // Both directions are corrected in turn, xy as second transmission
                                // first and then yx as first transmission. Smn is reassigned
                                // between the calls so each one sees its own buffers.
                                Smnr = (Sxyr);
                                Smnc = (Sxyc);
                                rf_TransFreq_correction_q(CalType.CalType2NDtransmission, p1_index, p1_vector_length);
                                Smnr = (Syxr);
                                Smnc = (Syxc);
                                rf_TransFreq_correction_q(CalType.CalType1STtransmission, p1_index, p1_vector_length);
                            }

                        }
                        break;
                    // Like the twelve-term loop but limited to transmission types. A pair with any
                    // other type is initialised and left uncorrected.
                    case CalType.CalTypeSGainComp:
                        List<CalPortBitField> keys3 = new List<CalPortBitField>(myCalTypes.Keys);
                        for (int i = 0; i < keys3.Count; i++)
                        {
                            CalPort.Mask = (ushort)keys3[i];
                            CalType type = myCalTypes[keys3[i]];
                            init_Quad((CalPortBit)CalPort.Mask);
                            init_Quad_SP((CalPortBit)CalPort.Mask);
                            if (type == CalType.CalType1STtransmission)
                            {
                                Smnr = (Syxr);
                                Smnc = (Syxc);
                                rf_TransFreq_correction_q(CalType.CalType1STtransmission, p1_index, p1_vector_length);
                            }
                            else if (type == CalType.CalType2NDtransmission)
                            {
                                Smnr = (Sxyr);
                                Smnc = (Sxyc);
                                rf_TransFreq_correction_q(CalType.CalType2NDtransmission, p1_index, p1_vector_length);
                            }
                            else if (type == CalType.CalTypeTransmissionT1T2)
                            {
                                Smnr = (Sxyr);
                                Smnc = (Sxyc);
                                rf_TransFreq_correction_q(CalType.CalType2NDtransmission, p1_index, p1_vector_length);
                                Smnr = (Syxr);
                                Smnc = (Syxc);
                                rf_TransFreq_correction_q(CalType.CalType1STtransmission, p1_index, p1_vector_length);
                            }
                        }
                        break;

                    // One-port correction per configured key, without setting the port mask. On
                    // MM4_C37xxD every key runs the same SXY correction at PORTN, so N keys give N
                    // identical passes.
                    case CalType.CalType1STandTRM:
                        List<CalPortBitField> keys5 = new List<CalPortBitField>(myCalTypes.Keys);
                        for (int i = 0; i < keys5.Count; i++)
                        {
                            if (ValleNor == ValleNor.MM4_C37xxD)
                            {
                                Snnr = SXYr;
                                Snnc = (SXYc);
                                rf_1P_correction(PORTN, p1_index, p1_vector_length);
                            }
                            else if ((ushort)keys5[i] == 1)
                            {
                                // Single-bit keys map to ports: 1 gives S11 and port 1, 2 gives
                                // S22 and port 2, and so on below. A multi-bit key such as 3
                                // matches none of the branches and is skipped.
                                Snnr = S11r;
                                Snnc = (S11c);
                                rf_1P_correction(1, p1_index, p1_vector_length);
                            }
                            else if ((ushort)keys5[i] == (ushort)2)
                            {
                                Snnr = S22r;
                                Snnc = (S22c);
                                rf_1P_correction(2, p1_index, p1_vector_length);
                            }
                            else if ((ushort)keys5[i] == (ushort)4)
                            {
                                // Key value 4 is bit 2, which is port 3, so the S33 buffers are
                                // corrected with port number 3.
                                Snnr = S33r;
                                Snnc = (S33c);
                                rf_1P_correction(3, p1_index, p1_vector_length);
                            }
                            else if ((ushort)keys5[i] == (ushort)8)
                            {
                                Snnr = S44r;
                                Snnc = (S44c);
                                rf_1P_correction(4, p1_index, p1_vector_length);
                            }
                        }
                        break;
                    case CalType.CalType1STandSLIDER1PORT:
                        List<CalPortBitField> keys6 = new List<CalPortBitField>(myCalTypes.Keys);
                        for (int i = 0; i < keys6.Count; i++)
                        {
                            // The mask is set for every key, but init_Quad and init_Quad_SP run
                            // only for transmission types. Types other than the four handled here
                            // are skipped.
                            CalPort.Mask = (ushort)keys6[i];
                            CalType type = myCalTypes[keys6[i]];
                            // SINGLE1PORT and 1STandTRM both take the SXY one-port path at PORTN.
                            // Each transmission direction is corrected on its own quad buffer with
                            // its own terms.
                            if (type == CalType.CalTypeSINGLE1PORT || type == CalType.CalType1STandTRM)
                            {
                                Snnr = SXYr;
                                Snnc = (SXYc);
                                rf_1P_correction(PORTN, p1_index, p1_vector_length);
                            }
                            else if (type == CalType.CalType1STtransmission || type == CalType.CalType2NDtransmission)
                            {
                                init_Quad((CalPortBit)CalPort.Mask);
                                init_Quad_SP((CalPortBit)CalPort.Mask);
                                // First transmission reads the yx buffers and second reads xy; the
                                // type itself is passed through to the quad routine unchanged.
                                Smnr = (type == CalType.CalType1STtransmission) ? (Syxr) : (Sxyr);
                                Smnc = (type == CalType.CalType1STtransmission) ? (Syxc) : (Sxyc);
                                rf_TransFreq_correction_q(type, p1_index, p1_vector_length);
                            }
                        }
                        break;
                    // Same port selection as the TRM case above, including the repeated SXY pass
                    // on MM4_C37xxD, but each port gets a response-only correction.
                    case CalType.CalTypeMULTI1PORTRESPONSE:
                        List<CalPortBitField> keys7 = new List<CalPortBitField>(myCalTypes.Keys);
                        for (int i = 0; i < keys7.Count; i++)
                        {

                            if (ValleNor == ValleNor.MM4_C37xxD)
                            {
                                Snnr = SXYr;
                                Snnc = (SXYc);
                                rf_1P_ResponseCorrection(PORTN, p1_index, p1_vector_length);
                            }
                            else if ((ushort)keys7[i] == 1)
                            {
                                Snnr = S11r;
                                Snnc = (S11c);
                                rf_1P_ResponseCorrection(1, p1_index, p1_vector_length);
                            }
                            else if ((ushort)keys7[i] == (ushort)2)
                            {
                                Snnr = S22r;
                                Snnc = (S22c);
                                rf_1P_ResponseCorrection(2, p1_index, p1_vector_length);
                            }
                            else if ((ushort)keys7[i] == (ushort)4)
                            {
                                Snnr = S33r;
                                Snnc = (S33c);
                                rf_1P_ResponseCorrection(3, p1_index, p1_vector_length);
                            }
                            else if ((ushort)keys7[i] == (ushort)8)
                            {
                                Snnr = S44r;
                                Snnc = (S44c);
                                rf_1P_ResponseCorrection(4, p1_index, p1_vector_length);
                            }
                        }

                        break;
                    // CharacterizeFlag narrows the model to a one-port correction on port 1 or
                    // port 2. Any other flag value runs the full non-quad twelve-term correction.
                    case CalType.CalTypeTransmission_Reflection:
                        switch (CharacterizeFlag)
                        {
                            case CharacterizeEnum.CharacterizeP1:
                                Snnr = S11r;
                                Snnc = (S11c);
                                rf_1P_correction(1, p1_index, p1_vector_length);
                                break;
                            case CharacterizeEnum.CharacterizeP2:
                                Snnr = S22r;
                                Snnc = (S22c);
                                rf_1P_correction(2, p1_index, p1_vector_length);
                                break;
                            default:
                                rf_12_term_correction(p1_index, p1_vector_length);
                                break;
                        }
                        break;
                    // The port is taken from the whole mask, which must equal 1 or 2 exactly. Any
                    // other mask, such as 3, corrects nothing unless the model is MM4_C37xxD.
                    case CalType.CalType1STREFLECTION:
                        if (ValleNor == ValleNor.MM4_C37xxD)
                        {
                            Snnr = SXYr;
                            Snnc = (SXYc);
                            rf_1P_correction(PORTN, p1_index, p1_vector_length);
                        }
                        else if (CalPort.IsEqual((ushort)1))
                        {
                            Snnr = S11r;
                            Snnc = (S11c);
                            rf_1P_correction(1, p1_index, p1_vector_length);
                        }
                        else if (CalPort.IsEqual((ushort)2))
                        {
                            Snnr = S22r;
                            Snnc = (S22c);
                            rf_1P_correction(2, p1_index, p1_vector_length);
                        }
                        break;
                    // Independent one-port corrections on port 1 and then port 2, rebinding Snn
                    // between the calls.
                    case CalType.CalType2PortOnePathTwoDirections:
                        Snnr = S11r;
                        Snnc = (S11c);
                        rf_1P_correction(1, p1_index, p1_vector_length);
                        Snnr = S22r;
                        Snnc = (S22c);
                        rf_1P_correction(2, p1_index, p1_vector_length);
                        break;
                    // Non-quad transmission correction on the two-port buffers: S21 for the first
                    // direction, S12 for the second case below.
                    case CalType.CalType1STTRANSMISSION:
                        Smnr = S21r;
                        Smnc = (S21c);
                        rf_TransFreq_correction(CalType.CalType1STTRANSMISSION, p1_index, p1_vector_length);
                        break;
                    case CalType.CalType2NDTRANSMISSION:
                        Smnr = S12r;
                        Smnc = (S12c);
                        rf_TransFreq_correction(CalType.CalType2NDTRANSMISSION, p1_index, p1_vector_length);
                        break;
                    // Reflection and transmission buffers of the same direction are bound
                    // together, S11 with S21 here and S22 with S12 in the next case.
                    case CalType.CalType1STREFLECTION2STTRANSMISSION:
                        Snnr = S11r;
                        Snnc = (S11c);
                        Smnr = S21r;
                        Smnc = (S21c);
                        rf_1P2P_correction(CalType.CalType1STREFLECTION2STTRANSMISSION, p1_index, p1_vector_length);
                        break;
                    case CalType.CalType2NDREFLECTION2NDTRANSMISSION:
                        Snnr = S22r;
                        Snnc = (S22c);
                        Smnr = S12r;
                        Smnc = (S12c);
                        rf_1P2P_correction(CalType.CalType2NDREFLECTION2NDTRANSMISSION, p1_index, p1_vector_length);
                        break;
                    // Both transmission directions, S21 then S12, each corrected with its own
                    // direction type.
                    case CalType.CalType1P2PTTT:
                        Smnr = S21r;
                        Smnc = (S21c);
                        rf_TransFreq_correction(CalType.CalType1STtransmission, p1_index, p1_vector_length);
                        Smnr = S12r;
                        Smnc = (S12c);
                        rf_TransFreq_correction(CalType.CalType2NDtransmission, p1_index, p1_vector_length);
                        break;

                    // Response counterpart of CalType1STREFLECTION, with the same rule that the
                    // mask must equal 1 or 2 exactly on non-MM4 models.
                    case CalType.CalType1STRESPONSE:

                        if (ValleNor == ValleNor.MM4_C37xxD)
                        {
                            Snnr = SXYr;
                            Snnc = (SXYc);
                            rf_1P_ResponseCorrection(PORTN, p1_index, p1_vector_length);
                        }
                        else if (CalPort.IsEqual((ushort)1))
                        {
                            Snnr = S11r;
                            Snnc = (S11c);
                            rf_1P_ResponseCorrection(1, p1_index, p1_vector_length);
                        }
                        else if (CalPort.IsEqual((ushort)2))
                        {
                            Snnr = S22r;
                            Snnc = (S22c);
                            rf_1P_ResponseCorrection(2, p1_index, p1_vector_length);

                        }

                        break;
                    // Response correction on port 1 and then port 2.
                    case CalType.CalType2PortOnePath:
                        Snnr = S11r;
                        Snnc = (S11c);
                        rf_1P_ResponseCorrection(1, p1_index, p1_vector_length);
                        Snnr = S22r;
                        Snnc = (S22c);
                        rf_1P_ResponseCorrection(2, p1_index, p1_vector_length);
                        break;
                    // Mixer arrays are reinitialised right before each mixer correction. The
                    // first-direction gain uses S21 and the second-direction case uses S12.
                    case CalType.CalTypeMixerGain1STtransmission:
                        // init mixer arrays
                        PerformCorrectionMixerInit();

                        Smnr = S21r;
                        Smnc = (S21c);
                        rf_MixerGain_correction(CalType.CalTypeMixerGain1STtransmission, p1_index, p1_vector_length);
                        break;

                    case CalType.CalTypeMixerGain2NDtransmission:
                        // init mixer arrays
                        PerformCorrectionMixerInit();

                        Smnr = S12r;
                        Smnc = (S12c);
                        rf_MixerGain_correction(CalType.CalTypeMixerGain2NDtransmission, p1_index, p1_vector_length);
                        break;

                    // Both ports are one-port corrected first. Then the mixer arrays are
                    // initialised and the match correction runs on the forward transmission; the
                    // 2P1 case below is the same except that it uses S12.
                    case CalType.Cal1P2LinearMixerNeasurement:
                        Snnr = S11r;
                        Snnc = (S11c);
                        rf_1P_correction(1, p1_index, p1_vector_length);

                        Snnr = S22r;
                        Snnc = (S22c);
                        rf_1P_correction(2, p1_index, p1_vector_length);

                        // Placed after the two one-port corrections and just before the mixer
                        // match call, matching the order used in the gain cases.
                        PerformCorrectionMixerInit();

                        Smnr = S21r;
                        Smnc = (S21c);
                        rf_MixerMatch_correction(CalType.Cal1P2LinearMixerNeasurement, p1_index, p1_vector_length);
                        break;

                    case CalType.Cal2P1LinearMixerNeasurement:

                        Snnr = S11r;
                        Snnc = (S11c);
                        rf_1P_correction(1, p1_index, p1_vector_length);

                        Snnr = S22r;
                        Snnc = (S22c);
                        rf_1P_correction(2, p1_index, p1_vector_length);

                        // init mixer arrays
                        PerformCorrectionMixerInit();

                        Smnr = S12r;
                        Smnc = (S12c);
                        rf_MixerMatch_correction(CalType.Cal2P1LinearMixerNeasurement, p1_index, p1_vector_length);
                        break;
                    // Models not listed leave the corrected buffers untouched by this method.
                    default:
                        break;
                }
            }
            catch
            {
                // Every failure in the range setup or in any correction is reported only as this
                // CalException with a fixed message.
                CalException mpce = new CalException("BaseCal.PerformCorrection: Problem in cal class");
                throw mpce;
            }
        }

    }
}
