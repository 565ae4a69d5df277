using AC_MiddleTierPublic;
using RalleRa;

namespace AC_MiddleTier.Impl.ActionClass
{
    /// <summary>
    /// The per-model system action (Vesuvius, KittyHawk, ONEPort SystemActionClass) that
    /// SystemAction hands the system-level actions and hardware calibrations to.
    /// </summary>
    internal interface IISystemActionClass
    {
        void PerformPowerUpSelfTest(ref ActionBitField localAction);
        void PerformActionInitializationPhase(ref ActionBitField localAction);
        void PerformAction(ref ActionBitField localAction);
        void HandleActionStartFlatnessCal(ref DspConst.START_FUNCTION function, ref DspConst.TIME_STAMP_STRUCT dspTimeStamp);
        void HandleActionStartLinearCal(ref DspConst.START_FUNCTION function, ref DspConst.TIME_STAMP_STRUCT dspTimeStamp);
        void HandleActionStartAlcCal(ref DspConst.START_FUNCTION function, ref MTEnum.HardwareCalEnum hwdWareCalType);
        void HandleActionStartLoCal(ref DspConst.START_FUNCTION function, ref MTEnum.HardwareCalEnum hwdWareCalType);
        void HandleActionStartTrigIFCal(ref DspConst.START_FUNCTION function, ref DspConst.TIME_STAMP_STRUCT dspTimeStamp);
        void HandleActionStartPowerUpSelfTest(ref AC_IntCommonInterfaces.IDspChannel dspChannel, ref DspConst.TIME_STAMP_STRUCT dspTimeStamp);
        void ClearDataBuffers();
    }

    /// <summary>
    /// The per-model Transmission/Reflection action worker that the application action class
    /// runs.
    /// </summary>
    internal interface IITransmissionReflectionActionClass
    {
        void Execute();
        void handleSendPowerSlopeListActionWorker(ref bool SendStart, ref PortPower temp);
        void setApplicationNumPoints();
    }
}
