/*
 * Holds one channel's band settings for an external frequency-extension module: the selected band
 * from one of two families (TestSetBand or VDITestSetBand), its start and stop frequency, and the
 * RF and LO multiplier/divisor pairs. Each family's per-band values live in its own collection;
 * the frequency and multiplier/divisor setters write their current value back into the entry for
 * the current band in a finally block and raise a change event. Switching band checks the stored
 * RF and LO equations against the external source limits, checks the sweep and any calibration,
 * then recalls the band's stored values and pushes new frequency limits to the action class.
 * Subclasses supply the abstract hooks that decide the module kind, the broadband selection, the
 * minimum frequency and how start and stop are stored. Serialization keeps the two band ids, the
 * enabled flag and both collections, and tolerates older data that lacks some of these entries.
 */
using System;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// channel specific attributes of N5291A component and its supporting modules
    /// holds info for WorkingChannel only (allows quick switching between channels)
    /// </summary>
    [Serializable()]
    internal abstract class ExternalModuleTestBandSetup : IExternalModuleTestBandSetup,
                                                          IExternalModuleTestBandEq,
                                                          ISerializable
    {
        #region private / internal data
        /// <summary>
        /// Read by IsEnabled and IsOn. While false, the setters below store values but skip pushing
        /// frequency limits and raising the DSP measurement-config action.
        /// </summary>
        protected bool isMMWavePanorama = false;
        protected AC_MiddleTierPublic.MTEnum.ChannelEnum chanNum;
        /// <summary>
        /// Starts as BbReceiverOnly, and SetToDefault resets it to the same value; the
        /// constructor's initial recall reads the TestSetBand entry for this band.
        /// </summary>
        protected TestSetConst.TestSetBand bandId = TestSetConst.TestSetBand.BbReceiverOnly;
        protected TestSetConst.VDITestSetBand vdiBandID;       // only valid when class is MillimeterWave
        /// <summary>
        /// Written directly by recallTestSetParamsForInitilization; otherwise changed through the
        /// BandStartFreq/BandStopFreq setters, which hand the new value to the subclass hooks.
        /// </summary>
        protected double bandStartFreq;
        protected double bandStopFreq;
        /// <summary>
        /// The multipliers and divisors start at 1, so each mult/div ratio is 1 until a recall
        /// loads a band's stored values.
        /// </summary>
        protected int rfDiv = 1;
        protected int rfMult = 1;
        protected int loDiv = 1;
        protected int loMult = 1;
        /// <summary>
        /// When true, the four mult/div setters store values without calling ValidateRF/ValidateLO
        /// and without the zero-divisor check.
        /// </summary>
        protected bool skipValidation = false;
        /// <summary>
        /// May be null; ChannelComponents and the two SetStartStopFreq methods test for that, but
        /// SetAction, WorkingChan and the event raises use it directly.
        /// </summary>
        private AC_MiddleTier.Impl.ActionClass.IIActionClass actionClass = null;
        protected ITestSetCollection testSetAccess = null;
        protected IVDITestSetCollection vdiTestSetAccess = null;
        /// <summary>
        /// Set only while recallTestSetParams copies a band's values, so the BandStartFreq and
        /// BandStopFreq setters do not each push limits; the recall pushes them once, after both
        /// are loaded.
        /// </summary>
        private bool inRecallTestSet = false;
        #endregion

        #region virtuals
        /// <summary>
        /// Called by the IsEnabled setter; the subclass decides whether and how isMMWavePanorama
        /// changes.
        /// </summary>
        protected abstract void SetIsMMWavePanorama(bool value);
        /// <summary>
        /// Supplies the lower bound that GetMinFreqAllowed starts from before any calibration
        /// narrowing.
        /// </summary>
        protected abstract double FindMinFreq();
        /// <summary>
        /// When true, a changed BandId goes through the full SetBandId validation and recall; when
        /// false the new id is only stored.
        /// </summary>
        protected abstract bool IsOMLModule();
        /// <summary>
        /// Selects which collection the setters write back to and read from: the VDI table keyed by
        /// VDIBandId when true, else the TestSetBand table keyed by BandId.
        /// </summary>
        protected abstract bool IsVDIModule();
        /// <summary>
        /// Called by the BandStartFreq setter only when the value differs; the setter relies on it
        /// to store the new value into bandStartFreq.
        /// </summary>
        protected abstract void SetBandStartFreq(double value);
        /// <summary>
        /// Called by the BandStopFreq setter only when the value differs; it is expected to store
        /// the new value into bandStopFreq.
        /// </summary>
        protected abstract void SetBandStopFreq(double value);
        /// <summary>
        /// When true, the lower frequency limit comes from the configuration's low source value
        /// instead of BandStartFreq.
        /// </summary>
        protected abstract bool IsBroadbandSel();
        #endregion

        #region C-Tor and auto generated
        /// <summary>
        /// constructor for factory setting initialization  
        /// </summary>
        public ExternalModuleTestBandSetup(AC_MiddleTierPublic.MTEnum.ChannelEnum chanNum, AC_MiddleTier.Impl.ActionClass.IIActionClass actionClass)
        {
            // Both collections must exist before the recall below, which reads the TestSetBand
            // table through TestSetAccess.
            this.testSetAccess = new TestSetCollection();
            this.vdiTestSetAccess = new VDITestSetCollection();
            this.actionClass = actionClass;
            this.skipValidation = true;
            this.chanNum = chanNum;
            // Passes true for isOML, so initialization loads the fields from the TestSetBand entry
            // for the default bandId; the VDI band argument is not read on that branch.
            // isMMWavePanorama is still false here, so the SetStartStopFreq call at the end of the
            // recall does nothing.
            recallTestSetParamsForInitilization(this.BandId, this.VDIBandId, true);
            this.skipValidation = false;
        }

        /// <summary>
        /// Deserialize constructor for class
        /// </summary>
        /// <param name="info">Serialization info</param>
        /// <param name="context">Streaming context</param>
        protected ExternalModuleTestBandSetup(SerializationInfo info, StreamingContext context)
        {
            // Field initializers still apply, so any value not read here keeps its default: the
            // frequencies, ratios (1), chanNum and actionClass are not restored by this
            // constructor. Any error outside the inner guards is logged and the remaining reads
            // are skipped.
            try
            {
                // added for backward compatibility for old sysconfig files
                try { this.testSetAccess = (ITestSetCollection)info.GetValue("TestSetAccess", typeof(ITestSetCollection)); }
                catch (Exception) { }
                // GetValue/GetBoolean throw when a name is missing; the TestSetAccess read above
                // has its own guard so older data without it leaves testSetAccess null instead of
                // aborting.
                this.isMMWavePanorama = info.GetBoolean("IsMMWavePanorama");
                this.bandId = (TestSetConst.TestSetBand)info.GetValue("ModuleID", typeof(TestSetConst.TestSetBand));
                // for new fear with mm wave support
                try
                {
                    // If VDIBandId is absent, the VDITestSetAccess read inside the same guard is
                    // skipped as well, so vdiTestSetAccess stays null.
                    this.vdiBandID = (TestSetConst.VDITestSetBand)info.GetValue("VDIBandId", typeof(TestSetConst.VDITestSetBand));
                    // added for backward compatibility for old sysconfig files
                    try { this.vdiTestSetAccess = (IVDITestSetCollection)info.GetValue("VDITestSetAccess", typeof(IVDITestSetCollection)); }
                    catch (Exception) { }
                }
                catch (Exception) { }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in deserialize TestSetControl", ex);
            }
        }

        /// <summary>
        /// Writes the same names the deserializing constructor reads; bandId is stored under
        /// "ModuleID", so a rename on either side breaks reading existing files.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // added for backward compatibility for old sysconfig files
                try { info.AddValue("TestSetAccess", this.testSetAccess); }
                catch (Exception) { }
                // Saved as the raw field, so restoring does not go through SetIsMMWavePanorama.
                info.AddValue("IsMMWavePanorama", this.isMMWavePanorama);
                info.AddValue("ModuleID", this.bandId);
                // for new fear with mm wave support
                try
                {
                    // added for backward compatibility for old sysconfig files
                    info.AddValue("VDITestSetAccess", this.vdiTestSetAccess);
                    info.AddValue("VDIBandId", this.vdiBandID);
                }
                catch (Exception) { }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in serialize TestSetControl", ex);
            }
        }
        #endregion

        #region setting to default
        /// <summary>
        /// Copies the clone's table contents into this instance's existing collections and copies
        /// both band ids and the enabled flag. The casts require the current collections to be the
        /// concrete TestSetCollection and VDITestSetCollection. The frequency and ratio fields are
        /// not recalled, and an exception is logged and swallowed, leaving a partial copy.
        /// </summary>
        public virtual void InitializeFromClone(IExternalModuleTestBandSetup clone)
        {
            try
            {
                // A clone without a collection resets this instance's table to defaults instead of
                // copying.
                if (clone.TestSetAccess != null)
                    ((TestSetCollection)this.TestSetAccess).InitializeFromClone(clone.TestSetAccess);
                else
                    ((TestSetCollection)this.testSetAccess).SetToDefault();
                // Assigns the field directly, bypassing the SetIsMMWavePanorama hook and any
                // action flags.
                this.isMMWavePanorama = clone.IsEnabled;
                this.bandId = clone.BandId;
                // for new fear with mm wave support
                this.vdiBandID = clone.VDIBandId;
                if (clone.VDITestSetAccess != null)
                    ((VDITestSetCollection)this.VDITestSetAccess).InitializeFromClone(clone.VDITestSetAccess);
                else
                    ((VDITestSetCollection)this.vdiTestSetAccess).SetToDefault();
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone(TestSetControl)", ex);
            }
        }

        /// <summary>
        /// Resets both tables, the flags and both band ids, then reloads the fields from the
        /// TestSetBand table. Errors are logged, not thrown.
        /// </summary>
        internal virtual void SetToDefault()
        {
            try
            {
                ((TestSetCollection)this.testSetAccess).SetToDefault();
                ((VDITestSetCollection)this.vdiTestSetAccess).SetToDefault();
                // Clearing the flag before the recall makes IsOn false, so the recall stores
                // values without pushing frequency limits or raising action flags.
                this.isMMWavePanorama = false;
                this.bandId = TestSetConst.TestSetBand.BbReceiverOnly;
                // for new fear with mm wave support
                this.vdiBandID = TestSetConst.VDITestSetBand.Band220_325GHz;
                // Loads only from the TestSetBand table; the VDI band's values are not copied into
                // the fields here.
                recallTestSetParams(this.bandId, true);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SetToDefault(TestSetControl)", ex);
            }
        }
        #endregion

        #region exernal properties
        /// <summary>
        /// determines whether MMWave are enabled
        /// </summary>
        public bool IsEnabled
        {
            get
            {
                // Same value that IsOn returns.
                return this.isMMWavePanorama;
            }
            // Routes through the subclass hook rather than writing isMMWavePanorama here.
            internal set
            {
                this.SetIsMMWavePanorama(value);
            }
        }

        /// <summary>
        /// recallTestSetParams and SetAllEqns both end by setting this to false, whatever it was
        /// before they ran.
        /// </summary>
        public bool SkipValidation
        {
            get { return this.skipValidation; }
            set { this.skipValidation = value; }
        }

        protected AC_MiddleTier.Impl.ActionClass.IIActionClass ActionClass
        {
            get { return this.actionClass; }

        }

        public ITestSetCollection TestSetAccess
        {
            get { return this.testSetAccess; }
            internal set { this.testSetAccess = value; }
        }
        #endregion

        #region private method
        /// <summary>
        /// The gate used throughout this class for pushing frequency changes and action flags.
        /// </summary>
        protected bool IsOn()
        {
            return this.isMMWavePanorama;
        }

        /// <summary>
        /// Copies one band's six values straight into the fields, with no setters, so there is no
        /// validation, write-back, event or action flag. isOML picks the TestSetBand table (band)
        /// or the VDI table (vdiBand).
        /// </summary>
        protected void recallTestSetParamsForInitilization(TestSetConst.TestSetBand band, TestSetConst.VDITestSetBand vdiBand, 
            bool isOML)
        {
            if (isOML)
            {
                this.bandStartFreq = this.TestSetAccess[band].BandStartFreq;
                this.bandStopFreq = this.TestSetAccess[band].BandStopFreq;
                this.rfDiv = this.TestSetAccess[band].RFDiv;
                this.loDiv = this.TestSetAccess[band].LODiv;
                this.rfMult = this.TestSetAccess[band].RFMult;
                this.loMult = this.TestSetAccess[band].LOMult;
            }
            else
            {
                this.bandStartFreq = this.VDITestSetAccess[vdiBand].BandStartFreq;
                this.bandStopFreq = this.VDITestSetAccess[vdiBand].BandStopFreq;
                this.rfDiv = this.VDITestSetAccess[vdiBand].RFDiv;
                this.loDiv = this.VDITestSetAccess[vdiBand].LODiv;
                this.rfMult = this.VDITestSetAccess[vdiBand].RFMult;
                this.loMult = this.VDITestSetAccess[vdiBand].LOMult;
            }

            // Does nothing unless an action class is present and the module is on.
            SetStartStopFreq();
        }

        /// <summary>
        /// Loads a TestSetBand entry through the public setters, so subclass hooks, write-back and
        /// change events all run. Start and stop go first with inRecallTestSet set, then limits are
        /// pushed once if on; the ratio setters follow and each raises its own action flag when on
        /// and the value changed.
        /// </summary>
        protected void recallTestSetParams(TestSetConst.TestSetBand band, bool skipValidation)
        {
            // With true, the ratio setters accept the stored values unchecked, including a zero
            // divisor.
            this.SkipValidation = skipValidation;
            this.inRecallTestSet = true;
            // update the class data memebers first
            this.BandStartFreq = this.TestSetAccess[band].BandStartFreq;
            this.BandStopFreq = this.TestSetAccess[band].BandStopFreq;
            // Both frequencies are now loaded, so the channel limits are pushed with a consistent
            // pair instead of a new start with an old stop.
            if (this.IsOn())
            {
                SetStartStopFreq();
                SetAction(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.DSPChannelMeasConfig);
            }
            // The write-back in each ratio setter targets the table chosen by IsVDIModule at the
            // current band id, not necessarily the entry being read.
            this.RFDiv = this.TestSetAccess[band].RFDiv;
            this.LODiv = this.TestSetAccess[band].LODiv;
            this.RFMult = this.TestSetAccess[band].RFMult;
            this.LOMult = this.TestSetAccess[band].LOMult;
            // Cleared before SkipValidation so later standalone start/stop sets push limits again.
            this.inRecallTestSet = false;
            this.SkipValidation = false;
        }

        /// <summary>
        /// Same sequence as the TestSetBand overload, reading the VDI table entry for band.
        /// </summary>
        protected void recallTestSetParams(TestSetConst.VDITestSetBand band, bool skipValidation)
        {
            this.SkipValidation = skipValidation;
            this.inRecallTestSet = true;
            // update the class data memebers first
            this.BandStartFreq = this.VDITestSetAccess[band].BandStartFreq;
            this.BandStopFreq = this.VDITestSetAccess[band].BandStopFreq;
            if (this.IsOn())
            {
                SetStartStopFreq();
                SetAction(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.DSPChannelMeasConfig);
            }
            this.RFDiv = this.VDITestSetAccess[band].RFDiv;
            this.LODiv = this.VDITestSetAccess[band].LODiv;
            this.RFMult = this.VDITestSetAccess[band].RFMult;
            this.LOMult = this.VDITestSetAccess[band].LOMult;
            this.inRecallTestSet = false;
            this.SkipValidation = false;
        }

        /// <summary>
        /// Null when there is no action class; callers other than the two CheckCalInRange methods
        /// dereference it without testing.
        /// </summary>
        protected IIApplicationAccessPoint ChannelComponents
        {
            get
            {
                if (this.actionClass == null)
                    return null;
                return this.ActionClass.ChannelComponents;
            }
        }

        protected IChannel WorkingChan
        {
            // Looks up the channel by the action class's channel number, not by chanNum.
            get { return SystemControl.Instance.ChannelCollection[this.ActionClass.ChannelNumber]; }
        }

        /// <summary>
        /// Only the TransReflL application is checked; any other application returns true. With
        /// calibration on and its sweep type equal to the active one, the configuration's source
        /// range is out when its low end is at or above the cal stop, or its high end is at or
        /// below the cal start. Example: cal 1 to 2 GHz and low 3 GHz gives 3 &gt;= 2, so false.
        /// </summary>
        protected bool CheckCalInRange()
        {
            bool inRange = true;
            if (this.ActionClass.AppName == MTEnum.ApplicationEnum.TransReflL) //Trans/ Refl only broadband
            {
                double low = ((SystemConfiguration)SystemControl.Instance.Configuration).GetLowSrcFreqFudge();
                double high = ((SystemConfiguration)SystemControl.Instance.Configuration).GetHighSrcFreqFudge();
                // cal is off if start of source is > cal stop 
                // or if end of source is < cal start
                if ((ChannelComponents != null) && (ChannelComponents.TrCalibrator.CalStatus) &&
                 (ChannelComponents.TrCalibrator.ExistingCal.CalSweepType == ChannelComponents.ApplicationConfiguration.ActiveSweepType))    
                {
                    if (low >= ChannelComponents.TrCalibrator.ExistingCal.StopFrequency)
                        inRange = false;
                    else if (high <= ChannelComponents.TrCalibrator.ExistingCal.StartFrequency)
                        inRange = false;
                }
            }
            return inRange;
        }

        /// <summary>
        /// Same rule as the parameterless overload but against the given range. Example: cal 2 to 5
        /// GHz, minFreq 5 GHz: 5 &gt;= 5, so false; touching the edge counts as out of range.
        /// </summary>
        protected bool CheckCalInRange(double minFreq, double maxFreq)
        {
            bool inRange = true;
            if (this.ActionClass.AppName == MTEnum.ApplicationEnum.TransReflL) //Trans/ Refl only broadband
            {
                // cal is off if start of source is > cal stop 
                // or if end of source is < cal start
                if ((ChannelComponents != null) && (ChannelComponents.TrCalibrator.CalStatus) &&
                 (ChannelComponents.TrCalibrator.ExistingCal.CalSweepType == ChannelComponents.ApplicationConfiguration.ActiveSweepType))
                {
                    if (minFreq >= ChannelComponents.TrCalibrator.ExistingCal.StopFrequency)
                        inRange = false;
                    else if (maxFreq <= ChannelComponents.TrCalibrator.ExistingCal.StartFrequency)
                        inRange = false;
                }
            }
            return inRange;
        }

        /// <summary>
        /// The upper limit used is FindMaxFreq's result (BandStopFreq by default), replacing the
        /// configuration value read first. For TransReflL with calibration on and a matching sweep
        /// type, it is lowered to the cal stop. Example: FindMaxFreq 50 GHz and cal stop 40 GHz
        /// give 40 GHz.
        /// </summary>
        protected double GetMaxfreqAllowed()
        {
            // this method is being changed for segment sweep in fear support
            double maxLimit = SystemControl.Instance.Configuration.HighSrcFreq;
            maxLimit = FindMaxFreq();
            // range limit is changed if there is a cal
            if (this.ActionClass.AppName == MTEnum.ApplicationEnum.TransReflL)
            {
                // ChannelComponents is not tested for null here, so this branch needs an action
                // class.
                if (ChannelComponents.TrCalibrator.CalStatus &&
                 (ChannelComponents.TrCalibrator.ExistingCal.CalSweepType == ChannelComponents.ApplicationConfiguration.ActiveSweepType) &&
                 (ChannelComponents.TrCalibrator.ExistingCal.StopFrequency < maxLimit))
                        maxLimit = ChannelComponents.TrCalibrator.ExistingCal.StopFrequency;
            }
            return maxLimit;
        }

        /// <summary>
        /// Subclasses can override to widen or narrow the upper bound used by GetMaxfreqAllowed.
        /// </summary>
        protected virtual double FindMaxFreq()
        {
            return this.BandStopFreq;
        }

        /// <summary>
        /// Starts from the subclass's FindMinFreq and, for TransReflL with calibration on and a
        /// matching sweep type, raises it to the cal start when that is higher. Example:
        /// FindMinFreq 10 GHz and cal start 12 GHz give 12 GHz.
        /// </summary>
        protected double GetMinFreqAllowed()
        {
            // this method is being changed for segment sweep in fear support
            double minLimit = FindMinFreq();
            // range limit is changed if there is a cal
            if (this.ActionClass.AppName == MTEnum.ApplicationEnum.TransReflL)
            {
                if (ChannelComponents.TrCalibrator.CalStatus &&
                 (ChannelComponents.TrCalibrator.ExistingCal.CalSweepType == ChannelComponents.ApplicationConfiguration.ActiveSweepType) &&
                 (ChannelComponents.TrCalibrator.ExistingCal.StartFrequency > minLimit))
                        minLimit = ChannelComponents.TrCalibrator.ExistingCal.StartFrequency;
            }
            return minLimit;
        }

        /// <summary>
        /// Asks the active sweep's segmented-sweep object whether the range is allowed. Linear uses
        /// the frequency-based list and Segmented the index-based list; Power and any other sweep
        /// type return true.
        /// </summary>
        protected bool CheckSweepTypeInRange(double minFreq, double maxFreq)
        {
            //for fear support
            bool inRange = true;
            switch (ChannelComponents.ApplicationConfiguration.ActiveSweepType)
            {
                case MTEnum.SweepTypeEnum.Linear:
                    inRange = ((AC_MiddleTier.Impl.Sweep.SegmentedSweepBase)ChannelComponents.LinearSegmentedSweep.FreqBased).CheckSweepAllowWithMS(minFreq, maxFreq);
                    break;
                case MTEnum.SweepTypeEnum.Segmented:
                    inRange = ((AC_MiddleTier.Impl.Sweep.SegmentedSweepBase)ChannelComponents.LinearSegmentedSweep.IndexBased).CheckSweepAllowWithMS(minFreq, maxFreq);
                    break;
                case MTEnum.SweepTypeEnum.Power:      //power sweep not affect here.
                    break;
            }
            return inRange;
        }
        #endregion

        #region external methods
        /// <summary>
        /// Re-applies the currently stored band id of the family chosen by config, which re-runs
        /// validation and recall for that band. Any other config value does nothing; exceptions are
        /// rethrown to the caller.
        /// </summary>
        protected void SetBandId(MTEnum.BBMMWaveRcvrConfig config)
        {
            try
            {
                switch (config)
                {
                    case MTEnum.BBMMWaveRcvrConfig.MillimeterWave:
                        this.SetVDIBandId(this.VDIBandId);
                        break;
                    case MTEnum.BBMMWaveRcvrConfig.BasebandReceiver:
                        this.SetBandId(this.BandId);
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same as the BBMMWaveRcvrConfig overload, with ModularReceiver selecting the TestSetBand
        /// family.
        /// </summary>
        protected void SetBandId(MTEnum.ModularRcvrConfig config)
        {
            try
            {
                switch (config)
                {
                    case MTEnum.ModularRcvrConfig.MillimeterWave:
                        this.SetVDIBandId(this.VDIBandId);
                        break;
                    case MTEnum.ModularRcvrConfig.ModularReceiver:
                        this.SetBandId(this.BandId);
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Switches to another TestSetBand entry. The target band's stored RF and LO equations must
        /// fit the external sources. When on, the sweep and calibration are checked before the
        /// switch; when off, the band is stored and recalled. A failed equation check always
        /// throws, but the band is still switched when off.
        /// </summary>
        protected void SetBandId(TestSetConst.TestSetBand value)
        {
            try
            {
                // Shared by ValidateRF and ValidateLO, which append to it; it is not used in the
                // exceptions thrown below.
                string message = "";
                ITestSet testSet = this.TestSetAccess[value];
                if ((ValidateRF(testSet.BandStartFreq, testSet.BandStopFreq, testSet.RFMult, testSet.RFDiv, ref message)) &&
                    (ValidateLO(testSet.BandStartFreq, testSet.BandStopFreq, testSet.LOMult, testSet.LODiv, ref message)))
                {
                    // The sweep and calibration checks apply only while the module is on;
                    // otherwise the band is stored and recalled without them.
                    if (this.IsOn())
                    {
                        bool inCalRange = true;
                        // The range checked is the allowed range widened to cover the band still
                        // loaded, before the switch. Example: allowed 10 to 40 GHz and current
                        // band 5 to 30 GHz give 5 to 40 GHz.
                        double minAllowed = GetMinFreqAllowed();
                        double maxAllowed = GetMaxfreqAllowed();
                        if (this.BandStartFreq < minAllowed)
                            minAllowed = this.BandStartFreq;
                        if (this.BandStopFreq > maxAllowed)
                            maxAllowed = this.BandStopFreq;
                        // check sweep range depending on sweep type
                        inCalRange = CheckSweepTypeInRange(minAllowed, maxAllowed); 

                        // A failed sweep check throws and leaves bandId and the loaded values
                        // unchanged.
                        if (inCalRange)
                        {   // check cal status for transmission/reflection only app and src has changed,
                            // set to default on cal...
                            if ((ChannelComponents.TrCalibrator.CalStatus))
                            {
                                // Cal range still overlaps: the cal stays on with a warning and
                                // corrected status is set; otherwise the cal is switched off and
                                // an error message is shown.
                                bool inRange = CheckCalInRange();
                                if (inRange)
                                {
                                    SystemControl.Instance.InformClientOfDisplayMessage(this.chanNum, "Calibration may be invalid.",
                                          MTEnum.DisplayInfoType.WarningInfo);
                                    ((AC_MiddleTier.Impl.PostProcessing.RFCalibrator)ChannelComponents.TrCalibrator).SetCalCorrectedStatus();
                                }
                                else
                                {
                                    ChannelComponents.TrCalibrator.CalStatus = false; // cal on/off
                                    SystemControl.Instance.InformClientOfDisplayMessage(this.chanNum, "Calibration is turned off due to range change.", 
                                        MTEnum.DisplayInfoType.ErrorInfo);
                                }
                            }
                            // The id is stored before the recall because the setters' write-back
                            // keys on BandId.
                            this.bandId = value;
                            this.recallTestSetParams(this.bandId, true);
                            // Applies the new band's range to the channel with AdjustFreqs, after
                            // the recall pushed the min/max limits.
                            this.SetStartStopFreqOfMode();  // add it back so that the OML card can be set with start-stop changes - to make sure cal is valid
                        }
                        else
                            throw new VNAException.VNAArgumentException(VNAException.ExceptionEnum.FrequencyOutOfRange,
                             "Module exceeds limit of sweep or calibration.", "Genrange");
                    }
                    else
                    {
                        this.bandId = value;
                        this.recallTestSetParams(this.bandId, true);
                    }
                }
                else
                {
                    // When on, the band is left unchanged; when off, it is still switched and
                    // recalled and only a warning is shown. Both paths then throw.
                    if (this.IsOn())
                        SystemControl.Instance.InformClientOfDisplayMessage("Module exceeds external source operation limit.",
                         MTEnum.DisplayInfoType.NormalInfo);
                    else
                    {
                        this.bandId = value;
                        this.recallTestSetParams(this.bandId, true);
                        SystemControl.Instance.InformClientOfDisplayMessage("Module exceeds external source operation limit.",
                         MTEnum.DisplayInfoType.WarningInfo);
                    }
                    throw new VNAException.VNAArgumentException(VNAException.ExceptionEnum.FrequencyOutOfRange,
                     "Module exceeds external source operation limit.", "Genrange");
                }
            }
            catch (VNAException.VNAArgumentException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same flow as SetBandId(TestSetBand) for the VDI table: validate the stored equations,
        /// check sweep and calibration when on, then store vdiBandID, recall and apply the range.
        /// </summary>
        protected void SetVDIBandId(TestSetConst.VDITestSetBand value)
        {
            try
            {
                // Collects validation text; not passed to the exceptions below.
                string message = "";
                IVDITestSet testSet = this.VDITestSetAccess[value];
                if ((ValidateRF(testSet.BandStartFreq, testSet.BandStopFreq, testSet.RFMult, testSet.RFDiv, ref message)) &&
                    (ValidateLO(testSet.BandStartFreq, testSet.BandStopFreq, testSet.LOMult, testSet.LODiv, ref message)))
                {
                    // Checks run only while on; when off the band is simply stored and recalled.
                    if (this.IsOn())
                    {
                        bool inCalRange = true;
                        // The checked range is the allowed range widened to cover the currently
                        // loaded band.
                        double minAllowed = GetMinFreqAllowed();
                        double maxAllowed = GetMaxfreqAllowed();
                        if (this.BandStartFreq < minAllowed)
                            minAllowed = this.BandStartFreq;
                        if (this.BandStopFreq > maxAllowed)
                            maxAllowed = this.BandStopFreq;
                        // check sweep range depending on sweep type
                        inCalRange = CheckSweepTypeInRange(minAllowed, maxAllowed); 

                        // Failure throws with vdiBandID and the loaded values unchanged.
                        if (inCalRange)
                        {   // check cal status for transmission/reflection only app and src has changed,
                            // set to default on cal...
                            if ((ChannelComponents.TrCalibrator.CalStatus))
                            {
                                // Overlap keeps the cal on with a warning; no overlap turns the
                                // cal off and reports an error.
                                bool inRange = CheckCalInRange();
                                if (inRange)
                                {
                                    SystemControl.Instance.InformClientOfDisplayMessage(this.chanNum, "Calibration may be invalid.",
                                          MTEnum.DisplayInfoType.WarningInfo);
                                    ((AC_MiddleTier.Impl.PostProcessing.RFCalibrator)ChannelComponents.TrCalibrator).SetCalCorrectedStatus();
                                }
                                else
                                {
                                    ChannelComponents.TrCalibrator.CalStatus = false; // cal on/off
                                    SystemControl.Instance.InformClientOfDisplayMessage(this.chanNum, "Calibration is turned off due to range change.", MTEnum.DisplayInfoType.ErrorInfo);
                                }
                            }
                            // Stored before the recall so the write-back in the setters keys on
                            // the new VDI band.
                            this.vdiBandID = value;
                            this.recallTestSetParams(this.vdiBandID, true);
                            this.SetStartStopFreqOfMode();
                        }
                        else
                            throw new VNAException.VNAArgumentException(VNAException.ExceptionEnum.FrequencyOutOfRange,
                             "Module exceeds limit of sweep or calibration.", "Genrange");
                    }
                    else
                    {
                        this.vdiBandID = value;
                        this.recallTestSetParams(this.vdiBandID, true);
                    }
                }
                else
                {
                    // On: band kept, message shown. Off: band switched and recalled with a
                    // warning. Both paths throw.
                    if (this.IsOn())
                        SystemControl.Instance.InformClientOfDisplayMessage("Module exceeds external source operation limit.",
                         MTEnum.DisplayInfoType.NormalInfo);
                    else
                    {
                        this.vdiBandID = value;
                        this.recallTestSetParams(this.vdiBandID, true);
                        SystemControl.Instance.InformClientOfDisplayMessage("Module exceeds external source operation limit.",
                         MTEnum.DisplayInfoType.WarningInfo);
                    }
                    throw new VNAException.VNAArgumentException(VNAException.ExceptionEnum.FrequencyOutOfRange,
                     "Module exceeds external source operation limit.", "Genrange");
                }
            }
            catch (VNAException.VNAArgumentException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Outside preset, initialization and recall states, two band values are rejected as not
        /// supported; during those states any value is accepted. A changed id on an OML module goes
        /// through SetBandId; otherwise the id is only stored, with no recall.
        /// </summary>
        public TestSetConst.TestSetBand BandId
        {
            get { return this.bandId; }
            set
            {
                try
                {
                    // Only interactive changes are screened, so presets and recalled setups
                    // holding these bands still load.
                    if (!(SystemControl.Instance.IsInPresetState || SystemControl.Instance.InitializationPhase || SystemControl.Instance.InRecallState))
                    {
                        if ((value == TestSetConst.TestSetBand.Band110GHz) || (value == TestSetConst.TestSetBand.Band170GHz))
                            throw new VNAException.VNAArgumentException(VNAException.ExceptionEnum.NotSupported,
                     "These modules (WR1.5 and WR2.2) are no longer supported by OML.", "Not Supported.");

                    }
                    // An unchanged id, or a module other than OML, skips validation and recall.
                    if ((this.bandId != value) && (IsOMLModule()))
                        this.SetBandId(value);
                    else
                        this.bandId = value;
                }
                catch (VNAException.VNAArgumentException ex)
                {
                    throw ex;
                }
                finally
                {
                    // Runs even after a throw, so listeners receive the id actually kept; the
                    // event raise reads ActionClass.AppName.
                    if (this.BandIdChangeEvent != null)
                        this.BandIdChangeEvent(this, new ThreeParamEventArgs<TestSetConst.TestSetBand>(this.bandId, this.chanNum, this.ActionClass.AppName));
                }

            }
        }

        /// <summary>
        /// Unlike BandId there is no equality test: on a VDI module every set, including the same
        /// value, runs SetVDIBandId with its validation and recall.
        /// </summary>
        public TestSetConst.VDITestSetBand VDIBandId
        {
            get { return this.vdiBandID; }
            set
            {
                try
                {
                    if (IsVDIModule())
                        SetVDIBandId(value);
                    else
                        this.vdiBandID = value;
                }
                catch (VNAException.VNAArgumentException ex)
                {
                    throw ex;
                }
                finally
                {
                    // Raised in finally, so a failed set still reports the retained vdiBandID.
                    if (this.VDIBandIdChangeEvent != null)
                        this.VDIBandIdChangeEvent(this, new ThreeParamEventArgs<TestSetConst.VDITestSetBand>(this.vdiBandID, this.chanNum, this.ActionClass.AppName));
                }
            }
        }

        public IVDITestSetCollection VDITestSetAccess
        {
            get { return this.vdiTestSetAccess; }
            internal set { this.vdiTestSetAccess = value; }
        }

        /// <summary>
        /// Sets the flag and then calls SettingChanges, the same pair the ratio setters issue
        /// inline.
        /// </summary>
        protected void SetAction(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag action)
        {
            this.ActionClass.ActionFlag.SetOn(action);
            this.ActionClass.SettingChanges();
        }

        /// <summary>
        /// When the value differs, storage is left to SetBandStartFreq, then, outside a recall and
        /// while on, the channel limits are pushed and a DSP measurement-config action is raised.
        /// </summary>
        public double BandStartFreq
        {
            get { return this.bandStartFreq; }
            set
            {
                try
                {
                    if (this.bandStartFreq != value)
                    {
                        // will validate based on virtual function in sub class
                        SetBandStartFreq(value);
                        if ((this.inRecallTestSet == false) && (this.IsOn()))
                        {
                            SetStartStopFreq();
                            SetAction(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.DSPChannelMeasConfig);
                        }
                    }
                }
                catch (VNAException.VNAArgumentException ex)
                {
                    throw ex;
                }
                finally
                {
                    // Runs even when the value was equal or the hook threw, keeping the current
                    // band's table entry equal to the field; the table is picked by IsVDIModule.
                    if (IsVDIModule())
                        this.VDITestSetAccess[this.VDIBandId].BandStartFreq = this.bandStartFreq;
                    else
                        this.TestSetAccess[this.BandId].BandStartFreq = this.bandStartFreq;
                    if (this.BandStartFreqChangeEvent != null)
                        this.BandStartFreqChangeEvent(this, new ThreeParamEventArgs<double>(this.bandStartFreq, this.chanNum, this.ActionClass.AppName));
                }

            }
        }

        /// <summary>
        /// Mirrors BandStartFreq: the hook stores the value, limits are pushed outside a recall
        /// while on, and the finally block writes back and raises the event.
        /// </summary>
        public double BandStopFreq
        {
            get { return this.bandStopFreq; }
            set
            {
                try
                {
                    if (this.bandStopFreq != value)
                    {
                        // will validate based on virtual function in sub class
                        SetBandStopFreq(value);
                        if ((this.inRecallTestSet == false) && (this.IsOn()))
                        {
                            SetStartStopFreq();
                            SetAction(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.DSPChannelMeasConfig);
                        }
                    }
                }
                catch (VNAException.VNAArgumentException ex)
                {
                    throw ex;
                }
                finally
                {
                    // Writes the field, not the requested value, so a rejected value leaves the
                    // table entry unchanged.
                    if (IsVDIModule())
                        this.VDITestSetAccess[this.VDIBandId].BandStopFreq = this.bandStopFreq;
                    else
                        this.TestSetAccess[this.BandId].BandStopFreq = this.bandStopFreq;
                    if (this.BandStopFreqChangeEvent != null)
                        this.BandStopFreqChangeEvent(this, new ThreeParamEventArgs<double>(this.bandStopFreq, this.chanNum, this.ActionClass.AppName));
                }

            }
        }

        /// <summary>
        /// With validation on, zero is rejected before ValidateRF, and the new divisor is checked
        /// against the current start, stop and RFMult. Unlike start/stop, this setter has no recall
        /// guard, so each changed value raises the action while on.
        /// </summary>
        public int RFDiv
        {
            get { return this.rfDiv; }
            set
            {
                try
                {
                    if (this.rfDiv != value)
                    {
                        if (!this.skipValidation)
                        {
                            if (value != 0)
                            {
                                string message = "";
                                // Example: source 10 to 20 GHz, band 30 to 60 GHz, RFMult 1:
                                // divisor 3 gives ratio 1/3, so 10 >= 10 and 20 <= 20 pass.
                                if (ValidateRF(this.BandStartFreq, this.BandStopFreq, this.RFMult, value, ref message))
                                    this.rfDiv = value;
                                else
                                    throw new VNAException.VNAArgumentException(VNAException.ExceptionEnum.FrequencyOutOfRange, message, "Genrange");
                            }
                            else
                                throw new VNAException.VNAArgumentException(VNAException.ExceptionEnum.MathematicalException,
                                      "Divisor cannot be 0.", "Notallowed");
                        }
                        else
                            this.rfDiv = value;
                        if (this.IsOn())
                        {
                            this.ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.DSPChannelMeasConfig);
                            this.ActionClass.SettingChanges();
                        }
                    }
                }
                catch (VNAException.VNAArgumentException ex)
                {
                    throw ex;
                }
                finally
                {
                    // Writes back to the current band's entry even when the set threw, keeping the
                    // stored divisor.
                    if (IsVDIModule())
                        this.VDITestSetAccess[this.VDIBandId].RFDiv = this.rfDiv;
                    else
                        this.TestSetAccess[this.BandId].RFDiv = this.rfDiv;
                    if (this.RFDivChangeEvent != null)
                        this.RFDivChangeEvent(this, new ThreeParamEventArgs<int>(this.rfDiv, this.chanNum, this.ActionClass.AppName));
                }

            }
        }

        /// <summary>
        /// Same rules as RFDiv, validated with ValidateLO against the current start, stop and
        /// LOMult.
        /// </summary>
        public int LODiv
        {
            get { return this.loDiv; }
            set
            {
                try
                {
                    if (this.loDiv != value)
                    {
                        if (!this.skipValidation)
                        {
                            if (value != 0)
                            {
                                string message = "";
                                // The LO check subtracts a fixed offset from start and stop before
                                // comparing, so a divisor that passes ValidateRF can fail here.
                                if (ValidateLO(this.BandStartFreq, this.BandStopFreq, this.LOMult, value, ref message))
                                    this.loDiv = value;
                                else
                                    throw new VNAException.VNAArgumentException(VNAException.ExceptionEnum.FrequencyOutOfRange, message, "Genrange");
                            }
                            else
                                throw new VNAException.VNAArgumentException(VNAException.ExceptionEnum.MathematicalException,
                                      "Divisor cannot be 0.", "Notallowed");
                        }
                        else
                            this.loDiv = value;
                        if (this.IsOn())
                        {
                            this.ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.DSPChannelMeasConfig);
                            this.ActionClass.SettingChanges();
                        }
                    }
                }
                catch (VNAException.VNAArgumentException ex)
                {
                    throw ex;
                }
                finally
                {
                    // Writes the kept divisor back into the current band's entry.
                    if (IsVDIModule())
                        this.VDITestSetAccess[this.VDIBandId].LODiv = this.loDiv;
                    else
                        this.TestSetAccess[this.BandId].LODiv = this.loDiv;
                    if (this.LODivChangeEvent != null)
                        this.LODivChangeEvent(this, new ThreeParamEventArgs<int>(this.loDiv, this.chanNum, this.ActionClass.AppName));
                }
            }
        }

        /// <summary>
        /// There is no zero check on the multiplier; a zero gives a ratio of 0, which fails
        /// ValidateRF whenever the source low limit is above zero.
        /// </summary>
        public int RFMult
        {
            get { return this.rfMult; }
            set
            {
                try
                {
                    if (this.rfMult != value)
                    {
                        if (!this.skipValidation)
                        {
                            string message = "";
                            // Checked with the current RFDiv, so when changing both it matters
                            // which is set first unless validation is skipped.
                            if (ValidateRF(this.BandStartFreq, this.BandStopFreq, value, this.RFDiv, ref message))
                                this.rfMult = value;
                            else
                                throw new VNAException.VNAArgumentException(VNAException.ExceptionEnum.FrequencyOutOfRange, message, "Genrange");
                        }
                        else
                            this.rfMult = value;
                        if (this.IsOn())
                        {
                            this.ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.DSPChannelMeasConfig);
                            this.ActionClass.SettingChanges();
                        }
                    }
                }
                catch (VNAException.VNAArgumentException ex)
                {
                    throw ex;
                }
                finally
                {
                    // Writes the kept multiplier back into the current band's entry.
                    if (IsVDIModule())
                        this.VDITestSetAccess[this.VDIBandId].RFMult = this.rfMult;
                    else
                        this.TestSetAccess[this.BandId].RFMult = this.rfMult;
                    if (this.RFMultChangeEvent != null)
                        this.RFMultChangeEvent(this, new ThreeParamEventArgs<int>(this.rfMult, this.chanNum, this.ActionClass.AppName));
                }

            }
        }

        /// <summary>
        /// Same rules as RFMult, validated with ValidateLO against the current LODiv.
        /// </summary>
        public int LOMult
        {
            get { return this.loMult; }
            set
            {
                try
                {
                    if (this.loMult != value)
                    {
                        if (!this.skipValidation)
                        {
                            string message = "";
                            if (ValidateLO(this.BandStartFreq, this.BandStopFreq, value, this.LODiv, ref message))
                                this.loMult = value;
                            else
                                throw new VNAException.VNAArgumentException(VNAException.ExceptionEnum.FrequencyOutOfRange, message, "Genrange");
                        }
                        else
                            this.loMult = value;
                        if (this.IsOn())
                        {
                            this.ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.DSPChannelMeasConfig);
                            this.ActionClass.SettingChanges();
                        }
                    }
                }
                catch (VNAException.VNAArgumentException ex)
                {
                    throw ex;
                }
                finally
                {
                    // Writes the kept multiplier back into the current band's entry.
                    if (IsVDIModule())
                        this.VDITestSetAccess[this.VDIBandId].LOMult = this.loMult;
                    else
                        this.TestSetAccess[this.BandId].LOMult = this.loMult;
                    if (this.LOMultChangeEvent != null)
                        this.LOMultChangeEvent(this, new ThreeParamEventArgs<int>(this.loMult, this.chanNum, this.ActionClass.AppName));
                }
            }
        }


        /// <summary>
        /// Each of these events is raised from the finally block of the matching setter with the
        /// value kept, the channel and the application name.
        /// </summary>
        public event EventHandler<ThreeParamEventArgs<double>> BandStartFreqChangeEvent;
        public event EventHandler<ThreeParamEventArgs<double>> BandStopFreqChangeEvent;
        public event EventHandler<ThreeParamEventArgs<int>> RFDivChangeEvent;
        public event EventHandler<ThreeParamEventArgs<int>> LODivChangeEvent;
        public event EventHandler<ThreeParamEventArgs<int>> RFMultChangeEvent;
        public event EventHandler<ThreeParamEventArgs<int>> LOMultChangeEvent;
        public event EventHandler<ThreeParamEventArgs<TestSetConst.TestSetBand>> BandIdChangeEvent;

        /// <summary>
        /// Validates the whole set first, then assigns with validation off. The setters would
        /// otherwise check each new ratio against the old start and stop, since the ratios are
        /// assigned before the frequencies. Because &amp;&amp; stops at the first failure, the
        /// message holds only that failure's text.
        /// </summary>
        public virtual void SetAllEqns(double start, double stop, int RFMultiplier, 
            int RFDivisor, int LOMultiplier, int LODivisor) 
        {
            try 
            {
                string message = "";
                if (ValidateStartStop(start, stop, ref message) &&
                    ValidateRF(start, stop, RFMultiplier, RFDivisor, ref message) && 
                    ValidateLO(start, stop, LOMultiplier, LODivisor, ref message)) 
                {
                   // Note: The following assignments, change the cal params and invalidates corrected data with a cal.
                    this.SkipValidation = true;
                    // Ratios are set before start and stop; each ratio setter raises the action
                    // flag while on, and the frequency setters push limits once each.
                    this.RFMult = RFMultiplier;
                    this.RFDiv = RFDivisor;
                    this.LOMult = LOMultiplier;
                    this.LODiv = LODivisor;
                    // The start and stop hooks still run here; skipValidation governs only the
                    // four ratio setters.
                    this.BandStartFreq = start;
                    this.BandStopFreq = stop;
                    this.SkipValidation = false;
                } 
                else 
                {
                    throw new VNAException.VNAArgumentException 
                        (VNAException.ExceptionEnum.FrequencyOutOfRange, message, "Genrange");
                }
            } 
            catch (VNAException.VNAArgumentException ex) 
            {
                throw ex;
            }
        }

        #region private helper function

        /// <summary>
        /// Passes when ratio times start is at or above the Source1 low limit and ratio times stop
        /// is at or below its high limit, with ratio = mult/div. On failure, start/low and
        /// stop/high bound the allowed divisor/multiplier. Example: source 10 to 20, band 30 to 50
        /// gives a suitable range of 2.5 to 3.
        /// </summary>
        public bool ValidateRF(double start, double stop, int RFMultiplier, 
            int RFDivisor, ref string errorString) 
        {
            bool returnVal = true;

            // Source limits are read on every call, so they follow the current external-source
            // configuration.
            double SourceLowFreq = SystemControl.Instance.ExternalSrcs[MTEnum.ExtSrcEnum.Source1].LowFreq;
            double SourceHighFreq = SystemControl.Instance.ExternalSrcs[MTEnum.ExtSrcEnum.Source1].HighFreq;
            double multiplier = (double)RFMultiplier / (double)RFDivisor;
            double minMultiplier = (start) / SourceLowFreq;
            double maxMultiplier = (stop) / SourceHighFreq;
            // SourceLowFreq (9.9 GHz) <= (start /m) out of bound
            if (returnVal) 
            {
                if ((multiplier * start >= SourceLowFreq) &&
                    (multiplier * stop <= SourceHighFreq)) 
                {
                    returnVal = true;
                } 
                else 
                {
                    returnVal = false;
                    // A window exists only when start/low is above stop/high; otherwise no ratio
                    // maps the whole band into the source range.
                    if (minMultiplier > maxMultiplier)
                        errorString = errorString + "RF equation out of range. Suitable range for provided frequency: RF Divisor/RF Multiplier (" +
                            maxMultiplier + "-" + minMultiplier + ")";
                    else
                        errorString = errorString + "RF equation out of range. No suitable RF Multiplier and RF Divisor for provided frequency.";
                }
            }

            return returnVal;
        }

        /// <summary>
        /// Same test as ValidateRF against the LoSource1 limits, but start and stop are first
        /// reduced by a fixed offset. Example with offset f: the band start must satisfy ratio
        /// times (start minus f) at or above the LO low limit.
        /// </summary>
        public bool ValidateLO(double start, double stop, int LOMultiplier, 
            int LODivisor, ref string errorString) 
        {
            bool returnVal = true;
            double SourceLowFreq = SystemControl.Instance.ExternalSrcs[MTEnum.ExtSrcEnum.LoSource1].LowFreq;
            double SourceHighFreq = SystemControl.Instance.ExternalSrcs[MTEnum.ExtSrcEnum.LoSource1].HighFreq;
            double multiplier = (double)LOMultiplier / (double)LODivisor;
            double minMultiplier;
            double maxMultiplier;
            double freqOffset;
            // The offset depends on whether the application uses the digitizer; this line
            // dereferences ChannelComponents without a null test.
            if (ChannelComponents.ApplicationConfiguration.IsDigitizerInUseApp)
                freqOffset = 9.9E7;
            else
                freqOffset = 12350000;

            minMultiplier = (start - freqOffset) / SourceLowFreq;
            maxMultiplier = (stop - freqOffset) / SourceHighFreq;

            // SourceLowFreq (9.9 GHz) <= (start /m) out of bound
            if (returnVal)
            {
                if ((multiplier * (start - freqOffset) >= SourceLowFreq) &&
                    (multiplier * (stop - freqOffset) <= SourceHighFreq))
                {
                    returnVal = true;
                }
                else
                {
                    returnVal = false;
                    // As in ValidateRF, the suggested divisor/multiplier range is given only when
                    // a window exists.
                    if (minMultiplier > maxMultiplier)
                       errorString = errorString + "LO equation out of range. Suitable range for provided frequency: LO Divisor/LO Multiplier (" +
                        maxMultiplier + "-" + minMultiplier + ")";
                    else
                        errorString = errorString + "LO equation out of range. No suitable LO Multiplier and LO Divisor for provided frequency.";
                }
            }
            return returnVal;
        }

        /// <summary>
        /// Requires start strictly below stop; equal values fail. The message is appended, so it
        /// can follow earlier text.
        /// </summary>
        public bool ValidateStartStop(double start, double stop, ref string errorString) 
        {
            bool returnVal = true;
            if (start < stop) 
            {
                returnVal = true;
            } 
            else 
            {
                returnVal = false;
                errorString = errorString + "Start must be less than stop.";
            }
            return returnVal;
        }
        #endregion

        #endregion

        #region SetStartStopFreq - called by balun and any other SubClass that has start and stop freq
        /// <summary>
        /// Only raises the active channel's linear sweep start up to startFreq and never lowers it;
        /// it acts on the active channel, not chanNum.
        /// </summary>
        protected void ResetStartFreqIfNeeded(double startFreq)
        {
            if (SystemControl.Instance.ChannelCollection != null)
            {
                double chanStartFreq = SystemControl.Instance.ChannelCollection.ActiveChannel.TransmisionReflection.LinearFrequencySweep.Frequency.StartFreq;
                if (chanStartFreq < startFreq)
                {
                    SystemControl.Instance.ChannelCollection.ActiveChannel.TransmisionReflection.LinearFrequencySweep.Frequency.StartFreq = startFreq;
                }
            }
        }

        /// <summary>
        /// Only lowers the active channel's linear sweep stop down to stopFreq when it is above it.
        /// </summary>
        protected void ResetStopFreqIfNeeded(double stopFreq)
        {
            if (SystemControl.Instance.ChannelCollection != null)
            {
                double chanStopFreq = SystemControl.Instance.ChannelCollection.ActiveChannel.TransmisionReflection.LinearFrequencySweep.Frequency.StopFreq;
                if (chanStopFreq > stopFreq)
                {
                    SystemControl.Instance.ChannelCollection.ActiveChannel.TransmisionReflection.LinearFrequencySweep.Frequency.StopFreq = stopFreq;
                }
            }
        }

        /// <summary>
        /// With broadband selected, min is the configuration's low source value; otherwise it is
        /// BandStartFreq. max is BandStopFreq in both cases.
        /// </summary>
        protected virtual void GetMinMaxFreqAllowed(bool isBroadband, ref double min, ref double max)
        {
            if (IsBroadbandSel())
            {
                min = ((SystemConfiguration)SystemControl.Instance.Configuration).GetLowSrcFreqFudge();
                max = this.BandStopFreq;
            }
            else
            {
                min = this.BandStartFreq;
                max = this.BandStopFreq;
            }
        }

        /// <summary>
        /// Pushes min/max limits to the action class and then pulls the active channel's sweep
        /// inside them. In broadband mode the limit uses the low source value from
        /// GetLowSrcFreqFudge, while the start clamp uses GetLowSrcFreq.
        /// </summary>
        protected virtual void SetStartStopFreq()
        {
            if (this.ActionClass != null && this.IsOn())
            {
                if (IsBroadbandSel())
                {
                    // Broadband replaces the band start with the configuration's low source value,
                    // so the lower limit no longer follows BandStartFreq.
                    this.ActionClass.AdjustMinMaxFreqs(((SystemConfiguration)SystemControl.Instance.Configuration).GetLowSrcFreqFudge(),
                   this.BandStopFreq);
                    //Ensure Trans/Ref channel falls between signal range.  If not, set to the Trans/Ref band.
                    this.ResetStartFreqIfNeeded(((SystemConfiguration)SystemControl.Instance.Configuration).GetLowSrcFreq());
                    this.ResetStopFreqIfNeeded(this.BandStopFreq);
                }
                else
                {
                    this.ActionClass.AdjustMinMaxFreqs(this.BandStartFreq, this.BandStopFreq);
                    //Ensure Trans/Ref channel falls between signal range.  If not, set to the Trans/Ref band.
                    this.ResetStartFreqIfNeeded(this.BandStartFreq);
                    this.ResetStopFreqIfNeeded(this.BandStopFreq);
                }
            }
        }

        /// <summary>
        /// Same as SetStartStopFreq but calls AdjustFreqs, used after a band switch to apply the
        /// new range to the channel.
        /// </summary>
        protected virtual void SetStartStopFreqOfMode()
        {
            if (this.ActionClass != null && this.IsOn())
            {
                if (IsBroadbandSel())
                {
                    // Lower bound from the configuration when broadband is selected, matching
                    // SetStartStopFreq.
                    this.ActionClass.AdjustFreqs(((SystemConfiguration)SystemControl.Instance.Configuration).GetLowSrcFreqFudge(),
                   this.BandStopFreq);
                    //Ensure Trans/Ref channel falls between signal range.  If not, set to the Trans/Ref band.
                    this.ResetStartFreqIfNeeded(((SystemConfiguration)SystemControl.Instance.Configuration).GetLowSrcFreq());
                    this.ResetStopFreqIfNeeded(this.BandStopFreq);
                }
                else
                {
                    this.ActionClass.AdjustFreqs(this.BandStartFreq, this.BandStopFreq);
                    //Ensure Trans/Ref channel falls between signal range.  If not, set to the Trans/Ref band.
                    this.ResetStartFreqIfNeeded(this.BandStartFreq);
                    this.ResetStopFreqIfNeeded(this.BandStopFreq);
                }
            }
        }
        #endregion

        /// <summary>
        /// Raised from the finally block of the VDIBandId setter.
        /// </summary>
        public event EventHandler<ThreeParamEventArgs<TestSetConst.VDITestSetBand>> VDIBandIdChangeEvent;
        public bool IsOML
        {
            get { return this.IsOMLModule(); }
        }
        public bool IsVDI
        {
            get { return this.IsVDIModule(); }
        }

        /// <summary>
        /// Read from the current band's entry in the table chosen by IsVDIModule.
        /// </summary>
        public bool CommonOffsetEnabled
        {
            get
            {
                if (IsVDIModule())
                    return this.VDITestSetAccess[this.VDIBandId].CommonOffset;
                else
                    return this.TestSetAccess[this.BandId].CommonOffset;

            }
        }
    }
}
