/*
 * Runs the first processing step of a channel. It recalculates the responses of the displayed
 * traces, then, when sweep-by-sweep averaging is on, averages the raw S-parameter tables in place
 * and counts the averaged sweeps. Each averaging setting is a property whose setter, on a real
 * change, resets the count, raises its own event and, through SettingChanged, raises
 * UpdateAveragingParamsEvent and flags the action class. The running averages per table and the
 * last averaged sweep and stop index are not serialized, so the averages are rebuilt from fresh
 * data after deserialization.
 */
using System;
using System.Collections.Generic;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTier.Impl.Validation;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// The first block of an application's chain: the shown traces' responses from the receiver
    /// data, then the channel's averaging. Point-by-point
    /// averaging is done by the DSP as it measures (the settings reach it through the action
    /// class); sweep-by-sweep averaging is done here on the raw S-parameter tables: each new
    /// sweep's point moves the running average by 1/k of its difference, k being the number of
    /// sweeps averaged so far up to the averaging factor. The count goes up once a sweep, when its
    /// last point has been processed, and restarts when averaging, its factor or its type changes.
    /// </summary>
    [Serializable]
    internal class SParameterProcessing : PostProcessingControlBase, AC_MiddleTierPublic.IAveraging
    {
        /// <summary>
        /// These are the raw tables PerformProcessing averages. Each table is averaged on its own,
        /// and a table whose buffer is null or too short for the block is skipped.
        /// </summary>
        private static readonly MTEnum.SparamTableEnum[][] RawTables =
        {
            new[] { MTEnum.SparamTableEnum.S11R, MTEnum.SparamTableEnum.S12R, MTEnum.SparamTableEnum.S21R, MTEnum.SparamTableEnum.S22R },
            new[] { MTEnum.SparamTableEnum.S13R, MTEnum.SparamTableEnum.S23R, MTEnum.SparamTableEnum.S31R, MTEnum.SparamTableEnum.S32R, MTEnum.SparamTableEnum.S33R },
            new[] { MTEnum.SparamTableEnum.S14R, MTEnum.SparamTableEnum.S24R, MTEnum.SparamTableEnum.S34R, MTEnum.SparamTableEnum.S41R,
                    MTEnum.SparamTableEnum.S42R, MTEnum.SparamTableEnum.S43R, MTEnum.SparamTableEnum.S44R }
        };

        private bool averagingIsOn;
        /// <summary>
        /// The averaging settings and the sweep count are serialized; the running state below is
        /// not.
        /// </summary>
        private int averagingFactor = 1;
        private MTEnum.AveragingTypeEnum type = MTEnum.AveragingTypeEnum.PointByPoint;
        private int averagingSweepCount;
        /// <summary>
        /// The sweep number and the last stop index already averaged, so later blocks of the same
        /// sweep are not averaged a second time.
        /// </summary>
        [NonSerialized]
        private uint averagedSweep;
        [NonSerialized]
        private int averagedStop = -1;
        /// <summary>
        /// The running average of each raw table, sized to that table's buffer. ResetAvgCount sets
        /// it to null so the next sweep starts from fresh data.
        /// </summary>
        [NonSerialized]
        private Dictionary<MTEnum.SparamTableEnum, List<FloatComplex>> averages;
        [NonSerialized]
        private ITraceCollection traceCollection;

        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<int>> AveragingFactorEvent;
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<bool>> AveragingModeEvent;
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<MTEnum.AveragingTypeEnum>> AveragingTypeEvent;
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<int>> AveragingCountEvent;
        [field: NonSerialized]
        public event EventHandler UpdateAveragingParamsEvent;

        public SParameterProcessing(IIActionClass action)
            : base(action)
        {
        }

        internal RangeValidator<int> AveragingFactorValidator { get; set; }

        /// <summary>The traces of the application (for the applications that hand them in).</summary>
        internal ITraceCollection TraceCollection
        {
            // Falls back to the channel's trace collection when none was handed in.
            get { return traceCollection ?? ChannelComponents.TraceCollection; }
            set { traceCollection = value; }
        }

        public bool AveragingIsOn
        {
            get { return averagingIsOn; }
            set
            {
                // Only a real change resets the count and raises events, so writing the same value
                // again does nothing.
                if (averagingIsOn != value)
                {
                    averagingIsOn = value;
                    ResetAvgCount();
                    if (AveragingModeEvent != null)
                    {
                        AveragingModeEvent(this, new ThreeParamEventArgs<bool>(value, ChanNum, ActionClass.AppName));
                    }
                    SettingChanged(ActionBitField.Flag.SendMeasurementConfig);
                }
            }
        }

        public int AveragingFactor
        {
            get { return averagingFactor; }
            set
            {
                // The validator may replace the value in result, and its spec then decides which
                // action flags are set. Without a validator, the value is taken as it is and the
                // measurement configuration is sent.
                int result = value;
                ActionBitField.Flag actions = ActionBitField.Flag.SendMeasurementConfig;
                if (AveragingFactorValidator != null)
                {
                    AveragingFactorValidator.Validate(value, ref result);
                    actions = AveragingFactorValidator.ValidationSpec.ActionNeeded;
                }
                // The comparison comes after validation, so a value the validator turns into the
                // current factor changes nothing.
                if (result != averagingFactor)
                {
                    averagingFactor = result;
                    ResetAvgCount();
                    if (AveragingFactorEvent != null)
                    {
                        AveragingFactorEvent(this, new ThreeParamEventArgs<int>(result, ChanNum, ActionClass.AppName));
                    }
                    SettingChanged(actions);
                }
            }
        }

        public MTEnum.AveragingTypeEnum Type
        {
            get { return type; }
            set
            {
                if (type != value)
                {
                    type = value;
                    ResetAvgCount();
                    if (AveragingTypeEvent != null)
                    {
                        AveragingTypeEvent(this, new ThreeParamEventArgs<MTEnum.AveragingTypeEnum>(value, ChanNum, ActionClass.AppName));
                    }
                    SettingChanged(ActionBitField.Flag.SendMeasurementConfig);
                }
            }
        }

        public int AveragingSweepCount
        {
            get { return averagingSweepCount; }
        }

        public double IFBWVal
        {
            // Read live from the channel's current application; this object keeps no copy.
            get { return SysCtrl.ChannelCollection[ChanNum].CurrentApplication.IFBWVal; }
        }

        public void ResetAvgCount()
        {
            // Dropping the averages makes the next averaged sweep copy the incoming data instead
            // of blending it with older sweeps.
            averagingSweepCount = 0;
            averages = null;
            if (AveragingCountEvent != null)
            {
                AveragingCountEvent(this, new ThreeParamEventArgs<int>(0, ChanNum, ActionClass.AppName));
            }
        }

        /// <summary>The action class asks for the count to restart (the measurement changed).</summary>
        internal void SetNeedToResetAvgCount()
        {
            ResetAvgCount();
        }

        internal void SetToDefault()
        {
            // Each setter resets the count and raises its events only when its value differs; the
            // factor falls back to 1 without a validator.
            AveragingIsOn = false;
            Type = MTEnum.AveragingTypeEnum.PointByPoint;
            AveragingFactor = (AveragingFactorValidator != null) ? AveragingFactorValidator.ValidationSpec.Min : 1;
        }

        internal void InitializeFromClone(AC_MiddleTierPublic.IAveraging clone)
        {
            // Type and factor are set before the on flag. Each setter that changes a value resets
            // the count and raises its own event and setting change.
            Type = clone.Type;
            AveragingFactor = clone.AveragingFactor;
            AveragingIsOn = clone.AveragingIsOn;
        }

        private void SettingChanged(ActionBitField.Flag actions)
        {
            // Listeners hear of the change before the action class is flagged and asked to apply
            // the settings.
            if (UpdateAveragingParamsEvent != null)
            {
                UpdateAveragingParamsEvent(this, EventArgs.Empty);
            }
            if (ActionClass != null)
            {
                ActionClass.ActionFlag.SetOn(actions);
                ActionClass.SettingChanges();
            }
        }

        public override void PerformProcessing()
        {
            // The shown traces' responses are computed from the channel's receiver data first.
            ITraceCollection traces = TraceCollection;
            if (traces != null)
            {
                // Only displayed traces whose response is of the Response class are recalculated;
                // all others are left as they are.
                foreach (ITrace trace in traces)
                {
                    Response response = trace.IsDisplay ? trace.Response as Response : null;
                    if (response != null)
                    {
                        response.Calculate();
                    }
                }
            }
            // Any of the three point types skips the averaging below, so for those types only the
            // responses are updated here.
            if (!averagingIsOn || type == MTEnum.AveragingTypeEnum.PointByPoint
                || type == MTEnum.AveragingTypeEnum.Point || type == MTEnum.AveragingTypeEnum.PerPoint)
            {
                return;
            }
            ISparamDataCollection sparams = ChannelComponents.SparamData;
            int start = StartProcessIndex;
            int stop = StopProcessIndex;
            // Nothing is averaged without S-parameter data or with a negative or inverted index
            // range.
            if (sparams == null || start < 0 || stop < start)
            {
                return;
            }
            // Each driving port of a sweep brings a block of the same points: a sweep is averaged
            // and counted once, on the first block that brings its points.
            ChannelData channelData = ChannelComponents.ChannelData;
            uint sweep = channelData.DspParams[channelData.RefChannel].MtSweepCount;
            // Example: two driving ports each bring points 0 to 200 of sweep 5. The first block is
            // averaged and recorded with stop 200. The second block has start 0, which is <= 200
            // in the same sweep, so it returns.
            if (sweep == averagedSweep && start <= averagedStop)
            {
                return;
            }
            averagedSweep = sweep;
            averagedStop = stop;
            if (averages == null)
            {
                averages = new Dictionary<MTEnum.SparamTableEnum, List<FloatComplex>>();
            }

            // k grows with the count up to the factor, so the first sweeps form a plain mean and
            // later sweeps a running average weighted by 1/factor. Example: with factor 16 and
            // count 3, k is 4, so a point with average 1.0 and new value 2.0 becomes 1.25. From
            // count 16 onward, k stays 16.
            int k = Math.Min(averagingSweepCount + 1, Math.Max(1, averagingFactor));
            foreach (MTEnum.SparamTableEnum[] group in RawTables)
            {
                foreach (MTEnum.SparamTableEnum key in group)
                {
                    List<FloatComplex> data = sparams[key].DataBuffer;
                    // A table with no buffer, or one too short for the block, is skipped instead
                    // of being indexed out of range.
                    if (data == null || stop >= data.Count)
                    {
                        continue;
                    }
                    List<FloatComplex> avg;
                    // A missing average, or one whose length no longer matches the buffer because
                    // the point count changed, starts as a copy of the current data.
                    if (!averages.TryGetValue(key, out avg) || avg.Count != data.Count)
                    {
                        avg = new List<FloatComplex>(data);
                        averages[key] = avg;
                    }
                    for (int i = start; i <= stop; i++)
                    {
                        // With a count of zero the new data is taken as it is, so the first sweep
                        // after a reset carries nothing from older sweeps.
                        FloatComplex next = (averagingSweepCount == 0) ? data[i] :
                            new FloatComplex(avg[i].Real + (data[i].Real - avg[i].Real) / k,
                                             avg[i].Imag + (data[i].Imag - avg[i].Imag) / k);
                        avg[i] = next;
                        // The result is written back into the table, so later processing reads
                        // averaged data.
                        data[i] = next;
                    }
                }
            }

            // A sweep is counted once, on the block that reaches its last point, and the count
            // stops at the factor.
            if (stop >= sparams.NumPoints - 1)
            {
                if (averagingSweepCount < averagingFactor)
                {
                    averagingSweepCount++;
                }
                if (AveragingCountEvent != null)
                {
                    AveragingCountEvent(this, new ThreeParamEventArgs<int>(averagingSweepCount, ChanNum, ActionClass.AppName));
                }
                // The channel's status line ("Avg n/16") is rebuilt on this event only.
                if (UpdateAveragingParamsEvent != null)
                {
                    UpdateAveragingParamsEvent(this, EventArgs.Empty);
                }
            }
        }
    }
}
