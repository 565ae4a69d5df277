/*
 * Drives a power meter over GPIB through the VISA library for session setup, identification,
 * frequency setting and power reads, and offers a second set of methods that send text commands
 * over a serial port. The GPIB path shares state through two VISA handles, where 0 means not open,
 * and through the model and channel fields. PowerMeterInitSession must succeed before GetPower or
 * SetFrequency can work, because BuildPMCommand picks the command text from the model and channel
 * that it stores. The serial methods catch all exceptions and return an empty string on failure.
 * Connect has to open the port before any of them can work.
 */
using System;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Runtime.InteropServices;
using System.Globalization;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;

namespace Mobius_USB_Interface
{
    // This will have common methods to HP437B, ML4803A and ML2438A
    // and specialize methods for each model
    abstract partial class GPIBPowerMeter : IPowerMeterControl
    {
        /// <summary>
        /// Event type that PowerMeterInitSession enables and PowerMeterCloseSession disables, so
        /// the same value has to be used in both places.
        /// </summary>
        private const uint VI_EVENT_IO_COMPLETION = 0x3FFF2009;
        const uint EXPONENT_9 = 1000000000;
        const uint EXPONENT_6 = 1000000;
        /// <summary>
        /// Threshold in Hz for the HP437B frequency command. Values at or above it are sent in GHz,
        /// and lower values in MHz.
        /// </summary>
        const uint ONE_GIGA_HERTZ = 1000000000;

        // create event handlers
        private EventHandler<TwoParamEventArgs<PowerMeterError, DisplayInfoType>> m_PowerMeterErrorEvent;

