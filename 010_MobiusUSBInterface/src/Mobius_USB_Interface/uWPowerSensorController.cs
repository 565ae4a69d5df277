namespace Mobius_USB_Interface
{
    #region Using directives

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Management;
    using System.Runtime.CompilerServices;
    using AC_MiddleTierPublic;
    using HighFrequencyBBUSBSensor;

    #endregion

    internal class uWPowerSensorController : PowerSensorControllerBase
    {
        //Match with DecoderNG version with uW sensor
        private const int NUM_TRIES = 3;
        /// <summary>
        /// Milliseconds allowed for the driver to open a sensor.
        /// </summary>
        private const int TIMEOUT = 30000;
        public override event SensorDelegateDeclarations.UpdateSensorListDelegate UpdateSensorListEvent;

        private BBSensorUsbDriver _driver;

        /// <summary>
        /// Maps each detected model to its driver device name; only one device per model can be
        /// held.
        /// </summary>
        private IDictionary<global::USBSensor.SensorModel, string> _deviceIdColl = new Dictionary<global::USBSensor.SensorModel, string>();


        public uWPowerSensorController()
        {
        }

        /// <summary>
        /// Parameters held in a sensor identification
        /// </summary>
        public enum Sensorparameters
        {
            /// <summary>
            /// Values match the field positions in the comma-separated IDN reply, except Port,
            /// which is fixed.
            /// </summary>
            Model = 0,
            SerialNumber = 1,
            Port = 2,
            FWRev = 3,
            Unassigned
        };


        #region IPowerSensorController Interface Implementation

        #region Method - Public

        #region GetPowerMeter

        /// <summary>
        /// Method use to get the power meter control instance by giving the model of the sensor
        /// </summary>
        /// <param name="enumSensorModel">Model of the sensor</param>
        /// <param name="powerMeter">Power meter control of the given model</param>
        /// <returns>Status of the method calling</returns>

        public override STATUS GetPowerMeter(global::USBSensor.SensorModel enumSensorModel, ref IPowerMeterControl powerMeter)
        {
            STATUS status = STATUS.Successful;
            powerMeter = null;

            // For a known model that was not detected, powerMeter stays null but status is still
            // Successful; only unknown models fail.
            switch (enumSensorModel)
            {
                case global::USBSensor.SensorModel.MA24330A:
                    if (_deviceIdColl.ContainsKey(global::USBSensor.SensorModel.MA24330A))
                    {
                        powerMeter = new HighFrequencyPowerSensor_MA24330A(_deviceIdColl[global::USBSensor.SensorModel.MA24330A]);
                    }
                    break;

                case global::USBSensor.SensorModel.MA24340A:
                    if (_deviceIdColl.ContainsKey(global::USBSensor.SensorModel.MA24340A))
                    {
                        powerMeter = new HighFrequencyPowerSensor_MA24340A(_deviceIdColl[global::USBSensor.SensorModel.MA24340A]);
                    }
                    break;

                case global::USBSensor.SensorModel.MA24350A:
                    if (_deviceIdColl.ContainsKey(global::USBSensor.SensorModel.MA24350A))
                    {
                        powerMeter = new HighFrequencyPowerSensor_MA24350A(_deviceIdColl[global::USBSensor.SensorModel.MA24350A]);
                    }
                    break;
                default:
                    status = STATUS.Fail;
                    break;
            }
            return status;
        }

        #endregion

        #region RefreshSensorList

        /// <summary>
        /// Method used to refresh the list
        /// </summary>
        /// <returns>Status for the method call success</returns>

        public override STATUS RefreshSensorList()
        {
            STATUS status = STATUS.Successful;

            try
            {
                // Runs the same discovery as a device arrival event, with null event arguments.
                Arrived(this, null);
            }
            catch (Exception)
            {
                status = STATUS.Fail;
            }
            return status;
        }

        #endregion

        #endregion

        #region Method - Private

        #region Method - Event Handlers for auto detection

        #region Method - Arrived

        /// <summary>
        /// Method called when a device is inserted
        /// </summary>
        /// <param name="sender">Object who trigger the event</param>
        /// <param name="e">Event argument when event is triggered</param>
        /// <returns>Status of the method call</returns>
        private STATUS Arrived(object sender, EventArrivedEventArgs e)
        {
            STATUS status = STATUS.Successful;

            try
            {
                List<string> lstDevices = new List<string>();

                // get the list of power meters connected to the PC.
                FindSensors(ref lstDevices);
                DetectAvailableSensors(lstDevices);
                lstDevices.Clear();
                lstDevices = null;
            }
            catch
            {
                status = STATUS.Fail;
            }

            return status;
        }

        #endregion

        #endregion

        #region GetSensorParameter
        /// <summary>
        /// Method used to get the seperated model, port etc. from an array of strings
        /// </summary>
        /// <param name="idn">Power Meter Identification</param>
        /// <param name="param">The parameter need to obtain where,
        /// 0 - Model, 1- SerialNumber, 2- port, 3- FirmwareVersion</param>
        /// <returns>The value of the parameter requested</returns>
        private string GetSensorParameter(string[] idn, Sensorparameters param)
        {
            string value = "Error";
            string tempValue = string.Empty;
            try
            {
                switch (param)
                {
                    case Sensorparameters.Model:
                        // Model, serial and firmware are fields 1, 2 and 3 of the split IDN reply;
                        // a shorter reply throws IndexOutOfRangeException to the caller.
                        tempValue = idn[1];
                        break;

                    case Sensorparameters.SerialNumber:
                        tempValue = idn[2];
                        break;

                    case Sensorparameters.Port:
                        tempValue = "USB";
                        break;

                    case Sensorparameters.FWRev:
                        tempValue = idn[3];
                        break;

                    default:
                        tempValue = value;
                        break;
                }
            }
            catch (Exception)
            {
                throw;
            }
            return tempValue;
        }
        #endregion

        #region DetectAvailableSensors

        /// <summary>
        /// Method used to detect available sensors and to notify so that an interested
        /// consumer could obtain this event and act on it
        /// </summary>
        /// <param name="devices">List of devices</param>
        /// <returns>Status of the method call</returns>

        /// SensorModel,      SerialNumber,     Port

        public override STATUS DetectAvailableSensors(List<string> devices)
        {
            STATUS status = STATUS.Successful;

            global::USBSensor.SensorModel sensorModel = global::USBSensor.SensorModel.UnAssigned;
            // The detected list is rebuilt on each scan.
            _detectedList = new ArrayList();
            string idn;
            string port = "USB";
            try
            {
                foreach (string device in devices)
                {
                    if (_driver.Open(device, TIMEOUT))
                    {
                        _driver.WriteLine(@"IDN?");
                        idn = _driver.ReadLine();
                        string[] str = idn.Split(',');
                        string model = GetSensorParameter(str, Sensorparameters.Model);
                        string serial = GetSensorParameter(str, Sensorparameters.SerialNumber);

                        // A device reporting an unrecognized model is closed and skipped.
                        switch (model)
                        {
                            case "MA24330A":
                                sensorModel = global::USBSensor.SensorModel.MA24330A;
                                break;
                            case "MA24340A":
                                sensorModel = global::USBSensor.SensorModel.MA24340A;
                                break;
                            case "MA24350A":
                                sensorModel = global::USBSensor.SensorModel.MA24350A;
                                break;
                            default:
                                _driver.Close();
                                continue;
                        }
                        // Add throws if the model is already present, for example a second sensor
                        // of the same model or a rescan without ResetSensorCollections; the catch
                        // below then ends the scan.
                        _deviceIdColl.Add(sensorModel, device);
                        // Throws if no handler is subscribed; the exception is swallowed and the
                        // remaining devices are skipped.
                        UpdateSensorListEvent(sensorModel, serial, port);
                        _driver.Close();
                    }
                }
            }

            catch (Exception)
            {
                status = STATUS.Fail;
            }
            return status;
        }

        #endregion

        #region FindSensors

        /// <summary>
        /// Method used to retrieve sensors connected to the PC
        /// </summary>
        /// <param name="sensors">The list of device names that can be used to fetch details from the IdQuery
        /// for each sensors seperately</param>
        /// <returns>Status of the method call</returns>

        public override STATUS FindSensors(ref List<string> sensors)
        {
            STATUS status = STATUS.Successful;

            try
            {
                // The driver is created once and reused by later scans and by
                // DetectAvailableSensors.
                if (_driver == null)
                    _driver = new BBSensorUsbDriver(NUM_TRIES);

                _driver.Find(ref sensors);
            }
            catch (Exception)
            {
                status = STATUS.Fail;
                throw;
            }

            return status;
        }
        #endregion

        #region ResetSensorCollections

        /// <summary>
        /// Method used to reset sensors collection
        /// </summary>
        /// <returns>Status of the method call</returns>

        public override STATUS ResetSensorCollections()
        {
            STATUS status = STATUS.Successful;

            try
            {
                PowerSensors.Clear();
                // Must be cleared before rescanning, because DetectAvailableSensors adds each
                // model with Add, which rejects duplicates.
                _deviceIdColl.Clear();
            }
            catch (Exception)
            {
                status = STATUS.Fail;
                throw;
            }
            return status;
        }

        #endregion

        #endregion

        #endregion

        #region Events

        #endregion

    }

}
