/*
 * Holds every component of one channel application, so processing objects reach sweeps,
 * calibration, post-processing and frequency lists through a single object. The internal interface
 * widens the public access point with setters and internal-only parts. ChannelAccessPoint stores
 * them as plain auto-properties that stay null until the object factory fills them. The exceptions
 * are three frequency lists created empty and the ax-over-one collection, which is built on first
 * read. Derived values, such as the receiver frequency list, the point count and per-source
 * frequencies, are computed on each call from the components present then. Commits and display
 * messages are handed to the concrete SystemControl.
 */
using System;
using System.Collections.Generic;
using CenterSpace.NMath.Core;
using Rendalor.Calibration;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Sweep;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTier.Impl.PostProcessing;
using AC_MiddleTier.Impl.PostProcessing.Calibration;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The components of one channel application as the middle tier sees them: the public access
    /// point (IChannelAccessPoint) with setters, so that the object factory can wire each
    /// component in, plus the internal components and services the processing objects reach.
    /// </summary>
    internal interface IIApplicationAccessPoint : IChannelAccessPoint
    {
        /// <summary>
        /// Each new member hides the same-named member of IChannelAccessPoint and adds a setter, so
        /// the factory can wire components in while public callers see only getters.
        /// </summary>
        new IFrequencySweep FrequencySweep { get; set; }
        new ICwMode CwMode { get; set; }
        new ILinearFrequencySweep LinearFrequencySweep { get; set; }
        new ILinearPowerSweep LinearPowerSweep { get; set; }
        new ILinearSegmentedSweep LinearSegmentedSweep { get; set; }
        new ILogFrequencySweep LogFrequencySweep { get; set; }
        new IPostProcessingParam PostProcessingParam { get; set; }
        new List<double> FrequencyList { get; set; }
        new List<double> RcvrFrequencyList { get; set; }
        new List<int> FrequencyIndexes { get; set; }
        new ISparamDataCollection SparamData { get; set; }
        new IRecipOrthoCollection RecipOrthoData { get; set; }
        new ITraceCollection TraceCollection { get; set; }
        new IRFCalibrator TrCalibrator { get; set; }
        new IImpedanceTransformation ImpedanceTransformation { get; set; }
        new MTEnum.ChannelEnum ChanNum { get; set; }
        new IRFCalCoefficientCollection RFCalCoefficientsTable { get; set; }
        new IRFCalCoefficientCollection FactoryRFCalCoefficientsTable { get; set; }
        new IMultipleSourceControl MultipleSourceControl { get; set; }
        new INByN NByNApp { get; set; }
        new ITestSetControl TestSetControl { get; set; }
        new AC_MiddleTierPublic.IAveraging AveragingControl { get; set; }
        new IGainRanging GainRanging { get; set; }
        new ISnPSetups SnPSetups { get; set; }
        new IExtAnalogOut ExtAnalogOut { get; set; }
        new IReferencePlane ReferencePlane { get; set; }
        new IEmbeddingDeembedding EmbeddingDeembedding { get; set; }
        new MTEnum.SweepTypeEnum ActiveSweepType { get; set; }

        /// <summary>
        /// Read-only here, as the system control is fixed when the access point is built.
        /// </summary>
        ISystemControl SysControl { get; }
        ChannelData ChannelData { get; set; }
        IICommonAppConfig ApplicationConfiguration { get; set; }
        IIMDView IMDViewSetup { get; set; }
        IIMDView DefineIMDViewSetup { get; set; }
        ITrueModeStimulus TrueModeStimulus { get; set; }
        INoiseFigureCollection NoiseFigureCollection { get; set; }
        IDigitizerProcessingSetup ActiveDigitzerSetup { get; set; }
        IMixerConfig ApplyMixerSetup { get; set; }
        IPulse PulseSetup { get; set; }
        IPulse DefinePulseSetup { get; set; }
        IAdvancedFastCWSetup AdvancedFastCWSetup { get; set; }
        IAdvancedFastCWSetup DefineAdvancedFastCWSetup { get; set; }
        IModularSetup ModularSetup { get; set; }
        ISpectrumAnalysis SpectrumAnalysisSetup { get; set; }
        INormalizationCALModule NormalizationCALModule { get; set; }
        IChanMarker ChanMarkerControl { get; set; }
        IChannelLimitController ChannelLimitController { get; set; }
        IChannelRippleLimitController ChannelRippleLimitController { get; set; }
        IICommonRFCalParamAccess TRCommonRFCalAccess { get; set; }
        IRcvrCalModule RcvrCalModule { get; set; }
        BaseCal BaseCalModule { get; set; }
        IPowerSweepPortPowerCollection PowerSweepPortPowerCollection { get; set; }
        IPulseChannelSchedular PulseChannelSchedular { get; set; }
        TMSModePostProcessing TmsModePostProcessing { get; set; }
        MTEnum.TMSState TMSMode { get; set; }
        IRFCalCoefficientCollection RFCalNonInterpolativeCoefficientsTable { get; set; }
        /// <summary>
        /// Start and stop indexes are held as plain uint values; the access point stores them
        /// without checking their order or range.
        /// </summary>
        uint InterpolationStartIndex { get; set; }
        uint InterpolationStopIndex { get; set; }
        bool IsCwDigitizerApp { get; set; }
        List<double> MixerRFFreqList { get; set; }
        List<double> MixerIFFreqList { get; set; }
        List<double> MixerLOFreqList { get; set; }
        List<double> PhaseList { get; set; }
        List<double> MobiusFrequencyListP2 { get; set; }
        List<double> ActualFreqListDisplay { get; set; }
        List<double> ActiveFrequencyList { get; set; }
        List<double> RcvrFreqList { get; set; }
        /// <summary>
        /// Chosen on each read between the receiver and source frequency lists, so it needs no
        /// setter.
        /// </summary>
        List<double> GetAppropriateRcvrFrequencyList { get; }
        IDictionary<MTEnum.SparamSXPWithSwitchedTermsEnum, List<IRatioData>> MFGCSweepBuffer { get; set; }
        IDictionary<MTEnum.TMSTerms, List<IRatioData>> MFGCSweepBufferWithTMS { get; set; }

        /// <summary>
        /// Both commit overloads go to the system control; the parameterless one uses this access
        /// point's channel.
        /// </summary>
        void ForceCommit();
        void ForceCommit(MTEnum.ChannelEnum chanNum);
        void InformClientOfDisplayMessage(string msg, MTEnum.DisplayInfoType type);
        void InformClientOfDisplayMessage(MTEnum.ChannelEnum chan, string msg, MTEnum.DisplayInfoType type);
        int GetAppropriateNumPointsUsed();        IPCChannelSchedular PCChannelSchedular { get; set; }
        List<double> MobiusFrequencyListP3 { get; set; }
        List<double> MobiusFrequencyListP4 { get; set; }
    }

    /// <summary>
    /// The access point of one channel application. The object factory creates one per channel
    /// (and a local one for a segmented sweep) and sets its components; commits and display
    /// messages go to the system control for this channel.
    /// </summary>
    [Serializable]
    internal class ChannelAccessPoint : IIApplicationAccessPoint
    {
        /// <summary>
        /// Set once in the constructor; the casts in ForceCommit and InformClientOfDisplayMessage
        /// require it to be a SystemControl.
        /// </summary>
        private readonly ISystemControl sysControl;
        private readonly MTEnum.ApplicationEnum appName;
        /// <summary>
        /// Handed out through ChannelSynObject so callers can lock on one shared object per
        /// channel; this class never locks on it itself.
        /// </summary>
        private readonly object channelSynObject = new object();
        /// <summary>
        /// Only SignalCurrentSettingInvalid sets this; nothing in this class clears it, so once
        /// signalled IsCurrentSettingsNotValid stays true for this object.
        /// </summary>
        private bool currentSettingsNotValid;

        /// <summary>
        /// Components are not passed in; the factory sets them afterwards, and members that read
        /// one still null when called throw a NullReferenceException.
        /// </summary>
        public ChannelAccessPoint(MTEnum.ChannelEnum chanNum, MTEnum.ApplicationEnum appName, ISystemControl sysCtrl)
        {
            this.ChanNum = chanNum;
            this.appName = appName;
            this.sysControl = sysCtrl;
        }

        public MTEnum.ApplicationEnum AppName
        {
            get { return this.appName; }
        }

        public ISystemControl SysControl
        {
            get { return this.sysControl; }
        }

        public object ChannelSynObject
        {
            get { return this.channelSynObject; }
        }

        public void SignalCurrentSettingInvalid()
        {
            this.currentSettingsNotValid = true;
        }

        public bool IsCurrentSettingsNotValid()
        {
            return this.currentSettingsNotValid;
        }

        /// <summary>
        /// Auto-properties with no checks: any component may be replaced or set to null at any
        /// time, and readers see the change at once.
        /// </summary>
        public IFrequencySweep FrequencySweep { get; set; }
        public ICwMode CwMode { get; set; }
        public ILinearFrequencySweep LinearFrequencySweep { get; set; }
        public ILinearPowerSweep LinearPowerSweep { get; set; }
        public ILinearSegmentedSweep LinearSegmentedSweep { get; set; }
        public ILogFrequencySweep LogFrequencySweep { get; set; }
        public IPostProcessingParam PostProcessingParam { get; set; }
        /// <summary>
        /// These three lists start empty rather than null, so readers such as
        /// GetAppropriateRcvrFrequencyList can test Count; the other lists start null until set.
        /// </summary>
        public List<double> FrequencyList { get; set; } = new List<double>();
        public List<double> RcvrFrequencyList { get; set; } = new List<double>();
        public List<int> FrequencyIndexes { get; set; } = new List<int>();
        public ISparamDataCollection SparamData { get; set; }
        public IRecipOrthoCollection RecipOrthoData { get; set; }
        public ITraceCollection TraceCollection { get; set; }
        public IRFCalibrator TrCalibrator { get; set; }
        public IImpedanceTransformation ImpedanceTransformation { get; set; }
        public MTEnum.ChannelEnum ChanNum { get; set; }
        public IRFCalCoefficientCollection RFCalCoefficientsTable { get; set; }
        public IRFCalCoefficientCollection FactoryRFCalCoefficientsTable { get; set; }
        public NaturalCubicSpline[,] FC_SMag { get; set; }
        public NaturalCubicSpline[,] FC_SPhase { get; set; }
        public IMultipleSourceControl MultipleSourceControl { get; set; }
        public INByN NByNApp { get; set; }
        public ITestSetControl TestSetControl { get; set; }
        public AC_MiddleTierPublic.IAveraging AveragingControl { get; set; }
        public IGainRanging GainRanging { get; set; }
        public IExtAnalogOut ExtAnalogOut { get; set; }
        public IReferencePlane ReferencePlane { get; set; }
        public IEmbeddingDeembedding EmbeddingDeembedding { get; set; }
        public MTEnum.SweepTypeEnum ActiveSweepType { get; set; }

        public ChannelData ChannelData { get; set; }
        public IICommonAppConfig ApplicationConfiguration { get; set; }
        public IIMDView IMDViewSetup { get; set; }
        public IIMDView DefineIMDViewSetup { get; set; }
        public ITrueModeStimulus TrueModeStimulus { get; set; }
        public INoiseFigureCollection NoiseFigureCollection { get; set; }
        public IDigitizerProcessingSetup ActiveDigitzerSetup { get; set; }
        public IMixerConfig ApplyMixerSetup { get; set; }
        public IPulse PulseSetup { get; set; }
        public IPulse DefinePulseSetup { get; set; }
        public IAdvancedFastCWSetup AdvancedFastCWSetup { get; set; }
        public IAdvancedFastCWSetup DefineAdvancedFastCWSetup { get; set; }
        public IModularSetup ModularSetup { get; set; }
        public ISpectrumAnalysis SpectrumAnalysisSetup { get; set; }
        public INormalizationCALModule NormalizationCALModule { get; set; }
        public IChanMarker ChanMarkerControl { get; set; }
        public IChannelLimitController ChannelLimitController { get; set; }
        public IChannelRippleLimitController ChannelRippleLimitController { get; set; }
        public IICommonRFCalParamAccess TRCommonRFCalAccess { get; set; }
        public IRcvrCalModule RcvrCalModule { get; set; }
        public BaseCal BaseCalModule { get; set; }
        public IPowerSweepPortPowerCollection PowerSweepPortPowerCollection { get; set; }
        public IPulseChannelSchedular PulseChannelSchedular { get; set; }
        public TMSModePostProcessing TmsModePostProcessing { get; set; }
        public MTEnum.TMSState TMSMode { get; set; }
        public IRFCalCoefficientCollection RFCalNonInterpolativeCoefficientsTable { get; set; }
        public uint InterpolationStartIndex { get; set; }
        public uint InterpolationStopIndex { get; set; }
        public bool IsCwDigitizerApp { get; set; }
        public List<double> MixerRFFreqList { get; set; }
        public List<double> MixerIFFreqList { get; set; }
        public List<double> MixerLOFreqList { get; set; }
        public List<double> PhaseList { get; set; }
        public List<double> MobiusFrequencyListP2 { get; set; }
        public List<double> ActualFreqListDisplay { get; set; }
        public List<double> ActiveFrequencyList { get; set; }
        public List<double> RcvrFreqList { get; set; }
        public IDictionary<MTEnum.SparamSXPWithSwitchedTermsEnum, List<IRatioData>> MFGCSweepBuffer { get; set; }
        public IDictionary<MTEnum.TMSTerms, List<IRatioData>> MFGCSweepBufferWithTMS { get; set; }

        /// <summary>
        /// The receiver frequencies when the channel has its own receiver list (offset receiver
        /// sweeps); otherwise the receiver runs on the source frequencies.
        /// </summary>
        public List<double> GetAppropriateRcvrFrequencyList
        {
            // A null or empty receiver list falls back to the source list. With RcvrFrequencyList
            // holding 201 values those are returned; with it empty, FrequencyList is returned
            // instead.
            get
            {
                if (this.RcvrFrequencyList != null && this.RcvrFrequencyList.Count > 0)
                    return this.RcvrFrequencyList;
                return this.FrequencyList;
            }
        }

        public void ForceCommit()
        {
            ForceCommit(this.ChanNum);
        }

        /// <summary>
        /// The cast throws if the system control given to the constructor is some other
        /// ISystemControl.
        /// </summary>
        public void ForceCommit(MTEnum.ChannelEnum chanNum)
        {
            ((SystemControl)this.sysControl).ForceCommit(chanNum);
        }

        /// <summary>
        /// Posts the message against this access point's own channel through the system control.
        /// </summary>
        public void InformClientOfDisplayMessage(string msg, MTEnum.DisplayInfoType type)
        {
            ((SystemControl)this.sysControl).InformClientOfDisplayMessage(this.ChanNum, msg, type);
        }

        /// <summary>
        /// Lets one channel's access point post a message on behalf of another channel.
        /// </summary>
        public void InformClientOfDisplayMessage(MTEnum.ChannelEnum chan, string msg, MTEnum.DisplayInfoType type)
        {
            ((SystemControl)this.sysControl).InformClientOfDisplayMessage(chan, msg, type);
        }

        /// <summary>
        /// The number of points one sweep of the active sweep type produces: 1 in CW mode, the
        /// displayed points of all segments for a segmented sweep.
        /// </summary>
        public int GetAppropriateNumPointsUsed()
        {
            // Starts at 1, so CW mode and any sweep type not listed below report a single point.
            int numPts = 1;

            // Switches on the application configuration's sweep type, not on this object's
            // ActiveSweepType property, so only the configuration's value decides the count.
            switch (this.ApplicationConfiguration.ActiveSweepType)
            {
                case MTEnum.SweepTypeEnum.LinearFrequency:
                case MTEnum.SweepTypeEnum.Log:
                    // Log sweeps also test the CW flag on the linear frequency sweep's CwMode; the
                    // count itself comes from FrequencySweep.
                    if (!this.LinearFrequencySweep.CwMode.IsCwOn)
                        numPts = this.FrequencySweep.NumPoints;
                    break;
                case MTEnum.SweepTypeEnum.Segmented:
                    // The cast requires FreqBased to implement ISegmentedSweep, whose
                    // TotalDisplayPoints covers all segments.
                    numPts = ((ISegmentedSweep)this.LinearSegmentedSweep.FreqBased).TotalDisplayPoints;
                    break;
                case MTEnum.SweepTypeEnum.Segmented_ByIndex:
                    numPts = ((ISegmentedSweep)this.LinearSegmentedSweep.IndexBased).TotalDisplayPoints;
                    break;
                case MTEnum.SweepTypeEnum.LinearPower:
                // Data sweeps take their point count from the linear power sweep as well.
                case MTEnum.SweepTypeEnum.Data:
                    numPts = this.LinearPowerSweep.NumPoints;
                    break;
            }

            return numPts;
        }

        #region Profiling, sweeping frequencies, external module and data collections
        /// <summary>The active digitizer setup profiles a pulse (time axis at one frequency).</summary>
        public bool IsCProfileDigitizerMode
        {
            get
            {
                // A null digitizer setup means no profiling, and it is checked before
                // ProcessingMode is read.
                return this.ActiveDigitzerSetup != null
                    && this.ActiveDigitzerSetup.ProcessingMode == MTEnum.DigitizerProcessingMode.CProfiling;
            }
        }

        /// <summary>In pulse profiling every display point is measured at the one CW frequency.</summary>
        public List<double> GetCProfilingFreqList()
        {
            // Builds DisplayNumPoints copies of the first swept frequency: with 401 display points
            // and FrequencyList[0] at 1 GHz, the list holds 401 entries of 1 GHz. FrequencyList
            // must hold at least one value.
            int numPoints = this.PostProcessingParam.DisplayNumPoints;
            List<double> list = new List<double>(numPoints);
            for (int i = 0; i < numPoints; i++)
            {
                list.Add(this.FrequencyList[0]);
            }
            return list;
        }

        /// <summary>The frequencies the channel sweeps.</summary>
        public List<double> SweepingFreqList
        {
            get { return this.FrequencyList; }
        }

        /// <summary>The frequency at which the modular broadband source switches.</summary>
        public double CondorBreakPointFreq
        {
            // Read from the system control on every access, not stored per channel.
            get { return this.SysControl.CondorSrcSwitchedFreq; }
        }

        public MTEnum.ExtModuleCtrlType GetCurrentExtModulCtrType()
        {
            // Taken from the multiple-source control, which must be set before this is called.
            return this.MultipleSourceControl.ExtModuleCtrlType;
        }

        public ISnPSetups SnPSetups { get; set; }

        private IAxOverOneCollection axOverOneData;
        public IAxOverOneCollection AxOverOneData
        {
            get
            {
                // Created on first read and then kept, so every caller shares one collection.
                if (this.axOverOneData == null)
                {
                    this.axOverOneData = new AxOverOneCollection();
                }
                return this.axOverOneData;
            }
        }
        #endregion

        /// <summary>The PC-controlled sweep scheduler of this channel.</summary>
        public IPCChannelSchedular PCChannelSchedular { get; set; }

        /// <summary>
        /// The frequency one source runs at for each point of the sweep: the multiple-source band
        /// holding the point gives the source's equation, (multiplier / divisor) * (f + offset),
        /// or the offset itself when the source is CW. A point outside every band keeps its own
        /// frequency.
        /// </summary>
        internal List<double> GetFreqList(MTEnum.MSEqnSrc eqnSrc, MTEnum.SrcEnum src)
        {
            // Each swept frequency is matched against the valid bands in index order. The first
            // band whose inclusive range holds it supplies the equation, so a point on a shared
            // edge takes the lower-index band. Example: a band from 1 to 2 GHz with multiplier 2,
            // divisor 1 and offset 0.1 GHz turns a 1.5 GHz point into 2 * (1.5 + 0.1) = 3.2 GHz.
            // With the CW flag set, the same point gives 0.1 GHz.
            List<double> srcFreqList = new List<double>();
            // The cast requires the component to be the concrete MultipleSourceControl.
            MultipleSourceControl msControl = (MultipleSourceControl)this.MultipleSourceControl;
            int numBands = msControl.GetValidNumBands();
            foreach (double freq in this.FrequencyList)
            {
                double srcFreq = freq;
                for (int band = 0; band < numBands; band++)
                {
                    IMultipleSrcBand msBand = msControl.GetAppropriateBandToUse(band);
                    if (freq >= msBand.StartFreq && freq <= msBand.StopFreq)
                    {
                        // Equations are indexed first by equation source, then by source.
                        IMSEqnInfo eqn = msBand.MSEquations[eqnSrc][src];
                        // The offset is added to the point before scaling, not after.
                        srcFreq = eqn.CwFlag ? eqn.Offset : (eqn.Multiplier / eqn.Divisor) * (freq + eqn.Offset);
                        break;
                    }
                }
                // One entry per swept frequency, in the same order, so the result lines up index
                // for index with FrequencyList.
                srcFreqList.Add(srcFreq);
            }
            return srcFreqList;
        }
        /// <summary>
        /// Stored as set, like the P2 list; nothing in this class fills them.
        /// </summary>
        public List<double> MobiusFrequencyListP3 { get; set; }
        public List<double> MobiusFrequencyListP4 { get; set; }
    }
}
