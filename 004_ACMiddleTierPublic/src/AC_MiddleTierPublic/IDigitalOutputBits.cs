/*
 * Exposes five named digital output bits, each read and written on its own as a state enumeration
 * value.
 */
namespace AC_MiddleTierPublic
{
    public interface IDigitalOutputBits
    {
        MTEnum.DigitalOutputBitStateEnum L_Fsx { get; set; }

        MTEnum.DigitalOutputBitStateEnum L_Fsy { get; set; }

        MTEnum.DigitalOutputBitStateEnum L_Mm { get; set; }

        MTEnum.DigitalOutputBitStateEnum L_Modular { get; set; }

        MTEnum.DigitalOutputBitStateEnum L_IFAlc { get; set; }

    }
}
