/*
 * Runs a modular broadband ALC calibration as an ordered list of steps, each naming a step kind
 * (Base, IF or RF), a band and a port, and carries out the steps one at a time through IAlcCal
 * objects chosen by the selected module. The public Perform methods do the setup in a fixed order:
 * set the module, check that a modular option is installed, rebuild the step list, assign power
 * meter channels on the chosen cal objects, reset the step index to zero and start the first step.
 * While a step runs, its cal object's events are re-raised through this class's own public events.
 * That cal's completion event advances the step index and starts the next step. The chain stops
 * when the list is used up, a step fails, a Trasition step is reached or the system is aborting.
 * Shared state includes the step list, the step index, the current cal object, the subscription
 * flag and the hardware controller's in-progress flags.
 */
#region using

using System;
using System.Collections.Generic;

using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;
#endregion

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Keeps nine IAlcCal slots: an IF, an RF and a Base cal for each of the 125G, 150G and 220G
    /// groups. IFLevelingCal, RFLevelingCal and BaseCal expose the slots for the selected module,
    /// and the step list and step index decide which of those three runs next.
    /// </summary>
    internal class ModularBBAlcCals : IModularBBAlcCals
    {
        // Constructors

        #region Constructors
        /// <summary>
        /// Constructor.
        /// </summary>
        public ModularBBAlcCals(IIHardwareCalController ctrl, PortNumberEnum maxPort)
        {
            // The hardware controller is used later to clear CalInProgress and to set
            // InMultipleCals as steps finish.
            hwController = ctrl;
            // Starts with an empty step list, so CurrentAlcSequence is null until a Perform method
            // generates steps.
            alcSequenceNeeded = new List<IModularBBAlcSequence>();
            // Continuation starts disabled, so ContinueNextStep throws until the flag is set true.
            allowContinueStep = false;
        }

        #endregion

        // Internal Properties
        #region Internal Properties
        internal IModularBBAlcSequence PrevSequence
        {
            // Holds a copy of the step that was current just before the last effective change to
            // CurrentStepNum; the setter below writes it.
            get { return prevSequence; }
            set { prevSequence = value; }
        }

        private IIHardwareCalController HardwareController
        {
            // Used only to clear CalInProgress and to set InMultipleCals.
            get { return hwController; }
        }
        internal IAlcCal CurrentAlc
        {
            // The cal object running the current step. PerformCal assigns it, SubscribeCalStatus
            // attaches to it, and AbortCal delegates to it.
            get { return currentAlc; }
            set { currentAlc = value; }
        }

        public int CurrentStepNum
        {
            get
            {
                // Index into AlcSequenceNeeded. It equals the list's Count once every step has
                // completed.
                return currentStepNum;
            }
            set
            {
                // Setting zero always runs the body, even when the index is already zero, so a new
                // calibration still records the previous step and refreshes the port. Setting any
                // other value equal to the current index does nothing.
                if (value != currentStepNum || value == 0)
                {
                    if (CurrentAlcSequence != null)
                    {
                        // A new ModularBBAlcSequence is built from the step, band and port, so
                        // PrevSequence is a separate object from the list entry and survives the
                        // list being cleared.
                        PrevSequence = new ModularBBAlcSequence(CurrentAlcSequence.Step,
                                        CurrentAlcSequence.BandType, CurrentAlcSequence.PortUse);
                    }
                    // The index changes between the two reads of CurrentAlcSequence, so
                    // PrevSequence comes from the old step and CurrentPortPerform from the new
                    // one.
                    currentStepNum = value;

                    // Past the end of the list CurrentAlcSequence is null, so CurrentPortPerform
                    // keeps the port of the last step.
                    if (CurrentAlcSequence != null)
                    {
                        CurrentPortPerform = CurrentAlcSequence.PortUse;
                    }
                }
            }
        }

        private IModularBBAlcSequence CurrentAlcSequence
        {
            get
            {
                // Returns null when the list is null or the index is at or past Count. For
                // example, after the fourth step of a four-entry list completes, the index is 4
                // and this returns null.
                if (AlcSequenceNeeded != null &&
                    currentStepNum < AlcSequenceNeeded.Count)
                {
                    return AlcSequenceNeeded[currentStepNum];
                }
                return null;
            }
        }

        internal List<IModularBBAlcSequence> AlcSequenceNeeded
        {
            // The steps for the current run. GenerateALCSequence appends to it and
            // ClearAlcSequenceList empties it.
            get { return alcSequenceNeeded; }
            set { alcSequenceNeeded = value; }
        }

        /// <summary>
        /// Each per-module slot has a public getter and an internal setter, and its field stays
        /// null until assigned. The unsuffixed properties further down pick one of these by
        /// ModBBModule.
        /// </summary>
        public IAlcCal IFLevelingCal125G
        {
            get { return ifCal125G; }
            internal set { ifCal125G = value; }
        }

        public IAlcCal RFLevelingCal125G
        {
            get { return rfCal125G; }
            internal set { rfCal125G = value; }
        }

        public IAlcCal BaseCal125G
        {
            get { return baseCal125G; }
            internal set { baseCal125G = value; }
        }

        public IAlcCal IFLevelingCal150G
        {
            get { return ifCal150G; }
            internal set { ifCal150G = value; }
        }

        public IAlcCal RFLevelingCal150G
        {
            get { return rfCal150G; }
            internal set { rfCal150G = value; }
        }

        public IAlcCal BaseCal150G
        {
            get { return baseCal150G; }
            internal set { baseCal150G = value; }
        }

        public IAlcCal IFLevelingCal220G
        {
            get { return ifCal220G; }
            internal set { ifCal220G = value; }
        }

        public IAlcCal RFLevelingCal220G
        {
            get { return rfCal220G; }
            internal set { rfCal220G = value; }
        }

        public IAlcCal BaseCal220G
        {
            get { return baseCal220G; }
            internal set { baseCal220G = value; }
        }

        public IAlcCal IFLevelingCal
        {
            get 
            {
                // ModularBB125 selects the 125G slot, ModularBB150 the 150G slot, and any other
                // module value falls through to the 220G slot. Whatever the slot holds is
                // returned, including null.
                if (ModBBModule == ModularBBModule.ModularBB125)
                {
                    return IFLevelingCal125G;
                }
                else if (ModBBModule == ModularBBModule.ModularBB150)
                {
                    return IFLevelingCal150G;
                }
                else
                {
                    return IFLevelingCal220G;
                }
            }
        }

        public IAlcCal RFLevelingCal
        {
            get 
            {
                // Selects by module the same way as IFLevelingCal: 125, then 150, and otherwise
                // 220G.
                if (ModBBModule == ModularBBModule.ModularBB125)
                {
                    return RFLevelingCal125G;
                }
                else if (ModBBModule == ModularBBModule.ModularBB150)
                {
                    return RFLevelingCal150G;
                }
                else
                {
                    return RFLevelingCal220G;
                }
            }
        }

        public IAlcCal BaseCal
        {
            get 
            {
                // Selects by module the same way as IFLevelingCal: 125, then 150, and otherwise
                // 220G.
                if (ModBBModule == ModularBBModule.ModularBB125)
                {
                    return BaseCal125G;
                }
                else if (ModBBModule == ModularBBModule.ModularBB150)
                {
                    return BaseCal150G;
                }
                else
                {
                    return BaseCal220G;
                }
            }
        }
        
        #endregion




        // Methods
        #region Methods
        /// <summary>
        /// Generates new ALC steps depending on the port and band input.
        /// Low Band has all 3 Steps. Base, if and rf
        /// High Band has If and Rf steps.
        /// </summary>
        private void GenerateALCSequence(PortNumberEnum port, LowHighCalBand band)
        {
            // Appends without clearing, which is why callers clear the list first.
            // PerformBothPortsLowOrHighBand calls this twice, so all of the first port's steps
            // come before the second port's.
            try
            {
                IModularBBAlcSequence newSequence = null;
                // For Low the port gets four entries in order: Base/Low, Base/High, IF/Low,
                // RF/Low. For High, Band150 or Band220 it gets only two, IF then RF with that
                // band. Two ports on Low therefore give eight steps.
                if (band == LowHighCalBand.Low)
                {
                    newSequence = new ModularBBAlcSequence(ModularBBAlcEnum.Base, band, port);
                    alcSequenceNeeded.Add(newSequence);
                    // The Base step is also queued for High band whenever Low is requested. That
                    // is why the Low branches in the Perform methods set both the Low and High
                    // power meter channels on BaseCal.
                    newSequence = new ModularBBAlcSequence(ModularBBAlcEnum.Base,
                                LowHighCalBand.High, port);
                    alcSequenceNeeded.Add(newSequence);
                }
                newSequence = new ModularBBAlcSequence(ModularBBAlcEnum.IF, band, port);
                alcSequenceNeeded.Add(newSequence);
                newSequence = new ModularBBAlcSequence(ModularBBAlcEnum.RF, band, port);
                alcSequenceNeeded.Add(newSequence);
            }
            catch (Exception e)
            {
                // Logs any failure while building the list and then rethrows it to the Perform
                // method.
                MtELWrapper.WriteErrorToEventLog("Error in GenerateAlcSequence in Alc.cs", e);
                throw e;
            }
        }

        /// <summary>
        /// Sets the current step to 0 and set the type (Ifx) of ALC Calibration. 
        /// </summary>
        private void GetReadyForNewCal(ModularBBAlcEnum type)
        {
            try
            {
                // Assigning zero goes through CurrentStepNum's setter, which records the old step
                // in PrevSequence and takes CurrentPortPerform from the first new step. It must
                // therefore follow GenerateALCSequence, so that step zero exists.
                CurrentStepNum = 0;
                // AlcTypePerform records the type passed here. The Perform methods always pass
                // Base, which is the first kind queued only for Low band.
                AlcTypePerform = type;
            }
            catch (VNASystemException vsysE)
            {
                throw vsysE;
            }
            catch (VNAArgumentException vargE)
            {
                throw vargE;
            }
        }
        
        /// <summary>
        /// This function peforms the ALC calibration steps on the single port that is provided.
        /// You can also specifiy the band by using the LowHighCalBand enumeation 
        /// parameter.
        /// </summary>
        /// <param name="portNum">Port to perform the calibration with.</param>
        /// <param name="band">Samples taken at different freqency ranges.</param>
        public bool PerformOnePortLowOrHighBand(PortNumberEnum portNum, LowHighCalBand band,
            ModularBBModule module)
        {
            // Stays true unless an exception reaches the catches below. A true result means only
            // that the first step was launched without throwing, because later steps are started
            // from the completion event.
            bool retVal = true;
            try
            {
                // The module must be set first. IFLevelingCal, RFLevelingCal and BaseCal read
                // ModBBModule, so the channel assignments and PerformCal below act on that
                // module's cal objects.
                ModBBModule = module;
                // Throws VNASystemException before any list or channel changes if no modular
                // option is installed.
                CheckIfCanPerformCal();
                // Empties the old steps and revokes any pending continuation before the new steps
                // are appended.
                ClearAlcSequenceList();
                GenerateALCSequence(portNum,  band);

                // Only the power meter channel field for the requested band is written. With a
                // single port, channel A is always used.
                if (band == LowHighCalBand.High)
                {
                    IFLevelingCal.AlcCalPorts[portNum].HighBandPowerMeterChannel =
                                                        PowerMeterChannel.A;
                    RFLevelingCal.AlcCalPorts[portNum].HighBandPowerMeterChannel =
                                                        PowerMeterChannel.A;
                }
                else if (band == LowHighCalBand.Band150)
                {
                    IFLevelingCal.AlcCalPorts[portNum].HighBand150GPowerMeterChannel =
                                                        PowerMeterChannel.A;
                    RFLevelingCal.AlcCalPorts[portNum].HighBand150GPowerMeterChannel =
                                                        PowerMeterChannel.A;
                }
                else if (band == LowHighCalBand.Band220)
                {
                    IFLevelingCal.AlcCalPorts[portNum].HighBand220GPowerMeterChannel =
                                                        PowerMeterChannel.A;
                    RFLevelingCal.AlcCalPorts[portNum].HighBand220GPowerMeterChannel =
                                                        PowerMeterChannel.A;

                }
                else
                {
                    // Low, or any band value not named above, sets the Low channel on IF and RF
                    // and both channels on Base. This matches the Base/Low and Base/High steps
                    // queued for Low.
                    IFLevelingCal.AlcCalPorts[portNum].LowBandPowerMeterChannel =
                                                        PowerMeterChannel.A;
                    RFLevelingCal.AlcCalPorts[portNum].LowBandPowerMeterChannel =
                                                        PowerMeterChannel.A;
                    BaseCal.AlcCalPorts[portNum].LowBandPowerMeterChannel =
                                                        PowerMeterChannel.A;
                    BaseCal.AlcCalPorts[portNum].HighBandPowerMeterChannel =
                                                        PowerMeterChannel.A;
                }

                // Resets to step zero and starts that step's cal. The remaining steps run from
                // SetCalCompletStatus as each completion event arrives.
                GetReadyForNewCal(ModularBBAlcEnum.Base);
                PerformCal();
            }
            catch (VNASystemException vSysE)
            {
                // VNA system and argument exceptions propagate to the caller.
                retVal = false;
                throw vSysE;
            }
            catch (VNAArgumentException vArgE)
            {
                retVal = false;
                throw vArgE;
            }
            catch (Exception e)
            {
                // Any other exception, including one thrown from PerformCal, is logged and
                // reported by returning false instead of propagating.
                retVal = false;
                MtELWrapper.WriteErrorToEventLog(
                    "Error in PerformBothPorts in AlcCal.cs", e);
            }
            return retVal;
        }

        /// <summary>
        /// Follows the same flow as the one-port method but queues steps for two different ports.
        /// The first port is measured on power meter channel A and the second on channel B.
        /// </summary>
        public bool PerformBothPortsLowOrHighBand(PortNumberEnum firstPort, PortNumberEnum secondPort,
            LowHighCalBand band, ModularBBModule module)
        {
            bool retVal = true;
            try
            {
                ModBBModule = module;
                CheckIfCanPerformCal();
                // The list is cleared before the ports are checked. A call with the same port
                // twice therefore throws VNAArgumentException, leaving an empty step list and no
                // step started.
                ClearAlcSequenceList();
                ValidateProperPorts(firstPort, secondPort);
                GenerateALCSequence(firstPort, band);
                // Example: ports 1 and 2 on High give IF/Port1, RF/Port1, IF/Port2, RF/Port2, and
                // step zero is IF on the first port.
                GenerateALCSequence(secondPort, band);

                // Each band branch writes the same band field for both ports, A for the first port
                // and B for the second, so the two ports are read on separate power meter
                // channels.
                if (band == LowHighCalBand.High)
                {
                    // Port 1 settings
                    IFLevelingCal.AlcCalPorts[firstPort].HighBandPowerMeterChannel =
                                                        PowerMeterChannel.A;
                    RFLevelingCal.AlcCalPorts[firstPort].HighBandPowerMeterChannel =
                                                        PowerMeterChannel.A;

                    // Port 2 settings
                    IFLevelingCal.AlcCalPorts[secondPort].HighBandPowerMeterChannel =
                                                        PowerMeterChannel.B;
                    RFLevelingCal.AlcCalPorts[secondPort].HighBandPowerMeterChannel =
                                                        PowerMeterChannel.B;
                }
                else if (band == LowHighCalBand.Band150)
                {
                    // Port 1 settings
                    IFLevelingCal.AlcCalPorts[firstPort].HighBand150GPowerMeterChannel =
                                                        PowerMeterChannel.A;
                    RFLevelingCal.AlcCalPorts[firstPort].HighBand150GPowerMeterChannel =
                                                        PowerMeterChannel.A;

                    // Port 2 settings
                    IFLevelingCal.AlcCalPorts[secondPort].HighBand150GPowerMeterChannel =
                                                        PowerMeterChannel.B;
                    RFLevelingCal.AlcCalPorts[secondPort].HighBand150GPowerMeterChannel =
                                                        PowerMeterChannel.B;
                }
                else if (band == LowHighCalBand.Band220)
                {
                    // Port 1 settings
                    IFLevelingCal.AlcCalPorts[firstPort].HighBand220GPowerMeterChannel =
                                                        PowerMeterChannel.A;
                    RFLevelingCal.AlcCalPorts[firstPort].HighBand220GPowerMeterChannel =
                                                        PowerMeterChannel.A;

                    // Port 2 settings
                    IFLevelingCal.AlcCalPorts[secondPort].HighBand220GPowerMeterChannel =
                                                        PowerMeterChannel.B;
                    RFLevelingCal.AlcCalPorts[secondPort].HighBand220GPowerMeterChannel =
                                                      PowerMeterChannel.B;
                }
                else
                {
                    // In the Low case each port gets both Base channels, because Base steps for
                    // both Low and High were queued for each port.
                    IFLevelingCal.AlcCalPorts[firstPort].LowBandPowerMeterChannel =
                                                      PowerMeterChannel.A;
                    RFLevelingCal.AlcCalPorts[firstPort].LowBandPowerMeterChannel =
                                                        PowerMeterChannel.A;
                    BaseCal.AlcCalPorts[firstPort].LowBandPowerMeterChannel =
                                                        PowerMeterChannel.A;
                    BaseCal.AlcCalPorts[firstPort].HighBandPowerMeterChannel =
                                                        PowerMeterChannel.A;

                    IFLevelingCal.AlcCalPorts[secondPort].LowBandPowerMeterChannel =
                                                      PowerMeterChannel.B;
                    RFLevelingCal.AlcCalPorts[secondPort].LowBandPowerMeterChannel =
                                                        PowerMeterChannel.B;
                    BaseCal.AlcCalPorts[secondPort].HighBandPowerMeterChannel =
                                                        PowerMeterChannel.B;
                    BaseCal.AlcCalPorts[secondPort].LowBandPowerMeterChannel =
                                                      PowerMeterChannel.B;
                }

                // Starts the first port's first step. The second port's steps follow through the
                // completion chain once the first port's steps succeed.
                GetReadyForNewCal(ModularBBAlcEnum.Base);
                PerformCal();
            }
            catch (VNASystemException vSysE)
            {
                retVal = false;
                throw vSysE;
            }
            catch (VNAArgumentException vArgE)
            {
                retVal = false;
                throw vArgE;
            }
            catch (Exception e)
            {
                retVal = false;
                // Non-VNA exceptions are logged and turned into a false result, as in the one-port
                // method.
                MtELWrapper.WriteErrorToEventLog(
                    "Error in PerformBothPortsLowHighBand in AlcCal.cs", e);
            }
            return retVal;
        }

        #endregion

        // Private Methods
        /// <summary>
        /// Validates both ports are not the same port
        /// </summary>
        /// <param name="firstPort">First Port</param>
        /// <param name="secondPort">Second Port</param>
        private void ValidateProperPorts(PortNumberEnum firstPort, PortNumberEnum secondPort)
        {
            // Same-port input is rejected with a BadInputParameter VNAArgumentException, which the
            // Perform method rethrows to its caller.
            if (firstPort == secondPort)
            {
                throw new VNAArgumentException(ExceptionEnum.BadInputParameter,
                    "First port is equal to Second Port, Not Allowed", "Bad Parameter");
            }
        }
        
        // Internal Members
        #region Internal Members
        /// <summary>
        /// Returns the ALC Type you are currently performing the calibration.
        /// </summary>
        public ModularBBAlcEnum AlcTypePerform
        {
            // Records the type given to GetReadyForNewCal. This is separate from CurrentAlcStep,
            // which tracks the step PerformCal last started.
            get { return alcTypePerform; }
            internal set { alcTypePerform = value; }
        }

        /// <summary>
        /// This function allows you to changed to the next step with out 
        /// reseting the steps or changing the calibrations type.
        /// </summary>
        public void ContinueNextStep()
        {
            try
            {
                // allowContinueStep is a one-time permission. It is cleared before advancing, so a
                // second call without re-enabling it throws CalSequenceError.
                if (allowContinueStep)
                {
                    allowContinueStep = false;
                    // Incrementing goes through CurrentStepNum's setter, which records
                    // PrevSequence and the new step's port. No cal is started here; only the
                    // active channel's current application is committed.
                    CurrentStepNum += 1;
                    SystemControl.Instance.ChannelCollection.ActiveChannel.
                               CurrentApplication.Commit();
                }
                else
                {
                    // Thrown whenever continuation is not enabled, including right after
                    // construction or after ClearAlcSequenceList.
                    throw new VNAArgumentException(ExceptionEnum.CalSequenceError,
                        "Cannot call ContinueNextStep, no step to follow", "Not Allowed.");
                }
            }
            catch (VNAArgumentException argE)
            {
                throw argE;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Sets up event handling for status of current calibration.
        /// </summary>
        /// <param name="subscribe">Subscription flag</param>
        private void SubscribeCalStatus(bool subscribe)
        {
            // With no current cal nothing happens, and subscribeEvents keeps its previous value.
            if (CurrentAlc != null)
            {
                if (subscribe)
                {
                    // Attaching is unconditional, so calling with true twice on the same cal would
                    // attach every handler twice. PerformCal detaches first for this reason.
                    CurrentAlc.PercentageCompleteChangeEvent +=
                                          new EventHandler<OneParamEventArg<float>>(
                                          CurrentAlc_PercentageCompleteChangeEvent);

                    CurrentAlc.CalStatusEvent += new EventHandler<OneParamEventArg<CalStatus>>(
                        IndividualCalStatusEvent);

                    CurrentAlc.CurrentAlcStepChangeEvent +=
                        new EventHandler<AlcStepEventArgs>(CurrentAlc_CurrentAlcStepChangeEvent);
                    CurrentAlc.PowerMeterErrorEvent +=
                                        new EventHandler<TwoParamEventArgs<PowerMeterError,
                                        DisplayInfoType>>(CurrentAlc_PowerMeterErrorEvent);
                    CurrentAlc.AlcMaxErrEvent +=
                                        new EventHandler<TwoParamEventArgs<float, DisplayInfoType>>
                                        (CurrentAlc_AlcMaxErrEvent);
                    CurrentAlc.AlcVerifyFailStatusEvent +=
                                        new EventHandler<AlcVerifyEventArgs>(
                                        CurrentAlc_AlcVerifyFailStatusEvent);
                    CurrentAlc.AlcPwrLevelBandEvent +=
                                        new EventHandler<TwoParamEventArgs<ALCBandEnum,
                                        DisplayInfoType>>(CurrentAlc_AlcPwrLevelBandEvent);
                    CurrentAlc.AlcWarningEvent +=
                                        new EventHandler<TwoParamEventArgs<ALCWarningInfo,
                                        DisplayInfoType>>(CurrentAlc_AlcWarningEvent);
                    CurrentAlc.AlcDisplayInfoWithDoubleValueEvent +=
                                        new EventHandler<DisplayInfoOneParamEventArgs<double>>
                                        (CurrentAlc_AlcDisplayInfoWithDoubleValueEvent);

                    // Both the Port1 and Port2 entries of AlcCalPorts are hooked, whichever port
                    // the step actually uses.
                    CurrentAlc.AlcCalPorts[PortNumberEnum.Port1].BandPerformEvent +=
                                        new EventHandler<OneParamEventArg<LowHighCalBand>>
                                        (ModularBBAlcCals_BandPerformEvent);

                    CurrentAlc.AlcCalPorts[PortNumberEnum.Port2].BandPerformEvent +=
                                        new EventHandler<OneParamEventArg<LowHighCalBand>>
                                        (ModularBBAlcCals_BandPerformEvent);

                    // The completion event is reached through a cast to the concrete AlcCal, so a
                    // current cal of any other IAlcCal type throws InvalidCastException here. That
                    // completion handler is what advances the step chain.
                    CurrentAlc.CalAbortCompleteEvent +=
                                        new EventHandler<OneParamEventArg<CalStatus>>(
                                        CurrentAlc_CalAbortCompleteEvent);

                    ((AlcCal)CurrentAlc).CalCompletedEvent +=
                                        new EventHandler<OneParamEventArg<CalStatus>>(
                                        CurrentAlc_CalCompletedEvent);
                    subscribeEvents = true;
                }
                else
                {
                    // Detaching runs only if handlers were recorded as attached. New delegate
                    // instances still remove the earlier ones, because delegates with the same
                    // target and method compare equal.
                    if (subscribeEvents)
                    {
                        CurrentAlc.PercentageCompleteChangeEvent -=
                                                    new EventHandler<OneParamEventArg<float>>(
                                                    CurrentAlc_PercentageCompleteChangeEvent);
                        CurrentAlc.CalStatusEvent -=
                                                    new EventHandler<OneParamEventArg<CalStatus>>(
                                                    IndividualCalStatusEvent);
                        CurrentAlc.CalStatusEvent -=
                                                    new EventHandler<OneParamEventArg<CalStatus>>(
                                                    IndividualCalStatusEvent);

                        CurrentAlc.CurrentAlcStepChangeEvent -=
                            new EventHandler<AlcStepEventArgs>(CurrentAlc_CurrentAlcStepChangeEvent);
                        CurrentAlc.PowerMeterErrorEvent -=
                                            new EventHandler<TwoParamEventArgs<PowerMeterError,
                                            DisplayInfoType>>(CurrentAlc_PowerMeterErrorEvent);
                        CurrentAlc.AlcMaxErrEvent -=
                                            new EventHandler<TwoParamEventArgs<float,
                                            DisplayInfoType>>(CurrentAlc_AlcMaxErrEvent);
                        CurrentAlc.AlcVerifyFailStatusEvent -=
                                            new EventHandler<AlcVerifyEventArgs>(
                                            CurrentAlc_AlcVerifyFailStatusEvent);
                        CurrentAlc.AlcPwrLevelBandEvent -=
                                            new EventHandler<TwoParamEventArgs<ALCBandEnum,
                                            DisplayInfoType>>(CurrentAlc_AlcPwrLevelBandEvent);
                        CurrentAlc.AlcWarningEvent -=
                                            new EventHandler<TwoParamEventArgs<ALCWarningInfo,
                                            DisplayInfoType>>(CurrentAlc_AlcWarningEvent);
                        CurrentAlc.AlcDisplayInfoWithDoubleValueEvent -=
                                            new EventHandler<DisplayInfoOneParamEventArgs<double>>
                                            (CurrentAlc_AlcDisplayInfoWithDoubleValueEvent);

                        CurrentAlc.AlcCalPorts[PortNumberEnum.Port1].BandPerformEvent -=
                                            new EventHandler<OneParamEventArg<LowHighCalBand>>
                                            (ModularBBAlcCals_BandPerformEvent);

                        CurrentAlc.AlcCalPorts[PortNumberEnum.Port2].BandPerformEvent -=
                                            new EventHandler<OneParamEventArg<LowHighCalBand>>
                                            (ModularBBAlcCals_BandPerformEvent);

                        CurrentAlc.CalAbortCompleteEvent -=
                                            new EventHandler<OneParamEventArg<CalStatus>>(
                                            CurrentAlc_CalAbortCompleteEvent);

                        ((AlcCal)CurrentAlc).CalCompletedEvent -=
                                            new EventHandler<OneParamEventArg<CalStatus>>(
                                            CurrentAlc_CalCompletedEvent);
                    }
                    // Cleared whether or not anything was detached, so the next detach call is
                    // skipped until the next subscribe.
                    subscribeEvents = false;
                }
            }
        }

        #endregion

        #region ModularBB alc cals pubic events
        /// <summary>
        /// These public events mirror the current cal object's events. The private handlers below
        /// re-raise each one while that cal is subscribed.
        /// </summary>
        public event EventHandler<AlcVerifyEventArgs> AlcVerifyFailStatusEvent;

        /// <summary>
        /// Event to notify when the Current Alc Step Has Changed
        /// </summary>
        public event EventHandler<AlcStepEventArgs> CurrentAlcStepChangeEvent;

        /// <summary>
        /// Forwarded from the current cal's power meter errors, with the original sender.
        /// </summary>
        public event EventHandler<TwoParamEventArgs<PowerMeterError, DisplayInfoType>>
            PowerMeterErrorEvent;

        /// <summary>
        /// Raised when the cal status is updated while performing cal.
        /// </summary>
        public event EventHandler<OneParamEventArg<CalStatus>> CalStatusEvent;

        /// <summary>
        /// Event to notify when the Alc Percentage is changed
        /// </summary>
        public event EventHandler<OneParamEventArg<float>> PercentageCompleteChangeEvent;

        /// <summary>
        /// Event to notify when the Cal Abort operations is complete
        /// </summary>
        public event EventHandler<OneParamEventArg<CalStatus>> CalAbortCompleteEvent;

        /// <summary>
        /// Forwarded from the current cal, but this class is passed as the sender.
        /// </summary>
        public event EventHandler<TwoParamEventArgs<float, DisplayInfoType>> AlcMaxErrEvent;

        public event EventHandler<TwoParamEventArgs<ALCBandEnum, DisplayInfoType>>
                                    AlcPwrLevelBandEvent;

        public event EventHandler<TwoParamEventArgs<ALCWarningInfo, DisplayInfoType>>
                                    AlcWarningEvent;

        public event EventHandler<DisplayInfoOneParamEventArgs<double>>
                                    AlcDisplayInfoWithDoubleValueEvent;

        /// <summary>
        /// Raised for band changes on either port of the current cal, because both port entries are
        /// hooked.
        /// </summary>
        public event EventHandler<OneParamEventArg<LowHighCalBand>> BandPerformEvent;

        #endregion

        #region ModularBB Alc Cal private events

        /// <summary>
        /// Cal abort complete put here to keep consistent with name convention
        /// of the cal classes
        /// </summary>
        private void CurrentAlc_CalAbortCompleteEvent(object sender,
                    OneParamEventArg<CalStatus> e)
        {
            // Detaches from the current cal before forwarding, so no further events from the
            // aborted cal reach subscribers. Neither CalInProgress nor the step index is changed
            // here.
            SubscribeCalStatus(false);
            if (CalAbortCompleteEvent != null)
            {
                CalAbortCompleteEvent(sender, e);
            }
        }

        private void CurrentAlc_PercentageCompleteChangeEvent(object sender,
                                                        OneParamEventArg<float> e)
        {
            // Each forwarder passes the original sender through, so subscribers see the cal
            // object, not this class, as the source. A null check skips the call when nobody is
            // subscribed.
            if (PercentageCompleteChangeEvent != null)
            {
                PercentageCompleteChangeEvent(sender, e);
            }
        }

        private void ModularBBAlcCals_BandPerformEvent(object sender,
                                              OneParamEventArg<LowHighCalBand> e)
        {
            // Raised for either port's band change.
            if (BandPerformEvent != null)
            {
                BandPerformEvent(sender, e);
            }
        }

        private void CurrentAlc_AlcDisplayInfoWithDoubleValueEvent(object sender,
                                                            DisplayInfoOneParamEventArgs<double> e)
        {
            if (AlcDisplayInfoWithDoubleValueEvent != null)
            {
                AlcDisplayInfoWithDoubleValueEvent(sender, e);
            }
        }

        private void CurrentAlc_AlcWarningEvent(object sender,
                                               TwoParamEventArgs<ALCWarningInfo, DisplayInfoType> e)
        {
            if (AlcWarningEvent != null)
            {
                AlcWarningEvent(sender, e);
            }
        }

        private void CurrentAlc_AlcPwrLevelBandEvent(object sender,
                                               TwoParamEventArgs<ALCBandEnum, DisplayInfoType> e)
        {
            if (AlcPwrLevelBandEvent != null)
            {
                AlcPwrLevelBandEvent(sender, e);
            }
        }



        private void CurrentAlc_AlcVerifyFailStatusEvent(object sender, AlcVerifyEventArgs e)
        {
            if (AlcVerifyFailStatusEvent != null)
            {
                AlcVerifyFailStatusEvent(sender, e);
            }
        }

        private void CurrentAlc_AlcMaxErrEvent(object sender, 
                             TwoParamEventArgs<float, DisplayInfoType> e)
        {
            if (AlcMaxErrEvent != null)
            {
                // Unlike the other forwarders, this one passes this class as the sender instead of
                // the cal object.
                AlcMaxErrEvent(this, e);
            }
        }



        private void CurrentAlc_PowerMeterErrorEvent(object sender,
                            TwoParamEventArgs<PowerMeterError, DisplayInfoType> e)
        {
            if (PowerMeterErrorEvent != null)
            {
                PowerMeterErrorEvent(sender, e);
            }
        }

        private void CurrentAlc_CurrentAlcStepChangeEvent(object sender, AlcStepEventArgs e)
        {
            if (CurrentAlcStepChangeEvent != null)
            {
                CurrentAlcStepChangeEvent(sender, e);
            }
        }

        /// <summary>
        /// Call back for the individual IF/RF/BB Calibration to indicate what is the
        /// status of the calibartion 
        /// </summary>
        private void IndividualCalStatusEvent(object sender, OneParamEventArg<CalStatus> e)
        {
            // Reports each individual IF, RF or Base step's status; the overall chain is advanced
            // separately through CurrentAlc_CalCompletedEvent.
            if (CalStatusEvent != null)
            {
                CalStatusEvent(sender, e);
            }
        }

        /// <summary>
        /// Call back function from IF/RF/BB Calibration to indicate whether the cal is 
        /// complete or not
        /// </summary>
        private void CurrentAlc_CalCompletedEvent(object sender, OneParamEventArg<CalStatus> e)
        {
            // Each cal's completion is what moves the calibration to its next step.
            SetCalCompletStatus(e);
        }
        #endregion

        #region ModularBB Alc Cal private methods
        #region public methods
        /// <summary>
        /// Allows the user to abort the current calibration opperation.
        /// </summary>
        public void AbortCal()
        {
            // Does nothing when no step has been started yet. Otherwise the abort is delegated to
            // the cal currently running.
            if (CurrentAlc != null)
            {
                CurrentAlc.AbortCal();
            }
        }
        #endregion

        /// <summary>
        /// Perfrom the actual Cal operation on the CurrentStep.
        /// Port to use and band to use is also extracted from te
        /// CurrentAlcStep object.
        /// </summary>
        private void PerformCal()
        {
            try
            {
                // Detaches from whichever cal ran the previous step before CurrentAlc is replaced,
                // so the handlers are removed from the right object.
                SubscribeCalStatus(false);
                // A null CurrentAlcSequence (step index past the list) throws
                // NullReferenceException here. The general catch logs it, clears CalInProgress and
                // rethrows it.
                switch (CurrentAlcSequence.Step)
                {
                    case ModularBBAlcEnum.Base:
                        CurrentAlc = BaseCal;
                        CurrentAlcStep = ModularBBAlcEnum.Base;
                        break;
                    case ModularBBAlcEnum.IF:
                        CurrentAlc = IFLevelingCal;
                        CurrentAlcStep = ModularBBAlcEnum.IF;
                        break;
                    case ModularBBAlcEnum.RF:
                        CurrentAlc = RFLevelingCal;
                        CurrentAlcStep = ModularBBAlcEnum.RF;
                        break;
                    // Any other step kind, such as Trasition, leaves CurrentAlc and CurrentAlcStep
                    // as they were for the previous step.
                    default:
                        break;
                }
                // Subscribing before the start call means events raised by the cal during that
                // call are forwarded. The partial type is Current, and the port and band come from
                // the step entry.
                SubscribeCalStatus(true);
                CurrentAlc.PerformOnePortLowOrHighBand(ALCPartialType.Current, CurrentAlcSequence.PortUse,
                    CurrentAlcSequence.BandType);

            }
            catch (VNAArgumentException vargE)
            {
                // Every failure path detaches first, so a failed start leaves no handlers attached
                // to the cal.
                SubscribeCalStatus(false);
                throw vargE;
            }
            catch (VNASystemException vsysE)
            {
                SubscribeCalStatus(false);
                throw vsysE;
            }
            catch (Exception e)
            {
                SubscribeCalStatus(false);
                // Only this path logs and clears CalInProgress. It uses a bare throw, which keeps
                // the original stack trace.
                MtELWrapper.WriteErrorToEventLog("Exception in PerformCal in AlcCal.cs", e);
                HardwareController.CalInProgress = false;
                throw;
            }
        }

        /// <summary>
        /// Sets the status of the Calibration Step rather the cal is complete or in
        /// progress. Also increments the CurrentStep.
        /// </summary>
        private void SetCalCompletStatus(OneParamEventArg<CalStatus> arg)
        {
            // The index is advanced before the status is checked, whether the step succeeded or
            // not, so after a failure CurrentStepNum points past the failed step.
            CurrentStepNum += 1;
            // Example with four Low-band steps: completing step 0 moves the index to 1, which is
            // below 4, so step 1 starts. Completing step 3 moves it to 4, equal to Count, so
            // CalComplete runs. A status other than Success goes straight to CalComplete.
            if (arg.Arg1 == CalStatus.Success && CurrentStepNum <= AlcSequenceNeeded.Count)
            {
                if (CurrentStepNum != AlcSequenceNeeded.Count)
                {
                    // Marks that more steps remain in this run.
                    HardwareController.InMultipleCals = true;

                    // CurrentAlcSequence is non-null here because the index is below Count. A
                    // Trasition step or an aborting system stops the chain without starting a cal
                    // or calling CalComplete, so CalInProgress keeps its value.
                    if (CurrentAlcSequence.Step != ModularBBAlcEnum.Trasition && SystemControl.Instance.SystemState != SystemStateEnum.Aborting)
                    {
                        PerformCal();
                        // The active channel's application is committed after each following step
                        // starts.
                        SystemControl.Instance.ChannelCollection.ActiveChannel.
                                CurrentApplication.Commit();
                    }
                }
                else
                {
                    CalComplete(arg);
                }
            }
            else
            {                
                CalComplete(arg);
            }
        }

        private void CalComplete(OneParamEventArg<CalStatus> arg)
        {
            // Ends the run on the hardware controller, whichever status arrived.
            HardwareController.CalInProgress = false;
        }
        #endregion

        #region members

        private IIHardwareCalController hwController;

        /// <summary>
        /// Port of the current step, refreshed by CurrentStepNum's setter. It starts at Port1.
        /// </summary>
        private PortNumberEnum currentALCPortPerform = PortNumberEnum.Port1;

        /// <summary>
        /// alcTypePerform is the type given to GetReadyForNewCal. currentAlcTypePerform is the kind
        /// of the step PerformCal last started.
        /// </summary>
        private ModularBBAlcEnum alcTypePerform = ModularBBAlcEnum.Base;
        private ModularBBAlcEnum currentAlcTypePerform = ModularBBAlcEnum.Base;

        /// <summary>
        /// Shared by GenerateALCSequence, ClearAlcSequenceList and every read of the current step.
        /// </summary>
        private List<IModularBBAlcSequence> alcSequenceNeeded;

        /// <summary>
        /// Permission for a single ContinueNextStep call.
        /// </summary>
        private bool allowContinueStep;
        /// <summary>
        /// Step index into alcSequenceNeeded; its range is described at CurrentStepNum.
        /// </summary>
        private int currentStepNum = 0;
        private IAlcCal currentAlc = null;
        private IModularBBAlcSequence prevSequence = null;
        /// <summary>
        /// The IF, RF and Base cals per group, null until assigned through the internal setters.
        /// </summary>
        private IAlcCal ifCal125G = null;
        private IAlcCal rfCal125G = null;
        private IAlcCal baseCal125G = null;

        private IAlcCal ifCal150G = null;
        private IAlcCal rfCal150G = null;
        private IAlcCal baseCal150G = null;

        private IAlcCal ifCal220G = null;
        private IAlcCal rfCal220G = null;
        private IAlcCal baseCal220G = null;

        /// <summary>
        /// True while handlers are attached to currentAlc. It guards the detach branch of
        /// SubscribeCalStatus.
        /// </summary>
        private bool subscribeEvents;
        /// <summary>
        /// The module passed to the last Perform call, read by the slot selectors.
        /// </summary>
        private ModularBBModule moduleType;
        #endregion


        #region Internal Members
        /// <summary>
        /// Holds the current alc type used in performing the alc cal
        /// </summary>
        public ModularBBAlcEnum CurrentAlcStep
        {
            get { return currentAlcTypePerform; }
            internal set 
            {
                try
                {
                    // Updated by PerformCal for Base, IF and RF steps. Other step kinds leave it
                    // unchanged.
                    currentAlcTypePerform = value; 
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception occurs in CurrentAlcStep in AlcCal.cs",e);
                }
            }
        }

        /// <summary>
        /// Returns the Current power meter port used to perform the ALC Cal
        /// </summary>
        public PortNumberEnum CurrentPortPerform
        {
            // Follows the current step's port through CurrentStepNum's setter, and is not changed
            // past the end of the list.
            get { return currentALCPortPerform; }
            internal set { currentALCPortPerform = value; }
        }

        /// <summary>
        /// Checks that a modular broadband option is installed.
        /// </summary>
        private void CheckIfCanPerformCal()
        {
            try
            {
                // If no modular option is reported, an OptionNotAvailable VNASystemException is
                // thrown, which the Perform methods pass on to their callers.
                if (!SystemControl.Instance.Configuration.OptionsAvailable.AnyModularOptionsAvail)
                {
                    throw new VNASystemException(ExceptionEnum.OptionNotAvailable,
                        "Requires option 80/81,82/83,84/85, or 86/87.", "Not Available");
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Clears the old ALC steps.
        /// </summary>
        private void ClearAlcSequenceList()
        {
            // Called before GenerateALCSequence, which only appends, so steps from an earlier run
            // do not remain. It also revokes any pending ContinueNextStep permission.
            allowContinueStep = false;
            AlcSequenceNeeded.Clear();
        }

        public ModularBBModule ModBBModule
        {
            // Set at the start of each Perform method. It decides which group of cal slots
            // IFLevelingCal, RFLevelingCal and BaseCal return.
            get { return moduleType; }
            internal set { moduleType = value; }
        }
        #endregion

    }
}
