/*
 * Turns one measurement channel's sweep, power, calibration and source settings into the
 * configuration structures the DSP channel expects, and sends them with one handler per action
 * flag. A handler normally sends its data, clears its own flag in localAction and sets the
 * caller's SendStart, so the caller knows a sweep start is wanted. The constructor picks a
 * hardware-specific trAction by SysCtrl.ValleNor, and Execute makes this channel the data filter's
 * active channel before running that worker. ChannelComponents holds the frequency and index
 * lists, built from the sweep settings or, when a calibration is on and not interpolated, from the
 * calibration's own frequency points. Datapoints and DisplayDatapoints are the shared point counts
 * that AssignLocalVariables, the list generators and ConfigDataBuffers read and write in turn.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Formatters.Soap;
using RalleRa;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Sweep;
using System.Linq;
using BrireZo;
using System.Collections.Generic;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTier.Impl.PostProcessing;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTier.Impl.PostProcessing.Calibration;
using AC_MiddleTier.Impl.Sweep;
using AC_MiddleTierPublic.VNAException;
using AC_IntCommonInterfaces;
using Mobius_USB_Interface;
using static AC_MiddleTierPublic.MTEnum;


namespace AC_MiddleTier.Impl.ActionClass
{
    /// <summary>
    /// Channel action for the transmission/reflection application. The settings, action flags, DSP
    /// handles and point counts it uses come from ApplicationActionBase. Most public getters below
    /// only forward to base members, so code that holds this object, such as the trAction worker,
    /// can call them.
    /// </summary>
    [Serializable]
    internal class TransmissionReflectionAction : ApplicationActionBase
    {
        /// <summary>
        /// Backing delegate for OnSettingChanges. SettingChanges invokes it after stopping the DSP
        /// sweep and before the base handling runs.
        /// </summary>
        private EventHandler ah;
        /// <summary>
        /// The explicit accessors keep subscribers in the ah field. Each accessor is marked
        /// Synchronized, so it runs under the instance lock, and two threads adding or removing
        /// handlers at once cannot lose each other's change to the delegate.
        /// </summary>
        public override event EventHandler OnSettingChanges
        {
            // For an instance member, MethodImplOptions.Synchronized locks on the object itself
            // for the length of the accessor.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { ah += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { ah -= value; }
        }

        /// <summary>
        /// A one-shot pass for TurnSendingFreqListToDspOff. While true, the next call that would
        /// clear a pending SendFreqList only resets this field and leaves the send in place.
        /// CalculateFreqListOnInitialization sets it back to true each time it rebuilds from a
        /// calibration.
        /// </summary>
        private bool sendFreqListRegardless = true;

        /// <summary>
        /// Hardware-specific worker chosen once in the constructor from SysCtrl.ValleNor. Execute,
        /// setApplicationNumPoints and handleSendPowerSlopeListAction call into it.
        /// </summary>
        private IITransmissionReflectionActionClass trAction = null;

        /// <summary>
        /// Builds the base action for the given channel and application, then creates the worker
        /// matching the current hardware. Every worker receives this instance and the data filter.
        /// </summary>
        public TransmissionReflectionAction(IIApplicationAccessPoint AppObjects, MTEnum.ChannelEnum chanNum, MTEnum.ApplicationEnum appName)
            : base(AppObjects, chanNum, appName)
        {
            // The data filter is fetched once here and handed to the worker. Execute fetches it
            // again on every run and does not keep this reference.
            IMobius dataFilter = SysCtrl.HamClass.HamFactory.GetDifClass().GetDataFilter();
            // Vesuvius and Krakatoa share one worker implementation. KittyHawk and ONEPort each
            // have their own.
            if (SysCtrl.ValleNor == MTEnum.ValleNor.Vesuvius || SysCtrl.ValleNor == MTEnum.ValleNor.Krakatoa)
                trAction = new AC_MiddleTier.Impl.ActionClass.Vesuvius.TransmissionReflectionActionClass(this, dataFilter);
            else if (SysCtrl.ValleNor == MTEnum.ValleNor.KittyHawk)
            {
                trAction = new AC_MiddleTier.Impl.ActionClass.KittyHawk.TransmissionReflectionActionClass(this, dataFilter);
            }
            else if (SysCtrl.ValleNor == MTEnum.ValleNor.ONEPort)
            {
                trAction = new AC_MiddleTier.Impl.ActionClass.ONEPort.TransmissionReflectionActionClass(this, dataFilter);
            }
        }


        /// <summary>
        /// Public forwarders. Each one returns or calls the base member of the same name with the
        /// same arguments, unchanged. GetChannelNumber exposes the base ChannelNumber.
        /// </summary>
        public MTEnum.ChannelEnum GetChannelNumber() { return ChannelNumber; }
        public DspConst.IF_GR_CONFIG GetIFGRConfig() { return base.GetIFGRConfig(); }
        public bool decodePowerCalFileName(string name, ref int portNum, ref int chanNum) { return base.decodePowerCalFileName(name, ref portNum, ref chanNum); }
        public DspConst.FLAT_PWR_CAL_CONFIG GetFlatPowerCalConfig(string filename) { return base.GetFlatPowerCalConfig(filename); }
        public DspConst.LINEAR_CAL_CONFIG GetLinearPowerCalConfig(string filename) { return base.GetLinearPowerCalConfig(filename); }
        public DspConst.QDATA_CAL_CONFIG GetQdataCalConfig() { return base.GetQdataCalConfig(); }
        public bool GenerateDacList(TSDacListControl dacCtrl) { return base.GenerateDacList(dacCtrl); }
        public List<DspConst.TBS_FREQ_TABLE> GetAllTBSFreqTableConfig() { return base.GetAllTBSFreqTableConfig(); }
        public DspConst.TBS_ALC_CONFIG GetTBSALCconfig() { return base.GetTBSALCconfig(); }
        public DspConst.TBS_DAC_NUMBER_LIST GetDacList() { return base.GetDacList(); }
        public DspConst.TBS_INIT_FREQ_TABLE GetTBSInitFreqTableConfig() { return base.GetTBSInitFreqTableConfig(); }
        public DspConst.EXT_ANALOG_OUT_INPUT_CONFIG GetExtAnalogOutConfig() { return base.GetExtAnalogOutConfig(); }
        public void ConfigureStartFunction(DspConst.START_FUNCTION function, MTEnum.HardwareCalEnum hwdWareCalType) { base.ConfigureStartFunction(function, hwdWareCalType); }
        public DspConst.POWER_LIST GetPowerSlopeList(MTEnum.PortNumberEnum portNum) { return base.GetPowerSlopeList(portNum); }
        public DspConst.POWER_LIST GetPowerList(MTEnum.PortNumberEnum portNum) { return base.GetPowerList(portNum); }
        public DspConst.POWER_INDEX GetPowerIndex(MTEnum.PortNumberEnum port) { return base.GetPowerIndex(port); }
        public DspConst.FREQ_LIST GetFrequencyList() { return base.GetFrequencyList(); }
        public DspConst.FREQ_LIST GetFrequencyListDisplay() { return base.GetFrequencyListDisplay(); }
        public DspConst.SEGMENT_SWEEP_CONFIG GetSegmentSweepConfig() { return base.GetSegmentSweepConfig(); }
        public DspConst.MEAS_CONFIG GetMeasConfig() { return base.GetMeasConfig(); }
        public DspConst.FREQ_INDEX GetFrequencyIndex() { return base.GetFrequencyIndex(); }
        public bool GenerateIFNormalizationFreqList() { return base.GenerateIFNormalizationFreqList(); }

        /// <summary>
        /// Sets both point counts from the active sweep type, then rebuilds the frequency list.
        /// With a calibration that is on and not interpolated, the list comes from the
        /// calibration's points; otherwise it comes from the sweep settings. When
        /// resetLastNumPoints is true, the sweep's remembered point count is first set to the
        /// calibration's point count, so the step factor in the list generators is worked out
        /// against the calibration's own size.
        /// </summary>
        public void CalculateFreqListOnInitialization(bool resetLastNumPoints)
        {
            // The channel's calibrator is cast to RFCalibrator to reach CalStatus, Interpolation,
            // ExistingCal and SetActionNeeded.
            RFCalibrator cal = (RFCalibrator)ChannelComponents.TrCalibrator;
            int numPoints = 0;
            // Any sweep type not listed leaves numPoints at 0, and both counts are then set to 0.
            switch (AppConfiguration.ActiveSweepType)
            {
                case MTEnum.SweepTypeEnum.Linear:
                case MTEnum.SweepTypeEnum.Log:
                    numPoints = FreqSweep.NumPoints;
                    break;
                // Segmented sweeps take their total display points from the frequency-based or
                // index-based segment table, matching the sweep kind.
                case MTEnum.SweepTypeEnum.SegmentedSweep:
                    numPoints = ChannelComponents.LinearSegmentedSweep.FreqBased.TotalDisplayPoints;
                    break;
                case MTEnum.SweepTypeEnum.SegmentedByIndexSweep:
                    numPoints = ChannelComponents.LinearSegmentedSweep.IndexBased.TotalDisplayPoints;
                    break;
                // LinearPower and CwTimeSweep both take the count from the power sweep object.
                case MTEnum.SweepTypeEnum.LinearPower:
                case MTEnum.SweepTypeEnum.CwTimeSweep:
                    numPoints = ChannelComponents.LinearPowerSweep.NumPoints;
                    break;
            }

            // Both counts start out equal. The calibrated generators below may then replace them
            // with the number of calibration points actually selected.
            Datapoints = numPoints;
            DisplayDatapoints = numPoints;

            // Calibration points are used only when the calibration is on and interpolation is
            // off. An interpolated calibration goes through the ordinary generator in the else
            // branch.
            if (cal.CalStatus && !cal.Interpolation)
            {
                if (resetLastNumPoints)
                {
                    // Only LinearPower keeps its remembered count on the power sweep. Every other
                    // type, CwTimeSweep included, writes LastFrequencyNumPoints on the frequency
                    // sweep.
                    if (AppConfiguration.ActiveSweepType == MTEnum.SweepTypeEnum.LinearPower)
                        ((LinearPowerSweep)ChannelComponents.LinearPowerSweep).LastNumPoints = cal.ExistingCal.CalPoints;
                    else ((FrequencySweep)FreqSweep).LastFrequencyNumPoints = cal.ExistingCal.CalPoints;
                }

                // The generator writes its list comparison result into isSameList, and that result
                // is passed straight to TurnSendingFreqListToDspOff.
                bool isSameList = false;
                this.GenerateFreqListWithCal(cal, ref isSameList);
                // Forcing the pass on here means a pending SendFreqList survives this first
                // comparison. Later unchanged lists can still have it cleared.
                sendFreqListRegardless = true;
                TurnSendingFreqListToDspOff(isSameList);
                // Application and display counts are pushed to the post-processing parameters only
                // after the generator has settled Datapoints and DisplayDatapoints.
                setApplicationNumPoints();
                setDisplayNumPoints();
                // Only the calibrated branch asks the calibrator for action 8 here.
                // handleUpdateFreqListAction asks for it on both of its branches.
                cal.SetActionNeeded(8);
            }
            else
            {
                // Without a usable calibration, the base generator builds the list from the sweep
                // settings. Its success result is not checked here.
                this.GenerateFreqList();
                setApplicationNumPoints();
                setDisplayNumPoints();
            }
        }

        /// <summary>
        /// True only for a linear or log frequency sweep whose port power collection has power
        /// slope on. handleUpdateFreqListAction uses this to request a stop, a power list resend
        /// and a restart after a new list.
        /// </summary>
        private bool ConfigureToUpdatePowerSlope()
        {
            bool isToUpdatePowerSlope = false;

            if (IsLinearLogFreq() &&
                 ChannelComponents.LinearFrequencySweep.PortPowerCollection.IsPowerSlopeOn)
            {
                isToUpdatePowerSlope = true;
            }

            return isToUpdatePowerSlope;
        }

        /// <summary>
        /// Only Linear and Log give true. Segmented, power and CW time sweeps all give false.
        /// </summary>
        public bool IsLinearLogFreq()
        {
            bool isLinearLog = false;

            switch (AppConfiguration.ActiveSweepType)
            {
                case MTEnum.SweepTypeEnum.Linear:
                case MTEnum.SweepTypeEnum.Log:
                    isLinearLog = true;
                    break;
                default:
                    isLinearLog = false;
                    break;
            }

            return isLinearLog;
        }

        /// <summary>
        /// True when field has either the flatness coefficient flag or the linear coefficient flag
        /// set. The local variable only carries the false result.
        /// </summary>
        private bool StillNeedToSendAllFlatnessOrAllLinearCal(ActionBitField field)
        {
            bool stillSendFlatOrLinear = false;

            if (field.AnyOn(ActionBitField.Flag.SendAllFlatnessCalCoefficient) ||
            field.AnyOn(ActionBitField.Flag.SendAllLinearCalCoefficient))
            {
                return true;
            }
            return stillSendFlatOrLinear;
        }

        /// <summary>
        /// Marks the action complete, selects this channel on the data filter and runs the worker
        /// only if the filter confirms the switch. If the filter reports a different channel, the
        /// channel is hidden instead. Nothing happens beyond the complete flag when there is no
        /// data filter.
        /// </summary>
        public override void Execute()
        {
            // ActionComplete is set before anything else, so it is on even when the filter is
            // missing or the channel switch is not confirmed.
            LocalAction.SetOn(ActionBitField.Flag.ActionComplete);

            IMobius dataFilter = SysCtrl.HamClass.HamFactory.GetDifClass().GetDataFilter();

            if (dataFilter != null)
            {
                // The filter's channel number is the ChannelEnum value plus one. For example, enum
                // value 0 is written as 1, and the readback below subtracts the one again to
                // compare.
                dataFilter.ActiveChannel = ((uint)ChannelNumber) + 1U;
                // Reading ActiveChannel back confirms the filter accepted the switch before any
                // DSP work is done for this channel.
                if ((dataFilter.ActiveChannel - 1U) == (uint)ChannelNumber)
                {
                    // In self test, the first Execute marks the request as sent and runs the
                    // worker once. Every self-test Execute then blocks until SelfTestCompleteEvent
                    // is signalled and runs the worker again below, so the first call runs it
                    // twice.
                    if (this.SysCtrl.SystemState == AC_MiddleTierPublic.MTEnum.SystemStateEnum.SelfTest)
                    {
                        ISelfTest selfTest = this.Diagnostics.SelfTest;
                        if (false == ((SelfTest)selfTest).SelfTestRequestSent)
                        {
                            ((SelfTest)selfTest).SelfTestRequestSent = true;
                            trAction.Execute();
                        }

                        ((SelfTest)selfTest).SelfTestCompleteEvent.WaitOne();
                    }
                    // Normal path, and also the second run after a self-test wait.
                    trAction.Execute();
                }
                else
                {
                    ((IIChannel)SysCtrl.ChannelCollection[ChannelNumber]).IsDisplay = false;
                }
            }
        }

        /// <summary>
        /// Scans the channel's traces and stops at the first one drawn as group delay. An empty
        /// collection gives false.
        /// </summary>
        public bool AnyTraceInGroupDelay()
        {
            bool anyTraceInGroupDelay = false;
            foreach (ITrace trace in ChannelComponents.TraceCollection)
            {
                if (trace.GraphType == MTEnum.GraphTypeEnum.GroupDelay)
                {
                    anyTraceInGroupDelay = true;
                    break;
                }
            }
            return anyTraceInGroupDelay;
        }

        /// <summary>
        /// Stops the channel's sweep, empties its buffers and starts it again, in that order. It
        /// clears SendStopSweep and ClearDataBuffer itself, so those queued flags do not repeat the
        /// work. SendStartSweep is left as it is.
        /// </summary>
        public void SendRestartSweepAction(bool repeatSweep)
        {
            // The stop comes before the buffer clear, so the queue is emptied after the DSP has
            // been told to stop measuring.
            DspChannel.Execute.Stop(DspConst.STOP_FUNCTION.STOP_FOR_MEASURE_STATE);

            localAction.SetOff(ActionBitField.Flag.SendStopSweep);
            MtELWrapper.WriteInfoToEventLog("Send Channel Stop Sweep");

            // ClearDataBuffers zeroes the sweep counters and empties this channel's message queue.
            ClearDataBuffers();
            localAction.SetOff(ActionBitField.Flag.ClearDataBuffer);
            MtELWrapper.WriteInfoToEventLog("Clear Data Buffer");

            // repeatSweep chooses StartRepeatSweep over Start. Both use the measure state start
            // function.
            if (repeatSweep)
                DspChannel.Execute.StartRepeatSweep(DspConst.START_FUNCTION.START_MEASURE_STATE);
            else
                DspChannel.Execute.Start(DspConst.START_FUNCTION.START_MEASURE_STATE);

            MtELWrapper.WriteInfoToEventLog("Channel StartSweep Sent");
        }

        /// <summary>
        /// Writes the troubleshooting latch control's address, converted to the DSP form by
        /// ActionHelper, together with its value through the system channel's TBS configuration.
        /// </summary>
        public void handleSendTBSWriteLatchInfoConfigAction(ref bool SendStart)
        {
            try
            {
                TSLatchControl latchCtrl = (TSLatchControl)this.Diagnostics.TroubleShooting.LatchControl;
                DspSystemChannel.TbsConfig.WriteLatch(ActionHelper.GetDSPTBSWriteLatchAddress(latchCtrl.WriteLatchAddress), latchCtrl.WriteLatchValue);
                // The flag is cleared and SendStart is set only after the write returns. An
                // exception skips both, so SendTBSWriteLatchInfoConfig stays on.
                localAction.SetOff(ActionBitField.Flag.SendTBSWriteLatchInfoConfig);
                
                MtELWrapper.WriteInfoToEventLog("SendTBSWriteLatch to DSP");
                SendStart = true;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SendTBSWriteLatchInfoConfig.", ex);
            }
        }

        /// <summary>
        /// Sends the TBS frequency table together with the frequency index held by the
        /// troubleshooting frequency table control.
        /// </summary>
        public void handleSendTBSFreqTableConfigAction(ref bool SendStart)
        {
            try
            {
                DspSystemChannel.TbsConfig.FrequencyTable(GetTBSFreqTableConfig(), this.Diagnostics.TroubleShooting.FreqTableControl.FreqIndex);
                // As with the latch write, a thrown send leaves SendTBSFreqTableConfig on and
                // SendStart unchanged. The exception is only logged.
                localAction.SetOff(ActionBitField.Flag.SendTBSFreqTableConfig);

                MtELWrapper.WriteInfoToEventLog("Send TBSFreqTable to DSP.");
                SendStart = true;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SendTBSFreqTableConfig.", ex);
            }
        }

        /// <summary>
        /// Sends the IF gain ranging configuration built by the base class to the channel's DSP
        /// configuration.
        /// </summary>
        public void handleSendIFGainRangingConfig(ref bool SendStart)
        {
            try
            {
                DspConst.IF_GR_CONFIG irGrConfig = this.GetIFGRConfig();
                DspChannel.Config.GainRanging(irGrConfig);
                // Reached only if GainRanging returns normally. Otherwise the flag stays on and
                // the error is logged.
                localAction.SetOff(ActionBitField.Flag.SendIFGainRangingConfig);

                MtELWrapper.WriteInfoToEventLog("Send IFGRConfig to DSP.");
                SendStart = true;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in send IFGRConfig.", ex);
            }
        }

        /// <summary>
        /// Sends the segmented sweep configuration. On KittyHawk with expanded segmented sweep, it
        /// also pushes samples per point, power levels and the discrete frequency index, but only
        /// when neither SendFreqList nor SendFreqIndex is pending. With either flag pending, those
        /// three updates are left out here.
        /// </summary>
        public void handleSendSegSweepConfigAction(ref bool SendStart)
        {
            try
            {
                DspConst.SEGMENT_SWEEP_CONFIG segmentedSweepConfig = this.GetSegmentSweepConfig();
                DspChannel.Config.ChannelSegSweepConfig(segmentedSweepConfig);

                // The cast to the KittyHawk configuration type is guarded by the ValleNor check on
                // this line, not by a type test.
                if (SysCtrl.ValleNor == MTEnum.ValleNor.KittyHawk && true == SysCtrl.IsExpandedSegSweepSupported)
                {
                    if (!LocalAction.AnyOn(ActionBitField.Flag.SendFreqList) && !LocalAction.AnyOn(ActionBitField.Flag.SendFreqIndex))
                    {
                        // Index and list are read together at send time, so the samples-per-point
                        // update receives a matching pair.
                        DspConst.FREQ_INDEX freqIndex = this.GetFrequencyIndex();
                        DspConst.FREQ_LIST freqList = this.GetFrequencyList();

                        ((Mobius_USB_Interface_KittyHawk.DspConfig)DspChannel.Config).UpdateSegSweepSamplesPerPoint(segmentedSweepConfig, freqIndex, freqList);
                        ((Mobius_USB_Interface_KittyHawk.DspConfig)DspChannel.Config).UpdateSegSweepPowerLevel(segmentedSweepConfig, freqIndex);
                        ((Mobius_USB_Interface_KittyHawk.DspConfig)DspChannel.Config).DiscreteFrequencyIndex(freqIndex);
                    }
                }

                // Cleared only when every send above returned. An exception from any of them
                // leaves SendSegSweepConfig on.
                localAction.SetOff(ActionBitField.Flag.SendSegSweepConfig);

                SendStart = true;

                MtELWrapper.WriteInfoToEventLog("Send SegSweepConfig.");
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SendSegSweepConfig", ex);
            }
        }

        /// <summary>
        /// Sends the power index list of every power sweep port whose NeedToSendPowerIndex is set,
        /// then clears that port flag, so each port is sent once per request. SendPowerIndex is
        /// cleared after the try even if a send throws. Ports not reached keep their own flag.
        /// </summary>
        public void handlePowerIndexAction(ref bool SendStart)
        {
            try
            {
                PowerSweepPortPower powerSweepPortPower;

                //Loop through each port to configure send power index list
                foreach (IPowerSweepPortPower port in ChannelComponents.PowerSweepPortPowerCollection)
                {
                    powerSweepPortPower = (PowerSweepPortPower)port;
                    if (powerSweepPortPower.NeedToSendPowerIndex)
                    {
                        // The index is built for the port's own number and sent to the DSP port
                        // that ActionHelper maps it to.
                        DspConst.POWER_INDEX powerIndex = GetPowerIndex(powerSweepPortPower.PortNum);
                        this.DspChannel.Config.PowerIndex(powerIndex, ActionHelper.GetDSPPort(powerSweepPortPower.PortNum));

                        MtELWrapper.WriteInfoToEventLog("Send PowerIndexList for " + powerSweepPortPower.PortNum.ToString());

                        // SendStart is set only when at least one port actually sent an index.
                        SendStart = true;

                        powerSweepPortPower.NeedToSendPowerIndex = false;
                    }
                }
            }
            catch (Exception ex3)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetPowerIndex : " + ex3.Message);
            }

            // Runs outside the try, so the action flag is off whether or not every port succeeded.
            localAction.SetOff(ActionBitField.Flag.SendPowerIndex);
        }

        /// <summary>
        /// Same loop as handlePowerIndexAction, but over the frequency sweep's port power
        /// collection and with slope index lists. NeedToSendSlope is a per-port check that this
        /// method does not reset, and SendStart is not changed here.
        /// </summary>
        public void handlePowerSlopeIndexAction(ref bool SendStart)
        {
            try
            {
                PortPower powerSlopePort;

                //Loop through each port to configure and send power slope index list
                foreach (IPortPower port in ChannelComponents.LinearFrequencySweep.PortPowerCollection)
                {
                    powerSlopePort = (PortPower)port;

                    //Need to send powerslope
                    if (powerSlopePort.NeedToSendSlope())
                    {
                        DspConst.POWER_INDEX powerSlopeIndex = GetPowerSlopeIndex(powerSlopePort.PortNum);
                        this.DspChannel.Config.PowerIndex(powerSlopeIndex, ActionHelper.GetDSPPort(powerSlopePort.PortNum));

                        MtELWrapper.WriteInfoToEventLog("Send PowerSlopeIndexList for " + powerSlopePort.PortNum.ToString());
                    }
                }
            }
            catch (Exception ex3)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetPowerSlopeIndex : " + ex3.Message);
            }

            // SendPowerIndex is cleared here too, the same flag handlePowerIndexAction clears.
            localAction.SetOff(ActionBitField.Flag.SendPowerIndex);
        }

        /// <summary>
        /// For each frequency-sweep port that needs a slope, hands the power list send to the
        /// worker. The finally block then sends slope index lists if SendPowerIndex is on. If the
        /// list loop throws, the error is logged and rethrown, but the finally block still runs
        /// first and sets SendStart.
        /// </summary>
        public void handleSendPowerSlopeListAction(ref bool SendStart)
        {
            try
            {
                PortPower powerSlopePort;
                //Configure power slope list
                foreach (IPortPower port in ChannelComponents.LinearFrequencySweep.PortPowerCollection)
                {
                    powerSlopePort = (PortPower)port;
                    if (powerSlopePort.NeedToSendSlope())
                    {
                        // powerSlopePort is passed by ref, so the worker may replace the local
                        // variable, and the log line below names whatever port it leaves there.
                        trAction.handleSendPowerSlopeListActionWorker(ref SendStart, ref powerSlopePort);
                        MtELWrapper.WriteInfoToEventLog("Send PowerSlopeList for " + powerSlopePort.PortNum.ToString());
                    }
                }
                // Cleared only when every port's worker call returned without throwing.
                localAction.SetOff(ActionBitField.Flag.SendPowerList);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetPowerSlopeList", ex);
                throw (ex);
            }
            finally
            {
                //Send power slope index
                try
                {
                    // The index follow-up runs in finally, so it also happens after a failed list
                    // send.
                    if (localAction.AnyOn(ActionBitField.Flag.SendPowerIndex))
                    {
                        //Loop through each port to configure and send power slope index list
                        foreach (IPortPower port in ChannelComponents.LinearFrequencySweep.PortPowerCollection)
                        {
                            PortPower powerSlopePort = (PortPower)port;

                            //Need to send powerslope
                            if (powerSlopePort.NeedToSendSlope())
                            {
                                DspConst.POWER_INDEX powerSlopeIndex = GetPowerSlopeIndex(powerSlopePort.PortNum);
                                this.DspChannel.Config.PowerIndex(powerSlopeIndex, ActionHelper.GetDSPPort(powerSlopePort.PortNum));

                                MtELWrapper.WriteInfoToEventLog("Send PowerSlopeIndexList for " + powerSlopePort.PortNum.ToString());
                            }
                        }

                        // SendPowerIndex is cleared only when it was on and every index send in
                        // the loop returned.
                        localAction.SetOff(ActionBitField.Flag.SendPowerIndex);
                    }

                    // Set whenever the finally block gets this far, including after a list error
                    // that is about to be rethrown.
                    SendStart = true;
                }
                catch (Exception ex3)
                {
                    MtELWrapper.WriteErrorToEventLog("Error in GetPowerIndex : " + ex3.Message);
                }
            }
        }

        /// <summary>
        /// Collects one POWER_LIST per power sweep port. On Krakatoa, it refreshes and sends the
        /// measurement configuration and data point attributes, then sends the lists per device:
        /// RF_Source1 only with the external ports test set on, and RF_Source2 always. Both
        /// PowerList calls require SweepType 1, the power sweep code set by
        /// handleSendMeasurementConfigurationAction.
        /// </summary>
        public void handleSendPowerListAction(ref bool SendStart)
        {
            try
            {
                int size = 0;
                // The array has room for four ports. size counts the entries actually filled and
                // is passed along, so the DSP call is told how many entries are valid.
                DspConst.POWER_LIST[] powerlist = new DspConst.POWER_LIST[4];
                DspConst.MEAS_CONFIGURATION measurementConfiguration = new DspConst.MEAS_CONFIGURATION();
                DspConst.DATA_POINT_ATTRIBUTES dataPointAttributes = new DspConst.DATA_POINT_ATTRIBUTES();

                PowerSweepPortPower powerSweepPortPower;

                //Configure power list
                foreach (IPowerSweepPortPower port in ChannelComponents.PowerSweepPortPowerCollection)
                {
                    powerSweepPortPower = (PowerSweepPortPower)port;
                    powerlist[size++] = GetPowerList(powerSweepPortPower.PortNum);
                }

                try
                {
                    // Only the Krakatoa configuration type has the PowerList overload used here.
                    // The Vesuvius branch throws, the inner catch logs that, and SendPowerList is
                    // still cleared below.
                    if (this.DspChannel.Config is Mobius_USB_Interface_Krakatoa.DspConfig)
                    {
                        // Starts at SentInternalSourceStatus. Application 1 replaces it from the
                        // channel's source controls, and any other value keeps whatever the
                        // variable already holds.
                        MTEnum.InternalSourceStatus internalSourceStatusInDevice = MTEnum.InternalSourceStatus.SentInternalSourceStatus;
                        MultipleSourceEquationData multipleSourceEqnData = new MultipleSourceEquationData();

                        // Both calls send their own configuration to the DSP and clear their own
                        // flags. They also fill the two structures that the PowerList calls below
                        // read.
                        handleSendMeasurementConfigurationAction(ref measurementConfiguration, ref SendStart);
                        handleSendDataPointAttributeAction(ref dataPointAttributes, ref SendStart);

                        Mobius_USB_Interface_Krakatoa.DspConfig krDspConfig =
                            (Mobius_USB_Interface_Krakatoa.DspConfig)DspChannel.Config;

                        // En_Linear_Cal holds 0 or 1 per port, and a nonzero value becomes true.
                        // Index 0 is Port1 and index 1 is Port2.
                        bool[] isLinearCalArray = new bool[2] { (measurementConfiguration.En_Linear_Cal[0] != 0) ? true : false, (measurementConfiguration.En_Linear_Cal[1] != 0) ? true : false };

                        if (true == SysCtrl.Configuration.IsExternalPortsTestSetOn)
                        {
                            // Application 1 takes the source status and multiple source equations
                            // for RF_Source1. Application 0 uses the default status with empty
                            // equation data. Any other value, such as 2, keeps the previous
                            // values.
                            if (measurementConfiguration.Application == 1)
                            {
                                getInternalSourceStatus(Device.RF_Source1, ref internalSourceStatusInDevice);
                                multipleSourceEqnData = getMultipleSourceEquationData(Device.RF_Source1);
                            }
                            else if (measurementConfiguration.Application == 0)
                            {
                                internalSourceStatusInDevice = MTEnum.InternalSourceStatus.SentInternalSourceStatus;
                            }

                            if (1 == measurementConfiguration.SweepType)
                            {
                                krDspConfig.PowerList(Device.RF_Source1, powerlist, size, measurementConfiguration, dataPointAttributes, true, isLinearCalArray, this.Diagnostics.TroubleShooting.TSFixedGainMode, this.Diagnostics.TroubleShooting.TSDACValue, internalSourceStatusInDevice, multipleSourceEqnData, SysCtrl.Configuration.IsExternalPortsTestSetOn);
                            }
                        }

                        // RF_Source2 repeats the same selection. Because the variables are shared,
                        // values set for RF_Source1 carry over when Application is neither 0 nor
                        // 1.
                        if (measurementConfiguration.Application == 1)
                        {
                            getInternalSourceStatus(Device.RF_Source2, ref internalSourceStatusInDevice);
                            multipleSourceEqnData = getMultipleSourceEquationData(Device.RF_Source2);
                        }
                        else if (measurementConfiguration.Application == 0)
                        {
                            internalSourceStatusInDevice = MTEnum.InternalSourceStatus.SentInternalSourceStatus;
                        }

                        if (1 == measurementConfiguration.SweepType)
                        {
                            krDspConfig.PowerList(Device.RF_Source2, powerlist, size, measurementConfiguration, dataPointAttributes, true, isLinearCalArray, this.Diagnostics.TroubleShooting.TSFixedGainMode, this.Diagnostics.TroubleShooting.TSDACValue, internalSourceStatusInDevice, multipleSourceEqnData, SysCtrl.Configuration.IsExternalPortsTestSetOn);
                        }
                    }
                    else if (this.DspChannel.Config is Mobius_USB_Interface_Vesuvius.DspConfig)
                    {
                        throw new Exception("No support for PowerList() in Vesuvius!!)");
                    }
                }
                catch (Exception ex4)
                {
                    MtELWrapper.WriteErrorToEventLog(ex4.Message + ": handleSendPowerListAction()");
                }

                MtELWrapper.WriteInfoToEventLog("Send PowerList for ");

                // Send errors were swallowed by the inner catch, so SendPowerList is cleared even
                // when the DSP call failed.
                localAction.SetOff(ActionBitField.Flag.SendPowerList);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetPowerList", ex);
                // Only a failure while collecting the lists reaches this rethrow. The finally
                // block below runs before it propagates.
                throw (ex);
            }
            finally
            {
                //Send power index
                try
                {
                    // Sends any pending per-port power indexes, the same work as
                    // handlePowerIndexAction, so a power list send also carries its indexes.
                    if (localAction.AnyOn(ActionBitField.Flag.SendPowerIndex))
                    {
                        foreach (IPowerSweepPortPower port1 in ChannelComponents.PowerSweepPortPowerCollection)
                        {
                            PowerSweepPortPower powerSweepPort = (PowerSweepPortPower)port1;

                            if (powerSweepPort.NeedToSendPowerIndex)
                            {
                                DspConst.POWER_INDEX powerIndex = GetPowerIndex(powerSweepPort.PortNum);
                                this.DspChannel.Config.PowerIndex(powerIndex, ActionHelper.GetDSPPort(powerSweepPort.PortNum));
                                MtELWrapper.WriteInfoToEventLog("Send PowerIndexList for " + powerSweepPort.PortNum.ToString());

                                powerSweepPort.NeedToSendPowerIndex = false;
                            }
                        }

                        localAction.SetOff(ActionBitField.Flag.SendPowerIndex);
                    }

                    // Set whenever the finally block gets this far, even when the list part failed
                    // and is being rethrown.
                    SendStart = true;
                }
                catch (Exception ex3)
                {
                    MtELWrapper.WriteErrorToEventLog("Error in GetPowerIndex : " + ex3.Message);
                }
            }

        }

        /// <summary>
        /// Fills dataPointAttributes from CW mode, single power settings and point counts, then on
        /// Krakatoa passes it to the DSP with the current sweep type. Counts are a length or count
        /// minus one. For example, a display frequency list of 202 entries gives FreqSweepPoints
        /// 201.
        /// </summary>
        public void handleSendDataPointAttributeAction(ref DspConst.DATA_POINT_ATTRIBUTES dataPointAttributes, ref bool SendStart)
        {
            try
            {
                DspConst.FREQ_LIST freqList = this.GetFrequencyListDisplay();
                DspConst.MEAS_CONFIG measConfig = this.GetMeasConfig();
                DspConst.GEN_CHANNEL_CONFIG genChConfig = this.GetGenChannelConfig();

                RFCalibrator cal = (RFCalibrator)ChannelComponents.TrCalibrator;
                IPowerSweepPortPower PowerSweepPort1ListControlBase = ChannelComponents.PowerSweepPortPowerCollection[MTEnum.PortNumberEnum.Port1];
                IPowerSweepPortPower PowerSweepPort2ListControlBase = ChannelComponents.PowerSweepPortPowerCollection[MTEnum.PortNumberEnum.Port2];
                // SinglePwr_Mode is allocated on every call, so the caller's structure gets a
                // fresh array. Index 0 is Port1 and index 1 is Port2, each 1 when single power is
                // on.
                dataPointAttributes.SinglePwr_Mode = new byte[2];
                ICwMode cwSweep = ChannelComponents.CwMode;
                dataPointAttributes.CW_Mode = (byte)((cwSweep.IsCwOn == true) ? 1 : 0);
                dataPointAttributes.SinglePwr_Mode[0] = (byte)((((PowerSweepPortPower)PowerSweepPort1ListControlBase).IsSinglePowerOn == true) ? 1 : 0);
                dataPointAttributes.SinglePwr_Mode[1] = (byte)((((PowerSweepPortPower)PowerSweepPort2ListControlBase).IsSinglePowerOn == true) ? 1 : 0);

                if (dataPointAttributes.CW_Mode == 1)
                {
                    // In CW mode the sweep point count is the CW setting's point count, not the
                    // list length.
                    dataPointAttributes.FreqSweepPoints = (uint)(ChannelComponents.LinearFrequencySweep.CwMode.NumPoints);
                }
                else
                {
                    dataPointAttributes.FreqSweepPoints = (uint)(freqList.Freq.Length - 1);
                }

                // The total count uses the channel's full frequency list, which can be longer than
                // the display list used for FreqSweepPoints.
                dataPointAttributes.FreqTotalPoints = (uint)(ChannelComponents.FrequencyList.Count - 1);              

                // A power sweep is described as one CW frequency. Both frequency counts become 1
                // and CW_Mode is forced on, replacing the values set above.
                if (this.SweepType == DspConst.SWEEP_TYPE.POWER_SWEEP)
                {
                    dataPointAttributes.FreqSweepPoints = 1;
                    dataPointAttributes.FreqTotalPoints = 1;
                    dataPointAttributes.CW_Mode = 1;
                }

                // PwrSweepPoints comes from Port1's list, while PwrTotalPoints comes from the
                // current port's list, so the two differ when the current port's list has a
                // different length.
                dataPointAttributes.PwrSweepPoints = (uint)(PowerSweepPort1ListControlBase.PowerList.Count - 1);
                dataPointAttributes.PwrTotalPoints = (uint)(ChannelComponents.PowerSweepPortPowerCollection.CurrentPort.PowerList.Count - 1);
                if (this.DspChannel.Config is Mobius_USB_Interface_Krakatoa.DspConfig)
                {
                    Mobius_USB_Interface_Krakatoa.DspConfig krDspConfig =
                        (Mobius_USB_Interface_Krakatoa.DspConfig)this.DspChannel.Config;
                    // Passed by ref, so the caller's structure ends up holding whatever
                    // DataPointAttributeInfo leaves in it.
                    krDspConfig.DataPointAttributeInfo(this.SweepType, ref dataPointAttributes);
                }
                // Set on every path, whether or not the Krakatoa send happened. Only the Krakatoa
                // path actually sends anything.
                SendStart = true;
                this.localAction.SetOff(ActionBitField.Flag.SendDataPointAttributes);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Maps the two direction codes to a set of source and receiver bits; the codes are 1 for
        /// S11, 2 for S22, 3 for S21 and 4 for S12. measDirM1 adds Src1 for 1, Src2 for 2, both for
        /// 3 and neither for 4. measDirM2 adds Src3 for 1, Src4 for 2, both for 3 and neither for
        /// 4. For example, 3 and 2 give Src1, Src2 and Src4.
        /// </summary>
        private DspConst.SrcConfig GetSrcConfiguration(uint application, uint measDirM1, uint measDirM2)
        {
            // The default value has no bits set. It is returned unchanged for an unmatched pair,
            // and for 4 and 4.
            DspConst.SrcConfig config = default(DspConst.SrcConfig);

            if (measDirM1 == 1)
            {
                switch (measDirM2)
                {
                    case 1:
                        config = GetSrcStatus(application, MTEnum.IntSrcEnum.SRC1_16K, DspConst.SrcConfig.Src1)
                            | GetSrcStatus(application, MTEnum.IntSrcEnum.REC_16K, DspConst.SrcConfig.Src3);
                        break;
                    case 2:
                        config = GetSrcStatus(application, MTEnum.IntSrcEnum.SRC1_16K, DspConst.SrcConfig.Src1)
                            | GetSrcStatus(application, MTEnum.IntSrcEnum.REC_2K, DspConst.SrcConfig.Src4);
                        break;
                    case 3:
                        config = GetSrcStatus(application, MTEnum.IntSrcEnum.SRC1_16K, DspConst.SrcConfig.Src1)
                            | GetSrcStatus(application, MTEnum.IntSrcEnum.REC_16K, DspConst.SrcConfig.Src3)
                            | GetSrcStatus(application, MTEnum.IntSrcEnum.REC_2K, DspConst.SrcConfig.Src4);
                        break;
                    case 4:
                        config = GetSrcStatus(application, MTEnum.IntSrcEnum.SRC1_16K, DspConst.SrcConfig.Src1);
                        break;
                }
            }
            else if (measDirM1 == 2)
            {
                switch (measDirM2)
                {
                    case 1:
                        config = GetSrcStatus(application, MTEnum.IntSrcEnum.SRC2_16K, DspConst.SrcConfig.Src2)
                            | GetSrcStatus(application, MTEnum.IntSrcEnum.REC_16K, DspConst.SrcConfig.Src3);
                        break;
                    case 2:
                        config = GetSrcStatus(application, MTEnum.IntSrcEnum.SRC2_16K, DspConst.SrcConfig.Src2)
                            | GetSrcStatus(application, MTEnum.IntSrcEnum.REC_2K, DspConst.SrcConfig.Src4);
                        break;
                    case 3:
                        config = GetSrcStatus(application, MTEnum.IntSrcEnum.SRC2_16K, DspConst.SrcConfig.Src2)
                            | GetSrcStatus(application, MTEnum.IntSrcEnum.REC_16K, DspConst.SrcConfig.Src3)
                            | GetSrcStatus(application, MTEnum.IntSrcEnum.REC_2K, DspConst.SrcConfig.Src4);
                        break;
                    case 4:
                        config = GetSrcStatus(application, MTEnum.IntSrcEnum.SRC2_16K, DspConst.SrcConfig.Src2);
                        break;
                }
            }
            else if (measDirM1 == 3)
            {
                switch (measDirM2)
                {
                    case 1:
                        config = GetSrcStatus(application, MTEnum.IntSrcEnum.SRC1_16K, DspConst.SrcConfig.Src1)
                            | GetSrcStatus(application, MTEnum.IntSrcEnum.SRC2_16K, DspConst.SrcConfig.Src2)
                            | GetSrcStatus(application, MTEnum.IntSrcEnum.REC_16K, DspConst.SrcConfig.Src3);
                        break;
                    case 2:
                        config = GetSrcStatus(application, MTEnum.IntSrcEnum.SRC1_16K, DspConst.SrcConfig.Src1)
                            | GetSrcStatus(application, MTEnum.IntSrcEnum.SRC2_16K, DspConst.SrcConfig.Src2)
                            | GetSrcStatus(application, MTEnum.IntSrcEnum.REC_2K, DspConst.SrcConfig.Src4);
                        break;
                    case 3:
                        config = GetSrcStatus(application, MTEnum.IntSrcEnum.SRC1_16K, DspConst.SrcConfig.Src1)
                            | GetSrcStatus(application, MTEnum.IntSrcEnum.SRC2_16K, DspConst.SrcConfig.Src2)
                            | GetSrcStatus(application, MTEnum.IntSrcEnum.REC_16K, DspConst.SrcConfig.Src3)
                            | GetSrcStatus(application, MTEnum.IntSrcEnum.REC_2K, DspConst.SrcConfig.Src4);
                        break;
                    case 4:
                        config = GetSrcStatus(application, MTEnum.IntSrcEnum.SRC1_16K, DspConst.SrcConfig.Src1)
                            | GetSrcStatus(application, MTEnum.IntSrcEnum.SRC2_16K, DspConst.SrcConfig.Src2);
                        break;
                }
            }
            else if (measDirM1 == 4)
            {
                switch (measDirM2)
                {
                    case 1:
                        // Src3 is set directly here rather than through GetSrcStatus. For
                        // Application 2, where GetSrcStatus returns no bits, it is therefore still
                        // present.
                        config = DspConst.SrcConfig.Src3;
                        break;
                    case 2:
                        config = GetSrcStatus(application, MTEnum.IntSrcEnum.REC_2K, DspConst.SrcConfig.Src4);
                        break;
                    case 3:
                        config = DspConst.SrcConfig.Src3
                            | GetSrcStatus(application, MTEnum.IntSrcEnum.REC_2K, DspConst.SrcConfig.Src4);
                        break;
                    case 4:
                        break;
                }
            }
            return config;
        }

        /// <summary>
        /// Returns srcConfig unchanged for application 0 or 1, and no bits for any other value. For
        /// Application 2, GetSrcConfiguration keeps only the bits it sets directly.
        /// </summary>
        private DspConst.SrcConfig GetSrcStatus(uint application, MTEnum.IntSrcEnum srcEnum, DspConst.SrcConfig srcConfig)
        {
            DspConst.SrcConfig config = default(DspConst.SrcConfig);

            if (application == 0)
            {
                config = srcConfig;
            }
            else if (1 == application)
            {
                IInternalSrcChanConfig control = SysCtrl.ChannelCollection.ActiveChannel.InternalSrcControl[srcEnum];
                bool isActive = control.IsActive;
                bool isAuto = control.IsAuto;

                config = srcConfig;
            }

            return config;
        }

        /// <summary>
        /// Turns the device's internal source status into the forward and reverse source type codes
        /// for the measurement configuration. An active/inactive status gives the same code both
        /// ways: 0 for neither, 1 for source 1 active, 2 for source 2 active and 3 for both. Auto
        /// settings split the codes, for example both auto gives fwd 1 and rev 2. srcConfiguration
        /// is not changed.
        /// </summary>
        private void HandleMSSourceProgramming(Device deviceIdx, ref uint srcConfiguration, ref byte fwd, ref byte rev)
        {
            MTEnum.InternalSourceStatus currentSrc = MTEnum.InternalSourceStatus.SentInternalSourceStatus;
            // getInternalSourceStatus assigns one of the nine statuses handled below for every
            // combination of the auto and active flags.
            getInternalSourceStatus(deviceIdx, ref currentSrc);

            switch (currentSrc)
            {
                case MTEnum.InternalSourceStatus.Source1Inactive_Source2Inactive:
                    fwd = 0; rev = 0;
                    break;
                case MTEnum.InternalSourceStatus.Source1Active_Source2Inactive:
                    fwd = 1; rev = 1;
                    break;
                case MTEnum.InternalSourceStatus.Source1Inactive_Source2Active:
                    fwd = 2; rev = 2;
                    break;
                case MTEnum.InternalSourceStatus.Source1Active_Source2Active:
                    fwd = 3; rev = 3;
                    break;
                case MTEnum.InternalSourceStatus.Source1Auto_Source2Auto:
                    fwd = 1; rev = 2;
                    break;
                case MTEnum.InternalSourceStatus.Source1Active_Source2_Auto:
                    fwd = 1; rev = 3;
                    break;
                case MTEnum.InternalSourceStatus.Source1InActive_Source2Auto:
                    fwd = 0; rev = 2;
                    break;
                // Forward auto with reverse active gives fwd 3 and rev 2. Forward active with
                // reverse auto, above, gives fwd 1 and rev 3.
                case MTEnum.InternalSourceStatus.Source1Auto_Source2Active:
                    fwd = 3; rev = 2;
                    break;
                case MTEnum.InternalSourceStatus.Source1Auto_Source2Inactive:
                    fwd = 1; rev = 0;
                    break;
            }
        }

        /// <summary>
        /// Starts from ActionHelper's Krakatoa estimate for the nearest IFBW, average count and
        /// point count. Segmented sweeps replace it with the smallest nonzero per-segment value,
        /// raised to at least 5. The result is capped at 10, and 10 is also returned if anything
        /// throws. For example, segments of 8, 3 and 0 give 3, which is raised to 5.
        /// </summary>
        private uint HandlePointsToCollect(DspConst.MEAS_CONFIG measConfig, DspConst.SEGMENT_SWEEP_CONFIG segmentedSweepConfig, int sweeppoints)
        {
            uint retVal = 0;

            // Hz10 is only a starting value, because GetClosestIFBW overwrites it through ref.
            MTEnum.IFBWEnum ifbw = MTEnum.IFBWEnum.Hz10;

            try
            {
                HelperFunctions.GetClosestIFBW(measConfig.IFBWVal, ref ifbw);

                retVal = (uint)ActionHelper.CalcPointsToCollectKrakatoa(ifbw, (int)measConfig.Average, sweeppoints);

                // The minimum starts at segment 0. If segment 0 holds 0, no later value is
                // smaller, the minimum stays 0 and the result becomes 5.
                uint minPtsToCollect = segmentedSweepConfig.PointsToCollect[0];

                switch (measConfig.SweepType)
                {
                    case DspConst.SWEEP_TYPE.LINEAR_SEGMENT_SWEEP_FREQ_BASED:
                    case DspConst.SWEEP_TYPE.LINEAR_SEGMENT_SWEEP_POINT_BASED:
                        // Fifty entries are scanned. An array shorter than fifty throws, and the
                        // catch then returns 10.
                        for (int i = 0; i < 50; i++)
                        {
                            if (minPtsToCollect > segmentedSweepConfig.PointsToCollect[i] && segmentedSweepConfig.PointsToCollect[i] != 0)
                            {
                                minPtsToCollect = segmentedSweepConfig.PointsToCollect[i];
                            }
                        }

                        if (minPtsToCollect < 5)
                        {
                            retVal = 5;
                        }
                        else
                        {
                            retVal = minPtsToCollect;
                        }
                        break;

                    // Linear, log, power and CW time sweeps keep the ActionHelper estimate,
                    // subject only to the cap of 10 below.
                    case DspConst.SWEEP_TYPE.LINEAR_FREQ_SWEEP:
                    case DspConst.SWEEP_TYPE.LOG_FREQ_SWEEP:
                    case DspConst.SWEEP_TYPE.POWER_SWEEP:
                    case DspConst.SWEEP_TYPE.CW_TIME_SWEEP:
                        break;
                }

                // Applies to both branches. For example, an estimate of 40 for a linear sweep is
                // sent as 10.
                if (retVal > 10)
                {
                    retVal = 10;
                }
            }
            catch (Exception)
            {
                retVal = 10;
            }

            return retVal;       
        }

        /// <summary>
        /// Builds the full MEAS_CONFIGURATION from the display frequency list, the measurement
        /// configuration, the power sweep ports, CW mode and calibration state. On Krakatoa it is
        /// sent per device: index 0 first, with port 3 and port 4 settings when the external ports
        /// test set is on, then index 1 with port 1 and port 2 settings. The caller's structure is
        /// left holding the index 1 values, which the power list and frequency list senders then
        /// read.
        /// </summary>
        public void handleSendMeasurementConfigurationAction(ref DspConst.MEAS_CONFIGURATION measurementConfiguration, ref bool SendStart)
        {
            try
            {
                DspConst.FREQ_LIST freqList = this.GetFrequencyListDisplay();

                DspConst.MEAS_CONFIG measConfig = this.GetMeasConfig();

                DspConst.GEN_CHANNEL_CONFIG genChConfig = this.GetGenChannelConfig();

                DspConst.SEGMENT_SWEEP_CONFIG segSweepConfig = this.GetSegmentSweepConfig();

                IPowerSweepPortPower PowerSweepPort1ListControlBase = ChannelComponents.PowerSweepPortPowerCollection[MTEnum.PortNumberEnum.Port1];
                IPowerSweepPortPower PowerSweepPort2ListControlBase = ChannelComponents.PowerSweepPortPowerCollection[MTEnum.PortNumberEnum.Port2];
                ICwMode cwSweep = ChannelComponents.CwMode;
                int powerPointCnt = 0;
                
                // The troubleshooting mode is read through the system-wide action class, not this
                // instance's Diagnostics.
                measurementConfiguration.TS_Mode = (uint)(int)SysCtrl.ActionClass.Diagnostics.TroubleShooting.GetTroubleshootingModeKrakatoa();
                // The two-element arrays are allocated on every call, so the structure never
                // shares them with an earlier call.
                measurementConfiguration.Start_Src_Power = new float[2];
                measurementConfiguration.Stop_Src_Power = new float[2];
                measurementConfiguration.SinglePwr_Mode = new uint[2];
                measurementConfiguration.Single_Src_Power = new float[2];

                if (this.DspChannel.Config is Mobius_USB_Interface_Krakatoa.DspConfig)
                {
                    Mobius_USB_Interface_Krakatoa.DspConfig krDspConfig =
                        (Mobius_USB_Interface_Krakatoa.DspConfig)this.DspChannel.Config;
                    // The application type is read for the channel the data filter has active,
                    // which Execute set to this channel. Subtracting one turns the filter's number
                    // back into a ChannelEnum value.
                    uint hamSourceIdx = SysCtrl.HamClass.HamFactory.GetDifClass().GetDataFilter().ActiveChannel;
                    MTEnum.ChannelEnum chNum = (MTEnum.ChannelEnum)(hamSourceIdx - 1);
                    MTEnum.AppConfigType appType = SysCtrl.ChannelCollection[chNum].CurrentApplication.AppConfigType;

                    // Normal gives Application 0, Advanced gives 1 and ScalarMixer gives 2. Any
                    // other type falls back to 0. VNAOperationMode is set on the shared Krakatoa
                    // configuration as a side effect.
                    switch (appType)
                    {
                        case MTEnum.AppConfigType.TransmissionReflectionNormal:
                            measurementConfiguration.Application = 0;
                            krDspConfig.VNAOperationMode = MTEnum.VNAOperationMode.Network;
                            break;
                        case MTEnum.AppConfigType.TransmissionReflectionAdvanced:
                            measurementConfiguration.Application = 1;
                            krDspConfig.VNAOperationMode = MTEnum.VNAOperationMode.Network;
                            break;
                        case MTEnum.AppConfigType.TransmissionReflectionScalarMixer:
                            measurementConfiguration.Application = 2;
                            krDspConfig.VNAOperationMode = MTEnum.VNAOperationMode.ScalarMixer;
                            break;
                        default:
                            measurementConfiguration.Application = 0;
                            krDspConfig.VNAOperationMode = MTEnum.VNAOperationMode.Network;
                            break;
                    }

                }
                else
                {
                    // Other configuration types have no scalar mixer code. They get 1 when the
                    // system's active channel runs Advanced, and 0 otherwise.
                    measurementConfiguration.Application = (AC_MiddleTierPublic.MTEnum.AppConfigType.TransmissionReflectionAdvanced == SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.AppConfigType) ? (uint)1 : 0;
                }

                //default
                measurementConfiguration.MulipleSrcType_fwd = 1;
                // Defaults of 1 and 2. On Krakatoa they stay for any application other than 1, and
                // HandleMSSourceProgramming overwrites them when Application is 1.
                measurementConfiguration.MulipleSrcType_rev = 2;

                // SweepType codes for the DSP are 0 for linear, also used for log and any other
                // type, 1 for power and 2 for both segmented kinds. powerPointCnt is the point
                // count passed to HandlePointsToCollect, and for a linear sweep with CW on it is
                // the CW point count.
                switch (measConfig.SweepType)
                {
                    case DspConst.SWEEP_TYPE.LINEAR_FREQ_SWEEP:
                        {
                            measurementConfiguration.SweepType = 0;
                            powerPointCnt = freqList.Freq.Length - 1;
                            if (cwSweep.IsCwOn == true)
                            {
                                powerPointCnt = ChannelComponents.LinearFrequencySweep.CwMode.NumPoints;
                            }
                            break;
                        }
                    case DspConst.SWEEP_TYPE.POWER_SWEEP:
                        {
                            measurementConfiguration.SweepType = 1; //DspConst.SWEEP_TYPE.LINEAR_POWER
                            powerPointCnt = PowerSweepPort1ListControlBase.PowerList.Count - 1;

                            break;
                        }
                    case DspConst.SWEEP_TYPE.LINEAR_SEGMENT_SWEEP_FREQ_BASED:
                    case DspConst.SWEEP_TYPE.LINEAR_SEGMENT_SWEEP_POINT_BASED:
                        {
                            measurementConfiguration.SweepType = 2;
                            powerPointCnt = freqList.Freq.Length - 1;
                            break;
                        }
                    default:
                        {
                            measurementConfiguration.SweepType = 0;
                            powerPointCnt = freqList.Freq.Length - 1;
                            break;
                        }
                }
                
                // Number_Points drops the list's last entry, and Stop_Freq below reads the entry
                // before that. For example, a list of 11 entries gives 10 points and Stop_Freq
                // from Freq[8], because index 9 is the last point counted and index 10 is left
                // out. Stop is read at Number_Points − 1.
                measurementConfiguration.Number_Points = (uint)(freqList.Freq.Length - 1);
                // Segmented sweeps take this value from the segment table, as the calculation in
                // HandlePointsToCollect shows.
                measurementConfiguration.PointsToCollect = HandlePointsToCollect(measConfig, segSweepConfig, powerPointCnt);                              
                measurementConfiguration.CW_Mode = ((cwSweep.IsCwOn == true) ? (uint)1 : 0);
                measurementConfiguration.CW_Freq = cwSweep.CwFrequency;

                // A power sweep measures at one frequency, so CW_Freq becomes the frequency the
                // power sweep uses.
                if (measurementConfiguration.SweepType == 1) //DspConst.SWEEP_TYPE.LINEAR_POWER
                {
                    measurementConfiguration.CW_Freq = ChannelComponents.LinearPowerSweep.FrequencyUsed;
                }
                measurementConfiguration.Start_Freq = freqList.Freq[0];
                measurementConfiguration.Stop_Freq = freqList.Freq[(measurementConfiguration.Number_Points - 1)];
                measurementConfiguration.SinglePwr_Mode[0] = ((PowerSweepPort1ListControlBase.IsSinglePowerOn == true) ? (uint)1 : 0);
                measurementConfiguration.SinglePwr_Mode[1] = ((PowerSweepPort2ListControlBase.IsSinglePowerOn == true) ? (uint)1 : 0);
                measurementConfiguration.Start_Src_Power[0] = PowerSweepPort1ListControlBase.StartPower;
                measurementConfiguration.Start_Src_Power[1] = PowerSweepPort2ListControlBase.StartPower;
                measurementConfiguration.Stop_Src_Power[0] = PowerSweepPort1ListControlBase.StopPower;
                measurementConfiguration.Stop_Src_Power[1] = PowerSweepPort2ListControlBase.StopPower;
                // With a power sweep and single power on, each port uses its effective single
                // power. In every other case it uses the measurement configuration's power for
                // port 1 and port 2.
                if (measurementConfiguration.SweepType == 1 && measurementConfiguration.SinglePwr_Mode[0] == 1)
                {
                    measurementConfiguration.Single_Src_Power[0] = PowerSweepPort1ListControlBase.EffSinglePowerValue;
                }
                else
                {
                    measurementConfiguration.Single_Src_Power[0] = measConfig.power[0];
                }
                
                if (measurementConfiguration.SweepType == 1 && measurementConfiguration.SinglePwr_Mode[1] == 1)
                {
                    measurementConfiguration.Single_Src_Power[1] = PowerSweepPort2ListControlBase.EffSinglePowerValue;
                }
                else
                {
                    measurementConfiguration.Single_Src_Power[1] = measConfig.power[1];
                }
                measurementConfiguration.Number_Avg = measConfig.Average;
                measurementConfiguration.IFBW = (uint)measConfig.IFBWVal;
                // 1 when this channel's hold function is single sweep, 0 otherwise.
                measurementConfiguration.Single_Sweep = ((SysCtrl.ChannelCollection[ChannelNumber].Hold.Function == MTEnum.HoldFunctionEnum.SingleSweep) ? (uint)1 : 0);
                DspConst.MEASUREMENT_DIRECTION direction = measConfig.Measure_Direction;
                // Direction codes are 1 for S11, 2 for S22, 3 for S21, and 4 for S12 and any other
                // direction. GetSrcConfiguration reads the same codes back.
                switch (direction)
                {
                    case DspConst.MEASUREMENT_DIRECTION.S21:
                        measurementConfiguration.Measuremt_Direction = 0x3;
                        break;
                    case DspConst.MEASUREMENT_DIRECTION.S11:
                        measurementConfiguration.Measuremt_Direction = 0x1;
                        break;
                    case DspConst.MEASUREMENT_DIRECTION.S22:
                        measurementConfiguration.Measuremt_Direction = 0x2;
                        break;
                    case DspConst.MEASUREMENT_DIRECTION.S12:
                        measurementConfiguration.Measuremt_Direction = 0x4;
                        break;
                    default:
                        measurementConfiguration.Measuremt_Direction = 0x4;
                        break;
                }
                // The second direction uses the same coding.
                direction = measConfig.Measure_Direction4p;
                switch (direction)
                {
                    case DspConst.MEASUREMENT_DIRECTION.S21:
                        measurementConfiguration.Measuremt_Direction4p = 0x3;
                        break;
                    case DspConst.MEASUREMENT_DIRECTION.S11:
                        measurementConfiguration.Measuremt_Direction4p = 0x1;
                        break;
                    case DspConst.MEASUREMENT_DIRECTION.S22:
                        measurementConfiguration.Measuremt_Direction4p = 0x2;
                        break;
                    case DspConst.MEASUREMENT_DIRECTION.S12:
                        measurementConfiguration.Measuremt_Direction4p = 0x4;
                        break;
                    default:
                        measurementConfiguration.Measuremt_Direction4p = 0x4;
                        break;
                }

                // Always equal to Number_Points here.
                measurementConfiguration.Total_Number_Points = measurementConfiguration.Number_Points;
                // The sweep delay is scaled by a million into microseconds and truncated to an
                // int. For example, 0.5 gives 500000.
                measurementConfiguration.Delay_Per_Point_usec = (int)(genChConfig.SweepDelay * 1000000.0);
                measurementConfiguration.Delay_Per_Point_En = (short)((true == genChConfig.EnableDelayPerPoint) ? 1 : 0);

                // GetPortNumber maps Port1 to 0 and Port2 to 1. Any other port also gives 0.
                GetPortNumber(ChannelComponents.LinearFrequencySweep.PortPowerCollection.CurrentPortNum, out measurementConfiguration.CurrentPowerCalFrequencySweepPortNumber);

                GetPortNumber(ChannelComponents.LinearPowerSweep.PowerSweepPortPowerCollection.CurrentPortNum, out measurementConfiguration.CurrentPowerCalPowerSweepPortNumber);

                measurementConfiguration.En_Flatness_Cal = new int[2];
                measurementConfiguration.En_Linear_Cal = new int[2];

                // Linear calibration flags, 1 when on, are read from the power sweep's Port1 and
                // Port2 entries.
                measurementConfiguration.En_Linear_Cal[0] = (ChannelComponents.LinearPowerSweep.PowerSweepPortPowerCollection[MTEnum.PortNumberEnum.Port1].IsLinearCalOn) ? 1 : 0;
                measurementConfiguration.En_Linear_Cal[1] = (ChannelComponents.LinearPowerSweep.PowerSweepPortPowerCollection[MTEnum.PortNumberEnum.Port2].IsLinearCalOn) ? 1 : 0;
                // The four linear power calibration targets come from the active channel's power
                // sweep collection, indexed by the frequency sweep's current port.
                measurementConfiguration.TargetStartPower = SysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection[ChannelComponents.LinearFrequencySweep.PortPowerCollection.CurrentPortNum].LinearPowerCal.TargetStartPower;
                measurementConfiguration.TargetStopPower = SysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection[ChannelComponents.LinearFrequencySweep.PortPowerCollection.CurrentPortNum].LinearPowerCal.TargetStopPower;
                measurementConfiguration.SourceStartPower = SysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection[ChannelComponents.LinearFrequencySweep.PortPowerCollection.CurrentPortNum].LinearPowerCal.SourceStartPower;
                measurementConfiguration.SourceStopPower = SysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection[ChannelComponents.LinearFrequencySweep.PortPowerCollection.CurrentPortNum].LinearPowerCal.SourceStopPower;
                // Application and both direction codes must already be set, because
                // GetSrcConfiguration reads them.
                measurementConfiguration.SrcConfiguration = (uint)this.GetSrcConfiguration(measurementConfiguration.Application,
                                                                                           measurementConfiguration.Measuremt_Direction,
                                                                                           measurementConfiguration.Measuremt_Direction4p);

                if (this.DspChannel.Config is Mobius_USB_Interface_Krakatoa.DspConfig)
                {
                    Mobius_USB_Interface_Krakatoa.DspConfig krDspConfig =
                        (Mobius_USB_Interface_Krakatoa.DspConfig)this.DspChannel.Config;
                    if (true == SysCtrl.Configuration.IsExternalPortsTestSetOn)
                    {
                        // For device 0, single powers come from measurement powers 2 and 3, unless
                        // this is a power sweep or Port1 single power is on. The flatness flags
                        // come from test ports 3 and 4.
                        if (measurementConfiguration.SweepType != 1 /*DspConst.SWEEP_TYPE.LINEAR_POWER*/ && measurementConfiguration.SinglePwr_Mode[0] != 1)
                        {
                            measurementConfiguration.Single_Src_Power[0] = measConfig.power[2];
                            measurementConfiguration.Single_Src_Power[1] = measConfig.power[3];
                        }

                        measurementConfiguration.En_Flatness_Cal[0] = (ChannelComponents.LinearFrequencySweep.PortPowerCollection[MTEnum.PortNumberEnum.TestPort3].IsFlatnessCal) ? 1 : 0;//port3
                        measurementConfiguration.En_Flatness_Cal[1] = (ChannelComponents.LinearFrequencySweep.PortPowerCollection[MTEnum.PortNumberEnum.TestPort4].IsFlatnessCal) ? 1 : 0;//port4

                        if (measurementConfiguration.Application == 1)
                        {
                            // For Application 1, RF_Source1's source status sets the forward and
                            // reverse codes before device 0 is sent.
                            HandleMSSourceProgramming(Device.RF_Source1, ref measurementConfiguration.SrcConfiguration, ref measurementConfiguration.MulipleSrcType_fwd, ref measurementConfiguration.MulipleSrcType_rev);// for multiple, set source mode
                        }

                        krDspConfig.MeasurementConfigurationInfo(ref measurementConfiguration, (uint)0);
                    }


                    // The same fields are then reset from ports 1 and 2 for device 1. These are
                    // the values the caller keeps afterwards.
                    if (measurementConfiguration.SweepType != 1 /*DspConst.SWEEP_TYPE.LINEAR_POWER*/ && measurementConfiguration.SinglePwr_Mode[0] != 1)
                    {
                        measurementConfiguration.Single_Src_Power[0] = measConfig.power[0];
                        measurementConfiguration.Single_Src_Power[1] = measConfig.power[1];
                    }

                    measurementConfiguration.En_Flatness_Cal[0] = (ChannelComponents.LinearFrequencySweep.PortPowerCollection[MTEnum.PortNumberEnum.Port1].IsFlatnessCal) ? 1 : 0;
                    measurementConfiguration.En_Flatness_Cal[1] = (ChannelComponents.LinearFrequencySweep.PortPowerCollection[MTEnum.PortNumberEnum.Port2].IsFlatnessCal) ? 1 : 0;

                    if (measurementConfiguration.Application == 1)
                    {
                        // For Application 1, RF_Source2's source status replaces the codes before
                        // device 1 is sent.
                        HandleMSSourceProgramming(Device.RF_Source2, ref measurementConfiguration.SrcConfiguration, ref measurementConfiguration.MulipleSrcType_fwd, ref measurementConfiguration.MulipleSrcType_rev);// for multiple, set source mode
                    }
                    krDspConfig.MeasurementConfigurationInfo(ref measurementConfiguration, (uint)1);
                }

                // SendStart is requested only when a hold function other than NONE is set, while
                // the flag below is cleared either way.
                if (DspConst.HOLD_FUNCTION.NONE != this.HoldFunction)
                {
                    SendStart = true;
                }

                localAction.SetOff(ActionBitField.Flag.SendMeasurementConfig);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Port1 gives 0 and Port2 gives 1. Any other port keeps the initial 0.
        /// </summary>
        private void GetPortNumber(MTEnum.PortNumberEnum portNumEnum, out int portNumber)
        {
            portNumber = 0;

            switch (portNumEnum)
            {
                case AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port1:
                    portNumber = 0;
                    break;

                case AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port2:
                    portNumber = 1;
                    break;
            }
        }

        /// <summary>
        /// Converts the channel's List<double> frequency list into a FREQ_LIST
        /// </summary>
        /// <param name="frequencyList"></param>
        /// <param name="freqList"></param>
        public void convertFrequencyListtoFREQLIST(List<double> frequencyList, out DspConst.FREQ_LIST freqList)
        {
            int count = 0;
            // The output array has exactly frequencyList.Count slots, and the values are copied in
            // order, so any end marker in the list is copied too.
            freqList.Freq = new double[frequencyList.Count];

            if (null != frequencyList)
            {
                foreach (double freq in frequencyList)
                {
                    Double tempFreq = (Double)freq;

                    freqList.Freq[count++] = tempFreq;
                }
            }
        }

        /// <summary>
        /// It converts channel-based source mode configuration into device-based source config
        /// </summary>
        /// <param name="deviceIdx"></param>
        /// <param name="internalSourceStatus"></param>
        public void getInternalSourceStatus(Device deviceIdx, ref MTEnum.InternalSourceStatus internalSourceStatus)
        {
            bool sourceAutoFwd = false;
            bool sourceAutoRvr = false;
            bool sourceActiveFwd = false;
            bool sourceActiveRvr = false;

            IChannel currentChannel = SysCtrl.ChannelCollection.ActiveChannel;

            MTEnum.IntSrcEnum SourceFwd = MTEnum.IntSrcEnum.INVALID;
            MTEnum.IntSrcEnum SourceRvr = MTEnum.IntSrcEnum.INVALID;

            // RF_Source2 reads the SRC1_16K and SRC2_16K controls, and RF_Source1 reads REC_16K
            // and REC_2K. Any other device looks up INVALID for both.
            if (Device.RF_Source2 == deviceIdx)
            {
                SourceFwd = MTEnum.IntSrcEnum.SRC1_16K;
                SourceRvr = MTEnum.IntSrcEnum.SRC2_16K;
            }
            else if (deviceIdx == Device.RF_Source1)
            {
                SourceFwd = MTEnum.IntSrcEnum.REC_16K;
                SourceRvr = MTEnum.IntSrcEnum.REC_2K;
            }

            sourceAutoFwd = currentChannel.InternalSrcControl[SourceFwd].IsAuto;
            sourceAutoRvr = currentChannel.InternalSrcControl[SourceRvr].IsAuto;
            sourceActiveFwd = currentChannel.InternalSrcControl[SourceFwd].IsActive;
            sourceActiveRvr = currentChannel.InternalSrcControl[SourceRvr].IsActive;

            // An auto setting takes precedence over an active one, so a side's active flag matters
            // only when that side is not auto. For example, forward auto with reverse not auto but
            // active gives Source1Auto_Source2Active.
            if (sourceAutoFwd && sourceAutoRvr)
                internalSourceStatus = MTEnum.InternalSourceStatus.Source1Auto_Source2Auto;
            else if (sourceAutoFwd && !sourceAutoRvr)
            {
                if (sourceActiveRvr)
                    internalSourceStatus = MTEnum.InternalSourceStatus.Source1Auto_Source2Active;
                else
                    internalSourceStatus = MTEnum.InternalSourceStatus.Source1Auto_Source2Inactive;
            }
            else if (!sourceAutoFwd && sourceAutoRvr)
            {
                if (sourceActiveFwd)
                    internalSourceStatus = MTEnum.InternalSourceStatus.Source1Active_Source2_Auto;
                else
                    internalSourceStatus = MTEnum.InternalSourceStatus.Source1InActive_Source2Auto;
            }
            else if (!sourceAutoFwd && !sourceAutoRvr)
            {
                if (sourceActiveFwd)
                {
                    if (sourceActiveRvr)
                        internalSourceStatus = MTEnum.InternalSourceStatus.Source1Active_Source2Active;
                    else
                        internalSourceStatus = MTEnum.InternalSourceStatus.Source1Active_Source2Inactive;
                }
                else if (!sourceActiveFwd)
                {
                    if (sourceActiveRvr)
                        internalSourceStatus = MTEnum.InternalSourceStatus.Source1Inactive_Source2Active;
                    else
                        internalSourceStatus = MTEnum.InternalSourceStatus.Source1Inactive_Source2Inactive;
                }
            }
        }

        /// <summary>
        /// Reads the multiplier, divisor, offset and CW flag for the device's two sources and its
        /// receiver from the first entry of the current application's multiple source control. With
        /// no control, the structure is returned with its default values.
        /// </summary>
        public MultipleSourceEquationData getMultipleSourceEquationData(Device deviceIdx)
        {
            MultipleSourceEquationData multipleSourceEqnData = new MultipleSourceEquationData();
            IMultipleSourceControl multipleSource = SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.MultipleSource;       // for the current channel, be identical
            MTEnum.SrcEnum SourceFwd = MTEnum.SrcEnum.INVALID;
            MTEnum.SrcEnum SourceRvr = MTEnum.SrcEnum.INVALID;
            MTEnum.SrcEnum Receiver = MTEnum.SrcEnum.INVALID;

            // RF_Source2 maps to Source1, Source2 and Receiver1. RF_Source1 maps to Source3,
            // Source4 and Receiver2, the same device pairing that getInternalSourceStatus uses.
            if (Device.RF_Source2 == deviceIdx)
            {
                SourceFwd = MTEnum.SrcEnum.Source1;
                SourceRvr = MTEnum.SrcEnum.Source2;
                Receiver = MTEnum.SrcEnum.Receiver1;
            }
            else if (deviceIdx == Device.RF_Source1)
            {
                SourceFwd = MTEnum.SrcEnum.Source3;
                SourceRvr = MTEnum.SrcEnum.Source4;
                Receiver = MTEnum.SrcEnum.Receiver2;
            }

            if (multipleSource != null)
            {
                // Multipliers are narrowed to float, while divisors and offsets are assigned as
                // read.
                multipleSourceEqnData.fSrc1Multiplier = (float)multipleSource[0].MSEquations[MTEnum.MSEqnSrc.Src][SourceFwd].Multiplier;
                multipleSourceEqnData.fSrc2Multiplier = (float)multipleSource[0].MSEquations[MTEnum.MSEqnSrc.Src][SourceRvr].Multiplier;
                multipleSourceEqnData.fReceiverMultiplier = (float)multipleSource[0].MSEquations[MTEnum.MSEqnSrc.Rcvr][Receiver].Multiplier;

                multipleSourceEqnData.fSrc1Divisor = multipleSource[0].MSEquations[MTEnum.MSEqnSrc.Src][SourceFwd].Divisor;
                multipleSourceEqnData.fSrc2Divisor = multipleSource[0].MSEquations[MTEnum.MSEqnSrc.Src][SourceRvr].Divisor;
                multipleSourceEqnData.fReceiverDivisor = multipleSource[0].MSEquations[MTEnum.MSEqnSrc.Rcvr][Receiver].Divisor;

                multipleSourceEqnData.fSrc1Offset = multipleSource[0].MSEquations[MTEnum.MSEqnSrc.Src][SourceFwd].Offset;
                multipleSourceEqnData.fSrc2Offset = multipleSource[0].MSEquations[MTEnum.MSEqnSrc.Src][SourceRvr].Offset;
                multipleSourceEqnData.fReceiverOffset = multipleSource[0].MSEquations[MTEnum.MSEqnSrc.Rcvr][Receiver].Offset;

                // Each CW flag is stored as its own bit value, 1, 2 or 4, so the three values
                // never overlap.
                multipleSourceEqnData.src1CWFlag = multipleSource[0].MSEquations[MTEnum.MSEqnSrc.Src][SourceFwd].CwFlag ? (ushort)1 : (ushort)0;
                multipleSourceEqnData.src2CWFlag = multipleSource[0].MSEquations[MTEnum.MSEqnSrc.Src][SourceRvr].CwFlag ? (ushort)2 : (ushort)0;
                multipleSourceEqnData.ReceiverCWFlag = multipleSource[0].MSEquations[MTEnum.MSEqnSrc.Rcvr][Receiver].CwFlag ? (ushort)4 : (ushort)0;
            }

            return multipleSourceEqnData;
        }
        
        /// <summary>
        /// Only Vesuvius and Krakatoa send anything here, and on other models SendFreqList is left
        /// set. Krakatoa converts the channel's full list and sends it per device, after refreshing
        /// the measurement configuration and data point attributes. Vesuvius sends the display list
        /// directly. A pending frequency index is sent right after the list.
        /// </summary>
        public void handleSendFreqListAction(ref bool SendStart)
        {
            if (SysCtrl.ValleNor == MTEnum.ValleNor.Vesuvius || SysCtrl.ValleNor == MTEnum.ValleNor.Krakatoa)
            {
                try
                {
                    DspConst.FREQ_LIST freqList = this.GetFrequencyListDisplay();

                    // The channel list the generators fill, not the display list read above. Only
                    // the Krakatoa path uses it.
                    List<double> frequencyList = ChannelComponents.FrequencyList;
                    DspConst.MEAS_CONFIGURATION measurementConfiguration = new DspConst.MEAS_CONFIGURATION();
                    DspConst.DATA_POINT_ATTRIBUTES dataPointAttributes = new DspConst.DATA_POINT_ATTRIBUTES();

                    try
                    {
                        if (this.DspChannel.Config is Mobius_USB_Interface_Krakatoa.DspConfig)
                        {
                            DspConst.FREQ_LIST tempFrequencyList = new DspConst.FREQ_LIST();
                            // The raw list becomes the FREQ_LIST shape the Krakatoa call expects,
                            // one value per entry.
                            convertFrequencyListtoFREQLIST(frequencyList, out tempFrequencyList);

                            MTEnum.InternalSourceStatus internalSourceStatusInDevice = MTEnum.InternalSourceStatus.SentInternalSourceStatus;
                            MultipleSourceEquationData multipleSourceEqnData = new MultipleSourceEquationData();
                            // These calls also send their own configurations and clear their flags
                            // before the lists go out.
                            handleSendMeasurementConfigurationAction(ref measurementConfiguration, ref SendStart);
                            handleSendDataPointAttributeAction(ref dataPointAttributes, ref SendStart);

                            Mobius_USB_Interface_Krakatoa.DspConfig krDspConfig = (Mobius_USB_Interface_Krakatoa.DspConfig)this.DspChannel.Config;
                            bool[] isFlatCalArray = new bool[2] { (measurementConfiguration.En_Flatness_Cal[0] != 0) ? true : false, (measurementConfiguration.En_Flatness_Cal[1] != 0) ? true : false };
                            // For a segmented sweep, code 2, the segment configuration is stored
                            // on the Krakatoa configuration before either list send.
                            if (2 == measurementConfiguration.SweepType)
                            {
                                krDspConfig.SegmentedSweepConfiguration = this.GetSegmentSweepConfig();
                            }

                            if (true == SysCtrl.Configuration.IsExternalPortsTestSetOn)
                            {
                                if (measurementConfiguration.Application == 1)
                                {
                                    getInternalSourceStatus(Device.RF_Source1, ref internalSourceStatusInDevice);
                                    multipleSourceEqnData = getMultipleSourceEquationData(Device.RF_Source1);
                                }
                                else if (measurementConfiguration.Application == 0)
                                {
                                    internalSourceStatusInDevice = MTEnum.InternalSourceStatus.SentInternalSourceStatus;
                                }

                                // GetPowerConfiguration replaces the single powers and source
                                // codes for RF_Source1, overwriting what the measurement
                                // configuration call left in the structure.
                                GetPowerConfiguration(Device.RF_Source1, ref measurementConfiguration);

                                krDspConfig.FrequencyList(Device.RF_Source1, tempFrequencyList, measurementConfiguration, dataPointAttributes, true, isFlatCalArray, this.Diagnostics.TroubleShooting.TSFixedGainMode, this.Diagnostics.TroubleShooting.TSDACValue, internalSourceStatusInDevice, multipleSourceEqnData, SysCtrl.ALCOff, SysCtrl.Configuration.IsExternalPortsTestSetOn);
                            }

                            if (measurementConfiguration.Application == 1)
                            {
                                getInternalSourceStatus(Device.RF_Source2, ref internalSourceStatusInDevice);
                                multipleSourceEqnData = getMultipleSourceEquationData(Device.RF_Source2);
                            }
                            else if (measurementConfiguration.Application == 0)
                            {
                                internalSourceStatusInDevice = MTEnum.InternalSourceStatus.SentInternalSourceStatus;
                            }

                            // RF_Source2 repeats the same steps with ports 1 and 2.
                            GetPowerConfiguration(Device.RF_Source2, ref measurementConfiguration);

                            krDspConfig.FrequencyList(Device.RF_Source2, tempFrequencyList, measurementConfiguration, dataPointAttributes, true, isFlatCalArray, this.Diagnostics.TroubleShooting.TSFixedGainMode, this.Diagnostics.TroubleShooting.TSDACValue, internalSourceStatusInDevice, multipleSourceEqnData, SysCtrl.ALCOff, SysCtrl.Configuration.IsExternalPortsTestSetOn);
                        }
                        else if (this.DspChannel.Config is Mobius_USB_Interface_Vesuvius.DspConfig)
                        {
                            this.DspChannel.Config.FrequencyList(freqList);
                        }
                    }
                    catch (Exception ex6)
                    {
                        // Send failures are logged here and go no further, so SendFreqList is
                        // still cleared and SendStart still set below.
                        MtELWrapper.WriteErrorToEventLog(ex6.Message + ": handlesendfreqlistaction()");
                    }

                    this.localAction.SetOff(ActionBitField.Flag.SendFreqList);

                    MtELWrapper.WriteInfoToEventLog("Send Freqlist");

                    // A pending index follows immediately after the list. An exception here skips
                    // SendStart and leaves SendFreqIndex on.
                    if (localAction.AnyOn(ActionBitField.Flag.SendFreqIndex))
                    {
                        DspConst.FREQ_INDEX freqIndex = this.GetFrequencyIndex();
                        this.DspChannel.Config.FrequencyIndex(freqIndex);
                        localAction.SetOff(ActionBitField.Flag.SendFreqIndex);

                        MtELWrapper.WriteInfoToEventLog("SendFreqIndex to DSP");
                    }

                    SendStart = true;
                }
                catch (Exception ex3)
                {
                    MtELWrapper.WriteErrorToEventLog("Error in GetFrequencyIndex : " + ex3.Message);
                }
            }
        }


        /// <summary>
        /// Re-applies the per-device single powers and source type codes to an already built
        /// measurement configuration. RF_Source2 uses powers 0 and 1, and any other device uses
        /// powers 2 and 3. In both cases the powers change only outside a power sweep and when
        /// Port1 single power is off.
        /// </summary>
        private void GetPowerConfiguration(Device deviceId, ref DspConst.MEAS_CONFIGURATION measurementConfiguration)
        {
            DspConst.MEAS_CONFIG measConfig = this.GetMeasConfig();
            uint srcConfig = 0;
            byte fwd = 0;
            byte rev = 0;

            if (deviceId == Device.RF_Source2)
            {
                if (measurementConfiguration.SweepType != 1 /*DspConst.SWEEP_TYPE.LINEAR_POWER*/ && measurementConfiguration.SinglePwr_Mode[0] != 1)
                {
                    measurementConfiguration.Single_Src_Power[0] = measConfig.power[0];
                    measurementConfiguration.Single_Src_Power[1] = measConfig.power[1];
                }

            }
            else
            {
                if (measurementConfiguration.SweepType != 1 /*DspConst.SWEEP_TYPE.LINEAR_POWER*/ && measurementConfiguration.SinglePwr_Mode[0] != 1)
                {
                    measurementConfiguration.Single_Src_Power[0] = measConfig.power[2];
                    measurementConfiguration.Single_Src_Power[1] = measConfig.power[3];
                }
            }

            // This runs for every Application value, so the forward and reverse codes always come
            // from the source status. In handleSendMeasurementConfigurationAction they are set
            // this way only for Application 1.
            HandleMSSourceProgramming(deviceId, ref srcConfig, ref fwd, ref rev);

            measurementConfiguration.MulipleSrcType_fwd = fwd;
            measurementConfiguration.MulipleSrcType_rev = rev;
        }

        /// <summary>
        /// Multiplies the needed sweep count by the averaging factor when sweep-type averaging is
        /// on. For example, 2 sweeps with a factor of 16 give 32. Point averaging, or averaging
        /// turned off, leaves the count unchanged.
        /// </summary>
        private int AssignedSweepCountNeededPerCh(uint sweepNeeded)
        {
            int updatedSweepCountNeeded = (int)sweepNeeded;
            AC_MiddleTierPublic.IAveraging averagingControl = ChannelComponents.AveragingControl;

            if (averagingControl.AveragingIsOn && averagingControl.Type == MTEnum.AveragingTypeEnum.Sweep)
            {
                updatedSweepCountNeeded = updatedSweepCountNeeded * averagingControl.AveragingFactor;
            }

            return updatedSweepCountNeeded;
        }

        /// <summary>
        /// Builds the translation table and compares parameters against the cached per-sweep values
        /// to decide whether averaging must restart. It then totals the sweep counts and sends the
        /// table. On Krakatoa it also takes the measurement directions from the table and sends a
        /// matching measurement configuration.
        /// </summary>
        public void handleSendMeasTranslationTableConfigAction(ref bool SendStart)
        {
            try
            {
                // Each table row is 16 entries wide. Entry i*16 holds row i's first sweep and
                // i*16+1 its second, so row 1's second sweep is at index 17.
                int dimension = 16;
                DspConst.MEAS_TRANSLATION_TABLE meas_trans_table = GetMeasTranslationTableConfig();
                bool isDataChanged = false;
                uint totalSweeps = 0;

                // With the external ports test set on, the cache is neither compared nor updated,
                // and the table always counts as changed.
                if (!ISysConfig.IsExternalPortsTestSetOn)
                {
                    for (int i = 0; i < 2; i++)
                    {
                        // Each differing value is copied into its cache, so the next call compares
                        // against this table.
                        if (MeasParamSwp1[i] != meas_trans_table.Meas_trans_tbl[i * dimension])
                        {
                            if(!isDataChanged)
                                isDataChanged = true;

                            MeasParamSwp1[i] = meas_trans_table.Meas_trans_tbl[i * dimension];
                        }

                        if (ExtAnalogInParamSwp1[i] != meas_trans_table.Ext_Analog_In[i * dimension])
                        {
                            if(!isDataChanged)
                                isDataChanged = true;

                            ExtAnalogInParamSwp1[i] = meas_trans_table.Ext_Analog_In[i * dimension];
                        }

                        if (MeasParamSwp2[i] != meas_trans_table.Meas_trans_tbl[i * dimension + 1])
                        {
                            if(!isDataChanged)
                                isDataChanged = true;

                            MeasParamSwp2[i] = meas_trans_table.Meas_trans_tbl[i * dimension + 1];
                        }

                        if (ExtAnalogInParamSwp2[i] != meas_trans_table.Ext_Analog_In[i * dimension + 1])
                        {
                            if(!isDataChanged)
                                isDataChanged = true;

                            ExtAnalogInParamSwp2[i] = meas_trans_table.Ext_Analog_In[i * dimension + 1];
                        }  
                    }
                }
                else
                {
                    if (!isDataChanged) 
                        isDataChanged = true; 
                }

                // Adds both count arrays over their two entries. For example, counts of 1 and 1
                // plus 0 and 0 give 2.
                for (int i = 0; i < 2; i++)
                {
                    totalSweeps += meas_trans_table.Sweep_Count[i];
                    totalSweeps += meas_trans_table.Sweep_Count_p3p4_mp[i];
                }

                // ResetAvgCount is requested only when a cached parameter changed, or always with
                // the external test set.
                if (isDataChanged == true)
                {
                    localAction.SetOn(ActionBitField.Flag.ResetAvgCount);
                }

                // KittyHawk and ONEPort take the summed count directly. Krakatoa sets its own
                // count further down.
                if (SysCtrl.ValleNor == MTEnum.ValleNor.KittyHawk || SysCtrl.ValleNor == MTEnum.ValleNor.ONEPort)
                {
                    ChannelComponents.PostProcessingParam.ChSweepCountNeeded = (int)totalSweeps;
                }
                        
                // The assignment inside the argument records the table as LastSendTranslationTable
                // before the send.
                DspChannel.Config.ChannelMeasureTranslation(this.LastSendTranslationTable = meas_trans_table);
                
                localAction.SetOff(ActionBitField.Flag.SendMeasTranslationConfig);

                MtELWrapper.WriteInfoToEventLog("Send MeasTranslationConfig");
                SendStart = true;
                // On Krakatoa, the summed count is replaced: scalar mixer gives 1, and other types
                // use AssignSweepCountNeeded on the two directions taken from the table. The
                // resulting measurement configuration is recorded and sent.
                if (SysCtrl.ValleNor == MTEnum.ValleNor.Krakatoa)
                {
                    /// Operation of "ApplyNewMeasureTranslationAndNewSrcTable"
                    DspChannel.Config.ChannelMeasureTranslation(this.LastSendTranslationTable = meas_trans_table);
                    DspConst.MEAS_CONFIG measConfig = this.GetMeasConfig();
                    // S22 is only a starting value. GetMeasurementDirection writes the four-port
                    // direction through ref and returns the two-port one.
                    DspConst.MEASUREMENT_DIRECTION direction = DspConst.MEASUREMENT_DIRECTION.S22;

                    measConfig.Measure_Direction = ActionHelper.GetMeasurementDirection(meas_trans_table, ref direction);
                    measConfig.Measure_Direction4p = direction;

                    // The application type is read for the filter's active channel, as in
                    // handleSendMeasurementConfigurationAction.
                    uint hamSourceIdx = SysCtrl.HamClass.HamFactory.GetDifClass().GetDataFilter().ActiveChannel;
                    MTEnum.ChannelEnum chNum = (MTEnum.ChannelEnum)(hamSourceIdx - 1);
                    MTEnum.AppConfigType appType = SysCtrl.ChannelCollection[chNum].CurrentApplication.AppConfigType;

                    if (appType == MTEnum.AppConfigType.TransmissionReflectionScalarMixer)
                        totalSweeps = 1;
                    else
                        totalSweeps = (uint)AssignSweepCountNeeded(measConfig.Measure_Direction, measConfig.Measure_Direction4p);

                    ChannelComponents.PostProcessingParam.ChSweepCountNeeded = (int)totalSweeps;
                    
                    DspChannel.Config.ChannelMeasurement(this.LastSendMeasConfig = measConfig);
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in sending measurementTranslation config.ex", ex);
            }

        }


        /// <summary>
        /// The same send as handleSendPowerListAction, but built from slope lists, only for
        /// RF_Source2, and without the power index follow-up. Collection errors are logged and
        /// rethrown, while send errors are only logged. SendPowerList is cleared after a send error
        /// as well.
        /// </summary>
        private void handleSendPowerSlopeListActionWorker(ref bool SendStart)
        {            
            int size = 0;

            try
            {
                DspConst.POWER_LIST[] powerlist = new DspConst.POWER_LIST[4];
                DspConst.MEAS_CONFIGURATION measurementConfiguration = new DspConst.MEAS_CONFIGURATION();
                DspConst.DATA_POINT_ATTRIBUTES dataPointAttributes = new DspConst.DATA_POINT_ATTRIBUTES();

                PowerSweepPortPower powerSweepPortPower;

                //Configure power list
                foreach (IPowerSweepPortPower port in ChannelComponents.PowerSweepPortPowerCollection)
                {
                    powerSweepPortPower = (PowerSweepPortPower)port;
                    // One slope list per power sweep port, counted by size. The array has room for
                    // four.
                    powerlist[size++] = GetPowerSlopeList(powerSweepPortPower.PortNum);
                }

                try
                {
                    if (this.DspChannel.Config is Mobius_USB_Interface_Krakatoa.DspConfig)
                    {
                        MTEnum.InternalSourceStatus internalSourceStatusInDevice = MTEnum.InternalSourceStatus.SentInternalSourceStatus;
                        MultipleSourceEquationData multipleSourceEqnData = new MultipleSourceEquationData();

                        // As in the other senders, these calls send and clear their own
                        // configurations and fill the structures used below.
                        handleSendMeasurementConfigurationAction(ref measurementConfiguration, ref SendStart);
                        handleSendDataPointAttributeAction(ref dataPointAttributes, ref SendStart);

                        Mobius_USB_Interface_Krakatoa.DspConfig krDspConfig =
                            (Mobius_USB_Interface_Krakatoa.DspConfig)DspChannel.Config;

                        bool[] isLinearCalArray = new bool[2] { (measurementConfiguration.En_Linear_Cal[0] != 0) ? true : false, (measurementConfiguration.En_Linear_Cal[1] != 0) ? true : false };

                        // Application 1 uses RF_Source2's source status and equations. Application
                        // 0 uses the default status, and other values keep the starting value.
                        if (measurementConfiguration.Application == 1)
                        {
                            getInternalSourceStatus(Device.RF_Source2, ref internalSourceStatusInDevice);
                            multipleSourceEqnData = getMultipleSourceEquationData(Device.RF_Source2);
                        }
                        else if (measurementConfiguration.Application == 0)
                        {
                            internalSourceStatusInDevice = MTEnum.InternalSourceStatus.SentInternalSourceStatus;
                        }

                        krDspConfig.PowerList(Device.RF_Source2, powerlist, size, measurementConfiguration, dataPointAttributes, true, isLinearCalArray, this.Diagnostics.TroubleShooting.TSFixedGainMode, this.Diagnostics.TroubleShooting.TSDACValue, internalSourceStatusInDevice, multipleSourceEqnData, SysCtrl.Configuration.IsExternalPortsTestSetOn);
                    }
                    else if (this.DspChannel.Config is Mobius_USB_Interface_Vesuvius.DspConfig)
                    {
                        throw new Exception("No support for PowerList() in Vesuvius!!)");
                    }
                }
                catch (Exception ex4)
                {
                    MtELWrapper.WriteErrorToEventLog(ex4.Message + ": handleSendPowerListAction()");
                }

                MtELWrapper.WriteInfoToEventLog("Send PowerList for ");

                localAction.SetOff(ActionBitField.Flag.SendPowerList);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetPowerList", ex);
                throw (ex);
            }             
        }

        /// <summary>
        /// Recomputes PtsToCollect with the model's formula, then caps it at Datapoints and sends
        /// the general channel configuration. Vesuvius and Krakatoa compute it from the IFBW enum,
        /// KittyHawk and ONEPort from the IFBW value, and any other model keeps the previous value.
        /// </summary>
        public void handleSendGenChannelConfigAction(ref bool SendStart)
        {
            try
            {
                if (SysCtrl.ValleNor == MTEnum.ValleNor.Vesuvius)
                {
                    PtsToCollect = ActionHelper.CalcPointsToCollect(IFBWEnum, Averaging, Datapoints);
                }
                else if (SysCtrl.ValleNor == MTEnum.ValleNor.Krakatoa)
                {
                    PtsToCollect = ActionHelper.CalcPointsToCollectKrakatoa(IFBWEnum, Averaging, Datapoints);
                }
                else if (SysCtrl.ValleNor == MTEnum.ValleNor.KittyHawk)
                {
                    PtsToCollect = ActionHelper.CalcPointsToCollectKittyHawk(IFBWVal, Averaging, Datapoints);
                }
                else if (SysCtrl.ValleNor == MTEnum.ValleNor.ONEPort)
                {
                    PtsToCollect = ActionHelper.CalcPointsToCollectONEPort(IFBWVal, Averaging, Datapoints);
                }

                // The cap keeps PtsToCollect at or below the point count. For example, a result of
                // 20 with 11 data points becomes 11.
                if (PtsToCollect > Datapoints)
                {
                    PtsToCollect = Datapoints;
                }

                // The configuration is fetched after PtsToCollect has been updated.
                DspConst.GEN_CHANNEL_CONFIG genChannelConfig = this.GetGenChannelConfig();
                this.DspChannel.Config.GenChannelConfig(genChannelConfig);
                localAction.SetOff(ActionBitField.Flag.SendGenChannelConfig);

                MtELWrapper.WriteInfoToEventLog("Send GeneralChannelConfig");
                SendStart = true;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in sending General channel config.ex", ex);
            }
        }

        /// <summary>
        /// Only KittyHawk and Vesuvius send the measurement config here; other models keep the flag
        /// set. For non-segmented sweeps the KittyHawk-specific updates run only on a KittyHawk
        /// config; the segmented updates are cast without a type check, so on Vesuvius that cast
        /// throws and is logged.
        /// </summary>
        public void handleSendMeasConfigAction(ref bool SendStart)
        {
            try
            {
                // Other models keep SendMeasConfig set and SendStart unchanged, because nothing in
                // this method runs for them.
                if (SysCtrl.ValleNor == MTEnum.ValleNor.KittyHawk || SysCtrl.ValleNor == MTEnum.ValleNor.Vesuvius)
                {                    
                    DspConst.MEAS_CONFIG measConfig = this.GetMeasConfig();
                    // LastSendMeasConfig is updated in the same expression that sends it.
                    DspChannel.Config.ChannelMeasurement(this.LastSendMeasConfig = measConfig);

                    DspConst.FREQ_INDEX freqIndex = this.GetFrequencyIndex();
                    DspConst.FREQ_LIST freqList = this.GetFrequencyList();
             
                    // For non-segmented sweeps, the linear updates run on a KittyHawk
                    // configuration when expanded segmented sweep is unsupported or a list or
                    // index send is pending.
                    if (SweepType != DspConst.SWEEP_TYPE.LINEAR_SEGMENT_SWEEP_FREQ_BASED && SweepType != DspConst.SWEEP_TYPE.LINEAR_SEGMENT_SWEEP_POINT_BASED)
                    {
                        if (this.DspChannel.Config is Mobius_USB_Interface_KittyHawk.DspConfig && (false == SysCtrl.IsExpandedSegSweepSupported || true == LocalAction.AnyOn(ActionBitField.Flag.SendFreqList) || true == LocalAction.AnyOn(ActionBitField.Flag.SendFreqIndex)))
                        {
                            ((Mobius_USB_Interface_KittyHawk.DspConfig)DspChannel.Config).UpdateLinearSweepSamplesPerPoint(measConfig, freqIndex, freqList);
                            ((Mobius_USB_Interface_KittyHawk.DspConfig)DspChannel.Config).UpdateLinearPowerLevel(measConfig.power, freqIndex);
                        }
                    }
                    else if (false == SysCtrl.IsExpandedSegSweepSupported)
                    {
                        DspConst.SEGMENT_SWEEP_CONFIG segmentedSweepConfig = this.GetSegmentSweepConfig();
                        ((Mobius_USB_Interface_KittyHawk.DspConfig)DspChannel.Config).UpdateSegSweepSamplesPerPoint(segmentedSweepConfig, freqIndex, freqList);
                        ((Mobius_USB_Interface_KittyHawk.DspConfig)DspChannel.Config).UpdateSegSweepPowerLevel(segmentedSweepConfig, freqIndex);
                    }

                    localAction.SetOff(ActionBitField.Flag.SendMeasConfig);

                    MtELWrapper.WriteInfoToEventLog("Send MeasConfig");

                    SendStart = true;
                }
            }
            catch (Exception ex3)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in sending measurement config.ex", ex3);
            }
        }

        public void handleSendFreqIndexAction(ref bool SendStart)
        {
            // With the active channel's calibration on, a KittyHawk configuration receives the
            // index through its overload with true. Every other case uses the plain FrequencyIndex
            // call. SendFreqIndex is cleared even when the send throws, so a failed send is not
            // repeated from this flag.
            try
            {
                DspConst.FREQ_INDEX freqIndex = this.GetFrequencyIndex();

                // CalStatus is read from the system's active channel, not from this action's own
                // calibrator.
                if (SysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection.RFCalibrator.CalStatus == true)
                {
                    if (this.DspChannel.Config is Mobius_USB_Interface_KittyHawk.DspConfig)
                    {
                        Mobius_USB_Interface_KittyHawk.DspConfig KittyHawkDspConfig = (Mobius_USB_Interface_KittyHawk.DspConfig)this.DspChannel.Config;
                        KittyHawkDspConfig.FrequencyIndex(freqIndex, true);
                    }
                    else
                    {
                        this.DspChannel.Config.FrequencyIndex(freqIndex);
                    }
                }
                else
                {
                    this.DspChannel.Config.FrequencyIndex(freqIndex);
                }

                localAction.SetOff(ActionBitField.Flag.SendFreqIndex);

                MtELWrapper.WriteInfoToEventLog("SendFreqIndex to DSP");

                SendStart = true;
            }
            catch (Exception ex4)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in sending freq index.", ex4);
            }
            localAction.SetOff(ActionBitField.Flag.SendFreqIndex);
        }

        /// <summary>
        /// Falls back to ReferencePlane.DEFAULT_DIELECTRIC when the trace's channel has no
        /// reference plane.
        /// </summary>
        private double GetDielectric(Trace trace)
        {
            if (trace.ActionClass.ChannelComponents.ReferencePlane != null)
            {
                return trace.ActionClass.ChannelComponents.ReferencePlane.DielectricVal;
            }

            return ReferencePlane.DEFAULT_DIELECTRIC;
        }

        /// <summary>
        /// Returns the distance UnitConversion gives for the time position and the trace's
        /// dielectric value.
        /// </summary>
        private double GetAppropriateDistancePosition(Trace trace, double position)
        {
            double P = position;
            double E = GetDielectric(trace);

            double velocity = UnitConversion.ConvertTimeToDistanceMKS(P, E);
           
            return velocity;
        }

        /// <summary>
        /// Converts every TimeList entry except the last and then appends −1, so DistanceList has
        /// the same length with −1 in the last slot. For example, 5 time entries give count 3,
        /// convert indexes 0 to 3 and add −1.
        /// </summary>
        private void GenerateDistanceList(Trace trace, TimeDomainRange range)
        {
            int count = range.TimeList.Count - 2;

            List<Double> distanceList = new List<Double>(count);

            for (int index = 0; index <= count; index++)
            {
                Double time = range.TimeList[index];
                Double distance = GetAppropriateDistancePosition(trace, time);

                distanceList.Add(distance);
            }

            distanceList.Add(-1);
            range.DistanceList = distanceList;
        }

        /// <summary>
        /// Runs only with the time domain option or on ONEPort. For each trace whose time domain
        /// range asks for it, the time and distance lists are regenerated and the request is
        /// cleared; applied time domains also refresh markers and limits. The X-axis listeners are
        /// informed and UpdateTimeList is cleared in every case.
        /// </summary>
        public void handleUpdateTimeListAction()
        {
            if (ISysConfig.OptionsAvailable.TimeDomain_002 || ISysCtrl.ValleNor == MTEnum.ValleNor.ONEPort)
            {
                foreach (ITrace trace in ChannelComponents.TraceCollection)
                {
                    if (null != trace.TimeDomain)
                    {
                        TimeDomainRange range = (TimeDomainRange)trace.TimeDomain.RangeSetup;
                        if (true == range.UpdateTimeList)
                        {
                            // GenerateTimeList must come first, because GenerateDistanceList
                            // converts the new TimeList.
                            GenerateTimeList(range);
                            GenerateDistanceList((Trace)trace, range);
                            range.UpdateTimeList = false;
                        }

                        if (trace.TimeDomain.IsApply == true)
                        {
                            // Runs once for each applied trace, so several applied traces repeat
                            // the marker and limit refresh.
                            UpdateMarkerAndLimits();
                        }
                    }
                }
            }

            ((IIApplicationBase)SysCtrl.ChannelCollection[ChannelNumber].CurrentApplication).InformListenerXAxisChangeEvent();

            localAction.SetOff(ActionBitField.Flag.UpdateTimeList);
        }

        /// <summary>
        /// Resizes the channel's buffers and traces to the current point counts through
        /// ConfigDataBuffers. For CH_1 it then reloads both counts from the post-processing
        /// parameters and resizes the troubleshooting DAC list to the display count.
        /// </summary>
        public void handleReconfigureDataBufferAction()
        {
            try
            {
                this.ConfigDataBuffers(this.DspChannel);

                // Cleared only after ConfigDataBuffers succeeds. An exception leaves
                // ReconfigureDataBuffer on.
                localAction.SetOff(ActionBitField.Flag.ReconfigureDataBuffer);

                if (ChannelNumber == MTEnum.ChannelEnum.CH_1)
                {
                    Datapoints = ChannelComponents.PostProcessingParam.ApplicationNumPoints;
                    DisplayDatapoints = ChannelComponents.PostProcessingParam.DisplayNumPoints;

                    TSDacListControl dacList = (TSDacListControl)this.Diagnostics.TroubleShooting.DacListControl;

                    // Update dac list for ch1
                    dacList.ReconfigureDacListSize(DisplayDatapoints);
                }

                MtELWrapper.WriteInfoToEventLog("ReconfigureDataBuffer");
            }
            catch (Exception ex8)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in ReconfigureDataBuffer : " + ex8.Message);
            }
        }

        /// <summary>
        /// Regenerates the receiver frequency list and, when a receiver calibration module exists,
        /// reinterpolates its calibration for the new frequencies. UpdateRcvrFreqList is cleared on
        /// success and on failure alike, so a failure is not retried from this flag.
        /// </summary>
        public void handleUpdateRcvrFreqListAction()
        {
            try
            {
                MtELWrapper.WriteInfoToEventLog("UpdateRcvrFreqList called, Datapoint is " + DisplayDatapoints);

                GenerateRcvrFreqList();

                if (ChannelComponents.RcvrCalModule != null)
                {
                    ((RcvrCalModule)ChannelComponents.RcvrCalModule).InterpolateRcvrCalDueToFreqChange();
                }

                localAction.SetOff(ActionBitField.Flag.UpdateRcvrFreqList);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Some problem occur when trying to update rcvrfreqlist.", ex);
                localAction.SetOff(ActionBitField.Flag.UpdateRcvrFreqList);
            }
        }

        /// <summary>
        /// Acts only when Datapoints differs from the stored ApplicationNumPoints. The worker is
        /// notified before the new count is stored, so it still sees the old value in
        /// PostProcessingParam.
        /// </summary>
        public void setApplicationNumPoints()
        {
            int tempApplicationNumPoints = ChannelComponents.PostProcessingParam.ApplicationNumPoints;

            if (tempApplicationNumPoints != Datapoints)
            {
                this.trAction.setApplicationNumPoints();
                ChannelComponents.PostProcessingParam.ApplicationNumPoints = Datapoints;
            }
        }

        /// <summary>
        /// Copies DisplayDatapoints unconditionally, with no change check.
        /// </summary>
        public void setDisplayNumPoints()
        {
            ChannelComponents.PostProcessingParam.DisplayNumPoints = DisplayDatapoints;
        }

        /// <summary>
        /// Acts only when turnOff is false and SendFreqList is pending. It then clears the flag,
        /// except on the first such call after sendFreqListRegardless was set, which only resets
        /// that field. For example, after CalculateFreqListOnInitialization the first call passing
        /// false keeps the send, and the next one clears it.
        /// </summary>
        private void TurnSendingFreqListToDspOff(bool turnOff)
        {
            if (turnOff == false)
                if (localAction.AnyOn(ActionBitField.Flag.SendFreqList))
                {
                    if (false == sendFreqListRegardless)
                    {
                        localAction.SetOff(ActionBitField.Flag.SendFreqList);
                    }
                    else
                    {
                        sendFreqListRegardless = false;
                    }
                }
        }

        /// <summary>
        /// Krakatoa only. Builds the user self-test frequency list, stores Datapoints as
        /// ApplicationNumPoints without notifying the worker as setApplicationNumPoints would, and
        /// updates the display count. No action flag is cleared here.
        /// </summary>
        public void handleUpdateFreqListForSelfTestAction()
        {
            try
            {
                MtELWrapper.WriteInfoToEventLog(String.Format("UpdateFreqList called, Datapoint is {0}", DisplayDatapoints));

                if (SysCtrl.ValleNor == MTEnum.ValleNor.Krakatoa)
                {
                    GenerateUserSelfTestFreqList();

                    int tempApplicationNumPoints = ChannelComponents.PostProcessingParam.ApplicationNumPoints;

                    if (tempApplicationNumPoints != Datapoints)
                    {
                        ChannelComponents.PostProcessingParam.ApplicationNumPoints = Datapoints;
                    }

                    // modify if display point is different to channel data point
                    setDisplayNumPoints();
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Some problem occur when trying to update freqlist.", ex);
            }
        }

        /// <summary>
        /// Rebuilds the frequency list, from the calibration when it is on and not interpolated and
        /// from the sweep settings otherwise. It then updates the point counts and asks the
        /// calibrator for action 8. A successful build may also schedule a power slope resend, and
        /// it clears UpdateFreqList; a failed build leaves that flag set. The time domain state,
        /// X-axis listeners and reference plane rotation are then refreshed.
        /// </summary>
        public void handleUpdateFreqListAction()
        {
            try
            {
                MtELWrapper.WriteInfoToEventLog(String.Format("UpdateFreqList called, Datapoint is {0}", DisplayDatapoints));

                RFCalibrator cal = (RFCalibrator)ChannelComponents.TrCalibrator;
                bool isGenFreqListOk = true;
                
                if (cal.CalStatus && !cal.Interpolation)
                {
                    bool isSameList = false;
                    // The calibrated build reports its own success, which decides below whether
                    // UpdateFreqList is cleared.
                    isGenFreqListOk = this.GenerateFreqListWithCal(cal, ref isSameList);

                    // Only KittyHawk may drop the pending list send based on the comparison.
                    if (SysCtrl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.KittyHawk)
                        TurnSendingFreqListToDspOff(isSameList);

                    setApplicationNumPoints();
                    setDisplayNumPoints();

                    cal.SetActionNeeded(8);
                }
                else
                {
                    List<Double> frequencylist = ChannelComponents.FrequencyList;
                    List<Double> oldFreqList = null;

                    // With no list sent yet, the current list is copied into a new list before
                    // GenerateFreqList changes it, so the comparison below has an old list to
                    // compare against.
                    if (this.LastSendFreqList != null)
                    {
                        oldFreqList = this.LastSendFreqList;
                    }
                    else
                    {
                        oldFreqList = new List<Double>();

                        // newListSize equals frequencylist.Count, and the value 20 is passed to
                        // ComputeNewListSize as its pad argument.
                        int oldListSize = frequencylist.Count - 1;
                        int newListSize = oldListSize + 1;
                        double pad = 20;

                        HelperFunctions.ComputeNewListSize<Double>(newListSize, oldFreqList, pad);
                        ActionHelper.CopyList<Double>(oldFreqList, frequencylist);
                    }

                    isGenFreqListOk = this.GenerateFreqList();
                    // Compares the snapshot with the regenerated list. TurnSendingFreqListToDspOff
                    // receives this result.
                    bool isFreqListSame = HelperFunctions.IsListItemDifferent(oldFreqList, frequencylist, frequencylist.Count, oldFreqList.Count);

                    if (SysCtrl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.KittyHawk)
                        TurnSendingFreqListToDspOff(isFreqListSame);

                    setApplicationNumPoints();
                    setDisplayNumPoints();

                    cal.SetActionNeeded(8);
                }

                if (isGenFreqListOk == true)
                {
                    if (ConfigureToUpdatePowerSlope())
                    {
                        // With power slope on in a linear or log sweep, a new list also requests a
                        // stop, a power list send, a buffer clear and reconfiguration, a slope
                        // list update and a restart.
                        this.localAction.SetOn(ActionBitField.Flag.SendStopSweep | ActionBitField.Flag.SendStartSweep | ActionBitField.Flag.SendPowerList
                                                | ActionBitField.Flag.ClearDataBuffer | ActionBitField.Flag.ReconfigureDataBuffer | ActionBitField.Flag.UpdatePwrSlopeList);
                    }
                    localAction.SetOff(ActionBitField.Flag.UpdateFreqList);
                }

                if (ISysConfig.OptionsAvailable.TimeDomain_002 || ISysCtrl.ValleNor == MTEnum.ValleNor.ONEPort)
                {
                    bool isTraceInTimeDomain = false;
                    // lastTrace is the highest trace index visited: 3 for Vesuvius, 15 for
                    // KittyHawk, Krakatoa and ONEPort, and 11 otherwise. For example, 15 visits 16
                    // traces.
                    int lastTrace = 11;

                    switch (SysCtrl.ValleNor)
                    {
                        case MTEnum.ValleNor.Vesuvius:
                            {
                                lastTrace = 3;
                            }
                            break;
                        case MTEnum.ValleNor.KittyHawk:
                            {
                                lastTrace = 15;
                            }
                            break;
                        case MTEnum.ValleNor.Krakatoa:
                            {
                                lastTrace = 15;
                            }
                            break;
                        case MTEnum.ValleNor.ONEPort:
                            {
                                lastTrace = 15;
                            }
                            break;
                        default:
                            {
                                lastTrace = 11;
                            }
                            break;
                    }

                    for (int traceIndex = 0; traceIndex <= lastTrace; traceIndex++)
                    {
                        // The collection is indexed by casting the loop value to TrEnum, so it
                        // needs an entry for every index up to lastTrace.
                        ITimeDomain timeDomain = ChannelComponents.TraceCollection[(MTEnum.TrEnum)traceIndex].TimeDomain;

                        if (null != timeDomain)
                        {
                            ((TimeDomain)timeDomain).PerformFreqChangeAction();

                            if (timeDomain.IsApply == true)
                            {
                                isTraceInTimeDomain = true;
                            }
                        }
                    }                                       

                    // UpdateTimeList is requested when any visited trace has its time domain
                    // applied, and handleUpdateTimeListAction then regenerates the lists.
                    if (isTraceInTimeDomain == true)
                    {
                        localAction.SetOn(ActionBitField.Flag.UpdateTimeList);
                    }
                }

                //Need to send the new xbin range to the correct application model to update the plot
                ((IIApplicationBase)ISysCtrl.ChannelCollection[ChannelNumber].CurrentApplication).InformListenerXAxisChangeEvent();

                ((ReferencePlane)ChannelComponents.ReferencePlane).CallRotationSet();
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Some problem occur when trying to update freqlist.", ex);
            }
        }

        /// <summary>
        /// Zeroes both sweep counters and empties the channel's message queue.
        /// SendRestartSweepAction calls it between the stop and the start.
        /// </summary>
        public override void ClearDataBuffers()
        {
            ChannelComponents.PostProcessingParam.SweepCount = 0;
            ChannelComponents.PostProcessingParam.FinalDataSweepCount = 0;
            SysCtrl.HamClass.ClearChannelQueue(ChannelNumber);
        }

        /// <summary>
        /// Pushes Datapoints and DisplayDatapoints into the channel data, the DSP channel, the
        /// S-parameter data (except for GainCompression) and every trace. Displayed traces are
        /// redrawn once initialization is over, and the post-processing index range is reset. A
        /// forced garbage collection follows when the display count dropped by at least
        /// MaxPointFloodLimit.
        /// </summary>
        private void ConfigDataBuffers(IDspChannel dspChannel)
        {
            bool force = false;
            
            long currentChannelDataPoint = this.ChannelComponents.ChannelData.NumPoints;

            // For example, shrinking from 20001 channel points to 201 gives a difference of 19800,
            // and force is set if that reaches MaxPointFloodLimit.
            if(DisplayDatapoints < currentChannelDataPoint)
            {
                long difference = currentChannelDataPoint - DisplayDatapoints;
                if(true == difference >= ActionClassConstant.MaxPointFloodLimit)
                    force = true;
            }

            // clear msg queue before all process
            SysCtrl.HamClass.ClearChannelQueue(ChannelNumber);

            // The channel data holds both counts, while the DSP channel and the S-parameter data
            // receive only Datapoints.
            ChannelComponents.ChannelData.NumPoints = (uint)Datapoints;
            ChannelComponents.ChannelData.DisplayNumPoints = (uint)DisplayDatapoints;
             
            dspChannel.NumPoints = Datapoints;
            
            if (this.appName != MTEnum.ApplicationEnum.GainCompression)
                ChannelComponents.SparamData.NumPoints = Datapoints;

            // When the counts match, SetNumPointsWithDisplayPoints sets both in one call.
            // Otherwise each count is assigned separately.
            foreach (ITrace trace in ChannelComponents.TraceCollection)
            {
                //Reconfigure the points of each trace
                if (Datapoints == DisplayDatapoints)
                {
                    ((Trace)trace).SetNumPointsWithDisplayPoints(Datapoints);
                }
                else
                {
                    ((Trace)trace).NumPoints = Datapoints;
                    ((Trace)trace).DisplayNumPoints = DisplayDatapoints;
                }

                // Displayed traces have their MFGC informed and their graph conversion rerun over
                // display indexes 0 to DisplayDatapoints − 1, but not during initialization.
                // ValleNor values not listed skip the conversion.
                if(trace.IsDisplay == true && !SysCtrl.InitializationPhase)
                {
                    if(trace.MFGC != null)
                    {
                        ((MFGC)((Trace)trace).MFGC).InformMFGCDisplayPointsChange();
                    }

                    switch (this.SysCtrl.ValleNor)
                    {
                        case MTEnum.ValleNor.Krakatoa:
                        case MTEnum.ValleNor.KittyHawk:
                            ((Trace)trace).GraphTypeConversion.Execute(0, DisplayDatapoints-1);
                            break;
                        case MTEnum.ValleNor.Vesuvius:
                        case MTEnum.ValleNor.Vesuvius2:
                            ((Trace)trace).GraphTypeConversion.Execute(0, DisplayDatapoints - 1);
                            break;
                        case MTEnum.ValleNor.ONEPort:
                            ((Trace)trace).GraphTypeConversion.Execute(0, DisplayDatapoints - 1);
                            break;
                    }
                }
            }

            // Both post-processing indexes return to 0 after every resize.
            ChannelComponents.PostProcessingParam.StartIndex = 0;
            ChannelComponents.PostProcessingParam.StopIndex = 0;

            // Force GC if data size is too large
            if (force)
            {
                // WaitForPendingFinalizers after Collect lets finalizers of the released buffers
                // run before the method returns.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        public override void Enqueue()
        {            
            // The pending flag is set before the action is queued.
            CommandPendingFlag = true;

            // The channel's DSP command queue is locked through TimedLock with a five-second limit
            // while this action is added.
            using (TimedLock.Lock(DspCommandQueue[ChannelNumber], TimeSpan.FromSeconds(5)))
            {
                DspCommandQueue[ChannelNumber].Enqueue(this);
            }
        }

        /// <summary>
        /// Copies the application's sweep, IFBW, averaging and sweep time settings into the
        /// action's fields and recomputes Datapoints and DisplayDatapoints by sweep type. When
        /// Datapoints changes, it raises the action flags needed to rebuild and resend the lists,
        /// chosen by CW state and ValleNor.
        /// </summary>
        public void AssignLocalVariables()
        {
            SweepType = ActionHelper.GetDSPSweepType(AppConfiguration.ActiveSweepType);

            StartFrequency = FreqSweep.StartFreq;
            StopFrequency = FreqSweep.StopFreq;

            // The old count is kept to detect a change. Only Datapoints is compared, not
            // DisplayDatapoints.
            int tempNumPoints = Datapoints;

            switch (SweepType)
            {
                case DspConst.SWEEP_TYPE.LINEAR_FREQ_SWEEP:
                case DspConst.SWEEP_TYPE.LOG_FREQ_SWEEP:
                    {
                        // Linear and log sweeps take the CW point count when CW is on and the
                        // frequency sweep's count otherwise, and the display count matches.
                        if (CwSweep.IsCwOn == true)
                        {
                            IsCwOn = true;
                            Datapoints = CwSweep.NumPoints;
                        }
                        else
                        {
                            IsCwOn = false;
                            Datapoints = FreqSweep.NumPoints;
                        }
                        DisplayDatapoints = Datapoints;
                        break;
                    }
                case DspConst.SWEEP_TYPE.LINEAR_SEGMENT_SWEEP_FREQ_BASED:
                    {
                        Datapoints = ChannelComponents.LinearSegmentedSweep.FreqBased.TotalDisplayPoints;

                        DisplayDatapoints = Datapoints;
                        IsCwOn = false;
                        break;
                    }
                case DspConst.SWEEP_TYPE.LINEAR_SEGMENT_SWEEP_POINT_BASED:
                    {
                        Datapoints = ChannelComponents.LinearSegmentedSweep.IndexBased.TotalDisplayPoints;

                        DisplayDatapoints = Datapoints;
                        IsCwOn = false;
                        break;
                    }
                case DspConst.SWEEP_TYPE.POWER_SWEEP:
                    {
                        Datapoints = ChannelComponents.LinearPowerSweep.NumPoints;

                        DisplayDatapoints = Datapoints;
                        IsCwOn = false;
                        break;
                    }
                // A CW time sweep takes Datapoints from the power sweep object, while the display
                // count follows the CW or frequency sweep, so the two counts can differ here.
                case DspConst.SWEEP_TYPE.CW_TIME_SWEEP:
                    {
                        Datapoints = ChannelComponents.LinearPowerSweep.NumPoints;

                        if (CwSweep.IsCwOn == true)
                        {
                            IsCwOn = true;
                            DisplayDatapoints = CwSweep.NumPoints;
                        }
                        else
                        {
                            IsCwOn = false;
                            DisplayDatapoints = FreqSweep.NumPoints;
                        }
                        break;
                    }
            }

            // If the number of points changed, request the actions needed to apply it.
            if (tempNumPoints != Datapoints)
            {
                // With CW on, Krakatoa's set leaves out SendFreqList, which the other models
                // include.
                if (CwSweep.IsCwOn == true)
                {
                    if (SysCtrl.ValleNor == MTEnum.ValleNor.Krakatoa)
                    {
                        LocalAction.SetOn(ActionBitField.Flag.SendStopSweep | ActionBitField.Flag.SendStartSweep
                                          | ActionBitField.Flag.SendFreqIndex | ActionBitField.Flag.ClearDataBuffer
                                          | ActionBitField.Flag.ReconfigureDataBuffer | ActionBitField.Flag.ResetAvgCount);
                    }
                    else
                    {
                        LocalAction.SetOn(ActionBitField.Flag.SendFreqList | ActionBitField.Flag.SendStopSweep | ActionBitField.Flag.SendStartSweep
                                          | ActionBitField.Flag.SendFreqIndex | ActionBitField.Flag.ClearDataBuffer | ActionBitField.Flag.ReconfigureDataBuffer
                                          | ActionBitField.Flag.ResetAvgCount);
                    }
                }
                else
                {
                    // Without CW, Vesuvius, KittyHawk and ONEPort request only SegSweepFreqAction,
                    // and Krakatoa requests a full rebuild. Any other model throws
                    // VNASystemException before the fields below are assigned.
                    if (SysCtrl.ValleNor == MTEnum.ValleNor.Vesuvius)
                    {
                        LocalAction.SetOn(ActionBitField.Flag.SegSweepFreqAction);
                    }
                    else if (SysCtrl.ValleNor == MTEnum.ValleNor.KittyHawk || SysCtrl.ValleNor == MTEnum.ValleNor.ONEPort)
                    {
                        LocalAction.SetOn(ActionBitField.Flag.SegSweepFreqAction);
                    }
                    else if (SysCtrl.ValleNor == MTEnum.ValleNor.Krakatoa)
                    {
                        LocalAction.SetOn(ActionBitField.Flag.UpdateFreqList | ActionBitField.Flag.SendFreqList
                                            | ActionBitField.Flag.SendStopSweep | ActionBitField.Flag.SendStartSweep
                                            | ActionBitField.Flag.SendFreqIndex | ActionBitField.Flag.ClearDataBuffer
                                            | ActionBitField.Flag.ReconfigureDataBuffer | ActionBitField.Flag.SendDataPointAttributes
                                            | ActionBitField.Flag.ResetAvgCount | ActionBitField.Flag.UpdateRcvrFreqList);
                    }
                    else
                    {
                        throw new VNASystemException(ExceptionEnum.VNAInvalidChannelMode, "Unsupported RENROTIX ProductId in the AssignLocalVariables method of the TransmissionReflectionAction class", "ProductID");
                    }
                }
            }

            IFBWEnum = AppConfiguration.IFBW;
            IFBWVal = AppConfiguration.IFBWVal;

            // Only point averaging sets Averaging to the factor. Sweep averaging and averaging off
            // give 1, and sweep averaging is applied to sweep counts in
            // AssignedSweepCountNeededPerCh instead.
            if (AppConfiguration.Averaging.AveragingIsOn && AppConfiguration.Averaging.Type == MTEnum.AveragingTypeEnum.Point)
            {
                Averaging = AppConfiguration.Averaging.AveragingFactor;
            }
            else
            {
                Averaging = 1;
            }

            // IFBWDSP is derived from the IFBWEnum just assigned, so it follows the new setting.
            IFBWDSP = ActionHelper.GetDSPIFBW(IFBWEnum);

            SweepDelay = AppConfiguration.SweepTime.SweepDelay;
            SweepTime = AppConfiguration.SweepTime.SweepTimeValue;
            SweepDelayType = ActionHelper.GetDSPSweepDelayType(AppConfiguration.SweepTime.SweepDelayType);
            SweepTimeMode = (uint)AppConfiguration.SweepTime.SweepTimeMode;
        }

        /// <summary>
        /// Stops the channel's DSP sweep, notifies OnSettingChanges subscribers and then runs the
        /// base SettingChanges, in that order. A null DSP channel only logs the
        /// NullReferenceException, and the rest still runs.
        /// </summary>
        public override void SettingChanges()
        {
            IDspChannelCollection dspChannelCollection = SysCtrl.HamClass.DspChannelCollection;
            IDspChannel dspChannel = dspChannelCollection.GetChannel((int)ChannelNumber);

            try
            {
                dspChannel.StopSweep();
            }
            catch (NullReferenceException e)
            {
                MtELWrapper.WriteErrorToEventLog("Ham Stop Sweep fail due to null DSP channel", e);
            }

            // Subscribers are invoked on the calling thread before the base handling starts.
            if (ah != null)
                ah(this, new EventArgs());

            base.SettingChanges();
        }

        /// <summary>
        /// Fills freqIndex from 0 to numPoints − 1 and writes −1 at numPoints, so freqIndex needs
        /// at least numPoints + 1 entries. Without CW each entry is its own index; with CW every
        /// entry is the position FindClosestValue returns for cwFrequency. For example, 3 points
        /// without CW give 0, 1, 2, −1.
        /// </summary>
        public static void CalculateFreqIndexWithCal(int numPoints, List<Double> dataFreq, List<int> freqIndex, bool cwMode, double cwFrequency)
        {
            if (cwMode == false)
            {
                for (int j = 0; j < numPoints; j++)
                {
                    freqIndex[j] = j; // Index is just power sweep index.
                }
            }
            else
            {
                int closestFreqPos = ActionHelper.FindClosestValue(cwFrequency, true, false, dataFreq, freqIndex);

                for (int j = 0; j < numPoints; j++)
                {
                    freqIndex[j] = closestFreqPos;
                }
            }

            freqIndex[numPoints] = -1;
        }
        /// <summary>
        /// Chooses the generator by the sweep type the calibration was made with, not the active
        /// sweep type. CwTimeSweep uses the linear generator, and both segmented kinds share one.
        /// Any other type returns false and leaves isSameList as passed.
        /// </summary>
        protected bool GenerateFreqListWithCal(RFCalibrator cal, ref bool isSameList)
        {
            bool isGenListOk = false;
            switch (cal.ExistingCal.CalSweepType)
            {
                case MTEnum.SweepTypeEnum.SegmentedSweep:
                    {
                        isGenListOk = GenerateSegSwpFreqListWithCal(cal, ref isSameList);
                        break;
                    }
                case MTEnum.SweepTypeEnum.SegmentedByIndexSweep:
                    {
                        isGenListOk = GenerateSegSwpFreqListWithCal(cal, ref isSameList);
                        break;
                    }
                case MTEnum.SweepTypeEnum.Linear:
                case MTEnum.SweepTypeEnum.CwTimeSweep:
                    {
                        isGenListOk = GenerateLinearFreqListWithCal(cal, ref isSameList);
                        break;
                    }
                case MTEnum.SweepTypeEnum.Log:
                    {
                        isGenListOk = GenerateLogFreqListWithCal(cal, ref isSameList);
                        break;
                    }
                case MTEnum.SweepTypeEnum.LinearPower:
                    {
                        isGenListOk = GenerateLinearPowerFreqListWithCal(cal, ref isSameList);
                        break;
                    }
            }

            return isGenListOk;
        }

        /// <summary>
        /// Lets the power sweep build its own frequency and index lists, resizes the channel lists
        /// to match, compares, copies them in and sets both counts to the index count minus one.
        /// For example, 11 index entries give 10 points.
        /// </summary>
        private bool GenerateLinearPowerFreqListWithCal(RFCalibrator cal, ref bool isListDifferent)
        {
            bool isGenListOk = true;
            LinearPowerSweep linearSweep = (LinearPowerSweep)ChannelComponents.LinearPowerSweep;

            linearSweep.GeneratePowerFreqList();

            List<Double> oldfreqList = ChannelComponents.FrequencyList;
            List<int> oldfreqIndex = ChannelComponents.FrequencyIndexes;

            //Adjust the size to accomodate freqIndex change
            ComputeNewFreqListSize(linearSweep.FreqList.Count);
            ComputeNewFreqIndexListSize(linearSweep.FreqIndexList.Count, true);

            // The comparison runs before the copy, so it sees the channel's old list.
            isListDifferent = HelperFunctions.IsListItemDifferent(oldfreqList, linearSweep.FreqList, linearSweep.FreqList.Count);

            ActionHelper.CopyList<int>(oldfreqIndex, linearSweep.FreqIndexList);
            ActionHelper.CopyList<Double>(oldfreqList, linearSweep.FreqList);

            // Count − 1 leaves the last index entry out of the point count, the slot the builders
            // in this class fill with −1.
            DisplayDatapoints = Datapoints = oldfreqIndex.Count - 1;
            
            UpdateMarkerAndLimits();            

            return isGenListOk;
        }

        /// <summary>
        /// Segmented counterpart of the power version. The segment sweep builds its lists, and they
        /// are compared and copied into the channel lists. Both counts become the index count minus
        /// one, and markers and limits are updated only when no trace is in the time domain.
        /// </summary>
        private bool GenerateSegSwpFreqListWithCal(RFCalibrator cal, ref bool isListDifferent)
        {
            bool isGenListOk = true;

            LinearSegSweep segSweep = (LinearSegSweep)ChannelComponents.LinearSegmentedSweep;

            segSweep.GenerateSegFreqList();

            //Get the (DSP/SM) representation of freq list and freq index
            List<double> oldfreqList = ChannelComponents.FrequencyList;
            List<int> oldfreqIndex = ChannelComponents.FrequencyIndexes;
            ComputeNewFreqListSize(segSweep.FreqList.Count);
            ComputeNewFreqIndexListSize(segSweep.FreqIndex.Count, true);

            // The comparison length is the calibration's frequency count, not the segment list's.
            isListDifferent = HelperFunctions.IsListItemDifferent(oldfreqList, segSweep.FreqList, cal.CoefficientsCollection.FrequencyList.Count);

            //Fill the FreqList and FreqIndex for system component
            ActionHelper.CopyList<int>(oldfreqIndex, segSweep.FreqIndex);
            ActionHelper.CopyList<double>(oldfreqList, segSweep.FreqList);

            DisplayDatapoints = Datapoints = oldfreqIndex.Count - 1;

            if (false == AnyTraceInTimeDomain())
            {
                UpdateMarkerAndLimits();
            }

            return isGenListOk;
        }

        /// <summary>
        /// Builds the list on the calibration's own points. Every calibration frequency is copied
        /// in, and the index list picks every stepFactor-th point between the points nearest the
        /// start and stop frequencies, ending exactly on the stop point. With CW on, every index
        /// points at the point nearest the CW frequency. The method then updates the counts, snaps
        /// the CW frequency and reconfigures the sweep.
        /// </summary>
        private bool GenerateLogFreqListWithCal(RFCalibrator cal, ref bool isListDifferent)
        {
            bool isGenListOk = false;

            double startF;
            double stopF;

            double prevcalPoints;
            double curcalPoints;

            int prevIndex;
            double curIndex;
            int stepFactor = 1;
            double curposition;
            int curFreqIndex;


            List<double> calFrequencyList = cal.CoefficientsCollection.FrequencyList;

            int actualStartPosition=0;
            int actualStopPosition=0;

            actualStartPosition = actualStopPosition = 0;
            stepFactor = 1;
            // prevIndex is the calibration's point count, and the channel list is sized to it plus
            // one slot for the end marker.
            prevIndex = cal.ExistingCal.CalPoints;

            if (IsCwOn == false)
            {
                actualStartPosition = ActionHelper.FindClosestPositionalValue(StartFrequency, calFrequencyList, 0);
                actualStopPosition = ActionHelper.FindClosestPositionalValue(StopFrequency, calFrequencyList, 0);

                // When start and stop snap to the same calibration point, the start is moved back
                // one so the span keeps at least two points. If that point is index 0, the stop is
                // moved forward one instead.
                if (actualStartPosition == actualStopPosition)
                {
                    if (actualStartPosition > 0)
                        actualStartPosition--;
                    else if (actualStopPosition + 1 < calFrequencyList.Count)
                        actualStopPosition++;
                }

                ((CommonRFCalParamAccess)cal.ExistingCal).TempCalPoints = actualStopPosition - actualStartPosition + 1;

                // TempCalPoints, set just above, counts the calibration points in the span
                // inclusively. For example, positions 10 to 30 give 21.
                startF = calFrequencyList[actualStartPosition];
                stopF = calFrequencyList[actualStopPosition];

                // stepFactor is the calibration intervals in the span divided by the requested
                // intervals, rounded and at least 1. For example, 20 intervals for an 11-point
                // sweep (10 intervals) give 2, so every second calibration point is used.
                prevcalPoints = cal.ExistingCal.TempCalPoints - 1; //  Current cal_points value
                curcalPoints = ((FrequencySweep)FreqSweep).LastFrequencyNumPoints - 1;

                // Done just to avoid a repeated frequency list... since the sweep is for S21 and S12
                if (curcalPoints <= 1) curcalPoints = 2;

                // Math.Round rounds halves to even, so a ratio of 2.5 gives 2. The line above
                // keeps the divisor at 2 or more.
                curIndex = Math.Round(prevcalPoints / curcalPoints, 0);
                stepFactor = Convert.ToInt16(curIndex);
                if (stepFactor < 1) stepFactor = 1;

                // The frequency step between selected points is the calibration spacing times
                // stepFactor. For example, a 1 to 3 GHz calibration with 201 points is 10 MHz
                // apart, and a stepFactor of 2 gives 20 MHz.
                curposition = (cal.ExistingCal.StopFrequency - cal.ExistingCal.StartFrequency) / (cal.ExistingCal.CalPoints - 1) * stepFactor;
            }
            else
            {
                // In CW, start and stop stay at the current values and both positions stay 0, so
                // the stepping loop is not used.
                curposition = 0;
                startF = StartFrequency;
                stopF = StopFrequency;
            }

            curFreqIndex = actualStartPosition;

            int prevPoints = Datapoints;

            // The index list is sized for whichever is larger, the current Datapoints or the
            // calibration point count, plus the end marker.
            ComputeNewFreqListSize(prevIndex + 1);
            
            if (Datapoints > prevIndex) ComputeNewFreqIndexListSize(Datapoints + 1, true);
            else ComputeNewFreqIndexListSize(prevIndex + 1, true);

            List<double> freqList = ChannelComponents.FrequencyList;
            List<int> freqIndex = ChannelComponents.FrequencyIndexes;

            int foundPosition=0;
            bool isCwChanged = false;

            // Compared before the copy below, against the whole calibration frequency list.
            isListDifferent = HelperFunctions.IsListItemDifferent(freqList, cal.CoefficientsCollection.FrequencyList,cal.CoefficientsCollection.FrequencyList.Count);

            // Filling both lists and updating the counts all happen under the lock on
            // ChannelComponents, so they change together.
            lock (ChannelComponents)
            {

            for (int i = 0; i < cal.ExistingCal.CalPoints; i++)
            {
                freqList[i] = cal.CoefficientsCollection.FrequencyList[i];
            }

            // −1 after the last calibration frequency marks the end of the list.
            freqList[cal.ExistingCal.CalPoints] = -1;

            int definedDatapoint = 0;

            if (IsCwOn == false)
            {
                definedDatapoint = 0;

                // For example, start 10, stop 30 and step 2 select 10, 12 and so on up to 30,
                // eleven entries. With stop 29 the loop ends at 28, and the line after the loop
                // turns that last entry into 29.
                while (curFreqIndex <= actualStopPosition)
                {
                    freqIndex[definedDatapoint] = curFreqIndex;
                    curFreqIndex = curFreqIndex + stepFactor;
                    definedDatapoint++;
                }

                // At least two points are kept. With only one selected point, slot 1 is set to the
                // stop position.
                if (definedDatapoint < 2)
                {
                    definedDatapoint = 2;
                }

                freqIndex[definedDatapoint - 1] = actualStopPosition;
                foundPosition = ActionHelper.FindClosestValue(CwSweep.CwFrequency, true, false, freqList, freqIndex);

            }
            else
            {
                // In CW, all Datapoints entries receive the same position. The write after the
                // loop uses index definedDatapoint − 1, so Datapoints must be at least 1.
                foundPosition = ActionHelper.FindClosestValue(CwSweep.CwFrequency, true, false, freqList, freqIndex);

                definedDatapoint = 0;

                for (; definedDatapoint < Datapoints; definedDatapoint++)
                {
                    freqIndex[definedDatapoint] = foundPosition;
                }
                freqIndex[definedDatapoint - 1] = foundPosition;
            }

            // Both counts become the number of index entries filled.
            Datapoints = DisplayDatapoints = definedDatapoint;
            
            freqIndex[definedDatapoint] = -1;

            // The index list is resized again, to the final count plus the end marker.
            ComputeNewFreqIndexListSize(Datapoints + 1, false);
            
            if (false == AnyTraceInTimeDomain())
            {
                  UpdateMarkerAndLimits();
            } 
            }

            isGenListOk = true;

            try
            {
                // The CW frequency is snapped to the calibration frequency at foundPosition.
                // Exceptions are swallowed, and ConfigureNewValues sits inside the try, so it is
                // skipped if this lookup throws.
                double sweepCwFreq = freqList[foundPosition];

                if (sweepCwFreq != CwSweep.CwFrequency)
                {
                    CwSweep.CwFrequency = sweepCwFreq;
                    isCwChanged = true;
                }

                ((FrequencySweep)FreqSweep).ConfigureNewValues(startF, stopF, (double)curposition, Datapoints);
            }
            catch (Exception)
            {
            }
            finally
            {
                // After a snap, the CW validator's action flag is switched off.
                if (isCwChanged == true)
                {
                    ActionFlag.SetOff(((FrequencySweep)CwSweep).CwFrequencyValidator.ValidationSpec.ActionNeeded);
                }
            }

            return isGenListOk;
        }

        /// <summary>
        /// Linear counterpart of GenerateLogFreqListWithCal, with the same stepping over
        /// calibration points. It returns false at once when the calibration has no frequency list.
        /// In CW the match is limited to the sweep span, Datapoints follows DisplayDatapoints only
        /// outside a CW time sweep, and ConfigureNewValues runs in finally.
        /// </summary>
        private bool GenerateLinearFreqListWithCal(RFCalibrator cal, ref bool isListDifferent)
        {
            bool isGenListOk = false;


            double startF;
            double stopF;

            double prevcalPoints;
            double curcalPoints;

            int prevIndex;
            double curIndex;
            int stepFactor = 1;
            double curposition;
            int curFreqIndex;


            List<double> calFrequencyList = cal.CoefficientsCollection.FrequencyList;
            int actualStartPosition=0, actualStopPosition=0;

            actualStartPosition = actualStopPosition = 0;
            stepFactor = 1;
            prevIndex = cal.ExistingCal.CalPoints;

            if (null == calFrequencyList)
            {
                return isGenListOk;
            }

            if (IsCwOn == false)
            {
                actualStartPosition = ActionHelper.FindClosestPositionalValue(StartFrequency, calFrequencyList, 0);
                actualStopPosition = ActionHelper.FindClosestPositionalValue(StopFrequency, calFrequencyList, 0);

                if (actualStartPosition == actualStopPosition && actualStartPosition < 0)
                {
                    actualStartPosition--;
                }

                ((CommonRFCalParamAccess)cal.ExistingCal).TempCalPoints = actualStopPosition - actualStartPosition + 1;

                // Start and stop frequencies become the calibration frequencies at the snapped
                // positions, so the sweep reports calibration points rather than the requested
                // values.
                startF = calFrequencyList[actualStartPosition];
                stopF = calFrequencyList[actualStopPosition];

                prevcalPoints = cal.ExistingCal.TempCalPoints - 1;
                curcalPoints = ((FrequencySweep)FreqSweep).LastFrequencyNumPoints - 1;

                // Done just to avoid a repeated frequency list... since the sweep is for S21 and S12
                if (curcalPoints <= 1) curcalPoints = 2;

                // Same rounding as the log version. For example, 20 span intervals against a
                // remembered 11-point sweep give a step of 2.
                curIndex = Math.Round(prevcalPoints / curcalPoints, 0);
                stepFactor = Convert.ToInt16(curIndex);
                if (stepFactor < 1) stepFactor = 1;

                curposition = (cal.ExistingCal.StopFrequency - cal.ExistingCal.StartFrequency) / (cal.ExistingCal.CalPoints - 1) * stepFactor;
            }
            else
            {
                curposition = 0;
                startF = StartFrequency;
                stopF = StopFrequency;
            }

            curFreqIndex = actualStartPosition;

            int prevPoints = DisplayDatapoints;

            ComputeNewFreqListSize(prevIndex + 1);

            // The index list is sized here from DisplayDatapoints, where the log version uses
            // Datapoints.
            if (DisplayDatapoints > prevIndex) ComputeNewFreqIndexListSize(DisplayDatapoints + 1, true);	
            else ComputeNewFreqIndexListSize(prevIndex + 1, true);

            List<double> freqList = ChannelComponents.FrequencyList;
            List<int> freqIndex = ChannelComponents.FrequencyIndexes;

            int foundPosition = 0;
            bool isCwChanged = false;

            isListDifferent = HelperFunctions.IsListItemDifferent(freqList, cal.CoefficientsCollection.FrequencyList, cal.CoefficientsCollection.FrequencyList.Count);
            // Filling the lists and updating the counts happen under the ChannelComponents lock.
            lock (ChannelComponents)
            {

                for (int i = 0; i < cal.ExistingCal.CalPoints; i++)
                {
                    freqList[i] = cal.CoefficientsCollection.FrequencyList[i];
                }

                freqList[cal.ExistingCal.CalPoints] = -1;

                int definedDatapoint = 0;

                if (IsCwOn == false)
                {
                    definedDatapoint = 0;

                    // Stepping and the forced stop entry work as in the log version. For example,
                    // start 0, stop 9 and step 4 give 0, 4, 8, then the last entry becomes 9.
                    while (curFreqIndex <= actualStopPosition)
                    {
                        freqIndex[definedDatapoint] = curFreqIndex;
                        curFreqIndex = curFreqIndex + stepFactor;
                        definedDatapoint++;
                    }

                    if (definedDatapoint < 2)
                    {
                        definedDatapoint = 2;
                    }

                    freqIndex[definedDatapoint - 1] = actualStopPosition;
                    // The CW frequency is matched among positions from the start position up to
                    // the stop position plus one, so it snaps inside the swept span.
                    foundPosition = ActionHelper.FindClosestPositionalValue(CwSweep.CwFrequency,
                                                                            freqList,
                                                                            actualStartPosition,
                                                                            actualStopPosition + 1);

                }
                else
                {
                    // In CW, the stop frequency is located in the new list. The CW search runs
                    // from actualStartPosition, which is 0 here, up to that position plus one.
                    int actualStartPositionFreq = ActionHelper.FindClosestPositionalValue(startF, freqList, prevIndex);
                    int actualStopPositionFreq = ActionHelper.FindClosestPositionalValue(stopF, freqList, prevIndex);
                    foundPosition = ActionHelper.FindClosestPositionalValue(CwSweep.CwFrequency,
                                                                            freqList,
                                                                            actualStartPosition,
                                                                            actualStopPositionFreq + 1);

                    definedDatapoint = 0;

                    // Every display point receives the same position, so the sweep stays on one
                    // frequency.
                    for (; definedDatapoint < DisplayDatapoints; definedDatapoint++)
                    {
                        freqIndex[definedDatapoint] = foundPosition;
                    }
                    freqIndex[definedDatapoint - 1] = foundPosition;
                }

                DisplayDatapoints = definedDatapoint;
                // In a CW time sweep, Datapoints keeps the power sweep count set in
                // AssignLocalVariables, and only the display count follows the index list.
                if (ChannelComponents.ApplicationConfiguration.ActiveSweepType != MTEnum.SweepTypeEnum.CwTimeSweep)
                {
                    Datapoints = DisplayDatapoints;
                }
                
                freqIndex[definedDatapoint] = -1;

                ComputeNewFreqIndexListSize(DisplayDatapoints + 1, false);
                if (false == AnyTraceInTimeDomain())
                {
                    UpdateMarkerAndLimits();
                }
            
            }

            isGenListOk = true;

            try
            {
                // Exceptions from this lookup are swallowed, but ConfigureNewValues in finally
                // still runs, unlike in the log version.
                double sweepCwFreq = freqList[foundPosition];

                if (sweepCwFreq != CwSweep.CwFrequency)
                {
                    isCwChanged = true;
                    CwSweep.CwFrequency = sweepCwFreq;
                }

                
            }
            catch (Exception)
            {
            }
            finally
            {
                ((FrequencySweep)FreqSweep).ConfigureNewValues(startF, stopF, (double)curposition, DisplayDatapoints);

                // ConfigureNewValues was given the display count. After a CW snap, the validator's
                // action flag is switched off.
                if (isCwChanged == true)
                {
                    ActionFlag.SetOff(((FrequencySweep)CwSweep).CwFrequencyValidator.ValidationSpec.ActionNeeded);
                }
            }

            return isGenListOk;
        }

        /// <summary>
        /// Refreshes every channel marker, then every limit, in that order.
        /// </summary>
        private void UpdateMarkerAndLimits()
        {
            ((ChanMarker)ChannelComponents.ChanMarkerControl).UpdateAllMarker();
            ChannelComponents.ChannelLimitController.UpdateAllLimits();			
        }

        /// <summary>
        /// The translation table and measurement config last sent to the DSP; the PC schedulers
        /// send each sub-sweep's entry from them.
        /// </summary>
        public DspConst.MEAS_TRANSLATION_TABLE LastSendTranslationTable { get; private set; }
        /// <summary>
        /// Set by handleSendMeasConfigAction and by the Krakatoa branch of
        /// handleSendMeasTranslationTableConfigAction, in both cases as part of the send.
        /// </summary>
        public DspConst.MEAS_CONFIG LastSendMeasConfig { get; private set; }
        /// <summary>
        /// Sends a given measurement translation table to the channel as it is (TMS puts back the
        /// table that was last sent after its own measurements).
        /// </summary>
        public void SendMeasurementTranslationTable(DspConst.MEAS_TRANSLATION_TABLE table)
        {
            try
            {
                // Unlike the action handlers, this changes neither LastSendTranslationTable, any
                // flag nor SendStart. Failures are only logged.
                DspChannel.Config.ChannelMeasureTranslation(table);
                MtELWrapper.WriteInfoToEventLog("Send MeasTranslationConfig");
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in sending measurementTranslation table.", ex);
            }
        }

        /// <summary>
        /// The board's sweep controller (the data filter the action class drives) is readied for the
        /// frequency list the DSP configuration has just written (ONEPort's standard sweeps).
        /// </summary>
        public void handleSendSwpControllerFreqListAction()
        {
            try
            {
                // No action flag is cleared and no SendStart is set here. A missing data filter
                // skips the call, but the send is still logged.
                IMobius dataFilter = SysCtrl.HamClass.HamFactory.GetDifClass().GetDataFilter();
                if (dataFilter != null)
                {
                    dataFilter.PrepareForFreqListSend();
                }
                MtELWrapper.WriteInfoToEventLog("Send sweep controller Freqlist");
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in sending the sweep controller freq list.", ex);
            }
        }

        /// <summary>
        /// The channel's frequency index list goes to the board's sweep controller (the data filter's
        /// index list), after the DSP configuration has taken it.
        /// </summary>
        public void handleSendSwpControllerFreqIndexAction()
        {
            try
            {
                // The index list is read from GetFrequencyIndex at call time. A missing filter
                // skips the call, but the send is still logged.
                IMobius dataFilter = SysCtrl.HamClass.HamFactory.GetDifClass().GetDataFilter();
                if (dataFilter != null)
                {
                    dataFilter.InputFreqIndexList(this.GetFrequencyIndex());
                }
                MtELWrapper.WriteInfoToEventLog("Send sweep controller FreqIndex");
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in sending the sweep controller freq index.", ex);
            }
        }

        /// <summary>
        /// With buildOnly false, the usual send. With buildOnly true (TMS), only builds the table
        /// and keeps it as LastSendTranslationTable: TMS trims it to the sweeps still needed and
        /// sends it itself (SendCurrentMeasurementTable).
        /// </summary>
        public void handleSendMeasTranslationTableConfigAction(ref bool SendStart, bool buildOnly)
        {
            // With buildOnly false, all the work is left to the sending overload, including its
            // flags and SendStart.
            if (!buildOnly)
            {
                handleSendMeasTranslationTableConfigAction(ref SendStart);
                return;
            }
            try
            {
                // If the build fails, the previous LastSendTranslationTable stays. In this branch
                // SendStart and the flag are left unchanged whatever the outcome.
                this.LastSendTranslationTable = GetMeasTranslationTableConfig();
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in building the measurementTranslation table.", ex);
            }
        }
    }
}
