/*
 * Discovers sensors attached over USB through BBSensorUsbDriver and keeps one device ID per model
 * so meters can be built later. FindSensors fills a list of device identifiers from the driver.
 * DetectAvailableSensors opens each one, sends IDN?, maps the model field of the comma-separated
 * reply to a SensorModel, records the device and raises UpdateSensorListEvent. RefreshSensorList
 * runs both steps through Arrived, and ResetSensorCollections must clear the map before the same
 * models can be recorded again.
 */
using AC_MiddleTierPublic.VNAException;
using HighFrequencyBBUSBSensor;
using System;
using System.Collections;
using System.Collections.Generic;

namespace USBSensor
{
    internal class uWPowerSensorController : PowerSensorControllerBase
    {
        private const int NUM_TRIES = 3;

        private const int TIMEOUT = 10000;

        /// <summary>
        /// Created lazily by FindSensors and reused by DetectAvailableSensors, which therefore
        /// needs FindSensors to have run first.
        /// </summary>
        private BBSensorUsbDriver _driver;

        /// <summary>
        /// Filled by DetectAvailableSensors, read by GetPowerMeter and emptied by
        /// ResetSensorCollections.
        /// </summary>
        private readonly IDictionary<SensorModel, string> _deviceIdColl =
            new Dictionary<SensorModel, string>();

        public override event SensorDelegateDeclarations.UpdateSensorListDelegate UpdateSensorListEvent;

        public override STATUS GetPowerMeter(SensorModel enumSensorModel, ref AC_MiddleTierPublic.IPowerMeterControl powerMeter)
        {
            STATUS sts = STATUS.Successful;
            powerMeter = null;

            // Returns a meter bound to the stored device ID. A supported model with no detected
            // device gives Successful and a null powerMeter, and any other model gives Fail.
            switch (enumSensorModel)
            {
                case SensorModel.MA24330A:
                    if (_deviceIdColl.ContainsKey(SensorModel.MA24330A))
                    {
                        powerMeter = new HighFrequencyPowerSensor_MA24330A(
                            _deviceIdColl[SensorModel.MA24330A]);
                    }

                    break;
                case SensorModel.MA24340A:
                    if (_deviceIdColl.ContainsKey(SensorModel.MA24340A))
                    {
                        powerMeter = new HighFrequencyPowerSensor_MA24340A(
                            _deviceIdColl[SensorModel.MA24340A]);
                    }

                    break;
                case SensorModel.MA24350A:
                    if (_deviceIdColl.ContainsKey(SensorModel.MA24350A))
                    {
                        powerMeter = new HighFrequencyPowerSensor_MA24350A(
                            _deviceIdColl[SensorModel.MA24350A]);
                    }

                    break;
                case SensorModel.MA24208A:
                    if (_deviceIdColl.ContainsKey(SensorModel.MA24208A))
                    {
                        powerMeter = new HighFrequencyPowerSensor_MA24208A(
                            _deviceIdColl[SensorModel.MA24208A]);
                    }

                    break;
                case SensorModel.MA24218A:
                    if (_deviceIdColl.ContainsKey(SensorModel.MA24218A))
                    {
                        powerMeter = new HighFrequencyPowerSensor_MA24218A(
                            _deviceIdColl[SensorModel.MA24218A]);
                    }

                    break;
                default:
                    sts = STATUS.Fail;
                    break;
            }
            return sts;
        }

        /// <summary>
        /// Unlike the serial controller, this does not rethrow errors, because Arrived already
        /// turns them into Fail.
        /// </summary>
        public override STATUS RefreshSensorList()
        {
            STATUS sts = STATUS.Successful;
            try
            {
                sts = Arrived();
            }
            catch (Exception) { sts = STATUS.Fail; }
            return sts;
        }

        private STATUS Arrived()
        {
            STATUS sts = STATUS.Successful;

            // The statuses of both steps are ignored and only an exception makes the result Fail,
            // so an empty device list still returns Successful.
            try
            {
                List<string> portList = new List<string>();
                FindSensors(ref portList);
                DetectAvailableSensors(portList);
                portList.Clear();
                portList = null;
            }
            catch { sts = STATUS.Fail; }
            return sts;
        }

