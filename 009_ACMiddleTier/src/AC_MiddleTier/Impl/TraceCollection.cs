/*
 * Holds the ordered list of traces for one channel and keeps shared state consistent across them:
 * which traces are displayed (the first NumberOfDisplayTrace by trace number), which single trace
 * is active, and settings pushed down to every trace at once. Setting NumberOfDisplayTrace updates
 * each trace's display flag, breaks couplings that reach a hidden trace, fires its event, narrows
 * the active-trace validator's limit, moves the active trace and raises action flags. Setting
 * ActiveTraceNum moves the IsActive mark and fires its own event. The instrument model given at
 * construction decides trace counts for defaults and cloning and which action flags are raised.
 * The action class and both validators are assigned from outside and must be set before the count
 * and active setters, the response defaults or the four-port helper run.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using System.Windows.Forms;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTier.Impl.Validation;


namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Serialization is custom through ISerializable: GetObjectData writes five named values and
    /// the private constructor reads the same names back, so the two lists must stay in step.
    /// </summary>
    [Serializable()]
    class TraceCollection : ITraceCollection, ICloneable, System.Runtime.Serialization.ISerializable
    {

        #region Member Declaration
        /// <summary>
        /// Index of the active trace in traces, used directly as a list position; only the trace at
        /// this index should have IsActive set.
        /// </summary>
        private TraceEnum activeTraceNum;
        private List<ITrace> traces ;
        /// <summary>
        /// Created empty with room for ten entries; nothing in this class adds to or reads from it,
        /// it is only handed out through PendingActionTraces.
        /// </summary>
        private Queue<ITrace> pendingActionTraces;

        /// <summary>
        /// The first this-many traces by trace number are displayed; traces at or above it are
        /// hidden.
        /// </summary>
        private int numberOfDisplayTrace;

        /// <summary>
        /// Checks new ActiveTraceNum values; its ValidationSpec.Max is rewritten to count minus one
        /// whenever NumberOfDisplayTrace changes.
        /// </summary>
        private Validator<TraceEnum> activeTraceNumValidator;
        /// <summary>
        /// Checks new NumberOfDisplayTrace values; its ValidationSpec.ActionNeeded also supplies
        /// the action flags raised after a count change.
        /// </summary>
        private Validator<int> numberOfTraceValidator;

        /// <summary>
        /// Channel and application identifiers are not used for lookup here; they ride along in
        /// every event args object this class raises.
        /// </summary>
        private ChannelEnum chanNum;
        private bool traceAnnotations;

        /// <summary>
        /// Gives access to the channel components and the action flag set; needed by the count
        /// setter, the four-port allocation and the external test set check.
        /// </summary>
        private IIActionClass actionClass;
        #endregion

        /// <summary>
        /// NonSerialized keeps subscribers out of the stream, so a deserialized collection starts
        /// with no listeners on any of the three events.
        /// </summary>
        [NonSerialized()]
        private EventHandler activeTraceChangeHandler;
        public Queue<ITrace> PendingActionTraces
        {
            get { return pendingActionTraces; }
        }

        public event EventHandler ActiveTraceChangeEvent
        {
            // Synchronized add and remove take a lock on this instance, so concurrent
            // subscriptions do not lose a delegate during the read-combine-write of the field.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { activeTraceChangeHandler += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { activeTraceChangeHandler -= value; }
        }
        [NonSerialized()]
        private EventHandler numberOfTraceHandler;
        public event EventHandler NumberOfTraceEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { numberOfTraceHandler += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { numberOfTraceHandler -= value; }
        }
        [NonSerialized()]
        private EventHandler traceAnnotationsHandler;
        public event EventHandler TraceAnnotationsEvent {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { traceAnnotationsHandler += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { traceAnnotationsHandler -= value; }
        }

        private MTEnum.ApplicationEnum appName;

        #region constructor
        /// <summary>
        /// Builds numberOfTraces traces numbered 0 to n-1, all inactive, then marks trace 0 active;
        /// numberOfTraces must be at least one, since with zero the access to Traces[0] throws.
        /// </summary>
        public TraceCollection(int numberOfTraces, AC_MiddleTierPublic.MTEnum.ValleNor enumValleNor)
        {
            this.m_ValleNor = MTEnum.ValleNor.none;
            this.m_ValleNor = enumValleNor;
            this.Traces = new List<ITrace>();
            for(int i =0; i < numberOfTraces; i++)
            {
                this.Traces.Add(new Trace((TraceEnum)i));
                ((Trace)this.Traces[i]).IsActive = false;
            }
            (((Trace)this.Traces[0])).IsActive = true;
            this.activeTraceNum = (TraceEnum)0;
            // Validators, action class, channel and display count are not set here; the count
            // stays 0 until NumberOfDisplayTrace or SetToDefault is called.
            this.pendingActionTraces = new Queue<ITrace>(10);
        }
        /// <summary>
        /// Because this initializer also runs for the deserialization constructor, a deserialized
        /// collection has model none until something reassigns it.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.ValleNor m_ValleNor = MTEnum.ValleNor.none;
        #endregion

        #region Deserialization
        /// <summary>
        /// Restores only the trace list, display count, active index, channel and application;
        /// validators, action class, annotation flag and the pending queue are not in the stream
        /// and stay unset.
        /// </summary>
        private TraceCollection(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            try
            {
                this.traces = (List<ITrace>)info.GetValue("Traces", (typeof(List<ITrace>)));
                this.numberOfDisplayTrace = (int)info.GetValue("NumberOfDisplayTrace", typeof(int));
                this.activeTraceNum = (TraceEnum)info.GetValue("ActiveTraceNum", typeof(TraceEnum));
                this.chanNum = (ChannelEnum)info.GetValue("ChanNum", typeof(ChannelEnum));
                this.appName = (MTEnum.ApplicationEnum)info.GetValue("AppName", typeof(MTEnum.ApplicationEnum));
            }
            catch (Exception ex)
            {
                // The failure is logged before being rethrown, so a bad stream shows in the event
                // log even if the caller swallows the exception.
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of TraceCollection.", ex);
                throw ex;
            }
        }
        #endregion

        #region GetObjectData
        /// <summary>
        /// Writes the values through the public properties except traces; the names here are the
        /// keys the deserialization constructor reads.
        /// </summary>
        void System.Runtime.Serialization.ISerializable.GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            try
            {
                info.AddValue("Traces", this.traces);
                info.AddValue("NumberOfDisplayTrace", this.NumberOfDisplayTrace);
                info.AddValue("ActiveTraceNum", this.ActiveTraceNum);
                info.AddValue("ChanNum", this.ChanNum);
                info.AddValue("AppName", this.AppName);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of TraceCollection.", ex);
                throw ex;
            }
        }
        #endregion

        #region InitializeFromClone
        /// <summary>
        /// Copies count and active index straight into the fields, skipping the setters, so no
        /// validation, events or action flags happen; then copies each trace from the clone's trace
        /// at the same index.
        /// </summary>
        internal void InitializeFromClone(ITraceCollection clone)
        {
            try
            {
                numberOfDisplayTrace = clone.NumberOfDisplayTrace;
                activeTraceNum = clone.ActiveTraceNum;
                // Trace count copied depends on the model: ANA, microVNA and PNA copy 16 traces,
                // NA and any other model copy 4.
                int maxTraces = 4;
                if (m_ValleNor == MTEnum.ValleNor.ANA || m_ValleNor == MTEnum.ValleNor.microVNA)
                {
                    maxTraces = 16;
                }
                else if (m_ValleNor == MTEnum.ValleNor.PNA)
                {
                    maxTraces = 16;
                }
                else if (m_ValleNor == MTEnum.ValleNor.NA)
                {
                    maxTraces = 4;
                }
                // If this list or the clone has fewer traces than maxTraces, the out-of-range
                // access for each missing index is caught below and logged, and the loop goes on.
                for (int i = 0; i < maxTraces; i++)
                {
                    try
                    {
                        ((Trace)traces[i]).InitializeFromClone(clone[i]);
                    }
                    catch (Exception ex)
                    {
                        // A single trace failing is logged and skipped so the rest of the
                        // collection still takes the clone's settings.
                        MtELWrapper.WriteErrorToEventLog("Error in initializing from clone for Trace # " + i, ex);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region SetToDefault
        /// <summary>
        /// Resets the display count, then every trace, then the active trace, in that order, so the
        /// active-trace validator already carries the limit from the new count when Trc1 is
        /// assigned.
        /// </summary>
        internal void SetToDefault()
        {
            try
            {
                // PNA starts with one displayed trace and every other model with four; both go
                // through the NumberOfDisplayTrace setter, so its events and action flags fire.
                if (m_ValleNor == MTEnum.ValleNor.PNA)
                {
                    this.NumberOfDisplayTrace = 1;
                }
                else
                {
                    this.NumberOfDisplayTrace = 4;
                }
                foreach (ITrace T in traces)
                {
                    try
                    {
                        ((Trace)T).SetToDefault();
                    }
                    catch (System.Exception ex)
                    {
                        // Per-trace failures are logged and skipped so one bad trace does not stop
                        // the others from resetting.
                        MtELWrapper.WriteErrorToEventLog("Error in settingDefault for T " + T.TraceNum, ex);
                    }
                }
                this.ActiveTraceNum = TraceEnum.Trc1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region FourPort
        /// <summary>
        /// Adds the twelve extra four-port S-parameters to every trace's response collection; the
        /// guard on trace 0's response count keeps a repeat call from adding them twice, since
        /// after one run the count is at least twelve.
        /// </summary>
        internal void Allocate4PortParams()
        {
            int numberOfExistingResponse = 9;

            if (this.Traces[0].ResponseCollection.Count < numberOfExistingResponse)
            {
                // Needs ActionClass set; each new parameter is bound to the channel's raw,
                // corrected and post-process data tables for its own entry.
                IIApplicationAccessPoint applicationComponent = this.ActionClass.ChannelComponents;
                ISparamDataCollection raw = applicationComponent.SparamData;

                SParameter s13 = new SParameter(chanNum, (ParamDefEnum.AX), (ParamDefEnum.P), (PortNumberEnum.P2), (ResponseEnum.Ch1_S13), "S13", applicationComponent);
                s13.ActionClass = this.actionClass;
                s13.RawDataInterface = raw[SparamTableEnum.Ch1_S13_Raw];
                s13.CorrectedDataInterface = raw[SparamTableEnum.Ch1_S13_Corrected];
                s13.PostProcessDataInterface = raw[SparamTableEnum.Ch1_S13_PostProcess];

                SParameter s23 = new SParameter(chanNum, ParamDefEnum.BX, ParamDefEnum.P, PortNumberEnum.P2, ResponseEnum.Ch1_S23, "S23", applicationComponent);
                s23.ActionClass = this.actionClass;
                s23.RawDataInterface = raw[SparamTableEnum.Ch1_S23_Raw];
                s23.CorrectedDataInterface = raw[SparamTableEnum.Ch1_S23_Corrected];
                s23.PostProcessDataInterface = raw[SparamTableEnum.Ch1_S23_PostProcess];

                SParameter s31 = new SParameter(chanNum, ParamDefEnum.CX, ParamDefEnum.I, PortNumberEnum.P0, ResponseEnum.Ch1_S31, "S31", applicationComponent);
                s31.ActionClass = this.actionClass;
                s31.RawDataInterface = raw[SparamTableEnum.Ch1_S31_Raw];
                s31.CorrectedDataInterface = raw[SparamTableEnum.Ch1_S31_Corrected];
                s31.PostProcessDataInterface = raw[SparamTableEnum.Ch1_S31_PostProcess];

                SParameter s32 = new SParameter(chanNum, ParamDefEnum.CX, ParamDefEnum.O, PortNumberEnum.P1, ResponseEnum.Ch1_S32, "S32", applicationComponent);
                s32.ActionClass = this.actionClass;
                s32.RawDataInterface = raw[SparamTableEnum.Ch1_S32_Raw];
                s32.CorrectedDataInterface = raw[SparamTableEnum.Ch1_S32_Corrected];
                s32.PostProcessDataInterface = raw[SparamTableEnum.Ch1_S32_PostProcess];

                SParameter s33 = new SParameter(chanNum, ParamDefEnum.CX, ParamDefEnum.P, PortNumberEnum.P2, ResponseEnum.Ch1_S33, "S33", applicationComponent);
                s33.ActionClass = this.actionClass;
                s33.RawDataInterface = raw[SparamTableEnum.Ch1_S33_Raw];
                s33.CorrectedDataInterface = raw[SparamTableEnum.Ch1_S33_Corrected];
                s33.PostProcessDataInterface = raw[SparamTableEnum.Ch1_S33_PostProcess];

                SParameter s14 = new SParameter(chanNum, ParamDefEnum.AX, ParamDefEnum.Q, PortNumberEnum.P3, ResponseEnum.Ch1_S14, "S14", applicationComponent);
                s14.ActionClass = this.actionClass;
                s14.RawDataInterface = raw[SparamTableEnum.Ch1_S14_Raw];
                s14.CorrectedDataInterface = raw[SparamTableEnum.Ch1_S14_Corrected];
                s14.PostProcessDataInterface = raw[SparamTableEnum.Ch1_S14_PostProcess];

                SParameter s24 = new SParameter(chanNum, ParamDefEnum.BX, ParamDefEnum.Q, PortNumberEnum.P3, ResponseEnum.Ch1_S24, "S24", applicationComponent);
                s24.ActionClass = this.actionClass;
                s24.RawDataInterface = raw[SparamTableEnum.Ch1_S24_Raw];
                s24.CorrectedDataInterface = raw[SparamTableEnum.Ch1_S24_Corrected];
                s24.PostProcessDataInterface = raw[SparamTableEnum.Ch1_S24_PostProcess];

                SParameter s34 = new SParameter(chanNum, ParamDefEnum.CX, ParamDefEnum.Q, PortNumberEnum.P3, ResponseEnum.Ch1_S34, "S34", applicationComponent);
                s34.ActionClass = this.actionClass;
                s34.RawDataInterface = raw[SparamTableEnum.Ch1_S34_Raw];
                s34.CorrectedDataInterface = raw[SparamTableEnum.Ch1_S34_Corrected];
                s34.PostProcessDataInterface = raw[SparamTableEnum.Ch1_S34_PostProcess];

                SParameter s41 = new SParameter(chanNum, ParamDefEnum.DX, ParamDefEnum.I, PortNumberEnum.P0, ResponseEnum.Ch1_S41, "S41", applicationComponent);
                s41.ActionClass = this.actionClass;
                s41.RawDataInterface = raw[SparamTableEnum.Ch1_S41_Raw];
                s41.CorrectedDataInterface = raw[SparamTableEnum.Ch1_S41_Corrected];
                s41.PostProcessDataInterface = raw[SparamTableEnum.Ch1_S41_PostProcess];

                SParameter s42 = new SParameter(chanNum, ParamDefEnum.DX, ParamDefEnum.O, PortNumberEnum.P1, ResponseEnum.Ch1_S42, "S42", applicationComponent);
                s42.ActionClass = this.actionClass;
                s42.RawDataInterface = raw[SparamTableEnum.Ch1_S42_Raw];
                s42.CorrectedDataInterface = raw[SparamTableEnum.Ch1_S42_Corrected];
                s42.PostProcessDataInterface = raw[SparamTableEnum.Ch1_S42_PostProcess];

                SParameter s43 = new SParameter(chanNum, ParamDefEnum.DX, ParamDefEnum.P, PortNumberEnum.P2, ResponseEnum.Ch1_S43, "S43", applicationComponent);
                s43.ActionClass = this.actionClass;
                s43.RawDataInterface = raw[SparamTableEnum.Ch1_S43_Raw];
                s43.CorrectedDataInterface = raw[SparamTableEnum.Ch1_S43_Corrected];
                s43.PostProcessDataInterface = raw[SparamTableEnum.Ch1_S43_PostProcess];

                SParameter s44 = new SParameter(chanNum, ParamDefEnum.DX, ParamDefEnum.Q, PortNumberEnum.P3, ResponseEnum.Ch1_S44, "S44", applicationComponent);
                s44.ActionClass = this.actionClass;
                s44.RawDataInterface = raw[SparamTableEnum.Ch1_S44_Raw];
                s44.CorrectedDataInterface = raw[SparamTableEnum.Ch1_S44_Corrected];
                s44.PostProcessDataInterface = raw[SparamTableEnum.Ch1_S44_PostProcess];

                // The same twelve SParameter objects are added to every trace, so all traces share
                // one instance per response rather than holding copies; trace 0 alone decided
                // whether this runs.
                foreach (Trace T in this.traces)
                {
                    ((TraceResponseCollection)T.ResponseCollection).Responses.Add(ResponseEnum.Ch1_S13, s13);
                    ((TraceResponseCollection)T.ResponseCollection).Responses.Add(ResponseEnum.Ch1_S23, s23);
                    ((TraceResponseCollection)T.ResponseCollection).Responses.Add(ResponseEnum.Ch1_S31, s31);
                    ((TraceResponseCollection)T.ResponseCollection).Responses.Add(ResponseEnum.Ch1_S32, s32);
                    ((TraceResponseCollection)T.ResponseCollection).Responses.Add(ResponseEnum.Ch1_S33, s33);
                    ((TraceResponseCollection)T.ResponseCollection).Responses.Add(ResponseEnum.Ch1_S14, s14);
                    ((TraceResponseCollection)T.ResponseCollection).Responses.Add(ResponseEnum.Ch1_S24, s24);
                    ((TraceResponseCollection)T.ResponseCollection).Responses.Add(ResponseEnum.Ch1_S34, s34);
                    ((TraceResponseCollection)T.ResponseCollection).Responses.Add(ResponseEnum.Ch1_S41, s41);
                    ((TraceResponseCollection)T.ResponseCollection).Responses.Add(ResponseEnum.Ch1_S42, s42);
                    ((TraceResponseCollection)T.ResponseCollection).Responses.Add(ResponseEnum.Ch1_S43, s43);
                    ((TraceResponseCollection)T.ResponseCollection).Responses.Add(ResponseEnum.Ch1_S44, s44);
                }
            }
        }
        #endregion

        #region TraceCollection Properties
        /// <summary>
        /// Channel and application values are passed in the event args of all three events raised
        /// by this class.
        /// </summary>
        public ChannelEnum ChanNum
        {
            get { return chanNum; }
            set { chanNum = value; }
        }

        public MTEnum.ApplicationEnum AppName
        {
            get { return appName; }
            set { appName = value; }
        }

        internal Validator<int> NumberOfTraceValidator
        {
            get
            {
                return numberOfTraceValidator;
            }
            set
            {
                numberOfTraceValidator = value;
            }
        }

        internal Validator<TraceEnum> ActiveTraceNumValidator
        {
            get
            {
                return activeTraceNumValidator;
            }
            set
            {
                activeTraceNumValidator = value;
            }
        }

        public List<ITrace> Traces
        {
            get
            {
                return traces;
            }
            set
            {
                traces = value;
            }
        }

        /// <summary>
        /// Key is unboxed to an int and used as a list position, so it must be a boxed int or
        /// TraceEnum in range of Traces.
        /// </summary>
        ITrace ITraceCollection.this[object key]
        {

            get
            {
                return this.Traces[(int)key];
            }
        }

        /// <summary>
        /// Assignment always ends in the finally block, even when validation throws, so the
        /// IsActive mark is moved and the event fires before any exception reaches the caller.
        /// </summary>
        public TraceEnum ActiveTraceNum
        {
            get
            {
                return activeTraceNum;
            }
            set
            {
                TraceEnum oldValue = this.activeTraceNum;
                try
                {
                    try
                    {
                        // The validator writes the value it accepts into oldValue through the ref
                        // argument; oldValue starts as the current index, so a rejected value
                        // leaves the current trace chosen.
                        this.ActiveTraceNumValidator.Validate(value, ref oldValue);
                    }
                    catch (VNAArgumentException ex)
                    {
                        throw ex;
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
                finally
                {
                    try
                    {
                        ((Trace)traces[(int)activeTraceNum]).IsActive = false;

                        // A candidate that is hidden is replaced by the last displayed trace; for
                        // example with four displayed and an accepted 5 whose trace is hidden, the
                        // active index becomes 3.
                        if (this.traces[(int)oldValue].IsDisplay)
                        {
                            this.activeTraceNum = oldValue;
                        }
                        else
                        {
                            this.activeTraceNum = (TraceEnum)(this.NumberOfDisplayTrace - 1);
                        }
                        ((Trace)traces[(int)activeTraceNum]).IsActive = true;
                        if (activeTraceChangeHandler != null)
                        {
                            // Listeners get the final index after the displayed check, not the
                            // value that was requested.
                            activeTraceChangeHandler(this, new ThreeParamEventArgs<TraceEnum>(activeTraceNum, this.ChanNum, this.AppName));
                        }
                    }
                    catch (Exception ex)
                    {
                        MtELWrapper.WriteErrorToEventLog("Error occur around setting ActiveTraceNum",ex);
                        throw ex;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the list at the active index with no check, so it depends on activeTraceNum
        /// staying within the list.
        /// </summary>
        public ITrace ActiveTrace
        {
            get
            {
                return this.Traces[(int)activeTraceNum];
            }
        }

        public IEnumerator<ITrace> GetEnumerator()
        {
            return this.Traces.GetEnumerator();
        }

        /// <summary>
        /// The count drives the display flags of all traces, the allowed range of ActiveTraceNum
        /// and the action flags sent to the action class.
        /// </summary>
        public int NumberOfDisplayTrace
        {
            get
            {
                return this.numberOfDisplayTrace;
            }
            set
            {
                int numberOfDispTrace = this.numberOfDisplayTrace;
                try
                {
                    // The validator writes the value it accepts into numberOfDispTrace through the
                    // ref argument. That variable starts at the current count, and the finally block below applies
                    // whatever it holds.
                    numberOfTraceValidator.Validate(value, ref numberOfDispTrace);

                }
                catch (VNAArgumentException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                finally
                {
                    // As in ActiveTraceNum, this block runs after a validation failure too, so the
                    // whole update below is applied with whatever value numberOfDispTrace holds.
                    try
                    {
                        // The previous count is kept to decide below whether the count grew or
                        // shrank.
                        int oldValue = numberOfDisplayTrace;
                        this.numberOfDisplayTrace = numberOfDispTrace;

                        foreach (Trace T in this.Traces)
                        {
                            if ((int)T.TraceNum < numberOfDisplayTrace)
                            {
                                T.IsDisplay = true;

                                // A displayed trace coupled to a trace that is now hidden is
                                // uncoupled on both sides: each of the two is set to be coupled to
                                // itself.
                                if ((int)T.CoupledTraceNum >= numberOfDisplayTrace)
                                {
                                    TraceEnum coupledTraceNum = T.CoupledTraceNum;
                                    T.CoupledTraceNum = T.TraceNum;
                                    
                                    ITrace coupledTrace = this.Traces[(int)coupledTraceNum];
                                    coupledTrace.CoupledTraceNum = coupledTrace.TraceNum;
                                }
                            }
                            else
                            {
                                T.IsDisplay = false;
                            }
                        }
                        // The count event fires before the active trace moves, so listeners see
                        // the new count while ActiveTraceNum may still name a hidden trace.
                        if (numberOfTraceHandler != null)
                        {
                            numberOfTraceHandler(this, new ThreeParamEventArgs<int>(numberOfDisplayTrace, this.ChanNum, this.AppName));
                        }


                        // The active-trace limit is updated before the ActiveTraceNum assignments
                        // below, which go through that validator.
                        this.ActiveTraceNumValidator.ValidationSpec.Max = (TraceEnum)(numberOfDisplayTrace - 1);

                        // When the count grows, the first newly shown trace becomes active; going
                        // from 2 to 4 makes trace index 2 active.
                        if (numberOfDisplayTrace > oldValue)
                        {
                            this.ActiveTraceNum = (TraceEnum)oldValue;
                        }
                        else if ((int)this.ActiveTraceNum > numberOfDisplayTrace - 1)
                        {
                            this.ActiveTraceNum = (TraceEnum)(numberOfDisplayTrace - 1);
                        }
                        // microVNA, PNA and NA raise only the validator's flags; ANA also raises
                        // the DSP measurement configuration flag; other models raise none, and
                        // SettingChanges runs for all.
                        if (m_ValleNor == MTEnum.ValleNor.microVNA || m_ValleNor == MTEnum.ValleNor.PNA || m_ValleNor == MTEnum.ValleNor.NA)
                        {
                            this.ActionClass.ActionFlag.SetOn((NumberOfTraceValidator.ValidationSpec.ActionNeeded));
                        }
                        else if (m_ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.ANA)
                        {
                            this.ActionClass.ActionFlag.SetOn(NumberOfTraceValidator.ValidationSpec.ActionNeeded | ActionBitField.Flag.DSPSendMeasurementConfigAction);
                        }
                        this.ActionClass.SettingChanges();
                    }
                    catch (Exception ex)
                    {                        
                        MtELWrapper.WriteErrorToEventLog("Error occur around NumberOfDisplayTrace.", ex);
                        throw ex;
                    }
                }
            }
        }

        /// <summary>
        /// Steps forward through the displayed traces and wraps to 0 after the last; with four
        /// displayed and trace 3 active, trace 0 becomes active.
        /// </summary>
        public void NextTraceActive()
        {
            if ((int)this.activeTraceNum < this.NumberOfDisplayTrace - 1)
            {
                this.ActiveTraceNum = (TraceEnum)((int)this.ActiveTraceNum + 1);
            }
            else
            {
                this.ActiveTraceNum = (TraceEnum)0;
            }
        }

        /// <summary>
        /// Steps back and wraps to the last displayed trace; with four displayed and trace 0
        /// active, trace 3 becomes active.
        /// </summary>
        public void PrevTraceActive()
        {
            try
            {
                if ((int)this.activeTraceNum > 0)
                {
                    this.ActiveTraceNum = (TraceEnum)((int)this.ActiveTraceNum - 1);
                }
                else
                {
                    this.ActiveTraceNum = (TraceEnum)(this.NumberOfDisplayTrace - 1);
                }
            }
            catch (Exception ex)
            {
                // Unlike NextTraceActive, a failure here is logged and not passed on, so the
                // caller cannot tell whether the active trace moved.
                MtELWrapper.WriteErrorToEventLog("Error in PrevTraceActive", ex);
            }
        }

        /// <summary>
        /// Stores the flag, then pushes it to every trace whose own flag differs, so traces already
        /// matching are not reassigned.
        /// </summary>
        public bool TraceAnnotations
        {
            get { return traceAnnotations; }
            set
            {
                try
                {
                    this.traceAnnotations = value;
                    foreach (Trace t in Traces)
                    {
                        if (t.DisplayAnnotation != value)
                        {
                            t.DisplayAnnotation = value;
                        }
                    }

                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    // The event fires from finally, so listeners are told even when a trace
                    // rejects the new flag and the exception propagates.
                    if (traceAnnotationsHandler != null)
                    {
                        traceAnnotationsHandler(this, new ThreeParamEventArgs<bool>(this.traceAnnotations, this.ChanNum, this.AppName));
                    }
                }
            }
        }
        #endregion

        #region SetSplitImpedance
        /// <summary>
        /// Gives every trace the same resistive impedance; the reactive term is set to zero for
        /// each.
        /// </summary>
        internal void SetAllTracesImpedance(float impedance)
        {
            foreach (ITrace trc in this.Traces)
            {
                trc.TraceImpedance = impedance;
                trc.TraceImpedanceReactiveTerm = 0.0f;
            }
        }
        #endregion

        #region SetDefaultResponse
        /// <summary>
        /// Read through the action class to the system configuration, so ActionClass must be set
        /// before any of the response defaults below.
        /// </summary>
        private bool IsExternalPortsTestSetOn
        {
            get
            {
                return this.actionClass.ChannelComponents.SysControl.Configuration.IsExternalPortsTestSetOn;
            }
        }
        /// <summary>
        /// Assigns the sixteen single-ended four-port S-parameters to traces 0 to 15; the list must
        /// hold at least sixteen traces or an index beyond its end throws partway, leaving earlier
        /// traces already changed.
        /// </summary>
        public void SetDfltSingleEndedResponse()
        {
            try
            {
                if (!IsExternalPortsTestSetOn)
                {
                    // Thrown before any trace is touched, so a missing external test set leaves
                    // all responses as they were.
                    throw new VNAArgumentException(ExceptionEnum.NotAllowedWOExtSetup, "Not Allowed without FourPort Options.", "Not Allowed");
                }
                this.Traces[0].SetResponse(ResponseEnum.Ch1_S11);
                this.Traces[1].SetResponse(ResponseEnum.Ch1_S21);
                this.Traces[2].SetResponse(ResponseEnum.Ch1_S12);   
                this.Traces[3].SetResponse(ResponseEnum.Ch1_S22);   
                this.Traces[4].SetResponse(ResponseEnum.Ch1_S13);   
                this.Traces[5].SetResponse(ResponseEnum.Ch1_S14);   
                this.Traces[6].SetResponse(ResponseEnum.Ch1_S23);   
                this.Traces[7].SetResponse(ResponseEnum.Ch1_S24);   
                this.Traces[8].SetResponse(ResponseEnum.Ch1_S31);   
                this.Traces[9].SetResponse(ResponseEnum.Ch1_S32);   
                this.Traces[10].SetResponse(ResponseEnum.Ch1_S41);   
                this.Traces[11].SetResponse(ResponseEnum.Ch1_S42);   
                this.Traces[12].SetResponse(ResponseEnum.Ch1_S33);
                this.Traces[13].SetResponse(ResponseEnum.Ch1_S34);
                this.Traces[14].SetResponse(ResponseEnum.Ch1_S43);
                this.Traces[15].SetResponse(ResponseEnum.Ch1_S44);
            }
            catch (VNAArgumentException ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Sets each trace's mixed-mode type first and only then switches it to the Mixed response,
        /// for traces 0 to 15.
        /// </summary>
        public void SetDfltMixedModeWithTwoDiffPairResponse()
        {
            try
            {
                if (!IsExternalPortsTestSetOn)
                {
                    throw new VNAArgumentException(ExceptionEnum.NotAllowedWOExtSetup, "Not Allowed without FourPort Options.", "Not Allowed");
                }
                this.Traces[0].MixedMode.ResponseType = MixedModeEnum.DD11;
                this.Traces[1].MixedMode.ResponseType = MixedModeEnum.DD12;
                this.Traces[2].MixedMode.ResponseType = MixedModeEnum.DD13;
                this.Traces[3].MixedMode.ResponseType = MixedModeEnum.DD14;
                this.Traces[4].MixedMode.ResponseType = MixedModeEnum.DD21;
                this.Traces[5].MixedMode.ResponseType = MixedModeEnum.DD22;
                this.Traces[6].MixedMode.ResponseType = MixedModeEnum.DD23;
                this.Traces[7].MixedMode.ResponseType = MixedModeEnum.DD24;
                this.Traces[8].MixedMode.ResponseType = MixedModeEnum.DD31;
                this.Traces[9].MixedMode.ResponseType = MixedModeEnum.DD32;
                this.Traces[10].MixedMode.ResponseType = MixedModeEnum.DD33;
                this.Traces[11].MixedMode.ResponseType = MixedModeEnum.DD34;
                this.Traces[12].MixedMode.ResponseType = MixedModeEnum.DC41;
                this.Traces[13].MixedMode.ResponseType = MixedModeEnum.DC42;
                this.Traces[14].MixedMode.ResponseType = MixedModeEnum.DC43;
                this.Traces[15].MixedMode.ResponseType = MixedModeEnum.DC44;
                // Every trace in the list is switched to Mixed, including any beyond index 15
                // whose mixed-mode type was not set here.
                foreach (ITrace trc in this.Traces)
                {
                    trc.SetResponse(ResponseEnum.Mixed);
                }
            }
            catch (VNAArgumentException ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Same order as the two-pair layout: sixteen mixed-mode types are assigned first, then
        /// every trace is switched to Mixed.
        /// </summary>
        public void SetDfltMixedModeWithOneDiffPairTwoSingletons()
        {
            try
            {
                if (!IsExternalPortsTestSetOn)
                {
                    throw new VNAArgumentException(ExceptionEnum.NotAllowedWOExtSetup, "Not Allowed without FourPort Options.", "Not Allowed");
                }
                this.Traces[0].MixedMode.ResponseType = MixedModeEnum.SD11;
                this.Traces[1].MixedMode.ResponseType = MixedModeEnum.SD12;
                this.Traces[2].MixedMode.ResponseType = MixedModeEnum.SD13;
                this.Traces[3].MixedMode.ResponseType = MixedModeEnum.SD14;
                this.Traces[4].MixedMode.ResponseType = MixedModeEnum.SD21;
                this.Traces[5].MixedMode.ResponseType = MixedModeEnum.SD22;
                this.Traces[6].MixedMode.ResponseType = MixedModeEnum.SD23;
                this.Traces[7].MixedMode.ResponseType = MixedModeEnum.SD24;
                this.Traces[8].MixedMode.ResponseType = MixedModeEnum.DS31;
                this.Traces[9].MixedMode.ResponseType = MixedModeEnum.DS32;
                this.Traces[10].MixedMode.ResponseType = MixedModeEnum.DS33;
                this.Traces[11].MixedMode.ResponseType = MixedModeEnum.DS34;
                this.Traces[12].MixedMode.ResponseType = MixedModeEnum.SD31;
                this.Traces[13].MixedMode.ResponseType = MixedModeEnum.SD32;
                this.Traces[14].MixedMode.ResponseType = MixedModeEnum.SD33;
                this.Traces[15].MixedMode.ResponseType = MixedModeEnum.SD34;
                foreach (ITrace trc in this.Traces)
                {
                    trc.SetResponse(ResponseEnum.Mixed);
                }
            }
            catch (VNAArgumentException ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Only traces 0 to 8 are changed; the other traces keep their current responses.
        /// </summary>
        public void SetDfltMixedModeWithOneDiffPairOneSingletons()
        {
            try
            {
                if (!IsExternalPortsTestSetOn)
                {
                    throw new VNAArgumentException(ExceptionEnum.NotAllowedWOExtSetup, "Not Allowed without FourPort Options.", "Not Allowed");
                }
                this.Traces[0].MixedMode.ResponseType = MixedModeEnum.SS11;
                this.Traces[1].MixedMode.ResponseType = MixedModeEnum.SS21;
                this.Traces[2].MixedMode.ResponseType = MixedModeEnum.SS31;
                this.Traces[3].MixedMode.ResponseType = MixedModeEnum.SD41;
                this.Traces[4].MixedMode.ResponseType = MixedModeEnum.DS42;
                this.Traces[5].MixedMode.ResponseType = MixedModeEnum.DS12;
                this.Traces[6].MixedMode.ResponseType = MixedModeEnum.DS13;
                this.Traces[7].MixedMode.ResponseType = MixedModeEnum.DS14;
                this.Traces[8].MixedMode.ResponseType = MixedModeEnum.DS14;

                this.Traces[0].SetResponse(ResponseEnum.Mixed);
                this.Traces[1].SetResponse(ResponseEnum.Mixed);
                this.Traces[2].SetResponse(ResponseEnum.Mixed);
                this.Traces[3].SetResponse(ResponseEnum.Mixed);
                this.Traces[4].SetResponse(ResponseEnum.Mixed);
                this.Traces[5].SetResponse(ResponseEnum.Mixed);
                this.Traces[6].SetResponse(ResponseEnum.Mixed);
                this.Traces[7].SetResponse(ResponseEnum.Mixed);
                this.Traces[8].SetResponse(ResponseEnum.Mixed);
            }
            catch (VNAArgumentException ex)
            {
                throw ex;
            }
        }
        #endregion
        #region TurnOffAlternateTraceName  
        /// <summary>
        /// Each trace is handled on its own, so a failure on one is logged and the remaining traces
        /// still change.
        /// </summary>
        public void TurnOffAllAlternateTraceDisplay()
        {
            foreach (ITrace t in this.Traces)
            {
                try
                {
                    t.DisplayAltTraceName = false;
                }
                catch (Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog("Error in TurnOffAllAlternateTraceDisplay for T " + t.TraceNum, ex);
                }
            }
        }

        /// <summary>
        /// Same per-trace handling as TurnOffAllAlternateTraceDisplay: a failing trace is logged
        /// and the loop continues.
        /// </summary>
        public void TurnOnAllAlternateTraceDisplay()
        {
            foreach (ITrace t in this.Traces)
            {
                try
                {
                    t.DisplayAltTraceName = true;
                }
                catch (Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog("Error in TurnOffAllAlternateTraceDisplay for T " + t.TraceNum, ex);
                }
            }
        }
        #endregion
        /// <summary>
        /// Also passed to each four-port parameter built in Allocate4PortParams.
        /// </summary>
        public ActionClass.IIActionClass ActionClass
        {
            get
            {
                return actionClass;
            }
            set
            {
                actionClass = value;
            }
        }

        #region ICloneable Members

        /// <summary>
        /// MemberwiseClone is shallow: the copy shares the same traces list, pending queue,
        /// validators and action class; only the active-trace handler field is cleared on the copy.
        /// </summary>
        public object Clone()
        {
            TraceCollection collection = (TraceCollection)this.MemberwiseClone();
            collection.activeTraceChangeHandler = null;
            return collection;
        }
        #endregion

        #region Display status of the traces
        /// <summary>Shows the first numberOfDisplayTraces traces, as NumberOfDisplayTrace does.</summary>
        public void SetTraceDisplayStatus(int numberOfDisplayTraces)
        {
            // Goes through the NumberOfDisplayTrace setter, so validation, events, active-trace
            // changes and action flags all follow.
            this.NumberOfDisplayTrace = numberOfDisplayTraces;
        }

        /// <summary>The traces shown when numberOfDisplayTraces traces are displayed, in order.</summary>
        public List<TraceEnum> GetDisplayTraceList(int numberOfDisplayTraces)
        {
            // Reads only trace numbers and changes no state; with 3 passed it returns the trace
            // numbers 0, 1 and 2 in list order.
            List<TraceEnum> list = new List<TraceEnum>();
            foreach (ITrace trace in this.Traces)
            {
                if ((int)trace.TraceNum < numberOfDisplayTraces)
                {
                    list.Add(trace.TraceNum);
                }
            }
            return list;
        }

        /// <summary>
        /// Sets one trace's display flag directly, with no validation, no event, and no change to
        /// NumberOfDisplayTrace or the active trace.
        /// </summary>
        public void EnableTrace(TraceEnum traceNum, bool enable)
        {
            ((Trace)this.traces[(int)traceNum]).IsDisplay = enable;
        }

        /// <summary>A trace coupled to another takes over that trace's graph type.</summary>
        public void ResetGraphSettingsBasedOnCoupling(ITrace trace)
        {
            // A self-coupled trace is left alone; otherwise the partner takes this trace's graph
            // type, so if trace 0 is coupled to trace 2, trace 2 gets trace 0's graph type.
            if (trace.CoupledTraceNum != trace.TraceNum)
            {
                ITrace coupledTrace = this.traces[(int)trace.CoupledTraceNum];
                coupledTrace.GraphType = trace.GraphType;
            }
        }
        #endregion
    }
}
