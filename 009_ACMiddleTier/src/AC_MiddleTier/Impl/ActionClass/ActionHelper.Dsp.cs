using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using AC_MiddleTierPublic;
using RalleRa;

namespace AC_MiddleTier.Impl.ActionClass
{
    /// <summary>
    /// The action classes' translations between the middle tier's settings and the DSP's values:
    /// sweep, IF and model codes, the points a transfer collects, the frequency and power lists,
    /// and the measurement translation table that tells the DSP which receivers each driving
    /// port must measure for the channel's traces.
    /// </summary>
    internal static partial class ActionHelper
    {
        #region frequency and power lists

        /// <summary>
        /// Linear step for numSteps steps from start to stop; totalNumPoints becomes numSteps + 1.
        /// A single point has no step.
        /// </summary>
        public static void FindStepSizeKrakatoa(double start, double stop, int numSteps, ref int totalNumPoints, ref double step)
        {
            totalNumPoints = numSteps + 1;
            step = (numSteps > 0) ? (stop - start) / numSteps : 0;
        }

        /// <summary>
        /// Logarithmic step: the step is in decades, (log10(stop) - log10(start)) / numSteps.
        /// totalNumPoints becomes numSteps + 1. Start and stop must be positive.
        /// </summary>
        public static void FindLogStepSize(double start, double stop, int numSteps, ref int totalNumPoints, ref double step)
        {
            totalNumPoints = numSteps + 1;
            if (numSteps > 0 && start > 0 && stop > 0)
                step = (Math.Log10(stop) - Math.Log10(start)) / numSteps;
            else
                step = 0;
        }

        /// <summary>
        /// Fills freqList[0..numPoints-1] with start * 10^(i * step), the step in decades as
        /// FindLogStepSize gives it. The last point is stop exactly.
        /// </summary>
        public static void CalculateLogPositionalList(int totalPoints, int numPoints, double start, double stop, double step, IList<double> freqList)
        {
            int count = Math.Min(Math.Min(numPoints, totalPoints), freqList.Count);
            double logStart = (start > 0) ? Math.Log10(start) : 0;
            for (int i = 0; i < count; i++)
            {
                double value = (start > 0) ? Math.Pow(10, logStart + i * step) : start;
                freqList[i] = (value > stop) ? stop : value;
            }
            if (count > 1)
                freqList[count - 1] = stop;
        }

        /// <summary>
        /// Writes one band of numPoints linear points, start + i * step, into freqList from
        /// strtIndex on, so several bands lie end to end in one list (totalPoints long). The last
        /// point of the band is its stop.
        /// </summary>
        public static void CalculatePositionalListWithStrIndex(int numPoints, int totalPoints, double start, double stop, double step, List<double> freqList, int strtIndex)
        {
            int end = Math.Min(Math.Min(strtIndex + numPoints, totalPoints), freqList.Count);
            for (int i = strtIndex; i < end; i++)
            {
                double value = start + (i - strtIndex) * step;
                freqList[i] = (value > stop) ? stop : value;
            }
            if (end - strtIndex > 1)
                freqList[end - 1] = stop;
        }

        /// <summary>
        /// Every frequency from strtIndex on (up to numPoints of them) is measured: its index entry
        /// is its own position. Entries past the end of either list are left alone.
        /// </summary>
        public static void CalculateFreqIndexWithStrtIndex(int numPoints, List<double> freqList, List<int> freqInd, int strtIndex)
        {
            int end = Math.Min(Math.Min(strtIndex + numPoints, freqInd.Count), freqList.Count);
            for (int i = strtIndex; i < end; i++)
                freqInd[i] = i;
        }

        /// <summary>
        /// Puts the self-test frequencies at the start of freqList. With the external ports test
        /// set on, the points are the same: ports 3 and 4 are tested at the frequencies of ports
        /// 1 and 2.
        /// </summary>
        public static void CalculateSelfTestFrequencyList(List<double> freqList, bool isExternalPortsTestSetOn)
        {
            double[] frequencies = SelfTestFrequencies.Frequencies;
            int count = Math.Min(frequencies.Length, freqList.Count);
            for (int i = 0; i < count; i++)
                freqList[i] = frequencies[i];
        }

