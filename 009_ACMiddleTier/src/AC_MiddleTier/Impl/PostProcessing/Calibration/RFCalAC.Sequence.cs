/*
 * Drives the auto-cal box through a calibration or a characterization of the active channel.
 * BeginCalibration and StartCharacterization both check the busy flags, open the box link, save
 * the channel's IF bandwidth and source power, and run the first step. Later steps go on through
 * doNextCalStep or the characterization commit, and the abort methods release the box and put the
 * saved settings back. Each calibration step is an ACDoSteps value in doCalSteps, handled by one
 * of three step routines that set the switches and then start the matching measurement. The port
 * fields set in SelectCalSteps are shared by every step, so they must be set before the first step
 * runs.
 */
using System;
using System.Collections.Generic;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.PostProcessing.Calibration.AutoCal;
using static AC_MiddleTierPublic.MTEnum;
using Rendalor.Calibration;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    /// <summary>
    /// The calibration and characterization sequences of the auto-cal box: starting, stepping,
    /// ending and aborting them, and the RFCalBase members of this calibrator. The box is reached
    /// through the serial switches (acSwitches); when it does not answer the sequence aborts.
    /// </summary>
    internal partial class RFCalAC : ISmartCal
    {
        #region RFCalBase members

        /// <summary>The measurements an auto-cal takes: the box's reflection standards, its thrus,
        /// the true thru, the assurance and the isolation.</summary>
        public override void CreateMeasurementCompletedTable(int numPorts)
        {
            // Twelve measurement kinds, each given its own collection sized for numPorts; the new
            // dictionary replaces any table built before.
            CalMeasurementType[] types =
            {
                CalMeasurementType.Open, CalMeasurementType.Short1, CalMeasurementType.Load,
                CalMeasurementType.Load2, CalMeasurementType.Load3, CalMeasurementType.Thru,
                CalMeasurementType.Thru2, CalMeasurementType.Thru3, CalMeasurementType.Thru4,
                CalMeasurementType.TrueThru, CalMeasurementType.Assurance, CalMeasurementType.Isolation
            };
            this.MeasurementsCompleted = new Dictionary<CalMeasurementType, ICalMeasurementCollection>(types.Length);
            foreach (CalMeasurementType type in types)
            {
                this.MeasurementsCompleted.Add(type, new CalMeasurementCollection(type, numPorts));
            }
        }

        /// <summary>The standards of the box come from its characterization file
        /// (LoadupCharacterization), not from a cal kit, so no kit data is sent.</summary>
        public override void CalKitDataIn(BaseCal cal, CalPort calPort, PortNumberEnum port)
        {
        }

        /// <summary>The box has fixed connectors: nothing to switch.</summary>
        public override void UpdateConnectors(LineType type)
        {
        }

        public override CalType CheckAppropriateCalType()
        {
            // The calibration type is returned as already set; this calibrator makes no check of
            // its own.
            return this.CalType;
        }

        public override void SetupMicrostripParameter(BaseCal cal)
        {
            // This calibrator takes no microstrip parameters: every call throws
            // NotSupportedException.
            throw new NotSupportedException();
        }

        public override void SetupWaiveGuideParameter(BaseCal cal)
        {
            // Only the dielectric and the cutoff frequency of WaveGuideParams are passed to the
            // cal; no other waveguide parameter is set here.
            cal.CalKitDataIn(LineType.WaveGuide, LineTypeParameters.Dieletric, this.WaveGuideParams.Dieletric);
            cal.CalKitDataIn(LineType.WaveGuide, LineTypeParameters.CutoffFreq, this.WaveGuideParams.CutOffFreq);
        }

        #endregion

        #region Calibration sequence

        /// <summary>Sends a status and a message to the GUI.</summary>
        private void ACSendEvent(ACEnum status, string message)
        {
            ACSendMessage(status, message);
        }

        /// <summary>
        /// Opens the link to the box. False when the box does not answer, after the GUI is told.
        /// </summary>
        private bool OpenACBox()
        {
            bool opened;
            // The link is opened the way the box kind needs: the smart-cal method through its own
            // communication setup, any other through the serial switches.
            if (ACTypeToCalMethod(ACBoxType) == CalMethod.AUTOBOT_CALMETHOD)
            {
                string model, boxnumber;
                opened = InitAutobotCommunication(out model, out boxnumber);
            }
            else
            {
                opened = acSwitches.SerialOpen();
            }
            if (!opened)
            {
                // The failure is recorded in accalstatus as well as sent to the GUI, so callers
                // only need to abort or return.
                accalstatus = ACEnum.AUTOCAL_NOT_DETECTED;
                ACSendEvent(ACEnum.AUTOCAL_NOT_DETECTED, 0);
            }
            return opened;
        }

        /// <summary>Builds the step list of the active configuration.</summary>
        private void SelectCalSteps(AutoCalParams acParams)
        {
            // These fields are read by every step routine and by StepPort, so they hold the
            // configuration for the whole sequence.
            m_eCalMode = acParams.CalibrationMode;
            m_ePortA = acParams.PortA;
            m_ePortB = acParams.PortB;
            m_eActiveTransmissionPorts = acParams.ActiveTransmissionPort;
            // One-port modes without a test set get their own step builder, the other single-port
            // and smart-cal single-port modes share one, and every remaining mode falls to the
            // two-port builder.
            switch (m_eCalMode)
            {
                case CalMode.OnePortNoTestSet:
                    m_ActiveCal = new CalStepsSinglePortNoTestSet(this);
                    break;
                case CalMode.OnePort:
                case CalMode.SINGLE_PORT_API_SMARTCAL:
                case CalMode.SINGLE_PORT_CAL_SMARTCAL:
                    m_ActiveCal = new CalStepsSinglePortWithTestSet(this);
                    break;
                default:
                    m_ActiveCal = new CalStepsTwoPortWithTestSet(this);
                    break;
            }
            // The step data carries calmethod, so BeginCalibration must set calmethod before this
            // call.
            CCalStepsData data = new CCalStepsData();
            data.CalMode = m_eCalMode;
            data.CalMethod = calmethod;
            data.AutoSense = useAutoSense;
            data.UseTrueThru = useTrueThru;
            data.AdapterRemoval = isAdapterRemoval;
            // UseCalB follows isAdapterRemoval: the second cal set is used only when an adapter
            // removal runs.
            data.UseCalB = isAdapterRemoval;
            data.ACType = ACBoxType;
            data.PortSelection = acParams.CalPortSelection;
            data.ACBoxBackwards = ACBoxBackwards;
            m_ActiveCal.CalStepsData = data;
            // A fresh step array, four times ACDoSteps.TooMany long, is created for setupCalSteps
            // to fill; any list from an earlier run is dropped.
            doCalSteps = new ACDoSteps[(int)ACDoSteps.TooMany * 4];
            setupCalSteps();
        }

        /// <summary>
        /// Starts an auto-cal on this channel: the box is opened, the channel's power and IF
        /// bandwidth are saved, and the first step runs. False when a calibration is already
        /// running or the box does not answer.
        /// </summary>
        public bool BeginCalibration()
        {
            // A second start while one is running is refused without touching any state.
            if (accalbusy)
            {
                return false;
            }
            abortCal = false;
            accalstatus = ACEnum.STARTED;
            isGpibControl = true;
            // The box orientation at start is saved so AbortCalibration can put it back when
            // auto-sense is off.
            saveACBoxBackwards = ACBoxBackwards;
            if (!OpenACBox())
            {
                // accalbusy is still false here, so nothing is marked running when the box is
                // missing.
                ACCalAbort(true);
                return false;
            }
            AutoCalParams acParams = GetActiveACParams();
            // calmethod is set before SelectCalSteps, which copies it into the step data.
            calmethod = ACTypeToCalMethod(ACBoxType);
            SelectCalSteps(acParams);
            // The busy flag is set only after the box is open and the steps are chosen, so a
            // failed open never leaves it set.
            accalbusy = true;
            acstoredata = false;
            // IF bandwidth and source power are saved before the cal power levels are applied, so
            // the abort path can restore the channel's own values.
            saveIFBW = CommonRFStructures.SysCtrl.ChannelCollection[ChannelComponents.ChanNum].CurrentApplication.IFBWVal;
            SaveSourcePwr();
            SetPortPowerLevelsForCalibration();
            ACSendEvent(ACEnum.STARTED, 0);
            // Counters and progress start from zero; the first step is then requested as number 1.
            currentcalstep = 0;
            InStepCount = 0;
            InStepTarget = 0;
            PercentComplete = 0;
            try
            {
                // An exception from the first step, such as an unknown step value, is logged,
                // marks the cal FAILED and aborts it.
                doCalStep(1);
            }
            catch (Exception exc)
            {
                MtELWrapper.WriteErrorToEventLog("AutoCal: Error in Cal Step : " + exc.Message);
                accalstatus = ACEnum.FAILED;
                ACCalAbort(true);
                return false;
            }
            return true;
        }

        /// <summary>The whole calibration, waited for: bStatus tells whether it ended well.</summary>
        public void Calibrate(ref bool bStatus)
        {
            bStatus = BeginCalibration();
            if (bStatus)
            {
                // Blocks until ACCalCompleteAutoEvent is signalled; no wait happens when the start
                // failed.
                ACCalCompleteAutoEvent.WaitOne();
                // Success needs both no abort and a status other than FAILED; a sequence that
                // ended with status FAILED still reports false.
                bStatus = !abortCal && accalstatus != ACEnum.FAILED;
            }
        }

        /// <summary>
        /// Stops the running calibration, releases the box and puts back the channel's saved
        /// settings. False when no calibration was running.
        /// </summary>
        public bool AbortCalibration(bool sayabort)
        {
            // Busy state is read before ACCalAbort runs, so the restore below depends on whether a
            // cal was running on entry.
            bool wasBusy = accalbusy;
            ACCalAbort(sayabort);
            if (wasBusy)
            {
                // The box is released and the channel's power and IF bandwidth restored only when
                // a cal was running, since only then were they saved.
                CloseACBox();
                RecoverSourcePwr();
                CommonRFStructures.SysCtrl.ChannelCollection[ChannelComponents.ChanNum].CurrentApplication.IFBWVal = saveIFBW;
                // With auto-sense the orientation found during the cal is kept; otherwise the
                // value saved at start comes back.
                if (!useAutoSense)
                {
                    ACBoxBackwards = saveACBoxBackwards;
                }
            }
            // The adapter-removal flag is cleared even when nothing was running, so the next cal
            // begins with its first half.
            doingAdapterRemoval = false;
            return wasBusy;
        }

        private void CloseACBox()
        {
            // The link is closed the same way OpenACBox opened it, the method chosen again from
            // the box type.
            if (ACTypeToCalMethod(ACBoxType) == CalMethod.AUTOBOT_CALMETHOD)
            {
                AutobotCloseConnections();
            }
            else
            {
                SerialClose();
            }
        }

        /// <summary>The user or the remote caller says the present step is done: the next runs.</summary>
        public void CalComplete(bool bComplete)
        {
            // A false answer aborts the whole calibration with the abort message, not just the
            // step.
            if (bComplete)
            {
                doNextCalStep();
            }
            else
            {
                AbortCalibration(true);
            }
        }

        /// <summary>The power check before the cal: an advisory only when the box is opened at a
        /// power other than the default effective power.</summary>
        public bool PreAutoCalibrationPowerLevelCheck()
        {
            // Both calibration ports are checked and one port above defaultEffectivePwr is enough:
            // port A at the default and port B above it gives PowerLevelAdvisory and a false
            // result, while both at or below the default gives true.
            bool advisory = false;
            foreach (PortNumberEnum port in new[] { m_ePortA, m_ePortB })
            {
                if (ChannelComponents.LinearFrequencySweep.PortPowerCollection[port].EffectivePower > defaultEffectivePwr)
                {
                    advisory = true;
                }
            }
            // The GUI hears the result either way.
            ACSendEvent(advisory ? ACEnum.PowerLevelAdvisory : ACEnum.PowerLevelAdvisoryNotRequired, 0);
            return !advisory;
        }

        public void MeasureTrueThru()
        {
            // Uses the transmission ports stored by SelectCalSteps.
            MeasureTrueThrough(m_eActiveTransmissionPorts);
        }

        /// <summary>The isolation with the user's own isolation devices on the ports.</summary>
        public void MeasureIsolationExternal()
        {
            // Unlike the doIsolation step, this path sends ISOLATION_EXT before measuring.
            ACSendEvent(ACEnum.ISOLATION_EXT, 0);
            MeasureIsolation(m_eActiveTransmissionPorts);
        }

        /// <summary>The second calibration of an adapter removal, once the adapter is moved.</summary>
        public void ContinueAdapterRemovalCalibration()
        {
            // The flag is set before stepping on, so the next step runs as part of the second cal.
            doingAdapterRemoval = true;
            doNextCalStep();
        }

        /// <summary>Steps without an instrument measurement go on at once.</summary>
        private bool doCommonCalStep(ACDoSteps step)
        {
            // Returns true when the step is handled here, false so the box-specific routine takes
            // it.
            switch (step)
            {
                // Placeholder steps measure nothing and move straight to the next step.
                case ACDoSteps.doNoStep:
                case ACDoSteps.doPreOrient:
                case ACDoSteps.doOrient2:
                case ACDoSteps.doOrient3:
                case ACDoSteps.doOrient4:
                case ACDoSteps.doOrientRest:
                case ACDoSteps.doPostOrient:
                case ACDoSteps.doPreTThru:
                case ACDoSteps.doPreIsolation:
                    doNextCalStep();
                    return true;
                // Measurement steps return without advancing; the sequence moves on only through a
                // later doNextCalStep call, such as from CalComplete.
                case ACDoSteps.doTrueThru:
                    MeasureTrueThru();
                    return true;
                case ACDoSteps.doIsolation:
                    MeasureIsolation(m_eActiveTransmissionPorts);
                    return true;
                // When the adapter removal must go on, the GUI is asked to move the adapter and
                // the sequence waits for ContinueAdapterRemovalCalibration; this step itself never
                // advances.
                case ACDoSteps.doAfterFirstCal:
                    if (AdapterRemovalAfterFirstCal())
                    {
                        ACSendEvent(ACEnum.REQUEST_ADAPTER_REMOVAL, 0);
                    }
                    return true;
                case ACDoSteps.continueAdapterRemovalCal:
                    doNextCalStep();
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>The steps of a two-switch box: each side's standard is switched in and measured.</summary>
        private void doTradCalStep(int number)
        {
            // The step comes from the array built in SelectCalSteps, and the common steps are
            // tried first.
            ACDoSteps step = doCalSteps[number];
            if (doCommonCalStep(step))
            {
                return;
            }
            switch (step)
            {
                // Port A steps use the switch calls whose names start with the standard and port B
                // steps those ending with it; short steps use ACconnectShortShort for both ports.
                case ACDoSteps.doSPortA: acSwitches.ACconnectShortShort(); MeasureShort(m_ePortA); break;
                case ACDoSteps.doSPortB: acSwitches.ACconnectShortShort(); MeasureShort(m_ePortB); break;
                case ACDoSteps.doOPortA: acSwitches.ACconnectOpenShort(); MeasureOpen(m_ePortA); break;
                case ACDoSteps.doOPortB: acSwitches.ACconnectShortOpen(); MeasureOpen(m_ePortB); break;
                case ACDoSteps.doL1PortA: acSwitches.ACconnectLoad1Short(); MeasureLoad(m_ePortA); break;
                case ACDoSteps.doL1PortB: acSwitches.ACconnectShortLoad1(); MeasureLoad(m_ePortB); break;
                case ACDoSteps.doL2PortA: acSwitches.ACconnectLoad2Short(); MeasureLoad2(m_ePortA); break;
                case ACDoSteps.doL2PortB: acSwitches.ACconnectShortLoad2(); MeasureLoad2(m_ePortB); break;
                case ACDoSteps.doL3PortA: acSwitches.ACconnectLoad3Short(); MeasureLoad3(m_ePortA); break;
                case ACDoSteps.doL3PortB: acSwitches.ACconnectShortLoad3(); MeasureLoad3(m_ePortB); break;
                // Single-port steps reuse the port A switch settings but measure
                // m_eSinglePortCalPort.
                case ACDoSteps.doOpenSinglePortCal: acSwitches.ACconnectOpenShort(); MeasureOpen(m_eSinglePortCalPort); break;
                case ACDoSteps.doShortSinglePortCal: acSwitches.ACconnectShortShort(); MeasureShort(m_eSinglePortCalPort); break;
                case ACDoSteps.doL1SinglePortCal: acSwitches.ACconnectLoad1Short(); MeasureLoad(m_eSinglePortCalPort); break;
                case ACDoSteps.doL2SinglePortCal: acSwitches.ACconnectLoad2Short(); MeasureLoad2(m_eSinglePortCalPort); break;
                case ACDoSteps.doL3SinglePortCal: acSwitches.ACconnectLoad3Short(); MeasureLoad3(m_eSinglePortCalPort); break;
                case ACDoSteps.doTxx: acSwitches.ACconnectThru1(); MeasureThrough(m_eActiveTransmissionPorts); break;
                case ACDoSteps.doT2xx: acSwitches.ACconnectThru2(); MeasureThrough2(m_eActiveTransmissionPorts); break;
                case ACDoSteps.doT3xx: acSwitches.ACconnectThru3(); MeasureThrough3(m_eActiveTransmissionPorts); break;
                case ACDoSteps.doT4xx: acSwitches.ACconnectThru4(); MeasureThrough4(m_eActiveTransmissionPorts); break;
                // Additional thrus repeat the first thru connection and its measurement.
                case ACDoSteps.doAdditionalThrus: acSwitches.ACconnectThru1(); MeasureThrough(m_eActiveTransmissionPorts); break;
                // A connection change measures nothing: the GUI is asked to check the cable and
                // the sequence waits.
                case ACDoSteps.doACModConnectionChange:
                case ACDoSteps.doACModConnChangeSinglePort:
                    ACSendEvent(ACEnum.CHECK_CABLE, 0);
                    break;
                default:
                    // An unknown step throws; for the first step BeginCalibration catches it and
                    // aborts.
                    throw new Exception("bad step in doTradCalStep");
            }
        }

        /// <summary>The steps of a one-switch box: the switch picks the standard for the port in use.</summary>
        private void doTopShelfCalStep(int number)
        {
            ACDoSteps step = doCalSteps[number];
            if (doCommonCalStep(step))
            {
                return;
            }
            switch (step)
            {
                // One switch position serves both ports and the single-port cal; StepPort picks
                // which port is measured.
                case ACDoSteps.doSPortA: case ACDoSteps.doSPortB: case ACDoSteps.doShortSinglePortCal:
                    acSwitches.ACconnectLightningShort();
                    MeasureShort(StepPort(step));
                    break;
                case ACDoSteps.doOPortA: case ACDoSteps.doOPortB: case ACDoSteps.doOpenSinglePortCal:
                    acSwitches.ACconnectLightningOpen();
                    MeasureOpen(StepPort(step));
                    break;
                case ACDoSteps.doL1PortA: case ACDoSteps.doL1PortB: case ACDoSteps.doL1SinglePortCal:
                    acSwitches.ACconnectLightningLoad();
                    MeasureLoad(StepPort(step));
                    break;
                // This box has no Load2, Load3 or extra thru steps, so those values reach the
                // default and throw.
                case ACDoSteps.doTxx: case ACDoSteps.doAdditionalThrus:
                    acSwitches.ACconnectLightningThru();
                    MeasureThrough(m_eActiveTransmissionPorts);
                    break;
                case ACDoSteps.doACModConnectionChange:
                case ACDoSteps.doACModConnChangeSinglePort:
                    ACSendEvent(ACEnum.CHECK_CABLE, 0);
                    break;
                default:
                    throw new Exception("bad step in doTopShelfCalStep");
            }
        }

        /// <summary>The steps of the smart-cal box: each standard is switched in on its own port.</summary>
        private void doAutobotCalStep(int number)
        {
            ACDoSteps step = doCalSteps[number];
            if (doCommonCalStep(step))
            {
                return;
            }
            // The port is worked out for every step; thru steps ignore it and use the transmission
            // ports.
            PortNumberEnum port = StepPort(step);
            bool switched;
            switch (step)
            {
                case ACDoSteps.doSPortA: case ACDoSteps.doSPortB: case ACDoSteps.doShortSinglePortCal:
                    // A measurement starts only when the box confirms the switch; with
                    // IsAutobotConnected returning false, as it does here, every switching step
                    // ends in the exception below.
                    switched = ACconnectAutobotShort(port);
                    if (switched) MeasureShort(port);
                    break;
                case ACDoSteps.doOPortA: case ACDoSteps.doOPortB: case ACDoSteps.doOpenSinglePortCal:
                    switched = ACconnectAutobotOpen(port);
                    if (switched) MeasureOpen(port);
                    break;
                case ACDoSteps.doL1PortA: case ACDoSteps.doL1PortB: case ACDoSteps.doL1SinglePortCal:
                    switched = ACconnectAutobotLoad(port);
                    if (switched) MeasureLoad(port);
                    break;
                case ACDoSteps.doTxx: case ACDoSteps.doAdditionalThrus:
                    switched = ACconnectAutobotThru(m_eActiveTransmissionPorts);
                    if (switched) MeasureThrough(m_eActiveTransmissionPorts);
                    break;
                case ACDoSteps.doACModConnectionChange:
                case ACDoSteps.doACModConnChangeSinglePort:
                    ACSendEvent(ACEnum.CHECK_CABLE, 0);
                    // A cable check involves no switching, so it counts as switched.
                    switched = true;
                    break;
                default:
                    throw new Exception("bad step in doAutobotCalStep");
            }
            if (!switched)
            {
                throw new Exception("Switch Connection Error in AutoCal.");
            }
        }

        /// <summary>The port a reflection step measures.</summary>
        private PortNumberEnum StepPort(ACDoSteps step)
        {
            // Port B steps map to m_ePortB and single-port steps to m_eSinglePortCalPort; port A
            // steps and every other value, thrus included, fall to m_ePortA.
            switch (step)
            {
                case ACDoSteps.doSPortB: case ACDoSteps.doOPortB: case ACDoSteps.doL1PortB:
                case ACDoSteps.doL2PortB: case ACDoSteps.doL3PortB:
                    return m_ePortB;
                case ACDoSteps.doShortSinglePortCal: case ACDoSteps.doOpenSinglePortCal:
                case ACDoSteps.doL1SinglePortCal: case ACDoSteps.doL2SinglePortCal: case ACDoSteps.doL3SinglePortCal:
                    return m_eSinglePortCalPort;
                default:
                    return m_ePortA;
            }
        }

        #endregion

        #region Characterization sequence

        /// <summary>
        /// Starts a characterization of the box: each step switches one standard in, and the end of
        /// the next sweep records it in the characterization file.
        /// </summary>
        public bool StartCharacterization()
        {
            // Refused while either a calibration or a characterization is running.
            if (accalbusy || doingcharacterization)
            {
                return false;
            }
            abortCharac = false;
            saveACBoxBackwards = ACBoxBackwards;
            // Unlike BeginCalibration, a failed open here calls no abort; OpenACBox has already
            // told the GUI.
            if (!OpenACBox())
            {
                return false;
            }
            // The step list is every ACCharSteps value in declaration order, including values the
            // step switch does not handle.
            doACSteps = (ACCharSteps[])Enum.GetValues(typeof(ACCharSteps));
            // The last index, used as the progress divisor in docharacterizationstep.
            numberACsteps = doACSteps.Length - 1;
            currentcharstep = 0;
            doingcharacterization = true;
            isGpibControl = true;
            saveIFBW = CommonRFStructures.SysCtrl.ChannelCollection[ChannelComponents.ChanNum].CurrentApplication.IFBWVal;
            SaveSourcePwr();
            PercentComplete = 0;
            try
            {
                // Only the first step runs here; an exception from it is logged and the
                // characterization aborted.
                docharacterizationstep(currentcharstep);
            }
            catch (Exception exc)
            {
                MtELWrapper.WriteErrorToEventLog("AutoCal: Error in Characterization Step : " + exc.Message);
                AbortCharacterization(true);
                return false;
            }
            return true;
        }

        public bool AbortCharacterization(bool sayabort)
        {
            // Read before the flags are cleared, so the restore below follows the state on entry.
            bool wasRunning = doingcharacterization;
            abortCharac = true;
            doingcharacterization = false;
            registerEOSevent(false);
            // The file is closed whenever one exists, even if nothing was running.
            if (characterization != null)
            {
                characterization.closeacdfile();
            }
            if (wasRunning)
            {
                CloseACBox();
                RecoverSourcePwr();
                CommonRFStructures.SysCtrl.ChannelCollection[ChannelComponents.ChanNum].CurrentApplication.IFBWVal = saveIFBW;
            }
            if (sayabort)
            {
                ACSendEvent(ACEnum.Aborted, 0);
            }
            // The completion event is set on every call, so a waiting caller is released even when
            // nothing was running.
            acCalCompleteAutoEvent.Set();
            return wasRunning;
        }

        /// <summary>Switches the standard of a characterization step in, sets the traces that
        /// record it, and commits so the end of the next sweep stores it.</summary>
        private void docharacterizationstep(int step)
        {
            ACCharSteps s = doACSteps[step];
            switch (s)
            {
                // Each standard is switched in as in doTradCalStep, then reflection traces are set
                // for its port, or thru traces for the transmission ports.
                case ACCharSteps.AcSPortA: acSwitches.ACconnectShortShort(); setupReflectionTraces(m_ePortA); break;
                case ACCharSteps.AcSPortB: acSwitches.ACconnectShortShort(); setupReflectionTraces(m_ePortB); break;
                case ACCharSteps.AcOPortA: acSwitches.ACconnectOpenShort(); setupReflectionTraces(m_ePortA); break;
                case ACCharSteps.AcOPortB: acSwitches.ACconnectShortOpen(); setupReflectionTraces(m_ePortB); break;
                case ACCharSteps.AcL1PortA: acSwitches.ACconnectLoad1Short(); setupReflectionTraces(m_ePortA); break;
                case ACCharSteps.AcL1PortB: acSwitches.ACconnectShortLoad1(); setupReflectionTraces(m_ePortB); break;
                case ACCharSteps.AcL2PortA: acSwitches.ACconnectLoad2Short(); setupReflectionTraces(m_ePortA); break;
                case ACCharSteps.AcL2PortB: acSwitches.ACconnectShortLoad2(); setupReflectionTraces(m_ePortB); break;
                case ACCharSteps.AcL3PortA: acSwitches.ACconnectLoad3Short(); setupReflectionTraces(m_ePortA); break;
                case ACCharSteps.AcL3PortB: acSwitches.ACconnectShortLoad3(); setupReflectionTraces(m_ePortB); break;
                case ACCharSteps.AcTxx: acSwitches.ACconnectThru1(); setupThruTraces(m_eActiveTransmissionPorts); break;
                case ACCharSteps.AcT2xx: acSwitches.ACconnectThru2(); setupThruTraces(m_eActiveTransmissionPorts); break;
                case ACCharSteps.AcT3xx: acSwitches.ACconnectThru3(); setupThruTraces(m_eActiveTransmissionPorts); break;
                case ACCharSteps.AcT4xx: acSwitches.ACconnectThru4(); setupThruTraces(m_eActiveTransmissionPorts); break;
                // Any other value switches nothing but still commits, so the sweep and progress
                // still go on.
                default:
                    break;
            }
            // Progress is scaled to 0..90 over the steps: with numberACsteps 14, step 7 gives (7 /
            // 14) * 90 = 45, and the last step gives 90.
            PercentComplete = (int)(((float)step / (float)numberACsteps) * 90);
            // The commit comes last, after the switch and traces are set, so the sweep it stores
            // sees this standard.
            doCharacterizationCommit();
        }

        /// <summary>Creates the characterization file, headed by the channel's frequencies.</summary>
        private void StartCharFile()
        {
            // File names are joined to the path by plain concatenation, so AutocalPath must end
            // with a separator.
            string path = ((SystemPath)CommonRFStructures.SysCtrl.SystemPath).AutocalPath;
            characterization = new Characterization(path, path + "Selected.acd", CommonRFStructures.SysCtrl);
            // Data goes to temp.acd; Selected.acd is only passed to the constructor as its second
            // argument.
            characterization.CurrentACD = path + "temp.acd";
            // The folder is made to exist before the header is written.
            characterization.MakeSurePathExists(path);
            // The header gets a copy of the channel's frequency list.
            characterization.writeacdheader(new List<double>(ChannelComponents.LinearFrequencySweep.FrequencyList));
        }

        /// <summary>The smart-cal box keeps its characterization in its own flash.</summary>
        private void LoadDataToFlash(DateTime filedate)
        {
            // A failed download is only logged and the caller goes on; with DownloadCharFile
            // returning IsAutobotConnected, the entry is always written here.
            if (!DownloadCharFile())
            {
                MtELWrapper.WriteErrorToEventLog("AutoCal: the characterization of " + filedate.ToString() + " was not stored in the box.");
            }
        }

        /// <summary>The smart-cal box records its standards in its own memory: nothing is kept here.</summary>
        private void doAutobotpostcharacterizationstep()
        {
        }

        #endregion

        #region Smart-cal box

        /// <summary>
        /// The smart-cal box is a device reached through its own driver, which this program does not
        /// hold: it is never found, so the calibration's no-box path runs.
        /// </summary>
        public bool IsAutobotConnected()
        {
            // Every smart-cal member below returns this value, so each reports failure.
            return false;
        }

        public bool InitAutobotCommunication(out string model, out string boxnumber)
        {
            // The out values are empty strings when no box is found.
            model = string.Empty;
            boxnumber = string.Empty;
            return IsAutobotConnected();
        }

        public void AutobotCloseConnections()
        {
        }

        public bool ACconnectAutobotOpen(PortNumberEnum ePort) { return IsAutobotConnected(); }
        public bool ACconnectAutobotShort(PortNumberEnum ePort) { return IsAutobotConnected(); }
        public bool ACconnectAutobotLoad(PortNumberEnum ePort) { return IsAutobotConnected(); }
        public bool ACconnectAutobotThru(TransmissionPort tPort) { return IsAutobotConnected(); }
        public bool DownloadCharFile() { return IsAutobotConnected(); }
        public bool UploadCharFile(string fullpath) { return IsAutobotConnected(); }
        public bool PortPower(PortNumberEnum ePort, ref float fPortPower) { return IsAutobotConnected(); }

        public bool AutobotSelfTest(out SelfTestReport stReport)
        {
            // No report is produced.
            stReport = null;
            return IsAutobotConnected();
        }

        #endregion
    }

    /// <summary>
    /// A calibration port as the port bits the four-port measurements combine.
    /// </summary>
    internal static class RFCalACCharDataExtensions
    {
        /// <summary>
        /// One-to-one map of single ports and port pairs; any other CalPort throws
        /// ArgumentException naming the value.
        /// </summary>
        internal static CalPortBit ToCalPortBit(CalPort port)
        {
            switch (port)
            {
                case CalPort.Port1: return CalPortBit.Port1;
                case CalPort.Port2: return CalPortBit.Port2;
                case CalPort.Port3: return CalPortBit.Port3;
                case CalPort.Port4: return CalPortBit.Port4;
                case CalPort.Port12: return CalPortBit.Port12;
                case CalPort.Port13: return CalPortBit.Port13;
                case CalPort.Port14: return CalPortBit.Port14;
                case CalPort.Port23: return CalPortBit.Port23;
                case CalPort.Port24: return CalPortBit.Port24;
                case CalPort.Port34: return CalPortBit.Port34;
                default: throw new ArgumentException("No characterization port for " + port);
            }
        }
    }
}
