/*
 * Holds trace memories keyed by MemoryTraceEnum, reachable through an indexer, GetEnumerator and
 * the MemorySetup dictionary. Several slots are named by role: dominant for markers, dominant for
 * save/recall, used for trace math, replaceable last, last stored and current. Those first three
 * roles, the store-to-memory config type and memory availability each have a three-parameter
 * change event. SetTraceMemoryLocation, AssignNextAvailableMemoryLocation and
 * ReassignDominantMemory are the calls that change slot choices.
 */
#region Using directives

using System;
using System.Collections.Generic;

#endregion

namespace AC_MiddleTierPublic
{
    public interface ITraceMemoryConfiguation
    {
        event EventHandler<ThreeParamEventArgs<MTEnum.MemoryTraceEnum>> DominantMarkerChangeEvent;
        event EventHandler<ThreeParamEventArgs<MTEnum.MemoryTraceEnum>> DominantSaveRecallChangeEvent;
        event EventHandler<ThreeParamEventArgs<MTEnum.MemoryTraceEnum>> MemoryUseForTraceMathChangeEvent;
        event EventHandler<ThreeParamEventArgs<bool>> MemoryTraceAvailableChangeEvent;
        event EventHandler<ThreeParamEventArgs<MTEnum.StoreToMemorySelectionHandling>> StoreToMemoryConfigTypeChangeEvent;
  
        ITraceMemory this[MTEnum.MemoryTraceEnum memTrace] { get; }
        /// <summary>
        /// Declaring this lets foreach walk the memories as key/value pairs without the interface
        /// extending IEnumerable.
        /// </summary>
        IEnumerator<KeyValuePair<MTEnum.MemoryTraceEnum, ITraceMemory>> GetEnumerator();
        IDictionary<MTEnum.MemoryTraceEnum, ITraceMemory> MemorySetup { get; }
        MTEnum.MemoryTraceEnum DominantMarkerMemory { get; set; }
        MTEnum.MemoryTraceEnum DominantSaveRecallMemory { get; set; }
        bool CalculateMemoryData { get; set; }
        MTEnum.MemoryTraceEnum MemoryUseForTraceMath { get; set; }
        MTEnum.MemoryTraceEnum ReplaceableLastLocation { get; set; }
        MTEnum.StoreToMemorySelectionHandling StoreToMemoryConfigType { get; set; }
        MTEnum.MemoryTraceEnum LastMemoryStoredLocation { get; }                
        MTEnum.MemoryTraceEnum CurrentMemoryLocation { get; }
        void SetTraceMemoryLocation(MTEnum.MemoryTraceEnum memTraceNum);
        MTEnum.MemoryTraceEnum AssignNextAvailableMemoryLocation();
        bool MemoryTraceAvailable { get; }
        void ReassignDominantMemory();
        bool SaveRecallMemoryTraceAvailable { get; }
        IFinalData SaveRecallMemoryData { get; }
    }
}
