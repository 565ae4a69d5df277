/*
 * Builds one instrument session per string key: it reads the model from the ValleNor setter, picks
 * a hardware abstraction for that model, checks firmware compatibility for two models, brings up
 * SystemControl and its USB serial backplane link, builds every channel, and finishes with a
 * StateController and SystemScheduler. The result is a SessionObj stored in SessionList, and the
 * GetSystemControl overloads return an existing session's SystemControl or run CreateObjectFactory
 * to make one. Channels are built by CreateChannelCollection, which calls CreateChannel for each
 * channel. The sweep and post-processing objects of each TransmisionReflection come from the other
 * ObjectFactory methods in this document, such as CreateLinearFreqObject, which
 * CreateTRSweepObject calls. The model is held twice, in the instance field m_ValleNor and the
 * shared gValleNorInternal, and session creation can rewrite both.
 */
using System;
using System.Collections.Generic;
using BrireZo;

using Mobius_USB_Interface;

using Mobius_USB_Interface_KittyHawk;




using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;

using AC_MiddleTier.Impl.HardwareAbstraction;
using AC_MiddleTier.Impl.PostProcessing;
using AC_MiddleTier.Impl.StateMachine;
using AC_MiddleTier.Impl.Sweep;
using static AC_MiddleTier.Impl.Trace;
using AC_MiddleTier.Impl.ActionClass;

