using System;

using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The sweep limits of the modular broadband receiver configurations (ModularSetup), and the
    /// digital output lines of a modular mm-wave band as the DSP's band takes them.
    /// </summary>
    internal static partial class HelperFunctions
    {
        /// <summary>
        /// The top of a modular broadband band: the 110, 200, 220 and 330 bands end at the frequency
        /// they are named for; the option 080 and 086 modules end at 110 GHz (option 086 keeps the
        /// broadband bands to 80-110 GHz) and the option 084 module, the configuration used when no
        /// broadband option is installed, at 125 GHz. A band without a fixed top gives the control
        /// card's high source frequency. The configuration is left as it is.
        /// </summary>
        internal static double GetModularBandHighFreq(MTEnum.ModularBand band, ref MTEnum.ModularRcvrConfig cnfg)
        {
            switch (band)
            {
                case MTEnum.ModularBand.Broadband080:
                case MTEnum.ModularBand.Broadband086:
                case MTEnum.ModularBand.Broadband110:
                    return 110e9;
                case MTEnum.ModularBand.Broadband084:
                    return 125e9;
                case MTEnum.ModularBand.Broadband200:
                    return 200e9;
                case MTEnum.ModularBand.Broadband220:
                    return 220e9;
                case MTEnum.ModularBand.Broadband330:
                    return 330e9;
                default:
                    return ((SystemConfiguration)SystemControl.Instance.Configuration).GetHighSrcFreq();
            }
        }

        /// <summary>
        /// The bottom of a modular broadband band: the broadband modules sweep down to the control
        /// card's low source frequency (the frequency ModularSetup resets the start to).
        /// </summary>
        internal static double GetModularBandLowFreq(MTEnum.ModularBand band)
        {
            return ((SystemConfiguration)SystemControl.Instance.Configuration).GetLowSrcFreq();
        }

        /// <summary>
        /// The bottom of a modular broadband band with the control card's fudge (the low source
        /// frequency the card reaches below its specified one). The configuration is left as it is.
        /// </summary>
        internal static double GetModularBandLowFreqFudge(MTEnum.ModularBand band, ref MTEnum.ModularRcvrConfig cnfg)
        {
            return ((SystemConfiguration)SystemControl.Instance.Configuration).GetLowSrcFreqFudge();
        }

        /// <summary>
        /// Packs a band's five digital output lines into the band's control bits for the DSP: bit 0
        /// L_Fsx, bit 1 L_Fsy, bit 2 L_Mm, bit 3 L_Modular, bit 4 L_IFAlc, each set when the line is
        /// High. No output bits (no module control) leaves the band's bits at 0.
        /// </summary>
        internal static void UpdateDigOutControlBits(ref RalleRa.DspConst.DSP_MSBAND band, IDigitalOutputBits bits)
        {
            uint ctrl = 0;
            if (bits != null)
            {
                if (bits.L_Fsx == MTEnum.DigitalOutputBitStateEnum.High) ctrl |= 0x01;
                if (bits.L_Fsy == MTEnum.DigitalOutputBitStateEnum.High) ctrl |= 0x02;
                if (bits.L_Mm == MTEnum.DigitalOutputBitStateEnum.High) ctrl |= 0x04;
                if (bits.L_Modular == MTEnum.DigitalOutputBitStateEnum.High) ctrl |= 0x08;
                if (bits.L_IFAlc == MTEnum.DigitalOutputBitStateEnum.High) ctrl |= 0x10;
            }
            band.DigOutControlBits = ctrl;
        }
    }
}
