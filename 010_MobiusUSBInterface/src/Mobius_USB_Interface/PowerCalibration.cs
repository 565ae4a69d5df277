/*
 * Provides the shared base for power calibrations. It holds the power meter, timestamp, port, and
 * per-port DAC and offset tables; reads ALC and user power-cal tables from XML files; writes the
 * common XML header; and steers the hardware source toward a target power read back from the
 * meter. Loading runs from a public Load method to a file scanner that finds a table element, and
 * then to a row parser. The parser splits each Index element's comma-separated text into list
 * entries tagged with the current PortNumber. The convergence routine dereferences PowerMeter, so
 * the meter must be set first. PowerSensorHandshake connects and starts the meter, and
 * PowerSensorHandDisconnect stops and closes it.
 */
using System;
using System.Collections.Generic;
using System.IO;

using System.Threading;
using System.Xml;

using AC_MiddleTierPublic;

namespace Mobius_USB_Interface
{
    /// <summary>
    /// Subclasses supply the events, SourceAttenuation, Version, the perform, abort and save steps,
    /// and the two user-cal readers, and reuse the loaders, header writer, meter handshake and
    /// convergence routine defined here.
    /// </summary>
    public abstract class PowerCalibration : IPowerCalibration
    {
        protected const int DAC_VALUE_STEP = 10;
        /// <summary>
        /// Caps the passes of the secant loop in SetHardwarePowerLevelandReadSensor_Newton; if the
        /// passes run out without a reading within 0.1 of the target, the routine reports -100 and
        /// returns false.
        /// </summary>
        protected const int NUMBER_OF_POWER_CONVERGENCE_ITERATIONS = 30;
        /// <summary>
        /// Outer size of the DAC table that NumberOfPoints allocates: one row per port.
        /// </summary>
        private const int NUMBER_OF_PORTS = 2;

        private IPowerMeterControl m_PowerMeter;
        private ITimeStamp m_CalTimeStamp;
        private MTEnum.PortNumberEnum m_PortNumber;

        protected float m_SourceAttenuation = 0;
        /// <summary>
        /// Per-point power offsets exposed through PowerOffsetTable; nothing in this class fills
        /// the list.
        /// </summary>
        protected List<float> m_OffsetTable;
        protected uint j = 0;
        protected uint k = 0;
        /// <summary>
        /// Jagged table indexed [port][point], rebuilt whenever NumberOfPoints is set.
        /// </summary>
        protected long[][] m_DacTable;

        public abstract event EventHandler<OneParamEventArg<float>> CalPercentageChangeEvent;
        public abstract event EventHandler<OneParamEventArg<MTEnum.CalStatus>> CalAbortEvent;
        public abstract event EventHandler<OneParamEventArg<MTEnum.CalStatus>> PowerCalStatusEvent;
        public abstract event EventHandler<EventArgs> ProcessCalDataEvent;
        public abstract event EventHandler<OneParamEventArg<MTEnum.CalStatus>> CalAbortCompleteEvent;

        public event EventHandler<OneParamEventArg<MTEnum.UserNotificationMessage>> UserNotification;

        public abstract float SourceAttenuation
        {
            get;
            set;
        }

        public abstract uint Version
        {
            get;
            set;
        }

        /// <summary>
        /// The path is rebuilt on every read from the machine-wide common application data folder
        /// plus a fixed relative subpath ending in Dependencies; the subpath is joined with
        /// backslashes, so it assumes Windows separators.
        /// </summary>
        public string DependenciesFolderPath
        {
            get
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Rendalor Company\\AC-VNA-Shockline\\Dependencies";
            }
            
        }

        public List<float> PowerOffsetTable
        {
            get { return m_OffsetTable; }
            set { m_OffsetTable = value; }
        }

        public long[][] DacTable
        {
            get { return m_DacTable; }
            set { m_DacTable = value; }
        }

