/*
 * Coax SOLX kit with male and female reference models, kit model and serial strings, and a factory
 * reset.
 */
namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ISOLXCoaxRefModelKit : ICalKit
    {
        CalKitConst.SOLXConnectorId KitId { get; }
        ISOLXRefModel MaleModel { get; }
        ISOLXRefModel FemaleModel { get; }

        void RestoreFactoryCoef();
        string CalKitModelNumber { get; }
        string CalKitSerialNumber { get; }
    }
}
