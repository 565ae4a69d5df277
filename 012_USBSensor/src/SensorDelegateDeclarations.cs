/*
 * Declares a callback type that carries a sensor's model, serial number and port.
 */
namespace USBSensor
{
    public class SensorDelegateDeclarations
    {
        public delegate void UpdateSensorListDelegate(SensorModel modelNo, string serialNo, string comPort);
    }
}
