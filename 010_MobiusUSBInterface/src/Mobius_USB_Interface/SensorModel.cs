/*
 * Declares the callback used to report a found sensor by model, serial number and COM port. It
 * also declares an abstract base for controllers that detect USB power sensors and hand out
 * IPowerMeterControl objects for them. Derived controllers must supply detection, lookup by model
 * and collection reset. The list of available sensors is created on first read, so callers never
 * get null from PowerSensors. Auto-detection on/off and refresh default to reporting success
 * without doing anything.
 */
using System.Collections.Generic;
using System.Timers;
using System.Windows.Forms;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;
using System.Management;
using KittyHawkHWLib;


namespace Mobius_USB_Interface
{
    public class SensorDelegateDeclarations
    {
        public delegate void UpdateSensorListDelegate(global::USBSensor.SensorModel modelNo, string serialNo, string comPort);
    }

    /// <summary>
    /// Base class for the controllers that detect and provide power sensors.
    /// </summary>
    public abstract class PowerSensorControllerBase
    {
        protected System.Collections.ArrayList _detectedList;
        protected List<string> _availablePowerSensors;
        protected ManagementEventWatcher _watcher;

        public abstract event SensorDelegateDeclarations.UpdateSensorListDelegate UpdateSensorListEvent;

        /// <summary>
        /// The resulting controller is returned through the ref parameter; STATUS reports the
        /// outcome.
        /// </summary>
        public abstract STATUS GetPowerMeter(global::USBSensor.SensorModel enumSensorModel, ref IPowerMeterControl powerMeter);

        public abstract STATUS FindSensors(ref List<string> sensors);

        public abstract STATUS DetectAvailableSensors(List<string> ports);

        public abstract STATUS ResetSensorCollections();

        /// <summary>
        /// List of the available power sensors.
        /// </summary>
        public List<string> PowerSensors
        {
            get
            {
                // Lazy creation: the first read makes an empty list and later reads return that
                // same list.
                if (_availablePowerSensors == null)
                {
                    _availablePowerSensors = new List<string>();
                }
                return _availablePowerSensors;
            }
        }

        /// <summary>
        /// Default does nothing; controllers that watch for device events override it.
        /// </summary>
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
