/*
 * Holds one channel's reference-plane settings (distance and time, phase offset, loss,
 * frequency-dependent loss and its reference frequency, exponent, mismatch suppression, terminator
 * type), checks values as they are set, and reports each change through abstract hooks that
 * subclasses implement. Distance and time are kept in step by converting one into the other with
 * the controller's dielectric value. Getters for most values report zero while IMDView is on, and
 * setters refuse non-zero values in that view or in power sweep. The class can be saved through
 * ISerializable, copied from another setup, or reset to defaults, and a subclass can use the
 * trace-search helpers to choose which displayed trace its automatic functions should work on.
 */
namespace AC_MiddleTier
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Runtime.Serialization;
    using AC_MiddleTierPublic;
    using AC_MiddleTierPublic.PostProcessing;
    using static AC_MiddleTierPublic.MTEnum;
    using AC_MiddleTierPublic.Utilities;
    using AC_MiddleTierPublic.VNAException;

namespace Impl.PostProcessing
{
    /// <summary>
    /// Abstract base for per-port reference-plane settings; its range-checked setters share one
    /// pattern: on a bad value the nearest limit is stored, the client is informed, and the
    /// VNAArgumentException still reaches the caller.
    /// </summary>
    [Serializable()]
    internal abstract class ReferencePlaneSetup : IReferencePlaneSetup, ISerializable
    {
        /// <summary>
        /// Distance and time describe the same plane offset; each setter recomputes the other
        /// through the controller's dielectric value.
        /// </summary>
        private double distance;
        private double time;
        private float phaseOffset;
        private double loss;
        private ReferencePlane controller;
        private double freqDependentLoss;
        private double freqDependentRefFrequency;
        private bool suppressMismatch;
        /// <summary>
        /// Left at zero by the constructors, but the ExponentVal getter raises any stored value
        /// below 0.01 to 0.01 when read.
        /// </summary>
        private float exponentVal;
        private ReferencePlaneTerminatorType terminatorType;

        /// <summary>
        /// Change hooks: each setter calls the matching one after storing, including when it stored
        /// a clamped or restored value and then throws.
        /// </summary>
        protected abstract void InformClientOfPhaseOffsetChange(float offset);
        protected abstract void InformClientOfLossChange(double loss);
        protected abstract void InformClientOfTimeDistanceChange(double td);
        protected abstract void InformClientOfFreqDependentLossChange(double loss);
        protected abstract void InformClientOfFreqDependentRefFreqChange(double refFreq);
        protected abstract void InformClientOfExponentValChange(float exponent);
        protected abstract void InformClientOfSuppressMismatchChange(bool suppressMismatch);
        protected abstract void InformClientOfTerminatorTypeChange(ReferencePlaneTerminatorType type);
        public abstract void AutoFunc();
        public abstract void AutoFuncLossAndLength();

        /// <summary>
        /// Used without null checks by the setters and the conversions, so it must be set before
        /// any of them runs; only the getters go through AppConfig and tolerate a missing chain.
        /// </summary>
        internal ReferencePlane Controller
        {
            get { return controller; }
            set { controller = value; }
        }

        /// <summary>
        /// Only the terminator type gets a non-zero start here; the other fields start at zero and
        /// SetToDefault is not called.
        /// </summary>
        public ReferencePlaneSetup(ReferencePlane ctrl)
        {
            Controller = ctrl;
            terminatorType = ReferencePlaneTerminatorType.ConjugateExtrapolation;
        }

