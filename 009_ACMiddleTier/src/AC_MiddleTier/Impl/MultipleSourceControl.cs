/*
 * Holds the multiple source band table of one measurement channel and switches multiple source
 * operation on and off. Bands live in an ordered list whose index equals each band's BandNum. A
 * second list keeps a snapshot taken on entering define mode, and reads such as StartFreq and
 * StopFreq prefer it while define mode lasts. Edits set edit mode, and DoneEditing closes them: it
 * drops the invalid tail of the list, pushes frequency and point limits to the action class, and
 * flags the frequency or power list for sending. Validation maps each band's internal, external
 * and receiver equations to frequencies and checks them against the limits of the system
 * configuration, the external sources and an applied calibration, and state changes are reported
 * through events tagged with the channel and application name.
 */
using System;
using AC_MiddleTier.Impl.ActionClass;
using System.Collections.Generic;
using AC_MiddleTier.Impl.Validation;
using AC_MiddleTier.Impl.Sweep;
using AC_MiddleTier.Impl.PostProcessing;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTierPublic.Sweep;
using System.Runtime.Serialization;

namespace AC_MiddleTier.Impl
{
    [Serializable]
    internal class MultipleSourceControl : IIMultipleSourceControl, IMultipleSourceControl, ISerializable
    {
        #region Instance Variables
        /// <summary>
        /// Multiple source state; set through IsMultipleSourceOn after its checks, or directly by
        /// SetMultipleSrcModeOnInitialization, SetMSOff and SetToDefault.
        /// </summary>
        private bool isOn;
        /// <summary>
        /// Live band list. DeleteInvalidBand and AddBandToEnd use each band's BandNum as its index
        /// here, so bands must stay in order with no gaps.
        /// </summary>
        private List<IMultipleSrcBand> bands;
        /// <summary>
        /// Copy of the live bands taken when define mode is entered; StartFreq, StopFreq and
        /// GetAppropriateBandsListToUse read from it while define mode is on, and GetObjectData
        /// passes it back into the live list before saving.
        /// </summary>
        private List<IMultipleSrcBand> storedBands;
        /// <summary>
        /// Set again by InitializeFromClone and SetToDefault; otherwise only reached through
        /// TableReInitialize.
        /// </summary>
        private bool tableReinitialize = true;
        /// <summary>
        /// Channel this control belongs to; it selects the channel's source configuration and tags
        /// every event raised here.
        /// </summary>
        private ChannelEnum chanNum;
        /// <summary>
        /// Assigned only through BandNumValidator; both AddBand overloads call it, so it must be
        /// set before a band is added.
        /// </summary>
        private Validator<int> bandNumValidator;
        /// <summary>
        /// Route to the system control and channel components; SysCtrl goes through it without a
        /// null check.
        /// </summary>
        private IIActionClass actionClass;
        /// <summary>
        /// Kept true between an edit and DoneEditing, which does its work only while this is set.
        /// </summary>
        private bool isInEditMode;
        private bool invertPhase;
        /// <summary>
        /// While true, edits go to the live list and the snapshot stands in for reads; cleared when
        /// DoneEditing validates all bands or multiple source mode is switched.
        /// </summary>
        private bool isInDefineMode;
        #endregion

        #region Events
        /// <summary>
        /// Marked NonSerialized like the other handler fields, so subscribers are not saved and a
        /// deserialized object starts with none.
        /// </summary>
        [NonSerialized]
        private EventHandler<ThreeParamEventArgs<MultipleSrcEventArgs>> multipleSrcBandChanged;
        /// <summary>
        /// Raised by SendEventToListener for add, delete, clear-all and done-editing changes.
        /// </summary>
        public event EventHandler<ThreeParamEventArgs<MultipleSrcEventArgs>> MultipleSrcBandChangedEvent
        {
            add
            {
                multipleSrcBandChanged += (value);
            }
            remove
            {
                multipleSrcBandChanged -= (value);
            }
        }
        /// <summary>
        /// Edit Mode changes.
        /// </summary>
        [NonSerialized]
        private EventHandler<ThreeParamEventArgs<bool>> editModeChanged;
        /// <summary>
        /// Raised by IsInEditMode only when the value actually changes.
        /// </summary>
        public event EventHandler<ThreeParamEventArgs<bool>> EditModeChangedEvent
        {
            add
            {
                editModeChanged += (value);
            }
            remove
            {
                editModeChanged -= (value);
            }
        }
        /// <summary>
        /// Multiple Source On/Off.
        /// </summary>
        [NonSerialized]
        private EventHandler<ThreeParamEventArgs<bool>> multipleSrcModeChanged;
        /// <summary>
        /// Raised by the IsMultipleSourceOn setter on every set, and when entering define mode
        /// switches multiple source off.
        /// </summary>
        public event EventHandler<ThreeParamEventArgs<bool>> MultipleSrcModeChangedEvent
        {
            add
            {
                multipleSrcModeChanged += (value);
            }
            remove
            {
                multipleSrcModeChanged -= (value);
            }
        }
        /// <summary>
        /// Inverting phase.
        /// </summary>
        [NonSerialized]
        private EventHandler<ThreeParamEventArgs<bool>> invertPhaseChanged;
        /// <summary>
        /// Raised by InvertPhase on every set, whether or not the value changed.
        /// </summary>
        public event EventHandler<ThreeParamEventArgs<bool>> InvertPhaseChangedEvent
        {
            add
            {
                invertPhaseChanged += (value);
            }
            remove
            {
                invertPhaseChanged -= (value);
            }
        }
        #endregion
        #region Constructors
        public MultipleSourceControl(ChannelEnum chanNum, IIActionClass actionClass)
        {
            // Both lists start empty; the one initial band then spans from the fudged low source
            // limit to the unfudged high source limit.
            this.bands = new List<IMultipleSrcBand>();
            this.storedBands = new List<IMultipleSrcBand>();
            this.chanNum = chanNum;
            this.isInEditMode = false;
            this.actionClass = actionClass;
            // Needs actionClass assigned above, since SysConfig is reached through it.
            SystemConfiguration sysConfig = (SystemConfiguration)SysConfig;
            this.CreateInitialBand(sysConfig.GetLowSrcFreqFudge(), sysConfig.GetHighSrcFreq());
        }

