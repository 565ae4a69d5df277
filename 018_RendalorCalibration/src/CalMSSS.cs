/*
 * Computes a one-port reflection calibration for each port from several offset shorts and an
 * optional matched load, building on the SOLT calibration base class. The init overloads fix the
 * port count at two, build the frequency list from the channel's sweep mode and call initCommon,
 * which sizes the standards data and reserves thru, match, short and isolation slots; initCommon2
 * and setupStandardsModels then give those slots names and attach standard models. For one port,
 * Perform1PCal first calls Setup_1PCal_MSSS, which loads that port's settings and data indexes
 * into static fields. It then fits directivity, source match and reflection tracking at every
 * frequency point by weighted complex least squares and writes them into OCX. The static fields
 * are shared by every instance, so the setup and the fit must run back to back for the same port.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CenterSpace.NMath.Core;
using CenterSpace.NMath.Matrix;

using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;


namespace Rendalor.Calibration
{
    /// <summary>
    /// Overrides the CalSOLT initialization, model setup and one-port calculation; the two-port
    /// thru and isolation slots are laid out here but are not fitted in this class.
    /// </summary>
    [Serializable()]
    internal class CalMSSS : CalSOLT
    {
        /// <summary>
        /// sData slot of each measured short for the port in the current setup, indexed by the
        /// ShortNum value; Setup_1PCal_MSSS fills it and Perform1PCal reads it.
        /// </summary>
        protected static int[] ShortX = new int[10];
        /// <summary>
        /// sData slot of the measured match for the port in the current setup.
        /// </summary>
        protected static int Mx;
        private static int numArraysPerDeviceShortPort = 1;
        /// <summary>
        /// Evaluates to 1, so initCommon reserves exactly ten arrays per port for the shorts.
        /// </summary>
        private static int numDeviceArraysPerShort = 1 * numArraysPerDeviceShortPort;
        /// <summary>
        /// Modeled short reflections for the current port, in the same order as ShortX.
        /// </summary>
        private static FloatComplexVector[] GLShortX = new FloatComplexVector[10];
        /// <summary>
        /// Modeled reflection of the match standard for the current port, read per point when the
        /// match is used.
        /// </summary>
        private static CenterSpace.NMath.Core.DoubleComplexVector rm;
        /// <summary>
        /// Per-port settings copied from the port connector parameters in Setup_1PCal_MSSS and used
        /// by the next Perform1PCal.
        /// </summary>
        private static int MSSSNumShorts;
        private static bool MSSSUseMatch;
        private static double MSSSMatchElectricalLineDelta;
        private static bool MSSSApplyWeights;
        /// <summary>
        /// OCX rows that receive directivity, source match and reflection tracking; port 1 uses 0
        /// to 2 and every other port uses 6 to 8.
        /// </summary>
        private static int EDport;
        private static int EPportS;
        private static int ETport;


        /// <summary>
        /// Constructor for the CalMSSS object.
        /// </summary>
        public CalMSSS()
            : base()
        {
        }

        /// <summary>
        /// Default init method of CalMSSS.
        /// </summary>
        /// <param name="npts">number of points to expect</param>
        public override void init(int npts, int nPorts)
        {
            // Every point is an application point, and the port count is fixed at 2 whatever the
            // caller passes, because the array counts in initCommon depend on NPorts.
            NPoints = npts;
            NAppPoints = NPoints;
            NPorts = 2;

            //Set the object's allData vector to null
            m_AllData = null;

            //Set the object's freq vector to null
            m_Freq = null;

            //Call the initCommon() method
            initCommon(npts);
        } //end init()

        /// <summary>
        /// Default init method of CalMSSS.
        /// </summary>
        /// <param name="npts">number of points to expect</param>
        public override void init(int npts)
        {
            // Same steps as the two-argument overload; the frequency vector stays empty until FREQ
            // data is supplied.
            NPoints = npts;
            NAppPoints = NPoints;
            NPorts = 2;

            //Set the object's allData vector to null
            m_AllData = null;

            //Set the object's freq vector to null
            m_Freq = null;

            //Call the initCommon() method
            initCommon(npts);
        } //end init()

        /// <summary>
        /// Initializer of CalMSSS capable of Power Sweep and CW modes.
        /// </summary>
        /// <param name="channelAccessPoint">a IChannelAccessPoint</param>
        public override void init(IChannelAccessPoint channelAccessPoint)
        {
            // Builds the frequency array to match the channel's mode and stores it through DataIn
            // once the data storage exists.
            try
            {
                // Starts from the application point count; the branches below may replace it with
                // the display count or with 1.
                NPoints = channelAccessPoint.PostProcessingParam.ApplicationNumPoints;
                NAppPoints = NPoints;
                NPorts = 2;

                //Set the object's allData vector to null
                m_AllData = null;

                double[] FreqTemp = null;

                //Copy the channelAccessPoint to the base object
                ChannelAccessPoint = channelAccessPoint;

                // In C-profile digitizer mode, the point count and frequencies come from the
                // profiling list rather than from the sweep.
                if (channelAccessPoint.IsCProfileDigitizerMode)
                {
                    NPoints = channelAccessPoint.PostProcessingParam.DisplayNumPoints;
                    FreqTemp = new double[NPoints];
                    FreqTemp = channelAccessPoint.GetCProfilingFreqList().ToArray();
                }
                else
                {
                    // In CW mode outside the CW digitizer application, the calibration collapses
                    // to a single point at the CW frequency.
                    if (channelAccessPoint.CwMode.IsCwOn && !channelAccessPoint.IsCwDigitizerApp)
                    {
                        NPoints = 1;

                        FreqTemp = new double[NPoints];

                        for (int i = 0; i < NPoints; ++i)
                        {
                            FreqTemp[i] = channelAccessPoint.CwMode.CwFrequency;
                        }
                    }
                    else
                    {
                        FreqTemp = new double[NPoints];

                        // In a power sweep the power changes and the frequency does not, so every
                        // point gets the frequency at PwrSwpFreqIndex.
                        if (channelAccessPoint.ActiveSweepType == SweepTypeEnum.PowerSweep)
                        {
                            for (int i = 0; i < NPoints; i++)
                            {
                                FreqTemp[i] = channelAccessPoint.FrequencyList[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
                            }
                        }
                        else
                        {
                            // In other sweeps each application point maps through FrequencyIndexes
                            // to its entry in the full frequency list.
                            for (int i = 0; i < NPoints; i++)
                            {
                                FreqTemp[i] = channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[i]];
                            }
                        }
                    }
                }

                //Set the object's freq vector to null
                m_Freq = null;

                //Call the initCommon() method
                initCommon(NPoints);

                //Call the base class DataIn method with the FREQ data
                DataIn("FREQ", FreqTemp);
            }
            catch (CalException) { throw; }
            catch (Exception ex)
            {
                throw new CalException("Exception occurred in CalMSSS.init: " + ex.Message);
            }
        } //end init()

        /// <summary>
        /// Initialize the CalMSSS object.
        /// </summary>
        /// <param name="npts">smallest number of points the Calibration object can handle</param>
        protected override void initCommon(int npts)
        {
            // Sets the slot count that base.setupData allocates. For NPorts = 2 the count works
            // out as 6 standard slots + 2 matches + 20 shorts + 2 isolation terms = 30.
            try
            {
                //Initialize constant indexes
                // local data
                int ix = 0;
                // These are static indexes on CalSOLT, so assigning them here changes them for
                // every object that reads them.
                CalSOLT.T11 = ix++;
                CalSOLT.T12 = ix++;
                CalSOLT.T21 = ix++;
                CalSOLT.T22 = ix++;
                CalSOLT.A1B1 = ix++;
                CalSOLT.A2B2 = ix++;
                // At this point NStandards is 6, the number of thru and A/B slots counted so far.
                NStandards = ix++;

                int arrayCount = NStandards;

                //Each port has a MSSS match standard
                arrayCount += NPorts;

                //Each port can have 10 MSSS shorts standards
                arrayCount += (NPorts * (10 * numDeviceArraysPerShort));

                //Port Multiplicity for the raw calstandard data
                int portMultiplicity = 0;
                // Counts the port pairs as 1 + 2 + ... + (NPorts - 1); for two ports that gives
                // one pair, and so two isolation slots.
                for (int i = 2; i <= NPorts; i++)
                    portMultiplicity = portMultiplicity + (i - 1);

                //Each pair of ports will have ForwardIsolation and ReverseIsolation calstandards
                arrayCount = arrayCount + (portMultiplicity * 2);
                NStandards = arrayCount;

                //Call the base class setupData() method to setup data and hashtable
                base.setupData();

                // Rotate_init runs after setupData, so the data storage already exists when it is
                // called.
                this.Rotate_init();

                // Every listed port pair starts with its true-thru flag set to false.
                myTrueThru.Add(CalPort.two_One, false);
                myTrueThru.Add(CalPort.One_Three, false);
                myTrueThru.Add(CalPort.One_Four, false);
                myTrueThru.Add(CalPort.two_Three, false);
                myTrueThru.Add(CalPort.two_Four, false);
                myTrueThru.Add(CalPort.three_Four, false);

            }
            catch (CalException) { throw; }
            catch (Exception ex)
            {
                throw new CalException("Exception occurred in CalMSSS.initCommon: " + ex.Message);
            }
        }//end initCommon()

        /// <summary>
        /// Initialize the common model and alias tables
        /// </summary>
        /// <param name="npts">smallest number of points the Calibration object can handle</param>
        protected override void initCommon2(int npts)
        {
            try
            {
                // Takes the first NStandards * npts elements of m_AllData as the raw standards
                // data; with 30 slots and 201 points that covers elements 0 to 6029.
                m_RawCalStand = m_AllData[new Range(0, NStandards * npts - 1)];

                setupStandardsModels();

                // Names the six thru and A/B slots so they can be looked up as strings.
                m_HashTable.Add("T11", sData[CalSOLT.T11]);
                m_HashTable.Add("T12", sData[CalSOLT.T12]);
                m_HashTable.Add("T21", sData[CalSOLT.T21]);
                m_HashTable.Add("T22", sData[CalSOLT.T22]);
                m_HashTable.Add("A1B1", sData[CalSOLT.A1B1]);
                m_HashTable.Add("A2B2", sData[CalSOLT.A2B2]);

                // Assigns the remaining slots in the same order as initCommon counted them. For
                // two ports, slot 6 is MSSSMatchPort1, 7 to 16 are its shorts, 17 is
                // MSSSMatchPort2, 18 to 27 its shorts, and 28 and 29 are X21 and X12.
                int x = CalSOLT.A2B2 + 1;

                for (int i = 1; i <= NPorts; i++)
                {
                    // The alias table stores the slot number as text under the "_base" name;
                    // Setup_1PCal_MSSS parses it back to find the row in sData.
                    m_aliasTable.Add("MSSSMatchPort" + i.ToString() + "_base", x.ToString());
                    m_HashTable.Add("MSSSMatchPort" + i.ToString(), sData[x]);
                    x++;


                    int shortIndex = 0;
                    // Short names are numbered from 1 while the loop walks the ShortNum values
                    // from First up to, but not including, Eleventh.
                    for (ShortNum sh = ShortNum.First; sh < ShortNum.Eleventh; sh++)
                    {
                        shortIndex++;
                        String shorts = "MSSSShort" + shortIndex.ToString();
                        m_aliasTable.Add(shorts + "Port" + i.ToString() + "_base", x.ToString());
                        m_HashTable.Add(shorts + "Port" + i.ToString(), sData[x]);
                        x++;

                        
                    }
                }

                // Each port pair i > j gets a forward slot Xij and then a reverse slot Xji,
                // filling the last slots that initCommon reserved.
                for (int i = 2; i <= NPorts; i++)
                {
                    for (int j = 1; j <= i - 1; j++)
                    {
                        m_aliasTable.Add("X" + i.ToString() + j.ToString() + "_base", x.ToString());
                        m_HashTable.Add("X" + i.ToString() + j.ToString(), sData[x]);		// forward leakage
                        x++;

                        m_aliasTable.Add("X" + j.ToString() + i.ToString() + "_base", x.ToString());
                        m_HashTable.Add("X" + j.ToString() + i.ToString(), sData[x]); 	// reverse leakage
                        x++;
                    }
                }

            }
            catch (CalException) { throw; }
            catch (Exception ex)
            {
                throw new CalException("Exception occurred in calMSSS.initCommon2: " + ex.Message);
            }
        }

        /// <summary>
        /// Initialize the Calstandards and store them in hashTable for quick access
        /// </summary>
        protected override void setupStandardsModels()
        {
            try
            {
                // Creates a model for each named standard under the same key as its data slot, so
                // that GetCalStandardModel can look it up by that name.
                CalDeviceFactory calDeviceFactory = new CalDeviceFactory();

                //Determine the number of models needed.
                int modelCount = 4;		// T11, T12, T21, T22
                // For two ports this gives 4 thru models + 2 match models + 20 short models = 26;
                // no models are made for A1B1, A2B2 or the isolation slots.
                modelCount += NPorts;	// OnePortMSSSMatch
                modelCount += NPorts * 10; // MSSSShorts

                //Initialize calStandardModel
                m_calStandardModel = new CalStandardModel[modelCount];
                int modelIndex = 0;

                //Each model will be setup here
                // individual port thrus
                m_calStandardModel[modelIndex] = calDeviceFactory.orderCalDevice(CalStandard.Thru, NPoints);
                ModelHashTable.Add("T11", m_calStandardModel[modelIndex]); modelIndex++;
                m_calStandardModel[modelIndex] = calDeviceFactory.orderCalDevice(CalStandard.Thru, NPoints);
                ModelHashTable.Add("T12", m_calStandardModel[modelIndex]); modelIndex++;
                m_calStandardModel[modelIndex] = calDeviceFactory.orderCalDevice(CalStandard.Thru, NPoints);
                ModelHashTable.Add("T21", m_calStandardModel[modelIndex]); modelIndex++;
                m_calStandardModel[modelIndex] = calDeviceFactory.orderCalDevice(CalStandard.Thru, NPoints);
                ModelHashTable.Add("T22", m_calStandardModel[modelIndex]); modelIndex++;



                for (int i = 1; i <= NPorts; i++)
                {
                    // Each port gets one fixed-load model for its match and then its short models,
                    // in the same order as initCommon2.
                    m_calStandardModel[modelIndex] = calDeviceFactory.orderCalDevice(CalStandard.Load_Fixed, NPoints);
                    ModelHashTable.Add("MSSSMatchPort" + i.ToString(), m_calStandardModel[modelIndex]); modelIndex++;

                    int shortIndex = 0;
                    for (ShortNum sh = ShortNum.First; sh < ShortNum.Eleventh; sh++)
                    {
                        shortIndex++;
                        m_calStandardModel[modelIndex] = calDeviceFactory.orderCalDevice(CalStandard.Short, NPoints);
                        ModelHashTable.Add("MSSSShort" + shortIndex.ToString() + "Port" + i.ToString(), m_calStandardModel[modelIndex]); modelIndex++;
                    }
                }
            }
            catch (System.Exception ex)
            {
                throw new CalException("Exception occurred in CalMSSS.setupStandardsModels: " + ex.Message);
            }
        } //end setUpStandardsModels()

        /// <summary>
        /// Precalculate indexes to calstandard 10 shorts and 1 onePortMSSSMatch by port
        /// </summary>
        protected void Setup_1PCal_MSSS(int port)
        {

            try
            {
                // PortConnectors is zero-based while port is one-based.
                AC_MiddleTierPublic.PostProcessing.Calibration.IMSSSTCalPort CalParamPULse = ChannelAccessPoint.TrCalibrator.MSSSTParams.PortConnectors[port - 1];

                // These values stay in the static fields and steer the fit in Perform1PCal for
                // this port.
                MSSSNumShorts = (int)CalParamPULse.NumberOfShorts;
                MSSSUseMatch = CalParamPULse.UseMatch;
                MSSSMatchElectricalLineDelta = CalParamPULse.MatchInfo.ElectricalLineDelta;
                MSSSApplyWeights = CalParamPULse.UseOptimalLength;

                string PortPowerString = "Port" + port.ToString();

                // Parses the slot number that initCommon2 stored under "MSSSMatchPortN_base".
                Mx = int.Parse(m_aliasTable["MSSSMatch" + PortPowerString + "_base"]);
                // Matching attenuation model for this port; Perform1PCal reads it point by point
                // when the match is used.
                rm = (CenterSpace.NMath.Core.DoubleComplexVector)this.GetCalStandardModel("MSSSMatch" + PortPowerString);//Matching attenuation


                int shortIndex = 0;
                for (ShortNum sh = ShortNum.First; sh < ShortNum.Eleventh; sh++)
                {
                    shortIndex++;
                    // The ShortNum value is used directly as the array index, so ShortX and
                    // GLShortX line up with the k loop in Perform1PCal.
                    int index = (int)sh;

                    String singleShortString = "MSSSShort" + shortIndex.ToString();
                    int X = int.Parse(m_aliasTable[singleShortString + PortPowerString + "_base"]);
                    // Only the parsed slot number is stored; the increment changes just the local
                    // copy.
                    ShortX[index] = X++;
                    GLShortX[index] = GetCalStandardModel(singleShortString + PortPowerString); // short gamma and length


                }

                // Port 1 writes to error-term rows 0 to 2; any other port number goes to rows 6 to
                // 8.
                if (port == 1)
                {
                    EDport = 0;
                    EPportS = 1;
                    ETport = 2;
                }
                else
                {
                    EDport = 6;
                    EPportS = 7;
                    ETport = 8;
                }

            }
            catch (CalException) { throw; }
            catch (Exception ex)
            {
                throw new CalException("Exception occurred in CalMSSS.Setup_1PCal_MSSS: " + ex.Message);
            }
        } //end Setup_1PCal_MSSS



        /// <summary>
        /// Perform the 1PCal
        /// </summary>
        /// 
        protected override void Perform1PCal(int port)
        {
            try
            {
                // Must run first, because the fit below reads the static indexes and settings that
                // it loads.
                Setup_1PCal_MSSS(port);

                //Instantiate the Data Conditions 
                AC_MiddleTierPublic.PostProcessing.Calibration.IMSSSTCalPort calParamMSSS = ChannelAccessPoint.TrCalibrator.MSSSTParams.PortConnectors[port - 1];
                // Clears the display flags so that only this run can set them; inside the point
                // loop they are only ever set to true.
                calParamMSSS.ClearDisplayConditions();

                // Lower limits on magnitude: feps_s keeps 1/rs and the residual norm away from
                // division by zero, and feps_ed keeps reflection tracking from coming out zero.
                const double feps_ed = 1e-08;
                const double feps_s = 1e-06;
                DoubleComplex dataZero = new DoubleComplex(0, 0);
                DoubleComplex dataOne = new DoubleComplex(1f, 0f);
                DoubleComplex rx;// Reflection page 1 - page 5, page 8
                // Number of ways to choose 3 shorts out of n, n(n-1)(n-2)/6; for example n = 5
                // gives 10. With fewer than 3 shorts it is 0 and no triples are built.
                int totalComb = (MSSSNumShorts * (MSSSNumShorts - 1) * (MSSSNumShorts - 2)) / 6;
                List<int[]> trips = new List<int[]>();
                // Lists every index triple i < j < k; for n = 4 this gives (0,1,2), (0,1,3),
                // (0,2,3) and (1,2,3).
                for (int i = 0; i < (MSSSNumShorts - 2); i++)
                {
                    for (int j = i + 1; j < (MSSSNumShorts - 1); j++)
                    {
                        for (int k = j + 1; k < MSSSNumShorts; k++)
                        {
                            if (trips.Count >= totalComb) break;
                            int[] tri = new int[3] { i, j, k };
                            trips.Add(tri);
                        }
                    }
                }


                // Every frequency point is solved on its own, using the data and models at index
                // q.
                for (int q = 0; q < this.NPoints; ++q)
                {

                    //At 1 point, estimated reflection of the matched attenuator
                    DoubleComplex measuredMatch;
                    DoubleComplex modelMatch;
                    // Without the match, both values are zero, and the match row of the system is
                    // never filled in below.
                    if (MSSSUseMatch == true)
                    {
                        measuredMatch = (DoubleComplex)sData[Mx][q];
                        modelMatch = rm[q];
                    }
                    else
                    {
                        measuredMatch = dataZero;
                        modelMatch = dataZero;
                    }


                    // Gs holds the measured reflection and GLs the modeled reflection of each
                    // short at this point.
                    DoubleComplexVector Gs = new DoubleComplexVector(MSSSNumShorts);
                    DoubleComplexVector GLs = new DoubleComplexVector(MSSSNumShorts);
                    for (int k = 0; k < MSSSNumShorts; k++)
                    {
                        rx = (DoubleComplex)sData[ShortX[k]][q];
                        Gs[k] = rx;

                        DoubleComplex rs = (DoubleComplex)(GLShortX[k])[q];
                        GLs[k] = rs;
                    }

                    // Each weight defaults to 1, which gives an unweighted fit when weights are
                    // off.
                    DoubleVector weights = new DoubleVector(MSSSNumShorts, 1);
                    //Flag for 1port MSSS weights
                    if (MSSSApplyWeights == true)
                    {

                        DoubleVector weights_p = new DoubleVector(totalComb);
                        for (int i = 0; i < totalComb; i++)
                        {
                            // For each triple, W is averaged into [[1, m(1/Γ), m(1/Γ²)], [m(Γ), 1,
                            // m(1/Γ)], [m(Γ²), m(Γ), 1]], where m is the mean over the three
                            // shorts. If the three Γ are equal, rows 2 and 3 are Γ and Γ² times
                            // row 1, so the determinant is 0: triples of shorts that sit close
                            // together score low.
                            DoubleComplexMatrix W = 3.0 * DoubleComplexMatrix.Identity(3);
                            for (int k = 0; k < MSSSNumShorts; k++)
                            {
                                if (trips[i][0].Equals(k) || trips[i][1].Equals(k) || trips[i][2].Equals(k))
                                {
                                    DoubleComplex rs = GLs[k];
                                    // A modeled short with magnitude below 1e-6 is replaced by
                                    // 1e-6 before it is inverted.
                                    rs = LimitFEPS(feps_s, rs);
                                    W[0, 1] = W[0, 1] + 1 / rs;
                                    W[1, 0] = W[1, 0] + rs;
                                    W[1, 2] = W[0, 1];
                                    W[2, 1] = W[1, 0];
                                    W[0, 2] = W[0, 2] + 1 / (rs * rs);
                                    W[2, 0] = W[2, 0] + rs * rs;
                                }
                            }
                            W /= 3.0;
                            weights_p[i] = NMathFunctions.Abs(NMathFunctions.Determinant(W));
                        }
                        // A short's weight is the total score of all triples that include it,
                        // scaled by the mean so that the weights average 1.
                        DoubleVector weights_s = new DoubleVector(MSSSNumShorts, 0);
                        for (int i = 0; i < MSSSNumShorts; i++)
                        {
                            for (int k = 0; k < totalComb; k++)
                            {
                                if (trips[k][0].Equals(i) || trips[k][1].Equals(i) || trips[k][2].Equals(i))
                                {
                                    weights_s[i] = weights_s[i] + weights_p[k];
                                }
                            }
                        }
                        double normalizer = NMathFunctions.Mean(weights_s);
                        for (int i = 0; i < MSSSNumShorts; i++)
                        {
                            weights[i] = weights_s[i] / normalizer;
                        }
                    }

                    // Each short gives one row of GL·u0 + u1 − GL·G·u2 = G, which is the one-port
                    // model G = (u1 + u0·GL)/(1 + u2·GL) in linear form. The extra row is for the
                    // match and stays zero unless it is filled below.
                    DoubleComplexMatrix yError = new DoubleComplexMatrix(MSSSNumShorts + 1, 3, dataZero);
                    DoubleComplexVector yVector = new DoubleComplexVector(MSSSNumShorts + 1, dataZero);
                    for (int i = 0; i < MSSSNumShorts; i++)
                    {
                        yError[i, 0] = GLs[i] * weights[i];
                        yError[i, 1] = (DoubleComplex)(double)weights[i];
                        yError[i, 2] = -GLs[i] * weights[i] * Gs[i];
                        yVector[i] = Gs[i] * weights[i];
                    }

                    if (MSSSUseMatch == true)
                    {

                        // For each triple, takes the smallest gap between its modeled short
                        // reflections; RateGLs is the best of these over all triples.
                        DoubleVector lineLength = new DoubleVector(totalComb);
                        for (int i = 0; i < totalComb; i++)
                        {
                            DoubleVector GDiff = new DoubleVector(3);
                            GDiff[0] = NMathFunctions.Abs(GLs[trips[i][0]] - GLs[trips[i][1]]);
                            GDiff[1] = NMathFunctions.Abs(GLs[trips[i][0]] - GLs[trips[i][2]]);
                            GDiff[2] = NMathFunctions.Abs(GLs[trips[i][1]] - GLs[trips[i][2]]);
                            lineLength[i] = (NMathFunctions.MinValue(GDiff));
                        }
                        double RateGLs = NMathFunctions.MaxValue(lineLength);
                        // The line delta is converted from degrees to radians; 2·sin(θ/2) is the
                        // chord between two points on the unit circle θ apart, so 60° gives 1.
                        double ElectricalLength = MSSSMatchElectricalLineDelta * Math.PI / 180;

                        double HLWD = 2 * NMathFunctions.Sin(ElectricalLength / 2);
                        // The match row is added only when no triple of shorts is spread at least
                        // that chord apart. It is weighted at twice the largest short weight so
                        // that it counts heavily in the fit.
                        if (RateGLs < HLWD)
                        {
                            int j = MSSSNumShorts;
                            double weight = 2 * NMathFunctions.MaxValue(weights);
                            yError[j, 0] = modelMatch * weight; //Yerror
                            yError[j, 1] = (DoubleComplex)(double)weight;     //Yerror
                            yError[j, 2] = -modelMatch * weight * measuredMatch; //Yerror
                            yVector[j] = measuredMatch * weight;        //Yvector
                        }

                    }

                    // If the decomposition is usable, the solution gives u1 as directivity, −u2 as
                    // source match and u0 − u1·u2 as reflection tracking, which are the terms of
                    // the standard one-port error model.
                    DoubleComplexSVDLeastSq svd = new DoubleComplexSVDLeastSq(yError);
                    if (svd.IsGood)
                    {
                        DoubleComplexVector u = svd.Solve(yVector); // parameter estimates
                        //ED port
                        DoubleComplex complexResidual = u[1];
                        OCX[EDport][q] = new FloatComplex(complexResidual.Real, complexResidual.Imag);
                        // Esd 
                        complexResidual = -u[2];
                        OCX[EPportS][q] = new FloatComplex(complexResidual.Real, complexResidual.Imag);
                        //ET port
                        DoubleComplex tx = (u[0] - u[1] * u[2]);
                        // Reflection tracking is kept at magnitude at least 1e-8, so a near-zero
                        // result becomes real 1e-8.
                        tx = LimitFEPS(feps_ed, tx);
                        complexResidual = tx;
                        OCX[ETport][q] = new FloatComplex(complexResidual.Real, complexResidual.Imag);

                        // Relative residual is ‖R‖/‖y‖, with ‖y‖ floored at 1e-6; above 0.1 at any
                        // point it marks the port's conditions as large.
                        DoubleComplexVector R = svd.ResidualVector(yVector);
                        double RNorm = R.TwoNorm();
                        double yVNorm = yVector.TwoNorm();
                        yVNorm = LimitFEPS(feps_s, yVNorm);
                        double relativeError = NMathFunctions.Abs(RNorm / yVNorm);
                        if (relativeError > 0.1) calParamMSSS.DisplayCalConditionsIsLarge = true;

                    }
                    else
                    {
                        // Fallback terms: directivity is set to the measured match (zero when the
                        // match is not used), source match to 0 and tracking to 1, and the port is
                        // flagged as having a poor least-squares result.
                        DoubleComplex complexResidual = measuredMatch;
                        OCX[EDport][q] = new FloatComplex(complexResidual.Real, complexResidual.Imag);
                        complexResidual = dataZero;
                        OCX[EPportS][q] = new FloatComplex(complexResidual.Real, complexResidual.Imag);
                        complexResidual = dataOne;
                        OCX[ETport][q] = new FloatComplex(complexResidual.Real, complexResidual.Imag);

                        calParamMSSS.DisplayLSQNotGood = true;

                    }
                }
            }
            catch (CalException) { throw; }
            catch (Exception ex)
            {
                throw new CalException("Exception occurred in CalMSSS.Perform1PCal: " + ex.Message);
            }
        } //end Perform1PCal()


        /// <summary>
        /// Writes nothing unless DJ_DEBUG is set. It writes one text line per point, the frequency
        /// followed by the first-column entries of that point's matrix separated by tabs, into a
        /// file named after param in the DJData folder.
        /// </summary>
        private void writeMSSSListRows(string param, List<CenterSpace.NMath.Core.DoubleMatrix> data)
        {
            try
            {
                if (DJ_DEBUG)
                {
                    String sPathPath = @"C:\";
                    if (!System.IO.Directory.Exists(sPathPath + "DJData"))
                    {
                        System.IO.Directory.CreateDirectory(sPathPath + "DJData");
                    }

                    string sPath = sPathPath + @"\DJData\";

                    System.IO.StreamWriter mfile = new System.IO.StreamWriter(sPath + param + ".txt");


                    for (int i = 0; i < NPoints; ++i)
                    {
                        string s = string.Format("{0}", Freq[i]);
                        for (int j = 0; j < data[i].Rows; ++j)
                        {
                            s += string.Format("\t{0}", data[i][j, 0]);
                        }

                        mfile.WriteLine(s);
                    }

                    mfile.Close();
                }

            }
            catch
            { };

        }

        /// <summary>
        /// Same as the real overload, except that each entry is written as its real and imaginary
        /// parts on the same line.
        /// </summary>
        private void writeMSSSListRows(string param, List<CenterSpace.NMath.Core.DoubleComplexMatrix> data)
        {
            try
            {
                if (DJ_DEBUG)
                {
                    String sPathPath = @"C:\";
                    if (!System.IO.Directory.Exists(sPathPath + "DJData"))
                    {
                        System.IO.Directory.CreateDirectory(sPathPath + "DJData");
                    }

                    string sPath = sPathPath + @"\DJData\";

                    System.IO.StreamWriter mfile = new System.IO.StreamWriter(sPath + param + ".txt");


                    for (int i = 0; i < NPoints; ++i)
                    {
                        string s = string.Format("{0}", Freq[i]);
                        for (int j = 0; j < data[i].Rows; ++j)
                        {
                            s += string.Format("\t{0}\t{1}", data[i][j, 0].Real, data[i][j, 0].Imag);
                        }

                        mfile.WriteLine(s);
                    }

                    mfile.Close();
                }

            }
            catch
            { };

        }

        /// <summary>
        /// Returns eps whenever |data_in| &lt; eps, and the input otherwise; the sign is lost, so
        /// −1e-9 with eps 1e-6 becomes +1e-6. A NaN fails the comparison and passes through
        /// unchanged.
        /// </summary>
        private float LimitFEPS(double feps_test, float data_in)
        {
            try
            {
                float sout = data_in;
                if ((double)NMathFunctions.Abs(sout) < feps_test)
                {
                    sout = (float)feps_test;
                }
                return sout;
            }
            catch
            {
                return data_in;
            }
        }

        private double LimitFEPS(double feps_test, double data_in)
        {
            try
            {
                double sout = data_in;
                if ((double)NMathFunctions.Abs(sout) < feps_test)
                {
                    sout = (double)feps_test;
                }
                return sout;

            }
            catch
            {
                return data_in;
            }
        }

        /// <summary>
        /// Complex versions put the real value eps in place of any value whose magnitude is below
        /// eps, which drops its phase; on an exception they return the input unchanged.
        /// </summary>
        private FloatComplex LimitFEPS(double feps_test, FloatComplex data_in)
        {
            try
            {
                FloatComplex sout = data_in;
                if ((double)NMathFunctions.Abs(sout) < feps_test)
                {
                    sout = new FloatComplex(feps_test, 0);
                }
                return sout;
            }
            catch
            {
                return data_in;
            }
        }

        private DoubleComplex LimitFEPS(double feps_test, DoubleComplex data_in)
        {
            try
            {
                DoubleComplex sout = data_in;
                if ((double)NMathFunctions.Abs(sout) < feps_test)
                {
                    sout = new DoubleComplex(feps_test, 0);
                }
                return sout;

            }
            catch
            {
                return data_in;
            }
        }

    }//end class CalMSSS
}//end namespace Rendalor.Calibration
