/*
 * Computes the error terms of a four-port calibration from measured standards and writes them into
 * OCX, extending the four-port SOLT base class. Every init overload fixes the port count at four,
 * sets the point count and calls initCommon, which gives each of the 76 measurement slots its
 * index and resets the per-pair thru lengths and true-thru flags. initCommon2 then slices the raw
 * standard data and binds each slot and each standard model to a string name. The calibration
 * routines run the one-port solves on each port (Perform1PCal to Perform1PMatrixCal) before the
 * thru solves, because the thru equations read the reflection terms the one-port step leaves in
 * OCX. The slot indices, sData, OCX and the strPort names set by init_Quad are the state these
 * steps share.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using CenterSpace.NMath.Core;

using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.PostProcessing.Calibration;

using Rendalor.Calibration;

namespace Rendalor.Calibration
{
    /// <summary>
    /// Four-port calibration whose slot layout, model table and solve order are fixed here, while
    /// storage and the generic four-port steps come from CalSOLT4.
    /// </summary>
    [Serializable]
    internal class CalAutobot4: CalSOLT4
    {
        /// <summary>
        /// Holds the last exception thrown when a one-port LU solve fails. The failed point gets a
        /// fallback value and the loop goes on, so the exception is kept here and not rethrown.
        /// </summary>
        Exception exx;

        #region Constructors

        public CalAutobot4()
        {
        }

        #endregion

        /// <summary>
        /// Passes straight through to m_errorModel, with no checking or side effects.
        /// </summary>
        public override CalType ErrorModel
        {
            get { return m_errorModel; }
            set { m_errorModel = value; }
        }

        #region Initialization
        /// <summary>
        /// Gives every measurement slot its index into sData, then resets the per-pair thru state.
        /// It must run before initCommon2, which reads these indices and NStandards.
        /// </summary>
        protected override void initCommon(int npts)
        {
            // Must equal the highest slot index assigned below plus one (75 + 1). initCommon2
            // slices NStandards * npts raw values, so adding a slot means raising this count too.
            NStandards = 76;

            #region S standards and error terms
            /// Return loss of 4-port fixed loads, pp1-pp4 = p1,p2,p3 or p4 with 50ohm load
            L1 = 0;
            // Slots 0 to 3 hold the fixed-load reflections, 4 to 7 the opens and 8 to 11 the
            // shorts, each group in port order 1 to 4. Perform1PMatrixCal relies on this order.
            L2 = 1;
            L3 = 2;
            L4 = 3;
            
            /// Open reflects, po1,po2,po3,po4
            O1 = 4;
            O2 = 5;
            O3 = 6;
            O4 = 7;
         
            /// Short reflects, ps1,ps2,ps3,ps4
            S1 = 8;
            S2 = 9;
            S3 = 10;
            S4 = 11;
            #endregion

            #region T standards and error terms; 89,24
            // For 4 port calibration this refers to the port D input port
            T11 = 12;
            // Slots 12 to 15 are the four raw thru measurements for the port 1 to 2 pair. They are
            // the only thru slots bound under the names T11 to T22.
            T12 = 13;
            // For 4 port calibration this refers to the port C input port
            T21 = 14;
            T22 = 15;
            #endregion      
            #region isolation 04,44
            // Each other port pair gets four consecutive slots: a reflection at the first port,
            // the two transmissions, and a reflection at the second port. For example, the 1 to 3
            // pair uses 16 to 19 and the 3 to 4 pair uses 32 to 35.
            T1311 = 16;
            T13 = 17;
            T31 = 18;
            T1333 = 19;
            
            T1411 = 20;
            T14 = 21;
            T41 = 22;
            T1444 = 23;
            
            T2322 = 24;
            T23 = 25;
            T32 = 26;
            T2333 = 27;
            
            T2422 = 28;
            T24 = 29;
            T42 = 30;
            T2444 = 31;

            T3433 = 32;
            T34 = 33;
            T43 = 34;
            T3444 = 35;
            
            // Slots 36 to 47 hold the twelve directional crosstalk measurements, two per port
            // pair, from X21/X12 up to X43/X34.
            X21 = 36;
            X12 = 37;
            X31 = 38;
            X13 = 39;

            X41 = 40;
            X14 = 41;
            X32 = 42;
            X23 = 43;
            
            X42 = 44;
            X24 = 45;
            X43 = 46;
            X34 = 47;

            #region Port Iso standards and error terms; 24
            // Slots 48 to 55 hold the eight port-isolation measurements.
            T13A1B1 = 48;
            T24A2B2 = 49;
            T13A3B3 = 50;
            T24A4B4 = 51;
            T14A1B1 = 52;
            T23A2B2 = 53;
            T23A3B3 = 54;
            T14A4B4 = 55;
            #endregion

            #endregion

            #region Assurance04,44
            // Slots 56 to 59 hold the four assurance measurements.
            ASSUR11 = 56;
            ASSUR12 = 57;
            ASSUR21 = 58;
            ASSUR22 = 59;
            #endregion

            # region Port iso empty 51 - 55

            #region Residual standards and error terms for un-used ports
            // Slots 60 to 75 are the residual measurements, four per pair, in the same per-pair
            // layout as the isolation slots. Only the pairs 1-3, 1-4, 2-3 and 2-4 get them.
            R1311 = 60;
            R13 = 61;
            R31 = 62;
            R1333 = 63;
            
            R1411 = 64;
            R14 = 65;
            R41 = 66;
            R1444 = 67;
            
            R2322 = 68;
            R23 = 69;
            R32 = 70;
            R2333 = 71;
            
            R2422 = 72;
            R24 = 73;
            R42 = 74;
            R2444 = 75;
            #endregion

            #endregion
            // now do the base class
            base.setupData();



            // now do the T S S O combinations

            Rotate_init();

            // Scratch matrices sized for four-port and three-port determinants. They are only
            // allocated here.
            ADET = new FloatComplexMatrix(4, 4);
            ADET1 = new FloatComplexMatrix(3, 3);

            // set thru lengths and holders for use
            myThruPorts.Clear();
            // Both thru tables are emptied and refilled on every init, so calling init again
            // leaves no stale or duplicate pair entries.
            myThruLength.Clear();
            // Each of the six port pairs starts with thru length zero. With zero length, every
            // phase factor in the true-thru path of PerformThruCal comes out as exactly 1.
            myThruLength.Add((CalPortBitField)(CalPortBit.PORTS1 | CalPortBit.PORTS2), 0);
            myThruLength.Add((CalPortBitField)(CalPortBit.PORTS1 | CalPortBit.PORTS3), 0);
            myThruLength.Add((CalPortBitField)(CalPortBit.PORTS1 | CalPortBit.PORTS4), 0);
            myThruLength.Add((CalPortBitField)(CalPortBit.PORTS2 | CalPortBit.PORTS3), 0);
            myThruLength.Add((CalPortBitField)(CalPortBit.PORTS2 | CalPortBit.PORTS4), 0);
            myThruLength.Add((CalPortBitField)(CalPortBit.PORTS3 | CalPortBit.PORTS4), 0);
            //index and calmethod

            myCalPorts.Clear();
            // The per-port and per-method selection lists start empty on every init.
            myCalTypes.Clear();
            myCalMethods.Clear();
            myCalMethods2.Clear();

            // true thru or not
            myTrueThru.Clear();
            // Every pair starts as a non-true thru, so the thru solves use the model-based branch
            // unless a caller sets the flag for that pair. The thru routines index this table by
            // pair mask, so only these six masks have entries.
            myTrueThru.Add(CalPortBit.PORTS1 | CalPortBit.PORTS2, false);
            myTrueThru.Add(CalPortBit.PORTS1 | CalPortBit.PORTS3, false);
            myTrueThru.Add(CalPortBit.PORTS1 | CalPortBit.PORTS4, false);
            myTrueThru.Add(CalPortBit.PORTS2 | CalPortBit.PORTS3, false);
            myTrueThru.Add(CalPortBit.PORTS2 | CalPortBit.PORTS4, false);
            myTrueThru.Add(CalPortBit.PORTS3 | CalPortBit.PORTS4, false);

            // The initial capacity is the point count; initListLoad then fills the list for npts
            // points.
            ifreqbinTS = new List<int>(npts);

            initListLoad(ifreqbinTS, npts);
        }

        /// <summary>
        /// Binds the raw data to the standards and builds the name lookup. It needs m_AllData
        /// loaded and the slot indices from initCommon.
        /// </summary>
        protected override void initCommon2(int npts)
        {
            #region Cal Standard Model Initialization

            // Takes the first NStandards * npts values as the raw standards block. The NMath Range
            // end is inclusive, so with npts = 201 this is Range(0, 15275), which is 76 * 201 =
            // 15276 values.
            m_RawCalStand = m_AllData[new Range(0, NStandards * npts - 1)];
            // The standard models are created before the measurement names are bound, and they go
            // into their own ModelHashTable.
            setupStandardsModels();

            //--------------------------------------------------
            // build the standards hash table for managing the values
            //--------------------------------------------------
            // First the S measurements
            m_HashTable.Add("L1", sData[L1]);
            // The names map to the sData vectors themselves, so a lookup by name reaches the same
            // slot that the index fields reach.
            m_HashTable.Add("L2", sData[L2]);
            m_HashTable.Add("L3", sData[L3]);
            m_HashTable.Add("L4", sData[L4]);

            m_HashTable.Add("O1", sData[O1]);
            m_HashTable.Add("O2", sData[O2]);
            m_HashTable.Add("O3", sData[O3]);
            m_HashTable.Add("O4", sData[O4]);

            m_HashTable.Add("S1", sData[S1]);
            m_HashTable.Add("S2", sData[S2]);
            m_HashTable.Add("S3", sData[S3]);
            m_HashTable.Add("S4", sData[S4]);

            // now the raw T measurements
            // for 2 port
            m_HashTable.Add("T11", sData[T11]);
            m_HashTable.Add("T12", sData[T12]);
            m_HashTable.Add("T21", sData[T21]);
            m_HashTable.Add("T22", sData[T22]); 
            
            // Only the 1-2 pair is bound under T11 to T22 and X21/X12. The other pairs use names
            // that carry both port numbers.
            m_HashTable.Add("X21", sData[X21]);
            m_HashTable.Add("X12", sData[X12]);

            // 4 port section of the hash table----ISOLATION
            m_HashTable.Add("T1311", sData[T1311]);
            m_HashTable.Add("T13", sData[T13]);
            m_HashTable.Add("T31", sData[T31]);
            m_HashTable.Add("T1333", sData[T1333]);

            m_HashTable.Add("X31", sData[X31]);
            m_HashTable.Add("X13", sData[X13]);

            // Isolation residual
            m_HashTable.Add("R1311", sData[R1311]);
            m_HashTable.Add("R13", sData[R13]);
            m_HashTable.Add("R31", sData[R31]);
            m_HashTable.Add("R1333", sData[R1333]);

            // 4 port section of the hash table----ISOLATION
            m_HashTable.Add("T1411", sData[T1411]);
            m_HashTable.Add("T14", sData[T14]);
            m_HashTable.Add("T41", sData[T41]);
            m_HashTable.Add("T1444", sData[T1444]);

            m_HashTable.Add("X41", sData[X41]);
            m_HashTable.Add("X14", sData[X14]);

            // Isolation residual
            m_HashTable.Add("R1411", sData[R1411]);
            m_HashTable.Add("R14", sData[R14]);
            m_HashTable.Add("R41", sData[R41]);
            m_HashTable.Add("R1444", sData[R1444]);

            // 4 port section of the hash table----ISOLATION
            m_HashTable.Add("T2322", sData[T2322]);
            m_HashTable.Add("T23", sData[T23]);
            m_HashTable.Add("T32", sData[T32]);
            m_HashTable.Add("T2333", sData[T2333]);

            m_HashTable.Add("X32", sData[X32]);
            m_HashTable.Add("X23", sData[X23]);

            // Isolation residual
            m_HashTable.Add("R2322", sData[R2322]);
            m_HashTable.Add("R23", sData[R23]);
            m_HashTable.Add("R32", sData[R32]);
            m_HashTable.Add("R2333", sData[R2333]);

            // 4 port section of the hash table----ISOLATION
            m_HashTable.Add("T2422", sData[T2422]);
            m_HashTable.Add("T24", sData[T24]);
            m_HashTable.Add("T42", sData[T42]);
            m_HashTable.Add("T2444", sData[T2444]);

            m_HashTable.Add("X42", sData[X42]);
            m_HashTable.Add("X24", sData[X24]);

            // Isolation residual
            m_HashTable.Add("R2422", sData[R2422]);
            m_HashTable.Add("R24", sData[R24]);
            m_HashTable.Add("R42", sData[R42]);
            m_HashTable.Add("R2444", sData[R2444]);

            // 4 port section of the hash table----ISOLATION
            m_HashTable.Add("T3433", sData[T3433]);
            m_HashTable.Add("T34", sData[T34]);
            m_HashTable.Add("T43", sData[T43]);
            m_HashTable.Add("T3444", sData[T3444]);

            m_HashTable.Add("X43", sData[X43]);
            m_HashTable.Add("X34", sData[X34]);

            // Port Isolation
            m_HashTable.Add("T13A1B1", sData[T13A1B1]);
            // The port-isolation names repeat the slot names one to one, so a lookup by name and a
            // lookup by index give the same slot.
            m_HashTable.Add("T24A2B2", sData[T24A2B2]);
            m_HashTable.Add("T13A3B3", sData[T13A3B3]);
            m_HashTable.Add("T24A4B4", sData[T24A4B4]);
            m_HashTable.Add("T14A1B1", sData[T14A1B1]);
            m_HashTable.Add("T23A2B2", sData[T23A2B2]);
            m_HashTable.Add("T23A3B3", sData[T23A3B3]);
            m_HashTable.Add("T14A4B4", sData[T14A4B4]);

            //Assurance
             m_HashTable.Add("ASSUR11", sData[ASSUR11]);
             // The assurance slots get names too, but no routine shown here reads them.
             m_HashTable.Add("ASSUR12", sData[ASSUR12]);
             m_HashTable.Add("ASSUR21", sData[ASSUR21]);
             m_HashTable.Add("ASSUR22", sData[ASSUR22]);

            #endregion
        }


        /// <summary>
        /// The nPorts argument is ignored; the port count is always set to four.
        /// </summary>
        public override void init(int npts, int nPorts)
        {
            NPoints = npts;
            NAppPoints = npts;

            // NPorts must be four before setupStandardsModels runs, because it sizes and fills the
            // model array from this count.
            NPorts = 4;

            // Clearing the data and frequency references means the next data load must supply both
            // again.
            m_AllData = null;
            m_Freq = null;


            initCommon(npts);
        }

        /// <summary>
        /// Same as the two-argument overload, for callers that give no port count.
        /// </summary>
        public override void init(int npts)
        {
            NPoints = npts;
            NAppPoints = npts;

            NPorts = 4;

            m_AllData = null;
            m_Freq = null;


            initCommon(npts);
        }

        /// <summary>
        /// This initialization function needs to be called from
        /// ApplyCorrection functions; where raw data is captured and needs
        /// to be converted to measured data using the error terms
        /// During this operation the frequency list does not need to be
        /// generated but just from the channel setup parameters we need to
        /// figure out the frequency list
        /// </summary>
        /// <param name="channelAccessPoint"></param>
        public override void init(IChannelAccessPoint channelAccessPoint)
        {
            // The frequency list is built here, one entry per application point, and handed in
            // after initCommon.
            double[] aFreqList = null;

            // The application point count sets NPoints, except that CW mode overrides it to a
            // single point.
            NPoints = channelAccessPoint.PostProcessingParam.ApplicationNumPoints;

            // In CW mode the list has one entry, the CW frequency, whatever ApplicationNumPoints
            // said.
            if (channelAccessPoint.CwMode.IsCwOn)
            {
                NPoints = 1;

                aFreqList = new double[NPoints];
                for (int i = 0; i < NPoints; i++)
                {
                    aFreqList[i] = channelAccessPoint.CwMode.CwFrequency;
                }
            }
            else
            {
                aFreqList = new double[NPoints];

                // In a power sweep the frequency does not change, so every point repeats the one
                // frequency chosen by PwrSwpFreqIndex. For example, with 3 points and index 5, all
                // three entries are FrequencyList[5].
                if (channelAccessPoint.ActiveSweepType == SweepTypeEnum.POWER)
                {
                    for (int i = 0; i < NPoints; i++)
                    {
                        aFreqList[i] = channelAccessPoint.FrequencyList[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
                    }
                }
                else
                {
                    for (int i = 0; i < NPoints; i++)
                    {
                        // Otherwise each application point i takes
                        // FrequencyList[FrequencyIndexes[i]], so FrequencyIndexes must have at
                        // least NPoints entries.
                        aFreqList[i] = channelAccessPoint.FrequencyList
                            [channelAccessPoint.FrequencyIndexes[i]];
                    }
                }
            }

            // The applied point count follows NPoints, so in CW mode it is also 1.
            NAppPoints = NPoints;
            NPorts = 4;

            m_AllData = null;
            // The channel is stored before initCommon, and the thru routines later read
            // TrCalibrator from it.
            ChannelAccessPoint = channelAccessPoint;
            m_Freq = null;

            // initCommon runs first, and only then is FREQ stored, so the list goes into state
            // that was just reset.
            initCommon(NPoints);
            DataIn("FREQ", aFreqList);

        }

        /// <summary>
        /// We need methods that help us set the inital values for 
        /// the non-raw data -- and ther raw data is normally entered
        /// elsewhere (OnBoard) or (InMemory)
        /// </summary>
        /// <param name="inFreq"></param>
        /// <param name="nPts"></param>
        /// <param name="refImp"></param>
        /// <param name="tLength"></param>
        /// <param name="allData"></param>
        public override void init(double[] inFreq, int nPts, double refImp,
                                  double tLength, FloatComplexVector allData) { }

#endregion ---------------------------------------------------

#region Calibration Procedures
        /// <summary>
        /// For 1 port calibration only
        /// </summary>
        protected override void Perform1PCal(int port)
        {
            // Every one-port calibration, whichever caller asks for it, goes through the
            // three-standard matrix solve.
            Perform1PMatrixCal(port);
        }

        /// <summary>
        /// CalType.F
        /// </summary>
        public override void  Perform1PMatrixCal(int port)
        {
            // k1, k2 and E12E21 come from OCX, and the results of the solve are written into these
            // vectors point by point.
            FloatComplexVector k1;
            FloatComplexVector k2;

            FloatComplexVector E12E21;

            FloatComplexVector S;
            FloatComplexVector O;
            FloatComplexVector L;

            // A holds one row per standard (load, open, short), C holds the measured values, and R
            // receives the three unknowns.
            FloatComplexMatrix A = new FloatComplexMatrix(3, 3);
            FloatComplexVector C = new FloatComplexVector(3);
            FloatComplexVector R = new FloatComplexVector(3);

            // These are port 1's defaults. A port value other than 2, 3 or 4 falls through and
            // calibrates port 1.
            L = sData[L1];
            O = sData[O1];
            S = sData[S1];

            // Each port has its own fixed triple of OCX slots. Ports 1 and 2 use consecutive
            // slots, ports 3 and 4 do not.
            k1 = OCX[0];
            k2 = OCX[1];
            E12E21 = OCX[2];

            // The port checks are separate if statements, but at most one can match, so the last
            // one to match sets the vectors.
            if (port == 2)
            {
                L = sData[L2];
                O = sData[O2];
                S = sData[S2];

                k1 = OCX[6];
                k2 = OCX[7];
                E12E21 = OCX[8];
            }
            if (port == 3)
            {
                L = sData[L3];
                O = sData[O3];
                S = sData[S3];

                k1 = OCX[12];
                k2 = OCX[19];
                E12E21 = OCX[17];
            }
            if (port == 4)
            {
                L = sData[L4];
                O = sData[O4];
                S = sData[S4];

                k1 = OCX[24];
                k2 = OCX[33];
                E12E21 = OCX[31];
            }

            // The models are looked up by name and port number, for example "S3" for port 3, in
            // the table that setupStandardsModels fills.
            FloatComplexVector m_S = GetCalStandardModel("S" + port.ToString());
            FloatComplexVector m_O = GetCalStandardModel("O" + port.ToString());
            FloatComplexVector m_L = GetCalStandardModel("L" + port.ToString());

            // The solve runs independently at each frequency point, and a failure at one point
            // does not stop the others.
            for (int i = 0; i < NPoints; i++)
            {
                // Each row encodes measured = R0 + R1 * measured * model - R2 * model, which is
                // the one-port error model rearranged so it is linear in the unknowns.
                C[0] = L[i];
                C[1] = O[i];
                C[2] = S[i];

                // The first column multiplies R0, so its coefficient is always 1.
                A[0, 0] = 1;
                A[1, 0] = 1;
                A[2, 0] = 1;

                // The second column is measured times model, the coefficient of R1.
                A[0, 1] = L[i] * m_L[i];
                A[1, 1] = O[i] * m_O[i];
                A[2, 1] = S[i] * m_S[i];

                // The third column is minus the model, the coefficient of R2.
                A[0, 2] = -m_L[i];
                A[1, 2] = -m_O[i];
                A[2, 2] = -m_S[i];

                // solve the standards
                try
                {
                // A fresh LU factorization is built at every point, because A changes with the
                // data at each frequency.
                FloatComplexLUFact lu = new FloatComplexLUFact(A);
                R = lu.Solve(C);


                // R0 and R1 are taken directly from the solution.
                k1[i] = R[0];
                k2[i] = R[1];
                // The product term is recovered as R0 * R1 - R2. For example, R0 = 0.1, R1 = 0.2
                // and R2 = -0.88 give 0.02 + 0.88 = 0.9.
                E12E21[i] = k2[i] * k1[i] - R[2];
                }
                catch (Exception x)
                {
                    // If the matrix is singular, k1 falls back to the raw load measurement, while
                    // k2 and E12E21 keep whatever they held at that point.
                    k1[i] = L[i];
                    exx = x;
                }
            }
        }   // CalType.F

        /// <summary>
        /// Maps a two-port pair mask and a role to a port number. PORTS1 picks the lower port of
        /// the pair, and any other role picks the higher one.
        /// </summary>
        private int whichPort(CalPortBit calPort, CalPortBit thisPort)
        {
            // port to use for calpurposes
            int index = 1;

            // Only the six exact two-port masks are matched. Any other mask, such as one with
            // three ports, leaves the default of 1.
            switch (thisPort)
            {
                case (CalPortBit.PORTS1 | CalPortBit.PORTS2):
                    {
                        if (calPort == CalPortBit.PORTS1)
                            index = 1;
                        else
                            index = 2;

                        break;
                    }
                case (CalPortBit.PORTS1 | CalPortBit.PORTS3):
                    {
                        if (calPort == CalPortBit.PORTS1)
                            index = 1;
                        else
                            index = 3;

                        break;
                    }
                case (CalPortBit.PORTS1 | CalPortBit.PORTS4):
                    {
                        if (calPort == CalPortBit.PORTS1)
                            index = 1;
                        else
                            index = 4;

                        break;
                    }

                case (CalPortBit.PORTS2 | CalPortBit.PORTS3):
                    {
                        // For example, with pair 2-3, PORTS1 gives 2 and PORTS2 gives 3.
                        if (calPort == CalPortBit.PORTS1)
                            index = 2;
                        else
                            index = 3;

                        break;
                    }

                case (CalPortBit.PORTS2 | CalPortBit.PORTS4):
                    {
                        if (calPort == CalPortBit.PORTS1)
                            index = 2;
                        else
                            index = 4;

                        break;
                    }

                case (CalPortBit.PORTS3 | CalPortBit.PORTS4):
                    {
                        if (calPort == CalPortBit.PORTS1)
                            index = 3;
                        else
                            index = 4;

                        break;
                    }
            }
            // The result is always 1, 2, 3 or 4, ready for Perform1PCal.
            return index;
        }

        /// <summary>
        /// For 3 port calibration only
        /// </summary>
        protected override void Perform1P2PQuadCal(CalType myModel)
        {
            // port is the calibration's pair mask, and mPort1 and mPort2 are its lower and higher
            // port numbers.
            CalPortBit port;
            int mPort1;
            int mPort2;

            // Now get the ports to be calibrated and perform the 2-port cal
            // first port2
            port = (CalPortBit)CalPort.Mask;

            // get the indexing for port
            mPort1 = whichPort(CalPortBit.PORTS1, port);
            // For example, a 1-4 mask gives mPort1 = 1 and mPort2 = 4.
            mPort2 = whichPort(CalPortBit.PORTS2, port);

            // The T model calibrates only the lower port, then solves the thru terms that depend
            // on that port's reflection.
            if (myModel == CalType.T)
            {
                Perform1PCal(mPort1);
                PerformThruCal(myModel);
            }
            if (myModel == CalType.I)
            {
                Perform1PCal(mPort2);
                PerformThruCal(myModel);
            }

        }

        /// <summary>
        /// All ports in the mask get their one-port solve before the thru step runs.
        /// </summary>
        protected override void Perform_Quad_Cal()
        {


            Perform1PortCals((CalPortBit)CalPort.Mask);
            PerformThruCals();

        }

        /// <summary>
        /// The same order as the full quad calibration, but with a single thru solve over the mask
        /// treated as one pair.
        /// </summary>
        protected override void Perform_Quad_Cal_2port()
        {


            Perform1PortCals((CalPortBit)CalPort.Mask);
            // The cast through int turns the port mask into a CalPortBit pair. PerformThruCal then
            // needs it to be one of the six pair masks.
            PerformThruCal((CalPortBit) ((int) CalPort.Mask));


        }


        #region Thru Calibration

        /// <summary>
        /// Perform1P2PQuadCal uses this
        /// routine
        /// </summary>
        protected void PerformThruCal(CalPortBit thisPort)
        {
            // thruPh0 stays all zero and is used as the real part when building the pure-phase
            // vectors.
            DoubleVector thruPhase = new DoubleVector(NPoints, 0);
            DoubleVector thruPh0 = new DoubleVector(NPoints, 0);

            DoubleComplexVector M11 = null;
            DoubleComplexVector M12 = null;
            DoubleComplexVector M21 = null;
            DoubleComplexVector M22 = null;

            // Work vectors in double precision. Their results are written back to OCX as
            // FloatComplex.
            DoubleComplexVector tea = new DoubleComplexVector(NPoints);
            DoubleComplexVector teb = new DoubleComplexVector(NPoints);
            DoubleComplexVector tedt = new DoubleComplexVector(NPoints);
            DoubleComplexVector tempT1 = new DoubleComplexVector(NPoints);

            DoubleComplexVector del_ph = new DoubleComplexVector(NPoints);

            // init_Quad runs before any x/y index field (Txx, EDx, ETyy and so on) or strPort name
            // is read in this method.
            init_Quad(thisPort);

            

            // The explicit cast throws if ACParams is some other type. A null value passes the
            // cast, and the null test then skips the override.
            ISmartCal solt4Cal = (ISmartCal)ChannelAccessPoint.TrCalibrator.ACParams;
            // Outside 4-port auto mode, every pair except 1-2 solves against the generic
            // Txx/Txy/Tyx/Tyy thru models that setupStandardsModels registers.
            if(solt4Cal != null && !solt4Cal.Is4PortAutoBot && thisPort != (CalPortBit.PORTS1 | CalPortBit.PORTS2))
            {

                strPort = "Txy";
                strPort11 = "Txx";
                strPort12 = "Txy";
                strPort21 = "Tyx";
                strPort22 = "Tyy";
            }

            // get the matrices -it could be the u,v matrices or the m
            // matrices
            bool thruDT = GetCalStandardModelComplexThru(strPort);

            #region true thru normalization
            // A true thru whose model is not a defined thru uses phase-rotated one-port
            // reflections. Any other case uses the full four-element thru model.
            if (myTrueThru[thisPort] == true && (thruDT == false))
            {
                // calculate theta
                DoubleComplexVector phase0;
                DoubleComplexVector phase1;
                DoubleComplexVector phase1ph0;

                // θ is TwoPidC times the pair's thru length times FreqAdj, per point. With the
                // default length of zero, θ is 0.
                thruPhase = TwoPidC * myThruLength[(CalPortBitField)thisPort] * FreqAdj;
                // phase0 = exp(jθ), a unit-magnitude rotation.
                phase0 = new DoubleComplexVector(thruPh0, thruPhase);
                phase0 = CenterSpace.NMath.Core.NMathFunctions.Exp(phase0);

                // phase1 = exp(j2θ), the round-trip rotation through the thru.
                thruPhase = 2 * thruPhase;
                phase1 = new DoubleComplexVector(thruPh0, thruPhase);
                phase1 = CenterSpace.NMath.Core.NMathFunctions.Exp(phase1);

                // phase1ph0 = exp(-j2θ), which undoes the round trip in the transmission
                // correction.
                thruPhase = -thruPhase;
                phase1ph0 =new DoubleComplexVector(thruPh0, thruPhase);
                phase1ph0 = CenterSpace.NMath.Core.NMathFunctions.Exp(phase1ph0);

               

                // The y-port reflection of the thru is de-embedded with the one-port terms, Γ = (m
                // - EDy) / (ETyy + EPyS * (m - EDy)). This is the inverse of the one-port error
                // model.
                tempT1 = (DoubleComplexVector)(sData[Tyy] - OCX[EDy]);
                // Rotated by 2θ, this gives the load match seen at port x. With θ = 0 it is the
                // de-embedded reflection unchanged.
                tea = tempT1 / ((DoubleComplexVector)OCX[ETyy] + (DoubleComplexVector)OCX[EPyS] * tempT1);
                del_ph = phase1 * tea;

                // Stored point by point, because the vector math is in double precision and OCX
                // holds single precision.
                for (int i = 0; i < NPoints; i++)
                    OCX[EPxL][i] = new FloatComplex(del_ph[i].Real, del_ph[i].Imag);

                // The mirror step: the x-port reflection gives the load match for port y.
                tempT1 = (DoubleComplexVector)(sData[Txx] - OCX[EDx]);
                tea = tempT1 / ((DoubleComplexVector)OCX[ETxx] + (DoubleComplexVector)OCX[EPxS] * tempT1);
                del_ph = phase1 * tea;

                for (int i = 0; i < NPoints; i++)
                    OCX[EPyL][i] = new FloatComplex(del_ph[i].Real, del_ph[i].Imag);

                // EPyL must already be computed, because the forward transmission correction uses
                // it.
                tempT1 = (DoubleComplexVector)(OCX[EPxS] * OCX[EPyL]);
                // ETyx = e^{jθ} * Tyx * (1 - EPxS * EPyL * e^{-j2θ}). At θ = 0 this is Tyx * (1 -
                // EPxS * EPyL).
                del_ph = phase0 * (DoubleComplexVector)sData[Tyx] * (1 - tempT1 * phase1ph0);
                for (int i = 0; i < NPoints; i++)
                    OCX[ETyx][i] = new FloatComplex(del_ph[i].Real, del_ph[i].Imag);

                tempT1 = (DoubleComplexVector)(OCX[EPxL] * OCX[EPyS]);
                del_ph = phase0 * (DoubleComplexVector)sData[Txy] * (1 - tempT1 * phase1ph0);
                for (int i = 0; i < NPoints; i++)
                    OCX[ETxy][i] = new FloatComplex(del_ph[i].Real, del_ph[i].Imag);



            }
            else
            {
                // A thru with a defined model is treated as symmetric and reciprocal: both
                // reflection terms come from one call and both transmission terms from another.
                if (thruDT)
                {
                    // M11 equals M22 and M12 equals M21 in this branch.
                    M11 = (DoubleComplexVector)GetCalStandardModel_S11OR(strPort);
                    M12 = (DoubleComplexVector)GetCalStandardModelOR(strPort);
                    M21 = (DoubleComplexVector)GetCalStandardModelOR(strPort);
                    M22 = (DoubleComplexVector)GetCalStandardModel_S11OR(strPort);

                }
                else
                {
                    // Otherwise each element comes from its own named model, so the pair's four
                    // model names must all be registered.
                    M11 = (DoubleComplexVector)GetCalStandardModel(strPort11);
                    M12 = (DoubleComplexVector)GetCalStandardModel(strPort12);
                    M21 = (DoubleComplexVector)GetCalStandardModel(strPort21);
                    M22 = (DoubleComplexVector)GetCalStandardModel(strPort22);
                }

                // dem is the determinant of the thru model. For an ideal thru (M11 = M22 = 0, M12
                // = M21 = 1) it is -1.
                DoubleComplexVector dem = M11 * M22 - M21 * M12;

                // These equations generalize the true-thru formulas to any thru model. For an
                // ideal thru, tea/teb reduces to t / (ETyy + EPyS * t), the same as at θ = 0.
                tempT1 = (DoubleComplexVector)(sData[Tyy] - OCX[EDy]);
                tea = tempT1 * (M22 * (DoubleComplexVector)OCX[EPyS] - 1) + M22 * (DoubleComplexVector)OCX[ETyy];
                // teb is kept after this division and reused as the denominator for ETxy, so it
                // must not be overwritten in between.
                teb = tempT1 * (dem * (DoubleComplexVector)OCX[EPyS] - M11) + dem * (DoubleComplexVector)OCX[ETyy];
                // The reflection-side solve gives the load match at port x.
                tedt = tea / teb;


                for (int i = 0; i < NPoints; i++)
                    OCX[EPxL][i] = new FloatComplex(tedt[i].Real, tedt[i].Imag);

                // Shares the denominator above. For an ideal thru this gives Txy * ETyy / (ETyy +
                // EPyS * t).
                tea = -M21 * (DoubleComplexVector)sData[Txy] * (DoubleComplexVector)OCX[ETyy];
                tedt = tea / teb;

                for (int i = 0; i < NPoints; i++)
                    OCX[ETxy][i] = new FloatComplex(tedt[i].Real, tedt[i].Imag);

                // The mirror solve starts from the x-port reflection and ends in EPyL and ETyx.
                tempT1 = (DoubleComplexVector)(sData[Txx] - OCX[EDx]);
                tea = tempT1 * (M11 * (DoubleComplexVector)OCX[EPxS] - 1) + M11 * (DoubleComplexVector)OCX[ETxx];
                // teb is recomputed for the x side and then reused for ETyx.
                teb = tempT1 * (dem * (DoubleComplexVector)OCX[EPxS] - M22) + dem * (DoubleComplexVector)OCX[ETxx];
                tedt = tea / teb;


                for (int i = 0; i < NPoints; i++)
                    OCX[EPyL][i] = new FloatComplex(tedt[i].Real, tedt[i].Imag);

                // Same form as ETxy, with M12 and ETxx taking the place of M21 and ETyy.
                tea = -M12 * (DoubleComplexVector)sData[Tyx] * (DoubleComplexVector)OCX[ETxx];
                tedt = tea / teb;

                for (int i = 0; i < NPoints; i++)
                    OCX[ETyx][i] = new FloatComplex(tedt[i].Real, tedt[i].Imag);


            }
            #endregion
        }   // end PerformThruCal

        /// <summary>
        /// Solves one direction of the thru instead of both. CalType.T writes EPyL and ETyx,
        /// CalType.I writes EPxL and ETxy, and any other model writes nothing.
        /// </summary>
        protected void PerformThruCal(CalType myModel)
        {
            DoubleVector thruPhase = new DoubleVector(NPoints, 0);
            DoubleVector thruPh0 = new DoubleVector(NPoints, 0);

            DoubleComplexVector M11 = null;
            DoubleComplexVector M12 = null;
            DoubleComplexVector M21 = null;
            DoubleComplexVector M22 = null;

            DoubleComplexVector tea = new DoubleComplexVector(NPoints);
            DoubleComplexVector teb = new DoubleComplexVector(NPoints);
            DoubleComplexVector tempT1 = new DoubleComplexVector(NPoints);

            DoubleComplexVector del_ph = new DoubleComplexVector(NPoints);

            // The pair comes from the calibration mask itself, and the mask must be one of the six
            // pairs to have a true-thru entry.
            CalPortBit thisPort = (CalPortBit)CalPort.Mask;
            init_Quad(thisPort);

            // Unlike the CalPortBit overload, the generic thru model names are used for every pair
            // except 1-2, whatever mode is set.
            if (thisPort != (CalPortBit.PORTS1 | CalPortBit.PORTS2))
            {
                strPort = "Txy";
                strPort11 = "Txx";
                strPort12 = "Txy";
                strPort21 = "Tyx";
                strPort22 = "Tyy";
                
            }

            // get the matrices -it could be the u,v matrices or the m
            // matrices
            bool thruDT = GetCalStandardModelComplexThru(strPort);

            #region true thru normalization
            // T uses the x-port reflection of the thru, from the port that Perform1P2PQuadCal
            // calibrated as mPort1.
            if (myModel == CalType.T)
            {
                // The test is the same as in the two-direction version, but the result is checked
                // separately within each model branch.
                if (myTrueThru[thisPort] == true && (thruDT == false))
                {
                    // calculate theta
                    DoubleComplexVector phase0;
                    DoubleComplexVector phase1;
                    DoubleComplexVector phase1ph0;

                    thruPhase = TwoPidC * myThruLength[(CalPortBitField)thisPort] * FreqAdj;
                    phase0 = new DoubleComplexVector(thruPh0, thruPhase);
                    phase0 = CenterSpace.NMath.Core.NMathFunctions.Exp(phase0);

                    thruPhase = 2 * thruPhase;
                    phase1 = new DoubleComplexVector(thruPh0, thruPhase);
                    phase1 = CenterSpace.NMath.Core.NMathFunctions.Exp(phase1);

                    thruPhase = -thruPhase;
                    phase1ph0 = new DoubleComplexVector(thruPh0, thruPhase);
                    phase1ph0 = CenterSpace.NMath.Core.NMathFunctions.Exp(phase1ph0);

                    // Same de-embedding as before, giving port y's load match from the measured
                    // Txx.
                    tempT1 = (DoubleComplexVector)(sData[Txx] - OCX[EDx]);
                    tea = tempT1 / ((DoubleComplexVector)OCX[ETxx] + (DoubleComplexVector)OCX[EPxS] * tempT1);
                    teb = phase1 * tea;
                    for (int i = 0; i < NPoints; i++)
                        OCX[EPyL][i] = new FloatComplex(teb[i].Real, teb[i].Imag);


                    // ETyx needs the EPyL written just above.
                    tempT1 = (DoubleComplexVector)(OCX[EPxS] * OCX[EPyL]);
                    teb = phase0 * (DoubleComplexVector)sData[Tyx] * (1 - tempT1 * phase1ph0);
                    for (int i = 0; i < NPoints; i++)
                        OCX[ETyx][i] = new FloatComplex(teb[i].Real, teb[i].Imag);



                }
                else
                {
                    // The branch pairs the model elements the same way as the CalPortBit overload.
                    if (thruDT)
                    {
                        M11 = (DoubleComplexVector)GetCalStandardModel_S11OR(strPort);
                        M12 = (DoubleComplexVector)GetCalStandardModelOR(strPort);
                        M21 = (DoubleComplexVector)GetCalStandardModelOR(strPort);
                        M22 = (DoubleComplexVector)GetCalStandardModel_S11OR(strPort);

                    }
                    else
                    {
                    M11 = (DoubleComplexVector)GetCalStandardModel(strPort11);
                    M12 = (DoubleComplexVector)GetCalStandardModel(strPort12);
                    M21 = (DoubleComplexVector)GetCalStandardModel(strPort21);
                    M22 = (DoubleComplexVector)GetCalStandardModel(strPort22);
                    }
                    DoubleComplexVector dem = new DoubleComplexVector(NPoints);

                    tea = new DoubleComplexVector(NPoints);
                    teb = new DoubleComplexVector(NPoints);
                    // dem replaces the vector allocated for it above. Only this product is used.
                    dem = M11 * M22 - M21 * M12;


                    // Only the x-side half of the full solve runs, and its denominator is shared
                    // by EPyL and ETyx.
                    tempT1 = (DoubleComplexVector)(sData[Txx] - OCX[EDx]);
                    tea = tempT1 * (M11 * (DoubleComplexVector)OCX[EPxS] - 1) + M11 * (DoubleComplexVector)OCX[ETxx];
                    teb = tempT1 * (dem * (DoubleComplexVector)OCX[EPxS] - M22) + dem * (DoubleComplexVector)OCX[ETxx];
                    del_ph = tea / teb;
                    for (int i = 0; i < NPoints; i++)
                        OCX[EPyL][i] = new FloatComplex(del_ph[i].Real, del_ph[i].Imag);


                    // The T direction's transmission term uses the teb from the EPyL step.
                    tea = -M12 * (DoubleComplexVector)sData[Tyx] * (DoubleComplexVector)OCX[ETxx];
                    del_ph = tea / teb;
                    for (int i = 0; i < NPoints; i++)
                        OCX[ETyx][i] = new FloatComplex(del_ph[i].Real, del_ph[i].Imag);
                }
            }
            #endregion
            if (myModel == CalType.I)
            {
                if (myTrueThru[thisPort] == true && (thruDT == false))
                {
                    // calculate theta
                    DoubleComplexVector phase0;
                    DoubleComplexVector phase1;
                    DoubleComplexVector phase1ph0;

                    thruPhase = TwoPidC * myThruLength[(CalPortBitField)thisPort] * FreqAdj;
                    phase0 = new DoubleComplexVector(thruPh0, thruPhase);
                    phase0 = CenterSpace.NMath.Core.NMathFunctions.Exp(phase0);

                    thruPhase = 2 * thruPhase;
                    phase1 = new DoubleComplexVector(thruPh0, thruPhase);
                    phase1 = CenterSpace.NMath.Core.NMathFunctions.Exp(phase1);

                    thruPhase = -thruPhase;
                    phase1ph0 = new DoubleComplexVector(thruPh0, thruPhase);
                    phase1ph0 = CenterSpace.NMath.Core.NMathFunctions.Exp(phase1ph0);

                    // The mirror of the T branch gives port x's load match from Tyy.
                    tempT1 = (DoubleComplexVector)(sData[Tyy] - OCX[EDy]);
                    tea = tempT1 / ((DoubleComplexVector)OCX[ETyy] + (DoubleComplexVector)OCX[EPyS] * tempT1);
                    del_ph = phase1 * tea;
                    for (int i = 0; i < NPoints; i++)
                        OCX[EPxL][i] = new FloatComplex(del_ph[i].Real, del_ph[i].Imag);

                    // ETxy needs the EPxL written just above.
                    tempT1 = (DoubleComplexVector)(OCX[EPxL] * OCX[EPyS]);
                    del_ph = phase0 * (DoubleComplexVector)sData[Txy] * (1 - tempT1 * phase1ph0);
                    for (int i = 0; i < NPoints; i++)
                        OCX[ETxy][i] = new FloatComplex(del_ph[i].Real, del_ph[i].Imag);



                }
                else
                {
                    if (thruDT)
                    {
                        M11 = (DoubleComplexVector)GetCalStandardModel_S11OR(strPort);
                        M12 = (DoubleComplexVector)GetCalStandardModelOR(strPort);
                        M21 = (DoubleComplexVector)GetCalStandardModelOR(strPort);
                        M22 = (DoubleComplexVector)GetCalStandardModel_S11OR(strPort);

                    }
                    else
                    {
                    M11 = (DoubleComplexVector)GetCalStandardModel(strPort11);
                    M12 = (DoubleComplexVector)GetCalStandardModel(strPort12);
                    M21 = (DoubleComplexVector)GetCalStandardModel(strPort21);
                    M22 = (DoubleComplexVector)GetCalStandardModel(strPort22);
                    }

                    DoubleComplexVector dem = new DoubleComplexVector(NPoints);

                    tea = new DoubleComplexVector(NPoints);
                    teb = new DoubleComplexVector(NPoints);
                    dem = M11 * M22 - M21 * M12;

                    // Only the y-side half of the full solve runs.
                    tempT1 = (DoubleComplexVector)(sData[Tyy] - OCX[EDy]);
                    tea = tempT1 * (M22 * (DoubleComplexVector)OCX[EPyS] - 1) + M22 * (DoubleComplexVector)OCX[ETyy];
                    teb = tempT1 * (dem * (DoubleComplexVector)OCX[EPyS] - M11) + dem * (DoubleComplexVector)OCX[ETyy];
                    del_ph = tea / teb;

                    for (int i = 0; i < NPoints; i++)
                        OCX[EPxL][i] = new FloatComplex(del_ph[i].Real, del_ph[i].Imag);

                    // The reverse transmission term uses the shared teb.
                    tea = -M21 * (DoubleComplexVector)sData[Txy] * (DoubleComplexVector)OCX[ETyy];
                    del_ph = tea / teb;
                    for (int i = 0; i < NPoints; i++)
                        OCX[ETxy][i] = new FloatComplex(del_ph[i].Real, del_ph[i].Imag);
                }
            }


        }   // end PerformThruCal

        /// <summary>
        /// Runs a one-port solve for each port whose bit is set, in ascending port order.
        /// </summary>
        private void Perform1PortCals(CalPortBit calPort)
        {

            // All fifteen non-empty combinations of the four port bits are listed. A zero mask, or
            // any value outside them, calibrates nothing.
            switch (calPort)
            {
                #region cases 15 through 1
                // all 4 ports are calibrated

                case (CalPortBit.PORTS1 | CalPortBit.PORTS2 | CalPortBit.PORTS3 | CalPortBit.PORTS4):
                    {
                        // For example, the full mask runs ports 1, 2, 3 and 4 in that order, each
                        // writing its own OCX triple.
                        Perform1PCal(1);
                        Perform1PCal(2);
                        Perform1PCal(3);
                        Perform1PCal(4);
                        break;
                    }
                case (CalPortBit.PORTS1 | CalPortBit.PORTS2 | CalPortBit.PORTS3):
                    {
                        Perform1PCal(1);
                        Perform1PCal(2);
                        Perform1PCal(3);

                    break;
                }
                case (CalPortBit.PORTS1 | CalPortBit.PORTS2 | CalPortBit.PORTS4):
                    {
                        Perform1PCal(1);
                        Perform1PCal(2);
                        Perform1PCal(4);

                    break;
                }
                case (CalPortBit.PORTS2 | CalPortBit.PORTS3 | CalPortBit.PORTS4):
                    {
                        Perform1PCal(2);
                        Perform1PCal(3);
                        Perform1PCal(4);

                    break;
                }
                case (CalPortBit.PORTS1 | CalPortBit.PORTS3 | CalPortBit.PORTS4):
                    {
                        Perform1PCal(1);
                        Perform1PCal(3);
                        Perform1PCal(4);
                    break;
                }
                case (CalPortBit.PORTS1 | CalPortBit.PORTS2):
                    {
                        Perform1PCal(1);
                        Perform1PCal(2);
                    break;
                }
                case (CalPortBit.PORTS1 | CalPortBit.PORTS3):
                    {
                        Perform1PCal(1);
                        Perform1PCal(3);
                    break;
                }
                case (CalPortBit.PORTS1 | CalPortBit.PORTS4):
                    {
                        Perform1PCal(1);
                        Perform1PCal(4);
                    break;
                }
                case (CalPortBit.PORTS2 | CalPortBit.PORTS3):
                    {
                        Perform1PCal(2);
                        Perform1PCal(3);
                    break;
                }
                case (CalPortBit.PORTS2 | CalPortBit.PORTS4):
                    {
                        Perform1PCal(2);
                        Perform1PCal(4);
                    break;
                }
                case (CalPortBit.PORTS3 | CalPortBit.PORTS4):
                    {
                        Perform1PCal(3);
                        Perform1PCal(4);
                    break;
                }
                // Single-port masks run a single solve.
                case (CalPortBit.PORTS1):
                    {
                        Perform1PCal(1);
                    break;
                }
                case (CalPortBit.PORTS2):
                    {
                        Perform1PCal(2);

                    break;
                }
                case (CalPortBit.PORTS3):
                    {
                        Perform1PCal(3);

                    break;
                }
                case (CalPortBit.PORTS4):
                    {
                        Perform1PCal(4);
                        break;
                    }
                #endregion
            }
        }


        #endregion

        #region isolation
        /// <summary>
        /// Fills the two crosstalk terms for a pair directly from the measured isolation data.
        /// </summary>
        protected override void PerformIsolationQuad(CalPortBit mPort)
        {
            // init_Quad_Isol runs before strX21, strX12, EXyx and EXxy are read.
            init_Quad_Isol(mPort);

            // The data is read by name through DataOut and converted to double for the copy.
            DoubleComplexVector xf1 = (DoubleComplexVector)DataOut(strX21);
            DoubleComplexVector xf2 = (DoubleComplexVector)DataOut(strX12);

            for (int i = 0; i < NPoints; i++)
            {
                // The strX21 data goes to EXyx and the strX12 data to EXxy, with no de-embedding,
                // converted point by point to single precision.
                OCX[EXyx][i] = new FloatComplex(xf1[i].Real, xf1[i].Imag);
                OCX[EXxy][i] = new FloatComplex(xf2[i].Real, xf2[i].Imag);

            }

        }   // CalType.Q

        #endregion
#endregion

#region Utilities

        /// <summary>
        /// Writes a debug trace only when DJ_DEBUG is set. Otherwise the call does nothing.
        /// </summary>
        private void writeDouble(string param, List<double> data)
        {
            // The output folder is created on first use under the C: drive root.
            if (DJ_DEBUG == true)
            {
                string dirPath = @"C:\";
                if (!System.IO.Directory.Exists(dirPath + "DJData"))
                {
                    System.IO.Directory.CreateDirectory(dirPath + "DJData");
                }


                string filePath = dirPath + "\\DJData\\";

                // Each call creates or overwrites the file named after param.
                System.IO.StreamWriter file = new System.IO.StreamWriter(filePath + param + ".txt");

                // Writes NPoints tab-separated lines of frequency and value, so data must hold at
                // least NPoints entries.
                for (int i = 0; i < NPoints; i++)
                {
                    file.WriteLine("{0}\t{1}", Freq[i], data[i]);
                }

                file.Close();
            }
        }

        /// Model index starts at 0 and ends with NumberOfModels-1

        protected override void setupStandardsModels()
        {
            // A single factory makes every standard model, each sized to NPoints.
            CalDeviceFactory devFactory = new CalDeviceFactory();

            // The fixed models are the 4 named T11 to T22, 20 for the other pairs, 4 generic Txx
            // to Tyy and 4 assurance, which makes 32.
            int NumberOfModels = 32;

            // Create the 4 port cal standard model array,
            // make it large enough for both 4 and 2 port cals
            // add constant to account for 2-port cal stds.
            m_calStandardModel = new CalStandardModel[NumberOfModels + NPorts * 3];
            // loopCount is the next free array slot. With NPorts = 4 the array holds 32 + 12 = 44
            // models, and the last write lands at slot 43.
            int loopCount = 0;
            // Three models per port, in the order load, short, open. The sData slots use the order
            // load, open, short, but lookups go by name, so the order difference does not matter.
            for (int i = 1; i <= NPorts; i++)
            {
                // Each model is stored both in the array and under a name like "L1", the form
                // Perform1PMatrixCal looks up.
                m_calStandardModel[loopCount] = devFactory.orderCalDevice(CalStandard.Load_Fixed, NPoints);
                ModelHashTable.Add("L" + i.ToString(), m_calStandardModel[loopCount]);
                loopCount += 1;

                m_calStandardModel[loopCount] = devFactory.orderCalDevice(CalStandard.Short, NPoints);
                ModelHashTable.Add("S" + i.ToString(), m_calStandardModel[loopCount]);
                loopCount += 1;

                m_calStandardModel[loopCount] = devFactory.orderCalDevice(CalStandard.Open, NPoints);
                ModelHashTable.Add("O" + i.ToString(), m_calStandardModel[loopCount]);
                loopCount += 1;
            }

            // add remaining models
            m_calStandardModel[loopCount] = devFactory.orderCalDevice(CalStandard.Thru, NPoints);
            // The four thru models for the 1-2 pair.
            ModelHashTable.Add("T11", m_calStandardModel[loopCount]);
            loopCount += 1;

            m_calStandardModel[loopCount] = devFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T12", m_calStandardModel[loopCount]);
            loopCount += 1;

            m_calStandardModel[loopCount] = devFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T21", m_calStandardModel[loopCount]);
            loopCount += 1;

            m_calStandardModel[loopCount] = devFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T22", m_calStandardModel[loopCount]);
            loopCount += 1;

            //===================
            //4 port section of the hash table
            m_calStandardModel[loopCount] = devFactory.orderCalDevice(CalStandard.Thru, NPoints);
            // Every pair slot, reflection slots included, gets a Thru-type model.
            ModelHashTable.Add("T1311", m_calStandardModel[loopCount]);
            loopCount += 1;

            m_calStandardModel[loopCount] = devFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T13", m_calStandardModel[loopCount]);
            loopCount += 1;

            m_calStandardModel[loopCount] = devFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T31", m_calStandardModel[loopCount]);
            loopCount += 1;

            m_calStandardModel[loopCount] = devFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T1333", m_calStandardModel[loopCount]);
            loopCount += 1;
            //2
            m_calStandardModel[loopCount] = devFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T1411", m_calStandardModel[loopCount]);
            loopCount += 1;

            m_calStandardModel[loopCount] = devFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T14", m_calStandardModel[loopCount]);
            loopCount += 1;

            m_calStandardModel[loopCount] = devFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T41", m_calStandardModel[loopCount]);
            loopCount += 1;

            m_calStandardModel[loopCount] = devFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T1444", m_calStandardModel[loopCount]);
            loopCount += 1;
            //3
            m_calStandardModel[loopCount] = devFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T2322", m_calStandardModel[loopCount]);
            loopCount += 1;

            m_calStandardModel[loopCount] = devFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T23", m_calStandardModel[loopCount]);
            loopCount += 1;

            m_calStandardModel[loopCount] = devFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T32", m_calStandardModel[loopCount]);
            loopCount += 1;

            m_calStandardModel[loopCount] = devFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T2333", m_calStandardModel[loopCount]);
            loopCount += 1;
            //4

            m_calStandardModel[loopCount] = devFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T2422", m_calStandardModel[loopCount]);
            loopCount += 1;

            m_calStandardModel[loopCount] = devFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T24", m_calStandardModel[loopCount]);
            loopCount += 1;

            m_calStandardModel[loopCount] = devFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T42", m_calStandardModel[loopCount]);
            loopCount += 1;

            m_calStandardModel[loopCount] = devFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T2444", m_calStandardModel[loopCount]);
            loopCount += 1;
            //3
            m_calStandardModel[loopCount] = devFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T3433", m_calStandardModel[loopCount]);
            loopCount += 1;

            m_calStandardModel[loopCount] = devFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T34", m_calStandardModel[loopCount]);
            loopCount += 1;

            m_calStandardModel[loopCount] = devFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T43", m_calStandardModel[loopCount]);
            loopCount += 1;

            m_calStandardModel[loopCount] = devFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T3444", m_calStandardModel[loopCount]);
            loopCount += 1;
            //EPyL
            m_calStandardModel[loopCount] = devFactory.orderCalDevice(CalStandard.Thru, NPoints);
            // The generic names are used when a pair's strPort names are replaced with
            // Txx/Txy/Tyx/Tyy in PerformThruCal.
            ModelHashTable.Add("Txx", m_calStandardModel[loopCount]);
            loopCount += 1;
            //ETxy
            m_calStandardModel[loopCount] = devFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("Txy", m_calStandardModel[loopCount]);
            loopCount += 1;
            //ETyx
            m_calStandardModel[loopCount] = devFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("Tyx", m_calStandardModel[loopCount]);
            loopCount += 1;
            //EPxL
            m_calStandardModel[loopCount] = devFactory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("Tyy", m_calStandardModel[loopCount]);
            loopCount += 1;
            
            //Assurance 
            m_calStandardModel[loopCount] = devFactory.orderCalDevice(CalStandard.Assurance, NPoints);
            // The four assurance models use the Assurance standard type.
            ModelHashTable.Add("ASSUR11", m_calStandardModel[loopCount]);
            loopCount += 1;

            m_calStandardModel[loopCount] = devFactory.orderCalDevice(CalStandard.Assurance, NPoints);
            ModelHashTable.Add("ASSUR12", m_calStandardModel[loopCount]);
            loopCount += 1;

            m_calStandardModel[loopCount] = devFactory.orderCalDevice(CalStandard.Assurance, NPoints);
            ModelHashTable.Add("ASSUR21", m_calStandardModel[loopCount]);
            loopCount += 1;

            m_calStandardModel[loopCount] = devFactory.orderCalDevice(CalStandard.Assurance, NPoints);
            // This fills the final slot, index 43, so the array is exactly full.
            ModelHashTable.Add("ASSUR22", m_calStandardModel[loopCount]);
        }

        /// <summary>
        /// Returns true when an angle in degrees lies in the right half plane, from 0 to 90 or from
        /// 270 up to 360 after reduction.
        /// </summary>
        bool checkPosQuad(double del_ph)
        {
            // Starts as false and is set true only by one of the range tests.
            bool check = false;

            // deal with positive or negative angles
            if (del_ph < 0)
            {
                // The C# remainder keeps the sign of the dividend, so negative angles get 360
                // added. For example, -30 becomes 330 (true) and -100 becomes 260 (false). -360
                // gives 360, which counts as true.
                if ((del_ph % 360 + 360) <= 90)
                    check = true;
                if ((del_ph % 360 + 360) >= 270)
                    check = true;
            }
            else
            {
                // Positive angles are reduced directly. For example, 450 becomes 90 (true) and 180
                // stays 180 (false).
                if ((del_ph % 360) <= 90)
                    check = true;
                if ((del_ph % 360) >= 270)
                    check = true;

            }
            // Exactly 90 and 270 both count as inside.
            return check;
        }


#endregion
    }
}
