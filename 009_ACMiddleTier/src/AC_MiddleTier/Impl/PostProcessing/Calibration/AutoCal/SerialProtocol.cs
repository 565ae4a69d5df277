/*
 * Serial bus choices: SPI as 0, then I2C and JTAG.
 */
namespace AC_MiddleTier.Impl.PostProcessing.Calibration.AutoCal
{
   public enum SerialProtocol
   {
        SPI = 0,
        I2C,
        JTAG,
   }
}
