/*
 * Declares math between two traces: two operand traces, each with a data usage type, an operation
 * type and an on switch, and each of these six settings has its own ThreeParamEventArgs change
 * event. CalculationToUse and TheWholeSweepNeeded have no events.
 */
using System;

namespace AC_MiddleTierPublic.PostProcessing
{
    public interface IIntraTraceOp
    {
        event EventHandler<ThreeParamEventArgs<MTEnum.TraceEnum>> Operand1ChangedEvent;
        event EventHandler<ThreeParamEventArgs<MTEnum.TraceEnum>> Operand2ChangedEvent;
        event EventHandler<ThreeParamEventArgs<MTEnum.MathOperationEnum>> IntraTraceOperationTypeChangedEvent;
        event EventHandler<ThreeParamEventArgs<bool>> IntraTraceIsOnChangedEvent;
        event EventHandler<ThreeParamEventArgs<MTEnum.IntraTraceDataUsageTypeEnum>> Operand1DataTypeChangedEvent;
        event EventHandler<ThreeParamEventArgs<MTEnum.IntraTraceDataUsageTypeEnum>> Operand2DataTypeChangedEvent;

        MTEnum.IntraTraceDataUsageTypeEnum Operand1DataType { get; set; }
        MTEnum.IntraTraceDataUsageTypeEnum Operand2DataType { get; set; }
        MTEnum.TraceEnum Operand1 { get; set; }
        MTEnum.TraceEnum Operand2 { get; set; }
        MTEnum.MathOperationEnum IntraTraceOperationType { get; set; }
        bool IntraTraceIsOn { get; set; }
        MTEnum.TraceMathSourceCalculation CalculationToUse { get; set; }
        bool TheWholeSweepNeeded { get; set; }
        /// <summary>
        /// Takes only a bool flag, not the new list itself.
        /// </summary>
        void OperationListChanged(bool changed);
    }
}
