/*
 * Keeps reference plane settings for one measurement trace, built on a shared ReferencePlane
 * controller that it reaches through Controller. The trace number is fixed at construction, saved
 * and restored with the base serialized state, and attached to every change notification the base
 * class raises. For a given port, the class supplies the reflection and transmission S-parameters
 * and the receiver waves that belong to that port, and picks which displayed trace best matches a
 * port search. The auto length and auto loss-and-length requests first check the channel mode,
 * then have the controller compute a distance for this trace and store it in Distance.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTierPublic.PostProcessing;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// The base class ReferencePlaneSetup holds the plane values and calls the overridable hooks
    /// below; this subclass only adds the trace binding.
    /// </summary>
    [Serializable]
    internal class ReferenceTrace : ReferencePlaneSetup, IReferenceTrace
    {
        #region Member Variables
        //READ ONLY - parameters specific to trace reference planes.
        TraceEnum traceNum;
        #endregion
        #region Constructor / Destructor
        public ReferenceTrace(TraceEnum tr, ReferencePlane ctrl)
            : base(ctrl)
        {
            this.traceNum = tr;
        }
        #endregion

        #region Serialization Constructors and Overrides
        // Serializes the object.
        protected ReferenceTrace(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {
                // The key must match the one written in GetObjectData. Any exception while reading
                // is caught and ignored, so traceNum keeps its default enum value.
                traceNum = (TraceEnum)info.GetValue("TraceNum", typeof(TraceEnum));
            }
            catch (Exception)
            {
            }
        }

        // Returns a SerializationInfo populated with all of the data
        // needed to serialize the target object.
        public override void GetObjectData(SerializationInfo info,
            StreamingContext context)
        {
            try
            {
                // Base data is written first, then TraceNum under the same key the deserializing
                // constructor reads.
                base.GetObjectData(info, context);
                info.AddValue("TraceNum", this.traceNum);
            }
            catch (Exception)
            {
            }
        }
        #endregion // Serialization Constructors and Overrides

        #region Private Properties
        //Shortcut
        ITrace ActiveTrace
        {
            // Reads through the controller on every access instead of caching the trace, so it
            // follows changes of the active trace.
            get { return Controller.TraceCollection.ActiveTrace; }
        }
        #endregion // Private Properties

        #region protected and Internal methods
        /// <summary>
        /// Gives the port's reflection term as param and a transmission term as the alternate, e.g.
        /// Port3 yields S33 and S43. Any port outside 1 to 4 leaves both ref arguments unchanged.
        /// </summary>
        protected override void GetParamAndAltParam(PortNumberEnum port, ref ResponseEnum param, ref ResponseEnum altParam)
        {
            switch (port)
            {
                case PortNumberEnum.Port1:
                    param = ResponseEnum.S11;
                    altParam = ResponseEnum.S21;
                    break;
                case PortNumberEnum.Port2:
                    param = ResponseEnum.S22;
                    altParam = ResponseEnum.S12;
                    break;
                case PortNumberEnum.Port3:
                    param = ResponseEnum.S33;
                    altParam = ResponseEnum.S43;
                    break;
                case PortNumberEnum.Port4:
                    param = ResponseEnum.S44;
                    altParam = ResponseEnum.S34;
                    break;
            }
        }

        /// <summary>
        /// True only when param is the port's own receiver, as a plain or wave ratio term, e.g.
        /// Port2 with B or BWave. Every other combination, and any port outside 1 to 4, gives
        /// false.
        /// </summary>
        protected override bool IsAnyParam(PortNumberEnum port, ParamDefEnum param)
        {
            bool retVal = false;

            switch (port)
            {
                case PortNumberEnum.Port1:
                    if (param == ParamDefEnum.A || param == ParamDefEnum.AWave)
                    {
                        retVal = true;
                    }
                    break;
                case PortNumberEnum.Port2:
                    if (param == ParamDefEnum.B || param == ParamDefEnum.BWave)
                    {
                        retVal = true;

                    }
                    break;
                case PortNumberEnum.Port3:
                    if (param == ParamDefEnum.C ||
                        param == ParamDefEnum.CWave)
                    {
                        retVal = true;

                    }
                    break;
                case PortNumberEnum.Port4:
                    if (param == ParamDefEnum.D ||
                        param == ParamDefEnum.DWave)
                    {
                        retVal = true;
                    }
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// The result is the active trace unless a better displayed trace is found. An exact match
        /// on paramSearch wins, otherwise the first trace showing altParamSearch is used.
        /// </summary>
        protected override TraceEnum GetAppropTrace(PortNumberEnum portSearch, TraceEnum activeTraceNum, ResponseEnum paramSearch, ResponseEnum altParamSearch)
        {
            TraceEnum retTraceNum = activeTraceNum; //Assume Active
            bool match = false;
            bool altMatch = false;
            TraceEnum altTraceNum = TraceEnum.Trace1;

            IResponse activeTraceResponse = Controller.TraceCollection[activeTraceNum].Response;
            // The active trace is kept if it measures paramSearch itself, or if its numerator or
            // denominator is this port's receiver wave (checked through IsAnyParam).
            if (activeTraceResponse.ParamName == paramSearch) // Search for Cur Meas?
            {
                // Great - serach for this one first.
                match = true;
            }
            else if (IsAnyParam(portSearch, activeTraceResponse.Numerator) ||
                     IsAnyParam(portSearch, activeTraceResponse.Denominator))
            {
                match = true;
            }
            else
            {
                // OK, not in the current trace, need to look at other traces still displayed.
                if (Controller.TraceCollection.NumberOfDisplayTrace > 1)
                {
                    // Get list of displayed traces
                    List<TraceEnum> displayedList =
                        Controller.TraceCollection.GetDisplayTraceList(Controller.TraceCollection.NumberOfDisplayTrace);

                    ResponseEnum paramName;
                    // Scans the displayed traces in list order. Example: searching Port2 (S22,
                    // alternate S12) over displayed Trace3=S12, Trace5=S12, Trace6=S22 returns
                    // Trace6. Without Trace6 it returns Trace3, because later alternate hits are
                    // ignored.
                    foreach (TraceEnum i in displayedList)
                    {
                        // The collection is indexed by the enum cast to int here, while the active
                        // trace lookup above uses the enum directly.
                        paramName = Controller.TraceCollection[(int)i].Response.ParamName;
                        if (paramName == paramSearch)
                        {
                            retTraceNum = i;
                            match = true;
                            break;
                        }
                        else if (paramName == altParamSearch && !altMatch)
                        {
                            // Keep first found - don't replace with subsequent matches.
                            altMatch = true; //alt wins if we don't find a non-alt
                            altTraceNum = i;
                        }
                    }
                    if (!match)
                    {
                        // If found closer location, then set to this one.
                        if (altMatch)
                        {
                            // Reached only when the alternate was seen and no exact match was
                            // found anywhere in the list.
                            retTraceNum = altTraceNum;
                        }
                    }
                }
            }

            // With no match the client gets an error message, but the active trace number is still
            // returned, so the caller continues with it. A single displayed trace that does not
            // match always ends here.
            if (!match && !altMatch)
            {
                //No good traces in this state setup.
                SystemControl.Instance.InformClientOfDisplayMessage(
                    Controller.ChanNum,
                    "Result may be incorrect. Wrong Port.",
                    DisplayInfoType.Error);
            }

            return retTraceNum;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Executes reference plane Loss and Length function.
        /// </summary>
        /// <exception cref="VNAArgumentException">Thrown if impacted state is not active.</exception>
        public override void AutoFuncLossAndLength()
        {
            // The frequency-dependent reference frequency is set to the first displayed frequency
            // before the computation runs. An empty list would fail in the indexer, and that
            // exception is not a VNAArgumentException.
            try
            {
                // OK, this is the trace requiring this function.  Do it!
                FreqDependentRefFrequency = Controller.ChannelComponents.ActualFreqListDisplay[0];
                // Passing true makes the controller compute reference loss as well as distance.
                AutoFunc(true);
            }
            catch (VNAArgumentException)
            {
                throw;
            }

        }
        /// <summary>
        /// Executes reference plane Length function.
        /// </summary>
        /// <exception cref="VNAArgumentException">Thrown if impacted state is not active.</exception>
        public override void AutoFunc()
        {
            try
            {
                // Length only: no reference loss and FreqDependentRefFrequency is left as it is.
                AutoFunc(false);
            }
            catch (VNAArgumentException)
            {
                throw;
            }
        }

        private void AutoFunc(bool includeReferenceLoss)
        {
            try
            {
                // Power sweep is rejected before any validation or computation runs, so Distance
                // keeps its old value.
                if (Controller.ChannelComponents.ApplicationConfiguration.ActiveSweepType != SweepTypeEnum.PowerSweep)
                {
                    // Throws for modes that forbid the operation; a missing display only produces
                    // a warning message.
                    ValidateAutoFunc();
                    // The code doing the work should do it for each of the traces impacted, regardless of
                    // which trace is the "requesting" trace - do it for all impacted traces!
                    Distance = Controller.GetAutoDistanceAndReferenceLoss((int)traceNum, this, includeReferenceLoss);
                }
                else
                {
                    // The catch below rethrows unchanged, so callers receive this exception as
                    // thrown.
                    throw new VNAArgumentException(ExceptionEnum.RefPlaneOperationNotAvailible,
                                "Auto reference plane is not applicable when sweep type is set to Power Sweep (Swept Freq.)",
                                "Not allowed");
                }
            }
            catch (VNAArgumentException)
            {
                throw;
            }

        }

        /// <summary>
        /// The checks run in a fixed order: IMDView, then pulse, then Advanced FastCW. The first
        /// one that applies throws, so only one reason is reported. The displayed-trace check at
        /// the end never throws.
        /// </summary>
        private void ValidateAutoFunc()
        {
            try
            {
                //Not Allowed in IMDView
                if (Controller.ChannelComponents.ApplicationConfiguration.IsIMDViewOn)
                {
                    throw new VNAArgumentException(ExceptionEnum.RefPlaneOperationNotAvailible,
                                                    "Auto reference plane is not applicable in IMDView™",
                                                    "Not allowed");
                }

                //Not Allowed in Pulse
                if (SystemControl.Instance.PulseObjectCreated && Controller != null && Controller.ChannelComponents != null && Controller.ChannelComponents.PulseSetup.IsNotPIP)
                {
                    throw new VNAArgumentException(ExceptionEnum.DataSourceMismatch,
                                                    "Auto reference plane not available in P2P, Profiling mode, or Continuous Profiling mode.",
                                                    "Not Available");
                }

                //not allowed in Adv FastCW
                if (SystemControl.Instance.AdvancedFastCWObjectCreated && Controller != null && Controller.ChannelComponents != null && Controller.ChannelComponents.AdvancedFastCWSetup.IsOn)
                {
                    throw new VNAArgumentException(ExceptionEnum.DataSourceMismatch,
                                                    "Auto reference plane not available when in Advanced FastCW",
                                                    "Not Available");
                }

                //Check for Trace is Displayed
                ITraceCollection traceCollection = Controller.TraceCollection;
                List<TraceEnum> displayTraceList =
                    traceCollection.GetDisplayTraceList(traceCollection.NumberOfDisplayTrace);
                // A trace that is not displayed only warns the client; AutoFunc still asks the
                // controller for a distance afterwards.
                if (!displayTraceList.Contains(traceNum))
                {
                    // NSA: display data not available
                    SystemControl.Instance.InformClientOfDisplayMessage(Controller.ChanNum,
                        "Result may be incorrect. No trace data available.", DisplayInfoType.Error);
                }
            }
            catch (VNAArgumentException)
            {
                throw;
            }

        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Read-only; the only way to set the trace is the constructor or deserialization.
        /// </summary>
        public TraceEnum TraceNum
        {
            get
            {
                return this.traceNum;
            }
        }
        #region Privates used in base Impl

        /// <summary>
        /// Alert client of change to Phase Offset
        /// </summary>
        protected override void InformClientOfPhaseOffsetChange(float offset)
        {
            // Each hook forwards the new value to the controller together with traceNum, so the
            // client can tell which trace's plane changed.
            Controller.InformClientOfPhaseOffsetChange(traceNum, offset);
        }

        protected override void InformClientOfLossChange(double loss)
        {
            Controller.InformClientOfLossChange(traceNum, loss);
        }

        protected override void InformClientOfTimeDistanceChange(double td)
        {
            Controller.InformClientOfTimeDistanceChange(traceNum, td);
        }

        protected override void InformClientOfFreqDependentLossChange(double loss)
        {
            Controller.InformClientOfFreqDependentLossChange(traceNum, loss);
        }
        protected override void InformClientOfFreqDependentRefFreqChange(double refFreq)
        {
            Controller.InformClientOfFreqDependentRefFreqChange(traceNum, refFreq);
        }

        protected override void InformClientOfExponentValChange(float exponent)
        {
            Controller.InformClientOfExponentValChange(this.traceNum, exponent);
        }
        protected override void InformClientOfSuppressMismatchChange(bool suppressMismatch)
        {
            Controller.InformClientOfSuppressMismatchChange(traceNum, suppressMismatch);
        }
        
        protected override void InformClientOfTerminatorTypeChange(ReferencePlaneTerminatorType type)
        {
            // The controller method here is named InformClientOfTerminatorChange, unlike the
            // hook's own name.
            Controller.InformClientOfTerminatorChange(traceNum, type);
        }
        #endregion
        #endregion
    }
}
