/*
 * Builds and relinks the trace's chain of post-processing blocks, and queues it again when the
 * group-delay ordering or application changes. It also derives the labels and names that identify
 * a trace and enforces the noise-figure response rules. Handlers for memory-file availability and
 * eye-diagram point-count changes switch memories and the trace-math mode off or back on. The
 * nested AutoScaleWorker copies the parent trace's data, graph type, action class and scaling when
 * it is built. For a trace with at most one point, it centers the value vertically and snaps scale
 * and reference to round steps.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.PostProcessing;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Implementation of Trace. It inherits from ITrace and ISerializable. It contains all
    /// classes within Trace. It also contains implentation of IIParentTrace.
    /// </summary>
    internal partial class Trace : ITrace, IIParentTrace
    {
        /// <summary>
        /// Rebuilds the chain only when skipChecking is set or the requested order differs from
        /// GroupDelayOrder, so repeating the same order is a no-op. The new order is stored
        /// afterwards. Inside the lock the list is cleared, refilled for the application and linked
        /// in list order. The trace is then queued: the whole chain from the start block when a
        /// memory trace exists, otherwise only group delay and differential AM/PM.
        /// </summary>
        public void SetTraceProcessingList(MTEnum.GroupDelayOrderTypeEnum type, bool skipChecking)
        {
            // Set the post processing list
            if (skipChecking || type != this.GroupDelayOrder)
            {
                List<AC_MiddleTier.Impl.PostProcessing.IIPostProcessingControl> tracePPRoot = TracePostProcessingController.ProcessingList;
                lock (TracePostProcessingController.ProcessingList)
                {
                    // Clearing first keeps blocks from an earlier build from staying in the list
                    // and being linked twice.
                    TracePostProcessingController.ProcessingList.Clear();

                    // The list order is the execution order, because each block's
                    // NextProcessingBlock is set to the entry that follows it.
                    switch (this.ActionClass.AppName)
                    {
                        // PNA_X always opens with IMD view, the start block, noise figure, time
                        // domain, secondary match correction and trace conversion; the rest
                        // depends on the group-delay order.
                        case MTEnum.ApplicationEnum.PNA_X:
                            tracePPRoot.Add(IMDViewCalculationBlock);
                            tracePPRoot.Add(TracePostProcessingStartBlock);
                            tracePPRoot.Add((AC_MiddleTier.Impl.PostProcessing.IIPostProcessingControl)NoiseFigure); // added for NFX mixer switch data collection
                            tracePPRoot.Add((AC_MiddleTier.Impl.PostProcessing.IIPostProcessingControl)this.timeDomain);
                            tracePPRoot.Add((AC_MiddleTier.Impl.PostProcessing.IIPostProcessingControl)this.SecondaryMatchCorr);
                            tracePPRoot.Add((AC_MiddleTier.Impl.PostProcessing.IIPostProcessingControl)this.TraceConversion);

                            // To UI options:
                            if (type == MTEnum.GroupDelayOrderTypeEnum.MATCHED_GD_SMOOTHING)
                            {
                                // before Gain Compression
                                tracePPRoot.Add((AC_MiddleTier.Impl.PostProcessing.IIPostProcessingControl)this.GroupDelay);
                                // With matched group-delay smoothing, group delay and differential
                                // AM/PM run before smoothing, so smoothing works on their output;
                                // in the other order both come after trace math.
                                tracePPRoot.Add((AC_MiddleTier.Impl.PostProcessing.IIPostProcessingControl)this.DiffAmPm);
                                // A missing eye diagram is simply left out, and the linking loop
                                // then connects its neighbours directly.
                                if (this.EyeDiagram != null) // we can have eyediagram with FDM off
                                {
                                    tracePPRoot.Add((AC_MiddleTier.Impl.PostProcessing.IIPostProcessingControl)this.EyeDiagram);
                                }

                                tracePPRoot.Add((AC_MiddleTier.Impl.PostProcessing.IIPostProcessingControl)this.Smoothing);
                                tracePPRoot.Add((AC_MiddleTier.Impl.PostProcessing.IIPostProcessingControl)this.MFGC);

                                // some code may rely on rawGraphTypeConvertedData  staying UNTOUCHED!
                                tracePPRoot.Add(this.DataBeforeTraceMathBlock); // get the previously processed data
                                // TraceMath comes right after the block that captures the data
                                // before trace math, so that captured data is what trace math
                                // receives.
                                tracePPRoot.Add((AC_MiddleTier.Impl.PostProcessing.IIPostProcessingControl)this.TraceMath);
                                tracePPRoot.Add((AC_MiddleTier.Impl.PostProcessing.IIPostProcessingControl)this.GainCompression);
                                // GraphTypeConversion is last in both PNA_X orders, so the linking
                                // step leaves it with no next block.
                                tracePPRoot.Add(this.GraphTypeConversion);
                            }
                            else
                            {
                                // Same null guard as the other order: the eye diagram block is
                                // added only when it exists.
                                if (this.EyeDiagram != null)
                                {
                                    tracePPRoot.Add((AC_MiddleTier.Impl.PostProcessing.IIPostProcessingControl)this.EyeDiagram);
                                }

                                tracePPRoot.Add((AC_MiddleTier.Impl.PostProcessing.IIPostProcessingControl)this.Smoothing);
                                tracePPRoot.Add((AC_MiddleTier.Impl.PostProcessing.IIPostProcessingControl)this.MFGC);
                                // some code may rely on rawGraphTypeConvertedData  staying UNTOUCHED!
                                tracePPRoot.Add(this.DataBeforeTraceMathBlock); // get the previously processed data
                                tracePPRoot.Add((AC_MiddleTier.Impl.PostProcessing.IIPostProcessingControl)this.TraceMath);
                                // In this order group delay and differential AM/PM act on data
                                // that has already been smoothed and passed through trace math.
                                tracePPRoot.Add((AC_MiddleTier.Impl.PostProcessing.IIPostProcessingControl)this.GroupDelay);
                                tracePPRoot.Add((AC_MiddleTier.Impl.PostProcessing.IIPostProcessingControl)this.DiffAmPm);
                                tracePPRoot.Add((AC_MiddleTier.Impl.PostProcessing.IIPostProcessingControl)this.GainCompression);
                                tracePPRoot.Add(this.GraphTypeConversion);
                            }
                            break;
                        // These three applications share a shorter chain with no IMD view, noise
                        // figure, time domain, conversion, group delay, differential AM/PM or eye
                        // diagram blocks.
                        case MTEnum.ApplicationEnum.EVF_PNA_X:
                        case MTEnum.ApplicationEnum.GAIN_X:
                        case MTEnum.ApplicationEnum.DAT_PNA_X:
                            tracePPRoot.Add(TracePostProcessingStartBlock);

                            tracePPRoot.Add((AC_MiddleTier.Impl.PostProcessing.IIPostProcessingControl)Smoothing);
                            tracePPRoot.Add((AC_MiddleTier.Impl.PostProcessing.IIPostProcessingControl)MFGC);

                            tracePPRoot.Add((AC_MiddleTier.Impl.PostProcessing.IIPostProcessingControl)TraceMath);
                            tracePPRoot.Add((AC_MiddleTier.Impl.PostProcessing.IIPostProcessingControl)GainCompression);
                            tracePPRoot.Add(GraphTypeConversion);
                            break;
                    }

                    // i is declared outside the loop so that its final value, Count - 1, picks the
                    // last block afterwards. With 5 blocks the loop links 0→1, 1→2, 2→3 and 3→4,
                    // then stops at i = 4, whose next block is set to null.
                    int i = 0;

                    for (i = 0; i < tracePPRoot.Count - 1; i++)
                    {
                        tracePPRoot[i].NextProcessingBlock = tracePPRoot[i + 1];
                    }
                    tracePPRoot[i].NextProcessingBlock = null;
                }

                // Stored only after the rebuild, because the comparison at entry must see the
                // previous order.
                GroupDelayOrder = type;

                // With a memory trace, the memory is flagged for regeneration and graph conversion
                // is informed before the start block is queued. Without one, only the two
                // group-delay-related blocks are queued.
                if (this.MemoryTraceAvailable)
                {
                    RegenerateMemoryTrace = true;
                    InformGraphConversionOfMemoryTrace(false);
                    TracePostProcessingStartBlock.AddToProcessQueue(true);
                }
                else
                {
                    ((AC_MiddleTier.Impl.PostProcessing.GroupDelay)this.GroupDelay).AddToProcessQueue(false);
                    ((AC_MiddleTier.Impl.PostProcessing.DifferentialAmPm)this.DiffAmPm).AddToProcessQueue(false);
                }
            }
        }

        /// <summary>
        /// Contains boolean value to check is FormattedMemoryData contains values
        /// </summary>
        public bool FormattedMemoryDataAvailable
        {
            get
            {
                // True as soon as the formatted memory holds at least one point.
                return (this.MemoryData.NumPoints > 0);
            }
        }

        /// <summary>
        /// Contains boolean value to check is UnformatttedMemoryData contains values
        /// </summary>
        public bool UnformatttedMemoryDataAvailable
        {
            get
            {
                // True when the raw memory buffer holds at least one entry.
                return (this.MemoryRawBuf.Count > 0);
            }
        }

        /// <summary>
        /// Getter of TraceMathAvailable boolean flag
        /// Also valid the state of TraceMemory.ViewTraceMode
        /// </summary>
        public bool TraceMathAvailable
        {
            // Reading this property can change state: when no usable memory exists and the trace
            // is in trace-math view, the view is switched back to DATA.
            get
            {
                // MemoryTraceAvailable is the starting value and is kept only when no memory
                // configuration is present.
                bool MemAvail = this.MemoryTraceAvailable;
                MTEnum.MemoryTraceEnum memId = this.MemoryConfiguration.MemoryUseForTraceMath;

                // With a configuration, the memory selected for trace math is usable only when it
                // holds valid memory, was not recalled as formatted data, and is not eye data. For
                // example, valid memory that was recalled as formatted data gives false.
                if (this.MemoryConfiguration != null)
                {
                    // CST 6.0
                    // Data Memory Trace Math can now do Active - rawX, and the memory is comparing to
                    // the active trace's corresponding data, which was raw graph type converted
                    
                    // 31 August 2011 changed to check if there is memory data to determine if memory data is valid
                    MemAvail = (this.MemoryConfiguration.MemorySetup[memId].Memory.IsMemValidMemory
                        && !this.MemoryConfiguration.MemorySetup[memId].MemoryFormattedRecalled
                        && (!((TraceMemory)this.MemoryConfiguration.MemorySetup[memId]).IsEyeData)
                        );
                }

                // Keeps the view mode consistent with the result, so trace-math view never stays
                // selected when the memory cannot be used.
                if (!MemAvail && this.ViewTraceMode == MTEnum.ViewTraceEnum.TRACE_MATH)
                {
                    this.ViewTraceMode = MTEnum.ViewTraceEnum.DATA;
                }
                return MemAvail;
            }
        }
        #region Time Domain + Distance
        /// <summary>
        /// It returns the list of time or null, if no time points available.
        /// </summary>
        public List<double> TimeList
        {
            get
            {
                // Both lists are null unless time-domain options are available, so callers must
                // check for null before indexing.
                if (TimeDomainOptionsAvailable)
                {
                    return TimeDomain.RangeSetup.TimeList;
                }

                return null;
            }
            set
            {

            }
        }

        /// <summary>
        /// It returns the list of distance or null, if no detance point available. 
        /// </summary>
        public List<double> DistanceList
        {
            get
            {
                // Same rule as TimeList: the distance list comes from the time-domain range setup,
                // and is null without time-domain options.
                if (TimeDomainOptionsAvailable)
                {
                    return TimeDomain.RangeSetup.DistanceList;
                }

                return null;
            }
            set
            {
                //Note: This setter not required for the time being.
            }
        }  //End-> DistanceList
        #endregion
        #region Mixed Mode
        public IMixedModePortSettings MixedModePortSettings
        {
            get
            {
                // The cast requires MixedModeResponse to be the concrete MixedModeResponse class;
                // any other implementation makes this getter throw InvalidCastException.
                return ((AC_MiddleTier.Impl.MixedModeResponse)this.MixedModeResponse).PortSettings;
            }
        }

        public void FireUpdateMixedModePortEvent()
        {
            // The impedance is updated before listeners run, so handlers already see the
            // mixed-mode impedance.
            SetTraceImpedanceBaseOnMixImpedanceIfNeedTo();
            // Raised with null event args; the null check skips raising when there are no
            // subscribers.
            if (UpdateMixedModePortEvent != null)
            {
                UpdateMixedModePortEvent(this, null);
            }

        }
        #endregion
        #region Spectrum Analyzer Control
        /// <summary>
        /// Special spectrum analyzer activity type where:
        /// 1) the group delay post-processing is performed within the spectrum
        /// analyzer server before going to the middle tier.
        /// 2) the channel setup dialog owner needs to restore the calibration state
        /// after change of base configuration parameters.
        /// </summary>
        public bool SpecialGrpDelayAndHold
        {
            get
            {
                // Plain backing-field access; a change raises no event and triggers no
                // reprocessing.
                return this.spcGrpDelayAndHold;
            }

            set
            {
                this.spcGrpDelayAndHold = value;
            }
        }
        #endregion Spectrum Analyzer Control
        #region Format List of S-parameters
        /// <summary>
        /// Maps ports 1 to 4 to "P1" to "P4". Any other port gives an empty string, so a label
        /// would read, for example, "Ext.In [DC1|]".
        /// </summary>
        private string GetDrivingPortString(MTEnum.PortNumberEnum drivingPort)
        {
            string stp = "";
            switch (drivingPort)
            {
                case MTEnum.PortNumberEnum.PORT1:
                    stp = "P1";
                    break;
                case MTEnum.PortNumberEnum.PORT2:
                    stp = "P2";
                    break;
                case MTEnum.PortNumberEnum.PORT3:
                    stp = "P3";
                    break;
                case MTEnum.PortNumberEnum.PORT4:
                    stp = "P4";
                    break;
            }

            return stp;
        }

        /// <summary>
        /// The ONE operand is shown as "1"; every other operand is shown by its enum member name.
        /// </summary>
        private static string GetProperString(MTEnum.ParamDefEnum arg)
        {
            if (arg == MTEnum.ParamDefEnum.ONE)
            {
                return "1";
            }
            else
            {
                return arg.ToString();
            }
        }

        /// <summary>
        /// Starts from "S11", so PARAM_INVALID_DEFAULT, S_RESPONSE_INVALID and any value without a
        /// case are labelled "S11". Bracketed labels add the driving port, for example "Ext.In
        /// [DC2|P3]" for external input 2 driven from port 3.
        /// </summary>
        private string GetSparamString(IResponse response)
        {
            string stp = "S11";
            switch (response.ParamName)
            {
                case MTEnum.ResponseEnum.S11_RESPONSE:
                    stp = "S11";
                    break;
                case MTEnum.ResponseEnum.S12_RESPONSE:
                    stp = "S12";
                    break;
                case MTEnum.ResponseEnum.S21_RESPONSE:
                    stp = "S21";
                    break;
                case MTEnum.ResponseEnum.S22_RESPONSE:
                    stp = "S22";
                    break;
                case MTEnum.ResponseEnum.EXT_INPUT1_RESPONSE:
                    stp = "Ext.In [DC1|" + GetDrivingPortString(response.DrivingPort) + "]";
                    break;
                case MTEnum.ResponseEnum.EXT_INPUT2_RESPONSE:
                    stp = "Ext.In [DC2|" + GetDrivingPortString(response.DrivingPort) + "]";
                    break;
                case MTEnum.ResponseEnum.MEAS_VAL_1_RESPONSE:
                    stp = "MeanOpt.Pwr1 [DC1|" + GetDrivingPortString(response.DrivingPort) + "]";
                    break;
                case MTEnum.ResponseEnum.MEAS_VAL_2_RESPONSE:
                    stp = "MeanOpt.Pwr2 [DC2|" + GetDrivingPortString(response.DrivingPort) + "]";
                    break;
                case MTEnum.ResponseEnum.RATIO_RESPONSE:
                    // Ratio labels read numerator/denominator|port. A ONE numerator driven from
                    // port 2 gives "[1/<denominator name>|P2]".
                    stp = "[" + GetProperString(response.Numerator) + "/" + GetProperString(response.Denominator) + "|" + GetDrivingPortString(response.DrivingPort) + "]";
                    break;
                case MTEnum.ResponseEnum.S13_RESPONSE:
                    stp = "S13";
                    break;
                case MTEnum.ResponseEnum.S23_RESPONSE:
                    stp = "S23";
                    break;
                case MTEnum.ResponseEnum.S31_RESPONSE:
                    stp = "S31";
                    break;
                case MTEnum.ResponseEnum.S32_RESPONSE:
                    stp = "S32";
                    break;
                case MTEnum.ResponseEnum.S33_RESPONSE:
                    stp = "S33";
                    break;
                case MTEnum.ResponseEnum.S14_RESPONSE:
                    stp = "S14";
                    break;
                case MTEnum.ResponseEnum.S24_RESPONSE:
                    stp = "S24";
                    break;
                case MTEnum.ResponseEnum.S34_RESPONSE:
                    stp = "S34";
                    break;
                case MTEnum.ResponseEnum.S41_RESPONSE:
                    stp = "S41";
                    break;
                case MTEnum.ResponseEnum.S42_RESPONSE:
                    stp = "S42";
                    break;
                case MTEnum.ResponseEnum.S43_RESPONSE:
                    stp = "S43";
                    break;
                case MTEnum.ResponseEnum.S44_RESPONSE:
                    stp = "S44";
                    break;
                case MTEnum.ResponseEnum.MIXED_MODE:
                    stp = "Mixed-Mode";
                    break;
                case MTEnum.ResponseEnum.NOISE_FIGURE_POST_PROCESSING_RESPONSE:
                    // The noise-figure label depends on this trace's post-processing setting, not
                    // on the response object that was passed in.
                    stp = GetNoiseFigurePostProcessingLabel();
                    break;
                case MTEnum.ResponseEnum.PARAM_INVALID_DEFAULT:
                case MTEnum.ResponseEnum.S_RESPONSE_INVALID:
                    break;
            }
            return stp;
        }

        private string GetNoiseFigurePostProcessingLabel()
        {
            // Post-processing values without a case keep the default "Noise Figure".
            string stp = "Noise Figure";
            switch (noiseFigurePostProcessing)
            {
                case MTEnum.NoiseFigurePostProcessingEnum.NOISE_FIGURE:
                    stp = "Noise Figure";
                    break;
                case MTEnum.NoiseFigurePostProcessingEnum.NOISE_POWER:
                    stp = "Noise Power";
                    break;
                case MTEnum.NoiseFigurePostProcessingEnum.NOISE_TEMP:
                    stp = "Noise Temperature";
                    break;
                case MTEnum.NoiseFigurePostProcessingEnum.AVAILABLE_GAIN:
                    stp = "Available Gain";
                    break;
                case MTEnum.NoiseFigurePostProcessingEnum.INSERTION_GAIN:
                    stp = "Insertion Gain";
                    break;
            }
            return stp;
        }
        #endregion Format List of S-parameters
        #region Momory Trace Related
        private string GetMixedModeLabel(IMixedModeResponse resp)
        {
            string label = "Mixed-Mode";
            // The label is the response's Label immediately followed by its PortLabel, with no
            // separator.
            label = resp.Label + resp.PortLabel;
            return label;
        }
        /// <summary>
        /// Sources are checked in order: the IMD view response setup indexed by this trace's number
        /// when IMD view is on, then the mixed-mode label, then the S-parameter style label.
        /// </summary>
        private string GetResponseName()
        {
            if(this.ActionClass.ChannelComponents != null && 
                this.ActionClass.ChannelComponents.ApplicationConfiguration.IsIMDViewOn)
            {
                return this.ActionClass.ChannelComponents.IMDViewSetup.ResponseSetups[this.traceNum].Name;
            }
            if(this.Response.ParamName == MTEnum.ResponseEnum.MIXED_MODE)
            {
                return GetMixedModeLabel(this.MixedMode);
            }
            else
            {
                return GetSparamString(this.Response);
            }
        }
        public string ResponseName
        {
            get
            {
                // An empty stored name means no explicit name is set, so the name is computed
                // again on every read; a non-empty stored name always wins.
                if (this.responseName.CompareTo("") == 0)
                {
                    return GetResponseName();
                }
                else
                {
                    return responseName;
                }
            }
        }

        public bool DisplayAltTraceName
        {
            get
            {
                return this.displayAltTraceName;
            }
            set
            {
                // Only a real change stores the value and raises the event, with the new flag, the
                // channel number and the application name.
                if (this.displayAltTraceName != value)
                {
                    this.displayAltTraceName = value;
                    if (DisplayAltTraceNameChangeEvent != null)
                    {
                        DisplayAltTraceNameChangeEvent(this, new ThreeParamEventArgs<bool>
                             (this.displayAltTraceName, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
                    }
                }
            }
        }

        public string GetApppropriateTraceName()
        {
            // With the alternate name enabled, the stored trace name is returned as it is;
            // otherwise a numbered name is built.
            if (this.displayAltTraceName)
            {
                return this.traceName as string;
            }
            else
            {
                // The measurement type is looked up in the global channel collection by this
                // trace's channel number.
                MTEnum.ApplicationMeasurementEnum appMeasType = 
                    SystemControl.Instance.ChannelCollection[this.ActionClass.ChannelNumber].ApplicationMeasurementType;
                if (appMeasType == MTEnum.ApplicationMeasurementEnum.SPECTRUM_ANALYZER)
                {
                    // Zero-based trace numbers become one-based: trace number 0 in a
                    // spectrum-analyzer channel gives "SPA1 ", with a trailing space.
                    return "SPA" + ((int)(this.TraceNum) + 1) + " ";
                }
                // Tr1..Tr16 by number: the trace enum's other spellings share its values, so its
                // name is not one of them for sure.
                return "Tr" + ((int)(this.TraceNum) + 1);
            }
        }
        #endregion
        #region Noise Figure
        public MTEnum.NoiseFigurePostProcessingEnum NoiseFigurePostProcessing
        {
            get
            {
                return noiseFigurePostProcessing;
            }
            set
            {
                // Only a real change marks the DSP channel translation configuration for
                // rebuilding and reports a setting change; the event below fires on every
                // assignment.
                if (noiseFigurePostProcessing != value)
                {
                    // If NF is changed then setup ActionFlag to recalibrate and retranslate.
                    noiseFigurePostProcessing = value;
                    this.ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.DSPChannelMeasTranslationConfig);
                    this.ActionClass.SettingChanges();
                }
                // Run the events so that the OCXs for BOTH the active AND inactive channels updates.
                if (NoiseFigurePostProcessingEvent != null)
                {
                    NoiseFigurePostProcessingEvent(this, new ThreeParamEventArgs<MTEnum.NoiseFigurePostProcessingEnum>
                                        (noiseFigurePostProcessing, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
                }
            }
        }

        /// <summary>
        /// True only when the differential noise-figure option is installed, the DUT is set to
        /// differential, and the active noise figure uses the combiner method. The active noise
        /// figure must be a 4-port DUT object for the cast to succeed.
        /// </summary>
        private bool IsCombinerMethod()
        {
            bool isCombinerType = false;
            if (this.ActionClass != null && SystemControl.Instance.Configuration.OptionsAvailable.DifferentialNoiseFigure_048)
            {
                INoiseFigureCollection coll = this.actionClass.ChannelComponents.NoiseFigureCollection;
                if (coll.DiffNFDUTConfig == MTEnum.DiffNoiseFigureDUTConfig.DIFFERENTIAL
                    && ((INoiseFigure4PortDUT)coll.ActiveNoiseFigure).DiffNFMethod == MTEnum.DiffNoiseFigureCalMethod.COMBINER)
                {
                    isCombinerType = true;
                }
            }
            return isCombinerType;
        }

        /// <summary>
        /// Validation runs only when the value actually changes and the combiner method is in use
        /// outside receiver-cal setup. If a check fails it throws before storing, so the field and
        /// listeners see no change.
        /// </summary>
        public MTEnum.NoiseFigureResponseConfigurationEnum NoiseFigureResponseConfiguration
        {
            get
            {
                return noiseFigureResponseConfiguration;
            }
            set
            {
                try
                {
                    if (this.noiseFigureResponseConfiguration != value)
                    {
                        // Combiner rules: COMMON is always refused, and B1 or B2 are allowed only
                        // for Noise Power when that combiner input has calibration data. Any other
                        // value passes.
                        if (this.IsCombinerMethod() && !ActionClass.ChannelComponents.RcvrCalModule.InSettingUpForRcvrCal)
                        {
                            if (value == MTEnum.NoiseFigureResponseConfigurationEnum.COMMON)
                            {
                                throw new VNAException.VNAArgumentException
                                    (VNAException.ExceptionEnum.ARGUMENT_VALUE_INVALID,
                                          "Common Mode Selection is not allowed with Combiner Method.");
                            }
                            // Used only for error messages: "B1" unless the requested value is B2.
                            string selectionString = "B1";
                            if (value == MTEnum.NoiseFigureResponseConfigurationEnum.B2)
                            {
                                selectionString = "B2";
                            }
                            if (this.NoiseFigurePostProcessing == MTEnum.NoiseFigurePostProcessingEnum.NOISE_POWER)
                            {
                                // For example, with Noise Power selected, B2 is refused when the
                                // second combiner input has no calibration data, and the message
                                // names "B2" twice.
                                if ((value == MTEnum.NoiseFigureResponseConfigurationEnum.B1 &&
                                    (!((INFCalData<float>)this.actionClass.ChannelComponents.NoiseFigureCollection.
                                                        CombinerData[MTEnum.DiffNoiseFigureCombinerData.FIRST_CMB_INP]).IsCalExist))
                                     ||
                                    (value == MTEnum.NoiseFigureResponseConfigurationEnum.B2 &&
                                     (!((INFCalData<float>)this.actionClass.ChannelComponents.NoiseFigureCollection.
                                                        CombinerData[MTEnum.DiffNoiseFigureCombinerData.SECOND_CMB_INP]).IsCalExist)))
                                {
                                    throw new VNAException.VNAArgumentException
                                    (VNAException.ExceptionEnum.ARGUMENT_VALUE_INVALID,
                                          selectionString + " Selection is not allowed as VNA " + selectionString + "-SE DUT Data is not available.");
                                }
                            }
                            else if (value == MTEnum.NoiseFigureResponseConfigurationEnum.B1 ||
                                                value == MTEnum.NoiseFigureResponseConfigurationEnum.B2)
                            {
                                throw new VNAException.VNAArgumentException
                                                    (VNAException.ExceptionEnum.ARGUMENT_VALUE_INVALID,
                                                          selectionString + " Selection is only allowed for Noise Power Response with Combiner Method.");
                            }
                        }
                        // Stored and announced only after every check has passed.
                        this.noiseFigureResponseConfiguration = value;
                        if (NoiseFigureResponseConfigurationEvent != null)
                        {
                            NoiseFigureResponseConfigurationEvent(this, new ThreeParamEventArgs<MTEnum.NoiseFigureResponseConfigurationEnum>
                                                (noiseFigureResponseConfiguration, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
                        }
                    }
                }
                catch (VNAException.VNAArgumentException)
                {
                    // The argument exception reaches the caller with its original stack trace;
                    // other exception types are not caught here.
                    throw;
                }
            }
        }

        #endregion Noise Figure
        #region Memory Related

        /// <summary>
        /// This method handles the EdePowerSweep.FileDataAvailableChangeEvent
        /// event. It:
        /// - Set the data conversion flag on.
        /// </summary>
        /// <param name="sender">IDE_PowerSweep object.</param>
        /// <param name="e">No Arguments.</param>
        public void PowerSweepEde_FileDataAvailableChangeEvent(object sender, EventArgs e)
        {
            // The event args must be a OneParamEventArg<bool>; any other type throws on the cast.
            OneParamEventArg<bool> arg = (OneParamEventArg<bool>)e;

            // When file data becomes available, memory data is recalculated only if the current
            // view mode needs a file trace.
            if (arg.Arg1) // either file data available to postconvert or got suddenly unavailable, update and recalc
            {
                if (RequireFileTrace(this.ViewTraceMode))
                {
                    this.GraphTypeConversion.CalculateMemoryData = true;
                }
            }
            else //if no valid file data exists AND this wasnt an invalidation from a single cal-coeff (to let active chan data
                // be in effect), then reset the mode to data
            {
                // When file data goes away and either the view needs it or trace math is using
                // memory data math, trace math falls back to plain memory data with the DATA
                // operation.
                if (RequireFileTrace(this.ViewTraceMode) || (this.TraceMath as TraceMathOperation).TraceMathDataMode == MTEnum.TraceMathDataModeEnum.MEMORY_DATA_MATH)
                {
                    (this.TraceMath as TraceMathOperation).TraceMathDataMode = MTEnum.TraceMathDataModeEnum.MEMORY_DATA;
                    (this.TraceMath as TraceMathOperation).DataMemOperationType = MTEnum.MathOperationEnum.DATA;
                }
            }
        }
        #endregion Memory Related

        #region Eye Diagram Related

        /// <summary>
        /// Handle the eyediagram number of points changed event - this comes after the data points changed (vnaframeshandler)
        /// already does the data configuration (datamemoryconfiguration), it comes from eyediagmaparams.dataPointsChangeEvent
        /// </summary>
        public void EyeDiagram_DataPointsChangeEvent(object sender, EventArgs e)
        {
            // if number of data points changed, invalidate the memory and make memtraceavailable = false for this memory
            foreach (KeyValuePair<MTEnum.MemoryTraceEnum, ITraceMemory> item in this.MemoryConfiguration.MemorySetup)
            {
                // The expected count is eye plotting points times persistence: 100 points with
                // persistence 4 gives 400. Every memory is compared against it.
                TraceMemory mem = (TraceMemory)item.Value;
                int eyePoints = this.EyeDiagram.EyeParams.EyePlottingPoints * ((EyeDiagramParams)sender).Persistence;

                // INVALIDATE
                if (mem.Memory.MemoryTraceAvailable && mem.MemoryEyeDataAfterGTC.NumPoints != eyePoints)
                {
                    // The current count and display state are recorded before invalidation, so
                    // ConfigurePrevDisplayState can restore them if the count later matches again.
                    mem.SetLastDisplayAndNumPoints(mem.MemoryEyeDataAfterGTC.NumPoints);
                    mem.IsMemValidTraceMem = false; // make this false, but store the last state to reconfigure later
                    mem.Memory.MemoryTraceAvailable = false;
                    mem.MemoryFormattedRecalled = false;
                }

                // MAKE MEM VALID AGAIN
                else if (mem.MemoryEyeDataAfterGTC.NumPoints == eyePoints)
                {
                    // A memory whose count matches again has its availability turned back on.
                    if (!mem.Memory.MemoryTraceAvailable)
                    {
                        mem.Memory.MemoryTraceAvailable = true;
                    }
                    // The earlier display state is restored only for memories that had been marked
                    // invalid, so memories that are already valid are not reconfigured. A memory
                    // that is unavailable and still mismatched is left untouched.
                    if (!mem.IsMemValidTraceMem)
                    {
                        mem.IsMemValidTraceMem = true;
                        mem.ConfigurePrevDisplayState(eyePoints);
                    }
                }
            }
            ((TraceMemoryConfiguration)this.MemoryConfiguration).ConfigureMemoryAvailable();
        }
        #endregion Eye Diagram Related
        #region Math - Utilities
        /// <summary>
        /// Used by the "isCircGraphAvailable"
        /// </summary>
        /// <param name="graphTypeVal">Graph type to check.</param>
        internal bool CheckIsCircularGraph(MTEnum.GraphTypeEnum graphTypeVal)
        {
            // Returns true for the 14 Smith, admittance, inverted, full and polar variants,
            // including the lin/log magnitude Smith and polar types; every other graph type gives
            // false.
            bool isCircGraph = false;
            switch (graphTypeVal)
            {
                case MTEnum.GraphTypeEnum.SMITH_CHART_GRAPH_TYPE:
                case MTEnum.GraphTypeEnum.ADMIT_CHART_GRAPH_TYPE:
                case MTEnum.GraphTypeEnum.FULL_SMITH_CHART_GRAPH_TYPE:
                case MTEnum.GraphTypeEnum.FULL_ADMIT_CHART_GRAPH_TYPE:
                case MTEnum.GraphTypeEnum.INVERTED_SMITH_CHART_GRAPH_TYPE:
                case MTEnum.GraphTypeEnum.INVERTED_ADMIT_CHART_GRAPH_TYPE:
                case MTEnum.GraphTypeEnum.FULL_INVERTED_SMITH_CHART_GRAPH_TYPE:
                case MTEnum.GraphTypeEnum.FULL_INVERTED_ADMIT_CHART_GRAPH_TYPE:
                case MTEnum.GraphTypeEnum.POLAR_GRAPH_TYPE:
                case MTEnum.GraphTypeEnum.FULL_POLAR_GRAPH_TYPE:
                case MTEnum.GraphTypeEnum.SMITH_CHART_LIN_MAG_GRAPH_TYPE:
                case MTEnum.GraphTypeEnum.SMITH_CHART_LOG_MAG_GRAPH_TYPE:
                case MTEnum.GraphTypeEnum.POLAR_LIN_MAG_GRAPH_TYPE:
                case MTEnum.GraphTypeEnum.POLAR_LOG_MAG_GRAPH_TYPE:
                    isCircGraph = true;
                    break;
                default:
                    isCircGraph = false;
                    break;
            }
            return isCircGraph;
        }
        #endregion

        /// <summary>
        /// Only code inside this assembly can replace the configuration; other code can only read
        /// it.
        /// </summary>
        public ITraceMemoryConfiguation MemoryConfiguration
        {
            get
            {
                return this.memoryTraceConfiguration;
            }
            internal set
            {
                this.memoryTraceConfiguration = value;
            }
        }

        #region Scaling Related
        private partial class AutoScaleWorker
        {
            /// <summary>
            /// These fields are filled from the parent trace once in the constructor; the worker
            /// then reads its own copies.
            /// </summary>
            private Trace parentTrace;
            private IFinalData finalData;
            private MTEnum.GraphTypeEnum graphType;
            private ActionClass.IIActionClass actionClass;
            private IScaling scaling;

            public Trace ParentTrace
            {
                get { return this.parentTrace; }
                set { this.parentTrace = value; }
            }

            public IFinalData FinalData
            {
                get { return this.finalData; }
                set { this.finalData = value; }
            }

            public MTEnum.GraphTypeEnum GraphType
            {
                get { return this.graphType; }
                set { this.graphType = value; }
            }

            public ActionClass.IIActionClass ActionClass
            {
                get { return this.actionClass; }
                set { this.actionClass = value; }
            }

            public IScaling Scaling
            {
                get { return this.scaling; }
                set { this.scaling = value; }
            }

            public AutoScaleWorker(Trace parentTrace)
            {
                this.ParentTrace = parentTrace;
                this.FinalData = parentTrace.FinalData;
                this.GraphType = parentTrace.GraphType;
                this.ActionClass = parentTrace.ActionClass;
                this.Scaling = parentTrace.Scaling;
            }

            /// <summary>
            /// Rounds the scale up to the next 1-2-5 step within its decade, and rounds the
            /// reference half away from zero to a multiple of the snapped scale's decade. For
            /// example, scale 0.003 gives degree -3 and fraction 3, so the scale becomes 0.005 with
            /// step 0.001. A reference of 0.0127 then becomes 0.013, and -0.0127 becomes -0.013.
            /// </summary>
            protected void GetFinalScaleValue(ScaleItem raw, out ScaleItem final)
            {
                final = new ScaleItem();
                Double tempScale = 0.0;
                Double degree = Math.Floor(Math.Log10(raw.scale));
                Double fraction = raw.scale / Math.Pow(10.0, degree);
                // Only an exact 1.0 stays at 1; any fraction above 5 goes up to 10, which moves
                // the scale into the next decade. Scale 7 becomes 10 and references snap to
                // multiples of 10.
                if (fraction == 1.0)
                {
                    tempScale = 1;
                }
                else if (fraction > 1.0 && fraction <= 2.0)
                {
                    tempScale = 2;
                }
                else if (fraction > 2.0 && fraction <= 5.0)
                {
                    tempScale = 5;
                }
                else
                {
                    tempScale = 10;
                }

                // The decade is taken again from the snapped scale, because snapping to 10 raises
                // it by one.
                Double preScale = tempScale * Math.Pow(10.0, degree);
                Double degree1 = Math.Floor(Math.Log10(preScale));
                Double scaleNum = Math.Pow(10.0, degree1);

                Double tempReference = 0.0;
                // Adding or subtracting 0.5 before floor or ceiling rounds to the nearest step,
                // with halves going away from zero.
                if(raw.reference >= 0.0)
                {
                    tempReference = Math.Floor(raw.reference/scaleNum + 0.5)*scaleNum;
                }
                else
                {
                    tempReference = Math.Ceiling(raw.reference/scaleNum - 0.5)*scaleNum;
                }
                final.reference = tempReference;
                final.scale = preScale;
            }
            public virtual void Invoke()
            {
                // Buffers with zero or one entry use single-point scaling; longer buffers use
                // multi-point scaling.
                if (IsSinglePoint())
                {
                    SinglePointScaling();
                }
                else
                {
                    MultiPointScaling();
                }
            }

            protected bool IsSinglePoint()
            {
                List<float> dataList = GetTraceDataBuffer();
                // An empty buffer also counts as single point, and single-point scaling then
                // returns early for it.
                if (dataList.Count <= 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            protected float GetSinglePointValue()
            {
                // Callers must make sure the buffer is not empty, because indexing an empty list
                // throws; SinglePointScaling checks for this before calling.
                List<float> dataList = GetTraceDataBuffer();

                // Return the first item in the list.
                return dataList[0];
            }

            /// <summary>
            /// Clamps the scale per division to at least 1e-6: 0 becomes 1e-6, while 0.5 stays 0.5.
            /// Derived workers may override this.
            /// </summary>
            protected virtual float GetEffeciveScalePerDiv(float value)
            {
                if (value <= 0.000001f) // 1u
                {
                    value = 0.000001f;
                }
                return value;
            }

            /// <summary>
            /// Ignores its argument and always returns 1e-6 in this class; derived workers may
            /// override it.
            /// </summary>
            protected virtual float GetSinglePointEffeciveScalePerDiv(float value)
            {
                value = 0.000001f;
                return value;
            }

            private bool IsTEDOnImagTypeData()
            {
                // True only when the trace data type is the lower part and the eye diagram is on.
                FinalDataEnum dataType = GetTraceDataType();

                if (dataType == FinalDataEnum.lower && ParentTrace.EyeDiagramOn)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            protected virtual void SinglePointScaling()
            {
                // Do not have to perform scaling 
                if ((GraphType > MTEnum.GraphTypeEnum.MARKERS_OVERLAY)
                    & (GraphType < MTEnum.GraphTypeEnum.INVALID_GRAPH_TYPE)
                    )
                {
                    // Graph types ordered strictly between MARKERS_OVERLAY and INVALID_GRAPH_TYPE
                    // are left unscaled; the check depends on the enum's numeric order.
                    return;
                }

                // Empty data leaves scaling unchanged; this check also keeps GetSinglePointValue
                // from indexing an empty list.
                if (GetTraceDataBuffer().Count == 0)
                {
                    return;
                }

                // The channel's division count is used, except that graph types ordered after
                // NOISE_FIGURE_8X_GRATICULE always use 5 divisions.
                int iNumDiv = SystemControl.Instance.ChannelCollection[ActionClass.ChannelComponents.ChanNum].NumberOfDivision;
                if (GraphType > MTEnum.GraphTypeEnum.NOISE_FIGURE_8X_GRATICULE)
                {
                    iNumDiv = 5;
                }

                float fTraceMaxValue = GetMaxValue();
                float fTraceMinValue = GetMinValue();

                // Effecive Scale Per Div calculation...
                float tempscale = GetSinglePointEffeciveScalePerDiv(0.0f);
                // A failure to set the resolution is logged and not rethrown, so scaling goes on
                // with the resolution the scaling object still holds.
                try
                {
                    Scaling.Resolution = tempscale;
                }
                catch (Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught in setting resolution: {0}" 
                                                             + ex.ToString(), ex);
                }

                float referenceValue = Scaling.ReferenceLine;
                float val = GetSinglePointValue();

                // The point is placed at the middle division, iNumDiv / 2 with integer division,
                // so 5 divisions give 2. The reference value is shifted by the distance between
                // the reference line and that middle, in divisions times the scale.
                int interval = iNumDiv / 2;
                float fdiff = 0.0f;
                int idiff = 0;
                // For example, with 10 divisions the middle is 5. A reference line at 2 is 3
                // divisions lower, so the value is reduced by 3 × 1e-6; a line at 8 increases it
                // by the same amount. Convert.ToInt16 rounds the line position to the nearest
                // whole number.
                if (referenceValue < interval)
                {
                    idiff = interval - Convert.ToInt16(referenceValue);
                    fdiff = idiff * tempscale;
                    val = val - fdiff;
                }

                if (referenceValue > interval)
                {
                    idiff = Convert.ToInt16(referenceValue) - interval;
                    fdiff = idiff * tempscale;
                    val = val + fdiff;
                }

                // The shifted value is graded with the scale and the worker's graph type before
                // the final snapping.
                val = GradeReferenceValue(tempscale, val, graphType);

                ScaleItem raw;
                ScaleItem final;
                raw = new ScaleItem((Double)tempscale, (Double)val);
                // The scale and reference pass through the 1-2-5 and decade rounding in
                // GetFinalScaleValue before they are applied.
                GetFinalScaleValue(raw, out final);

                // Both writes share one try block, so if setting the resolution throws, the
                // reference value is not written either; the exception is logged.
                try
                {
                    Scaling.Resolution = Convert.ToSingle(final.scale);
                    Scaling.ReferenceValue = Convert.ToSingle(final.reference);
                }
                catch (Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught in setting ReferenceValue: {0}" 
                                                             + ex.ToString(), ex);
                }             
            }

            /// <summary>
            /// A new formatter is created on each call and turns the value into its display text.
            /// </summary>
            protected static string GetDisplayString(Double value)
            {
                FormatStateController formatter = new FormatStateController();
                string output = formatter.FormatString(value);
                return output;
            }
            #endregion
        }
    }
}
