/*
 * Declares the register map that IF digitizer configurator calls take as an argument. MMap lists
 * memory-map entries, and the BoardSetup overloads and section-specific setup methods take a
 * PALEnums.IFDigitizerSection together with setting values. Several setup methods also take a
 * dataImage alongside the new value. IsInBootup is read-write on the mapper itself, so setting it
 * affects every caller sharing the same instance.
 */
using System.Collections.Generic;

using AC_MiddleTierPublic;

namespace PAL
{
    /// <summary>
    /// Contains a list of all possible address and flags.  Downstream class can look it up depending
    /// on the section.
    /// </summary>
    public interface IPALIFDigitizerMapper
    {
        List<PALEnums.IFDigitizerMemoryMap> MMap { get; }
        bool IsInBootup { get; set; }
        /// <summary>
        /// Nine BoardSetup overloads differ only by argument count and type. Where a uint and a
        /// double overload share a shape, a constant integer argument picks uint, so pass a double
        /// such as 1.0 to reach the double form.
        /// </summary>
        void BoardSetup(PALEnums.IFDigitizerSection val, bool setting);
        void BoardSetup(PALEnums.IFDigitizerSection val);
        void BoardSetup(PALEnums.IFDigitizerSection val, uint setting);
        void BoardSetup(PALEnums.IFDigitizerSection val, double setting);
        void BoardSetup(PALEnums.IFDigitizerSection val, uint setting1, uint setting);
        void BoardSetup(PALEnums.IFDigitizerSection val, uint setting1, double setting);
        void BoardSetup(PALEnums.IFDigitizerSection val, uint setting3, uint setting2, uint setting1, double setting);
        void BoardSetup(PALEnums.IFDigitizerSection val, uint setting3, uint setting2, uint setting1, PALEnums.HighLowBand band);
        void BoardSetup(PALEnums.IFDigitizerSection val, uint setting3, uint setting2, uint setting1, uint setting);
        PALEnums.AnalogCfgAddr GetVGAAddr(PALEnums.IFDigitizerSection val);
        void VGASetup(PALEnums.IFDigitizerSection section, uint dataImage, uint gainVal);
        void AAFSetup(PALEnums.IFDigitizerSection section, uint dataImage, uint val);
        /// <summary>
        /// ignoreIOUpdate is a required argument here, with no shorter overload.
        /// </summary>
        void DDSFreqSetup(PALEnums.IFDigitizerSection section, double freq, bool ignoreIOUpdate);
        void Set_adp_reset_bit(PALEnums.IFDigitizerSection Section, bool Assert_SW_Reset, uint DataImage);
        void Set_adp_start_cal(uint Bitflag, uint DataImage);
        void Set_adp_start_pll_reconfig(uint Bitflag, uint DataImage, uint freqSel);
        void Setup_Adc_Ctrl(bool IsPowerDown);
        void Setup_Anlg_Mon(uint DataImage, uint Val, bool AnlgMonEn);
        void Set_Pulse_Spec_Bit(uint bit);
        void SetupPulsePolarity();
        void PAE_A1_Setup(PALEnums.IFDigitizerSection section, uint dataImage, uint val);
        void PAE_A2_Setup(PALEnums.IFDigitizerSection section, uint dataImage, uint val);
        void SynchMode_Setup(PALEnums.IFDigitizerSection section, uint dataImage, uint val);
    }
}
