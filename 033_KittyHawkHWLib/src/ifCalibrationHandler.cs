/*
 * Runs IF receiver gain work on the hardware through the shared HWLib, VNAMeasurement and
 * VnaConfiguration objects. CalibrateIF runs the factory calibration point list at three output
 * levels on a background thread, then saves the result to EEPROM and clears the do-IF-cal flag.
 * ReceieveIFGainCalData runs one sweep and writes the two returned port buffers to a text file.
 * Both report their outcome through CalibrationComplete, raised on the worker thread.
 * CalculateAndSaveIFRecieverGainRatios measures four complex gain ratios at single frequencies and
 * writes them to EEPROM, and the constructor reads them back when the EEPROM marks them valid.
 * Frequency lists go to the hardware in 100 Hz units through SendListToNios.
 */
using System;
using System.IO;
using System.Threading;
using Mobius_USB_Interface;

namespace KittyHawkHWLib
{
    public class ifCalibrationHandler : IifCalibrationHandler
    {
        /// <summary>
        /// Output level codes passed both to WriteOutputLevel and as the power level in the
        /// frequency lists; the Ifcal set holds the same values.
        /// </summary>
        private const uint OutputPowerHigh = 2;
        private const uint OutputPowerLow = 3;
        private const uint OutputPowerMax = 4;

        private const uint OutputPowerIfcalHigh = 2;
        private const uint OutputPowerIfcalLow = 3;
        private const uint OutputPowerIfcalMax = 4;

        /// <summary>
        /// Values for WriteCalModeType; MeasureApproxIFGain takes a reading in NORMAL, another in
        /// SENSITIVE, then sets NONE again.
        /// </summary>
        private const byte CAL_MODE_NONE = 0;
        private const byte CAL_MODE_NORMAL = 1;
        private const byte CAL_MODE_SENSITIVE = 2;

        /// <summary>
        /// Direction codes, written as the measurement type and passed to ComputeFrequencyList.
        /// </summary>
        private const UInt16 FORWARD = 1;
        private const UInt16 REVERSE = 2;

        private const uint CalModeNone = 0;

        /// <summary>
        /// Shared handler, set by every constructor call and created on demand by Instance().
        /// </summary>
        static ifCalibrationHandler _instance = null;
        private IVnaConfiguration _vnaConfig;
        private IHWControl _USBControl;
        private IVNAMeasurement _VNAMeasurement;

        private string _IFCalDataFilename;

        /// <summary>
        /// Starting ratios kept only when the constructor's EEPROM read does not replace them.
        /// </summary>
        private Complex _3p5M_ReceiverGainRatio_Fwd = new Complex(0.00371, -0.00371);
        private Complex _3p5M_ReceiverGainRatio_Rev = new Complex(0.00371, -0.00371);
        private Complex _280K_ReceiverGainRatio_Fwd = new Complex(0.00371, -0.00371);
        private Complex _280K_ReceiverGainRatio_Rev = new Complex(0.00371, -0.00371);


        public Complex If3p5M_ReceiverGainRatio_Fwd
        {
            get { return _3p5M_ReceiverGainRatio_Fwd; }
            set { _3p5M_ReceiverGainRatio_Fwd = value; }
        }
        public Complex If3p5M_ReceiverGainRatio_Rev
        {
            get { return _3p5M_ReceiverGainRatio_Rev; }
            set { _3p5M_ReceiverGainRatio_Rev = value; }
        }
        public Complex If280K_ReceiverGainRatio_Fwd
        {
            get { return _280K_ReceiverGainRatio_Fwd; }
            set { _280K_ReceiverGainRatio_Fwd = value; }
        }
        public Complex If280K_ReceiverGainRatio_Rev
        {
            get { return _280K_ReceiverGainRatio_Rev; }
            set { _280K_ReceiverGainRatio_Rev = value; }
        }

        /// <summary>
        /// Talks to the hardware during construction: it reads the stored gain ratios over USB
        /// before returning.
        /// </summary>
        public ifCalibrationHandler()
        {
            _USBControl = HWLib.Instance;
            _VNAMeasurement = VNAMeasurement.Instance;
            _vnaConfig = VnaConfiguration.Instance;
            _instance = this;
            _IFCalDataFilename = "";
            GetReceiverGainCalDataFromEeprom();
        }

