/*
 * Models one trace memory slot: its display state, graph type, validity, formatted data buffers,
 * eye-diagram settings and gain, and an SMC memory setup. It is tied to a parent configuration and
 * to an IMemory. Changing Display asks the parent to update memory availability and raises
 * DisplayChangeEvent. Turning display on also sets the parent's memory location, and turning it
 * off may reassign the dominant marker memory. Raw data changes on the wrapped memory, while
 * displayed, set ProcessGraphType, which in turn forces the parent to calculate memory data. State
 * is saved and restored through ISerializable, InitializeFromClone and SetToDefault.
 * ConfigurePrevDisplayState and SetLastDisplayAndNumPoints remember display state against a point
 * count so it can be restored later.
 */
using System;
using System.Runtime.Serialization;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;

using AC_MiddleTier.Impl.PostProcessing;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl
{
    [Serializable]
    internal class TraceMemory : ITraceMemory, ISerializable
    {
        #region Fields (10) 

        bool display;
        /// <summary>
        /// Starts true, so a new or deserialized instance is flagged for graph-type processing
        /// until something clears it.
        /// </summary>
        bool processGraphType = true;
        MTEnum.GraphTypeEnum graphType = MTEnum.GraphTypeEnum.Unknown;
        /// <summary>
        /// Field initializers also run for the serialization constructor, so this and the other
        /// initialized fields keep these values when their keys are absent.
        /// </summary>
        bool isMemValidTraceMem = true;
        IMemory memory;
        IFinalData memoryData;
        /// <summary>
        /// Assigned only in the public constructor; readonly keeps it fixed for the instance's
        /// lifetime.
        /// </summary>
        readonly ITraceMemoryConfiguation parent;
        private bool isFormattedMemRecalled;
        private MTEnum.GraphTypeEnum memoryFormattedRecalledGraphType;
        /// <summary>
        /// The display value last requested through Display, kept when invalidity forces the
        /// display off so that it can be restored when the memory becomes valid again.
        /// </summary>
        bool displayUserSetting;
        /// <summary>
        /// Backing delegate for DisplayChangeEvent, changed only through the compare-exchange
        /// accessors.
        /// </summary>
        EventHandler<TwoParamEventArgs<bool, MTEnum.MemoryTraceEnum>> os;

        /// <summary>
        /// eye diagram fields
        /// </summary>
        int lastDisplayOnNumPoints;
        bool lastDisplayState;
        /// <summary>
        /// A gain of 1 is the neutral value and is restored by SetToDefault.
        /// </summary>
        float eyeMemoryGainValue = 1;
        IEyeDiagramParams memoryEyeParams;
        IFinalData memEyeDataAfterGTC;
        bool isEyeData;
        #endregion Fields 

        #region Constructors (2) 

        /// <summary>
        /// memory must be non-null because its event is subscribed immediately. The handler is
        /// never unsubscribed here, so the memory keeps a reference to this instance.
        /// </summary>
        public TraceMemory(ITraceMemoryConfiguation config, IMemory memory)
        {
            this.memory = memory;
            this.memoryData = new FinalData(MTEnum.TraceBuffEnum.Momery);
            this.parent = config;
            memory.MemoryRawDataChangeEvent += RawMemoryDataChangeEvent;
            this.memoryEyeParams = new EyeDiagramParams();
            this.memEyeDataAfterGTC = new FinalData(MTEnum.TraceBuffEnum.Momery, MTEnum.FinalDataAllocBufEnum.AdHoc);
            // Assigns the smcMemorySetup field declared further down; declaration order does not
            // matter for fields.
            this.smcMemorySetup = new SMCMemorySetup();
        }

        /// <summary>
        /// The event arguments are ignored. Only a displayed memory is flagged, and the
        /// ProcessGraphType setter then sets the parent's CalculateMemoryData.
        /// </summary>
        void RawMemoryDataChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            if (Display)
            {
                ProcessGraphType = true;
            }
        }

        /// <summary>
        /// Restores only the keys listed below. parent, memory and the eye data buffer are not
        /// assigned here.
        /// </summary>
        protected TraceMemory(SerializationInfo info, StreamingContext context)
        {
            try
            {
                foreach (SerializationEntry serializationEntry in info)
                {
                    switch (serializationEntry.Name)
                    {
                        case "Display":
                            display = (bool)serializationEntry.Value;
                            break;
                        case "ProcessGraphType":
                            processGraphType = (bool)serializationEntry.Value;
                            break;
                        case "GraphType":
                            graphType = (MTEnum.GraphTypeEnum)serializationEntry.Value;
                            break;
                        case "IsMemValidTraceMem":
                            isMemValidTraceMem = (bool)serializationEntry.Value;
                            break;
                        case "MemoryData":
                            memoryData = (IFinalData)serializationEntry.Value;
                            break;
                        case "MemoryEyeParams":
                            memoryEyeParams = (IEyeDiagramParams)serializationEntry.Value;
                            break;
                        case "EyeMemoryGain":
                            // Goes through the property, which only assigns the field.
                            EyeMemoryGainValue = (float)serializationEntry.Value;
                            break;
                        case "SMCMemorySetup":
                            smcMemorySetup = (ISMCMemorySetup)serializationEntry.Value;
                            break;
                    } // switch result
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of TraceMemory.", ex);
                throw;
            }
        } // constructor
        #endregion Constructors 

        #region Events (1) 
        /// <summary>
        /// Each accessor reads the current delegate, builds the combined or reduced one, and swaps
        /// it in only if no other thread changed it meanwhile, retrying otherwise. This keeps
        /// concurrent subscribe and unsubscribe calls from losing a handler without taking a lock.
        /// </summary>
        public event EventHandler<TwoParamEventArgs<bool, MTEnum.MemoryTraceEnum>> DisplayChangeEvent
        {
            add
            {
                EventHandler<TwoParamEventArgs<bool, MTEnum.MemoryTraceEnum>> ot;
                EventHandler<TwoParamEventArgs<bool, MTEnum.MemoryTraceEnum>> prev;
                do
                {
                    prev = os;
                    ot = (EventHandler<TwoParamEventArgs<bool, MTEnum.MemoryTraceEnum>>)Delegate.Combine(prev, value);
                } while (prev != System.Threading.Interlocked.CompareExchange(ref os, ot, prev));
            }
            remove
            {
                EventHandler<TwoParamEventArgs<bool, MTEnum.MemoryTraceEnum>> ot;
                EventHandler<TwoParamEventArgs<bool, MTEnum.MemoryTraceEnum>> prev;
                do
                {
                    prev = os;
                    ot = (EventHandler<TwoParamEventArgs<bool, MTEnum.MemoryTraceEnum>>)Delegate.Remove(prev, value);
                } while (prev != System.Threading.Interlocked.CompareExchange(ref os, ot, prev));
            }
        }

        #endregion Events 

        #region Properties (16) 

        /// <summary>
        /// The block guarded by the change test runs only on a real change: validation, the
        /// user-setting update, the parent's availability update and the event. The true and false
        /// branches after it run on every assignment. For example, setting true when already true
        /// still calls SetTraceMemoryLocation and flags ProcessGraphType.
        /// </summary>
        public bool Display
        {
            get { return display; }
            set
            {
                if (value != display)
                {
                    #region internal check
                    // Turning display on is refused when the memory has no trace data, unless a
                    // formatted memory was recalled. Turning it off is never blocked.
                    if (value && (Memory.MemoryTraceAvailable == false) && (MemoryFormattedRecalled == false))
                    {
                        string excepMsg = "Error: Cannot set display trace memory to true " +
                            "if no memory trace data is present";
                        throw new VNAException.VNAArgumentException(VNAException.ExceptionEnum.NumDataPointsAreNotZero,
                            excepMsg, "MemoryTrace");
                    }
                    #endregion internal check

                    displayUserSetting = value;
                    display = displayUserSetting;
                    ((TraceMemoryConfiguration)parent).ConfigureMemoryAvailable();
                    if (os != null)
                    {
                        os(this, new TwoParamEventArgs<bool, MTEnum.MemoryTraceEnum>(value, Memory.MemoryNum));
                    }
                }
                
                if (value)
                {
                    parent.SetTraceMemoryLocation(this.Memory.MemoryNum);
                    ProcessGraphType = true;
                }
                if (!value)
                {
                    // This will gurantee a smart default to occur for Dominant Marker Memory selection
                    ReassignDominantMemory();
                }
            }
        }

        public MTEnum.GraphTypeEnum TraceMemGraphType
        {
            get { return graphType; }
            set { graphType = value; }
        }

        /// <summary>
        /// Acts only when this memory's number is the parent's current dominant marker memory.
        /// </summary>
        void ReassignDominantMemory()
        {
            // If this instance of Memory or its previous state was selected as the DominanmtMemoryMarker
            // We need to reassign a new dominant marker
            if (parent.DominantMarkerMemory == this.Memory.MemoryNum)
            {
                parent.ReassignDominantMemory();
            }
        }
        public bool IsMemValidTraceMem
        {
            get { return isMemValidTraceMem; }
            // When invalid, the display is forced off through the Display setter, which overwrites
            // displayUserSetting, so the saved setting is put back. For example, with a shown
            // memory that becomes invalid, display is false but displayUserSetting stays true, and
            // a later true restores the display. That restore can throw if no trace data is
            // present by then.
            internal set 
            {
                // If memory is not valid, set display to false
                isMemValidTraceMem = value;
                ((Memory)Memory).IsMemValidMemory = value;
                if (value == false)
                {

                    bool userSetting = displayUserSetting;
                    Display = false;
                    displayUserSetting = userSetting;
                    ReassignDominantMemory();
                }
                else
                {
                    Display = displayUserSetting;
                }
            }
        }

        /// <summary>
        /// Updates validity here and on Memory without touching display, the user setting or the
        /// dominant marker.
        /// </summary>
        internal void SetIsMemValidWithoutDependencies(bool value)
        {
            isMemValidTraceMem = value;
            ((Memory)Memory).IsMemValidMemory = value;
        }

        public bool ProcessGraphType
        {
            get { return processGraphType; }
            set
            {
                processGraphType = value;
                // Only ever sets the parent's flag to true; clearing processGraphType leaves the
                // parent flag as it is.
                if (processGraphType && (!parent.CalculateMemoryData))
                {
                    // if the flag was set to recalcualte graphtype, memory data should be calculated
                    parent.CalculateMemoryData = true;
                }
            }
        }

        public IMemory Memory
        {
            get { return memory; }
            internal set { memory = value; }
        }

        public IFinalData MemoryData
        {
            get { return memoryData; }
            internal set { memoryData = value; }
        }

        /// <summary>
        /// When true, Display may be turned on without memory trace data, and GetObjectData saves
        /// display and validity as false.
        /// </summary>
        public bool MemoryFormattedRecalled
        {
            get
            {
                return this.isFormattedMemRecalled;
            }
            set { this.isFormattedMemRecalled = value; }
        }

        public MTEnum.GraphTypeEnum MemoryFormattedRecalledGraphType
        {
            get { return memoryFormattedRecalledGraphType; }
            set { memoryFormattedRecalledGraphType = value; }
        }

        public IEyeDiagramParams MemoryEyeParams
        {
            get { return memoryEyeParams; }
            set { memoryEyeParams = value; }
        }

        public float EyeMemoryGainValue
        {
            get { return eyeMemoryGainValue; }
            set { eyeMemoryGainValue = value; }
        }

        public IFinalData MemoryEyeDataAfterGTC
        {
            get { return memEyeDataAfterGTC; }
            set { memEyeDataAfterGTC = value; }
        }

        public bool IsEyeData
        {
            get { return isEyeData; }
            set { isEyeData = value;}
        }

        private ISMCMemorySetup smcMemorySetup;

        public ISMCMemorySetup SMCMemorySetup
        {
            get { return smcMemorySetup; }
            internal set { smcMemorySetup = value; }
        }
        #endregion Properties 

        #region Methods (6) 

        // Public Methods (3) 

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writes six keys, plus SMCMemorySetup when it is non-null. Memory data, the eye data
            // after GTC and the recalled-formatted state are not written.
            try
            {
                bool displayVal = display;
                bool isMemValid = isMemValidTraceMem;
                // A recalled formatted memory is persisted as hidden and invalid, so it is not
                // shown after loading.
                if (this.MemoryFormattedRecalled == true)
                {
                    displayVal = false;
                    isMemValid = false;
                }
                info.AddValue("Display", displayVal);
                info.AddValue("ProcessGraphType", processGraphType);
                info.AddValue("GraphType", graphType);
                info.AddValue("IsMemValidTraceMem", isMemValid);
                info.AddValue("MemoryEyeParams", memoryEyeParams);
                info.AddValue("EyeMemoryGain", EyeMemoryGainValue);
                if (this.smcMemorySetup != null)
                {
                    info.AddValue("SMCMemorySetup", smcMemorySetup);
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of TraceMemory.", ex);
                throw;
            }
        }

        public void InitializeFromClone(ITraceMemory clone)
        {
            try
            {
                if (clone != null)
                {
                    display = clone.Display;
                    // During a preset state, display is copied but displayUserSetting keeps its
                    // previous value.
                    if (SystemControl.Instance.IsInPresetState == false)
                    {
                        displayUserSetting = clone.Display;
                    }
                    processGraphType = clone.ProcessGraphType;
                    graphType = clone.TraceMemGraphType;
                    isMemValidTraceMem = clone.IsMemValidTraceMem;
                    // The clone is cast to TraceMemory, so a different ITraceMemory implementation
                    // throws InvalidCastException, which is logged and rethrown.
                    this.memoryEyeParams.InitializeFromClone(((TraceMemory)clone).MemoryEyeParams);
                    eyeMemoryGainValue = ((TraceMemory)clone).EyeMemoryGainValue;
                    // Only the point count of the eye buffer is copied, not its data.
                    if (((TraceMemory)clone).MemoryEyeDataAfterGTC != null)
                    {
                        this.memEyeDataAfterGTC.NumPoints = ((TraceMemory)clone).MemoryEyeDataAfterGTC.NumPoints;
                    }
                    else
                    {
                        this.memEyeDataAfterGTC.NumPoints = 0;
                    }
                    // The SMC setup is copied in place only when both sides have one; otherwise
                    // this instance keeps its current setup.
                    if (this.smcMemorySetup != null)
                    {
                        if (clone.SMCMemorySetup != null)
                        {
                            ((SMCMemorySetup)this.smcMemorySetup).InitializeFromClone(clone.SMCMemorySetup);
                        }
                    }
                }
                else
                {
                    SetToDefault();
                }

                // Runs after both branches, so any clone or reset leaves the parent's
                // CalculateMemoryData true.
                ProcessGraphType = true;
            } // try
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in calling InitializeFromClone of GateImpedance.", ex);
                throw;
            }
        }

        
        // Internal Methods (3) 

        internal void ConfigurePrevDisplayState(int numpoints)
        {
            // Restores display only if it was on when last recorded and the point count still
            // matches. For example, recorded at 201 points while shown: a call with 201 sets
            // Display true, and a call with 401 does nothing.
            if (this.lastDisplayState && (numpoints == lastDisplayOnNumPoints))
            {
                this.Display = true;
            }
        }

        internal void SetLastDisplayAndNumPoints(int currentNumPoints)
        {
            // Records the state when the memory has trace data available, or when the incoming
            // point count equals the memory's stored point count.
            if (this.Memory.MemoryTraceAvailable == true || (currentNumPoints == Memory.MemoryTraceNumPoint))
            {
                // update lastDisplayOnState and NumPoints only when the memory is first recorded, or
                // when the memory numpoints matches the input raw dataupdate numpoints
                lastDisplayOnNumPoints = currentNumPoints;
                lastDisplayState = this.display;
            }
        }

        /// <summary>
        /// Sets the graph type to Undefined rather than the field's initial Unknown. Memory and
        /// SMCMemorySetup are cast to their concrete classes, so both must be non-null instances of
        /// those types. displayUserSetting, the recalled-formatted state and the last display
        /// fields are left unchanged.
        /// </summary>
        internal void SetToDefault()
        {
            this.display = false;
            ProcessGraphType = true;
            this.TraceMemGraphType = MTEnum.GraphTypeEnum.Undefined;
            this.isMemValidTraceMem = false;
            this.memoryEyeParams.SetToDefault();
            this.eyeMemoryGainValue = 1;
            this.memEyeDataAfterGTC.NumPoints = 0;
            ((Memory)Memory).SetToDefault();
            ((SMCMemorySetup)SMCMemorySetup).SetToDefault();
        }

        #endregion Methods 
    } // class
}
