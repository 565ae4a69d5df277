using System;

namespace AC_MiddleTierPublic.PostProcessing
{
    /// <summary>
    /// Combines the data trace with the memory trace.
    /// </summary>
    public interface ITraceMathOperations
    {
        /// <summary>
        /// Gets the view trace mode.
        /// </summary>
        /// <value>
        /// The view trace mode.
        /// </value>
        MTEnum.ViewTraceEnum ViewTraceMode { get; }

        /// <summary>
        /// Operation applied between data and memory. Changing it raises DataMemOperationTypeEvent.
        /// </summary>
        MTEnum.MathOperationEnum DataMemOperationType { get; set; }

        event EventHandler DataMemOperationTypeEvent;
        MTEnum.TraceMathDataModeEnum TraceMathDataMode { get; set; }
    }
}