        /// <summary>
        /// A power list of numPoints + 1 powers (numPoints steps) from start to stop. In single
        /// power mode (startStopMode) every point is the single power instead.
        /// </summary>
        public static void GenerateNormalPowerList(int numPoints, float start, float stop, bool startStopMode, float singlePower, ref List<float> powerList)
        {
            if (powerList == null)
                powerList = new List<float>();
            powerList.Clear();
            if (numPoints < 0)
                return;

            float step = (numPoints > 0) ? (stop - start) / numPoints : 0f;
            for (int i = 0; i <= numPoints; i++)
                powerList.Add(startStopMode ? singlePower : start + i * step);
            if (!startStopMode && numPoints > 0)
                powerList[numPoints] = stop;
        }

        #endregion

        #region points to collect

        /// <summary>
        /// Time the DSP should take to fill one transfer; with longer points (narrow IF bandwidth,
        /// more averaging) fewer points are collected per transfer.
        /// </summary>
        private const double TransferIntervalSeconds = 0.1;

        /// <summary>
        /// Points a transfer collects: as many as are measured within TransferIntervalSeconds
        /// (one point takes averaging / IF bandwidth seconds), at least 1 and at most numPoints.
        /// </summary>
        private static int PointsPerTransfer(double ifbwHz, int averaging, int numPoints)
        {
            if (averaging < 1)
                averaging = 1;
            if (ifbwHz <= 0)
                ifbwHz = 1;
            double pointTime = averaging / ifbwHz;
            int points = (int)(TransferIntervalSeconds / pointTime);
            if (points < 1)
                points = 1;
            if (numPoints > 0 && points > numPoints)
                points = numPoints;
            return points;
        }

        public static int CalcPointsToCollect(MTEnum.IFBWEnum ifbw, int averaging, int numPoints)
        {
            return PointsPerTransfer(GetIFBWHz(ifbw), averaging, numPoints);
        }

        public static int CalcPointsToCollectKrakatoa(MTEnum.IFBWEnum ifbw, int averaging, int numPoints)
        {
            return PointsPerTransfer(GetIFBWHz(ifbw), averaging, numPoints);
        }

        public static int CalcPointsToCollectKittyHawk(double ifbwHz, int averaging, int numPoints)
        {
            return PointsPerTransfer(ifbwHz, averaging, numPoints);
        }

        public static int CalcPointsToCollectONEPort(double ifbwHz, int averaging, int numPoints)
        {
            return PointsPerTransfer(ifbwHz, averaging, numPoints);
        }

        #endregion

        #region DSP codes

        /// <summary>
        /// The IF bandwidth the DSP is given: the bandwidth in Hz (the DSP divides it by the
        /// averaging to time its window).
        /// </summary>
        public static int GetDSPIFBW(MTEnum.IFBWEnum ifbw)
        {
            return (int)GetIFBWHz(ifbw);
        }

