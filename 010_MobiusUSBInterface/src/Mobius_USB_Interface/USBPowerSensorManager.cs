/*
 * Keeps the set of detected USB power sensors and tracks which one is used for calibration. It
 * owns a USBPowerSensorController and handles its UpdateSensorListEvent by creating a sensor
 * object for each new COM port, storing it in powerMeterColl under keys 1, 2, 3 in arrival order.
 * Detection runs once in the constructor and again from GetEnumeratedPowerMeters. The selected
 * meter lives in m_PowerMeterForCalibration; selecting it through the PowerMeter property raises
 * PowerMeterChangedEvent, while the first detected sensor becomes the default without raising it.
 * The lookup and selection methods throw VNASystemException with HardwareNotResponding when
 * nothing has been detected.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Mobius_USB_Interface;
using AC_MiddleTierPublic;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace Mobius_USB_Interface
{
    public class USBPowerSensorManager
    {
        #region Declarations

        /// <summary>
        /// Raised only through the PowerMeter setter and carries the newly selected meter.
        /// </summary>
        public event EventHandler<OneParamEventArg<IPowerMeterControl>> PowerMeterChangedEvent;
        private USBPowerSensorController m_USBPowerSensorController;
        private IPowerMeterControl m_PowerMeterForCalibration = null;
        /// <summary>
        /// Used with IndexOfAny to find where the port number starts in a name such as COM12.
        /// </summary>
        private char[] digits = new char[] { '1', '2', '3', '4', '5', '6', '7', '8', '9', '0' };
        /// <summary>
        /// Keys are 1-based and assigned as Count + 1 when a sensor is added. They stay contiguous
        /// because entries are only ever removed all at once, by Clear.
        /// </summary>
        IDictionary<int, IPowerMeterControl> powerMeterColl = new Dictionary<int, IPowerMeterControl>();
        #endregion Declarations

        #region C_Tor
        public USBPowerSensorManager()
        {
            m_USBPowerSensorController = new USBPowerSensorController();
            m_USBPowerSensorController.UpdateSensorListEvent += new USBPowerSensorController.UpdateSensorListDelegate(m_USBPowerSensorController_UpdateSensorListEvent);
            // Runs a first, synchronous detection pass, so constructing the manager probes every
            // sensor port and throws VNASystemException if enabling detection or the scan fails.
            DetectSensorsAndRefreshList();
        }
        #endregion C_Tor

        public IPowerMeterControl GetPowerMeterForCalibration()
        {
            if (m_PowerMeterForCalibration != null)
                return m_PowerMeterForCalibration;
            else
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.HardwareNotResponding, "Either the PowerMeter is not connected or there is a problem communicating with it" + Environment.NewLine + "Note: If power meter is not responding-->Disconnect USB cable, connect it and try again.","Power Meter error");
        }

        /// <summary>
        /// Selects the meter whose key equals sensorID and raises PowerMeterChangedEvent. If no key
        /// matches, the previous selection is returned, which may be null; only an empty collection
        /// throws.
        /// </summary>
        public IPowerMeterControl GetPowerMeterForCalibration(int sensorID)
        {
            if (powerMeterColl.Count != 0)
            {
                foreach (KeyValuePair<int, IPowerMeterControl> eachMeter in powerMeterColl)
                {
                    if (eachMeter.Key == sensorID)
                    {
                        PowerMeter = eachMeter.Value;
                        break;
                    }
                }

                return m_PowerMeterForCalibration;
            }
            else
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.HardwareNotResponding, "Either the PowerMeter is not connected or there is a problem communicating with it" + Environment.NewLine + "Note: If power meter is not responding-->Disconnect USB cable, connect it and try again.", "Power Meter error");
        }

        /// <summary>
        /// Same key lookup as above, but the return value reports whether a meter with that key was
        /// found and selected.
        /// </summary>
        public bool SetPowerMeterUsingMeterID(int sensorID)
        {
            bool enableExitButton = false;
            if (powerMeterColl.Count != 0)
            {
                foreach (KeyValuePair<int, IPowerMeterControl> eachMeter in powerMeterColl)
                {
                    if (eachMeter.Key == sensorID)
                    {
                        PowerMeter = eachMeter.Value;
                        enableExitButton = true;
                        break;
                    }
                }
            }
            else
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.HardwareNotResponding, "Either the PowerMeter is not connected or there is a problem communicating with it" + Environment.NewLine + "Note: If power meter is not responding-->Disconnect USB cable, connect it and try again.", "Power Meter error");

            return enableExitButton;
        }

        public bool SetPowerMeterUsingComPort(int comPort)
        {
            bool enableExitButton = false;
            int comPortTemp = 0;
            int foundInt = 0;
            if (powerMeterColl.Count != 0)
            {
                foreach (KeyValuePair<int, IPowerMeterControl> eachMeter in powerMeterColl)
                {
                    // Extracts the port number from each meter's COMPort. For COM12, IndexOfAny
                    // finds the 1 at index 3, Substring(3) gives 12, and that is compared with
                    // comPort. A name with no digit makes IndexOfAny return -1, and Substring then
                    // throws ArgumentOutOfRangeException.
                    foundInt = eachMeter.Value.COMPort.IndexOfAny(digits);
                    comPortTemp = Convert.ToInt32(eachMeter.Value.COMPort.Substring(foundInt));

                    if (comPortTemp == comPort)
                    {
                        PowerMeter = eachMeter.Value;
                        enableExitButton = true;
                        break;
                    }
                }
            }
            else
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.HardwareNotResponding, "Either the PowerMeter is not connected or there is a problem communicating with it" + Environment.NewLine + "Note: If power meter is not responding-->Disconnect USB cable, connect it and try again.", "Power Meter error");

            return enableExitButton;
        }


        /// <summary>
        /// powerMeterID is a 1-based position in the dictionary's enumeration order, counted by
        /// meterID, not a key lookup. An ID larger than the count leaves the string empty, while 0
        /// or an empty collection throws.
        /// </summary>
        public void GetPowerMeterDisplayString(int powerMeterID, out string sensorDisplayString)
        {
            int meterID = 1;
            sensorDisplayString = string.Empty;
            if (powerMeterColl.Count != 0 && powerMeterID != 0)
            {
                foreach (KeyValuePair<int, IPowerMeterControl> eachMeter in powerMeterColl)
                {
                    if (powerMeterID == meterID)
                    {
                        // Format is model_serial_port, the same string the update handler adds to
                        // the controller's list.
                        sensorDisplayString = eachMeter.Value.ModelNumber + "_" + eachMeter.Value.SerialNumber + "_" + eachMeter.Value.COMPort;
                        break;
                    }
                    meterID++;
                }
            }
            else
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.HardwareNotResponding, "Either the PowerMeter is not connected or there is a problem communicating with it" + Environment.NewLine + "Note: If power meter is not responding-->Disconnect USB cable, connect it and try again.", "Power Meter error");
        }

        public void GetPowerMeterDisplayString(out string sensorDisplayString)
        {
            sensorDisplayString = string.Empty;
            if (m_PowerMeterForCalibration != null)
            {
                sensorDisplayString = m_PowerMeterForCalibration.ModelNumber + "_" + m_PowerMeterForCalibration.SerialNumber + "_" + m_PowerMeterForCalibration.COMPort;
            }
            else
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.HardwareNotResponding, "Either the PowerMeter is not connected or there is a problem communicating with it" + Environment.NewLine + "Note: If power meter is not responding-->Disconnect USB cable, connect it and try again.", "Power Meter error");
        }

        /// <summary>
        /// Finds the key of the meter on the same port number as the current selection.
        /// powerMeterId stays 0 if the selected sensor's port was not found in the last scan.
        /// </summary>
        public void GetCurrentPowerMeterIDandComPort(out int powerMeterId, out int comPort)
        {
            powerMeterId = 0;
            comPort = 0;
            int foundInt = 0;
            int comPortTemp = 0;

            if (m_PowerMeterForCalibration != null)
            {
                foundInt = m_PowerMeterForCalibration.COMPort.IndexOfAny(digits);
                comPort = Convert.ToInt32(m_PowerMeterForCalibration.COMPort.Substring(foundInt));
                if (powerMeterColl.Count != 0)
                {
                    foreach(KeyValuePair<int, IPowerMeterControl> eachMeter in powerMeterColl)
                    {
                        foundInt = eachMeter.Value.COMPort.IndexOfAny(digits);
                        comPortTemp = Convert.ToInt32(eachMeter.Value.COMPort.Substring(foundInt));

                        if (comPortTemp == comPort)
                        {
                            powerMeterId = eachMeter.Key;
                            break;
                        }
                    }
                }                
            }
            else
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.HardwareNotResponding, "Either the PowerMeter is not connected or there is a problem communicating with it" + Environment.NewLine + "Note: If power meter is not responding-->Disconnect USB cable, connect it and try again.", "Power Meter error");
        }

        /// <summary>
        /// Same 1-based positional lookup as the display-string overload; comPort stays 0 when the
        /// position is past the end.
        /// </summary>
        public void GetPowerMeterComPort(int powerMeterID, out int comPort)
        {
            int meterID = 1;
            comPort = 0;
            int foundInt = 0;
            if (powerMeterColl.Count != 0 && powerMeterID != 0)
            {
                foreach (KeyValuePair<int, IPowerMeterControl> eachMeter in powerMeterColl)
                {
                    if (powerMeterID == meterID)
                    {
                        foundInt = eachMeter.Value.COMPort.IndexOfAny(digits);
                        comPort = Convert.ToInt32(eachMeter.Value.COMPort.Substring(foundInt));
                        break;
                    }
                    meterID++;
                }
            }
            else
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.HardwareNotResponding, "Either the PowerMeter is not connected or there is a problem communicating with it" + Environment.NewLine + "Note: If power meter is not responding-->Disconnect USB cable, connect it and try again.", "Power Meter error");
        }

        public List<string> GetListOfAvailaleMeters()
        {
            // Returns the controller's current list object itself; the next scan replaces it with
            // a new list, so a caller keeping this reference will not see later results.
            return m_USBPowerSensorController.availablePowerSensors;
        }

        public void GetEnumeratedPowerMeters(out int numPowerMeters)
        {
            // Clears the collection and rescans synchronously before counting, so the count
            // reflects only the sensors accepted, one per port, in this pass.
            DetectSensorsAndRefreshList();
            numPowerMeters = m_USBPowerSensorController.availablePowerSensors.Count;
        }

        private IPowerMeterControl PowerMeter
        {
            get
            {
                return m_PowerMeterForCalibration;
            }
            set
            {
                // Every assignment raises PowerMeterChangedEvent, even when the same meter is
                // selected again.
                m_PowerMeterForCalibration = value;
                if (PowerMeterChangedEvent != null)
                    PowerMeterChangedEvent(this, new OneParamEventArg<IPowerMeterControl>(m_PowerMeterForCalibration));
            }
        }

        /// <summary>
        /// Called by the controller for each port that answers during a scan. It runs on the
        /// calling thread for a refresh and on the watcher's event thread otherwise. Models that
        /// fail ValidateSensor are ignored.
        /// </summary>
        private void m_USBPowerSensorController_UpdateSensorListEvent(global::USBSensor.SensorModel modelNo, string serialNo, string comPort)
        {
            int tempPowerMeterCount = 0;
            IPowerMeterControl sensor = null;
            if (ValidateSensor(modelNo))
            {
                try
                {
                    // Auto detection stops as soon as a valid sensor is seen. Because the
                    // controller checks its flag after the scan, the watcher is not restarted, and
                    // later arrivals are picked up only by an explicit rescan.
                    m_USBPowerSensorController.DisableSensorAutoDetection();
                }
                catch (Exception)
                {
                    throw new VNAException.VNASystemException(VNAException.ExceptionEnum.HardwareNotResponding, "Unable to disable sensor auto detection", "Not Available.");
                }

                sensor = m_USBPowerSensorController.GetPowerMeter(modelNo);
                // The first sensor accepted while nothing is selected becomes the default. It is
                // set on the field directly, so no change event is raised; a rescan keeps an
                // existing selection.
                if (m_PowerMeterForCalibration == null)
                    m_PowerMeterForCalibration = sensor;
                
                sensor.SerialNumber = serialNo;
                sensor.COMPort = comPort;
                
                int foundInt = comPort.IndexOfAny(digits);
                tempPowerMeterCount = Convert.ToInt32(comPort.Substring(foundInt)); 

                // A sensor on a COM port already listed is not added again; entries stay keyed
                // by count + 1.
                if (!powerMeterColl.Values.Any(meter => meter.COMPort == sensor.COMPort))
                {
                    powerMeterColl.Add(powerMeterColl.Count + 1, sensor);
                    // The display string is added only together with a dictionary entry, so both
                    // hold the same sensors within a scan.
                    m_USBPowerSensorController.availablePowerSensors.Add(sensor.ModelNumber + "_" + sensor.SerialNumber + "_" + sensor.COMPort);
                }
            }
        }

        private void DetectSensorsAndRefreshList()
        {
            if (m_USBPowerSensorController != null)
            {
                try
                {
                    // Enabling first sets the controller's flag, so after the refresh the watcher
                    // is restarted unless a valid sensor turned detection off.
                    m_USBPowerSensorController.EnableSensorAutoDetection();
                }
                catch (Exception ex)
                {
                    throw new VNAException.VNASystemException(VNAException.ExceptionEnum.HardwareNotResponding, "Unable to enable sensor auto detection: " + ex.ToString(), "Not Available.");
                }

                try
                {
                    // Only the collection is cleared; m_PowerMeterForCalibration survives and may
                    // still refer to a sensor object from an earlier scan.
                    if (powerMeterColl != null && powerMeterColl.Count > 0)
                        powerMeterColl.Clear();
                    m_USBPowerSensorController.RefreshSensorList();
                }
                catch (Exception ex)
                {
                    throw new VNAException.VNASystemException(VNAException.ExceptionEnum.HardwareNotResponding, "Unable to refresh sensor list: " + ex.ToString(), "Not Available.");
                }
            }
        }

        private bool ValidateSensor(global::USBSensor.SensorModel sensorModel)
        {
            // Accepts exactly the six models the controller can name from an identity reply;
            // UnAssigned and any other value return false.
            bool result = false;
            switch (sensorModel)
            {
                case global::USBSensor.SensorModel.MA24106A:
                case global::USBSensor.SensorModel.NI_USB_5680:
                case global::USBSensor.SensorModel.MA24118A:
                case global::USBSensor.SensorModel.NI_USB_5681:
                case global::USBSensor.SensorModel.MA24108A:
                case global::USBSensor.SensorModel.MA24126A:
                    result = true;
                    break;
                default:
                    result = false;
                    break;
            }
            return result;
        }
    }
}