using RalleRa;
using DspConst = RalleRa.DspConst;
using M2 = Mobius_USB_Interface;
using Mobius_USB_Interface_Vesuvius;
using AC_MiddleTierPublic.Sweep;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl
{
    [Serializable]
    public partial class ObjectFactory : IObjectFactory
    {
        #region Member Variables

        /// <summary>
        /// Sessions by key. Each GetSystemControl overload looks the key up here first, and
        /// CreateObjectFactory adds the new session under that key.
        /// </summary>
        internal IDictionary<String, ISessionObj> SessionList
        {
            get { return sessionList; }
            set { sessionList = value; }
        }

        private IDictionary<String, ISessionObj> sessionList = new Dictionary<String, ISessionObj>();
        /// <summary>
        /// Starts as Undefined. CreateObjectFactory finds no hardware abstraction for Undefined, so
        /// the ValleNor setter has to run before any GetSystemControl call.
        /// </summary>
        private MTEnum.ValleNor m_ValleNor = MTEnum.ValleNor.Undefined;
        private MTEnum.VNAOperationMode _VNAOperationMode = (MTEnum.VNAOperationMode)(MTEnum.BeepNoErrorBitPosition.DefaultBeepNoError);
        /// <summary>
        /// This and m_BypassPhaseLckCheck are filled by reference from
        /// HelperFunctions.ReadHamConfig, but only for the Krakatoa3PortNA and Vesuvius6To20GHzNA
        /// models. Either way they are passed to the SystemControl constructor.
        /// </summary>
        private bool m_UseFakeMeasData = false;
        private bool m_BypassPhaseLckCheck = false;
        private SystemControl sysCtrl = null;

        private SystemControl SysCtrl
        {
            get { return sysCtrl; }
            set { sysCtrl = value; }
        }

        #endregion

        #region Properties

        public MTEnum.ValleNor ValleNor
        {
            set
            {
                m_ValleNor = value;
                // Both fields are written because version validation and GetValleNor read the
                // shared field, while session creation reads the instance field.
                gValleNorInternal = value;
            }
        }

        /// <summary>
        /// The mode is only stored here. Nothing in this document reads it during session creation.
        /// </summary>
        public MTEnum.VNAOperationMode OperationMode
        {
            get { return _VNAOperationMode; }
            set { _VNAOperationMode = value; }
        }

        public bool UseFakeMeasData
        {
            get { return m_UseFakeMeasData; }
            set { m_UseFakeMeasData = value; }
        }

        public bool BypassPhaseLckCheck
        {
            get { return m_BypassPhaseLckCheck; }
            set { m_BypassPhaseLckCheck = value; }
        }

        /// <summary>
        /// Copies the shared field into m_ValleNor before returning it. The result reflects any
        /// rewrite made during session creation, such as Krakatoa3PortNASimulation becoming
        /// Krakatoa3PortNA, and it also overwrites the instance field as a side effect.
        /// </summary>
        public MTEnum.ValleNor GetValleNor()
        {
            m_ValleNor = gValleNorInternal;
            return m_ValleNor;
        }
        #endregion

        /// <summary>
        /// Both constructors leave every field at its initializer. The model has to be supplied
        /// afterwards through the ValleNor property.
        /// </summary>
        protected ObjectFactory(int deviceId)
        {

        }

        protected ObjectFactory()
        {

        }
       
        /// <summary>
        /// Fetched from ManagedEventLog.GetInstance on every access rather than cached.
        /// </summary>
        private ManagedEventLog EventLog
        {
            get { return ManagedEventLog.GetInstance(); }
        }

        /// <summary>
        /// Returns true once the session has been added to SessionList. Every failure leaves as an
        /// exception, because the catch blocks below log and rethrow. The order matters: the
        /// hardware abstraction and DSP board come first, then SystemControl and the backplane
        /// link, then channels, then state controller and scheduler.
        /// </summary>
        private bool CreateObjectFactory(string key, uint deviceId)
        {
            bool initOk = true;
            // Gets one ChannelData per channel further down. The same dictionary is handed to the
            // channel builders and attached to the session.
            Dictionary<MTEnum.ChannelEnum, ChannelData> rawChannelDataCollection = new Dictionary<MTEnum.ChannelEnum, ChannelData>(MTConstants.MaxNumberOfChannels);

            // This local hides the sysCtrl field of the class. The new SystemControl reaches
            // callers only through the session stored in SessionList.
            SystemControl sysCtrl = null;
            IHardwareAbstraction noSource = null;
            SystemScheduler schedulerObj = null;
                bool isHWSimulationStage = false;

                try
                {
                    // Only these two models get the configuration read and the version check.
                    // Krakatoa3PortNASimulation is still its own value at this point, so
                    // simulation skips both.
                    if (m_ValleNor == MTEnum.ValleNor.Krakatoa3PortNA
                        || m_ValleNor == MTEnum.ValleNor.Vesuvius6To20GHzNA)
                    {
                        try
                        {
                            //If the model type is Krakatoa3PortNA or Vesuvius6To20GHzNA,
                            //then check for simulation stage.
                            bool readRegistryKey = HelperFunctions.ReadHamConfig(m_ValleNor);

                            // Second overload, which fills the fake-data and phase-lock-bypass
                            // flags by reference.
                            HelperFunctions.ReadHamConfig(
                                ref m_UseFakeMeasData,
                                ref m_BypassPhaseLckCheck);

                            // The first ReadHamConfig result is passed as the isSimulation
                            // argument. When it is true, ValidateOldestCompatibleVersion returns
                            // without checking anything.
                            ValidateOldestCompatibleVersion(deviceId, readRegistryKey);
                        }
                        catch (Exception err)
                        {
                            throw err;
                        }
                    }
                    // initOk is never cleared in this method, so this block always runs.
                    if (initOk)
                    {
                        try
                        {
                            // Picks the hardware abstraction by model. Any model not listed, such
                            // as Undefined, leaves noSource null, so InitDspBoard throws and the
                            // catch below logs "Error while creating channelData" and rethrows.
                            if (m_ValleNor == MTEnum.ValleNor.Vesuvius6To20GHzNA)
                            {
                                noSource = new HardwareAbstractionClassVesuvius(deviceId);
                                isHWSimulationStage = false;
                            }
                            else if (m_ValleNor == MTEnum.ValleNor.Krakatoa3PortNA)
                            {
                                noSource = new HardwareAbstractionClassKrakatoa(deviceId);
                                isHWSimulationStage = false;
                            }
                            else if (m_ValleNor == MTEnum.ValleNor.Krakatoa3PortNASimulation)
                            {
                                // The second argument is the simulation flag, set only for the
                                // simulation model.
                                noSource = new HardwareAbstractionClassKrakatoa(deviceId, true);
                                // The simulation model is changed to Krakatoa3PortNA only after
                                // its driver has been built with the simulation flag. Every later
                                // check for Krakatoa3PortNA, such as serial-number lookup, the
                                // FTDI failure box and the channel initialization flag, therefore
                                // also applies to simulation. The shared field is updated too, so
                                // GetValleNor reports the changed model.
                                m_ValleNor = MTEnum.ValleNor.Krakatoa3PortNA;
                                gValleNorInternal = MTEnum.ValleNor.Krakatoa3PortNA;
                                isHWSimulationStage = true;
                            }
                            else if (m_ValleNor == MTEnum.ValleNor.Blackhawk6To20GHzVNA)
                            {
                                noSource = new HardwareAbstractionClassKittyHawk(deviceId);
                                isHWSimulationStage = false;
                            }
                            else if (m_ValleNor == MTEnum.ValleNor.ONEPortKrakatoaNA)
                            {
                                noSource = new HardwareAbstractionClassONEPort(deviceId);
                                isHWSimulationStage = false;
                            }

                            // The DSP board is initialized before SystemControl is built, and
                            // SystemControl receives noSource in its constructor.
                            noSource.InitDspBoard();
                            sysCtrl = new SystemControl(noSource, m_ValleNor, m_UseFakeMeasData, m_BypassPhaseLckCheck, isHWSimulationStage);
                            // True unless creating the USB UART handles throws. checkFTDIHandle
                            // first holds the creation result and is later reused for the
                            // handshake result.
                            bool isFTDIReaderWriterCommIssue = true;
                            bool checkFTDIHandle = false;

                            //Create handles to read/write from usb device driver for USB FTDI UARTs
                            //to communicate with Serial command set.
                            try
                            {
                                checkFTDIHandle = sysCtrl.CreateFTDIUSBReaderWriterHandles();
                            }
                            catch (Exception)
                            {
                                // The Blackhawk6To20GHzVNA model gets no log entry here. A throw
                                // for that model instead marks it as the 1U variant further down.
                                isFTDIReaderWriterCommIssue = false;
								// No serial I/O in Kitty 1U model
								if (m_ValleNor != MTEnum.ValleNor.Blackhawk6To20GHzVNA)
								{
									EventLog.WriteErrorFromSource(ManagedEventLog.LogSources.MidTier,
										"Failed creation of handles to the FTDI UARTs => ");
								}
                            }

                            // Logged both when creation returned false and when it threw, because
                            // checkFTDIHandle stays false in both cases.
                            if (!checkFTDIHandle)
                            {
                                EventLog.WriteErrorFromSource(ManagedEventLog.LogSources.MidTier,
                                    "Creation of FTDI reader/writer handles failed");
                            }

                            // The handshake runs only when creation neither threw nor returned
                            // false. A passing handshake is the only path here that sets
                            // FTDIBackPlaneAvailable to true.
                            if (isFTDIReaderWriterCommIssue && checkFTDIHandle != false)
                            {
                                checkFTDIHandle = sysCtrl.FTDIUSBHandShakeTest();

                                if (checkFTDIHandle)
                                {
                                    sysCtrl.SysConfig.FTDIBackPlaneAvailable = true;
                                }
                                else
                                {
                                    EventLog.WriteErrorFromSource(ManagedEventLog.LogSources.MidTier,
                                        "FTDI USB handshake test failed");
                                }
                            }
                            else
                            {
                                // Reached when creation threw or returned false. Because && binds
                                // tighter than ||, the box below shows for Krakatoa3PortNA in
                                // either case, but for Blackhawk6To20GHzVNA only when creation
                                // returned false without throwing.
                                sysCtrl.SysConfig.FTDIBackPlaneAvailable = false;
                                if (m_ValleNor == MTEnum.ValleNor.Krakatoa3PortNA
                                    || isFTDIReaderWriterCommIssue
                                    && m_ValleNor == MTEnum.ValleNor.Blackhawk6To20GHzVNA)
                                {
                                    // An invisible topmost owner form keeps the modal box above
                                    // other windows. The using block disposes the form once the
                                    // box is closed.
                                    using (System.Windows.Forms.Form messageBoxForm = new System.Windows.Forms.Form())
                                    {
                                        messageBoxForm.TopMost = true;
                                        System.Windows.Forms.MessageBox.Show(
                                            messageBoxForm,
                                            "Failed backplane communication",
                                            "System Failure",
                                            System.Windows.Forms.MessageBoxButtons.OK,
                                            System.Windows.Forms.MessageBoxIcon.Error);
                                    }
                                }
                                //U2 only: Block the FTDI create exception
                                if (!isFTDIReaderWriterCommIssue && m_ValleNor == MTEnum.ValleNor.Blackhawk6To20GHzVNA)
                                {
                                    // Example: on Blackhawk6To20GHzVNA a throw from handle
                                    // creation sets the 1U flag and shows no box, while a plain
                                    // false return shows the box and leaves the flag alone.
                                    sysCtrl.SysConfig.IsKitty1U = true;
                                }
                            }
                            //Call Set System Control
                            noSource.SetSysControl(sysCtrl);

							((SystemConfiguration)sysCtrl.Configuration).GetDSPVersionNumber();

                            // Only Blackhawk6To20GHzVNA queries all MP information at this point.
                            // maxMpQuerySize goes in as 16 by reference, so the call may change
                            // it.
                            if (m_ValleNor == MTEnum.ValleNor.Blackhawk6To20GHzVNA)
                            {
                                int maxMpQuerySize = 16;
                                ((ExtTestSetInfo)sysCtrl.Configuration.ExtTestSetInfo).GetMPInfo(false, DspConst.MP_QUERY_TYPE.QUERY_ALL, ref maxMpQuerySize);
                            }
                            //Getting the backplane FW version number
                            try
                            {
                                // A failed read of the backplane firmware version is logged and
                                // does not stop session creation.
                                sysCtrl.GetBackPlaneFPGAVersionNumber();
                            }
                            catch (Exception)
                            {
                                EventLog.WriteErrorFromSource(
                                ManagedEventLog.LogSources.MidTier,
                                "Failed to read the backplane firmware version number => ");
                            }
                            // The argument is 2 without the external ports test set and 4 with it.
                            if (!sysCtrl.Configuration.IsExternalPortsTestSetOn)
                            {
                                CreateSystemControlObjects(2, sysCtrl);
                            }
                            else
                            {
                                CreateSystemControlObjects(4, sysCtrl);
                            }
                            MtELWrapper.WriteInfoToEventLog("System Control Created.");

                            {

                                // The initial 2 is always replaced. Without the test set the value
                                // comes from the configuration, and with it from the constant.
                                // Each channel's ChannelData is then created with 201 and this
                                // value.
                                int numOfChs = 2;
                                if (!sysCtrl.Configuration.IsExternalPortsTestSetOn)
                                {
                                    numOfChs =
                                        sysCtrl.Configuration.MaxPortsAvailableWithExtTestSetIntVal;
                                }
                                else
                                {
                                    numOfChs = MTConstants.MaxPortsAvailableWithExtTestSetTrueAcctoSpec;
                                }

                                // One ChannelData per channel from ChA up to MaxChannel, which is
                                // excluded. Add would throw on a repeated key, so the dictionary
                                // must be empty when this loop starts.
                                for (MTEnum.ChannelEnum i = MTEnum.ChannelEnum.ChA; i < MTEnum.ChannelEnum.MaxChannel; i++)
                                {
                                    ChannelData rawChannelData = new ChannelData(201,
numOfChs);
                                    rawChannelDataCollection.Add(i, rawChannelData);
                                }

                                // Serial numbers come from the configuration for
                                // Blackhawk6To20GHzVNA and ONEPortKrakatoaNA. For Krakatoa3PortNA,
                                // including the rewritten simulation model, they come from the
                                // device driver through QuerySerialNumbers.
                                if (m_ValleNor == MTEnum.ValleNor.Blackhawk6To20GHzVNA ||
                                    m_ValleNor == MTEnum.ValleNor.ONEPortKrakatoaNA)
                                {
                                    ((SystemConfiguration)sysCtrl.Configuration).PopulateSerialNumber();
                                }
                                else if (m_ValleNor == MTEnum.ValleNor.Krakatoa3PortNA)
                                {
                                    QuerySerialNumbers(sysCtrl);
                                }
                                // The factory cal reference is attached to sysCtrl before the
                                // channel collection is built.
                                sysCtrl.FactoryCalRef = new FactoryCal(sysCtrl);

                                // Builds every channel against the raw data dictionary filled
                                // above.
                                sysCtrl.ChannelCollection = CreateChannelCollection(sysCtrl, rawChannelDataCollection);

                                if (m_ValleNor == MTEnum.ValleNor.Blackhawk6To20GHzVNA)
                                {
                                    ((SystemConfiguration)sysCtrl.Configuration).GetInstrumentSettingFromDsp();
                                    // Blackhawk6To20GHzVNA reads the instrument settings from the
                                    // DSP first, then passes the configured model type to the data
                                    // filter when the interface supplies one.
                                    var dataFilter = noSource.HamFactory.GetDifClass().GetDataFilter();
                                    if (dataFilter != null)
                                    {
                                        ((Mobius_USB_Interface_KittyHawk.DataFilter)dataFilter).SetModelConfig(((SystemConfiguration)sysCtrl.Configuration).ModelType);
                                    }
                                }
                            }
                        }
                        catch (Exception Err)
                        {
                            // Any failure from hardware setup through channel creation is logged
                            // under this one message and rethrown.
                            MtELWrapper.WriteErrorToEventLog("Error while creating channelData", Err);
                            throw Err;
                        }

                        // The system initialization flag and the sweep subscription are set only
                        // after every channel exists.
                        sysCtrl.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SystemInitializationAction);
                        sysCtrl.IOHandler.SubscribeSweep(true);

                        try
                        {

                            // The state controller is wired both ways. The hardware layer and
                            // sysCtrl both hold it, and it sees the channel collection built
                            // above.
                            StateController state = new StateController(sysCtrl);
                            noSource.SetStateController(state);
                            state.Channels = sysCtrl.ChannelCollection;
                            sysCtrl.StateController = state;

                            // The scheduler is built over the state controller but is not
                            // initialized until the session has been registered.
                            schedulerObj = new SystemScheduler(state);

                            sysCtrl.Key = key;

                            try
                            {
                                // The session bundles sysCtrl, the hardware layer and the
                                // scheduler, with null as the fourth argument. If Add throws, for
                                // example on a key that already exists, the exception is discarded
                                // and setup continues.
                                ISessionObj session = new SessionObj(sysCtrl, noSource, schedulerObj, null);
                                session.RawChannelDataCollection = rawChannelDataCollection;
                                SessionList.Add(key, session);
                            }
                            catch (Exception)
                            {

                            }

                            // Init runs after registration, and the scheduler is attached to
                            // sysCtrl only after Init returns.
                            schedulerObj.Init();
                            sysCtrl.SysScheduler = schedulerObj;
                            // Only Blackhawk6To20GHzVNA queries the hardware cal status during
                            // startup.
                            if (m_ValleNor == MTEnum.ValleNor.Blackhawk6To20GHzVNA)
                            {
                                ((HardwareCal)sysCtrl.Diagnostics.HardwareCal).QueryAllCalStatus();
                            }

                            // Extra MP memory is allocated only with the external ports test set
                            // on.
                            if (sysCtrl.Configuration.IsExternalPortsTestSetOn)
                            {
                                ((SystemConfiguration)sysCtrl.Configuration).AllocateAdditionalMPMemory();
                            }
                        }
                        catch (Exception e)
                        {
                            MtELWrapper.WriteErrorToEventLog("Exception in ObjectFactory while creating StateController ", e);
                            throw;
                        }
                    }
                }
                catch (Exception e)
                {
                    // Rethrows whatever escaped the inner blocks, including the version-check
                    // exceptions.
                    throw e;
                }

            // Always true at this point, because every failure above leaves as an exception.
            return initOk;
        }

        /// <summary>
        /// Acts only for Krakatoa3PortNA on a concrete SystemControl and does nothing otherwise.
        /// With the external ports test set, driver device 0 gives SerialNumK2 and device 1 gives
        /// SerialNum. Without it, device 0 gives SerialNum.
        /// </summary>
        private void QuerySerialNumbers(ISystemControl sysCtrl)
        {
            if (sysCtrl.ValleNor == MTEnum.ValleNor.Krakatoa3PortNA)
            {
                if (sysCtrl is SystemControl)
                {
                    DriverConstants.WD_Driver_Device_Info wdDriverDevInfo =
                        new DriverConstants.WD_Driver_Device_Info();
                    SystemControl tmpSysCtrl = sysCtrl as SystemControl;
                    if (sysCtrl.Configuration.IsExternalPortsTestSetOn)
                    {
                        DriverWrapper_Krakatoa.KrakatoaDriverWrapper.WD_Driver_GetDeviceInfo(
                                        0, out wdDriverDevInfo);
                        sysCtrl.Configuration.SerialNumK2 = tmpSysCtrl.ConvertUintSerialNumToString(
                            wdDriverDevInfo.dwSerialNumber);
                        DriverWrapper_Krakatoa.KrakatoaDriverWrapper.WD_Driver_GetDeviceInfo(
                                        1, out wdDriverDevInfo);
                        sysCtrl.Configuration.SerialNum =
                            tmpSysCtrl.ConvertUintSerialNumToString(
                            wdDriverDevInfo.dwSerialNumber);
                    }
                    else
                    {
                        DriverWrapper_Krakatoa.KrakatoaDriverWrapper.WD_Driver_GetDeviceInfo(
                                        0, out wdDriverDevInfo);
                        sysCtrl.Configuration.SerialNum =
                            tmpSysCtrl.ConvertUintSerialNumToString(
                            wdDriverDevInfo.dwSerialNumber);
                    }
                }
            }
        }
        /// <summary>
        /// Static, so it branches on the shared gValleNorInternal rather than m_ValleNor. When
        /// isSimulation is true it does nothing. When the driver's device-info call does not report
        /// OK it returns without checking. A model other than the Vesuvius and Krakatoa values
        /// throws a bad-driver exception.
        /// </summary>
        private static void ValidateOldestCompatibleVersion(uint deviceId, bool isSimulation)
        {
            uint fwVersionNo = 0;
            uint oldestCompVersionNo = 0;
            if (!isSimulation)
            {
                if (gValleNorInternal == MTEnum.ValleNor.Vesuvius6To20GHzNA)
                {
                    DriverWrapper_Vesuvius.VesuviusDriverWrapper.WD_Vesuvius_Device_Info wd_Device_Info =
                            new DriverWrapper_Vesuvius.VesuviusDriverWrapper.WD_Vesuvius_Device_Info();
                    DriverWrapper_Vesuvius.WD_Vesuvius_RetType deviceChkRetType =
                        DriverWrapper_Vesuvius.VesuviusDriverWrapper.WD_Vesuvius_GetDeviceInfo(deviceId, out wd_Device_Info);
                    if (deviceChkRetType == DriverWrapper_Vesuvius.WD_Vesuvius_RetType.WD_VESUVIUS_STATUS_OK)
                    {
                        fwVersionNo = wd_Device_Info.dwFirmwareRev;
                        oldestCompVersionNo = wd_Device_Info.dwOldestCompatibleFwRev;
                    }
                    else
                    {
                        return;
                    }
                }
                else if (gValleNorInternal == MTEnum.ValleNor.Krakatoa3PortNA ||
                    gValleNorInternal == MTEnum.ValleNor.Krakatoa3PortNASimulation)
                {
                    DriverConstants.WD_Driver_Device_Info wd_Device_Info = new DriverConstants.WD_Driver_Device_Info();
                    DriverConstants.WD_Driver_RetType deviceChkRetType =
                        DriverWrapper_Krakatoa.KrakatoaDriverWrapper.WD_Driver_GetDeviceInfo(deviceId, out wd_Device_Info);
                    if (deviceChkRetType == DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                    {
                        fwVersionNo = wd_Device_Info.dwFirmwareRev;
                        oldestCompVersionNo = wd_Device_Info.dwOldestCompatibleFwRev;
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    throw new VNAException.VNASystemException
                            (VNAException.ExceptionEnum.ERROR_BAD_SOFTWARE_DRIVER, "Unidentified RENROTIX product", "ProductName");
                }
                // When the oldest-compatible revision read from the device formats to exactly the
                // string below, the compatibility comparison is skipped altogether.
                string firmwareOldestCompVersionNumber = String.Empty;
                HelperFunctions.ConvertVesuviusVersion(ref firmwareOldestCompVersionNumber, oldestCompVersionNo, true);
                if (firmwareOldestCompVersionNumber.CompareTo("1.0.0f0") != 0)
                {
                    string firmwareCurrentVersionNumber = String.Empty;
                    HelperFunctions.ConvertVesuviusVersion(ref firmwareCurrentVersionNumber, fwVersionNo, true);

                    // The breakdowns whose names contain PC are filled from the device's
                    // revisions, and the ones whose names contain Fm from fixed strings chosen per
                    // model. Every breakdown uses InstrumentType.Vesuvius, including on the
                    // Krakatoa models.
                    IVersionBreakDown oldestCompPCVersionBreakDown = new VersionBreakDown();
                    IVersionBreakDown currentPCVersionBreakDown = new VersionBreakDown();
                    IVersionBreakDown oldestCompFmVersionBreakDown = new VersionBreakDown();
                    IVersionBreakDown currFmVersionBreakDown = new VersionBreakDown();

                    HelperFunctions.TruncateVesuviusVersionNum(firmwareOldestCompVersionNumber, false,
                        oldestCompPCVersionBreakDown, MTEnum.InstrumentType.Vesuvius);
                    HelperFunctions.TruncateVesuviusVersionNum(firmwareCurrentVersionNumber, false,
                        currentPCVersionBreakDown, MTEnum.InstrumentType.Vesuvius);

                    if (gValleNorInternal == MTEnum.ValleNor.Vesuvius6To20GHzNA)
                    {
                        HelperFunctions.TruncateVesuviusVersionNum("1.0.0f0", false,
                            currFmVersionBreakDown, MTEnum.InstrumentType.Vesuvius);
                        HelperFunctions.TruncateVesuviusVersionNum("1.1.0f2", false,
                            oldestCompFmVersionBreakDown, MTEnum.InstrumentType.Vesuvius);
                    }
                    else if (gValleNorInternal == MTEnum.ValleNor.Krakatoa3PortNA ||
                            gValleNorInternal == MTEnum.ValleNor.Krakatoa3PortNASimulation)
                    {
                        HelperFunctions.TruncateVesuviusVersionNum("1.0.1d0", false,
                            currFmVersionBreakDown, MTEnum.InstrumentType.Vesuvius);
                        HelperFunctions.TruncateVesuviusVersionNum("1.0.1d0", false,
                            oldestCompFmVersionBreakDown, MTEnum.InstrumentType.Vesuvius);
                    }
                    else
                    {
                        throw new VNAException.VNASystemException
                            (VNAException.ExceptionEnum.ERROR_BAD_SOFTWARE_DRIVER, "Unidentified RENROTIX product", "ProductName");
                    }
                    // IsValidVesuviusVersion takes the four breakdowns in the order
                    // oldest-compatible Fm, current PC, current Fm, oldest-compatible PC. On
                    // failure the device is unregistered from its driver before the
                    // incompatible-version exception is thrown.
                    if (!HelperFunctions.IsValidVesuviusVersion(oldestCompFmVersionBreakDown,
                        currentPCVersionBreakDown, currFmVersionBreakDown, oldestCompPCVersionBreakDown))
                    {
                        if (gValleNorInternal == MTEnum.ValleNor.Vesuvius6To20GHzNA)
                        {
                            DriverWrapper_Vesuvius.VesuviusDriverWrapper.WD_Vesuvius_UnRegisterDevice(
                                deviceId);
                            throw new VNAException.VNASystemException
                                (VNAException.ExceptionEnum.ERROR_INCOMPATIBLE_VERSION,
                                "PC version not compatible with Firmware version." +
                                Environment.NewLine + "LastFirmware version that is compatible with this PC version is 1.0.0f0." +
                                Environment.NewLine + "Please upgrade PC version or Firmware version. ",
                                "Incompatible version");
                        }
                        else if (gValleNorInternal == MTEnum.ValleNor.Krakatoa3PortNA
                            || gValleNorInternal == MTEnum.ValleNor.Krakatoa3PortNASimulation)
                        {
                            DriverWrapper_Krakatoa.KrakatoaDriverWrapper.WD_Driver_UnRegisterDevice(
                                deviceId);
                            throw new VNAException.VNASystemException
                                (VNAException.ExceptionEnum.ERROR_INCOMPATIBLE_VERSION,
                                "PC version not compatible with Firmware version." +
                                Environment.NewLine + "LastFirmware version that is compatible with this PC version is 1.0.1d0." +
                                Environment.NewLine + "Please upgrade PC version or Firmware version. ",
                                "Incompatible version");
                        }
                        else
                        {
                            throw new VNAException.VNASystemException
                                (VNAException.ExceptionEnum.ERROR_BAD_SOFTWARE_DRIVER, "Unidentified RENROTIX product", "ProductName");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds every channel in order. For each channel it first adds the post-processing entry
        /// to the shared collection, because CreateChannel receives that collection. It then sets
        /// the validators and selects layout Ch1 and channel ChA, which are the lower bounds of the
        /// two ranges.
        /// </summary>
        private AC_MiddleTierPublic.IChannelCollection CreateChannelCollection(ISystemControl sysCtrl,
            Dictionary<MTEnum.ChannelEnum, ChannelData> rawChannelDataCollection)
        {

            // The version argument is empty here, and GetChannels does not read it.
            IChannelCollection channels = GetChannels("", sysCtrl);

            try
            {

                ActionClass.ActionsCollection actionCollection = new ActionClass.ActionsCollection();
                PostProcessing.ChannelPostProcessingCollection chPostProcessingCollection =
                    new PostProcessing.ChannelPostProcessingCollection();

                // For each channel from ChA up to MaxChannel, which is excluded, the action object
                // and the post-processing entry end up in lists whose order matches the channel
                // order.
                for (MTEnum.ChannelEnum i = MTEnum.ChannelEnum.ChA; i < MTEnum.ChannelEnum.MaxChannel; i++)
                {
                    ChannelAccessPoints channelAccessPoint = new ChannelAccessPoints(i, sysCtrl);
                    ActionClass.ChannelActions actions = new ActionClass.ChannelActions(i, sysCtrl);
                    ChannelPostProcessing channelPostProcessing = new ChannelPostProcessing(i);
                    chPostProcessingCollection.ChannelProcessingList.Add(channelPostProcessing);
                    CreateChannel(i, actions, (Channel)channels[i], rawChannelDataCollection, chPostProcessingCollection);

                    ((IApplication)channels[i].TransmisionReflection).TraceCollection.NumberOfDisplayTrace = 1;


                    // The TransmisionReflection created by CreateChannel supplies the access
                    // point, so this has to follow that call.
                    channelAccessPoint.TrAccessPointObj = (IIApplicationAccessPoint)((IApplication)(channels[i])
                        .TransmisionReflection).AppAccessPoint;

                    actionCollection.ChannelActionsList.Add(actions);
                }
                ((SystemControl)sysCtrl).ActionCollectionInstance = actionCollection;
                ((SystemControl)sysCtrl).PostProcessingCollection = chPostProcessingCollection;


                // The layout validator carries the DSPActiveChannelConfig action flag, while the
                // active-channel validator is built without a flag.
                ActionBitField.Flag actionFlag = ActionBitField.Flag.DSPActiveChannelConfig;
                ((ChannelCollection)channels).ActiveChannelNumberValidator = new Validation.RangeValidator<MTEnum.ChannelEnum>(
                    new Validation.ValidationSpec<MTEnum.ChannelEnum>(MTEnum.ChannelEnum.ChA, MTEnum.ChannelEnum.MaxChannel));

                ((ChannelCollection)channels).ChannelLayoutValidator =
                    new Validation.SystemRangeValidator<MTEnum.ChannelSubChannelLayoutEnum>(
                    new Validation.ValidationSpec<MTEnum.ChannelSubChannelLayoutEnum>(
                      MTEnum.ChannelSubChannelLayoutEnum.Ch1,
                      MTEnum.ChannelSubChannelLayoutEnum.Ch12T34,
                       actionFlag));

                channels.ChannelLayout = MTEnum.ChannelSubChannelLayoutEnum.Ch1;
                channels.ActiveChannelNumber = MTEnum.ChannelEnum.ChA;

            }
            catch (Exception Err)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in CreateChannelCollection of ObjectFactory ", Err);
                throw;
            }
            return channels;
        }

        private IChannelCollection GetChannels(string version, ISystemControl sysCtrl)
        {
            // Sized to MTConstants.MaxNumberOfChannels, whatever version is passed.
            IChannelCollection channels = new ChannelCollection(MTConstants.MaxNumberOfChannels, sysCtrl);
            return channels;
        }


        /// <summary>
        /// Requires the concrete ChannelCollection. Any other IChannelCollection implementation
        /// makes the cast throw InvalidCastException.
        /// </summary>
        public static IChannelCollection CloneChannels(IChannelCollection channelsCollection, ISystemControl sysCtrl)
        {
            ChannelCollection channels = null;
            channels = (ChannelCollection)((ChannelCollection)channelsCollection).Clone();
            return channels;
        }


        /// <summary>
        /// Returns the session's SystemControl when the key exists. Otherwise it builds a new
        /// session for device 0 under that key.
        /// </summary>
        public ISystemControl GetSystemControl(string key)
        {

            if (SessionList.ContainsKey(key))
            {
                return SessionList[key].SystemControl;
            }

            else if (this.CreateObjectFactory(key, 0))
            {
                return SessionList[key].SystemControl;
            }

            throw new VNAException.VNASystemException(VNAException.ExceptionEnum.ERROR_DEVICE_IN_USE,
                                                           "Key already in use.", "Device In Use.");
        }

        public ISystemControl GetSystemControl(uint deviceId)
        {

            // The key is "DeviceId_", the device number and the current time from
            // ToShortTimeString. A repeat call while that text is unchanged returns the existing
            // session, and a later call builds a new one for the same device.
            String key = "DeviceId_" + deviceId.ToString() + DateTime.Now.ToShortTimeString();

            if (SessionList.ContainsKey(key))
            {
                return SessionList[key].SystemControl;
            }

            else if (this.CreateObjectFactory(key, deviceId))
            {
                return SessionList[key].SystemControl;
            }

            throw new VNAException.VNASystemException(VNAException.ExceptionEnum.ERROR_DEVICE_IN_USE,
                                                           "Key already in use.", "Device In Use.");
        }

        /// <summary>
        /// Same lookup-or-create flow, with the caller's key and device number.
        /// </summary>
        public ISystemControl GetSystemControl(uint deviceId, string key)
        {

            if (SessionList.ContainsKey(key))
            {
                return SessionList[key].SystemControl;
            }

            else if (this.CreateObjectFactory(key, deviceId))
            {
                return SessionList[key].SystemControl;
            }

            throw new VNAException.VNASystemException(VNAException.ExceptionEnum.ERROR_DEVICE_IN_USE,
                                                           "Key already in use.", "Device In Use.");
        }

        /// <summary>
        /// Fills one Channel. It sets the model and a division validator from FourPoint to
        /// ThirtyPoint, creates the TransmisionReflection action and application, and wires the
        /// limit, marker and hold controllers. It then registers the applications and adds
        /// model-specific source and analog-output objects.
        /// </summary>
        internal virtual void CreateChannel(MTEnum.ChannelEnum chanNum, ChannelActions actions, Channel channel,
            Dictionary<MTEnum.ChannelEnum, ChannelData> rawChannelDataCollection, PostProcessing.ChannelPostProcessingCollection chPostProcessing)
        {

            try
            {
                channel.ChannelNumber = chanNum;
                channel.m_ValleNor = m_ValleNor;
                channel.NumberOfDivisionValidator = new Validation.RangeValidator<ushort>(
                    new Validation.ValidationSpec<ushort>((ushort)(MTEnum.PointMultiplier.FourPoint),
                    (ushort)(MTEnum.PointMultiplier.ThirtyPoint)));

                ChannelAccessPoint channelAccessPoint = new ChannelAccessPoint(chanNum,
                    MTEnum.ApplicationEnum.TransmissionReflection, actions.SysCtrl);

                ISystemControl sysCtrl = channelAccessPoint.SysControl;

                // Create TransmisionReflection Action object
                TransmissionReflectionAction transmissionReflAction = new
                    TransmissionReflectionAction(channelAccessPoint, chanNum, MTEnum.ApplicationEnum.TransmissionReflection);

                // Krakatoa3PortNA, including the rewritten simulation model, gets its own channel
                // initialization flag. Every other model gets the general one.
                if (m_ValleNor == MTEnum.ValleNor.Krakatoa3PortNA)
                {
                    transmissionReflAction.ActionFlag.SetOn(
                        ActionBitField.Flag.ChannelInitializationActionKrakatoa);
                }
                else
                {
                    transmissionReflAction.ActionFlag.SetOn(
                        ActionBitField.Flag.ChannelInitializationAction);
                }

                actions.TrActionObj = transmissionReflAction;
                // The action set is keyed by application, so Add throws if it already holds a
                // TransmissionReflection entry.
                actions.ActionsObj.Add(MTEnum.ApplicationEnum.TransmissionReflection,
                    (ActionClass.IIActionClass)transmissionReflAction);

                // Create TransmisionReflection Application object
                channel.TransmisionReflection = CreateTransmissionReflectionObject(chanNum,
                    transmissionReflAction, rawChannelDataCollection, chPostProcessing);

                //Create Channel Limits Processors
                ChannelLimitController channelLimitController = CreateChannelLimit(channel, channelAccessPoint);
                (channel.TransmisionReflection as TransmisionReflection).ChannelLimitController = channelLimitController;
                // The same limit controller instance is held by the application and by the access
                // point. The marker controller and hold setup are picked from the system
                // collections by channel number.
                channelAccessPoint.ChannelLimitController = channelLimitController;
                channelAccessPoint.ChanMarkerControl = sysCtrl.MarkerController[chanNum];

                //Local instance of the kernel hold controller for each channel
                channel.Hold = sysCtrl.HoldSetup[chanNum];

                // TransmisionReflection becomes the channel's current application, both through
                // the public interface and through the internal one.
                channel.CurrentApplication = channel.TransmisionReflection;
                channel.CurrentApplicationInt = (IIApplicationBase)channel.TransmisionReflection;

                IDictionary<MTEnum.ApplicationEnum, IApplication> applicationObjectList =
                    new Dictionary<MTEnum.ApplicationEnum, IApplication>();

                applicationObjectList.Add(MTEnum.ApplicationEnum.TransmissionReflection,
                    (IApplication)channel.TransmisionReflection);

                // add the harmonics and IMD applications
                if (m_ValleNor == MTEnum.ValleNor.Blackhawk6To20GHzVNA)
                {
                    // Blackhawk6To20GHzVNA also lists the Harmonics and IMD applications already
                    // held by the channel.
                    applicationObjectList.Add(MTEnum.ApplicationEnum.Harmonics,
                        (IApplication)channel.HarmonicApplication);
                    applicationObjectList.Add(MTEnum.ApplicationEnum.IMD,
                        (IApplication)channel.ImdApplication);
                }
                channel.ApplicationObjects = applicationObjectList;

                if (m_ValleNor == MTEnum.ValleNor.Blackhawk6To20GHzVNA)
                {
                    // One external source configuration is created for each ExtSrcEnum value below
                    // MaxSource.
                    ExternalSrcChanConfigCollection extSrc = new ExternalSrcChanConfigCollection(chanNum, 4, transmissionReflAction);
                    for (MTEnum.ExtSrcEnum extSrcNum = (MTEnum.ExtSrcEnum)0;
                        extSrcNum < MTEnum.ExtSrcEnum.MaxSource; extSrcNum += 1)
                    {
                        ExternalSrcChanConfig extW =
                            new ExternalSrcChanConfig(extSrcNum, extSrc);
                        extSrc.Sources.Add(extW);
                    }
                    channel.ExternalSrcControl = extSrc;

                    PolarSetup polarSetup = new PolarSetup(chanNum);
                    channel.PolarSetup = polarSetup;

                    // The port count passed is the byte value of the AnalogOutput bit position.
                    // The new object is also placed in the application's ChannelComponents.
                    channel.ExtAnalogOut = CreateAnalogOutObject(
                        (byte)MTEnum.AnalogueOutConfigBitPosition.AnalogOutput, transmissionReflAction, chanNum);
                    (channel.TransmisionReflection as ApplicationBase).ChannelComponents.ExtAnalogOut =
                        channel.ExtAnalogOut;
                }

                // With the external ports test set on, the size uses the spec constant. With it
                // off, it uses the MTConstants value rather than the configuration property that
                // CreateObjectFactory reads.
                int intSrcConfigSize = sysCtrl.Configuration.IsExternalPortsTestSetOn ?
                    MTConstants.MaxPortsAvailableWithExtTestSetTrueAcctoSpec :
                    MTConstants.MaxPortsAvailableWithExtTestSetIntVal;

                if (m_ValleNor == MTEnum.ValleNor.Krakatoa3PortNA)
                {
                    // For Krakatoa3PortNA, internal sources are numbered from 0 up to
                    // intSrcConfigSize, which is excluded.
                    InternalSrcChanConfigCollection intW = new InternalSrcChanConfigCollection(chanNum, intSrcConfigSize, transmissionReflAction);
                    for (MTEnum.IntSrcEnum intSrcNum = (MTEnum.IntSrcEnum)0;
                        intSrcNum < (MTEnum.IntSrcEnum)intSrcConfigSize; intSrcNum += 1)
                    {
                        InternalSrcChanConfig intSrcW = new InternalSrcChanConfig(
                            intSrcNum, intW);
                        intW.Sources.Add(intSrcW);
                    }
                    channel.InternalSrcControl = intW;
                }
            }
            catch (Exception Err)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Object Factory, Create Channel", Err);
                throw;
            }
        }

        /// <summary>
        /// Wraps the TransmisionReflection trace collection, so it must run after the application
        /// exists. The controller is added to the system limit controller's list and linked back to
        /// it.
        /// </summary>
        private static ChannelLimitController CreateChannelLimit(Channel channel, ChannelAccessPoint channelAccessPoint)
        {
            ChannelLimitController channelLimitController = new BasicChannelLimitController(
                (TraceCollection)((IApplication)(channel.TransmisionReflection)).TraceCollection);

            channelAccessPoint.SysControl.SystemLimitController.ChannelLimitControllers.Add(
                channelLimitController);
            channelLimitController.SystemLimitController = channelAccessPoint.SysControl
                .SystemLimitController as SystemLimitController;

            return channelLimitController;

        }

        /// <summary>
        /// Registers and links the controller exactly as the overload above does.
        /// </summary>
        private static ChannelLimitController CreateChannelLimit(Channel channel, ChannelAccessPoint channelAccessPoint,
            string fileStreamPath)
        {
            ChannelLimitController channelLimitController = new BasicChannelLimitController(
                (TraceCollection)((IApplication)(channel.TransmisionReflection)).TraceCollection);

            channelAccessPoint.SysControl.SystemLimitController.ChannelLimitControllers.Add(
                channelLimitController);
            channelLimitController.SystemLimitController = channelAccessPoint.SysControl
                .SystemLimitController as SystemLimitController;

            return channelLimitController;
        }


        /// <summary>
        /// Called from CreateTRSweepObject. It stores the new linear frequency sweep on the
        /// application, and that caller then copies it to the access point.
        /// </summary>
        internal virtual void CreateLinearFreqObject(MTEnum.ChannelEnum chanNum, IIApplicationBase app,
            IIApplicationAccessPoint appObj, MTEnum.ApplicationEnum appName)
        {
            try
            {
                ILinearFrequencySweep linearFrequencySweep =
                    CreateLinearFrequencySweepObject(chanNum, appName, false, app.AppActionClass);
                // The cast throws if Frequency is not the concrete FrequencySweep. The catch below
                // logs that and rethrows it.
                IFrequencySweep freq = ((AC_MiddleTier.Impl.Sweep.FrequencySweep)linearFrequencySweep.Frequency);

                app.LinearFrequencySweep = linearFrequencySweep;
            }
            catch (Exception Err)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Object Factory, CreateLinearFreqObject", Err);
                throw;
            }
        }
    }
}
