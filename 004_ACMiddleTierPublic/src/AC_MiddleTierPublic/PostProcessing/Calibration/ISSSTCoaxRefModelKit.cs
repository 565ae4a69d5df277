/*
 * A coax SSST kit with separate male and female reference models, a connector id, an LST flag and
 * a call to restore factory coefficients.
 */
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ISSSTCoaxRefModelKit : ICalKit
    {
        CalKitConst.SSSTConnectorId KitId { get; }
        ISSSTRefModel MaleModel { get; }
        ISSSTRefModel FemaleModel { get; }
        void RestoreFactoryCoef();
        bool IsLstCalKit { get; }
    }
}
