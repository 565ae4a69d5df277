/*
 * Finds serial-port power sensors through WMI and identifies each one by a text exchange over its
 * port. FindSensors filters Win32_SerialPort instances by vendor and product IDs in their
 * PNPDeviceID and returns the port names. DetectAvailableSensors opens each port, asks for its
 * identity, maps the model string to a SensorModel and raises UpdateSensorListEvent with the port.
 * Arrived runs the two in turn and is reached from RefreshSensorList or from the WMI watcher that
 * EnableSensorAutoDetection starts; _autoDetectionEnabled decides whether that watcher is
 * restarted after a scan.
 */
using AC_MiddleTierPublic.VNAException;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO.Ports;
using System.Management;
using System.Threading;

namespace USBSensor
{
    internal class RFPowerSensorController : PowerSensorControllerBase
    {
        /// <summary>
        /// Number of START attempts per port; the identity query is sent afterwards whether or not
        /// one of them succeeded.
        /// </summary>
        private const int NUM_TRIES = 3;
        /// <summary>
        /// Set by EnableSensorAutoDetection and DisableSensorAutoDetection; Arrived reads it to
        /// decide whether to restart the watcher it stopped.
        /// </summary>
        private bool _autoDetectionEnabled;
        /// <summary>
        /// Product ID fragments searched for inside a PNPDeviceID once the vendor check has passed;
        /// each entry found adds the port name once.
        /// </summary>
        private readonly string[] _sensorPID = { "PID_FFC9", "PID_FFCE", "PID_FFCB", "PID_FFCF", "PID_738C", "PID_750C" };
        public override event SensorDelegateDeclarations.UpdateSensorListDelegate UpdateSensorListEvent;

        /// <summary>
        /// Builds a new meter object for the given model on every call, not bound to any port. An
        /// unlisted model leaves powerMeter null and returns Fail, and a constructor exception is
        /// rethrown.
        /// </summary>
        public override STATUS GetPowerMeter(SensorModel enumSensorModel, ref AC_MiddleTierPublic.IPowerMeterControl powerMeter)
        {
            STATUS sts = STATUS.Successful;
            powerMeter = null;
            try
            {
                switch (enumSensorModel)
                {
                    case SensorModel.NI_USB_5680:
                        powerMeter = new USBPowerSensor_NI_USB_5680();
                        break;

                    case SensorModel.NI_USB_5681:
                        powerMeter = new USBPowerSensor_NI_USB_5681();
                        break;

                    case SensorModel.MA24106A:
                        powerMeter = new USBPowerSensor_MA24106A();
                        break;

                    case SensorModel.MA24108A:
                        powerMeter = new USBPowerSensor_MA24108A();
                        break;

                    case SensorModel.MA24118A:
                        powerMeter = new USBPowerSensor_MA24118A();
                        break;

                    case SensorModel.MA24126A:
                        powerMeter = new USBPowerSensor_MA24126A();
                        break;

                    default:
                        sts = STATUS.Fail;
                        break;
                }
            }
            catch (Exception) { sts = STATUS.Fail; throw; }

            return sts;
        }

        public override STATUS RefreshSensorList()
        {
            STATUS sts = STATUS.Successful;
            try
            {
                sts = Arrived();
            }
            catch (Exception) { sts = STATUS.Fail; throw; }
            return sts;
        }

        public override STATUS EnableSensorAutoDetection()
        {
            STATUS sts = STATUS.Successful;
            try
            {
                // The watcher and its handler are created only on the first call, so a later
                // enable restarts the same watcher without adding a second handler.
                if (_watcher == null)
                {
                    // WITHIN 1 makes WMI poll about once a second for newly created serial port
                    // instances, and each event triggers a full rescan through Arrived rather than
                    // a probe of the new port alone.
                    _watcher = new ManagementEventWatcher(new WqlEventQuery(
                                "SELECT * FROM __InstanceCreationEvent " +
                                "WITHIN 1 " +
                                "WHERE TargetInstance ISA 'Win32_SerialPort'"));
                    _watcher.EventArrived += (sender, e) => Arrived();
                }
                _watcher.Start();
                _autoDetectionEnabled = true;
            }
            catch { sts = STATUS.Fail; throw; }
            return sts;
        }

