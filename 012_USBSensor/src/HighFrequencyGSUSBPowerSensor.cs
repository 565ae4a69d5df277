/*
 * Drives the GS family of USB power sensors by sending text commands to a GS driver and reading
 * one reply line after each command. The driver is created on first use and shared with the base
 * class, whose Disconnect clears it. SendStart resets the sensor, sets power mode 1 through
 * SetPWRMode, then sets a fixed span. GetPower reads power with PWR? instead of the base TRGIMM
 * query, and retries once on an error reply. Most setters report any failure, including a
 * timed-out read, as a VNASystemException of type DeviceNoResponse rather than as a returned
 * value.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Management;
using System.Threading;

using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using VNAException = AC_MiddleTierPublic.VNAException;
using CydaVex;


namespace USBSensor
{
    class HighFrequencyGSUSBPowerSensor : HighFrequencyUSBPowerSensor
    {
        #region Interface Support Methods

        /// <summary>
        /// Instantiates the GS sensor driver if not already null.
        /// </summary>
        public override ISensorDriver Sensor
        {
            get
            {
                // Replaces the base class's BB driver with a GS driver. Disconnect sets _driver to
                // null, so the next access after it builds a fresh, unopened driver that Connect
                // must open again.
                if (this._driver == null)
                {
                    this._driver = new GSSensorUsbDriver();
                }
                return this._driver;
            }
        }

        /// <summary>
        /// Send the start signal for data acquisition
        /// </summary>
        public override string SendStart()
        {
            string status = string.Empty;
            // Each write is followed by exactly one read so that requests and replies stay paired.
            // The RST reply is read only to clear it, because status is overwritten later and only
            // the final SPAN reply is returned.
            Sensor.WriteLine("RST");
            status = Sensor.ReadLine().TrimEnd('\n');
            SetPWRMode(1);
            // This span is a fixed literal sent directly, not through SetSpan.
            Sensor.WriteLine("SPAN 0.020");
            status = Sensor.ReadLine().TrimEnd('\n');
            return status;
        }

        public override string ResetAveraging()
        {
            string status = string.Empty;
            // Sets the count to 1 rather than turning averaging off.
            Sensor.WriteLine("AVGCNT 1");
            status = Sensor.ReadLine().TrimEnd('\n');
            return status;
        }

        public override string ParameterSetting(Boolean rfGain, uint averaging)
        {
            string status = string.Empty;
            // The AMP reply is read and then overwritten, so only the reply to the averaging
            // command is returned.
            if (rfGain)
            {
                Sensor.WriteLine("AMP 1");
            }
            else
            {
                Sensor.WriteLine("AMP 0");
            }
            status = Sensor.ReadLine().TrimEnd('\n');
            // Because averaging is unsigned, this branch is taken only for 0, which sends AVGSTAT
            // 0. Any other value, for example 16, is sent as AVGCNT 16.
            if (averaging < 1)
            {
                Sensor.WriteLine("AVGSTAT 0");
            }
            else
            {
            Sensor.WriteLine("AVGCNT " + averaging.ToString());
            }
            status = Sensor.ReadLine().TrimEnd('\n');
            return status;
        }

        public override string GetSystemError()
        {
            return this.Sensor.ReadSystemError();
        }

        public override string GetPower()
        {
            string power = string.Empty;
            try
            {
                Sensor.WriteLine("PWR?");
                string response = Sensor.ReadLine();
                power = response.TrimEnd('\n');
                // A reply starting with E or e counts as an error. The query is repeated once
                // after 5 ms, and if the second reply is also an error the method returns "ERR"
                // instead of a reading. An empty reply makes the index throw, and the catch below
                // turns that into an exception.
                if (power[0] == 'E' || power[0] == 'e')
                {
                    Thread.Sleep(5);
                    Sensor.WriteLine("PWR?");
                    response = Sensor.ReadLine();
                    power = response.TrimEnd('\n');
                    if (power[0] == 'E' || power[0] == 'e')
                    {
                        power = "ERR";
                    }
                }
            }
            catch
            {
                // Any failure, including the index error on an empty reply, leaves the method as a
                // DeviceNoResponse exception. The "ERR" value set here never reaches the caller.
                power = "ERR";
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.DeviceNoResponse, "Unable to read power from the power sensor", "Error");
            }

            return power;
        }

        /// <summary>
        /// Sets the "power mode" for the sensor
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public string SetPWRMode(int mode)
        {
            string CFvalue = string.Empty;
            try
            {
                Sensor.WriteLine("PWRMODE " + mode.ToString());
                // The reply is returned as read, without the TrimEnd('\n') that GetPower applies.
                CFvalue = Sensor.ReadLine();
            }
            catch
            {
                CFvalue = "ERR";
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.DeviceNoResponse , "Unable to set the PWR MODE on the GS sensor", "Error");
            }

            return CFvalue;
        }

        public override string SetSpan(double span)
        {
            string CFvalue = string.Empty;
            try
            {
                // Rounding to 7 places and converting to decimal prints plain digits with no
                // exponent. For example, 2E-05 is sent as "0.00002". The separator is always a
                // period, whatever the current culture.
                string cmd = "SPAN " + Convert.ToDecimal(Math.Round(span, 7)).ToString(CultureInfo.InvariantCulture);
                // Overrides the base SetSpan, which sends nothing and returns an empty string.
                Sensor.WriteLine(cmd);
                CFvalue = Sensor.ReadLine();
            }
            catch
            {
                CFvalue = "ERR";
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.DeviceNoResponse,  "Unable to set the Span on the GS sensor", "Error");
            }

            return CFvalue;
        }

        /// <summary>
        /// Sets the acquisition mode Time(0) or CWTime(1)
        /// </summary>
        /// <param name="acqMode"></param>
        /// <returns></returns>
        public string SetAcquisitionMode(int acqMode)
        {
            string CFvalue = string.Empty;
            try
            {
                // The mode number is sent unchecked. Per the summary, 0 selects Time and 1 selects
                // CWTime.
                Sensor.WriteLine("ACQMODE " + acqMode.ToString());
                CFvalue = Sensor.ReadLine();
            }
            catch
            {
                CFvalue = "ERR";
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.DeviceNoResponse,  "Unable to set the Acquisition mode on the GS sensor", "Error");
            }

            return CFvalue;
        }

        public string SetResolution(int res)
        {
            string CFvalue = string.Empty;
            try
            {
                Sensor.WriteLine("RES " + res.ToString());
                CFvalue = Sensor.ReadLine();
            }
            catch
            {
                CFvalue = "ERR";
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.DeviceNoResponse, "Unable to set the resolution on the GS sensor", "Error");
                
            }

            return CFvalue;
        }

        public string SetAmplification(int ampl)
        {
            string CFvalue = string.Empty;
            try
            {
                // Sends the same AMP command as ParameterSetting, but takes any integer instead of
                // a boolean.
                Sensor.WriteLine("AMP " + ampl.ToString());
                CFvalue = Sensor.ReadLine();
            }
            catch
            {
                CFvalue = "ERR";
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.DeviceNoResponse, "Unable to set the Amplification on the GS sensor", "Error");
            }

            return CFvalue;
        }

        public string SetThreshState(int threshState)
        {
            string CFvalue = string.Empty;
            try
            {
                // The state number is sent unchecked, as with the other integer setters.
                Sensor.WriteLine("THRESHSTATE " + threshState.ToString());
                CFvalue = Sensor.ReadLine();
            }
            catch
            {
                CFvalue = "ERR";
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.DeviceNoResponse, "Unable to set the Threshold state on the GS sensor", "Error");
            }

            return CFvalue;
        }

        public string SetThresh(double thresh)
        {
            string CFvalue = string.Empty;
            try
            {
                // Formatted the same way as SetSpan, so 0.123456789 is sent as "THRESH 0.1234568",
                // with a period and no exponent.
                string cmd = "THRESH " + Convert.ToDecimal(Math.Round(thresh, 7)).ToString(CultureInfo.InvariantCulture);
                Sensor.WriteLine(cmd);
                CFvalue = Sensor.ReadLine();
            }
            catch
            {
                CFvalue = "ERR";
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.DeviceNoResponse, "Unable to set the Threshold on the GS sensor", "Error");
            }

            return CFvalue;
        }

        public string SetPeakCount(int peakCnt)
        {
            string CFvalue = string.Empty;
            try
            {
                // The count is appended to the command by string concatenation, with no range
                // check.
                string cmd = "PEAKCNT " + peakCnt;
                Sensor.WriteLine(cmd);
                CFvalue = Sensor.ReadLine();
            }
            catch
            {
                CFvalue = "ERR";
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.DeviceNoResponse,  "Unable to set the peak count on the GS sensor", "Error");
            }

            return CFvalue;
        }
        #endregion

    }
}
