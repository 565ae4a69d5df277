/*
 * Computes the twelve error terms of a two-port calibration for ports 1 and 2 from several
 * measured lines of known length, a reflect standard (short or open) and, optionally, match
 * standards, and offers thru-update routines that rework the transmission and load-match terms
 * later. The init overloads set the point and port counts; initCommon sets the error-term slots
 * and the total count of raw arrays, and initCommon2, once m_AllData exists, gives each array a
 * name in m_HashTable and a base index in m_aliasTable. PerformCal then runs Setup_12TCal_MTRL,
 * which turns those aliases into static index fields, followed by Perform_12TCal_MTRL and
 * PerformIsolation, which write the terms into OCX point by point. Every M_Vars field is static
 * and so shared by all instances, and the perform step reads only what the setup step just stored.
 */
using System;
using System.Collections.Generic;

using CenterSpace.NMath.Core;
using CenterSpace.NMath.Matrix;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace Rendalor.Calibration
{
    /// <summary>
    /// All calibration bookkeeping of its own lives in static fields, so two CalMTRL objects share
    /// one set of indices, flags and line lengths. Static fields are not part of an instance's
    /// serialized state.
    /// </summary>
    [Serializable]
    class CalMTRL : BaseCal
    {
        #region M_Vars
        //*********************************************************
        // Variable storage for local variables within the CAL Class.
        //*********************************************************
        private static int[] LineX_11 = new int[(int)MTEnum.LineNum.NumLinesPerMTRLPerPath];
        /// <summary>
        /// Each LineX_* array has one slot per line in NumLinesPerMTRLPerPath and holds the sData
        /// index of that line's raw array on the active path: _11, _12, _21 and _22 are the four
        /// measured parameters, and _A1B1 and _A2B2 are the two switch terms. Setup_12TCal_MTRL
        /// fills them and Perform_12TCal_MTRL reads slot mtli for line mtli.
        /// </summary>
        private static int[] LineX_12 = new int[(int)MTEnum.LineNum.NumLinesPerMTRLPerPath];
        private static int[] LineX_21 = new int[(int)MTEnum.LineNum.NumLinesPerMTRLPerPath];
        private static int[] LineX_22 = new int[(int)MTEnum.LineNum.NumLinesPerMTRLPerPath];
        private static int[] LineX_A1B1 = new int[(int)MTEnum.LineNum.NumLinesPerMTRLPerPath];
        private static int[] LineX_A2B2 = new int[(int)MTEnum.LineNum.NumLinesPerMTRLPerPath];

        /// <summary>
        /// The count has to match the six LineX_* arrays and the six keys added per line in
        /// initCommon2; changing one without the others shifts every later index.
        /// </summary>
        private static int numArraysPerDeviceLinePath = 3 + 3;             // number of arrays we have for a the LineX_11, LineX_12, LineX_21, LineX_22, LineX_A1B1, LineX_A2B2
        /// <summary>
        /// Same count under a second name, used by initCommon to size NStandards.
        /// </summary>
        private static int numDeviceArraysPerLine = numArraysPerDeviceLinePath;

        /// <summary>
        /// Length of each line on the active path, read from the LENGTH parameter of its model; the
        /// fit uses length differences, and slot 0 also serves as the extension length for the
        /// reflect phase and the plane shift.
        /// </summary>
        private static double[] LengthLineX = new double[(int)MTEnum.LineNum.NumLinesPerMTRLPerPath];
        /// <summary>
        /// Model vector of each line; only slot 0 is read, and only when the reference plane is
        /// CENTERED, where its value at each point is exponentiated.
        /// </summary>
        private static FloatComplexVector[] GLLineX = new FloatComplexVector[(int)MTEnum.LineNum.NumLinesPerMTRLPerPath];

        /// <summary>
        /// O1, O2, S1 and S2 are base indices resolved from aliases for ports x and y; T11 through
        /// A2B2 are set by initCommon to sData slots 0 to 5.
        /// </summary>
        private static int O1, O2, S1, S2, T11, T12, T21, T22, A1B1, A2B2;
        /// <summary>
        /// Base indices of MTRLMatchPort&lt;x&gt; and MTRLMatchPort&lt;y&gt;; the match readings
        /// taken from them are used only by the match-correction branch.
        /// </summary>
        private static int M1, M2;

        /// <summary>
        /// Match standard models for port x (rm) and port y (xm); both are rotated by exp(j *
        /// betaShort * L0) before they enter the reflect quadratic.
        /// </summary>
        private static DoubleComplexVector rm, xm;

        /// <summary>
        /// Copied from the active subset in Setup_12TCal_MTRL. MTRLNumLines sets how many LineX
        /// slots are read and the size MTRLNumLines-1 of the fit matrices, so it cannot exceed
        /// NumLinesPerMTRLPerPath without indexing past the arrays.
        /// </summary>
        private static int MTRLNumLines;
        /// <summary>
        /// MTRLShortLike selects the short (true) or the open (false) as reflect, MTRLUseMatch
        /// enables the match correction, and MTRLApplyWeights multiplies the inverted weighting
        /// matrices by the sine weights Z.
        /// </summary>
        private static bool MTRLShortLike, MTRLUseMatch, MTRLApplyWeights;
        /// <summary>
        /// Threshold in degrees; Perform_12TCal_MTRL converts it to radians and runs the match
        /// correction only when the best line separation falls below it.
        /// </summary>
        private static double MTRLMatchElectricalLineDelta;
        /// <summary>
        /// True only for a CENTERED reference plane location; the error terms are then multiplied
        /// by exponentials of the first line's model value.
        /// </summary>
        private static bool MTRLRefPlaneEnds;
        /// <summary>
        /// When true, Perform_12TCal_MTRL first sweeps all points to collect sign-chosen scale
        /// factors, normalises them, and only then sweeps again to write terms.
        /// </summary>
        private static bool MTRLEnforcedPassivity;

        /// <summary>
        /// Key into MTRLSubSetCollections; PerformCal sets it to NA before each run, so that entry
        /// is the subset Setup_12TCal_MTRL reads.
        /// </summary>
        private static MTEnum.CalNum myCalNum = MTEnum.CalNum.NA;// temp variable
        #endregion

        public CalMTRL()
        {
        }

        /// <summary>
        /// Wraps the base field m_ThruLength; PerformThruUpdate reloads it from the LENGTH
        /// parameter of model T12 before any thru routine uses it.
        /// </summary>
        public double ThruLength
        {
            get { return m_ThruLength; }
            set { m_ThruLength = value; }
        }

        /// <summary>
        /// Sizes the calibration for npts points and nPorts ports with no channel attached:
        /// NAppPoints equals NPoints, data and frequencies are cleared, and initCommon builds the
        /// array layout. NPorts decides how many per-port and per-pair arrays exist.
        /// </summary>
        public override void init(int npts, int nPorts)
        {
            NPoints = npts;
            NAppPoints = npts;
            NPorts = nPorts;
            m_AllData = null;
            m_Freq = null;
            initCommon(NPoints);
        }

        /// <summary>
        /// Same as the two-argument overload with NPorts set to 2, which gives exactly one port
        /// pair, (1,2).
        /// </summary>
        public override void init( int npts )
        {
            NPoints = npts;
            NAppPoints = npts;
            NPorts = 2;
            m_AllData = null;
            m_Freq = null;
            initCommon(NPoints);
        }

        #region init( IACChannelAccessPoint channelAccessPoint )
        /// <summary>
        /// Derives the point count and frequency list from the channel, builds the layout, and
        /// stores the frequencies under the key FREQ. Any exception other than CalException is
        /// wrapped in a CalException carrying the method name, a pattern the other methods here
        /// repeat.
        /// </summary>
        public override void init(IChannelAccessPoint channelAccessPoint)
        {
            try
            {
                // -- monitoring numPoints
                NPoints = channelAccessPoint.PostProcessingParam.ApplicationNumPoints;
                // This works under the assumption that NAppPoints will never exceed NPoints
                NAppPoints = NPoints;
                NPorts = 2;
                m_AllData = null;
                double[] fList = null;
                ChannelAccessPoint = channelAccessPoint;

                #region get Freq based on mode
                // Four cases choose fList: C-profile digitizer mode uses the display point count
                // and the channel's profiling list; CW outside a CW digitizer app uses one point;
                // a power sweep repeats one frequency; any other sweep takes FrequencyList at each
                // point's FrequencyIndexes entry.
                if (channelAccessPoint.IsCProfileDigitizerMode)
                {
                    NPoints = channelAccessPoint.PostProcessingParam.DisplayNumPoints;
                    fList = new double[NPoints];
                    // The array allocated on the previous line is replaced by the list's own
                    // array, so fList's length is that of the returned list.
                    fList = channelAccessPoint.GetCProfilingFreqList().ToArray();
                }
                else
                {
                    // send the frequency if CW mode is on
                    if (channelAccessPoint.CwMode.IsCwOn && !channelAccessPoint.IsCwDigitizerApp)
                    {
                        // NPoints is overwritten before initCommon, so the whole layout is sized
                        // for a single point.
                        NPoints = 1;
                        fList = new double[NPoints];

                        for (int i = 0; i < NPoints; i++)
                            fList[i] = channelAccessPoint.CwMode.CwFrequency;
                    }
                    else
                    {
                        fList = new double[NPoints];
                        if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.POWER)
                        {
                            for (int i = 0; i < NPoints; i++)
                            {
                                // Every point gets the frequency at PwrSwpFreqIndex; with 5 points
                                // and index 3, all five entries equal FrequencyList[3].
                                fList[i] = channelAccessPoint.FrequencyList[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
                            }
                        }
                        else
                        {
                            for (int i = 0; i < NPoints; i++)
                            {
                                fList[i] = channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[i]];
                            }
                        }
                    }
                }
                #endregion

                m_Freq = null;
                // initCommon runs only after NPoints has its final value for the mode, and DataIn
                // then receives the matching frequency list.
                initCommon(NPoints);
                DataIn("FREQ", fList);
            }
            catch (CalException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new CalException("Exception occurred in calMTRL.init: " + e.Message);
            }
        }
        #endregion

        protected override void initCommon(int npts)
        {
            try
            {
                // Ports 1 and 2 are set as x and y; Setup_12TCal_MTRL turns them into the strings
                // "1" and "2", so only path 12 is calibrated.
                xxport = 1;
                yyport = 2;
                // Sets the OCX slot of each of the twelve terms: EDx 0, EPxS 1, ETxx 2, ETyx 3,
                // EPyL 4, EXyx 5, EDy 6, EPyS 7, ETyy 8, ETxy 9, EPxL 10, EXxy 11. Every OCX write
                // in this class goes through these names.
                EDx = 0; EDy = 6; EPxS = 1; EPyS = 7;
                ETxx = 2; ETyy = 8; EPxL = 10; EPyL = 4;
                ETxy = 9; ETyx = 3; EXxy = 11; EXyx = 5;

                int numMTRLLinesArraysPerPath;
                int lidx = 0;

                // Base Arrays Required to complete calibration
                // need through arrays for each port combination anyway
                T11 = lidx++;
                T12 = lidx++;
                T21 = lidx++;
                T22 = lidx++;
                A1B1 = lidx++; // was opt A1: load match calibration SENT COEFF
                A2B2 = lidx++; // was opt A2: load match calibration SENT COEFF
                // The six thru-level arrays take sData slots 0 to 5 with A2B2 last; initCommon2
                // starts the per-port arrays at A2B2 + 1.
                NStandards = lidx;

                // now add the per port arrays
                int tNum = NStandards;
                // Three arrays per port (open, short, match) come next. The pair count is 1 + 2 +
                // ... + (NPorts - 1): 1 for two ports, 6 for four.
                tNum += NPorts * 3;
                numMTRLLinesArraysPerPath = 0;
                for (int i = 2; i <= NPorts; ++i)
                {
                    numMTRLLinesArraysPerPath += i - 1; // number of line arrays per port combo
                }
                // Each pair adds two isolation arrays, then six arrays per line; for two ports
                // with L lines per path the total is 6 + 6 + 2 + 6L = 14 + 6L.
                tNum += numMTRLLinesArraysPerPath * 2; // number per path

                // number of line arrays per port combo
                tNum += numMTRLLinesArraysPerPath * (numDeviceArraysPerLine * (int)MTEnum.LineNum.NumLinesPerMTRLPerPath);

                // NStandards holds this full count before setupData and Rotate_init run;
                // initCommon2 hands out exactly this many slots, so both places must change
                // together.
                NStandards = tNum;
                bool mySet = false;
                base.setupData();
                Rotate_init(); // moved after NStandards has been updated
                // Six pair flags, all false, are registered on each call whatever NPorts is.
                myTrueThru.Add(MTEnum.CalPort.PORT12, mySet); // Initialize true thru values to false
                myTrueThru.Add(MTEnum.CalPort.PORT13, mySet); // True Thrus are only thrus between
                myTrueThru.Add(MTEnum.CalPort.PORT14, mySet); // the ports without switches.
                myTrueThru.Add(MTEnum.CalPort.PORT23, mySet);
                myTrueThru.Add(MTEnum.CalPort.PORT24, mySet);
                myTrueThru.Add(MTEnum.CalPort.PORT34, mySet);
            }
            catch (CalException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new CalException("Exception occurred in calMTRL.initCommon: " + e.Message);
            }
        }

        /// <summary>
        /// Names every raw array: m_RawCalStand takes the first NStandards * npts entries of
        /// m_AllData, the models are built, and each sData slot is then registered in m_HashTable
        /// in the order initCommon counted them. m_aliasTable maps each "&lt;name&gt;_base" key to
        /// the slot number as a string, which Setup_12TCal_MTRL parses back.
        /// </summary>
        protected override void initCommon2(int npts)
        {
            try
            {
                // now initialize the resto of the arrays
                // have to figure out the base for each set of arrays
                m_RawCalStand = m_AllData[new Range(0, (NStandards * npts) - 1)];
                // Models are registered before the data names; thrus, opens, shorts and matches
                // use the same keys in both tables, while line data keys carry a suffix the model
                // keys lack.
                setupStandardsModels();
                // hashtable for the 't' arrays
                m_HashTable.Add("T11", sData[T11]);
                m_HashTable.Add("T12", sData[T12]);
                m_HashTable.Add("T21", sData[T21]);
                m_HashTable.Add("T22", sData[T22]);
                m_HashTable.Add("A1B1", sData[A1B1]); // was opt A1: load match calibration SENT COEFF
                m_HashTable.Add("A2B2", sData[A2B2]); // was opt A2: load match calibration SENT COEFF
                // current walks up from slot 6, and each Add consumes exactly one slot, so the
                // order of these Adds sets the index behind every name.
                int current = A2B2 + 1; // A quick way to start reading data from m_rawCalStand
                // Per port: open, short, match; for two ports O1 = 6, S1 = 7, MTRLMatchPort1 = 8,
                // O2 = 9, S2 = 10, MTRLMatchPort2 = 11.
                for (int iLoop = 1; iLoop <= NPorts; ++iLoop)
                {
                    m_aliasTable.Add("O" + iLoop.ToString() + "_base", current.ToString());
                    m_HashTable.Add("O" + iLoop.ToString(), sData[current++]);
                    m_aliasTable.Add("S" + iLoop.ToString() + "_base", current.ToString());
                    m_HashTable.Add("S" + iLoop.ToString(), sData[current++]);
                    m_aliasTable.Add("MTRLMatchPort" + iLoop.ToString() + "_base", current.ToString()); // MTRL Match per port
                    m_HashTable.Add("MTRLMatchPort" + iLoop.ToString(), sData[current++]);
                }
                for (int portLoop2 = 2; portLoop2 <= NPorts; ++portLoop2)
                {
                    for (int portLoop = 1; portLoop <= portLoop2 - 1; ++portLoop)
                    {
                        // For the pair (1,2) the isolation arrays are X21 at slot 12, then X12 at
                        // slot 13; PerformIsolation reads them by these names.
                        m_aliasTable.Add("X" + (portLoop2).ToString() + portLoop.ToString() + "_base", current.ToString());
                        m_HashTable.Add("X" + (portLoop2).ToString() + portLoop.ToString(), sData[current++]);
                        m_aliasTable.Add("X" + portLoop.ToString() + (portLoop2).ToString() + "_base", current.ToString());
                        m_HashTable.Add("X" + portLoop.ToString() + (portLoop2).ToString(), sData[current++]);
                        // set up the Lines
                        int nDx = 0;
                        for (MTEnum.LineNum ndxKLoop = MTEnum.LineNum.LINE1; ndxKLoop < MTEnum.LineNum.NumLinesPerMTRLPerPath; ++ndxKLoop)
                        {
                            ++nDx;
                            string lName = "MTRLLine" + nDx.ToString();
                            m_aliasTable.Add(lName + "Path" + portLoop.ToString() + portLoop2.ToString() + "_base", current.ToString());
                            m_HashTable.Add(lName + "Path" + portLoop.ToString() + portLoop2.ToString() + "_11", sData[current++]);
                            m_HashTable.Add(lName + "Path" + portLoop.ToString() + portLoop2.ToString() + "_12", sData[current++]);
                            m_HashTable.Add(lName + "Path" + portLoop.ToString() + portLoop2.ToString() + "_21", sData[current++]);
                            m_HashTable.Add(lName + "Path" + portLoop.ToString() + portLoop2.ToString() + "_22", sData[current++]);
                            m_HashTable.Add(lName + "Path" + portLoop.ToString() + portLoop2.ToString() + "_A1B1", sData[current++]);
                            m_HashTable.Add(lName + "Path" + portLoop.ToString() + portLoop2.ToString() + "_A2B2", sData[current++]);
                        } // NumLinesPerMTRLPerPath
                    } // portLoop
                } // portLoop2
            }
            catch (CalException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new CalException("Exception occurred in calMTRL.initCommon2: " + e.Message);
            }
        }

        #region Rendalor Code
        //*********************************************************
        // This function is unable to setupStandardsModels() in base
        // class because of the multiple lines per MTRL it must
        // initilize.
        //*********************************************************
        private void setupStandardsModels()
        {
            // Builds one CalStandardModel per modelled standard and registers it in
            // ModelHashTable: four thrus, an open, short and fixed load per port, and one Line
            // model per line per pair. Switch-term and isolation arrays get no model, so the count
            // 4 + 3 * NPorts + pairs * L is smaller than NStandards; for two ports it is 10 + L.
            try
            {
                int numMTRLLinesArraysPerPath;

                //*********************************************************************
                // This code is sotring the Calibration Device Factory that is creating
                // a CalStandardModel for all the PostProcessing.Algorithm.Standards to
                // be inserted into the ModelHashTable within the BaseCal Class.
                // the indexes and nodes are set up in the Algorthm Template that was used
                // to perform a MTRL calibration (example IAlgMTRL).  Three load cals will be
                // performed, one load per node/port.  The open and short standards
                // will still be used, as well as the Measured Open and Short data as described
                // in the Cal Nodes.
                //              S_______________OC1
                //             /            oooo
                //            /         OC2
                //           / S_______________ooooOC3
                //          // T_________________o----O1
                //         /  T_________________o----O2
                //        /\
                //       /  OC1_____ooMTRLMatchPort1
                //      /\  OC2_____ooMTRLMatchPort2
                //     /  S_________ooMTRLMatchPort3

                CalDeviceFactory calStandardFactory = new CalDeviceFactory();
                int lidx = 0;
                int tNum = 4            //through lines
                            + NPorts * 3;         // Open, Short, Match

                numMTRLLinesArraysPerPath = 0;
                for (int i = 2; i <= NPorts; ++i)
                {
                    numMTRLLinesArraysPerPath += i - 1; // number of line arrays per port combo
                }
                // m_calStandardModel is sized to exactly this count and lidx reaches it after the
                // last Line model, so any added model needs a matching term here.
                tNum += numMTRLLinesArraysPerPath * (int)MTEnum.LineNum.NumLinesPerMTRLPerPath;

                // add indexes for each MTRL Lines
                m_calStandardModel = new CalStandardModel[tNum];

                // Setup for through lines for each path
                m_calStandardModel[lidx] = calStandardFactory.orderCalDevice(CalStandard.Thru, NPoints);
                ModelHashTable.Add("T11", m_calStandardModel[lidx++]);
                m_calStandardModel[lidx] = calStandardFactory.orderCalDevice(CalStandard.Thru, NPoints);
                ModelHashTable.Add("T12", m_calStandardModel[lidx++]);
                m_calStandardModel[lidx] = calStandardFactory.orderCalDevice(CalStandard.Thru, NPoints);
                ModelHashTable.Add("T21", m_calStandardModel[lidx++]);
                m_calStandardModel[lidx] = calStandardFactory.orderCalDevice(CalStandard.Thru, NPoints);
                ModelHashTable.Add("T22", m_calStandardModel[lidx++]);

                // Setup for Global Open and Shorts per port plus Match per port
                for (int portSoLoop = 1; portSoLoop <= NPorts; ++portSoLoop)
                {
                    m_calStandardModel[lidx] = calStandardFactory.orderCalDevice(CalStandard.Open, NPoints);
                    ModelHashTable.Add("O" + portSoLoop.ToString(), m_calStandardModel[lidx++]);
                    m_calStandardModel[lidx] = calStandardFactory.orderCalDevice(CalStandard.Short, NPoints);
                    ModelHashTable.Add("S" + portSoLoop.ToString(), m_calStandardModel[lidx++]);
                    m_calStandardModel[lidx] = calStandardFactory.orderCalDevice(CalStandard.Load_Fixed, NPoints);
                    ModelHashTable.Add("MTRLMatchPort" + portSoLoop.ToString(), m_calStandardModel[lidx++]);
                }
                //*********************************************************************
                // This code is storing CalStandardModels for the MTRL in this case 
                // the calStandardModels are createdfrom the CalStandard enumeration of Line.
                // This is requiring seperate creation of two CalStandardModels used to 
                // represent a MTRL standard, to be inserted into the ModelHashTable 
                // within the BaseCal Class.
                // the indexes and nodes are set up in the Cal Template that was used
                // to do a MTRL calibration (example IAlgMTRL).
                //                    T1               T2
                //----------port1----MTRL line1-T-----MTRL line1-----port2---------
                //               S----MTRL line2-T-----MTRL line2
                //                         .                .
                //                         .                .
                //                         .                .
                //                         .                .
                //                    T1               T2
                //----------port1----MTRL Line_n-T-----MTRL Line_n-----port2---------
                for(int portLoop2 = 2; portLoop2 <= NPorts; ++portLoop2)
	            {
                    for(int portLoop = 1; portLoop <= portLoop2-1; ++portLoop)
                    {
                        int ndxLoop = 0;
                        //creates number of lines per path here based on MTEnum lines configured.
                        //This essentially adds an array for each of the lines for 1 -> 2, 
                        //1 -> 3, 1 -> 4, 2 -> 3, 2 -> 4, 3 -> 4 (n = 4).
                        //Determines which paths the line is for in the hash id.
                        for (MTEnum.LineNum ndxKLoop = MTEnum.LineNum.LINE1; ndxKLoop < MTEnum.LineNum.NumLinesPerMTRLPerPath; ++ndxKLoop)
                        {
                            ++ndxLoop;
                            //*********************************************************************
                            // this creates a DoubleComplexVector based upon the number of points 
                            // initializing all data to 0, and stores it in the array space within 
                            // the CalStandardModel Array.  The index just incremented shows the 
                            // exact location data will be stored in at this point.
                            //*********************************************************************
                            m_calStandardModel[lidx] = calStandardFactory.orderCalDevice(CalStandard.Line, NPoints);
                            // The model key has no suffix, unlike the six data keys per line, and
                            // is the name Setup_12TCal_MTRL passes to GetCalStandardModel and
                            // GetCalStandardModelParam.
                            ModelHashTable.Add("MTRLLine" + ndxLoop.ToString() + "Path" + portLoop.ToString() + portLoop2.ToString(), m_calStandardModel[lidx++]);
                        }
                    }
	            }
            }
            catch (Exception e)
            {
                throw new CalException("Exception occurred in CalMTRL.setupStandardsModels: " + e.Message);
            }
        }
        #endregion CalMTRL::setupStandardsModels

        #region New
        /// <summary>
        /// Copies the isolation readings straight into the terms: X21 becomes EXyx and X12 becomes
        /// EXxy, narrowed per point from double to float. Both vectors need at least NPoints
        /// entries.
        /// </summary>
        protected void PerformIsolation()
        {
            DoubleComplexVector X21, X12;
            X21 = (DoubleComplexVector)DataOut("X21");
            X12 = (DoubleComplexVector)DataOut("X12");
            for (int i = 0; i < NPoints; ++i)
            {
                OCX[EXyx][i] = new FloatComplex(X21[i].Real, X21[i].Imag);
                OCX[EXxy][i] = new FloatComplex(X12[i].Real, X12[i].Imag);
            }
        }

        /// <summary>
        /// Only the Cal12Term case computes terms; for any other ErrorModel nothing new is written,
        /// but copyOCXtoMT still runs. The isPerformingLRXTRXMTRLCal flag stays set for the whole
        /// run, and the finally block clears it even when an exception escapes.
        /// </summary>
        public override void PerformCal()
        {
            isPerformingLRXTRXMTRLCal = true;

            try
            {
                // myCalNum is reset to NA here and again in the Cal12Term case, so
                // Setup_12TCal_MTRL reads the NA subset.
                myCalNum = MTEnum.CalNum.NA; // temp fix; only Cal1 for now
                AdjustFreqNowForLRX();
                MTEnum.CalType errorModel = ErrorModel;
                // Perform 12 term cal
                switch (errorModel)
                {
                    case MTEnum.CalType.Cal12Term:
                        myCalNum = MTEnum.CalNum.NA; // temp fix; only Cal1 for now
                        Setup_12TCal_MTRL();
                        Perform_12TCal_MTRL();

                        // Isolation is written last and separately; the line fit writes the other
                        // ten terms.
                        PerformIsolation();

                        break;
                }

                // copy OCX into MTEnum CalVector
                copyOCXtoMT();
            }
            catch (CalException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new CalException("Exception occurred in PerformCal of CalMTRL: " + e.Message);
            }
            finally
            {
                isPerformingLRXTRXMTRLCal = false;
            }
        }

        /// <summary>
        /// Reads the active subset's options into the static flags and resolves every sData index
        /// that Perform_12TCal_MTRL needs for ports x and y from the alias strings built in
        /// initCommon2. It has to run after initCommon2 and before Perform_12TCal_MTRL, which reads
        /// only these static fields.
        /// </summary>
        protected virtual void Setup_12TCal_MTRL()
        {
            try
            {
                // All standards have now been stored in the ModelHashTable (in Setup())

                IMTRLSubSet mtrlSubSet = ChannelAccessPoint.TrCalibrator.MTRLParams.MTRLSubSetCollections[myCalNum];

                // MTRL
                MTRLNumLines = mtrlSubSet.NumLines;
                // Any reflection type other than SHORT_LIKE is treated as open-like.
                if (mtrlSubSet.ReflectComponent.ReflectionTypetoUse.Equals(MTEnum.LRXReflectionTypeUse.SHORT_LIKE)) MTRLShortLike = true; else MTRLShortLike = false;
                MTRLUseMatch = mtrlSubSet.UseMatch;
                MTRLMatchElectricalLineDelta = mtrlSubSet.MatchModel.ElectricalLineDelta;
                // OptimalLength enables the sine weighting by Z in the line fit.
                MTRLApplyWeights = mtrlSubSet.OptimalLength;
                MTRLEnforcedPassivity = mtrlSubSet.ReflectComponent.EnforcedPassivity;

                // Only CENTERED sets MTRLRefPlaneEnds; every other location leaves the terms
                // unshifted.
                if (mtrlSubSet.RefPlaneLocation.Equals(MTEnum.LRXRefPlaneLocation.CENTERED)) MTRLRefPlaneEnds = true; else MTRLRefPlaneEnds = false;

                #region Collect Model Cal Constants into class level arrays
                string sx = xxport.ToString(); string sy = yyport.ToString();
                O1 = int.Parse(m_aliasTable["O" + sx + "_base"]); O2 = int.Parse(m_aliasTable["O" + sy + "_base"]);
                S1 = int.Parse(m_aliasTable["S" + sx + "_base"]); S2 = int.Parse(m_aliasTable["S" + sy + "_base"]);

                M1 = int.Parse(m_aliasTable["MTRLMatchPort" + sx + "_base"]); M2 = int.Parse(m_aliasTable["MTRLMatchPort" + sy + "_base"]);

                int mNumx = 0;
                for (MTEnum.LineNum ndxKLoop = MTEnum.LineNum.LINE1; ndxKLoop < MTEnum.LineNum.NumLinesPerMTRLPerPath; ++ndxKLoop)
                {
                    ++mNumx;
                    int m_arrayIdx = (int)ndxKLoop;
                    string lName = "MTRLLine" + mNumx.ToString();
                    int mCur = int.Parse(m_aliasTable[lName + "Path" + sx + sy + "_base"]);

                    LineX_11[m_arrayIdx] = mCur++;
                    LineX_12[m_arrayIdx] = mCur++;
                    LineX_21[m_arrayIdx] = mCur++;
                    LineX_22[m_arrayIdx] = mCur++;
                    LineX_A1B1[m_arrayIdx] = mCur++;
                    LineX_A2B2[m_arrayIdx] = mCur++;
                    // The fit multiplies these lengths by j * 2 * pi * f / Light_Speed, so LENGTH
                    // has to use the same length unit as Light_Speed.
                    LengthLineX[m_arrayIdx] = GetCalStandardModelParam(lName + "Path" + sx + sy, "LENGTH");
                    GLLineX[m_arrayIdx] = GetCalStandardModel(lName + "Path" + sx + sy);
                }

                // Match models for ports x and y, cast so the match correction can index them per
                // point.
                rm = (DoubleComplexVector)GetCalStandardModel("MTRLMatchPort" + sx);
                xm = (DoubleComplexVector)GetCalStandardModel("MTRLMatchPort" + sy);
                #endregion
            }
            catch (CalException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new CalException("Exception occurred in CalMTRL.Setup_12TCal_MTRL: " + e.Message);
            }
        }

        
        // This function calculates the Error Terms and Applies the Measured Data.
        protected virtual void Perform_12TCal_MTRL()
        {
            // At each frequency point this switch-corrects every line, forms its forward and
            // reverse T-matrices, picks the line best separated in phase as reference, fits one
            // complex propagation constant over all lines, averages per-line error-box ratios with
            // weights, settles square-root signs against the expected reflect phase, and writes
            // ten terms into OCX. An optional first pass collects scale factors for passivity, and
            // an optional match correction replaces the terms when the lines are too close in
            // phase.
            try
            {
                // Any value whose magnitude falls below these limits is replaced by the limit
                // through LimitFEPS; a denominator of 3e-7 becomes 1e-6 + 0j, losing its phase.
                double feps_test1 = 0.000001; // Limit test - Determines level that Divide by Zeros are limited to when calculating eps and g
                double feps_test2 = 0.00000001; // Feps Limit - Determines level that Divide by Zeros are limited to when calculating Error terms
                DoubleComplex zeroComplex = new DoubleComplex(0.0, 0.0);
                DoubleComplex oneComplex = new DoubleComplex(1.0, 0.0);
                // Both start at one at every point and stay one unless the passivity pass replaces
                // them with normalised values.
                DoubleComplexVector betaMtrlLines = new DoubleComplexVector(NPoints, oneComplex), alphaMtrlLines = new DoubleComplexVector(NPoints, oneComplex);
                DoubleComplex eps, epsLoad;

                string U = xxport.ToString();
                DoubleComplexVector phaseShort;
                DoubleVector betaShort;
                DoubleComplexVector limitedS21r, limitedS21r2;
                double opfact, offset;

                // Selects the reflect: short data and model with sign -1 and offset LS, or open
                // data and model with sign +1 and offset LO. limitedS21r and limitedS21r2 hold the
                // reflect readings at ports x and y (s11m and s22m below); both models are looked
                // up for port x only.
                if (MTRLShortLike)
                {
                    betaShort = GetCalBetaModel("S" + U, true);
                    phaseShort = (DoubleComplexVector)GetCalPhaseModel("S" + U, true);
                    limitedS21r = (DoubleComplexVector)sData[S1];
                    limitedS21r2 = (DoubleComplexVector)sData[S2];
                    opfact = -1.0;
                    offset = GetCalStandardModelParam("S" + U, "LS");
                }
                else
                {
                    betaShort = GetCalBetaModel("O" + U, true);
                    phaseShort = (DoubleComplexVector)GetCalPhaseModel("O" + U, true);
                    limitedS21r = (DoubleComplexVector)sData[O1];
                    limitedS21r2 = (DoubleComplexVector)sData[O2];
                    opfact = 1.0;
                    offset = GetCalStandardModelParam("O" + U, "LO");
                }
                // Degrees to radians; 20 degrees gives 0.349, which is compared below with the
                // best line separation delmtr1.
                double delDLmatch = MTRLMatchElectricalLineDelta * Math.PI / 180.0;
                // Part of the Electrical Length condition calculation
                DoubleComplexMatrix ph = new DoubleComplexMatrix(1, MTRLNumLines - 1, oneComplex);
                // Part of the Electrical Length condition calculation
                DoubleComplexMatrix rho = new DoubleComplexMatrix(MTRLNumLines - 1, MTRLNumLines - 1, oneComplex);
                // Part of the Electrical Length condition calculation
                DoubleComplexMatrix ID = DoubleComplexMatrix.Identity(MTRLNumLines - 1);
                // A has 2 on the diagonal and 1 elsewhere, so with three lines it is
                // [[2,1],[1,2]]; ph is a row of ones, so ph times a matrix gives its column sums.
                // All three are sized MTRLNumLines - 1, the number of non-reference lines.
                DoubleComplexMatrix A = rho + ID;

                bool doEnforceLoop = false;

                if (MTRLEnforcedPassivity)
                {
                    doEnforceLoop = true;
                }

                DoubleComplexVector epsShortMTRLInc = new DoubleComplexVector(NPoints);
                DoubleVector po = GetAdjustFreqNowForLRX(); // In current structure, this will NOT be average frequency i.e. may or may not match our FregAdj 
                DoubleVector pox = GetAdjustFreqNow();
                DoubleComplexVector gammaX = new DoubleComplexVector(NPoints);
                DoubleComplexVector beta = new DoubleComplexVector(NPoints);
                // po drives beta, the phase constant of the lines, and pox drives gammaX, used for
                // the reflect offset. epsShortMTRLInc is the expected reflect per point, sign *
                // exp(beta * L0) * exp(-2 * gammaX * offset), and is used later only through its
                // unit phasor.
                for (int kLoop = 0; kLoop < NPoints; kLoop++)
                {
                    gammaX[kLoop] = new DoubleComplex(0.0, 2.0 * Math.PI * pox[kLoop] / Light_Speed);
                    beta[kLoop] = new DoubleComplex(0.0, 2.0 * Math.PI * po[kLoop] / Light_Speed);
                    epsShortMTRLInc[kLoop] = opfact * NMathFunctions.Exp(beta[kLoop] * LengthLineX[0]) * NMathFunctions.Exp(-2.0 * gammaX[kLoop] * offset);
                }

                // With passivity enforcement the loop makes two sweeps: the first stores only tDx2
                // and sphi21 per point; at kLoop == NPoints the index returns to 0 and the flag
                // clears, so the second sweep writes the terms. Without it there is one sweep.
                for (int kLoop = 0; kLoop < NPoints || doEnforceLoop; kLoop++)
                {
                    // after the passivity pass start from start and redo it all
                    if (doEnforceLoop && (kLoop == NPoints))
                    {
                        kLoop = 0;
                        doEnforceLoop = false;
                        double maxValue;
                        // Each vector is divided by its largest magnitude only when that exceeds
                        // 1; a peak of 2.5 scales every point by 0.4, while a peak of 0.8 leaves
                        // the vector unchanged.
                        maxValue = NMathFunctions.MaxAbsValue(betaMtrlLines);
                        if (maxValue > 1.0)
                        {
                            betaMtrlLines /= new DoubleComplex(maxValue, 0.0);
                        }
                        maxValue = NMathFunctions.MaxAbsValue(alphaMtrlLines);
                        if (maxValue > 1.0)
                        {
                            alphaMtrlLines /= new DoubleComplex(maxValue, 0.0);
                        }
                    }
                    // betaInd is purely imaginary, so every exp(+/- betaInd * length) below is a
                    // unit phasor.
                    DoubleComplex betaInd = beta[kLoop];
                    DoubleComplex s11m = limitedS21r[kLoop]; DoubleComplex s22m = limitedS21r2[kLoop];
                    // Raw match readings at this point, used only by the match correction.
                    DoubleComplex passiveS11 = (DoubleComplex)sData[M1][kLoop]; DoubleComplex passiveS22 = (DoubleComplex)sData[M2][kLoop];
                    // Initialize variables for MTRL Lines
                    List<DoubleComplexMatrix> sMTRL = new List<DoubleComplexMatrix>();
                    List<DoubleComplexMatrix> sMTRLD = new List<DoubleComplexMatrix>();
                    List<DoubleComplexMatrix> tm = new List<DoubleComplexMatrix>();
                    List<DoubleComplexMatrix> tIm = new List<DoubleComplexMatrix>();

                    int mtli;
                    // Inject Line Data
                    // obtain Standalone Measurement
                    for (mtli = 0; mtli < MTRLNumLines; ++mtli)
                    {
                        // Each line is corrected with its switch terms: with D = 1 - s21 * s12 *
                        // a2b2 * a1b1, S11 = (s11 - s12 * s21 * a2b2) / D, and the other three
                        // entries follow the same pattern; D is limited by feps_test1. With both
                        // switch terms zero, sm equals the raw matrix.
                        DoubleComplex s11 = (DoubleComplex)sData[LineX_11[mtli]][kLoop];
                        DoubleComplex s12 = (DoubleComplex)sData[LineX_12[mtli]][kLoop];
                        DoubleComplex s21 = (DoubleComplex)sData[LineX_21[mtli]][kLoop];
                        DoubleComplex s22 = (DoubleComplex)sData[LineX_22[mtli]][kLoop];
                        DoubleComplex a1b1 = (DoubleComplex)sData[LineX_A1B1[mtli]][kLoop];
                        DoubleComplex a2b2 = (DoubleComplex)sData[LineX_A2B2[mtli]][kLoop];
                        DoubleComplexMatrix sm = new DoubleComplexMatrix(2, 2);
                        DoubleComplex denTmp = s21 * a2b2;
                        DoubleComplex numDenTmp = s12 * a1b1;
                        DoubleComplex den = oneComplex - s21 * s12 * a2b2 * a1b1;
                        den = LimitFEPS(feps_test1, den);
                        sm[0, 0] = (s11 - s12 * denTmp) / den;
                        sm[0, 1] = (s12 - s11 * numDenTmp) / den;
                        sm[1, 0] = (s21 - s22 * denTmp) / den;
                        sm[1, 1] = (s22 - s21 * numDenTmp) / den;
                        sMTRL.Add(sm);
                        // Convert the Matrix to Reciprocal Transmission Matrix Format
                        DoubleComplexMatrix smsm = sm;
                        // smsm refers to the same matrix object as sm, so sMTRL and sMTRLD hold
                        // identical entries; the fit reads sMTRLD.
                        DoubleComplex smsm1 = smsm[0, 0]; DoubleComplex smsm2 = smsm[0, 1];
                        DoubleComplex smsm3 = smsm[1, 0]; DoubleComplex smsm4 = smsm[1, 1];
                        sMTRLD.Add(smsm);
                        // Generate forward T matrix for 2 ports
                        DoubleComplexMatrix Tm = new DoubleComplexMatrix(2, 2);
                        // Forward T-matrix scaled by S21: [[(S12 S21 - S11 S22) / S21, S11 / S21],
                        // [-S22 / S21, 1 / S21]]. S21 is not limited here, so a zero S21 yields
                        // non-finite entries.
                        Tm[0, 0] = (smsm2 * smsm3 - smsm1 * smsm4) / smsm3;
                        Tm[0, 1] = smsm1 / smsm3;
                        Tm[1, 0] = -smsm4 / smsm3;
                        Tm[1, 1] = oneComplex / smsm3;
                        tm.Add(Tm);
                        // Generate reverse T matrix for 2 ports
                        DoubleComplexMatrix Tim = new DoubleComplexMatrix(2, 2);
                        // Reverse T-matrix of the same form, scaled by S12 with the port roles
                        // swapped; it feeds the port-y ratios Txl and Tyl.
                        Tim[0, 0] = (smsm3 * smsm2 - smsm4 * smsm1) / smsm2;
                        Tim[0, 1] = smsm4 / smsm2;
                        Tim[1, 0] = -smsm1 / smsm2;
                        Tim[1, 1] = oneComplex / smsm2;
                        tIm.Add(Tim);
                    }

                    // refLine determines the reference Line
                    int mtlj, refLine;
                    // For each line, mtlDist holds the smallest asin(|sin(beta * dl)|) over all
                    // other lines, starting from pi/2. With beta * dl = 0.3 rad the value is 0.3;
                    // with 2.0 rad it is asin(0.909) = 1.14, because the measure folds about pi/2.
                    List<double> mtlDist = new List<double>();
                    for (mtli = 0; mtli < MTRLNumLines; ++mtli)
                    {
                        double del = (Math.PI / 2.0);
                        for (mtlj = 0; mtlj < MTRLNumLines; ++mtlj)
                        {
                            if (mtli != mtlj)
                            {
                                double dl = LengthLineX[mtli] - LengthLineX[mtlj];
                                DoubleComplex gamdl = NMathFunctions.Exp(-betaInd * dl) - NMathFunctions.Exp(betaInd * dl);
                                double dm = NMathFunctions.Asin(NMathFunctions.Abs(gamdl / 2.0));
                                if (dm < del) { del = dm; }
                            }
                        }
                        mtlDist.Add(del);
                    }
                    double maxD = 0.0; refLine = 0;
                    for (mtli = 0; mtli < MTRLNumLines; ++mtli)
                    {
                        if (mtlDist[mtli] > maxD)
                        {
                            maxD = mtlDist[mtli];
                            refLine = mtli;
                        }
                    }

                    // rescale all the other mtrl lines to be relative to the RefLine
                    double delmtr1 = maxD;
                    // deltaX holds lengths relative to the reference line and delx absolute
                    // lengths, both for the non-reference lines listed in ii; jj holds only the
                    // reference line, so jj[0] equals refLine.
                    List<double> deltaX = new List<double>();
                    List<double> delx = new List<double>();
                    List<int> ii = new List<int>();
                    List<int> jj = new List<int>();
                    for (mtli = 0; mtli < MTRLNumLines; ++mtli)
                    {
                        if (mtli != refLine)
                        {
                            deltaX.Add(LengthLineX[mtli] - LengthLineX[refLine]);
                            delx.Add(LengthLineX[mtli]);
                            ii.Add(mtli);
                        }
                        else
                        {
                            jj.Add(mtli);
                        }
                    }
                    // B (the negated length differences) and yr (one chosen log per line) form the
                    // overdetermined system yr = B * gamma that is solved below for a single
                    // propagation constant.
                    DoubleMatrix B = new DoubleMatrix(ii.Count, 1, 0.0);
                    DoubleComplexMatrix yr = new DoubleComplexMatrix(ii.Count, 1, zeroComplex);

                    DoubleComplexMatrix tSm = tm[jj[0]];

                    int nscont;
                    for (nscont = 0; nscont < ii.Count; ++nscont)
                    {
                        // tSn * inv(tSm) has eigenvalues near exp(-gamma dx) and exp(gamma dx);
                        // each eigenvalue is averaged with the reciprocal of the other, and when
                        // e2 = 1/e1 the average (e1 + 1/e2)/2 is just e1.
                        DoubleComplexMatrix tSn = tm[ii[nscont]];
                        DoubleComplexMatrix tSk = NMathFunctions.Product(tSn, myMatrixInverse(tSm));
                        DoubleComplexEigDecomp tSko = new DoubleComplexEigDecomp(tSk);
                        DoubleComplex eigo1 = tSko.EigenValue(0); DoubleComplex eigo2 = tSko.EigenValue(1);

                        // Determines which eigenvalue is associated with a positive exponent.
                        #region first eigenvalue calc 1
                        DoubleComplex arg0 = (eigo1 + oneComplex / eigo2) / 2.0;
                        // Each candidate takes the log, adds the multiple of 2*pi*j that brings
                        // its phase nearest to beta * dx, divides by dx, and scores mag as the
                        // relative distance of its imaginary part from beta. With beta = 10j, dx =
                        // 0.1 and log(arg0) = -0.01 - 1.0j, round0 = 0, gammaT0 = 0.1 + 10j and
                        // mag0 = 0.
                        double round0 = Math.Round(NMathFunctions.Imag(betaInd * deltaX[nscont] + NMathFunctions.Log(arg0)) / (2.0 * Math.PI));
                        DoubleComplex shift0 = new DoubleComplex(0.0, 2.0 * Math.PI * round0);
                        DoubleComplex gammaT0 = (-NMathFunctions.Log(arg0) + shift0) / deltaX[nscont];
                        double mag0 = Math.Abs(NMathFunctions.Imag(gammaT0 - betaInd)) / Math.Abs(NMathFunctions.Imag(betaInd));
                        #endregion

                        #region second eigenvalue calc 2
                        DoubleComplex arg1 = (eigo2 + oneComplex / eigo1) / 2.0;
                        double round1 = Math.Round(-NMathFunctions.Imag(betaInd * deltaX[nscont] - NMathFunctions.Log(arg1)) / (2.0 * Math.PI));
                        DoubleComplex shift1 = new DoubleComplex(0.0, 2.0 * Math.PI * round1);
                        DoubleComplex gammaT1 = (NMathFunctions.Log(arg1) - shift1) / deltaX[nscont];
                        double mag1 = Math.Abs(NMathFunctions.Imag(gammaT1 - betaInd)) / Math.Abs(NMathFunctions.Imag(betaInd));
                        #endregion

                        #region outer calcs for 3 and 4
                        // Candidates 3 and 4 reuse the same two averages with the branch formulas
                        // swapped, testing the opposite assignment of eigenvalues to directions.
                        DoubleComplex arg2 = (eigo2 + oneComplex / eigo1) / 2.0;
                        double round2 = Math.Round(NMathFunctions.Imag(betaInd * deltaX[nscont] + NMathFunctions.Log(arg2)) / (2.0 * Math.PI));
                        DoubleComplex shift2 = new DoubleComplex(0.0, 2.0 * Math.PI * round2);
                        DoubleComplex gammaT2 = (-NMathFunctions.Log(arg2) + shift2) / deltaX[nscont];
                        double mag2 = Math.Abs(NMathFunctions.Imag(gammaT2 - betaInd)) / Math.Abs(NMathFunctions.Imag(betaInd));

                        DoubleComplex arg3 = (eigo1 + oneComplex / eigo2) / 2.0;
                        double round3 = Math.Round(-NMathFunctions.Imag(betaInd * deltaX[nscont] - NMathFunctions.Log(arg3)) / (2.0 * Math.PI));
                        DoubleComplex shift3 = new DoubleComplex(0.0, 2.0 * Math.PI * round3);
                        DoubleComplex gammaT3 = (NMathFunctions.Log(arg3) - shift3) / deltaX[nscont];
                        double mag3 = Math.Abs(NMathFunctions.Imag(gammaT3 - betaInd)) / Math.Abs(NMathFunctions.Imag(betaInd));
                        #endregion

                        B[nscont, 0] = -deltaX[nscont];
                        DoubleComplex Dm00 = NMathFunctions.Log(arg0) - shift0;
                        DoubleComplex Dm11 = NMathFunctions.Log(arg2) - shift2;

                        // If one pair's mag sum is at most 0.3 of the other's it wins, so 0.02
                        // against 0.5 picks Dm00 since 0.02 <= 0.15; otherwise the pair with
                        // non-negative summed real parts wins over a negative one; otherwise the
                        // smaller mag sum. Dm00 and Dm11 equal -gammaT0 * dx and -gammaT2 * dx.
                        if (mag0 + mag1 <= (0.3 * (mag2 + mag3)))
                        {
                            yr[nscont, 0] = Dm00;
                        }
                        else
                        {
                            if (mag2 + mag3 <= (0.3 * (mag0 + mag1)))
                            {
                                yr[nscont, 0] = Dm11;
                            }
                            else
                            {
                                if (NMathFunctions.Real(gammaT0 + gammaT1) >= 0.0 && NMathFunctions.Real(gammaT2 + gammaT3) < 0.0)
                                {
                                    yr[nscont, 0] = Dm00;
                                }
                                else
                                {
                                    if (NMathFunctions.Real(gammaT0 + gammaT1) < 0.0 && NMathFunctions.Real(gammaT2 + gammaT3) >= 0.0)
                                    {
                                        yr[nscont, 0] = Dm11;
                                    }
                                    else
                                    {
                                        if ((mag0 + mag1) <= (mag2 + mag3))
                                        {
                                            yr[nscont, 0] = Dm00;
                                        }
                                        else
                                        {
                                            yr[nscont, 0] = Dm11;
                                        }
                                    } // end else
                                }// end if (NMathFunctions.Real())
                            }// end if mag2 + mag3....
                        }//end if mag0 + mag1
                    }//end for(nscont = 0; nscont < ii.Count; ++nscont)

                    // Fits one gamma with weighting A: P = I - B * pinv(B), tx = A * P * pinv(P *
                    // A * P) * P * yr, and gamma = pinv(B) * (yr - tx). With a single
                    // non-reference line P is 0, tx is 0 and gamma = yr / B.
                    DoubleComplexMatrix mpsdy = (DoubleComplexMatrix)NMathFunctions.PseudoInverse(B);
                    DoubleComplexMatrix mcsdy = NMathFunctions.Product((DoubleComplexMatrix)B, mpsdy);
                    DoubleComplexMatrix mid = ID;
                    DoubleComplexMatrix m1mcsdy = mid - mcsdy;
                    DoubleComplexMatrix invmid = NMathFunctions.PseudoInverse(NMathFunctions.Product(NMathFunctions.Product(m1mcsdy, A), m1mcsdy));
                    DoubleComplexMatrix tx = NMathFunctions.Product(NMathFunctions.Product(A, m1mcsdy), invmid);
                    tx = NMathFunctions.Product(NMathFunctions.Product(tx, m1mcsdy), yr);
                    DoubleComplexMatrix gamdc = NMathFunctions.Product(mpsdy, yr - tx);

                    // set gamdc at the positive root
                    DoubleComplex gamdc0 = gamdc[0, 0]; double forcedXLengthSetting = 500.0;
                    // The real part of the fitted gamma is clamped to +/-500, so 730 becomes 500
                    // and -620 becomes -500; the imaginary part is kept.
                    if (NMathFunctions.Real(gamdc0) > forcedXLengthSetting)
                    {
                        gamdc0.Real = forcedXLengthSetting;
                    }
                    else
                    {
                        if (NMathFunctions.Real(gamdc0) < -forcedXLengthSetting)
                        {
                            gamdc0.Real = -forcedXLengthSetting;
                        }
                    }

                    DoubleComplexMatrix Txr = new DoubleComplexMatrix(ii.Count, 1), Tyr = new DoubleComplexMatrix(ii.Count, 1);
                    // Txr and Tyr (from tm) and Txl and Tyl (from tIm) hold one ratio per
                    // non-reference line; Z starts as the identity and receives the sine weights
                    // on its diagonal.
                    DoubleComplexMatrix Txl = new DoubleComplexMatrix(ii.Count, 1), Tyl = new DoubleComplexMatrix(ii.Count, 1);
                    DoubleComplexMatrix Z = DoubleComplexMatrix.Identity(ii.Count);
                    for (int ikIdx = 0; ikIdx < ii.Count; ++ikIdx)
                    {
                        // gsm is T_n * inv(T_ref) rescaled by S21 of line n and S12 of the
                        // reference; lpMTRL and lmMTRL are its eigenvalues, (a + d +/- sqrt((a -
                        // d)^2 + 4bc)) / 2. The eight candidates are the two eigenvector ratios
                        // per eigenvalue, each written with either row of the eigen-equation.
                        DoubleComplexMatrix gsm = NMathFunctions.Product(tm[ii[ikIdx]], myMatrixInverse(tm[jj[0]]));
                        DoubleComplexMatrix gsm2 = sMTRLD[ii[ikIdx]][1, 0] * sMTRLD[jj[0]][0, 1] * gsm;

                        DoubleComplex distMTRL = NMathFunctions.Sqrt((gsm2[0, 0] - gsm2[1, 1]) * (gsm2[0, 0] - gsm2[1, 1]) + 4.0 * gsm2[1, 0] * gsm2[0, 1]);
                        DoubleComplex lpMTRL = 0.5 * (gsm2[0, 0] + gsm2[1, 1] + distMTRL);
                        DoubleComplex lmMTRL = 0.5 * (gsm2[0, 0] + gsm2[1, 1] - distMTRL);
                        DoubleComplex xCand1 = gsm2[0, 1] / (lpMTRL - gsm2[0, 0]);
                        DoubleComplex yCand1 = gsm2[1, 0] / (lmMTRL - gsm2[1, 1]);
                        DoubleComplex xCand2 = (lpMTRL - gsm2[1, 1]) / gsm2[1, 0];
                        DoubleComplex yCand2 = (lmMTRL - gsm2[0, 0]) / gsm2[0, 1];
                        DoubleComplex xCand3 = gsm2[0, 1] / (lmMTRL - gsm2[0, 0]);
                        DoubleComplex yCand3 = gsm2[1, 0] / (lpMTRL - gsm2[1, 1]);
                        DoubleComplex xCand4 = (lmMTRL - gsm2[1, 1]) / gsm2[1, 0];
                        DoubleComplex yCand4 = (lpMTRL - gsm2[0, 0]) / gsm2[0, 1];

                        // XP and YP are the same ratios computed with the model eigenvalues
                        // exp(+/- beta * dx) in place of measured ones, the smaller magnitude
                        // being kept; the candidate nearest to it is stored, since subtracting and
                        // re-adding XP returns the candidate itself.
                        DoubleComplex lineExp = betaInd * deltaX[ikIdx];
                        DoubleComplex xExpPlus = gsm2[0, 1] / (NMathFunctions.Exp(lineExp) - gsm2[0, 0]);
                        DoubleComplex xExpMinus = gsm2[0, 1] / (NMathFunctions.Exp(-lineExp) - gsm2[0, 0]);
                        DoubleComplex yExpMinus = gsm2[1, 0] / (NMathFunctions.Exp(-lineExp) - gsm2[1, 1]);
                        DoubleComplex yExpPlus = gsm2[1, 0] / (NMathFunctions.Exp(lineExp) - gsm2[1, 1]);
                        DoubleComplex XP, YP;
                        if (NMathFunctions.Abs(xExpPlus) < NMathFunctions.Abs(xExpMinus))
                        {
                            XP = xExpPlus;
                        }
                        else
                        {
                            XP = xExpMinus;
                        }
                        if (NMathFunctions.Abs(yExpMinus) < NMathFunctions.Abs(yExpPlus))
                        {
                            YP = yExpMinus;
                        }
                        else
                        {
                            YP = yExpPlus;
                        }
                        DoubleComplexVector Xd = new DoubleComplexVector(4);
                        Xd[0] = xCand1 - XP;
                        Xd[1] = xCand2 - XP;
                        Xd[2] = xCand3 - XP;
                        Xd[3] = xCand4 - XP;
                        int ny = NMathFunctions.MinAbsIndex(Xd);
                        Txr[ikIdx, 0] = Xd[ny] + XP;
                        DoubleComplexVector Yd = new DoubleComplexVector(4);
                        Yd[0] = yCand1 - YP;
                        Yd[1] = yCand2 - YP;
                        Yd[2] = yCand3 - YP;
                        Yd[3] = yCand4 - YP;
                        int nx = NMathFunctions.MinAbsIndex(Yd);
                        Tyr[ikIdx, 0] = Yd[nx] + YP;

                        // The same selection on the reverse T-matrices, scaled by S12 of line n
                        // and S21 of the reference, gives Txl and Tyl.
                        DoubleComplexMatrix gsm1 = NMathFunctions.Product(tIm[ii[ikIdx]], myMatrixInverse(tIm[jj[0]]));
                        DoubleComplexMatrix gsm12 = sMTRLD[ii[ikIdx]][0, 1] * sMTRLD[jj[0]][1, 0] * gsm1;

                        DoubleComplex distMTRL12 = NMathFunctions.Sqrt((gsm12[0, 0] - gsm12[1, 1]) * (gsm12[0, 0] - gsm12[1, 1]) + 4.0 * gsm12[1, 0] * gsm12[0, 1]);
                        DoubleComplex lpMTRL12 = 0.5 * (gsm12[0, 0] + gsm12[1, 1] + distMTRL12);
                        DoubleComplex lmMTRL12 = 0.5 * (gsm12[0, 0] + gsm12[1, 1] - distMTRL12);
                        DoubleComplex uCand1 = gsm12[0, 1] / (lpMTRL12 - gsm12[0, 0]);
                        DoubleComplex vCand1 = gsm12[1, 0] / (lmMTRL12 - gsm12[1, 1]);
                        DoubleComplex uCand2 = (lpMTRL12 - gsm12[1, 1]) / gsm12[1, 0];
                        DoubleComplex vCand2 = (lmMTRL12 - gsm12[0, 0]) / gsm12[0, 1];
                        DoubleComplex uCand3 = gsm12[0, 1] / (lmMTRL12 - gsm12[0, 0]);
                        DoubleComplex vCand3 = gsm12[1, 0] / (lpMTRL12 - gsm12[1, 1]);
                        DoubleComplex uCand4 = (lmMTRL12 - gsm12[1, 1]) / gsm12[1, 0];
                        DoubleComplex vCand4 = (lpMTRL12 - gsm12[0, 0]) / gsm12[0, 1];

                        DoubleComplex uExpPlus = gsm12[0, 1] / (NMathFunctions.Exp(lineExp) - gsm12[0, 0]);
                        DoubleComplex uExpMinus = gsm12[0, 1] / (NMathFunctions.Exp(-lineExp) - gsm12[0, 0]);
                        DoubleComplex vExpMinus = gsm12[1, 0] / (NMathFunctions.Exp(-lineExp) - gsm12[1, 1]);
                        DoubleComplex vExpPlus = gsm12[1, 0] / (NMathFunctions.Exp(lineExp) - gsm12[1, 1]);
                        DoubleComplex XL, YL;
                        if (NMathFunctions.Abs(uExpPlus) < NMathFunctions.Abs(uExpMinus))
                        {
                            XL = uExpPlus;
                        }
                        else
                        {
                            XL = uExpMinus;
                        }
                        if (NMathFunctions.Abs(vExpMinus) < NMathFunctions.Abs(vExpPlus))
                        {
                            YL = vExpMinus;
                        }
                        else
                        {
                            YL = vExpPlus;
                        }
                        DoubleComplexVector Xd12 = new DoubleComplexVector(4);
                        Xd12[0] = uCand1 - XL;
                        Xd12[1] = uCand2 - XL;
                        Xd12[2] = uCand3 - XL;
                        Xd12[3] = uCand4 - XL;
                        int nn = NMathFunctions.MinAbsIndex(Xd12);
                        Txl[ikIdx, 0] = Xd12[nn] + XL;
                        DoubleComplexVector Yd12 = new DoubleComplexVector(4);
                        Yd12[0] = vCand1 - YL;
                        Yd12[1] = vCand2 - YL;
                        Yd12[2] = vCand3 - YL;
                        Yd12[3] = vCand4 - YL;
                        int nx12 = NMathFunctions.MinAbsIndex(Yd12);
                        Tyl[ikIdx, 0] = Yd12[nx12] + YL;

                        // Z weights line n by |sin(|gamma * dx|)|: 1 when that product is pi/2 and
                        // about 0 at pi, so a line half a wavelength from the reference counts
                        // almost nothing when MTRLApplyWeights is set.
                        Z[ikIdx, ikIdx] = new DoubleComplex(NMathFunctions.Abs(NMathFunctions.Sin(NMathFunctions.Abs(gamdc0 * deltaX[ikIdx]))), 0.0);

                    } // end for(int ikIdx = 0; ikIdx < ii.Count; ++ikIdx)

                    // DspUL1 is |exp(-gamma * L_ref)| for the reference line and DsUL1 its square;
                    // both are 1 when gamma has no real part.
                    double DspUL1 = NMathFunctions.Abs(NMathFunctions.Exp(-gamdc0 * LengthLineX[jj[0]]));
                    double DsUL1 = DspUL1 * DspUL1;

                    // WW weights the port-x ratios and theracsb the port-y ratios, one row and
                    // column per non-reference line.
                    DoubleComplexMatrix WW = new DoubleComplexMatrix(ii.Count, ii.Count);
                    DoubleComplexMatrix theracsb = new DoubleComplexMatrix(ii.Count, ii.Count);

                    for (mtli = 0; mtli < ii.Count; ++mtli)
                    {
                        DoubleComplex socs1 = NMathFunctions.Exp(gamdc0 * deltaX[mtli]);
                        DoubleComplex csb = NMathFunctions.Exp(-gamdc0 * deltaX[mtli]);
                        DoubleComplex BB = NMathFunctions.Exp(-gamdc0 * delx[mtli]);
                        DoubleComplex ha = NMathFunctions.Conj(csb);
                        DoubleComplex sb = NMathFunctions.Conj(BB);
                        for (int thrik = 0; thrik < ii.Count; ++thrik)
                        {
                            DoubleComplex socs2 = NMathFunctions.Exp(gamdc0 * deltaX[thrik]);
                            DoubleComplex S21 = NMathFunctions.Exp(-gamdc0 * deltaX[thrik]);
                            DoubleComplex S34 = NMathFunctions.Exp(-gamdc0 * delx[thrik]);
                            DoubleComplex Cthr = NMathFunctions.Conj(S21);
                            DoubleComplex WWn = NMathFunctions.Conj(S34);
                            DoubleComplex cx = csb * Cthr + BB * WWn * DsUL1;
                            DoubleComplex cs = S21 * ha + S34 * sb * DsUL1;
                            DoubleComplex c3 = (csb - socs1) * Cthr - socs2;
                            DoubleComplex c4 = (S21 - socs2) * ha - socs1;
                            c3 = LimitFEPS(feps_test1, c3); c4 = LimitFEPS(feps_test1, c4);
                            // On the diagonal with lossless gamma, |csb| = 1 and DspUL1 = 1, so
                            // WWW = 2, WWref = WWipn = 4 and temAC2 = |exp(-j theta) - exp(j
                            // theta)|^2 = 4 sin^2(theta); the entry becomes 1 / sin^2(theta), e.g.
                            // 1 at theta = pi/2 and 4 at theta = pi/6.
                            if (mtli == thrik)
                            {
                                DoubleComplex temHACSB = new DoubleComplex(NMathFunctions.Abs(csb), 0.0);
                                DoubleComplex temAC = temHACSB * temHACSB;
                                DoubleComplex WWW = temAC + 1.0 / temAC;
                                DoubleComplex temTmp1 = new DoubleComplex(NMathFunctions.Abs(BB) * DspUL1, 0.0);
                                DoubleComplex temTmp2 = temTmp1 * temTmp1;
                                DoubleComplex WWref = WWW + 2.0 * temTmp2;
                                DoubleComplex WWipn = WWW + 2.0 / temTmp2;
                                DoubleComplex temHAC2 = new DoubleComplex(NMathFunctions.Abs(csb - socs1), 0.0);
                                DoubleComplex temAC2 = temHAC2 * temHAC2;
                                temAC2 = LimitFEPS(feps_test1, temAC2);
                                WW[mtli, thrik] = WWref / temAC2;
                                theracsb[mtli, thrik] = WWipn / temAC2;
                            } // end if(mtli==thrik)
                            else
                            {
                                // Off the diagonal the upper triangle uses cx / c3 and the lower
                                // the conjugate of cs / c4, with c3 and c4 limited by feps_test1
                                // first.
                                if (mtli < thrik)
                                {
                                    DoubleComplex thracsb = oneComplex / (csb * Cthr) + oneComplex / (BB * WWn * DsUL1);
                                    WW[mtli, thrik] = cx / c3;
                                    theracsb[mtli, thrik] = thracsb / c3;
                                } // end else if(mtli < thrik)
                                else
                                {
                                    DoubleComplex thracsb = oneComplex / (csb * Cthr) + oneComplex / (BB * WWn * DsUL1);
                                    WW[mtli, thrik] = NMathFunctions.Conj(cs / c4);
                                    theracsb[mtli, thrik] = NMathFunctions.Conj(thracsb / c4);
                                }// end else (mtli < thrik)
                            }// end else (mtli == thrik)
                        }// end for(int thrik = 0; thrik < ii.Count; ++thrik)
                    }// end for(mtli = 0; mtli < ii.Count; ++mtli)
                    // The inverted weights, optionally multiplied by Z, average the per-line
                    // ratios as ph * W * T / sum(W), which weights line k by the sum of column k;
                    // column sums 3 and 1 with Txr = [a; b] give UL1 = (3a + b) / 4.
                    DoubleComplexMatrix WWinv = myMatrixInverse(WW);
                    if (MTRLApplyWeights)
                    {
                        WWinv = NMathFunctions.Product(WWinv, Z);
                    }
                    DoubleComplexVector WWsum = NMathFunctions.Sum(WWinv);
                    DoubleComplex aw = NMathFunctions.Sum(WWsum);
                    DoubleComplexMatrix ahUL = NMathFunctions.Product(NMathFunctions.Product(ph, WWinv), Txr) / aw;
                    DoubleComplexMatrix ahUD = NMathFunctions.Product(NMathFunctions.Product(ph, WWinv), Txl) / aw;
                    // The port-y ratios Tyr and Tyl are averaged the same way with the inverse of
                    // theracsb, giving IL1 and IL2.
                    DoubleComplexMatrix twlDR = myMatrixInverse(theracsb);
                    if (MTRLApplyWeights)
                    {
                        twlDR = NMathFunctions.Product(twlDR, Z);
                    }
                    DoubleComplexVector twLUpdate = NMathFunctions.Sum(twlDR);
                    DoubleComplex tupdateSum = NMathFunctions.Sum(twLUpdate);
                    DoubleComplexMatrix MTTTtoiWW = NMathFunctions.Product(NMathFunctions.Product(ph, twlDR), Tyr) / tupdateSum;
                    DoubleComplexMatrix MTTTtoiWWLLZ = NMathFunctions.Product(NMathFunctions.Product(ph, twlDR), Tyl) / tupdateSum;

                    // The reference S-parameters come from the corrected matrix at index 0, the
                    // first line, whichever line was chosen as refLine.
                    DoubleComplex s11Ref = sMTRLD[0][0, 0];
                    DoubleComplex s12Ref = sMTRLD[0][0, 1];
                    DoubleComplex s21Ref = sMTRLD[0][1, 0];
                    DoubleComplex s22Ref = sMTRLD[0][1, 1];

                    // UL1 and UL2 become the directivity terms directly; IL1 and IL2 enter the
                    // source-match and tracking terms.
                    DoubleComplex UL1 = ahUL[0, 0];
                    DoubleComplex UL2 = ahUD[0, 0];
                    DoubleComplex IL1 = MTTTtoiWW[0, 0];
                    DoubleComplex IL2 = MTTTtoiWWLLZ[0, 0];

                    // I = -((S11 - UL1)(S22 - UL2) - S12 S21) / (1 - IL1 S11 - IL2 S22 + IL1 IL2
                    // det S) for the first line; eF1 combines the reflect readings at both ports
                    // with the same four values.
                    DoubleComplex transNum = -(UL1 * UL2 - UL1 * s22Ref - UL2 * s11Ref + (s11Ref * s22Ref - s21Ref * s12Ref));
                    DoubleComplex transDen = oneComplex - IL1 * s11Ref - IL2 * s22Ref + IL1 * IL2 * (s11Ref * s22Ref - s21Ref * s12Ref);
                    transDen = LimitFEPS(feps_test1, transDen);
                    DoubleComplex I = transNum / transDen;
                    DoubleComplex reflNum = (s11m - UL1) * (oneComplex - s22m * IL2);
                    DoubleComplex reflDen = (oneComplex - s11m * IL1) * (s22m - UL2);
                    reflDen = LimitFEPS(feps_test1, reflDen);
                    DoubleComplex eF1 = reflNum / reflDen;
                    double extLength0 = LengthLineX[0];

                    // clabda1 is the unit phasor of the expected reflect; cDx = sqrt(I * eF1) is
                    // negated when the reflect it implies lies more than 90 degrees away, since
                    // unit phasors more than sqrt(2) apart differ by over 90 degrees. 1 against j
                    // are exactly sqrt(2) apart and kept; 1 against -1 are 2 apart and flipped.
                    DoubleComplex clabda1 = epsShortMTRLInc[kLoop] / NMathFunctions.Abs(epsShortMTRLInc[kLoop]);
                    DoubleComplex cDx = NMathFunctions.Sqrt(I * eF1);
                    DoubleComplex tDx = betaMtrlLines[kLoop] * cDx * (oneComplex - s11m * IL1);
                    tDx = LimitFEPS(feps_test1, tDx);
                    DoubleComplex xyPenalty = (s11m - UL1) / tDx;
                    if (NMathFunctions.Abs(clabda1 - (xyPenalty / NMathFunctions.Abs(xyPenalty))) > NMathFunctions.Sqrt(2.0))
                    {
                        cDx = -cDx;
                    }

                    DoubleComplex tDx2 = betaMtrlLines[kLoop] * cDx * (oneComplex - s11m * IL1);
                    tDx2 = LimitFEPS(feps_test1, tDx2);
                    DoubleComplex eF1Limited = eF1;
                    eF1Limited = LimitFEPS(feps_test1, eF1Limited);
                    // phi2 = cDx / eF1 is the port-y counterpart, its sign settled by the same
                    // 90-degree test on the port-y reflect.
                    DoubleComplex phi2 = cDx / eF1Limited;
                    DoubleComplex sPhi2 = alphaMtrlLines[kLoop] * phi2 * (oneComplex - s22m * IL2);
                    sPhi2 = LimitFEPS(feps_test1, sPhi2);
                    DoubleComplex yDx = (s22m - UL2) / sPhi2;
                    if (NMathFunctions.Abs(clabda1 - (yDx / NMathFunctions.Abs(yDx))) > NMathFunctions.Sqrt(2.0))
                    {
                        phi2 = -phi2;
                    }

                    DoubleComplex sphi21 = alphaMtrlLines[kLoop] * phi2 * (oneComplex - s22m * IL2);
                    sphi21 = LimitFEPS(feps_test1, sphi21);

                    // In the passivity pass only the sign-chosen products are stored; they become
                    // betaMtrlLines and alphaMtrlLines, which scale tDx and sPhi2 in the second
                    // sweep.
                    if (doEnforceLoop)
                    { // enforce passivity loop to complete
                        betaMtrlLines[kLoop] = tDx2;
                        alphaMtrlLines[kLoop] = sphi21;
                    }
                    else
                    {
                        // Calculate return parameters from above calculations
                        DoubleComplex temforNormalize = oneComplex - IL1 * s11Ref - IL2 * s22Ref + IL1 * IL2 * (s11Ref * s22Ref - s12Ref * s21Ref);
                        // Same expression as transDen, recomputed; phi1 and vxm are the first
                        // line's S12 and S21 divided by it.
                        temforNormalize = LimitFEPS(feps_test1, temforNormalize);
                        DoubleComplex phi1 = s12Ref / temforNormalize;
                        DoubleComplex vxm = s21Ref / temforNormalize;

                        // The shift factors default to 1, so without a CENTERED plane the terms
                        // are unshifted.
                        DoubleComplex reflectionCalibration = oneComplex;
                        DoubleComplex lineCal1 = oneComplex;
                        DoubleComplex lineCal2 = oneComplex;
                        DoubleComplex lineCal3 = oneComplex;

                        // When the reference plane is centred, the terms are shifted by the first
                        // line's model value, and the reflect phase uses the fitted line
                        // phase.
                        if (MTRLRefPlaneEnds)
                        {
                            // temCal1 is the first line's model value at this point; refCal keeps
                            // its real part and takes the imaginary part of gamma * L0, and
                            // lineCal1, lineCal2 and lineCal3 are exp(v), exp(2v) and exp(-2v) of
                            // that model value.
                            FloatComplex temCal1;
                            temCal1 = GLLineX[0][kLoop];
                            DoubleComplex alphaLine = gamdc0 * extLength0;
                            DoubleComplex refCal = new DoubleComplex(temCal1.Real, alphaLine.Imag);
                            reflectionCalibration = NMathFunctions.Exp(refCal);
                            lineCal1 = (DoubleComplex)NMathFunctions.Exp(temCal1);
                            lineCal2 = (DoubleComplex)NMathFunctions.Exp(2.0f * temCal1);
                            lineCal3 = (DoubleComplex)NMathFunctions.Exp(-2.0f * temCal1);
                        }
                        // Correct Error Terms to get Corrected Result
                        OCX[EDx][kLoop] = new FloatComplex(UL1.Real, UL1.Imag);
                        // Directivities are UL1 and UL2; source matches are -IL1 * cDx and -IL2 *
                        // phi2; trackings are cDx * (1 - UL1 IL1) and phi2 * (1 - UL2 IL2),
                        // limited by feps_test2; each is multiplied by reflectionCalibration.
                        OCX[EDy][kLoop] = new FloatComplex(UL2.Real, UL2.Imag);
                        eps = -IL1 * cDx * reflectionCalibration;
                        OCX[EPxS][kLoop] = new FloatComplex(eps.Real, eps.Imag);
                        eps = -IL2 * phi2 * reflectionCalibration;
                        OCX[EPyS][kLoop] = new FloatComplex(eps.Real, eps.Imag);
                        eps = cDx * (oneComplex - UL1 * IL1) * reflectionCalibration;
                        eps = LimitFEPS(feps_test2, eps);
                        OCX[ETxx][kLoop] = new FloatComplex(eps.Real, eps.Imag);
                        eps = phi2 * (oneComplex - UL2 * IL2) * reflectionCalibration;
                        eps = LimitFEPS(feps_test2, eps);
                        OCX[ETyy][kLoop] = new FloatComplex(eps.Real, eps.Imag);

                        // Load matches and transmissions use the switch terms of the reference
                        // line at this point.
                        DoubleComplex tempM2 = (DoubleComplex)sData[LineX_A1B1[jj[0]]][kLoop];
                        DoubleComplex tempM4 = (DoubleComplex)sData[LineX_A2B2[jj[0]]][kLoop];
                        DoubleComplex UU_L2IUD1IU_L2xchkx = oneComplex - UL2 * tempM4;
                        UU_L2IUD1IU_L2xchkx = LimitFEPS(feps_test1, UU_L2IUD1IU_L2xchkx);
                        // Port-y load match is lineCal1 * phi2 * (a2b2 - IL2) / (1 - UL2 a2b2),
                        // and the port-x one below mirrors it with cDx and a1b1; both divisors are
                        // limited.
                        epsLoad = lineCal1 * phi2 * (tempM4 - IL2) / UU_L2IUD1IU_L2xchkx;
                        OCX[EPyL][kLoop] = new FloatComplex(epsLoad.Real, epsLoad.Imag);

                        DoubleComplex IU_L1IUD1IU_L1xchkx = oneComplex - UL1 * tempM2;
                        IU_L1IUD1IU_L1xchkx = LimitFEPS(feps_test1, IU_L1IUD1IU_L1xchkx);
                        epsLoad = lineCal1 * cDx * (tempM2 - IL1) / IU_L1IUD1IU_L1xchkx;
                        OCX[EPxL][kLoop] = new FloatComplex(epsLoad.Real, epsLoad.Imag);

                        DoubleComplex chkx = phi1 * (oneComplex - UL2 * tempM4);
                        chkx = LimitFEPS(feps_test1, chkx);
                        epsLoad = lineCal1 * I / chkx;
                        epsLoad = LimitFEPS(feps_test2, epsLoad);
                        OCX[ETyx][kLoop] = new FloatComplex(epsLoad.Real, epsLoad.Imag);

                        DoubleComplex IL1xchkx = vxm * (oneComplex - UL1 * tempM2);
                        IL1xchkx = LimitFEPS(feps_test1, IL1xchkx);
                        epsLoad = lineCal1 * I / IL1xchkx;
                        epsLoad = LimitFEPS(feps_test2, epsLoad);
                        OCX[ETxy][kLoop] = new FloatComplex(epsLoad.Real, epsLoad.Imag);


                        #region Match standard correction
                        // Runs only when enabled and delmtr1 is below the threshold, e.g. 0.2 rad
                        // against 0.349 rad for 20 degrees; it then overwrites ten terms from the
                        // first line, the reflect and the match readings.
                        if (MTRLUseMatch && delmtr1 < delDLmatch)
                        {
                            DoubleComplex cmp1 = sMTRL[0][0, 0];
                            DoubleComplex cmp2 = sMTRL[0][0, 1];
                            DoubleComplex cmp3 = sMTRL[0][1, 0];
                            DoubleComplex cmp4 = sMTRL[0][1, 1];
                            DoubleComplexMatrix transFix = new DoubleComplexMatrix(2, 2);
                            // transFix holds the first line's corrected S-parameters in another
                            // order than Tm: [[S11 / S21, S12 - S11 S22 / S21], [1 / S21, -S22 /
                            // S21]]; each Dmatch pair is the denominator and numerator of transFix
                            // applied to the port-y match or reflect reading.
                            transFix[0, 1] = cmp2 - cmp1 * cmp4 / cmp3;
                            transFix[0, 0] = cmp1 / cmp3;
                            transFix[1, 1] = -cmp4 / cmp3;
                            transFix[1, 0] = oneComplex / cmp3;
                            DoubleComplex Dmatch112 = transFix[1, 1] + transFix[1, 0] * passiveS22;
                            DoubleComplex Dmatch212 = transFix[0, 1] + transFix[0, 0] * passiveS22;
                            DoubleComplex Dmatch122 = transFix[1, 1] + transFix[1, 0] * s22m;
                            DoubleComplex Dmatch222 = transFix[0, 1] + transFix[0, 0] * s22m;
                            DoubleComplex matchS11 = passiveS11;
                            DoubleComplex reflectS11 = s11m;
                            DoubleComplex passiveS221;
                            DoubleComplex passiveSBack;
                            DoubleComplex temEXP21D = new DoubleComplex(0.0, betaShort[kLoop]);
                            DoubleComplex Exp2t = NMathFunctions.Exp(temEXP21D * extLength0);
                            // Both match models are rotated by exp(j * betaShort * L0) before
                            // entering the quadratic.
                            passiveSBack = xm[kLoop] * Exp2t;
                            passiveS221 = rm[kLoop] * Exp2t;

                            // coefficients of the quadratic for the reflect at the match plane
                            DoubleComplex quadA = Dmatch212 * Dmatch122 * passiveS221 * passiveSBack * reflectS11 - Dmatch222 * Dmatch112 * reflectS11 * passiveS221 * passiveSBack - Dmatch212 * Dmatch222 + Dmatch112 * Dmatch222 * reflectS11 + Dmatch112 * Dmatch222 * passiveS221 * passiveSBack * matchS11 - Dmatch212 * Dmatch122 * passiveS221 * passiveSBack * matchS11 - matchS11 * reflectS11 * Dmatch112 * Dmatch122 + Dmatch212 * Dmatch122 * matchS11;
                            // quadA, quadB and quadC are the coefficients of a quadratic in the
                            // reflect value at the match plane; the root with the plus sign is
                            // tried first.
                            DoubleComplex quadB = Dmatch212 * Dmatch222 * passiveS221 + Dmatch212 * Dmatch222 * passiveSBack - reflectS11 * Dmatch212 * Dmatch122 * passiveS221 - reflectS11 * Dmatch212 * Dmatch122 * passiveSBack + matchS11 * reflectS11 * Dmatch112 * Dmatch122 * passiveS221 + matchS11 * reflectS11 * Dmatch112 * Dmatch122 * passiveSBack - Dmatch112 * Dmatch222 * matchS11 * passiveS221 - Dmatch112 * Dmatch222 * matchS11 * passiveSBack;
                            DoubleComplex quadC = reflectS11 * Dmatch112 * Dmatch222 * passiveS221 * passiveSBack - Dmatch212 * Dmatch222 * passiveS221 * passiveSBack - reflectS11 * Dmatch112 * Dmatch222 + reflectS11 * Dmatch212 * Dmatch122 + matchS11 * Dmatch212 * Dmatch122 * passiveS221 * passiveSBack - matchS11 * reflectS11 * Dmatch112 * Dmatch122 * passiveS221 * passiveSBack - Dmatch212 * Dmatch122 * matchS11 + Dmatch112 * Dmatch222 * matchS11;
                            DoubleComplex reflectRoot = (-quadB + NMathFunctions.Sqrt(quadB * quadB - 4.0 * quadA * quadC)) / (2.0 * quadA);
                            // The plus root is kept when the reflect it implies, after the sign,
                            // model phase and offset are applied, lies within +/-90 degrees;
                            // otherwise the minus root replaces it without a second test.
                            eps = opfact * phaseShort[kLoop] * NMathFunctions.Exp(-temEXP21D * extLength0) * reflectRoot;
                            double rootPhase = NMathFunctions.Arg(eps);
                            if (Math.Abs(rootPhase) > Math.PI / 2.0)
                            {
                                reflectRoot = (-quadB - NMathFunctions.Sqrt(quadB * quadB - 4.0 * quadA * quadC)) / (2.0 * quadA);
                            }

                            // QMTRL is the port-x error box with QMTRL[0,0] = 1; each other entry
                            // is a 3x3 determinant over the common determinant cross of QMTRL2.
                            // QMTRL3 is reused, so entries not reset between determinants carry
                            // over from the previous fill.
                            DoubleComplexMatrix QMTRL = new DoubleComplexMatrix(2, 2);
                            DoubleComplexMatrix QMTRL2 = new DoubleComplexMatrix(3, 3);
                            DoubleComplexMatrix QMTRL3 = new DoubleComplexMatrix(3, 3);
                            QMTRL[0, 0] = oneComplex;
                            QMTRL2[0, 0] = oneComplex;
                            QMTRL2[0, 1] = -s11m * reflectRoot;
                            QMTRL2[0, 2] = -s11m;
                            QMTRL2[1, 0] = Dmatch112 * passiveSBack;
                            QMTRL2[1, 1] = -Dmatch212;
                            QMTRL2[1, 2] = -Dmatch212 * passiveSBack;
                            QMTRL2[2, 0] = Dmatch122 * reflectRoot;
                            QMTRL2[2, 1] = -Dmatch222;
                            QMTRL2[2, 2] = -Dmatch222 * reflectRoot;

                            DoubleComplex cross = NMathFunctions.Determinant(QMTRL2);

                            QMTRL3[0, 0] = -reflectRoot;
                            QMTRL3[0, 1] = -s11m * reflectRoot;
                            QMTRL3[0, 2] = -s11m;
                            QMTRL3[1, 0] = -Dmatch112;
                            QMTRL3[1, 1] = -Dmatch212;
                            QMTRL3[1, 2] = -Dmatch212 * passiveSBack;
                            QMTRL3[2, 0] = -Dmatch122;
                            QMTRL3[2, 1] = -Dmatch222;
                            QMTRL3[2, 2] = -Dmatch222 * reflectRoot;
                            QMTRL[0, 1] = NMathFunctions.Determinant(QMTRL3) / cross;

                            QMTRL3[0, 0] = oneComplex;
                            QMTRL3[0, 1] = -reflectRoot;
                            QMTRL3[1, 0] = Dmatch112 * passiveSBack;
                            QMTRL3[1, 1] = -Dmatch112;
                            QMTRL3[2, 0] = Dmatch122 * reflectRoot;
                            QMTRL3[2, 1] = -Dmatch122;
                            QMTRL[1, 0] = NMathFunctions.Determinant(QMTRL3) / cross;

                            QMTRL3[0, 1] = -s11m * reflectRoot;
                            QMTRL3[0, 2] = -reflectRoot;
                            QMTRL3[1, 1] = -Dmatch212;
                            QMTRL3[1, 2] = -Dmatch112;
                            QMTRL3[2, 1] = -Dmatch222;
                            QMTRL3[2, 2] = -Dmatch122;
                            QMTRL[1, 1] = NMathFunctions.Determinant(QMTRL3) / cross;

                            // Qtrial = inv(transFix) * QMTRL is the port-y error box, read with
                            // its columns swapped compared with QMTRL.
                            DoubleComplexMatrix Qtrial = NMathFunctions.Product(myMatrixInverse(transFix), QMTRL);
                            // Port x: EDx = Q01 / Q11, EPxS = -Q10 / Q11 * lineCal1, ETxx = (Q00 -
                            // Q10 Q01 / Q11) / Q11 * lineCal1.
                            DoubleComplex Q1NE = oneComplex / QMTRL[1, 1];
                            DoubleComplex D11 = QMTRL[0, 0] - QMTRL[1, 0] * QMTRL[0, 1] / QMTRL[1, 1];
                            eps = QMTRL[0, 1] / QMTRL[1, 1];
                            OCX[EDx][kLoop] = new FloatComplex(eps.Real, eps.Imag);
                            eps = -QMTRL[1, 0] / QMTRL[1, 1] * lineCal1;
                            OCX[EPxS][kLoop] = new FloatComplex(eps.Real, eps.Imag);
                            eps = Q1NE * D11 * lineCal1;
                            eps = LimitFEPS(feps_test2, eps);
                            OCX[ETxx][kLoop] = new FloatComplex(eps.Real, eps.Imag);

                            // Port y: EDy = Q00 / Q10, EPyS = -Q11 / Q10 * lineCal1, ETyy = (Q01 -
                            // Q00 Q11 / Q10) / Q10 * lineCal1.
                            DoubleComplex Q2NE = oneComplex / Qtrial[1, 0];
                            DoubleComplex DRED = Qtrial[0, 1] - Qtrial[0, 0] * Qtrial[1, 1] / Qtrial[1, 0];
                            eps = Qtrial[0, 0] / Qtrial[1, 0];
                            OCX[EDy][kLoop] = new FloatComplex(eps.Real, eps.Imag);
                            eps = -Qtrial[1, 1] / Qtrial[1, 0] * lineCal1;
                            OCX[EPyS][kLoop] = new FloatComplex(eps.Real, eps.Imag);
                            eps = DRED * Q2NE * lineCal1;
                            eps = LimitFEPS(feps_test2, eps);
                            OCX[ETyy][kLoop] = new FloatComplex(eps.Real, eps.Imag);

                            // Load matches come from the first line's raw reflections: (S11 - EDx)
                            // / (ETxx + (S11 - EDx) * EPxS) times lineCal2, with the port-x result
                            // stored in EPyL and the port-y result in EPxL.
                            DoubleComplex line11 = (DoubleComplex)sData[LineX_11[0]][kLoop];
                            DoubleComplex line12 = (DoubleComplex)sData[LineX_12[0]][kLoop];
                            DoubleComplex line21 = (DoubleComplex)sData[LineX_21[0]][kLoop];
                            DoubleComplex line22 = (DoubleComplex)sData[LineX_22[0]][kLoop];
                            DoubleComplex loadDenX = (DoubleComplex)OCX[ETxx][kLoop] + (line11 - (DoubleComplex)OCX[EDx][kLoop]) * (DoubleComplex)OCX[EPxS][kLoop];
                            loadDenX = LimitFEPS(feps_test1, loadDenX);
                            epsLoad = lineCal2 * (line11 - (DoubleComplex)OCX[EDx][kLoop]) / loadDenX;
                            OCX[EPyL][kLoop] = new FloatComplex(epsLoad.Real, epsLoad.Imag);
                            DoubleComplex loadDenY = (DoubleComplex)OCX[ETyy][kLoop] + (line22 - (DoubleComplex)OCX[EDy][kLoop]) * (DoubleComplex)OCX[EPyS][kLoop];
                            loadDenY = LimitFEPS(feps_test1, loadDenY);
                            epsLoad = lineCal2 * (line22 - (DoubleComplex)OCX[EDy][kLoop]) / loadDenY;
                            OCX[EPxL][kLoop] = new FloatComplex(epsLoad.Real, epsLoad.Imag);
                            // Transmissions are the first line's raw S21 or S12 times 1 - source
                            // match * load match * lineCal3, times lineCal1; with all factors 1,
                            // S21 = 0.9 and a product of 0.1 give 0.81.
                            epsLoad = lineCal1 * line21 * (oneComplex - (DoubleComplex)(OCX[EPxS][kLoop] * OCX[EPyL][kLoop]) * lineCal3);
                            epsLoad = LimitFEPS(feps_test2, epsLoad);
                            OCX[ETyx][kLoop] = new FloatComplex(epsLoad.Real, epsLoad.Imag);
                            epsLoad = lineCal1 * line12 * (oneComplex - (DoubleComplex)(OCX[EPxL][kLoop] * OCX[EPyS][kLoop]) * lineCal3);
                            epsLoad = LimitFEPS(feps_test2, epsLoad);
                            OCX[ETxy][kLoop] = new FloatComplex(epsLoad.Real, epsLoad.Imag);
                        } // if MTRLUseMatch
                        #endregion

                    }//end if/else doEnforce
                }// END MAIN LOOP

            }
            catch (CalException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new CalException("Exception occurred in CalMTRL.Perform_12TCal_MTRL: " + e.Message);
            }
        }

        // Write the Rows of Real Values
        private void writeMTRLListRows(string param, List<DoubleMatrix> data)
        {
            // Debug dump that runs only when DJ_DEBUG is set: writes C:\DJData\<param>.txt with
            // one row per point, the frequency followed by column 0 of data[i]. Any exception,
            // including a list shorter than NPoints, is swallowed, so this method does not throw.
            try
            {
                if (DJ_DEBUG)
                { // Find the DJ_Directory for Transport to folder - force to c:
                    string DJ_Directory = "C:\\";
                    if (!System.IO.Directory.Exists(DJ_Directory + "DJData"))
                    {
                        System.IO.Directory.CreateDirectory(DJ_Directory + "DJData");
                    }

                    string localpath_DJData2 = DJ_Directory + "\\DJData\\";  // for Desk top

                    // The writer replaces any existing file of the same name.
                    System.IO.StreamWriter sw = new System.IO.StreamWriter(localpath_DJData2 + param + ".txt");
                    {
                        for (int i = 0; i < NPoints; ++i)
                        {
                            string strLine = String.Format("{0}", Freq[i]);
                            for (int j = 0; j < data[i].Rows; ++j)
                            {
                                strLine += String.Format("\t{0}", data[i][j, 0]);
                            }
                            sw.WriteLine(strLine);
                        }
                        sw.Close();
                    }
                }
            }
            catch
            {
            }
        }

        // Write the Rows of Complex Values
        private void writeMTRLListRows(string param, List<DoubleComplexMatrix> data)
        {
            // Complex counterpart of the method above; each entry is written as its real and
            // imaginary parts in two tab-separated columns.
            try
            {
                if (DJ_DEBUG)
                { // Find the DJ_Directory for Transport to folder - force to c:
                    string DJ_Directory = "C:\\";
                    if (!System.IO.Directory.Exists(DJ_Directory + "DJData"))
                    {
                        System.IO.Directory.CreateDirectory(DJ_Directory + "DJData");
                    }
                    string localpath_DJData2 = DJ_Directory + "\\DJData\\";  // for Desk top
                    System.IO.StreamWriter sw = new System.IO.StreamWriter(localpath_DJData2 + param + ".txt");
                    {
                        for (int i = 0; i < NPoints; ++i)
                        {
                            string strLine = String.Format("{0}", Freq[i]);
                            for (int j = 0; j < data[i].Rows; ++j)
                            {
                                strLine += String.Format("\t{0}\t{1}", data[i][j, 0].Real, data[i][j, 0].Imag);
                            }
                            sw.WriteLine(strLine);
                        }
                        sw.Close();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Replaces any value whose magnitude is below feps_test by feps_test + 0j, dropping its
        /// phase, so 0.0000005j with a limit of 1e-6 becomes 1e-6. Values at or above the limit,
        /// and a call that throws, return the input unchanged.
        /// </summary>
        private FloatComplex LimitFEPS(double feps_test, FloatComplex data_in)
        {
            try
            {
                FloatComplex outVal;
                outVal = data_in;
                if (NMathFunctions.Abs(outVal) < feps_test)
                {
                    outVal = new FloatComplex(feps_test, 0.0f);
                }
                return outVal;
            }
            catch
            {
                return data_in;
            }
        }

        /// <summary>
        /// Double version used throughout the line fit, with the same rule; a zero divisor becomes
        /// the limit, so x / 0 turns into x * 1e6 with feps_test1.
        /// </summary>
        private DoubleComplex LimitFEPS(double feps_test, DoubleComplex data_in)
        {
            try
            {
                DoubleComplex outVal;
                outVal = data_in;
                if (NMathFunctions.Abs(outVal) < feps_test) // if abs(outVal) < feps_test
                {
                    outVal = new DoubleComplex(feps_test, 0.0f); // outVal = 0 + feps_test
                }
                return outVal;
            }
            catch
            {
                return data_in;
            }
        }
        #endregion

        /// <summary>
        /// Only Cal12Term is accepted: the setter stores the value in m_errorModel first and then
        /// throws a CalException for every other model.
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
                if (value != MTEnum.CalType.Cal12Term)
                {
                    throw new CalException("MTRL does not support this Calibration Model");
                }
            }
        }

        /// <summary>
        /// Copy all the terms in the OC array 'in place' to the corresponding m_allData
        /// for all updates.
        /// </summary>
        private void copyAllTermsIn()
        {
            // Pairs each of the twelve named OC arrays with one ErrorTerms entry through
            // copyTermIn.
            copyTermIn("OC1", MTEnum.ErrorTerms.DUL1);
            copyTermIn("OC2", MTEnum.ErrorTerms.DUL2);
            copyTermIn("OC3", MTEnum.ErrorTerms.DLL2);
            copyTermIn("OC4", MTEnum.ErrorTerms.DLL1);
            copyTermIn("OC5", MTEnum.ErrorTerms.REV_GAMMA_F_DIR2);
            copyTermIn("OC6", MTEnum.ErrorTerms.GAMMA_F_DIR2);
            copyTermIn("OC7", MTEnum.ErrorTerms.GAMMA_F_DIR1);
            copyTermIn("OC8", MTEnum.ErrorTerms.REV_GAMMA_F_DIR1);
            copyTermIn("OC9", MTEnum.ErrorTerms.TRACKING);
            copyTermIn("OC10", MTEnum.ErrorTerms.REV_TRACKING);
            copyTermIn("OC11", MTEnum.ErrorTerms.LOAD_MATCH1);
            copyTermIn("OC12", MTEnum.ErrorTerms.LOAD_MATCH2);
        }

        /// <summary>
        /// Performs Thru Update.
        /// This Method performs the thru update to the error terms. This method
        /// should be overridden in each class to determine exactly how each
        /// calibration type should perform a Thru update.
        /// </summary>
        public override void PerformThruUpdate()
        {
            try
            {
                // Runs before the line-type adjustment and before any thru routine recomputes
                // terms.
                copyAllTermsIn(); // copy all terms
                if (ChannelAccessPoint != null)
                {
                    // The list is built as in the swept case of init(IChannelAccessPoint),
                    // FrequencyList at each FrequencyIndexes entry, and then adjusted for the
                    // reference plane's line type.
                    List<double> newFreqList = new List<double>(NPoints);
                    for (int i = 0; i < NPoints; ++i)
                    {
                        newFreqList.Add(ChannelAccessPoint.FrequencyList[ChannelAccessPoint.FrequencyIndexes[i]]);
                    }

                    IReferencePlane myReferencePlane = ChannelAccessPoint.ReferencePlane;
                    MTEnum.LineType myLineType = myReferencePlane.LineType;
                    // Microstrip and waveguide each load their parameters, adjust the list and
                    // copy it into m_FreqAdjusted point by point; any other line type leaves
                    // m_FreqAdjusted as it was.
                    switch (myLineType)
                    {

                        case MTEnum.LineType.MICROSTRIP:
                            //Get MicroStrip Parameters and setup lineParameters
                            MicroStripDataIn(MTEnum.LineTypeParameters.MS_RELATIVE_PERMITIVITY, myReferencePlane.MicroStripParams.EffectiveDielectric);
                            MicroStripDataIn(MTEnum.LineTypeParameters.MS_STRIP_WIDTH, myReferencePlane.MicroStripParams.StripWidth);
                            MicroStripDataIn(MTEnum.LineTypeParameters.MS_SUBSTRATE_RELATIVE_PERMITIVITY, myReferencePlane.MicroStripParams.SubstrateDielectric);
                            MicroStripDataIn(MTEnum.LineTypeParameters.MS_SUBSTRATE_THICKNESS, myReferencePlane.MicroStripParams.SubstrateThickness);
                            MicroStripDataIn(MTEnum.LineTypeParameters.MS_FREESPACE_WAVE_IMPEDANCE, myReferencePlane.MicroStripParams.Impedance);
                            adjustMSFreq(newFreqList);

                            //Load new values to the frequency list
                            for (int i = 0; i < NPoints; i++)
                                m_FreqAdjusted[i] = newFreqList[i];
                            break;
                        case MTEnum.LineType.WAVEGUIDE:
                            //Get Wave Guide Parameters and setup lineParameters
                            WaveGuideDataIn(MTEnum.LineTypeParameters.WG_DIELECTRIC, myReferencePlane.WaveGuideParams.Dielectric);
                            WaveGuideDataIn(MTEnum.LineTypeParameters.WG_CUTOFF_FREQUENCY, myReferencePlane.WaveGuideParams.CutOffFrequency);
                            adjustWGFreq(newFreqList);

                            //Load new values to the frequency list
                            for (int i = 0; i < NPoints; i++)
                                m_FreqAdjusted[i] = newFreqList[i];
                            break;
                    }
                }
                // Reloaded from the T12 model on every update and used by all thru routines below.
                ThruLength = GetCalStandardModelParam("T12", "LENGTH");

                // Determine which Error Model is used
                switch (base.ErrorModel)
                {
                    // Perform Thru update for 12 Term Thru cals
                    case MTEnum.CalType.Cal12Term:
                        // Cal12Term goes to Perform_12T_ThruUpdate; the transfer-frequency and
                        // 1P2P models each rewrite one direction, and the combined model rewrites
                        // ETyx (Tal) and then ETxy (T2PT).
                        Perform_12T_ThruUpdate();
                        break;

                    // Perform Thru update for  T/RL Thru Cals
                    case MTEnum.CalType.CalTransFreqTal:
                        PerformTransFreqThruUpdate(MTEnum.CalType.CalTransFreqTal);
                        break;
                    case MTEnum.CalType.CalTransFreqT2PT:
                        PerformTransFreqThruUpdate(MTEnum.CalType.CalTransFreqT2PT);
                        break;

                    // Perform Thru Update for T/RL 1 Path 2 Port
                    case MTEnum.CalType.Cal1P2P:
                        Perform1P2PThruUpdate(MTEnum.CalType.Cal1P2P);
                        break;
                    case MTEnum.CalType.Cal1P2PN56:
                        Perform1P2PThruUpdate(MTEnum.CalType.Cal1P2PN56);
                        break;

                    case MTEnum.CalType.CalCombinedTransFreqTxfcal:
                        PerformTransFreqThruUpdate(MTEnum.CalType.CalTransFreqTal);
                        PerformTransFreqThruUpdate(MTEnum.CalType.CalTransFreqT2PT);
                        break;
                }
                // Update MTEnum collection
                copyOCXtoMT();
            }
            catch (CalException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new CalException("Exception occurred in CalMTRL.PerformThruUpdate: " + e.Message);
            }
        }

        /// <summary>
        /// Replaces one transmission with the raw thru transmission rotated by exp(j * TwoPidC *
        /// ThruLength * f): Tal writes T21 into ETyx, and any other model writes T12 into ETxy. A
        /// rotation of pi/2 turns a reading of 0.5 into 0.5j.
        /// </summary>
        public void PerformTransFreqThruUpdate(MTEnum.CalType myModel)
        {
            try
            {
                DoubleVector ethru = new DoubleVector(NPoints, 0.0f);
                DoubleVector gTX = new DoubleVector(NPoints);
                DoubleComplexVector ExpXT = new DoubleComplexVector(NPoints);
                gTX = TwoPidC * ThruLength * FreqAdj;
                // ethru supplies zero real parts, so the exponent is purely imaginary.
                DoubleComplexVector ExpXT1 = new DoubleComplexVector(ethru, gTX);
                ExpXT1 = NMathFunctions.Exp(ExpXT1);
                if (myModel == MTEnum.CalType.CalTransFreqTal)
                {
                    ExpXT = ExpXT1 * (DoubleComplexVector)sData[T21];
                    for (int i = 0; i < NPoints; i++)
                    {
                        OCX[ETyx][i] = new FloatComplex(ExpXT[i].Real, ExpXT[i].Imag);
                    }
                }
                else
                {
                    ExpXT = ExpXT1 * (DoubleComplexVector)sData[T12];
                    for (int i = 0; i < NPoints; i++)
                    {
                        OCX[ETxy][i] = new FloatComplex(ExpXT[i].Real, ExpXT[i].Imag);
                    }
                }
            }
            catch (CalException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new CalException("Exception occurred in CalMTRL.PerformTransFreqThruUpdate: " + e.Message);
            }
        }

        /// <summary>
        /// One-path update with theta = TwoPidC * ThruLength * f: for Cal1P2P the port-x thru
        /// reflection (T11 - EDx) / (ETxx + EPxS (T11 - EDx)), rotated by exp(2j theta), becomes
        /// EPyL, and ETyx = exp(j theta) * T21 * (1 - EPxS EPyL exp(-2j theta)). Any other model
        /// does the mirror image from T22 into EPxL and ETxy.
        /// </summary>
        public void Perform1P2PThruUpdate(MTEnum.CalType myModel)
        {
            try
            {
                DoubleComplex oneComplex = new DoubleComplex(1.0, 0.0);
                DoubleVector ethru = new DoubleVector(NPoints, 0.0);
                DoubleComplexVector UCX0 = new DoubleComplexVector(NPoints);
                DoubleComplexVector UCX1 = new DoubleComplexVector(NPoints);
                DoubleComplexVector Wishka = new DoubleComplexVector(NPoints);
                DoubleVector gTX = new DoubleVector(NPoints);
                gTX = TwoPidC * ThruLength * FreqAdj;
                DoubleComplexVector ExGTX = new DoubleComplexVector(ethru, gTX);
                ExGTX = NMathFunctions.Exp(ExGTX);
                // gTX is reused: doubled for exp(2j theta), then negated for exp(-2j theta).
                gTX = 2.0 * gTX;
                DoubleComplexVector Exp2GTX = new DoubleComplexVector(ethru, gTX);
                Exp2GTX = NMathFunctions.Exp(Exp2GTX);
                gTX = -gTX;
                DoubleComplexVector ExpNGTX = new DoubleComplexVector(ethru, gTX);
                ExpNGTX = NMathFunctions.Exp(ExpNGTX);

                if (myModel == MTEnum.CalType.Cal1P2P)
                {
                    UCX0 = (DoubleComplexVector)(sData[T11] - OCX[EDx]);
                    UCX1 = UCX0 / ((DoubleComplexVector)OCX[ETxx] + (DoubleComplexVector)OCX[EPxS] * UCX0);
                    Wishka = Exp2GTX * UCX1;
                    for (int i = 0; i < NPoints; i++)
                        OCX[EPyL][i] = new FloatComplex(Wishka[i].Real, Wishka[i].Imag);

                    // ETyx is computed after EPyL because it reads the value just written.
                    UCX0 = (DoubleComplexVector)(OCX[EPxS] * OCX[EPyL]);
                    Wishka = ExGTX * (DoubleComplexVector)sData[T21] * (oneComplex - UCX0 * ExpNGTX);
                    for (int i = 0; i < NPoints; i++)
                        OCX[ETyx][i] = new FloatComplex(Wishka[i].Real, Wishka[i].Imag);
                }
                else
                {
                    UCX0 = (DoubleComplexVector)(sData[T22] - OCX[EDy]);
                    UCX1 = UCX0 / ((DoubleComplexVector)OCX[ETyy] + (DoubleComplexVector)OCX[EPyS] * UCX0);
                    Wishka = Exp2GTX * UCX1;
                    for (int i = 0; i < NPoints; i++)
                        OCX[EPxL][i] = new FloatComplex(Wishka[i].Real, Wishka[i].Imag);

                    // ETxy likewise reads the EPxL written just above.
                    UCX0 = (DoubleComplexVector)(OCX[EPxL] * OCX[EPyS]);
                    Wishka = ExGTX * (DoubleComplexVector)sData[T12] * (oneComplex - UCX0 * ExpNGTX);
                    for (int i = 0; i < NPoints; i++)
                        OCX[ETxy][i] = new FloatComplex(Wishka[i].Real, Wishka[i].Imag);
                }
            }
            catch (CalException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new CalException("Exception occurred in CalMTRL.Perform1P2PThruUpdate: " + e.Message);
            }
        }

        #region ThruCal_SOLR
        /// <summary>
        /// Thru calibration with an unknown thru: switch-corrects the four thru readings, estimates
        /// the thru delay when ThruLength is exactly 0, fills the load matches from the switch
        /// terms, derives the transmission factor up to sign, and settles the sign by comparing the
        /// corrected S21 phase with the delay's expected phase. It relies on EDx through ETyy
        /// already holding the one-port terms.
        /// </summary>
        private void PerformThruCal_SOLR()
        {
            try
            {
                DoubleVector extGammaX = (DoubleVector)(new FloatVector(NPoints, 0.0f));
                DoubleVector extDelta = new DoubleVector(NPoints, 1.0f);
                // passRMap, x_ME, dirMap_ME and extMag are the switch-corrected S11, S12, S21 and
                // S22 of the thru with D = 1 - T21 T12 A2B2 A1B1, and mapDir is their determinant.
                DoubleComplexVector a2b2 = (DoubleComplexVector)(sData[T21] * sData[A2B2]);
                DoubleComplexVector a2b1 = (DoubleComplexVector)(sData[T12] * sData[A1B1]);
                DoubleComplexVector extDelta2 = new DoubleComplexVector(extDelta, extGammaX);
                DoubleComplexVector extLngth = extDelta2 - (DoubleComplexVector)(sData[T21] * sData[T12] * sData[A2B2] * sData[A1B1]);
                DoubleComplexVector passRMap = ((DoubleComplexVector)sData[T11] - (DoubleComplexVector)sData[T12] * a2b2) / extLngth;
                DoubleComplexVector x_ME = ((DoubleComplexVector)sData[T12] - (DoubleComplexVector)sData[T11] * a2b1) / extLngth;
                DoubleComplexVector dirMap_ME = ((DoubleComplexVector)sData[T21] - (DoubleComplexVector)sData[T22] * a2b2) / extLngth;
                DoubleComplexVector extMag = ((DoubleComplexVector)sData[T22] - (DoubleComplexVector)sData[T21] * a2b1) / extLngth;
                DoubleComplexVector mapDir = passRMap * extMag - dirMap_ME * x_ME;
                FloatComplexVector Avg_Calib = new FloatComplexVector(NPoints, (FloatComplex)0.0f, (FloatComplex)0.0f);
                // GAMMA is ThruLength / Light_Speed times 1e12; the phase formula below equals
                // -360 * f * tau degrees when GAMMA is read as tau in units of 1e-12.
                double GAMMA = ThruLength / Light_Speed * 1.0E12;
                double phLin;
                double ZCom;
                DoubleComplexMatrix S0pd1 = new DoubleComplexMatrix(2, 2);
                DoubleComplexMatrix Ssoa2 = new DoubleComplexMatrix(2, 2);
                DoubleComplexMatrix Ssol2 = new DoubleComplexMatrix(2, 2);
                DoubleComplexMatrix Nsolrph = new DoubleComplexMatrix(2, 2);
                DoubleComplex DasW, DdasW, detS0pd1, detSsoa2, detSsol2;
                DoubleComplexVector Zchar = (DoubleComplexVector)(new FloatComplexVector(NPoints));
                DoubleComplex DasW12;
                List<DoubleComplex> S21r;
                // Exactly zero length triggers the delay estimate: S0pd1 is the thru T-matrix,
                // Ssoa2 and Ssol2 the port-x and port-y error boxes built from the one-port terms,
                // and S21r = Zchar / (inv(Ssoa2) * S0pd1 * Ssol2)[1,1] per point.
                if (GAMMA.CompareTo(0.0) == 0)
                {
                    try
                    {
                        S21r = new List<DoubleComplex>();
                        for (int tempTHRU_LN = 0; tempTHRU_LN < NPoints; tempTHRU_LN++)
                        {
                            S0pd1[0, 0] = -mapDir[tempTHRU_LN] / dirMap_ME[tempTHRU_LN];
                            S0pd1[0, 1] = passRMap[tempTHRU_LN] / dirMap_ME[tempTHRU_LN];
                            S0pd1[1, 0] = -extMag[tempTHRU_LN] / dirMap_ME[tempTHRU_LN];
                            S0pd1[1, 1] = extDelta2[tempTHRU_LN] / dirMap_ME[tempTHRU_LN];
                            DasW = (DoubleComplex)(OCX[EDx][tempTHRU_LN] * OCX[EPxS][tempTHRU_LN] - OCX[ETxx][tempTHRU_LN]);
                            DdasW = (DoubleComplex)(OCX[EDy][tempTHRU_LN] * OCX[EPyS][tempTHRU_LN] - OCX[ETyy][tempTHRU_LN]);
                            Ssoa2[0, 0] = -DasW / (DoubleComplex)OCX[ETxx][tempTHRU_LN];
                            Ssoa2[0, 1] = (DoubleComplex)(OCX[EDx][tempTHRU_LN] / OCX[ETxx][tempTHRU_LN]);
                            Ssoa2[1, 0] = (DoubleComplex)(-OCX[EPxS][tempTHRU_LN] / OCX[ETxx][tempTHRU_LN]);
                            Ssoa2[1, 1] = extDelta2[tempTHRU_LN] / (DoubleComplex)OCX[ETxx][tempTHRU_LN];
                            Ssol2[0, 0] = extDelta2[tempTHRU_LN] / (DoubleComplex)OCX[ETyy][tempTHRU_LN];
                            Ssol2[0, 1] = (DoubleComplex)(-OCX[EPyS][tempTHRU_LN] / OCX[ETyy][tempTHRU_LN]);
                            Ssol2[1, 0] = (DoubleComplex)(OCX[EDy][tempTHRU_LN] / OCX[ETyy][tempTHRU_LN]);
                            Ssol2[1, 1] = -DdasW / (DoubleComplex)OCX[ETyy][tempTHRU_LN];
                            detS0pd1 = NMathFunctions.Determinant(S0pd1);
                            detSsoa2 = NMathFunctions.Determinant(Ssoa2);
                            detSsol2 = NMathFunctions.Determinant(Ssol2);
                            Zchar[tempTHRU_LN] = NMathFunctions.Sqrt(detS0pd1 * detSsol2 / detSsoa2);
                            Nsolrph = myMatrixInverse(Ssoa2);
                            Nsolrph = NMathFunctions.Product(Nsolrph, S0pd1);
                            Nsolrph = NMathFunctions.Product(Nsolrph, Ssol2);
                            S21r.Add(Zchar[tempTHRU_LN] / Nsolrph[1, 1]);
                        }

                        writeStandard("myS21", S21r);

                        //--------------
                        //calculate gamma from ThruCal for automated feed figuring
                        List<double> gammaTCln = new List<double>();
                        // Neighbouring points give slopes of phase over frequency, skipping pairs
                        // with equal frequency or a phase step of 2 rad or more; the median slope
                        // s becomes -s * Light_Speed / (2 pi) and then GAMMA, so s = -2 pi * 1e-10
                        // rad/Hz gives GAMMA = 100. Any exception here is caught and leaves GAMMA
                        // at 0.
                        for (int gn1 = 1, lpgmp = 0; lpgmp < (NPoints - gn1); lpgmp++)
                        {
                            double freqdiff = FreqAdj[lpgmp + gn1] - FreqAdj[lpgmp];
                            double arg_diff = NMathFunctions.Arg(S21r[lpgmp + gn1]) - NMathFunctions.Arg(S21r[lpgmp]);
                            if (freqdiff.CompareTo(0.0) != 0 && arg_diff < 2.0 && arg_diff > -2.0)
                            {
                                gammaTCln.Add(arg_diff / freqdiff);
                            }
                        }
                        DoubleVector GT2 = new DoubleVector(gammaTCln.ToArray());
                        double GT3 = NMathFunctions.Median(GT2);
                        double gammaTCalc = -GT3 * Light_Speed / (2.0 * Math.PI);
                        GAMMA = gammaTCalc / Light_Speed * 1.0E12;
                    }
                    catch
                    {
                    }
                }
                FloatComplex tempXDABC;
                // Load matches come from the switch terms, EPyL = EPyS + ETyy A2B2 / (1 - EDy
                // A2B2) and its mirror for EPxL; Avg_Calib = sqrt(S21c / S12c * ETxx / ETyy) is
                // the transmission factor up to sign, used for ETyx and inverted for ETxy.
                for (int TKLn = 0; TKLn < NPoints; TKLn++)
                {
                    tempXDABC = 1.0f - OCX[EDy][TKLn] * sData[A2B2][TKLn];
                    OCX[EPyL][TKLn] = OCX[EPyS][TKLn] + OCX[ETyy][TKLn] * sData[A2B2][TKLn] / tempXDABC;
                    tempXDABC = 1.0f - OCX[EDx][TKLn] * sData[A1B1][TKLn];
                    OCX[EPxL][TKLn] = OCX[EPxS][TKLn] + OCX[ETxx][TKLn] * sData[A1B1][TKLn] / tempXDABC;
                    DasW12 = dirMap_ME[TKLn] / x_ME[TKLn];
                    tempXDABC = new FloatComplex(DasW12.Real, DasW12.Imag);
                    Avg_Calib[TKLn] = NMathFunctions.Sqrt(tempXDABC * OCX[ETxx][TKLn] / OCX[ETyy][TKLn]);
                    tempXDABC = OCX[EPyL][TKLn] - OCX[EPyS][TKLn];
                    OCX[ETyx][TKLn] = Avg_Calib[TKLn] * (OCX[ETyy][TKLn] + OCX[EDy][TKLn] * tempXDABC);
                    tempXDABC = OCX[EPxL][TKLn] - OCX[EPxS][TKLn];
                    OCX[ETxy][TKLn] = 1.0f / Avg_Calib[TKLn] * (OCX[ETxx][TKLn] + OCX[EDx][TKLn] * tempXDABC);
                }
                // The raw thru readings go through DJCorrection by way of the keys S11R to S22R,
                // and only the corrected S21 is read back.
                DataIn("S11R", sData[T11]);
                DataIn("S12R", sData[T12]);
                DataIn("S21R", sData[T21]);
                DataIn("S22R", sData[T22]);
                DJCorrection(); //Correct the Boundary for the SOLR Phase for Thru
                DoubleComplexVector S21c = (DoubleComplexVector)DataOut("S21C");
                for (int ikGam = 0; ikGam < NPoints; ikGam++)
                {
                    // Expected phase in degrees is -(f / 1e9) * GAMMA * 0.36, e.g. -360 at 10 GHz
                    // with GAMMA 100; where its difference from the corrected S21 phase is outside
                    // +/-90 degrees, the factor's sign flips and both transmissions are
                    // recomputed.
                    ZCom = -(FreqAdj[ikGam] / 1.0E9) * GAMMA * 0.36;
                    phLin = ZCom - DoubleComplex.Arg(S21c[ikGam]) * 180.0 / Math.PI;
                    if (!checkPosQuad(phLin)) Avg_Calib[ikGam] = -Avg_Calib[ikGam];
                    tempXDABC = OCX[EPyL][ikGam] - OCX[EPyS][ikGam];
                    OCX[ETyx][ikGam] = Avg_Calib[ikGam] * (OCX[ETyy][ikGam] + OCX[EDy][ikGam] * tempXDABC);
                    tempXDABC = OCX[EPxL][ikGam] - OCX[EPxS][ikGam];
                    OCX[ETxy][ikGam] = 1.0f / Avg_Calib[ikGam] * (OCX[ETxx][ikGam] + OCX[EDx][ikGam] * tempXDABC);
                }
                // Isolation is copied only when IncludeIsolation is set.
                if (this.IncludeIsolation)
                {
                    // this is just so it is done in this case
                    // will lose isolation when using a different method
                    PerformIsolation();
                }
            }
            catch (CalException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new CalException("Exception occurred in CalMTRL.PerformThruCal_SOLR: " + e.Message);
            }
        }

        // Checks the Quadrant of the Phase Offset and
        // changes sign of Error Terms if value is not positive.
        private bool checkPosQuad(double del_ph)
        {
            // Returns true when the angle reduced modulo 360 lies in [0, 90] or [270, 360), within
            // 90 degrees of zero. C# % keeps the sign, so negatives get 360 added: -100 gives 260
            // (false), -30 gives 330 (true), and 450 gives 90 (true).
            bool isPosQuad = false;
            try
            {
                if (del_ph < 0.0)
                {
                    if (del_ph % 360 + 360 <= 90) isPosQuad = true;
                    if (del_ph % 360 + 360 >= 270) isPosQuad = true;
                }
                else
                {
                    if (del_ph % 360 <= 90) isPosQuad = true;
                    if (del_ph % 360 >= 270) isPosQuad = true;
                }
                return isPosQuad;
            }
            catch (Exception e)
            {
                throw new CalException("Exception occurred in CalMTRL.checkPosQuad: " + e.Message);
            }
        }
        #endregion

        /// <summary>
        /// Three routes: a complex thru model for T12 outside SOLR solves both load matches and
        /// transmissions from the model; SOLR hands over to PerformThruCal_SOLR; otherwise the thru
        /// is treated as a line of ThruLength and both directions are updated as in
        /// Perform1P2PThruUpdate.
        /// </summary>
        protected void Perform_12T_ThruUpdate()
        {
            try
            {
                DoubleComplex oneComplex = new DoubleComplex(1.0, 0.0);
                DoubleVector ethru = new DoubleVector(NPoints, 0.0);
                bool modelfound = GetCalStandardModelComplexThru("T12");
                if (modelfound && calMethod != MTEnum.CalMethod.SOLR)
                {

                    // TC0 and TC3 are the same GetCalStandardModel_S11 vector and TC1 and TC2 the
                    // same GetCalStandardModel vector, so Wishka = TC0^2 - TC1^2.
                    DoubleComplexVector TC0 = (DoubleComplexVector)GetCalStandardModel_S11("T12");
                    DoubleComplexVector TC1 = (DoubleComplexVector)GetCalStandardModel("T12");
                    DoubleComplexVector TC2 = (DoubleComplexVector)GetCalStandardModel("T12");
                    DoubleComplexVector TC3 = (DoubleComplexVector)GetCalStandardModel_S11("T12");
                    DoubleComplexVector UCX0 = new DoubleComplexVector(NPoints);
                    DoubleComplexVector UCX1 = new DoubleComplexVector(NPoints);
                    DoubleComplexVector UCX2 = new DoubleComplexVector(NPoints);
                    DoubleComplexVector UCX = new DoubleComplexVector(NPoints);
                    DoubleComplexVector Wishka = new DoubleComplexVector(NPoints);
                    Wishka = TC0 * TC3 - TC2 * TC1;
                    // EPxL and ETxy come from the port-y thru reflection T22 - EDy, and EPyL and
                    // ETyx from the port-x one; each load match and transmission pair shares UCX2
                    // as denominator.
                    UCX0 = (DoubleComplexVector)(sData[T22] - OCX[EDy]);
                    UCX1 = UCX0 * (TC3 * (DoubleComplexVector)OCX[EPyS] - oneComplex) + TC3 * (DoubleComplexVector)OCX[ETyy];
                    UCX2 = UCX0 * (Wishka * (DoubleComplexVector)OCX[EPyS] - TC0) + Wishka * (DoubleComplexVector)OCX[ETyy];
                    UCX = UCX1 / UCX2;
                    for (int i = 0; i < NPoints; i++)
                        OCX[EPxL][i] = new FloatComplex(UCX[i].Real, UCX[i].Imag);
                    UCX1 = -TC2 * (DoubleComplexVector)sData[T12] * (DoubleComplexVector)OCX[ETyy];
                    UCX = UCX1 / UCX2;
                    for (int i = 0; i < NPoints; i++)
                        OCX[ETxy][i] = new FloatComplex(UCX[i].Real, UCX[i].Imag);
                    UCX0 = (DoubleComplexVector)(sData[T11] - OCX[EDx]);
                    UCX1 = UCX0 * (TC0 * (DoubleComplexVector)OCX[EPxS] - oneComplex) + TC0 * (DoubleComplexVector)OCX[ETxx];
                    UCX2 = UCX0 * (Wishka * (DoubleComplexVector)OCX[EPxS] - TC3) + Wishka * (DoubleComplexVector)OCX[ETxx];
                    UCX = UCX1 / UCX2;
                    for (int i = 0; i < NPoints; i++)
                        OCX[EPyL][i] = new FloatComplex(UCX[i].Real, UCX[i].Imag);
                    UCX1 = -TC1 * (DoubleComplexVector)sData[T21] * (DoubleComplexVector)OCX[ETxx];
                    UCX = UCX1 / UCX2;
                    for (int i = 0; i < NPoints; i++)
                        OCX[ETyx][i] = new FloatComplex(UCX[i].Real, UCX[i].Imag);

                }
                else if (calMethod == MTEnum.CalMethod.SOLR)
                {
                    PerformThruCal_SOLR();
                }
                else
                {
                    DoubleComplexVector UCX0 = new DoubleComplexVector(NPoints);
                    DoubleComplexVector UCX1 = new DoubleComplexVector(NPoints);
                    DoubleComplexVector a2b2 = new DoubleComplexVector(NPoints);
                    DoubleVector gTX = new DoubleVector(NPoints);
                    // theta = TwoPidC * ThruLength * f, and gTX is reused to build exp(j theta),
                    // exp(2j theta) and exp(-2j theta); both load matches and both transmissions
                    // are rewritten.
                    gTX = TwoPidC * ThruLength * FreqAdj;
                    DoubleComplexVector ExpXT = new DoubleComplexVector(ethru, gTX);
                    ExpXT = NMathFunctions.Exp(ExpXT);
                    gTX = 2.0 * gTX;
                    DoubleComplexVector Exp2XT = new DoubleComplexVector(ethru, gTX);
                    Exp2XT = NMathFunctions.Exp(Exp2XT);
                    gTX = -gTX;
                    DoubleComplexVector ExpNXT = new DoubleComplexVector(ethru, gTX);
                    ExpNXT = NMathFunctions.Exp(ExpNXT);
                    UCX0 = (DoubleComplexVector)(sData[T22] - OCX[EDy]);
                    UCX1 = UCX0 / ((DoubleComplexVector)OCX[ETyy] + (DoubleComplexVector)OCX[EPyS] * UCX0);
                    a2b2 = Exp2XT * UCX1;
                    for (int i = 0; i < NPoints; i++)
                        OCX[EPxL][i] = new FloatComplex(a2b2[i].Real, a2b2[i].Imag);
                    UCX0 = (DoubleComplexVector)(sData[T11] - OCX[EDx]);
                    UCX1 = UCX0 / ((DoubleComplexVector)OCX[ETxx] + (DoubleComplexVector)OCX[EPxS] * UCX0);
                    a2b2 = Exp2XT * UCX1;
                    for (int i = 0; i < NPoints; i++)
                        OCX[EPyL][i] = new FloatComplex(a2b2[i].Real, a2b2[i].Imag);
                    // Transmissions follow the load matches because each reads the freshly written
                    // EPyL or EPxL.
                    UCX0 = (DoubleComplexVector)(OCX[EPxS] * OCX[EPyL]);
                    a2b2 = ExpXT * (DoubleComplexVector)sData[T21] * (oneComplex - UCX0 * ExpNXT);
                    for (int i = 0; i < NPoints; i++)
                        OCX[ETyx][i] = new FloatComplex(a2b2[i].Real, a2b2[i].Imag);
                    UCX0 = (DoubleComplexVector)(OCX[EPxL] * OCX[EPyS]);
                    a2b2 = ExpXT * (DoubleComplexVector)sData[T12] * (oneComplex - UCX0 * ExpNXT);
                    for (int i = 0; i < NPoints; i++)
                        OCX[ETxy][i] = new FloatComplex(a2b2[i].Real, a2b2[i].Imag);
                }
            }
            catch (CalException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new CalException("Exception occurred in CalMTRL.Perform_12T_ThruUpdate: " + e.Message);
            }
        }

    }
}
