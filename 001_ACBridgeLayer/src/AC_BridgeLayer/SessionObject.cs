/*
 * Wraps one instrument session. The constructor maps the product id to a product family, registers
 * the matching driver device unless simulating, and then builds and starts the middle-tier system
 * control through the object factory. Most other members reach the hardware model through TRApp,
 * which is resolved from the active channel on each access, and apply changes with a commit
 * followed by a polling wait until no action is pending. Long calibrations (IF, power, receiver,
 * automatic and manual RF) run asynchronously in the middle tier; their events are turned into
 * flags, percentages and wait handles that callers poll or wait on. Dispose joins power-cal
 * threads, detaches handlers, shuts the system down and unregisters the device, and an exit
 * request from the system control takes the same path.
 */
using System;
using System.Threading;
using AC_MiddleTierPublic;
using AC_MiddleTier;
using AC_MiddleTierPublic.VNAException;
using DriverWrapper_Krakatoa;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_BridgeLayer
{
    /// <summary>
    /// No locking is used: middle-tier event handlers and the power-cal worker threads write the
    /// same plain fields that callers read through the properties, so readers may see a flag change
    /// between two reads.
    /// </summary>
    internal class SessionObject : ISessionObj, IDisposable
    {
        #region Local Variable
        /// <summary>
        /// Set by the constructor to the construction time; the internal CreationTime setter can
        /// overwrite it.
        /// </summary>
        private DateTime timeCreated;
        /// <summary>
        /// deviceId starts as the constructor argument and is the id Dispose unregisters. productId
        /// is written only through the ProductId setter, which keeps m_NIVNAProduct in step with
        /// it.
        /// </summary>
        private uint deviceId, sessionId, productId;
        /// <summary>
        /// The completion handler compares table events against this type; every Measure method
        /// overwrites it before starting its measurement, so the initial value matters only before
        /// the first measurement.
        /// </summary>
        private MTEnum.CalMeasurementType lastCalMeasurementType = MTEnum.CalMeasurementType.LRXLine1;
        /// <summary>
        /// Assigned in CreateMT. TRApp, ActiveChannel and every commit helper dereference it, so
        /// none of them can run before CreateMT has created it.
        /// </summary>
        private ISystemControl systemControl;
        /// <summary>
        /// lastCalMeasurementComplete backs LastRFCalStandardMeasurementDone. While
        /// alreadyListeningToCalMeasurement is false, each Measure method attaches the table-event
        /// handler and clears the done flag before it starts measuring.
        /// </summary>
        private bool lastCalMeasurementComplete,
            alreadyListeningToCalMeasurement;
        /// <summary>
        /// Unsignaled while the whole sweep is being regenerated and signaled once that is done. It
        /// is created unsignaled, so a wait made before the first completion event blocks until its
        /// timeout.
        /// </summary>
        private ManualResetEvent hasRegenerateWholeSweepCompleted;
        /// <summary>
        /// Handshake flags for automatic calibration. The progress and completion handlers set
        /// them, the caller polls them, and ResetHandShakeProperties or the Continue methods clear
        /// them.
        /// </summary>
        private bool m_bAutoCalComplete;
        private bool m_bConnectTrueThru;
        private bool m_bConnectIsolation;
        private bool m_bAutoCalibrationPassed;
        private bool m_bFlipModulewithAdapterAttaced;
        private bool m_bConnectACModuleToPort2;
        /// <summary>
        /// When true, no driver device is registered or unregistered, and the factory is configured
        /// as a two-port Krakatoa whatever the product id.
        /// </summary>
        private bool isSimulation;

        /// <summary>
        /// Complete and Successful are set by the cal status handlers (and by the worker catch
        /// paths). InProgress is cleared when progress reaches 100 or when the worker thread fails.
        /// </summary>
        private bool m_bLinearPowerCalibrationComplete = false;
        private bool m_bLinearPowerCalibrationSuccessful = false;
        private bool m_bFlatnessPowerCalibrationComplete = false;
        private bool m_bFlatnessPowerCalibrationSuccessful = false;
        /// <summary>
        /// Latest progress percentage from either power-cal type. Both progress handlers write this
        /// one field and set it back to 0 at 100.
        /// </summary>
        private float m_bPowerCalPercentageCompleted = 0;
        /// <summary>
        /// Both start true and are cleared by power-meter error events. PerformPowerCalibration
        /// sets both back to true at the start of each run, so they describe the current run only.
        /// </summary>
        private bool m_PowerMeterCheckConnectivityGood = true;
        private bool m_bCalinPowerMeterFrequencyRange = true;
        private bool m_bIFCalibrationSuccessful = false;
        /// <summary>
        /// Signaled by the IF cal status handler; PerformIFCalibration resets it before starting a
        /// run.
        /// </summary>
        private ManualResetEvent m_hasIFCalCompleted;
        /// <summary>
        /// Signaled when a running power cal reports progress or its worker fails.
        /// AbortPowerCalibration resets it and then waits on it, so the abort goes out only after
        /// the cal has shown it is running or the 10 s wait expires.
        /// </summary>
        private ManualResetEvent m_PowerCalReadyForAbort = new ManualResetEvent(false);


        private bool m_bLinearPowerCalInProgress = false;
        private bool m_bFlatnessPowerCalInProgress = false;
        /// <summary>
        /// Derived from ProductId; the constructor assigns ProductId first, so it is Unassigned
        /// only while that assignment is pending or has thrown.
        /// </summary>
        private NIVNAProduct m_NIVNAProduct = NIVNAProduct.Unassigned;

        // Track whether Dispose has been called.
        private bool disposed;

        /// <summary>
        /// Trigger carried by the most recent HardwareCommitStatus event. It starts at NONE and
        /// keeps its value until the next such event.
        /// </summary>
        private MTEnum.Triggers m_triggerthatFailedValidation = MTEnum.Triggers.NONE;      


        /// <summary>
        /// Worker threads for the two power-cal types. They are kept so that a new run of the same
        /// type and Dispose can join a run still in progress.
        /// </summary>
        private System.Threading.Thread powerSweepPowerCalThread = null;
        private System.Threading.Thread freqSweepPowerCalThread = null;
        private int m_Enable4Port;
        #endregion

        /// <summary>
        /// In simulation no driver device is registered. Otherwise the device for the product
        /// family is registered, and a failed registration throws VNASystemException before
        /// CreateMT runs, so no system control is built for a device that could not be registered.
        /// </summary>
        public SessionObject(uint deviceId, uint productid, uint sessionId, string key, uint serialNum, uint serialNumMolly, uint slot, bool isSimulation, OperatingMode operatingMode)
        {
            this.timeCreated = DateTime.Now;

            this.deviceId = deviceId;
            this.sessionId = sessionId;
            // Must precede the product checks below, because the setter is what sets
            // m_NIVNAProduct. An unsupported id throws from the setter before any driver call is
            // made.
            this.ProductId = productid;

            // Both wait handles exist before CreateMT attaches the handler that signals the
            // regenerate handle.
            this.hasRegenerateWholeSweepCompleted = new ManualResetEvent(false);
            m_hasIFCalCompleted = new ManualResetEvent(false);
            disposed = false;
            this.isSimulation = isSimulation;

            if (!isSimulation)
            {
                try
                {
                    if (this.m_NIVNAProduct == NIVNAProduct.Vesuvius)
                    {
                        // Vesuvius, KittyHawk and ONEPort register the deviceId argument, whereas
                        // Krakatoa registers fixed ids chosen by the operating mode.
                        DriverWrapper_Vesuvius.WD_Vesuvius_RetType regstatus =
                                            DriverWrapper_Vesuvius.VesuviusDriverWrapper.WD_Vesuvius_RegisterDevice(deviceId);
                        if (regstatus != DriverWrapper_Vesuvius.WD_Vesuvius_RetType.WD_VESUVIUS_STATUS_OK)
                        {
                            throw (new VNASystemException(ExceptionEnum.VNA_SYSTEM_EXCEPTION_ResourceAlreadyInUse,
                                        "Cannot register Vesuvius device, possibly key already in use.",
                                        "Registration error or Device In Use."));
                        }
                    }
                    else if (m_NIVNAProduct == NIVNAProduct.Krakatoa)
                    {
                        // For Krakatoa, only TwoPort and FourPort register anything. Any
                        // other mode registers nothing here and then throws "Unknown mode" in
                        // CreateMT.
                        if (OperatingMode.TwoPort == operatingMode)
                        {
                            // Two-port mode registers id 0 only; any status other than OK throws.
                            DriverConstants.WD_Driver_RetType regstatus = KrakatoaDriverWrapper.WD_Driver_RegisterDevice(0);
                            if (regstatus != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                            {
                                throw (new VNASystemException(ExceptionEnum.VNA_SYSTEM_EXCEPTION_ResourceAlreadyInUse,
                                            "Cannot register device, possibly key already in use.",
                                            "Registration error or Device In Use."));
                            }
                        }
                        else if (OperatingMode.FourPort == operatingMode)
                        {
                            // Four-port mode registers id 1 first and then id 0. Each call must
                            // return OK, or the constructor throws with that call's message.
                            DriverConstants.WD_Driver_RetType regstatus = KrakatoaDriverWrapper.WD_Driver_RegisterDevice(1);
                            if (regstatus != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                            {
                                throw (new VNASystemException(ExceptionEnum.VNA_SYSTEM_EXCEPTION_ResourceAlreadyInUse,
                                            "Cannot register device, possibly key already in use.",
                                            "Registration error or Device In Use."));
                            }

                            regstatus = KrakatoaDriverWrapper.WD_Driver_RegisterDevice(0);
                            if (regstatus != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                            {
                                throw (new VNASystemException(ExceptionEnum.VNA_SYSTEM_EXCEPTION_ResourceAlreadyInUse,
                                            "Cannot register second device, possibly key already in use.",
                                            "Registration error or Device In Use."));
                            }

                            // Only the local parameter changes. CreateMT therefore receives 1 as
                            // the device id for the system control, while the deviceId field keeps
                            // the caller's value, which is the id Dispose later unregisters.
                            deviceId = 1;
                        }

                    }
                    else if (m_NIVNAProduct == NIVNAProduct.KittyHawk)
                    {
                        DriverConstants.WD_Driver_RetType regstatus = DriverWrapper_KittyHawk.KittyHawkDriverWrapper.WD_Driver_RegisterDevice(deviceId);
                        if (regstatus != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                        {
                            throw (new VNASystemException(ExceptionEnum.VNA_SYSTEM_EXCEPTION_ResourceAlreadyInUse,
                                        "Cannot register device, possibly key already in use.",
                                        "Registration error or Device In Use."));
                        }
                    }
                    else if (m_NIVNAProduct == NIVNAProduct.ONEPort)
                    {
                        DriverConstants.WD_Driver_RetType regstatus = DriverWrapper_ONEPort.ONEPortDriverWrapper.WD_Driver_RegisterDevice(deviceId);
                        if (regstatus != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                        {
                            throw (new VNASystemException(ExceptionEnum.VNA_SYSTEM_EXCEPTION_ResourceAlreadyInUse,
                                        "Cannot register device, possibly key already in use.",
                                        "Registration error or Device In Use."));
                        }
                    }
                }
                catch (Exception e)
                {
                    throw (e);
                }
            }

            // Passes the local deviceId, which may have been changed to 1 above, not the field.
            this.CreateMT(deviceId, productid, key, serialNum, serialNumMolly, slot, isSimulation, operatingMode);
        }

        /// <summary>
        /// Configures the factory for the product, builds and starts the system control, and then
        /// commits twice: once while InitializationPhase is still true, without waiting, and once
        /// after it is cleared, waiting until nothing is pending. Event handlers are attached only
        /// after the system has started and settled. Exceptions propagate to the constructor.
        /// </summary>
        private void CreateMT(uint deviceId, uint productid, string key, uint serialNum, uint serialNumMolly, uint slot, bool isSimulation, OperatingMode operatingMode)
        {
            IObjectFactory objectFactory = RootFactory.Instance.GetFactory("");
            try
            {
                // The factory's ValleNor must be set before GetSystemControl below, since the
                // system control is built from the factory after this choice.
                if (!isSimulation)
                {
                    if (m_NIVNAProduct == NIVNAProduct.Vesuvius)
                    {
                        objectFactory.ValleNor = MTEnum.ValleNor.Vesuvius;
                    }
                    else if (m_NIVNAProduct == NIVNAProduct.Krakatoa)
                    {
                        if (OperatingMode.FourPort == operatingMode)
                        {
                            objectFactory.ValleNor = MTEnum.ValleNor.Krakatoa4Port1IF;
                        }
                        else if (OperatingMode.TwoPort == operatingMode)
                        {
                            objectFactory.ValleNor = MTEnum.ValleNor.Krakatoa2Port;
                        }
                        else
                        {
                            // Krakatoa in any mode other than TwoPort or FourPort ends here, and
                            // the constructor registered no device for that case.
                            throw new VNAArgumentException(ExceptionEnum.VNA_ARGUMENT_EXCEPTION_OutOfRange, "Unknown mode", "Mode");
                        }
                    }
                    else if (m_NIVNAProduct == NIVNAProduct.KittyHawk)
                    {
                        objectFactory.ValleNor = MTEnum.ValleNor.KittyHawk;
                    }
                    else if (m_NIVNAProduct == NIVNAProduct.ONEPort)
                    {
                        objectFactory.ValleNor = MTEnum.ValleNor.ONEPort;
                    }

                    else
                    {
                        // Reached only if m_NIVNAProduct is still Unassigned; the ProductId setter
                        // maps every id it accepts to one of the four families above.
                        throw new VNAArgumentException(ExceptionEnum.VNA_ARGUMENT_EXCEPTION_ProductIdNotSupported, "unknown product id", "productid");
                    }
                }
                else
                {
                    // Simulation always uses the two-port Krakatoa model, whatever the product id
                    // or operating mode.
                    objectFactory.ValleNor = MTEnum.ValleNor.Krakatoa2Port;
                }

                // Must be assigned before the commit below, because TRApp resolves through this
                // system control's active channel.
                systemControl = objectFactory.GetSystemControl(deviceId, key);

                // The stored setup is loaded into the new system control before StartSystem runs.
                objectFactory.DeserializeSetup(systemControl);
                systemControl.StartSystem();

                // First commit, with a 1 ms pause and no wait for pending actions, made while the
                // initialization phase is still on.
                SendCommitWithoutWaiting(1);

                if (!isSimulation)
                {
                    if (m_NIVNAProduct == NIVNAProduct.Krakatoa)
                    {
                        // The CALIBRATION self-test runs on Krakatoa hardware only. The
                        // SystemControl property returns the field assigned above.
                        SystemControl.Diagnostics.SelfTest.Perform(MTEnum.SelfTestType.CALIBRATION);
                    }
                }

                // Clearing the initialization phase and then committing with 1 ms polling blocks
                // until the system reports no pending action.
                systemControl.InitializationPhase = false;
                SendCommitAndWaitNoMoreActionPending(1);

                // Attached to the TRApp of the channel active at this moment; ReleaseMutex later
                // detaches through TRApp again.
                TRApp.RegenerateWholeSweepChangeEvent +=
                    new EventHandler<ThreeParamEventArgs<bool>>(TRApp_RegenerateWholeSweepChangeEvent);
                systemControl.SetSystemControlSerialNumber(serialNum, serialNumMolly, slot);

                // Lets the system control end the session: the handler clears the session id and
                // disposes this object.
                systemControl.ExitApplicationRequest += new EventHandler(systemControl_ExitApplicationRequest);
            }
            catch (VNAArgumentException e)
            {
                throw e;
            }
            catch (VNASystemException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw e;
            }

        }

        /// <summary>
        /// The session id is cleared before Dispose. Dispose detaches this handler, shuts the
        /// system down and unregisters the device.
        /// </summary>
        private void systemControl_ExitApplicationRequest(object sender, EventArgs e)
        {
            this.sessionId = 0;
            this.Dispose();
        }

        /// <summary>
        /// True means regeneration has started, so waiters must block; any other value releases
        /// them.
        /// </summary>
        private void TRApp_RegenerateWholeSweepChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            if (e.ParamValue == true)
            {
                hasRegenerateWholeSweepCompleted.Reset();
                return;
            }
            hasRegenerateWholeSweepCompleted.Set();           
        }

        #region Object member access functions

        public DateTime CreationTime { get { return this.timeCreated; } internal set { this.timeCreated = value; } }
        public NIVNAProduct ProductName { get { return this.m_NIVNAProduct; } }

        public uint DeviceId { get { return this.deviceId; } set { this.deviceId = value; } }

        public uint SessionId { get { return this.sessionId; } set { this.sessionId = value; } }

        /// <summary>
        /// Setting ProductId also selects the product family. An unsupported id throws
        /// VNAArgumentException after productId has already been stored, leaving m_NIVNAProduct at
        /// its previous value.
        /// </summary>
        public uint ProductId
        {
            get { return productId; }
            set
            {
                productId = value;

                if (productId == 0x74D5)
                {
                    m_NIVNAProduct = NIVNAProduct.Vesuvius;
                }
                else if (productId == 0x75EF || productId == 0xB5A4)
                {
                    m_NIVNAProduct = NIVNAProduct.Krakatoa;
                }
                else if (productId == 0xB4DC)
                {
                    m_NIVNAProduct = NIVNAProduct.KittyHawk;
                }
                else if (productId == 0xB414)
                {
                    m_NIVNAProduct = NIVNAProduct.ONEPort;
                }
                else
                {
                    throw new VNAArgumentException(ExceptionEnum.VNA_ARGUMENT_EXCEPTION_ProductIdNotSupported, "unknown product id", "productid");
                }
            }
        }

        /// <summary>
        /// These properties go through ActiveChannel, so they follow whatever channel is active at
        /// the time of the call, and they throw NullReferenceException if systemControl has not yet
        /// been created.
        /// </summary>
        public ITrace ActiveTrace { get { return this.TRApp.TraceCollection.ActiveTrace; } }

        public ITraceCollection TraceCollection { get { return this.TRApp.TraceCollection; } }

        public IChannel ActiveChannel { get { return this.systemControl.ChannelCollection.ActiveChannel; } }

        /// <summary>
        /// Changing this changes the object behind TRApp and everything built on it, including
        /// which calibration objects later handler attachments reach.
        /// </summary>
        public MTEnum.ChannelEnum ActiveChannelNumber
        {
            get { return this.systemControl.ChannelCollection.ActiveChannelNumber; }
            set { this.systemControl.ChannelCollection.ActiveChannelNumber = value; }
        }

        public int NumOfDisplayChannels
        {
            get { return this.systemControl.ChannelCollection.NumOfDisplayChannels; }
            set { this.systemControl.ChannelCollection.NumOfDisplayChannels = value; }
        }

        /// <summary>
        /// Recomputed on every access from the active channel, so handlers attached through it
        /// belong to that channel's object.
        /// </summary>
        public ITransmissionReflection TRApp { get { return this.ActiveChannel.TransmisionReflection; } }

        public IChannelAccessPoint ChannelComponents { get { return this.TRApp.AppAccessPoint; } }

        public INByN NXNApp { get { return this.ChannelComponents.NByNApp; } }

        public ISystemControl SystemControl { get { return this.systemControl; } }

        /// <summary>
        /// Casts systemControl to the concrete middle-tier SystemControl; any other ISystemControl
        /// implementation makes this throw InvalidCastException.
        /// </summary>
        public Mobius_USB_Interface.IMobius RawDriverComm
        {
            get { return ((AC_MiddleTier.Impl.SystemControl)this.systemControl).HamClass.HamFactory.GetDifClass().GetDataFilter(); }
        }

        #endregion

        /// <summary>
        /// The commit-and-wait in finally runs whether or not the recall throws, so the hardware is
        /// brought in step with whatever state the channel holds afterwards.
        /// </summary>
        public void RecallSetupAndCal(string filePath)
        {
            try
            {
                this.ActiveChannel.RecallChannelSetupAndCal(filePath);
            }
            catch (Exception e)
            {
                throw (e);
            }
            finally
            {
                SendCommitAndWaitNoMoreActionPending();
            }
        }

        /// <summary>
        /// Called from Dispose. It detaches the three handlers attached elsewhere and then shuts
        /// the application down; any exception reaches Dispose before the device is unregistered.
        /// </summary>
        private void ReleaseMutex()
        {
            try
            {
                // Removal goes through TRApp, so it targets the channel that is active now.
                this.TRApp.RFCalibrator.CalMeasureTableEvent -= new EventHandler<ThreeParamEventArgs<CalMeasurementEventArgs>>(RFCalibrator_CalMeasureTableEvent);
                this.TRApp.RegenerateWholeSweepChangeEvent -= new EventHandler<ThreeParamEventArgs<bool>>(TRApp_RegenerateWholeSweepChangeEvent);
                systemControl.ExitApplicationRequest -= new EventHandler(systemControl_ExitApplicationRequest);
                systemControl.ShutDownApplication();
            }
            catch (Exception e)
            {
                throw (e);
            }
        }

        #region Commit Wrappers

        /// <summary>
        /// Blocks until no action is pending; it is the same as the argument-less
        /// SendCommitAndWaitNoMoreActionPending.
        /// </summary>
        public void SendCommit()
        {
            this.SendCommitAndWaitNoMoreActionPending();
        }

        /// <summary>
        /// Applies pending changes with Commit and returns without waiting for them to take effect.
        /// A non-zero sleepTime pauses that many milliseconds after the commit; 0 skips the pause.
        /// </summary>
        public void SendCommitWithoutWaiting(int sleepTime)
        {
            TRApp.Commit();
            if (sleepTime != 0)
                Thread.Sleep(sleepTime);
        }

        /// <summary>
        /// Polls every 1 ms, with no timeout, until the linear frequency sweep reports its
        /// frequency list ready.
        /// </summary>
        public void WaitTillFreqListReady()
        {
            try
            {
                while (!TRApp.LinearFrequencySweep.Frequency.FreqListReady)
                {
                    Thread.Sleep(1);
                }
            }
            catch (Exception e)
            {
                throw (e);
            }
        }

        /// <summary>
        /// On each pass, the active channel number is read again and the system control checks and
        /// waits on it. The loop has no timeout and ends only when nothing is pending.
        /// </summary>
        public void WaitTillNoMoreActionPending()
        {
            try
            {
                int loopCounter = 0;
                while (this.SystemControl.IsAnyActionPending())
                {
                    MTEnum.ChannelEnum curNum = systemControl.ChannelCollection.ActiveChannelNumber;
                    systemControl.CheckSystemAndActiveChanLocalActionAndWait(curNum);
                    loopCounter++;
                    // If 551 passes go by with the pending state unchanged, a fresh commit is sent
                    // and counting restarts: the 551st pass makes loopCounter 551, which exceeds
                    // 550.
                    if (loopCounter > 550)
                    {
                        this.SendCommitWithoutWaiting(1);
                        loopCounter = 0;
                    }
                }
            }
            catch (Exception e)
            {
                throw (e);
            }
        }

        /// <summary>
        /// Same loop, but it sleeps sleepTime ms per pass instead of using the channel check. With
        /// sleepTime 1, the re-commit after 1501 passes comes after roughly 1.5 s at least.
        /// </summary>
        public void WaitTillNoMoreActionPending(int sleepTime)
        {
            try
            {
                int loopCounter = 0;
                while (this.SystemControl.IsAnyActionPending())
                {
                    Thread.Sleep(sleepTime);
                    loopCounter++;
                    // The counter exceeds 1500 on pass 1501, which sends a commit and restarts the
                    // count.
                    if (loopCounter > 1500)
                    {
                        this.SendCommitWithoutWaiting(1);
                        loopCounter = 0;
                    }
                }
            }
            catch (Exception e)
            {
                throw (e);
            }
        }

        /// <summary>
        /// Commits with a 1 ms pause, then polls until the frequency list is ready.
        /// </summary>
        public void SendCommitAndWaitTillFreqListReady()
        {
            try
            {
                this.SendCommitWithoutWaiting(1);
                this.WaitTillFreqListReady();
            }
            catch (Exception e)
            {
                throw (e);
            }
        }

        /// <summary>
        /// Commits with no pause, then waits through the channel-check loop. SendCommit,
        /// RecallSetupAndCal, PerformIFCalibration and RecallFlatnessPowerCal block through this
        /// path.
        /// </summary>
        public void SendCommitAndWaitNoMoreActionPending()
        {
            try
            {
                this.SendCommitWithoutWaiting(0);
                this.WaitTillNoMoreActionPending();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Commits with a 1 ms pause, then polls with sleepTime milliseconds between checks.
        /// </summary>
        public void SendCommitAndWaitNoMoreActionPending(int sleepTime)
        {
            try
            {
                this.SendCommitWithoutWaiting(1);

                this.WaitTillNoMoreActionPending(sleepTime);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion

        #region RF Cal
        /// <summary>
        /// Each Measure method sets this before starting a measurement, so the table handler can
        /// match the completion to the request.
        /// </summary>
        public MTEnum.CalMeasurementType LastCalMeasurementType
        {
            get { return lastCalMeasurementType; }
            set { lastCalMeasurementType = value; }
        }

        /// <summary>
        /// Set true by RFCalibrator_CalMeasureTableEvent when the matching measurement is done, and
        /// cleared when a Measure method attaches that handler.
        /// </summary>
        public bool LastRFCalStandardMeasurementDone
        {
            get { return lastCalMeasurementComplete; }
            internal set { lastCalMeasurementComplete = value; }
        }

        #endregion
        #region Power Cal

        public bool LinearPowerCalibrationComplete
        {
            get { return m_bLinearPowerCalibrationComplete; }
        }

        /// <summary>
        /// Meaningful only after WaitForIFCalComplete has returned true for the current run.
        /// </summary>
        public bool IFCalibrationSuccessful
        {
           get { return m_bIFCalibrationSuccessful; }
        }

        /// <summary>
        /// Returns false if the IF cal status event has not arrived within sleepTime milliseconds.
        /// </summary>
        public bool WaitForIFCalComplete(int sleepTime)
        {
            return m_hasIFCalCompleted.WaitOne(sleepTime, false);
        }

        public bool LinearPowerCalibrationSuccessful
        {
            get { return m_bLinearPowerCalibrationSuccessful; }
        }

        public bool FlatnessPowerCalibrationComplete
        {
            get { return m_bFlatnessPowerCalibrationComplete; }
        }

        /// <summary>
        /// False after a COMMUNICATION_ERROR power-meter event in the current run.
        /// </summary>
        public bool PowerMeterCheckConnectivityGood
        {
            get { return m_PowerMeterCheckConnectivityGood; }
        }
 
        /// <summary>
        /// False after an OUT_OF_RANGE_CAL_FREQ power-meter event in the current run.
        /// </summary>
        public bool CalibrationInPowerMeterFrequencyRange
        {
            get { return m_bCalinPowerMeterFrequencyRange; }
        }

        public bool FlatnessPowerCalibrationSuccessful
        {
            get { return m_bFlatnessPowerCalibrationSuccessful; }
        }

        /// <summary>
        /// Shared by both power-cal types; reads 0 once a run has reported 100.
        /// </summary>
        public float PowerCalibrationPercentageCompleted
        {
            get { return m_bPowerCalPercentageCompleted; }
        }

        /// <summary>
        /// Exposes the handle itself, so callers can wait on it as well as set or reset it.
        /// </summary>
        public ManualResetEvent PowerCalReadyForAbort
        {
            get { return m_PowerCalReadyForAbort; }
        }

        /// <summary>
        /// True from PerformPowerCalibration until progress reaches 100 or the worker thread fails.
        /// </summary>
        public bool PowerCalInProgress
        {
            get { return (m_bLinearPowerCalInProgress || m_bFlatnessPowerCalInProgress); }
        }

        /// <summary>
        /// Blocks up to 10 s for the next progress report, then aborts only if the flatness cal is
        /// still running; a timed-out wait does not prevent the abort.
        /// </summary>
        private void FrequencyPowerCalAbort()
        {
            PowerCalReadyForAbort.WaitOne(10000);
            if (m_bFlatnessPowerCalInProgress)
            {
                TRApp.LinearFrequencySweep.PortPowerCollection.CurrentPort.FlatTestPort.AbortCal();
            }
        }

        /// <summary>
        /// Blocks up to 10 s for the next progress report, then aborts only if the linear power cal
        /// is still running; a timed-out wait does not prevent the abort.
        /// </summary>
        private void PowerSweepPowerCalAbort()
        {
            PowerCalReadyForAbort.WaitOne(10000);
            if (m_bLinearPowerCalInProgress)
            {
                TRApp.LinearPowerSweep.PowerSweepPortPowerCollection.CurrentPort.LinearPowerCal.AbortCal();
            }
        }

        /// <summary>
        /// The handle and flag are reset before the handler is attached and the cal started, so a
        /// completion from an earlier run cannot satisfy the next wait. SendCommit then blocks
        /// until no action is pending.
        /// </summary>
        public void PerformIFCalibration()
        {
            try
            {
                m_hasIFCalCompleted.Reset();
                m_bIFCalibrationSuccessful = false;
                this.SystemControl.Diagnostics.HardwareCal.IFCal.CalStatusEvent +=
                    new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(IFCal_CalStatusEvent);
                this.SystemControl.Diagnostics.HardwareCal.IFCal.Perform();
                SendCommit();
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// Any status other than DONE_BAD or ERROR counts as success. The handler detaches itself,
        /// so each run records one status, and then releases WaitForIFCalComplete.
        /// </summary>
        void IFCal_CalStatusEvent(object sender, OneParamEventArg<MTEnum.CalStatus> e)
        {
             if ((e.Arg1 == MTEnum.CalStatus.DONE_BAD) || (e.Arg1 == MTEnum.CalStatus.ERROR))
             {
                 m_bIFCalibrationSuccessful = false;
             }
             else
             {
                 m_bIFCalibrationSuccessful = true;
             }
             SystemControl.Diagnostics.HardwareCal.IFCal.CalStatusEvent -= new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(IFCal_CalStatusEvent);
             m_hasIFCalCompleted.Set();
        }

        /// <summary>
        /// Aborts only the given type, and only while that type is in progress. The handle is reset
        /// first so the abort helper waits for a fresh progress report. Exceptions raised while
        /// aborting are caught and not passed to the caller.
        /// </summary>
        public void AbortPowerCalibration(MTEnum.PortNumberEnum portNumberEnum, PowerCalibrationType powercalType)
        {
            try
            {
                if (powercalType == PowerCalibrationType.PowerSweep)
                {
                    if (m_bLinearPowerCalInProgress)
                    {
                        m_PowerCalReadyForAbort.Reset();
                        PowerSweepPowerCalAbort();
                    }
                }
                else 
                {
                    if (powercalType == PowerCalibrationType.FrequencySweep)
                    {
                        if (m_bFlatnessPowerCalInProgress)
                        {
                            m_PowerCalReadyForAbort.Reset();
                            FrequencyPowerCalAbort();
                        }
                    }
                }
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Flags are set before the worker thread starts, so PowerCalInProgress is already true
        /// when this returns. If a previous run of the same type is still alive, the caller's
        /// thread blocks on Join until it ends.
        /// </summary>
        public void PerformPowerCalibration(MTEnum.PortNumberEnum portNumberEnum, PowerCalibrationType powercalType)
        {
            if (powercalType == PowerCalibrationType.PowerSweep)
            {
                 m_PowerMeterCheckConnectivityGood = true;
                 m_bCalinPowerMeterFrequencyRange = true;
                 m_bLinearPowerCalibrationComplete = false;
                 m_bLinearPowerCalibrationSuccessful = false;
                 m_bLinearPowerCalInProgress = true;
                 // The port must be selected before the handlers are attached, because CurrentPort
                 // resolves from CurrentPortNum and the handlers belong to that port's calibration
                 // object.
                 TRApp.LinearPowerSweep.PowerSweepPortPowerCollection.CurrentPortNum = portNumberEnum;
                 TRApp.LinearPowerSweep.PowerSweepPortPowerCollection.CurrentPort.LinearPowerCal.PercentageCompleteChangeEvent +=            
                    new EventHandler<OneParamEventArg<float>>(LinearPowerCal_PercentageCompleteChangeEvent);
                 TRApp.LinearPowerSweep.PowerSweepPortPowerCollection.CurrentPort.LinearPowerCal.CalStatusEvent +=
                    new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(LinearPowerCal_CalStatusEvent);
                 TRApp.LinearPowerSweep.PowerSweepPortPowerCollection.CurrentPort.LinearPowerCal.PowerMeterErrorEvent +=
                    new EventHandler<TwoParamEventArgs<MTEnum.PowerMeterError, MTEnum.DisplayInfoType>>(LinearPowerCal_PowerMeterErrorEvent);   
                 try
                 {
                     // Join lets the previous worker finish before its field is replaced by the
                     // new thread.
                     if ((null != powerSweepPowerCalThread) && (powerSweepPowerCalThread.IsAlive))
                     {
                         powerSweepPowerCalThread.Join();
                     }
                     powerSweepPowerCalThread = new System.Threading.Thread(ThreadLinearPowerCaProc);
                     powerSweepPowerCalThread.Name = "Power Sweep Power Cal";
                     powerSweepPowerCalThread.Start();
                 }
                 catch (VNAArgumentException e)
                 {
                     throw;
                 }
                 catch (Exception e)
                 {
                     throw;
                 }
            }
            else if (powercalType == PowerCalibrationType.FrequencySweep)
            {
                m_PowerMeterCheckConnectivityGood = true;
                m_bCalinPowerMeterFrequencyRange = true;                
                m_bFlatnessPowerCalibrationComplete = false;
                m_bFlatnessPowerCalibrationSuccessful = false;
                m_bFlatnessPowerCalInProgress = true;
                // As with the power sweep, the port is selected first so that CurrentPort and the
                // handlers refer to that port's flatness calibration object.
                TRApp.LinearFrequencySweep.PortPowerCollection.CurrentPortNum = portNumberEnum;
                TRApp.LinearFrequencySweep.PortPowerCollection.CurrentPort.FlatTestPort.PercentageCompleteChangeEvent +=              
                    new EventHandler<OneParamEventArg<float>>(FlatTestPort_PercentageCompleteChangeEvent);
                TRApp.LinearFrequencySweep.PortPowerCollection.CurrentPort.FlatTestPort.CalStatusEvent +=
                    new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(FlatTestPort_CalStatusEvent);
                TRApp.LinearFrequencySweep.PortPowerCollection.CurrentPort.FlatTestPort.PowerMeterErrorEvent +=
                    new EventHandler<TwoParamEventArgs<MTEnum.PowerMeterError, MTEnum.DisplayInfoType>>(FlatTestPort_PowerMeterErrorEvent);
                // The abort-complete handler below takes no action, so an abort is observed only
                // through the other flags.
                TRApp.LinearFrequencySweep.PortPowerCollection.CurrentPort.FlatTestPort.CalAbortCompleteEvent +=
                    new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(FlatTestPort_CalAbortCompleteEvent);     
                try
                {
                    if ((null != freqSweepPowerCalThread) && (freqSweepPowerCalThread.IsAlive))
                    {
                        freqSweepPowerCalThread.Join();
                    }
                    freqSweepPowerCalThread = new System.Threading.Thread(ThreadFlatPowerCalPowerCaProc);
                    freqSweepPowerCalThread.Name = "Frequency Power Sweep Power Cal";
                    freqSweepPowerCalThread.Start();
                }
                 catch (VNAArgumentException e)
                 {
                     throw;
                 }
                 catch (Exception e)
                 {
                     throw;
                 }
            }
        }

        /// <summary>
        /// Takes no action; abort completion does not change any session flag.
        /// </summary>
        void FlatTestPort_CalAbortCompleteEvent(object sender, OneParamEventArg<MTEnum.CalStatus> e)
        {
        }

        /// <summary>
        /// Worker body: Perform starts the cal, followed by a commit with a 1 ms pause; completion
        /// arrives later through events. On failure, it marks the run complete and not in progress
        /// and releases any abort waiter before rethrowing on this thread. The success flag stays
        /// false, as PerformPowerCalibration set it.
        /// </summary>
        private void ThreadLinearPowerCaProc()
        {
            try
            {
                TRApp.LinearPowerSweep.PowerSweepPortPowerCollection.CurrentPort.LinearPowerCal.Perform();
                SendCommitWithoutWaiting(1);
            }
            catch
            {
                m_bLinearPowerCalibrationComplete = true;
                m_bLinearPowerCalInProgress = false;
                m_PowerCalReadyForAbort.Set();
                throw;
            }
 
        }

        /// <summary>
        /// Worker body for the flatness cal: Perform starts the cal, followed by a commit with a 1
        /// ms pause; completion arrives later through events. On failure, it marks the run complete
        /// and not in progress and releases any abort waiter before rethrowing.
        /// </summary>
        private void ThreadFlatPowerCalPowerCaProc()
        {
            try
            {
                TRApp.LinearFrequencySweep.PortPowerCollection.CurrentPort.FlatTestPort.Perform();
                SendCommitWithoutWaiting(1);
                
            }
            catch
            {
                m_bFlatnessPowerCalibrationComplete = true;
                m_bFlatnessPowerCalInProgress = false;
                m_PowerCalReadyForAbort.Set();
                throw;
            }
        }
        #endregion

        #region Receiver Cal

        /// <summary>
        /// Starts the receiver cal and commits with a 1 ms pause; completion is awaited separately
        /// with WaitForReceiverCalibrationCompletion.
        /// </summary>
        public void PerformReceiverCalibration(MTEnum.MeasChannelEnum receiverType, MTEnum.PortNumberEnum receiverPort, MTEnum.PortNumberEnum drivingPort)
        {

            TRApp.RcvrCalModule.PerformRcvrCal(receiverType, receiverPort, drivingPort);
            SendCommitWithoutWaiting(1);
        }

        /// <summary>
        /// bComplete is true only if the middle tier's completion handle was signaled within the
        /// timeout.
        /// </summary>
        public void WaitForReceiverCalibrationCompletion(int waittimeinmillisecs, ref bool bComplete)
        {
            bool WaitStatus;
            WaitStatus = TRApp.RcvrCalModule.CalCompleteAutoEvent.WaitOne(waittimeinmillisecs, false);
            bComplete = WaitStatus;

        }

        /// <summary>
        /// Starts at DONE_BAD and is then replaced by the last perform status for the port.
        /// ReferenceChannel reads the reference-receiver status, and every other value reads the
        /// test-receiver status.
        /// </summary>
        public void IsReceiverCalibrationSuccessful(MTEnum.PortNumberEnum receiverPort, MTEnum.MeasChannelEnum testReference, ref MTEnum.CalStatus bStatus)
        {
            bStatus = MTEnum.CalStatus.DONE_BAD;
            if (testReference == MTEnum.MeasChannelEnum.ReferenceChannel)
            {
                bStatus = TRApp.RcvrCalModule.RcvrCalCoeffPorts[receiverPort].RefRcvrCal.Status.LastCalPerformStatus;
            }
            else
            {
                bStatus = TRApp.RcvrCalModule.RcvrCalCoeffPorts[receiverPort].TestRcvrCal.Status.LastCalPerformStatus;
            }
        }

        /// <summary>
        /// Records only the error kind; completion and success of the linear cal come from its
        /// status handler.
        /// </summary>
        void LinearPowerCal_PowerMeterErrorEvent(object sender, TwoParamEventArgs<MTEnum.PowerMeterError, MTEnum.DisplayInfoType> e)
        {
            if (e.Arg1 == MTEnum.PowerMeterError.COMMUNICATION_ERROR)
            {
                m_PowerMeterCheckConnectivityGood = false;
            }
            else if (e.Arg1 == MTEnum.PowerMeterError.OUT_OF_RANGE_CAL_FREQ)
            {
                m_bCalinPowerMeterFrequencyRange = false;
            }
        }

        /// <summary>
        /// Unlike the linear handler, any power-meter error of any kind also marks the flatness cal
        /// complete and unsuccessful.
        /// </summary>
        void FlatTestPort_PowerMeterErrorEvent(object sender, TwoParamEventArgs<MTEnum.PowerMeterError, MTEnum.DisplayInfoType> e)
        {
            if (e.Arg1 == MTEnum.PowerMeterError.COMMUNICATION_ERROR)
            {
                    m_PowerMeterCheckConnectivityGood = false;
            }
            else if (e.Arg1 == MTEnum.PowerMeterError.OUT_OF_RANGE_CAL_FREQ)
            {
                m_bCalinPowerMeterFrequencyRange = false;
            }

            m_bFlatnessPowerCalibrationComplete = true;
            m_bFlatnessPowerCalibrationSuccessful = false;

        }

        /// <summary>
        /// DONE_GOOD marks success, and DONE_BAD or ERROR mark failure; other statuses leave the
        /// flags as they are. The handler detaches after whatever status arrives first, so only
        /// that status is recorded for the run.
        /// </summary>
        void FlatTestPort_CalStatusEvent(object sender, OneParamEventArg<MTEnum.CalStatus> e)
        {
            MTEnum.CalStatus status = e.Arg1;
            if (status == MTEnum.CalStatus.DONE_GOOD)
            {
                m_bFlatnessPowerCalibrationComplete = true;
                m_bFlatnessPowerCalibrationSuccessful = true;
            }
            else if (status == MTEnum.CalStatus.DONE_BAD || status == MTEnum.CalStatus.ERROR)
            {
                m_bFlatnessPowerCalibrationComplete = true;
                m_bFlatnessPowerCalibrationSuccessful = false;
            }
            TRApp.LinearFrequencySweep.PortPowerCollection.CurrentPort.FlatTestPort.CalStatusEvent -= new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(FlatTestPort_CalStatusEvent);
        }

        /// <summary>
        /// Exactly 100 ends the run: the percentage returns to 0, the abort handle is reset, the
        /// in-progress flag is cleared and this handler detaches. The comparison is exact, so a
        /// last report of 99.5 leaves the run in progress. Positive values below 100 signal that an
        /// abort may be sent, while 0 leaves the handle unchanged.
        /// </summary>
        void FlatTestPort_PercentageCompleteChangeEvent(object sender, OneParamEventArg<float> e)
        {    
            
            m_bPowerCalPercentageCompleted = e.Arg1;
            if (m_bPowerCalPercentageCompleted == 100)
            {
                m_bPowerCalPercentageCompleted = 0;
                m_PowerCalReadyForAbort.Reset();
                m_bFlatnessPowerCalInProgress = false;
                TRApp.LinearFrequencySweep.PortPowerCollection.CurrentPort.FlatTestPort.PercentageCompleteChangeEvent -= new EventHandler<OneParamEventArg<float>>(FlatTestPort_PercentageCompleteChangeEvent);

            }
            else
            {
                if (e.Arg1 > 0)
                {
                    m_PowerCalReadyForAbort.Set();
                }
            }
        }

        /// <summary>
        /// DONE_GOOD marks success, and DONE_BAD or ERROR mark failure; other statuses leave the
        /// flags. The handler detaches after whatever status arrives first.
        /// </summary>
        void LinearPowerCal_CalStatusEvent(object sender, OneParamEventArg<MTEnum.CalStatus> e)
        {
            MTEnum.CalStatus status = e.Arg1;
            if (status == MTEnum.CalStatus.DONE_GOOD)
            {
                m_bLinearPowerCalibrationComplete = true;
                m_bLinearPowerCalibrationSuccessful = true;
            }
            else if (status == MTEnum.CalStatus.DONE_BAD || status == MTEnum.CalStatus.ERROR)
            {
                m_bLinearPowerCalibrationComplete = true;
                m_bLinearPowerCalibrationSuccessful = false;
            }
            TRApp.LinearPowerSweep.PowerSweepPortPowerCollection.CurrentPort.LinearPowerCal.CalStatusEvent -= new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(LinearPowerCal_CalStatusEvent);

        }

        /// <summary>
        /// Same as the flatness progress handler, except that every value other than 100, including
        /// 0, signals the abort handle, and the handle is not reset at 100.
        /// </summary>
        void LinearPowerCal_PercentageCompleteChangeEvent(object sender, OneParamEventArg<float> e)
        {
            m_bPowerCalPercentageCompleted = e.Arg1;
            if (m_bPowerCalPercentageCompleted == 100)
            {
                TRApp.LinearPowerSweep.PowerSweepPortPowerCollection.CurrentPort.LinearPowerCal.PercentageCompleteChangeEvent -= new EventHandler<OneParamEventArg<float>>(LinearPowerCal_PercentageCompleteChangeEvent);
                m_bPowerCalPercentageCompleted = 0;
                m_bLinearPowerCalInProgress = false;
            }
            else
            {
                m_PowerCalReadyForAbort.Set();
            }
        }


        /// <summary>
        /// Polled by the caller between steps of the automatic calibration; the progress handler
        /// sets it on error and the completion handler sets it at the end.
        /// </summary>
        public bool AutoCalComplete
        {
            get { return m_bAutoCalComplete; }
            set { m_bAutoCalComplete = value; }
        }

        /// <summary>
        /// Set when the calibrator asks for the module to be flipped, and cleared by
        /// ContinueAdapterRemovalCalAfterFlippingModule.
        /// </summary>
        public bool FlipModule
        {
            get { return m_bFlipModulewithAdapterAttaced; }
            set { m_bFlipModulewithAdapterAttaced = value; }
        }

        public bool ConnectACModuleToPort2
        {
            get { return m_bConnectACModuleToPort2; }
            set { m_bConnectACModuleToPort2 = value; }
        }

        public bool ConnectTrueThru
        {
            get { return m_bConnectTrueThru; }
            set { m_bConnectTrueThru = value; }
        }

        public bool ConnectIsolation
        {
            get { return m_bConnectIsolation; }
            set { m_bConnectIsolation = value; }
        }

        public bool AutoCalibrationPassed
        {
            get { return m_bAutoCalibrationPassed; }
            set { m_bAutoCalibrationPassed = value; }
        }

        /// <summary>
        /// Handlers are attached and handshake flags cleared before BeginCalibration, so events
        /// raised as soon as the run starts are not lost. FlipModule and ConnectACModuleToPort2 are
        /// not cleared here.
        /// </summary>
        public void BeginCalibration()
        {
            try
            {
                TRApp.RFCalibrator.ACParams.PercentCompleteChangeEvent +=
                    new EventHandler<TwoParamEventArgs<MTEnum.ACEnum, int>>(ACParams_PercentCompleteChangeEvent);
                this.TRApp.RFCalibrator.CalCompleteEvent += new System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(this.RFCalibrator_CalCompleteEvent);
                this.ResetHandShakeProperties();
                TRApp.RFCalibrator.ACParams.BeginCalibration();
            }
            catch (Exception e)
            {
                throw (e);
            }
        }

        /// <summary>
        /// Marks the run complete and detaches itself; AutoCalibrationPassed is left for the
        /// progress handler to decide.
        /// </summary>
        private void RFCalibrator_CalCompleteEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e)
        {
            this.AutoCalComplete = true;
            this.TRApp.RFCalibrator.CalCompleteEvent -= new System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(this.RFCalibrator_CalCompleteEvent);
        }

        /// <summary>
        /// Clears four of the six handshake flags: passed, complete, true-thru and isolation.
        /// </summary>
        private void ResetHandShakeProperties()
        {
            AutoCalibrationPassed = false;
            AutoCalComplete = false;
            ConnectTrueThru = false;
            ConnectIsolation = false;
        }

        /// <summary>
        /// Request events set a flag and return, so the caller can act and then call the matching
        /// Continue method. Error events fail and abort the run, DONE_GOOD or COMPLETED end
        /// listening, and any other value is ignored.
        /// </summary>
        void ACParams_PercentCompleteChangeEvent(object sender, TwoParamEventArgs<MTEnum.ACEnum, int> e)
        {
            // Convert.ToInt16 throws OverflowException when Arg2 is outside the short range, which
            // happens before any case is checked.
            short percent = Convert.ToInt16(e.Arg2);
            if (MTEnum.ACEnum.TRUE_THRU == e.Arg1)
            {
                ConnectTrueThru = true;
                return;
            }
            else if (MTEnum.ACEnum.ISOLATION_EXT == e.Arg1)
            {
                ConnectIsolation = true;
                return;
            }
            else if (
                        (MTEnum.ACEnum.CAL4_ERROR == e.Arg1) ||
                        (MTEnum.ACEnum.CAL5_ERROR == e.Arg1) ||
                        (MTEnum.ACEnum.CAL6_ERROR == e.Arg1) ||
                        (MTEnum.ACEnum.CAL7_ERROR == e.Arg1) ||
                        (MTEnum.ACEnum.CAL8_ERROR == e.Arg1) ||
                        (MTEnum.ACEnum.CAL9_ERROR == e.Arg1) ||
                        (MTEnum.ACEnum.CAL10_ERROR == e.Arg1) ||
                        (MTEnum.ACEnum.WRONG_CAL_TYPE == e.Arg1)
                    )
            {
                // On an error, the run is aborted and reported as complete but not passed; this
                // progress handler stays attached.
                AutoCalibrationPassed = false;
                TRApp.RFCalibrator.ACParams.AbortCalibration(true);
                AutoCalComplete = true;
                return;
            }
            else if (MTEnum.ACEnum.FLIP_MODULE == e.Arg1)
            {

                FlipModule = true;
                return;
            }

            else if (MTEnum.ACEnum.CONNECT_AC_MODULE_PORT2 == e.Arg1)
            {
                ConnectACModuleToPort2 = true;
                return;
            }

            // Both values end listening, but only DONE_GOOD passes: for COMPLETED,
            // AutoCalibrationPassed becomes false.
            if ((MTEnum.ACEnum.DONE_GOOD == e.Arg1) || (MTEnum.ACEnum.COMPLETED == e.Arg1))
            {
                AutoCalibrationPassed = (MTEnum.ACEnum.DONE_GOOD == e.Arg1);
                TRApp.RFCalibrator.ACParams.PercentCompleteChangeEvent -=
                    new EventHandler<TwoParamEventArgs<MTEnum.ACEnum, int>>(ACParams_PercentCompleteChangeEvent);
            }
        }

        /// <summary>
        /// The flag is cleared before resuming, so a new flip request raised during the call is not
        /// overwritten afterwards.
        /// </summary>
        public void ContinueAdapterRemovalCalAfterFlippingModule()
        {
            try
            {
                FlipModule = false;
                TRApp.RFCalibrator.ACParams.ContinueAdapterRemovalCalibration();
            }
            catch (Exception e)
            {
                throw (e);
            }
        }

        /// <summary>
        /// Clears the port-2 request and tells the calibrator that the step is complete.
        /// </summary>
        public void ContinueCalibrationAfterACModulePort2Connection()
        {
            try
            {
                ConnectACModuleToPort2 = false;
                TRApp.RFCalibrator.ACParams.CalComplete(true);
            }
            catch (Exception e)
            {
                throw (e);
            }
        }

        /// <summary>
        /// Clears the true-thru request before measuring, so a request raised during the
        /// measurement stays visible.
        /// </summary>
        public void ContinueCalibrationWithTrueThru()
        {
            try
            {
                ConnectTrueThru = false;
                TRApp.RFCalibrator.ACParams.MeasureTrueThru();
            } catch (Exception e)
            {
                throw (e);
            }
        }

        /// <summary>
        /// Clears the isolation request before measuring, so a request raised during the
        /// measurement stays visible.
        /// </summary>
        public void ContinueCalibrationWithIsolation()
        {
            try
            {

                ConnectIsolation = false;
                TRApp.RFCalibrator.ACParams.MeasureIsolationExternal();
            }
            catch (Exception e)
            {
                throw (e);
            }
        }

        /// <summary>
        /// The handler and done flag are prepared before anything is measured.
        /// LastCalMeasurementType is set before each call so the completion event can be matched. A
        /// model outside the listed cases starts nothing, but it still leaves the done flag cleared
        /// if the handler was attached.
        /// </summary>
        public void MeasureRFCalReflectionStandard(MTEnum.PortNumberEnum p, MTEnum.CalStandardModel m)
        {
            try
            {
                if (false == alreadyListeningToCalMeasurement)
                {
                    TRApp.RFCalibrator.CalMeasureTableEvent +=
                        new System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.CalMeasurementEventArgs>>(this.RFCalibrator_CalMeasureTableEvent);
                    this.LastRFCalStandardMeasurementDone = false;
                }

                switch (m)
                {
                    case MTEnum.CalStandardModel.MECHANICAL_LOAD:
                        this.LastCalMeasurementType = MTEnum.CalMeasurementType.LoadCalCoeff;
                        TRApp.RFCalibrator.MeasureLoad(p);
                        break;
                    case MTEnum.CalStandardModel.MECHANICAL_OPEN:
                        this.LastCalMeasurementType = MTEnum.CalMeasurementType.OpenCalCoeff;
                        TRApp.RFCalibrator.MeasureOpen(p);
                        break;
                    case MTEnum.CalStandardModel.MECHANICAL_SHORT:
                        this.LastCalMeasurementType = MTEnum.CalMeasurementType.ShortCalCoeff;
                        TRApp.RFCalibrator.MeasureShort(p);
                        break;
                    case MTEnum.CalStandardModel.SLIDING_LOAD_1:
                        this.LastCalMeasurementType = MTEnum.CalMeasurementType.SlidingLoad1;
                        TRApp.RFCalibrator.MeasureSlidingLoad1(p);
                        break;
                    case MTEnum.CalStandardModel.SLIDING_LOAD_2:
                        this.LastCalMeasurementType = MTEnum.CalMeasurementType.SlidingLoad2;
                        TRApp.RFCalibrator.MeasureSlidingLoad2(p);
                        break;
                    case MTEnum.CalStandardModel.SLIDING_LOAD_3:
                        this.LastCalMeasurementType = MTEnum.CalMeasurementType.SlidingLoad3;
                        TRApp.RFCalibrator.MeasureSlidingLoad3(p);
                        break;
                    case MTEnum.CalStandardModel.SLIDING_LOAD_4:
                        this.LastCalMeasurementType = MTEnum.CalMeasurementType.SlidingLoad4;
                        TRApp.RFCalibrator.MeasureSlidingLoad4(p);
                        break;
                    case MTEnum.CalStandardModel.SLIDING_LOAD_5:
                        this.LastCalMeasurementType = MTEnum.CalMeasurementType.SlidingLoad5;
                        TRApp.RFCalibrator.MeasureSlidingLoad5(p);
                        break;
                    case MTEnum.CalStandardModel.SLIDING_LOAD_6:
                        this.LastCalMeasurementType = MTEnum.CalMeasurementType.SlidingLoad6;
                        TRApp.RFCalibrator.MeasureSlidingLoad6(p);
                        break;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Line measurements use the TransmissionPort argument, and match measurements use the
        /// PortNumberEnum argument. Other device types or device numbers start nothing.
        /// </summary>
        public void MeasureLRXLineMatch(MTEnum.TransmissionPort portNumber, MTEnum.PortNumberEnum portNumberEnum, MTEnum.LRXDeviceType deviceType, MTEnum.LRXDevicesNum device)
        {
            try
            {
                if (false == alreadyListeningToCalMeasurement)
                {
                    TRApp.RFCalibrator.CalMeasureTableEvent +=
                        new System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.CalMeasurementEventArgs>>(this.RFCalibrator_CalMeasureTableEvent);
                    this.LastRFCalStandardMeasurementDone = false;
                }

                if (deviceType == MTEnum.LRXDeviceType.LINE)
                {
                    switch (device)
                    {
                        case MTEnum.LRXDevicesNum.DEVICE1:
                            this.LastCalMeasurementType = MTEnum.CalMeasurementType.LRXLine1;
                            TRApp.RFCalibrator.MeasureDevice1Line(portNumber);
                            break;
                        case MTEnum.LRXDevicesNum.DEVICE2:
                            this.LastCalMeasurementType = MTEnum.CalMeasurementType.LRXLine2;
                            TRApp.RFCalibrator.MeasureDevice2Line(portNumber);
                            break;
                        case MTEnum.LRXDevicesNum.DEVICE3:
                            this.LastCalMeasurementType = MTEnum.CalMeasurementType.LRXLine3;
                            TRApp.RFCalibrator.MeasureDevice3Line(portNumber);
                            break;
                        case MTEnum.LRXDevicesNum.DEVICE4:
                            this.LastCalMeasurementType = MTEnum.CalMeasurementType.LRXLine4;
                            TRApp.RFCalibrator.MeasureDevice4Line(portNumber);
                            break;
                        default:
                            break;
                    }
                }
                else if (deviceType == MTEnum.LRXDeviceType.MATCH)
                {
                    switch (device)
                    {
                        case MTEnum.LRXDevicesNum.DEVICE1:
                            this.LastCalMeasurementType = MTEnum.CalMeasurementType.LRXMatch1;
                            TRApp.RFCalibrator.MeasureDevice1Match(portNumberEnum);
                            break;
                        case MTEnum.LRXDevicesNum.DEVICE2:
                            this.LastCalMeasurementType = MTEnum.CalMeasurementType.LRXMatch2;
                            TRApp.RFCalibrator.MeasureDevice2Match(portNumberEnum);
                            break;
                        case MTEnum.LRXDevicesNum.DEVICE3:
                            this.LastCalMeasurementType = MTEnum.CalMeasurementType.LRXMatch3;
                            TRApp.RFCalibrator.MeasureDevice3Match(portNumberEnum);
                            break;
                        case MTEnum.LRXDevicesNum.DEVICE4:
                            this.LastCalMeasurementType = MTEnum.CalMeasurementType.LRXMatch4;
                            TRApp.RFCalibrator.MeasureDevice4Match(portNumberEnum);
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Ignores events for other measurement types and events not yet done. It never clears the
        /// flag itself; the Measure methods do that.
        /// </summary>
        private void RFCalibrator_CalMeasureTableEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.CalMeasurementEventArgs> e)
        {
            if (e.ParamValue.CurrentMeasurementType == this.LastCalMeasurementType && e.ParamValue.IsDone)
            {
                this.LastRFCalStandardMeasurementDone = true;
            }
        }

        /// <summary>
        /// The reciprocal flag only chooses which measurement type the completion is matched
        /// against; both cases call MeasureTransmission.
        /// </summary>
        public void MeasureRfCalTransmissionStandard(MTEnum.TransmissionPort port, bool isThruReciprocal)
        {
            if (false == alreadyListeningToCalMeasurement)
            {
                TRApp.RFCalibrator.CalMeasureTableEvent +=
                    new System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.CalMeasurementEventArgs>>(this.RFCalibrator_CalMeasureTableEvent);
                this.LastRFCalStandardMeasurementDone = false;
            }
            try
            {
                if (isThruReciprocal)
                {
                    this.LastCalMeasurementType = MTEnum.CalMeasurementType.ThruReciprocalCalCoeff;
                }
                else
                {
                    this.LastCalMeasurementType = MTEnum.CalMeasurementType.ThruCalCoeff;
                }
                TRApp.RFCalibrator.MeasureTransmission(port);                
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Matches completion against IsolationCalCoeff, then starts the isolation measurement on
        /// the given port.
        /// </summary>
        public void MeasureRFCalIsolationStandard(MTEnum.TransmissionPort port)
        {
            if (false == alreadyListeningToCalMeasurement)
            {
                TRApp.RFCalibrator.CalMeasureTableEvent +=
                    new System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.CalMeasurementEventArgs>>(this.RFCalibrator_CalMeasureTableEvent);
                this.LastRFCalStandardMeasurementDone = false;
            }

            try
            {
                this.LastCalMeasurementType = MTEnum.CalMeasurementType.IsolationCalCoeff;
                TRApp.RFCalibrator.MeasureIsolation(port);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #endregion

        /// <summary>
        /// Returns false on timeout. The handle is driven by TRApp regeneration events and by
        /// SetRegenerateWholeSweepComplete.
        /// </summary>
        public bool WaitForRegenerateWholeSweepComplete(int sleepTime)
        {
            return hasRegenerateWholeSweepCompleted.WaitOne(sleepTime, false);
        }

        /// <summary>
        /// Only requests regeneration. The handle is reset when the middle tier reports that
        /// regeneration began, not here.
        /// </summary>
        public void SetRegenerateWholeSweepFlagForChange()
        {
            TRApp.RegenerateWholeSweep = true;
        }

        /// <summary>
        /// Lets a caller force the handle; for example, false before a change stops a following
        /// wait from passing on an old signal.
        /// </summary>
        public void SetRegenerateWholeSweepComplete(bool isComplete)
        {
            if (isComplete)
            {
                hasRegenerateWholeSweepCompleted.Set();
            }
            else
            {
                hasRegenerateWholeSweepCompleted.Reset();
            }
        }

        /// <summary>
        /// Waits at most 1 s for the self-test event. TestResult is read even when that wait times
        /// out, and only Fail counts as failure, as the middle tier reports it.
        /// </summary>
        public bool PerformTriggerSelftest()
        {
             bool bSuccessful = false;

             // Reset before Perform, so a signal left from an earlier self-test cannot end the
             // wait early.
             this.SystemControl.Diagnostics.SelfTest.SelfTestCompleteEvent.Reset();
             this.SystemControl.Diagnostics.SelfTest.Perform(MTEnum.SelfTestType.INTERNAL);
             this.SendCommitAndWaitNoMoreActionPending();
             this.SystemControl.Diagnostics.SelfTest.SelfTestCompleteEvent.WaitOne(1000,false);
             
             if (this.SystemControl.Diagnostics.SelfTest.TestResult != MTEnum.CalStatus.Fail)
             {
                 bSuccessful = true;
             }
             return bSuccessful;
        }

        #region Flatness Power Cal
        /// <summary>
        /// A false return from the loader becomes VNAArgumentException. The commit-and-wait in
        /// finally runs on both success and failure.
        /// </summary>
        public void RecallFlatnessPowerCal(string strFileNameWithPath)
        {
            bool bLoadinCaltable = false;
            try
            {
                bLoadinCaltable = SystemControl.Diagnostics.HardwareCal.VesuviusCal.LoadFlatnessPowerCal(strFileNameWithPath);

                if (bLoadinCaltable == false)
                {
                    throw(new VNAArgumentException(ExceptionEnum.VNA_ARGUMENT_EXCEPTION_FilePathIsAreadyInUse,
                                                          "FlatnessPowerCal Recall failed",
                                                          ""));
                }
            }
            catch (Exception e)
            {
                throw;
            }
            finally
            {
                SendCommitAndWaitNoMoreActionPending();
            }

        }
        #endregion

        /// <summary>
        /// The handler is attached before validation so that a status raised during it is recorded;
        /// it detaches after one event. bSuccessful is the validation method's return value, not
        /// the event's flag.
        /// </summary>
        public void ValidateTriggeringConfigurationbeforeHWCommit(ref bool bSuccessful)
        {
            this.SystemControl.Trigger.HardwareCommitStatus +=
                new EventHandler<TwoParamEventArgs<bool, MTEnum.Triggers>>(Trigger_HardwareCommitStatus);
            bSuccessful = SystemControl.Trigger.ValidateTriggerConfigurationbeforeHardwareCommit();

        }

        /// <summary>
        /// Stores the reported trigger whatever the boolean argument says.
        /// </summary>
        void Trigger_HardwareCommitStatus(object sender, TwoParamEventArgs<bool, MTEnum.Triggers> e)
        {
            m_triggerthatFailedValidation = e.Arg2;
            SystemControl.Trigger.HardwareCommitStatus -= new EventHandler<TwoParamEventArgs<bool, MTEnum.Triggers>>(Trigger_HardwareCommitStatus);
        }
        /// <summary>
        /// Returns the trigger from the last status event, or NONE if none has arrived.
        /// </summary>
        public void GetTriggerthatFailedValidation(ref MTEnum.Triggers trigger)
        {
            trigger = m_triggerthatFailedValidation;
        }

        #region IDisposable Members

        public void Dispose()
        {
            // Dispose of unmanaged resources.
            Dispose(true);
            // Suppress finalization.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Cleanup runs once, and only through Dispose(); the joins block until running power-cal
        /// workers end. Vesuvius and Krakatoa are chosen by m_NIVNAProduct, KittyHawk and ONEPort
        /// by the system control's ValleNor, and each branch unregisters the deviceId field. If any
        /// step throws, disposed stays false, so a later Dispose tries again.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    if ((null != powerSweepPowerCalThread) && (powerSweepPowerCalThread.IsAlive))
                    {
                        powerSweepPowerCalThread.Join();
                    }

                    if ((null != freqSweepPowerCalThread) && (freqSweepPowerCalThread.IsAlive))
                    {
                        freqSweepPowerCalThread.Join();
                    }

                    // Handlers are removed and the system is shut down before the driver device is
                    // released.
                    ReleaseMutex();
                    if (!isSimulation)
                    {
                        if (this.m_NIVNAProduct == NIVNAProduct.Vesuvius)
                        {
                            DriverWrapper_Vesuvius.WD_Vesuvius_RetType retStatus =
                            DriverWrapper_Vesuvius.VesuviusDriverWrapper.WD_Vesuvius_UnRegisterDevice(this.deviceId);
                            if (retStatus != DriverWrapper_Vesuvius.WD_Vesuvius_RetType.WD_VESUVIUS_STATUS_OK)
                            {
                                throw (new VNASystemException(ExceptionEnum.VNA_SYSTEM_EXCEPTION_ResourceAlreadyInUse,
                                    "Cannot Unregister Vesuvius device",
                                    "Failed to unregistration device"));
                            }
                        }
                        else if (this.m_NIVNAProduct == NIVNAProduct.Krakatoa)
                        {
                            DriverConstants.WD_Driver_RetType retStatus =
                            KrakatoaDriverWrapper.WD_Driver_UnRegisterDevice(this.deviceId);
                            if (retStatus != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                            {
                                throw (new VNASystemException(ExceptionEnum.VNA_SYSTEM_EXCEPTION_ResourceAlreadyInUse,
                                    "Cannot Unregister Krakatoa device",
                                    "Failed to unregistration device"));
                            }
                        }
                        else if (SystemControl.ValleNor == MTEnum.ValleNor.KittyHawk)
                        {
                            DriverConstants.WD_Driver_RetType retStatus =
                            DriverWrapper_KittyHawk.KittyHawkDriverWrapper.WD_Driver_UnRegisterDevice(this.deviceId);
                            if (retStatus != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                            {
                                throw (new VNASystemException(ExceptionEnum.VNA_SYSTEM_EXCEPTION_ResourceAlreadyInUse,
                                    "Cannot Unregister KittyHawk device",
                                    "Failed to unregistration device"));
                            }
                        }
                        else if (SystemControl.ValleNor == MTEnum.ValleNor.ONEPort)
                        {
                            DriverConstants.WD_Driver_RetType retStatus =
                            DriverWrapper_ONEPort.ONEPortDriverWrapper.WD_Driver_UnRegisterDevice(this.deviceId);
                            if (retStatus != DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                            {
                                throw (new VNASystemException(ExceptionEnum.VNA_SYSTEM_EXCEPTION_ResourceAlreadyInUse,
                                    "Cannot Unregister ONEPort device",
                                    "Failed to unregistration device"));
                            }
                        }
                    }
                    
                    
                }
            }
            // Reached after cleanup completes, and also for Dispose(false), which performs no
            // cleanup.
            disposed = true;
        }

        #endregion
    }
}