        /// <summary>
        /// The bandwidth in Hz an IFBW setting stands for. The IFBW_* members are the ladder from
        /// 1 Hz to 1 MHz; the enum's other names carry the value in their name (K10 = 10 kHz,
        /// H300 = 300 Hz, IFBWENUM2KHZ = 2 kHz ...).
        /// </summary>
        public static double GetIFBWHz(MTEnum.IFBWEnum ifbw)
        {
            switch (ifbw)
            {
                case MTEnum.IFBWEnum.IFBW_1HZ: return 1;
                case MTEnum.IFBWEnum.IFBW_2HZ: return 2;
                case MTEnum.IFBWEnum.IFBW_3HZ:
                case MTEnum.IFBWEnum.IFBW_3HZ_OCXO:
                case MTEnum.IFBWEnum.IFBW_3HZ_OCXO_OPTION: return 3;
                case MTEnum.IFBWEnum.IFBW_5HZ: return 5;
                case MTEnum.IFBWEnum.IFBW_7HZ: return 7;
                case MTEnum.IFBWEnum.IFBW_10HZ: return 10;
                case MTEnum.IFBWEnum.IFBW_20HZ: return 20;
                case MTEnum.IFBWEnum.IFBW_30HZ: return 30;
                case MTEnum.IFBWEnum.IFBW_50HZ: return 50;
                case MTEnum.IFBWEnum.IFBW_70HZ: return 70;
                case MTEnum.IFBWEnum.IFBW_100HZ: return 100;
                case MTEnum.IFBWEnum.IFBW_200HZ: return 200;
                case MTEnum.IFBWEnum.IFBW_300HZ: return 300;
                case MTEnum.IFBWEnum.IFBW_500HZ: return 500;
                case MTEnum.IFBWEnum.IFBW_700HZ: return 700;
                case MTEnum.IFBWEnum.IFBW_1KHZ: return 1e3;
                case MTEnum.IFBWEnum.IFBW_2KHZ: return 2e3;
                case MTEnum.IFBWEnum.IFBW_3KHZ: return 3e3;
                case MTEnum.IFBWEnum.IFBW_5KHZ: return 5e3;
                case MTEnum.IFBWEnum.IFBW_7KHZ: return 7e3;
                case MTEnum.IFBWEnum.IFBW_10KHZ: return 10e3;
                case MTEnum.IFBWEnum.IFBW_20KHZ: return 20e3;
                case MTEnum.IFBWEnum.IFBW_30KHZ: return 30e3;
                case MTEnum.IFBWEnum.IFBW_50KHZ: return 50e3;
                case MTEnum.IFBWEnum.IFBW_70KHZ: return 70e3;
                case MTEnum.IFBWEnum.IFBW_100KHZ: return 100e3;
                case MTEnum.IFBWEnum.IFBW_200KHZ: return 200e3;
                case MTEnum.IFBWEnum.IFBW_300KHZ: return 300e3;
                case MTEnum.IFBWEnum.IFBW_500KHZ: return 500e3;
                case MTEnum.IFBWEnum.IFBW_700KHZ: return 700e3;
                case MTEnum.IFBWEnum.IFBW_1MHZ: return 1e6;
            }
            return IFBWHzFromName(ifbw.ToString());
        }

        private static double IFBWHzFromName(string name)
        {
            string upper = name.ToUpperInvariant();
            if (upper == "HZ") return 1;
            if (upper.Contains("TWENTY_THOUSAND")) return 20e3;
            if (upper.StartsWith("HUN")) return 100;
            if (upper.EndsWith("TEN")) return 10;
            if (upper.EndsWith("TWO")) return 2;

            Match m = Regex.Match(upper, @"(\d+)(?:_(\d+))?");
            if (!m.Success)
                return 1e3;
            double value = double.Parse(m.Groups[1].Value + (m.Groups[2].Success ? "." + m.Groups[2].Value : ""),
                System.Globalization.CultureInfo.InvariantCulture);
            string rest = upper.Substring(m.Index + m.Length);
            if (upper.Contains("MHZ") || rest.StartsWith("M"))
                value *= 1e6;
            else if (upper.Contains("KHZ") || upper.StartsWith("K") || rest.StartsWith("K"))
                value *= 1e3;
            return value;
        }