        /// <summary>
        /// Reads fields by the entry names GetObjectData writes, so unknown names are ignored and
        /// missing names keep the field's default. The controller is not stored, so it stays null
        /// until set again. Any failure, such as a bad cast, is logged and ends the loop, leaving
        /// later entries unread instead of failing deserialization.
        /// </summary>
        protected ReferencePlaneSetup(SerializationInfo info, StreamingContext context)
        {
            try
            {
                foreach (SerializationEntry entry in info)
                {
                    switch (entry.Name)
                    {
                        case "Distance":
                            distance = (double)entry.Value;
                            break;
                        case "Time":
                            time = (double)entry.Value;
                            break;
                        case "PhaseOffset":
                            phaseOffset = (float)entry.Value;
                            break;
                        case "Loss":
                            loss = (double)entry.Value;
                            break;
                        case "Exponent":
                            exponentVal = (float)entry.Value;
                            break;
                        case "SuppressMismatch":
                            suppressMismatch = (bool)entry.Value;
                            break;
                        case "FreqDependentRefFreq":
                            freqDependentRefFrequency = (double)entry.Value;
                            break;
                        case "FreqDependentLoss":
                            freqDependentLoss = (double)entry.Value;
                            break;
                        case "TerminatorType":
                            terminatorType = (ReferencePlaneTerminatorType)entry.Value;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of ReferencePlaneSetup", ex);
            }
        }

        /// <summary>
        /// Writes the nine values under the names the deserializing constructor looks for; renaming
        /// a key here without changing the constructor would make that value load as its default.
        /// Errors are logged, not rethrown.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("Distance", distance);
                info.AddValue("Time", time);
                info.AddValue("PhaseOffset", phaseOffset);
                info.AddValue("Loss", loss);
                info.AddValue("Exponent", exponentVal);
                info.AddValue("SuppressMismatch", suppressMismatch);
                info.AddValue("FreqDependentRefFreq", freqDependentRefFrequency);
                info.AddValue("FreqDependentLoss", freqDependentLoss);
                info.AddValue("TerminatorType", terminatorType);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("error in GetObjectData of ReferencePlaneSetup", ex);
            }
        }

        /// <summary>
        /// Copies values straight into the fields, so no range check or IMDView check runs and no
        /// client hook is called. The values come through the clone's getters, so they already
        /// carry that clone's IMDView zeroing and clamping. A null clone gives the defaults.
        /// </summary>
        internal void InitializeFromClone(IReferencePlaneSetup clone)
        {
            if (clone != null)
            {
                this.loss = clone.Loss;
                this.time = clone.Time;
                this.distance = clone.Distance;
                this.phaseOffset = clone.PhaseOffset;
                this.exponentVal = clone.ExponentVal;
                this.suppressMismatch = clone.SuppressMismatch;
                // The clone's FreqDependentRefLoss is the value that backs this.freqDependentLoss.
                this.freqDependentLoss = clone.FreqDependentRefLoss;
                this.freqDependentRefFrequency = clone.FreqDependentRefFrequency;
                this.terminatorType = clone.TerminatorType;
            }
            else
            {
                SetToDefault();
            }
        }

        /// <summary>
        /// Resets fields only and informs no client. The exponent goes to 0.5, unlike the zero the
        /// constructors leave.
        /// </summary>
        internal void SetToDefault()
        {
            this.loss = 0.0;
            this.time = 0.0;
            this.distance = 0.0;
            this.phaseOffset = 0.0f;
            this.exponentVal = 0.5f;
            this.suppressMismatch = false;
            this.freqDependentRefFrequency = 0.0;
            this.freqDependentLoss = 0.0;
            this.terminatorType = ReferencePlaneTerminatorType.ConjugateExtrapolation;
        }

        /// <summary>
        /// Called when the dielectric value changes: distance is kept and time is derived from it
        /// again, then the new time is passed to the client.
        /// </summary>
        internal virtual void SetTimeWhenDielectricChange()
        {
            this.time = GetTimeBaseOnDistance(this.Distance);
            InformClientOfTimeDistanceChange(this.time);
        }

        /// <summary>
        /// Converts with the controller's current dielectric value in MKS units, so the result
        /// changes whenever that value changes.
        /// </summary>
        protected virtual double GetTimeBaseOnDistance(double dist)
        {
            double time = UnitConversion.ConvertDistanceToTimeMKS(dist, controller.DielectricVal);
            return time;
        }

        protected virtual double GetDistanceBaseOnTime(double time)
        {
            double dist = UnitConversion.ConvertTimeToDistanceMKS(time, controller.DielectricVal);
            return dist;
        }

