// Stand-in for the AIOUSB driver library of the USB digital I/O box that drives the handler
// interface (Handler.cs), outside code for a device that no registry serves. Only the calls that
// Handler makes. It answers as the driver does with no device attached: GetDevices reports an
// empty device mask, and every call on a device returns ERROR_DEVICE_NOT_CONNECTED with its
// outputs zeroed, so Handler marks the handler unavailable.
public static class AIOUSB
{
    /// <summary>The Win32 error code the driver returns for a device index with nothing attached.</summary>
    public const uint ERROR_DEVICE_NOT_CONNECTED = 1167;

    public static uint ClearDevices()
    {
        return 0;
    }

    /// <summary>Bit mask of the attached devices: none.</summary>
    public static uint GetDevices()
    {
        return 0;
    }

    public static uint QueryDeviceInfo(uint deviceIndex, out uint vendorId, ref uint productId, out string name, out uint firmwareVersion, out uint numberOfSubDevices)
    {
        vendorId = 0;
        productId = 0;
        name = "";
        firmwareVersion = 0;
        numberOfSubDevices = 0;
        return ERROR_DEVICE_NOT_CONNECTED;
    }

    public static uint DIO_Configure(uint deviceIndex, byte tristate, ref short outMask, byte[] data)
    {
        return ERROR_DEVICE_NOT_CONNECTED;
    }

    public static uint DIO_Configure(uint deviceIndex, byte tristate, byte[] outMask, byte[] data)
    {
        return ERROR_DEVICE_NOT_CONNECTED;
    }

    public static uint DIO_Write1(uint deviceIndex, uint bitIndex, byte data)
    {
        return ERROR_DEVICE_NOT_CONNECTED;
    }

    public static uint DIO_Write8(uint deviceIndex, uint byteIndex, byte data)
    {
        return ERROR_DEVICE_NOT_CONNECTED;
    }

    public static uint DIO_WriteAll(uint deviceIndex, byte[] data)
    {
        return ERROR_DEVICE_NOT_CONNECTED;
    }

    public static uint DIO_Read1(uint deviceIndex, uint bitIndex, out byte data)
    {
        data = 0;
        return ERROR_DEVICE_NOT_CONNECTED;
    }

    public static uint DIO_Read8(uint deviceIndex, uint byteIndex, out byte data)
    {
        data = 0;
        return ERROR_DEVICE_NOT_CONNECTED;
    }

    public static uint DIO_ReadAll(uint deviceIndex, byte[] data)
    {
        return ERROR_DEVICE_NOT_CONNECTED;
    }
}
