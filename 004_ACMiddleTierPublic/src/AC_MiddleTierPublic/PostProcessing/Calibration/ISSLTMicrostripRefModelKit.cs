/*
 * Microstrip SSLT kit holding one SSLT reference model.
 */
namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ISSLTMicrostripRefModelKit : ICalKit
    {
        CalKitConst.SSLTConnectorId KitId { get; }
        ISSLTRefModel Model { get; }

    }
}