        public static ifCalibrationHandler Instance()
        {
            if (_instance == null)
            {
                _instance = new ifCalibrationHandler();
            }
            return _instance;
        }

        public event EventHandler CalibrationComplete;

        /// <summary>
        /// e must be a HwLibCalibrationEventArgs; any other EventArgs makes the cast throw.
        /// Handlers run on the calibration worker thread, not on the caller's thread.
        /// </summary>
        protected virtual void OnCalibrationComplete(EventArgs e)
        {
            HwLibCalibrationEventArgs args = (HwLibCalibrationEventArgs)e;
            if (CalibrationComplete != null)
            {
                CalibrationComplete(this, args);
            }

        }

        /// <summary>
        /// Returns true once the thread has started, whatever the outcome; the outcome arrives only
        /// through CalibrationComplete. With join false it returns immediately, and IsBackground
        /// keeps the thread from holding the process open.
        /// </summary>
        public bool CalibrateIF(bool join)
        {

            Thread IfCalThread = new Thread(new ThreadStart(IFCalibrationThread));

            IfCalThread.IsBackground = true;

            IfCalThread.Start();

            if (join)
            {
                IfCalThread.Join();
            }
            return true;
        }

        /// <summary>
        /// Three configure-and-sweep passes run in a fixed order (max, high, low output), then the
        /// data is saved. A failed sweep or any exception goes through EndFailedIFCalibration,
        /// which clears the do-IF-cal flag and puts the port switch back.
        /// </summary>
        private void IFCalibrationThread()
        {
            bool port1OnLeftSwitchState = false;
            try
            {

                // Remembers whether the switch was flipped, so that only a flip made here is
                // undone afterwards.
                if (_USBControl.Port1IsOnLeft)
                {
                    _USBControl.Port1IsOnLeft = false;
                    port1OnLeftSwitchState = true;
                }

                //*******************
                //OUTPUT POWER MAX
                //*******************
                if (!ConfigureHardwareForIFGainCal(OutputPowerIfcalMax))
                {
                    OnCalibrationComplete(new HwLibCalibrationEventArgs(false));
                    return;
                }
                // Short pause between loading the configuration and starting the sweep.
                Thread.Sleep(5);
                if (!SingleFullReversingSweep())
                {
                    EndFailedIFCalibration(port1OnLeftSwitchState, true);
                    return;
                }


                //*******************
                //HIGH OUTPUT POWER
                //*******************
                if (!ConfigureHardwareForIFGainCal(OutputPowerIfcalHigh))
                {
                    OnCalibrationComplete(new HwLibCalibrationEventArgs(false));
                    return;
                }
                Thread.Sleep(5);
                if (!SingleFullReversingSweep())
                {
                    EndFailedIFCalibration(port1OnLeftSwitchState, true);
                    return;
                }

                //*******************
                //LOW OUTPUT POWER
                //*******************
                if (!ConfigureHardwareForIFGainCal(OutputPowerIfcalLow))
                {
                    OnCalibrationComplete(new HwLibCalibrationEventArgs(false));
                    return;
                }
                Thread.Sleep(5);
                if (!SingleFullReversingSweep())
                {
                    EndFailedIFCalibration(port1OnLeftSwitchState, true);
                    return;
                }


                // The sweep is stopped only when the hardware reports channel support. The loop
                // then polls Busy every millisecond before saving.
                if (_USBControl.GetChannelsSupported())
                {
                    _USBControl.StopSweep();
                }

                while (_USBControl.Busy())
                {
                    Thread.Sleep(1);
                }

                // The save happens while the do-IF-cal flag set in ConfigureHardwareForIFGainCal
                // is still on; the flag is cleared afterwards.
                _USBControl.SaveIfGainCalDataToEeprom();
                _USBControl.WriteDoIFCal(0);

                // Success is reported before the port switch is restored, so a handler still sees
                // Port1IsOnLeft false.
                OnCalibrationComplete(new HwLibCalibrationEventArgs(true));

                if (port1OnLeftSwitchState)
                {
                    _USBControl.Port1IsOnLeft = true;
                }


            }
            catch (Exception e)
            {
                // Failures on the worker thread are reported through CalibrationComplete.
                Console.WriteLine(e.Message);
                // false means the do-IF-cal flag is cleared too, since it may have been set before
                // the failure.
                EndFailedIFCalibration(port1OnLeftSwitchState, true);
            }
        }

