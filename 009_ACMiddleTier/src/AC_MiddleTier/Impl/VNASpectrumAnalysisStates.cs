/*
 * Keeps the spectrum-analysis settings for one channel in two variants. The Define classes only
 * store and reset values. The Apply classes forward each real change to a counterpart object
 * (counterSA or its RBWSetup) and to live channel and module controls, then flag follow-up actions
 * such as a frequency-list update or a sweep restart. SpectrumAnalysisRBWSetup holds the
 * resolution-bandwidth choice, either derived from span and ratio or a manual value passed through
 * an IFBW validator, and computes the effective value from the parent's span.
 * ApplySpectrumAnalysis.GenerateFreqList turns data frequencies into classical-mode sweep lists
 * stored in ClassicalModeInfo, expanding points into RBW-spaced subpoints and splitting sweeps
 * that outgrow the point limit.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using System.Runtime.Serialization;
using System.IO;
using VNAException = AC_MiddleTierPublic.VNAException;


namespace AC_MiddleTier.Impl
{
    #region DefineSpectrumAnalysis
    /// <summary>
    /// Settings holder with no channel side effects: its SetToDefault builds the plain RBW,
    /// frequency-control and internal-source helpers, whereas ApplySpectrumAnalysis builds the
    /// Apply variants that forward changes.
    /// </summary>
    [Serializable]
    internal class DefineSpectrumAnalysis : SpectrumAnalysis
    {
        public DefineSpectrumAnalysis(MTEnum.CreationType type, MTEnum.ChannelEnum chanNum, bool is4Port) :
            base(type, chanNum, is4Port)
        {
        }

        #region ISerializable 
        //default serialization is good enough
        protected DefineSpectrumAnalysis(SerializationInfo info, StreamingContext context) :
            base(info, context) 
        { 
            //done
        }

        /// <summary>
        /// Delegates to the base serializer and swallows whatever it throws, so a failure here
        /// leaves the entries written so far and does not stop serialization of the surrounding
        /// graph.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                base.GetObjectData(info, context);
            }
            catch (Exception)
            {
                //is not rethrown;
            }
        }
        #endregion

        /// <summary>
        /// A null clone is treated as a request to reset to defaults. Errors from either path are
        /// logged to the event log and not propagated, so the object may be left partly copied.
        /// </summary>
        internal override void InitializeFromClone(ISpectrumAnalysis clone)
        {
            try
            {
                if (clone != null)
                {
                    base.InitializeFromClone(clone);
                }
                else
                {
                    SetToDefault();
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of DefineSpectrumAnalysis.", e);
            }
        }

        /// <summary>
        /// Resets base state first, then each helper. A missing helper is created with this object
        /// as parent; an existing one is reset in place, so references already held to it,
        /// including ParamChangeStatusEvent subscribers of the RBW setup, stay valid.
        /// </summary>
        internal override void SetToDefault()
        {
            try
            {
                base.SetToDefault();

                if (SARBWSetup == null)
                {
                    SARBWSetup = new SpectrumAnalysisRBWSetup(this);
                }
                else
                {
                    ((SpectrumAnalysisRBWSetup)SARBWSetup).SetToDefault();
                }
                if (frequencyControl == null)
                {
                    frequencyControl = new SpectrumAnalysisFrequencyControl(this);
                }
                else
                {
                    ((SpectrumAnalysisFrequencyControl)frequencyControl).SetToDefault();
                }
                if (SAInternalSrcColl == null)
                {
                    SAInternalSrcColl = new SpectrumAnalysisInternalSrcCollection(2, this);
                }
                else
                {
                    ((SpectrumAnalysisInternalSrcCollection)SAInternalSrcColl).SetToDefault();
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SetToDefault of DefineSpectrumAnalysis", e);
            }
        }

      
    }
    #endregion

    #region SpectrumAnalysisRBWSetup
    /// <summary>
    /// Resolution-bandwidth settings for one spectrum analysis. In auto mode the effective RBW is
    /// span / rbwRatio passed through the IFBW validator; otherwise the stored manual rbwValue is
    /// used. The public setters inform the parent and raise ParamChangeStatusEvent.
    /// </summary>
    [Serializable]
    internal class SpectrumAnalysisRBWSetup : ISpectrumAnalysisRBWSetup
    {
        /// <summary>
        /// Values assigned through RBWRatio are clamped to these bounds, so the span division in
        /// GetActualIFBW never sees a ratio below 1 from that path.
        /// </summary>
        private const int MinRatio = 1;
        private const int MaxRatio = 10000000;

        #region Private Data

        /// <summary>
        /// True when the RBW follows the span; false when rbwValue is used as given.
        /// </summary>
        protected bool isAutoRBW;

        /// <summary>
        /// Manual RBW in the validator's mapped form; GetActualIFBW reads it only when isAutoRBW is
        /// false.
        /// </summary>
        protected long rbwValue;

        /// <summary>
        /// Span-to-RBW divisor used in auto mode.
        /// </summary>
        protected int rbwRatio;

        /// <summary>
        /// Validator with a 1 to 1e6 range that turns a requested bandwidth into an allowed value
        /// and IFBW enum; both manual setting and auto computation go through it.
        /// </summary>
        protected Validation.IFBWNumValidator ifbwValValidator;
        /// <summary>
        /// Owning analysis; the setters call its InformUserOfRBWChange, so it must be set before
        /// any setter runs.
        /// </summary>
        protected SpectrumAnalysis parent;
        #endregion

        public event EventHandler ParamChangeStatusEvent;

        #region Constructor
        public SpectrumAnalysisRBWSetup(ISpectrumAnalysis SA)
        {
            // The cast requires an object derived from SpectrumAnalysis; any other
            // ISpectrumAnalysis implementation throws InvalidCastException here.
            parent = (SpectrumAnalysis)SA;

            ifbwValValidator = new Validation.IFBWNumValidator(new Validation.ValidationSpec<double>(1d, 1e+06));

            // Fields start at auto, 1,000,000 and ratio 100. SetToDefault writes fields directly,
            // so no parent notification or event fires during construction.
            SetToDefault();
        }

       
        /// <summary>
        /// Null when there is no parent, which makes CurrentRBWValue fall back to the stored
        /// RBWValue.
        /// </summary>
        private ISpectrumAnalysisFrequencyControl FreqControl
        {
            get
            {
                if (parent != null)
                {
                    return parent.FrequencyControl;
                }
                return null;
            }
        }
        #endregion

        #region ISerializable 
        /// <summary>
        /// Reads entries by name in any order. An absent entry leaves its field at the CLR default
        /// (false or 0); a value of the wrong type throws on the cast, ending the read with a
        /// logged error and keeping only the fields read before it.
        /// </summary>
        protected SpectrumAnalysisRBWSetup(SerializationInfo info, StreamingContext context)
        {
            try
            {
                SerializationEntry s;
                SerializationInfoEnumerator i = info.GetEnumerator();
                while (i.MoveNext())
                {
                    s = i.Current;
                    if (s.Name == "AutoRBW")
                    {
                        isAutoRBW = (bool)s.Value;
                    }
                    else if (s.Name == "RBWValue")
                    {
                        rbwValue = (long)s.Value;
                    }
                    else if (s.Name == "RBWRatio")
                    {
                        rbwRatio = (int)s.Value;
                    }
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of SpectrumAnalysisRBWSetup", e);
            }
        }

        /// <summary>
        /// Writes the same three names the deserializing constructor looks for; renaming one here
        /// stops stored data from being read back.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("AutoRBW", isAutoRBW, typeof(bool));
                info.AddValue("RBWValue", rbwValue, typeof(long));
                info.AddValue("RBWRatio", rbwRatio, typeof(int));
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of SpectrumAnalysisRBWSetup", e);
            }
        }
        #endregion

        /// <summary>
        /// Copies the three values straight into the fields with no validation, parent notification
        /// or event; null resets to defaults instead.
        /// </summary>
        internal virtual void InitializeFromClone(ISpectrumAnalysisRBWSetup clone)
        {
            try
            {
                if (clone != null)
                {
                    isAutoRBW = clone.IsAutoRBW;
                    rbwValue = clone.RBWValue;
                    rbwRatio = clone.RBWRatio;
                }
                else
                {
                    SetToDefault();
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone of SpectrumAnalysisRBWSetup", e);
            }
        }

        /// <summary>
        /// Writes fields directly, bypassing the setters, so neither the parent nor event
        /// subscribers learn of the reset.
        /// </summary>
        internal void SetToDefault()
        {
            try
            {
                isAutoRBW = true;

                rbwValue = 1000000;

                rbwRatio = 100;
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SetToDefault of SpectrumAnalysisRBWSetup", e);
            }
        }


        public virtual bool IsAutoRBW
        {
            get
            {
                return isAutoRBW;
            }
            // No equality check: assigning the current value still notifies the parent and raises
            // the event.
            set
            {
                isAutoRBW = value;
                parent.InformUserOfRBWChange();
                if (ParamChangeStatusEvent != null)
                {
                    ParamChangeStatusEvent(this, new EventArgs());
                }
            }
        }

        public virtual long RBWValue
        {
            set
            {
                try
                {
                    // Only a changed value is validated and stored in its mapped form, and only
                    // then is the parent informed.
                    if (rbwValue != value)
                    {
                        MTEnum.IFBWEnum IFBWEnum = MTEnum.IFBWEnum.Twenty_Thousand_Hertz;
                        SetIFBW(value, ref rbwValue, ref IFBWEnum);
                        parent.InformUserOfRBWChange();
                    }
                }
                catch (Exception)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught in setting MainToneIFBW");
                }
                finally
                {
                    // Runs in every case, so subscribers are notified even when the value was
                    // unchanged or the update failed and was logged.
                    if (ParamChangeStatusEvent != null)
                    {
                        ParamChangeStatusEvent(this, new EventArgs());
                    }
                }
            }
            get
            {
                return rbwValue;
            }
        }

        public virtual int RBWRatio
        {
            get
            {
                return rbwRatio;
            }
            set
            {
                // Out-of-range ratios are clamped rather than rejected, e.g. 0 becomes 1 and
                // 20,000,000 becomes 10,000,000; the parent is informed and the event raised even
                // when the stored value stays the same.
                if (value < MinRatio)
                {
                    value = MinRatio;
                }
                else if (value > MaxRatio)
                {
                    value = MaxRatio;
                }
                rbwRatio = value;
                parent.InformUserOfRBWChange();
                if (ParamChangeStatusEvent != null)
                {
                    ParamChangeStatusEvent(this, new EventArgs());
                }
            }
        }


        /// <summary>
        /// In auto mode derives the bandwidth from the span: span 10,000,000 with ratio 100 gives
        /// 100,000 before validation, and integer division truncates, so span 150 with ratio 100
        /// gives 1. In manual mode the span is ignored.
        /// </summary>
        internal long GetActualIFBW(long span)
        {
            long IFBWValue = RBWValue;
            if (IsAutoRBW)
            {
                long ifbwRaw = span / rbwRatio;
                IFBWValue = ValidateIFBW(ifbwRaw);
            }

            return IFBWValue;
        }

        /// <summary>
        /// Effective RBW for the parent's current span; IsClassicalAllowed and GenerateFreqList
        /// read this value.
        /// </summary>
        public long CurrentRBWValue
        {
            get
            {
                if (FreqControl != null)
                {
                    return GetActualIFBW((long)FreqControl.SpanFrequency);
                }
                return RBWValue;
            }
        }

        #region
        /// <summary>
        /// Returns the validator's mapped value, or 100,000 when SetIFBW throws: the exception
        /// skips the copy from mappedVal, so the initial value is what comes back.
        /// </summary>
        public long ValidateIFBW(long value)
        {
            long ifbwVal = 100000;
            MTEnum.IFBWEnum IFBWEnum = MTEnum.IFBWEnum.Twenty_Thousand_Hertz;
            try
            {
                long mappedVal = ifbwVal;
                SetIFBW(value, ref mappedVal, ref IFBWEnum);
                ifbwVal = mappedVal;
            }
            catch (Exception)
            {
                //is not rethrown
            }
            return ifbwVal;
        }

        /// <summary>
        /// The finally block writes the validator's outputs to the ref arguments even when Validate
        /// throws, and the exception then continues to the caller. If Validate sets nothing, the
        /// caller receives 1 and the Twenty_Thousand_Hertz enum.
        /// </summary>
        internal void SetIFBW(long value, ref long ifbwVal, ref MTEnum.IFBWEnum ifbwEnum)
        {
            MTEnum.IFBWEnum MAPPEDIFBWEnum = MTEnum.IFBWEnum.Twenty_Thousand_Hertz;
            double MAPPEDIFBWValue = 1d;

            try
            {
                ifbwValValidator.Validate(value, ref MAPPEDIFBWValue, ref MAPPEDIFBWEnum);
            }
            catch (VNAException.VNAArgumentException)
            {
                throw;
            }
            finally
            {
                ifbwVal = (long)MAPPEDIFBWValue;
                ifbwEnum = MAPPEDIFBWEnum;
            }
        }
        #endregion
        
    }
    #endregion

    #region ApplySpectrumAnalysisRBWSetup
    /// <summary>
    /// Apply-side RBW setup: each setter acts only on a real change, mirrors it to the counterpart
    /// analysis's RBW setup, and asks the parent to regenerate its frequency list.
    /// </summary>
    [Serializable]
    internal class ApplySpectrumAnalysisRBWSetup : SpectrumAnalysisRBWSetup
    {
        public ApplySpectrumAnalysisRBWSetup(ISpectrumAnalysis SA) : base(SA) { }

        #region ISerializable 
        //default serialization is good enough
        protected ApplySpectrumAnalysisRBWSetup(SerializationInfo info, StreamingContext context)
            : base(info, context) { }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                base.GetObjectData(info, context);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of ApplySpectrumAnalysisRBWSetup", e);
            }
        }
        #endregion


        #region Private Member Variables
        private bool IsInRecallPresetOrInitialization
        {
            get
            {
                return SystemControl.Instance.IsInRecallPresetOrInitialization;
            }
        }
        /// <summary>
        /// Live channel for the parent's channel number, looked up again on each access.
        /// </summary>
        private IChannel CChannel
        {
            get
            {
                return SystemControl.Instance.ChannelCollection[parent.ChannelNum];
            }
        }
        private bool InSettingChannelSettings
        {
            get
            {
                return parent.InSettingChannelSettings;
            }
        }

        /// <summary>
        /// RBW setup of the parent's counterpart analysis. Setters copy a value here only when it
        /// differs, so the two objects stop updating each other once they agree.
        /// </summary>
        protected ISpectrumAnalysisRBWSetup Counter
        {
            get
            {
                return parent.CounterSA.RBWSetup;
            }
        }
        #endregion

        public override bool IsAutoRBW
        {
            get
            {
                return base.IsAutoRBW;
            }
            set
            {
                // The change check uses the field, so assigning the current value is a no-op here,
                // unlike in the base setter.
                if (!isAutoRBW.Equals(value))
                {
                    base.IsAutoRBW = value;
                    if (!Counter.IsAutoRBW.Equals(value))
                    {
                        Counter.IsAutoRBW = value;
                         
                    }
                    parent.SetUpdateFreqListAction();
                }
            }
        }


        /// <summary>
        /// Stores a new manual RBW straight into the field, skipping the validator, the
        /// counterpart, the channel and the event; only the frequency-list update is flagged.
        /// Nothing happens in auto mode or when the value is unchanged.
        /// </summary>
        internal void ValidateAndUpdateRBWValueChangeIfNeeded(long ifbwVal)
        {
            if (!IsAutoRBW && !rbwValue.Equals(ifbwVal))
            {
                rbwValue = ifbwVal;
                parent.SetUpdateFreqListAction();
            }
            
        }

        public override long RBWValue
        {
            get
            {
                return rbwValue;
            }
            set
            {
                // Order matters: the base setter validates, stores the mapped value and raises the
                // event; then the counterpart and the channel's IFBWVal are updated, and finally
                // the list update is flagged.
                if (!rbwValue.Equals(value))
                {
                    base.RBWValue = value;
                    if (!Counter.RBWValue.Equals(value))
                    {
                        Counter.RBWValue = value;
                    }
                    if (CChannel != null)
                    {
                        // Compared as a double because IFBWVal is a double.
                        if (!CChannel.CurrentApplication.IFBWVal.Equals((double)value))
                        {
                            CChannel.CurrentApplication.IFBWVal = (double)value;
                        }
                    }
                    parent.SetUpdateFreqListAction();
                }
            }
        }

        public override int RBWRatio
        {
            get
            {
                return base.RBWRatio;
            }
            set
            {
                // The change check compares the unclamped value, e.g. assigning 0 while the ratio
                // is 1 still runs the base setter, which clamps it back to 1, and still flags a
                // list update.
                if (!rbwRatio.Equals(value))
                {
                    base.RBWRatio = value;
                    if (!Counter.RBWRatio.Equals(value))
                    {
                        Counter.RBWRatio = value;
                    }
                    parent.SetUpdateFreqListAction();
                }
            }
        }

    }
    #endregion

    #region ClassicalModeInfo
    /// <summary>
    /// Holds the classical-mode sweeps built by GenerateFreqList and the total count of expanded
    /// points.
    /// </summary>
    internal class ClassicalModeInfo : IClassicalModeInfo
    {
        private int totalFreqPoints;
        public int TotalFreqPointsForClassical
        {
            get {return totalFreqPoints;}
            set {totalFreqPoints = value;}
        }

        /// <summary>
        /// Frequency list of the first sweep; it throws ArgumentOutOfRangeException while no sweep
        /// has been added, e.g. straight after CreateFreqListAndSubsweeps.
        /// </summary>
        public List<double> FreqList { get { return sweepInfoList[0].FreqList; } }
        /// <summary>
        /// Despite its name, it only clears: each existing sweep is cleared before the list is
        /// emptied, and the caller adds the new sweeps.
        /// </summary>
        public void CreateFreqListAndSubsweeps()
        {
            if (sweepInfoList == null)
            {
                sweepInfoList = new List<ISPASweepInfo>();
            }
            else
            {
                foreach (ISPASweepInfo subsweep in sweepInfoList)
                {
                    subsweep.Clear();
                }
                sweepInfoList.Clear();
            }
        }
        /// <summary>
        /// Returns the live list, so callers that add to it change this object's state.
        /// </summary>
        public List<ISPASweepInfo> SubSweeps { get { return sweepInfoList; } }
        private List<ISPASweepInfo> sweepInfoList = new List<ISPASweepInfo>();
    }
    #endregion

    #region ApplySpectrumAnalysis
    /// <summary>
    /// Apply-side analysis. Overridden getters read the live channel or module control unless the
    /// system is recalling, presetting or initializing, or channel settings are being applied, and
    /// fall back to the cached base value otherwise. Setters update the cache, mirror to counterSA
    /// and push to the channel.
    /// </summary>
    [Serializable]
    internal class ApplySpectrumAnalysis : SpectrumAnalysis
    {
        public ApplySpectrumAnalysis(MTEnum.CreationType type, MTEnum.ChannelEnum chanNum, bool is4Port)
            :
            base(type, chanNum, is4Port)
        {
        }

        #region ISerializable 
        //default serialization is good enough
        protected ApplySpectrumAnalysis(SerializationInfo info, StreamingContext context)
            :
            base(info, context)
        {
            //done
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                base.GetObjectData(info, context);
            }
            catch (Exception )
            {
                //is not rethrown
            }
        }
        #endregion

        /// <summary>
        /// The finally block tells the UI to refresh channel info after every call, whether the
        /// copy succeeded, the object reset to defaults, or the call failed.
        /// </summary>
        internal override void InitializeFromClone(ISpectrumAnalysis clone)
        {
            try
            {
                if (clone != null)
                {
                    base.InitializeFromClone(clone);
                }
                else
                {
                    SetToDefault();
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of DefineSpectrumAnalysis.", e);
            }
            finally
            {
                InformUIToUpdateChannelInfo();
            }
        }

        /// <summary>
        /// Same create-or-reset sequence as the define side, but new helpers are the Apply
        /// variants, which forward their changes. The cast to SpectrumAnalysisRBWSetup also fits
        /// ApplySpectrumAnalysisRBWSetup, which derives from it.
        /// </summary>
        internal override void SetToDefault()
        {
            try
            {
                base.SetToDefault();

                if (SARBWSetup == null)
                {
                    SARBWSetup = new ApplySpectrumAnalysisRBWSetup(this);
                }
                else
                {
                    ((SpectrumAnalysisRBWSetup)SARBWSetup).SetToDefault();
                }
                if (frequencyControl == null)
                {
                    frequencyControl = new ApplySpectrumAnalysisFrequencyControl(this);
                }
                else
                {
                    ((SpectrumAnalysisFrequencyControl)frequencyControl).SetToDefault();
                }

                if (SAInternalSrcColl == null)
                {
                    SAInternalSrcColl = new ApplySpectrumAnalysisInternalSrcCollection(2, this);
                }
                else
                {
                    ((SpectrumAnalysisInternalSrcCollection)SAInternalSrcColl).SetToDefault();
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SetToDefault of SpectrumAnalysis", e);
            }
        }


        #region Modular Bubthinad

        #region Private Member Variables
        private bool IsInRecallPresetOrInitialization
        {
            get
            {
                return SystemControl.Instance.IsInRecallPresetOrInitialization;
            }
        }

        public override bool IsModularBBOn
        {
            get
            {
                // Live reads take the enable bit from the first module control entry; otherwise
                // the cached value is returned.
                if (!IsInRecallPresetOrInitialization && CChannel != null && MSControl != null && !InSettingChannelSettings)
                {
                    return MSControl[0].ModularBBExtModuleCtrl.ExtModularCtrlBitEn;
                }
                return base.IsModularBBOn;
            }
            set
            {
                // While MSControl is null nothing changes, not even the cached value.
                if (base.IsModularBBOn != value && MSControl != null)
                {
                    base.IsModularBBOn = value;
                    if (MSControl[0].ModularBBExtModuleCtrl.ExtModularCtrlBitEn != value)
                    {
                        MSControl[0].ModularBBExtModuleCtrl.ExtModularCtrlBitEn = value;
                    }
                }
            }
        }

    
        public override MTEnum.ModularBand ModularBandType
        {
            get
            {
                // With modular BB on, the band comes from the module control type, and any
                // unmatched type is reported as None; with it off, or while live reads are not
                // allowed, the cached band is returned.
                if (!IsInRecallPresetOrInitialization  && CChannel != null && MSControl != null && !InSettingChannelSettings)
                {
                    if (IsModularBBOn)
                    {
                        MTEnum.ModularBand modularBand = MTEnum.ModularBand.None;
                        switch (MSControl.ExtModuleCtrlType)
                        {
                            case MTEnum.ExtModuleCtrlType.BE_banda:
                                modularBand = MTEnum.ModularBand.BE_banda;
                                break;
                            case MTEnum.ExtModuleCtrlType.CE_bandc:
                                modularBand = MTEnum.ModularBand.CE_bandc;
                                break;
                            case MTEnum.ExtModuleCtrlType.BW_bandb:
                                modularBand = MTEnum.ModularBand.BW_bandb;
                                break;
                            case MTEnum.ExtModuleCtrlType.CW_bandd:
                                modularBand = MTEnum.ModularBand.CW_bandd;
                                break;
                            case MTEnum.ExtModuleCtrlType.Bande:
                                modularBand = MTEnum.ModularBand.Bande;
                                break;
                            case MTEnum.ExtModuleCtrlType.Bandf:
                                modularBand = MTEnum.ModularBand.Bandf;
                                break;
                            default:
                                modularBand = MTEnum.ModularBand.None;
                                break;
                        }
                        return modularBand;
                    }
                    else
                    {
                        return base.ModularBandType;

                    }
                }
                return base.ModularBandType;
            }
            set
            {
                if (base.ModularBandType != value && MSControl != null)
                {
                    base.ModularBandType = value;
                    if (counterSA.ModularBandType != value)
                    {
                        counterSA.ModularBandType = value;
                    }

                    // A module control type is derived from the band only while modular BB is on;
                    // otherwise None is written. DefineBands and MSControl are both updated so
                    // they stay equal.
                    MTEnum.ExtModuleCtrlType modulenCntrType = MTEnum.ExtModuleCtrlType.None;
                    if (IsModularBBOn)
                    {
                        modulenCntrType = HelperFunctions.GetAppropriateExtModuleCntrlType(value);                
                    }

                    if (MSControl.ExtModuleCtrlType != modulenCntrType)
                    {
                        MSControl.DefineBands.ExtModuleCtrlType = modulenCntrType;
                        MSControl.ExtModuleCtrlType = modulenCntrType;
                    }
                
                }
            }
        }

        public override MTEnum.SourceLeveling ModBBSourceLevelingType
        {
            get
            {
                // Live reads take the leveling type from the first module control entry; otherwise
                // the modularBandSrcLeveling field is returned.
                if (!IsInRecallPresetOrInitialization && CChannel != null && MSControl != null && !InSettingChannelSettings)
                {

                    return MSControl[0].ModularBBExtModuleCtrl.SourceLevelingType;
                }
                return modularBandSrcLeveling;
            }
            set
            {
                if (MSControl != null && modularBandSrcLeveling != value)
                {
                    base.ModBBSourceLevelingType = value;

                    if (counterSA.ModBBSourceLevelingType != value)
                    {
                        counterSA.ModBBSourceLevelingType = value;
                    }
                    //only set it on the first channel.
                    if (CChannel != null)
                    {
                        if (MSControl[0].ModularBBExtModuleCtrl.SourceLevelingType != value)
                        {
                            MSControl[0].ModularBBExtModuleCtrl.SourceLevelingType = value;
                        }
                    }
                        
                }
            }
        }
        #endregion

        #endregion

        #region SpectrumAnalysis overrides
        #region Sweep Mode
        public override MTEnum.SAMode SweepMode
        {
            get
            {
                return base.SweepMode;
            }
            set
            {
                // Only a change mirrors to counterSA, flags the sweep-mode change action and
                // refreshes the channel info in the UI.
                if (sweepMode != value)
                {
                    base.SweepMode = value;
                    if (counterSA.SweepMode != value)
                    {
                        counterSA.SweepMode = value;
                    }
                    SetChangingSweepModeAction();
                    InformUIToUpdateChannelInfo();

                }
            }
        }
        public override MTEnum.SADetectionMode ClassicalDetectionMode
        {
            get
            {
                return base.ClassicalDetectionMode;
            }
            set
            {
                // A detection-mode change only needs a sweep restart, not a channel info refresh.
                if (detectionMode != value)
                {
                    base.ClassicalDetectionMode = value;
                    if (counterSA.ClassicalDetectionMode != value)
                    {
                        counterSA.ClassicalDetectionMode = value;
                    }

                    SetRestartSweepAction();
                }
            }
        }


        #endregion

        #region SPA
        #region Spur Reduction
        public override bool IsSpurReductionOn
        {
            get
            {
                // The live value is the channel's internal-source spur check flag; the setter
                // keeps the cache, counterSA and that flag equal.
                if (!IsInRecallPresetOrInitialization && CChannel != null && !InSettingChannelSettings)
                {
                    return CChannel.InternalSrcControl.SpurCheckEnabled;
                }
                return base.IsSpurReductionOn;
            }
            set
            {
                if (spurReduction != value)
                {
                    base.IsSpurReductionOn = value;
                    if (counterSA.IsSpurReductionOn != value)
                    {
                        counterSA.IsSpurReductionOn = value;
                    }
                    if (CChannel != null)
                    {
                        if (CChannel.InternalSrcControl.SpurCheckEnabled != value)
                        {
                            CChannel.InternalSrcControl.SpurCheckEnabled = value;
                        }
                    }
                }
            }
        }
        #endregion

        #region Automatic IF Gain
        public override bool IsAutomaticIFGainOn
        {
            get
            {
                // Same pattern as spur reduction, backed by the current application's auto gain
                // ranging flag.
                if (!IsInRecallPresetOrInitialization && CChannel != null && !InSettingChannelSettings)
                {
                    return CChannel.CurrentApplication.GainRanging.AutoGainRangingEnabled;
                }
                return base.IsAutomaticIFGainOn;
            }
            set
            {
                if (automaticIFGain != value)
                {
                    base.IsAutomaticIFGainOn = value;
                    if (counterSA.IsAutomaticIFGainOn != value)
                    {
                        counterSA.IsAutomaticIFGainOn = value;
                    }
                    if (CChannel != null)
                    {
                        if (CChannel.CurrentApplication.GainRanging.AutoGainRangingEnabled != value)
                        {
                            CChannel.CurrentApplication.GainRanging.AutoGainRangingEnabled = value;
                        }
                    }
                }
            }
        }
        #endregion

        #endregion

        #endregion

        #region FreqGeneration

        #region WriteData
        readonly bool Write_DEBUG = false;
        internal void WriteFreqList(string param, List<double> freq)
        {
            try
            {

                string file = param;
                if (Write_DEBUG)
                {
                    string str_filePath = @"C:\";
                    if (!Directory.Exists(str_filePath + "DJData"))
                    { Directory.CreateDirectory(str_filePath + "DJData"); }
                    str_filePath = str_filePath + @"\DJData\";


                    StreamWriter fileToWrite = new StreamWriter(str_filePath + file + ".txt");
                    int count = freq.Count;
                    for (int i = 0; i < count; ++i)
                    {
                        fileToWrite.WriteLine("{0}\t{1}",i,freq[i]);
                    }
                    fileToWrite.Close();
                }
            }
            catch (Exception)
            {
                //do not present any popups here
                throw;
            }

        }

        internal void WriteSubSweepInfo(string param, List<ISPASubSweepInfo> sweepInfo)
        {
            try
            {

                string file = param;
                if (Write_DEBUG)
                {
                    string str_filePath = @"C:\";
                    if (!Directory.Exists(str_filePath + "DJData"))
                    { Directory.CreateDirectory(str_filePath + "DJData"); }
                    str_filePath = str_filePath + @"\DJData\";


                    StreamWriter fileToWrite = new StreamWriter(str_filePath + file + ".txt");
                    int count = sweepInfo.Count;
                    fileToWrite.WriteLine("Total SubSweeps:   {0}  ", sweepInfo.Count);
                    fileToWrite.WriteLine("SubSweepNum \t\t    Start \t\t   Stop");
                    fileToWrite.WriteLine("--------------------------------------------------------------");
                    for (int i = 0; i < count; ++i)
                    {
                        fileToWrite.WriteLine("{0}\t{1}\t{2}", sweepInfo[i].SubSweepNum, sweepInfo[i].StartIndex, sweepInfo[i].StopIndex);
                    }
                    fileToWrite.Close();
                }
            }
            catch (Exception)
            {
                throw;
            }

        }
        #endregion
        /// <summary>
        /// Predicts whether classical expansion fits one sweep: when the step exceeds the RBW, each
        /// point needs round(step / RBW) subpoints. With step 1,000,000 and RBW 100,000 that is 10,
        /// so 200 points need 2,000 and are refused when the limit is 2,000 or less. Steps not
        /// above the RBW are always allowed.
        /// </summary>
        public bool IsClassicalAllowed(double stepSize, int numPts)
        {
            bool classicalAllowed = true;

            double rbw = RBWSetup.CurrentRBWValue;

            if (stepSize > rbw)
            {

                int imbAdder = (int)Math.Round(stepSize / rbw);
                int maxNumPtsAvailable = SystemControl.Instance.Configuration.MaxNumPointAvailable;
                if (IsImageRejectionOn)
                {
                    // With image rejection the limit is halved by integer division, e.g. 10,001
                    // becomes 5,000.
                    maxNumPtsAvailable = (int)Math.Round((decimal)(maxNumPtsAvailable / 2));
                }
                if ((numPts * imbAdder) >= maxNumPtsAvailable)
                {
                    classicalAllowed = false;
                }
            }

            return classicalAllowed;
        }

        #region MaxPoints
        /// <summary>
        /// Per-sweep limit used when the classical list is split; GenerateFreqList overwrites it
        /// only when splitting is needed, so otherwise it keeps its previous value.
        /// </summary>
        private int maxPointsPerChunk = (int)RootFactory.SPAMaxPointsPerSweep;
        public int MaxPointsPerChunk
        {
            get { return maxPointsPerChunk; }
            set { maxPointsPerChunk = value; }
        }
        /// <summary>
        /// Limit for each sweep when the list is split. With image rejection it takes two thirds of
        /// the per-sweep maximum and is then capped so twice the value fits the configured total:
        /// 30,000 becomes 20,000, and with a total of 32,000 it is cut to 16,000.
        /// </summary>
        public int GetMaxPointsAllowedPerSweepWithMultipleSweeps()
        {
            //also factor in the SPA points.
            int maxPoints = (int)RootFactory.SPAMaxPointsPerSweep;

            if (IsImageRejectionOn)
            {
                maxPoints = (int)Math.Round((double)(maxPoints * (2.0 / 3.0)));
                if ((maxPoints * 2) > SystemControl.Instance.Configuration.MaxNumPointAvailable)
                {
                    maxPoints = SystemControl.Instance.Configuration.MaxNumPointAvailable / 2;
                }
            }
            return maxPoints;
        }

        /// <summary>
        /// Single-sweep limit: the configured point total, halved by integer division when image
        /// rejection is on.
        /// </summary>
        public int GetMaxPointsAllowedPerSweep()
        {
            int maxPoints = SystemControl.Instance.Configuration.MaxNumPointAvailable;

            if (IsImageRejectionOn)
            {
                maxPoints = (int)Math.Round((decimal)(maxPoints / 2));
            }
            return maxPoints;
        }
        #endregion

        #region GenerateFreqList
        //New Classical with Subclassical implementation
        

        //Higher part is in this function.  Lower is in the base
        public override void GenerateFreqList(List<double> dataFreq, double stepSize)
        {
            // Clears the previous sweeps and seeds the first one, which both branches below write
            // into; with zero span the result is that single empty sweep.
            classicalModeInfo.CreateFreqListAndSubsweeps();
            ClassicalModeSubSweeps.Add(new SPASweepInfo());
        
            if (FrequencyControl.IsZeroSpanOn)
            {

                return;
            }
            double rbw = RBWSetup.CurrentRBWValue;

            // Expansion happens only in classical mode with a step wider than the RBW; each data
            // point then becomes imbAdder subpoints one RBW apart. Step 1,000,000 and RBW 100,000
            // give imbAdder 10, covering 500,000 either side of the point.
            if (stepSize > rbw && sweepMode == MTEnum.SAMode.Classical)
            {
                int subSweepCounter = 0;
                int imbAdder = (int)Math.Round(stepSize / rbw);
                // The last entry of dataFreq is not expanded; each list built here gets -1.0
                // appended as its end marker instead.
                int numOfFreqPts = dataFreq.Count - 1; 

                double localRBW = rbw;
                int totalFreqCounter = 0;
                int freqListCounter = 0;

                // When the whole expansion fits this limit, the split check below never fires,
                // because the running count before the last point plus imbAdder is at most the
                // total.
                int maxNumPtsAvailable = GetMaxPointsAllowedPerSweep();
                // One point may not need more subpoints than a sweep can hold, so the count is
                // capped and a warning shown.
                if (imbAdder > maxNumPtsAvailable)
                {
                    imbAdder = maxNumPtsAvailable;
                    SystemControl.Instance.InformClientOfDisplayMessageIgnoringSuppress("Subpoints exceeded maximum allowed.", MTEnum.DisplayInfoType.Warning);
                }


                //if chunking required
                int totalNumOfPtsRequired = imbAdder * numOfFreqPts;
                // When the expansion exceeds one sweep, the chunk limit switches to the
                // multi-sweep value, raised to imbAdder if needed so each chunk holds at least one
                // expanded point.
                if (totalNumOfPtsRequired > maxNumPtsAvailable)
                {
                    maxNumPtsAvailable = GetMaxPointsAllowedPerSweepWithMultipleSweeps();
                    if (maxNumPtsAvailable < imbAdder)
                    {
                        //This means it cannot fit even 1 data point.
                        maxNumPtsAvailable = imbAdder;
                    }
                    MaxPointsPerChunk = maxNumPtsAvailable;
                }

                //Expand the main point
                for (int i = 0; i < numOfFreqPts; ++i)
                {
                    //simulate subsweep list with freqLists
                    ISPASubSweepInfo subSweepInfo = new SPASubSweepInfo();
                    int imbTimes = imbAdder;
                    double currFreq = dataFreq[i];
                    // imbTimes / 2 is integer division, so an odd count loses its middle: imbAdder
                    // 3 with RBW 300,000 gives a half span of 300,000, not 450,000.
                    double halfSpanTheoretical = (localRBW * (imbTimes / 2));
                    double startHalfTheore = currFreq + halfSpanTheoretical;
                    double startHalfNeeded = currFreq - halfSpanTheoretical;
                    double minFreqAllowed = WorkingChan.MinFreqAllow;
                    double maxFreqAllowed = WorkingChan.MaxFreqAllow;

                        //this part checks to see if the subSweep sizing need to be broken
                    if (freqListCounter + imbAdder > maxNumPtsAvailable && i > 0)
                        {
                            // Reached when the next point would overflow the current sweep, never
                            // before the first point. With a limit of 1,000 and imbAdder 300,
                            // points 0 to 2 fill 900 and point 3 would reach 1,200, so this list
                            // is ended with -1.0, its count added to the total and a fresh sweep
                            // started.
                            totalFreqCounter += freqListCounter;
                            ClassicalModeSubSweeps[subSweepCounter].FreqList.Add(-1.0);
WriteFreqList("ClassicalFreqList_"+subSweepCounter.ToString(), ClassicalModeSubSweeps[subSweepCounter].FreqList);
WriteSubSweepInfo("ClassicalSubSweepInfo_" + subSweepCounter.ToString(), ClassicalModeSubSweeps[subSweepCounter].SubSweepLists);

                            subSweepCounter++; //second subSweep onward
                            freqListCounter = 0;
                            ClassicalModeSubSweeps.Add(new SPASweepInfo());
                        }

                        // Fetched after the split check so the point lands in a newly added sweep.
                        ISPASweepInfo currentSweepInfo = ClassicalModeSubSweeps[subSweepCounter];
                        List<double> sweepFreqList = currentSweepInfo.FreqList;

                    // Lower edge: the lower part starts at the channel minimum and uses (point -
                    // minimum) / RBW / 2 subpoints, truncated, while the upper part keeps imbAdder
                    // / 2; the recorded index range covers both counts.
                    if (startHalfNeeded < minFreqAllowed)
                    {
                        startHalfNeeded = minFreqAllowed;
                        imbTimes = (int)((currFreq - startHalfNeeded) / (localRBW) / 2d);
                        CalculatePositionalList(imbTimes, imbTimes, startHalfNeeded, currFreq, localRBW, sweepFreqList);
                        CalculatePositionalList(imbAdder / 2, imbAdder / 2, currFreq, startHalfTheore, localRBW, sweepFreqList);

                        subSweepInfo.SetIndex((freqListCounter), (freqListCounter + (imbTimes + (imbAdder / 2) - 1)), i);
                        // The counter advances by the actual count, which can be smaller than
                        // imbAdder, while the split check still reserves a full imbAdder.
                        freqListCounter = freqListCounter + imbTimes + (imbAdder / 2);

                    }
                    else if (startHalfTheore > maxFreqAllowed)
                    {
                        // Upper edge: the upper part ends at the channel maximum and uses 2 *
                        // (maximum - point) / RBW subpoints, truncated; the lower part keeps
                        // imbAdder / 2.
                        startHalfTheore = maxFreqAllowed;
                        imbTimes = (int)(2d * ((startHalfTheore - currFreq) / (localRBW)));
                        CalculatePositionalList(imbAdder / 2, imbAdder / 2, startHalfNeeded, currFreq, localRBW, sweepFreqList);
                        CalculatePositionalList(imbTimes, imbTimes, currFreq, startHalfTheore, localRBW, sweepFreqList);

                        subSweepInfo.SetIndex((freqListCounter), (freqListCounter + ((imbAdder / 2) + imbTimes - 1)), i);
                        freqListCounter = freqListCounter + imbTimes + (imbAdder / 2);
                    }
                    else
                    {
                        // Interior point: the full span from point minus half span to point plus
                        // half span, recorded as imbAdder consecutive indices.
                        CalculatePositionalList(imbTimes, imbTimes, startHalfNeeded, startHalfTheore, localRBW, sweepFreqList);

                        subSweepInfo.SetIndex((freqListCounter), (freqListCounter + (imbAdder - 1)), i);
                        freqListCounter = freqListCounter + imbAdder;
                    }

                    // Each sub-sweep record maps data point i to its index range within the
                    // current sweep's list.
                    ClassicalModeSubSweeps[subSweepCounter].SubSweepLists.Add(subSweepInfo);
                }

                // Adds the last sweep's count to those of the sweeps already closed.
                totalFreqCounter = totalFreqCounter + freqListCounter;
                classicalModeInfo.TotalFreqPointsForClassical = totalFreqCounter;
                ClassicalModeSubSweeps[subSweepCounter].FreqList.Add(-1.0);
WriteFreqList("ClassicalFreqList_" + subSweepCounter.ToString(), ClassicalModeSubSweeps[subSweepCounter].FreqList);
WriteSubSweepInfo("ClassicalSubSweepInfo_" + subSweepCounter.ToString(), ClassicalModeSubSweeps[subSweepCounter].SubSweepLists);

                // Set only after all sweeps are built; the other branch clears it.
                IsUsingClassicalDecimation = true;
            }
            else
            {
                    IsUsingClassicalDecimation = false;
                    // Without expansion there is one sub-sweep mapping index 0 to dataFreq.Count -
                    // 1. The list copies every entry but the last and then adds the -1.0 end
                    // marker, so 5 entries give 4 frequencies plus the marker and a total of 4.
                    ISPASubSweepInfo subSweepInfo = new SPASubSweepInfo();
                    int numOfFreqPts = dataFreq.Count - 1;
                    //Set the Subsweep
                    subSweepInfo.SetIndex(0, dataFreq.Count - 1, 0);
                    ISPASweepInfo currentSweepInfo = ClassicalModeSubSweeps[0];
                    currentSweepInfo.SubSweepLists.Add(subSweepInfo);
                    List<double> sweepFreqList = currentSweepInfo.FreqList;

                    //create positional fixed freq list;
                    for (int i = 0; i < numOfFreqPts; ++i)
                    {
                        sweepFreqList.Add(dataFreq[i]);
                    }
                    sweepFreqList.Add(-1.0);
                    classicalModeInfo.TotalFreqPointsForClassical = numOfFreqPts;
            }
        }
        #endregion

        #endregion
    }
    #endregion
}
