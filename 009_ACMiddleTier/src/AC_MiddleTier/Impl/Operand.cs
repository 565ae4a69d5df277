using System;

using AC_SerialIO;

using AC_MiddleTierPublic;



using AC_MiddleTier.Properties;


using CenterSpace.NMath.Core;
using CenterSpace.NMath.Analysis;
using AC_MiddleTier.Impl.HardwareAbstraction;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// This class provides the operand in an equation editor.
    /// </summary>
    internal class Operand : IOperand
    {
     
    #region Constructors

        /// <summary>
        /// The default constructor.
        /// </summary>
        public Operand()
        {
            // Defaults describe a buffer operand reading the data memory of Seg1 on Ch1; the other
            // fields hold harmless values until a caller sets them through the internal setters.
            operandType = MTEnum.EquationOperandType.Buffer;
            traceName = MTEnum.TraceEnum.Seg1;
            traceDataType = MTEnum.InternalBufferDataType.DataMem;
            traceDataUsageType = MTEnum.IntraTraceDataUsageTypeEquationEditorEnum.DataOnly;
            // The scalar starts at zero, so a Scalar operand used without setting a value
            // contributes 0 + 0i.
            scalar = new FloatComplex(0,0);
            sparameter = MTEnum.SparamCTableEnum.S11;

            // Set index value to -1 to indicate that this parameter is not set.
            index = -1;
            // The default SnP parameter string matches the default S11 selection, so both forms
            // name the same parameter until one is changed.
            snpParameter = "1s11";

            channelNum = MTEnum.ChannelEnum.Ch1;
            // Channel and memory location are used by calibration operands; Current selects the
            // live trace rather than a stored memory.
            memoryLocation = MTEnum.MemoryTraceEnum.Current;
        }
        #endregion


     #region IOperand Members

        /// <summary>
        /// All setters below are internal, so only middle-tier code can change an operand; public
        /// callers see it as read-only through IOperand.
        /// </summary>
        private MTEnum.EquationOperandType operandType;
        /// <summary>
        /// The operand type
        /// </summary>
        public MTEnum.EquationOperandType OperandType
        {
            get { return operandType; }
            internal set { operandType = value; }        
        }

        private MTEnum.TraceEnum traceName;
        /// <summary>
        /// The measurement trace name: SEG1, or SEG2;
        /// </summary>
        public MTEnum.TraceEnum TraceName
        {
            get { return traceName; }
            internal set { traceName = value; }
        }

        private MTEnum.InternalBufferDataType traceDataType;	
        /// <summary>
        /// This is used to specify whether this data is: RAW1, RAW2, Mem1, Mem2
        /// </summary>
        public MTEnum.InternalBufferDataType TraceDataType
        {
            get { return traceDataType; }
            internal set { traceDataType = value; }
        }

        private MTEnum.IntraTraceDataUsageTypeEquationEditorEnum traceDataUsageType;
        /// <summary>
        /// This is used to specify whether to use just "data", "imag(data)", or "real(data)".
        /// None of the other options (i.e., SData, SGmn, RData) are allowed.  
        /// See SCPI command [SENSe1 | SENSe2][:SEGMent<trace>]:DATA:USAGE:TYPE, page 152
        /// </summary>
        public MTEnum.IntraTraceDataUsageTypeEquationEditorEnum TraceDataUsageType
        {
            get { return traceDataUsageType; }
            internal set { traceDataUsageType = value; }
        }

        private FloatComplex scalar;		
        /// <summary>
        /// The value of the Scalar
        /// </summary>
        public FloatComplex Scalar
        {
            get { return scalar; }
            internal set { scalar = value; }
        }

        private MTEnum.SparamCTableEnum sparameter;		
        /// <summary>
        ///  A SnP parameter: Sxy where x and y //must// go from 1 to 4 inclusive.
        ///  The name Sparameter conflicts with the enum name.
        /// </summary>
        public MTEnum.SparamCTableEnum Sparameter
        {
            get { return sparameter; }
            internal set { sparameter = value; }
        }

        /// <summary>
        /// Stays -1 until a conversion table is chosen; code reading Index must treat a negative
        /// value as unset and not use it as a table position.
        /// </summary>
        private int index;		
        /// <summary>
        /// Index of trace conversion table.
        /// </summary>
        public int Index
        {
            get { return index; }
            internal set { index = value; }
        }

        // Additional Member for SnP Parameters
        //----------------------------------------------------------------
        private string snpParameter;
        /// <summary>
        /// This is used to handle the case where SnP files are used.
        /// The scpi command is:
        /// Working with Trace Data: [SENSe1 | SENSe2][:SEGMent<trace>]:DATA:SNP<seg_num> Sxy
        /// </summary>
        public string SnPParameter
        {
            get { return snpParameter; }
            internal set { snpParameter = value; }
        }

        // Members for calibration
        // ----------------------------------------------------------------
        private MTEnum.ChannelEnum channelNum;
        /// <summary>
        /// Get or set channel number
        /// </summary>
        public MTEnum.ChannelEnum ChannelNum
        {
            get { return channelNum; }
            internal set { channelNum = value; }
        }

        private MTEnum.MemoryTraceEnum memoryLocation;
        /// <summary>
        /// Get or set memory
        /// </summary>
        public MTEnum.MemoryTraceEnum MemoryLocation
        {
            get { return memoryLocation; }
            internal set { memoryLocation = value; }
        }
        #endregion
    }
}