        /// <summary>
        /// Clears the IF-cal flag when clearIFCalFlag is set, puts Port1IsOnLeft back and reports
        /// the calibration as failed.
        /// </summary>
        private void EndFailedIFCalibration(bool port1OnLeftSwitchState, bool clearIFCalFlag)
        {
            // Exceptions here are swallowed, so the failure event is raised even if the hardware
            // calls fail.
            try
            {
                if (clearIFCalFlag) _USBControl.WriteDoIFCal(0);
                if (port1OnLeftSwitchState)
                {
                    _USBControl.Port1IsOnLeft = true;
                }
            }
            catch (Exception) { }
            OnCalibrationComplete(new HwLibCalibrationEventArgs(false));
        }

        /// <summary>
        /// The file name goes in a field that the worker thread reads. The call always joins, so it
        /// blocks until the file is written or has failed, and it returns true either way.
        /// </summary>
        public bool ReceieveIFGainCalData(string filename)
        {
            _IFCalDataFilename = filename;
            Thread IfCalThread = new Thread(new ThreadStart(IFCalDataThread));

            IfCalThread.IsBackground = true;

            IfCalThread.Start();

            IfCalThread.Join();
            return true;
        }

        /// <summary>
        /// Unlike IFCalibrationThread it never sets the do-IF-cal flag, which is why its exception
        /// path passes false for clearing it.
        /// </summary>
        private void IFCalDataThread()
        {
            bool port1OnLeftSwitchState = false;
            try
            {
                if (_USBControl.Port1IsOnLeft)
                {
                    _USBControl.Port1IsOnLeft = false;
                    port1OnLeftSwitchState = true;
                }

                if (!ConfigureHardwareForIFGainData(OutputPowerMax))
                {
                    OnCalibrationComplete(new HwLibCalibrationEventArgs(false));
                    return;
                }

                Thread.Sleep(5);

                // The sweep result is kept rather than returned on, so stopping, waiting and the
                // FIFO reset still happen after a failed sweep.
                bool swept = SingleFullReversingSweep();

                if (_USBControl.GetChannelsSupported())
                {
                    _USBControl.StopSweep();
                }

                while (_USBControl.Busy())
                {
                    Thread.Sleep(1);
                }

                _USBControl.ResetUSBFifos();

                // Both buffers are sized to the factory point count. numMeasurements is passed by
                // ref, so the file gets whatever count the reads leave in it.
                int numMeasurements = _vnaConfig.NumFactoryCalPoints;
                byte[] Port1DataBuffer = new byte[numMeasurements];
                byte[] Port2DataBuffer = new byte[numMeasurements];
                // Short-circuits: after a failed sweep, ReceiveIfGainCalData is not called.
                bool dataWasReceived = swept && _USBControl.ReceiveIfGainCalData();
                bool dataWasStored = false;

                if (dataWasReceived)
                {

                    // Port 1's buffer is read first, and port 2's only if that read succeeded.
                    if (_USBControl.GetMeasurementData(ref Port1DataBuffer, ref numMeasurements))
                    {
                        if (_USBControl.GetMeasurementData(ref Port2DataBuffer, ref numMeasurements))
                        {
                            dataWasStored = WriteIFCalDataToFile(ref Port1DataBuffer, ref Port2DataBuffer, ref numMeasurements);
                        }
                    }

                }

                // Reports success only when the data was received, read and written to the file.
                OnCalibrationComplete(new HwLibCalibrationEventArgs(dataWasStored));

                if (port1OnLeftSwitchState)
                {
                    _USBControl.Port1IsOnLeft = true;
                }


            }
            catch (Exception e)
            {
                // Failures on the worker thread are reported through CalibrationComplete.
                Console.WriteLine(e.Message);
                EndFailedIFCalibration(port1OnLeftSwitchState, false);
            }
        }

