/*
 * Handles a second family of USB sensors through GSSensorUsbDriver and reuses the refresh path of
 * uWPowerSensorController. Its inherited RefreshSensorList calls FindSensors and
 * DetectAvailableSensors virtually, so the overrides here run instead of the base ones. Detected
 * devices are stored per model in _deviceIdColl, and GetPowerMeter later builds a meter from the
 * stored device ID.
 */
using AC_MiddleTierPublic.VNAException;
using System;
using System.Collections;
using System.Collections.Generic;

namespace USBSensor
{
    internal class mmPowerSensorController : uWPowerSensorController
    {
        private const int TIMEOUT = 10000;

        /// <summary>
        /// Created by FindSensors; DetectAvailableSensors relies on it, so FindSensors must run
        /// first.
        /// </summary>
        private GSSensorUsbDriver _driver;

        /// <summary>
        /// Separate from the base class's private map of the same name; it holds at most one device
        /// per model.
        /// </summary>
        private readonly IDictionary<SensorModel, string> _deviceIdColl =
            new Dictionary<SensorModel, string>();

        public override event SensorDelegateDeclarations.UpdateSensorListDelegate UpdateSensorListEvent;

        public override STATUS GetPowerMeter(SensorModel enumSensorModel, ref AC_MiddleTierPublic.IPowerMeterControl powerMeter)
        {
            STATUS sts = STATUS.Successful;
            powerMeter = null;

            // A listed model that has not been detected returns Successful with powerMeter null;
            // only unlisted models return Fail.
            switch (enumSensorModel)
            {
                case SensorModel.MA24507A:
                    if (_deviceIdColl.ContainsKey(SensorModel.MA24507A))
                    {
                        powerMeter = new HighFrequencyPowerSensor_MA24507A(
                            _deviceIdColl[SensorModel.MA24507A]);
                    }

                    break;
                case SensorModel.MA24510A:
                    if (_deviceIdColl.ContainsKey(SensorModel.MA24510A))
                    {
                        powerMeter = new HighFrequencyPowerSensor_MA24510A(
                            _deviceIdColl[SensorModel.MA24510A]);
                    }

                    break;
                default:
                    sts = STATUS.Fail;
                    break;
            }
            return sts;
        }

        public override STATUS FindSensors(ref List<string> sensors)
        {
            STATUS sts = STATUS.Successful;
            try
            {
                if (_driver == null)
                {
                    _driver = new GSSensorUsbDriver();
                }
                _driver.Find(ref sensors);
            }
            catch (Exception) { sts = STATUS.Fail; throw; }
            return sts;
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
                    // Devices the driver cannot open are skipped without an error.
                    if (_driver.Open(device, TIMEOUT))
                    {
                        _driver.WriteLine("IDN?");
                        findSensorResponse = _driver.ReadLine();
                        string[] idnparams = findSensorResponse.Split(',');
                        switch (idnparams[1])
                        {
                            case "MA24507A":
                                model = SensorModel.MA24507A;
                                break;

                            case "MA24510A":
                                model = SensorModel.MA24510A;
                                break;

                            // Any model string other than the two listed is treated as MA24507A.
                            default:
                                model = SensorModel.MA24507A;
                                break;
                        }
                        // Dictionary.Add throws ArgumentException when the model is already
                        // present, for example for a second sensor of the same model, or for a new
                        // scan without ResetSensorCollections in between.
                        _deviceIdColl.Add(model, device);
                        // Unlike the serial controller, this passes the constant USB as the third
                        // argument rather than a port name.
                        UpdateSensorListEvent(model, idnparams[2], connType);
                        _driver.Close();
                    }
                }
            }
            catch { throw; }
            return sts;
        }

        public override STATUS ResetSensorCollections()
        {
            STATUS sts = STATUS.Successful;
            try
            {
                PowerSensors.Clear();
                // Clearing the device map lets the next DetectAvailableSensors add the same models
                // again.
                _deviceIdColl.Clear();
            }
            catch (Exception) { sts = STATUS.Fail; throw; }
            return sts;
        }
    }
}
