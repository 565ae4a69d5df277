/*
 * Declares a read-only equation operand: the operand type, trace and data kinds, a complex scalar,
 * an S-parameter, an index, an SnP parameter string, a channel and a memory location.
 */
using System;
using CenterSpace.NMath.Core;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic
{
    public interface IOperand
    {
        MTEnum.EquationOperandType OperandType { get;}
        MTEnum.TraceEnum TraceName { get;}
        MTEnum.InternalBufferDataType TraceDataType { get; }
        MTEnum.IntraTraceDataUsageTypeEquationEditorEnum TraceDataUsageType { get; }
        FloatComplex Scalar { get;}
        MTEnum.SparamCTableEnum Sparameter { get; }
        int Index { get;}
        string SnPParameter { get; }
        MTEnum.ChannelEnum ChannelNum { get; }
        MTEnum.MemoryTraceEnum MemoryLocation { get; }
    }
}