        /// <summary>
        /// Order of hardware writes: FIFO reset, cal mode none, do-IF-cal flag on, then measurement
        /// and gain ranging types. The level is written directly only without exponential-segment
        /// sweep support; with it, the level goes out per point in the power list from
        /// SendListToNios.
        /// </summary>
        private bool ConfigureHardwareForIFGainCal(uint OutputPowerLevel)
        {

            _USBControl.ResetUSBFifos();

            _USBControl.WriteCalModeType(CAL_MODE_NONE);
            _USBControl.WriteDoIFCal(1);
            _USBControl.WriteMeasurementType(3);
            _USBControl.WriteGainRangingType(1);

            if (!_USBControl.GetExpSegSweepSupported())
            {
                _USBControl.WriteOutputLevel(OutputPowerLevel);
            }

            Thread.Sleep(10);

            // MHz times 100000 gives 100 Hz units: 1 MHz becomes 100000, and 40000 MHz becomes
            // 4000000000, which still fits a uint.
            uint startFreq = Convert.ToUInt32(_vnaConfig.MinFrequency * 100000.0 + 0.1);
            uint stopFreq = Convert.ToUInt32(_vnaConfig.MaxFrequency * 100000.0 + 0.1);
            uint numPoints = (uint)_vnaConfig.NumFactoryCalPoints;

                CreateAndSendFactoryFrequencyList(startFreq, stopFreq, numPoints, 100, OutputPowerLevel, true);


            return true;
        }

        /// <summary>
        /// Same setup as ConfigureHardwareForIFGainCal, but it leaves the cal mode and the
        /// do-IF-cal flag unchanged.
        /// </summary>
        private bool ConfigureHardwareForIFGainData(uint OutputPowerLevel)
        {
            _USBControl.ResetUSBFifos();

            _USBControl.WriteMeasurementType(3);
            _USBControl.WriteGainRangingType(1);

            if (!_USBControl.GetExpSegSweepSupported())
            {
                _USBControl.WriteOutputLevel(OutputPowerLevel);
            }

            Thread.Sleep(10);

            uint startFreq = Convert.ToUInt32(_vnaConfig.MinFrequency * 100000.0 + 0.1);
            uint stopFreq = Convert.ToUInt32(_vnaConfig.MaxFrequency * 100000.0 + 0.1);
            uint numPoints = (uint)_vnaConfig.NumFactoryCalPoints;

                CreateAndSendFactoryFrequencyList(startFreq, stopFreq, numPoints, 100, OutputPowerLevel, true);

            return true;
        }

