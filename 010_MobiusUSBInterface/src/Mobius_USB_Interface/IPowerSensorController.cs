namespace Mobius_USB_Interface
{
    #region Using directives

    using System.Collections.Generic;
    using AC_MiddleTierPublic;

    #endregion Using directives

    /// <summary>
    /// Interface used for all power sensor controlling
    /// </summary>
    interface IPowerSensorController
    {
        event SensorDelegateDeclarations.UpdateSensorListDelegate UpdateSensorListEvent;

        STATUS GetPowerMeter(global::USBSensor.SensorModel enumSensorModel, ref IPowerMeterControl powerMeter);

        /// <summary>
        /// The list of device names that can be used to fetch information from IdQuery for each sensors seperately
        /// </summary>  
        STATUS FindSensors(ref List<string> sensors);

        STATUS DetectAvailableSensors(List<string> ports);

        STATUS EnableSensorAutoDetection();

        STATUS DisableSensorAutoDetection();

        STATUS RefreshSensorList();
        
        List<string> PowerSensors
        {
            get;
            set;
        }
    }

}