        /// <summary>
        /// In IMDView the getter reports 0 whatever is stored; with no controller chain available
        /// it returns the stored value.
        /// </summary>
        public double Distance
        {
            get 
            {
                if (AppConfig != null && AppConfig.IsIMDViewOn)
                {
                    return 0.0;
                }
                return distance; 
            }
            set 
            {
                // In IMDView or power sweep only 0 is accepted; any other value throws before
                // anything is stored.
                if (this.Controller.ChannelComponents.ApplicationConfiguration.IsIMDViewOn)
                {
                    if (value != 0.0)
                    {
                        throw new VNAArgumentException(ExceptionEnum.E_INVALID_ARGUMENT, 
                            "Distance is not applicable in IMDView™", "Not allowed");
                    }
                }
                if (Controller.ChannelComponents.ApplicationConfiguration.ActiveSweepType == SweepTypeEnum.Swept_Power)
                {
                    if (value != 0.0)
                    {
                        throw new VNAArgumentException(ExceptionEnum.E_INVALID_ARGUMENT,
                          "Distance setting is not applicable when sweep type is set to Power Sweep (Swept Freq.)", "Not allowed");
                    }
                }
                // Time is derived from the new distance, and the client hook receives the
                // distance, not the time.
                distance = value; 
                time = GetTimeBaseOnDistance(distance);
                InformClientOfTimeDistanceChange(distance);
            }
        }

        /// <summary>
        /// Mirrors Distance: same view and sweep rules, but distance is derived from time and the
        /// hook receives the time.
        /// </summary>
        public double Time
        {
            get 
            {
                if (AppConfig != null && AppConfig.IsIMDViewOn)
                {
                    return 0.0;
                }
                return time; 
            }
            set 
            {
                if (this.Controller.ChannelComponents.ApplicationConfiguration.IsIMDViewOn)
                {
                    if (value != 0.0)
                    {
                        throw new VNAArgumentException(ExceptionEnum.E_INVALID_ARGUMENT,
                            "Time is not applicable in IMDView™", "Not allowed");
                    }
                }
                if (Controller.ChannelComponents.ApplicationConfiguration.ActiveSweepType == SweepTypeEnum.Swept_Power)
                {
                    if (value != 0.0)
                    {
                        throw new VNAArgumentException(ExceptionEnum.E_INVALID_ARGUMENT,
                          "Time setting is not applicable when sweep type is set to Power Sweep (Swept Freq.)", "Not allowed");
                    }
                }
                time = value; 
                distance = GetDistanceBaseOnTime(time);
                InformClientOfTimeDistanceChange(time);
            }
        }

        /// <summary>
        /// Returns null when the controller, its channel components or their configuration is
        /// missing, so getters can test it safely.
        /// </summary>
        private IICommonAppConfig AppConfig
        {
            get
            {
                if (Controller != null && Controller.ChannelComponents != null && Controller.ChannelComponents.ApplicationConfiguration != null)
                {
                    return Controller.ChannelComponents.ApplicationConfiguration;
                }
                return null;
            }
        }

        /// <summary>
        /// Range is -360 to 360. For example, setting 400 stores 360, informs the client with 360,
        /// then throws E_OUT_OF_RANGE.
        /// </summary>
        public float PhaseOffset
        {
            get 
            {
                if (AppConfig != null && AppConfig.IsIMDViewOn)
                {
                    return 0F;
                }
                return phaseOffset; 
            }
            set 
            {
                // Starts as the current value, so a rejection before a new temp is chosen makes
                // finally store the old value again.
                float temp = this.phaseOffset;
                try
                {
                    // This check is inside try, so an IMDView rejection still reaches finally,
                    // which re-stores the old offset and informs the client.
                    if (this.Controller.ChannelComponents.ApplicationConfiguration.IsIMDViewOn)
                    {
                        if (value != 0.0)
                        {
                            throw new VNAArgumentException(ExceptionEnum.E_INVALID_ARGUMENT,
                                "Phase Offset is not applicable in IMDView™", "Not allowed");
                        }
                    }
                    if (value > 360)
                    {
                        temp = 360;
                        throw new VNAArgumentException(ExceptionEnum.E_OUT_OF_RANGE,
                            "Out of range, max is 360.", "Out of range.");
                    }
                    else if (value < -360)
                    {
                        temp = -360;
                        throw new VNAArgumentException(ExceptionEnum.E_OUT_OF_RANGE,
                            "Out of range, min. is -360.", "Out of range.");
                    }
                    temp = value;
                }
                catch (VNAArgumentException)
                {
                    // Rethrown unchanged; the catch exists only so the finally runs before the
                    // exception leaves.
                    throw;
                }
                finally
                {
                    phaseOffset = temp; 
                    InformClientOfPhaseOffsetChange(phaseOffset);
                }
            }
        }

