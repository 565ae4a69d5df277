/*
 * Drives USB RF power sensors through text commands on a serial port, and keeps a manager-level
 * list of detected sensors, one of which is picked for calibration. USBPowerSensor holds the port
 * and the command methods. Each subclass only fills in the model, the USB IDs and the frequency
 * range. USBPowerSensorManager lazily builds one controller per SensorRange and asks each to
 * enable detection and refresh. It receives each found sensor through that controller's
 * UpdateSensorListEvent and adds valid ones to an id-keyed collection. Selection methods pick a
 * meter by id, port number or list position, and an assignment through the PowerMeter property
 * raises PowerMeterChangedEvent.
 */
using System;
using AC_MiddleTierPublic;
using System.Collections.Generic;
using System.Threading;
using USBSensor;
using static AC_MiddleTierPublic.MTEnum;
using VNAException = AC_MiddleTierPublic.VNAException;
namespace USBSensor
{
    /// <summary>
    /// Base for every sensor model in this file: the subclass constructors set the protected
    /// identity and range fields. Every command that talks to the sensor goes through
    /// serialPortControl, so Connect must succeed before any of them is called.
    /// </summary>
    internal abstract class USBPowerSensor : IPowerMeterControl
    {
        /// <summary>
        /// Created with the object. Disconnect sets it to null, and the next Connect then builds a
        /// fresh instance.
        /// </summary>
        protected System.IO.Ports.SerialPort serialPortControl = new System.IO.Ports.SerialPort();
        protected string m_SerialNumber = string.Empty;
        protected string m_ModelNumber = string.Empty;
        protected string m_SensorVID = string.Empty;
        protected string m_SensorPID = string.Empty;
        /// <summary>
        /// Read and written only through the COMPort property; Connect opens the port named by its
        /// own argument instead of this value.
        /// </summary>
        protected string m_COMPort = "1";
        /// <summary>
        /// Frequency limits in MHz, set by each model's constructor and exposed as MinFrequency and
        /// MaxFrequency, e.g. 10 and 18000 for the MA24118A.
        /// </summary>
        protected double m_minFrequencyMHz;
        protected double m_maxFrequencyMHz;
        /// <summary>
        /// Public Member function - PowerMeterErrorEvent
        /// </summary>
        /// <returns>nothing</returns>
        public event EventHandler<TwoParamEventArgs<PowerMeterError, DisplayInfoType>> PowerMeterErrorEvent;

        public virtual void PowerMeterCloseSession()
        {

        }

        public virtual bool PowerMeterInitSession(int a_PowerMeterAddress, PowerMeterChannel PMChannel)
        {
            return false;
        }

        /// <summary>
        /// Public Member function - COMPort
        /// </summary>
        /// <returns>string</returns>
        public string COMPort
        {
            get { return this.m_COMPort; }
            set { this.m_COMPort = value; }
        }

        /// <summary>
        /// Public Member function - PID
        /// </summary>
        /// <returns>string</returns>
        public string SensorPID
        {
            get { return this.m_SensorPID; }
        }

        /// <summary>
        /// Public Member function - VID
        /// </summary>
        /// <returns>string</returns>
        public string SensorVID
        {
            get { return this.m_SensorVID; }
        }

        /// <summary>
        /// Public Member function - ModelNumber
        /// </summary>
        /// <returns>string</returns>
        public string ModelNumber
        {
            get { return this.m_ModelNumber; }
        }

        /// <summary>
        /// Public Member function - SerialNumber
        /// </summary>
        /// <returns>string</returns>
        public string SerialNumber
        {
            get { return this.m_SerialNumber; }
            set { this.m_SerialNumber = value; }
        }

        /// <summary>
        /// Public Member function - Minimum Frequency
        /// </summary>
        /// <returns>double</returns>
        public double MinFrequency
        {
            get { return this.m_minFrequencyMHz; }
        }

        /// <summary>
        /// Public Member function - Maximum Frequency
        /// </summary>
        /// <returns>double</returns>
        public double MaxFrequency
        {
            get { return this.m_maxFrequencyMHz; }
        }

        /// <summary>
        /// Public Member function - Connect
        /// </summary>
        /// <returns>bool</returns>
        public bool Connect(string COMPort)
        {
            // Returns true only once the port is open and both timeouts are set. Every failure,
            // including a failed retry of Open, becomes a VNASystemException, so the method never
            // returns false.
            bool isConnected = false;
            try
            {
                if (serialPortControl == null)
                {
                    serialPortControl = new System.IO.Ports.SerialPort();
                }
                // An open session is closed first because SerialPort does not allow PortName to be
                // changed while the port is open.
                if (serialPortControl.IsOpen == true)
                {
                    serialPortControl.Close();
                }
                //Set the port name.
                serialPortControl.PortName = COMPort;
                //Open the COM port
                try
                {
                    // If the first Open throws, the port is closed and opened once more; an
                    // exception from that second attempt leaves this block and reaches the outer
                    // catch.
                    serialPortControl.Open();
                }
                catch
                {
                    serialPortControl.Close();
                    serialPortControl.Open();
                }
                //Set the write timeout of the port
                serialPortControl.WriteTimeout = 500;
                // Setting the TimeOut to 3 sec so that the COM port does not wait indefinitely for the response
                serialPortControl.ReadTimeout = 3000;
                isConnected = true;
            }
            catch (Exception)
            {
                // The original exception is dropped here; callers only see INVALID_PARAMETER with
                // this fixed text.
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.INVALID_PARAMETER, "Unable to open com port", "Not Available.");
            }
            return isConnected;
        }

