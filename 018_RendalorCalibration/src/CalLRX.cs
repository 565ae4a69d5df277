/*
 * Computes the twelve-term two-port error model for line-reflect calibrations (LRL, LRM and an
 * ALRM variant whose match model is fitted), band by band across the sweep. It can also refresh
 * the transmission and load terms from a new thru measurement. The init overloads set the point
 * and port counts and the frequency list, and initCommon sizes the table of measured standards and
 * fixes the error-term slot numbers. initCommon2 runs once m_AllData is filled: it names every
 * standard slot in m_HashTable and stores each device's first slot in m_aliasTable. PerformCal, or
 * PerformCal_Part_1 followed by PerformCal_Part_2, walks the bands and calls
 * Setup_12TCal_Multiband_LRX to load that band's slot indices, lengths and models into static
 * fields. The method-specific solver then writes per-point terms into OCX, and copyOCXtoMT
 * publishes them; because that state is static, every instance shares it and each solver depends
 * on the Setup call made just before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic.Utilities;

namespace Rendalor.Calibration
{
    /// <summary>
    /// Derives from BaseCal, which supplies the measured arrays sData, the per-point error-term
    /// arrays OCX, the lookup tables, the standard-model accessors and DataIn/DataOut. The parts
    /// added here are the LRX slot layout, the per-band setup, and the LRL, LRM and ALRM solvers.
    /// Most working fields below are static, so every instance of the class shares them.
    /// </summary>
    [Serializable]
    internal
    class CalLRX : BaseCal
    {

        #region "Variable Declarations"
        /// <summary>
        /// Indices into sData. T11 to A2B2 are fixed to 0 through 5 by initCommon. O1, O2, S1, S2,
        /// X12 and X21 are looked up per path from m_aliasTable in Setup_12TCal_Multiband_LRX, so
        /// they hold meaningful values only after that call.
        /// </summary>
        private static int O1, O2, S1, S2, X12, X21, T11, T12, T21, T22, A1B1, A2B2;
        /// <summary>
        /// Six consecutive sData slots of the band's first line standard, in the order S11, S12,
        /// S21, S22, A1B1, A2B2, counted up from the base index kept in m_aliasTable. Every solver
        /// reads this line.
        /// </summary>
        private static int Line1_11, Line1_12, Line1_21, Line1_22, Line1_A1B1, Line1_A2B2;
        /// <summary>
        /// Same six-slot layout for the band's second line. Setup assigns these only for LRL bands,
        /// so the LRM and ALRM solvers never read them.
        /// </summary>
        private static int Line2_11, Line2_12, Line2_21, Line2_22, Line2_A1B1, Line2_A2B2;
        /// <summary>
        /// sData slots of the band's match standard on the x port and on the y port, assigned by
        /// Setup for LRM and ALRM bands.
        /// </summary>
        private static int Match1, Match2;
        private static int numArraysPerDeviceLinePath = 6;
        /// <summary>
        /// Twelve arrays per band and path, because each band stores two line devices of six arrays
        /// each. initCommon multiplies this by five when sizing NStandards.
        /// </summary>
        private static int numDeviceArraysPerBand = 2 * numArraysPerDeviceLinePath;
        /// <summary>
        /// Each band keeps one match array per port; initCommon again multiplies this by five.
        /// </summary>
        private static int numArraysPerDeviceMatchPort = 1;
        /// <summary>
        /// Count of port pairs, built by summing i - 1 for i from 2 to NPorts: 1 for two ports, 3
        /// for three, 6 for four. initCommon and setupStandardsModels each recompute it.
        /// </summary>
        private static int numPaths;
        /// <summary>
        /// Selects the subset inside the LRX subset collection. Every Perform entry point sets it
        /// to TX_CalNum before Setup reads it.
        /// </summary>
        private static MTEnum.CalNum myCalNum = MTEnum.CalNum.TX_CalNum;
        /// <summary>
        /// Cleared at the start of each calibration pass. The first band passed to
        /// Setup_12TCal_Multiband_LRX then records FirstLRXBand and copies its line length into ll,
        /// and later bands measure effLength from that value.
        /// </summary>
        private static bool foundFirstLRXBand = false;
        private static MTEnum.BandNum FirstLRXBand;
        /// <summary>
        /// ll holds the first band's line length. ll1 and ll2 hold the LENGTH parameters of the
        /// current band's first and second line models.
        /// </summary>
        private static double ll, ll1, ll2;
        /// <summary>
        /// Model of the band's first line. Its per-point values serve as the rotation exponent
        /// whenever the reference plane is not at the middle of the line.
        /// </summary>
        private static FloatComplexVector GLLine;
        /// <summary>
        /// Match standard models on the x and y ports for LRM bands. Perform_12TCal_Multiband_LRM
        /// multiplies their entries in place by the reflect phase shift.
        /// </summary>
        private static DoubleComplexVector rm, xm;
        /// <summary>
        /// ll1 minus ll. It is zero for the first band; otherwise it is the extra length of this
        /// band's line over the first band's line, used to rotate the terms to a common plane.
        /// </summary>
        private static double effLength;
        /// <summary>
        /// True when the band's reflect standard is a short. This selects the short measurements
        /// and model, and negates the model in the sign checks.
        /// </summary>
        private static bool localShort;
        /// <summary>
        /// Scratch keys shared between Setup and the solvers: the two port numbers as text, plus
        /// the Device&lt;n&gt;Line and Device&lt;n&gt;Match prefixes.
        /// </summary>
        private static string strPathPort_x, strPathPort_y, strBandXLine, strBandYLine, strBandMatch;
        /// <summary>
        /// For ALRM bands, the port whose match measurement is fitted, together with the matching
        /// Port&lt;n&gt; suffix that ALRM_2 uses to fetch the model.
        /// </summary>
        private static MTEnum.LRXMatchType myMatchPort;
        private static string strMatchPort;
        /// <summary>
        /// Read from the calibrator's reflect settings in PerformCal. When true, LRL and LRM run a
        /// two-pass loop that caps the solved reflect magnitude at 1.
        /// </summary>
        private static bool LRXEnforcedPassivity; 
        #endregion

        public CalLRX()
        {
        }

        /// <summary>
        /// Wraps the base field m_ThruLength. PerformThruUpdate sets it from the T12 model's
        /// LENGTH, and both ALRM steps set it to the band's line length ll1.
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
        /// Sets the sizes for an arbitrary port count without taking a frequency list. m_AllData
        /// and m_Freq are cleared, and initCommon then sizes the standard table for nPorts.
        /// </summary>
        public override void init(int npts, int nPorts)
        {
            NPoints = npts;
            NAppPoints = npts;
            NPorts = nPorts;
            m_AllData = null;
            m_Freq = null;
            initCommon(npts);
        }


        /// <summary>
        /// Two-port form of the previous overload, with NPorts fixed at 2.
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
        /// Takes the point count and frequency list from the channel. Digitizer profiling uses the
        /// display point count and the profiling list, and CW mode uses one point at the CW
        /// frequency. A power sweep gets NPoints copies of one frequency; otherwise the sweep
        /// frequencies are picked through FrequencyIndexes. The list enters through DataIn only
        /// after initCommon has sized the tables.
        /// </summary>
        public override void init(AC_MiddleTierPublic.IChannelAccessPoint channelAccessPoint)
        {
            try
            {
                // Starting count. The branches below may replace NPoints, while NAppPoints keeps
                // the application value.
                NPoints = channelAccessPoint.PostProcessingParam.ApplicationNumPoints;
                NAppPoints = NPoints;
                NPorts = 2;
                m_AllData = null;
                double[] frequencyList = null;

                ChannelAccessPoint = channelAccessPoint;

                // Profiling mode replaces the count with DisplayNumPoints and uses the list
                // returned by GetCProfilingFreqList.
                if (channelAccessPoint.IsCProfileDigitizerMode)
                {
                    NPoints = channelAccessPoint.PostProcessingParam.DisplayNumPoints;
                    frequencyList = new double[NPoints];
                    frequencyList = channelAccessPoint.GetCProfilingFreqList().ToArray();
                }
                else if (channelAccessPoint.CwMode.IsCwOn && !channelAccessPoint.IsCwDigitizerApp)
                {
                    // CW mode without the digitizer app collapses the sweep to one point, so every
                    // later per-point loop runs exactly once.
                    NPoints = 1;
                    frequencyList = new double[NPoints];
                    for (int i = 0; i < NPoints; i++)
                    {
                        frequencyList[i] = channelAccessPoint.CwMode.CwFrequency;
                    }
                }
                else
                {
                    frequencyList = new double[NPoints];
                    // A power sweep holds frequency constant, so each point gets the entry at
                    // PwrSwpFreqIndex; for example, 201 points all carry the same frequency.
                    if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.PowerSweep)
                    {
                        for (int i = 0; i < NPoints; i++)
                        {
                            frequencyList[i] = channelAccessPoint.FrequencyList[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
                        }
                    }
                    else
                    {
                        for (int i = 0; i < NPoints; i++)
                        {
                            // FrequencyIndexes maps point i to its entry in the full frequency
                            // list. An index beyond either list throws and is rethrown below as a
                            // CalException.
                            frequencyList[i] = channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[i]];
                        }
                    }
                }

                // m_Freq is cleared and the tables are sized for the final NPoints before the list
                // is passed in through DataIn.
                m_Freq = null;
                initCommon(NPoints);
                DataIn("FREQ", frequencyList);
            }
            catch (CalException)
            {
                // CalExceptions pass through unchanged. Any other exception is rethrown as a
                // CalException carrying its message, a pattern repeated in every method below.
                throw;
            }
            catch (Exception e)
            {
                throw new CalException("Exception occurred in calLRX.initCommon: " + e.Message);
            }
        }
        
        /// <summary>
        /// Fixes the error-term slot numbers and the count of sData slots. NStandards adds six thru
        /// arrays, an open and a short per port, two isolation arrays per path, 5 x 12 line arrays
        /// per path and five match arrays per port. For two ports that is 6 + 4 + 2 + 60 + 10 = 82,
        /// and initCommon2 lays out exactly this many slots.
        /// </summary>
        protected override void initCommon(int npts)
        {
            //Parameters for 2-port Device
            xxport = 1;
            yyport = 2;
            // Slots 0 to 5 hold EDx, EPxS, ETxx, ETyx, EPyL, EXyx, and slots 6 to 11 hold EDy,
            // EPyS, ETyy, ETxy, EPxL, EXxy. PerformThruUpdate's helpers and PerformThruCal_SOLR
            // use these numbers directly; for example, OCX[3] is ETyx and OCX[9] is ETxy.
            EDx = 0;
            EDy = 6;
            EPxS = 1;
            EPyS = 7;
            ETxx = 2;
            ETyy = 8;
            EPxL = 10;
            EPyL = 4;
            ETxy = 9;
            ETyx = 3;
            EXxy = 11;
            EXyx = 5;

            // VNA Port Thru Devices
            int a = 0;
            // The thru measurement occupies sData slots 0 to 5 in the order T11, T12, T21, T22,
            // A1B1, A2B2, the same six-array order used for every line device.
            T11 = a;
            ++a;
            T12 = a;
            ++a;
            T21 = a;
            ++a;
            T22 = a;
            ++a;
            A1B1 = a;
            ++a;
            A2B2 = a;
            ++a;
            // The running total starts at 6, after the thru arrays.
            NStandards = a;

            // open and short on each port
            NStandards += (NPorts * 2);
            // numPaths is counted here because NStandards needs it before setupStandardsModels
            // recomputes it.
            numPaths = 0;
            for (int i = 2; i <= NPorts; i++)
            {
                numPaths += (i - 1);
            }
            // isolation per path, line devices per band and path, match devices per band and port
            NStandards += numPaths * 2;
            // Five bands' worth of line arrays per path: 5 x numDeviceArraysPerBand = 60 slots for
            // each port pair.
            NStandards += numPaths * (5 * numDeviceArraysPerBand);
            // Five match arrays per port, one for each band.
            NStandards += (NPorts * (5 * numArraysPerDeviceMatchPort));

            // NStandards is complete before setupData and Rotate_init run.
            base.setupData();
            Rotate_init();

            // All six pairs among four ports are registered as not a true thru, whatever NPorts
            // is.
            myTrueThru.Add(MTEnum.CalPort._1_2, false);
            myTrueThru.Add(MTEnum.CalPort._1_3, false);
            myTrueThru.Add(MTEnum.CalPort._1_4, false);
            myTrueThru.Add(MTEnum.CalPort._2_3, false);
            myTrueThru.Add(MTEnum.CalPort._2_4, false);
            myTrueThru.Add(MTEnum.CalPort._3_4, false);
        }


        /// <summary>
        /// Runs after the raw measurements are in m_AllData. It takes the first NStandards x npts
        /// values as the raw standards and builds the models. It then walks the sData slots in the
        /// same order initCommon counted them, registering each under a readable key in m_HashTable
        /// and each device's first slot under a _base key in m_aliasTable. For two ports this gives
        /// O1 at 6, S1 at 7, O2 at 8, S2 at 9, X21 at 10, X12 at 11, line devices from 12, and,
        /// with five bands, match devices from 72.
        /// </summary>
        protected override void initCommon2(int npts)
        {
            try
            {
           
            // The Range end is inclusive, so it covers exactly NStandards blocks of npts points;
            // for 82 standards and 201 points it spans 0 to 16481.
            m_RawCalStand = m_AllData[new Range(0, (NStandards * npts) - 1)];
            setupStandardsModels();

            // Set up Hash Table for ease of lookup
            m_HashTable.Add("T11", sData[T11]);
            m_HashTable.Add("T12", sData[T12]);
            m_HashTable.Add("T21", sData[T21]);
            m_HashTable.Add("T22", sData[T22]);
            m_HashTable.Add("A1B1", sData[A1B1]);
            m_HashTable.Add("A2B2", sData[A2B2]);

            // myIndexMax is the next unassigned sData slot. Every registration below advances it
            // by one, so the order of these loops defines the slot layout and must match
            // initCommon's count.
            int myIndexMax = A2B2;
            ++myIndexMax;
            for (int ii = 1; ii <= NPorts; ii++)
            {
                // Each port gets an open and then a short. The _base alias stores the slot number
                // as text, and Setup parses it back with int.Parse.
                m_aliasTable.Add("O" + ii.ToString() + "_base", myIndexMax.ToString());
                m_HashTable.Add("O" + ii.ToString(), sData[myIndexMax]);
                ++myIndexMax;
                m_aliasTable.Add("S" + ii.ToString() + "_base", myIndexMax.ToString());
                m_HashTable.Add("S" + ii.ToString(), sData[myIndexMax]);
                ++myIndexMax;
            }
            // One block per port pair jj < ii: the two isolation arrays, then, for every BandNum
            // value, two line devices of six arrays each.
            for (int ii = 2; ii <= NPorts; ii++)
            {
                for (int jj = 1; jj <= ii-1; jj++)
                {
                    // The X<ii><jj> array comes first; for the pair 1-2 that is X21 before X12.
                    m_aliasTable.Add("X" + ii.ToString() + jj.ToString() + "_base", myIndexMax.ToString());
                    m_HashTable.Add("X" + ii.ToString() + jj.ToString(), sData[myIndexMax]);
                    ++myIndexMax;
                    m_aliasTable.Add("X" + jj.ToString() + ii.ToString() + "_base", myIndexMax.ToString());
                    m_HashTable.Add("X" + jj.ToString() + ii.ToString(), sData[myIndexMax]);
                    ++myIndexMax;
                    // i numbers the devices across bands: band 1 gets Device1 and Device2, and
                    // band 2 gets Device3 and Device4. Band b therefore owns devices 2b-1 and 2b.
                    int i = 0;
                    foreach (MTEnum.BandNum band in Enum.GetValues(typeof(MTEnum.BandNum)))
                    {
                        i++;
                        strBandXLine = "Device" + i.ToString() + "Line";

                        // Line keys name the path with the lower port first, for example
                        // Device1LinePath12_11 through Device1LinePath12_A2B2.
                        m_aliasTable.Add(strBandXLine + "Path" + jj.ToString() + ii.ToString() + "_base", myIndexMax.ToString());
                        m_HashTable.Add(strBandXLine + "Path" + jj.ToString() + ii.ToString() + "_11", sData[myIndexMax]);
                        ++myIndexMax;
                        m_HashTable.Add(strBandXLine + "Path" + jj.ToString() + ii.ToString() + "_12", sData[myIndexMax]);
                        ++myIndexMax;
                        m_HashTable.Add(strBandXLine + "Path" + jj.ToString() + ii.ToString() + "_21", sData[myIndexMax]);
                        ++myIndexMax;
                        m_HashTable.Add(strBandXLine + "Path" + jj.ToString() + ii.ToString() + "_22", sData[myIndexMax]);
                        ++myIndexMax;
                        m_HashTable.Add(strBandXLine + "Path" + jj.ToString() + ii.ToString() + "_A1B1", sData[myIndexMax]);
                        ++myIndexMax;
                        m_HashTable.Add(strBandXLine + "Path" + jj.ToString() + ii.ToString() + "_A2B2", sData[myIndexMax]);
                        ++myIndexMax;
                        i++;
                        // The band's second line device, which always has the even number.
                        strBandYLine = "Device" +i.ToString() + "Line";

                        m_aliasTable.Add(strBandYLine + "Path" + jj.ToString() + ii.ToString() + "_base", myIndexMax.ToString());
                        m_HashTable.Add(strBandYLine + "Path" + jj.ToString() + ii.ToString() + "_11", sData[myIndexMax]);
                        ++myIndexMax;
                        m_HashTable.Add(strBandYLine + "Path" + jj.ToString() + ii.ToString() + "_12", sData[myIndexMax]);
                        ++myIndexMax;
                        m_HashTable.Add(strBandYLine + "Path" + jj.ToString() + ii.ToString() + "_21", sData[myIndexMax]);
                        ++myIndexMax;
                        m_HashTable.Add(strBandYLine + "Path" + jj.ToString() + ii.ToString() + "_22", sData[myIndexMax]);
                        ++myIndexMax;
                        m_HashTable.Add(strBandYLine +  "Path" + jj.ToString() + ii.ToString() + "_A1B1", sData[myIndexMax]);
                        ++myIndexMax;
                        m_HashTable.Add(strBandYLine +  "Path" + jj.ToString() + ii.ToString() + "_A2B2", sData[myIndexMax]);
                        ++myIndexMax;
                    }
                }
            }
            
            // Match devices come last: for each port, one per band, numbered with the band's even
            // device index (Device2, Device4, ...) so they pair with the band's second device.
            for (int ii = 1; ii <= NPorts; ii++)
            {
                int i = 0;
                foreach (MTEnum.BandNum band in Enum.GetValues(typeof(MTEnum.BandNum)))
				{
                    // Two increments per band keep i even, so band b's match key is
                    // Device<2b>Match, the same number Setup builds from secondDeviceIndex.
                    i++;
                    i++;
                    strBandMatch = "Device" + i.ToString() + "Match";
				    m_aliasTable.Add(strBandMatch + "Port" + ii.ToString() + "_base", myIndexMax.ToString());
                    m_HashTable.Add(strBandMatch + "Port" + ii.ToString(), sData[myIndexMax]);
                    ++myIndexMax;
				}
            }
            }
            catch (CalException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new CalException("Exception occurred in calLRX.initCommon: " + e.Message);
            }
        }

        /// <summary>
        /// Creates the standard models in this order: thru, an open and a short per port, two line
        /// models per band per path, and one fixed-load match per band per port. Each model is
        /// registered in ModelHashTable. The line and match keys equal the sData prefixes of
        /// initCommon2 without a suffix, so Setup can fetch both with the same string.
        /// </summary>
        private void setupStandardsModels()
        {
            CalDeviceFactory factory = new CalDeviceFactory();
            // The array reserves 4 thru models, 2 per port, 10 per path and 5 per port; for two
            // ports that is 4 + 4 + 10 + 10 = 28. The loops below fill two slots per path and one
            // per port for each BandNum value.
            int myModelsLength = 4; //T11 T12 T21 T22

            for (int i = 1; i <= NPorts; i++)
            {
                myModelsLength += 2;
            }
            numPaths = 0;
            for (int i = 2; i <= NPorts; i++)
            {
                numPaths += (i - 1);
            }
            myModelsLength += numPaths * 10;
            myModelsLength += NPorts * 5;

            m_calStandardModel = new CalStandardModel[myModelsLength];

            int myModelsIndex = 0;
            // All four thru models use CalStandard.Thru. Of these, this class reads only T12, for
            // its LENGTH and complex-thru data.
            m_calStandardModel[myModelsIndex] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T11", m_calStandardModel[myModelsIndex]);
            myModelsIndex++;
            m_calStandardModel[myModelsIndex] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T12", m_calStandardModel[myModelsIndex]);
            myModelsIndex++;
            m_calStandardModel[myModelsIndex] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T21", m_calStandardModel[myModelsIndex]);
            myModelsIndex++;
            m_calStandardModel[myModelsIndex] = factory.orderCalDevice(CalStandard.Thru, NPoints);
            ModelHashTable.Add("T22", m_calStandardModel[myModelsIndex]);
            myModelsIndex++;

            for (int i = 1; i <= NPorts; i++)
            {
                m_calStandardModel[myModelsIndex] = factory.orderCalDevice(CalStandard.Open, NPoints);
                ModelHashTable.Add("O" + i.ToString(), m_calStandardModel[myModelsIndex]);
                myModelsIndex++;
                m_calStandardModel[myModelsIndex] = factory.orderCalDevice(CalStandard.Short, NPoints);
                ModelHashTable.Add("S" + i.ToString(), m_calStandardModel[myModelsIndex]);
                myModelsIndex++;
            }

            // Line models use the same Device<n>LinePath<jj><ii> names as the sData aliases, so
            // Setup's GetCalStandardModelParam(prefix, "LENGTH") resolves to these.
            for (int ii = 2; ii <= NPorts; ii++)
            {
                for (int jj = 1; jj <= ii - 1; jj++)
                {
                int i = 0;
                foreach (MTEnum.BandNum band in Enum.GetValues(typeof(MTEnum.BandNum)))
                {
                    i++;
                    m_calStandardModel[myModelsIndex] = factory.orderCalDevice(CalStandard.Line, NPoints);
                    ModelHashTable.Add("Device" + i.ToString() + "LinePath" + jj.ToString() + ii.ToString(), m_calStandardModel[myModelsIndex]);
                    myModelsIndex++;

                    i++;
                    m_calStandardModel[myModelsIndex] = factory.orderCalDevice(CalStandard.Line, NPoints);
                    ModelHashTable.Add("Device" + i.ToString() + "LinePath" + jj.ToString() + ii.ToString(), m_calStandardModel[myModelsIndex]);
                    myModelsIndex++;
                }
                }
            }

            for (int ii = 1; ii <= NPorts; ii++)
            {
                int i = 0;
                foreach (MTEnum.BandNum band in Enum.GetValues(typeof(MTEnum.BandNum)))
                {
                    i++;
                    i++;
                // Match models are Load_Fixed standards. ALRM_1 later writes fitted SLX, LINEIMP
                // and LINEL parameters into them.
                m_calStandardModel[myModelsIndex] = factory.orderCalDevice(CalStandard.Load_Fixed, NPoints);
                ModelHashTable.Add("Device" + i.ToString() + "MatchPort" + ii.ToString(), m_calStandardModel[myModelsIndex]);
                myModelsIndex++;
                }
            }
        }

        /// <summary>
        /// Copies the measured isolation arrays X21 and X12 into the EXyx and EXxy slots for every
        /// point, narrowing them to single precision. It runs after the band loop, so isolation is
        /// never split by band.
        /// </summary>
        protected void PerformIsolation()
        {
            DoubleComplexVector myX21 = (DoubleComplexVector)DataOut("X21");
            DoubleComplexVector myX12 = (DoubleComplexVector)DataOut("X12");

            for (int k = 0; k < NPoints; k++)
            {
                OCX[EXyx][k] = new FloatComplex(myX21[k].Real, myX21[k].Imag);
                OCX[EXxy][k] = new FloatComplex(myX12[k].Real, myX12[k].Imag);
            }
    }

        /// <summary>
        /// Runs the whole calibration. It reads the passivity option, then, for a full two-port
        /// model, finds each band's point range from the breakpoint frequencies. Each band is
        /// loaded with Setup_12TCal_Multiband_LRX and solved with its own method, overwriting only
        /// its own points in OCX; isolation and copyOCXtoMT follow. isPerformingLRXTRXMTRLCal is
        /// true throughout and is reset in finally, even when the calibration throws.
        /// </summary>
        public override void PerformCal()
        {
            isPerformingLRXTRXMTRLCal = true;
            try
            {
                try
                {
                    ILRXSubSetCollection lrxSubSets = ChannelAccessPoint.TrCalibrator.GetLRXTRXSubSet();
                    myCalNum = MTEnum.CalNum.TX_CalNum;
                    // Adjusts the working frequencies before any band range is computed; the
                    // solvers read FreqAdj and m_Freq.
                    AdjustFreqNowForLRX();
                    // TRX reads the option from TRXParams, and any other method casts LRXParams to
                    // ITRXCal. A failed cast throws and is rethrown below as a CalException.
                    if (ChannelAccessPoint.TrCalibrator.CalMethod == MTEnum.CalMethod.TRX)
                    {
                        LRXEnforcedPassivity = ChannelAccessPoint.TrCalibrator.TRXParams.ReflectComponent.EnforcedPassivity;
                    }
                    else
                    {
                        LRXEnforcedPassivity = ((ITRXCal)ChannelAccessPoint.TrCalibrator.LRXParams).ReflectComponent.EnforcedPassivity;
                    }

                    // Any other error model skips the solving but still reaches copyOCXtoMT; the
                    // ErrorModel setter already throws for other models.
                    if (ErrorModel == MTEnum.CalType.Full_2_Port)
                    {
                        myCalNum = MTEnum.CalNum.TX_CalNum;
                        ITRXSubSet subSet = ((ILineRelfectCalSubSetCollection)lrxSubSets)[myCalNum];
                        int numBands = subSet.NumBands;
                        // Clearing this flag makes the first band set up in this run the reference
                        // for effLength.
                        foundFirstLRXBand = false;
                        int start = 0;
                        int stop = NPoints - 1;
                        // A single band spans the whole sweep, from 0 to NPoints - 1, with no
                        // point-count check.
                        if (numBands == 1)
                        {
                            Setup_12TCal_Multiband_LRX(MTEnum.BandNum.Band1);
                            switch (subSet.GetBandCalMethods(MTEnum.BandNum.Band1))
                            {
                                case MTEnum.CalMethod.LRL:
                                    Perform_12TCal_Multiband_LRL(start, stop);
                                    break;
                                case MTEnum.CalMethod.LRM:
                                    Perform_12TCal_Multiband_LRM(start, stop);
                                    break;
                                // ALRM runs its two steps back to back here: the first fits and
                                // stores the match parameters, and the second builds the terms
                                // from them.
                                case MTEnum.CalMethod.ALRM:
                                    Perform_12TCal_Multiband_ALRM_1(start, stop);
                                    Perform_12TCal_Multiband_ALRM_2(start, stop);
                                    break;
                            }
                            PerformIsolation();
                        }
                        else
                        {
                            // Walks the bands by enum value while that value stays below numBands.
                            // The first band is bounded only above, the last band only below, and
                            // middle bands on both sides.
                            for (MTEnum.BandNum band = MTEnum.BandNum.Band1; (int)band < numBands; band++)
                            {
                                int pointsInBand = 0;
                                bool bandHasPoints = false;
                                if (band == MTEnum.BandNum.Band1)
                                {
                                    start = 0;
                                    // The breakpoint stored under the next band's key is this
                                    // band's upper edge. stop is one slot below the index
                                    // findFreqIndex returns for it.
                                    double highFreq = subSet.GetBreakpointFrequency(HelperClass.GetLRXBandBreakpointKey(band + 1));
                                    stop = findFreqIndex(highFreq) - 1;
                                    // Counts points below the upper edge so an empty band is
                                    // skipped. For example, with a breakpoint of 10e9 and a sweep
                                    // starting at 12e9, no point qualifies and band 1 is not
                                    // solved.
                                    for (int i = 0; i < NPoints; i++)
                                    {
                                        if (m_Freq[i] < highFreq)
                                        {
                                            pointsInBand++;
                                            bandHasPoints = true;
                                        }
                                    }
                                }
                                else if ((int)band == numBands - 1)
                                {
                                    // The last band runs from its own breakpoint to the end of the
                                    // sweep, and a point equal to the breakpoint belongs to it.
                                    double lowFreq = subSet.GetBreakpointFrequency(HelperClass.GetLRXBandBreakpointKey(band));
                                    start = findFreqIndex(lowFreq);
                                    stop = NPoints - 1;
                                    for (int i = 0; i < NPoints; i++)
                                    {
                                        if (lowFreq <= m_Freq[i])
                                        {
                                            pointsInBand++;
                                            bandHasPoints = true;
                                        }
                                    }
                                }
                                else
                                {
                                    // Middle bands cover lowFreq <= f < highFreq, so a point
                                    // exactly on a breakpoint goes to the higher band.
                                    double lowFreq = subSet.GetBreakpointFrequency(HelperClass.GetLRXBandBreakpointKey(band));
                                    start = findFreqIndex(lowFreq);
                                    double highFreq = subSet.GetBreakpointFrequency(HelperClass.GetLRXBandBreakpointKey(band + 1));
                                    stop = findFreqIndex(highFreq) - 1;
                                    for (int i = 0; i < NPoints; i++)
                                    {
                                        if (lowFreq <= m_Freq[i] && m_Freq[i] < highFreq)
                                        {
                                            pointsInBand++;
                                            bandHasPoints = true;
                                        }
                                    }
                                }

                                // Setup and the solver run only for bands that have points, so
                                // FirstLRXBand and ll come from the first non-empty band.
                                if (bandHasPoints && pointsInBand > 0)
                                {
                                    Setup_12TCal_Multiband_LRX(band);
                                    switch (subSet.GetBandCalMethods(band))
                                    {
                                        case MTEnum.CalMethod.LRL:
                                            Perform_12TCal_Multiband_LRL(start, stop);
                                            break;
                                        case MTEnum.CalMethod.LRM:
                                            Perform_12TCal_Multiband_LRM(start, stop);
                                            break;
                                        case MTEnum.CalMethod.ALRM:
                                            Perform_12TCal_Multiband_ALRM_1(start, stop);
                                            Perform_12TCal_Multiband_ALRM_2(start, stop);
                                            break;
                                    }
                                }
                            }
                            // Isolation is copied once after all bands, from the X21 and X12
                            // arrays fetched by name.
                            PerformIsolation();
                        }
                    }
                    // Publishes the assembled OCX terms. PerformCal_Part_1 leaves out this step,
                    // so split runs publish only in Part_2.
                    copyOCXtoMT();
                }
                catch (CalException)
                {
                    throw;
                }
                catch (Exception e)
                {
                    throw new CalException("Exception occurred in PerformCal of CalLRX: " + e.Message);
                }
            }
            finally
            {
                isPerformingLRXTRXMTRLCal = false;
            }
        }

        /// <summary>
        /// First half of a split run. It uses the same band walk as PerformCal, but ALRM bands run
        /// only the match-fitting step and nothing is published. It does not read the passivity
        /// option, so LRL and LRM use whatever LRXEnforcedPassivity holds from an earlier
        /// PerformCal, or false if none has run.
        /// </summary>
        public override void PerformCal_Part_1()
        {
            isPerformingLRXTRXMTRLCal = true;
            try
            {
                try
                {
                    ILRXSubSetCollection lrxSubSets = ChannelAccessPoint.TrCalibrator.GetLRXTRXSubSet();
                    myCalNum = MTEnum.CalNum.TX_CalNum;
                    AdjustFreqNowForLRX();

                    if (ErrorModel == MTEnum.CalType.Full_2_Port)
                    {
                        myCalNum = MTEnum.CalNum.TX_CalNum;
                        ITRXSubSet subSet = ((ILineRelfectCalSubSetCollection)lrxSubSets)[myCalNum];
                        int numBands = subSet.NumBands;
                        foundFirstLRXBand = false;
                        int start = 0;
                        int stop = NPoints - 1;
                        if (numBands == 1)
                        {
                            Setup_12TCal_Multiband_LRX(MTEnum.BandNum.Band1);
                            switch (subSet.GetBandCalMethods(MTEnum.BandNum.Band1))
                            {
                                case MTEnum.CalMethod.LRL:
                                    Perform_12TCal_Multiband_LRL(start, stop);
                                    break;
                                case MTEnum.CalMethod.LRM:
                                    Perform_12TCal_Multiband_LRM(start, stop);
                                    break;
                                // Only the fitting step runs here; the SLX, LINEIMP and LINEL
                                // values it stores are what PerformCal_Part_2 consumes.
                                case MTEnum.CalMethod.ALRM:
                                    Perform_12TCal_Multiband_ALRM_1(start, stop);
                                    break;
                            }
                            PerformIsolation();
                        }
                        else
                        {
                            for (MTEnum.BandNum band = MTEnum.BandNum.Band1; (int)band < numBands; band++)
                            {
                                int pointsInBand = 0;
                                bool bandHasPoints = false;
                                if (band == MTEnum.BandNum.Band1)
                                {
                                    start = 0;
                                    double highFreq = subSet.GetBreakpointFrequency(HelperClass.GetLRXBandBreakpointKey(band + 1));
                                    stop = findFreqIndex(highFreq) - 1;
                                    for (int i = 0; i < NPoints; i++)
                                    {
                                        if (m_Freq[i] < highFreq)
                                        {
                                            pointsInBand++;
                                            bandHasPoints = true;
                                        }
                                    }
                                }
                                else if ((int)band == numBands - 1)
                                {
                                    double lowFreq = subSet.GetBreakpointFrequency(HelperClass.GetLRXBandBreakpointKey(band));
                                    start = findFreqIndex(lowFreq);
                                    stop = NPoints - 1;
                                    for (int i = 0; i < NPoints; i++)
                                    {
                                        if (lowFreq <= m_Freq[i])
                                        {
                                            pointsInBand++;
                                            bandHasPoints = true;
                                        }
                                    }
                                }
                                else
                                {
                                    double lowFreq = subSet.GetBreakpointFrequency(HelperClass.GetLRXBandBreakpointKey(band));
                                    start = findFreqIndex(lowFreq);
                                    double highFreq = subSet.GetBreakpointFrequency(HelperClass.GetLRXBandBreakpointKey(band + 1));
                                    stop = findFreqIndex(highFreq) - 1;
                                    for (int i = 0; i < NPoints; i++)
                                    {
                                        if (lowFreq <= m_Freq[i] && m_Freq[i] < highFreq)
                                        {
                                            pointsInBand++;
                                            bandHasPoints = true;
                                        }
                                    }
                                }

                                if (bandHasPoints && pointsInBand > 0)
                                {
                                    Setup_12TCal_Multiband_LRX(band);
                                    switch (subSet.GetBandCalMethods(band))
                                    {
                                        case MTEnum.CalMethod.LRL:
                                            Perform_12TCal_Multiband_LRL(start, stop);
                                            break;
                                        case MTEnum.CalMethod.LRM:
                                            Perform_12TCal_Multiband_LRM(start, stop);
                                            break;
                                        case MTEnum.CalMethod.ALRM:
                                            Perform_12TCal_Multiband_ALRM_1(start, stop);
                                            break;
                                    }
                                }
                            }
                            PerformIsolation();
                        }
                    }
                }
                catch (CalException)
                {
                    throw;
                }
                catch (Exception e)
                {
                    throw new CalException("Exception occurred in PerformCal_Part_1 of CalLRX: " + e.Message);
                }
            }
            finally
            {
                isPerformingLRXTRXMTRLCal = false;
            }
        }

        /// <summary>
        /// Second half of a split run. It repeats the band walk and Setup but solves only ALRM
        /// bands, reading the Part_1 match fit from the model parameters. LRL and LRM bands keep
        /// the OCX values Part_1 wrote; isolation is copied again and the terms are published.
        /// </summary>
        public override void PerformCal_Part_2()
        {
            isPerformingLRXTRXMTRLCal = true;
            try
            {
                try
                {
                    ILRXSubSetCollection lrxSubSets = ChannelAccessPoint.TrCalibrator.GetLRXTRXSubSet();
                    myCalNum = MTEnum.CalNum.TX_CalNum;
                    // Band ranges are recomputed here rather than kept from Part_1, so both parts
                    // get the same ranges only if the frequencies and breakpoints are unchanged in
                    // between.
                    AdjustFreqNowForLRX();

                    if (ErrorModel == MTEnum.CalType.Full_2_Port)
                    {
                        myCalNum = MTEnum.CalNum.TX_CalNum;
                        ITRXSubSet subSet = ((ILineRelfectCalSubSetCollection)lrxSubSets)[myCalNum];
                        int numBands = subSet.NumBands;
                        // Reset again so effLength is measured from the first band of this pass.
                        foundFirstLRXBand = false;
                        int start = 0;
                        int stop = NPoints - 1;
                        if (numBands == 1)
                        {
                            Setup_12TCal_Multiband_LRX(MTEnum.BandNum.Band1);
                            // In a single-band run only ALRM is solved here; an LRL or LRM band
                            // keeps the terms Part_1 wrote.
                            switch (subSet.GetBandCalMethods(MTEnum.BandNum.Band1))
                            {
                                case MTEnum.CalMethod.ALRM:
                                    Perform_12TCal_Multiband_ALRM_2(start, stop);
                                    break;
                            }
                            PerformIsolation();
                        }
                        else
                        {
                            for (MTEnum.BandNum band = MTEnum.BandNum.Band1; (int)band < numBands; band++)
                            {
                                int pointsInBand = 0;
                                bool bandHasPoints = false;
                                if (band == MTEnum.BandNum.Band1)
                                {
                                    start = 0;
                                    double highFreq = subSet.GetBreakpointFrequency(HelperClass.GetLRXBandBreakpointKey(band + 1));
                                    stop = findFreqIndex(highFreq) - 1;
                                    for (int i = 0; i < NPoints; i++)
                                    {
                                        if (m_Freq[i] < highFreq)
                                        {
                                            pointsInBand++;
                                            bandHasPoints = true;
                                        }
                                    }
                                }
                                else if ((int)band == numBands - 1)
                                {
                                    double lowFreq = subSet.GetBreakpointFrequency(HelperClass.GetLRXBandBreakpointKey(band));
                                    start = findFreqIndex(lowFreq);
                                    stop = NPoints - 1;
                                    for (int i = 0; i < NPoints; i++)
                                    {
                                        if (lowFreq <= m_Freq[i])
                                        {
                                            pointsInBand++;
                                            bandHasPoints = true;
                                        }
                                    }
                                }
                                else
                                {
                                    double lowFreq = subSet.GetBreakpointFrequency(HelperClass.GetLRXBandBreakpointKey(band));
                                    start = findFreqIndex(lowFreq);
                                    double highFreq = subSet.GetBreakpointFrequency(HelperClass.GetLRXBandBreakpointKey(band + 1));
                                    stop = findFreqIndex(highFreq) - 1;
                                    for (int i = 0; i < NPoints; i++)
                                    {
                                        if (lowFreq <= m_Freq[i] && m_Freq[i] < highFreq)
                                        {
                                            pointsInBand++;
                                            bandHasPoints = true;
                                        }
                                    }
                                }

                                if (bandHasPoints && pointsInBand > 0)
                                {
                                    Setup_12TCal_Multiband_LRX(band);
                                    switch (subSet.GetBandCalMethods(band))
                                    {
                                        case MTEnum.CalMethod.ALRM:
                                            Perform_12TCal_Multiband_ALRM_2(start, stop);
                                            break;
                                    }
                                }
                            }
                            PerformIsolation();
                        }
                    }
                    copyOCXtoMT();
                }
                catch (CalException)
                {
                    throw;
                }
                catch (Exception e)
                {
                    throw new CalException("Exception occurred in PerformCal_Part_2 of CalLRX: " + e.Message);
                }
            }
            finally
            {
                isPerformingLRXTRXMTRLCal = false;
            }
        }

        /// <summary>
        /// Loads the static state for one band on the xxport/yyport path. It reads the open, short
        /// and isolation slot indices, plus the first line's six slots, LENGTH and model. Depending
        /// on the band's method, it then reads the second line (LRL), the match slots and models
        /// (LRM), or the match slots and the fitted port (ALRM). It also records the reflect type,
        /// fixes ll on the first band of a pass and sets effLength. Every Perform_12TCal_Multiband_
        /// method reads these fields, so Setup must run for the same band just before it.
        /// </summary>
        protected virtual void Setup_12TCal_Multiband_LRX(MTEnum.BandNum band)
        {
            try
            {
                ILRXSubSetCollection lrxSubSets = ChannelAccessPoint.TrCalibrator.GetLRXTRXSubSet();
                // With xxport 1 and yyport 2 from initCommon, the keys become O1_base, S2_base,
                // X21_base and so on.
                strPathPort_x = xxport.ToString();
                strPathPort_y = yyport.ToString();
                O1 = int.Parse(m_aliasTable["O" + strPathPort_x + "_base"]);
                O2 = int.Parse(m_aliasTable["O" + strPathPort_y + "_base"]);
                S1 = int.Parse(m_aliasTable["S" + strPathPort_x + "_base"]);
                S2 = int.Parse(m_aliasTable["S" + strPathPort_y + "_base"]);
                X21 = int.Parse(m_aliasTable["X" + strPathPort_y + strPathPort_x + "_base"]);
                X12 = int.Parse(m_aliasTable["X" + strPathPort_x + strPathPort_y + "_base"]);

                // The band's two devices are consecutive: a band that converts to 1 uses indices 1
                // and 2, and one that converts to 3 uses 5 and 6.
                MTEnum.LRXDevicesNum firstDevice = HelperClass.GetFirstDeviceBasedOnBandNum(band);
                MTEnum.LRXDevicesNum secondDevice = firstDevice + 1;
                int firstDeviceIndex = HelperClass.ConvertBandNumToIntVal(band) * 2 - 1;
                int secondDeviceIndex = firstDeviceIndex + 1;

                strBandXLine = "Device" + firstDeviceIndex.ToString() + "Line";
                // The base parsed from the alias is the first slot of the device; the six
                // post-increments assign base through base + 5.
                int index = int.Parse(m_aliasTable[strBandXLine + "Path" + strPathPort_x + strPathPort_y + "_base"]);
                Line1_11 = index++;
                Line1_12 = index++;
                Line1_21 = index++;
                Line1_22 = index++;
                Line1_A1B1 = index++;
                Line1_A2B2 = index++;
                // Line models were registered without the _11 suffix, so the bare prefix finds
                // both the LENGTH parameter and the model.
                ll1 = GetCalStandardModelParam(strBandXLine + "Path" + strPathPort_x + strPathPort_y, "LENGTH");
                GLLine = base.GetCalStandardModel(strBandXLine + "Path" + strPathPort_x + strPathPort_y);

                ITRXSubSet subSet = ((ILineRelfectCalSubSetCollection)lrxSubSets)[myCalNum];
                // Only the second device differs by method: a second line for LRL, and a match
                // standard for LRM and ALRM.
                switch (subSet.GetBandCalMethods(band))
                {
                    case MTEnum.CalMethod.LRL:
                        strBandYLine = "Device" + secondDeviceIndex.ToString() + "Line";
                        index = int.Parse(m_aliasTable[strBandYLine + "Path" + strPathPort_x + strPathPort_y + "_base"]);
                        Line2_11 = index++;
                        Line2_12 = index++;
                        Line2_21 = index++;
                        Line2_22 = index++;
                        Line2_A1B1 = index++;
                        Line2_A2B2 = index++;
                        ll2 = GetCalStandardModelParam(strBandYLine + "Path" + strPathPort_x + strPathPort_y, "LENGTH");
                        // LRL and LRM record the reflect type here. ALRM leaves localShort
                        // untouched because its solvers use the open for the root checks.
                        if (subSet.GetReflectionType(band) == MTEnum.LRXReflectionTypeUse.Short)
                        {
                            localShort = true;
                        }
                        else
                        {
                            localShort = false;
                        }
                        break;
                    case MTEnum.CalMethod.LRM:
                        strBandMatch = "Device" + secondDeviceIndex.ToString() + "Match";
                        Match1 = int.Parse(m_aliasTable[strBandMatch + "Port" + strPathPort_x + "_base"]);
                        Match2 = int.Parse(m_aliasTable[strBandMatch + "Port" + strPathPort_y + "_base"]);
                        // Match models for both ports; the LRM solver later shifts these vectors
                        // in place.
                        rm = (DoubleComplexVector)base.GetCalStandardModel(strBandMatch + "Port" + strPathPort_x);
                        xm = (DoubleComplexVector)base.GetCalStandardModel(strBandMatch + "Port" + strPathPort_y);
                        if (subSet.GetReflectionType(band) == MTEnum.LRXReflectionTypeUse.Short)
                        {
                            localShort = true;
                        }
                        else
                        {
                            localShort = false;
                        }
                        break;
                    case MTEnum.CalMethod.ALRM:
                        strBandMatch = "Device" + secondDeviceIndex.ToString() + "Match";
                        Match1 = int.Parse(m_aliasTable[strBandMatch + "Port" + strPathPort_x + "_base"]);
                        Match2 = int.Parse(m_aliasTable[strBandMatch + "Port" + strPathPort_y + "_base"]);
                        // The device's MatchUseInALRM option picks which port's match measurement
                        // ALRM fits; any value other than Port1 selects the y port.
                        myMatchPort = subSet.LRXDevice[secondDevice].MatchModel.MatchUseInALRM;
                        if (myMatchPort == MTEnum.LRXMatchType.Port1)
                        {
                            strMatchPort = "Port" + strPathPort_x;
                        }
                        else
                        {
                            strMatchPort = "Port" + strPathPort_y;
                        }
                        break;
                }

                // For example, if band 1's line length is 2.0 and band 2's is 5.0, band 1 gets
                // effLength 0 and band 2 gets 3.0.
                if (!foundFirstLRXBand)
                {
                    FirstLRXBand = band;
                    ll = ll1;
                    foundFirstLRXBand = true;
                }
                effLength = ll1 - ll;
            }
            catch (CalException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new CalException("Exception occurred in Setup_12TCal_Multiband_LRX of CalLRX: " + e.Message);
            }
        }

        /// <summary>
        /// Solves LRL for points start..stop of one band, using two lines and a reflect measured on
        /// both ports. After switch-term correction, a quadratic gives two candidate factors for
        /// the extra line length, and the one whose phase is nearest the phase expected from the
        /// length difference is kept. The port error boxes follow up to a sign, which the reflect
        /// model resolves. The twelve terms are then written into OCX, rotated either by effLength
        /// or by the band's line model.
        /// </summary>
        protected virtual void Perform_12TCal_Multiband_LRL(int start, int stop)
        {
            try
            {
                // Electrical delay of the length difference ll2 - ll1, used to predict the phase
                // the chosen root should show.
                double lineDelay = (ll2 - ll1) / Light_Speed;
                bool rotateToRefPlane;
                // MiddleOfLine rotates the terms by the band's effLength; otherwise they are
                // rotated by the band's first line model GLLine.
                if (RefPlane == MTEnum.LRXRefPlaneLocation.MiddleOfLine)
                {
                    rotateToRefPlane = true;
                }
                else
                {
                    rotateToRefPlane = false;
                }

                // zeros and ones build the complex vector of ones used by the correction
                // denominators.
                DoubleVector zeros = new DoubleVector(NPoints, 0.0);
                DoubleVector ones = new DoubleVector(NPoints, 1.0);

                // switch corrected line 1
                DoubleComplexVector s21A2B2 = (DoubleComplexVector)(sData[Line1_21] * sData[Line1_A2B2]);
                // Removes the switch terms A1B1 and A2B2 from the raw line data; for example, S11
                // becomes (S11 - S12 S21 A2B2) / (1 - S21 S12 A2B2 A1B1). With both switch terms
                // at zero the corrected values equal the raw ones.
                DoubleComplexVector s12A1B1 = (DoubleComplexVector)(sData[Line1_12] * sData[Line1_A1B1]);
                DoubleComplexVector oneVector = new DoubleComplexVector(ones, zeros);
                DoubleComplexVector denom = oneVector - (DoubleComplexVector)(sData[Line1_21] * sData[Line1_12] * sData[Line1_A2B2] * sData[Line1_A1B1]);
                DoubleComplexVector line1S11 = ((DoubleComplexVector)sData[Line1_11] - (DoubleComplexVector)sData[Line1_12] * s21A2B2) / denom;
                DoubleComplexVector line1S12 = ((DoubleComplexVector)sData[Line1_12] - (DoubleComplexVector)sData[Line1_11] * s12A1B1) / denom;
                DoubleComplexVector line1S21 = ((DoubleComplexVector)sData[Line1_21] - (DoubleComplexVector)sData[Line1_22] * s21A2B2) / denom;
                DoubleComplexVector line1S22 = ((DoubleComplexVector)sData[Line1_22] - (DoubleComplexVector)sData[Line1_21] * s12A1B1) / denom;

                // switch corrected line 2
                s21A2B2 = (DoubleComplexVector)(sData[Line2_21] * sData[Line2_A2B2]);
                s12A1B1 = (DoubleComplexVector)(sData[Line2_12] * sData[Line2_A1B1]);
                // The second line uses the same correction with its own switch terms.
                denom = oneVector - (DoubleComplexVector)(sData[Line2_21] * sData[Line2_12] * sData[Line2_A2B2] * sData[Line2_A1B1]);
                DoubleComplexVector line2S11 = ((DoubleComplexVector)sData[Line2_11] - (DoubleComplexVector)sData[Line2_12] * s21A2B2) / denom;
                DoubleComplexVector line2S12 = ((DoubleComplexVector)sData[Line2_12] - (DoubleComplexVector)sData[Line2_11] * s12A1B1) / denom;
                DoubleComplexVector line2S21 = ((DoubleComplexVector)sData[Line2_21] - (DoubleComplexVector)sData[Line2_22] * s21A2B2) / denom;
                DoubleComplexVector line2S22 = ((DoubleComplexVector)sData[Line2_22] - (DoubleComplexVector)sData[Line2_21] * s12A1B1) / denom;

                DoubleComplexVector phaseModel;
                DoubleVector betaModel;
                DoubleComplexVector reflect1, reflect2;
                DoubleComplex complexOne = new DoubleComplex(1.0, 0.0);
                // reflectCoef starts at 1 everywhere. Entries outside start..stop keep that value,
                // so its maximum magnitude is never below 1.
                DoubleComplexVector reflectCoef = new DoubleComplexVector(NPoints, complexOne);
                // The reflect data and phase model come from the short or the open on the x port;
                // both ports' reflect measurements enter the solution.
                if (localShort)
                {
                    phaseModel = (DoubleComplexVector)GetCalPhaseModel("S" + strPathPort_x, true);
                    betaModel = GetCalBetaModel("S" + strPathPort_x, true);
                    reflect1 = (DoubleComplexVector)sData[S1];
                    reflect2 = (DoubleComplexVector)sData[S2];
                }
                else
                {
                    phaseModel = (DoubleComplexVector)GetCalPhaseModel("O" + strPathPort_x, true);
                    betaModel = GetCalBetaModel("O" + strPathPort_x, true);
                    reflect1 = (DoubleComplexVector)sData[O1];
                    reflect2 = (DoubleComplexVector)sData[O2];
                }

                DoubleComplexMatrix roots = new DoubleComplexMatrix(NPoints, 2);
                DoubleComplexVector root = new DoubleComplexVector(NPoints);
                DoubleComplexMatrix propagation = new DoubleComplexMatrix(NPoints, 2);
                // Four distances: each root is compared directly and again after adding 2 pi.
                DoubleVector phaseDistance = new DoubleVector(4);
                DoubleVector expectedPhase = new DoubleVector(NPoints);
                DoubleComplex two = new DoubleComplex(2.0, 0.0);
                DoubleComplex four = new DoubleComplex(4.0, 0.0);
                DoubleComplexMatrix scaleMatrix = new DoubleComplexMatrix(2, 2);
                DoubleComplexMatrix matrixW = new DoubleComplexMatrix(2, 2);
                DoubleComplexMatrix matrixX = new DoubleComplexMatrix(2, 2);
                DoubleComplexMatrix matrixY = new DoubleComplexMatrix(2, 2);

                // with enforced passivity a first pass collects the reflect coefficients
                bool passivityPass = LRXEnforcedPassivity;

                // With passivity on, the loop runs one step past stop. Reaching stop + 1 ends the
                // collecting pass and restarts at start, and that same iteration already computes
                // the first point of the final pass.
                for (int point = start; point <= stop || passivityPass; point++)
                {
                    if (passivityPass && point == stop + 1)
                    {
                        point = start;
                        passivityPass = false;
                        // Divides every collected coefficient by the same factor so the largest
                        // magnitude becomes 1 while phases are kept; a maximum of 1.25 multiplies
                        // all of them by 0.8.
                        double maxReflect = NMathFunctions.MaxAbsValue(reflectCoef);
                        if (maxReflect > 1.0)
                        {
                            reflectCoef /= (DoubleComplex)maxReflect;
                        }
                    }

                    // Quadratic quadA x^2 + quadB x + quadC = 0 built from both lines' corrected
                    // S-parameters. Its roots are the two candidate transmission factors of the
                    // extra line length.
                    DoubleComplex quadA = line1S12[point] * line2S21[point];
                    DoubleComplex quadB = line2S22[point] * line2S11[point] - line2S21[point] * line2S12[point] + line1S11[point] * line1S22[point] - line1S21[point] * line1S12[point];
                    quadB = quadB - line2S22[point] * line1S11[point] - line1S22[point] * line2S11[point];
                    DoubleComplex quadC = line1S21[point] * line2S12[point];
                    roots[point, 0] = (-quadB + NMathFunctions.Sqrt(quadB * quadB - four * quadA * quadC)) / (two * quadA);
                    roots[point, 1] = (-quadB - NMathFunctions.Sqrt(quadB * quadB - four * quadA * quadC)) / (two * quadA);
                    // propagation = -ln(root), so its imaginary part is the root's phase with the
                    // sign reversed, in the range -pi to pi.
                    propagation[point, 0] = -NMathFunctions.Log(roots[point, 0]);
                    propagation[point, 1] = -NMathFunctions.Log(roots[point, 1]);

                    // choose the root closest to the expected line phase
                    expectedPhase[point] = lineDelay * 2.0 * Math.PI * FreqAdj[point] % (2 * Math.PI);
                    // expectedPhase is the length delay times 2 pi f, wrapped into 0 to 2 pi; a
                    // negative remainder, which occurs when ll2 < ll1, is raised by 2 pi. For
                    // example, a delay of 1e-11 at 1e10 gives 0.628 rad.
                    if (expectedPhase[point] < 0) expectedPhase[point] += 2 * Math.PI;
                    phaseDistance[0] = NMathFunctions.Abs(expectedPhase[point] - NMathFunctions.Imag(propagation[point, 0]));
                    phaseDistance[1] = NMathFunctions.Abs(expectedPhase[point] - NMathFunctions.Imag(propagation[point, 1]));
                    // Indices 2 and 3 compare against the phase plus 2 pi, so a phase of -0.38 can
                    // match an expected 5.90.
                    phaseDistance[2] = NMathFunctions.Abs(expectedPhase[point] - NMathFunctions.Imag(propagation[point, 0]) - 2 * Math.PI);
                    phaseDistance[3] = NMathFunctions.Abs(expectedPhase[point] - NMathFunctions.Imag(propagation[point, 1]) - 2 * Math.PI);
                    int closest = NMathFunctions.MinIndex(phaseDistance);
                    // closest % 2 maps indices 2 and 3 back to roots 0 and 1.
                    root[point] = roots[point, closest % 2];

                    // ratioA, errB and errE follow from the first line and the chosen root. numG,
                    // denH and ratioJ bring in the port-y reflect, and reflA and reflC bring in
                    // the port-x reflect.
                    DoubleComplex ratioA = (line2S11[point] - line1S11[point]) / (root[point] * line2S21[point] - line1S21[point]);
                    DoubleComplex errB = line1S11[point] - ratioA * line1S21[point];
                    DoubleComplex errE = -line1S12[point] + ratioA * line1S22[point];
                    DoubleComplex numG = ratioA * reflect2[point] + line1S12[point] - ratioA * line1S22[point];
                    DoubleComplex denH = reflect2[point] - line1S22[point] + line1S12[point] * (line2S22[point] - line1S22[point]) / (root[point] * line2S12[point] - line1S12[point]);
                    DoubleComplex ratioI = numG / denH;
                    DoubleComplex ratioJ = (line2S22[point] - line1S22[point]) / (root[point] * line2S12[point] - line1S12[point]);
                    DoubleComplex reflA = ratioI * (-line1S21[point] + (-reflect1[point] + line1S11[point]) * ratioJ);
                    DoubleComplex reflC = reflect1[point] - line1S11[point] + ratioA * line1S21[point];
                    // The square root leaves the sign open; the phase check below settles it.
                    DoubleComplex reflScale = NMathFunctions.Sqrt(-reflC / reflA);

                    // resolve the sign from the reflect standard phase
                    DoubleComplex gamma = new DoubleComplex(0.0, betaModel[point]);
                    DoubleComplex phaseCheck;
                    // The model phase is moved by exp(-j beta ll1) and negated for a short. With
                    // the correct sign the product lies within 90 degrees of zero; an argument of
                    // 2.5 rad, for example, flips reflScale.
                    if (localShort)
                    {
                        phaseCheck = -phaseModel[point] * NMathFunctions.Exp(-gamma * ll1) * reflScale;
                    }
                    else
                    {
                        phaseCheck = phaseModel[point] * NMathFunctions.Exp(-gamma * ll1) * reflScale;
                    }
                    if (Math.Abs(NMathFunctions.Arg(phaseCheck)) > Math.PI / 2)
                    {
                        reflScale = -reflScale;
                    }

                    // The collecting pass stores only the coefficient and writes no terms.
                    if (passivityPass)
                    {
                        reflectCoef[point] = reflScale;
                    }
                    else
                    {
                        DoubleComplex scaleF;
                        if (LRXEnforcedPassivity)
                        {
                            // With passivity on, the normalized coefficient replaces reflScale and
                            // scaleMatrix[0,0] carries the ratio between them. Without passivity,
                            // the scale is reflScale and that entry is 1.
                            scaleF = reflectCoef[point] * ratioI;
                        }
                        else
                        {
                            scaleF = reflScale * ratioI;
                        }
                        DoubleComplex scaleZ = ratioJ * scaleF;
                        DoubleComplex errD = -scaleF * line1S21[point] + scaleZ * line1S11[point];
                        DoubleComplex errC = scaleF * line1S22[point] - scaleZ * line1S12[point];
                        if (LRXEnforcedPassivity)
                        {
                            scaleMatrix[0, 0] = reflectCoef[point] / reflScale;
                        }
                        else
                        {
                            scaleMatrix[0, 0] = (DoubleComplex)1.0;
                        }
                        scaleMatrix[1, 1] = scaleF;
                        // scaleMatrix, matrixX, matrixW and matrixY have only their diagonals set,
                        // fresh for each point; their off-diagonal entries stay as constructed.
                        matrixX[0, 0] = errD;
                        matrixX[1, 1] = errE;
                        matrixW[0, 0] = scaleZ;
                        matrixW[1, 1] = ratioA;
                        matrixY[0, 0] = errB;
                        matrixY[1, 1] = errC;
                        // errorBoxC = W S^-1 and errorBoxA = S^-1 Y. errorBoxB = C (S^-1)^-1 A -
                        // X, where inverting the inverse restores the scale matrix.
                        DoubleComplexMatrix scaleInverse = myMatrixInverse(scaleMatrix);
                        DoubleComplexMatrix errorBoxC = NMathFunctions.Product(matrixW, scaleInverse);
                        DoubleComplexMatrix errorBoxA = NMathFunctions.Product(scaleInverse, matrixY);
                        DoubleComplexMatrix scaleRestored = myMatrixInverse(scaleInverse);
                        DoubleComplexMatrix errorBoxB = NMathFunctions.Product(errorBoxC, scaleRestored);
                        errorBoxB = NMathFunctions.Product(errorBoxB, errorBoxA);
                        errorBoxB -= matrixX;

                        DoubleComplex expLine, exp2Line, expNeg2Line;
                        // The same rotation block appears in LRM and ALRM_2. Below 1e-7 the
                        // effective length counts as zero and all three factors are 1, which is
                        // always the case for the first band.
                        if (rotateToRefPlane)
                        {
                            if (Math.Abs(effLength) < 1e-7f)
                            {
                                expLine = (DoubleComplex)1.0;
                                exp2Line = (DoubleComplex)1.0;
                                expNeg2Line = (DoubleComplex)1.0;
                            }
                            else
                            {
                                DoubleComplex lineGamma = (DoubleComplex)RotationLineModel(effLength, FreqAdj[point]);
                                expLine = NMathFunctions.Exp(lineGamma);
                                exp2Line = NMathFunctions.Exp(2.0 * lineGamma);
                                expNeg2Line = NMathFunctions.Exp(-2.0 * lineGamma);
                            }
                        }
                        else
                        {
                            // Without reference-plane rotation, the band's own first line model
                            // supplies the exponent.
                            DoubleComplex lineGamma = (DoubleComplex)GLLine[point];
                            expLine = NMathFunctions.Exp(lineGamma);
                            exp2Line = NMathFunctions.Exp(2.0 * lineGamma);
                            expNeg2Line = NMathFunctions.Exp(-2.0 * lineGamma);
                        }

                        // Directivities come straight from the error box diagonals. Source match
                        // and tracking each get one factor of expLine.
                        OCX[EDx][point] = new FloatComplex(errorBoxA[0, 0].Real, errorBoxA[0, 0].Imag);
                        OCX[EDy][point] = new FloatComplex(errorBoxA[1, 1].Real, errorBoxA[1, 1].Imag);
                        DoubleComplex term = errorBoxC[0, 0] * expLine;
                        OCX[EPxS][point] = new FloatComplex(term.Real, term.Imag);
                        term = errorBoxC[1, 1] * expLine;
                        OCX[EPyS][point] = new FloatComplex(term.Real, term.Imag);
                        // Tracking combines the inverse scale diagonal with errorBoxB.
                        term = scaleInverse[0, 0] * errorBoxB[0, 0] * expLine;
                        OCX[ETxx][point] = new FloatComplex(term.Real, term.Imag);
                        term = scaleInverse[1, 1] * errorBoxB[1, 1] * expLine;
                        OCX[ETyy][point] = new FloatComplex(term.Real, term.Imag);
                        // Load match from the raw line reflection: (S11 - ED) / (ET + (S11 - ED)
                        // ES), times exp2Line. The bracketed parts are evaluated on sData and OCX
                        // before the cast to DoubleComplex.
                        term = exp2Line * (DoubleComplex)(sData[Line1_11][point] - OCX[EDx][point]) / (DoubleComplex)(OCX[ETxx][point] + (sData[Line1_11][point] - OCX[EDx][point]) * OCX[EPxS][point]);
                        OCX[EPyL][point] = new FloatComplex(term.Real, term.Imag);
                        term = exp2Line * (DoubleComplex)(sData[Line1_22][point] - OCX[EDy][point]) / (DoubleComplex)(OCX[ETyy][point] + (sData[Line1_22][point] - OCX[EDy][point]) * OCX[EPyS][point]);
                        OCX[EPxL][point] = new FloatComplex(term.Real, term.Imag);
                        // Transmission is S21 x (1 - ES EL expNeg2Line) x expLine. Its inputs are
                        // the terms written just above, so these assignments must keep this order.
                        term = expLine * (DoubleComplex)sData[Line1_21][point] * (oneVector[point] - (DoubleComplex)(OCX[EPxS][point] * OCX[EPyL][point]) * expNeg2Line);
                        OCX[ETyx][point] = new FloatComplex(term.Real, term.Imag);
                        term = expLine * (DoubleComplex)sData[Line1_12][point] * (oneVector[point] - (DoubleComplex)(OCX[EPxL][point] * OCX[EPyS][point]) * expNeg2Line);
                        OCX[ETxy][point] = new FloatComplex(term.Real, term.Imag);
                    }
                }
            }
            catch (CalException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new CalException("Exception occurred in Perform_12TCal_Multiband_LRL of CalLRX: " + e.Message);
            }
        }

        /// <summary>
        /// Solves LRM for one band, using one line, a reflect on both ports and a match on both
        /// ports. The line is turned into a transfer matrix. A quadratic in the reflect
        /// coefficient, with its root chosen by the reflect model phase, and a 3x3 system solved by
        /// Cramer's rule give the x error box with its first entry fixed at 1. The y box is the
        /// inverse line matrix times the x box, and both become twelve terms as in the LRL solver.
        /// </summary>
        protected virtual void Perform_12TCal_Multiband_LRM(int start, int stop)
        {
            try
            {
                bool rotateToRefPlane;
                if (RefPlane == MTEnum.LRXRefPlaneLocation.MiddleOfLine)
                {
                    rotateToRefPlane = true;
                }
                else
                {
                    rotateToRefPlane = false;
                }

                DoubleVector zeros = new DoubleVector(NPoints, 0.0);
                DoubleVector ones = new DoubleVector(NPoints, 1.0);
                // matchReflect receives the shifted x-side match model for each point and feeds
                // the linear system.
                DoubleComplexVector matchReflect = new DoubleComplexVector(zeros, zeros);

                // switch corrected line
                DoubleComplexVector s21A2B2 = (DoubleComplexVector)(sData[Line1_21] * sData[Line1_A2B2]);
                DoubleComplexVector s12A1B1 = (DoubleComplexVector)(sData[Line1_12] * sData[Line1_A1B1]);
                DoubleComplexVector oneVector = new DoubleComplexVector(ones, zeros);
                DoubleComplexVector denom = oneVector - (DoubleComplexVector)(sData[Line1_21] * sData[Line1_12] * sData[Line1_A2B2] * sData[Line1_A1B1]);
                DoubleComplexVector line1S11 = ((DoubleComplexVector)sData[Line1_11] - (DoubleComplexVector)sData[Line1_12] * s21A2B2) / denom;
                DoubleComplexVector line1S12 = ((DoubleComplexVector)sData[Line1_12] - (DoubleComplexVector)sData[Line1_11] * s12A1B1) / denom;
                DoubleComplexVector line1S21 = ((DoubleComplexVector)sData[Line1_21] - (DoubleComplexVector)sData[Line1_22] * s21A2B2) / denom;
                DoubleComplexVector line1S22 = ((DoubleComplexVector)sData[Line1_22] - (DoubleComplexVector)sData[Line1_21] * s12A1B1) / denom;

                DoubleComplexVector phaseModel;
                DoubleVector betaModel;
                DoubleComplexVector reflect1, reflect2;
                DoubleComplex complexOne = new DoubleComplex(1.0, 0.0);
                DoubleComplexVector reflectCoef = new DoubleComplexVector(NPoints, complexOne);
                if (localShort)
                {
                    phaseModel = (DoubleComplexVector)GetCalPhaseModel("S" + strPathPort_x, true);
                    betaModel = GetCalBetaModel("S" + strPathPort_x, true);
                    reflect1 = (DoubleComplexVector)sData[S1];
                    reflect2 = (DoubleComplexVector)sData[S2];
                }
                else
                {
                    phaseModel = (DoubleComplexVector)GetCalPhaseModel("O" + strPathPort_x, true);
                    betaModel = GetCalBetaModel("O" + strPathPort_x, true);
                    reflect1 = (DoubleComplexVector)sData[O1];
                    reflect2 = (DoubleComplexVector)sData[O2];
                }

                DoubleComplexMatrix errorBoxX = new DoubleComplexMatrix(2, 2);
                DoubleComplexMatrix errorBoxY;
                DoubleComplexMatrix lineMatrix = new DoubleComplexMatrix(2, 2);
                DoubleComplexMatrix systemMatrix = new DoubleComplexMatrix(3, 3);
                DoubleComplexMatrix cramerMatrix = new DoubleComplexMatrix(3, 3);

                // with enforced passivity a first pass collects the reflect coefficients
                bool passivityPass = LRXEnforcedPassivity;
                DoubleComplex one = new DoubleComplex(1.0, 0.0);

                for (int point = start; point <= stop || passivityPass; point++)
                {
                    if (passivityPass && point == stop + 1)
                    {
                        point = start;
                        passivityPass = false;
                        double maxReflect = NMathFunctions.MaxAbsValue(reflectCoef);
                        if (maxReflect > 1.0)
                        {
                            reflectCoef /= (DoubleComplex)maxReflect;
                        }
                    }

                    // lineMatrix is the corrected line in transfer form, built from its
                    // S-parameters by dividing by S21.
                    lineMatrix[0, 1] = line1S12[point] - line1S11[point] * line1S22[point] / line1S21[point];
                    lineMatrix[0, 0] = line1S11[point] / line1S21[point];
                    lineMatrix[1, 1] = -line1S22[point] / line1S21[point];
                    lineMatrix[1, 0] = one / line1S21[point];
                    // mNum/mDen and rNum/rDen carry the y-port match and reflect measurements
                    // through lineMatrix, so they can be combined with the port-x measurements.
                    DoubleComplex mDen = lineMatrix[1, 1] + lineMatrix[1, 0] * (DoubleComplex)sData[Match2][point];
                    DoubleComplex mNum = lineMatrix[0, 1] + lineMatrix[0, 0] * (DoubleComplex)sData[Match2][point];
                    DoubleComplex rDen = lineMatrix[1, 1] + lineMatrix[1, 0] * reflect2[point];
                    DoubleComplex rNum = lineMatrix[0, 1] + lineMatrix[0, 0] * reflect2[point];
                    DoubleComplex measM = (DoubleComplex)sData[Match1][point];
                    DoubleComplex measR = reflect1[point];
                    DoubleComplex gamma = new DoubleComplex(0.0, betaModel[point]);
                    // lineShift moves the match models by exp(j beta ll1).
                    DoubleComplex lineShift = NMathFunctions.Exp(gamma * ll1);
                    // The shift is applied to rm and xm in place, so it must happen once per
                    // point: in the collecting pass when passivity is on, otherwise in the single
                    // pass. Applying it in both passes would shift the models twice.
                    if (passivityPass || !LRXEnforcedPassivity)
                    {
                        xm[point] = xm[point] * lineShift;
                        rm[point] = rm[point] * lineShift;
                    }
                    matchReflect[point] = xm[point];
                    DoubleComplex modelR = rm[point];
                    DoubleComplex modelX = xm[point];

                    // Coefficients of the quadratic in the reflect coefficient, combining the
                    // match and reflect measurements with the models modelR and modelX.
                    DoubleComplex quadA = mNum * rDen * modelR * modelX * measR - rNum * mDen * measR * modelR * modelX - mNum * rNum + mDen * rNum * measR + mDen * rNum * modelR * modelX * measM - mNum * rDen * modelR * modelX * measM - measM * measR * mDen * rDen + mNum * rDen * measM;
                    DoubleComplex quadB = mNum * rNum * modelR + mNum * rNum * modelX - measR * mNum * rDen * modelR - measR * mNum * rDen * modelX + measM * measR * mDen * rDen * modelR + measM * measR * mDen * rDen * modelX - mDen * rNum * measM * modelR - mDen * rNum * measM * modelX;
                    DoubleComplex quadC = measR * mDen * rNum * modelR * modelX - mNum * rNum * modelR * modelX - measR * mDen * rNum + measR * mNum * rDen + measM * mNum * rDen * modelR * modelX - measM * measR * mDen * rDen * modelR * modelX - mNum * rDen * measM + mDen * rNum * measM;
                    // The + root is taken first; the phase check below may replace it with the -
                    // root.
                    DoubleComplex reflCoef = (-quadB + NMathFunctions.Sqrt(quadB * quadB - 4.0 * quadA * quadC)) / (2.0 * quadA);

                    // resolve the root from the reflect standard phase
                    DoubleComplex phaseCheck;
                    if (localShort)
                    {
                        phaseCheck = -phaseModel[point] * NMathFunctions.Exp(-gamma * ll1) * reflCoef;
                    }
                    else
                    {
                        phaseCheck = phaseModel[point] * NMathFunctions.Exp(-gamma * ll1) * reflCoef;
                    }
                    // A product outside plus or minus 90 degrees means the other root fits the
                    // reflect model. The - root is then used without a second check.
                    if (Math.Abs(NMathFunctions.Arg(phaseCheck)) > Math.PI / 2)
                    {
                        reflCoef = (-quadB - NMathFunctions.Sqrt(quadB * quadB - 4.0 * quadA * quadC)) / (2.0 * quadA);
                    }

                    if (passivityPass)
                    {
                        reflectCoef[point] = reflCoef;
                    }
                    else
                    {
                        // In the final pass of a passivity run, the normalized coefficient stored
                        // earlier replaces the freshly solved one.
                        if (LRXEnforcedPassivity)
                        {
                            reflCoef = reflectCoef[point];
                        }

                        // Fixing errorBoxX[0,0] at 1 removes the free scale. The three other
                        // entries are the unknowns of systemMatrix, with one row each for the
                        // x-port reflect, the match and the y-port reflect.
                        errorBoxX[0, 0] = one;
                        systemMatrix[0, 0] = one;
                        systemMatrix[0, 1] = -reflect1[point] * reflCoef;
                        systemMatrix[0, 2] = -reflect1[point];
                        systemMatrix[1, 0] = mDen * matchReflect[point];
                        systemMatrix[1, 1] = -mNum;
                        systemMatrix[1, 2] = -mNum * matchReflect[point];
                        systemMatrix[2, 0] = rDen * reflCoef;
                        systemMatrix[2, 1] = -rNum;
                        systemMatrix[2, 2] = -rNum * reflCoef;
                        DoubleComplex systemDet = NMathFunctions.Determinant(systemMatrix);

                        // Cramer's rule: each cramerMatrix replaces one column of systemMatrix
                        // with the right-hand side (-reflCoef, -mDen, -rDen). Replacing column 0
                        // gives errorBoxX[0,1].
                        cramerMatrix[0, 0] = -reflCoef;
                        cramerMatrix[0, 1] = -reflect1[point] * reflCoef;
                        cramerMatrix[0, 2] = -reflect1[point];
                        cramerMatrix[1, 0] = -mDen;
                        cramerMatrix[1, 1] = -mNum;
                        cramerMatrix[1, 2] = -mNum * matchReflect[point];
                        cramerMatrix[2, 0] = -rDen;
                        cramerMatrix[2, 1] = -rNum;
                        cramerMatrix[2, 2] = -rNum * reflCoef;
                        errorBoxX[0, 1] = NMathFunctions.Determinant(cramerMatrix) / systemDet;

                        // Column 0 is restored and column 1 replaced, giving errorBoxX[1,0].
                        cramerMatrix[0, 0] = one;
                        cramerMatrix[1, 0] = mDen * matchReflect[point];
                        cramerMatrix[2, 0] = rDen * reflCoef;
                        cramerMatrix[0, 1] = -reflCoef;
                        cramerMatrix[1, 1] = -mDen;
                        cramerMatrix[2, 1] = -rDen;
                        errorBoxX[1, 0] = NMathFunctions.Determinant(cramerMatrix) / systemDet;

                        // Column 1 is restored and column 2 replaced, giving errorBoxX[1,1].
                        cramerMatrix[0, 1] = -reflect1[point] * reflCoef;
                        cramerMatrix[1, 1] = -mNum;
                        cramerMatrix[2, 1] = -rNum;
                        cramerMatrix[0, 2] = -reflCoef;
                        cramerMatrix[1, 2] = -mDen;
                        cramerMatrix[2, 2] = -rDen;
                        errorBoxX[1, 1] = NMathFunctions.Determinant(cramerMatrix) / systemDet;

                        DoubleComplex expLine, exp2Line, expNeg2Line;
                        if (rotateToRefPlane)
                        {
                            if (Math.Abs(effLength) < 1e-7f)
                            {
                                expLine = (DoubleComplex)1.0;
                                exp2Line = (DoubleComplex)1.0;
                                expNeg2Line = (DoubleComplex)1.0;
                            }
                            else
                            {
                                DoubleComplex lineGamma = (DoubleComplex)RotationLineModel(effLength, FreqAdj[point]);
                                expLine = NMathFunctions.Exp(lineGamma);
                                exp2Line = NMathFunctions.Exp(2.0 * lineGamma);
                                expNeg2Line = NMathFunctions.Exp(-2.0 * lineGamma);
                            }
                        }
                        else
                        {
                            DoubleComplex lineGamma = (DoubleComplex)GLLine[point];
                            expLine = NMathFunctions.Exp(lineGamma);
                            exp2Line = NMathFunctions.Exp(2.0 * lineGamma);
                            expNeg2Line = NMathFunctions.Exp(-2.0 * lineGamma);
                        }

                        // Port x terms from the transfer box: EDx = X01/X11, EPxS = -X10/X11 and
                        // ETxx = (X00 - X10 X01/X11)/X11, with the last two rotated by expLine.
                        DoubleComplex scaleX = one / errorBoxX[1, 1];
                        DoubleComplex detX = errorBoxX[0, 0] - errorBoxX[1, 0] * errorBoxX[0, 1] / errorBoxX[1, 1];
                        DoubleComplex term = errorBoxX[0, 1] / errorBoxX[1, 1];
                        OCX[EDx][point] = new FloatComplex(term.Real, term.Imag);
                        term = -errorBoxX[1, 0] / errorBoxX[1, 1];
                        term *= expLine;
                        OCX[EPxS][point] = new FloatComplex(term.Real, term.Imag);
                        term = scaleX * detX;
                        term *= expLine;
                        OCX[ETxx][point] = new FloatComplex(term.Real, term.Imag);

                        // Port y's box is the line's inverse applied to port x's box. Its terms
                        // divide by the entry at row 1, column 0.
                        errorBoxY = myMatrixInverse(lineMatrix);
                        errorBoxY = NMathFunctions.Product(errorBoxY, errorBoxX);
                        DoubleComplex scaleY = one / errorBoxY[1, 0];
                        DoubleComplex detY = errorBoxY[0, 1] - errorBoxY[0, 0] * errorBoxY[1, 1] / errorBoxY[1, 0];
                        term = errorBoxY[0, 0] / errorBoxY[1, 0];
                        OCX[EDy][point] = new FloatComplex(term.Real, term.Imag);
                        term = -errorBoxY[1, 1] / errorBoxY[1, 0];
                        term *= expLine;
                        OCX[EPyS][point] = new FloatComplex(term.Real, term.Imag);
                        term = detY * scaleY;
                        term *= expLine;
                        OCX[ETyy][point] = new FloatComplex(term.Real, term.Imag);

                        // Load match and transmission follow the same raw-line formulas, in the
                        // same order, as in the LRL solver.
                        term = exp2Line * (DoubleComplex)(sData[Line1_11][point] - OCX[EDx][point]) / (DoubleComplex)(OCX[ETxx][point] + (sData[Line1_11][point] - OCX[EDx][point]) * OCX[EPxS][point]);
                        OCX[EPyL][point] = new FloatComplex(term.Real, term.Imag);
                        term = exp2Line * (DoubleComplex)(sData[Line1_22][point] - OCX[EDy][point]) / (DoubleComplex)(OCX[ETyy][point] + (sData[Line1_22][point] - OCX[EDy][point]) * OCX[EPyS][point]);
                        OCX[EPxL][point] = new FloatComplex(term.Real, term.Imag);
                        term = expLine * (DoubleComplex)sData[Line1_21][point] * (oneVector[point] - (DoubleComplex)(OCX[EPxS][point] * OCX[EPyL][point]) * expNeg2Line);
                        OCX[ETyx][point] = new FloatComplex(term.Real, term.Imag);
                        term = expLine * (DoubleComplex)sData[Line1_12][point] * (oneVector[point] - (DoubleComplex)(OCX[EPxL][point] * OCX[EPyS][point]) * expNeg2Line);
                        OCX[ETxy][point] = new FloatComplex(term.Real, term.Imag);
                    }
                }
            }
            catch (CalException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new CalException("Exception occurred in Perform_12TCal_Multiband_LRM of CalLRX: " + e.Message);
            }
        }

        /// <summary>
        /// First ALRM step: fits the match standard's model by grid search and stores it for
        /// ALRM_2. From the line's ABCD form and the short and open pairs it finds two roots per
        /// point and orders them by the open's phase model. It then tests every combination of
        /// series inductance, line impedance and line length, keeping the one whose predicted open
        /// best fits exp(-j 2 beta openDelayLength). A band whose last frequency is not above 5e+09
        /// is left untouched.
        /// </summary>
        private void Perform_12TCal_Multiband_ALRM_1(int start, int stop)
        {
            try
            {
                if (Freq[stop] > 5e+09)
                {
                    // openDelayLength is the open's LO offset minus half the line length; LO 0.003
                    // and ll1 0.002 give 0.002.
                    double openOffsetLength = GetCalStandardModelParam("O" + strPathPort_x, "LO");
                    double openDelayLength = openOffsetLength - 0.5 * ll1;
                    int matchIndex;
                    if (myMatchPort == MTEnum.LRXMatchType.Port1)
                    {
                        matchIndex = Match1;
                    }
                    else
                    {
                        matchIndex = Match2;
                    }
                    // ThruLength is set to this band's line length as a side effect.
                    ThruLength = ll1;
                    double refImpedance = RefImpedance;

                    DoubleVector zeros = new DoubleVector(NPoints, 0.0);
                    DoubleVector ones = new DoubleVector(NPoints, 1.0);

                    // switch corrected line
                    DoubleComplexVector s21A2B2 = (DoubleComplexVector)(sData[Line1_21] * sData[Line1_A2B2]);
                    DoubleComplexVector s12A1B1 = (DoubleComplexVector)(sData[Line1_12] * sData[Line1_A1B1]);
                    DoubleComplexVector oneVector = new DoubleComplexVector(ones, zeros);
                    DoubleComplexVector denom = oneVector - (DoubleComplexVector)(sData[Line1_21] * sData[Line1_12] * sData[Line1_A2B2] * sData[Line1_A1B1]);
                    DoubleComplexVector line1S11 = ((DoubleComplexVector)sData[Line1_11] - (DoubleComplexVector)sData[Line1_12] * s21A2B2) / denom;
                    DoubleComplexVector line1S12 = ((DoubleComplexVector)sData[Line1_12] - (DoubleComplexVector)sData[Line1_11] * s12A1B1) / denom;
                    DoubleComplexVector line1S21 = ((DoubleComplexVector)sData[Line1_21] - (DoubleComplexVector)sData[Line1_22] * s21A2B2) / denom;
                    DoubleComplexVector line1S22 = ((DoubleComplexVector)sData[Line1_22] - (DoubleComplexVector)sData[Line1_21] * s12A1B1) / denom;
                    DoubleComplexVector phaseModel = (DoubleComplexVector)GetCalPhaseModel("O" + strPathPort_x, true);
                    DoubleVector betaModel = GetCalBetaModel("O" + strPathPort_x, true);

                    DoubleComplexVector matchImp = new DoubleComplexVector(NPoints);
                    DoubleComplexVector openImp = new DoubleComplexVector(NPoints);
                    DoubleComplexVector rootA = new DoubleComplexVector(NPoints);
                    DoubleComplexVector rootB = new DoubleComplexVector(NPoints);

                    for (int point = start; point <= stop; point++)
                    {
                        // Normalized ABCD parameters of the corrected line. A matched thru (S11 =
                        // S22 = 0, S21 = S12 = 1) gives A = D = 1 and B = C = 0.
                        DoubleComplex lineA = ((1.0 + line1S11[point]) * (1.0 - line1S22[point]) + line1S21[point] * line1S12[point]) / (2.0 * line1S21[point]);
                        DoubleComplex lineB = ((1.0 + line1S11[point]) * (1.0 + line1S22[point]) - line1S21[point] * line1S12[point]) / (2.0 * line1S21[point]);
                        DoubleComplex lineC = ((1.0 - line1S11[point]) * (1.0 - line1S22[point]) - line1S21[point] * line1S12[point]) / (2.0 * line1S21[point]);
                        DoubleComplex lineD = ((1.0 - line1S11[point]) * (1.0 + line1S22[point]) + line1S21[point] * line1S12[point]) / (2.0 * line1S21[point]);

                        // Reflections become normalized impedances z = (1 + gamma)/(1 - gamma):
                        // gamma 0 gives 1, and gamma -1 gives 0. openImp and matchImp are kept per
                        // point because the grid search reuses them.
                        DoubleComplex shortImp1 = (DoubleComplex)((sData[S1][point] + 1f) / (-sData[S1][point] + 1f));
                        DoubleComplex shortImp2 = (DoubleComplex)((sData[S2][point] + 1f) / (-sData[S2][point] + 1f));
                        openImp[point] = (DoubleComplex)((sData[O1][point] + 1f) / (-sData[O1][point] + 1f));
                        DoubleComplex openImp2 = (DoubleComplex)((sData[O2][point] + 1f) / (-sData[O2][point] + 1f));
                        matchImp[point] = (DoubleComplex)((sData[matchIndex][point] + 1f) / (-sData[matchIndex][point] + 1f));

                        // The short pair and the open pair each give one linear equation, coefA
                        // sum + coefB product = coefC, in the sum and product of two unknown
                        // roots; these are solved by Cramer's rule.
                        DoubleComplex coefA1 = lineA * shortImp2 - lineB + lineC * shortImp1 * shortImp2 - lineD * shortImp1;
                        DoubleComplex coefB1 = 2.0 * lineD - 2.0 * lineC * shortImp2;
                        DoubleComplex coefC1 = 2.0 * lineA * shortImp1 * shortImp2 - 2.0 * lineB * shortImp1;
                        DoubleComplex coefA2 = lineA * openImp2 - lineB + lineC * openImp[point] * openImp2 - lineD * openImp[point];
                        DoubleComplex coefB2 = 2.0 * lineD - 2.0 * lineC * openImp2;
                        DoubleComplex coefC2 = 2.0 * lineA * openImp[point] * openImp2 - 2.0 * lineB * openImp[point];
                        DoubleComplex sumRoots = (coefC1 * coefB2 - coefC2 * coefB1) / (coefA1 * coefB2 - coefB1 * coefA2);
                        DoubleComplex prodRoots = (coefC2 * coefA1 - coefC1 * coefA2) / (coefA1 * coefB2 - coefB1 * coefA2);
                        // The roots solve x^2 - sum x + product = 0.
                        DoubleComplex rootPlus = 0.5 * (sumRoots + NMathFunctions.Sqrt(sumRoots * sumRoots - 4.0 * prodRoots));
                        DoubleComplex rootMinus = 0.5 * (sumRoots - NMathFunctions.Sqrt(sumRoots * sumRoots - 4.0 * prodRoots));

                        // A trial open reflection, built from the roots and the measured match and
                        // open impedances, is used only to decide the root order.
                        DoubleComplex matchRatio = (rootPlus - matchImp[point]) / (matchImp[point] - rootMinus);
                        DoubleComplex openRatio = matchRatio * (openImp[point] - rootMinus) / (rootPlus - openImp[point]);
                        DoubleComplex openReflect = (1.0 - openRatio) / (1.0 + openRatio);

                        // pick the root order that fits the open standard phase
                        DoubleComplex gamma = new DoubleComplex(0.0, betaModel[point]);
                        // If the trial open, rotated by the open model and exp(-j beta ll1), falls
                        // outside plus or minus 90 degrees, the roots are swapped so that rootA
                        // and rootB fit the open.
                        DoubleComplex phaseCheck = openReflect * phaseModel[point] * NMathFunctions.Exp(-gamma * ll1);
                        if (Math.Abs(NMathFunctions.Arg(phaseCheck)) > Math.PI / 2)
                        {
                            rootA[point] = rootMinus;
                            rootB[point] = rootPlus;
                        }
                        else
                        {
                            rootA[point] = rootPlus;
                            rootB[point] = rootMinus;
                        }
                    }

                    // grid search for the match model (inductance, line impedance, line length)
                    double minError = 100.0;
                    // If no combination scores below the starting value of 100, the indices stay 0
                    // and the first grid values are stored.
                    int bestImpIndex = 0;
                    int bestLenIndex = 0;
                    int bestIndIndex = 0;
                    // Grid: 21 inductances from -1e-11 to 1e-11 in steps of 1e-12, 11 lengths from
                    // 0 to 0.0004 in steps of 0.00004, and 11 impedances from 20 to 120 in steps
                    // of 10. That makes 2541 combinations, each evaluated over every qualifying
                    // point.
                    double minInd = -1e-11;
                    double maxInd = 1e-11;
                    int numInd = 21;
                    double minLen = 0.0;
                    double maxLen = 0.0004;
                    int numLen = 11;
                    double minImp = 20.0;
                    double maxImp = 120.0;
                    int numImp = 11;
                    DoubleVector inductances = new DoubleVector(numInd);
                    DoubleVector impedances = new DoubleVector(numImp);
                    DoubleVector lengths = new DoubleVector(numLen);
                    for (int impIndex = 0; impIndex < numImp; impIndex++)
                    {
                        for (int lenIndex = 0; lenIndex < numLen; lenIndex++)
                        {
                            for (int indIndex = 0; indIndex < numInd; indIndex++)
                            {
                                // Grid values are recomputed in the innermost loop; indIndex 10
                                // gives 0, and impIndex 3 gives 50.
                                inductances[indIndex] = minInd + indIndex * (maxInd - minInd) / (numInd - 1);
                                impedances[impIndex] = minImp + impIndex * (maxImp - minImp) / (numImp - 1);
                                lengths[lenIndex] = minLen + lenIndex * (maxLen - minLen) / (numLen - 1);
                                double sumSquares = 0.0;
                                for (int point = start; point <= stop; point++)
                                {
                                    // Only points above 5e+09 contribute to the error, the same
                                    // threshold as the band check.
                                    if (Freq[point] > 5e+09)
                                    {
                                        // Candidate match: refImpedance in series with j 2 pi f L,
                                        // seen through a line of the trial impedance Z and length
                                        // l. Zin = Z (ZL + jZ tan(beta l)) / (Z + j ZL tan(beta
                                        // l)), normalized by refImpedance; a zero length leaves
                                        // ZL/refImpedance.
                                        DoubleComplex loadImp = new DoubleComplex(refImpedance, 2 * Math.PI * Freq[point] * inductances[indIndex]);
                                        double lineTan = impedances[impIndex] * NMathFunctions.Tan(betaModel[point] * lengths[lenIndex]);
                                        double tanLength = Math.Tan(betaModel[point] * lengths[lenIndex]);
                                        double impRatio = impedances[impIndex] / refImpedance;
                                        DoubleComplex numer = loadImp + new DoubleComplex(0.0, lineTan);
                                        DoubleComplex denomLoad = impedances[impIndex] + loadImp * new DoubleComplex(0.0, tanLength);
                                        DoubleComplex normImp = impRatio * (numer / denomLoad);
                                        DoubleComplex gamma = new DoubleComplex(0.0, betaModel[point]);
                                        // The model reflection is shifted by exp(j beta ll1) and
                                        // turned back into an impedance, from which the open is
                                        // predicted using the roots.
                                        DoubleComplex matchReflect = NMathFunctions.Exp(gamma * ll1) * (normImp - 1.0) / (normImp + 1.0);
                                        DoubleComplex matchModelImp = (1.0 + matchReflect) / (1.0 - matchReflect);
                                        DoubleComplex matchRatio = 1.0 / matchModelImp * (rootA[point] - matchImp[point]) / (matchImp[point] - rootB[point]);
                                        DoubleComplex openRatio = matchRatio * (openImp[point] - rootB[point]) / (rootA[point] - openImp[point]);
                                        DoubleComplex openReflect = (1.0 - openRatio) / (1.0 + openRatio);
                                        // The error at each point is the distance between the
                                        // predicted open and exp(-j 2 beta openDelayLength). The
                                        // score is the square root of the summed squares.
                                        double diff = NMathFunctions.Abs(openReflect - NMathFunctions.Exp(-gamma * 2.0 * openDelayLength));
                                        sumSquares += diff * diff;
                                    }
                                }
                                double error = Math.Sqrt(sumSquares);
                                if (error < minError)
                                {
                                    minError = error;
                                    bestImpIndex = impIndex;
                                    bestLenIndex = lenIndex;
                                    bestIndIndex = indIndex;
                                }
                            }
                        }
                    }

                    double bestInductance = inductances[bestIndIndex];
                    double bestImpedance = impedances[bestImpIndex];
                    double bestLength = lengths[bestLenIndex];
                    // The best values go to the match models of both ports under this band's match
                    // prefix; ALRM_2 reads SLX back from the chosen port.
                    SetCalStandardModelParam(strBandMatch + "Port" + strPathPort_x, "SLX", bestInductance);
                    SetCalStandardModelParam(strBandMatch + "Port" + strPathPort_y, "SLX", bestInductance);
                    SetCalStandardModelParam(strBandMatch + "Port" + strPathPort_x, "LINEIMP", bestImpedance);
                    SetCalStandardModelParam(strBandMatch + "Port" + strPathPort_y, "LINEIMP", bestImpedance);
                    SetCalStandardModelParam(strBandMatch + "Port" + strPathPort_x, "LINEL", bestLength);
                    SetCalStandardModelParam(strBandMatch + "Port" + strPathPort_y, "LINEL", bestLength);
                }
            }
            catch (CalException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new CalException("Exception occurred in Perform_12TCal_Multiband_ALRM_1 of CalLRX: " + e.Message);
            }
        }

        /// <summary>
        /// Second ALRM step: turns the fitted match model into error terms. It recomputes the
        /// ordered roots as ALRM_1 does, since those lived in ALRM_1's locals. For each point it
        /// builds port x's box in ABCD form from the roots and the match ratio and converts it to
        /// S-parameters for the x terms. Port y's box is the inverse x box times the line's ABCD
        /// matrix. Load match and transmission follow as in the other solvers.
        /// </summary>
        private void Perform_12TCal_Multiband_ALRM_2(int start, int stop)
        {
            try
            {
                bool rotateToRefPlane;
                if (RefPlane == MTEnum.LRXRefPlaneLocation.MiddleOfLine)
                {
                    rotateToRefPlane = true;
                }
                else
                {
                    rotateToRefPlane = false;
                }

                // The fitted SLX inductance is copied into the LOADIND parameter before the model
                // values are fetched.
                double loadInductance = GetCalStandardModelParam(strBandMatch + strMatchPort, "SLX");
                SetCalStandardModelParam(strBandMatch + strMatchPort, "LOADIND", loadInductance);
                FloatComplexVector matchModel = base.GetCalStandardModel(strBandMatch + strMatchPort);
                // Selects the sData slot of the match measurement on the port the fit used.
                int matchIndex;
                if (myMatchPort == MTEnum.LRXMatchType.Port1)
                {
                    matchIndex = Match1;
                }
                else
                {
                    matchIndex = Match2;
                }
                ThruLength = ll1;

                DoubleVector zeros = new DoubleVector(NPoints, 0.0);
                DoubleVector ones = new DoubleVector(NPoints, 1.0);

                // switch corrected line
                DoubleComplexVector s21A2B2 = (DoubleComplexVector)(sData[Line1_21] * sData[Line1_A2B2]);
                DoubleComplexVector s12A1B1 = (DoubleComplexVector)(sData[Line1_12] * sData[Line1_A1B1]);
                DoubleComplexVector oneVector = new DoubleComplexVector(ones, zeros);
                DoubleComplexVector denom = oneVector - (DoubleComplexVector)(sData[Line1_21] * sData[Line1_12] * sData[Line1_A2B2] * sData[Line1_A1B1]);
                DoubleComplexVector line1S11 = ((DoubleComplexVector)sData[Line1_11] - (DoubleComplexVector)sData[Line1_12] * s21A2B2) / denom;
                DoubleComplexVector line1S12 = ((DoubleComplexVector)sData[Line1_12] - (DoubleComplexVector)sData[Line1_11] * s12A1B1) / denom;
                DoubleComplexVector line1S21 = ((DoubleComplexVector)sData[Line1_21] - (DoubleComplexVector)sData[Line1_22] * s21A2B2) / denom;
                DoubleComplexVector line1S22 = ((DoubleComplexVector)sData[Line1_22] - (DoubleComplexVector)sData[Line1_21] * s12A1B1) / denom;
                DoubleComplexVector phaseModel = (DoubleComplexVector)GetCalPhaseModel("O" + strPathPort_x, true);
                DoubleVector betaModel = GetCalBetaModel("O" + strPathPort_x, true);

                DoubleComplexMatrix errorBox = new DoubleComplexMatrix(2, 2);
                DoubleComplexMatrix inverseBox = new DoubleComplexMatrix(2, 2);
                DoubleComplexMatrix lineT = new DoubleComplexMatrix(2, 2);
                DoubleComplexMatrix portYBox;
                DoubleComplexVector lineA = new DoubleComplexVector(NPoints);
                DoubleComplexVector lineB = new DoubleComplexVector(NPoints);
                DoubleComplexVector lineC = new DoubleComplexVector(NPoints);
                DoubleComplexVector lineD = new DoubleComplexVector(NPoints);
                DoubleComplexVector rootA = new DoubleComplexVector(NPoints);
                DoubleComplexVector rootB = new DoubleComplexVector(NPoints);
                DoubleComplexVector matchImp = new DoubleComplexVector(NPoints);
                DoubleComplexVector openImp = new DoubleComplexVector(NPoints);

                // lineA to lineD are kept per point because the second loop needs them again for
                // port y.
                for (int point = start; point <= stop; point++)
                {
                    lineA[point] = ((1.0 + line1S11[point]) * (1.0 - line1S22[point]) + line1S21[point] * line1S12[point]) / (2.0 * line1S21[point]);
                    lineB[point] = ((1.0 + line1S11[point]) * (1.0 + line1S22[point]) - line1S21[point] * line1S12[point]) / (2.0 * line1S21[point]);
                    lineC[point] = ((1.0 - line1S11[point]) * (1.0 - line1S22[point]) - line1S21[point] * line1S12[point]) / (2.0 * line1S21[point]);
                    lineD[point] = ((1.0 - line1S11[point]) * (1.0 + line1S22[point]) + line1S21[point] * line1S12[point]) / (2.0 * line1S21[point]);

                    DoubleComplex shortImp1 = (DoubleComplex)((sData[S1][point] + 1f) / (-sData[S1][point] + 1f));
                    DoubleComplex shortImp2 = (DoubleComplex)((sData[S2][point] + 1f) / (-sData[S2][point] + 1f));
                    openImp[point] = (DoubleComplex)((sData[O1][point] + 1f) / (-sData[O1][point] + 1f));
                    DoubleComplex openImp2 = (DoubleComplex)((sData[O2][point] + 1f) / (-sData[O2][point] + 1f));
                    matchImp[point] = (DoubleComplex)((sData[matchIndex][point] + 1f) / (-sData[matchIndex][point] + 1f));

                    DoubleComplex coefA1 = lineA[point] * shortImp2 - lineB[point] + lineC[point] * shortImp1 * shortImp2 - lineD[point] * shortImp1;
                    DoubleComplex coefB1 = 2.0 * lineD[point] - 2.0 * lineC[point] * shortImp2;
                    DoubleComplex coefC1 = 2.0 * lineA[point] * shortImp1 * shortImp2 - 2.0 * lineB[point] * shortImp1;
                    DoubleComplex coefA2 = lineA[point] * openImp2 - lineB[point] + lineC[point] * openImp[point] * openImp2 - lineD[point] * openImp[point];
                    DoubleComplex coefB2 = 2.0 * lineD[point] - 2.0 * lineC[point] * openImp2;
                    DoubleComplex coefC2 = 2.0 * lineA[point] * openImp[point] * openImp2 - 2.0 * lineB[point] * openImp[point];
                    DoubleComplex sumRoots = (coefC1 * coefB2 - coefC2 * coefB1) / (coefA1 * coefB2 - coefB1 * coefA2);
                    DoubleComplex prodRoots = (coefC2 * coefA1 - coefC1 * coefA2) / (coefA1 * coefB2 - coefB1 * coefA2);
                    DoubleComplex rootPlus = 0.5 * (sumRoots + NMathFunctions.Sqrt(sumRoots * sumRoots - 4.0 * prodRoots));
                    DoubleComplex rootMinus = 0.5 * (sumRoots - NMathFunctions.Sqrt(sumRoots * sumRoots - 4.0 * prodRoots));

                    DoubleComplex matchRatio = (rootPlus - matchImp[point]) / (matchImp[point] - rootMinus);
                    DoubleComplex openRatio = matchRatio * (openImp[point] - rootMinus) / (rootPlus - openImp[point]);
                    DoubleComplex openReflect = (1.0 - openRatio) / (1.0 + openRatio);

                    // pick the root order that fits the open standard phase
                    DoubleComplex gamma = new DoubleComplex(0.0, betaModel[point]);
                    DoubleComplex phaseCheck = openReflect * phaseModel[point] * NMathFunctions.Exp(-gamma * ll1);
                    if (Math.Abs(NMathFunctions.Arg(phaseCheck)) > Math.PI / 2)
                    {
                        rootA[point] = rootMinus;
                        rootB[point] = rootPlus;
                    }
                    else
                    {
                        rootA[point] = rootPlus;
                        rootB[point] = rootMinus;
                    }
                }

                for (int point = start; point <= stop; point++)
                {
                    DoubleComplex lineGamma = (DoubleComplex)GLLine[point];
                    DoubleComplex expLine = NMathFunctions.Exp(lineGamma);
                    DoubleComplex exp2Line = NMathFunctions.Exp(2.0 * lineGamma);
                    DoubleComplex expNeg2Line = NMathFunctions.Exp(-2.0 * lineGamma);
                    // The match model is moved by the band's line exponent before the match ratio
                    // is formed. This uses GLLine even when the terms are later rotated by
                    // effLength.
                    DoubleComplex matchReflect = expLine * (DoubleComplex)matchModel[point];
                    DoubleComplex matchModelImp = (1.0 + matchReflect) / (1.0 - matchReflect);
                    DoubleComplex matchRatio = 1.0 / matchModelImp * (rootA[point] - matchImp[point]) / (matchImp[point] - rootB[point]);

                    // Port x box in ABCD form: [[rootB ratio, rootA], [ratio, 1]].
                    errorBox[0, 0] = rootB[point] * matchRatio;
                    errorBox[0, 1] = rootA[point];
                    errorBox[1, 0] = matchRatio;
                    errorBox[1, 1] = (DoubleComplex)1.0;
                    // ABCD to S with normalized impedance, where Sum = A+B+C+D: S11 =
                    // (A+B-C-D)/Sum, S21 = 2/Sum, S12 = 2(AD-BC)/Sum, S22 = (-A+B-C+D)/Sum. An
                    // identity box gives S11 = S22 = 0 and S21 = S12 = 1.
                    DoubleComplex boxSum = errorBox[0, 0] + errorBox[0, 1] + errorBox[1, 0] + errorBox[1, 1];
                    DoubleComplex termS11 = (errorBox[0, 0] + errorBox[0, 1] - errorBox[1, 0] - errorBox[1, 1]) / boxSum;
                    DoubleComplex termDet = 2.0 * (errorBox[0, 0] * errorBox[1, 1] - errorBox[1, 0] * errorBox[0, 1]) / boxSum;
                    DoubleComplex termS21 = 2.0 / boxSum;
                    DoubleComplex termS22 = (-errorBox[0, 0] + errorBox[0, 1] - errorBox[1, 0] + errorBox[1, 1]) / boxSum;

                    // With rotation, the GLLine factors are replaced by the effLength ones;
                    // without it, they remain and the terms are rotated by the line model.
                    if (rotateToRefPlane)
                    {
                        if (Math.Abs(effLength) < 1e-7f)
                        {
                            expLine = (DoubleComplex)1.0;
                            exp2Line = (DoubleComplex)1.0;
                            expNeg2Line = (DoubleComplex)1.0;
                        }
                        else
                        {
                            lineGamma = (DoubleComplex)RotationLineModel(effLength, FreqAdj[point]);
                            expLine = NMathFunctions.Exp(lineGamma);
                            exp2Line = NMathFunctions.Exp(2.0 * lineGamma);
                            expNeg2Line = NMathFunctions.Exp(-2.0 * lineGamma);
                        }
                    }

                    // EDx is the box's S11, EPxS its S22 and ETxx the product S21 S12, with the
                    // last two rotated by expLine.
                    OCX[EDx][point] = new FloatComplex(termS11.Real, termS11.Imag);
                    DoubleComplex term = termS22 * expLine;
                    OCX[EPxS][point] = new FloatComplex(term.Real, term.Imag);
                    term = termS21 * termDet * expLine;
                    OCX[ETxx][point] = new FloatComplex(term.Real, term.Imag);

                    // error box of the second port through the line
                    inverseBox[0, 0] = (DoubleComplex)1.0;
                    // The inverse of [[a, b], [c, 1]] is [[1, -b], [-c, a]] divided by a - bc.
                    inverseBox[0, 1] = -errorBox[0, 1];
                    inverseBox[1, 0] = -errorBox[1, 0];
                    inverseBox[1, 1] = errorBox[0, 0];
                    DoubleComplex inverseScale = 1.0 / (errorBox[0, 0] - errorBox[0, 1] * errorBox[1, 0]);
                    lineT[0, 0] = lineA[point];
                    lineT[0, 1] = lineB[point];
                    lineT[1, 0] = lineC[point];
                    lineT[1, 1] = lineD[point];
                    inverseBox = inverseScale * inverseBox;
                    // Port y's box is the x box's inverse times the line ABCD matrix. After
                    // conversion its S22 faces the y port, so EDy takes S22 and EPyS takes S11.
                    portYBox = NMathFunctions.Product(inverseBox, lineT);
                    boxSum = portYBox[0, 0] + portYBox[0, 1] + portYBox[1, 0] + portYBox[1, 1];
                    termS11 = (portYBox[0, 0] + portYBox[0, 1] - portYBox[1, 0] - portYBox[1, 1]) / boxSum;
                    termDet = 2.0 * (portYBox[0, 0] * portYBox[1, 1] - portYBox[1, 0] * portYBox[0, 1]) / boxSum;
                    termS21 = 2.0 / boxSum;
                    termS22 = (-portYBox[0, 0] + portYBox[0, 1] - portYBox[1, 0] + portYBox[1, 1]) / boxSum;
                    OCX[EDy][point] = new FloatComplex(termS22.Real, termS22.Imag);
                    term = termS11 * expLine;
                    OCX[EPyS][point] = new FloatComplex(term.Real, term.Imag);
                    term = termS21 * termDet * expLine;
                    OCX[ETyy][point] = new FloatComplex(term.Real, term.Imag);

                    // The same raw-line load match and transmission formulas as in LRL and LRM.
                    term = exp2Line * (DoubleComplex)(sData[Line1_11][point] - OCX[EDx][point]) / (DoubleComplex)(OCX[ETxx][point] + (sData[Line1_11][point] - OCX[EDx][point]) * OCX[EPxS][point]);
                    OCX[EPyL][point] = new FloatComplex(term.Real, term.Imag);
                    term = exp2Line * (DoubleComplex)(sData[Line1_22][point] - OCX[EDy][point]) / (DoubleComplex)(OCX[ETyy][point] + (sData[Line1_22][point] - OCX[EDy][point]) * OCX[EPyS][point]);
                    OCX[EPxL][point] = new FloatComplex(term.Real, term.Imag);
                    term = expLine * (DoubleComplex)sData[Line1_21][point] * (oneVector[point] - (DoubleComplex)(OCX[EPxS][point] * OCX[EPyL][point]) * expNeg2Line);
                    OCX[ETyx][point] = new FloatComplex(term.Real, term.Imag);
                    term = expLine * (DoubleComplex)sData[Line1_12][point] * (oneVector[point] - (DoubleComplex)(OCX[EPxL][point] * OCX[EPyS][point]) * expNeg2Line);
                    OCX[ETxy][point] = new FloatComplex(term.Real, term.Imag);
                }
            }
            catch (CalException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new CalException("Exception occurred in Perform_12TCal_Multiband_ALRM_2 of CalLRX: " + e.Message);
            }
        }

        /// <summary>
        /// Only Full_2_Port is supported.
        /// </summary>
        public override MTEnum.CalType ErrorModel
        {
            get
            {
                return m_errorModel;
            }
            set
            {
                // The value is stored first, and a CalException is then thrown for any model other
                // than Full_2_Port.
                m_errorModel = value;
                if (value != MTEnum.CalType.Full_2_Port)
                {
                    throw new CalException("LRX does not support this Calibration Model");
                }
            }
        }

        /// <summary>
        /// Pairs the names OC1 to OC12 with the forward terms EDF to EXF and then the reverse terms
        /// EDR to EXR, in the same sequence as slot numbers 0 to 11 chosen in initCommon.
        /// </summary>
        private void copyAllTermsIn()
        {
            copyTermIn("OC1", MTEnum.ErrorTerms.EDF);
            copyTermIn("OC2", MTEnum.ErrorTerms.ESF);
            copyTermIn("OC3", MTEnum.ErrorTerms.ERF);
            copyTermIn("OC4", MTEnum.ErrorTerms.ETF);
            copyTermIn("OC5", MTEnum.ErrorTerms.ELF);
            copyTermIn("OC6", MTEnum.ErrorTerms.EXF);
            copyTermIn("OC7", MTEnum.ErrorTerms.EDR);
            copyTermIn("OC8", MTEnum.ErrorTerms.ESR);
            copyTermIn("OC9", MTEnum.ErrorTerms.ERR);
            copyTermIn("OC10", MTEnum.ErrorTerms.ETR);
            copyTermIn("OC11", MTEnum.ErrorTerms.ELR);
            copyTermIn("OC12", MTEnum.ErrorTerms.EXR);
        }

        /// <summary>
        /// Refreshes the terms from a new thru. The stored terms are copied in, and the adjusted
        /// frequencies are recomputed for microstrip or waveguide reference planes. ThruLength is
        /// read from the T12 model, and the branch for the base error model updates the
        /// transmission and load terms before they are published.
        /// </summary>
        public override void PerformThruUpdate()
        {
            try
            {
                copyAllTermsIn();
                if (ChannelAccessPoint != null)
                {
                    // Frequencies are always taken through FrequencyIndexes here, without the CW,
                    // power-sweep or profiling cases that init handles.
                    List<double> frequencyList = new List<double>(NPoints);
                    for (int i = 0; i < NPoints; i++)
                    {
                        frequencyList.Add(ChannelAccessPoint.FrequencyList[ChannelAccessPoint.FrequencyIndexes[i]]);
                    }
                    IReferencePlane referencePlane = ChannelAccessPoint.ReferencePlane;
                    MTEnum.LineType lineType = referencePlane.LineType;
                    // Only microstrip and waveguide planes rewrite m_FreqAdjusted; for other line
                    // types it keeps its earlier values.
                    if (lineType == MTEnum.LineType.Microstrip)
                    {
                        MicroStripDataIn(MTEnum.LineTypeParameters.EffectiveDielectric, referencePlane.MicroStripParams.EffectiveDielectric);
                        MicroStripDataIn(MTEnum.LineTypeParameters.StripWidth, referencePlane.MicroStripParams.StripWidth);
                        MicroStripDataIn(MTEnum.LineTypeParameters.SubstrateDielectric, referencePlane.MicroStripParams.SubstrateDielectric);
                        MicroStripDataIn(MTEnum.LineTypeParameters.SubstrateThickness, referencePlane.MicroStripParams.SubstrateThickness);
                        MicroStripDataIn(MTEnum.LineTypeParameters.Impedance, referencePlane.MicroStripParams.Impedance);
                        // After adjustMSFreq, the list's values are copied point by point into
                        // m_FreqAdjusted.
                        adjustMSFreq(frequencyList);
                        for (int i = 0; i < NPoints; i++)
                        {
                            m_FreqAdjusted[i] = frequencyList[i];
                        }
                    }
                    else if (lineType == MTEnum.LineType.Waveguide)
                    {
                        WaveGuideDataIn(MTEnum.LineTypeParameters.Dielectric, referencePlane.WaveGuideParams.Dielectric);
                        WaveGuideDataIn(MTEnum.LineTypeParameters.CutOffFrequency, referencePlane.WaveGuideParams.CutOffFrequency);
                        adjustWGFreq(frequencyList);
                        for (int i = 0; i < NPoints; i++)
                        {
                            m_FreqAdjusted[i] = frequencyList[i];
                        }
                    }
                }

                // ThruLength sets the delay used by the thru-update helpers below.
                ThruLength = GetCalStandardModelParam("T12", "LENGTH");
                if (base.ErrorModel == MTEnum.CalType.Full_2_Port)
                {
                    Perform_12T_ThruUpdate();
                }
                else if (base.ErrorModel == MTEnum.CalType.TransFreqResp_Fwd)
                {
                    PerformTransFreqThruUpdate(MTEnum.CalType.TransFreqResp_Fwd);
                }
                else if (base.ErrorModel == MTEnum.CalType.TransFreqResp_Rev)
                {
                    PerformTransFreqThruUpdate(MTEnum.CalType.TransFreqResp_Rev);
                }
                else if (base.ErrorModel == MTEnum.CalType.OnePath_2_Port_Fwd)
                {
                    Perform1P2PThruUpdate(MTEnum.CalType.OnePath_2_Port_Fwd);
                }
                else if (base.ErrorModel == MTEnum.CalType.OnePath_2_Port_Rev)
                {
                    Perform1P2PThruUpdate(MTEnum.CalType.OnePath_2_Port_Rev);
                }
                else if (base.ErrorModel == MTEnum.CalType.TransFreqResp_Both)
                {
                    // Both directions run for TransFreqResp_Both, forward first.
                    PerformTransFreqThruUpdate(MTEnum.CalType.TransFreqResp_Fwd);
                    PerformTransFreqThruUpdate(MTEnum.CalType.TransFreqResp_Rev);
                }
                copyOCXtoMT();
            }
            catch (CalException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new CalException("Exception occurred in PerformThruUpdate of CalLRX: " + e.Message);
            }
        }

        /// <summary>
        /// Response-only thru update: transmission tracking is the measured thru transmission times
        /// exp(j TwoPidC ThruLength f). It is written to slot 3 (ETyx) for the forward model and
        /// slot 9 (ETxy) otherwise, so any model other than TransFreqResp_Fwd takes the reverse
        /// branch.
        /// </summary>
        public void PerformTransFreqThruUpdate(MTEnum.CalType myModel)
        {
            try
            {
                DoubleVector zeros = new DoubleVector(NPoints, 0.0);
                DoubleVector thruPhase = TwoPidC * ThruLength * FreqAdj;
                DoubleComplexVector thruDelay = new DoubleComplexVector(zeros, thruPhase);
                thruDelay = NMathFunctions.Exp(thruDelay);
                DoubleComplexVector term;
                if (myModel == MTEnum.CalType.TransFreqResp_Fwd)
                {
                    term = thruDelay * (DoubleComplexVector)sData[T21];
                    for (int k = 0; k < NPoints; k++)
                    {
                        OCX[3][k] = new FloatComplex(term[k].Real, term[k].Imag);
                    }
                }
                else
                {
                    term = thruDelay * (DoubleComplexVector)sData[T12];
                    for (int k = 0; k < NPoints; k++)
                    {
                        OCX[9][k] = new FloatComplex(term[k].Real, term[k].Imag);
                    }
                }
            }
            catch (CalException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new CalException("Exception occurred in PerformTransFreqThruUpdate of CalLRX: " + e.Message);
            }
        }

        /// <summary>
        /// One-path update for a thru of length ThruLength. The load match is (T11 - EDx)/(ETxx +
        /// (T11 - EDx) EPxS) times the doubled delay, and transmission is T21 (1 - EPxS EPyL
        /// expNeg2Line) expLine. The reverse branch does the same with T22, T12 and the y-side
        /// slots 6 to 10, and any model other than OnePath_2_Port_Fwd takes it.
        /// </summary>
        public void Perform1P2PThruUpdate(MTEnum.CalType myModel)
        {
            try
            {
                DoubleVector zeros = new DoubleVector(NPoints, 0.0);
                DoubleComplexVector diff;
                DoubleComplexVector ratio;
                DoubleComplexVector term;
                // thruPhase is doubled and then negated to build the three delay factors e^(j
                // theta), e^(j 2 theta) and e^(-j 2 theta); theta 0.5 rad gives exponents 0.5, 1.0
                // and -1.0.
                DoubleVector thruPhase = TwoPidC * ThruLength * FreqAdj;
                DoubleComplexVector expLine = new DoubleComplexVector(zeros, thruPhase);
                expLine = NMathFunctions.Exp(expLine);
                thruPhase = 2.0 * thruPhase;
                DoubleComplexVector exp2Line = new DoubleComplexVector(zeros, thruPhase);
                exp2Line = NMathFunctions.Exp(exp2Line);
                thruPhase = -thruPhase;
                DoubleComplexVector expNeg2Line = new DoubleComplexVector(zeros, thruPhase);
                expNeg2Line = NMathFunctions.Exp(expNeg2Line);

                if (myModel == MTEnum.CalType.OnePath_2_Port_Fwd)
                {
                    diff = (DoubleComplexVector)(sData[T11] - OCX[0]);
                    ratio = diff / ((DoubleComplexVector)OCX[2] + (DoubleComplexVector)OCX[1] * diff);
                    term = exp2Line * ratio;
                    for (int k = 0; k < NPoints; k++)
                    {
                        OCX[4][k] = new FloatComplex(term[k].Real, term[k].Imag);
                    }
                    diff = (DoubleComplexVector)(OCX[1] * OCX[4]);
                    term = expLine * (DoubleComplexVector)sData[T21] * ((DoubleComplex)1.0 - diff * expNeg2Line);
                    for (int k = 0; k < NPoints; k++)
                    {
                        OCX[3][k] = new FloatComplex(term[k].Real, term[k].Imag);
                    }
                }
                else
                {
                    diff = (DoubleComplexVector)(sData[T22] - OCX[6]);
                    ratio = diff / ((DoubleComplexVector)OCX[8] + (DoubleComplexVector)OCX[7] * diff);
                    term = exp2Line * ratio;
                    for (int k = 0; k < NPoints; k++)
                    {
                        OCX[10][k] = new FloatComplex(term[k].Real, term[k].Imag);
                    }
                    diff = (DoubleComplexVector)(OCX[10] * OCX[7]);
                    term = expLine * (DoubleComplexVector)sData[T12] * ((DoubleComplex)1.0 - diff * expNeg2Line);
                    for (int k = 0; k < NPoints; k++)
                    {
                        OCX[9][k] = new FloatComplex(term[k].Real, term[k].Imag);
                    }
                }
            }
            catch (CalException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new CalException("Exception occurred in Perform1P2PThruUpdate of CalLRX: " + e.Message);
            }
        }

        /// <summary>
        /// SOLR thru step with the port terms already known. The loads come from the switch terms,
        /// and transmission tracking comes from a square-root scale whose sign is chosen by
        /// comparing the corrected thru phase with the phase the thru delay predicts. If ThruLength
        /// is zero, the delay is first estimated from the median phase slope of the measured thru.
        /// </summary>
        private void PerformThruCal_SOLR()
        {
            try
            {
                DoubleVector zeros = new DoubleVector(NPoints, 0.0);
                DoubleVector ones = new DoubleVector(NPoints, 1.0);

                // switch corrected thru
                DoubleComplexVector s21A2B2 = (DoubleComplexVector)(sData[T21] * sData[A2B2]);
                DoubleComplexVector s12A1B1 = (DoubleComplexVector)(sData[T12] * sData[A1B1]);
                DoubleComplexVector oneVector = new DoubleComplexVector(ones, zeros);
                DoubleComplexVector denom = oneVector - (DoubleComplexVector)(sData[T21] * sData[T12] * sData[A2B2] * sData[A1B1]);
                DoubleComplexVector thruS11 = ((DoubleComplexVector)sData[T11] - (DoubleComplexVector)sData[T12] * s21A2B2) / denom;
                DoubleComplexVector thruS12 = ((DoubleComplexVector)sData[T12] - (DoubleComplexVector)sData[T11] * s12A1B1) / denom;
                DoubleComplexVector thruS21 = ((DoubleComplexVector)sData[T21] - (DoubleComplexVector)sData[T22] * s21A2B2) / denom;
                DoubleComplexVector thruS22 = ((DoubleComplexVector)sData[T22] - (DoubleComplexVector)sData[T21] * s12A1B1) / denom;
                // thruDet is the corrected thru's S-matrix determinant, used to form its transfer
                // matrix.
                DoubleComplexVector thruDet = thruS11 * thruS22 - thruS21 * thruS12;

                // transScale holds the per-point scale whose sign the second loop may flip.
                FloatComplexVector transScale = new FloatComplexVector(NPoints, new FloatComplex(0f, 0f), new FloatComplex(0f, 0f));
                // Thru delay in picoseconds. A zero ThruLength gives 0, which triggers the
                // estimate below.
                double thruDelayPs = ThruLength / Light_Speed * 1e+12;

                // unknown thru: estimate its delay from the measured transmission
                if (thruDelayPs.CompareTo(0.0) == 0)
                {
                    // Any exception during the estimate is swallowed, and thruDelayPs then stays
                    // 0.
                    try
                    {
                        // For each point, the thru and both port boxes are written as transfer
                        // matrices. The thru S21 is estimated from their determinants and divided
                        // by the [1,1] entry of portX^-1 thru portY.
                        DoubleComplexMatrix thruT = new DoubleComplexMatrix(2, 2);
                        DoubleComplexMatrix portXT = new DoubleComplexMatrix(2, 2);
                        DoubleComplexMatrix portYT = new DoubleComplexMatrix(2, 2);
                        DoubleComplexMatrix product;
                        DoubleComplexVector thruS21Estimate = new DoubleComplexVector(NPoints);
                        List<DoubleComplex> measuredS21 = new List<DoubleComplex>();
                        for (int point = 0; point < NPoints; point++)
                        {
                            thruT[0, 0] = -thruDet[point] / thruS21[point];
                            thruT[0, 1] = thruS11[point] / thruS21[point];
                            thruT[1, 0] = -thruS22[point] / thruS21[point];
                            thruT[1, 1] = oneVector[point] / thruS21[point];
                            DoubleComplex detX = (DoubleComplex)(OCX[0][point] * OCX[1][point] - OCX[2][point]);
                            DoubleComplex detY = (DoubleComplex)(OCX[6][point] * OCX[7][point] - OCX[8][point]);
                            portXT[0, 0] = -detX / (DoubleComplex)OCX[2][point];
                            portXT[0, 1] = (DoubleComplex)(OCX[0][point] / OCX[2][point]);
                            portXT[1, 0] = (DoubleComplex)(-OCX[1][point] / OCX[2][point]);
                            portXT[1, 1] = oneVector[point] / (DoubleComplex)OCX[2][point];
                            portYT[0, 0] = oneVector[point] / (DoubleComplex)OCX[8][point];
                            portYT[0, 1] = (DoubleComplex)(-OCX[7][point] / OCX[8][point]);
                            portYT[1, 0] = (DoubleComplex)(OCX[6][point] / OCX[8][point]);
                            portYT[1, 1] = -detY / (DoubleComplex)OCX[8][point];
                            DoubleComplex thruTDet = NMathFunctions.Determinant(thruT);
                            DoubleComplex portXTDet = NMathFunctions.Determinant(portXT);
                            DoubleComplex portYTDet = NMathFunctions.Determinant(portYT);
                            thruS21Estimate[point] = NMathFunctions.Sqrt(thruTDet * portYTDet / portXTDet);
                            product = myMatrixInverse(portXT);
                            product = NMathFunctions.Product(product, thruT);
                            product = NMathFunctions.Product(product, portYT);
                            measuredS21.Add(thruS21Estimate[point] / product[1, 1]);
                        }
                        // The estimates are saved under myS21 through writeStandard.
                        writeStandard("myS21", measuredS21);

                        List<double> phaseSlopes = new List<double>();
                        // Phase slope between neighbouring points. Steps with equal frequencies,
                        // or with a phase jump of 2 rad or more such as a wrap of the angle, are
                        // skipped.
                        for (int point = 0; point < NPoints - 1; point++)
                        {
                            double freqStep = FreqAdj[point + 1] - FreqAdj[point];
                            double phaseStep = NMathFunctions.Arg(measuredS21[point + 1]) - NMathFunctions.Arg(measuredS21[point]);
                            if (freqStep.CompareTo(0.0) != 0 && phaseStep < 2.0 && phaseStep > -2.0)
                            {
                                phaseSlopes.Add(phaseStep / freqStep);
                            }
                        }
                        DoubleVector slopeVector = new DoubleVector(phaseSlopes.ToArray());
                        // The median damps outliers, and the length is -slope c/(2 pi). A phase
                        // drop of 0.0314 rad per 1e8 step gives a slope of -3.14e-10 and a delay
                        // of about 50 ps.
                        double medianSlope = NMathFunctions.Median(slopeVector);
                        double estimatedLength = -medianSlope * Light_Speed / (2 * Math.PI);
                        thruDelayPs = estimatedLength / Light_Speed * 1e+12;
                    }
                    catch
                    {
                    }
                }

                FloatComplex temp;
                for (int point = 0; point < NPoints; point++)
                {
                    // Load match on port y from its own terms and switch term: EPyL = EPyS + ETyy
                    // A2B2/(1 - EDy A2B2). The next pair does the same for port x with A1B1.
                    temp = 1f - OCX[6][point] * sData[A2B2][point];
                    OCX[4][point] = OCX[7][point] + OCX[8][point] * sData[A2B2][point] / temp;
                    temp = 1f - OCX[0][point] * sData[A1B1][point];
                    OCX[10][point] = OCX[1][point] + OCX[2][point] * sData[A1B1][point] / temp;
                    DoubleComplex ratio = thruS21[point] / thruS12[point];
                    temp = new FloatComplex(ratio.Real, ratio.Imag);
                    // transScale = sqrt((S21/S12) ETxx/ETyy); the square root fixes the magnitude
                    // but not the sign.
                    transScale[point] = NMathFunctions.Sqrt(temp * OCX[2][point] / OCX[8][point]);
                    temp = OCX[4][point] - OCX[7][point];
                    // First transmission terms using the unflipped scale; these are in place when
                    // the raw thru is loaded and DJCorrection runs.
                    OCX[3][point] = transScale[point] * (OCX[8][point] + OCX[6][point] * temp);
                    temp = OCX[10][point] - OCX[1][point];
                    OCX[9][point] = 1f / transScale[point] * (OCX[2][point] + OCX[0][point] * temp);
                }

                DataIn("S11R", sData[T11]);
                DataIn("S12R", sData[T12]);
                DataIn("S21R", sData[T21]);
                DataIn("S22R", sData[T22]);
                // The corrected thru transmission S21C is read back for the sign test.
                DJCorrection();
                DoubleComplexVector correctedS21 = (DoubleComplexVector)DataOut("S21C");

                // resolve the sign of the transmission terms from the expected thru phase
                for (int point = 0; point < NPoints; point++)
                {
                    // Expected thru phase in degrees is -(f/1e9) x delay x 0.36; 10e9 and 50 ps
                    // give -180. If the difference from the measured phase is not within 90
                    // degrees of zero, the scale is negated and both transmission terms are
                    // recomputed.
                    double expectedPhase = -(FreqAdj[point] / 1e+09) * thruDelayPs * 0.36;
                    double deltaPhase = expectedPhase - DoubleComplex.Arg(correctedS21[point]) * 180.0 / Math.PI;
                    if (!checkPosQuad(deltaPhase))
                    {
                        transScale[point] = -transScale[point];
                    }
                    temp = OCX[4][point] - OCX[7][point];
                    OCX[3][point] = transScale[point] * (OCX[8][point] + OCX[6][point] * temp);
                    temp = OCX[10][point] - OCX[1][point];
                    OCX[9][point] = 1f / transScale[point] * (OCX[2][point] + OCX[0][point] * temp);
                }

                // Isolation is copied only when IncludeIsolation is set.
                if (IncludeIsolation)
                {
                    PerformIsolation();
                }
            }
            catch (CalException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new CalException("Exception occurred in PerformThruCal_SOLR of CalLRX: " + e.Message);
            }
        }

        /// <summary>
        /// Returns true when the angle in degrees, reduced modulo 360, lies in [0, 90] or [270,
        /// 360]. C# % keeps the sign, so negative angles get 360 added: -30 gives 330 and true, and
        /// -200 gives 160 and false. 45 gives true and 180 gives false.
        /// </summary>
        private bool checkPosQuad(double del_ph)
        {
            bool positiveQuadrant = false;
            try
            {
                if (del_ph < 0.0)
                {
                    if (del_ph % 360.0 + 360.0 <= 90.0)
                    {
                        positiveQuadrant = true;
                    }
                    if (del_ph % 360.0 + 360.0 >= 270.0)
                    {
                        positiveQuadrant = true;
                    }
                }
                else
                {
                    if (del_ph % 360.0 <= 90.0)
                    {
                        positiveQuadrant = true;
                    }
                    if (del_ph % 360.0 >= 270.0)
                    {
                        positiveQuadrant = true;
                    }
                }
                return positiveQuadrant;
            }
            catch (Exception e)
            {
                throw new CalException("Exception occurred in checkPosQuad of CalLRX: " + e.Message);
            }
        }

        /// <summary>
        /// Full two-port thru update with three cases. A complex thru model (not SOLR) gives load
        /// match and transmission from the model's S-parameters, and SOLR delegates to
        /// PerformThruCal_SOLR. Otherwise the thru is treated as a delay of ThruLength, as in
        /// Perform1P2PThruUpdate, but for both directions.
        /// </summary>
        protected void Perform_12T_ThruUpdate()
        {
            try
            {
                DoubleVector zeros = new DoubleVector(NPoints, 0.0);
                bool complexThru = GetCalStandardModelComplexThru("T12");
                if (complexThru && calMethod != MTEnum.CalMethod.SOLR)
                {
                    DoubleComplexVector thruS11 = (DoubleComplexVector)GetCalStandardModel_S11("T12");
                    DoubleComplexVector thruS21 = (DoubleComplexVector)base.GetCalStandardModel("T12");
                    DoubleComplexVector thruS12 = (DoubleComplexVector)base.GetCalStandardModel("T12");
                    DoubleComplexVector thruS22 = (DoubleComplexVector)GetCalStandardModel_S11("T12");
                    DoubleComplexVector diff;
                    DoubleComplexVector numer;
                    DoubleComplexVector denom;
                    DoubleComplexVector term;
                    // With d = T22 - EDy, EPxL = (d (S22 EPyS - 1) + S22 ETyy) / (d (det EPyS -
                    // S11) + det ETyy), where S11, S22 and det come from the thru model; ETxy
                    // shares the denominator.
                    DoubleComplexVector thruDet = thruS11 * thruS22 - thruS12 * thruS21;

                    diff = (DoubleComplexVector)(sData[T22] - OCX[6]);
                    numer = diff * (thruS22 * (DoubleComplexVector)OCX[7] - (DoubleComplex)1.0) + thruS22 * (DoubleComplexVector)OCX[8];
                    denom = diff * (thruDet * (DoubleComplexVector)OCX[7] - thruS11) + thruDet * (DoubleComplexVector)OCX[8];
                    term = numer / denom;
                    for (int k = 0; k < NPoints; k++)
                    {
                        OCX[10][k] = new FloatComplex(term[k].Real, term[k].Imag);
                    }
                    numer = -thruS12 * (DoubleComplexVector)sData[T12] * (DoubleComplexVector)OCX[8];
                    term = numer / denom;
                    for (int k = 0; k < NPoints; k++)
                    {
                        OCX[9][k] = new FloatComplex(term[k].Real, term[k].Imag);
                    }

                    // The port x side mirrors this with T11, EDx, EPxS and ETxx, producing EPyL
                    // and ETyx.
                    diff = (DoubleComplexVector)(sData[T11] - OCX[0]);
                    numer = diff * (thruS11 * (DoubleComplexVector)OCX[1] - (DoubleComplex)1.0) + thruS11 * (DoubleComplexVector)OCX[2];
                    denom = diff * (thruDet * (DoubleComplexVector)OCX[1] - thruS22) + thruDet * (DoubleComplexVector)OCX[2];
                    term = numer / denom;
                    for (int k = 0; k < NPoints; k++)
                    {
                        OCX[4][k] = new FloatComplex(term[k].Real, term[k].Imag);
                    }
                    numer = -thruS21 * (DoubleComplexVector)sData[T21] * (DoubleComplexVector)OCX[2];
                    term = numer / denom;
                    for (int k = 0; k < NPoints; k++)
                    {
                        OCX[3][k] = new FloatComplex(term[k].Real, term[k].Imag);
                    }
                }
                else if (calMethod == MTEnum.CalMethod.SOLR)
                {
                    PerformThruCal_SOLR();
                }
                else
                {
                    DoubleComplexVector diff;
                    DoubleComplexVector ratio;
                    DoubleComplexVector term;
                    // Delay-only thru: expLine, exp2Line and expNeg2Line come from TwoPidC
                    // ThruLength f. With ThruLength 0 all three are 1, and the terms reduce to the
                    // raw thru ratios.
                    DoubleVector thruPhase = TwoPidC * ThruLength * FreqAdj;
                    DoubleComplexVector expLine = new DoubleComplexVector(zeros, thruPhase);
                    expLine = NMathFunctions.Exp(expLine);
                    thruPhase = 2.0 * thruPhase;
                    DoubleComplexVector exp2Line = new DoubleComplexVector(zeros, thruPhase);
                    exp2Line = NMathFunctions.Exp(exp2Line);
                    thruPhase = -thruPhase;
                    DoubleComplexVector expNeg2Line = new DoubleComplexVector(zeros, thruPhase);
                    expNeg2Line = NMathFunctions.Exp(expNeg2Line);

                    diff = (DoubleComplexVector)(sData[T22] - OCX[6]);
                    ratio = diff / ((DoubleComplexVector)OCX[8] + (DoubleComplexVector)OCX[7] * diff);
                    term = exp2Line * ratio;
                    for (int k = 0; k < NPoints; k++)
                    {
                        OCX[10][k] = new FloatComplex(term[k].Real, term[k].Imag);
                    }
                    diff = (DoubleComplexVector)(sData[T11] - OCX[0]);
                    ratio = diff / ((DoubleComplexVector)OCX[2] + (DoubleComplexVector)OCX[1] * diff);
                    term = exp2Line * ratio;
                    for (int k = 0; k < NPoints; k++)
                    {
                        OCX[4][k] = new FloatComplex(term[k].Real, term[k].Imag);
                    }
                    // Each transmission term uses the load match computed just above it, so the
                    // load updates must come first.
                    diff = (DoubleComplexVector)(OCX[1] * OCX[4]);
                    term = expLine * (DoubleComplexVector)sData[T21] * ((DoubleComplex)1.0 - diff * expNeg2Line);
                    for (int k = 0; k < NPoints; k++)
                    {
                        OCX[3][k] = new FloatComplex(term[k].Real, term[k].Imag);
                    }
                    diff = (DoubleComplexVector)(OCX[10] * OCX[7]);
                    term = expLine * (DoubleComplexVector)sData[T12] * ((DoubleComplex)1.0 - diff * expNeg2Line);
                    for (int k = 0; k < NPoints; k++)
                    {
                        OCX[9][k] = new FloatComplex(term[k].Real, term[k].Imag);
                    }
                }
            }
            catch (CalException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new CalException("Exception occurred in Perform_12T_ThruUpdate of CalLRX: " + e.Message);
            }
        }
    } //end class
} //end namespave