        public static DspConst.SWEEP_TYPE GetDSPSweepType(MTEnum.SweepTypeEnum sweepType)
        {
            if (sweepType == MTEnum.SweepTypeEnum.LogFrequencySweep)
                return DspConst.SWEEP_TYPE.LOG_FREQ_SWEEP;
            if (sweepType == MTEnum.SweepTypeEnum.PowerSweep || sweepType == MTEnum.SweepTypeEnum.Power
                || sweepType == MTEnum.SweepTypeEnum.PowerSweepSweptFreq || sweepType == MTEnum.SweepTypeEnum.LINEAR_POWER_SWEEP)
                return DspConst.SWEEP_TYPE.POWER_SWEEP;
            if (sweepType == MTEnum.SweepTypeEnum.LinearFreqBasedSegmentedSweep || sweepType == MTEnum.SweepTypeEnum.Segment
                || sweepType == MTEnum.SweepTypeEnum.SegmentSweep || sweepType == MTEnum.SweepTypeEnum.LinearSegmented)
                return DspConst.SWEEP_TYPE.LINEAR_SEGMENT_SWEEP_FREQ_BASED;
            if (sweepType == MTEnum.SweepTypeEnum.LinearIndexBasedSegmentedSweep || sweepType == MTEnum.SweepTypeEnum.SegmentIndexed)
                return DspConst.SWEEP_TYPE.LINEAR_SEGMENT_SWEEP_POINT_BASED;
            if (sweepType == MTEnum.SweepTypeEnum.CW || sweepType == MTEnum.SweepTypeEnum.CW_TIME
                || sweepType == MTEnum.SweepTypeEnum.CwTimeSweep || sweepType == MTEnum.SweepTypeEnum.TimeSweep)
                return DspConst.SWEEP_TYPE.CW_TIME_SWEEP;
            if (sweepType == MTEnum.SweepTypeEnum.Extended)
                return DspConst.SWEEP_TYPE.Extended;
            if (sweepType == MTEnum.SweepTypeEnum.Discrete)
                return DspConst.SWEEP_TYPE.DISCRETE;
            if (sweepType == MTEnum.SweepTypeEnum.List || sweepType == MTEnum.SweepTypeEnum.ListSwept
                || sweepType == MTEnum.SweepTypeEnum.ListSweep || sweepType == MTEnum.SweepTypeEnum.ListFrequencySweep)
                return DspConst.SWEEP_TYPE.SWEEP_LIST;
            return DspConst.SWEEP_TYPE.LINEAR_FREQ_SWEEP;
        }

        public static DspConst.SWEEP_DELAY_TYPE GetDSPSweepDelayType(MTEnum.SweepDelayType delayType)
        {
            if (delayType == MTEnum.SweepDelayType.PhaseLocked || delayType == MTEnum.SweepDelayType.PHASE_LOCK
                || delayType == MTEnum.SweepDelayType.PhaseLockedMode)
                return DspConst.SWEEP_DELAY_TYPE.DLY_AFTER_PHASE_LOCK;
            if (delayType == MTEnum.SweepDelayType.LoadPulse || delayType == MTEnum.SweepDelayType.LoadPulseMode)
                return DspConst.SWEEP_DELAY_TYPE.DLY_AFTER_LLOAD;
            if (delayType == MTEnum.SweepDelayType.LevelDip || delayType == MTEnum.SweepDelayType.LevelDipMode)
                return DspConst.SWEEP_DELAY_TYPE.DLY_LEVEL_DIP;
            if (delayType == MTEnum.SweepDelayType.OFF)
                return DspConst.SWEEP_DELAY_TYPE.DLY_OFF;
            return DspConst.SWEEP_DELAY_TYPE.DLY_BEFORE_START_SWEEP;
        }

