/*
 * Keeps one port's reference plane settings: distance, time, phase offset and loss, plus the
 * parameters of a frequency-dependent loss. Distance and time are one quantity in two units,
 * converted through the controller's dielectric value, so setting either recomputes the other.
 * Loss, phase offset, frequency-dependent loss and exponent setters clamp out-of-range input to
 * the nearest limit, store that limit and then throw. AutoFunc picks the trace that best fits this
 * port and sets Distance from the controller's auto distance for it. The controller is not
 * serialized, so after deserialization it must be assigned before any setter, AutoFunc or
 * dielectric recalculation runs.
 */
using System;
using System.Linq;
using AC_MiddleTierPublic.PostProcessing;
using System.Runtime.Serialization;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// An instance of ReferencePort describes a port reference. It contains loss, time, distance, 
    /// and phase offset information of a port.
    /// </summary>
    [Serializable]
    internal class ReferencePort : IReferencePort, ISerializable
    {
        #region Data Members
        /// <summary>
        /// Distance and time are kept as a pair; after any setter, SetTimeWhenDielectricChange or
        /// AutoFunc, each one is the conversion of the other at the controller's dielectric value.
        /// </summary>
        private double distance;
        private double time;
        private float phaseOffset;
        private double loss;
        /// <summary>
        /// Identifies this port in every notification to the controller and selects the response
        /// parameters AutoFunc searches for.
        /// </summary>
        private PortNumberEnum port;
        /// <summary>
        /// Supplies the dielectric value and trace collection and receives the change
        /// notifications; every setter except the frequency-dependent ones dereferences it.
        /// </summary>
        private ReferencePlane controller;
        #endregion

        #region Properties
        /// <summary>
        ///  care pointer to the instance of the ReferencePlane (who is in charge of it)
        /// </summary>
        internal ReferencePlane Controller { get { return controller; } set { controller = value; } }       
        #endregion

        #region Public class functions
        /// <summary>
        /// initialize the port refernce with port number and ptr to controller
        /// </summary>
        /// <param name="port">port number</param>
        /// <param name="ctrl">controller (who'll control this object)</param>
        public ReferencePort(PortNumberEnum port, ReferencePlane ctrl)
        {
            // All numeric fields start at zero, the same state SetToDefault restores, except
            // exponentVal, which starts at 0.5.
            this.port = port;
            Controller = ctrl;
        }
        
        #endregion
        
        #region constructing
        /// <summary>
        /// deserialization code, it won't be called explictly at post processing feature.
        /// this function is called by .net framework
        /// </summary>
        /// <param name="info">info</param>
        /// <param name="context">context</param>
       protected ReferencePort(SerializationInfo info, StreamingContext context)
        {
            // Any failure is logged and not rethrown, so the fields read before the failing key
            // keep their values and the rest stay at zero.
            try
            {
                distance = info.GetDouble("Distance");
                time = info.GetDouble("Time");
                phaseOffset = info.GetSingle("PhaseOffset");
                loss = info.GetDouble("Loss");
                // The key names must match those written in GetObjectData; the controller is not
                // restored here.
                port = (PortNumberEnum)(info.GetValue("PortNum", typeof(PortNumberEnum)));
            }
            catch (Exception exc)
            {
                MtELWrapper.WriteErrorToEventLog("error in Serialization of ReferencePort.cs.", exc);
            }
        }

        #region ISerializable Members
        /// <summary>
        /// serialze to disk
        /// </summary>
        /// <param name="info">info</param>
        /// <param name="context">context</param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Only these five values are written; the controller and the three
                // frequency-dependent fields are not part of the saved state.
                info.AddValue("Distance", distance);
                info.AddValue("Time", time);
                info.AddValue("PhaseOffset", phaseOffset);
                info.AddValue("Loss", loss);
                info.AddValue("PortNum", port);
            }
            catch (Exception exc)
            {
                MtELWrapper.WriteErrorToEventLog("error in GetObjectData of ReferencePort", exc);
            }           
        }
        #endregion
        #region
        /// <summary>
        /// initialize values of myself from the given clone (duplicate)
        /// </summary>
        /// <param name="clone">source</param>
        internal void InitializeFromClone(IReferencePort clone)
        {
            // Fields are assigned directly, bypassing the setters, so no range check, no
            // distance/time recomputation and no controller notification happens; the port number
            // is not copied.
            loss = clone.Loss;
            time = clone.Time;
            distance = clone.Distance;
            phaseOffset = clone.PhaseOffset;

        }
        #endregion
        #region
        /// <summary>
        /// retrieve the default value of a reference plane. This function is typically used in 
        /// Preset 
        /// </summary>
        internal void SetToDefault()
        {
            // Fields are zeroed directly without notifying the controller; the frequency-dependent
            // loss, frequency and exponent keep their values.
            loss = 0;
            time = 0;
            distance = 0;
            phaseOffset = 0;
        }
        #endregion

        #endregion

        #region private/internal function
        /// <summary>
        /// distance is changed becasue of dielectric change
        /// </summary>
        internal void SetTimeWhenDielectricChange()
        {
            // Distance is held fixed and time follows it at the controller's current dielectric
            // value; the controller is then told the new time.
            time = GetTimeBaseOnDistance(Distance);
            controller.InformClientOfTimeDistanceChange(port, time);
        }

        /// <summary>
        /// caculate the time based on the distance
        /// </summary>
        /// <param name="dist">distance</param>        
        /// <returns>time</returns>
        internal double GetTimeBaseOnDistance(double dist)
        {
            // The result depends on controller.DielectricVal at call time, so the same distance
            // gives a different time after a dielectric change.
            double tm = UnitConversion.ConvertDistanceToTimeMKS(dist, controller.DielectricVal);
            return tm;
        }

        /// <summary>
        /// caculate the distance based on the time
        /// </summary>
        /// <param name="time">time</param>
        /// <returns>distance</returns>
        internal double GetDistanceBaseOnTime(double time)
        {
            double dist = UnitConversion.ConvertTimeToDistanceMKS(time,controller.DielectricVal);
            return dist;
        }
        #endregion
        #region IReferencePort Members

        /// <summary>
        /// the reference distance value
        /// </summary>
        public double Distance
        {
            get
            {
                return distance;
            }
            set
            {
                // Time is derived from the new distance before the client is told, so listeners
                // read a consistent pair. The client is passed the time here, as in the Time
                // setter.
                distance = value;
                time = GetTimeBaseOnDistance(distance) ;
                Controller.InformClientOfTimeDistanceChange(port, time);
            }
        }

        /// <summary>
        /// reference time value
        /// </summary>
        public double Time
        {
            get
            {
                return time;
            }

            set
            {
                // Mirror of the Distance setter: distance is derived from the new time, and the
                // controller again receives the time rather than the distance.
                time = value;
                distance = GetDistanceBaseOnTime(time);
                Controller.InformClientOfTimeDistanceChange(port, time);

            }

        }
        /// <summary>
        /// the port phase offset value. Min -360, Max 360.  
        /// </summary>       

        public float PhaseOffset
        {
            get
            {
                return phaseOffset;
            }
            set
            {
                // Clamp-then-throw: for 400 the field becomes 360, the finally block notifies the
                // controller, then the exception propagates; for 90 it becomes 90 and no exception
                // is thrown. The controller is notified in every case.
                float orgValue = phaseOffset;
                try
                {
                    if (value > 360.0f)
                    {
                        orgValue = 360.0f;
                        throw new VNAArgumentException(ExceptionEnum.ApplicationScopeArgumentOutOrRange, "Out of range, max is 360.", "Out of range.");
                    }
                    else if (value < -360.0f)
                    {
                        orgValue = -360.0f;
                        throw new VNAArgumentException(ExceptionEnum.ApplicationScopeArgumentOutOrRange, "Out of range, min. is -360.", "Out of range.");

                    }
                    orgValue = value;
                }
                catch (VNAArgumentException exc)
                {
                    throw exc;
                }
                finally
                {
                    phaseOffset = orgValue;
                    // The getter returns the value just stored, so the notification carries the
                    // clamped or accepted value.
                    Controller.InformClientOfPhaseOffsetChange(port, PhaseOffset);
                }
            }
        }

        /// <summary>
        /// the port loss value, min -180, Max 180 
        /// </summary>       
        public double Loss
        {
            get
            {
                return loss;
            }
            set
            {
                // Same pattern as PhaseOffset with limits of plus or minus 180: for -200 the loss
                // becomes -180, the controller is notified, then the exception is thrown.
                double orgValue = loss;
                try
                {
                    if (value > 180)
                    {
                        orgValue = 180;
                        throw new VNAArgumentException(ExceptionEnum.ApplicationScopeArgumentOutOrRange, "Out of range, max is 180.", "Out of range.");
                    }
                    else if (value < -180)
                    {
                        orgValue = -180;
                        throw new VNAArgumentException(ExceptionEnum.ApplicationScopeArgumentOutOrRange, "Out of range, min. is -180.", "Out of range.");

                    }
                    orgValue = value;
                }
                catch (VNAArgumentException exc)
                {
                    throw exc;
                }
                finally
                {
                    loss = orgValue;
                    Controller.InformClientOfLossChange(port, loss);
                }
            }
        }
        #endregion

        #region Private/Protected data 
        private ITrace ActiveTrace
        {
            get
            {
                return Controller.TraceCollection.ActiveTrace;
            }
        }
        /// <summary>
        /// based on the port passed by user to searching corresponding response and alt response value
        /// </summary>
        /// <param name="port">port</param>
        /// <param name="param">response</param>
        /// <param name="altParam">alt response</param>
        internal void GetParamAndAltParam(PortNumberEnum port, ref ResponseEnum param, ref ResponseEnum altParam)
        {
            // Ports other than the four listed leave both ref arguments unchanged, so the caller's
            // initial values stand.
            switch (port)
            {
                case PortNumberEnum.PortNumPostProcPort1:
                    {
                        param = ResponseEnum.ResponseTypeTransFwdIncidentAbsRatio;
                        altParam = ResponseEnum.ResponseTypeReflFwdPortMatchedAbsRatio;
                    }
                    break;
                case PortNumberEnum.PortNumPostProcPort2:
                    {
                        param = ResponseEnum.ResponseTypeTransRevIncidentAbsRatio;
                        altParam = ResponseEnum.ResponseTypeReflRevPortMatchedAbsRatio;
                    }
                    break;
                case PortNumberEnum.PortNumPostProcPort3:
                    {
                        param = ResponseEnum.ResponseTypeTransFwdPortMatchedAbsRatio;
                        altParam = ResponseEnum.ResponseTypeReflFwdIncidentAbsRatio;

                    }
                    break;
                case PortNumberEnum.PortNumPostProcPort4:
                    {
                        param = ResponseEnum.ResponseTypeTransRevPortMatchedAbsRatio;
                        altParam = ResponseEnum.ResponseTypeReflRevIncidentAbsRatio;

                    }
                    break;
            }
        }

        /// <summary>
        /// does the numerator or denominator contain the passed in port for the trace passed
        /// </summary>
        /// <param name="port">port</param>
        /// <param name="param">param</param>
        /// <returns>true if tha port is contained in the either N or D</returns>
        private bool IsAnyParam(PortNumberEnum port, ParamDefEnum param)
        {
            // Each port is matched by two parameter definitions; for example Port1 matches
            // ParamDefA or ParamDefC, and any other port value gives false.
            bool anyParam = false;

            switch (port)
            {
                case PortNumberEnum.PortNumPostProcPort1:
                    if (param == ParamDefEnum.ParamDefA || param == ParamDefEnum.ParamDefC)
                    {
                        anyParam = true;
                    }
                    break;
                case PortNumberEnum.PortNumPostProcPort2:
                    if (param == ParamDefEnum.ParamDefB || param == ParamDefEnum.ParamDefD)
                    {
                        anyParam = true;
                    }
                    break;

                case PortNumberEnum.PortNumPostProcPort3:
                    if (param == ParamDefEnum.ParamDefFwd1 || param == ParamDefEnum.ParamDefFwd2)
                    {
                        anyParam = true;
                    }
                    break;
                case PortNumberEnum.PortNumPostProcPort4:
                    if (param == ParamDefEnum.ParamDefRev1 || param == ParamDefEnum.ParamDefRev2)
                    {
                        anyParam = true;
                    }
                    break;
            }
            return anyParam;
        }

        /// <summary>
        /// Chooses in order: the active trace if its parameter is paramSearch or its numerator or
        /// denominator involves the port; otherwise, with more than one display trace, the first
        /// trace whose parameter is paramSearch, else the first whose parameter is altParamSearch;
        /// otherwise the active trace. Example: active trace 0 fails, trace 1 has the alt parameter
        /// and trace 2 the primary one, so 2 is returned; without trace 2, 1 is returned.
        /// </summary>
        private TraceEnum GetAppropTrace(PortNumberEnum portSearch, TraceEnum activeTraceNum,
                                        ResponseEnum paramSearch, ResponseEnum altParamSearch)
        {
            TraceEnum curValidTrace = activeTraceNum;
            bool foundTrace = false;
            bool foundAltParam = false;
            TraceEnum trace = 0;

            // The active trace is tested first, so it wins over any other trace even when another
            // trace carries paramSearch exactly.
            IResponse activeResponse = Controller.TraceCollection[activeTraceNum].Response;
            if (activeResponse.ParamName == paramSearch)
            {
                foundTrace = true;
            }
            else if (IsAnyParam(portSearch, activeResponse.Numerator) || IsAnyParam(portSearch, activeResponse.Denominator))
            {
                foundTrace = true;
            }
            else if (Controller.TraceCollection.NumberOfDisplayTrace > 1)
            {
                // The scan starts at trace 0 and includes the active trace again; the break stops
                // at the first exact match.
                for (TraceEnum i = 0; (int)i < Controller.TraceCollection.NumberOfDisplayTrace; i++)
                {
                    ResponseEnum actParam = Controller.TraceCollection[i].Response.ParamName;
                    if (actParam == paramSearch)
                    {                        
                        curValidTrace = i;
                        foundTrace = true;
                        break;
                    }
                    else if (actParam == altParamSearch && !foundAltParam)
                    {
                        foundAltParam = true;
                        trace = i;
                    }
                }
                if (!foundTrace)
                {
                    if (foundAltParam)
                    {
                        curValidTrace = trace;
                    }
                    
                }
            }
            // With a single display trace the loop is skipped, so a non-matching active trace
            // always produces this warning, and the active trace is still returned.
            if (!foundTrace && !foundAltParam)
            {
                Controller.ChannelComponents.InformClientOfDisplayMessage(Controller.ChanNum, "Result may be incorrect. Wrong Port.", DisplayInfoType.Low);
            }
            return curValidTrace;
        }
        #endregion

        #region IReferencePort Members

        public void AutoFunc()
        {
            // These starting values are kept only if the port is none of the four handled by
            // GetParamAndAltParam.
            ResponseEnum param = ResponseEnum.ResponseTypeTransFwdIncidentAbsRatio;
            ResponseEnum altParam = ResponseEnum.ResponseTypeTransFwdIncidentAbsRatio;

            GetParamAndAltParam(port, ref param, ref altParam);
            TraceEnum pickedTrace = GetAppropTrace(port, controller.TraceCollection.ActiveTraceNum, param, altParam);
            // Assigning through the Distance setter recomputes time and notifies the controller,
            // unlike writing the field.
            Distance = controller.GetAutoDistance((int)pickedTrace);

        }

        #endregion

        #region Frequency dependent loss
        private double freqDependentRefLoss;
        private double freqDependentRefFrequency;
        /// <summary>
        /// The three frequency-dependent fields are not reset by SetToDefault, copied by
        /// InitializeFromClone or serialized.
        /// </summary>
        private double exponentVal = 0.5;

        /// <summary>
        /// Same clamp-then-throw pattern as Loss, with limits of plus or minus 1000.
        /// </summary>
        public double FreqDependentRefLoss
        {
            get { return freqDependentRefLoss; }
            set
            {
                // Same clamp-then-throw as Loss but with no catch and no controller notification;
                // the finally block still stores the clamped limit before the exception leaves.
                double orgValue = freqDependentRefLoss;
                try
                {
                    if (value > 1000)
                    {
                        orgValue = 1000;
                        throw new VNAArgumentException(ExceptionEnum.ApplicationScopeArgumentOutOrRange, "Out of range, max is 1000.", "Out of range.");
                    }
                    else if (value < -1000)
                    {
                        orgValue = -1000;
                        throw new VNAArgumentException(ExceptionEnum.ApplicationScopeArgumentOutOrRange, "Out of range, min. is -1000.", "Out of range.");
                    }
                    orgValue = value;
                }
                finally
                {
                    freqDependentRefLoss = orgValue;
                }
            }
        }

        /// <summary>The frequency at which the frequency dependent loss applies; not negative.</summary>
        public double FreqDependentRefFrequency
        {
            get { return freqDependentRefFrequency; }
            set
            {
                // Negative input is rejected without storing anything, unlike the clamping
                // setters; zero is accepted.
                if (value < 0)
                {
                    throw new VNAArgumentException(ExceptionEnum.ApplicationScopeArgumentOutOrRange, "Out of range, min. is 0.", "Out of range.");
                }
                freqDependentRefFrequency = value;
            }
        }

        /// <summary>
        /// The exponent of the frequency dependence, 0.01 to 10, with the same clamp-then-throw
        /// pattern as Loss.
        /// </summary>
        public double ExponentVal
        {
            get { return exponentVal; }
            set
            {
                // For 0.001 the exponent becomes 0.01 and then the exception is thrown; for 20 it
                // becomes 10.
                double orgValue = exponentVal;
                try
                {
                    if (value > 10)
                    {
                        orgValue = 10;
                        throw new VNAArgumentException(ExceptionEnum.ApplicationScopeArgumentOutOrRange, "Out of range, max is 10.", "Out of range.");
                    }
                    else if (value < 0.01)
                    {
                        orgValue = 0.01;
                        throw new VNAArgumentException(ExceptionEnum.ApplicationScopeArgumentOutOrRange, "Out of range, min. is 0.01.", "Out of range.");
                    }
                    orgValue = value;
                }
                finally
                {
                    exponentVal = orgValue;
                }
            }
        }
        #endregion
    }
}
