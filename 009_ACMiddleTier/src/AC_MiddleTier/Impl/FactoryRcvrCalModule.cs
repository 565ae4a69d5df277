/*
 * Runs and keeps the factory receiver cal: FactoryRcvrCalModule drives channel 1's receiver cal
 * for the test and then the reference receiver of port 1, copies each result into a FactoryRcvrCal
 * and stores the frequency list in its port collection. PerformCal blocks on a ManualResetEvent
 * that RcvrCalInformCalDone or AbortCal sets, so those calls must come from another thread.
 * SetCalComplete then marks the cal existing, applies it and writes the ports, status and apply
 * flag to one binary file. The constructor reads that file back and reattaches each receiver cal
 * to the module.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.PostProcessing;

namespace AC_MiddleTier.Impl
{
    /// <summary>The factory cal of one receiver of the factory's single cal port.</summary>
    [Serializable]
    internal class FactoryRcvrCal : IFactoryRcvrCal
    {
        private readonly MTEnum.MeasChannelEnum rcvrType;
        private readonly MTEnum.PortNumberEnum rcvrPort;
        private readonly FactoryRcvrCalCoeffCollection coefficients;
        [NonSerialized]
        private FactoryRcvrCalModule module;

        internal FactoryRcvrCal(MTEnum.MeasChannelEnum type, MTEnum.PortNumberEnum port, FactoryRcvrCalModule module)
        {
            rcvrType = type;
            rcvrPort = port;
            this.module = module;
            coefficients = new FactoryRcvrCalCoeffCollection(this);
            // The table is created here, before any measurement, so TakeCoefficients can later
            // reach the Zero_dB step.
            coefficients.CreateCoefficientTable(MTEnum.AttenuationSteps.Seventy_dB, IntMTConstants.FactoryRcvrCalNumPoints, 0f);
        }

        internal FactoryRcvrCalModule Module { get { return module; } set { module = value; } }
        public MTEnum.MeasChannelEnum ReceiverType { get { return rcvrType; } }
        public bool IsCalExist { get { return module != null && module.CalExist; } }
        /// <summary>
        /// Measurement goes through PerformRcvrCal with port 1 as both driving and receiving port,
        /// so both properties return rcvrPort.
        /// </summary>
        public MTEnum.PortNumberEnum CalDrivingPort { get { return rcvrPort; } }
        public MTEnum.PortNumberEnum CalReceiverPort { get { return rcvrPort; } }
        public IFactoryRcvrCalCoeffCollection CoefficientCollections { get { return coefficients; } }
        public IChannel ChannelToUse { get { return module.ChannelToUse; } }

        /// <summary>Takes the measured receiver cal as the coefficients of the 0 dB attenuator step.</summary>
        internal void TakeCoefficients(IRcvrCal measured)
        {
            // Refills the existing list in place, so holders of that list see the new values; its
            // length follows the measured list.
            List<float> dest = coefficients[MTEnum.AttenuationSteps.Zero_dB].CalCoeffList;
            dest.Clear();
            dest.AddRange(measured.CalCoeffList);
        }
    }

    [Serializable]
    internal class FactoryRcvrCalPort : IFactoryRcvrCalPort
    {
        private readonly FactoryRcvrCal test;
        private readonly FactoryRcvrCal refChan;

        internal FactoryRcvrCalPort(MTEnum.PortNumberEnum port, FactoryRcvrCalModule module)
        {
            test = new FactoryRcvrCal(MTEnum.MeasChannelEnum.Test, port, module);
            refChan = new FactoryRcvrCal(MTEnum.MeasChannelEnum.Ref, port, module);
        }

        public IFactoryRcvrCal TestRcvrCal { get { return test; } }
        public IFactoryRcvrCal RefRcvrCal { get { return refChan; } }
    }

    [Serializable]
    internal class FactoryRcvrCalPortCollection : IFactoryRcvrCalPortCollection
    {
        private readonly Dictionary<MTEnum.PortNumberEnum, IFactoryRcvrCalPort> ports = new Dictionary<MTEnum.PortNumberEnum, IFactoryRcvrCalPort>();
        /// <summary>
        /// Replaced as a whole by each PerformCal step, not appended to, and serialized with the
        /// ports.
        /// </summary>
        internal List<double> freqList = new List<double>();

        internal void Add(MTEnum.PortNumberEnum port, IFactoryRcvrCalPort calPort) { ports[port] = calPort; }
        /// <summary>
        /// First and last entries of the stored list, or 0 while no cal has been measured or
        /// loaded.
        /// </summary>
        public double CalStartFreq { get { return freqList.Count > 0 ? freqList[0] : 0; } }
        public double CalStopFreq { get { return freqList.Count > 0 ? freqList[freqList.Count - 1] : 0; } }
        public List<double> CalFreqList { get { return freqList; } }
        public int CalNumFreq { get { return freqList.Count; } }
        public IFactoryRcvrCalPort this[MTEnum.PortNumberEnum key] { get { return ports[key]; } }
        public IEnumerator<IFactoryRcvrCalPort> GetEnumerator() { return ports.Values.GetEnumerator(); }
        public int Count { get { return ports.Count; } }
    }

    /// <summary>
    /// The factory's single port receiver cal: measures the test and reference receivers of port 1
    /// through channel 1's receiver cal, keeps them and writes them to the factory cal file.
    /// </summary>
    [Serializable]
    internal class FactoryRcvrCalModule : IFactoryRcvrCalModule
    {
        [NonSerialized]
        private ISystemControl sysCtrl;
        [NonSerialized]
        private EventHandler<OneParamEventArg<bool>> applyCalChanged;
        [NonSerialized]
        private EventHandler<TwoParamEventArgs<string, bool>> stepChange;
        /// <summary>
        /// Reset before each receiver measurement and set when that measurement reports done or is
        /// aborted.
        /// </summary>
        [NonSerialized]
        private ManualResetEvent informDone = new ManualResetEvent(false);
        /// <summary>
        /// PerformCal reads this after each wait to tell an abort from a finished measurement.
        /// </summary>
        [NonSerialized]
        private bool calStarted;
        /// <summary>
        /// These three fields are the only state written to the file, in this order.
        /// </summary>
        private FactoryRcvrCalPortCollection ports = new FactoryRcvrCalPortCollection();
        private HardwareCalStatus calInfo = new HardwareCalStatus();
        private bool applyCal;

        internal FactoryRcvrCalModule(ISystemControl sysCtrl)
        {
            this.sysCtrl = sysCtrl;
            ports.Add(MTEnum.PortNumberEnum.PORT1, new FactoryRcvrCalPort(MTEnum.PortNumberEnum.PORT1, this));
            // Runs after the fresh port 1 is added, so an existing file replaces it, while a
            // missing or unreadable file leaves the fresh port and an empty cal status.
            LoadCoefficients();
        }

        public event EventHandler<OneParamEventArg<bool>> ApplyCalChangedEvent
        {
            add { applyCalChanged += value; }
            remove { applyCalChanged -= value; }
        }

        public event EventHandler<TwoParamEventArgs<string, bool>> StepChangeEvent
        {
            add { stepChange += value; }
            remove { stepChange -= value; }
        }

        public bool CalStarted { get { return calStarted; } }
        public bool CalExist { get { return calInfo.CalExist; } }
        public IFactoryRcvrCalPortCollection Ports { get { return ports; } }
        public IHardwareCalStatus CalInfo { get { return calInfo; } }

        /// <summary>Every set raises ApplyCalChangedEvent.</summary>
        public bool ApplyCal
        {
            get { return applyCal; }
            set
            {
                applyCal = value;
                if (applyCalChanged != null)
                    applyCalChanged(this, new OneParamEventArg<bool>(applyCal));
            }
        }

        internal IChannel ChannelToUse
        {
            // Always channel 1, whatever channel is active.
            get { return sysCtrl.ChannelCollection[MTEnum.ChannelEnum.ch1]; }
        }

        private RcvrCalModule ChannelRcvrCal
        {
            // Casts to the concrete types to reach PerformRcvrCal, AbortCal and ActiveRcvrCal.
            get { return (RcvrCalModule)((Channel)ChannelToUse).TransmisionReflection.RcvrCalModule; }
        }

        /// <summary>Measures the test, then the reference receiver of port 1, each to its end.</summary>
        public void PerformCal()
        {
            // Stays true, and the state stays FactoryCal, after PerformCal returns; only
            // SetCalComplete or AbortCal end the cal.
            calStarted = true;
            ((SystemControl)sysCtrl).SystemState = MTEnum.SystemStateEnum.FactoryCal;
            RcvrCalModule module = ChannelRcvrCal;
            FactoryRcvrCalPort port = (FactoryRcvrCalPort)ports[MTEnum.PortNumberEnum.PORT1];
            foreach (FactoryRcvrCal cal in new[] { (FactoryRcvrCal)port.TestRcvrCal, (FactoryRcvrCal)port.RefRcvrCal })
            {
                // Reset before starting so a Set left from the previous receiver cannot release
                // the wait early.
                informDone.Reset();
                module.PerformRcvrCal(cal.ReceiverType, MTEnum.PortNumberEnum.PORT1, MTEnum.PortNumberEnum.PORT1);
                // Blocks this thread until RcvrCalInformCalDone or AbortCal sets the event; there
                // is no timeout.
                informDone.WaitOne();
                // After an abort, returns without taking coefficients; AbortCal has already
                // restored the Measure state.
                if (!calStarted)
                    return;
                cal.TakeCoefficients(module.ActiveRcvrCal);
                // Copies the channel's list, so later changes there do not reach the kept
                // frequencies; the reference step overwrites the test step's copy.
                ports.freqList = new List<double>(module.ActiveRcvrCal.CalFreqList);
                // Reports each finished receiver by its type name, Test then Ref.
                if (stepChange != null)
                    stepChange(this, new TwoParamEventArgs<string, bool>(cal.ReceiverType.ToString(), true));
            }
        }

        /// <summary>Told by the channel's receiver cal that its measurement is done.</summary>
        internal void RcvrCalInformCalDone()
        {
            informDone.Set();
        }

        public void AbortCal()
        {
            if (!calStarted)
                return;
            // Cleared before the event is set, so the woken PerformCal sees false and stops
            // instead of taking coefficients.
            calStarted = false;
            ChannelRcvrCal.AbortCal();
            // Releases PerformCal whether or not the channel's cal reports done after its abort.
            informDone.Set();
            ((SystemControl)sysCtrl).SystemState = MTEnum.SystemStateEnum.Measure;
        }

        /// <summary>Keeps the measured cal: it exists, is applied and is saved.</summary>
        public void SetCalComplete()
        {
            calInfo.CalExist = true;
            calInfo.TimeStamp = DateTime.Now;
            calInfo.LastCalPerformStatus = MTEnum.CalStatus.CalPass;
            // Set through the property, so ApplyCalChangedEvent fires before the file is written.
            ApplyCal = true;
            SaveCoefficients();
            calStarted = false;
            ((SystemControl)sysCtrl).SystemState = MTEnum.SystemStateEnum.Measure;
        }

        private void SaveCoefficients()
        {
            try
            {
                // FileMode.Create overwrites an existing file; the three values go as one object
                // array that LoadCoefficients reads back by index.
                using (FileStream fs = new FileStream(IntMTConstants.FactoryRcvrCalFilePath, FileMode.Create))
                    new BinaryFormatter().Serialize(fs, new object[] { ports, calInfo, applyCal });
                // Runs only after the write succeeds; an exception in either step is logged and
                // not passed to the caller.
                CopyFileIfNeeded(sysCtrl);
            }
            catch (Exception c)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SaveCoefficients call of FactoryRcvrCalModule.", c);
            }
        }

        private void LoadCoefficients()
        {
            // No file means no factory cal yet, and the in-memory defaults stay.
            if (!File.Exists(IntMTConstants.FactoryRcvrCalFilePath))
                return;
            try
            {
                object[] saved;
                using (FileStream fs = new FileStream(IntMTConstants.FactoryRcvrCalFilePath, FileMode.Open))
                    saved = (object[])new BinaryFormatter().Deserialize(fs);
                // Indices must match the array SaveCoefficients writes: ports, status, apply flag.
                ports = (FactoryRcvrCalPortCollection)saved[0];
                calInfo = (HardwareCalStatus)saved[1];
                applyCal = (bool)saved[2];
                // Module is not serialized, so each loaded receiver cal is pointed back at this
                // module.
                foreach (IFactoryRcvrCalPort p in ports)
                {
                    ((FactoryRcvrCal)p.TestRcvrCal).Module = this;
                    ((FactoryRcvrCal)p.RefRcvrCal).Module = this;
                }
            }
            catch (Exception c)
            {
                // Fields already assigned from the file before a failure keep those values; the
                // error is only logged.
                MtELWrapper.WriteErrorToEventLog("Exception caught in LoadCoefficients call of FactoryRcvrCalModule.", c);
            }
        }

        /// <summary>Mirrors the factory receiver cal file from the active setup's path (100K or 25K) to the other.</summary>
        internal static void CopyFileIfNeeded(ISystemControl sysCtrl)
        {
            // Nothing is mirrored without a system control or in simulation mode.
            if (sysCtrl == null || sysCtrl.IsSimulationMode)
                return;
            string from = sysCtrl.Configuration.Is100KSetup ? IntMTConstants.FactoryRcvrCalFilePath100KPath : IntMTConstants.FactoryRcvrCalFilePath25KPath;
            string to = sysCtrl.Configuration.Is100KSetup ? IntMTConstants.FactoryRcvrCalFilePath25KPath : IntMTConstants.FactoryRcvrCalFilePath100KPath;
            // Copies only when the source exists, overwriting the destination.
            if (File.Exists(from))
                File.Copy(from, to, true);
        }
    }
}
