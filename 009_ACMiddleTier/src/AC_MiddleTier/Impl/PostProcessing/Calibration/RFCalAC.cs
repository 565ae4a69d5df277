/*
 * Runs an automatic calibration module through its steps on one channel. Along the way it saves,
 * changes and restores port source power. NextCalStepSub moves the step counter through doCalSteps
 * and runs each step through doCalStep. On the final step it closes the module connections, puts
 * back the IF bandwidth and source power, loads characterization data, and runs post-cal handling
 * and assurance. Adapter removal is two calibrations: the first's coefficients go into calibA, the
 * second's into calibB, and both go with calibC to BaseCal.AdapterRemoval_AC. SaveSourcePwr must
 * run before SetSourcePwr or RecoverSourcePwr, which act only on what it recorded.
 * SetupAdapterRemoval must run before the first adapter-removal calibration finishes, because it
 * allocates the buffers.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;
using System.Threading;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.Sweep;
using static AC_MiddleTierPublic.MTEnum;


namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    [Serializable]
    internal partial class RFCalAC : RFCalBase, IACCal, IRFCalBase, ISmartCal, ISerializable
    {
        /// <summary>
        /// Writes a power from CalculateSourcePower(effectivePwr, port) only into the entries that
        /// SaveSourcePwr recorded. Ports that were never saved keep their power, so
        /// RecoverSourcePwr can later undo exactly what was changed. CW and linear sweeps check
        /// isSourcePwrSaved per port. Segmented sweeps walk the paired savedSegNums and
        /// savedSegPortNums lists.
        /// </summary>
        private void SetSourcePwr(float effectivePwr)
        {
            // The port power collection is fetched for every sweep type, but only the CW_TIME and
            // LIN_FREQ branch uses it.
            IPortPowerCollection portPwrColl = ChannelComponents.LinearFrequencySweep.PortPowerCollection;
            switch (ChannelComponents.ApplicationConfiguration.ActiveSweepType)
            {
                case SweepTypeEnum.CW_TIME:
                case SweepTypeEnum.LIN_FREQ:
                    foreach (IPortPower pwr in portPwrColl)
                    {
                        if (isSourcePwrSaved[(int)pwr.PortNum])
                        {
                            pwr.SourcePower = CalculateSourcePower(effectivePwr, pwr.PortNum);
                        }
                        // With coupled port powers, writing the first item counts for all ports,
                        // so the loop stops after one entry. saveIsCoupled is whatever the last
                        // SaveSourcePwr or SetPortPowerLevelsForCalibration call read from the
                        // collection.
                        if (saveIsCoupled)
                        {
                            break;
                        }
                    }
                    break;
                case SweepTypeEnum.SEG_FREQ:
                    IFreqBasedSegmentedSweep segFreqSweep = ChannelComponents.LinearSegmentedSweep.FreqBased;
                    // Entry i pairs segment savedSegNums[i] with port savedSegPortNums[i].
                    // SaveSourcePwr appends to both lists together, so they stay the same length
                    // and in the same order.
                    for (int i = 0; i < savedSegNums.Count; ++i)
                    {
                        ISegPortPower powerItem = segFreqSweep.Segments[savedSegNums[i]].PowerCollections[(PortNumberEnum)savedSegPortNums[i]];
                        powerItem.SrcPower = CalculateSourcePower(effectivePwr, (PortNumberEnum)savedSegPortNums[i]);
                    }
                    break;
                case SweepTypeEnum.SEG_INDEX:
                    // Same walk as the frequency-based case, but it addresses segments through the
                    // index-based segment list.
                    IIndexBasedSegmentedSweep segIndexSweep = ChannelComponents.LinearSegmentedSweep.IndexBased;
                    for (int i = 0; i < savedSegNums.Count; ++i)
                    {
                        ISegPortPower powerItem = segIndexSweep.Segments[savedSegNums[i]].PowerCollections[(PortNumberEnum)savedSegPortNums[i]];
                        powerItem.SrcPower = CalculateSourcePower(effectivePwr, (PortNumberEnum)savedSegPortNums[i]);
                    }
                    break;
            }
        }

        /// <summary>
        /// Picks a frequency threshold and a minimum power from the analyzer model, then applies
        /// one of two policies. Under the AUTOBOT method, saved ports are forced to minPower at any
        /// start frequency. Otherwise powers are only lowered, and only when the sweep starts below
        /// the threshold. Example: PNA_NANA with a non-AUTOBOT box gives a threshold of 5e8 Hz and
        /// a minimum of -10 dBm. A sweep starting at 3e8 Hz with a port at 0 dBm meets 5e8 &gt; 3e8
        /// and 0 &gt; -10, so SetSourcePwr(-10) runs.
        /// </summary>
        private void SetPortPowerLevelsForCalibration()
        {
            const double ncanaManTheshold = 1e8; //100MHz
            // Only the NANA model's threshold depends on the box type. The NCANA threshold is a
            // constant.
            double nanaManTheshold = ACBoxType == ACType.AUTOBOT_CAL ? 1e7 : 5e8; //10MHz or 500MHz
            const float ncanaManMinPower = 0.0f; //0.0dBm
            const float nanaManMinPower = -10.0f; //-10.0dBm
            
            // These defaults stay for any other model. With freqThreshold at 0, the low-frequency
            // branch needs a start frequency below zero, while the AUTOBOT branch still sets 0
            // dBm.
            double freqThreshold = 0;
            float minPower = 0.0f;

            //Check Model
            if (SysCtrl.ValleNor == ValleNor.PNA_NCANA)
            {
                freqThreshold = ncanaManTheshold;
                minPower = ncanaManMinPower;
            }
            else if(SysCtrl.ValleNor == ValleNor.PNA_NANA)
            {
                freqThreshold = nanaManTheshold;
                minPower = nanaManMinPower;
            }

            // Under the AUTOBOT method the start frequency is never checked.
            if (CalMethod == CalMethod.AUTOBOT_CALMETHOD)
            {

                if (CommonRFStructures.IsInSegSweep())
                {
                    // Segmented sweeps skip the per-port comparison and write every saved segment
                    // entry directly.
                    SetSourcePwr(minPower);
                }
                else
                {
                    IPortPowerCollection portPwrColl = ChannelComponents.LinearFrequencySweep.PortPowerCollection;
                    saveIsCoupled = portPwrColl.CouplePwrItems;
                    foreach (IPortPower pwr in portPwrColl)
                    {
                        // The test is inequality, so powers above or below minPower both trigger a
                        // write. SetSourcePwr updates every saved port each time, so one
                        // mismatching port is enough to set them all.
                        if( pwr.EffectivePower != minPower )
                        {
                            SetSourcePwr(minPower);
                        }
                        if (saveIsCoupled)
                        {
                            break;
                        }
                    }
                }
                              
            }
            //Check if start frequency is below threshold
            else if (freqThreshold > ChannelComponents.LinearFrequencySweep.Frequency.StartFreq)
            {
                // Reached only for non-AUTOBOT methods when the start frequency is below the
                // threshold. Here only a power above minPower is lowered; lower powers are kept.
                switch (ChannelComponents.ApplicationConfiguration.ActiveSweepType)
                {
                    case SweepTypeEnum.CW_TIME:
                    case SweepTypeEnum.LIN_FREQ:
                        IPortPowerCollection portPwrColl = ChannelComponents.LinearFrequencySweep.PortPowerCollection;
                        saveIsCoupled = portPwrColl.CouplePwrItems;

                        foreach (IPortPower pwr in portPwrColl)
                        {
                            if (pwr.EffectivePower > minPower)
                            {
                                SetSourcePwr(minPower);
                            }
                            if (saveIsCoupled)
                            {
                                break;
                            }
                        }
                        break;
                    // Segmented sweeps are left unchanged on the low-frequency path.
                    case SweepTypeEnum.SEG_FREQ:
                    case SweepTypeEnum.SEG_INDEX:
                        break;
                }
            }


            // Blocks the calling thread for one second on every path, including when no power was
            // changed.
            System.Threading.Thread.Sleep(1000);
        }       
               
        /// <summary>
        /// Sets every saved entry to a power derived from 10 dBm, using the same selection rule as
        /// SetSourcePwr, then blocks the calling thread for one second.
        /// </summary>
        private void SetPowerAutobotInternalThru()
        {
            const float autobotInternalThruMinPower = 10.0f; //10.0dBm          
           
            SetSourcePwr(autobotInternalThruMinPower);   

            System.Threading.Thread.Sleep(1000);
        }

        /// <summary>
        /// Records current source powers so RecoverSourcePwr can put them back. For CW and linear
        /// sweeps, an AUTOBOT box saves every port it visits. Other boxes save only ports whose
        /// effective power is above defaultEffectivePwr, and coupled power stops after the first
        /// port. For segmented sweeps, every segment and every port index from 0 to maxPorts-1 is
        /// scanned, and each source power above defaultEffectivePwr is appended as (segment, port,
        /// power). Example: if only port index 1 of segment 2 is above the default, the lists
        /// become [2], [1] and [that power].
        /// </summary>
        private void SaveSourcePwr()
        {
            switch (ChannelComponents.ApplicationConfiguration.ActiveSweepType)
            {
                case SweepTypeEnum.CW_TIME:
                case SweepTypeEnum.LIN_FREQ:
                    IPortPowerCollection portPwrColl = ChannelComponents.LinearFrequencySweep.PortPowerCollection;
                    saveIsCoupled = portPwrColl.CouplePwrItems;

                    foreach (IPortPower pwr in portPwrColl)
                    {
                        if (ACBoxType == ACType.AUTOBOT_CAL || 
                            pwr.EffectivePower > defaultEffectivePwr)
                        {
                            // The saved array and its flag array are indexed by the integer value
                            // of the port enum.
                            savedSourcePwr[(int)pwr.PortNum] = pwr.SourcePower;
                            isSourcePwrSaved[(int)pwr.PortNum] = true;
                        }
                        if (saveIsCoupled)
                        {
                            break;
                        }
                    }
                    break;
                case SweepTypeEnum.SEG_FREQ:
                    // New lists on each call, so entries from an earlier save are dropped.
                    // isSegSrcPwrSaved is only ever set to true here, never cleared.
                    savedSegNums = new List<int>();
                    savedSegPortNums = new List<int>();
                    savedSegSrcPwrs = new List<float>();

                    IFreqBasedSegmentedSweep segFreqSweep = ChannelComponents.LinearSegmentedSweep.FreqBased;

                    for (int i = 0; i < segFreqSweep.Segments.Count; ++i)
                    {
                        for (int j = 0; j < maxPorts; ++j)
                        {
                            float sourcePwr = segFreqSweep.Segments[i].PowerCollections[(PortNumberEnum)j].SrcPower;

                            if (sourcePwr > defaultEffectivePwr)
                            {
                                // Set once any entry qualifies. If none does, the flag keeps its
                                // earlier value and the lists stay empty.
                                isSegSrcPwrSaved = true;
                                savedSegNums.Add(i);
                                savedSegPortNums.Add(j);
                                savedSegSrcPwrs.Add(sourcePwr);
                            }
                        }
                    }

                    break;
                case SweepTypeEnum.SEG_INDEX:
                    savedSegNums = new List<int>();
                    savedSegPortNums = new List<int>();
                    savedSegSrcPwrs = new List<float>();

                    IIndexBasedSegmentedSweep segIndexSweep = ChannelComponents.LinearSegmentedSweep.IndexBased;

                    for (int i = 0; i < segIndexSweep.Segments.Count; ++i)
                    {
                        for (int j = 0; j < maxPorts; ++j)
                        {
                            float sourcePwr = segIndexSweep.Segments[i].PowerCollections[(PortNumberEnum)j].SrcPower;

                            if (sourcePwr > defaultEffectivePwr)
                            {
                                isSegSrcPwrSaved = true;
                                savedSegNums.Add(i);
                                savedSegPortNums.Add(j);
                                savedSegSrcPwrs.Add(sourcePwr);
                            }
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// Writes the recorded powers back and clears the saved flags. A second call for a CW or
        /// linear sweep therefore restores nothing more. Segmented sweeps are restored only while
        /// isSegSrcPwrSaved is true, using the three paired lists built by SaveSourcePwr.
        /// </summary>
        private void RecoverSourcePwr()
        {
            IPortPowerCollection portPwrColl = ChannelComponents.LinearFrequencySweep.PortPowerCollection;
            switch (ChannelComponents.ApplicationConfiguration.ActiveSweepType)
            {
                case SweepTypeEnum.CW_TIME:
                case SweepTypeEnum.LIN_FREQ:
                    foreach (IPortPower pwr in portPwrColl)
                    {
                        // Each port's flag is cleared as that port is restored, so ports never
                        // saved are not touched.
                        if (isSourcePwrSaved[(int)pwr.PortNum])
                        {
                            pwr.SourcePower = savedSourcePwr[(int)pwr.PortNum];
                            isSourcePwrSaved[(int)pwr.PortNum] = false;
                        }
                        if (saveIsCoupled)
                        {
                            break;
                        }
                    }
                    break;
                case SweepTypeEnum.SEG_FREQ:
                    // The flag is reset inside the loop, but the loop bound is the list count, so
                    // every saved entry is still written.
                    if (isSegSrcPwrSaved == true)
                    {
                        IFreqBasedSegmentedSweep segFreqSweep = ChannelComponents.LinearSegmentedSweep.FreqBased;

                        for (int i = 0; i < savedSegNums.Count; ++i)
                        {
                            segFreqSweep.Segments[savedSegNums[i]].PowerCollections[(PortNumberEnum)savedSegPortNums[i]].SrcPower = savedSegSrcPwrs[i];
                            isSegSrcPwrSaved = false;
                        }
                    }
                    break;
                case SweepTypeEnum.SEG_INDEX:
                    if (isSegSrcPwrSaved == true)
                    {
                        IIndexBasedSegmentedSweep segIndexSweep = ChannelComponents.LinearSegmentedSweep.IndexBased;

                        for (int i = 0; i < savedSegNums.Count; ++i)
                        {
                            segIndexSweep.Segments[savedSegNums[i]].PowerCollections[(PortNumberEnum)savedSegPortNums[i]].SrcPower = savedSegSrcPwrs[i];
                            isSegSrcPwrSaved = false;
                        }
                    }
                    break;
            }
        }

        #region these methods are for doing adapter removal

        /// <summary>
        /// Public entry point that only runs NextCalStepSub.
        /// </summary>
        public void doNextCalStep()
        {
            NextCalStepSub();
        }

        /// <summary>
        /// Looks at the step about to run. When currentcalstep is above 0 that is the next index;
        /// when it is 0 the step at index 0 is used as is. Returns false for doNoStep,
        /// doPostOrient, DoneCalSteps and TooMany, and true for every other step. Example:
        /// currentcalstep 3 with doCalSteps[4] set to DoneCalSteps returns false.
        /// </summary>
        bool forceThreadSwitch()
        {
            bool dosleep = true;


            int i = currentcalstep;

            if (i > 0)
            {
                i++;
            }
            switch (doCalSteps[i])
            {
                case ACDoSteps.doNoStep:
                case ACDoSteps.doPostOrient:
                case ACDoSteps.DoneCalSteps:
                case ACDoSteps.TooMany:
                    dosleep = false;
                    break;
                case ACDoSteps.doAfterFirstCal:
                case ACDoSteps.doACModConnectionChange:
                    dosleep = true;
                    break;
                default:
                    dosleep = true;
                    break;

            }
            return dosleep;
        }

        

        /// <summary>
        /// Advances the calibration by one call. It does nothing while currentcalstep is 0 or less.
        /// Otherwise it marks data for storing, may reapply port power, advances either the
        /// sub-step counter or the step index, and updates progress. The new step is then either
        /// the finish (DoneCalSteps) or is run through doCalStep, and any exception from doCalStep
        /// aborts the calibration.
        /// </summary>
        public void NextCalStepSub()
        {
            //save the stuff...
            bool didgood = true;
            if (currentcalstep > 0)
            {


                acstoredata = true;
                doingorientation = false;
                // Only AUTOBOT boxes on models other than PNA_NCANA and PNA_NANA reapply power.
                // Only after a doTxx or doAdditionalThrus step, and this check runs before the
                // index moves, so it tests the step that just finished.
                if(ACBoxType == ACType.AUTOBOT_CAL)
                {
                    if(SysCtrl.ValleNor != ValleNor.PNA_NCANA && SysCtrl.ValleNor != ValleNor.PNA_NANA)
                    {
                    //user will have changed port power
                    if (doCalSteps[currentcalstep] == ACDoSteps.doTxx || doCalSteps[currentcalstep] == ACDoSteps.doAdditionalThrus)
                    {
                        SetPortPowerLevelsForCalibration();
                    }
                    }
                }
                //doing the cal steps...

                //this is for multiple steps ports.  get them done first
                if (InStepCount < InStepTarget)
                {
                    // A step with sub-steps keeps its index until InStepCount reaches
                    // InStepTarget. Example: with a target of 2, two calls raise the count 0→1→2,
                    // and the third call resets it to 0 and moves to the next step.
                    InStepCount++;
                }
                else
                {
                    InStepCount = 0;
                    currentcalstep++;
                }
                // Progress is scaled to at most 90 while steps run; only the finish branch sets
                // 100. Example: step 3 of 10 gives (3/10)*90 = 27.
                PercentComplete = (int)(((float)currentcalstep / (float)numbercalsteps) * 90);

                switch (doCalSteps[currentcalstep])
                {

                    // Finish order: close the module link, restore IF bandwidth and source power,
                    // commit, load characterization, then run post-cal work or adapter removal.
                    case ACDoSteps.DoneCalSteps:
                        

                        //we are done.
                        accalbusy = false;
                        acstoredata = true;                        
                        

                        // AUTOBOT boxes release the base cal init and close their connections;
                        // other boxes close the serial port.
                        if (ACBoxType == ACType.AUTOBOT_CAL)
                        {
                            //let the basecal init finish
                            bContinueBaseCalInit = true;

                            //close ac connections
                            AutobotCloseConnections();

                        }
                        else
                        {
                            //close serial port

                            SerialClose();
                        }
						
                        // Puts back the IF bandwidth kept in saveIFBW on this channel's current
                        // application.
                        CommonRFStructures.SysCtrl.ChannelCollection[ChannelComponents.ChanNum].CurrentApplication.IFBWVal = saveIFBW;

                       

                        // Recover the saved source power
                        RecoverSourcePwr();

                        
                       
                        // The channel is committed only when SysCtrl reports an action is on.
                        if (SysCtrl.AnyActionOn())
                        {
                            ChannelComponents.ForceCommit();
                        }

                        PercentComplete = 100;
                        // For single-port smart cal modes, m_ePortA points at the single cal port
                        // only while LoadupCharacterization runs. It is reset from the active cal
                        // config right after, so later code sees that config's port.
                        if (this.m_eCalMode == CalMode.SINGLE_PORT_CAL_SMARTCAL || this.m_eCalMode == CalMode.SINGLE_PORT_API_SMARTCAL)
                        {
                            this.m_ePortA = this.m_eSinglePortCalPort;
                        }
                        didgood = LoadupCharacterization();

                        // Change the m_ePortA back to the port of the active cal config.
                        if (this.m_eCalMode == CalMode.SINGLE_PORT_CAL_SMARTCAL || this.m_eCalMode == CalMode.SINGLE_PORT_API_SMARTCAL)
                        {
                            this.m_ePortA = (this.TrCalibrator.AutoCalConfigColl[this.m_eActiveCalConfig]).PortA;
                        }

                        // LOADING_VNA is sent whatever the load result. A failed load then also
                        // sends FAILED_LOADING and aborts.
                        ACSendEvent(ACEnum.LOADING_VNA, 0);

                        if (!didgood)
                        {
                            ACSendEvent(ACEnum.FAILED_LOADING, 0);
                            ACCalAbort(true);
                        }
                        else
                        {
                            // During adapter removal, unless the cal type is quick-setting,
                            // finishing the second calibration goes to
                            // AdapterRemovalAfterSecondCal, which does its own pre- and
                            // post-assurance handling. Otherwise cal lists are built for the
                            // single cal port or the transmission ports.
                            if (this.doingAdapterRemoval && this.TrCalibrator.CalType != CalType.QUICK_SETTING_CAL_TYPE)
                            {
                                didgood = this.AdapterRemovalAfterSecondCal();
                            }
                            else
                            {
                                if (this.m_eCalMode == CalMode.SINGLE_PORT_CAL_SMARTCAL || this.m_eCalMode == CalMode.SINGLE_PORT_API_SMARTCAL)
                                {
                                    CommonRFStructures.GenerateCalLists(CalType, HelperFunctions.ConvertPortNumToCalPort(this.m_eSinglePortCalPort));
                                }
                                else
                                {
                                    CommonRFStructures.GenerateCalLists(this.TrCalibrator.CalType, HelperFunctions.ConvertTransmissionPortToCalPort(this.m_eActiveTransmissionPorts));
                                }


                                //handle post cal stuff
                                try
                                {
                                    // Failures in the post-cal handlers are only logged, so
                                    // assurance and the rest of the finish still run.
                                    this.TrCalibrator.HandleAutocalCompleteBeforeAssureance();
                                }
                                catch (System.Exception ex)
                                {
                                    MtELWrapper.WriteErrorToEventLog("Exception caught in HandleAutocalCompleteBeforeAssureance in the RFCalAC module", ex);
                                }
                                if (performassurance)
                                {
                                    didgood = this.performassurancetesting();
                                }
                                // Cal lists are regenerated with no arguments after assurance,
                                // replacing the port-specific lists built above.
                                CommonRFStructures.GenerateCalLists();
                                try
                                {
                                    this.TrCalibrator.HandleAutocalCompleteAfterAssureance();
                                }
                                catch (System.Exception ex)
                                {
                                    MtELWrapper.WriteErrorToEventLog("Exception caught in HandleAutocalCompleteAfterAssureance in the RFCalAC module.", ex);
                                }
                            }

                            // Without auto sense, the module orientation goes back to the value
                            // held in saveACBoxBackwards.
                            if (this.useAutoSense == false)
                            {
                                this.ACBoxBackwards = this.saveACBoxBackwards;
                            }
                            this.calcommitted = false;

                            // Under remote control, the waiting event is signalled and, if a
                            // callback is registered, ck gets this channel's number.
                            if (isGpibControl == true)
                            {
                                ACCalCompleteAutoEvent.Set();
                                if (ck != null)
                                {
                                    ck(this, new OneParamEventArg<ChannelEnum>(this.ActionClass.ChannelNumber));
                                }
                            }


                        }

                        break;
                    default:
                        // An exception from a step clears the commit flag, restores orientation,
                        // logs the message, marks status FAILED, sends THREAD_ABORTED and aborts
                        // the calibration.
                        try
                        {

                            if (currentcalstep > 0)
                            {


                                doCalStep(currentcalstep);
                            }


                        }
                        catch (Exception exc)
                        {
                            calcommitted = false;
                            if (this.useAutoSense == false)
                            {
                                this.ACBoxBackwards = this.saveACBoxBackwards;
                            }
                            MtELWrapper.WriteErrorToEventLog("AutoCal: Error in Cal Step : " + exc.Message);
                            accalstatus = ACEnum.FAILED;
                            ACSendEvent(ACEnum.THREAD_ABORTED, 0);
                            ACCalAbort(true);
                        }
                        break;
                }


            }
        }

        /// <summary>
        /// Prepares a two-calibration adapter removal. It sets a thru response cal type, flags
        /// adapter removal with calibration A first, and allocates the coefficient buffers that
        /// AdapterRemovalAfterFirstCal and AdapterRemovalAfterSecondCal fill.
        /// </summary>
        public void SetupAdapterRemoval()
        {
            TrCalibrator.CalType = CalType.THRU_RESPONSE_CAL_TYPE;
            doingAdapterRemoval = true;
            doingCalA = true;
            SetupCalBuffForAdapterRemoval();

        }
        /// <summary>
        /// Builds three coefficient collections sized from the channel's current point count and
        /// the maximum error terms needed. All three have the same shape, so CopyCalCoefficients
        /// can fill them point by point.
        /// </summary>
        void SetupCalBuffForAdapterRemoval()
        {
            int numpoints = ChannelComponents.PostProcessingParam.ApplicationNumPoints;
            calibA = new RFCalCoefficientCollection(ChannelComponents.ChanNum);
            calibA.CreateCoefficientTable(CommonRFStructures.GetMaxErrorTermsNeeded(), numpoints);
            calibA.CreateFreqList(numpoints);

            calibB = new RFCalCoefficientCollection(ChannelComponents.ChanNum);
            calibB.CreateCoefficientTable(CommonRFStructures.GetMaxErrorTermsNeeded(), numpoints);
            calibB.CreateFreqList(numpoints);

            calibC = new RFCalCoefficientCollection(ChannelComponents.ChanNum);
            calibC.CreateCoefficientTable(CommonRFStructures.GetMaxErrorTermsNeeded(), numpoints);
            calibC.CreateFreqList(numpoints);



        }
        /// <summary>
        /// Finishes the first adapter-removal calibration and starts the second. When loading
        /// succeeds and the calibration is not aborted, it runs the pre-assurance handler and
        /// optional assurance, copies coefficients into calibA, flips the module orientation and
        /// restarts through CalInit. A failed load sends FAILED_LOADING and returns false. An
        /// aborted run with a good load returns true and changes nothing.
        /// </summary>
        public bool AdapterRemovalAfterFirstCal()
        {
            bool didgood = true;
            //load calibration coefficients
            didgood = LoadupCharacterization();

            //do adapter removal

            //is we don't have a calibration, we don't want to do anything.
            //also is we are already aborted, then we dont do anything.

            if (didgood && !abortCal)
            {
                TrCalibrator.HandleAutocalCompleteBeforeAssureance();

                if (performassurance)
                {
                    didgood = performassurancetesting();
                }

                // calibA is filled before the after-assurance handler runs, so it holds the
                // coefficients as they were after assurance.
                CopyCalCoefficients(calibA, TrCalibrator.CoefficientsCollection, ChannelComponents.FrequencyList);
                this.TrCalibrator.HandleAutocalCompleteAfterAssureanceAndFirstAdapterRemoval();

                //set to calibrating B
                doingCalA = false;
                
                // The second calibration runs with the module reversed. Busy is cleared and the
                // method is reset so CalInit starts it fresh, and assurance is turned on for every
                // box except SMART_CAL.
                this.ACBoxBackwards = !this.ACBoxBackwards;
                this.acstoredata = true;
                this.accalbusy = false;
                performassurance = true;
                calmethod = BaseCalMethod = ACTypeToCalMethod(ACBoxType);
                if (ACBoxType == ACType.SMART_CAL)
                    performassurance = false;
                CalInit();
                accalstatus = ACEnum.STARTED;
                // Remote control signals the waiting event and callback; otherwise the STARTED
                // event is sent instead.
                if (isGpibControl == true)
                {
                    ACCalCompleteAutoEvent.Set();
                    if (ck != null)
                    {
                        ck(this, new OneParamEventArg<ChannelEnum>(this.ActionClass.ChannelNumber));
                    }
                }
                else
                    ACSendEvent(ACEnum.STARTED, 0);
                
            }
            else if (!didgood)
            {
                ACSendEvent(ACEnum.FAILED_LOADING, 0);
            }
            return didgood;
        }

        /// <summary>
        /// Works out a done status from the cal mode: single-port smart cal uses the selected port,
        /// and other modes use the first config's transmission pair. It signals remote-control
        /// waiters when needed, then sends that status as an event in every case.
        /// </summary>
        void ConnectAutoCalModuleToSpecifiedPorts()
        {
            //we are done.
            if (this.m_eCalMode == CalMode.SINGLE_PORT_CAL_SMARTCAL || this.m_eCalMode == CalMode.SINGLE_PORT_API_SMARTCAL)
            {
                accalstatus = DetermineOnePortACCalStatus();
            }
            else
            {
                accalstatus = DetermineTwoFourPortACCalStatus();
            }
            if (isGpibControl == true)
            {
                ACCalCompleteAutoEvent.Set();
                if (ck != null)
                {
                    ck(this, new OneParamEventArg<ChannelEnum>(this.ActionClass.ChannelNumber));
                }
            }

            ACSendEvent(accalstatus, 0);
        }

        /// <summary>
        /// Maps the first selected single cal port to DONE_PORT_1 through DONE_PORT_4. A null or
        /// empty selection leaves UNKNOWN, which like any other unmatched port gives FAILED, so the
        /// initial ERROR is never returned.
        /// </summary>
        ACEnum DetermineOnePortACCalStatus()
        {

            //we are done.
            PortNumberEnum ePortNumber = PortNumberEnum.UNKNOWN;
            ACEnum ePortNumberStatus = ACEnum.ERROR;

            if (this.m_lstSelectedSingleCalPorts != null && 0 < this.m_lstSelectedSingleCalPorts.Count)
                ePortNumber = this.m_lstSelectedSingleCalPorts[0];

            switch (ePortNumber)
            {
                case PortNumberEnum.PORT_1:
                    ePortNumberStatus = ACEnum.DONE_PORT_1;
                    break;
                case PortNumberEnum.PORT_2:
                    ePortNumberStatus = ACEnum.DONE_PORT_2;
                    break;
                case PortNumberEnum.PORT_3:
                    ePortNumberStatus = ACEnum.DONE_PORT_3;
                    break;
                case PortNumberEnum.PORT_4:
                    ePortNumberStatus = ACEnum.DONE_PORT_4;
                    break;
                default:
                    ePortNumberStatus = ACEnum.FAILED;
                    break;
            }
            return ePortNumberStatus;
        }

        /// <summary>
        /// Maps the active transmission port pair of CONFIG_1 to a DONE_PORTS status. Unmatched
        /// pairs also give DONE_PORTS_34, so ERROR is never returned.
        /// </summary>
        ACEnum DetermineTwoFourPortACCalStatus()
        {

            //we are done.

            //check what the configuration is in configuration 1 in order to determine message to send to ActionController
            TransmissionPort eActiveTransPort
                        = this.TrCalibrator.AutoCalConfigColl[CalXConfig.CONFIG_1].ActiveTransmissionPort;

            ACEnum ePortCombinationStatus = ACEnum.ERROR;

            switch (eActiveTransPort)
            {

                case TransmissionPort.PORT_12:
                    ePortCombinationStatus = ACEnum.DONE_PORTS_12;
                    break;
                case TransmissionPort.PORT_13:
                    ePortCombinationStatus = ACEnum.DONE_PORTS_13;
                    break;
                case TransmissionPort.PORT_14:
                    ePortCombinationStatus = ACEnum.DONE_PORTS_14;
                    break;
                case TransmissionPort.PORT_23:
                    ePortCombinationStatus = ACEnum.DONE_PORTS_23;
                    break;
                case TransmissionPort.PORT_24:
                    ePortCombinationStatus = ACEnum.DONE_PORTS_24;
                    break;
                case TransmissionPort.PORT_34:
                    ePortCombinationStatus = ACEnum.DONE_PORTS_34;
                    break;
                default:
                    ePortCombinationStatus = ACEnum.DONE_PORTS_34;
                    break;
            }

            return ePortCombinationStatus;
        }

        /// <summary>
        /// Stores the base cal method for the box type, then sends CHECK_CABLE with a prompt. The
        /// prompt names the module type and the first selected single cal port, or asks for the
        /// next port when none is selected.
        /// </summary>
        void ConnectAutoCalModuleToSpecifiedPort()
        {
            //store the basecal method
            calmethod = BaseCalMethod = ACTypeToCalMethod(ACBoxType);
            string autocalString;

            if (ACBoxType == ACType.AUTOBOT_CAL)
                autocalString = "SmartCal";
            else
                autocalString = "AutoCal";

            string sMessage = null;
            if (this.m_lstSelectedSingleCalPorts != null && 0 < this.m_lstSelectedSingleCalPorts.Count)
            {
                sMessage = String.Format("Please connect the {0} to {1} and click OK when done", autocalString, this.m_lstSelectedSingleCalPorts[0].ToString());
            }
            else
            {
                sMessage = String.Format("Please connect the {0} to the next port and click OK when done", autocalString);
            }
            ACSendEvent(ACEnum.CHECK_CABLE, sMessage);

        }

        /// <summary>
        /// Copies the twelve forward and reverse error terms and the frequency list point by point.
        /// The count comes from the source's NumPoints, so fr and the destination are indexed up to
        /// that count and must be at least that long.
        /// </summary>
        public void CopyCalCoefficients(IRFCalCoefficientCollection toirf,
                        IRFCalCoefficientCollection fromirf, List<double> fr)
        {
            
            int numpoints = fromirf.NumPoints;

            for (int i = 0; i < numpoints; i++)
            {


                toirf.FrequencyList[i] = fr[i];
                toirf[ErrorTerms.FORWARD_ISOLATION].DataValue[i] 
                    = fromirf[ErrorTerms.FORWARD_ISOLATION].DataValue[i];
                toirf[ErrorTerms.FORWARD_LOAD_MATCH].DataValue[i] 
                    = fromirf[ErrorTerms.FORWARD_LOAD_MATCH].DataValue[i];
                toirf[ErrorTerms.FORWARD_MATCH].DataValue[i] 
                    = fromirf[ErrorTerms.FORWARD_MATCH].DataValue[i];
                toirf[ErrorTerms.FORWARD_REFLECTION_TRACKING].DataValue[i] 
                    = fromirf[ErrorTerms.FORWARD_REFLECTION_TRACKING].DataValue[i];
                toirf[ErrorTerms.FORWARD_SOURCE_MATCH].DataValue[i] 
                    = fromirf[ErrorTerms.FORWARD_SOURCE_MATCH].DataValue[i];
                toirf[ErrorTerms.FORWARD_TRANSMISSION_TRACKING].DataValue[i] 
                    = fromirf[ErrorTerms.FORWARD_TRANSMISSION_TRACKING].DataValue[i];
                toirf[ErrorTerms.REVERSE_ISOLATION].DataValue[i] 
                    = fromirf[ErrorTerms.REVERSE_ISOLATION].DataValue[i];
                toirf[ErrorTerms.REVERSE_LOAD_MATCH].DataValue[i] 
                    = fromirf[ErrorTerms.REVERSE_LOAD_MATCH].DataValue[i];
                toirf[ErrorTerms.REVERSE_MATCH].DataValue[i] 
                    = fromirf[ErrorTerms.REVERSE_MATCH].DataValue[i];
                toirf[ErrorTerms.REVERSE_REFLECTION_TRACKING].DataValue[i] 
                    = fromirf[ErrorTerms.REVERSE_REFLECTION_TRACKING].DataValue[i];
                toirf[ErrorTerms.REVERSE_SOURCE_MATCH].DataValue[i] 
                    = fromirf[ErrorTerms.REVERSE_SOURCE_MATCH].DataValue[i];
                toirf[ErrorTerms.REVERSE_TRANSMISSION_TRACKING].DataValue[i] 
                    = fromirf[ErrorTerms.REVERSE_TRANSMISSION_TRACKING].DataValue[i];




            }


        }

        /// <summary>
        /// Resets the status and rereads the remote-control flag from system control before
        /// advancing, so the finish path signals the right party.
        /// </summary>
        public void NextStepAdapterRemoval()
        {
            accalstatus = ACEnum.NONE;
            isGpibControl = this.CommonRFStructures.SysCtrl.IsNiDeviceCtrl;
            NextCalStepSub();
        }


        /// <summary>
        /// Finishes the second adapter-removal calibration. It runs the pre-assurance handler and
        /// optional assurance, copies the coefficients into calibB, and passes calibA, calibB,
        /// calibC, the adapter length and the adapter side to BaseCal.AdapterRemoval_AC. The result
        /// reflects only assurance errors.
        /// </summary>
        public bool AdapterRemovalAfterSecondCal()
        {
            bool didgood = true;
            TrCalibrator.HandleAutocalCompleteBeforeAssureance();
            if (performassurance)
            {
                didgood = performassurancetesting();
            }

            CopyCalCoefficients(calibB, TrCalibrator.CoefficientsCollection, ChannelComponents.FrequencyList);
            this.TrCalibrator.HandleAutocalCompleteAfterAssureance();

            //pairs moves left always starts at left when running mag/phase, etc.
            AdaptorPortSelEnum leftRight = AdaptorPortSelEnum.PORT2_ADAPTOR;
            // PORT1_ADAPTOR is chosen when ACBoxBackwards equals AdapterToLeft, whether both are
            // true or both false. Example: reversed module with the adapter not to the left gives
            // PORT2_ADAPTOR.
            if (((ACBoxBackwards && AdapterToLeft) || (ACBoxBackwards == false && AdapterToLeft == false)))
                leftRight = AdaptorPortSelEnum.PORT1_ADAPTOR;

            //do setup for adapter removal

            BaseCal.AdapterRemoval_AC(calibA, calibB, calibC,
                                    adapterLength, leftRight);
            // Clearing the flags and buffers afterward keeps a later calibration from being
            // treated as adapter removal. ClearAdapterRemoval does the same reset without
            // computing anything.
            doingAdapterRemoval = false;
            doingCalA = false;
            calibA = null;
            calibB = null;
            calibC = null;
            return didgood;
        }
        public void ClearAdapterRemoval()
        {
            doingAdapterRemoval = false;
            doingCalA = false;
            calibA = null;
            calibB = null;
            calibC = null;
        }

        public void AbortAdapterRemoval(bool sayabort)
        {
            AbortCalibration(sayabort);
        }

        /// <summary>
        /// AUTOBOT boxes skip the assurance test and always pass; other boxes run
        /// BaseCal.PerformAssurance. An exception logs the error, returns false and leaves the
        /// status at CAL_ASSURANCE_FAILED, so the failure event is sent too. A plain assurance
        /// failure still returns true and is reported only through the event and accalstatus.
        /// </summary>
        private bool performassurancetesting()
        {
            bool didgood = true;

            CalStatus assurestatus = CalStatus.CAL_ASSURANCE_FAILED;
            try
            {
                //this module type always does 12 port, and the Assurance Test would fail since it's intended for specific numbers of port configurations
                if (ACBoxType == ACType.AUTOBOT_CAL)
                    assurestatus = CalStatus.CAL_PASSED;
                else
                    assurestatus = BaseCal.PerformAssurance();
            }
            catch (Exception ex)
            {
                didgood = false;
                MtELWrapper.WriteErrorToEventLog("AutoCal: Error in Calibration Assurance Step : " + ex.Message);
            }
            if (assurestatus == CalStatus.CAL_ASSURANCE_FAILED)
            {
                ACSendEvent(ACEnum.CAL_ASSURANCE_FAILED, 0);
                accalstatus = ACEnum.CAL_ASSURANCE_FAILED;
            }
            else
            {
                ACSendEvent(ACEnum.NONE, 1);
                accalstatus = ACEnum.NONE;
            }

            

            return didgood;
        }

        #endregion

        #region for non autocal steps
        /// <summary>
        /// Records the step number and runs it with the routine for the current cal method:
        /// traditional, TFW or AUTOBOT. Any other method throws, which NextCalStepSub catches and
        /// turns into an abort.
        /// </summary>
        public void doCalStep(int number)
        {
            doingorientation = false;
            currentcalstep = number;
            switch (calmethod)
            {
                case CalMethod.TRADITIONAL_CALMETHOD:
                    doTradCalStep(number);
                    break;
                case CalMethod.TFW_CALMETHOD:
                    doTopShelfCalStep(number);
                    break;



                case CalMethod.AUTOBOT_CALMETHOD:
                    doAutobotCalStep(number);
                    break;
                default:
                    throw new Exception("bad case in docalstep");

            }
        }
        #endregion
    }
}
