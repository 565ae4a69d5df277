#region Using Directives

using System;
using System.Linq;
using AC_MiddleTierPublic;
using VNAException = AC_MiddleTierPublic.VNAException;
using System.Threading;
using System.Globalization;
using HighFrequencyBBUSBSensor;

#endregion

namespace Mobius_USB_Interface
{
    /// <summary>
    /// Overview:
    /// This class encapsulates the driver that communicates with the high frequency USB
    /// power sensors of the MA24XXXA series.
    /// 
    /// This class should not be instantiated directly. Instead it is a base class for powersensors 
    /// that use the BBSensorUsbDriver.
    /// </summary>
    internal abstract class HighFrequencyUSBPowerSensor : IPowerMeterControl
    {
        #region Constants

        /// <summary>
        /// Used both as the open timeout in milliseconds and as the fixed wait after ZERO and RST,
        /// so changing it makes zero and preset slower or faster too.
        /// </summary>
        private const int CONNECTION_TIMEOUT = 30000;

        #endregion

        // Member variables
        protected double _MinFreqMHz = 0.0;
        protected double _MaxFreqMHz = 0.0;
        /// <summary>
        /// Created lazily by the Sensor property and set back to null on Disconnect.
        /// </summary>
        BBSensorUsbDriver _driver = null;

        /// <summary>
        /// Event - this is how the middle tier interacts with the GUI to notify
        /// it that an error has occurred. The parameters for this event are an enum identifying the error that occurred
        /// and an enum describing how the information is displayed.
        /// </summary>
        public event EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<MTEnum.PowerMeterError, MTEnum.DisplayInfoType>> PowerMeterErrorEvent;
        
        /// <summary>
        /// Member variable for SerialNumber
        /// </summary>
        protected string _SerialNumber = string.Empty;
        /// <summary>
        /// Member variable for Model
        /// </summary>
        protected string _Model = string.Empty;
        /// <summary>
        /// Member variable for VID
        /// </summary>
        protected string _VID = string.Empty;
        /// <summary>
        /// Member variable for PID
        /// </summary>
        protected string _PID = string.Empty;
        /// <summary>
        /// Member variable for Com port number
        /// </summary>
        protected string _COMPort = "1";

        /// <summary>
        /// Member variable for the device ID.
        /// </summary>
        string                  _deviceId = string.Empty;


        /// <summary>
        /// Constructor
        /// </summary>
        protected HighFrequencyUSBPowerSensor()
            : base() { }

        
        /// <summary>
        /// Close the session 
        /// </summary>
        public virtual void PowerMeterCloseSession() { }

        /// <summary>
        /// The base class always reports failure. Derived sensors must override this to support
        /// sessions.
        /// </summary>
        public virtual bool PowerMeterInitSession(int address, MTEnum.PowerMeterChannel channel)
        { return false; }


        /// <summary>
        /// Prop for membervariable DeviceId.
        /// </summary>
        public string DeviceId
        {
            get { return _deviceId; }
            set { _deviceId = value; }
        }

        /// <summary>
        /// Prop for member variable, _driver.
        /// </summary>
        public BBSensorUsbDriver Sensor
        {
            // Creates a fresh driver on first access after construction or after Disconnect.
            get {  if (_driver == null)
                       { _driver = new BBSensorUsbDriver();}
                        return _driver;
            }
        }


        /// <summary>
        /// Get/Set property for _COMPORT member variable
        /// </summary>
        public string COMPort
        {
            get { return _COMPort; }
            // The setter ignores the value, so COMPort always returns "1" unless a derived class
            // changes _COMPort.
            set { }
        }

        /// <summary>
        /// Get property for _PID member variable
        /// </summary>
        public string SensorPID
        {
            get { return _PID; }
        }

        /// <summary>
        /// Get property for _VID membervariable
        /// </summary>
        public string SensorVID
        {
            get { return _VID; }
        }

        /// <summary>
        /// Get property for _Model membervariable
        /// </summary>
        public string ModelNumber
        {
            get { return _Model; }
        }

        /// <summary>
        /// Get/Set Property for _SerialNumber member variable
        /// </summary>
        public string SerialNumber
        {
            get { return _SerialNumber; }
            set { _SerialNumber = value; }
        }

        /// <summary>
        /// Get property for _MinFreqMHz member variable
        /// </summary>
        public double MinFrequency
        {
            get { return _MinFreqMHz; }
        }

        /// <summary>
        /// Get property for _MaxFreqMHz member variable
        /// </summary>
        public double MaxFrequency
        {
            get { return _MaxFreqMHz; }
        }

