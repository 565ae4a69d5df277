using System;
using System.Linq;
using System.Management;
using System.Threading;

using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using VNAException = AC_MiddleTierPublic.VNAException;
using CydaVex;
using HighFrequencyBBUSBSensor;

namespace USBSensor
{
    /// <summary>
    /// Base for the USB power sensors. Each model subclass sets only its identity fields and
    /// frequency range in MHz, and every command here is a text line written to the driver followed
    /// by one line read back.
    /// </summary>
    internal abstract class HighFrequencyUSBPowerSensor : IPowerMeterControl
    {
        /// <summary>
        /// Open timeout passed to the driver, 10000, likely milliseconds.
        /// </summary>
        private const int CONNECTION_TIMEOUT = 10000;

        #region Protected Constructs
        protected string _SerialNumber = "";
        protected string _Model = "";
        protected string _VID = "";
        protected string _PID = "";
        /// <summary>
        /// COM port defaults to "1" until a caller sets it.
        /// </summary>
        protected string _COMPort = "1";
        protected double _MinFreqMHz;
        protected double _MaxFreqMHz;
        protected string _deviceId = string.Empty;
        protected ISensorDriver _driver; //Sensor driver used to communicate with the power sensor
        #endregion

        #region Implement IPowerMeterControl

        public event EventHandler<TwoParamEventArgs<PowerMeterError, DisplayInfoType>> PowerMeterErrorEvent;

        public virtual void PowerMeterCloseSession()
        {
            
        }

        public virtual bool PowerMeterInitSession(int address, PowerMeterChannel channel)
        {
            return false;
        }
      
        #endregion

        #region Interface Support Methods
        public string DeviceId
        {
            get
            {
                return this._deviceId;
            }

            set
            {
                this._deviceId = value;
            }
        }

        /// <summary>
        /// The driver is created lazily on first use and rebuilt after Disconnect clears it.
        /// Subclasses override this to supply a different driver type.
        /// </summary>
        public virtual ISensorDriver Sensor
        {
            get
            {
                if (this._driver == null)
                {
                    this._driver = new BBSensorUsbDriver();
                }
                return this._driver;
            }
        }
        #endregion

        public string COMPort
        {
            get { return this._COMPort; }
            set { this._COMPort = value; }
        }

        /// <summary>
        /// Gets the power sensor's product identifier configured from the device descriptor via the VISA resource name.
        /// </summary>
        public string SensorPID
        {
            get { return this._PID; }
        }

        /// <summary>
        /// Gets the vendor identifier configured from the device descriptor via the VISA resource name.
        /// </summary>
        public string SensorVID
        {
            get { return this._VID; }
        }

        /// <summary>
        /// Gets the Model number of configured from the device descriptor via the VISA resource name.
        /// </summary>
        public string ModelNumber
        {
            get { return this._Model; }
        }

        /// <summary>
        /// Gets the Serial Number of configured from the device descriptor via the VISA resource name.
        /// </summary>
        public string SerialNumber
        {
            get { return this._SerialNumber; }
            set { this._SerialNumber = value; }
        }

        /// <summary>
        /// Gets the Minimum Frequency of the Power Meter.
        /// </summary>
        public double MinFrequency
        {
            get { return this._MinFreqMHz; }
        }

        /// <summary>
        /// Gets the Maximum Frequency of the Power Meter.
        /// </summary>
        public double MaxFrequency
        {
            get { return this._MaxFreqMHz; }
        }

        /// <summary>
        /// Open the device link to the RF Power Sensor.
        /// Opening the connection is only one component to establishing an active working session with the power sensor.
        /// </summary>
        /// <returns>On success, this method returns true; when opening the link and configuring the initial
        /// working session states fail, this method returns false.</returns>
        public bool Connect(string device)
        {
            bool success = false;
            try
            {
                // This uses the DeviceId property, not the device argument, so the argument has no
                // effect on which sensor is opened.
                if (this.Sensor.Open(DeviceId, CONNECTION_TIMEOUT))
                {
                    success = true;
                }
            }
            catch (Exception)
            {
                // Any driver exception is replaced by a DeviceNoResponse system exception, so the
                // original cause is not passed on.
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.DeviceNoResponse,  "Unable to connect to the sensor", "Open Error");
            }
            return success;
        }