        public static DspConst.IF_AD_FREQ_TYPE GetDSPIFAnalogDigitalFreqType(MTEnum.IFAnalogDigitalFreqEnum freq)
        {
            if (freq == MTEnum.IFAnalogDigitalFreqEnum.IF10P7AD13P375MHz || freq == MTEnum.IFAnalogDigitalFreqEnum.IF_10P7)
                return DspConst.IF_AD_FREQ_TYPE.IF_10P7MHZ_TYPE;
            if (freq == MTEnum.IFAnalogDigitalFreqEnum.IF12AD15MHz || freq == MTEnum.IFAnalogDigitalFreqEnum.IF_12)
                return DspConst.IF_AD_FREQ_TYPE.IF_12MHZ_TYPE;
            if (freq == MTEnum.IFAnalogDigitalFreqEnum.IF12P35AD15P4375MHz || freq == MTEnum.IFAnalogDigitalFreqEnum.IF_12P35)
                return DspConst.IF_AD_FREQ_TYPE.IF_12P35MHZ_TYPE;
            if (freq == MTEnum.IFAnalogDigitalFreqEnum.IF13P65AD17P0625MHz || freq == MTEnum.IFAnalogDigitalFreqEnum.IF_13P65)
                return DspConst.IF_AD_FREQ_TYPE.IF_13P65MHZ_TYPE;
            if (freq == MTEnum.IFAnalogDigitalFreqEnum.IF13P8AD17P25MHz || freq == MTEnum.IFAnalogDigitalFreqEnum.IF_13P8)
                return DspConst.IF_AD_FREQ_TYPE.IF_13P8MHZ_TYPE;
            if (freq == MTEnum.IFAnalogDigitalFreqEnum.IF16AD20MHz || freq == MTEnum.IFAnalogDigitalFreqEnum.IF_16)
                return DspConst.IF_AD_FREQ_TYPE.IF_16MHZ_TYPE;
            // auto: the system default, the low A/D frequency
            return DspConst.IF_AD_FREQ_TYPE.LOW;
        }

        public static DspConst.IF_MEAS_BAND_TYPE GetDSPIFMeasBandType(MTEnum.IFMeasBandEnum band)
        {
            if (band == MTEnum.IFMeasBandEnum.LowBand || band == MTEnum.IFMeasBandEnum.LOW_BAND_MODE)
                return DspConst.IF_MEAS_BAND_TYPE.LOW_BAND_TYPE;
            if (band == MTEnum.IFMeasBandEnum.HighBand || band == MTEnum.IFMeasBandEnum.HIGH_BAND_MODE)
                return DspConst.IF_MEAS_BAND_TYPE.HIGH_BAND_TYPE;
            if (band == MTEnum.IFMeasBandEnum.External || band == MTEnum.IFMeasBandEnum.EXT_INPUT_MODE)
                return DspConst.IF_MEAS_BAND_TYPE.EXTERNAL_TYPE;
            // auto: the wide band
            return DspConst.IF_MEAS_BAND_TYPE.WIDE;
        }

        /// <summary>
        /// Latch register n is at offset 2 * n of the troubleshooting board.
        /// </summary>
        public static DspConst.TBS_WRITE_LATCH_ADDR_TYPE GetDSPTBSWriteLatchAddress(MTEnum.WriteLatchAddressEnum address)
        {
            return (DspConst.TBS_WRITE_LATCH_ADDR_TYPE)((int)address * 2);
        }

        public static DspConst.MODEL_TYPE GetDspModel(MTEnum.Model model)
        {
            switch (model)
            {
                case MTEnum.Model.MS4642A: return DspConst.MODEL_TYPE.MODEL_MS4642A;
                case MTEnum.Model.MS4644A: return DspConst.MODEL_TYPE.MODEL_MS4644A;
                case MTEnum.Model.MS4645A: return DspConst.MODEL_TYPE.MODEL_MS4645A;
                case MTEnum.Model.MS4647A: return DspConst.MODEL_TYPE.MODEL_MS4647A;
                case MTEnum.Model.MS4614A: return DspConst.MODEL_TYPE.MODEL_MS4614A;
                case MTEnum.Model.MS4616A: return DspConst.MODEL_TYPE.MODEL_MS4616A;
                case MTEnum.Model.S810E: return DspConst.MODEL_TYPE.MODEL_S810E;
                case MTEnum.Model.S840E: return DspConst.MODEL_TYPE.MODEL_S840E;
                case MTEnum.Model.SM6441: return DspConst.MODEL_TYPE.SM6441;
                case MTEnum.Model.SM6441_8: return DspConst.MODEL_TYPE.SM6441_8;
                case MTEnum.Model.MS4611A: return DspConst.MODEL_TYPE.MODEL_MS4611A;
            }
            return DspConst.MODEL_TYPE.MODEL_MS4642A;
        }

