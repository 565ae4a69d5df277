using System;
using System.IO;
using System.Runtime.Serialization;
using System.Threading;
using System.Xml;

using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTierPublic;
using RalleRa;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Base of the hardware cals (IF, source, 10 MHz, VCO, self test, ALC …). It holds the cal's
    /// status, its completion events and progress, reports the DSP's answers to the client, and
    /// has the file helpers the cals share (header, time stamps, read-only files). The cal is
    /// started through the controller (HardwareController.Perform) and the system action class.
    /// </summary>
    [Serializable]
    internal abstract class BaseHardwareCal : IIHardwareCal
    {
        [NonSerialized]
        private IIHardwareCalController hardwareController;
        private HardwareCalStatus calInfo = new HardwareCalStatus();
        [NonSerialized]
        private AutoResetEvent calCompleteAutoEvent = new AutoResetEvent(false);
        [NonSerialized]
        private AutoResetEvent loadedCalCompleteEvent = new AutoResetEvent(false);
        protected float percentageComplete;

        public virtual event EventHandler<OneParamEventArg<MTEnum.CalStatus>> CalStatusEvent;
        public virtual event EventHandler<OneParamEventArg<MTEnum.CalStatus>> CalAbortCompleteEvent;
        public virtual event EventHandler<OneParamEventArg<float>> PercentageCompleteChangeEvent;
        /// <summary>
        /// A power meter cal has data for the client to process (e.g. an unleveled source).
        /// </summary>
        public event EventHandler<EventArgs> ProcessCalDataEvent;

        protected BaseHardwareCal(IIHardwareCalController ctrl)
        {
            hardwareController = ctrl;
        }

        protected BaseHardwareCal(SerializationInfo info, StreamingContext context)
        {
            calCompleteAutoEvent = new AutoResetEvent(false);
            loadedCalCompleteEvent = new AutoResetEvent(false);
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        internal IIHardwareCalController HardwareController
        {
            get { return hardwareController; }
        }

        internal SystemControl SysCtrl
        {
            get { return hardwareController.SysCtrl; }
        }

        /// <summary>
        /// The action class that sends the cal to the DSP: the system's.
        /// </summary>
        public virtual IIActionClass ActionClass
        {
            get { return SysCtrl.ActionClass; }
        }

        public IHardwareCalStatus CalInfo
        {
            get { return calInfo; }
        }

        internal HardwareCalStatus InternalCalInfo
        {
            get { return calInfo; }
        }

        public AutoResetEvent CalCompleteAutoEvent
        {
            get { return calCompleteAutoEvent; }
            protected set { calCompleteAutoEvent = value; }
        }

        public AutoResetEvent LoadedCalCompleteEvent
        {
            get { return loadedCalCompleteEvent; }
        }

        /// <summary>
        /// Listeners hear of a change only.
        /// </summary>
        public virtual float PercentageComplete
        {
            get { return percentageComplete; }
            set
            {
                if (percentageComplete != value)
                {
                    percentageComplete = value;
                    if (PercentageCompleteChangeEvent != null)
                    {
                        PercentageCompleteChangeEvent(this, new OneParamEventArg<float>(value));
                    }
                }
            }
        }

        public abstract void Perform();

        /// <summary>
        /// Asks the DSP to abort the cal; its answer comes back through SetAbortCalStatus.
        /// </summary>
        public virtual void AbortCal()
        {
            ActionClass.StopFunction = DspConst.STOP_FUNCTION.ABORT_CAL_STATE;
            ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendStopFunction);
            ActionClass.SettingChanges();
        }

        /// <summary>
        /// The DSP finished the cal: the result is logged, then reported.
        /// </summary>
        public virtual void SetCalCompletStatus(OneParamEventArg<MTEnum.CalStatus> arg)
        {
            LogStatus(arg.Arg1);
            SendCalStatus(arg);
        }

        public virtual void SetAbortCalStatus(OneParamEventArg<MTEnum.CalStatus> arg)
        {
            if (CalAbortCompleteEvent != null)
            {
                CalAbortCompleteEvent(this, arg);
            }
            calCompleteAutoEvent.Set();
        }

        public virtual void SendCalStatus(OneParamEventArg<MTEnum.CalStatus> arg)
        {
            if (CalStatusEvent != null)
            {
                CalStatusEvent(this, arg);
            }
            calCompleteAutoEvent.Set();
        }

        public virtual void SendProccessCalStatus(EventArgs e)
        {
            if (ProcessCalDataEvent != null)
            {
                ProcessCalDataEvent(this, e);
            }
        }

        public virtual void SendPercentageStatus(OneParamEventArg<float> e)
        {
            PercentageComplete = e.Arg1;
        }

        /// <summary>
        /// Records the last result; a good one makes the cal exist, dated when it was started.
        /// </summary>
        public virtual void LogStatus(MTEnum.CalStatus status)
        {
            calInfo.LastCalPerformStatus = status;
            if (status == MTEnum.CalStatus.OK)
            {
                AssignTimeStampToDSPTimeStamp();
                calInfo.CalExist = true;
            }
        }

        /// <summary>
        /// Reads the cal's coefficients from the hardware (cals that save them override it).
        /// </summary>
        protected virtual void GetCal()
        {
        }

        public virtual bool SaveCal(string fileName)
        {
            return false;
        }

        public virtual bool SaveCal(XmlTextWriter w)
        {
            return false;
        }

        public virtual bool LoadCal(string pathName)
        {
            return false;
        }

        internal virtual bool LoadCal(XmlTextReader r)
        {
            return false;
        }

        /// <summary>
        /// The time stamp the DSP gets with the cal: the time it is started.
        /// </summary>
        public virtual void GenerateDSPTimeStamp()
        {
            calInfo.DspTimeStamp = new TimeStamp(DateTime.Now);
        }

        /// <summary>
        /// The cal's time is the one handed to the DSP when it was started.
        /// </summary>
        protected void AssignTimeStampToDSPTimeStamp()
        {
            ITimeStamp t = calInfo.DspTimeStamp;
            calInfo.TimeStamp = new DateTime((int)t.Year, (int)t.Month, (int)t.Date, (int)t.Hour, (int)t.Minute, (int)t.Second);
        }

        protected void AssignTimeStampToNow(ref DspConst.TIME_STAMP_STRUCT ts)
        {
            DateTime now = DateTime.Now;
            ts.Year = (uint)now.Year;
            ts.Month = (uint)now.Month;
            ts.Date = (uint)now.Day;
            ts.Hour = (uint)now.Hour;
            ts.Minute = (uint)now.Minute;
            ts.Second = (uint)now.Second;
        }

        /// <summary>
        /// Opens the HardwareCal element of a cal file (the caller fills and closes it); its
        /// CalType attribute is what LoadCal checks.
        /// </summary>
        protected bool GenerateHeader(string calType, XmlTextWriter w)
        {
            w.WriteComment("Cal saved on: " + DateTime.Now.ToString());
            w.WriteStartElement("HardwareCal");
            w.WriteAttributeString("CalType", calType);
            return true;
        }

        /// <summary>
        /// Reads a time stamp element as XMLHelper.WriteTimeStampStruct writes it (Year, Month,
        /// Day, Hour, Minute, Second), the reader standing on its start.
        /// </summary>
        protected bool ReadTimeElement(XmlTextReader r, ref DspConst.TIME_STAMP_STRUCT ts)
        {
            try
            {
                if (r.IsEmptyElement)
                {
                    return true;
                }
                r.Read();
                while (!r.EOF)
                {
                    // Left on the time stamp's end element, as the callers' loops expect.
                    if (r.NodeType == XmlNodeType.EndElement)
                    {
                        return true;
                    }
                    if (r.NodeType != XmlNodeType.Element)
                    {
                        r.Read();
                        continue;
                    }
                    // Each case reads the whole element and moves on to the next node.
                    switch (r.Name)
                    {
                        case "Year":
                            ts.Year = (uint)r.ReadElementContentAsLong();
                            break;
                        case "Month":
                            ts.Month = (uint)r.ReadElementContentAsLong();
                            break;
                        case "Day":
                            ts.Date = (uint)r.ReadElementContentAsLong();
                            break;
                        case "Hour":
                            ts.Hour = (uint)r.ReadElementContentAsLong();
                            break;
                        case "Minute":
                            ts.Minute = (uint)r.ReadElementContentAsLong();
                            break;
                        case "Second":
                            ts.Second = (uint)r.ReadElementContentAsLong();
                            break;
                        default:
                            r.Skip();
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error reading a cal time stamp.", e);
            }
            return false;
        }

        /// <summary>
        /// The hardware interface's cal tables hold their own time stamp struct, with the same six
        /// fields as the DSP's.
        /// </summary>
        protected void AssignTimeStampToNow(ref Mobius_USB_Interface.TIME_STAMP_STRUCT ts)
        {
            DspConst.TIME_STAMP_STRUCT t = new DspConst.TIME_STAMP_STRUCT();
            AssignTimeStampToNow(ref t);
            CopyTimeStamp(t, ref ts);
        }

        protected bool ReadTimeElement(XmlTextReader r, ref Mobius_USB_Interface.TIME_STAMP_STRUCT ts)
        {
            DspConst.TIME_STAMP_STRUCT t = new DspConst.TIME_STAMP_STRUCT { Year = ts.Year, Month = ts.Month, Date = ts.Date, Hour = ts.Hour, Minute = ts.Minute, Second = ts.Second };
            bool read = ReadTimeElement(r, ref t);
            CopyTimeStamp(t, ref ts);
            return read;
        }

        private static void CopyTimeStamp(DspConst.TIME_STAMP_STRUCT t, ref Mobius_USB_Interface.TIME_STAMP_STRUCT ts)
        {
            ts.Year = t.Year;
            ts.Month = t.Month;
            ts.Date = t.Date;
            ts.Hour = t.Hour;
            ts.Minute = t.Minute;
            ts.Second = t.Second;
        }

        protected void SetFileReadOnly(string fileName)
        {
            if (File.Exists(fileName))
            {
                File.SetAttributes(fileName, File.GetAttributes(fileName) | FileAttributes.ReadOnly);
            }
        }

        protected void ResetFileReadOnly(string fileName)
        {
            if (File.Exists(fileName))
            {
                File.SetAttributes(fileName, File.GetAttributes(fileName) & ~FileAttributes.ReadOnly);
            }
        }

        /// <summary>
        /// A power meter error during the cal; the cals that use a power meter report it.
        /// </summary>
        internal virtual void InformPowerMeterErrors(MTEnum.PowerMeterError error, MTEnum.DisplayInfoType type)
        {
        }

        void IIHardwareCal.InformPowerMeterErrors(MTEnum.PowerMeterError error, MTEnum.DisplayInfoType type)
        {
            InformPowerMeterErrors(error, type);
        }

        /// <summary>
        /// Called once the cal has ended; a cal with bookkeeping of its own does it here.
        /// </summary>
        internal virtual void HandleCalEnded()
        {
        }

        void IIHardwareCal.HandleCalEnded()
        {
            HandleCalEnded();
        }
    }
}
