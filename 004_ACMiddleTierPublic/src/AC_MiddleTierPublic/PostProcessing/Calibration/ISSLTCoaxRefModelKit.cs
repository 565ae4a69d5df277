/*
 * Coax SSLT kit with male and female reference models and a factory reset.
 */
namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ISSLTCoaxRefModelKit : ICalKit
    {
        CalKitConst.SSLTConnectorId KitId { get;}
        ISSLTRefModel MaleModel { get; }
        ISSLTRefModel FemaleModel { get; }
        void RestoreFactoryCoef();
    }
}
