/*
 * Builds and wires the object graph behind a SystemControl for the product family held in
 * m_ValleNor, starts the scheduler, restores a saved or preset setup, and tears a session down by
 * key. CreateSystemControlObjects fills sysCtrl with sources, ports, triggers, calibration and
 * diagnostics objects. Several of these objects are shared by two owners through the same
 * reference. DeserializeSetup either recalls a saved setup or falls back to a preset. Shutdown
 * detaches a session's hardware layer before releasing its mutex, then forces a garbage
 * collection.
 */
using System;
using System.Collections.Generic;
using System.IO;

using System.Threading;

using AC_DspTypes;
using BrireZo;
using AC_MiddleTier.Impl.Sweep;
using AC_MiddleTier.Impl.Validation;
using AC_MiddleTier.Impl.StateMachine;
using AC_MiddleTier.Impl.PostProcessing.Calibration;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_SerialIO;

namespace AC_MiddleTier.Impl
{
    public partial class ObjectFactory : IObjectFactory
    {
        /// <summary>
        /// Only one instance of ObjectFactory in a process
        /// </summary>
        public static readonly ObjectFactory Instance = new ObjectFactory();
        /// <summary>
        /// Static, so one value is shared by the whole process; it starts as Undefined.
        /// </summary>
        private static MTEnum.ValleNor gValleNorInternal = MTEnum.ValleNor.Undefined;