        /// <summary>
        /// Connect to the device
        /// </summary>
        /// <param name="device">Mandatory parameter - This is not used for this implementation</param>
        public bool Connect(string device)
        {
            bool rc = false;

            try
            {
                // The device argument is ignored; DeviceId selects the sensor. Returns false when
                // Open fails without throwing.
                if (Sensor.Open(this.DeviceId, (uint)CONNECTION_TIMEOUT) )
                {
                    rc = true;
                }
            }
            catch (Exception)
            {
                // Any driver exception is replaced by a VNASystemException, so the original
                // exception detail is lost.
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.PowerSensor, "Unable to connect to the sensor", "Open Error");
            }

            return rc;
        }

        /// <summary>
        /// Disconnect from the device
        /// </summary>
        public bool Disconnect()
        {
            bool rc = false;

            try
            {
                Sensor.Close();
                // After Close, the next call to Sensor builds a new driver instance.
                _driver = null;	//This is required to drop the handle, so next open we can create a new one.
                rc = true;
            }
            catch
            {
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.PowerSensor, "Unable to close connection to the sensor", "Close error");
            }

            return rc;
        }

        /// <summary>
        /// Initiate a measurement
        /// </summary>
        /// <returns>error string if any</returns>
        public virtual string SendStart()
        {
            string rc = string.Empty;

            return rc;
        }

        /// <summary>
        /// Stop the measurement
        /// </summary>
        /// <returns>error string if any</returns>
        public string SendStop()
        {
            string rc = string.Empty;

            return rc;
        }

        /// <summary>
        /// Returns the power measured by the USB Power sensor.
        /// </summary>
        public string GetPower()
        {
            string powerReading = string.Empty;

            try
            {
                // Triggers an immediate measurement. The reply line is returned as text without
                // its trailing newline.
                Sensor.WriteLine("TRGIMM");
                powerReading = Sensor.ReadLine().TrimEnd('\n');
            }
            catch
            {
                powerReading = "ERR";
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.PowerSensor, "Unable to read power from the power sensor", "Error");
            }

            return powerReading;
        }

        /// <summary>
        /// Returns the IDN of the USB Power sensor. 
        /// </summary>
        public string RequestIDN()
        {
            string powerIDN = string.Empty;

            try
            {
                Sensor.WriteLine("IDN?");
                powerIDN = Sensor.ReadLine().TrimEnd('\n');
            }
            catch
            {
                powerIDN = "ERR";
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.PowerSensor, "Unable to read the instrument identification string from the power sensor", "Error");
            }

            return powerIDN;
        }

        /// <summary>
        /// Gets a Temperature reading from the USB Power Sensor 
        /// </summary>
        public string GetTemperature()
        {
            string powerTemp = string.Empty;

            try
            {
                Sensor.WriteLine("TMP?");
                // Unlike the other queries, this reply keeps its trailing newline.
                powerTemp = Sensor.ReadLine();
            }
            catch
            {
                powerTemp = "ERR";
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.PowerSensor, "Unable to read the temperature value from the power sensor", "Error");
            }

            return powerTemp;
        }

        /// <summary>
        /// Zero the USB Power Sensor 
        /// </summary>
        public string ZeroSensor()
        {
            string zeroStatus = string.Empty;

            try
            {
                Sensor.WriteLine("ZERO");
                // The sensor is given the full 30 s to finish zeroing before the reply is read.
                Thread.Sleep(CONNECTION_TIMEOUT);
                zeroStatus = Sensor.ReadLine();
            }
            catch
            {
                zeroStatus = "ERR";
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.PowerSensor, "Unable to Zero the power sensor", "Error");
            }

            return zeroStatus;
        }

        /// <summary>
        /// Sets the USB Power Sensor to the specified frequency 
        /// </summary>
        public string SetFrequency(double frequency)
        {
            string freqResult = string.Empty;

            try
            {
                // Formatted with the invariant culture, so the decimal separator is always a dot.
                Sensor.WriteLine("FREQ " + frequency.ToString(CultureInfo.InvariantCulture));
                freqResult = Sensor.ReadLine();
            }
            catch
            {
                freqResult = "ERR";
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.PowerSensor, "Unable to set the frequency on the power sensor", "Error");
            }

            return freqResult;
        }

        /// <summary>
        /// Sets the USB Power Sensor to the specified detector mode 
        /// </summary>
        public string SetDetectorMode(short detectorMode)
        {
            string detResult = string.Empty;

            try
            {
                Sensor.WriteLine("SETRNG " + detectorMode.ToString());
                // Short pause before reading back the detector mode reply.
                Thread.Sleep(100);
                detResult = Sensor.ReadLine();
            }
            catch
            {
                detResult = "ERR";
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.PowerSensor, "Unable to set the detector mode on the power sensor", "Error");
            }

            return detResult;
        }

        /// <summary>
        /// Gets the USB Sensors current set frequency
        /// </summary>
        public string GetFrequency()
        {
            string currentFrequency = string.Empty;

            try
            {
                Sensor.WriteLine("FREQ?");
                currentFrequency = Sensor.ReadLine().TrimEnd('\n');
            }
            catch
            {
                currentFrequency = "ERR";
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.PowerSensor, "Unable to read the frequency from the power sensor", "Error");
            }

            return currentFrequency;
        }

        /// <summary>
        /// Returns the average power measured by the USB Power sensor.
        /// </summary>
        /// <param name="numOfAverages"></param>
        public string GetAveragedPower(uint numOfAverages)
        {
            string powerReading = string.Empty;

            try
            {
                double totalPower = 0;
                double mean = 0;
                string tempPowerLevel;

                // Only 1 to 256 readings are accepted. Out-of-range counts return a message string
                // instead of a number, with no exception.
                if (numOfAverages < 1 || numOfAverages > 256)
                {
                    return "Averages out of Range.";
                }

                for (uint i = 0; i < numOfAverages; i++)
                {
                    Sensor.WriteLine("PWR?");
                    tempPowerLevel = Sensor.ReadLine().TrimEnd('\n');
                    // dBm readings are averaged in linear power, not in dB. The factor 10 here
                    // cancels the 10.0 in the divisor below. For example, 0 dBm and 10 dBm give 1
                    // mW and 10 mW; their mean of 5.5 mW is about 7.4 dBm.
                    totalPower = totalPower + ((10) * Math.Pow(10, (Double.Parse(tempPowerLevel, CultureInfo.InvariantCulture) / 10.0)));
                }

                totalPower = totalPower / (10.0 * numOfAverages);
                mean = 10 * Math.Log10(totalPower);

                powerReading = mean.ToString();
            }
            catch
            {
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.PowerSensor, "Unable to determine the averaged power from the power sensor", "Error");
            }

            return powerReading;
        }

        /// <summary>
        /// Presets the USB Power sensor.
        /// </summary>
        public bool Preset()
        {
            bool rc = false;

            try
            {
                Sensor.WriteLine("RST");
                // Waits the full 30 s for the reset to finish. The reply is read but its content
                // is discarded.
                Thread.Sleep(CONNECTION_TIMEOUT);
                Sensor.ReadLine();

                rc = true;
            }
            catch (Exception)
            {
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.PowerSensor, "Unable to set the frequency on the power sensor", "Error");
            }

            return rc;
        }
        #region IPowerMeterControl Members

        /// <summary>
        /// Not supported, this function does nothing.
        /// </summary> 
        /// <param name="value">Offset value</param>
        /// <returns>Boolean</returns>
        public bool SetOffSetValue(float value)
        {
            return false;
        }

        /// <summary>
        /// Not supported, this function does nothing.
        /// </summary> 
        /// <param name="correctionFactor"> Correction factor</param>
        /// <returns>Boolean</returns>
        public bool SetCorrectionFactor(double correctionFactor)
        {
            return false;
        }

        /// <summary>
        /// not supported
        /// </summary>
        /// <param name="frequency"></param>
        /// <returns></returns>
        public double GetCorrectionFactor(double frequency)
        {
            return 0;
        }
        #endregion
    }

    /// <summary>
    /// Model specific class that encapsulates the communication with the MA24330A power
    /// sensor.
    /// </summary>
    internal class HighFrequencyPowerSensor_MA24330A : HighFrequencyUSBPowerSensor
    {
        /// <summary>
        /// All three models share the same VID and PID and differ only in their maximum frequency
        /// in MHz.
        /// </summary>
        public HighFrequencyPowerSensor_MA24330A(string deviceId)
        {
            _Model = "MA24330A";
            _VID = "VID_0B5B";
            _PID = "PID_FF82";
            _MinFreqMHz = 10.0;
            _MaxFreqMHz = 30000.0;
            DeviceId = deviceId;
        }
    }

    /// <summary>
    /// Model specific class that encapsulates the communication with the MA24340A power
    /// sensor.
    /// </summary>
    internal class HighFrequencyPowerSensor_MA24340A : HighFrequencyUSBPowerSensor
    {
        public HighFrequencyPowerSensor_MA24340A(string deviceId)
        {
            _Model = "MA24340A";
            _VID = "VID_0B5B";
            _PID = "PID_FF82";
            _MinFreqMHz = 10.0;
            _MaxFreqMHz = 40000.0;
            DeviceId = deviceId;
        }
    }


    /// <summary>
    /// Model specific class that encapsulates the communication with the MA24350A power
    /// sensor.
    /// </summary>
    internal class HighFrequencyPowerSensor_MA24350A : HighFrequencyUSBPowerSensor
    {
        public HighFrequencyPowerSensor_MA24350A(string deviceId)
        {
            _Model = "MA24350A";
            _VID = "VID_0B5B";
            _PID = "PID_FF82";
            _MinFreqMHz = 10.0;
            _MaxFreqMHz = 50000.0;
            DeviceId = deviceId;
        }
    }
}
