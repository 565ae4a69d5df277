/*
 * Defines the common shape of a power sensor controller. Subclasses find candidate ports or
 * devices, ask each one for its identity and report it through UpdateSensorListEvent, build meter
 * objects by model, and clear what they collected. Auto-detection and refresh do nothing by
 * default and return Successful.
 */
using System.Collections;
using System.Collections.Generic;
using System.Management;

namespace USBSensor
{
    public abstract class PowerSensorControllerBase
    {
        protected ArrayList _detectedList;
        protected List<string> _availablePowerSensors;
        protected ManagementEventWatcher _watcher;

        public List<string> PowerSensors
        {
            get
            {
                // The list is created on first read, so PowerSensors never returns null and
                // callers can clear it or add to it without a check.
                if (_availablePowerSensors == null)
                {
                    _availablePowerSensors = new List<string>();
                }
                return _availablePowerSensors;
            }
        }

        public abstract event SensorDelegateDeclarations.UpdateSensorListDelegate UpdateSensorListEvent;
        public abstract STATUS GetPowerMeter(SensorModel enumSensorModel, ref AC_MiddleTierPublic.IPowerMeterControl powerMeter);
        public abstract STATUS FindSensors(ref List<string> sensors);
        public abstract STATUS DetectAvailableSensors(List<string> ports);
        public abstract STATUS ResetSensorCollections();

        public virtual STATUS EnableSensorAutoDetection()
        {
            return STATUS.Successful;
        }

        public virtual STATUS DisableSensorAutoDetection()
        {
            return STATUS.Successful;
        }

        public virtual STATUS RefreshSensorList()
        {
            return STATUS.Successful;
        }
    }
}
