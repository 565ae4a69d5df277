/*
 * Microstrip SOLX kit holding one reference model.
 */
namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ISOLXMicrostripRefModelKit : ICalKit
    {
        CalKitConst.SOLXConnectorId KitId { get; }
        ISOLXRefModel Model { get; }
    }
}