        /// <summary>
        /// The system states in which the action classes send hardware-cal starts (cals, IF
        /// normalization, self tests) instead of measurement starts.
        /// </summary>
        public static bool CheckIfValidHardwareCalState(MTEnum.SystemStateEnum state)
        {
            return state == MTEnum.SystemStateEnum.HardwareCalState
                || state == MTEnum.SystemStateEnum.HwCalPending
                || state == MTEnum.SystemStateEnum.HwCalInProgress
                || state == MTEnum.SystemStateEnum.IFCalState
                || state == MTEnum.SystemStateEnum.IFCalInProgress
                || state == MTEnum.SystemStateEnum.STATE_IFCAL_IN_PROGRESS
                || state == MTEnum.SystemStateEnum.STATE_IFAUTOCAL
                || state == MTEnum.SystemStateEnum.IfNormalizationState
                || state == MTEnum.SystemStateEnum.IFNormalizationInProgress
                || state == MTEnum.SystemStateEnum.STATE_FLATTESTPORT_CAL
                || state == MTEnum.SystemStateEnum.PowerUpSelfTest
                || state == MTEnum.SystemStateEnum.PowerUpSelfTestInProgress
                || state == MTEnum.SystemStateEnum.TriggerSelfTest
                || state == MTEnum.SystemStateEnum.STATE_SELFTESTRUNNING
                || state == MTEnum.SystemStateEnum.SYSTEM_STATE_MANUAL_HUNDRED_MHZ_CAL;
        }

        #endregion

        #region measurement translation table

        /// <summary>
        /// The receiver ports (1..4) the channel's displayed S-parameter traces read while
        /// drivePort (1..4) drives. S-parameter Sij is received on port i and driven from port j.
        /// </summary>
        private static SortedSet<int> ReceiversForDrivingPort(int drivePort, ITraceCollection traces)
        {
            SortedSet<int> receivers = new SortedSet<int>();
            if (traces == null)
                return receivers;
            foreach (MTEnum.TraceEnum traceNum in traces.GetDisplayTraceList(traces.NumberOfDisplayTrace))
            {
                ITrace trace = traces[traceNum];
                if (trace == null)
                    continue;
                int receive, drive;
                if (TryGetSParameterPorts(trace.TraceResponseName, out receive, out drive) && drive == drivePort)
                    receivers.Add(receive);
            }
            return receivers;
        }

        /// <summary>
        /// Receive and drive port of each S-parameter response (several ResponseEnum names share
        /// these values, so the ports are looked up by value).
        /// </summary>
        private static readonly Dictionary<MTEnum.ResponseEnum, int[]> SParameterPorts = new Dictionary<MTEnum.ResponseEnum, int[]>
        {
            { MTEnum.ResponseEnum.S11, new[] { 1, 1 } }, { MTEnum.ResponseEnum.S12, new[] { 1, 2 } },
            { MTEnum.ResponseEnum.S21, new[] { 2, 1 } }, { MTEnum.ResponseEnum.S22, new[] { 2, 2 } },
            { MTEnum.ResponseEnum.S13, new[] { 1, 3 } }, { MTEnum.ResponseEnum.S23, new[] { 2, 3 } },
            { MTEnum.ResponseEnum.S33, new[] { 3, 3 } }, { MTEnum.ResponseEnum.S31, new[] { 3, 1 } },
            { MTEnum.ResponseEnum.S32, new[] { 3, 2 } }, { MTEnum.ResponseEnum.S14, new[] { 1, 4 } },
            { MTEnum.ResponseEnum.S24, new[] { 2, 4 } }, { MTEnum.ResponseEnum.S34, new[] { 3, 4 } },
            { MTEnum.ResponseEnum.S41, new[] { 4, 1 } }, { MTEnum.ResponseEnum.S42, new[] { 4, 2 } },
            { MTEnum.ResponseEnum.S43, new[] { 4, 3 } }, { MTEnum.ResponseEnum.S44, new[] { 4, 4 } },
        };

