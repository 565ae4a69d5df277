/*
 * Defines byte-sized status codes with Unassigned fixed at 31, the sensor models, and the range
 * categories. Model values come from their position, so reordering the list changes their numbers.
 */
namespace USBSensor
{
    public enum STATUS : byte
    {
        Successful,
        Fail, //Unsuccessful
        Unassigned = 31,
    }
    public enum SensorModel
    {
        MA24106A,
        NI_USB_5680,
        MA24118A,
        NI_USB_5681,
        MA24108A,
        MA24126A,
        MA24330A,
        MA24340A,
        MA24350A,
        MA24507A,
        MA24208A,
        MA24218A,
        MA24510A,
        UnAssigned
    }

    public enum SensorRange
    {
        RF,
        uW,
        mm,
        Unassigned
    }
}
