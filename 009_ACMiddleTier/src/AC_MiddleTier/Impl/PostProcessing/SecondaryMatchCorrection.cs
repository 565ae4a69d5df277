/*
 * Applies a secondary match correction to a trace's complex data in three steps: a time-domain
 * first pass over a wide range, a marker peak search on its output, and a final BaseCalModule pass
 * gated around the peak found. PerformProcessing drives it once per sweep: the end-of-sweep
 * handler sets PerformTD, an init through CreateSmcInit runs when PerformTDInit is set, and
 * PerformSMC then runs. Each setup method writes RangeSetup and GateSetup just before the
 * BaseCalModule call that receives this object, so the order of setup and pass calls matters. For
 * transmission with the external ports test set on, peak results are kept per response in the
 * calibrator's SMCPeakParameters, and a response already marked calculated is skipped. The debug
 * writers produce text files only when Write_DEBUG is true.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.IO;
using AC_MiddleTierPublic;
using CenterSpace.NMath.Core;
namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// The deserialization constructor and GetObjectData only call the base class, so the fields
    /// declared in this class are not written to or read from the serialization stream here.
    /// </summary>
    [Serializable()]
    class SecondaryMatchCorrection : AbstractTimeDomain, ISerializable
    {

        /// <summary>
        /// Reset to 0 by PerformSMCWithMinSpan and set to the gate center by
        /// SetupForSMCSecondPassWithMinSpan; read and written through LastPeakCenter.
        /// </summary>
        private double lastPeakCenter;
        /// <summary>
        /// When true, writeBuffer, writeGateValues and WriteRangeValues write text files; when
        /// false they do nothing. No code in this class assigns it.
        /// </summary>
        protected bool Write_DEBUG;
        /// <summary>
        /// Starts with all bits clear and is handed to ResponseHelper.DetermineSParamNeededInTR by
        /// isSparamOrMixedMode.
        /// </summary>
        private BitFieldClass measParamNeeded = new BitFieldClass(BitFieldClass.Flag.Clear);
        /// <summary>
        /// ADVANCED after construction and SetToDefault; PerformProcessing overwrites it from the
        /// calibrator before each run. FASTEST changes the range multiplier, the first-pass start
        /// and the minimum gate and range widths.
        /// </summary>
        private MTEnum.SMCSetupType setupType;
        /// <summary>
        /// Filled from BaseCalModule.checkSPType before processing; SetActualTripDefinition chooses
        /// the trip definition from it.
        /// </summary>
        private MTEnum.TDSparamType sparamType;
        /// <summary>
        /// Guards the end-of-sweep subscription so the handler is added at most once and removed
        /// only when it was added.
        /// </summary>
        private bool subscribeToEOSAlready;

        #region Constructor/Destructor

        /// <summary>
        /// The post-processing type is fixed for this class; SetupType begins as ADVANCED until
        /// PerformProcessing copies the calibrator's value.
        /// </summary>
        public SecondaryMatchCorrection(IIParentTrace parent)
            : base(parent)
        {
            // constant over all instances
            PostProcessingType = MTEnum.PostProcessingBlockType.SecondaryMatchCorrection;
            SetupType = AC_MiddleTierPublic.MTEnum.SMCSetupType.ADVANCED;
        }

        /// <summary>
        /// Field initializers still run here, so measParamNeeded is a cleared bitfield, but
        /// setupType is not set to ADVANCED on this path.
        /// </summary>
        protected SecondaryMatchCorrection(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// The catch only rethrows, so base serialization errors reach the caller with their
        /// original stack.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                base.GetObjectData(info, context);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Restores the gated reflection domain and ADVANCED setup and removes the end-of-sweep
        /// handler before the base reset runs.
        /// </summary>
        internal override void SetToDefault()
        {
            try
            {
                // First set the default back to default
                domainType = AC_MiddleTierPublic.MTEnum.TDModeEnum.GATED_REFLECTION;
                SetupType = MTEnum.SMCSetupType.ADVANCED;
                unsubscribeToEOS();
                base.SetToDefault();
            }
            catch (Exception e)
            {

                // Any failure during the reset is written to the event log and then passed on to
                // the caller.
                MtELWrapper.WriteErrorToEventLog("Exception caught in call to InitializeFromClone of timeDomain.", e);
                throw e;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// The trace's working buffer; PerformSMC(bool) uses it when isMemoryTrace is false.
        /// </summary>
        private List<FloatComplex> InOutData
        {
            get { return ParentTrace.InOutData; }
        }

        /// <summary>
        /// The trace's memory buffer; used only when a memory trace is regenerated.
        /// </summary>
        private List<FloatComplex> MemoryInOutData
        {
            get { return ParentTrace.MemoryInOutBuf; }
        }

        /// <summary>
        /// The first-pass setup methods write the domainType field directly, while the second-pass
        /// setups go through this property.
        /// </summary>
        public override AC_MiddleTierPublic.MTEnum.TDModeEnum DomainType
        {
            get
            {
                return domainType;
            }
            set
            {
                try
                {
                    // Plain assignment; the catch below only rethrows the argument exception
                    // unchanged.
                    if (domainType != value) domainType = value;
                }
                catch (AC_MiddleTierPublic.VNAException.VNAArgumentException e)
                {
                    throw e;
                }
            }
        }

        public MTEnum.SMCSetupType SetupType
        {
            get { return setupType; }
            set { setupType = value; }
        }

        internal MTEnum.TDSparamType SparamType
        {
            get { return sparamType; }
            set { sparamType = value; }
        }

        #endregion

        #region Procedure

        /// <summary>
        /// includes methods for SFSTD
        /// </summary>
        /// <param name="isMemoryTrace"></param>
        internal void PerformSMC(bool isMemoryTrace)
        {
            // Chooses the working or the memory buffer; the choice only affects which list is
            // corrected.
            List<FloatComplex> dts = InOutData;
            if (isMemoryTrace)
            {
                dts = MemoryInOutData;
            }
            PerformSMC(dts, isMemoryTrace);
        }

        /// <summary>
        /// Uses the trace id for the s-parameter type and the debug file suffix, the full
        /// alias-free range for the first pass, and no minimum-span mode.
        /// </summary>
        internal void PerformSMC(List<FloatComplex> dataToUse, bool isMemoryTrace)
        {
            SparamType = BaseCalModule.checkSPType((int)TraceId);
            PerformSMC(dataToUse, SparamType, false, AliasFreeRange, TraceId.ToString(), isMemoryTrace);
        }

        /// <summary>
        /// Lets the caller name the response used as the SMCPeakParameters key; always treats the
        /// data as a normal trace.
        /// </summary>
        internal void PerformSMC(List<FloatComplex> dataToUse, AC_MiddleTierPublic.MTEnum.TDSparamType type,
                AC_MiddleTierPublic.MTEnum.ResponseEnum responseName, string id)
        {
            PerformSMC(dataToUse, type, responseName, false, AliasFreeRange, id, false);
        }

        /// <summary>
        /// Minimum-span mode: clears lastPeakCenter, uses the given span as the first-pass alias
        /// range and "t" as the debug suffix. With WithMinSpan true the SFSTD caching path is
        /// skipped and a failed peak search falls back to SetupForSMCSecondPassWithMinSpan.
        /// </summary>
        internal void PerformSMCWithMinSpan(List<FloatComplex> dataToUse, AC_MiddleTierPublic.MTEnum.TDSparamType sparamType, double spanRange)
        {
            lastPeakCenter = 0;
            PerformSMC(dataToUse, sparamType, true, spanRange, "t", false);
        }

        /// <summary>
        /// Writes one tab-separated line per point (index, real, imaginary); the file named after
        /// param is overwritten on each call.
        /// </summary>
        protected void writeBuffer(string param, List<FloatComplex> data)
        {
            try
            {
                string filename = param;
                if (Write_DEBUG)
                {
                    string aPath = @"C:\";
                    if (!Directory.Exists(aPath + "DJData"))
                    {
                        System.IO.Directory.CreateDirectory(aPath + "DJData");
                    }
                    string newPath = aPath + "\\DJData\\";
                    StreamWriter sw = new StreamWriter(newPath + filename + ".txt");
                    int count = data.Count;
                    for (int j = 0; j < count; j++)
                    {
                        sw.WriteLine("{0}\t{1}\t{2}", j, data[j].Real, data[j].Imag);
                    }
                    sw.Close();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// Same as the complex overload but writes index and value per line, used for first-pass
        /// outputs.
        /// </summary>
        protected void writeBuffer(string param, List<float> data)
        {
            try
            {
                string filename = param;
                if (Write_DEBUG)
                {
                    string aPath = @"C:\";
                    if (!Directory.Exists(aPath + "DJData"))
                    {
                        System.IO.Directory.CreateDirectory(aPath + "DJData");
                    }
                    string newPath = aPath + "\\DJData\\";
                    StreamWriter sw = new StreamWriter(newPath + filename + ".txt");
                    int count = data.Count;
                    for (int j = 0; j < count; j++)
                    {
                        sw.WriteLine("{0}\t{1}", j, data[j]);
                    }
                    sw.Close();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        internal double LastPeakCenter
        {
            get { return lastPeakCenter; }
            set { lastPeakCenter = value; }
        }
        #region SPECIAL_SMC_FEATURE
        /// <summary>
        /// Runs the final pass for a peak center the caller already knows: recenters range and gate
        /// on it, corrects dataToUse, then dumps the result.
        /// </summary>
        internal void PerformFinalSMC(double peakCenter,
            List<FloatComplex> dataToUse, MTEnum.TDSparamType sparamType, string id)
        {
            SetupForSMCSecondPass(peakCenter, sparamType, id);
            PerformFinalSMC(dataToUse, sparamType);
            writeBuffer("SMCDataFinal" + id, dataToUse);
        }

        /// <summary>
        /// Maps maxIndex linearly onto the current range: with Start 0, Span 10 ns, 201 points and
        /// maxIndex 50 the center is 0 + 10 ns × 50/200 = 2.5 ns. The gate is then placed there
        /// even though no peak passed the search.
        /// </summary>
        internal void PerformFinalSMCWhenPeakNotFound(int maxIndex, List<FloatComplex> dataToUse, int freqPoints, bool WithMinSpan, MTEnum.TDSparamType sparamType, string id)
        {
            double peakCenter = (RangeSetup.Start + (RangeSetup.Span * ((double)maxIndex / (freqPoints - 1))));
            if (WithMinSpan)
                SetupForSMCSecondPassWithMinSpan(peakCenter, sparamType);
            else
                SetupForSMCSecondPass(peakCenter, sparamType, id);
            PerformFinalSMC(dataToUse, sparamType);
        }

        /// <summary>
        /// Takes the response name from the parent trace, so the SFSTD dictionary key is the
        /// trace's own response.
        /// </summary>
        internal void PerformSMC(List<FloatComplex> dataToUse, MTEnum.TDSparamType sparamType, bool WithMinSpan, double aliasRange, string id, bool isMemoryTrace)
        {
            PerformSMC(dataToUse, sparamType, this.ParentTrace.Response.ParamName, WithMinSpan, aliasRange, id, isMemoryTrace);
        }
        internal void PerformSMC(List<FloatComplex> dataToUse, MTEnum.TDSparamType sparamType,
            MTEnum.ResponseEnum responseName, bool WithMinSpan, double aliasRange, string id, bool isMemoryTrace)
        {
            // Label of the path taken, stored as StagePeakOk in the peak dictionary when SFSTD
            // handling is active.
            string stage = " ";
            bool performSFSTD = false;
            // SFSTD handling applies only for transmission with the external ports test set on and
            // outside minimum-span mode.
            if ((SystemControl.Instance.Configuration.IsExternalPortsTestSetOn) && (sparamType == AC_MiddleTierPublic.MTEnum.TDSparamType.TRANSMISSION)
                && (!WithMinSpan))
            {
                performSFSTD = true;
                Dictionary<AC_MiddleTierPublic.MTEnum.ResponseEnum, ISMCPeakParameter> tmpSMCPeakDictionary
                    = ((RFCalibrator)ChannelComponents.TrCalibrator).SMCPeakParameters;
                // A response already marked calculated returns here, before any pass or debug
                // write, so its data is left as passed in.
                if (tmpSMCPeakDictionary.ContainsKey(responseName))
                    if (tmpSMCPeakDictionary[responseName].IsCalculated) return;
            }

            writeBuffer("SMCDataInInitial" + id, dataToUse);
            // The first-pass range must be set before PerformSmcFirstPass is called, which
            // receives this object.
            SetupForSMCFirstPass(aliasRange, id);
            List<float> SMCDataOut = new List<float>();
            // The first pass writes one float series into SMCDataOut; the peak search indexes this
            // list.
            BaseCalModule.PerformSmcFirstPass(this, ActualTripDefinition, (int)this.TraceId, dataToUse, SMCDataOut, sparamType);
            if (WithMinSpan)
                writeBuffer("SEQSMCFirstPass" + id, SMCDataOut);
            else
                writeBuffer("SMCFirstPass" + id, SMCDataOut);
            if (SMCDataOut != null)
            {
                int maxIndex;
                bool peakSearchOkay = false;
                // One search item collection is shared by every peak search in this call.
                IMarkerSearchItemCollection searchItems = new MarkerSearchItemCollection();
                // next peak search
                PerformPeakSearchAndCheck(SMCDataOut, out maxIndex, out peakSearchOkay,
                    searchItems);
                // NumPoints is the divisor base when an output index is converted to a time in the
                // current range.
                int freqPoints = ChannelComponents.FrequencySweep.NumPoints;
                // No peak passed the check: narrow the range around the maximum and repeat the
                // first pass before deciding.
                if (!peakSearchOkay)
                {
                    // move the marker data point index to where the max is 
                    double peakCenter = (RangeSetup.Start + (RangeSetup.Span * ((double)maxIndex / (freqPoints - 1))));
                    // do SMC one more time
                    SetupForSMCRefinedFirstPass(peakCenter, sparamType);
                    // Cleared so the refined pass fills the list from index 0 instead of appending
                    // to the first output.
                    SMCDataOut.Clear();
                    BaseCalModule.PerformSmcFirstPass(this, ActualTripDefinition, (int)this.TraceId, dataToUse, SMCDataOut, sparamType);
                    if (SMCDataOut != null)
                    {
                        if (WithMinSpan)
                            writeBuffer("SEQSMCRefinedFirstPass" + id, SMCDataOut);
                        else
                            writeBuffer("SMCRefinedFirstPass" + id, SMCDataOut);
                        PerformPeakSearchAndCheck(SMCDataOut, out maxIndex, out peakSearchOkay, searchItems);
                        // Three outcomes: no peak outside SFSTD still gates around the maximum; no
                        // peak under SFSTD runs no final pass; a found peak gates around it. The
                        // refined range is current here, so maxIndex maps through that range, not
                        // the first one.
                        if ((!peakSearchOkay) && (!performSFSTD))
                        {
                            stage = "PeakNotFound";
                            PerformFinalSMCWhenPeakNotFound(maxIndex, dataToUse, freqPoints, WithMinSpan, sparamType, id);
                        }
                        else if (!peakSearchOkay)
                            stage = "NoPeakFound";
                        else
                        {
                            stage = "AfterRefineFirstPass";
                            SetupGateInfoForFinalPass(maxIndex, sparamType, id, performSFSTD, responseName);
                            WriteRangeValues("RangeValueBeforeFinalSMC" + id, RangeSetup.Start, RangeSetup.Stop, RangeSetup.Span, RangeSetup.Center);
                            PerformFinalSMC(dataToUse, sparamType);
                        }
                    }
                }
                else
                {
                    // The first search succeeded, so the gate is built on the first-pass range and
                    // no refinement runs.
                    stage = "FirstPass";
                    SetupGateInfoForFinalPass(maxIndex, sparamType, id, performSFSTD, responseName);
                    WriteRangeValues("RangeValueBeforeFinalSMC" + id, RangeSetup.Start, RangeSetup.Stop, RangeSetup.Span, RangeSetup.Center);
                    PerformFinalSMC(dataToUse, sparamType);
                }
                // Records the outcome for SFSTD so later calls for the same response return early
                // at the IsCalculated check.
                if (performSFSTD)
                {
                    Dictionary<AC_MiddleTierPublic.MTEnum.ResponseEnum, ISMCPeakParameter> tmpSMCPeakDictionary
                        = ((RFCalibrator)ChannelComponents.TrCalibrator).SMCPeakParameters;
                    if (tmpSMCPeakDictionary.ContainsKey(responseName))
                    {
                        if (peakSearchOkay)
                            tmpSMCPeakDictionary[responseName].SetPeakInfo(peakSearchOkay, SMCDataOut[maxIndex], maxIndex);
                        else
                        {
                            // On failure only the flag and the index of the maximum are kept.
                            tmpSMCPeakDictionary[responseName].PeakFound = false;
                            tmpSMCPeakDictionary[responseName].LastMaxIndex = maxIndex;
                        }
                        tmpSMCPeakDictionary[responseName].StagePeakOk = stage;
                        tmpSMCPeakDictionary[responseName].IsADisplayTrace = true;
                        // Setting IsCalculated is what makes later calls for this response skip
                        // the whole correction.
                        tmpSMCPeakDictionary[responseName].IsCalculated = true;
                        // traceNumber in not valid until after leave Sensor lock state or put calkit into model.?? so just do this anytime.
                        tmpSMCPeakDictionary[responseName].TraceNum = this.parentTrace.TraceNum;
                    }
                }
            }
            // Dumps dataToUse after whatever path ran, including the paths that ran no final pass.
            writeBuffer("SMCDataFinal" + id, dataToUse);
        }

        /// <summary>
        /// Hands the same list as input and output to BaseCalModule.PerformSmc, using the range and
        /// gate set beforehand.
        /// </summary>
        internal void PerformFinalSMC(List<FloatComplex> dataToUse, MTEnum.TDSparamType type)
        {
            BaseCalModule.PerformSmc(this, this.ActualTripDefinition, (int)this.TraceId, dataToUse, dataToUse, type);
        }

        #endregion SPECIAL_SMC_FEATURE
        /// <summary>
        /// Recreates a cleared bitfield if it was set to null, so the getter never returns null.
        /// </summary>
        public BitFieldClass MeasParamNeeded
        {
            get
            {
                if (measParamNeeded == null)
                    measParamNeeded = new BitFieldClass(BitFieldClass.Flag.Clear);
                return measParamNeeded;
            }
            set { measParamNeeded = value; }
        }

        /// <summary>
        /// S-parameter responses defer to ResponseHelper with the parent trace's response name; a
        /// Mixed response always counts; every other response gives false. The cast to Response
        /// throws for other IResponse types, which PerformProcessing catches and logs.
        /// </summary>
        private bool isSparamOrMixedMode(IResponse item)
        {
            bool retVal = false;
            Response responseItem = (Response)item;
            if (responseItem is SParameter)
            {
                retVal = ResponseHelper.DetermineSParamNeededInTR(measParamNeeded, ParentTrace.Response.ParamName);
            }
            else if (responseItem.ParamName == MTEnum.ResponseEnum.Mixed)
            {
                retVal = true;
            }
            return retVal;
        }

        /// <summary>
        /// Starts the one-second message timer only when no timer is running, the indicator check
        /// passes and the timer is not stopped.
        /// </summary>
        internal override void DisplayProcessingMessage(MTEnum.ChannelEnum ch)
        {
            if (!timerStarted && CheckDisplayMessageIndicator() && !indicator.DisplayMessageTimerStop)
            {
                indicator.Message = ch.ToString() + ": SMC Processing in progress. Please wait.";
                timerStarted = true;
                indicator.Interval = 1000;
                indicator.StartDisplayMessageTimer();
            }
        }

        /// <summary>
        /// Besides starting the timer, resets the spinner index and sends the message to the client
        /// at once, ignoring message suppression.
        /// </summary>
        internal override void DisplayProcessingMessage()
        {
            if (indicator != null)
            {
                indicator.Message = ChanNum.ToString() + ": SMC Processing in progress. Please wait.";
                if (CheckDisplayMessageIndicator())
                {
                    if (!timerStarted && !indicator.DisplayMessageTimerStop)
                    {
                        timerStarted = true;
                        indicator.Interval = 1000;
                        indicator.StartDisplayMessageTimer();
                    }
                    indicator.CurrSpinnerStringIndex = 0;
                    SystemControl.Instance.InformClientOfDisplayMessageIgnoringSuppress(
                            indicator.Message, MTEnum.DisplayInfoType.DisplayActual);
                }
            }
        }

        /// <summary>
        /// Perform time domain processing for the SecondaryMatchCorrection post processing.
        /// </summary>
        public override void PerformProcessing()
        {
            // Every exception is caught and logged here, so processing never throws to its caller,
            // and the indicator is always cleared.
            try
            {
                // If we are not applying don't do anything
                if (IsApply && (!this.ParentTrace.TimeDomainIsApply) && (!ParentTrace.MFGC.IsOn))
                {
                    // Copied on each run because the calibrator's setup type can change after
                    // calibration.
                    SetupType = ChannelComponents.TrCalibrator.SecondaryMatchSetupType; // can be changed after cal completion
                    bool SparamNeededForTrace = isSparamOrMixedMode(ParentTrace.Response);

                    if (SparamNeededForTrace)
                    {
                        DisplayProcessingMessage();
                        // Because we are in the trace processing we don't need to recalculate the alias free range
                        SparamType = BaseCalModule.checkSPType((int)TraceId);
                        // Initialization must come before the correction; PerformTDInitialization
                        // clears PerformTDInit once done.
                        if (PerformTDInit)
                            PerformTDInitialization(SparamType);

                        // PerformTD is set by the end-of-sweep handler, so the correction runs at
                        // most once per sweep.
                        if (PerformTD)
                        {
                            SetActualTripDefinition();
                            // Any failure triggers one re-initialization and one retry; if the
                            // retry throws, PerformTD stays true, so the next call tries again,
                            // and the outer catch logs it.
                            try
                            {
                                PerformSMC(false);
                            }
                            catch (Exception)
                            {
                                // SMC Init has not been called yet.  But it is not triggered somehow to do so.  
                                //  Do it here.
                                PerformTDInitialization(SparamType);
                                PerformSMC(false);
                            }
                            finally
                            {
                                // Runs whether or not the correction succeeded, so the
                                // transmission/reflection object is told about this trace in every
                                // case.
                                TransmisionReflection trans = (TransmisionReflection)SystemControl.Instance.ChannelCollection[ChanNum].TransmisionReflection;
                                trans.HandleSpecialSMCHandling(parentTrace.TraceNum);
                            }
                            PerformTD = false;
                        }
                        // The memory buffer is corrected whenever regeneration is requested, even
                        // if PerformTD was false.
                        if (ParentTrace.RegenerateMemoryTrace)
                        {
                            PerformSMC(true);
                        }
                    }
                    // No sparams are needed, clear out the perform the various indicators.
                    else
                    {
                        // Without needed s-parameters the pending flags are cleared so stale
                        // requests don't run once the response changes.
                        if (PerformTD)
                            PerformTD = false;
                        if (PerformTDInit)
                            PerformTDInit = false;
                    }
                }
            }
            catch (System.ApplicationException ae)
            {
                // Application exceptions are logged as information, all others as errors.
                MtELWrapper.WriteInfoToEventLog("Application exception in PerformProcessing method of SecondaryMatchCorrection.cs", ae);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Problem in Performing time domain", e);
            }
            finally
            {
                ClearProcessingIndicator();
            }

        }

        /// <summary>
        /// The first-pass range and the second-pass range use 90% of the alias-free range by
        /// default.
        /// </summary>
        private double DfltRangeMultiplier
        {
            get { return 0.90; }
        }
        /// <summary>
        /// For an alias-free range of 100 ns, ADVANCED gives a 90 ns first-pass span and FASTEST
        /// 150 ns.
        /// </summary>
        internal double GetRangeMultiplier()
        {
            double retVal = DfltRangeMultiplier;
            if (this.SetupType == AC_MiddleTierPublic.MTEnum.SMCSetupType.FASTEST)
            {
                retVal = 1.50; // allow to 1.5 * maximum alias free range
            }
            return retVal;
        }



        #region SMCFirstPass

        /// <summary>
        /// Starts two steps before time zero, with a step of 4 / sweep span. Example: 10 GHz span
        /// gives 0.4 ns steps, start −0.8 ns; with a 100 ns alias range and ADVANCED, span 90 ns,
        /// stop 89.2 ns, center 44.2 ns. FASTEST starts at 0 with span, stop 150 ns and center 75
        /// ns.
        /// </summary>
        internal void SetupForSMCFirstPass(double aliasRange, string id)
        {
            domainType = AC_MiddleTierPublic.MTEnum.TDModeEnum.GATED_REFLECTION;
            double span = ChannelComponents.FrequencySweep.SpanFreq;
            double stepSizeInSecs = (4.0 / span);
            double stepSmallerThanBoundary = 2.0;
            double rangeMultiplier = GetRangeMultiplier();
            double spanValue = aliasRange * rangeMultiplier;

            double start = ((0 - stepSmallerThanBoundary) * stepSizeInSecs);
            if (this.SetupType == MTEnum.SMCSetupType.FASTEST)
                start = 0;
            double stop = start + spanValue;
            double center = start + (spanValue / 2.0);
            ((TimeDomainRange)RangeSetup).SetValuesWithoutActions(start, stop, spanValue, center, AC_MiddleTierPublic.MTEnum.TDWindowShapeEnum.MINIMUM, AC_MiddleTierPublic.MTEnum.TDDCTerm.DISABLED, AC_MiddleTierPublic.MTEnum.TDExtrapolationMethodType.ZERO);

            WriteRangeValues("RangeSetupForSMCFirstPass" + id, start, stop, spanValue,
                center);
        }

        /// <summary>
        /// maxIndex always comes from the maximum search; the peak searches only decide
        /// peakSearchOkay. A new MARKER1 is made on the trace's marker collection each call.
        /// </summary>
        private void PerformPeakSearchAndCheck(List<float> dataOut,
            out int maxIndex, out bool peakSearchOkay, IMarkerSearchItemCollection searchItems)
        {
            Marker maxMarker = new Marker((IIMarkerCollection)ParentTrace.MarkerCollection, MTEnum.MarkerEnum.MARKER1);
            maxMarker.PerformSearch(dataOut, MTEnum.MarkerSearchType.MAXIMUM);
            // The marker's data point value is truncated to an int index into dataOut.
            maxIndex = (int)maxMarker.MarkerDataPointValue;
            maxMarker.MarkerPeak.Excursion = 1.0f;
            // A peak must rise at least 1 above its surroundings and lie within 11 of the maximum:
            // a maximum of −5 gives a threshold of −16.
            maxMarker.MarkerPeak.Threshold = dataOut[maxIndex] - 11.0f;  // within 11dB
            maxMarker.MarkerPeak.Polarity = MTEnum.TransitionEnum.Positive;
            ((MarkerPeak)maxMarker.MarkerPeak).LastSearchType = MTEnum.MarkerPeakSearchType.PEAK_POSITIVE;
            bool posPeakSearchOkay = false;
            bool negPeakSearchOkay = false;

            // Positive peaks are searched first; the negative search runs only if the positive one
            // fails.
            posPeakSearchOkay = maxMarker.PerformSearchPeak(dataOut, searchItems);
            // If you didn't find it, repeat the search with a different peak search type
            if (!posPeakSearchOkay)
            {
                ((MarkerPeak)maxMarker.MarkerPeak).LastSearchType = MTEnum.MarkerPeakSearchType.PEAK_NEGATIVE;
                negPeakSearchOkay = maxMarker.PerformSearchPeak(dataOut, searchItems);
            }
            // peakSearchOkay becomes true when either the positive or the negative
            // PerformSearchPeak call returns true. Every caller treats true as
            // meaning maxIndex is a usable peak for the gate.
            if (posPeakSearchOkay || negPeakSearchOkay)
            {
                peakSearchOkay = true;
            }
            else
            {
                peakSearchOkay = false;
            }
        }
        #endregion SMCFirstPass
        #region SMCRefinedFirstPass
        /// <summary>
        /// Narrows the range around the first-pass maximum. With a 10 GHz sweep span the step is
        /// 0.1 ns and the base width 0.6 ns; reflection doubles it to 1.2 ns. Transmission is
        /// floored at 1 ns for FASTEST, otherwise at twice the peak's offset from the old range
        /// start, then capped at the old range span.
        /// </summary>
        private void SetupForSMCRefinedFirstPass(double peakCenter,
            MTEnum.TDSparamType type)
        {
            domainType = AC_MiddleTierPublic.MTEnum.TDModeEnum.GATED_REFLECTION;
            // Offset from the range start still in place; e.g. peak 3 ns, start −0.8 ns gives 3.8
            // ns.
            double startValue = (peakCenter - RangeSetup.Start);
            double span = ChannelComponents.FrequencySweep.SpanFreq;
            double stepSizeInSecs = 1.0 / span;
            // Minimum positive window width
            double rangeFudgeFactor = 6;
            double spanValue = rangeFudgeFactor * stepSizeInSecs;
            if (type == MTEnum.TDSparamType.REFLECTION)
                spanValue = spanValue * 2;
            else // TRANSMISSION
            {
                if (this.SetupType == MTEnum.SMCSetupType.FASTEST)
                {
                    //1ns is the minimum range 
                    if (spanValue < 1e-9)
                        spanValue = 1e-9;
                }
                else if (spanValue < (2 * startValue))
                    spanValue = (2 * startValue);
                // Reads the first-pass span before the range below replaces it.
                if (spanValue > RangeSetup.Span)
                    spanValue = RangeSetup.Span;
            }

            double center = peakCenter;
            double span2 = spanValue;
            // With peak 3 ns and a floored width of 7.6 ns the range becomes −0.8 to 6.8 ns,
            // reaching back to the old start.
            double start = (center - (span2 / 2));
            double stop = (center + (span2 / 2));
            ((TimeDomainRange)RangeSetup).SetValuesWithoutActions(start, stop, span2, center, AC_MiddleTierPublic.MTEnum.TDWindowShapeEnum.MINIMUM, AC_MiddleTierPublic.MTEnum.TDDCTerm.DISABLED, AC_MiddleTierPublic.MTEnum.TDExtrapolationMethodType.ZERO);
        }
        #endregion
        #region SMCSecondPassWithMin
        /// <summary>
        /// Second-pass setup for minimum-span mode: recenters the range on the peak with 90% of the
        /// alias-free range, then gates with a base width of the smaller of the peak time and 10 /
        /// sweep span. The peak offset is taken from the old range, while the cap uses the new
        /// range span.
        /// </summary>
        internal void SetupForSMCSecondPassWithMinSpan(double peakCenter,
            MTEnum.TDSparamType type)
        {
            DomainType = MTEnum.TDModeEnum.STEPPED_SPARAM;  // to avoid reflection and transmission not found error message
            // Must be read before the range is reset below, which moves RangeSetup.Start.
            double startOffSetForRange = peakCenter - RangeSetup.Start; // = PeakStart - 0
            // Use the peakCenter as the Center

            double center = peakCenter;
            double rangeMultiplier = DfltRangeMultiplier;
            double span = rangeMultiplier * AliasFreeRange;
            double start = (center - (span / 2));
            double stop = (center + (span / 2));
            ((TimeDomainRange)RangeSetup).SetValuesWithoutActions(start, stop, span, center, AC_MiddleTierPublic.MTEnum.TDWindowShapeEnum.MINIMUM, AC_MiddleTierPublic.MTEnum.TDDCTerm.DISABLED, AC_MiddleTierPublic.MTEnum.TDExtrapolationMethodType.ZERO);
            double startFixedSpan = ChannelComponents.FrequencySweep.SpanFreq;
            double fixedSpan = (10.0 / startFixedSpan);  // typically 15, but this is the reflection fixed gate

            // Example: 10 GHz sweep span gives fixedSpan 1 ns; a peak at 3 ns takes 1 ns, a peak
            // at 0.5 ns takes 0.5 ns; reflection then doubles it.
            double spanValue = peakCenter;
            // Have to make sure we can fit the allCentered peaks in.
            if (fixedSpan < peakCenter) spanValue = fixedSpan;

            if (type == MTEnum.TDSparamType.REFLECTION)
                spanValue *= 2;
            else // TRANSMISSION
            {
                if (this.SetupType == MTEnum.SMCSetupType.FASTEST)
                {
                    //1ns is the minimum gate width
                    if (spanValue < 1e-9)
                        spanValue = 1e-9;
                }
                else if (spanValue < (2 * startOffSetForRange))
                    spanValue = (2 * startOffSetForRange);

                // Compared to the recentered range span, so the gate never exceeds 90% of the
                // alias-free range.
                if (spanValue > RangeSetup.Span)
                    spanValue = RangeSetup.Span;
            }
            double centerForGate = peakCenter;
            double spanForGate = spanValue;
            double startForGate = (centerForGate - (spanForGate / 2));
            double stopForGate = (centerForGate + (spanForGate / 2));
            ((TimeDomainGate)GateSetup).SetValuesWithoutActions(startForGate, stopForGate, spanForGate, centerForGate, false, AC_MiddleTierPublic.MTEnum.TDGateShapeEnum.MINIMUM);
            // Kept for callers through LastPeakCenter.
            lastPeakCenter = centerForGate;
            writeGateValues("GateSetupForSMCSecondPassWithMinSpan", startForGate, stopForGate, spanForGate, centerForGate, startOffSetForRange);
        }
        #endregion SMCSecondPassWithMin
        #region SecondPass
        /// <summary>
        /// CPW and microstrip lines get half-width gates in both second-pass setups.
        /// </summary>
        private bool IsDispersiveLineType(AC_MiddleTierPublic.MTEnum.LineType lType)
        {
            // ignore coaxial because K is always 0
            return lType == MTEnum.LineType.CPW || lType == MTEnum.LineType.MICROSTRIP;
        }
        /// <summary>
        /// Gates around peakIndex mapped through the current range, without changing that range.
        /// Width is K × (1 / sweep span), K coming from the calibrator for the setup type; e.g. K 6
        /// and 10 GHz give 0.6 ns, 0.3 ns on a dispersive line. Transmission uses the same floor
        /// and cap rules as the refined pass.
        /// </summary>
        private void SetupGateInfoForFinalPass(int peakIndex,
            MTEnum.TDSparamType type, string id, bool isSpecialSMCHandling, AC_MiddleTierPublic.MTEnum.ResponseEnum responseName)  // used by SFSTD
        {
            int freqPoints = ChannelComponents.FrequencySweep.NumPoints;
            // To find a peak on a pass band the threshold needed may not be real. The data needs to be corrected 
            // with the peak to peak thresh definition ??.
            double peakCenter = (RangeSetup.Start + (RangeSetup.Span * ((double)peakIndex / (freqPoints - 1))));

            // Offset of the peak from the current range start, used for the transmission floor and
            // written as peak location.
            double startOffSetForRange = peakCenter - RangeSetup.Start;
            // Use the peakCenter as the Center
            // Added to fix reflective chains where peak gets moved too much with decreased 
            // windowFixedSpan factor.

            double span1 = ChannelComponents.FrequencySweep.SpanFreq;
            double windowFixedSpan = (1.0 / span1); //15.0: was too wide and allowing powers-of-2 error to leak for Transmission;
            double secondPassWindowMult = ChannelComponents.TrCalibrator.GetSecondaryMatchKValueToUse(this.SetupType);

            //Number of steps to expand beyond minimum.  
            double gateFudgeFactor = secondPassWindowMult * windowFixedSpan;
            if (IsDispersiveLineType(ChannelComponents.ReferencePlane.LineType))
                gateFudgeFactor = gateFudgeFactor / 2;
            //for transmission use larger span
            if (type == MTEnum.TDSparamType.TRANSMISSION)
            {
                if (this.SetupType == MTEnum.SMCSetupType.FASTEST)
                {
                    //1ns is the minimum gate width
                    if (gateFudgeFactor < 1e-9)
                        gateFudgeFactor = 1e-9;
                }
                else if (gateFudgeFactor < (2 * startOffSetForRange))
                    gateFudgeFactor = (2 * startOffSetForRange);
                // Capped at the range that stays in place for the final pass.
                if (gateFudgeFactor > RangeSetup.Span)
                    gateFudgeFactor = RangeSetup.Span;
            }

            double centerForGate = peakCenter;
            double spanForGate = gateFudgeFactor;
            double startForGate = (centerForGate - (spanForGate / 2));
            double stopForGate = (centerForGate + (spanForGate / 2));
            ((TimeDomainGate)GateSetup).SetValuesWithoutActions(startForGate, stopForGate, spanForGate,
                centerForGate, false, AC_MiddleTierPublic.MTEnum.TDGateShapeEnum.MINIMUM);

            //Range values are updated before final smc is called :

            writeGateValues("GateSetupForSMCFinalPass" + id, startForGate, stopForGate, spanForGate, centerForGate,
               startOffSetForRange);
            // For SFSTD the gate center and index are stored with the current range start in the
            // peak dictionary.
            if (isSpecialSMCHandling)
            {
                Dictionary<AC_MiddleTierPublic.MTEnum.ResponseEnum, ISMCPeakParameter> tmpSMCPeakDictionary
                    = ((RFCalibrator)ChannelComponents.TrCalibrator).SMCPeakParameters;
                if (tmpSMCPeakDictionary.ContainsKey(responseName))
                    tmpSMCPeakDictionary[responseName].SetPeakCenterInfo(centerForGate, peakIndex,
                        RangeSetup.Start);
            }
        }

        /// <summary>
        /// Used when the peak center is given directly: recenters the range on it with 90% of the
        /// alias-free range, then gates as SetupGateInfoForFinalPass does. The peak offset comes
        /// from the old range start, while the transmission cap uses the new range span.
        /// </summary>
        private void SetupForSMCSecondPass(double peakCenter, MTEnum.TDSparamType type, string id)
        {
            DomainType = MTEnum.TDModeEnum.STEPPED_SPARAM;  // to avoid reflection and transmission not found error message
            // Read before the range is rewritten, so the offset refers to the previous range.
            double startOffSetForRange = peakCenter - RangeSetup.Start; // = PeakStart - 0
            // Use the peakCenter as the Center

            double center = peakCenter;
            double rangeMultiplier = DfltRangeMultiplier;
            double span = rangeMultiplier * AliasFreeRange;
            double start = (center - (span / 2));
            double stop = (center + (span / 2));
            ((TimeDomainRange)RangeSetup).SetValuesWithoutActions(start, stop, span, center, AC_MiddleTierPublic.MTEnum.TDWindowShapeEnum.MINIMUM, AC_MiddleTierPublic.MTEnum.TDDCTerm.DISABLED, AC_MiddleTierPublic.MTEnum.TDExtrapolationMethodType.ZERO);
            double startFixedSpan = ChannelComponents.FrequencySweep.SpanFreq;
            double fixedSpan = (1.0 / startFixedSpan);  // typically 15, but this is the reflection fixed gate
            double secondPassWindowMult = ChannelComponents.TrCalibrator.GetSecondaryMatchKValueToUse(this.SetupType);
            //Number of steps to expand beyond minimum.  
            double gateFixedSpan = secondPassWindowMult * fixedSpan;
            if (IsDispersiveLineType(ChannelComponents.ReferencePlane.LineType))
                gateFixedSpan = gateFixedSpan / 2;
            //for transmission use larger span
            if (type == MTEnum.TDSparamType.TRANSMISSION)
            {
                if (this.SetupType == MTEnum.SMCSetupType.FASTEST)
                {
                    //1ns is the minimum range 
                    if (gateFixedSpan < 1e-9)
                        gateFixedSpan = 1e-9;
                }
                else if (gateFixedSpan < (2 * startOffSetForRange))
                    gateFixedSpan = (2 * startOffSetForRange);
                // After the range reset, RangeSetup.Span here is 0.9 × AliasFreeRange.
                if (gateFixedSpan > RangeSetup.Span)
                    gateFixedSpan = RangeSetup.Span;
            }

            double centerForGate = peakCenter;
            double spanForGate = gateFixedSpan;
            double startForGate = (centerForGate - (spanForGate / 2));
            double stopForGate = (centerForGate + (spanForGate / 2));
            ((TimeDomainGate)GateSetup).SetValuesWithoutActions(startForGate, stopForGate, spanForGate, centerForGate, false, AC_MiddleTierPublic.MTEnum.TDGateShapeEnum.MINIMUM);
            //Range values are already updated before Final SMC called :

            writeGateValues("GateSetupForSMCSecondPass" + id, startForGate, stopForGate, spanForGate, centerForGate,
               startOffSetForRange);
        }
        #endregion SecondPass

        /// <summary>
        /// One file per call named after param; peakLocation receives the peak's offset from the
        /// range start, not an absolute time.
        /// </summary>
        protected void writeGateValues(string param, double gateStart, double gateStop, double gateSpan,
            double gateCenter, double peakLocation)
        {
            try
            {
                string filename = param;
                if (Write_DEBUG)
                {
                    string aPath = @"C:\";
                    if (!Directory.Exists(aPath + "DJData"))
                    {
                        System.IO.Directory.CreateDirectory(aPath + "DJData");
                    }
                    string newPath = aPath + "\\DJData\\";
                    StreamWriter sw = new StreamWriter(newPath + filename + ".txt");
                    sw.WriteLine(param + " routine called.");
                    sw.WriteLine("Gate Start: " + gateStart.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    sw.WriteLine("Gate Stop: " + gateStop.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    sw.WriteLine("Gate Span: " + gateSpan.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    // Gate center and peak location are not valid as invariant, but Range center on next line is.  Leave as is as 
                    // this is a debug writer function.
                    sw.WriteLine("Gate Center: " + gateCenter.ToString(System.Globalization.CultureInfo.InstalledUICulture));
                    sw.WriteLine("Peak Location" + peakLocation.ToString(System.Globalization.CultureInfo.InstalledUICulture));
                    sw.WriteLine("Range Start: " + RangeSetup.Start.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    sw.WriteLine("Range Stop: " + RangeSetup.Stop.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    sw.Close();
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same file layout as writeGateValues for the range only; callers pass the current
        /// RangeSetup values.
        /// </summary>
        protected void WriteRangeValues(string param, double rangeStart, double rangeStop,
            double rangeSpan, double rangeCenter)
        {
            try
            {
                string filename = param;
                if (Write_DEBUG)
                {
                    string aPath = @"C:\";
                    if (!Directory.Exists(aPath + "DJData"))
                    {
                        System.IO.Directory.CreateDirectory(aPath + "DJData");
                    }
                    string newPath = aPath + "\\DJData\\";
                    StreamWriter sw = new StreamWriter(newPath + filename + ".txt");
                    sw.WriteLine(param + " routine called.");
                    sw.WriteLine("Range Start: " + rangeStart.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    sw.WriteLine("Range Stop: " + rangeStop.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    sw.WriteLine("Range Span: " + rangeSpan.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    sw.WriteLine("Range Center: " + rangeCenter.ToString(System.Globalization.CultureInfo.InstalledUICulture));
                    sw.Close();
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Must run before CreateSmcInit and each BaseCalModule pass, which all receive
        /// ActualTripDefinition.
        /// </summary>
        protected override void SetActualTripDefinition()
        {
            if (SparamType == MTEnum.TDSparamType.TRANSMISSION)
                ActualTripDefinition = MTEnum.TDTripDefinitionEnum.Positive;
            else // REFLECTION
                ActualTripDefinition = MTEnum.TDTripDefinitionEnum.PeakToPeak;
        }

        /// <summary>
        /// Alias-free range is 1 / frequency step; e.g. a 50 MHz step gives 20 ns. A zero step
        /// yields 0 instead of dividing by zero.
        /// </summary>
        public override void CalculateAliasFreeRange()
        {
            double aliasFreeRange = AliasFreeRange;
            if (ChannelComponents.FrequencySweep.StepSize == 0)
                aliasFreeRange = 0;
            else
                aliasFreeRange = (1.0 / ChannelComponents.FrequencySweep.StepSize);
            AliasFreeRange = aliasFreeRange;
        }

        /// <summary>
        /// Order matters: the new range feeds the apply check, and the init request depends on the
        /// resulting IsApply.
        /// </summary>
        public override void PerformFreqChangeAction()
        {
            CalculateAliasFreeRange();
            SetIsApply(); // could make alias range too small to apply
            InitTDFunctionNoActionSet();
        }
        /// <summary>
        /// Only requests an init; PerformProcessing carries it out on the next run.
        /// </summary>
        public override void InitTDFunction()
        {
            if (IsApply)
                PerformTDInit = true;
        }

        public override void InitTDFunctionNoActionSet()
        {
            if (IsApply)
                PerformTDInit = true;
        }

        /// <summary>
        /// Trip definition is set first because CreateSmcInit receives it; clearing the flag stops
        /// repeated inits.
        /// </summary>
        protected override void PerformTDInitialization(MTEnum.TDSparamType mySparamType)
        {
            SetActualTripDefinition();
            BaseCalModule.CreateSmcInit(this, ActualTripDefinition, (int)this.TraceId, mySparamType);
            PerformTDInit = false;
        }

        /// <summary>
        /// Whether correction is allowed comes only from the calibrator's
        /// CanApplySecondaryMatchCorrection.
        /// </summary>
        private bool CanBeApplied()
        {
            // need to create a wrapper
            RFCalibrator trCal = ((RFCalibrator)ChannelComponents.TrCalibrator);
            return (trCal.CanApplySecondaryMatchCorrection);
        }

        /// <summary>
        /// Always assigns IsApply, so the setter's side effects run even when the value doesn't
        /// change.
        /// </summary>
        internal void SetIsApply()
        {
            if (CanBeApplied())
                IsApply = true;
            else
                IsApply = false;
        }


        /// <summary>
        /// Setting either value clears PerformTD, dropping any pending sweep run. True subscribes
        /// to the end-of-sweep event; false unsubscribes and clears the processing indicator.
        /// </summary>
        public override bool IsApply
        {
            get
            {
                return timeDomainApply;
            }
            set
            {
                timeDomainApply = value;
                PerformTD = false;
                if (value)
                    subscribeToEOS();
                else
                {
                    unsubscribeToEOS();
                    ClearProcessingIndicator();
                }
            }
        }
        
        /// <summary>
        /// Removing with a new delegate works because delegates for the same target and method
        /// compare equal.
        /// </summary>
        private void unsubscribeToEOS()
        {
            if (subscribeToEOSAlready)
            {
                ProcessingParams.EndSweepEvent -= new EventHandler(ProcessingParams_EndSweepEvent);
                subscribeToEOSAlready = false;
            }
        }
        
        private void subscribeToEOS()
        {
            if (!subscribeToEOSAlready)
            {
                ProcessingParams.EndSweepEvent += new EventHandler(ProcessingParams_EndSweepEvent);
                subscribeToEOSAlready = true;
            }
        }
        
        /// <summary>
        /// Only flags work; the correction itself runs later in PerformProcessing.
        /// </summary>
        private void ProcessingParams_EndSweepEvent(object sender, EventArgs e)
        {
            PerformTD = true;
        }
        #endregion
    }
}