        /// <summary>
        /// Builds the control objects that hang off sysCtrl, with the set chosen by m_ValleNor.
        /// Any exception is logged and rethrown, so a failure part way leaves sysCtrl only partly
        /// filled in.
        /// </summary>
        internal virtual void CreateSystemControlObjects(int numPorts, SystemControl sysCtrl)
        {
            // The whole build runs in one try, so any failing constructor is logged once at the
            // bottom. The bare throw then rethrows it with its original stack trace.
            try
            {
                ActionClass.SystemAction action = new ActionClass.SystemAction(sysCtrl);
                sysCtrl.ActionClass = action;

                SystemColorConfig objColCfg = new SystemColorConfig(sysCtrl);
                sysCtrl.ColorConfig = objColCfg;

                //------------------------------ GPIB Configs --------------------------------
                GPIBConfiguration GpibSetup = new GPIBConfiguration(sysCtrl);
                sysCtrl.GpibSetup = GpibSetup;

                // Only Mustang gets internal sources and only Oslo gets external ones; every other
                // family leaves both InternalSrcs and ExternalSrcs unassigned by this method.
                if (m_ValleNor == MTEnum.ValleNor.Mustang)
                {
                    InternalSrcCollection srcCol = new InternalSrcCollection(sysCtrl);
                    // Sized for two, the list grows to four when the external-ports test set is
                    // on.
                    List<IInternalSrc> src = new List<IInternalSrc>(2);
                    InternalSrc IntSrcA = new InternalSrc(MTEnum.IntSrcEnum.IntSrcA, 4, srcCol);
                    src.Add(IntSrcA);

                    InternalSrc IntSrcB = new InternalSrc(MTEnum.IntSrcEnum.IntSrcB, 5, srcCol);
                    src.Add(IntSrcB);

                    // The extra sources C and D reuse the numbers 4 and 5 of A and B, so with the
                    // test set on the list holds A with 4, B with 5, C with 4 and D with 5.
                    if (sysCtrl.Configuration.IsExternalPortsTestSetOn)
                    {
                        InternalSrc IntSrcC = new InternalSrc(MTEnum.IntSrcEnum.IntSrcC, 4, srcCol);
                        src.Add(IntSrcC);

                        InternalSrc IntSrcD = new InternalSrc(MTEnum.IntSrcEnum.IntSrcD, 5, srcCol);
                        src.Add(IntSrcD);
                    }

                    // Power configs are attached in a second pass, after the list is complete,
                    // each keyed by its source's SrcNum and the shared collection.
                    foreach (InternalSrc intSrc in src)
                    {
                        intSrc.SrcPowerConfig = new InternalSrcPower(intSrc.SrcNum, srcCol);
                    }

                    // The collection receives its list only once the list is final, and only then
                    // is it published on sysCtrl.
                    srcCol.Sources = src;
                    sysCtrl.InternalSrcs = srcCol;
                    
                }
                else if (m_ValleNor == MTEnum.ValleNor.Oslo)
                {
                    // Oslo always gets exactly four external sources, numbered 4, 5, 2 and 3 for A
                    // to D, with no test-set check.
                    ExternalSrcCollection srcCol = new ExternalSrcCollection(sysCtrl);
                    List<IExternalSrc> src = new List<IExternalSrc>(4);
                    ExternalSrc ExtSrcA = new ExternalSrc(MTEnum.ExtSrcEnum.ExtSrcA, 4, srcCol);
                    src.Add(ExtSrcA);

                    ExternalSrc ExtSrcB = new ExternalSrc(MTEnum.ExtSrcEnum.ExtSrcB, 5, srcCol);
                    src.Add(ExtSrcB);

                    ExternalSrc ExtSrcC = new ExternalSrc(MTEnum.ExtSrcEnum.ExtSrcC, 2, srcCol);
                    src.Add(ExtSrcC);

                    ExternalSrc ExtSrcD = new ExternalSrc(MTEnum.ExtSrcEnum.ExtSrcD, 3, srcCol);
                    src.Add(ExtSrcD);

                    foreach (ExternalSrc extSrc in src)
                    {
                        extSrc.SrcPowerConfig = new ExternalSrcPower(extSrc.SrcNum, srcCol);
                    }

                    // The same collection object is set on both GpibSetup and sysCtrl, so a change
                    // made through one is seen through the other.
                    srcCol.Sources = src;
                    GpibSetup.ExtSources = srcCol;
                    sysCtrl.ExternalSrcs = srcCol;                    
                }

                // USBSetup is attached to sysCtrl before ChangeUsbSerialNum is called on it.
                USBConfiguration usbSetup = new USBConfiguration(sysCtrl);
                sysCtrl.USBSetup = usbSetup;
                sysCtrl.ChangeUsbSerialNum();

                NetworkConfiguruation networkCfg = new NetworkConfiguruation();
                sysCtrl.NetworkSetup = networkCfg;

                // The HoldCondition is attached to the hold object before the hold object is
                // published on sysCtrl.
                HoldConfiguration hold = new HoldConfiguration(16,sysCtrl);
                HoldCondition holdCond = new HoldCondition(sysCtrl);
                hold.HoldCondition = holdCond;
                sysCtrl.HoldSetup = hold;

                // The collection starts with an empty list that the port loop fills. It is
                // attached to sysCtrl only later, after the trigger objects and the backplane
                // commit.
                SystemPortCollection portCol = new SystemPortCollection();
                portCol.SystemPorts = new List<ISystemPort>();
                sysCtrl.DisplayInfoUtil = new ParseDisplayInfo(sysCtrl);

                // Each port's underlying enum value is compared with numPorts. If numPorts is not
                // above Port1's value, no port is created and the collection stays empty.
                for (MTEnum.PortNumberEnum portNum = MTEnum.PortNumberEnum.Port1; portNum < (MTEnum.PortNumberEnum)numPorts; portNum++)
                {
                    SystemPort port = new SystemPort(portNum);
                    Attenuation atten = new Attenuation(portNum, sysCtrl);
                    // Oslo attenuators accept 0 to 60, and a change asks for stop sweep, start
                    // sweep, hardware config and a data buffer clear. Every other family accepts 0
                    // to 70 and asks only for a hardware config.
                    if (m_ValleNor == MTEnum.ValleNor.Oslo)
                    {
                        atten.AttenuatorValidator = new AttenuatorValidator(new ValidationSpec<int>(0, 60,
                            ActionClass.ActionBitField.Flag.SendStopSweep |
                            ActionClass.ActionBitField.Flag.SendStartSweep |
                            ActionClass.ActionBitField.Flag.SendHardwareConfig |
                            ActionClass.ActionBitField.Flag.ClearDataBuffer));
                    }
                    else
                    {
                        atten.AttenuatorValidator = new AttenuatorValidator(new ValidationSpec<int>(0, 70,
                                                    ActionClass.ActionBitField.Flag.SendHardwareConfig));
                    }
                    port.Attenuation = atten;
                    portCol.SystemPorts.Add(port);                    
                }

                // Mustard gets no Trigger object from this chain, because it appears in neither
                // branch. The driver families (Krakatoa, KittyHawk, ONEPort) get the plain Trigger.
                if (m_ValleNor == MTEnum.ValleNor.Oslo ||
                    m_ValleNor == MTEnum.ValleNor.Krakatoa || m_ValleNor == MTEnum.ValleNor.ONEPort ||
                    m_ValleNor == MTEnum.ValleNor.KittyHawk ||
                    m_ValleNor == MTEnum.ValleNor.Vesuvius)

                    sysCtrl.Trigger = new Trigger(sysCtrl);
                else if (m_ValleNor == MTEnum.ValleNor.Mustang)
                    sysCtrl.Trigger = new TriggerEnhanced(sysCtrl);

                // Runs after the Trigger choice and before TriggerOut and the port collection are
                // attached.
                sysCtrl.CommitBackplaneVersion();

                sysCtrl.TriggerOut = new TriggerOut(sysCtrl);

                sysCtrl.SystemPortCollection = portCol;

                CalKitAccessPoint entryKit = new CalKitAccessPoint(sysCtrl);

                Diagnostics diagnostics = new Diagnostics();
                HardwareCal hwcal = new HardwareCal(sysCtrl);
                // Calibration objects split three ways. Mustard, Mustang and Oslo share the first
                // set and KittyHawk gets a reduced set. Every other family, such as Krakatoa,
                // ONEPort and Vesuvius, takes the last branch with the ModularBB and SQM objects.
                if (m_ValleNor == MTEnum.ValleNor.Mustard || m_ValleNor == MTEnum.ValleNor.Mustang || m_ValleNor == MTEnum.ValleNor.Oslo)
                {
                    if (m_ValleNor == MTEnum.ValleNor.Mustard)
                    {
                        // Mustard takes the VesuviusCal and TenMHzCal objects, while Mustang and
                        // Oslo below take KrakatoaCal and HundredMHzCal.
                        VesuviusCal vesCal = new VesuviusCal(hwcal);
                        hwcal.VesuviusCal = vesCal;

                        TenMHzCal tenMHzCal = new TenMHzCal(hwcal); //TE hardware
                        hwcal.TenMHzCal = tenMHzCal;
                    }
                    else if (m_ValleNor == MTEnum.ValleNor.Mustang || m_ValleNor == MTEnum.ValleNor.Oslo)
                    {
                        //Krakatoa is used as option for all of them even # ports, and also to utilize reference channel for 4 ports
                        KrakatoaCal krakCal = new KrakatoaCal(hwcal);
                        hwcal.KrakatoaCal = krakCal;

                        HundredMHzCal hundMHzCal = new HundredMHzCal(hwcal); //Krakatoa hardware
                        hwcal.HundredMHzCal = hundMHzCal;
                    }

                    SourceCal objSrcCal = new SourceCal(hwcal);
                    hwcal.SourceCal = objSrcCal;

                    // The LO cal collection is built around internal source B.
                    LoCalCollection loCol = new LoCalCollection(hwcal, IntSrcEnum.IntSrcB);
                    hwcal.LoCals = loCol;

                    // The ALC cal sits on Port2, or on Port4 when the external-ports test set is
                    // on.
                    AlcCal alc = null;
                    if (!sysCtrl.Configuration.IsExternalPortsTestSetOn)
                    {
                        alc = new AlcCal(hwcal, PortNumberEnum.Port2, ModuleType.Regular);
                    }
                    else
                    {
                        alc = new AlcCal(hwcal, PortNumberEnum.Port4, ModuleType.Regular);
                    }
                    FlatTestPortCalControl flatPortCal = new FlatTestPortCalControl(sysCtrl);

                    LinearPowerCalControl linPowCalCtrl = new LinearPowerCalControl(sysCtrl);

                    hwcal.AlcCal = alc;
                    // This branch uses the Regular LoCal module type; a ModularBB LoCal is built
                    // only in the last branch.
                    hwcal.LoCal = new LoCal(hwcal, LOCalModuleType.Regular);
                    hwcal.FlatTestPortCalCtrl = flatPortCal;
                    hwcal.LinearPowerCalCtrl = linPowCalCtrl;

                    // Within this branch Oslo gets the KittyHawkIFCal type, while Mustard and
                    // Mustang get the plain IFCal.
                    IFCal ifCal = null;
                    if (m_ValleNor == MTEnum.ValleNor.Oslo)
                    {
                        ifCal = new KittyHawkIFCal(hwcal);
                    }
                    else
                    {
                        ifCal = new IFCal(hwcal);
                    }

                    // The one IF cal instance is stored under both IfCalClass and IFCal, and each
                    // is set to Preselector mode.
                    hwcal.IfCalClass = ifCal;
                    hwcal.IfCalClass.CalMode = IFCalMode.Preselector;

                    hwcal.IFCal = ifCal;
                    hwcal.IFCal.CalMode = IFCalMode.Preselector;

                    // The filter cal is a separate object and runs in ChannelFilter mode.
                    IFFilterCal ifFilterCal = new IFFilterCal(hwcal);
                    hwcal.IFFilterCal = ifFilterCal;
                    hwcal.IFFilterCal.CalMode = IFCalMode.ChannelFilter;

                }
                else if(m_ValleNor ==  MTEnum.ValleNor.KittyHawk)
                {
                    // KittyHawk gets only HundredMHzCal, TenMHzCal, VCOCal, SourceCal and an
                    // ONEPortIFCal. No LO, ALC, flat test port or linear power cal objects are set
                    // for it here.
                    hwcal.HundredMHzCal = new HundredMHzCal(hwcal);
                    hwcal.TenMHzCal = new TenMHzCal(hwcal);
                    hwcal.VCOCal = new VCOCal(hwcal);
                    hwcal.SourceCal = new SourceCal(hwcal);

                    IFCal ifcal = new ONEPortIFCal(hwcal);
                    hwcal.IfCalClass = ifcal;
                    hwcal.IfCalClass.CalMode = IFCalMode.Preselector;
                    hwcal.IFCal = ifcal;
                    hwcal.IFCal.CalMode = IFCalMode.Preselector;
                }
                else
                {
                    // This branch sets no CalMode on the IF cal, unlike the two branches above.
                    hwcal.SourceCal = new SourceCal(hwcal);

                    LoCalCollection loCol = new LoCalCollection(hwcal, IntSrcEnum.IntSrcB);
                    hwcal.LoCals = loCol;

                    LoCal modularBBLoCal = new LoCal(hwcal, LOCalModuleType.ModularBB);
                    hwcal.ModularBBLoCal = modularBBLoCal;

                    SQMPowerCalCollection sqm = new SQMPowerCalCollection(hwcal, IntSrcEnum.IntSrcB);
                    hwcal.SQMPowerCals = sqm;

                    IFCal ifCal = null;
                    if (m_ValleNor == MTEnum.ValleNor.Oslo)
                    {
                        ifCal = new KittyHawkIFCal(hwcal);
                    }
                    else if (m_ValleNor == MTEnum.ValleNor.KittyHawk)
                    {
                        ifCal = new ONEPortIFCal(hwcal);
                    }
                    else
                    {
                        ifCal = new IFCal(hwcal);
                    }
                    hwcal.IfCalClass = ifCal;
                    hwcal.IFCal = ifCal;

                    // Two ALC cals on Port2 are kept: the Regular one as AlcCal and a ModularBB
                    // one alongside the ModularBB LO cal.
                    AlcCal alc = new AlcCal(hwcal, PortNumberEnum.Port2, ModuleType.Regular);
                    hwcal.ModularBBAlcCal = new AlcCal(hwcal, PortNumberEnum.Port2, ModuleType.ModularBB);
                    TenMHzCal tenMHzCal = new TenMHzCal(hwcal); //TE hardware
                    AnalogInCal analogInCal = new AnalogInCal(hwcal);
                    FlatTestPortCalControl flatPortCal = new FlatTestPortCalControl(sysCtrl);
                    LinearPowerCalControl linPowCalCtrl = new LinearPowerCalControl(sysCtrl);


                    hwcal.AlcCal = alc;
                    hwcal.TenMHzCal = tenMHzCal;
                    hwcal.AnalogInCal = analogInCal;
                    hwcal.FlatTestPortCalCtrl = flatPortCal;
                    hwcal.LinearPowerCalCtrl = linPowCalCtrl;
                }

                // Diagnostics gets the HardwareCal only after the family branch has filled it.
                diagnostics.HardwareCal = hwcal;

                TroubleShooting TShoot = new TroubleShooting(sysCtrl);
                // The ALC verify control is shared: TroubleShooting owns it and HardwareCal holds
                // the same object as AlcVerifyConfig.
                TShoot.AlcVerifyControl = new TSAlcVerifyControl(hwcal, TShoot);
                diagnostics.TroubleShooting = TShoot;
                hwcal.AlcVerifyConfig = TShoot.AlcVerifyControl;

                // The SelfTest is likewise shared by diagnostics and hwcal. Diagnostics is
                // published on sysCtrl only once both links exist.
                SelfTest selftest = new SelfTest(hwcal);
                diagnostics.SelfTest = selftest;
                hwcal.SelfTest = selftest;
                sysCtrl.Diagnostics = diagnostics;

                SystemConfigurationManager systConfigMgr = new SystemConfigurationManager();

                // One marker controller is built for all channels.
                sysCtrl.MarkerController = new MarkerController (ChannelEnum.All, sysCtrl); 

                sysCtrl.SystemLimitController = new BasicSystemLimitController(sysCtrl);
                sysCtrl.SystemRippleLimitController = new BasicSystemRippleLimitController(sysCtrl);
            }
            catch (Exception exception)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Object Factory, CreateSystemControl", exception);
                throw;
            }
        }

