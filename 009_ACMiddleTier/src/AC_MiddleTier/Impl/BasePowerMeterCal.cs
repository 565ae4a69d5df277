using System;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTierPublic;
using RalleRa;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Base of the hardware cals that read a power meter (flatness, linear power …): the port
    /// and channel the cal is performed on, whether the channel is in its power cal state, and
    /// the power meter errors reported to the client.
    /// </summary>
    [Serializable]
    internal abstract class BasePowerMeterCal : BaseHardwareCal
    {
        [field: NonSerialized]
        public event EventHandler<TwoParamEventArgs<MTEnum.PowerMeterError, MTEnum.DisplayInfoType>> PowerMeterErrorEvent;

        protected BasePowerMeterCal(IIHardwareCalController ctrl, MTEnum.PortNumberEnum port, MTEnum.ChannelEnum channel)
            : base(ctrl)
        {
            CurrentPortPerform = port;
            CurrentChannelPerform = channel;
        }

        protected BasePowerMeterCal(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        [field: NonSerialized]
        public virtual event EventHandler<OneParamEventArg<MTEnum.UserNotificationMessage>> UserNotification;

        /// <summary>
        /// The folder of the cal's files and the name each file ends in (e.g. FlatnessCal): a
        /// port's file is "channel_port" + fileType + ".xml" in it.
        /// </summary>
        protected string setupdir;
        protected string fileType;

        /// <summary>
        /// The correction was turned off to measure; it is turned on again when the cal ends.
        /// </summary>
        protected bool needRestoreCalOn;

        protected ISystemPath sp
        {
            get { return SysCtrl.SystemPath; }
        }

        protected ISystemConfiguration SysConfig
        {
            get { return SysCtrl.Configuration; }
        }

        protected MTEnum.ChannelEnum channel
        {
            get { return CurrentChannelPerform; }
        }

        protected MTEnum.PortNumberEnum port
        {
            get { return CurrentPortPerform; }
        }

        /// <summary>
        /// A cal file is being loaded to the DSP; its answer goes to changeCalStatus.
        /// </summary>
        internal bool IsLoadCal { get; set; }

        /// <summary>
        /// The cal is started: the port's correction is turned off while it measures.
        /// </summary>
        public override void Perform()
        {
            CalCompleteAutoEvent.Reset();
            PercentageComplete = 0;
            checkIfRestoreCalOnNeeded();
            InPowerCalState = true;
            GenerateDSPTimeStamp();
            PerformCal();
        }

        /// <summary>
        /// The DSP ended the cal: a good one is read back and written to the port's file, and the
        /// correction that was on is turned on again.
        /// </summary>
        public override void SetCalCompletStatus(OneParamEventArg<MTEnum.CalStatus> arg)
        {
            InPowerCalState = false;
            LogStatus(arg.Arg1);
            if (arg.Arg1 == MTEnum.CalStatus.OK || arg.Arg1 == MTEnum.CalStatus.SUCCESS)
            {
                queryDSPDataSaveToFile();
            }
            if (needRestoreCalOn)
            {
                restoreCalOnStatus();
            }
            SendCalStatus(arg);
        }

        /// <summary>
        /// The DSP's answer to a load: the cal exists when it reported a good cal.
        /// </summary>
        internal void changeCalStatus(PortRelatedParamEventArgs<MTEnum.CalStatus> e)
        {
            InternalCalInfo.LastCalPerformStatus = e.ParamValue;
            InternalCalInfo.CalExist = e.ParamValue == MTEnum.CalStatus.GoodCal;
            LoadedCalCompleteEvent.Set();
        }

        protected abstract void PerformCal();

        /// <summary>
        /// Reads a cal file into the control's data that the action class sends to the DSP.
        /// </summary>
        public virtual void loadSingleCalDataFileToDSP(string filename)
        {
        }

        protected virtual void checkIfRestoreCalOnNeeded()
        {
        }

        protected virtual void restoreCalOnStatus()
        {
            needRestoreCalOn = false;
        }

        protected virtual void queryDSPDataSaveToFile()
        {
        }

        /// <summary>
        /// Sends the port's cal file to the DSP; true when the DSP took it.
        /// </summary>
        protected virtual bool processLoadCal(int portNum)
        {
            return false;
        }

        public virtual void SetToDefault()
        {
            InPowerCalState = false;
            needRestoreCalOn = false;
        }

        /// <summary>
        /// The port's cal file, and whether it is there.
        /// </summary>
        internal bool CheckIfCalFileExist(ref string filename)
        {
            filename = setupdir + CurrentChannelPerform.ToString() + "_" + CurrentPortPerform.ToString() + fileType + ".xml";
            return File.Exists(filename);
        }

        protected void MakeSurePathExists(string path)
        {
            try
            {
                Directory.CreateDirectory(path);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Cannot create the folder " + path, e);
            }
        }

        /// <summary>
        /// Keeps a copy of the port's cal file.
        /// </summary>
        public override bool SaveCal(string fileName)
        {
            string calFile = "";
            if (!CheckIfCalFileExist(ref calFile))
            {
                return false;
            }
            File.Copy(calFile, fileName, true);
            return true;
        }

        /// <summary>
        /// Loads a cal file of this port to the DSP.
        /// </summary>
        public override bool LoadCal(string pathName)
        {
            IsLoadCal = true;
            try
            {
                loadSingleCalDataFileToDSP(pathName);
                return processLoadCal((int)CurrentPortPerform);
            }
            finally
            {
                IsLoadCal = false;
            }
        }

        /// <summary>
        /// Reads a time stamp element into a time stamp object.
        /// </summary>
        protected bool ReadTimeElement(XmlTextReader r, ref ITimeStamp ts)
        {
            DspConst.TIME_STAMP_STRUCT t = new DspConst.TIME_STAMP_STRUCT();
            bool read = ReadTimeElement(r, ref t);
            ts = new TimeStamp(t);
            return read;
        }

        public MTEnum.PortNumberEnum CurrentPortPerform { get; set; }

        public MTEnum.ChannelEnum CurrentChannelPerform { get; set; }

        internal bool InPowerCalState { get; set; }

        /// <summary>
        /// The access point of the channel the cal is performed on.
        /// </summary>
        internal IIApplicationAccessPoint ChannelComponents
        {
            get { return ActionsCollection.Instance[CurrentChannelPerform].ActiveAppActionObj.ChannelComponents; }
        }

        internal override void InformPowerMeterErrors(MTEnum.PowerMeterError error, MTEnum.DisplayInfoType type)
        {
            if (PowerMeterErrorEvent != null)
            {
                PowerMeterErrorEvent(this, new TwoParamEventArgs<MTEnum.PowerMeterError, MTEnum.DisplayInfoType>(error, type));
            }
        }

        private readonly System.Collections.Generic.List<float> interpolatedPulseOffsetList = new System.Collections.Generic.List<float>();
        private readonly System.Collections.Generic.List<uint> interpolatedPulseDACList = new System.Collections.Generic.List<uint>();

        /// <summary>
        /// The pulse power cal table sent to the DSP: one power offset (dB) for each point of the
        /// channel's sweep, from the cal interpolated to the sweep and then corrected by pulse
        /// leveling. Empty when the port has no cal.
        /// </summary>
        public System.Collections.Generic.List<float> InterpolatedPulseOffsetList
        {
            get { return interpolatedPulseOffsetList; }
        }

        /// <summary>
        /// The external ALC's DAC number for each point of the sweep; empty when the cal holds no
        /// DAC table.
        /// </summary>
        public System.Collections.Generic.List<uint> InterpolatedPulseDACList
        {
            get { return interpolatedPulseDACList; }
        }

        /// <summary>The sweep point that point-by-point leveling (or CW) levels.</summary>
        public uint PointByPointIndex { get; internal set; }

        /// <summary>The target power (dBm) of a sweep point, which leveling brings the port to.</summary>
        protected abstract float GetPulseTargetPower(int pointIndex, int numPoints);

        /// <summary>
        /// Pulse leveling: each measured a-wave power (dBm) of points start to stop (exclusive)
        /// moves that point's offset by its distance from the target power. True when every
        /// point was already within the channel's per-point leveling tolerance, so no new table
        /// is needed; false when an offset changed and the point needs measuring again.
        /// </summary>
        public bool UpdatePulseOffsetList(System.Collections.Generic.List<float> axList, int start, int stop)
        {
            float tolerance = SysCtrl.PulseController.PulseSetups[CurrentChannelPerform].PerPointLevelingTolerance;
            int numPoints = interpolatedPulseOffsetList.Count;
            bool leveled = true;
            for (int i = start; i < stop && i < axList.Count && i < numPoints; i++)
            {
                float error = GetPulseTargetPower(i, numPoints) - axList[i];
                if (Math.Abs(error) > tolerance)
                {
                    interpolatedPulseOffsetList[i] += error;
                    PointByPointIndex = (uint)i;
                    leveled = false;
                }
            }
            return leveled;
        }

        /// <summary>
        /// Linear interpolation of table values at x; x outside the table takes the nearest end
        /// value.
        /// </summary>
        protected static float InterpolateTable(System.Collections.Generic.List<double> xs, System.Collections.Generic.List<float> ys, double x)
        {
            int count = Math.Min(xs.Count, ys.Count);
            if (count == 0)
            {
                return 0f;
            }
            if (x <= xs[0])
            {
                return ys[0];
            }
            for (int i = 1; i < count; i++)
            {
                if (x <= xs[i])
                {
                    double fraction = (x - xs[i - 1]) / (xs[i] - xs[i - 1]);
                    return (float)(ys[i - 1] + fraction * (ys[i] - ys[i - 1]));
                }
            }
            return ys[count - 1];
        }

        /// <summary>
        /// The frequencies (Hz) of the port's cal file, in file order; empty when the port has no
        /// cal file. The power cal kinds that keep a frequency list override it.
        /// </summary>
        internal virtual System.Collections.Generic.List<double> GetCalFileFreqList()
        {
            return new System.Collections.Generic.List<double>();
        }

        [NonSerialized]
        private NetworkExtractPowerCal networkExtraction;
        [NonSerialized]
        private bool embedOn;
        [NonSerialized]
        private bool deEmbedOn;
        [NonSerialized]
        private System.Collections.Generic.List<float> networkExtractionOffsetList = new System.Collections.Generic.List<float>();

        /// <summary>
        /// The power offset (dB) that the embedded and de-embedded networks add at each cal
        /// frequency: the embedded network's loss is added to the source power, the de-embedded
        /// network's loss taken off. Set by ApplyEmbedDeembed.
        /// </summary>
        internal System.Collections.Generic.List<float> NetworkExtractionOffsetList
        {
            get { return networkExtractionOffsetList; }
        }

        /// <summary>
        /// Takes the embed and de-embed selection of a network extraction. It is accepted when the
        /// port has a cal file and each network that is turned on has S-parameters at every cal
        /// frequency.
        /// </summary>
        internal bool PerformEmbedDeembed(NetworkExtractPowerCal extraction, bool embed, bool deEmbed)
        {
            int calPoints = GetCalFileFreqList().Count;
            bool valid = calPoints > 0
                && (!embed || (extraction.EmbedSParams != null && extraction.EmbedSParams.S21.Count == calPoints))
                && (!deEmbed || (extraction.DeEmbedSParams != null && extraction.DeEmbedSParams.S21.Count == calPoints));
            if (valid)
            {
                networkExtraction = extraction;
                embedOn = embed;
                deEmbedOn = deEmbed;
            }
            else
            {
                // A refused selection leaves no network in the power cal.
                networkExtraction = null;
                networkExtractionOffsetList.Clear();
            }
            return valid;
        }

        /// <summary>
        /// Works out NetworkExtractionOffsetList from the accepted selection: for each cal
        /// frequency, -20·log10|S21| of the embedded network plus 20·log10|S21| of the
        /// de-embedded one (0 dB when neither is on).
        /// </summary>
        internal void ApplyEmbedDeembed()
        {
            networkExtractionOffsetList.Clear();
            if (networkExtraction == null)
                return;
            int calPoints = GetCalFileFreqList().Count;
            for (int i = 0; i < calPoints; i++)
            {
                double offset = 0;
                if (embedOn)
                    offset -= MagnitudeDb(networkExtraction.EmbedSParams.S21[i]);
                if (deEmbedOn)
                    offset += MagnitudeDb(networkExtraction.DeEmbedSParams.S21[i]);
                networkExtractionOffsetList.Add((float)offset);
            }
        }

        private static double MagnitudeDb(CenterSpace.NMath.Core.FloatComplex value)
        {
            return 20.0 * Math.Log10(Math.Sqrt((double)value.Real * value.Real + (double)value.Imag * value.Imag));
        }
    }
}