        /// <summary>
        /// Range -1000 to 1000 with the same clamp-store-inform-then-throw pattern as PhaseOffset;
        /// unlike the other values it has no IMDView or power-sweep rule.
        /// </summary>
        public double Loss
        {
            get { return loss; }
            set 
            {
                double temp = this.loss;
                try
                {
                    if (value > 1000)
                    {
                        temp = 1000.0;
                        throw new VNAArgumentException(ExceptionEnum.E_OUT_OF_RANGE,
                            "Out of range, max is 1000.", "Out of range.");
                    }
                    else if (value < -1000)
                    {
                        temp = -1000.0;
                        throw new VNAArgumentException(ExceptionEnum.E_OUT_OF_RANGE,
                            "Out of range, min. is -1000.", "Out of range.");
                    }
                    temp = value;
                }
                catch (VNAArgumentException)
                {
                    throw;
                }
                finally
                {
                    loss = temp;
                    InformClientOfLossChange(loss);
                }
            }
        }

        /// <summary>
        /// Maps a port to its main response and the other response that shares that port; a port
        /// outside 1 to 4 leaves both ref arguments unchanged.
        /// </summary>
        protected virtual void GetParamAndAltParam(PortNumberEnum port, ref ResponseEnum param,
                                        ref ResponseEnum altParam)
        {
            switch (port)
            {
                case PortNumberEnum.Port1:
                    param = ResponseEnum.S11;
                    altParam = ResponseEnum.S12;
                    break;
                case PortNumberEnum.Port2:
                    param = ResponseEnum.S22;
                    altParam = ResponseEnum.S21;
                    break;
                case PortNumberEnum.Port3:
                    param = ResponseEnum.R1;
                    altParam = ResponseEnum.R3;
                    break;
                case PortNumberEnum.Port4:
                    param = ResponseEnum.R2;
                    altParam = ResponseEnum.R4;
                    break;
            }
        }

        /// <summary>
        /// True when param names the receiver or source that belongs to the port, e.g. Port2 with B
        /// or PORT2_SRC.
        /// </summary>
        protected virtual bool IsAnyParam(PortNumberEnum port, ParamDefEnum param)
        {
            Boolean found = false;
            switch (port)
            {
                case PortNumberEnum.Port1:
                    if (param == ParamDefEnum.A || param == ParamDefEnum.PORT1_SRC)
                    {
                        found = true;
                    }
                    break;
                case PortNumberEnum.Port2:
                    if (param == ParamDefEnum.B || param == ParamDefEnum.PORT2_SRC)
                    {
                        found = true;
                    }
                    break;
                case PortNumberEnum.Port3:
                    if (param == ParamDefEnum.C || param == ParamDefEnum.PORT3_SRC)
                    {
                        found = true;
                    }
                    break;
                case PortNumberEnum.Port4:
                    if (param == ParamDefEnum.D || param == ParamDefEnum.PORT4_SRC)
                    {
                        found = true;
                    }
                    break;
            }
            return found;
        }

