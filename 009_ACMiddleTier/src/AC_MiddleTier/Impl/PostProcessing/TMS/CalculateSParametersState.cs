/*
 * Turns a channel's measured TMS term buffers into S-parameter data and copies it into the
 * displayed traces, as one state of the TMS processor's state machine. Execute chooses a
 * calculation from three inputs: the external-ports test-set flag, the active trace's mixed-mode
 * type and the port selections in the stimulus measurement list. It feeds that calculation term
 * buffers fetched through GetAppropriateTMSBuffers and records which S-parameter keys it filled.
 * In power-swept mode this repeats once per display point, and results also go into per-point
 * sweep buffers; otherwise it runs once. The processor is then moved to its done state and
 * CalculateSParametersComplete fires.
 */
using AC_MiddleTierPublic;
using System;
using System.Collections.Generic;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic.Utilities;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl.PostProcessing.TMS
{
    /// <summary>
    /// Single shared state object. Every caller reaches the same instance through Instance(), so
    /// the TMSProcessor it holds and any handlers attached to CalculateSParametersComplete are
    /// shared by all users. TMSProcessor must be assigned before Enter or Execute, because both
    /// dereference it without a null check.
    /// </summary>
    internal class CalculateSParametersState : ITMSProcessingState
    {
        /// <summary>
        /// The one instance handed out by Instance(). It is created when the type is initialised
        /// and is never replaced, because the field is readonly and the constructor is protected.
        /// </summary>
        private static readonly ITMSProcessingState state = new CalculateSParametersState();
        /// <summary>
        /// Backing value for TriggerSingleSweepAllowed. It starts false, and the setter below only
        /// ever stores false into it.
        /// </summary>
        private bool triggerSingleSweep = false;
        /// <summary>
        /// Processor whose channel components, buffers and state transitions this state drives. It
        /// is read both directly and through the TMSProcessor property; both refer to this same
        /// field.
        /// </summary>
        private ITMSProcessor tmsProcessor;

        /// <summary>
        /// Fired when Calculation S-parameters has been completed
        /// </summary>
        public event EventHandler<OneParamEventArg<bool>> CalculateSParametersComplete;

        /// <summary>
        /// Protected, so outside code cannot create further instances; the static field above is
        /// the only one built here.
        /// </summary>
        protected CalculateSParametersState()
        { }

        /// <summary>
        /// Returns the instance of this State object
        /// </summary>
        /// <returns></returns>
        public static ITMSProcessingState Instance()
        {
            // Returns the same object on every call, so state set through TMSProcessor survives
            // between calls and is shared by all callers.
            return state;
        }

        /// <summary>
        /// ITMProcessingState object associated with this state
        /// </summary>
        public ITMSProcessor TMSProcessor
        {
            get
            {
                return this.tmsProcessor;
            }
            // Whoever moves the processor into this state assigns itself here. Because the
            // instance is shared, assigning a new processor replaces the one used by every later
            // Execute or Enter call.
            set
            {
                this.tmsProcessor = value;
            }
        }

        /// <summary>
        /// Fetches the list of complex samples for one TMS term. In power-swept mode it picks the
        /// per-point sweep buffer for pointIndex; otherwise it uses the single ratio buffer for the
        /// term and ignores pointIndex. The caller gets the stored List object itself, not a copy,
        /// because List is a reference type.
        /// </summary>
        private  List<FloatComplex> GetAppropriateTMSBuffers(TMSTerms term, int pointIndex)
        {
            // The same flag also sets Execute's loop count, so pointIndex ranges from 0 to
            // DisplayNumPoints - 1 whenever this branch is taken.
            if (this.tmsProcessor.IsInPowerSweptFreq)
            {
                // Indexing by term first and then by point means MFGCSweepBufferWithTMS must hold
                // an entry for the term and at least pointIndex + 1 points. Otherwise the
                // dictionary or list lookup throws.
                return  this.TMSProcessor.ChannelComponents.MFGCSweepBufferWithTMS[term][pointIndex].DataBuffer;
            }
            else
            {
                // Frequency-swept case: one ratio buffer per term covers the whole sweep, so every
                // iteration (only index 0 here) reads the same buffer.
                return this.tmsProcessor.TMSBufferDict[term].RatioData.DataBuffer;
            }
        }

        /// <summary>
        /// Maps an S-parameter table key to the sweep-buffer key used by MFGCSweepBuffer, taking
        /// the external-ports test-set setting into account. Execute calls it once for every copied
        /// sample, so the configuration is read again for each element.
        /// </summary>
        private SparamSXPWithSwitchedTermsEnum ConvertSParamTableToSparamSXP(SparamTableEnum key)
        {
            bool isExternalPortsTestSetOn = false;
            // Copies the configuration flag into a local, so the helper below always receives a
            // plain bool matching the current setting.
            if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
            {
                isExternalPortsTestSetOn = true;
            }
            // The same table key can map to different sweep-buffer keys depending on this flag, so
            // results land in the slot matching the active hardware configuration.
            return HelperClass.ConvertSParamTableToSparamSXPWithSwitchedTerms(key, isExternalPortsTestSetOn);
        }

        /// <summary>
        /// Computes S-parameters from the TMS term buffers and writes them into the traces, then
        /// hands off to the done state. It runs one pass in frequency-swept mode and
        /// DisplayNumPoints passes in power-swept mode. Each pass rebuilds the list of filled keys,
        /// so later copying only touches what that pass computed. It always returns 0 when it
        /// completes.
        /// </summary>
        public int Execute()
        {
            // This local shadows the static field named state; it holds the channel's TMS mode and
            // is only used to reset the processing message.
            TMSState state = this.TMSProcessor.ChannelComponents.TMSMode;
            // startIndex and stopIndex bound the inclusive point range copied into traces in the
            // frequency-swept path. They also fix the length passed to the calculations.
            int startIndex = this.TMSProcessor.PostProcessingParameters.StartIndex;
            int stopIndex = this.TMSProcessor.PostProcessingParameters.StopIndex;

            // Clears the processor's processing message for the current TMS mode before any
            // calculation runs. The "+" argument is passed through as given.
            this.tmsProcessor.TmsProcessingMessage.Reset("+", state);

            // Point count handed to every calculation: indices 0 through stopIndex inclusive. With
            // stopIndex 200, N is 201, even when startIndex is above 0.
            int N = stopIndex + 1;
            // Destination collection for all results. Every calculation below receives DataBuffer
            // lists from it, and the copying steps later read those same buffers back.
            ISparamDataCollection sPar = tmsProcessor.ChannelComponents.SparamData;

            // Declared outside the loop so the power-swept copy can use it as the point slot while
            // the loop runs.
            int index = 0;
            //Get the number of iterations depending on the sweep mode.
            int count = 1;
            // In power-swept mode each display point has its own set of term buffers, so the whole
            // calculation repeats per point. For example, DisplayNumPoints 5 gives five passes
            // with index 0 to 4.
            if (tmsProcessor.IsInPowerSweptFreq)
            {
                count = this.tmsProcessor.PostProcessingParameters.DisplayNumPoints;
            }

            // Each pass computes S-parameters for one point set, then copies them into traces
            // (and, in power-swept mode, into the sweep buffers) before the next pass overwrites
            // sPar.
            for (index = 0; index < count; ++index)
            {   
                //Get the SXP Keys (SparamTableEnum) in a list
                List<SparamTableEnum> keyList = new List<SparamTableEnum>();
                // With the external-ports test set on, the calculation depends on the active
                // trace's mixed-mode type and the port choices. Without it, the plain 2-port
                // calculation in the else branch is used.
                if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
                {
                    // Read from the active trace only, so the calculation follows that trace's
                    // mixed-mode setting even when other traces differ.
                    MixedModeType mmType = this.TMSProcessor.ChannelComponents.TraceCollection.ActiveTrace.MixedMode.Type;
                    switch (mmType)
                    {

                        // No calculation runs for this type. keyList stays empty, so the
                        // power-swept copy writes no sweep buffers, while the frequency-swept
                        // trace copy still reads whatever sPar already holds.
                        case MixedModeType.Mixed_Mode_4port:
                            break;
                        case MixedModeType.True_Mode_4port:
                            // Entry 0 of the measurement list must be pair parameters and entry 2
                            // single-ended parameters. A list that is shorter or holds other types
                            // makes these casts or index lookups throw.
                            MixedModePortPairEnum portPairValue = 
                                ( (TMSPairMeasurmentParameters)((TrueModeStimulus) this.TMSProcessor.ChannelComponents.TrueModeStimulus)
                                .TmsMeasurmentInfoList[0]).PortPair;
                            // Together with the pair, this single-ended port picks one of four
                            // 3-port subsets below; any combination not matched leaves keyList
                            // empty.
                            MixedModeSingleEndedPortEnum portSE1Value =
                                ( (TMSSingleEndedMeasurementParameter)((TrueModeStimulus)this.TMSProcessor.ChannelComponents.TrueModeStimulus)
                                .TmsMeasurmentInfoList[2]).PortSE;
                            // In C#, && binds tighter than ||, so each branch accepts either of
                            // two (pair group, port) combinations. Here it is P2 or P3 with Port2,
                            // or P4 or P5 with Port1. For example, PairP4 with Port1 enters this
                            // branch, while PairP4 with Port2 falls through every branch.
                            if (((portPairValue == MixedModePortPairEnum.PairP2) ||
                                (portPairValue == MixedModePortPairEnum.PairP3)) &&
                                portSE1Value == MixedModeSingleEndedPortEnum.Port2
                                ||
                                ((portPairValue == MixedModePortPairEnum.PairP4) ||
                                (portPairValue == MixedModePortPairEnum.PairP5)) &&
                                portSE1Value == MixedModeSingleEndedPortEnum.Port1)
                            {
                                // Subset of ports 1, 2 and 3, fed with the forward ThruSax terms;
                                // the later subsets that include port 4 alternate between ThruSax
                                // and ThruSbx. Positional order matters: term buffers first, then
                                // N, then the nine output buffers in column order S11, S21, S31,
                                // S12 and onward.
                                TrueModeStimulusUtilities.Calc4PortMixed_p1_p2_p3_Diff_SE_Sparam
                                   (portPairValue,

                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_Sxx_Differantial.Term ,index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_Sxx_Common.Term ,index),

                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_Syx_Differantial.Term ,index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_Syx_Common.Term ,index),


                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSax_Differantial.Term ,index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSax_Common.Term ,index),

                                    GetAppropriateTMSBuffers(tmsProcessor.Sax_Singleton.Term ,index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Sbx_Singleton.Term ,index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Sxx_Singleton.Term ,index),

                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_SCT_Differential.Term ,index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_SCT_Common.Term ,index),
                                    N,

                                    sPar[SparamTableEnum.S11].DataBuffer,
                                    sPar[SparamTableEnum.S21].DataBuffer,
                                    sPar[SparamTableEnum.S31].DataBuffer,
                                    sPar[SparamTableEnum.S12].DataBuffer,
                                    sPar[SparamTableEnum.S22].DataBuffer,
                                    sPar[SparamTableEnum.S32].DataBuffer,
                                    sPar[SparamTableEnum.S13].DataBuffer,
                                    sPar[SparamTableEnum.S23].DataBuffer,
                                    sPar[SparamTableEnum.S33].DataBuffer);
                                // Records exactly the nine buffers passed as outputs above, in the
                                // same order. The copying step later treats only these keys as
                                // filled for this pass.
                                keyList.Add(SparamTableEnum.S11);
                                keyList.Add(SparamTableEnum.S21);
                                keyList.Add(SparamTableEnum.S31);
                                keyList.Add(SparamTableEnum.S12);
                                keyList.Add(SparamTableEnum.S22);
                                keyList.Add(SparamTableEnum.S32);
                                keyList.Add(SparamTableEnum.S13);
                                keyList.Add(SparamTableEnum.S23);
                                keyList.Add(SparamTableEnum.S33);
                            }
                            else if (((portPairValue == MixedModePortPairEnum.PairP2) ||
                                (portPairValue == MixedModePortPairEnum.PairP3)) &&
                                portSE1Value == MixedModeSingleEndedPortEnum.Port4
                                ||
                                ((portPairValue == MixedModePortPairEnum.PairP6) ||
                                (portPairValue == MixedModePortPairEnum.PairP7)) &&
                                portSE1Value == MixedModeSingleEndedPortEnum.Port3)
                            {
                                // Second subset, ports 1, 3 and 4. It is reached for P2 or P3 with
                                // Port4, or P6 or P7 with Port3, and takes ThruSbx instead of
                                // ThruSax. Outputs follow the same column-major order over ports
                                // 1, 3 and 4.
                                TrueModeStimulusUtilities.Calc4PortMixed_p1_p3_p4_Diff_SE_Sparam
                                    (portPairValue,
                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_Sxx_Differantial.Term ,index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_Sxx_Common.Term ,index),

                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_Syx_Differantial.Term ,index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_Syx_Common.Term ,index),


                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSbx_Differantial.Term ,index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSbx_Common.Term ,index),

                                    GetAppropriateTMSBuffers(tmsProcessor.Sax_Singleton.Term ,index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Sbx_Singleton.Term ,index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Sxx_Singleton.Term ,index),

                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_SCT_Differential.Term ,index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_SCT_Common.Term ,index),

                                    N,

                                    sPar[SparamTableEnum.S11].DataBuffer,
                                    sPar[SparamTableEnum.S31].DataBuffer,
                                    sPar[SparamTableEnum.S41].DataBuffer,
                                    sPar[SparamTableEnum.S13].DataBuffer,
                                    sPar[SparamTableEnum.S33].DataBuffer,
                                    sPar[SparamTableEnum.S43].DataBuffer,
                                    sPar[SparamTableEnum.S14].DataBuffer,
                                    sPar[SparamTableEnum.S34].DataBuffer,
                                    sPar[SparamTableEnum.S44].DataBuffer);

                                // Nine keys matching the outputs of the previous call. Keys for
                                // port 2 stay out, so its sweep buffers are not written in this
                                // pass.
                                keyList.Add(SparamTableEnum.S11);
                                keyList.Add(SparamTableEnum.S31);
                                keyList.Add(SparamTableEnum.S41);
                                keyList.Add(SparamTableEnum.S13);
                                keyList.Add(SparamTableEnum.S33);
                                keyList.Add(SparamTableEnum.S43);
                                keyList.Add(SparamTableEnum.S14);
                                keyList.Add(SparamTableEnum.S34);
                                keyList.Add(SparamTableEnum.S44);
                            }
                            else if (((portPairValue == MixedModePortPairEnum.PairP6) ||
                                (portPairValue == MixedModePortPairEnum.PairP7)) &&
                                portSE1Value == MixedModeSingleEndedPortEnum.Port2
                                ||
                                ((portPairValue == MixedModePortPairEnum.PairP8) ||
                                (portPairValue == MixedModePortPairEnum.PairP9)) &&
                                portSE1Value == MixedModeSingleEndedPortEnum.Port1)
                            {
                                // Third subset, ports 1, 2 and 4. It is reached for P6 or P7 with
                                // Port2, or P8 or P9 with Port1, and uses ThruSax like the first
                                // subset.
                                TrueModeStimulusUtilities.Calc4PortMixed_p1_p2_p4_Diff_SE_Sparam
                                    (portPairValue,
                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_Sxx_Differantial.Term ,index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_Sxx_Common.Term ,index),

                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_Syx_Differantial.Term ,index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_Syx_Common.Term ,index),


                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSax_Differantial.Term ,index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSax_Common.Term ,index),

                                    GetAppropriateTMSBuffers(tmsProcessor.Sax_Singleton.Term ,index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Sbx_Singleton.Term ,index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Sxx_Singleton.Term ,index),

                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_SCT_Differential.Term ,index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_SCT_Common.Term ,index),
                                    N,

                                    sPar[SparamTableEnum.S11].DataBuffer,
                                    sPar[SparamTableEnum.S21].DataBuffer,
                                    sPar[SparamTableEnum.S41].DataBuffer,
                                    sPar[SparamTableEnum.S12].DataBuffer,
                                    sPar[SparamTableEnum.S22].DataBuffer,
                                    sPar[SparamTableEnum.S42].DataBuffer,
                                    sPar[SparamTableEnum.S14].DataBuffer,
                                    sPar[SparamTableEnum.S24].DataBuffer,
                                    sPar[SparamTableEnum.S44].DataBuffer);

                                // Keys mirror the nine outputs above. Port 3 is excluded from this
                                // pass.
                                keyList.Add(SparamTableEnum.S11);
                                keyList.Add(SparamTableEnum.S21);
                                keyList.Add(SparamTableEnum.S41);
                                keyList.Add(SparamTableEnum.S12);
                                keyList.Add(SparamTableEnum.S22);
                                keyList.Add(SparamTableEnum.S42);
                                keyList.Add(SparamTableEnum.S14);
                                keyList.Add(SparamTableEnum.S24);
                                keyList.Add(SparamTableEnum.S44);
                            }
                            else if (((portPairValue == MixedModePortPairEnum.PairP4) ||
                                (portPairValue == MixedModePortPairEnum.PairP5)) &&
                                portSE1Value == MixedModeSingleEndedPortEnum.Port4
                                ||
                                ((portPairValue == MixedModePortPairEnum.PairP8) ||
                                (portPairValue == MixedModePortPairEnum.PairP9)) &&
                                portSE1Value == MixedModeSingleEndedPortEnum.Port3)
                            {
                                // Fourth subset, ports 2, 3 and 4. It is reached for P4 or P5 with
                                // Port4, or P8 or P9 with Port3, and uses ThruSbx. No S11 is
                                // produced or recorded here.
                                TrueModeStimulusUtilities.Calc4PortMixed_p2_p3_p4_Diff_SE_Sparam
                                   (portPairValue,

                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_Sxx_Differantial.Term ,index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_Sxx_Common.Term ,index),

                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_Syx_Differantial.Term ,index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_Syx_Common.Term ,index),


                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSbx_Differantial.Term ,index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSbx_Common.Term ,index),

                                    GetAppropriateTMSBuffers(tmsProcessor.Sax_Singleton.Term ,index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Sbx_Singleton.Term ,index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Sxx_Singleton.Term ,index),

                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_SCT_Differential.Term ,index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_SCT_Common.Term ,index),
                                    N,

                                    sPar[SparamTableEnum.S22].DataBuffer,
                                    sPar[SparamTableEnum.S32].DataBuffer,
                                    sPar[SparamTableEnum.S42].DataBuffer,
                                    sPar[SparamTableEnum.S23].DataBuffer,
                                    sPar[SparamTableEnum.S33].DataBuffer,
                                    sPar[SparamTableEnum.S43].DataBuffer,
                                    sPar[SparamTableEnum.S24].DataBuffer,
                                    sPar[SparamTableEnum.S34].DataBuffer,
                                    sPar[SparamTableEnum.S44].DataBuffer);

                                // Nine keys over ports 2, 3 and 4, matching the output list of the
                                // call above.
                                keyList.Add(SparamTableEnum.S22);
                                keyList.Add(SparamTableEnum.S32);
                                keyList.Add(SparamTableEnum.S42);
                                keyList.Add(SparamTableEnum.S23);
                                keyList.Add(SparamTableEnum.S33);
                                keyList.Add(SparamTableEnum.S43);
                                keyList.Add(SparamTableEnum.S24);
                                keyList.Add(SparamTableEnum.S34);
                                keyList.Add(SparamTableEnum.S44);
                            } 

                            // Reached also when no subset matched. keyList is then empty and sPar
                            // keeps its previous contents.
                            break;
                        case MixedModeType.True_MixedMode_4port:
                            // Mode with one differential pair and two single-ended ports. Entries
                            // 0, 2 and 4 of the measurement list are read, so the list needs at
                            // least five entries of the right parameter types.
                            MixedModePortPairEnum portPair =
                                ((TMSPairMeasurmentParameters)((TrueModeStimulus)this.TMSProcessor.ChannelComponents.TrueModeStimulus)
                                .TmsMeasurmentInfoList[0]).PortPair;
                            // First single-ended port; it selects the inner case below.
                            MixedModeSingleEndedPortEnum SEPort1Value =
                                ((TMSSingleEndedMeasurementParameter)((TrueModeStimulus)this.TMSProcessor.ChannelComponents.TrueModeStimulus)
                                .TmsMeasurmentInfoList[2]).PortSE;
                            // Second single-ended port. It only changes the outcome when the first
                            // single-ended port is Port2 or Port1, where it picks between two
                            // argument orders.
                            MixedModeSingleEndedPortEnum SEPort2Value =
                                ((TMSSingleEndedMeasurementParameter)((TrueModeStimulus)this.TMSProcessor.ChannelComponents.TrueModeStimulus)
                                .TmsMeasurmentInfoList[4]).PortSE;

                            // Pairs are grouped by which calculation routine applies: P2, P3, P6
                            // and P7 use the 13_31_14_or_41 routine, and P4, P5, P8 and P9 use the
                            // 23_32_24_or_42 routine. Any other pair produces nothing.
                            switch (portPair)
                            {
                                case MixedModePortPairEnum.PairP2:
                                case MixedModePortPairEnum.PairP3:
                                case MixedModePortPairEnum.PairP6:
                                case MixedModePortPairEnum.PairP7:
                                    // Within the first pair group, Port2 needs the second
                                    // single-ended port to decide. Port3 and Port4 are handled
                                    // directly, and any other value leaves keyList empty.
                                    switch (SEPort1Value)
                                    {
                                        case MixedModeSingleEndedPortEnum.Port2:
                                            // Second single-ended port Port3: the through terms
                                            // are passed as ThruSax then ThruSbx, followed by Syx.
                                            // If it is neither Port3 nor Port4, nothing is
                                            // computed.
                                            if (SEPort2Value == MixedModeSingleEndedPortEnum.Port3)
                                            {
                                                // Argument order here: forward Sxx, ThruSax,
                                                // ThruSbx, Syx, then singletons Sax, Sxx, Syx, Sbx,
                                                // Say, Sxy, Syy, Sby. The order is how the terms are
                                                // routed to the routine, so reordering these lines
                                                // changes which measurement feeds which slot.
                                                TrueModeStimulusUtilities.Calc4PortOneDiff_13_31_14_or_41_SESE_Sparam
                                                   (portPair,
                                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_Sxx_Differantial.Term, index),
                                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_Sxx_Common.Term, index),

                                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSax_Differantial.Term, index),
                                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSax_Common.Term, index),

                                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSbx_Differantial.Term, index),
                                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSbx_Common.Term, index),

                                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_Syx_Differantial.Term, index),
                                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_Syx_Common.Term, index),

                                                    GetAppropriateTMSBuffers(tmsProcessor.Sax_Singleton.Term, index),
                                                    GetAppropriateTMSBuffers(tmsProcessor.Sxx_Singleton.Term, index),
                                                    GetAppropriateTMSBuffers(tmsProcessor.Syx_Singleton.Term, index),
                                                    GetAppropriateTMSBuffers(tmsProcessor.Sbx_Singleton.Term, index),
                                                    GetAppropriateTMSBuffers(tmsProcessor.Say_Singleton.Term, index),
                                                    GetAppropriateTMSBuffers(tmsProcessor.Sxy_Singleton.Term, index),
                                                    GetAppropriateTMSBuffers(tmsProcessor.Syy_Singleton.Term, index),
                                                    GetAppropriateTMSBuffers(tmsProcessor.Sby_Singleton.Term, index),

                                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_SCT_Differential.Term, index),
                                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_SCT_Common.Term, index),
                                                    N,

                                                    sPar[SparamTableEnum.S11].DataBuffer,
                                                    sPar[SparamTableEnum.S21].DataBuffer,
                                                    sPar[SparamTableEnum.S31].DataBuffer,
                                                    sPar[SparamTableEnum.S41].DataBuffer,
                                                    sPar[SparamTableEnum.S12].DataBuffer,
                                                    sPar[SparamTableEnum.S22].DataBuffer,
                                                    sPar[SparamTableEnum.S32].DataBuffer,
                                                    sPar[SparamTableEnum.S42].DataBuffer,
                                                    sPar[SparamTableEnum.S13].DataBuffer,
                                                    sPar[SparamTableEnum.S23].DataBuffer,
                                                    sPar[SparamTableEnum.S33].DataBuffer,
                                                    sPar[SparamTableEnum.S43].DataBuffer,
                                                    sPar[SparamTableEnum.S14].DataBuffer,
                                                    sPar[SparamTableEnum.S24].DataBuffer,
                                                    sPar[SparamTableEnum.S34].DataBuffer,
                                                    sPar[SparamTableEnum.S44].DataBuffer);

                                                // All sixteen 4-port keys, in the column order of
                                                // the output buffers passed above; every
                                                // True_MixedMode_4port branch records this same full
                                                // set.
                                                keyList.Add(SparamTableEnum.S11);
                                                keyList.Add(SparamTableEnum.S21);
                                                keyList.Add(SparamTableEnum.S31);
                                                keyList.Add(SparamTableEnum.S41);
                                                keyList.Add(SparamTableEnum.S12);
                                                keyList.Add(SparamTableEnum.S22);
                                                keyList.Add(SparamTableEnum.S32);
                                                keyList.Add(SparamTableEnum.S42);
                                                keyList.Add(SparamTableEnum.S13);
                                                keyList.Add(SparamTableEnum.S23);
                                                keyList.Add(SparamTableEnum.S33);
                                                keyList.Add(SparamTableEnum.S43);
                                                keyList.Add(SparamTableEnum.S14);
                                                keyList.Add(SparamTableEnum.S24);
                                                keyList.Add(SparamTableEnum.S34);
                                                keyList.Add(SparamTableEnum.S44);
                                            }
                                            else if (SEPort2Value == MixedModeSingleEndedPortEnum.Port4)
                                            {
                                                // Second single-ended port Port4. Syx moves ahead of
                                                // ThruSbx, and the singletons become Sax, Sxx, Sbx,
                                                // Syx, Say, Sxy, Sby, Syy. This is the same routine
                                                // with the port-3 and port-4 roles swapped in the
                                                // inputs.
                                                TrueModeStimulusUtilities.Calc4PortOneDiff_13_31_14_or_41_SESE_Sparam
                                                   (portPair,
                                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_Sxx_Differantial.Term, index),
                                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_Sxx_Common.Term, index),

                                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSax_Differantial.Term, index),
                                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSax_Common.Term, index),

                                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_Syx_Differantial.Term, index),
                                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_Syx_Common.Term, index),

                                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSbx_Differantial.Term, index),
                                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSbx_Common.Term, index),

                                                    GetAppropriateTMSBuffers(tmsProcessor.Sax_Singleton.Term, index),
                                                    GetAppropriateTMSBuffers(tmsProcessor.Sxx_Singleton.Term, index),
                                                    GetAppropriateTMSBuffers(tmsProcessor.Sbx_Singleton.Term, index),
                                                    GetAppropriateTMSBuffers(tmsProcessor.Syx_Singleton.Term, index),
                                                    GetAppropriateTMSBuffers(tmsProcessor.Say_Singleton.Term, index),
                                                    GetAppropriateTMSBuffers(tmsProcessor.Sxy_Singleton.Term, index),
                                                    GetAppropriateTMSBuffers(tmsProcessor.Sby_Singleton.Term, index),
                                                    GetAppropriateTMSBuffers(tmsProcessor.Syy_Singleton.Term, index),

                                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_SCT_Differential.Term, index),
                                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_SCT_Common.Term, index),
                                                    N,

                                                    sPar[SparamTableEnum.S11].DataBuffer,
                                                    sPar[SparamTableEnum.S21].DataBuffer,
                                                    sPar[SparamTableEnum.S31].DataBuffer,
                                                    sPar[SparamTableEnum.S41].DataBuffer,
                                                    sPar[SparamTableEnum.S12].DataBuffer,
                                                    sPar[SparamTableEnum.S22].DataBuffer,
                                                    sPar[SparamTableEnum.S32].DataBuffer,
                                                    sPar[SparamTableEnum.S42].DataBuffer,
                                                    sPar[SparamTableEnum.S13].DataBuffer,
                                                    sPar[SparamTableEnum.S23].DataBuffer,
                                                    sPar[SparamTableEnum.S33].DataBuffer,
                                                    sPar[SparamTableEnum.S43].DataBuffer,
                                                    sPar[SparamTableEnum.S14].DataBuffer,
                                                    sPar[SparamTableEnum.S24].DataBuffer,
                                                    sPar[SparamTableEnum.S34].DataBuffer,
                                                    sPar[SparamTableEnum.S44].DataBuffer);

                                                // Same sixteen keys as the Port3 variant, since the
                                                // routine fills the full 4x4 set either way.
                                                keyList.Add(SparamTableEnum.S11);
                                                keyList.Add(SparamTableEnum.S21);
                                                keyList.Add(SparamTableEnum.S31);
                                                keyList.Add(SparamTableEnum.S41);
                                                keyList.Add(SparamTableEnum.S12);
                                                keyList.Add(SparamTableEnum.S22);
                                                keyList.Add(SparamTableEnum.S32);
                                                keyList.Add(SparamTableEnum.S42);
                                                keyList.Add(SparamTableEnum.S13);
                                                keyList.Add(SparamTableEnum.S23);
                                                keyList.Add(SparamTableEnum.S33);
                                                keyList.Add(SparamTableEnum.S43);
                                                keyList.Add(SparamTableEnum.S14);
                                                keyList.Add(SparamTableEnum.S24);
                                                keyList.Add(SparamTableEnum.S34);
                                                keyList.Add(SparamTableEnum.S44);
                                            }
                                            // Leaves the inner switch; with SEPort2Value neither
                                            // Port3 nor Port4, keyList stays empty for this pass.
                                            break;
                                        case MixedModeSingleEndedPortEnum.Port3:
                                            // First single-ended port Port3; SEPort2Value is not
                                            // consulted. The through terms keep the ThruSax,
                                            // ThruSbx, Syx order. The singletons lead with the
                                            // y-side group (Say, Syy, Sxy, Sby) before the x-side
                                            // group (Sax, Syx, Sxx, Sbx), reversing the Port2
                                            // case.
                                            TrueModeStimulusUtilities.Calc4PortOneDiff_13_31_14_or_41_SESE_Sparam
                                               (portPair,
                                                GetAppropriateTMSBuffers(tmsProcessor.Forward_Sxx_Differantial.Term, index),
                                                GetAppropriateTMSBuffers(tmsProcessor.Forward_Sxx_Common.Term, index),

                                                GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSax_Differantial.Term, index),
                                                GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSax_Common.Term, index),

                                                GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSbx_Differantial.Term, index),
                                                GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSbx_Common.Term, index),

                                                GetAppropriateTMSBuffers(tmsProcessor.Forward_Syx_Differantial.Term, index),
                                                GetAppropriateTMSBuffers(tmsProcessor.Forward_Syx_Common.Term, index),

                                                GetAppropriateTMSBuffers(tmsProcessor.Say_Singleton.Term, index),
                                                GetAppropriateTMSBuffers(tmsProcessor.Syy_Singleton.Term, index),
                                                GetAppropriateTMSBuffers(tmsProcessor.Sxy_Singleton.Term, index),
                                                GetAppropriateTMSBuffers(tmsProcessor.Sby_Singleton.Term, index),

                                                GetAppropriateTMSBuffers(tmsProcessor.Sax_Singleton.Term, index),
                                                GetAppropriateTMSBuffers(tmsProcessor.Syx_Singleton.Term, index),
                                                GetAppropriateTMSBuffers(tmsProcessor.Sxx_Singleton.Term, index),
                                                GetAppropriateTMSBuffers(tmsProcessor.Sbx_Singleton.Term, index),

                                                GetAppropriateTMSBuffers(tmsProcessor.Forward_SCT_Differential.Term, index),
                                                GetAppropriateTMSBuffers(tmsProcessor.Forward_SCT_Common.Term, index),
                                                N,

                                                sPar[SparamTableEnum.S11].DataBuffer,
                                                sPar[SparamTableEnum.S21].DataBuffer,
                                                sPar[SparamTableEnum.S31].DataBuffer,
                                                sPar[SparamTableEnum.S41].DataBuffer,
                                                sPar[SparamTableEnum.S12].DataBuffer,
                                                sPar[SparamTableEnum.S22].DataBuffer,
                                                sPar[SparamTableEnum.S32].DataBuffer,
                                                sPar[SparamTableEnum.S42].DataBuffer,
                                                sPar[SparamTableEnum.S13].DataBuffer,
                                                sPar[SparamTableEnum.S23].DataBuffer,
                                                sPar[SparamTableEnum.S33].DataBuffer,
                                                sPar[SparamTableEnum.S43].DataBuffer,
                                                sPar[SparamTableEnum.S14].DataBuffer,
                                                sPar[SparamTableEnum.S24].DataBuffer,
                                                sPar[SparamTableEnum.S34].DataBuffer,
                                                sPar[SparamTableEnum.S44].DataBuffer);

                                            // Full 4x4 key set again, matching the sixteen output
                                            // buffers.
                                            keyList.Add(SparamTableEnum.S11);
                                            keyList.Add(SparamTableEnum.S21);
                                            keyList.Add(SparamTableEnum.S31);
                                            keyList.Add(SparamTableEnum.S41);
                                            keyList.Add(SparamTableEnum.S12);
                                            keyList.Add(SparamTableEnum.S22);
                                            keyList.Add(SparamTableEnum.S32);
                                            keyList.Add(SparamTableEnum.S42);
                                            keyList.Add(SparamTableEnum.S13);
                                            keyList.Add(SparamTableEnum.S23);
                                            keyList.Add(SparamTableEnum.S33);
                                            keyList.Add(SparamTableEnum.S43);
                                            keyList.Add(SparamTableEnum.S14);
                                            keyList.Add(SparamTableEnum.S24);
                                            keyList.Add(SparamTableEnum.S34);
                                            keyList.Add(SparamTableEnum.S44);
                                            break;
                                        case MixedModeSingleEndedPortEnum.Port4:
                                            // First single-ended port Port4: Syx precedes ThruSbx,
                                            // and the singletons are Say, Syy, Sby, Sxy, then Sax,
                                            // Syx, Sbx, Sxx. This is the Port3 layout with the
                                            // port-3 and port-4 roles swapped.
                                            TrueModeStimulusUtilities.Calc4PortOneDiff_13_31_14_or_41_SESE_Sparam
                                               (portPair,
                                                GetAppropriateTMSBuffers(tmsProcessor.Forward_Sxx_Differantial.Term, index),
                                                GetAppropriateTMSBuffers(tmsProcessor.Forward_Sxx_Common.Term, index),

                                                GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSax_Differantial.Term, index),
                                                GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSax_Common.Term, index),

                                                GetAppropriateTMSBuffers(tmsProcessor.Forward_Syx_Differantial.Term, index),
                                                GetAppropriateTMSBuffers(tmsProcessor.Forward_Syx_Common.Term, index),

                                                GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSbx_Differantial.Term, index),
                                                GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSbx_Common.Term, index),

                                                GetAppropriateTMSBuffers(tmsProcessor.Say_Singleton.Term, index),
                                                GetAppropriateTMSBuffers(tmsProcessor.Syy_Singleton.Term, index),
                                                GetAppropriateTMSBuffers(tmsProcessor.Sby_Singleton.Term, index),
                                                GetAppropriateTMSBuffers(tmsProcessor.Sxy_Singleton.Term, index),

                                                GetAppropriateTMSBuffers(tmsProcessor.Sax_Singleton.Term, index),
                                                GetAppropriateTMSBuffers(tmsProcessor.Syx_Singleton.Term, index),
                                                GetAppropriateTMSBuffers(tmsProcessor.Sbx_Singleton.Term, index),
                                                GetAppropriateTMSBuffers(tmsProcessor.Sxx_Singleton.Term, index),

                                                GetAppropriateTMSBuffers(tmsProcessor.Forward_SCT_Differential.Term, index),
                                                GetAppropriateTMSBuffers(tmsProcessor.Forward_SCT_Common.Term, index),
                                                N,

                                                sPar[SparamTableEnum.S11].DataBuffer,
                                                sPar[SparamTableEnum.S21].DataBuffer,
                                                sPar[SparamTableEnum.S31].DataBuffer,
                                                sPar[SparamTableEnum.S41].DataBuffer,
                                                sPar[SparamTableEnum.S12].DataBuffer,
                                                sPar[SparamTableEnum.S22].DataBuffer,
                                                sPar[SparamTableEnum.S32].DataBuffer,
                                                sPar[SparamTableEnum.S42].DataBuffer,
                                                sPar[SparamTableEnum.S13].DataBuffer,
                                                sPar[SparamTableEnum.S23].DataBuffer,
                                                sPar[SparamTableEnum.S33].DataBuffer,
                                                sPar[SparamTableEnum.S43].DataBuffer,
                                                sPar[SparamTableEnum.S14].DataBuffer,
                                                sPar[SparamTableEnum.S24].DataBuffer,
                                                sPar[SparamTableEnum.S34].DataBuffer,
                                                sPar[SparamTableEnum.S44].DataBuffer);

                                            // Full 4x4 key set for this variant.
                                            keyList.Add(SparamTableEnum.S11);
                                            keyList.Add(SparamTableEnum.S21);
                                            keyList.Add(SparamTableEnum.S31);
                                            keyList.Add(SparamTableEnum.S41);
                                            keyList.Add(SparamTableEnum.S12);
                                            keyList.Add(SparamTableEnum.S22);
                                            keyList.Add(SparamTableEnum.S32);
                                            keyList.Add(SparamTableEnum.S42);
                                            keyList.Add(SparamTableEnum.S13);
                                            keyList.Add(SparamTableEnum.S23);
                                            keyList.Add(SparamTableEnum.S33);
                                            keyList.Add(SparamTableEnum.S43);
                                            keyList.Add(SparamTableEnum.S14);
                                            keyList.Add(SparamTableEnum.S24);
                                            keyList.Add(SparamTableEnum.S34);
                                            keyList.Add(SparamTableEnum.S44);
                                            break;
                                        // Any other first single-ended port, for example Port1
                                        // with pair P2, computes nothing and leaves keyList empty.
                                        default:
                                            break;
                                    }
                                    break;
                                case MixedModePortPairEnum.PairP4:
                                case MixedModePortPairEnum.PairP5:
                                case MixedModePortPairEnum.PairP8:
                                case MixedModePortPairEnum.PairP9:
                                    // Second pair group. Here the routine takes the ThruSax terms
                                    // first and the Sxx terms second, the reverse of the first
                                    // group's opening pair of arguments.
                                    switch (SEPort1Value)
                                    {
                                        case MixedModeSingleEndedPortEnum.Port1:
                                            // First single-ended port Port1; as with Port2 in the
                                            // first group, the second single-ended port picks
                                            // between two input orders.
                                            if (SEPort2Value == MixedModeSingleEndedPortEnum.Port3)
                                            {
                                                // Inputs ThruSax, Sxx, ThruSbx, Syx, then singletons
                                                // Sxx, Sax, Syx, Sbx, Sxy, Say, Syy, Sby. Each
                                                // adjacent x/a and y/b pair is swapped compared with
                                                // the first group's Port2 and Port3 variant.
                                                TrueModeStimulusUtilities.Calc4PortOneDiff_23_32_24_or_42_SESE_Sparam
                                                   (portPair,
                                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSax_Differantial.Term, index),
                                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSax_Common.Term, index),

                                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_Sxx_Differantial.Term, index),
                                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_Sxx_Common.Term, index),

                                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSbx_Differantial.Term, index),
                                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSbx_Common.Term, index),

                                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_Syx_Differantial.Term, index),
                                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_Syx_Common.Term, index),

                                                    GetAppropriateTMSBuffers(tmsProcessor.Sxx_Singleton.Term, index),
                                                    GetAppropriateTMSBuffers(tmsProcessor.Sax_Singleton.Term, index),
                                                    GetAppropriateTMSBuffers(tmsProcessor.Syx_Singleton.Term, index),
                                                    GetAppropriateTMSBuffers(tmsProcessor.Sbx_Singleton.Term, index),
                                                    GetAppropriateTMSBuffers(tmsProcessor.Sxy_Singleton.Term, index),
                                                    GetAppropriateTMSBuffers(tmsProcessor.Say_Singleton.Term, index),
                                                    GetAppropriateTMSBuffers(tmsProcessor.Syy_Singleton.Term, index),
                                                    GetAppropriateTMSBuffers(tmsProcessor.Sby_Singleton.Term, index),

                                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_SCT_Differential.Term, index),
                                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_SCT_Common.Term, index),
                                                    N,

                                                    sPar[SparamTableEnum.S11].DataBuffer,
                                                    sPar[SparamTableEnum.S21].DataBuffer,
                                                    sPar[SparamTableEnum.S31].DataBuffer,
                                                    sPar[SparamTableEnum.S41].DataBuffer,
                                                    sPar[SparamTableEnum.S12].DataBuffer,
                                                    sPar[SparamTableEnum.S22].DataBuffer,
                                                    sPar[SparamTableEnum.S32].DataBuffer,
                                                    sPar[SparamTableEnum.S42].DataBuffer,
                                                    sPar[SparamTableEnum.S13].DataBuffer,
                                                    sPar[SparamTableEnum.S23].DataBuffer,
                                                    sPar[SparamTableEnum.S33].DataBuffer,
                                                    sPar[SparamTableEnum.S43].DataBuffer,
                                                    sPar[SparamTableEnum.S14].DataBuffer,
                                                    sPar[SparamTableEnum.S24].DataBuffer,
                                                    sPar[SparamTableEnum.S34].DataBuffer,
                                                    sPar[SparamTableEnum.S44].DataBuffer);

                                                keyList.Add(SparamTableEnum.S11);
                                                keyList.Add(SparamTableEnum.S21);
                                                keyList.Add(SparamTableEnum.S31);
                                                keyList.Add(SparamTableEnum.S41);
                                                keyList.Add(SparamTableEnum.S12);
                                                keyList.Add(SparamTableEnum.S22);
                                                keyList.Add(SparamTableEnum.S32);
                                                keyList.Add(SparamTableEnum.S42);
                                                keyList.Add(SparamTableEnum.S13);
                                                keyList.Add(SparamTableEnum.S23);
                                                keyList.Add(SparamTableEnum.S33);
                                                keyList.Add(SparamTableEnum.S43);
                                                keyList.Add(SparamTableEnum.S14);
                                                keyList.Add(SparamTableEnum.S24);
                                                keyList.Add(SparamTableEnum.S34);
                                                // The break at the end of this line leaves the inner
                                                // switch straight away, with the same effect as
                                                // reaching the break after the else-if.
                                                keyList.Add(SparamTableEnum.S44); break;
                                            }
                                            else if (SEPort2Value == MixedModeSingleEndedPortEnum.Port4)
                                            {
                                                // Second single-ended port Port4: Syx precedes
                                                // ThruSbx, and the singletons are Sxx, Sax, Sbx,
                                                // Syx, Sxy, Say, Sby, Syy.
                                                TrueModeStimulusUtilities.Calc4PortOneDiff_23_32_24_or_42_SESE_Sparam
                                                   (portPair,
                                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSax_Differantial.Term, index),
                                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSax_Common.Term, index),

                                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_Sxx_Differantial.Term, index),
                                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_Sxx_Common.Term, index),

                                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_Syx_Differantial.Term, index),
                                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_Syx_Common.Term, index),

                                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSbx_Differantial.Term, index),
                                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSbx_Common.Term, index),

                                                    GetAppropriateTMSBuffers(tmsProcessor.Sxx_Singleton.Term, index),
                                                    GetAppropriateTMSBuffers(tmsProcessor.Sax_Singleton.Term, index),
                                                    GetAppropriateTMSBuffers(tmsProcessor.Sbx_Singleton.Term, index),
                                                    GetAppropriateTMSBuffers(tmsProcessor.Syx_Singleton.Term, index),
                                                    GetAppropriateTMSBuffers(tmsProcessor.Sxy_Singleton.Term, index),
                                                    GetAppropriateTMSBuffers(tmsProcessor.Say_Singleton.Term, index),
                                                    GetAppropriateTMSBuffers(tmsProcessor.Sby_Singleton.Term, index),
                                                    GetAppropriateTMSBuffers(tmsProcessor.Syy_Singleton.Term, index),

                                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_SCT_Differential.Term, index),
                                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_SCT_Common.Term, index),
                                                    N,

                                                    sPar[SparamTableEnum.S11].DataBuffer,
                                                    sPar[SparamTableEnum.S21].DataBuffer,
                                                    sPar[SparamTableEnum.S31].DataBuffer,
                                                    sPar[SparamTableEnum.S41].DataBuffer,
                                                    sPar[SparamTableEnum.S12].DataBuffer,
                                                    sPar[SparamTableEnum.S22].DataBuffer,
                                                    sPar[SparamTableEnum.S32].DataBuffer,
                                                    sPar[SparamTableEnum.S42].DataBuffer,
                                                    sPar[SparamTableEnum.S13].DataBuffer,
                                                    sPar[SparamTableEnum.S23].DataBuffer,
                                                    sPar[SparamTableEnum.S33].DataBuffer,
                                                    sPar[SparamTableEnum.S43].DataBuffer,
                                                    sPar[SparamTableEnum.S14].DataBuffer,
                                                    sPar[SparamTableEnum.S24].DataBuffer,
                                                    sPar[SparamTableEnum.S34].DataBuffer,
                                                    sPar[SparamTableEnum.S44].DataBuffer);
                                                // Full 4x4 key set; no break follows inside this
                                                // block, so control reaches the break below.
                                                keyList.Add(SparamTableEnum.S11);
                                                keyList.Add(SparamTableEnum.S21);
                                                keyList.Add(SparamTableEnum.S31);
                                                keyList.Add(SparamTableEnum.S41);
                                                keyList.Add(SparamTableEnum.S12);
                                                keyList.Add(SparamTableEnum.S22);
                                                keyList.Add(SparamTableEnum.S32);
                                                keyList.Add(SparamTableEnum.S42);
                                                keyList.Add(SparamTableEnum.S13);
                                                keyList.Add(SparamTableEnum.S23);
                                                keyList.Add(SparamTableEnum.S33);
                                                keyList.Add(SparamTableEnum.S43);
                                                keyList.Add(SparamTableEnum.S14);
                                                keyList.Add(SparamTableEnum.S24);
                                                keyList.Add(SparamTableEnum.S34);
                                                keyList.Add(SparamTableEnum.S44);
                                            }
                                            break;
                                        case MixedModeSingleEndedPortEnum.Port3:
                                            // First single-ended port Port3, with the second not
                                            // consulted. The through terms are ThruSax, Sxx,
                                            // ThruSbx, Syx. The singletons put the y-side group
                                            // (Syy, Say, Sxy, Sby) before the x-side group (Syx,
                                            // Sax, Sxx, Sbx).
                                            TrueModeStimulusUtilities.Calc4PortOneDiff_23_32_24_or_42_SESE_Sparam
                                               (portPair,
                                                GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSax_Differantial.Term, index),
                                                GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSax_Common.Term, index),

                                                GetAppropriateTMSBuffers(tmsProcessor.Forward_Sxx_Differantial.Term, index),
                                                GetAppropriateTMSBuffers(tmsProcessor.Forward_Sxx_Common.Term, index),

                                                GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSbx_Differantial.Term, index),
                                                GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSbx_Common.Term, index),

                                                GetAppropriateTMSBuffers(tmsProcessor.Forward_Syx_Differantial.Term, index),
                                                GetAppropriateTMSBuffers(tmsProcessor.Forward_Syx_Common.Term, index),

                                                GetAppropriateTMSBuffers(tmsProcessor.Syy_Singleton.Term, index),
                                                GetAppropriateTMSBuffers(tmsProcessor.Say_Singleton.Term, index),
                                                GetAppropriateTMSBuffers(tmsProcessor.Sxy_Singleton.Term, index),
                                                GetAppropriateTMSBuffers(tmsProcessor.Sby_Singleton.Term, index),
                                                GetAppropriateTMSBuffers(tmsProcessor.Syx_Singleton.Term, index),
                                                GetAppropriateTMSBuffers(tmsProcessor.Sax_Singleton.Term, index),
                                                GetAppropriateTMSBuffers(tmsProcessor.Sxx_Singleton.Term, index),
                                                GetAppropriateTMSBuffers(tmsProcessor.Sbx_Singleton.Term, index),

                                                GetAppropriateTMSBuffers(tmsProcessor.Forward_SCT_Differential.Term, index),
                                                GetAppropriateTMSBuffers(tmsProcessor.Forward_SCT_Common.Term, index),

                                                N,

                                                sPar[SparamTableEnum.S11].DataBuffer,
                                                sPar[SparamTableEnum.S21].DataBuffer,
                                                sPar[SparamTableEnum.S31].DataBuffer,
                                                sPar[SparamTableEnum.S41].DataBuffer,
                                                sPar[SparamTableEnum.S12].DataBuffer,
                                                sPar[SparamTableEnum.S22].DataBuffer,
                                                sPar[SparamTableEnum.S32].DataBuffer,
                                                sPar[SparamTableEnum.S42].DataBuffer,
                                                sPar[SparamTableEnum.S13].DataBuffer,
                                                sPar[SparamTableEnum.S23].DataBuffer,
                                                sPar[SparamTableEnum.S33].DataBuffer,
                                                sPar[SparamTableEnum.S43].DataBuffer,
                                                sPar[SparamTableEnum.S14].DataBuffer,
                                                sPar[SparamTableEnum.S24].DataBuffer,
                                                sPar[SparamTableEnum.S34].DataBuffer,
                                                sPar[SparamTableEnum.S44].DataBuffer);
                                            // Full 4x4 key set matching the outputs above.
                                            keyList.Add(SparamTableEnum.S11);
                                            keyList.Add(SparamTableEnum.S21);
                                            keyList.Add(SparamTableEnum.S31);
                                            keyList.Add(SparamTableEnum.S41);
                                            keyList.Add(SparamTableEnum.S12);
                                            keyList.Add(SparamTableEnum.S22);
                                            keyList.Add(SparamTableEnum.S32);
                                            keyList.Add(SparamTableEnum.S42);
                                            keyList.Add(SparamTableEnum.S13);
                                            keyList.Add(SparamTableEnum.S23);
                                            keyList.Add(SparamTableEnum.S33);
                                            keyList.Add(SparamTableEnum.S43);
                                            keyList.Add(SparamTableEnum.S14);
                                            keyList.Add(SparamTableEnum.S24);
                                            keyList.Add(SparamTableEnum.S34);
                                            keyList.Add(SparamTableEnum.S44);
                                            break;
                                        case MixedModeSingleEndedPortEnum.Port4:
                                            // First single-ended port Port4: Syx precedes ThruSbx,
                                            // and the singletons are Syy, Say, Sby, Sxy, then Syx,
                                            // Sax, Sbx, Sxx.
                                            TrueModeStimulusUtilities.Calc4PortOneDiff_23_32_24_or_42_SESE_Sparam
                                               (portPair,
                                                GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSax_Differantial.Term, index),
                                                GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSax_Common.Term, index),

                                                GetAppropriateTMSBuffers(tmsProcessor.Forward_Sxx_Differantial.Term, index),
                                                GetAppropriateTMSBuffers(tmsProcessor.Forward_Sxx_Common.Term, index),

                                                GetAppropriateTMSBuffers(tmsProcessor.Forward_Syx_Differantial.Term, index),
                                                GetAppropriateTMSBuffers(tmsProcessor.Forward_Syx_Common.Term, index),

                                                GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSbx_Differantial.Term, index),
                                                GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSbx_Common.Term, index),

                                                GetAppropriateTMSBuffers(tmsProcessor.Syy_Singleton.Term, index),
                                                GetAppropriateTMSBuffers(tmsProcessor.Say_Singleton.Term, index),
                                                GetAppropriateTMSBuffers(tmsProcessor.Sby_Singleton.Term, index),
                                                GetAppropriateTMSBuffers(tmsProcessor.Sxy_Singleton.Term, index),
                                                GetAppropriateTMSBuffers(tmsProcessor.Syx_Singleton.Term, index),
                                                GetAppropriateTMSBuffers(tmsProcessor.Sax_Singleton.Term, index),
                                                GetAppropriateTMSBuffers(tmsProcessor.Sbx_Singleton.Term, index),
                                                GetAppropriateTMSBuffers(tmsProcessor.Sxx_Singleton.Term, index),

                                                GetAppropriateTMSBuffers(tmsProcessor.Forward_SCT_Differential.Term, index),
                                                GetAppropriateTMSBuffers(tmsProcessor.Forward_SCT_Common.Term, index),
                                                N,

                                                sPar[SparamTableEnum.S11].DataBuffer,
                                                sPar[SparamTableEnum.S21].DataBuffer,
                                                sPar[SparamTableEnum.S31].DataBuffer,
                                                sPar[SparamTableEnum.S41].DataBuffer,
                                                sPar[SparamTableEnum.S12].DataBuffer,
                                                sPar[SparamTableEnum.S22].DataBuffer,
                                                sPar[SparamTableEnum.S32].DataBuffer,
                                                sPar[SparamTableEnum.S42].DataBuffer,
                                                sPar[SparamTableEnum.S13].DataBuffer,
                                                sPar[SparamTableEnum.S23].DataBuffer,
                                                sPar[SparamTableEnum.S33].DataBuffer,
                                                sPar[SparamTableEnum.S43].DataBuffer,
                                                sPar[SparamTableEnum.S14].DataBuffer,
                                                sPar[SparamTableEnum.S24].DataBuffer,
                                                sPar[SparamTableEnum.S34].DataBuffer,
                                                sPar[SparamTableEnum.S44].DataBuffer);
                                            // Full 4x4 key set for the last single-ended variant.
                                            keyList.Add(SparamTableEnum.S11);
                                            keyList.Add(SparamTableEnum.S21);
                                            keyList.Add(SparamTableEnum.S31);
                                            keyList.Add(SparamTableEnum.S41);
                                            keyList.Add(SparamTableEnum.S12);
                                            keyList.Add(SparamTableEnum.S22);
                                            keyList.Add(SparamTableEnum.S32);
                                            keyList.Add(SparamTableEnum.S42);
                                            keyList.Add(SparamTableEnum.S13);
                                            keyList.Add(SparamTableEnum.S23);
                                            keyList.Add(SparamTableEnum.S33);
                                            keyList.Add(SparamTableEnum.S43);
                                            keyList.Add(SparamTableEnum.S14);
                                            keyList.Add(SparamTableEnum.S24);
                                            keyList.Add(SparamTableEnum.S34);
                                            keyList.Add(SparamTableEnum.S44);
                                            break;
                                        // Unhandled single-ended port for the second pair group;
                                        // nothing is computed this pass.
                                        default:
                                            break;
                                    }
                                    break;
                                // Pairs outside both groups produce no result and leave keyList
                                // empty.
                                default:
                                    break;
                            }
                            break;
                        case MixedModeType.Mixed_Mode_2port:
                            // Selects the branch from entry 0 of the measurement list. The calls
                            // below instead pass the pair of CurrentTmsMeasurmentInfoObject, so
                            // the two can come from different list entries.
                            MixedModePortPairEnum pairValue = ((TMSPairMeasurmentParameters)((TrueModeStimulus)this.TMSProcessor.ChannelComponents.TrueModeStimulus)
                                                                .TmsMeasurmentInfoList[0]).PortPair;

                            // Four mutually exclusive pair groups follow: P2 or P3, P6 or P7, P8
                            // or P9, and P4 or P5. These use both forward and reverse term sets,
                            // unlike the single-direction modes above.
                            if (pairValue == MixedModePortPairEnum.PairP2 || pairValue == MixedModePortPairEnum.PairP3)
                            {
                                // P2 or P3 order: forward Sxx, ThruSax, Syx, ThruSbx, then reverse
                                // ThruSax, Sxx, ThruSbx, Syx, then forward SCT before reverse SCT.
                                // Keeping this exact order routes each measurement to its intended
                                // slot.
                                TrueModeStimulusUtilities.Calculate4PortSParameters
                                    (((TMSPairMeasurmentParameters)((TrueModeStimulus)this.TMSProcessor.ChannelComponents.TrueModeStimulus).CurrentTmsMeasurmentInfoObject).PortPair,
                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_Sxx_Differantial.Term ,index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_Sxx_Common.Term ,index),

                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSax_Differantial.Term ,index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSax_Common.Term ,index),

                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_Syx_Differantial.Term ,index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_Syx_Common.Term ,index),

                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSbx_Differantial.Term ,index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSbx_Common.Term ,index),

                                    GetAppropriateTMSBuffers(tmsProcessor.Reverse_ThruSax_Differantial.Term ,index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Reverse_ThruSax_Common.Term ,index),

                                    GetAppropriateTMSBuffers(tmsProcessor.Reverse_Sxx_Differantial.Term ,index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Reverse_Sxx_Common.Term ,index),

                                    GetAppropriateTMSBuffers(tmsProcessor.Reverse_ThruSbx_Differantial.Term ,index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Reverse_ThruSbx_Common.Term ,index),

                                    GetAppropriateTMSBuffers(tmsProcessor.Reverse_Syx_Differantial.Term ,index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Reverse_Syx_Common.Term ,index),

                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_SCT_Differential.Term ,index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_SCT_Common.Term ,index),

                                    GetAppropriateTMSBuffers(tmsProcessor.Reverse_SCT_Differential.Term ,index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Reverse_SCT_Common.Term ,index),

                                    N,

                                    sPar[SparamTableEnum.S11].DataBuffer,
                                    sPar[SparamTableEnum.S21].DataBuffer,
                                    sPar[SparamTableEnum.S31].DataBuffer,
                                    sPar[SparamTableEnum.S41].DataBuffer,
                                    sPar[SparamTableEnum.S12].DataBuffer,
                                    sPar[SparamTableEnum.S22].DataBuffer,
                                    sPar[SparamTableEnum.S32].DataBuffer,
                                    sPar[SparamTableEnum.S42].DataBuffer,
                                    sPar[SparamTableEnum.S13].DataBuffer,
                                    sPar[SparamTableEnum.S23].DataBuffer,
                                    sPar[SparamTableEnum.S33].DataBuffer,
                                    sPar[SparamTableEnum.S43].DataBuffer,
                                    sPar[SparamTableEnum.S14].DataBuffer,
                                    sPar[SparamTableEnum.S24].DataBuffer,
                                    sPar[SparamTableEnum.S34].DataBuffer,
                                    sPar[SparamTableEnum.S44].DataBuffer
                                    );
                                // Sixteen keys; the routine receives all sixteen 4x4 output
                                // buffers.
                                keyList.Add(SparamTableEnum.S11);
                                keyList.Add(SparamTableEnum.S21);
                                keyList.Add(SparamTableEnum.S31);
                                keyList.Add(SparamTableEnum.S41);
                                keyList.Add(SparamTableEnum.S12);
                                keyList.Add(SparamTableEnum.S22);
                                keyList.Add(SparamTableEnum.S32);
                                keyList.Add(SparamTableEnum.S42);
                                keyList.Add(SparamTableEnum.S13);
                                keyList.Add(SparamTableEnum.S23);
                                keyList.Add(SparamTableEnum.S33);
                                keyList.Add(SparamTableEnum.S43);
                                keyList.Add(SparamTableEnum.S14);
                                keyList.Add(SparamTableEnum.S24);
                                keyList.Add(SparamTableEnum.S34);
                                keyList.Add(SparamTableEnum.S44);
                            }
                            else if (pairValue == MixedModePortPairEnum.PairP6 || pairValue == MixedModePortPairEnum.PairP7)
                            {
                                // P6 or P7 differs from P2 or P3 only in where the through terms
                                // sit: forward ThruSbx comes before Syx, and reverse Syx before
                                // ThruSbx. SCT stays forward then reverse.
                                TrueModeStimulusUtilities.Calculate4PortSParameters
                                    (((TMSPairMeasurmentParameters)((TrueModeStimulus)this.TMSProcessor.ChannelComponents.TrueModeStimulus).CurrentTmsMeasurmentInfoObject).PortPair,
                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_Sxx_Differantial.Term,  index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_Sxx_Common.Term,  index),

                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSax_Differantial.Term,  index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSax_Common.Term,  index),

                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSbx_Differantial.Term,  index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSbx_Common.Term,  index),

                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_Syx_Differantial.Term,  index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_Syx_Common.Term,  index),

                                    GetAppropriateTMSBuffers(tmsProcessor.Reverse_ThruSax_Differantial.Term,  index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Reverse_ThruSax_Common.Term,  index),

                                    GetAppropriateTMSBuffers(tmsProcessor.Reverse_Sxx_Differantial.Term,  index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Reverse_Sxx_Common.Term,  index),

                                    GetAppropriateTMSBuffers(tmsProcessor.Reverse_Syx_Differantial.Term,  index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Reverse_Syx_Common.Term,  index),

                                    GetAppropriateTMSBuffers(tmsProcessor.Reverse_ThruSbx_Differantial.Term,  index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Reverse_ThruSbx_Common.Term,  index),

                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_SCT_Differential.Term,  index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_SCT_Common.Term,  index),

                                    GetAppropriateTMSBuffers(tmsProcessor.Reverse_SCT_Differential.Term,  index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Reverse_SCT_Common.Term,  index),

                                    N,

                                    sPar[SparamTableEnum.S11].DataBuffer,
                                    sPar[SparamTableEnum.S21].DataBuffer,
                                    sPar[SparamTableEnum.S31].DataBuffer,
                                    sPar[SparamTableEnum.S41].DataBuffer,
                                    sPar[SparamTableEnum.S12].DataBuffer,
                                    sPar[SparamTableEnum.S22].DataBuffer,
                                    sPar[SparamTableEnum.S32].DataBuffer,
                                    sPar[SparamTableEnum.S42].DataBuffer,
                                    sPar[SparamTableEnum.S13].DataBuffer,
                                    sPar[SparamTableEnum.S23].DataBuffer,
                                    sPar[SparamTableEnum.S33].DataBuffer,
                                    sPar[SparamTableEnum.S43].DataBuffer,
                                    sPar[SparamTableEnum.S14].DataBuffer,
                                    sPar[SparamTableEnum.S24].DataBuffer,
                                    sPar[SparamTableEnum.S34].DataBuffer,
                                    sPar[SparamTableEnum.S44].DataBuffer
                                    );

                                // Full 4x4 key set for this pair group.
                                keyList.Add(SparamTableEnum.S11);
                                keyList.Add(SparamTableEnum.S21);
                                keyList.Add(SparamTableEnum.S31);
                                keyList.Add(SparamTableEnum.S41);
                                keyList.Add(SparamTableEnum.S12);
                                keyList.Add(SparamTableEnum.S22);
                                keyList.Add(SparamTableEnum.S32);
                                keyList.Add(SparamTableEnum.S42);
                                keyList.Add(SparamTableEnum.S13);
                                keyList.Add(SparamTableEnum.S23);
                                keyList.Add(SparamTableEnum.S33);
                                keyList.Add(SparamTableEnum.S43);
                                keyList.Add(SparamTableEnum.S14);
                                keyList.Add(SparamTableEnum.S24);
                                keyList.Add(SparamTableEnum.S34);
                                keyList.Add(SparamTableEnum.S44);
                            }
                            else if (pairValue == MixedModePortPairEnum.PairP8 || pairValue == MixedModePortPairEnum.PairP9)
                            {
                                // P8 or P9 mirrors the earlier groups: reverse terms go first
                                // (Sxx, ThruSax, Syx, ThruSbx), then forward ThruSax, Sxx,
                                // ThruSbx, Syx, and reverse SCT precedes forward SCT.
                                TrueModeStimulusUtilities.Calculate4PortSParameters
                                    (((TMSPairMeasurmentParameters)((TrueModeStimulus)this.TMSProcessor.ChannelComponents.TrueModeStimulus).CurrentTmsMeasurmentInfoObject).PortPair,
                                    GetAppropriateTMSBuffers(tmsProcessor.Reverse_Sxx_Differantial.Term,  index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Reverse_Sxx_Common.Term,  index),

                                    GetAppropriateTMSBuffers(tmsProcessor.Reverse_ThruSax_Differantial.Term,  index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Reverse_ThruSax_Common.Term,  index),

                                    GetAppropriateTMSBuffers(tmsProcessor.Reverse_Syx_Differantial.Term,  index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Reverse_Syx_Common.Term,  index),

                                    GetAppropriateTMSBuffers(tmsProcessor.Reverse_ThruSbx_Differantial.Term,  index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Reverse_ThruSbx_Common.Term,  index),

                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSax_Differantial.Term,  index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSax_Common.Term,  index),

                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_Sxx_Differantial.Term,  index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_Sxx_Common.Term,  index),

                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSbx_Differantial.Term,  index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSbx_Common.Term,  index),

                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_Syx_Differantial.Term,  index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_Syx_Common.Term,  index),

                                    GetAppropriateTMSBuffers(tmsProcessor.Reverse_SCT_Differential.Term,  index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Reverse_SCT_Common.Term,  index),

                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_SCT_Differential.Term,  index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_SCT_Common.Term,  index),

                                    N,

                                    sPar[SparamTableEnum.S11].DataBuffer,
                                    sPar[SparamTableEnum.S21].DataBuffer,
                                    sPar[SparamTableEnum.S31].DataBuffer,
                                    sPar[SparamTableEnum.S41].DataBuffer,
                                    sPar[SparamTableEnum.S12].DataBuffer,
                                    sPar[SparamTableEnum.S22].DataBuffer,
                                    sPar[SparamTableEnum.S32].DataBuffer,
                                    sPar[SparamTableEnum.S42].DataBuffer,
                                    sPar[SparamTableEnum.S13].DataBuffer,
                                    sPar[SparamTableEnum.S23].DataBuffer,
                                    sPar[SparamTableEnum.S33].DataBuffer,
                                    sPar[SparamTableEnum.S43].DataBuffer,
                                    sPar[SparamTableEnum.S14].DataBuffer,
                                    sPar[SparamTableEnum.S24].DataBuffer,
                                    sPar[SparamTableEnum.S34].DataBuffer,
                                    sPar[SparamTableEnum.S44].DataBuffer
                                    );
                                // Full 4x4 key set for this pair group.
                                keyList.Add(SparamTableEnum.S11);
                                keyList.Add(SparamTableEnum.S21);
                                keyList.Add(SparamTableEnum.S31);
                                keyList.Add(SparamTableEnum.S41);
                                keyList.Add(SparamTableEnum.S12);
                                keyList.Add(SparamTableEnum.S22);
                                keyList.Add(SparamTableEnum.S32);
                                keyList.Add(SparamTableEnum.S42);
                                keyList.Add(SparamTableEnum.S13);
                                keyList.Add(SparamTableEnum.S23);
                                keyList.Add(SparamTableEnum.S33);
                                keyList.Add(SparamTableEnum.S43);
                                keyList.Add(SparamTableEnum.S14);
                                keyList.Add(SparamTableEnum.S24);
                                keyList.Add(SparamTableEnum.S34);
                                keyList.Add(SparamTableEnum.S44);
                            }


                            // A separate if, not else-if. The P4 and P5 values differ from those
                            // tested above, so at most one of the four blocks runs per pass, and a
                            // pair outside all four leaves keyList empty.
                            if (pairValue == MixedModePortPairEnum.PairP4 || pairValue == MixedModePortPairEnum.PairP5)
                            {
                                // P4 or P5: reverse Sxx, ThruSax, ThruSbx, Syx first, then forward
                                // ThruSax, Sxx, Syx, ThruSbx, with reverse SCT before forward SCT;
                                // the placement of the through terms mirrors P8 or P9.
                                TrueModeStimulusUtilities.Calculate4PortSParameters
                                    (((TMSPairMeasurmentParameters)((TrueModeStimulus)this.TMSProcessor.ChannelComponents.TrueModeStimulus).CurrentTmsMeasurmentInfoObject).PortPair,
                                    GetAppropriateTMSBuffers(tmsProcessor.Reverse_Sxx_Differantial.Term , index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Reverse_Sxx_Common.Term ,index),

                                    GetAppropriateTMSBuffers(tmsProcessor.Reverse_ThruSax_Differantial.Term ,index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Reverse_ThruSax_Common.Term ,index),

                                    GetAppropriateTMSBuffers(tmsProcessor.Reverse_ThruSbx_Differantial.Term ,index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Reverse_ThruSbx_Common.Term ,index),

                                    GetAppropriateTMSBuffers(tmsProcessor.Reverse_Syx_Differantial.Term ,index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Reverse_Syx_Common.Term ,index),

                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSax_Differantial.Term ,index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSax_Common.Term ,index),

                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_Sxx_Differantial.Term ,index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_Sxx_Common.Term ,index),

                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_Syx_Differantial.Term ,index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_Syx_Common.Term ,index),

                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSbx_Differantial.Term ,index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_ThruSbx_Common.Term ,index),

                                    GetAppropriateTMSBuffers(tmsProcessor.Reverse_SCT_Differential.Term ,index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Reverse_SCT_Common.Term ,index),

                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_SCT_Differential.Term ,index),
                                    GetAppropriateTMSBuffers(tmsProcessor.Forward_SCT_Common.Term ,index),

                                    N,

                                    sPar[SparamTableEnum.S11].DataBuffer,
                                    sPar[SparamTableEnum.S21].DataBuffer,
                                    sPar[SparamTableEnum.S31].DataBuffer,
                                    sPar[SparamTableEnum.S41].DataBuffer,
                                    sPar[SparamTableEnum.S12].DataBuffer,
                                    sPar[SparamTableEnum.S22].DataBuffer,
                                    sPar[SparamTableEnum.S32].DataBuffer,
                                    sPar[SparamTableEnum.S42].DataBuffer,
                                    sPar[SparamTableEnum.S13].DataBuffer,
                                    sPar[SparamTableEnum.S23].DataBuffer,
                                    sPar[SparamTableEnum.S33].DataBuffer,
                                    sPar[SparamTableEnum.S43].DataBuffer,
                                    sPar[SparamTableEnum.S14].DataBuffer,
                                    sPar[SparamTableEnum.S24].DataBuffer,
                                    sPar[SparamTableEnum.S34].DataBuffer,
                                    sPar[SparamTableEnum.S44].DataBuffer
                                    );
                                // Full 4x4 key set for the last pair group.
                                keyList.Add(SparamTableEnum.S11);
                                keyList.Add(SparamTableEnum.S21);
                                keyList.Add(SparamTableEnum.S31);
                                keyList.Add(SparamTableEnum.S41);
                                keyList.Add(SparamTableEnum.S12);
                                keyList.Add(SparamTableEnum.S22);
                                keyList.Add(SparamTableEnum.S32);
                                keyList.Add(SparamTableEnum.S42);
                                keyList.Add(SparamTableEnum.S13);
                                keyList.Add(SparamTableEnum.S23);
                                keyList.Add(SparamTableEnum.S33);
                                keyList.Add(SparamTableEnum.S43);
                                keyList.Add(SparamTableEnum.S14);
                                keyList.Add(SparamTableEnum.S24);
                                keyList.Add(SparamTableEnum.S34);
                                keyList.Add(SparamTableEnum.S44);
                            }

                            break;
                        // Any other mixed-mode type computes nothing, so keyList stays empty for
                        // this pass.
                        default:
                            break;
                    }
                }
                else
                {
                    // Without the external test set the calculation is 2-port only, using the
                    // forward differential and common Sxx, Syx and SCT terms. Note that both Sxx
                    // terms come before both Syx terms here only per mode: differential Sxx then
                    // Syx, then common Sxx then Syx.
                    TrueModeStimulusUtilities.Calculate2PortSParameters
                        (                    
                    GetAppropriateTMSBuffers(tmsProcessor.Forward_Sxx_Differantial.Term ,index),
                    GetAppropriateTMSBuffers(tmsProcessor.Forward_Syx_Differantial.Term ,index),

                    GetAppropriateTMSBuffers(tmsProcessor.Forward_Sxx_Common.Term ,index),
                    GetAppropriateTMSBuffers(tmsProcessor.Forward_Syx_Common.Term ,index),

                    GetAppropriateTMSBuffers(tmsProcessor.Forward_SCT_Differential.Term ,index),
                    GetAppropriateTMSBuffers(tmsProcessor.Forward_SCT_Common.Term ,index),

                    N,

                    sPar[SparamTableEnum.S11].DataBuffer,
                    sPar[SparamTableEnum.S21].DataBuffer,
                    sPar[SparamTableEnum.S12].DataBuffer,
                    sPar[SparamTableEnum.S22].DataBuffer
                        );
                    // Only four keys are recorded, so in power-swept mode only these four
                    // sweep-buffer slots are written per point.
                    keyList.Add(SparamTableEnum.S11);
                    keyList.Add(SparamTableEnum.S21);
                    keyList.Add(SparamTableEnum.S12);
                    keyList.Add(SparamTableEnum.S22);
                }

                
                // Traces are copied after every pass, so a trace ends up holding the values from
                // the last pass in its plain output buffer.
                ITraceCollection traces = tmsProcessor.ChannelComponents.TraceCollection;

                // Power-swept results go both to the per-point sweep buffers and to each displayed
                // trace's per-point response data. Frequency-swept results go only to the trace
                // output buffers.
                if (tmsProcessor.IsInPowerSweptFreq)
                {                   
                    // Destination keyed by sweep-buffer key and then by point index; each pass
                    // fills slot idx for every recorded key.
                    var sXPs = tmsProcessor.ChannelComponents.MFGCSweepBuffer;

                    try
                    {
                        // S11's slot count is read here but not used by the copy below.
                        var count2 = sXPs[SparamSXPWithSwitchedTermsEnum.S11].Count;

                        // The current pass number, used as the point slot in the sweep buffers and
                        // in each trace's per-point response data.
                        int idx = index;
                        // Copy length for this path, taken from ApplicationNumPoints rather than
                        // the start and stop indices. Every buffer involved must hold at least
                        // this many values. For example, 201 points copy elements 0 to 200 of each
                        // recorded key.
                        int numPoints = this.tmsProcessor.ChannelComponents.PostProcessingParam.ApplicationNumPoints;
                        // Only keys computed in this pass are copied. For example, after a 2-port
                        // pass only S11, S21, S12 and S22 reach the sweep buffers.
                        foreach (var kvp in keyList)
                        {
                            for (int i = 0; i < numPoints; i++)
                            {
                                // The key conversion runs for every element, so the external-ports
                                // setting chooses the destination slot each time.
                                sXPs[ConvertSParamTableToSparamSXP(kvp)][idx].DataBuffer[i] = sPar[kvp].DataBuffer[i];
                            }                            
                        }

                        // Each displayed S-parameter trace takes its data from sPar by its own
                        // parameter name, whether or not that key was recorded in this pass.
                        foreach (Trace tr in traces)
                        {
                            // Traces that are hidden or show a non-S-parameter response are
                            // skipped and keep their previous contents.
                            if (tr.IsDisplay && (tr.Response is SParameter))
                            {
                                // Converts the trace's response name into the table key used to
                                // index sPar. The cast to IResponseSetting assumes every
                                // SParameter response implements it.
                                SparamTableEnum key = HelperClass.ConvertResponseEnumToSparamTableEnumR(((IResponseSetting)tr.Response).ParamName);
                                for (int i = 0; i < numPoints; i++)
                                {
                                    // Writes the trace's TMS output buffer; it holds the most
                                    // recent point's values, because the next pass overwrites it.
                                    tr.GetAppropriateInOutBuffForTMS()[i] = sPar[key].DataBuffer[i];
                                    // Keeps a separate copy per point, so after all passes
                                    // TraceResponseData holds one entry for each display point,
                                    // indexed like the sweep buffers.
                                    tr.MFGC.TraceResponseData[index].DataBuffer[i] = sPar[key].DataBuffer[i];
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    // Frequency-swept path: the loop ran once, so this copies the single result
                    // set straight into the traces.
                    foreach (Trace tr in traces)
                    {
                        if (tr.IsDisplay && (tr.Response is SParameter))
                        {
                            // Inclusive range: startIndex 10 and stopIndex 20 copy 11 values, so
                            // trace buffers must hold at least stopIndex + 1 elements.
                            for (int i = startIndex; i <= stopIndex; i++)
                            {
                                // Reads from tmsProcessor's SparamData, the same collection held
                                // in sPar, keyed by the trace's response name.
                                tr.GetAppropriateInOutBuffForTMS()[i] =
                                    tmsProcessor.ChannelComponents.SparamData[HelperClass.ConvertResponseEnumToSparamTableEnumR(((IResponseSetting)tr.Response).ParamName)].DataBuffer[i];
                            }
                        }
                    }
                }
            }
            // Requested only after every pass and every copy has finished, so the done state is
            // never entered with partly written traces.
            this.TMSProcessor.SetTMSProcessingState(this.TMSProcessor.GetDoneTMSCalcalculationState());

            // Handlers are checked only after the state change request; with no subscribers
            // nothing is raised.
            if ( CalculateSParametersComplete != null)
            {
                // The argument is always true here; this method raises the event on no other path.
                CalculateSParametersComplete(this, new OneParamEventArg<bool>(true));
            }

            // Fixed result on completion.
            return 0;
        }

        /// <summary>
        /// No per-sweep work in this state; always reports 0.
        /// </summary>
        public int EndOfSweep()
        {
            return 0;
        }

        /// <summary>
        /// Called on entry to the state. It casts the stimulus to TrueModeStimulus, so a stimulus
        /// of another type throws an InvalidCastException, and calls FirstMeasListInfo on it.
        /// </summary>
        public void Enter()
        {            
            ((TrueModeStimulus)this.TMSProcessor.ChannelComponents.TrueModeStimulus).FirstMeasListInfo();
        }

        /// <summary>
        /// No cleanup is needed when leaving this state.
        /// </summary>
        public void Exit()
        { }

        /// <summary>
        /// Exposes the backing flag. The setter discards the assigned value and stores false, so
        /// the getter returns false in all cases shown here.
        /// </summary>
        public bool TriggerSingleSweepAllowed
        {
            set { triggerSingleSweep = false; }
            get { return triggerSingleSweep; }
        }
    }
}
