using BrireZo;
using AC_MiddleTierPublic;
using System.IO.Ports;


namespace Mobius_USB_Interface
{
    #region Types

    #endregion

    /// <summary>
    /// This class abstracts GPIB power meters and USB power sensors (used for calibration)
    /// </summary>    
    class GPIBPowerSensorController
    {
        #region Types and Events

        /// <summary>
        /// Callback signature that carries one detected sensor's model, serial number and COM port.
        /// </summary>
        public delegate void UpdateSensorListDelegate(global::USBSensor.SensorModel modelNo, string serialNo, string comPort);

        #endregion

        #region Member fields

        #region easier to make these fields public for now...

        public GPIBPowerMeterPowerSensorModel m_PMPowerSensor;

        #endregion

        #endregion
        /// <summary>
        /// Always creates the single GPIB model instance, so GetPowerMeter never returns null from
        /// this constructor.
        /// </summary>
        public GPIBPowerSensorController()
        {
            this.m_PMPowerSensor = new GPIBPowerMeterPowerSensorModel();
        }

        /// <summary>
        /// Return either the GPIB controlled power meter or the native interfaced power meter
        /// that was detected. Either of these can be used during power calibration.
        /// 
        /// If both are found; logic on the GPIB controlled power meter will take precedence.
        /// </summary>
        /// <returns></returns>
        public IPowerMeterControl GetPowerMeter()
        {
            return this.m_PMPowerSensor as IPowerMeterControl;
        }
    }
}