        /// <summary>
        /// Closes the Device link to the RF Power Sensor
        /// </summary>
        /// <returns>On success, this method returns true; when it fails, this method returns false.</returns>
        public bool Disconnect()
        {
            bool success = false;
            try
            {
                Sensor.Close();
                // Dropping the driver means the next Sensor access creates a new one, which must
                // be opened again before use.
                _driver = null;
                success = true;
            }
            catch
            {
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.DeviceNoResponse ,  "Unable to close connection to the sensor", "Close error");
            }
            return success;
        }

        /// <summary>
        /// Send the start signal for data acquisition
        /// </summary>
        public virtual string SendStart()
        {
            return "";
        }

        public virtual string ParameterSetting(Boolean rfGain, uint averaging)
        {
            return string.Empty;
        }

        public virtual string ResetAveraging()
        {
            return string.Empty;
        }

        public virtual string SetSpan(double span)
        {
            return string.Empty;
        }

        public string SendStop()
        {
            return "";
        }

        /// <summary>
        /// Selects either the standard or repeat averaging methods.
        /// </summary>
        /// <param name="movingorrepeat">Param 1 ( average type ): 0 = Moving, 1 = Repeat</param>
        /// <returns></returns>
        public string SetAveragingType(int movingorrepeat)
        {
            string readback = "";
            try
            {
                Sensor.WriteLine("AVTYP " + movingorrepeat.ToString());
                // Every setter reads one reply line so the request and response stay paired.
                // Skipping a read would shift every later reply onto the wrong command.
                readback = Sensor.ReadLine();
            }
            catch
            {
                // This "ERR" is never returned, because the throw below always follows it.
                readback = "ERR";
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.DeviceNoResponse,  "Unable to set the averaging type on the BB sensor", "Error");
            }
            return readback;
        }

        /// <summary>
        /// Selects between High and Low aperture time modes.
        /// </summary>
        /// <param name="highlow"></param>
        /// <returns></returns>
        public string SetApertureMode(int highlow)
        {
            string readback = "";
            try
            {
                if (highlow == 1) //high
                {
                    this.Sensor.WriteLine("HAT");
                }
                else //low is the default
                {
                    this.Sensor.WriteLine("LAT");
                }
                readback = this.Sensor.ReadLine();
            }

            catch
            {
                readback = "ERR";
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.DeviceNoResponse, "Unable to set the aperture mode on the BB sensor", "Error");

            }
            return readback;
        }

        /// <summary>
        /// Set the aperture time in milliseconds
        /// </summary>
        /// <param name="inms"></param>
        /// <returns></returns>
        public string SetApertureTime(float inms)
        {
            string readback = "";
            try
            {
                // The number is formatted with the invariant culture, so 1.5 goes out as "1.5".
                this.Sensor.WriteLine("CHAPERT " + inms.ToString(System.Globalization.CultureInfo.InvariantCulture));
                readback = this.Sensor.ReadLine();
            }

            catch
            {
                readback = "ERR";
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.DeviceNoResponse,  "Unable to set the aperture time on the BB sensor", "Error");
            }
            return readback;
        }

        /// <summary>
        /// Queries the aperture time in milliseconds.
        /// </summary>
        /// <returns></returns>
        public string GetApertureTime()
        {
            string readback = "";
            try
            {
                this.Sensor.WriteLine("CHAPERT?");
                readback = this.Sensor.ReadLine();
            }

            catch
            {
                readback = "ERR";
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.DeviceNoResponse,  "Unable to query the aperture time from the BB sensor", "Error");
            }
            return readback;
        }

        /// <summary>
        /// Queries the selected averaging method.
        /// </summary>
        /// <returns></returns>
        public string GetAveragingType()
        {
            string readback = "";
            try
            {
                this.Sensor.WriteLine("AVTYP?");
                readback = this.Sensor.ReadLine();
            }

            catch
            {
                readback = "ERR";
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.DeviceNoResponse,  "Unable to query the averaging type from the BB sensor", "Error");
            }
            return readback;
        }

        public string GetAutoAveragingState()
        {
            string readback = "";
            try
            {
                this.Sensor.WriteLine("AUTOAVG?");
                readback = this.Sensor.ReadLine();
            }

            catch
            {
                readback = "ERR";
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.DeviceNoResponse, "Unable to query the averaging state of the BB sensor", "Error");
            }
            return readback;
        }

        public string GetAveragingCount()
        {
            string readback = "";
            try
            {
                this.Sensor.WriteLine("AVGCNT?");
                readback = this.Sensor.ReadLine();
            }

            catch
            {
                readback = "ERR";
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.DeviceNoResponse, "Unable to query the averaging count setting from the BB sensor", "Error");
            }
            return readback;
        }
        /// <summary>
        /// Turns automatic aperture averaging ON or OFF.
        /// </summary>
        /// <param name="offonautoonce"> 0 = OFF </param>
        ///<param name="offonautoonce"> 1 = ON </param> 
        /// <param name="offonautoonce"> 2 = OFFonce </param>
        /// <returns></returns>
        public string SetAutoAveraging(int offonautoonce)
        {

            string readback = "";
            try
            {
                this.Sensor.WriteLine("AUTOAVG " + offonautoonce.ToString());
                readback = this.Sensor.ReadLine();
            }

            catch
            {
                readback = "ERR";
                // The exception text mentions frequency even though this method sets auto
                // averaging.
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.DeviceNoResponse,  "Unable to set the frequency on the power sensor", "Error");
            }
            return readback;
        }

        public string SetAveragingCount(int count)
        {
            string readback = "";
            try
            {
                this.Sensor.WriteLine("AVGCNT " + count.ToString());
                readback = this.Sensor.ReadLine();
            }

            catch
            {
                readback = "ERR";
                // The exception text mentions zeroing even though this method sets the averaging
                // count.
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.DeviceNoResponse,  "Unable to Zero the power sensor", "Error");
            }
            return readback;
        }

        public virtual string GetSystemError()
        {
            return this.Sensor.ReadSystemError();
        }

        /// <summary>
        /// TRGIMM triggers a reading and returns it. A reply that starts with 'E' or 'e' is
        /// reported as "ERR".
        /// </summary>
        public virtual string GetPower()
        {
            string power = string.Empty;
            try
            {
                Sensor.WriteLine("TRGIMM");
                string response = Sensor.ReadLine();
                power = response.TrimEnd('\n');
                // An empty reply makes power[0] throw, and that surfaces as the DeviceNoResponse
                // exception.
                if (power[0] == 'E' || power[0] == 'e')
                {
                    power = "ERR";
                }
            }
            catch
            {
                power = "ERR";
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.DeviceNoResponse, "Unable to read power from the power sensor", "Error");
            }

            return power;
        }

        public string RequestIDN()
        {
            string idn = string.Empty;
            try
            {
                Sensor.WriteLine("IDN?");
                string response = Sensor.ReadLine();
                idn = response.TrimEnd('\n');
            }
            catch
            {
                idn = "ERR";
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.DeviceNoResponse, "Unable to read the instrument identification string from the power sensor", "Error");

            }

            return idn;
        }

        public string GetTemperature()
        {
            string temp = string.Empty;
            try
            {
                this.Sensor.WriteLine("TMP?");
                temp = this.Sensor.ReadLine();
            }
            catch
            {
                temp = "ERR";
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.DeviceNoResponse, "Unable to read the temperature value from the power sensor", "Error");
            }

            return temp;
        }

        public string ZeroSensor()
        {
            string CFvalue = string.Empty;

            try
            {
                Sensor.WriteLine("ZERO");
                // Waits a fixed 30 seconds for zeroing to finish before reading the reply. The
                // calling thread is blocked for that whole time.
                Thread.Sleep(30000);
                CFvalue = Sensor.ReadLine();
            }
            catch
            {
                CFvalue = "ERR";
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.DeviceNoResponse,  "Unable to Zero the power sensor", "Error");
            }

            return CFvalue;
        }

        public string SetFrequency(double frequency)
        {
            string CFvalue = string.Empty;

            try
            {
                // Frequency is formatted with the invariant culture, so the decimal separator is
                // always a dot.
                Sensor.WriteLine("FREQ " + frequency.ToString(System.Globalization.CultureInfo.InvariantCulture));
                CFvalue = Sensor.ReadLine();
            }
            catch
            {
                CFvalue = "ERR";
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.DeviceNoResponse , "Unable to set the frequency on the power sensor", "Error");
            }

            return CFvalue;
        }

        /// <summary>
        /// Current version of the power sensor requires that its detector mode be set prior to reading the MaxHold power through the
        /// irqNtfy event mechanism. 
        /// </summary>
        /// <param name="detectorMode"> 0 = Normal
        /// 1 = Peak
        /// 2 = Max Hold
        /// 3 = Setting out of range
        /// 65535 = Unassigned.
        /// </param>
        /// <returns></returns>
        public string SetDetectorMode(short detectorMode)
        {
            string CFvalue = string.Empty;
            try
            {
                Sensor.WriteLine("SETRNG " + detectorMode.ToString());
                // Waits 100 ms before reading the reply to SETRNG.
                Thread.Sleep(100);
                CFvalue = Sensor.ReadLine();
            }
            catch
            {
                CFvalue = "ERR";
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.DeviceNoResponse, "Unable to set the detector mode on the power sensor", "Error");
            }

            return CFvalue;
        }

        public string GetFrequency()
        {
            string frequency = string.Empty;
            try
            {
                Sensor.WriteLine("FREQ?");
                string response = Sensor.ReadLine();
                frequency = response.TrimEnd('\n');
            }
            catch
            {
                frequency = "ERR";
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.DeviceNoResponse, "Unable to read the frequency from the power sensor", "Error");
            }

            return frequency;
        }

        /// <summary>
        /// Averages in linear power, not in dB. Each dBm reading p becomes 10*10^(p/10), the factor
        /// 10 is divided out with the count, and the result is converted back with 10*log10. For
        /// example, readings of 0 and 10 dBm give 1 and 10 mW, a mean of 5.5 mW, about 7.4 dBm.
        /// </summary>
        public string GetAveragedPower(uint numOfAverages)
        {
            try
            {
                string power;
                double sumPower = 0;
                double averagedPower = 0;
                // Only 1 to 256 readings are accepted. Outside that range, a message string is
                // returned in place of a number instead of throwing.
                if (numOfAverages < 1 || numOfAverages > 256)
                {
                    return "Averages out of Range.";
                }
                // Get power readings
                for (uint index = 0; index < numOfAverages; index++)
                {
                    Sensor.WriteLine("PWR?");
                    string response = Sensor.ReadLine();
                    power = response.TrimEnd('\n');

                    // Sum it until numOfAverages
                    sumPower += 10 * Math.Pow(10, (double.Parse(power, System.Globalization.CultureInfo.InvariantCulture) / 10));

                }
                sumPower = sumPower / (10.0 * numOfAverages);
              
                  // Get an average
                averagedPower = 10 * Math.Log10(sumPower );
                // Convert to dB format tring
                // Return the converted string
                return averagedPower.ToString(System.Globalization.CultureInfo.InstalledUICulture);
            }
            catch
            {
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.DeviceNoResponse, "Unable to determine the averaged power from the power sensor", "Error");

            }

        }

        public bool Preset()
        {
            bool connected = false;
            try
            {
                // RST is sent without reading a reply, followed by a fixed 30-second wait. The
                // method returns true as long as the write did not throw.
                Sensor.WriteLine("RST");
                Thread.Sleep(30000);
                connected = true;
            }
            catch (Exception)
            {
                // The exception text mentions frequency even though this method performs a reset.
                throw new VNAException.VNASystemException( VNAException.ExceptionEnum.DeviceNoResponse , "Unable to set the frequency on the power sensor", "Error");
            }
            return connected;
        }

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
            return 0;
        }
      
    }
}