        private static bool TryGetSParameterPorts(MTEnum.ResponseEnum response, out int receive, out int drive)
        {
            int[] ports;
            if (SParameterPorts.TryGetValue(response, out ports))
            {
                receive = ports[0];
                drive = ports[1];
                return true;
            }
            receive = drive = 0;
            return false;
        }

        /// <summary>
        /// While a cal is being measured or a cal is applied, every port in the cal is driven with
        /// both receivers, since the error terms need the full set.
        /// </summary>
        private static bool CalNeedsPort(MTEnum.PortNumberEnum port, AC_MiddleTierPublic.PostProcessing.IRFCalibrator cal)
        {
            if (cal == null || cal.IsPortUsedInCal == null)
                return false;
            return (cal.InRFCalState || cal.CalStatus) && cal.IsPortUsedInCal[port];
        }

        private static DspConst.MEAS_PARAM MeasParam(string name)
        {
            DspConst.MEAS_PARAM param;
            return Enum.TryParse(name, out param) ? param : DspConst.MEAS_PARAM.MEASTRL_MEAS_NONE;
        }

        /// <summary>
        /// What port 1 or 2 measures while it drives, for a two-port channel: its reference
        /// receiver and b1/b2. A transmission/reflection channel, or one in a cal, reads both b
        /// receivers; other applications read only the ones their traces use. A one-port
        /// instrument has only b1.
        /// </summary>
        public static DspConst.MEAS_PARAM TranslationTable(MTEnum.PortNumberEnum port, ITraceCollection traces, bool isTransReflection,
            AC_MiddleTierPublic.PostProcessing.IRFCalibrator cal, MTEnum.ValleNor valleNor)
        {
            int drive = (int)port + 1;
            SortedSet<int> receivers = ReceiversForDrivingPort(drive, traces);
            receivers.RemoveWhere(r => r > 2);
            bool calNeeds = CalNeedsPort(port, cal);
            if (receivers.Count == 0 && !calNeeds)
                return DspConst.MEAS_PARAM.MEASTRL_MEAS_NONE;

            if (valleNor == MTEnum.ValleNor.ONEPort)
                return (drive == 1) ? DspConst.MEAS_PARAM.MEASTRL_MEAS_A1B1 : DspConst.MEAS_PARAM.MEASTRL_MEAS_NONE;
            if (isTransReflection || calNeeds || receivers.Count == 2)
                return MeasParam("MEASTRL_MEAS_A" + drive + "B1B2");
            return MeasParam("MEASTRL_MEAS_A" + drive + "B" + receivers.Min);
        }

        /// <summary>
        /// With sampler bounce each b receiver is measured in a sweep of its own: the first
        /// parameter reads b1, the second b2, each only when needed.
        /// </summary>
        public static void TranslationTableWithSamplerBounce(MTEnum.PortNumberEnum port, ITraceCollection traces, bool isTransReflection,
            AC_MiddleTierPublic.PostProcessing.IRFCalibrator cal, ref DspConst.MEAS_PARAM first, ref DspConst.MEAS_PARAM second)
        {
            int drive = (int)port + 1;
            SortedSet<int> receivers = ReceiversForDrivingPort(drive, traces);
            bool all = CalNeedsPort(port, cal) || (isTransReflection && receivers.Count > 0);
            first = (all || receivers.Contains(1)) ? MeasParam("MEASTRL_MEAS_A" + drive + "B1") : DspConst.MEAS_PARAM.MEASTRL_MEAS_NONE;
            second = (all || receivers.Contains(2)) ? MeasParam("MEASTRL_MEAS_A" + drive + "B2") : DspConst.MEAS_PARAM.MEASTRL_MEAS_NONE;
        }

