/*
 * Runs and persists a millimeter-wave ALC hardware calibration for a modular module, keeping one
 * per-port collection for LINEAR (IF) leveling and another for GEOMETRIC (RF) leveling. PerformCal
 * records the port and leveling, sets action flags, subscribes to out-of-range power messages and
 * starts the cal through the hardware controller; LogStatus then takes the outcome, either saving
 * the result to a file or reloading the last saved file. SaveCal pulls coefficients from the DSP
 * into each port's SavedCal and writes them as XML. LoadCal parses that XML into each port's
 * LoadedCal and pushes every port that was read through HardwareController.LoadCalFile. The field
 * saveRecallLevelingType, set first by SaveCal and LoadCal, steers every helper in those paths to
 * the matching collection, DSP module type and header text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Runtime.Serialization; 
using System.Xml;
using RalleRa;
using AC_IntCommonInterfaces;
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.HardwareAbstraction;
using AC_MiddleTier.Impl.ActionClass; 
using VNAException = AC_MiddleTierPublic.VNAException;
using XMLHelper = Mobius_USB_Interface.XMLHelper;
using MiddleTier = AC_MiddleTier.Impl;
namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Serialization carries only the leveling type and the setup object on top of the base class
    /// state; the port collections and start packet come from the public constructor.
    /// </summary>
    [Serializable()]
     internal class ModMMAlcCal : BaseHardwareCal, IModMMAlcCal, System.Runtime.Serialization.ISerializable
    {
        /// <summary>
        /// Number of bands allocated in every coefficient set built by
        /// CreateNewAlcCoefficientCalStruct.
        /// </summary>
        private const int ALC_TOTAL_BANDS = 26;
        /// <summary>
        /// Length of each band's Dac and Pwr arrays; GetLinearRegion also uses it as the length of
        /// the band 0 power curve it scans.
        /// </summary>
        private const int ALC_NUM_POINTS = 200;
        /// <summary>
        /// Length of each band's Freq and LvlPwrOfst arrays; only Freq[0] and Freq[1] (band start
        /// and stop) are written to or read from files here.
        /// </summary>
        private const int ALC_MAX_FREQ_POINTS = 45;

        //parameters
        private MTEnum.PortNumberEnum currentPortPerform = MTEnum.PortNumberEnum.Port1;
        /// <summary>
        /// Ports calibrated with LINEAR leveling; chosen whenever the leveling in use is not
        /// GEOMETRIC.
        /// </summary>
        private IModMMAlcCalPortCollection portCollections;
        /// <summary>
        /// Ports calibrated with GEOMETRIC leveling; the GEOMETRIC branches of the save, load and
        /// existence checks read this one instead.
        /// </summary>
        private IModMMAlcCalPortCollection rfPortCollections;
        /// <summary>
        /// Start command handed to the hardware controller; PerformCal overwrites its Status and
        /// SubStatus on every run, so the constructor's port 1 is only an initial value.
        /// </summary>
        private GenericStartThreeParam<DspConst.START_FUNCTION, DspConst.PORT_NUM_TYPE, DspConst.POWER_METER_CHANNEL_TYPE> genericStart;
        private IModMMAlcCalSetup calInputSetup; 
        /// <summary>
        /// Backing delegate for LevelingTypeChangedEvent; the LevelingType setter raises it with
        /// the new value.
        /// </summary>
        private EventHandler<OneParamEventArg<MTEnum.mmWaveAlcSourceLevelingType>> levelingTypeChangedEvent;
        /// <summary>
        /// Kept in step with sourceLvlingType: Linear pairs with LINEAR, Geometric with GEOMETRIC;
        /// UnKnown pairs with LINEAR after SetToDefault but with GEOMETRIC after the LevelingType
        /// setter or InitializeFromClone.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.mmWaveAlcSourceLevelingType levelingType;
        private AC_MiddleTierPublic.MTEnum.SourceLeveling sourceLvlingType; 
        /// <summary>
        /// Static, so one flag is shared by every instance; it stops ListenToEvent from attaching
        /// the display handler twice, and each constructor call resets it to false.
        /// </summary>
        private static bool alreadyListening = false;
        /// <summary>
        /// When true, LoadCal shows a loading message and skips its own re-save, sweep restart and
        /// front panel enable.
        /// </summary>
        private bool isSendingALCCals = false;
        /// <summary>
        /// Leveling chosen by the last SaveCal or LoadCal call; GetCal, GetAlcCal,
        /// WriteContentToFile, GenerateALCHeader, ReadAlcCalPortDetail and GetAppropriateCalName
        /// all read it, so it must be set before any of them run.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.SourceLeveling saveRecallLevelingType; 

        private MTEnum.ModuleType moduleType = MTEnum.ModuleType.NONE;

        private DspConst.START_FUNCTION startFunction = DspConst.START_FUNCTION.NONE;

        /// <summary>
        /// Set from genericStart.Status in PerformCal and passed as the start function to
        /// HardwareController.Perform.
        /// </summary>
        public DspConst.START_FUNCTION StartFunction
        {
            get { return this.startFunction; }
            set
            {
                this.startFunction = value;
            }
        }

        /// <summary>
        /// Turns the given flags on and then calls SettingChanges on the action class so it acts on
        /// them; several flags can be combined with the bitwise OR as PerformCal does.
        /// </summary>
        private void SetAction(ActionBitField.Flag actionFlag)
        {
            this.ActionClass.ActionFlag.SetOn(actionFlag);
            this.ActionClass.SettingChanges();
        }
        
        internal MTEnum.ModuleType ModuleType
        {
            get { return this.moduleType; }
            set
            {
                this.moduleType = value;
            }
        }


        /// <summary>
        /// Both collections are sized from maxPort, so port indexes up to maxPort are valid in
        /// either one.
        /// </summary>
        public ModMMAlcCal(IIHardwareCalController ctrl, MTEnum.PortNumberEnum maxPort, AC_MiddleTierPublic.MTEnum.ModuleType type): base(ctrl) 
        {
            this.moduleType = type;
            this.portCollections = new ModMMAlcCalPortCollection(maxPort);
            this.rfPortCollections = new ModMMAlcCalPortCollection(maxPort); 
            //power cal Generic start 
            GenericStart = new GenericStartThreeParam<DspConst.START_FUNCTION, DspConst.PORT_NUM_TYPE, DspConst.POWER_METER_CHANNEL_TYPE>(DspConst.START_FUNCTION.START_MODULAR_MM_ALC_CAL, DspConst.PORT_NUM_TYPE.PORT_1, DspConst.POWER_METER_CHANNEL_TYPE.POWER_METER_A);

            this.calInputSetup = new ModMMAlcCalSetup(); 
            // Clears the shared static flag, which also affects any other instance that had
            // already subscribed.
            alreadyListening = false;
        }

        /// <summary>
        /// Attaches or detaches the display handler once, guarded by the static flag; removal with
        /// a fresh delegate works because delegates compare equal when target and method match.
        /// </summary>
        void ListenToEvent(bool listen)
        {
            if (listen && !alreadyListening)
            {
                SystemControl.Instance.DisplayInfoUtil.DisplayInfoWithDoubleEvent += 
                    new EventHandler<AC_MiddleTierPublic.DisplayInfoOneParamEventArgs<double>>(DisplayInfoUtil_DisplayInfoWithDoubleEvent); 
                alreadyListening = true; 
            }
            else if (!listen && alreadyListening)
            {
                SystemControl.Instance.DisplayInfoUtil.DisplayInfoWithDoubleEvent -= 
                    new EventHandler<AC_MiddleTierPublic.DisplayInfoOneParamEventArgs<double>>(DisplayInfoUtil_DisplayInfoWithDoubleEvent);
                alreadyListening = false; 
            }

        }
        
        #region ISerializable Members

        /// <summary>
        /// Reads back the two keys written by GetObjectData, so the key strings must stay identical
        /// in both places; a failure is logged and rethrown, unlike GetObjectData which only logs.
        /// </summary>
        protected ModMMAlcCal(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {
                this.calInputSetup = (ModMMAlcCalSetup)info.GetValue("CalInputSetup", typeof(ModMMAlcCalSetup));
                levelingType = (AC_MiddleTierPublic.MTEnum.mmWaveAlcSourceLevelingType)info.GetValue("LevelingType", typeof(AC_MiddleTierPublic.MTEnum.mmWaveAlcSourceLevelingType)); 
            }
            catch (Exception ex)
            {
                MiddleTier.MtELWrapper.WriteErrorToEventLog("Error in serialization of ModMMAlcCal.", ex);
                throw;
            }
        }

        /// <summary>
        /// Writes the base state first, then the leveling type and setup object; any exception is
        /// logged and not rethrown, so the caller gets a partial SerializationInfo without an
        /// error.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                base.GetObjectData(info, context);
                info.AddValue("LevelingType", this.levelingType); 
                info.AddValue("CalInputSetup", this.calInputSetup); 
            }
            catch (Exception ex)
            {
                MiddleTier.MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of LinearPowerCalibration.", ex);
            }
        }

        /// <summary>
        /// Copies the leveling type by field and derives sourceLvlingType (Linear gives LINEAR,
        /// Geometric or UnKnown gives GEOMETRIC), so no event fires and no action flags are set; a
        /// null clone falls back to SetToDefault and every exception is swallowed.
        /// </summary>
        internal void InitializeFromClone(IModMMAlcCal clone)
        {
            try
            {
                if (clone != null)
                {
                    levelingType = clone.LevelingType;
                    if (levelingType == AC_MiddleTierPublic.MTEnum.mmWaveAlcSourceLevelingType.Linear)
                    {
                        sourceLvlingType = AC_MiddleTierPublic.MTEnum.SourceLeveling.LINEAR;
                    }
                    else
                    {
                        sourceLvlingType = AC_MiddleTierPublic.MTEnum.SourceLeveling.GEOMETRIC;
                    }
                    ((ModMMAlcCalSetup)calInputSetup).InitializeFromClone(clone.CalInputSetup);
                }
                else
                {
                    SetToDefault();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Resets by field to UnKnown leveling with LINEAR source leveling and resets the setup; no
        /// event is raised and exceptions are swallowed.
        /// </summary>
        internal void SetToDefault()
        {
            try
            {
                levelingType = AC_MiddleTierPublic.MTEnum.mmWaveAlcSourceLevelingType.UnKnown;
                sourceLvlingType = AC_MiddleTierPublic.MTEnum.SourceLeveling.LINEAR;
                ((ModMMAlcCalSetup)calInputSetup).SetToDefault();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Every double-valued display message that arrives while subscribed is treated as an
        /// out-of-range power reading: it is logged and the running cal is aborted, and the value
        /// in e is not inspected; the handler is attached only between PerformCal and LogStatus.
        /// </summary>
        void DisplayInfoUtil_DisplayInfoWithDoubleEvent(object sender, AC_MiddleTierPublic.DisplayInfoOneParamEventArgs<double> e)
        {
            MiddleTier.MtELWrapper.WriteErrorToServiceLog("Alc Cal Msg: Power measurement out of range");
            HardwareController.AbortCurrentCal(); 
        }

        #endregion

        #region IModMMAlcCal Members

        /// <summary>
        /// Start packet passed to the hardware controller; PerformCal writes its port and start
        /// function before each run.
        /// </summary>
        public GenericStartThreeParam<DspConst.START_FUNCTION, DspConst.PORT_NUM_TYPE, DspConst.POWER_METER_CHANNEL_TYPE> GenericStart
        {
            get
            {
                return this.genericStart;
            }
            set
            {
                this.genericStart = value;
            }
        }

        /// <summary>
        /// Stamps the active port's status with the current time; at completion
        /// AssignTimeStampToDSPTimeStamp copies this stamp into the status TimeStamp.
        /// </summary>
        public override void GenerateDSPTimeStamp()
        {
            ((HardwareCalStatus)this.ActiveAlc.CalInfo).DspTimeStamp = new TimeStamp(DateTime.Now);
        }
       

        /// <summary>
        /// Uses the leveling already stored in sourceLvlingType, so repeating a cal keeps the last
        /// leveling chosen.
        /// </summary>
        public bool PerformCal(MTEnum.PortNumberEnum portNum)
        {
            return PerformCal(portNum, this.SourceLeveling);
        }

        /// <summary>
        /// Order matters: the port is validated first so a bad port throws before any state
        /// changes, then leveling, cal enum, setup, action flags and start packet are set before
        /// the handler is attached and Perform runs. It returns true even when a general exception
        /// was logged; only the two VNA exception types reach the caller, after LevelingType is
        /// reset to UnKnown.
        /// </summary>
        public bool PerformCal(MTEnum.PortNumberEnum portNum, AC_MiddleTierPublic.MTEnum.SourceLeveling type)
        {
            bool ret = true;
          
            try
            {
                // The setter throws for ports above Port2 unless the external ports test set is
                // on.
                this.CurrentPortPerform = portNum;
                sourceLvlingType = type; 
                 
                // Defaults to the IF cal; for example, type GEOMETRIC turns levelingType into
                // Geometric and toPerform into the RF leveling cal.
                MTEnum.HardwareCalEnum toPerform = AC_MiddleTierPublic.MTEnum.HardwareCalEnum.HARDWARE_CAL_MODULAR_MM_IF_LEVELING_ALC;
                if (type == MTEnum.SourceLeveling.LINEAR)
                {
                    this.levelingType = AC_MiddleTierPublic.MTEnum.mmWaveAlcSourceLevelingType.Linear;
                }
                else
                {
                    this.levelingType = AC_MiddleTierPublic.MTEnum.mmWaveAlcSourceLevelingType.Geometric;
                    toPerform = AC_MiddleTierPublic.MTEnum.HardwareCalEnum.HARDWARE_CAL_MODULAR_MM_RF_LEVELING_ALC; 
                }

                ((ModMMAlcCalSetup)this.CalInputSetup).PerformCal(); 

                // Stop sweep, start sweep, apply hardware cal config and send setup config are all
                // requested before the cal starts.
                SetAction(ActionBitField.Flag.SendStopSweep | ActionBitField.Flag.SendStartSweep | ActionBitField.Flag.SendApplyHwCalConfig | ActionBitField.Flag.SendModMMALCSetupConfig);

                // Maps the port enum to the DSP port value the start command carries.
                this.genericStart.SubStatus = ActionHelper.GetDSPPort(portNum);
                this.genericStart.Status = DspConst.START_FUNCTION.START_MODULAR_MM_ALC_CAL; 

                this.StartFunction = this.genericStart.Status;

                // Attached before Perform so an out-of-range power message during the cal aborts
                // it; LogStatus detaches it again.
                ListenToEvent(true); 
                this.HardwareController.Perform(this.StartFunction, this, toPerform);
            }
            catch (AC_MiddleTierPublic.VNAException.VNAArgumentException)
            {
                // Goes through the property, not the field, so SourceLeveling, listeners and the
                // apply flag follow the reset.
                LevelingType = AC_MiddleTierPublic.MTEnum.mmWaveAlcSourceLevelingType.UnKnown;
                throw;
            }
            catch (AC_MiddleTierPublic.VNAException.VNASystemException)
            {

                LevelingType = AC_MiddleTierPublic.MTEnum.mmWaveAlcSourceLevelingType.UnKnown;

                throw;
            }
            catch (Exception ex)
            {
                // Other failures are only logged and the method still returns true.
                MiddleTier.MtELWrapper.WriteErrorToEventLog("Exception in PerformCal in ModMMAlcCal.cs", ex); 
            }

            return ret;
        }


        /// <summary>
        /// Repeats the cal with the stored port and leveling.
        /// </summary>
        public bool PerformCal()
        {
            return PerformCal(currentPortPerform, this.sourceLvlingType); 
        }

        #endregion

        #region IModMMAlc Members

        public IModMMAlcCalPortCollection AlcCalPorts
        {
            get { return portCollections; }
        }

        public IModMMAlcCalPortCollection AlcRFCalPorts
        {
            get { return rfPortCollections; }
        }

        /// <summary>
        /// Chooses by the leveling of the current cal, not by saveRecallLevelingType, so it matches
        /// what PerformCal last set.
        /// </summary>
        private IModMMAlcCalPortCollection ActiveAlcCalPorts
        {
            get 
            {
                if (this.SourceLeveling == AC_MiddleTierPublic.MTEnum.SourceLeveling.LINEAR)
                    return portCollections;

                return rfPortCollections;
            }
        }

        /// <summary>
        /// Port status being calibrated: the active collection indexed by CurrentPortPerform, read
        /// by GenerateDSPTimeStamp.
        /// </summary>
        public IModMMAlcPort ActiveAlc
        {
            get
            {
                return this.ActiveAlcCalPorts[this.CurrentPortPerform]; 
            }
        }
       
        /// <summary>
        /// Scans band 0 of Port1's loaded LINEAR coefficients for a run of points where power keeps
        /// rising: a forward pass finds a lower bound, a backward pass an upper bound, and when
        /// both passes find their runs the bounds are pulled in to where the power curve crosses
        /// zero.
        /// </summary>
        private void GetLinearRegion()
        {
            ModMMAlcPort port1 = (ModMMAlcPort)this.AlcCalPorts[MTEnum.PortNumberEnum.Port1];

            //Always use port1 cal because this one should always be calibrated 
            DspConst.ALC_CAL_COEFFICIENTS calCoef = port1.LoadedCal;

            bool bpwrHolding7 = false;
            bool bpwrHolding4 = false;
            int continousHolding = 0;
            int LowerBoundIndex = 0;
            int UpperBoundIndex = 0;
            float currentPwr, nextPwr;
            // Tolerance in the units of Pwr: a step counts as holding unless power falls by more
            // than 1.0.
            float smallEpsilon = 1.0F; 


            // Stops at index 197 so the pair (i, i+1) stays inside the 200-point curve.
            for (int i = 0; i < ALC_NUM_POINTS - 2; i++)
            {
                currentPwr = calCoef.Alc_Cal[0].Pwr[i];
                nextPwr = calCoef.Alc_Cal[0].Pwr[i + 1];
                
                // Example: Pwr starting 5, 2, 3, 4, 5, 6, 7, 8, 9 gives a drop of 3 from index 0
                // to 1, so LowerBoundIndex becomes 1; the next seven steps all hold, the count
                // reaches 7 and the loop stops with LowerBoundIndex 1.
                if (nextPwr + smallEpsilon >= currentPwr)
                {
                    if (!bpwrHolding7)
                        continousHolding++;
                }
                else
                {
                    if (!bpwrHolding7)
                    {
                        LowerBoundIndex = i + 1;
                        continousHolding = 0;
                    }
                }

                // Seven consecutive holding steps fix the lower bound; if that never happens,
                // LowerBoundIndex stays at the point after the last drop.
                if (!bpwrHolding7 && continousHolding >= 7)
                {
                    bpwrHolding7 = true;
                    break;
                }

            }

            // Find the upper bound
            bpwrHolding4 = false;
            // Starts at the last point so an upper bound is defined even when no drop is found.
            UpperBoundIndex = ALC_NUM_POINTS - 1;
            continousHolding = 0;
            for (int i = ALC_NUM_POINTS - 1; i >= LowerBoundIndex; i--)
            {
                currentPwr = calCoef.Alc_Cal[0].Pwr[i];
                nextPwr = calCoef.Alc_Cal[0].Pwr[i - 1];
                
                // Walking downward, a step holds when power at i is not more than 1.0 below power
                // at i-1; otherwise the upper bound moves to i-1 and the count restarts.
                if (nextPwr - smallEpsilon <= currentPwr)
                {
                    if (!bpwrHolding4)
                        continousHolding++;
                }
                else
                {
                    if (!bpwrHolding4)
                    {
                        UpperBoundIndex = i - 1;
                        continousHolding = 0;
                    }
                }

                // Four consecutive holding steps from the top fix the upper bound.
                if (!bpwrHolding4 && continousHolding >= 4)
                {
                    bpwrHolding4 = true;
                    break;
                }

            }

                // The zero-crossing refinement runs only when both the 7-step and the 4-step runs
                // were found.
                if (bpwrHolding4)
                {
                    if (bpwrHolding7)
                    {
                        // Find 0 dBm crossover for the upper bound
                        for (int i = UpperBoundIndex; i >= LowerBoundIndex; i--)
                        {
                            currentPwr = calCoef.Alc_Cal[0].Pwr[i];
                            nextPwr = calCoef.Alc_Cal[0].Pwr[i - 1];
                            // Example: Pwr[120] = -0.4 and Pwr[119] = 0.6 moves the upper bound to
                            // 119, the last point above zero before the sign change.
                            if (currentPwr < 0 && nextPwr > 0)
                            {
                                UpperBoundIndex = i - 1;
                                continousHolding = 0;
                                break;
                            }
                        }

                        // Find 0 dBm crossover for the lower bound.
                        for (int i = LowerBoundIndex; i < UpperBoundIndex; i++)
                        {
                            currentPwr = calCoef.Alc_Cal[0].Pwr[i];
                            nextPwr = calCoef.Alc_Cal[0].Pwr[i + 1];
                            // Example: Pwr[30] = 0.2 and Pwr[31] = -0.1 moves the lower bound to
                            // 31, the first point below zero after the crossing.
                            if (currentPwr > 0 && nextPwr < 0)
                            {
                                LowerBoundIndex = i + 1;
                                break;
                            }
                        }
                    }
                }

        }

        /// <summary>
        /// Port being calibrated; it is used to index the active collection and in log text.
        /// </summary>
        public MTEnum.PortNumberEnum CurrentPortPerform 
        {
            get { return this.currentPortPerform; }
            set
            {
                if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn == false)
                {
                    // Relies on the numeric order of the port enum: anything past Port2 is
                    // rejected when the external test set is off.
                    if (value > MTEnum.PortNumberEnum.Port2)
                        throw new AC_MiddleTierPublic.VNAException.VNAArgumentOutOfRangeException(AC_MiddleTierPublic.VNAException.ExceptionEnum.ArgumentOutOfRange, "Only port1 and port 2 is allowed.", "Not Allowed.");
                }
                currentPortPerform = value;
            }
        }
        
        /// <summary>
        /// True as soon as any LINEAR port reports an existing cal; an empty collection gives
        /// false.
        /// </summary>
        public bool AnyIFAlcCalExists()         
        {
            bool exists = false;
            foreach (ModMMAlcPort alcPort in this.AlcCalPorts)
            {
                if (alcPort.CalInfo.CalExist)
                {
                    exists = true;
                    break;
                }
            }
            return exists;
        }
        
        /// <summary>
        /// Finds the first port with the given number in the collection for that leveling and logs
        /// it as Removed, which clears its CalExist, resets LevelingType to UnKnown and commits; no
        /// matching port means no change.
        /// </summary>
        public void SetCalNotExistUponRemoval(MTEnum.PortNumberEnum portNum, MTEnum.SourceLeveling leveling)
        {
            IModMMAlcCalPortCollection allcPorts = this.AlcCalPorts;

            if (leveling == MTEnum.SourceLeveling.GEOMETRIC)
            {
                allcPorts = this.AlcRFCalPorts;
            }

            foreach (ModMMAlcPort port in allcPorts)
            {
                if (port.PortNum == portNum)
                {
                    LogLoadedCal(MTEnum.CalStatus.Removed, port);
                    break;
                }
            }
        }

        /// <summary>
        /// True only when the port with the given number, in the collection for that leveling, has
        /// a cal; GEOMETRIC reads the RF collection and every other value the LINEAR one.
        /// </summary>
        public bool CheckIfCalExist(MTEnum.PortNumberEnum portNum, MTEnum.SourceLeveling leveling)
        {
            bool exists = false;
            IModMMAlcCalPortCollection allcPorts = this.AlcCalPorts;

            if (leveling == MTEnum.SourceLeveling.GEOMETRIC)
            {
                allcPorts = this.AlcRFCalPorts;
            }
             
               
            foreach (IModMMAlcPort port in allcPorts)
            {
                if (port.PortNum == portNum && port.CalInfo.CalExist)
                {
                    exists = true;
                    break;
                }
            }
            return exists;
        }
        
        /// <summary>
        /// Same check as AnyIFAlcCalExists, over the GEOMETRIC collection.
        /// </summary>
        public bool AnyRFAlcCalExists()
        {
            bool exists = false;
            foreach (ModMMAlcPort alcPort in this.AlcRFCalPorts)
            {
                if (alcPort.CalInfo.CalExist)
                {
                    exists = true;
                    break;
                }
            }
            return exists;
        }

        /// <summary>
        /// Checks the LINEAR collection first and only scans the GEOMETRIC one when nothing was
        /// found there.
        /// </summary>
        public bool AnyAlcCalExists()
        {
            bool exists = false;
            foreach (ModMMAlcPort alcPort in this.AlcCalPorts)
            {
                if (alcPort.CalInfo.CalExist)
                {
                    exists = true;
                    break;
                }
            }

            if (!exists)
            {
                foreach (ModMMAlcPort alcPort in this.AlcRFCalPorts)
                {
                    if (alcPort.CalInfo.CalExist)
                    {
                        exists = true;
                        break;
                    }
                }
            }

            return exists;
        }

        #endregion
        
        #region CalBase Abstract

        /// <summary>
        /// Perform the cal on the current port
        /// </summary>
        public override void Perform()
        {
               // Runs the cal on the stored port and leveling; the bool result of PerformCal is
               // dropped here.
               this.PerformCal();

        }

        /// <summary>
        /// Get the appropriate Header for the respective leveling type
        /// </summary>
        /// <returns>the respective header name</returns>
        private string GetAppropriateHeaderStr()
        {
            // Log prefix chosen by the leveling of the current cal; LogStatus and LogLoadedCal put
            // it in front of the port name.
            if (this.SourceLeveling == AC_MiddleTierPublic.MTEnum.SourceLeveling.LINEAR)
            {
                return "mmWave IF Alc Cal[3739] for "; 
            }
            else
            {
                return "mmWave RF Alc Cal[3739] for ";
            }
        }

        /// <summary>
        /// Turns the DSP timestamp fields into a DateTime in year, month, day, hour, minute, second
        /// order; DateTime throws on out-of-range parts, which is logged and leaves TimeStamp
        /// unchanged.
        /// </summary>
        private void AssignTimeStampToDSPTimeStamp(IHardwareCalStatus log)
        {
            try
            {
                ITimeStamp dspTime = ((HardwareCalStatus)log).DspTimeStamp;
                ((HardwareCalStatus)log).TimeStamp = new DateTime((int)dspTime.Year, (int)dspTime.Month, (int)dspTime.Date, (int)dspTime.Hour, (int)dspTime.Minute, (int)dspTime.Second);
            }
            catch (Exception ex)
            {
                MiddleTier.MtELWrapper.WriteErrorToEventLog("Error in AssingTimeStampToDsp().", ex);
            }
        }

        /// <summary>
        /// Log the cal status of the Cal
        /// </summary>
        /// <param name="status">Log the current calibration status</param>
        public override void LogStatus(MTEnum.CalStatus status)
        {
           // Called with the cal outcome: the status goes to both the class-level and the
           // port-level info, a Completed cal is timestamped, marked as existing and saved to
           // file, anything else reloads the saved file, and in every case the power message
           // handler is detached.
           IHardwareCalStatus log = null;

           log = this.ActiveAlcCalPorts[this.CurrentPortPerform].CalInfo;

           string prefix = GetAppropriateHeaderStr(); 

            this.InternalCalInfo.LastCalPerformStatus = status; 
            ((HardwareCalStatus)log).LastCalPerformStatus = status;
            // Linear maps to LINEAR and every other value to GEOMETRIC; it is only used when the
            // leveling is known.
            MTEnum.SourceLeveling tpyes = (this.LevelingType == AC_MiddleTierPublic.MTEnum.mmWaveAlcSourceLevelingType.Linear) ? MTEnum.SourceLeveling.LINEAR : MTEnum.SourceLeveling.GEOMETRIC; 
            if (status == MTEnum.CalStatus.Completed)
            {
                AssignTimeStampToDSPTimeStamp(log);
                ((HardwareCalStatus)log).CalExist = true;
                this.InternalCalInfo.CalExist = true;
                // Uses the timestamp just copied from the DSP stamp, so the log shows when the cal
                // ran rather than when it was logged.
                MiddleTier.MtELWrapper.WriteInfoToServiceLog(prefix + this.CurrentPortPerform.ToString() + " Completed on " + log.TimeStamp.ToString());

                // Requests that the new hardware cal config be applied.
                SetAction(ActionBitField.Flag.DSPSendApplyHwCalConfig);
                // With UnKnown leveling nothing is saved, since there is no file type to choose.
                if(levelingType != AC_MiddleTierPublic.MTEnum.mmWaveAlcSourceLevelingType.UnKnown) 
                    SaveALCCalFile(tpyes); 
            }
            else
            {
                // On any status other than Completed, the last saved file for this leveling is
                // loaded back.
                if (levelingType != AC_MiddleTierPublic.MTEnum.mmWaveAlcSourceLevelingType.UnKnown)
                    RestoreCal(tpyes); 
                MiddleTier.MtELWrapper.WriteInfoToServiceLog(prefix + this.CurrentPortPerform.ToString() + " Fail, attempted on " + DateTime.Now.ToString());
            }
            ListenToEvent(false);
        }

        /// <summary>
        /// Only acts when the external ports test set is on. It loads every file in the ALCCalsMP
        /// dependencies folder whose extension matches the leveling (.mmialc for LINEAR, .mmralc
        /// for GEOMETRIC) through the object registered as ModularMMIFLevelingAlcCal, which may
        /// differ from this instance. The parameter hides the field of the same name.
        /// </summary>
        private void RestoreCal(AC_MiddleTierPublic.MTEnum.SourceLeveling levelingType)
        {
            SystemPath sysPath = (SystemPath)SystemControl.Instance.SystemPath;
            string folderName = sysPath.DependenciesFolderPath + "\\ALCCalsMP";
            if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn == false)
                return; 
            if (Directory.Exists(folderName))
            {
                string ext = ".mmialc"; 
                if (levelingType == AC_MiddleTierPublic.MTEnum.SourceLeveling.GEOMETRIC)
                {
                     ext = ".mmralc"; 
                }

                // Takes every file in the folder; the extension test below does the filtering.
                string[] files = Directory.GetFiles(folderName);
                IModMMAlcCal ifCal = SystemControl.Instance.Diagnostics.HardwareCal.ModularMMIFLevelingAlcCal;
                for (int i = 0; i < files.Length; i++)
                {
                    try
                    {
                        // Lower-cased so an upper-case extension still matches.
                        String extT = Path.GetExtension(files[i]).ToLowerInvariant();
                        if (extT.Equals(ext) && SystemControl.Instance.Diagnostics.HardwareCal.ModularMMIFLevelingAlcCal != null)
                        {
                            // Each file is loaded on its own; a failed or throwing load is logged
                            // and the loop moves on to the next file.
                            if (!((ModMMAlcCal)ifCal).LoadCal(files[i], levelingType))
                            {
                                MiddleTier.MtELWrapper.WriteErrorToEventLog("Error in Restore ALC cal file " + files[i]);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        MiddleTier.MtELWrapper.WriteErrorToEventLog("Error in Restore ALC cal file ");   
                    }
                }
            }
        }




        #endregion

        #region ICalInput Members

        /// <summary>
        /// Setup object handed to PerformCal; the setter is internal, so only this assembly can
        /// replace it.
        /// </summary>
        public IModMMAlcCalSetup CalInputSetup 
        {
            get { return calInputSetup; }
            internal set { calInputSetup = value; }
        }

        /// <summary>
        /// Header CalType is picked by saveRecallLevelingType; LoadCal compares the CalType
        /// attribute of HardwareCal with these same two strings, so both places must stay in step.
        /// It always returns true.
        /// </summary>
        private bool GenerateALCHeader(XmlTextWriter w)
        {
            bool ret = true;
            if (saveRecallLevelingType == AC_MiddleTierPublic.MTEnum.SourceLeveling.GEOMETRIC)
                GenerateHeader("mmWave3739RFLevelingAlcCal", w);
            else
                GenerateHeader("mmWave3739IFLevelingAlcCal", w); 
            
            
             
            return ret;
        }

        /// <summary>
        /// Counts bands from 0 up to the first one with zero power points, so later bands are
        /// ignored. Example: points in bands 0 to 2 and none in band 3 gives 3, even if band 5 has
        /// data; a freshly allocated set gives 0.
        /// </summary>
        private int FindNumBands(ref DspConst.ALC_CAL_COEFFICIENTS coeff)
        {
            int band = 0; 
            for (band = 0; band < DspConst.ModularMMALC_TOTAL_BANDS; band++)
            {
                if (coeff.Alc_Cal[band].PwrCalDataPnts == 0)
                    break; 
            }

            return band;  
        }

        /// <summary>
        /// Joins start and stop with no separator, formatted with ToString under the current
        /// culture; for example 30 and 40 give "ALCBand_MODMM_3040".
        /// </summary>
        private string GetBandRangeDef(ref DspConst.ALC_CAL_COEFFICIENTS coeff, int bnd)
        {
            Double start = coeff.Alc_Cal[bnd].Freq[0];
            Double stop = coeff.Alc_Cal[bnd].Freq[1]; 

            string output = "ALCBand_MODMM_" + start.ToString() + stop.ToString(); 
            return output; 
        }
        /// <summary>
        /// Writes one ALCBand_i element per counted band with Start, Stop and a PowerCal block that
        /// holds the point count and one Point_j per point. ReadAlcBandElementDetail and
        /// ReadAlcPowerCalBandElement read this layout back, so element names and the "Dac;Pwr"
        /// format must match on both sides.
        /// </summary>
        private bool SaveAlcFile(XmlTextWriter w, ref DspConst.ALC_CAL_COEFFICIENTS coeff, DspConst.PORT_NUM_TYPE port)
        {
            bool ret = true;
            int bands = FindNumBands(ref coeff);
            for (int i = 0; i < bands; i++)
            { 
               string band = "ALCBand_" + i.ToString(); 
                w.WriteStartElement(band);
                Double start = coeff.Alc_Cal[i].Freq[0];
                Double stop = coeff.Alc_Cal[i].Freq[1]; 
                XMLHelper.WriteXMLElementDouble("Start", start, w); 
                XMLHelper.WriteXMLElementDouble("Stop", stop, w);
                
                //CalData
                w.WriteStartElement("PowerCal");
                XMLHelper.WriteXMLElementUInt("PwrCalDataPoints", coeff.Alc_Cal[i].PwrCalDataPnts, w);
                w.WriteComment("Dac;PwrValue");  

                // Writes as many points as the band's own count, which must not exceed the
                // 200-entry arrays.
                int dataPts = (int)coeff.Alc_Cal[i].PwrCalDataPnts; 
                for(int j = 0; j < dataPts; j++)
                {
                     // Example: Dac 1200 and Pwr -3.5 give "1200;-3.5", which the reader splits on
                     // ';'.
                     String data = coeff.Alc_Cal[i].Dac[j].ToString() + ";" + coeff.Alc_Cal[i].Pwr[j].ToString(); 
                     XMLHelper.WriteXMLElementString("Point_" + j.ToString(), data, w); 
                }
                w.WriteEndElement();

                w.WriteEndElement();
            }
            return ret; 
        }

        /// <summary>
        /// Wraps one port's coefficient set in a HIGH_FREQ element holding version, checksum,
        /// timestamp and band data; ReadAlcCalPortDetail and ReadAlcCalCoeffDetail look for these
        /// same names.
        /// </summary>
        private bool GenerateAlcCalFileToSave(XmlTextWriter w, ref DspConst.ALC_CAL_COEFFICIENTS coeff, DspConst.PORT_NUM_TYPE port)
        {
            bool ret = true;
            //Calibration Data
            w.WriteStartElement("HIGH_FREQ");
            
            
            XMLHelper.WriteXMLElementUInt("CalVersion", coeff.Alc_Ver, w);
            XMLHelper.WriteXMLElementInt("CheckSum", coeff.Checksum, w);
            XMLHelper.WriteTimeStampStruct("TimeStamp", coeff.time_stamp, w);
                          
               
                w.WriteStartElement("AlcCalData");
                    SaveAlcFile(w, ref coeff, port); 
                w.WriteEndElement();
            
            
            w.WriteEndElement();

            return ret;
        }


        /// <summary>
        /// Creates the file, writes the content, ends and flushes the document, and closes the
        /// writer in finally so the file is released on every path. A VNASystemException is
        /// rethrown; any other error is logged and returns false.
        /// </summary>
        private bool GenerateFileToSave(string pathName)
        {
            bool ret = true;

            XmlTextWriter w = null;
            try
            {
                /////Generating Xml Test File 
                w = XMLHelper.CreateXMLFile(pathName);
                // The content comes from the SavedCal of each port, so GetCal or the simulation
                // fill in SaveCal must run first.
                WriteContentToFile(w);

                //Release memory
                w.WriteEndDocument();
                w.Flush();

            }
            catch (VNAException.VNASystemException ex)
            {
                ret = false;
                throw ex;
            }
            catch (Exception e)
            {
                MiddleTier.MtELWrapper.WriteErrorToEventLog("Error in SaveCal.", e);
                ret = false;
            }
            finally
            {
                if (w != null)
                {
                    w.Close();
                }
            }
            return ret;
        }

        /// <summary>
        /// Writes the header and one element per port from the collection picked by
        /// saveRecallLevelingType, then closes the element opened by the header. Simulation writes
        /// every port; real mode writes only ports that have a cal. It always returns true.
        /// </summary>
        private bool WriteContentToFile(XmlTextWriter w)
        {
            GenerateALCHeader(w);

            bool isSim = SystemControl.Instance.IsSimulationMode;
            IModMMAlcCalPortCollection allcPorts = this.AlcCalPorts; 
            if (this.saveRecallLevelingType == AC_MiddleTierPublic.MTEnum.SourceLeveling.GEOMETRIC)
            { 
                 allcPorts = this.AlcRFCalPorts;
            }

            if (isSim)
            {
                DspConst.ALC_CAL_COEFFICIENTS cal;
                foreach (ModMMAlcPort port in allcPorts)
                {
                    // Without the external test set the loop stops at the first port above Port2,
                    // which relies on the collection yielding ports in ascending order.
                    if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn == false)
                        if (port.PortNum > AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port2)
                            break;
                    // Element name such as "Port1_AlcCal"; ReadCalDetail finds the port by
                    // checking which port name the element name contains.
                    w.WriteStartElement(port.PortNum.ToString() + "_AlcCal");
                    cal = port.SavedCal;
                    GenerateAlcCalFileToSave(w, ref cal, ActionHelper.GetDSPPort(port.PortNum));
                    w.WriteEndElement();
                }
            }
            else
            {
                DspConst.ALC_CAL_COEFFICIENTS cal;
                foreach (ModMMAlcPort port in allcPorts)
                {
                    if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn == false)
                        if (port.PortNum > AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port2)
                            break;
                    if (port.CalInfo.CalExist)
                    {
                        w.WriteStartElement(port.PortNum.ToString() + "_AlcCal");
                        if (port.CalInfo.CalExist)
                        {
                            cal = port.SavedCal;
                            GenerateAlcCalFileToSave(w, ref cal, ActionHelper.GetDSPPort(port.PortNum));
                        }
                        w.WriteEndElement();
                    }
                }
            }

            w.WriteEndElement(); // HardwareCal 

            return true;
        }

        /// <summary>
        /// Builds an empty coefficient set with 26 bands of 200 Dac and Pwr values and 45 Freq and
        /// LvlPwrOfst values each, all zero, so every point count starts at 0.
        /// </summary>
        DspConst.ALC_CAL_COEFFICIENTS CreateNewAlcCoefficientCalStruct()
        {
            DspConst.ALC_CAL_COEFFICIENTS alcCal = new DspConst.ALC_CAL_COEFFICIENTS();
            alcCal.time_stamp = new DspConst.TIME_STAMP_STRUCT();

            alcCal.Alc_Cal = new DspConst.ALC_CAL_DATA[ALC_TOTAL_BANDS];
            for (int i = 0; i < ALC_TOTAL_BANDS; i++)
            {
                alcCal.Alc_Cal[i] = new DspConst.ALC_CAL_DATA();
                alcCal.Alc_Cal[i].Dac = new uint[ALC_NUM_POINTS];
                alcCal.Alc_Cal[i].Pwr = new float[ALC_NUM_POINTS];
                alcCal.Alc_Cal[i].Freq = new double[ALC_MAX_FREQ_POINTS]; 
                alcCal.Alc_Cal[i].LvlPwrOfst = new float[ALC_MAX_FREQ_POINTS]; 
            }

            return alcCal;
        }

        /// <summary>
        /// Skipped in simulation. Otherwise it reads each calibrated port's coefficients from the
        /// DSP into SavedCal for the leveling in saveRecallLevelingType, with the same port limit
        /// as the writer.
        /// </summary>
        protected override void GetCal()
        {
            if (SystemControl.Instance.IsSimulationMode)
                return;

            IModMMAlcCalPortCollection allcPorts = this.AlcCalPorts;

            if (this.saveRecallLevelingType == AC_MiddleTierPublic.MTEnum.SourceLeveling.GEOMETRIC)
            {
                allcPorts = this.AlcRFCalPorts;
            }
             
            DspConst.ALC_CAL_COEFFICIENTS alcCoefficients;

            foreach (ModMMAlcPort port in allcPorts)
            {
                if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn == false)
                    if (port.PortNum > AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port2)
                        break;
                if (port.CalInfo.CalExist)
                {
                    alcCoefficients = CreateNewAlcCoefficientCalStruct();
                    GetAlcCal(ActionHelper.GetDSPPort(port.PortNum), ref alcCoefficients);
                    port.SavedCal = alcCoefficients;
                }
            }
        }

        /// <summary>
        /// Queries the ModuleControl DSP channel for one port's high-frequency coefficients, using
        /// the RF module type for GEOMETRIC and the IF type otherwise; the caller's struct is
        /// replaced by a fresh one before the query fills it.
        /// </summary>
        private void GetAlcCal(DspConst.PORT_NUM_TYPE port, ref DspConst.ALC_CAL_COEFFICIENTS coeffStruct)
        {
            if (SystemControl.Instance.IsSimulationMode)
                return;

            DspConst.ALC_CAL_MODULE_TYPE modCalModule = DspConst.ALC_CAL_MODULE_TYPE.ALC_CAL_MODULAR_MM_IF_LEVEL;

            

            if (this.saveRecallLevelingType == AC_MiddleTierPublic.MTEnum.SourceLeveling.GEOMETRIC)
            {
                modCalModule = DspConst.ALC_CAL_MODULE_TYPE.ALC_CAL_MODULAR_MM_RF_LEVEL;
            }

            IDspChannelCollection collection = HardwareAbstractionClass.Instance().DspChannelCollection;
            IDspChannel channel = collection.GetChannel((int)MTEnum.ChannelEnum.ModuleControl);
            coeffStruct = CreateNewAlcCoefficientCalStruct(); 

            channel.Query.GetAlcCal(ref coeffStruct, port, DspConst.FREQ_TYPE.HIGH_FREQ, modCalModule);
        }

        /// <summary>
        /// Writes into a writer the caller owns and leaves open. In simulation each port gets an
        /// empty coefficient set stamped with the current time; in real mode the DSP values are
        /// read first. Unlike the file overload, it does not require any cal to exist.
        /// </summary>
        public bool SaveCal(XmlTextWriter w, AC_MiddleTierPublic.MTEnum.SourceLeveling srcLeveling)
        {
            bool ret = true;

            try
            {
                /////Generating Xml Test File

                //save for generating header
                this.saveRecallLevelingType = srcLeveling; 
         

                IModMMAlcCalPortCollection allcPorts = this.AlcCalPorts; 
                if(this.saveRecallLevelingType == AC_MiddleTierPublic.MTEnum.SourceLeveling.GEOMETRIC)
                {
                     allcPorts = this.AlcRFCalPorts;
                }

                if (SystemControl.Instance.IsSimulationMode)
                {
                    DspConst.ALC_CAL_COEFFICIENTS cal;
                    foreach (ModMMAlcPort port in allcPorts)
                    {
                        // Fresh zeroed set per port, so FindNumBands gives 0 and no band elements
                        // are written for it.
                        cal = CreateNewAlcCoefficientCalStruct();
                        AssignTimeStampToNow(ref cal.time_stamp);
                        port.SavedCal = cal;
                        cal = CreateNewAlcCoefficientCalStruct();
                    }
                    ret = WriteContentToFile(w);
                }
                else
                {
                    GetCal();
                    ret = WriteContentToFile(w);

                }

            }
            catch (VNAException.VNASystemException ex)
            {
                ret = false;
                throw ex;
            }

            return ret;
        }

        /// <summary>
        /// Same flow as the writer overload but to a file. In real mode it throws CalNotExist when
        /// no port of the chosen leveling has a cal. The finally block marks the file read-only
        /// even when an exception is thrown, which is why SaveALCCalFile clears read-only before it
        /// calls this.
        /// </summary>
        public bool SaveCal(string fileName, AC_MiddleTierPublic.MTEnum.SourceLeveling srcLeveling)
        {
            bool ret = true;
                       
            try
            {
                /////Generating Xml Test File

                //save for generating header
                this.saveRecallLevelingType = srcLeveling;

                IModMMAlcCalPortCollection allcPorts = this.AlcCalPorts; 
                if(this.saveRecallLevelingType == AC_MiddleTierPublic.MTEnum.SourceLeveling.GEOMETRIC)
                {
                     allcPorts = this.AlcRFCalPorts;
                }


                if (SystemControl.Instance.IsSimulationMode)
                {
                    DspConst.ALC_CAL_COEFFICIENTS cal;
                    foreach (ModMMAlcPort port in allcPorts)
                    {
                        cal = CreateNewAlcCoefficientCalStruct();
                        AssignTimeStampToNow(ref cal.time_stamp);
                        port.SavedCal = cal;
                        cal = CreateNewAlcCoefficientCalStruct();
                    }

                    ret = GenerateFileToSave(fileName);
                }
                else
                {
                   
                    bool anyExist;
                    if (srcLeveling == AC_MiddleTierPublic.MTEnum.SourceLeveling.LINEAR)
                    {
                        anyExist = AnyIFAlcCalExists();
                    }
                    else
                    {
                        anyExist = AnyRFAlcCalExists();
                    }

                    if (!anyExist)
                    {
                        ret = false;
                        throw new VNAException.VNASystemException(VNAException.ExceptionEnum.CalNotExist, "Cal does not exists.", "No Calibration.");
                    }
                   
                    GetCal();
                    ret = GenerateFileToSave(fileName);
                }

            }
            catch (VNAException.VNASystemException ex)
            {
                ret = false;
                throw ex;
            }
            finally
            {
                SetFileReadOnly(fileName); 
            }
            return ret;
        }
        #endregion


        #region ICalOutput Members
        /// <summary>
        /// Reads a level-cal band block: LevelCalDataPoints sets the count and each Point_ element
        /// gives a "Freq;Offset" pair stored in document order. ReadElementContentAs moves past
        /// each child's end tag, so the EndElement case fires on the enclosing element's end; a
        /// parse or index error is logged and returns false.
        /// </summary>
        private bool ReadAlcLevelCalBandElement(XmlTextReader r, ref DspConst.ALC_CAL_COEFFICIENTS coeffs, int band)
        {
            bool ret = true;
            string name = "";
            bool endElement = false;
            int iterateNum = 0;

            try
            {
                while (!endElement)
                {
                    r.Read();
                    switch (r.NodeType)
                    {
                        case XmlNodeType.Element:

                            name = r.Name;


                            if (name.CompareTo("LevelCalDataPoints") == 0)
                            {
                                coeffs.Alc_Cal[band].LvlCalDataPnts = (uint)r.ReadElementContentAsInt();
                            }


                            else if (name.Contains("Point_"))
                            {
                                string c = r.ReadElementContentAsString();
                                string[] spliter = c.Split(';');
                                coeffs.Alc_Cal[band].Freq[iterateNum] = Convert.ToDouble(spliter[0]);
                                coeffs.Alc_Cal[band].LvlPwrOfst[iterateNum] = Convert.ToSingle(spliter[1]);
                                iterateNum++;
                            }

                            break;

                        case XmlNodeType.EndElement:
                            endElement = true;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                ret = false;
                MiddleTier.MtELWrapper.WriteErrorToEventLog("Error in ReadCalDetail of ReadAlcLevelCalBandElement.cs", ex);
            }
            return ret;
        }


        /// <summary>
        /// Reads the PowerCal block written by SaveAlcFile: the point count, then each Point_ as
        /// "Dac;Pwr" stored in document order regardless of its number. Example: "1200;-3.5" gives
        /// Dac 1200 and Pwr -3.5. A 201st point overruns the array, is caught and returns false.
        /// </summary>
        private bool ReadAlcPowerCalBandElement(XmlTextReader r, ref DspConst.ALC_CAL_COEFFICIENTS coeffs, int band)
        {
            bool ret = true;
            string name = "";
            bool endElement = false;
            int iterateNum = 0;

            try
            {
                while (!endElement)
                {
                    r.Read();
                    switch (r.NodeType)
                    {
                        case XmlNodeType.Element:

                            name = r.Name;


                            if (name.CompareTo("PwrCalDataPoints") == 0)
                            {
                                coeffs.Alc_Cal[band].PwrCalDataPnts = (uint)r.ReadElementContentAsInt();
                            }
                            else if (name.Contains("Point_"))
                            {
                                string c = r.ReadElementContentAsString();
                                string[] spliter = c.Split(';');
                                coeffs.Alc_Cal[band].Dac[iterateNum] = Convert.ToUInt32(spliter[0]);
                                coeffs.Alc_Cal[band].Pwr[iterateNum] = Convert.ToSingle(spliter[1]);
                                iterateNum++;
                            }


                            break;

                        case XmlNodeType.EndElement:
                            endElement = true;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {

                ret = false;
                MiddleTier.MtELWrapper.WriteErrorToEventLog("Error in ReadAlcPowerCalBandElement of AlcCal.cs", ex);
            }
            return ret;
        }



        /// <summary>
        /// Reads one band: Start and Stop go to Freq[0] and Freq[1], and PowerCal is read by the
        /// nested reader, which consumes PowerCal's end tag, so the EndElement seen here closes the
        /// band. It stops early when the nested read fails.
        /// </summary>
        private bool ReadAlcBandElementDetail(XmlTextReader r, ref DspConst.ALC_CAL_COEFFICIENTS coeffs, int bandNum)
        {
            bool ret = true;
            string name = "";
            bool endElement = false;
            try
            {
                while (!endElement && ret != false)
                {
                    r.Read();
                    switch( r.NodeType)
                    {
                        case XmlNodeType.Element:

                            name = r.Name;
                            switch (name)
                            {
                                case "Start":
                                    coeffs.Alc_Cal[bandNum].Freq[0] = r.ReadElementContentAsDouble();
                                    break;
                                case "Stop":
                                    coeffs.Alc_Cal[bandNum].Freq[1] = r.ReadElementContentAsDouble();
                                    break;
                                case "PowerCal":
                                    ret = ReadAlcPowerCalBandElement(r, ref coeffs, bandNum);                               
                                        break; 
                               
                            }

                            break;

                        case XmlNodeType.EndElement:
                            endElement = true;
                            break;
                    }
                }

            }
            catch (Exception ex)
            {
                ret = false;
                MiddleTier.MtELWrapper.WriteErrorToEventLog("Error in ReadAlcBandElementDetail of AlcCal.cs", ex);
            }
            return ret;
        }


        /// <summary>
        /// Hands each element whose name contains "ALCBand_" to the band reader using a running
        /// index, so bands fill slots 0, 1, 2 in file order rather than by the number in their
        /// names; it stops on a failed band read.
        /// </summary>
        private bool ReadAlcCalDataElement(XmlTextReader r, ref DspConst.ALC_CAL_COEFFICIENTS coeffs)
        {
            bool ret = true;
            string name = "";
            bool endElement = false;


            int iterateNum = 0;
            string bandPrefix = "ALCBand_";
            int numBands = DspConst.ModularMMALC_TOTAL_BANDS; 
            try
            {
                while ((!endElement || iterateNum > numBands) && ret != false)
                {
                    r.Read();
                    switch (r.NodeType)
                    {
                        case XmlNodeType.Element:
                            name = r.Name;


                            if (name.Contains(bandPrefix))
                            {
                                ret = ReadAlcBandElementDetail(r, ref coeffs, iterateNum);
                                iterateNum++;
                            }
                            break;
                        case XmlNodeType.EndElement:
                            endElement = true;

                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                
                ret = false; 
                MiddleTier.MtELWrapper.WriteErrorToEventLog("Error in ReadAlcCalDataElement of AlcCal.cs", ex);
            }
            return ret;
        }





        /// <summary>
        /// Fills a new coefficient set from a HIGH_FREQ block and assigns it to the port's
        /// LoadedCal only when every part was read, so a partial or failed read leaves the previous
        /// LoadedCal in place.
        /// </summary>
        private bool ReadAlcCalCoeffDetail(XmlTextReader r, DspConst.FREQ_TYPE freqType, ModMMAlcPort p)
        {
            bool ret = true;
            string name = "";
            bool endElement = false;
            DspConst.ALC_CAL_COEFFICIENTS coeffs = CreateNewAlcCoefficientCalStruct();
                
            try
            {
                while (!endElement && ret != false)
                {
                    r.Read();
                    switch (r.NodeType)
                    {
                        case XmlNodeType.Element:

                            name = r.Name;


                            switch (name)
                            {
                                case "CalVersion":
                                    coeffs.Alc_Ver = (uint)r.ReadElementContentAsInt();
                                    break;
                                case "CheckSum":
                                    coeffs.Checksum = r.ReadElementContentAsInt();
                                    break;
                                case "TimeStamp":
                                    ret = ReadTimeElement(r, ref coeffs.time_stamp);
                                    break;
                                case "AlcCalData":
                                    ret = ReadAlcCalDataElement(r, ref coeffs);
                                    break;
                                
                            }

                            break;

                        case XmlNodeType.EndElement:
                            endElement = true;


                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                
                ret = false;
                MiddleTier.MtELWrapper.WriteErrorToEventLog("Error in ReadCalDetail of AlcCal.cs", ex);
            }
            if (ret)
            {
                 p.LoadedCal = coeffs; 
            }
            return ret;
        }



        /// <summary>
        /// Chooses the port from the collection that saveRecallLevelingType selects, reads its
        /// HIGH_FREQ block and, on success, sets LoadedCalRead, which LoadCal uses to decide which
        /// ports to send to the hardware.
        /// </summary>
        private bool ReadAlcCalPortDetail(XmlTextReader r, MTEnum.PortNumberEnum portNum)
        {
            bool ret = true;
            string name = "";
            bool endElement = false;

            try
            {


                ModMMAlcPort port = (ModMMAlcPort)this.AlcCalPorts[portNum];
                if(this.saveRecallLevelingType == AC_MiddleTierPublic.MTEnum.SourceLeveling.GEOMETRIC)
                {
                    port = (ModMMAlcPort)this.AlcRFCalPorts[portNum];
                }
                
                while (!endElement && ret != false)
                {
                    r.Read();
                    switch (r.NodeType)
                    {
                        case XmlNodeType.Element:

                            name = r.Name;
                            switch (name)
                            {
                                case "HIGH_FREQ":
                                    DspConst.ALC_CAL_COEFFICIENTS coeffs = port.LoadedCal; 
                                    ret = ReadAlcCalCoeffDetail(r, DspConst.FREQ_TYPE.HIGH_FREQ, port);
                                    if (ret)
                                    {
                                        port.LoadedCalRead = true;
                                    }
                                    
                                    break;
                               
                            }

                            break;

                        case XmlNodeType.EndElement:
                            endElement = true;

                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                ret = false;
                MiddleTier.MtELWrapper.WriteErrorToEventLog("Error in ReadAlcCalDetail of AlcCal.cs", ex);
            }

            return ret;
        }


         

        /// <summary>
        /// Walks the children of the current element and sends each one whose name contains
        /// "_AlcCal" to the port reader; it stops at the first end tag or the first failed port
        /// read.
        /// </summary>
        private bool ReadCalDetail(XmlTextReader r)
        {
            bool ret = true;
            string name = "";
            bool endElement = false;


            try
            {
                while (!endElement && ret != false)
                {

                    r.Read();

                    switch(r.NodeType)
                    {
                    case XmlNodeType.Element:

                        name = r.Name;
                        if(name.Contains("_AlcCal"))
                        { 
                            // A name that matches none of Port1 to Port4 is read into Port1.
                            MTEnum.PortNumberEnum portNum = MTEnum.PortNumberEnum.Port1;
                            if(name.Contains(MTEnum.PortNumberEnum.Port1.ToString()))
                            {
                                portNum = MTEnum.PortNumberEnum.Port1;
                            }
                            else if (name.Contains(MTEnum.PortNumberEnum.Port2.ToString()))
                            {
                                portNum = MTEnum.PortNumberEnum.Port2;
                            }
                            else if (name.Contains(MTEnum.PortNumberEnum.Port3.ToString()))
                            {
                                portNum = MTEnum.PortNumberEnum.Port3;
                            }
                            else if (name.Contains(MTEnum.PortNumberEnum.Port4.ToString()))
                            {
                                portNum = MTEnum.PortNumberEnum.Port4;
                            }
                 
                            ret = ReadAlcCalPortDetail(r, portNum);

                        }
                    
                        break;

                    case XmlNodeType.EndElement:
                        endElement = true;

                        break;


                    }
                }
            }
            catch (Exception ex)
            {

                ret = false;
                MiddleTier.MtELWrapper.WriteErrorToEventLog("Error in ReadCalDetail of ModMMAlcCal.cs", ex);
            }

            return ret;
        }


        /// <summary>
        /// Load the calibration of different module types
        /// </summary>
        /// <param name="r">reference to loaded ModuleControl XmlTextReader</param>
        /// <returns>true if load was successful; otherwise false</returns>
        internal override bool LoadCal(XmlTextReader r)
        {
            // Reader-based load for the LINEAR collection: it clears only those ports' read flags
            // and does not check CalType, while GetAppropriateCalName still uses whatever
            // saveRecallLevelingType the last save or load left. In real mode every port read is
            // sent to the hardware and logged, then sweep restart, commit and front panel enable
            // follow.
            bool ret = true;
            try
            {
                foreach (ModMMAlcPort port in this.portCollections)
                {
                    port.LoadedCalRead = false;
                }

                ret = ReadCalDetail(r);

                if (ret && !SystemControl.Instance.IsSimulationMode)
                {
                    MTEnum.CalStatus stat = MTEnum.CalStatus.Completed;
                    // CurrentLoadCal acts as the parameter block for LoadCalFile: name, frequency
                    // type and port are set first, and the controller writes the result back into
                    // Status.
                    HardwareController.CurrentLoadCal.Status = MTEnum.CalStatus.Completed;

                    AC_MiddleTierPublic.MTEnum.HardwareCalEnum calName = GetAppropriateCalName(); 
                   
                    foreach (ModMMAlcPort p in this.portCollections)
                    {
                        if (p.LoadedCalRead)
                        {
                            HardwareController.CurrentLoadCal.CurrentCalName = calName; 
                            HardwareController.CurrentLoadCal.FreqType = DspConst.FREQ_TYPE.HIGH_FREQ; 
                            HardwareController.CurrentLoadCal.Port = p.PortNum;
                            HardwareController.LoadCalFile(this);
                            stat = HardwareController.CurrentLoadCal.Status; 
                            LogLoadedCal(stat, p);
                        }
                    }

                    ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendStartSweep);
                    SystemControl.Instance.ForceCommit(MTEnum.ChannelEnum.ModuleControl);
                    SystemControl.Instance.DisableFrontPanel(false);
                }

            }
            catch (VNAException.VNASystemException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                MiddleTier.MtELWrapper.WriteErrorToEventLog("Error in ReadCalDetail of AlcCal.cs", ex);
            }
            return ret;
        }

        /// <summary>
        /// LINEAR gives the IF leveling cal enum, any other leveling the RF one.
        /// </summary>
        private MTEnum.HardwareCalEnum GetAppropriateCalName()
        {
            if (this.saveRecallLevelingType == AC_MiddleTierPublic.MTEnum.SourceLeveling.LINEAR)
            {
                return MTEnum.HardwareCalEnum.HARDWARE_CAL_MODULAR_MM_IF_LEVELING_ALC;
            }

            return MTEnum.HardwareCalEnum.HARDWARE_CAL_MODULAR_MM_RF_LEVELING_ALC;
        }

        public bool IsSendingALCCals
        {
            get
            {
                return isSendingALCCals;
            }
            set
            {
                isSendingALCCals = value; 
            }
        }
        /// <summary>
        /// Open and load the xml file
        /// </summary>
        /// <param name="pathName">file name to load</param>
        /// <returns>true if load was successful; otherwise false</returns>
        public bool LoadCal(string pathName, AC_MiddleTierPublic.MTEnum.SourceLeveling srcLvlingType)
        {
            // Opens the file with DTD processing ignored and no resolver, moves to the HardwareCal
            // element and checks its CalType against the string for the requested leveling,
            // throwing FileNotValidForThisCalibration on a mismatch. In real mode each port read
            // is sent to the hardware, and the result is false if no port was read or any port did
            // not report Loaded.
            bool ret = true;

            try
            {
                /////Loading Xml Test File 
                using (XmlTextReader r = new XmlTextReader(pathName))
                {
                    r.DtdProcessing = DtdProcessing.Ignore;
                    r.XmlResolver = null;

                    r.ReadToFollowing("HardwareCal");
                    string calTypeStr = r.GetAttribute("CalType");
                    string expectCalStr = "mmWave3739IFLevelingAlcCal";
                    // Set before ReadCalDetail so the port readers fill the matching collection
                    // and GetAppropriateCalName picks the matching cal.
                    this.saveRecallLevelingType = srcLvlingType;
                    if(srcLvlingType == AC_MiddleTierPublic.MTEnum.SourceLeveling.GEOMETRIC)
                    {
                        expectCalStr = "mmWave3739RFLevelingAlcCal";
                    }

                    IModMMAlcCalPortCollection allcPorts = this.AlcCalPorts; 
                    if(this.saveRecallLevelingType == AC_MiddleTierPublic.MTEnum.SourceLeveling.GEOMETRIC)
                    {
                         allcPorts = this.AlcRFCalPorts;
                    }

                    if (calTypeStr.CompareTo(expectCalStr) != 0)
                    {
                        ret = false;
                        throw new VNAException.VNASystemException(VNAException.ExceptionEnum.FileNotValidForThisCalibration, "File not valid for this cal.", "Invalid File");
                    }

                    // Clears the flags so only ports found in this file are sent to the hardware.
                    foreach (ModMMAlcPort p in allcPorts)
                    {
                        p.LoadedCalRead = false;
                    }


                    ret = ReadCalDetail(r);

                    if (ret && !SystemControl.Instance.IsSimulationMode)
                    {
                        if (this.isSendingALCCals)
                        {
                            SystemControl.Instance.InformClientOfDisplayMessage(expectCalStr + " loading...", MTEnum.DisplayInfoType.ToLog);
                        }

                        MTEnum.CalStatus stat = MTEnum.CalStatus.Completed;
                        HardwareController.CurrentLoadCal.Status = MTEnum.CalStatus.Completed;

                        AC_MiddleTierPublic.MTEnum.HardwareCalEnum calName = GetAppropriateCalName(); 
                        bool noCalsFound = true;                     

                        foreach (ModMMAlcPort p in allcPorts)
                        {
                            if (p.LoadedCalRead)
                            {
                                HardwareController.CurrentLoadCal.CurrentCalName = calName; 
                                HardwareController.CurrentLoadCal.FreqType = DspConst.FREQ_TYPE.HIGH_FREQ;
                                HardwareController.CurrentLoadCal.Port = p.PortNum; 
                                HardwareController.LoadCalFile(this);
                                stat = HardwareController.CurrentLoadCal.Status; 
                                LogLoadedCal(stat, p);
                                noCalsFound = false; 
                                // Any port that does not come back Loaded makes the whole load
                                // report failure, while the remaining ports are still sent.
                                if (stat != MTEnum.CalStatus.Loaded)
                                {
                                    ret = false;
                                }
                            }
                        }

                        if (noCalsFound)
                        {
                            ret = false;
                        }

                        // With single-file loading, a successful load is also saved to the
                        // ALCCalsMP folder, and the sweep, commit and front panel steps run here;
                        // in batch sending mode all of this is left out.
                        if (!this.isSendingALCCals)
                        {
                            if (ret)
                            {
                                SaveALCCalFile(srcLvlingType);
                            }
                            ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendStartSweep);
                            SystemControl.Instance.ForceCommit(MTEnum.ChannelEnum.ModuleControl);
                            SystemControl.Instance.DisableFrontPanel(false);
                        }
                    }
                }

            }
            catch (VNAException.VNASystemException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                MiddleTier.MtELWrapper.WriteErrorToEventLog("Error in ReadCalDetail of AlcCal.cs", ex);
            }
            return ret;
        }
        #endregion
        /// <summary>
        /// Save ALC cal file while executing a cal
        /// </summary>
        public void SaveALCCalFile(AC_MiddleTierPublic.MTEnum.SourceLeveling leveling)
        {
            // Only acts when the external ports test set is on. It keeps one file per leveling in
            // the ALCCalsMP folder: the file is deleted when no cal of that leveling exists and
            // rewritten through SaveCal otherwise, with read-only cleared before and set again
            // after. A leveling other than LINEAR or GEOMETRIC does nothing.
            string calFile = "";
            string folderName = ((SystemPath)SystemControl.Instance.SystemPath).DependenciesFolderPath + "\\ALCCalsMP";
            bool bCalOk = true;

            if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn == false)
                return; 

            
            if (SerializerDeserializerFilesHandler.MakeSurePathExists(folderName))
            {
                switch (leveling)
                {
                    case AC_MiddleTierPublic.MTEnum.SourceLeveling.LINEAR:
                        calFile = "MMMIFAlcCal.mmialc";
                       break;
                    case AC_MiddleTierPublic.MTEnum.SourceLeveling.GEOMETRIC:
                        calFile = "MMMRFAlcCal.mmralc";
                        break;
                    default:
                        bCalOk = false; 
                        break; 
                }


                bool anyExist;
                if (leveling == AC_MiddleTierPublic.MTEnum.SourceLeveling.LINEAR)
                {
                    anyExist = AnyIFAlcCalExists();
                }
                else
                {
                    anyExist = AnyRFAlcCalExists();
                }

                if (bCalOk)
                {
                    calFile = folderName + "\\" + calFile;
                    // Read-only is cleared first, since SaveCal and earlier runs leave the file
                    // read-only and it could not be replaced otherwise.
                    ResetFileReadOnly(calFile); 
                    if (anyExist == false)
                    {
                        System.IO.File.Delete(calFile);
                    }
                    else if (!SaveCal(calFile, leveling))
                    {
                        MiddleTier.MtELWrapper.WriteErrorToEventLog("Error detected in SaveALCCalFile() while saving " + calFile);
                    }
                    SetFileReadOnly(calFile); 
                }
            }
        }

        /// <summary>
        /// Records a load or cal result on one port. Loaded or Completed takes the timestamp from
        /// LoadedCal and marks the cal as existing; Removed clears it, shows a status bar message
        /// and resets LevelingType to UnKnown, which raises the change event; any other status only
        /// reaches the shared steps at the end.
        /// </summary>
        private void LogLoadedCal(MTEnum.CalStatus status, ModMMAlcPort port)
        {
            HardwareCalStatus log = (HardwareCalStatus)port.CalInfo;
            DspConst.ALC_CAL_COEFFICIENTS cal = port.LoadedCal;

            string prefix = GetAppropriateHeaderStr(); 
            if (status == MTEnum.CalStatus.Loaded || status == MTEnum.CalStatus.Completed)
            {
                DspConst.TIME_STAMP_STRUCT t = cal.time_stamp;
                log.TimeStamp = new DateTime((int)t.Year, (int)t.Month, (int)t.Date, (int)t.Hour, (int)t.Minute, (int)t.Second);
                log.CalExist = true;
                MiddleTier.MtELWrapper.WriteInfoToServiceLog(prefix + port.PortNum.ToString() + " Recalled.Cal Completed on " + log.TimeStamp.ToString());
                
                
            }
            else if (status == MTEnum.CalStatus.Removed)
            {
                log.CalExist = false;
                MiddleTier.MtELWrapper.WriteInfoToServiceLog(prefix + port.PortNum.ToString() + " Removed.");
                SystemControl.Instance.InformClientOfDisplayMessage("ALC cal was erased.", AC_MiddleTierPublic.MTEnum.DisplayInfoType.ToStatusBar);
                
                this.LevelingType = AC_MiddleTierPublic.MTEnum.mmWaveAlcSourceLevelingType.UnKnown; 
            }

            // On every status the hardware cal config is reapplied and the active channel is
            // committed.
            SetAction(ActionBitField.Flag.DSPSendApplyHwCalConfig);
            SystemControl.Instance.ForceCommit(SystemControl.Instance.ChannelCollection.ActiveChannel.ChannelNumber);

            
        }

        /// <summary>
        /// True only when the leveling is known and its own collection has at least one cal.
        /// Example: Geometric with no RF cal gives false, even if IF cals exist.
        /// </summary>
        public bool ApplyAlcCal
        {
            get
            {
                if (LevelingType == AC_MiddleTierPublic.MTEnum.mmWaveAlcSourceLevelingType.UnKnown)
                {
                    return false; 
                }
                else if (LevelingType == AC_MiddleTierPublic.MTEnum.mmWaveAlcSourceLevelingType.Linear && !AnyIFAlcCalExists())
                {
                    return false;
                }
                else if (LevelingType == AC_MiddleTierPublic.MTEnum.mmWaveAlcSourceLevelingType.Geometric && !AnyRFAlcCalExists())
                {
                    return false;
                }

                return true; 
            }
        }

        /// <summary>
        /// Explicit accessors store handlers in levelingTypeChangedEvent, which the LevelingType
        /// setter invokes.
        /// </summary>
        public event EventHandler<OneParamEventArg<MTEnum.mmWaveAlcSourceLevelingType>> LevelingTypeChangedEvent
        {
            add
            {
                this.levelingTypeChangedEvent = (EventHandler<OneParamEventArg<MTEnum.mmWaveAlcSourceLevelingType>>)System.Delegate.Combine(this.levelingTypeChangedEvent, value);
            }
            remove
            {
                this.levelingTypeChangedEvent = (EventHandler<OneParamEventArg<MTEnum.mmWaveAlcSourceLevelingType>>)System.Delegate.Remove(this.levelingTypeChangedEvent, value);
            }
        }

        /// <summary>
        /// Writes only the field; LevelingType is not updated, no event fires and no action flag is
        /// set.
        /// </summary>
        internal MTEnum.SourceLeveling SourceLeveling
        {
            get
            {
                return sourceLvlingType;
            }
            set
            {
               this.sourceLvlingType = value; 
            }
        }

        /// <summary>
        /// The setter writes the field, derives SourceLeveling (Linear gives LINEAR, Geometric and
        /// UnKnown give GEOMETRIC), warns on the status bar when the chosen leveling has no cal,
        /// raises the change event and requests a hardware cal config apply.
        /// </summary>
        public  AC_MiddleTierPublic.MTEnum.mmWaveAlcSourceLevelingType LevelingType 
        {
            get
            {
                return levelingType; 
            }

            set
            {
                this.levelingType = value;
                if (value == AC_MiddleTierPublic.MTEnum.mmWaveAlcSourceLevelingType.Linear)
                {
                    SourceLeveling = MTEnum.SourceLeveling.LINEAR; 

                    if (!AnyIFAlcCalExists())
                    {
                        SystemControl.Instance.InformClientOfDisplayMessage("No IF Leveling ALC cal exist.", MTEnum.DisplayInfoType.ToStatusBar);
                    }
                }
                else 
                {
                    SourceLeveling = MTEnum.SourceLeveling.GEOMETRIC; 
                    // UnKnown also lands in this branch but produces no warning.
                    if (value == AC_MiddleTierPublic.MTEnum.mmWaveAlcSourceLevelingType.Geometric && !AnyRFAlcCalExists())
                    {
                        SystemControl.Instance.InformClientOfDisplayMessage("No RF Leveling ALC cal exist.", MTEnum.DisplayInfoType.ToStatusBar);
                    }
                }

                // Directly invoke event to change Source Leveling control 
                if (levelingTypeChangedEvent != null)
                {
                    // Listeners get the stored value, which equals the one just assigned.
                    levelingTypeChangedEvent(this, new OneParamEventArg<AC_MiddleTierPublic.MTEnum.mmWaveAlcSourceLevelingType>(this.levelingType));
                }
                SetAction(ActionBitField.Flag.DSPSendApplyHwCalConfig);
            }
        }
    }
}
