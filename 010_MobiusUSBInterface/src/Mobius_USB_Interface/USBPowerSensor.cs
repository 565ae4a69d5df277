using System;
using System.IO.Ports;
using System.Threading;
using AC_MiddleTierPublic;
using VNAException = AC_MiddleTierPublic.VNAException;
using static AC_MiddleTierPublic.MTEnum;

namespace Mobius_USB_Interface
{
    // This sub-class specializes the USBPowerSensor for the KittyHawk sensors
    abstract class USBPowerSensor : IPowerMeterControl
    {
        #region event handlers
        private EventHandler<TwoParamEventArgs<PowerMeterError, DisplayInfoType>> m_PowerMeterErrorEvent;

        // create events which are syncrhonized by using MethodImpl.
        // calling a delegate that has been combined from multiple targets causes
        // each delegate in the invocation list to be executed in the same context
        // i.e "synchronous calls to multiple targets"
        public event EventHandler<TwoParamEventArgs<PowerMeterError, DisplayInfoType>> PowerMeterErrorEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(
                  System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { m_PowerMeterErrorEvent += value; }

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { m_PowerMeterErrorEvent -= value; }
        }

        #endregion

        protected SerialPort serialPortControl = new SerialPort();

        // to disallow non-english characters. Initialize all strings...
        protected string m_SerialNumber = string.Empty;
        protected string m_ModelNumber = string.Empty;
        protected string m_SensorVID = string.Empty;
        protected string m_SensorPID = string.Empty;
        protected string m_COMPort = "1";
        protected double m_minFrequencyMHz;
        protected double m_maxFrequencyMHz;

        #region constructor

        protected USBPowerSensor()
        {
        }

        public virtual void PowerMeterCloseSession() {}

        public virtual bool PowerMeterInitSession(int a_PowerMeterAddress, PowerMeterChannel PMChannel)
        {
            return false;
        }
        #endregion

        #region public methods

        public string COMPort
        {
            get
            {
                return m_COMPort;
            }

            set
            {
                m_COMPort = value;
            }
        }

        public string SensorPID
        {
            get { return m_SensorPID; }
        }

        public string SensorVID
        {
            get { return m_SensorVID; }
        }

        public string ModelNumber
        {
            get { return m_ModelNumber; }
        }

        public string SerialNumber
        {
            get { return m_SerialNumber; }
            set { m_SerialNumber = value; }
        }

        /// <summary>
        /// Return the minimum allowed frequency (in MHz) in the
        /// NI USB Power sensors.
        /// (NI 5680 = 50MHz &  NI 5681 = 10MHz are suported)
        /// </summary>
        public double MinFrequency
        {
            get
            {
                return this.m_minFrequencyMHz;
            }
        }

        /// <summary>
        /// Return the maximum allowed frequency (in MHz) in the
        /// NI USB Power sensors.
        /// (NI 5680 = 6GHz &  NI 5681 = 18GHz are suported)
        /// </summary>
        public double MaxFrequency
        {
            get
            {
                return this.m_maxFrequencyMHz;
            }
        }

        /// <summary>
        /// Unlike the GPIB class, a failed open throws VNASystemException instead of returning
        /// false. Timeouts are set to 500 ms for writes and 3000 ms for reads.
        /// </summary>
        public bool Connect(string COMPort)
        {
            bool status = false;
            try
            {
                if (serialPortControl == null)
                {
                    serialPortControl = new SerialPort();
                }

                // attempt to close before opening
                try
                {
                    serialPortControl.Close();
                }
                catch { }

                serialPortControl.PortName = COMPort;

                try
                {
                    serialPortControl.Open();
                }
                catch
                {
                    serialPortControl.Close();
                    serialPortControl.Open();
                }

                serialPortControl.WriteTimeout = 500;
                serialPortControl.ReadTimeout = 3000;
                status = true;
            }
            catch(Exception)
            {
                // NOTE: COMPort or Baud Rate might not be valid, in either case 
                // immediately throw exception since there is no need for retries here.
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.PowerMeter,
                        "Unable to open com port", "Not Available.");                
            }
            return status;
        }

        
        /// <summary>
        /// The port is always set to null, even when closing fails and an exception is thrown. The
        /// next Connect creates a new SerialPort.
        /// </summary>
        public bool Disconnect()
        {
            bool status = false;
            try
            {
                try
                {
                    // NOTE: Added cleanup steps per Microsoft's recommendations regarding failures related to disposing a serialPortControl object. See following link:
                    // http://support.microsoft.com/?scid=kb%3Ben-us%3B295947&x=16&y=15
                    serialPortControl.DiscardInBuffer();
                    serialPortControl.DiscardOutBuffer();
                    serialPortControl.Close();
                    serialPortControl.Dispose();
                    status = true;
                }
                catch
                {
                    throw new VNAException.VNASystemException(VNAException.ExceptionEnum.PowerMeter,
                        "Unable to close com port", "Not Available.");                    
                }
            }
            finally
            {
                //Mark Null to remove from the polling loops
                serialPortControl = null;
            }

            return status;
        }