        /// <summary>
        /// Keeps the active trace if its response is paramSearch or uses the port's receiver or
        /// source in numerator or denominator. Otherwise, with more than one trace displayed, it
        /// takes the first trace showing paramSearch, or failing that the first showing
        /// altParamSearch. For Port2 with an active S11 trace and displays S11, S21, S22, it
        /// returns the S22 trace; with only S11 and S21 shown, it returns S21.
        /// </summary>
        protected virtual TraceEnum GetAppropTrace(PortNumberEnum portSearch,
            TraceEnum activeTraceNum,
            ResponseEnum paramSearch,
            ResponseEnum altParamSearch)
        {
            TraceEnum appropTraceNum = activeTraceNum;
            Boolean found = false;
            Boolean foundAlt = false;
            TraceEnum altTraceNum = TraceEnum.Trace_Undefined;
            IResponse actTraceRsp = Controller.TraceCollection[activeTraceNum].Response;
            if (actTraceRsp.ParamName == paramSearch)
            {
                found = true;
            }
            else if (IsAnyParam(portSearch, actTraceRsp.Numerator) || IsAnyParam(portSearch, actTraceRsp.Denominator))
            {
                found = true;
            }
            else if (Controller.TraceCollection.NumberOfDisplayTrace > 1)
            {
                // Asks for the list of all displayed traces, by passing the displayed count.
                List<TraceEnum> traceList =
                    Controller.TraceCollection.GetDisplayTraceList(Controller.TraceCollection.NumberOfDisplayTrace);
                foreach (TraceEnum tNum in traceList)
                {
                    ResponseEnum paramName = Controller.TraceCollection[(int)tNum].Response.ParamName;
                    if (paramName == paramSearch)
                    {
                        appropTraceNum = tNum;
                        found = true;
                        break;
                    }
                    else if (paramName == altParamSearch)
                    {
                        // Only the first alternate match is kept, so the earliest trace in the
                        // list wins among alternates.
                        if (!foundAlt)
                        {
                            foundAlt = true;
                            altTraceNum = tNum;
                        }
                    }
                }//end foreach
                if (!found)
                {
                    if (foundAlt)
                    {
                        appropTraceNum = altTraceNum;
                    }
                }//if (!found)
            }//else if
            // With no match at all the active trace is still returned, and an error message is
            // posted to the channel display.
            if (!found && !foundAlt)
            {
                SystemControl.Instance.InformClientOfDisplayMessage(this.Controller.ChanNum, 
                       "Result may be incorrect. Wrong Port.", 
                       DisplayInfoType.Error);
            }
            return appropTraceNum;
        }

        /// <summary>
        /// Range -1000 to 1000. The IMDView and power-sweep checks sit outside try, so those
        /// rejections throw without storing or informing, unlike an out-of-range value.
        /// </summary>
        public double FreqDependentRefLoss
        {
            get
            {
                if (AppConfig != null && AppConfig.IsIMDViewOn)
                {
                    return 0.0;
                }
                return freqDependentLoss;
            }
            set
            {
                if (Controller.ChannelComponents.ApplicationConfiguration.IsIMDViewOn)
                {
                    if (!(value == 0.0))
                    {
                        throw new VNAArgumentException(ExceptionEnum.E_INVALID_ARGUMENT,
                            "Reference Loss is not applicable in IMDView™", "Not allowed");
                    }
                }
                if (Controller.ChannelComponents.ApplicationConfiguration.ActiveSweepType == SweepTypeEnum.Swept_Power)
                {
                    if (value != 0.0)
                    {
                        throw new VNAArgumentException(ExceptionEnum.E_INVALID_ARGUMENT,
                          "Freq. Dependent loss is not applicable when sweep type is set to Power Sweep (Swept Freq.)", "Not allowed");
                    }
                }
                double temp = this.freqDependentLoss;
                try
                {
                    if (value > 1000)
                    {
                        temp = 1000.0;
                        throw new VNAArgumentException(ExceptionEnum.E_OUT_OF_RANGE,
                            "Out of range, max is 1000.", "Out of range.");
                    }
                    else if (value < -1000)
                    {
                        temp = -1000.0;
                        throw new VNAArgumentException(ExceptionEnum.E_OUT_OF_RANGE,
                            "Out of range, min. is -1000.", "Out of range.");
                    }
                    temp = value;
                }
                catch (VNAArgumentException)
                {
                    throw;
                }
                finally
                {
                    freqDependentLoss = temp;
                    InformClientOfFreqDependentLossChange(freqDependentLoss);
                }
            }
        }

