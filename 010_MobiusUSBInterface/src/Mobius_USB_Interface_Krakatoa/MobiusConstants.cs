using System;

namespace Mobius_USB_Interface_Krakatoa
{
    [Serializable]
    internal class MobiusConstants
    {
        /// <summary>
        /// These codes start at 1, and medium is 3, so they are not ordered by power.
        /// </summary>
        public const UInt32 OUTPUT_POWER_HIGH = 1;
        public const UInt32 OUTPUT_POWER_LOW = 2;
        public const UInt32 OUTPUT_POWER_MEDIUM = 3;

        public const UInt32 NORMAL_GAIN_SETTING = 0; // normal gain setting
        public const UInt32 SENSITIVE_GAIN_SETTING = 1; // High Sensitivity Gain Register Setting(20dB boost)

        public const UInt32 CAL_MODE_NONE = 0; // Measurement Type Normal
        public const UInt32 CAL_MODE_NORMAL = 1; // Measurement Type Normal
        public const UInt32 CAL_MODE_SENSITIVE = 2; // Measurement Type High Sensitivity
        public const UInt32 CAL_MODE_QDATA = 3; // Measurement Type. Qdata

         // Normal operation value
        public const double K_FACTOR_DEFAULT_REAL = 0.31622766;
        public const double K_FACTOR_DEFAULT_IMAG = 0; // normal

        public const UInt32 IF_GAIN_0dB_SETTING = 0; 
        /// <summary>
        /// The gain steps go up in multiples of 16, so the setting sits above the low four bits of
        /// its register.
        /// </summary>
        public const UInt32 IF_GAIN_10dB_SETTING = 16;  
        public const UInt32 IF_GAIN_20dB_SETTING = 32; 
        public const UInt32 IF_GAIN_30dB_SETTING = 48; 

    }
}