        public override STATUS DisableSensorAutoDetection()
        {
            STATUS sts = STATUS.Successful;
            try
            {
                // This needs the watcher made by EnableSensorAutoDetection. Clearing the flag
                // before Stop means a scan that finishes afterwards will not start the watcher
                // again.
                _autoDetectionEnabled = false;
                _watcher.Stop();
            }
            catch { sts = STATUS.Fail; throw; }
            return sts;
        }

        #region **** Private Methods ****
        /// <summary>
        /// Stops the watcher before probing so the scan does not run alongside new port events. If
        /// auto-detection was never enabled, there is no watcher to stop.
        /// </summary>
        private STATUS Arrived()
        {
            STATUS sts = STATUS.Successful;

            try
            {
                List<string> portList = new List<string>();
                if (_watcher != null)
                {
                    _watcher.Stop();
                }
                Thread.Sleep(100);
                // The status from FindSensors is overwritten, and a failure in either step arrives
                // as an exception rather than as a Fail result, because both rethrow.
                sts = FindSensors(ref portList);
                sts = DetectAvailableSensors(portList);
                portList.Clear();
                portList = null;
            }
            catch { sts = STATUS.Fail; throw; }
            finally
            {
                // The watcher restarts only while auto-detection is on, so a manual
                // RefreshSensorList with it off leaves the watcher stopped.
                if (_autoDetectionEnabled)
                    _watcher.Start();
            }
            return sts;
        }