        /// <summary>
        /// Public Member function - Disconnect
        /// </summary>
        /// <returns>bool</returns>
        public bool Disconnect()
        {
            // Order is discard buffers, close, dispose. The finally block nulls the field even
            // when one of these fails. If the port object exists but was never opened, as right
            // after construction, DiscardInBuffer throws and the caller gets the close error, with
            // the field still cleared. With no port object the method returns true.
            bool isDisconnected = false;
            try
            {
                if (serialPortControl != null)
                {
                    serialPortControl.DiscardInBuffer();
                    serialPortControl.DiscardOutBuffer();
                    serialPortControl.Close();
                    serialPortControl.Dispose();
                }
                isDisconnected = true;
            }
            catch
            {
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.INVALID_PARAMETER, "Unable to close com port", "Not Available.");
            }
            finally {serialPortControl = null;}

            return isDisconnected;
        }

        /// <summary>
        /// Public Member function - Start
        /// </summary>
        /// <returns>string</returns>
        public virtual string SendStart()
        {
            // Sends START up to three times and stops at the first reply equal to "OK". The
            // returned string is the last line read, or empty if no bytes ever arrived. Any
            // exception, such as a read timeout, is swallowed, and whatever was read last is
            // returned.
            string strReply = string.Empty;

            try
            {
                for (int i = 0; i < 3; i++)
                {
                    serialPortControl.WriteLine("START");
                    // The pause gives the sensor time to answer; without it, the BytesToRead check
                    // right after the write could find nothing yet and cause a resend.
                    System.Threading.Thread.Sleep(25);
                    //If there is no response, resend the START command.
                    if (serialPortControl.BytesToRead != 0)
                    {
                        // ReadLine blocks until a full line arrives or the 3000 ms read timeout
                        // set in Connect runs out.
                        strReply = serialPortControl.ReadLine();
                        //If there is a correct response, break from the for loop.
                        //If not, go back into the loop and re-send START.
                        if (strReply == "OK")
                            break;
                    }
                }
            }
            catch
            {
            }

            return strReply;
        }

        /// <summary>
        /// Public Member function - Parameter Setting
        /// </summary>
        /// <returns>string</returns>
        public virtual string ParameterSetting(bool rfGain, uint averaging)
        {
            string resultString = string.Empty;

            return resultString;
        }

        /// <summary>
        /// Public Member function - Reset Averaging
        /// </summary>
        /// <returns>string</returns>
        public virtual string ResetAveraging()
        {
            string resultString = string.Empty;
            return resultString;
        }

        /// <summary>
        /// Public Member function - SetSpan
        /// </summary>
        /// <returns>string</returns>
        public string SetSpan(double span)
        {
            string resultString = string.Empty;
            return resultString;
        }

        /// <summary>
        /// Public Member function - Stop
        /// </summary>
        /// <returns>string</returns>
        public string SendStop()
        {
            // Unlike SendStart, there is no wait between the write and the BytesToRead check. The
            // reply is returned only if it is already waiting; otherwise the result is an empty
            // string. A write or read failure gives "ERR" instead of an exception.
            string strReply = string.Empty;

            try
            {
                //Send the command to the sensor.
                serialPortControl.WriteLine("STOP");
                if (serialPortControl.BytesToRead != 0)
                {
                    return serialPortControl.ReadLine(); 

                }            
            }
            catch
            {
                strReply = "ERR";
                
            }
            return strReply;
        }

        /// <summary>
        /// Public Member function - GetSystemError
        /// </summary>
        /// <returns>string</returns>
        public string GetSystemError()
        {
            string strReply = string.Empty;
            
            return strReply;
        }

        /// <summary>
        /// Public Member function - GetPower
        /// </summary>
        /// <returns>string</returns>
        public string GetPower()
        {
            // Returns the sensor's reply line as text; a reply starting with 'E' or 'e' is
            // replaced by "ERR". Any exception, including an empty reply that makes strReply[0]
            // throw, is rethrown as VNASystemException. Callers therefore never receive the "ERR"
            // assigned in the catch block.
            string strReply = string.Empty;

            try
            {
                //Send the command to the sensor.
                if (this.ModelNumber == "MA24106A")
                {
                    // Only the ModelNumber set by the MA24106A constructor selects PWR?; every
                    // other model is sent TRGIMM.
                    serialPortControl.WriteLine("PWR?");
                }
                else
                {
                    serialPortControl.WriteLine("TRGIMM");
                }
                // Blocks for up to the 3000 ms ReadTimeout from Connect; a timeout ends in the
                // catch below.
                string reply = serialPortControl.ReadLine();
                strReply = reply.TrimEnd('\n');
                // Only the first character is checked. For example, a reply beginning with "E"
                // becomes "ERR", while "-12.3" is returned unchanged.
                if (strReply[0] == 'E' || strReply[0] == 'e')
                {
                    strReply = "ERR";
                }
               
            }
            catch
            {
                strReply = "ERR";
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.INVALID_PARAMETER, "Unable to read power from the power meter", "Not Available.");
            }

            return strReply;
        }

        /// <summary>
        /// Public Member function - SetAveragingType
        /// </summary>
        /// <returns>string</returns>
        public string SetAveragingType(int movingorrepeat)
        {
            string strReply = string.Empty;
            return strReply;
        }

        /// <summary>
        /// Public Member function - SetApertureMode
        /// </summary>
        /// <returns>string</returns>
        public string SetApertureMode(int highlow)
        {
            string strReply = string.Empty;
            return strReply;
        }

        /// <summary>
        /// Public Member function - SetApertureTime
        /// </summary>
        /// <returns>string</returns>
        public string SetApertureTime(float inms)
        {
            string strReply = string.Empty;
            return strReply;
        }

        /// <summary>
        /// Public Member function - GetApertureTime
        /// </summary>
        /// <returns>string</returns>
        public string GetApertureTime()
        {
            string strReply = string.Empty;
            return strReply;
        }

        /// <summary>
        /// Public Member function - GetAveragingType
        /// </summary>
        /// <returns>string</returns>
        public string GetAveragingType()
        {
            string strReply = string.Empty;
            return strReply;
        }

        /// <summary>
        /// Public Member function - GetAutoAveragingState
        /// </summary>
        /// <returns>string</returns>
        public string GetAutoAveragingState()
        {
            string strReply = string.Empty;
            return strReply;
        }

        /// <summary>
        /// Public Member function - GetAveragingCount
        /// </summary>
        /// <returns>string</returns>
        public string GetAveragingCount()
        {
            string strReply = string.Empty;
            return strReply;
        }

        /// <summary>
        /// Public Member function - SetAutoAveraging
        /// </summary>
        /// <returns>string</returns>
        public string SetAutoAveraging(int offonautoonce)
        {
            string strReply = string.Empty;
            return strReply;
        }

        /// <summary>
        /// Public Member function - SetAveragingCount
        /// </summary>
        /// <returns>string</returns>
        public string SetAveragingCount(int count)
        {
            string strReply = string.Empty;
            return strReply;
        }

        /// <summary>
        /// Public Member function - RequestIDN
        /// </summary>
        /// <returns>string</returns>
        public string RequestIDN()
        {
            // Write-then-read pattern shared by RequestIDN, GetTemperature, ZeroSensor,
            // SetFrequency, SetDetectorMode and GetFrequency. Each sends one command line and
            // returns one reply line as it arrives. Any exception, such as a TimeoutException
            // after 3 s, passes to the caller unchanged.
            string strReply = string.Empty;

            try
            {
                //Send the command to the sensor.
                serialPortControl.WriteLine("IDN?");
                strReply = serialPortControl.ReadLine();
            }
            catch
            {
                throw;
            }
            return strReply;
        }

        /// <summary>
        /// Public Member function - GetTemperature
        /// </summary>
        /// <returns>string</returns>
        public string GetTemperature()
        {
            // Returns the raw reply to TMP? without parsing it as a number.
            string strReply = string.Empty;

            try
            {
                //Send the command to the sensor.
                serialPortControl.WriteLine("TMP?");
                strReply = serialPortControl.ReadLine();
            }
            catch
            {
                throw;
            }
            return strReply;
        }

        /// <summary>
        /// Public Member function - ZeroSensor
        /// </summary>
        /// <returns>string</returns>
        public string ZeroSensor()
        {
            string strReply = string.Empty;

            try
            {
                //Send the command to the sensor.
                serialPortControl.WriteLine("ZERO");
                // The 20 s sleep blocks the calling thread while the sensor zeroes. Reading only
                // afterwards lets the reply arrive first, since ReadLine on its own gives up after
                // the 3 s ReadTimeout.
                System.Threading.Thread.Sleep(20000);
                strReply = serialPortControl.ReadLine();
            }
            catch
            {
                throw;
            }
            return strReply;
        }

        /// <summary>
        /// Public Member function - SetFrequency
        /// </summary>
        /// <returns>string</returns>
        public string SetFrequency(double freqInGHz)
        {
            // The value is formatted with the invariant culture so the command always uses a
            // period as decimal separator. For example, 2.45 is sent as "FREQ 2.45" even where the
            // current culture would write "2,45". Only the first reply line is read.
            string strReply = string.Empty;

            try
            {
                //Send the command to the sensor.
                serialPortControl.WriteLine("FREQ " + freqInGHz.ToString(System.Globalization.CultureInfo.InvariantCulture));
                strReply = serialPortControl.ReadLine();
            }
            catch
            {
                throw;
            }
            return strReply;
        }

        /// <summary>
        /// Public Member function - SetDetectorMode
        /// </summary>
        /// <returns>string</returns>
        public string SetDetectorMode(short detectorMode)
        {
            // The short is sent as its decimal text after SETRNG with no range check here, and the
            // sensor's reply line is returned.
            string strReply = string.Empty;

            try
            {
                //Send the command to the sensor.
                serialPortControl.WriteLine("SETRNG " + detectorMode.ToString());
                strReply = serialPortControl.ReadLine();
            }
            catch
            {
                throw;
            }
            return strReply;
        }

        /// <summary>
        /// Public Member function - GetFrequency
        /// </summary>
        /// <returns>string</returns>
        public string GetFrequency()
        {
            // Returns the raw reply to FREQ?, unparsed.
            string strReply = string.Empty;

            try
            {
                //Send the command to the sensor.
                serialPortControl.WriteLine("FREQ?");
                strReply = serialPortControl.ReadLine();
            }
            catch
            {
                throw;
            }
            return strReply;
        }

        /// <summary>
        /// Public Member function - GetAveragedPower
        /// </summary>
        /// <returns>string</returns>
        public string GetAveragedPower(uint numOfAverages)
        {
            // Takes numOfAverages readings, averages them in linear power and returns the result
            // in dBm as text. Counts outside 1 to 256 return the message "Averages out of Range."
            // instead of a number, so callers must check before parsing. A reply that is not a
            // number makes double.Parse throw, and that exception reaches the caller.
            string strReply = string.Empty;

            try
            {
                string strRdng;
                double avgRdng = 0;
                double finalRdng = 0;
                if (numOfAverages < 1 || numOfAverages > 256)
                {
                    strReply = "Averages out of Range.";
                }
                else
                {
                    // Each reading costs one write and one blocking ReadLine, so 256 averages mean
                    // 256 round trips, each allowed up to the 3 s read timeout.
                    for (uint i = 0; i < numOfAverages; i++)
                    {
                        // Always sends PWR?, whatever the model, unlike GetPower, which picks its
                        // command by ModelNumber.
                        serialPortControl.WriteLine("PWR?");
                        strRdng = serialPortControl.ReadLine();
                        // Each reply is read as dBm and converted to linear power before summing,
                        // because averaging dBm values directly would give a geometric rather than
                        // an arithmetic mean. For example, readings of 0 dBm and 10 dBm become 10
                        // and 100; the factor of 10 is divided out below, so the mean is 5.5 mW
                        // and 10·log10(5.5) gives about 7.4 dBm.
                        avgRdng += 10.0 * Math.Pow(10.0, double.Parse(strRdng, System.Globalization.CultureInfo.InvariantCulture) / 10.0);
                    }

                    //Averaging power in mw
                    avgRdng = avgRdng / (10.0 * numOfAverages);
                    //Averaging the power in dBm
                    finalRdng = 10.0 * Math.Log10(avgRdng);

                    // The result is formatted with the current culture, while the replies were
                    // parsed with the invariant culture. A value of about 7.4 is therefore written
                    // with a comma on a culture that uses one.
                    strReply = finalRdng.ToString();
                }
            }
            catch
            {
                throw;
            }
            return strReply;
        }
        
        /// <summary>
        /// Public Member function - Preset
        /// </summary>
        /// <returns>bool</returns>
        public bool Preset()
        {
            return false;
        }

        /// <summary>
        /// Public Member function - SetOffSetValue
        /// </summary>
        /// <returns>bool</returns>
        public bool SetOffSetValue(float value)
        {
            return false;
        }

        public bool SetCorrectionFactor(double correctionFactor)
        {
            return false;
        }

        public double GetCorrectionFactor(double frequency)
        {
            return 0.0;
        }
    }

    /// <summary>
    /// Like the other model classes, only sets identity and range in its constructor. Its
    /// ModelNumber is the one GetPower compares against to choose PWR?.
    /// </summary>
    internal class USBPowerSensor_MA24106A : USBPowerSensor
    {

        public USBPowerSensor_MA24106A()
        {
            this.m_ModelNumber = "MA24106A";
            this.m_SensorVID = "VID_0B5B";
            this.m_SensorPID = "PID_FFC9";
            this.m_minFrequencyMHz = 50;
            this.m_maxFrequencyMHz = 6000;
        }
    }

    /// <summary>
    /// Same 50 to 6000 MHz range as the MA24106A; GetPower sends this model TRGIMM because its
    /// ModelNumber differs.
    /// </summary>
    internal class USBPowerSensor_NI_USB_5680 : USBPowerSensor
    {

        public USBPowerSensor_NI_USB_5680()
        {
            this.m_ModelNumber = "NI USB 5680";
            this.m_SensorVID = "VID_3923";
            this.m_SensorPID = "PID_738C";
            m_minFrequencyMHz = 50;
            m_maxFrequencyMHz = 6000;
        }
    }

    /// <summary>
    /// Range 10 to 18000 MHz, with the same VID as the MA24106A and its own PID.
    /// </summary>
    internal class USBPowerSensor_MA24118A : USBPowerSensor
    {

        public USBPowerSensor_MA24118A()
        {
            this.m_ModelNumber = "MA24118A";
            this.m_SensorVID = "VID_0B5B";
            this.m_SensorPID = "PID_FFCB";
            m_minFrequencyMHz = 10;
            m_maxFrequencyMHz = 18000;
        }
    }

    /// <summary>
    /// Range 10 to 18000 MHz, sharing its VID with the NI USB 5680.
    /// </summary>
    internal class USBPowerSensor_NI_USB_5681 : USBPowerSensor
    {

        public USBPowerSensor_NI_USB_5681()
        {
            this.m_ModelNumber = "NI USB 5681";
            this.m_SensorVID = "VID_3923";
            this.m_SensorPID = "PID_750C";
            m_minFrequencyMHz = 10;
            m_maxFrequencyMHz = 18000;
        }
    }

    /// <summary>
    /// Range 10 to 8000 MHz.
    /// </summary>
    internal class USBPowerSensor_MA24108A : USBPowerSensor
    {

        public USBPowerSensor_MA24108A()
        {
            this.m_ModelNumber = "MA24108A";
            this.m_SensorVID = "VID_0B5B";
            this.m_SensorPID = "PID_FFCE";
            m_minFrequencyMHz = 10;
            m_maxFrequencyMHz = 8000;
        }
    }

    /// <summary>
    /// Range 10 to 26000 MHz, the widest of the model classes here.
    /// </summary>
    internal class USBPowerSensor_MA24126A : USBPowerSensor
    {

        public USBPowerSensor_MA24126A()
        {
            this.m_ModelNumber = "MA24126A";
            this.m_SensorVID = "VID_0B5B";
            this.m_SensorPID = "PID_FFCF";
            m_minFrequencyMHz = 10;
            m_maxFrequencyMHz = 26000;
        }
    }

    /// <summary>
    /// Owns the controller for each SensorRange and the id-keyed collection of detected meters, and
    /// tracks which meter is used for calibration. GetEnumeratedPowerSensors must run first. Until
    /// it has filled _powerMeterColl, the selection and lookup methods throw the 'not connected'
    /// VNASystemException.
    /// </summary>
    public class USBPowerSensorManager
    {
        /// <summary>
        /// <value>Constant value for Sensor Auto Detect Error</value>
        /// </summary>
        private const string _sensorAutoDetectError = "Unable to disable sensor auto detection";
        
        /// <summary>
        /// <value>Constant value for Sensor Auto Detect Error Title</value>
        /// </summary>
        private const string _sensorAutoDetectErrorTitle = "Not Available";

        /// <summary>
        /// <value>Constant value for RF Sensor Detection Error</value>
        /// </summary>
        private const string _rfSensorDetectionError = "Oops something went wrong during the RF sensor detection process. Please ensure the sensors are plugged in correctly before trying again";
        
        /// <summary>
        /// <value>Constant value for uW Sensor Detection Error</value>
        /// </summary>
        private const string _uWSensorDetectionError = "Oops something went wrong during the uW sensor detection process. Please ensure the sensors are plugged in correctly before trying again";
        
        /// <summary>
        /// <value>Constant value for mm Sensor Detection Error</value>
        /// </summary>
        private const string _mmSensorDetectionError = "Oops something went wrong during the mm sensor detection process. Please ensure the sensors are plugged in correctly before trying again";
        
        /// <summary>
        /// <value>Constant value for Sensor Detection Error Title</value>
        /// </summary>
        private const string _sensorDetectionErrorTitle = "Sensor detection";

        /// <summary>
        /// <value>Constant value for Sensor Error</value>
        /// </summary>
        private const string _sensorError = "Either the PowerSensor is not connected or there is a communication problem. Disconnect/Connect USB cable";
        
        /// <summary>
        /// <value>Constant value for Sensor Error Title</value>
        /// </summary>
        private const string _sensorErrorTitle = "Power Meter error";

        /// <summary>
        /// <value>Constant value for No Sensor</value>
        /// </summary>
        private const string _noSensorsAvailable = "Unable to acquire the list of sensors connected to the system. None of the supported sensors were detected";

        /// <summary>
        /// <value>Constant value for Enumeration Error</value>
        /// </summary>
        private const string _enumError = "Unable to acquire the list of sensors connected to the system. Enumeration failed.";
        
        /// <summary>
        /// <value>Constant value for Sensor Auto Detect Enable Error</value>
        /// </summary>
        private const string _sensorAutoDetectEnableError = "Unable to enable sensor auto detection: ";
        
        /// <summary>
        /// <value>Constant value for Sensor List Refresh Error</value>
        /// </summary>
        private const string _sensorRefreshListError = "Unable to refresh sensor list: ";

        /// <summary>
        /// <value>Digits used to locate the port number in a COM port name</value>
        /// </summary>
        private readonly char[] _digits = new char[] { '1', '2', '3', '4', '5', '6', '7', '8', '9', '0' };
        /// <summary>
        /// <value>Private copy of the Power Meters Collection (key is an int Power Meter ID, and the value is the PowerMeter object)</value>
        /// </summary>
        private readonly IDictionary<int, IPowerMeterControl> _powerMeterColl = new Dictionary<int, IPowerMeterControl>();

        /// <summary>
        /// <value>Raised when the power meter used for calibration changes</value>
        /// </summary>
        public event EventHandler<OneParamEventArg<IPowerMeterControl>> PowerMeterChangedEvent;
        /// <summary>
        /// Built lazily by the ControllerCollection getter, with one controller each for RF, uW and
        /// mm.
        /// </summary>
        private IDictionary<SensorRange, PowerSensorControllerBase> _controllerCollection;
        /// <summary>
        /// The meter used for calibration. The first valid sensor detected fills this field
        /// directly, without raising PowerMeterChangedEvent. Later selections go through the
        /// PowerMeter property, which does raise it.
        /// </summary>
        private IPowerMeterControl _powerMeterForCalibration;



        /// <summary>
        /// <returns>STATUS</returns>
        /// </summary>
        public STATUS CreateControllers()
        {
            // Replaces the controller dictionary and subscribes one range-specific handler to each
            // controller's UpdateSensorListEvent. Every sensor reported later is thus tagged with
            // the range of the controller that reported it. Any exception is reported only as
            // STATUS.Fail, and the dictionary may then hold fewer than three controllers.
            STATUS stsRetVal = STATUS.Successful;
            try
            {
                _controllerCollection = new Dictionary<SensorRange, PowerSensorControllerBase>();
                _controllerCollection.Add(new KeyValuePair<SensorRange, PowerSensorControllerBase>(SensorRange.RF, new RFPowerSensorController()));
                _controllerCollection.Add(new KeyValuePair<SensorRange, PowerSensorControllerBase>(SensorRange.uW, new uWPowerSensorController()));
                _controllerCollection.Add(new KeyValuePair<SensorRange, PowerSensorControllerBase>(SensorRange.mm, new mmPowerSensorController()));

                _controllerCollection[SensorRange.RF].UpdateSensorListEvent += this.USBPowerSensorManagerRF_UpdateSensorListEvent;
                _controllerCollection[SensorRange.uW].UpdateSensorListEvent += this.USBPowerSensorManageruW_UpdateSensorListEvent;
                _controllerCollection[SensorRange.mm].UpdateSensorListEvent += this.USBPowerSensorManagermm_UpdateSensorListEvent;
            }
            catch (Exception)
            {
                stsRetVal = STATUS.Fail;
            }
            return stsRetVal;
        }//eof CreateControllers

        public IDictionary<SensorRange, PowerSensorControllerBase> ControllerCollection
        {
            get
            {
                // The STATUS result is ignored here. CreateControllers assigns the field before
                // adding entries, so a failure leaves a non-null, possibly partial dictionary, and
                // this getter will not call it again.
                if (_controllerCollection == null)
                {
                    this.CreateControllers();
                }
                return _controllerCollection;
            }
        }

        /// <summary>
        /// Purpose: Add a detected sensor to the collection
        /// </summary>
        private void SensorUpdatesEventHandler(SensorRange range, SensorModel modelNo, string serialNo, string comPort)
        {
            // Handles one reported sensor. It looks up the range controller, skips models
            // ValidateSensor rejects and switches the controller's auto-detection off. It then
            // gets the meter object, sets its serial number and port, stores it under the next id
            // and lists it in PowerSensors as Model_Serial. Failures propagate to the range
            // handler, which replaces them with its own message.
            try
            {
                int deviceId = 0;
                IPowerMeterControl powerMeterInstance = null;
                PowerSensorControllerBase controller = null;
                // A range with no controller leaves controller null. For a valid model, the
                // DisableSensorAutoDetection call below then fails and is reported as the
                // auto-detect error.
                GetController(range, ref controller);
                if (ValidateSensor(modelNo))
                {
                    try
                    {
                        controller.DisableSensorAutoDetection();
                    }
                    catch (Exception)
                    {
                        throw new VNAException.VNASystemException(VNAException.ExceptionEnum.INVALID_PARAMETER, _sensorAutoDetectError, _sensorAutoDetectErrorTitle);
                    }

                    // powerMeterInstance starts as null and is filled only through this ref
                    // argument. If it stays null, setting SerialNumber below throws and the sensor
                    // is not added.
                    controller.GetPowerMeter(modelNo, ref powerMeterInstance);
                    if (_powerMeterForCalibration == null)
                    {
                        _powerMeterForCalibration = powerMeterInstance;
                    }
                    powerMeterInstance.SerialNumber = serialNo;
                    // Only RF sensors keep the controller-reported port name; others get "USB".
                    // That value has no digit, so the lookups that parse a number from COMPort
                    // throw on it.
                    powerMeterInstance.COMPort = SensorRange.RF == range ? comPort : "USB";

                    // Entries are only added here and removed all at once by Clear, so keys run 0,
                    // 1, 2 and Count is the next unused id. For example, with two meters stored,
                    // the third gets id 2.
                    deviceId = _powerMeterColl.Count;
                    if (!_powerMeterColl.ContainsKey(deviceId))
                    {
                        _powerMeterColl.Add(deviceId, powerMeterInstance);
                        controller.PowerSensors.Add(powerMeterInstance.ModelNumber + "_" + powerMeterInstance.SerialNumber);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Purpose: Handle sensor list updates of the RF controller
        /// </summary>
        private void USBPowerSensorManagerRF_UpdateSensorListEvent(SensorModel modelNo, string serialNo, string comPort)
        {
            // Any failure while handling an RF sensor reaches whoever raised the event as the RF
            // detection message; the original exception is dropped.
            try
            {
                this.SensorUpdatesEventHandler(SensorRange.RF, modelNo, serialNo, comPort);
            }
            catch (Exception)
            {
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.INVALID_PARAMETER, _rfSensorDetectionError, _sensorDetectionErrorTitle);
            }
        }

        /// <summary>
        /// Purpose: Handle sensor list updates of the uW controller
        /// </summary>
        private void USBPowerSensorManageruW_UpdateSensorListEvent(SensorModel modelNo, string serialNo, string comPort)
        {
            // Same wrapping as the RF handler, with the uW detection message.
            try
            {
                this.SensorUpdatesEventHandler(SensorRange.uW, modelNo, serialNo, comPort);
            }
            catch (Exception)
            {
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.INVALID_PARAMETER, _uWSensorDetectionError, _sensorDetectionErrorTitle);
            }
        }

        /// <summary>
        /// Purpose: Handle sensor list updates of the mm controller
        /// </summary>
        private void USBPowerSensorManagermm_UpdateSensorListEvent(SensorModel modelNo, string serialNo, string comPort)
        {
            // Same wrapping as the RF handler, with the mm detection message.
            try
            {
                this.SensorUpdatesEventHandler(SensorRange.mm, modelNo, serialNo, comPort);
            }
            catch (Exception)
            {
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.INVALID_PARAMETER, _mmSensorDetectionError, _sensorDetectionErrorTitle);
            }
        }

        /// <summary>
        /// <param name="range">Frequency range of the enumerated device</param>
        /// <param name="controller">Reference to the encapsulated controller whose scope is the entire function</param>
        /// Purpose: Getter for the controller of a frequency range
        /// </summary> 
        private void GetController(SensorRange range, ref PowerSensorControllerBase controller)
        {
            try
            {
                // A missing range makes the indexer throw KeyNotFoundException, which is turned
                // into a null controller rather than an error.
                controller = this.ControllerCollection[range];
            }
            catch (Exception)
            {
                controller = null;
            }
        }//eof GetController()

        /// <summary>
        /// IPowerMeterControl
        /// </summary>
        /// <returns>IPowerMeterControl</returns>
        private IPowerMeterControl PowerMeter
        {
            get
            {
                return this._powerMeterForCalibration;
            }
            // Raises PowerMeterChangedEvent with the new meter on every assignment, even when the
            // same meter is set again.
            set
            {
                this._powerMeterForCalibration = value;
                // The null check avoids invoking an event with no subscribers, which would throw
                // NullReferenceException.
                if (PowerMeterChangedEvent != null)
                {
                    PowerMeterChangedEvent(this, new OneParamEventArg<IPowerMeterControl>(this._powerMeterForCalibration));
                }

            }
        }

        /// <summary>
        /// Public Member function - GetPowerMeterForCalibration
        /// </summary>
        /// <returns>IPowerMeterControl</returns>
        public IPowerMeterControl GetPowerMeterForCalibration()
        {
            // Throws the 'not connected' error instead of returning null when no meter has been
            // chosen yet.
            if (this._powerMeterForCalibration != null)
            {
                return this._powerMeterForCalibration;
            }
            else
            {
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.INVALID_PARAMETER, _sensorError, _sensorErrorTitle);
            }
        }

        /// <summary>
        /// Public Member function - GetPowerMeterForCalibration
        /// </summary>
        /// <returns>IPowerMeterControl</returns>
        public IPowerMeterControl GetPowerMeterForCalibration(int sensorID)
        {
            // Selects the meter whose key equals sensorID, counting from 0 as assigned in
            // SensorUpdatesEventHandler. With no match, the current calibration meter is returned
            // unchanged, which may be a different sensor or null. Only an empty collection throws.
            if (this._powerMeterColl.Count != 0)
            {
                foreach (KeyValuePair<int, IPowerMeterControl> pair in _powerMeterColl)
                {
                    if (pair.Key == sensorID)
                    {
                        this.PowerMeter = pair.Value;
                        break;
                    }
                }
                return this._powerMeterForCalibration;
            }
            else
            {
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.INVALID_PARAMETER, _sensorError, _sensorErrorTitle);
            }
        }

        /// <summary>
        /// Public Member function - SetPowerMeterUsingMeterID
        /// </summary>
        /// <returns>bool</returns>
        public bool SetPowerMeterUsingMeterID(int sensorID)
        {
            // Same search as GetPowerMeterForCalibration(int), but reports the outcome as a bool:
            // false means no key matched and the previous selection stays.
            bool retVal = false;
            if (this._powerMeterColl.Count != 0)
            {
                foreach (KeyValuePair<int, IPowerMeterControl> pair in _powerMeterColl)
                {
                    if (pair.Key == sensorID)
                    {
                        this.PowerMeter = pair.Value;
                        retVal = true;
                        break;
                    }
                }
            }
            else
            {
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.INVALID_PARAMETER, _sensorError, _sensorErrorTitle);
            }
            return retVal;
        }

        /// <summary>
        /// Public Member function - SetPowerMeterUsingComPort
        /// </summary>
        /// <returns>bool</returns>
        public bool SetPowerMeterUsingComPort(int comPort)
        {
            // Matches on the number in each stored port name, and the first matching entry is
            // selected. For example, "COM12" gives digit index 3, Substring yields "12", and 12 is
            // compared with comPort.
            bool retVal = false;
            int selectedId = 0;
            int comPortFromCollection = 0;
            if (this._powerMeterColl.Count != 0)
            {
                foreach (KeyValuePair<int, IPowerMeterControl> pair in _powerMeterColl)
                {
                    // IndexOfAny returns -1 for a name with no digit, such as "USB". Substring(-1)
                    // then throws ArgumentOutOfRangeException, which leaves this method.
                    int digitIndex = pair.Value.COMPort.IndexOfAny(_digits);
                    comPortFromCollection = Convert.ToInt32(pair.Value.COMPort.Substring(digitIndex));
                    if (comPortFromCollection == comPort)
                    {
                        this.PowerMeter = pair.Value;
                        retVal = true;
                        break;
                    }
                }
            }
            else
            {
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.INVALID_PARAMETER, _sensorError, _sensorErrorTitle);
            }
            return retVal;
        }

        /// <summary>
        /// Public Member function - GetPowerMeterDisplayString
        /// </summary>
        /// <returns>string (as param)</returns>
        public void GetPowerMeterDisplayString(int powerMeterID, out string sensorDisplayString)
        {
            // powerMeterID is a position in the collection's enumeration order, counting from 1,
            // not a key. An ID of 0 throws just as an empty collection does, and an ID past the
            // end leaves the string empty. The result has the form Model_Serial_Port.
            int tempCount = 1;
            sensorDisplayString = "";
            if (this._powerMeterColl.Count != 0 && powerMeterID != 0)
            {
                foreach (KeyValuePair<int, IPowerMeterControl> pair in _powerMeterColl)
                {
                    if (powerMeterID == tempCount)
                    {
                        sensorDisplayString = pair.Value.ModelNumber + "_" + pair.Value.SerialNumber + "_" + pair.Value.COMPort;
                        break;
                    }
                    tempCount++;
                }
            }
            else
            {
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.INVALID_PARAMETER, _sensorError, _sensorErrorTitle);
            }
        }

        /// <summary>
        /// Public Member function - GetPowerMeterDisplayString
        /// </summary>
        /// <returns>string (as param)</returns>
        public void GetPowerMeterDisplayString(out string sensorDisplayString)
        {
            // Uses only model and serial, without the port, in the same Model_Serial form kept in
            // the controllers' PowerSensors lists.
            sensorDisplayString = "";
            if (_powerMeterForCalibration != null)
            {
                sensorDisplayString = this._powerMeterForCalibration.ModelNumber + "_" + this._powerMeterForCalibration.SerialNumber;
            }
            else
            {
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.INVALID_PARAMETER, _sensorError, _sensorErrorTitle);
            }
        }

        /// <summary>
        /// Get the currently used power meter ID and COM port id
        /// </summary>
        public void GetCurrentPowerMeterIDandComPort(out int powerMeterId, out int comPort)
        {
            // Parses the calibration meter's port number, then returns the key of the first stored
            // meter with the same number. If none matches, powerMeterId stays 0, which cannot be
            // told apart from the meter with key 0. A port of "USB" makes the parse throw.
            powerMeterId = 0;
            comPort = 0;
            int digitIndex = 0;
            int comPortFromCollection = 0;
            if (this._powerMeterForCalibration != null)
            {
                digitIndex = _powerMeterForCalibration.COMPort.IndexOfAny(_digits);
                comPort =  Convert.ToInt32(_powerMeterForCalibration.COMPort.Substring(digitIndex));
                if (this._powerMeterColl.Count != 0)
                {
                    foreach (KeyValuePair<int, IPowerMeterControl> pair in _powerMeterColl)
                    {
                        digitIndex = pair.Value.COMPort.IndexOfAny(_digits);
                        comPortFromCollection = Convert.ToInt32(pair.Value.COMPort.Substring(digitIndex));
                        if (comPortFromCollection == comPort)
                        {
                            powerMeterId = pair.Key;
                            break;
                        }
                    }
                }
            }
            else
            {
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.INVALID_PARAMETER, _sensorError, _sensorErrorTitle);
            }
        }

        public void GetPowerMeterComPort(int powerMeterID, out int comPort)
        {
            // Uses the same 1-based position as GetPowerMeterDisplayString(int), not the 0-based
            // keys used by SetPowerMeterUsingMeterID. A position past the end leaves comPort at 0.
            int tempCount = 1;
            comPort = 0;
            int digitIndex = 0;
            if (this._powerMeterColl.Count != 0 && powerMeterID != 0)
            {
                foreach (KeyValuePair<int, IPowerMeterControl> pair in _powerMeterColl)
                {
                    if (powerMeterID == tempCount)
                    {
                        digitIndex = pair.Value.COMPort.IndexOfAny(_digits);
                        comPort = Convert.ToInt32(pair.Value.COMPort.Substring(digitIndex));
                        break;
                    }
                    tempCount++;
                }
            }
            else
            {
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.INVALID_PARAMETER, _sensorError, _sensorErrorTitle);
            }
        }

        /// <summary>
        /// Public Member function - GetListOfAvailableMeters
        /// </summary>
        /// <returns>List<string></returns>
        public List<string> GetListOfAvailableMeters()
        {
            // Concatenates the controllers' Model_Serial lists in the order the dictionary yields
            // the controllers. It does not run detection, so it shows the result of the last
            // GetEnumeratedPowerSensors call. Any failure is reported as the no-sensors message.
            List<string> availableMeterInfo = new List<string>();
            try
            {
                foreach (PowerSensorControllerBase sensor in this.ControllerCollection.Values)
                {
                    if (sensor.PowerSensors != null)
                    {
                        availableMeterInfo.AddRange(sensor.PowerSensors);
                    }
                }
            }
            catch (Exception)
            {
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.INVALID_PARAMETER, _noSensorsAvailable, _sensorDetectionErrorTitle);
            }
            return availableMeterInfo;
        }

        /// <summary>
        /// Public Member function - GetEnumeratedPowerSensors
        /// </summary>
        /// <returns>Number of Enumerated Power Meters</returns>
        public void GetEnumeratedPowerSensors(out int numPowerMeters)
        {
            // Runs a full detection pass, then counts the names in every controller's PowerSensors
            // list rather than the entries of _powerMeterColl. Any failure is rethrown with the
            // enumeration message followed by the inner exception's text.
            try
            {
                this.DetectSensorsAndRefreshList();
                numPowerMeters = 0;
                foreach (PowerSensorControllerBase sensor in this.ControllerCollection.Values)
                {
                    if (sensor.PowerSensors != null)
                    {
                        numPowerMeters += sensor.PowerSensors.Count;
                    }
                }
            }
            catch (Exception e)
            {
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.INVALID_PARAMETER, _enumError + e.Message, _sensorDetectionErrorTitle);
            }
        }

        /// <summary>
        /// <param name="controller">controller instance</param>
        /// Purpose: Enumerate sensors
        /// <returns>Nothing</returns> 
        /// </summary>
        private void DetectSensorsAndRefreshList(PowerSensorControllerBase controller)
        {
            // Auto-detection is enabled before the list is refreshed; SensorUpdatesEventHandler
            // disables it again when it accepts a sensor. Each step's failure is wrapped
            // separately, so the message tells which step failed, with the full inner exception
            // text appended. A null controller is skipped.
            if (controller != null)
            {
                try
                {
                    controller.EnableSensorAutoDetection();
                }
                catch (Exception e)
                {
                    throw new VNAException.VNASystemException(VNAException.ExceptionEnum.INVALID_PARAMETER, _sensorAutoDetectEnableError + e.ToString(), _sensorAutoDetectErrorTitle);
                }

                try
                {
                    controller.RefreshSensorList();
                }
                catch (Exception e)
                {
                    throw new VNAException.VNASystemException(VNAException.ExceptionEnum.INVALID_PARAMETER, _sensorRefreshListError + e.ToString(), _sensorAutoDetectErrorTitle);
                }
            }
        }//EOF 

        private void DetectSensorsAndRefreshList()
        {
            try
            {
                // Clearing restarts the id sequence at 0, but _powerMeterForCalibration is left as
                // it was. The previously chosen meter keeps its role, and newly detected sensors
                // do not replace it.
                if (this._powerMeterColl != null && _powerMeterColl.Count > 0)
                {
                    this._powerMeterColl.Clear();
                }
                foreach (PowerSensorControllerBase ctrl in this.ControllerCollection.Values)
                {
                    // Controllers are handled one after another: reset, then enable detection and
                    // refresh, before the next controller starts.
                    ctrl.ResetSensorCollections();
                    DetectSensorsAndRefreshList(ctrl);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// <param name="sensorModel">Details of model of sensor</param>
        /// Purpose: Validate Sensor
        /// <returns>bool</returns> 
        /// </summary>
        private bool ValidateSensor(SensorModel sensorModel)
        {
            // Accepts exactly the thirteen SensorModel values listed. For any other value,
            // SensorUpdatesEventHandler ignores the reported sensor without raising an error.
            bool retVal = false;
            switch (sensorModel)
            {
                case SensorModel.MA24106A:
                case SensorModel.NI_USB_5680:
                case SensorModel.MA24118A:
                case SensorModel.NI_USB_5681:
                case SensorModel.MA24108A:
                case SensorModel.MA24126A:
                case SensorModel.MA24330A:
                case SensorModel.MA24340A:
                case SensorModel.MA24350A:
                case SensorModel.MA24507A:
                case SensorModel.MA24208A:
                case SensorModel.MA24218A:
                case SensorModel.MA24510A:
                    retVal = true;
                    break;
                default:
                    break;
            }
            return retVal;
        }
    }
}
