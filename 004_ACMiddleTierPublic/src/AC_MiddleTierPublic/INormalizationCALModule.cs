/*
 * Declares the normalization cal module: selected receiver type and ports with change events,
 * per-port coefficients, and methods to perform, apply, abort, save and load a cal. Completion is
 * signalled through an AutoResetEvent and CompleteNeededMeasurementEvent, and the module can be
 * initialized from another instance.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using CenterSpace.NMath.Core;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic
{
    public interface INormalizationCALModule
    {
        IIMDViewData DUTGain { get; }

        event EventHandler<ThreeParamEventArgs<MTEnum.MeasChannelEnum>> ReceiverTypeChangedEvent;
        event EventHandler<ThreeParamEventArgs<MTEnum.PortNumberEnum>> ReceiverPortChangedEvent;
        event EventHandler<ThreeParamEventArgs<MTEnum.PortNumberEnum>> DrivingPortChangedEvent;
        event EventHandler<ThreeParamEventArgs<bool>> NormalizationCALAppliedChangeEvent;
        event EventHandler<ThreeParamEventArgs<bool>> NormalizationCALExistChangeEvent;
        event EventHandler CompleteNeededMeasurementEvent;

        MTEnum.MeasChannelEnum ReceiverTypeSelected { get; set; }
        MTEnum.IMDViewNormalizationDrivingPort DrivingPortNum { get; }
        MTEnum.PortNumberEnum DrivingPortSelected { get; set; }
        MTEnum.PortNumberEnum ReceiverPortSelected { get; set; }
        IRcvrCalPortCollection RcvrCalCoeffPorts { get; }

        /// <summary>
        /// Perform takes a receiver type and a receiver port. Apply additionally takes a source
        /// port, so applying needs the driving port as well.
        /// </summary>
        void PerformNormalizationCAL(MTEnum.MeasChannelEnum rvrType, MTEnum.PortNumberEnum rcvrPort);
        void ApplyNormalizationCAL(MTEnum.MeasChannelEnum rvrType, MTEnum.PortNumberEnum rcvrPort, MTEnum.PortNumberEnum srcPort);
        void ResetDUTGain();
        void AbortCal();
        bool InNormalizationCALState { get;}

        /// <summary>
        /// As with any AutoResetEvent, each Set releases one waiter and then resets the event.
        /// </summary>
        AutoResetEvent CalCompleteAutoEvent { get; }
        bool SaveCal(string pathName);
        bool LoadCal(string pathName);
        List<double> RcvrFreqList { get; }
       
        bool NormalizationCALApplied { get; set; }
        /// <summary>
        /// CalExist and NormalizationCALApplied are settable here, and each has a
        /// ThreeParamEventArgs&lt;bool&gt; change event.
        /// </summary>
        bool CalExist { get; set; }
        void SetDrivingPortbyIMDSrc();
        /// <summary>
        /// Takes another INormalizationCALModule as its source.
        /// </summary>
        void InitializeFromClone(INormalizationCALModule clone);
    }
}
