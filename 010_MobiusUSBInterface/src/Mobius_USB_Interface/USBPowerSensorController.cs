/*
 * Finds USB power sensors that appear as serial ports and reports each one through
 * UpdateSensorListEvent. FindSensors asks WMI for Win32_SerialPort instances whose PNP device ID
 * contains a known vendor ID and one of the SENSOR_PID product IDs. FindAvailablePorts then opens
 * each of those ports, runs a START, IDN?, STOP exchange and raises the event with the model,
 * serial number and port name. Arrived ties the two steps together and is run either by the WMI
 * watcher when a serial port appears or directly by RefreshSensorList. availablePowerSensors is
 * recreated at the start of each probe pass and is filled by the event's subscriber.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.IO.Ports;
using AC_MiddleTierPublic;
using VNAException = AC_MiddleTierPublic.VNAException;
using System.Threading;

namespace Mobius_USB_Interface
{
    //used for class that detects power sensors.
    internal class USBPowerSensorController
    {
        #region declarations
        /// <summary>
        /// Raised once for each port that answers the identity query; subscribers receive the
        /// parsed model, the serial number taken from the reply and the port's DeviceID, such as
        /// COM3.
        /// </summary>
        public delegate void UpdateSensorListDelegate(global::USBSensor.SensorModel modelNo, string serialNo, string comPort);
        public event UpdateSensorListDelegate UpdateSensorListEvent;

        /// <summary>
        /// Product ID fragments matched against PNPDeviceID in FindSensors; the array is static but
        /// is rebuilt by every constructor call.
        /// </summary>
        private static string[] SENSOR_PID;

        //added privates to detect Available COM Ports
        private ArrayList m_detectedList;
        private ManagementEventWatcher watcher;
        /// <summary>
        /// Read in Arrived's finally block to decide whether the watcher is started again after a
        /// scan.
        /// </summary>
        private bool autoDetectionEnabled;
        /// <summary>
        /// Display strings of detected sensors; replaced by a new empty list at the start of each
        /// probe pass, so a reference kept from an earlier scan no longer changes.
        /// </summary>
        public List<string> availablePowerSensors;

        #endregion declarations
        #region c_tor
        public USBPowerSensorController()
        {
            SENSOR_PID = new string[6];
            SENSOR_PID[0] = "PID_FFC9"; //NI
            SENSOR_PID[1] = "PID_FFCE"; //NI
            SENSOR_PID[2] = "PID_FFCB"; //NI
            SENSOR_PID[3] = "PID_FFCF"; //NI
            SENSOR_PID[4] = "PID_738C";
            SENSOR_PID[5] = "PID_750C";
        }
        #endregion c_tor
        #region Private methods
        /// <summary>
        /// Returns a new, unconfigured sensor object for the model; any model not listed, including
        /// UnAssigned, falls back to the NI USB-5681 type. FindSensors also calls this just to read
        /// SensorVID.
        /// </summary>
        public IPowerMeterControl GetPowerMeter(global::USBSensor.SensorModel enumSensorModel)
        {
            if(enumSensorModel == global::USBSensor.SensorModel.NI_USB_5680)
                return new USBPowerSensor_NI_USB_5680();
            else if (enumSensorModel == global::USBSensor.SensorModel.NI_USB_5681)
                return new USBPowerSensor_NI_USB_5681();
            else if (enumSensorModel == global::USBSensor.SensorModel.MA24106A)
                return new USBPowerSensor_MA24106A();
            else if (enumSensorModel == global::USBSensor.SensorModel.MA24108A)
                return new USBPowerSensor_MA24108A();
            else if (enumSensorModel == global::USBSensor.SensorModel.MA24118A)
                return new USBPowerSensor_MA24118A();
			else if (enumSensorModel == global::USBSensor.SensorModel.MA24126A)
                return new USBPowerSensor_MA24126A();
            else
                return new USBPowerSensor_NI_USB_5681();
        }

        public void RefreshSensorList()
        {
            // Null event args mark this as a direct refresh: the scan runs synchronously on the
            // calling thread, and Arrived rethrows scan failures to the caller instead of
            // swallowing them.
            Arrived(this, null);
        }

        //This method will be called from USBPowerManager class when it needs to activate ManagementEventWatcher functionality
        public void EnableSensorAutoDetection()
        {
            try
            {
                // The watcher is built once and reused across enable and disable cycles. The query
                // polls every second for new Win32_SerialPort instances; any failure here is
                // swallowed and leaves autoDetectionEnabled at its previous value.
                if (watcher == null)
                {
                    //created watcher for port detection
                    WqlEventQuery query = new WqlEventQuery("SELECT * FROM __InstanceCreationEvent " + "WITHIN 1 " + "WHERE TargetInstance ISA 'Win32_SerialPort'");

                    watcher = new ManagementEventWatcher(query);
                    watcher.EventArrived += new EventArrivedEventHandler(Arrived);
                }
                // Arrived is subscribed to EventArrived, so each new serial port triggers a scan.
                watcher.Start();
                autoDetectionEnabled = true;
            }
            catch
            {}
        }

        //This method will be called from USBPowerManager class when it needs to deactivate ManagementEventWatcher functionality
        public void DisableSensorAutoDetection()
        {
            try
            {
                // Clearing the flag before stopping means a scan already running in Arrived will
                // not restart the watcher in its finally block; a null watcher throws on Stop and
                // is swallowed.
                autoDetectionEnabled = false;
                watcher.Stop();
            }
            catch
            { }
        }

        //added for Available Ports to detect where SENSOR issss
        private void Arrived(object sender, EventArrivedEventArgs e)
        {
            try
            {
                ArrayList newADDedportList = new ArrayList();
                // Stops the watcher before probing so that port changes made while probing do not
                // start overlapping scans. It is started again after the scan while auto
                // detection is enabled.
                if (watcher != null)
                    watcher.Stop();
                Thread.Sleep(100);
                newADDedportList = FindSensors();
                FindAvailablePorts(newADDedportList);
                newADDedportList.Clear();
                newADDedportList = null;
            }
            catch
            {
                // A refresh (no event args) hands the failure to its caller.
                if (e == null)
                    throw;
            }
            finally
            {
                // If a subscriber disabled auto detection during the scan, as the manager does on
                // finding a valid sensor, the watcher stays stopped.
                if (autoDetectionEnabled)
                    watcher.Start();
            }
        }
        private void FindAvailablePorts(ArrayList portList)
        {
            global::USBSensor.SensorModel sensorModel = global::USBSensor.SensorModel.UnAssigned;
            SerialPort s1 = new SerialPort();
            Thread.Sleep(10);
            string deviceSensorInfo;

            ArrayList tempList = new ArrayList();
            Exception firstFailure = null;
            // m_detectedList is recreated on every call, so the Contains check below only sees
            // ports added during this call; since it is still empty at that point, every port in
            // portList is copied into tempList.
            m_detectedList = new ArrayList();

            availablePowerSensors = new List<string>();


            foreach (string port in portList)
            {
                if (!m_detectedList.Contains(port)) // skip opening this port if it's already open
                {
                    tempList.Add(port);
                }
            }
            
            foreach (string m_port in tempList)
            {
                try
                {
                    // A failure on one port is kept and thrown after the loop, so the remaining
                    // ports are still probed in this scan.
                    using (SerialPort s = new SerialPort())
                    {
                        s.PortName = m_port;
                        // The 1000 ms timeout bounds the IDN? read below; if the sensor sends no
                        // line, ReadLine throws TimeoutException and the port is recorded as a
                        // failure.
                        s.ReadTimeout = 1000;
                        try
                        {
                            // One retry: if opening fails, the port is closed and opened again,
                            // and a second failure goes to the outer catch.
                            s.Open();
                        }
                        catch
                        {
                            s.Close();
                            s.Open();
                        }

                        Thread.Sleep(25);

                        // Up to three START attempts, each waiting 25 ms and stopping early when
                        // the reply line is OK. The loop ends without error even if OK never
                        // arrives, so IDN? is sent regardless.
                        for (int numTries = 0; numTries < 3; numTries++)
                        {
                            s.DiscardOutBuffer();
                            s.WriteLine("START");
                            Thread.Sleep(25);
                            if (s.BytesToRead > 0)
                            {
                                string returnValue = s.ReadLine();
                                if (returnValue == "OK")
                                    break;
                            }
                        }

                        s.WriteLine("IDN?");
                        deviceSensorInfo = s.ReadLine();
                        // The identity reply is comma separated, with the model name in field 1
                        // and the serial number in field 2; a reply with fewer than three fields
                        // throws IndexOutOfRangeException and counts as this port's failure.
                        string[] infoString = deviceSensorInfo.Split(',');
                        s.WriteLine("STOP");
                        Thread.Sleep(2);

                        if (s.IsOpen)
                            s.Close();

                        // If no name matches, sensorModel keeps its value from before this port,
                        // which is UnAssigned for the first port, and the subscriber decides
                        // whether to accept it.
                        if (infoString[1] == "NI USB-5680")
                            sensorModel = global::USBSensor.SensorModel.NI_USB_5680;
                        else if (infoString[1] == "NI USB-5681")
                            sensorModel = global::USBSensor.SensorModel.NI_USB_5681;
                        else if (infoString[1] == "MA24106A")
                            sensorModel = global::USBSensor.SensorModel.MA24106A;
                        else if (infoString[1] == "MA24108A")
                            sensorModel = global::USBSensor.SensorModel.MA24108A;
                        else if (infoString[1] == "MA24118A")
                            sensorModel = global::USBSensor.SensorModel.MA24118A;
					    else if (infoString[1] == "MA24126A")
                            sensorModel = global::USBSensor.SensorModel.MA24126A;

                        // Invoked directly, so with no subscriber this throws and the port is
                        // counted as failed; an exception thrown by the subscriber is handled the
                        // same way.
                        UpdateSensorListEvent(sensorModel, infoString[2], m_port);
                        m_detectedList.Add(m_port);
                    }
                }
                catch (Exception e)
                {
                    // Only the first failure is wrapped and kept, and later ones are dropped.
                    if (firstFailure == null)
                        firstFailure = new VNAException.VNASystemException(VNAException.ExceptionEnum.HardwareNotResponding, e.ToString(), "Not Available.");
                }
            }
            tempList.Clear();
            tempList = null;
            if (firstFailure != null)
                throw firstFailure;
        }

        private ArrayList FindSensors()
        {
            ArrayList outputPorts = new ArrayList();
            ManagementClass managementClass = null;
            ManagementObjectCollection ObjectCollection = null;
            System.Management.EnumerationOptions eOption = null;

            try
            {
                eOption = new System.Management.EnumerationOptions();
                eOption.ReturnImmediately = false;
                eOption.Rewindable = true;
                eOption.Timeout = new TimeSpan(0, 0, 10);
                eOption.EnumerateDeep = true;

                managementClass = new ManagementClass("Win32_SerialPort");

                ObjectCollection = managementClass.GetInstances();

                foreach (System.Management.ManagementObject x in ObjectCollection)
                {
                    string pnpID = x["PNPDeviceID"].ToString();
                    // IndexOf > 0 requires the vendor ID to appear after the first character of
                    // the device ID. The IDs come from the SensorVID of an MA24118A object and an
                    // NI_USB_5681 object.
                    if (pnpID.IndexOf(GetPowerMeter(global::USBSensor.SensorModel.MA24118A).SensorVID) > 0
                        || pnpID.IndexOf(GetPowerMeter(global::USBSensor.SensorModel.NI_USB_5681).SensorVID) > 0)
                    {
                        foreach (string ss in SENSOR_PID)
                        {
                            // Each SENSOR_PID entry found in the device ID adds that port's
                            // DeviceID to the result.
                            if (pnpID.IndexOf(ss) > 0)
                            {
                                string comportAvailable = x["DeviceID"].ToString();
                                outputPorts.Add(comportAvailable);
                            }
                        }
                    }
                }

                managementClass = null;
                ObjectCollection = null;
                eOption = null;
                System.GC.Collect();
            }

            catch (Exception)
            {
                // Any WMI failure is swallowed, and the ports gathered before it are still
                // returned, possibly none.
                managementClass = null;
                ObjectCollection = null;
                eOption = null;
                System.GC.Collect();
            }
            return outputPorts;
        }

        #endregion Private methods
    }
}
