/*
 * Factory RF calibration control: a start call, per-port load, open and short measurements,
 * transmission measurements, and abort and completion calls. CalStarted and CalExist report state,
 * ApplyCal switches use of the result and raises ApplyCalChangedEvent, and CalInfo holds the
 * status record.
 */
using System;

namespace AC_MiddleTierPublic
{
    public interface IFactoryRFCal
    {
        #region public Methods

        /// <summary>
        /// Start the RF Factory Cal
        /// </summary>
        void StartCal();

        /// <summary>
        /// Commands for measuring VNA
        /// </summary>
        void MeasureLoad(MTEnum.PortNumberEnum port);
        void MeasureOpen(MTEnum.PortNumberEnum port);
        void MeasureShort(MTEnum.PortNumberEnum port);
        void MeasureOpenOrShort(MTEnum.PortNumberEnum port, MTEnum.FactoryRFCalResponseType type);
        void MeasureTransmission(MTEnum.TransmissionPort port);
        void AbortCal();
        void SetCalComplete();


        #endregion

        #region public Property

        #region public events
        /// <summary>
        /// All three events carry one value in OneParamEventArg; measurement tables arrive wrapped
        /// in CalMeasurementEventArgs.
        /// </summary>
        event EventHandler<OneParamEventArg <bool>> ApplyCalChangedEvent;
        event EventHandler<OneParamEventArg<CalMeasurementEventArgs>> CalMeasureTableEvent;
        event EventHandler<OneParamEventArg<bool>> CompleteNeededMeasurementEvent;

        #endregion

        /// <summary>
        /// Response models are indexed by PortNumberEnum, while thru models are indexed by
        /// TransmissionPort.
        /// </summary>
        IFactoryRFCalPortCollection ResponsePorts { get; }
        IFactoryRFCalThruModelCollection Thrus { get; }
        bool CalStarted { get; }
        bool CalExist { get; }
        bool ApplyCal { get; set; }
        /// <summary>
        /// These are two-dimensional arrays of NMath natural cubic splines, one for magnitude and
        /// one for phase. Nothing here fixes the size or meaning of either dimension.
        /// </summary>
        CenterSpace.NMath.Core.NaturalCubicSpline[,] FC_SMag { get; }
        CenterSpace.NMath.Core.NaturalCubicSpline[,] FC_SPhase { get; }
        IHardwareCalStatus CalInfo { get; }


        #endregion
    }
}