        /// <summary>
        /// Setting the count stores it in k and replaces m_DacTable with NUMBER_OF_PORTS fresh
        /// zero-filled rows of that length, so any DAC values held before are lost. For example,
        /// setting 201 yields two arrays of 201 zeros. The convergence routine passes this count to
        /// HardwareConfiguration.
        /// </summary>
        public uint NumberOfPoints
        {
            get { return k; }
            set
            {
                k = value;
                m_DacTable = new long[NUMBER_OF_PORTS][];
                for (int i = 0; i < NUMBER_OF_PORTS; i++)
                    m_DacTable[i] = new long[k];
            }
        }

        public IPowerMeterControl PowerMeter
        {
            get { return m_PowerMeter; }
            set { m_PowerMeter = value; }
        }

        /// <summary>
        /// Read-only; only the three-argument constructor assigns it.
        /// </summary>
        public ITimeStamp CalTimeStamp
        {
            get { return m_CalTimeStamp; }
        }

        public MTEnum.PortNumberEnum PortNumber
        {
            get { return m_PortNumber; }
            set { m_PortNumber = value; }
        }


        /// <summary>
        /// Leaves PowerMeter, CalTimeStamp and PortNumber at their defaults; PowerMeter has to be
        /// assigned through its property before the convergence routine, which dereferences it
        /// without a check.
        /// </summary>
        public PowerCalibration()
        {
        }

        public PowerCalibration(IPowerMeterControl powermeter, ITimeStamp timestamp, MTEnum.PortNumberEnum portnumber)
        {
            m_PowerMeter = powermeter;
            m_CalTimeStamp = timestamp;
            m_PortNumber = portnumber;
        }

       public abstract void AbortCal();
        public abstract int Perform();
        public abstract void saveCalDataFile(string strFileName);
        public abstract bool isAbortCalCalled();

        /// <summary>
        /// Writes a timestamp comment, then opens a HardwareCal element with a CalType attribute,
        /// plus PC_Version and NIOS_FPGA_Version attributes that get no value between start and end
        /// and so come out empty. The element is left open: the caller writes the body and must
        /// close it. Every path returns true.
        /// </summary>
        protected bool GenerateHeader(string calType, XmlTextWriter w)
        {
            bool ret = true;
            // DateTime.Now.ToString formats with the current culture, so the comment text varies
            // by machine settings.
            w.WriteComment("Cal saved on: " + DateTime.Now.ToString());

            w.WriteStartElement("HardwareCal");

            w.WriteStartAttribute("CalType");
            w.WriteValue(calType);
            w.WriteEndAttribute();

            w.WriteStartAttribute("PC_Version");
            w.WriteEndAttribute();

            w.WriteStartAttribute("NIOS_FPGA_Version");
            w.WriteEndAttribute();

            return ret;
        }

        /// <summary>
        /// Reads nodes until the first EndElement this loop itself meets. On a PowerOffsetTable
        /// element it hands the same reader to the row parser, which returns with the reader at the
        /// table's closing tag. Rows are appended to the caller's list, which is not cleared first.
        /// Failures are rethrown as a new Exception whose message starts with Fail to read.
        /// </summary>
        protected void ReadFrequencyPowerOffsetListALCOrUserPowerCal(string strFileName,
            ref List<HardwareConfiguration.FREQ_POWER_POWEROFFSET> frequencyPowerOffsetList)
        {
            bool eof = false;
            XmlTextReader r = new XmlTextReader(strFileName);
            // With no resolver, external references in the file such as DTDs are not fetched.
            r.XmlResolver = null;

            try
            {
                while (!eof)
                {
                    r.Read();
                    switch (r.NodeType)
                    {
                        case XmlNodeType.Element:
                            switch (r.Name)
                            {
                                case "PowerOffsetTable":
                                    readContentAsStringList(r, ref frequencyPowerOffsetList);
                                    break;
                                default:
                                    break;
                            }
                            break;

                        // The first end tag the outer loop reads stops the scan, so only a table
                        // reached before that point is loaded; anything later in the file is
                        // ignored.
                        case XmlNodeType.EndElement:
                            eof = true;
                            break;
                    }
                }
                r.Close();
            }
            catch (Exception e)
            {
                throw new Exception("Fail to read: " + e.Message);
            }
        }

