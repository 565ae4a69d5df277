namespace Mobius_USB_Interface
{
    /// <summary>
    /// Unit multipliers the calibration files' frequencies (in kHz, MHz, GHz) are scaled to Hz by.
    /// </summary>
    public static class InstrConstants
    {
        public const double KILO = 1.0e3;
        public const double MEGA = 1.0e6;
        public const double GIGA = 1.0e9;
    }
}
