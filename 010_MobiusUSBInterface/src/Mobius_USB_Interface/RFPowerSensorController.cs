/*
 * Discovers USB power sensors that show up as serial ports and reports each one through
 * UpdateSensorListEvent. FindSensors asks WMI for Win32_SerialPort instances whose PNPDeviceID
 * holds one of two vendor IDs and one of the listed product IDs. DetectAvailableSensors then opens
 * each of those ports, sends a START handshake and an IDN? query, and raises the event with the
 * model, the third reply field and the port name. Arrived runs these two steps in turn, either
 * directly from RefreshSensorList or from the WMI watcher that EnableSensorAutoDetection starts.
 * The watcher is stopped while a scan runs and restarted only while _autoDetectionEnabled is true.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Management;
using System.Threading;

using BrireZo;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;

namespace Mobius_USB_Interface
{
    internal class RFPowerSensorController : PowerSensorControllerBase
    {
        /// <summary>
        /// Product IDs searched for in a port's PNPDeviceID by FindSensors; a port is kept only if
        /// its ID also contains one of the two vendor IDs.
        /// </summary>
        private String[] _sensorPID = { "PID_FFC9", "PID_FFCE", "PID_FFCB", "PID_FFCF", "PID_738C", "PID_750C" };
        /// <summary>
        /// Number of START messages sent while waiting for an "OK" reply; after the last try the
        /// IDN? query is sent anyway.
        /// </summary>
        const Int32 NUM_TRIES = 3;
        /// <summary>
        /// Set by EnableSensorAutoDetection and DisableSensorAutoDetection, and read in the finally
        /// block of Arrived to decide whether the watcher restarts after a scan.
        /// </summary>
        private bool _autoDetectionEnabled;

        /// <summary>
        /// Backing delegate for UpdateSensorListEvent; DetectAvailableSensors invokes it directly,
        /// once for each identified port.
        /// </summary>
        private event SensorDelegateDeclarations.UpdateSensorListDelegate eb;
        public override event SensorDelegateDeclarations.UpdateSensorListDelegate UpdateSensorListEvent
        {
            add
            {
                // Adding and removing handlers both lock on this instance, so concurrent += and -=
                // on the backing delegate cannot lose a handler.
                System.Threading.Monitor.Enter(this);
                try
                {
                    eb += value;
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    eb -= value;
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Creates a new sensor object for the given model and returns it through powerMeter.
        /// powerMeter is set to null first, so an unlisted model gives Fail and a null reference.
        /// Exceptions from a constructor are rethrown, so Fail is returned only in the default
        /// case. FindSensors calls this for MA24118A and NI_USB_5681 to read their SensorVID
        /// values.
        /// </summary>
        public override STATUS GetPowerMeter(global::USBSensor.SensorModel enumSensorModel, ref IPowerMeterControl powerMeter)
        {
            STATUS status = STATUS.Successful;
            powerMeter = null;
            try
            {

                switch (enumSensorModel)
                {
                    case global::USBSensor.SensorModel.NI_USB_5680:
                        powerMeter = new USBPowerSensor_NI_USB_5680();
                        break;
                    case global::USBSensor.SensorModel.NI_USB_5681:
                        powerMeter = new USBPowerSensor_NI_USB_5681();
                        break;
                    case global::USBSensor.SensorModel.MA24106A:
                        powerMeter = new USBPowerSensor_MA24106A();
                        break;
                    case global::USBSensor.SensorModel.MA24108A:
                        powerMeter = new USBPowerSensor_MA24108A();
                        break;
                    case global::USBSensor.SensorModel.MA24118A:
                        powerMeter = new USBPowerSensor_MA24118A();
                        break;
                    case global::USBSensor.SensorModel.MA24126A:
                        powerMeter = new USBPowerSensor_MA24126A();
                        break;
                    default:
                        status = STATUS.Fail;
                        break;
                }
            }
            catch (Exception)
            {
                status = STATUS.Fail;
                throw;
            }
            return status;
        }

        /// <summary>
        /// Forces the list of available sensors to be refreshed
        /// </summary>
        /// <returns></returns>
        public override STATUS RefreshSensorList()
        {
            STATUS status = STATUS.Successful;
            try
            {
                // Runs a full scan synchronously on the caller's thread; Arrived does not use the
                // null event args.
                Arrived(this, null);
            }
            catch (Exception)
            {
                status = STATUS.Fail;
                throw;
            }
            return status;
        }

        public override STATUS EnableSensorAutoDetection()
        {
            STATUS status = STATUS.Successful;
            try
            {
                // The watcher is created and subscribed only once; later calls only restart it.
                if (_watcher == null)
                {
                    // The WQL query polls every second for newly created Win32_SerialPort
                    // instances, so a plugged-in sensor triggers Arrived on a WMI thread.
                    _watcher = new ManagementEventWatcher(
                        new WqlEventQuery("SELECT * FROM __InstanceCreationEvent WITHIN 1 WHERE TargetInstance ISA 'Win32_SerialPort'"));
                    _watcher.EventArrived += (s, args) => Arrived(s, args);
                }
                _watcher.Start();
                _autoDetectionEnabled = true;
            }
            catch
            {
                status = STATUS.Fail;
                throw;
            }

            return status;
        }

        public override STATUS DisableSensorAutoDetection()
        {
            STATUS status = STATUS.Successful;
            try
            {
                // The flag is cleared before the watcher stops, so a scan finishing in Arrived
                // does not start the watcher again.
                _autoDetectionEnabled = false;
                _watcher.Stop();
            }
            catch
            {
                status = STATUS.Fail;
                throw;
            }
            return status;
        }

        /// <summary>
        /// Performs one scan: it collects the candidate ports, then probes them and raises the
        /// event for each one.
        /// </summary>
        private STATUS Arrived(object sender, EventArrivedEventArgs e)
        {
            STATUS status = STATUS.Successful;
            try
            {
                List<String> ports = new List<string>();
                // Stopping the watcher keeps new port-creation events from starting a second scan
                // while this one has ports open.
                if (_watcher != null)
                    _watcher.Stop();
                Thread.Sleep(100); // This is needed or the configuration doesn't correctly detect the presence of the sensor.

                FindSensors(ref ports);
                DetectAvailableSensors(ports);
                ports.Clear();
                ports = null;
            }
            catch
            {
                status = STATUS.Fail;
                throw;
            }
            finally
            {
                // Runs even when the scan throws, so the watcher resumes after a failure as long
                // as auto detection is enabled.
                if (_autoDetectionEnabled)
                    _watcher.Start();
            }
            return status;
        }

        /// <summary>
        /// Probes each port with a serial handshake and raises UpdateSensorListEvent with the
        /// identified model, the third comma-separated field of the IDN? reply and the port name. A
        /// failure on any port stops the remaining ports and is rethrown as a VNASystemException
        /// that carries the original exception text.
        /// </summary>
        public override STATUS DetectAvailableSensors(List<string> ports)
        {
            STATUS status = STATUS.Successful;
            global::USBSensor.SensorModel sensorModel = global::USBSensor.SensorModel.UnAssigned;
            SerialPort serialPort = new SerialPort();
            ArrayList addThesePorts = new ArrayList();
            _detectedList = new ArrayList();

            Thread.Sleep(10); // Need this to avoid intermittent detection problems.

            // Only work with the ports that haven't already been checked.
            foreach (String port in ports)
                if (!_detectedList.Contains((Object)port))
                    addThesePorts.Add(port);

            // Gather the information from each port.
            foreach (String port in addThesePorts)
            {
                try
                {
                    using (serialPort = new SerialPort())
                    {
                        serialPort.PortName = port;
                        // ReadLine waits at most one second; a sensor that never answers IDN?
                        // raises a TimeoutException, and the catch below turns that into the end
                        // of the whole scan.
                        serialPort.ReadTimeout = 1000;
                        try
                        {
                            // If the first Open fails, the port is closed and opened once more; a
                            // second failure goes to the outer catch.
                            serialPort.Open();
                        }
                        catch
                        {
                            serialPort.Close();
                            serialPort.Open();
                        }

                        Thread.Sleep(25);
                        // Handshake: up to NUM_TRIES times, the output buffer is cleared, START is
                        // sent, and after 25 ms a line is read if any bytes have arrived. The loop
                        // ends early on an exact "OK" reply.
                        for (Int32 i = 0; i < NUM_TRIES; i++)
                        {
                            serialPort.DiscardOutBuffer();
                            serialPort.WriteLine("START");
                            Thread.Sleep(25);
                            if (serialPort.BytesToRead != 0)
                            {
                                String s = serialPort.ReadLine();
                                if (s == "OK")
                                    break;
                            }
                        }
                        serialPort.WriteLine("IDN?");
                        String input = serialPort.ReadLine();
                        // The reply is split on commas: fields[1] selects the model and fields[2]
                        // goes to the event. A reply with fewer than three fields throws
                        // IndexOutOfRangeException. For example, "A,MA24108A,123" gives MA24108A
                        // and "123".
                        String[] fields = input.Split(',');
                        // The port is told to STOP and is closed before the model is decoded, so
                        // it is already free when the event handlers run.
                        serialPort.WriteLine("STOP");
                        Thread.Sleep(2);
                        if (serialPort.IsOpen)
                            serialPort.Close();

                        switch (fields[1])
                        {
                            case "NI USB-5680":
                                sensorModel = global::USBSensor.SensorModel.NI_USB_5680;
                                break;
                            case "NI USB-5681":
                                sensorModel = global::USBSensor.SensorModel.NI_USB_5681;
                                break;
                            case "MA24106A":
                                sensorModel = global::USBSensor.SensorModel.MA24106A;
                                break;
                            case "MA24108A":
                                sensorModel = global::USBSensor.SensorModel.MA24108A;
                                break;
                            case "MA24118A":
                                sensorModel = global::USBSensor.SensorModel.MA24118A;
                                break;
                            case "MA24126A":
                                sensorModel = global::USBSensor.SensorModel.MA24126A;
                                break;
                            default:
                                break;
                        }

                        // Handlers run synchronously here, before the port is recorded in
                        // _detectedList.
                        eb(sensorModel, fields[2], port);
                        _detectedList.Add(port);
                    }
                }
                catch (Exception ex)
                {
                    status = STATUS.Fail;
                    addThesePorts.Clear();
                    addThesePorts = null;
                    throw new VNASystemException(ExceptionEnum.VNAPotentialSystemErrorEventLog, ex.ToString(), "Not Available.");

                }
            }

            if (addThesePorts != null)
            {
                addThesePorts.Clear();
                addThesePorts = null;
            }
            return status;
        }

        /// <summary>
        /// Appends to sensors the DeviceID (the port name) of every Win32_SerialPort whose
        /// PNPDeviceID contains a vendor ID and a product ID from _sensorPID. The list is not
        /// cleared first, so the caller passes a fresh one, as Arrived does.
        /// </summary>
        public override STATUS FindSensors(ref List<String> sensors)
        {
            STATUS status = STATUS.Successful;
            // Use a ManagementClass to search for the specified device type that's currently connected.
            ManagementClass mClass;
            ManagementObjectCollection Coll;
            EnumerationOptions EOptions;
            try
            {
                // Using this seems to get rid of a lot of false positives.
                EOptions = new EnumerationOptions();
                EOptions.ReturnImmediately = false;
                EOptions.Rewindable = true;
                EOptions.Timeout = new TimeSpan(0, 0, 10); ;
                EOptions.EnumerateDeep = true;

                IPowerMeterControl pmS125A = null;
                IPowerMeterControl pmS126B = null;

                mClass = new ManagementClass("Win32_SerialPort");
                Coll = mClass.GetInstances();
                foreach (ManagementObject mObject in Coll)
                {
                    String deviceID = mObject["PNPDeviceID"].ToString();
                    // Retrieve the VIDs for the available sensors.
                    GetPowerMeter(global::USBSensor.SensorModel.MA24118A, ref pmS125A);
                    GetPowerMeter(global::USBSensor.SensorModel.NI_USB_5681, ref pmS126B);
                    // The vendor IDs come from the SensorVID of an MA24118A object and an
                    // NI_USB_5681 object. IndexOf must return more than 0, so an ID found at the
                    // very start of the string does not count.
                    if (deviceID.IndexOf(pmS125A.SensorVID) > 0 || deviceID.IndexOf(pmS126B.SensorVID) > 0)
                    {
                        foreach (String s in _sensorPID)
                        {
                            // Each product ID found in the device ID adds the port name once.
                            if (deviceID.IndexOf(s) > 0)
                            {
                                String portName = mObject["DeviceID"].ToString();
                                sensors.Add(portName);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                status = STATUS.Fail;
                throw;
            }

            mClass = null;
            Coll = null;
            EOptions = null;
            GC.Collect();
            return status;
        }

        /// <summary>
        /// Resets all class collections containing the attached power sensors. Should be used when a USB power
        /// sensor has been removed.
        /// </summary>
        public override STATUS ResetSensorCollections()
        {
            STATUS status = STATUS.Successful;
            try
            {
                // Clears only PowerSensors; _detectedList is left as it is.
                PowerSensors.Clear();
            }
            catch (Exception)
            {
                status = STATUS.Fail;
                throw;
            }
            return status;
        }
    }
}