        internal void StartSystem(SystemScheduler sysScheduler)
        {
            // Starting is left wholly to the scheduler; nothing else is set up here.
            sysScheduler.Start();
        }

        public void DeserializeSetup(ISystemControl sysCtrl)
        {
            // Starts true, so any path that does not recall a saved setup ends in a preset.
            bool bIsDefaultPresetRequred = true;

            // Only Krakatoa, KittyHawk, Vesuvius and Oslo restore a setup here; for any other
            // family the method does nothing, not even a preset.
            if (m_ValleNor == MTEnum.ValleNor.Krakatoa ||
                m_ValleNor == MTEnum.ValleNor.KittyHawk ||
                m_ValleNor == MTEnum.ValleNor.Vesuvius ||
                m_ValleNor == MTEnum.ValleNor.Oslo)
            {
                // A null result skips the recall and leaves the flag true, so the preset path
                // runs.
                PowerOnSetup devPowerOnSetup = SerializerDeserializerFilesHandler.RecallPowerOnSetting();

                if (devPowerOnSetup != null)
                {
                    try
                    {
                        // A User setup is recalled when a saved path is flagged, with no check
                        // that the file exists. A LastSetup is recalled only when its file exists,
                        // so LastSetup with the file absent recalls nothing and goes to preset.
                        if (devPowerOnSetup.Type == MTEnum.PowerOnSetupEnum.User && devPowerOnSetup.HasSavedSetupPath)
                        {
                            sysCtrl.RecallAllChannelSetupAndCal(IntMTConstants.UserPowerOnSetupFilePath);
                            bIsDefaultPresetRequred = false;
                        }
                        else if (devPowerOnSetup.Type == MTEnum.PowerOnSetupEnum.LastSetup && File.Exists(IntMTConstants.LastSetupFilePath))
                        {
                            sysCtrl.RecallAllChannelSetupAndCal(IntMTConstants.LastSetupFilePath);
                            bIsDefaultPresetRequred = false;
                        }
                    }
                    catch (Exception)
                    {
                        // A recall that throws is swallowed and falls back to the preset. Either
                        // way the finally block copies the stored power-on setting into sysCtrl's,
                        // whose PowerOnSetting must be a PowerOnSetup or the cast throws.
                        bIsDefaultPresetRequred = true;
                    }
                    finally
                    {
                        ((PowerOnSetup)(sysCtrl.PowerOnSetting)).InitializeFromClone(devPowerOnSetup);
                    }
                }

                if (bIsDefaultPresetRequred)
                {
                    // The stored preset setting is copied in only when one exists, but Preset runs
                    // either way.
                    PresetSetup devPresetSetup = SerializerDeserializerFilesHandler.RecallPresetSetting();
                    if (devPresetSetup != null)
                        ((PresetSetup)(sysCtrl.PresetSetting)).InitializeFromClone(devPresetSetup);
                    sysCtrl.Preset();
                }
            }
        }

        /// <summary>
        /// The hardware layer is detached through HamClass before ReleaseMutex, because
        /// ReleaseMutex nulls the session's hamClass and its other references. An unknown key skips
        /// all of that but still runs the collection and the 10 ms sleep.
        /// </summary>
        public void Shutdown(string key)
        {
            if (sessionList.ContainsKey(key))
            {                
                sessionList[key].HamClass.ClearRawDataQueueAndDetachEventListeners();
                sessionList[key].HamClass.SetSysControl(null);
                sessionList[key].ReleaseMutex();
                sessionList[key] = null;
                sessionList.Remove(key);
            }
            // Forces a full collection and waits, so finalizers queued by the references dropped
            // above have run before the method returns.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Thread.Sleep(10);
        }
    }
}