        /// <summary>
        /// The frequency column comes from FactoryCalFrequencyList, which holds Hz values.
        /// dataBufferSize must not exceed that list's length or either buffer's length.
        /// Returns true once the file is written and closed, false if anything throws.
        /// </summary>
        public bool WriteIFCalDataToFile(ref byte[] p1DataBuffer,
                                            ref byte[] p2DataBuffer,
                                            ref int dataBufferSize)
        {
            try
            {
                // FileMode.Create replaces an existing file of that name.
                FileStream fileStream = new FileStream(_IFCalDataFilename,
                                                    FileMode.Create,
                                                    FileAccess.Write,
                                                    FileShare.None);

                // Disposing the writer also closes fileStream, including when a write throws.
                using (StreamWriter streamWriter = new StreamWriter(fileStream))
                {
                    streamWriter.WriteLine("         Frequency    Port1    Port2");
                    for (int i = 0; i < dataBufferSize; i++)
                    {
                        string txt = "";
                        // Left padding right-aligns the bracketed index up to 999: 5 gives "
                        // [5]", 42 gives " [42]", 123 gives "[123]".
                        if (i < 10)
                        {
                            txt = "  ";
                        }
                        else if (i < 100)
                        {
                            txt = " ";
                        }

                        txt = txt + "[" + i.ToString() + "]    ";
                        txt += _vnaConfig.FactoryCalFrequencyList[i].ToString();
                        txt += "    ";
                        // Each port value is one byte, printed as a decimal from 0 to 255.
                        txt += p1DataBuffer[i].ToString();
                        txt += "    ";
                        txt += p2DataBuffer[i].ToString();
                        streamWriter.WriteLine(txt);
                    }
                }
                fileStream.Close();
                return true;
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Takes four single-frequency measurements, forward then reverse at 200 MHz for the 3p5M
        /// fields and at 9 MHz for the 280K fields, then packs them as floats into one EEPROM
        /// record. The fields are overwritten before the write, and true is returned once the write
        /// call returns.
        /// </summary>
        public bool CalculateAndSaveIFRecieverGainRatios()
        {

            const double gain_Low_Freq = 200;
            const double gain_High_Freq = 9;  /*9MHz frequency */

            _3p5M_ReceiverGainRatio_Fwd = MeasureApproxIFGain(FORWARD, gain_Low_Freq);
            _3p5M_ReceiverGainRatio_Rev = MeasureApproxIFGain(REVERSE, gain_Low_Freq);

            _280K_ReceiverGainRatio_Fwd = MeasureApproxIFGain(FORWARD, gain_High_Freq);
            _280K_ReceiverGainRatio_Rev = MeasureApproxIFGain(REVERSE, gain_High_Freq);

            //now save the values to eeprom
            ifGainRatioData theData;
            theData = new ifGainRatioData();
            theData.if3p5M_Fwd = (float)_3p5M_ReceiverGainRatio_Fwd.real;
            theData.if3p5M_Fwd_i = (float)_3p5M_ReceiverGainRatio_Fwd.imaginary;
            theData.if3p5M_Rev = (float)_3p5M_ReceiverGainRatio_Rev.real;
            theData.if3p5M_Rev_i = (float)_3p5M_ReceiverGainRatio_Rev.imaginary;
            theData.if280K_Fwd = (float)_280K_ReceiverGainRatio_Fwd.real;
            theData.if280K_Fwd_i = (float)_280K_ReceiverGainRatio_Fwd.imaginary;
            theData.if280K_Rev = (float)_280K_ReceiverGainRatio_Rev.real;
            theData.if280K_Rev_i = (float)_280K_ReceiverGainRatio_Rev.imaginary;
            _USBControl.WriteApproxIFGainValues(theData);

            return true;
        }


        /// <summary>
        /// The parameterless overload returns true or throws, so the four ref outputs are set
        /// whenever this returns.
        /// </summary>
        public bool CalculateAndSaveIFRecieverGainRatios(ref Complex if_3p5M_ReceiverGainRatio_Fwd,  ref Complex if_3p5M_ReceiverGainRatio_Rev,
                                                         ref Complex if_280K_ReceiverGainRatio_Fwd,  ref Complex if_280K_ReceiverGainRatio_Rev)
        {
            bool retVal = false;
            
            if( CalculateAndSaveIFRecieverGainRatios() == true)
            {
                if_3p5M_ReceiverGainRatio_Fwd = _3p5M_ReceiverGainRatio_Fwd;
                if_3p5M_ReceiverGainRatio_Rev = _3p5M_ReceiverGainRatio_Rev;
                if_280K_ReceiverGainRatio_Fwd = _280K_ReceiverGainRatio_Fwd;
                if_280K_ReceiverGainRatio_Rev = _280K_ReceiverGainRatio_Rev;
                retVal = true;
            }

            return retVal;
        }
        /// <summary>
        /// Sets up a one-frequency list, then takes a reading in normal cal mode and another in
        /// sensitive mode. Each reading is reduced to trans/incd, and the result is the normal
        /// ratio divided by the sensitive one, e.g. 0.5 over 0.25 gives 2.
        /// </summary>
        private Complex MeasureApproxIFGain(UInt16 Direction, double frequency_in_MHz)
        {
            VNAMeasurementData _vnaMeasData = new VNAMeasurementData();
            uint outputPower = OutputPowerLow;
            // 9 MHz becomes 900000 and 200 MHz becomes 20000000 in 100 Hz units.
            uint freq_in_100Hz = Convert.ToUInt32(frequency_in_MHz * 100000.0 + 0.1);

            _USBControl.ResetUSBFifos();
            _USBControl.WriteMeasurementType((byte)Direction);
            _USBControl.WriteCalModeType(CAL_MODE_NORMAL);
            if (!_USBControl.GetExpSegSweepSupported())
            {
                _USBControl.WriteOutputLevel(OutputPowerLow);
            }

            CreateAndSendFrequencyList(frequency_in_MHz, frequency_in_MHz, OutputPowerLow, 100, outputPower, true, Direction);

            while (_USBControl.Busy()) ;

            if (!_USBControl.GetExpSegSweepSupported())
            {
                _USBControl.WriteSamplesPerPoint(100);
            }
            // Each of the following hardware commands is followed by a busy-wait that spins on
            // Busy without sleeping.
            _USBControl.WriteSingleSweepMode(true);
            // Start is the measurement frequency, and the stop and third arguments are zero.
            _USBControl.WriteFrequencyConfiguration(freq_in_100Hz, 0, 0);
            _USBControl.SetSingleFrequency();
            while (_USBControl.Busy()) ;
            _USBControl.ConfigureIfGainRangingCal();
            while (_USBControl.Busy()) ;
            _USBControl.GetSingleReading();
            while (_USBControl.Busy()) ;
            // The reading fills _vnaMeasData, which is reused for the sensitive-mode reading
            // below.
            GetSingleVnaMeasurement(ref _vnaMeasData);

            Complex numerator = new Complex(_vnaMeasData.TransReal / 100, _vnaMeasData.TransImag / 100);
            Complex denominator = new Complex(_vnaMeasData.IncdReal / 100, _vnaMeasData.IncdImag / 100);
            Complex measPof = numerator / denominator;
            Console.WriteLine("Sensitive" + Direction.ToString() + ": " + _vnaMeasData.IncdReal.ToString() + ", " + _vnaMeasData.IncdImag.ToString() +
                              "    " + _vnaMeasData.ReflReal.ToString() + ", " + _vnaMeasData.ReflImag.ToString() + ", " + _vnaMeasData.TransReal.ToString() + ", " + _vnaMeasData.TransImag.ToString());
            // Switches to sensitive mode and repeats the gain-ranging setup and reading at the
            // same frequency.
            _USBControl.WriteCalModeType(CAL_MODE_SENSITIVE);
            _USBControl.ConfigureIfGainRangingCal();
            while (_USBControl.Busy()) ;
            _USBControl.GetSingleReading();
            while (_USBControl.Busy()) ;
            GetSingleVnaMeasurement(ref _vnaMeasData);

            Complex numerator2 = new Complex(_vnaMeasData.TransReal / 100, _vnaMeasData.TransImag / 100);
            Complex denominator2 = new Complex(_vnaMeasData.IncdReal / 100, _vnaMeasData.IncdImag / 100);
            Complex measPdf = numerator2 / denominator2;
            Console.WriteLine("Sensitive" + Direction.ToString() + ": " + _vnaMeasData.IncdReal.ToString() + ", " + _vnaMeasData.IncdImag.ToString() +
                              "    " + _vnaMeasData.ReflReal.ToString() + ", " + _vnaMeasData.ReflImag.ToString() +
                              ", " + _vnaMeasData.TransReal.ToString() + ", " + _vnaMeasData.TransImag.ToString());

            // Sets the cal mode back to none before returning.
            _USBControl.WriteCalModeType(CAL_MODE_NONE);

            return measPof / measPdf;
        }

        /// <summary>
        /// Resets the measurement object before asking it for one measurement.
        /// </summary>
        private bool GetSingleVnaMeasurement(ref VNAMeasurementData SingleMeasData)
        {
            _VNAMeasurement.ResetVNAMeasurements();
            return _VNAMeasurement.GetSingleMeasurement(ref SingleMeasData);
        }

        /// <summary>
        /// Replaces the starting ratios only when the EEPROM marks them valid and the read
        /// succeeds. Otherwise the field initialiser values stay and false is returned.
        /// </summary>
        private bool GetReceiverGainCalDataFromEeprom()
        {
            bool retVal = false;
            if (_USBControl.IsIFReceiverGainCalValid())
            {
                ifGainRatioData theData = new ifGainRatioData();
                if (_USBControl.ReadApproxIFGain(ref theData))
                {
                    _3p5M_ReceiverGainRatio_Fwd.real = theData.if3p5M_Fwd;
                    _3p5M_ReceiverGainRatio_Fwd.imaginary = theData.if3p5M_Fwd_i;
                    _3p5M_ReceiverGainRatio_Rev.real = theData.if3p5M_Rev;
                    _3p5M_ReceiverGainRatio_Rev.imaginary = theData.if3p5M_Rev_i;
                    _280K_ReceiverGainRatio_Fwd.real = theData.if280K_Fwd;
                    _280K_ReceiverGainRatio_Fwd.imaginary = theData.if280K_Fwd_i;
                    _280K_ReceiverGainRatio_Rev.real = theData.if280K_Rev;
                    _280K_ReceiverGainRatio_Rev.imaginary = theData.if280K_Rev_i;
                    retVal = true;
                }
            }

            return retVal;
        }

        /// <summary>
        /// The computation is sized to the configured factory point count, and its frequency list
        /// comes from ComputeCalibrationFrequencyList, not from the start and stop arguments. Those
        /// arguments only feed WriteFrequencyConfiguration.
        /// </summary>
        private bool CreateAndSendFactoryFrequencyList(uint startFrequency,
                                        uint stopFrequency,
                                        uint numberOfPoints,
                                        uint SamplesPerPoint,
                                        uint powerLevel,
                                        bool SingleSweep)
        {
            FreqListComputation myComputation = new FreqListComputation((uint)_vnaConfig.NumFactoryCalPoints);

            UInt16 referenceDACValue = 0;

            // The reference DAC calibration value is read from the hardware and handed to the list
            // computation.
            _USBControl.ReadFRefDACCalValue(ref referenceDACValue);

            myComputation.ReferenceDacValue = referenceDACValue;
            myComputation.PowerLevel = powerLevel;

            //set the power level array, so we can compute if the A/D's were optimized or not.
            myComputation.PowerLevelPerPoint = null;

            int myNewTotal = (int)numberOfPoints;
            // myNewTotal is passed by ref. WriteNumberOfPoints gets the requested count, and
            // SendListToNios gets the count as left by this call.
            myComputation.ComputeCalibrationFrequencyList(ref  myNewTotal, 1, 0, true);


            //Now write the Number of points to the Nios

            _USBControl.WriteNumberOfPoints(numberOfPoints);

            // Samples per point is written directly only without exponential-segment sweep
            // support; otherwise SendListToNios sends it as a per-point list.
            if (!_USBControl.GetExpSegSweepSupported())
            {
                _USBControl.WriteSamplesPerPoint(SamplesPerPoint);
            }

            _USBControl.WriteSingleSweepMode(true);
            _USBControl.WriteFrequencyConfiguration(startFrequency, stopFrequency, 0);

            //Finally, send the freq and number of averages list and the power level list to the Nios
            SendListToNios(myComputation, (uint)myNewTotal, SamplesPerPoint, powerLevel);
            return true;
        }

        /// <summary>
        /// Same sequence as CreateAndSendFactoryFrequencyList, but the list is computed between the
        /// given MHz start and stop for numberOfPoints points and the direction, and the start and
        /// stop are converted to 100 Hz units for WriteFrequencyConfiguration.
        /// </summary>
        private bool CreateAndSendFrequencyList(double startFrequency_in_MHz,
                                                double stopFrequency_in_MHz,
                                                uint numberOfPoints,
                                                uint SamplesPerPoint,
                                                uint powerLevel,
                                                bool SingleSweep,
                                                UInt16 direction)
        {
            uint freq_in_100Hz_StartFreq = Convert.ToUInt32(startFrequency_in_MHz * 100000.0 + 0.1);
            uint freq_in_100Hz_StopFreq = Convert.ToUInt32(stopFrequency_in_MHz * 100000.0 + 0.1);

            FreqListComputation myComputation = new FreqListComputation(numberOfPoints);

            UInt16 referenceDACValue = 0;

            _USBControl.ReadFRefDACCalValue(ref referenceDACValue);

            myComputation.ReferenceDacValue = referenceDACValue;
            myComputation.PowerLevel = powerLevel;

            //set the power level array, so we can compute if the A/D's were optimized or not.
            myComputation.PowerLevelPerPoint = null;

            myComputation.ComputeFrequencyList(startFrequency_in_MHz, stopFrequency_in_MHz, 0, numberOfPoints, 1, 0, direction, true);


            //Now write the Number of points to the Nios

            _USBControl.WriteNumberOfPoints(numberOfPoints);

            if (!_USBControl.GetExpSegSweepSupported())
            {
                _USBControl.WriteSamplesPerPoint(SamplesPerPoint);
            }

            _USBControl.WriteSingleSweepMode(true);
            _USBControl.WriteFrequencyConfiguration(freq_in_100Hz_StartFreq, freq_in_100Hz_StopFreq, 0);

            //Finally, send the freq and number of averages list and the power level list to the Nios
            SendListToNios(myComputation, numberOfPoints, SamplesPerPoint, powerLevel);
            return true;
        }

        /// <summary>
        /// Holds the USB lock for the whole transfer and releases it in finally, including on
        /// exceptions. Every list follows the same steps: prepare, wait while Busy, write the
        /// bytes, wait for the bulk transfer to finish. With exponential-segment sweep support, two
        /// more lists follow: SamplesPerPoint and powerLevel, each repeated for numberOfPoints
        /// points.
        /// </summary>
        public void SendListToNios(FreqListComputation myComputation,
                                   uint numberOfPoints,
                                   uint SamplesPerPoint,
                                   uint powerLevel)
        {
            //we dont care if we fail to get the lock, since it is done only internally, and we think we always succeed
            _USBControl.LockUSB();

            try
            {
                _USBControl.PrepareForFreqListSend();
                Thread.Sleep(1);
                while (_USBControl.Busy()) ;//this is here to throw away the freq list done-fifo-flag ready to signal test data taking switch proper
                int numBytesToSend = myComputation.NumberOfBytesInList();
                _USBControl.WriteSettingData(ref myComputation.DataBuffer, ref numBytesToSend);

                while (_USBControl.BulkTransferInProgress()) ;

                if (_USBControl.GetExpSegSweepSupported())
                {
                    byte[] NumAveragesDataBuffer = myComputation.GenerateIntByteArray(numberOfPoints, SamplesPerPoint);
                    numBytesToSend = NumAveragesDataBuffer.Length;
                    _USBControl.PrepareForNumAverageListSend();

                    while (_USBControl.Busy()) ;

                    _USBControl.WriteSettingData(ref NumAveragesDataBuffer, ref numBytesToSend);

                    while (_USBControl.BulkTransferInProgress()) ;

                    byte[] PowerLevelDataBuffer = myComputation.GenerateIntByteArray(numberOfPoints, powerLevel);
                    numBytesToSend = PowerLevelDataBuffer.Length;
                    _USBControl.PrepareForPowerLevelListSend();
                    while (_USBControl.Busy()) ;
                    _USBControl.WriteSettingData(ref PowerLevelDataBuffer, ref numBytesToSend);

                    while (_USBControl.BulkTransferInProgress()) ;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                _USBControl.UnlockUSB();
            }
        }

        /// <summary>
        /// Sends only the frequency list, without taking the USB lock or sending averages or power
        /// lists, and sleeps 1 ms between bulk-transfer polls.
        /// </summary>
        public void SendListToNios(FreqListComputation myComputation)
        {
            _USBControl.PrepareForFreqListSend();
            while (_USBControl.Busy()) ;//this is here to throw away the freq list done-fifo-flag ready to signal test data taking switch proper
            int numBytesToSend = myComputation.NumberOfBytesInList();
            _USBControl.WriteSettingData(ref myComputation.DataBuffer, ref numBytesToSend);

            while (_USBControl.BulkTransferInProgress())
            {
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Starts the list sweep and returns false only if it does not start. After a 100 ms pause
        /// it reads two measurements per factory point (216 points give 432 reads). The readings go
        /// into one local and are discarded, and true is returned whatever they held.
        /// </summary>
        private bool SingleFullReversingSweep()
        {
            VNAMeasurementData userMeasData = new VNAMeasurementData();

            if (!_USBControl.StartListSweep())
            {
                return false;
            }

            Thread.Sleep(100);

            int measPoints = _vnaConfig.NumFactoryCalPoints * 2;

            for (int index = 0; index < measPoints; index++)
            {
                _VNAMeasurement.GetNextMeasurement(ref userMeasData);
                Thread.Sleep(0);
            }

            return true;
        }
        /// <summary>
        /// Same as the parameterless sweep but reads a caller-given count with no pause after
        /// starting.
        /// </summary>
        private bool SingleFullReversingSweep(uint numMeasPoints)
        {
            VNAMeasurementData userMeasData = new VNAMeasurementData();

            if (!_USBControl.StartListSweep())
            {
                return false;
            }

            for (int index = 0; index < numMeasPoints; index++)
            {
                _VNAMeasurement.GetNextMeasurement(ref userMeasData);
                Thread.Sleep(0);
            }

            return true;
        }
    }
}
