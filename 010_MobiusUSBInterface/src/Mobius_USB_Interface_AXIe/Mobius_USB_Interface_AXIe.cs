using System;

using System.Runtime.InteropServices;             //Library to import DLL functions


namespace Mobius_USB_Interface_AXIe
{
    /// <summary>
    /// Indexes of the internal sources, with the total number of source indexes as the last entry.
    /// </summary>
    public enum IntSourceIdx : int
    {
        /// <summary>
        /// Members take their default values 0 to 5, so order matters wherever these are used as
        /// array indexes.
        /// </summary>
        Src1Fwd,
        Src1Rev,
        Src2Fwd,
        Src2Rev,
        LO,
        /// <summary>
        /// Equals the number of source indexes above (5) only while it stays last, so new sources
        /// go before it.
        /// </summary>
        Total_SrcIdx_Cnt
    };

    /// <summary>
    /// Struct used to hold multiple source equations buffered by AXIe driver. C2V requires receiver's parameters. Old HW used to have separate parameters
    /// for left and right receivers. However, old SW code already only uses left receiver's multiplier and divisor to calculate raw ratio. Not sure about offset
    /// because it was not used. For simplicity, use Source one multiplier/divisor/offset for all sources as the equations are very similar between source one
    /// and source two. Finally, the parameter file used by Cal Wizard is different from hardware buffered one. CW uses old formats, meaning it expects two
    /// versions of multiplier and divisor. In order to keep the currnelty buffered HW paramters in the V4 style, make all sources the same (take Src1's), and
    /// when generate CW parameters, fill the second multiplier and divisor from Src1 as it has it set that way.
    /// </summary>
    public struct MultipleSourceEquationData
    {
        //For GetEquationData opcode
        public float fSrc1Multiplier;
        public float fSrc1Divisor;
        public double fSrc1Offset;
        public float fSrc2Multiplier;
        public float fSrc2Divisor;
        public double fSrc2Offset;
        public float fReceiverMultiplier;      //Both left and right receiver have same multiplier and divisor used for FRA operation.
        public float fReceiverDivisor;         //Since receivers always have the same multiplier and divisor for FRA, only take value from left receiver and ignore right receiver.
        public double fReceiverOffset;
        /// <summary>
        /// One flag per equation set, matching the source one, source two and receiver groups
        /// above.
        /// </summary>
        public UInt16 src1CWFlag;
        public UInt16 src2CWFlag;
        public UInt16 ReceiverCWFlag;
    };
}
