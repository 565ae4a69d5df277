/*
 * Calibration kit contract that pairs a male and a female reference model under one connector id,
 * with a factory-coefficient restore and a settable flag.
 */
using CenterSpace.NMath.Core;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface IBroadbandCalCoaxRefModelKit : ICalKit
    {
        CalKitConst.BroadbandCalConnectorId KitId { get; }
        IBroadbandCalRefModel MaleModel { get; }
        IBroadbandCalRefModel FemaleModel { get; }
        void RestoreFactoryCoef();
        bool IsLstCalKit { get; set; }
    }
}
