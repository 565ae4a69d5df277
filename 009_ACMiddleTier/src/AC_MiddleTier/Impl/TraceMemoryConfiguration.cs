/*
 * Holds one trace's memory-trace settings: which memory is dominant for markers, for save/recall
 * and for trace math, how a store to memory picks its location, and a dictionary with one
 * TraceMemory per memory enumeration value. The constructor fills that dictionary from a memory
 * collection. The ConfigureMemory methods then update each memory's availability from point counts
 * and fold the result into a single MemoryTraceAvailable flag. Setters of the public settings
 * raise change events, and clearing MemoryTraceAvailable can switch the parent trace's view mode
 * back to normal. State is saved and restored through ISerializable, or copied from another
 * configuration with InitializeFromClone.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Collections;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;
using USBSensor;
using System.Runtime.Serialization.Formatters.Soap;


namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The class implements ISerializable, so formatter-based serialization goes through
    /// GetObjectData and the protected constructor rather than through field reflection; the string
    /// keys used in the two must stay identical.
    /// </summary>
    [Serializable]
    class TraceMemoryConfiguration : ITraceMemoryConfiguation, ISerializable
    {
        #region "Events"

        /// <summary>
        /// Each event below is raised by the setter of its matching property on every assignment,
        /// even when the value does not change, and carries the new value;
        /// MemoryTraceAvailableChangeEvent is also raised whenever ConfigureMemoryAvailable
        /// recomputes the aggregate flag.
        /// </summary>
        public event System.EventHandler<ThreeParamEventArgs<bool>> MemoryTraceAvailableChangeEvent;
        public event System.EventHandler<ThreeParamEventArgs<MTEnum.MemoryTraceEnum>> DominantMarkerChangeEvent;
        public event System.EventHandler<ThreeParamEventArgs<MTEnum.MemoryTraceEnum>> DominantSaveRecallChangeEvent;
        public event System.EventHandler<ThreeParamEventArgs<MTEnum.MemoryTraceEnum>> MemoryUseForTraceMathChangeEvent;
        public event System.EventHandler<ThreeParamEventArgs<MTEnum.StoreToMemorySelectionHandling>> StoreToMemoryConfigTypeChangeEvent;
        #endregion

        #region "Instance Variables"

        /// <summary>
        /// This stores which memory trace is currently dominant for markers.
        /// </summary>
        private MTEnum.MemoryTraceEnum dominantMemory;

        /// <summary>
        /// This stores which memory trace is currently dominant for save/recall.
        /// </summary>
        private MTEnum.MemoryTraceEnum dominantSaveRecallMemory;

        /// <summary>
        /// This stores which memory trace is going to be used for trace math operations.
        /// </summary>
        private MTEnum.MemoryTraceEnum memoryUseForTraceMath;

        /// <summary>
        /// Chooses how a store to memory picks its target; SetToDefault sets it to
        /// kReplaceableRollingMemory, and the StoreToMemoryConfigType setter raises
        /// StoreToMemoryConfigTypeChangeEvent.
        /// </summary>
        private MTEnum.StoreToMemorySelectionHandling storeToMemoryConfigType;

        /// <summary>
        /// This is the memory where a store to memory will be located.
        /// </summary>
        private MTEnum.MemoryTraceEnum lastStoredLocation;

        /// <summary>
        /// This is the memory that is display when the store to memory configuration 
        /// is setup for that behavior.
        /// </summary>
        private MTEnum.MemoryTraceEnum currentMemLocation;

        /// <summary>
        /// Exposed as ReplaceableLastLocation; SetToDefault resets it to kMem1, and within this
        /// class it is otherwise only read by that getter, GetObjectData and InitializeFromClone.
        /// </summary>
        private MTEnum.MemoryTraceEnum replaceablenextLocation;

        /// <summary>
        /// Flag indicating there is trace memory available for the current trace.
        /// </summary>
        private bool memoryTraceAvailable;

        /// <summary>
        /// This stores a reference to the parent trace as when notifications need to be fired
        /// we need access to that.
        /// </summary>
        private readonly IIParentTrace parentTrace;

        /// <summary>
        /// Stores a collection of all trace memories.
        /// </summary>
        private readonly IDictionary<MTEnum.MemoryTraceEnum, ITraceMemory> memorySetup;
        #endregion

        #region "Constructors"

        /// <summary>
        /// This is a static utility to quickly get the memory trace enumeration
        /// for a given trace.  It assumes that Memories are defined in the same order as
        /// traces.
        /// </summary>
        public static MTEnum.MemoryTraceEnum GetCorrespondingMemoryTraceGivenTraceEnum(MTEnum.TraceEnum traceNum)
        {
            MTEnum.MemoryTraceEnum memTrace;
            // Maps kTraceN to kMemN for N from 1 to 16, for example kTrace5 gives kMem5; any other
            // value falls to the default branch.
            switch (traceNum)
            {
                case MTEnum.TraceEnum.kTrace1:
                    {
                        memTrace = MTEnum.MemoryTraceEnum.kMem1;
                        break;
                    }
                case MTEnum.TraceEnum.kTrace2:
                    {
                        memTrace = MTEnum.MemoryTraceEnum.kMem2;
                        break;
                    }
                case MTEnum.TraceEnum.kTrace3:
                    {
                        memTrace = MTEnum.MemoryTraceEnum.kMem3;
                        break;
                    }
                case MTEnum.TraceEnum.kTrace4:
                    {
                        memTrace = MTEnum.MemoryTraceEnum.kMem4;
                        break;
                    }
                case MTEnum.TraceEnum.kTrace5:
                    {
                        memTrace = MTEnum.MemoryTraceEnum.kMem5;
                        break;
                    }
                case MTEnum.TraceEnum.kTrace6:
                    {
                        memTrace = MTEnum.MemoryTraceEnum.kMem6;
                        break;
                    }
                case MTEnum.TraceEnum.kTrace7:
                    {
                        memTrace = MTEnum.MemoryTraceEnum.kMem7;
                        break;
                    }
                case MTEnum.TraceEnum.kTrace8:
                    {
                        memTrace = MTEnum.MemoryTraceEnum.kMem8;
                        break;
                    }
                case MTEnum.TraceEnum.kTrace9:
                    {
                        memTrace = MTEnum.MemoryTraceEnum.kMem9;
                        break;
                    }
                case MTEnum.TraceEnum.kTrace10:
                    {
                        memTrace = MTEnum.MemoryTraceEnum.kMem10;
                        break;
                    }
                case MTEnum.TraceEnum.kTrace11:
                    {
                        memTrace = MTEnum.MemoryTraceEnum.kMem11;
                        break;
                    }
                case MTEnum.TraceEnum.kTrace12:
                    {
                        memTrace = MTEnum.MemoryTraceEnum.kMem12;
                        break;
                    }
                case MTEnum.TraceEnum.kTrace13:
                    {
                        memTrace = MTEnum.MemoryTraceEnum.kMem13;
                        break;
                    }
                case MTEnum.TraceEnum.kTrace14:
                    {
                        memTrace = MTEnum.MemoryTraceEnum.kMem14;
                        break;
                    }
                case MTEnum.TraceEnum.kTrace15:
                    {
                        memTrace = MTEnum.MemoryTraceEnum.kMem15;
                        break;
                    }
                case MTEnum.TraceEnum.kTrace16:
                    {
                        memTrace = MTEnum.MemoryTraceEnum.kMem16;
                        break;
                    }
                // The default case makes an unmapped trace share kMem1 rather than throw, and
                // keeps memTrace assigned on every path.
                default:
                    {
                        memTrace = MTEnum.MemoryTraceEnum.kMem1;
                        break;
                    }
            }
            return memTrace;
        }

        /// <summary>
        /// Creates the configuration and a trace memory entry for each memory of the collection.
        /// </summary>
        public TraceMemoryConfiguration(IIParentTrace parentTrace, IMemoryCollection memoryCollection)
        {
            // parentTrace is assigned first because SetToDefault reads its TraceNum to pick the
            // default memory.
            this.parentTrace = parentTrace;
            // memorySetup is still null here, so SetToDefault resets only the scalar settings and
            // skips the per-memory reset; the memories are created fresh just below.
            this.SetToDefault();

            this.memorySetup = new Dictionary<MTEnum.MemoryTraceEnum, ITraceMemory>();
            // One entry is added for each value from kMem1 up to but not including kNumMemories,
            // so kNumMemories itself is not a key; memoryCollection must return a memory for each
            // of these values.
            for (MTEnum.MemoryTraceEnum enumTraceMem = MTEnum.MemoryTraceEnum.kMem1; enumTraceMem < MTEnum.MemoryTraceEnum.kNumMemories; enumTraceMem++)
            {

                // Each TraceMemory receives this configuration as its owner, together with the
                // memory object the collection returns for the same enumeration value.
                this.memorySetup.Add(enumTraceMem, new TraceMemory(this, memoryCollection[enumTraceMem]));
            }
        }

        #endregion

        #region "ITraceMemoryConfiguration interface implementation"

        /// <summary>
        /// Points both the last stored and the currently shown location at the given memory,
        /// without validation and without raising any event.
        /// </summary>
        public void SetTraceMemoryLocation(MTEnum.MemoryTraceEnum memTraceNum)
        {
            this.LastMemoryStoredLocation = memTraceNum;
            this.CurrentMemoryLocation = this.LastMemoryStoredLocation;
        }

        /// <summary>
        /// Picks the memory the next store should use, scanning from LastMemoryStoredLocation
        /// itself, and leaves both LastMemoryStoredLocation and CurrentMemoryLocation set to the
        /// chosen memory. On each pass an empty memory wins first, then the fallback once the
        /// counter is exhausted, then a memory holding another trace's data.
        /// </summary>
        public MTEnum.MemoryTraceEnum AssignNextAvailableMemoryLocation()
        {
            // kNumMemories is not a key of MemorySetup, so it serves as the not-yet-found marker
            // that keeps the loop running.
            MTEnum.MemoryTraceEnum ndxAvailable = MTEnum.MemoryTraceEnum.kNumMemories; // invalid value
            MTEnum.MemoryTraceEnum tmpEnum = this.LastMemoryStoredLocation;
            MTEnum.MemoryTraceEnum memoriesChecked = MTEnum.MemoryTraceEnum.kMem1;
            while (ndxAvailable == MTEnum.MemoryTraceEnum.kNumMemories)
            {
                // A memory with no trace stored is taken at once, so if the last stored location
                // is still empty it is reused.
                if (!this.MemorySetup[tmpEnum].Memory.MemoryTraceAvailable)
                {
                    this.LastMemoryStoredLocation = tmpEnum;
                    this.CurrentMemoryLocation = this.LastMemoryStoredLocation;
                    ndxAvailable = this.CurrentMemoryLocation;
                    break;
                }

                // memoriesChecked counts the memories checked. After kNumMemories of them, every memory holds
                // data owned by this trace, so the location after the last stored one is taken,
                // wrapping to kMem1. For example, with 16 memories and the last store in kMem3,
                // the result is kMem4. With the last store in kMem16, the result is kMem1.
                if (memoriesChecked >= MTEnum.MemoryTraceEnum.kNumMemories)
                {
                    if (this.LastMemoryStoredLocation >= (MTEnum.MemoryTraceEnum.kNumMemories - 1))
                    {
                        this.LastMemoryStoredLocation = MTEnum.MemoryTraceEnum.kMem1;
                        this.CurrentMemoryLocation = this.LastMemoryStoredLocation;
                        ndxAvailable = this.CurrentMemoryLocation;
                        break;
                    }
                    this.LastMemoryStoredLocation = this.LastMemoryStoredLocation + 1;
                    this.CurrentMemoryLocation = this.LastMemoryStoredLocation;
                    ndxAvailable = this.CurrentMemoryLocation;
                    break;
                }

                // A memory whose data belongs to a different trace may be overwritten, so it is
                // taken before any memory owned by this trace. For example, with parent kTrace2
                // and the last store in kMem5, where kMem5 and kMem6 hold kTrace2 data and kMem7
                // holds kTrace1 data, the result is kMem7.
                if (this.MemorySetup[tmpEnum].Memory.TraceNum != this.parentTrace.TraceNum)
                {
                    this.LastMemoryStoredLocation = tmpEnum;
                    this.CurrentMemoryLocation = this.LastMemoryStoredLocation;
                    ndxAvailable = this.CurrentMemoryLocation;
                    break;
                }

                // memoriesChecked grows on every pass, so the loop always ends within kNumMemories + 1 passes.
                memoriesChecked++;
                tmpEnum++;
                // At the end of the range the scan restarts just after the last stored location,
                // not at kMem1, unless that location is the final memory. In that case the scan
                // continues at kMem1, and LastMemoryStoredLocation is left for the fallback above.
                if (tmpEnum == MTEnum.MemoryTraceEnum.kNumMemories)
                {
                    if (this.LastMemoryStoredLocation >= (MTEnum.MemoryTraceEnum.kNumMemories - 1))
                    {
                        tmpEnum = MTEnum.MemoryTraceEnum.kMem1;
                    }
                    else
                    {
                        tmpEnum = this.LastMemoryStoredLocation + 1;
                    }
                    continue;
                }
            }
            return ndxAvailable;
        }

        /// <summary>
        /// Makes the first memory, in the order the dictionary enumerates its values, whose
        /// IsMemValidMemory is true the dominant marker memory through the property, so
        /// DominantMarkerChangeEvent fires; if no memory is valid, DominantMarkerMemory keeps its
        /// previous value.
        /// </summary>
        public void ReassignDominantMemory()
        {
            MTEnum.MemoryTraceEnum memItem = MTEnum.MemoryTraceEnum.kNumMemories;
            foreach (ITraceMemory memory in this.MemorySetup.Values)
            {
                if (memory.Memory.IsMemValidMemory == true)
                {
                    this.DominantMarkerMemory = memory.Memory.MemoryNum;
                    break;
                }
                else if (MTEnum.MemoryTraceEnum.kNumMemories == memItem)
                {
                    memItem = TraceMemoryConfiguration.GetCorrespondingMemoryTraceGivenTraceEnum(this.parentTrace.TraceNum);
                }
            }
        }
        #endregion

        #region "ISerializable interface implementation" 

        /// <summary>
        /// Rebuilds state from the entries written by GetObjectData, matching them by name.
        /// Unlisted names are ignored, and a missing name leaves that field at its type's default.
        /// parentTrace is not among the entries, so it stays null on an instance made here, and the
        /// events start with no subscribers.
        /// </summary>
        protected TraceMemoryConfiguration(SerializationInfo info, StreamingContext context)
        {

            try
            {
                foreach (SerializationEntry entry in info)
                {
                    switch (entry.Name)
                    {
                        case "DominantMemory":
                            {
                                // Each cast requires the stored value to already be of the
                                // enumeration or bool type; a mismatched value throws
                                // InvalidCastException, which is logged and rethrown below.
                                this.dominantMemory = (MTEnum.MemoryTraceEnum)entry.Value;
                                break;
                            }
                        case "DominantSaveRecallMemory":
                            {
                                this.dominantSaveRecallMemory = (MTEnum.MemoryTraceEnum)entry.Value;
                                break;
                            }
                        case "MemoryUseForTraceMath":
                            {
                                this.memoryUseForTraceMath = (MTEnum.MemoryTraceEnum)entry.Value;
                                break;
                            }
                        case "StoreToMemoryConfig":
                            {
                                this.storeToMemoryConfigType = (MTEnum.StoreToMemorySelectionHandling)entry.Value;
                                break;
                            }
                        case "LastStoreMemoryLocation":
                            {
                                this.lastStoredLocation = (MTEnum.MemoryTraceEnum)entry.Value;
                                break;
                            }
                        case "CurrentMemoryLocation":
                            {
                                this.currentMemLocation = (MTEnum.MemoryTraceEnum)entry.Value;
                                break;
                            }
                        case "ReplaceableNextLocation":
                            {
                                this.replaceablenextLocation = (MTEnum.MemoryTraceEnum)entry.Value;
                                break;
                            }
                        case "MemorySetup":
                            {
                                // The whole dictionary is restored as one object, in place of the
                                // one the public constructor would build.
                                this.memorySetup = (IDictionary<MTEnum.MemoryTraceEnum, ITraceMemory>)entry.Value;
                                break;
                            }
                        case "MemoryTraceAvailable":
                            {
                                this.memoryTraceAvailable = (bool)entry.Value;
                                break;
                            }
                    }
                }

            }
            catch (Exception invalidEx)
            {
                // The failure is logged, and the bare throw rethrows it, so the caller sees the
                // original exception and its stack trace.
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of TraceMemoryConfiguration.", invalidEx);
                throw;
            }
        }

        /// <summary>
        /// LinkDemand requires the immediate caller to hold the SerializationFormatter permission.
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Fields are written directly rather than through the properties, so saving raises
                // no change events; each key here must match a case label in the deserialization
                // constructor.
                info.AddValue("DominantMemory", this.dominantMemory);
                info.AddValue("DominantSaveRecallMemory", this.dominantSaveRecallMemory);
                info.AddValue("MemoryUseForTraceMath", this.memoryUseForTraceMath);
                info.AddValue("StoreToMemoryConfig", this.storeToMemoryConfigType);
                info.AddValue("LastStoreMemoryLocation", this.lastStoredLocation);
                info.AddValue("CurrentMemoryLocation", this.currentMemLocation);
                info.AddValue("ReplaceableNextLocation", this.replaceablenextLocation);
                // The dictionary is written as one value, so the formatter serializes its
                // TraceMemory entries along with it.
                info.AddValue("MemorySetup", this.memorySetup);
                info.AddValue("MemoryTraceAvailable", this.memoryTraceAvailable);
            }
            catch (Exception invalidEx)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of TraceMemoryConfiguration.", invalidEx);
                throw;
            }
        }

        /// <summary>
        /// Copies another configuration's settings into this one without replacing any TraceMemory
        /// object; each existing memory is updated in place from the clone's memory with the same
        /// key.
        /// </summary>
        public void InitializeFromClone(ITraceMemoryConfiguation clone)
        {
            try
            {
                if (clone != null)
                {
                    // Fields are assigned directly, so none of the change events fire during the
                    // copy.
                    this.dominantMemory = clone.DominantMarkerMemory;
                    this.dominantSaveRecallMemory = clone.DominantSaveRecallMemory;
                    this.memoryUseForTraceMath = clone.MemoryUseForTraceMath;
                    this.storeToMemoryConfigType = clone.StoreToMemoryConfigType;

                    this.currentMemLocation = clone.CurrentMemoryLocation;
                    this.lastStoredLocation = clone.LastMemoryStoredLocation;
                    this.replaceablenextLocation = clone.ReplaceableLastLocation;

                    // The clone's MemorySetup must hold every key from kMem1 up to kNumMemories,
                    // and this instance's entries must be TraceMemory objects; otherwise the
                    // lookup or the cast throws, and the exception is logged and rethrown.
                    for (MTEnum.MemoryTraceEnum traceNum = MTEnum.MemoryTraceEnum.kMem1; traceNum < MTEnum.MemoryTraceEnum.kNumMemories; traceNum++)
                    {
                        ((TraceMemory)this.memorySetup[traceNum]).InitializeFromClone(clone.MemorySetup[traceNum]);
                    }

                    // The copied flag is provisional; ConfigureMemoryAvailable below recomputes it
                    // from the copied memories.
                    this.memoryTraceAvailable = clone.MemoryTraceAvailable;
                }
                else
                {
                    // A null clone resets everything to defaults instead of failing.
                    this.SetToDefault();
                }

                // Runs on both branches, so the aggregate flag is recomputed through its setter,
                // raising MemoryTraceAvailableChangeEvent and possibly resetting the parent's view
                // mode.
                this.ConfigureMemoryAvailable();
            }
            catch (Exception invalidEx)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in calling InitializeFromClone of GateImpedance.", invalidEx);
                throw;
            }
        }
        #endregion

        #region "Instance Methods"

        /// <summary>
        /// Resets every setting. With a parent trace, the marker, save/recall, trace math, last
        /// stored and current memories all become the memory matching the trace, for example kMem3
        /// for kTrace3; without a parent they all become kMem1.
        /// </summary>
        internal void SetToDefault()
        {
            this.storeToMemoryConfigType = MTEnum.StoreToMemorySelectionHandling.kReplaceableRollingMemory;
            MTEnum.MemoryTraceEnum defaultMemory = MTEnum.MemoryTraceEnum.kMem1;
            if (this.parentTrace != null)
            {
                defaultMemory = this.lastStoredLocation = TraceMemoryConfiguration.GetCorrespondingMemoryTraceGivenTraceEnum(this.parentTrace.TraceNum);
            }
            this.memoryUseForTraceMath = defaultMemory;
            this.dominantMemory = defaultMemory;
            this.dominantSaveRecallMemory = defaultMemory;
            this.LastMemoryStoredLocation = defaultMemory;
            this.CurrentMemoryLocation = this.LastMemoryStoredLocation;
            this.ReplaceableLastLocation = MTEnum.MemoryTraceEnum.kMem1;

            // The field is set directly, so no event is raised and the parent's view mode is
            // untouched here.
            this.memoryTraceAvailable = false;

            if (this.MemorySetup != null)
            {
                foreach (ITraceMemory memory in this.MemorySetup.Values)
                {
                    // Each memory is reset inside its own try, so a failure is logged and the
                    // remaining memories are still reset; the exception is not rethrown.
                    try
                    {
                        ((TraceMemory)memory).SetToDefault();
                    }
                    catch (Exception ex)
                    {
                        MtELWrapper.WriteErrorToEventLog("Error in settingDefault for TraceMemory object", ex);
                    }
                }
            }
        }
        #endregion

        #region "ITraceMemoryConfiguration implementation"

        /// <summary>
        /// Every assignment raises DominantMarkerChangeEvent, even when the value does not change.
        /// </summary>
        public MTEnum.MemoryTraceEnum DominantMarkerMemory
        {
            get
            {
                return this.dominantMemory;
            }
            set
            {
                this.dominantMemory = value;
                if (this.DominantMarkerChangeEvent != null)
                {
                    this.DominantMarkerChangeEvent(this, new ThreeParamEventArgs<MTEnum.MemoryTraceEnum>(value));
                }
            }
        }

        /// <summary>
        /// Backed by replaceablenextLocation; changing it raises no event.
        /// </summary>
        public MTEnum.MemoryTraceEnum ReplaceableLastLocation
        {
            get
            {
                return this.replaceablenextLocation;
            }
            set
            {
                this.replaceablenextLocation = value;
            }
        }

        #region "IEnumerable interface implementation"

        /// <summary>
        /// Enumerates the key and TraceMemory pairs straight from MemorySetup.
        /// </summary>
        public System.Collections.Generic.IEnumerator<KeyValuePair<MTEnum.MemoryTraceEnum, ITraceMemory>> GetEnumerator()
        {
            return this.MemorySetup.GetEnumerator();
        }

        #endregion

        /// <summary>
        /// A read-only lookup into MemorySetup; a key that is not in the dictionary throws
        /// KeyNotFoundException.
        /// </summary>
        public ITraceMemory this[MTEnum.MemoryTraceEnum memTrace]
        {

            get
            {
                return this.MemorySetup[memTrace];
            }
        }

        /// <summary>
        /// Returns the live dictionary, not a copy, so callers that change it change this
        /// configuration; it is still null while the constructor runs SetToDefault.
        /// </summary>
        public System.Collections.Generic.IDictionary<MTEnum.MemoryTraceEnum, ITraceMemory> MemorySetup
        {
            get
            {
                return this.memorySetup;
            }
        }

        public MTEnum.MemoryTraceEnum MemoryUseForTraceMath
        {
            get
            {
                return this.memoryUseForTraceMath;
            }
            set
            {
                // The field is set before any notification, so both the parent's
                // FireTraceMathAvailableEvents and the MemoryUseForTraceMathChangeEvent handlers
                // see the new memory; the parent is notified first.
                this.memoryUseForTraceMath = value;
                this.parentTrace.FireTraceMathAvailableEvents();
                if (this.MemoryUseForTraceMathChangeEvent != null)
                {
                    this.MemoryUseForTraceMathChangeEvent(this, new ThreeParamEventArgs<MTEnum.MemoryTraceEnum>(value));
                }
            }
        }

        public MTEnum.StoreToMemorySelectionHandling StoreToMemoryConfigType
        {
            get
            {
                return this.storeToMemoryConfigType;
            }
            set
            {
                this.storeToMemoryConfigType = value;
                if (this.StoreToMemoryConfigTypeChangeEvent != null)
                {
                    this.StoreToMemoryConfigTypeChangeEvent(this, new ThreeParamEventArgs<MTEnum.StoreToMemorySelectionHandling> (value));
                }
            }
        }

        /// <summary>
        /// The setters of this property and LastMemoryStoredLocation are internal and raise no
        /// events; SetTraceMemoryLocation, AssignNextAvailableMemoryLocation and SetToDefault set
        /// the two together.
        /// </summary>
        public MTEnum.MemoryTraceEnum CurrentMemoryLocation
        {
            get
            {
                return this.currentMemLocation;
            }
            internal set
            {
                this.currentMemLocation = value;
            }
        }

        public MTEnum.MemoryTraceEnum LastMemoryStoredLocation
        {
            get
            {
                return this.lastStoredLocation;
            }
            internal set
            {
                this.lastStoredLocation = value;
            }
        }

        /// <summary>
        /// Holds no state of its own; reads and writes pass straight through to the parent trace's
        /// GraphTypeConversion.
        /// </summary>
        public bool CalculateMemoryData
        {
            get
            {
                return this.parentTrace.GraphTypeConversion.CalculateMemoryData;
            }
            set
            {
                this.parentTrace.GraphTypeConversion.CalculateMemoryData = value;
            }
        }

        /// <summary>
        /// Marks each memory that is not eye data as available when its stored point count equals
        /// numPoints, and as unavailable otherwise. For example, with numPoints 201, a 201-point
        /// memory becomes available and a 401-point one does not. Eye-data memories are left as
        /// they are, and the aggregate MemoryTraceAvailable flag is not recomputed here.
        /// </summary>
        internal void ConfigureMemoryTraceAvailable(int numPoints)
        {
            foreach (KeyValuePair<MTEnum.MemoryTraceEnum, ITraceMemory> invidualMem in this.memorySetup)
            {
                TraceMemory memory = (TraceMemory)invidualMem.Value;
                if (!memory.IsEyeData)
                {
                    if (memory.Memory.MemoryTraceNumPoint == numPoints)
                    {
                        if ( memory.Memory.MemoryTraceAvailable == false )
                        {
                            memory.Memory.MemoryTraceAvailable = true;
                        }
                    }
                    else
                    {
                        memory.Memory.MemoryTraceAvailable = false;
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same point-count test as ConfigureMemoryTraceAvailable but also tracks each
        /// memory's validity and display state, then recomputes the aggregate flag.
        /// </summary>
        internal void ConfigureMemoryAvailable(int numPoints, int currentNumPoints)
        {
            foreach (KeyValuePair<MTEnum.MemoryTraceEnum, ITraceMemory> invidualMem in this.memorySetup)
            {
                TraceMemory memory = (TraceMemory)invidualMem.Value;
                if ( ! memory.IsEyeData )
                {
                    
                    if (memory.Memory.MemoryTraceNumPoint == numPoints)
                    {
                        if (memory.Memory.MemoryTraceAvailable == false)
                        {
                            memory.Memory.MemoryTraceAvailable = true;
                        }
                        // ConfigurePrevDisplayState runs only when a memory turns valid again, not
                        // on every call for a memory that is already valid.
                        if (!memory.IsMemValidTraceMem)
                        {
                            memory.IsMemValidTraceMem = true;
                            memory.ConfigurePrevDisplayState(numPoints);
                        }
                    }
                    else
                    {
                        // The current point count is recorded first; then the memory is marked
                        // invalid and unavailable, and its formatted-recall flag is cleared.
                        memory.SetLastDisplayAndNumPoints(currentNumPoints);
                        memory.IsMemValidTraceMem = false;
                        memory.Memory.MemoryTraceAvailable = false;
                        memory.MemoryFormattedRecalled = false;
                    }
                }
            }
            // Folds the per-memory results into MemoryTraceAvailable, which raises its event and
            // may reset the view mode.
            this.ConfigureMemoryAvailable();
        }
        #endregion
        #region "Internal Methods"

        /// <summary>
        /// Sets MemoryTraceAvailable to true only if some memory is available, displayed, and
        /// either holds valid memory data or has formatted data recalled; the loop stops at the
        /// first such memory. With no memories, or none that passes all three tests, the flag
        /// becomes false.
        /// </summary>
        internal void ConfigureMemoryAvailable()
        {
            Boolean availableMemory = false;
            foreach (KeyValuePair<MTEnum.MemoryTraceEnum, ITraceMemory> keyValue in this.memorySetup)
            {

                if (keyValue.Value.Memory.MemoryTraceAvailable && keyValue.Value.Display)
                {

                    if (keyValue.Value.Memory.IsMemValidMemory   || keyValue.Value.MemoryFormattedRecalled == true)
                    {
                        availableMemory = true;
                        break;
                    }
                }
            }
            // Assigned through the property, so the change event fires on every call, even when
            // the value is unchanged.
            this.MemoryTraceAvailable = availableMemory;
        }
        #endregion


        #region ITraceMemoryConfiguration Members


        /// <summary>
        /// Reflects only the dominant save/recall memory's own availability, independent of the
        /// aggregate MemoryTraceAvailable flag; the lookup throws if that memory is not a key.
        /// </summary>
        public bool SaveRecallMemoryTraceAvailable
        {
            get 
            {
                ITraceMemory memForSaveRecall = this.memorySetup[this.dominantSaveRecallMemory];
                if (memForSaveRecall.Memory.MemoryTraceAvailable)
                {
                    return true;
                }// end if (memforSaveRecall.MemoryTraceAvailable)
                return false;
            }
        }

        #endregion

        /// <summary>
        /// This attribute returns the memory trace available.  This
        /// is the memory trace available for the current trace setup only.
        /// </summary>
        public bool MemoryTraceAvailable
        {
            get
            {
                return this.memoryTraceAvailable;
            }
            set
            {
                this.memoryTraceAvailable = value;
                // When the flag is false while the parent's view mode needs a memory trace, as
                // decided by HelperFunctions.RequireMemoryTrace, the view mode is forced back to
                // kNormal before the event is raised, so handlers already see the new mode.
                if (!this.memoryTraceAvailable && HelperFunctions.RequireMemoryTrace(this.parentTrace.ViewTraceMode))
                {
                    this.parentTrace.ViewTraceMode = MTEnum.ViewTraceEnum.kNormal;
                }
                if (this.MemoryTraceAvailableChangeEvent != null)
                {
                    this.MemoryTraceAvailableChangeEvent(this, 
                        new ThreeParamEventArgs<bool>(this.memoryTraceAvailable));
                }
            }
        }

        #region ITraceMemoryConfiguration Members

        /// <summary>
        /// This is the save / recall memory data that should be used for ( dominant ).
        /// </summary>
        public AC_MiddleTierPublic.MTEnum.MemoryTraceEnum DominantSaveRecallMemory
        {
            get
            {
                return this.dominantSaveRecallMemory;
            }
            set
            {
                // Every assignment raises DominantSaveRecallChangeEvent with the new value, even
                // when it does not change.
                this.dominantSaveRecallMemory = value;

                if (this.DominantSaveRecallChangeEvent != null)
                {
                    ThreeParamEventArgs<MTEnum.MemoryTraceEnum> newEventArgs = new ThreeParamEventArgs<MTEnum.MemoryTraceEnum>(value);
                    this.DominantSaveRecallChangeEvent(this, newEventArgs);
                }
            }
        }

        public AC_MiddleTierPublic.IFinalData SaveRecallMemoryData
        {
            get 
            {
                // Returns the MemoryData of whichever memory is dominant for save/recall at the
                // time of the call, so it follows later changes to DominantSaveRecallMemory.
                return this.MemorySetup[this.dominantSaveRecallMemory].MemoryData;
            }
        }

        #endregion
    }
}
