/*
 * Calibrates a VNA port's source output power by stepping a hardware attenuator at each factory
 * calibration frequency until an external power meter reads inside a target window, then stores
 * the resulting attenuation table in the instrument EEPROM. RunPowerCal drives the whole run. It
 * connects the sensor, runs StartPowerCalLoop once at the high output level and once at the low
 * level, restores the original output level, and on a pass writes the table and a calibration
 * stamp to the hardware. Both loop passes append to the same attenuation list and record list, so
 * the high-level entries fill the first 496 slots and the low-level entries the next 496.
 * Progress, pass/fail and abort outcomes are reported through the inherited events. Calibration
 * stamps and per-port records are cached lazily in dictionaries keyed by port number.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using AC_MiddleTierPublic;
using KittyHawkHWLib;
namespace Mobius_USB_Interface
{
    public class KittyPowerCal : PowerCalibration, AC_MiddleTierPublic.IKittyPowerCal
    {
        #region Private Data

        /// <summary>
        /// Power meter that measures the source output. The constructor also stores it in the base
        /// PowerMeter property.
        /// </summary>
        AC_MiddleTierPublic.IPowerMeterControl _powerMeter = null;
        IVnaConfiguration VnaConfig = VnaConfiguration.Instance;

        IKittyPowerCalHWControl _kittyPowerCalHWControl = null;
        private IHWControl _USBControl = HWLib.Instance;

        private int _portNum = 1;
        private bool _calValidFlag = true;
        private int ModuleSN = 0;
        private List<float> PowerCalFromEEPROM = new List<float>();
        private List<PowerCalDataPoint> _powerCalData = new List<PowerCalDataPoint>();
        private static KittyPowerCal _instance = null;

        /// <summary>
        /// Number of table slots reserved for one power level. Low-level values start at this
        /// index, and the combined table is padded to twice this size.
        /// </summary>
        private const int NumberOfCalPoints = 496;

        /// <summary>
        /// Output level codes passed to the hardware. StartPowerCalLoop compares against them to
        /// choose the tolerance window and the half of the stored attenuation table to use.
        /// </summary>
        private const uint OutputPowerHigh = 2;
        private const uint OutputPowerLow = 3;
        private const uint OutputPowerMax = 4;

        /// <summary>
        /// Output level read before calibration starts and written back afterwards, so the
        /// instrument returns to its prior setting.
        /// </summary>
        private uint _powerLevel;

        private int _calProgressIndex = 0;
        eStatus _calStatus = eStatus.Unassigned;

        /// <summary>
        /// Polled by StartPowerCalLoop after every retry and after every frequency. Setting it
        /// through AbortCal stops the loop at the next check.
        /// </summary>
        private bool _pendingAbortRequest = false;
        /// <summary>
        /// Readings below this value count as a possibly lost sensor connection. If the first five
        /// frequencies of one pass all read below it, the run is stopped.
        /// </summary>
        private const float ReadingThreshold = -35f;
        private const int SensorReadDelayMilliseconds = 20;

        private float _sourceAttenuation;
        private uint _version;

        private IMobius _Mobius;

        /// <summary>
        /// Per-port records from the most recent passing calibration, created on first access
        /// through PowerCalRecords.
        /// </summary>
        private Dictionary<int, List<PowerCalRecord>> _failedFrequenciesAfterCal;

        /// <summary>
        /// Cache of stamps read from the device for ports 1 and 2. It is built on first access to
        /// CalStamps and cleared by ErasePowerCalFromEeprom.
        /// </summary>
        private Dictionary<int, PowerCalStamp> _calStamps;


        //***** AC_MiddleTierPublic.IKittyPowerCal members **********//
        //Events
        public override event EventHandler<AC_MiddleTierPublic.OneParamEventArg<float>> CalPercentageChangeEvent;
        public override event EventHandler<AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus>> CalAbortEvent;
        public override event EventHandler<AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus>> PowerCalStatusEvent;
        public override event EventHandler<EventArgs> ProcessCalDataEvent;
        public override event EventHandler<AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus>> CalAbortCompleteEvent;

        #endregion

        /// <summary>
        /// Any port value other than PortOne selects port 2. The hardware control helper is built
        /// here around the same IMobius device, so all hardware calls in this class go through it
        /// or the shared HWLib instance.
        /// </summary>
        public KittyPowerCal(AC_MiddleTierPublic.IPowerMeterControl powermeter, IMobius mobius, AC_MiddleTierPublic.MTEnum.PortNumberEnum calPort)
        {
            _powerMeter = powermeter;
            PowerMeter = powermeter;
            _Mobius = mobius;

            if (calPort == AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortOne)
            {
                _portNum = 1;
            }
            else
            {
                _portNum = 2;
            }
            _kittyPowerCalHWControl = new KittyPowerCalHWControl(_Mobius);

        }
        #region Overrides

        public override int Perform()
        {
            return 0;
        }

        public override void saveCalDataFile(string strFileName)
        {
        }
        public override bool isAbortCalCalled()
        {
            return _pendingAbortRequest;
        }
        public override void AbortCal()
        {
            // Only raises the flag; the running loop notices it at its next check and sets the
            // ABORTED status itself.
            PendingAbortRequest = true;
        }

        protected override void ReadUserPowerCalSettings(string strFileName)
        {
        }

        protected override void ReadFrequencyPowerOffsetListALCOrUserPowerCal(string strFileName)
        {
        }

        #endregion

        #region PowerCalSpecific

        #region Members

        public bool CalValidFlag
        {
            get { return _calValidFlag; }
            set { _calValidFlag = value; }
        }

        public int ModuleSerialNumber
        {
            get { return ModuleSN; }
            set { ModuleSN = value; }
        }

        public List<PowerCalDataPoint> PowerCalData
        {
            get { return _powerCalData; }
        }

        #endregion

        #region Methods

        public void SetPortToCalibrate(int portNumber)
        {
            _portNum = portNumber;
        }

        /// <summary>
        /// Runs the full two-level calibration on _portNum. Status starts at IN_PROGRESS. The loops
        /// may change it to FAIL, ABORTED or Unassigned, and a final count check turns a
        /// still-running status into PASS or FAIL. If PowerSensorHandshake returns false, no
        /// measurement is made, the status stays IN_PROGRESS and no event is raised.
        /// </summary>
        public void RunPowerCal()
        {
            double[] freqList = VnaConfig.FactoryCalFrequencyList;
            List<PowerCalRecord> powerCalRecords = new List<PowerCalRecord>();
            List<ushort> powerCalValues = new List<ushort>();
            PowerCalStamp currentStamp = new PowerCalStamp();
            KittyHawkHWLib.PowerCalStamp_HW temp = new KittyHawkHWLib.PowerCalStamp_HW();
            CalStatus = eStatus.IN_PROGRESS;
            try
            {
                if (PowerSensorHandshake())
                {
                    // Captures the current sweep setup before the calibration reprograms the
                    // instrument for single-frequency sweeps.
                    _kittyPowerCalHWControl.GetDataFilter().CaptureExistingSweepConfiguration();
                    PendingAbortRequest = false;
                    _powerLevel = _kittyPowerCalHWControl.ReadOutputLevel();

                    if (!PendingAbortRequest)
                    {
                        // Both calls share powerCalValues and powerCalRecords, so the low-level
                        // pass continues after the padded high-level entries. If the high pass
                        // ends with FAIL, the low pass still runs, but its frequency loop does not
                        // execute because the status is no longer IN_PROGRESS.
                        StartPowerCalLoop(_portNum, powerCalValues, powerCalRecords, freqList, OutputPowerHigh);
                    }

                    if (!PendingAbortRequest)
                    {
                        _USBControl.StopSweep();
                        StartPowerCalLoop(_portNum, powerCalValues, powerCalRecords, freqList, OutputPowerLow);
                    }

                    // The sweep stop and the output level restore run whenever no exception
                    // occurred, even after an abort or a failure. An exception skips them and
                    // leaves only the sensor disconnect in the finally block.
                    _USBControl.StopSweep();
                    _kittyPowerCalHWControl.SetOutputPowerLevel((int)_powerLevel);

                    if (CalStatus == eStatus.IN_PROGRESS)
                    {
                        // A pass requires one record per frequency per power level. With 400
                        // frequencies, exactly 800 records are needed, and any loop that stopped
                        // early yields FAIL.
                        if (powerCalRecords.Count == freqList.Length * 2)
                        {
                            CalStatus = eStatus.PASS;
                        }
                        else
                        {
                            CalStatus = eStatus.FAIL;
                        }
                    }
                }
            }
            catch (InvalidOperationException)
            {
                // No power sensors, quietly complete the power cal.
                if (CalStatus != eStatus.Unassigned)
                {
                    // Status is always IN_PROGRESS on entry here unless the detach handler or the
                    // low-reading check already set Unassigned, so this usually converts the
                    // exception into ABORTED.
                    CalStatus = eStatus.ABORTED;
                }
            }
            catch (Exception)
            {
                // Exception encountered and power cal could not be completed.
                CalStatus = eStatus.ABORTED;
            }
            finally
            {
                PowerSensorHandDisconnect();
            }

            // Only a pass writes anything to the device. FAIL just reports, and ABORTED resets the
            // abort flag and status so the next run starts from Unassigned.
            if (CalStatus == eStatus.PASS)
            {
                currentStamp.CalValidFlag = true;
                currentStamp.Date = DateTime.Now;
                currentStamp.FreqRange.StartFrequency = freqList[0];
                currentStamp.FreqRange.StopFrequency = freqList[freqList.Length - 1];
                currentStamp.Port = _portNum;
                currentStamp.Temperature = (int)_kittyPowerCalHWControl.ReadTemperature();

                temp.CalValidFlag = currentStamp.CalValidFlag;
                // The hardware stamp stores the date as an OLE Automation double.
                // ReadPowerCalStamp converts it back with FromOADate.
                temp.Date = currentStamp.Date.ToOADate();
                temp.FreqRange.StartFrequency = currentStamp.FreqRange.StartFrequency;
                temp.FreqRange.StopFrequency = currentStamp.FreqRange.StopFrequency;
                temp.Port = currentStamp.Port;
                temp.Temperature = currentStamp.Temperature;
                // Passed by reference, so the helper may change the list before it is saved to
                // EEPROM.
                _kittyPowerCalHWControl.UpdateAttenAfterPowerCal(ref powerCalValues, _portNum);
                //Always write Power Cal stamp to Kitty
                _kittyPowerCalHWControl.SavePowerCal(temp, powerCalValues, (byte)(_portNum));

                _calValidFlag = true;

                //Always update the Cal Stamp if Pass to Rf path ID page
                SetCalStamp(_portNum, ref currentStamp);
                SavePowerCalRecordsAfterCal(_portNum, ref powerCalRecords);
                if (this.CalPercentageChangeEvent != null)
                {
                    // UpdateCalProgress never reaches 100 because the last index is one below the
                    // count, so completion is reported here.
                    CalPercentageChangeEvent(this, new AC_MiddleTierPublic.OneParamEventArg<float>(100));
                }
                if (this.PowerCalStatusEvent != null)
                {
                    AC_MiddleTierPublic.MTEnum.CalStatus outputValue = AC_MiddleTierPublic.MTEnum.CalStatus.None;

                    if (_calStatus == eStatus.PASS)
                    {
                        outputValue = AC_MiddleTierPublic.MTEnum.CalStatus.Passed;
                    }
                    else
                    {
                        outputValue = AC_MiddleTierPublic.MTEnum.CalStatus.Failed;
                    }
                    PowerCalStatusEvent(this, new AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus>(outputValue));
                }
            }
            else if (CalStatus == eStatus.FAIL )
            {
                if (this.PowerCalStatusEvent != null)
                {
                    AC_MiddleTierPublic.MTEnum.CalStatus outputValue = AC_MiddleTierPublic.MTEnum.CalStatus.None;

                    outputValue = AC_MiddleTierPublic.MTEnum.CalStatus.Failed;
                    PowerCalStatusEvent(this, new AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus>(outputValue));
                }
            }
            else if (CalStatus == eStatus.ABORTED)
            {
                // Clearing both fields lets a later RunPowerCal start without a leftover abort
                // request.
                PendingAbortRequest = false;
                CalStatus = eStatus.Unassigned;
            }
        }

        /// <summary>
        /// Lazily created map from port number to the full record list (both power levels) of that
        /// port's last passing run. Only SavePowerCalRecordsAfterCal writes to it.
        /// </summary>
        public Dictionary<int, List<PowerCalRecord>> PowerCalRecords
        {
            get 
            {
                if (_failedFrequenciesAfterCal == null)
                {
                    _failedFrequenciesAfterCal = new Dictionary<int, List<PowerCalRecord>>();
                }

                return _failedFrequenciesAfterCal; 
            }
        }

        /// <summary>
        /// Calibrates one power level at every frequency. For each frequency it starts from a
        /// stored or default attenuation, measures, and retries up to five times, moving the
        /// attenuation by the reading error. It then appends one attenuation value (tenths of a dB)
        /// and one record. Afterwards it pads the value list to its fixed slot count or raises the
        /// abort events.
        /// </summary>
        private void StartPowerCalLoop(int portNumber, List<ushort> powerCalValues, List<PowerCalRecord> powerCalRecords, double[] freqList, uint powerLevel)
        {
            // These starting values are overwritten below before the frequency loop uses them.
            double currentAtten = 14d, 
                nextAtten = 31d, 
                minAttenuation = 0d, 
                max = -2.0, 
                min = -3.0,
                targetVal;
            float reading;
            ushort attenValue;
            int retryCount = 0, 
                maxRetryCount = 5, 
                freqLoopCounter = 0;

            List<PowerCalDataPoint> pointsWithinTolerance = new List<PowerCalDataPoint>();
            PowerCalDataPoint pointWithinTolerance = new PowerCalDataPoint();

            List<double> pointWithinToleranceDeltaReadings = new List<double>();
            KittyHawkHWLib.PowerCalStamp_HW powerCalStamp_HW = new KittyHawkHWLib.PowerCalStamp_HW();

            // The stamp's CalValidFlag decides whether the starting attenuation comes from the
            // stored table or from the default computation.
            _USBControl.ReadPowerCalStamp((byte)portNumber, ref powerCalStamp_HW);

            // Set power level, conversion gain range, module (source0 or source1), and cal port for power cal
            _kittyPowerCalHWControl.PrepareForPowerCal(freqList[0], powerLevel, portNumber, powerCalStamp_HW.CalValidFlag);

			// Set single frequency for cal at 1MHz on specified cal port with max. attenuation.
			if (!_kittyPowerCalHWControl.InitForSetSingleFrequencyForCal(powerLevel, (uint)portNumber))
			{
				// The caller's count check is skipped because the status is no longer IN_PROGRESS,
				// so RunPowerCal reports FAIL.
				CalStatus = eStatus.FAIL;
				return;
			}

            currentAtten = 15.0d;
            nextAtten = 31.0d;
            minAttenuation = 0.0d;

            // Each level has a window one or two dB wide around its target. High accepts -3.5 to
            // -2.5 around -3, and low accepts -21 to -19 around -20.
            if (powerLevel == OutputPowerHigh) //High Output Power Level
            {
                max = -2.5;
                min = -3.5;
                targetVal = -3d;
            }
            else
            { //Low Output Power Level
                max = -19.0d;
                min = -21.0d;
                targetVal = -20d;
            }

            // Loop through cal frequencies
            for (int i = 0; i < freqList.Length && CalStatus == eStatus.IN_PROGRESS; i++)
            {
                // Get current attenuation value
                if (portNumber == 1)
                {
                    if (powerLevel == OutputPowerHigh)
                    {
                        if (powerCalStamp_HW.CalValidFlag)
                        {
                            // Stored attenuation values are ten times the dB value, so 150 becomes
                            // 15. High-level values occupy the first NumberOfCalPoints entries.
                            currentAtten = KittyHawkHWLib.FreqListComputation.AttenValues[i] / 10;
                        }
                        else
                        {
                            // The default computation takes the frequency in MHz, while freqList
                            // holds Hz.
                            currentAtten = _kittyPowerCalHWControl.GetFrequencyListComputationInstance().DefaultOutputPowerAtten((double)freqList[i] / 1000000, powerLevel) / 10;
                        }
                    }
                    else if (powerLevel == OutputPowerLow)
                    {
                        if (powerCalStamp_HW.CalValidFlag)
                        {
                            // Low-level values follow the high-level ones, starting at index
                            // NumberOfCalPoints.
                            currentAtten = KittyHawkHWLib.FreqListComputation.AttenValues[NumberOfCalPoints + i] / 10;
                        }
                        else
                        {
                            currentAtten = _kittyPowerCalHWControl.GetFrequencyListComputationInstance().DefaultOutputPowerAtten((double)freqList[i] / 1000000, powerLevel) / 10;
                        }
                    }
                }
                else if (portNumber == 2)
                {
                    if (powerLevel == OutputPowerHigh)
                    {
                        if (powerCalStamp_HW.CalValidFlag)
                        {
                            currentAtten = KittyHawkHWLib.FreqListComputation.AttenValues2[i] / 10;
                        }
                        else
                        {
                            currentAtten = _kittyPowerCalHWControl.GetFrequencyListComputationInstance().DefaultOutputPowerAtten((double)freqList[i] / 1000000, powerLevel) / 10;
                        }
                    }
                    else if (powerLevel == OutputPowerLow)
                    {
                        if (powerCalStamp_HW.CalValidFlag)
                        {
                            currentAtten = KittyHawkHWLib.FreqListComputation.AttenValues2[NumberOfCalPoints + i] / 10;
                        }
                        else
                        {
                            currentAtten = _kittyPowerCalHWControl.GetFrequencyListComputationInstance().DefaultOutputPowerAtten((double)freqList[i] / 1000000, powerLevel) / 10;
                        }
                    }
                }

                pointsWithinTolerance.Clear();
                pointWithinToleranceDeltaReadings.Clear();

                // Kept so the attenuation can be reverted if retries never bring the reading into
                // the window.
                double initialAtten = currentAtten;
                retryCount = 0;

                // The power meter takes the frequency in GHz. SetSingleFrequencyForCal takes Hz
                // and the attenuation in tenths of a dB, for example 15 dB is sent as 150.
                _powerMeter.SetFrequency((double)freqList[i]/ 1000000000);
                _kittyPowerCalHWControl.SetSingleFrequencyForCal(powerLevel, freqList[i], Math.Abs(currentAtten) * 10, (uint)portNumber);

                //TDR reading from the sensor always comes in voltage by default
                //Hence convert it into power measurement before doing the comparision between readings and target value

                string strReading = _powerMeter.GetPower();
                // Parsing with the invariant culture expects a dot decimal separator. A
                // non-numeric reading throws, and RunPowerCal catches that and reports ABORTED.
                reading = float.Parse(strReading, System.Globalization.CultureInfo.InvariantCulture);

                if (reading < ReadingThreshold )
                {
                    // reading too low. May have lost connection to sensors
                    if (i < maxRetryCount && ++freqLoopCounter == maxRetryCount)
                    {
                        CalStatus = eStatus.Unassigned;
                    }
                }

                // Retry reading if measurement tolerance check fails
                while (IsMeasurementOutOFTolerance(reading, max, min))
                {
                    // Each retry re-prepares the hardware at this frequency, applies the adjusted
                    // attenuation and remeasures. It also records the attempt so the best
                    // attenuation can be picked afterwards.
                    if (retryCount < maxRetryCount && CalStatus == eStatus.IN_PROGRESS)
                    {
                        currentAtten = AdjustAttenuation(reading, targetVal, currentAtten, nextAtten, minAttenuation);

                        _kittyPowerCalHWControl.PrepareForPowerCal(freqList[i], powerLevel, portNumber, powerCalStamp_HW.CalValidFlag);
                        _kittyPowerCalHWControl.SetSingleFrequencyForCal(powerLevel, freqList[i], Math.Abs(currentAtten) * 10, (uint)portNumber);
                        strReading = _powerMeter.GetPower();
                        reading = float.Parse(strReading, System.Globalization.CultureInfo.InvariantCulture);

                        pointWithinTolerance.Frequency = freqList[i];
                        pointWithinTolerance.Reading = reading;
                        pointWithinTolerance.CurrAttenuation = currentAtten;
                        pointWithinTolerance.DeltaReading = Math.Abs(targetVal - reading);
                        pointsWithinTolerance.Add(pointWithinTolerance);

                        if (PendingAbortRequest)
                        {
                            CalStatus = eStatus.ABORTED;
                            break;
                        }

                        //avoid driving atten pass its limits (31.5 or 0)
                        if ((reading > targetVal && currentAtten == nextAtten) ||
                            (reading < targetVal && currentAtten == minAttenuation))
                        {
                            break;
                        }

                        ++retryCount;
                    }
                    else
                    {
                        break;
                    }
                }

                //Checking if attenuation is beyond tolerance
                if (pointsWithinTolerance.Count > 1) //this also checks if measurement was OUT of tolerance
                {
                    //all attenuation has failed
                    foreach (PowerCalDataPoint value in pointsWithinTolerance)
                    {
                        pointWithinToleranceDeltaReadings.Add(value.DeltaReading);
                    }

                    pointWithinToleranceDeltaReadings.Sort();

                    foreach (PowerCalDataPoint value in pointsWithinTolerance)
                    {
                        if (value.DeltaReading - pointWithinToleranceDeltaReadings[0] == 0)
                        {
                            currentAtten = value.CurrAttenuation; //gets CurrAttenuation with the least DeltaReading
                        }
                    }
                }
                // Tested against the last reading only. If it is still outside the window, the
                // starting attenuation replaces whatever was chosen above.
                if (reading < min || reading > max)
                {
                    //handles bad sensor connection (readings == -33dBm)
                    currentAtten = initialAtten;
                }
                if (PendingAbortRequest)
                {
                    CalStatus = eStatus.ABORTED;
                    break;
                }

                //Filling the conversion table
                attenValue = Convert.ToUInt16(currentAtten * 10);
                //To display the data using the Cal Results window
                PowerCalRecord calRec = new PowerCalRecord();
                calRec.Frequency = freqList[i];
                calRec.AttenValueSet =  Convert.ToUInt16(attenValue);
                calRec.SourcePower = powerLevel;
                calRec.TargetValue = targetVal;
                // Marked failed only when all five retries were used. Stopping at an attenuation
                // limit leaves the count lower and the record unflagged.
                calRec.IsFailed = retryCount == maxRetryCount;
                calRec.PowerReading = reading;
                calRec.RetryCount = retryCount;
                powerCalRecords.Add(calRec);

				powerCalValues.Add(attenValue);

				// Update progress indicator 
                UpdateCalProgress(i, powerLevel);
            }

            #region update Power Cal remaining frequencies if applicable


            // Pads the shared list to a fixed layout. With 400 frequencies, the high pass writes
            // 400 values plus 96 fillers, and the low pass adds 400 to reach 896 and then 96
            // fillers to reach 992.
            if (CalStatus == eStatus.IN_PROGRESS)
            {
                //storing remaining attenuation values with 9999
                int remainingCalElements;
                ushort readNotSupportedFreqAttenVal = 9999;
                if (powerLevel == OutputPowerHigh)
                {
                    remainingCalElements = NumberOfCalPoints;
                }
                else
                {
                    remainingCalElements = 992;
                }

                while (powerCalValues.Count < remainingCalElements)
                {
                    powerCalValues.Add(readNotSupportedFreqAttenVal);
                }

                try
                {
                    int freqValIndex = 0;
                    foreach (ushort attenVal in powerCalValues)
                    {
                        // The modulo wraps the frequency index, so the low-level entries and
                        // fillers are logged against frequencies taken from the start of the list
                        // again.
                        Trace.WriteLine((freqList[freqValIndex % freqList.GetLength(0)]).ToString()+ " , " + (attenVal).ToString());
                        freqValIndex++;
                    }
                }
                catch(Exception)
                {
                }
            }
            else if(CalStatus == eStatus.ABORTED)
            {
                if (this.PowerCalStatusEvent != null)
                {
                    PowerCalStatusEvent(this, new AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus>(AC_MiddleTierPublic.MTEnum.CalStatus.Aborted));
                }
                if (this.CalAbortCompleteEvent != null)
                {
                    CalAbortCompleteEvent(this, new AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus>(AC_MiddleTierPublic.MTEnum.CalStatus.Aborted));
                }
            }
            #endregion
        }

        /// <summary>
        /// Checks if the power sensor reading is OUT of tolerance 
        /// </summary>
        /// <param name="reading"></param>
        /// <param name="targetValMax"></param>
        /// <param name="targetValMin"></param>
        /// <returns></returns>
        private bool IsMeasurementOutOFTolerance(float reading, double targetValMax, double targetValMin)
        {
            // Both bounds are exclusive, so a reading exactly on max or min counts as in
            // tolerance.
            return (reading > targetValMax || reading < targetValMin);
        }

        /// <summary>
        /// Adjust attenuation for the next power cal iteration.
        /// </summary>
        /// <param name="reading"></param>
        /// <param name="targetVal"></param>
        /// <param name="currentAttenuation"></param>
        /// <param name="maxAtten"></param>
        /// <param name="minAtten"></param>
        /// <returns></returns>
        private double AdjustAttenuation(float reading, double targetVal, double currentAttenuation, double maxAtten, double minAtten)
        {
            
            // Moves the attenuation by the full reading error in dB and clamps it to
            // minAtten..maxAtten. With target -3 and current 15, a reading of -1 gives 17 and a
            // reading of -5 gives 13. With current 30, a reading of +2 gives 35, which is clamped
            // to 31.
            double tempAtten = currentAttenuation;
            if (reading > targetVal)
            {
                if (Math.Abs(tempAtten) >= maxAtten)
                {
                    tempAtten = maxAtten;
                }
                else
                {
                    tempAtten += Math.Abs(reading - targetVal);    
                }
                
            }
            //attenuation down if power meter reading is too low
            else if (reading < targetVal)
            {
                if (Math.Abs(tempAtten) <= minAtten)
                {
                    tempAtten = minAtten;
                }
                else
                {
                    tempAtten -= Math.Abs(targetVal - reading);
                }
            }

            //cant pass at limits
            if (tempAtten >= maxAtten)
            {
                tempAtten = maxAtten;
            }
            else if (tempAtten <= minAtten)
            {
                tempAtten = minAtten;
            }
            return tempAtten;
        }

        /// <summary>
        /// Updates the progress bar UI.
        /// </summary>
        /// <param name="calProgressIndex"></param>
        /// <param name="powerLevel"></param>
        private void UpdateCalProgress(int calProgressIndex, uint powerLevel)
        {
            // Maps the two passes onto one 0 to 100 scale. With 100 frequencies, high index 50
            // gives 25 and low index 50 gives 75. The value is truncated to an integer.
            int totalPoints = VnaConfig.FactoryCalFrequencyList.Length * 2; //All frequencies across both power levels
            int completedPoints = powerLevel == OutputPowerHigh ? calProgressIndex : (totalPoints / 2) + calProgressIndex;
            CalProgressIndex = (int)((float)completedPoints / totalPoints * 100d);
            if (this.CalPercentageChangeEvent != null)
            {
                CalPercentageChangeEvent(this, new AC_MiddleTierPublic.OneParamEventArg<float>(CalProgressIndex));
            }
        }

        /// <summary>
        /// On first access, reads the stamps for ports 1 and 2 from the device. A port whose read
        /// fails is left out of the dictionary rather than stored with empty values.
        /// </summary>
        public Dictionary<int, PowerCalStamp> CalStamps
        {
            get 
            {
                if (_calStamps == null)
                {
                    // Initialize state of CalStamps from system
                    Dictionary<int, PowerCalStamp> calStamps = new Dictionary<int, PowerCalStamp>();
 
                    PowerCalStamp calStamp = new PowerCalStamp();
                    if (this.ReadPowerCalStamp(1, ref calStamp))
                    {
                        calStamps.Add(1, calStamp);
                    }

                    calStamp = new PowerCalStamp();
                    if (this.ReadPowerCalStamp(2, ref calStamp))
                    {
                        calStamps.Add(2, calStamp);
                    }

                    _calStamps = calStamps;
                }

                return _calStamps; 
            }
        }

        #endregion

        #endregion

        #region IKittyPowerCal Members


        /// <summary>
        /// Delegate to EstablishAttenuationDelegate to interpolate and extrapolate 
        /// the power cal attenuation values.  The delegate is called when accessing
        /// the IFCalibrations.FromOffsetConverter[index] from the MeasurementHandler
        /// and ExtendedMeasurmentHandler.
        /// </summary>
        /// <param name="useDefault"></param>
        /// <returns></returns>
        public bool EstablishAttenuationDelegate(bool useDefault)
        {
            // Always returns true; the helper's result is not checked.
            _kittyPowerCalHWControl.EstablishInterpolationDelegate(useDefault);
            return true;
        }

        /// <summary>
        /// Sets the power cal validity flag and notifies the FPGA of
        /// the cal validity.
        /// </summary>
        /// <param name="flag"></param>
        public void UpdatePowerCalFlag(bool flag)
        {
            _kittyPowerCalHWControl.UpdatePowerCalValid(flag);
        }

        /// <summary>
        /// Determines if power cal is valid and initializes the power cal in the FPGA
        /// if the validity flag is true.  Fixes delay when enabling power cal on the VNA.
        /// </summary>
        public void TriggerInitializeOfPowerCalInFpga()
        {
            _kittyPowerCalHWControl.TriggerInitializeOfPowerCalInFpga();
        }

        #region Min Power

        public void ErasePowerCalFromEeprom()
        {
            _kittyPowerCalHWControl.ErasePowerCal();
            // Dropping the cache makes the next CalStamps access re-read the stamps from the
            // erased device.
            _calStamps = null;
        }

        #endregion


        /// <summary>
        /// The read status is discarded, so the caller receives only whatever values the helper put
        /// into the list.
        /// </summary>
        public List<ushort> ReadPowerCal(int portNumber)
        {
            Boolean status = false;
            List<ushort> powerCalValues = new List<ushort>();

            _kittyPowerCalHWControl.ReadPowerCal(ref status, ref powerCalValues, (byte)(portNumber));


            return powerCalValues;

            
        }

        #endregion

        public int CalProgressIndex
        {
            get { return _calProgressIndex; }
            set { _calProgressIndex = value; }
        }

        public bool PendingAbortRequest
        {
            get { return _pendingAbortRequest; }
            set { _pendingAbortRequest = value; }
        }

        public AC_MiddleTierPublic.eStatus CalStatus
        {
            get { return _calStatus; }
            set { _calStatus = value; }
        }

        public override float SourceAttenuation
        {
            get
            {
                return _sourceAttenuation;
            }
            set
            {
                _sourceAttenuation = value;
            }
        }

        public override uint Version
        {
            get
            {
                return _version;
            }
            set
            {
                _version = value;
            }
        }

        /// <summary>
        /// Copies the hardware stamp into the middle-tier stamp and converts the OLE Automation
        /// date. It returns false and leaves calStamp untouched when the device read fails.
        /// </summary>
        private bool ReadPowerCalStamp(byte portNumber, ref PowerCalStamp calStamp)
        {
            KittyHawkHWLib.PowerCalStamp_HW CalStamp_HW = new KittyHawkHWLib.PowerCalStamp_HW();
            bool status = _USBControl.ReadPowerCalStamp(portNumber, ref CalStamp_HW);

            if (!status)
            {
                return false;
            }

            calStamp.CalValidFlag = CalStamp_HW.CalValidFlag;
            calStamp.Date = DateTime.FromOADate(CalStamp_HW.Date);
            calStamp.FreqRange.StartFrequency = CalStamp_HW.FreqRange.StartFrequency;
            calStamp.FreqRange.StopFrequency = CalStamp_HW.FreqRange.StopFrequency;
            calStamp.Port = CalStamp_HW.Port;
            calStamp.Temperature = CalStamp_HW.Temperature;

            return status;
        }

        void PowerSensor_DeviceDetachedEvent(object sender, EventArgs e)
        {
            // Abort power cal if power sensor is detached.
            if (this.CalStatus == eStatus.IN_PROGRESS)
            {
                CalStatus = eStatus.Unassigned;
            }
        }

        private void SavePowerCalRecordsAfterCal(int portNumber, ref List<PowerCalRecord> powerCalRecords)
        {
            // The list reference itself is stored, holding the records from both power levels, and
            // it replaces any earlier list for the port.
            if (PowerCalRecords.ContainsKey(portNumber))
            {
                PowerCalRecords[portNumber] = powerCalRecords;
            }
            else
            {
                PowerCalRecords.Add(portNumber, powerCalRecords);
            }
        }

        private void SetCalStamp(int portNumber, ref PowerCalStamp calStamp)
        {
            if (CalStamps.ContainsKey(portNumber))
            {
                CalStamps[portNumber] = calStamp;
            }
            else
            {
                CalStamps.Add(portNumber, calStamp);
            }
        }

        /// <summary>
        /// Post event that Power Cal screen is closing.
        /// </summary>
        public event EventHandler<AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.eStatus>> PowerCalExitingEvent;
    }
}