        /// <summary>
        /// Sends START up to 3 times and stops at the first "OK" reply. Returns the last reply
        /// read, or an empty string if nothing arrived.
        /// </summary>
        public virtual string SendStart()
        {
            string strResult = string.Empty;

            // allow 3 attempts to send the starting command
            try
            {
                for (int i = 0; i < 3; i++)
                {

                    serialPortControl.WriteLine("START");

                    Thread.Sleep(25);

                    if (serialPortControl.BytesToRead != 0)
                    {
                        strResult = serialPortControl.ReadLine();

                        // if the start command was successful,
                        // sensor should return the appropriate response
                        if (strResult == "OK")
                        {
                            break;
                        }

                        // for all other responses, try again                        
                    }
                }
            }
            catch
            {
            }

            return strResult;
        }

        public string SendStop()
        {
            string strResult = string.Empty;

            try
            {
                serialPortControl.WriteLine("STOP");
                
                // Checks for a reply right after writing, with no wait, so a slow reply is left
                // unread and an empty string is returned.
                if(serialPortControl.BytesToRead != 0)
                {
                    return serialPortControl.ReadLine();
                }
            }
            catch
            {
                strResult = "ERR";
            }

            return strResult;
        }
        
        /// <summary>
        /// Strips the trailing newline and a leading 'E' from the reply. A read failure, including
        /// a read timeout or an empty reply, throws VNASystemException.
        /// </summary>
        public string GetPower()
        {
            string strResult = string.Empty;                                   

            try
            {
                serialPortControl.WriteLine("PWR?");

                // read data and store the result
                string strtempResult = serialPortControl.ReadLine();
                //trim the last character '\n'
                strResult = strtempResult.TrimEnd('\n');

                // when the sensor responds for a fast hit
                // it still returns a response but the power result
                // is incomplete. The format in this case is 
                // EXXX.XXXX; i.e. the lead char is E followed by
                // the measured power.                 
                // so check for the 1st char..       
                if( strResult[0] == 'E')
                {
                    // trim this char if so...
                    strResult = strResult.TrimStart('E');
                }
            }
            catch
            {
                // decided just to use separate outputs for emergency situations, we 
                // don't really need to return any strings...
                strResult = "ERR";

                // adding an exception to show a message dialog when a power measurement fails.
                // Note that we should only get here if the GPIB command itself fails, something of a weird situation, as the API method
                // will TimeOut on the COM Port if it doesn't receive a response in 1S without throwing an exception.
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.PowerMeter,
                    "Unable to read power from the power meter", "Not Available.");
            }

            return strResult;
        }

        public string RequestIDN()
        {
            string strResult = string.Empty;

            try
            {
                serialPortControl.WriteLine("IDN?");

                return serialPortControl.ReadLine();
            }
            catch
            {
            }

            return strResult;
        }

        public string GetTemperature()
        {
            string strResult = string.Empty;

            try
            {
                serialPortControl.WriteLine("TMP?");

                return serialPortControl.ReadLine();
            }
            catch
            {
            }

            return strResult;
        }

        public string ZeroSensor()
        {
            string strResult = string.Empty;

            try
            {
                serialPortControl.WriteLine("ZERO");

                Thread.Sleep(20000);
                return serialPortControl.ReadLine();
            }
            catch
            {
            }

            return strResult;
        }

        /// <summary>
        /// The value is sent as-is with the invariant culture's ToString. No unit conversion is done
        /// here.
        /// </summary>
        public string SetFrequency(double freqInGHz)
        {
            string strResult = string.Empty;

            try
            {
                serialPortControl.WriteLine("FREQ " + freqInGHz.ToString(System.Globalization.CultureInfo.InvariantCulture));

                return serialPortControl.ReadLine();
            }
            catch
            {
            }

            return strResult;
        }

        public string SetDetectorMode(short detectorMode)
        {
            string strResult = string.Empty;

            try
            {
                serialPortControl.WriteLine("SETRNG " + detectorMode.ToString());

                return serialPortControl.ReadLine();
            }
            catch
            {
            }

            return strResult;
        }

        public string GetFrequency()
        {
            string strResult = string.Empty;

            try
            {
                serialPortControl.WriteLine("FREQ?");

                return serialPortControl.ReadLine(); ;
            }
            catch
            {
            }

            return strResult;

        }

        /// <summary>
        /// Uses the same linear-domain averaging as the GPIB version, but with no delay between
        /// queries. Each ReadLine is bounded by the 3000 ms ReadTimeout.
        /// </summary>
        public string GetAveragedPower(uint numOfAverages)
        {
            string strResult = string.Empty;

            try
            {
                string result;
                double power = 0;
                double powerResult = 0;

                if ((numOfAverages < 1) || (numOfAverages > 256))
                {
                    return "Averages out of Range.";
                }

                for (uint i = 0; i < numOfAverages; i++)
                {
                    serialPortControl.WriteLine("PWR?");

                    result = serialPortControl.ReadLine();
                    power = power + Math.Pow(10, double.Parse(result, System.Globalization.CultureInfo.InvariantCulture) / 10);
                }

                power = power / numOfAverages;
                powerResult = 10 * Math.Log10(power);

                return powerResult.ToString();
            }
            catch
            {
            }

            return strResult;
        }

        #endregion
    }
}