        /// <summary>
        /// Cuts each list at its first band marked invalid when added, removing that band and every
        /// band after it, so the remaining lists hold only valid bands. The BandNum found is the
        /// start index: four bands with band 2 invalid give RemoveRange(2, 2), keeping bands 0 and
        /// 1. Exceptions are logged and not rethrown.
        /// </summary>
        private void DeleteInvalidBand()
        {
            try
            {
                int bandNum = 0;
                bool found = false;
                if (MSBands != null)
                {
                    foreach (IMultipleSrcBand aBand in MSBands)
                    {
                        if (!aBand.IsValidWhenAdd)
                        {
                            bandNum = aBand.BandNum;
                            found = true;
                            break;
                        }
                    }
                    if (found)
                    {
                        int count = MSBands.Count;
                        MSBands.RemoveRange(bandNum, count - bandNum);
                    }
                }
                // The snapshot is pruned the same way, so reading from it in define mode never
                // yields a band past the first invalid one.
                if (storedBands != null)
                {
                    found = false;
                    bandNum = 0;
                    foreach (IMultipleSrcBand aBand in storedBands)
                    {
                        if (!aBand.IsValidWhenAdd)
                        {
                            bandNum = aBand.BandNum;
                            found = true;
                            break;
                        }
                    }
                    if (found)
                    {
                        int count = storedBands.Count;
                        storedBands.RemoveRange(bandNum, count - bandNum);
                    }
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in DeleteInvalidBand.", e);
            }
        }

        protected MultipleSourceControl(SerializationInfo info, StreamingContext context)
        {
            try
            {
                DeleteInvalidBand();
                // Reads back only the three values GetObjectData writes; chanNum, isOn, the action
                // class and the snapshot keep their defaults, so an action class has to be
                // assigned before anything that goes through SysCtrl.
                this.bands = (List<IMultipleSrcBand>)info.GetValue("Bands", typeof(List<IMultipleSrcBand>));
                this.isInEditMode = info.GetBoolean("EditMode");
                this.invertPhase = info.GetBoolean("InvertPhase");
                // Define mode is never restored: GetObjectData has already put the snapshot bands
                // into the saved list.
                this.isInDefineMode = false;
            }
            catch (Exception e)
            {
                // Failures are logged, not rethrown, so construction completes even when a value
                // could not be read.
                MtELWrapper.WriteErrorToEventLog("error in Serialization of MultipleSourceControl.", e);
            }
        }

        /// <summary>
        /// Set Object data and serialize it
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // When saving in define mode, the snapshot is passed as the source and the live
                // list as the target of CloneMultipleSrcBands, the reverse of the order the
                // IsInDefineMode setter uses to take the snapshot, so the saved bands are the
                // pre-define ones and the live list is overwritten in the process.
                if (this.IsInDefineMode && this.storedBands != null)
                {
                    HelperFunctions.CloneMultipleSrcBands(this.storedBands, this.bands, this);
                }
                // The key names here must match the ones the deserialization constructor reads.
                info.AddValue("Bands", this.bands);
                info.AddValue("EditMode", this.isInEditMode);
                info.AddValue("InvertPhase", this.invertPhase);
            }
            catch (Exception e)
            {
                // Errors are logged and swallowed, so serialization carries on with whatever was
                // added.
                MtELWrapper.WriteErrorToEventLog("error in GetObjectData of MultipleSourceControl.cs", e);
            }
        }
        /// <summary>
        /// Initialize from Cloned version of Multiple Source Control
        /// </summary>
        /// <param name="clone">Cloned version of MultipleSourceControl</param>
        internal void InitializeFromClone(MultipleSourceControl clone)
        {
            try
            {
                // Copies phase inversion and the clone's band list into this object and leaves
                // define mode; edit mode, multiple source state and the snapshot are left as they
                // were.
                this.TableReInitialize = true;
                this.invertPhase = clone.invertPhase;
                this.isInDefineMode = false;
                HelperFunctions.CloneMultipleSrcBands(clone.MSBands, this.MSBands, this);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of MultipleSourceControl.cs.", e);
                // Unlike the serialization paths, a failure here is rethrown after logging.
                throw e;
            }
        }
        /// <summary>
        /// Set to default.
        /// </summary>
        internal void SetToDefault()
        {
            try
            {
                this.TableReInitialize = true;
                // Module control bits are cleared on the current band objects before ClearAllBands
                // replaces the list with one default band.
                for (int bandTctr = 0; bandTctr < NumBands; bandTctr++)
                {
                    this[bandTctr].ExtModuleCtrlBitEn = false;
                    this[bandTctr].IntModuleCtrlBitEn = false;
                }
                ClearAllBands();
                // The snapshot is emptied too, so any later define-mode read falls back to the
                // live list.
                storedBands.Clear();
                isInDefineMode = false;
                // isOn and invertPhase are written to the fields directly, so no mode or phase
                // event is raised and nothing goes through DoneEditing.
                this.isOn = false;
                this.invertPhase = false;
                SystemConfiguration sysConfig = (SystemConfiguration)SysConfig;
                // Internal sources 1 and 2 of this channel go back to automatic; sources 3 and 4
                // are reset as well only when the external ports test set is on.
                SysCtrl.ChannelCollection[chanNum].InternalSrcControl[IntSrcEnum.Src1].IsAuto = true;
                SysCtrl.ChannelCollection[chanNum].InternalSrcControl[IntSrcEnum.Src2].IsAuto = true;
                if (SysCtrl.Configuration.IsExternalPortsTestSetOn)
                {
                    SysCtrl.ChannelCollection[chanNum].InternalSrcControl[IntSrcEnum.Src3].IsAuto = true;
                    SysCtrl.ChannelCollection[chanNum].InternalSrcControl[IntSrcEnum.Src4].IsAuto = true;
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SetToDefault of MultipleSourceControl.cs.", e);
                throw e;
            }
        }

        /// <summary>
        /// Builds band 0 over the given range and appends it; every caller clears the list first or
        /// calls it on an empty list, so it becomes the only band.
        /// </summary>
        private void CreateInitialBand(double lowFreq, double highFreq)
        {
            MultipleSrcBand firstBand = new MultipleSrcBand(0, this, lowFreq, highFreq);
            this.MSBands.Add(firstBand);
        }
        #endregion
        #region Properies

        /// <summary>
        /// Gap between one band's stop and the next band's start in AddBand: a previous stop of 2
        /// GHz gives a next start of 2 GHz plus 1 Hz on Vector or Post160, plus 10 Hz otherwise.
        /// </summary>
        internal double MinStepSize
        {
            get
            {
                if ( SysCtrl.ValleNor == ValleNor.Vector|| SysCtrl.ValleNor == ValleNor.Post160)
                {
                    return (1); //1 Hz for Vector and Post 160.
                }
                return 10; //10 Hz is for all other models. 
            }
        }

        /// <summary>
        /// MaxFreq and MinFreq pass through the configuration's HighSrcFreqFudge and
        /// LowSrcFreqFudge properties unchanged.
        /// </summary>
        internal double MaxFreq
        {
            get
            {
                return SysConfig.HighSrcFreqFudge;
            }
        }

        internal double MinFreq
        {
            get
            {
                return SysConfig.LowSrcFreqFudge;
            }
        }

        internal Validator<int> BandNumValidator
        {
            get
            {
                return bandNumValidator;
            }
            set
            {
                bandNumValidator = value;
            }
        }

        /// <summary>
        /// Replaceable after construction; SysCtrl, SysConfig, ChannelComponents and each event's
        /// application name are read through it on every use, so a new value takes effect at once.
        /// </summary>
        public IIActionClass ActionClass
        {
            get
            {
                return actionClass;
            }
            set
            {
                this.actionClass = value;
            }
        }

        /// <summary>
        /// Unlike ChannelComponents there is no null check, so this throws when no action class is
        /// set.
        /// </summary>
        internal ISystemControl SysCtrl
        {
            get
            {
                return this.ActionClass.ChannelComponents.SysControl;
            }
        }

        internal ISystemConfiguration SysConfig
        {
            get
            {
                {
                    return SysCtrl.Configuration;
                }
            }
        }

        /// <summary>
        /// Returns null without an action class; several checks test for that, but most callers use
        /// the result directly.
        /// </summary>
        private IIApplicationAccessPoint ChannelComponents
        {
            get
            {
                {
                    if (actionClass == null)
                        return null;
                    return this.ActionClass.ChannelComponents;
                }
            }
        }

        /// <summary>
        /// The setter replaces the list outright; nothing renumbers or relinks the bands it holds.
        /// </summary>
        public List<IMultipleSrcBand> MSBands
        {
            get
            {
                return bands;
            }
            set
            {
                bands = value;
            }
        }
        /// <summary>
        /// Replacing the snapshot here bypasses the define-mode setter that normally fills it.
        /// </summary>
        public List<IMultipleSrcBand> StoredMSBands
        {
            get
            {
                return this.storedBands;
            }
            set
            {
                this.storedBands = value;
            }
        }
        // calculate max point allow for current NIVNA
        private int GetMaxPointsAllow(bool ignoreMS)
        {
            // Caps the point count in three stages: a ceiling by model, replaced by 401 in CW
            // sweeps; on Vector, the smallest MaxPtsAllowForSrc of the on and active external
            // sources, always when ignoreMS and otherwise only while multiple source is on; and in
            // the Response application with a matching calibration on, the calibration's point
            // count. Example: Vector starts at 16001, an active source allowing 10001 lowers it to
            // 10001, and a 201-point cal lowers it to 201.
            int maxPoints;
            if (SysCtrl.ValleNor == ValleNor.Post140)
            {
                maxPoints = 3201;
            }
            else if (SysCtrl.ValleNor == ValleNor.PreVector)
            {
                maxPoints = 20001;
            }
            else if (SysCtrl.ValleNor == ValleNor.Vector)
            {
                maxPoints = 16001;
            }
            else if (SysCtrl.ValleNor == ValleNor.Post160)
            {
                maxPoints = 20001;
            }
            else
            {
                maxPoints = 25000;
            }
            // CW replaces the model ceiling and skips the external source cap, but the calibration
            // cap below still applies.
            if (ChannelComponents.ApplicationConfiguration.ActiveSweepType == SweepTypeEnum.Cw)
            {
                maxPoints = 401;
            }
            else if (SysCtrl.ValleNor == ValleNor.Vector)
            {
                if (ignoreMS)
                {
                    maxPoints = findMaxPoint(maxPoints);
                }
                else
                {
                    if (IsMultipleSourceOn)
                    {
                        maxPoints = findMaxPoint(maxPoints);
                    }
                }
            }

            //Check if CAL on, Max Points cannot exceed Cal points
            if (ChannelComponents.ApplicationConfiguration.AppName == ApplicationEnum.Response)
            {
                if (ChannelComponents.TrCalibrator.CalStatus)
                    if (ChannelComponents.TrCalibrator.ExistingCal.CalSweepType == ChannelComponents.ApplicationConfiguration.ActiveSweepType)
                    {
                        if (ChannelComponents.TrCalibrator.ExistingCal.CalPoints < maxPoints)
                        {
                            maxPoints = ChannelComponents.TrCalibrator.ExistingCal.CalPoints;
                        }
                    }
            }

            return maxPoints;
        }

        //January 15. This is Vector.
        private int findMaxPoint(int max)
        {
            // Walks the four external source slots 0 to 3; a slot counts only when it is on at
            // system level and active on this channel, and it can only lower max, never raise it.
            for (int srcNum = 0; srcNum <= 3; srcNum++)
            {
                if (SysCtrl.ExternalSrcs[(ExtSrcEnum)srcNum].IsOn)
                {
                    if (ChanExtSrc[(ExtSrcEnum)srcNum].IsActive)
                    {
                        int maxPointAllow = SysCtrl.ExternalSrcs[(ExtSrcEnum)srcNum].MaxPtsAllowForSrc;
                        if (maxPointAllow < max)
                        {
                            max = maxPointAllow;
                        }
                    }
                }
            }
            return max;
        }

        /// <summary>
        /// Prunes the invalid tail first, then checks each remaining band by index with
        /// ValidateAllSrc and stops at the first failure; an empty list yields true.
        /// </summary>
        internal bool ValidateAllBands()
        {
            bool result = true;
            DeleteInvalidBand();
            foreach (IMultipleSrcBand bandInfo in this.MSBands)
            {
                result = this.ValidateAllSrc(bandInfo.BandNum);
                if (!result)
                {
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Turns multiple source on with only band validation as the gate: none of the setter's
        /// point, calibration or sweep type checks run, and no mode event is raised.
        /// </summary>
        internal bool SetMultipleSrcModeOnInitialization()
        {
            bool result = ValidateAllBands();
            if (result)
            {
                isOn = true;
                // Edit mode is forced on because DoneEditing does nothing otherwise; with
                // doValidate false it just pushes limits and list flags, and its errors are logged
                // so the caller still gets the validation result.
                IsInEditMode = true;
                try
                {
                    DoneEditing(true, false);
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught in SetMultipleSrcModeOnInitialization.", e);
                }
            }
            return result;
        }

        /// <summary>
        /// Applies only in the Response application with a calibration on whose sweep type matches
        /// the active one, and fails only when the band range lies wholly outside the calibration.
        /// With a 1 to 3 GHz cal, 3.5 to 5 GHz fails on minFreq at or above the cal stop and 0.1 to
        /// 0.9 GHz fails on maxFreq at or below the cal start, while 2 to 5 GHz passes because it
        /// overlaps. Each failure shows a client message.
        /// </summary>
        private bool CheckCalInRange(double minFreq, double maxFreq)
        {
            bool result = true;
            if ((this.ActionClass.AppName == ApplicationEnum.Response) && (this.ChannelComponents != null) &&
                this.ChannelComponents.TrCalibrator.CalStatus &&
                (this.ChannelComponents.TrCalibrator.ExistingCal.CalSweepType == this.ChannelComponents.ApplicationConfiguration.ActiveSweepType))
            {
                if (minFreq >= this.ChannelComponents.TrCalibrator.ExistingCal.StopFrequency)
                {
                    result = false;
                    this.ChannelComponents.InformClientOfDisplayMessage(this.chanNum, "Band Range will exceed that of current applied cal, not allowed.", DisplayInfoType.Failure);
                }
                else if (maxFreq <= this.ChannelComponents.TrCalibrator.ExistingCal.StartFrequency)
                {
                    result = false;
                    this.ChannelComponents.InformClientOfDisplayMessage(this.chanNum, "Band Range will exceed that of current applied cal, not allowed.", DisplayInfoType.Failure);
                }
            }
            return result;
        }

        /// <summary>
        /// Same overlap test, but against the system's fudged source limits instead of band limits
        /// and without a message; SetMSOff uses it to decide whether the cal can stay on when
        /// multiple source goes off.
        /// </summary>
        private bool CheckCalInRange()
        {
            bool result = true;
            if (this.ActionClass.AppName == ApplicationEnum.Response)
            {
                double minFreq = ((SystemConfiguration)this.SysConfig).GetLowSrcFreqFudge();
                double maxFreq = ((SystemConfiguration)this.SysConfig).GetHighSrcFreqFudge();
                if ((this.ChannelComponents != null) &&
                    this.ChannelComponents.TrCalibrator.CalStatus &&
                    (this.ChannelComponents.TrCalibrator.ExistingCal.CalSweepType == this.ChannelComponents.ApplicationConfiguration.ActiveSweepType))
                {
                    if (minFreq >= this.ChannelComponents.TrCalibrator.ExistingCal.StopFrequency)
                    {
                        result = false;
                    }
                    else if (maxFreq <= this.ChannelComponents.TrCalibrator.ExistingCal.StartFrequency)
                    {
                        result = false;
                    }
                }
            }
            return result;
        }


        private bool CheckSweepTypeInRange(double minFreq, double maxFreq)
        {
            bool result = true;
            // Only segmented and power sweeps have a say, through each sweep object's
            // CheckSweepAllowWithMS; every other sweep type passes.
            switch (this.ChannelComponents.ApplicationConfiguration.ActiveSweepType)
            {
                case SweepTypeEnum.SegmentedFrequency:
                    result = ((SegmentedSweepBase)(this.ChannelComponents.LinearSegmentedSweep.FreqBased)).CheckSweepAllowWithMS(minFreq, maxFreq);
                    break;
                case SweepTypeEnum.SegmentedIndex:
                    result = ((SegmentedSweepBase)(this.ChannelComponents.LinearSegmentedSweep.IndexBased)).CheckSweepAllowWithMS(minFreq, maxFreq);
                    break;
                case SweepTypeEnum.Power:
                    result = ((LinearPowerSweep)(this.ChannelComponents.LinearPowerSweep)).CheckSweepAllowWithMS(minFreq, maxFreq);
                    break;
            }
            return result;
        }

        private bool ValidateNumPoints()
        {
            bool result = true;
            // Uses GetMaxPointsAllow(true), so on Vector the external source caps apply even
            // though multiple source is not on yet.
            int maxPoint = this.GetMaxPointsAllow(true);
            int numPoint = 0;
            if (this.ChannelComponents != null)
            {
                SweepTypeEnum currentSweepType = this.ChannelComponents.ApplicationConfiguration.ActiveSweepType;
                // Frequency, Response and CW sweep types read the CW point count while CW mode is
                // on and the linear count otherwise; any other sweep type leaves numPoint at 0 and
                // passes, as does a missing ChannelComponents.
                switch (currentSweepType)
                {
                    case SweepTypeEnum.SegmentedFrequency:
                        numPoint = (this.ChannelComponents.LinearSegmentedSweep.FreqBased).TotalNumPoints;
                        break;
                    case SweepTypeEnum.SegmentedIndex:
                        numPoint = (this.ChannelComponents.LinearSegmentedSweep.IndexBased).TotalNumPoints;
                        break;
                    case SweepTypeEnum.Frequency:
                    case SweepTypeEnum.Response:
                    case SweepTypeEnum.Cw:
                        if (this.ChannelComponents.LinearFrequencySweep.CwMode.IsCwOn)
                        {
                            numPoint = (this.ChannelComponents.LinearFrequencySweep.CwMode).NumPoints;
                        }
                        else
                        {
                            numPoint = (this.ChannelComponents.LinearFrequencySweep.Frequency).NumPoints;
                        }
                        break;
                    case SweepTypeEnum.Power:
                        numPoint = this.ChannelComponents.LinearPowerSweep.NumPoints;
                        break;
                }
                if (numPoint > maxPoint)
                {
                    result = false;
                }
            }
            return result;
        }

        private void QueryActiveExternalSrc()
        {
            // Asks each external source active on this channel to refresh its info; inactive ones
            // are not queried.
            foreach (IExternalSrcChanConfig extSrc in this.ChanExtSrc)
            {
                if (extSrc.IsActive)
                {
                    extSrc.SrcInfo.QueryExtSrcInfo();
                }
            }
        }
        /// <summary>
        /// Use this on set of HA. Turn Multiple Source On/Off.
        /// </summary>
        public bool IsMultipleSourceOn
        {
            get
            {
                return this.isOn;
            }
            set
            {
                try
                {
                    // The change itself runs only when the value differs, but the finally block
                    // below runs on every set, so the mode event fires even for an unchanged value
                    // or a failed switch.
                    if (this.isOn != value)
                    {
                        if (value)
                        {
                            try
                            {
                                //January 15, 2004. Better to query source before doing validation.
                                bool found = true;
                                // On Vector all sources are queried before validating, since the
                                // checks below read their on state, limits and point caps; a query
                                // failure is shown to the client and rethrown.
                                if (SysCtrl.ValleNor == ValleNor.Vector)
                                {
                                    try
                                    {
                                        SysCtrl.ExternalSrcs.QueryAllSources();
                                    }
                                    catch (Exception e)
                                    {
                                        this.ChannelComponents.InformClientOfDisplayMessage("Problem in querying sources.", DisplayInfoType.Failure);
                                        MtELWrapper.WriteErrorToEventLog("Exception occurs when trying to query all Srces.", e);
                                        throw e;
                                    }
		                        }
                                // Turning on takes four checks in order: point count, all bands
                                // (which also prunes the invalid tail), calibration overlap of the
                                // whole band range, and the sweep type. The first three throw
                                // VNAArgumentException after a client message; the sweep type
                                // check only decides isOn.
                                found = ValidateNumPoints();
                                if (found)
                                {
                                    found = ValidateAllBands();
                                    if (found)
                                    {
                                        // After pruning, every band left is valid, so
                                        // GetValidNumBands() - 1 is the last index: three bands
                                        // give a range from bands[0].StartFreq to
                                        // bands[2].StopFreq.
                                        int high = this.GetValidNumBands() - 1;
                                        double minFreq = bands[0].StartFreq;
                                        double maxFreq = bands[high].StopFreq;
                                        found = CheckCalInRange(minFreq, maxFreq);
                                        if (!found)
                                        {
                                            this.ChannelComponents.InformClientOfDisplayMessage(chanNum, "Not allowed. Band range will exceed that of current cal applied.", DisplayInfoType.Failure);
                                            throw new VNAArgumentException(ExceptionEnum.NotAllowedInPowerSweep, "Band range will exceed that of current applied calibration.", "Not allowed.");
                                        }
                                        found = CheckSweepTypeInRange(minFreq, maxFreq);
                                        // A failed sweep type check leaves isOn false without an
                                        // exception, yet DoneEditing still runs and pushes limits
                                        // and lists.
                                        isOn = found;
                                        IsInEditMode = true;
                                        DoneEditing(true, false); //This will send freq list and power list to hardware.                                    
                                    }
                                    else
                                    {
                                        this.ChannelComponents.InformClientOfDisplayMessage(chanNum, "Not allowed. Range is invalid.", DisplayInfoType.Failure);
                                        throw new VNAArgumentException(ExceptionEnum.InvalidStartStopRange, "Range not correct.", "GenRange.");
                                    }
                                }
                                else
                                {
                                    this.ChannelComponents.InformClientOfDisplayMessage(chanNum, "Not allowed. NumPoints is invalid.", DisplayInfoType.Failure);
                                    throw new VNAArgumentException(ExceptionEnum.InvalidStartStopRange, "NumPoints exceed max allowed.", "GenRange.");
                                }
                            }
                            catch (VNAArgumentException argEx)
                            {
                                throw argEx;
                            }
                            catch (Exception e)
                            {
                                throw e;
                            }
                        }
                        else //Off
                        {
                            // Turning off goes through SetMSOff, which may change the calibration
                            // state, and then leaves define mode.
                            SetMSOff(value);
                            if (this.IsInDefineMode)
                            {
                                this.IsInDefineMode = false;
                            }
                        }
                    }
                }
                catch (VNAArgumentException argEx)
                {
                    throw argEx;
                }
                catch (Exception e)
                {
                    throw e;
                }
                finally
                {
                    // Whatever the outcome, define mode ends here, through the property when on
                    // and on the field when off; leaving define mode only clears the flag in
                    // either case.
                    if (isOn)
                        IsInDefineMode = false;
                    else
                    {
                        if (isInDefineMode)
                        {
                            isInDefineMode = false;
                        }
                    }
                    if (multipleSrcModeChanged != null)
                    {
                        multipleSrcModeChanged(this, new ThreeParamEventArgs<bool>(isOn, chanNum, this.ActionClass.AppName));
                    }
                }
            }
        }

        private void SetMSOff(bool value)
        {
            // When the applied cal was made with multiple source applied, turning off checks
            // whether the system source range still overlaps the cal: if so the cal stays on with
            // a warning and SetCalCorrectedStatus is called on the RF calibrator; if not the cal
            // is turned off.
            if ((this.ChannelComponents != null) && this.ChannelComponents.TrCalibrator.CalStatus && ChannelComponents.TrCalibrator.ExistingCal.MultipleSrcSetup.MsApplyInCal)
            {
                bool result = this.CheckCalInRange();
                if (result)
                {
                    this.ChannelComponents.InformClientOfDisplayMessage(chanNum, "Calibration may be invalid.  Cal done has MS apply.", DisplayInfoType.Warning);
                    ((RFCalibrator)(this.ChannelComponents.TrCalibrator)).SetCalCorrectedStatus();
                }
                else
                {
                    this.ChannelComponents.TrCalibrator.CalStatus = false;  // The cal goes OFF due to range limit
                    this.ChannelComponents.InformClientOfDisplayMessage(chanNum, "Calibration is turned off due to range change.", DisplayInfoType.Information);
                }
            }

            // The new state is stored before DoneEditing(false, false), which pushes limits and
            // lists without validating bands.
            this.isOn = value;
            IsInEditMode = true;
            DoneEditing(false, false);
        }
        /// <summary>
        /// Check if any external module bit is ON all over the Bands.
        /// </summary>
        /// <returns></returns>
        public bool AnyExtModuleBitOn()
        {
            // Scans the live list only, not the snapshot, and stops at the first band with the bit
            // on.
            bool result = false;
            for (int w = 0; w < NumBands; w++)
            {
                if (this[w].ExtModuleCtrlBitEn)
                {
                    result=true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Check any module bit on
        /// </summary>
        /// <returns></returns>
        public bool AnyIntModuleBitOn()
        {
            // Same scan for the internal module bit, again over the live list only.
            bool result = false;
            for (int w = 0; w < NumBands; w++)
            {
                if (this[w].IntModuleCtrlBitEn)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }
        /// <summary>
        /// Number of bands configured.
        /// </summary>
        public int NumBands
        {
            get
            {
                // Counts every live band, invalid ones included; GetValidNumBands counts only
                // those valid when added.
                return (this.MSBands.Count);
            }
        }
        /// <summary>
        /// Number of bands configured.
        /// </summary>
        internal int GetValidNumBands()
        {
            int numBand=0;
            foreach (IMultipleSrcBand bandInfo in this.MSBands)
            {
                if (bandInfo.IsValidWhenAdd)
                {
                    numBand++;
                }
            }
            return numBand;
        }
        /// <summary>
        /// Number of bands configured.
        /// </summary>
        /// take care of define mode as well
        internal int GetAppropriateNumBands
        {
            get
            {
                // Counts whichever list GetAppropriateBandsListToUse picks, so in define mode with
                // a non-empty snapshot it can differ from NumBands.
                return GetAppropriateBandsListToUse.Count;
            }
        }
        /// <summary>
        /// Bands to use
        /// </summary>
        internal List<IMultipleSrcBand> GetAppropriateBandsListToUse
        {
            get
            {
                // An empty snapshot falls back to the live list even in define mode.
                if (this.IsInDefineMode)
                {
                    if (this.storedBands.Count > 0)
                    {
                        return this.storedBands;
                    }
                }
                return this.bands;
            }
        }

        /// <summary>
        /// Get band info
        /// Uses IEnumerable Interface.
        /// </summary>
        public IEnumerator<IMultipleSrcBand> GetEnumerator()
        {
            // The list's own enumerator, so it throws if the live list changes while enumerating.
            return (IEnumerator<IMultipleSrcBand>)(this.MSBands.GetEnumerator());
        }

        #region IMultipleSourceControl Members
        public IMultipleSrcBand this[int key]
        {
            get
            {
                // Indexes the live list only, whatever the define mode; GetAppropriateBandToUse is
                // the snapshot-aware read.
                return this.MSBands[key];
            }
            set
            {
                this.MSBands[key] = value;
            }
        }

        private void SetMaxPointsAllow()
        {
            // Pushes the channel's current point ceiling to the action class; DoneEditing does the
            // same step inline.
            this.ActionClass.AdjustMaxPoints(this.WorkingChan.MaxPointsAllow);
        }

        /// <summary>
        /// Band 0 always passes; any other band fails when the band before it already stops at or
        /// above the channel's maximum frequency, and the failure throws rather than returning
        /// false.
        /// </summary>
        private bool ValidateMaxFreqReached(int bandNum)
        {
            bool result = true;
            if (bandNum != 0)
            {
                if (bands[bandNum - 1].StopFreq >= this.WorkingChan.MaxFreqAllow)
                {
                    result = false;
                    throw new VNAArgumentException(ExceptionEnum.NotAllowedInPowerSweep, "Maximum Frequency has been reached.", "MultipleSourceControl");
                }
            }
            return result;
        }
        public void ClearAllBands()
        {
            // Resets to one default band and enters edit mode, so a DoneEditing call is still
            // needed to push the change; the snapshot is left as it is.
            MSBands.Clear();
            SystemConfiguration sysConfig = (SystemConfiguration)SysConfig;
            this.CreateInitialBand(sysConfig.GetLowSrcFreqFudge(), sysConfig.GetHighSrcFreq()); //This will create 1 default Band.
            IsInEditMode = true;
            SendEventToListener(new MultipleSrcEventArgs(MSEventSrc.ClearAllBands));
        }

        private IChannel WorkingChan
        {
            get
            {
                // This control's channel, looked up by chanNum; DoneEditing reads its frequency
                // and point limits.
                return (this.ChannelComponents.SysControl.ChannelCollection[chanNum]);
            }
        }

        private bool AnyBandMarkInvalid()
        {
            // True when any live band was marked invalid when added; stops at the first one found.
            bool found=false;
            foreach (IMultipleSrcBand band in MSBands)
            {
                if (!band.IsValidWhenAdd)
                {
                    found = true;
                    break;
                }
            }
            return found;
        }
        internal void DoneEditing(bool checkMSFlag, bool doValidate)
        {
            try
            {
                // Does nothing outside edit mode, so callers set IsInEditMode first.
                if (this.IsInEditMode)
                {
                    bool success = true;
                    // The invalid tail is pruned before anything else, so the later steps see only
                    // valid bands.
                    DeleteInvalidBand();
                    // In define mode all bands are validated and define mode ends only when they
                    // pass; otherwise, when asked to validate, failing bands throw only if
                    // checkMSFlag is set and multiple source is on.
                    if (IsInDefineMode)
                    {
                        success = ValidateAllBands();
                        if (success)
                        {
                            IsInDefineMode = false;
                        }
                    }
                    else if (doValidate)
                    {
                        if (AnyBandMarkInvalid())
                        {
                            success = ValidateAllBands();
                            if (!success)
                            {
                                if (checkMSFlag)
                                {
                                    if (this.IsMultipleSourceOn)
                                    {
                                        throw new VNAArgumentException(ExceptionEnum.NotAllowedInPowerSweep, "There are some invalid bands.", "Invalid Bands.");
                                    }
                                }
                            }
                        }
                    }
                    // The channel's frequency and point limits and SettingChanges reach the action
                    // class before the action flags are set.
                    this.ActionClass.AdjustMinMaxFreqs(this.WorkingChan.MinFreqAllow, this.WorkingChan.MaxFreqAllow);
                    this.ActionClass.AdjustMaxPoints(this.WorkingChan.MaxPointsAllow);
                    this.ActionClass.SettingChanges(); //Put it here so that SettingChange will be done first in WrapUp..
                    // The flags follow the active channel's sweep type: a frequency sweep sends
                    // the frequency list, a power sweep the power list, and both stop and restart
                    // the sweep and rebuild the data buffer and receiver list. Other sweep types
                    // set no flags.
                    if (this.ChannelComponents.SysControl.ChannelCollection.ActiveChannel.CurrentApplication.SweepType == SweepTypeEnum.Frequency)
                    {
                        this.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendFreqList | ActionBitField.Flag.SendStopSweep |
                                        ActionBitField.Flag.SendStartSweep | ActionBitField.Flag.ClearDataBuffer
                                        | ActionBitField.Flag.ReconfigureDataBuffer | ActionBitField.Flag.UpdateRcvrFreqList);
                    }
                    else if (this.ChannelComponents.SysControl.ChannelCollection.ActiveChannel.CurrentApplication.SweepType == SweepTypeEnum.Power)
                    {
                        this.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendStopSweep |
                                        ActionBitField.Flag.SendStartSweep | ActionBitField.Flag.SendPowerList | ActionBitField.Flag.ClearDataBuffer
                                        | ActionBitField.Flag.ReconfigureDataBuffer | ActionBitField.Flag.UpdateRcvrFreqList);
                    }
                    // A failed define-mode validation keeps edit mode on and raises no DoneEditing
                    // event, so the editor stays open.
                    if (success)
                    {
                        IsInEditMode = false;
                        SendEventToListener(new MultipleSrcEventArgs(MSEventSrc.DoneEditing));
                    }
                }
            }
            catch (VNAArgumentException argEx)
            {
                // VNAArgumentException reaches the caller; anything else is logged and dropped,
                // leaving edit mode on.
                throw argEx;
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in DoneEditing.", e);
            }
        }

        public void DoneEditing()
        {
            // The public form validates but never throws for invalid bands, since checkMSFlag is
            // false.
            this.DoneEditing(false, true);
        }

        public void SetInDefineMode()
        {
            // The public way into define mode; leaving it happens through DoneEditing or the
            // multiple source setter.
            this.IsInDefineMode = true;
        }

        public bool IsInDefineMode
        {
            get
            {
                return isInDefineMode;
            }
            internal set
            {
                // Entering define mode first switches multiple source off through SetMSOff,
                // raising the mode event, and then copies the live bands into the snapshot,
                // creating the list if needed. Because the flag is stored last, the DoneEditing
                // inside SetMSOff runs outside define mode. Leaving only clears the flag and keeps
                // the snapshot.
                if (value != isInDefineMode)
                {
                    if (value)
                    {
                        if (this.IsMultipleSourceOn)
                        {
                            SetMSOff(false);
                            if (multipleSrcModeChanged != null)
                            {
                                multipleSrcModeChanged(this, new ThreeParamEventArgs<bool>(isOn, chanNum, this.ActionClass.AppName));
                            }
                        }
                        if (this.storedBands == null)
                        {
                            storedBands = new List<IMultipleSrcBand>();
                        }
                        HelperFunctions.CloneMultipleSrcBands(bands, storedBands, this);
                    }
                    isInDefineMode = value;
                }
            }
        }



        public bool IsInEditMode
        {
            get
            {
                return isInEditMode;
            }
            set
            {
                // Only a real change stores the value and raises the edit mode event.
                if (isInEditMode != value)
                {
                    isInEditMode = value;
                    if (editModeChanged != null)
                    {
                        editModeChanged(this, new ThreeParamEventArgs<bool>(isInEditMode, chanNum, this.ActionClass.AppName));
                    }
                }
            }
        }
        /// <summary>
        /// Inserts a band at bandToAdd that starts MinStepSize above the previous band's stop and
        /// links it back to that band; bandToAdd must be at least 1 since the band before it is
        /// read.
        /// </summary>
        private void AddBandToEnd(int bandToAdd)
        {
            MultipleSrcBand prevBand = (MultipleSrcBand)(this.MSBands[bandToAdd - 1]);
            MultipleSrcBand aNewBand = new MultipleSrcBand(bandToAdd, this, prevBand.StopFreq + this.MinStepSize);
            MSBands.Insert(bandToAdd, aNewBand);
            aNewBand.PrevBand = prevBand;
            aNewBand.NextBand = null;
        }
        /// <summary>
        /// Add a band to the end.
        /// </summary>
        public void AddBand()
        {
            bool result = true;
            // The new index is the current count, which BandNumValidator may reject or adjust
            // through its ref argument.
            int bandToAdd = NumBands;
            bool bandValid = true;
            try
            {
                BandNumValidator.Validate(bandToAdd, ref bandToAdd);
                //Band added to the end.
                MultipleSrcBand prevBand = (MultipleSrcBand)(this.MSBands[bandToAdd - 1]);
                // This band exists only for validation; AddBandToEnd builds the band that is
                // actually inserted.
                MultipleSrcBand aNewBand = new MultipleSrcBand(bandToAdd, this, prevBand.StopFreq + this.MinStepSize);
                //Because of max freq, max points, etc., the bands created may not be valid.
                result = true;
                // Outside define mode a band failing validation is still added but marked invalid,
                // so DoneEditing or ValidateAllBands later prunes it along with any band after it.
                if (!IsInDefineMode)
                {
                    result = ValidateAllSrc(aNewBand);
                }
                if (!result)//This happen only on HA. On DefineMode, everything is invalid..
                {
                    bandValid = false;
                    result = true; //Create 
                }
            }
            catch (VNAArgumentException argEx)
            {
                // Any exception clears result, so the finally block adds nothing and the exception
                // propagates.
                result = false;
                throw argEx;
            }
            catch (Exception e)
            {
                result = false;
                throw e;
            }
            finally
            {
                // On success edit mode is set before the insert, and listeners get the AddBand
                // event afterwards.
                if (result)
                {
                    IsInEditMode = true;
                    AddBandToEnd(bandToAdd);
                    if (!bandValid)
                    {
                        //set as invalid band.
                        ((MultipleSrcBand)(this.MSBands[bandToAdd])).SetIsValidWhenAdd(false);
                    }
                    SendEventToListener(new MultipleSrcEventArgs(MSEventSrc.AddBand));
                }
            }
        }

        public void AddBand(int bandNum)
        {
            bool result = true;
            // Unlike AddBand(), a validation failure here refuses the band with a client message
            // and a VNAArgumentException instead of adding it marked invalid.
            int bandToAdd = (NumBands) + 1;
            try
            {
                BandNumValidator.Validate(bandNum, ref bandToAdd);
                MultipleSrcBand prevBand = (MultipleSrcBand)(this.MSBands[bandToAdd - 1]);
                MultipleSrcBand aNewBand = new MultipleSrcBand(bandToAdd, this, prevBand.StopFreq + this.MinStepSize);
                result = ValidateAllSrc(aNewBand);
                if (!result)
                {
                    ChannelComponents.InformClientOfDisplayMessage(chanNum, "Not allow to add, Maximum Frequency has been reached.", DisplayInfoType.Information);
                    throw new VNAArgumentException(ExceptionEnum.NotAllowedInPowerSweep, "Maximum Frequency has been reached.", "MultipleSourceControl");
                }
            }
            catch (Exception e)
            {
                result = false;
                throw e;
            }
            finally
            {
                if (result)
                {
                    // The band is appended only when the validated index is at or past the last
                    // position, and no AddBand event is raised.
                    if (bandToAdd >= bands.Count-1)
                    {
                        IsInEditMode = true;
                        AddBandToEnd(bandToAdd);
                    }
                }
            }
        }
        public void DeleteBand()
        {
            // Removes the last band; deleting the only band leaves a fresh default band that
            // starts at the unfudged low source limit, unlike the fudged one ClearAllBands uses.
            IsInEditMode = true;
            MSBands.RemoveAt(NumBands - 1);
            if (NumBands == 0)
            {
                SystemConfiguration sysConfig = (SystemConfiguration)SysConfig;
                CreateInitialBand(sysConfig.GetLowSrcFreq(), sysConfig.GetHighSrcFreq());
            }
            SendEventToListener(new MultipleSrcEventArgs(MSEventSrc.DeleteBand));
        }

        public void DeleteBand(int bandNum)
        {
        }

        public void SendEventToListener(MultipleSrcEventArgs args)
        {
            // Wraps the args with this channel and the action class's application name; nothing
            // happens when nobody subscribes.
            if (multipleSrcBandChanged != null)
            {
                multipleSrcBandChanged(this, new ThreeParamEventArgs<MultipleSrcEventArgs>(args, chanNum, this.ActionClass.AppName));
            }
        }

        public void SetEditMode(bool mode)
        {
            // Goes through IsInEditMode, so the edit mode event fires only on a change.
            IsInEditMode = mode;
        }

        private static bool ValidateSrc(MultipleSrcEventArgs args, double lowFreq, double highFreq, ref string errorString)
        {
            //January 17. I change error string by changing this line. 
            //Previously, I return immediately if valid, so the other error string never gets filled.
            bool valid = true;
            // Equal start and stop are allowed; start above stop fails at once and is the only
            // case that writes errorString.
            valid = ValidateStartStopWithinRange(args.StartFreq, args.StopFreq);
            if (!valid)
            {
                errorString = "Start must be less than stop";
                return valid;
            }

            double allowMin = lowFreq;
            double allowMax = highFreq;
            double eqnSrcVal;
            double src1Mult = args.Multiplier;
            double src1Div = args.Divisor;
            double src1Off = args.Offset;
            // The equation maps a band frequency f to multiplier / divisor * f + offset. A 0/0
            // ratio gives NaN and fails here; a zero divisor with a positive multiplier gives
            // positive infinity, which exceeds allowMax for any positive band frequency.
            eqnSrcVal = src1Mult / src1Div;
            if (Double.IsNaN(eqnSrcVal))
            {
                valid = false;
            }
            double calcSrcFreq;
            // In CW mode only ratio times offset is checked, with no band frequency: multiplier 2,
            // divisor 1 and offset 3 GHz give 6 GHz.
            if (args.CwFlag)
            {
                calcSrcFreq = eqnSrcVal * src1Off;
                if ((calcSrcFreq < allowMin) || (calcSrcFreq > allowMax))
                {
                    valid = false;
                }
            }
            else
            {
                // Otherwise both band ends are mapped and each must lie within the limits:
                // multiplier 2, divisor 1 and offset 0 on 1 to 5 GHz give 2 and 10 GHz, so a 9 GHz
                // upper limit fails at the stop end.
                calcSrcFreq = eqnSrcVal * args.StartFreq + src1Off;
                if ((calcSrcFreq < allowMin) || (calcSrcFreq > allowMax))
                {
                    valid = false;
                }
                else
                {
                    calcSrcFreq = eqnSrcVal * args.StopFreq + src1Off;
                    if ((calcSrcFreq > allowMax) || (calcSrcFreq < allowMin))
                    {
                        valid = false;
                    }
                }
            }
            return valid;
        }
        /// <summary>
        /// The governing external sources used.
        /// Sometime different with num user config...on NIVNA, each band has only one active external source.
        /// </summary>
        private IExternalSrcCollection SystemExtSrc
        {
            get
            {
                // SystemExtSrc gives the system-level on state and limits, ChanExtSrc the
                // per-channel active flag; external equations are checked only where both hold.
                return SysCtrl.ExternalSrcs;
            }
        }
        /// <summary>
        /// The governing external sources used.
        /// Sometime different with num user config...on NIVNA, each band has only one active external source.
        /// </summary>
        private IExternalSrcChanConfigCollection ChanExtSrc
        {
            get
            {
                return SysCtrl.ChannelCollection[chanNum].ExternalSrcControl;
            }
        }
        private double GetBandStartFrequency()
        {
            // Start of the active sweep, not of any band: the first segment's start in a segmented
            // sweep, else the linear sweep start. Any exception, such as an empty segment list,
            // falls back to the linear start.
            double start=0;
            try
            {
                if (this.ChannelComponents.ApplicationConfiguration.ActiveSweepType == SweepTypeEnum.SegmentedFrequency)
                {
                    start = this.ChannelComponents.LinearSegmentedSweep.FreqBased.Segments[0].StartFreq;
                }
                else if (this.ChannelComponents.ApplicationConfiguration.ActiveSweepType == SweepTypeEnum.SegmentedIndex)
                {
                    start = this.ChannelComponents.LinearSegmentedSweep.IndexBased.Segments[0].StartFreq;
                }
                else //linear
                {
                    start = this.ChannelComponents.LinearFrequencySweep.Frequency.StartFreq;
                }
            }
            catch(Exception )
            {
                start = this.ChannelComponents.LinearFrequencySweep.Frequency.StartFreq;
            }
            return start;
        }
        private double GetBandStopFrequency()
        {
            // Mirror for the stop: the last segment's stop in a segmented sweep, or the linear
            // stop for any other sweep type or on failure.
            double stop=0;
            try
            {
                if (this.ChannelComponents.ApplicationConfiguration.ActiveSweepType == SweepTypeEnum.SegmentedFrequency)
                {
                    stop = this.ChannelComponents.LinearSegmentedSweep.FreqBased.Segments[this.ChannelComponents.LinearSegmentedSweep.FreqBased.Segments.Count-1].StopFreq;
                }
                else if (this.ChannelComponents.ApplicationConfiguration.ActiveSweepType == SweepTypeEnum.SegmentedIndex)
                {
                    stop = this.ChannelComponents.LinearSegmentedSweep.IndexBased.Segments[ this.ChannelComponents.LinearSegmentedSweep.IndexBased.Segments.Count -1].StopFreq;
                }
                else //linear
                {
                    stop = this.ChannelComponents.LinearFrequencySweep.Frequency.StopFreq;
                }
             }
            catch(Exception )
            {
                stop = this.ChannelComponents.LinearFrequencySweep.Frequency.StopFreq;
            }
            return stop;
        }

        private bool ValidateAllSrc(int bandNum)
        {
            // Checks one live band in three groups and returns false at the first failure:
            // internal sources 1 and 2 against the fudged source limits, then on Vector each
            // external source that is on and active against its own limits, then the receiver
            // against the fudged receiver limits. Internal and receiver equations are mapped over
            // the active sweep's range from GetBandStartFrequency and GetBandStopFrequency, while
            // external ones use the band's own start and stop.
            bool result = true;
            string errorString = "";
            double highFreqAllow, lowFreqAllow;
            //Validate all internal sources used.
            {
                highFreqAllow = ((SystemConfiguration)SysConfig).GetHighSrcFreqFudge();
                lowFreqAllow = ((SystemConfiguration)SysConfig).GetLowSrcFreqFudge();
                IMSEqnInfo msEqn = this.MSBands[bandNum].MSEquations[MSEqnSrc.Int][SrcEnum.Src1];
                MultipleSrcEventArgs msArgs = new MultipleSrcEventArgs(msEqn, this.GetBandStartFrequency(), this.GetBandStopFrequency());
                if (!ValidateSrc(msArgs, lowFreqAllow, highFreqAllow, ref errorString))
                {
                    result = false;
                    return result;
                }

                msEqn = this.MSBands[bandNum].MSEquations[MSEqnSrc.Int][SrcEnum.Src2];
                msArgs = new MultipleSrcEventArgs(msEqn, this.GetBandStartFrequency(), this.GetBandStopFrequency());
                if (!ValidateSrc(msArgs, lowFreqAllow, highFreqAllow, ref errorString))
                {
                    result = false;
                    return result;
                }
            }

            //Validate all external sources used.
            if (SysCtrl.ValleNor == ValleNor.Vector)
            {
                for (int srcNum = 0; srcNum <= 3; srcNum++)
                {
                    if (this.SystemExtSrc[(ExtSrcEnum)srcNum].IsOn)
                    {
                        if (this.ChanExtSrc[(ExtSrcEnum)srcNum].IsActive)
                        {
                            highFreqAllow = SysCtrl.ExternalSrcs[(ExtSrcEnum)srcNum].HighFreq;
                            lowFreqAllow = SysCtrl.ExternalSrcs[(ExtSrcEnum)srcNum].LowFreq;
                            IMSEqnInfo msEqn = this.MSBands[bandNum].MSEquations[MSEqnSrc.Ext][(ExtSrcEnum)srcNum];
                            MultipleSrcEventArgs msArgs = new MultipleSrcEventArgs(msEqn, this.MSBands[bandNum].StartFreq, this.MSBands[bandNum].StopFreq);
                            if (!ValidateSrc(msArgs, lowFreqAllow, highFreqAllow, ref errorString))
                            {
                                result = false;
                                break;
                            }
                        }
                    }
                }
            }
            if (!result)
            {
                return result;
            }

            //Validate Receiver
            highFreqAllow = SysConfig.HighRcvrFreqFudge;
            lowFreqAllow = SysConfig.LowRcvrFreqFudge;
            {
                IMSEqnInfo msEqn = this.MSBands[bandNum].MSEquations[MSEqnSrc.Rcvr][SrcEnum.Src1];
                MultipleSrcEventArgs msArgs = new MultipleSrcEventArgs(msEqn, this.GetBandStartFrequency(), this.GetBandStopFrequency());
                if (!ValidateSrc(msArgs, lowFreqAllow, highFreqAllow, ref errorString))
                {
                    result = false;
                    return result;
                }
            }
            return result;
        }

        private bool ValidateAllSrc(IMultipleSrcBand bandInfo)
        {
            // Same checks as the index overload, for a band object that need not be in the list
            // yet, such as the trial band in AddBand.
            bool result = true;
            string errorString = "";
            double highFreqAllow, lowFreqAllow;
            //Validate all internal sources used.
            {
                highFreqAllow = ((SystemConfiguration)SysConfig).GetHighSrcFreqFudge();
                lowFreqAllow = ((SystemConfiguration)SysConfig).GetLowSrcFreqFudge();
                IMSEqnInfo msEqn = bandInfo.MSEquations[MSEqnSrc.Int][SrcEnum.Src1];
                MultipleSrcEventArgs msArgs = new MultipleSrcEventArgs(msEqn, this.GetBandStartFrequency(), this.GetBandStopFrequency());
                if (!ValidateSrc(msArgs, lowFreqAllow, highFreqAllow, ref errorString))
                {
                    result = false;
                    return result;
                }

                msEqn = bandInfo.MSEquations[MSEqnSrc.Int][SrcEnum.Src2];
                msArgs = new MultipleSrcEventArgs(msEqn, this.GetBandStartFrequency(), this.GetBandStopFrequency());
                if (!ValidateSrc(msArgs, lowFreqAllow, highFreqAllow, ref errorString))
                {
                    result = false;
                    return result;
                }
            }

            //Validate all external sources used.
            if (SysCtrl.ValleNor == ValleNor.Vector)
            {
                for (int srcNum = 0; srcNum <= 3; srcNum++)
                {
                    if (this.SystemExtSrc[(ExtSrcEnum)srcNum].IsOn)
                    {
                        if (this.ChanExtSrc[(ExtSrcEnum)srcNum].IsActive)
                        {
                            highFreqAllow = SysCtrl.ExternalSrcs[(ExtSrcEnum)srcNum].HighFreq;
                            lowFreqAllow = SysCtrl.ExternalSrcs[(ExtSrcEnum)srcNum].LowFreq;
                            IMSEqnInfo msEqn = bandInfo.MSEquations[MSEqnSrc.Ext][(ExtSrcEnum)srcNum];
                            MultipleSrcEventArgs msArgs = new MultipleSrcEventArgs(msEqn, bandInfo.StartFreq, bandInfo.StopFreq);
                            if (!ValidateSrc(msArgs, lowFreqAllow, highFreqAllow, ref errorString))
                            {
                                result = false;
                                break;
                            }
                        }
                    }
                }
            }
            if (!result)
            {
                return result;
            }

            //Validate Receiver
            highFreqAllow = SysConfig.HighRcvrFreqFudge;
            lowFreqAllow = SysConfig.LowRcvrFreqFudge;
            {
                IMSEqnInfo msEqn = bandInfo.MSEquations[MSEqnSrc.Rcvr][SrcEnum.Src1];
                MultipleSrcEventArgs msArgs = new MultipleSrcEventArgs(msEqn, this.GetBandStartFrequency(), this.GetBandStopFrequency());
                if (!ValidateSrc(msArgs, lowFreqAllow, highFreqAllow, ref errorString))
                {
                    result = false;
                    return result;
                }
            }
            return result;
        }
        /// <summary>
        /// Validate band parameters.
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public bool ValidateBand(MultipleSrcEventArgs args)
        {
            bool result = true;
            string errorString = "";
            // An EditStart event checks the whole live band at args.BandNum; any other event
            // checks only the one equation it carries, against the limits GetSrcHighAndLowFreq
            // picks for its source kind. REF_IN equations are not checked and pass.
            if (args.EventSrc == MSEventSrc.EditStart) //"Edit Start"
            {
                result = this.ValidateAllSrc(args.BandNum);
            }
            else
            {
                double highFreqAllow = ((SystemConfiguration)SysConfig).GetHighSrcFreqFudge();
                double lowFreqAllow = ((SystemConfiguration)SysConfig).GetLowSrcFreqFudge();
                GetSrcHighAndLowFreq(args, ref highFreqAllow, ref lowFreqAllow);
                if (args.EqnSrc != MSEqnSrc.REF_IN)
                {
                    result = ValidateSrc(args, lowFreqAllow, highFreqAllow, ref errorString);
                }
            }
            return result;
        }

        private void GetSrcHighAndLowFreq(MultipleSrcEventArgs args, ref double highFreq, ref double lowFreq)
        {
            // Int uses the fudged internal limits; Ext uses the external source's own limits when
            // it is active on this channel and the fudged system limits when not; Rcvr uses the
            // fudged receiver limits. Any other kind leaves the caller's values unchanged, so
            // callers preload defaults.
            switch (args.EqnSrc)
            {
                case MSEqnSrc.Int: //Int Source
                    highFreq = ((SystemConfiguration)SysConfig).GetHighSrcFreqFudge();
                    lowFreq = ((SystemConfiguration)SysConfig).GetLowSrcFreqFudge();
                    break;
                case MSEqnSrc.Ext:  //Ext Source
                    if (this.ChanExtSrc[(ExtSrcEnum)args.SrcNum].IsActive)
                    {
                        highFreq = SysCtrl.ExternalSrcs[(ExtSrcEnum)args.SrcNum].HighFreq;
                        lowFreq = SysCtrl.ExternalSrcs[(ExtSrcEnum)args.SrcNum].LowFreq;
                    }
                    else
                    {
                        highFreq = SysConfig.HighSrcFreqFudge;
                        lowFreq = SysConfig.LowSrcFreqFudge;
                    }
                    break;
                case MSEqnSrc.Rcvr:  //Receiver
                    highFreq = SysConfig.HighRcvrFreqFudge;
                    lowFreq = SysConfig.LowRcvrFreqFudge;
                    break;
            }
        }

        private static bool ValidateStartStopWithinRange(double start, double stop)
        {
            bool result = true;
            if (start > stop)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Validate equation part only.
        /// </summary>
        /// <param name="start"></param>
        /// <param name="stop"></param>
        /// <param name="eqnInfo"></param>
        /// <param name="errorString"></param>
        /// <returns></returns>
        public bool ValidateSrc(double start, double stop, IMSEqnInfo eqnInfo, MSEqnSrc eqnSrc, ref string errorString)
        {
            bool result=true;
            bool stillValidate=true;
            // An external equation is checked only when its source is on system-wide and active on
            // this channel; otherwise it passes unchecked.
            if (eqnSrc == MSEqnSrc.Ext)
            {
                stillValidate=false;
                if (SystemExtSrc[(ExtSrcEnum)eqnInfo.SrcNum].IsOn && ChanExtSrc[(ExtSrcEnum)eqnInfo.SrcNum].IsActive)
                {
                    stillValidate = true;
                }
            }
            if (stillValidate)
            {
                MultipleSrcEventArgs msArgs = new MultipleSrcEventArgs(eqnInfo, eqnSrc, start, stop);
                double highFreqAllow = ((SystemConfiguration)SysConfig).GetHighSrcFreqFudge();
                double lowFreqAllow = ((SystemConfiguration)SysConfig).GetLowSrcFreqFudge();
                // Limits come from eqnSrc, and a failure appends a note to whatever ValidateSrc
                // left in errorString.
                GetSrcHighAndLowFreq(msArgs, ref highFreqAllow, ref lowFreqAllow);
                result = ValidateSrc(new MultipleSrcEventArgs(eqnInfo, start, stop), lowFreqAllow, highFreqAllow, ref errorString);
                if (!result)
                {
                    errorString = errorString + " Eqn. out of range.";
                }
            }
            return result;

        }
        /// <summary>
        /// Validate With current Source off/on status.
        /// </summary>
        /// <param name="srcNum"></param>
        /// <param name="errorString"></param>
        /// <returns></returns>
        public bool ValidateCurrentExtSrcForAllBand(ExtSrcEnum srcNum, ref string errorString)
        {
            bool result=true;
            // Checks the given external source's equation in every live band against that source's
            // limits, without looking at its on or active state, and stops at the first failing
            // band.
            foreach (IMultipleSrcBand bandInfo in MSBands)
            {
                result = ValidateCurrentExtSrc(bandInfo, srcNum, ref errorString);
                if (!result)
                {
                    break;
                }
            }
            return result;
        }

        public bool ValidateCurrentIntSrcForAllBand(IntSrcEnum srcNum, ref string errorString)
        {
            bool result=true;
            // Same for an internal source, using that source's own limits rather than the fudged
            // ones.
            foreach (IMultipleSrcBand bandInfo in MSBands)
            {
                result = ValidateCurrentIntSrc(bandInfo, srcNum, ref errorString);
                if (!result)
                {
                    break;
                }
            }
            return result;
        }

        public bool ValidateCurrentExtSrc(IMultipleSrcBand bandInfo, ExtSrcEnum srcNum, ref string errorString)
        {
            bool result = true;
            double highFreqAllow = SysCtrl.ExternalSrcs[srcNum].HighFreq;
            double lowFreqAllow = SysCtrl.ExternalSrcs[srcNum].LowFreq;
            IMSEqnInfo msEqn = bandInfo.MSEquations[MSEqnSrc.Ext][srcNum];
            // Each band's own start and stop are mapped here, not the sweep range.
            MultipleSrcEventArgs msArgs = new MultipleSrcEventArgs(msEqn, bandInfo.StartFreq, bandInfo.StopFreq);
            result = ValidateSrc(msArgs, lowFreqAllow, highFreqAllow, ref errorString);
            return result;
        }
        /// <summary>
        /// Internal Source
        /// </summary>
        /// <param name="bandInfo"></param>
        /// <param name="srcNum"></param>
        /// <param name="errorString"></param>
        /// <returns></returns>
        public bool ValidateCurrentIntSrc(IMultipleSrcBand bandInfo, IntSrcEnum srcNum, ref string errorString)
        {
            bool result = true;
            double highFreqAllow = SysCtrl.InternalSrcs[srcNum].HighFreq;
            double lowFreqAllow = SysCtrl.InternalSrcs[srcNum].LowFreq;
            // IntSrcEnum is cast to SrcEnum to pick the equation, so the two enumerations must
            // line up value for value.
            IMSEqnInfo msEqn = bandInfo.MSEquations[MSEqnSrc.Int][(SrcEnum)srcNum];
            MultipleSrcEventArgs msArgs = new MultipleSrcEventArgs(msEqn, bandInfo.StartFreq, bandInfo.StopFreq);
            result = ValidateSrc(msArgs, lowFreqAllow, highFreqAllow, ref errorString);
            return result;
        }

        public bool ValidateBand(IMultipleSrcBand bandInfo, ref string errorString)
        {
            // Uses the band's own start and stop for every equation, unlike ValidateAllSrc, and
            // checks internal source 1 only. Each failing group appends its own note to
            // errorString, naming the internal, external or receiver equation.
            bool result = true;
            {
                double highFreqAllow = ((SystemConfiguration)SysConfig).GetHighSrcFreqFudge();
                double lowFreqAllow = ((SystemConfiguration)SysConfig).GetLowSrcFreqFudge();
                IMSEqnInfo msEqn = bandInfo.MSEquations[MSEqnSrc.Int][SrcEnum.Src1];
                MultipleSrcEventArgs msArgs = new MultipleSrcEventArgs(msEqn, bandInfo.StartFreq, bandInfo.StopFreq);
                if (!ValidateSrc(msArgs, lowFreqAllow, highFreqAllow, ref errorString))
                {
                    result = false;
                    errorString = errorString + " Internal Src Eqn. out of range";
                    return result;
                }
            }

            //Validate all external sources used.
            if (SysCtrl.ValleNor == ValleNor.Vector)
            {
                for (int srcNum = 0; srcNum <= 3; srcNum++)
                {
                    if (this.SysCtrl.ExternalSrcs[(ExtSrcEnum)srcNum].IsOn)
                    {
                        if (this.ChanExtSrc[(ExtSrcEnum)srcNum].IsActive)
                        {
                            double highFreqAllow = SysCtrl.ExternalSrcs[(ExtSrcEnum)srcNum].HighFreq;
                            double lowFreqAllow = SysCtrl.ExternalSrcs[(ExtSrcEnum)srcNum].LowFreq;
                            IMSEqnInfo msEqn = bandInfo.MSEquations[MSEqnSrc.Ext][(ExtSrcEnum)srcNum];
                            MultipleSrcEventArgs msArgs = new MultipleSrcEventArgs(msEqn, bandInfo.StartFreq, bandInfo.StopFreq);
                            if (!ValidateSrc(msArgs, lowFreqAllow, highFreqAllow, ref errorString))
                            {
                                result = false;
                                break;
                            }
                        }
                    }
                }
            }
            if (!result)
            {
                errorString = errorString + " External Src Eqn. out of range.";
                return result;
            }

            //Validate Receiver
            {
                double highFreqAllow = SysConfig.HighRcvrFreqFudge;
                double lowFreqAllow = SysConfig.LowRcvrFreqFudge;
                IMSEqnInfo msEqn = bandInfo.MSEquations[MSEqnSrc.Rcvr][SrcEnum.Src1];
                MultipleSrcEventArgs msArgs = new MultipleSrcEventArgs(msEqn, bandInfo.StartFreq, bandInfo.StopFreq);
                if (!ValidateSrc(msArgs, lowFreqAllow, highFreqAllow, ref errorString))
                {
                    result = false;
                    errorString = errorString + " Rcvr Eqn. out of range";
                    return result;
                }
            }
            return result;
        }
        public IMultipleSrcBand GetBlankBand()
        {
            IMultipleSrcBand newBand = null;
            // A new blank band on each call; it is not added to either list.
            newBand = new BlankMultipleSrcBand(this.SysCtrl);
            return newBand;
        }
        #endregion
        #region Public IMultipleSourceControl Members
        public double StartFreq
        {
            get
            {
                // Reads the snapshot in define mode when it has a band 0, else the live list.
                return GetAppropriateBandToUse(0).StartFreq;
            }
        }

        public double StopFreq
        {
            get
            {

                // The index is GetAppropriateNumBands - 1: a three-band snapshot in define mode
                // gives storedBands[2].StopFreq.
                return(GetAppropriateBandToUse(this.GetAppropriateNumBands - 1).StopFreq);
            }
        }

        public int MaxPoints
        {
            get
            {
                // Off, this is the system maximum; on, it is the smallest cap among external
                // sources active on this channel and switched on, e.g. a system maximum of 20001
                // with an active source allowing 10001 gives 10001.
                if (!this.isOn)
                {
                    return SysConfig.MaxNumPointAvailable;
                }
                int maxPoints = SysConfig.MaxNumPointAvailable;
                foreach (IExternalSrcChanConfig extSrc in ChanExtSrc)
                {
                    if (extSrc.IsActive)
                    {
                        if (extSrc.SrcInfo.IsOn)
                        {
                            if (extSrc.SrcInfo.MaxPtsAllowForSrc < maxPoints)
                            {
                                maxPoints = extSrc.SrcInfo.MaxPtsAllowForSrc;
                            }
                        }
                    }
                }
                return maxPoints;
            }
        }

        
        public double GetMaxfreqAllowed(bool ignoreMS)
        {
            // With ignoreMS, the system high source frequency is capped by active external sources
            // and the external test set. Without it, the same cap is applied to the last band's
            // stop, but only while multiple source is on; otherwise the system value stands. In
            // the Response application a matching calibration caps the result at its stop: bands
            // to 8 GHz, a source up to 6 GHz and a cal to 5 GHz give 5 GHz.
            double maxFreq = SysConfig.HighSrcFreq;
            if (!ignoreMS)
            {
                if (IsMultipleSourceOn)
                {
                    maxFreq = this.StopFreq;
                    maxFreq = FindMaxFreq(maxFreq);
                }
            }
            else
            {
                maxFreq = FindMaxFreq(maxFreq);
            }
            if (this.ActionClass.AppName == ApplicationEnum.Response) //Check if CAL on, Max Freq cannot exceed Cal Max Freq
            {
                if (this.ChannelComponents.TrCalibrator.CalStatus)
                    if (this.ChannelComponents.TrCalibrator.ExistingCal.CalSweepType == this.ChannelComponents.ApplicationConfiguration.ActiveSweepType)
                        if (this.ChannelComponents.TrCalibrator.ExistingCal.StopFrequency < maxFreq)
                        {
                            maxFreq = this.ChannelComponents.TrCalibrator.ExistingCal.StopFrequency;
                        }
            }
            return maxFreq;
        }

        private double FindMaxFreq(double freq)
        {
            // Lowers freq to the smallest high limit among external sources that are on and
            // active, then to the test set's high limit when that set is on; it never raises it.
            for (int srcNum = 0; srcNum <= 3; srcNum++)
            {
                if (SysCtrl.ExternalSrcs[(ExtSrcEnum)srcNum].IsOn)
                {
                    if (ChanExtSrc[(ExtSrcEnum)srcNum].IsActive)
                    {
                        double maxFreqSrc = SysCtrl.ExternalSrcs[(ExtSrcEnum)srcNum].HighFreq;
                        if (maxFreqSrc < freq)
                        {
                            freq = maxFreqSrc;
                        }
                    }
                }
            }
            if (SysConfig.IsExternalPortsTestSetOn)
            {
                double maxFreqTest = SysConfig.ExtTestSetInfo.HighFreq;
                if (maxFreqTest < freq)
                {
                    freq = maxFreqTest;
                }
            }

            return freq;
        }

        public double GetMinFreqAllowed(bool ignoreMS)
        {
            // Mirror of GetMaxfreqAllowed: starts from the fudged low source limit or the first
            // band's start and raises it to the external source, test set and calibration lower
            // limits, e.g. a first band at 10 MHz, a source from 50 MHz and a cal from 100 MHz
            // give 100 MHz.
            double minFreq = SysConfig.LowSrcFreqFudge;
            if (!ignoreMS)
            {
                if (IsMultipleSourceOn)
                {
                    minFreq = this.StartFreq;
                    minFreq = FindMinFreq(minFreq);
                }
            }
            else
            {
                minFreq = FindMinFreq(minFreq);
            }
            if (this.ActionClass.AppName == ApplicationEnum.Response) //Check if CAL on, Min Freq cannot exceed Cal Min Freq
            {
                if (this.ChannelComponents.TrCalibrator.CalStatus)
                    if (this.ChannelComponents.TrCalibrator.ExistingCal.CalSweepType == this.ChannelComponents.ApplicationConfiguration.ActiveSweepType)
                        if (this.ChannelComponents.TrCalibrator.ExistingCal.StartFrequency > minFreq)
                        {
                            minFreq = this.ChannelComponents.TrCalibrator.ExistingCal.StartFrequency;
                        }
            }
            return minFreq;
        }

        private double FindMinFreq(double freq)
        {
            // Raises freq to the largest low limit among external sources that are on and active,
            // and to the test set's low limit when that set is on; it never lowers it.
            for (int srcNum = 0; srcNum <= 3; srcNum++)
            {
                if (SysCtrl.ExternalSrcs[(ExtSrcEnum)srcNum].IsOn)
                {
                    if (ChanExtSrc[(ExtSrcEnum)srcNum].IsActive)
                    {
                        double minFreqSrc = SysCtrl.ExternalSrcs[(ExtSrcEnum)srcNum].LowFreq;
                        if (minFreqSrc > freq)
                        {
                            freq = minFreqSrc;
                        }
                    }
                }
            }
            if (SysConfig.IsExternalPortsTestSetOn)
            {
                double minFreqTest = SysConfig.ExtTestSetInfo.LowFreq;
                if (minFreqTest > freq)
                {
                    freq = minFreqTest;
                }
            }

            return freq;
        }

        public bool InvertPhase
        {
            get
            {
                return this.invertPhase;
            }
            set
            {
                // Stored and announced on every set, even when the value is unchanged.
                this.invertPhase = value;
                if (invertPhaseChanged != null)
                {
                    invertPhaseChanged(this, new ThreeParamEventArgs<bool>(invertPhase, chanNum, this.ActionClass.AppName));
                }
            }
        }
        public bool TableReInitialize
        {
            get
            {
                return this.tableReinitialize;
            }
            set
            {
                // Plain flag: InitializeFromClone and SetToDefault set it, and nothing here clears
                // it.
                this.tableReinitialize = value;
            }
        }
        /// <summary>
        /// In define mode, the band at bandIndex comes from the snapshot when the snapshot has that many bands;
        /// otherwise the live list is used.
        /// </summary>
        internal IMultipleSrcBand GetAppropriateBandToUse(int bandIndex)
        {
            // With a two-band snapshot in define mode, index 1 reads storedBands[1] while index 2
            // falls through to the live list's band 2, which throws if that list is also shorter.
            if (isInDefineMode)
            {
                if (this.storedBands.Count > bandIndex)
                {
                    return this.storedBands[bandIndex];
                }
            }
            return this[bandIndex];
        }
        #endregion
        #endregion  

        #region IMultipleSourceControl define bands, external module control, mixer mode and format
        /// <summary>
        /// Created on first read of DefineBands for this channel and then reused; GetObjectData
        /// does not save it.
        /// </summary>
        private IDefineMSBands defineBands;
        public IDefineMSBands DefineBands
        {
            get
            {
                if (defineBands == null)
                {
                    defineBands = new DefineMSBands(chanNum);
                }
                return defineBands;
            }
        }

        /// <summary>
        /// SetupMixerBand sets it to the module control type the mixer band is measured with.
        /// </summary>
        public ExtModuleCtrlType ExtModuleCtrlType { get; set; }

        /// <summary>
        /// Changed only through InMixer, which raises its event on real changes only.
        /// </summary>
        private bool inMixer;
        public event EventHandler<ThreeParamEventArgs<bool>> InMixerModeChangedEvent;
        public bool InMixer
        {
            get { return inMixer; }
            set
            {
                if (inMixer != value)
                {
                    inMixer = value;
                    if (InMixerModeChangedEvent != null)
                    {
                        InMixerModeChangedEvent(this, new ThreeParamEventArgs<bool>(value, chanNum, this.ActionClass.AppName));
                    }
                }
            }
        }

        /// <summary>
        /// Changed only through ExtModRFVNALevelingUsage, which raises its event on real changes
        /// only.
        /// </summary>
        private ExtModuleCtrlRFVNALevelingUsageMode extModRFVNALevelingUsage;
        public event EventHandler<ThreeParamEventArgs<ExtModuleCtrlRFVNALevelingUsageMode>> ExtModCtrlRFVNALevelingUsageChangedEvent;
        public ExtModuleCtrlRFVNALevelingUsageMode ExtModRFVNALevelingUsage
        {
            get { return extModRFVNALevelingUsage; }
            set
            {
                if (extModRFVNALevelingUsage != value)
                {
                    extModRFVNALevelingUsage = value;
                    if (ExtModCtrlRFVNALevelingUsageChangedEvent != null)
                    {
                        ExtModCtrlRFVNALevelingUsageChangedEvent(this, new ThreeParamEventArgs<ExtModuleCtrlRFVNALevelingUsageMode>(value, chanNum, this.ActionClass.AppName));
                    }
                }
            }
        }

        /// <summary>
        /// One entry per leveling usage mode: leveling through an external module is allowed
        /// only while a band has its external module bit on.
        /// </summary>
        public bool[] IsExtModRFVNALevelingAllowed
        {
            get
            {
                bool allowed = AnyExtModuleBitOn();
                // One entry per value of the enum, all equal: each is true exactly when some live
                // band has its external module bit on.
                bool[] result = new bool[Enum.GetValues(typeof(ExtModuleCtrlRFVNALevelingUsageMode)).Length];
                for (int i = 0; i < result.Length; i++)
                {
                    result[i] = allowed;
                }
                return result;
            }
        }

        /// <summary>
        /// TurnSimpleControlFormatOff sets it to Continuous; any other value comes from outside.
        /// </summary>
        public ControlFormatState ControlFormat { get; set; }

        /// <summary>Check if any band has its modular broadband external module bit on.</summary>
        public bool AnyModularBBExtModuleBitOn()
        {
            // Bands without a modular broadband control count as off; the scan stops at the first
            // band with the bit on.
            for (int w = 0; w < NumBands; w++)
            {
                if (this[w].ModularBBExtModuleCtrl != null && this[w].ModularBBExtModuleCtrl.ExtModularCtrlBitEn)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>Check if any band has its modular mm-wave external module bit on.</summary>
        public bool AnyModularMMExtModuleBitOn()
        {
            // Same scan for the modular mm-wave control, with missing controls counting as off.
            for (int w = 0; w < NumBands; w++)
            {
                if (this[w].ModularMMExtModuleCtrl != null && this[w].ModularMMExtModuleCtrl.ExtModularCtrlBitEn)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region Mixer band
        /// <summary>Set once a mixer band is in place; the mixer setup then may turn InMixer on.</summary>
        public bool CanEnableMixer { get; set; }

        /// <summary>The reference plane the power cal of this channel's sources applies to (sent with the measurement configuration).</summary>
        public PowerCalRefPlane PowerCalRefPlane { get; set; }

        /// <summary>
        /// Makes the given mixer band this channel's only multiple source band, with the external
        /// module control type it is measured with, and sends it on.
        /// </summary>
        public void SetupMixerBand(IMultipleSrcBand mixerBand, ExtModuleCtrlType extModuleCtrlType)
        {
            // Clearing first leaves one default band, so band 0 becomes the only band before the
            // mixer band's range, equations and module controls go into it.
            ClearAllBands();
            this.ExtModuleCtrlType = extModuleCtrlType;
            this[0].SetEntireBand(mixerBand.StartFreq, mixerBand.StopFreq, mixerBand.MSEquations, extModuleCtrlType,
                                  mixerBand.ModularBBExtModuleCtrl, mixerBand.ModularMMExtModuleCtrl);
            // DoneEditing() prunes, validates and pushes the band on; a VNAArgumentException from
            // SetEntireBand or DoneEditing propagates to the caller.
            DoneEditing();
        }

        /// <summary>
        /// Sets up the mixer band a mixer wizard channel asks for; false when the band does not fit the
        /// sources (the band is then left as ClearAllBands made it).
        /// </summary>
        public bool SetupUpMixerBand(IIWizardChanHelper config)
        {
            try
            {
                // CanEnableMixer is set only after a successful setup; VNAArgumentException turns
                // into false, while any other exception propagates.
                SetupMixerBand(config.MsBand, config.ExtModuleCtrlType);
                CanEnableMixer = true;
                return true;
            }
            catch (VNAArgumentException)
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Puts the source control back to its plain (continuous) format, for a view such as the
        /// IMD view that drives the sources itself.
        /// </summary>
        public void TurnSimpleControlFormatOff()
        {
            // Only the format changes; the bands and multiple source state stay as they are.
            this.ControlFormat = ControlFormatState.Continuous;
        }
    }

    /// <summary>The middle tier's own members of the multiple source control, beside the public ones.</summary>
    internal interface IIMultipleSourceControl : IMultipleSourceControl
    {
        /// <summary>
        /// Each member here is implemented as a public member of MultipleSourceControl.
        /// </summary>
        bool CanEnableMixer { get; set; }
        PowerCalRefPlane PowerCalRefPlane { get; set; }
        void SetupMixerBand(IMultipleSrcBand mixerBand, ExtModuleCtrlType extModuleCtrlType);
        bool SetupUpMixerBand(IIWizardChanHelper config);
    }
}
