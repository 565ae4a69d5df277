using System;
using System.Collections.Generic;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// The trace's data-with-memory block: while the trace views a math mode, each processed data
    /// point becomes data (op) memory, the memory point taken from the trace's memory buffer.
    /// It runs after the data before memory math is captured and before the graph type conversion.
    /// </summary>
    [Serializable]
    internal class TraceMathOperation : PostProcessingControlBase, ITraceMathOperations
    {
        [NonSerialized]
        private IIParentTrace parentTrace;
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
                viewTraceMode = value;
                IsOn = IsMathView(value);
            }
        }

        public MTEnum.MathOperationEnum DataMemOperationType
        {
            get { return dataMemOperationType; }
            set
            {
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
            set { traceMathDataMode = value; }
        }

        private static bool IsMathView(MTEnum.ViewTraceEnum view)
        {
            return view == MTEnum.ViewTraceEnum.MemoryMath || view == MTEnum.ViewTraceEnum.DataMemoryMath
                || view == MTEnum.ViewTraceEnum.DataMEMMath || view == MTEnum.ViewTraceEnum.DataFileMath;
        }

        internal void SetToDefault()
        {
            ViewTraceMode = MTEnum.ViewTraceEnum.Data;
            dataMemOperationType = MTEnum.MathOperationEnum.Divide;
            traceMathDataMode = MTEnum.TraceMathDataModeEnum.MEMORY_DATA;
        }

        internal void InitializeFromClone(TraceMathOperation clone)
        {
            ViewTraceMode = clone.ViewTraceMode;
            dataMemOperationType = clone.DataMemOperationType;
            traceMathDataMode = clone.TraceMathDataMode;
        }

        /// <summary>
        /// data (op) memory for one point; operations that ignore the memory leave the data.
        /// </summary>
        internal static FloatComplex Apply(MTEnum.MathOperationEnum op, FloatComplex data, FloatComplex memory)
        {
            switch (op)
            {
                case MTEnum.MathOperationEnum.Add:
                case MTEnum.MathOperationEnum.Plus:
                case MTEnum.MathOperationEnum.sum:
                    return data + memory;
                case MTEnum.MathOperationEnum.Subtract:
                case MTEnum.MathOperationEnum.DataMinusMemory:
                case MTEnum.MathOperationEnum.Minus:
                case MTEnum.MathOperationEnum.Subtraction:
                case MTEnum.MathOperationEnum.SUB:
                    return data - memory;
                case MTEnum.MathOperationEnum.Multiply:
                case MTEnum.MathOperationEnum.Mult:
                case MTEnum.MathOperationEnum.Multiplication:
                    return data * memory;
                case MTEnum.MathOperationEnum.Divide:
                case MTEnum.MathOperationEnum.Div:
                case MTEnum.MathOperationEnum.Division:
                    return data / memory;
                default:
                    return data;
            }
        }

        public override void PerformProcessing()
        {
            if (!IsOn || traceMathDataMode == MTEnum.TraceMathDataModeEnum.OFF || parentTrace == null || memoryInOutBuf == null)
                return;
            List<FloatComplex> data = parentTrace.InOutDataAfterMFGC;
            lock (data)
            {
                int stop = Math.Min(StopProcessIndex, Math.Min(data.Count, memoryInOutBuf.Count) - 1);
                for (int i = StartProcessIndex; i <= stop; i++)
                    data[i] = Apply(dataMemOperationType, data[i], memoryInOutBuf[i]);
            }
        }
    }
}