        // create events which are syncrhonized by using MethodImpl.
        // calling a delegate that has been combined from multiple targets causes
        // each delegate in the invocation list to be executed in the same context
        // i.e "synchronous calls to multiple targets"
        public event EventHandler<TwoParamEventArgs<PowerMeterError, DisplayInfoType>> PowerMeterErrorEvent
        {
            // Synchronized on an instance accessor locks the object, so concurrent subscribe and
            // unsubscribe calls cannot lose a handler.
            [System.Runtime.CompilerServices.MethodImpl(
                  System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { m_PowerMeterErrorEvent += value; }

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { m_PowerMeterErrorEvent -= value; }
        }

        /// <summary>
        /// P/Invoke bindings to VISA, loaded from a fixed system path. Callers treat a returned
        /// status of 0 as success and any other value as failure.
        /// </summary>
        [DllImport("C:\\WINDOWS\\system32\\visa32.dll")]
        public static extern int viOpenDefaultRM(ref uint sesn);

        [DllImport("C:\\WINDOWS\\system32\\visa32.dll")]
        public static extern int viOpen(uint sesn, char[] name, uint mode, uint timeout, ref uint vi);

        [DllImport("C:\\WINDOWS\\system32\\visa32.dll")]
        public unsafe static extern int viWrite(uint vi, byte* buf, uint cnt, ref uint retCnt);

        [DllImport("C:\\WINDOWS\\system32\\visa32.dll")]
        public static extern int viRead(uint vi, ref char[] buf, uint cnt, ref uint retCnt);

        [DllImport("C:\\WINDOWS\\system32\\visa32.dll")]
        public static extern int viClose(uint vi);

        [DllImport("C:\\WINDOWS\\system32\\visa32.dll")]
        public unsafe static extern int viReadAsync(uint vi, byte* buf, uint count,
            ref uint jobId);

        [DllImport("C:\\WINDOWS\\system32\\visa32.dll")]
        public static extern int viEnableEvent(uint vi, uint eventType, ushort mechanism, uint context);

        [DllImport("C:\\WINDOWS\\system32\\visa32.dll")]
        public static extern int viDisableEvent(uint vi, uint eventType, ushort mechanism);

        [DllImport("C:\\WINDOWS\\system32\\visa32.dll")]
        public static extern int viWaitOnEvent(uint vi, uint InEventType,
            uint timeout, ref uint outEventType, ref uint outContext);

        [DllImport("C:\\WINDOWS\\system32\\visa32.dll")]
        public unsafe static extern int viGetAttribute(uint vi,
            uint attribute, void *attrState);

        [DllImport("C:\\WINDOWS\\system32\\visa32.dll")]
        public static extern int viTerminate(uint vi, ushort degree, uint jobId);

        #region member variables

        /// <summary>
        /// Port used only by the serial text-command methods, such as Connect, SendStart and
        /// GetAveragedPower. The GPIB handles below are separate from it.
        /// </summary>
        protected SerialPort serialPortControl = new SerialPort();

        // to disallow non-english characters. Initialize all strings...
        protected string m_SerialNumber = string.Empty;
        protected string m_ModelNumber = string.Empty;
        protected string m_SensorVID = string.Empty;
        protected string m_SensorPID = string.Empty;
        /// <summary>
        /// Connect takes the port name as a parameter and does not read this field.
        /// </summary>
        protected string m_COMPort = "1";
        /// <summary>
        /// Frequency limits in MHz. They stay 0 unless a derived constructor sets them.
        /// </summary>
        protected double m_minFrequencyMHz;
        protected double m_maxFrequencyMHz;

        /// <summary>
        /// VISA default resource manager handle. It is opened only while it is 0, and
        /// PowerMeterCloseSession resets it to 0.
        /// </summary>
        private uint m_DefaultRM = 0;
        /// <summary>
        /// Instrument session handle opened from the resource manager. It follows the same rule: 0
        /// means not open.
        /// </summary>
        private uint m_viPMSesn = 0;
        /// <summary>
        /// Model detected from the *IDN? reply during PowerMeterInitSession. BuildPMCommand
        /// branches on it.
        /// </summary>
        private PowerMeterModel m_PMModel;
        /// <summary>
        /// Channel stored by PowerMeterInitSession. It selects the A or B form of the ML2438A and
        /// ML2488A commands.
        /// </summary>
        private PowerMeterChannel m_PMChannel;

        #endregion

        #region constructor
        protected GPIBPowerMeter()
        {
        }

        #endregion

        /// <summary>
        /// Returns true on failure and false on success. Handles that are already open are reused,
        /// so a repeat call only redoes the identification. For example, address 13 builds
        /// "GPIB::13::INSTR" with a trailing NUL and opens it with a 20000 ms timeout.
        /// </summary>
        public bool PowerMeterInitSession(int a_PowerMeterAddress, PowerMeterChannel a_PMChannel)
        {
            string strBuffer = string.Empty;
            char[] oBuffer = new char[64];
            Byte[] bBuffer = new Byte[64];
            Byte[] bRxData = new Byte[64];
            string strrxData = string.Empty;

            // The channel is stored before any failure return, so even a failed call changes the
            // channel that later commands use.
            this.m_PMChannel = a_PMChannel;

            if (this.m_DefaultRM == 0)
            {
                // If the resource manager cannot be opened, the call returns failure and no
                // session is attempted.
                if (viOpenDefaultRM(ref m_DefaultRM) != 0)
                    return true;
            }

            if (this.m_viPMSesn == 0)
            {
                strBuffer = "GPIB::" + a_PowerMeterAddress + "::INSTR";
                // The trailing NUL ends the name for the native call, which receives a char array
                // rather than a managed string.
                bBuffer = System.Text.Encoding.ASCII.GetBytes(strBuffer + "\0");
                oBuffer = System.Text.Encoding.ASCII.GetChars(bBuffer);

                int status = viOpen(m_DefaultRM, oBuffer, 0, 20000, ref m_viPMSesn);
                if (status != 0)
                {
                    // Resetting to 0 makes the next call reopen the resource manager instead of
                    // reusing a closed handle.
                    viClose(m_DefaultRM);
                    this.m_DefaultRM = 0;
                    return true;
                }

                status = viEnableEvent(m_viPMSesn, VI_EVENT_IO_COMPLETION, 1, 0);
                if (status != 0)
                {
                    // The session is already open at this point, so a full close releases both
                    // handles and zeroes them.
                    PowerMeterCloseSession();
                    return true;
                 }
              }

            strBuffer = "*IDN? ";
            // A false return from WriteCommand leads on to the read, while a true return closes
            // the session and fails. A true return from ReadData likewise closes the session and
            // fails.
            if (!WriteCommand(strBuffer))
            {
                // Pause so the instrument can prepare its identification reply before the read.
                Thread.Sleep(100);
                if (ReadData(ref bRxData))
                {
                    PowerMeterCloseSession();
                    return true;
                }
            }
            else
            {
                PowerMeterCloseSession();
                return true;
            }

            Thread.Sleep(100);
            // All 64 bytes are decoded, including unused NUL bytes, and Contains finds the model
            // text anywhere in the result. A reply that matches none of the three names, even an
            // empty one, falls through to ML4803A.
            strrxData = System.Text.Encoding.ASCII.GetString(bRxData);
            if (strrxData.Contains("ML2438A"))
            {
                this.m_PMModel = PowerMeterModel.ML2438A;
            }
            else if (strrxData.Contains("ML2488A"))
            {
                this.m_PMModel = PowerMeterModel.ML2488A;
            }
            else if (strrxData.Contains("HP437B"))
            {
                this.m_PMModel = PowerMeterModel.HP437B;
            }
            else
            {
                this.m_PMModel = PowerMeterModel.ML4803A;
            }

            return false;
        }

        /// <summary>
        /// Writes the command for the current model and channel into aux_buffer. When a_Power is
        /// true it builds the power-read command and ignores dvalue. Otherwise it builds a
        /// frequency command from dvalue in Hz. For ML4803A and for any other model, aux_buffer is
        /// left unchanged in both modes, so the caller's value stays. GetPower passes an empty
        /// string in that case.
        /// </summary>
        internal void BuildPMCommand(ref string aux_buffer, double dvalue, bool a_Power)
        {
            double freq_in_ghz = 0;
            double freq_in_mhz = 0;
            // Both unit forms are computed up front. For example, 2.5e9 Hz gives 2.5 GHz and 2500
            // MHz.
            freq_in_ghz = dvalue / 1E9;
            freq_in_mhz = dvalue / 1E6;

            if (!a_Power)  // set frequency / sensor cal of the power meter
            {
                switch (this.m_PMModel)
                {
                    case PowerMeterModel.ML4803A:
                        {
                            break;
                        }
                    case PowerMeterModel.ML2438A:
                        {
                            if (this.m_PMChannel == PowerMeterChannel.CHANNEL_A)
                            {
                                // An input of 2.5e9 Hz gives "CFFRQ A, 2.5 GHZ ". The number uses
                                // the invariant culture, so the decimal separator is always a point.
                                aux_buffer = string.Format("CFFRQ A, " + freq_in_ghz.ToString(CultureInfo.InvariantCulture) + " GHZ ");
                            }
                            else
                            {
                                aux_buffer = string.Format("CFFRQ B, " + freq_in_ghz.ToString(CultureInfo.InvariantCulture) + " GHZ ");
                            }
                            break;
                        }
                    case PowerMeterModel.ML2488A:
                        {
                            if (this.m_PMChannel == PowerMeterChannel.CHANNEL_A)
                            {
                                // Same channel rule and GHz format as the ML2438A branch, with the
                                // SNCFRQ mnemonic.
                                aux_buffer = string.Format("SNCFRQ A, " + freq_in_ghz.ToString(CultureInfo.InvariantCulture) + " GHZ ");
                            }
                            else
                            {
                                aux_buffer = string.Format("SNCFRQ B, " + freq_in_ghz.ToString(CultureInfo.InvariantCulture) + " GHZ ");
                            }
                            break;
                        }
                    case PowerMeterModel.HP437B:
                        {
                            // For example, 500e6 Hz gives "FR 500 MZ " and 1e9 Hz gives "FR 1 GZ
                            // ". The invariant culture keeps a point as the decimal separator.
                            if (dvalue >= ONE_GIGA_HERTZ)
                            {
                                aux_buffer = string.Format("FR " + freq_in_ghz.ToString(CultureInfo.InvariantCulture) + " GZ ");
                            }
                            else
                            {
                                aux_buffer = string.Format("FR " + freq_in_mhz.ToString(CultureInfo.InvariantCulture) + " MZ ");
                            }
                            break;
                        }
                    default:
                        break;                    
                }
            }
            else  // read power form the power meter
            {
                switch (this.m_PMModel)
                {
                    // Both models share the power-read command, and only the trailing number
                    // changes with the channel.
                    case PowerMeterModel.ML2438A:
                    case PowerMeterModel.ML2488A:
                        {
                            if (this.m_PMChannel == PowerMeterChannel.CHANNEL_A)
                            {
                                aux_buffer = "TR1 1 ";
                            }
                            else
                            {
                                aux_buffer = "TR1 2 ";
                            }
                            break;
                        }
                    case PowerMeterModel.ML4803A:
                        break;
                    case PowerMeterModel.HP437B:
                        // HP437B ignores m_PMChannel and always sends the channel-A form.
                        aux_buffer = "TR1 1 ";
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Waits up to 50 ms for an event on the session. If the wait returns 0 or one of the two
        /// listed codes, it reads an attribute of the event context into returnJobId, writes a zero
        /// byte into rcvBuf at that index and closes the event context. For any other status it
        /// terminates jobid. The returned status comes from the last VISA call that set it, so on
        /// the success path it is the viGetAttribute result.
        /// </summary>
        internal unsafe int checkVIError(uint jobid, ulong transmit_count, uint etype, ref byte[] rcvBuf)
        {
            uint context = 0;
            uint outType = 0;
            uint eventType = 0x3FFF7FFF;
            uint attribute = 0x3FFF4006;

            int status = viWaitOnEvent(this.m_viPMSesn, eventType,
                50, ref outType, ref context);
            switch (status)
            {
                case 0:
                case 0x3FFF000C:
                case 0x3FFF0080:
                    {
                        // Get the job ID of the asynchronous operation that 
                        // just completed
                        uint returnJobId;
                        // The value read here becomes an index into rcvBuf, so it must be below
                        // rcvBuf.Length or the write throws IndexOutOfRangeException. It is
                        // written only when the attribute read returns 0.
                        status = viGetAttribute(context, attribute, (void*)&returnJobId);
                        if (status == 0)
                        {
                            rcvBuf[returnJobId] = (byte)0x00;
                        }

                        // Close the event context
                        viClose(context);
                        break;
                    }
                default:
                    {
                        // Any other wait result, such as a timeout, cancels the outstanding
                        // asynchronous job.
                        viTerminate(this.m_viPMSesn, 0, jobid);
                        break;
                    }
            }

            return status;
        }
        

        /// <summary>
        /// Disables the event before closing the handles, then zeroes both so the next
        /// PowerMeterInitSession reopens them. The failure paths of PowerMeterInitSession also call
        /// it.
        /// </summary>
        public void PowerMeterCloseSession()
        {
            viDisableEvent(this.m_viPMSesn, VI_EVENT_IO_COMPLETION, 1);
            viClose(this.m_DefaultRM);
            viClose(this.m_viPMSesn);
            this.m_DefaultRM = 0;
            this.m_viPMSesn = 0;
        }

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
        #region public methods
        /// <summary>
        /// Closes any open port, ignoring errors, then sets the name and opens it. If the first
        /// Open throws, it closes and tries once more, and a second failure lands in the outer
        /// catch and returns false. No timeouts are set here, so reads use the SerialPort defaults.
        /// </summary>
        public bool Connect(string COMPort)
        {
            bool status = false;

      
            try
            {
                try
                {
                    serialPortControl.Close();
                } 
                catch{}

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

                status = true;
            }
            catch
            {
            }
            return status;
        }

        
        /// <summary>
        /// Returns true after a close with no exception and a 500 ms settle delay, and false if
        /// Close throws.
        /// </summary>
        public bool Disconnect()
        {
            bool status = false;

           
            try
            {               
                serialPortControl.Close();
                Thread.Sleep(500);
                status = true;                
            }
            catch
            {
            }
            return status;
        }

        /// <summary>
        /// Reads a reply only if bytes are already waiting 25 ms after the write. Otherwise it
        /// returns an empty string without blocking.
        /// </summary>
        public string SendStart()
        {
            string strResult = string.Empty;

            
            try
            {
                serialPortControl.WriteLine("START");

                Thread.Sleep(25);
                if (serialPortControl.BytesToRead != 0)
                {
                    return serialPortControl.ReadLine();
                }
                
            }
            catch
            {
            }

            return strResult;            
        }

        /// <summary>
        /// This base version sends nothing and always returns an empty string.
        /// </summary>
        public virtual string SendStart(bool waitForReply)
        {
            string strResult = string.Empty;

            return strResult;
        }
        


        /// <summary>
        /// Unlike SendStart, it calls ReadLine without checking BytesToRead, so it waits for a full
        /// line or the port's read timeout.
        /// </summary>
        public string SendStop()
        {
            string strResult = string.Empty;
          

            try
            {                               
                serialPortControl.WriteLine("STOP");

                Thread.Sleep(50);
                return serialPortControl.ReadLine();
            }
            catch
            {
            }

            return strResult;
        }
        
        /// <summary>
        /// Uses the GPIB session, not the serial port, so PowerMeterInitSession must have set the
        /// model. The returned string is the ASCII decode of all 64 bytes, so unused bytes appear
        /// as NUL characters. If the write or the read reports failure, the result is an empty
        /// string.
        /// </summary>
        public string GetPower()
        {
            string strResult = string.Empty;
            string strPower = string.Empty;
            Byte[] bRxData = new Byte[64];

            try
            {
                BuildPMCommand(ref strResult, 0.0, true);
                if (!WriteCommand(strResult))
                {
                    Thread.Sleep(100);
                    if (!ReadData(ref bRxData))
                    {

                        Thread.Sleep(100);
                        strPower = Encoding.ASCII.GetString(bRxData);
                    }
                }
                
            }
            catch
            {
            }
            return strPower;           
        }

        /// <summary>
        /// Sends "IDN?" over the serial port, which is separate from the GPIB "*IDN?" query in
        /// PowerMeterInitSession.
        /// </summary>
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

                Thread.Sleep(50);
                return serialPortControl.ReadLine();
            }
            catch
            {
            }

            return strResult;
        }

        
        /// <summary>
        /// Blocks the calling thread for 20 seconds before reading the reply line.
        /// </summary>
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
        /// Takes Hz and sends the command over GPIB. The WriteCommand result is ignored, and the
        /// method always returns an empty string.
        /// </summary>
        public string SetFrequency(double freqInHz)
        {
            string strResult = string.Empty;
            string strTxData = string.Empty;
            
          
            try
            {                
                BuildPMCommand(ref strTxData, freqInHz, false);
                WriteCommand(strTxData);

                Thread.Sleep(50);
                return strResult;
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

                Thread.Sleep(50);
                return serialPortControl.ReadLine();
                
            }
            catch
            {
            }

            return strResult;

        }

       
        /// <summary>
        /// Each reply is converted from a dB value to a linear value, the linear values are
        /// averaged, and the mean is converted back to dB. For example, readings of -10 and -20
        /// give 0.1 and 0.01, a mean of 0.055 and a result of about -12.6. Parsing uses the
        /// invariant culture, but the result is formatted with the current culture. A reply that
        /// fails to parse returns an empty string.
        /// </summary>
        public string GetAveragedPower(uint numOfAverages)
        {
            string strResult = string.Empty;
                                  
            try
            {
                string result;
                double power = 0;
                double powerResult = 0;
                
                // Counts outside 1 to 256 return this message instead of a number.
                if ((numOfAverages < 1) || (numOfAverages > 256))
                {
                    return "Averages out of Range.";
                }
              
                for (uint i = 0; i < numOfAverages; i++)
                {
                    serialPortControl.WriteLine("PWR?");

                    Thread.Sleep(70);
                    result = serialPortControl.ReadLine();
                    power = power + Math.Pow(10, double.Parse(result, CultureInfo.InvariantCulture) / 10);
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

        
        /// <summary>
        /// Sends SETRNG followed by the number and returns the reply line, or an empty string on
        /// any exception.
        /// </summary>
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
        
        #endregion        
    }
}
