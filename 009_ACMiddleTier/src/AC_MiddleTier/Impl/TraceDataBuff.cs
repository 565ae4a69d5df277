using System;
using System.Collections.Generic;

using AC_MiddleTierPublic;
using CenterSpace.NMath.Core;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// A trace's complex data buffers along its post processing: the calibrated input (before
    /// MFGC), the data after MFGC and for the display, before and after the memory math, and
    /// before the trace post processing. The several names callers use for one stage give the
    /// same buffer. The buffers before MFGC hold the sweep's points; those after it hold the
    /// display points while MFGC is on.
    /// </summary>
    [Serializable]
    internal class TraceDataBuff : ITraceDataBuffs
    {
        private enum Stage { Input, AfterMFGC, Display, BeforeMemMath, AfterMemMath, BeforePostProcessing, Memory }

        private readonly Dictionary<Stage, List<FloatComplex>> buffers = new Dictionary<Stage, List<FloatComplex>>();

        public TraceDataBuff(int numPoints)
        {
            foreach (Stage stage in Enum.GetValues(typeof(Stage)))
                buffers[stage] = new List<FloatComplex>(new FloatComplex[numPoints]);
        }

        public List<FloatComplex> this[MTEnum.TraceDataBuffEnum key]
        {
            get { return buffers[StageOf(key)]; }
        }

        /// <summary>
        /// The calibrated input buffer's point count (the sweep's points).
        /// </summary>
        public void SetNumPointBeforeMFGC(int numPoints)
        {
            Resize(buffers[Stage.Input], numPoints);
        }

        /// <summary>
        /// The point count of the buffers from MFGC on.
        /// </summary>
        public void SetNumPointAfterMFGC(int numPoints)
        {
            foreach (Stage stage in Enum.GetValues(typeof(Stage)))
            {
                if (stage != Stage.Input)
                    Resize(buffers[stage], numPoints);
            }
        }

        public void SetNumPoints(int numPoints)
        {
            SetNumPointBeforeMFGC(numPoints);
            SetNumPointAfterMFGC(numPoints);
        }

        /// <summary>
        /// Copies one buffer's data into another (which takes its size).
        /// </summary>
        public void CopyFromTo(MTEnum.TraceDataBuffEnum from, MTEnum.TraceDataBuffEnum to)
        {
            List<FloatComplex> src = this[from];
            List<FloatComplex> dst = this[to];
            if (src == dst)
                return;
            lock (dst)
            {
                dst.Clear();
                dst.AddRange(src);
            }
        }

        private static void Resize(List<FloatComplex> list, int numPoints)
        {
            lock (list)
            {
                if (list.Count > numPoints)
                    list.RemoveRange(numPoints, list.Count - numPoints);
                else
                    while (list.Count < numPoints)
                        list.Add(new FloatComplex());
            }
        }

        private static Stage StageOf(MTEnum.TraceDataBuffEnum key)
        {
            switch (key)
            {
                case MTEnum.TraceDataBuffEnum.InOutDataAfterMFGC:
                case MTEnum.TraceDataBuffEnum.InOutAfterMFGC:
                case MTEnum.TraceDataBuffEnum.InOut_Calibrated_after_MFGC:
                    return Stage.AfterMFGC;
                case MTEnum.TraceDataBuffEnum.InOut_Calibrated_Display:
                    return Stage.Display;
                case MTEnum.TraceDataBuffEnum.DataBeforeMemMath:
                case MTEnum.TraceDataBuffEnum.BeforeMemoryMath:
                case MTEnum.TraceDataBuffEnum.InOutBeforeMemMath:
                case MTEnum.TraceDataBuffEnum.Live:
                    return Stage.BeforeMemMath;
                case MTEnum.TraceDataBuffEnum.DataAfterMemMath:
                case MTEnum.TraceDataBuffEnum.MathResult:
                    return Stage.AfterMemMath;
                case MTEnum.TraceDataBuffEnum.DataBeforeTracePostProcessing:
                case MTEnum.TraceDataBuffEnum.DataBeforePostProcessing:
                    return Stage.BeforePostProcessing;
                case MTEnum.TraceDataBuffEnum.Mem:
                    return Stage.Memory;
                default:
                    // InOutData, InOutBeforeMFGC, InOut_Calibrated, TRACEDATA_INPUT, TR_INOUT_DATA_UNFMT,
                    // Data, DataRaw, InputBuff, OriginalBuff, FOR_DATA_MODEL: the calibrated input
                    return Stage.Input;
            }
        }

        /// <summary>
        /// The number of buffers (one per stage), not the number of points.
        /// </summary>
        public int Count
        {
            get { return buffers.Count; }
        }

        /// <summary>
        /// Sizes another buffer that must follow the trace's point count (the equation editor's
        /// subset buffers).
        /// </summary>
        public void SetNumPoints(int numPoints, List<FloatComplex> buffer)
        {
            Resize(buffer, numPoints);
        }
    }
}
