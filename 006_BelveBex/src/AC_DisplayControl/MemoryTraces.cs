/*
 * Five memory-trace drawing classes (sweep-order rectangular, stimulus-placed rectangular, Smith
 * chart, polar and admittance) each keep an optional memory slot and fetch their data through
 * MemoryTraceData.Of, which picks either that slot's stored data or the host trace's single memory
 * buffer. The slot is fixed at construction and can be replaced through MemoryTraceNum. A slotless
 * drawing reports Mem1 through MemoryTraceNum while it still reads the buffer. Once a slot is set
 * through the property, it cannot be cleared back to null that way.
 */
using System.Drawing;
using AC_MiddleTierPublic;

namespace AC_DisplayControl
{
    /// <summary>Where a memory drawing reads its data.</summary>
    internal static class MemoryTraceData
    {
        /// <summary>
        /// The memory slot's stored data in the host's trace memories, or, for a drawing made
        /// without a slot (a graph's one memory trace), the host's memory buffer.
        /// </summary>
        public static IFinalData Of(Trace hostTrace, MTEnum.MemoryTraceEnum? slot)
        {
            // With slot = Mem2 this returns hostTrace.TraceMemories[Mem2].MemoryData; with slot =
            // null it returns hostTrace.TraceMemory, and TraceMemories is not indexed at all.
            return slot.HasValue ? hostTrace.TraceMemories[slot.Value].MemoryData : hostTrace.TraceMemory;
        }
    }

    /// <summary>A rectangular memory trace in sweep order.</summary>
    internal class RectangularMemoryTrace : OrderBasedDrawingTrace, IMemoryTraceDrawingClass
    {
        /// <summary>
        /// Null means the drawing reads the host's memory buffer instead of a numbered slot;
        /// GetFinalData passes it on unchanged.
        /// </summary>
        private MTEnum.MemoryTraceEnum? slot;

        public RectangularMemoryTrace(Scaling scaling, MTEnum.FinalDataEnum dataEnum, Color color, bool isOn, MTEnum.MemoryTraceEnum? memTrace = null)
            : base(scaling, dataEnum, color, isOn)
        {
            slot = memTrace;
        }

        public MTEnum.MemoryTraceEnum MemoryTraceNum
        {
            // Reports Mem1 for a null slot, but GetFinalData still reads the buffer in that case,
            // so this value does not always say where the data comes from.
            get { return slot ?? MTEnum.MemoryTraceEnum.Mem1; }
            // Setting any value, Mem1 included, moves the drawing off the buffer and onto that
            // slot.
            set { slot = value; }
        }

        public override IFinalData GetFinalData(Trace hostTrace)
        {
            return MemoryTraceData.Of(hostTrace, slot);
        }
    }

    /// <summary>A rectangular memory trace placed by stimulus.</summary>
    internal class RectangularFrequencyBasedMemoryTrace : FrequencyBasedDrawingTrace, IMemoryTraceDrawingClass
    {
        /// <summary>
        /// Same null-means-buffer rule as the sweep-order class; the four classes below differ only
        /// in their drawing base class.
        /// </summary>
        private MTEnum.MemoryTraceEnum? slot;

        public RectangularFrequencyBasedMemoryTrace(Scaling scaling, MTEnum.FinalDataEnum dataEnum, Color color, bool isOn, MTEnum.MemoryTraceEnum? memTrace = null)
            : base(scaling, dataEnum, color, isOn)
        {
            slot = memTrace;
        }

        public MTEnum.MemoryTraceEnum MemoryTraceNum
        {
            get { return slot ?? MTEnum.MemoryTraceEnum.Mem1; }
            set { slot = value; }
        }

        public override IFinalData GetFinalData(Trace hostTrace)
        {
            return MemoryTraceData.Of(hostTrace, slot);
        }
    }

    /// <summary>A Smith chart memory trace.</summary>
    internal class CircularMemoryTrace : CircularTraceDrawingClass, IMemoryTraceDrawingClass
    {
        private MTEnum.MemoryTraceEnum? slot;

        public CircularMemoryTrace(Scaling scaling, MTEnum.FinalDataEnum dataEnum, Color color, bool isOn, MTEnum.MemoryTraceEnum? memTrace = null)
            : base(scaling, dataEnum, color, isOn)
        {
            slot = memTrace;
        }

        public MTEnum.MemoryTraceEnum MemoryTraceNum
        {
            get { return slot ?? MTEnum.MemoryTraceEnum.Mem1; }
            set { slot = value; }
        }

        public override IFinalData GetFinalData(Trace hostTrace)
        {
            return MemoryTraceData.Of(hostTrace, slot);
        }
    }

    /// <summary>A polar memory trace.</summary>
    internal class PolarMemoryTraceDrawingClass : PolarTraceDrawingClass, IMemoryTraceDrawingClass
    {
        private MTEnum.MemoryTraceEnum? slot;

        public PolarMemoryTraceDrawingClass(Scaling scaling, MTEnum.FinalDataEnum dataEnum, Color color, bool isOn, MTEnum.MemoryTraceEnum? memTrace = null)
            : base(scaling, dataEnum, color, isOn)
        {
            slot = memTrace;
        }

        public MTEnum.MemoryTraceEnum MemoryTraceNum
        {
            get { return slot ?? MTEnum.MemoryTraceEnum.Mem1; }
            set { slot = value; }
        }

        public override IFinalData GetFinalData(Trace hostTrace)
        {
            return MemoryTraceData.Of(hostTrace, slot);
        }
    }

    /// <summary>An admittance chart memory trace.</summary>
    internal class AdmittanceMemoryTrace : AdmittanceTraceDrawingClass, IMemoryTraceDrawingClass
    {
        private MTEnum.MemoryTraceEnum? slot;

        public AdmittanceMemoryTrace(Scaling scaling, MTEnum.FinalDataEnum dataEnum, Color color, bool isOn, MTEnum.MemoryTraceEnum? memTrace = null)
            : base(scaling, dataEnum, color, isOn)
        {
            slot = memTrace;
        }

        public MTEnum.MemoryTraceEnum MemoryTraceNum
        {
            get { return slot ?? MTEnum.MemoryTraceEnum.Mem1; }
            set { slot = value; }
        }

        public override IFinalData GetFinalData(Trace hostTrace)
        {
            return MemoryTraceData.Of(hostTrace, slot);
        }
    }
}
