/*
 * Declares a power-sweep file feature: file name, delimiter, value format and alignment settings,
 * each with a change event. It loads file data into a FloatComplex buffer, refreshes that data for
 * the current sweep, and combines it with measured data. Loading returns a message object with an
 * error code and value.
 */
using System;
using System.Collections.Generic;
using CenterSpace.NMath.Core;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic
{
    public interface IPowerSweepEde
    {
        event EventHandler FileNameChangeEvent;
        event EventHandler DelimiterChangeEvent;
        event EventHandler FileValueFormatChangeEvent;
        event EventHandler AlignMethodChangeEvent;
        event EventHandler AlignPointFileValChangeEvent;
        event EventHandler AlignPointMeasValChangeEvent;
        event EventHandler IsPowerInSelectedChangeEvent;
        event EventHandler IsNormOnChangeEvent;
        event EventHandler FileDataAvailableChangeEvent;
        
        string FileName { get; set; }
        MTEnum.DelimiterEnum Delimiter { get; set; }
        MTEnum.PowSweepFileFormat FileValueFormat { get; set; }
        MTEnum.AlignmentMethod AlignMethod { get; set; }
        double AlignPointFileVal { get; set; }
        double AlignPointMeasVal { get; set; }
        bool IsPowerInSelected { get; set; }
        bool IsNormOn { get; set; }
        List<FloatComplex> CurrentFileDataBuf { get; }
        bool FileDataAvailable { get; }

        /// <summary>
        /// Both load methods return an IPowerSweepEdeMsg. The second also enables the file mode.
        /// </summary>
        IPowerSweepEdeMsg LoadFile();
        IPowerSweepEdeMsg LoadAndEnableFileMode();
        void UpdateDataForCurrentSweep();
        /// <summary>
        /// Takes measured data and a math operation type, and writes the result into the
        /// outputBuffer list passed in by the caller.
        /// </summary>
        void PerformFileMathOperation(List<FloatComplex> currentMeasRespData,
                                                MTEnum.MathOperationEnum opType,
                                                List<FloatComplex> outputBuffer);
    }
}