        /// <summary>
        /// With the external ports test set a driving port can be read on four receivers, two per
        /// sweep: the receivers the traces use are paired (1 with 2, 3 with 4 first) and each pair
        /// is one sweep of the collection. A transmission/reflection channel or a cal reads all
        /// four.
        /// </summary>
        public static void TranslationTableWithExtTestSet(MTEnum.PortNumberEnum port, ITraceCollection traces, bool isTransReflection,
            AC_MiddleTierPublic.PostProcessing.IRFCalibrator cal, IDSPMeasParamCollection measParams)
        {
            int drive = (int)port + 1;
            SortedSet<int> receivers = ReceiversForDrivingPort(drive, traces);
            if (CalNeedsPort(port, cal) || (isTransReflection && receivers.Count > 0))
                receivers = new SortedSet<int> { 1, 2, 3, 4 };

            List<int> left = new List<int>(receivers);
            while (left.Count > 0)
            {
                int a = left[0];
                left.RemoveAt(0);
                int partner = (a % 2 == 1) ? a + 1 : a - 1;
                int b;
                if (left.Contains(partner))
                    b = partner;
                else if (left.Count > 0)
                    b = left[0];
                else
                    b = partner;
                left.Remove(b);
                int lo = Math.Min(a, b), hi = Math.Max(a, b);
                DspConst.MEAS_PARAM param = (drive <= 2 && lo == 1 && hi == 2)
                    ? MeasParam("MEASTRL_MEAS_A" + drive + "B1B2")
                    : MeasParam("MEASTRL_MEAS_A" + drive + "B" + lo + "B" + hi + "_mp70");
                if (param != DspConst.MEAS_PARAM.MEASTRL_MEAS_NONE)
                    measParams.Add(param);
            }
        }

        /// <summary>
        /// The external analog inputs read while port drives: DC1 for traces showing analog input
        /// 1, DC2 for input 2 (the DC_TYPE value is DC2 * 2 + DC1). They are read on port 1's
        /// sweep, or on port 2's when only port 2 is driven.
        /// </summary>
        public static DspConst.DC_TYPE TranslationDCTable(MTEnum.PortNumberEnum port, ITraceCollection traces)
        {
            if (traces == null)
                return DspConst.DC_TYPE.DC2_OFF_DC1_OFF;
            bool dc1 = false, dc2 = false;
            foreach (MTEnum.TraceEnum traceNum in traces.GetDisplayTraceList(traces.NumberOfDisplayTrace))
            {
                ITrace trace = traces[traceNum];
                if (trace == null || trace.Response == null || trace.Response.DrivingPort != port)
                    continue;
                if (trace.TraceResponseName == MTEnum.ResponseEnum.ExternalAnalogIn1)
                    dc1 = true;
                else if (trace.TraceResponseName == MTEnum.ResponseEnum.ExternalAnalogIn2)
                    dc2 = true;
            }
            return (DspConst.DC_TYPE)((dc2 ? 2 : 0) + (dc1 ? 1 : 0));
        }

        /// <summary>
        /// The directions the table sweeps: ports 1 and 2 give the two-port direction (returned),
        /// the port 3/4 table the four-port one (direction4p). None when nothing is swept.
        /// </summary>
        public static DspConst.MEASUREMENT_DIRECTION GetMeasurementDirection(DspConst.MEAS_TRANSLATION_TABLE table, ref DspConst.MEASUREMENT_DIRECTION direction4p)
        {
            direction4p = Direction(table.Sweep_Count_p3p4_mp);
            return Direction(table.Sweep_Count);
        }

        private static DspConst.MEASUREMENT_DIRECTION Direction(uint[] sweepCount)
        {
            bool forward = sweepCount != null && sweepCount.Length > 0 && sweepCount[0] > 0;
            bool reverse = sweepCount != null && sweepCount.Length > 1 && sweepCount[1] > 0;
            if (forward && reverse)
                return DspConst.MEASUREMENT_DIRECTION.BOTH;
            if (forward)
                return DspConst.MEASUREMENT_DIRECTION.FORWARD;
            if (reverse)
                return DspConst.MEASUREMENT_DIRECTION.REVERSE;
            return DspConst.MEASUREMENT_DIRECTION.None;
        }

        #endregion
    }
}
