/*
 * Declares settable controls for an external module (control enable bit, receiver, source,
 * leveling type, delay flag and delay value) and an extended form that adds VCO overrange, common
 * offset and a set of digital output bits.
 */
using AC_MiddleTierPublic;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic
{
    public interface IModularExtModuleCtrl
    {
        bool ExtModularCtrlBitEn { get; set; }
        bool ReceiverOn { get; set; }
        bool SourceOn { get; set; }
        MTEnum.SourceLeveling SourceLevelingType { get; set; }
        bool DelayOn { get; set; }
        float DelayVal { get; set; }
    }
    
    public interface IModularMMExtModuleCtrl : IModularExtModuleCtrl
    {
        double VCOOverrange { get; set; }
        bool CommonOffsetOn { get; set; }
        IDigitalOutputBits DigitalOutputBits { get; }
    }
}
