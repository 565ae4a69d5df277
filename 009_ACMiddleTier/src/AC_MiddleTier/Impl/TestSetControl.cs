/*
 * Adds the receiver configuration and the panorama flag to the band state that
 * ExternalModuleTestBandSetup keeps for one channel. It also provides the serializable table of
 * OML test set bands. The receiver configuration decides whether the module counts as VDI or OML.
 * Together with the panorama flag it also decides whether the broadband path is selected, which
 * lowers the minimum frequency and skips the RF/LO equation checks on band edges. When the test
 * set is on, changes recompute the start and stop frequencies and raise DSPChannelMeasConfig on
 * the channel's action class. Deserialization and cloning both end by recalling the band
 * parameters for the restored band ids.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTier.Impl.PostProcessing;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The mm-wave (broadband / millimeter wave receiver) test set of a Trans/Refl channel.
    /// ModularSetup is its sibling for the modular receivers; the band tables, the validation and
    /// the band recall are in ExternalModuleTestBandSetup.
    /// </summary>
    [Serializable()]
    internal class TestSetControl : ExternalModuleTestBandSetup, ITestSetControl
    {
        #region private variables
        /// <summary>
        /// MillimeterWave marks a VDI module and every other value an OML one; BBAND selects the
        /// broadband path.
        /// </summary>
        private MTEnum.BBMMWaveRcvrConfig rcvrConfig = MTEnum.BBMMWaveRcvrConfig.STANDARD;
        /// <summary>
        /// Panorama: the sweep runs from the system's low source frequency through the band, with
        /// no baseband break frequency.
        /// </summary>
        private bool isPanorama = false;
        #endregion

        #region events
        public event EventHandler<ThreeParamEventArgs<bool>> AppTypeChangeEvent;
        public event EventHandler<ThreeParamEventArgs<bool>> BBMMWaveModeChangedEvent;
        #endregion

        #region constructors
        public TestSetControl(MTEnum.ChannelEnum chanNum, IIActionClass actionClass)
            : base(chanNum, actionClass)
        {
        }

        /// <summary>
        /// Serialization constructor.
        /// </summary>
        public TestSetControl(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {
                // Entries are matched by name, so a stream without RcvrConfig or IsPanorama keeps
                // the initializer values (STANDARD, false).
                foreach (SerializationEntry entry in info)
                {
                    switch (entry.Name)
                    {
                        case "RcvrConfig":
                            rcvrConfig = (MTEnum.BBMMWaveRcvrConfig)info.GetValue("RcvrConfig", typeof(MTEnum.BBMMWaveRcvrConfig));
                            break;
                        case "IsPanorama":
                            isPanorama = info.GetBoolean("IsPanorama");
                            break;
                    }
                }
                // Must run after rcvrConfig is read because IsVDIModule depends on it; bandId and
                // vdiBandID were restored by the base constructor. The third argument is true for
                // OML modules.
                recallTestSetParamsForInitilization(bandId, vdiBandID, !IsVDIModule());
            }
            catch (Exception e)
            {
                // Any failure, in reading or in the recall, is logged and the object is left as
                // far as it got, without rethrowing.
                MtELWrapper.WriteErrorToEventLog("Error in deserialize TestSetControl", e);
            }
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Base data goes first; the names RcvrConfig and IsPanorama must match the cases
                // in the serialization constructor.
                base.GetObjectData(info, context);
                info.AddValue("RcvrConfig", rcvrConfig);
                info.AddValue("IsPanorama", isPanorama);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in serialize TestSetControl", e);
            }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Copies the settings of another test set (channel copy, recall).
        /// </summary>
        public void InitializeFromClone(ITestSetControl clone)
        {
            try
            {
                // A null clone resets this test set to defaults instead of copying.
                if (clone == null)
                {
                    SetToDefault();
                    return;
                }
                base.InitializeFromClone((IExternalModuleTestBandSetup)clone);
                this.rcvrConfig = clone.RcvrConfig;
                this.isPanorama = clone.IsPanorama;
                // rcvrConfig is copied before this call so that IsVDIModule answers for the cloned
                // configuration; the band ids used are the ones the base copy just set.
                recallTestSetParamsForInitilization(this.bandId, this.vdiBandID, !IsVDIModule());
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone(TestSetControl)", e);
            }
        }

        internal override void SetToDefault()
        {
            try
            {
                base.SetToDefault();
                // Matches the field initializers; unlike cloning, no band recall and no action
                // flag follow.
                rcvrConfig = MTEnum.BBMMWaveRcvrConfig.STANDARD;
                isPanorama = false;
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SetToDefault(TestSetControl)", e);
            }
        }
        #endregion

        #region ITestSetControl properties
        /// <summary>
        /// mm-wave test set on/off; the set path validates the band against the sources, the sweep
        /// and the calibration (SetIsMMWavePanorama).
        /// </summary>
        public bool IsMMWavePanorama
        {
            get { return this.isMMWavePanorama; }
            internal set { this.SetIsMMWavePanorama(value); }
        }

        public bool IsPanorama
        {
            get { return this.isPanorama; }
            set
            {
                if (this.isPanorama != value)
                {
                    this.isPanorama = value;
                    // Only a test set that is on needs new start/stop frequencies and a DSP
                    // reconfiguration; the event fires whether it is on or off.
                    if (this.IsOn())
                    {
                        SetStartStopFreq();
                        SetAction(ActionBitField.Flag.DSPChannelMeasConfig);
                    }
                    if (AppTypeChangeEvent != null)
                        AppTypeChangeEvent(this, new ThreeParamEventArgs<bool>(this.isPanorama, this.chanNum, this.ActionClass.AppName));
                }
            }
        }

        /// <summary>
        /// Below this frequency the baseband (the instrument's own receivers) measures, above it
        /// the mm-wave modules.
        /// </summary>
        public double BBBreakFreq
        {
            get { return IntMTConstants.BBBreakFreq; }
        }

        public MTEnum.BBMMWaveRcvrConfig RcvrConfig
        {
            get { return this.rcvrConfig; }
            set
            {
                if (this.rcvrConfig != value)
                {
                    // Kept so that a rejected band leaves the configuration as it was.
                    MTEnum.BBMMWaveRcvrConfig saveConfig = this.rcvrConfig;
                    try
                    {
                        this.rcvrConfig = value;
                        // The new value is assigned before SetBandId so that calls made inside it
                        // already see it. On VNAArgumentException from here or from the frequency
                        // update, the old value is restored and the exception is passed on. Other
                        // exceptions leave the new value in place.
                        SetBandId(value);
                        if (this.IsOn())
                        {
                            SetStartStopFreqOfMode();
                            SetAction(ActionBitField.Flag.DSPChannelMeasConfig);
                        }
                    }
                    catch (VNAArgumentException e)
                    {
                        this.rcvrConfig = saveConfig;
                        throw e;
                    }
                }
            }
        }
        #endregion

        #region abstract implementation
        protected override double FindMinFreq()
        {
            // Broadband or panorama sweeps start at the system's low source frequency; otherwise
            // the band's own start is the minimum.
            if (IsBroadbandSel())
                return ((SystemConfiguration)SystemControl.Instance.Configuration).GetLowSrcFreqFudge();
            return this.BandStartFreq;
        }

        protected override bool IsOMLModule()
        {
            return this.rcvrConfig != MTEnum.BBMMWaveRcvrConfig.MillimeterWave;
        }

        protected override bool IsVDIModule()
        {
            return this.rcvrConfig == MTEnum.BBMMWaveRcvrConfig.MillimeterWave;
        }

        protected override bool IsBroadbandSel()
        {
            // Panorama forces broadband whatever rcvrConfig is, so MillimeterWave with panorama is
            // both VDI and broadband.
            return this.isPanorama || this.rcvrConfig == MTEnum.BBMMWaveRcvrConfig.BBAND;
        }

        /// <summary>
        /// Turns the mm-wave test set on or off. On: the band's RF and LO equations must fit the
        /// sources, the sweep must fit the band, and an existing calibration is kept (marked
        /// corrected) or turned off. Off: the calibration is rechecked against the source range.
        /// </summary>
        protected override void SetIsMMWavePanorama(bool value)
        {
            // The previous state is compared at the end to decide whether to raise the DSP flag
            // and the change event.
            bool prev = this.isMMWavePanorama;
            try
            {
                // In recall state the full path runs even when the value is unchanged, so recalled
                // settings are checked again.
                if (this.isMMWavePanorama != value || SystemControl.Instance.InRecallState)
                {
                    if (value && !SystemControl.Instance.InitializationPhase)
                    {
                        string err = "";
                        bool rangeok = true;
                        // Broadband sweeps skip the RF/LO equation checks; only the sweep range
                        // check below applies to them.
                        if (!IsBroadbandSel())
                        {
                            rangeok = ValidateRF(BandStartFreq, BandStopFreq, RFMult, RFDiv, ref err) &&
                                      ValidateLO(BandStartFreq, BandStopFreq, LOMult, LODiv, ref err);
                        }
                        double minFreq = 0, maxFreq = 0;
                        if (rangeok)
                        {
                            // These limits are computed only after the equation checks pass. If
                            // they fail, minFreq and maxFreq stay 0 and the error is thrown before
                            // the limits are used.
                            minFreq = GetMinFreqAllowed();
                            maxFreq = GetMaxfreqAllowed();
                            rangeok = CheckSweepTypeInRange(minFreq, maxFreq);
                        }
                        if (!rangeok)
                        {
                            SystemControl.Instance.InformClientOfDisplayMessage(chanNum, "Not allowed. Range is invalid.", MTEnum.DisplayInfoType.Error);
                            // Thrown before isMMWavePanorama changes, so the state stays as prev
                            // and the finally block raises no event.
                            throw new VNAArgumentException(ExceptionEnum.RangeError, "Range not correct.", "GenRange.");
                        }
                        if (ChannelComponents.TrCalibrator.CalStatus)
                        {
                            // The calibration is tested against the same limits that passed the
                            // sweep check.
                            if (CheckCalInRange(minFreq, maxFreq))
                            {
                                SystemControl.Instance.InformClientOfDisplayMessage(chanNum, "Calibration may be invalid.", MTEnum.DisplayInfoType.Warning);
                                ((RFCalibrator)ChannelComponents.TrCalibrator).SetCalCorrectedStatus();
                            }
                            else
                            {
                                ChannelComponents.TrCalibrator.CalStatus = false;
                                SystemControl.Instance.InformClientOfDisplayMessage(chanNum, "Calibration is turned off due to range change.", MTEnum.DisplayInfoType.Info);
                            }
                        }
                        this.isMMWavePanorama = true;
                    }
                    else if (value)
                    {
                        // initialization: the state is taken as stored, the checks run on first use
                        this.isMMWavePanorama = true;
                    }
                    else
                    {
                        // ChannelComponents is null-checked on this path, and the calibration is
                        // tested with the overload that takes no limits.
                        if (ChannelComponents != null && ChannelComponents.TrCalibrator.CalStatus && !CheckCalInRange())
                        {
                            ChannelComponents.TrCalibrator.CalStatus = false;
                            SystemControl.Instance.InformClientOfDisplayMessage(chanNum, "Calibration is turned off due to range change.", MTEnum.DisplayInfoType.Info);
                        }
                        this.isMMWavePanorama = false;
                    }
                }
                // While on, the mode's start/stop frequencies are reapplied on every call, even
                // when nothing changed.
                if (this.isMMWavePanorama)
                    SetStartStopFreqOfMode();
                // The DSP flag is raised only on an actual change, and only when an action class
                // exists.
                if (prev != this.isMMWavePanorama && this.ActionClass != null)
                    SetAction(ActionBitField.Flag.DSPChannelMeasConfig);
            }
            finally
            {
                // Placed in finally so listeners hear of a change even if a later step throws
                // after the state flipped.
                if (prev != this.isMMWavePanorama && BBMMWaveModeChangedEvent != null)
                    BBMMWaveModeChangedEvent(this, new ThreeParamEventArgs<bool>(this.isMMWavePanorama, this.chanNum, this.ActionClass.AppName));
            }
        }

        protected override void SetBandStartFreq(double value)
        {
            // With skipValidation set, the value is stored as given without any check.
            if (!skipValidation)
            {
                string err = "";
                // The start/stop order is always checked; the RF and LO checks are skipped for
                // broadband. Example: a start above the current stop fails ValidateStartStop,
                // bandStartFreq stays unchanged and err becomes the exception message.
                if (ValidateStartStop(value, BandStopFreq, ref err) &&
                    (IsBroadbandSel() ||
                     (ValidateRF(value, BandStopFreq, RFMult, RFDiv, ref err) &&
                      ValidateLO(value, BandStopFreq, LOMult, LODiv, ref err))))
                    this.bandStartFreq = value;
                else
                    throw new VNAArgumentException(ExceptionEnum.RangeError, err, "Genrange");
            }
            else
            {
                this.bandStartFreq = value;
            }
        }

        protected override void SetBandStopFreq(double value)
        {
            if (!skipValidation)
            {
                string err = "";
                // Same checks as the start setter, with the new stop paired against the current
                // start.
                if (ValidateStartStop(BandStartFreq, value, ref err) &&
                    (IsBroadbandSel() ||
                     (ValidateRF(BandStartFreq, value, RFMult, RFDiv, ref err) &&
                      ValidateLO(BandStartFreq, value, LOMult, LODiv, ref err))))
                    this.bandStopFreq = value;
                else
                    throw new VNAArgumentException(ExceptionEnum.RangeError, err, "Genrange");
            }
            else
            {
                this.bandStopFreq = value;
            }
        }
        #endregion
    }

    /// <summary>
    /// The OML test set band table (TestSetConst's band limits and RF/LO dividers), keyed by band.
    /// VDITestSetCollection is its VDI sibling.
    /// </summary>
    [Serializable]
    class TestSetCollection : ITestSetCollection, ISerializable
    {
        /// <summary>
        /// One TestSet per band id; a band missing from the table makes the indexer getter throw
        /// KeyNotFoundException.
        /// </summary>
        IDictionary<TestSetConst.TestSetBand, ITestSet> testSets;

        internal TestSetCollection()
        {
            testSets = new Dictionary<TestSetConst.TestSetBand, ITestSet>();
            // WR1pt5 = 0 up to Band170GHz are contiguous; the other names are aliases.
            for (TestSetConst.TestSetBand band = TestSetConst.TestSetBand.WR1pt5; band <= TestSetConst.TestSetBand.Band170GHz; band++)
            {
                // Each band takes its default range, divisors and multipliers from TestSet at
                // construction.
                testSets.Add(band, new TestSet(band));
            }
        }

        public TestSetCollection(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // On any failure testSets stays null and the system-wide SerializationException
                // flag is set instead of throwing.
                testSets = (IDictionary<TestSetConst.TestSetBand, ITestSet>)info.GetValue("TestSets", typeof(IDictionary<TestSetConst.TestSetBand, ITestSet>));
            }
            catch (Exception)
            {
                SystemControl.Instance.SerializationException = true;
            }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("TestSets", testSets);
            }
            catch (Exception)
            {
                SystemControl.Instance.SerializationException = true;
            }
        }

        public void InitializeFromClone(ITestSetCollection clone)
        {
            // Bands in the clone with no entry here are skipped; entries here with no counterpart
            // in the clone keep their values.
            foreach (ITestSet testSet in clone)
            {
                ITestSet mine;
                if (testSets.TryGetValue(testSet.BandId, out mine))
                    ((TestSet)mine).InitializeFromClone(testSet);
            }
        }

        internal void SetToDefault()
        {
            foreach (KeyValuePair<TestSetConst.TestSetBand, ITestSet> testSet in testSets)
            {
                ((TestSet)testSet.Value).SetToDefault();
            }
        }

        public ITestSet this[TestSetConst.TestSetBand key]
        {
            get { return testSets[key]; }
            // The setter adds or replaces an entry. SetToDefault and InitializeFromClone cast
            // entries to TestSet, so storing any other ITestSet type makes them throw.
            set { testSets[key] = value; }
        }

        public IEnumerator<ITestSet> GetEnumerator()
        {
            // Follows the Dictionary's enumeration order, which is not promised to be band order.
            return testSets.Values.GetEnumerator();
        }
    }

    /// <summary>
    /// One OML test set band: its frequency range and RF/LO multiplier and divider.
    /// </summary>
    [Serializable]
    class TestSet : ITestSet, ITestBand, ISerializable
    {
        TestSetConst.TestSetBand bandId;
        double bandStartFreq;
        double bandStopFreq;
        /// <summary>
        /// Divisors start at 1 and multipliers at the TestSetConst defaults; SetToDefault rewrites
        /// all of them.
        /// </summary>
        int rfDiv = 1;
        int rfMult = TestSetConst.defaultRFMult;
        int loDiv = 1;
        int loMult = TestSetConst.defaultLOMult;

        internal TestSet(TestSetConst.TestSetBand band)
        {
            this.bandId = band;
            // The defaults are chosen by the band id, so the id must be set first.
            SetToDefault();
        }

        /// <summary>
        /// Band values from TestSetConst. Band110GHz and Band170GHz are the retired OML WR1.5 and
        /// WR2.2 modules (ExternalModuleTestBandSetup.BandId rejects them with that message); the
        /// baseband entries run up to the baseband break frequency with a ratio of one.
        /// </summary>
        internal void SetToDefault()
        {
            // Multipliers are reset here because Set writes only the range and the divisors.
            rfMult = TestSetConst.defaultRFMult;
            loMult = TestSetConst.defaultLOMult;
            switch (bandId)
            {
                case TestSetConst.TestSetBand.WR1pt5:
                // Band110GHz takes exactly the WR1pt5 values; Band170GHz below likewise takes the
                // WR2pt2 values.
                case TestSetConst.TestSetBand.Band110GHz:
                    Set(TestSetConst.WR1pt5_BandStart, TestSetConst.WR1pt5_BandStop, TestSetConst.WR1pt5_RFDiv, TestSetConst.WR1pt5_LODiv); break;
                case TestSetConst.TestSetBand.WR2pt2:
                case TestSetConst.TestSetBand.Band170GHz:
                    Set(TestSetConst.WR2pt2_BandStart, TestSetConst.WR2pt2_BandStop, TestSetConst.WR2pt2_RFDiv, TestSetConst.WR2pt2_LODiv); break;
                case TestSetConst.TestSetBand.WR3:
                    Set(TestSetConst.WR3_BandStart, TestSetConst.WR3_BandStop, TestSetConst.WR3_RFDiv, TestSetConst.WR3_LODiv); break;
                case TestSetConst.TestSetBand.WR5:
                    Set(TestSetConst.WR5_BandStart, TestSetConst.WR5_BandStop, TestSetConst.WR5_RFDiv, TestSetConst.WR5_LODiv); break;
                case TestSetConst.TestSetBand.WR6:
                    Set(TestSetConst.WR6_BandStart, TestSetConst.WR6_BandStop, TestSetConst.WR6_RFDiv, TestSetConst.WR6_LODiv); break;
                case TestSetConst.TestSetBand.WR8:
                    Set(TestSetConst.WR8_BandStart, TestSetConst.WR8_BandStop, TestSetConst.WR8_RFDiv, TestSetConst.WR8_LODiv); break;
                case TestSetConst.TestSetBand.WR10:
                    Set(TestSetConst.WR10_BandStart, TestSetConst.WR10_BandStop, TestSetConst.WR10_RFDiv, TestSetConst.WR10_LODiv); break;
                case TestSetConst.TestSetBand.WR10Ext:
                    Set(TestSetConst.WR10Ext_BandStart, TestSetConst.WR10Ext_BandStop, TestSetConst.WR10Ext_RFDiv, TestSetConst.WR10Ext_LODiv); break;
                case TestSetConst.TestSetBand.WR12:
                    Set(TestSetConst.WR12_BandStart, TestSetConst.WR12_BandStop, TestSetConst.WR12_RFDiv, TestSetConst.WR12_LODiv); break;
                case TestSetConst.TestSetBand.WR12Ext:
                    Set(TestSetConst.WR12Ext_BandStart, TestSetConst.WR12Ext_BandStop, TestSetConst.WR12Ext_RFDiv, TestSetConst.WR12Ext_LODiv); break;
                case TestSetConst.TestSetBand.WR15:
                    Set(TestSetConst.WR15_BandStart, TestSetConst.WR15_BandStop, TestSetConst.WR15_RFDiv, TestSetConst.WR15_LODiv); break;
                default:
                    // Any band id not listed above lands here, with both divisors at 1.
                    Set(0.0, IntMTConstants.BBBreakFreq, 1, 1); break;
            }
        }

        private void Set(double start, double stop, int rfDivisor, int loDivisor)
        {
            bandStartFreq = start;
            bandStopFreq = stop;
            rfDiv = rfDivisor;
            loDiv = loDivisor;
        }

        public TestSet(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // The keys match GetObjectData. A missing key stops reading at that point, and the
                // fields not yet read keep their initializer values: divisors 1, default
                // multipliers, a zero range and band id 0.
                bandStartFreq = info.GetDouble("BandStartF");
                bandStopFreq = info.GetDouble("BandStopF");
                rfMult = info.GetInt32("RFMult");
                rfDiv = info.GetInt32("RFDiv");
                loMult = info.GetInt32("LOMult");
                loDiv = info.GetInt32("LODiv");
                bandId = (TestSetConst.TestSetBand)info.GetValue("BandID", typeof(TestSetConst.TestSetBand));
            }
            catch (Exception)
            {
            }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("BandStartF", bandStartFreq);
                info.AddValue("BandStopF", bandStopFreq);
                info.AddValue("RFMult", rfMult);
                info.AddValue("RFDiv", rfDiv);
                info.AddValue("LOMult", loMult);
                info.AddValue("LODiv", loDiv);
                info.AddValue("BandID", bandId);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The band id is not copied, so each entry keeps its own band; the collection pairs
        /// entries by BandId before calling this.
        /// </summary>
        public void InitializeFromClone(ITestSet clone)
        {
            this.bandStartFreq = clone.BandStartFreq;
            this.bandStopFreq = clone.BandStopFreq;
            this.rfMult = clone.RFMult;
            this.rfDiv = clone.RFDiv;
            this.loMult = clone.LOMult;
            this.loDiv = clone.LODiv;
        }

        public TestSetConst.TestSetBand BandId { get { return bandId; } }
        public double BandStartFreq { get { return bandStartFreq; } set { bandStartFreq = value; } }
        public double BandStopFreq { get { return bandStopFreq; } set { bandStopFreq = value; } }
        public int RFDiv { get { return rfDiv; } set { rfDiv = value; } }
        public int LODiv { get { return loDiv; } set { loDiv = value; } }
        public int RFMult { get { return rfMult; } set { rfMult = value; } }
        public int LOMult { get { return loMult; } set { loMult = value; } }
        /// <summary>
        /// The OML bands share one offset between RF and LO.
        /// </summary>
        public bool CommonOffset { get { return true; } }
    }
}
