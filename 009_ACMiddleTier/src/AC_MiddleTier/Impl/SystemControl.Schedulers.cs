using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using PAL;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The piece of SystemControl that holds the PC-side sweep schedulers (PCSchedular, with its
    /// PulseScheduler) and the IF digitizer's PAL bridge they drive, and the state they ask of the
    /// system: busy action classes, the first sweeping channel, pulse/spectrum objects created.
    /// </summary>
    partial class SystemControl
    {
        private PCSchedular pcSchedular;
        private PulseScheduler pulseSchedular;
        private IPALBridge pal;
        private IIFDigitizerConfigurator ifDigitizerConfigurator;
        private readonly object schedularLock = new object();
        private bool sweepMultiChannelAtDSPSide;
        private bool drawOnIdleFlag;

        /// <summary>
        /// The access point of every channel's transmission/reflection application, indexed by
        /// channel number, as the schedulers build their per-channel schedulers from them.
        /// </summary>
        private List<IChannelAccessPoint> GetChannelAccessPoints()
        {
            List<IChannelAccessPoint> accessPoints = new List<IChannelAccessPoint>();
            for (MTEnum.ChannelEnum ch = MTEnum.ChannelEnum.Ch1; ch < MTEnum.ChannelEnum.MaxChannel; ch++)
            {
                accessPoints.Add(((IIApplicationBase)this.ChannelCollection[ch].TransmisionReflection).AppAccessPoint);
            }
            return accessPoints;
        }

        /// <summary>
        /// The PC-controlled sweep scheduler: one PCChannelSchedular per channel. It is built (and
        /// its thread made ready) the first time it is asked for.
        /// </summary>
        internal PCSchedular PCSchedular
        {
            get
            {
                lock (schedularLock)
                {
                    if (pcSchedular == null)
                    {
                        pcSchedular = new PCSchedular(GetChannelAccessPoints(), this.IsSimulationMode);
                        pcSchedular.Init();
                    }
                    return pcSchedular;
                }
            }
        }

        /// <summary>
        /// The IF digitizer's PAL bridge. Asking for it builds the IF digitizer objects: the
        /// bridge (the simulated configurator in simulation mode) and the pulse scheduler, which
        /// is linked to the PC scheduler.
        /// </summary>
        internal IPALBridge Pal
        {
            get
            {
                CreateIFDigitizerObjects();
                return pal;
            }
        }

        /// <summary>The pulse scheduler (one PulseChannelSchedular per channel) on the PAL bridge.</summary>
        internal PulseScheduler PulseSchedular
        {
            get
            {
                CreateIFDigitizerObjects();
                return pulseSchedular;
            }
        }

        /// <summary>True once the PAL bridge and the pulse scheduler are built.</summary>
        internal bool IFDigitizerObjectCreated
        {
            get { return pal != null; }
        }

        private void CreateIFDigitizerObjects()
        {
            lock (schedularLock)
            {
                if (pal != null)
                {
                    return;
                }
                List<IChannelAccessPoint> accessPoints = GetChannelAccessPoints();
                IHardwareIFBoardParameters ifBoardParams = this.IFDigitizerSetups.IFBoardParameters;
                PALBridgeConfigurations settings = new PALBridgeConfigurations();
                settings.IsSimulation = this.IsSimulationMode;
                ifDigitizerConfigurator = this.IsSimulationMode
                    ? (IIFDigitizerConfigurator)new IFDigitizerConfiguratorSim()
                    : new IFDigitizerConfigurator();
                pal = new PALBridge(accessPoints, ifBoardParams, ifDigitizerConfigurator, settings);
                pulseSchedular = new PulseScheduler(accessPoints, this.IsSimulationMode, pal, ifBoardParams);
                this.PCSchedular.LinkPulseSchedular(pulseSchedular);
            }
        }

        public IAdvancedFastCWController AdvancedFastCWController
        {
            get { return IFDigitizerSetups.AdvancedFastCWController; }
        }

        public bool PulseObjectCreated
        {
            get { return IFDigitizerSetups.PulseObjectCreated; }
        }

        /// <summary>
        /// True once spectrum analysis setups exist, which the spectrum analysis controller makes
        /// when the option is first used.
        /// </summary>
        internal bool SpectrumAnalysisObjectCreated { get; set; }

        /// <summary>A single (GPIB) trigger is waiting to sweep once.</summary>
        internal bool SingleTriggerFlag { get; set; }

        /// <summary>
        /// The DSP sweeps the channels one after another by itself (no PC-side channel switching).
        /// </summary>
        internal bool SweepMultiChannelAtDSPSide
        {
            get { return sweepMultiChannelAtDSPSide; }
            set { sweepMultiChannelAtDSPSide = value; }
        }

        /// <summary>Whether the display redraws when the system is idle (off while fast CW runs).</summary>
        internal bool DrawOnIdleFlag
        {
            get { return drawOnIdleFlag; }
        }

        public void SetDrawOnIdleFlag(bool flag)
        {
            drawOnIdleFlag = flag;
        }

        /// <summary>
        /// Waits (up to NIOS_READ_TIMEOUT ms each) while the system's or the channel's action
        /// class is busy sending its settings, so the scheduler does not send over them.
        /// </summary>
        internal void CheckActionClassBusy(MTEnum.ChannelEnum chanNum)
        {
            if (this.ActionClass.BusyObject.IsBusy)
            {
                this.ActionClass.BusyObject.Busy.WaitOne(NIOS_READ_TIMEOUT, true);
            }
            if (this.ActionCollectionInstance[chanNum].ActiveAppActionObj.BusyObject.IsBusy)
            {
                this.ActionCollectionInstance[chanNum].ActiveAppActionObj.BusyObject.Busy.WaitOne(NIOS_READ_TIMEOUT, true);
            }
        }

        /// <summary>The lowest-numbered displayed channel: the first one swept.</summary>
        internal MTEnum.ChannelEnum FirstSweepingChannel()
        {
            for (MTEnum.ChannelEnum ch = MTEnum.ChannelEnum.Ch1; ch <= MTEnum.ChannelEnum.Ch16; ch++)
            {
                if (this.ChannelCollection[ch].IsDisplay)
                {
                    return ch;
                }
            }
            return MTEnum.ChannelEnum.InvalidChannel;
        }

        internal bool AnyDisplayChannelInPulseApp()
        {
            for (MTEnum.ChannelEnum ch = MTEnum.ChannelEnum.Ch1; ch <= MTEnum.ChannelEnum.Ch16; ch++)
            {
                if (this.ChannelCollection[ch].IsDisplay &&
                    this.ChannelCollection[ch].ApplicationMeasurementType == MTEnum.ApplicationMeasurementEnum.PulseApp)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads one IF digitizer register (address in the given PCIe BAR) through the PAL
        /// bridge's configurator; false when the read failed.
        /// </summary>
        internal bool ReadIFDigitizerRegister(ref uint data, uint address, uint bar)
        {
            CreateIFDigitizerObjects();
            return ifDigitizerConfigurator.ReadData(ref data, address, bar);
        }

        internal bool WriteIFDigitizerRegister(uint data, uint address, uint bar)
        {
            CreateIFDigitizerObjects();
            return ifDigitizerConfigurator.WriteData(data, address, bar);
        }
    }
}
