/*
 * Runs the analyzer's hardware self test, either power-on or triggered, picks its path from
 * SysCtrl.ValleNor, and reports results through events, log entries and the completion
 * AutoResetEvent. SelfTestWorker and Perform fill GenericStart with a start function and a module
 * mask. They then hand it to HardwareController, push it through action-class flags and
 * SettingChanges, or, in simulation mode, drive progress from a timer. Results come in through
 * InformSelfTestInfo for single tests and InformFinalTestResult for the outcome; the simulation
 * timer also calls the latter. For a Krakatoa triggered test, handlers wait for a sweep restart
 * and then the next end of sweep, then restore any saved display setup and set the completion
 * event.
 */
using System;
using System.Threading;
using System.Timers;
using System.Runtime.Serialization.Formatters.Soap;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.ActionClass;
using RalleRa;
using System.Runtime.CompilerServices;
using Timer = System.Timers.Timer;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// One instance holds both the request state and the last outcome; its fields are shared by the
    /// worker, the timer's thread-pool callbacks and the sweep event handlers.
    /// </summary>
    internal class SelfTest : BaseHardwareCal, ISelfTest
    {
        #region DataMember
        /// <summary>
        /// Backing delegates for the public events below; each is raised only after a null check,
        /// so with no subscribers nothing is raised.
        /// </summary>
        EventHandler<SelfTestEventArgs> MonitorSelfTestEvent;
        EventHandler<OneParamEventArg<MTEnum.CalStatus>> MonitorFinalSelfTestResultEvent;

        /// <summary>
        /// Per-module enable flags, set to true for every module by the constructor;
        /// GetHardwareModuleType turns them into the DSP module mask and PerformAllMod sets them
        /// all back to true.
        /// </summary>
        private IDictionary<MTEnum.HardwareModuleTypeEnum, bool> hardwareModule;

        /// <summary>
        /// Starts as Fail and only changes when InformFinalTestResult stores a reported status, so
        /// reading TestResult before any test finishes gives Fail.
        /// </summary>
        MTEnum.CalStatus testResult = MTEnum.CalStatus.Fail;

        /// <summary>
        /// Holds the start function (Status) and module mask (SubStatus) sent to the hardware; the
        /// SelfTestType setter also writes Status, so this must exist before that setter first
        /// runs.
        /// </summary>
        private GenericStart<DspConst.START_FUNCTION, DspConst.HARDWARE_MODULE_TYPE> genericStart;

        EventHandler<OneParamEventArg<float>> pwrUpPercentageComplete;
        MTEnum.SelfTestType testType;

        /// <summary>
        /// Replaced by each SetupSimulationTimer call; its ticks advance the simulated progress.
        /// </summary>
        Timer simulationTimer;
        /// <summary>
        /// Counts simulation ticks; reset to 0 when a simulated run starts.
        /// </summary>
        int simulatedTestsCount;

        /// <summary>
        /// The constructor creates only one of these two configs, chosen by SysCtrl.ValleNor; the
        /// other stays null, and InformFinalTestResult reads only the one that matches the variant.
        /// </summary>
        ISelfTestConfig vesuviusTestResults;

        ISelfTestConfig krakatoaTestResults;

        // self test request has been sent and waiting for response
        private bool m_selfTestRequestSent = false;

        /// <summary>
        /// Snapshot filled by SaveDisplaySetup and written back by RecoverDisplaySetup; the port 3
        /// and 4 powers are only captured and restored when the external ports test set is on.
        /// </summary>
        bool savedCwMode;
        int savedNumPoints;
        float savedPort1Power;
        float savedPort2Power;
        float savedPort3Power;
        float savedPort4Power;
        bool savedCalStatus;
        double savedStartFreq;
        double savedStopFreq;
        MTEnum.HoldFunctionEnum holdState;
        MTEnum.SweepTypeEnum savedSweepType;
        
        #endregion

        #region Properties
        public GenericStart<DspConst.START_FUNCTION, DspConst.HARDWARE_MODULE_TYPE> GenericStart
        {
            get { return genericStart; }
            set { genericStart = value; }
        }

        private Timer SimulationTimer
        {
            get { return simulationTimer; }
            set { simulationTimer = value; }
        }

        /// <summary>
        /// Register for the individual self test status event here
        /// </summary>
        public event EventHandler<SelfTestEventArgs> IndividualTestStatusEvent
        {
            // Synchronized makes add and remove lock on this instance, so concurrent subscribers
            // do not drop each other's handlers.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { MonitorSelfTestEvent += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { MonitorSelfTestEvent -= value; }
        }

        /// <summary>
        /// Register for the self test complete status event here
        /// </summary>
        public event EventHandler<OneParamEventArg<MTEnum.CalStatus>> FinalSelfTestResultEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { MonitorFinalSelfTestResultEvent += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { MonitorFinalSelfTestResultEvent -= value; }
        }

        /// <summary>
        /// Register for the self test percentage complete change event here
        /// </summary>
        public event EventHandler<OneParamEventArg<float>> PwrUpPercentageCompleteChangeEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { pwrUpPercentageComplete += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { pwrUpPercentageComplete -= value; }
        }

        #endregion

        #region Methods, Property & Indexer

        /// <summary>
        /// signalled when the self test is complete
        /// </summary>
        public AutoResetEvent SelfTestCompleteEvent
        {
            // Returns the same AutoResetEvent object as CalCompleteAutoEvent; each Set releases
            // one waiting thread and then resets by itself.
            get { return CalCompleteAutoEvent; }
            internal set { CalCompleteAutoEvent = value; }
        }

        /// <summary>
        /// state if the request is sent and we are waiting for an response from the analyzer
        /// </summary>
        public bool SelfTestRequestSent
        {
            get { return m_selfTestRequestSent; }
            set { m_selfTestRequestSent = value; }
        }
  
        public MTEnum.CalStatus TestResult
        {
            get { return testResult; }
            internal set { testResult = value; }
        }
        /// <summary>
        /// Builds text such as "Trigger SelfTest Fail \r\n&lt;current time&gt;". It also calls
        /// LogStatus, so InternalCalInfo is updated only on the paths that build this text.
        /// </summary>
        private string GenerateFinalResultToLog(MTEnum.CalStatus status)
        {
            string rstStr = "";
            if (SelfTestType == MTEnum.SelfTestType.PowerOnSelfTest)
                rstStr += "Power On SelfTest ";
            else
                rstStr += "Trigger SelfTest ";
            if (status == MTEnum.CalStatus.Fail)
                rstStr += "Fail ";
            else
                rstStr += "Pass ";
            rstStr += "\r\n" + DateTime.Now.ToString();
            LogStatus(status);

            return rstStr;
        }

        /// <summary>
        /// Final step of a run. For Vesuvius it records OverallPass and, on failure, reports each
        /// failed test again. For Krakatoa, KittyHawk and ONEPort it reports every test in the
        /// variant's collection, and InformSelfTestInfo logs only the failures. It then stores
        /// TestResult, raises the final event and clears InPwrUpSelfTest.
        /// </summary>
        public void InformFinalTestResult(MTEnum.CalStatus status)
        {
            if(SysCtrl.ValleNor == MTEnum.ValleNor.Vesuvius)
            {
                PercentageComplete = 100.0f;
                (SelfTestsResults as SelfTestConfig).OverallPass = status;
                if (status == MTEnum.CalStatus.Fail)
                {
                    foreach (var pair in SelfTestsResults.SelfTests)
                    {
                        if (pair.Value.TestResult == MTEnum.CalStatus.Fail)
                            InformSelfTestInfo(pair.Value);
                    }
                    MtELWrapper.WriteErrorToServiceLog(GenerateFinalResultToLog(status));
                }
            }
            else if (SysCtrl.ValleNor == MTEnum.ValleNor.Krakatoa
                || SysCtrl.ValleNor == MTEnum.ValleNor.KittyHawk
                || SysCtrl.ValleNor == MTEnum.ValleNor.ONEPort)
            {
                PercentageComplete = 100.0f;
				(SelfTestsResultsK as SelfTestConfig).OverallPass = status;
                // Each of these variants keeps its results in its own collection on the same
                // config object.
                if (SysCtrl.ValleNor == MTEnum.ValleNor.KittyHawk)
                {
                    foreach (var pair in SelfTestsResultsK.SelfTestsKitty)
                    {
                        InformSelfTestInfo(pair.Value);
                    }
                }
                else if (SysCtrl.ValleNor == MTEnum.ValleNor.ONEPort)
                {
                    foreach (var pair in SelfTestsResultsK.SelfTestsONEPort)
                    {
                        InformSelfTestInfo(pair.Value);
                    }
                }
                else
                {
                    foreach (var pair in SelfTestsResultsK.SelfTestsK)
                    {
                        InformSelfTestInfo(pair.Value);
                    }
                }

                // For these variants a pass writes nothing to the logs, and then LogStatus is not
                // called either.
                if (status == MTEnum.CalStatus.Fail)
                    MtELWrapper.WriteErrorToServiceLog(GenerateFinalResultToLog(status)); 
            }
            else if (status == MTEnum.CalStatus.Fail)
            {
                MtELWrapper.WriteErrorToServiceLog(GenerateFinalResultToLog(status));
            }
            else
            {
                MtELWrapper.WriteInfoToEventLog(GenerateFinalResultToLog(status));
            }

            // Stored before the final event is raised, so its handlers that read TestResult see
            // the new status.
            TestResult = status;

            // Only Vesuvius sets completion here; the Krakatoa triggered path sets it in
            // SelfTestWorker and again in the end-of-sweep handler.
            if (SysCtrl.ValleNor == MTEnum.ValleNor.Vesuvius)
            {
                SelfTestCompleteEvent.Set();
            }

            if (MonitorFinalSelfTestResultEvent != null)
                MonitorFinalSelfTestResultEvent(this, new OneParamEventArg<MTEnum.CalStatus>(status));

            ((ActionClass.SystemAction)HardwareController.SysCtrl.ActionClass).InPwrUpSelfTest = false;
        }

        /// <summary>
        /// Builds a multi-line failure report: a header, the SysCtrl.Identifier for the four named
        /// variants, a dashed rule, then for those variants "&lt;test name&gt; failed" and "Current
        /// value : &lt;v&gt;.", and last the "Acceptable range : min - max" line. Other variants
        /// get only the header, rule and range.
        /// </summary>
        private string GenerateFailSelfTestInfo(SelfTestEventArgs args)
        {
            string newLine = "\r\n";
            string rstStr = "SelfTest Error " + newLine;
            if(SysCtrl.ValleNor == MTEnum.ValleNor.Vesuvius 
                || SysCtrl.ValleNor == MTEnum.ValleNor.Krakatoa
                || SysCtrl.ValleNor == MTEnum.ValleNor.KittyHawk
                || SysCtrl.ValleNor == MTEnum.ValleNor.ONEPort)
                rstStr += SysCtrl.Identifier + newLine;
            rstStr += "---------------------------------" + newLine;
            // The test name enum is cast to int and used as an index into the DiagnosticConstants
            // string array, so it must lie inside that array.
            if (SysCtrl.ValleNor == MTEnum.ValleNor.Vesuvius)
                rstStr += DiagnosticConstants.SelfTestString[(int)args.TestName] + " failed" + newLine + "Current value : " + args.TstValue + "." + newLine;
            else if (SysCtrl.ValleNor == MTEnum.ValleNor.Krakatoa
                || SysCtrl.ValleNor == MTEnum.ValleNor.KittyHawk 
                || SysCtrl.ValleNor == MTEnum.ValleNor.ONEPort)
                rstStr += DiagnosticConstants.SelfTestStringKrakatoa[(int)args.TestNameKrakatoa] + " test failed" + newLine + "Current value : " + args.TstValue + "." + newLine;
            rstStr += "Acceptable range : " + args.MinimumValueTestedAgainst.ToString()
                + " - " + args.MaximumValueTestedAgainst.ToString();

            return rstStr;
        }
        public void InformSelfTestInfo(SelfTestEventArgs args)
        {
            try
            {
                // Only failures are logged: as service-log errors for the four named variants and
                // as service-log info for the rest.
                if (args.TestResult == MTEnum.CalStatus.Fail)
                {
                    if (SysCtrl.ValleNor == MTEnum.ValleNor.Vesuvius 
                        || SysCtrl.ValleNor == MTEnum.ValleNor.Krakatoa
                        || SysCtrl.ValleNor == MTEnum.ValleNor.KittyHawk
                        || SysCtrl.ValleNor == MTEnum.ValleNor.ONEPort)
                        MtELWrapper.WriteErrorToServiceLog(GenerateFailSelfTestInfo(args));
                    else
                        MtELWrapper.WriteInfoToServiceLog(GenerateFailSelfTestInfo(args));
                }

                // Raised for every test passed in, pass or fail, so subscribers see the full list.
                if (MonitorSelfTestEvent != null)
                    MonitorSelfTestEvent(this, args);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Overrides the base property so that each real change is also reported through
        /// PwrUpPercentageCompleteChangeEvent.
        /// </summary>
        public override float PercentageComplete
        {
            get
            {
                return base.PercentageComplete;
            }
            set
            {
                // Compares with the base getter but writes the field directly; setting 50 twice
                // raises the event once, and setting 50 then 100 raises it twice.
                if (base.PercentageComplete != value)
                {
                    percentageComplete = value;

                    if (pwrUpPercentageComplete != null)
                        pwrUpPercentageComplete(this,
                            new OneParamEventArg<float>(percentageComplete));
                }
            }
        }

        /// <summary>
        /// Maps the four module flags to bits zero to three. For example, if only SyntheticModule
        /// and ReceiverModule are true, BitZero and BitOne are set and that mask is cast to
        /// HARDWARE_MODULE_TYPE. If AllOn(AllThreeBits) holds, ALL_MOD is returned instead.
        /// </summary>
        private DspConst.HARDWARE_MODULE_TYPE GetHardwareModuleType()
        {
            DspConst.HARDWARE_MODULE_TYPE moduleTypes = DspConst.HARDWARE_MODULE_TYPE.ALL_MOD;
            BitFieldClass bitField = new BitFieldClass(BitFieldClass.Flag.Clear);
            // The indexer throws if a module key is missing; the constructor adds each module from
            // SyntheticModule up to LastModule.
            if (hardwareModule[MTEnum.HardwareModuleTypeEnum.SyntheticModule])
                bitField.SetOn(BitFieldClass.Flag.BitZero);
            if (hardwareModule[MTEnum.HardwareModuleTypeEnum.ReceiverModule])
                bitField.SetOn(BitFieldClass.Flag.BitOne);
            if (hardwareModule[MTEnum.HardwareModuleTypeEnum.SourceModule1])
                bitField.SetOn(BitFieldClass.Flag.BitTwo);
            if (hardwareModule[MTEnum.HardwareModuleTypeEnum.SourceModule2])
                bitField.SetOn(BitFieldClass.Flag.BitThree);

            if (bitField.AllOn(BitFieldClass.Flag.AllThreeBits))
                moduleTypes = DspConst.HARDWARE_MODULE_TYPE.ALL_MOD;
            else
                moduleTypes = (DspConst.HARDWARE_MODULE_TYPE)bitField.Mask;

            return moduleTypes;
        }

        public IDictionary<MTEnum.HardwareModuleTypeEnum, bool> HardwareModuleTable
        {
            get { return hardwareModule; }
        }

        /// <summary>
        /// Channel 1's action class, reached by casting its TransmisionReflection to
        /// ApplicationBase; the Krakatoa triggered path and its sweep handlers send requests and
        /// subscribe through it.
        /// </summary>
        private ActionClass.IIActionClass Ch1Action
        {
            get
            {
                return ((ApplicationBase)SysCtrl.ChannelCollection[MTEnum.ChannelEnum.Ch1].TransmisionReflection).AppActionClass;
            }
        }
        #endregion

        #region Interface Implementation
        public SelfTest(IIHardwareCalController ctrl)
            : base(ctrl)
        {
            hardwareModule = new Dictionary<MTEnum.HardwareModuleTypeEnum,bool>();
            // Adds one entry per enum value from SyntheticModule up to but not including
            // LastModule, all enabled.
            for (int a = (int)MTEnum.HardwareModuleTypeEnum.SyntheticModule; a < (int)MTEnum.HardwareModuleTypeEnum.LastModule; a++)
            {
                hardwareModule.Add((MTEnum.HardwareModuleTypeEnum)a, true);
            }
            // Created before SelfTestType is assigned because that setter writes
            // GenericStart.Status.
            genericStart = new GenericStart<DspConst.START_FUNCTION, DspConst.HARDWARE_MODULE_TYPE>(
                DspConst.START_FUNCTION.A24_START_SELF_TEST,
                DspConst.HARDWARE_MODULE_TYPE.ALL_MOD);
            SelfTestType = MTEnum.SelfTestType.PowerOnSelfTest;
            GenericStart.SubStatus = DspConst.HARDWARE_MODULE_TYPE.ALL_MOD;
            if (SysCtrl.ValleNor == MTEnum.ValleNor.Vesuvius)
            {
                vesuviusTestResults = new SelfTestConfig(SysCtrl.ValleNor);
            }
            else if (SysCtrl.ValleNor == MTEnum.ValleNor.Krakatoa || SysCtrl.ValleNor == MTEnum.ValleNor.KittyHawk
                || SysCtrl.ValleNor == MTEnum.ValleNor.ONEPort)
            {
                krakatoaTestResults = new SelfTestConfig(SysCtrl.ValleNor);
            }
        }

        /// <summary>
        /// Starts a triggered self test on the modules currently enabled in HardwareModuleTable.
        /// Exceptions are written to the event log and not rethrown, so callers cannot tell that
        /// the start failed.
        /// </summary>
        public override void Perform()
        {
            try
            {
                // Reset first so a thread that waits afterwards does not return on a signal left
                // over from an earlier run.
                SelfTestCompleteEvent.Reset();
                SelfTestType = MTEnum.SelfTestType.TriggeredSelfTest;
                GenericStart.Status = DspConst.START_FUNCTION.A24_INITIATE_USERTRIG_SELF_TEST;
                GenericStart.SubStatus = GetHardwareModuleType();

                HardwareController.Perform(GenericStart.Status, this, MTEnum.HardwareCalEnum.PerformHardwareCalList);   
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog(ex);
            }
        }

        // used when the self test runs in simulation mode
        private void SetupSimulationTimer()
        {
            // Marks the system as Calibrating and CalInProgress so a simulated run looks like a
            // real one; the last timer tick clears both.
            HardwareController.SysCtrl.SystemState = MTEnum.SystemStateEnum.Calibrating;
            ((HardwareCal)HardwareController.SysCtrl.Diagnostics.HardwareCal).CalInProgress = true;
            simulatedTestsCount = 0;
            SimulationTimer = new Timer(150); // ms
            SimulationTimer.Elapsed += new ElapsedEventHandler(SimulationTimer_Elapsed);
            SimulationTimer.Start();
        }

        /// <summary>
        /// Trace: ticks 1 to 5 set 0, 20, 40, 60 and 80 percent. The sixth tick finds a count of 5,
        /// sets 100, reports Pass and returns the system to Idle, about 6 × 150 ms after the start.
        /// </summary>
        void SimulationTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Stopped at the top and started again at the end, so the next tick is counted from
            // the end of this handler and ticks never overlap; after the final tick it stays
            // stopped.
            SimulationTimer.Stop();
            if (simulatedTestsCount == 5)
            {
                PercentageComplete = 100;
                Thread.Sleep(10);
                InformFinalTestResult(MTEnum.CalStatus.Pass);
                ((HardwareCal)HardwareController.SysCtrl.Diagnostics.HardwareCal).CalInProgress = false;
                HardwareController.SysCtrl.SystemState = MTEnum.SystemStateEnum.Idle;
                return;
            }
            PercentageComplete = simulatedTestsCount * 20;
     
            simulatedTestsCount++;
            SimulationTimer.Start();
        }

        public bool SetupSaved { get; set; }

        /// <summary>
        /// Channel 1's current application access point; its CW, sweep, power and calibration
        /// settings are the ones saved, changed and restored around the self test.
        /// </summary>
        private IIApplicationAccessPoint ChannelComponents
        {
            get
            {
                return (IIApplicationAccessPoint)HardwareController.SysCtrl.ChannelCollection[MTEnum.ChannelEnum.Ch1].CurrentApplication.AppAccessPoint;
            }
        }

		private bool listenToEndSweepEvent = false;
		/// <summary>
		/// Subscribes to channel 1's final-data end-of-sweep event when set to true and
		/// unsubscribes when set to false. The stored flag stops a second subscription when true is
		/// set twice.
		/// </summary>
		public bool ListenToEndSweepEvent
		{
			get
			{
				return listenToEndSweepEvent;
			}
			set
			{
				if (value)
				{
					if (!listenToEndSweepEvent)
					{
						Ch1Action.ChannelComponents.PostProcessingParam.FinalDataEndSweepEvent +=
							new EventHandler(PostProcessingParam_FinalDataEndSweepEvent);
					}
				}
				else if (listenToEndSweepEvent)
				{
					// Removing with a new delegate works because delegates with the same target
					// and method compare equal.
					Ch1Action.ChannelComponents.PostProcessingParam.FinalDataEndSweepEvent -=
						new EventHandler(PostProcessingParam_FinalDataEndSweepEvent);
				}
				listenToEndSweepEvent = value;
			}
		}

		/// <summary>
		/// Runs at the first end of sweep after the restart. It unsubscribes first so later sweeps
		/// do not repeat this, then restores the display, shows the completion message, enables the
		/// front panel and sets the completion event.
		/// </summary>
		private void PostProcessingParam_FinalDataEndSweepEvent(object sender, EventArgs e)
		{
			ListenToEndSweepEvent = false;
			RecoverDisplaySetup();
			SysCtrl.InformClientOfDisplayMessage(
				"User triggered self test complete....", MTEnum.DisplayInfoType.StateInfo);
			SysCtrl.DisableFrontPanel(false);
			SelfTestCompleteEvent.Set();
		}

		private bool startCounting = false;
		/// <summary>
		/// False arms the wait for a sweep restart by subscribing to SweepRestartEvent; true drops
		/// that subscription.
		/// </summary>
		private bool StartCounting
		{
			get
			{
				return startCounting;
			}
			set
			{
				startCounting = value;
				if (!value)
				{
					ListenToStartEvent = true;
				}
				else
				{
					ListenToStartEvent = false;
				}
			}
		}

		private bool listenToStartEvent = false;
		/// <summary>
		/// Subscribing also resynchronizes channel 1 with the DSP first; the stored flag prevents a
		/// second subscription.
		/// </summary>
		private bool ListenToStartEvent
		{
			get
			{
				return listenToStartEvent;
			}
			set
			{
				if (value)
				{
					if (!listenToStartEvent)
					{
						Ch1Action.ResetChannelInSyncWithDSP();
						Ch1Action.ChannelComponents.PostProcessingParam.SweepRestartEvent +=
							new EventHandler(PostProcessingParam_SweepRestartEvent);
					}
				}
				else if (listenToStartEvent)
				{
					Ch1Action.ChannelComponents.PostProcessingParam.SweepRestartEvent -=
						new EventHandler(PostProcessingParam_SweepRestartEvent);
				}
				listenToStartEvent = value;
			}
		}

		/// <summary>
		/// Hands over from waiting for a restart to waiting for the end of that sweep.
		/// </summary>
		private void PostProcessingParam_SweepRestartEvent(object sender, EventArgs e)
		{
			StartCounting = true;
			ListenToEndSweepEvent = true;
		}

        /// <summary>
        /// Turns off CW mode and calibration correction on channel 1 before the test; each setter
        /// runs only when the value is on.
        /// </summary>
        private void InitializeSetupBeforeSelfTest()
        {
            if (ChannelComponents.CwMode.IsCwOn)
                ChannelComponents.CwMode.IsCwOn = false;
            if (ChannelComponents.TrCalibrator.CalStatus)
                ChannelComponents.TrCalibrator.CalStatus = false;

            int numPoints = SelfTestFrequencies.Frequencies.Length;
        }

        /// <summary>
        /// Saves the settings that the triggered test changes. SetupSaved becomes true only if
        /// every read succeeds; an exception is logged and leaves the previous flag.
        /// </summary>
        public void SaveDisplaySetup()
        {
            try
            {
                savedCalStatus = ChannelComponents.TrCalibrator.CalStatus;
                savedNumPoints = ChannelComponents.FrequencySweep.NumPoints;
                savedCwMode = ChannelComponents.CwMode.IsCwOn;
                savedStartFreq = ChannelComponents.FrequencySweep.StartFreq;
                savedStopFreq = ChannelComponents.FrequencySweep.StopFreq;
                savedPort1Power = ChannelComponents.LinearFrequencySweep.PortPowerCollection[MTEnum.PortNumberEnum.PortOne].SourcePower;
                savedPort2Power = ChannelComponents.LinearFrequencySweep.PortPowerCollection[MTEnum.PortNumberEnum.PortTwo].SourcePower;
                if (SysCtrl.Configuration.IsExternalPortsTestSetOn)
                {
                    savedPort3Power = ChannelComponents.LinearFrequencySweep.PortPowerCollection[MTEnum.PortNumberEnum.PortThree].SourcePower;
                    savedPort4Power = ChannelComponents.LinearFrequencySweep.PortPowerCollection[MTEnum.PortNumberEnum.PortFour].SourcePower;
                }
                holdState = ChannelComponents.SysControl.ChannelCollection.ActiveChannel.Hold.Function;
                savedSweepType = ChannelComponents.ApplicationConfiguration.ActiveSweepType;
                SetupSaved = true;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("SelfTest.SaveDisplaySetup error", ex);
            }
        }
        /// <summary>
        /// Writes the saved settings back and commits the active channel's application. Only the
        /// system state is set back to Idle when nothing was saved.
        /// </summary>
        public void RecoverDisplaySetup()
        {
            try
            {
                SysCtrl.SystemState = MTEnum.SystemStateEnum.Idle;
                if (SetupSaved)
                {
                    // CW mode and calibration status are only written when they differ from the
                    // saved value.
                    if (ChannelComponents.CwMode.IsCwOn != savedCwMode)
                        ChannelComponents.CwMode.IsCwOn = savedCwMode;

                    ChannelComponents.FrequencySweep.StartFreq = savedStartFreq;
                    ChannelComponents.FrequencySweep.StopFreq = savedStopFreq;
                    ChannelComponents.FrequencySweep.NumPoints = savedNumPoints;

                    if (ChannelComponents.TrCalibrator.CalStatus != savedCalStatus)
                        ChannelComponents.TrCalibrator.CalStatus = savedCalStatus;

                    ChannelComponents.LinearFrequencySweep.PortPowerCollection[MTEnum.PortNumberEnum.PortOne].SourcePower = savedPort1Power;
                    ChannelComponents.LinearFrequencySweep.PortPowerCollection[MTEnum.PortNumberEnum.PortTwo].SourcePower = savedPort2Power;
                    if (SysCtrl.Configuration.IsExternalPortsTestSetOn)
                    {
                        ChannelComponents.LinearFrequencySweep.PortPowerCollection[MTEnum.PortNumberEnum.PortThree].SourcePower = savedPort3Power;
                        ChannelComponents.LinearFrequencySweep.PortPowerCollection[MTEnum.PortNumberEnum.PortFour].SourcePower = savedPort4Power;
                    }

                    // Restores the hold state. Holding, Sweeping and OneSweep each map to their
                    // own call; any other state leaves the channel as it is.
                    if (holdState == MTEnum.HoldFunctionEnum.Holding)
                    {
                        ChannelComponents.SysControl.ChannelCollection.ActiveChannel.Hold.HoldChannel();
                    }
                    else if (holdState == MTEnum.HoldFunctionEnum.Sweeping)
                    {
                        ChannelComponents.SysControl.ChannelCollection.ActiveChannel.Hold.RestartSweep();
                    }
                    else if (holdState == MTEnum.HoldFunctionEnum.OneSweep)
                    {
                        ChannelComponents.SysControl.ChannelCollection.ActiveChannel.Hold.SingleSweepHoldChannel();
                    }

                    ChannelComponents.ApplicationConfiguration.ActiveSweepType = savedSweepType;
                    SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.Commit();
                    // Cleared so the next call restores nothing; this method can be reached from
                    // both the end-of-sweep handler and HandlePostSelfTestBehavior.
                    SetupSaved = false;
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("SelfTest.RecoverDisplaySetup error", ex);
            }
        }

        /// <summary>
        /// Remote requests never set RecoverState or save the display setup.
        /// </summary>
        public void Perform(MTEnum.SelfTestType type)
        {
            SelfTestWorker(type, SelfTestRequestor.Remote);
        }

        bool m_bRecoverState = false;
        public bool RecoverState
        {
            get { return m_bRecoverState; }
            set { m_bRecoverState = value; }
        }
        /// <summary>
        /// Restores the display once if a user-requested triggered test asked for it; the flag is
        /// cleared before restoring, so repeat calls do nothing.
        /// </summary>
        public void HandlePostSelfTestBehavior()
        {
            if (RecoverState)
            {
                RecoverState = false;
                RecoverDisplaySetup();
            }
        }

        /// <summary>
        /// Sets the test type and the start data, then branches on the variant. For Krakatoa it
        /// uses the timer in simulation mode, action-class flags for power-on, and the channel 1
        /// sweep chain for a triggered test. Other variants use the timer or
        /// HardwareController.Perform. Exceptions are logged, not rethrown.
        /// </summary>
        public void SelfTestWorker(MTEnum.SelfTestType type, SelfTestRequestor requestor)
        {
            try
            {
                SelfTestType = type;

                if(type == MTEnum.SelfTestType.PowerOnSelfTest)
                {
                    GenericStart.Status = DspConst.START_FUNCTION.A24_START_SELF_TEST;
                    GenericStart.SubStatus = DspConst.HARDWARE_MODULE_TYPE.ALL_MOD;
                }
                else
                {
                    GenericStart.Status = DspConst.START_FUNCTION.A24_INITIATE_USERTRIG_SELF_TEST;
                    GenericStart.SubStatus = GetHardwareModuleType();
                }

                if (SysCtrl.ValleNor == MTEnum.ValleNor.Krakatoa)
                {
                    if (HardwareController.SysCtrl.IsSimulationMode)
                    {
                        SetupSimulationTimer();
                    }
                    else if (type == MTEnum.SelfTestType.PowerOnSelfTest)
                    {
                        // Progress jumps to 50 percent before the power-on request is sent through
                        // the action class.
                        PercentageComplete = 50.0f;

                        ActionClass.StartFunction.Function = GenericStart.Status;

                        // The flags tell SettingChanges to stop the sweep, send the start function
                        // and start sweeping again.
                        ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendStopSweep
                            | ActionBitField.Flag.SendStartSweep | ActionBitField.Flag.SendStartFunction);

                        ActionClass.SettingChanges();
                    }
                    else
                    {
						if (SysCtrl.ValleNor == MTEnum.ValleNor.Krakatoa)
						{
							try
							{
                                SysCtrl.SystemState = MTEnum.SystemStateEnum.TriggeredSelfTest;

								// Clears the pending-request flag and sets the completion event
								// before the test has been sent.
								SelfTestRequestSent = false;
								SelfTestCompleteEvent.Set();

								SetupSaved = false;
								SysCtrl.InformClientOfDisplayMessage(
									"Starting SelfTest....", MTEnum.DisplayInfoType.StateInfo);
								SysCtrl.DisableFrontPanel(true);

								// Only user requests save the display and set RecoverState; remote
								// requests keep whatever the test leaves.
								if (requestor == SelfTestRequestor.User)
								{
									RecoverState = true;
									SaveDisplaySetup();
								}

								ChannelComponents.ApplicationConfiguration.ActiveSweepType = MTEnum.SweepTypeEnum.TransmissionMeasurement;

								InitializeSetupBeforeSelfTest();

								// Setting false subscribes to the sweep restart and starts the
								// restart then end-of-sweep chain that finishes this test.
								StartCounting = false;
							}
							catch (Exception ex)
							{
								MtELWrapper.WriteErrorToEventLog(
									"Exception caught in Perform user self test.", ex);
							}

                            // Sent even if the setup above threw, because it lies outside that try
                            // block; UpdateFreqList is also set so the frequency list is sent
                            // along with the start function.
                            Ch1Action.StartFunction.Function = GenericStart.Status;

                            Ch1Action.ActionFlag.SetOn(ActionBitField.Flag.UpdateFreqList |
                                ActionBitField.Flag.SendStopSweep |
                                ActionBitField.Flag.SendStartSweep | ActionBitField.Flag.SendStartFunction);

                            Ch1Action.SettingChanges();
						}
                        else if (SysCtrl.ValleNor == MTEnum.ValleNor.Vesuvius)
                        {
                            Ch1Action.StartFunction.Function = GenericStart.Status;

                            Ch1Action.ActionFlag.SetOn(ActionBitField.Flag.SendStopSweep |
                                ActionBitField.Flag.SendStartSweep | ActionBitField.Flag.SendStartFunction);

                            Ch1Action.SettingChanges();
                        }
                    }
                }
                else
                {
                    if (HardwareController.SysCtrl.IsSimulationMode)
                    {
                        SetupSimulationTimer();
                    }
                    else
                    {
                        // Reset before the request so waiters only wake for this run's result.
                        SelfTestCompleteEvent.Reset();
                        HardwareController.Perform(GenericStart.Status, this , MTEnum.HardwareCalEnum.PerformHardwareCalList);
                    }
                }

                // Power-on tests force a commit of the active channel on every variant and mode,
                // after the request is issued.
                if (type == MTEnum.SelfTestType.PowerOnSelfTest)
                    HardwareController.SysCtrl.ForceCommit(MTEnum.ChannelEnum.ActiveChannel);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog(ex);
            }
        }

        /// <summary>
        /// Type of the self test to perform
        /// </summary>
        public MTEnum.SelfTestType SelfTestType
        {
            get { return testType; }
            // Also writes GenericStart.Status for the chosen type, so setting the type alone
            // changes which start function is sent next.
            internal set
            {
                testType = value;
                if (value == MTEnum.SelfTestType.PowerOnSelfTest)
                    GenericStart.Status = DspConst.START_FUNCTION.A24_START_SELF_TEST;
                else
                    GenericStart.Status = DspConst.START_FUNCTION.A24_INITIATE_USERTRIG_SELF_TEST;
            }
        }

        /// <summary>
        /// Records the status and the current local time in InternalCalInfo.
        /// </summary>
        public override void LogStatus(MTEnum.CalStatus status)
        {
            InternalCalInfo.LastCalPerformStatus = status;
            InternalCalInfo.TimeStamp = DateTime.Now;
        }

        // if user wants to change module they are not interested to check, call
        // HardwareModuleTable[] first
        public void PerformAllMod()
        {
            // Enables every module, which undoes any earlier change to HardwareModuleTable before
            // the triggered test starts.
            for (int a = (int)MTEnum.HardwareModuleTypeEnum.SyntheticModule; a < (int)MTEnum.HardwareModuleTypeEnum.LastModule; a++)
            {
                HardwareModuleTable[(MTEnum.HardwareModuleTypeEnum)a] = true;
            }

            Perform();
        }

        /// <summary>
        /// Vesuvius results; null for other variants because the constructor creates it only for
        /// Vesuvius.
        /// </summary>
        public ISelfTestConfig SelfTestsResults
        {
            get
            {
                return vesuviusTestResults;
            }

            internal set
            {
                vesuviusTestResults = value;
            }
        }

        /// <summary>
        /// Results for Krakatoa, KittyHawk and ONEPort; null for any other variant.
        /// </summary>
        public ISelfTestConfig SelfTestsResultsK
        {
            get
            {
                return krakatoaTestResults;
            }

            internal set
            {
                krakatoaTestResults = value;
            }
        }


        #endregion
    }
}
