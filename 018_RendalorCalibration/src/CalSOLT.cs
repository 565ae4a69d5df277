/*
 * Computes per-frequency calibration error terms for a two-port measurement from measured short,
 * open, load, thru, isolation and assurance standards and stores them in the OCX vectors. The init
 * overloads size the point count and frequency list, then initCommon fixes the standard indices
 * that address sData. PerformCal, PerformFactoryCal, PerformHybridCal and PerformThruUpdate
 * dispatch on ErrorModel to one-port, thru, transmission or mixer routines, then copyOCXtoMT
 * publishes the terms. Thru and transmission routines read the one-port terms, so Perform1PCal
 * must run for a port before them. The assurance routines correct an assurance measurement with
 * DJCorrection and count points that fall outside a tolerance window.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using Rendalor.Calibration;
using CenterSpace.NMath.Core;
using System.IO;
using System.Globalization;

namespace Rendalor.Calibration
{
    /// <summary>
    /// Slot convention in OCX: Perform1PCal(1) writes OCX[0], [1] and [2] as De00, Ereflect and
    /// Etracking, and Perform1PCal(2) writes OCX[6], [7] and [8]. OCX[3] and OCX[9] receive
    /// transmission terms. OCX[4] and OCX[10] receive the terms derived from the thru reflections
    /// or load-match standards. OCX[5] and OCX[11] receive isolation.
    /// </summary>
    [Serializable]
    class CalSOLT : BaseCal
    {
        /// <summary>
        /// Perform1PMatrixCal stores the exception here when the LU solve fails for a point. Each
        /// later failure replaces it, and this class only ever writes it.
        /// </summary>
        protected System.Exception exx;
        /// <summary>
        /// These indices are static, so every instance shares one set. initCommon assigns the
        /// eighteen indices from L1 through ASSUR22 the values 0 to 17, and each names one
        /// measurement block in sData.
        /// </summary>
        static protected int L1;
        static protected int L2;
        static protected int O1;
        static protected int O2;
        static protected int S1;
        static protected int S2;
        static protected int T11;
        static protected int T12;
        static protected int T21;
        static protected int T22;
        static protected int X21;
        static protected int X12;
        static protected int LL1;
        static protected int LL2;
        static protected int LLL1;
        static protected int LLL2;
        static protected int TL11;
        static protected int TL12;
        static protected int TL21;
        static protected int TL22;
        static protected int TLL11;
        static protected int TLL12;
        static protected int TLL21;
        static protected int TLL22;
        static protected int TLLL11;
        static protected int TLLL12;
        static protected int TLLL21;
        static protected int TLLL22;
        /// <summary>
        /// Per-port ratio measurements. PerformThruCal_SOLR multiplies them with the thru
        /// transmissions to remove their effect before solving for the thru terms.
        /// </summary>
        static protected int A1B1;
        static protected int A2B2;
        /// <summary>
        /// Measured assurance standards. getAssuranceMeasured reads these when calMethod is
        /// OurMethod.
        /// </summary>
        static protected int ASSUR11;
        static protected int ASSUR12;
        static protected int ASSUR21;
        static protected int ASSUR22;
        /// <summary>
        /// Measurement indices that Perform_LoadMatchCal and Perform_LoadMatch_MixerCal read. The
        /// port-1 index feeds OCX[10] and the port-2 index feeds OCX[4].
        /// </summary>
        static protected int TXXP1;
        static protected int TXXP2;
        /// <summary>
        /// Mixer thru measurement. PerformMixerMatchCal and PerformMixerGainCal turn it into
        /// transmission terms, and "BX_1" is also looked up as a model name.
        /// </summary>
        static protected int BX_1;
        /// <summary>
        /// Variants with an X suffix hold data taken on the other port's frequency list.
        /// commonSlidingLoad picks L1X or L2X when port and freqListPort differ.
        /// </summary>
        static protected int O1X;
        static protected int O2X;
        static protected int S1X;
        static protected int S2X;
        static protected int L1X;
        static protected int L2X;
        /// <summary>
        /// Measurement indices that Perform_LoadMatch_MixerCal_TSM reads. The same names are looked
        /// up as s2p thru models in the mixer calibrations.
        /// </summary>
        static protected int TYYP1;
        static protected int TYYP2;

        public CalSOLT()
        {
        }

        /// <summary>
        /// Thru length used to build the phase TwoPidC·ThruLength·f in the thru and transmission
        /// formulas. The Perform entry points reload it from the T12 model's LENGTH parameter, and
        /// PerformThruCal_SOLR estimates the delay itself when it is zero.
        /// </summary>
        public double ThruLength
        {
            get
            {
                return m_ThruLength;
            }
            set
            {
                m_ThruLength = value;
            }
        }

        /// <summary>
        /// Read by PerformThruCal_SOLR to decide whether isolation terms are copied.
        /// </summary>
        public override bool IncludeIsolation
        {
            get
            {
                return m_IncludeIsolation;
            }
            set
            {
                m_IncludeIsolation = value;
                // Assigns ErrorModel its own value so that the ErrorModel setter, which a derived
                // class may override, runs again after the flag changes.
                ErrorModel = m_errorModel;
            }
        }

        /// <summary>
        /// Selects the calibration branch in PerformCal, PerformAssurance, PerformHybridCal and the
        /// TSM load-match routine.
        /// </summary>
        public override MTEnum.CalType ErrorModel
        {
            get
            {
                return m_errorModel;
            }
            set
            {
                m_errorModel = value;
            }
        }

        /// <summary>
        /// Intialize the standard indices, the data structures and the per-port flags.
        /// </summary>
        /// <param name="npts"></param>
        protected override void initCommon(int npts)
        {
            // Eighteen standards match indices 0 to 17 below. The same count sizes the
            // raw-standard range in initCommon2 and the first 18 blocks copied by init(double[],
            // ...).
            NStandards = 18;

            L1 = 0;
            L2 = 1;
            O1 = 2;
            O2 = 3;
            S1 = 4;
            S2 = 5;
            T11 = 6;
            T12 = 7;
            T21 = 8;
            T22 = 9;
            X21 = 10;
            X12 = 11;
            A1B1 = 12;
            A2B2 = 13;
            ASSUR11 = 14;
            ASSUR12 = 15;
            ASSUR21 = 16;
            ASSUR22 = 17;

            // Runs once the indices and NStandards are fixed, before the per-pair flag
            // dictionaries are filled.
            setupData();
            Rotate_init();

            // Every port pair starts with true-thru and internal-reciprocal off.
            // autoThru_reciprocalAutoCal later reads the COM12 reciprocal flag.
            myTrueThru.Add(MTEnum.CalPort.COM12, false);
            myTrueThru.Add(MTEnum.CalPort.COM13, false);
            myTrueThru.Add(MTEnum.CalPort.COM14, false);
            myTrueThru.Add(MTEnum.CalPort.COM23, false);
            myTrueThru.Add(MTEnum.CalPort.COM24, false);
            myTrueThru.Add(MTEnum.CalPort.COM34, false);
            myInternalReciprocal.Add(MTEnum.CalPort.COM12, false);
            myInternalReciprocal.Add(MTEnum.CalPort.COM13, false);
            myInternalReciprocal.Add(MTEnum.CalPort.COM14, false);
            myInternalReciprocal.Add(MTEnum.CalPort.COM23, false);
            myInternalReciprocal.Add(MTEnum.CalPort.COM24, false);
            myInternalReciprocal.Add(MTEnum.CalPort.COM34, false);
            // Both ports start with a fixed load. Perform1PCal reads this flag through
            // getSlidingLoad to choose the circle-fit path.
            setSlidingLoad(MTEnum.CalPort.COM1, false);
            setSlidingLoad(MTEnum.CalPort.COM2, false);
            // The list gets capacity npts and is then filled by initListLoad.
            ifreqbinTS = new List<int>(npts);
            initListLoad(ifreqbinTS, npts);
        }

        /// <summary>
        /// Sets up the standard models and the hash table of the raw standard data
        /// </summary>
        protected override void initCommon2(int npts)
        {
            // NMath Range includes both ends, so this takes exactly NStandards·npts values. For
            // example, with npts = 201 it takes indices 0 to 3617, which is 3618 values, or 18
            // blocks of 201.
            m_RawCalStand = m_AllData[new Range((0),((NStandards * npts) - 1))];

            // Creates the model objects and their ModelHashTable names before the measurement
            // names are registered.
            setupStandardsModels();

            // Each key is the index name, so DataOut-style lookups by string reach the same sData
            // vector that the code reaches by index.
            m_HashTable.Add("L1", sData[L1]);
            m_HashTable.Add("L2", sData[L2]);
            m_HashTable.Add("O1", sData[O1]);
            m_HashTable.Add("O2", sData[O2]);
            m_HashTable.Add("S1", sData[S1]);
            m_HashTable.Add("S2", sData[S2]);
            m_HashTable.Add("T11", sData[T11]);
            m_HashTable.Add("T12", sData[T12]);
            m_HashTable.Add("T21", sData[T21]);
            m_HashTable.Add("T22", sData[T22]);
            m_HashTable.Add("X21", sData[X21]);
            m_HashTable.Add("X12", sData[X12]);
            m_HashTable.Add("A1B1", sData[A1B1]);
            m_HashTable.Add("A2B2", sData[A2B2]);
            m_HashTable.Add("ASSUR11", sData[ASSUR11]);
            m_HashTable.Add("ASSUR12", sData[ASSUR12]);
            m_HashTable.Add("ASSUR21", sData[ASSUR21]);
            m_HashTable.Add("ASSUR22", sData[ASSUR22]);
        }

        /// <summary>
        /// Used by Helpers only, aka CalFactory
        /// </summary>
        public override void init(int npts, int nPorts)
        {
            // The layout is fixed at two ports: NPorts becomes 2 whatever nPorts holds. Points and
            // application points are set equal.
            NPoints = npts;
            NAppPoints = npts;
            NPorts = 2;
            // The data buffer and frequency list are cleared so initCommon starts without earlier
            // data.
            m_AllData = null;
            m_Freq = null;
            initCommon(npts);
        }
        /// <summary>
        /// Init calls made by the CalFactory
        /// </summary>
        public override void init(int npts)
        {
            NPoints = npts;
            NAppPoints = npts;
            NPorts = 2;
            m_AllData = null;
            m_Freq = null;
            initCommon(npts);
        }
        /// <summary>
        /// Chooses the point count and frequency array from the channel's mode. Digitizer
        /// profiling, CW (unless it is a digitizer app), power sweep and ordinary sweep are checked
        /// in that order, and the first match wins.
        /// </summary>
        public override void init(IChannelAccessPoint channelAccessPoint)
        {
            double[] tempFreqArray = null;

            // adjusting the number of points
            NPoints = channelAccessPoint.PostProcessingParam.ApplicationNumPoints;

            // Profiling mode uses the display point count and replaces the array with the
            // channel's profiling frequency list.
            if (channelAccessPoint.IsCProfileDigitizerMode)
            {
                NPoints = channelAccessPoint.PostProcessingParam.DisplayNumPoints;

                tempFreqArray = new double[NPoints];
                tempFreqArray = channelAccessPoint.GetCProfilingFreqList().ToArray();
            }
            else if (channelAccessPoint.CwMode.IsCwOn && !(channelAccessPoint.IsCwDigitizerApp))
            {
                // In CW mode every point gets the single CW frequency. For example, 5 points at CW
                // frequency f give {f, f, f, f, f}.
                NPoints = channelAccessPoint.CwMode.NumPoints;

                tempFreqArray = new double[NPoints];
                int jm;
                for (jm = 0; jm < NPoints; ++jm)
                {
                    tempFreqArray[jm] = channelAccessPoint.CwMode.CwFrequency;
                }
            }
            else if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.Power)
            {
                // A power sweep also repeats one frequency. It is the entry of FrequencyList
                // selected by PwrSwpFreqIndex, repeated for every display point.
                NPoints = channelAccessPoint.PostProcessingParam.DisplayNumPoints;

                tempFreqArray = new double[NPoints];

                for (int p = 0; p < NPoints; p++)
                {
                    tempFreqArray[p] = channelAccessPoint.FrequencyList[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
                }
            }
            else
            {
                //adjusting the new temporary frequncy array to the number of points
                tempFreqArray = new double[NPoints];

                // An ordinary sweep maps each application point through FrequencyIndexes. For
                // example, indexes {0, 2, 4} pick the first, third and fifth entries of
                // FrequencyList.
                for (int iCount = 0; iCount < NPoints; iCount++)
                {
                    tempFreqArray[iCount] = channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[iCount]];
                }
            }

            // NAppPoints follows whichever point count the mode chose.
            NAppPoints = NPoints;
            NPorts = 2;
            m_AllData = null;

            // Stored before initCommon so later routines such as getMyFactor and PerformHybridCal
            // can read averaging, reference-plane and frequency settings.
            ChannelAccessPoint = channelAccessPoint;

            m_Freq = null;
            initCommon(NPoints);

            // Frequencies are handed in after initCommon so that the data structures exist to
            // receive them.
            DataIn("FREQ", tempFreqArray);
        }

        //
        // Takes an array of frequencies and generates cal module
        //
        public override void init(double[] inFreq, int nPts, double refImp, double tLength, FloatComplexVector allData)
        {
            // m_Freq takes every entry of inFreq, so its length is inFreq.Length, which is
            // independent of nPts.
            m_Freq = new List<double>();
            for (int ix = 0; ix < inFreq.Length; ix++)
            {
                m_Freq.Add(inFreq[ix]);
            }

            NPoints = nPts;
            NAppPoints = nPts;
            NPorts = 2;
            // initCommon and setupData_2 run before the copies so that m_AllData, m_RawS and
            // m_CorrS exist.
            initCommon(NPoints);
            setupData_2();

            // allData holds 26 blocks of nPts values, with block j starting at j·nPts. Blocks 0 to
            // 17 are the standards and keep the same index in m_AllData.
            int iPointStart = 0;
            int iPointEnd = 18;
            for (int i = 0; i < nPts; i++)
            {
                for (int j = iPointStart; j < iPointEnd; j++)
                {
                    int iIndex = i + (j * nPts);

                    m_AllData[iIndex] = allData[iIndex];
                }
            }

            // Blocks 18 to 21 move to blocks 0 to 3 of m_RawS. For example, with nPts = 101, point
            // 5 of block 20 sits at 2025 and lands at 5 + 2·101 = 207.
            iPointStart = 18;
            iPointEnd = 22;
            for (int i = 0; i < nPts; i++)
            {
                for (int j = iPointStart; j < iPointEnd; j++)
                {
                    int iIndexRawCal = i + (j * nPts);
                    int iIndexAllData = i + ((j - 18) * nPts);

                    m_RawS[iIndexAllData] = allData[iIndexRawCal];
                }
            }

            // Blocks 22 to 25 move to blocks 0 to 3 of m_CorrS, using the same offset arithmetic
            // starting from block 22.
            iPointStart = iPointEnd;
            iPointEnd = 26;

            for (int i = 0; i < nPts; i++)
            {
                for (int j = iPointStart; j < iPointEnd; j++)
                {
                    int iIndexRawCal = i + (j * nPts);
                    int iIndexAllData = i + ((j - iPointStart) * nPts);

                    m_CorrS[iIndexAllData] = allData[iIndexRawCal];
                }
            }

            // ThruLength and RefImpedance are set last. They are plain assignments, and the copied
            // data does not depend on them.
            ThruLength = tLength;
            RefImpedance = refImp;
        }

        /// <summary>
        /// Solves the one-port terms De00, Ereflect and Etracking for port 1 (OCX[0..2]) or port 2
        /// (OCX[6..8]). A sliding load, a non-ideal or characterized load, or an S1P model hands
        /// off to Perform1PMatrixCal. An ideal fixed load uses a closed-form open/short solution in
        /// which the measured load is taken as De00.
        /// </summary>
        protected override void Perform1PCal(int port)
        {
            GetCalStandardModelParam("L" + port, "LOADIND");
            // When the load is characterized, the fixed-load branch uses the three-standard matrix
            // solve instead of treating the load as ideal.
            bool testresults = GetCalStandardModelCharacterized("L" + port);
            FloatComplexVector m_e00 = new FloatComplexVector(NPoints);
            FloatComplexVector m_e11 = new FloatComplexVector(NPoints);
            FloatComplexVector m_e22 = new FloatComplexVector(NPoints);
            FloatComplexVector m_srp = new FloatComplexVector(NPoints);

            // Port-1 measurements by default. m_Lbp holds the measured short, and m_Op the
            // measured open.
            FloatComplexVector m_Lap = sData[L1];
            FloatComplexVector m_Lbp;
            FloatComplexVector m_Op = sData[O1];
            m_Lbp = sData[S1];
            // These are references to the OCX vectors, so element writes below update the stored
            // terms directly.
            FloatComplexVector m_De00 = OCX[0];
            FloatComplexVector m_Ereflect = OCX[1];
            FloatComplexVector m_Etracking = OCX[2];
            //Port=2
            if (port == 2)
            {
                m_Lap = sData[L2];
                m_Op = sData[O2];
                m_Lbp = sData[S2];
                m_De00 = OCX[6];
                m_Ereflect = OCX[7];
                m_Etracking = OCX[8];

            }

            // Model (expected) reflections of the short and open on this port, used by the closed
            // form.
            FloatComplexVector m_Lbp2 = GetCalStandardModel("S" + port);
            FloatComplexVector m_Op2 = GetCalStandardModel("O" + port);
            // The model's SlidingLoad parameter is reset to 0 on every call and set to 1 only in
            // the sliding branch, so it always reflects the current mode.
            SetCalStandardModelParam("L" + port, "SlidingLoad", 0.0);
            if (getSlidingLoad(port)) //sliding load
            {
                SetCalStandardModelParam("L" + port, "SlidingLoad", 1.0);
                // One point per frequency, taken from the circle fit of the sliding-load positions
                // above the cutoff or from the measured load below it.
                DoubleComplexVector tempVector = ComputeEDX_SL(port);

                double CVPoint = GetCalStandardModelParam("L" + port, "CoaxTwoPointFourV");
                // If the CoaxTwoPointFourV parameter equals 1 or an S1P model applies, the fitted
                // values replace the load measurement and the matrix solve is used. Otherwise the
                // fitted centre becomes De00 for the closed form.
                bool B_KeepOldLoad = testS1P(port);
                //check for CVPoint, if true then do not use the result to adjust Etracking
                if (CVPoint == 1 || B_KeepOldLoad)
                {
                    //replace old L1 with new, but dont adjust S11D
                    for (int jx = 0; jx < NPoints; jx++)
                    {

                        // Copies the double-precision fit into the float load vector element by
                        // element, so the matrix solve reads the fitted load.
                        m_Lap[jx] = new FloatComplex(tempVector[jx].Real, tempVector[jx].Imag);
                    }

                    // The matrix solve fills all three terms, so the closed form below is skipped.
                    Perform1PMatrixCal(port);

                    return;

                }

                // With a sliding load, the circle centre is taken directly as De00.
                for (int j = 0; j < NPoints; j++)
                {
                    m_De00[j] = new FloatComplex(tempVector[j].Real, tempVector[j].Imag);
                }
            }
            else //fixed load
            {
                // Zero load parameters together with no S1P model and no characterization mean an
                // ideal load. Any other case goes to the matrix solve.
                bool myParamsZero = testLoadParamsZero(port);
                bool myS1P = testS1P(port);

                if (!myParamsZero || testresults || myS1P)
                {
                    Perform1PMatrixCal(port);
                    return;
                }

                // For an ideal load the measured load equals De00 at every point.
                for (int i = 0; i < NPoints; i++)
                {
                    m_De00[i] = new FloatComplex(m_Lap[i].Real, m_Lap[i].Imag);
                }
            }
            // These come from measured − De00 = Etracking·Γ/(1 − Ereflect·Γ) written for the open
            // and short. Eliminating Etracking gives Ereflect = (m_e00 − m_e11)/m_e22.
            m_e00 = m_Op2 * (m_Lbp - m_De00);
            m_e11 = m_Lbp2 * (m_Op - m_De00);
            m_e22 = m_Op2 * m_Lbp2 * (m_Lbp - m_Op);
            for (int i = 0; i < NPoints; i++)
            {
                // If the open and short measure alike, m_e22 is about zero. The point then gets
                // Ereflect 0, Etracking 1 and De00 0 instead of a division.
                if (NMathFunctions.Abs(m_e22[i]) > float.Epsilon)
                {
                    m_srp[i] = (m_e00[i] - m_e11[i]) / m_e22[i];
                    m_Ereflect[i] = m_srp[i];
                    // Rearranges the short equation: Etracking = (measured short − De00)·(1 −
                    // Γshort·Ereflect)/Γshort. The two lines below finish that product and
                    // division.
                    m_e00[i] = 1.0f - m_Lbp2[i] * m_Ereflect[i];
                    m_e11[i] = (m_Lbp[i] - m_De00[i]) * m_e00[i];
                    m_Etracking[i] = m_e11[i] / m_Lbp2[i];
                }
                else
                {
                    m_Ereflect[i] = new FloatComplex(0.0f, 0.0f);
                    m_Etracking[i] = new FloatComplex(1.0f, 0.0f);
                    m_De00[i] = new FloatComplex(0.0f, 0.0f);
                }
            }
        }

        /// <summary>
        /// Sets De00 for the port to its measured load, point by point, assuming an ideal load. It
        /// does not touch the other terms.
        /// </summary>
        protected void FactoryCal_EDX(int port)
        {
            FloatComplexVector m_LapNormal = sData[L1];
            FloatComplexVector m_De00 = OCX[0];
            //Port=2
            if (port == 2)
            {
                m_LapNormal = sData[L2];
                m_De00 = OCX[6];
            }
            for (int i = 0; i < NPoints; i++)
            {
                m_De00[i] = new FloatComplex(m_LapNormal[i].Real, m_LapNormal[i].Imag);
            }
        }

        /// <summary>
        /// Response-only calibration: it fills only the tracking term OCX[2] or OCX[8] from one
        /// reflect standard, using the existing OCX[0] or OCX[6].
        /// </summary>
        protected override void Perform1PResponseCal(int port)
        {
            FloatComplexVector m_LabNormal = sData[L1];
            FloatComplexVector m_SopNormal;
            FloatComplexVector m_OpNormal = sData[O1];
            m_SopNormal = sData[S1];
            FloatComplexVector m_esrr = OCX[0];
            FloatComplexVector m_Er = OCX[2];
            //Port=2
            if (port == 2)
            {
                m_LabNormal = sData[L2];
                m_OpNormal = sData[O2];
                m_SopNormal = sData[S2];
                m_esrr = OCX[6];
                m_Er = OCX[8];
            }
            // Compares the summed magnitudes over all points and uses the stronger standard. For
            // example, 150 for the short against 140 for the open picks the short, and a tie picks
            // the open.
            double MagS = NMathFunctions.Sum(NMathFunctions.Abs(m_SopNormal));
            double MagO = NMathFunctions.Sum(NMathFunctions.Abs(m_OpNormal));
            FloatComplexVector m_Sp = GetCalStandardModel("S" + port);
            FloatComplexVector m_Op = GetCalStandardModel("O" + port);
            for (int i = 0; i < NPoints; i++)
            {
                if (MagS > MagO)
                {
                    // Tracking = (measured − directivity term)/model reflection, at each point.
                    m_Er[i] = (m_SopNormal[i] - m_esrr[i]) / m_Sp[i];
                }
                else
                {
                    m_Er[i] = (m_OpNormal[i] - m_esrr[i]) / m_Op[i];
                }
            }
        }

        // Sliding load
        protected DoubleComplexVector ComputeEDX_SL(int port)
        {
            // Uses the port's own frequency list and sliding-load positions.
            return commonSlidingLoad(port, port);
        }

        protected DoubleComplexVector ComputeEDX_SL(int port, int freqListPort)
        {
            return commonSlidingLoad(port, freqListPort);
        }

        /// <summary>
        /// Returns one value per point. Below the load model's CUTOFF it is the measured load;
        /// above it, it is the centre of a least-squares circle through the sliding-load positions.
        /// port picks L1 or L2 data, and a different freqListPort switches to the X-suffixed data
        /// and the mixer frequency list.
        /// </summary>
        private DoubleComplexVector commonSlidingLoad(int port, int freqListPort)
        {
            DoubleComplexVector result = new DoubleComplexVector(NPoints);
            DoubleComplexVector tempVector;
            int myIndex = L1;
            List<double> originalFreqList = Freq;
            // Port 1 on port 2's frequency list uses L1X, L1SX and the "MixerFreq2" list.
            if(port == 1 && freqListPort == 2)
	        {
                myIndex = L1X;
                originalFreqList = DataFreqListOut("MixerFreq" + freqListPort);
	        }
            tempVector = (DoubleComplexVector)sData[myIndex];
            double myCutOff = SlidingLoadCutoff;
            // The cutoff comes from the L1 model's CUTOFF parameter. The port-2 branch below
            // replaces it with L2's.
            myCutOff = GetCalStandardModelParam("L1", "CUTOFF");
            // One vector per slide position. AAA[t][i] is position t at point i.
            DoubleComplexVector[] AAA = new DoubleComplexVector[SlidingLoadPositions];
            DoubleVector A2 = new DoubleVector((int)SlidingLoadPositions);
            DoubleVector A3 = new DoubleVector((int)SlidingLoadPositions);
            double m;
            double n;
            DoubleVector xx = new DoubleVector((int)SlidingLoadPositions);
            DoubleVector yy = new DoubleVector((int)SlidingLoadPositions);
            for (int L1port = 0; L1port < SlidingLoadPositions; L1port++)
            {
				// On the same port's list the positions come from L1S, otherwise from L1SX.
				if(port == freqListPort)
				{
                    AAA[L1port] = (DoubleComplexVector)L1S[L1port];
				}
				else{
					AAA[L1port] = (DoubleComplexVector)L1SX[L1port];
				}
            }
            // Port 2 overrides the index, cutoff, load vector and positions. Port 2 on list 1 uses
            // L2X, L2SX and "MixerFreq1".
            if(port == 2)
            {
                myIndex= L2;
				if(freqListPort == 1){
					myIndex = L2X;
                    originalFreqList = DataFreqListOut("MixerFreq" + freqListPort);
				}
                myCutOff = GetCalStandardModelParam("L2", "CUTOFF");
                tempVector = (DoubleComplexVector)sData[myIndex];
                for (int L2port = 0; L2port < SlidingLoadPositions; L2port++)
                {
					if(port == freqListPort)
					{
                        AAA[L2port] = (DoubleComplexVector)L2S[L2port];
					}
					else{
						AAA[L2port] = (DoubleComplexVector)L2SX[L2port];
					}
                }
            }
            for (int i = 0; i < NPoints; i++)
            {
                // originalFreqList must have at least NPoints entries, because each point's
                // frequency is compared with the cutoff.
                if (originalFreqList[i] < myCutOff)
                {
                    // Below cut-off, data from calkit is OK
                    result[i] = tempVector[i];
                }
                else
                {
                    for (int t = 0; t < SlidingLoadPositions; t++)
                    {
                        A2[t] = AAA[t][i].Real;
                        A3[t] = AAA[t][i].Imag;
                    }
                    // Above cut-off, fit a circle to the sliding load positions
                    m = NMathFunctions.Mean(A2);
                    n = NMathFunctions.Mean(A3);
                    // Centring on the mean (m, n) makes the circle fit solve for a small offset,
                    // which keeps the sums well scaled.
                    for (int t = 0; t < SlidingLoadPositions; t++)
                    {
                        xx[t] = AAA[t][i].Real - m;
                        yy[t] = AAA[t][i].Imag - n;
                    }
                    // The centred sums define the normal equations Sxx·A + Sxy·B = Sxxx/2 and
                    // Sxy·A + Syy·B = Syyy/2 for the circle centre offset (A, B).
                    double Sxx = NMathFunctions.Sum(xx * xx);
                    double Syy = NMathFunctions.Sum(yy * yy);
                    double Sxy = NMathFunctions.Sum(xx * yy);
                    double Sxxx = NMathFunctions.Sum(xx * xx * xx + xx * yy * yy);
                    double Syyy = NMathFunctions.Sum(xx * xx * yy + yy * yy * yy);
                    double tmp, denom, A, B;
                    try
                    {
                        // Cramer's rule: A = (Syy·Sxxx − Sxy·Syyy)/denom and B = (Sxx·Syyy −
                        // Sxy·Sxxx)/denom. For four symmetric positions such as (0.15, 0), (0.1,
                        // 0.05), (0.05, 0), (0.1, −0.05), both numerators are 0, so the centre is
                        // the mean (0.1, 0).
                        tmp = Syy * Sxxx - Sxy * Syyy;
                        denom = 2.0 * (Sxx * Syy - Sxy * Sxy);
                        // Identical or collinear positions make the determinant zero. The mean is
                        // returned instead.
                        if(System.Math.Abs(denom) < System.Single.Epsilon)
                        {
                            result[i] = new DoubleComplex(m, n);
                            continue;
                        }
                        A = tmp / denom;
                        tmp = Sxx * Syyy - Sxy * Sxxx;
                        B = tmp / denom;
                        // Adding the mean back converts the offset into the absolute circle
                        // centre.
                        result[i] = new DoubleComplex(A + m, B + n);
                    }
                    catch
                    {
                        // Any arithmetic exception also falls back to the mean for this point.
                        result[i] = new DoubleComplex(m, n);
                    }
                }
            }

            return result;
        }


        #region MATRIX STUFF
        /// <summary>
        /// At each point, solves three equations, one per standard with measured m and model Γ: m =
        /// Y0 + Y1·m·Γ − Y2·Γ. Y0 is De00, Y1 is Ereflect, and Y2 is Ereflect·De00 − Etracking.
        /// </summary>
        public virtual void Perform1PMatrixCal(int port)
        {
            FloatComplexVector LapNormal;
            FloatComplexVector SopNormal;
            FloatComplexVector SbpNormal;
            FloatComplexVector De00, Ereflect, Etracking;
            FloatComplexMatrix P = new FloatComplexMatrix(3, 3);
            FloatComplexVector X = new FloatComplexVector(3);
            FloatComplexVector Y = new FloatComplexVector(3);
            LapNormal = sData[L1];
            SopNormal = sData[O1];
            SbpNormal = sData[S1];
            De00 = OCX[0];
            Ereflect = OCX[1];
            Etracking = OCX[2];
            if (port == 2)
            {
                LapNormal = sData[L2];
                SopNormal = sData[O2];
                SbpNormal = sData[S2];
                De00 = OCX[6];
                Ereflect = OCX[7];
                Etracking = OCX[8];
            }
            //get the standards for this port
            FloatComplexVector SbpIsoReal = GetCalStandardModel("S" + port);
            FloatComplexVector SopIsoReal = GetCalStandardModel("O" + port);
            FloatComplexVector LapIsoReal = GetCalStandardModel("L" + port);

            for (int i = 0; i < NPoints; i++)
            {
                X[0] = LapNormal[i];
                X[1] = SopNormal[i];
                X[2] = SbpNormal[i];

                // The rows are load, open and short. Each row is [1, m·Γ, −Γ] with right-hand side
                // m.
                P[0, 0] = 1.0f;
                P[1, 0] = 1.0f;
                P[2, 0] = 1.0f;
                P[0, 1] = LapNormal[i] * LapIsoReal[i];
                P[1, 1] = SopNormal[i] * SopIsoReal[i];
                P[2, 1] = SbpNormal[i] * SbpIsoReal[i];
                P[0, 2] = -LapIsoReal[i];
                P[1, 2] = -SopIsoReal[i];
                P[2, 2] = -SbpIsoReal[i];
                try
                {
                    // A singular matrix makes the factor or solve throw, which is handled below
                    // one point at a time.
                    var LU = new FloatComplexLUFact(P);
                    Y = LU.Solve(X);

                    De00[i] = Y[0];
                    Ereflect[i] = Y[1];
                    // Recovers Etracking from Y2 = Ereflect·De00 − Etracking.
                    Etracking[i] = Ereflect[i] * De00[i] - Y[2];
                }
                catch (Exception ex)
                {
                    // A failed point keeps the measured load as De00, and Ereflect and Etracking
                    // keep their previous values.
                    De00[i] = LapNormal[i];
                    exx = ex;
                }
            }
        }

        /// <summary>
        /// Transmission-only calibration: writes OCX[3] from the T21 measurement (Port1Only) or
        /// OCX[9] from T12 (any other model), then copies isolation.
        /// </summary>
        public void PerformTransFreqCal(MTEnum.CalType myModel)
        {
            DoubleVector phase = new DoubleVector(NPoints, 0.0);
            DoubleVector tmphase = new DoubleVector(NPoints);
            DoubleComplexVector tmp1 = new DoubleComplexVector(NPoints);
            DoubleComplexVector tmp2 = new DoubleComplexVector(NPoints);

            // θ = TwoPidC·ThruLength·FreqAdj. The constructor takes real parts (all zero) then
            // imaginary parts, so Exp gives e^{jθ} at each point.
            tmphase = TwoPidC * ThruLength * FreqAdj;
            DoubleComplexVector exp_gl = new DoubleComplexVector(phase, tmphase);
            exp_gl = NMathFunctions.Exp(exp_gl);

            bool myThru = GetCalStandardModelComplexThru("T12");

            if (myModel == MTEnum.CalType.Port1Only)
            {
                if (myThru || UseS2PThruOn(MTEnum.CalPort.COM12))
                {
                    DoubleComplexVector thruModel = (DoubleComplexVector)GetCalStandardModel("T12");
                    // With a characterized or S2P thru, the measurement is divided by the T12
                    // model point by point.
                    tmp2 = (DoubleComplexVector)sData[T21] / thruModel;
                    for (int i = 0; i < NPoints; i++)
                    {
                        OCX[3][i] = new FloatComplex(tmp2[i].Real, tmp2[i].Imag);
                    }
                }
                else
                {
                    // With a plain thru, the measurement is multiplied by e^{jθ}, cancelling a
                    // thru phase of e^{−jθ}. For example, if ThruLength is 0, θ is 0 and the raw
                    // T21 is kept.
                    tmp1 = exp_gl * (DoubleComplexVector)sData[T21];
                    for (int i = 0; i < NPoints; i++)
                    {
                        OCX[3][i] = new FloatComplex(tmp1[i].Real, tmp1[i].Imag);
                    }
                }
            }
            else if (myThru || UseS2PThruOn(MTEnum.CalPort.COM12))
            {
                DoubleComplexVector thruModel = (DoubleComplexVector)GetCalStandardModel("T12");
                tmp2 = (DoubleComplexVector)sData[T12] / thruModel;
                for (int i = 0; i < NPoints; i++)
                {
                    OCX[9][i] = new FloatComplex(tmp2[i].Real, tmp2[i].Imag);
                }
            }
            else
            {
                tmp1 = exp_gl * (DoubleComplexVector)sData[T12];
                for (int i = 0; i < NPoints; i++)
                {
                    OCX[9][i] = new FloatComplex(tmp1[i].Real, tmp1[i].Imag);
                }
            }

            // Isolation terms are refreshed from X21 and X12 after the transmission term.
            PerformIsolation();
        }

        /// <summary>
        /// Same transmission computation as PerformTransFreqCal, for a thru update. It leaves
        /// isolation unchanged.
        /// </summary>
        public void PerformTransFreqThruUpdate(MTEnum.CalType myModel)
        {
            DoubleVector phase = new DoubleVector(NPoints, 0.0);
            DoubleVector tmphase = new DoubleVector(NPoints);
            DoubleComplexVector tmp1 = new DoubleComplexVector(NPoints);

            tmphase = TwoPidC * ThruLength * FreqAdj;
            DoubleComplexVector exp_gl = new DoubleComplexVector(phase, tmphase);
            exp_gl = NMathFunctions.Exp(exp_gl);

            bool myThru = GetCalStandardModelComplexThru("T12");

            if (myModel == MTEnum.CalType.Port1Only)
            {
                if (myThru || UseS2PThruOn(MTEnum.CalPort.COM12))
                {
                    DoubleComplexVector thruModel = (DoubleComplexVector)GetCalStandardModel("T12");
                    DoubleComplexVector tmp2 = (DoubleComplexVector)sData[T21] / thruModel;
                    for (int i = 0; i < NPoints; i++)
                    {
                        OCX[3][i] = new FloatComplex(tmp2[i].Real, tmp2[i].Imag);
                    }
                }
                else
                {
                    tmp1 = exp_gl * (DoubleComplexVector)sData[T21];
                    for (int i = 0; i < NPoints; i++)
                    {
                        OCX[3][i] = new FloatComplex(tmp1[i].Real, tmp1[i].Imag);
                    }
                }
            }
            else if (myThru || UseS2PThruOn(MTEnum.CalPort.COM12))
            {
                DoubleComplexVector thruModel = (DoubleComplexVector)GetCalStandardModel("T12");
                DoubleComplexVector tmp2 = (DoubleComplexVector)sData[T12] / thruModel;
                for (int i = 0; i < NPoints; i++)
                {
                    OCX[9][i] = new FloatComplex(tmp2[i].Real, tmp2[i].Imag);
                }
            }
            else
            {
                tmp1 = exp_gl * (DoubleComplexVector)sData[T12];
                for (int i = 0; i < NPoints; i++)
                {
                    OCX[9][i] = new FloatComplex(tmp1[i].Real, tmp1[i].Imag);
                }
            }
        }

        /// <summary>
        /// One-path two-port: runs Perform1PCal on the driven port, then derives that port's thru
        /// term (OCX[4] or OCX[10]) and transmission term (OCX[3] or OCX[9]) from the thru
        /// measurements. Finally it copies isolation.
        /// </summary>
        protected virtual void Perform1P2PCal(MTEnum.CalType myModel)
        {
            DoubleVector phase = new DoubleVector(NPoints, 0.0);
            DoubleComplexVector A = new DoubleComplexVector(NPoints), tmp;

            DoubleComplexVector exp_gl = new DoubleComplexVector(NPoints), exp_2gl = new DoubleComplexVector(NPoints);

            DoubleComplexVector exp_neg2gl = new DoubleComplexVector(NPoints);
            DoubleVector tmphase = new DoubleVector(NPoints);

            // θ, 2θ and −2θ phases are built once and reused. For example, θ = 0.5 rad gives
            // e^{j0.5}, e^{j1.0} and e^{−j1.0}.
            tmphase = TwoPidC * ThruLength * FreqAdj;
            //claculate the exp values
            exp_gl = new DoubleComplexVector(phase, tmphase);
            exp_gl = NMathFunctions.Exp(exp_gl);
            tmphase = 2.0 * tmphase;
            exp_2gl = new DoubleComplexVector(phase, tmphase);
            exp_2gl = NMathFunctions.Exp(exp_2gl);
            tmphase = -tmphase;
            exp_neg2gl = new DoubleComplexVector(phase, tmphase);
            exp_neg2gl = NMathFunctions.Exp(exp_neg2gl);

            //boolean to check the thru model type
            bool myThru = GetCalStandardModelComplexThru("T12");
            bool myS2P = UseS2PThruOn(MTEnum.CalPort.COM12);

            // Perform1PCal(1) must come first, because every formula below reads OCX[0..2].
            if (myModel == MTEnum.CalType.Port2_1Port)
            {
                Perform1PCal(1);

                if (myThru || myS2P)
                {
                    DoubleComplexVector t11, t12, t21, t22;
                    // An S2P thru supplies all four model S-parameters. Otherwise the thru is
                    // taken as symmetric: S11 and S22 come from the T12 model's S11, and S12 and
                    // S21 from its transmission.
                    if (myS2P)
                    {
                        t11 = (DoubleComplexVector)GetCalStandardModel("T11");
                        t12 = (DoubleComplexVector)GetCalStandardModel("T12");
                        t21 = (DoubleComplexVector)GetCalStandardModel("T21");
                        t22 = (DoubleComplexVector)GetCalStandardModel("T22");
                    }
                    else
                    {
                        t11 = (DoubleComplexVector)GetCalStandardModel_S11("T12");
                        t12 = (DoubleComplexVector)GetCalStandardModel("T12");
                        t21 = (DoubleComplexVector)GetCalStandardModel("T12");
                        t22 = (DoubleComplexVector)GetCalStandardModel_S11("T12");
                    }

                    DoubleComplexVector num_fwd = new DoubleComplexVector(NPoints);
                    DoubleComplexVector den_rev = new DoubleComplexVector(NPoints);
                    DoubleComplexVector C1p = new DoubleComplexVector(NPoints);
                    // C1p is the determinant t11·t22 − t21·t12 of the thru model.
                    C1p = (t11 * t22) - (t21 * t12);

                    // Uses the port-1 corrected reflection of the thru measurement, T11 − De00, in
                    // a ratio whose numerator and denominator both mix Ereflect, Etracking and the
                    // thru model. The result is the port-1-side thru term OCX[4].
                    num_fwd = (DoubleComplexVector)(sData[T11] - OCX[0]);

                    A = (num_fwd * ((t11 * (DoubleComplexVector)OCX[1]) - 1.0)) + (t11 * (DoubleComplexVector)OCX[2]);
                    den_rev = (num_fwd * ((C1p * (DoubleComplexVector)OCX[1]) - t22)) + (C1p * (DoubleComplexVector)OCX[2]);

                    A = (A / den_rev);

                    for (int i = 0; i < NPoints; i++)
                    {
                        OCX[4][i] = new FloatComplex(A[i].Real, A[i].Imag);
                    }

                    // The transmission term is −t12·T21·Etracking divided by the same denominator.
                    A = (-t12) * ((DoubleComplexVector)sData[T21]) * ((DoubleComplexVector)OCX[2]);

                    A = (A / den_rev);

                    for (int i = 0; i < NPoints; i++)
                    {
                        OCX[3][i] = new FloatComplex(A[i].Real, A[i].Imag);
                    }
                }
                else if (calMethod == MTEnum.CalMethod.SSst2 || calMethod == MTEnum.CalMethod.SSolt || calMethod == MTEnum.CalMethod.MidRange || UseTrueThru)
                {
                    // Flush-thru form: the one-port-corrected T11, (m − De00)/(Etracking +
                    // Ereflect·(m − De00)), rotated by e^{j2θ}.
                    A = (DoubleComplexVector)(sData[T11] - OCX[0]);
                    DoubleComplexVector tmp2 = new DoubleComplexVector(NPoints);
                    tmp = A / (((DoubleComplexVector)OCX[2] + ((DoubleComplexVector)OCX[1] * A)));
                    tmp2 = exp_2gl * tmp;
                    for (int i = 0; i < NPoints; i++)
                    {
                        OCX[4][i] = new FloatComplex(tmp2[i].Real, tmp2[i].Imag);
                    }

                    // Transmission = e^{jθ}·T21·(1 − Ereflect·OCX[4]·e^{−j2θ}). It reads OCX[4]
                    // just written above.
                    A = (DoubleComplexVector)(OCX[1] * OCX[4]);
                    tmp2 = (exp_gl * (DoubleComplexVector)sData[T21] * (1.0 - (A * exp_neg2gl)));

                    for (int i = 0; i < NPoints; i++)
                    {
                        OCX[3][i] = new FloatComplex(tmp2[i].Real, tmp2[i].Imag);
                    }
                }
                else if (calMethod == MTEnum.CalMethod.OurMethod)
                {
                    // OurMethod always uses the four stored thru models, whatever the thru type
                    // flags say.
                    DoubleComplexVector t11, t12, t21, t22;
                    t11 = (DoubleComplexVector)GetCalStandardModel("T11");
                    t12 = (DoubleComplexVector)GetCalStandardModel("T12");
                    t21 = (DoubleComplexVector)GetCalStandardModel("T21");
                    t22 = (DoubleComplexVector)GetCalStandardModel("T22");

                    DoubleComplexVector num_fwd = new DoubleComplexVector(NPoints);
                    DoubleComplexVector den_rev = new DoubleComplexVector(NPoints);
                    DoubleComplexVector C1p = new DoubleComplexVector(NPoints);
                    C1p = (t11 * t22) - (t21 * t12);

                    num_fwd = (DoubleComplexVector)(sData[T11] - OCX[0]);

                    A = (num_fwd * ((t11 * (DoubleComplexVector)OCX[1]) - 1.0)) + (t11 * (DoubleComplexVector)OCX[2]);
                    den_rev = (num_fwd * ((C1p * (DoubleComplexVector)OCX[1]) - t22)) + (C1p * (DoubleComplexVector)OCX[2]);

                    A = (A / den_rev);

                    for (int i = 0; i < NPoints; i++)
                    {
                        OCX[4][i] = new FloatComplex(A[i].Real, A[i].Imag);
                    }

                    A = (-t12) * ((DoubleComplexVector)sData[T21]) * ((DoubleComplexVector)OCX[2]);

                    A = (A / den_rev);

                    for (int i = 0; i < NPoints; i++)
                    {
                        OCX[3][i] = new FloatComplex(A[i].Real, A[i].Imag);
                    }
                }
            }
            else
            {
                // Mirror for the other direction: port-2 one-port terms OCX[6..8] with T22 and
                // T12, writing OCX[10] and OCX[9]. t11 and t22 swap roles.
                Perform1PCal(2);
                if (myThru || myS2P)
                {
                    DoubleComplexVector t11, t12, t21, t22;
                    if (myS2P)
                    {
                        t11 = (DoubleComplexVector)GetCalStandardModel("T11");
                        t12 = (DoubleComplexVector)GetCalStandardModel("T12");
                        t21 = (DoubleComplexVector)GetCalStandardModel("T21");
                        t22 = (DoubleComplexVector)GetCalStandardModel("T22");
                    }
                    else
                    {
                        t11 = (DoubleComplexVector)GetCalStandardModel_S11("T12");
                        t12 = (DoubleComplexVector)GetCalStandardModel("T12");
                        t21 = (DoubleComplexVector)GetCalStandardModel("T12");
                        t22 = (DoubleComplexVector)GetCalStandardModel_S11("T12");
                    }
                    DoubleComplexVector num_fwd = new DoubleComplexVector(NPoints);
                    DoubleComplexVector den_rev = new DoubleComplexVector(NPoints);
                    DoubleComplexVector C1p = new DoubleComplexVector(NPoints);
                    C1p = (t11 * t22) - (t21 * t12);

                    num_fwd = (DoubleComplexVector)(sData[T22] - OCX[6]);

                    A = (num_fwd * ((t22 * (DoubleComplexVector)OCX[7]) - 1.0)) + (t22 * (DoubleComplexVector)OCX[8]);
                    den_rev = (num_fwd * ((C1p * (DoubleComplexVector)OCX[7]) - t11)) + (C1p * (DoubleComplexVector)OCX[8]);

                    A = (A / den_rev);

                    for (int i = 0; i < NPoints; i++)
                    {
                        OCX[10][i] = new FloatComplex(A[i].Real, A[i].Imag);
                    }

                    A = (-t21) * ((DoubleComplexVector)sData[T12]) * ((DoubleComplexVector)OCX[8]);

                    A = (A / den_rev);

                    for (int i = 0; i < NPoints; i++)
                    {
                        OCX[9][i] = new FloatComplex(A[i].Real, A[i].Imag);
                    }
                }
                else if (calMethod == MTEnum.CalMethod.SSst2 || calMethod == MTEnum.CalMethod.SSolt || calMethod == MTEnum.CalMethod.MidRange || UseTrueThru)
                {
                    A = (DoubleComplexVector)(sData[T22] - OCX[6]);
                    DoubleComplexVector tmp2 = new DoubleComplexVector(NPoints);
                    tmp = A / ((DoubleComplexVector)OCX[8] + ((DoubleComplexVector)OCX[7] * A));
                    tmp2 = exp_2gl * tmp;
                    for (int i = 0; i < NPoints; i++)
                    {
                        OCX[10][i] = new FloatComplex(tmp2[i].Real, tmp2[i].Imag);
                    }

                    A = (DoubleComplexVector)(OCX[10] * OCX[7]);
                    tmp2 = (exp_gl * (DoubleComplexVector)sData[T12] * (1.0 - (A * exp_neg2gl)));

                    for (int i = 0; i < NPoints; i++)
                    {
                        OCX[9][i] = new FloatComplex(tmp2[i].Real, tmp2[i].Imag);
                    }
                }
                else if (calMethod == MTEnum.CalMethod.OurMethod)
                {
                    DoubleComplexVector t11, t12, t21, t22;
                    t11 = (DoubleComplexVector)GetCalStandardModel("T11");
                    t12 = (DoubleComplexVector)GetCalStandardModel("T12");
                    t21 = (DoubleComplexVector)GetCalStandardModel("T21");
                    t22 = (DoubleComplexVector)GetCalStandardModel("T22");

                    DoubleComplexVector num_fwd = new DoubleComplexVector(NPoints);
                    DoubleComplexVector den_rev = new DoubleComplexVector(NPoints);
                    DoubleComplexVector C1p = new DoubleComplexVector(NPoints);
                    C1p = (t11 * t22) - (t21 * t12);
                    num_fwd = (DoubleComplexVector)(sData[T22] - OCX[6]);

                    A = (num_fwd * ((t22 * (DoubleComplexVector)OCX[7]) - 1.0)) + (t22 * (DoubleComplexVector)OCX[8]);
                    den_rev = (num_fwd * ((C1p * (DoubleComplexVector)OCX[7]) - t11)) + (C1p * (DoubleComplexVector)OCX[8]);

                    A = (A / den_rev);

                    for (int i = 0; i < NPoints; i++)
                    {
                        OCX[10][i] = new FloatComplex(A[i].Real, A[i].Imag);
                    }

                    A = (-t21) * ((DoubleComplexVector)sData[T12]) * ((DoubleComplexVector)OCX[8]);

                    A = (A / den_rev);

                    for (int i = 0; i < NPoints; i++)
                    {
                        OCX[9][i] = new FloatComplex(A[i].Real, A[i].Imag);
                    }
                }
            }

            // Isolation is copied for both directions.
            PerformIsolation();
        }

        /// <summary>
        /// Recomputes only the thru-derived terms from existing one-port terms; no Perform1PCal
        /// runs here. Without a characterized or S2P thru it always uses the flush-thru form,
        /// whatever calMethod is.
        /// </summary>
        public void Perform1P2PThruUpdate(MTEnum.CalType myModel)
        {
            DoubleVector phase = new DoubleVector(NPoints, 0.0);
            DoubleComplexVector tmp;
            DoubleComplexVector tmp1 = new DoubleComplexVector(NPoints), tmp2 = new DoubleComplexVector(NPoints);

            DoubleComplexVector exp_gl = new DoubleComplexVector(NPoints), exp_2gl = new DoubleComplexVector(NPoints);

            DoubleComplexVector exp_neg2gl = new DoubleComplexVector(NPoints);
            DoubleVector tmphase = new DoubleVector(NPoints);

            tmphase = TwoPidC * ThruLength * FreqAdj;
            //claculate the exp values
            exp_gl = new DoubleComplexVector(phase, tmphase);
            exp_gl = NMathFunctions.Exp(exp_gl);
            tmphase = 2.0 * tmphase;
            exp_2gl = new DoubleComplexVector(phase, tmphase);
            exp_2gl = NMathFunctions.Exp(exp_2gl);
            tmphase = -tmphase;
            exp_neg2gl = new DoubleComplexVector(phase, tmphase);
            exp_neg2gl = NMathFunctions.Exp(exp_neg2gl);

            //boolean to check the thru model type
            bool myThru = GetCalStandardModelComplexThru("T12");
            bool myS2P = UseS2PThruOn(MTEnum.CalPort.COM12);

            if (myModel == MTEnum.CalType.Port2_1Port)
            {
                if (myThru || myS2P)
                {
                    DoubleComplexVector t11, t12, t21, t22;
                    if (myS2P)
                    {
                        t11 = (DoubleComplexVector)GetCalStandardModel("T11");
                        t12 = (DoubleComplexVector)GetCalStandardModel("T12");
                        t21 = (DoubleComplexVector)GetCalStandardModel("T21");
                        t22 = (DoubleComplexVector)GetCalStandardModel("T22");
                    }
                    else
                    {
                        t11 = (DoubleComplexVector)GetCalStandardModel_S11("T12");
                        t12 = (DoubleComplexVector)GetCalStandardModel("T12");
                        t21 = (DoubleComplexVector)GetCalStandardModel("T12");
                        t22 = (DoubleComplexVector)GetCalStandardModel_S11("T12");
                    }

                    DoubleComplexVector num_fwd = new DoubleComplexVector(NPoints);
                    DoubleComplexVector den_rev = new DoubleComplexVector(NPoints);
                    DoubleComplexVector C1p = new DoubleComplexVector(NPoints);
                    C1p = (t11 * t22) - (t21 * t12);

                    num_fwd = (DoubleComplexVector)(sData[T11] - OCX[0]);

                    tmp1 = (num_fwd * ((t11 * (DoubleComplexVector)OCX[1]) - 1.0)) + (t11 * (DoubleComplexVector)OCX[2]);
                    den_rev = (num_fwd * ((C1p * (DoubleComplexVector)OCX[1]) - t22)) + (C1p * (DoubleComplexVector)OCX[2]);

                    tmp2 = (tmp1 / den_rev);

                    for (int i = 0; i < NPoints; i++)
                    {
                        OCX[4][i] = new FloatComplex(tmp2[i].Real, tmp2[i].Imag);
                    }

                    tmp1 = (-t12) * ((DoubleComplexVector)sData[T21]) * ((DoubleComplexVector)OCX[2]);

                    tmp2 = (tmp1 / den_rev);

                    for (int i = 0; i < NPoints; i++)
                    {
                        OCX[3][i] = new FloatComplex(tmp2[i].Real, tmp2[i].Imag);
                    }
                }
                else
                {
                    tmp1 = (DoubleComplexVector)(sData[T11] - OCX[0]);
                    tmp = tmp1 / (((DoubleComplexVector)OCX[2] + ((DoubleComplexVector)OCX[1] * tmp1)));
                    tmp2 = exp_2gl * tmp;
                    for (int i = 0; i < NPoints; i++)
                    {
                        OCX[4][i] = new FloatComplex(tmp2[i].Real, tmp2[i].Imag);
                    }

                    tmp1 = (DoubleComplexVector)(OCX[1] * OCX[4]);
                    tmp2 = (exp_gl * (DoubleComplexVector)sData[T21] * (1.0 - (tmp1 * exp_neg2gl)));

                    for (int i = 0; i < NPoints; i++)
                    {
                        OCX[3][i] = new FloatComplex(tmp2[i].Real, tmp2[i].Imag);
                    }
                }
            }
            else
            {
                if (myThru || myS2P)
                {
                    DoubleComplexVector t11, t12, t21, t22;
                    if (myS2P)
                    {
                        t11 = (DoubleComplexVector)GetCalStandardModel("T11");
                        t12 = (DoubleComplexVector)GetCalStandardModel("T12");
                        t21 = (DoubleComplexVector)GetCalStandardModel("T21");
                        t22 = (DoubleComplexVector)GetCalStandardModel("T22");
                    }
                    else
                    {
                        t11 = (DoubleComplexVector)GetCalStandardModel_S11("T12");
                        t12 = (DoubleComplexVector)GetCalStandardModel("T12");
                        t21 = (DoubleComplexVector)GetCalStandardModel("T12");
                        t22 = (DoubleComplexVector)GetCalStandardModel_S11("T12");
                    }
                    DoubleComplexVector num_fwd = new DoubleComplexVector(NPoints);
                    DoubleComplexVector den_rev = new DoubleComplexVector(NPoints);
                    DoubleComplexVector C1p = new DoubleComplexVector(NPoints);
                    C1p = (t11 * t22) - (t21 * t12);
                    num_fwd = (DoubleComplexVector)(sData[T22] - OCX[6]);

                    tmp1 = (num_fwd * ((t22 * (DoubleComplexVector)OCX[7]) - 1.0)) + (t22 * (DoubleComplexVector)OCX[8]);
                    den_rev = (num_fwd * ((C1p * (DoubleComplexVector)OCX[7]) - t11)) + (C1p * (DoubleComplexVector)OCX[8]);

                    tmp2 = (tmp1 / den_rev);

                    for (int i = 0; i < NPoints; i++)
                    {
                        OCX[10][i] = new FloatComplex(tmp2[i].Real, tmp2[i].Imag);
                    }

                    tmp1 = (-t21) * ((DoubleComplexVector)sData[T12]) * ((DoubleComplexVector)OCX[8]);

                    tmp2 = (tmp1 / den_rev);

                    for (int i = 0; i < NPoints; i++)
                    {
                        OCX[9][i] = new FloatComplex(tmp2[i].Real, tmp2[i].Imag);
                    }
                }
                else
                {
                    tmp1 = (DoubleComplexVector)(sData[T22] - OCX[6]);
                    tmp = tmp1 / ((DoubleComplexVector)OCX[8] + ((DoubleComplexVector)OCX[7] * tmp1));
                    tmp2 = exp_2gl * tmp;
                    for (int i = 0; i < NPoints; i++)
                    {
                        OCX[10][i] = new FloatComplex(tmp2[i].Real, tmp2[i].Imag);
                    }

                    tmp1 = (DoubleComplexVector)(OCX[10] * OCX[7]);
                    tmp2 = (exp_gl * (DoubleComplexVector)sData[T12] * (1.0 - (tmp1 * exp_neg2gl)));

                    for (int i = 0; i < NPoints; i++)
                    {
                        OCX[9][i] = new FloatComplex(tmp2[i].Real, tmp2[i].Imag);
                    }
                }
            }
        }

        /// <summary>
        /// Full two-port calibration. Both one-port solutions come first, then the four
        /// thru-derived terms, chosen by thru type and calMethod.
        /// </summary>
        protected virtual void Perform_12TCal()
        {
            DoubleVector phase = new DoubleVector(NPoints, 0.0);

            // Each port's one-port solve runs with its own mixer frequency adjustment. The port-1
            // adjustment is then restored for the thru formulas.
            AdjustFreqForMixerMode(1);
            Perform1PCal(1);
            AdjustFreqForMixerMode(2);
            Perform1PCal(2);

            AdjustFreqForMixerMode(1);

            //boolean to check the thru model type
            bool myThru = GetCalStandardModelComplexThru("T12");
            // SSst2, SSolt and MidRange share the flush/delay thru handling.
            bool myCompareMethod = calMethod == MTEnum.CalMethod.SSst2 || calMethod == MTEnum.CalMethod.SSolt || calMethod == MTEnum.CalMethod.MidRange;
            if (myCompareMethod && UseS2PThruOn(MTEnum.CalPort.COM12)) // S2P
            {
                // An S2P thru under those methods fills only the terms listed by
                // Load_Calc_Derive_Terms.
                List<MTEnum.ErrorTerms> NotDoneTerms = Load_Calc_Derive_Terms(CalPort);
                List<MTEnum.ErrorTerms> DoneTerms = new List<MTEnum.ErrorTerms>();
                DoCharacterizedThru(NotDoneTerms, DoneTerms);
            }
            else if (myThru) // S11 = S22
            {
                // Symmetric thru model: S11 and S22 come from T12's S11, and S12 and S21 from its
                // transmission.
                DoubleComplexVector t11, t12, t21, t22;

                t11 = (DoubleComplexVector)GetCalStandardModel_S11("T12");
                t12 = (DoubleComplexVector)GetCalStandardModel("T12");
                t21 = (DoubleComplexVector)GetCalStandardModel("T12");
                t22 = (DoubleComplexVector)GetCalStandardModel_S11("T12");

                DoubleComplexVector num_fwd = new DoubleComplexVector(NPoints);
                DoubleComplexVector tmp1 = new DoubleComplexVector(NPoints);
                DoubleComplexVector den_rev = new DoubleComplexVector(NPoints);
                DoubleComplexVector A = new DoubleComplexVector(NPoints);
                DoubleComplexVector C1p = new DoubleComplexVector(NPoints);
                C1p = (t11 * t22) - (t21 * t12);

                // The port-2 side is solved first (OCX[10], OCX[9]), then the port-1 side (OCX[4],
                // OCX[3]). Each side uses only its own one-port terms, so the order does not
                // change the results.
                num_fwd = (DoubleComplexVector)(sData[T22] - OCX[6]);

                tmp1 = (num_fwd * ((t22 * (DoubleComplexVector)OCX[7]) - 1.0)) + (t22 * (DoubleComplexVector)OCX[8]);
                den_rev = (num_fwd * ((C1p * (DoubleComplexVector)OCX[7]) - t11)) + (C1p * (DoubleComplexVector)OCX[8]);

                A = tmp1 / den_rev;

                for (int i = 0; i < NPoints; i++)
                {
                    OCX[10][i] = new FloatComplex(A[i].Real, A[i].Imag);
                }

                tmp1 = (-t21) * ((DoubleComplexVector)sData[T12]) * ((DoubleComplexVector)OCX[8]);

                A = (tmp1 / den_rev);

                for (int i = 0; i < NPoints; i++)
                {
                    OCX[9][i] = new FloatComplex(A[i].Real, A[i].Imag);
                }

                num_fwd = (DoubleComplexVector)(sData[T11] - OCX[0]);

                tmp1 = (num_fwd * ((t11 * (DoubleComplexVector)OCX[1]) - 1.0)) + (t11 * (DoubleComplexVector)OCX[2]);
                den_rev = (num_fwd * ((C1p * (DoubleComplexVector)OCX[1]) - t22)) + (C1p * (DoubleComplexVector)OCX[2]);

                A = tmp1 / den_rev;

                for (int i = 0; i < NPoints; i++)
                {
                    OCX[4][i] = new FloatComplex(A[i].Real, A[i].Imag);
                }

                tmp1 = (-t12) * ((DoubleComplexVector)sData[T21]) * ((DoubleComplexVector)OCX[2]);

                A = (tmp1 / den_rev);

                for (int i = 0; i < NPoints; i++)
                {
                    OCX[3][i] = new FloatComplex(A[i].Real, A[i].Imag);
                }
            }
            else if (myCompareMethod || UseTrueThru)
            {
                // Flush/delay thru: each side is a one-port-corrected thru reflection rotated by
                // e^{j2θ}, and each transmission removes θ and that side's match interaction.
                DoubleComplexVector tmp1 = new DoubleComplexVector(NPoints);
                DoubleComplexVector tmp = new DoubleComplexVector(NPoints);
                DoubleComplexVector tmp2 = new DoubleComplexVector(NPoints);
                DoubleVector tmphase = new DoubleVector(NPoints);

                tmphase = TwoPidC * ThruLength * FreqAdj;
                //claculate the exp values
                DoubleComplexVector exp_gl = new DoubleComplexVector(phase, tmphase);
                exp_gl = NMathFunctions.Exp(exp_gl);
                tmphase = 2.0 * tmphase;
                DoubleComplexVector exp_2gl = new DoubleComplexVector(phase, tmphase);
                exp_2gl = NMathFunctions.Exp(exp_2gl);
                tmphase = -tmphase;
                DoubleComplexVector exp_neg2gl = new DoubleComplexVector(phase, tmphase);
                exp_neg2gl = NMathFunctions.Exp(exp_neg2gl);

                tmp1 = (DoubleComplexVector)(sData[T22] - OCX[6]);
                tmp = tmp1 / ((DoubleComplexVector)OCX[8] + ((DoubleComplexVector)OCX[7] * tmp1));
                tmp2 = exp_2gl * tmp;
                for (int i = 0; i < NPoints; i++)
                {
                    OCX[10][i] = new FloatComplex(tmp2[i].Real, tmp2[i].Imag);
                }

                tmp1 = (DoubleComplexVector)(sData[T11] - OCX[0]);
                tmp = tmp1 / ((DoubleComplexVector)OCX[2] + ((DoubleComplexVector)OCX[1] * tmp1));
                tmp2 = exp_2gl * tmp;
                for (int i = 0; i < NPoints; i++)
                {
                    OCX[4][i] = new FloatComplex(tmp2[i].Real, tmp2[i].Imag);
                }

                tmp1 = (DoubleComplexVector)(OCX[1] * OCX[4]);
                tmp2 = (exp_gl * (DoubleComplexVector)sData[T21] * (1.0 - (tmp1 * exp_neg2gl)));

                for (int i = 0; i < NPoints; i++)
                {
                    OCX[3][i] = new FloatComplex(tmp2[i].Real, tmp2[i].Imag);
                }

                tmp1 = (DoubleComplexVector)(OCX[10] * OCX[7]);
                tmp2 = (exp_gl * (DoubleComplexVector)sData[T12] * (1.0 - (tmp1 * exp_neg2gl)));

                for (int i = 0; i < NPoints; i++)
                {
                    OCX[9][i] = new FloatComplex(tmp2[i].Real, tmp2[i].Imag);
                }

                // This branch also copies isolation from X21 and X12.
                PerformIsolation();
            }
            else if (calMethod == MTEnum.CalMethod.OurMethod)
            {
                // OurMethod uses all four stored thru models with the same formulas as the
                // symmetric case.
                DoubleComplexVector t11, t12, t21, t22;

                t11 = (DoubleComplexVector)GetCalStandardModel("T11");
                t12 = (DoubleComplexVector)GetCalStandardModel("T12");
                t21 = (DoubleComplexVector)GetCalStandardModel("T21");
                t22 = (DoubleComplexVector)GetCalStandardModel("T22");

                DoubleComplexVector num_fwd = new DoubleComplexVector(NPoints);
                DoubleComplexVector tmp1 = new DoubleComplexVector(NPoints);
                DoubleComplexVector den_rev = new DoubleComplexVector(NPoints);
                DoubleComplexVector A = new DoubleComplexVector(NPoints);
                DoubleComplexVector C1p = new DoubleComplexVector(NPoints);
                C1p = (t11 * t22) - (t21 * t12);

                num_fwd = (DoubleComplexVector)(sData[T22] - OCX[6]);

                tmp1 = (num_fwd * ((t22 * (DoubleComplexVector)OCX[7]) - 1.0)) + (t22 * (DoubleComplexVector)OCX[8]);
                den_rev = (num_fwd * ((C1p * (DoubleComplexVector)OCX[7]) - t11)) + (C1p * (DoubleComplexVector)OCX[8]);

                A = tmp1 / den_rev;

                for (int i = 0; i < NPoints; i++)
                {
                    OCX[10][i] = new FloatComplex(A[i].Real, A[i].Imag);
                }

                tmp1 = (-t21) * ((DoubleComplexVector)sData[T12]) * ((DoubleComplexVector)OCX[8]);

                A = (tmp1 / den_rev);

                for (int i = 0; i < NPoints; i++)
                {
                    OCX[9][i] = new FloatComplex(A[i].Real, A[i].Imag);
                }

                num_fwd = (DoubleComplexVector)(sData[T11] - OCX[0]);

                tmp1 = (num_fwd * ((t11 * (DoubleComplexVector)OCX[1]) - 1.0)) + (t11 * (DoubleComplexVector)OCX[2]);
                den_rev = (num_fwd * ((C1p * (DoubleComplexVector)OCX[1]) - t22)) + (C1p * (DoubleComplexVector)OCX[2]);

                A = tmp1 / den_rev;

                for (int i = 0; i < NPoints; i++)
                {
                    OCX[4][i] = new FloatComplex(A[i].Real, A[i].Imag);
                }

                tmp1 = (-t12) * ((DoubleComplexVector)sData[T21]) * ((DoubleComplexVector)OCX[2]);

                A = (tmp1 / den_rev);

                for (int i = 0; i < NPoints; i++)
                {
                    OCX[3][i] = new FloatComplex(A[i].Real, A[i].Imag);
                }
            }
        }

        /// <summary>
        /// Computes the four thru-derived terms from a characterized thru model. Each is written
        /// only if it is still listed in notDoneTerms, and it is then removed from that list. The
        /// two transmission terms are also added to doneTerms.
        /// </summary>
        protected void DoCharacterizedThru(List<MTEnum.ErrorTerms> notDoneTerms, List<MTEnum.ErrorTerms> doneTerms)
        {
            DoubleComplexVector t11 = null, t12 = null, t21 = null, t22 = null;
            DoubleComplexVector TNUM = new DoubleComplexVector(NPoints), NUM = new DoubleComplexVector(NPoints);
            DoubleComplexVector DEN = new DoubleComplexVector(NPoints);
            DoubleComplexVector ESAB_VECT = new DoubleComplexVector(NPoints);
            DoubleComplexVector C1p = new DoubleComplexVector(NPoints);

            bool B_TaskComplete = false;

            // The term identifiers map onto slots: ES22 to OCX[10], ES21Derived to OCX[9], EX to
            // OCX[4] and ETxx to OCX[3].
            MTEnum.ErrorTerms ERTERM = MTEnum.ErrorTerms.ES22;
            MTEnum.ErrorTerms ETERM = MTEnum.ErrorTerms.EX;
            MTEnum.ErrorTerms ES21TERM = MTEnum.ErrorTerms.ES21Derived;
            MTEnum.ErrorTerms ES12TERM = MTEnum.ErrorTerms.ETxx;

            t11 = (DoubleComplexVector)GetCalStandardModel("T11");
            t12 = (DoubleComplexVector)GetCalStandardModel("T12");
            t21 = (DoubleComplexVector)GetCalStandardModel("T21");
            t22 = (DoubleComplexVector)GetCalStandardModel("T22");

            C1p = (t11 * t22) - (t21 * t12);

            TNUM = (DoubleComplexVector)(sData[T22] - OCX[6]);

            NUM = (TNUM * ((t22 * (DoubleComplexVector)OCX[7]) - 1.0)) + (t22 * (DoubleComplexVector)OCX[8]);
            DEN = (TNUM * ((C1p * (DoubleComplexVector)OCX[7]) - t11)) + (C1p * (DoubleComplexVector)OCX[8]);

            ESAB_VECT = (NUM / DEN);

            // Terms missing from notDoneTerms are computed but not stored, so the caller controls
            // which slots change.
            B_TaskComplete = notDoneTerms.Contains(ERTERM);
            if (B_TaskComplete)
            {
                for (int i = 0; i < NPoints; i++)
                {
                    OCX[10][i] = new FloatComplex(ESAB_VECT[i].Real, ESAB_VECT[i].Imag);
                }

                notDoneTerms.Remove(ERTERM);
            }

            NUM = (-t21) * ((DoubleComplexVector)sData[T12]) * ((DoubleComplexVector)OCX[8]);

            ESAB_VECT = (NUM / DEN);

            B_TaskComplete = notDoneTerms.Contains(ES21TERM);
            if (B_TaskComplete)
            {
                for (int i = 0; i < NPoints; i++)
                {
                    OCX[9][i] = new FloatComplex(ESAB_VECT[i].Real, ESAB_VECT[i].Imag);
                }

                notDoneTerms.Remove(ES21TERM);
                doneTerms.Add(ES21TERM);
            }

            TNUM = (DoubleComplexVector)(sData[T11] - OCX[0]);

            NUM = (TNUM * ((t11 * (DoubleComplexVector)OCX[1]) - 1.0)) + (t11 * (DoubleComplexVector)OCX[2]);
            DEN = (TNUM * ((C1p * (DoubleComplexVector)OCX[1]) - t22)) + (C1p * (DoubleComplexVector)OCX[2]);

            ESAB_VECT = (NUM / DEN);

            B_TaskComplete = notDoneTerms.Contains(ETERM);
            if (B_TaskComplete)
            {
                for (int i = 0; i < NPoints; i++)
                {
                    OCX[4][i] = new FloatComplex(ESAB_VECT[i].Real, ESAB_VECT[i].Imag);
                }

                notDoneTerms.Remove(ETERM);
            }
            NUM = (-t12) * ((DoubleComplexVector)sData[T21]) * ((DoubleComplexVector)OCX[2]);

            ESAB_VECT = (NUM / DEN);

            B_TaskComplete = notDoneTerms.Contains(ES12TERM);
            if (B_TaskComplete)
            {
                for (int i = 0; i < NPoints; i++)
                {
                    OCX[3][i] = new FloatComplex(ESAB_VECT[i].Real, ESAB_VECT[i].Imag);
                }

                notDoneTerms.Remove(ES12TERM);
                doneTerms.Add(ES12TERM);
            }
        }

        /// <summary>
        /// Refreshes the thru-derived terms after a thru remeasurement. It picks the S2P path for
        /// CalPort, then the symmetric model (unless the method is Compare), then the Compare path,
        /// and otherwise the flush-thru form.
        /// </summary>
        protected void Perform_12T_ThruUpdate()
        {
            DoubleVector phase = new DoubleVector(NPoints, 0.0);

            //boolean to check the thru model type
            bool myThru = GetCalStandardModelComplexThru("T12");

            if (UseS2PThruOn(CalPort))
            {
                List<MTEnum.ErrorTerms> NotDoneTerms = Load_Calc_Derive_Terms(CalPort);
                List<MTEnum.ErrorTerms> DoneTerms = new List<MTEnum.ErrorTerms>();

                DoCharacterizedThru(NotDoneTerms, DoneTerms);
            }
            else if (myThru && calMethod != MTEnum.CalMethod.Compare) //s11 = s22
            {
                DoubleComplexVector t11, t12, t21, t22;

                t11 = (DoubleComplexVector)GetCalStandardModel_S11("T12");
                t12 = (DoubleComplexVector)GetCalStandardModel("T12");
                t21 = (DoubleComplexVector)GetCalStandardModel("T12");
                t22 = (DoubleComplexVector)GetCalStandardModel_S11("T12");

                DoubleComplexVector num_fwd = new DoubleComplexVector(NPoints);
                DoubleComplexVector den_rev = new DoubleComplexVector(NPoints);
                DoubleComplexVector C1p = new DoubleComplexVector(NPoints);
                DoubleComplexVector ESAB_VECT = new DoubleComplexVector(NPoints);
                C1p = (t11 * t22) - (t21 * t12);

                num_fwd = (DoubleComplexVector)(sData[T22] - OCX[6]);

                ESAB_VECT = (num_fwd * ((t22 * (DoubleComplexVector)OCX[7]) - 1.0)) + (t22 * (DoubleComplexVector)OCX[8]);
                den_rev = (num_fwd * ((C1p * (DoubleComplexVector)OCX[7]) - t11)) + (C1p * (DoubleComplexVector)OCX[8]);

                ESAB_VECT = (ESAB_VECT / den_rev);

                for (int i = 0; i < NPoints; i++)
                {
                    OCX[10][i] = new FloatComplex(ESAB_VECT[i].Real, ESAB_VECT[i].Imag);
                }

                ESAB_VECT = (-t21) * ((DoubleComplexVector)sData[T12]) * ((DoubleComplexVector)OCX[8]);

                ESAB_VECT = (ESAB_VECT / den_rev);

                for (int i = 0; i < NPoints; i++)
                {
                    OCX[9][i] = new FloatComplex(ESAB_VECT[i].Real, ESAB_VECT[i].Imag);
                }

                num_fwd = (DoubleComplexVector)(sData[T11] - OCX[0]);

                ESAB_VECT = (num_fwd * ((t11 * (DoubleComplexVector)OCX[1]) - 1.0)) + (t11 * (DoubleComplexVector)OCX[2]);
                den_rev = (num_fwd * ((C1p * (DoubleComplexVector)OCX[1]) - t22)) + (C1p * (DoubleComplexVector)OCX[2]);

                ESAB_VECT = (ESAB_VECT / den_rev);

                for (int i = 0; i < NPoints; i++)
                {
                    OCX[4][i] = new FloatComplex(ESAB_VECT[i].Real, ESAB_VECT[i].Imag);
                }

                ESAB_VECT = (-t12) * ((DoubleComplexVector)sData[T21]) * ((DoubleComplexVector)OCX[2]);

                ESAB_VECT = (ESAB_VECT / den_rev);

                for (int i = 0; i < NPoints; i++)
                {
                    OCX[3][i] = new FloatComplex(ESAB_VECT[i].Real, ESAB_VECT[i].Imag);
                }
            }
            else if (calMethod == MTEnum.CalMethod.Compare)
            {
                // The Compare method uses the ratio-based thru solution, which also re-derives the
                // thru length when it is zero.
                PerformThruCal_SOLR();
            }
            else
            {
                // The fallback uses the flush/delay thru formulas without isolation.
                DoubleComplexVector tmp;
                DoubleComplexVector tmp1 = new DoubleComplexVector(NPoints), tmp2 = new DoubleComplexVector(NPoints);
                DoubleComplexVector exp_gl = new DoubleComplexVector(NPoints), exp_2gl = new DoubleComplexVector(NPoints);

                DoubleComplexVector exp_neg2gl = new DoubleComplexVector(NPoints);
                DoubleVector tmphase = new DoubleVector(NPoints);

                tmphase = TwoPidC * ThruLength * FreqAdj;
                //claculate the exp values
                exp_gl = new DoubleComplexVector(phase, tmphase);
                exp_gl = NMathFunctions.Exp(exp_gl);
                tmphase = 2.0 * tmphase;
                exp_2gl = new DoubleComplexVector(phase, tmphase);
                exp_2gl = NMathFunctions.Exp(exp_2gl);
                tmphase = -tmphase;
                exp_neg2gl = new DoubleComplexVector(phase, tmphase);
                exp_neg2gl = NMathFunctions.Exp(exp_neg2gl);

                tmp1 = (DoubleComplexVector)(sData[T22] - OCX[6]);
                tmp = tmp1 / ((DoubleComplexVector)OCX[8] + ((DoubleComplexVector)OCX[7] * tmp1));
                tmp2 = exp_2gl * tmp;
                for (int i = 0; i < NPoints; i++)
                {
                    OCX[10][i] = new FloatComplex(tmp2[i].Real, tmp2[i].Imag);
                }

                tmp1 = (DoubleComplexVector)(sData[T11] - OCX[0]);
                tmp = tmp1 / ((DoubleComplexVector)OCX[2] + ((DoubleComplexVector)OCX[1] * tmp1));

                tmp2 = exp_2gl * tmp;
                for (int i = 0; i < NPoints; i++)
                {
                    OCX[4][i] = new FloatComplex(tmp2[i].Real, tmp2[i].Imag);
                }

                tmp1 = (DoubleComplexVector)(OCX[1] * OCX[4]);
                tmp2 = (exp_gl * (DoubleComplexVector)sData[T21] * (1.0 - (tmp1 * exp_neg2gl)));

                for (int i = 0; i < NPoints; i++)
                {
                    OCX[3][i] = new FloatComplex(tmp2[i].Real, tmp2[i].Imag);
                }

                tmp1 = (DoubleComplexVector)(OCX[10] * OCX[7]);
                tmp2 = (exp_gl * (DoubleComplexVector)sData[T12] * (1.0 - (tmp1 * exp_neg2gl)));

                for (int i = 0; i < NPoints; i++)
                {
                    OCX[9][i] = new FloatComplex(tmp2[i].Real, tmp2[i].Imag);
                }
            }
        }

        /// <summary>
        /// Copies X21 into OCX[5] and X12 into OCX[11], converting each point to float.
        /// </summary>
        protected void PerformIsolation()
        {
            DoubleComplexVector tmp = (DoubleComplexVector)DataOut("X21");
            DoubleComplexVector tmp2 = (DoubleComplexVector)DataOut("X12");
            for (int i = 0; i < NPoints; i++)
            {
                OCX[5][i] = new FloatComplex(tmp[i].Real, tmp[i].Imag);
                OCX[11][i] = new FloatComplex(tmp2[i].Real, tmp2[i].Imag);
            }
        }
        #endregion
        #region Cal Types
        /// <summary>
        /// Factory calibration order: frequency adjustment, thru length, both transmission terms,
        /// then both one-port solutions. After that the terms go to the factory store and MT store,
        /// and spline functions are built.
        /// </summary>
        public override void PerformFactoryCal()
        {
            // The frequency adjustment must run before ThruLength is used, because θ is built from
            // FreqAdj.
            AdjustFreqNow();
            ThruLength = GetCalStandardModelParam("T12", "LENGTH");
            PerformTransFreqCal(MTEnum.CalType.Port1Only);
            PerformTransFreqCal(MTEnum.CalType.Port2Only);
            Perform1PCal(1);
            Perform1PCal(2);
            copyOCXtoMTFactory();
            copyOCXtoMT();
            setupSplineFunctions();
        }

        /// <summary>
        /// Adjusts the frequencies for the reference plane and updates the thru terms
        /// </summary>
        public override void PerformHybridCal()
        {
            // Re-derives the adjusted frequencies from the channel's reference-plane line type. It
            // then updates only the thru terms, and only for ThruReflect.
            AdjustFreqNow();
            if (this.ChannelAccessPoint != null)
            {
                List<double> freqList;
                freqList = new List<double>(NPoints);

                // Builds this channel's frequencies through FrequencyIndexes, as the
                // ordinary-sweep init does.
                for (int index = 0; index < NPoints; index++)
                {
                    freqList.Add(ChannelAccessPoint.FrequencyList[ChannelAccessPoint.FrequencyIndexes[index]]);
                }

                IReferencePlane refplane = ChannelAccessPoint.ReferencePlane;
                MTEnum.LineType line = refplane.LineType;
                // Microstrip and waveguide parameters are passed in before adjusting. Other line
                // types leave m_FreqAdjusted unchanged.
                if (line == MTEnum.LineType.MicroStrip)
                {
                    MicroStripDataIn(MTEnum.LineTypeParameters.EffectiveDielectric, refplane.MicroStripParams.EffectiveDielectric);
                    MicroStripDataIn(MTEnum.LineTypeParameters.StripWidth, refplane.MicroStripParams.StripWidth);
                    MicroStripDataIn(MTEnum.LineTypeParameters.SubstrateDielectric, refplane.MicroStripParams.SubstrateDielectric);
                    MicroStripDataIn(MTEnum.LineTypeParameters.SubstrateThickness, refplane.MicroStripParams.SubstrateThickness);
                    MicroStripDataIn(MTEnum.LineTypeParameters.Impedance, refplane.MicroStripParams.Impedance);

                    adjustMSFreq(freqList);
                    for (int index = 0; index < NPoints; index++)
                    {
                        // Overwrites m_FreqAdjusted point by point with the adjusted list, so it
                        // must hold at least NPoints entries.
                        m_FreqAdjusted[index] = freqList[index];
                    }
                }
                else if (line == MTEnum.LineType.WaveGuide)
                {

                    WaveGuideDataIn(MTEnum.LineTypeParameters.Dielectric, refplane.WaveGuideParams.Dielectric);
                    WaveGuideDataIn(MTEnum.LineTypeParameters.CutOffFrequency, refplane.WaveGuideParams.CutOffFrequency);

                    adjustWGFreq(freqList);
                    for (int index = 0; index < NPoints; index++)
                    {
                        m_FreqAdjusted[index] = freqList[index];
                    }
                }
            }
            ThruLength = GetCalStandardModelParam("T12", "LENGTH");

            // Other error models keep their existing thru terms, and copyOCXtoMT still runs.
            if (ErrorModel == MTEnum.CalType.ThruReflect)
            {
                Perform_12T_ThruUpdate();
            }
            copyOCXtoMT();
        }

        /// <summary>
        /// Always called upon to perform our cal, not a start or anything else
        /// </summary>
        public override void PerformCal()
        {
            // Entry point for a normal calibration: adjust frequencies, load the thru length, run
            // the routines for ErrorModel, and publish the terms.
            AdjustFreqNow();

            ThruLength = GetCalStandardModelParam("T12", "LENGTH");

            switch (ErrorModel)
            {
                case MTEnum.CalType.ThruReflect:
                    // Compare set globally or for the COM12 pair selects the ratio-based thru
                    // solution.
                    if (calMethod == MTEnum.CalMethod.Compare || PortCalMethod[MTEnum.CalPort.COM12] == MTEnum.CalMethod.Compare)
                    {
                        Perform_12TCal_SOLR();
                    }
                    else
                    {
                        Perform_12TCal();
                    }
                    break;
                // Solves only the port named by CalPort. Other CalPort values leave the terms
                // unchanged.
                case MTEnum.CalType.Port1_1Port:
                    if (CalPort == MTEnum.CalPort.COM1)
                    {
                        AdjustFreqForMixerMode(1);
                        Perform1PCal(1);
                    }
                    else if (CalPort == MTEnum.CalPort.COM2)
                    {
                        AdjustFreqForMixerMode(2);
                        Perform1PCal(2);
                    }
                    break;
                // Both ports are solved independently, each with its own mixer frequency
                // adjustment.
                case MTEnum.CalType.SparamGainComp:
                    AdjustFreqForMixerMode(1);
                    Perform1PCal(1);
                    AdjustFreqForMixerMode(2);
                    Perform1PCal(2);
                    break;
                case MTEnum.CalType.Port1Only:
                    AdjustFreqForMixerMode(1);
                    PerformTransFreqCal(MTEnum.CalType.Port1Only);
                    break;
                case MTEnum.CalType.Port2Only:
                    AdjustFreqForMixerMode(2);
                    PerformTransFreqCal(MTEnum.CalType.Port2Only);
                    break;
                case MTEnum.CalType.Port2_1Port:
                    AdjustFreqForMixerMode(1);
                    Perform1P2PCal(MTEnum.CalType.Port2_1Port);
                    break;
                case MTEnum.CalType.Port1_2Port:
                    AdjustFreqForMixerMode(2);
                    Perform1P2PCal(MTEnum.CalType.Port1_2Port);
                    break;
                // Each port's transmission term is computed after that port's frequency
                // adjustment.
                case MTEnum.CalType.TransFreq:

                    AdjustFreqForMixerMode(1);
                    PerformTransFreqCal(MTEnum.CalType.Port1Only);
                    AdjustFreqForMixerMode(2);    
                    PerformTransFreqCal(MTEnum.CalType.Port2Only);
                    break;
                case MTEnum.CalType.FactoryResponse:
                    if (CalPort == MTEnum.CalPort.COM1)
                    {
                        AdjustFreqForMixerMode(1);
                        Perform1PResponseCal(1);
                    }
                    else if (CalPort == MTEnum.CalPort.COM2)
                    {
                        AdjustFreqForMixerMode(2);
                        Perform1PResponseCal(2);
                    }
                    break;
                // Response tracking for both ports, with no directivity or match solve.
                case MTEnum.CalType.POWERCHECK:
                    AdjustFreqForMixerMode(1);
                    Perform1PResponseCal(1);
                    AdjustFreqForMixerMode(2);
                    Perform1PResponseCal(2);
                    break;
            }
            // Runs for every ErrorModel, including ones with no case above, which publishes the
            // terms unchanged.
            copyOCXtoMT();
        }

        /// <summary>
        /// Returns Pass or Fail from the assurance check that matches ErrorModel. Models without a
        /// case pass.
        /// </summary>
        public override MTEnum.CalStatus PerformAssurance()
        {
            MTEnum.CalStatus returnStatus = MTEnum.CalStatus.Pass;
            MTEnum.CalStatus returnStatus_p1 = MTEnum.CalStatus.Pass;
            MTEnum.CalStatus returnStatus_p2 = MTEnum.CalStatus.Pass;
            // OurMethod skips assurance and always passes.
            if (calMethod == MTEnum.CalMethod.OurMethod)
            {
                return returnStatus;
            }
            switch (ErrorModel)
            {
                case MTEnum.CalType.ThruReflect:
                    returnStatus = Perform_12TAssurance();
                    break;
                case MTEnum.CalType.Port1_1Port:
                    if (CalPort == MTEnum.CalPort.COM1)
                    {
                        returnStatus = Perform1PAssurance(1);
                    }
                    else if (CalPort == MTEnum.CalPort.COM2)
                    {
                        returnStatus = Perform1PAssurance(2);
                    }
                    break;
                // The combined result passes only if both ports pass.
                case MTEnum.CalType.SparamGainComp:
                    returnStatus_p1 = Perform1PAssurance(1);
                    returnStatus_p2 = Perform1PAssurance(2);

                    if (returnStatus_p1 == MTEnum.CalStatus.Pass && returnStatus_p2 == MTEnum.CalStatus.Pass)
                    {
                        returnStatus = MTEnum.CalStatus.Pass;
                    }
                    else
                    {
                        returnStatus = MTEnum.CalStatus.Fail;
                    }
                    break;
                case MTEnum.CalType.Port2_1Port:
                    returnStatus = Perform1PAssurance(1);
                    break;
                case MTEnum.CalType.Port1_2Port:
                    returnStatus = Perform1PAssurance(2);
                    break;
            }
            return returnStatus;
        }

        /// <summary>
        /// Assurance for one-path two-port models. It corrects the four measured assurance
        /// receivers and counts points where a corrected reflection or transmission magnitude
        /// leaves its tolerance window. Fewer than two failures (or more when NPoints is large)
        /// pass.
        /// </summary>
        protected virtual MTEnum.CalStatus Perform1P2PAssurance(MTEnum.CalType calType)
        {
            MTEnum.CalStatus returnStatus = MTEnum.CalStatus.Pass;
            List<double> a1 = new List<double>(), b1 = new List<double>(), a2 = new List<double>(), b2 = new List<double>();
            double myFactor = getMyFactor();

            if (calType == MTEnum.CalType.Port2_1Port)
            {
                //standard and measured E11, E21, E22, E12
                DoubleComplexVector E11, E21, E22, E12;
                FloatComplexVector E11RC, E21RC, E22RC, E12RC;
                E11 = getAssuranceStandard(MTEnum.ResponseEnum.Receiver1, ErrorModel, calMethod);
                E21 = getAssuranceStandard(MTEnum.ResponseEnum.Receiver2, ErrorModel, calMethod);
                E22 = getAssuranceStandard(MTEnum.ResponseEnum.Receiver3, ErrorModel, calMethod);
                E12 = getAssuranceStandard(MTEnum.ResponseEnum.Receiver4, ErrorModel, calMethod);

                E11RC = getAssuranceMeasured(MTEnum.ResponseEnum.Receiver1, ErrorModel, calMethod);
                E21RC = getAssuranceMeasured(MTEnum.ResponseEnum.Receiver2, ErrorModel, calMethod);
                E22RC = getAssuranceMeasured(MTEnum.ResponseEnum.Receiver3, ErrorModel, calMethod);
                E12RC = getAssuranceMeasured(MTEnum.ResponseEnum.Receiver4, ErrorModel, calMethod);

                // The second and third receivers go in as S12R and S21R, in that order, before
                // DJCorrection.
                DataIn("S11R", E11RC);
                DataIn("S12R", E21RC);
                DataIn("S21R", E22RC);
                DataIn("S22R", E12RC);

                // DJCorrection applies the current error terms, and the corrected data is read
                // back as S11C through S22C.
                DJCorrection();
                FloatComplexVector E11C, E12C, E21C, E22C;
                E11C = DataOut("S11C");
                E12C = DataOut("S12C");
                E21C = DataOut("S21C");
                E22C = DataOut("S22C");

                double errorNFA = 0.015, paramNFA = 0.02, t = 0.3, g = 1.1, beta = (1 - .01), residual = 0.01;
                int errCount = 0;
                double mag_sr, mag_ss, mag_sd, mag_st, mag_dr, mag_ds, mag_sdr, mag_sds, mag_dds, mag_smax_comp, mag_smax, mag_smin;
                double mag_dmax_comp;
                //do S11
                for (int x = 0; x < NPoints; x++)
                {

                    mag_sr = NMathFunctions.Abs(E11[x]);
                    mag_ss = NMathFunctions.Abs(E21[x]);
                    mag_sd = NMathFunctions.Abs(E22[x]);
                    mag_st = NMathFunctions.Abs(E12[x]);
                    mag_dr = NMathFunctions.Abs(E11C[x]);
                    mag_ds = NMathFunctions.Abs(E21C[x]);
                    // Reflection limit: the standard magnitude plus a transmission-coupling term
                    // through t, scaled by β and by 1/(1 − paramNFA·x), plus the fixed offsets.
                    // The window is that magnitude ± myFactor times the excess.
                    mag_sdr = mag_sr + ((t * mag_ss * mag_sd) / (1 - (t * mag_st)));
                    mag_sds = 1 - (paramNFA * mag_sdr);
                    mag_dds = (g / (1 - (t * mag_st)));
                    mag_smax_comp = -mag_sr + Math.Abs(errorNFA + (mag_sdr / mag_sds) * beta + residual * mag_sr);
                    mag_smax = mag_sr + (myFactor * mag_smax_comp);
                    mag_smin = mag_sr - (myFactor * mag_smax_comp);
                    a1.Add(myFactor * mag_smax_comp);
                    if (mag_dr > mag_smax || mag_dr < mag_smin)
                        errCount++;

                    mag_sdr = mag_sd * mag_dds;
                    mag_dmax_comp = -mag_sd + Math.Abs(errorNFA + (mag_sdr / mag_sds) * beta + residual * mag_sd);
                    mag_smax = mag_sd + (myFactor * mag_dmax_comp);
                    mag_smin = mag_sd - (myFactor * mag_dmax_comp);
                    b1.Add(myFactor * mag_dmax_comp);
                    if (mag_ds > mag_smax || mag_ds < mag_smin)
                        errCount++;
                }
                writeDouble("eps11", a1);
                writeDouble("eps21", b1);

                // With NPoints < 10000 the limit is 1, so two out-of-window points fail. With
                // 25000 points the limit is 1 + 3·2 = 7.
                if (errCount > 1 + 3 * Math.Floor(NPoints/ 10000.0))
                    returnStatus = MTEnum.CalStatus.Fail;
            }
            else if (calType == MTEnum.CalType.Port1_2Port)
            {
                DoubleComplexVector E11, E21, E22, E12;
                FloatComplexVector E11RC, E21RC, E22RC, E12RC;
                E11 = getAssuranceStandard(MTEnum.ResponseEnum.Receiver1, ErrorModel, calMethod);
                E21 = getAssuranceStandard(MTEnum.ResponseEnum.Receiver2, ErrorModel, calMethod);
                E22 = getAssuranceStandard(MTEnum.ResponseEnum.Receiver3, ErrorModel, calMethod);
                E12 = getAssuranceStandard(MTEnum.ResponseEnum.Receiver4, ErrorModel, calMethod);

                E11RC = getAssuranceMeasured(MTEnum.ResponseEnum.Receiver1, ErrorModel, calMethod);
                E21RC = getAssuranceMeasured(MTEnum.ResponseEnum.Receiver2, ErrorModel, calMethod);
                E22RC = getAssuranceMeasured(MTEnum.ResponseEnum.Receiver3, ErrorModel, calMethod);
                E12RC = getAssuranceMeasured(MTEnum.ResponseEnum.Receiver4, ErrorModel, calMethod);


                DataIn("S11R", E11RC);
                DataIn("S12R", E21RC);
                DataIn("S21R", E22RC);
                DataIn("S22R", E12RC);

                DJCorrection();


                FloatComplexVector E11C, E12C, E21C, E22C;
                E11C = DataOut("S11C");
                E12C = DataOut("S12C");
                E21C = DataOut("S21C");
                E22C = DataOut("S22C");


                double errorNFA = 0.015, paramNFA = 0.02, t = 0.3, g = 1.1, beta = (1 - .01), residual = 0.01;
                int errCount = 0;
                double mag_sr, mag_ss, mag_sd, mag_st, mag_dr, mag_ds, mag_sdr, mag_sds, mag_dds, mag_smax_comp, mag_smax, mag_smin;
                double mag_dmax_comp;
                //do S22
                for (int x = 0; x < NPoints; x++)
                {

                    mag_sr = NMathFunctions.Abs(E11[x]);
                    mag_ss = NMathFunctions.Abs(E21[x]);
                    mag_sd = NMathFunctions.Abs(E22[x]);
                    mag_st = NMathFunctions.Abs(E12[x]);
                    mag_dr = NMathFunctions.Abs(E12C[x]);
                    mag_ds = NMathFunctions.Abs(E22C[x]);
                    // For the Port1_2Port direction the roles swap: the fourth standard is the
                    // reflection reference and the second the transmission reference.
                    mag_sdr = mag_st + ((t * mag_ss * mag_sd) / (1 - (t * mag_sr)));
                    mag_sds = 1 - (paramNFA * mag_sdr);
                    mag_dds = (g / (1 - (t * mag_sr)));
                    mag_smax_comp = -mag_st + Math.Abs(errorNFA + (mag_sdr / mag_sds) * beta + residual * mag_st);
                    mag_smax = mag_st + (myFactor * mag_smax_comp);
                    mag_smin = mag_st - (myFactor * mag_smax_comp);
                    b2.Add(myFactor * mag_smax_comp);
                    if (mag_ds > mag_smax || mag_ds < mag_smin)
                        errCount++;

                    mag_sdr = mag_ss * mag_dds;
                    mag_dmax_comp = -mag_ss + Math.Abs(errorNFA + (mag_sdr / mag_sds) * beta + residual * mag_ss);
                    mag_smax = mag_ss + (myFactor * mag_dmax_comp);
                    mag_smin = mag_ss - (myFactor * mag_dmax_comp);
                    a2.Add(myFactor * mag_dmax_comp);
                    if (mag_dr > mag_smax || mag_dr < mag_smin)
                        errCount++;
                }
                writeDouble("eps12", a2);
                writeDouble("eps22", b2);

                if (errCount > 1 + 3 * Math.Floor(NPoints/ 10000.0))
                    returnStatus = MTEnum.CalStatus.Fail;
            }
            return returnStatus;
        }

        /// <summary>
        /// Corrects the port's assurance measurement and counts points whose corrected reflection
        /// magnitude leaves the window around the standard. Port 1 uses Receiver1 and S11; port 2
        /// uses Receiver4 and S22.
        /// </summary>
        protected virtual MTEnum.CalStatus Perform1PAssurance(int myPort)
        {
            MTEnum.CalStatus returnStatus = MTEnum.CalStatus.Pass;
            List<double> a1 = new List<double>(), a2 = new List<double>();
            int errorCount = 0;
            double myFactor = getMyFactor();

            if (myPort == 1)
            {
                DoubleComplexVector standard;
                standard = getAssuranceStandard(MTEnum.ResponseEnum.Receiver1, ErrorModel, calMethod);

                FloatComplexVector measured;
                measured = getAssuranceMeasured(MTEnum.ResponseEnum.Receiver1, ErrorModel, calMethod);

                DataIn("S11R", measured);
                DJCorrection();

                FloatComplexVector myVector;
                myVector = DataOut("S11C");

                double errorNFA = 0.015, paramNFA = 0.02, beta = (1 - .01), residual = 0.01, residual2 = 0.002;
                double mag_sr, mag_sd, mag_smax_comp, mag_smax, mag_smin;

                for (int x = 0; x < NPoints; x++)
                {

                    mag_sr = NMathFunctions.Abs(standard[x]);
                    mag_sd = NMathFunctions.Abs(myVector[x]);

                    // For example, with |standard| = 0.5: 0.5·0.99/(1 − 0.01) = 0.5, plus 0.015 +
                    // 0.005 + 0.002 gives 0.522, so the excess is 0.022. With myFactor 2 the
                    // window is 0.456 to 0.544.
                    mag_smax_comp = -mag_sr + Math.Abs(errorNFA + (mag_sr * beta) / (1 - paramNFA * mag_sr) + residual * mag_sr + residual2);
                    mag_smax = mag_sr + (myFactor * mag_smax_comp);
                    mag_smin = mag_sr - (myFactor * mag_smax_comp);
                    a1.Add(myFactor * mag_smax_comp);
                    if (mag_sd > mag_smax || mag_sd < mag_smin)
                        errorCount++;
                }
                writeDouble("eps11", a1);

                // Passes with at most one failing point below 10000 points, with three more
                // allowed per further 10000.
                if (errorCount > 1 + 3 * Math.Floor(NPoints / 10000.0))
                    returnStatus = MTEnum.CalStatus.Fail;
            }
            else if (myPort == 2)
            {
                DoubleComplexVector standard;
                standard = getAssuranceStandard(MTEnum.ResponseEnum.Receiver4, ErrorModel, calMethod);

                FloatComplexVector measured;
                measured = getAssuranceMeasured(MTEnum.ResponseEnum.Receiver4, ErrorModel, calMethod);

                DataIn("S22R", measured);
                DJCorrection();

                FloatComplexVector myVector;
                myVector = DataOut("S22C");

                double errorNFA = 0.015, paramNFA = 0.02, beta = (1 - .01), residual = 0.01, residual2 = 0.002;
                double mag_sr, mag_sd, mag_smax_comp, mag_smax, mag_smin;

                for (int x = 0; x < NPoints; x++)
                {

                    mag_sr = NMathFunctions.Abs(standard[x]);
                    mag_sd = NMathFunctions.Abs(myVector[x]);

                    mag_smax_comp = -mag_sr + Math.Abs(errorNFA + (mag_sr * beta) / (1 - paramNFA * mag_sr) + residual * mag_sr + residual2);
                    mag_smax = mag_sr + (myFactor * mag_smax_comp);
                    mag_smin = mag_sr - (myFactor * mag_smax_comp);
                    a2.Add(myFactor * mag_smax_comp);
                    if (mag_sd > mag_smax || mag_sd < mag_smin)
                        errorCount++;
                }
                writeDouble("eps22", a2);

                if (errorCount > 1 + 3 * Math.Floor(NPoints / 10000.0))
                    returnStatus = MTEnum.CalStatus.Fail;
            }
            return returnStatus;
        }

        /// <summary>
        /// Full two-port assurance: corrects all four measured assurance receivers and checks S11,
        /// S21, S22 and S12 magnitudes at every point against windows built from the standards. It
        /// logs each failure and passes when the count stays within varLimit.
        /// </summary>
        protected virtual MTEnum.CalStatus Perform_12TAssurance()
        {
            MTEnum.CalStatus returnStatus = MTEnum.CalStatus.Pass;

            DoubleComplexVector E11s, E12s, E21s, E22s;
            E11s = getAssuranceStandard(MTEnum.ResponseEnum.Receiver1, ErrorModel, calMethod);
            E12s = getAssuranceStandard(MTEnum.ResponseEnum.Receiver2, ErrorModel, calMethod);
            E21s = getAssuranceStandard(MTEnum.ResponseEnum.Receiver3, ErrorModel, calMethod);
            E22s = getAssuranceStandard(MTEnum.ResponseEnum.Receiver4, ErrorModel, calMethod);
            // The standards, raw measurements and corrected results are written out through
            // writeStandard.
            writeStandard("Assurc11",E11s);
            writeStandard("Assurc12", E12s);
            writeStandard("Assurc21", E21s);
            writeStandard("Assurc22", E22s);
            FloatComplexVector E11m, E12m, E21m, E22m;
            E11m = getAssuranceMeasured(MTEnum.ResponseEnum.Receiver1, ErrorModel, calMethod);
            E12m = getAssuranceMeasured(MTEnum.ResponseEnum.Receiver2, ErrorModel, calMethod);
            E21m = getAssuranceMeasured(MTEnum.ResponseEnum.Receiver3, ErrorModel, calMethod);
            E22m = getAssuranceMeasured(MTEnum.ResponseEnum.Receiver4, ErrorModel, calMethod);

            DataIn("S11R", E11m);
            DataIn("S12R", E12m);
            DataIn("S21R", E21m);
            DataIn("S22R", E22m);
            writeStandard("Assurt11", E11m);
            writeStandard("Assurt12", E12m);
            writeStandard("Assurt21", E21m);
            writeStandard("Assurt22", E22m);
            DJCorrection();

            FloatComplexVector E11c, E12c, E21c, E22c;
            E11c = DataOut("S11C");
            E12c = DataOut("S12C");
            E21c = DataOut("S21C");
            E22c = DataOut("S22C");
            writeStandard("Assurt11c", E11c);
            writeStandard("Assurt12c", E12c);
            writeStandard("Assurt21c", E21c);
            writeStandard("Assurt22c", E22c);

            double errorNFA = 0.015, paramNFA = 0.02, residual = 0.01, t = 0.01, g = 0.99, beta = (1 - .01), residual2 = 0.002;
            double myFactor = getMyFactor();
            int errCount = 0;
            List<string> failedValues = new List<string>();
            List<double> a1 = new List<double>();
            List<double> a2 = new List<double>();
            List<double> a3 = new List<double>();
            List<double> a4 = new List<double>();
            double mag_s11, mag_s12, mag_s21, mag_s22, mag_c11, mag_c12, mag_c21, mag_c22;
            double mag_sdr, mag_sds, mag_sds2, mag_smax_comp, mag_smax, mag_smin, mag_dmax_comp;
            for (int x = 0; x < NPoints; x++)
            {

                mag_s11 = NMathFunctions.Abs(E11s[x]);
                mag_s12 = NMathFunctions.Abs(E12s[x]);
                mag_s21 = NMathFunctions.Abs(E21s[x]);
                mag_s22 = NMathFunctions.Abs(E22s[x]);
                mag_c11 = NMathFunctions.Abs(E11c[x]);
                mag_c12 = NMathFunctions.Abs(E12c[x]);
                mag_c21 = NMathFunctions.Abs(E21c[x]);
                mag_c22 = NMathFunctions.Abs(E22c[x]);

                //do S11
                mag_sdr = mag_s11 + ((t * mag_s12 * mag_s21) / (1 - (t * mag_s22)));
                // For example, with |s11| = |s22| = 0 and |s12| = |s21| = 1: sdr = 0.01 and sds =
                // 0.9998, so the excess is 0.015 + 0.0099 + 0.002 = 0.0269, giving ±0.0538 around
                // 0 with myFactor 2.
                mag_sds = 1 - (paramNFA * mag_sdr);
                mag_smax_comp = -mag_s11 + Math.Abs(errorNFA + (mag_sdr / mag_sds) * beta + residual * mag_s11 + residual2);
                mag_smax = mag_s11 +  (myFactor * mag_smax_comp);
                mag_smin = mag_s11 -  (myFactor * mag_smax_comp);
                a1.Add(myFactor * mag_smax_comp);
                if(mag_c11 > mag_smax ||
                    mag_c11 < mag_smin)
                {
                    errCount++;
                    failedValues.Add("E11 Failed, index: " + x.ToString(CultureInfo.InvariantCulture) + " smax/smin: " + mag_smax.ToString(CultureInfo.InvariantCulture) + "/" + mag_smin.ToString(CultureInfo.InvariantCulture));
                }

                //do S21
                mag_sdr = mag_s21 * (g / (1 - (t * mag_s22)));
                // S21 reuses the S11 denominator mag_sds. In the same example, sdr = 0.99, so the
                // excess is about 0.0053 and the window is 1 ± 0.0106.
                mag_dmax_comp = -mag_s21 + Math.Abs(errorNFA + (mag_sdr / mag_sds) * beta + residual * mag_s21);
                mag_smax = mag_s21 +  (myFactor * mag_dmax_comp);
                mag_smin = mag_s21 -  (myFactor * mag_dmax_comp);
                a3.Add(myFactor * mag_dmax_comp);
                if (mag_c21 > mag_smax ||
                    mag_c21 < mag_smin)
                {
                    errCount++;
                    failedValues.Add("E21 Failed, index: " + x.ToString(CultureInfo.InvariantCulture) + " smax/smin: " + mag_smax.ToString(CultureInfo.InvariantCulture) + "/" + mag_smin.ToString(CultureInfo.InvariantCulture));
                }

                //do S22
                mag_sdr = mag_s22 + ((t * mag_s12 * mag_s21) / (1 - (t * mag_s11)));
                // The S22 and S12 checks use their own denominator mag_sds2, built from the S22
                // limit.
                mag_sds2 = 1 - (paramNFA * mag_sdr);
                mag_smax_comp = -mag_s22 + Math.Abs(errorNFA + (mag_sdr / mag_sds2) * beta + residual * mag_s22 + residual2);
                mag_smax = mag_s22 +  (myFactor * mag_smax_comp);
                mag_smin = mag_s22 -  (myFactor * mag_smax_comp);
                a4.Add(myFactor * mag_smax_comp);
                if (mag_c22 > mag_smax ||
                    mag_c22 < mag_smin)
                {
                    errCount++;
                    failedValues.Add("E22 Failed, index: " + x.ToString(CultureInfo.InvariantCulture) + " smax/smin: " + mag_smax.ToString(CultureInfo.InvariantCulture) + "/" + mag_smin.ToString(CultureInfo.InvariantCulture));
                }

                //do S12
                mag_sdr = mag_s12 * (g / (1 - (t * mag_s11)));
                mag_dmax_comp = -mag_s12 + Math.Abs(errorNFA + (mag_sdr / mag_sds2) * beta + residual * mag_s12);
                mag_smax = mag_s12 +  (myFactor * mag_dmax_comp);
                mag_smin = mag_s12 -  (myFactor * mag_dmax_comp);
                a2.Add(myFactor * mag_dmax_comp);
                if (mag_c12 > mag_smax ||
                    mag_c12 < mag_smin)
                {
                    errCount++;
                    failedValues.Add("E12 Failed, index: " + x.ToString(CultureInfo.InvariantCulture) + " smax/smin: " + mag_smax.ToString(CultureInfo.InvariantCulture) + "/" + mag_smin.ToString(CultureInfo.InvariantCulture));
                }
            }
            writeDouble("eps11", a1);
            writeDouble("eps12", a2);
            writeDouble("eps21", a3);
            writeDouble("eps22", a4);

            // The same limit as the other assurance routines: 1 plus 3 for each whole 10000
            // points.
            int varLimit = 1 + (int)(3 * Math.Floor(NPoints / 10000.0));
            // The failure log is written before the pass/fail decision, whatever the outcome.
            PrintAssuranceResult("AssuranceResult", failedValues, errCount);
            if (errCount > varLimit)
                returnStatus = MTEnum.CalStatus.Fail;

            return returnStatus;
        }

        /// <summary>
        /// Writes the failure count and one indexed line per failure, only when DJ_DEBUG is true.
        /// </summary>
        private void PrintAssuranceResult(string param, List<string> failValued, int failedCount)
        {
            try
            {
                string fileName = param;
                if (true == DJ_DEBUG)
                {
                    string directory = "C:\\";
                    if (!Directory.Exists(directory + "DJData"))
                    {
                        Directory.CreateDirectory(directory + "DJData");
                    }

                    string dirPath = directory + "\\DJData\\";
                    StreamWriter wr;
                    // The StreamWriter path constructor creates the file or overwrites an existing
                    // one, so each call keeps only the latest result.
                    wr = new StreamWriter(dirPath + fileName + ".txt");
                    int count = failValued.Count;
                    wr.WriteLine("Failed count is: " + failedCount.ToString(CultureInfo.InvariantCulture));
                    for (int i = 0; i < count; i++)
                    {
                        wr.WriteLine("{0}\t{1}", i, failValued[i]);
                    }

                    wr.Close();
                }
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace, so I/O errors reach the caller.
                throw;
            }
        }

        /// <summary>
        /// Scales the assurance windows with measurement noise settings. It returns 2 at or below
        /// 10 of IF bandwidth per averaging count, and grows as the square root above that.
        /// </summary>
        private double getMyFactor()
        {
            try
            {
                double myFactor = 2.0, aveFactor, bandwidth, thresholdBandwidth = 10.0;
                bool aveIsOn;
                aveFactor = ChannelAccessPoint.AveragingControl.AveragingFactor;
                bandwidth = ChannelAccessPoint.AveragingControl.IFBWVal;
                aveIsOn = ChannelAccessPoint.AveragingControl.AveragingIsOn;
                if (aveIsOn)
                {
                    // With averaging on, bandwidth 1000 and factor 10 give a ratio of 100, which
                    // is above 10, so myFactor = 2·√(1000/100) ≈ 6.32.
                    if ((bandwidth / aveFactor) <= thresholdBandwidth)
                        myFactor = 2.0;
                    else
                        myFactor = 2.0 * (Math.Sqrt(bandwidth / (thresholdBandwidth * aveFactor)));
                }
                else
                {
                    // Without averaging, bandwidth 40 gives 2·√(40/10) = 4.
                    if (bandwidth <= thresholdBandwidth)
                        myFactor = 2.0;
                    else
                        myFactor = 2.0 * Math.Sqrt(bandwidth / thresholdBandwidth);
                }

                return myFactor;
            }
            catch
            {
                // Any exception reading the averaging settings, such as a missing
                // ChannelAccessPoint, gives the base factor 2.
                return 2;
            }
        }

        /// <summary>
        /// Returns the model values the assurance measurement is judged against. OurMethod and
        /// ThruReflect use the four ASSUR models; other models use LLL1 for port 1 and every other
        /// receiver, and LLL2 for Receiver4.
        /// </summary>
        private DoubleComplexVector getAssuranceStandard(MTEnum.ResponseEnum mySP, MTEnum.CalType calType, MTEnum.CalMethod calMethod)
        {
            DoubleComplexVector standard = null;
            if (calMethod == MTEnum.CalMethod.OurMethod)
            {
                switch (mySP)
                {
                    case MTEnum.ResponseEnum.Receiver1:
                        standard = (DoubleComplexVector)GetCalStandardModel("ASSUR11");
                        break;
                    case MTEnum.ResponseEnum.Receiver2:
                        standard = (DoubleComplexVector)GetCalStandardModel("ASSUR12");
                        break;
                    case MTEnum.ResponseEnum.Receiver3:
                        standard = (DoubleComplexVector)GetCalStandardModel("ASSUR21");
                        break;
                    case MTEnum.ResponseEnum.Receiver4:
                        standard = (DoubleComplexVector)GetCalStandardModel("ASSUR22");
                        break;
                }
            }
            else if (calType == MTEnum.CalType.ThruReflect)
            {
                switch (mySP)
                {
                    case MTEnum.ResponseEnum.Receiver1:
                        standard = (DoubleComplexVector)GetCalStandardModel("ASSUR11");
                        break;
                    case MTEnum.ResponseEnum.Receiver2:
                        standard = (DoubleComplexVector)GetCalStandardModel("ASSUR12");
                        break;
                    case MTEnum.ResponseEnum.Receiver3:
                        standard = (DoubleComplexVector)GetCalStandardModel("ASSUR21");
                        break;
                    case MTEnum.ResponseEnum.Receiver4:
                        standard = (DoubleComplexVector)GetCalStandardModel("ASSUR22");
                        break;
                }
            }
            else
            {
                switch (mySP)
                {
                    case MTEnum.ResponseEnum.Receiver1:
                        standard = (DoubleComplexVector)GetCalStandardModel("LLL1");
                        break;
                    case MTEnum.ResponseEnum.Receiver4:
                        standard = (DoubleComplexVector)GetCalStandardModel("LLL2");
                        break;
                    default:
                        standard = (DoubleComplexVector)GetCalStandardModel("LLL1");
                        break;
                }

            }
            return standard;
        }

        /// <summary>
        /// Returns the measured assurance data for the receiver from sData. OurMethod uses the
        /// ASSUR blocks, ThruReflect the TLLL blocks, and other models LLL1 or LLL2.
        /// </summary>
        private FloatComplexVector getAssuranceMeasured(MTEnum.ResponseEnum mySP, MTEnum.CalType calType, MTEnum.CalMethod calMethod)
        {
            FloatComplexVector measured = null;
            if (calMethod == MTEnum.CalMethod.OurMethod)
            {
                switch (mySP)
                {
                    case MTEnum.ResponseEnum.Receiver1:
                        measured = sData[ASSUR11];
                        break;
                    case MTEnum.ResponseEnum.Receiver2:
                        measured = sData[ASSUR12];
                        break;
                    case MTEnum.ResponseEnum.Receiver3:
                        measured = sData[ASSUR21];
                        break;
                    case MTEnum.ResponseEnum.Receiver4:
                        measured = sData[ASSUR22];
                        break;
                    // In the first two branches an unlisted receiver leaves the result null.
                    default:
                        break;
                }
            }
            else if (calType == MTEnum.CalType.ThruReflect)
            {
                switch (mySP)
                {
                    case MTEnum.ResponseEnum.Receiver1:
                        measured = sData[TLLL11];
                        break;
                    case MTEnum.ResponseEnum.Receiver2:
                        measured = sData[TLLL12];
                        break;
                    case MTEnum.ResponseEnum.Receiver3:
                        measured = sData[TLLL21];
                        break;
                    case MTEnum.ResponseEnum.Receiver4:
                        measured = sData[TLLL22];
                        break;
                    default:
                        break;
                }
            }
            else
            {
                switch (mySP)
                {
                    case MTEnum.ResponseEnum.Receiver1:
                        measured = sData[LLL1];
                        break;
                    case MTEnum.ResponseEnum.Receiver4:
                        measured = sData[LLL2];
                        break;
                    default:
                        measured = sData[LLL1];
                        break;
                }

            }
            return measured;
        }

        /// <summary>
        /// Writes one line per point with Freq[i] and data[i], only when DJ_DEBUG is true. Both
        /// lists must have at least NPoints entries.
        /// </summary>
        private void writeDouble(string param, List<double> data)
        {
            if (true == DJ_DEBUG)
            {
                string directory = "C:\\";
                if (!Directory.Exists(directory + "DJData"))
                {
                    Directory.CreateDirectory(directory + "DJData");
                }

                string dirPath = directory + "\\DJData\\";
                StreamWriter wr;
                wr = new StreamWriter(dirPath + param + ".txt");
                for (int i = 0; i < NPoints; i++)
                {
                    wr.WriteLine("{0}\t{1}", Freq[i], data[i]);
                }
                wr.Close();
            }
        }
        #endregion
        #region Points Delta Updates
        /// <summary>
        /// Reloads the stored terms into OCX, re-derives the adjusted frequencies from the
        /// reference plane, then updates only the thru and transmission terms for the base error
        /// model.
        /// </summary>
        public override void PerformThruUpdate()
        {
            // Must run first, because every update below reads the one-port terms from OCX.
            copyAllTermsIn();

            if (this.ChannelAccessPoint != null)
            {
                List<double> freqList;
                freqList = new List<double>(NPoints);

                for (int index = 0; index < NPoints; index++)
                {
                    freqList.Add(ChannelAccessPoint.FrequencyList[ChannelAccessPoint.FrequencyIndexes[index]]);
                }

                IReferencePlane refplane = ChannelAccessPoint.ReferencePlane;
                MTEnum.LineType line = refplane.LineType;
                if (line == MTEnum.LineType.MicroStrip)
                {
                    MicroStripDataIn(MTEnum.LineTypeParameters.EffectiveDielectric, refplane.MicroStripParams.EffectiveDielectric);
                    MicroStripDataIn(MTEnum.LineTypeParameters.StripWidth, refplane.MicroStripParams.StripWidth);
                    MicroStripDataIn(MTEnum.LineTypeParameters.SubstrateDielectric, refplane.MicroStripParams.SubstrateDielectric);
                    MicroStripDataIn(MTEnum.LineTypeParameters.SubstrateThickness, refplane.MicroStripParams.SubstrateThickness);
                    MicroStripDataIn(MTEnum.LineTypeParameters.Impedance, refplane.MicroStripParams.Impedance);

                    adjustMSFreq(freqList);
                    for (int index = 0; index < NPoints; index++)
                    {
                        m_FreqAdjusted[index] = freqList[index];
                    }
                }
                else if (line == MTEnum.LineType.WaveGuide)
                {

                    WaveGuideDataIn(MTEnum.LineTypeParameters.Dielectric, refplane.WaveGuideParams.Dielectric);
                    WaveGuideDataIn(MTEnum.LineTypeParameters.CutOffFrequency, refplane.WaveGuideParams.CutOffFrequency);

                    adjustWGFreq(freqList);
                    for (int index = 0; index < NPoints; index++)
                    {
                        m_FreqAdjusted[index] = freqList[index];
                    }
                }
            }
            // The thru length is reloaded after the frequency adjustment, because both feed θ.
            ThruLength = GetCalStandardModelParam("T12", "LENGTH");

            // base.ErrorModel calls BaseCal's getter rather than this class's override.
            if (base.ErrorModel == MTEnum.CalType.ThruReflect)
            {
                Perform_12T_ThruUpdate();
            }
            else if (base.ErrorModel == MTEnum.CalType.Port1Only)
            {           
                // magnitude and phase are based on the transmission response of the thru
                PerformTransFreqThruUpdate(MTEnum.CalType.Port1Only);          
             
            }
            else if (base.ErrorModel == MTEnum.CalType.Port2Only)
            {
                // magnitude and phase are based on the transmission response of the thru
                PerformTransFreqThruUpdate(MTEnum.CalType.Port2Only);                
            }
            else if (base.ErrorModel == MTEnum.CalType.Port2_1Port)
            {
                Perform1P2PThruUpdate(MTEnum.CalType.Port2_1Port);
            }
            else if (base.ErrorModel == MTEnum.CalType.Port1_2Port)
            {
                Perform1P2PThruUpdate(MTEnum.CalType.Port1_2Port);
            }
            else if (base.ErrorModel == MTEnum.CalType.TransFreq)
            {
                // Both directions run without an AdjustFreqForMixerMode call between them, so they
                // share the same frequency adjustment.
                PerformTransFreqThruUpdate(MTEnum.CalType.Port1Only);  
                PerformTransFreqThruUpdate(MTEnum.CalType.Port2Only);
                
            }
            // Publishes the updated terms. One-port slots keep the values loaded by
            // copyAllTermsIn.
            copyOCXtoMT();
        }

        /// <summary>
        /// Loads twelve stored error terms by name. Each "OCn" name pairs with the ErrorTerms
        /// identifier given beside it.
        /// </summary>
        private void copyAllTermsIn()
        {
            copyTermIn("OC1", MTEnum.ErrorTerms.ED11);
            copyTermIn("OC2", MTEnum.ErrorTerms.EL11);
            copyTermIn("OC3", MTEnum.ErrorTerms.ES11Over);
            copyTermIn("OC4", MTEnum.ErrorTerms.ETxx);
            copyTermIn("OC5", MTEnum.ErrorTerms.EX);
            copyTermIn("OC6", MTEnum.ErrorTerms.ED22);
            copyTermIn("OC7", MTEnum.ErrorTerms.EL22);
            copyTermIn("OC8", MTEnum.ErrorTerms.ES22Over);
            copyTermIn("OC9", MTEnum.ErrorTerms.ES12Derived);
            copyTermIn("OC10", MTEnum.ErrorTerms.ES21Derived);
            copyTermIn("OC11", MTEnum.ErrorTerms.ES22);
            copyTermIn("OC12", MTEnum.ErrorTerms.ES11);
        }
        #endregion
        /// <summary>
        /// Initalize the models of the standards used by the SOLT calibration
        /// </summary>
        protected virtual void setupStandardsModels()
        {
            // Creates one model per standard and registers it in ModelHashTable under its standard
            // name, which the Get/SetCalStandardModel calls use.
            CalDeviceFactory currentStandard = new CalDeviceFactory();
            // With NPorts = 2 the array holds 8 + 6 = 14 models: L, S and O per port, four thru
            // entries and four assurance entries. i ends at 13.
            m_calStandardModel = new CalStandardModel[8 + (NPorts * 3)];
            int i = 0;
            for (int port = 1; port <= NPorts; port++)
            {
                m_calStandardModel[i] = currentStandard.orderCalDevice(CalStandard.Load_Fixed, NPoints);
                ModelHashTable.Add("L" + port, m_calStandardModel[i]);
                i++;
                m_calStandardModel[i] = currentStandard.orderCalDevice(CalStandard.Short, NPoints);
                ModelHashTable.Add("S" + port, m_calStandardModel[i]);
                i++;
                m_calStandardModel[i] = currentStandard.orderCalDevice(CalStandard.Open, NPoints);
                ModelHashTable.Add("O" + port, m_calStandardModel[i]);
                i++;
            }
            // Each thru S-parameter name has its own Thru model. Symmetric-thru code reads only
            // "T12".
            m_calStandardModel[i] = currentStandard.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T11", m_calStandardModel[i]);
            i++;
            m_calStandardModel[i] = currentStandard.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T12", m_calStandardModel[i]);
            i++;
            m_calStandardModel[i] = currentStandard.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T21", m_calStandardModel[i]);
            i++;
            m_calStandardModel[i] = currentStandard.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T22", m_calStandardModel[i]);
            i++;
            m_calStandardModel[i] = currentStandard.orderCalDevice(CalStandard.Assurance, NPoints);
            ModelHashTable.Add("ASSUR11", m_calStandardModel[i]);
            i++;
            m_calStandardModel[i] = currentStandard.orderCalDevice(CalStandard.Assurance, NPoints);
            ModelHashTable.Add("ASSUR12", m_calStandardModel[i]);
            i++;
            m_calStandardModel[i] = currentStandard.orderCalDevice(CalStandard.Assurance, NPoints);
            ModelHashTable.Add("ASSUR21", m_calStandardModel[i]);
            i++;
            m_calStandardModel[i] = currentStandard.orderCalDevice(CalStandard.Assurance, NPoints);
            ModelHashTable.Add("ASSUR22", m_calStandardModel[i]);
        }

        /// <summary>
        /// Solves both one-port solutions with per-port frequency adjustment, restores the port-1
        /// adjustment, then runs the ratio-based thru solution.
        /// </summary>
        protected virtual void Perform_12TCal_SOLR()
        {
            AdjustFreqForMixerMode(1);
            Perform1PCal(1);
            AdjustFreqForMixerMode(2);
            Perform1PCal(2);
            AdjustFreqForMixerMode(1);

            PerformThruCal_SOLR();
        }
        /// <summary>
        /// Derives the thru terms from the four thru measurements and the A1B1/A2B2 ratios. It
        /// removes the ratios, builds OCX[4], OCX[10], OCX[3] and OCX[9], and fixes the sign of a
        /// square root using the expected thru phase.
        /// </summary>
        protected void PerformThruCal_SOLR()
        {
            DoubleVector phase = (DoubleVector)new FloatVector(NPoints, 0.0F);
            // A vector of ones. It becomes the complex 1 used in the denominator and the matrices.
            DoubleVector other = new DoubleVector(NPoints, 1.0F);

            DoubleComplexVector A2 = (DoubleComplexVector)(sData[T21] * sData[A2B2]);
            DoubleComplexVector A1 = (DoubleComplexVector)(sData[T12] * sData[A1B1]);

            DoubleComplexVector tempComplex = new DoubleComplexVector(other, phase);
            // Common denominator 1 − T21·T12·A2B2·A1B1 for the ratio-corrected thru S-parameters.
            DoubleComplexVector ccc1cc2pgg = tempComplex -
                (DoubleComplexVector)(sData[T21] * sData[T12] * sData[A2B2] * sData[A1B1]);

            // Each corrected term subtracts the opposite-direction measurement times the ratio
            // product. For example, with both ratios 0 the denominator is 1 and e11 through e22
            // equal the raw T11 through T22.
            DoubleComplexVector e11 = ((DoubleComplexVector)sData[T11] -
               (DoubleComplexVector)sData[T12] * A2) / ccc1cc2pgg;

            DoubleComplexVector e12 = ((DoubleComplexVector)sData[T12] -
                (DoubleComplexVector)sData[T11] * A1) / ccc1cc2pgg;

            DoubleComplexVector e21 = ((DoubleComplexVector)sData[T21] -
                (DoubleComplexVector)sData[T22] * A2) / ccc1cc2pgg;

            DoubleComplexVector e22 = ((DoubleComplexVector)sData[T22] -
                (DoubleComplexVector)sData[T21] * A1) / ccc1cc2pgg;

            // Determinant of the corrected thru, used in the left matrix.
            DoubleComplexVector edelta = e11 * e22 - e21 * e12;

            FloatComplexVector edx = new FloatComplexVector(NPoints, (FloatComplex)0, (FloatComplex)0);
            // Thru delay: ThruLength/Light_Speed scaled by 1e12. Exactly zero starts the automatic
            // estimate below.
            double thrulengthpp = (ThruLength / Light_Speed) * (1e12);
            double arg_t21c;
            double del_ph;

            DoubleComplexMatrix leftMatrix = new DoubleComplexMatrix(2, 2);
            DoubleComplexMatrix centerMatrix = new DoubleComplexMatrix(2, 2);
            DoubleComplexMatrix rightMatrix = new DoubleComplexMatrix(2, 2);
            DoubleComplexMatrix matrixIso = new DoubleComplexMatrix(2, 2);

            DoubleComplex deltaPort1, deltaPort2, det_ML, det_MC, det_MR;
            DoubleComplexVector tempVector = (DoubleComplexVector)new FloatComplexVector(NPoints);
            DoubleComplex tempComplex1;
            List<DoubleComplex> tempASB = null;

            if (thrulengthpp.CompareTo(0.0) == 0)
            {
                try
                {
                    tempASB = new List<DoubleComplex>();
                    for (int ix = 0; ix < NPoints; ix++)
                    {
                        // Left Matrix is the thru error coefficents
                        leftMatrix[0, 0] = -edelta[ix] / e21[ix];
                        leftMatrix[0, 1] = e11[ix] / e21[ix];
                        leftMatrix[1, 0] = -e22[ix] / e21[ix];
                        leftMatrix[1, 1] = tempComplex[ix] / e21[ix];

                        deltaPort1 = (DoubleComplex)(OCX[0][ix] * OCX[1][ix] - OCX[2][ix]);
                        deltaPort2 = (DoubleComplex)(OCX[6][ix] * OCX[7][ix] - OCX[8][ix]);

                        // Center Matrix is the port 1 error coefficents
                        centerMatrix[0, 0] = -deltaPort1 / (DoubleComplex)OCX[2][ix];
                        centerMatrix[0, 1] = (DoubleComplex)(OCX[0][ix] / OCX[2][ix]);
                        centerMatrix[1, 0] = (DoubleComplex)(-OCX[1][ix] / OCX[2][ix]);
                        centerMatrix[1, 1] = tempComplex[ix] / (DoubleComplex)OCX[2][ix];

                        // Right Matrix is the port 2 error coefficents
                        rightMatrix[0, 0] = tempComplex[ix] / (DoubleComplex)OCX[8][ix];
                        rightMatrix[0, 1] = (DoubleComplex)(-OCX[7][ix] / OCX[8][ix]);
                        rightMatrix[1, 0] = (DoubleComplex)(OCX[6][ix] / OCX[8][ix]);
                        rightMatrix[1, 1] = -deltaPort2 / (DoubleComplex)OCX[8][ix];

                        // The determinants give one S21-magnitude candidate per point, √(det
                        // ML·det MR/det MC).
                        det_ML = NMathFunctions.Determinant(leftMatrix);
                        det_MC = NMathFunctions.Determinant(centerMatrix);
                        det_MR = NMathFunctions.Determinant(rightMatrix);
                        tempVector[ix] = NMathFunctions.Sqrt(det_ML * det_MR / det_MC);

                        // inv(MC)·ML·MR gives the thru alone. Dividing the candidate by its [1,1]
                        // element yields the thru transmission.
                        matrixIso = myMatrixInverse(centerMatrix);
                        matrixIso = NMathFunctions.Product(matrixIso, leftMatrix);
                        matrixIso = NMathFunctions.Product(matrixIso, rightMatrix);
                        tempASB.Add(tempVector[ix] / matrixIso[1, 1]);
                    }
                    writeStandard("myS21", tempASB);

                    // Compute the phase slope of the thru, the median slope gives the thru delay
                    List<double> tempThruData = new List<double>();
                    // Takes the phase slope between each pair of adjacent points, skipping pairs
                    // with equal frequency and pairs whose phase step is 2 rad or more in size,
                    // such as wrap jumps.
                    for (int index = 1, ix = 0; ix < NPoints - index; ix++)
                    {
                        double deffreq = FreqAdj[ix + index] - FreqAdj[ix];
                        double deffnarg = NMathFunctions.Arg(tempASB[ix + index]) - NMathFunctions.Arg(tempASB[ix]);

                        if (deffreq.CompareTo(0.0) != 0)
                        {

                            if ((deffnarg < 2) && (deffnarg > -2))
                            {
                                tempThruData.Add(deffnarg / deffreq);
                            }
                        }
                    }
                    DoubleVector tempVect = new DoubleVector(tempThruData.ToArray());

                    writeAutoSlope("myS21Slope",tempThruData,tempThruData.Count);
                    // The median slope is robust to stray steps. For example, −0.5 rad over 1e8 Hz
                    // gives −5e−9 rad/Hz, so autoThru ≈ 7.96e−10·Light_Speed and thrulengthpp ≈
                    // 796.
                    double medianOut = NMathFunctions.Median(tempVect);
                    double autoThru = -(( medianOut * Light_Speed) / (2.0 * Math.PI));
                    autoThru = autoThru_reciprocalAutoCal(autoThru);
                    // An exception anywhere in this estimate is swallowed and leaves thrulengthpp
                    // at 0.
                    thrulengthpp = autoThru / Light_Speed * (1e12);
                }
                catch { }
            }

            FloatComplex tempComplexFloat;
            for (int i = 0; i < NPoints; i++)
            {
                // OCX[4] uses the port-2 terms and the A2B2 ratio: Ereflect + Etracking·A2B2/(1 −
                // De00·A2B2).
                tempComplexFloat = 1.0f - OCX[6][i] * sData[A2B2][i];
                OCX[4][i] = OCX[7][i] + OCX[8][i] * sData[A2B2][i] / tempComplexFloat;

                // OCX[10] is the mirror, using the port-1 terms and the A1B1 ratio.
                tempComplexFloat = 1.0f - OCX[0][i] * sData[A1B1][i];
                OCX[10][i] = OCX[1][i] + OCX[2][i] * sData[A1B1][i] / tempComplexFloat;

                // edx is the square root of (e21/e12)·(port-1 tracking)/(port-2 tracking). Its
                // sign is ambiguous and is fixed in the next loop.
                tempComplex1 = e21[i] / e12[i];
                tempComplexFloat = new FloatComplex(tempComplex1.Real, tempComplex1.Imag);
                edx[i] = NMathFunctions.Sqrt(tempComplexFloat * OCX[2][i] / OCX[8][i]);

                tempComplexFloat = OCX[4][i] - OCX[7][i];
                // First transmission terms with the provisional root, needed before DJCorrection
                // can correct the thru.
                OCX[3][i] = edx[i] * (OCX[8][i] + OCX[6][i] * tempComplexFloat);
                tempComplexFloat = OCX[10][i] - OCX[1][i];
                OCX[9][i] = 1.0f / edx[i] * (OCX[2][i] + OCX[0][i] * tempComplexFloat);
            }

            // The raw thru is corrected with the provisional terms, so its S21 phase can be
            // compared with the expected delay.
            DataIn("S11R", sData[T11]);
            DataIn("S12R", sData[T12]);
            DataIn("S21R", sData[T21]);
            DataIn("S22R", sData[T22]);

            DJCorrection();

            DoubleComplexVector tempASB2 = (DoubleComplexVector)DataOut("S11C");
            DoubleComplexVector tempASB1 = (DoubleComplexVector)DataOut("S12C");
            DoubleComplexVector tempASB4 = (DoubleComplexVector)DataOut("S21C");
            DoubleComplexVector tempASB3 = (DoubleComplexVector)DataOut("S22C");

            for (int ix = 0; ix < NPoints; ix++)
            {
                // Expected phase in degrees. f/1e9 times the delay in 1e−12 units times 0.36
                // equals f·delay·360. For example, 10 GHz and 50 give −180.
                arg_t21c = -(FreqAdj[ix] / 1e9) * thrulengthpp * 0.36;
                del_ph = arg_t21c - DoubleComplex.Arg(tempASB4[ix]) * 180 / Math.PI;
                // A difference outside ±90 degrees (mod 360) means the other root is correct. edx
                // is negated and both transmission terms are recomputed.
                if (checkPosQuad(del_ph) == false)
                {
                    edx[ix] = -edx[ix];
                }

                tempComplexFloat = OCX[4][ix] - OCX[7][ix];
                OCX[3][ix] = edx[ix] * (OCX[8][ix] + OCX[6][ix] * tempComplexFloat);
                tempComplexFloat = OCX[10][ix] - OCX[1][ix];
                OCX[9][ix] = 1.0f / edx[ix] * (OCX[2][ix] + OCX[0][ix] * tempComplexFloat);
            }

            // Isolation is copied only when IncludeIsolation is set.
            if (IncludeIsolation)
            {
                PerformIsolation();
            }
        }

        /// <summary>
        /// With the internal-reciprocal flag set for COM12, an estimate more than maxVariation from
        /// nominal is replaced by nominal. For example, 0.15 becomes 0.106 and 0.11 is kept. The
        /// buffer records the original value as the real part and the value used as the imaginary
        /// part.
        /// </summary>
        private double autoThru_reciprocalAutoCal(double autoThru)
        {
            if (myInternalReciprocal[MTEnum.CalPort.COM12] == true)
            {
                double nominal = 0.106; 
                double maxVariation = 0.02; 
                DoubleComplex[] myCompare = new DoubleComplex[1];
                myCompare[0] = new DoubleComplex(autoThru,autoThru);
                if (Math.Abs(autoThru - nominal) > maxVariation)
                {
                    autoThru = nominal;
                    myCompare[0].Imag = nominal;
                }

                writeBuffer("AC Recip autoThru " + MTEnum.CalPort.COM12.ToString(), myCompare);
            }

            return autoThru;
        }
        /// <summary>
        /// True when the angle in degrees lies within 90 of 0 (mod 360). For example, −30 maps to
        /// 330 and passes, 45 passes, −100 maps to 260 and fails, and 200 fails.
        /// </summary>
        private bool checkPosQuad(double del_ph)
        {
            bool goodValue = false;
            if (del_ph < 0)
            {
                if (((del_ph % 360) + 360) <= 90)
                {
                    goodValue = true;
                }
                if (((del_ph % 360) + 360) >= 270)
                {
                    goodValue = true;
                }
            }
            else
            {
                if ((del_ph % 360) <= 90)
                {
                    goodValue = true;
                }
                if ((del_ph % 360) >= 270)
                {
                    goodValue = true;
                }
            }
            return goodValue;
        }


        /// <summary>
        /// Mixer match cals use this, computes the transmission tracking corrected by the load match terms
        /// </summary>
        /// <param name="myModel"></param>
        public void PerformMixerMatchCal(MTEnum.CalType myModel)
        {
            // Mixer match calibration: fills the load-match terms through FillOCX, then builds the
            // transmission term from BX_1. Optionally it divides by an s2p model, scales by 1 −
            // match product, and applies the tilt correction at each point.
            bool myS2P = GetCalStandardModelComplexThru("BX_1");
            double breakPoint = ChannelAccessPoint.CondorBreakPointFreq;
            MTEnum.CalPort myPort = CalPort;
            List<double> localFreqList = ChannelAccessPoint.RcvrFreqList;
            MTEnum.ExtModuleCtrlType rcvrCfg = ChannelAccessPoint.GetCurrentExtModulCtrType();
            DoubleComplexVector myFloatCV, myCV;

            if (myModel == MTEnum.CalType.MixerMatch_P1)
            {
                // For P1, the port-1 load match goes to OCX[10], the port-2 mixer load match to
                // OCX[4], and an optional true-source-match result replaces OCX[1].
                FillOCX(1, 2, "EP1LX", 1);

                if (myS2P || UseS2PThruOn(myPort))
                {
                    // Get the appropriate s2p model
                    if (UseS2PThruOn(myPort))
                        myFloatCV = (DoubleComplexVector)GetCalStandardModel("TYYP2");
                    else
                        myFloatCV = (DoubleComplexVector)GetCalStandardModel("BX_1");

                    // Now correct the actual data
                    myCV = (DoubleComplexVector)sData[BX_1] / myFloatCV;
                    // Scales by 1 − OCX[1]·OCX[10] using the load match written just above by
                    // FillOCX.
                    DoubleComplexVector tempVector = (DoubleComplexVector)((FloatComplex)1.0F - OCX[1] * OCX[10]);
                    myCV *= tempVector;
                    // Apply the correction factor
                    for (int ix = 0; ix < NPoints; ix++)
                    {
                        // The tilt correction depends on each point's stimulus frequency and its
                        // receiver frequency from RcvrFreqList.
                        double tiltCorrection = getCorrectionFactor(Freq[ix], localFreqList[ix], rcvrCfg, breakPoint);
                        myCV[ix] = myCV[ix] * tiltCorrection;
                        OCX[3][ix] = new FloatComplex(myCV[ix].Real, myCV[ix].Imag);
                    }
                }
                else
                {
                    myCV = (DoubleComplexVector)sData[BX_1];
                    DoubleComplexVector tempVector = (DoubleComplexVector)((FloatComplex)1.0F - OCX[1] * OCX[10]);
                    myCV *= tempVector;
                    // Apply the correction factor
                    for (int ix = 0; ix < NPoints; ix++)
                    {
                        double tiltCorrection = getCorrectionFactor(Freq[ix], localFreqList[ix], rcvrCfg, breakPoint);
                        myCV[ix] = myCV[ix] * tiltCorrection;
                        OCX[3][ix] = new FloatComplex(myCV[ix].Real, myCV[ix].Imag);
                    }
                }
            }
            else
            {
                // P2 mirrors this with port 2 driven: OCX[4], OCX[10] and an optional replacement
                // of OCX[7], then OCX[9] with 1 − OCX[7]·OCX[4].
                FillOCX(2, 1, "EP2LX", 7);

                if (myS2P || UseS2PThruOn(myPort))
                {
                    // Get the appropriate s2p model
                    if (UseS2PThruOn(myPort))
                        myFloatCV = (DoubleComplexVector)GetCalStandardModel("TYYP1");
                    else
                        myFloatCV = (DoubleComplexVector)GetCalStandardModel("BX_1");

                    // Now correct the actual data
                    myCV = (DoubleComplexVector)sData[BX_1] / myFloatCV;
                    DoubleComplexVector tempVector = (DoubleComplexVector)((FloatComplex)1.0F - OCX[7] * OCX[4]);
                    myCV *= tempVector;
                    // Apply the correction factor
                    for (int ix = 0; ix < NPoints; ix++)
                    {
                        double tiltCorrection = getCorrectionFactor(Freq[ix], localFreqList[ix], rcvrCfg, breakPoint);
                        myCV[ix] = myCV[ix] * tiltCorrection;
                        OCX[9][ix] = new FloatComplex(myCV[ix].Real, myCV[ix].Imag);
                    }
                }
                else
                {
                    myCV = (DoubleComplexVector)sData[BX_1];
                    DoubleComplexVector tempVector = (DoubleComplexVector)((FloatComplex)1.0F - OCX[7] * OCX[4]);
                    myCV *= tempVector;
                    // Apply the correction factor
                    for (int ix = 0; ix < NPoints; ix++)
                    {
                        double tiltCorrection = getCorrectionFactor(Freq[ix], localFreqList[ix], rcvrCfg, breakPoint);
                        myCV[ix] = myCV[ix] * tiltCorrection;
                        OCX[9][ix] = new FloatComplex(myCV[ix].Real, myCV[ix].Imag);
                    }
                }
            }
        }

        /// <summary>
        /// Runs the driven port's load match from its one-port terms and the other port's mixer
        /// load match. When the channel asks for true source match, it also overwrites OCX[epxS]
        /// with the stored floatComplexVector result.
        /// </summary>
        private void FillOCX(int port1, int port2, string floatComplexVector, int epxS)
        {
            // The one-port terms for port1 must already exist, because Perform_LoadMatchCal reads
            // them from OCX.
            Perform_LoadMatchCal(port1);
            Perform_LoadMatch_MixerCal(port2);
            if (this.ChannelAccessPoint != null)
            {
                if (true == this.ChannelAccessPoint.TrCalibrator.MixerMatchCalSubSet.UseTrueSourceMatch)
                {
                    Perform_LoadMatch_MixerCal_TSM(port1);
                    
                    FloatComplexVector myFCV = DataOutFCV(floatComplexVector);
                    for (int ix = 0; ix < NPoints; ix++)
                    {
                        // The TSM result is stored under floatComplexVector by
                        // Perform_LoadMatch_MixerCal_TSM, which must run before this read.
                        OCX[epxS][ix] = myFCV[ix];                            
                    }
                }
            }

        }
        /// <summary>
        /// Computes the load match of the mixer port from the x-port terms
        /// </summary>
        /// <param name="freqListPort"></param>
        private void Perform_LoadMatch_MixerCal(int freqListPort)
        {
            // Mixer-side load match: corrects the TXXP measurement with stored EDx/EPxS/ETxx terms
            // and rotates it by e^{j2θ} on the mixer frequency list. The result goes to OCX[10]
            // for list 1 or OCX[4] for list 2.
            DoubleVector phase = new DoubleVector(NPoints, 0.0);
            DoubleComplexVector tmp;
            DoubleComplexVector tmp1 = new DoubleComplexVector(NPoints), tmp2 = new DoubleComplexVector(NPoints);
            DoubleVector tmphase = new DoubleVector(NPoints);
            // Uses the mixer frequency list for this port, passed through getAdjustedFrequency
            // before the phase is computed.
            List<double> freqList = DataFreqListOut("MixerFreq" + freqListPort);
            //adjusting frequencies
            getAdjustedFrequency(freqList);
            for (int i = 0; i < NPoints; i++)
            {
                // θ per point from the mixer list, which must hold at least NPoints frequencies.
                tmphase[i] = TwoPidC * ThruLength * freqList[i];
            }

            DoubleComplexVector exp_gl = new DoubleComplexVector(phase, tmphase);
            exp_gl = NMathFunctions.Exp(exp_gl);
            tmphase = 2.0 * tmphase;
            DoubleComplexVector exp_2gl = new DoubleComplexVector(phase, tmphase);
            exp_2gl = NMathFunctions.Exp(exp_2gl);
            tmphase = -tmphase;
            DoubleComplexVector exp_neg2gl = new DoubleComplexVector(phase, tmphase);
            exp_neg2gl = NMathFunctions.Exp(exp_neg2gl);

            FloatComplexVector tempFloatComplexVector = DataOutFCV("EDx");
            FloatComplexVector removeReducedDie = DataOutFCV("EPxS");
            FloatComplexVector removeReducedThru = DataOutFCV("ETxx");
            int removeBX = 0;
            int FLIndex = 0;
            if (freqListPort == 1)
            {
                removeBX = TXXP1;
                FLIndex = 10; // OCX[Index array value]
            }
            else
            {
                removeBX = TXXP2;
                FLIndex = 4; // OCX[Index array value]
            }

            tmp1 = ((DoubleComplexVector)sData[removeBX]
                - (DoubleComplexVector)tempFloatComplexVector);


            // One-port correction (m − EDx)/(ETxx + EPxS·(m − EDx)), then a 2θ rotation.
            tmp = tmp1 / ((DoubleComplexVector)removeReducedThru + ((DoubleComplexVector)removeReducedDie * tmp1));

            tmp2 = exp_2gl * tmp;
            for (int i = 0; i < NPoints; i++)
            {
                OCX[FLIndex][i] = new FloatComplex(tmp2[i].Real, tmp2[i].Imag);
            }

            // Debug dumps of the raw measurement, the intermediate vectors and the stored result.
            if (true == DJ_DEBUG)
            {
                string paramValue = freqListPort.ToString();
                writeBuffer("SDataFreqList" + paramValue, (DoubleComplexVector)sData[removeBX]);
                WriteMixerLoadMatchBuffer("LoadMatchTerms" + paramValue, tmp1, tmp, tmp2);
                writeBuffer("LoadMatchCalc" + paramValue, (DoubleComplexVector)OCX[FLIndex]);
            }
        }

        /// <summary>
        /// True-source-match load match: the same correction using EDy/EPyS/ETyy and TYYP data. The
        /// result is stored as EP1LX or EP2LX, chosen by ErrorModel rather than by freqListPort.
        /// </summary>
        private void Perform_LoadMatch_MixerCal_TSM(int freqListPort)
        {
            DoubleVector phase = new DoubleVector(NPoints, 0.0);
            DoubleComplexVector tmp;
            DoubleComplexVector tmp1 = new DoubleComplexVector(NPoints), tmp2 = new DoubleComplexVector(NPoints);
            DoubleVector tmphase = new DoubleVector(NPoints);
            List<double> freqList = DataFreqListOut("MixerFreq" + freqListPort);
            //adjusting frequencies
            getAdjustedFrequency(freqList);
            for (int i = 0; i < NPoints; i++)
            {
                tmphase[i] = TwoPidC * ThruLength * freqList[i];
            }

            DoubleComplexVector exp_gl = new DoubleComplexVector(phase, tmphase);
            exp_gl = NMathFunctions.Exp(exp_gl);
            tmphase = 2.0 * tmphase;
            DoubleComplexVector exp_2gl = new DoubleComplexVector(phase, tmphase);
            exp_2gl = NMathFunctions.Exp(exp_2gl);
            tmphase = -tmphase;
            DoubleComplexVector exp_neg2gl = new DoubleComplexVector(phase, tmphase);
            exp_neg2gl = NMathFunctions.Exp(exp_neg2gl);

            FloatComplexVector tempFloatComplexVector = DataOutFCV("EDy");
            FloatComplexVector removeReducedDie = DataOutFCV("EPyS");
            FloatComplexVector removeReducedThru = DataOutFCV("ETyy");

            FloatComplexVector fullyCorrectPort;
            int removeBX = 0;
            if (freqListPort == 1)
            {
                removeBX = TYYP1;
            }
            else
            {
                removeBX = TYYP2;

            }

            tmp1 = ((DoubleComplexVector)sData[removeBX]
                - (DoubleComplexVector)tempFloatComplexVector);


            tmp = tmp1 / ((DoubleComplexVector)removeReducedThru + ((DoubleComplexVector)removeReducedDie * tmp1));

            tmp2 = exp_2gl * tmp;
            fullyCorrectPort = new FloatComplexVector(NPoints);
            for (int i = 0; i < NPoints; i++)
            {
                fullyCorrectPort[i] = new FloatComplex(tmp2[i].Real, tmp2[i].Imag);
            }

            if (ErrorModel == MTEnum.CalType.MixerMatch_P1)
            {
                NewDataIn("EP1LX", ref fullyCorrectPort);
                writeStandard("EP1LX", fullyCorrectPort);
            }
            else
            {
                NewDataIn("EP2LX", ref fullyCorrectPort);
                writeStandard("EP2LX", fullyCorrectPort);
            }
        }

        /// <summary>
        /// Load match from the driven port's own one-port terms: port 1 uses OCX[0..2] and TXXP1
        /// into OCX[10]; port 2 uses OCX[6..8] and TXXP2 into OCX[4].
        /// </summary>
        private void Perform_LoadMatchCal(int freqListPort)
        {
            DoubleVector phase = new DoubleVector(NPoints, 0.0);
            DoubleComplexVector tmp;
            DoubleComplexVector tmp1 = new DoubleComplexVector(NPoints), tmp2 = new DoubleComplexVector(NPoints);
            DoubleVector tmphase = new DoubleVector(NPoints);


            List<double> freqList = DataFreqListOut("MixerFreq" + freqListPort);
            //adjusting frequencies
            getAdjustedFrequency(freqList);
            for (int i = 0; i < NPoints; i++)
            {
                tmphase[i] = TwoPidC * ThruLength * freqList[i];
            }

            DoubleComplexVector exp_gl = new DoubleComplexVector(phase, tmphase);
            exp_gl = NMathFunctions.Exp(exp_gl);
            tmphase = 2.0 * tmphase;
            DoubleComplexVector exp_2gl = new DoubleComplexVector(phase, tmphase);
            exp_2gl = NMathFunctions.Exp(exp_2gl);
            tmphase = -tmphase;
            DoubleComplexVector exp_neg2gl = new DoubleComplexVector(phase, tmphase);
            exp_neg2gl = NMathFunctions.Exp(exp_neg2gl);

            FloatComplexVector removeDieX = OCX[0];
            FloatComplexVector removeReducedDie = OCX[1];
            FloatComplexVector removeReducedThru = OCX[2];

            int removeBX = 0;
            int FLIndex = 0;
            if (freqListPort == 1)
            {
                removeBX = TXXP1;
                FLIndex = 10; // OCX[Index array value]
            }
            else
            {
                removeBX = TXXP2;
                FLIndex = 4; // OCX[Index array value]
                // use the port 2 terms
                removeDieX = OCX[6];
                removeReducedDie = OCX[7];
                removeReducedThru = OCX[8];
            }

            tmp1 = ((DoubleComplexVector)sData[removeBX]
                - (DoubleComplexVector)removeDieX);


            // Same corrected-reflection form as the flush-thru load match, rotated by e^{j2θ} on
            // the mixer frequency list.
            tmp = tmp1 / ((DoubleComplexVector)removeReducedThru + ((DoubleComplexVector)removeReducedDie * tmp1));

            tmp2 = exp_2gl * tmp;
            for (int i = 0; i < NPoints; i++)
            {
                OCX[FLIndex][i] = new FloatComplex(tmp2[i].Real, tmp2[i].Imag);
            }

            if (true == DJ_DEBUG)
            {
                string paramValue = freqListPort.ToString();
                writeBuffer("SDataFreqList" + paramValue, (DoubleComplexVector)sData[removeBX]);
                WriteMixerLoadMatchBuffer("LoadMatchTerms" + paramValue, tmp1, tmp, tmp2);
                writeBuffer("LoadMatchCalc" + paramValue, (DoubleComplexVector)OCX[FLIndex]);
            }
        }

        /// <summary>
        /// Mixer gain calibration: writes the BX_1 measurement, optionally divided by an s2p model,
        /// times the tilt correction into the OCX slot that
        /// GetAppropriateTransmissiveTrackingTermsForMixerCal chooses. Unlike match calibration, it
        /// applies no load-match factor.
        /// </summary>
        public void PerformMixerGainCal(MTEnum.CalType myModel)
        {
            DoubleVector phase = new DoubleVector(NPoints, 0.0);
            DoubleVector tmphase = new DoubleVector(NPoints);

            tmphase = TwoPidC * ThruLength * FreqAdj;

            DoubleComplexVector exp_gl = new DoubleComplexVector(phase, tmphase);
            exp_gl = NMathFunctions.Exp(exp_gl);

            bool myS2P = GetCalStandardModelComplexThru("BX_1");
            double breakPoint = ChannelAccessPoint.CondorBreakPointFreq;
            MTEnum.CalPort myPort = CalPort;
            List<double> localFreqList = ChannelAccessPoint.RcvrFreqList;
            MTEnum.ExtModuleCtrlType rcvrCfg = ChannelAccessPoint.GetCurrentExtModulCtrType();

            DoubleComplexVector myFloatCV, myCV;
            int myIndex;
            // The target slot depends on the port and model, so both directions may write the same
            // or different OCX vectors.
            myIndex = GetAppropriateTransmissiveTrackingTermsForMixerCal(myPort, myModel);
            if (myModel == MTEnum.CalType.MixerGainCal_P1)
            {
                if (myS2P || UseS2PThruOn(myPort))
                {
                    // Get the appropriate s2p model
                    if (UseS2PThruOn(myPort))
                        myFloatCV = (DoubleComplexVector)GetCalStandardModel("TYYP2");
                    else
                        myFloatCV = (DoubleComplexVector)GetCalStandardModel("BX_1");

                    // Now correct the actual data
                    myCV = (DoubleComplexVector)sData[BX_1] / myFloatCV;

                    for (int ix = 0; ix < NPoints; ix++)
                    {
                        // myCV is scaled in place at each point before conversion to float.
                        double tiltCorrection = getCorrectionFactor(Freq[ix], localFreqList[ix], rcvrCfg, breakPoint);
                        myCV[ix] = myCV[ix] * tiltCorrection;
                        OCX[myIndex][ix] = new FloatComplex(myCV[ix].Real, myCV[ix].Imag);
                    }
                }
                else
                {
                    myCV = (DoubleComplexVector)sData[BX_1];
                    for (int ix = 0; ix < NPoints; ix++)
                    {
                        double tiltCorrection = getCorrectionFactor(Freq[ix], localFreqList[ix], rcvrCfg, breakPoint);
                        myCV[ix] = myCV[ix] * tiltCorrection;
                        OCX[myIndex][ix] = new FloatComplex(myCV[ix].Real, myCV[ix].Imag);
                    }
                }
            }
            else
            {
                if (myS2P || UseS2PThruOn(myPort))
                {
                    // Get the appropriate s2p model
                    if (UseS2PThruOn(myPort))
                        myFloatCV = (DoubleComplexVector)GetCalStandardModel("TYYP1");
                    else
                        myFloatCV = (DoubleComplexVector)GetCalStandardModel("BX_1");

                    // Now correct the actual data
                    myCV = (DoubleComplexVector)sData[BX_1] / myFloatCV;

                    for (int ix = 0; ix < NPoints; ix++)
                    {
                        double tiltCorrection = getCorrectionFactor(Freq[ix], localFreqList[ix], rcvrCfg, breakPoint);
                        myCV[ix] = myCV[ix] * tiltCorrection;
                        OCX[myIndex][ix] = new FloatComplex(myCV[ix].Real, myCV[ix].Imag);
                    }
                }
                else
                {
                    myCV = (DoubleComplexVector)sData[BX_1];
                    for (int ix = 0; ix < NPoints; ix++)
                    {
                        double tiltCorrection = getCorrectionFactor(Freq[ix], localFreqList[ix], rcvrCfg, breakPoint);
                        myCV[ix] = myCV[ix] * tiltCorrection;
                        OCX[myIndex][ix] = new FloatComplex(myCV[ix].Real, myCV[ix].Imag);
                    }
                }
            }
        }
        /// <summary>
        /// Gets the tilt correction factor.
        /// </summary>
        /// <param name="inputFreq">The input freq.</param>
        /// <param name="outputFreq">The output freq.</param>
        /// <param name="modularRcvrConfig">The external module configuration.</param>
        /// <param name="breakPointFreq">The break point freq.</param>
        /// <returns></returns>
        private double getCorrectionFactor(double inputFreq, double outputFreq, MTEnum.ExtModuleCtrlType modularRcvrConfig, double breakPointFreq)
        {
            // Returns a per-point gain factor from the stimulus and receiver frequency bands and
            // the module type. It is inputStd·outputStd when input ≤ output, and the reciprocal of
            // that product when input > output.
            double correctionFactor = 1, inputCorrect = 1, outputCorrect = 1;
            double inputStdLow = 1.3335, inputStdHigh = 2.3714, inputStd = 1;
            double outputStdLow = 1.3335, outputStdHigh = 2.3714, outputStd = 1;
            if (this.ChannelAccessPoint != null)
            {
                // An enabled up-converter disables tilt correction, giving a factor of exactly 1.
                if (null != this.ChannelAccessPoint.ApplyMixerSetup)
                {
                    if (this.ChannelAccessPoint.ApplyMixerSetup.EnableUpConverter)
                    {
                        return correctionFactor;
                    }
                }
            }

            // Flags for no external module and for the two named module pairs that change the
            // high-band values.
            bool ModuleBand0 = modularRcvrConfig == MTEnum.ExtModuleCtrlType.None;

            bool ModuleBand3f = modularRcvrConfig == MTEnum.ExtModuleCtrlType.PFA1m2m8m340GHz ||
                                modularRcvrConfig == MTEnum.ExtModuleCtrlType.PFA1m2m8m3110GHz;

            bool ModuleBand0E = modularRcvrConfig == MTEnum.ExtModuleCtrlType.PFA110Mto11G5324dBm ||
                              modularRcvrConfig == MTEnum.ExtModuleCtrlType.PFA110Mto11G53124dBm;

            // Input Frequency

            if (inputFreq > 110e9 && (ModuleBand3f || ModuleBand0E))
            {
                // Branches are tested top to bottom, so a frequency above 110e9 with either
                // flagged module takes inputStdHigh before the generic bands. Frequencies at or
                // below 10e9 keep 1.
                inputStd = inputStdHigh;
            }
            else if (inputFreq > 120e9)
            {
                inputStd = 1.7783;
            }
            else if (inputFreq > 80e9 && inputFreq <= 120e9)
            {
                inputStd = 1.5488;
            }
            else if (inputFreq > breakPointFreq && inputFreq <= 80e9 && !ModuleBand0)
            {
                inputStd = inputStdLow;
            }
            else if (inputFreq > 40e9 && inputFreq <= breakPointFreq && !ModuleBand0)
            {
                inputStd = 1.0;
            }
            else if (inputFreq > 40e9 && inputFreq <= 70e9)
            {
                inputStd = 1.0;
            }
            else if (inputFreq > 20e9 && inputFreq <= 40e9)
            {
                inputStd = 1.0;
            }
            else if (inputFreq > 10e9 && inputFreq <= 20e9)
            {
                inputStd = 1.0;
            }

            // Input higher than output inverts the input factor.
            if (inputFreq > outputFreq)
            {
                inputCorrect = 1 / inputStd;
            }
            else
            {
                inputCorrect = inputStd;
            }

            // Output Frequency
            outputStd = 1.0;

            // The high output value applies only to the first module pair, not to the second.
            if (outputFreq > 110e9 && ModuleBand3f)
            {
                outputStd = outputStdHigh;
            }
            else if (outputFreq > 120e9)
            {
                outputStd = 1.7783;
            }
            else if (outputFreq > 80e9 && outputFreq <= 120e9)
            {
                outputStd = 1.5488;
            }
            else if (outputFreq > breakPointFreq && outputFreq <= 80e9 && !ModuleBand0)
            {
                outputStd = outputStdLow;
            }
            else if (outputFreq > 40e9 && outputFreq <= breakPointFreq && !ModuleBand0)
            {
                outputStd = 1.0;
            }
            else if (outputFreq > 40e9 && outputFreq <= 70e9)
            {
                outputStd = 1.0;
            }
            else if (outputFreq > 20e9 && outputFreq <= 40e9)
            {
                outputStd = 1.0;
            }
            else if (outputFreq > 10e9 && outputFreq <= 20e9)
            {
                outputStd = 1.0;
            }

            // Apply the correction factor
            if (inputFreq > outputFreq)
            {
                outputCorrect = 1 / outputStd;
            }
            else
            {
                outputCorrect = outputStd;
            }
            // For example, input 90e9 and output 30e9 give inputStd 1.5488 and outputStd 1.0.
            // Input is greater, so the factor is 1/1.5488 ≈ 0.6457. Swapping the two frequencies
            // gives 1.5488.
            correctionFactor = inputCorrect * outputCorrect;
            return correctionFactor;
        }
    }
}
