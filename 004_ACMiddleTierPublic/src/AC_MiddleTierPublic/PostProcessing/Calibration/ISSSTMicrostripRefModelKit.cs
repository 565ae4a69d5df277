/*
 * A microstrip SSST kit that holds one reference model, not a male and female pair.
 */
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ISSSTMicrostripRefModelKit:ICalKit
    {
        CalKitConst.SSSTConnectorId KitId { get;  }
        ISSSTRefModel Model { get; }
    }
}