        /// <summary>
        /// The numeric values are not used as indexes into the reply; GetSensorParameter picks the
        /// field for each name.
        /// </summary>
        public enum Sensorparameters
        {
            Model = 0,

            SerialNumber = 1,
            Port = 2,
            FWRev = 3,
            Unassigned = 4
        }

        /// <summary>
        /// Maps a name to a field of the split IDN? reply: Model is field 1, SerialNumber is field
        /// 2 and FWRev is field 3, Port always gives USB, and Unassigned gives Error. A reply split
        /// into x, MA24330A, 123 and v gives MA24330A and 123, while a reply with too few fields
        /// throws IndexOutOfRangeException.
        /// </summary>
        private string GetSensorParameter(string[] idn, Sensorparameters param)
        {
            string retVal = "Error";
            string sensorDetails = string.Empty;
            try
            {
                switch (param)
                {
                    case Sensorparameters.Model:
                        sensorDetails = idn[1];
                        break;
                    case Sensorparameters.SerialNumber:
                        sensorDetails = idn[2];
                        break;
                    case Sensorparameters.Port:
                        sensorDetails = "USB";
                        break;
                    case Sensorparameters.FWRev:
                        sensorDetails = idn[3];
                        break;
                    default:
                        sensorDetails = retVal;
                        break;
                }
            }
            catch (Exception) { throw; }
            return sensorDetails;
        }

        public override STATUS DetectAvailableSensors(List<string> devices)
        {
            STATUS sts = STATUS.Successful;
            SensorModel model = SensorModel.UnAssigned;
            _detectedList = new ArrayList();
            string findSensorResponse;
            string connType = "USB";
            try
            {
                foreach (string device in devices)
                {
                    // Devices the driver cannot open are passed over without an error.
                    if (_driver.Open(device, TIMEOUT))
                    {
                        _driver.WriteLine("IDN?");
                        // The reply must carry at least three comma-separated fields, because
                        // Model and SerialNumber read indexes 1 and 2.
                        findSensorResponse = _driver.ReadLine();
                        string[] idnparams = findSensorResponse.Split(',');
                        string sensorModel = GetSensorParameter(idnparams,
                                                                Sensorparameters.Model);
                        string sensorSerialNumber = GetSensorParameter(idnparams,
                                                                       Sensorparameters.SerialNumber);
                        // A device reporting an unknown model string is closed and skipped.
                        switch (sensorModel)
                        {
                            case "MA24330A":
                                model = SensorModel.MA24330A;
                                break;

                            case "MA24340A":
                                model = SensorModel.MA24340A;
                                break;

                            case "MA24350A":
                                model = SensorModel.MA24350A;
                                break;

                            case "MA24208A":
                                model = SensorModel.MA24208A;
                                break;

                            case "MA24218A":
                                model = SensorModel.MA24218A;
                                break;

                            default:
                                _driver.Close();
                                continue;
                        }
                        // Add throws ArgumentException if the model is already mapped, for example
                        // for two sensors of the same model or for a second scan without a reset,
                        // and the exception propagates to the caller.
                        _deviceIdColl.Add(model, device);
                        // The event is raised directly, with USB as the connection type, so a
                        // handler must be attached before any sensor is detected.
                        UpdateSensorListEvent(model, sensorSerialNumber, connType);
                        _driver.Close();
                    }
                }
                sts = STATUS.Successful;
            }
            catch { throw; }
            return sts;
        }

        public override STATUS FindSensors(ref List<string> sensors)
        {
            STATUS sts = STATUS.Successful;
            try
            {
                if (_driver == null)
                {
                    _driver = new BBSensorUsbDriver();
                }
                // Exceptions are rethrown here, and Arrived then turns them into a Fail result.
                _driver.Find(ref sensors);
            }
            catch (Exception) { sts = STATUS.Fail; throw; }
            return sts;
        }

        public override STATUS ResetSensorCollections()
        {
            STATUS sts = STATUS.Successful;
            try
            {
                PowerSensors.Clear();
                // Clearing the map lets the next detection record the same models again without a
                // duplicate-key error.
                _deviceIdColl.Clear();
            }
            catch (Exception) { sts = STATUS.Fail; throw; }
            return sts;
        }
    }
}
