/*
 * Converts a noise figure channel's trace data, point by point, into the quantity the trace shows,
 * as a trace-level post-processing block. PerformProcessing checks that the channel is a noise
 * figure measurement and caches the active noise figure setup in noiseFigureSetup. It may also
 * store the trace to memory and switch its view, then passes a buffer and an index range to
 * PerformNoisePowerPostProcessing. For noise power responses, each point's real part may be
 * replaced in combiner configurations, divided or multiplied by |S21|^2 of a loaded network, then
 * turned into noise factor, noise temperature or gain, or kept as power; for S-parameter responses
 * each point is overwritten by a looked-up device S-parameter. The helpers all read
 * noiseFigureSetup, so they rely on PerformProcessing having set it first.
 */
using System;
using System.Collections.Generic;

using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.Sweep;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl.PostProcessing
{    
    /// <summary>
    /// Post-processing block of type NoiseFigure that rewrites the in-out data of the single trace
    /// given at construction.
    /// </summary>
    [Serializable]
    internal class NoiseFigureTracePostProcessing : PostProcessingControlBase, INoiseFigureTracePostProcessing
    {
        /// <summary>
        /// Backing fields for the 1-based DisplayStart and DisplayStop properties; no processing
        /// step in this class reads them.
        /// </summary>
        private int displayStart, displayStop;
        /// <summary>
        /// Owning trace: its TraceNum picks the trace that is processed, and casting it to Trace
        /// supplies the response configuration used by the receiver and S-parameter selection
        /// helpers.
        /// </summary>
        private IIParentTrace parentTrace;
        /// <summary>
        /// Active noise figure setup, captured at the start of each PerformProcessing call; every
        /// lookup helper below dereferences it, so it is null until PerformProcessing has run once.
        /// </summary>
        private IAbstractNoiseFigure noiseFigureSetup;
        #region Constructors
        /// <summary>
        /// Passes the action and block type NoiseFigure to the base, keeps the owning trace, and
        /// marks the block as trace processing.
        /// </summary>
        public NoiseFigureTracePostProcessing(ActionClass.IIActionClass action, IIParentTrace parentTrace)
        : 
            base(action, MTEnum.PostProcessingBlockType.NoiseFigure)
        {             
            // Stored before anything else because Parent, NumPoints and the processing methods all
            // resolve through this reference.
            this.parentTrace = parentTrace;
            IsATraceProcessing = true;
        }

        #endregion //Constructors

        /// <summary>
        /// Has no body, so resetting to default changes no field of this block.
        /// </summary>
        internal void SetToDefault()
        {
        }

        /// <summary>
        /// The setter replaces the owning trace; every later lookup of TraceNum or response
        /// configuration uses the new value.
        /// </summary>
        internal IIParentTrace Parent
        {
            get { return parentTrace; }
            set { parentTrace = value; }
        }

        internal int NumPoints
        {
            // Point count is read live from the parent trace on each access, not stored here.
            get { return Parent.NumPoints; }
        }

        #region Private Methods
        /// <summary>
        /// Override abstract method declared in base PostProcessingControlBase. 
        /// Used by post-processing to determine this measurement type is valid for this post-processing block.
        /// </summary>
        public override bool IsValidMeasurement
        {
            get
            {
                bool retVal = true; // start with it being valid
                // Re-read on every access from the channel at ChanNum, so a channel switched away
                // from noise figure makes the block invalid on the next pass.
                if (SystemControl.Instance.ChannelCollection[ChanNum].ApplicationMeasurementType != MTEnum.ApplicationMeasurementEnum.NoiseFigure)
                {// It is NOT Noise Figure; not valid for this post processing block
                    retVal = false;
                }
                return retVal;
            }
        }

        /// <summary>
        /// Enroute to NoiseFigureCollection
        /// </summary>
        private INoiseFigureCollection NoiseFigureColl
        {
            get
            {
                // Resolved through ChannelComponents on every access rather than cached, so it
                // follows whatever collection the channel currently holds.
                return ChannelComponents.NoiseFigureCollection;
            }
        }

        /// <summary>
        /// For Noise Figure, this method just determines the start and stop points to pass off the task of performing to performProcessing(start,stop)
        /// </summary>
        public override void PerformProcessing()
        {
            try
            {
                // A channel that is not a noise figure measurement returns here silently, leaving
                // the buffer exactly as it arrived.
                if (!IsValidMeasurement)
                {
                    return;
                }

                // Parent.TraceNum indexes the channel's trace collection; that trace's InOutData
                // is the buffer the rest of the method rewrites.
                ITrace des = this.ChannelComponents.TraceCollection[(int)Parent.TraceNum];

                // Must be captured before any helper runs, because every helper below reads
                // noiseFigureSetup.
                noiseFigureSetup = NoiseFigureColl.ActiveNoiseFigure;
                List<FloatComplex> inOutData = des.InOutData;

                int indexStart = 0;
                int indexStop = 0;
                // Runs before the buffer is rewritten, so for S-parameter responses or combiner
                // B1/B2 configurations the trace is stored to memory ahead of the overwrite below.
                this.SetTraceModeForNoiseFigure(des);
                // Regenerate case: the whole live buffer is processed first, then the memory
                // buffer over the same range taken from the live buffer's count; with 201 points
                // both passes cover indices 0 through 200.
                if (this.Parent.RegenerateMemoryTrace)
                {
                    indexStart = 0;
                    indexStop = inOutData.Count - 1;
                    this.PerformNoisePowerPostProcessing(ref des, ref inOutData, indexStart, indexStop);
                    // After this swap the shared call below processes the memory buffer, so in
                    // this case the processing method runs twice in total.
                    inOutData = Parent.MemoryInOutBuf;
                }
                else
                {
                    // Otherwise only the window the base class marks for processing is rewritten.
                    indexStart = base.StartProcessIndex;
                    indexStop = base.StopProcessIndex;
                }
                this.PerformNoisePowerPostProcessing(ref des, ref inOutData, indexStart, indexStop);
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so points already written before a failure
                // stay rewritten while later points keep their raw values.
                MtELWrapper.WriteErrorToEventLog("Exception caught in PerformProcessing of NoiseFigure.", ex);
            }
        }

        /// <summary>
        /// Response configuration passed to the insertion and available gain lookups.
        /// </summary>
        private MTEnum.NoiseFigureResponseConfigurationEnum DiffNFResponseConfig
        {
            get
            {
                // With option 048 the configuration of this trace is read from the channel's
                // transmission/reflection trace collection; without it the value is fixed to
                // DUT_ReceiverB2.
                if (SystemControl.Instance.Configuration.OptionsAvailable.DifferentialNoiseFigure_048)
                {
                    return SystemControl.Instance.ChannelCollection[this.ChanNum].TransmisionReflection.TraceCollection[
                        this.parentTrace.TraceNum].NoiseFigureResponseConfiguration;
                }
                else
                {
                    return MTEnum.NoiseFigureResponseConfigurationEnum.DUT_ReceiverB2;
                }
            }
        }

        /// <summary>
        /// Scales a raw value by the device characterization's receiver calibration offset for the
        /// given channel and point; for example buff 2 with offset 1.5 gives 3.
        /// </summary>
        private double GetNoisePowerValue(
                int index, 
                double buff, 
                MTEnum.DiffNoiseFigureRcvrChannelEnum rcvrChan
            )
        {
            double retVal = 1;
            double noiseRcvrCorrRef = 1;

            noiseRcvrCorrRef = this.noiseFigureSetup.GetDeviceCharacterization().LookupRcvrCalOffset(index, rcvrChan);
            retVal = buff * noiseRcvrCorrRef;
            return retVal;
        }

        /// <summary>
        /// Returns the receiver calibration's noise value for a port times the characterization
        /// offset, or 1e-20 when no noise receiver calibration exists for that port.
        /// </summary>
        private double GetNoiseCalValue(
                int index, 
                MTEnum.PortNumberEnum rcvrPort, 
                IRcvrCalModule receiverCalModule
            )
        {
            double retVal = 1e-20;
            double noiseRcvrCorrRef = 1;
            MTEnum.DiffNoiseFigureRcvrChannelEnum rcvrChan = MTEnum.DiffNoiseFigureRcvrChannelEnum.ReceiverB2;
            
            // PORT1 maps to receiver B1; any other port keeps the B2 default.
            if (rcvrPort == MTEnum.PortNumberEnum.PORT1)
            {
                rcvrChan = MTEnum.DiffNoiseFigureRcvrChannelEnum.ReceiverB1;
            }
            
            // The offset is only looked up when the port has a noise receiver calibration, so the
            // 1e-20 fallback is returned unscaled.
            if (receiverCalModule.RcvrCalCoeffPorts[rcvrPort].NoiseRcvrCal.IsCalExist)
            {
                noiseRcvrCorrRef = this.noiseFigureSetup.GetDeviceCharacterization().LookupRcvrCalOffset(index, rcvrChan);
                retVal = receiverCalModule.GetNoiseCalValue(index, rcvrPort) * noiseRcvrCorrRef;
            }

            return retVal;
        }

        /// <summary>
        /// Chooses which receiver's calibration feeds the noise calculation: B2 without option 048,
        /// the device characterization's channel for two-port DUTs, and otherwise a channel derived
        /// from the trace's response configuration.
        /// </summary>
        private MTEnum.DiffNoiseFigureRcvrChannelEnum GetRcvrChanEnumNeeded()
        {
            MTEnum.DiffNoiseFigureRcvrChannelEnum retVal =
                        MTEnum.DiffNoiseFigureRcvrChannelEnum.ReceiverB2;

            if (SystemControl.Instance.Configuration.OptionsAvailable.DifferentialNoiseFigure_048)
            {
                // Two-port DUTs take the receiver channel straight from the device
                // characterization.
                if (this.NoiseFigureColl.DiffNFDUTConfig == MTEnum.DiffNoiseFigureDUTConfig.TwoPort)
                {
                    retVal = this.noiseFigureSetup.GetDeviceCharacterization().ReceiverChannel;
                }
                else
                {
                    MTEnum.NoiseFigureResponseConfigurationEnum nfResponeConfig
                        = ((Trace)this.Parent).NoiseFigureResponseConfiguration;

                    // Configurations that use both receivers average B1 and B2; any configuration
                    // not listed keeps the B2 default.
                    if (nfResponeConfig == MTEnum.NoiseFigureResponseConfigurationEnum.InputB1OutputB2 ||
                            nfResponeConfig == MTEnum.NoiseFigureResponseConfigurationEnum.InputB2OutputB1)
                    {
                        retVal = MTEnum.DiffNoiseFigureRcvrChannelEnum.ReceiverAvgB1B2;
                    }
                    else if (nfResponeConfig == MTEnum.NoiseFigureResponseConfigurationEnum.DUT_ReceiverB1)
                    {
                        retVal = MTEnum.DiffNoiseFigureRcvrChannelEnum.ReceiverB1;
                    }
                    else if (nfResponeConfig == MTEnum.NoiseFigureResponseConfigurationEnum.DUT_ReceiverB2)
                    {
                        retVal = MTEnum.DiffNoiseFigureRcvrChannelEnum.ReceiverB2;
                    }
                }
            }
            else
            {
                retVal = MTEnum.DiffNoiseFigureRcvrChannelEnum.ReceiverB2;
            }

            return retVal;
        }
        
        // called recursively
        //
        private void PerformNoisePowerPostProcessing(
                ref ITrace currentTrace, 
                ref List<FloatComplex> inOutDataBuffer, 
                int startIndex, 
                int stopIndex
            )
        {
            #region checking the active responseType
            // Only noise power and S-parameter responses are handled; any other response type
            // leaves the buffer unchanged.
            if (currentTrace.Response is NoisePowerResponse)
            {
                // Used for Noise power post processing
                double indIn = 1; 
                double noiseFactor = 0.000009999999747378752;

                // noRcvrCorr holds the network |S21| used for de-embedding and embedding;
                // effectiveBandWidth is only computed in the combiner InputB2OutputB1 case.
                double noRcvrCorr = 1;
                double effectiveBandWidth = 1; 

                int sweepIndex;

                // Worked out once per call, so every point in the range uses the same receiver
                // channel.
                MTEnum.DiffNoiseFigureRcvrChannelEnum rcvrChanEnumNeeded = this.GetRcvrChanEnumNeeded();
                
                lock (inOutDataBuffer)
                {
                    // Lock this buffer for the COM thread so the MT's ConvertToDouble
                    // routine won't fail when @ this point.
                    MTEnum.NoiseFigureGainType noiseFigureGainType = this.NoiseFigureColl.GainType;
                    // stopIndex is inclusive, so start 0 and stop 200 process 201 points.
                    for (sweepIndex = startIndex; sweepIndex <= stopIndex; sweepIndex++)
                    {
                        // Only the real part is used as the measured noise power; the imaginary
                        // part is discarded.
                        indIn = inOutDataBuffer[sweepIndex].Real;
                        // Reset for each point; it stays at 1e-20 unless the calibration condition
                        // below holds.
                        double noiseCalValue = 1e-20;
                        IRcvrCalModule receiverCalModule = this.ChannelComponents.RcvrCalModule;

                        // A calibration value is only fetched for the two modes that compute a
                        // noise factor, and only when a receiver calibration module exists and has
                        // at least one port entry.
                        if ((currentTrace.NoiseFigurePostProcessing == MTEnum.NoiseFigurePostProcessingEnum.NoiseFigureGainCorrection ||
                            currentTrace.NoiseFigurePostProcessing == MTEnum.NoiseFigurePostProcessingEnum.NoiseTemp_K) &&
                            receiverCalModule != null && receiverCalModule.RcvrCalCoeffPorts.Count > 0)
                        {
                            switch (rcvrChanEnumNeeded)
                            {
                                case MTEnum.DiffNoiseFigureRcvrChannelEnum.ReceiverB1:
                                    noiseCalValue = this.GetNoiseCalValue(
                                        sweepIndex,
                                        MTEnum.PortNumberEnum.PORT1, receiverCalModule);
                                    break;
                                case MTEnum.DiffNoiseFigureRcvrChannelEnum.ReceiverB2:
                                    noiseCalValue = this.GetNoiseCalValue(
                                        sweepIndex,
                                        MTEnum.PortNumberEnum.PORT2, receiverCalModule);
                                    break;
                                // Average of both ports' values; for example 4e-21 and 6e-21 give
                                // 5e-21.
                                case MTEnum.DiffNoiseFigureRcvrChannelEnum.ReceiverAvgB1B2:
                                    noiseCalValue = (
                                        this.GetNoiseCalValue(
                                            sweepIndex,
                                            MTEnum.PortNumberEnum.PORT1, receiverCalModule)
                                        + this.GetNoiseCalValue(
                                            sweepIndex,
                                            MTEnum.PortNumberEnum.PORT2, receiverCalModule)
                                            ) / 2;
                                    break;
                            }
                        }

                        // Combiner replacement is skipped while the receiver calibration is being
                        // set up or is in its calibration state, so those passes see the measured
                        // value.
                        if (this.Is4PortDUTCombinerMode() && !this.ActionClass.ChannelComponents.RcvrCalModule.InSettingUpForRcvrCal &&
                                !this.ActionClass.ChannelComponents.RcvrCalModule.InRcvrCalState)
                        {
                            MTEnum.NoiseFigureResponseConfigurationEnum nfResponeConfig
                                = ((Trace)this.Parent).NoiseFigureResponseConfiguration;

                            // InputB2OutputB1 recomputes the point through the combiner
                            // calculation; InputB1OutputB2 has no branch here, so it keeps the
                            // measured value.
                            if (nfResponeConfig == MTEnum.NoiseFigureResponseConfigurationEnum.InputB2OutputB1)
                            {
                                effectiveBandWidth = this.GetEffectiveBandwidth(sweepIndex);
                                double devTemperature = this.noiseFigureSetup.NoiseFigureTemperature;

                                // grab the NoiseFigure4PortDUT
                                NoiseFigure4PortDUT nfd = (NoiseFigure4PortDUT)NoiseFigureColl.NoiseFigure4PortDUT;
                                //  Error protection
                                if (nfd.InterpolatedCombinerSParameterList != null && sweepIndex < nfd.InterpolatedCombinerSParameterList.Count)
                                {
                                    // Interpolated combiner S-parameters are passed only when the
                                    // list exists and covers this point; otherwise the same
                                    // calculation is called with null in their place.
                                    indIn = NoiseFigureHelperClass.CalculateOutputCombinerMeasurement(
                                        sweepIndex,
                                        indIn, 
                                        NoiseFigureColl.NoiseFigure4PortDUT.CombinerMeasurement,
                                        devTemperature, 
                                        effectiveBandWidth, 
                                        NoiseFigureColl.CombinerData, 
                                        nfd.InterpolatedCombinerSParameterList[sweepIndex]);
                                }
                                else
                                {
                                    indIn = NoiseFigureHelperClass.CalculateOutputCombinerMeasurement(
                                        sweepIndex,
                                        indIn, 
                                        NoiseFigureColl.NoiseFigure4PortDUT.CombinerMeasurement,
                                        devTemperature, 
                                        effectiveBandWidth, 
                                        NoiseFigureColl.CombinerData, 
                                        null);
                                }
                            }
                            else if(nfResponeConfig == MTEnum.NoiseFigureResponseConfigurationEnum.DUT_ReceiverB1)
                            {
                                // For receiver B1 the point is replaced by the stored combiner
                                // coefficient at this index, or by 0 when that combiner
                                // calibration does not exist.
                                if (this.NoiseFigureColl.CombinerData[
                                    MTEnum.DiffNoiseFigureCombinerData.ReceiverB1].IsCalExist)
                                {
                                    indIn = this.NoiseFigureColl.CombinerData[
                                      MTEnum.DiffNoiseFigureCombinerData.ReceiverB1].CurrentCoefficientsList[sweepIndex];
                                }
                                else
                                {
                                    indIn = 0;
                                }
                            }
                            else if(nfResponeConfig == MTEnum.NoiseFigureResponseConfigurationEnum.DUT_ReceiverB2)
                            {
                                // Same rule as for B1, using the B2 combiner data.
                                if (this.NoiseFigureColl.CombinerData[
                                    MTEnum.DiffNoiseFigureCombinerData.ReceiverB2].IsCalExist)
                                {
                                    indIn = this.NoiseFigureColl.CombinerData[
                                        MTEnum.DiffNoiseFigureCombinerData.ReceiverB2].CurrentCoefficientsList[sweepIndex];
                                }
                                else
                                {
                                    indIn = 0;
                                }
                            }
                        }
                        
                        // De-embedding runs before embedding, so when both are on, the point is
                        // divided by the de-embed |S21|^2 and then multiplied by the embed
                        // |S21|^2.
                        if (noiseFigureSetup.GetDeviceCharacterization().IsNetworkDeembedOn)
                        {
                            // Called on every point while de-embedding is on, before any network
                            // S-parameter is read.
                            this.NoiseFigureColl.ActiveNoiseFigure.ReCalcSnP_Handler(false);
                            // A loaded S2P network under option NoiseFigure_041 takes precedence;
                            // the differential two-port and four-port helpers are used only when
                            // it does not apply.
                            if (SystemControl.Instance.Configuration.OptionsAvailable.NoiseFigure_041 && noiseFigureSetup.NetworkDeembedSParams != null)
                            {
                                noRcvrCorr = NMathFunctions.Abs(noiseFigureSetup.NetworkDeembedSParams.S21[sweepIndex]);
                            }
                            else if (SystemControl.Instance.Configuration.OptionsAvailable.DifferentialNoiseFigure_048
                                && this.NoiseFigureColl.DiffNFDUTConfig == MTEnum.DiffNoiseFigureDUTConfig.TwoPort)
                            {
                                noRcvrCorr = this.GetDiffNF2PortDUTSParameter(sweepIndex, MTEnum.EmbedType.DeEmbed);
                            }
                            else if (SystemControl.Instance.Configuration.OptionsAvailable.DifferentialNoiseFigure_048
                                && this.NoiseFigureColl.DiffNFDUTConfig == MTEnum.DiffNoiseFigureDUTConfig.FourPort)
                            {
                                noRcvrCorr = this.GetDiffNF4PortDUTSParameter(sweepIndex, MTEnum.EmbedType.DeEmbed);
                            }
                            // Double.Epsilon is the smallest positive double, so this catches a
                            // magnitude of zero; the error is logged and the point is left
                            // unscaled.
                            if (noRcvrCorr <= Double.Epsilon)
                            {
                                // Bad Deembed S21 value or error
                                MtELWrapper.WriteErrorToEventLog(
                                    "Error in Deembeded SParam Values");
                            }
                            else
                            {
                                // Dividing by |S21|^2 works on the power value; for example 2e-12
                                // with |S21| 0.5 becomes 2e-12 / 0.25 = 8e-12.
                                indIn /= NMathFunctions.Pow(noRcvrCorr, 2);
                            }
                        }
                        // Embedding uses the same source precedence as de-embedding, with the
                        // embed network data.
                        if (noiseFigureSetup.GetDeviceCharacterization().IsNetworkEmbedOn)
                        {
                            this.NoiseFigureColl.ActiveNoiseFigure.ReCalcSnP_Handler(false);
                            // As above, the S2P embed network under NoiseFigure_041 is checked
                            // first.
                            if (SystemControl.Instance.Configuration.OptionsAvailable.NoiseFigure_041 && noiseFigureSetup.NetworkEmbedSParams != null)
                            {
                                noRcvrCorr = NMathFunctions.Abs(noiseFigureSetup.NetworkEmbedSParams.S21[sweepIndex]);
                            }
                            else if (SystemControl.Instance.Configuration.OptionsAvailable.DifferentialNoiseFigure_048
                                && this.NoiseFigureColl.DiffNFDUTConfig == MTEnum.DiffNoiseFigureDUTConfig.TwoPort)
                            {
                                noRcvrCorr = this.GetDiffNF2PortDUTSParameter(sweepIndex, MTEnum.EmbedType.Embed);
                            }
                            else if (SystemControl.Instance.Configuration.OptionsAvailable.DifferentialNoiseFigure_048
                                && this.NoiseFigureColl.DiffNFDUTConfig == MTEnum.DiffNoiseFigureDUTConfig.FourPort)
                            {
                                noRcvrCorr = this.GetDiffNF4PortDUTSParameter(sweepIndex, MTEnum.EmbedType.Embed);
                            }
                            if (noRcvrCorr <= Double.Epsilon)
                            {
                                // Bad Embed S21 value or error
                                MtELWrapper.WriteErrorToEventLog(
                                    "Error in Embeded SParam Values");
                            }
                            else
                            {
                                // Embedding multiplies by |S21|^2, the inverse of the de-embed step
                                // above.
                                indIn *= NMathFunctions.Pow(noRcvrCorr, 2);
                            }
                        }

                        // Chooses what is written back for this point; a mode not listed here
                        // leaves the point as it was.
                        switch (currentTrace.NoiseFigurePostProcessing)
                        {
                            case MTEnum.NoiseFigurePostProcessingEnum.NoiseFigureGainCorrection:
                                noiseFactor = this.GetNoiseFactor(indIn, noiseCalValue, sweepIndex, noiseFigureGainType);
                                // The noise factor is narrowed to float and stored as the real
                                // part of the new complex value.
                                inOutDataBuffer[sweepIndex] = new FloatComplex((float)noiseFactor);
                                break;
                            case MTEnum.NoiseFigurePostProcessingEnum.NoiseTemp_K:
                                noiseFactor = this.GetNoiseFactor(indIn, noiseCalValue, sweepIndex, noiseFigureGainType);
                                // Same noise factor as above, converted to a noise temperature
                                // before being stored.
                                double noiseTempKelvin = NoiseFigureCalculations.NoiseTemperature(noiseFactor);
                                inOutDataBuffer[sweepIndex] = new FloatComplex((float)noiseTempKelvin);
                                break;
                            case MTEnum.NoiseFigurePostProcessingEnum.InsertionGain:
                                // Gain modes ignore the measured value and write the
                                // characterization's gain at this point for the current response
                                // configuration.
                                double insertionGain = noiseFigureSetup.GetDeviceCharacterization().LookupInsertionGain(sweepIndex, this.DiffNFResponseConfig);
                                inOutDataBuffer[sweepIndex] = new FloatComplex((float)insertionGain);
                                break;
                            case MTEnum.NoiseFigurePostProcessingEnum.AvailableGain:
                                double availGainIndex = noiseFigureSetup.GetDeviceCharacterization().LookupAvailableGain(sweepIndex, this.DiffNFResponseConfig);
                                inOutDataBuffer[sweepIndex] = new FloatComplex((float)availGainIndex);
                                break;
                            case MTEnum.NoiseFigurePostProcessingEnum.NoisePower_dBc:
                                // Writes the corrected power itself; neither the calibration value
                                // nor a noise factor is used in this mode.
                                inOutDataBuffer[sweepIndex] = new FloatComplex((float)indIn);
                                break;
                        }
                    }
                }
            }

            //check that SParameter with responce type is selected
            else if (currentTrace.Response is SParameter)
            {
                lock (inOutDataBuffer)
                {
                    // Lock this buffer for the COM thread so the MT's ConvertToDouble
                    // routine won't fail when @ this point.
                    for (int sweepIndex = startIndex; sweepIndex <= stopIndex; sweepIndex++)
                    {
                        FloatComplex currentSParam;
                        // The measured value is discarded and the device characterization's
                        // S-parameter for this point is written instead; a parameter name not
                        // listed here writes 1 + 0j.
                        switch (((IResponseSetting)currentTrace.Response).ParamName)
                        {
                            case MTEnum.ResponseEnum.InputReflectionSParam11:
                                currentSParam = this.noiseFigureSetup.GetDeviceCharacterization().LookupSParameter(sweepIndex, MTEnum.SparamSXPEnum.S11);
                                break;
                            case MTEnum.ResponseEnum.OutputReflectionSParam22:
                                currentSParam = this.noiseFigureSetup.GetDeviceCharacterization().LookupSParameter(sweepIndex, MTEnum.SparamSXPEnum.S22);
                                break;
                            case MTEnum.ResponseEnum.OutputReflectionSParam33:
                                currentSParam = this.noiseFigureSetup.GetDeviceCharacterization().LookupSParameter(sweepIndex, MTEnum.SparamSXPEnum.S33);
                                break;
                            case MTEnum.ResponseEnum.OutputReflectionSParam44:
                                currentSParam = this.noiseFigureSetup.GetDeviceCharacterization().LookupSParameter(sweepIndex, MTEnum.SparamSXPEnum.S44);
                                break;
                            case MTEnum.ResponseEnum.InputReflectionSParam21:
                                currentSParam = this.noiseFigureSetup.GetDeviceCharacterization().LookupSParameter(sweepIndex, MTEnum.SparamSXPEnum.S21);
                                break;
                            case MTEnum.ResponseEnum.InputReflectionSParam12:
                                currentSParam = this.noiseFigureSetup.GetDeviceCharacterization().LookupSParameter(sweepIndex, MTEnum.SparamSXPEnum.S12);
                                break;
                            case MTEnum.ResponseEnum.TransmissionThroughSParam31:
                                currentSParam = this.noiseFigureSetup.GetDeviceCharacterization().LookupSParameter(sweepIndex, MTEnum.SparamSXPEnum.S31);
                                break;
                            case MTEnum.ResponseEnum.TransmissionThroughSParam13:
                                currentSParam = this.noiseFigureSetup.GetDeviceCharacterization().LookupSParameter(sweepIndex, MTEnum.SparamSXPEnum.S13);
                                break;
                            case MTEnum.ResponseEnum.TransmissionThroughSParam32:
                                currentSParam = this.noiseFigureSetup.GetDeviceCharacterization().LookupSParameter(sweepIndex, MTEnum.SparamSXPEnum.S32);
                                break;
                            case MTEnum.ResponseEnum.TransmissionThroughSParam23:
                                currentSParam = this.noiseFigureSetup.GetDeviceCharacterization().LookupSParameter(sweepIndex, MTEnum.SparamSXPEnum.S23);
                                break;
                            case MTEnum.ResponseEnum.ReverseTransmissionThroughSParam34:
                                currentSParam = this.noiseFigureSetup.GetDeviceCharacterization().LookupSParameter(sweepIndex, MTEnum.SparamSXPEnum.S34);
                                break;
                            case MTEnum.ResponseEnum.ReverseTransmissionThroughSParam43:
                                currentSParam = this.noiseFigureSetup.GetDeviceCharacterization().LookupSParameter(sweepIndex, MTEnum.SparamSXPEnum.S43);
                                break;
                            case MTEnum.ResponseEnum.ReverseTransmissionThroughSParam24:
                                currentSParam = this.noiseFigureSetup.GetDeviceCharacterization().LookupSParameter(sweepIndex, MTEnum.SparamSXPEnum.S24);
                                break;
                            case MTEnum.ResponseEnum.ReverseTransmissionThroughSParam42:
                                currentSParam = this.noiseFigureSetup.GetDeviceCharacterization().LookupSParameter(sweepIndex, MTEnum.SparamSXPEnum.S42);
                                break;
                            case MTEnum.ResponseEnum.ReverseTransmissionThroughSParam14:
                                currentSParam = this.noiseFigureSetup.GetDeviceCharacterization().LookupSParameter(sweepIndex, MTEnum.SparamSXPEnum.S14);
                                break;
                            case MTEnum.ResponseEnum.ReverseTransmissionThroughSParam41:
                                currentSParam = this.noiseFigureSetup.GetDeviceCharacterization().LookupSParameter(sweepIndex, MTEnum.SparamSXPEnum.S41);
                                break;
                            default:
                                // Unity is written for any response parameter not in the table
                                // above.
                                currentSParam = new FloatComplex(1, 0);
                                break;
                        }
                        inOutDataBuffer[sweepIndex] = currentSParam;
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Returns |S21|, or a chosen path's magnitude, at one point for a two-port differential
        /// DUT, taking embed or de-embed data by embedType and the receiver channel; it returns 1
        /// when no file type matches or the matching data is null.
        /// </summary>
        private double GetDiffNF2PortDUTSParameter(int index, MTEnum.EmbedType embedType)
        {
            double retVal = 1;
            string vnaPath;
            IMTS2PData vnaData;
            IS3PData networkDataFromS3p;
            IS4PData networkDataFromS4p;
            MTEnum.TransmissionPort pathToUse;

            if (embedType == MTEnum.EmbedType.Embed)
            {
                // Receiver B2 uses the main network path and S2P data; any other channel uses the
                // B1 path and data.
                if (this.noiseFigureSetup.GetDeviceCharacterization().ReceiverChannel ==  MTEnum.DiffNoiseFigureRcvrChannelEnum.ReceiverB2)
                {
                    vnaPath = this.noiseFigureSetup.StrNoiseFigureEmbedNetworkPath;
                    vnaData = this.noiseFigureSetup.NetworkEmbedSParams;
                }
                else
                {
                    vnaPath = this.noiseFigureSetup.EmbedNetworkVNAB1Path;
                    vnaData = this.noiseFigureSetup.EmbedVNAB1s2pSParams;
                }
                networkDataFromS3p = ((INoiseFigure)this.noiseFigureSetup).Embeds3pSParams;
                networkDataFromS4p = this.noiseFigureSetup.Embeds4pSParams;
                pathToUse = this.noiseFigureSetup.EmbedPathToUse;
            }
            else
            {
                if (this.noiseFigureSetup.GetDeviceCharacterization().ReceiverChannel ==  MTEnum.DiffNoiseFigureRcvrChannelEnum.ReceiverB2)
                {
                    vnaPath = this.noiseFigureSetup.StrNoiseFigureNetworkPath;
                    vnaData = this.noiseFigureSetup.NetworkDeembedSParams;
                }
                else
                {
                    vnaPath = this.noiseFigureSetup.NetworkVNAB1Path;
                    vnaData = this.noiseFigureSetup.DeembedVNAB1s2pSParams;
                }
                networkDataFromS3p = ((INoiseFigure)this.noiseFigureSetup).Deembeds3pSParams;
                networkDataFromS4p = this.noiseFigureSetup.Deembeds4pSParams;
                pathToUse = this.noiseFigureSetup.DeembedPathToUse;
            }
            // The file type of the selected path decides which data set is read, so a loaded data
            // set whose type does not match the path is ignored.
            MTEnum.SnPType fileType = NoiseFigureHelperClass.GetSnPFileType(vnaPath, false);

            // A two-port file gives |S21| at this point; three- and four-port files give the
            // magnitude of the S-parameter picked by pathToUse.
            if (fileType == MTEnum.SnPType.TwoPort && vnaData != null)
            {
                retVal = NMathFunctions.Abs(vnaData.S21[index]);
            }
            else if (fileType == MTEnum.SnPType.ThreePort && networkDataFromS3p != null)
            {
                retVal = NMathFunctions.Abs(NoiseFigureHelperClass.GetSParamBasedOnPathToUse(pathToUse, networkDataFromS3p)[index]);
            }
            else if (fileType == MTEnum.SnPType.FourPort && networkDataFromS4p != null)
            {
                retVal = NMathFunctions.Abs(NoiseFigureHelperClass.GetSParamBasedOnPathToUse(pathToUse, networkDataFromS4p)[index]);
            }

            return retVal;
        }

        /// <summary>
        /// Returns one transmission magnitude for a four-port differential DUT at one point,
        /// combining the B1 and B2 paths by response configuration; the file type always comes from
        /// the B1 network path.
        /// </summary>
        private double GetDiffNF4PortDUTSParameter(int index, MTEnum.EmbedType embedType)
        {
            double retValOne = 1;
            double retValTwo = 1;
            
            string vnaPath;
            IMTS2PData vnaData;
            IMTS2PData networkData;
            IS4PData networkDataFromS4p;
            MTEnum.TransmissionPort pathToUse;

            if (embedType == MTEnum.EmbedType.Embed)
            {
                // Both the B1 S2P data and the main network data are gathered because the two-port
                // branch may average them.
                vnaPath = this.noiseFigureSetup.EmbedNetworkVNAB1Path;
                vnaData = this.noiseFigureSetup.EmbedVNAB1s2pSParams;
                networkData = this.noiseFigureSetup.NetworkEmbedSParams;
                networkDataFromS4p = this.noiseFigureSetup.Embeds4pSParams;
                pathToUse = this.noiseFigureSetup.EmbedPathToUse;
            }
            else
            {
                vnaPath = this.noiseFigureSetup.NetworkVNAB1Path;
                vnaData = this.noiseFigureSetup.DeembedVNAB1s2pSParams;
                networkData =this.noiseFigureSetup.NetworkDeembedSParams;
                networkDataFromS4p = this.noiseFigureSetup.Deembeds4pSParams;
                pathToUse = this.noiseFigureSetup.DeembedPathToUse;
            }

            // The file type is taken from the B1 path only, even when the result uses the B2 data.
            MTEnum.SnPType fileType = NoiseFigureHelperClass.GetSnPFileType(vnaPath, false);
            MTEnum.NoiseFigureResponseConfigurationEnum nfResponeConfig
                 = ((Trace)this.Parent).NoiseFigureResponseConfiguration;
            
            // Two-port files: a missing data set leaves its value at 1, so a missing B2 set with
            // B1 at 0.9 averages to 0.95.
            if (fileType == MTEnum.SnPType.TwoPort)
            {
                if (vnaData != null)
                {
                    retValOne = NMathFunctions.Abs(vnaData.S21[index]);
                }
                if (networkData != null)
                {
                    retValTwo = NMathFunctions.Abs(networkData.S21[index]);
                }
                // B1 takes the B1 value, B2 takes the main network value, and the two two-receiver
                // configurations average them.
                if (nfResponeConfig == MTEnum.NoiseFigureResponseConfigurationEnum.DUT_ReceiverB1)
                {
                    return retValOne;
                }
                else if (nfResponeConfig == MTEnum.NoiseFigureResponseConfigurationEnum.DUT_ReceiverB2)
                {
                    return retValTwo;
                }
                else if (nfResponeConfig == MTEnum.NoiseFigureResponseConfigurationEnum.InputB2OutputB1
                    || nfResponeConfig == MTEnum.NoiseFigureResponseConfigurationEnum.InputB1OutputB2)
                {
                    // For example 0.9 and 0.7 average to 0.8.
                    return ((retValOne + retValTwo) / 2);
                }
            }
            else if (fileType == MTEnum.SnPType.FourPort)
            {
                // The B2 path is derived from the chosen B1 path, so one setting selects both
                // paths of the pair.
                MTEnum.TransmissionPort pathB2ToUse = NoiseFigureHelperClass.GetPathToUseForVNAB2(pathToUse);

                if (networkDataFromS4p != null)
                {
                    // Both path parameters are converted to double-precision lists of NumPoints
                    // entries so they can be added as complex values below.
                    List<DoubleComplex> compForPathA = NoiseFigureHelperClass.ConvertSParameterToDouble(
                        NoiseFigureHelperClass.GetSParamBasedOnPathToUse(pathToUse, networkDataFromS4p),
                        networkDataFromS4p.NumPoints);
                    List<DoubleComplex> compForPathB = NoiseFigureHelperClass.ConvertSParameterToDouble(
                        NoiseFigureHelperClass.GetSParamBasedOnPathToUse(pathB2ToUse, networkDataFromS4p),
                        networkDataFromS4p.NumPoints);
                    // Filled by the helper through ref parameters with the cross-path terms for
                    // pathToUse.
                    List<DoubleComplex> compForPathCross12 = new List<DoubleComplex>();
                    List<DoubleComplex> compForPathCross34 = new List<DoubleComplex>();
                    // Cross terms are fetched even for the B1 and B2 cases, which do not use them.
                    NoiseFigureHelperClass.GetCrossSParamsBasedOnPathToUse(pathToUse, networkDataFromS4p,
                        ref compForPathCross12, ref compForPathCross34);
                    
                    if (nfResponeConfig == MTEnum.NoiseFigureResponseConfigurationEnum.DUT_ReceiverB1)
                    {
                        return NMathFunctions.Abs(compForPathA[index]);
                    }
                    else if (nfResponeConfig == MTEnum.NoiseFigureResponseConfigurationEnum.DUT_ReceiverB2)
                    {
                        return NMathFunctions.Abs(compForPathB[index]);
                    }
                    else if (nfResponeConfig == MTEnum.NoiseFigureResponseConfigurationEnum.InputB2OutputB1)
                    {
                        // Subtracts the cross terms before halving; with A 0.9, B 0.8 and both
                        // cross terms 0.05 (real), |1.7 - 0.1| / 2 gives 0.8.
                        return NMathFunctions.Abs(
                            ((compForPathA[index] + compForPathB[index])
                            - compForPathCross12[index] - compForPathCross34[index])
                           ) / 2;
                    }
                    else if (nfResponeConfig == MTEnum.NoiseFigureResponseConfigurationEnum.InputB1OutputB2)
                    {
                        // Adds the cross terms; with the same numbers |1.7 + 0.1| / 2 gives 0.9.
                        return NMathFunctions.Abs(
                            ((compForPathA[index] + compForPathB[index])
                            + compForPathCross12[index] + compForPathCross34[index])
                            ) / 2;
                    }
                }
            }
            // Reached when no file type or configuration branch returned, including a null
            // four-port data set, so the caller's division or multiplication by |S21|^2 becomes a
            // no-op.
            return 1;
        }

        /// <summary>
        /// Need to turn on memory and no math for indirectly affect measurements
        /// </summary>
        /// <param name="currentTrace"></param>
        private void SetTraceModeForNoiseFigure(ITrace currentTrace)
        {
            // Applies to S-parameter responses and to combiner configurations that read a single
            // receiver, because in both cases the buffer is overwritten with data not taken from
            // the live measurement.
            if (currentTrace.Response is SParameter ||
                this.IsCombinerB1OrB2ResponseConfig())
            {
                // Skipped while the receiver calibration is being set up or is in its calibration
                // state, so the view mode stays as it is during calibration.
                if (!this.ActionClass.ChannelComponents.RcvrCalModule.InSettingUpForRcvrCal &&
                    !this.ActionClass.ChannelComponents.RcvrCalModule.InRcvrCalState)
                {
                    this.SetTraceModeMemory(currentTrace);
                }
            }
        }

        /// <summary>
        /// True only in combiner mode with the trace configured for DUT_ReceiverB1 or
        /// DUT_ReceiverB2.
        /// </summary>
        private bool IsCombinerB1OrB2ResponseConfig()
        {
            if (this.Is4PortDUTCombinerMode())
            {
                if (((Trace)this.Parent).NoiseFigureResponseConfiguration == MTEnum.NoiseFigureResponseConfigurationEnum.DUT_ReceiverB1 ||
                    ((Trace)this.Parent).NoiseFigureResponseConfiguration == MTEnum.NoiseFigureResponseConfigurationEnum.DUT_ReceiverB2)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True only when option 048 is present, the DUT is four-port and the four-port method is
        /// Combiner; all three are needed.
        /// </summary>
        private bool Is4PortDUTCombinerMode()
        {
            if (SystemControl.Instance.Configuration.OptionsAvailable.DifferentialNoiseFigure_048
                && this.NoiseFigureColl.DiffNFDUTConfig == MTEnum.DiffNoiseFigureDUTConfig.FourPort
                && this.NoiseFigureColl.NoiseFigure4PortDUT.DiffNFMethod == MTEnum.DiffNoiseFigureCalMethod.Combiner)
            {
                return true;
            }
            return false;
        }

        private void SetTraceModeMemory(ITrace currentTrace)
        {
            // Checked on the trace at Parent.TraceNum, so storing and switching happen only once
            // until the view mode changes away from STS.
            if (ChannelComponents.TraceCollection[(int)Parent.TraceNum].ViewTraceMode != MTEnum.ViewTraceEnum.STS)
            {
                try
                {
                    // An argument exception from the memory store is swallowed, and the view mode
                    // is switched regardless.
                    currentTrace.StoreTraceToMemory();
                }
                catch (VNAException.VNAArgumentException)
                {
                    // memory write errors are ignored here
                }

                // Set after the store attempt; the application commit that follows publishes the
                // new setting.
                currentTrace.ViewTraceMode = MTEnum.ViewTraceEnum.STS;
                
                // Let Application know the setting has changed
                SystemControl.Instance.ChannelCollection[ChannelComponents.ChanNum].CurrentApplication.Commit();
            }
        }

        /// <summary>
        /// Gives the effective noise bandwidth in Hz for one point, from the channel IF bandwidth
        /// or, in segmented sweeps, from the segment covering the point's frequency.
        /// </summary>
        private double GetEffectiveBandwidth(int sweepIndex)
        {
            MTEnum.IFBWEnum userIFBW = ChannelComponents.ApplicationConfiguration.IFBW;
            // Both segmented sweep types replace the channel IF bandwidth with the one found by
            // frequency.
            if (ChannelComponents.ApplicationConfiguration.ActiveSweepType == MTEnum.SweepTypeEnum.SegmentedFrequencySweep
                || ChannelComponents.ApplicationConfiguration.ActiveSweepType == MTEnum.SweepTypeEnum.SegmentedIndexSweep)
            {
                userIFBW = this.SegmentedSweepIFBandwidth(sweepIndex, ChannelComponents.ApplicationConfiguration.ActiveSweepType);
            }
            MTEnum.IFBWEnum ifBandwidth = userIFBW;

            // FrequencyIndexes maps the sweep point to its entry in FrequencyList.
            double currentFrequency = ChannelComponents.FrequencyList[ChannelComponents.FrequencyIndexes[sweepIndex]];

            // With the IF bandwidth enhancer on, the bandwidth is adjusted for this frequency,
            // starting from the user value rather than any earlier result.
            if (SystemControl.Instance.IsIFBWEnhancer)
            {
                ifBandwidth = NoiseFigureCalculations.EnhancedBandwidth(
                    currentFrequency, userIFBW);
            }
            
            // The enum setting is turned into a bandwidth in Hz by the shared noise figure
            // calculations.
            double effectiveBandwidthHz = NoiseFigureCalculations.EffectiveBandwidth(ifBandwidth);

            return effectiveBandwidthHz;
        }

        /// <summary>
        /// Combines the corrected noise power, receiver calibration value, setup temperature,
        /// effective bandwidth and a gain correction into a noise factor through
        /// NoiseFigureCalculations.NoiseFactor.
        /// </summary>
        private double GetNoiseFactor(
                double noisePower, 
                double noiseCalValue, 
                int sweepIndex, 
                MTEnum.NoiseFigureGainType userGainType
            )
        {
            // The impedance ratio is fixed at 1 for every point.
            double impedenceRatio = 1;
            double temperature = this.noiseFigureSetup.NoiseFigureTemperature;
            double correctionFactor = 1;
            // The correction is the insertion or available gain picked by the user gain type; any
            // other gain type leaves it at 1.
            if (userGainType == MTEnum.NoiseFigureGainType.InsertionGain)
            {
                correctionFactor =
                    this.noiseFigureSetup.GetDeviceCharacterization().LookupInsertionGain(sweepIndex, this.DiffNFResponseConfig);
            }
            else if (userGainType == MTEnum.NoiseFigureGainType.AvailableGain)
            {
                correctionFactor =
                    this.noiseFigureSetup.GetDeviceCharacterization().LookupAvailableGain(sweepIndex, this.DiffNFResponseConfig);
            }

            // Worked out per point, so segmented sweeps with different bandwidths give different
            // factors.
            double effectiveBandwidthHz = this.GetEffectiveBandwidth(sweepIndex);

            double retVal = NoiseFigureCalculations.NoiseFactor(noisePower, impedenceRatio, noiseCalValue, temperature, effectiveBandwidthHz, correctionFactor);

            return retVal;
        }

        /// <summary>
        /// Looks up the IF bandwidth of the segment that contains the point's frequency and rounds
        /// it onto the enum ladder; the segment list is chosen from the active sweep type in the
        /// configuration.
        /// </summary>
        private MTEnum.IFBWEnum SegmentedSweepIFBandwidth(int sweepIndex, MTEnum.SweepTypeEnum sweepType)
        {
            double currentFrequency = ChannelComponents.FrequencyList[ChannelComponents.FrequencyIndexes[sweepIndex]];
            double userIFBandwidth_Hz = 1;
            // The segment count is taken from the sweep, and the loop also stops at the list
            // length, so a shorter list is never indexed past its end.
            int numSegments = ChannelComponents.LinearSegmentedSweep.NumSegments;
            List<IFrequencySweepSegment> segmentSweeps = null;
            if (ChannelComponents.ApplicationConfiguration.ActiveSweepType == MTEnum.SweepTypeEnum.SegmentedFrequencySweep)
            {
                segmentSweeps = ChannelComponents.LinearSegmentedSweep.FreqBased.Segments;
            }
            else if (ChannelComponents.ApplicationConfiguration.ActiveSweepType == MTEnum.SweepTypeEnum.SegmentedIndexSweep)
            {
                segmentSweeps = ChannelComponents.LinearSegmentedSweep.IndexBased.Segments;
            }
            // Neither segmented type active leaves the list null, and the 1 Hz default is used.
            if(segmentSweeps != null)
            {
                for (int i = 0; i < numSegments; i++)
                {
                    if (segmentSweeps.Count <= i)
                    {
                        break;
                    }

                    // Bounds are inclusive and the first enabled match wins; a frequency on the
                    // boundary of two segments takes the earlier one.
                    if (segmentSweeps[i].IsOn
                        && segmentSweeps[i].StartFreq <= currentFrequency
                        && segmentSweeps[i].StopFreq >= currentFrequency)
                    {
                        userIFBandwidth_Hz = segmentSweeps[i].SegmentIFBW;
                        break;
                    }
                }
            }
            // No matching segment keeps 1 Hz, which maps to IF_1_0_Hz.
            MTEnum.IFBWEnum retVal = this.ConvertBandwidthValueToIFBW(userIFBandwidth_Hz);
            return retVal;
        }

        /// <summary>
        /// Rounds a bandwidth in Hz up to the next step of the 1-3-10 ladder; for example 250 Hz
        /// gives IF_300_0_Hz and exactly 1000 Hz gives IF_1000_0_Hz.
        /// </summary>
        private MTEnum.IFBWEnum ConvertBandwidthValueToIFBW(double userIFBandwidthValue_Hz)
        {
            // Values above 1 MHz match no branch and keep this 1 MHz default.
            MTEnum.IFBWEnum retVal = MTEnum.IFBWEnum.IF_1000000_0_Hz;

            // Zero and negative values also land on the lowest step.
            if (userIFBandwidthValue_Hz <= 1)
            {
                retVal = MTEnum.IFBWEnum.IF_1_0_Hz;
            }
            else if (userIFBandwidthValue_Hz <= 3)
            {
                retVal = MTEnum.IFBWEnum.IF_3_0_Hz;
            }
            else if (userIFBandwidthValue_Hz <= 10)
            {
                retVal = MTEnum.IFBWEnum.IF_10_0_Hz;
            }
            else if (userIFBandwidthValue_Hz <= 30)
            {
                retVal = MTEnum.IFBWEnum.IF_30_0_Hz;
            }
            else if (userIFBandwidthValue_Hz <= 100)
            {
                retVal = MTEnum.IFBWEnum.IF_100_0_Hz;
            }
            else if (userIFBandwidthValue_Hz <= 300)
            {
                retVal = MTEnum.IFBWEnum.IF_300_0_Hz;
            }
            else if (userIFBandwidthValue_Hz <= 1000)
            {
                retVal = MTEnum.IFBWEnum.IF_1000_0_Hz;
            }
            else if (userIFBandwidthValue_Hz <= 3000)
            {
                retVal = MTEnum.IFBWEnum.IF_3000_0_Hz;
            }
            else if (userIFBandwidthValue_Hz <= 10000)
            {
                retVal = MTEnum.IFBWEnum.IF_10000_0_Hz;
            }
            else if (userIFBandwidthValue_Hz <= 30000)
            {
                retVal = MTEnum.IFBWEnum.IF_30000_0_Hz;
            }
            else if (userIFBandwidthValue_Hz <= 100000)
            {
                retVal = MTEnum.IFBWEnum.IF_100000_0_Hz;
            }
            else if (userIFBandwidthValue_Hz <= 300000)
            {
                retVal = MTEnum.IFBWEnum.IF_300000_0_Hz;
            }
            else if (userIFBandwidthValue_Hz <= 1000000)
            {
                retVal = MTEnum.IFBWEnum.IF_1000000_0_Hz;
            }

            return retVal;
        }

        #endregion //Private Methods

        #region Public Properties

        /// <summary>
        /// DisplayStart start point for this specific NF block object (1-Based)
        /// </summary>
        public int DisplayStart
        {
            // Reads the stored 1-based start point.
            get { return displayStart; }
            // Only code inside the assembly can change the start point.
            internal set { displayStart = value; }
        }

        /// <summary>
        /// DisplayStop stop point for this specific NF block object (1-Based)
        /// </summary>
        public int DisplayStop
        {
            // Reads the stored 1-based stop point.
            get { return displayStop; }
            // Only code inside the assembly can change the stop point.
            internal set { displayStop = value; }
        }

        #endregion //Public Properties

    }
}
