/*
 * Applies two optional per-point complex operations to a trace's InOutDataAfterMFGC list in place.
 * The first pass combines each point with the matching memory point. The second pass, when
 * intra-trace math is on, overwrites each point with a combination of two operand traces' points
 * taken from the channel's trace collection. Both passes hold a lock on the data list and stop at
 * the shortest list involved. Setting properties only stores values and raises change events;
 * ViewTraceMode alone switches IsOn. The Raise helper tags every intra-trace event with the
 * channel number and the application name.
 */
using System;
using System.Collections.Generic;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// The trace's data-with-memory block: while the trace views a math mode, each processed data
    /// point becomes data (op) memory, the memory point taken from the trace's memory buffer; then,
    /// while inter-trace math is on, it becomes Operand1's point (op) Operand2's point.
    /// It runs after the data before memory math is captured and before the graph type conversion.
    /// </summary>
    [Serializable]
    internal class TraceMathOperation : PostProcessingControlBase, ITraceMathOperations, IIntraTraceOp
    {
        /// <summary>
        /// Not serialized, so after deserialization ParentTrace must be assigned again or
        /// PerformProcessing returns without doing anything.
        /// </summary>
        [NonSerialized]
        private IIParentTrace parentTrace;
        /// <summary>
        /// Taken from the parent at construction. It is not serialized, so it is null after
        /// deserialization and the data/memory pass is skipped until MemoryInOutBuf is assigned.
        /// </summary>
        [NonSerialized]
        private List<FloatComplex> memoryInOutBuf;
        private MTEnum.ViewTraceEnum viewTraceMode = MTEnum.ViewTraceEnum.Data;
        private MTEnum.MathOperationEnum dataMemOperationType = MTEnum.MathOperationEnum.Divide;
        private MTEnum.TraceMathDataModeEnum traceMathDataMode = MTEnum.TraceMathDataModeEnum.MEMORY_DATA;

        [field: NonSerialized]
        public event EventHandler DataMemOperationTypeEvent;

        public TraceMathOperation(IIParentTrace parentTrace)
            : base(parentTrace.ActionClass)
        {
            this.parentTrace = parentTrace;
            this.memoryInOutBuf = parentTrace.MemoryInOutBuf;
        }

        internal IIParentTrace ParentTrace
        {
            get { return parentTrace; }
            set { parentTrace = value; }
        }

        internal List<FloatComplex> MemoryInOutBuf
        {
            get { return memoryInOutBuf; }
            set { memoryInOutBuf = value; }
        }

        /// <summary>
        /// The trace's view; the math is on for the data-memory math views.
        /// </summary>
        public MTEnum.ViewTraceEnum ViewTraceMode
        {
            get { return viewTraceMode; }
            set
            {
                // There is no equality check, so every assignment recomputes IsOn even when the
                // view is unchanged.
                viewTraceMode = value;
                IsOn = IsMathView(value);
            }
        }

        public MTEnum.MathOperationEnum DataMemOperationType
        {
            get { return dataMemOperationType; }
            set
            {
                // Assigning the current value raises nothing. A change sends the new operation
                // together with the channel number and the application name.
                if (dataMemOperationType != value)
                {
                    dataMemOperationType = value;
                    if (DataMemOperationTypeEvent != null)
                        DataMemOperationTypeEvent(this, new ThreeParamEventArgs<MTEnum.MathOperationEnum>(value, ChanNum, ActionClass.AppName));
                }
            }
        }

        public MTEnum.TraceMathDataModeEnum TraceMathDataMode
        {
            get { return traceMathDataMode; }
            // Stored without an event. OFF disables the data/memory pass even in a math view.
            set { traceMathDataMode = value; }
        }

        private static bool IsMathView(MTEnum.ViewTraceEnum view)
        {
            // Only these four views turn the math on; Data and every other view turn it off.
            return view == MTEnum.ViewTraceEnum.MemoryMath || view == MTEnum.ViewTraceEnum.DataMemoryMath
                || view == MTEnum.ViewTraceEnum.DataMEMMath || view == MTEnum.ViewTraceEnum.DataFileMath;
        }

        internal void SetToDefault()
        {
            // Goes through the property so that IsOn is also cleared. The other two fields are
            // written directly and raise no event.
            ViewTraceMode = MTEnum.ViewTraceEnum.Data;
            dataMemOperationType = MTEnum.MathOperationEnum.Divide;
            traceMathDataMode = MTEnum.TraceMathDataModeEnum.MEMORY_DATA;
        }

        internal void InitializeFromClone(TraceMathOperation clone)
        {
            // Only the data/memory settings are copied. The intra-trace operands, operation and on
            // flag keep their current values.
            ViewTraceMode = clone.ViewTraceMode;
            dataMemOperationType = clone.DataMemOperationType;
            traceMathDataMode = clone.TraceMathDataMode;
        }

        /// <summary>
        /// data (op) memory for one point; operations that ignore the memory leave the data.
        /// </summary>
        internal static FloatComplex Apply(MTEnum.MathOperationEnum op, FloatComplex data, FloatComplex memory)
        {
            // Worked example: Subtract with data 3+1i and memory 1+1i gives 2+0i.
            switch (op)
            {
                case MTEnum.MathOperationEnum.Add:
                    return data + memory;
                case MTEnum.MathOperationEnum.Subtract:
                    return data - memory;
                case MTEnum.MathOperationEnum.Multiply:
                    return data * memory;
                case MTEnum.MathOperationEnum.Divide:
                    return data / memory;
                default:
                    return data;
            }
        }

        public override void PerformProcessing()
        {
            if (parentTrace == null)
                return;
            // The list is modified in place; nothing is copied.
            List<FloatComplex> data = parentTrace.InOutDataAfterMFGC;
            if (IsOn && traceMathDataMode != MTEnum.TraceMathDataModeEnum.OFF && memoryInOutBuf != null)
            {
                // The lock is taken on the list object itself, so it only keeps out code that
                // locks the same list.
                lock (data)
                {
                    // The stop is clipped to both lists, but StartProcessIndex is used as given.
                    // With 201 data points, 101 memory points and a stop index of 200, points 0 to
                    // 100 are processed.
                    int stop = Math.Min(StopProcessIndex, Math.Min(data.Count, memoryInOutBuf.Count) - 1);
                    for (int i = StartProcessIndex; i <= stop; i++)
                        data[i] = Apply(dataMemOperationType, data[i], memoryInOutBuf[i]);
                }
            }
            // Runs whether or not the first pass ran. Every point in range is overwritten, and
            // Apply here never reads this trace's current value at that point.
            if (intraTraceIsOn)
            {
                // Operand1 (op) Operand2, after this trace's own data/memory math
                List<FloatComplex> op1 = OperandData(operand1, operand1DataType);
                List<FloatComplex> op2 = OperandData(operand2, operand2DataType);
                lock (data)
                {
                    // The stop is clipped to the shortest of the three lists.
                    int stop = Math.Min(StopProcessIndex, Math.Min(data.Count, Math.Min(op1.Count, op2.Count)) - 1);
                    for (int i = StartProcessIndex; i <= stop; i++)
                        data[i] = Apply(intraTraceOperationType, op1[i], op2[i]);
                }
            }
        }

        /// <summary>
        /// The operand trace's points on this channel: its data before its data/memory math
        /// (Data) or after it (DataMemMath).
        /// </summary>
        private List<FloatComplex> OperandData(MTEnum.TraceEnum trace, MTEnum.IntraTraceDataUsageTypeEnum type)
        {
            // The enum's integer value indexes the channel's trace collection directly.
            ITrace t = ChannelComponents.TraceCollection[(int)trace];
            // Any usage type other than Data takes the list after the operand's data/memory math.
            if (type == MTEnum.IntraTraceDataUsageTypeEnum.Data)
                return t.TracePostProcessingDataBuffers[MTEnum.TraceDataBuffEnum.DataBeforeMemMath];
            return t.InOutDataAfterMFGC;
        }

        // The trace's intra-trace op settings (Operand1 (op) Operand2, from data or memory): each
        // change is reported through its event with the new value.
        private MTEnum.TraceEnum operand1 = MTEnum.TraceEnum.Tr1;
        private MTEnum.TraceEnum operand2 = MTEnum.TraceEnum.Tr2;
        private MTEnum.IntraTraceDataUsageTypeEnum operand1DataType = MTEnum.IntraTraceDataUsageTypeEnum.Data;
        private MTEnum.IntraTraceDataUsageTypeEnum operand2DataType = MTEnum.IntraTraceDataUsageTypeEnum.Data;
        private MTEnum.MathOperationEnum intraTraceOperationType = MTEnum.MathOperationEnum.Divide;
        /// <summary>
        /// Off by default, so a new instance runs only the data/memory pass.
        /// </summary>
        private bool intraTraceIsOn;
        private MTEnum.TraceMathSourceCalculation calculationToUse = MTEnum.TraceMathSourceCalculation.Formatted;
        private bool theWholeSweepNeeded;
        /// <summary>
        /// Not serialized, so a deserialized instance starts with false.
        /// </summary>
        [NonSerialized]
        private bool operationListIsChanged;

        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<MTEnum.TraceEnum>> Operand1ChangedEvent;
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<MTEnum.TraceEnum>> Operand2ChangedEvent;
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<MTEnum.MathOperationEnum>> IntraTraceOperationTypeChangedEvent;
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<bool>> IntraTraceIsOnChangedEvent;
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<MTEnum.IntraTraceDataUsageTypeEnum>> Operand1DataTypeChangedEvent;
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<MTEnum.IntraTraceDataUsageTypeEnum>> Operand2DataTypeChangedEvent;

        /// <summary>
        /// Does nothing when no handler is attached; otherwise sends the value with the channel
        /// number and the application name.
        /// </summary>
        private void Raise<T>(EventHandler<ThreeParamEventArgs<T>> handler, T value)
        {
            if (handler != null)
                handler(this, new ThreeParamEventArgs<T>(value, ChanNum, ActionClass.AppName));
        }

        public MTEnum.TraceEnum Operand1
        {
            get { return operand1; }
            // This setter and the five below raise their event only when the value actually
            // changes.
            set { if (operand1 != value) { operand1 = value; Raise(Operand1ChangedEvent, value); } }
        }

        public MTEnum.TraceEnum Operand2
        {
            get { return operand2; }
            set { if (operand2 != value) { operand2 = value; Raise(Operand2ChangedEvent, value); } }
        }

        public MTEnum.IntraTraceDataUsageTypeEnum Operand1DataType
        {
            get { return operand1DataType; }
            set { if (operand1DataType != value) { operand1DataType = value; Raise(Operand1DataTypeChangedEvent, value); } }
        }

        public MTEnum.IntraTraceDataUsageTypeEnum Operand2DataType
        {
            get { return operand2DataType; }
            set { if (operand2DataType != value) { operand2DataType = value; Raise(Operand2DataTypeChangedEvent, value); } }
        }

        public MTEnum.MathOperationEnum IntraTraceOperationType
        {
            get { return intraTraceOperationType; }
            set { if (intraTraceOperationType != value) { intraTraceOperationType = value; Raise(IntraTraceOperationTypeChangedEvent, value); } }
        }

        public bool IntraTraceIsOn
        {
            get { return intraTraceIsOn; }
            set { if (intraTraceIsOn != value) { intraTraceIsOn = value; Raise(IntraTraceIsOnChangedEvent, value); } }
        }

        /// <summary>
        /// Stored without raising any event.
        /// </summary>
        public MTEnum.TraceMathSourceCalculation CalculationToUse
        {
            get { return calculationToUse; }
            set { calculationToUse = value; }
        }

        public bool TheWholeSweepNeeded
        {
            get { return theWholeSweepNeeded; }
            set { theWholeSweepNeeded = value; }
        }

        /// <summary>The equation editor's operation list was rebuilt (or not).</summary>
        public void OperationListChanged(bool changed)
        {
            operationListIsChanged = changed;
        }
    }
}