        ///<summary>
        ///detect available sensors attached to com ports
        ///</summary>
        public override STATUS DetectAvailableSensors(List<string> ports)
        {
            STATUS sts = STATUS.Successful;
            SensorModel model = SensorModel.UnAssigned;
            SerialPort sPort;
            ArrayList portStringList = new ArrayList();
            _detectedList = new ArrayList();
            string findSensorResponse, connType;
            string[] idnparams;
            Thread.Sleep(10);

            foreach (string port in ports)
            {
                if (!_detectedList.Contains(port))
                {
                    portStringList.Add(port);
                }
            }

            foreach (string port in portStringList)
            {
                try
                {
                    using (sPort = new SerialPort())
                    {
                        sPort.PortName = port;
                        // If a port fails to open, it is closed and opened once more; a second
                        // failure goes to the outer catch.
                        try
                        {
                            sPort.Open();
                        }
                        catch
                        {
                            sPort.Close();
                            sPort.Open();
                        }

                        Thread.Sleep(25); // wait for serial port conversion
                        // Sends START up to NUM_TRIES times, waiting 25 ms for a reply each time,
                        // and stops early on a line equal to OK.
                        for (int i = 0; i < NUM_TRIES; i++)
                        {
                            sPort.DiscardOutBuffer();
                            sPort.WriteLine("START");
                            Thread.Sleep(25);
                            if (sPort.BytesToRead > 0)
                            {
                                findSensorResponse = sPort.ReadLine();
                                if (findSensorResponse == "OK")
                                {
                                    break;
                                }
                            }

                        }

                        sPort.WriteLine("IDN?");
                        // No ReadTimeout is set on the port, so ReadLine waits for a complete
                        // line. The reply is split on commas: field 1 is matched as the model and
                        // field 2 is passed on with the event, and a reply with fewer than three
                        // fields throws IndexOutOfRangeException.
                        findSensorResponse = sPort.ReadLine();
                        idnparams = findSensorResponse.Split(',');

                        sPort.WriteLine("STOP");
                        Thread.Sleep(2); // wait for converter cmd rsp

                        if (sPort.IsOpen)
                        {
                            sPort.Close();
                        }

                        // A model string that is not listed leaves model at its value from before
                        // the switch, which is UnAssigned only for the first port of the scan.
                        switch (idnparams[1])
                        {
                            case "NI USB-5680":
                                model = SensorModel.NI_USB_5680;
                                break;

                            case "NI USB-5681":
                                model = SensorModel.NI_USB_5681;
                                break;

                            case "MA24106A":
                                model = SensorModel.MA24106A;
                                break;

                            case "MA24108A":
                                model = SensorModel.MA24108A;
                                break;

                            case "MA24118A":
                                model = SensorModel.MA24118A;
                                break;


                            case "MA24126A":
                                model = SensorModel.MA24126A;
                                break;
                        }

                        // The event is raised directly, with the port name as its third argument,
                        // so a handler must be attached before detection runs; the port is
                        // recorded only after the handler returns.
                        UpdateSensorListEvent(model, idnparams[2], port);
                        _detectedList.Add(port);
                    }
                }
                catch (Exception genEx)
                {
                    // A failure on one port ends the whole scan: the remaining ports are not
                    // probed, and the error is rethrown as a VNASystemException that carries the
                    // original exception text.
                    sts = STATUS.Fail;
                    portStringList.Clear();
                    portStringList = null;
                    throw new VNASystemException(ExceptionEnum.VA_NOT_AVAILIBLE_ERR, genEx.ToString(), "Not Available.");
                }
            }

            if (portStringList != null)
            {
                portStringList.Clear();
                portStringList = null;
            }

            return sts;
        }
        /// <summary>
        /// find the com ports of attached power sensors
        /// </summary>
        /// <returns>status</returns>
        public override STATUS FindSensors(ref List<string> sensors)
        {
            STATUS sts = STATUS.Successful;
            ManagementClass mgmtClass;
            ManagementObjectCollection moc;
            EnumerationOptions options;
            try
            {
                options = new EnumerationOptions();
                options.ReturnImmediately = false;
                options.Rewindable = true;
                options.Timeout = new TimeSpan(0, 0, 10);
                options.EnumerateDeep = true;
                AC_MiddleTierPublic.IPowerMeterControl powerMeter = null;
                AC_MiddleTierPublic.IPowerMeterControl powerMeter_1 = null;

                mgmtClass = new ManagementClass("Win32_SerialPort");
                moc = mgmtClass.GetInstances();

                string idOject;
                string portName;

                // For each serial port, two meter objects are built only to read their SensorVID
                // values. The port qualifies when either value appears after the first character
                // of PNPDeviceID, and then each _sensorPID entry found anywhere in it adds
                // DeviceID to sensors.
                foreach (ManagementObject devObject in moc)
                {
                    idOject = devObject["PNPDeviceID"].ToString();
                    GetPowerMeter(SensorModel.MA24118A, ref powerMeter);
                    GetPowerMeter(SensorModel.NI_USB_5681, ref powerMeter_1);
                    if ((idOject.IndexOf(powerMeter.SensorVID) > 0) ||
                        (idOject.IndexOf(powerMeter_1.SensorVID) > 0))
                    {
                        foreach (string s in _sensorPID)
                        {
                            if (idOject.IndexOf(s) >= 0)
                            {
                                portName = devObject["DeviceID"].ToString();
                                sensors.Add(portName);
                            }
                        }
                    }
                }
            }
            catch { sts = STATUS.Fail; throw; }


            mgmtClass = null;
            moc = null;
            options = null;
            GC.Collect();

            return sts;
        }

        public override STATUS ResetSensorCollections()
        {
            STATUS sts = STATUS.Successful;
            try
            {
                // Clears only the shared name list; _detectedList is replaced on the next
                // detection instead.
                PowerSensors.Clear();
            }
            catch (Exception) { sts = STATUS.Fail; throw; }
            return sts;
        }
        #endregion
    }
}
