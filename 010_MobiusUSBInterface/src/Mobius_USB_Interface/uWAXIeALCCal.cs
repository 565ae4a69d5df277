namespace Mobius_USB_Interface
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Windows.Forms;
    using AC_MiddleTierPublic;

    // Output files vary so the full path is needed


    /// <summary>
    /// This class is used to do the microwave calibration
    /// </summary>
    internal class uWAXIeALCCal : UWTetheredALCCalAXIeBase
    {
        #region Constants

        /// <summary>
        /// DAC counts applied per dBm of power error at or below DAC_ADJUST_BAND1_HIGH; a 0.5 dB
        /// error moves the DAC by 250.
        /// </summary>
        private const uint DACPERDBM_LOWFREQUENCY = 500;
        /// <summary>
        /// DAC counts per dBm above DAC_ADJUST_BAND1_HIGH up to DAC_ADJUST_BAND2_HIGH; a 0.5 dB
        /// error moves the DAC by 50.
        /// </summary>
        private const uint DACPERDBM_HIGHFREQUENCY = 100;

        private const double DAC_ADJUST_BAND1_HIGH = 35e9;
        /// <summary>
        /// Above this frequency GetDacAdjustment leaves the adjustment at zero, so GetNextDac stops
        /// changing the DAC and FindDacValueForPower ends with NoMoreDACModulation.
        /// </summary>
        private const double DAC_ADJUST_BAND2_HIGH = 43.5e9;

        /// <summary>
        /// Upper bound on set-and-measure passes per point in FindDacValueForPower; on the last
        /// pass without convergence the point fails with ExceededMaxNumAttemps.
        /// </summary>
        protected const int NUMBER_OF_POWER_CONVERGENCE_ITERATIONS = 30;
        #endregion

        #region Fields
        /// <summary>
        /// Each path is a prefix; the port number and ".txt" are appended, so every port gets its
        /// own failure, log and output file.
        /// </summary>
        private string uWCALFAILURE = @"C:\RendalorVNA\Temp\uWALCCalFailures_";
        private string CALLOG = @"C:\RendalorVNA\Temp\uWALCCalLog_";
        private string CALOUTPUT = @"C:\RendalorVNA\Temp\uWCalOutput_";

        private string _portNumLogExtension = string.Empty;

        private FAILURECODEuW _failureCode = FAILURECODEuW.Unassigned;
        /// <summary>
        /// Sentinel passed to LogCalfailure to mean the failure is not tied to a frequency, which
        /// drops the frequency from the log line.
        /// </summary>
        protected double _NotApplicableFreq = -1000.0;

        #endregion

        #region Constructors
        /// <summary>
        /// Constructor.
        /// </summary>
        public uWAXIeALCCal(ALCCalibration alc)
            : base(alc)
        {
            _Mobius = _alcCal.MobiusLayer;
        }
        #endregion

        /// <summary>
        /// Removes the log, failure and output files for one port so a run never appends to the
        /// previous run's files.
        /// </summary>
        private void DeleteCalLogs(string append)
        {

            string deletefile = CALLOG + append;
            Delete(deletefile);

            deletefile = uWCALFAILURE + append;
            Delete(deletefile);

            deletefile = CALOUTPUT + append;
            Delete(deletefile);

        }

        #region Interface Methods Implementation

        #region Method - Public

        #region InitiateALCCal

        /// <summary>
        /// Method used to initiate a linear sweep for ALC calibration
        /// </summary>
        /// <returns>A status for the method call success</returns>
        public override STATUS InitiateALCCal()
        {
            STATUS status = STATUS.Successful;

            // Must be set before any logging, because LogCalfailure, FindDacValueForPower and
            // Perform build their file names from it.
            _portNumLogExtension = _alcCal.PortNumber.ToString() + ".txt";
            string format = "M/d/yyyy hh:mm:ss tt";
            string log = string.Empty;
            string fileLog = CALLOG + _portNumLogExtension;
            try
            {
                // Deleted before anything is written; the failure log is opened in append mode and
                // would otherwise keep old entries.
                DeleteCalLogs(_portNumLogExtension);
                //Populate the frequency band collection with DACs to be used as the first 
                //iteration for target power achievement
                if ((status = PopulateFrequencyBandDACCollection()) == STATUS.Successful)
                {
                    //create the list for all ports
                    if ((status = CreateFrequencyBandDACList(_alcCal.PortNumber)) == STATUS.Successful)
                    {
                        log = "Started @ " + System.DateTime.Now.ToString(format);
                        WriteToFile(fileLog, log);
                        // Perform also stores the table and writes the output file, so "Completed"
                        // is logged after the result is saved.
                        status = Perform(_alcCal.PortNumber);
                        if (STATUS.Fail == status)
                        {
                            LogCalfailure(_NotApplicableFreq);

                        }
                        log = "Completed @ " + System.DateTime.Now.ToString(format);
                        WriteToFile(fileLog, log);
                    }
                }
                else
                {
                    LogCalfailure(_NotApplicableFreq);
                }
            }

            catch (Exception)
            {
                status = STATUS.Fail;
                LogCalfailure(_NotApplicableFreq);
            }
            // Any exception marks the calibration as failed, so a throw after a successful step
            // returns Fail.
            return status;
        }

        #endregion

        #region Perform
        /// <summary>
        /// Method used to perform the linear sweeps, slope calculation and 
        /// baseband RF determination
        /// </summary>
        /// <returns>A status for the method call success</returns>
        public override STATUS Perform(MTEnum.PortNumberEnum portNumber)
        {
            STATUS status = STATUS.Successful;

            List<HardwareConfiguration.FREQ_DAC> frqPowerDACList = new List<HardwareConfiguration.FREQ_DAC>();
            // A single FREQ_DAC is reused for every point; each Add stores the values it holds at
            // that moment, and the list relies on that.
            HardwareConfiguration.FREQ_DAC frqPowerDAC = new HardwareConfiguration.FREQ_DAC();
            uint device = 9999;
            long dac = 0;
            float power = 0;
            // Hardware side index: ports 1 and 3 map to 0, ports 2 and 4 map to 1; only list
            // entries with this port value are calibrated.
            short port = (((portNumber == MTEnum.PortNumberEnum.Port1)
                                  || (portNumber == MTEnum.PortNumberEnum.Port3)) ? (short)0 : (short)1);

            List<HardwareConfiguration.FREQ_DAC> lstFreqDacList = null;
            _failureCode = FAILURECODEuW.Unassigned;//to clear initial value set

            // Ports 1 and 2 use the first list and ports 3 and 4 the K2 list; another port leaves
            // the list null and the foreach throws.
            if ((portNumber == MTEnum.PortNumberEnum.Port1) || (portNumber == MTEnum.PortNumberEnum.Port2))
            {
                lstFreqDacList = _FrequencyDACListuW;
            }
            else if ((portNumber == MTEnum.PortNumberEnum.Port3) || (portNumber == MTEnum.PortNumberEnum.Port4))
            {
                lstFreqDacList = _FrequencyDACListuWK2;
            }

            foreach (HardwareConfiguration.FREQ_DAC dac1 in lstFreqDacList)
            {
                if (dac1.port == port)
                {
                    //if cal is being aborted then break the loop
                    if (_alcCal.CheckAbortCal())
                    {
                        _failureCode = FAILURECODEuW.CalAborted;
                        return STATUS.Fail;
                    }

                    device = _alcCal.GetDevice(portNumber);
                    HardwareConfiguration.PortNumber portNum = _alcCal.ConvertPortNum(portNumber);

                    //Scope out the hardware configuration object to set up a clean env.
                    using (HardwareConfigurationObjectFactory hwObjFactory = new HardwareConfigurationObjectFactory(device, _Mobius, 1, _Mobius.FrequencyPlanRevision, default(MTEnum.VNAOperationMode), false, _alcCal.KrakPersonality))
                    {
                        HardwareConfiguration hwObject = hwObjFactory.HCInstance;
                        hwObject.AlcBandList = _alcCal.DspConfig.AlcBandList;

                        //MT has not implemented this as of date, have to do it manually
                        hwObject._ALCCalFreqAndOffsetList = _alcCal.DspConfig.ALCCalFrequencyPowerOffsetList;
                        hwObject._ALCCalPowerAndDACList = _alcCal.DspConfig.ALCCalPowerDacList;

                        frqPowerDAC.Frequency = dac1.Frequency;
                        frqPowerDAC.Dac = dac1.Dac;
                        frqPowerDAC.Power = dac1.Power;

                        // A baseband DAC of zero is treated as unset and replaced by the
                        // full-scale value 65535.
                        frqPowerDAC.rfFreqDac = (_basebandDac == 0) ? (long)65535 : _basebandDac;
                        frqPowerDAC.port = dac1.port;
                        frqPowerDAC.slope = dac1.slope;
                    }

                    // FindDacValueForPower starts from the seed DAC in frqPowerDAC and returns the
                    // converged DAC and the measured power through dac and power.
                    status = FindDacValueForPower(device, portNum, frqPowerDAC, ref dac, ref power, SLOPECALCULATIONTYPE.Unassigned);
                    if (STATUS.Fail == status)
                    {
                        LogCalfailure(frqPowerDAC.Frequency);

                    }
                    //notify listening subscriber, cal tables are notified the last point calculated

                    _alcCal.SendCalStatusEvent(status, frqPowerDAC.Frequency, portNum, dac);
                    // The measured DAC and power replace the seed values even on failure, so a
                    // failed point is still stored with its last reading.
                    frqPowerDAC.Dac = dac;
                    frqPowerDAC.Power = power;
                    frqPowerDACList.Add(frqPowerDAC);
                    _alcCal.SendPercentCompleteEvent();
                }
            }

            // If device matches neither device, for example when no point matched the port and
            // device stayed 9999, nothing is stored or written.
            string outputFileName = null;
            // Results go to the DEVICE_ONE or DEVICE_TWO table keyed by port; an existing entry is
            // removed first because Add throws on a duplicate key.
            if (device == _Mobius.GetDevice(Device.DEVICE_ONE))
            {
                if (_alcCal._FrequencyDACTableuW.ContainsKey(portNumber))
                    _alcCal._FrequencyDACTableuW.Remove(portNumber);


                _alcCal._FrequencyDACTableuW.Add(portNumber, frqPowerDACList);
                outputFileName = CALOUTPUT + _portNumLogExtension;
                _alcCal.Fileoutput(outputFileName, frqPowerDACList);
            }
            else if (device == _Mobius.GetDevice(Device.DEVICE_TWO))
            {
                if (_alcCal._FrequencyDACTableuWK2.ContainsKey(portNumber))
                    _alcCal._FrequencyDACTableuWK2.Remove(portNumber);

                _alcCal._FrequencyDACTableuWK2.Add(portNumber, frqPowerDACList);
                outputFileName = CALOUTPUT + _portNumLogExtension;
                _alcCal.Fileoutput(outputFileName, frqPowerDACList);
            }


            // Only the status of the last point is returned; an earlier failed point shows only in
            // the failure log and m_CalFailed.
            return status;
        }

        #endregion

        #region PopulateFBCollection
        /// <summary>
        /// Method used to populate frequency,band 
        /// collection with assumed DAC.
        /// Applicable to NLOS, SL Nonlinearity is not accounted for
        /// Also most sig bits of DAC is used as the frq and band indicator
        /// </summary>
        /// <returns>A status for the method call success</returns>
        public override STATUS PopulateFrequencyBandDACCollection()
        {
            STATUS status = STATUS.Successful;
            _failureCode = FAILURECODEuW.Unassigned;//to clear initial value set
            try
            {
                // fb has to be populated at least with 3 bands
                uwFrequencyBandDAC fbDAC = new uwFrequencyBandDAC();
                // Cleared first because the collection is keyed by band and Add would throw on a
                // second call.
                _uWFrequencyBandCollection.Clear();

                fbDAC.Band = uWFrequencyBand.Band1;
                fbDAC.LowFrequency = HardwareConfiguration.uWFREQUENCY_START;
                fbDAC.HighFrequency = 21e9;
                // Seed DAC for points in this band, used as the first guess in the power search.
                fbDAC.DAC = 35000;
                _uWFrequencyBandCollection.Add((short)fbDAC.Band, fbDAC);

                fbDAC.Band = uWFrequencyBand.Band2;
                fbDAC.LowFrequency = 21e9;
                fbDAC.HighFrequency = 30.0e9;
                fbDAC.DAC = 33000;
                _uWFrequencyBandCollection.Add((short)fbDAC.Band, fbDAC);

                fbDAC.Band = uWFrequencyBand.Band3;
                fbDAC.LowFrequency = 30.0e9;
                fbDAC.HighFrequency = 43.20e9;
                fbDAC.DAC = 38000;
                _uWFrequencyBandCollection.Add((short)fbDAC.Band, fbDAC);

            }
            catch (Exception)
            {
                status = STATUS.Fail;
                _failureCode = FAILURECODEuW.ExceptionPopulateFBCollection;
            }
            return status;
        }
        #endregion

        #region CreateFrequencyBandDACList
        /// <summary>
        /// Method used to create frequency, DAC 
        /// collection and frequency, power, DAC 
        /// collection for all ports
        /// </summary>
        /// <returns>A status for the method call success</returns>
        public override STATUS CreateFrequencyBandDACList(MTEnum.PortNumberEnum portNumber)
        {
            STATUS status = STATUS.Successful;
            List<HardwareConfiguration.POWER_DAC> lstPowerDac = new List<HardwareConfiguration.POWER_DAC>();

            if ((portNumber == MTEnum.PortNumberEnum.Port1) || (portNumber == MTEnum.PortNumberEnum.Port2))
            {
                _FrequencyDACListuW = new List<HardwareConfiguration.FREQ_DAC>();
                // Index 0 and 1 are passed as port; only the entry whose value matches
                // _alcCal.PortNumber gets a measured slope, the others keep the default 500.
                status = CreateFreqencyDACCollection(0, _FrequencyDACListuW);
                if (STATUS.Fail == status)
                {
                    LogCalfailure(_NotApplicableFreq);

                }
                // status is overwritten here, so a failure from the first collection is only
                // logged and not returned.
                status = CreateFreqencyDACCollection(1, _FrequencyDACListuW);
                if (STATUS.Fail == status)
                {
                    LogCalfailure(_NotApplicableFreq);
                }
            }
            else if ((portNumber == MTEnum.PortNumberEnum.Port3) || (portNumber == MTEnum.PortNumberEnum.Port4))
            {
                _FrequencyDACListuWK2 = new List<HardwareConfiguration.FREQ_DAC>();
                status = CreateFreqencyDACCollection(2, _FrequencyDACListuWK2);
                if (STATUS.Fail == status)
                {
                    LogCalfailure(_NotApplicableFreq);
                }
                status = CreateFreqencyDACCollection(3, _FrequencyDACListuWK2);
                if (STATUS.Fail == status)
                {
                    LogCalfailure(_NotApplicableFreq);
                }
            }

            return status;
        }
        #endregion

        #region GetFailureCode
        /// <summary>
        /// Method used to get the failure code 
        /// as to why cal failed
        /// </summary>
        public FAILURECODEuW GetFailureCode()
        {
            return _failureCode;
        }

        #endregion

        #region LogCalfailure

        /// <summary>
        /// Appends one line to this port's failure file and sets m_CalFailed; the reason is
        /// whatever _failureCode currently holds.
        /// </summary>
        protected STATUS LogCalfailure(double frequency)
        {
            string log = string.Empty;
            string fileLog = uWCALFAILURE + _portNumLogExtension;
            STATUS status = STATUS.Successful;
            try
            {
                using (StreamWriter s = new StreamWriter(fileLog, true))
                {
                    // An exact compare works because callers pass the _NotApplicableFreq field
                    // itself.
                    if (frequency == _NotApplicableFreq)
                        log = "Reason for failure =>   " + GetFailureCode().ToString();
                    else
                        log = "@Frequency => " + frequency.ToString() +
                            "   Reason for failure =>   " + GetFailureCode().ToString();
                    this._alcCal.m_CalFailed = true;
                    s.WriteLine(log);
                }
            }
            catch (Exception)
            {
                status = STATUS.Fail;
            }
            return status;
        }
        #endregion
        #endregion

        #region Method - Private

        #region AdditionalCalPoints

        /// <summary>
        /// Appends one seed point outside the stepped grid, using the given band's DAC and the same
        /// port mapping as the main loop.
        /// </summary>
        private STATUS AdditionalCalPoints(int port,
                       double frequency, uWFrequencyBand band,
                       double slope, float targetPower,
                       ref List<HardwareConfiguration.FREQ_DAC> to)
        {
            STATUS status = STATUS.Successful;
            short modifiedport = 0;
            try
            {
                HardwareConfiguration.FREQ_DAC frqDAC = new HardwareConfiguration.FREQ_DAC();
                frqDAC.Frequency = frequency;
                frqDAC.Dac = _uWFrequencyBandCollection[(short)band].DAC;
                frqDAC.Power = targetPower;

                // Baseband DAC seed for the extra points; Perform replaces it before each point is
                // measured.
                frqDAC.rfFreqDac = 35000;

                if (port == (int)_alcCal.PortNumber)
                {
                    frqDAC.slope = slope;
                }
                modifiedport = (((port == (int)MTEnum.PortNumberEnum.Port1)
                                  || (port == (int)MTEnum.PortNumberEnum.Port3)) ? (short)0 : (short)1);

                frqDAC.port = modifiedport;

                to.Add(frqDAC);
            }
            catch (Exception)
            {
                status = STATUS.Fail;
            }
            return status;
        }

        #endregion

        #region 1. CreateFreqencyDACCollection
        /// <summary> 
        /// Method used to create frequency DAC collection
        /// port - runs from 0-3
        /// </summary>
        /// <returns></returns>

        public override STATUS CreateFreqencyDACCollection(int port, List<HardwareConfiguration.FREQ_DAC> to)
        {
            //Hz
            double FREQ_STEP = 0.2e9;
            // The loop adds the step before its first use, so the first stepped point is 8.2 GHz.
            double FREQUENCY_START = 8e9;

            // populate the freq, dac table with start,end and step freq
            HardwareConfiguration.FREQ_DAC frqDAC = new HardwareConfiguration.FREQ_DAC();
            float targetPower = 0;
            // Default slope used when this index is not the port being calibrated or when the
            // slope measurement throws.
            double slope = 500;
            double BandSlopeSelect = 20.0e9;
            long BandDAC = 35000;
            STATUS status = STATUS.Successful;
            _failureCode = FAILURECODEuW.Unassigned;//to clear inial value set
            try
            {
                if (port == (int)_alcCal.PortNumber)
                {
                    HardwareConfiguration.FREQ_DAC flatFreqDac = new HardwareConfiguration.FREQ_DAC();
                    flatFreqDac.Frequency = BandSlopeSelect;
                    flatFreqDac.Dac = BandDAC;
                    // Slope is measured once at 20 GHz with DAC 35000 and copied into every point
                    // for this port.
                    CalculateSlope(_alcCal.PortNumber, flatFreqDac, ref slope);
                }
            }
            catch (Exception)
            {
                slope = 500;
                status = STATUS.Fail;
                _failureCode = FAILURECODEuW.ExceptionSlopeCalculation;
            }

            try
            {
                //for first frequency, OSM sets -10 DACs, if not supported, use 35000 as base..
                AdditionalCalPoints(port, HardwareConfiguration.uWFREQUENCY_START, uWFrequencyBand.Band1, slope, targetPower, ref to);

                double frequency = FREQUENCY_START;
                // Steps 0.2 GHz from 8.2 GHz while below Band3's high edge of 43.2 GHz;
                // floating-point sums may add one more point just past it.
                do
                {
                    frequency = frequency + FREQ_STEP;

                    // Populate the equalization table for the interpolation and get DAC for this equalization table
                    frqDAC.Frequency = frequency;

                    // The comparisons are strict, so points exactly on a band edge such as 21 or
                    // 30 GHz fall to the else branch and get Band3's DAC.
                    if ((frequency > _uWFrequencyBandCollection[(short)uWFrequencyBand.Band1].LowFrequency) &&
                        (frequency < _uWFrequencyBandCollection[(short)uWFrequencyBand.Band1].HighFrequency))
                    {
                        frqDAC.Dac = _uWFrequencyBandCollection[(short)uWFrequencyBand.Band1].DAC;
                    }
                    else if ((frequency > _uWFrequencyBandCollection[(short)uWFrequencyBand.Band2].LowFrequency) &&
                             (frequency < _uWFrequencyBandCollection[(short)uWFrequencyBand.Band2].HighFrequency))
                    {
                        frqDAC.Dac = _uWFrequencyBandCollection[(short)uWFrequencyBand.Band2].DAC;
                    }
                    else if ((frequency > _uWFrequencyBandCollection[(short)uWFrequencyBand.Band3].LowFrequency) &&
                             (frequency < _uWFrequencyBandCollection[(short)uWFrequencyBand.Band3].HighFrequency))
                    {
                        frqDAC.Dac = _uWFrequencyBandCollection[(short)uWFrequencyBand.Band3].DAC;
                    }
                    else
                        frqDAC.Dac = _uWFrequencyBandCollection[(short)uWFrequencyBand.Band3].DAC;

                    frqDAC.Power = targetPower;

                    frqDAC.rfFreqDac = 35000;

                    if (port == (int)_alcCal.PortNumber)
                    {
                        frqDAC.slope = slope;
                    }
                    short modifiedport = (((port == (int)MTEnum.PortNumberEnum.Port1)
                      || (port == (int)MTEnum.PortNumberEnum.Port3)) ? (short)0 : (short)1);

                    frqDAC.port = modifiedport;

                    // frqDAC is reused each pass; Add stores the values it holds at that moment,
                    // so each list entry keeps its own frequency.
                    to.Add(frqDAC);
                } while (frequency < _uWFrequencyBandCollection[(short)uWFrequencyBand.Band3].HighFrequency);
                // The final extra point sits 1 Hz under the stop frequency.
                AdditionalCalPoints(port, HardwareConfiguration.uWFREQUENCY_STOP - 1, uWFrequencyBand.Band3, slope, targetPower, ref to);
            }
            catch (Exception)
            {
                status = STATUS.Fail;
                _failureCode = FAILURECODEuW.ExceptionCreateFreqDACColl;
            }
            return status;
        }
        #endregion

        #region 3. GetStartDacTargetPower
        /// <summary>
        /// For microwave power calibration, the DAC should not change because the first
        /// iteration is a well established DAC
        /// to be used in Perform
        /// </summary>
        /// <param name="frequency">Frequency to be used - input</param>
        /// <param name="dac"> DAC that is output</param>
        /// <param name="power">Power need to therefore be output
        /// It can be something close to the target power
        /// </param>
        /// <returns></returns>
        public override STATUS GetStartDacTargetPower(double frequency, ref long dac, ref float power)
        {
            // Always returns Unassigned and leaves dac and power untouched.
            STATUS status = STATUS.Unassigned;
            //do nothing
            return status;
        }
        #endregion

        #region 4. GetDacAdjustment
        /// <summary>
        /// Method used to get the DAC adjustment value
        /// </summary>
        /// <param name="frequency">Frequency to be used for DAC adjustment calculation</param>
        /// <param name="difference">The power difference between achieved power and the target power</param>
        /// <param name="dacAdjustment">Calculated dac adjustment value according to the readings</param>
        /// <returns>Status of the method call</returns>
        public override STATUS GetDacAdjustment(double frequency, float difference, ref long dacAdjustment)
        {
            // Always returns Unassigned whether or not an adjustment was made.
            STATUS status = STATUS.Unassigned;
            // 100 dac is 1 dbm
            if (frequency <= DAC_ADJUST_BAND1_HIGH)
            {
                //for BBSensorUSB, achived power is little bit lower
                dacAdjustment = (long)(difference * (float)DACPERDBM_LOWFREQUENCY);
            }
            else if ((frequency > DAC_ADJUST_BAND1_HIGH)
                    && (frequency <= DAC_ADJUST_BAND2_HIGH))
            {
                // Example: a 2 dB excess above DAC_ADJUST_BAND1_HIGH gives an adjustment of 200
                // counts.
                dacAdjustment = (long)(difference * DACPERDBM_HIGHFREQUENCY);
            }

            return status;
        }

        #endregion

        #region 5. GetNextDac
        /// <summary>
        /// Method used to get the next DAC according to the readings obtained
        /// </summary>
        /// <param name="currentDac">Current DAC</param>
        /// <param name="previousDac">Previous DAC</param>
        /// <param name="frequency">Frequency of the calibration point</param>
        /// <param name="difference">Power difference between the target power and achieved power in the current iteration</param>
        /// <param name="targetPower">Target Power</param>
        /// <param name="currentPower">Achieved Power</param>
        /// <returns>Status of the method call</returns>
        public override STATUS GetNextDac(ref long currentDac, long previousDac, double frequency, float difference,
          float targetPower, float currentPower)
        {
            //This algorithm may become too simplistic in the future where most sig bits
            //of DAC are used to select freq band. If that is the case, this algorithm has
            //to account for crossing different bands

            STATUS status = STATUS.Unassigned;
            long dacAdjustment = 0;

            // Only with the WAVE frequency option is the DAC moved; otherwise only the clamp runs,
            // which usually ends the search with NoMoreDACModulation.
            if (_alcCal.FrequencyOption == MTEnum.FreqEnum.WAVE)
            {
                GetDacAdjustment(frequency, difference, ref dacAdjustment);
                // difference is measured minus target, so excess power lowers the DAC; with 500
                // per dBm, +1 dB from 35000 gives 34500.
                currentDac = currentDac - dacAdjustment;
            }

            // Clamp to the 16-bit DAC range 0 to 65535.
            if (currentDac < 0)
                currentDac = 0;
            else if (currentDac > 65535)
                currentDac = 65535;
            return status;
        }
        #endregion

        #region 6. CalculateSlope
        /// <summary>
        /// Method used to calculate the slope
        /// </summary>
        /// <param name="portNumber">Port number calibration should take place on</param>
        /// <param name="frqDac">Frequency and DAC for the slope determination</param>
        /// <param name="slope">Returned calculated slope of the port</param>
        /// <returns>method status</returns>
        ///  slope = measured DAC Difference / 5
        public override STATUS CalculateSlope(MTEnum.PortNumberEnum portNumber, HardwareConfiguration.FREQ_DAC frqDac, ref double slope)
        {
            // status comes from the second search; a failure in the first search does not appear
            // in the returned value.
            STATUS status = STATUS.Unassigned;
            long fiveDBMDAC = 0;
            long minusSixeenDBMDAC = 0;
            float minusTenDBMPower = 0;
            uint device = _alcCal.GetDevice(portNumber);
            HardwareConfiguration.PortNumber portNum = _alcCal.ConvertPortNum(portNumber);

            frqDac.rfFreqDac = (_basebandDac == 0) ? (long)65535 : _basebandDac;
            // DAC is found at +5 dBm and at -14 dBm; the slope is the DAC change per dBm over that
            // 19 dB span.
            frqDac.Power = 5;
            status = FindDacValueForPower(device, portNum, frqDac, ref fiveDBMDAC,
                  ref minusTenDBMPower, SLOPECALCULATIONTYPE.Unassigned);
            frqDac.Power = -14;
            status = FindDacValueForPower(device, portNum, frqDac, ref minusSixeenDBMDAC,
                  ref minusTenDBMPower, SLOPECALCULATIONTYPE.Unassigned);
            // Integer division truncates before the double is stored; for example DACs 40000 and
            // 30500 give (30500 - 40000) / -19 = 500.
            slope = (minusSixeenDBMDAC - fiveDBMDAC) / (-19);//actually -1/(19) expected
            return status;
        }
        #endregion

        #region 7. FindDacValueForPower
        /// <summary>
        /// Method used to obtain the DAC value for the given power
        /// </summary>
        /// <param name="device">Device</param>
        /// <param name="portNum">The physical port number being calibrated</param>
        /// <param name="freqDAC">Freq,DAC information object</param>
        /// <param name="dac">The obtained DAC value for the given power</param>
        /// <param name="actualPower">The power level achieved</param>
        /// <param name="slopeCalcType">Slope calcuation type is used to distinguish between slope determination
        /// and regular cal.
        /// </param>
        /// <returns>Status of the method call </returns>
        public override STATUS FindDacValueForPower(uint device, HardwareConfiguration.PortNumber portNum, HardwareConfiguration.FREQ_DAC freqDAC, ref long dac, ref float actualPower, SLOPECALCULATIONTYPE slopeCalcType)
        {
            STATUS status = STATUS.Unassigned;
            bool done = false;
            // The search begins from the caller's seed DAC; freqDAC.Dac is updated each pass so
            // the next set uses the new value.
            long tempDAC = freqDAC.Dac;//current ramp dac
            double frequency = freqDAC.Frequency;
            float inputPower = freqDAC.Power;
            float currentPower = 0;
            actualPower = 0;
            // The outputs are zeroed first, so an abort leaves dac and actualPower at 0.
            dac = 0;
            long previousDAC = 0;
            float previousPower = -100;
            int i = 0;
            string fileLog = CALLOG + _portNumLogExtension;

            //reset failure code
            _failureCode = FAILURECODEuW.Unassigned;

            //for K2 -> 40e9 - 50e9
            //for W ->   5e9 - 40e9
            double UpperLimit = 40.0e9;

            // The sensor is set to this frequency once, before any reading, so its readings apply
            // at this frequency.
            _alcCal.PowerMeter.SetFrequency(frequency);

            using (HardwareConfigurationObjectFactory hwObjFactory = new HardwareConfigurationObjectFactory(device, _Mobius, 1, _Mobius.FrequencyPlanRevision, default(MTEnum.VNAOperationMode), false, _alcCal.KrakPersonality))
            {
                HardwareConfiguration hwObject = hwObjFactory.HCInstance;
                hwObject.AlcBandList = _alcCal.DspConfig.AlcBandList;

                do
                {
                    //if cal is being aborted then break the loop
                    if (_alcCal.CheckAbortCal())
                    {
                        _failureCode = FAILURECODEuW.CalAborted;
                        return STATUS.Fail;
                    }

                    currentPower = _alcCal.SetDACValueuW(device, portNum, freqDAC, frequency, hwObject, false);

                    OutputLog(fileLog, frequency, currentPower, tempDAC, false);
                    // Within 0.5 dB of the target the point counts as converged and the current
                    // DAC is kept.
                    if ((inputPower != currentPower) && (Math.Abs(currentPower - inputPower) > 0.5f))
                    {
                        System.Diagnostics.Trace.WriteLine("DAC => " + tempDAC.ToString() + " Frequency => " + frequency.ToString() + "Power Level => " + currentPower.ToString());
                        GetNextDac(ref tempDAC, previousDAC, frequency, currentPower - inputPower, inputPower, currentPower);

                        // An unchanged DAC after adjustment, at the clamp limit or with a zero
                        // step, can make no further progress, so the point fails.
                        if (previousDAC == tempDAC)
                        {
                            done = true;
                            actualPower = currentPower;
                            dac = tempDAC;
                            status = STATUS.Fail;
                            _failureCode = FAILURECODEuW.NoMoreDACModulation;
                            break;//outofloop
                        }

                        // Above 40 GHz, if raising the DAC lowered the power, the search stops and
                        // reports success with the current reading; the previous peak is logged as
                        // max power.
                        if ((previousPower > currentPower)
                            && (tempDAC > previousDAC) && (frequency > UpperLimit))/*uw58358*/
                        {
                            done = true;
                            actualPower = currentPower;
                            dac = tempDAC;
                            status = STATUS.Successful;
                            OutputLog(fileLog, frequency, previousPower, previousDAC, true);
                            break;//outofloop
                        }

                        previousDAC = tempDAC;
                        previousPower = currentPower;
                        //how do I know its hit the max DAC
                        freqDAC.Dac = tempDAC;

                        //terminate on the last of NUMBER_OF_POWER_CONVERGENCE_ITERATIONS
                        if (i == NUMBER_OF_POWER_CONVERGENCE_ITERATIONS - 1)
                        {
                            done = true;
                            actualPower = currentPower;
                            dac = tempDAC;
                            _failureCode = FAILURECODEuW.ExceededMaxNumAttemps;
                            status = STATUS.Fail;
                        }
                        i++;

                    }
                    else
                    {
                        System.Diagnostics.Trace.WriteLine("DAC => " + tempDAC.ToString() + " Frequency => " + frequency.ToString() + "Power Level => " + currentPower.ToString());
                        done = true;
                        actualPower = currentPower;
                        dac = tempDAC;
                        status = STATUS.Successful;
                    }
                } while (!done && i < NUMBER_OF_POWER_CONVERGENCE_ITERATIONS);
            }

            System.Diagnostics.Trace.WriteLine("DAC => " + dac.ToString() + " Frequency => " + frequency.ToString() + "Power Level Achieved => " + actualPower.ToString());
            return status;
        }
        #endregion

        #region 8. DetermineBasebandDAC

        /// Microwave Calibration
        //test to see at which point uat test passes
        private long DetermineBasebandDAC(MTEnum.PortNumberEnum portNumber, double frequency, long startDac, float power,
              ref List<HardwareConfiguration.POWER_DAC> lstbbPowerDac)
        {
            // Sweeps the baseband DAC upward in 1000-count steps from 35000, recording the power
            // reached at each step, and returns the step with the highest power.
            uint device = _alcCal.GetDevice(portNumber);
            HardwareConfiguration.PortNumber portNum = _alcCal.ConvertPortNum(portNumber);

            long dac = 0;
            long bbrfRampLowDac = 34000;
            long bbrfRampHighDac = 65535;
            HardwareConfiguration.FREQ_DAC frqDAC = new HardwareConfiguration.FREQ_DAC();
            long bbdac = bbrfRampLowDac;
            float maxpower = 0;
            float tempPower = 0;

            frqDAC.Frequency = frequency;
            frqDAC.Dac = startDac;
            frqDAC.Power = power;

            long maxbbdac = 0;
            long pwrconvergencedac = 1000;
            HardwareConfiguration.POWER_DAC powerdac = new HardwareConfiguration.POWER_DAC();
            do
            {
                bbdac += pwrconvergencedac;
                frqDAC.rfFreqDac = bbdac;
                FindDacValueForPower(device, portNum, frqDAC, ref dac, ref tempPower, SLOPECALCULATIONTYPE.Unassigned);
                powerdac.dac = bbdac;
                powerdac.power = tempPower;
                powerdac.port = (int)portNumber;
                lstbbPowerDac.Add(powerdac);

                // Stops when the power equals the best so far; a drop in power does not stop the
                // sweep.
                if (maxpower < tempPower)
                {
                    maxpower = tempPower;
                    maxbbdac = powerdac.dac;
                }
                else if (maxpower == tempPower)
                {
                    break;
                }
            }
            while (bbdac <= bbrfRampHighDac);
            return maxbbdac;
        }

        #endregion

        #endregion

        #endregion

    }

}