        /// <summary>
        /// A negative stored value, which may come from deserialization or a clone, is reset to 0
        /// on read.
        /// </summary>
        public double FreqDependentRefFrequency
        {
            get 
            { 
                if (AppConfig != null && AppConfig.IsIMDViewOn)
                {
                    return 0.0;
                }
                if (freqDependentRefFrequency < 0)
                {
                    freqDependentRefFrequency = 0.0;
                }
                return this.freqDependentRefFrequency; 
            }
            set 
            {
                if (Controller.ChannelComponents.ApplicationConfiguration.IsIMDViewOn)
                {
                    if (value != 0.0)
                    {
                        throw new VNAArgumentException(ExceptionEnum.E_INVALID_ARGUMENT,
                            "Reference Frequency is not applicable in IMDView™", "Not allowed");
                    }
                }
                if (Controller.ChannelComponents.ApplicationConfiguration.ActiveSweepType == SweepTypeEnum.Swept_Power)
                {
                    if (value != 0.0)
                    {
                        throw new VNAArgumentException(ExceptionEnum.E_INVALID_ARGUMENT,
                          "Freq. dependent ref. frequency is not applicable when sweep type is set to Power Sweep (Swept Freq.)", "Not allowed");
                    }
                }
                // Range 0 to 99e12 Hz; for example -5 stores 0 and informs the client before
                // throwing.
                double temp = this.freqDependentRefFrequency;
                try
                {
                    if (value < 0)
                    {
                        temp = 0.0;
                        throw new VNAArgumentException(ExceptionEnum.E_OUT_OF_RANGE,
                            "Out of range, must be positive.", "Out of range.");
                    }
                    else if (value > 99e12)
                    {
                        temp = 99e12;
                        throw new VNAArgumentException(ExceptionEnum.E_OUT_OF_RANGE,
                            "Out of range, must be less than 99THz.", "Out of range.");
                    }
                    temp = value;
                }
                catch (VNAArgumentException)
                {
                    throw;
                }
                finally
                {
                    this.freqDependentRefFrequency = temp;
                    InformClientOfFreqDependentRefFreqChange(freqDependentRefFrequency);
                }
            }
        }

        /// <summary>
        /// Any bool is accepted; the finally makes sure the client is informed of the stored value.
        /// </summary>
        public bool SuppressMismatch
        {
            get { return suppressMismatch; }
            set
            {
                try
                {
                    suppressMismatch = value;
                }
                catch (VNAArgumentException)
                {
                    throw;
                }
                finally
                {
                    InformClientOfSuppressMismatchChange(suppressMismatch);
                }
            }
        }

        /// <summary>
        /// The getter writes a clamped value back into the field, so reading it can change it: a
        /// stored 0 becomes 0.01.
        /// </summary>
        public float ExponentVal
        {
            get 
            {
                if (exponentVal < 0.01F)
                {
                    exponentVal = 0.01F;
                }
                else if (exponentVal > 10F)
                {
                    exponentVal = 10F;
                }
                return this.exponentVal; 
            }
            set 
            {
                // All checks run inside try, so a power-sweep rejection leaves temp at the old
                // value, which finally re-stores and passes to the client.
                float temp = this.exponentVal;
                try
                {
                    if (Controller.ChannelComponents.ApplicationConfiguration.ActiveSweepType == SweepTypeEnum.Swept_Power)
                    {
                        if (!value.Equals(0.0))
                        {
                            throw new VNAArgumentException(ExceptionEnum.E_INVALID_ARGUMENT,
                              "Exponent value setting is not applicable when sweep type is set to Power Sweep (Swept Freq.)", "Not allowed");
                        }
                    }
                    // Range 0.01 to 10; for example 20 stores 10 and informs the client, then
                    // throws E_OUT_OF_RANGE with a culture-independent limit in the message.
                    if (value > 10F)
                    {
                        temp = 10F;
                        throw new VNAArgumentException(ExceptionEnum.E_OUT_OF_RANGE,
                            "Out of range, max allowed is " + (10.0F).ToString(CultureInfo.InvariantCulture),
                            "Out of range.");
                    }
                    else if (value < 0.01F)
                    {
                        temp = 0.01F;
                        throw new VNAArgumentException(ExceptionEnum.E_OUT_OF_RANGE,
                            "Out of range, min. allowed is " + (0.01F).ToString(CultureInfo.InvariantCulture),
                            "Out of range.");
                    }
                    temp = value;
                }
                catch (VNAArgumentException)
                {
                    throw;
                }
                finally
                {
                    this.exponentVal = temp;
                    InformClientOfExponentValChange(exponentVal);
                }
            }
        }

        /// <summary>
        /// No check on the value; every set informs the client, even when the value is the same.
        /// </summary>
        public ReferencePlaneTerminatorType TerminatorType
        {
            get { return terminatorType; }
            set
            {
                terminatorType = value;
                InformClientOfTerminatorTypeChange(terminatorType);
            }
        }
    }
}

}
