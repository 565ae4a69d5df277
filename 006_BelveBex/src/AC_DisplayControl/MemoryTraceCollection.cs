using System;
using System.Collections.Generic;
using System.Drawing;
using AC_MiddleTierPublic;

namespace AC_DisplayControl
{
    /// <summary>
    /// Supporting class for maintaining the memory traces and instantiating the correct memory trace class type based on template type
    /// </summary>
    class MemoryTraceCollection
    {
        /// <summary>
        /// One drawing instance per memory slot, keyed by slot number.
        /// </summary>
        private readonly Dictionary<MTEnum.MemoryTraceEnum, TraceDrawingClass> memoryTraces = new Dictionary<MTEnum.MemoryTraceEnum, TraceDrawingClass>();

        /// <summary>
        /// Dictionary supported collection
        /// </summary>
        public TraceDrawingClass this[MTEnum.MemoryTraceEnum key]
        {
            get
            {
                return this.memoryTraces[key];
            }
            set
            {
                this.memoryTraces[key] = value;
            }
        }

        /// <summary>
        /// Dictionary supported method
        /// </summary>
        /// <returns></returns>
        public Dictionary<MTEnum.MemoryTraceEnum, TraceDrawingClass>.Enumerator GetEnumerator()
        {
            return this.memoryTraces.GetEnumerator();
        }

        /// <summary>
        /// Dictionary supported property
        /// </summary>
        public int Count
        {
            get
            {
                return this.memoryTraces.Count;
            }
        }

        /// <summary>
        /// This indicates whether any of the memory traces are able to be displayed
        /// </summary>
        public bool IsMemoryTraceDisplay { get; set; }

        /// <summary>
        /// Draw all the memoery traces
        /// </summary>
        /// <param name="hostTrace"></param>
        internal void Draw(Trace hostTrace)
        {
            // Only slots that are flagged for display are drawn; each drawn slot is forced on
            // first.
            if (this.IsMemoryTraceDisplay)
            {
                foreach (KeyValuePair<MTEnum.MemoryTraceEnum, TraceDrawingClass> memoryTraceItem in this.memoryTraces)
                {
                    if (!this.IsMemoryTraceDisplay || !hostTrace.TraceMemories[memoryTraceItem.Key].Display) continue;
                    memoryTraceItem.Value.IsOn = true;
                    memoryTraceItem.Value.Draw(hostTrace);
                }
            }
        }

        /// <summary>
        /// Build all the memory traces
        /// </summary>
        /// <typeparam name="MemTraceDrawingClassType"></typeparam>
        /// <param name="hostTrace"></param>
        /// <param name="dataEnum"></param>
        /// <param name="scaling"></param>
        internal void InitializeMemTraces<MemTraceDrawingClassType>( Trace hostTrace, MTEnum.FinalDataEnum dataEnum, Scaling scaling )
        {
            // Adding slots with Dictionary.Add throws if they already exist, so this must run only
            // once per collection.
            for (MTEnum.MemoryTraceEnum memTrace = MTEnum.MemoryTraceEnum.Mem1; memTrace <= MTEnum.MemoryTraceEnum.Mem20; memTrace++)
            {
                Color memTraceColor = hostTrace.MemoryTraceColor[memTrace];
                memoryTraces.Add(memTrace, GetNewMemoryTraceDrawingInstance<MemTraceDrawingClassType>(dataEnum, scaling, memTraceColor, memTrace));

                // Turn off cursor display for the trace memory
                memoryTraces[memTrace].HideCursor();
            }
        }
        
        /// <summary>
        /// Change the drawing type for the memory traces
        /// </summary>
        /// <typeparam name="TargetDrawingType"></typeparam>
        /// <param name="hostTrace"></param>
        /// <param name="scaling"></param>
        /// <param name="dataEnumCache"></param>
        internal void ChangeMemoryTraceDrawingType<TargetDrawingType>(Trace hostTrace, Scaling scaling, MTEnum.FinalDataEnum dataEnumCache)
        {
            // Assumes the keys are the slots from 0 to Count - 1 in order; a gap in the keys
            // raises an exception here that the catch swallows and conversion stops.
            MTEnum.MemoryTraceEnum count = (MTEnum.MemoryTraceEnum)memoryTraces.Count;

            try
            {
                for (MTEnum.MemoryTraceEnum memTrace = 0; memTrace != count; memTrace++)
                {
                    // Slots that already have the target type keep their instance, and with it
                    // their state.
                    if (memoryTraces[memTrace] is TargetDrawingType) continue;
                    Color memTraceColor = hostTrace.MemoryTraceColor[memTrace];
                    bool isOn = memoryTraces[memTrace].IsOn;
                    memoryTraces[memTrace] = GetNewMemoryTraceDrawingInstance<TargetDrawingType>(dataEnumCache, scaling, memTraceColor, memTrace, isOn);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Using the template type return the approriate memory trace instance
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dataEnum"></param>
        /// <param name="scaling"></param>
        /// <param name="memTraceColor"></param>
        /// <param name="memTrace"></param>
        /// <param name="isOn"></param>
        /// <returns></returns>
        private static TraceDrawingClass GetNewMemoryTraceDrawingInstance<T>(MTEnum.FinalDataEnum dataEnum, Scaling scaling, Color memTraceColor, MTEnum.MemoryTraceEnum memTrace, bool isOn = false )
        {
            // Only the listed drawing types can be created; any other T throws ArgumentException.
            if( typeof(T) == typeof(AdmittanceMemoryTrace) )
            {
                return new AdmittanceMemoryTrace(scaling, dataEnum, memTraceColor, isOn, memTrace);
            }
            
            if(typeof(T) == typeof(RectangularMemoryTrace) )
            {
                return new RectangularMemoryTrace(scaling, dataEnum, memTraceColor, isOn, memTrace);
            }

            if (typeof(T) == typeof(PolarMemoryTraceDrawingClass))
            {
                return new PolarMemoryTraceDrawingClass(scaling, dataEnum, memTraceColor, isOn, memTrace);
            }

            if (typeof(T) == typeof(CircularMemoryTrace))
            {
                return new CircularMemoryTrace(scaling, dataEnum, memTraceColor, isOn, memTrace);
            }

            if (typeof(T) == typeof(TimeEyeDiagramMemoryDrawingTrace))
            {
                return new TimeEyeDiagramMemoryDrawingTrace(scaling, dataEnum, memTraceColor, isOn, memTrace);
            }

            if (typeof(T) == typeof(RectangularFrequencyBasedMemoryTrace))
            {
                return new RectangularFrequencyBasedMemoryTrace(scaling, dataEnum, memTraceColor, isOn, memTrace);
            }

            throw new ArgumentException("Invalid type " + typeof(T) + "passed to GetNewMemoryTraceInstance method");
        }
    }
}
