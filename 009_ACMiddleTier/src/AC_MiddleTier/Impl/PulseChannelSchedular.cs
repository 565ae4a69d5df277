/*
 * Schedules pulsed and IF-digitizer measurements for one channel. For each point it builds a
 * receiver frequency plan, a DSP measurement translation table and a pulse-program trigger.
 * Execute is the per-point entry: it either replays the current point when a remeasure flag is
 * set, or checks pending actions and triggers the point, and then waits on the acquisition
 * processor where the pulse generators must be reprogrammed. Most sweep state (indexes, hold
 * state, driving port, action flags) lives in a PCChannelSchedular that is looked up from the
 * parent PulseScheduler on every access. Digitizer settings are written into the parent's
 * CurrentProgrammedConfig before PAL programs the hardware. Pulse leveling keeps per-port counters
 * and A1/A2 log-magnitude buffers that decide whether a measurement may be sent or the point must
 * be measured again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using RalleRa;
using AC_MiddleTierPublic;
using CenterSpace.NMath.Core;
using AC_MiddleTier.Impl.HardwareAbstraction;
using AC_MiddleTierPublic.Utilities;
using AC_IntCommonInterfaces;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Acts both as the channel scheduler and as the PAL processing-parameter source. The
    /// constructor registers this instance with the PAL factory, so digitizer processing reads
    /// values such as IsGainRangingEnabled from it.
    /// </summary>
    internal class PulseChannelSchedular : IPulseChannelSchedular, PAL.IPalProcessingParam
    {
        #region constants

            /// <summary>
            /// Point-by-point leveling on a port's first sweep with power calibration applied needs
            /// two leveling measurements of a point before it is accepted.
            /// GetCntNeededForPtByPtLeveling chooses between this and the single measurement below.
            /// </summary>
            private const uint NumMeasurementNeededForPtByPtWithCalFirstSweep = 2;
            private const uint NumMeasurementNeededForPtByPt = 1;
            /// <summary>
            /// Upper bound on the per-port leveling counter while the calibration still reports
            /// that an update is required. Once the counter reaches 20 the point is accepted
            /// regardless.
            /// </summary>
            private const uint MaxTriesForPtByPt = 20;

        #endregion

        #region private data members

        private MTEnum.ChannelEnum chanNum;

        /// <summary>
        /// Stored through the interface but cast to PulseScheduler by ParentPulseSchedular, so any
        /// other implementation makes every delegated property throw InvalidCastException.
        /// </summary>
        private IIPulseProcessingScheduler schedular;
        private IChannelAccessPoint accessPt;
        private PAL.IPALFactory palFactory;

        // Threading and task management members
        private bool sweepCompleted;
        /// <summary>
        /// Raw value behind IsGainRangingEnabled. The getter can still report false for FFT without
        /// an external trigger, for external trigger marking, or for continuous acquisition.
        /// </summary>
        private bool isGainRangingEnabled = false;

        /// <summary>
        /// Both headers are replaced with new structs by GenerateMsgHeader and GenerateTraceHeader
        /// before each pulse-program send. They are exposed through MsgHeader and TraceDescriptor.
        /// </summary>
        private DspConst.PCMSG_HEADER msgHeader;
        private DspConst.TRACE_HEAD traceHeader;
        /// <summary>
        /// Current receiver frequency. Write it through CFreq so ProgramDigitizerConfig.RcvrFreq
        /// stays equal, because ConfigFreqPlan passes this field directly.
        /// </summary>
        private double cFreq;
        private bool remeasureFirstTime = false;
        private object synchObject = new object();

        private double cIFBW;
        /// <summary>
        /// Static, so one lock object guards the remeasure flags of every channel instance. It is
        /// created lazily by LockObj on first use.
        /// </summary>
        private static object lockObj;

        /// <summary>
        /// Latest log-magnitude leveling readings for the A1 and A2 references. There is one slot
        /// per point in PIP mode and a single slot otherwise; ReinitializeAxBuffersForPulseLeveling
        /// sets the size.
        /// </summary>
        private readonly Dictionary<MTEnum.PulseAxType, List<float>> pulseLevelingAxData;
        
        private int cAvg;
        /// <summary>
        /// Measurement parameter and sweep conversion copied out of the last translation table by
        /// SendMeasurementConfig. GenerateTraceHeader reuses them, so the trace header reflects the
        /// most recent table sent.
        /// </summary>
        private DspConst.MEAS_PARAM lastMeasParamSend;
        private DspConst.MEAS_SWEEP_CONVERSION_TYPE lastSweepConversionSend;

        
        /// <summary>
        /// Extra switching time computed at the first point of a continuous-acquisition sweep and
        /// added to every capture duration in ConfigFreqPlan. It is zero when continuous
        /// acquisition is off.
        /// </summary>
        private double switchDelayForContinuousAcquisition = 0.0;
        /// <summary>
        /// Index of the point that started the current retrigger sequence, or -1 when there is
        /// none. Execute resets it only on a normal, non-retrigger pass.
        /// </summary>
        private int lastRemeasurePointIndex = -1;

        /// <summary>
        /// Read and written only through the locked properties of the same names.
        /// SetRetriggerCurrentPoint sets these flags and ConfigFreqPlan consumes them.
        /// </summary>
        private bool remeasureDueToOverrange = false;
        private bool remeasureCurrentPoint = false;

        // pulse leveling parameters
        private IDictionary<MTEnum.PortNumberEnum, uint> pulseLevelingCntNeeded;
        /// <summary>
        /// Per-port leveling state: how many repeated measurements have been taken, and whether the
        /// port is still on its first sweep. Both dictionaries stay null until
        /// ReinitializeAxBuffersForPulseLeveling creates them, and HandlePulseLeveling indexes them
        /// by driving port.
        /// </summary>
        private IDictionary<MTEnum.PortNumberEnum, bool> pulseLevelingFirstSweep;

        /// <summary>
        /// DSP point index passed to the last ExecutePulseProg call. It is 0 under continuous
        /// acquisition, whatever the current index.
        /// </summary>
        private int lastSendDSPIndex = -1;
        private readonly bool Write_DEBUG;

        #endregion

        #region properties
        /// <summary>
        /// Lazily creates the shared static lock on first read. RemeasureDueToOverrange and
        /// RemeasureCurrentPoint both lock on it.
        /// </summary>
        private object LockObj
        {
            get
            {
                if (lockObj == null)
                {
                    lockObj = new object();
                }
                return lockObj;
            }
        }

        public int LastSendDSPIndex
        {
            get
            {
                return lastSendDSPIndex;
            }
            set
            {
                lastSendDSPIndex = value;
            }
        }


        /// <summary>
        /// Casts the stored scheduler to the concrete PulseScheduler to reach members the interface
        /// lacks, such as GetAppropriatePCChannelSchedular and ReadyForIndexUpdate.
        /// </summary>
        private PulseScheduler ParentPulseSchedular
        {
            get
            {
                return (PulseScheduler)schedular;
            }
        }



        /// <summary>
        /// Lives on the parent scheduler, so every channel under that parent shares it.
        /// SendPulseProgConfig sets it true before each digitizer trigger.
        /// </summary>
        public bool ReadyForIndexUpdate
        {
            get
            {
                return ParentPulseSchedular.ReadyForIndexUpdate;
            }
            set
            {
                ParentPulseSchedular.ReadyForIndexUpdate = value;
            }
        }

        private double CIFBW
        {
            get
            {
                return cIFBW;
            }
            set
            {
                cIFBW = value;
            }
        }
        private int CAvg
        {
            get
            {
                return cAvg;
            }
            set
            {
                cAvg = value;
            }
        }

        #endregion

        #region Contructors

        /// <summary>
        /// Only the message and trace headers and the A1/A2 leveling buffers are created here; the
        /// per-port leveling dictionaries wait for ReinitializeAxBuffersForPulseLeveling. Assigning
        /// ProcessingParams makes the factory read processing parameters from this channel until
        /// another assignment replaces it.
        /// </summary>
        public PulseChannelSchedular(MTEnum.ChannelEnum num, IIPulseProcessingScheduler sch, IChannelAccessPoint accessPoint, PAL.IPALFactory palFactory)
        {
            chanNum = num;
            schedular = sch;
            accessPt = accessPoint;
            this.palFactory = palFactory;
            this.palFactory.ProcessingParams = this;
            
            // Initialize tracehead and msghead
            traceHeader = new DspConst.TRACE_HEAD();
            msgHeader = new DspConst.PCMSG_HEADER();

            pulseLevelingAxData = new Dictionary<MTEnum.PulseAxType, List<float>>();
            pulseLevelingAxData.Add(MTEnum.PulseAxType.A1, new List<float>());
            pulseLevelingAxData.Add(MTEnum.PulseAxType.A2, new List<float>());
            
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Resets the sweep count kept by the channel scheduler; ClearDataBuffers calls it after
        /// zeroing the post-processing counters.
        /// </summary>
        public void InitializeSweepCount()
        {
            PCChannelSchedular.InitializeSweepCount();
        }

        public IChannelAccessPoint ChannelComponents
        {
            get
            {
                return accessPt;
            }
            set
            {
                accessPt = value;
            }
        }

        /// <summary>
        /// Clears the sweep counters and hardware queue, then drops the overrange remeasure flag.
        /// Any exception from either step is logged and swallowed, so callers cannot tell whether
        /// the clear completed.
        /// </summary>
        internal void ClearSendHoldUnhold()
        {
            try
            {
                ClearDataBuffers();
                ClearSendHoldUnholdWithoutBufferClear();
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in ClearSendHoldUnhold of PulseChannelSchedular.", ex);
            }
        }

        /// <summary>
        /// Only the overrange flag is cleared. A pending RemeasureCurrentPoint request survives and
        /// is still replayed by the next Execute.
        /// </summary>
        internal void ClearSendHoldUnholdWithoutBufferClear()
        {
            try
            {
                if (RemeasureDueToOverrange)
                {
                    MtELWrapper.WriteToDebugWindowSpecial("Retrigger due to overrange occured in ClearSendHoldUnholdWithoutBuffer clear.--------");
                }
                RemeasureDueToOverrange = false;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in ClearSendHoldUnhold of PulseChannelSchedular.", ex);
            }
        }

        private int SweepCount
        {
            get
            {
                return PCChannelSchedular.SweepCount;
            }
        }

        /// <summary>
        /// Zeroes both post-processing sweep counters before resetting the scheduler count and
        /// clearing this channel's hardware queue. It then turns off the ClearDataBuffer action
        /// flag and resets DSP sync. Exceptions are not caught here; ClearSendHoldUnhold catches
        /// them.
        /// </summary>
        public void ClearDataBuffers()
        {
            ChannelComponents.PostProcessingParam.SweepCount = 0;
            ChannelComponents.PostProcessingParam.FinalDataSweepCount = 0;
            InitializeSweepCount();
            HardwareAbstractionClass.Instance().ClearChannelQueue(chanNum);

            ActionClass.ActionFlag.SetOff(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.ClearDataBuffer);
            ActionClass.ResetChannelInSyncWithDSP();
        }

        /// <summary>
        /// TMS drive means any mode other than Off. SetInitialAction skips its start-sweep logic
        /// while it is on.
        /// </summary>
        public bool IsInTMSDrive
        {
            get
            {
                bool result = false;
                if (CChannel.TransmisionReflection.TrueModeStimulus.TMSMode != MTEnum.TMSState.Off)
                {
                    result = true;
                }
                return result;
            }
        }

        public bool IsInIMDView
        {
            get
            {
                return PCChannelSchedular.IsInIMDView;
            }
        }

        public bool IsInSPA
        {
            get
            {
                return PCChannelSchedular.IsInSPA;
            }
        }

        public int TotalNumPoints
        {
            get
            {
                return PCChannelSchedular.TotalNumPoints;
            }
            set
            {
                PCChannelSchedular.TotalNumPoints = value;
            }
        }

        /// <summary>
        /// Number of points a sweep needs. FFT processing on an external trigger needs one, other
        /// digitizer modes need the full application point count, and non-digitizer applications
        /// need one fewer. With 201 application points that gives 1, 201 or 200.
        /// </summary>
        private int PointsNeededInSweep
        {
            get
            {
                if (IsInDigitizerApp)
                {
                    if (accessPt.ActiveDigitzerSetup.ProcessingMode == MTEnum.DigitizerProcessingMode.FFT
                        && accessPt.ActiveDigitzerSetup.SyncType == MTEnum.PulseSyncType.EXT_TRIGGER)
                    {
                        return 1;
                    }
                    else
                    {
                        return ApplicationNumPoints;
                    }
                }
                else
                {
                    return ApplicationNumPoints - 1;
                }
            }
        }

        public int NumStartIndex0
        {
            get
            {
                return PCChannelSchedular.NumStartIndex0;
            }
            set
            {
                PCChannelSchedular.NumStartIndex0 = value;
            }
        }
        public int StartIndex
        {
            get
            {
                return PCChannelSchedular.StartIndex;
            }
            set
            {
                PCChannelSchedular.StartIndex = value;
            }
        }
        

        /// <summary>
        /// Resolved through the parent on every access instead of being cached, so all delegated
        /// properties follow whatever object the parent currently returns for this channel number.
        /// </summary>
        private PCChannelSchedular PCChannelSchedular
        {
            get
            {
                return ParentPulseSchedular.GetAppropriatePCChannelSchedular(ChanNum);
            }
        }


        public int StopIndex
        {
            get
            {
                return PCChannelSchedular.StopIndex;
            }
            set
            {
                PCChannelSchedular.StopIndex = value;
            }
        }

        private int ApplicationNumPoints
        {
            get
            {
                return accessPt.PostProcessingParam.ApplicationNumPoints;
            }
        }


        /// <summary>
        /// Returns false when CChannel is null, so the digitizer-only paths are skipped instead of
        /// throwing.
        /// </summary>
        public bool IsInDigitizerApp
        {
            get
            {
                bool result = false;
                if (CChannel != null && HelperFunctions.IsApplicationUsingIFDigitizer(CChannel.ApplicationMeasurementType) == true)
                {

                    result = true;
                }
                return result;
            }
        }

        public MTEnum.PortNumberEnum CurrentDrivingPort
        {
            get
            {
                return PCChannelSchedular.CurrentDrivingPort;
            }
            set
            {
                PCChannelSchedular.CurrentDrivingPort = value;
            }
        }

        public int ChSweepCountNeeded
        {
            get
            {
                return PCChannelSchedular.ChSweepCountNeeded;
            }
            set
            {
                PCChannelSchedular.ChSweepCountNeeded = value;
            }
        }

        public bool CheckSynchronized
        {
            get
            {
                return PCChannelSchedular.CheckSynchronized;
            }
            set
            {
                PCChannelSchedular.CheckSynchronized = value;
            }
        }

        public bool ChannelInSyncWithDSP
        {
            get
            {
                return PCChannelSchedular.ChannelInSyncWithDSP;
            }
            set
            {
                PCChannelSchedular.ChannelInSyncWithDSP = value;
            }
        }

        
        private void SetMeasBit(MTEnum.MTMeasParam param)
        {
           
        }

        public object SynchObject
        {
            get
            {
                return synchObject;
            }
        }

        public MTEnum.HoldFunctionEnum HoldState
        {
            get
            {
                return PCChannelSchedular.HoldState;
            }
            set
            {
                PCChannelSchedular.HoldState = value;
            }
        }

        public MTEnum.HoldContinueState LastPulseHoldContinueState
        {
            get
            {
                return PCChannelSchedular.LastPulseHoldContinueState;
            }
            set
            {
                PCChannelSchedular.LastPulseHoldContinueState = value;
            }
        }

        public DspConst.HOLD_FUNCTION DspHoldFunc
        {
            get
            {
                return PCChannelSchedular.DspHoldFunc;
            }
            set
            {
                PCChannelSchedular.DspHoldFunc = value;
            }
        }

        public DspConst.UNHOLD_FUNCTION DspUnHoldFunc
        {
            get
            {
                return PCChannelSchedular.DspUnHoldFunc;
            }
            set
            {
                PCChannelSchedular.DspUnHoldFunc = value;
            }
        }


        
        public void RestartSweep()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public MTEnum.TriggerType TriggerType
        {
            get
            {
                return PCChannelSchedular.TriggerType;
            }
        }

        #endregion

        #region Private Methods

        private IChannel CChannel
        {
            get
            {
                return SystemControl.Instance.ChannelCollection[chanNum];
            }
        }

        /// <summary>
        /// Active action object for this channel's application, looked up on each access.
        /// LastTranslationTable casts it to TransmissionReflectionAction.
        /// </summary>
        private ActionClass.IIActionClass ActionClass
        {
            get
            {
                return AC_MiddleTier.Impl.ActionClass.ActionsCollection.Instance[chanNum].ActiveAppActionObj;
            }
        }

        /// <summary>
        /// Static switch shared by every channel. When it is true, TriggerPointOrSweep skips the
        /// measurement config, SendPulseProgConfig skips ExecutePulseProg, and ConfigFreqPlan
        /// always programs the plan with its flag argument true.
        /// </summary>
        internal static bool pcTrigger = false;
        private delegate void handleSendPulseTrigDelegate();


        /// <summary>
        /// The setter mirrors the value into ProgramDigitizerConfig.RcvrFreq, so assigning the
        /// backing field directly would leave the programmed config out of step.
        /// </summary>
        private double CFreq
        {
            get
            {
                return cFreq;
            }
            set
            {
                cFreq = value;
                ProgramDigitizerConfig.RcvrFreq = cFreq;
            }
        }

        /// <summary>
        /// Rebuilds the PC message header from scratch each time. Only the channel number varies;
        /// every other field gets a fixed value.
        /// </summary>
        private void GenerateMsgHeader()
        {
            msgHeader = new DspConst.PCMSG_HEADER();
            msgHeader.m_channel_Num = (uint)this.chanNum;
            msgHeader.m_Id = 0;
            msgHeader.m_Type = 4;
            msgHeader.m_Start_Segment = 0;
            msgHeader.m_Status = 1;
            msgHeader.m_SubStatus = 4;
            msgHeader.m_Value = 0;
            msgHeader.m_Value_Type = 0;
            msgHeader.m_Remain_Segment_Words = 0;
        }

        /// <summary>
        /// CW uses the profiling point count, and the FFT family and PIP ask the setup for its
        /// processing point count. Any other processing mode falls back to one point.
        /// </summary>
        private uint GetNumPointsBaseOnPulseMode()
        {
            uint result = 1;
            switch (ChannelComponents.ActiveDigitzerSetup.ProcessingMode)
            {
                case MTEnum.DigitizerProcessingMode.CW:
                    result = ChannelComponents.ActiveDigitzerSetup.CProfilingNumPoints;
                    break;
                case MTEnum.DigitizerProcessingMode.FFT:
                case MTEnum.DigitizerProcessingMode.FFTWithPulseProfiling:
                case MTEnum.DigitizerProcessingMode.FFTWithPulseProfilingAndFreqOvershoot:
                case MTEnum.DigitizerProcessingMode.PIP:
                   result = (uint)ChannelComponents.ActiveDigitzerSetup.GetProcessingNumPoints();
                    break;
            }
            return result;
        }

        /// <summary>
        /// Reads the driving-port sweep count fresh from the parent's channel scheduler.
        /// SendMeasurementConfig uses it to pick which sweep's entry to copy from the translation
        /// table.
        /// </summary>
        private int DrivingPortSweepCount
        {
            get
            {
                return ParentPulseSchedular.GetAppropriatePCChannelSchedular(ChanNum).DrivingPortSweepCount;
            }
        }
        

        /// <summary>
        /// Must run after SendMeasurementConfig has filled lastMeasParamSend and
        /// lastSweepConversionSend, because both are copied into the header. The index window
        /// depends on the processing mode: PIP sends the current start and stop indexes, while CW
        /// and all other modes send the whole acquisition range from zero.
        /// </summary>
        private void GenerateTraceHeader()
        {
            traceHeader = new DspConst.TRACE_HEAD();
            traceHeader.DC_Param = DspConst.DC_TYPE.DC2_OFF_DC1_OFF;    // Default
            traceHeader.MeasTranslationParam = lastMeasParamSend;

            traceHeader.Refchannel = AC_MiddleTier.Impl.ActionClass.ActionHelper.GetDSPPort(this.CurrentDrivingPort);
            traceHeader.PortMate = DspConst.PORT_NUM_TYPE.Unassigned;
            traceHeader.Spare2 = (int)lastSweepConversionSend;      
            traceHeader.SweepCount = 0;		
            traceHeader.Synchronize_Display = 1;

            switch (ChannelComponents.ActiveDigitzerSetup.ProcessingMode)
            {
                case MTEnum.DigitizerProcessingMode.PIP:
                    traceHeader.TraceStartIndex = (uint)StartIndex;
                    traceHeader.TraceStopIndex = (uint)(StopIndex);

                    // Maybe should be ignored if sent from MT now.
                    if ((int)traceHeader.TraceStopIndex == ApplicationNumPoints)
                    {
                        // A stop index equal to the point count is one past the last point, so
                        // with 101 points a stop of 101 becomes 100.
                        traceHeader.TraceStopIndex = (uint)(ApplicationNumPoints - 1);
                    }
                    break;
                case MTEnum.DigitizerProcessingMode.CW:
                    traceHeader.TraceStartIndex = (uint)0;
                    // With a profiling count of 50, the window is 0 to 49.
                    traceHeader.TraceStopIndex = (TotalAcquirePoints - 1);
                    break;
                default:
                    traceHeader.TraceStartIndex = 0;
                    traceHeader.TraceStopIndex = (uint)(ChannelComponents.ActiveDigitzerSetup.GetProcessingNumPoints() - 1);
                    break;
            }
        }

        
        /// <summary>
        /// Only marks the pulse generators, acquisition processor and gain reset for reprogramming
        /// in the digitizer config. Nothing is sent to the hardware here.
        /// </summary>
        private void SendPulseConfig()
        {
            if (IsInDigitizerApp)
            {
                ProgramDigitizerConfig.ConfigurePG = true;
                ProgramDigitizerConfig.ConfigureADP = true;
                ProgramDigitizerConfig.ResetGainNeeded = true;
            }
        }

        #region DSP commands

        //On the FG-PNA the normal DSP trigger and all the hold and unhold functions are transmitted on the dsp channel.  Data broadcast is no longer needed.  So all the functions look like what was done in the prior non-Network versions of the software. 
        private void SendHoldFunc()
        {
            //Note: there is only one hold function supported by Pulsed Doctor.  DSP_HOLD_FUNC_DISPLAY_ERROR

            if(HoldState == MTEnum.HoldFunctionEnum.HoldFlatPulse)
            {
                // The hold is sent and the action flag cleared only outside digitizer
                // applications; in a digitizer application the SendHoldFunction flag stays set.
                // Hold states other than HoldFlatPulse and Unhold send nothing.
                if (IsInDigitizerApp == false)
                {
                    DspChannelToUse.Execute.Hold(DspConst.HOLD_FUNCTION.DISPLAY_ERROR);
                    ActionNeeded.SetOff(PcControllerActionBitField.ActionFlag.SendHoldFunction);
                }
            }
            else if (HoldState == MTEnum.HoldFunctionEnum.Unhold)
            {
                DspChannelToUse.Execute.Hold(DspConst.HOLD_FUNCTION.NO_HOLD);
                ActionNeeded.SetOff(PcControllerActionBitField.ActionFlag.SendHoldFunction);
            }
        }

        private void SendStartSweep()
        {
            DspChannelToUse.Execute.Start(DspConst.START_FUNCTION.FNC_START_SWEEP);
        }

        private void SendStopSweep()
        {
            DspChannelToUse.Execute.Stop(DspConst.STOP_FUNCTION.STOP_CHANNEL);
        }

        /// <summary>
        /// Looks up the DSP channel for this channel number from the hardware abstraction on every
        /// access.
        /// </summary>
        internal AC_IntCommonInterfaces.IDspChannel DspChannelToUse
        {
            get
            {
               return HardwareAbstractionClass.Instance().DspChannelCollection.GetChannel((int)ChanNum);
            }
        }

        /// <summary>
        /// Fixed at 16 sweeps per port. The translation-table arrays are laid out port-major with
        /// this stride.
        /// </summary>
        private int MaxSweeps
        {
            get
            {
                return 16;
            }
        }

        /// <summary>
        /// Builds an empty translation table. For each of the two port slots and 16 sweeps,
        /// external analog inputs are off and measurements are MEASTRL_MEAS_NONE, in both the
        /// Port1/Port2 and Port3/Port4 arrays. Sweep counts stay zero and all four driving-port
        /// mates are Unassigned. The entry index is port offset times 16 plus sweep, so port offset
        /// 1, sweep 3 is index 19.
        /// </summary>
        private DspConst.MEAS_TRANSLATION_TABLE GetTranslationTable()
        {
            int maxSweeps = MaxSweeps;
            int maxPorts = 2;

            DspConst.MEAS_TRANSLATION_TABLE _meas_trans_table = 
                        new DspConst.MEAS_TRANSLATION_TABLE();

            _meas_trans_table.Sweep_Count = new uint[maxPorts];
            _meas_trans_table.Sweep_Count_p3p4_mp = new uint[maxPorts];

            // Two ports by 16 sweeps gives 32 entries per array.
            int maxDataCounter = maxDataCounter = maxSweeps * maxPorts;
            _meas_trans_table.Ext_Analog_In = new DspConst.DC_TYPE[maxDataCounter]; //2 x16
            _meas_trans_table.Meas_trans_tbl = new DspConst.MEAS_PARAM[maxDataCounter];
            // The Meas_Swp_Sel arrays are not filled by the loop below. They keep the enum's
            // default value until SendMeasurementConfig writes its slot.
            _meas_trans_table.Meas_Swp_Sel = new DspConst.MEAS_SWEEP_CONVERSION_TYPE[maxDataCounter];


            maxDataCounter = maxDataCounter = maxSweeps * maxPorts;
            _meas_trans_table.Ext_Analog_In_p3p4_mp = new DspConst.DC_TYPE[maxDataCounter]; //2 x16
            _meas_trans_table.Meas_trans_tbl_p3p4_mp = new DspConst.MEAS_PARAM[maxDataCounter];
            _meas_trans_table.Meas_Swp_Sel_p3p4_mp = new DspConst.MEAS_SWEEP_CONVERSION_TYPE[maxDataCounter];

            for (int idx = 0; idx < maxPorts; idx++)
            {
                for (int sweepCounter = 0; sweepCounter < maxSweeps; sweepCounter++)
                {
                    _meas_trans_table.Ext_Analog_In[idx * maxSweeps + sweepCounter] = DspConst.DC_TYPE.DC2_OFF_DC1_OFF;
                    _meas_trans_table.Ext_Analog_In_p3p4_mp[idx * maxSweeps + sweepCounter] = DspConst.DC_TYPE.DC2_OFF_DC1_OFF;

                    _meas_trans_table.Meas_trans_tbl[idx * maxSweeps + sweepCounter] = DspConst.MEAS_PARAM.MEASTRL_MEAS_NONE;
                    _meas_trans_table.Meas_trans_tbl_p3p4_mp[idx * maxSweeps + sweepCounter] = DspConst.MEAS_PARAM.MEASTRL_MEAS_NONE;
                }
            }

            _meas_trans_table.DrivingPortMate = new DspConst.PORT_NUM_TYPE[4];
            for (int index = 0; index < 4; index++)
            {
                _meas_trans_table.DrivingPortMate[index] = DspConst.PORT_NUM_TYPE.Unassigned;
            }

            return _meas_trans_table;
        }

        /// <summary>
        /// Maps a port to its slot within its pair of arrays: Port1 and Port3 use slot 0, and Port2
        /// and Port4 use slot 1. Any other value also gives 0.
        /// </summary>
        private int GetAppropritatePortNumOffset(MTEnum.PortNumberEnum port)
        {
            int result = 0;
   
            switch (port)
            {
                case MTEnum.PortNumberEnum.Port1:
                case MTEnum.PortNumberEnum.Port3:
                    result = 0;
                    break;
                case MTEnum.PortNumberEnum.Port2:
                case MTEnum.PortNumberEnum.Port4:
                    result = 1;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Sends the DSP a one-sweep translation table for the current driving port. The entry for
        /// the current driving-port sweep in the last sent table is copied to sweep slot 0 of that
        /// port's block. The channel is then stopped, the table sent, and the sweep restarted
        /// unless continuous acquisition is used. Nothing happens when cancelled, outside a
        /// digitizer application, or before the last table exists.
        /// </summary>
        private void SendMeasurementConfig()
        {
            try
            {
                if (!IsCancel)
                {
                    if (IsInDigitizerApp == true)
                    {
                        if (LastTranslationTable.Meas_trans_tbl == null)
                        {
                            return; //not yet initialized
                        }

                        int maxSweeps = MaxSweeps;

                        SystemControl.Instance.CheckActionClassBusy(ChanNum);
                        DspConst.MEAS_TRANSLATION_TABLE measTransTable = GetTranslationTable();

                        // Port1 and Port2 use the main arrays. Every other driving port, including
                        // Port3 and Port4, uses the p3p4 arrays.
                        if(CurrentDrivingPort == MTEnum.PortNumberEnum.Port1 || CurrentDrivingPort == MTEnum.PortNumberEnum.Port2)
                        {
                            int portNumOffset = GetAppropritatePortNumOffset(CurrentDrivingPort);
                            // Example: Port2 with a driving-port sweep count of 2 reads index
                            // 1*16+2 = 18 and writes slot 16.
                            lastMeasParamSend = LastTranslationTable.Meas_trans_tbl[portNumOffset * maxSweeps + DrivingPortSweepCount];
                            // The measurement parameter passes through
                            // GetAppropriateMeasParamToEliminateDoubleSweep before it is placed in
                            // the table. lastMeasParamSend keeps the value from before that
                            // mapping, and that is what the trace header gets.
                            measTransTable.Meas_trans_tbl[portNumOffset * maxSweeps] = AC_MiddleTier.Impl.ActionClass.ActionHelper.GetAppropriateMeasParamToEliminateDoubleSweep(lastMeasParamSend, CurrentDrivingPort);

                            measTransTable.Meas_Swp_Sel[portNumOffset * maxSweeps] = lastSweepConversionSend = 
                                       LastTranslationTable.Meas_Swp_Sel[portNumOffset * maxSweeps + DrivingPortSweepCount];

                            measTransTable.Sweep_Count[portNumOffset] = 1; // for pulse always 1 sweep needed
                        }
                        else 
                        {
                            int portNumOffset = GetAppropritatePortNumOffset(CurrentDrivingPort);
                            lastMeasParamSend = LastTranslationTable.Meas_trans_tbl_p3p4_mp[portNumOffset * maxSweeps + DrivingPortSweepCount];
                            measTransTable.Meas_trans_tbl_p3p4_mp[portNumOffset * maxSweeps] = AC_MiddleTier.Impl.ActionClass.ActionHelper.GetAppropriateMeasParamToEliminateDoubleSweep(lastMeasParamSend, CurrentDrivingPort);

                            measTransTable.Meas_Swp_Sel_p3p4_mp[portNumOffset * maxSweeps] =
                                lastSweepConversionSend = LastTranslationTable.Meas_Swp_Sel_p3p4_mp[portNumOffset * maxSweeps + DrivingPortSweepCount];

                            measTransTable.Sweep_Count_p3p4_mp[portNumOffset] = 1; // for pulse always 1 sweep needed
                        }

                        // SamplerBounceEn is the only other field carried over; everything else
                        // comes from the empty table.
                        measTransTable.SamplerBounceEn = LastTranslationTable.SamplerBounceEn;

                        // The channel is stopped before the new table is loaded. Under continuous
                        // acquisition it is left stopped here.
                        SendStopSweep();
                        DspChannelToUse.Config.ChannelMeasureTranslation(measTransTable);

                        if (ChannelComponents.ActiveDigitzerSetup.IsContinuousAcquistionUsed == false)
                        {
                            SendStartSweep();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in PulseProcessingController in SendPulseProgConfig.", ex);
            }
        }

        /// <summary>
        /// Returns the continuous-acquisition setting as 1 or 0 for the DSP pulse-program call.
        /// </summary>
        private uint GetContPulse()
        {
            uint result = 0;
            if (ChannelComponents.ActiveDigitzerSetup.IsContinuousAcquistionUsed)
            {
                result = 1;
            }

            return result;
        }

        /// <summary>
        /// Triggers the DSP pulse program for the current point. Unlike SendMeasurementConfig, it
        /// checks the action class before the cancel flag. Simulation mode only marks the step and
        /// wakes the simulation worker. Otherwise the DSP receives the point index, trigger status,
        /// continuous flag and leveling mode, and then the PAL registers are read. Exceptions are
        /// logged and swallowed.
        /// </summary>
        private void SendPulseProgConfig()
        {

            try
            {
                SystemControl.Instance.CheckActionClassBusy(ChanNum);
                if (!IsCancel)
                {
                    if (IsInDigitizerApp == true)
                    {
                        this.ReadyForIndexUpdate = true;
                        #region simulation
                        if (SystemControl.Instance.IsSimulationMode)
                        {
                            // Simulation sets ProgStep on this channel's scheduler, while the
                            // hardware path below sets it on SystemControl's PulseSchedular.
                            this.ProgStep = PAL.PALEnums.PulseProgStep.PulseProgSent;
                            SystemControl.Instance.Pal.TriggerSimulationWorker();
                        }
                        #endregion
                        else 
                        {
                            if(!PulseChannelSchedular.pcTrigger) // pcTrigger debug tool
                            {
                                SystemControl.Instance.PulseSchedular.ProgStep = PAL.PALEnums.PulseProgStep.PulseProgSent;
                                // Under continuous acquisition the index is replaced with 0 and
                                // the continuous flag is set. At current index 37, the DSP gets 37
                                // normally and 0 with continuous acquisition.
                                uint pointIndex = (uint)CurrentIndex;
                                uint contPulse = 0;
                                if (GetContPulse() == 1)
                                {
                                    contPulse = 1;
                                    pointIndex = 0;
                                } 

                                // This is a hack to fix the issue with first point taking too long to happen. 
                                // When we are in CW mode and doing C accum, wait for the digitizer to complete
                                // before we trigger the first time.
                                if (ChannelComponents.IsCwDigitizerApp && ProgramDigitizerConfig.Synch_ModeBits == 1)
                                {
                                    // The flag is raised before the trigger, so Execute's
                                    // follow-up check keeps retriggering until data arrives or its
                                    // retry limit is reached.
                                    ProgramDigitizerConfig.WaitingForDataToReturn = true;
                                }

                                DspChannelToUse.Execute.ExecutePulseProg(AC_MiddleTier.Impl.ActionClass.ActionHelper.GetDSPChannel(ChanNum), pointIndex, TriggerStatus, contPulse, (uint)(int)ChannelComponents.PulseSetup.LevelingMode);
                                LastSendDSPIndex = (int)pointIndex;
                                MtELWrapper.WriteToDebugWindow("DIGITIZER After triggering DSP index sent is " + pointIndex.ToString());
                                // Registers are read right after the trigger, before the timing
                                // print and the FPGA simulation step.
                                SystemControl.Instance.Pal.ReadRegisters();
                            }
                            if (schedular.DoTimingPrints)
                            {
                                StopWatched.Instance.OutputTime("After sendtoDSP ");
                            }

                            // Even on the hardware path, the simulation worker is woken when FPGA
                            // simulation is on.
                            if (SystemControl.Instance.Pal.SimulateFPGA)
                            {
                                SystemControl.Instance.Pal.TriggerSimulationWorker();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in PulseProcessingController in SendPulseProgConfig.", ex);
            }
        }
        #endregion

        #region Sweep control

        /// <summary>
        /// Clears both remeasure requests first, so a new sweep never starts by replaying a point.
        /// Outside digitizer applications it programs mux and modulation for non-pulse operation on
        /// Channel1. Unless the channel is unheld or in TMS drive, it then either checks actions
        /// for a flat-pulse hold or starts the sweep when neither IMD view nor SPA is active. After
        /// that, CheckNeededAction runs once more.
        /// </summary>
        public void SetInitialAction(bool sendPulseConfig)
        {
            RemeasureDueToOverrange = false;
            RemeasureCurrentPoint = false;
            //First time is first point in a given frequency becuase we are not sure how reflectionchannelSchedular sees this for the CalcSums
            if (IsInDigitizerApp == false)
            {
                ProgramDigitizerConfig.ConfigMuxBitForNonPulse();
                ConfigureMuxCtrl(IsInTroubleShooting);
                SystemControl.Instance.Pal.ConfigureMuxBits(MTEnum.ChannelEnum.Channel1, ProgramDigitizerConfig);
                ProgramDigitizerConfig.ConfigModulationForNonPulse();
                SystemControl.Instance.Pal.ConfigureModulationCtrl(MTEnum.ChannelEnum.Channel1, ProgramDigitizerConfig);

                if (HoldState != MTEnum.HoldFunctionEnum.Unhold && IsInTMSDrive == false)
                {
                    if (HoldState == MTEnum.HoldFunctionEnum.HoldFlatPulse)
                    {
                        CheckNeededAction();
                    }
                    else
                    {
                        if (IsInIMDView == false && IsInSPA == false)
                        {
                            this.SendStartSweep();
                        }
                    }
                }
                CheckNeededAction();
            }

            // SendPulseConfig does nothing outside digitizer applications, so the flag matters
            // only there.
            if (sendPulseConfig)
            {
                SendPulseConfig();
            }
        }

        /// <summary>
        /// Every hold state except Unhold counts as sweeping. The polling loops in
        /// HandleContinuosPulse and HandleP2P stop when this turns false.
        /// </summary>
        private bool IsSweeping
        {
            get
            {
                bool result = true;
                if (HoldState == MTEnum.HoldFunctionEnum.Unhold)
                {
                    result = false;
                }
                return result;
            }
        }


        /// <summary>
        /// Refreshes CFreq from the receiver frequency list before classifying it with
        /// PAL.HelperClass.IsLowBand.
        /// </summary>
        private PAL.PALEnums.HighLowBand GetCurrentHighLowBand()
        {
            GetAndSetCurrentFreq();

            if (PAL.HelperClass.IsLowBand(CFreq))
            {
                return PAL.PALEnums.HighLowBand.HighBand;
            }
            else
            {
                return PAL.PALEnums.HighLowBand.LowBand;
            }
        }

        /// <summary>
        /// Reads the receiver frequency at the current index, which is the start index, and assigns
        /// it through CFreq so the programmed config is updated too. An index past the end of the
        /// list throws.
        /// </summary>
        private void GetAndSetCurrentFreq()
        {
            double cFreq = (ChannelComponents.RcvrFreqList)[CurrentIndex];
            CFreq = cFreq;
        }

        private PAL.PALEnums.FreqBand GetCurrentFreqRange()
        {
            PAL.PALEnums.FreqBand result = PAL.PALEnums.FreqBand.Band6;

            // Uses the display frequency list rather than the receiver list, and as a side effect
            // also overwrites CFreq and the programmed receiver frequency.
            double cFreq = ((AC_MiddleTier.Impl.Sweep.FrequencySweep)ChannelComponents.FrequencySweep).GetFreqListDisplay()[CurrentIndex];
            CFreq = cFreq;

            // The thresholds are checked from the highest down, so each band covers the
            // frequencies from its threshold up to the next higher one. For example, 20 MHz is at
            // least 18E6 but below 22E6, so it gets Band3. Anything below 6 MHz falls to
            // Band1.
            if (cFreq >= 110E6)
            {
                result = PAL.PALEnums.FreqBand.Band6;
            }
            else if (cFreq >= 60E6)
            {
                result = PAL.PALEnums.FreqBand.Band5;

            }
            else if (cFreq >= 22E6)
            {
                result = PAL.PALEnums.FreqBand.Band4;
            }
            else if (cFreq >= 18E6)
            {
                result = PAL.PALEnums.FreqBand.Band3;
            }
            else if (cFreq >= 11E6)
            {
                result = PAL.PALEnums.FreqBand.Band2;
            }
            else if (cFreq >= (9E6))
            {
                // Bands 7 to 9 cover the range between 6 MHz and 11 MHz, so the band numbers are
                // not in frequency order.
                result = PAL.PALEnums.FreqBand.Band7;
            }
            else if (cFreq >= (7.33E6))
            {
                result = PAL.PALEnums.FreqBand.Band8;
            }
            else if (cFreq >= 6E6)
            {
                result = PAL.PALEnums.FreqBand.Band9;
            }
            else
            {
                result = PAL.PALEnums.FreqBand.Band1;
            }
            return result;
        }

        
        /// <summary>
        /// Per-point entry point. A pending remeasure request replays the current point through
        /// RetriggerPoint. Otherwise the retrigger bookkeeping is reset, pending actions are
        /// checked, and the point or sweep is triggered. In CW digitizer mode with the synch bit on
        /// and data still outstanding, it waits 10 ms and then polls for the data. HandleP2P runs
        /// on both paths.
        /// </summary>
        public void Execute()
        {
            if (RemeasureDueToOverrange || RemeasureCurrentPoint)
            {
                RetriggerPoint();
            }
            else // do not reset retrigger if currentlt waiting for retrigger
            {
                RemeasureFirstTime = false;
                lastRemeasurePointIndex = -1;
                ParentPulseSchedular.GetAppropriatePCChannelSchedular(ChanNum).CheckNeededAction();
                TriggerPointOrSweep();
                if (ChannelComponents.IsCwDigitizerApp && ProgramDigitizerConfig.Synch_ModeBits == 1 && ProgramDigitizerConfig.WaitingForDataToReturn)
                {
                    System.Threading.Thread.Sleep(10);
                    CheckIfNeedToRetriggerSamePoint();
                }
            }
            HandleP2P();
        }

        // note, this hack is for the EXT_TRIGGER
        private void ConfigurePGs()
        {
            // Reprograms the pulse generators only when at least one of them is enabled in the
            // active setup.
            if (ChannelComponents.ActiveDigitzerSetup.AnyPGEnabled)
            {
                ProgramDigitizerConfig.ConfigurePG = true;
                SystemControl.Instance.Pal.ConfigurePGSetups(ChanNum, ProgramDigitizerConfig);
            }
        }

        /// <summary>
        /// Under continuous acquisition, polls the acquisition processor every millisecond until it
        /// goes from busy to idle. It then rebuilds the headers, resends the pulse program and
        /// reprograms the pulse generators. The loop has no time limit; it ends only on that
        /// transition, a completed sweep, cancellation, or Unhold.
        /// </summary>
        private void HandleContinuosPulse()
        {
            if ((IsInDigitizerApp == true) &&
                (ChannelComponents.ActiveDigitzerSetup.IsContinuousAcquistionUsed == true))
                {
                    while ((sweepCompleted == false) && (schedular.IsCancel == false) &&
                            (IsSweeping == true)) 
                    {
                        PAL.PALEnums.ADPAcquisitionState state = GetADPState();
                        if (state == PAL.PALEnums.ADPAcquisitionState.FromBusyToIdle)
                        {
                            ProgramDigitizerConfig.ConfigurePG = true;
                            GenerateHeaderAndSendPulseProgConfig();
                            SystemControl.Instance.Pal.ConfigurePGSetups(ChanNum, ProgramDigitizerConfig);
                            break;
                        }
                        else
                        {
                            Thread.Sleep(1);
                        }

                    }
               }
        }

        /// <summary>
        /// After a point, waits for the acquisition processor to go idle and then reprograms the
        /// pulse generators. This applies when they are switched off between measurements, or when
        /// PIP or profiling uses external synch. It returns at once for external trigger marking
        /// and for continuous acquisition with Go. The poll runs every millisecond with no time
        /// limit.
        /// </summary>
        private void HandleP2P()
        {
            if ((IsInDigitizerApp == true) )
            {
                
                MTEnum.PulseSyncType syncType = ChannelComponents.ActiveDigitzerSetup.SyncType;
                MTEnum.DigitizerProcessingMode processingMode = ChannelComponents.ActiveDigitzerSetup.ProcessingMode;
                // The first test needs pulse generators switched off between measurements and a
                // sync type other than external trigger. The second covers PIP or profiling with
                // external synch.
                if ((ChannelComponents.ActiveDigitzerSetup.PGTurnedOffInNonMeasurement && syncType != MTEnum.PulseSyncType.EXT_TRIGGER) ||
                      (HelperClass.IsPIPOrProfWithExternalSynch(syncType, processingMode) == true))
                {
                    if (ChannelComponents.ActiveDigitzerSetup.IsExternalTriggerMarkingUsed == false)
                    {
                        if (ChannelComponents.ActiveDigitzerSetup.IsContinuousAcquistionUsed == true && ChannelComponents.ActiveDigitzerSetup.WithGo == true)
                        {
                            return;
                        }

                        while ((sweepCompleted == false) && (schedular.IsCancel == false) &&
                                (IsSweeping == true))
                        {

                            PAL.PALEnums.ADPAcquisitionState state = GetADPState();
                            if (state == PAL.PALEnums.ADPAcquisitionState.FromBusyToIdle)
                            {
                                ProgramDigitizerConfig.ConfigurePG = true;
                                SystemControl.Instance.Pal.ConfigurePGSetups(ChanNum, ProgramDigitizerConfig);
                                break;
                            }
                            else
                            {
                                Thread.Sleep(1);
                            }
                        }
                    }
                }
            }
        }

        private PAL.PALEnums.ADPAcquisitionState GetADPState()
        {
            PAL.PALEnums.ADPAcquisitionState state = SystemControl.Instance.Pal.GetADPAcquisitionState();
            return state;
        }


        /// <summary>
        /// Replays the current point by reprogramming the frequency plan. ConfigFreqPlan consumes
        /// the remeasure flag and, for a current-point request, resends the pulse program. Outside
        /// digitizer applications nothing happens and the flag stays set.
        /// </summary>
        private void RetriggerPoint()
        {

            if (IsInDigitizerApp == true)
            {
                ConfigFreqPlan();
            }
        }

        private double SwitchDelayForContinuousAcquisition
        {
            get
            {
                return switchDelayForContinuousAcquisition;
            }
            set
            {
                switchDelayForContinuousAcquisition = value;
            }
        }

        //This is a hack to fix the issue with first point taking too long to happen. 
        // When we are in CW mode and doing C accum, wait for the digitizer to complete, 
        //before we trigger the first time.
        private void CheckIfNeedToRetriggerSamePoint()
        {
            // Loops while register C reads 0 or data is still outstanding. Each pass re-flags the
            // configuration, forces the ADC clock to be reprogrammed, triggers the point again and
            // sleeps 10 ms. It stops after the 26th retrigger and returns without raising an
            // error.
            if (IsInDigitizerApp && IsCancel == false && HoldState != MTEnum.HoldFunctionEnum.Unhold)
            {
                if ((ChannelComponents.IsCwDigitizerApp))
                {
                    uint regC = SystemControl.Instance.Pal.ReadRegC();
                    int count = 0;
                    while ((IsCancel == false) &&
                          ((regC == 0) ||
                          (ProgramDigitizerConfig.WaitingForDataToReturn)))
                    {
                        MtELWrapper.WriteToDebugWindowSpecial("Reg C reading 0, retrigger same pointcount of: " + count.ToString());
                        SendPulseConfig();
                        ProgramDigitizerConfig.ConfigureADCClock = true;
                        TriggerPointOrSweep();
                        Thread.Sleep(10);
                        regC = SystemControl.Instance.Pal.ReadRegC();
                        count++;
                        if (count > 25)
                        {
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// At the first point of a sweep (start index 0), resets gain, resends the measurement
        /// translation table and recomputes the continuous-acquisition switch delay. Every point
        /// then reprograms the frequency plan. With continuous acquisition and Go, the pulse
        /// program is sent from inside ConfigFreqPlan, so this returns early. Otherwise it sends
        /// the headers and pulse program, and continuous acquisition without Go reprograms the
        /// pulse generators afterwards.
        /// </summary>
        private void TriggerPointOrSweep()
        {

            if (IsInDigitizerApp && IsCancel == false && HoldState != MTEnum.HoldFunctionEnum.Unhold)
            {

                if (StartIndex == 0)
                {
                    
                    if (!PulseChannelSchedular.pcTrigger)
                    {


                        ProgramDigitizerConfig.ResetGainNeeded = true;
                        SendMeasurementConfig();
                    }

                    if (accessPt.ActiveDigitzerSetup.IsContinuousAcquistionUsed == true)
                    {
                        // Written to the field before ConfigFreqPlan runs, because ConfigFreqPlan
                        // adds it to the capture duration of this point and every later one.
                        switchDelayForContinuousAcquisition = GetTotalDelaysNeededForContinuousAcquisition();
                    }
                    else
                    {
                        switchDelayForContinuousAcquisition = 0.0;
                    }
                }
                ConfigFreqPlan();

                if (ChannelComponents.ActiveDigitzerSetup.IsContinuousAcquistionUsed == true && ChannelComponents.ActiveDigitzerSetup.WithGo == true)
                {
                    return;
                }


                GenerateHeaderAndSendPulseProgConfig();
                if (ChannelComponents.ActiveDigitzerSetup.IsContinuousAcquistionUsed == true && ChannelComponents.ActiveDigitzerSetup.WithGo == false)
                {
                    ConfigurePGs();
                }

            }
        }        

        /// <summary>
        /// The headers are rebuilt just before the send, so MsgHeader and TraceDescriptor describe
        /// the point being triggered.
        /// </summary>
        private void GenerateHeaderAndSendPulseProgConfig()
        {
            if (!IsCancel)
            {
                GenerateMsgHeader();
                GenerateTraceHeader();
                SendPulseProgConfig();
            }
        }

        /// <summary>
        /// Applies modulation settings only while the channel is unheld in a digitizer application.
        /// While sweeping, ConfigFreqPlan sets modulation instead.
        /// </summary>
        internal void ConfigureModulationWhenInHold()
        {
            if (IsInDigitizerApp && IsCancel == false && HoldState == MTEnum.HoldFunctionEnum.Unhold)
            {
                ConfigureModulationCtrl(IsInTroubleShooting);
                // Always programmed for Channel1, whatever this instance's channel.
                SystemControl.Instance.Pal.ConfigureModulationCtrl(MTEnum.ChannelEnum.Channel1, ProgramDigitizerConfig);
            }
        }

        private MTEnum.AppConfigType RcvrConfig
        {
            get
            {
                return SystemControl.Instance.ChannelCollection[ChanNum].CurrentApplication.AppConfigType;
            }
        }

        /// <summary>
        /// Without the 007 receiver offset option, the result is always BROADBAND. With it, the
        /// application configuration decides. Modular setups split into broadband, up-conversion,
        /// splitter up-conversion or millimeter. External modules map by control type, each falling
        /// back to MULTSRC_BROADBAND when no relevant module bit is on. The active electronic test
        /// set gives millimeter, or broadband with no combiners. Unlisted types keep BROADBAND.
        /// </summary>
        private DspConst.RCVR_CONFIG GetDspRcvrConfig()
        {
            DspConst.RCVR_CONFIG result = DspConst.RCVR_CONFIG.BROADBAND;
            
            if (SystemControl.Instance.Configuration.OptionsAvailable.ReceiverOffset_007)
            {
                switch (RcvrConfig)
                {
                    case MTEnum.AppConfigType.BBAmplifiier:
                        result = DspConst.RCVR_CONFIG.BROADBAND;
                        break;
                    case MTEnum.AppConfigType.Modular:
                        {
                            // A missing modular setup leaves the result at BROADBAND.
                            if (ChannelComponents.ModularSetup != null)
                            {
                                if (HelperFunctions.IsModularBroadBandType(ChannelComponents.ModularSetup.RcvrConfig))
                                {
                                    result = DspConst.RCVR_CONFIG.MODULAR_BROADBAND;
                                    if (ChannelComponents.ModularSetup.RcvrConfig == MTEnum.ModularRcvrConfig.UpConversionBB)
                                    {
                                        result = DspConst.RCVR_CONFIG.MODULAR_UPCONVERSION;
                                    }
                                    else if (ChannelComponents.ModularSetup.RcvrConfig == MTEnum.ModularRcvrConfig.ActiveSplitterUpConversionBB)
                                    {
                                        result = DspConst.RCVR_CONFIG.MODULAR_SPLITTER_UPCONVERSION;
                                    }
                                }
                                else
                                {
                                    result = DspConst.RCVR_CONFIG.MODULAR_MILLIMETER;
                                }
                            }
                        }
                        break;

                    case MTEnum.AppConfigType.WithExtModule:
                        switch (ChannelComponents.MultipleSourceControl.ExtModuleCtrlType)
                        {
                            case MTEnum.ExtModuleCtrlType.None:
                                result = DspConst.RCVR_CONFIG.MULTSRC_BROADBAND;
                                break;
                            case MTEnum.ExtModuleCtrlType.Condor:
                                if (ChannelComponents.MultipleSourceControl.AnyExtModuleBitOn())
                                {
                                    result = DspConst.RCVR_CONFIG.MULTSRC_MILLIMETER;
                                }
                                else
                                {
                                    result = DspConst.RCVR_CONFIG.MULTSRC_BROADBAND;
                                }
                                break;
                            case MTEnum.ExtModuleCtrlType.BroadbandDFB:
                            case MTEnum.ExtModuleCtrlType.BroadbandMM:
                            case MTEnum.ExtModuleCtrlType.BroadbandOL:
                                if (ChannelComponents.MultipleSourceControl.AnyModularBBExtModuleBitOn())
                                {
                                    result = DspConst.RCVR_CONFIG.MODULAR_UPCONVERSION_WITH_MULTI_SRCS;
                                }
                                else
                                {
                                    result = DspConst.RCVR_CONFIG.MULTSRC_BROADBAND;
                                }
                                break;

                            case MTEnum.ExtModuleCtrlType.BroadbandULFLNOConvOSQ:
                            case MTEnum.ExtModuleCtrlType.BroadbandULFLNOConvFSQ:
                                if (ChannelComponents.MultipleSourceControl.AnyModularBBExtModuleBitOn())
                                {
                                    result = DspConst.RCVR_CONFIG.MODULAR_CONDOR_COMBO_MULTI_SRCS;
                                }
                                else
                                {
                                    result = DspConst.RCVR_CONFIG.MULTSRC_BROADBAND;
                                }
                                break;
                            case MTEnum.ExtModuleCtrlType.BroadbandULFLNOConv:
                            case MTEnum.ExtModuleCtrlType.BroadbandULFLNOConvMMW:
                                if (ChannelComponents.MultipleSourceControl.AnyModularBBExtModuleBitOn())
                                {
                                    result = DspConst.RCVR_CONFIG.MODULAR_ULFL_COMBO_MULTI_SRCS;
                                }
                                else
                                {
                                    result = DspConst.RCVR_CONFIG.MULTSRC_BROADBAND;
                                }
                                break;
                            case MTEnum.ExtModuleCtrlType.MilliMD:
                                if (ChannelComponents.MultipleSourceControl.AnyModularMMExtModuleBitOn())
                                {
                                    result = DspConst.RCVR_CONFIG.MODULAR_MM_MULTI_SRCS;
                                }
                                else
                                {
                                    result = DspConst.RCVR_CONFIG.MULTSRC_BROADBAND;
                                }
                                break;
                        }
                        break;
                    case MTEnum.AppConfigType.ActiveElectronicTestSet:
                        {
                            if (ChannelComponents.MultipleSourceControl.AnyExtModuleBitOn())
                            {
                                result = DspConst.RCVR_CONFIG.MULTSRC_MILLIMETER;
                            }
                            else
                            {
                                result = DspConst.RCVR_CONFIG.MULTSRC_BROADBAND_NO_COMBINERS;
                            }

                        }

                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// bbFreq is written only when a panorama test set is found; otherwise the caller's initial
        /// value survives.
        /// </summary>
        private bool GetIsPanorama(ref double bbFreq)
        {
            bool isPanorama = false;
            if (SystemControl.Instance.ChannelCollection[ChanNum].TransmisionReflection.AppConfigType == MTEnum.AppConfigType.ActiveElectronicTestSet)
            {
                ITestSetControl testSetControl = SystemControl.Instance.ChannelCollection[ChanNum].CurrentApplication.TestSet;
                if (testSetControl.IsPanorama)
                {
                    isPanorama = true;
                    bbFreq = testSetControl.BBBreakFreq;
                }
            }
            return isPanorama;
        }

        /// <summary>
        /// Every access takes the static lock with a 30-second timeout, which serialises these
        /// flags across all channel instances.
        /// </summary>
        private bool RemeasureDueToOverrange
        {
            get
            {
                using (TimedLock.Lock(LockObj, new TimeSpan(0, 0, 30)))
                {
                    return remeasureDueToOverrange;
                }
            }
            set
            {
                using (TimedLock.Lock(LockObj, new TimeSpan(0, 0, 30)))
                {
                    remeasureDueToOverrange = value;
                }
            }
        }
        
        /// <summary>
        /// Follows the same locking rule as RemeasureDueToOverrange.
        /// </summary>
        private bool RemeasureCurrentPoint
        {
            get
            {
                bool result;
                using (TimedLock.Lock(LockObj, new TimeSpan(0, 0, 30)))
                {
                    result = remeasureCurrentPoint;
                }
                return result;
            }
            set
            {
                using (TimedLock.Lock(LockObj, new TimeSpan(0, 0, 30)))
                {
                    remeasureCurrentPoint = value;
                }
            }
        }

        private double IFBWVal
        {
            get
            {
                return ChannelComponents.AveragingControl.IFBWVal;
            }
        }

        /// <summary>
        /// The averaging factor is used only when averaging is on and of type Averaging. Otherwise,
        /// or for a factor of zero or less, the result is 1.
        /// </summary>
        private int Avg
        {
            get
            {
                int avg = 1;
                if (ChannelComponents.AveragingControl.AveragingIsOn &&
                    ChannelComponents.AveragingControl.Type == MTEnum.AveragingTypeEnum.Averaging)
                {
                    avg = ChannelComponents.AveragingControl.AveragingFactor;
                }
                if (avg <= 0)
                {
                    avg = 1;
                }
                return avg;
            }
        }

        private double GetCurrentFreq()
        {
            double currFreq = ((AC_MiddleTier.Impl.Sweep.FrequencySweep)ChannelComponents.FrequencySweep).GetFreqListDisplay()[CurrentIndex];
            return currFreq;
        }

        /// <summary>
        /// For segmented sweeps, takes IF bandwidth and averaging from the first segment whose
        /// inclusive range holds the current display frequency. A frequency on a shared boundary
        /// goes to the earlier segment, and one outside every segment falls back to segment 0. An
        /// empty segment list throws at the lookup. Other sweep types use the channel-wide
        /// averaging and IF bandwidth.
        /// </summary>
        private void GetAndSetAvgandIFWB()
        {
            if (ChannelComponents.ActiveSweepType == MTEnum.SweepTypeEnum.LinSegFreq ||
                ChannelComponents.ActiveSweepType == MTEnum.SweepTypeEnum.LinSegIndex)
            {
                List<AC_MiddleTierPublic.Sweep.IFrequencySweepSegment> segments;
                if (ChannelComponents.ActiveSweepType == MTEnum.SweepTypeEnum.LinSegFreq)
                {
                    segments = ChannelComponents.LinearSegmentedSweep.FreqBased.Segments;
                }
                else
                {
                    segments = ChannelComponents.LinearSegmentedSweep.IndexBased.Segments;
                }

                int found = 0;
                double currFreq = GetCurrentFreq();
                for (int i = 0; i < segments.Count; i++)
                {
                    if (currFreq >= segments[i].StartFreq && currFreq <= segments[i].StopFreq)
                    {
                        found = i;
                        break;
                    }
                }
                CIFBW = segments[found].SegmentIFBW;
                CAvg = segments[found].AveragingFactor;
            }
            else
            {
                CAvg = Avg;
                CIFBW = IFBWVal;
            }
        }

        /// <summary>
        /// The net measurement width is rounded to 15 decimal places so that floating-point noise
        /// does not spoil the exact comparison with 2.5E-9. Troubleshooting mode always reports
        /// false.
        /// </summary>
        private bool IsUsingTwoPointFiveNanoSecond
        {
            get
            {
                bool result = false;
                if (IsInTroubleShooting)
                {
                    result = false; //never set force to 2.5ns if in troubleshooting
                }
                else
                {
                    double netMeasWidth = Math.Round((double)((AbstractIFDigitizerSetup)ChannelComponents.ActiveDigitzerSetup).PulseNetMeasWidth, 15);
                    double cVal = 2.5E-9;
                    if (netMeasWidth == cVal)
                    {
                        result = true;
                    }
                   
                }
                return result;
            }

        }

        /// <summary>
        /// Maps the DSP receiver configuration to a hardware switch list type and the isCondor
        /// flag. Configurations not listed, such as MULTSRC_MILLIMETER or
        /// MULTSRC_BROADBAND_NO_COMBINERS, leave both ref values as the caller set them.
        /// </summary>
        private void GetListNeededAndCheckIfCondor(ref bool isCondor, ref MTEnum.HardwareSwitchSourceListType listType, DspConst.RCVR_CONFIG rcvrConfig)
        {
            // Condor has no settling time

            switch (rcvrConfig)
            {
                case DspConst.RCVR_CONFIG.BROADBAND:
                    isCondor = false;
                    listType = MTEnum.HardwareSwitchSourceListType.FOR_MULTISRC;
                    break;

                case DspConst.RCVR_CONFIG.MODULAR_UPCONVERSION:
                case DspConst.RCVR_CONFIG.MODULAR_MILLIMETER:
                case DspConst.RCVR_CONFIG.MODULAR_BROADBAND:
                case DspConst.RCVR_CONFIG.MODULAR_SPLITTER_UPCONVERSION:
                    isCondor = true;
                    listType = MTEnum.HardwareSwitchSourceListType.FOR_MULTISRC;

                    break;
                case DspConst.RCVR_CONFIG.MULTSRC_BROADBAND:
                    isCondor = false;
                    listType = MTEnum.HardwareSwitchSourceListType.FOR_ALL_SRCS;

                    break;
                case DspConst.RCVR_CONFIG.MODULAR_CONDOR_COMBO_MULTI_SRCS:
                    isCondor = true;
                    listType = MTEnum.HardwareSwitchSourceListType.FOR_ALL_SRCS;
                    break;
                case DspConst.RCVR_CONFIG.MODULAR_ULFL_COMBO_MULTI_SRCS:
                    isCondor = true;
                    listType = MTEnum.HardwareSwitchSourceListType.FOR_ALL_SRCS;
                    break;

                case DspConst.RCVR_CONFIG.MODULAR_MM_MULTI_SRCS:
                    isCondor = true;
                    listType = MTEnum.HardwareSwitchSourceListType.FOR_ALL_SRCS;
                    break;

                case DspConst.RCVR_CONFIG.MODULAR_UPCONVERSION_WITH_MULTI_SRCS:
                    isCondor = true;
                    listType = MTEnum.HardwareSwitchSourceListType.FOR_ALL_SRCS;
                    break;
            }
        }

        private List<IIHardwareSwitchFrequency> GetAppropriateHardwareSwitchList(bool isCondor, MTEnum.HardwareSwitchSourceListType type)
        {
            return PulseHelperFunctions.GetAppropriateHardwareSwitchList(isCondor, type, SystemControl.Instance.Configuration.ModelType);
        }

        /// <summary>
        /// Estimates the extra switching delay for continuous acquisition from the hardware switch
        /// points the sweep crosses. Lists are gathered per source, and only entries flagged Hit
        /// are kept. These are sorted, de-duplicated with HardwareSwitchFreqComparer, and turned
        /// into an access time. When the receiver configuration leaves the type at FOR_BB, no list
        /// is gathered and the helper gets an empty list. Any exception yields 0.
        /// </summary>
        private double GetTotalDelaysNeededForContinuousAcquisition()
        {
            double result = 0.0;
            try
            {
                MTEnum.HardwareSwitchSourceListType type = MTEnum.HardwareSwitchSourceListType.FOR_BB;

                bool isCondor = false;

                GetListNeededAndCheckIfCondor(ref isCondor, ref type, GetDspRcvrConfig());

                List<List<IIHardwareSwitchFrequency>> switchLists = new List<List<IIHardwareSwitchFrequency>>();

                if (type == MTEnum.HardwareSwitchSourceListType.FOR_MULTISRC)
                {
                    switchLists.Add(CheckIfFreqCrossHardwareSwitchPoint(isCondor,
                                                                        MTEnum.MSEqnSrc.EXTERNAL_MODULE,
                                                                        MTEnum.SrcEnum.SRC1,
                                                                        type));
                }
                else
                {
                    // Internal sources are added only when they are not Failed, and the second
                    // source also needs the SecondSource_031 option.
                    bool hasTwoSrc = SystemControl.Instance.Configuration.OptionsAvailable.SecondSource_031;
                    if (type == MTEnum.HardwareSwitchSourceListType.FOR_ALL_SRCS)
                    {
                        switchLists.Add(CheckIfFreqCrossHardwareSwitchPoint(isCondor,
                                                                            MTEnum.MSEqnSrc.EXTERNAL_MODULE,
                                                                            MTEnum.SrcEnum.SRC1, MTEnum.HardwareSwitchSourceListType.FOR_BB));
                        if (SystemControl.Instance.ChannelCollection[chanNum].InternalSrcControl[MTEnum.IntSrcEnum.INT_SRC1].IntSrcState != MTEnum.IntSrcStateEnum.Failed)
                        {
                            switchLists.Add(CheckIfFreqCrossHardwareSwitchPoint(isCondor,
                                                                                    MTEnum.MSEqnSrc.INTERNAL_BROADBAND,
                                                                                    MTEnum.SrcEnum.SRC1, MTEnum.HardwareSwitchSourceListType.FOR_MOD));
                        }
                        if (hasTwoSrc && SystemControl.Instance.ChannelCollection[chanNum].InternalSrcControl[MTEnum.IntSrcEnum.INT_SRC2].IntSrcState != MTEnum.IntSrcStateEnum.Failed)
                        {
                            switchLists.Add(CheckIfFreqCrossHardwareSwitchPoint(isCondor,
                                                                                    MTEnum.MSEqnSrc.INTERNAL_BROADBAND,
                                                                                    MTEnum.SrcEnum.SRC2, MTEnum.HardwareSwitchSourceListType.FOR_MOD));
                        }
                    }
                }
                // go through switch lists and weed out duplications, and set appropriate Hits
                List<IIHardwareSwitchFrequency> hitsList = new List<IIHardwareSwitchFrequency>();

                foreach (List<IIHardwareSwitchFrequency> listSwitch in switchLists)
                {
                    foreach (IIHardwareSwitchFrequency switchFreq in listSwitch)
                    {
                        if (switchFreq.Hit)
                        {
                            hitsList.Add(switchFreq);
                        }
                    }
                }

                // List.Sort uses the entries' default comparison, so the entries must be
                // comparable. Because sorting comes first, Distinct keeps the first of each
                // duplicate in sorted order.
                hitsList.Sort();

                List<IIHardwareSwitchFrequency> distinctHitsList = hitsList.Distinct(new HardwareSwitchFreqComparer()).ToList();

                result = GetAccessTimeForContinuousAcquistionBasedOnHardwareSwitch(distinctHitsList);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occurred in GetTotalDelayNeededForContinousAcquisition.", ex);
            }
            return result;
        }

        /// <summary>
        /// Gets the frequency list for the source and the switch list for the isCondor flag and
        /// list type, and hands both to the helper. The same switch list is returned, so the caller
        /// can read each entry's Hit flag.
        /// </summary>
        private List<IIHardwareSwitchFrequency> CheckIfFreqCrossHardwareSwitchPoint(bool isCondor, MTEnum.MSEqnSrc eqnSrc,
                                                                                    MTEnum.SrcEnum src, MTEnum.HardwareSwitchSourceListType type)
        {
            List<double> freqList = ((ChannelAccessPoint)ChannelComponents).GetFreqList(eqnSrc, src);
            List<IIHardwareSwitchFrequency> switchList = GetAppropriateHardwareSwitchList(isCondor, type);

            CheckIfRequireHardwareSwitch(switchList, freqList);
            return switchList;
        }

        private static void CheckIfRequireHardwareSwitch(List<IIHardwareSwitchFrequency> switchList, List<double> freqList)
        {
            PulseHelperFunctions.CheckIfRequireHardwareSwitch(switchList, freqList);
        }

        private double GetAccessTimeForContinuousAcquistionBasedOnHardwareSwitch(List<IIHardwareSwitchFrequency> switchList)
        {
            return PulseHelperFunctions.GetAccessTimeForContinuousAcquistionBasedOnHardwareSwitch(switchList);
        }

        private List<IIHardwareSwitchFrequency> GetHardwareSwitchListForNonCondor()
        {
            return PulseHelperFunctions.GetHardwareSwitchListForNonCondor(SystemControl.Instance.Configuration.ModelType);
        }

        private List<IIHardwareSwitchFrequency> GetHardwareSwitchListCondor(MTEnum.HardwareSwitchSourceListType type)
        {
            return PulseHelperFunctions.GetHardwareSwitchListCondor(type);
        }



        /// <summary>
        /// Builds the whole digitizer configuration for the current point and hands it to PAL. It
        /// sets frequency, averaging and IF bandwidth, the frequency plan, ADC clock and capture
        /// duration, then mux, gain, anti-alias filter, IF cal, modulation and PAE/synch settings.
        /// The remeasure flags decide how the plan is programmed and whether the pulse program is
        /// resent. A cancel seen at the start does nothing, and a cancel seen after the settings
        /// returns before PAL is touched.
        /// </summary>
        private void ConfigFreqPlan()
        {
            if (!IsCancel)
            {
                GetAndSetCurrentFreq();
                GetAndSetAvgandIFWB();
                bool inTS = IsInTroubleShooting;
                double bbFreq = 0.0;
                bool isPanorama = GetIsPanorama(ref bbFreq);
                double adcFreq = ((AbstractIFDigitizerSetup)ChannelComponents.ActiveDigitzerSetup).GetAppropriateADCFreqWithTwiddleFactor();
                // cFreq is the field just set by GetAndSetCurrentFreq, so the plan uses the
                // receiver frequency for the current index.
                ProgramDigitizerConfig.ConfigFreqPlan(cFreq, IsInDigitizerApp, inTS, RcvrConfig, GetDspRcvrConfig(), isPanorama, bbFreq, IsUsingTwoPointFiveNanoSecond, adcFreq);
                
                // check again, making sure adcFreq accepted is the same as the one sent to the configFreqPlan
                if (ProgramDigitizerConfig.ForcingAdcClockFreqToTwoPointFiveNano)
                {
                    ((AbstractIFDigitizerSetup)accessPt.ActiveDigitzerSetup).ShootUsingTwoPointFiveNanoEvent();
                }

                // Troubleshooting overrides of the ADC clock come after ConfigFreqPlan, so they
                // replace the planned values. The IF board then gets the clock that was actually
                // programmed.
                ConfigureADCControl(inTS);
                ((HardwareIFBoardParameters)schedular.IFBoardParams).SamplingFrequency = ProgramDigitizerConfig.ADCClockFreq;
                ((AbstractIFDigitizerSetup)accessPt.ActiveDigitzerSetup).CalculateCaptureDuration(CIFBW, CAvg);
                // For continuous acquisition, a capture duration of 1.0 with a switch delay of 0.2
                // becomes 1.2, and then 1.26 after the 5% margin.
                double captureDuration = accessPt.ActiveDigitzerSetup.CaptureDuration;
                if (accessPt.ActiveDigitzerSetup.IsContinuousAcquistionUsed)
                {
                    //Add the almost constant delay 
                    captureDuration += switchDelayForContinuousAcquisition;

                    //Add 5% arbitrary delay
                    captureDuration += captureDuration * 0.05;
                }

                ProgramDigitizerConfig.CaptureDuration = captureDuration;

                // Each Configure step only writes into ProgramDigitizerConfig. The hardware is
                // programmed later by PAL's ConfigureFreqPlan.
                ConfigureMuxCtrl(inTS);
                ConfigureGainRangingCtrl(inTS);
                ConfigureAAFilter(inTS);
                ConfigureIFCalControl(inTS);
                ConfigureModulationCtrl(inTS);
                ConfigurePAEAndSynchCtrl(inTS);

                if (IsCancel)
                {
                    return;
                }

                ProgramDigitizerConfig.ConfigureADP = true;
                //Change to see if fixes EXT_TRIGGER hanging and p2p issue
                // should not flip back on if in troubleshooting
                
                if (ChannelComponents != null)
                {
                    // Pulse generators are flagged for reprogramming whenever they are switched
                    // off between measurements or PIP/profiling uses external synch, and this
                    // happens even in troubleshooting.
                    MTEnum.PulseSyncType syncType = ChannelComponents.ActiveDigitzerSetup.SyncType;
                    MTEnum.DigitizerProcessingMode processingMode = ChannelComponents.ActiveDigitzerSetup.ProcessingMode;
                    if ((ChannelComponents.ActiveDigitzerSetup.PGTurnedOffInNonMeasurement ||
                        (HelperClass.IsPIPOrProfWithExternalSynch(syncType, processingMode) == true)))
                    {
                        ProgramDigitizerConfig.ConfigurePG = true;
                    }
                }


                // A remeasure request is consumed here. An overrange replays the plan with the
                // flag argument true and sends no new pulse program. A current-point request
                // programs with false and then resends the headers and pulse program. With no
                // request, the pcTrigger switch or continuous acquisition with Go use true, and
                // the latter then waits in HandleContinuosPulse. All other cases use false.
                if (RemeasureDueToOverrange)
                {
                    RemeasureDueToOverrange = false;
                    SystemControl.Instance.Pal.ConfigureFreqPlan(chanNum, ProgramDigitizerConfig, true);
                }
                else if (RemeasureCurrentPoint)
                {
                    RemeasureCurrentPoint = false;
                    SystemControl.Instance.Pal.ConfigureFreqPlan(chanNum, ProgramDigitizerConfig, false);
                    GenerateHeaderAndSendPulseProgConfig();
                }
                else
                {

                    if (PulseChannelSchedular.pcTrigger)
                    {
                        SystemControl.Instance.Pal.ConfigureFreqPlan(chanNum, ProgramDigitizerConfig, true);
                    }
                    else
                    {
                        if (ChannelComponents.ActiveDigitzerSetup.IsContinuousAcquistionUsed == true && ChannelComponents.ActiveDigitzerSetup.WithGo == true)
                        {
                            SystemControl.Instance.Pal.ConfigureFreqPlan(chanNum, ProgramDigitizerConfig, true);
                            HandleContinuosPulse();
                        }
                        else
                        {
                            SystemControl.Instance.Pal.ConfigureFreqPlan(chanNum, ProgramDigitizerConfig, false);
                        }
                    }
                      
                }

            }
        }

        /// <summary>
        /// Only a troubleshooting session with automatic mux control off changes the mux bits.
        /// Otherwise the mux bits set by the frequency plan are kept.
        /// </summary>
        private void ConfigureMuxCtrl(bool inTS)
        {
            // valid selection could be Auto, All Low, All High
            if (inTS)
            {
                if ((!SystemControl.Instance.Diagnostics.IFDigitizerTroubleShooting.MuxControl.AutoControlEnabled))
                {
                    ProgramDigitizerConfig.MuxBits = (uint)SystemControl.Instance.Diagnostics.IFDigitizerTroubleShooting.MuxControl.BandControlValue;
                }
            }
        }

        /// <summary>
        /// Troubleshooting with manual gain writes the four diagnostic gains and returns. Otherwise
        /// gain is reset to a default of 18 (12 in low band) when a reset is flagged, or at index 0
        /// of a PIP sweep that is not an overrange replay. In that case PAL gain ranging restarts
        /// with IsGainRangingEnabled. Otherwise each VGA channel in the MAXGain state gets 63, and
        /// the rest get 12 or 18 by band. ResetGainNeeded is not cleared here.
        /// </summary>
        private void ConfigureGain(bool inTS)
        {
            if (inTS)
            {
                if ((!SystemControl.Instance.Diagnostics.IFDigitizerTroubleShooting.GainRangingControl.AutoControlEnabled))
                {
                    ProgramDigitizerConfig.GainRangingCtrl[PAL.PALEnums.VGARefChannel.A1].GainVal = SystemControl.Instance.Diagnostics.IFDigitizerTroubleShooting.GainRangingControl.A1Gain;
                    ProgramDigitizerConfig.GainRangingCtrl[PAL.PALEnums.VGARefChannel.A2].GainVal = SystemControl.Instance.Diagnostics.IFDigitizerTroubleShooting.GainRangingControl.A2Gain;
                    ProgramDigitizerConfig.GainRangingCtrl[PAL.PALEnums.VGARefChannel.B1].GainVal = SystemControl.Instance.Diagnostics.IFDigitizerTroubleShooting.GainRangingControl.B1Gain;
                    ProgramDigitizerConfig.GainRangingCtrl[PAL.PALEnums.VGARefChannel.B2].GainVal = SystemControl.Instance.Diagnostics.IFDigitizerTroubleShooting.GainRangingControl.B2Gain;
                    return;
                }
            }

            uint fixedGainRangeVal = 18;
            // Example: PIP at index 0, not an overrange replay, high band: gains reset to 18 even
            // when ResetGainNeeded is false.
            if (ProgramDigitizerConfig.ResetGainNeeded ||
                   ((!RemeasureDueToOverrange) &&
                    (CurrentIndex == 0 &&
                    ChannelComponents.ActiveDigitzerSetup.ProcessingMode == MTEnum.DigitizerProcessingMode.PIP)))
            {
                if (ProgramDigitizerConfig.HighLowBand == PAL.PALEnums.HighLowBand.LowBand)
                {
                    fixedGainRangeVal = 12;
                }
                palFactory.DigitizerProcessing.GainRangeResetToStart(palFactory.ProcessingParams.IsGainRangingEnabled);
                ProgramDigitizerConfig.ResetGainToDefault(fixedGainRangeVal);
            }
            else
            {
                bool isLowBand = false;
                if (ProgramDigitizerConfig.HighLowBand == PAL.PALEnums.HighLowBand.LowBand)
                {
                    isLowBand = true;
                }
                foreach (KeyValuePair<PAL.PALEnums.VGARefChannel, PAL.IGainRangingControl> item in ProgramDigitizerConfig.GainRangingCtrl)
                {
                    if (item.Value.GainState == PAL.PALEnums.GainState.MAXGain)
                    {
                        if (isLowBand)
                        {
                            item.Value.GainVal = 63;
                        }
                        else
                        {
                            item.Value.GainVal = 63;
                        }
                    }
                    else
                    {
                        if (isLowBand)
                        {
                            item.Value.GainVal = 12;
                        }
                        else
                        {
                            item.Value.GainVal = 18;
                        }
                    }
                }
            }
        }

        // Probably Should be Moved to MuxController 
        // value sourced should come from MuxController intead  of Diagnostics (TS)

        private bool IsInTroubleShooting
        {
            get
            {
                return SystemControl.Instance.Diagnostics.TroubleShooting.InTroubleShootingMode;
            }
        }

        /// <summary>
        /// Only forwards to ConfigureGain.
        /// </summary>
        private void ConfigureGainRangingCtrl(bool inTS)
        {
            ConfigureGain(inTS);
        }

        /// <summary>
        /// Only a troubleshooting session with automatic filter control off overrides the
        /// anti-alias filter bits.
        /// </summary>
        private void ConfigureAAFilter(bool inTS)
        {
            //valid selection could be Auto, Filter3, Filter2, Filter 1
            if (inTS)
            {
                if ((!SystemControl.Instance.Diagnostics.IFDigitizerTroubleShooting.AAFControl.AutoControlEnabled))
                {
                    ProgramDigitizerConfig.AAFBits = (uint)SystemControl.Instance.Diagnostics.IFDigitizerTroubleShooting.AAFControl.FilterControlValue;
                }
            }
        }

        /// <summary>
        /// Manual ADC control in troubleshooting sets the DDS filter, clock distribution and ADC
        /// frequency from the diagnostics.
        /// </summary>
        private void ConfigureADCControl(bool inTS)
        {
            if (inTS)
            {
                if ((!SystemControl.Instance.Diagnostics.IFDigitizerTroubleShooting.ADCControl.AutoControlEnabled))
                {

                    ProgramDigitizerConfig.DDSFilter = (uint)SystemControl.Instance.Diagnostics.IFDigitizerTroubleShooting.ADCControl.DDSFilterValue;
                    ProgramDigitizerConfig.DDSClckDistribution = (uint)SystemControl.Instance.Diagnostics.IFDigitizerTroubleShooting.ADCControl.ClockDistOut;
                    ProgramDigitizerConfig.ConfigADCClock(SystemControl.Instance.Diagnostics.IFDigitizerTroubleShooting.ADCControl.ADCFreq);
                }
            }
        }

        private IDiagnostics Diagnostic
        {
            get
            {
                return SystemControl.Instance.Diagnostics;
            }
        }

        /// <summary>
        /// Three sources, in priority order. First is the channel's own modulation control, when
        /// troubleshooting controls are enabled and the setup has modulation control switched on.
        /// Next is the diagnostic modulation control in troubleshooting; otherwise modulation is
        /// switched off. The diagnostic path writes values only for A1 or A2 switched on, and when
        /// both are on, frequency and gain are written twice with the same values.
        /// </summary>
        private void ConfigureModulationCtrl(bool inTS)
        {

            if (RootFactory.EnabledIFDigitizerTSControl // force modulation off when TS not enabled
                && IsInDigitizerApp
                && ChannelComponents.PulseSetup != null
                && ChannelComponents.PulseSetup.ModulationControl != null
                && ChannelComponents.PulseSetup.ModulationControl.EnabledModControl)
            {

                // USES local channel MODULATION Control 
                ITSModulationControl modControl = ChannelComponents.PulseSetup.ModulationControl;

                if (modControl.A1ModOn)
                {
                    ProgramDigitizerConfig.A1ModOn = 1;
                }
                else
                {
                    ProgramDigitizerConfig.A1ModOn = 0;
                }

                if (modControl.A2ModOn)
                {
                    ProgramDigitizerConfig.A2ModOn = 1;
                }
                else
                {
                    ProgramDigitizerConfig.A2ModOn = 0;
                }

                ProgramDigitizerConfig.ModGenDDSFreq = modControl.Freq;
                ProgramDigitizerConfig.ModGenGain = modControl.Gain;
            }
            else if (inTS)
            {
                // Uses TS diagnostic control 
                if (SystemControl.Instance.Diagnostics.IFDigitizerTroubleShooting.ModulationControl.A1ModOn)
                {
                    ProgramDigitizerConfig.A1ModOn = 1;
                    ProgramDigitizerConfig.ModGenDDSFreq = Diagnostic.IFDigitizerTroubleShooting.ModulationControl.Freq;
                    ProgramDigitizerConfig.ModGenGain = Diagnostic.IFDigitizerTroubleShooting.ModulationControl.Gain;
                }
                if (SystemControl.Instance.Diagnostics.IFDigitizerTroubleShooting.ModulationControl.A2ModOn)
                {
                    ProgramDigitizerConfig.A2ModOn = 1;
                    ProgramDigitizerConfig.ModGenDDSFreq = Diagnostic.IFDigitizerTroubleShooting.ModulationControl.Freq;
                    ProgramDigitizerConfig.ModGenGain = Diagnostic.IFDigitizerTroubleShooting.ModulationControl.Gain;
                }
            }
            else
            {
                SetModulationOff();
            }
        }

        /// <summary>
        /// The PAE bits are inverted: an enabled PAE writes 0 and a disabled one writes 1, matching
        /// the off state set by SetPAEAndSynchControlOff. The synch bit set here is what
        /// SendPulseProgConfig and Execute test for the CW wait.
        /// </summary>
        private void ConfigurePAEAndSynchCtrl(bool inTS)
        {
            if (RootFactory.EnabledIFDigitizerTSControl
                && IsInDigitizerApp
                && ChannelComponents.PulseSetup != null
                && ChannelComponents.PulseSetup.PAEAndSynchControl != null)
            {

                // USES local channel PAE CTRL 
                ITSPAEAndSynchControl PAECtrlSynchControl = ChannelComponents.PulseSetup.PAEAndSynchControl;

                if (PAECtrlSynchControl.A1PAE)
                {
                    ProgramDigitizerConfig.PAE_A1Bits = 0;
                }
                else
                {
                    ProgramDigitizerConfig.PAE_A1Bits = 1;
                }

                if (PAECtrlSynchControl.A2PAE)
                {
                    ProgramDigitizerConfig.PAE_A2Bits = 0;
                }
                else
                {
                    ProgramDigitizerConfig.PAE_A2Bits = 1;
                }

                if (PAECtrlSynchControl.EnableSynchBit)
                {
                    ProgramDigitizerConfig.Synch_ModeBits = 1;
                }
                else
                {
                    ProgramDigitizerConfig.Synch_ModeBits = 0;
                }
            }
            else
            {
                SetPAEAndSynchControlOff();
            }
        }

        private void SetPAEAndSynchControlOff()
        {
            ProgramDigitizerConfig.PAE_A1Bits = 1;
            ProgramDigitizerConfig.PAE_A2Bits = 1;
            ProgramDigitizerConfig.Synch_ModeBits = 0;
        }

        /// <summary>
        /// Modulation off state: both channels off, gain 0, and a 1 MHz generator frequency.
        /// </summary>
        private void SetModulationOff() //also has to be set off when state is not in diag
        {
            ProgramDigitizerConfig.A1ModOn = 0;
            ProgramDigitizerConfig.A2ModOn = 0;
            ProgramDigitizerConfig.ModGenDDSFreq = 1.0E6;
            ProgramDigitizerConfig.ModGenGain = 0;
        }

        // Control should have been on PHAT
        private void ConfigureIFCalControl(bool inTS)
        {
            // IF calibration is on only in troubleshooting with the diagnostic switch on. Every
            // other path writes 0 to the switch and leaves frequency and gain unchanged.
            if (inTS)
            {
                if (SystemControl.Instance.Diagnostics.IFDigitizerTroubleShooting.IFCalControl.IFCalOn)
                {
                    ProgramDigitizerConfig.IFCalOnSwitch = 1;
                    ProgramDigitizerConfig.IFCalFreq = SystemControl.Instance.Diagnostics.IFDigitizerTroubleShooting.IFCalControl.Freq;
                    ProgramDigitizerConfig.VGA_IFCGain = SystemControl.Instance.Diagnostics.IFDigitizerTroubleShooting.IFCalControl.Gain;
                    return;
                }
            }
            ProgramDigitizerConfig.IFCalOnSwitch = 0;
             
        }



        #endregion

        #region Properties

        // Display related methods
        public MTEnum.ChannelEnum ChanNum
        {
            get 
            { 
                return chanNum; 
            }
        }

        /// <summary>
        /// Throws InvalidCastException when the active action object is not a
        /// TransmissionReflectionAction; SendMeasurementConfig catches and logs that.
        /// </summary>
        public DspConst.MEAS_TRANSLATION_TABLE LastTranslationTable
        {
            get
            {
                return ((AC_MiddleTier.Impl.ActionClass.TransmissionReflectionAction)ActionClass).LastSendTranslationTable;
            }
        }

        public DspConst.PCMSG_HEADER MsgHeader
        {
            get 
            { 
                return msgHeader;
            }
        }

        public DspConst.TRACE_HEAD TraceDescriptor
        {
            get 
            { 
                return traceHeader; 
            }
        }

        /// <summary>
        /// Computed on each read from the active processing mode through
        /// GetNumPointsBaseOnPulseMode.
        /// </summary>
        public uint TotalAcquirePoints
        {
            get
            {
                return GetNumPointsBaseOnPulseMode();
            }
        }

        #endregion

        #region Pulse Leveling

        /// <summary>
        /// Resets leveling state for a new sweep. Counters go to 0 and first-sweep flags to true
        /// for Port1 and Port2, and also Port3 and Port4 when the external ports test set is on.
        /// Each A1/A2 buffer is refilled with zeros. Exceptions are logged, not thrown.
        /// </summary>
        internal void ReinitializeAxBuffersForPulseLeveling()
        {
            try
            {
                int maximumNumberMeasuredRequired = 1;
                // Only PIP keeps one reading per point, so 201 points give 201 zeros. FFT and CW
                // leveling store a single maximum in one slot.
                if (ChannelComponents.PulseSetup.ProcessingMode == MTEnum.DigitizerProcessingMode.PIP)
                {
                    maximumNumberMeasuredRequired = ApplicationNumPoints;
                }

                if (pulseLevelingCntNeeded != null)
                {
                    pulseLevelingCntNeeded.Clear();
                }
                else
                {
                    pulseLevelingCntNeeded = new Dictionary<MTEnum.PortNumberEnum, uint>();
                }

                if (pulseLevelingFirstSweep != null)
                {
                    pulseLevelingFirstSweep.Clear();
                }
                else
                {
                    pulseLevelingFirstSweep = new Dictionary<MTEnum.PortNumberEnum, bool>();
                }

                pulseLevelingCntNeeded.Add(MTEnum.PortNumberEnum.Port1, 0);
                pulseLevelingCntNeeded.Add(MTEnum.PortNumberEnum.Port2, 0);
                pulseLevelingFirstSweep.Add(MTEnum.PortNumberEnum.Port1, true);
                pulseLevelingFirstSweep.Add(MTEnum.PortNumberEnum.Port2, true);

                if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn == true)
                {
                    pulseLevelingCntNeeded.Add(MTEnum.PortNumberEnum.Port3, 0);
                    pulseLevelingCntNeeded.Add(MTEnum.PortNumberEnum.Port4, 0);
                    pulseLevelingFirstSweep.Add(MTEnum.PortNumberEnum.Port3, true);
                    pulseLevelingFirstSweep.Add(MTEnum.PortNumberEnum.Port4, true);
                }

                foreach (KeyValuePair<MTEnum.PulseAxType, List<float>> item in pulseLevelingAxData)
                {
                    if (item.Value != null)
                    {
                        item.Value.Clear();
                        for (int i = 0; i < maximumNumberMeasuredRequired; i++)
                        {
                            item.Value.Add(0.0f);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in ReinitializeAxBuffersForPulseLeveling", ex);
            }
        }

        /// <summary>
        /// Returns 10*log10(re*re + im*im), the power in dB; negating the imaginary part does not
        /// change it. A zero sample is replaced by 1E-20, so the log gets about 1E-40 and returns
        /// about -400 dB instead of negative infinity. Example: 3 + 4i gives 10*log10(25), about
        /// 13.98.
        /// </summary>
        private float GetLogMagVal(FloatComplex rawData)
        {
            float logMag = 0.0f;
            try
            {
                float real = rawData.Real;
                float imag = -rawData.Imag;
                float tempVal = 0.0f;
                if (real.Equals(0.0f) && imag.Equals(0.0f))
                {
                    real = 1E-20f;
                }
                tempVal = real * real + imag * imag;
                logMag = 10.0f * NMathFunctions.Log10(tempVal);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in GetLogMagVal", ex);
            }
            return logMag;
        }

        /// <summary>
        /// With the external ports test set, A1/A2 map to A1, B1/B2 to A2, A5/A6 to A5, and B5/B6
        /// to A6. Without it, the A receivers map to themselves and every other type maps to A1. An
        /// exception leaves A1.
        /// </summary>
        private MTEnum.PulseReceiverType GetAppropriateDigitizerRcvrMapping(MTEnum.PulseReceiverType type)
        {
            MTEnum.PulseReceiverType returnValue = MTEnum.PulseReceiverType.A1;
            try
            {
                if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn == true)
                {
                    switch (type)
                    {
                        case MTEnum.PulseReceiverType.A1:
                        case MTEnum.PulseReceiverType.A2:
                            returnValue = MTEnum.PulseReceiverType.A1;
                            break;
                        case MTEnum.PulseReceiverType.B1:
                        case MTEnum.PulseReceiverType.B2:
                            returnValue = MTEnum.PulseReceiverType.A2;
                            break;
                        case MTEnum.PulseReceiverType.A5:
                        case MTEnum.PulseReceiverType.A6:
                            returnValue = MTEnum.PulseReceiverType.A5;
                            break;
                        case MTEnum.PulseReceiverType.B5:
                        case MTEnum.PulseReceiverType.B6:
                            returnValue = MTEnum.PulseReceiverType.A6;
                            break;
                    }
                    
                }
                else
                {
                   switch (type)
                    {
                        case MTEnum.PulseReceiverType.A1:
                        case MTEnum.PulseReceiverType.A2:
                        case MTEnum.PulseReceiverType.A5:
                        case MTEnum.PulseReceiverType.A6:
                            returnValue = type;
                            break;
                        default:
                            returnValue = MTEnum.PulseReceiverType.A1;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in GetAppropriateDigitizerRcvrMapping", ex);
            }
            return returnValue;
        }

        /// <summary>
        /// With the external ports test set, Port1/Port2 use A1 and Port3/Port4 use A2; without it,
        /// only Port2 uses A2. Ports not listed keep A1.
        /// </summary>
        private MTEnum.PulseAxType GetAppropriateAxType(MTEnum.PortNumberEnum drivingPort)
        {
            MTEnum.PulseAxType axType = MTEnum.PulseAxType.A1;
            try
            {
                if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn == true)
                {
                    switch (drivingPort)
                    {
                        case MTEnum.PortNumberEnum.Port1:
                        case MTEnum.PortNumberEnum.Port2:
                            axType = MTEnum.PulseAxType.A1;
                            break;

                        case MTEnum.PortNumberEnum.Port3:
                        case MTEnum.PortNumberEnum.Port4:
                            axType = MTEnum.PulseAxType.A2;
                            break;
                    }
                   
                }
                else
                {
                    if(drivingPort == MTEnum.PortNumberEnum.Port2)
                    {
                        axType = MTEnum.PulseAxType.A2;
                    }
                    else
                    {
                        axType = MTEnum.PulseAxType.A1;
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in GetAppropriateAxType", ex);
            }
            return axType;
        }

        /// <summary>
        /// Stores the log magnitude of the first output sample of the matching reference receiver
        /// in this point's slot. An index past the buffer is logged and the reading dropped.
        /// </summary>
        private void UpdatePulseLevelingPIP(int index, MTEnum.PortNumberEnum drivingPort)
        {
            try
            {
                MTEnum.PulseAxType axType = GetAppropriateAxType(drivingPort);
                MTEnum.PulseReceiverType rcvrType = MTEnum.PulseReceiverType.A1;
                if (axType == MTEnum.PulseAxType.A2)
                {
                    rcvrType = MTEnum.PulseReceiverType.A2;
                }

                pulseLevelingAxData[axType][index] = GetLogMagVal(palFactory.DigitizerProcessing.OutputData[rcvrType][0]);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in UpdatePulseLevelingPIP", ex);
            }
        }

        /// <summary>
        /// Takes the largest log magnitude over samples start to stop-1 and keeps it in slot 0. An
        /// empty range makes Max throw; that is logged, and slot 0 keeps its old value.
        /// </summary>
        private void UpdatePulseLevelingForNonPIP(int start, int stop, MTEnum.PortNumberEnum drivingPort)
        {
            try
            {
                MTEnum.PulseAxType axType = GetAppropriateAxType(drivingPort);
                MTEnum.PulseReceiverType rcvrType = MTEnum.PulseReceiverType.A1;
                if (axType == MTEnum.PulseAxType.A2)
                {
                    rcvrType = MTEnum.PulseReceiverType.A2;
                }
                
                List<float> dataList = new List<float>();
                for (int i = start; i < stop; i++)
                {
                    dataList.Add(GetLogMagVal(palFactory.DigitizerProcessing.OutputData[rcvrType][i]));
                }
                pulseLevelingAxData[axType][0] = dataList.Max();
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in UpdatePulseLevelingForNonPIP", ex);
            }
        }

        /// <summary>
        /// Power-sweep modes use the port's linear power calibration state; all other modes use its
        /// flatness calibration state.
        /// </summary>
        private bool IsPowerCalOn(MTEnum.PortNumberEnum drivingPort)
        {
            bool isPowerCalOn = false;
            IIApplicationAccessPoint appAccessPt = (IIApplicationAccessPoint)ChannelComponents;
            if (appAccessPt.ApplicationConfiguration.IsPowerSweepMode == true ||
                appAccessPt.ApplicationConfiguration.IsPowerSweepSweptFreq == true)
            {
                isPowerCalOn = ChannelComponents.LinearPowerSweep.PowerSweepPortPowerCollection[drivingPort].IsLinearCalApplied;
            }
            else
            {
                isPowerCalOn = ChannelComponents.LinearFrequencySweep.PortPowerCollection[drivingPort].IsFlatnessCalApplied;
            }
            return isPowerCalOn;
        }

        /// <summary>
        /// Two measurements on a port's first sweep with calibration applied, otherwise one.
        /// </summary>
        private uint GetCntNeededForPtByPtLeveling(MTEnum.PortNumberEnum drivingPort)
        {
            uint result = NumMeasurementNeededForPtByPt;
            if (pulseLevelingFirstSweep[drivingPort] == true && IsPowerCalOn(drivingPort) == true)
            {
                result = NumMeasurementNeededForPtByPtWithCalFirstSweep;
            }
            return result;
        }

        

        public bool CheckIfCanSendMeasurement(uint start, uint stop)
        {
            return HandlePulseLeveling(start, stop, CurrentDrivingPort);

        }

        /// <summary>
        /// Decides whether the current point's data may be sent; only PulsedS2P measurements with
        /// leveling on are affected. The reference reading is updated first. NoPtByPtLeveling then
        /// pushes the whole offset list at the last point. PtByPtLeveling pushes it at every point,
        /// sends the coefficients to the DSP, and holds the point back until enough measurements
        /// have been taken. Exceptions are logged and the current decision returned.
        /// </summary>
        private bool HandlePulseLeveling(uint start, uint stop, MTEnum.PortNumberEnum drivingPort)
        {
            bool canSend = true;
            bool isRequired = true;

            try
            {

                if (IsCancel == true || CChannel.ApplicationMeasurementType != MTEnum.ApplicationMeasurementEnum.PulsedS2P)
                {
                    return canSend;
                }

                MTEnum.PulseLevelingMode levelingMode = ChannelComponents.PulseSetup.LevelingMode;
                if (levelingMode != MTEnum.PulseLevelingMode.None)
                {
                    MTEnum.DigitizerProcessingMode processingMode = ChannelComponents.PulseSetup.ProcessingMode;
                    int measStart = (int)start;
                    int measStop = (int)stop;
                    // The last point index. The first-sweep flag is cleared once stop reaches it.
                    int tempApplicationNumPoints = ApplicationNumPoints - 1;

                    switch (processingMode)
                    {
                        case MTEnum.DigitizerProcessingMode.FFT:
                        case MTEnum.DigitizerProcessingMode.FFTWithPulseProfiling:
                        case MTEnum.DigitizerProcessingMode.FFTWithPulseProfilingAndFreqOvershoot:
                        case MTEnum.DigitizerProcessingMode.CW:
                            UpdatePulseLevelingForNonPIP(0, ApplicationNumPoints, drivingPort);
                            measStart = 0;
                            measStop = 0; //Set to 0 so will not cause index out of boundary issue. 
                            break;
                        case MTEnum.DigitizerProcessingMode.PIP:
                        default:
                            // PIP and any unlisted mode record a reading for the start index only,
                            // which must fall within the buffer sized at reinitialisation.
                            UpdatePulseLevelingPIP((int)start, drivingPort);
                            break;
                    }

                    // Example with 201 points: only a stop of 200 qualifies. PIP then covers 0 to
                    // 201, and the other modes cover 0 to 1.
                    if (levelingMode == MTEnum.PulseLevelingMode.NoPtByPtLeveling && stop == (ApplicationNumPoints - 1))
                    {
                        if (processingMode == MTEnum.DigitizerProcessingMode.PIP)
                        {
                            // Overwrite
                            measStart = 0;
                            measStop = ApplicationNumPoints;
                        }
                        else
                        {
                            measStop += 1;
                        }

                        isRequired = SendAxList(measStart, measStop, drivingPort);
                    }
                    else if (levelingMode == MTEnum.PulseLevelingMode.PtByPtLeveling)
                    {
                        measStop += 1;
                        isRequired = SendAxList(measStart, measStop, drivingPort);
                        //measure again with RF leveling.
                        SendAxToDSP(drivingPort);
                        uint cntNeeded = GetCntNeededForPtByPtLeveling(drivingPort);
                        // Example with calibration on the first sweep: two calls return false
                        // while the counter rises to 2. The third call is accepted if the
                        // calibration no longer needs an update; while it still does, the point is
                        // measured again until the counter reaches 20.
                        if ((pulseLevelingCntNeeded[drivingPort] < cntNeeded) || 
                            (isRequired == false && pulseLevelingCntNeeded[drivingPort] < MaxTriesForPtByPt))
                        {
                            pulseLevelingCntNeeded[drivingPort] = pulseLevelingCntNeeded[drivingPort] + 1;
                            canSend = false;
                        }
                        else
                        {
                            // First-sweep status ends only once the last point of the sweep has
                            // been accepted.
                            if (pulseLevelingFirstSweep[drivingPort] == true && stop >= tempApplicationNumPoints)
                            {
                                pulseLevelingFirstSweep[drivingPort] = false;
                            }
                            pulseLevelingCntNeeded[drivingPort] = 0;
                            
                        }
                    }
                }

                return canSend;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in HandlePulseLeveling.", ex);
                return canSend;
            }
        }

        /// <summary>
        /// Forwards to the channel scheduler, which sends the leveling list for the driving port to
        /// the DSP.
        /// </summary>
        internal void SendAxToDSP(MTEnum.PortNumberEnum drivingPort)
        {
            PCChannelSchedular.SendAxList(drivingPort);
        }

        /// <summary>
        /// When Write_DEBUG is set, writes one index and value per line, tab separated, to a file
        /// named after the Ax type, overwriting it on each call. Exceptions propagate to the
        /// caller.
        /// </summary>
        internal void WriteAxCoefficient(MTEnum.PortNumberEnum drivingPort, List<float> data)
        {
            try
            {
                string outputName = "PulseA1";
                MTEnum.PulseAxType axType = GetAppropriateAxType(drivingPort);
                if (axType == MTEnum.PulseAxType.A2)
                {
                    outputName = "PulseA2";
                }

                if (Write_DEBUG == true)
                {
                    string path = "C:\\";
                    if (!System.IO.Directory.Exists(path + "AxData"))
                    {
                        System.IO.Directory.CreateDirectory(path + "AxData");
                    }
                    path = path + "\\AxData\\";

                    System.IO.StreamWriter writer = new System.IO.StreamWriter(path + outputName + ".txt");
                    int count = data.Count;
                    for (int i = 0; i < count; i++)
                    {
                        writer.WriteLine("{0}\t{1}", i, data[i]);
                    }
                    writer.Close();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Passes the port's A1 or A2 buffer to the power or flatness calibration for the given
        /// range, and returns whether an update is still required. A cancel returns true without
        /// touching the calibration. Exceptions are logged, and the last value of isRequired is
        /// returned.
        /// </summary>
        private bool SendAxList(int start, int stop, MTEnum.PortNumberEnum drivingPort)
        {
            bool isRequired = true;
            try
            {
                if (IsCancel == true)
                {
                    return isRequired;
                }

                IIApplicationAccessPoint appAccessPt = (IIApplicationAccessPoint)ChannelComponents;
                List<float> axList = pulseLevelingAxData[GetAppropriateAxType(drivingPort)];
                if (appAccessPt.ApplicationConfiguration.IsPowerSweepMode == true ||
                    appAccessPt.ApplicationConfiguration.IsPowerSweepSweptFreq == true)
                {
                    isRequired = ((LinearPowerCal)ChannelComponents.LinearPowerSweep.PowerSweepPortPowerCollection[drivingPort].LinearPowerCal).UpdatePulseOffsetList(axList, start, stop);
                }
                else
                {
                    isRequired = ((FlatTestPortCalibration)ChannelComponents.LinearFrequencySweep.PortPowerCollection[ drivingPort].FlatTestPort).UpdatePulseOffsetList(axList, start, stop);
                }

                // In simulation mode a false result becomes true, so point-by-point leveling stops
                // retrying once the needed count is reached.
                if (isRequired == false && SystemControl.Instance.IsSimulationMode)
                {
                    isRequired = true;
                }

                WriteAxCoefficient(drivingPort, axList);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SendAxList.", ex);
            }
            return isRequired;
        }
        #endregion

        #region retriggerPoint

        /// <summary>
        /// Forwards start and stop to the parent's parent, together with this channel number and a
        /// trailing 0.
        /// </summary>
        public void UpdateIndexes(uint start, uint stop)
        {
            ParentPulseSchedular.Parent.UpdateIndexes(start, stop, (uint)ChanNum, 0 );
        }

        /// <summary>
        /// Marks the point for remeasure and wakes the scheduler thread through ChannelTrigger, so
        /// the next Execute replays it. Only digitizer applications set a flag and signal; other
        /// applications only set the step. The first retrigger records the current index, which
        /// stays until a normal Execute pass resets it.
        /// </summary>
        private void SetRetriggerCurrentPoint(bool isOverrange)
        {
            if (IsCancel == false)
            {
                ProgStep = PAL.PALEnums.PulseProgStep.RetriggerPoint;
                bool isTrigger = false;
                if (IsInDigitizerApp == true)
                {
                    if (isOverrange == true)
                    {
                        RemeasureDueToOverrange = true;
                    }
                    else
                    {
                        RemeasureCurrentPoint = true;
                    }

                    // do not reset count until  a successful dispatch because of the pulse dispatch process flow
                    // but do not want a loop on retriggering
                    if (remeasureFirstTime == false && lastRemeasurePointIndex == -1)
                    {
                        remeasureFirstTime = true;
                        lastRemeasurePointIndex = CurrentIndex;
                    }
                    isTrigger = true;
                }

                // Set is skipped once the trigger event has been disposed, so a retrigger during
                // shutdown is dropped without signalling.
                if (schedular.ChannelTrigger.WasDisposed == false)
                {
                    if (isTrigger == true)
                    {
                        schedular.ChannelTrigger.Set();
                    }
                }
            }
        }

        

        private void ReTriggerCurrentPointForPulseLeveling()
        {
            SetRetriggerCurrentPoint(false);
        }

        public void ReTriggerCurrentPoint(bool isForOverranged)
        {
            SetRetriggerCurrentPoint(isForOverranged);
        }


        #endregion

        #region IndexProp

        /// <summary>
        /// A missing scheduler counts as cancelled, so every path that checks IsCancel stops.
        /// </summary>
        public bool IsCancel
        {
            get
            {
                return schedular == null || schedular.IsCancel;
            }
        }

        /// <summary>
        /// Alias for StartIndex, so moving the current point moves the channel scheduler's start
        /// index.
        /// </summary>
        public int CurrentIndex
        {
            get
            {
                return StartIndex;
            }
            set
            {
                StartIndex = value;
            }
        }

        #endregion

        public PAL.PALEnums.PulseProgStep ProgStep
        {
            get
            {
                return schedular.ProgStep;
            }
            set
            {
                schedular.ProgStep = value;
            }
        }

        public PAL.IProgrammedDigitizerConfig LastProgrammedDigitizerConfig
        {
            get
            {
                return schedular.LastProgrammedConfig;
            }
        }


        /// <summary>
        /// The configuration being built for the next programming step. Every Configure method
        /// writes into it, and PAL's ConfigureFreqPlan receives it.
        /// </summary>
        public PAL.IProgrammedDigitizerConfig ProgramDigitizerConfig
        {
            get
            {
                return schedular.CurrentProgrammedConfig;
            }
        }

        #region disableGainRange
        /// <summary>
        /// The stored flag is forced to false in digitizer applications for FFT without an external
        /// trigger, for external trigger marking, and for continuous acquisition. ConfigureGain
        /// passes this value to GainRangeResetToStart through the factory.
        /// </summary>
        public bool IsGainRangingEnabled
        {
            get
            {
                bool result = isGainRangingEnabled;
                if (IsInDigitizerApp == true)
                {
                    if ((ChannelComponents.ActiveDigitzerSetup.ProcessingMode == MTEnum.DigitizerProcessingMode.FFT &&
                        ChannelComponents.ActiveDigitzerSetup.SyncType != MTEnum.PulseSyncType.EXT_TRIGGER) ||
                        ChannelComponents.ActiveDigitzerSetup.IsExternalTriggerMarkingUsed)
                    {
                        result = false;
                    }

                    //Also because of the high repetition rate no gain-ranging under continuous acquisition:
                    if (ChannelComponents.ActiveDigitzerSetup.IsContinuousAcquistionUsed == true)
                    {
                        result = false;
                    }

                }
                return result;
            }
            set
            {
                isGainRangingEnabled = value;
            }
        }

        #endregion


        /// <summary>
        /// The setter writes remeasureFirstTime, which SetRetriggerCurrentPoint reads through the
        /// field.
        /// </summary>
        public bool RemeasureFirstTime
        {
            get
            {
                return false;
            }
            set
            {
                remeasureFirstTime = value;
            }
        }

        public PcControllerActionBitField ActionNeeded
        {
            get
            {
                return PCChannelSchedular.ActionNeeded;
            }
            set
            {
                PCChannelSchedular.ActionNeeded = value;
            }
        }


        private bool IsNotPIP
        {
            get
            {
                return ChannelComponents.ActiveDigitzerSetup.IsNotPIPMode;
            }
        }

        private void CheckNeededAction()
        {
            PCChannelSchedular.CheckNeededAction();
        }

        private bool IsFirstPointInSweep
        {
            get
            {
                return PCChannelSchedular.IsFirstPointInSweep;
            }
        }
       
        private bool IsFirstPointAndFirstSweep
        {
            get
            {
                return PCChannelSchedular.IsFirstPointAndFirstSweep;
            }
        }

        private bool IsFirstPointAndFirstSweepAndFirstChannel
        {
            get
            {
                return PCChannelSchedular.IsFirstPointAndFirstSweepAndFirstChannel;
            }
        }

        
        /// <summary>
        /// Trigger status, passed unchanged to ExecutePulseProg.
        /// </summary>
        public uint TriggerStatus
        {
            get
            {
                return PCChannelSchedular.TriggerStatus;
            }
        }

        #endregion
    }
}
