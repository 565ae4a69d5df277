/*
 * A frequency sweep that can be set as start and stop or as center and span. Each value can be set
 * on its own, or a pair can be set together through the Configure methods. The sweep can also take
 * an explicit frequency list or build a harmonic sweep. Events carry the sweep range, step size,
 * point count and harmonic state.
 */
using System;
using System.Collections.Generic;

namespace AC_MiddleTierPublic.Sweep
{
    public interface IFrequencySweep
    {
        event EventHandler<SweepRangeEventArgs<double>> FrequencySweepEvent;
        event EventHandler<ThreeParamEventArgs<double>> StepSizeEvent;
        event EventHandler<ThreeParamEventArgs<int>> FrequencySweepNumPointsEvent;
        event EventHandler<ThreeParamEventArgs<bool>> IsHarmonicSweepChangeEvent;
        /// <summary>
        /// Read-only increment and decrement amounts come in one pair each for start, stop, CW,
        /// center, span and point count. The point pair is int and the rest are double.
        /// </summary>
        double StepSize { get; }
        double StartFreqIncr { get; }
        double StartFreqDecr { get; }
        double StopFreqIncr { get; }
        double StopFreqDecr { get; }
        double CWFreqIncr { get; }
        double CWFreqDecr { get; }
        double CenterFreqIncr { get; }
        double CenterFreqDecr { get; }
        double SpanFreqIncr { get; }
        double SpanFreqDecr { get; }
        int NumPointsIncr { get; }
        int NumPointsDecr { get; }
        double StartFreq { get; set; }
        double StopFreq { get; set; }
        double SpanFreq { get; set; }
        double CenterFreq { get; set; }
        int NumPoints { get; set; }
        void ConfigureCenterSpanFreq(double Center, double Span);
        void ConfigureStartStopFreq(double Start, double Stop);
        /// <summary>
        /// The sweep is exposed as a double array and as three lists: FreqList, FreqListDisplay and
        /// the int FreqIndex.
        /// </summary>
        double[] FrequencyList { get; }
        List<double> FreqList { get; }
        List<double> FreqListDisplay { get; }
        List<int> FreqIndex { get; }
        bool IsHarmonicSweep { get;}
        bool FreqListReady { get; }
        void InputFrequencyList(List<double> freqList);
        void CreateHarmonicSweep();
    }
}