        /// <summary>
        /// Same scan as the offset reader, but it matches PowerDacTable and fills a power/DAC list
        /// tagged with the current port.
        /// </summary>
        protected void ReadPowerDACListALCCalibration(string strFileName,
         ref List<HardwareConfiguration.POWER_DAC> powerDacList)
        {
            bool eof = false;
            XmlTextReader r = new XmlTextReader(strFileName);
            r.XmlResolver = null;

            try
            {
                while (!eof)
                {
                    r.Read();
                    switch (r.NodeType)
                    {
                        case XmlNodeType.Element:
                            switch (r.Name)
                            {
                                case "PowerDacTable":
                                    readContentAsStringList(r, ref powerDacList);
                                    break;
                                default:
                                    break;
                            }
                            break;

                        case XmlNodeType.EndElement:
                            eof = true;
                            break;
                    }
                }
                r.Close();
            }
            catch (Exception e)
            {
                throw new Exception("Fail to read: " + e.Message);
            }
        }

        /// <summary>
        /// Parses the rows of one table. Each element whose name contains Index holds text split on
        /// commas into frequency, power offset and power, in that order: 2.5e9, -0.3, -10 gives
        /// frequency 2.5e9, powerOffset -0.3 and power -10. ReadElementContentAsString consumes
        /// each row's own end tag, so the first EndElement the loop reads is expected to be the
        /// table's. Fewer than three fields or non-numeric text throws, and the list keeps the rows
        /// added before the bad one. The method returns true or throws.
        /// </summary>
        protected bool readContentAsStringList(XmlReader r, ref List<HardwareConfiguration.FREQ_POWER_POWEROFFSET> frequencyPowerOffsetList)
        {
            const char COMMA_SEPARATOR = ',';

            bool ret = true;
            String currentTag = String.Empty;
            String contObj = String.Empty;
            string[] values = null;

            HardwareConfiguration.FREQ_POWER_POWEROFFSET freqPowerOffSetObj = new HardwareConfiguration.FREQ_POWER_POWEROFFSET();

            bool eof = false;
            try
            {
                while (!eof)
                {
                    r.Read();

                    switch (r.NodeType)
                    {
                        case XmlNodeType.Element:
                            currentTag = r.Name;
                            if (currentTag.Contains("Index"))
                            {
                                contObj = r.ReadElementContentAsString();
                                values = contObj.Split(COMMA_SEPARATOR);
                                freqPowerOffSetObj.frequency = Convert.ToDouble(values[0].Trim());
                                freqPowerOffSetObj.powerOffset = (float)Convert.ToDouble(values[1].Trim());
                                freqPowerOffSetObj.power = (float)Convert.ToDouble(values[2].Trim());
                                // Every row is tagged with the port this calibration was set to,
                                // not a value from the file.
                                freqPowerOffSetObj.port = (int)PortNumber;
                                frequencyPowerOffsetList.Add(freqPowerOffSetObj);                                                           
                            }

                            break;
                        case XmlNodeType.EndElement:
                            eof = true;
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                ret = false;
                throw new Exception("Fail to read element <Freq, PowerOffset>", e);
            }
            return ret;
        }

        /// <summary>
        /// DAC variant: each Index element's text is the power, then the DAC count, so -10.5, 2048
        /// gives power -10.5 and dac 2048. The DAC field goes through Convert.ToInt64, so
        /// fractional text such as 2048.5 throws and is rethrown wrapped.
        /// </summary>
        protected bool readContentAsStringList(XmlReader r, ref List<HardwareConfiguration.POWER_DAC> powerDacList)
        {
            const char COMMA_SEPARATOR = ',';

            bool ret = true;
            String currentTag = String.Empty;
            String contObj = String.Empty;
            string[] values = null;

            HardwareConfiguration.POWER_DAC powerDac = new HardwareConfiguration.POWER_DAC();

            bool eof = false;
            try
            {
                while (!eof)
                {
                    r.Read();

                    switch (r.NodeType)
                    {
                        case XmlNodeType.Element:
                            currentTag = r.Name;
                            if (currentTag.Contains("Index"))
                            {
                                contObj = r.ReadElementContentAsString();
                                values = contObj.Split(COMMA_SEPARATOR);
                                powerDac.power = (float)Convert.ToDouble(values[0].Trim());
                                powerDac.dac = Convert.ToInt64(values[1].Trim());
                                powerDac.port = (int)PortNumber;
                                powerDacList.Add(powerDac);
                            }

                            break;
                        case XmlNodeType.EndElement:
                            eof = true;
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                ret = false;
                throw new Exception("Fail to read element <Freq, PowerOffset>", e);
            }
            return ret;
        }

        /// <summary>
        /// Public entry for ALC offset files: a read failure is rethrown with the context text
        /// followed directly by the inner message, with no separator between them.
        /// </summary>
        public void LoadALCCalFrequencyPowerOffsetData(string strFileName,
            ref List<HardwareConfiguration.FREQ_POWER_POWEROFFSET> frequencyPowerOffsetList)
        {
            try
            {
                ReadFrequencyPowerOffsetListALCOrUserPowerCal(strFileName, ref frequencyPowerOffsetList);
            }
            catch (Exception e)
            {
                throw new Exception("Failed to read: ALC Frequency Power Offset data" + e.Message);
            }
        }

        /// <summary>
        /// Public entry for ALC power/DAC files, with the same error wrapping as the offset loader.
        /// </summary>
        public void LoadALCCalPowerDacData(string strFileName,
          ref List<HardwareConfiguration.POWER_DAC> powerDacList)
        {
            try
            {
                ReadPowerDACListALCCalibration(strFileName, ref powerDacList);
            }
            catch (Exception e)
            {
                throw new Exception("Failed to read: ALCPowerDacData" + e.Message);
            }
        }

        /// <summary>
        /// Returns true only when PowerMeter is set, Connect succeeds on the meter's own COMPort
        /// and SendStart returns without throwing. A null meter or a refused connection gives
        /// false, and exceptions reach the caller.
        /// </summary>
        protected bool PowerSensorHandshake() 
        {
            bool ret = false;
            try
            {

                if (PowerMeter != null)
                {
                    if (PowerMeter.Connect(PowerMeter.COMPort))
                    {
                        PowerMeter.SendStart();
                        ret = true;
                    }
                    else
                    {
                        ret = false;
                    }
                }
                else
                {
                    ret = false;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return ret;
        }

        /// <summary>
        /// Sends stop, then disconnects in the finally block. When the meter is set, the returned
        /// value is Disconnect's result, which replaces the SendStop check, so an ERR reply to stop
        /// alone does not decide the return. If SendStop throws, Disconnect still runs before the
        /// exception propagates. A null meter returns false.
        /// </summary>
        protected bool PowerSensorHandDisconnect()
        {
            bool ret = false;
            string strPowerMeterStatus = String.Empty;
            string strRet = String.Empty;
            try
            {

                if (PowerMeter != null)
                {
                    strPowerMeterStatus = PowerMeter.SendStop();
                    ret = ((strPowerMeterStatus != "ERR") ? true : false);
                }
            }
            finally // make sure port is closed
            {
                if (PowerMeter != null)
                {
                    ret = PowerMeter.Disconnect();
                }
            }

            return ret;
        }

        /// <summary>
        /// This routine is used for any calibration that requires a constant power at a different RF frequency.
        /// </summary>
        protected bool SetHardwarePowerLevelandReadSensor_Newton(double frequency, float alcPower, float targetPower, out float powerLevelCalibrated, List<HardwareConfiguration.POWER_DAC> alccalpowerdaclist, List<HardwareConfiguration.FREQ_POWER_POWEROFFSET> alccalfreqoffsetlist, List<HardwareConfiguration.FREQ_BANDS> alcbandlist, IMobius mobius, HardwareConfiguration.PowerCalMode powercalmode, StreamWriter file, AC_MiddleTierPublic.MTEnum.InternalSourceStatus internalSrcStatus, MultipleSourceEquationData multipleSourceEquationData, float targetPowerInitialGuess)
        {
            // Drives the source to targetPower at one frequency: it sets a level, reads the meter,
            // then repeats a secant step until a reading lands within 0.1 of the target. On
            // success, powerLevelCalibrated is the level that met the target minus alcPower, since
            // -(alcPower - x) equals x - alcPower, and true is returned. A failed or unparsable
            // meter read or an abort returns false. A zero slope, or running out of iterations,
            // sets powerLevelCalibrated to -100 and reprograms the source at targetPower.
            bool conv = false;
            HardwareConfiguration.PortNumber hwportnumber = HardwareConfiguration.PortNumber.Unknown;

            string retValue = string.Empty;

            float powerValue1 = 0;
            powerLevelCalibrated = 0;
            float powerLevelCalculated = 0;
            float powerLevelAlternateGuess = 0;

            float powerLevelAbsValue;
            float deltaPowerLevelClosestToTarget;
            float offset;

            float m = 0, y2 = 0, mu = 0, endpower = 0;

            PC_TRIG_ACTION alccalpowercalaction = PC_TRIG_ACTION.PC_TRIG_NONE;
            RETURN_STATUS_INFO retvalue;

            int numberofbytes;
            int i;
            int connectcount = 0;

            // Port1 and Port0 go to DEVICE_ONE, and every other port to DEVICE_TWO.
            Device port = ((PortNumber == MTEnum.PortNumberEnum.Port1) || (PortNumber == MTEnum.PortNumberEnum.Port0)) ? Device.DEVICE_ONE : Device.DEVICE_TWO;
            HardwareConfiguration hardwareconfiguration = new HardwareConfiguration(port, this.NumberOfPoints, mobius.FrequencyPlanRevision, MTEnum.VNAOperationMode.ENHANCED, false);


            // Port0 and Port2 map to hardware Port1, and everything else to hardware Port2. With
            // the line above, Port0 gives DEVICE_ONE/Port1, Port1 gives DEVICE_ONE/Port2, Port2
            // gives DEVICE_TWO/Port1, and any other value gives DEVICE_TWO/Port2.
            hwportnumber = (((PortNumber == MTEnum.PortNumberEnum.Port0) || (PortNumber == MTEnum.PortNumberEnum.Port2)) ? HardwareConfiguration.PortNumber.Port1 : HardwareConfiguration.PortNumber.Port2);
            
            hardwareconfiguration.AlcBandList = alcbandlist;

            // Port2 already maps to hardware Port1, so this picks PC_TRIG_PWR_CAL1 exactly when
            // the hardware port is Port1, and PC_TRIG_PWR_CAL2 otherwise.
            alccalpowercalaction = ((hwportnumber == HardwareConfiguration.PortNumber.Port1) || (PortNumber == MTEnum.PortNumberEnum.Port2)) ? PC_TRIG_ACTION.PC_TRIG_PWR_CAL1 : PC_TRIG_ACTION.PC_TRIG_PWR_CAL2;

            // Converts Hz to GHz: 1234567890 Hz becomes 1.23456789.
            double tmpFreq = frequency / (1000 * 1000 * 1000);
            
            int tmpf;
            // The block truncates, not rounds, to four decimals through an int: 1.23456789 gives
            // 12345, which gives 1.2345 GHz.
            if (PowerMeter.ModelNumber != "MA24106A" || PowerMeter.ModelNumber != "NI USB 5680")
            {
                tmpf = (int)(tmpFreq * 10000);
                tmpFreq = tmpf / 10000f;
            }

            // Tunes the meter to the truncated GHz frequency before any reading is taken.
            retValue = PowerMeter.SetFrequency(tmpFreq);
            retValue = PowerMeter.GetFrequency();
            retValue = PowerMeter.GetPower();
            // First point: programs the source at the caller's initial guess, passing the ALC DAC,
            // offset and band data that the configuration works from.
            hardwareconfiguration.ChangePower(hwportnumber, targetPowerInitialGuess, frequency,
                                            alccalpowerdaclist,
                                            alccalfreqoffsetlist,
                                            HardwareConfiguration.PowerCalMode.PowerCalFreqSweep,
                                            internalSrcStatus,
                                            multipleSourceEquationData);

            // Every ChangePower call in this method is followed by the same three steps: mark the
            // channel, write the configuration buffer sized by NumberOfBytesInList, then trigger
            // the power-cal action.
            mobius.WriteChannelBeingDownload();
            numberofbytes = hardwareconfiguration.NumberOfBytesInList();

            mobius.WriteMsgData(CommandType.CONFIG, MessageType.ISR_OUT_DATA_READY, ref hardwareconfiguration.DataBuffer, ref numberofbytes);
            mobius.ConfigurePowerCalibration(alccalpowercalaction, REQUEST_STATUS_INFO.PC_REQ_NONE, out retvalue);

            // A pause separates the configuration write from the first meter read.
            Thread.Sleep(50);

            // Reads until the meter answers something other than ERR, for at most six reads; an
            // exception from the meter ends the routine with false. If the sixth answer is still
            // ERR, the loop breaks and the TryParse below fails, returning false.
            do
            {
                try
                {
                    retValue = PowerMeter.GetPower();
                }
                catch (Exception)
                {
                    conv = false;
                    return conv;
                }
                connectcount++;

                if (connectcount > 5)
                {
                    connectcount = 0;
                    break;
                }
                
            }while (retValue == "ERR");

            // Readings are parsed with the invariant culture, so the meter's text must use a dot
            // as its decimal point.
            if (!float.TryParse(retValue, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out powerValue1))
            {
                conv = false;
                return conv;
            }
            powerLevelCalculated = powerValue1 - targetPower;
            
            // Already within 0.1 of the target, so the initial guess is the answer. For example,
            // alcPower -5, guess -10 and reading -10.05 give powerLevelCalibrated -10 - (-5) = -5.
            if(Math.Abs(powerLevelCalculated) <= 0.1){

                powerLevelCalibrated = targetPowerInitialGuess;
                powerLevelCalibrated = -(alcPower - powerLevelCalibrated);
                conv = true;
                return conv;

            }
            else
            { 
                // Shifts the guess by the miss: target -10, guess -10 and reading -12 give -10 -
                // (-12) + (-10) = -8.
                powerLevelAlternateGuess = targetPower -powerValue1 + targetPowerInitialGuess;
            }

            try
            {
                // Each pass measures at the current guess and at a second point half an error
                // away, fits a line through the two readings and moves the guess to where that
                // line meets targetPower.
                for (i = 0; i < NUMBER_OF_POWER_CONVERGENCE_ITERATIONS; i++)
                {

                    // An abort exits with false and leaves powerLevelCalibrated as it stands; the
                    // finally block still disposes the configuration.
                    if (isAbortCalCalled() == true)
                    {
                        return false;
                    }

                    hardwareconfiguration.ChangePower(hwportnumber, powerLevelAlternateGuess, frequency,
                                            alccalpowerdaclist,
                                            alccalfreqoffsetlist,
                                            HardwareConfiguration.PowerCalMode.PowerCalFreqSweep,
                                            internalSrcStatus,
                                            multipleSourceEquationData);

                    mobius.WriteChannelBeingDownload();               
                    numberofbytes = hardwareconfiguration.NumberOfBytesInList();

                    mobius.WriteMsgData(CommandType.CONFIG, MessageType.ISR_OUT_DATA_READY, ref hardwareconfiguration.DataBuffer, ref numberofbytes);

                    mobius.ConfigurePowerCalibration((uint)port, alccalpowercalaction, REQUEST_STATUS_INFO.PC_REQ_NONE, out retvalue);


                    Thread.Sleep(100);

                    connectcount = 0;
                    do
                    {
                        try
                        {
                            retValue = PowerMeter.GetPower();
                        }
                        catch (Exception)
                        {
                            conv = false;
                            return conv;
                        }
                        connectcount++;

                        if (connectcount > 5)
                        {
                            connectcount = 0;
                            break;
                        }
                    } while (retValue == "ERR");
                    
                    if (!float.TryParse(retValue, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out powerValue1))
                    {
                        conv = false;
                        return conv;
                    }

                    // powerLevelCalibrated holds the best value so far, stored relative to
                    // alcPower (0 before the first update). When this reading is nearer the target
                    // than that value, the value is replaced with the reading minus alcPower.
                    powerLevelAbsValue = Math.Abs(powerLevelCalibrated - targetPower);
                    deltaPowerLevelClosestToTarget = Math.Abs(powerValue1 - targetPower);

                    // if abs(PreviousPowerLevel - power) > Abs(measuredpower - power)
                    if (powerLevelAbsValue > deltaPowerLevelClosestToTarget)
                    {
                        //the closest power value
                        powerLevelCalibrated = powerValue1;
                        powerLevelCalibrated = -(alcPower - powerLevelCalibrated);
                    }

                    powerLevelCalculated = powerValue1 - targetPower;

                    // Converged: the guess that produced this reading, minus alcPower, is the
                    // result.
                    if (Math.Abs(powerLevelCalculated) <= 0.1)
                    {
                        powerLevelCalibrated = powerLevelAlternateGuess;
                        powerLevelCalibrated = -(alcPower - powerLevelCalibrated);
                        conv = true;
                        break;
                    }

                    // Second probe, moved from the guess by half the error against the miss: guess
                    // -8 with reading -9 (error 1) gives -8.5. The slope's denominator below is
                    // therefore minus half the error.
                    offset = powerLevelAlternateGuess - (powerLevelCalculated / 2);

                    hardwareconfiguration.ChangePower(hwportnumber, offset, frequency,
                                           alccalpowerdaclist,
                                           alccalfreqoffsetlist,
                                           HardwareConfiguration.PowerCalMode.PowerCalFreqSweep,
                                           internalSrcStatus,
                                           multipleSourceEquationData);

                    mobius.WriteChannelBeingDownload();
                    numberofbytes = hardwareconfiguration.NumberOfBytesInList();
                    mobius.WriteMsgData(CommandType.CONFIG, MessageType.ISR_OUT_DATA_READY, ref hardwareconfiguration.DataBuffer, ref numberofbytes);
                    mobius.ConfigurePowerCalibration((uint)port, alccalpowercalaction, REQUEST_STATUS_INFO.PC_REQ_NONE, out retvalue);


                    Thread.Sleep(100);

                    connectcount = 0;
                    do
                    {
                        try
                        {
                            retValue = PowerMeter.GetPower();
                        }
                        catch (Exception)
                        {
                            conv = false;
                            return conv;
                        }
                        connectcount++;

                        if (connectcount > 5)
                        {
                            connectcount = 0;
                            break;
                        }
                    } while (retValue == "ERR");
                    
                    if (!float.TryParse(retValue, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out endpower))
                    {
                        conv = false;
                        return conv;
                    }
                    // Secant step: slope m from the two readings, intercept y2, and the guess
                    // where the line reaches targetPower. For example, guess -8 reads -9 and probe
                    // -8.5 reads -9.5, giving m = 1, y2 = -9 - (-8) = -1 and a new guess of (-10 -
                    // (-1)) / 1 = -9.
                    m = (endpower - powerValue1) / (offset - powerLevelAlternateGuess);
                    // A flat response leaves the line unsolvable for the target; leaving the loop
                    // here falls into the non-converged path.
                    if (m == 0)
                    {
                        break;
                    }
                    y2 = powerValue1 - (m * powerLevelAlternateGuess);
                    mu = (targetPower - y2) / m;
                    powerLevelAlternateGuess = mu;
                }
                // Reached after all iterations or a zero slope: -100 marks failure, and the source
                // is reprogrammed at targetPower itself without a pause or a meter read.
                if(conv == false)
                {
                    powerLevelCalibrated = -100;
                    hardwareconfiguration.ChangePower(hwportnumber, targetPower, frequency,
                                            alccalpowerdaclist,
                                            alccalfreqoffsetlist,
                                            HardwareConfiguration.PowerCalMode.PowerCalFreqSweep,
                                            internalSrcStatus,
                                            multipleSourceEquationData);

                    mobius.WriteChannelBeingDownload();
                    numberofbytes = hardwareconfiguration.NumberOfBytesInList();
                    mobius.WriteMsgData(CommandType.CONFIG, MessageType.ISR_OUT_DATA_READY, ref hardwareconfiguration.DataBuffer, ref numberofbytes);
                    mobius.ConfigurePowerCalibration((uint)port, alccalpowercalaction, REQUEST_STATUS_INFO.PC_REQ_NONE, out retvalue);
                    
                }
            }
            finally
            {
                // Disposes the configuration on every exit from the try, including aborts and
                // meter failures inside the loop.
                if (hardwareconfiguration != null)
                {
                    ((IDisposable)hardwareconfiguration).Dispose();
                }
            }
            return conv;
         }

        /// <summary>
        /// Reads the user power-cal settings through the subclass first, then appends the file's
        /// PowerOffsetTable rows to the caller's list; both steps open the same file.
        /// </summary>
        public void LoadPowerCalFrequencyOffsetData(string strFileName,
           ref List<HardwareConfiguration.FREQ_POWER_POWEROFFSET> frequencyPowerOffsetList)
        {
            try
            {
                ReadUserPowerCalSettings(strFileName);
                ReadFrequencyPowerOffsetListALCOrUserPowerCal(strFileName, ref frequencyPowerOffsetList);
            }
            catch (Exception e)
            {
                throw new Exception("Failed to read: User Power Cal Frequency Power Offset Data " + e.Message);
            }
        }

        /// <summary>
        /// Same order, but uses the subclass's own list reader. The method returns true or throws,
        /// since ret becomes false only just before the rethrow.
        /// </summary>
        public bool LoadPowerCalFrequencyOffsetData(string strFileName)
        {
            bool ret = true;
            try
            {
                ReadUserPowerCalSettings(strFileName);
                ReadFrequencyPowerOffsetListALCOrUserPowerCal(strFileName);
            }
            catch (Exception e)
            {
                ret = false;
                throw new Exception("Failed to read: User Power Cal Frequency Power Offset Data " + e.Message);
            }
            return ret;
        }

        /// <summary>
        /// Implemented by subclasses; both Load overloads call it before reading the offset table.
        /// </summary>
        protected abstract void ReadUserPowerCalSettings(String strFileName);
        /// <summary>
        /// Subclass reader that keeps its results itself; used by the bool-returning overload.
        /// </summary>
        protected abstract void ReadFrequencyPowerOffsetListALCOrUserPowerCal(String strFileName);

    }
}
